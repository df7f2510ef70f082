/*
 * Event handlers for one form that record product shipments, manage customers, switch the active
 * site database and show shipment reports. The two shipment handlers, for non-battery and battery
 * products, share one flow. They check every row of the shipment grid, then write one shipment
 * record per row, subtract its weight from a stock-sum column picked by the row's spec, and reload
 * the stock, history and grid views. Most handlers first require the user to be admin or the
 * current site to be TEST. All database work goes through the shared Login.Conn, and the
 * site-switch buttons change both that connection and the global Login.gStrSite, so a switch made
 * on one tab affects every other tab.
 */
using Microsoft.Office.Interop.Excel;
using Microsoft.Reporting.WinForms;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static System.Windows.Forms.AxHost;
using WinForms = System.Windows.Forms; // Alias for System.Windows.Forms
using ExcelWinForms = Microsoft.Office.Interop.Excel; // Alias for Microsoft.Office.Interop.Excel

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        private void btnInitB_Click(object sender, EventArgs e)
        {
            // Resets every battery entry field, including the production cost, to the text "0"
            // rather than to empty, so the boxes always hold a numeric string.
            tBxBM1.Text = "0";
            tBxBM2.Text = "0";
            tBxBM3.Text = "0";
            tBxBM4.Text = "0";
            tBxBM5.Text = "0";
            tBxBM6.Text = "0";
            tBxAL.Text = "0";
            tBxCU.Text = "0";
            tBxMIX.Text = "0";
            tBxSep.Text = "0";
            tBxFeB.Text = "0";
            tBxDust.Text = "0";
            textProdCostB.Text = "0";
        }

        
        private void btnConfirmShip_Click(object sender, EventArgs e)
        {
            // Only an admin, or any user while the current site is TEST, may ship. Everyone else
            // is stopped here before any grid or database access.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strTmp = string.Empty;
            string strCus = tBxShipCustomer.Text;

            // The customer comes from the text box as typed or as filled by the selector;
            // whitespace alone counts as no customer.
            if (string.IsNullOrWhiteSpace(strCus))
            {
                MessageBox.Show("출하처를 선택해 주세요 !!!");
                return;
            }

            // With no rows in the mix grid there is nothing to check or write, so the shipment
            // stops here.
            if (dGvMix.Rows.Count == 0)
            {
                MessageBox.Show("출하투입스펙이 없습니다. !!!");
                return;
            }

            // strToday is only the date part, so the Contains test below matches when the picker
            // is set to any time today.
            string strToday = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            string strDate = dTPShipDate.Value.ToString("yyyy-MM-dd HH:mm:ss");

            // When the picker shows today, its value is replaced with the current clock time, so
            // same-day shipments are stamped with the moment of confirmation. A picker set to
            // another day keeps the time of day it already shows.
            if (strDate.Contains(strToday))
            {
                dTPShipDate.Value = DateTime.Now;
                strDate = dTPShipDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            }

            string strItems = string.Empty;
            string strItemsSpec = string.Empty;
            string strCol = string.Empty;
            string strLabel = tBxLabel.Text;
            string strBagCnt = tBxBagCnt.Text;
            string strTruck = tBxTruck.Text;

            // Every row is checked first (pass 0) and rows are written only when all passed (pass 1).
            for (int pass = 0; pass < 2; pass++)
            foreach (DataGridViewRow dr in dGvMix.Rows)
            {
                // Each row is a grid entry whose cells are read by position: item, spec, stock
                // weight and weight to ship. A typed weight that is blank or not a whole number
                // reads as 0.
                strItems = dr.Cells[0].Value.ToString();
                // Cell 1 holds the spec label that chooses the stock column below; cell 2 is the
                // stock weight and must parse as an integer, or int.Parse throws.
                strItemsSpec = dr.Cells[1].Value.ToString();
                int stockWeight = int.Parse(dr.Cells[2].Value.ToString());
                string shipWeight = Convert.ToString(dr.Cells[3].Value);

                // When the text does not parse, TryParse sets shipWeightInt to 0, so the zero
                // check below also rejects text that is not a number.
                int.TryParse(shipWeight, out int shipWeightInt);

                // A zero weight stops the whole shipment before any row is written.
                if (shipWeightInt == 0)
                {
                    MessageBox.Show(strItems + " : 출하량이 (" + shipWeight + ") 입니다.!!!");
                    return;
                }

                // The ship weight may equal the stock weight but not exceed it. For example, stock
                // 300 with ship 301 stops here, while ship 300 passes.
                if (shipWeightInt > stockWeight)
                {
                    MessageBox.Show(strItems + "(" + strItemsSpec + ") : 출하량(" + shipWeight + ")이 재고량(" + stockWeight + ")보다 클수 없습니다.!!!");
                    return;
                }

                // Maps the spec label to a column of TB_ProductSum. strCol is declared outside the
                // loop and the switch has no reset, so for a label not listed it keeps its earlier
                // value. On the first row that earlier value is empty.
                switch (strItemsSpec)
                {
                    case "12Ø이상":
                        strCol = "pi12up";
                        break;
                    case "12Ø이하":
                        strCol = "pi12down";
                        break;
                    case "12Ø드럼":
                        strCol = "pi12downdrum";
                        break;
                    case "륨저가":
                        strCol = "allow";
                        break;
                    case "륨고가":
                        strCol = "alhigh";
                        break;
                    case "고철":
                        strCol = "fe";
                        break;
                    case "와류고철":
                        strCol = "magnetfe";
                        break;
                    case "콘덴서":
                        strCol = "capacitor";
                        break;
                    case "아연":
                        strCol = "zinc";
                        break;
                    default:
                        break;
                }

                // Pass 0 runs only the checks and the column choice, so that a bad row found late
                // in the grid stops the shipment before any earlier row is written.
                if (pass == 0) continue;

                // The insert keeps the ship weight as the text typed in the grid, while the
                // deduction below uses the parsed integer.
                strTmp = "INSERT INTO TB_ShipNonBat (customer, date, product, spec, weight, truck, bag, label) VALUES (@customer, @date, @product, @spec, @weight, @truck, @bag, @label); ";
                // The column name and the integer weight are built into the SQL text because a
                // column cannot be a parameter. For example, spec "고철" with weight 500 yields
                // "UPDATE TB_ProductSum SET fe = fe - 500 WHERE item = @product".
                strTmp += string.Format("UPDATE TB_ProductSum SET {0} = {0} - {1} WHERE item = @product; "
                                                , strCol, shipWeightInt);

                // Both statements go to the server in one command. ExecuteNonQuery then returns
                // the sum of rows affected by the insert and the update, and the empty block below
                // ignores that sum.
                SqlCommand cmd = new SqlCommand(strTmp, Login.Conn);
                cmd.Parameters.AddWithValue("@customer", strCus);
                cmd.Parameters.AddWithValue("@date", strDate);
                cmd.Parameters.AddWithValue("@product", strItems);
                cmd.Parameters.AddWithValue("@spec", strItemsSpec);
                cmd.Parameters.AddWithValue("@weight", shipWeight);
                cmd.Parameters.AddWithValue("@truck", strTruck);
                cmd.Parameters.AddWithValue("@bag", strBagCnt);
                cmd.Parameters.AddWithValue("@label", strLabel);
                if (cmd.ExecuteNonQuery() > 0)
                {
                }

                strTmp = string.Empty;
            } 


                // The refresh window runs from one month ago to tomorrow, as date-only strings, so
                // today's new rows fall inside it.
                string strDateS = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
                string strDateE = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");


                // The site button shows the site that is current now, so it matches the connection
                // the grids are reloaded from.
                btnShipSite.Text = Login.gStrSite;
                gridProdStock3(string.Empty, strDateS, strDateE);
                gridShipHistory(string.Empty, strDateS, strDateE);

                // Reloading the mix grid after the stock grid clears the rows just shipped from
                // the shipment input.
                gridMix();
        }

        private void btnOutCust_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            // gStrGubun is set before the dialog opens, so it holds this caller's tag while
            // sub_getText handles the selector's TextSend event. The battery button below uses a
            // different tag with the same selector.
            gStrGubun = "제품출하2";
            // The selector lists TB_Customer entries of the 매출처 group under the title shown;
            // ShowDialog blocks until it closes.
            Selector sel = new Selector("출고처선택", "TB_Customer", "매출처", "");
            sel.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            sel.ShowDialog();
        }

        private void btnAddShipCust_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            // Registers the typed shipping customer in TB_Customer when its name is not there yet.
            // A blank box returns silently, with no message.
            string strCus = tBxShipCustomer.Text;

            if (string.IsNullOrWhiteSpace(strCus))
            {
                return;
            }

            string strTmp = "SELECT COUNT(*) From TB_Customer WHERE customer = @customer ";
            SqlCommand cmd = new SqlCommand(strTmp, Login.Conn);
            cmd.Parameters.AddWithValue("@customer", strCus);
            // COUNT(*) comes back as an integer, so comparing its text with "0" tests for no
            // matching customer of any group. A name that already exists is left unchanged and no
            // message is shown.
            if (cmd.ExecuteScalar().ToString() == "0")
            {

                // New customers are always stored in the 매출처 group and marked as in use ('Y').
                strTmp = "INSERT INTO TB_Customer(customer, gubun, [use]) VALUES(@customer, '매출처','Y');";
                cmd = new SqlCommand(strTmp, Login.Conn);
                cmd.Parameters.AddWithValue("@customer", strCus);
                cmd.ExecuteNonQuery();
            }
        }

        private void btnSelBatCus_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            // Same selector as the non-battery customer button. Only the gStrGubun tag differs,
            // and it tells the two callers apart while sub_getText runs.
            gStrGubun = "제품출하3";
            Selector sel = new Selector("출고처선택", "TB_Customer", "매출처", "");
            sel.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            sel.ShowDialog();
        }

        private void btnAddBatCus_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            // Same registration as btnAddShipCust_Click, but the name is read from the battery
            // customer box.
            string strCus = tBxBatCus.Text;

            if (string.IsNullOrWhiteSpace(strCus))
            {
                return;
            }

            string strTmp = "SELECT COUNT(*) From TB_Customer WHERE customer = @customer ";
            SqlCommand cmd = new SqlCommand(strTmp, Login.Conn);
            cmd.Parameters.AddWithValue("@customer", strCus);
            if (cmd.ExecuteScalar().ToString() == "0")
            {

                strTmp = "INSERT INTO TB_Customer(customer, gubun, [use]) VALUES(@customer, '매출처','Y');";
                cmd = new SqlCommand(strTmp, Login.Conn);
                cmd.Parameters.AddWithValue("@customer", strCus);
                cmd.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// This is the battery counterpart of the non-battery shipment. It writes TB_ShipBat and
        /// deducts from TB_ProductBSum, using the same per-row checks (all rows before any write)
        /// and the same date rule.
        /// </summary>
        private void btnShipBat_Click(object sender, EventArgs e)
        {
            // Same permission rule as the non-battery shipment: admin, or any user while on the
            // TEST site.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strTmp = string.Empty;
            string strCus = tBxBatCus.Text;

            if (string.IsNullOrWhiteSpace(strCus))
            {
                MessageBox.Show("출하처를 선택해 주세요 !!!");
                return;
            }

            if (dGvBMix.Rows.Count == 0)
            {
                MessageBox.Show("출하투입스펙이 없습니다. !!!");
                return;
            }

            // Same date rule as btnConfirmShip_Click: a picker set to today is replaced by the
            // current time.
            string strToday = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            string strDate = dTPBatShipDate.Value.ToString("yyyy-MM-dd HH:mm:ss");

            if (strDate.Contains(strToday))
            {
                dTPBatShipDate.Value = DateTime.Now;
                strDate = dTPBatShipDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            }

            string strItems = string.Empty;
            string strItemsSpec = string.Empty;
            string strCol = string.Empty;
            string strLabel = tBxBLabel.Text;
            string strBagCnt = tBxBBagCnt.Text;
            string strTruck = tBxBTruck.Text;

            // Pass 0 checks every row and pass 1 writes. A row that fails in pass 0 returns before
            // any insert or update.
            for (int pass = 0; pass < 2; pass++)
            foreach (DataGridViewRow dr in dGvBMix.Rows)
            {
                strItems = dr.Cells[0].Value.ToString();
                strItemsSpec = dr.Cells[1].Value.ToString();
                // The stock weight in cell 2 must be an integer string or int.Parse throws. The
                // ship weight in cell 3 may be null or blank, which reads as 0.
                int stockWeight = int.Parse(dr.Cells[2].Value.ToString());
                string shipWeight = Convert.ToString(dr.Cells[3].Value);

                int.TryParse(shipWeight, out int shipWeightInt);

                if (shipWeightInt == 0)
                {
                    MessageBox.Show(strItems + " : 출하량이 (" + shipWeight + ") 입니다.!!!");
                    return;
                }

                if (shipWeightInt > stockWeight)
                {
                    MessageBox.Show(strItems + "(" + strItemsSpec + ") : 출하량(" + shipWeight + ")이 재고량(" + stockWeight + ")보다 클수 없습니다.!!!");
                    return;
                }


                // The BM1 to BM6, Al and CU labels are used as the column name itself. The Korean
                // labels map to the short column names. Any other label leaves strCol as it was.
                switch (strItemsSpec)
                {
                    case "BM1":
                    case "BM2":
                    case "BM3":
                    case "BM4":
                    case "BM5":
                    case "BM6":
                    case "Al":
                    case "CU":
                        strCol = strItemsSpec;
                        break;
                    case "철":
                        strCol = "fe";
                        break;
                    case "분리막":
                        strCol = "sep";
                        break;
                    case "더스트":
                        strCol = "dust";
                        break;
                    case "혼합물":
                        strCol = "mix";
                        break;
                    default:
                        break;
                }

                if (pass == 0) continue;

                // The insert records the typed weight text; the update subtracts the parsed
                // integer from the chosen column of the product's TB_ProductBSum row.
                strTmp = "INSERT INTO TB_ShipBat (customer, date, product, spec, weight, truck, bag, label) VALUES (@customer, @date, @product, @spec, @weight, @truck, @bag, @label); ";
                strTmp += string.Format("UPDATE TB_ProductBSum SET {0} = {0} - {1} WHERE item = @product; "
                                                , strCol, shipWeightInt);

                SqlCommand cmd = new SqlCommand(strTmp, Login.Conn);
                cmd.Parameters.AddWithValue("@customer", strCus);
                cmd.Parameters.AddWithValue("@date", strDate);
                cmd.Parameters.AddWithValue("@product", strItems);
                cmd.Parameters.AddWithValue("@spec", strItemsSpec);
                cmd.Parameters.AddWithValue("@weight", shipWeight);
                cmd.Parameters.AddWithValue("@truck", strTruck);
                cmd.Parameters.AddWithValue("@bag", strBagCnt);
                cmd.Parameters.AddWithValue("@label", strLabel);
                if (cmd.ExecuteNonQuery() > 0)
                {
                }

                strTmp = string.Empty;
            }


            // The same one-month-back-to-tomorrow window as the non-battery refresh.
            string strDateS = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
            string strDateE = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");


            btnBatShipSite.Text = Login.gStrSite;
            gridProdShipBatStock();
            gridShipBatHistory(string.Empty, strDateS, strDateE);

            // Reloads the battery mix grid after the stock and history views.
            gridBMix();
        }

        private void btnInitTest_Click(object sender, EventArgs e)
        {
            // The reload window starts at a fixed start date and ends tomorrow, so the history
            // grids cover everything from that start onward.
            string strDateS = "2025-01-01";
            string strDateE = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            // The reset runs only while connected to TEST. On any other site, only loadLastPlot at
            // the end runs.
            if (Login.gStrSite == "TEST")
            {
                // Clears the lot-input history first, then sets each TB_Weight row's stock back to
                // its full weight with no lot weight or lot assigned.
                string strTmp = "DELETE FROM TB_LotinHis";
                SqlCommand cmd = new SqlCommand(strTmp, Login.Conn);
                cmd.ExecuteNonQuery();

                strTmp = "UPDATE TB_Weight SET stock = weight, lotinweight = '0', plot = '' ";
                cmd = new SqlCommand(strTmp, Login.Conn);
                cmd.ExecuteNonQuery();


                // Empties the product, shipment, bag and sum tables. Some tables appear in both
                // batches, and deleting an already empty table is harmless.
                strTmp = "DELETE FROM TB_Products;DELETE FROM TB_ShipBat;DELETE FROM TB_ShipNonBat;DELETE FROM TB_ProductBag;DELETE FROM TB_LotinHis;";
                cmd = new SqlCommand(strTmp, Login.Conn);
                cmd.ExecuteNonQuery();

                strTmp = "DELETE FROM TB_ShipBat;DELETE FROM TB_ProductList;DELETE FROM TB_ProductBList; DELETE FROM TB_ShipBat;DELETE FROM TB_ProductSum;DELETE FROM TB_ProductBSum;";
                cmd = new SqlCommand(strTmp, Login.Conn);
                cmd.ExecuteNonQuery();


                // Resets the direct flag on every weight row to 'N', after stock has been restored
                // above.
                strTmp = "UPDATE TB_Weight SET direct = 'N' ";
                cmd = new SqlCommand(strTmp, Login.Conn);
                cmd.ExecuteNonQuery();





                // Rebuilds and reloads the day, item, lot and lot-history grids so they show the
                // emptied tables.
                gridbyDayInit();
                gridbyDayLoad(string.Empty, strDateS, strDateE);

                gridbyItemsInit();

                gridLotInit();
                gridLotInInit();
                gridLotInHisInit();
                gridLotInHisLoad(string.Empty, strDateS, strDateE);
            }

            // Runs on every click, including outside TEST, where it is the only step taken.
            loadLastPlot();
        }

        private void btnSite_Click(object sender, EventArgs e)
        {

        }

        private void btnChangeSite_Click(object sender, EventArgs e)
        {
            // The history grids on this tab reload from a fixed start date to tomorrow, a wider
            // window than the other site buttons use.
            string strDateS, strDateE;
            strDateS = "2025-01-01";
            strDateE = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            // The button text names the current site, and each click moves to the next one: 인천 to
            // TEST, TEST to 충주, 충주 to 인천. Login.connectDB switches the shared connection before
            // the global site name changes. Any other text changes nothing but still reloads the
            // grids.
            if (btnChangeSite.Text == "인천")
            {
                Login.connectDB("TEST");

                btnChangeSite.Text = "TEST";
                Login.gStrSite = "TEST";


                // The test-reset button is shown only while the site is TEST.
                btnInitTest.Visible = true;



            }
            else if (btnChangeSite.Text == "충주")
            {
                Login.connectDB("인천");

                btnChangeSite.Text = "인천";
                Login.gStrSite = "인천";

                btnInitTest.Visible = false;
            }
            else if (btnChangeSite.Text == "TEST")
            {
                Login.connectDB("충주");

                btnChangeSite.Text = "충주";
                Login.gStrSite = "충주";

                btnInitTest.Visible = false;
            }


            // The label header gets the current four-digit year appended on every site change.
            lblLabelKeyIn.Text = gLblHeader + DateTime.Now.ToString("yyyy");



            // Reloads every grid on this tab from the newly selected site's database.
            gridbyDayInit();
            gridbyDayLoad(string.Empty, strDateS, strDateE);

            gridbyItemsInit();

            gridLotInInit();
            gridLotInit();
            loadLastPlot();

            gridLotInHisInit();
            gridLotInHisLoad(string.Empty, strDateS, strDateE);
        }

        private void btnRegProdSite_Click(object sender, EventArgs e)
        {
            string strDateS, strDateE;
            // Unlike btnChangeSite_Click, this tab reloads only today's range, from today to
            // tomorrow.
            strDateS = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            strDateE = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            // Uses the same 인천 → TEST → 충주 → 인천 cycle, but tracks it on this tab's own button
            // text. Another tab's button can therefore show a different site than the one now in
            // use.
            if (btnRegProdSite.Text == "인천")
            {
                Login.connectDB("TEST");

                btnRegProdSite.Text = "TEST";
                Login.gStrSite = "TEST";
            }
            else if (btnRegProdSite.Text == "충주")
            {
                Login.connectDB("인천");

                btnRegProdSite.Text = "인천";
                Login.gStrSite = "인천";
            }
            else if (btnRegProdSite.Text == "TEST")
            {
                Login.connectDB("충주");

                btnRegProdSite.Text = "충주";
                Login.gStrSite = "충주";
            }

            // Rebuilds the products grid and loads today's rows; the detail grid is only
            // reinitialised.
            gridProductsInit();
            gridProductsLoad(string.Empty, strDateS, strDateE);

            gridProductsDetailInit();
        }

        private void btnStockSite_Click(object sender, EventArgs e)
        {
            string strDateS, strDateE;
            strDateS = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            strDateE = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            // Same site cycle, kept on this tab's own button text.
            if (btnStockSite.Text == "인천")
            {
                Login.connectDB("TEST");

                btnStockSite.Text = "TEST";
                Login.gStrSite = "TEST";
            }
            else if (btnStockSite.Text == "충주")
            {
                Login.connectDB("인천");

                btnStockSite.Text = "인천";
                Login.gStrSite = "인천";
            }
            else if (btnStockSite.Text == "TEST")
            {
                Login.connectDB("충주");

                btnStockSite.Text = "충주";
                Login.gStrSite = "충주";
            }


            // Reloads today's production history and stock views for the new site.
            gridProdHistory(string.Empty, strDateS, strDateE);
            gridProdStock2(string.Empty, strDateS, strDateE);
        }

        private void btnShipSite_Click(object sender, EventArgs e)
        {
            string strDateS, strDateE;
            strDateS = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            strDateE = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            // Same site cycle. btnConfirmShip_Click also writes the current site name into this
            // button after a shipment.
            if (btnShipSite.Text == "인천")
            {
                Login.connectDB("TEST");

                btnShipSite.Text = "TEST";
                Login.gStrSite = "TEST";
            }
            else if (btnShipSite.Text == "충주")
            {
                Login.connectDB("인천");

                btnShipSite.Text = "인천";
                Login.gStrSite = "인천";
            }
            else if (btnShipSite.Text == "TEST")
            {
                Login.connectDB("충주");

                btnShipSite.Text = "충주";
                Login.gStrSite = "충주";
            }


            // Same views as the refresh after a shipment, but limited to today's range.
            gridProdStock3(string.Empty, strDateS, strDateE);
            gridShipHistory(string.Empty, strDateS, strDateE);

            gridMix();
        }

        private void btnRegBatSite_Click(object sender, EventArgs e)
        {
            string strDateS, strDateE;
            strDateS = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            strDateE = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            // Same site cycle for the battery registration tab.
            if (btnRegBatSite.Text == "인천")
            {
                Login.connectDB("TEST");

                btnRegBatSite.Text = "TEST";
                Login.gStrSite = "TEST";
            }
            else if (btnRegBatSite.Text == "충주")
            {
                Login.connectDB("인천");

                btnRegBatSite.Text = "인천";
                Login.gStrSite = "인천";
            }
            else if (btnRegBatSite.Text == "TEST")
            {
                Login.connectDB("충주");

                btnRegBatSite.Text = "충주";
                Login.gStrSite = "충주";
            }

            // Rebuilds and loads today's battery products; the detail grid is only reinitialised.
            gridProductBInit();
            gridProductBLoad(string.Empty, strDateS, strDateE);

            gridProductBDetailInit();
        }

        private void btnBatStockSite_Click(object sender, EventArgs e)
        {
            string strDateS, strDateE;
            strDateS = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            strDateE = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            // Same site cycle for the battery stock tab.
            if (btnBatStockSite.Text == "인천")
            {
                Login.connectDB("TEST");

                btnBatStockSite.Text = "TEST";
                Login.gStrSite = "TEST";
            }
            else if (btnBatStockSite.Text == "충주")
            {
                Login.connectDB("인천");

                btnBatStockSite.Text = "인천";
                Login.gStrSite = "인천";
            }
            else if (btnBatStockSite.Text == "TEST")
            {
                Login.connectDB("충주");

                btnBatStockSite.Text = "충주";
                Login.gStrSite = "충주";
            }


            // The battery stock view takes no date range; only the history is limited to today.
            gridProdBHistory(string.Empty, strDateS, strDateE);
            gridProdBStock();
        }

        private void btnBatShipSite_Click(object sender, EventArgs e)
        {
            string strDateS, strDateE;
            strDateS = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            strDateE = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            // Same site cycle. btnShipBat_Click also sets this button's text after a battery
            // shipment.
            if (btnBatShipSite.Text == "인천")
            {
                Login.connectDB("TEST");

                btnBatShipSite.Text = "TEST";
                Login.gStrSite = "TEST";
            }
            else if (btnBatShipSite.Text == "충주")
            {
                Login.connectDB("인천");

                btnBatShipSite.Text = "인천";
                Login.gStrSite = "인천";
            }
            else if (btnBatShipSite.Text == "TEST")
            {
                Login.connectDB("충주");

                btnBatShipSite.Text = "충주";
                Login.gStrSite = "충주";
            }


            // Battery stock is reloaded without dates; shipment history covers today only.
            gridProdShipBatStock();
            gridShipBatHistory(string.Empty, strDateS, strDateE);
        }

        private void btnEditB_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Marks the last selected customer as not in use. The row is identified by name and gubun
        /// (cell 2, as in btnUse_Click).
        /// </summary>
        private void btnNonUse_Click(object sender, EventArgs e)
        {
            // Same admin-or-TEST permission rule as the shipment handlers.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            // rowindex ends as the index of the last row enumerated from SelectedRows, so with
            // several rows selected only one is changed. With none selected, the handler returns.
            int rowindex = -1;
            DataGridViewSelectedRowCollection SelectRow = dGvAllCus.SelectedRows;
            foreach (DataGridViewRow dr in SelectRow)
            {
                rowindex = dr.Index;
            }
            if (rowindex == -1) return;

            string strItems = dGvAllCus.Rows[rowindex].Cells[0].FormattedValue.ToString();
            string strGubun = dGvAllCus.Rows[rowindex].Cells[2].FormattedValue.ToString();


            string strTmp = "UPDATE TB_Customer SET [use] = 'N' where customer = @customer AND gubun = @gubun ";
            SqlCommand cmd = new SqlCommand(strTmp, Login.Conn);
            cmd.Parameters.AddWithValue("@customer", strItems);
            cmd.Parameters.AddWithValue("@gubun", strGubun);
            // Only when at least one row was updated are both checkbox flags and checkboxes set to
            // show non-used customers before the list is rebuilt. Setting Checked also raises
            // CheckedChanged, which writes the same values again.
            if (cmd.ExecuteNonQuery() > 0)
            {
                bcbxUse = false;
                cBxUse.Checked = false;
                bcbxNonUse = true;
                cBxNonUse.Checked = true;

                gridCusInit();
                gridCusLoad(Login.gStrSite, null, null);
            }
        }

        private void btnUse_Click(object sender, EventArgs e)
        {
            // Mirror of btnNonUse_Click, setting [use] to 'Y' and checking the in-use box instead.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            // Picks the last row enumerated from SelectedRows; with no selection the handler
            // returns.
            int rowindex = -1;
            DataGridViewSelectedRowCollection SelectRow = dGvAllCus.SelectedRows;
            foreach (DataGridViewRow dr in SelectRow)
            {
                rowindex = dr.Index;
            }
            if (rowindex == -1) return;

            string strItems = dGvAllCus.Rows[rowindex].Cells[0].FormattedValue.ToString();
            string strGubun = dGvAllCus.Rows[rowindex].Cells[2].FormattedValue.ToString();


            string strTmp = "UPDATE TB_Customer SET [use] = 'Y' where customer = @customer AND gubun = @gubun ";
            SqlCommand cmd = new SqlCommand(strTmp, Login.Conn);
            cmd.Parameters.AddWithValue("@customer", strItems);
            cmd.Parameters.AddWithValue("@gubun", strGubun);
            // On success the filters switch to in-use customers and the customer list is rebuilt
            // for the current site.
            if (cmd.ExecuteNonQuery() > 0)
            {
                bcbxUse = true;
                cBxUse.Checked = true;
                bcbxNonUse = false;
                cBxNonUse.Checked = false;

                gridCusInit();
                gridCusLoad(Login.gStrSite, null, null);
            }
        }

        private void cBxUse_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps bcbxUse in step with the checkbox, including when the code sets Checked
            // itself.
            bcbxUse = cBxUse.Checked ? true : false;
        }

        private void cBxNonUse_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps bcbxNonUse in step with its checkbox.
            bcbxNonUse = cBxNonUse.Checked ? true : false;
        }

        private void btnInquiry_Click(object sender, EventArgs e)
        {
            // Rebuilds the customer grid for the current site without changing any filter flags.
            gridCusInit();
            gridCusLoad(Login.gStrSite, null, null);
        }

        private void btnUsage10_Click(object sender, EventArgs e)
        {
            // Opens a fixed web page with the system's default handler through Process.Start.
            string strURL = "https://board.example/board/postview/1243/11303?page=1&filterType=all&searchType=word&searchValue=&limit=2&offset=0&boardType=";
            System.Diagnostics.Process.Start(strURL);

        }

        private void dGvRpt_Click(object sender, EventArgs e)
        {
            // The clicked report row supplies a date from cell 0, and every report grid below is
            // reloaded for that one date.
            int rowindex = -1;
            DataGridViewSelectedRowCollection SelectRow = dGvRpt.SelectedRows;
            foreach (DataGridViewRow dr in SelectRow)
            {
                rowindex = dr.Index;
            }
            if (rowindex == -1) return;

            string strDate = dGvRpt.Rows[rowindex].Cells[0].FormattedValue.ToString();

            // Raw-material stock reloads with no date, while the production, stock and raw grids
            // use the selected date. gridRptProdRaw is also filtered by gStrPlot.
            gridProdRawStock(null, null, null);

            gridRptProd(null, strDate, null);
            gridRptProdStock(null, strDate, null);
            gridRptProdStock2(null, strDate, null);
            gridRptProdRaw(gStrPlot, strDate, string.Empty);


            // Both regular and direct shipments are reloaded for the date, first for non-battery
            // products and then for battery products.
            gridRptShip(null, strDate, null);
            gridRptDirShip(null, strDate, null);

            gridRptShipB(null, strDate, null);
            gridRptDirShipB(null, strDate, null);
        }

        private void btnTotalMrtl_Click(object sender, EventArgs e)
        {
            // Loads all items with empty filters, and the header label is changed to say so.
            gridItemsInit();
            gridItemsLoad(string.Empty, string.Empty, string.Empty, false, true);

            label10.Text = "전체품목별";
        }

        private void dgvShipList_DoubleClick(object sender, EventArgs e)
        {
            // The double-clicked list row gives the customer, the date and the truck from cells 0,
            // 1 and 3, which select the shipment rows shown in the report.
            int rowindex = -1;
            DataGridViewSelectedRowCollection SelectRow = dgvShipList.SelectedRows;
            foreach (DataGridViewRow dr in SelectRow)
            {
                rowindex = dr.Index;
            }
            if (rowindex == -1) return;

            try
            {
                // The progress dialog runs its own message loop on a second thread, so it stays
                // responsive while this thread queries and renders. The event is set once the
                // dialog is shown.
                ShowProcessBar p1 = new ShowProcessBar();
                ManualResetEvent shown = new ManualResetEvent(false);
                p1.Shown += (s, a) => shown.Set();
                Thread t = new Thread(() =>
                {
                    p1.ShowDialog();
                });
                t.Start();

                // 내용입력

                string strCus = dgvShipList.Rows[rowindex].Cells[0].FormattedValue.ToString();
                // The date is read from the grid's formatted text and is matched below as a
                // substring.
                string strDate = dgvShipList.Rows[rowindex].Cells[1].FormattedValue.ToString();
                string strTruck = dgvShipList.Rows[rowindex].Cells[3].FormattedValue.ToString();

                DataSet ds = new DataSet();


                // The LIKE pattern matches any stored date text that contains the cell's date, so
                // a date-only cell selects every time on that day. Rows are ordered by carrier.
                string strTmp = "SELECT carrier, photomater, photolabel, product, weight, date, truck FROM TB_Shipment WHERE date LIKE '%' + @date + '%' AND truck = @truck AND customer = @customer ORDER BY carrier ;";
                SqlDataAdapter da = new SqlDataAdapter(strTmp, Login.Conn);
                da.SelectCommand.Parameters.AddWithValue("@date", strDate);
                da.SelectCommand.Parameters.AddWithValue("@truck", strTruck);
                da.SelectCommand.Parameters.AddWithValue("@customer", strCus);
                da.Fill(ds, "TB_Shipment");

                //pageCount 설정 =0이면 PageCountMode.Estimate, =1이면 PageCountMode.Actual
                BatteryShipment.PageCountMode = PageCountMode.Estimate;
                //보고서에 데이터셋 연동
                ReportDataSource ds_Shipment = new ReportDataSource("BatteryShipment", ds.Tables["TB_Shipment"]);

                // Existing data sources are cleared before the new one is added, so the report
                // binds only to this selection. The name "BatteryShipment" has to match the
                // dataset name the report expects.
                BatteryShipment.LocalReport.DataSources.Clear();
                BatteryShipment.LocalReport.DataSources.Add(ds_Shipment);
                // 리포트 새로고침
                BatteryShipment.LocalReport.Refresh();
                //PageSetting 변경
                // 리포트 여백설정
                PageSettings ps = BatteryShipment.GetPageSettings();
                // PageSettings margins are in hundredths of an inch, so 25 on each side is a
                // quarter inch.
                ps.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
                BatteryShipment.SetPageSettings(ps);

                //Setting 값 Refresh
                // Setting 값은 페이지를 뜨게하는 값임 (294p)
                BatteryShipment.SetDisplayMode(DisplayMode.PrintLayout);
                // Print layout shows pages as they would print, and zoom follows the page width.
                // RefreshReport renders with the new data and settings.
                BatteryShipment.PageCountMode = PageCountMode.Estimate;
                BatteryShipment.ZoomMode = ZoomMode.PageWidth;
                BatteryShipment.RefreshReport();

                // The progress dialog is closed on its own thread, and only on success. If an
                // exception is thrown, it stays open. Aborting that thread instead ends the whole
                // program under Mono, whose message loop reports the abort as an unhandled error.
                if (shown.WaitOne(5000)) p1.Invoke(new Action(p1.Close));
            }
            catch (Exception ex)
            {
                // Any failure in the query or the report is shown as a message. The progress
                // dialog is left as it is.
                MessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// Returns the Monday that starts ISO week weekOfYear of the given year. ISO week 1 is the
        /// week that contains January 4, so the code steps back from January 4 to the nearest
        /// Monday. For example, if January 4 is a Saturday, five steps back reach December 30 of
        /// the year before, and week 3 then adds 14 days. No range check is made, so week 0 gives
        /// the Monday one week earlier.
        /// </summary>
        private static DateTime FirstDateOfWeek(int year, int weekOfYear)
        {
            DateTime jan1 = new DateTime(year, 1, 4);

            DateTime firstmonday = jan1;

            // At most six steps back, since some Monday lies within the six days before any date.
            while (firstmonday.DayOfWeek != DayOfWeek.Monday)
            {
                firstmonday = firstmonday.AddDays(-1);
            }


            return firstmonday.AddDays((weekOfYear - 1) * 7);
        }

        private void btnWord_Click(object sender, EventArgs e)
        {
            // The Word export itself is done by Export_Data_To_Word2; this button only starts it.
            Export_Data_To_Word2();
        }


    }

}
