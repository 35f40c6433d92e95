/*
 * Captures a delivery-note photo from a scan device or a chosen .jpg file, shows it, and on save
 * writes the stored image path into whichever weighing record was set. CreateInstance returns the
 * shared form. SetModel picks one record and clears the path, Scan or UploadImage replace the
 * current image file, and Save assigns the path and sets DialogResult to OK. The scan service gets
 * picScan's handle on Load and is closed when the form closes.
 */
using GaltaTra.Core;
using GaltaTra.Devices.Scans;
using GaltaTra.Devices.Scans.Eloam;
using Mds.Models;

namespace GaltaTra.Weight
{
    public partial class FrmScanDelivery : Form
    {
        /// <summary>
        /// Shared form, recreated only when it is null or has been disposed.
        /// </summary>
        private static volatile FrmScanDelivery _instance = null;
        private static readonly object lockHelper = new();
        private readonly OpenFileDialog _fileDialog;
        private readonly IScanService _scanService;
        private WeighingTemp _weighingTemp;
        private Weighing _weighing;
        private string _imagePath;

        private FrmScanDelivery()
        {
            _fileDialog = new OpenFileDialog { Filter = @"图片文件|*.jpg" };
            InitializeComponent();
            BindEvents();
            _scanService = new EloamScanService();
        }
        public static FrmScanDelivery CreateInstance()
        {
            if (_instance == null || _instance.IsDisposed)
            {
                // The second check inside the lock stops two threads that both passed the outer
                // check from each creating a form.
                lock (lockHelper)
                {
                    if (_instance == null || _instance.IsDisposed)
                    {
                        _instance = new FrmScanDelivery();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvents()
        {
            Load += (sender, e) => _scanService.Init(picScan.Handle);
            FormClosing += (sender, e) => ClosingWindow();
            btnScan.Click += (sender, e) => Scan();
            btnUpload.Click += (sender, e) => UploadImage();
            btnSave.Click += (sender, e) => Save();
        }

        /// <summary>
        /// 设置对象
        /// </summary>
        /// <param name="weighingTemp"></param>
        /// <returns></returns>
        public FrmScanDelivery SetModel(WeighingTemp weighingTemp)
        {
            // Clearing the other record means Save writes to only one of them, and resetting the
            // path keeps a previous record's image from being reused.
            _weighingTemp = weighingTemp;
            _weighing = null;
            _imagePath = string.Empty;
            return this;
        }

        /// <summary>
        /// 设置对象
        /// </summary>
        /// <param name="weighing"></param>
        /// <returns></returns>
        public FrmScanDelivery SetModel(Weighing weighing)
        {
            _weighingTemp = null;
            _weighing = weighing;
            _imagePath = string.Empty;
            return this;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void ClosingWindow()
        {
            _scanService?.Close();
        }

        /// <summary>
        /// 拍照
        /// </summary>
        private void Scan()
        {
            // The old image is disposed before its file is deleted, because Image.FromFile keeps
            // the file locked while the image is alive.
            picImage.Image?.Dispose();
            picImage.Image = null;
            LorlenoUtils.DeleteIfExists(_imagePath);
            var imagePath = LorlenoUtils.GenerateImagePath();
            if (_scanService?.Scan(imagePath) == true)
            {
                _imagePath = imagePath;
                picImage.Image = Image.FromFile(imagePath);
            }
            else
            {
                // After a failed scan the path is empty, so Save would store an empty string.
                _imagePath = string.Empty;
            }
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        private void UploadImage()
        {
            if (_fileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            picImage.Image?.Dispose();
            picImage.Image = null;
            LorlenoUtils.DeleteIfExists(_imagePath);
            // Cleared before the copy so that a failed copy leaves no stale path behind.
            _imagePath = string.Empty;
            try
            {
                var imagePath = LorlenoUtils.GenerateImagePath();
                File.Copy(_fileDialog.FileName, imagePath);
                _imagePath = imagePath;
                picImage.Image = Image.FromFile(imagePath);
            }
            catch
            {
                LorlenoUtils.ShowErrorMessage("添加图片失败!");
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            if (_weighingTemp != null)
            {
                _weighingTemp.Image3 = _imagePath;
            }
            if (_weighing != null)
            {
                _weighing.GrossWeightImage3 = _imagePath;
            }
            // Disposing releases the file lock so the saved image file can be used after the
            // dialog closes.
            picImage.Image?.Dispose();
            picImage.Image = null;
            DialogResult = DialogResult.OK;
        }
    }
}
