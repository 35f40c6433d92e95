/*
 * Provides one shared on-screen keypad dialog for building a plate string from province-character,
 * letter and digit buttons. The constructor builds the three button grids once, and their click
 * handlers write into the text box. The text is copied to PlateNumber only when OK is clicked,
 * which also sets DialogResult to OK; Load clears both. Length checks enforce the entry order: a
 * province button replaces the whole text, letters append only after it, and digits append only at
 * lengths 2 through 6.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GaltaTra.BaseInfo
{
    public class FrmPlateNumber : Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox gbMain;
        private Label lblPlateNumber;
        private TextBox txtPlateNumber;
        private Button btnRemove;
        private Button btnOK;
        private TableLayoutPanel pnlProvince;
        private TableLayoutPanel pnlLetter;
        private TableLayoutPanel pnlNumber;

        /// <summary>
        /// The constructor is private, so this is the only instance and every caller shares its
        /// PlateNumber.
        /// </summary>
        public static FrmPlateNumber Instance { get; } = new FrmPlateNumber();
        public string PlateNumber { get; set; }

        /// <summary>
        /// Only the values are read, and each holds one or more province characters separated by
        /// spaces; the letter keys are not used by the shown code.
        /// </summary>
        private readonly Dictionary<string, string> _provinces = new Dictionary<string, string>
        {
            { "C", "川" },
            { "E", "鄂" },
            { "G", "赣 桂 贵 甘" },
            { "H", "黑 沪" },
            { "J", "京 津 冀 晋 吉" },
            { "L", "辽 鲁" },
            { "M", "闽 蒙" },
            { "N", "宁" },
            { "Q", "琼 青" },
            { "S", "苏 陕" },
            { "W", "皖" },
            { "X", "湘 新" },
            { "Y", "豫 粤 渝 云" },
            { "Z", "浙 藏" },
        };

        private FrmPlateNumber()
        {
            InitializeComponent();
            BindEvents();
            BindProvinceButtons();
            BindLetterButtons();
            BindNumberButtons();
        }

        private void BindEvents()
        {
            Load += (sender, e) =>
            {
                PlateNumber = string.Empty;
                txtPlateNumber.Text = string.Empty;
            };

            btnRemove.Click += (sender, e) =>
            {
                // Guards empty text so Substring never receives a negative length.
                if (txtPlateNumber.Text.Length > 0)
                {
                    txtPlateNumber.Text = txtPlateNumber.Text.Substring(0, txtPlateNumber.Text.Length - 1);
                }
            };

            btnOK.Click += (sender, e) =>
            {
                // Only here does PlateNumber receive the typed text; closing the form any other
                // way leaves it unchanged.
                PlateNumber = txtPlateNumber.Text;
                DialogResult = DialogResult.OK;
            };
        }

        private void BindProvinceButtons()
        {
            // Flattens every space-separated value into single entries and sorts them, which gives
            // 31 buttons in the 6×6 grid.
            var provinces =
                _provinces.Values
                .SelectMany(m => m.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .OrderBy(m => m)
                .ToList();

            foreach (var item in provinces)
            {
                Button btn = new Button
                {
                    Dock = DockStyle.Fill,
                    Parent = pnlProvince,
                    Text = item
                };
                btn.Click += (sender, e) =>
                {
                    var btn = sender as Button;
                    // Assigns rather than appends, so choosing a province always restarts the
                    // plate as a one-character string.
                    txtPlateNumber.Text = btn.Text;
                };
                pnlProvince.Controls.Add(btn);
            }
        }

        private void BindLetterButtons()
        {
            for (char letter = 'A'; letter <= 'Z'; letter++)
            {
                Control control = new Button();
                control.Dock = DockStyle.Fill;
                control.Parent = pnlLetter;
                control.Text = letter.ToString();
                control.Click += (sender, e) =>
                {
                    var btn = sender as Button;
                    // A letter is accepted only once a province is present (length at least 1),
                    // and letters have no upper length limit.
                    if (txtPlateNumber.Text.Length >= 1)
                    {
                        txtPlateNumber.Text += btn.Text;
                    }
                };
            }
        }

        private void BindNumberButtons()
        {
            for (var number = 0; number < 10; number++)
            {
                Control control = new Button();
                control.Dock = DockStyle.Fill;
                control.Parent = pnlNumber;
                control.Text = number.ToString();
                control.Click += (sender, e) =>
                {
                    var btn = sender as Button;
                    // Digits need at least two characters and stop at seven: after province P and
                    // letter A (length 2), five digits bring the length to 7, and later digit
                    // clicks are ignored.
                    if (txtPlateNumber.Text.Length >= 2 && txtPlateNumber.Text.Length < 7)
                    {
                        txtPlateNumber.Text += btn.Text;
                    }
                };
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            gbMain = new GroupBox();
            lblPlateNumber = new Label();
            txtPlateNumber = new TextBox();
            btnRemove = new Button();
            btnOK = new Button();
            pnlProvince = new TableLayoutPanel();
            pnlLetter = new TableLayoutPanel();
            pnlNumber = new TableLayoutPanel();
            gbMain.SuspendLayout();
            SuspendLayout();
            // 
            // gbMain
            // 
            gbMain.Controls.Add(lblPlateNumber);
            gbMain.Controls.Add(txtPlateNumber);
            gbMain.Controls.Add(btnRemove);
            gbMain.Controls.Add(btnOK);
            gbMain.Dock = DockStyle.Top;
            gbMain.Location = new Point(0, 0);
            gbMain.Name = "gbMain";
            gbMain.Size = new Size(494, 79);
            gbMain.TabIndex = 0;
            gbMain.TabStop = false;
            // 
            // lblPlateNumber
            // 
            lblPlateNumber.AutoSize = true;
            lblPlateNumber.Location = new Point(35, 34);
            lblPlateNumber.Name = "lblPlateNumber";
            lblPlateNumber.Size = new Size(58, 21);
            lblPlateNumber.TabIndex = 0;
            lblPlateNumber.Text = "车牌号";
            // 
            // txtPlateNumber
            // 
            txtPlateNumber.Location = new Point(110, 30);
            txtPlateNumber.Name = "txtPlateNumber";
            txtPlateNumber.Size = new Size(179, 29);
            txtPlateNumber.TabIndex = 0;
            // 
            // btnRemove
            // 
            btnRemove.Location = new Point(304, 27);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(75, 35);
            btnRemove.TabIndex = 0;
            btnRemove.Text = "删除";
            btnRemove.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(385, 27);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 35);
            btnOK.TabIndex = 0;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // pnlProvince
            // 
            pnlProvince.ColumnCount = 6;
            pnlProvince.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            pnlProvince.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            pnlProvince.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            pnlProvince.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            pnlProvince.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            pnlProvince.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            pnlProvince.Location = new Point(8, 85);
            pnlProvince.Name = "pnlProvince";
            pnlProvince.RowCount = 6;
            pnlProvince.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlProvince.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlProvince.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlProvince.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlProvince.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlProvince.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlProvince.Size = new Size(478, 210);
            pnlProvince.TabIndex = 0;
            // 
            // pnlLetter
            // 
            pnlLetter.ColumnCount = 10;
            pnlLetter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlLetter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlLetter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlLetter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlLetter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlLetter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlLetter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlLetter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlLetter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlLetter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlLetter.Location = new Point(8, 301);
            pnlLetter.Name = "pnlLetter";
            pnlLetter.RowCount = 3;
            pnlLetter.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            pnlLetter.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            pnlLetter.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            pnlLetter.Size = new Size(478, 120);
            pnlLetter.TabIndex = 0;
            // 
            // pnlNumber
            // 
            pnlNumber.ColumnCount = 10;
            pnlNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            pnlNumber.Location = new Point(8, 427);
            pnlNumber.Name = "pnlNumber";
            pnlNumber.RowCount = 1;
            pnlNumber.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            pnlNumber.Size = new Size(478, 40);
            pnlNumber.TabIndex = 0;
            // 
            // FrmPlateNumber
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(10F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(494, 481);
            Controls.Add(pnlProvince);
            Controls.Add(pnlLetter);
            Controls.Add(pnlNumber);
            Controls.Add(gbMain);
            Font = new Font("微软雅黑", 12F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = GaltaTra.Properties.Resources.Icon;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmPlateNumber";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "车牌号";
            gbMain.ResumeLayout(false);
            gbMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
