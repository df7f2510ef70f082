using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace DORDENOR
{
    public partial class Login : Form
    {
        /// <summary>
        /// Static fields, so every form and caller shares one signed-in manager; null
        /// means nobody is signed in yet.
        /// </summary>
        public static string mng_id = null;
        public static string mng_name = null;

        public static string strConn = string.Empty;
        /// <summary>
        /// One connection shared by all callers; it stays null until the sign-in opens it.
        /// </summary>
        public static SqlConnection Conn = null;
        public static string gStrSite = string.Empty;

        public static string gStrSqlIp = string.Empty;

        static string strPw = string.Empty;

        TextBox txtId = new TextBox();
        TextBox txtPw = new TextBox();
        Button btnLogin = new Button();

        public Login()
        {
            Text = "로그인";
            ClientSize = new Size(300, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            Controls.Add(new Label { Text = "아이디", Location = new Point(20, 23), AutoSize = true });
            Controls.Add(new Label { Text = "비밀번호", Location = new Point(20, 53), AutoSize = true });
            txtId.Name = "txtId";
            txtId.Location = new Point(100, 20);
            txtId.Size = new Size(180, 21);
            txtPw.Name = "txtPw";
            txtPw.Location = new Point(100, 50);
            txtPw.Size = new Size(180, 21);
            txtPw.PasswordChar = '*';
            btnLogin.Name = "btnLogin";
            btnLogin.Text = "로그인";
            btnLogin.Location = new Point(100, 85);
            btnLogin.Size = new Size(180, 30);
            btnLogin.Click += new EventHandler(btnLogin_Click);
            Controls.Add(txtId);
            Controls.Add(txtPw);
            Controls.Add(btnLogin);
            AcceptButton = btnLogin;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (txtId.Text.Trim() == string.Empty)
            {
                MessageBox.Show("아이디를 입력하세요.");
                return;
            }

            config.Load();
            gStrSqlIp = config.instance.MSSQLIP;
            string site = config.instance.SITE;
            string catalog = site == "TEST" ? "TEST" : "VELVIVIO";
            strPw = txtPw.Text;
            config.Save();

            // The ID and password as typed go straight into the connection string. The pool
            // keeps 20 to 100 connections, and opening fails after 15 seconds.
            strConn = "Data Source=" + gStrSqlIp + ";Initial Catalog=" + catalog + ";User ID=" + txtId.Text.Trim() + ";Password=" + strPw + ";Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
            try
            {
                // One static connection is opened here and shared by every grid loader. Each reader
                // must be closed before the next command runs on it, because SqlClient allows only one
                // open reader per connection unless MARS is enabled.
                if (Conn != null) Conn.Close();
                Conn = new SqlConnection(strConn);
                if (Conn.State == ConnectionState.Closed)
                {
                    Conn.Open();
                }
            }
            catch (Exception ex)
            {
                Conn = null;
                MessageBox.Show("데이터베이스에 연결할 수 없습니다.\n" + ex.Message);
                return;
            }

            mng_id = txtId.Text.Trim();
            gStrSite = site;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closes the shared connection and opens it again on the given site's server
        /// (인천, 충주 or TEST), signed in as the same manager.
        /// </summary>
        public static void connectDB(string site)
        {
            string catalog = site == "TEST" ? "TEST" : "VELVIVIO";
            strConn = "Data Source=" + config.instance.SERVERS[site] + ";Initial Catalog=" + catalog + ";User ID=" + mng_id + ";Password=" + strPw + ";Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
            try
            {
                if (Conn != null) Conn.Close();
                Conn = new SqlConnection(strConn);
                Conn.Open();
            }
            catch (Exception ex)
            {
                showMsgWindows(ex.Message);
            }
        }

        public static void showMsgWindows(string msg)
        {
            MessageBox.Show(msg);
        }
    }
}
