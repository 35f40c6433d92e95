/*
 * Camera-scanner contract: initialise with a preview window handle, photograph to files, close.
 */
namespace GaltaTra.Devices.Scans
{
    /// <summary>
    /// 高拍仪服务
    /// </summary>
    public interface IScanService
    {
        void Init(IntPtr viewHandle);

        void Close();

        bool Scan(string fileName);
    }
}
