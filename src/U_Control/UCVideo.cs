/*
 * Hosts a live camera preview in a picture box and hands playback, snapshots, resizing and closing
 * to a brand-specific video service obtained from a shared factory. RealPlayAsync must run first,
 * because it stores the options and the service that the other methods need. Until then
 * CapturePictureAsync returns an empty string, and resizing and Close do nothing. Double-clicks on
 * the picture are passed on as this control's own DoubleClick.
 */
using System.ComponentModel;
using GaltaTra.Core;
using GaltaTra.Devices.Video;

namespace GaltaTra.U_Control;

public class UCVideo : UserControl
{
    private readonly IVideoServiceFactory _videoServiceFactory;
    private IVideoService? _videoService;
    private VideoOptions? _videoOptions;

    private IContainer components = null;
    private PictureBox video;

    public UCVideo()
    {
        InitializeComponent();
        _videoServiceFactory = VideoServiceFactory.Instance;
        
        // A resize before playback starts is ignored by ResizeVideo.
        video.Resize += (s, e) => { ResizeVideo(); };
    }

    /// <summary>
    /// 视频实时预览
    /// </summary>
    public async Task RealPlayAsync(VideoOptions options)
    {
        _videoOptions = options;

        // Each call replaces the service; the previous one is not closed here.
        _videoService = _videoServiceFactory.Create(options.Brand);
        await _videoService.RealPlayAsync(_videoOptions, video.Handle);
            
        // Removed before it is added, so repeated playback keeps a single handler.
        video.DoubleClick -= VideoDoubleClick;
        video.DoubleClick += VideoDoubleClick;
    }

    /// <summary>
    /// Forwarding lets owners subscribe on the user control rather than on the inner picture box.
    /// </summary>
    private void VideoDoubleClick(object sender, EventArgs e) => OnDoubleClick(e);

    public async Task<string> CapturePictureAsync()
    {
        if (_videoService == null || _videoOptions == null)
            return string.Empty;
        
        var imgPath = LorlenoUtils.GenerateImagePath();
        // An empty string means the capture failed; the path is returned only when the service
        // reports success.
        return await _videoService.CapturePictureAsync(_videoOptions, imgPath) ? imgPath : string.Empty;
    }

    private void ResizeVideo()
    {
        if (_videoService == null || _videoOptions == null) return;
        _videoService?.Resize(_videoOptions);
    }

    public void Close()
    {
        if (_videoService == null || _videoOptions == null) return;
        _videoService?.Close(_videoOptions);
    }

    #region 组件设计器生成的代码
    
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            this.video = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.video)).BeginInit();
            this.SuspendLayout();
            // 
            // video
            // 
            this.video.BackColor = System.Drawing.Color.Gray;
            this.video.Dock = System.Windows.Forms.DockStyle.Fill;
            this.video.Location = new System.Drawing.Point(0, 0);
            this.video.Margin = new System.Windows.Forms.Padding(0);
            this.video.Name = "video";
            this.video.Size = new System.Drawing.Size(300, 200);
            this.video.TabIndex = 0;
            this.video.TabStop = false;
            // 
            // UCVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.video);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCVideo";
            this.Size = new System.Drawing.Size(300, 200);
            ((System.ComponentModel.ISupportInitialize)(this.video)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion
    
}
