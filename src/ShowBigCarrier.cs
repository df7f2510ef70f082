using System;
using System.Drawing;
using System.Windows.Forms;

namespace DORDENOR
{
    /// <summary>
    /// Shows a carrier or sack number in large type for the yard, on the second monitor. The
    /// caller shows the form and then moves it to that screen's top-left corner; the form then
    /// fills the screen it was moved to. Double-click or Esc closes it.
    /// </summary>
    public class ShowBigCarrier : Form
    {
        private Label lblHeader = new Label();
        private Label lblLabel = new Label();

        public ShowBigCarrier(string header, string label)
        {
            Text = "운반번호";
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Black;
            ShowInTaskbar = false;
            KeyPreview = true;

            lblHeader.Dock = DockStyle.Top;
            lblHeader.ForeColor = Color.White;
            lblHeader.TextAlign = ContentAlignment.MiddleCenter;
            lblLabel.Dock = DockStyle.Fill;
            lblLabel.ForeColor = Color.Yellow;
            lblLabel.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(lblLabel);
            Controls.Add(lblHeader);

            setHeader(header);
            setLabel(label);

            lblHeader.DoubleClick += (s, e) => Close();
            lblLabel.DoubleClick += (s, e) => Close();
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            LocationChanged += (s, e) => fitScreen();
            Resize += (s, e) => fitFonts();
            fitScreen();
        }

        public void setHeader(string strHeader)
        {
            lblHeader.Text = strHeader;
        }

        public void setLabel(string strLabel)
        {
            lblLabel.Text = strLabel;
        }

        private void fitScreen()
        {
            Rectangle bounds = Screen.FromPoint(Location).Bounds;
            if (Bounds != bounds) Bounds = bounds;
        }

        private void fitFonts()
        {
            if (ClientSize.Height < 30) return;
            lblHeader.Height = ClientSize.Height / 4;
            lblHeader.Font = new Font("굴림", Math.Max(8, lblHeader.Height / 2), FontStyle.Bold, GraphicsUnit.Pixel);
            lblLabel.Font = new Font("굴림", Math.Max(8, ClientSize.Height / 2), FontStyle.Bold, GraphicsUnit.Pixel);
        }
    }
}
