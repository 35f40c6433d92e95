/*
 * Runs network camera preview through a chain of asynchronous SDK requests. RealPlayAsync gets or
 * adds a config per "IP:channel" key and only issues the login request. When the SDK answers,
 * LoginCallback queues a connect request, ConnectDevCallback queues a video-port request, and
 * GetPortCallback creates the player and starts preview. A synchronized Hashtable maps each
 * pending request id to its config so every callback can find its device. Capture and resize act
 * only once a player handle exists, and Close stops that player and drops the entry.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using GaltaTra.Core;
using static GaltaTra.Devices.Video.Tplink.TplinkSDK;

namespace GaltaTra.Devices.Video.Tplink
{
    internal class TplinkVideoService : IVideoService
    {
        /// <summary>
        /// The success value checked for app start, snapshot and preview start.
        /// </summary>
        private const int OK_CODE = 0;

        private bool _loaded = false;
        private readonly ConcurrentDictionary<string, VideoConfig> _configs;
        /// <summary>
        /// Maps each pending request id, boxed as an int key, to its VideoConfig. The Synchronized
        /// wrapper serialises each Add, Remove and lookup made from LoginAsync and from the
        /// callbacks.
        /// </summary>
        private readonly Hashtable _requestConfigs;
        /// <summary>
        /// These three delegates live in fields so they stay reachable after being handed to native
        /// requests that call back later.
        /// </summary>
        private readonly SDKReqCallback _loginCallback;
        private readonly SDKReqCallback _connectDevCallback;
        private readonly SDKReqCallback _getPortCallback;

        protected ILogger Logger { get; }

        public TplinkVideoService()
        {
            Logger = MdsLogger.Instance;
            _configs = new ConcurrentDictionary<string, VideoConfig>();
            _requestConfigs = Hashtable.Synchronized(new Hashtable());

            _loginCallback = new SDKReqCallback(LoginCallback);
            _connectDevCallback = new SDKReqCallback(ConnectDevCallback);
            _getPortCallback = new SDKReqCallback(GetPortCallback);

            InitSDK();
        }

        public async Task RealPlayAsync(VideoOptions option, IntPtr winHandle)
        {
            // Returns once the login request is queued. Preview starts later from GetPortCallback,
            // so a capture made right after this can find no player yet.
            var config = GetOrAddConfig(option);
            config.WinHandle = winHandle;
            await LoginAsync(config);
        }

        public async Task<bool> CapturePictureAsync(VideoOptions option, string fileName)
        {
            var config = GetConfig(option);
            if (config == null)
            {
                return false;
            }
            // A zero handle means GetPortCallback has not yet created a player for this config.
            if (config.PlayerHandle == null || config.PlayerHandle == IntPtr.Zero)
            {
                return false;
            }
            // The snapshot runs on a pool thread, and any return other than 0 counts as failure.
            var result = (await Task.Run(() => SDKPlayerSnapshot(config.PlayerHandle, fileName))) == OK_CODE;
            if (!result)
            {
                Logger.LogError($"TPLink视频设备【{config.IPAddress}】抓图失败");
                return result;
            }
            Logger.LogInformation($"TPLink视频设备【{config.IPAddress}】抓图成功 {fileName}");
            // On success the method waits 100 ms before returning true; on failure it returns at
            // once.
            await Task.Delay(100);
            return result;
        }

        public void Resize(VideoOptions option)
        {
            // Returns early for an unknown key, or while the SDK is not loaded.
            var config = GetConfig(option);
            if (config == null)
            {
                return;
            }
            if (config?.PlayerHandle == null || config.PlayerHandle == IntPtr.Zero)
            {
                return;
            }
            //调整画面大小
            SDKPlayerHandleMouseEvent(config.PlayerHandle, 1, 0, 0, 0);
        }

        /// <summary>
        /// Stops the preview and removes the entry, so the next RealPlayAsync builds a fresh config.
        /// </summary>
        public void Close(VideoOptions option)
        {
            var config = GetConfig(option);
            if (config == null)
            {
                return;
            }
            // Only the player is stopped here; DevHandle is left as it is when the entry is
            // removed.
            if (config.PlayerHandle != IntPtr.Zero)
            {
                //结束预览
                SDKPlayerStopPreview(config.PlayerHandle);
                Logger.LogInformation($"TPLink视频设备【{config.IPAddress}】停止预览");
            }
            // Builds the key from the option because config.Channel is always 0 and would not
            // rebuild the same key.
            _configs.TryRemove($"{option.IPAddress}:{option.Channel}", out _);
        }

        private void InitSDK()
        {
            // Starts the SDK app context once per service. A non-zero return leaves _loaded false,
            // so every public path then returns early.
            _loaded = SDKAppReqStart(null, IntPtr.Zero, 1) == OK_CODE;
            if (!_loaded)
            {
                Logger.LogError("TPLink视频设备启动app context失败");
                return;
            }
            Logger.LogInformation("TPLink视频设备启动app context成功");
        }

        private async Task LoginAsync(VideoConfig config)
        {
            if (!_loaded)
            {
                return;
            }
            // Creates a new device context on every call, even for an existing config, and
            // overwrites DevHandle.
            config.DevHandle = SDKCreateDevice();
            if (config.DevHandle == IntPtr.Zero)
            {
                Logger.LogError($"TPLink视频设备 {config.IPAddress} 创建上下文失败");
                return;
            }
            // The device port is fixed at 80. A negative return stops the chain before any request
            // is queued.
            if (SDKInitDevice(config.DevHandle, config.IPAddress, 80) < 0)
            {
                Logger.LogError($"TPLink视频设备 {config.IPAddress} 初始化失败");
                return;
            }
            // The returned id becomes the lookup key for LoginCallback. Hashtable.Add throws if
            // that id is already registered.
            var reqId = SDKReqLogin(config.DevHandle, _loginCallback, IntPtr.Zero, config.UserName, config.Password);
            _requestConfigs.Add(reqId, config);
        }

        /// <summary>
        /// Called from GetPortCallback. It blocks that callback until the start-preview call
        /// finishes on a pool thread.
        /// </summary>
        private void Preview(VideoConfig config)
        {
            if (config.DevHandle == IntPtr.Zero)
            {
                return;
            }
            // A new, empty callback context is passed to player creation, and the resulting handle
            // is what Capture, Resize and Close check.
            SDKPlayerCallbackContext callbackContext = new SDKPlayerCallbackContext();
            config.PlayerHandle = SDKCreatePlayer(callbackContext);
            // Passes the stored Channel, which is always 0, a fixed 1, the device handle and the
            // window given to RealPlayAsync.
            var startPreview = Task.Run(() => SDKPlayerStartPreview(config.PlayerHandle, config.DevHandle, config.Channel, 1, config.WinHandle));
            var result = startPreview.GetAwaiter().GetResult() == OK_CODE;
            if (!result)
            {
                Logger.LogError($"TPLink视频设备【{config.IPAddress}】预览失败");
                return;
            }
            Logger.LogInformation($"TPLink视频设备【{config.IPAddress}】预览成功");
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
                // Channel is always 0 here, whatever the option says, while the key keeps
                // option.Channel. For example, option channel 2 on IP X gives the key "X:2" with
                // Channel 0.
                config = new VideoConfig
                {
                    IPAddress = option.IPAddress,
                    Channel = 0,
                    UserName = option.UserName,
                    Password = option.Password
                };
                // If another caller added the key in between, TryAdd keeps that entry, and this
                // method still returns its own new config.
                _configs.TryAdd(key, config);
            }
            return config;
        }

        public void Dispose()
        {
            if (!_loaded)
            {
                return;
            }
            _configs.Clear();
            // Stops the app context with the same arguments used to start it, then marks the
            // service unloaded so a repeat Dispose does nothing.
            SDKAppReqStop(null, IntPtr.Zero, 1);
            _loaded = false;
            Logger.LogInformation("TPLink视频设备卸载成功");
        }

        /// <summary>
        /// A failed login keeps its request id in _requestConfigs; only success removes it before
        /// the connect request is queued.
        /// </summary>
        private void LoginCallback(IntPtr pContext, SDKIPCReqResponse resp, int iDataNum, IntPtr pData)
        {
            // Ignores ids that are not registered, so a stray or repeated response has no effect.
            if (!_requestConfigs.Contains(resp.iReqID))
            {
                return;
            }
            VideoConfig config = (VideoConfig)_requestConfigs[resp.iReqID];
            // A negative iError ends the chain here, and iRval is logged as the detail.
            if (resp.iError < 0)
            {
                Logger.LogError($"TPLink视频设备【{config.IPAddress}】登录失败 {resp.iRval}");
                return;
            }
            Logger.LogInformation($"TPLink视频设备【{config.IPAddress}】登录成功");
            // On success, the login id is dropped before the connect id is added, so each config
            // has one registered id per pending stage.
            _requestConfigs.Remove(resp.iReqID);
            //连接设备
            int reqID = SDKReqConnectDev(config.DevHandle, _connectDevCallback, IntPtr.Zero);
            // A negative request id means the connect request was not issued, so the chain stops
            // here.
            if (reqID < 0)
            {
                Logger.LogError($"TPLink视频设备【{config.IPAddress}】连接请求失败");
                return;
            }
            _requestConfigs.Add(reqID, config);
        }

        private void ConnectDevCallback(IntPtr pContext, SDKIPCReqResponse resp, int iDataNum, IntPtr pData)
        {
            if (!_requestConfigs.Contains(resp.iReqID))
            {
                return;
            }
            // Checks the error before reading the config; on error the id stays registered and the
            // chain stops.
            if (resp.iError < 0)
            {
                Logger.LogError($"TPLink视频设备连接失败 {resp.iRval}");
                return;
            }
            VideoConfig config = (VideoConfig)_requestConfigs[resp.iReqID];
            _requestConfigs.Remove(resp.iReqID);
            //获取视频端口
            int reqID = SDKReqGetVideoPort(config.DevHandle, _getPortCallback, IntPtr.Zero);
            // The log reuses the connect response's iRval, because the failed port request gives
            // no response to read.
            if (reqID < 0)
            {
                Logger.LogError($"TPLink获取视频端口失败 {resp.iRval}");
                return;
            }
            _requestConfigs.Add(reqID, config);
        }

        private void GetPortCallback(IntPtr pContext, SDKIPCReqResponse resp, int iDataNum, IntPtr pData)
        {
            if (!_requestConfigs.Contains(resp.iReqID))
            {
                return;
            }
            // On error the id stays registered, and no player is created for this config.
            if (resp.iError < 0)
            {
                Logger.LogError($"TPLink获取视频端口失败 {resp.iRval}");
                return;
            }
            VideoConfig config = (VideoConfig)_requestConfigs[resp.iReqID];
            _requestConfigs.Remove(resp.iReqID);
            // The last step of the chain. Nothing further is registered, so a chain that completes
            // leaves no entry in _requestConfigs.
            Preview(config);
        }

        /// <summary>
        /// Per-key state: the address, channel and credentials for login, plus the window,
        /// device-context and player handles filled in as the chain progresses.
        /// </summary>
        private class VideoConfig
        {
            public string IPAddress { get; set; }
            public int Channel { get; set; }
            public string UserName { get; set; } = "admin";
            public string Password { get; set; } = "<password>";
            public IntPtr WinHandle { get; set; }
            public IntPtr DevHandle { get; set; }
            /// <summary>
            /// Zero until Preview creates a player. CapturePictureAsync, Resize and Close all test
            /// it before using it.
            /// </summary>
            public IntPtr PlayerHandle { get; set; }
        }
    }
}
