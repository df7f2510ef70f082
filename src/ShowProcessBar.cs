using System.Drawing;
using System.Windows.Forms;

namespace DORDENOR
{
    /// <summary>
    /// A "please wait" box with a running bar. The caller shows it on a thread of its own while it
    /// loads a report, and ends that thread when done.
    /// </summary>
    public class ShowProcessBar : Form
    {
        public ShowProcessBar()
        {
            Text = "처리중";
            ClientSize = new Size(360, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            TopMost = true;
            ShowInTaskbar = false;

            Label lblMsg = new Label();
            lblMsg.Text = "데이터를 불러오는 중입니다. 잠시만 기다려 주세요...";
            lblMsg.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 129);
            lblMsg.Location = new Point(15, 15);
            lblMsg.Size = new Size(330, 20);

            ProgressBar pBar = new ProgressBar();
            pBar.Style = ProgressBarStyle.Marquee;
            pBar.MarqueeAnimationSpeed = 30;
            pBar.Location = new Point(15, 45);
            pBar.Size = new Size(330, 25);

            Controls.Add(lblMsg);
            Controls.Add(pBar);
        }
    }
}
