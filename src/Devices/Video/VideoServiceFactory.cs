/*
 * Holds camera connection settings and a single process-wide factory that gives out one video
 * service per brand. The factory builds the service on the first request for a brand and returns
 * the same instance after that.
 */
using GaltaTra.Devices.Video.Tplink;
using System.Collections.Generic;

namespace GaltaTra.Devices.Video
{
    /// <summary>
    /// 摄像头配置
    /// </summary>
    public class VideoOptions
    {
        /// <summary>
        /// IP地址
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// 摄像头品牌
        /// </summary>
        public string Brand { get; set; } = "Tplink";

        /// <summary>
        /// 摄像头通道
        /// </summary>
        public int Channel { get; set; }

        /// <summary>
        /// Web访问用户名
        /// </summary>
        public string UserName { get; set; } = "admin";

        /// <summary>
        /// Web访问密码
        /// </summary>
        public string Password { get; set; } = "<password>";
    }

    internal class VideoServiceFactory : IVideoServiceFactory
    {
        /// <summary>
        /// The constructor is private, so this instance is the only factory.
        /// </summary>
        public static VideoServiceFactory Instance { get; } = new VideoServiceFactory();
        /// <summary>
        /// Keys are lowercased brand names, and entries are never removed, so every service lives
        /// as long as the factory.
        /// </summary>
        protected IDictionary<string, IVideoService> VideoServices { get; }

        private VideoServiceFactory()
        {
            VideoServices = new Dictionary<string, IVideoService>();
        }

        public virtual IVideoService Create(string brand = null)
        {
            // A null brand falls back to "tplink", and "HikVision" becomes "hikvision", which
            // makes lookups case-insensitive.
            var key = (brand ?? "tplink").ToLower();
            if (!VideoServices.TryGetValue(key, out var service))
            {
                // Any unrecognised brand gets a Tplink service but is cached under its own key, so
                // "foo" and "tplink" receive two separate instances.
                service = key switch
                {
                    "hikvision" => new Hikvision.HikvisionVideoService(),
                    _ => new TplinkVideoService(),
                };
                VideoServices.Add(key, service);
            }
            return service;
        }
    }
}
