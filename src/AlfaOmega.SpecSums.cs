/*
 * Fills the AlfaOmega form's stock and shipment grids with totals read from SQL Server over the
 * shared Login.Conn connection, and passes per-spec totals to DrawPieProdChart for pie charts.
 * Each method first resets its grid's columns and styles, then runs one or more queries, mostly
 * turning NULL values into 0 in SQL before int.Parse reads the text. The shipment summaries group
 * weights by spec and map each spec name to a column of a one-row DataTable that lists the
 * accepted names. They collect spec-to-weight pairs whose share of the total becomes a percentage
 * column. Each reader is closed before the next command runs on the same connection, because a
 * SqlConnection without multiple active result sets allows only one open reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
 
namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        // 제품명별 창고재고 보기
        private void gridProdStockM(string item, string sdate, string edate)
        {
            // Rows are emptied before ColumnCount is set, so the method can be called again and
            // again and each time ends with freshly named columns holding only the current query
            // rows.
            this.dGvProdStockM.Rows.Clear();

            // Setting ColumnCount on an unbound grid adds or removes text columns until there are
            // exactly ten, so repeated calls reuse the same columns and only rename and resize
            // them below.
            this.dGvProdStockM.ColumnCount = 10;
            this.dGvProdStockM.Columns[0].Name = "제품";
            this.dGvProdStockM.Columns[1].Name = "12Ø이상";
            this.dGvProdStockM.Columns[2].Name = "12Ø이하";
            this.dGvProdStockM.Columns[3].Name = "12Ø드럼";
            this.dGvProdStockM.Columns[4].Name = "륨저가";
            this.dGvProdStockM.Columns[5].Name = "륨고가";
            this.dGvProdStockM.Columns[6].Name = "고철";
            this.dGvProdStockM.Columns[7].Name = "와류고철";
            this.dGvProdStockM.Columns[8].Name = "콘덴서";
            this.dGvProdStockM.Columns[9].Name = "아연";

            this.dGvProdStockM.Columns[0].Width = 300;
            this.dGvProdStockM.Columns[1].Width = 87;
            this.dGvProdStockM.Columns[2].Width = 87;
            this.dGvProdStockM.Columns[3].Width = 87;
            this.dGvProdStockM.Columns[4].Width = 85;
            this.dGvProdStockM.Columns[5].Width = 85;
            this.dGvProdStockM.Columns[6].Width = 60;
            this.dGvProdStockM.Columns[7].Width = 88;
            this.dGvProdStockM.Columns[8].Width = 85;
            this.dGvProdStockM.Columns[9].Width = 60;

            this.dGvProdStockM.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            this.dGvProdStockM.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGvProdStockM.MultiSelect = true;

            this.dGvProdStockM.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvProdStockM.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvProdStockM.AllowUserToAddRows = false;
            // The row template height applies to rows added afterwards, which is why it is set
            // before the query fills the grid.
            this.dGvProdStockM.RowTemplate.Height = 30;


            this.dGvProdStockM.Rows.Clear();
            string query, prodwhere;

            // prodwhere keeps only items with some stock. Each of the nine quantity columns is
            // read as 0 when NULL, converted to int and summed. Example: pi12up 5 with all others
            // NULL gives 5 > 0 and the item is listed; an item with every column NULL gives 0 and
            // is dropped.
            prodwhere =
                "(IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) "
                + "+ IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) "
                + "+ IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) "
                + "+ IIF(allow IS NULL, 0, CONVERT(int, allow)) "
                + "+ IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) "
                + "+ IIF(fe IS NULL, 0, CONVERT(int, fe)) "
                + "+ IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) "
                + "+ IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) "
                + "+ IIF(zinc IS NULL, 0, CONVERT(int, zinc)) ) > 0 ";

            query = string.Empty;
            // The SELECT repeats the same NULL-to-0 conversions, so columns 1 to 9 never come back
            // as NULL, and rows are sorted by item name. The aliases are for readability only,
            // because the loop reads the columns by position.
            query =
            "SELECT item 제품명,"
            + "IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) '12Ø이상', "
            + "IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) '12Ø이하', "
            + "IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) '12Ø이하드럼' , "
            + "IIF(allow IS NULL, 0, CONVERT(int, allow)) 륨저가, "
            + "IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) 륨고가, "
            + "IIF(fe IS NULL, 0, CONVERT(int, fe)) 고철, "
            + "IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) 와류고철, "
            + "IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) 콘덴서, "
            + "IIF(zinc IS NULL, 0, CONVERT(int, zinc)) 아연 "
            + "FROM TB_ProductSum WHERE " + prodwhere + "ORDER BY item ";

            // Login.Conn must already be open when this runs, and it is shared, so the reader is
            // closed after the loop to let the next command use the connection.
            SqlCommand cmd = new SqlCommand(query, Login.Conn);
            SqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                // Column 0 is the item name. Columns 1 to 9 are parsed back to int and formatted
                // with "#,###", which adds group separators and prints zero as an empty cell.
                // Example: 1234567 becomes "1,234,567" and 0 becomes "".
                object[] row = { reader[0].ToString(),
                                string.Format("{0:#,###}", int.Parse(reader[1].ToString()) ),
                                string.Format("{0:#,###}", int.Parse(reader[2].ToString()) ),
                                string.Format("{0:#,###}", int.Parse(reader[3].ToString()) ),
                                string.Format("{0:#,###}", int.Parse(reader[4].ToString()) ),
                                string.Format("{0:#,###}", int.Parse(reader[5].ToString()) ),
                                string.Format("{0:#,###}", int.Parse(reader[6].ToString()) ),
                                string.Format("{0:#,###}", int.Parse(reader[7].ToString()) ),
                                string.Format("{0:#,###}", int.Parse(reader[8].ToString()) ),
                                string.Format("{0:#,###}", int.Parse(reader[9].ToString()) ),
                                 };
                this.dGvProdStockM.Rows.Add(row);
            }
            reader.Close();
            this.dGvProdStockM.ClearSelection();

        }

        /// <summary>
        /// Builds the dashboard shipment grid in three blocks. The first lists per-spec totals from
        /// TB_ShipNonBat with their percentage share. The second is a direct-shipment row from
        /// TB_Weight followed by a subtotal. The third lists the current year's per-product totals
        /// from TB_Shipment, a subtotal and a grand total.
        /// </summary>
        private void gridBoardSpecShipSum()
        {
            dGvDashShip.Rows.Clear(); 

            this.dGvDashShip.ColumnCount = 3;
            this.dGvDashShip.Columns[0].Name = "스펙";
            this.dGvDashShip.Columns[1].Name = "누적";
            this.dGvDashShip.Columns[2].Name = "비율";

            this.dGvDashShip.Columns[0].Width = 150;
            this.dGvDashShip.Columns[1].Width = 100;
            this.dGvDashShip.Columns[2].Width = 100;

            // Fill mode makes the grid compute its column widths so that the columns fill the
            // whole grid width.
            this.dGvDashShip.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dGvDashShip.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            this.dGvDashShip.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGvDashShip.MultiSelect = true;

            this.dGvDashShip.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvDashShip.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvDashShip.AllowUserToAddRows = false;
            this.dGvDashShip.RowTemplate.Height = 20;

            dGvDashShip.Rows.Clear();
            // dt holds one row with one int column per accepted spec name, each starting at 0. The
            // loop below uses it to decide which specs are accepted, and its single row receives
            // each matched total.
            DataTable dt = new DataTable();
            DataRow drNew = dt.NewRow();

            dt.Columns.Add("이상", typeof(int));
            drNew["이상"] = 0;

            dt.Columns.Add("이하", typeof(int));
            drNew["이하"] = 0;

            dt.Columns.Add("드럼", typeof(int));
            drNew["드럼"] = 0;

            dt.Columns.Add("륨저가", typeof(int));
            drNew["륨저가"] = 0;

            dt.Columns.Add("륨고가", typeof(int));
            drNew["륨고가"] = 0;

            dt.Columns.Add("고철", typeof(int));
            drNew["고철"] = 0;

            dt.Columns.Add("와류고철", typeof(int));
            drNew["와류고철"] = 0;

            dt.Columns.Add("콘덴서", typeof(int));
            drNew["콘덴서"] = 0;

            dt.Columns.Add("아연", typeof(int));
            drNew["아연"] = 0;

            dt.Rows.Add(drNew);
            string query;
            // GROUP BY spec returns each spec only once, so the dic.Add calls below never meet a
            // duplicate key. Weights are converted to int before summing.
            query =
    "SELECT spec 제품스펙 , SUM(CONVERT(int,weight)) 합계 FROM TB_ShipNonBat GROUP BY spec ORDER BY spec";

            SqlCommand cmd = new SqlCommand(query, Login.Conn);
            SqlDataReader reader = cmd.ExecuteReader();
            Dictionary<string, int> dic = new Dictionary<string, int>();
            // iSum totals only the matched specs and becomes the denominator of every percentage.
            int iSum = 0;
            try
            {
            while (reader.Read())
            {
                // Specs whose total is zero or negative are skipped, so they get no grid row and
                // no share, and they add nothing to iSum.
                if (int.Parse(reader[1].ToString()) > 0)
                {
                    string colName = reader[0].ToString();
                    // Removing "12Ø" turns a spec such as "12Ø이상" into the column name "이상". Specs
                    // without that text, such as "고철", are used unchanged.
                    colName = colName.Replace("12Ø", "");
                    // The filter "[이상] <= 0 or [이상] >= 0" is true for any non-null int, so it
                    // selects the single row whenever the column exists. The brackets allow
                    // non-ASCII column names. A spec with no matching column makes Select throw,
                    // and because this try has only a finally, the exception leaves the method
                    // after the reader closes.
                    string strFilter = string.Format("[{0}] <= 0 or [{0}] >= 0 ", colName);
                    DataRow[] drs = dt.Select(strFilter);
                    if (drs.Length > 0)
                    {
                        // The string total is converted to the column's int type on assignment.
                        // dic keeps the original spec text as its key, "12Ø" included.
                        drs[0][colName] = reader[1].ToString();
                        dic.Add(reader[0].ToString(), int.Parse(reader[1].ToString()));

                        // 상단 데이터 그리드에 있는 데이터 스펙합계
                        iSum += int.Parse(reader[1].ToString());
                    }
                    dt.AcceptChanges();
                }
            }
            }
            finally
            {
                // finally closes the reader even when parsing or Select fails, which frees the
                // shared connection for later queries.
                reader.Close();
            }

            foreach (KeyValuePair<string, int> kvp in dic)
            {
                // Float division followed by one-decimal rounding gives the share of iSum.
                // Example: 1 of 3 gives 33.33, rounded to 33.3 and shown as "33.3%". 300 of 1200
                // gives 25 and prints as "25%". iSum is positive whenever dic has entries, because
                // both are updated together.
                double dbfRate = Math.Round(((float)kvp.Value / iSum) * 100, 1);
                string rate = dbfRate.ToString() + "%";
                // "{0:N1}" prints the weight with group separators and one decimal place, so 1234
                // becomes "1,234.0".
                dGvDashShip.Rows.Add(new object[] { kvp.Key, string.Format("{0:N1}", kvp.Value), rate, });
            }


            //직출하데이터
            query =
       "SELECT SUM(CONVERT(int,weight)) sum FROM TB_Weight WHERE direct = 'Y'" ;
            // With no GROUP BY, the SUM returns exactly one row, and its value is NULL when no row
            // has direct = 'Y'. The DBNull check turns that into 0, so the 직출하 row is still added.
            cmd = new SqlCommand(query, Login.Conn);
            reader = cmd.ExecuteReader();
            int sumWei = 0;
            while (reader.Read()) {
                int iWeight;
                iWeight = reader[0] != DBNull.Value ? int.Parse(reader[0].ToString()) : 0;
                dGvDashShip.Rows.Add(new object[] { "직출하", string.Format("{0:N1}", iWeight), string.Empty });
                sumWei += iWeight;
            }
            reader.Close();
            // The first 합계 row adds the matched spec total iSum to the direct-shipment weight.
            dGvDashShip.Rows.Add(new object[] { "합계", string.Format("{0:N1}", iSum + sumWei), string.Empty });


            // SQL Server SUBSTRING with start 0 returns only the first four characters. Example:
            // "2025-03-01" gives "2025", so only shipments dated in the current year are summed.
            query =
    "SELECT product, SUM(CONVERT(int,weight)) sum FROM TB_Shipment WHERE SUBSTRING(date,0,5) = @year GROUP BY product ORDER BY product";

            cmd = new SqlCommand(query, Login.Conn);
            // The year goes in as a parameter, for example "2025", and is compared with the
            // leading characters of the date text.
            cmd.Parameters.AddWithValue("@year", DateTime.Now.Year.ToString());
            reader = cmd.ExecuteReader();
            int iResult = 0;
            while (reader.Read())
            {
                dGvDashShip.Rows.Add(new object[] { reader[0].ToString(), string.Format("{0:N1}", int.Parse(reader[1].ToString())), string.Empty });
                // iResult adds up each listed product's weight for the current year.
                iResult += int.Parse(reader[1].ToString());
            }
            dGvDashShip.Rows.Add(new object[] { "합계", string.Format("{0:N1}", iResult), string.Empty });

            // 총합계 adds iResult to iSum. The direct-shipment weight counts only in the first 합계
            // row.
            dGvDashShip.Rows.Add(new object[] { "총합계", string.Format("{0:N1}", iResult + iSum), string.Empty });

            reader.Close();
            this.dGvDashShip.ClearSelection();

        }

        // 제품스펙별 출하결산 (전저가)
        private void gridSpecShipSum()
        {
            // Uses the same spec-to-column mapping over TB_ShipNonBat as the dashboard, but rounds
            // rates to whole percents and also sends the totals to a pie chart. Any exception is
            // shown in a message box instead of being passed up.
            dGvSpecShipSum.Rows.Clear();

            this.dGvSpecShipSum.ColumnCount = 3;
            this.dGvSpecShipSum.Columns[0].Name = "스펙";
            this.dGvSpecShipSum.Columns[1].Name = "누적";
            this.dGvSpecShipSum.Columns[2].Name = "비율";

            this.dGvSpecShipSum.Columns[0].Width = 120;
            this.dGvSpecShipSum.Columns[1].Width = 87;
            this.dGvSpecShipSum.Columns[2].Width = 87;

            this.dGvSpecShipSum.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            this.dGvSpecShipSum.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGvSpecShipSum.MultiSelect = true;

            this.dGvSpecShipSum.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvSpecShipSum.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvSpecShipSum.AllowUserToAddRows = false;
            this.dGvSpecShipSum.RowTemplate.Height = 30;

            dGvSpecShipSum.Rows.Clear();
            DataTable dt = new DataTable();
            DataRow drNew = dt.NewRow();

            dt.Columns.Add("이상", typeof(int));
            drNew["이상"] = 0;

            dt.Columns.Add("이하", typeof(int));
            drNew["이하"] = 0;

            dt.Columns.Add("드럼", typeof(int));
            drNew["드럼"] = 0;

            dt.Columns.Add("륨저가", typeof(int));
            drNew["륨저가"] = 0;

            dt.Columns.Add("륨고가", typeof(int));
            drNew["륨고가"] = 0;

            dt.Columns.Add("고철", typeof(int));
            drNew["고철"] = 0;

            dt.Columns.Add("와류고철", typeof(int));
            drNew["와류고철"] = 0;

            dt.Columns.Add("콘덴서", typeof(int));
            drNew["콘덴서"] = 0;

            dt.Columns.Add("아연", typeof(int));
            drNew["아연"] = 0;

            dt.Rows.Add(drNew);
            string query;
            query =
    "SELECT spec 제품스펙 , SUM(CONVERT(int,weight)) 합계 FROM TB_ShipNonBat GROUP BY spec ORDER BY spec";

            SqlCommand cmd = new SqlCommand(query, Login.Conn);
            SqlDataReader reader = cmd.ExecuteReader();
            Dictionary<string, int> dic = new Dictionary<string, int>();
            int iSum = 0;

            try
            {
                while (reader.Read())
                {
                    // Here iSum is incremented after the column lookup rather than inside it.
                    // Because Select throws for an unknown column, reaching that line means the
                    // spec was also added to dic.
                    if (int.Parse(reader[1].ToString()) > 0)
                    {
                        string colName = reader[0].ToString();
                        colName = colName.Replace("12Ø", "");
                        string strFilter = string.Format("[{0}] <= 0 or [{0}] >= 0 ", colName);
                        DataRow[] drs = dt.Select(strFilter);
                        if (drs.Length > 0)
                        {
                            drs[0][colName] = reader[1].ToString();
                            dic.Add(reader[0].ToString(), int.Parse(reader[1].ToString()));
                        }
                        dt.AcceptChanges();

                        // 상단 데이터 그리드에 있는 데이터 스펙합계
                        iSum += int.Parse(reader[1].ToString());
                    }
                }
                // The reader is closed inside the try before the rows and chart are built. The
                // catch closes it again, which does no harm on a closed SqlDataReader.
                reader.Close();

                foreach (KeyValuePair<string, int> kvp in dic)
                {
                    // Math.Round with no digit count rounds to a whole number and sends midpoints
                    // to the even neighbour. 1 of 3 gives "33%", and a share of exactly 12.5 gives
                    // "12%".
                    double dbfRate = Math.Round(((float)kvp.Value / iSum) * 100);
                    string strRate = dbfRate.ToString() + "%";
                    // "#,###" shows 15000 as "15,000". A zero cannot occur here, because only
                    // positive totals reach dic.
                    dGvSpecShipSum.Rows.Add(new object[] { kvp.Key, string.Format("{0:#,###}", int.Parse(kvp.Value.ToString())), strRate, });
                }


                // The same spec-to-weight dictionary that filled the grid goes to DrawPieProdChart
                // together with the target chart and its title.
                DrawPieProdChart(this.chartProdSpecSum, "제품스펙별 출하합계", dic);
                this.dGvSpecShipSum.ClearSelection();


            }
            catch (Exception e1)
            {
                reader.Close();
                MessageBox.Show(e1.Message);
            }

        }

        // 제품스펙별 출하결산 (BM)
        private void gridSpecShipBSum()
        {
            // Works like gridSpecShipSum but reads TB_ShipBat, whose specs map to twelve columns
            // from BM1 to 더스트. Exceptions are not caught here; finally only closes the reader.
            dGvSpecShipBSum.Rows.Clear();

            this.dGvSpecShipBSum.ColumnCount = 3;
            this.dGvSpecShipBSum.Columns[0].Name = "스펙";
            this.dGvSpecShipBSum.Columns[1].Name = "누적";
            this.dGvSpecShipBSum.Columns[2].Name = "비율";

            this.dGvSpecShipBSum.Columns[0].Width = 120;
            this.dGvSpecShipBSum.Columns[1].Width = 87;
            this.dGvSpecShipBSum.Columns[2].Width = 87;

            this.dGvSpecShipBSum.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            this.dGvSpecShipBSum.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGvSpecShipBSum.MultiSelect = true;

            this.dGvSpecShipBSum.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvSpecShipBSum.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvSpecShipBSum.AllowUserToAddRows = false;
            this.dGvSpecShipBSum.RowTemplate.Height = 30;

            dGvSpecShipBSum.Rows.Clear();
            DataTable dt = new DataTable();
            DataRow drNew = dt.NewRow();

            // These columns set which spec names are accepted. A TB_ShipBat spec whose text does
            // not match one of them makes Select throw.
            dt.Columns.Add("BM1", typeof(int));
            drNew["BM1"] = 0;

            dt.Columns.Add("BM2", typeof(int));
            drNew["BM2"] = 0;

            dt.Columns.Add("BM3", typeof(int));
            drNew["BM3"] = 0;

            dt.Columns.Add("BM4", typeof(int));
            drNew["BM4"] = 0;

            dt.Columns.Add("BM5", typeof(int));
            drNew["BM5"] = 0;

            dt.Columns.Add("BM6", typeof(int));
            drNew["BM6"] = 0;

            dt.Columns.Add("Al", typeof(int));
            drNew["Al"] = 0;

            dt.Columns.Add("CU", typeof(int));
            // drNew["Cu"] finds the column added as "CU", because DataColumnCollection falls back
            // to a case-insensitive name match.
            drNew["Cu"] = 0;

            dt.Columns.Add("혼합물", typeof(int));
            drNew["혼합물"] = 0;

            dt.Columns.Add("분리막", typeof(int));
            drNew["분리막"] = 0;

            dt.Columns.Add("철", typeof(int));
            drNew["철"] = 0;

            dt.Columns.Add("더스트", typeof(int));
            drNew["더스트"] = 0;

            dt.Rows.Add(drNew);
            string query;
            query =
    "SELECT spec 제품스펙 , SUM(CONVERT(int,weight)) 합계 FROM TB_ShipBat GROUP BY spec ORDER BY spec";

            SqlCommand cmd = new SqlCommand(query, Login.Conn);
            SqlDataReader reader = cmd.ExecuteReader();
            Dictionary<string, int> dic = new Dictionary<string, int>();
            int iSum = 0;
            try
            {
            while (reader.Read())
            {
                if (int.Parse(reader[1].ToString()) > 0)
                {
                    string colName = reader[0].ToString();
                    // Spec names without "12Ø" pass through unchanged.
                    colName = colName.Replace("12Ø", "");
                    string strFilter = string.Format("[{0}] <= 0 or [{0}] >= 0 ", colName);
                    DataRow[] drs = dt.Select(strFilter);
                    if (drs.Length > 0)
                    {
                        drs[0][colName] = reader[1].ToString();
                        dic.Add(reader[0].ToString(), int.Parse(reader[1].ToString()));
                    }
                    dt.AcceptChanges();

                    // 상단 데이터 그리드에 있는 데이터 스펙합계
                    iSum += int.Parse(reader[1].ToString());
                }
            }
            }
            finally
            {
                reader.Close();
            }

            foreach (KeyValuePair<string, int> kvp in dic)
            {
                // Rounding to whole percents works as in gridSpecShipSum. iSum is positive
                // whenever dic is non-empty, so the division only runs with a non-zero
                // denominator.
                double dbfRate = Math.Round(((float)kvp.Value / iSum) * 100);
                string strRate = dbfRate.ToString() + "%";
                // Totals are written with plain ToString, so 15000 appears with no separators,
                // unlike the grid from gridSpecShipSum.
                dGvSpecShipBSum.Rows.Add(new object[] { kvp.Key, kvp.Value.ToString(), strRate, });
            }

            DrawPieProdChart(this.chartProdSpecBSum, "제품스펙별 출하합계", dic);
            this.dGvSpecShipBSum.ClearSelection();

        }

        // 전저가 스펙별 재고 (전저가)
        private void gridProdSpecStock()
        {
            // Shows the stock total of each spec across all of TB_ProductSum with its share of the
            // overall stock, in a grid and in a pie chart.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dGvProdSpecStock.Rows.Clear();


            this.dGvProdSpecStock.ColumnCount = 3;
            this.dGvProdSpecStock.Columns[0].Name = "스펙";
            this.dGvProdSpecStock.Columns[1].Name = "누적";
            this.dGvProdSpecStock.Columns[2].Name = "비율";

            this.dGvProdSpecStock.Columns[0].Width = 120;
            this.dGvProdSpecStock.Columns[1].Width = 87;
            this.dGvProdSpecStock.Columns[2].Width = 87;

            this.dGvProdSpecStock.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            this.dGvProdSpecStock.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGvProdSpecStock.MultiSelect = true;

            this.dGvProdSpecStock.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvProdSpecStock.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvProdSpecStock.AllowUserToAddRows = false;
            this.dGvProdSpecStock.RowTemplate.Height = 30;


            dGvProdSpecStock.Rows.Clear();
            string query;
            // An aggregate with no GROUP BY returns exactly one row even for an empty table. IIF
            // turns each NULL sum into 0, so all nine columns parse as integers.
            query =
            "SELECT"
            + " IIF(SUM(CONVERT(int,pi12up)) IS NULL, 0, SUM(CONVERT(int,pi12up))), " //12x이상
            + "IIF(SUM(CONVERT(int,pi12down)) IS NULL, 0, SUM(CONVERT(int,pi12down))), " //12x이하
            + "IIF(SUM(CONVERT(int, pi12downdrum)) IS NULL, 0, SUM(CONVERT(int, pi12downdrum)))," //12x이하 드럼
            + "IIF(SUM(CONVERT(int, allow)) IS NULL, 0, SUM(CONVERT(int, allow))), "  //륨저가
            + "IIF(SUM(CONVERT(int, alhigh)) IS NULL, 0, SUM(CONVERT(int, alhigh))), "  //륨 고가
            + "IIF(SUM(CONVERT(int, fe)) IS NULL, 0, SUM(CONVERT(int, fe))), "   //고철
            + "IIF(SUM(CONVERT(int, magnetfe)) IS NULL, 0, SUM(CONVERT(int, magnetfe))), "  //와류고철
            + "IIF(SUM(CONVERT(int, capacitor)) IS NULL, 0, SUM(CONVERT(int, capacitor))), "  //콘덴서
            + "IIF(SUM(CONVERT(int, zinc)) IS NULL, 0, SUM(CONVERT(int, zinc))) " //아연
            + "FROM TB_ProductSum";

            SqlCommand cmd = new SqlCommand(query, Login.Conn);
            SqlDataReader reader = cmd.ExecuteReader();
            int iTotalStock = 0;
            while (reader.Read())
            {
                // iTotalStock is the sum of the nine column totals and serves as the denominator
                // of every share.
                iTotalStock = int.Parse(reader[0].ToString()) + int.Parse(reader[1].ToString()) +
                                        int.Parse(reader[2].ToString()) + int.Parse(reader[3].ToString()) +
                                        int.Parse(reader[4].ToString()) + int.Parse(reader[5].ToString()) +
                                        int.Parse(reader[6].ToString()) + int.Parse(reader[7].ToString()) + int.Parse(reader[8].ToString());
                // The loop body runs once for the single aggregate row, so each key is added only
                // once. The keys keep the "12Ø" spelling used in the spec names.
                dic.Add("12Ø이상", (int.Parse(reader[0].ToString())));
                dic.Add("12Ø이하", (int.Parse(reader[1].ToString())));
                dic.Add("12Ø이하드럼", (int.Parse(reader[2].ToString())));
                dic.Add("륨저가", (int.Parse(reader[3].ToString())));
                dic.Add("륨고가", (int.Parse(reader[4].ToString())));
                dic.Add("고철", (int.Parse(reader[5].ToString())));
                dic.Add("와류고철", (int.Parse(reader[6].ToString())));
                dic.Add("콘덴서", (int.Parse(reader[7].ToString())));
                dic.Add("아연", (int.Parse(reader[8].ToString())));
            }
            reader.Close();

            foreach (KeyValuePair<string, int> kvp in dic)
            {
                // If all nine totals are 0, dividing 0f by 0 gives NaN instead of throwing, and
                // the rate text becomes NaN followed by %. Otherwise, for example, 250 of 1000
                // gives "25%".
                double dbfRate = Math.Round(((float)kvp.Value / iTotalStock) * 100);
                string strRate = dbfRate.ToString() + "%";
                // "#,###" formats a zero total as an empty cell, but that spec's row and rate
                // still appear.
                dGvProdSpecStock.Rows.Add(new object[] { kvp.Key, string.Format("{0:#,###}", int.Parse(kvp.Value.ToString())), strRate, });
            }
            this.dGvProdSpecStock.ClearSelection();





            // All nine entries go to the pie chart, zeros included.
            DrawPieProdChart(this.chartProdStockSum, "제품스펙별 재고현황", dic);
        }

        // 전저가 스펙별 재고 (BM)
        private void gridProdSpecBStock()
        {
            // Works like gridProdSpecStock over the twelve columns of TB_ProductBSum, with keys
            // spelled like the BM spec names.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dGvProdSpecBStock.Rows.Clear();


            this.dGvProdSpecBStock.ColumnCount = 3;
            this.dGvProdSpecBStock.Columns[0].Name = "스펙";
            this.dGvProdSpecBStock.Columns[1].Name = "누적";
            this.dGvProdSpecBStock.Columns[2].Name = "비율";

            this.dGvProdSpecBStock.Columns[0].Width = 120;
            this.dGvProdSpecBStock.Columns[1].Width = 87;
            this.dGvProdSpecBStock.Columns[2].Width = 87;

            this.dGvProdSpecBStock.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            this.dGvProdSpecBStock.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGvProdSpecBStock.MultiSelect = true;

            this.dGvProdSpecBStock.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvProdSpecBStock.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvProdSpecBStock.AllowUserToAddRows = false;
            this.dGvProdSpecBStock.RowTemplate.Height = 30;


            dGvProdSpecBStock.Rows.Clear();
            string query;
            query =
            "SELECT"
            + " IIF(SUM(CONVERT(int, bm1)) IS NULL, 0, SUM(CONVERT(int, bm1))), "
            + "IIF(SUM(CONVERT(int, bm2)) IS NULL, 0, SUM(CONVERT(int, bm2))), "
            + "IIF(SUM(CONVERT(int, bm3)) IS NULL, 0, SUM(CONVERT(int, bm3))),"
            + "IIF(SUM(CONVERT(int, bm4)) IS NULL, 0, SUM(CONVERT(int, bm4))), "
            + "IIF(SUM(CONVERT(int, bm5)) IS NULL, 0, SUM(CONVERT(int, bm5))), "
            + "IIF(SUM(CONVERT(int, bm6)) IS NULL, 0, SUM(CONVERT(int, bm6))), "
            + "IIF(SUM(CONVERT(int, al)) IS NULL, 0, SUM(CONVERT(int, al))), "
            + "IIF(SUM(CONVERT(int, cu)) IS NULL, 0, SUM(CONVERT(int, cu))), "
            + "IIF(SUM(CONVERT(int, mix)) IS NULL, 0, SUM(CONVERT(int, mix))), "
            + "IIF(SUM(CONVERT(int, sep)) IS NULL, 0, SUM(CONVERT(int, sep))), "
            + "IIF(SUM(CONVERT(int, fe)) IS NULL, 0, SUM(CONVERT(int, fe))), "
            + "IIF(SUM(CONVERT(int, dust)) IS NULL, 0, SUM(CONVERT(int, dust))) "
            + "FROM TB_ProductBSum";

            SqlCommand cmd = new SqlCommand(query, Login.Conn);
            SqlDataReader reader = cmd.ExecuteReader();
            int iTotalStock = 0;
            while (reader.Read())
            {
                // The twelve column totals add up to iTotalStock. Example: bm1 100, al 300 and the
                // rest 0 give 400, so BM1 shows 25% and Al 75%.
                iTotalStock = int.Parse(reader[0].ToString()) + int.Parse(reader[1].ToString()) +
                                        int.Parse(reader[2].ToString()) + int.Parse(reader[3].ToString()) +
                                        int.Parse(reader[4].ToString()) + int.Parse(reader[5].ToString()) +
                                        int.Parse(reader[6].ToString()) + int.Parse(reader[7].ToString()) + int.Parse(reader[8].ToString()) + int.Parse(reader[9].ToString()) + 
                                        int.Parse(reader[10].ToString()) + int.Parse(reader[11].ToString());
                dic.Add("BM1", (int.Parse(reader[0].ToString())));
                dic.Add("BM2", (int.Parse(reader[1].ToString())));
                dic.Add("BM3", (int.Parse(reader[2].ToString())));
                dic.Add("BM4", (int.Parse(reader[3].ToString())));
                dic.Add("BM5", (int.Parse(reader[4].ToString())));
                dic.Add("BM6", (int.Parse(reader[5].ToString())));
                dic.Add("Al", (int.Parse(reader[6].ToString())));
                dic.Add("Cu", (int.Parse(reader[7].ToString())));
                dic.Add("혼합물", (int.Parse(reader[8].ToString())));
                dic.Add("분리막", (int.Parse(reader[9].ToString())));
                dic.Add("철", (int.Parse(reader[10].ToString())));
                dic.Add("더스트", (int.Parse(reader[11].ToString())));
            }
            reader.Close();

            foreach (KeyValuePair<string, int> kvp in dic)
            {
                double dbfRate = Math.Round(((float)kvp.Value / iTotalStock) * 100);
                string strRate = dbfRate.ToString() + "%";
                // Values print with plain ToString, so a zero total shows as "0" here rather than
                // as an empty cell.
                dGvProdSpecBStock.Rows.Add(new object[] { kvp.Key, kvp.Value.ToString(), strRate, });
            }
            this.dGvProdSpecBStock.ClearSelection();

            // The chart receives all twelve entries, zero totals included.
            DrawPieProdChart(this.chartProdStockBSum, "제품스펙별 재고현황", dic);
        }
    }


}
