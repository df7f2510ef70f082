using DORDENOR;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Windows.Forms;
using static DORDENOR.ListWareHouse;

namespace DORDENOR
{
    public partial class ListWareHouse : Form
    {
        /// <summary>
        /// Static fields, so every ListWareHouse form and caller shares one signed-in manager; null
        /// means nobody is signed in yet.
        /// </summary>
        public static string mng_id = null;
        public static string mng_name = null;

        public static string strConn = string.Empty;
        /// <summary>
        /// One connection shared by all callers; it stays null until assigned elsewhere.
        /// </summary>
        public static SqlConnection Conn = null;
        public static string gStrSite = string.Empty;

        public static string gStrSqlIp = string.Empty;
    }
}
