/*
 * Camera contracts in which every operation receives the VideoOptions of its camera. The factory
 * returns a service for an optional brand, which defaults to null.
 */
namespace GaltaTra.Devices.Video
{
    /// <summary>
    /// 摄像头服务
    /// </summary>
    public interface IVideoService : IDisposable
    {
        Task RealPlayAsync(VideoOptions option, IntPtr winHandle);

        Task<bool> CapturePictureAsync(VideoOptions option, string fileName);

        void Resize(VideoOptions option);

        void Close(VideoOptions option);
    }

    /// <summary>
    /// 摄像头服务工厂
    /// </summary>
    public interface IVideoServiceFactory
    {
        IVideoService Create(string brand = null);
    }
}
