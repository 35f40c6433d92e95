/*
 * Implements live preview and snapshot for network video devices through the native SDK. It keeps
 * one config per "IP:channel" key in a concurrent dictionary. The constructor initialises the SDK
 * once, and while that has failed every lookup returns null, so the other methods do nothing.
 * RealPlayAsync gets or adds a config, stores the window, then logs in and starts preview, each on
 * a pool thread. CapturePictureAsync needs both handles valid. Close stops preview, logs out and
 * drops the entry, and Dispose clears all entries and cleans up the SDK.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using GaltaTra.Core;

namespace GaltaTra.Devices.Video.Hikvision
{
    internal class HikvisionVideoService : IVideoService
    {
        /// <summary>
        /// Set by InitSDK and cleared by Dispose. While it is false, GetConfig returns null, which
        /// makes capture and close return early.
        /// </summary>
        private bool _loaded = false;
        /// <summary>
        /// Keyed by the raw option channel. Options with channel 0 and with channel 1 therefore map
        /// to different entries, even though both store Channel 1.
        /// </summary>
        private readonly ConcurrentDictionary<string, VideoConfig> _configs;

        protected ILogger Logger { get; }

        public HikvisionVideoService()
        {
            Logger = MdsLogger.Instance;
            _configs = new ConcurrentDictionary<string, VideoConfig>();

            InitSDK();
        }

        public async Task RealPlayAsync(VideoOptions option, IntPtr winHandle)
        {
            // A repeat call with the same key reuses the existing config and logs in again,
            // overwriting its handles.
            var config = GetOrAddConfig(option);
            config.WinHandle = winHandle;
            // Must come before preview, because PreviewAsync returns early while LoginHandle is
            // -1.
            await LoginAsync(config);
            await PreviewAsync(config);
        }

        public async Task<bool> CapturePictureAsync(VideoOptions option, string fileName)
        {
            var config = GetConfig(option);
            if (config == null)
            {
                return false;
            }
            // A handle of -1 in either field means that login or preview did not succeed.
            if (!config.LoginSuccess || !config.PlaySuccess)
            {
                return false;
            }
            //设置抓图模式
            HikvisionSDK.NET_DVR_SetCapturePictureMode(HikvisionSDK.CAPTURE_MODE.JPEG_MODE);
            //抓图方式2
            var captureResult = await Task.Run(() => HikvisionSDK.NET_DVR_CapturePictureBlock(config.PlayHandle, fileName, 2000));
            // The capture ran on a pool thread with a timeout argument of 2000, and it writes JPEG
            // because of the mode set just before it.
            if (!captureResult)
            {
                Logger.LogError($"海康视频设备【{config.IPAddress},通道{config.Channel}】抓图失败");
                return captureResult;
            }
            Logger.LogInformation($"海康视频设备【{config.IPAddress},通道{config.Channel}】抓图成功 {fileName}");
            // On success the method waits 100 ms before returning true; on failure it returns
            // false at once.
            await Task.Delay(100);
            return captureResult;
        }

        public void Resize(VideoOptions option)
        {

        }

        /// <summary>
        /// Stops the preview, then logs out and removes the entry, so the next RealPlayAsync builds
        /// a fresh config.
        /// </summary>
        public void Close(VideoOptions option)
        {
            var config = GetConfig(option);
            if (config == null)
            {
                return;
            }
            // Stops the preview first, because the play handle was obtained under the login that
            // is ended next.
            if (config.PlaySuccess)
            {
                //结束预览
                HikvisionSDK.NET_DVR_StopRealPlay(config.PlayHandle);
                Logger.LogInformation($"海康视频设备【{config.IPAddress},通道{config.Channel}】停止预览");
            }
            if (config.LoginSuccess)
            {
                //注销
                HikvisionSDK.NET_DVR_Logout(config.LoginHandle);
            }
            // Rebuilds the key from the option rather than the stored config, so it matches the
            // key GetOrAddConfig used even when channel 0 was stored as 1.
            var key = $"{option.IPAddress}:{option.Channel}";
            _configs.TryRemove(key, out _);
        }

        private void InitSDK()
        {
            //初始化海康视频SDK
            _loaded = HikvisionSDK.NET_DVR_Init();
            // On failure _loaded stays false, so every later call returns early or null.
            if (!_loaded)
            {
                Logger.LogError("海康视频设备初始化SDK失败");
                return;
            }
            Logger.LogInformation("海康视频设备初始化SDK成功");
        }

        private async Task LoginAsync(VideoConfig config)
        {
            if (!_loaded)
            {
                return;
            }
            //初始化设备信息
            HikvisionSDK.NET_DVR_DEVICEINFO deviceInfo = new HikvisionSDK.NET_DVR_DEVICEINFO();
            //登录设备
            var result = await Task.Run(() => HikvisionSDK.NET_DVR_Login(config.IPAddress, 8000, config.UserName, config.Password, ref deviceInfo));
            // Login uses the fixed port 8000. The returned value is stored as is, so -1, the
            // failure value NET_DVR_Login documents, makes LoginSuccess false.
            config.LoginHandle = result;
            if (!config.LoginSuccess)
            {
                Logger.LogError($"海康视频设备【{config.IPAddress},通道{config.Channel}】登录失败");
                return;
            }
            Logger.LogInformation($"海康视频设备【{config.IPAddress},通道{config.Channel}】登录成功");
        }

        private async Task PreviewAsync(VideoConfig config)
        {
            if (!_loaded || !config.LoginSuccess)
            {
                return;
            }
            //初始化视频预览
            HikvisionSDK.NET_DVR_CLIENTINFO lpClientInfo = new HikvisionSDK.NET_DVR_CLIENTINFO
            {
                lChannel = config.Channel,
                hPlayWnd = config.WinHandle
            };
            // Only the channel and the window are set, so lLinkMode stays 0 and sMultiCastIP stays
            // null. The returned play handle decides PlaySuccess in the same way.
            var result = await Task.Run(() => HikvisionSDK.NET_DVR_RealPlay(config.LoginHandle, ref lpClientInfo));
            config.PlayHandle = result;
            if (!config.PlaySuccess)
            {
                Logger.LogError($"视频设备【{config.IPAddress},通道{config.Channel}】预览失败");
                return;
            }
            Logger.LogInformation($"视频设备【{config.IPAddress},通道{config.Channel}】预览成功");
        }

        private VideoConfig GetConfig(VideoOptions option)
        {
            if (!_loaded)
            {
                return null;
            }
            var key = $"{option.IPAddress}:{option.Channel}";
            _configs.TryGetValue(key, out var config);
            return config;
        }

        private VideoConfig GetOrAddConfig(VideoOptions option)
        {
            var config = GetConfig(option);
            if (config == null)
            {
                var key = $"{option.IPAddress}:{option.Channel}";
                // A caller's channel 0 is stored as 1. For example, option channel 0 on IP X gives
                // the key "X:0" with Channel 1, and channel 3 gives "X:3" with Channel 3.
                config = new VideoConfig
                {
                    IPAddress = option.IPAddress,
                    Channel = option.Channel == 0 ? 1 : option.Channel,
                    UserName = option.UserName,
                    Password = option.Password
                };
                // If another caller added the same key in between, TryAdd keeps that first entry,
                // and this method still returns its own new config.
                _configs.TryAdd(key, config);
            }
            return config;
        }

        /// <summary>
        /// Drops all entries, then frees SDK resources and marks the service unloaded, so a second
        /// Dispose returns early.
        /// </summary>
        public void Dispose()
        {
            if (!_loaded)
            {
                return;
            }
            _configs.Clear();
            HikvisionSDK.NET_DVR_Cleanup();
            _loaded = false;
            Logger.LogInformation("海康视频设备卸载成功");
        }

        /// <summary>
        /// Per-key state: the address, channel and credentials used to log in, plus the two SDK
        /// handles and the window handle.
        /// </summary>
        private class VideoConfig
        {
            public string IPAddress { get; set; }
            public int Channel { get; set; }

            public string UserName { get; set; } = "admin";
            public string Password { get; set; } = "<password>";

            /// <summary>
            /// -1 marks "not yet succeeded" for both handles, and LoginSuccess and PlaySuccess test
            /// against it.
            /// </summary>
            public int LoginHandle { get; set; } = -1;
            public int PlayHandle { get; set; } = -1;
            public IntPtr WinHandle { get; set; }

            public bool LoginSuccess => LoginHandle != -1;
            public bool PlaySuccess => PlayHandle != -1;
        }
    }
}
