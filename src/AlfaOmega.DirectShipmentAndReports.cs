/*
 * Handles the form's direct-shipment, master-data, lot-input cancel, product-correction and
 * report-date events. The three grid shipping handlers and the barcode variant share one sequence.
 * First they require the admin account or the TEST site, and a destination in tBxDirectCus that
 * differs from Login.gStrSite. Then, for a bag or lot with stock, when the destination has a
 * configured server, they stream its TB_Weight rows from Login.Conn into the destination's
 * TB_WeightTemp, move them into the destination's TB_Weight and empty the temp table. Last, they
 * mark the local rows shipped. Local commands all run on Login.Conn, which must already be open;
 * the destination connection lives only inside each copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;

using Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;

namespace DORDENOR
{
    /// <summary>
    /// Lot 정리
    /// LotIn
    /// </summary>
    public partial class AlfaOmega : Form
    {
		///Lot 정리

		/// 출하기본
		private void btnConfirmDirect_Click(object sender, EventArgs e)
        {
            // Ships whole lots: the lot comes from cell 2 of each selected dGvDirect row and the
            // stock from cell 5. Users other than admin get the no-permission message unless the
            // running site is TEST.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strSql = string.Empty;
            if (string.IsNullOrWhiteSpace(tBxDirectCus.Text))
            {
                MessageBox.Show("출하처를 선택해 주세요.");
                return;
            }

            string strCus = tBxDirectCus.Text;
            
            // A plain string comparison, so the picked destination must match Login.gStrSite
            // exactly to be rejected.
            if (Login.gStrSite == strCus)
            {
                MessageBox.Show("출발지와 목적지가 동일합니다.");
                return;
            }

            DataGridViewRow[] rows = dGvDirect.SelectedRows.OfType<DataGridViewRow>().Where(row => !row.IsNewRow).ToArray();
            string label = string.Empty;
            // Rows are handled one at a time with no enclosing transaction, so an exception on a
            // later row leaves earlier rows already copied and marked shipped.
            foreach (DataGridViewRow theRow in dGvDirect.SelectedRows)
            {
                // This is a lot value, so every TB_Weight row sharing the lot is copied and
                // updated, not just one bag.
                label = theRow.Cells[2].Value.ToString();

                // Thousands separators are stripped before the text comparison below, so "1,250"
                // becomes "1250"; only the exact text "0" counts as empty, and a value such as
                // "0.0" would still ship.
                string stock = theRow.Cells[5].Value.ToString()
                                                .Replace(",", "");

                // The local outdate is taken from the dTpDate picker in "yyyy-MM-dd HH:mm:ss"
                // form, while the destination's date column is stamped by the destination server's
                // clock.
                DateTime dt = dTpDate.Value;
                string dtString = dt.ToString("yyyy-MM-dd HH:mm:ss");

                if (stock != "0")
                {
                    // Only these three destinations have a server to copy to; any other
                    // destination skips the copy and goes straight to the local update.
                    if (strCus == "인천" || strCus == "충주" || strCus == "TEST")
                    {
                        string ipaddress = string.Empty;
                        string connectionString = string.Empty;

                        if (strCus == "인천")
                        {
                            // The host comes from config.instance.SERVERS by the same key; the two
                            // named sites use catalog VELVIVIO, and TEST uses catalog TEST.
                            ipaddress = config.instance.SERVERS["인천"];
                            connectionString = "Data Source=" + ipaddress + ";Initial Catalog=VELVIVIO;User ID=sa;Password=<password>;Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
                        }

                        else if (strCus == "충주")
                        {
                            ipaddress = config.instance.SERVERS["충주"];
                            connectionString = "Data Source=" + ipaddress + ";Initial Catalog=VELVIVIO;User ID=sa;Password=<password>;Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
                        }

                        else if (strCus == "TEST")
                        {
                            ipaddress = config.instance.SERVERS["TEST"];
                            connectionString = "Data Source=" + ipaddress + ";Initial Catalog=TEST;User ID=sa;Password=<password>;Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
                        }

                        // The destination connection is opened once per row and disposed when this
                        // block ends; pooling is enabled in the string, so repeated opens reuse
                        // connections.
                        using (SqlConnection conn = new SqlConnection(connectionString))
                        {
                            conn.Open();

                            string strSelect = "SELECT * FROM TB_Weight where lot = @lot";
                            // The reader runs on the local Login.Conn while the bulk copy writes
                            // through conn, so rows stream from the local server to the
                            // destination without being held in memory.
                            SqlCommand cmd = new SqlCommand(strSelect, Login.Conn);
                            cmd.Parameters.AddWithValue("@lot", label);
                            SqlDataReader rdr = cmd.ExecuteReader();

                            // SqlBulkCopy maps columns by position when no mappings are given, so
                            // the local TB_Weight column order must line up with the destination's
                            // TB_WeightTemp.
                            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn))
                            {
                                bulkCopy.DestinationTableName = "TB_WeightTemp";
                                bulkCopy.WriteToServer(rdr);
                            }
                            // The reader must be closed here, because Login.Conn runs the UPDATE
                            // below and a connection with an open reader cannot normally run
                            // another command.
                            rdr.Close();

                            // date,lot,label,supplier,item,weight,stock,price,photo,photo2
                            // 스페셜 컬럼 날짜 SELECT CONVERT(CHAR(19), GETDATE(), 20)

                            string strQueryInsert = "INSERT INTO TB_Weight(date,lot,label,supplier,item,weight,stock,price,photo,photo2, site) "
                                                  + "SELECT CONVERT(CHAR(19), GETDATE(), 20), lot,label,supplier,item,weight,stock,price,photo,photo2, @site FROM TB_WeightTemp ;"
                                                  + "DELETE FROM TB_WeightTemp; ";

                            // The batch inserts every row then in TB_WeightTemp into TB_Weight,
                            // restamped with CONVERT style 20 time and the destination site, then
                            // empties the temp table; columns not listed take the destination's
                            // defaults.
                            using (SqlCommand SqlInsert = new SqlCommand(strQueryInsert, conn))
                            {
                                // The site column of each copied row is set to the destination
                                // name, not to the shipping site.
                                SqlInsert.Parameters.AddWithValue("@site", strCus);
                                SqlInsert.ExecuteNonQuery();
                            }
                        }
                    }
                    // The local rows are then marked shipped (process 'O', direct 'Y', stock '0'),
                    // whether or not the destination got a copy above, so a lot with stock "0" is
                    // skipped by the check above on the next run.
                    {
                        // The statement sets stock to the text '0', the same value the stock check
                        // compares against, and sets forwarding to the destination.
                        strSql = "UPDATE TB_Weight SET forwarding = @forwarding, outdate = @outdate"
                               + ", process = 'O', direct = 'Y', stock = '0' where lot = @lot";

                        SqlCommand cmdSql = new SqlCommand(strSql, Login.Conn);
                        cmdSql.Parameters.AddWithValue("@forwarding", strCus);
                        // The outdate parameter is the picker text with a trailing space appended.
                        cmdSql.Parameters.AddWithValue("@outdate", dtString + " ");
                        cmdSql.Parameters.AddWithValue("@lot", label);

                        if (cmdSql.ExecuteNonQuery() > 0)
                        {
                            
                        }
                    }

                }
                
            }
            // The direct grid reloads for this site from a fixed start through tomorrow's date, so
            // rows timestamped at any time today fall inside the range.
            string dtp1 = "2025-01-01";
            DateTime dt1 = DateTime.Now;
            dt1 = dt1.AddDays(+1);
            string dtp2 = dt1.ToString("yyyy-MM-dd");

            // Each grid is reset by its Init call before its Load call; the forwarding and sum
            // grids reload with no site and no dates.
            gridDirectInit();
            gridDirectLoad(Login.gStrSite, dtp1, dtp2);

            gridDirectLabelsInit();


            gridForwardingInit();
            gridForwardingLoad(string.Empty, null, null);//Sum

            gridDirSumInit();
            gridDirSumgLoad(string.Empty, null, null);//Sum


        }

        /// <summary>
        /// Filters the direct and forwarding grids for this site by the two pickers. One day is
        /// added to the end date, so picking the same day D in both gives the range D to D+1 and
        /// covers all of D.
        /// </summary>
        private void btnSearchDate_Click(object sender, EventArgs e)
        {
            string dtp1, dtp2;

            DateTime dt = dTpDirect1.Value;
            dtp1 = dt.ToString("yyyy-MM-dd");
            
            dt = dTpDirect2.Value;
            dt = dt.AddDays(+1);
            dtp2 = dt.ToString("yyyy-MM-dd");

            gridDirectInit();
            gridDirectLoad(Login.gStrSite, dtp1, dtp2);

            gridDirectLabelsInit();

            // Unlike the shipping handlers, the forwarding grid here is filtered by site and
            // dates, and the sum grid is not reloaded.
            gridForwardingInit();
            gridForwardingLoad(Login.gStrSite, dtp1, dtp2);
            
        }

        private void btnDirectCus_Click(object sender, EventArgs e)
        {
            // gStrGubun is set before the modal Selector opens; the chosen text comes back through
            // the TextSend event, handled by sub_getText.
            gStrGubun = "직출하";
            var f = new Selector("출고처선택", "TB_Customer", "매출처","");
            f.TextSend += new Selector.page_sub_EventHandler(this.sub_getText);
            f.ShowDialog();
        }

        /// <summary>
        /// Registers the typed destination in TB_Customer as a sales customer with use 'Y'. A blank
        /// box returns with no message.
        /// </summary>
        private void btnAddDirectCus_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string cus_name = tBxDirectCus.Text;
            if (string.IsNullOrWhiteSpace(cus_name))
            {
                return;
            }

            string strSql = "SELECT COUNT(*) From TB_Customer WHERE customer = @customer ";
            SqlCommand cmdSql = new SqlCommand(strSql, Login.Conn);
            cmdSql.Parameters.AddWithValue("@customer", cus_name);
            string strDupli = cmdSql.ExecuteScalar().ToString();
            // The insert runs only when no row has exactly this customer name, so a second click
            // does not add a duplicate.
            if (cmdSql.ExecuteScalar().ToString() == "0")
            {
                strSql = "INSERT INTO TB_Customer(customer, gubun, [use]) VALUES(@customer, '매출처', 'Y');";
                cmdSql = new SqlCommand(strSql, Login.Conn);
                cmdSql.Parameters.AddWithValue("@customer", cus_name);
                cmdSql.ExecuteNonQuery();
            }
        }

        //Carrier struct//

        private void btnTakeOut_Click(object sender, EventArgs e)
        {
            takeOutShipMent(string.Empty);
        }
        private void cBxSpec_SelectedIndexChanged(object sender, EventArgs e)
        {
            dGvMix.Rows.Clear();//Mix Carrier 선택제품과 바코드 Clear
        }

        private void btnDelProd_Click(object sender, EventArgs e)
        {
            // 마대 배합 제거
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            else
            {
                // The selected rows are collected first, so a row the grid selects after a removal
                // is not removed too.
                removeSelectedRows(dGvMix);
            }
        }

        private void dGvShipSum_Click(object sender, EventArgs e)
        {
            gridShipDetail();
        }

        /// <summary>
        /// Adds a product name under category 'PCB반제품' with fixed gubun, unit, domeinter and use
        /// values and empty spec, price and label. The insert is skipped when the name already
        /// exists in that category.
        /// </summary>
        private void btnAddNewProd_Click(object sender, EventArgs e) //제품명 추가
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            else
            {
                string strName = tBxNewProd.Text;
                string strSpec = string.Empty;
                string strGubun = "완제품";
                string strUnit = "Kg";
                string strPrice = string.Empty;
                string strLabel = string.Empty;

                if (string.IsNullOrWhiteSpace(strName))
                {
                    MessageBox.Show("추가할 제품명을 입력해주세요");
                    return;
                }
                string strSql = "SELECT COUNT(*) From TB_Rawmtrl WHERE name = @name AND category = 'PCB반제품' ";
                SqlCommand cmdSql = new SqlCommand(strSql, Login.Conn);
                cmdSql.Parameters.AddWithValue("@name", strName);
                string strDupli = cmdSql.ExecuteScalar().ToString();
                // The existence check counts only this category, so the same name under another
                // category does not block the insert.
                if (cmdSql.ExecuteScalar().ToString() == "0")
                {
                    // Only the name is a parameter; the other values are fixed in code and joined
                    // into the statement text.
                    strSql = "INSERT INTO TB_Rawmtrl (category,name,spec,gubun,unit,price,domeinter,label, [use]) "
                            + "Values ( 'PCB반제품', @name,'" + strSpec + "','" + strGubun + "','" + strUnit + "','" + strPrice + "','국내외','" + strLabel + "', 'Y')";

                    cmdSql = new SqlCommand(strSql, Login.Conn);
                    cmdSql.Parameters.AddWithValue("@name", strName);
                    cmdSql.ExecuteNonQuery();
                }

                // After the combo is rebuilt, FindStringExact selects the new name or returns -1,
                // which clears the selection when the name is not listed.
                initcBxPcbProd();
                cBxPcbProd.SelectedIndex = cBxPcbProd.FindStringExact(strName);
                tBxNewProd.Text = string.Empty;
            }
        }

        /// <summary>
        /// Undoes one bag's lot input. rowCount ends at the index of whichever selected row is
        /// enumerated last, so one bag is cancelled per click; -1 means nothing is selected.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            int rowCount = -1;

            DataGridViewSelectedRowCollection rowCollection = dGvLotinHis.SelectedRows;
            foreach (DataGridViewRow dataGridViewRow in rowCollection)
            {
                rowCount = dataGridViewRow.Index;
            }

            if (rowCount == -1)
            {
                MessageBox.Show("먼저 투입내역 목록에서 취소한 마대를 선택(클릭)해 주세요!!!");
                return;
            }

            // The label comes from cell 8, the weight from cell 5 and the product lot (plot) from
            // cell 2 of the chosen history row.
            string strLabel = dGvLotinHis.Rows[rowCount].Cells[8].FormattedValue.ToString();
            string strWeight = dGvLotinHis.Rows[rowCount].Cells[5].FormattedValue.ToString().Replace(",", "");
            string strPlot = dGvLotinHis.Rows[rowCount].Cells[2].FormattedValue.ToString();

            // The grid shows thousands separators, which are removed above before parsing.
            int weight = int.Parse(strWeight);
            
            // int.Parse on the previous line throws on a weight such as "12.5" or an empty cell,
            // which stops the handler before any statement runs. This statement restores the bag's
            // stock to its full weight, zeroes its lotinweight and clears its plot.
            string str1 = "UPDATE TB_Weight SET stock = weight, lotinweight = '0', plot = '' WHERE label = @label ";
            SqlCommand qry1 = new SqlCommand(str1, Login.Conn);
            qry1.Parameters.AddWithValue("@label", strLabel);
            qry1.ExecuteNonQuery();
            
            // Removes the bag's input history so it no longer shows in the history grid.
            str1 = "DELETE FROM TB_LotinHis WHERE label = @label ";
            qry1 = new SqlCommand(str1, Login.Conn);
            qry1.Parameters.AddWithValue("@label", strLabel);
            qry1.ExecuteNonQuery();
            
            // lotinweight is stored as text and recalculated on the server: with "500" stored and
            // a 120 bag, it becomes "380". The weight is an int, so only digits and a sign enter
            // the text.
            str1 = "UPDATE TB_Products SET lotinweight = CAST(CONVERT(int,lotinweight) - " + weight + " AS varchar)  WHERE plot = @plot ";
            qry1 = new SqlCommand(str1, Login.Conn);
            qry1.Parameters.AddWithValue("@plot", strPlot);
            qry1.ExecuteNonQuery();


            // The three statements run one by one with no transaction, and regLotIn runs only
            // after all have succeeded.
            regLotIn();
        }
    
        /// <summary>
        /// Writes the nine edited figures back to the selected product lot. With no selection the
        /// handler returns quietly, before the permission check.
        /// </summary>
        private void btnUpdProd_Click(object sender, EventArgs e)
        {
            if (dGvProdHistory.SelectedRows.Count == 0) return;
            
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            else
            {
                // Each blank box is sent as "0" rather than empty; the values go as strings, and
                // the server converts them to the column types.
                string pi12up = string.IsNullOrWhiteSpace(tBxUpdProd12high.Text) ? "0" : tBxUpdProd12high.Text;
                string pi12down = string.IsNullOrWhiteSpace(tBxUpdProd12down.Text) ? "0" : tBxUpdProd12down.Text;
                string pi12drum = string.IsNullOrWhiteSpace(tBxUpdProd12drum.Text) ? "0" : tBxUpdProd12drum.Text;
                string allow = string.IsNullOrWhiteSpace(tBxUpdProdallow.Text) ? "0" : tBxUpdProdallow.Text;
                string alhigh = string.IsNullOrWhiteSpace(tBxUpdProdalhigh.Text) ? "0" : tBxUpdProdalhigh.Text;
                string fe = string.IsNullOrWhiteSpace(tBxUpdProdfe.Text) ? "0" : tBxUpdProdfe.Text;
                string magnetfe = string.IsNullOrWhiteSpace(tBxUpdProdmagnetfe.Text) ? "0" : tBxUpdProdmagnetfe.Text;
                string capacitor = string.IsNullOrWhiteSpace(tBxUpdProdcapacity.Text) ? "0" : tBxUpdProdcapacity.Text;
                string zinc = string.IsNullOrWhiteSpace(tBxUpdProdzinc.Text) ? "0" : tBxUpdProdzinc.Text;
                
                string strSql = "UPDATE TB_ProductList SET pi12up = @pi12up, pi12down = @pi12down, pi12downdrum = @pi12drum"
                              + ", allow = @allow, alhigh = @alhigh, fe = @fe, magnetfe = @magnetfe"
                              + ",capacitor = @capacitor, zinc = @zinc WHERE plot = @plot ";

                SqlCommand cmdSql = new SqlCommand(strSql, Login.Conn);
                cmdSql.Parameters.AddWithValue("@pi12up", pi12up);
                cmdSql.Parameters.AddWithValue("@pi12down", pi12down);
                cmdSql.Parameters.AddWithValue("@pi12drum", pi12drum);
                cmdSql.Parameters.AddWithValue("@allow", allow);
                cmdSql.Parameters.AddWithValue("@alhigh", alhigh);
                cmdSql.Parameters.AddWithValue("@fe", fe);
                cmdSql.Parameters.AddWithValue("@magnetfe", magnetfe);
                cmdSql.Parameters.AddWithValue("@capacitor", capacitor);
                cmdSql.Parameters.AddWithValue("@zinc", zinc);
                // Only the selected lot is corrected; its plot is in cell 1 of the history row.
                cmdSql.Parameters.AddWithValue("@plot", dGvProdHistory.SelectedRows[0].Cells[1].FormattedValue.ToString());
                cmdSql.ExecuteNonQuery();

                string dtp1, dtp2;

                DateTime dt = DateTime.Now;
                dt = dt.AddMonths(-1);
                dtp1 = dt.ToString("yyyy-MM-dd");
                dtp1 = "2025-01-01";
                dt = DateTime.Now;
                dt = dt.AddDays(+1);
                dtp2 = dt.ToString("yyyy-MM-dd");
                // The history grid reloads unfiltered from the fixed start through tomorrow, so
                // the corrected row shows at once.
                gridProdHistory(string.Empty, dtp1, dtp2);
            }
        }

        /// <summary>
        /// Copies the last selected stock row into the edit boxes. Cells 1 to 10 have thousands
        /// separators stripped, so the boxes hold plain numbers ready for editing; the comment in
        /// cell 11 is copied as shown.
        /// </summary>
        private void dGvProdStock2_Click(object sender, EventArgs e)
        {
            //grid row index
            int rowCount = -1;

            DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = dGvProdStock2.SelectedRows;
            foreach (DataGridViewRow dataGridViewRow in dataGridViewSelectedRowCollection)
            {
                rowCount = dataGridViewRow.Index;
            }

            if (rowCount == -1) return;

            tBxProdName2.Text = dGvProdStock2.Rows[rowCount].Cells[0].FormattedValue.ToString();
            tBxUpdProdStock12high.Text = dGvProdStock2.Rows[rowCount].Cells[1].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdStock12low.Text = dGvProdStock2.Rows[rowCount].Cells[2].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdStock12drum.Text = dGvProdStock2.Rows[rowCount].Cells[3].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdStockallow.Text = dGvProdStock2.Rows[rowCount].Cells[4].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdStockalhigh.Text = dGvProdStock2.Rows[rowCount].Cells[5].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdStockfe.Text = dGvProdStock2.Rows[rowCount].Cells[6].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdStockmagnetfe.Text = dGvProdStock2.Rows[rowCount].Cells[7].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdStockcapacity.Text = dGvProdStock2.Rows[rowCount].Cells[8].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdStockzinc.Text = dGvProdStock2.Rows[rowCount].Cells[9].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdStockRework.Text = dGvProdStock2.Rows[rowCount].Cells[10].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdStockCmnt.Text = dGvProdStock2.Rows[rowCount].Cells[11].FormattedValue.ToString();
        }
        
        /// <summary>
        /// The date in cell 0 of the picked report row drives the customer, received, produced and
        /// shipment grids below.
        /// </summary>
        private void dGvRptDate_Click(object sender, EventArgs e)
        {
            //grid row index
            int rowCount = -1;

            DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = dGvRptDate.SelectedRows;
            foreach (DataGridViewRow dataGridViewRow in dataGridViewSelectedRowCollection)
            {
                rowCount = dataGridViewRow.Index;
            }

            if (rowCount == -1) return;

            //Customer List
            string strDate = dGvRptDate.Rows[rowCount].Cells[0].FormattedValue.ToString();
            // Grids are loaded in sequence on the UI thread, so the click returns only after all
            // of them are filled.
            gridProdRptCus(strDate);

            //received List
            gridProdRptItems(null, strDate, null);

            //input List
            gridProdRawStock2(null, null, null);
            
            //produced List
            gridRptProd2(null, strDate, null); //2면

            // Both raw-material grids use whatever product lot gStrPlot holds at this moment,
            // together with the picked date.
            gridRptProdRaw(gStrPlot, strDate, string.Empty);
            gridRptProdRaw2(gStrPlot, strDate, string.Empty);
            
            //Carrier List
            gridRptShip2(null, strDate, null);  //2면

            gridRptDirShip2(null, strDate, null);  //2면

        }


        /// <summary>
        /// bWeekDay is set before gridProdRpt2 runs, so the report it builds reads the daily
        /// setting; the range is the fixed start through tomorrow.
        /// </summary>
        private void btnDailyRpt_Click(object sender, EventArgs e)
        {
            string dtp1 = "2025-01-01";

            DateTime dt = DateTime.Now;
            dt = dt.AddDays(+1);
            string dtp2 = dt.ToString("yyyy-MM-dd");
            bWeekDay = false;
            gridProdRpt2(dtp1, dtp2);
        }

        private void btnWeeklyRpt_Click(object sender, EventArgs e)
        {
            // The flag is set to true before the report call so the same loader builds the weekly
            // form.
            bWeekDay = true;

            string dtp1 = "2025-01-01";

            DateTime dt = DateTime.Now;
            dt = dt.AddDays(+1);
            string dtp2 = dt.ToString("yyyy-MM-dd");

            gridProdRpt2(dtp1, dtp2);
        }

        /// <summary>
        /// Writing the report to Word is left entirely to Export_Data_To_Word3.
        /// </summary>
        private void btnSaveRpt_Click(object sender, EventArgs e)
        {
            Export_Data_To_Word3();
        }

        /// <summary>
        /// Ships individual bags: label from cell 1 and stock from cell 5 of each selected
        /// dGvDirectCarrier row. Unlike the lot handler, it refuses to run with nothing selected.
        /// </summary>
        private void btnDirCarrier_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strSql = string.Empty;
            if (string.IsNullOrWhiteSpace(tBxDirectCus.Text))
            {
                MessageBox.Show("출하처를 선택해 주세요.");
                return;
            }

            string strCus = tBxDirectCus.Text;

            if (Login.gStrSite == strCus)
            {
                MessageBox.Show("출발지와 목적지가 동일합니다.");
                return;
            }

            DataGridViewRow[] rows = dGvDirectCarrier.SelectedRows.OfType<DataGridViewRow>().Where(row => !row.IsNewRow).ToArray();
            // The filtered array serves only this emptiness check; a lone new-row placeholder
            // counts as no selection.
            if (rows.Count() == 0)
            {
                MessageBox.Show("마대 테이블에서 직출하할 마대를 선택해 주세요.");
                return;
            }

            string label = string.Empty;
            foreach (DataGridViewRow theRow in dGvDirectCarrier.SelectedRows)
            {
                // A label identifies one bag, so only that bag's TB_Weight rows are copied and
                // marked, while the rest of its lot stays in stock.
                label = theRow.Cells[1].Value.ToString();

                string stock = theRow.Cells[5].Value.ToString()
                                                .Replace(",", "");

                DateTime dt = dTpDate.Value;
                string dtString = dt.ToString("yyyy-MM-dd HH:mm:ss");

                // Bags whose grid stock is exactly "0" are skipped entirely: neither copied nor
                // updated.
                if(stock != "0")
                {
                    if (strCus == "인천" || strCus == "충주" || strCus == "TEST")
                    {
                        string ipaddress = string.Empty;
                        string connectionString = string.Empty;

                        if (strCus == "인천")
                        {
                            ipaddress = config.instance.SERVERS["인천"];
                            connectionString = "Data Source=" + ipaddress + ";Initial Catalog=VELVIVIO;User ID=sa;Password=<password>;Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
                        }

                        else if (strCus == "충주")
                        {
                            ipaddress = config.instance.SERVERS["충주"];
                            connectionString = "Data Source=" + ipaddress + ";Initial Catalog=VELVIVIO;User ID=sa;Password=<password>;Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
                        }

                        else if (strCus == "TEST")
                        {
                            ipaddress = config.instance.SERVERS["TEST"];
                            connectionString = "Data Source=" + ipaddress + ";Initial Catalog=TEST;User ID=sa;Password=<password>;Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
                        }

                        using (SqlConnection conn = new SqlConnection(connectionString))
                        {
                            conn.Open();

                            // Selects by label rather than by lot, narrowing the bulk copy to the
                            // scanned or selected bag.
                            string strSelect = "SELECT * FROM TB_Weight where label = @label";
                            SqlCommand cmd = new SqlCommand(strSelect, Login.Conn);
                            cmd.Parameters.AddWithValue("@label", label);
                            SqlDataReader rdr = cmd.ExecuteReader();

                            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn))
                            {
                                bulkCopy.DestinationTableName = "TB_WeightTemp";
                                bulkCopy.WriteToServer(rdr);
                            }
                            rdr.Close();

                            // date,lot,label,supplier,item,weight,stock,price,photo,photo2
                            // 스페셜 컬럼 날짜 SELECT CONVERT(CHAR(19), GETDATE(), 20)

                            string strQueryInsert = "INSERT INTO TB_Weight(date,lot,label,supplier,item,weight,stock,price,photo,photo2, site) "
                                                  + "SELECT CONVERT(CHAR(19), GETDATE(), 20), lot,label,supplier,item,weight,stock,price,photo,photo2, @site FROM TB_WeightTemp ;"
                                                  + "DELETE FROM TB_WeightTemp; ";

                            // Same move-and-clear batch as for lots: all temp rows go into the
                            // destination TB_Weight under the destination site, then the temp
                            // table is emptied.
                            using (SqlCommand SqlInsert = new SqlCommand(strQueryInsert, conn))
                            {
                                SqlInsert.Parameters.AddWithValue("@site", strCus);
                                SqlInsert.ExecuteNonQuery();
                            }
                        }
                    }
                    // The local bag is then marked shipped, whether or not the destination got a copy above.
                    {
                        // The update is keyed on label, so the bag's other lot members keep their
                        // stock and process values.
                        strSql = "UPDATE TB_Weight SET forwarding = @forwarding, outdate = @outdate"
                               + ", process = 'O', direct = 'Y', stock = '0' where label = @label";

                        SqlCommand cmdSql = new SqlCommand(strSql, Login.Conn);
                        cmdSql.Parameters.AddWithValue("@forwarding", strCus);
                        cmdSql.Parameters.AddWithValue("@outdate", dtString + " ");
                        cmdSql.Parameters.AddWithValue("@label", label);

                        if (cmdSql.ExecuteNonQuery() > 0)
                        {
                            
                        }
                    }

                }
                
            }
            // Grids are refreshed the same way as after a lot shipment, once all selected bags are
            // processed.
            string dtp1 = "2025-01-01";
            DateTime dt1 = DateTime.Now;
            dt1 = dt1.AddDays(+1);
            string dtp2 = dt1.ToString("yyyy-MM-dd");

            gridDirectInit();
            gridDirectLoad(Login.gStrSite, dtp1, dtp2);

            gridDirectLabelsInit();


            gridForwardingInit();
            gridForwardingLoad(string.Empty, null, null);//Sum

            gridDirSumInit();
            gridDirSumgLoad(string.Empty, null, null);//Sum


        }

        /// <summary>
        /// Ships one bag by scanned barcode text, with no grid row to read stock from. stock is
        /// fixed to "N", which never equals "0", so the branch below always runs. The empty-stock
        /// guard moves into the SQL instead. No grid is refreshed afterwards.
        /// </summary>
        private void DirCarrierByBcr(string bcr)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strSql = string.Empty;
            if (string.IsNullOrWhiteSpace(tBxDirectCus.Text))
            {
                MessageBox.Show("출하처를 선택해 주세요.");
                return;
            }

            string strCus = tBxDirectCus.Text;

            if (Login.gStrSite == strCus)
            {
                MessageBox.Show("출발지와 목적지가 동일합니다.");
                return;
            }
            
            string label = string.Empty;
            
            // The scanned text is used as the label exactly as received, with no trimming.
            label = bcr;

            string stock = "N";



            DateTime dt = dTpDate.Value;
            string dtString = dt.ToString("yyyy-MM-dd HH:mm:ss");

            if (stock != "0")
            {
                if (strCus == "인천" || strCus == "충주" || strCus == "TEST")
                {
                    string ipaddress = string.Empty;
                    string connectionString = string.Empty;

                    if (strCus == "인천")
                    {
                        ipaddress = config.instance.SERVERS["인천"];
                        connectionString = "Data Source=" + ipaddress + ";Initial Catalog=VELVIVIO;User ID=sa;Password=<password>;Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
                    }

                    else if (strCus == "충주")
                    {
                        ipaddress = config.instance.SERVERS["충주"];
                        connectionString = "Data Source=" + ipaddress + ";Initial Catalog=VELVIVIO;User ID=sa;Password=<password>;Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
                    }

                    else if (strCus == "TEST")
                    {
                        ipaddress = config.instance.SERVERS["TEST"];
                        connectionString = "Data Source=" + ipaddress + ";Initial Catalog=TEST;User ID=sa;Password=<password>;Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
                    }

                    using (SqlConnection conn = new SqlConnection(connectionString))
                    {
                        conn.Open();

                        // Every row with this label is still streamed to the destination's temp
                        // table, even if already shipped; the filter is applied when moving rows
                        // out of the temp table.
                        string strSelect = "SELECT * FROM TB_Weight where label = @label";
                        SqlCommand cmd = new SqlCommand(strSelect, Login.Conn);
                        cmd.Parameters.AddWithValue("@label", label);
                        SqlDataReader rdr = cmd.ExecuteReader();

                        using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn))
                        {
                            bulkCopy.DestinationTableName = "TB_WeightTemp";
                            bulkCopy.WriteToServer(rdr);
                        }
                        rdr.Close();

                        // date,lot,label,supplier,item,weight,stock,price,photo,photo2
                        // 스페셜 컬럼 날짜 SELECT CONVERT(CHAR(19), GETDATE(), 20)

                        string strQueryInsert = "INSERT INTO TB_Weight(date,lot,label,supplier,item,weight,stock,price,photo,photo2, site) "
                                              + "SELECT CONVERT(CHAR(19), GETDATE(), 20), lot,label,supplier,item,weight,stock,price,photo,photo2, @site FROM TB_WeightTemp WHERE stock != '0' ;"
                                              + "DELETE FROM TB_WeightTemp; ";

                        // Only temp rows whose stock is not '0' reach the destination TB_Weight,
                        // and the temp table is emptied either way. Rescanning an already shipped
                        // bag therefore copies nothing.
                        using (SqlCommand SqlInsert = new SqlCommand(strQueryInsert, conn))
                        {
                            SqlInsert.Parameters.AddWithValue("@site", strCus);
                            SqlInsert.ExecuteNonQuery();
                        }
                    }
                }
                // The local bag is then marked shipped, whether or not the destination got a copy above.
                {
                    // The stock != '0' condition makes a repeat scan change nothing locally, so
                    // the first outdate and forwarding are kept.
                    strSql = "UPDATE TB_Weight SET forwarding = @forwarding, outdate = @outdate"
                            + ", process = 'O', direct = 'Y', stock = '0' where label = @label AND stock != '0' ";

                    SqlCommand cmdSql = new SqlCommand(strSql, Login.Conn);
                    cmdSql.Parameters.AddWithValue("@forwarding", strCus);
                    cmdSql.Parameters.AddWithValue("@outdate", dtString + " ");
                    cmdSql.Parameters.AddWithValue("@label", label);

                    if (cmdSql.ExecuteNonQuery() > 0)
                    {

                    }
                }

            }
        }

        private void cb_SkipPhoto_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ships every row of dGvDirectCarrier, whatever is selected, reading the label and stock
        /// from the same cells as the selected-bag handler.
        /// </summary>
        private void btnDirAllCarrier_Click(object sender, EventArgs e)
        {
            if(Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strSql = string.Empty;
            if (string.IsNullOrWhiteSpace(tBxDirectCus.Text))
            {
                MessageBox.Show("출하처를 선택해 주세요.");
                return;
            }

            string strCus = tBxDirectCus.Text;

            if (Login.gStrSite == strCus)
            {
                MessageBox.Show("출발지와 목적지가 동일합니다.");
                return;
            }

            // The check is only on the row count; an empty carrier grid stops the handler before
            // any copy.
            if (dGvDirectCarrier.Rows.Count == 0)
            {
                MessageBox.Show("왼쪽 테이블에서 직출하할 입고로트를 선택해 주세요.");
                return;
            }

            string label = string.Empty;
            // Iterates Rows rather than SelectedRows, so the whole listed set is shipped in one
            // click.
            foreach (DataGridViewRow theRow in dGvDirectCarrier.Rows)
            {
                label = theRow.Cells[1].Value.ToString();

                string stock = theRow.Cells[5].Value.ToString()
                                                .Replace(",", "");

                DateTime dt = dTpDate.Value;
                string dtString = dt.ToString("yyyy-MM-dd HH:mm:ss");

                // Bags already at "0" in the grid are passed over, so running this again after a
                // partial shipment handles only the remaining bags.
                if (stock != "0")
                {
                    if (strCus == "인천" || strCus == "충주" || strCus == "TEST")
                    {
                        string ipaddress = string.Empty;
                        string connectionString = string.Empty;

                        if (strCus == "인천")
                        {
                            ipaddress = config.instance.SERVERS["인천"];
                            connectionString = "Data Source=" + ipaddress + ";Initial Catalog=VELVIVIO;User ID=sa;Password=<password>;Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
                        }

                        else if (strCus == "충주")
                        {
                            ipaddress = config.instance.SERVERS["충주"];
                            connectionString = "Data Source=" + ipaddress + ";Initial Catalog=VELVIVIO;User ID=sa;Password=<password>;Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
                        }

                        else if (strCus == "TEST")
                        {
                            ipaddress = config.instance.SERVERS["TEST"];
                            connectionString = "Data Source=" + ipaddress + ";Initial Catalog=TEST;User ID=sa;Password=<password>;Pooling=true;Min Pool Size=20;Max Pool Size=100;Connection Timeout=15";
                        }

                        using (SqlConnection conn = new SqlConnection(connectionString))
                        {
                            conn.Open();

                            string strSelect = "SELECT * FROM TB_Weight where label = @label";
                            SqlCommand cmd = new SqlCommand(strSelect, Login.Conn);
                            cmd.Parameters.AddWithValue("@label", label);
                            SqlDataReader rdr = cmd.ExecuteReader();

                            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn))
                            {
                                bulkCopy.DestinationTableName = "TB_WeightTemp";
                                bulkCopy.WriteToServer(rdr);
                            }
                            rdr.Close();

                            // date,lot,label,supplier,item,weight,stock,price,photo,photo2
                            // 스페셜 컬럼 날짜 SELECT CONVERT(CHAR(19), GETDATE(), 20)

                            string strQueryInsert = "INSERT INTO TB_Weight(date,lot,label,supplier,item,weight,stock,price,photo,photo2, site) "
                                                  + "SELECT CONVERT(CHAR(19), GETDATE(), 20), lot,label,supplier,item,weight,stock,price,photo,photo2, @site FROM TB_WeightTemp ;"
                                                  + "DELETE FROM TB_WeightTemp; ";

                            using (SqlCommand SqlInsert = new SqlCommand(strQueryInsert, conn))
                            {
                                SqlInsert.Parameters.AddWithValue("@site", strCus);
                                SqlInsert.ExecuteNonQuery();
                            }
                        }
                    }
                    // The local bag is then marked shipped, whether or not the destination got a copy above.
                    {
                        // Keyed on label like the selected-bag handler, marking each listed bag
                        // shipped to strCus.
                        strSql = "UPDATE TB_Weight SET forwarding = @forwarding, outdate = @outdate"
                               + ", process = 'O', direct = 'Y', stock = '0' where label = @label";

                        SqlCommand cmdSql = new SqlCommand(strSql, Login.Conn);
                        cmdSql.Parameters.AddWithValue("@forwarding", strCus);
                        cmdSql.Parameters.AddWithValue("@outdate", dtString + " ");
                        cmdSql.Parameters.AddWithValue("@label", label);

                        if (cmdSql.ExecuteNonQuery() > 0)
                        {
                            
                        }
                    }

                }
                
            }
            // After the full list is processed, the direct, forwarding and sum grids are rebuilt
            // so the shipped bags drop out of stock views.
            string dtp1 = "2025-01-01";
            DateTime dt1 = DateTime.Now;
            dt1 = dt1.AddDays(+1);
            string dtp2 = dt1.ToString("yyyy-MM-dd");

            gridDirectInit();
            gridDirectLoad(Login.gStrSite, dtp1, dtp2);

            gridDirectLabelsInit();
            

            gridForwardingInit();
            gridForwardingLoad(string.Empty, null, null);//Sum

            gridDirSumInit();
            gridDirSumgLoad(string.Empty, null, null);//Sum


        }
        private void dGvShipmentNonBat_Click(object sender, EventArgs e)
        {
        }
    }
}
