using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GaltaTra;

partial class FrmVideos
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tpnlMain = new TableLayoutPanel();
        this.video1 = new U_Control.UCVideo();
        this.video2 = new U_Control.UCVideo();
        this.video3 = new U_Control.UCVideo();
        this.video4 = new U_Control.UCVideo();
        this.tpnlMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // tpnlMain
        // 
        this.tpnlMain.ColumnCount = 2;
        this.tpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tpnlMain.Controls.Add(this.video1, 0, 0);
        this.tpnlMain.Controls.Add(this.video2, 1, 0);
        this.tpnlMain.Controls.Add(this.video3, 0, 1);
        this.tpnlMain.Controls.Add(this.video4, 1, 1);
        this.tpnlMain.Dock = DockStyle.Fill;
        this.tpnlMain.Location = new Point(0, 0);
        this.tpnlMain.Margin = new Padding(0);
        this.tpnlMain.Name = "tpnlMain";
        this.tpnlMain.RowCount = 2;
        this.tpnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.tpnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.tpnlMain.Size = new Size(882, 602);
        this.tpnlMain.TabIndex = 0;
        // 
        // video1
        // 
        this.video1.Dock = DockStyle.Fill;
        this.video1.Location = new Point(1, 1);
        this.video1.Margin = new Padding(1);
        this.video1.Name = "video1";
        this.video1.Size = new Size(439, 299);
        this.video1.TabIndex = 0;
        // 
        // video2
        // 
        this.video2.Dock = DockStyle.Fill;
        this.video2.Location = new Point(442, 1);
        this.video2.Margin = new Padding(1);
        this.video2.Name = "video2";
        this.video2.Size = new Size(439, 299);
        this.video2.TabIndex = 0;
        // 
        // video3
        // 
        this.video3.Dock = DockStyle.Fill;
        this.video3.Location = new Point(1, 302);
        this.video3.Margin = new Padding(1);
        this.video3.Name = "video3";
        this.video3.Size = new Size(439, 299);
        this.video3.TabIndex = 0;
        // 
        // video4
        // 
        this.video4.Dock = DockStyle.Fill;
        this.video4.Location = new Point(442, 302);
        this.video4.Margin = new Padding(1);
        this.video4.Name = "video4";
        this.video4.Size = new Size(439, 299);
        this.video4.TabIndex = 0;
        // 
        // FrmVideos
        // 
        this.AutoScaleDimensions = new SizeF(10F, 21F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(882, 602);
        this.Controls.Add(this.tpnlMain);
        this.Font = new Font("微软雅黑", 12F);
        this.Icon = Properties.Resources.Icon;
        this.Name = "FrmVideos";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "视频监控";
        this.tpnlMain.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion

    private TableLayoutPanel tpnlMain;
    private U_Control.UCVideo video1;
    private U_Control.UCVideo video2;
    private U_Control.UCVideo video3;
    private U_Control.UCVideo video4;
    private readonly List<U_Control.UCVideo> _videos;
}
