/*
 * Declares the native entry points of a camera video library, which is loaded by a relative path,
 * along with the callback delegates and structs that pass between it and managed code. Two opaque
 * handles link the calls: the device handle from SDKCreateDevice goes to address setup, login,
 * connect, video-port lookup and preview. The player handle from SDKCreatePlayer goes to preview,
 * stop, snapshot and mouse calls. Status codes come back as plain ints, and nothing here turns
 * them into exceptions.
 */
using System;
using System.Runtime.InteropServices;

namespace GaltaTra.Devices.Video.Tplink
{
    internal class TplinkSDK
    {
        /// <summary>
        /// DllImport resolves this relative path at the first call to any of these methods, not
        /// when the class loads; if the library is not found, that call throws
        /// DllNotFoundException.
        /// </summary>
        private const string SDKPATH = @"Devices\Libraries\TPVideos\TPOpenSDK_C.dll";
        
        // SDK音视频应用要先进行该步操作, 以进行环境初始化, 同步调用
        [DllImport(SDKPATH)] public static extern int SDKAppReqStart(SDKReqCallback pCallback = null, IntPtr pContext = default, int bSync = 1);

        // SDK音视频应用退出时要进行该步操作, 以进行环境销毁, 同步调用
        [DllImport(SDKPATH)] public static extern int SDKAppReqStop(SDKReqCallback pCallback = null, IntPtr pContext = default, int bSync = 1);

        // 创建一个设备句柄, 这个句柄用来设置该设备的IP地址, 端口, 以及登陆等操作, 调用函数中传入本函数返回的设备句柄
        [DllImport(SDKPATH)] public static extern IntPtr SDKCreateDevice();

        // 设置指定设备的IP地址与端口
        [DllImport(SDKPATH)] public static extern int SDKInitDevice(IntPtr pDevHandle, string pcAddress, int iHttpPort);

        // 登陆指定设备
        [DllImport(SDKPATH)] public static extern int SDKReqLogin(IntPtr pDevHandle, SDKReqCallback pCallback, IntPtr pContext, string pcUser, string pcPwd);

        // 连接指定设备
        [DllImport(SDKPATH)] public static extern int SDKReqConnectDev(IntPtr pDevHandle, SDKReqCallback pCallback, IntPtr pContext);

        // 获取指定设备的视频服务器端口号
        [DllImport(SDKPATH)] public static extern int SDKReqGetVideoPort(IntPtr pDevHandle, SDKReqCallback pCallback, IntPtr pContext);

        // 播放器创建
        [DllImport(SDKPATH)] public static extern IntPtr SDKCreatePlayer(SDKPlayerCallbackContext ctx);

        // 播放器启动指定通道预览
        [DllImport(SDKPATH)] public static extern int SDKPlayerStartPreview(IntPtr pPlayerHandle, IntPtr pDevHandle, int iChannel, int iQuality, IntPtr hWnd);

        // 播放器停止预览
        [DllImport(SDKPATH)] public static extern int SDKPlayerStopPreview(IntPtr pPlayerHandle);

        // 播放器截图, 请用*.bmp 格式
        [DllImport(SDKPATH)] public static extern int SDKPlayerSnapshot(IntPtr pPlayerHandle, string pcFilePath);

        // 在播放器上触发鼠标事件, 来手动控制播放器支持的若干动作(拖动, 单击, 双击等)
        [DllImport(SDKPATH)] public static extern int SDKPlayerHandleMouseEvent(IntPtr pPlayerHandle, int iEventType = 1, int iX = 0, int iY = 0, int iMouseButton = 0);

        public delegate void SDKPlayerChangeQualityCallback(IntPtr pPlayer, int iQuality);
        public delegate void SDKPlayerPlayPausedCallback(IntPtr pPlayer);
        public delegate void SDKPlayerPlayStartCallback(IntPtr pPlayer);
        public delegate void SDKPlayerPlayStopCallback(IntPtr pPlayer, int iErrorCode);
        public delegate void SDKPlayerPlayTimeCallback(IntPtr pPlayer, long lPlayTime);
        public delegate void SDKPlayerReceiveDataCallback(IntPtr pPlayer, byte[] pucData, int iDataLength);
        public delegate void SDKPlayerRecordDurationCallback(IntPtr pPlayer, long llRecordTime);
        public delegate void SDKPlayerRecordStartCallback(IntPtr pPlayer);
        public delegate void SDKPlayerRecordStopCallback(IntPtr pPlayer, int iErrorCode, string pcFilePath);
        public delegate void SDKPlayerSnapshotCallback(IntPtr pPlayer, int iErrorCode, string pcFilePath);
        public delegate void SDKReqCallback(IntPtr pContext, SDKIPCReqResponse pResp, int iDataNum, IntPtr pData);

        /// <summary>
        /// C# lays these three ints out in declaration order, which must match the order the
        /// library writes them.
        /// </summary>
        public struct SDKIPCReqResponse
        {
            public int iReqID;
            public int iError;
            public int iRval;
        }
        /// <summary>
        /// The fields are laid out in declaration order, so that order decides which native slot
        /// each callback fills; reordering the fields swaps which callback runs.
        /// </summary>
        public struct SDKPlayerCallbackContext
        {
            public SDKPlayerPlayStartCallback PlayStartCallback;
            public SDKPlayerPlayStopCallback PlayStopCallback;
            public SDKPlayerPlayPausedCallback PlayPausedCallback;
            public SDKPlayerPlayTimeCallback PlayTimeCallback;
            public SDKPlayerSnapshotCallback SnapshotCallback;
            public SDKPlayerRecordStartCallback RecordStartCallback;
            public SDKPlayerRecordStopCallback RecordStopCallback;
            public SDKPlayerRecordDurationCallback RecordDurationCallback;
            public SDKPlayerChangeQualityCallback ChangeQualityCallback;
            public SDKPlayerReceiveDataCallback ReceiveDataCallback;
        }
    }
}
