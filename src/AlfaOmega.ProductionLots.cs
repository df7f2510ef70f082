/*
 * Event handlers and helpers behind a Windows Forms screen that act on rows selected in its grids
 * and write to SQL Server tables through the shared Login.Conn connection. Most editing handlers
 * first check Login.mng_id and Login.gStrSite, and show a message and stop when the check fails.
 * Feeding stock into a production lot runs makePLot to pick one lot code, and then for each bag it
 * updates TB_Weight, appends to TB_LotinHis and calls refresh and addProduct. Form fields carry
 * state between handlers: bBattery selects the BP or CP lot prefix and the product table,
 * gStrCarLot scopes the lot queries, and gStrPlot, set by dGvProductsB_Click, must be set before
 * btnRegB_Click will save. After each write, the grids involved are re-initialized and reloaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// Puts the carrier typed in tBxNewCarrier on the shipments that carry the truck in
        /// tBxOldVehicle on the day of the selected dGvShipment row, then reloads the view through
        /// dGvDirectBatShip_Click.
        /// </summary>
        private void btnVehicle_Click(object sender, EventArgs e)
        {
            // The check passes when the user is admin or the current site is TEST. In every other
            // case it shows a message and nothing is written. The same check guards the other
            // editing handlers below.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            if (string.IsNullOrWhiteSpace(tBxNewCarrier.Text))
            {
                MessageBox.Show("트럭또는 컨테이너번호를 입력하세요");
                tBxNewCarrier.Focus();
                return;
            }


            // tBxOldVehicle is not filled by this handler, so a row must have been picked
            // beforehand to supply the truck that is replaced.
            string vehicle = tBxOldVehicle.Text;

            if (string.IsNullOrWhiteSpace(vehicle))
            {

                MessageBox.Show("트럭또는 컨테이너를 교체할 항목을 선택하세요");
                return;
            }



            // The foreach overwrites row for each selected row, so row ends as the index of the
            // last row in the SelectedRows enumeration. The value -1 means that no row is
            // selected.
            int row = -1;

            DataGridViewSelectedRowCollection SelectedRows = dGvShipment.SelectedRows;
            foreach (DataGridViewRow dr in SelectedRows)
            {
                row = dr.Index;
            }

            if (row == -1)
                return;

            // Keeps the first 10 characters of the formatted date cell, so a value shaped like
            // "yyyy-MM-dd HH:mm:ss" becomes "yyyy-MM-dd". A formatted value shorter than 10
            // characters makes Substring throw.
            string sDate = dGvShipment.Rows[row].Cells[5].FormattedValue.ToString().Substring(0, 10);

            string fDate = dateTimePicker4.Value.AddDays(0).ToString("yyyy-MM-dd");
            string eDate = dateTimePicker3.Value.AddDays(1).ToString("yyyy-MM-dd");

            // The date test is a substring match. Every shipment whose [date] contains the
            // selected day and whose truck equals the old value is changed, not only the selected
            // row.
            string sql1 = "UPDATE TB_Shipment SET truck = @newTruck where truck = @oldTruck AND [date] LIKE '%' + @date + '%' ";
            SqlCommand cmd1 = new SqlCommand(sql1, Login.Conn);
            cmd1.Parameters.AddWithValue("@newTruck", tBxNewCarrier.Text);
            cmd1.Parameters.AddWithValue("@oldTruck", vehicle);
            cmd1.Parameters.AddWithValue("@date", sDate);
            cmd1.ExecuteNonQuery();
            // The click handler is called with null sender and args only to reuse its reload logic
            // after the update.
            dGvDirectBatShip_Click(null, null);
        }



        /// <summary>
        /// For each selected dGvRawMtrlOut row, it returns the bag named by the label in column 5
        /// to stock. Stock is set back to the full weight and the direct flag is reset to 'N'.
        /// </summary>
        private void btnCancelDirShip_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            if (dGvRawMtrlOut.SelectedRows.Count == 0)
                return;
            DataGridViewSelectedRowCollection SelectedRows = dGvRawMtrlOut.SelectedRows;
            string sql2 = string.Empty;

            foreach (DataGridViewRow dr in dGvRawMtrlOut.SelectedRows)
            {
                // Value.ToString() throws when the label cell holds null.
                string label = dr.Cells[5].Value.ToString();
                sql2 = "UPDATE TB_Weight SET stock = weight, direct = 'N' where label = @label";

                SqlCommand cmd2 = new SqlCommand(sql2, Login.Conn);
                cmd2.Parameters.AddWithValue("@label", label);
                // The grids are reloaded after each label that updates at least one row. Selecting
                // three labels can therefore reload the grids three times, and a label that
                // matches no row triggers no reload.
                if (cmd2.ExecuteNonQuery() > 0)
                {
                    // The direct grid is reloaded from a fixed start date through tomorrow. Adding
                    // one day to today keeps rows timed later today inside the range.
                    string sDate = "2025-01-01";
                    string eDate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                    gridDirectInit();
                    gridDirectLoad(Login.gStrSite, sDate, eDate);

                    gridDirectLabelsInit();

                    gridForwardingInit();
                    gridForwardingLoad("", null, null);

                    gridDirSumInit();
                    gridDirSumgLoad("", null, null);
                }
            }
        }

        /// <summary>
        /// Remembers the item in column 0 of the last selected dGvByItems row in gStrItem. It then
        /// reloads the lot-in grid for that item within the lot held in gStrCarLot.
        /// </summary>
        private void dGvByItems_Click(object sender, EventArgs e)
        {
            int row = -1;

            DataGridViewSelectedRowCollection SelectedRows = dGvByItems.SelectedRows;
            foreach (DataGridViewRow dr in SelectedRows)
            {
                row = dr.Index;
            }

            if (row == -1)
                return;

            string item = dGvByItems.Rows[row].Cells[0].FormattedValue.ToString();
            gStrItem = item;

            gridLotInInit();
            gridLotInLoad(gStrCarLot, item, null);

        }

        /// <summary>
        /// Moves to the next site on each click, following the cycle 인천 → TEST → 충주 → 인천, where the
        /// button text always names the site now connected. It reconnects through Login.connectDB,
        /// updates Login.gStrSite and reloads the warehouse, date, item and label grids.
        /// </summary>
        private void btnInComeHis_Click(object sender, EventArgs e)
        {
            string sDate = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            string eDate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");


            if (btnInComeHis.Text == "인천")
            {
                // Switching to TEST also opens the admin checks of the other handlers to every
                // user, because those checks pass whenever gStrSite is TEST.
                Login.connectDB("TEST");
                btnInComeHis.Text = "TEST";
                Login.gStrSite = "TEST";
            }
            else if (btnInComeHis.Text == "충주")
            {
                Login.connectDB("인천");
                btnInComeHis.Text = "인천";
                Login.gStrSite = "인천";
            }
            else if (btnInComeHis.Text == "TEST")
            {
                Login.connectDB("충주");
                btnInComeHis.Text = "충주";
                Login.gStrSite = "충주";
            }




            // If the button text matches none of the three sites, nothing is reconnected, but the
            // grids still reload against the current site.
            gridWarehouseInit();
            gridWarehouseLoad(Login.gStrSite, sDate, eDate, string.Empty);

            btnSearchByDate_Click(null, null);

            gridItemsInit();
            gridItemsLoad(string.Empty, string.Empty, string.Empty, false, false);

            gridLabelsInit();
            gridLabelsLoad(string.Empty, string.Empty);
        }

        /// <summary>
        /// Chooses the production lot code that btnlotIn1_Click and btnlotIn2_Click write to. The
        /// code is the prefix BP or CP (chosen by bBattery) followed by the lot-in date as yyyyMMdd
        /// and a two-digit sequence. It may also return the sentinel "NonSel", or only the bare
        /// prefix after an exception.
        /// </summary>
        private string makePLot()
        {
            string plot2 = bBattery ? "BP" : "CP";
            string sql = string.Empty;
            // Relies on the current culture's default DateTime text starting with a 10-character
            // date such as yyyy-MM-dd. Replace("-", "") below then gives the 8-digit date used in
            // new codes.
            string sDate = dTPLotIn.Value.ToString().Substring(0, 10);

            try
            {
                // With an empty history grid, a new lot is numbered after the highest existing
                // code on that lot-in date that has fed weight. If there is none, the sequence
                // starts at 01.
                if (dGvLotinHis.RowCount == 0)
                {
                    sql = "SELECT top 1 plot 생산로트 FROM TB_Weight WHERE lotindate LIKE '%' + @date + '%' AND plot LIKE '%' + @plot + '%' AND IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) > 0 ORDER BY plot DESC ";
                    SqlCommand cmd = new SqlCommand(sql, Login.Conn);
                    cmd.Parameters.AddWithValue("@date", sDate);
                    cmd.Parameters.AddWithValue("@plot", plot2);
                    string temp = string.Empty;

                    // ExecuteScalar returns null when no row matches. The query runs a second time
                    // in the else branch to read the code.
                    if (cmd.ExecuteScalar() == null)
                    {
                        plot2 = plot2 + sDate.Replace("-", "") + "01";
                    }
                    else
                    {
                        // All non-digit characters are removed, so the date digits and the
                        // sequence parse as one number. Adding 1 therefore raises the last digits:
                        // a code ending in 05 becomes the same prefix and date ending in 06.
                        int plot = 1 + int.Parse(System.Text.RegularExpressions.Regex.Replace(cmd.ExecuteScalar().ToString(), "[^0-9]", ""));
                        plot2 = plot2 + plot.ToString("00");
                    }
                }
                else if (dGvLotinHis.RowCount != 0 && string.IsNullOrWhiteSpace(tBxCurrentPLot.Text))
                {
                    plot2 = "NonSel";
                }
                else if (dGvLotinHis.RowCount != 0 && !string.IsNullOrWhiteSpace(tBxCurrentPLot.Text))
                {
                    // When the current lot has the other prefix (for example a BP lot shown while
                    // bBattery is false), the most recent lot of this prefix on that date is
                    // looked up instead.
                    if (!tBxCurrentPLot.Text.Contains(plot2))
                    {
                        sql = "SELECT TOP 1 plot FROM TB_Weight WHERE lotindate LIKE '%' + @date + '%' AND IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) > 0 AND plot LIKE '%' + @plot + '%' ORDER BY lotindate DESC ";
                        SqlCommand cmd = new SqlCommand(sql, Login.Conn);
                        cmd.Parameters.AddWithValue("@date", sDate);
                        cmd.Parameters.AddWithValue("@plot", plot2);
                        string temp = string.Empty;

                        if (cmd.ExecuteScalar() == null)
                        {
                            plot2 = plot2 + sDate.Replace("-", "") + "01";
                        }
                        else
                        {
                            // Unlike the first branch, no 1 is added here, so the code rebuilt
                            // from the latest lot's digits names that same lot and feeding
                            // continues into it.
                            int plot = int.Parse(System.Text.RegularExpressions.Regex.Replace(cmd.ExecuteScalar().ToString(), "[^0-9]", ""));
                            plot2 = plot2 + plot.ToString("00");
                        }

                    }
                    else if (tBxCurrentPLot.Text.Contains(plot2))
                    {
                        // When the current lot already has this prefix, feeding goes into that lot
                        // unchanged.
                        plot2 = tBxCurrentPLot.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, the value returned is whatever plot2 held at that point. This
                // is often just the prefix, which callers test for and return on.
                MessageBox.Show(ex.Message);
            }

            return plot2;
        }

        /// <summary>
        /// Starts a new production lot for today, ignoring the lot-in date picker. It takes the
        /// highest code of this prefix containing today's yyyyMMdd that has fed weight and adds
        /// one, or starts at 01. The code goes into tBxCurrentPLot and is passed to loadLastProd.
        /// </summary>
        private void btnCreateLot_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            string plot2 = bBattery ? "BP" : "CP";
            string sql = string.Empty;

            try
            {
                // Both sDate with its dashes removed and date1 yield today's yyyyMMdd. date1
                // filters the existing codes and sDate builds the first code.
                string sDate = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd HH:mm:ss").Substring(0, 10);
                string date1 = DateTime.Now.AddDays(0).ToString("yyyyMMdd");
                // ORDER BY plot DESC compares text. Because codes of one prefix and day differ
                // only in the two fixed-width sequence digits, the text order matches the numeric
                // order.
                sql = "SELECT top 1 plot 생산로트 FROM TB_Weight WHERE plot LIKE '%' + @date + '%' AND plot LIKE '%' + @plot + '%' AND IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) > 0 ORDER BY plot DESC";
                SqlCommand cmd = new SqlCommand(sql, Login.Conn);
                cmd.Parameters.AddWithValue("@date", date1);
                cmd.Parameters.AddWithValue("@plot", plot2);
                string temp = string.Empty;

                if (cmd.ExecuteScalar() == null)
                {
                    plot2 = plot2 + sDate.Replace("-", "") + "01";
                }
                else
                {
                    // The pattern \D removes non-digits the same way as [^0-9] in makePLot.
                    // Parsing and adding 1 turns a code ending in 03 into one ending in 04.
                    string temp2= System.Text.RegularExpressions.Regex.Replace(cmd.ExecuteScalar().ToString(), "\\D", "");
                    int plot = 1 + int.Parse(temp2);
                    plot2 = plot2 + plot.ToString("00");
                }

                // Putting the new code in tBxCurrentPLot makes the next makePLot call with a
                // non-empty history reuse it through the last branch.
                tBxCurrentPLot.Text = plot2;
                loadLastProd(plot2);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return;
        }

        /******************************************************************************************************
         *  재고 롯트 처리
         * *****************************************************************************************************
         */
        // 입고등록창
        private void btnlotIn1_Click(object sender, EventArgs e)
        {
            // Feeds every bag of each selected dGvbyDate supplier lot into a single production lot
            // chosen once by makePLot. All selected rows therefore land in the same lot, recorded
            // as the half product named in tBxLotinProd.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            if (dGvbyDate.RowCount == 0)
            {
                return;
            }
            if (dGvbyDate.SelectedRows.Count == 0)
            {
                return;
            }

            string itemName = tBxLotinProd.Text;
            if (string.IsNullOrWhiteSpace(itemName))
            {
                MessageBox.Show("생산제품(반제품)을 선택해 주세요 !!! ");
                return;
            }

            string plot2 = makePLot();

            // Only a bare "CP" stops here silently. That is what makePLot returns for the
            // non-battery prefix after an exception.
            if (plot2 == "CP")
            {
                return;
            }
            else if (plot2 == "NonSel")
            {
                MessageBox.Show("생산로트를 선택해 주세요 !!!");
                return;
            }
            else
            {
                // Reads the cells positionally. Columns 0 to 6 must be date, supplier, lot, item,
                // label count, weight and stock, and a null cell makes ToString throw.
                foreach (DataGridViewRow row in dGvbyDate.SelectedRows)
                {
                    string date = row.Cells[0].Value.ToString();
                    string supplier = row.Cells[1].Value.ToString();
                    string lot = row.Cells[2].Value.ToString();
                    string item = row.Cells[3].Value.ToString();
                    string stLabels = row.Cells[4].Value.ToString();
                    string stWeight = row.Cells[5].Value.ToString();
                    string stStock = row.Cells[6].Value.ToString();

                    // Rows whose weight column is "0" or blank are skipped without a message.
                    if (stWeight == "0" || string.IsNullOrWhiteSpace(stWeight))
                    {

                    }
                    else
                    {
                        // Loads every bag of the selected supplier lot. IIF and CONVERT turn NULL
                        // weights into 0, so int.Parse below sees numbers.
                        string sql = "SELECT date, supplier, item, price, site, lot, label, IIF(weight IS NULL, 0, CONVERT(int,weight)) weight, IIF(stock IS NULL, 0, CONVERT(int,stock)) stock, IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) lotinweight FROM TB_Weight WHERE lot = @lot";

                        SqlDataAdapter qpnlAdapter = new SqlDataAdapter();
                        qpnlAdapter.SelectCommand = new SqlCommand(sql, Login.Conn);
                        qpnlAdapter.SelectCommand.Parameters.AddWithValue("@lot", lot);
                        DataSet dataSet = new DataSet();
                        qpnlAdapter.Fill(dataSet);
                        DataTable dataTable = dataSet.Tables[0];

                        foreach (DataRow dr in dataTable.Rows)
                        {
                            string tDate = dr["date"].ToString();
                            string tSupplier = dr["supplier"].ToString();
                            string tItem = dr["item"].ToString();
                            string tLot = dr["lot"].ToString();
                            string tLabel = dr["label"].ToString();
                            string tweight = dr["weight"].ToString();
                            string tStock = dr["stock"].ToString();

                            string lotindate = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd HH:mm:ss");
                            // The lot-in time stored for each bag and history row is the dTPLotIn
                            // picker value, not the current time.
                            lotindate = dTPLotIn.Value.ToString("yyyy-MM-dd HH:mm:ss");
                            string sLotInWeight = dr["lotinweight"].ToString();

                            // Bags already fed (stock 0 or blank) are left untouched, so running
                            // the same selection twice does not feed a bag twice.
                            if (string.IsNullOrWhiteSpace(tStock) || tStock == "0")
                            {

                            }
                            else
                            {
                                // Feeding moves the whole stock into the lot. For example, a bag
                                // with lotinweight 200 and stock 300 is stored with lotinweight
                                // 500, stock 0 and the chosen plot.
                                sql = "UPDATE TB_Weight SET lotinweight = @lotinweight, stock = '0', plot = @plot, lotindate = @lotindate where label = @label";
                                SqlCommand cmd = new SqlCommand(sql, Login.Conn);
                                // The bag's fed total grows by its stock; the lot and the history take the stock.
                                cmd.Parameters.AddWithValue("@lotinweight", (int.Parse(sLotInWeight) + int.Parse(tStock)).ToString());
                                cmd.Parameters.AddWithValue("@plot", plot2);
                                cmd.Parameters.AddWithValue("@lotindate", lotindate);
                                cmd.Parameters.AddWithValue("@label", tLabel);

                                // The history row, the product total and addProduct depend on this
                                // update changing at least one row. A label that matches nothing
                                // adds no history.
                                if (cmd.ExecuteNonQuery() > 0)
                                {
                                    // The history row records only the amount fed now (tStock, 300
                                    // in the example), together with the half product chosen for
                                    // the lot. Date and supplier come from the grid row, not from
                                    // the bag.
                                    sql = "INSERT INTO TB_LotinHis (date, supplier, label, item, weight, lotinweight, stock, lotindate, site, plot, halfproduct) VALUES(@date, @supplier, @label, @item, @weight, @lotinweight, '0', @lotindate, @site, @plot, @halfproduct );";
                                    SqlCommand cmd2 = new SqlCommand(sql, Login.Conn);
                                    cmd2.Parameters.AddWithValue("@date", date);
                                    cmd2.Parameters.AddWithValue("@supplier", supplier);
                                    cmd2.Parameters.AddWithValue("@label", tLabel);
                                    cmd2.Parameters.AddWithValue("@item", tItem);
                                    cmd2.Parameters.AddWithValue("@weight", tweight);
                                    cmd2.Parameters.AddWithValue("@lotinweight", tStock);
                                    cmd2.Parameters.AddWithValue("@lotindate", lotindate);
                                    cmd2.Parameters.AddWithValue("@site", Login.gStrSite);
                                    cmd2.Parameters.AddWithValue("@plot", plot2);
                                    cmd2.Parameters.AddWithValue("@halfproduct", itemName);

                                    if (cmd2.ExecuteNonQuery() > 0)
                                    {
                                        // refresh adds tStock to the product table's total for
                                        // this lot before reloading the grids, and addProduct then
                                        // receives the lot and half product.
                                        refresh(tDate, plot2, tStock);
                                        addProduct(plot2, itemName);
                                    }
                                }
                            }
                        }

                        dataTable.Clear();
                        dataTable.Dispose();

                        // Runs once per selected grid row, so the text box and loadLastProd end up
                        // showing the lot just fed.
                        tBxCurrentPLot.Text = plot2;

                        loadLastProd(plot2);
                    }
                }
            }
        }
        /// <summary>
        /// Adds a fed amount to the per-lot total in TB_ProductB when bBattery is set, or in
        /// TB_Products otherwise. The first amount for a lot inserts a row. Later amounts update
        /// the first row found, for example an existing 500 plus 300 stored as 800.
        /// </summary>
        private void updateProducts(string date, string plot, string lotinweight)
        {
            string sDate = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            string tblProd = bBattery ? "TB_ProductB" : "TB_Products";

            // The table name is concatenated into the SQL text. Only the plot value is a
            // parameter.
            string sql = "SELECT IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) lotinweight From " + tblProd + " WHERE plot = @plot ";
            SqlCommand cmd = new SqlCommand(sql, Login.Conn);
            cmd.Parameters.AddWithValue("@plot", plot);
            SqlDataReader reader = cmd.ExecuteReader();

            int temp = 0;
            if (!reader.Read())
            {
                sql = "INSERT INTO " + tblProd + " (date, plot, lotinweight, site) VALUES (@date, @plot, @lotinweight, @site);";
            }
            else
            {
                // int.Parse of the incoming string throws on non-numeric text. The callers pass
                // digits parsed from the database.
                temp = int.Parse(reader["lotinweight"].ToString()) + int.Parse(lotinweight);
                // An update sets lotindate to today, while a new row stores the caller's date in
                // the date column instead.
                sql = "UPDATE " + tblProd + " SET lotinweight = @total,lotindate = @lotindate where plot = @plot";
            }
            

            // The reader must be closed before another command runs on the same connection, or the
            // next ExecuteNonQuery fails with an open reader.
            reader.Close();
            cmd = new SqlCommand(sql, Login.Conn);
            // All six parameters are added whichever statement was chosen. The INSERT uses date,
            // plot, lotinweight and site, and the UPDATE uses total, lotindate and plot.
            cmd.Parameters.AddWithValue("@date", date);
            cmd.Parameters.AddWithValue("@plot", plot);
            cmd.Parameters.AddWithValue("@lotinweight", lotinweight);
            cmd.Parameters.AddWithValue("@site", Login.gStrSite);
            cmd.Parameters.AddWithValue("@total", temp.ToString());
            cmd.Parameters.AddWithValue("@lotindate", sDate);
            int result = cmd.ExecuteNonQuery();
            if (result == 1)
            {

            }
        }

        // 입고등록 by LOT
        private void btnlotIn2_Click(object sender, EventArgs e)
        {
            // Feeds the bags of the selected dGvByItems items into one production lot chosen by
            // makePLot. The lot comes from gStrCarLot and the item from each row's column 0.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            if (dGvByItems.RowCount == 0)
            {
                return;
            }
            if (dGvByItems.SelectedRows.Count == 0)
            {
                return;
            }
            string itemName = tBxLotinProd.Text;
            if (string.IsNullOrWhiteSpace(itemName))
            {
                MessageBox.Show("생산제품(반제품)을 선택해 주세요 !!! ");
                return;
            }

            string plot2 = makePLot();

            if (plot2 == "CP")
            {
                return;
            }
            else if (plot2 == "NonSel")
            {
                MessageBox.Show("생산로트를 선택해 주세요 !!!");
                return;
            }
            else
            {
                // A row is skipped when its stock column is "0" or blank. Column 5 must exist even
                // though only columns 0 to 3 drive the query.
                foreach (DataGridViewRow row in dGvByItems.SelectedRows)
                {
                    string item = row.Cells[0].Value.ToString();
                    string snt = row.Cells[1].Value.ToString();
                    string lot = row.Cells[2].Value.ToString();
                    string stocks = row.Cells[3].Value.ToString();
                    string items = row.Cells[5].Value.ToString();


                    if (stocks == "0" || string.IsNullOrWhiteSpace(stocks))
                    {

                    }
                    else
                    {
                        string sql = "SELECT date, supplier, item, price, site, lot, label, IIF(weight IS NULL, 0, CONVERT(int,weight)) weight, IIF(stock IS NULL, 0, CONVERT(int,stock)) stock, IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) lotinweight FROM TB_Weight WHERE lot = @lot AND item = @item";

                        SqlDataAdapter qpnlAdapter = new SqlDataAdapter();
                        qpnlAdapter.SelectCommand = new SqlCommand(sql, Login.Conn);
                        // The lot comes from gStrCarLot, not from the grid row, so a stale
                        // gStrCarLot feeds bags from that lot.
                        qpnlAdapter.SelectCommand.Parameters.AddWithValue("@lot", gStrCarLot);
                        qpnlAdapter.SelectCommand.Parameters.AddWithValue("@item", item);
                        DataSet dataSet = new DataSet();
                        qpnlAdapter.Fill(dataSet);
                        DataTable dataTable = dataSet.Tables[0];

                        foreach (DataRow dr in dataTable.Rows)
                        {
                            string tDate = dr["date"].ToString();
                            string tSupplier = dr["supplier"].ToString();
                            string tItem = dr["item"].ToString();
                            string tLot = dr["lot"].ToString();
                            string tLabel = dr["label"].ToString();
                            string tweight = dr["weight"].ToString();
                            string tStock = dr["stock"].ToString();

                            string lotindate = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd HH:mm:ss");
                            lotindate = dTPLotIn.Value.ToString("yyyy-MM-dd HH:mm:ss");
                            string sLotInWeight = dr["lotinweight"].ToString();

                            if (string.IsNullOrWhiteSpace(tStock) || tStock == "0")
                            {

                            }
                            else
                            {
                                // The amount fed now is the bag's stock; its fed total grows by it.
                                int lotinweight = int.Parse(tStock);

                                sql = "UPDATE TB_Weight SET lotinweight = @lotinweight, stock = '0', plot = @plot, lotindate = @lotindate where label = @label";
                                SqlCommand cmd = new SqlCommand(sql, Login.Conn);
                                // With lotinweight 200 and stock 300, the bag is stored with 500
                                // fed and stock 0. The history row and product total each receive
                                // 300.
                                cmd.Parameters.AddWithValue("@lotinweight", (int.Parse(sLotInWeight) + lotinweight).ToString());
                                cmd.Parameters.AddWithValue("@plot", plot2);
                                cmd.Parameters.AddWithValue("@lotindate", lotindate);
                                cmd.Parameters.AddWithValue("@label", tLabel);

                                if (cmd.ExecuteNonQuery() > 0)
                                {
                                    // Unlike btnlotIn1_Click, no halfproduct is written, and the
                                    // history date and supplier come from the bag row in
                                    // TB_Weight.
                                    sql = "INSERT INTO TB_LotinHis (date, supplier, label, item, weight, lotinweight, stock, lotindate, site, plot) VALUES(@date, @supplier, @label, @item, @weight, @lotinweight, '0', @lotindate, @site, @plot);";
                                    SqlCommand cmd2 = new SqlCommand(sql, Login.Conn);
                                    cmd2.Parameters.AddWithValue("@date", tDate);
                                    cmd2.Parameters.AddWithValue("@supplier", tSupplier);
                                    cmd2.Parameters.AddWithValue("@label", tLabel);
                                    cmd2.Parameters.AddWithValue("@item", tItem);
                                    cmd2.Parameters.AddWithValue("@weight", tweight);
                                    cmd2.Parameters.AddWithValue("@lotinweight", lotinweight.ToString());
                                    cmd2.Parameters.AddWithValue("@lotindate", lotindate);
                                    cmd2.Parameters.AddWithValue("@site", Login.gStrSite);
                                    cmd2.Parameters.AddWithValue("@plot", plot2);

                                    if (cmd2.ExecuteNonQuery() > 0)
                                    {
                                        // Here addProduct runs before refresh, so the product
                                        // total is updated after addProduct has run.
                                        addProduct(plot2, itemName);

                                        refresh(tDate, plot2, lotinweight.ToString());
                                    }
                                }
                            }
                        }

                        dataTable.Clear();
                        dataTable.Dispose();

                        tBxCurrentPLot.Text = plot2;

                        loadLastProd(plot2);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the fed amount to the lot's product total through updateProducts, then reloads the
        /// day, item and lot-in history grids from a fixed start date through tomorrow.
        /// updateProducts must run first so the reloaded grids include the new total.
        /// </summary>
        private void refresh(string tdate, string plot, string tweight)
        {
            updateProducts(tdate, plot, tweight);
            string sDate = "2025-01-01";
            string eDate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            gridbyDayInit();
            gridbyDayLoad(string.Empty, sDate, eDate);
            gridbyItemsInit();

            // The item grid stays scoped to the current gStrCarLot.
            gridbyItemsLoad(gStrCarLot, sDate, eDate);

            // These two lot grids are only re-initialized here, with no load call.
            gridLotInInit();
            gridLotInit();

            gridLotInHisInit();
            gridLotInHisLoad(string.Empty, sDate, eDate);
        }

        /******************************************************************************************************
         *  생산로트 처리
         * *****************************************************************************************************
         */
        private void btnMineral_Click(object sender, EventArgs e)
        {
            // The check also lets the lab user in, in addition to admin or the TEST site.
            if (Login.mng_id != "lab" && Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            // The dialog is always opened with "TEST", whatever the current site is.
            SaveMineral SaveMineral1 = new SaveMineral("TEST");
            SaveMineral1.ShowDialog();
        }


        /// <summary>
        /// Deletes the TB_Shipment rows matching the carrier (column 3) and lot (column 15) of the
        /// last selected dGvShipment row. Every shipment with that pair is removed, not just the
        /// shown row.
        /// </summary>
        private void btnDelShip_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            int row = -1;

            DataGridViewSelectedRowCollection SelectedRows = dGvShipment.SelectedRows;
            foreach (DataGridViewRow dr in SelectedRows)
            {
                row = dr.Index;
            }

            if (row == -1)
                return;

            string carrier = dGvShipment.Rows[row].Cells[3].FormattedValue.ToString();
            string lot = dGvShipment.Rows[row].Cells[15].FormattedValue.ToString();
       
            string sql = "DELETE FROM TB_Shipment WHERE carrier = @carrier AND lot = @lot";
            SqlCommand cmd= new SqlCommand(sql, Login.Conn);
            cmd.Parameters.AddWithValue("@carrier", carrier);
            cmd.Parameters.AddWithValue("@lot", lot);

            // The grid reloads only when at least one row was deleted. The end picker gets one
            // extra day so the whole end date stays in range.
            if (cmd.ExecuteNonQuery() > 0)
            {
                string fDate = dateTimePicker4.Value.AddDays(0).ToString("yyyy-MM-dd");
                string eDate = dateTimePicker3.Value.AddDays(1).ToString("yyyy-MM-dd");

                gridShipmentInit();
                gridShipmentLoad(string.Empty, fDate, eDate, string.Empty, string.Empty);
                dGvDirectBatShip_Click(null, null);
            }

        }

        /// <summary>
        /// Renames a customer on every shipment in the picker date range. The old name comes from
        /// tBxCus and the new one from cBxCust2.
        /// </summary>
        private void btnChageCus_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string oldCustomer = string.Empty;
            string newCustomer = string.Empty;

            // Both values are required, so the two ifs below always take their assignments.
            if (string.IsNullOrWhiteSpace(tBxCus.Text) || cBxCust2.SelectedItem==null)
                return;


            if (!string.IsNullOrWhiteSpace(tBxCus.Text))
                oldCustomer = tBxCus.Text;

            if (cBxCust2.SelectedItem != null)
                newCustomer = cBxCust2.SelectedItem.ToString();


            string fDate = dateTimePicker4.Value.AddDays(0).ToString("yyyy-MM-dd");
            string eDate = dateTimePicker3.Value.AddDays(1).ToString("yyyy-MM-dd");

            // eDate is the end picker plus one day, so with BETWEEN, rows timed during the end
            // date fall inside the range.
            string sql = "UPDATE TB_Shipment SET customer = @newCustomer  where customer = @oldCustomer AND [date] between @fDate AND @eDate ";
            SqlCommand cmd = new SqlCommand(sql, Login.Conn);
            cmd.Parameters.AddWithValue("@newCustomer", newCustomer);
            cmd.Parameters.AddWithValue("@oldCustomer", oldCustomer);
            cmd.Parameters.AddWithValue("@fDate", fDate);
            cmd.Parameters.AddWithValue("@eDate", eDate);

            if (cmd.ExecuteNonQuery() > 0)
            {

                gridShipmentInit();
                // After the rename, the shipment grid is filtered to the new customer.
                gridShipmentLoad(newCustomer, fDate, eDate, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Saves the output weights of the selected battery lot (gStrPlot) for the chosen product
        /// into TB_ProductBList. It also adds the change from the lot's previous values to the
        /// per-item totals in TB_ProductBSum and shows the lot cost computed from the entered
        /// amounts.
        /// </summary>
        private void btnRegB_Click(object sender, EventArgs e)
        {

            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            if (string.IsNullOrWhiteSpace(gStrPlot))
            {
                MessageBox.Show("생산량을 등록 또는 수정할 생산로트를 클릭해 주세요.");
                return;
            }
            int tCost = 0;
            int dtBm1 = 0;
            int dtBm2 = 0;
            int dtBm3 = 0;
            int dtBm4 = 0;
            int dtBm5 = 0;
            int dtBm6 = 0;
            int dtAl = 0;
            int dtCu = 0;
            int dtMix = 0;
            int dtSep = 0;
            int dtFE = 0;
            int dtDust = 0;


            string date = dTPProductB.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string sItem = cBxBatProd.SelectedItem?.ToString();

            if (string.IsNullOrWhiteSpace(sItem))
            {
                MessageBox.Show("제품명을 선택해 주세요.");
                return;
            }
            // TryParse leaves 0 for blank or non-numeric boxes, so such entries count as nothing
            // in the total and the deltas.
            string dt1 = tBxBM1.Text;
            int.TryParse(dt1, out dtBm1);

            string dt2 = tBxBM2.Text;
            int.TryParse(dt2, out dtBm2);

            string dt3 = tBxBM3.Text;
            int.TryParse(dt3, out dtBm3);

            string dt4 = tBxBM4.Text;
            int.TryParse(dt4, out dtBm4);

            string dt5 = tBxBM5.Text;
            int.TryParse(dt5, out dtBm5);

            string dt6 = tBxBM6.Text;
            int.TryParse(dt6, out dtBm6);

            string dtAl1 = tBxAL.Text;
            int.TryParse(dtAl1, out dtAl);

            string dtCu1 = tBxCU.Text;
            int.TryParse(dtCu1, out dtCu);

            string dtMix1 = tBxMIX.Text;
            int.TryParse(dtMix1, out dtMix);

            string dtSep1 = tBxSep.Text;
            int.TryParse(dtSep1, out dtSep);

            string dtFE1 = tBxFeB.Text;
            int.TryParse(dtFE1, out dtFE);

            string dtDust1 = tBxDust.Text;
            int.TryParse(dtDust1, out dtDust);

            // tCost is the total output weight over all twelve output boxes.
            tCost = dtBm1 + dtBm2 + dtBm3 + dtBm4 + dtBm5 + dtBm6 + dtAl + dtCu + dtMix + dtSep + dtFE + dtDust;

            // In exact arithmetic this equals gProdCost divided by tCost. For example, a cost of
            // 1,000,000 over an output of 800 gives 1250 per unit of output.
            float prodCost = gProdCost / gLotinWeight / (tCost / gLotinWeight);
            textProdCostB.Text = prodCost.ToString();

            // These are the text values stored in TB_ProductBList. Blanks become "0", but other
            // text is passed unchanged even when the int parse above gave 0.
            dt1 = string.IsNullOrWhiteSpace(tBxBM1.Text) ? "0" : tBxBM1.Text;
            dt2 = string.IsNullOrWhiteSpace(tBxBM2.Text) ? "0" : tBxBM2.Text;
            dt3 = string.IsNullOrWhiteSpace(tBxBM3.Text) ? "0" : tBxBM3.Text;
            dt4 = string.IsNullOrWhiteSpace(tBxBM4.Text) ? "0" : tBxBM4.Text;
            dt5 = string.IsNullOrWhiteSpace(tBxBM5.Text) ? "0" : tBxBM5.Text;
            dt6 = string.IsNullOrWhiteSpace(tBxBM6.Text) ? "0" : tBxBM6.Text;
            dtAl1 = string.IsNullOrWhiteSpace(tBxAL.Text) ? "0" : tBxAL.Text;
            dtCu1 = string.IsNullOrWhiteSpace(tBxCU.Text) ? "0" : tBxCU.Text;
            dtMix1 = string.IsNullOrWhiteSpace(tBxMIX.Text) ? "0" : tBxMIX.Text;
            dtSep1 = string.IsNullOrWhiteSpace(tBxSep.Text) ? "0" : tBxSep.Text;
            dtFE1 = string.IsNullOrWhiteSpace(tBxFeB.Text) ? "0" : tBxFeB.Text;
            dtDust1 = string.IsNullOrWhiteSpace(tBxDust.Text) ? "0" : tBxDust.Text;

            SqlDataReader reader = null;
            try
            {
                // Reads the amounts saved earlier for this item and lot and subtracts them from
                // the new ones, leaving deltas. If bm1 was 300 and is now 350, dtBm1 becomes 50.
                // With no earlier row, the deltas are the full amounts.
                string sql = "SELECT bm1, bm2, bm3, bm4, bm5, bm6, al, cu, mix, sep, fe, dust From TB_ProductBList WHERE item = @item AND plot = @plot ";
                SqlCommand cmd = new SqlCommand(sql, Login.Conn);
                cmd.Parameters.AddWithValue("@item", sItem);
                cmd.Parameters.AddWithValue("@plot", gStrPlot);
                reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        dtBm1 -= int.Parse(reader["bm1"].ToString());

                        dtBm2 -= int.Parse(reader["bm2"].ToString());

                        dtBm3 -= int.Parse(reader["bm3"].ToString());

                        dtBm4 -= int.Parse(reader["bm4"].ToString());

                        dtBm5 -= int.Parse(reader["bm5"].ToString());

                        dtBm6 -= int.Parse(reader["bm6"].ToString());

                        dtAl -= int.Parse(reader["al"].ToString());

                        dtCu -= int.Parse(reader["cu"].ToString());

                        dtMix -= int.Parse(reader["mix"].ToString());

                        dtSep -= int.Parse(reader["sep"].ToString());

                        dtFE -= int.Parse(reader["fe"].ToString());

                        dtDust -= int.Parse(reader["dust"].ToString());
                    }
                }

                // The reader must be closed before the MERGE commands run on the same connection.
                reader.Close();
                // Upserts the lot row, matching on plot alone. When a saved lot is re-saved under
                // a different item, the read above finds nothing, so the full amounts go to the
                // new item's sum while this row's item is overwritten.
                sql = "MERGE TB_ProductBList AS a USING (SELECT 1 AS DUAL ) AS b ON a.plot = @plot " +
                "WHEN MATCHED THEN UPDATE SET prodcost = @prodcost, gubun = '', item = @item, bm1 = @bm1, bm2 = @bm2, bm3 = @bm3, bm4 = @bm4, bm5 = @bm5, bm6 = @bm6, al = @al, cu = @cu , mix = @mix, sep = @sep, fe = @fe, dust = @dust " +
                "WHEN NOT MATCHED THEN insert (date, item, site, bm1, bm2, bm3, bm4, bm5, bm6, al, cu, mix, prodcost, sep, fe, dust, plot) values (@date, @item, @site, @bm1, @bm2, @bm3, @bm4, @bm5, @bm6, @al, @cu, @mix, @prodcost, @sep, @fe, @dust, @plot );";

                cmd = new SqlCommand(sql, Login.Conn);
                cmd.Parameters.AddWithValue("@plot", gStrPlot);
                // The "N" format uses the current culture's group separators and two decimals, for
                // example 1250 as "1,250.00".
                cmd.Parameters.AddWithValue("@prodcost", prodCost.ToString("N"));
                cmd.Parameters.AddWithValue("@item", sItem);
                cmd.Parameters.AddWithValue("@bm1", dt1);
                cmd.Parameters.AddWithValue("@bm2", dt2);
                cmd.Parameters.AddWithValue("@bm3", dt3);
                cmd.Parameters.AddWithValue("@bm4", dt4);
                cmd.Parameters.AddWithValue("@bm5", dt5);
                cmd.Parameters.AddWithValue("@bm6", dt6);
                cmd.Parameters.AddWithValue("@al", dtAl1);
                cmd.Parameters.AddWithValue("@cu", dtCu1);
                cmd.Parameters.AddWithValue("@mix", dtMix1);
                cmd.Parameters.AddWithValue("@sep", dtSep1);
                cmd.Parameters.AddWithValue("@fe", dtFE1);
                cmd.Parameters.AddWithValue("@dust", dtDust1);
                cmd.Parameters.AddWithValue("@date", date);
                cmd.Parameters.AddWithValue("@site", Login.gStrSite);
                cmd.ExecuteNonQuery();


                // Adds the deltas to the item's running totals, or inserts them as the first
                // totals. The deltas are written into the SQL text as integer literals, and only
                // item, date and site are parameters.
                sql = "MERGE TB_ProductBSum AS a USING (SELECT 1 AS DUAL ) AS b ON a.item = @item " +
                "WHEN MATCHED THEN UPDATE SET item = @item, bm1 = bm1 + " + dtBm1.ToString() + ", bm2 = bm2 + " + dtBm2.ToString() + ", bm3 = bm3 + " + dtBm3.ToString()
                + ", bm4 = bm4 + " + dtBm4.ToString() + ", bm5 = bm5 + " + dtBm5.ToString() + ", bm6 = bm6 + " + dtBm6.ToString()
                + ", al = al + " + dtAl.ToString() + ", cu = cu + " + dtCu.ToString()
                + " , mix = mix + " + dtMix.ToString() + " , sep = sep + " + dtSep.ToString() + " , fe = fe + " + dtFE.ToString() + " , dust = dust + " + dtDust.ToString() + " " +
                "WHEN NOT MATCHED THEN insert (date, item, site, bm1, bm2, bm3, bm4, bm5, bm6, al, cu, mix, sep, fe, dust) values (@date, @item, @site, " + dtBm1.ToString() + ", " + dtBm2.ToString() + ", " + dtBm3.ToString()
                + "," + dtBm4.ToString() + ", " + dtBm5.ToString() + ", " + dtBm6.ToString() + "," + dtAl.ToString() + "," + dtCu.ToString() + ", " + dtMix.ToString() + ", " + dtSep.ToString() + ", " + dtFE.ToString() + ", " + dtDust.ToString() + ");";

                cmd = new SqlCommand(sql, Login.Conn);
                cmd.Parameters.AddWithValue("@item", sItem);
                cmd.Parameters.AddWithValue("@date", date);
                cmd.Parameters.AddWithValue("@site", Login.gStrSite);
                // The two MERGEs share no transaction. An exception here leaves TB_ProductBList
                // already updated while the sums are not.
                cmd.ExecuteNonQuery();

                var date1 = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
                date1 = "2025-01-01";
                var date2 = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

                // The product grid reloads from a fixed start date through tomorrow.
                gridProductBInit();
                gridProductBLoad(string.Empty, date1, date2);

                MessageBox.Show("생산량이 저장되었습니다.");
            }
            catch (Exception ex)
            {
                // The reader may still be open if the SELECT or a parse failed, so it is closed
                // before the message is shown.
                reader?.Close();
                Login.showMsgWindows(ex.Message);
            }

            ;
        }

        /// <summary>
        /// Changing bBattery switches the lot prefix between BP and CP and the product table used
        /// by updateProducts, and then regLotIn runs.
        /// </summary>
        private void chkBoxBattery_CheckedChanged(object sender, EventArgs e)
        {
            bBattery = chkBoxBattery.Checked ? true : false;
            regLotIn();
        }

        /// <summary>
        /// Stores column 1 of the last selected dGvProductB row in gStrPlot. That value is the lot
        /// btnRegB_Click saves to. The handler then loads that lot's detail grid and result view.
        /// </summary>
        private void dGvProductsB_Click(object sender, EventArgs e)
        {
            int row = -1;

            DataGridViewSelectedRowCollection SelectedRows = dGvProductB.SelectedRows;
            foreach (DataGridViewRow dr in SelectedRows)
            {
                row = dr.Index;
            }

            if (row == -1)
                return;

            gStrPlot = dGvProductB.Rows[row].Cells[1].FormattedValue.ToString();

            gridProductBDetailInit();
            gridProductBDetailLoad(gStrPlot, string.Empty, string.Empty);

            viewProductBResult(gStrPlot);
        }

        private void dGvProductDetailB_Click(object sender, EventArgs e)
        {

        }
    }
}
