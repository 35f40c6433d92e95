/*
 * Modal dialog that takes one photo for a single-weighing check, then inserts the prepared check
 * record and its weighing link. The caller gets the shared form from CreateInstance, passes both
 * models through SetModel and shows it. Scan sets the record's ImagePath, and Save writes both
 * rows in one transaction and closes the dialog with OK. The scan service is bound to the preview
 * box on Load and closed when the form closes.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using GaltaTra.Core;
using GaltaTra.Devices.Scans;
using GaltaTra.Devices.Scans.Eloam;
using Mds.Models;

namespace GaltaTra.Weight.MaterialChecker
{
    public partial class FrmScan : Form
    {
        private readonly IScanService _scanService;
        private MaterialCheckRecord _materialCheckRecord;
        private MaterialCheckRecordWeighing _materialCheckRecordWeighing;

        private FrmScan()
        {
            this.InitializeComponent();
            _scanService = new EloamScanService();
            BindEvents();
        }

        private void BindEvents()
        {
            this.Load += (sender, e) =>
            {
                // The service receives the preview box's window handle to draw on.
                _scanService.Init(picScan.Handle);
            };
            this.FormClosing += delegate
            {
                _scanService?.Close();
            };
            btnScan.Click += delegate
            {
                Scan();
            };
            btnSave.Click += delegate
            {
                Save();
            };
        }

        #region 单实例窗体
        private static volatile FrmScan _instance = null;
        private static readonly object lockHelper = new object();
        /// <summary>
        /// Double-checked locking keeps one shared form and builds a new one only when none exists
        /// or the last one was disposed, for example after it was closed.
        /// </summary>
        public static FrmScan CreateInstance()
        {
            if (_instance == null || _instance.IsDisposed)
            {
                lock (lockHelper)
                {
                    if (_instance == null || _instance.IsDisposed)
                        _instance = new FrmScan();
                }
            }
            return _instance;
        }
        #endregion

        public FrmScan SetModel(MaterialCheckRecord materialCheckRecord,
            MaterialCheckRecordWeighing materialCheckRecordWeighing)
        {
            _materialCheckRecord = materialCheckRecord;
            _materialCheckRecordWeighing = materialCheckRecordWeighing;
            // Returning the form lets the caller chain ShowDialog.
            return this;
        }

        /// <summary>
        /// 拍照
        /// </summary>
        private void Scan()
        {
            // The old bitmap is disposed first because Image.FromFile keeps its file open; the
            // file at the old ImagePath is then deleted so that retakes leave no stray images.
            picImage.Image?.Dispose();
            picImage.Image = null;
            LorlenoUtils.DeleteIfExists(_materialCheckRecord.ImagePath);
            var scanPath = LorlenoUtils.GenerateImagePath();
            if (_scanService?.Scan(scanPath) == true)
            {
                _materialCheckRecord.ImagePath = scanPath;
                picImage.Image = Image.FromFile(scanPath);
            }
            else
            {
                // A failed scan clears the path, so a later save stores no image path.
                _materialCheckRecord.ImagePath = string.Empty;
            }
        }

        /// <summary>
        /// 保存结果
        /// </summary>
        private void Save()
        {
            var recordSql = @"INSERT INTO MaterialCheckRecord
                (Id, Material, Kind, Unit, Weight, Count,
                  BatchNumber, DateTime, IsEnabled, ImagePath) VALUES
                (@Id, @Material, @Kind, @Unit, @Weight, @Count,
                  @BatchNumber, @DateTime, @IsEnabled, @ImagePath)";
            var recordWeighingSql = @"INSERT INTO MaterialCheckRecordWeighing
                    (MaterialCheckRecordId, WeighingId) VALUES
                    (@MaterialCheckRecordId, @WeighingId)";
            using var conn = new SqliteConnection("Data Source=mds.db;Password=YOUR_DB_PASSWORD");
            conn.Open();
            using var trans = conn.BeginTransaction();
            // The record is inserted rather than updated because SingleCheckStrategy builds a new
            // one with a fresh Id for each weighing.
            conn.Execute(recordSql, _materialCheckRecord, transaction: trans);
            conn.Execute(recordWeighingSql, _materialCheckRecordWeighing, transaction: trans);
            trans.Commit();
            // The bitmap is released so that its file is no longer held open.
            picImage.Image?.Dispose();
            picImage.Image = null;
            LorlenoUtils.ShowInfoMessage("保存成功!");
            // Setting DialogResult closes the modal dialog, and ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
