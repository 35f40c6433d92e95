/*
 * Shows up to four video feeds in a two-by-two grid. When the form loads it starts each feed from
 * the configured video entries in order. Closing the form closes every feed. Double-clicking a
 * feed switches it between its grid cell and the whole window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GaltaTra.Core;
using GaltaTra.Devices.Video;

namespace GaltaTra;

public partial class FrmVideos : Form
{
    public FrmVideos()
    {
        this.InitializeComponent();

        // Matches the configuration order: entry i goes to the i-th control.
        _videos = new List<GaltaTra.U_Control.UCVideo>
        {
            this.video1,
            this.video2,
            this.video3,
            this.video4
        };
        this._videos.ForEach(m => m.DoubleClick += (sender, e) => ResizeVideo(sender as GaltaTra.U_Control.UCVideo));
        this.FormClosing += (sender, e) => { this._videos.ForEach(m => m.Close()); };
        this.Load += async (sender, e) => { await LoadVideoAsync(); };
    }

    private async Task LoadVideoAsync()
    {
        // A feed that fails to start is logged and the next one still starts; any other failure
        // is logged here.
        try
        {
            await RealPlayAsync();
        }
        catch (Exception ex)
        {
            MdsLogger.Instance.LogError($"视频监控加载失败 {ex.Message}");
        }
    }

    private async Task RealPlayAsync()
    {
        var options = GlobalConsts.AppConfig.Videos;
        for (var i = 0; i < _videos.Count; i++)
        {
            // Takes the i-th entry or null. With two entries configured, video3 and video4 stay
            // unstarted; entries beyond four are ignored.
            var option = options.Skip(i).Take(1).FirstOrDefault();
            if (option != null)
            {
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

    private void ResizeVideo(GaltaTra.U_Control.UCVideo video)
    {
        // A feed inside the grid moves onto the form and the grid is hidden. A feed already on the
        // form goes back into the grid, which is shown again.
        if (video.Parent is TableLayoutPanel)
        {
            this.tpnlMain.Visible = false;
            video.Parent = this;
        }
        else
        {
            this.tpnlMain.Visible = true;
            video.Parent = this.tpnlMain;
        }
    }
}
