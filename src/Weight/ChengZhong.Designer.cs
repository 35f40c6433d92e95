using System.ComponentModel;
using GaltaTra.U_Control;

namespace GaltaTra.Weight;

partial class ChengZhong {
    private IContainer? components = null;

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
        components = new Container();
        splitContainer1 = new SplitContainer();
        splitContainer2 = new SplitContainer();
        ucWeighingForm = new U_Control.UCWeighingForm();
        ucWeighingDisplay = new UCWeighingDisplay();
        ucVideo = new UCVideos();
        ucWeighingList = new UCWeighingList();
        splitContainer1.Panel1.SuspendLayout();
        splitContainer1.Panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
        splitContainer1.SuspendLayout();
        splitContainer2.Panel1.SuspendLayout();
        splitContainer2.Panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
        splitContainer2.SuspendLayout();
        SuspendLayout();
        // 
        // splitContainer1
        // 
        splitContainer1.Dock = DockStyle.Fill;
        splitContainer1.FixedPanel = FixedPanel.Panel1;
        splitContainer1.Location = new Point(0, 0);
        splitContainer1.Name = "splitContainer1";
        splitContainer1.Orientation = Orientation.Horizontal;
        // 
        // splitContainer1.Panel1
        // 
        splitContainer1.Panel1.Controls.Add(splitContainer2);
        // 
        // splitContainer1.Panel2
        // 
        splitContainer1.Panel2.Controls.Add(ucWeighingList);
        splitContainer1.Size = new Size(992, 761);
        splitContainer1.SplitterDistance = 630;
        splitContainer1.SplitterWidth = 5;
        splitContainer1.TabIndex = 0;
        // 
        // splitContainer2
        // 
        splitContainer2.Dock = DockStyle.Fill;
        splitContainer2.FixedPanel = FixedPanel.Panel1;
        splitContainer2.Location = new Point(0, 0);
        splitContainer2.Name = "splitContainer2";
        // 
        // splitContainer2.Panel1
        // 
        splitContainer2.Panel1.Controls.Add(ucWeighingForm);
        splitContainer2.Panel1.Controls.Add(ucWeighingDisplay);
        // 
        // splitContainer2.Panel2
        // 
        splitContainer2.Panel2.Controls.Add(ucVideo);
        splitContainer2.Size = new Size(992, 630);
        splitContainer2.SplitterDistance = 450;
        splitContainer2.SplitterWidth = 1;
        splitContainer2.TabIndex = 0;
        // 
        // ucWeighingForm
        // 
        ucWeighingForm.Font = new Font("微软雅黑", 12F);
        ucWeighingForm.Location = new Point(17, 6);
        ucWeighingForm.Margin = new Padding(4, 5, 4, 5);
        ucWeighingForm.Name = "ucWeighingForm";
        ucWeighingForm.Size = new Size(412, 454);
        ucWeighingForm.TabIndex = 0;
        // 
        // ucWeighingDisplay
        // 
        ucWeighingDisplay.Font = new Font("微软雅黑", 12F);
        ucWeighingDisplay.Location = new Point(29, 544);
        ucWeighingDisplay.Margin = new Padding(4, 5, 4, 5);
        ucWeighingDisplay.Name = "ucWeighingDisplay";
        ucWeighingDisplay.Size = new Size(400, 70);
        ucWeighingDisplay.TabIndex = 0;
        // 
        // ucVideo
        // 
        ucVideo.Dock = DockStyle.Fill;
        ucVideo.Location = new Point(0, 0);
        ucVideo.Margin = new Padding(4, 5, 4, 5);
        ucVideo.Name = "ucVideo";
        ucVideo.Size = new Size(541, 630);
        ucVideo.TabIndex = 0;
        // 
        // ucWeighingList
        // 
        ucWeighingList.Dock = DockStyle.Fill;
        ucWeighingList.Location = new Point(0, 0);
        ucWeighingList.Margin = new Padding(4, 5, 4, 5);
        ucWeighingList.Name = "ucWeighingList";
        ucWeighingList.Size = new Size(992, 126);
        ucWeighingList.TabIndex = 0;
        // 
        // ChengZhong
        // 
        AutoScaleDimensions = new SizeF(10F, 21F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(992, 761);
        Controls.Add(splitContainer1);
        Font = new Font("微软雅黑", 12F);
        ForeColor = Color.Black;
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = Properties.Resources.Icon;
        Name = "ChengZhong";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "称重系统";
        WindowState = FormWindowState.Maximized;
        splitContainer1.Panel1.ResumeLayout(false);
        splitContainer1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
        splitContainer1.ResumeLayout(false);
        splitContainer2.Panel1.ResumeLayout(false);
        splitContainer2.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
        splitContainer2.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion

    private SplitContainer splitContainer1;
    private SplitContainer splitContainer2;
    private UCWeighingForm ucWeighingForm;
    private UCWeighingDisplay ucWeighingDisplay;
    private UCVideos ucVideo;
    private UCWeighingList ucWeighingList;
}
