/*
 * Declares the entry points into the native scanner library: creating a view on a host window,
 * setting up and tearing down the device layer, creating device, video and image objects, saving
 * an image, and releasing each kind of handle. It also declares the callback delegate types that
 * the library calls back through. Handles pass as nint and are freed through the matching Release
 * import. Optional parameters are filled in at the C# call site, so callers that leave them out
 * send the values shown. Only EloamImage_Save takes a string, and it marshals that string as
 * UTF-16.
 */
using System.Runtime.InteropServices;

namespace GaltaTra.Devices.Scans.Eloam
{
    /// <summary>
    /// Holds only static extern declarations and delegate types, with no state of its own. A caller
    /// that passes a delegate as a callback must keep that delegate reachable for as long as the
    /// library may invoke it. EloamScanService does this with a field.
    /// </summary>
    internal class EloamSDK
    {
        /// <summary>
        /// Every import in this class shares this one relative path, including its subfolders.
        /// Moving or renaming the DLL only requires changing this constant.
        /// </summary>
        private const string DllPath = @"Devices\Libraries\Eloam\eloamDll.dll";

        //创建视图对象
        [DllImport(DllPath, EntryPoint = "EloamGlobal_CreateView")]
        public static extern nint EloamGlobal_CreateView(nint IntPtr, nint rect = default, int flag = 0);

        //根据已知类型创建高拍仪对象
        [DllImport(DllPath, EntryPoint = "EloamGlobal_CreateDevice")]
        public static extern nint EloamGlobal_CreateDevice(int type = 1, int index = 0);

        //初始化设备对象信息
        [DllImport(DllPath, EntryPoint = "EloamGlobal_InitDevs")]
        public static extern int EloamGlobal_InitDevs(ELOAM_DEVCHANGECALLBACK devChangeCallback, nint userData = default);

        //释放设备信息
        [DllImport(DllPath, EntryPoint = "EloamGlobal_DeinitDevs")]
        public static extern int EloamGlobal_DeinitDevs();

        //释放设备句柄
        [DllImport(DllPath, EntryPoint = "EloamDevice_Release")]
        public static extern int EloamDevice_Release(nint deviceHandle);

        //根据设备对象创建一个视频对象，默认最高宽高8M
        [DllImport(DllPath, EntryPoint = "EloamDevice_CreateVideo")]
        public static extern nint EloamDevice_CreateVideo(nint dev, int resolution = 3, int subtype = 1,
            ELOAM_ARRIVALCALLBACK funArrival = null, nint userArrival = default, ELOAM_TOUCHCALLBACK funTouch = null,
            nint userTouch = default, int resolutionStillCap = 0, int subtypeStillCap = 2);

        //保存图片
        [DllImport(DllPath, EntryPoint = "EloamImage_Save", CharSet = CharSet.Unicode)]
        public static extern int EloamImage_Save(nint imgHandle, string fileName, int flag = 0);

        //释放图像句柄
        [DllImport(DllPath, EntryPoint = "EloamImage_Release")]
        public static extern int EloamImage_Release(nint imgHandle);

        //释放视频句柄
        [DllImport(DllPath, EntryPoint = "EloamVideo_Release")]
        public static extern int EloamVideo_Release(nint videoHandle);

        //创建图像
        [DllImport(DllPath, EntryPoint = "EloamVideo_CreateImage")]
        public static extern nint EloamVideo_CreateImage(nint videoHandle, int scanSize, nint view);

        //释放视图句柄
        [DllImport(DllPath, EntryPoint = "EloamView_Release")]
        public static extern int EloamView_Release(nint viewHandle);

        //选中一个视频进行预览
        [DllImport(DllPath, EntryPoint = "EloamView_SelectVideo")]
        public static extern int EloamView_SelectVideo(nint viewHandle, nint videoHandle,
            ELOAM_ATTACHCALLBAK fun = null, nint userData = default);

        #region 委托

        //视频对象到达时进行调用的回调
        public delegate void ELOAM_ARRIVALCALLBACK(nint videoHandle, int id, nint userData);

        //视频关联到一个视频窗口时进行调用的回调
        public delegate void ELOAM_ATTACHCALLBAK(nint videoHandle, int videoId, nint view, int viewId, nint userData);

        //设备插入收回的回调函数
        public delegate void ELOAM_DEVCHANGECALLBACK(int type, int index, int dbt, nint userData);

        //视频中点击触控有消息产生时回调
        public delegate void ELOAM_TOUCHCALLBACK(nint videoHandle, nint userData);

        #endregion
    }
}
