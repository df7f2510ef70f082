/*
 * Handles tab changes, reference-data grids, the weight chart and shipment saving on the warehouse
 * form, all reading and writing SQL Server through the shared connection Conn. When the selected
 * tab changes, its Text picks which grids are rebuilt: each Init method clears rows and fixes the
 * column count, and the matching Load method then adds one string array per database row. Every
 * query runs synchronously on Conn, so Conn must already be open and each reader must be closed
 * before the next command starts. The save button checks the inputs and inserts a TB_Shipment row
 * keyed by a lot string, then attaches image bytes to that row by lot, advances the carrier number
 * and shows the truck's totals.
 */
using DirectShowLib;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Text.Json;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Vlc.DotNet.Core;
using Timer = System.Timers.Timer;

namespace DORDENOR
{
    public partial class ListWareHouse : Form
    {
        public string gStrWeight;
        public string gStrSupplier;
        public string gStrStatus;
        public string gStrReferer;
        public string gStrToppingFinishDate;
        public bool gBoolToppingStart;
        public string gStrToppingStatus;

        public bool isDeviceDetect;
        public string gStrUploadPath;
        public string gStrFileFullPath;
        public string gStrMerialFileName;
        public string gStrCustomerFileName;
        public string gStrCustomerFullPath;
        /// <summary>
        /// When gStrLabelFullPath is null or whitespace, saving skips the label image and the
        /// photolabel column is left unset.
        /// </summary>
        public string gStrLabelFileName;
        public string gStrLabelFullPath;

        public string gStrFile;

        public string gStrImageFormat;
        public string[] gStrImageFormatAry;
        public string[] gStrImageFormatSearchAry;

        /// <summary>
        /// Holds the bytes read from gStrMerialFullPath during the last save; its length is set to
        /// that file's length each time.
        /// </summary>
        public byte[] m_barrImg1;

        /// <summary>
        /// Holds the label file's bytes from the last save that had a label path; a save without
        /// one leaves the old contents in place.
        /// </summary>
        public byte[] m_barrImg2;

        /// <summary>
        /// Builds startDay as today and endDay as tomorrow, both as yyyy-MM-dd text, so a range
        /// query covers all of today. For a day D, startDay is D and endDay is D+1. The case is
        /// then chosen by the selected tab's Text.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            string startDay;
            string endDay;

            DateTime dt = DateTime.Now;
            dt = dt.AddDays(0);
            startDay = dt.ToString("yyyy-MM-dd");

            dt = DateTime.Now;
            dt = dt.AddDays(1);
            endDay = dt.ToString("yyyy-MM-dd");

            String preday = String.Empty;

            // Cases are matched against the literal tab captions, so renaming a tab in the
            // designer means its case no longer runs. Tabs with no case, and the one whose case is
            // only a break, load nothing.
            switch (tabControl.SelectedTab.Text)
            {
                case "현황판":
                    gridBoardInit();
                    gridBoardLoad(Login.gStrSite, startDay, endDay);
                    break;
                case "입고등록":
                    break;
                case "입고내역":
                    gridWarehouseInit();
                    gridWarehouseLoad(Login.gStrSite, startDay, endDay);
                    // Calls the date-search handler directly with a null sender and null event
                    // args, so that handler must not rely on either one.
                    btnSearchByDate_Click(null, null);

                    gridItemsInit();
                    gridItemsLoad(String.Empty, String.Empty, String.Empty);

                    gridLabelsInit();
                    gridLabelsLoad(String.Empty, String.Empty);
                    break;
                case "입고추이":
                    gridWeightInit();
                    graphload();
                    break;
                case "투입등록":
                    // The label shows gLblHeader followed by the current four-digit year.
                    lblLabelKeyIn.Text = gLblHeader + DateTime.Now.ToString("yyyy");


                    gridbyItemInit();
                    gridbyItemLoad(String.Empty, startDay, endDay);

                    gridLotInInit();
                    gridLotInLoad(String.Empty, startDay, endDay);

                    gridLotInHisInit();
                    gridLotInHisLoad(String.Empty, startDay, endDay);

                    gridForwardingInit();
                    gridForwardingLoad(String.Empty, startDay, endDay);
                    break;
                case "출하등록(전지)":

                    // The flag is set as soon as the carrier display form is created, so later
                    // visits to this tab skip creating it until the flag is cleared again.
                    if (!isShowBigLabel)
                    {
                        bigCarrier = new ShowBigCarrier(textCarrierHeader.Text, textCarrier.Text);
                        bigCarrier.Load += new EventHandler(frmLoad);
                        bigCarrier.FormClosing += new FormClosingEventHandler(frmClose);
                        isShowBigLabel = true;

                        // The form is shown on the first non-primary screen found and moved to
                        // that screen's top-left corner. With only a primary screen, the form is
                        // created and its handlers are attached, but it is never shown.
                        var screens = Screen.AllScreens;
                        for (var i = 0; i < screens.Length; i++)
                        {
                            var screen = screens[i];
                            if (!screen.Primary)
                            {
                                bigCarrier.Show();
                                bigCarrier.Location = new Point(screen.Bounds.Left, screen.Bounds.Top);
                                break;
                            }
                        }
                    }
                    break;
                case "생산등록":
                    gridProductsInit();
                    gridProductsLoad(string.Empty, startDay, endDay);
                    break;
                case "출하내역(전지)":
                    DateTime now = DateTime.Now;
                    // Shipment history runs from the date util2.MonthFirstDay gives for now up to
                    // tomorrow, not just today.
                    DateTime _firstdayofmonth = util2.MonthFirstDay(now);
                    string _fdom = _firstdayofmonth.ToString("yyyy-MM-dd");

                    gridShipmentInit();
                    gridShipmentLoad(Login.gStrSite, _fdom, endDay);
                    break;

                case "기준정보(품목)":
                    gridMtrlInit();
                    // A null category makes gridMtrlLoad use its unfiltered query.
                    gridMtrlLoad(Login.gStrSite, startDay, endDay, null);

                    gridMtrlCatInit();
                    gridMtrlCatLoad(Login.gStrSite, startDay, endDay, null);
                    break;
                case "기준정보(고객)":
                    gridCusInit();
                    gridCusLoad(Login.gStrSite, startDay, endDay);
                    break;
            }
        }
        /// <summary>
        /// Sets seven columns in the same order as the seven values that gridMtrlLoad adds for each
        /// row, so it must run before that load.
        /// </summary>
        private void gridMtrlInit()
        {
            dGvMtrlProduct.Rows.Clear();

            dGvMtrlProduct.ColumnCount = 7;
            dGvMtrlProduct.Columns[0].Name = "분류";
            dGvMtrlProduct.Columns[1].Name = "품명";
            dGvMtrlProduct.Columns[2].Name = "스펙";
            dGvMtrlProduct.Columns[3].Name = "구분";
            dGvMtrlProduct.Columns[4].Name = "단위";
            dGvMtrlProduct.Columns[5].Name = "단가";
            dGvMtrlProduct.Columns[6].Name = "지역";

            dGvMtrlProduct.Columns[0].Width = 100;
            dGvMtrlProduct.Columns[1].Width = 400;

            dGvMtrlProduct.Columns[2].Width = 320;
            dGvMtrlProduct.Columns[3].Width = 60;
            dGvMtrlProduct.Columns[4].Width = 60;
            dGvMtrlProduct.Columns[5].Width = 60;
            dGvMtrlProduct.Columns[6].Width = 60;


            dGvMtrlProduct.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvMtrlProduct.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvMtrlProduct.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMtrlProduct.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMtrlProduct.ReadOnly = true;
        }
        /// <summary>
        /// Uses the category filter only when cat has non-whitespace text; otherwise every
        /// TB_Rawmtrl row is listed, ordered by category. Each field goes through ToString, so a
        /// database NULL shows as an empty cell.
        /// </summary>
        private void gridMtrlLoad(string item, string sdate, string edate, string cat)
        {
            dGvMtrlProduct.Rows.Clear();

            string query = string.Empty;

            if (string.IsNullOrWhiteSpace(cat))
            {
                query = "SELECT category, name, spec, gubun, unit, price, domeinter  FROM TB_Rawmtrl ORDER BY category ";
            }
            else
            {
                query = "SELECT category, name, spec, gubun, unit, price, domeinter  FROM TB_Rawmtrl WHERE category = @cat  ORDER BY category ";
            }

            SqlCommand cmd = new SqlCommand(query, Conn);
            cmd = new SqlCommand(query, Conn);
            // The parameter is added only in the filtered case, because only that query text
            // contains the @cat placeholder.
            if (!string.IsNullOrWhiteSpace(cat))
            {
                cmd.Parameters.AddWithValue("@cat", cat);
            }
            System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();

            while (rdr.Read())
            {
                String[] row = new String[] { rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString(), rdr[3].ToString(), rdr[4].ToString(), rdr[5].ToString(), rdr[6].ToString() };
                dGvMtrlProduct.Rows.Add(row);
            }
            // Closing the reader frees Conn for the next command.
            rdr.Close();
        }
        /// <summary>
        /// The single column holds the name that gridMtrlCatLoad reads from TB_CatRawmtrl.
        /// </summary>
        private void gridMtrlCatInit()
        {
            dGvMrtlCat.Rows.Clear();

            dGvMrtlCat.ColumnCount = 1;
            dGvMrtlCat.Columns[0].Name = "분류";
            dGvMrtlCat.Columns[0].Width = 200;
            dGvMrtlCat.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvMrtlCat.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvMrtlCat.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMrtlCat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        /// <summary>
        /// Lists every category name in alphabetical order, one column per row, whatever arguments
        /// are passed.
        /// </summary>
        private void gridMtrlCatLoad(string item, string sdate, string edate, string cat)
        {
            dGvMrtlCat.Rows.Clear();

            string query = string.Empty;

            query = "SELECT name FROM TB_CatRawmtrl ORDER BY name ";

            SqlCommand cmd = new SqlCommand(query, Conn);
            cmd = new SqlCommand(query, Conn);
            System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();

            while (rdr.Read())
            {
                String[] row = new String[] { rdr[0].ToString() };
                dGvMrtlCat.Rows.Add(row);
            }
            rdr.Close();
        }
        /// <summary>
        /// The three columns match the three values that gridCusLoad adds: customer, president and
        /// gubun.
        /// </summary>
        private void gridCusInit()
        {
            dGvAllCus.Rows.Clear();

            dGvAllCus.ColumnCount = 3;
            dGvAllCus.Columns[0].Name = "고객명";
            dGvAllCus.Columns[1].Name = "대표";
            dGvAllCus.Columns[2].Name = "구분";

            dGvAllCus.Columns[0].Width = 500;
            dGvAllCus.Columns[1].Width = 200;
            dGvAllCus.Columns[2].Width = 100;


            dGvAllCus.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvAllCus.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvAllCus.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvAllCus.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvAllCus.ReadOnly = true;
        }
        /// <summary>
        /// Loads every TB_Customer row, ordered by customer name, with no filter.
        /// </summary>
        private void gridCusLoad(string item, string sdate, string edate)
        {
            dGvAllCus.Rows.Clear();

            string query = "SELECT customer, president, gubun FROM TB_Customer ORDER BY customer ";

            SqlCommand cmd = new SqlCommand(query, Conn);
            cmd = new SqlCommand(query, Conn);
            System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();

            while (rdr.Read())
            {
                String[] row = new String[] { rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString() };
                dGvAllCus.Rows.Add(row);
            }
            rdr.Close();

        }

        private void gridBoardInit()
        {
        }
        private void gridBoardLoad(string item, string sdate, string edate)
        {
        }

        private void graphload()
        {
            string query = String.Empty;

            ////// 이번주 구분값
            DateTime now = DateTime.Now;
            DateTime _firstdayofmonth = util2.MonthFirstDay(now);

            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            DayOfWeek first = ci.DateTimeFormat.FirstDayOfWeek;
            DayOfWeek today = ci.Calendar.GetDayOfWeek(now);

            int offsetDays = today - first;
            DateTime _firstdayofweekSunday = now.AddDays(-offsetDays-1);
            string sundayOfWeek = _firstdayofweekSunday.ToString("yyyy-MM-dd");

            string firstDayOfMonth = _firstdayofmonth.ToString("yyyy-MM-dd");

            DateTime _firstdayofweekMonday = _firstdayofweekSunday.AddDays(7);
            string mondayOfWeek = _firstdayofweekMonday.ToString("yyyy-MM-dd");

            // In T-SQL, SUBSTRING(date,0,11) returns the first ten characters, so a date stored as
            // text starting with yyyy-MM-dd yields that day part. SUBSTRING(Date,6,5) yields
            // MM-dd, which is used as the label. BETWEEN on this zero-padded text orders the same
            // way as the dates themselves. Weight text is summed as INT, so any row whose weight
            // is not a whole number makes the query fail.
            query = "SELECT CONVERT(varchar(10), Substring(Date,6,5), 112) 'Date2', SUM(CONVERT(INT, weight)) Weight, CONVERT(varchar(10), Substring(Date,0,11), 112) 'Date1' FROM TB_Weight WHERE SUBSTRING(date,0,11) BETWEEN @startDay AND @endDay GROUP BY CONVERT(varchar(10), Substring(Date,0,11), 112),CONVERT(varchar(10), Substring(Date,6,5), 112) ORDER BY Date2";

            chart1.Titles.Add("금주 입고량");

            SqlCommand cmd = new SqlCommand(query, Conn);
            cmd.Parameters.AddWithValue("@startDay", firstDayOfMonth);
            cmd.Parameters.AddWithValue("@endDay", mondayOfWeek);
            // The chart series is looked up by name and must already exist on chart1; the chart
            // binds Date2 to X and Weight to Y.
            chart1.Series["입고량"].ChartType = SeriesChartType.Column;
            DataSet DS = new DataSet();
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            sda.Fill(DS);
            chart1.DataSource = DS.Tables[0];
            chart1.Series[0].XValueMember = "Date2";
            chart1.Series[0].YValueMembers = "Weight";
            chart1.Series[0].IsValueShownAsLabel = true;
            chart1.DataBind();

            dGvWeight.Rows.Clear();

            // Runs the same query again through a reader to fill dGvWeight with the label and
            // total for each day. That grid's columns come from gridWeightInit, which the tab
            // handler calls first.
            cmd = new SqlCommand(query, Conn);

            cmd = new SqlCommand(query, Conn);
            cmd.Parameters.AddWithValue("@startDay", firstDayOfMonth);
            cmd.Parameters.AddWithValue("@endDay", mondayOfWeek);
            System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();

            while (rdr.Read())
            {
                String[] row = new String[] { rdr[0].ToString(), rdr[1].ToString() };
                dGvWeight.Rows.Add(row);
            }
            rdr.Close();
        }


        /// <summary>
        /// Application.Exit ends the whole application, not just this form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
            Application.Exit();
        }

        /// <summary>
        /// The checks run in order, and the first one that fails shows its message and focuses the
        /// field, so nothing is saved. Only the mng_id "admin" may save. Each later step commits on
        /// its own, so if an error occurs partway, the work already done stays in the database.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else if (textCustomer.Text == "")
            {
                MessageBox.Show("출하처(고객)를 입력하세요.");
                textCustomer.Focus();
            }
            else if (textProduct.Text == "")
            {
                MessageBox.Show("출하제품을 입력하세요.");
                textProduct.Focus();
            }
            else if (textCarrier.Text == "")
            {
                MessageBox.Show("캐리어번호를 입력하세요.");
                textCarrier.Focus();
            } 
            else if (txtOutWeight.Text == "")
            {
                MessageBox.Show("중량을 입력해 주세요 !!!");
                txtOutWeight.Focus();
            }
            else if (textTruck.Text == "")
            {
                MessageBox.Show("트럭번호를 입력해 주세요 !!!");
                textTruck.Focus();
            }
            else
            {
                DateTime dt = DateTime.Now;
                dt = dt.AddDays(0);
                gStrDate = dt.ToString("yyyy-MM-dd HH:mm:ss");
                gStrCustomer = textCustomer.Text;
                string cv = textCarrier.Text;
                gStrProduct = textProduct.Text;

                // The empty-text check above lets whitespace-only weight through, and this step
                // turns it into "0". A blank deduction also becomes "0".
                if (String.IsNullOrWhiteSpace(txtOutWeight.Text))
                {
                    txtOutWeight.Text = "0";
                }
                if (String.IsNullOrWhiteSpace(txtOutDeduct.Text))
                {
                    txtOutDeduct.Text = "0";
                }

                // The net weight is the gross weight minus the deduction, for example 1200 - 50
                // gives "1150". Text that is not a whole number stops the save.
                int outWeight, outDeduct;
                if (!Int32.TryParse(txtOutWeight.Text, out outWeight) || !Int32.TryParse(txtOutDeduct.Text, out outDeduct))
                {
                    MessageBox.Show("중량을 입력해 주세요 !!!");
                    txtOutWeight.Focus();
                    return;
                }
                string ow = (outWeight - outDeduct).ToString();
                string ps = "출하";
                string storage = textStorage.Text;
                gStrTruck = textTruck.Text;

                int result = 0;

                // A carrier number that is not numeric leaves result at 0. The carrier code is the
                // header, a dash and the number padded to three digits; for example, carrier "7"
                // gives "header-007".
                Int32.TryParse(cv, out result);
                
                gStrCarrier = textCarrierHeader.Text + "-" + result.ToString("000");

                // The lot is today as yyyyMMdd followed by the carrier code. Saving the same
                // carrier twice on one day gives the same lot, so the later updates by lot affect
                // every row that shares it.
                gStrLot = DateTime.Now.ToString("yyyy-MM-dd").Replace("-", "") + gStrCarrier;
                string analysis = string.Empty;

                byte[] ImageData_one = null;
                byte[] ImageData_two = null;
                try
                {
                    // The snapshot runs before the insert. The image read afterwards comes from
                    // gStrMerialFullPath, so that path must name an existing file. If it does not,
                    // FileInfo.Length throws into the catch after the shipment row has already
                    // been inserted.
                    button_TakeSnapshot_Click(null, null);

                    // The weight column receives the net weight as text, so the chart and total
                    // queries later convert it back with CONVERT(INT).
                    string query = "INSERT INTO TB_Shipment(product, carrier, lot, weight, storage, analysis, customer, status, date, truck) " +
                                "VALUES(@product, @carrier, @lot, @weight, @storage, @analysis, @customer, @status, @date , @truck );";

                    SqlCommand cmd = new SqlCommand(query, Conn);
                    cmd.Parameters.AddWithValue("@product", gStrProduct);
                    cmd.Parameters.AddWithValue("@carrier", gStrCarrier);
                    cmd.Parameters.AddWithValue("@lot", gStrLot);
                    cmd.Parameters.AddWithValue("@weight", ow);
                    cmd.Parameters.AddWithValue("@storage", storage ?? string.Empty);
                    cmd.Parameters.AddWithValue("@analysis", analysis);
                    cmd.Parameters.AddWithValue("@customer", gStrCustomer);
                    cmd.Parameters.AddWithValue("@status", ps);
                    cmd.Parameters.AddWithValue("@date", gStrDate);
                    cmd.Parameters.AddWithValue("@truck", gStrTruck);
                    cmd.ExecuteNonQuery();

                    // The array is sized from the file length through Convert.ToInt32, so a file
                    // larger than Int32.MaxValue bytes throws OverflowException.
                    FileInfo finfo = new FileInfo(gStrMerialFullPath);
                    m_lmageFileLength1 = finfo.Length;
                    //FileStream은 기본적으로 file을 읽기, 쓰기, 열기, 닫기 위해 사용 함..
                    FileStream m_fsBLOB = new FileStream(gStrMerialFullPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    //length 만큼 배열을 선언해줍니다
                    m_barrImg1 = new byte[Convert.ToInt32(m_lmageFileLength1)];

                    //파일의 stream을 변수에 넣어줍니다.
                    int intBytesRead = m_fsBLOB.Read(m_barrImg1, 0, Convert.ToInt32(m_lmageFileLength1));//0~ length까지
                    //파일을 닫아준 후
                    m_fsBLOB.Close();

                    ImageData_one = m_barrImg1.ToArray();
                    // The image goes into photomater through a separate UPDATE matched on lot.
                    // ExecuteReader runs that UPDATE, and its reader is closed at once so Conn is
                    // free again.
                    query = "UPDATE TB_Shipment SET photomater = @ImgName1 WHERE lot = @lot ;";

                    cmd = new SqlCommand(query, Conn);
                    cmd.Parameters.AddWithValue("@ImgName1", ImageData_one);
                    cmd.Parameters.AddWithValue("@lot", gStrLot);

                    System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
                    rdr.Close();

                    // The label image is stored in photolabel only when a label path is set;
                    // otherwise that column keeps whatever the insert left.
                    if(!String.IsNullOrWhiteSpace(gStrLabelFullPath))
                    {
                        FileInfo labelInfo = new FileInfo(gStrLabelFullPath);
                        m_lmageFileLength2 = labelInfo.Length;
                        //FileStream은 기본적으로 file을 읽기, 쓰기, 열기, 닫기 위해 사용 함..
                        FileStream labelStream = new FileStream(gStrLabelFullPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                        //length 만큼 배열을 선언해줍니다
                        m_barrImg2 = new byte[Convert.ToInt32(m_lmageFileLength2)];

                        //파일의 stream을 변수에 넣어줍니다.
                        int labelBytesRead = labelStream.Read(m_barrImg2, 0, Convert.ToInt32(m_lmageFileLength2));//0~ length까지
                        //파일을 닫아준 후
                        labelStream.Close();

                        ImageData_two = m_barrImg2.ToArray();
                        query = "UPDATE TB_Shipment SET photolabel = @ImgName2 WHERE lot = @lot ;";

                        cmd = new SqlCommand(query, Conn);
                        cmd.Parameters.AddWithValue("@ImgName2", ImageData_two);
                        cmd.Parameters.AddWithValue("@lot", gStrLot);

                        rdr = cmd.ExecuteReader();
                        rdr.Close();
                    }

                    txtOutWeight.Text = string.Empty;
                    // The confirmation shows the carrier text as typed, not the padded code stored
                    // in the row.
                    inputMsg.Text = " " + textCarrierHeader.Text + "-" + cv + "\r\n 출하정보가 저장되었습니다.";
                    // Moves on to the next carrier number, for example "007" becomes "008".
                    // Carrier text that is not a number makes Int32.Parse throw into the catch,
                    // after the row and images have been saved.
                    int iv = Int32.Parse(textCarrier.Text) + 1;
                    textCarrier.Text = iv.ToString("000");
                    
                    // Counts and sums every TB_Shipment row for this truck across all dates. The
                    // aggregate returns one row, so the loop sets the total text once.
                    query = "SELECT COUNT(carrier) COUNT, SUM(CONVERT(INT,weight)) SUM FROM TB_Shipment WHERE truck = @truck ;";
                    cmd = new SqlCommand(query, Conn);
                    cmd.Parameters.AddWithValue("@truck", textTruck.Text);
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        txtTotal.Text = "캐리어수 : " + rdr[0].ToString() + " 충중량 : " + rdr[1].ToString();
                    }
                    rdr.Close();
                }
                catch (Exception ex)
                {
                    // Any failure in the insert, file reads, updates or totals only shows its
                    // message; steps that already ran are not undone.
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
