/*
 * Declares the native network video SDK calls used by HikvisionVideoService. These cover global
 * init and cleanup, login and logout, live preview start and stop, capture mode and picture
 * capture, and last-error lookup, plus the structs and enum those calls marshal. Calls depend on
 * each other in order: login returns the user handle that preview takes, and preview returns the
 * play handle that capture and stop take. Login fills NET_DVR_DEVICEINFO through a ref parameter,
 * and preview reads NET_DVR_CLIENTINFO the same way. No CharSet is set, so IP, user, password and
 * file-name strings use default marshalling.
 */
using System;
using System.Runtime.InteropServices;

namespace GaltaTra.Devices.Video.Hikvision
{
    /// <summary>
    /// Holds only constants, extern declarations and interop types, with no state. Handle lifetime
    /// and calling threads are therefore left to callers. All imports load the single DLL named by
    /// SDKPATH.
    /// </summary>
    internal class HikvisionSDK
    {
        #region 全局

        //初始化SDK的DLL库文件路径
        private const string SDKPATH = @"Devices\Libraries\HIKVideos\HCNetSDK.dll";

        //序列号长度
        public const int SERIALNO_LEN = 48;     //SERIALNO_LEN

        //取流ID长度
        public const int STREAM_ID_LEN = 32;    //STREAM_ID_LEN

        #endregion

        #region 初始化
        /// <summary>
        /// 初始化SDK（不检查网络是否连通）；支持只运行在内网的情况
        /// </summary>
        /// <returns></returns>
        [DllImport(SDKPATH, EntryPoint = "NET_DVR_Init")]
        public static extern bool NET_DVR_Init();
        #endregion

        #region 登录
        /// <summary>
        /// 登录设备
        /// </summary>
        /// <param name="sDVRIP">设备IP</param>
        /// <param name="wDVRPort">设备端口</param>
        /// <param name="sUserName">用户名</param>
        /// <param name="sPassword">密码</param>
        /// <param name="lpDeviceInfo">返回设备信息</param>
        /// <returns>成功或失败的返回句柄或者-1；设备的信息在lpDeviceInfo参数中</returns>
        [DllImport(SDKPATH, EntryPoint = "NET_DVR_Login")]
        public static extern int NET_DVR_Login(string sDVRIP, ushort wDVRPort, string sUserName, string sPassword, ref NET_DVR_DEVICEINFO lpDeviceInfo);
        #endregion

        #region 注销
        /// <summary>
        /// 注销设备
        /// </summary>
        /// <param name="iUserID">设备句柄</param>
        /// <returns>成功或失败</returns>
        [DllImport(SDKPATH, EntryPoint = "NET_DVR_Logout")]
        public static extern bool NET_DVR_Logout(int iUserID);
        #endregion

        #region 预览
        //预览

        /// <summary>
        /// 实时预览，走主码流，将图像数据解码成YUV格式，不支持控制图像
        /// </summary>
        /// <param name="iUserID">设备句柄</param>
        /// <param name="lpClientInfo">预览信息</param>
        /// <returns>预览句柄</returns>
        [DllImport(SDKPATH, EntryPoint = "NET_DVR_RealPlay")]
        public static extern int NET_DVR_RealPlay(int iUserID, ref NET_DVR_CLIENTINFO lpClientInfo);
        #endregion

        #region 结束预览
        //关闭预览

        /// <summary>
        /// 停止实时预览
        /// </summary>
        /// <param name="iRealHandle">预览实例句柄</param>
        /// <returns>返回结果,是否停止预览成功</returns>
        [DllImport(SDKPATH, EntryPoint = "NET_DVR_StopRealPlay")]
        public static extern bool NET_DVR_StopRealPlay(int iRealHandle);
        #endregion

        #region 设置抓图模式
        /// <summary>
        /// 设置图片质量
        /// </summary>
        /// <param name="dwCaptureMode">待设置图片质量</param>
        /// <returns>成功或失败</returns>
        [DllImport(SDKPATH, EntryPoint = "NET_DVR_SetCapturePictureMode")]
        public static extern bool NET_DVR_SetCapturePictureMode(CAPTURE_MODE dwCaptureMode);
        #endregion

        #region 抓图
        /// <summary>
        /// 视频画面抓图
        /// </summary>
        /// <param name="lRealHandle">预览实例句柄</param>
        /// <param name="sPicFileName">图片本地存放路径</param>
        /// <returns>成功或失败</returns>
        [DllImport(SDKPATH, EntryPoint = "NET_DVR_CapturePicture")]
        public static extern bool NET_DVR_CapturePicture(int lRealHandle, string sPicFileName);//本地路径或文件夹

        /// <summary>
        /// 视频画面抓图
        /// </summary>
        /// <param name="lRealHandle">预览实例句柄</param>
        /// <param name="sPicFileName">图片本地存放路径</param>
        /// <param name="dwTimeOut">抓图超时时间</param>
        /// <returns>成功或失败</returns>
        [DllImport(SDKPATH, EntryPoint = "NET_DVR_CapturePictureBlock")]
        public static extern bool NET_DVR_CapturePictureBlock(int lRealHandle, string sPicFileName, int dwTimeOut);//本地路径或文件夹

        /// <summary>
        /// 视频画面抓图
        /// </summary>
        /// <param name="lRealHandle">预览实例句柄</param>
        /// <param name="pPicBuf">图片缓存</param>
        /// <param name="dwPicSize">图片缓存大小</param>
        /// <param name="lpSizeReturned">实际图片大小</param>
        /// <returns>成功或失败</returns>
        [DllImport(SDKPATH, EntryPoint = "NET_DVR_CapturePictureBlock_New")]
        public static extern bool NET_DVR_CapturePictureBlock_New(int lRealHandle, byte[] pPicBuf, uint dwPicSize, ref uint lpSizeReturned);
        #endregion

        #region 清理SDK资源
        //清理SDK资源
        /// <summary>
        /// 释放SDK本次运行占用的所有资源
        /// </summary>
        /// <returns>成功或失败</returns>
        [DllImport(SDKPATH, EntryPoint = "NET_DVR_Cleanup")]
        public static extern bool NET_DVR_Cleanup();
        #endregion

        #region 错误码
        //错误码
        /// <summary>
        /// 返回错误码
        /// </summary>
        /// <returns>错误码</returns>
        [DllImport(SDKPATH, EntryPoint = "NET_DVR_GetLastError")]
        public static extern uint NET_DVR_GetLastError();
        #endregion

        #region 结构体定义

        /// <summary>
        /// Has no StructLayout attribute, but C# structs default to sequential layout, so fields
        /// reach native code in the order written here. It is passed by ref to NET_DVR_RealPlay.
        /// </summary>
        public struct NET_DVR_CLIENTINFO
        {
            public int lChannel;        //通道号
            /// <summary>
            /// The preview code never sets this field, so it stays 0. That means bit 31 is clear
            /// and the connection bits are 0.
            /// </summary>
            public int lLinkMode;       //LinkMode：最高位(31)为0表示主码流，为1表示子码流，0－30位表示连接方式
            /// <summary>
            /// The window the SDK renders into. The service copies it from the handle the caller
            /// gave RealPlayAsync.
            /// </summary>
            public IntPtr hPlayWnd;     //视频窗口句柄
            /// <summary>
            /// Marshalled by default as a pointer to a native string. The preview code leaves it
            /// null.
            /// </summary>
            public String sMultiCastIP; //多播组IP
        }

        //设备信息
        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_DEVICEINFO
        {
            /// <summary>
            /// ByValArray embeds exactly SERIALNO_LEN bytes inline, so changing that constant
            /// changes the struct size. The serial number is read back as raw bytes, not as a
            /// string.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = SERIALNO_LEN)]
            public byte[] sSerialNumber;                                    //序列号
            public byte byAlarmInPortNum;                                   //DVR报警输入个数
            public byte byAlarmOutPortNum;                                  //DVR报警输出个数
            public byte byDiskNum;                                          //DVR硬盘个数
            public byte byDVRType;                                          //DVR类型, 1:DVR 2:ATM DVR 3:DVS ......
            public byte byChanNum;                                          //DVR 通道个数/49200设备表示代理通道总数
            /// <summary>
            /// The last field declared. The native side writes into the layout up to here, and the
            /// service reads none of these fields after login.
            /// </summary>
            public byte byStartChan;                                        //起始通道号,例如DVS-1,DVR - 1
        }
        #endregion

        #region 枚举定义

        //抓图模式
        public enum CAPTURE_MODE
        {
            /// <summary>
            /// No explicit values are given, so BMP_MODE is 0 and JPEG_MODE is 1; that integer is
            /// what NET_DVR_SetCapturePictureMode receives.
            /// </summary>
            BMP_MODE,   //BMP格式
            JPEG_MODE,  //JPG格式
        }
        #endregion

        #region 回调函数
        public delegate void REALDATACALLBACK(int lRealHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, IntPtr pUser);//预览回调
        #endregion
    }
}
