/*
 * Builds product stock and production reports on the form's grids from two SQL Server tables:
 * TB_ProductSum for stock and TB_Productlist for production. Each method resets its grid's columns
 * and style, runs a query on the shared Login.Conn, and adds rows whose integers are formatted
 * with thousands separators. The two production methods take their period from the bWeekDay flag:
 * either a row selected in dGvRpt or dGvRptDate, or the sdate text. gridRptProdStock2 and
 * gridRptProd2 also append a total row and pass a dictionary of labelled category totals to
 * DrawPieProdChart2. Each reader is closed before the next command opens one on the same
 * connection, which a connection without multiple active result sets requires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO.Ports;
using System.Text.Json;
using System.Net.Mail;
using Excel = Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.Encodings.Web;
using System.Net.NetworkInformation;
using Vlc.DotNet.Forms;
using System.Windows.Forms.DataVisualization.Charting;


using ExcelDataReader;
using System.Security.Policy;
using System.Runtime.ConstrainedExecution;
using System.Diagnostics.Eventing.Reader;
using System.Text.Json.Serialization;
using Microsoft.Reporting.WinForms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Image = System.Drawing.Image;
using System.Drawing.Printing;
using System.Drawing.Text;

using Size = System.Drawing.Size;
using Point = System.Drawing.Point;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using Font = System.Drawing.Font;
using CheckBox = System.Windows.Forms.CheckBox;
using Label = System.Windows.Forms.Label;
using TextBox = System.Windows.Forms.TextBox;
using ComboBox = System.Windows.Forms.ComboBox;
using Button = System.Windows.Forms.Button;
using Component = System.ComponentModel.Component;

using Encoders = System.Drawing.Imaging.Encoder;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        #region 사용자 정의 함수



        /// <summary>
        /// 제품재고 Report 출력
        /// </summary>
        void gridRptProdStock(string item, string sdate, string edate)
        {
            // Rebuilds the stock summary grid on every call: old rows are dropped and nine
            // category columns are named and sized again. The item, sdate and edate arguments are
            // not used by the query below.
            dGvRptProdStock.Rows.Clear();
            dGvRptProdStock.ColumnCount = 9;
            dGvRptProdStock.Columns[0].Name = "12Ø이상";
            dGvRptProdStock.Columns[1].Name = "12Ø이하";
            dGvRptProdStock.Columns[2].Name = "12Ø이하드럼";
            dGvRptProdStock.Columns[3].Name = "륨저가";
            dGvRptProdStock.Columns[4].Name = "륨고가";
            dGvRptProdStock.Columns[5].Name = "고철";
            dGvRptProdStock.Columns[6].Name = "와류고철";
            dGvRptProdStock.Columns[7].Name = "콘덴서";
            dGvRptProdStock.Columns[8].Name = "아연";

            dGvRptProdStock.Columns[0].Width = 90;
            dGvRptProdStock.Columns[1].Width = 90;
            dGvRptProdStock.Columns[2].Width = 120;
            dGvRptProdStock.Columns[3].Width = 85;
            dGvRptProdStock.Columns[4].Width = 85;
            dGvRptProdStock.Columns[5].Width = 85;
            dGvRptProdStock.Columns[6].Width = 90;
            dGvRptProdStock.Columns[7].Width = 80;
            dGvRptProdStock.Columns[8].Width = 80;

            dGvRptProdStock.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            dGvRptProdStock.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvRptProdStock.MultiSelect = true;
            dGvRptProdStock.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptProdStock.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // With AllowUserToAddRows off, no blank new-entry row is shown, so the grid holds only
            // the rows added here.
            dGvRptProdStock.AllowUserToAddRows = false;

            // Also empties the separate dGvProdHistory grid each time this report is rebuilt.
            dGvProdHistory.Rows.Clear();

            string sSQL = string.Empty;
            // Sums each of the nine category columns over the whole TB_ProductSum table after
            // CONVERT to int. Because there is no GROUP BY, exactly one row comes back even when
            // the table is empty; SUM then yields NULL, and IIF turns that into 0 so int.Parse
            // below always gets a number.
            sSQL = "SELECT " +
                    "IIF(SUM(CONVERT(int,pi12up)) IS NULL, 0, SUM(CONVERT(int,pi12up))), " +
                    "IIF(SUM(CONVERT(int,pi12down)) IS NULL, 0, SUM(CONVERT(int,pi12down))), " +
                    "IIF(SUM(CONVERT(int, pi12downdrum)) IS NULL, 0, SUM(CONVERT(int, pi12downdrum)))," +
                    "IIF(SUM(CONVERT(int, allow)) IS NULL, 0, SUM(CONVERT(int, allow))), " +
                    "IIF(SUM(CONVERT(int, alhigh)) IS NULL, 0, SUM(CONVERT(int, alhigh))), " +
                    "IIF(SUM(CONVERT(int, fe)) IS NULL, 0, SUM(CONVERT(int, fe))), " +
                    "IIF(SUM(CONVERT(int, magnetfe)) IS NULL, 0, SUM(CONVERT(int, magnetfe))), " +
                    "IIF(SUM(CONVERT(int, capacitor)) IS NULL, 0, SUM(CONVERT(int, capacitor))), " +
                    "IIF(SUM(CONVERT(int, zinc)) IS NULL, 0, SUM(CONVERT(int, zinc))) " +
                    "FROM TB_ProductSum ";

            // Login.Conn is shared by every query in this file and must already be open, because
            // ExecuteReader throws on a closed connection.
            SqlCommand sCmd = new SqlCommand(sSQL, Login.Conn);
            SqlDataReader sData = sCmd.ExecuteReader();
            while (sData.Read())
            {
                // Each sum is parsed back to int and formatted with "#,###". For example, 1234567
                // becomes "1,234,567", but 0 becomes an empty string because "#" shows no digit
                // for zero, so a blank cell means zero.
                object[] row = { string.Format("{0:#,###}", int.Parse(sData[0].ToString())), string.Format("{0:#,###}", int.Parse(sData[1].ToString())), string.Format("{0:#,###}", int.Parse(sData[2].ToString())), string.Format("{0:#,###}",int.Parse(sData[3].ToString())), string.Format("{0:#,###}",int.Parse(sData[4].ToString())), string.Format("{0:#,###}",int.Parse(sData[5].ToString())), string.Format("{0:#,###}",int.Parse(sData[6].ToString())), string.Format("{0:#,###}",int.Parse(sData[7].ToString())), string.Format("{0:#,###}",int.Parse(sData[8].ToString())) };
                dGvRptProdStock.Rows.Add(row);
            }
            // Closing the reader releases the connection for the next command that uses
            // Login.Conn.
            sData.Close();

            // Clears the default highlight so no row looks selected after loading.
            dGvRptProdStock.ClearSelection();
        }

        /// <summary>
        /// 제품재고 Report 출력 2
        /// </summary>
        void gridRptProdStock2(string item, string sdate, string edate)
        {
            // Builds the per-product stock grid: the product name first, the nine category
            // columns, then a comment column. There are eleven columns in all.
            dGvRptProdStock2.Rows.Clear();
            dGvRptProdStock2.ColumnCount = 11;
            dGvRptProdStock2.Columns[0].Name = "제품";
            dGvRptProdStock2.Columns[1].Name = "12Ø이상";
            dGvRptProdStock2.Columns[2].Name = "12Ø이하";
            dGvRptProdStock2.Columns[3].Name = "12Ø이하드럼";
            dGvRptProdStock2.Columns[4].Name = "륨저가";
            dGvRptProdStock2.Columns[5].Name = "륨고가";
            dGvRptProdStock2.Columns[6].Name = "고철";
            dGvRptProdStock2.Columns[7].Name = "와류고철";
            dGvRptProdStock2.Columns[8].Name = "콘덴서";
            dGvRptProdStock2.Columns[9].Name = "아연";
            dGvRptProdStock2.Columns[10].Name = "특이사항";

            dGvRptProdStock2.Columns[0].Width = 300;
            dGvRptProdStock2.Columns[1].Width = 87;
            dGvRptProdStock2.Columns[2].Width = 87;
            dGvRptProdStock2.Columns[3].Width = 119;
            dGvRptProdStock2.Columns[4].Width = 79;
            dGvRptProdStock2.Columns[5].Width = 79;
            dGvRptProdStock2.Columns[6].Width = 79;
            dGvRptProdStock2.Columns[7].Width = 88;
            dGvRptProdStock2.Columns[8].Width = 79;
            dGvRptProdStock2.Columns[9].Width = 79;
            dGvRptProdStock2.Columns[10].Width = 100;

            // The 륨저가, 콘덴서, 아연 and 특이사항 columns are hidden, but the code below still writes values
            // into them.
            dGvRptProdStock2.Columns[4].Visible = false;
            dGvRptProdStock2.Columns[8].Visible = false;
            dGvRptProdStock2.Columns[9].Visible = false;
            dGvRptProdStock2.Columns[10].Visible = false;

            dGvRptProdStock2.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            dGvRptProdStock2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvRptProdStock2.MultiSelect = true;
            dGvRptProdStock2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptProdStock2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptProdStock2.AllowUserToAddRows = false;

            dGvProdHistory.Rows.Clear();

            // The filter keeps only source rows whose nine values, with NULL taken as 0, add up to
            // more than zero. For example, a row with 5 in fe and 0 or NULL elsewhere is kept,
            // while a row that is all NULL or all 0 is dropped.
            string sWhere = "(IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) + IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) + IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) + IIF(allow IS NULL, 0, CONVERT(int, allow)) + IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) + IIF(fe IS NULL, 0, CONVERT(int, fe)) + IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) + IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) + IIF(zinc IS NULL, 0, CONVERT(int, zinc)) ) > 0 ";
            string sSQL = string.Empty;
            // Groups by both item and comment, so an item stored with two different comments
            // yields two grid rows. Rows are ordered by item, and each grouped sum is guarded
            // against NULL so it parses as an int.
            sSQL = "SELECT item 제품명, " +
                    "IIF(SUM(CONVERT(int,pi12up)) IS NULL, 0, SUM(CONVERT(int,pi12up))) '12Ø이상', " +
                    "IIF(SUM(CONVERT(int,pi12down)) IS NULL, 0, SUM(CONVERT(int,pi12down))) '12Ø이하', " +
                    "IIF(SUM(CONVERT(int,pi12downdrum)) IS NULL, 0, SUM(CONVERT(int,pi12downdrum))) '12Ø이하드럼', " +
                    "IIF(SUM(CONVERT(int,allow)) IS NULL, 0, SUM(CONVERT(int,allow))) '륨저가', " +
                    "IIF(SUM(CONVERT(int,alhigh)) IS NULL, 0, SUM(CONVERT(int,alhigh))) '륨고가', " +
                    "IIF(SUM(CONVERT(int,fe)) IS NULL, 0, SUM(CONVERT(int,fe))) '고철', " +
                    "IIF(SUM(CONVERT(int,magnetfe)) IS NULL, 0, SUM(CONVERT(int,magnetfe))) '와류고철', " +
                    "IIF(SUM(CONVERT(int,capacitor)) IS NULL, 0, SUM(CONVERT(int,capacitor))) '콘덴서', " +
                    "IIF(SUM(CONVERT(int,zinc)) IS NULL, 0, SUM(CONVERT(int,zinc))) '아연', " +
                    "comment 특이사항 " +
                    "FROM TB_ProductSum " +
                    "WHERE " + sWhere + 
                    "GROUP BY item, comment ORDER BY item ";

            SqlCommand sCmd = new SqlCommand(sSQL, Login.Conn);
            SqlDataReader sData = sCmd.ExecuteReader();
            // Running totals for the 합계 row, built up while the per-product rows are read.
            int int12Up = 0;
            int int12Down = 0;
            int int12DownDrum = 0;
            int intAllow = 0;
            int intAlHigh = 0;
            int intFe = 0;

            while (sData.Read())
            {
                // Each row holds the product name, nine formatted numbers and the comment text. As
                // in the other grids, zero values show as empty cells.
                object[] row = { sData[0].ToString(), string.Format("{0:#,###}",int.Parse(sData[1].ToString())), string.Format("{0:#,###}",int.Parse(sData[2].ToString())), string.Format("{0:#,###}",int.Parse(sData[3].ToString())),string.Format("{0:#,###}", int.Parse(sData[4].ToString())), string.Format("{0:#,###}",int.Parse(sData[5].ToString())), string.Format("{0:#,###}", int.Parse(sData[6].ToString())), string.Format("{0:#,###}", int.Parse(sData[7].ToString())), string.Format("{0:#,###}", int.Parse(sData[8].ToString())),string.Format("{0:#,###}", int.Parse(sData[9].ToString())), sData[10].ToString() };
                dGvRptProdStock2.Rows.Add(row);
                // These int.Parse calls do not fail on NULL because the query already replaced
                // NULL sums with 0.
                int12Up += int.Parse(sData[1].ToString());
                int12Down += int.Parse(sData[2].ToString());
                int12DownDrum += int.Parse(sData[3].ToString());
                intAllow += int.Parse(sData[5].ToString());
                intAlHigh += int.Parse(sData[6].ToString());
                intFe += int.Parse(sData[7].ToString());
            }

            // The 합계 row carries eight values. The fifth cell, under the hidden 륨저가 column, gets
            // an empty string, and the last three cells are left unset.
            dGvRptProdStock2.Rows.Add(new object[] { "합계", string.Format("{0:#,###}",int12Up), string.Format("{0:#,###}",int12Down), string.Format("{0:#,###}",int12DownDrum), "", string.Format("{0:#,###}",intAllow), string.Format("{0:#,###}",intAlHigh), string.Format("{0:#,###}",intFe)});
            dGvRptProdStock2.ClearSelection();
            // The first reader must be closed here, before the second command runs on the same
            // connection.
            sData.Close();


            sWhere = "(IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) + IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) + IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) + IIF(allow IS NULL, 0, CONVERT(int, allow)) + IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) + IIF(fe IS NULL, 0, CONVERT(int, fe)) + IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) + IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) + IIF(zinc IS NULL, 0, CONVERT(int, zinc)) ) > 0 ";

            sSQL = string.Empty;
            // The second query sums over the whole table with IIF inside SUM, and has no filter or
            // GROUP BY. It returns one row, whose sums are NULL when the table has no rows, hence
            // the DBNull checks below.
            sSQL = "SELECT " +
                    "SUM(IIF(pi12up IS NULL, 0, CONVERT(int, pi12up))) '12Ø이상', " +
                    "SUM(IIF(pi12down IS NULL, 0, CONVERT(int, pi12down))) '12Ø이하', " +
                    "SUM(IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum))) '12Ø이하드럼' , " +
                    "SUM(IIF(allow IS NULL, 0, CONVERT(int, allow))) 륨저가, " +
                    "SUM(IIF(alhigh IS NULL, 0, CONVERT(int, alhigh))) 륨고가, " +
                    "SUM(IIF(fe IS NULL, 0, CONVERT(int, fe))) 고철, " +
                    "SUM(IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe))) 와류고철, " +
                    "SUM(IIF(capacitor IS NULL, 0, CONVERT(int, capacitor))) 콘덴서, " +
                    "SUM(IIF(zinc IS NULL, 0, CONVERT(int, zinc))) 아연 " +
                    "FROM TB_ProductSum";
            sCmd = new SqlCommand(sSQL, Login.Conn);
            sData = sCmd.ExecuteReader();
            // Keys are display labels ending in " : ". Dictionary.Add throws on a duplicate key,
            // but the single-row result means each key is added only once.
            Dictionary<string, int> item_kind = new Dictionary<string, int>();
            while (sData.Read())
            {
                object[] row = { sData[0].ToString(), sData[1].ToString(), sData[2].ToString(), sData[3].ToString(), sData[4].ToString(), sData[5].ToString(), sData[6].ToString(), sData[7].ToString(), sData[8].ToString() };
                // A NULL sum, which only happens when the table is empty, is mapped to "0" before
                // parsing, so every label gets an int.
                item_kind.Add("12Ø이상 : ", int.Parse(sData[0] == DBNull.Value ? "0" : sData[0].ToString()));
                item_kind.Add("12Ø이하 : ", int.Parse(sData[1] == DBNull.Value ? "0" : sData[1].ToString()));
                item_kind.Add("12Ø이하드럼 : ", int.Parse(sData[2] == DBNull.Value ? "0" : sData[2].ToString()));
                item_kind.Add("륨저가 : ", int.Parse(sData[3] == DBNull.Value ? "0" : sData[3].ToString()));
                item_kind.Add("륨고가 : ", int.Parse(sData[4] == DBNull.Value ? "0" : sData[4].ToString()));
                item_kind.Add("고철 : ", int.Parse(sData[5] == DBNull.Value ? "0" : sData[5].ToString()));
                item_kind.Add("와류고철 : ", int.Parse(sData[6] == DBNull.Value ? "0" : sData[6].ToString()));
                item_kind.Add("콘덴서 : ", int.Parse(sData[7] == DBNull.Value ? "0" : sData[7].ToString()));
                item_kind.Add("아연 : ", int.Parse(sData[8] == DBNull.Value ? "0" : sData[8].ToString()));
            }
            sData.Close();
            // Passes the nine whole-table totals, in insertion order, to DrawPieProdChart2 along
            // with chartDailyProdStock and the chart title.
            DrawPieProdChart2(chartDailyProdStock, "제품스펙별 : 재고량", item_kind);
        }


        /// <summary>
        /// Shows the total production of "CP" lots in nine categories for either a week picked in
        /// dGvRpt or a date pattern given in sdate. The item and edate arguments are not used.
        /// </summary>
        void gridRptProd(string item, string sdate, string edate)
        {
            // The grid is reset and its columns defined before the period check, so an early
            // return below still leaves an emptied grid with headers.
            dGvRptProd.Rows.Clear();
            dGvRptProd.ColumnCount = 9;
            dGvRptProd.Columns[0].Name = "12Ø이상";
            dGvRptProd.Columns[1].Name = "12Ø이하";
            dGvRptProd.Columns[2].Name = "12Ø이하드럼";
            dGvRptProd.Columns[3].Name = "륨저가";
            dGvRptProd.Columns[4].Name = "륨고가";
            dGvRptProd.Columns[5].Name = "고철";
            dGvRptProd.Columns[6].Name = "와류고철";
            dGvRptProd.Columns[7].Name = "콘덴서";
            dGvRptProd.Columns[8].Name = "아연";

            dGvRptProd.Columns[0].Width = 90;
            dGvRptProd.Columns[1].Width = 90;
            dGvRptProd.Columns[2].Width = 120;
            dGvRptProd.Columns[3].Width = 85;
            dGvRptProd.Columns[4].Width = 85;
            dGvRptProd.Columns[5].Width = 85;
            dGvRptProd.Columns[6].Width = 90;
            dGvRptProd.Columns[7].Width = 85;
            dGvRptProd.Columns[8].Width = 70;

            dGvRptProd.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            dGvRptProd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvRptProd.MultiSelect = true;
            dGvRptProd.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptProd.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptProd.AllowUserToAddRows = false;

            // bWeekDay, a form-level flag, chooses between a BETWEEN range taken from the selected
            // week row and a LIKE match on sdate.
            string sWhere = string.Empty;
            string strStartWeekDay = string.Empty, strEndWeekDay = string.Empty;
            if (bWeekDay)
            {
                // The loop leaves i as the index of the last row enumerated from SelectedRows.
                // With MultiSelect on, only that one of several selected rows is used.
                int i = -1;
                DataGridViewSelectedRowCollection mySelectedRow = dGvRpt.SelectedRows;
                foreach (DataGridViewRow rowSelected in mySelectedRow)
                {
                    i = rowSelected.Index;
                }
                // With no row selected, the method stops here. dGvProdHistory is not cleared on
                // this path, since that happens only further down.
                if (i == -1) return;

                // Cells 1 and 2 of the selected row give the start and end of the period: the
                // first ten characters of each formatted value. A formatted value shorter than ten
                // characters makes Substring throw ArgumentOutOfRangeException.
                strStartWeekDay = dGvRpt.Rows[i].Cells[1].FormattedValue.ToString().Substring(0, 10);
                strEndWeekDay = dGvRpt.Rows[i].Cells[2].FormattedValue.ToString().Substring(0, 10);

                // The end date text is passed through stringtolastdate before it is bound as
                // @endDate.
                strEndWeekDay = stringtolastdate(strEndWeekDay);
                // BETWEEN includes both ends, so rows dated exactly at @startDate or @endDate are
                // counted.
                sWhere = "date between @startDate AND @endDate ";
            }
            else
            {
                // Matches any date whose text contains sdate anywhere. A null sdate is bound as an
                // empty string below, giving the pattern '%%', which matches every non-null date.
                sWhere = "date LIKE '%' + @sdate + '%' ";
            }

            dGvProdHistory.Rows.Clear();

            string sSQL = string.Empty;
            // Same nine null-guarded sums as the stock query, but over TB_Productlist rows whose
            // plot contains "CP" and whose date fits the chosen period. There is no GROUP BY, so
            // the result is one row, all zeros when nothing matches.
            sSQL = "SELECT " +
                    "IIF(SUM(CONVERT(int,pi12up)) IS NULL, 0, SUM(CONVERT(int,pi12up))) '12Ø이상', " +
                    "IIF(SUM(CONVERT(int,pi12down)) IS NULL, 0, SUM(CONVERT(int,pi12down))) '12Ø이하', " +
                    "IIF(SUM(CONVERT(int,pi12downdrum)) IS NULL, 0, SUM(CONVERT(int,pi12downdrum))) '12Ø이하드럼', " +
                    "IIF(SUM(CONVERT(int,allow)) IS NULL, 0, SUM(CONVERT(int,allow))) '륨저가', " +
                    "IIF(SUM(CONVERT(int,alhigh)) IS NULL, 0, SUM(CONVERT(int,alhigh))) '륨고가', " +
                    "IIF(SUM(CONVERT(int,fe)) IS NULL, 0, SUM(CONVERT(int,fe))) '고철', " +
                    "IIF(SUM(CONVERT(int,magnetfe)) IS NULL, 0, SUM(CONVERT(int,magnetfe))) '와류고철', " +
                    "IIF(SUM(CONVERT(int,capacitor)) IS NULL, 0, SUM(CONVERT(int,capacitor))) '콘덴서', " +
                    "IIF(SUM(CONVERT(int,zinc)) IS NULL, 0, SUM(CONVERT(int,zinc))) '아연' " +
                    "FROM TB_Productlist " +
                    "WHERE plot LIKE '%CP%' " +
                    "AND " + sWhere;

            SqlCommand sCmd = new SqlCommand(sSQL, Login.Conn);
            // All three parameters are bound in both modes. The SQL text only refers to the ones
            // its WHERE clause uses, so one command setup serves either branch.
            sCmd.Parameters.AddWithValue("@sdate", (object)sdate ?? string.Empty);
            sCmd.Parameters.AddWithValue("@startDate", (object)strStartWeekDay ?? string.Empty);
            sCmd.Parameters.AddWithValue("@endDate", (object)strEndWeekDay ?? string.Empty);
            SqlDataReader sData = sCmd.ExecuteReader();
            while (sData.Read())
            {
                // An all-zero result still adds a row, but with "#,###" formatting every cell in
                // it appears empty.
                object[] row = { string.Format("{0:#,###}", int.Parse(sData[0].ToString())), string.Format("{0:#,###}", int.Parse(sData[1].ToString())), string.Format("{0:#,###}", int.Parse(sData[2].ToString())), string.Format("{0:#,###}", int.Parse(sData[3].ToString())), string.Format("{0:#,###}", int.Parse(sData[4].ToString())), string.Format("{0:#,###}", int.Parse(sData[5].ToString())), string.Format("{0:#,###}", int.Parse(sData[6].ToString())), string.Format("{0:#,###}", int.Parse(sData[7].ToString())), string.Format("{0:#,###}", int.Parse(sData[8].ToString())) };
                dGvRptProd.Rows.Add(row);
            }
            sData.Close();

            dGvRptProd.ClearSelection();
        }

        /// <summary>
        /// Lists "CP" production per item for the chosen period in dGvRptDayProd, appends a 합계 row
        /// and draws a pie of the nine category totals. The period is taken from dGvRptDate or
        /// sdate.
        /// </summary>
        void gridRptProd2(string item, string sdate, string edate)
        {
            // Ten columns: the product name followed by the nine categories.
            dGvRptDayProd.Rows.Clear();
            dGvRptDayProd.ColumnCount = 10;
            dGvRptDayProd.Columns[0].Name = "제품명";
            dGvRptDayProd.Columns[1].Name = "12Ø이상";
            dGvRptDayProd.Columns[2].Name = "12Ø이하";
            dGvRptDayProd.Columns[3].Name = "12Ø이하드럼";
            dGvRptDayProd.Columns[4].Name = "륨저가";
            dGvRptDayProd.Columns[5].Name = "륨고가";
            dGvRptDayProd.Columns[6].Name = "고철";
            dGvRptDayProd.Columns[7].Name = "와류고철";
            dGvRptDayProd.Columns[8].Name = "콘덴서";
            dGvRptDayProd.Columns[9].Name = "아연";


            dGvRptDayProd.Columns[0].Width = 300;
            dGvRptDayProd.Columns[1].Width = 90;
            dGvRptDayProd.Columns[2].Width = 90;
            dGvRptDayProd.Columns[3].Width = 130;
            dGvRptDayProd.Columns[4].Width = 86;
            dGvRptDayProd.Columns[5].Width = 86;
            dGvRptDayProd.Columns[6].Width = 86;
            dGvRptDayProd.Columns[7].Width = 90;
            dGvRptDayProd.Columns[8].Width = 90;
            dGvRptDayProd.Columns[9].Width = 80;

            dGvRptDayProd.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            dGvRptDayProd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvRptDayProd.MultiSelect = true;
            dGvRptDayProd.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptDayProd.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptDayProd.AllowUserToAddRows = false;

            string sWhere = string.Empty;
            string strStartWeekDay = string.Empty, strEndWeekDay = string.Empty;
            if (bWeekDay)
            {
                int i = -1;
                // The week range comes from the row selected in dGvRptDate, not dGvRpt as in
                // gridRptProd.
                DataGridViewSelectedRowCollection mySelectedRow = dGvRptDate.SelectedRows;
                foreach (DataGridViewRow rowSelected in mySelectedRow)
                {
                    i = rowSelected.Index;
                }
                // No selected row means no period, so the method returns before querying. The grid
                // has already been emptied and given its columns, and no chart is drawn.
                if (i == -1) return;

                // The start and end are the first ten characters of cells 1 and 2. The end goes
                // through stringtolastdate, just as in gridRptProd.
                strStartWeekDay = dGvRptDate.Rows[i].Cells[1].FormattedValue.ToString().Substring(0, 10);
                strEndWeekDay = dGvRptDate.Rows[i].Cells[2].FormattedValue.ToString().Substring(0, 10);

                strEndWeekDay = stringtolastdate(strEndWeekDay);
                sWhere = "date between @startDate AND @endDate ";
            }
            else
            {
                sWhere = "date LIKE '%' + @sdate + '%' ";
            }

            dGvRptDayProd.Rows.Clear();

            string sSQL = string.Empty;
            // One row per item among the "CP" lots in the period, with each category sum guarded
            // against NULL. There is no ORDER BY, so the row order is whatever the server returns.
            sSQL = "SELECT " +
                    "item, " +
                    "IIF(SUM(CONVERT(int,pi12up)) IS NULL, 0, SUM(CONVERT(int,pi12up))) '12Ø이상', " +
                    "IIF(SUM(CONVERT(int,pi12down)) IS NULL, 0, SUM(CONVERT(int,pi12down))) '12Ø이하', " +
                    "IIF(SUM(CONVERT(int,pi12downdrum)) IS NULL, 0, SUM(CONVERT(int,pi12downdrum))) '12Ø이하드럼', " +
                    "IIF(SUM(CONVERT(int,allow)) IS NULL, 0, SUM(CONVERT(int,allow))) '륨저가', " +
                    "IIF(SUM(CONVERT(int,alhigh)) IS NULL, 0, SUM(CONVERT(int,alhigh))) '륨고가', " +
                    "IIF(SUM(CONVERT(int,fe)) IS NULL, 0, SUM(CONVERT(int,fe))) '고철', " +
                    "IIF(SUM(CONVERT(int,magnetfe)) IS NULL, 0, SUM(CONVERT(int,magnetfe))) '와류고철', " +
                    "IIF(SUM(CONVERT(int,capacitor)) IS NULL, 0, SUM(CONVERT(int,capacitor))) '콘덴서', " +
                    "IIF(SUM(CONVERT(int,zinc)) IS NULL, 0, SUM(CONVERT(int,zinc))) '아연' " +
                    "FROM TB_Productlist " +
                    "WHERE plot LIKE '%CP%' " +
                    "AND " + sWhere +
                    "GROUP BY item";

            // The parameters are bound exactly as in gridRptProd: unused ones are harmless, and a
            // null sdate becomes an empty pattern.
            SqlCommand sCmd = new SqlCommand(sSQL, Login.Conn);
            sCmd.Parameters.AddWithValue("@sdate", (object)sdate ?? string.Empty);
            sCmd.Parameters.AddWithValue("@startDate", (object)strStartWeekDay ?? string.Empty);
            sCmd.Parameters.AddWithValue("@endDate", (object)strEndWeekDay ?? string.Empty);
            SqlDataReader sData = sCmd.ExecuteReader();

            // Filled only after the loop, from the final totals, so each key is added once no
            // matter how many items come back.
            Dictionary <string, int> item_kind = new Dictionary<string, int>();

            // One running total per category column. These feed both the 합계 row and the pie chart.
            int int12Up = 0;
            int int12Down = 0;
            int int12DownDrum = 0;
            int intAllow = 0;
            int intAlHigh = 0;
            int intFe = 0;
            int intMagnetFe = 0;
            int intCapacitor = 0;
            int intZinc = 0;

            while (sData.Read())
            {
                object[] row = { sData[0].ToString(), string.Format("{0:#,###}", int.Parse(sData[1].ToString())), string.Format("{0:#,###}", int.Parse(sData[2].ToString())), string.Format("{0:#,###}", int.Parse(sData[3].ToString())), string.Format("{0:#,###}", int.Parse(sData[4].ToString())), string.Format("{0:#,###}", int.Parse(sData[5].ToString())), string.Format("{0:#,###}", int.Parse(sData[6].ToString())), string.Format("{0:#,###}", int.Parse(sData[7].ToString())), string.Format("{0:#,###}", int.Parse(sData[8].ToString())), string.Format("{0:#,###}", int.Parse(sData[9].ToString())) };
                dGvRptDayProd.Rows.Add(row);

                // int12Up_temp is reused as a scratch value for every column. Each reader value
                // becomes 0 on DBNull, or else is parsed, before it is added to its own total.
                int int12Up_temp;
                int12Up_temp = sData[1] == DBNull.Value ? 0 :  int.Parse(sData[1].ToString());
                int12Up += int12Up_temp;
                int12Up_temp = sData[2] == DBNull.Value ? 0 : int.Parse(sData[2].ToString());
                int12Down += int12Up_temp;
                int12Up_temp = sData[3] == DBNull.Value ? 0 : int.Parse(sData[3].ToString());
                int12DownDrum += int12Up_temp;
                int12Up_temp = sData[4] == DBNull.Value ? 0 : int.Parse(sData[4].ToString());
                intAllow += int12Up_temp;
                int12Up_temp = sData[5] == DBNull.Value ? 0 : int.Parse(sData[5].ToString());
                intAlHigh += int12Up_temp;
                int12Up_temp = sData[6] == DBNull.Value ? 0 : int.Parse(sData[6].ToString());
                intFe += int12Up_temp;
                int12Up_temp = sData[7] == DBNull.Value ? 0 : int.Parse(sData[7].ToString());
                intMagnetFe += int12Up_temp;
                int12Up_temp = sData[8] == DBNull.Value ? 0 : int.Parse(sData[8].ToString());
                intCapacitor += int12Up_temp;
                int12Up_temp = sData[9] == DBNull.Value ? 0 : int.Parse(sData[9].ToString());
                intZinc += int12Up_temp;
            }
            // The reader is closed before the total row is added; everything needed has already
            // been copied into local totals.
            sData.Close();
            // The total row is added even when no items matched. In that case all totals are 0 and
            // every numeric cell shows blank under "#,###".
            dGvRptDayProd.Rows.Add(new object[] { "합계", string.Format("{0:#,###}", int12Up), string.Format("{0:#,###}", int12Down), string.Format("{0:#,###}", int12DownDrum), string.Format("{0:#,###}", intAllow), string.Format("{0:#,###}", intAlHigh), string.Format("{0:#,###}", intFe), string.Format("{0:#,###}", intMagnetFe), string.Format("{0:#,###}", intCapacitor), string.Format("{0:#,###}", intZinc) });

            // Labels end in " : " and are inserted in column order, so the chart receives the nine
            // categories in grid order.
            item_kind.Add("12Ø이상 : ", int12Up);
            item_kind.Add("12Ø이하 : ", int12Down);
            item_kind.Add("12Ø이하드럼 : ", int12DownDrum);
            item_kind.Add("륨저가 : ", intAllow);
            item_kind.Add("륨고가 : ", intAlHigh);
            item_kind.Add("고철 : ", intFe);
            item_kind.Add("와류고철 : ", intMagnetFe);
            item_kind.Add("콘덴서 : ", intCapacitor);
            item_kind.Add("아연 : ", intZinc);

            // Draws the period's category totals on chartDailyProd under the daily production
            // title.
            DrawPieProdChart2(chartDailyProd, "제품스펙별 일일생산", item_kind);

            // Clears the default selection so no row is highlighted after the report loads.
            dGvRptDayProd.ClearSelection();
        }

        #endregion
    }
}
