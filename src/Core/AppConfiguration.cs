/*
 * Defines the configuration tree kept in appsettings.json and the helpers that load and save it.
 * LoadConfig reads the file from the working directory and deserializes it with camelCase,
 * case-insensitive names; it returns null when the file is missing or cannot be parsed.
 * WriteConfig round-trips the given object through JSON to get a separate copy, then Compress
 * blanks every value that equals a known default or is empty. With WhenWritingDefault set, those
 * values are left out of the file, which keeps the saved file short.
 */
using GaltaTra.Devices.Video;
using GaltaTra.Instruments;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Unicode;

namespace GaltaTra.Core
{

    /// <summary>
    /// 配置文件管理类
    /// </summary>
    public class AppConfiguration
    {
        /// <summary>
        /// 客户方管理类
        /// </summary>
        public ClientConfiguration? Client { get; set; }

        /// <summary>
        /// 接口请求配置
        /// </summary>
        public RemoteConfiguration? Remote { get; set; }

        /// <summary>
        /// 仪表配置
        /// </summary>
        public InstrumentOptions? Instrument { get; set; }

        /// <summary>
        /// 磅房摄像头配置
        /// </summary>
        public List<VideoOptions>? Videos { get; set; }

        /// <summary>
        /// 交通灯串口配置
        /// </summary>
        public TrafficLightConfiguration? TrafficLight { get; set; }

        /// <summary>
        /// 磅房人员姓名
        /// </summary>
        public List<string>? UserNames { get; set; }


    }

    /// <summary>
    /// 客户方管理类
    /// </summary>
    public class ClientConfiguration
    {
        /// <summary>
        /// 客户方名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 地磅位置
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// 磅房名称
        /// </summary>
        public string PoundRoom { get; set; }
    }

    /// <summary>
    /// 接口请求配置
    /// </summary>
    public class RemoteConfiguration
    {
        /// <summary>
        /// 请求url
        /// </summary>
        public string RemoteUrl { get; set; }

        /// <summary>
        /// 是否开启接口请求
        /// </summary>
        public bool Enabled { get; set; }
    }

    /// <summary>
    /// 交通灯配置
    /// </summary>
    public class TrafficLightConfiguration
    {
        /// <summary>
        /// 端口号
        /// </summary>
        public string PortName { get; set; }
    }

    /// <summary>
    /// 配置文件管理类
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// Relative path, so the file is resolved against the process's current directory for both
        /// reading and writing.
        /// </summary>
        private const string ConfigFileName = "appsettings.json";

        /// <summary>
        /// Callers must handle a null result, which covers both a missing file and any read or
        /// parse exception.
        /// </summary>
        public static AppConfiguration LoadConfig()
        {
            if (!File.Exists(ConfigFileName))
            {
                return null;
            }

            var jsonOptions = new JsonSerializerOptions
{
    Encoder = System.Text.Encodings.Web.JavaScriptEncoder.Create(UnicodeRanges.All),
    PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
    PropertyNameCaseInsensitive = true
};
            try
            {
                var text = File.ReadAllText(ConfigFileName);
                return JsonSerializer.Deserialize<AppConfiguration>(text, jsonOptions);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void WriteConfig(AppConfiguration appConfig)
        {
            var jsonOptions = new JsonSerializerOptions
{
    Encoder = System.Text.Encodings.Web.JavaScriptEncoder.Create(UnicodeRanges.All),
    PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault,
    PropertyNameCaseInsensitive = true
};

            // The serialize and deserialize pair builds a new object graph, so the trimming below
            // never changes the caller's instance.
            string text = JsonSerializer.Serialize(appConfig, jsonOptions);
            AppConfiguration converted = JsonSerializer.Deserialize<AppConfiguration>(text, jsonOptions);
            // A JSON null literal deserializes to null, and in that case nothing is written.
            if (converted is null) { return; }

            // Must run before the final Serialize: values are reset to null or zero here so that
            // WhenWritingDefault drops them.
            Compress(converted);
            string json = JsonSerializer.Serialize(converted, jsonOptions);
            File.WriteAllText(ConfigFileName, json);
        }

        /// <summary>
        /// 优化配置
        /// </summary>
        /// <param name="config"></param>
        private static void Compress(AppConfiguration config)
        {
            // Each step only touches its own section and returns early when that section is null.
            CompressClient(config);
            CompressInstrument(config);
            CompressVideo(config);
            CompressTrafficLight(config);
            CompressUserNames(config);

        }

        /// <summary>
        /// 优化客户方配置
        /// </summary>
        /// <param name="config"></param>
        private static void CompressClient(AppConfiguration config)
        {
            if (config.Client == null)
            {
                return;
            }
            // Blank or whitespace-only names become null so the key is omitted instead of being
            // saved as an empty string.
            if (string.IsNullOrWhiteSpace(config.Client.CustomerName))
            {
                config.Client.CustomerName = null;
            }
            if (string.IsNullOrWhiteSpace(config.Client.Location))
            {
                config.Client.Location = null;
            }
            if (string.IsNullOrWhiteSpace(config.Client.PoundRoom))
            {
                config.Client.PoundRoom = null;
            }
        }

        /// <summary>
        /// 优化仪表配置
        /// </summary>
        /// <param name="config"></param>
        private static void CompressInstrument(AppConfiguration config)
        {
            // Each value equal to its InstrumentOptions or SerialPortOptions initializer is
            // zeroed. On the next load the key is absent, so the initializer value comes back; for
            // example, 9600 is saved as nothing and read back as 9600.
            if (config.Instrument == null)
            {
                return;
            }

            if (config.Instrument.BaudRate == 9600)
            {
                config.Instrument.BaudRate = 0;
            }
            if (config.Instrument.DataBits == 8)
            {
                config.Instrument.DataBits = 0;
            }
            // StopBits.None is the enum's zero value, so it counts as a default and is omitted,
            // and loading restores One.
            if (config.Instrument.StopBits == System.IO.Ports.StopBits.One)
            {
                config.Instrument.StopBits = System.IO.Ports.StopBits.None;
            }
            if (config.Instrument.ReadTimeout == 1000)
            {
                config.Instrument.ReadTimeout = 0;
            }
            // 3 is the default NewLineCode, the ETX byte that InstrumentService uses as the serial
            // line terminator.
            if (config.Instrument.NewLineCode == 3)
            {
                config.Instrument.NewLineCode = 0;
            }
            if (config.Instrument.DataLength == 11)
            {
                config.Instrument.DataLength = 0;
            }
            if (config.Instrument.NumberStart == 3)
            {
                config.Instrument.NumberStart = 0;
            }
            if (config.Instrument.NumberLength == 6)
            {
                config.Instrument.NumberLength = 0;
            }
        }

        private static void CompressVideo(AppConfiguration config)
        {
            if (config.Videos == null)
            {
                return;
            }

            // Entries without an IP address are removed, so the written list holds configured
            // cameras only.
            for (int i = 0; i < config.Videos.Count; i++)
            {
                var video = config.Videos[i];
                if (string.IsNullOrWhiteSpace(video.IPAddress))
                {
                    // Decrementing i re-checks the same index, which now holds the next entry. For
                    // example, with [no-IP, B], removing index 0 leaves i at -1, the loop
                    // increments it to 0, and B is still examined.
                    config.Videos.RemoveAt(i--);
                    continue;
                }

                // The comparison ignores case via ToLower, so "TPLink" also matches; its Channel
                // is cleared together with it.
                if (string.IsNullOrWhiteSpace(video.Brand) || video.Brand.ToLower() == "tplink")
                {
                    video.Brand = null;
                    video.Channel = 0;
                }

                if (video.UserName == "admin")
                {
                    video.UserName = null;
                }

                if (video.Password == "<default-camera-password>")
                {
                    video.Password = null;
                }
            }

            // When every entry was removed, the list becomes null so no empty "videos" array is
            // written.
            if (!config.Videos.Any(m => m != null))
            {
                config.Videos = null;
            }
        }


        private static void CompressTrafficLight(AppConfiguration config)
        {
            if (config.TrafficLight == null)
            {
                return;
            }

            // A traffic light section without a port is dropped as a whole.
            if (string.IsNullOrWhiteSpace(config.TrafficLight.PortName))
            {
                config.TrafficLight = null;
                return;
            }
        }

        private static void CompressUserNames(AppConfiguration config)
        {
            if (config.UserNames == null)
            {
                return;
            }

            // An empty name list is dropped so the key is omitted from the file.
            if (!config.UserNames.Any())
            {
                config.UserNames = null;
                return;
            }
        }
    }
}
