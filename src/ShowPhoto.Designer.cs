using System.Drawing;
using System.Windows.Forms;

namespace DORDENOR
{
    partial class ShowPhoto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowPhoto));
            punchPhoto = new PictureBox();
            btnDownload = new Button();
            btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)punchPhoto).BeginInit();
            SuspendLayout();
            // 
            // punchPhoto
            // 
            punchPhoto.Location = new Point(12, 11);
            punchPhoto.Margin = new Padding(3, 2, 3, 2);
            punchPhoto.Name = "punchPhoto";
            punchPhoto.Size = new Size(1489, 798);
            punchPhoto.TabIndex = 34;
            punchPhoto.TabStop = false;
            // 
            // btnDownload
            // 
            btnDownload.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 129);
            btnDownload.Location = new Point(1327, 814);
            btnDownload.Name = "btnDownload";
            btnDownload.Size = new Size(83, 35);
            btnDownload.TabIndex = 35;
            btnDownload.Text = "다운로드";
            btnDownload.UseVisualStyleBackColor = true;
            btnDownload.Click += btnDownload_Click;
            // 
            // btnClose
            // 
            btnClose.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 129);
            btnClose.Location = new Point(1417, 814);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(83, 35);
            btnClose.TabIndex = 36;
            btnClose.Text = "닫기";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // ShowPhoto
            // 
            AutoScaleDimensions = new SizeF(7F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Properties.Resources.menuback;
            ClientSize = new Size(1510, 861);
            Controls.Add(btnClose);
            Controls.Add(btnDownload);
            Controls.Add(punchPhoto);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "ShowPhoto";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "천공사진";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)punchPhoto).EndInit();
            ResumeLayout(false);
        }
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnClose;

        #endregion
    }
}
