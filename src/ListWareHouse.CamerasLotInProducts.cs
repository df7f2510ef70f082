/*
 * Warehouse weighing screen logic that works against a SQL Server database through the shared
 * static Conn. It adds supplier, customer and item names, reprints weight labels on a label
 * printer and records raw-material lot-in against TB_Weight, copying each lot-in into TB_LotinHis.
 * It also marks bags as forwarded, keeps a TB_Products table and plays RTSP camera streams in VLC
 * controls. Most handlers that write check Login.mng_id against "admin" first and, after a
 * successful write, refresh the affected grid with its Init call followed by its Load call. Form
 * fields carry state between handlers, such as bPrint for reprints and gStrLabel, which
 * dGvProducts_Click sets before a product is edited.
 */
namespace DORDENOR
{
    using Vlc.DotNet.Forms;
    using Vlc.DotNet.Core;
    using System;
    using System.IO.Ports;
    using System.Windows.Forms;
    using System.Data;
    using System.Drawing;
    using System.Data.SqlClient;
    using System.Linq;
    using Newtonsoft.Json.Serialization;
    using Newtonsoft.Json;
    using System.Dynamic;
    using Package;
    using System.Linq.Expressions;

    public partial class ListWareHouse : Form
    {
        static public string mng_id;

        /// <summary>
        /// Starts null, and every SqlCommand in this file runs on it, so it must be given an open
        /// connection before any of these handlers fire; ADO.NET throws when a command runs on a
        /// null or closed connection.
        /// </summary>
        static public SqlConnection Conn = null;

        #region 공통

        /// <summary>
        /// Loads a data set and builds dt, a two-column name table, from it, and places the
        /// lbResult list over one of two text boxes. strGubun "S" puts the list over the supplier
        /// box; any other value puts it over the item box.
        /// </summary>
        private void makeDataTable(string strSelect, string strGubun )
        {
           
            // Replaces the form-wide dataSetObj, so any earlier result is dropped.
            dataSetObj = LoaderDataSet(strSelect);

            Point point = textSupplier.Location;
            if (strGubun != "S")
            {
                point = textItem.Location;
            }

            // The 1-pixel offset puts the list's corner just inside the chosen text box, and the
            // list starts hidden until other code shows it.
            Point newPoint = new Point(point.X + 1, point.Y + 1);
            lbResult.Size = new Size(500, 600);
            lbResult.Font = new System.Drawing.Font("굴림, 36pt, style=Bold", 30);
            lbResult.Location = newPoint;
            lbResult.Hide();
            this.Controls.Add(lbResult);
            lbResult.BringToFront();

            lbResult.MouseLeave += new EventHandler(lbResult_MouseLeave);
            lbResult.KeyUp += new KeyEventHandler(lbResult_KeyUp);
            lbResult.Click += new EventHandler(lbResult_Click);

            

            // dt is rebuilt from scratch on each call, so it only ever holds the rows of the
            // latest query.
            dt = new DataTable();
            DataColumn dc1 = new DataColumn("customer", typeof(string));
            DataColumn dc2 = new DataColumn("Code", typeof(string));
            dt.Columns.Add(dc1);
            dt.Columns.Add(dc2);

            // Reads only the first table and needs a "customer" column in it; the Code column
            // keeps what ProcessHangul returns for each name, next to the name itself.
            foreach (DataRow row in dataSetObj.Tables[0].Rows)
            {
                string strHangul = ProcessHangul(row["customer"].ToString());
                DataRow newRow = dt.NewRow();
                newRow["customer"] = row["customer"].ToString();
                newRow["Code"] = strHangul;
                dt.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Stops the player before anything else, so a blank or whitespace gStrRtsp leaves it
        /// stopped rather than still showing the old stream.
        /// </summary>
        private void vlcInputPlayerStart()
        {
            VLCInput.Stop();
            if (!String.IsNullOrWhiteSpace((gStrRtsp)))
            {
                VLCInput.SetMedia(new System.Uri(gStrRtsp), string.Empty);
                VLCInput.Play();
            }
        }


        /// <summary>
        /// Same steps as vlcInputPlayerStart, but for the second player and gStrRtsp2.
        /// </summary>
        private void vlcInputPlayerStart2()
        {
            VLCInput2.Stop();
            if (!String.IsNullOrWhiteSpace((gStrRtsp2)))
            {
                VLCInput2.SetMedia(new System.Uri(gStrRtsp2), string.Empty);
                VLCInput2.Play();
            }
        }

        /// <summary>
        /// Same steps for VLCOut1; it reads gStrRtsp, the address the first input player uses.
        /// </summary>
        private void vlcOutputPlayerStart()
        {
            VLCOut1.Stop();
            if (!String.IsNullOrWhiteSpace((gStrRtsp)))
            {
                VLCOut1.SetMedia(new System.Uri(gStrRtsp), string.Empty);
                VLCOut1.Play();
            }
        }

 

        private void tabControl_MouseDown(object sender, MouseEventArgs e)
        {
           
           
        }

        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            
        }

        private void tabControl_Leave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// whichTextBox takes the same "S" and "I" codes that makeDataTable tests to pick a text
        /// box.
        /// </summary>
        private void textSupplier_Click(object sender, EventArgs e)
        {
            whichTextBox = "S";
        }

        private void textItem_Click(object sender, EventArgs e)
        {
            whichTextBox = "I";
        }


        #endregion 공통
        #region 상단 우측 버튼

        /// <summary>
        /// Adds the typed supplier name once; a blank box does nothing.
        /// </summary>
        private void btnAddSupplier_Click(object sender, EventArgs e)
        {
            string newTextSupplier = textSupplier.Text;
            
            if (string.IsNullOrWhiteSpace(newTextSupplier) == true)
            {
                return;
            }

            // The count covers the name alone, whatever its gubun, so a name already stored under
            // another gubun is not added again.
            string strCmd = "SELECT COUNT(*) From TB_Customer WHERE customer = @customer ";
            SqlCommand cmd = new SqlCommand(strCmd, Conn);
            cmd.Parameters.AddWithValue("@customer", newTextSupplier);
            string strCount = cmd.ExecuteScalar().ToString();
            if (Int32.Parse(strCount.ToString()) == 0)
            {
                // The insert runs only when the count is zero, and it writes a fixed gubun value
                // for purchase suppliers.
                strCmd = "INSERT INTO TB_Customer(customer, gubun) VALUES(@customer, '매입처');";

                cmd = new SqlCommand(strCmd, Conn);
                cmd.Parameters.AddWithValue("@customer", newTextSupplier);
                cmd.ExecuteNonQuery();
            }
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            string newTextItem = textItem.Text;
           
            
            if (string.IsNullOrWhiteSpace(newTextItem) == true)
            {
                return;
            }

            // Same check-then-insert pattern as the supplier button, but on TB_Rawmtrl by name.
            string strCmd = "SELECT COUNT(*) From TB_Rawmtrl WHERE name = @name ";
            SqlCommand cmd = new SqlCommand(strCmd, Conn);
            cmd.Parameters.AddWithValue("@name", newTextItem);
            string strCount = cmd.ExecuteScalar().ToString();
            if (Int32.Parse(strCount.ToString()) == 0)
            {
                // New items go in with a fixed category and gubun, and are only added when no row
                // with the same name exists.
                strCmd = "INSERT INTO TB_Rawmtrl(category, name, gubun)  VALUES ( '미분류', @name, '원자재');";

                cmd = new SqlCommand(strCmd, Conn);
                cmd.Parameters.AddWithValue("@name", newTextItem);
                cmd.ExecuteNonQuery();
            }
        }


        private void btnChangeCar_Click(object sender, EventArgs e)
        {
            // Only the user id "admin" gets past this check; any other id gets the message and
            // nothing else happens.
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            
            // Only sets the flag; this handler does nothing else.
            bChangeTruck = true;
        }

        private void btnOnlySave_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            // Clearing bPrint before the save turns off label printing for it, and nothing in this
            // handler sets it back. btnReprint also prints only while bPrint is true.
            bPrint = false;
            // Passing null for sender and e means the save handler must not read either argument.
            btnWeightSave_Click(null, null);
        }

        private void textStorage_TextChanged(object sender, EventArgs e)
        {

        }


        private void btnInRtsp_Click(object sender, EventArgs e)
        {
            VLCInput.Stop();
            // A malformed address leaves the player stopped.
            System.Uri inputUri;
            // UriKind.Absolute also rejects relative text, so only a full address with a scheme is
            // played.
            if (!String.IsNullOrWhiteSpace((input_RTSP1.Text)) && System.Uri.TryCreate(input_RTSP1.Text, UriKind.Absolute, out inputUri))
            {
                VLCInput.SetMedia(inputUri, string.Empty);
                VLCInput.Play();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();    // Call Close Event
            Application.Exit(); // Exit Application
            
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();    // Call Close Event
            Application.Exit(); // Exit Application
        }
        private void btnReprint_Click(object sender, EventArgs e)
        {

            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            int iSelectedRows = -1;

            // Leaves the index of the last row enumerated; with a single selected row, that is the
            // row.
            DataGridViewSelectedRowCollection rowCounts = dGvMtrl.SelectedRows;
            foreach (DataGridViewRow r in rowCounts)
            {
                iSelectedRows = r.Index;
            }
            // From here on, the first cell must hold at least 16 characters or Substring throws.
            // With a yyyy-MM-dd HH:mm:ss value, the first 16 keep the date down to minutes, so
            // "2020-01-02 03:04:05" prints as "2020-01-02 03:04".
            if (iSelectedRows == -1)
            {
                MessageBox.Show("라벨 재발행할 라벨을 클릭해 주세요");
                return;
            }
            // 원자재 입고되어 있는 raw
            string date = dGvMtrl.Rows[iSelectedRows].Cells[0].FormattedValue.ToString().Substring(0, 16);
            string sup = dGvMtrl.Rows[iSelectedRows].Cells[1].FormattedValue.ToString();
            string item = dGvMtrl.Rows[iSelectedRows].Cells[2].FormattedValue.ToString();
            string label = dGvMtrl.Rows[iSelectedRows].Cells[3].FormattedValue.ToString();
            string weight = dGvMtrl.Rows[iSelectedRows].Cells[4].FormattedValue.ToString();
            string price = dGvMtrl.Rows[iSelectedRows].Cells[5].FormattedValue.ToString();


            // Printing goes ahead only when the printer connects and bPrint is still true;
            // otherwise the handler ends without printing.
            bool isConnected = ConnectPrinter();
            if (isConnected == false)
            {
            }
            else
            {
                isConnected = true;
            }
            if (isConnected == true && bPrint == true)
            {        //프린터 포트가 열려있으면(프린터와 연결이 잘되어 있는 경우에는) 라벨을 출력하는 기능구현
                int ibarcorrection = 1;
                int iDpi = BXLLApi.GetPrinterDPI();
                // Turns dots per inch into dots per millimetre so the layout below can be given in
                // millimetres. For example, 203 dpi gives round(7.99) = 8 and 300 dpi gives
                // round(11.81) = 12; y = 20 * iMeg is then 20 mm down the label.
                int iMeg = (int)Math.Round((double)(iDpi / 25.4f));

                // At 600 dpi and above, the barcode's bar sizes and height are tripled, so the
                // printed size stays close to what the lower resolutions give.
                if (iDpi >= 600)
                    ibarcorrection = 3;

                // Printer settings are sent before any text or barcode is drawn for this label.
                SendPrinterSettingCommand();

                string strdate = "일자 : " + date;
                string strsup = "업체 : " + sup;
                string stritem = "품목 : " + item;
                string strweight = "중량 : " + weight + " Kg";
                // The price cell must hold plain integer text, since Int32.Parse throws on
                // anything else; 12000 prints as "12,000" with N0.
                string strprice = "단가 : " + string.Format("{0:N0}", Int32.Parse(price));

                BXLLApi.PrintTrueFont(3 * iMeg, 10 * iMeg, "Arial", 65, 0, false, true, false, strdate, false);
                // Lines longer than 18 characters are split, and the rest is printed 8 mm lower.
                // With the 5-character "업체 : " prefix, a supplier name longer than 13 characters
                // wraps. The item line below uses the same rule.
                if (strsup.Length > 18)
                {
                    BXLLApi.PrintTrueFont(3 * iMeg, 20 * iMeg, "Arial", 65, 0, false, true, false, strsup.Substring(0, 18), false);
                    BXLLApi.PrintTrueFont(3 * iMeg, 28 * iMeg, "Arial", 65, 0, false, true, false, strsup.Substring(18, strsup.Length - 18), false);
                }
                else
                {
                    BXLLApi.PrintTrueFont(3 * iMeg, 20 * iMeg, "Arial", 65, 0, false, true, false, strsup, false);
                }

                if (stritem.Length > 18)
                {
                    BXLLApi.PrintTrueFont(3 * iMeg, 38 * iMeg, "Arial", 65, 0, false, true, false, stritem.Substring(0, 18), false);
                    BXLLApi.PrintTrueFont(3 * iMeg, 46 * iMeg, "Arial", 65, 0, false, true, false, stritem.Substring(18, stritem.Length - 18), false);
                }
                else
                {
                    BXLLApi.PrintTrueFont(3 * iMeg, 38 * iMeg, "Arial", 65, 0, false, true, false, stritem, false);
                }
                BXLLApi.PrintTrueFont(3 * iMeg, 56 * iMeg, "Arial", 65, 0, false, true, false, strweight, false);
                BXLLApi.PrintTrueFont(3 * iMeg, 64 * iMeg, "Arial", 65, 0, false, true, false, strprice, false);

                string strcarrier = gStrCarrier;
                // The barcode encodes the label cell text and sits below the weight and price
                // lines, at 73 mm.
                BXLLApi.Print1DBarcode(6 * iMeg, 73 * iMeg, 4, 6 * ibarcorrection, 16 * ibarcorrection, 100 * ibarcorrection, 0, 0, label);
                // Prints the queued label and then closes the printer connection, so each reprint
                // connects again through ConnectPrinter.
                BXLLApi.Prints(1, 1);
                BXLLApi.DisconnectPrinter();
            }
        }

        
        private void dGvLotIn_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 7 || e.ColumnIndex == 8)
            {
            }
        }

        /// <summary>
        /// Turns an entry typed in the current lot-in cell into new lot-in and stock totals, writes
        /// them to TB_Weight, logs the entry in TB_LotinHis and reloads the item and history grids.
        /// It works on dGvLotIn.CurrentCell and not on iRowIndex.
        /// </summary>
        private void processLotIn(int iRowIndex)
        {
            try
            {
                string strCmd = string.Empty;
                string strDateTime;
                string label = string.Empty;
                string totalweight = string.Empty;
                string lotin = string.Empty;
                string stock = string.Empty;

                // lotin - 현투입 column에 입력하거나(메뉴 버튼 클릭) 현투입 column에 value를 수정하면(dgrid의 이벤트) 
                // 해당 셀의 lotin에 입력된 값만큼 stock에서 빠지고 lotin에 값이 넣어지는 업데이트 및 로그 저장. 
                // 업데이트 및 로그 저장 후 업데이트된 재고 리스트가 보이도록  dgrid를 다시 로딩한다. 

                DateTime currentDateTime = System.DateTime.Now;
                currentDateTime = currentDateTime.AddDays(0);
                strDateTime = currentDateTime.ToString("yyyy-MM-dd HH:mm:ss");

                // Acts only when the current cell sits in the column whose header is 현투입; any
                // other column does nothing.
                int iColIdx = dGvLotIn.CurrentCell.ColumnIndex;
                int iRowIdx = dGvLotIn.CurrentCell.RowIndex;
                if (dGvLotIn.Columns[iColIdx].HeaderText == "현투입")
                {
                    string date = dGvLotIn.Rows[iRowIdx].Cells[1].FormattedValue.ToString();
                    string consumer = dGvLotIn.Rows[iRowIdx].Cells[2].FormattedValue.ToString();
                    label = dGvLotIn.Rows[iRowIdx].Cells[3].FormattedValue.ToString();
                    string item = dGvLotIn.Rows[iRowIdx].Cells[4].FormattedValue.ToString();
                    totalweight = dGvLotIn.Rows[iRowIdx].Cells[5].FormattedValue.ToString();
                    lotin = dGvLotIn.Rows[iRowIdx].Cells[6].FormattedValue.ToString();
                    stock = dGvLotIn.Rows[iRowIdx].Cells[8].FormattedValue.ToString();

                    // An empty entry ends here with nothing written.
                    if (String.IsNullOrWhiteSpace(lotin))
                        return;

                    // Works out what has already gone in from weight minus stock, adds the new
                    // entry to it and takes the result back off the weight. For example, with
                    // weight 1000, stock 700 and entry 200, the used amount is 300, the new lot-in
                    // total is 500 and the new stock is 500. Any non-integer cell throws here.
                    string stock_update = (Int32.Parse(totalweight) - Int32.Parse(stock)).ToString();
                    string lotin_update = (Int32.Parse(lotin) + Int32.Parse(stock_update)).ToString();
                    stock = (Int32.Parse(totalweight) - Int32.Parse(lotin_update)).ToString();

                    // Ends here with nothing written when the entry is larger than the actual
                    // stock, which leaves a negative remainder. Entry 200 with stock 700 goes
                    // through; entry 800 with stock 700 ends here.
                    if (Int32.Parse(stock) < 0)
                    {
                        return;
                    }

           
                    // Rows are matched by label alone, so every TB_Weight row carrying this label
                    // gets the same totals.
                    strCmd = "UPDATE TB_Weight SET lotinweight = @lotinweight, stock = @stock where label = @label";
                    SqlCommand cmd = new SqlCommand(strCmd, Conn);
                    cmd.Parameters.AddWithValue("@lotinweight", lotin_update);
                    cmd.Parameters.AddWithValue("@stock", stock);
                    cmd.Parameters.AddWithValue("@label", label);

                    // The grid cells, the history row and the reloads all happen only when the
                    // update touched at least one row.
                    if (cmd.ExecuteNonQuery() > 0)
                    {
                        // The grid indexer takes the column first and the row second, so these
                        // three writes fill the edited column and the two after it in that row.
                        dGvLotIn[iColIdx, iRowIdx].Value = lotin;
                        dGvLotIn[iColIdx+1, iRowIdx].Value = lotin_update;
                        dGvLotIn[iColIdx+2, iRowIdx].Value = stock;

                        // input data to TB_LotinHis
                        strCmd = "INSERT INTO TB_LotinHis (date, supplier, label, item, weight, lotinweight, stock, lotindate, site) " +
                             "VALUES(@date, @supplier, @label, @item, @weight, @lotinweight, @stock, @lotindate, @site);";
                        cmd = new SqlCommand(strCmd, Conn);
                        cmd.Parameters.AddWithValue("@date", date);
                        cmd.Parameters.AddWithValue("@supplier", consumer);
                        cmd.Parameters.AddWithValue("@label", label);
                        cmd.Parameters.AddWithValue("@item", item);
                        cmd.Parameters.AddWithValue("@weight", totalweight);
                        cmd.Parameters.AddWithValue("@lotinweight", lotin);
                        cmd.Parameters.AddWithValue("@stock", stock);
                        cmd.Parameters.AddWithValue("@lotindate", strDateTime);
                        cmd.Parameters.AddWithValue("@site", gSite ?? string.Empty);
                        cmd.ExecuteNonQuery();

                        // The item and lot-in history grids are rebuilt so they show the new
                        // totals.
                        gridbyItemInit();
                        gridbyItemLoad(string.Empty, null, null);

                        gridLotInHisInit();
                        gridLotInHisLoad(string.Empty, null, null);
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions are rethrown unchanged, so a parse or SQL failure reaches the caller
                // with its stack intact.
                throw;
            }
        }


        /// <summary>
        /// Has three paths. An 8-character label code marks that whole bag as put in. Other
        /// non-empty text whose length is not 13 is cleared. An empty box, or one holding exactly
        /// 13 characters, processes the grid rows that are selected.
        /// </summary>
        private void btnLotin_Click(object sender, EventArgs e)
        {

            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            string strCmd = string.Empty;
            if (!string.IsNullOrWhiteSpace(txtboxLabel.Text) && txtboxLabel.Text.Length == 8)
            {
                // The 8 typed characters follow the prefix shown in lblLabelKeyIn, as in AlfaOmega's btnLotin3.
                string label = lblLabelKeyIn.Text + txtboxLabel.Text;

                DateTime currentDateTime = System.DateTime.Now;
                currentDateTime = currentDateTime.AddDays(0);
                string strDateTime = currentDateTime.ToString("yyyy-MM-dd HH:mm:ss");

                // Only the bag with this full label is updated.
                strCmd = "UPDATE TB_Weight SET lotinweight = weight, stock = '0', process = 'M', lotindate = @lotindate  where label = @label";
                SqlCommand cmd = new SqlCommand(strCmd, Conn);
                cmd.Parameters.AddWithValue("@lotindate", strDateTime);
                cmd.Parameters.AddWithValue("@label", label);

                // History is written only when the update matched a row, and then only if
                // TB_LotinHis has no row for this label yet, so scanning the same label twice logs
                // it once.
                if (cmd.ExecuteNonQuery() > 0)
                {
                    // input data to TB_LotinHis

                    strCmd = "SELECT COUNT(*) From TB_LotinHis WHERE label = @label ";
                    SqlCommand cmd1 = new SqlCommand(strCmd, Conn);
                    cmd1.Parameters.AddWithValue("@label", label);
                    string strCount = cmd1.ExecuteScalar().ToString();
                    // The history row is copied from TB_Weight after the update, so it carries the
                    // lotinweight, stock and lotindate just written.
                    if (Int32.Parse(strCount.ToString()) == 0)
                    {
                        strCmd = "INSERT INTO TB_LotinHis (date, lot, label, supplier, item, weight, lotinweight, stock, price, site, lotindate) " +
                               "SELECT date, lot, label, supplier, item, weight, lotinweight ,stock, price, site, lotindate FROM TB_Weight WHERE label = @label";

                        cmd = new SqlCommand(strCmd, Conn);
                        cmd.Parameters.AddWithValue("@label", label);
                        cmd.ExecuteNonQuery();

                    }
                }
                  

                // The grids reload and the box is cleared even when no TB_Weight row matched the
                // label.
                gridbyItemInit();
                gridbyItemLoad(string.Empty, null, null);

                gridLotInHisInit();
                gridLotInHisLoad(string.Empty, null, null);

                txtboxLabel.Text = string.Empty;

            }
            else if (!string.IsNullOrWhiteSpace(txtboxLabel.Text) && txtboxLabel.Text.Length != 13)
            {
                // Reached for non-empty text whose length is neither 8 nor 13; the text is thrown
                // away without touching the database.
                txtboxLabel.Text = string.Empty;
                return;
            }
            else
            {
                // Each selected row is read by cell position: 1 date, 2 supplier, 3 label, 4 item,
                // 5 weight, 6 current entry, 7 lot-in total, 8 stock. Any null cell throws when
                // ToString is called on it.
                DataGridViewRow[] rows = dGvLotIn.SelectedRows.OfType<DataGridViewRow>().Where(row => !row.IsNewRow).ToArray();
                // 선택한 원자재들 입고 미완료만(현투입, 재고 0은 안됨)

                foreach (DataGridViewRow item in dGvLotIn.SelectedRows)
                {
                    string date = item.Cells[1].Value.ToString();
                    string consumer = item.Cells[2].Value.ToString();
                    string label = item.Cells[3].Value.ToString();
                    string itemName = item.Cells[4].Value.ToString();
                    string weight = item.Cells[5].Value.ToString();
                    string lotin = item.Cells[6].Value.ToString();
                    string lotinweight = item.Cells[7].Value.ToString();
                    string stock = item.Cells[8].Value.ToString();

                    DateTime currentDateTime = System.DateTime.Now;
                    currentDateTime = currentDateTime.AddDays(0);
                    string strDateTime = currentDateTime.ToString("yyyy-MM-dd HH:mm:ss");

                    // 현재 투입 값과 재고 값이 남아 잇는지 확인하고 없으면 return

                    if (string.IsNullOrWhiteSpace(lotin))
                        lotin = "0";

                    // These checks use return rather than continue, so one row with an entry
                    // larger than its stock, or with stock "0", stops the handler and leaves the
                    // remaining selected rows unprocessed.
                    if (Int32.Parse(lotin) > Int32.Parse(stock))
                        return;

                    if (stock == "0")
                        return;

                    // With no entry, the whole bag weight is used; any other entry is replaced by
                    // the remaining stock. For a fresh bag with weight 1000, lot-in total 0 and
                    // stock 1000, an empty entry gives 1000.
                    lotin = (lotin == "0" || string.IsNullOrWhiteSpace(lotin)) ? weight : (lotin == "0" && string.IsNullOrWhiteSpace(lotin)) ? lotin : stock;
                    lotinweight = (Int32.Parse(lotinweight) + Int32.Parse(lotin)).ToString();
                    // The stock becomes "0" when it equals the amount put in. Otherwise the amount
                    // is subtracted: stock 700 with 700 put in gives "0" and adds 700 to the
                    // lot-in total.
                    stock = (stock == lotin) ? "0" : (Int32.Parse(stock) - Int32.Parse(lotin)).ToString();

                    strCmd = "UPDATE TB_Weight SET lotinweight = @lotinweight, stock = @stock where label = @label";
                    SqlCommand cmd = new SqlCommand(strCmd, Conn);
                    cmd.Parameters.AddWithValue("@lotinweight", lotinweight);
                    cmd.Parameters.AddWithValue("@stock", stock + " ");
                    cmd.Parameters.AddWithValue("@label", label);

                    // Writes back into columns 6, 7 and 8 of the same row, using the
                    // column-then-row indexer.
                    if (cmd.ExecuteNonQuery() > 0)
                    {
                        dGvLotIn[6, item.Index].Value = lotin;
                        dGvLotIn[7, item.Index].Value = lotinweight;
                        dGvLotIn[8, item.Index].Value = stock;

                        strCmd = "INSERT INTO TB_LotinHis (date, supplier, label, item, weight, lotinweight, stock, lotindate, site) " +
                            "VALUES(@date, @supplier, @label, @item, @weight, @lotinweight, @stock, @lotindate, @site);";
                        cmd = new SqlCommand(strCmd, Conn);
                        cmd.Parameters.AddWithValue("@date", date);
                        cmd.Parameters.AddWithValue("@supplier", consumer);
                        cmd.Parameters.AddWithValue("@label", label);
                        cmd.Parameters.AddWithValue("@item", itemName);
                        cmd.Parameters.AddWithValue("@weight", weight);
                        cmd.Parameters.AddWithValue("@lotinweight", lotin);
                        cmd.Parameters.AddWithValue("@stock", stock);
                        cmd.Parameters.AddWithValue("@lotindate", strDateTime);
                        cmd.Parameters.AddWithValue("@site", gSite ?? string.Empty);
                        // The grids reload after each row whose history insert succeeds, and not
                        // once at the end.
                        if (cmd.ExecuteNonQuery() > 0)
                        {
                            gridbyItemInit();
                            gridbyItemLoad(string.Empty, null, null);

                            gridLotInHisInit();
                            gridLotInHisLoad(string.Empty, null, null);
                        }
                    }
                }
            }
        }
        

        /// <summary>
        /// When the form is minimized, the tray icon is made visible and a balloon is shown;
        /// double-clicking the icon brings the window back.
        /// </summary>
        private void ListWareHouse_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                // notifyIcon is typically used with a minimized window.
                notifyIcon1.BalloonTipTitle = "Minimize to Tray App";
                notifyIcon1.BalloonTipText = "You have successfully minimized your form.";
                notifyIcon1.ShowBalloonTip(1);

                if (FormWindowState.Minimized == this.WindowState)
                {
                    // Bring the window back by double clicking the tray icon.
                    notifyIcon1.Visible = true;

                    notifyIcon1.ShowBalloonTip(500);
                }
                else if (this.WindowState == FormWindowState.Normal)
                {
                    notifyIcon1.Visible = true;
                }
            }
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Show the form when the user double clicks on the notify icon.
            this.ShowInTaskbar = true;

            // Disable the notifyIcon from showing after the screen comes back to normal.
            notifyIcon1.Visible = false;
            // Restores the window after re-enabling the taskbar entry; DoEvents then handles
            // pending messages so the form redraws before the handler returns.
            this.WindowState = FormWindowState.Normal;
            Application.DoEvents();
        }


        private void btnSup_Click(object sender, EventArgs e)
        {
            // Reloads the lot-in grid with an empty filter argument.
            gridLotInInit();
            gridLotInLoad(string.Empty, null, null);
        }

        

        private void dGvbyItem_Click(object sender, EventArgs e)
        {
            int iSelectedRows = -1;

            DataGridViewSelectedRowCollection rowCounts = dGvbyItem.SelectedRows;
            foreach (DataGridViewRow r in rowCounts)
            {
                iSelectedRows = r.Index;
            }
            if (iSelectedRows == -1) return;

            // The clicked row's first cell is passed to gridLotInLoad as its filter argument, in
            // place of the empty string that btnSup passes.
            string label = dGvbyItem.Rows[iSelectedRows].Cells[0].FormattedValue.ToString();

            gridLotInInit();
            gridLotInLoad(label, null, null);
        }


        private void btnDelIn_Click(object sender, EventArgs e)
        {

            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            int iSelectedRows = -1;

            DataGridViewSelectedRowCollection rowCounts = dGvMtrl.SelectedRows;
            foreach (DataGridViewRow r in rowCounts)
            {
                iSelectedRows = r.Index;
            }
            if (iSelectedRows == -1) return;

            // 원자재 입고되어 있는 raw
            string label = dGvMtrl.Rows[iSelectedRows].Cells[3].FormattedValue.ToString();

            // Deletes every TB_Weight row with the selected label, and the incoming grid is
            // reloaded only when at least one row went.
            string strCmd = "DELETE FROM TB_Weight WHERE label = @label";
            SqlCommand cmd = new SqlCommand(strCmd, Conn);
            cmd.Parameters.AddWithValue("@label", label);
            if (cmd.ExecuteNonQuery() > 0)
            {
                gridIncomingInit();
                gridIncomingtLoad(label, null, null);
            }
        }

        private void btnSelForwarding_Click(object sender, EventArgs e)
        {
            // gStrGubun is set before the dialog opens, so sub_getText can tell that the chosen
            // name came from the forwarding selector.
            gStrGubun = "출고";
            Selector dg = new Selector("출고처선택", "TB_Customer", "매출처", "");
            dg.TextSend += new Selector.page_sub_EventHandler(this.sub_getText);
            // ShowDialog is modal: the handler waits here until the selector closes, and any
            // chosen text arrives through the TextSend event.
            dg.ShowDialog();

        }

        private void btnSaveFor_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string newFor = textForwarding.Text;
            if (string.IsNullOrWhiteSpace(newFor) == true)
            {
                return;
            }

            string strCmd = "SELECT COUNT(*) From TB_Customer WHERE customer = @customer ";
            SqlCommand cmd = new SqlCommand(strCmd, Conn);
            cmd.Parameters.AddWithValue("@customer", newFor);
            string strCount = cmd.ExecuteScalar().ToString();
            // As with suppliers, the name is inserted only when no TB_Customer row has it, this
            // time with the sales-customer gubun.
            if (Int32.Parse(strCount.ToString()) == 0)
            {
                strCmd = "INSERT INTO TB_Customer(customer, gubun) VALUES(@customer, '매출처');";

                cmd = new SqlCommand(strCmd, Conn);
                cmd.Parameters.AddWithValue("@customer", newFor);
                cmd.ExecuteNonQuery();
            }
        }

        #region dgrid Key Event for no reason
        private void dGvLotIn_KeyUp(object sender, KeyEventArgs e)
        {
          
        }

        private void dGvLotIn_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void dGvLotIn_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        private void dGvLotIn_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
           
        }

        private void dGvLotIn_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
           
        }
        #endregion
        /// <summary>
        /// Marks each selected lot-in row as forwarded to the name in textForwarding, with process
        /// 'O' and the current time as outdate. A blank name does nothing.
        /// </summary>
        private void btnForwarding_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strCmd = string.Empty;
            string forwarding = string.Empty;

            if (string.IsNullOrWhiteSpace(textForwarding.Text))
            {
                return;
            }
            forwarding = textForwarding.Text;
            DataGridViewRow[] rows = dGvLotIn.SelectedRows.OfType<DataGridViewRow>().Where(row => !row.IsNewRow).ToArray();

            foreach (DataGridViewRow item in dGvLotIn.SelectedRows)
            {
                string label = item.Cells[3].Value.ToString();
                string stock = item.Cells[8].Value.ToString();

                DateTime currentDateTime = System.DateTime.Now;
                currentDateTime = currentDateTime.AddDays(0);
                string strDateTime = currentDateTime.ToString("yyyy-MM-dd HH:mm:ss");


                // Rows whose stock cell reads exactly "0" are skipped; the comparison is on the
                // text, not on a number.
                if (stock != "0")
                {
                    strCmd = "UPDATE TB_Weight SET forwarding = @forwarding, outdate = @outdate, process = 'O' where label = @label";
                    SqlCommand cmd = new SqlCommand(strCmd, Conn);
                    cmd.Parameters.AddWithValue("@forwarding", forwarding);
                    cmd.Parameters.AddWithValue("@outdate", strDateTime + " ");
                    cmd.Parameters.AddWithValue("@label", label);

                    // Three grids are reloaded after each row that updates, so selecting several
                    // rows reloads them several times.
                    if (cmd.ExecuteNonQuery() > 0)
                    {
                        gridLotInInit();
                        gridLotInLoad(string.Empty, null, null);
                        gridbyItemInit();
                        gridbyItemLoad(string.Empty, null, null);

                        gridForwardingInit();
                        gridForwardingLoad(string.Empty, null, null);
                    }
                }
            }
        }
        /// <summary>
        /// Inserts a product row from the edit boxes after checking gubun, item, label and weight,
        /// in that order; the first one missing shows its message and stops.
        /// </summary>
        private void btnSaveProducts_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string date = dTPProduct.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string gubun = GetRadio(gBxProductGubun);
            string item = tBxProduct.Text;
            string spec = tBxProductSpec.Text;
            string label = tBxProductLabel.Text;
            string warehouse = tBxProductWareHouse.Text;
            string weight = tBxProductWeight.Text;
            string price = tBxProductPrice.Text;
        

            if (string.IsNullOrWhiteSpace(gubun))
            {
                MessageBox.Show("제품 구분을 선택해주세요");
                return;
            }
            if (string.IsNullOrWhiteSpace(item))
            {
                MessageBox.Show("생산된 제품명을 입력해주세요");
                tBxProduct.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(label))
            {
                MessageBox.Show("라벨을 입력해주세요");
                tBxProductLabel.Focus();
                return;
            }
            // A weight of "0" is treated the same as an empty box.
            if (string.IsNullOrWhiteSpace(weight) || weight == "0")
            {
                MessageBox.Show("중량을 입력해주세요");
                tBxProductWeight.Focus();
                return;
            }

            string strCmd = "INSERT INTO TB_Products (date, gubun, item, spec, label, warehouse, weight, price, site) " +
                 "VALUES(@date, @gubun, @item, @spec, @label, @warehouse, @weight, @price, @site);";

            SqlCommand cmd = new SqlCommand(strCmd, Conn);
            cmd.Parameters.AddWithValue("@date", date);
            cmd.Parameters.AddWithValue("@gubun", gubun);
            cmd.Parameters.AddWithValue("@item", item);
            cmd.Parameters.AddWithValue("@spec", spec);
            cmd.Parameters.AddWithValue("@label", label);
            cmd.Parameters.AddWithValue("@warehouse", warehouse);
            cmd.Parameters.AddWithValue("@weight", weight);
            cmd.Parameters.AddWithValue("@price", price);
            cmd.Parameters.AddWithValue("@site", gSite ?? string.Empty);
            cmd.ExecuteNonQuery();
            // Resetting the weight box to "0" makes the next save fail the weight check until a
            // new weight is typed, so a second click does not insert the same product again.
            tBxProductWeight.Text = "0";

            gridProductsInit();
            gridProductsLoad(string.Empty, null, null);


        }


        private void CheckRadio(GroupBox gBx, string strValue)
        {
            // Checks each radio button directly inside the group whose text equals strValue; when
            // none matches, the group is left as it was.
            var ctrl = new[] { gBx }.SelectMany(g => g.Controls.OfType<RadioButton>().Where(r => r.Text == strValue));
            foreach (RadioButton rb in ctrl)
            {
                rb.Checked = true;
            }
        }
        private void btnDelProducts_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            UpdateDeleteProduct("D");
        }
        private void btnEditProducts_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            UpdateDeleteProduct("U");
        }

        /// <summary>
        /// strCheck "D" deletes and any other value updates. Both paths read the edit boxes, not
        /// the grid, and the selected row only has to exist. The boxes are cleared afterwards
        /// whatever the outcome.
        /// </summary>
        private void UpdateDeleteProduct(string strCheck)
        {
            int iSelectedRows = -1;

            DataGridViewSelectedRowCollection rowCounts = dGvProducts.SelectedRows;
            foreach (DataGridViewRow r in rowCounts)
            {
                iSelectedRows = r.Index;
            }
            // Nothing happens without a selected product row.
            if (iSelectedRows == -1)
                return;
         
            string strCmd = string.Empty;
            string date = dTPProduct.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string gubun = GetRadio(gBxProductGubun);
            string item = tBxProduct.Text;
            string spec = tBxProductSpec.Text;
            string label = tBxProductLabel.Text;
            string warehouse = tBxProductWareHouse.Text;
            string weight = tBxProductWeight.Text;
            string price = tBxProductPrice.Text;

            if (strCheck == "D")
            {
                // The delete must match item, label and weight from the boxes, so editing any of
                // them after clicking a row can make it match nothing.
                strCmd = "DELETE FROM TB_Products WHERE item = @item AND label = @label AND weight = @weight";

                SqlCommand cmdDelete = new SqlCommand(strCmd, Conn);
                cmdDelete.Parameters.AddWithValue("@item", item);
                cmdDelete.Parameters.AddWithValue("@label", label);
                cmdDelete.Parameters.AddWithValue("@weight", weight);
                int iTotRows = cmdDelete.ExecuteNonQuery();
                // The grid is reloaded only when exactly one row was affected; zero rows, or
                // several duplicates, leave it as shown.
                if (iTotRows == 1)
                {
                    gridProductsInit();
                    gridProductsLoad(string.Empty, null, null);
                }
            }
            else
            {
                // The row is found by gStrLabel, the label remembered when a grid row was clicked,
                // so changing the label box renames that row's label.
                strCmd = "UPDATE TB_Products SET date = @date,item = @item, weight = @weight, spec = @spec, gubun = @gubun, price = @price, warehouse = @warehouse, label = @label WHERE label = @oldLabel ";

                SqlCommand cmdUpdate = new SqlCommand(strCmd, Conn);
                cmdUpdate.Parameters.AddWithValue("@date", date);
                cmdUpdate.Parameters.AddWithValue("@item", item);
                cmdUpdate.Parameters.AddWithValue("@weight", weight);
                cmdUpdate.Parameters.AddWithValue("@spec", spec);
                cmdUpdate.Parameters.AddWithValue("@gubun", gubun ?? string.Empty);
                cmdUpdate.Parameters.AddWithValue("@price", price);
                cmdUpdate.Parameters.AddWithValue("@warehouse", warehouse);
                cmdUpdate.Parameters.AddWithValue("@label", label);
                // When no row has been clicked yet, gStrLabel is null, so an empty string is used
                // and the update matches only rows with an empty label.
                cmdUpdate.Parameters.AddWithValue("@oldLabel", gStrLabel ?? string.Empty);
                int iTotRows = cmdUpdate.ExecuteNonQuery();
                if (iTotRows == 1)
                {
                    gridProductsInit();
                    gridProductsLoad(string.Empty, null, null);
                }
            }

            // The edit boxes are reset and the label box is enabled again after either path.
            dTPProduct.Value = DateTime.Now;
            tBxProduct.Text = string.Empty;
            tBxProductSpec.Text = string.Empty;
            tBxProductLabel.Text = string.Empty;
            tBxProductWareHouse.Text = string.Empty;
            tBxProductWeight.Text = string.Empty;
            tBxProductPrice.Text = string.Empty;
            tBxProductLabel.Enabled = true;  // do not confuse dblclick of this label 

        }

        /// <summary>
        /// Loads the clicked product row into the edit boxes and remembers its label in gStrLabel
        /// for a later update.
        /// </summary>
        private void dGvProducts_Click(object sender, EventArgs e)
        {

            int iSelectedRows = -1;

            DataGridViewSelectedRowCollection rowCounts = dGvProducts.SelectedRows;
            foreach (DataGridViewRow r in rowCounts)
            {
                iSelectedRows = r.Index;
            }
            if (iSelectedRows == -1) return;

            
            string datetime = dGvProducts.Rows[iSelectedRows].Cells[1].FormattedValue.ToString();
            string gubun = dGvProducts.Rows[iSelectedRows].Cells[2].FormattedValue.ToString();
            // Column 2 holds the gubun text, and the radio button with the same text gets checked.
            CheckRadio(gBxProductGubun, gubun);

            string item = dGvProducts.Rows[iSelectedRows].Cells[3].FormattedValue.ToString();
            // Column 4 is kept in gStrLabel as the key UpdateDeleteProduct uses to find the row.
            gStrLabel = dGvProducts.Rows[iSelectedRows].Cells[4].FormattedValue.ToString();
            string weight = dGvProducts.Rows[iSelectedRows].Cells[5].FormattedValue.ToString();
            string price = dGvProducts.Rows[iSelectedRows].Cells[6].FormattedValue.ToString();

            // The boxes are filled from their own columns; the grid shows no spec, so that box
            // is cleared.
            DateTime dtProduct;
            // A date that does not parse leaves the picker at its current value.
            if (DateTime.TryParse(datetime, out dtProduct)) dTPProduct.Value = dtProduct;
            tBxProduct.Text = item;
            tBxProductSpec.Text = string.Empty;
            tBxProductLabel.Text = gStrLabel;
            tBxProductWeight.Text = weight;
            tBxProductPrice.Text = price;


        }

        /// <summary>
        /// Clears the edit boxes only; gStrLabel keeps the label of the last clicked row.
        /// </summary>
        private void btnProductInit_Click(object sender, EventArgs e)
        {
            dTPProduct.Value = DateTime.Now;
            tBxProduct.Text = string.Empty;
            tBxProductSpec.Text = string.Empty;
            tBxProductLabel.Text = string.Empty;
            tBxProductWareHouse.Text = string.Empty;
            tBxProductWeight.Text = string.Empty;
            tBxProductPrice.Text = string.Empty;
        }

        
        private void btnAllWeight_Click(object sender, EventArgs e)
        {
            // Reloads the label grid with both filter arguments empty.
            gridLabelsInit();
            gridLabelsLoad(string.Empty, string.Empty);

        }
    }
   
    #endregion
}
