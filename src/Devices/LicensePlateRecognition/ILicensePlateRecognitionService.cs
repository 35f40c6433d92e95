/*
 * Plate recognition contract: initialise asynchronously, read a plate string from an image file,
 * then close.
 */
namespace GaltaTra.Devices.LicensePlateRecognition
{
    /// <summary>
    /// 车牌识别服务
    /// </summary>
    public interface ILicensePlateRecognitionService
    {
        Task<bool> InitAsync();

        Task<string> RecognitionFileAsync(string filename);

        void Close();
    }
}
