/*
 * Sets up the form's DataGridViews and fills three of them from the database through Login.Conn.
 * Most init methods follow one pattern: clear rows, fix the column count, set header names and
 * widths, then apply a shared style (AliceBlue alternating rows on most grids, full-row
 * multi-select, centred text, no user-added row). The three loaders, gridProdHistory,
 * gridProdStock2 and gridProdStock3, rebuild their grid and then read TB_ProductList or
 * TB_ProductSum with a SqlDataReader. Each row's cells follow the SELECT's field order, so query
 * fields and grid columns must stay aligned by index. gridLotInit and gridLotInInit both tear down
 * dGvLotIn, but only gridLotInInit builds its columns again.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// Resets dGvLotinHis to nine text columns. Rows are cleared first, so every call leaves an
        /// empty grid with the same layout, however many columns or rows it had before.
        /// </summary>
        private void gridLotInHisInit()
        {
            dGvLotinHis.Rows.Clear();
            // On an unbound grid, setting ColumnCount adds or removes plain text columns until
            // exactly nine exist. The index-based names and widths below depend on that count.
            dGvLotinHis.ColumnCount = 9;
            dGvLotinHis.Columns[0].Name = "투입일";
            dGvLotinHis.Columns[1].Name = "입고처";
            dGvLotinHis.Columns[2].Name = "생산로트";
            dGvLotinHis.Columns[3].Name = "품목";
            dGvLotinHis.Columns[4].Name = "입고";
            dGvLotinHis.Columns[5].Name = "투입";
            dGvLotinHis.Columns[6].Name = "재고";
            dGvLotinHis.Columns[7].Name = "입고일";
            dGvLotinHis.Columns[8].Name = "라벨";
            dGvLotinHis.Columns[0].Width = 100;
            dGvLotinHis.Columns[1].Width = 170;
            dGvLotinHis.Columns[2].Width = 120;
            dGvLotinHis.Columns[3].Width = 170;
            dGvLotinHis.Columns[4].Width = 60;
            dGvLotinHis.Columns[5].Width = 60;
            dGvLotinHis.Columns[6].Width = 60;
            dGvLotinHis.Columns[7].Width = 75;
            dGvLotinHis.Columns[8].Width = 120;
            // The style block here is repeated in most init methods. If one grid's look changes,
            // the others have to be changed to match.
            dGvLotinHis.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvLotinHis.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvLotinHis.MultiSelect = true;
            dGvLotinHis.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvLotinHis.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // With AllowUserToAddRows off, the grid has no blank new-row line. Rows.Count
            // therefore equals the number of rows the code adds.
            dGvLotinHis.AllowUserToAddRows = false;
            // Columns 4 and 6 are hidden, not removed. They keep their index positions, and code
            // can still write and read those cells while users cannot see them.
            dGvLotinHis.Columns[4].Visible = false;
            dGvLotinHis.Columns[6].Visible = false;
        }
        /// <summary>
        /// Resets dGvRawMtrlOut to eight text columns with the shared style. The layout is the same
        /// on every call.
        /// </summary>
        private void gridForwardingInit()
        {
            dGvRawMtrlOut.Rows.Clear();
            dGvRawMtrlOut.ColumnCount = 8;
            dGvRawMtrlOut.Columns[0].Name = "출고일";
            dGvRawMtrlOut.Columns[1].Name = "매입처";
            dGvRawMtrlOut.Columns[2].Name = "출하처";
            dGvRawMtrlOut.Columns[3].Name = "입고일";
            dGvRawMtrlOut.Columns[4].Name = "품목";
            dGvRawMtrlOut.Columns[5].Name = "라벨";
            dGvRawMtrlOut.Columns[6].Name = "중량";
            dGvRawMtrlOut.Columns[7].Name = "단가";
            dGvRawMtrlOut.Columns[0].Width = 160;
            dGvRawMtrlOut.Columns[1].Width = 230;
            dGvRawMtrlOut.Columns[2].Width = 230;
            dGvRawMtrlOut.Columns[3].Width = 100;
            dGvRawMtrlOut.Columns[4].Width = 280;
            dGvRawMtrlOut.Columns[5].Width = 120;
            dGvRawMtrlOut.Columns[6].Width = 60;
            dGvRawMtrlOut.Columns[7].Width = 60;
            dGvRawMtrlOut.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvRawMtrlOut.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvRawMtrlOut.MultiSelect = true;
            dGvRawMtrlOut.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRawMtrlOut.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRawMtrlOut.AllowUserToAddRows = false;
        }
        /// <summary>
        /// Resets dGvDirSum to five narrow text columns with the shared style, clearing any
        /// existing rows first.
        /// </summary>
        private void gridDirSumInit()
        {
            dGvDirSum.Rows.Clear();
            dGvDirSum.ColumnCount = 5;
            dGvDirSum.Columns[0].Name = "출고";
            dGvDirSum.Columns[1].Name = "매입처";
            dGvDirSum.Columns[2].Name = "출하처";
            dGvDirSum.Columns[3].Name = "입고";
            dGvDirSum.Columns[4].Name = "합계";
            dGvDirSum.Columns[0].Width = 65;
            dGvDirSum.Columns[1].Width = 190;
            dGvDirSum.Columns[2].Width = 190;
            dGvDirSum.Columns[3].Width = 65;
            dGvDirSum.Columns[4].Width = 65;
            dGvDirSum.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvDirSum.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvDirSum.MultiSelect = true;
            dGvDirSum.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvDirSum.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvDirSum.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Unlike the other init methods, this rebuilds dGvLotIn's columns from nothing.
        /// Columns.Clear also discards every row, so the grid starts empty with a fixed ten-column
        /// layout.
        /// </summary>
        private void gridLotInInit()
        {
            dGvLotIn.Columns.Clear();
            dGvLotIn.Rows.Clear();
            dGvLotIn.Refresh();
            // The check box column is added first and takes index 0. Each named column colNN
            // therefore lands at index NN, which is why the widths and ReadOnly flags below use
            // indexes 1 to 9.
            DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            dGvLotIn.Columns.Add(dataGridViewCheckBoxColumn);
            // 컬립 명칭 셋팅
            dGvLotIn.Columns.Add("col01", "입고날짜");
            dGvLotIn.Columns.Add("col02", "입고처");
            dGvLotIn.Columns.Add("col03", "입고라벨");
            dGvLotIn.Columns.Add("col04", "입고품목");
            dGvLotIn.Columns.Add("col05", "입고");
            dGvLotIn.Columns.Add("col06", "현투입");
            dGvLotIn.Columns.Add("col07", "투입");
            dGvLotIn.Columns.Add("col08", "재고");
            dGvLotIn.Columns.Add("col09", "단가");
            dGvLotIn.Columns[0].Width = 30;
            dGvLotIn.Columns[1].Width = 150;
            dGvLotIn.Columns[2].Width = 150;
            dGvLotIn.Columns[3].Width = 120;
            dGvLotIn.Columns[4].Width = 250;
            dGvLotIn.Columns[5].Width = 70;
            dGvLotIn.Columns[6].Width = 80;
            dGvLotIn.Columns[7].Width = 80;
            dGvLotIn.Columns[8].Width = 70;
            dGvLotIn.Columns[9].Width = 70;
            dGvLotIn.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvLotIn.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvLotIn.MultiSelect = true;
            dGvLotIn.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvLotIn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvLotIn.AllowUserToAddRows = false;
            // After these flags, only columns 0, 6 and 7 stay editable. Columns 0 and 6 are hidden
            // below, so column 7 is the only visible cell users can edit.
            dGvLotIn.Columns[1].ReadOnly = true;
            dGvLotIn.Columns[2].ReadOnly = true;
            dGvLotIn.Columns[3].ReadOnly = true;
            dGvLotIn.Columns[4].ReadOnly = true;
            dGvLotIn.Columns[5].ReadOnly = true;
            dGvLotIn.Columns[8].ReadOnly = true;
            dGvLotIn.Columns[9].ReadOnly = true;
            // 일단 히든열로
            dGvLotIn.Columns[0].Visible = false;
            dGvLotIn.Columns[6].Visible = false;
        }
        /// <summary>
        /// Leaves dGvLotIn with no columns and no rows. gridLotInInit has to run before any rows
        /// are added, because a DataGridView without columns rejects new rows.
        /// </summary>
        private void gridLotInit()
        {
            dGvLotIn.Columns.Clear();
            dGvLotIn.Rows.Clear();
            dGvLotIn.Refresh();
        }

        /// <summary>
        /// Resets dGvProductDetail to four text columns with the shared style.
        /// </summary>
        private void gridProductsDetailInit()
        {
            dGvProductDetail.Rows.Clear();
            dGvProductDetail.ColumnCount = 4;
            dGvProductDetail.Columns[0].Name = "업체";
            dGvProductDetail.Columns[1].Name = "품목";
            dGvProductDetail.Columns[2].Name = "투입";
            dGvProductDetail.Columns[3].Name = "매입";
            dGvProductDetail.Columns[0].Width = 250;
            dGvProductDetail.Columns[1].Width = 380;
            dGvProductDetail.Columns[2].Width = 60;
            dGvProductDetail.Columns[3].Width = 80;
            dGvProductDetail.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvProductDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvProductDetail.MultiSelect = true;
            dGvProductDetail.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProductDetail.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProductDetail.AllowUserToAddRows = false;
        }
        /// <summary>
        /// Same four columns as gridProductsDetailInit. Column 1 is wider here, and the header text
        /// colour is set explicitly.
        /// </summary>
        private void gridProductBDetailInit()
        {
            dGvProductBDetail.Rows.Clear();
            dGvProductBDetail.ColumnCount = 4;
            dGvProductBDetail.Columns[0].Name = "업체";
            dGvProductBDetail.Columns[1].Name = "품목";
            dGvProductBDetail.Columns[2].Name = "투입";
            dGvProductBDetail.Columns[3].Name = "매입";
            dGvProductBDetail.Columns[0].Width = 250;
            dGvProductBDetail.Columns[1].Width = 400;
            dGvProductBDetail.Columns[2].Width = 60;
            dGvProductBDetail.Columns[3].Width = 80;
            dGvProductBDetail.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvProductBDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvProductBDetail.MultiSelect = true;
            dGvProductBDetail.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProductBDetail.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProductBDetail.AllowUserToAddRows = false;
            // Header text uses the system control text colour, so it follows the Windows colour
            // scheme rather than a fixed colour.
            dGvProductBDetail.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
        }
        /// <summary>
        /// Resets dGvProducts to four text columns with the shared style.
        /// </summary>
        private void gridProductsInit()
        {
            dGvProducts.Rows.Clear();
            dGvProducts.ColumnCount = 4;
            dGvProducts.Columns[0].Name = "투입날짜";
            dGvProducts.Columns[1].Name = "생산로트";
            dGvProducts.Columns[2].Name = "투입";
            dGvProducts.Columns[3].Name = "생산";
            dGvProducts.Columns[0].Width = 100;
            dGvProducts.Columns[1].Width = 120;
            dGvProducts.Columns[2].Width = 60;
            dGvProducts.Columns[3].Width = 70;
            dGvProducts.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvProducts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvProducts.MultiSelect = true;
            dGvProducts.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProducts.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProducts.AllowUserToAddRows = false;
        }
        /// <summary>
        /// Same four columns as gridProductsInit. No alternating row colour is set here, so the
        /// grid keeps whatever AlternatingRowsDefaultCellStyle it already has.
        /// </summary>
        private void gridProductBInit()
        {
            dGvProductB.Rows.Clear();
            dGvProductB.ColumnCount = 4;
            dGvProductB.Columns[0].Name = "투입날짜";
            dGvProductB.Columns[1].Name = "생산로트";
            dGvProductB.Columns[2].Name = "투입";
            dGvProductB.Columns[3].Name = "생산";
            dGvProductB.Columns[0].Width = 100;
            dGvProductB.Columns[1].Width = 120;
            dGvProductB.Columns[2].Width = 60;
            dGvProductB.Columns[3].Width = 70;
            dGvProductB.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvProductB.MultiSelect = true;
            dGvProductB.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProductB.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProductB.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Rebuilds dGvProdHistory and loads production lots whose date falls between sdate and
        /// edate, newest first. Each row's nine quantity fields are shown as thousands-grouped
        /// whole numbers.
        /// </summary>
        private void gridProdHistory(string item, string sdate, string edate)
        {
            dGvProdHistory.Rows.Clear();
            // The twelve columns map one-to-one, in order, to the twelve fields of the SELECT
            // below. The reader's ordinal i is written into grid column i.
            dGvProdHistory.ColumnCount = 12;
            dGvProdHistory.Columns[0].Name = "생산일";
            dGvProdHistory.Columns[1].Name = "생산로트";
            dGvProdHistory.Columns[2].Name = "제품";
            dGvProdHistory.Columns[3].Name = "12Ø이상";
            dGvProdHistory.Columns[4].Name = "12Ø이하";
            dGvProdHistory.Columns[5].Name = "12Ø이하드럼";
            dGvProdHistory.Columns[6].Name = "륨저가";
            dGvProdHistory.Columns[7].Name = "륨고가";
            dGvProdHistory.Columns[8].Name = "고철";
            dGvProdHistory.Columns[9].Name = "와류고철";
            dGvProdHistory.Columns[10].Name = "콘덴서";
            dGvProdHistory.Columns[11].Name = "아연";
            dGvProdHistory.Columns[0].Width = 160;
            dGvProdHistory.Columns[1].Width = 120;
            dGvProdHistory.Columns[2].Width = 345;
            dGvProdHistory.Columns[3].Width = 90;
            dGvProdHistory.Columns[4].Width = 90;
            dGvProdHistory.Columns[5].Width = 115;
            dGvProdHistory.Columns[6].Width = 80;
            dGvProdHistory.Columns[7].Width = 80;
            dGvProdHistory.Columns[8].Width = 65;
            dGvProdHistory.Columns[9].Width = 90;
            dGvProdHistory.Columns[10].Width = 80;
            dGvProdHistory.Columns[11].Width = 65;
            dGvProdHistory.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvProdHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvProdHistory.MultiSelect = true;
            dGvProdHistory.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProdHistory.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProdHistory.AllowUserToAddRows = false;
            dGvProdHistory.Rows.Clear();

            // Each quantity is wrapped in IIF(x IS NULL, 0, CONVERT(int, x)), so the reader always
            // returns an integer and never DBNull; this keeps int.Parse from receiving an empty
            // string. LIKE '%CP%' keeps only lots whose plot contains CP anywhere.
            string sql = "SELECT date 생산일, plot 생산로트, item 제품명,IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) '12Ø이상', IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) '12Ø이하', IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) '12Ø이하드럼' , IIF(allow IS NULL, 0, CONVERT(int, allow)) 륨저가, IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) 륨고가, IIF(fe IS NULL, 0, CONVERT(int, fe)) 고철, IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) 와류고철, IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) 콘덴서, IIF(zinc IS NULL, 0, CONVERT(int, zinc)) 아연 FROM TB_ProductList WHERE plot LIKE '%CP%' AND date between @sdate AND @edate ORDER BY date DESC";
            var cmdHis = new SqlCommand(sql, Login.Conn);
            // A null bound is sent as DBNull. BETWEEN with a NULL bound is never true in SQL, so a
            // missing date returns no rows rather than an open-ended range. Values go in as
            // parameters, not into the SQL text.
            cmdHis.Parameters.AddWithValue("@sdate", (object)sdate ?? DBNull.Value);
            cmdHis.Parameters.AddWithValue("@edate", (object)edate ?? DBNull.Value);
            // ExecuteReader needs Login.Conn to be open already. The reader holds that shared
            // connection until it is closed after the loop.
            SqlDataReader sdrHis = cmdHis.ExecuteReader();
            while (sdrHis.Read())
            {
                // Fields 0 to 2 are shown as raw text. Each quantity is parsed and formatted with
                // "#,###": 1234567 becomes "1,234,567", 950 stays "950", and 0 becomes an empty
                // string, so zero quantities appear as blank cells.
                object[] datarowHis =
                {
                    sdrHis[0].ToString(),
                    sdrHis[1].ToString(),
                    sdrHis[2].ToString(),
                    string.Format("{0:#,###}", int.Parse(sdrHis[3].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[4].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[5].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[6].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[7].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[8].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[9].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[10].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[11].ToString()))
                };
                // Rows.Add with an object array fills cells left to right. The array length
                // matches the twelve columns set above.
                dGvProdHistory.Rows.Add(datarowHis);
            }
            // Closing the reader frees Login.Conn for the next command. Other loaders in this file
            // open their own readers on the same connection.
            sdrHis.Close();
            // Without ClearSelection, the grid would show its first row highlighted after loading.
            dGvProdHistory.ClearSelection();
        }
        /// <summary>
        /// Rebuilds dGvProdStock2 and lists every TB_ProductSum item with a positive total, ordered
        /// by item name. The list includes the rework quantity and the comment text.
        /// </summary>
        private void gridProdStock2(string item, string sdate, string edate)
        {
            dGvProdStock2.Rows.Clear();
            dGvProdStock2.ColumnCount = 12;
            dGvProdStock2.Columns[0].Name = "제품";
            dGvProdStock2.Columns[1].Name = "12Ø이상";
            dGvProdStock2.Columns[2].Name = "12Ø이하";
            dGvProdStock2.Columns[3].Name = "12Ø드럼";
            dGvProdStock2.Columns[4].Name = "륨저가";
            dGvProdStock2.Columns[5].Name = "륨고가";
            dGvProdStock2.Columns[6].Name = "고철";
            dGvProdStock2.Columns[7].Name = "와류고철";
            dGvProdStock2.Columns[8].Name = "콘덴서";
            dGvProdStock2.Columns[9].Name = "아연";
            dGvProdStock2.Columns[10].Name = "재작업";
            // Column 11 holds free text and is the only column not parsed as a number.
            dGvProdStock2.Columns[11].Name = "특이사항";

            dGvProdStock2.Columns[0].Width = 370;
            dGvProdStock2.Columns[1].Width = 88;
            dGvProdStock2.Columns[2].Width = 88;
            dGvProdStock2.Columns[3].Width = 88;
            dGvProdStock2.Columns[4].Width = 75;
            dGvProdStock2.Columns[5].Width = 75;
            dGvProdStock2.Columns[6].Width = 65;
            dGvProdStock2.Columns[7].Width = 88;
            dGvProdStock2.Columns[8].Width = 75;
            dGvProdStock2.Columns[9].Width = 75;
            dGvProdStock2.Columns[10].Width = 75;
            dGvProdStock2.Columns[11].Width = 215;
            dGvProdStock2.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvProdStock2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvProdStock2.MultiSelect = true;
            dGvProdStock2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProdStock2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProdStock2.AllowUserToAddRows = false;
            dGvProdStock2.Rows.Clear();

            // The WHERE filter adds all ten quantities, with NULLs counted as 0, and keeps rows
            // whose total is above 0. A row with every quantity null or zero is left out, as is
            // any row whose quantities add up to zero or less.
            string cond = "(IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) + IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) + IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) + IIF(allow IS NULL, 0, CONVERT(int, allow)) + IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) + IIF(fe IS NULL, 0, CONVERT(int, fe)) + IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) + IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) + IIF(zinc IS NULL, 0, CONVERT(int, zinc)) + IIF(rework IS NULL, 0, CONVERT(int, rework)) ) > 0 ";

            string sql = string.Empty;
            // cond ends with a space. Without it, the concatenation would glue "ORDER BY" onto ">
            // 0" and the SQL would not parse.
            sql = "SELECT item 제품명,IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) '12Ø이상', IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) '12Ø이하', IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) '12Ø이하드럼' , IIF(allow IS NULL, 0, CONVERT(int, allow)) 륨저가, IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) 륨고가, IIF(fe IS NULL, 0, CONVERT(int, fe)) 고철, IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) 와류고철, IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) 콘덴서, IIF(zinc IS NULL, 0, CONVERT(int, zinc)) 아연, IIF(rework IS NULL, 0, CONVERT(int, rework)) 재작업, comment 특이사항 FROM TB_ProductSum WHERE " + cond + "ORDER BY item ";
            var cmdHis = new SqlCommand(sql, Login.Conn);
            // This query takes no parameters. The item, sdate and edate arguments play no part in
            // which rows are returned.
            SqlDataReader sdrHis = cmdHis.ExecuteReader();
            while (sdrHis.Read())
            {
                // The ten quantities use the same "#,###" formatting as gridProdHistory, so zeros
                // show as blank cells. The comment field is taken as text, and a NULL comment
                // becomes an empty string through DBNull.ToString.
                object[] datarowHis =
{
                    sdrHis[0].ToString(),
                    string.Format("{0:#,###}", int.Parse(sdrHis[1].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[2].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[3].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[4].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[5].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[6].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[7].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[8].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[9].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[10].ToString())),
                    sdrHis[11].ToString()
                };
                // The twelve-element array matches the twelve columns in order. Adding or removing
                // a SELECT field means changing the grid columns and this array together.
                dGvProdStock2.Rows.Add(datarowHis);
            }
            sdrHis.Close();
            dGvProdStock2.ClearSelection();
        }
        /// <summary>
        /// Rebuilds dGvProdStock3 as a version of gridProdStock2 with only the nine material
        /// quantities and no rework or comment columns, using taller rows.
        /// </summary>
        private void gridProdStock3(string item, string sdate, string edate)
        {
            dGvProdStock3.Rows.Clear();
            dGvProdStock3.ColumnCount = 10;
            dGvProdStock3.Columns[0].Name = "제품";
            dGvProdStock3.Columns[1].Name = "12Ø이상";
            dGvProdStock3.Columns[2].Name = "12Ø이하";
            dGvProdStock3.Columns[3].Name = "12Ø드럼";
            dGvProdStock3.Columns[4].Name = "륨저가";
            dGvProdStock3.Columns[5].Name = "륨고가";
            dGvProdStock3.Columns[6].Name = "고철";
            dGvProdStock3.Columns[7].Name = "와류고철";
            dGvProdStock3.Columns[8].Name = "콘덴서";
            dGvProdStock3.Columns[9].Name = "아연";
            dGvProdStock3.Columns[0].Width = 300;
            dGvProdStock3.Columns[1].Width = 87;
            dGvProdStock3.Columns[2].Width = 87;
            dGvProdStock3.Columns[3].Width = 87;
            dGvProdStock3.Columns[4].Width = 85;
            dGvProdStock3.Columns[5].Width = 85;
            dGvProdStock3.Columns[6].Width = 60;
            dGvProdStock3.Columns[7].Width = 88;
            dGvProdStock3.Columns[8].Width = 85;
            dGvProdStock3.Columns[9].Width = 60;
            dGvProdStock3.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvProdStock3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvProdStock3.MultiSelect = true;
            dGvProdStock3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProdStock3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProdStock3.AllowUserToAddRows = false;
            // RowTemplate only affects rows created after it is set. Setting it before the load
            // loop makes every loaded row 30 pixels high.
            dGvProdStock3.RowTemplate.Height = 30;
            dGvProdStock3.Rows.Clear();

            // This sum leaves out rework. An item with rework 10 and every other quantity 0
            // appears in dGvProdStock2 but is filtered out here.
            string cond = "(IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) + IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) + IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) + IIF(allow IS NULL, 0, CONVERT(int, allow)) + IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) + IIF(fe IS NULL, 0, CONVERT(int, fe)) + IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) + IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) + IIF(zinc IS NULL, 0, CONVERT(int, zinc)) ) > 0 ";

            string sql = string.Empty;
            // The ten SELECT fields line up by position with the ten grid columns. The query alias
            // for field 3 differs from the grid header, which does not matter because cells are
            // read by ordinal.
            sql = "SELECT item 제품명,IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) '12Ø이상', IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) '12Ø이하', IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) '12Ø이하드럼' , IIF(allow IS NULL, 0, CONVERT(int, allow)) 륨저가, IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) 륨고가, IIF(fe IS NULL, 0, CONVERT(int, fe)) 고철, IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) 와류고철, IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) 콘덴서, IIF(zinc IS NULL, 0, CONVERT(int, zinc)) 아연 FROM TB_ProductSum WHERE " + cond + "ORDER BY item ";
            var cmdHis = new SqlCommand(sql, Login.Conn);
            SqlDataReader sdrHis = cmdHis.ExecuteReader();
            while (sdrHis.Read())
            {
                object[] datarowHis =
{
                    sdrHis[0].ToString(),
                    string.Format("{0:#,###}", int.Parse(sdrHis[1].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[2].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[3].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[4].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[5].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[6].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[7].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[8].ToString())),
                    string.Format("{0:#,###}", int.Parse(sdrHis[9].ToString()))
                };
                // The ten-element array fills the ten columns left to right. Each quantity cell
                // holds a formatted string, not a number.
                dGvProdStock3.Rows.Add(datarowHis);
            }
            // Closing the reader releases the shared Login.Conn before any later command runs on
            // it.
            sdrHis.Close();
            dGvProdStock3.ClearSelection();
        }
    }
}
