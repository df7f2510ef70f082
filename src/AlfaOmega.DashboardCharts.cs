/*
 * Builds dashboard charts on an AlfaOmega form from SQL Server tables, read over the shared
 * Login.Conn connection. The weekly and monthly column charts each run three grouped queries:
 * TB_LotinHis lotinweight, CP rows of TB_ProductList and TB_ShipNonBat weight. They merge the
 * results by period label into one DataTable, sort the labels with a numeric key, and bind one
 * Column series per table column. The monthly stacked chart instead reads battery and CP
 * production separately and lines both up on the union of their months through ValuesFor. The pie
 * chart plots a dictionary passed in by the caller. Every method here with a body starts by
 * clearing the chart's series and legends, so it can be called again on the same chart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// Draws three side-by-side column series per week, from the month before thisMonth up to
        /// endDateStr. Each series is keyed by a label built from the year, the month and the
        /// DATEPART week number.
        /// </summary>
        private void DrawStackedColumnChart2(Chart chart, string title)
        {
            var now = DateTime.Now;
            var thisMonth = util2.MonthFirstDay(now);
            var provider = Thread.CurrentThread.CurrentCulture;
            var startOfMonth = DateTime.Now.AddDays(1 - DateTime.Now.Day);
            var daysInMonth = (DateTime.Now.AddDays(1 - DateTime.Now.Day).AddMonths(1).AddDays(-1).Day);
            var firstDayOfWeek = provider.DateTimeFormat.FirstDayOfWeek;
            var currentDayOfWeek = provider.Calendar.GetDayOfWeek(now);
            var offsetDays = currentDayOfWeek - firstDayOfWeek;
            // The subtraction of DayOfWeek values gives a day count, and startOfPeriod lands on
            // the day before the culture's first weekday. For example, with Sunday first and now a
            // Wednesday, offsetDays is 3 and startOfPeriod is the Saturday four days earlier;
            // endDate is the next Saturday and endDateStr the Sunday after it.
            var startOfPeriod = now.AddDays(-offsetDays - 1);
            var daysInWeek = (startOfPeriod.AddDays(7).AddDays(1).Day);
            // The query range starts at thisMonth moved back one month. Both bounds go to SQL
            // Server as yyyy-MM-dd text, and BETWEEN includes both ends.
            var firstDateWeek = thisMonth.AddMonths(-1).ToString("yyyy-MM-dd");
            var firstDateMonthStr = firstDateWeek.Replace("-", "");
            var firstDate = startOfPeriod.ToString("yyyy-MM-dd");
            var endDate = startOfPeriod.AddDays(7);
            var endDateStr = endDate.AddDays(1).ToString("yyyy-MM-dd");

            // Holds one row per period label, with lotin, lotout and ship filled by the three
            // queries in turn. The series code reads these by index 1, 2 and 3, so the column
            // order must stay as it is; a column that no query filled stays DBNull.
            DataTable dtDashboard = new DataTable();
            dtDashboard.Columns.Add("date", typeof(string));
            dtDashboard.Columns.Add("lotin", typeof(int));
            dtDashboard.Columns.Add("lotout", typeof(int));
            dtDashboard.Columns.Add("ship", typeof(int));

            // Clearing before adding stops repeated calls from piling up series or legends on the
            // same chart. It is also why Legends[0] below is the legend just added.
            chart.Series.Clear();
            chart.Legends.Clear();
            chart.Legends.Add("MyLegend");
            chart.Legends[0].LegendStyle = LegendStyle.Table;
            chart.Legends[0].Docking = Docking.Bottom;
            chart.Legends[0].Alignment = StringAlignment.Center;
            chart.Legends[0].Title = title;
            chart.Legends[0].BorderColor = Color.Black;

            string sql = string.Empty;
            SqlCommand cmd = null;
            List<string> a1 = new List<string>();
            List<int> y1 = new List<int>();

            // DATEPART(ww) numbers weeks within the year according to the server's DATEFIRST
            // setting. Because the month is part of the grouping, a week that spans a month end
            // comes back as two labels with the same week number under two months.
            sql = "SELECT CONCAT(DATEPART(YYYY,lotindate),'-', DATEPART(mm, lotindate),'-', DATEPART(ww, lotindate),'주간') week, sum(CONVERT(int, lotinweight)) lotinweight FROM TB_LotinHis WHERE lotindate BETWEEN @startDate AND @endDate GROUP BY DATEPART(YYYY,lotindate),DATEPART(mm,lotindate), DATEPART(ww, lotindate) ORDER BY week";
            // Login.Conn must already be open. Each reader below is closed before the next command
            // runs, because a SqlConnection serves one open reader at a time unless multiple
            // active result sets are enabled.
            cmd = new SqlCommand(sql, Login.Conn);
            cmd.Parameters.AddWithValue("@startDate", firstDateWeek);
            cmd.Parameters.AddWithValue("@endDate", endDateStr);
            // This reader adds a row for each label without looking for an existing one. That
            // works because it runs first, on the empty table, and GROUP BY makes each label it
            // returns unique.
            SqlDataReader myRead = cmd.ExecuteReader();
            while (myRead.Read())
            {
                DataRow dr = dtDashboard.NewRow();
                dr["date"] = myRead[0].ToString();
                dr["lotin"] = int.Parse(myRead[1].ToString());
                dtDashboard.Rows.Add(dr);
            }
            myRead.Close();

            //---------------------------------------------------생산---------------------------------------------------
            sql = "SELECT CONCAT(DATEPART(YYYY,date),'-', DATEPART(mm, date),'-', DATEPART(ww, date),'주간') week, SUM(IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) + IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) + IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) + IIF(allow IS NULL, 0, CONVERT(int, allow)) + IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) + IIF(fe IS NULL, 0, CONVERT(int, fe)) + IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) + IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) + IIF(zinc IS NULL, 0, CONVERT(int, zinc))) 'SUM' FROM TB_ProductList WHERE plot LIKE '%CP%' AND date between @startDate AND @endDate GROUP BY DATEPART(YYYY,date),DATEPART(mm,date), DATEPART(ww, date) HAVING SUM(IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) + IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) + IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) + IIF(allow IS NULL, 0, CONVERT(int, allow)) + IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) + IIF(fe IS NULL, 0, CONVERT(int, fe)) + IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) + IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) + IIF(zinc IS NULL, 0, CONVERT(int, zinc))) > 0 ORDER BY week ";
            // The production total adds nine nullable columns, counting each NULL as 0, for rows
            // whose plot contains CP. HAVING drops weeks whose total is not above 0, so such a
            // week has a row only if another query returned it.
            cmd = new SqlCommand(sql, Login.Conn);
            cmd.Parameters.AddWithValue("@startDate", firstDateWeek);
            cmd.Parameters.AddWithValue("@endDate", endDateStr);
            myRead = cmd.ExecuteReader();
            while (myRead.Read())
            {
                // Labels are matched by exact text. A matched row gets lotout (index 2), and a
                // week with production but no intake gets a new row whose lotin stays DBNull.
                var row = dtDashboard.AsEnumerable().FirstOrDefault(r => Convert.ToString(r["date"]) == myRead[0].ToString());
                if (row != null)
                {
                    row[2] = int.Parse(myRead[1].ToString());
                }
                else
                {
                    DataRow dr = dtDashboard.NewRow();
                    dr["date"] = myRead[0].ToString();
                    dr["lotout"] = int.Parse(myRead[1].ToString());
                    dtDashboard.Rows.Add(dr);
                }
            }
            myRead.Close();

            //---------------------------------------------------출하 PCB---------------------------------------------
            sql = "SELECT CONCAT(DATEPART(YYYY,date),'-', DATEPART(mm, date),'-', DATEPART(ww, date),'주간') week, SUM(IIF(weight IS NULL, 0, CONVERT(int, weight)) ) 'SUM' FROM TB_ShipNonBat WHERE date between @startDate AND @endDate GROUP BY DATEPART(YYYY,date),DATEPART(mm,date), DATEPART(ww, date) ORDER BY week";
            // Shipment sums follow the same merge, writing ship (index 3) into a matching row or
            // adding a new row that carries only ship.
            cmd = new SqlCommand(sql, Login.Conn);
            cmd.Parameters.AddWithValue("@startDate", firstDateWeek);
            cmd.Parameters.AddWithValue("@endDate", endDateStr);
            myRead = cmd.ExecuteReader();

            while (myRead.Read())
            {
                var row = dtDashboard.AsEnumerable().FirstOrDefault(r => Convert.ToString(r["date"]) == myRead[0].ToString());
                if (row != null)
                {
                    row[3] = int.Parse(myRead[1].ToString());
                }
                else
                {
                    DataRow dr = dtDashboard.NewRow();
                    dr["date"] = myRead[0].ToString();
                    dr["ship"] = int.Parse(myRead[1].ToString());
                    dtDashboard.Rows.Add(dr);
                }
            }
            myRead.Close();

            Series srs = new Series();
            srs.ChartType = SeriesChartType.Column;
            srs.Name = "투입PCB";

            // The SQL sorts labels as text, which puts a two-digit month or week before a larger
            // one-digit value. Rows added by the later queries are also appended at the end of the
            // table, so the rows are re-sorted here by WeekKeyOrder.
            a1 = new List<string>();
            y1 = new List<int>();
            // Every series is built from the same table with the same key ordering, so the three
            // series get identical category lists in the same order.
            foreach (DataRow dr in dtDashboard.Rows.OfType<DataRow>().OrderBy(r => WeekKeyOrder(r["date"])))
            {
                a1.Add(dr[0].ToString());
                // A period that only other queries returned holds DBNull in this column and is
                // plotted as 0, so every series has a point for every label.
                int val = dr[1] == DBNull.Value ? 0 : int.Parse(dr[1].ToString());
                y1.Add(val);
            }
            // DataBindXY with string X values turns the labels into categories. All three series
            // bind the same labels in the same order, so their columns stand side by side for each
            // period.
            srs.Points.DataBindXY(a1, y1);
            chart.Series.Add(srs);
            // The series is looked up by the Name set above, so the two strings must match. N0
            // shows labels as whole numbers with group separators.
            chart.Series["투입PCB"].IsValueShownAsLabel = true;
            chart.Series["투입PCB"].LabelFormat = "N0";

            var srs2 = new Series();
            srs2.ChartType = SeriesChartType.Column;
            srs2.Name = "생산PCB";

            a1 = new List<string>();
            y1 = new List<int>();
            foreach (DataRow dr in dtDashboard.Rows.OfType<DataRow>().OrderBy(r => WeekKeyOrder(r["date"])))
            {
                a1.Add(dr[0].ToString());
                int val = dr[2] == DBNull.Value ? 0 : int.Parse(dr[2].ToString());
                y1.Add(val);
            }
            srs2.Points.DataBindXY(a1, y1);
            chart.Series.Add(srs2);
            chart.Series["생산PCB"].IsValueShownAsLabel = true;
            chart.Series["생산PCB"].LabelFormat = "N0";

            var srs3 = new Series();
            srs3.ChartType = SeriesChartType.Column;
            srs3.Name = "출하PCB";

            a1 = new List<string>();
            y1 = new List<int>();
            foreach (DataRow dr in dtDashboard.Rows.OfType<DataRow>().OrderBy(r => WeekKeyOrder(r["date"])))
            {
                a1.Add(dr[0].ToString());
                int val = dr[3] == DBNull.Value ? 0 : int.Parse(dr[3].ToString());
                y1.Add(val);
            }
            srs3.Points.DataBindXY(a1, y1);
            chart.Series.Add(srs3);
            chart.Series["출하PCB"].IsValueShownAsLabel = true;
            chart.Series["출하PCB"].LabelFormat = "N0";

            chart.Legends[0].Enabled = true;
        }

        /// <summary>
        /// Turns a label such as 2024-3-12주간 into 2024*10000 + 3*100 + 12 = 20240312, so labels
        /// sort by year, then month, then week. The month and week must each stay below 100, and
        /// the label must keep the year-month-week shape for the split and int.Parse to succeed.
        /// </summary>
        private static int WeekKeyOrder(object key)
        {
            var p = Convert.ToString(key).Replace("주간", "").Split('-');
            return int.Parse(p[0]) * 10000 + int.Parse(p[1]) * 100 + int.Parse(p[2]);
        }

        /// <summary>
        /// Uses the same three-table merge as the weekly chart, but groups by month of the current
        /// calendar year. Labels look like 24년3월, built from the last two digits of the year and
        /// the unpadded month.
        /// </summary>
        private void DrawStackedColumnChart3(Chart chart, string title) //월별 생산량
        {
            var now = DateTime.Now;
            var thisMonth = util2.MonthFirstDay(now);
            var provider = Thread.CurrentThread.CurrentCulture;
            var startOfMonth = DateTime.Now.AddDays(1 - DateTime.Now.Day);
            var daysInMonth = (DateTime.Now.AddDays(1 - DateTime.Now.Day).AddMonths(1).AddDays(-1).Day);
            var firstDayOfWeek = provider.DateTimeFormat.FirstDayOfWeek;
            var currentDayOfWeek = provider.Calendar.GetDayOfWeek(now);
            var offsetDays = currentDayOfWeek - firstDayOfWeek;
            var startOfPeriod = now.AddDays(-offsetDays - 1);
            var daysInWeek = (startOfPeriod.AddDays(7).AddDays(1).Day);
            var firstDateMonth = thisMonth.ToString("yyyy-MM-dd");
            var firstDateMonthStr = firstDateMonth.Replace("-", "");
            var firstDate = startOfPeriod.ToString("yyyy-MM-dd");
            var endDate = startOfPeriod.AddDays(7);
            var endDateStr = endDate.AddDays(1).ToString("yyyy-MM-dd");

            DataTable dtDashboard = new DataTable();
            dtDashboard.Columns.Add("date", typeof(string));
            dtDashboard.Columns.Add("lotin", typeof(int));
            dtDashboard.Columns.Add("lotout", typeof(int));
            dtDashboard.Columns.Add("ship", typeof(int));

            chart.Series.Clear();
            chart.Legends.Clear();
            chart.Legends.Add("MyLegend");
            chart.Legends[0].LegendStyle = LegendStyle.Table;
            chart.Legends[0].Docking = Docking.Bottom;
            chart.Legends[0].Alignment = StringAlignment.Center;
            chart.Legends[0].Title = title;
            chart.Legends[0].BorderColor = Color.Black;

            string sql = string.Empty;
            SqlCommand cmd = null;
            List<string> a1 = new List<string>();
            List<int> y1 = new List<int>();

            // The queries cover January 1 to December 31 of the current year, passed as yyyy-MM-dd
            // text.
            var year = DateTime.Now;
            var startDate = year.Year.ToString() + "-01-01";
            var endDateYear = year.Year.ToString() + "-12-31";

            //---------------------------------------------------입고---------------------------------------------------
            sql = "SELECT CONCAT(SUBSTRING(CONVERT(varchar(10),DATEPART(YYYY,lotindate)),3,2),'년' , DATEPART(mm,lotindate),'월') Month, sum(CONVERT(int, lotinweight)) lotinweight FROM TB_LotinHis WHERE lotindate BETWEEN @startDate AND @endDate GROUP BY DATEPART(YYYY, lotindate),DATEPART(mm, lotindate) order by Month";
            // This runs first on the empty table, so it adds one row per month returned without
            // searching for an existing row.
            cmd = new SqlCommand(sql, Login.Conn);
            cmd.Parameters.AddWithValue("@startDate", startDate);
            cmd.Parameters.AddWithValue("@endDate", endDateYear);
            SqlDataReader myRead = cmd.ExecuteReader();
            while (myRead.Read())
            {
                DataRow dr = dtDashboard.NewRow();
                dr["date"] = myRead[0].ToString();
                dr["lotin"] = int.Parse(myRead[1].ToString());
                dtDashboard.Rows.Add(dr);
            }
            myRead.Close();

            //---------------------------------------------------생산---------------------------------------------------
            string spltSql = "SUM(IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) + IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) + IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) + IIF(allow IS NULL, 0, CONVERT(int, allow)) + IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) + IIF(fe IS NULL, 0, CONVERT(int, fe)) + IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) + IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) + IIF(zinc IS NULL, 0, CONVERT(int, zinc))) 'SUM' ";
            // This monthly production query has no HAVING clause, unlike the weekly one, so a
            // month whose CP total is 0 still sets lotout to 0.
            sql = "SELECT CONCAT(SUBSTRING(CONVERT(varchar(10),DATEPART(YYYY,date)),3,2),'년' , DATEPART(mm,date),'월') Month, " + spltSql + "FROM TB_ProductList WHERE plot LIKE '%CP%' AND date between @startDate AND @endDate GROUP BY DATEPART(YYYY, date),DATEPART(mm, date)ORDER BY Month ";
            cmd = new SqlCommand(sql, Login.Conn);
            cmd.Parameters.AddWithValue("@startDate", startDate);
            cmd.Parameters.AddWithValue("@endDate", endDateYear);
            myRead = cmd.ExecuteReader();
            while (myRead.Read())
            {
                // Rows from this query and the shipment query are matched by exact label text. A
                // month missing from TB_LotinHis gets a new row at the end of the table.
                var row = dtDashboard.AsEnumerable().FirstOrDefault(r => Convert.ToString(r["date"]) == myRead[0].ToString());
                if (row != null)
                {
                    row[2] = int.Parse(myRead[1].ToString());
                }
                else
                {
                    DataRow dr = dtDashboard.NewRow();
                    dr["date"] = myRead[0].ToString();
                    dr["lotout"] = int.Parse(myRead[1].ToString());
                    dtDashboard.Rows.Add(dr);
                }
            }
            myRead.Close();

            //---------------------------------------------------출하 PCB---------------------------------------------
            spltSql = "SUM(IIF(weight IS NULL, 0, CONVERT(int, weight)) ) 'SUM' ";
            // spltSql is reused for the TB_ShipNonBat weight sum, which is written into ship
            // (index 3).
            sql = "SELECT CONCAT(SUBSTRING(CONVERT(varchar(10),DATEPART(YYYY,date)),3,2),'년' , DATEPART(mm,date),'월') Month, " + spltSql + "FROM TB_ShipNonBat WHERE date between @startDate AND @endDate GROUP BY DATEPART(YYYY, date),DATEPART(mm, date)ORDER BY Month ";
            cmd = new SqlCommand(sql, Login.Conn);
            cmd.Parameters.AddWithValue("@startDate", startDate);
            cmd.Parameters.AddWithValue("@endDate", endDateYear);
            myRead = cmd.ExecuteReader();
            while (myRead.Read())
            {
                var row = dtDashboard.AsEnumerable().FirstOrDefault(r => Convert.ToString(r["date"]) == myRead[0].ToString());
                if (row != null)
                {
                    row[3] = int.Parse(myRead[1].ToString());
                }
                else
                {
                    DataRow dr = dtDashboard.NewRow();
                    dr["date"] = myRead[0].ToString();
                    dr["ship"] = int.Parse(myRead[1].ToString());
                    dtDashboard.Rows.Add(dr);
                }
            }
            myRead.Close();

            var srs1 = new Series();
            srs1.ChartType = SeriesChartType.Column;
            srs1.Name = "투입PCB";

            // Months are re-sorted with MonthKeyOrder because the SQL sorts labels as text, which
            // puts 24년10월 before 24년2월. Rows added by later queries also sit at the end of the
            // table.
            a1 = new List<string>();
            y1 = new List<int>();
            foreach (DataRow dr in dtDashboard.Rows.OfType<DataRow>().OrderBy(r => MonthKeyOrder(r["date"])))
            {
                a1.Add(dr[0].ToString());
                int val = dr[1] == DBNull.Value ? 0 : int.Parse(dr[1].ToString());
                y1.Add(val);
            }
            srs1.Points.DataBindXY(a1, y1);
            chart.Series.Add(srs1);
            chart.Series["투입PCB"].IsValueShownAsLabel = true;
            chart.Series["투입PCB"].LabelFormat = "N0";

            var srs2 = new Series();
            srs2.ChartType = SeriesChartType.Column;
            srs2.Name = "생산PCB";

            a1 = new List<string>();
            y1 = new List<int>();
            foreach (DataRow dr in dtDashboard.Rows.OfType<DataRow>().OrderBy(r => MonthKeyOrder(r["date"])))
            {
                a1.Add(dr[0].ToString());
                int val = dr[2] == DBNull.Value ? 0 : int.Parse(dr[2].ToString());
                y1.Add(val);
            }
            srs2.Points.DataBindXY(a1, y1);
            chart.Series.Add(srs2);
            chart.Series["생산PCB"].IsValueShownAsLabel = true;
            chart.Series["생산PCB"].LabelFormat = "N0";

            var srs3 = new Series();
            srs3.ChartType = SeriesChartType.Column;
            srs3.Name = "출하PCB";

            a1 = new List<string>();
            y1 = new List<int>();
            foreach (DataRow dr in dtDashboard.Rows.OfType<DataRow>().OrderBy(r => MonthKeyOrder(r["date"])))
            {
                a1.Add(dr[0].ToString());
                int val = dr[3] == DBNull.Value ? 0 : int.Parse(dr[3].ToString());
                y1.Add(val);
            }
            srs3.Points.DataBindXY(a1, y1);
            chart.Series.Add(srs3);
            chart.Series["출하PCB"].IsValueShownAsLabel = true;
            chart.Series["출하PCB"].LabelFormat = "N0";

            chart.Legends[0].Enabled = true;
        }

        /// <summary>
        /// Reads 24년3월 as 24*100 + 3 = 2403. TrimEnd removes 월, and splitting on 년 leaves the
        /// two-digit year and the month. Keeping only two year digits is enough when all labels
        /// fall within one calendar year, as the queries here ensure.
        /// </summary>
        private static int MonthKeyOrder(object key)
        {
            var p = Convert.ToString(key).TrimEnd('월').Split('년');
            return int.Parse(p[0]) * 100 + int.Parse(p[1]);
        }

        /// <summary>
        /// Maps keyed values onto the month list. For each month, Array.IndexOf finds its position
        /// in keys and takes the value at that position, or 0 when the month is absent. For
        /// example, months [24년1월, 24년2월], keys [24년2월] and values [500] give [0, 500]. keys and
        /// values are used as parallel arrays, and if a key repeats, the first match wins.
        /// </summary>
        private static List<int> ValuesFor(List<string> months, string[] keys, int[] values)
        {
            return months.Select(m => Array.IndexOf(keys, m)).Select(i => i < 0 ? 0 : values[i]).ToList();
        }

        /// <summary>
        /// Draws one stacked column per month of the current year. The 2차전지 series sums twelve
        /// nullable columns of BP rows in TB_ProductBList, and the PCB series sums nine of CP rows
        /// in TB_ProductList, with each NULL counted as 0.
        /// </summary>
        private void DrawStackedColumnMonth(Chart chart, string title)
        {
            var year = DateTime.Now;
            var startDate = year.Year.ToString() + "-01-01";
            var endDateYear = year.Year.ToString() + "-12-31";

            chart.Series.Clear();
            chart.Legends.Clear();
            chart.Legends.Add("MyLegend");
            chart.Legends[0].LegendStyle = LegendStyle.Table;
            chart.Legends[0].Docking = Docking.Bottom;
            chart.Legends[0].Alignment = StringAlignment.Center;
            chart.Legends[0].Title = title;
            chart.Legends[0].BorderColor = Color.Black;

            string sql = string.Empty;
            string spltSql = "SUM(IIF(bm1 IS NULL, 0, CONVERT(int, bm1)) + IIF(bm2 IS NULL, 0, CONVERT(int, bm2)) + IIF(bm3 IS NULL, 0, CONVERT(int, bm3)) + IIF(bm4 IS NULL, 0, CONVERT(int, bm4)) + IIF(bm5 IS NULL, 0, CONVERT(int, bm5)) + IIF(bm6 IS NULL, 0, CONVERT(int, bm6)) + IIF(al IS NULL, 0, CONVERT(int, al)) + IIF(cu IS NULL, 0, CONVERT(int, cu)) + IIF(mix IS NULL, 0, CONVERT(int, mix)) + IIF(sep IS NULL, 0, CONVERT(int, sep)) + IIF(fe IS NULL, 0, CONVERT(int, fe)) + IIF(dust IS NULL, 0, CONVERT(int, dust))) 'SUM' ";
            // Battery output is read from TB_ProductBList, where 등록 writes it, and circuit-board
            // output from TB_ProductList; both are dated by date.
            sql = "SELECT CONCAT(SUBSTRING(CONVERT(varchar(10),DATEPART(YYYY,date)),3,2),'년' , DATEPART(mm,date),'월') Month, " + spltSql + "FROM TB_ProductBList WHERE plot LIKE '%BP%' AND date between @startDate AND @endDate GROUP BY DATEPART(YYYY, date),DATEPART(mm, date)ORDER BY Month ";
            SqlCommand cmd = new SqlCommand(sql, Login.Conn);
            cmd.Parameters.AddWithValue("@startDate", startDate);
            cmd.Parameters.AddWithValue("@endDate", endDateYear);
            SqlDataReader myRead = cmd.ExecuteReader();
            List<string> a1 = new List<string>();
            List<int> y1 = new List<int>();
            // No DataTable is used here. Each query's labels and sums go straight into the lists
            // a1 and y1, whose entries correspond position by position.
            while (myRead.Read())
            {
                a1.Add(myRead[0].ToString());
                y1.Add(int.Parse(myRead[1].ToString()));
            }

            // Convert the list to an array
            string[] x1 = a1.ToArray();
            int[] d1 = y1.ToArray();
            myRead.Close();

            // Each stacked series is read separately from its own query, then both are bound to the
            // shared months in order, with 0 for a month that one query did not return.
            chart.Series.Add(new Series("2차전지"));
            chart.Series["2차전지"].IsValueShownAsLabel = true;
            chart.Series["2차전지"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
            // xBat and dBat keep the battery arrays, because x1 and d1 are given new arrays by the
            // second query. The battery points are bound only after both queries have run, once
            // the shared month axis is known.
            string[] xBat = x1;
            int[] dBat = d1;

            spltSql = "SUM(IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) + IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) + IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) + IIF(allow IS NULL, 0, CONVERT(int, allow)) + IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) + IIF(fe IS NULL, 0, CONVERT(int, fe)) + IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) + IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) + IIF(zinc IS NULL, 0, CONVERT(int, zinc))) 'SUM' ";
            sql = "SELECT CONCAT(SUBSTRING(CONVERT(varchar(10),DATEPART(YYYY,date)),3,2),'년' , DATEPART(mm,date),'월') Month, " + spltSql + "FROM TB_ProductList WHERE plot LIKE '%CP%' AND date between @startDate AND @endDate GROUP BY DATEPART(YYYY, date),DATEPART(mm, date)ORDER BY Month ";
            cmd = new SqlCommand(sql, Login.Conn);
            cmd.Parameters.AddWithValue("@startDate", startDate);
            cmd.Parameters.AddWithValue("@endDate", endDateYear);
            myRead = cmd.ExecuteReader();
            a1 = new List<string>();
            y1 = new List<int>();
            while (myRead.Read())
            {
                a1.Add(myRead[0].ToString());
                y1.Add(int.Parse(myRead[1].ToString()));
            }

            // Convert the list to an array
            x1 = a1.ToArray();
            d1 = y1.ToArray();
            myRead.Close();

            chart.Series.Add(new Series("PCB"));
            chart.Series["PCB"].IsValueShownAsLabel = true;
            chart.Series["PCB"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
            // The month axis is the union of both label sets, with duplicates removed and sorted
            // numerically. For example, battery months 24년1월 and 24년2월 plus PCB month 24년2월 give
            // two categories, and PCB gets 0 for 24년1월. Binding both series to the same ordered
            // list keeps each month's two parts in one column.
            var months = xBat.Union(x1).OrderBy(m => MonthKeyOrder(m)).ToList();
            chart.Series["2차전지"].Points.DataBindXY(months, ValuesFor(months, xBat, dBat));
            chart.Series["PCB"].Points.DataBindXY(months, ValuesFor(months, x1, d1));

            chart.Legends[0].Enabled = true;
        }

        private void DrawStackedColumnChartOut(Chart chart, string title)
        {
        }

        private void DrawStackedColumnChartMonth(Chart chart, string title)
        {
        }

        /// <summary>
        /// Draws a 3D pie with one slice per dictionary entry, in the dictionary's enumeration
        /// order. The slice text is the key plus the value formatted with #,###; for example,
        /// 1234567 becomes 1,234,567 with the current culture's group separator, and a value of 0
        /// formats to empty text.
        /// </summary>
        private void DrawPieProdChart(Chart chart, string title, Dictionary<string, int> dicstock)
        {
            chart.Series.Clear();
            chart.Legends.Clear();
            string seriesname = "MySeriesName";
            chart.Series.Add(seriesname);
            chart.Series[seriesname].ChartType = SeriesChartType.Pie;
            // The chart must already have a chart area named ChartArea1; this method does not
            // create one.
            chart.ChartAreas["ChartArea1"].Area3DStyle.Enable3D = true;
            chart.ChartAreas["ChartArea1"].Area3DStyle.LightStyle = LightStyle.Realistic;
            chart.Series["MySeriesName"]["PieDrawingStyle"] = "SoftEdge";
            chart.Series["MySeriesName"].CustomProperties = "PieLabelStyle=Outside";
            System.Windows.Forms.DataVisualization.Charting.Chart chart1 = (new Chart()
            {
                Name = "Legend1",
            });

            // Legends were cleared above, so the new legend is Legends[0]. It is docked at the
            // top, while the column charts dock theirs at the bottom.
            chart.Legends.Add("legend1");
            chart.Legends[0].LegendStyle = LegendStyle.Table;
            chart.Legends[0].Docking = Docking.Top;
            chart.Legends[0].Alignment = StringAlignment.Center;
            chart.Legends[0].Title = title;
            chart.Legends[0].BorderColor = Color.Black;

            // Each point takes the formatted text as its X value and the raw number as its Y
            // value, so slice sizes come from Value while the labels show the text.
            dicstock.ToList().ForEach(x => chart.Series[seriesname].Points.AddXY(x.Key + " : " + String.Format("{0:#,###}", x.Value), x.Value));
        }
    }
}
