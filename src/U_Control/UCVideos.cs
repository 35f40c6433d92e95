/*
 * Shows the front-left, front-right and rear camera feeds plus two still-image boxes, and runs
 * licence plate recognition on frames captured from the front cameras. LoadVideoAsync starts each
 * camera with the configured video option at the same index, then initialises the recognition
 * service and, only if that succeeds, hands RecognitionAsync to OnRecognitionLoaded subscribers.
 * Double-clicking a front view or an image box moves it between the 2x2 grid and the whole group
 * box. CloseVideo stops all three cameras and then the recognition service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GaltaTra.Core;
using GaltaTra.Devices.LicensePlateRecognition;
using GaltaTra.Devices.Video;

namespace GaltaTra.U_Control
{
    public class UCVideos : UserControl
    {
        /// <summary>
        /// Order matters: index i here pairs with entry i of the configured video list in
        /// RealPlayAsync.
        /// </summary>
        private readonly List<UCVideo> _videos;
        private readonly ILicensePlateRecognitionService _licensePlateRecognitionService;
        /// <summary>
        /// Subscribers get a callable delegate rather than a result, so they can run a recognition
        /// pass whenever they choose.
        /// </summary>
        public event Action<Func<Task<string>>> OnRecognitionLoaded;

        public UCVideos()
        {
            InitializeComponent();
            // BindEvents attaches handlers to designer-created fields, so it only works after
            // InitializeComponent has assigned them.
            BindEvents();

            _videos = new List<UCVideo>
            {
                ucVideoLeft,
                ucVideoRight,
                ucVideoBack
            };

            // Only the two front camera views get the double-click toggle; the rear view is shown
            // or hidden as a side effect of ResizeImage.
            ucVideoLeft.DoubleClick += (sender, e) => ResizeImage(sender as UCVideo);
            ucVideoRight.DoubleClick += (sender, e) => ResizeImage(sender as UCVideo);

            _licensePlateRecognitionService = new LPKernelExLicensePlateRecognitionService();
        }

        private void BindEvents()
        {
            imageLeft.DoubleClick += (sender, e) => ResizeImage(sender as PictureBox);
            imageRight.DoubleClick += (sender, e) => ResizeImage(sender as PictureBox);
            // The grid and the rear view both fill the group box, so hiding the grid reveals the
            // rear camera behind it and showing it covers the rear view again.
            btnSwitchVideo.Click += (sender, e) => tpVideos.Visible = !tpVideos.Visible;
        }
        
        /// <summary>
        /// The current parent decides the direction: a control inside the grid is moved into the
        /// group box with the grid and rear view hidden, so it fills the area alone; otherwise both
        /// are shown again and the control goes back into the grid.
        /// </summary>
        private void ResizeImage(Control video)
        {
            if (video.Parent is TableLayoutPanel)
            {
                video.Parent = gbVideos;
                tpVideos.Visible = false;
                ucVideoBack.Visible = false;
            }
            else
            {
                tpVideos.Visible = true;
                ucVideoBack.Visible = true;
                video.Parent = tpVideos;
            }
        }

        /// <summary>
        /// 加载视频
        /// </summary>
        public async Task LoadVideoAsync()
        {
            // A camera that fails to start is logged and the next one, then recognition, still
            // start; any other load failure, including a failed recognition init, is logged here.
            try
            {
                await RealPlayAsync();
                await LoadRecognitionServiceAsync();
            }
            catch (Exception ex)
            {
                MdsLogger.Instance.LogError($"视频加载失败 {ex.Message}");
            }
        }

        private async Task RealPlayAsync()
        {
            var options = GlobalConsts.AppConfig.Videos;
            for (int i = 0; i < _videos.Count; i++)
            {
                // Yields null when fewer options are configured than views, e.g. with two options
                // the rear view (i = 2) is never started.
                var option = options.Skip(i).Take(1).FirstOrDefault();
                if (option != null)
                {
                    // Each camera has its own try, so one failed start is logged and the loop
                    // continues with the next view.
                    try
                    {
                        await _videos[i].RealPlayAsync(option);
                    }
                    catch (Exception ex)
                    {
                        MdsLogger.Instance.LogError($"视频设备【{option.IPAddress}】启动失败 {ex.Message}");
                    }
                }
            }
        }

        /// <summary>
        /// 关闭视频
        /// </summary>
        public void CloseVideo()
        {
            // Closes all cameras first, then the recognition service.
            _videos.ForEach((m) => { m.Close(); });
            CloseRecognitionService();
        }

        /// <summary>
        /// 加载图像
        /// </summary>
        /// <param name="img1">图像路径</param>
        /// <param name="img2">图像路径</param>
        public void LoadImage(string img1 = "", string img2 = "")
        {
            if (!string.IsNullOrWhiteSpace(img1) && System.IO.File.Exists(img1))
            {
                // The old image is kept until the new one is assigned and only then disposed, so
                // the box never holds a disposed image.
                var previous = imageLeft.Image;
                imageLeft.Image = Image.FromFile(img1);
                previous?.Dispose();
            }
            else
            {
                // A blank or nonexistent path clears the box and frees its previous image.
                imageLeft.Image?.Dispose();
                imageLeft.Image = null;
            }
            
            if (!string.IsNullOrWhiteSpace(img2) && System.IO.File.Exists(img2))
            {
                var previous = imageRight.Image;
                imageRight.Image = Image.FromFile(img2);
                previous?.Dispose();
            }
            else
            {
                imageRight.Image?.Dispose();
                imageRight.Image = null;
            }
        }
        
        /// <summary>
        /// 取得图像
        /// </summary>
        /// <returns>图像路径</returns>
        public async Task<List<string>> CapturePicturesAsync()
        {
            // The captures run one after another: the right capture starts only after the left one
            // completes, and the list is ordered left then right.
            return new List<string>()
            {
                await ucVideoLeft.CapturePictureAsync(),
                await ucVideoRight.CapturePictureAsync(),
            };
        }

        public async Task LoadRecognitionServiceAsync()
        {
            if (await _licensePlateRecognitionService.InitAsync())
            {
                // Passes the method itself, not a recognition result.
                OnRecognitionLoaded?.Invoke(RecognitionAsync);
            }
        }

        public void CloseRecognitionService()
        {
            _licensePlateRecognitionService.Close();
        }

        /// <summary>
        /// 识别：正向、反向
        /// </summary>
        /// <returns>识别结果</returns>
        public async Task<string> RecognitionAsync()
        {
            // Each captured file is deleted right after recognition. The right camera is tried
            // only when the left result is null, empty or whitespace; if both are blank, that
            // blank result is returned.
            string imgPath = await ucVideoLeft.CapturePictureAsync();
            string result = await _licensePlateRecognitionService.RecognitionFileAsync(imgPath);
            LorlenoUtils.DeleteIfExists(imgPath);
            
            if (string.IsNullOrWhiteSpace(result))
            {
                imgPath = await ucVideoRight.CapturePictureAsync();
                result = await _licensePlateRecognitionService.RecognitionFileAsync(imgPath);
                LorlenoUtils.DeleteIfExists(imgPath);
            }

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private GroupBox gbVideos;
        private TableLayoutPanel tpVideos;
        private UCVideo ucVideoLeft;
        private UCVideo ucVideoRight;
        private PictureBox imageLeft;
        private PictureBox imageRight;
        private UCVideo ucVideoBack;
        private ContextMenuStrip ctxMenuVideo;
        private ToolStripMenuItem btnSwitchVideo;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbVideos = new System.Windows.Forms.GroupBox();
            this.tpVideos = new System.Windows.Forms.TableLayoutPanel();
            this.ucVideoLeft = new GaltaTra.U_Control.UCVideo();
            this.ucVideoRight = new GaltaTra.U_Control.UCVideo();
            this.imageLeft = new System.Windows.Forms.PictureBox();
            this.imageRight = new System.Windows.Forms.PictureBox();
            this.ucVideoBack = new GaltaTra.U_Control.UCVideo();
            this.ctxMenuVideo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSwitchVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.gbVideos.SuspendLayout();
            this.tpVideos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRight)).BeginInit();
            this.ctxMenuVideo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbVideos
            // 
            this.gbVideos.Controls.Add(this.tpVideos);
            this.gbVideos.Controls.Add(this.ucVideoBack);
            this.gbVideos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVideos.Location = new System.Drawing.Point(0, 0);
            this.gbVideos.Margin = new System.Windows.Forms.Padding(0);
            this.gbVideos.Name = "gbVideos";
            this.gbVideos.Padding = new System.Windows.Forms.Padding(0);
            this.gbVideos.Size = new System.Drawing.Size(520, 470);
            this.gbVideos.TabIndex = 0;
            this.gbVideos.TabStop = false;
            this.gbVideos.Text = "视频监控";
            // 
            // tpVideos
            // 
            this.tpVideos.ColumnCount = 2;
            this.tpVideos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpVideos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpVideos.Controls.Add(this.ucVideoLeft, 0, 0);
            this.tpVideos.Controls.Add(this.ucVideoRight, 1, 0);
            this.tpVideos.Controls.Add(this.imageLeft, 0, 1);
            this.tpVideos.Controls.Add(this.imageRight, 1, 1);
            this.tpVideos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpVideos.Location = new System.Drawing.Point(0, 22);
            this.tpVideos.Margin = new System.Windows.Forms.Padding(0);
            this.tpVideos.Name = "tpVideos";
            this.tpVideos.RowCount = 2;
            this.tpVideos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpVideos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpVideos.Size = new System.Drawing.Size(520, 448);
            this.tpVideos.TabIndex = 0;
            // 
            // ucVideoLeft
            // 
            this.ucVideoLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVideoLeft.Location = new System.Drawing.Point(261, 1);
            this.ucVideoLeft.Margin = new System.Windows.Forms.Padding(1);
            this.ucVideoLeft.Name = "ucVideoLeft";
            this.ucVideoLeft.Size = new System.Drawing.Size(258, 222);
            this.ucVideoLeft.TabIndex = 0;
            // 
            // ucVideoRight
            // 
            this.ucVideoRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVideoRight.Location = new System.Drawing.Point(261, 1);
            this.ucVideoRight.Margin = new System.Windows.Forms.Padding(1);
            this.ucVideoRight.Name = "ucVideoRight";
            this.ucVideoRight.Size = new System.Drawing.Size(258, 222);
            this.ucVideoRight.TabIndex = 0;
            // 
            // imageLeft
            // 
            this.imageLeft.BackColor = System.Drawing.Color.Gray;
            this.imageLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageLeft.Location = new System.Drawing.Point(1, 225);
            this.imageLeft.Margin = new System.Windows.Forms.Padding(1);
            this.imageLeft.Name = "imageLeft";
            this.imageLeft.Size = new System.Drawing.Size(258, 222);
            this.imageLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imageLeft.TabIndex = 0;
            this.imageLeft.TabStop = false;
            // 
            // imageRight
            // 
            this.imageRight.BackColor = System.Drawing.Color.Gray;
            this.imageRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageRight.Location = new System.Drawing.Point(261, 225);
            this.imageRight.Margin = new System.Windows.Forms.Padding(1);
            this.imageRight.Name = "imageRight";
            this.imageRight.Size = new System.Drawing.Size(258, 222);
            this.imageRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imageRight.TabIndex = 0;
            this.imageRight.TabStop = false;
            // 
            // ucVideoBack
            // 
            this.ucVideoBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVideoBack.Location = new System.Drawing.Point(0, 22);
            this.ucVideoBack.Margin = new System.Windows.Forms.Padding(1);
            this.ucVideoBack.Name = "ucVideoBack";
            this.ucVideoBack.Size = new System.Drawing.Size(520, 448);
            this.ucVideoBack.TabIndex = 0;
            // 
            // ctxMenuVideo
            // 
            this.ctxMenuVideo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ctxMenuVideo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSwitchVideo});
            this.ctxMenuVideo.Name = "ctxMenuVideo";
            this.ctxMenuVideo.Size = new System.Drawing.Size(145, 30);
            // 
            // btnSwitchVideo
            // 
            this.btnSwitchVideo.Name = "btnSwitchVideo";
            this.btnSwitchVideo.Size = new System.Drawing.Size(144, 26);
            this.btnSwitchVideo.Text = "切换画面";
            // 
            // UCVideos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.ctxMenuVideo;
            this.Controls.Add(this.gbVideos);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCVideos";
            this.Size = new System.Drawing.Size(520, 470);
            this.gbVideos.ResumeLayout(false);
            this.tpVideos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRight)).EndInit();
            this.ctxMenuVideo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
