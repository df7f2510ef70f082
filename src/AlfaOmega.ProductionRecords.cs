/*
 * Fills the production dashboard and report grids of the AlfaOmega form from SQL Server tables
 * through the shared Login.Conn connection, and draws a doughnut chart from a name-to-value
 * dictionary. The stock and detail grid methods reset their columns and style, run one query, add
 * a row per record and end with a total row. gridProdRpt and gridProdRpt2 list report dates or
 * weeks newest first, then pass the first row's text on to the detail grid methods. The form field
 * bWeekDay switches each report method between a week range read from the selected row of a period
 * grid and a single-day text match. The two lot-in methods also store an input cost and a total
 * input weight in gProdCost and gLotinWeight, so whichever runs last sets them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Excel = Microsoft.Office.Interop.Excel;
namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// Shows the accumulated quantity of nine product specs from TB_ProductSum with each one's
        /// share of the grand total, then a 합계 row. The dictionary keeps the specs in insertion
        /// order, which is the order the rows appear in.
        /// </summary>
        void gridBoardProdSpecStock()
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dGvDashProd.Rows.Clear();
            // Resets the grid to exactly three columns, so the indexes used below stay fixed when
            // the method runs again.
            dGvDashProd.ColumnCount = 3;
            dGvDashProd.Columns[0].Name = "스펙";
            dGvDashProd.Columns[1].Name = "누적";
            dGvDashProd.Columns[2].Name = "비율";
            dGvDashProd.Columns[0].Width = 150;
            dGvDashProd.Columns[1].Width = 100;
            dGvDashProd.Columns[2].Width = 100;

            dGvDashProd.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvDashProd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvDashProd.MultiSelect = true;
            dGvDashProd.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvDashProd.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; // 컨텐츠 가운데로
            dGvDashProd.AllowUserToAddRows = false;
            dGvDashProd.RowTemplate.Height = 21;
            dGvDashProd.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill; // 모든컬럼 너비 

            dGvDashProd.Rows.Clear();
            string stCmd = string.Empty;
            // The aggregate has no GROUP BY, so the query returns exactly one row even on an empty
            // table, and each IIF turns a NULL sum into 0 so that int.Parse below gets a number.
            stCmd = "SELECT IIF(SUM(CONVERT(int,pi12up)) IS NULL, 0, SUM(CONVERT(int,pi12up))), IIF(SUM(CONVERT(int,pi12down)) IS NULL, 0, SUM(CONVERT(int,pi12down))), IIF(SUM(CONVERT(int, pi12downdrum)) IS NULL, 0, SUM(CONVERT(int, pi12downdrum))),IIF(SUM(CONVERT(int, allow)) IS NULL, 0, SUM(CONVERT(int, allow))), IIF(SUM(CONVERT(int, alhigh)) IS NULL, 0, SUM(CONVERT(int, alhigh))), IIF(SUM(CONVERT(int, fe)) IS NULL, 0, SUM(CONVERT(int, fe))), IIF(SUM(CONVERT(int, magnetfe)) IS NULL, 0, SUM(CONVERT(int, magnetfe))), IIF(SUM(CONVERT(int, capacitor)) IS NULL, 0, SUM(CONVERT(int, capacitor))), IIF(SUM(CONVERT(int, zinc)) IS NULL, 0, SUM(CONVERT(int, zinc))) FROM TB_ProductSum ";
            SqlCommand cmd = new SqlCommand(stCmd, Login.Conn);
            SqlDataReader rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                object[] row = { rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString(), rdr[3].ToString(), rdr[4].ToString(), rdr[5].ToString(), rdr[6].ToString(), rdr[7].ToString(), rdr[8].ToString() };
                // Keys are added once per row read; with the single row the query yields, no key
                // repeats and Add does not throw.
                dic.Add("12Ø이상", int.Parse(rdr[0].ToString()));
                dic.Add("12Ø이하", int.Parse(rdr[1].ToString()));
                dic.Add("12Ø이하드럼", int.Parse(rdr[2].ToString()));
                dic.Add("륨저가", int.Parse(rdr[3].ToString()));
                dic.Add("륨고가", int.Parse(rdr[4].ToString()));
                dic.Add("고철", int.Parse(rdr[5].ToString()));
                dic.Add("와류고철", int.Parse(rdr[6].ToString()));
                dic.Add("콘덴서", int.Parse(rdr[7].ToString()));
                dic.Add("아연", int.Parse(rdr[8].ToString()));
            }
            int iSum = dic.Sum(x => x.Value);
            foreach (var item in dic)
            {
                // Share as a whole percent: a value of 250 out of a total of 1,000 gives 25.
                // Math.Round rounds halves to even, so 12.5 becomes 12, and the rounded shares
                // need not add up to 100.
                double dNum = Math.Round(float.Parse(item.Value.ToString()) / iSum * 100);
                string strPer = dNum.ToString() + "%";
                // N1 prints the integer with group separators and one decimal place in the current
                // culture, e.g. 1234 as 1,234.0.
                dGvDashProd.Rows.Add(item.Key, string.Format("{0:N1}", int.Parse(item.Value.ToString())), strPer);
            }
            // The total row leaves the share cell empty.
            dGvDashProd.Rows.Add("합계", string.Format("{0:N1}", iSum), string.Empty);
            rdr.Close();
            dGvDashProd.ClearSelection();

        }
        /// <summary>
        /// Lists stock per month from TB_Weight rows whose stock is not '0': the number of distinct
        /// items and the summed weight per month, followed by a totals row.
        /// </summary>
        void gridBoardMtrlStock()
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dGvDashMrtl.Rows.Clear();
            dGvDashMrtl.ColumnCount = 3;
            dGvDashMrtl.Columns[0].Name = "날짜";
            dGvDashMrtl.Columns[1].Name = "품목";
            dGvDashMrtl.Columns[2].Name = "재고";

            dGvDashMrtl.Columns[0].Width = 150;
            dGvDashMrtl.Columns[1].Width = 100;
            dGvDashMrtl.Columns[2].Width = 100;

            dGvDashMrtl.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvDashMrtl.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvDashMrtl.MultiSelect = true;
            dGvDashMrtl.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvDashMrtl.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; // 컨텐츠 가운데로
            dGvDashMrtl.AllowUserToAddRows = false;
            dGvDashMrtl.RowTemplate.Height = 21;
            dGvDashMrtl.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill; // 모든컬럼 너비 

            dGvDashMrtl.Rows.Clear();
            string stCmd = string.Empty;
            // SQL Server's SUBSTRING starting at 0 with length 8 returns the first 7 characters,
            // so a date such as 2024-05-17 groups under 2024-05.
            stCmd = "SELECT SUBSTRING(date,0,8) 월별, COUNT(DISTINCT item) 품목, SUM(CONVERT(int,weight)) 재고 FROM TB_Weight WHERE stock != '0'  GROUP BY SUBSTRING(date,0,8)";
            SqlCommand cmd = new SqlCommand(stCmd, Login.Conn);
            SqlDataReader rdr = cmd.ExecuteReader();
            int sum1 = 0;
            int sum2 = 0;
            while (rdr.Read())
            {
                // The #,### format shows a zero as an empty cell.
                object[] row = { rdr[0].ToString(), string.Format("{0:#,###}", int.Parse(rdr[1].ToString())), string.Format("{0:#,###}", int.Parse(rdr[2].ToString())) };
                dGvDashMrtl.Rows.Add(row);
                // The item total adds the per-month distinct counts, so an item stocked in two
                // months is counted twice.
                sum1 += int.Parse(rdr[1].ToString());
                sum2 += int.Parse(rdr[2].ToString());

            }
            // N0 prints whole numbers with group separators and shows 0 as 0, unlike the rows
            // above.
            dGvDashMrtl.Rows.Add("합계", string.Format("{0:N0}", sum1), string.Format("{0:N0}", sum2));
            rdr.Close();
            dGvDashMrtl.ClearSelection();
        }
        /// <summary>
        /// Fills dGvRpt with report periods, newest first, and loads the detail grids for the first
        /// one. In weekly mode a row holds a label plus hidden start and end dates of its week;
        /// otherwise a row is a single yyyy-MM-dd date.
        /// </summary>
        void gridProdRpt(string startday, string lastday)
        {
            dGvRpt.Rows.Clear();
            dGvRpt.ColumnCount = 3;
            dGvRpt.Columns[0].Name = "날짜";
            dGvRpt.Columns[1].Name = "시작일";
            dGvRpt.Columns[2].Name = "끝일";
            dGvRpt.Columns[0].Width = 100;
            dGvRpt.Columns[1].Width = 5;
            dGvRpt.Columns[2].Width = 5;

            // The start and end columns stay hidden; the weekly detail methods read them from the
            // selected row as their query range.
            dGvRpt.Columns[1].Visible = false;
            dGvRpt.Columns[2].Visible = false;
            dGvRpt.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvRpt.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvRpt.MultiSelect = true;
            dGvRpt.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRpt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; // 컨텐츠 가운데로
            dGvRpt.DefaultCellStyle.Font = new Font("굴림", 10, FontStyle.Bold);
            dGvRpt.AllowUserToAddRows = false;

            dGvRpt.Rows.Clear();
            string stCmd = string.Empty;

            // bWeekDay picks between a week list limited to startday..lastday and a list of every
            // day with activity; only the weekly query uses the two parameters.
            if (bWeekDay)
            {
                // Gathers each distinct day in range that has a weigh-in (date), a ship-out
                // (outdate) or a lot-in, cut to its first 10 characters. For each day it builds a
                // week-of-month label ending in 째주 and the first and last day of that week, both
                // found from DATEPART(DW) and so from the session's DATEFIRST setting; DISTINCT
                // folds days with the same label and range into one row.
                stCmd = "SELECT DISTINCT CONCAT(( DATEPART( DAY, DATEADD( DAY, ( ( 8 - DATEPART( WEEKDAY, convert(date, SUBSTRING(tb.date1, 0, 11), 126) ) ) % 7 ) - 3, convert(date, SUBSTRING(tb.date1, 0, 11), 126) ) ) - 1 ) / 7 + 1, '째주') AS W, Convert(VarChar(10), DateAdd(D, 1 - DatePart(DW, date1), date1), 120) 시작일, Convert(VarChar(10), DateAdd(D, 7 - DatePart(DW, date1), date1), 120) 마지막일 FROM (SELECT DISTINCT SUBSTRING(date, 0, 11) AS date1 FROM TB_Weight tw1 WHERE tw1.date between @startday AND @lastday UNION SELECT DISTINCT SUBSTRING(outdate, 0, 11) AS date1 FROM TB_Weight tw2 WHERE tw2.outdate between @startday AND @lastday AND outdate IS NOT NULL UNION SELECT DISTINCT SUBSTRING(lotindate, 0, 11) AS date1 FROM TB_LotinHis tt WHERE tt.lotindate between @startday AND @lastday ) tb ORDER BY 시작일 DESC";
            }
            else
            {

                // Daily mode takes no range: it lists each distinct day from the same three
                // sources, newest first, and UNION drops repeats across them.
                stCmd = "SELECT DISTINCT temp FROM (SELECT SUBSTRING([date],0,11) temp FROM TB_Weight WHERE date NOT LIKE '2025-12-31%' UNION SELECT SUBSTRING([outdate],0,11) temp FROM TB_Weight WHERE outdate IS NOT NULL UNION SELECT SUBSTRING([lotindate],0,11) temp FROM TB_LotinHis ) tb ORDER BY temp DESC";

            }
            try
            {
                SqlCommand cmd = new SqlCommand(stCmd, Login.Conn);
                // Null bounds are sent as empty strings; the daily query never refers to them.
                cmd.Parameters.AddWithValue("@startday", startday ?? string.Empty);
                cmd.Parameters.AddWithValue("@lastday", lastday ?? string.Empty);
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    if (bWeekDay)
                    {
                        // The label is the month of the week start plus the week label: a start of
                        // 2024-05-12 and a W of 2째주 give 05월2째주.
                        object[] row = { rdr[1].ToString().Substring(5, 2) + "월" + rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString() };
                        dGvRpt.Rows.Add(row);
                    }
                    else
                    {
                        // Daily rows fill only the first cell; the hidden start and end cells stay
                        // empty.
                        object[] row = { rdr[0].ToString() };
                        dGvRpt.Rows.Add(row);
                    }

                }
                rdr.Close();
                dGvRpt.ClearSelection();

                // Rows[0] is the newest period. With no rows it throws
                // ArgumentOutOfRangeException, which the catch below shows in a message box, and
                // no detail grid is reloaded.
                string selected_value = dGvRpt.Rows[0].Cells[0].FormattedValue.ToString();
                // In weekly mode the text passed on is a label such as 05월2째주, not a date.
                if (!string.IsNullOrWhiteSpace(selected_value))
                {
                    gridProdRawStock(null, null, null);
                    gridRptProd(null, selected_value, null);
                    gridRptProdStock2(null, selected_value, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same period list as gridProdRpt, but in dGvRptDate, whose first row drives the grids
        /// loaded below.
        /// </summary>
        void gridProdRpt2(string startday, string lastday)
        {
            dGvRptDate.Rows.Clear();
            dGvRptDate.ColumnCount = 3;
            dGvRptDate.Columns[0].Name = "날짜";
            dGvRptDate.Columns[1].Name = "시작일";
            dGvRptDate.Columns[2].Name = "끝일";
            dGvRptDate.Columns[0].Width = 100;
            dGvRptDate.Columns[1].Width = 5;
            dGvRptDate.Columns[2].Width = 5;

            dGvRptDate.Columns[1].Visible = false;
            dGvRptDate.Columns[2].Visible = false;
            dGvRptDate.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvRptDate.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvRptDate.MultiSelect = true;
            dGvRptDate.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; // 컨텐츠 가운데로
            dGvRptDate.DefaultCellStyle.Font = new Font("굴림", 10, FontStyle.Bold);
            dGvRptDate.AllowUserToAddRows = false;

            dGvRptDate.Rows.Clear();
            string stCmd = string.Empty;

            if (bWeekDay)
            {
                stCmd = "SELECT DISTINCT CONCAT(( DATEPART( DAY, DATEADD( DAY, ( ( 8 - DATEPART( WEEKDAY, convert(date, SUBSTRING(tb.date1, 0, 11), 126) ) ) % 7 ) - 3, convert(date, SUBSTRING(tb.date1, 0, 11), 126) ) ) - 1 ) / 7 + 1, '째주') AS W, Convert(VarChar(10), DateAdd(D, 1 - DatePart(DW, date1), date1), 120) 시작일, Convert(VarChar(10), DateAdd(D, 7 - DatePart(DW, date1), date1), 120) 마지막일 FROM (SELECT DISTINCT SUBSTRING(date, 0, 11) AS date1 FROM TB_Weight tw1 WHERE tw1.date between @startday AND @lastday UNION SELECT DISTINCT SUBSTRING(outdate, 0, 11) AS date1 FROM TB_Weight tw2 WHERE tw2.outdate between @startday AND @lastday AND outdate IS NOT NULL UNION SELECT DISTINCT SUBSTRING(lotindate, 0, 11) AS date1 FROM TB_LotinHis tt WHERE tt.lotindate between @startday AND @lastday ) tb ORDER BY 시작일 DESC";

            }
            else
            {
                stCmd = "SELECT DISTINCT temp FROM (SELECT SUBSTRING([date],0,11) temp FROM TB_Weight WHERE date NOT LIKE '2025-12-31%' UNION SELECT SUBSTRING([outdate],0,11) temp FROM TB_Weight WHERE outdate IS NOT NULL UNION SELECT SUBSTRING([lotindate],0,11) temp FROM TB_LotinHis ) tb ORDER BY temp DESC";

            }
            try
            {
                SqlCommand cmd = new SqlCommand(stCmd, Login.Conn);
                cmd.Parameters.AddWithValue("@startday", startday ?? string.Empty);
                cmd.Parameters.AddWithValue("@lastday", lastday ?? string.Empty);
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    if (bWeekDay)
                    {
                        object[] row = { rdr[1].ToString().Substring(5,2) +"월" + rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString() };
                        dGvRptDate.Rows.Add(row);
                    }
                    else
                    {
                        object[] row = { rdr[0].ToString() };
                        dGvRptDate.Rows.Add(row);
                    }
                }
                rdr.Close();
                dGvRptDate.ClearSelection();

                // As in gridProdRpt, an empty grid makes Rows[0] throw and the message box is
                // shown instead.
                string selected_value = dGvRptDate.Rows[0].Cells[0].FormattedValue.ToString();
                if (!string.IsNullOrWhiteSpace(selected_value))
                {
                    // ClearSelection above has just emptied dGvRptDate's selection, so in weekly
                    // mode gridProdRptCus and gridRptProdRaw2 return at once here and fill only
                    // when called later with a row selected; in daily mode they match the date
                    // text.
                    gridProdRptCus(selected_value);
                    gridProdRptItems(null, selected_value, null);                    
                    gridProdRawStock2(null, null, null);
                    gridRptProd2(null, selected_value, null);
                    // This call and the next both set gProdCost and gLotinWeight, so the values of
                    // the later one remain unless it returns early in weekly mode.
                    gridRptProdRaw(gStrPlot, selected_value, string.Empty);
                    // This screen's own lot-in table, read by its Word report and copy button.
                    gridRptProdRaw2(gStrPlot, selected_value, string.Empty);
                    gridRptShip2(null, selected_value, null);
                    gridRptDirShip2(null, selected_value, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
 


        /// <summary>
        /// Draws temp as a doughnut chart with one point per entry in the dictionary's enumeration
        /// order; each slice is labelled with its whole-percent share of the total (#PERCENT{P0})
        /// and listed in the legend under its key.
        /// </summary>
        void loadChartDailyProd(Chart chart, Dictionary<string, int> temp)
        {
            chart.Series[0].ChartType = SeriesChartType.Doughnut;
            chart.Series[0]["PieLabelStyle"] = "inside";
            chart.Series[0]["PieLineColor"] = "LightGray";
            chart.Series[0]["DoughnutRadius"] = "50";
            chart.Series[0]["PieStartAngle"] = "270";
            chart.ChartAreas[0].InnerPlotPosition.Height = 90;
            chart.ChartAreas[0].InnerPlotPosition.Width = 90;
            chart.ChartAreas[0].Area3DStyle.Enable3D = true;
            chart.ChartAreas[0].Area3DStyle.Inclination = 0;
            chart.ChartAreas[0].Area3DStyle.Enable3D = true;
            chart.Series[0].Font = new Font("Arial", 12, FontStyle.Bold);
            chart.Series[0].Label = "#PERCENT{P0}";
            chart.Series[0].LegendText = "#VALX";
            chart.Series[0].LabelToolTip = "#VALX";

            List<string> xValue = new List<string> { "A", "B", "C" };
            List<int> yValue = new List<int> { 1, 50, 49 };
            // Clearing the points first makes each call replace the chart instead of adding to it.
            chart.Series[0].Points.Clear();
            foreach (KeyValuePair<string, int> item in temp)
            {
                chart.Series[0].Points.AddXY(item.Key, item.Value);
                // Sets the legend text on the point just added, which is the last one in the
                // collection.
                chart.Series[0].Points[chart.Series[0].Points.Count - 1].LegendText = item.Key; // 범례 추가시 주기마다 하나씩 늘어나게
            }

        }
        /// <summary>
        /// Lists TB_Weight intake for the current site grouped by day, supplier and lot: incoming,
        /// input and stock weight plus the container count, followed by a total of incoming weight.
        /// </summary>
        void gridProdRptCus(string strDate) 
        {
            
            dGvRptCus.Rows.Clear();
            dGvRptCus.ColumnCount = 7;
            dGvRptCus.Columns[0].Name = "입고날짜";
            dGvRptCus.Columns[1].Name = "고객";
            dGvRptCus.Columns[2].Name = "입고로트";
            dGvRptCus.Columns[3].Name = "입고량";
            dGvRptCus.Columns[4].Name = "투입량";
            dGvRptCus.Columns[5].Name = "재고량";
            dGvRptCus.Columns[6].Name = "용기";

            dGvRptCus.Columns[0].Width = 100;
            dGvRptCus.Columns[1].Width = 150;
            dGvRptCus.Columns[2].Width = 100;
            dGvRptCus.Columns[3].Width = 80;
            dGvRptCus.Columns[4].Width = 80;
            dGvRptCus.Columns[5].Width = 80;
            dGvRptCus.Columns[6].Width = 60;

            dGvRptCus.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvRptCus.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvRptCus.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptCus.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; // 컨텐츠 가운데로
            dGvRptCus.ReadOnly = true;
            string strWhere = string.Empty;
            string startday = string.Empty;
            string lastday = string.Empty;

            // In weekly mode the range comes from the row selected in dGvRptDate. With no row selected
            // the method returns before the grid is filled. The last selected row in the
            // enumeration wins.
            if (bWeekDay)
            {
                int selectIndex = -1;
                foreach (DataGridViewRow selrow in dGvRptDate.SelectedRows)
                {
                    selectIndex = selrow.Index;
                }
                if (selectIndex == -1) return;
                // The hidden columns hold yyyy-MM-dd strings from the week query; Substring(0, 10)
                // needs at least 10 characters.
                startday = dGvRptDate.Rows[selectIndex].Cells[1].FormattedValue.ToString().Substring(0, 10);
                lastday = dGvRptDate.Rows[selectIndex].Cells[2].FormattedValue.ToString().Substring(0, 10);
                // The end is moved one day later because a value with a time on the last day, such
                // as 2024-05-18 14:00, compares after the bare 2024-05-18 and would fall outside
                // BETWEEN.
                lastday = stringtolastdate(lastday);
                strWhere = "Date between @startday AND @lastday ";
            }
            else
            {
                // Daily mode matches any Date that contains @date as text; a null or empty strDate
                // becomes '' and so matches every non-null date.
                strWhere = "Date LIKE '%' + @date + '%' ";
            }
            
            // The WHERE piece is joined as fixed text while values go in as parameters; @startday,
            // @lastday and @date are all added every time, and the query uses only those named in
            // strWhere.
            string stCmd = "SELECT SUBSTRING(date,0,11) date, supplier, lot, sum(CONVERT(int,weight)) 입고량,sum(CONVERT(int,lotinweight)) 투입량,sum(CONVERT(int,stock)) 재고량, count(label) 용기수 FROM TB_Weight WHERE site = @site AND " + strWhere + "GROUP BY  SUBSTRING(date,0,11), supplier , Lot order by date DESC, lot ";
            SqlCommand cmd = new SqlCommand(stCmd, Login.Conn);
            cmd.Parameters.AddWithValue("@site", Login.gStrSite ?? string.Empty);
            cmd.Parameters.AddWithValue("@startday", startday);
            cmd.Parameters.AddWithValue("@lastday", lastday);
            cmd.Parameters.AddWithValue("@date", strDate ?? string.Empty);
            SqlDataReader rdr = cmd.ExecuteReader();
            int iSum = 0;
            while (rdr.Read())
            {
                // Incoming and stock weight use #,###, which shows 0 as an empty cell; input
                // weight and container count are shown as read.
                string[] row = { rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString(), string.Format("{0:#,###}", int.Parse(rdr[3].ToString())), rdr[4].ToString(), string.Format("{0:#,###}", int.Parse(rdr[5].ToString())), rdr[6].ToString() };
                dGvRptCus.Rows.Add(row);
                iSum += int.Parse(rdr[3].ToString());
            }
            // The total row fills only the first four cells and sums incoming weight alone.
            dGvRptCus.Rows.Add("", "", "합계", string.Format("{0:#,###}", iSum));
            rdr.Close();
            dGvRptCus.ClearSelection();
        }
        /// <summary>
        /// Parses a yyyy-MM-dd string in the invariant culture, adds one day and formats it back,
        /// e.g. 2024-02-29 gives 2024-03-01; any other format throws FormatException.
        /// </summary>
        string stringtolastdate(string lastdate) { return DateTime.ParseExact(lastdate, "yyyy-MM-dd", CultureInfo.InvariantCulture).AddDays(1).ToString("yyyy-MM-dd"); }
        /// <summary>
        /// Lists input weight per supplier, item and price for the selected week of dGvRpt, or for
        /// lot-in dates containing sdate, and stores the priced input cost and the total input
        /// weight in gProdCost and gLotinWeight.
        /// </summary>
        void gridRptProdRaw(string splot, string sdate, string edate)
        {
            dGvRptProdRaw.Rows.Clear();
            dGvRptProdRaw.ColumnCount = 4;
            dGvRptProdRaw.Columns[0].Name = "업체";
            dGvRptProdRaw.Columns[1].Name = "품목";
            dGvRptProdRaw.Columns[2].Name = "투입";
            dGvRptProdRaw.Columns[3].Name = "단가";
            dGvRptProdRaw.Columns[0].Width = 250;
            dGvRptProdRaw.Columns[1].Width = 400;
            dGvRptProdRaw.Columns[2].Width = 80;
            dGvRptProdRaw.Columns[3].Width = 80;
            dGvRptProdRaw.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvRptProdRaw.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptProdRaw.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptProdRaw.AllowUserToAddRows = false;
            List<float> listPrice = new List<float>();
            List<float> listWeight = new List<float>();

            dGvRptProdRaw.Rows.Clear();
            string stCmd = string.Empty;
            string strWhere = string.Empty;
            string startday = string.Empty;
            string lastday = string.Empty;
            if (bWeekDay)
            {
                int selectIndex = -1;
                foreach (DataGridViewRow selrow in dGvRpt.SelectedRows)
                {
                    selectIndex = selrow.Index;
                }
                if (selectIndex == -1) return;
                startday = dGvRpt.Rows[selectIndex].Cells[1].FormattedValue.ToString().Substring(0, 10);
                lastday = dGvRpt.Rows[selectIndex].Cells[2].FormattedValue.ToString().Substring(0, 10);
                lastday = stringtolastdate(lastday);
                // GROUP BY is part of the WHERE fragment, so it must stay at the end of the built
                // query.
                strWhere = "lotindate between @startday AND @lastday GROUP BY supplier, item, price ";
            }
            else
            {
                strWhere = "lotindate LIKE '%' + @date + '%' GROUP BY supplier, item, price ";

            }
            // The price is read as a number, with decimals kept for the cost; a NULL, empty or
            // unreadable price is 0. It is shown rounded to whole won.
            stCmd = "SELECT supplier 업체, item 품목, SUM(CONVERT(int,lotinweight)) 투입, COALESCE(TRY_CONVERT(decimal(18,2), price), 0) 매입 FROM TB_Weight WHERE lotinweight != '0' AND " + strWhere;

            SqlCommand cmd = new SqlCommand(stCmd, Login.Conn);
            cmd.Parameters.AddWithValue("@startday", startday);
            cmd.Parameters.AddWithValue("@lastday", lastday);
            cmd.Parameters.AddWithValue("@date", sdate ?? string.Empty);
            SqlDataReader rdr = cmd.ExecuteReader();
            int iSum = 0;
            while (rdr.Read())
            {
                // The input weight is parsed from the SUM text; the price keeps its decimals in
                // rdr[3] for the cost below.
                object[] row = { rdr[0].ToString(), rdr[1].ToString(), string.Format("{0:#,###}", int.Parse(rdr[2].ToString())), string.Format("{0:#,###}", rdr[3]) };
                iSum += int.Parse(rdr[2].ToString());
                // listWeight and listPrice are filled together, so index i holds one row's weight
                // and price, and they reach SumProduct in that pairing.
                listWeight.Add(float.Parse(rdr[2].ToString()));
                // The decimal price is turned to text and parsed back in the same current culture,
                // so its decimal separator reads correctly.
                listPrice.Add(float.Parse(rdr[3].ToString()));
                dGvRptProdRaw.Rows.Add(row);
            }
            // Total row: input weight only, in the third column.
            dGvRptProdRaw.Rows.Add("", "합계", string.Format("{0:#,###}", iSum));
            float[] arrPrice = listPrice.ToArray();
            float[] arrWeight = listWeight.ToArray();
            gProdCost = SumProduct(arrPrice, arrWeight);
            // Total of the input weights read; it stays 0 when no rows match.
            gLotinWeight = arrWeight.Sum();

            rdr.Close();
            dGvRptProdRaw.ClearSelection();
        }
        /// <summary>
        /// Fills dGvRptLotIn like gridRptProdRaw, but reads the week from dGvRptDate and also
        /// splits rows by intake day, so the same supplier, item and price on two days gives two
        /// rows.
        /// </summary>
        void gridRptProdRaw2(string splot, string sdate, string edate)
        {
            dGvRptLotIn.Rows.Clear();
            dGvRptLotIn.ColumnCount = 5;
            dGvRptLotIn.Columns[0].Name = "업체";
            dGvRptLotIn.Columns[1].Name = "품목";
            dGvRptLotIn.Columns[2].Name = "투입";
            dGvRptLotIn.Columns[3].Name = "단가";
            dGvRptLotIn.Columns[4].Name = "입고일";
            dGvRptLotIn.Columns[0].Width = 240;
            dGvRptLotIn.Columns[1].Width = 390;
            dGvRptLotIn.Columns[2].Width = 64;
            dGvRptLotIn.Columns[3].Width = 64;
            dGvRptLotIn.Columns[4].Width = 74;

            dGvRptLotIn.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvRptLotIn.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvRptLotIn.MultiSelect = true;
            dGvRptLotIn.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptLotIn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; // 컨텐츠 가운데로
            dGvRptLotIn.AllowUserToAddRows = false;
            List<float> listPrice = new List<float>();
            List<float> listWeight = new List<float>();

            dGvRptLotIn.Rows.Clear();
            string stCmd = string.Empty;

            string strWhere = string.Empty;
            string startday = string.Empty;
            string lastday = string.Empty;

            if (bWeekDay)
            {
                int selectIndex = -1;
                foreach (DataGridViewRow selrow in dGvRptDate.SelectedRows)
                {
                    selectIndex = selrow.Index;
                }
                if (selectIndex == -1) return;
                startday = dGvRptDate.Rows[selectIndex].Cells[1].FormattedValue.ToString().Substring(0, 10);
                lastday = dGvRptDate.Rows[selectIndex].Cells[2].FormattedValue.ToString().Substring(0, 10);
                lastday = stringtolastdate(lastday);
                // SUBSTRING(date,6,5) takes characters 6 to 10 of a yyyy-MM-dd value, the MM-dd
                // part: 2024-05-17 gives 05-17.
                strWhere = "lotindate between @startday AND @lastday GROUP BY supplier, item, price, SUBSTRING(date,6,5) ";
            }
            else
            {
                strWhere = "lotindate LIKE '%' + @date + '%' GROUP BY supplier, item, price, SUBSTRING(date,6,5) ";

            }
            // A price that is NULL, empty or no number reads as '0', so float.Parse does not fail.
            stCmd = "SELECT supplier 업체, item 품목, SUM(CONVERT(int,lotinweight)) 투입, IIF(TRY_CONVERT(decimal(18,2), price) IS NULL, '0', price) 매입,SUBSTRING(date,6,5) 입고일 FROM TB_Weight WHERE lotinweight != '0' AND " + strWhere; // 조건: 한번에 하나의 날짜만 선택 가능하다고 가정
            SqlCommand cmd = new SqlCommand(stCmd, Login.Conn);
            cmd.Parameters.AddWithValue("@startday", startday);
            cmd.Parameters.AddWithValue("@lastday", lastday);
            cmd.Parameters.AddWithValue("@date", sdate ?? string.Empty);
            SqlDataReader rdr = cmd.ExecuteReader();
            int iSum = 0;
            while (rdr.Read())
            {
               // Weight and price are shown as read, without grouping; only the total row is
               // formatted.
               object[] row = { rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString(), rdr[3].ToString(),rdr[4].ToString() };
                listWeight.Add(float.Parse(rdr[2].ToString()));
                listPrice.Add(float.Parse(rdr[3].ToString()));
                dGvRptLotIn.Rows.Add(row);
                // iSum adds the weights as int while listWeight holds them as float; both come
                // from the same SUM.
                iSum += int.Parse(rdr[2].ToString());
            }
            float[] arrPrice = listPrice.ToArray();
            float[] arrWeight = listWeight.ToArray();
            // Replaces what gridRptProdRaw stored, since gridProdRpt2 calls this method after it.
            gProdCost = SumProduct(arrPrice, arrWeight);
            // Same as in gridRptProdRaw: this sums the input weights, so it is 0 when no lot-in
            // rows match the selected date.
            gLotinWeight = arrWeight.Sum();
            rdr.Close();
            // The total row is added after the sums are taken, so it never enters gProdCost or
            // gLotinWeight.
            dGvRptLotIn.Rows.Add("", "합계", string.Format("{0:#,###}", iSum));
            dGvRptLotIn.ClearSelection();
        } // 날짜별로
    }
}
