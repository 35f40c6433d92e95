/*
 * Shows up to six image files in a three-by-two grid of picture boxes. Double-clicking a loaded
 * picture moves it out of the grid to fill the whole form, and double-clicking again puts it back.
 * Images are loaded once in the constructor and disposed with the form.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GaltaTra.Report
{
    public class FrmShowImages : Form
    {
        private readonly List<PictureBox> _picboxs;

        public FrmShowImages(params string[] imgs)
        {
            InitializeComponent();
            // The list order sets which path lands in which cell: index 0 is top-left and index 5
            // is bottom-right.
            _picboxs = new List<PictureBox>() { img1, img2, img3, img4, img5, img6 };
            _picboxs.ForEach(m => m.DoubleClick += (sender, e) =>
            {
                ResizeImage(sender as PictureBox);
            });
            // The images are loaded only here, after the boxes exist, and the form never reloads
            // them.
            ShowImage(imgs);
        }

        private void ShowImage(params string[] imgs)
        {
            // Takes the smaller of the path count and the six boxes; for example, eight paths show
            // only the first six, and two paths leave four boxes gray.
            var count = imgs.Length < _picboxs.Count ? imgs.Length : _picboxs.Count;
            for (int i = 0; i < count; i++)
            {
                // A missing path leaves its box empty, and that box then ignores double-clicks.
                if (File.Exists(imgs[i]))
                {
                    // A file that exists but is not a valid image makes FromFile throw
                    // OutOfMemoryException, which aborts the form's constructor.
                    _picboxs[i].Image = Image.FromFile(imgs[i]);
                }
            }
        }

        private void ResizeImage(PictureBox image)
        {
            if (image.Image == null) return;
            // In the grid, the picture is moved onto the form; because it is docked Fill it then
            // covers the client area, and the panel is hidden behind it. Otherwise the picture is
            // returned to the panel.
            if (image.Parent is TableLayoutPanel)
            {
                tpnlMain.Visible = false;
                image.Parent = this;
            }
            else
            {
                tpnlMain.Visible = true;
                image.Parent = tpnlMain;
            }
        }

        private IContainer components;
        private TableLayoutPanel tpnlMain;
        private PictureBox img1;
        private PictureBox img2;
        private PictureBox img3;
        private PictureBox img4;
        private PictureBox img5;
        private PictureBox img6;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The loaded photos are released with the form, which unlocks their files.
                _picboxs.ForEach(m => m.Image?.Dispose());
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tpnlMain = new TableLayoutPanel();
            img1 = new PictureBox();
            img2 = new PictureBox();
            img3 = new PictureBox();
            img4 = new PictureBox();
            img5 = new PictureBox();
            img6 = new PictureBox();
            tpnlMain.SuspendLayout();
            ((ISupportInitialize)img1).BeginInit();
            ((ISupportInitialize)img2).BeginInit();
            ((ISupportInitialize)img3).BeginInit();
            ((ISupportInitialize)img4).BeginInit();
            ((ISupportInitialize)img5).BeginInit();
            ((ISupportInitialize)img6).BeginInit();
            SuspendLayout();
            // 
            // tpnlMain
            // 
            tpnlMain.ColumnCount = 3;
            tpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tpnlMain.Controls.Add(img1, 0, 0);
            tpnlMain.Controls.Add(img2, 1, 0);
            tpnlMain.Controls.Add(img3, 2, 0);
            tpnlMain.Controls.Add(img4, 0, 1);
            tpnlMain.Controls.Add(img5, 1, 1);
            tpnlMain.Controls.Add(img6, 2, 1);
            tpnlMain.Dock = DockStyle.Fill;
            tpnlMain.Location = new Point(0, 0);
            tpnlMain.Margin = new Padding(0);
            tpnlMain.Name = "tpnlMain";
            tpnlMain.RowCount = 2;
            tpnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tpnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tpnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tpnlMain.Size = new Size(1084, 561);
            tpnlMain.TabIndex = 0;
            // 
            // img1
            // 
            img1.BackColor = Color.Gray;
            img1.Dock = DockStyle.Fill;
            img1.Location = new Point(1, 1);
            img1.Margin = new Padding(1);
            img1.Name = "img1";
            img1.Size = new Size(359, 278);
            img1.SizeMode = PictureBoxSizeMode.StretchImage;
            img1.TabIndex = 0;
            img1.TabStop = false;
            // 
            // img2
            // 
            img2.BackColor = Color.Gray;
            img2.Dock = DockStyle.Fill;
            img2.Location = new Point(362, 1);
            img2.Margin = new Padding(1);
            img2.Name = "img2";
            img2.Size = new Size(359, 278);
            img2.SizeMode = PictureBoxSizeMode.StretchImage;
            img2.TabIndex = 0;
            img2.TabStop = false;
            // 
            // img3
            // 
            img3.BackColor = Color.Gray;
            img3.Dock = DockStyle.Fill;
            img3.Location = new Point(723, 1);
            img3.Margin = new Padding(1);
            img3.Name = "img3";
            img3.Size = new Size(360, 278);
            img3.SizeMode = PictureBoxSizeMode.StretchImage;
            img3.TabIndex = 0;
            img3.TabStop = false;
            // 
            // img4
            // 
            img4.BackColor = Color.Gray;
            img4.Dock = DockStyle.Fill;
            img4.Location = new Point(1, 281);
            img4.Margin = new Padding(1);
            img4.Name = "img4";
            img4.Size = new Size(359, 279);
            img4.SizeMode = PictureBoxSizeMode.StretchImage;
            img4.TabIndex = 0;
            img4.TabStop = false;
            // 
            // img5
            // 
            img5.BackColor = Color.Gray;
            img5.Dock = DockStyle.Fill;
            img5.Location = new Point(362, 281);
            img5.Margin = new Padding(1);
            img5.Name = "img5";
            img5.Size = new Size(359, 279);
            img5.SizeMode = PictureBoxSizeMode.StretchImage;
            img5.TabIndex = 0;
            img5.TabStop = false;
            // 
            // img6
            // 
            img6.BackColor = Color.Gray;
            img6.Dock = DockStyle.Fill;
            img6.Location = new Point(723, 281);
            img6.Margin = new Padding(1);
            img6.Name = "img6";
            img6.Size = new Size(360, 279);
            img6.SizeMode = PictureBoxSizeMode.StretchImage;
            img6.TabIndex = 0;
            img6.TabStop = false;
            // 
            // FrmShowImages
            // 
            AutoScaleDimensions = new SizeF(10F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1084, 561);
            Controls.Add(tpnlMain);
            Font = new Font("微软雅黑", 12F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = GaltaTra.Properties.Resources.Icon;
            Name = "FrmShowImages";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "称重图片";
            tpnlMain.ResumeLayout(false);
            ((ISupportInitialize)img1).EndInit();
            ((ISupportInitialize)img2).EndInit();
            ((ISupportInitialize)img3).EndInit();
            ((ISupportInitialize)img4).EndInit();
            ((ISupportInitialize)img5).EndInit();
            ((ISupportInitialize)img6).EndInit();
            ResumeLayout(false);
        }
    }
}
