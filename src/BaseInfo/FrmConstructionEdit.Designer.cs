using System.Windows.Forms;
using GaltaTra.Properties;

namespace GaltaTra.BaseInfo
{
    partial class FrmConstructionEdit : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDate = new System.Windows.Forms.Label();
            this.pickerDate = new System.Windows.Forms.DateTimePicker();
            this.lblSubSection = new System.Windows.Forms.Label();
            this.txtSubSection = new System.Windows.Forms.TextBox();
            this.lblSubItem = new System.Windows.Forms.Label();
            this.cmbSubItem = new System.Windows.Forms.ComboBox();
            this.lblDesignVolume = new System.Windows.Forms.Label();
            this.txtDesignVolume = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(34, 37);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(74, 21);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "施工日期";
            // 
            // pickerDate
            // 
            this.pickerDate.CustomFormat = "yyyy-MM-dd";
            this.pickerDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.pickerDate.Location = new System.Drawing.Point(119, 33);
            this.pickerDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pickerDate.Name = "pickerDate";
            this.pickerDate.Size = new System.Drawing.Size(270, 29);
            this.pickerDate.TabIndex = 0;
            // 
            // lblSubItem
            // 
            this.lblSubItem.AutoSize = true;
            this.lblSubItem.Location = new System.Drawing.Point(34, 83);
            this.lblSubItem.Name = "lblSubItem";
            this.lblSubItem.Size = new System.Drawing.Size(74, 21);
            this.lblSubItem.TabIndex = 0;
            this.lblSubItem.Text = "分项工程";
            // 
            // cmbSubItem
            // 
            this.cmbSubItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubItem.FormattingEnabled = true;
            this.cmbSubItem.Location = new System.Drawing.Point(119, 79);
            this.cmbSubItem.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmbSubItem.Name = "cmbSubItem";
            this.cmbSubItem.Size = new System.Drawing.Size(270, 29);
            this.cmbSubItem.TabIndex = 0;
            // 
            // lblSubSection
            // 
            this.lblSubSection.AutoSize = true;
            this.lblSubSection.Location = new System.Drawing.Point(34, 129);
            this.lblSubSection.Name = "lblSubSection";
            this.lblSubSection.Size = new System.Drawing.Size(74, 21);
            this.lblSubSection.TabIndex = 0;
            this.lblSubSection.Text = "段落名称";
            // 
            // txtSubSection
            // 
            this.txtSubSection.Location = new System.Drawing.Point(119, 125);
            this.txtSubSection.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSubSection.MaxLength = 32;
            this.txtSubSection.Name = "txtSubSection";
            this.txtSubSection.Size = new System.Drawing.Size(270, 29);
            this.txtSubSection.TabIndex = 0;
            // 
            // lblDesignVolume
            // 
            this.lblDesignVolume.AutoSize = true;
            this.lblDesignVolume.Location = new System.Drawing.Point(34, 175);
            this.lblDesignVolume.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDesignVolume.Name = "lblDesignVolume";
            this.lblDesignVolume.Size = new System.Drawing.Size(74, 21);
            this.lblDesignVolume.TabIndex = 0;
            this.lblDesignVolume.Text = "设计方量";
            // 
            // txtDesignVolume
            // 
            this.txtDesignVolume.Location = new System.Drawing.Point(119, 171);
            this.txtDesignVolume.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDesignVolume.Name = "txtDesignVolume";
            this.txtDesignVolume.Size = new System.Drawing.Size(270, 29);
            this.txtDesignVolume.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(173, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 33);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(289, 240);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 33);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // FrmConstructionEdit
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(439, 302);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.pickerDate);
            this.Controls.Add(this.lblSubItem);
            this.Controls.Add(this.cmbSubItem);
            this.Controls.Add(this.lblSubSection);
            this.Controls.Add(this.txtSubSection);
            this.Controls.Add(this.lblDesignVolume);
            this.Controls.Add(this.txtDesignVolume);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = Resources.Icon;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConstructionEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑段落";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker pickerDate;
        private System.Windows.Forms.Label lblSubItem;
        private System.Windows.Forms.ComboBox cmbSubItem;
        private System.Windows.Forms.Label lblSubSection;
        private System.Windows.Forms.TextBox txtSubSection;
        private System.Windows.Forms.Label lblDesignVolume;
        private System.Windows.Forms.TextBox txtDesignVolume;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
    }
}
