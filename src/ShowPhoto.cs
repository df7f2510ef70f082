/*
 * Shows an image stretched over the whole picture box in a top-most window, and can save it as a
 * bitmap to a path fixed when the window is built. After construction, callers set the image
 * source and caption with setPhoto and setTitle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DORDENOR
{
    public partial class ShowPhoto : Form
    {
        private string Path = string.Empty;
        private string fullFilename = string.Empty;

        public PictureBox punchPhoto;

        public ShowPhoto(string strPath, string strImageName)
        {
            InitializeComponent();
            Path = strPath;
            // The folder and name are joined without a separator, so strPath must end with one,
            // e.g. "C:\\a\\" + "b.bmp".
            fullFilename = Path + strImageName;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        public void setPhoto(string strPhoto)
        {
            punchPhoto.ImageLocation = strPhoto;
            punchPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        public void setTitle(string strTitle)
        {
            this.Text = strTitle;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(Path))
                {
                    Directory.CreateDirectory(Path);
                }
                if (punchPhoto.Image != null)
                {
                    // Copying into a new Bitmap lets the image be written as BMP whatever format
                    // it was loaded from.
                    Bitmap bm = new Bitmap(punchPhoto.Image);
                    bm.Save(fullFilename, System.Drawing.Imaging.ImageFormat.Bmp);
                }

                // This message also appears when Image was null and nothing was written.
                MessageBox.Show(Path + " 폴더에 저장되었습니다.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
