/*
 * Loads data from SQL Server tables into the form's grids, combo boxes and dashboard charts, all
 * through the shared connection Login.Conn. Most grids come in pairs: an init method fixes the
 * column layout and styling, and a load method clears the rows and refills them from a query. The
 * loaded columns are read by position, so they line up with the SELECT order. The load methods
 * read the form's use/non-use flags to choose an optional WHERE clause on the [use] column.
 * gridBoardLoad drives the dashboard by drawing the charts and then refreshing the summary grids.
 * DrawStackedColumnChart merges three daily totals into one table keyed by date text and binds
 * them as three column series.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Linq;
using static System.Net.WebRequestMethods;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using System.Net.Mail;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
using System.Threading;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// Binds shipment totals to dgvShipList through a DataSet rather than adding rows by hand,
        /// so the column headers come from the SQL aliases. Rows are grouped per customer, day,
        /// product and truck. BAG counts the non-null carrier values in each group, and 출하량 sums
        /// weight after converting it to int. The newest day comes first, then trucks in descending
        /// order.
        /// </summary>
        private void gridShipList()
        {
            dgvShipList.AutoResizeColumns();
            dgvShipList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            DataSet ds = new DataSet();

            // In T-SQL, SUBSTRING(date,0,11) counts the start position 0 as one of the 11
            // characters, so it returns the first 10 characters. For a value stored as 'yyyy-MM-dd
            // HH:mm', that yields just 'yyyy-MM-dd', which lets every time on one day group
            // together.
            string sqlq = "" +
                            "SELECT DISTINCT customer 고객명, SUBSTRING(date,0,11) 날짜, product 제품명, truck [트럭_컨테이너] , COUNT(carrier) BAG, sum(CONVERT(int,weight)) 출하량 " +
                            "FROM TB_Shipment " +
                            "GROUP BY product, truck, customer, SUBSTRING(date,0,11) " +
                            "ORDER BY SUBSTRING(date,0,11) DESC, truck DESC;";

            SqlDataAdapter adapter = new SqlDataAdapter(sqlq, Login.Conn);
            adapter.SelectCommand.CommandType = CommandType.Text;

            adapter.Fill(ds);

            dgvShipList.DataSource = ds.Tables[0];

            dgvShipList.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dgvShipList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }


        /// <summary>
        /// Fills cbxOQC with the products that have a positive H2O + Cu + Ni total in TB_Shipment.
        /// Any exception, such as a value that fails the decimal conversion, is shown in a message
        /// box and stops the refill at that point.
        /// </summary>
        private void initComboOQC()
        {
            try
            {
                string q = "" +
                            "SELECT DISTINCT IIF(product IS NULL, '', product) product " +
                            "FROM TB_Shipment " +
                            "WHERE CONVERT(decimal,H2O) + CONVERT(decimal,Cu) + CONVERT (decimal,Ni) > 0 ;";

                SqlCommand command = new SqlCommand(q, Login.Conn);

                using (SqlDataReader sqlReader = command.ExecuteReader())
                {
                    cbxOQC.Items.Clear();
                    // The fixed first entry sits at index 0 ahead of the product names and serves
                    // as the "all products" choice.
                    cbxOQC.Items.Add("전체");

                    while (sqlReader.Read())
                    {
                        string item = sqlReader.GetString(0);
                        // IIF in the query turns a NULL product into an empty string, and this
                        // check drops it, so no blank entry appears.
                        if (!string.IsNullOrWhiteSpace(item))
                        {
                            cbxOQC.Items.Add(item);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Runs two queries one after the other. The first puts distinct customers into both
        /// cBxCust2 and cBxShipCust, and the second puts distinct products into cBxItem. Each
        /// reader is disposed by its using block before the next command runs on the same
        /// connection. NULL or blank names are mapped to '' and then skipped.
        /// </summary>
        private void initCombo()
        {
            string q = "" +
                            "SELECT DISTINCT IIF(customer IS NULL, '', customer) customer " +
                            "FROM TB_Shipment " +
                            "ORDER BY customer;";

            SqlCommand command = new SqlCommand(q, Login.Conn);

            using (SqlDataReader sqlReader = command.ExecuteReader())
            {
                cBxCust2.Items.Clear();

                while (sqlReader.Read())
                {
                    string item = sqlReader.GetString(0);
                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        cBxCust2.Items.Add(item);
                        cBxShipCust.Items.Add(item);
                    }
                }
            }

            q = "" +
                            "SELECT DISTINCT IIF(product IS NULL, '', product) product " +
                            "FROM TB_Shipment " +
                            "ORDER BY product ;";

            command = new SqlCommand(q, Login.Conn);

            using (SqlDataReader sqlReader = command.ExecuteReader())
            {
                cBxItem.Items.Clear();

                while (sqlReader.Read())
                {
                    string item = sqlReader.GetString(0);
                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        cBxItem.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Defines the nine columns of the raw-material grid in the same order as the SELECT in
        /// gridMtrlLoad, because that method adds rows by position. Call it before gridMtrlLoad.
        /// Columns 4 (단위, unit) and 6 (지역, domeinter) still receive data but are hidden.
        /// </summary>
        private void gridMtrlInit()
        {
            dGvMtrlProduct.Rows.Clear();

            dGvMtrlProduct.ColumnCount = 9;
            dGvMtrlProduct.Columns[0].Name = "분류";
            dGvMtrlProduct.Columns[1].Name = "품명";
            dGvMtrlProduct.Columns[2].Name = "스펙";
            dGvMtrlProduct.Columns[3].Name = "구분";
            dGvMtrlProduct.Columns[4].Name = "단위";
            dGvMtrlProduct.Columns[5].Name = "단가";
            dGvMtrlProduct.Columns[6].Name = "지역";
            dGvMtrlProduct.Columns[7].Name = "발번";
            dGvMtrlProduct.Columns[8].Name = "거래";

            dGvMtrlProduct.Columns[0].Width = 90;
            dGvMtrlProduct.Columns[1].Width = 400;
            dGvMtrlProduct.Columns[2].Width = 320;
            dGvMtrlProduct.Columns[3].Width = 60;
            dGvMtrlProduct.Columns[4].Width = 60;
            dGvMtrlProduct.Columns[5].Width = 60;
            dGvMtrlProduct.Columns[6].Width = 60;
            dGvMtrlProduct.Columns[7].Width = 60;
            dGvMtrlProduct.Columns[8].Width = 60;

            dGvMtrlProduct.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            dGvMtrlProduct.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dGvMtrlProduct.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMtrlProduct.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dGvMtrlProduct.Columns[4].Visible = false;
            dGvMtrlProduct.Columns[6].Visible = false;
            dGvMtrlProduct.ReadOnly = true;
        }

        private void gridMtrlLoad(string item, string sdate, string edate, string cat)
        {
            string cbxStr = string.Empty;

            if (bcbxUse2 == true && bcbxNonUse2 == false)
            {
                // The trailing space is needed because this text is joined straight onto "ORDER
                // BY".
                cbxStr = "where [use] = 'Y' ";
            }

            else if (bcbxUse2 == false && bcbxNonUse2 == true)
            {
                cbxStr = "where [use] = 'N' ";
            }

            else if (bcbxUse2 == true && bcbxNonUse2 == true)
            {
                cbxStr = "";
            }

            else if (bcbxUse2 == false && bcbxNonUse2 == false)
            {
                cbxStr = "";
            }

            dGvMtrlProduct.Rows.Clear();

            string q = string.Empty;

            if (string.IsNullOrWhiteSpace(cat))
            {
                q = "SELECT category, name, spec, gubun, unit, price, domeinter,label, [use]  FROM TB_Rawmtrl " + cbxStr + "ORDER BY category, name ASC ";
            }
            else
            {
                q = "SELECT category, name, spec, gubun, unit, price, domeinter,label, [use]  FROM TB_Rawmtrl WHERE category = @cat  ORDER BY category, name ASC ";
            }

           

            SqlCommand command = new SqlCommand(q, Login.Conn);
            if (!string.IsNullOrWhiteSpace(cat))
            {
                // The parameter is added only when the query text holds @cat, so it matches the
                // branch chosen above.
                command.Parameters.AddWithValue("@cat", cat);
            }
            SqlDataReader AccountLists = command.ExecuteReader();

            while (AccountLists.Read())
            {
                // Each value goes through ToString, so a database NULL shows as an empty cell.
                // Nine values fill the nine columns set by gridMtrlInit.
                object[] row = new object[]
                {
                    AccountLists[0].ToString(),
                    AccountLists[1].ToString(),
                    AccountLists[2].ToString(),
                    AccountLists[3].ToString(),
                    AccountLists[4].ToString(),
                    AccountLists[5].ToString(),
                    AccountLists[6].ToString(),
                    AccountLists[7].ToString(),
                    AccountLists[8].ToString()
                };

                dGvMtrlProduct.Rows.Add(row);
            }

            // Closing the reader frees the connection for the next command that uses Login.Conn.
            AccountLists.Close();
        }
        /// <summary>
        /// Sets up the single-column category grid that gridMtrlCatLoad fills.
        /// </summary>
        private void gridMtrlCatInit()
        {
            dGvMrtlCat.Rows.Clear();

            dGvMrtlCat.ColumnCount = 1;
            dGvMrtlCat.Columns[0].Name = "분류";
            dGvMrtlCat.Columns[0].Width = 200;
       
            dGvMrtlCat.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            dGvMrtlCat.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dGvMrtlCat.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMrtlCat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        /// <summary>
        /// Lists every name in TB_CatRawmtrl in alphabetical order. The query takes no filter from
        /// the parameters.
        /// </summary>
        private void gridMtrlCatLoad(string item, string sdate, string edate, string cat)
        {
            dGvMrtlCat.Rows.Clear();

            string q = string.Empty;
         
            q = "SELECT name FROM TB_CatRawmtrl ORDER BY name ";
          

            SqlCommand command = new SqlCommand(q, Login.Conn);
            SqlDataReader AccountLists = command.ExecuteReader();

            while (AccountLists.Read())
            {
                object[] row = new object[]
                {
                    AccountLists[0].ToString()
                };

                dGvMrtlCat.Rows.Add(row);
            }

            AccountLists.Close();
        }

        /// <summary>
        /// Defines the four customer columns in the same order as the SELECT in gridCusLoad.
        /// </summary>
        private void gridCusInit()
        {
            dGvAllCus.Rows.Clear();

            dGvAllCus.ColumnCount = 4;
            dGvAllCus.Columns[0].Name = "고객명";
            dGvAllCus.Columns[1].Name = "대표";
            dGvAllCus.Columns[2].Name = "구분";
            dGvAllCus.Columns[3].Name = "거래";
            dGvAllCus.Columns[0].Width = 500;
            dGvAllCus.Columns[1].Width = 200;
            dGvAllCus.Columns[2].Width = 100;
            dGvAllCus.Columns[3].Width = 80;

            dGvAllCus.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            dGvAllCus.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dGvAllCus.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvAllCus.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvAllCus.ReadOnly = true;
        }
        /// <summary>
        /// Refills dGvAllCus from TB_Customer. The bcbxUse/bcbxNonUse flags pick the filter in the
        /// same way as in gridMtrlLoad: one flag on gives 'Y' or 'N', and both or neither give
        /// every row.
        /// </summary>
        private void gridCusLoad(string item, string sdate, string edate)
        {
            string cbxStr = string.Empty;

            if (bcbxUse == true && bcbxNonUse == false)
            {
                cbxStr = "where [use] = 'Y' ";
            }

            else if (bcbxUse == false && bcbxNonUse == true)
            {
                cbxStr = "where [use] = 'N' ";
            }

            else if (bcbxUse == true && bcbxNonUse == true)
            {
                cbxStr = "";
            }

            else if (bcbxUse == false && bcbxNonUse == false)
            {
                cbxStr = "";
            }

            dGvAllCus.Rows.Clear();

            string q = string.Empty;

            // Because of the space before ORDER, the empty filter case still yields valid SQL.
            q = "SELECT customer, president, gubun, [use] FROM TB_Customer " + cbxStr + " ORDER BY customer ";

            SqlCommand command = new SqlCommand(q, Login.Conn);
            SqlDataReader AccountLists = command.ExecuteReader();

            while (AccountLists.Read())
            {
                object[] row = new object[]
                {
                    AccountLists[0].ToString(),
                    AccountLists[1].ToString(),
                    AccountLists[2].ToString(),
                    AccountLists[3].ToString()
                };

                dGvAllCus.Rows.Add(row);
            }

            AccountLists.Close();
        }

        /// <summary>
        /// Refreshes the dashboard. First come the day, week and month input charts, then the three
        /// combined input/production/shipment charts, then the summary grids for shipments by spec,
        /// product stock and material stock.
        /// </summary>
        private void gridBoardLoad(string item, string sdate, string edate)
        {
            chartDayIn();
            chartWeekIn();
            chartMonthIn();

            //투입 추이
            DrawStackedColumnChart(chartProdDay,  "일일 투입/생산/출하");
            DrawStackedColumnChart2(chartProdWeek, "주간  투입/생산/출하");
            DrawStackedColumnChart3(chartProdMonth, "월간  투입/생산/출하");

            gridBoardSpecShipSum();

            gridBoardProdSpecStock();

            gridBoardMtrlStock();

        }

        private void DrawBarChartWeekProd(Chart chart, string title)
        {
         
        }

        private void DrawBarChartWeekProdOut(Chart chart, string title)
        {
        
        }


        /// <summary>
        /// Builds the daily input/production/shipment chart for a window of about three weeks
        /// around today. One DataTable row is made per day string, and three queries fill its
        /// lotin, lotout and ship columns in turn. A day that appears in only one query keeps
        /// DBNull in its other columns, and that later draws as 0. The rows are then sorted by date
        /// text and bound to three column series that share the same x values.
        /// </summary>
        private void DrawStackedColumnChart(Chart chart, string title)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("date", typeof(string));
            dataTable.Columns.Add("lotin", typeof(int));
            dataTable.Columns.Add("lotout", typeof(int));
            dataTable.Columns.Add("ship", typeof(int));

            // 월요일 시작하는 형식으로 날짜  형식 변경
            DateTime targetDate = DateTime.Now;

            // 이 달의 첫 번째 날
            DateTime monthFirstDay = util2.MonthFirstDay(targetDate);

            // 현재 컬쳐 정보
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            // 컬쳐정보에 설정되인는 첫 번째 요일
            DayOfWeek firstDayOfWeek = ci.DateTimeFormat.FirstDayOfWeek;
            // 현재 일자의 dayOfWeek 정보
            DayOfWeek targetDayOfWeek = ci.Calendar.GetDayOfWeek(targetDate);
            // firstDayOfWeek 값을 이용해서 targetDayOfWeek 가 현재 주의 몇번째 date 인지 계산
            int weekNumber = targetDayOfWeek - firstDayOfWeek;

            // targetDate 에서 그 번째 날 수 만큼을 빼서 날짜 조정
            DateTime week = targetDate.AddDays(-weekNumber - 1);
            // The subtraction works on DayOfWeek enum values, so it can be negative. With Sunday
            // as the culture's first day and today a Wednesday, weekNumber is 3 and week is the
            // Saturday four days back. t_w is then the Saturday 11 days back, w is the coming
            // Saturday, and w_w is the Sunday four days ahead. With Monday as the first day and
            // today a Sunday, weekNumber is -1 and week is today.
            var t_w = week.AddDays(-7).ToString("yyyy-MM-dd");
            var t = monthFirstDay.ToString("yyyy-MM-dd");

            
            var w = week.AddDays(7);
            var w_w = w.AddDays(1).ToString("yyyy-MM-dd");

 
            // 레전드 형식
            chart.Legends[0].LegendStyle = LegendStyle.Table;
            // 레전드 도킹 (위치)
            chart.Legends[0].Docking = Docking.Bottom; // 아래쪽 도킹
            // 레전드 정렬
            chart.Legends[0].Alignment = StringAlignment.Center;
            // 레전드 타이틀 설정
            chart.Legends[0].Title = title;
            // 레전드 외곽선
            chart.Legends[0].BorderColor = Color.Black;

            string sqlQuery = string.Empty;
            SqlCommand cmd = null;

            List<string> xValues = new List<string>();
            List<int> yValues = new List<int>();


            // Input weight per day from TB_LotinHis. The window is compared on the 10-character
            // date prefix as text. That matches date order because 'yyyy-MM-dd' sorts the same way
            // as a string, so both end days are included. The loop below reads only the date
            // (column 0) and the summed weight (column 1).
            sqlQuery = "SELECT CONVERT(varchar(10), Substring(lotindate,0,11), 112) 'Date1', " +
                           "SUM(CONVERT(INT, lotinweight)) lotinweight, " +
                           "CONVERT(varchar(10), Substring(lotindate,6,5), 112) 'Date2' " +
                           "FROM TB_LotinHis " +
                           "WHERE SUBSTRING(lotindate,0,11) BETWEEN '" + t_w + "' AND '" + w_w + "' " +
                           "GROUP BY CONVERT(varchar(10), Substring(lotindate,0,11), 112)," +
                           "CONVERT(varchar(10), Substring(lotindate,6,5), 112) " +
                           "ORDER BY Date1";

            cmd = new SqlCommand(sqlQuery, Login.Conn);

            // 총량
            SqlDataReader myRead = cmd.ExecuteReader();

            // This first result set creates the rows. The later queries look up these rows by the
            // same date string, so all three must produce identical 'yyyy-MM-dd' keys for their
            // values to share a row.
            while (myRead.Read())
            {
                DataRow newRow = dataTable.NewRow();
                newRow["date"] = myRead[0].ToString(); // date
                newRow["lotin"] = int.Parse(myRead[1].ToString()); // Lotin
                dataTable.Rows.Add(newRow);
            }

            myRead.Close();



            // Production per day is the sum of nine material columns, with NULL counted as 0, over
            // TB_ProductList rows whose plot contains CP. HAVING drops days whose total is 0. Here
            // the raw date is compared with BETWEEN as text, so if the stored value has anything
            // after the date, rows from the w_w day sort after w_w and fall outside the window.
            sqlQuery = "SELECT SUBSTRING(date,0,11) 생산일, " +
                            "SUM(IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) + " +
                            "IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) + " +
                            "IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) + " +
                            "IIF(allow IS NULL, 0, CONVERT(int, allow)) + " +
                            "IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) + " +
                            "IIF(fe IS NULL, 0, CONVERT(int, fe)) + " +
                            "IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) + " +
                            "IIF(zinc IS NULL, 0, CONVERT(int, zinc)) + " +
                            "IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) " +
                            ") 'SUM' FROM TB_ProductList " +
                            "WHERE plot LIKE '%CP%' AND date between '" + t_w + "' AND '" + w_w + "' " +
                            "GROUP BY SUBSTRING(date,0,11) " +
                            "HAVING SUM(IIF(pi12up IS NULL, 0, CONVERT(int, pi12up)) + " +
                            "IIF(pi12down IS NULL, 0, CONVERT(int, pi12down)) + " +
                            "IIF(pi12downdrum IS NULL, 0, CONVERT(int, pi12downdrum)) + " +
                            "IIF(allow IS NULL, 0, CONVERT(int, allow)) + " +
                            "IIF(alhigh IS NULL, 0, CONVERT(int, alhigh)) + " +
                            "IIF(fe IS NULL, 0, CONVERT(int, fe)) + " +
                            "IIF(capacitor IS NULL, 0, CONVERT(int, capacitor)) + " +
                            "IIF(zinc IS NULL, 0, CONVERT(int, zinc)) + " +
                            "IIF(magnetfe IS NULL, 0, CONVERT(int, magnetfe)) " +
                            ") > 0 ORDER BY SUBSTRING(date,0,11) ASC";

            cmd = new SqlCommand(sqlQuery, Login.Conn);

            // 총량
            myRead = cmd.ExecuteReader();

            while (myRead.Read())
            {
                // Searches the table in a linear scan for an existing row with this day. If one is
                // found, its lotout column (index 2) is filled. If not, a new row is added that
                // holds only date and lotout.
                DataRow dataRow = dataTable.AsEnumerable().FirstOrDefault(r => Convert.ToString(r["date"]) == myRead[0].ToString());

                if (dataRow != null)
                {
                    dataRow[2] = int.Parse(myRead[1].ToString()); // Prod
                }
                else
                {
                    DataRow newRow = dataTable.NewRow();
                    newRow["date"] = myRead[0].ToString(); // date
                    newRow["lotout"] = int.Parse(myRead[1].ToString()); // Prod
                    dataTable.Rows.Add(newRow);
                }
            }

            myRead.Close();

            // Shipment weight per day from TB_ShipNonBat, with NULL weights counted as 0 and the
            // same raw-date text window as the production query.
            sqlQuery = "SELECT SUBSTRING(date,0,11) 출하일, SUM(IIF(weight IS NULL, 0, CONVERT(int, weight))) " +
                            " FROM TB_ShipNonBat WHERE date between '" + t_w + "' AND '" + w_w + "' " +
                            "GROUP BY SUBSTRING(date,0,11)" +
                            "ORDER BY SUBSTRING(date,0,11) ASC";

            cmd = new SqlCommand(sqlQuery, Login.Conn);

            // 총량
            myRead = cmd.ExecuteReader();

            while (myRead.Read())
            {
                // Merges the shipments into column 3 (ship) the same way the production loop
                // merges into lotout.
                DataRow dataRow = dataTable.AsEnumerable().FirstOrDefault(r => Convert.ToString(r["date"]) == myRead[0].ToString());

                if (dataRow != null)
                {
                    dataRow[3] = int.Parse(myRead[1].ToString()); // Ship
                }
                else
                {
                    DataRow newRow = dataTable.NewRow();
                    newRow["date"] = myRead[0].ToString(); // date
                    newRow["ship"] = int.Parse(myRead[1].ToString()); // Ship
                    dataTable.Rows.Add(newRow);
                }
            }

            myRead.Close();


            //// 투입
            chart.Series.Clear();

            Series lotinSeries = new Series();
            lotinSeries.ChartType = SeriesChartType.Column;
            lotinSeries.Name = "투입PCB";
            chart.Series.Add(lotinSeries);


            xValues = new List<string>();
            yValues = new List<int>();

            // 텍스트를 정수로 변환하여 추가
            foreach (DataRow row in dataTable.Rows.OfType<DataRow>().OrderBy(r => r["date"]))
            {
                xValues.Add(row[0].ToString());
                int columnValue = row[1] == DBNull.Value ? 0 : int.Parse(row[1].ToString());
                yValues.Add(columnValue);
            }

            lotinSeries.Points.DataBindXY(xValues, yValues);
            // Each column carries its value as a label, formatted with thousands separators and no
            // decimals.
            chart.Series["투입PCB"].IsValueShownAsLabel = true;
            chart.Series["투입PCB"].LabelFormat = "N0";


            // The production series is bound from column 2 and added to the chart after its points
            // are bound. The order of adding and binding does not change what is drawn.
            Series prodSeries = new Series();
            prodSeries.ChartType = SeriesChartType.Column;
            prodSeries.Name = "생산PCB";

            xValues = new List<string>();
            yValues = new List<int>();

            // 텍스트를 정수로 변환하여 추가
            foreach (DataRow row in dataTable.Rows.OfType<DataRow>().OrderBy(r => r["date"]))
            {
                xValues.Add(row[0].ToString());
                int columnValue = row[2] == DBNull.Value ? 0 : int.Parse(row[2].ToString());
                yValues.Add(columnValue);
            }

            prodSeries.Points.DataBindXY(xValues, yValues);
            chart.Series.Add(prodSeries);
            chart.Series["생산PCB"].IsValueShownAsLabel = true;
            chart.Series["생산PCB"].LabelFormat = "N0";

            //// 출하
            Series shipSeries = new Series();
            shipSeries.ChartType = SeriesChartType.Column;
            shipSeries.Name = "출하PCB";

            xValues = new List<string>();
            yValues = new List<int>();

            // 텍스트를 정수로 변환하여 추가
            foreach (DataRow row in dataTable.Rows.OfType<DataRow>().OrderBy(r => r["date"]))
            {
                xValues.Add(row[0].ToString());
                int columnValue = row[3] == DBNull.Value ? 0 : int.Parse(row[3].ToString());
                yValues.Add(columnValue);
            }

            shipSeries.Points.DataBindXY(xValues, yValues);
            chart.Series.Add(shipSeries);
            chart.Series["출하PCB"].IsValueShownAsLabel = true;
            chart.Series["출하PCB"].LabelFormat = "N0";

            chart.Legends[0].Enabled = true;
        }

    }
}
