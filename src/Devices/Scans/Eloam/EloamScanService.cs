/*
 * Drives a document camera through the native wrappers. Init creates a view on the host window and
 * registers a device-change callback. When a device arrives, the callback creates the device
 * handle and calls Preview. When a device is removed, it releases and zeroes the video and device
 * handles. Close releases video, device and view, then deinitialises the device layer.
 */
using System;
using GaltaTra.Core;

namespace GaltaTra.Devices.Scans.Eloam
{
    public partial class EloamScanService : IScanService
    {
        /// <summary>
        /// Handles are replaced on device arrival, and released and zeroed on removal; they stay
        /// zero until a device arrives.
        /// </summary>
        private IntPtr _deviceHandle;
        /// <summary>
        /// Zeroed together with the device handle when a device is removed.
        /// </summary>
        private IntPtr _videoHandle;
        /// <summary>
        /// Created once in Init from the host window handle and released only in Close.
        /// </summary>
        private IntPtr _viewHandle;
        /// <summary>
        /// Kept in a field so the delegate handed to the native library stays reachable while the
        /// library can still call it.
        /// </summary>
        private readonly EloamSDK.ELOAM_DEVCHANGECALLBACK _devChangeCallback;

        /// <summary>
        /// The success value of EloamGlobal_InitDevs. It is also passed as the device type to
        /// EloamGlobal_CreateDevice and checked against the event type in the callback.
        /// </summary>
        private const int OK_CODE = 1;

        protected ILogger Logger { get; }
        public EloamScanService()
        {
            Logger = MdsLogger.Instance;
            _devChangeCallback = new EloamSDK.ELOAM_DEVCHANGECALLBACK(DevChangeCallback);
        }

        public void Init(IntPtr viewHandle)
        {
            _viewHandle = EloamSDK.EloamGlobal_CreateView(viewHandle);
            // Arrival and removal are not reported here; later they arrive through
            // DevChangeCallback.
            var result = EloamSDK.EloamGlobal_InitDevs(_devChangeCallback);
            if (result == OK_CODE)
            {
                Logger.LogInformation("高拍仪设备初始化成功");
                return;
            }
            Logger.LogError("高拍仪设备初始化失败");
        }

        public void Close()
        {
            // Releases the video before its device, then the view, and deinitialises the global
            // device layer last.
            EloamSDK.EloamVideo_Release(_videoHandle);
            EloamSDK.EloamDevice_Release(_deviceHandle);
            EloamSDK.EloamView_Release(_viewHandle);
            EloamSDK.EloamGlobal_DeinitDevs();
        }

        /// <summary>
        /// 设备插入收回的回调函数
        /// </summary>
        private void DevChangeCallback(int type, int index, int dbt, IntPtr userData)
        {
            // Only events whose type equals 1 are handled; every other type is ignored.
            if (type != OK_CODE)
            {
                return;
            }
            // Only dbt values 1 and 2 are acted on; any other value does nothing.
            if (dbt == 1)
            {
                _deviceHandle = EloamSDK.EloamGlobal_CreateDevice(OK_CODE);
                Preview();
            }
            else if (dbt == 2)
            {
                EloamSDK.EloamVideo_Release(_videoHandle);
                EloamSDK.EloamDevice_Release(_deviceHandle);
                // Zeroing after release means a later Close passes zero rather than the handles
                // already released.
                _videoHandle = IntPtr.Zero;
                _deviceHandle = IntPtr.Zero;
            }
        }
    }
}
