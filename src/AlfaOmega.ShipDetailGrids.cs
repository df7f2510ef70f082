/*
 * Builds the grids on the AlfaOmega form that show shipment detail, bag shipment history,
 * production history and product stock, and sets up the empty column layouts of several other
 * grids. The query methods all run one SqlCommand on the shared Login.Conn and read it with a
 * SqlDataReader. Every field is turned into a string, each record becomes an unbound row, and the
 * reader is closed once reading ends, before the selection is cleared. gridShipDetail3 depends on
 * the current selection in dGvShipSum and works out each product's share of that row's weight;
 * gridProdBStock also hands its BM1 totals to DrawPieProdChart for a pie chart. The Init methods
 * add no rows: they only fix column count, names, widths, alignment, visibility and read-only
 * state.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Exception = System.Exception;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        #region gridview init 서브함수 영역 (마대판매/누적재고)

        /// <summary>
        /// Fills dGvShipDetail with the products shipped for one dGvShipSum entry. It takes the
        /// date, customer and total weight from dGvShipSum, sums TB_ShipNonBat weights per product
        /// and spec for that date and customer, and shows each sum with its percentage of the
        /// total.
        /// </summary>
        private void gridShipDetail3()
        {
            // An empty summary grid has nothing to look up, so the detail grid is left as it is.
            if (dGvShipSum.RowCount == 0) return;

            // This stays -1 when no row is selected, which the check below uses to return early.
            int selectedRow = -1;
            //선택한 네비게이션의 리코드의 인덱스
            DataGridViewSelectedRowCollection dRows = this.dGvShipSum.SelectedRows;

            // With several rows selected, only the index of the last row enumerated is kept.
            foreach (DataGridViewRow r in dRows)
            {
                selectedRow = r.Index;
            }

            if (selectedRow == -1) return;

            string sSql = string.Empty;

            // These reads sit outside the try block, so an index out of range here goes to the
            // caller rather than to the message box below. The three values are taken from the row
            // one above the kept index.
            string date = dGvShipSum.Rows[selectedRow - 1].Cells[0].FormattedValue.ToString();
            string customer = dGvShipSum.Rows[selectedRow - 1].Cells[1].FormattedValue.ToString();
            // Weight is the cell's formatted text; it is parsed as a float later and becomes the
            // denominator of every percentage in this call.
            string weight = dGvShipSum.Rows[selectedRow - 1].Cells[2].FormattedValue.ToString();

            // Rows are cleared and the four columns named again on each call, so a new selection
            // replaces the previous detail rather than adding to it.
            dGvShipDetail.Rows.Clear();
            dGvShipDetail.ColumnCount = 4;
            dGvShipDetail.Columns[0].Name = "제품";
            dGvShipDetail.Columns[1].Name = "스펙";
            dGvShipDetail.Columns[2].Name = "투입";
            dGvShipDetail.Columns[3].Name = "비율";

            dGvShipDetail.Columns[0].Width = 500;
            dGvShipDetail.Columns[1].Width = 100;
            dGvShipDetail.Columns[2].Width = 60;
            dGvShipDetail.Columns[3].Width = 60;
            dGvShipDetail.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvShipDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvShipDetail.MultiSelect = true;
            dGvShipDetail.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvShipDetail.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvShipDetail.AllowUserToAddRows = false;
            // Only product and spec are locked; the 투입 and 비율 columns can still be edited in the
            // grid.
            dGvShipDetail.Columns[0].ReadOnly = true;
            dGvShipDetail.Columns[1].ReadOnly = true;

            try
            {
                // GROUP BY gives one row per product and spec pair, ordered by product. Column 2
                // is that pair's summed weight, after each weight is converted to int in SQL.
                sSql = "SELECT product,spec, SUM(CONVERT(int,weight)) FROM TB_ShipNonBat " +
                     "WHERE date = @date AND customer = @customer GROUP BY product,spec ORDER BY product";

                SqlCommand command = new SqlCommand(sSql, Login.Conn);
                // Both values are passed as the grid's formatted strings, so they must match how
                // date and customer are stored in TB_ShipNonBat for any row to be found.
                command.Parameters.AddWithValue("@date", date);
                command.Parameters.AddWithValue("@customer", customer);
                SqlDataReader rd = command.ExecuteReader();
                try
                {
                while (rd.Read())
                {
                    // Share of the total weight, rounded to a whole percent. With a sum of 250 and
                    // weight 1000 this gives 25, shown as "25%". Math.Round rounds halves to even,
                    // so 125 of 1000 gives 12.5, which becomes 12. A weight of 0 gives an infinite
                    // or NaN ratio instead of an exception, because this is floating-point
                    // division.
                    double x = Math.Round(float.Parse(rd[2].ToString()) / float.Parse(weight) * 100);
                    string y = x.ToString() + "%";
                    // The order matches the four columns: product, spec, summed weight and
                    // percentage text.
                    string[] rows = { rd[0].ToString(), rd[1].ToString(), rd[2].ToString(), y };
                    dGvShipDetail.Rows.Add(rows);
                }
                }
                finally
                {
                    // Closed before returning because the form shares one connection, Login.Conn, and
                    // it cannot run another command while a reader is open. Being in finally, this
                    // also runs when an exception happens after ExecuteReader.
                    rd.Close();
                }
                // Clearing the selection leaves no detail row highlighted after the refill.
                dGvShipDetail.ClearSelection();

            }
            catch (Exception error)
            {
                // SQL errors and parse failures from the loop end up here. Rows added before the
                // failure stay in the grid.
                MessageBox.Show(error.Message);
            }
        }

        /// <summary>
        /// Rebuilds dGbShipBat as the bag shipment history. It first sets eight text columns, then
        /// swaps four of them for DataGridViewMerge columns at the same positions, and finally
        /// loads every TB_ShipBat row, newest first.
        /// </summary>
        private void gridShipBatHistory(string item, string sdate, string edate)
        {
            dGbShipBat.Rows.Clear();
            // Setting ColumnCount to 8 keeps any columns that already exist. On a repeat call the
            // merge columns from the last call are still in place, and they are found by name and
            // replaced again below.
            dGbShipBat.ColumnCount = 8;
            dGbShipBat.Columns[0].Name = "출하일";
            dGbShipBat.Columns[1].Name = "고객";
            dGbShipBat.Columns[2].Name = "출하제품";
            dGbShipBat.Columns[3].Name = "제품스펙";
            dGbShipBat.Columns[4].Name = "출하량";
            dGbShipBat.Columns[5].Name = "마대명";
            dGbShipBat.Columns[6].Name = "마대수";
            dGbShipBat.Columns[7].Name = "운반";

            // Columns 0, 5, 6 and 7 are about to be replaced, so their widths set here are lost.
            // Only columns 1 to 4 keep these values.
            dGbShipBat.Columns[0].Width = 320;
            dGbShipBat.Columns[1].Width = 380;
            dGbShipBat.Columns[2].Width = 380;
            dGbShipBat.Columns[3].Width = 120;
            dGbShipBat.Columns[4].Width = 78;
            dGbShipBat.Columns[5].Width = 68;
            dGbShipBat.Columns[6].Width = 78;
            dGbShipBat.Columns[7].Width = 85;
            dGbShipBat.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGbShipBat.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGbShipBat.MultiSelect = true;
            dGbShipBat.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGbShipBat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGbShipBat.AllowUserToAddRows = false;

            // 셀 병합
            DataGridViewMerge dGVC1 = new DataGridViewMerge();
            // The same four steps are used for each merged column: build the new column, give it
            // the existing column's name, remember that column's position, then remove the old one
            // and insert the new one there.
            string dGVCText1 = "출하일";
            dGVC1.HeaderText = dGVCText1; // 빈 문자열이 아니고 유니크한 텍스트를 넣으면 됨.
            // Name has to equal the text used by Columns[...] and Remove, or the lookups below and
            // on later calls will not find the column.
            dGVC1.Name = dGVCText1;
            dGVC1.DataPropertyName = dGVCText1;
            int index1 = dGbShipBat.Columns[dGVCText1].Index; // 원본 Column index를 구함. (없어지기 전 index)
            dGbShipBat.Columns.Remove(dGVCText1);
            // Inserting at the saved index keeps the order of the columns in the rows array below.
            // For example, 출하일 goes back to position 0, so rd[0] still lands in it.
            dGbShipBat.Columns.Insert(index1, dGVC1);

            // Same swap for 마대수 at position 6.
            dGVC1 = new DataGridViewMerge();
            dGVCText1 = "마대수";
            dGVC1.HeaderText = dGVCText1; // 빈 문자열이 아니고 유니크한 텍스트를 넣으면 됨.
            dGVC1.Name = dGVCText1;
            dGVC1.DataPropertyName = dGVCText1;
            index1 = dGbShipBat.Columns[dGVCText1].Index; // 원본 Column index를 구함. (없어지기 전 index)
            dGbShipBat.Columns.Remove(dGVCText1);
            dGbShipBat.Columns.Insert(index1, dGVC1);

            // Same swap for 마대명 at position 5.
            dGVC1 = new DataGridViewMerge();
            dGVCText1 = "마대명";
            dGVC1.HeaderText = dGVCText1; // 빈 문자열이 아니고 유니크한 텍스트를 넣으면 됨.
            dGVC1.Name = dGVCText1;
            dGVC1.DataPropertyName = dGVCText1;
            index1 = dGbShipBat.Columns[dGVCText1].Index; // 원본 Column index를 구함. (없어지기 전 index)
            dGbShipBat.Columns.Remove(dGVCText1);
            dGbShipBat.Columns.Insert(index1, dGVC1);

            // Same swap for 운반 at position 7.
            dGVC1 = new DataGridViewMerge();
            dGVCText1 = "운반";
            dGVC1.HeaderText = dGVCText1; // 빈 문자열이 아니고 유니크한 텍스트를 넣으면 됨.
            dGVC1.Name = dGVCText1;
            dGVC1.DataPropertyName = dGVCText1;
            index1 = dGbShipBat.Columns[dGVCText1].Index; // 원본 Column index를 구함. (없어지기 전 index)
            dGbShipBat.Columns.Remove(dGVCText1);
            dGbShipBat.Columns.Insert(index1, dGVC1);

            // Widths are set again only for the replaced columns 0 and 6. Columns 5 and 7 keep
            // whatever width the new columns start with.
            dGbShipBat.Columns[0].Width = 160;
            dGbShipBat.Columns[6].Width = 75;
            // The grid is cleared again after the column swaps, so no rows remain from before the
            // layout change.
            dGbShipBat.Rows.Clear();

            string sSql = string.Empty;

            // The query has no WHERE clause, so it loads the whole table, newest first. A null
            // weight shows as 0, and other weights are converted to int in SQL.
            sSql = "SELECT date 출하일, customer 고객, product 출하제품, spec 제품스펙, " +
                    "IIF(weight IS NULL, 0, CONVERT(int, weight)) " +
                    "'출하량', label 마대명, bag 마대수, truck 운반 " +
                    "FROM TB_ShipBat ORDER BY date DESC";

            // This method has no catch, so connection or SQL errors go to the caller.
            SqlCommand command = new SqlCommand(sSql, Login.Conn);
            SqlDataReader rd = command.ExecuteReader();
            try
            {
                while (rd.Read())
                {
                    // Eight values in query order, which is also the grid's column order after the
                    // swaps.
                    object[] rows = {
                                       rd[0].ToString(), rd[1].ToString(), rd[2].ToString(), rd[3].ToString(),
                                       rd[4].ToString(), rd[5].ToString(), rd[6].ToString(), rd[7].ToString()
                                   };
                    dGbShipBat.Rows.Add(rows);
                }
            }
            finally
            {
                rd.Close();
            }
            dGbShipBat.ClearSelection();
        }
        /// <summary>
        /// Shows production lots from TB_ProductBList whose lot code contains "BP" and whose date
        /// falls in the given range. It shows one row per lot, with each of twelve material
        /// quantities as an int and null shown as 0.
        /// </summary>
        private void gridProdBHistory(string item, string sdate, string edate)
        {
            string sSql = string.Empty;

            dGvProdBHistory.Rows.Clear();
            // Fourteen columns: date, lot, then twelve quantities in the same order as the SELECT
            // list.
            dGvProdBHistory.ColumnCount = 14;
            dGvProdBHistory.Columns[0].Name = "생산일";
            dGvProdBHistory.Columns[1].Name = "생산로트";
            dGvProdBHistory.Columns[2].Name = "BM1";
            dGvProdBHistory.Columns[3].Name = "BM2";
            dGvProdBHistory.Columns[4].Name = "BM3";
            dGvProdBHistory.Columns[5].Name = "BM4";
            dGvProdBHistory.Columns[6].Name = "BM5";
            dGvProdBHistory.Columns[7].Name = "BM6";
            dGvProdBHistory.Columns[8].Name = "AL";
            dGvProdBHistory.Columns[9].Name = "CU";
            dGvProdBHistory.Columns[10].Name = "혼합물";
            dGvProdBHistory.Columns[11].Name = "분리막";
            dGvProdBHistory.Columns[12].Name = "고철";
            dGvProdBHistory.Columns[13].Name = "더스트";

            dGvProdBHistory.Columns[0].Width = 100;
            dGvProdBHistory.Columns[1].Width = 120;
            dGvProdBHistory.Columns[2].Width = 70;
            dGvProdBHistory.Columns[3].Width = 70;
            dGvProdBHistory.Columns[4].Width = 70;
            dGvProdBHistory.Columns[5].Width = 70;
            dGvProdBHistory.Columns[6].Width = 70;
            dGvProdBHistory.Columns[7].Width = 70;
            dGvProdBHistory.Columns[8].Width = 70;
            dGvProdBHistory.Columns[9].Width = 70;
            dGvProdBHistory.Columns[10].Width = 75;
            dGvProdBHistory.Columns[11].Width = 75;
            dGvProdBHistory.Columns[12].Width = 70;
            dGvProdBHistory.Columns[13].Width = 75;

            dGvProdBHistory.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvProdBHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvProdBHistory.MultiSelect = true;
            dGvProdBHistory.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProdBHistory.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProdBHistory.AllowUserToAddRows = false;

            dGvProdBHistory.Rows.Clear();

            // SUBSTRING with start 0 and length 11 returns the first ten characters of date, for
            // example "YYYY-MM-DD" from "YYYY-MM-DD hh:mm". The filter is LIKE '%BP%' on the lot
            // code, and BETWEEN includes both end dates.
            sSql = "Select SUBSTRING(date,0,11) 생산일, plot 생산로트, " +
                   "IIF(bm1 IS NULL, 0, CONVERT(int, bm1)) 'BM1', " +
                   "IIF(bm2 IS NULL, 0, CONVERT(int, bm2)) 'BM2', " +
                   "IIF(bm3 IS NULL, 0, CONVERT(int, bm3)) 'BM3', " +
                   "IIF(bm4 IS NULL, 0, CONVERT(int, bm4)) 'BM4', " +
                   "IIF(bm5 IS NULL, 0, CONVERT(int, bm5)) 'BM5', " +
                   "IIF(bm6 IS NULL, 0, CONVERT(int, bm6)) 'BM6', " +
                   "IIF(al IS NULL, 0, CONVERT(int, al)) 'AL' , " +
                   "IIF(cu IS NULL, 0, CONVERT(int, cu)) 'CU',  " +
                   "IIF(mix IS NULL, 0, CONVERT(int, mix)) 'MIX', " +
                   "IIF(sep IS NULL, 0, CONVERT(int, sep)) 'SEP', " +
                   "IIF(fe IS NULL, 0, CONVERT(int, fe)) 'FE', " +
                   "IIF(dust IS NULL, 0, CONVERT(int, dust)) 'DUST' " +
                   "FROM TB_ProductBList " +
                   "WHERE plot LIKE '%BP%' " +
                   "AND date between @sdate AND @edate ORDER BY date DESC";

            // Column aliases such as 'MIX' do not have to match the grid headers, because values
            // are read by ordinal position.
            SqlCommand command = new SqlCommand(sSql, Login.Conn);
            // A parameter whose value is a plain null counts as not supplied, and the command
            // fails. DBNull is passed instead, so BETWEEN against NULL matches nothing and the
            // grid stays empty.
            command.Parameters.AddWithValue("@sdate", (object)sdate ?? DBNull.Value);
            command.Parameters.AddWithValue("@edate", (object)edate ?? DBNull.Value);
            SqlDataReader rd = command.ExecuteReader();
            // Each record becomes one row with fourteen strings, in column order.
            while (rd.Read())
            {
                object[] rows = {
                                   rd[0].ToString(), rd[1].ToString(), rd[2].ToString(), rd[3].ToString(),
                                   rd[4].ToString(), rd[5].ToString(), rd[6].ToString(), rd[7].ToString(),
                                   rd[8].ToString(), rd[9].ToString(), rd[10].ToString(), rd[11].ToString(),
                                   rd[12].ToString(), rd[13].ToString()
                               };
                dGvProdBHistory.Rows.Add(rows);
            }
            // The reader is closed here only when the loop finishes without an exception.
            rd.Close();
            dGvProdBHistory.ClearSelection();
        }

        /// <summary>
        /// Fills dGvStockBat with the TB_ProductBSum items whose twelve quantities add up to more
        /// than zero, one row per item in item order. Unlike gridProdBStock, it keeps items whose
        /// BM1 is 0 and draws no chart.
        /// </summary>
        private void gridProdShipBatStock()
        {
            string sSql = string.Empty;
            Dictionary<string, int> pieD = new Dictionary<string, int>();

            dGvStockBat.Rows.Clear();
            // Thirteen columns: item name, then the twelve quantities in SELECT order.
            dGvStockBat.ColumnCount = 13;
            dGvStockBat.Columns[0].Name = "제품명";
            dGvStockBat.Columns[1].Name = "BM1";
            dGvStockBat.Columns[2].Name = "BM2";
            dGvStockBat.Columns[3].Name = "BM3";
            dGvStockBat.Columns[4].Name = "BM4";
            dGvStockBat.Columns[5].Name = "BM5";
            dGvStockBat.Columns[6].Name = "BM6";
            dGvStockBat.Columns[7].Name = "Al";
            dGvStockBat.Columns[8].Name = "CU";
            dGvStockBat.Columns[9].Name = "혼합물";
            dGvStockBat.Columns[10].Name = "분리막";
            dGvStockBat.Columns[11].Name = "철";
            dGvStockBat.Columns[12].Name = "더스트";

            dGvStockBat.Columns[0].Width = 200;
            dGvStockBat.Columns[1].Width = 65;
            dGvStockBat.Columns[2].Width = 65;
            dGvStockBat.Columns[3].Width = 65;
            dGvStockBat.Columns[4].Width = 65;
            dGvStockBat.Columns[5].Width = 65;
            dGvStockBat.Columns[6].Width = 65;
            dGvStockBat.Columns[7].Width = 65;
            dGvStockBat.Columns[8].Width = 65;
            dGvStockBat.Columns[9].Width = 75;
            dGvStockBat.Columns[10].Width = 75;
            dGvStockBat.Columns[11].Width = 65;
            dGvStockBat.Columns[12].Width = 75;

            dGvStockBat.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvStockBat.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvStockBat.MultiSelect = true;
            dGvStockBat.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvStockBat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvStockBat.AllowUserToAddRows = false;

            dGvStockBat.Rows.Clear();

            // The row filter adds all twelve quantities, with null counted as 0, and keeps the
            // item only if the total is positive. bm1 = 5 and al = 30 gives 35, so the item is
            // kept. bm1 = 5 and cu = -5 gives 0, so it is left out.
            string condition = "(IIF(bm1 IS NULL, 0, CONVERT(int, bm1)) + IIF(bm2 IS NULL, 0, CONVERT(int, bm2)) + IIF(bm3 IS NULL, 0, CONVERT(int, bm3)) + IIF(bm4 IS NULL, 0, CONVERT(int, bm4)) + IIF(bm5 IS NULL, 0, CONVERT(int, bm5)) + IIF(bm6 IS NULL, 0, CONVERT(int, bm6)) + IIF(al IS NULL, 0, CONVERT(int, al)) + IIF(cu IS NULL, 0, CONVERT(int, cu)) + IIF(mix IS NULL, 0, CONVERT(int, mix)) + IIF(sep IS NULL, 0, CONVERT(int, sep)) + IIF(fe IS NULL, 0, CONVERT(int, fe)) + IIF(dust IS NULL, 0, CONVERT(int, dust)) ) > 0 ";

            // condition already ends with a space, which keeps it apart from ORDER BY when the
            // strings are joined.
            sSql = "SELECT item 제품명, " +
                   "IIF(bm1 IS NULL, 0, CONVERT(int, bm1)) 'bm1', " +
                   "IIF(bm2 IS NULL, 0, CONVERT(int, bm2)) 'bm2', " +
                   "IIF(bm3 IS NULL, 0, CONVERT(int, bm3)) 'bm3' , " +
                   "IIF(bm4 IS NULL, 0, CONVERT(int, bm4)) bm4, " +
                   "IIF(bm5 IS NULL, 0, CONVERT(int, bm5)) bm5, " +
                   "IIF(bm6 IS NULL, 0, CONVERT(int, bm6)) bm6, " +
                   "IIF(al IS NULL, 0, CONVERT(int, al)) al, " +
                   "IIF(cu IS NULL, 0, CONVERT(int, cu)) cu, " +
                   "IIF(mix IS NULL, 0, CONVERT(int, mix)) mix, " +
                   "IIF(sep IS NULL, 0, CONVERT(int, sep)) sep, " +
                   "IIF(fe IS NULL, 0, CONVERT(int, fe)) fe, " +
                   "IIF(dust IS NULL, 0, CONVERT(int, dust)) dust " +
                   "FROM TB_ProductBSum WHERE " + condition + "ORDER BY item";

            SqlCommand command = new SqlCommand(sSql, Login.Conn);
            SqlDataReader rd = command.ExecuteReader();
            // Every row that passes the SQL filter is added; no check is made in C#.
            while (rd.Read())
            {
                object[] rows = {
                    rd[0].ToString(), rd[1].ToString(), rd[2].ToString(), rd[3].ToString(),
                    rd[4].ToString(), rd[5].ToString(), rd[6].ToString(), rd[7].ToString(),
                    rd[8].ToString(), rd[9].ToString(), rd[10].ToString(), rd[11].ToString(),
                    rd[12].ToString()
                };
                dGvStockBat.Rows.Add(rows);
            }
            rd.Close();
            dGvStockBat.ClearSelection();
        }


        /// <summary>
        /// Fills dGvProdBStock from the same TB_ProductBSum query as gridProdShipBatStock. It keeps
        /// only items with a non-zero BM1, and passes those items' BM1 quantities to the pie chart
        /// chartProdBStock.
        /// </summary>
        private void gridProdBStock()
        {
            string sSql = string.Empty;
            // pieD maps each item name shown in the grid to its BM1 quantity; it is the data
            // behind the pie chart.
            Dictionary<string, int> pieD = new Dictionary<string, int>();

            dGvProdBStock.Rows.Clear();
            dGvProdBStock.ColumnCount = 13;
            dGvProdBStock.Columns[0].Name = "제품명";
            dGvProdBStock.Columns[1].Name = "BM1";
            dGvProdBStock.Columns[2].Name = "BM2";
            dGvProdBStock.Columns[3].Name = "BM3";
            dGvProdBStock.Columns[4].Name = "BM4";
            dGvProdBStock.Columns[5].Name = "BM5";
            dGvProdBStock.Columns[6].Name = "BM6";
            dGvProdBStock.Columns[7].Name = "Al";
            dGvProdBStock.Columns[8].Name = "CU";
            dGvProdBStock.Columns[9].Name = "혼합물";
            dGvProdBStock.Columns[10].Name = "분리막";
            dGvProdBStock.Columns[11].Name = "철";
            dGvProdBStock.Columns[12].Name = "더스트";

            dGvProdBStock.Columns[0].Width = 150;
            dGvProdBStock.Columns[1].Width = 80;
            dGvProdBStock.Columns[2].Width = 80;
            dGvProdBStock.Columns[3].Width = 80;
            dGvProdBStock.Columns[4].Width = 80;
            dGvProdBStock.Columns[5].Width = 80;
            dGvProdBStock.Columns[6].Width = 80;
            dGvProdBStock.Columns[7].Width = 80;
            dGvProdBStock.Columns[8].Width = 80;
            dGvProdBStock.Columns[9].Width = 80;
            dGvProdBStock.Columns[10].Width = 80;
            dGvProdBStock.Columns[11].Width = 80;
            dGvProdBStock.Columns[12].Width = 80;

            dGvProdBStock.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvProdBStock.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvProdBStock.MultiSelect = true;
            dGvProdBStock.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProdBStock.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProdBStock.AllowUserToAddRows = false;

            dGvProdBStock.Rows.Clear();

            // Same positive-total filter as in gridProdShipBatStock, so the C# check below can
            // narrow the rows further but never widen them.
            string condition = "(IIF(bm1 IS NULL, 0, CONVERT(int, bm1)) + IIF(bm2 IS NULL, 0, CONVERT(int, bm2)) + IIF(bm3 IS NULL, 0, CONVERT(int, bm3)) + IIF(bm4 IS NULL, 0, CONVERT(int, bm4)) + IIF(bm5 IS NULL, 0, CONVERT(int, bm5)) + IIF(bm6 IS NULL, 0, CONVERT(int, bm6)) + IIF(al IS NULL, 0, CONVERT(int, al)) + IIF(cu IS NULL, 0, CONVERT(int, cu)) + IIF(mix IS NULL, 0, CONVERT(int, mix)) + IIF(sep IS NULL, 0, CONVERT(int, sep)) + IIF(fe IS NULL, 0, CONVERT(int, fe)) + IIF(dust IS NULL, 0, CONVERT(int, dust)) ) > 0 ";

            sSql = "SELECT item 제품명, " +
                   "IIF(bm1 IS NULL, 0, CONVERT(int, bm1)) 'bm1', " +
                   "IIF(bm2 IS NULL, 0, CONVERT(int, bm2)) 'bm2', " +
                   "IIF(bm3 IS NULL, 0, CONVERT(int, bm3)) 'bm3' , " +
                   "IIF(bm4 IS NULL, 0, CONVERT(int, bm4)) bm4, " +
                   "IIF(bm5 IS NULL, 0, CONVERT(int, bm5)) bm5, " +
                   "IIF(bm6 IS NULL, 0, CONVERT(int, bm6)) bm6, " +
                   "IIF(al IS NULL, 0, CONVERT(int, al)) al, " +
                   "IIF(cu IS NULL, 0, CONVERT(int, cu)) cu, " +
                   "IIF(mix IS NULL, 0, CONVERT(int, mix)) mix, " +
                   "IIF(sep IS NULL, 0, CONVERT(int, sep)) sep, " +
                   "IIF(fe IS NULL, 0, CONVERT(int, fe)) fe, " +
                   "IIF(dust IS NULL, 0, CONVERT(int, dust)) dust " +
                   "FROM TB_ProductBSum WHERE " + condition + "ORDER BY item";

            SqlCommand command = new SqlCommand(sSql, Login.Conn);
            SqlDataReader rd = command.ExecuteReader();
            while (rd.Read())
            {
                object[] rows = {
                    rd[0].ToString(), rd[1].ToString(), rd[2].ToString(), rd[3].ToString(),
                    rd[4].ToString(), rd[5].ToString(), rd[6].ToString(), rd[7].ToString(),
                    rd[8].ToString(), rd[9].ToString(), rd[10].ToString(), rd[11].ToString(),
                    rd[12].ToString()
                };
                // Compared as text, which works because CONVERT(int) in the query yields a plain
                // integer. An item with bm1 = 0 and al = 30 passes SQL but is skipped here, while
                // its pie slice would also have been 0.
                if (rd[1].ToString() != "0")
                {
                    dGvProdBStock.Rows.Add(rows);
                    // Dictionary.Add throws on a duplicate key, so the method fails if two rows
                    // share the same item name. int.Parse cannot fail here, because the value came
                    // from an int column.
                    pieD.Add(rd[0].ToString(), int.Parse(rd[1].ToString()));

                }
            }
            rd.Close();
            dGvProdBStock.ClearSelection();

            // The chart is drawn after the reader is closed, from the entries gathered above, with
            // one entry for each row added to the grid.
            DrawPieProdChart(chartProdBStock, "제품재고", pieD);
        }

        /// <summary>
        /// Sets up dGvOQC with twenty columns (customer, product, transport, number, weight, status
        /// fields, lot, weighing date, eight element columns and moisture) and no rows.
        /// </summary>
        private void gridOQCInit()
        {
            dGvOQC.Rows.Clear();

            // Any code that adds rows must supply values in this column order, including the
            // hidden columns 6 to 9.
            dGvOQC.ColumnCount = 20;
            dGvOQC.Columns[0].Name = "고객";
            dGvOQC.Columns[1].Name = "제품";
            dGvOQC.Columns[2].Name = "운반";
            dGvOQC.Columns[3].Name = "번호";
            dGvOQC.Columns[4].Name = "무게";
            dGvOQC.Columns[5].Name = "직출고";
            dGvOQC.Columns[6].Name = "상태";
            dGvOQC.Columns[7].Name = "상부사진";
            dGvOQC.Columns[8].Name = "옆면사진";
            dGvOQC.Columns[9].Name = "LOT";
            dGvOQC.Columns[10].Name = "계근일";
            dGvOQC.Columns[11].Name = "Cu";
            dGvOQC.Columns[12].Name = "Al";
            dGvOQC.Columns[13].Name = "Li";
            dGvOQC.Columns[14].Name = "Co";
            dGvOQC.Columns[15].Name = "Ni";
            dGvOQC.Columns[16].Name = "Fe";
            dGvOQC.Columns[17].Name = "Mn";
            dGvOQC.Columns[18].Name = "Ca";
            dGvOQC.Columns[19].Name = "Moisture";

            dGvOQC.Columns[0].Width = 230;
            dGvOQC.Columns[1].Width = 150;
            dGvOQC.Columns[2].Width = 130;
            dGvOQC.Columns[3].Width = 80;
            dGvOQC.Columns[4].Width = 70;
            dGvOQC.Columns[5].Width = 80;
            dGvOQC.Columns[6].Width = 80;
            dGvOQC.Columns[7].Width = 100;
            dGvOQC.Columns[8].Width = 100;
            dGvOQC.Columns[9].Width = 130;
            dGvOQC.Columns[10].Width = 150;
            dGvOQC.Columns[11].Width = 60;
            dGvOQC.Columns[12].Width = 60;
            dGvOQC.Columns[13].Width = 60;
            dGvOQC.Columns[14].Width = 60;
            dGvOQC.Columns[15].Width = 60;
            dGvOQC.Columns[16].Width = 60;
            dGvOQC.Columns[17].Width = 60;
            dGvOQC.Columns[18].Width = 60;
            dGvOQC.Columns[19].Width = 80;
            dGvOQC.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvOQC.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dGvOQC.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvOQC.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Status, the two photo columns and LOT are hidden, but they stay in the grid and can
            // still be read by index.
            dGvOQC.Columns[6].Visible = false;
            dGvOQC.Columns[7].Visible = false;
            dGvOQC.Columns[8].Visible = false;
            dGvOQC.Columns[9].Visible = false;

            // The whole grid is read-only, and MultiSelect is not changed here.
            dGvOQC.ReadOnly = true;
        }

        /// <summary>
        /// Sets up dGvShipment with sixteen columns and no rows: destination, product, transport,
        /// number, weight, shipment date, eight element or moisture columns, and LOT last.
        /// </summary>
        private void gridShipmentInit()
        {
            dGvShipment.Rows.Clear();
            dGvShipment.ColumnCount = 16;
            dGvShipment.Columns[0].Name = "출하처";
            dGvShipment.Columns[1].Name = "제품";
            dGvShipment.Columns[2].Name = "운반";
            dGvShipment.Columns[3].Name = "번호";
            dGvShipment.Columns[4].Name = "무게";
            dGvShipment.Columns[5].Name = "출하일";
            dGvShipment.Columns[6].Name = "Cu";
            dGvShipment.Columns[7].Name = "Al";
            dGvShipment.Columns[8].Name = "Li";
            dGvShipment.Columns[9].Name = "Co";
            dGvShipment.Columns[10].Name = "Ni";
            dGvShipment.Columns[11].Name = "Fe";
            dGvShipment.Columns[12].Name = "Mn";
            dGvShipment.Columns[13].Name = "Ca";
            dGvShipment.Columns[14].Name = "Moisture";
            dGvShipment.Columns[15].Name = "LOT";

            dGvShipment.Columns[0].Width = 230;
            dGvShipment.Columns[1].Width = 150;
            dGvShipment.Columns[2].Width = 130;
            dGvShipment.Columns[3].Width = 80;
            dGvShipment.Columns[4].Width = 65;
            dGvShipment.Columns[5].Width = 150;
            dGvShipment.Columns[6].Width = 55;
            dGvShipment.Columns[7].Width = 55;
            dGvShipment.Columns[8].Width = 55;
            dGvShipment.Columns[9].Width = 55;
            dGvShipment.Columns[10].Width = 55;
            dGvShipment.Columns[11].Width = 55;
            dGvShipment.Columns[12].Width = 55;
            dGvShipment.Columns[13].Width = 55;
            dGvShipment.Columns[14].Width = 80;
            dGvShipment.Columns[15].Width = 130;
            dGvShipment.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvShipment.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvShipment.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvShipment.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // LOT is the last column and is hidden, but its value stays in each row.
            dGvShipment.Columns[15].Visible = false;

            // Read-only for every column, unlike dGvShipDetail where only two columns are locked.
            dGvShipment.ReadOnly = true;

            // ---- 폰트 ----
            dGvShipment.Font = new Font("굴림", 9, FontStyle.Bold);

            //DataGridView 1 header 글꼴 변경
            dGvShipment.ColumnHeadersDefaultCellStyle.Font = new Font("굴림", 9, FontStyle.Bold);

            //DataGridView 1 Row header 글꼴 변경
            dGvShipment.RowHeadersDefaultCellStyle.Font = new Font("굴림", 9, FontStyle.Bold);

            //DataGridView row cel 글꼴 변경
            dGvShipment.DefaultCellStyle.Font = new Font("굴림", 9, FontStyle.Bold);
        }

        /// <summary>
        /// Sets up dGvRmInventory as a per-item raw material summary: item, supplier count,
        /// received, stock, input and purchase price. It adds no rows.
        /// </summary>
        private void gridbyItemInit()
        {
            dGvRmInventory.Rows.Clear();
            dGvRmInventory.ColumnCount = 6;
            dGvRmInventory.Columns[0].Name = "품목";
            dGvRmInventory.Columns[1].Name = "업체수";
            dGvRmInventory.Columns[2].Name = "입고";
            dGvRmInventory.Columns[3].Name = "재고";
            dGvRmInventory.Columns[4].Name = "투입";
            dGvRmInventory.Columns[5].Name = "매입가";

            dGvRmInventory.Columns[0].Width = 400;
            dGvRmInventory.Columns[1].Width = 80;
            dGvRmInventory.Columns[2].Width = 80;
            dGvRmInventory.Columns[3].Width = 80;
            dGvRmInventory.Columns[4].Width = 80;
            dGvRmInventory.Columns[5].Width = 80;
            dGvRmInventory.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvRmInventory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvRmInventory.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRmInventory.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The supplier count column is hidden but still takes a value in each row.
            dGvRmInventory.Columns[1].Visible = false;

            dGvRmInventory.ReadOnly = true;
        }

        /// <summary>
        /// Sets up dgvIvtryCus as a per-supplier view with received, stock and input quantities,
        /// read-only and with no rows.
        /// </summary>
        private void gridbyItemCusInit()
        {
            dgvIvtryCus.Rows.Clear();
            dgvIvtryCus.ColumnCount = 4;
            dgvIvtryCus.Columns[0].Name = "매입업체";
            dgvIvtryCus.Columns[1].Name = "입고";
            dgvIvtryCus.Columns[2].Name = "재고";
            dgvIvtryCus.Columns[3].Name = "투입";

            dgvIvtryCus.Columns[0].Width = 400;
            dgvIvtryCus.Columns[1].Width = 80;
            dgvIvtryCus.Columns[2].Width = 80;
            dgvIvtryCus.Columns[3].Width = 80;
            dgvIvtryCus.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dgvIvtryCus.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvIvtryCus.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvIvtryCus.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvIvtryCus.ReadOnly = true;
        }

        /// <summary>
        /// Sets up dGvWarehouse with one column each for received date, supplier, received lot,
        /// received, input and stock quantities, and container. It is read-only and has no rows.
        /// </summary>
        private void gridWarehouseInit()
        {
            dGvWarehouse.Rows.Clear();
            dGvWarehouse.ColumnCount = 7;
            dGvWarehouse.Columns[0].Name = "입고날짜";
            dGvWarehouse.Columns[1].Name = "매입업체";
            dGvWarehouse.Columns[2].Name = "입고로트";
            dGvWarehouse.Columns[3].Name = "입고량";
            dGvWarehouse.Columns[4].Name = "투입량";
            dGvWarehouse.Columns[5].Name = "재고량";
            dGvWarehouse.Columns[6].Name = "용기";

            dGvWarehouse.Columns[0].Width = 100;
            dGvWarehouse.Columns[1].Width = 150;
            dGvWarehouse.Columns[2].Width = 100;
            dGvWarehouse.Columns[3].Width = 80;
            dGvWarehouse.Columns[4].Width = 80;
            dGvWarehouse.Columns[5].Width = 80;
            dGvWarehouse.Columns[6].Width = 60;
            dGvWarehouse.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvWarehouse.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvWarehouse.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvWarehouse.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dGvWarehouse.ReadOnly = true;
        }
        #endregion

    }
}
