/*
 * Wraps the native plate-recognition SDK behind async methods. InitAsync must succeed before
 * RecognitionFileAsync does any work, and Close releases the SDK and clears the initialized flag.
 * Blocking native calls are run on thread-pool tasks, and failures are reported as false or an
 * empty string, with a log entry.
 */
using GaltaTra.Core;
using System.Threading.Tasks;
using static GaltaTra.Devices.LicensePlateRecognition.LPKernelEx.LPKernelExSDK;

namespace GaltaTra.Devices.LicensePlateRecognition
{
    public class LPKernelExLicensePlateRecognitionService : ILicensePlateRecognitionService
    {
        public LPKernelExLicensePlateRecognitionService()
        {
            Logger = MdsLogger.Instance;
        }

        protected ILogger Logger { get; }

        private bool _isInit = false;

        public async Task<bool> InitAsync()
        {
            if (_isInit)
            {
                return true;
            }

            // The image format is set first with the SDK defaults (BGR order, plate width 60 to
            // 399, one channel), and only then is LPR_InitEx called. If either step fails, the
            // flag stays false and a later call retries.
            _isInit = await Task.Factory.StartNew(() =>
            {
                if (!LPR_SetImageFormat())
                {
                    Logger.LogError("车牌识别设备设置失败");
                    return false;
                }

                if (!LPR_InitEx(1))
                {
                    Logger.LogError("车牌识别设备初始化失败");
                    return false;
                }

                Logger.LogInformation("车牌识别设备初始化成功");
                return true;
            });

            return _isInit;
        }

        public async Task<string> RecognitionFileAsync(string filename)
        {
            if (!_isInit)
            {
                return string.Empty;
            }

            if (string.IsNullOrWhiteSpace(filename)
                || !File.Exists(filename))
            {
                return string.Empty;
            }

            // A single-element buffer, so at most one plate is returned per image.
            var result = new TH_PlateResult[1];
            int recogNum = 0;
            TH_RECT rect = new();
            if (await Task.Run(() => LPR_FileEx(filename, null, result, ref recogNum, ref rect, 1)))
            {
                // The fixed 16-char license buffer is padded with NUL characters, which are
                // trimmed off.
                var license = new string(result[0].license).Trim('\0');
                Logger.LogInformation("车牌识别成功:" + license);
                return license;
            }

            Logger.LogError("车牌识别失败");
            return string.Empty;
        }

        public void Close()
        {
            LPR_UninitEx(1);
            _isInit = false;
            Logger.LogInformation("车牌识别设备卸载成功");
        }
    }
}
