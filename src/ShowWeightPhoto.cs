/*
 * Shows every weighing row of one lot and supplier as a captioned picture tile, and can export the
 * stored photos as PNG files. The constructor builds the layout and hooks Load, so photoLoad runs
 * only once the form loads. photoLoad reads the rows through Login.Conn, fills the flow panel and
 * records the bytes of each real photo in the photos dictionary. btnSave_Click works only from
 * that dictionary, so it has nothing to save unless the load found at least one photo longer than
 * 12 bytes. Errors in either step are shown in a message box and not thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace DORDENOR
{
    /// <summary>
    /// Photo sheet of one intake lot: every bag of the lot with its camera photo, label and
    /// weight. 사진저장 writes the photos to C:\TEMP\(supplier)\(lot)\(label)_(weight)Kg.png.
    /// The caller passes the supplier and the lot of the row picked in the intake list.
    /// </summary>
    public class ShowWeightPhoto : Form
    {
        /// <summary>
        /// Set once from the constructor's location and spec arguments. The same two values filter
        /// the query, title the window and name the export folders.
        /// </summary>
        private readonly string strSupplier;
        private readonly string strLot;
        /// <summary>
        /// Filled only by photoLoad and read only by btnSave_Click. Keys are built from the label
        /// and weight text, so rows sharing both keep one entry, the last one read: two rows with
        /// label A01 and weight 25 both give the key A01_25Kg.
        /// </summary>
        private readonly Dictionary<string, byte[]> photos = new Dictionary<string, byte[]>();

        private FlowLayoutPanel flpPhoto = new FlowLayoutPanel();
        private Button btnSave = new Button();
        private Button btnClose = new Button();

        public ShowWeightPhoto(string location, string spec)
        {
            strSupplier = location;
            strLot = spec;

            Text = "입고사진 - " + location + " " + spec;
            ClientSize = new Size(1360, 800);
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 129);

            flpPhoto.Location = new Point(12, 12);
            flpPhoto.Size = new Size(1336, 730);
            // Anchored on all four sides so the tile area grows with the window, while the
            // buttons, anchored bottom-right, stay below its lower edge.
            flpPhoto.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flpPhoto.AutoScroll = true;

            btnSave.Text = "사진저장";
            btnSave.Location = new Point(1168, 753);
            btnSave.Size = new Size(87, 35);
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Click += btnSave_Click;

            btnClose.Text = "닫기";
            btnClose.Location = new Point(1261, 753);
            btnClose.Size = new Size(87, 35);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Click += (s, e) => Close();

            Controls.Add(flpPhoto);
            Controls.Add(btnSave);
            Controls.Add(btnClose);

            // The query runs when the form loads and not in the constructor, so the tiles are
            // built only once the form is shown.
            Load += (s, e) => photoLoad();
        }

        private void photoLoad()
        {
            try
            {
                // ISNULL returns NULL photos as an empty value rather than DBNull. Either way, the
                // cast to byte[] and the length test below send such rows to the no-photo image.
                // ORDER BY label sets the order of the tiles in the panel.
                string query = "SELECT label, item, weight, ISNULL(photo,'') FROM TB_Weight WHERE lot = @lot AND supplier = @supplier ORDER BY label ";
                SqlCommand cmd = new SqlCommand(query, Login.Conn);
                cmd.Parameters.AddWithValue("@lot", strLot);
                cmd.Parameters.AddWithValue("@supplier", strSupplier);
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string strLabel = reader[0].ToString();
                    // For example, label A01, item X and weight 25 give the caption "A01  X
                    // 25Kg".
                    string strCaption = strLabel + "  " + reader[1].ToString() + "  " + reader[2].ToString() + "Kg";
                    byte[] buf = reader[3] as byte[];

                    PictureBox pic = new PictureBox();
                    pic.Size = new Size(320, 240);
                    pic.Dock = DockStyle.Top;
                    pic.SizeMode = PictureBoxSizeMode.Zoom;
                    // A photo of 12 bytes or less is the program's "no photo" value.
                    // The pictures are copied into new bitmaps: Mono paints no 24-bit image in a
                    // PictureBox.
                    if (buf == null || buf.Length <= 12)
                    {
                        // A relative path, looked up in the process's current directory. When the
                        // file is missing, the tile keeps an empty picture.
                        if (File.Exists("nophoto.jpg"))
                        {
                            using (Image img = Image.FromFile("nophoto.jpg")) pic.Image = new Bitmap(img);
                        }
                    }
                    else
                    {
                        // Only rows with a real photo are recorded here, so only they can be
                        // saved.
                        photos[strLabel + "_" + reader[2].ToString() + "Kg"] = buf;
                        using (MemoryStream ms = new MemoryStream(buf))
                        using (Image img = Image.FromStream(ms))
                        {
                            pic.Image = new Bitmap(img);
                        }
                    }

                    Panel pnl = new Panel();
                    // 240 for the picture plus 22 for the caption label leaves 3 pixels spare; the
                    // 5-pixel margin spaces the tiles in the flow panel.
                    pnl.Size = new Size(320, 265);
                    pnl.Margin = new Padding(5);
                    pnl.Controls.Add(new Label { Text = strCaption, Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleCenter });
                    pnl.Controls.Add(pic);
                    flpPhoto.Controls.Add(pnl);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // A failure shows its message and leaves in place the tiles already added; photos
                // keeps the entries stored before the failure.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Empty when the lot had no photo longer than 12 bytes, or when the load failed before
            // reaching one.
            if (photos.Count == 0)
            {
                MessageBox.Show("저장할 사진이 없습니다.");
                return;
            }

            try
            {
                string path = "C:\\TEMP\\" + strSupplier + "\\" + strLot + "\\";
                // CreateDirectory also creates C:\TEMP and the supplier folder when they are
                // missing.
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);

                foreach (KeyValuePair<string, byte[]> photo in photos)
                {
                    using (MemoryStream ms = new MemoryStream(photo.Value))
                    using (Image img = Image.FromStream(ms))
                    {
                        // The stored bytes are decoded and re-encoded, so the file is PNG whatever
                        // format they were stored in. A file of the same name in the folder is
                        // replaced.
                        img.Save(path + photo.Key + ".png", ImageFormat.Png);
                    }
                }
                MessageBox.Show(path + " 폴더에 저장되었습니다.");
            }
            catch (Exception ex)
            {
                // An error part way through leaves in place the files written before it, and no
                // success message is shown.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
