namespace GaltaTra.Devices.Scans.Eloam
{
    public partial class EloamScanService
    {
        /// <summary>
        /// 打开视频并显示在预览窗口
        /// </summary>
        private void Preview()
        {
            _videoHandle = EloamSDK.EloamDevice_CreateVideo(_deviceHandle);
            if (_videoHandle == IntPtr.Zero)
            {
                Logger.LogError("高拍仪打开视频失败");
                return;
            }
            EloamSDK.EloamView_SelectVideo(_viewHandle, _videoHandle);
        }

        /// <summary>
        /// 拍照并保存到指定文件
        /// </summary>
        public bool Scan(string fileName)
        {
            var imageHandle = EloamSDK.EloamVideo_CreateImage(_videoHandle, 0, _viewHandle);
            if (imageHandle == IntPtr.Zero)
            {
                Logger.LogError("高拍仪拍照失败");
                return false;
            }
            var result = EloamSDK.EloamImage_Save(imageHandle, fileName) == OK_CODE;
            if (!result)
            {
                Logger.LogError($"高拍仪保存图片失败 {fileName}");
            }
            EloamSDK.EloamImage_Release(imageHandle);
            return result;
        }
    }
}
