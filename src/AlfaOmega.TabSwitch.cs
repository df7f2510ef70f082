/*
 * Part of the AlfaOmega form: it reloads each tab when the user switches to it and holds the grid
 * setup and lookup routines those loads need. tabControl_SelectedIndexChanged matches the selected
 * tab's caption against fixed strings. For each known tab it fills a site button from
 * Login.gStrSite, builds date ranges as yyyy-MM-dd strings and calls the matching init and load
 * methods, most of them defined elsewhere in the class. The init methods here rebuild a grid's
 * columns, widths and styles, and the load methods run SQL through the shared Login.Conn and
 * append rows as strings; none of them opens that connection, so it must already be open, and on
 * the normal path each reader is closed before the method returns. Two tabs also work out the next
 * sack label or production lot from the newest matching database rows, and two can open a
 * ShowBigCarrier window on a secondary monitor.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// Clears dGvDirect's rows, then sets its column count to 7 before naming and sizing the
        /// columns by index, so the Name and Width lines depend on that count; lowering ColumnCount
        /// drops trailing columns. The grid ends read-only with whole-row selection, and the '#직출하'
        /// case calls this just before gridDirectLoad.
        /// </summary>
        void gridDirectInit()
        {
            //입출현황 초기화
            dGvDirect.Rows.Clear();
            dGvDirect.ColumnCount = 7;
            dGvDirect.Columns[0].Name = "입고날짜";
            dGvDirect.Columns[1].Name = "고객";
            dGvDirect.Columns[2].Name = "입고로트";
            dGvDirect.Columns[3].Name = "입고량";
            dGvDirect.Columns[4].Name = "투입량";
            dGvDirect.Columns[5].Name = "재고량";
            dGvDirect.Columns[6].Name = "용기";
            dGvDirect.Columns[0].Width = 100;
            dGvDirect.Columns[1].Width = 380;
            dGvDirect.Columns[2].Width = 100;
            dGvDirect.Columns[3].Width = 80;
            dGvDirect.Columns[4].Width = 80;
            dGvDirect.Columns[5].Width = 80;
            dGvDirect.Columns[6].Width = 60;

            dGvDirect.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvDirect.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvDirect.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvDirect.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvDirect.ReadOnly = true;
        }
        /// <summary>
        /// Prepares dGvInvoice as a two-column, read-only grid with whole-row selection and centred
        /// text; unlike the other init methods here it leaves column widths at their defaults.
        /// </summary>
        void gridWeightInit()
        {
            //입출현황 초기화
            dGvInvoice.Rows.Clear();
            dGvInvoice.ColumnCount = 2;
            dGvInvoice.Columns[0].Name = "입고날짜";
            dGvInvoice.Columns[1].Name = "입고량";

            dGvInvoice.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvInvoice.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvInvoice.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvInvoice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvInvoice.ReadOnly = true;
        }
        /// <summary>
        /// Builds the eight-column dGvLabels layout that the '입고내역' case sets up before
        /// gridLabelsLoad. Unlike gridDirectInit it does not set ReadOnly, so this method leaves
        /// cell editing as it was.
        /// </summary>
        void gridLabelsInit()
        {
            dGvLabels.Rows.Clear();
            dGvLabels.ColumnCount = 8;
            dGvLabels.Columns[0].Name = "매입처";
            dGvLabels.Columns[1].Name = "라벨번호";
            dGvLabels.Columns[2].Name = "품목";
            dGvLabels.Columns[3].Name = "입고";
            dGvLabels.Columns[4].Name = "투입";
            dGvLabels.Columns[5].Name = "재고";
            dGvLabels.Columns[6].Name = "순번";
            dGvLabels.Columns[7].Name = "단가";

            // A column's own DefaultCellStyle takes precedence over the grid-wide
            // DefaultCellStyle, so column 0 stays left-aligned even though the grid default is set
            // to centred further down.
            dGvLabels.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dGvLabels.Columns[0].Width = 300;
            dGvLabels.Columns[1].Width = 120;
            dGvLabels.Columns[2].Width = 300;
            dGvLabels.Columns[3].Width = 60;
            dGvLabels.Columns[4].Width = 60;
            dGvLabels.Columns[5].Width = 60;
            dGvLabels.Columns[6].Width = 60;
            dGvLabels.Columns[7].Width = 60;

            dGvLabels.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvLabels.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvLabels.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvLabels.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        /// <summary>
        /// Gives dGvDirectCarrier the same eight column names as dGvLabels, with columns 0 and 2 at
        /// 220 instead of 300 wide. The '#직출하' case calls it without loading rows, and like
        /// gridLabelsInit it leaves ReadOnly unchanged.
        /// </summary>
        void gridDirectLabelsInit()
        {
            dGvDirectCarrier.Rows.Clear();
            dGvDirectCarrier.ColumnCount = 8;
            dGvDirectCarrier.Columns[0].Name = "매입처";
            dGvDirectCarrier.Columns[1].Name = "라벨번호";
            dGvDirectCarrier.Columns[2].Name = "품목";
            dGvDirectCarrier.Columns[3].Name = "입고";
            dGvDirectCarrier.Columns[4].Name = "투입";
            dGvDirectCarrier.Columns[5].Name = "재고";
            dGvDirectCarrier.Columns[6].Name = "순번";
            dGvDirectCarrier.Columns[7].Name = "단가";

            dGvDirectCarrier.Columns[0].Width = 220;
            dGvDirectCarrier.Columns[1].Width = 120;
            dGvDirectCarrier.Columns[2].Width = 220;
            dGvDirectCarrier.Columns[3].Width = 60;
            dGvDirectCarrier.Columns[4].Width = 60;
            dGvDirectCarrier.Columns[5].Width = 60;
            dGvDirectCarrier.Columns[6].Width = 60;
            dGvDirectCarrier.Columns[7].Width = 60;

            dGvDirectCarrier.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvDirectCarrier.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvDirectCarrier.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvDirectCarrier.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        /// <summary>
        /// Routes on the selected tab's caption text, so a renamed tab stops being refreshed and a
        /// caption with no case does nothing. start_dt starts as a fixed date and end_dt as
        /// tomorrow's date; individual cases override either one before calling their loads. d is
        /// assigned only in the '직출하내역' case.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            string start_dt = "2025-01-01";
            string end_dt = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
            DateTime d;
            switch (tabControl.SelectedTab.Text)
            {
                case "생산일지":
                    gridProdRpt2(start_dt, end_dt);
                    break;

                case "대시보드":
                    btnBoard.Text = Login.gStrSite;
                    gridBoardLoad(Login.gStrSite, start_dt, end_dt);
                    break;
                case "차량계근":
                    lblWeight.Text = "계근증 다운로드는 목록에서 더블클릭해 주세요(1~2초소요) !!!";
                    InitCJList();
                    loadCJList();
                    break;
                case "#입고예정":
                    // The planned-arrival tab looks two days ahead instead of one, so end_dt is
                    // recomputed for this case only.
                    end_dt = DateTime.Now.AddDays(2).ToString("yyyy-MM-dd");
                    btnSchSite.Text = btnSchSite.Text = Login.gStrSite;
                    initcBxInvoice();
                    gridInvoiceInit();
                    gridInvoiceLoad(Login.gStrSite, start_dt, end_dt,string.Empty, string.Empty);
                    gridInvoiceWeightLoad();
                    break;
                case "#입고":

                        // The video players start only for the 입고 role or the admin account, and
                        // each one starts only when it is not already playing, so returning to
                        // this tab does not start a running player again.
                        if (gStrRole == "입고" || Login.mng_id == "admin")
                        {if (!VLCInput.IsPlaying) vlcInputPlayerStart();
                            if (!VLCInput2.IsPlaying) vlcInputPlayerStart2();
                        }
                        // makeSackLabel must run first: it writes the next sack label into tBxSack
                        // as one letter followed by at least one digit. The two Substring calls
                        // split that into the letter header and the numeric part for
                        // ShowBigCarrier; for example, 'J58' gives strH 'J' and strC '58'.
                        makeSackLabel();
                        string strH = tBxSack.Text.Substring(0, 1); 
                        string strC = tBxSack.Text.Substring(1, tBxSack.Text.Length - 1);
                        // isShowSackLabel keeps a second window from opening on later visits. It
                        // is set as soon as the window is built, so with only a primary screen the
                        // form is created and the flag set, but Show is never reached.
                        if (!isShowSackLabel)
                            {
                                
                                bigCarrier = new ShowBigCarrier(strH, strC);
                                bigCarrier.Load += frmLoad2;
                                bigCarrier.FormClosing += frmClose2;
                                    
                                isShowSackLabel = true;
                                foreach (var screen in Screen.AllScreens)
                                {
                                     
                                    if (screen.Primary == false)
                                    {
                                        // Show runs before Location is set, which moves the
                                        // visible form to the top-left corner of the first
                                        // non-primary screen; break stops after that one screen.
                                        bigCarrier.Show();
                                        bigCarrier.Location = new Point { X = screen.Bounds.Left, Y = screen.Bounds.Top };
                                        break;
                                    }
                                }
                             }
                    

                    btnSite.Text = Login.gStrSite;
                    // cb_Manual is made visible and unchecked only for the 인천 site; every other
                    // site gets it checked, and its Visible state is left as it was.
                    if (Login.gStrSite == "인천")
                    {
                        cb_Manual.Visible = true;
                        cb_Manual.Checked = false;
                    }
                    else
                    {
                        cb_Manual.Checked = true;
                    }
                    displayFirstorLastInputLot();

                    gridIncomingInit();
                    gridIncomingtLoad(Login.gStrSite, start_dt, end_dt);
                    
                    loaddGvInvoiceList();
                    break;
                case "입고내역":
                    // Receipt history uses an earlier fixed start than the default, while end_dt
                    // stays at tomorrow.
                    start_dt = "2024-01-01";
                    btnInComeHis.Text = Login.gStrSite;
                    initcBxInSupplier();
                    gridWarehouseInit();
                    gridWarehouseLoad(Login.gStrSite, start_dt, end_dt, string.Empty);
                    gridItemsInit();
                    gridItemsLoad(string.Empty, string.Empty, string.Empty, false, true);
                    label10.Text = "전체품목별";
                    gridLabelsInit();
                    gridLabelsLoad(string.Empty, string.Empty);
                    break;

                case "원자재":
                    btnMrtlStore.Text = Login.gStrSite;
                    gridbyItemLoad(string.Empty);
                    gridbyItemCusLoad(string.Empty, string.Empty);

                    break;

                // All setup for this tab is in regLotIn, which also recomputes the current
                // production lot.
                case "#투입등록":
                    regLotIn();
                    break;

                case "#제품등록":
                    btnRegProdSite.Text = Login.gStrSite;
                    gridProductsInit();
                    gridProductsLoad(string.Empty, start_dt, end_dt);
                    gridProductsDetailInit();
                    // The reset handler is called directly with a null sender and null arguments.
                    // checkTB_ProductBag runs after the grids are set up, so the 라벨미발행 page is
                    // removed only at the end of this case.
                    btnProductInit_Click(null, null);
                    checkTB_ProductBag();
                    break;
                case "제품재고":
                    btnStockSite.Text = Login.gStrSite;
                    start_dt = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
                    // This fixed start replaces the month-back value computed on the line above,
                    // so gridProdHistory and gridProdStock2 both read from it; end_dt is
                    // recomputed to the tomorrow date it already held.
                    start_dt = "2025-01-01";
                    end_dt = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                    gridProdHistory(string.Empty, start_dt, end_dt);
                    gridProdStock2(string.Empty, start_dt, end_dt);

                    break;

                case "#직출하":
                    btnDirectSite.Text = Login.gStrSite;
                    // This tab uses its own fixed start for gridDirectLoad, while
                    // gridForwardingLoad and gridDirSumgLoad get null dates instead of the range.
                    start_dt = "2024-01-01";
                    gridDirectInit();
                    gridDirectLoad(Login.gStrSite, start_dt, end_dt);
                    gridDirectLabelsInit();
                    gridForwardingInit();
                    gridForwardingLoad(string.Empty, null, null);
                    gridDirSumInit();
                    gridDirSumgLoad(string.Empty, null, null);
                    break;

                case "#제품출하":
                    btnShipSite.Text = Login.gStrSite;
                    // The shipping views use a rolling one-month window ending tomorrow instead of
                    // the fixed default start.
                    start_dt = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
                    end_dt = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                    gridProdStock3(string.Empty, start_dt, end_dt);
                    gridShipHistory(string.Empty, start_dt, end_dt);
                    gridMix();
                    break;
                case "#혼합구성":
                    start_dt = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
                    end_dt = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                    gridProdStockM(string.Empty, start_dt, end_dt);
                    gridNoLabelHeader();
                    gridLabelHeader();
                    gridNewMix();
                    // loadMixLot rebuilds dGvMixLot's columns itself, so no separate init call
                    // comes before it.
                    loadMixLot(dGvMixLot);
                    break;
                case "#혼합투입":
                    // The mix-input and mix-shipment tabs share loadMixLot2 and each passes its
                    // own grid, so both show the same lot list with the pending-row count.
                    loadMixLot2(dGvMixLot2);
                    break;
                case "#혼합출하":
                    loadMixLot2(dGvMixLot3);
                    break;
                case "출하내역":
                    start_dt = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
                    end_dt = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                    gridShipHistory2(string.Empty, start_dt, end_dt);
                    gridShipDetail();
                    gridSpecShipSum();
                    gridProdSpecStock();
                    break;
                case "*출하내역":
                    start_dt = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
                    end_dt = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                    gridShipBHistory2(string.Empty, start_dt, end_dt);
                    gridShipBDetail();
                    gridSpecShipBSum();
                    gridProdSpecBStock();
                    break;
                case "생산현황":
                    // The start is replaced right away by a fixed date; the view runs to tomorrow.
                    start_dt = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
                    start_dt = "2025-01-01";
                    end_dt = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                    gridProdRpt(start_dt, end_dt);
                    break;

                case "*제품등록":
                    btnRegBatSite.Text = Login.gStrSite;
                    gridProductBInit();
                    gridProductBLoad(string.Empty, start_dt, end_dt);
                    gridProductBDetailInit();
                    initcBxBatProd();
                    break;
                case "*제품재고":
                    btnBatStockSite.Text = Login.gStrSite;
                    // This window reaches three months back, wider than the one-month window of
                    // the other '*' stock and shipping tabs.
                    start_dt = DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd");
                    end_dt = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                    gridProdBHistory(string.Empty, start_dt, end_dt);
                    gridProdBStock();
                    break;
                case "*제품출하":
                    btnBatShipSite.Text = Login.gStrSite;
                    start_dt = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
                    end_dt = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                    gridProdShipBatStock();
                    gridShipBatHistory(string.Empty, start_dt, end_dt);
                    gridBMix();
                    break;

                case "*직출하":
                    // Unlike the '#입고' case, no IsPlaying check comes before this call, so every
                    // visit by a permitted user calls vlcOutputPlayerStart again.
                    if (gStrRole == "출하" || Login.mng_id == "admin")
                    {
                        vlcOutputPlayerStart();  
                    }
                    if (!isShowBigLabel)
                    {
                        // The header and number come straight from textCarrierHeader and
                        // textCarrier. This case shares the bigCarrier field with '#입고' but uses
                        // its own isShowBigLabel flag and the frmLoad/frmClose handlers, so if
                        // both windows are opened the field refers to the one opened later.
                        bigCarrier = new ShowBigCarrier(textCarrierHeader.Text, textCarrier.Text);
                        bigCarrier.Load += frmLoad;
                        bigCarrier.FormClosing += frmClose;
                        
                        isShowBigLabel = true;

                        foreach (var screen in Screen.AllScreens)
                        {
                            if (screen.Primary == false)
                            {
                                bigCarrier.Show();
                                //하나의 해당모니터의 시작 X,Y points 를 보낸다.
                                bigCarrier.Location = new Point { X = screen.Bounds.Left, Y = screen.Bounds.Top };
                                break;
                            }
                        }
                    }
                    break;
                case "직출하내역":
                    initCombo();
                    // The range starts from the date util2.MonthFirstDay returns for ten months
                    // before now, and it ends at the default tomorrow.
                    d = DateTime.Now.AddMonths(-10);
                    DateTime dfirstday = util2.MonthFirstDay(d);
                    string tstart_dt = dfirstday.ToString("yyyy-MM-dd");      
                    gridBatDirectShipment(String.Empty, tstart_dt , end_dt, string.Empty);
                    gridShipmentInit();
                    break;
                case "*품위":
                    initComboOQC();
                    gridOQCInit();
                    // This tab keeps its fixed start in a separate variable, so start_dt goes
                    // unused in this case.
                    string oqc_start_dt = "2024-01-01";
                    gridOQCLoad(string.Empty, oqc_start_dt, end_dt, string.Empty);
                    break;
                case "*출하사진":
                    gridShipList();
                    break;
                case "품목":
                    gridMtrlInit();
                    // The master-data loads get the site plus null for every other filter.
                    gridMtrlLoad(Login.gStrSite, null, null, null);

                    gridMtrlCatInit();
                    gridMtrlCatLoad(Login.gStrSite, null, null, null);
                    break;

                case "고객":
                    gridCusInit();
                    gridCusLoad(Login.gStrSite, null, null);
                    break;
            }
        }
        /// <summary>
        /// Counts every row of TB_ProductBag and removes the 라벨미발행 page from tabCtrlProdLbl when
        /// there is at least one. Nothing here adds the page back, and TabPages.Remove leaves the
        /// collection unchanged when the page is already gone.
        /// </summary>
        private void checkTB_ProductBag()
        {
            string sql;
            sql = "SELECT COUNT(*) From TB_ProductBag ";

            SqlCommand cmdProd = new SqlCommand(sql, Login.Conn);
            // COUNT(*) always returns exactly one row, so ExecuteScalar has a value to convert and
            // parse.
            string strCount = cmdProd.ExecuteScalar().ToString();
            if (int.Parse(strCount) > 0)
            {
                tabCtrlProdLbl.TabPages.Remove(라벨미발행);
            }
        }
        /// <summary>
        /// Builds the next sack label. It picks a letter from the week number, then appends one
        /// more than the number in the newest TB_Weight label that starts with that letter. The
        /// letter changes every two weeks, and the number restarts at 1 only when no label with
        /// that letter exists yet. Example: week 20 gives offset 10 and letter 'J'; if the newest J
        /// label is 'J57', tBxSack becomes 'J58'.
        /// </summary>
        private void makeSackLabel()
        {
            int INTERVAL_WEEK = 2; //amend every 2 weeks
            // howWeeks returns the week as text, which is parsed back and halved; AwayFromZero
            // rounds each .5 up, so weeks 3 and 4 both give 2 ('B') and week 5 gives 3.
            int OffSetMaker = (int)Math.Round(double.Parse(howWeeks()) / INTERVAL_WEEK, MidpointRounding.AwayFromZero);
            // The code point is 64 plus the offset, so offset 1 maps to "A" and offset 26 maps to
            // "Z". Week 1 gives 0.5, which rounds to 1. Week 53 gives 26.5, which rounds to 27 and
            // is held at 26, so it stays on "Z".
            int maker = 64 + Math.Min(OffSetMaker, 26);

            string stringValue; //alpabet string  
            stringValue = Char.ConvertFromUtf32(maker); //Return corresponding alpabet value  

            // The query orders by date first, so the newest date wins and sacklabel only breaks
            // ties within that date. The sacklabel sort is a text sort, so on one date 'J9' ranks
            // above 'J10'.
            string sqlmaxsack = "SELECT TOP 1 sacklabel FROM TB_Weight WHERE sacklabel LIKE @prefix ORDER BY date desc, sacklabel DESC;";

            SqlCommand cmdsack = new SqlCommand(sqlmaxsack, Login.Conn);
            cmdsack.Parameters.AddWithValue("@prefix", stringValue + "%");
            SqlDataReader drdysack = cmdsack.ExecuteReader();
            string sack = string.Empty;
            // TOP 1 returns at most one row, so sack ends up holding that row's label, or stays
            // empty when nothing matches.
            while (drdysack.Read())
            {
                sack = drdysack[0].ToString();
            }
            drdysack.Close();
            if (!string.IsNullOrWhiteSpace(sack))
            {
                // The regex strips every non-digit, including the letter prefix, before parsing as
                // long; 'J57' becomes 57, and the new text is the current letter plus 58.
                tBxSack.Text = stringValue + (long.Parse(System.Text.RegularExpressions.Regex.Replace(sack, @"[^0-9]", "").ToString()) + 1).ToString();
            }
            else if (string.IsNullOrWhiteSpace(sack))
            {
                // With no matching label the number starts at 1, giving for example 'J1'.
                int defaultSack = 1;
                tBxSack.Text = stringValue + defaultSack.ToString("0");
            }
        }
        /// <summary>
        /// Returns today's week of the year as text, using the current culture's calendar with
        /// weeks starting on Monday; week 1 is the first week with at least four days in the new
        /// year. Under the Gregorian calendar the result runs from 1 to 53, and days early in
        /// January can fall in week 52 or 53.
        /// </summary>
        string howWeeks()
        {

            DateTime today = DateTime.Today; // 오늘 날짜
            CultureInfo ci = CultureInfo.CurrentCulture; // 현재 컬처 정보(윈도우 설정에 따름)
            CalendarWeekRule rule = CalendarWeekRule.FirstFourDayWeek; // 1주차 기준
            DayOfWeek firstDayOfWeek = DayOfWeek.Monday; // 한 주 시작 요일
            int thisweek = ci.Calendar.GetWeekOfYear(today, rule, firstDayOfWeek);
            return $"{string.Format($"{thisweek}") }";
        }
        /// <summary>
        /// Rebuilds dGvMixLot's three columns, then adds one row per date and mix lot from TB_MIX,
        /// newest first, with the summed weight. Rows from earlier calls do not remain, because the
        /// grid is cleared before the query runs.
        /// </summary>
        private void loadMixLot(DataGridView dGvMixLot)
        {
            //재고현황 초기화
            dGvMixLot.Rows.Clear();
            dGvMixLot.ColumnCount = 3;
            dGvMixLot.Columns[0].Name = "날짜";
            dGvMixLot.Columns[1].Name = "혼합로트";
            dGvMixLot.Columns[2].Name = "중량";

            dGvMixLot.Columns[0].Width = 160;
            dGvMixLot.Columns[1].Width = 110;
            dGvMixLot.Columns[2].Width = 65;

            dGvMixLot.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvMixLot.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvMixLot.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMixLot.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMixLot.ReadOnly = true;
            dGvMixLot.Rows.Clear();

            string sql;
            
            // Weights are converted to int before summing, and IIF turns a group whose weights are
            // all NULL into 0, so the third column is never NULL.
            sql = "SELECT date, mlot, IIF(SUM(CONVERT(int,weight)) IS NULL, 0, SUM(CONVERT(int,weight))) " +
                    " FROM TB_MIX " +
                    " GROUP BY date , mlot " +
                    " ORDER BY date DESC, mlot DESC";

            SqlCommand cmd = new SqlCommand(sql, Login.Conn);
            SqlDataReader drdy = cmd.ExecuteReader();
            while (drdy.Read())
            {
                // The '#,###' format has no zero placeholder, so a total of 0 shows as an empty
                // cell and 12345 shows as '12,345'.
                string[] row1 = { drdy[0].ToString(), drdy[1].ToString(), string.Format("{0:#,###}", drdy[2])};
                dGvMixLot.Rows.Add(row1);
            }
            drdy.Close();
            // The grid ends with no row selected after loading.
            dGvMixLot.ClearSelection();
        }
        /// <summary>
        /// Uses the same layout as loadMixLot plus a fourth column that counts, for each mix lot,
        /// the TB_Mix rows whose [check] is still 'N'. Both dGvMixLot2 and dGvMixLot3 are filled
        /// through it.
        /// </summary>
        private void loadMixLot2(DataGridView dGvMixLot)
        {
            //재고현황 초기화
            dGvMixLot.Rows.Clear();
            dGvMixLot.ColumnCount = 4;
            dGvMixLot.Columns[0].Name = "날짜";
            dGvMixLot.Columns[1].Name = "혼합로트";
            dGvMixLot.Columns[2].Name = "중량";
            dGvMixLot.Columns[3].Name = "대기";


            dGvMixLot.Columns[0].Width = 160;
            dGvMixLot.Columns[1].Width = 110;
            dGvMixLot.Columns[2].Width = 65;
            dGvMixLot.Columns[3].Width = 65;

            dGvMixLot.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvMixLot.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvMixLot.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMixLot.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMixLot.ReadOnly = true;
            dGvMixLot.Rows.Clear();

            string sql;

            // The subquery counts 'N' rows per mlot across all dates and is joined back on mlot,
            // while the outer query groups by mlot and date. A lot spread over two dates therefore
            // gives two rows, each showing the lot-wide count; a lot with five rows, two of them
            // 'N', shows 2 on each. Unlike loadMixLot, weight is summed as stored, with no int
            // conversion or NULL replacement.
            sql = "SELECT A.date, A.mlot, SUM(A.weight) weight, B.notmix " +
                    " FROM TB_Mix AS A" +
                    " INNER JOIN " +
                    " (" +
                    " SELECT SUM(CASE WHEN [check] = 'N' THEN 1 ELSE 0 END) AS notmix " +
                    " , mlot" +
                    " FROM TB_Mix" +
                    " GROUP BY mlot" +
                    " ) AS B" +
                    " ON A.mlot = B.mlot" +
                    " GROUP BY A.mlot, A.date, B.notmix" +
                    " ORDER BY A.date DESC";

            SqlCommand cmd = new SqlCommand(sql, Login.Conn);
            SqlDataReader drdy = cmd.ExecuteReader();
            while (drdy.Read())
            {
                string[] row1 = { drdy[0].ToString(), drdy[1].ToString(), string.Format("{0:#,###}", drdy[2]), drdy[3].ToString() };
                dGvMixLot.Rows.Add(row1);
            }
            drdy.Close();
            dGvMixLot.ClearSelection();
        }
        /// <summary>
        /// Sets up dGvNoLabelMix with multi-row selection and only column 3 ('투입') editable beside
        /// the read-only product, spec and stock columns. It does not clear existing rows, and
        /// AllowUserToAddRows is off, so no blank entry row appears.
        /// </summary>
        private void gridNoLabelHeader()
        {
            dGvNoLabelMix.ColumnCount = 4;
            dGvNoLabelMix.Columns[0].Name = "제품";
            dGvNoLabelMix.Columns[1].Name = "스펙";
            dGvNoLabelMix.Columns[2].Name = "재고";
            dGvNoLabelMix.Columns[3].Name = "투입";
            
            dGvNoLabelMix.Columns[0].Width = 500;
            dGvNoLabelMix.Columns[1].Width = 150;
            dGvNoLabelMix.Columns[2].Width = 60;
            dGvNoLabelMix.Columns[3].Width = 60;

            dGvNoLabelMix.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvNoLabelMix.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvNoLabelMix.MultiSelect = true;
            dGvNoLabelMix.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvNoLabelMix.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvNoLabelMix.AllowUserToAddRows = false;

            dGvNoLabelMix.Columns[0].ReadOnly = true;
            dGvNoLabelMix.Columns[1].ReadOnly = true;
            dGvNoLabelMix.Columns[2].ReadOnly = true;
        }
        /// <summary>
        /// Mirrors gridNoLabelHeader for dGvLabelMix: column 3 ('라벨') is the only editable one, the
        /// stock and label columns are wider, and existing rows are not cleared.
        /// </summary>
        private void gridLabelHeader()
        {
            dGvLabelMix.ColumnCount = 4;
            dGvLabelMix.Columns[0].Name = "제품";
            dGvLabelMix.Columns[1].Name = "스펙";
            dGvLabelMix.Columns[2].Name = "재고";
            dGvLabelMix.Columns[3].Name = "라벨";
            dGvLabelMix.Columns[0].Width = 440;
            dGvLabelMix.Columns[1].Width = 150;
            dGvLabelMix.Columns[2].Width = 85;
            dGvLabelMix.Columns[3].Width = 120;

            dGvLabelMix.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvLabelMix.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvLabelMix.MultiSelect = true;
            dGvLabelMix.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvLabelMix.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvLabelMix.AllowUserToAddRows = false;

            dGvLabelMix.Columns[0].ReadOnly = true;
            dGvLabelMix.Columns[1].ReadOnly = true;
            dGvLabelMix.Columns[2].ReadOnly = true;
        }
        /// <summary>
        /// Refills cBxInSupplier with the distinct supplier names in TB_Weight, in the order the
        /// database sorts them. ResetText clears any typed or selected text first, so no earlier
        /// supplier stays in the box.
        /// </summary>
        void initcBxInSupplier()
        {
            cBxInSupplier.Items.Clear();
            cBxInSupplier.ResetText();

            string sql;
            sql = "SELECT DISTINCT supplier FROM TB_Weight ORDER BY supplier ;";

            SqlCommand cmd = new SqlCommand(sql, Login.Conn);
            // The using block closes the reader even if adding an item throws; blank or
            // whitespace-only names are skipped.
            using (SqlDataReader drdy = cmd.ExecuteReader())
                while (drdy.Read())
                {
                    string str = drdy.GetString(0);
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        cBxInSupplier.Items.Add(str);
                    }
                }
        }
        /// <summary>
        /// Prepares the lot-input tab: the site button, the test-only button, the lot header
        /// letters for the site, the day and history grids, and the current production lot. Its
        /// history range ends a year ahead of today rather than tomorrow.
        /// </summary>
        private void regLotIn()
        {
            string start_dt = "2024-01-01";
            string end_dt = DateTime.Now.AddDays(365).ToString("yyyy-MM-dd");
            btnChangeSite.Text = Login.gStrSite;
            btnInitTest.Visible = false;
            // btnInitTest is hidden first and shown again only for the TEST site, so it does not
            // stay visible after switching to another site.
            if (Login.gStrSite == "TEST")
            {
                btnInitTest.Visible = true;
            }

            // Only 인천 gets the I/IP headers; every other site, TEST included, gets C/CP.
            gLblHeader = Login.gStrSite == "인천"? "I" : "C";
            gPLblHeader = Login.gStrSite == "인천"? "IP" : "CP";

            // The key-in label shows the header followed by the current four-digit year.
            lblLabelKeyIn.Text = gLblHeader + DateTime.Now.ToString("yyyy");

            gridbyDayInit();
            gridbyDayLoad(string.Empty, start_dt, end_dt);
            gridbyItemsInit();
            gridLotInInit();
            gridLotInit();
            // loadLastPlot runs before gridLotInHisInit and gridLotInHisLoad, so its row-count
            // test sees dGvLotinHis as it was before those two calls.
            loadLastPlot();
            gridLotInHisInit();
            gridLotInHisLoad(string.Empty, start_dt, end_dt);
            // chkBoxBattery is set from bBattery last; loadLastPlot has already used bBattery to
            // choose its lot header.
            chkBoxBattery.Checked = bBattery;
        }
        /// <summary>
        /// Finds the highest production lot for the day picked in dTPLotIn whose TB_LotinHis row
        /// has a positive input weight, or builds that day's first lot number. It shows the lot in
        /// tBxCurrentPLot and then loads its product name. A database error is shown in a message
        /// box, and both text boxes keep their previous text.
        /// </summary>
        void loadLastPlot()
        {
            // BP is used when bBattery is set and CP otherwise; the % wildcards added below let
            // the header match anywhere in plot.
            string head = bBattery == true ? "BP" : "CP"; 
            string sql = string.Empty;

            // Cutting the formatted value to its first ten characters leaves just the yyyy-MM-dd
            // date.
            string cur_day = dTPLotIn.Value.ToString("yyyy-MM-dd HH:mm:ss").Substring(0, 10);

            try
            {
                // The branches differ in where the day is matched. With an empty dGvLotinHis,
                // lotindate must contain the day as yyyy-MM-dd; otherwise plot must contain it as
                // yyyyMMdd. NULL input weights count as 0 and so are excluded.
                if (dGvLotinHis.RowCount == 0)
                {
                    sql = "SELECT TOP 1 plot FROM TB_LotinHis WHERE lotindate LIKE @day AND plot LIKE @head AND IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) > 0  ORDER BY plot DESC ";

                    SqlCommand cmd = new SqlCommand(sql, Login.Conn);
                    cmd.Parameters.AddWithValue("@day", "%" + cur_day + "%");
                    cmd.Parameters.AddWithValue("@head", "%" + head + "%");

                    if (cmd.ExecuteScalar() == null)
                    {
                        // With no match the day's first lot is built as the header, the date
                        // digits and '01', for example 'CP' followed by yyyyMMdd and then 01.
                        head = head + cur_day.Replace("-", "") + "01";
                    }
                    else
                    {
                        head = cmd.ExecuteScalar().ToString();
                    }
                   
                }
                else
                {
                    //2023.11.29 09:00 이전 생산로트는 11번째 자리의 숫자가 S 
                    sql = "SELECT top 1 plot 생산로트 FROM TB_LotinHis WHERE plot LIKE @day AND plot LIKE @head  AND IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) > 0 ORDER BY plot DESC";

                    SqlCommand cmd = new SqlCommand(sql, Login.Conn);
                    cmd.Parameters.AddWithValue("@day", "%" + cur_day.Replace("-", "") + "%");
                    cmd.Parameters.AddWithValue("@head", "%" + head + "%");

                    if (cmd.ExecuteScalar() == null)
                    {
                        head = head + cur_day.Replace("-", "") + "01";
                    }
                    else
                    {
                        head = cmd.ExecuteScalar().ToString();
                    }
                }

            
                tBxCurrentPLot.Text = head ;
                // loadLastProd gets either the lot found or the newly built first lot; it leaves
                // tBxLotinProd empty when TB_ProductList has no item for that plot.
                loadLastProd(head);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Clears tBxLotinProd and, for a non-blank lot, fills it with an item listed for that lot
        /// in TB_ProductList. When several distinct items exist, the box keeps the last non-blank
        /// one the reader returns, and the query sets no order.
        /// </summary>
        void loadLastProd(string strPlot)
        {
            tBxLotinProd.Text = string.Empty;

            if(!string.IsNullOrWhiteSpace(strPlot))
            {
                string sql = "SELECT DISTINCT item FROM TB_ProductList WHERE plot = @plot ;";

                SqlCommand cmd = new SqlCommand(sql, Login.Conn);
                cmd.Parameters.AddWithValue("@plot", strPlot);
                using (SqlDataReader drdy = cmd.ExecuteReader())
                    while (drdy.Read())
                    {
                        string str = drdy.GetString(0);
                        if (!string.IsNullOrWhiteSpace(str))
                        {
                            tBxLotinProd.Text = str;
                        }
                    }
            }
        }
        /// <summary>
        /// Appends one row per TB_PDF record, newest registration date first, without clearing the
        /// grid, so InitCJList must run first, as it does in the '차량계근' case.
        /// </summary>
        private void loadCJList()
        {
            // ROW_NUMBER counts in ascending date and customer order while the rows are listed in
            // descending date order, so the newest row carries the highest number; with three
            // records, the top row shows 3.
            string sql = " SELECT date 등록일, wdate 계근일, gubun 구분, customer 업체, " +
                        " ROW_NUMBER() OVER( ORDER BY date, customer) AS 순번" +
                        " FROM TB_PDF" +
                        " ORDER BY date DESC";
            
            SqlCommand cmd = new SqlCommand(sql, Login.Conn);
            SqlDataReader drdy = cmd.ExecuteReader();
            while (drdy.Read())
            {
                string[] row1 = { drdy[0].ToString(), drdy[1].ToString(), drdy[2].ToString(), drdy[3].ToString(), drdy[4].ToString() };
                dGvWeightCJ.Rows.Add(row1);

            }
            if (dGvWeightCJ.RowCount > 0) { dGvWeightCJ.Rows[0].Selected = true; }
            drdy.Close();
            // The first row was selected just above, but ClearSelection runs after the reader
            // closes, so the grid ends with nothing selected.
            dGvWeightCJ.ClearSelection();
        }
        /// <summary>
        /// Clears dGvWeightCJ and rebuilds it as a five-column grid whose columns match the five
        /// values loadCJList adds per row.
        /// </summary>
        private void InitCJList()
        {
            //Grid 초기화
            dGvWeightCJ.Rows.Clear();
            dGvWeightCJ.ColumnCount = 5;
            dGvWeightCJ.Columns[0].Name = "등록일";
            dGvWeightCJ.Columns[1].Name = "계근일";
            dGvWeightCJ.Columns[2].Name = "구분";
            dGvWeightCJ.Columns[3].Name = "업체";
            dGvWeightCJ.Columns[4].Name = "순번";

            dGvWeightCJ.Columns[0].Width = 200;
            dGvWeightCJ.Columns[1].Width = 200;
            dGvWeightCJ.Columns[2].Width = 64;
            dGvWeightCJ.Columns[3].Width = 390;
            dGvWeightCJ.Columns[4].Width = 64;

            // The grid font is regular 10-point 굴림, while the header, row-header and cell styles
            // use the bold version; the cell style's bold font is what the rows display.
            dGvWeightCJ.Font = new Font("굴림", 10, FontStyle.Regular);
            dGvWeightCJ.ColumnHeadersDefaultCellStyle.Font = new Font("굴림", 10, FontStyle.Bold);
            dGvWeightCJ.RowHeadersDefaultCellStyle.Font = new Font("굴림", 10, FontStyle.Bold);
            dGvWeightCJ.DefaultCellStyle.Font = new Font("굴림", 10, FontStyle.Bold);

            dGvWeightCJ.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvWeightCJ.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvWeightCJ.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvWeightCJ.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
    }
}
