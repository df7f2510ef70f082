/*
 * Tests sign-in through the App helper: the shared main form opened as admin, and the Login dialog
 * refusing a blank id or an unreachable server. TrySignIn saves and restores the shared Login.Conn
 * so later tests still find an open connection.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DORDENOR.Tests
{
    public class StartTests
    {
        [Fact]
        public void SigningInAsAdminOpensTheMainFormOnTheSettingsSite()
        {
            var main = App.Main;
            Assert.Equal("admin", Login.mng_id);
            Assert.Equal("인천", Login.gStrSite);
            Assert.Equal(27, App.Get<TabControl>("tabControl").TabPages.Count);
            Assert.Equal(System.Data.ConnectionState.Open, Login.Conn.State);
            Assert.True(main.Visible);
        }

        static (bool signedIn, string[] shown) TrySignIn(string id)
        {
            bool signedIn = false;
            // Touching App.Main first makes sure the shared sign-in has happened before the
            // connection is saved.
            App.Main.GetType();
            var conn = Login.Conn;
            var shown = App.Shown(() =>
            {
                using (var login = new Login())
                {
                    login.Show();
                    ((TextBox)App.Field(login, "txtId")).Text = id;
                    App.Click(App.Field(login, "btnLogin"));
                    signedIn = login.DialogResult == DialogResult.OK;
                }
            });
            // A failed login may replace or close Login.Conn, so the saved connection is put back
            // and reopened.
            Login.Conn = conn;
            if (conn.State != System.Data.ConnectionState.Open) conn.Open();
            return (signedIn, shown.ToArray());
        }

        [Fact]
        public void AnEmptyIdIsRefused()
        {
            // Two spaces must count as empty, so the id is refused even though it is not
            // zero-length.
            var (signedIn, shown) = TrySignIn("  ");
            Assert.False(signedIn);
            Assert.Contains(shown, m => m.Contains("아이디를 입력하세요"));
        }

        [Fact]
        public void AServerThatCannotBeReachedShowsTheErrorAndStaysOnLogin()
        {
            // Loopback port 1 should refuse connections; finally restores the 인천 server for the
            // other tests.
            App.WriteSettings("127.0.0.1,1");
            try
            {
                var (signedIn, shown) = TrySignIn("admin");
                Assert.False(signedIn);
                Assert.Contains(shown, m => m.Contains("데이터베이스에 연결할 수 없습니다"));
            }
            finally { App.WriteSettings(App.Servers["인천"]); }
        }
    }
}
