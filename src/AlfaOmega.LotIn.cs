/*
 * Runs the lot-in screen of the form. Bags are fed from stock into a production lot from the grid,
 * by barcode scan, or by editing a grid cell, and bags are marked as mixed. Each feed first
 * updates the bag's lotinweight and stock in TB_Weight, then logs a TB_LotinHis row only if that
 * update hit a row, and then ties the lot to the chosen half product through addProduct and
 * updateProducts. btnLotinBcr_Click opens a modal ShowBcr dialog, whose TextSend event calls
 * sub_getText1; that handler sets bLotinFlag, which decides whether the grids reload once the
 * dialog closes. btnSaveProducts_Click stores a lot's output amounts and adds only their change
 * since the last save to TB_ProductSum and to the rework stock row. Every command runs on
 * Login.Conn, which must already be open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// Sends every value as a string, turning null into an empty string. AddWithValue infers
        /// the parameter type from the .NET value, so numeric columns receive text that SQL Server
        /// must convert; an empty string is sent rather than DBNull.
        /// </summary>
        private static void AddSqlParam(SqlCommand command, string name, string value)
        {
            command.Parameters.AddWithValue(name, value ?? string.Empty);
        }

        // LOTIN 공정 처리
        private void processLotIn(int iRowIndex)
        {
            // Applies the amount typed into a bag's "현투입" cell. Example: weight 1000, stock 700
            // and typed 200 give already fed 300, new total 500 and new stock 500. The bag row is
            // updated, the grid cells are rewritten and a history row is added.
            try
            {
                string strSql = string.Empty;
                string strLotinDate, strDate, strDir, strLabel, strItem, strWeight, strStock;

                DateTime today = DateTime.Now;
                today = today.AddDays(0);
                strLotinDate = today.ToString("yyyy-MM-dd HH:mm:ss");

                strDate = string.Empty;
                strLabel = string.Empty;
                strDir = string.Empty;
                strItem = string.Empty;
                strWeight = string.Empty;
                strStock = string.Empty;

                // The row and column come from the grid's current cell, so the method acts on
                // whichever cell has focus when it is called.
                int iColIdx = dGvLotIn.CurrentCell.ColumnIndex;
                int iRowIdx = dGvLotIn.CurrentCell.RowIndex;

                // Any other column leaves the method without reading or writing anything.
                if (dGvLotIn.Columns[iColIdx].HeaderText == "현투입")
                {
                    strDate = dGvLotIn.Rows[iRowIdx].Cells[1].FormattedValue.ToString();
                    strDir = dGvLotIn.Rows[iRowIdx].Cells[2].FormattedValue.ToString();
                    strLabel = dGvLotIn.Rows[iRowIdx].Cells[3].FormattedValue.ToString();
                    strItem = dGvLotIn.Rows[iRowIdx].Cells[4].FormattedValue.ToString();
                    // The grid shows weights with thousands separators, so "1,250" is read as 1250.
                    strWeight = dGvLotIn.Rows[iRowIdx].Cells[5].FormattedValue.ToString().Replace(",", "");
                    // Cell 6 holds the amount typed for this feed, and cell 8 holds the bag's
                    // current stock with its commas removed.
                    string strReg = dGvLotIn.Rows[iRowIdx].Cells[6].FormattedValue.ToString();
                    string strLotNow = dGvLotIn.Rows[iRowIdx].Cells[8].FormattedValue.ToString().Replace(",", "");
                    // A blank entry means nothing was typed, so nothing is written.
                    if (string.IsNullOrWhiteSpace(strReg)) return;
                    // Weight minus stock is the amount already fed before this entry.
                    string strAfter = (int.Parse(strWeight) - int.Parse(strLotNow)).ToString();
                    // The new running total is the typed amount plus what was already fed.
                    string strTotal = (int.Parse(strReg) + int.Parse(strAfter)).ToString();
                    // The new stock is the bag weight minus the new total, which equals the old
                    // stock minus the typed amount.
                    strStock = (int.Parse(strWeight) - int.Parse(strTotal)).ToString();

                    // An amount larger than the stock before it leaves a negative stock, and nothing
                    // is written. In that example 20 goes through.
                    if (int.Parse(strStock) < 0)
                    {
                        return;
                    }

                    // lotinweight stores the running total and stock stores what remains, so the
                    // two always add up to the bag weight.
                    strSql = "UPDATE TB_Weight SET lotinweight = @lotinweight, stock = @stock where label = @label";
                    SqlCommand command = new SqlCommand(strSql, Login.Conn);
                    AddSqlParam(command, "@lotinweight", strTotal);
                    AddSqlParam(command, "@stock", strStock);
                    AddSqlParam(command, "@label", strLabel);
                    int result = command.ExecuteNonQuery();
                    // The grid and the history change only when a TB_Weight row with this label
                    // was updated.
                    if (result > 0)
                    {
                        // This writes into the current column and the two columns to its right, so
                        // the grid needs the total and stock columns directly after "현투입".
                        dGvLotIn[iColIdx, iRowIdx].Value = strReg;
                        dGvLotIn[iColIdx + 1, iRowIdx].Value = strTotal;
                        dGvLotIn[iColIdx + 2, iRowIdx].Value = strStock;

                        // Unlike TB_Weight, the history row stores this entry's amount as
                        // lotinweight, with the stock left after it.
                        strSql = "INSERT INTO TB_LotinHis (date, supplier, label, item, weight, lotinweight, stock, lotindate, site) VALUES(" +
                        "@date, " +
                        "@supplier, " +
                        "@label, " +
                        "@item, " +
                        "@weight, " +
                        "@lotinweight, " +
                        "@stock, " +
                        "@lotindate, " +
                        "@site" + ");";

                        command = new SqlCommand(strSql, Login.Conn);
                        AddSqlParam(command, "@date", strDate);
                        AddSqlParam(command, "@supplier", strDir);
                        AddSqlParam(command, "@label", strLabel);
                        AddSqlParam(command, "@item", strItem);
                        AddSqlParam(command, "@weight", strWeight);
                        AddSqlParam(command, "@lotinweight", strReg);
                        AddSqlParam(command, "@stock", strStock);
                        AddSqlParam(command, "@lotindate", strLotinDate);
                        AddSqlParam(command, "@site", Login.gStrSite);
                        command.ExecuteNonQuery();


                        // The history grid is rebuilt with an empty filter so the new row shows.
                        gridLotInHisInit();
                        gridLotInHisLoad(string.Empty);
                    }
                }
            }
            catch (Exception)
            {

                // Parse and SQL errors reach the caller unchanged. A non-numeric cell raises a
                // FormatException from int.Parse before any SQL runs.
                throw;
            }
        }

        /// <summary>
        /// Opens the barcode dialog for bags fed into production and refreshes the screen
        /// afterwards if any barcodes were handled.
        /// </summary>
        private void btnLotinBcr_Click(object sender, EventArgs e)
        {
            string strDate, strDateTo;

            DateTime today = DateTime.Now;
            today = today.AddDays(0);
            // The refresh range runs from today to tomorrow, so the whole of today is included.
            strDate = today.ToString("yyyy-MM-dd");

            today = DateTime.Now;
            today = today.AddDays(1);
            strDateTo = today.ToString("yyyy-MM-dd");

            // This mode flag is set before the dialog opens, so shared code reading it sees "L"
            // while the scans are handled.
            gLotinDirShipByBcr = "L";

            // The "L" argument comes back as gubun in sub_getText1, which picks the lot-in branch.
            // The current production lot text is passed along with it.
            bcrForm = new ShowBcr(Login.gStrSite, "생산투입마대", "TB_Weight", "L",tBxCurrentPLot.Text);
            bcrForm.TextSend += new ShowBcr.page_sub_EventHandler(sub_getText1);
            // ShowDialog blocks until the dialog closes. sub_getText1 runs during that time and
            // sets bLotinFlag.
            bcrForm.ShowDialog();

            // The grids reload only if the "L" branch ran. gStrCarLot and gStrItem keep whatever
            // an earlier grid click stored.
            if (bLotinFlag)
            {
                gridbyDayInit();
                gridbyDayLoad(string.Empty, strDate, strDateTo);

                gridbyItemsInit();
                gridbyItemsLoad(gStrCarLot, strDate, strDateTo);

                gridLotInInit();
                gridLotInLoad(gStrCarLot, gStrItem, strDateTo);

                gridLotInit();

                gridLotInHisInit();
                gridLotInHisLoad(string.Empty, strDate, strDateTo);
            }


            // The last production lot is reloaded whether or not anything was scanned.
            loadLastPlot();

            // The flag is cleared so the next dialog that handles no barcodes does not trigger a
            // reload.
            bLotinFlag = false;
        }

        /// <summary>
        /// Receives the barcodes scanned in ShowBcr. The gubun code picks the action: "L" feeds
        /// bags, "D" ships directly and "M" marks bags as mixed. Any other code does nothing.
        /// </summary>
        public void sub_getText1(string gubun, List<string> bcrlist)
        {
            if (gubun == "L")
            {
                // Each barcode is fed with an empty slice, which means the whole remaining stock.
                // A barcode that fails a check shows its own message box and the loop goes on.
                foreach (string strbcr in bcrlist)
                {
                    // 생산투입마대 바코드 읽기
                    lotinWithBarcode(strbcr,string.Empty);
                }
                // The flag is set even if every barcode was rejected, so the caller still reloads
                // its grids.
                bLotinFlag = true;
                return;
            }

            if (gubun == "D")
            {
                foreach (string strbcr in bcrlist)
                {
                    // 바로출하 바코드 읽기 - 반제품, 폐기,
                    DirCarrierByBcr(strbcr);
                }
                bDirectFlag = true;
                return;
            }

            if (gubun == "M")
            {
                // When several rows are selected, the last one the loop visits is used; -1 means
                // none is selected.
                int irow = -1;
                DataGridViewSelectedRowCollection rows = dGvMixLot2.SelectedRows;
                foreach (DataGridViewRow row in rows)
                { irow = row.Index; };

                if (irow == -1)
                {
                    MessageBox.Show("혼합구성로트를 선택해 주세요.!!!");
                    return;
                }
                // The mixing lot comes from cell 1 of the selected row and is passed with each
                // barcode.
                string strPlot = dGvMixLot2.Rows[irow].Cells[1].FormattedValue.ToString();

                foreach (string strbcr in bcrlist)
                {
                    MixinWithBarcode(strbcr, strPlot);
                }

                // bMixinFlag is set only after a mixing lot was selected; the early return leaves
                // it unchanged.
                bMixinFlag = true;
            }
        }

        /// <summary>
        /// Feeds the selected grid rows into a production lot, or feeds one bag when an 8-character
        /// label is typed. Access needs the "admin" login or the "TEST" site, and a half product
        /// must be chosen first.
        /// </summary>
        private void btnLotin3_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST") { MessageBox.Show("권한이 없습니다."); return; }

            string strHalfProduct = tBxLotinProd.Text;
            if (string.IsNullOrWhiteSpace(strHalfProduct)) { MessageBox.Show("생산제품(반제품)을 선택해 주세요 !!! "); return; }


            string strSql = string.Empty;
            // The refresh range starts at this fixed date and ends tomorrow.
            string strFrom = "2025-01-01";
            DateTime today = DateTime.Now;
            today = today.AddDays(1);
            string strTo = today.ToString("yyyy-MM-dd");

            // An 8-character entry is joined to the label prefix and fed as a whole bag, exactly
            // as if it had been scanned. The grids then reload and the selected rows are ignored.
            if (!string.IsNullOrWhiteSpace(txtboxLabel.Text) && txtboxLabel.Text.Length == 8)
            {
                // Example: with prefix text "AB" and an entry of "12345678", the label looked up
                // is "AB12345678".
                string strbcr = lblLabelKeyIn.Text + txtboxLabel.Text;
                lotinWithBarcode(strbcr, string.Empty);

                txtboxLabel.Text = string.Empty;

                gridbyDayInit();
                gridbyDayLoad(string.Empty, strFrom, strTo);

                gridbyItemsInit();
                gridbyItemsLoad(gStrCarLot, strFrom, strTo);

                gridLotInInit();
                gridLotInLoad(gStrCarLot, gStrItem, strTo);

                gridLotInit();

                gridLotInHisInit();
                gridLotInHisLoad(string.Empty, strFrom, strTo);

                return;
            }

            // An entry of any length other than 8 or 13 is cleared without a message. An empty box
            // or a 13-character entry goes on to the selected-row path.
            if (!string.IsNullOrWhiteSpace(txtboxLabel.Text) && txtboxLabel.Text.Length != 13) { txtboxLabel.Text = string.Empty;  return; }

            // The new-row placeholder is left out here, and this array is used only to check that
            // at least one row is selected.
            DataGridViewRow[] checkedRows = dGvLotIn.SelectedRows
                                            .OfType<DataGridViewRow>()
                                            .Where(row => !row.IsNewRow)
                                            .ToArray();
            if (checkedRows.Count() == 0) { MessageBox.Show("생산 투입할 마대를 선택해 주세요."); return; }

            // makePLot returns the sentinel "CP" to stop without a message and "NonSel" when no
            // production lot is selected. Any other value is used as the lot code.
            string strPLot = makePLot();
            if (strPLot == "CP") return;
            if (strPLot == "NonSel") { MessageBox.Show("생산로트를 선택해 주세요 !!!"); return; }


            // Each selected row is handled on its own, so rows that are skipped or fail to update
            // do not stop the others.
            foreach (DataGridViewRow datarow in dGvLotIn.SelectedRows)
            {
                string d_strDate = datarow.Cells[1].Value.ToString(); // 입고일자
                string d_strSupplier = datarow.Cells[2].Value.ToString();  // 공급사
                string d_strLabel = datarow.Cells[3].Value.ToString(); // 바코드
                string d_strItem = datarow.Cells[4].Value.ToString(); // 품목
                // The weight and stock cells show thousands separators, so commas are removed
                // before they are parsed.
                string d_strWeight = datarow.Cells[5].Value.ToString().Replace(",",""); // 입고량
                string d_strInPut = datarow.Cells[6].Value.ToString(); // 입력량
                string d_strInLotin = datarow.Cells[7].Value.ToString();    // 투입량
                if (string.IsNullOrWhiteSpace(d_strInLotin)) d_strInLotin = "0";
                string d_strInStock = datarow.Cells[8].Value.ToString().Replace(",", ""); // 재고

                DateTime oToday = DateTime.Now;
                oToday = oToday.AddDays(0);
                string d_strLastInPutDate = oToday.ToString("yyyy-MM-dd HH:mm:ss"); // 생산투입 날짜
                // The feed time is taken from the dTPLotIn picker and replaces the current time
                // set just before it.
                oToday = dTPLotIn.Value;
                d_strLastInPutDate = oToday.ToString("yyyy-MM-dd HH:mm:ss"); // 생산투입 날짜 

                if (string.IsNullOrWhiteSpace(d_strInPut)) d_strInPut = "0";

                // An amount larger than the stock skips the row with no message. So does a stock
                // that is empty or "0".
                if(int.Parse(d_strInPut) > int.Parse(d_strInStock)) { continue; } 

                if (string.IsNullOrWhiteSpace(d_strInStock) || d_strInStock == "0") { continue; } 

                // 입력값이 없으면 (입력값이 "0"이거나 빈값이면) => 재고량만큼 투입하기
                d_strInPut = (d_strInPut == "0" || string.IsNullOrWhiteSpace(d_strInPut)) ? d_strInStock : d_strInPut;

                // Example: fed 300, stock 500 and typed 200 give a total fed of 500 and a stock of
                // 300. With nothing typed, the full 500 is fed and stock becomes "0".
                d_strInLotin = (int.Parse(d_strInLotin) + int.Parse(d_strInPut)).ToString();
                d_strInStock = (d_strInStock == d_strInPut) ? "0" : (int.Parse(d_strInStock) - int.Parse(d_strInPut)).ToString();
                strSql = "UPDATE TB_Weight SET lotinweight = @lotinweight, stock = @stock, plot = @plot, lotindate = @lotindate where label = @label";

                SqlCommand command = new SqlCommand(strSql, Login.Conn);
                AddSqlParam(command, "@lotinweight", d_strInLotin);
                AddSqlParam(command, "@stock", d_strInStock);
                AddSqlParam(command, "@plot", strPLot);
                AddSqlParam(command, "@lotindate", d_strLastInPutDate);
                AddSqlParam(command, "@label", d_strLabel);
                // The history row and product links are written only if the bag row was updated.
                if (command.ExecuteNonQuery() > 0)
                {
                    // The history stores this row's amount rather than the running total, together
                    // with the stock it leaves and the lot code.
                    strSql = "INSERT INTO TB_LotinHis (date, supplier, label, item, weight, lotinweight, stock, lotindate, site, plot) VALUES(" +
                                "@date, " +
                                "@supplier, " +
                                "@label, " +
                                "@item, " +
                                "@weight, " +
                                "@lotinweight, " +
                                "@stock, " +
                                "@lotindate, " +
                                "@site, " +
                                "@plot);";
                    command = new SqlCommand(strSql, Login.Conn);
                    AddSqlParam(command, "@date", d_strDate);
                    AddSqlParam(command, "@supplier", d_strSupplier);
                    AddSqlParam(command, "@label", d_strLabel);
                    AddSqlParam(command, "@item", d_strItem);
                    AddSqlParam(command, "@weight", d_strWeight);
                    AddSqlParam(command, "@lotinweight", d_strInPut);
                    AddSqlParam(command, "@stock", d_strInStock);
                    AddSqlParam(command, "@lotindate", d_strLastInPutDate);
                    AddSqlParam(command, "@site", Login.gStrSite);
                    AddSqlParam(command, "@plot", strPLot);
                    if (command.ExecuteNonQuery() > 0)
                    {
                        // updateProducts receives this feed's amount, as on the barcode path.
                        updateProducts(d_strDate, strPLot, d_strInPut);
                        // addProduct creates the TB_ProductList row for the lot if it is missing,
                        // or else sets its item to the chosen half product.
                        addProduct(strPLot, strHalfProduct);
                    }
                }
            }




            // All five grids reload once after the loop, not once for each row.
            gridbyDayInit();
            gridbyDayLoad(string.Empty, strFrom, strTo);

            gridbyItemsInit();
            gridbyItemsLoad(gStrCarLot, strFrom, strTo);

            gridLotInInit();
            gridLotInLoad(gStrCarLot, gStrItem, strTo);

            gridLotInit();

            gridLotInHisInit();
            gridLotInHisLoad(string.Empty, strFrom, strTo);

            // The lot just used becomes the current lot shown on screen, and its product is
            // reloaded.
            tBxCurrentPLot.Text = strPLot;
            loadLastProd(strPLot);
        }

        // 바코드 읽어 마대투입
        private void lotinWithBarcode(string bcr, string weightSlice)
        {
            // Feeds one bag by label. An empty weightSlice feeds the whole remaining stock;
            // otherwise it is the amount to feed. The same checks as the grid path run first:
            // access, half product and a valid production lot.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST") { MessageBox.Show("권한이 없습니다."); return; }

            string strHalfProduct = tBxLotinProd.Text;
            if (string.IsNullOrWhiteSpace(strHalfProduct)) { MessageBox.Show("생산제품(반제품)을 선택해 주세요 !!! "); return; }


            string strSql = string.Empty;

            string strPLot = makePLot();
            if (strPLot == "CP") return;
            if (strPLot == "NonSel") { MessageBox.Show("생산로트를 선택해 주세요 !!!"); return; }

            // weightSlice is overwritten below with the running total, so this copy keeps the
            // amount as it was passed in.
            string wSlice = weightSlice;


            string d_strDate = string.Empty;
            string d_strSupplier = string.Empty;
            string d_strItem = string.Empty;
            string d_strWeight = string.Empty;
            string d_strInStock = string.Empty;
            string d_strInLotin = string.Empty;

            // Fields start empty, and a label with no matching row leaves the weight empty, which
            // the check below catches.
            strSql = "SELECT date, supplier, item, label, weight, stock, lotinweight FROM TB_Weight WHERE label = @label ";
            SqlCommand cmd = new SqlCommand(strSql, Login.Conn);
            AddSqlParam(cmd, "@label", bcr);
            SqlDataReader data = cmd.ExecuteReader();
            // If several rows share the label, the values from the last row read are used.
            while (data.Read())
            {
                d_strDate = data[0].ToString(); // 입고일자
                d_strSupplier = data[1].ToString();  // 공급사
                d_strItem = data[2].ToString(); // 품목
                d_strWeight = data[4].ToString(); // 입고량
                d_strInStock = data[5].ToString(); // 잔여
                d_strInLotin = data[6].ToString(); // 투입량
            }
            // The reader must be closed before the next command runs on the same connection.
            data.Close();

            if (string.IsNullOrWhiteSpace(d_strWeight)) { MessageBox.Show("시스템에 없는 바코드 입니다."); return;  }

            DateTime oToday = DateTime.Now;
            oToday = oToday.AddDays(0);
            string strTime = oToday.ToString("yyyy-MM-dd HH:mm:ss");
            // The feed time comes from the dTPLotIn picker, not from the clock.
            oToday = dTPLotIn.Value;
            strTime = oToday.ToString("yyyy-MM-dd HH:mm:ss");

            string d_strLotin = string.Empty;

            if (weightSlice == string.Empty)
            {
                // The whole-stock feed is done in SQL: the old stock is added to the fed amount and
                // stock becomes 0. The stock != '0' filter means a bag already emptied updates no
                // row, so it is neither logged nor counted again.
                strSql = "UPDATE TB_Weight SET lotinweight = CONVERT(int, lotinweight) + CONVERT(int, stock), stock = 0, plot = @plot, lotindate = @lotindate where label = @label AND stock != '0' ";
            }
            else
            {
                // Example: stock 700, already fed 300 and a slice of 150 give a new stock of 550,
                // and weightSlice becomes the new total of 450.
                d_strLotin = (int.Parse(d_strInStock) - int.Parse(weightSlice)).ToString();
                weightSlice = (int.Parse(d_strInLotin) + int.Parse(weightSlice)).ToString();
                strSql = "UPDATE TB_Weight SET lotinweight = @lotinweight, stock = @stock, plot = @plot, lotindate = @lotindate where label = @label AND stock != '0' ";
            }

            cmd = new SqlCommand(strSql, Login.Conn);
            // On the whole-stock path these two parameters carry empty strings that the statement
            // does not use.
            AddSqlParam(cmd, "@lotinweight", weightSlice);
            AddSqlParam(cmd, "@stock", d_strLotin);
            AddSqlParam(cmd, "@plot", strPLot);
            AddSqlParam(cmd, "@lotindate", strTime);
            AddSqlParam(cmd, "@label", bcr);

            // No row is updated when the label's stock is already '0', so that bag adds no history
            // row and no product update.
            if (cmd.ExecuteNonQuery() > 0)
            {
                // weightSlice is still empty only on the whole-stock path, because the slice path
                // replaced it with the total.
                if (weightSlice == string.Empty)
                {
                    // For a whole-stock feed the history logs the stock it held as the fed
                    // amount, with stock 0.
                    strSql = "INSERT INTO TB_LotinHis (date, supplier, label, item, weight, lotinweight, stock, lotindate, site, plot) VALUES(" +
                                "@date, " +
                                "@supplier, " +
                                "@label, " +
                                "@item, " +
                                "@weight, " +
                                "@lotinweight, " +
                                "0, " +
                                "@lotindate, " +
                                "@site, " +
                                "@plot);";
                }
                else
                {
                    strSql = "INSERT INTO TB_LotinHis (date, supplier, label, item, weight, lotinweight, stock, lotindate, site, plot) VALUES(" +
                                "@date, " +
                                "@supplier, " +
                                "@label, " +
                                "@item, " +
                                "@weight, " +
                                "@lotinweight, " +
                                "@stock, " +
                                "@lotindate, " +
                                "@site, " +
                                "@plot);";
                }
                // The history row reuses the values read from TB_Weight, so it records the bag's
                // receipt date, supplier, item and weight.
                cmd = new SqlCommand(strSql, Login.Conn);
                AddSqlParam(cmd, "@date", d_strDate);
                AddSqlParam(cmd, "@supplier", d_strSupplier);
                AddSqlParam(cmd, "@label", bcr);
                AddSqlParam(cmd, "@item", d_strItem);
                AddSqlParam(cmd, "@weight", d_strWeight);
                // wSlice keeps the slice as passed in, so history records this feed and not the
                // running total; a whole-stock feed records the stock it took.
                string d_strFed = wSlice == string.Empty ? d_strInStock : wSlice;
                AddSqlParam(cmd, "@lotinweight", d_strFed);
                AddSqlParam(cmd, "@stock", d_strLotin);
                AddSqlParam(cmd, "@lotindate", strTime);
                AddSqlParam(cmd, "@site", Login.gStrSite);
                AddSqlParam(cmd, "@plot", strPLot);
                if (cmd.ExecuteNonQuery() > 0)
                {
                    // addProduct runs before updateProducts here, which is the reverse of the grid
                    // path. The lot's input grows by the amount fed: the slice, or the whole stock.
                    addProduct(strPLot, strHalfProduct);
                    updateProducts(d_strDate, strPLot, d_strFed);
                }
            }


            // The history grid reloads from a fixed start date to a year ahead, whether or not
            // anything was fed.
            string strDate = "2024-01-01";

            DateTime today = DateTime.Now;
            today = today.AddDays(365);
            string strDateTo = today.ToString("yyyy-MM-dd");

            gridLotInHisInit();
            gridLotInHisLoad(string.Empty, strDate, strDateTo);
        }


        // 마대혼합
        private void MixinWithBarcode(string bcr,  string strTemp)
        {
            // Marks a scanned bag as mixed in both TB_ProductBag and TB_Mix with the current time.
            // strTemp is not used in the statements.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST") { MessageBox.Show("권한이 없습니다."); return; }

            string strSql = string.Empty;
            DateTime today = DateTime.Now;
            today = today.AddDays(0);
            string strTime = today.ToString("yyyy-MM-dd HH:mm:ss");

            // Both UPDATE statements go in one batch. Each changes only rows whose check flag is
            // still 'N', so scanning the same bag again keeps its first mdate.
            strSql = "UPDATE TB_ProductBag SET [check] = 'Y', mdate = @mdate where label = @label AND [check] = 'N' ; " +
                    "UPDATE TB_Mix SET [check] = 'Y', mdate = @mdate where label = @label AND [check] = 'N' ; ";
             SqlCommand command = new SqlCommand(strSql, Login.Conn);
             AddSqlParam(command, "@mdate", strTime);
             AddSqlParam(command, "@label", bcr);
             // The row count is not checked, so a label that matches neither table gives no
             // message.
             command.ExecuteNonQuery();
        }

        private void btnSup_Click(object sender, EventArgs e)
        {
            // 초기화
            gridLotInInit();
            // An empty filter reloads the lot-in grid with no supplier filter.
            gridLotInLoad(string.Empty);
        }

        /// <summary>
        /// Takes the value in cell 2 of the last selected date row and loads its items.
        /// </summary>
        private void dGvbyDate_Click(object sender, EventArgs e)
        {
            int irow = -1;
            DataGridViewSelectedRowCollection rows = dGvbyDate.SelectedRows;
            foreach (DataGridViewRow row in rows)
            { irow = row.Index; };

            if (irow == -1) return;

            string strComCode = dGvbyDate.Rows[irow].Cells[2].FormattedValue.ToString();
            // gStrCarLot is shared state, and the later lot-in and refresh loads filter by it.
            gStrCarLot = strComCode;


            // 초기화
            gridbyItemsInit();
            gridbyItemsLoad(strComCode);
        }

        private void btnDelIn_Click(object sender, EventArgs e)
        {
            // Only the "admin" login may delete; the "TEST" site exception used by the other
            // buttons does not apply here.
            if (Login.mng_id != "admin") { MessageBox.Show("권한이 없습니다."); return; }

            int irow = -1;
            DataGridViewSelectedRowCollection rows = dGvMtrl.SelectedRows;
            foreach (DataGridViewRow row in rows)
            { irow = row.Index; };

            if (irow == -1) return;

            // Deleting by label removes every TB_Weight row carrying that label.
            string strLabel = dGvMtrl.Rows[irow].Cells[3].FormattedValue.ToString();
            string strSql = "DELETE FROM TB_Weight WHERE label = @label";
            SqlCommand command = new SqlCommand(strSql, Login.Conn);
            AddSqlParam(command, "@label", strLabel);
            // The incoming grid reloads only if a row was deleted, filtered to the deleted label.
            if (command.ExecuteNonQuery() > 0)
            {
                gridIncomingInit();
                gridIncomingtLoad(strLabel);
            }
        }

        private void btnSelForwarding_Click(object sender, EventArgs e)
        {
            // gStrGubun records that the selection is for shipping, for when sub_getText receives
            // the chosen customer.
            gStrGubun = "출고";
            Selector page_sub = new Selector("출고처선택", "TB_Customer", "매출처", string.Empty);
            page_sub.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            page_sub.ShowDialog();
        }


        private void dGvLotIn_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

        }

        /// <summary>
        /// Saves a lot's output amounts into TB_ProductList and applies only their change to the
        /// per-item totals in TB_ProductSum and to the item's rework stock row. Access needs the
        /// "admin" login or the "TEST" site, and it needs a lot in gStrPlot and a product name.
        /// </summary>
        private void btnSaveProducts_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST") { MessageBox.Show("권한이 없습니다."); return; }

            if (string.IsNullOrWhiteSpace(gStrPlot)) { MessageBox.Show("생산량을 등록 또는 수정할 생산로트를 클릭해 주세요."); return; }

            int iTot = 0;
            
            int i12up = 0;
            int i12down = 0;
            int iDrum12 = 0;
            int iAlHigh = 0;
            int iAlLow = 0;
            int iFe = 0;
            int iMFe = 0;
            int iRework = 0;
            int iZinc = 0;
            int iCap = 0;

            string strTime = dTPProduct.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strProduct = tBxcPcbProd.Text;
            if (string.IsNullOrWhiteSpace(strProduct)) { MessageBox.Show("제품명을 선택해 주세요."); return; }

            string str12up = tBx12piup.Text;
            // TryParse leaves 0 in the integer when the text is blank or not a number, so such
            // fields count as zero.
            int.TryParse(str12up, out i12up);
            string str12down = tBx12pidown.Text;
            int.TryParse(str12down, out i12down);
            string str12Drum = tBx12pidrum.Text;
            int.TryParse(str12Drum, out iDrum12);
            string strAlHigh = tBxAlHigh.Text;
            int.TryParse(strAlHigh, out iAlHigh);
            string strAlLow = tBxAlLow.Text;
            int.TryParse(strAlLow, out iAlLow);
            string strFe = tBxFe.Text;
            int.TryParse(strFe, out iFe);
            string strMFe = tBxMagnet.Text;
            int.TryParse(strMFe, out iMFe);
            string strZinc = tBxZinc.Text;
            int.TryParse(strZinc, out iZinc);
            string strCap = tBxCap.Text;
            int.TryParse(strCap, out iCap);
            string strReWork = tBxReWork.Text;
            int.TryParse(strReWork, out iRework);


            // iTot sums all ten output amounts, including magnet iron and rework.
            iTot = i12up + i12down + iDrum12 + iAlHigh + iAlLow + iFe + iZinc + iCap + iMFe + iRework;
            // The cost is built from gProdCost, gLotinWeight and iTot, shown in tBxProdCost, and
            // written with the "N" format into both branches of the TB_ProductList merge.
            float fCost = gProdCost / gLotinWeight / (iTot / gLotinWeight);
            tBxProdCost.Text = fCost.ToString();

            // Blank boxes are sent as "0" for these eight fields. str12up and str12down are sent
            // exactly as typed.
            strAlLow = string.IsNullOrWhiteSpace(tBxAlLow.Text) ? "0" : tBxAlLow.Text;
            strAlHigh = string.IsNullOrWhiteSpace(tBxAlHigh.Text) ? "0" : tBxAlHigh.Text;
            strFe = string.IsNullOrWhiteSpace(tBxFe.Text) ? "0" : tBxFe.Text;
            strCap = string.IsNullOrWhiteSpace(tBxCap.Text) ? "0" : tBxCap.Text;
            strZinc = string.IsNullOrWhiteSpace(tBxZinc.Text) ? "0" : tBxZinc.Text;
            strMFe = string.IsNullOrWhiteSpace(tBxMagnet.Text) ? "0" : tBxMagnet.Text; ;
            strReWork = string.IsNullOrWhiteSpace(tBxReWork.Text) ? "0" : tBxReWork.Text;
            str12Drum = string.IsNullOrWhiteSpace(tBx12pidrum.Text) ? "0" : tBx12pidrum.Text;

            try
            {
                string strQuery = string.Empty;

                // Reads the amounts already stored for this item and lot, with a NULL rework read
                // as '0', so the new values can be turned into changes.
                strQuery = "SELECT pi12up,pi12down,pi12downdrum, allow,alhigh,fe,magnetfe,capacitor,zinc, IIF(rework IS NULL, '0', rework) rework From TB_ProductList WHERE item = @item AND plot = @plot ";

                SqlCommand cmd2 = new SqlCommand(strQuery, Login.Conn);
                AddSqlParam(cmd2, "@item", strProduct);
                AddSqlParam(cmd2, "@plot", gStrPlot);
                SqlDataReader data = cmd2.ExecuteReader();

                if (data.HasRows)
                {

                    while (data.Read())
                    {
                        // Subtracting the stored amounts turns each integer into a change.
                        // Example: stored 100 and new 130 give 30. With no stored row, the change
                        // equals the new value.
                        i12up -= int.Parse(data["pi12up"].ToString());
                        i12down -= int.Parse(data["pi12down"].ToString());
                        iDrum12 -= int.Parse(data["pi12downdrum"].ToString());

                        iAlLow -= int.Parse(data["allow"].ToString());
                        iAlHigh -= int.Parse(data["alhigh"].ToString());
                        iFe -= int.Parse(data["fe"].ToString());
                        iCap -= int.Parse(data["capacitor"].ToString());
                        iZinc -= int.Parse(data["zinc"].ToString());
                        iMFe -= int.Parse(data["magnetfe"].ToString());
                        iRework -= int.Parse(data["rework"].ToString());
                    }
                }

                // The reader is closed before the MERGE runs on the same connection.
                data.Close();


                // The merge matches on plot alone, so an existing lot row is updated and its item
                // replaced. Otherwise a row is inserted with the picker time as both dates.
                strQuery = "MERGE TB_ProductList AS a USING (SELECT 1 AS DUAL ) AS b " +
                  "ON a.plot = @plot " +
                  "WHEN MATCHED THEN UPDATE SET prodcost = '" + fCost.ToString("N") + "', gubun = '', item = @item, pi12up = @pi12up, pi12down = @pi12down, allow = @allow, alhigh = @alhigh, fe = @fe, capacitor = @capacitor, zinc = @zinc, pi12downdrum = @pi12downdrum , lotindate = @lotindate, magnetfe = @magnetfe, rework = @rework " +
                  "WHEN NOT MATCHED THEN insert (date, lotindate, item, site, pi12up, pi12down, pi12downdrum, allow, alhigh, fe, capacitor, zinc, magnetfe, prodcost, plot, rework) values (@lotindate, @lotindate, @item, @site, @pi12up, @pi12down, @pi12downdrum,@allow, @alhigh,@fe,@capacitor,@zinc, @magnetfe,'" + fCost.ToString("N") + "',@plot,@rework );";

                cmd2 = new SqlCommand(strQuery, Login.Conn);
                AddSqlParam(cmd2, "@plot", gStrPlot);
                AddSqlParam(cmd2, "@item", strProduct);
                AddSqlParam(cmd2, "@site", Login.gStrSite);
                AddSqlParam(cmd2, "@pi12up", str12up);
                AddSqlParam(cmd2, "@pi12down", str12down);
                AddSqlParam(cmd2, "@pi12downdrum", str12Drum);
                AddSqlParam(cmd2, "@allow", strAlLow);
                AddSqlParam(cmd2, "@alhigh", strAlHigh);
                AddSqlParam(cmd2, "@fe", strFe);
                AddSqlParam(cmd2, "@capacitor", strCap);
                AddSqlParam(cmd2, "@zinc", strZinc);
                AddSqlParam(cmd2, "@magnetfe", strMFe);
                AddSqlParam(cmd2, "@rework", strReWork);
                AddSqlParam(cmd2, "@lotindate", strTime);
                cmd2.ExecuteNonQuery();

                // TB_ProductSum keeps running totals per item. Adding only the changes means
                // saving the same lot again does not count its output twice. The integer changes
                // are written straight into the SQL text.
                strQuery = "MERGE TB_ProductSum AS a USING (SELECT 1 AS DUAL ) AS b " +
                "ON a.item = @item " +
                "WHEN MATCHED THEN UPDATE SET item = @item, pi12up = pi12up + " + i12up.ToString() +
                ", pi12down = pi12down + " + i12down.ToString() +
                ", allow = allow + " + iAlLow.ToString() +
                ", alhigh = alhigh + " + iAlHigh.ToString() + ", fe = fe + " + iFe.ToString() + ", capacitor = capacitor + " + iCap.ToString() +
                ", zinc = zinc + " + iZinc.ToString() + ", pi12downdrum = pi12downdrum + " + iDrum12.ToString() + 
                " , magnetfe = magnetfe + " + iMFe.ToString() +
                " , rework = rework + " + iRework.ToString() +
                " WHEN NOT MATCHED THEN insert (date, item, site, pi12up, pi12down, pi12downdrum, allow, alhigh, fe, capacitor, zinc, magnetfe, rework) values (@date, @item, @site, " +
                i12up.ToString() + ", " + i12down.ToString() + ", " + iDrum12.ToString() + "," + iAlLow.ToString() + ", " + iAlHigh.ToString() + "," + iFe.ToString() + "," + iCap.ToString() + "," + iZinc.ToString() + ", " + iMFe.ToString() + ", " + iRework.ToString() +");";

                cmd2 = new SqlCommand(strQuery, Login.Conn);
                AddSqlParam(cmd2, "@item", strProduct);
                AddSqlParam(cmd2, "@date", strTime);
                AddSqlParam(cmd2, "@site", Login.gStrSite);
                cmd2.ExecuteNonQuery();

                // 재작업량을 재파쇄대기 재고에 반영
                strQuery = "SELECT IIF(weight IS NULL, 0, weight) weight From TB_WEIGHT WHERE supplier = '재파쇄대기' AND item = @item ";

                SqlDataReader data2;
                cmd2 = new SqlCommand(strQuery, Login.Conn);
                AddSqlParam(cmd2, "@item", strProduct);
                data2 = cmd2.ExecuteReader();
                // bIs records whether a rework stock row for this item already exists, which
                // decides whether a new label is needed.
                bool bIs = false;
                if (data2.HasRows)
                {
                    bIs = true;
                    while (data2.Read())
                    {
                        // iRework changes here from the rework change to the new total. Example:
                        // stored weight 400 plus a change of 50 gives 450. TB_ProductSum has
                        // already used the change, so this step must come after it.
                        iRework += int.Parse(data2["weight"].ToString());
                    }
                }
                data2.Close();
                string sLabel = string.Empty;
                // A new rework row needs a label: the highest existing rework label with its
                // digits taken out and increased by one, prefixed with "R".
                if (!bIs)
                {
                    strQuery = "SELECT TOP 1 label FROM TB_Weight WHERE supplier = '재파쇄대기' ORDER BY label DESC";
                    cmd2 = new SqlCommand(strQuery, Login.Conn);
                    data2 = cmd2.ExecuteReader();
                    if (data2.HasRows)
                    {
                        while (data2.Read())
                        {
                            sLabel = data2[0].ToString();
                            // Example: a last label of "R100" gives the digits 100, so the new
                            // label is "R101".
                            long lNum = long.Parse(System.Text.RegularExpressions.Regex.Replace(sLabel, @"[^0-9]", "")) + 1;
                            sLabel = "R" + lNum.ToString();
                        }
                    }
                    else
                    {
                        // With no rework label at all, this fixed literal is used as the label.
                        sLabel = "R202512310101";
                    }

                    data2.Close();
                }

                // Weight is set to the new total and stock grows by the same change, so what was
                // already fed from this row stays fed.
                strQuery = "MERGE TB_Weight AS a USING (SELECT 1 AS DUAL ) AS b " +
                  "ON a.item = @item AND a.supplier = '재파쇄대기' " +
                  "WHEN MATCHED THEN UPDATE SET weight = '" + iRework.ToString() + "', stock = CONVERT(int, stock) + " + iRework.ToString() + " - CONVERT(int, weight) " +
                  "WHEN NOT MATCHED THEN insert (item, weight, site, stock, supplier, lot, label, date) values (@item, '" + iRework.ToString() + "', @site,  '" + iRework.ToString() + "', '재파쇄대기','R2025123101', @label,'2025-12-31 10:00:00' );";
                // When there is no row, a new one is inserted with weight and stock both set to
                // iRework, which is then only the rework change, plus fixed lot and date literals.
                cmd2 = new SqlCommand(strQuery, Login.Conn);
                AddSqlParam(cmd2, "@item", strProduct);
                AddSqlParam(cmd2, "@site", Login.gStrSite);
                AddSqlParam(cmd2, "@label", sLabel);
                cmd2.ExecuteNonQuery();

                gridProductsInit();
                gridProductsLoad(string.Empty);

                MessageBox.Show("생산량이 저장되었습니다.");
            }
            catch (Exception ex)
            {
                // Any error shows its message. Statements that already ran are not undone, because
                // no transaction is opened here.
                Login.showMsgWindows(ex.Message);
            }

        }

        /// <summary>
        /// Links a production lot to an item in TB_ProductList: an existing row gets its item
        /// replaced, and a new row takes its dates from the dTPProduct picker and the current site.
        /// </summary>
        private void addProduct(string plot, string halfproduct)
        {
            string strTime = dTPProduct.Value.ToString("yyyy-MM-dd HH:mm:ss");

            string strQuery = "MERGE TB_ProductList AS a USING (SELECT 1 AS DUAL ) AS b " +
                   "ON a.plot = @plot " +
                   "WHEN MATCHED THEN UPDATE SET item = @item " +
                   "WHEN NOT MATCHED THEN insert (date, lotindate, item, site, plot) values (@date, @date, @item, @site, @plot );";
            
            SqlCommand cmd = new SqlCommand(strQuery, Login.Conn);
            AddSqlParam(cmd, "@plot", plot);
            AddSqlParam(cmd, "@item", halfproduct);
            AddSqlParam(cmd, "@date", strTime);
            AddSqlParam(cmd, "@site", Login.gStrSite);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Checks every radio button placed directly in the group whose text equals strValue. If
        /// none match, nothing changes.
        /// </summary>
        private void CheckRadio(GroupBox gBx, string strValue)
        {
            var readBtn = from g in new GroupBox[] { gBx }
                          from r in g.Controls.OfType<RadioButton>()
                          where r.Text == strValue
                          select r;

            foreach (var BtRead in readBtn)
            {
                BtRead.Checked = true;
            }


        }

        private void btnDelProducts_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST") { MessageBox.Show("권한이 없습니다."); return; }

            // "D" selects deletion in UpdateDeleteProduct; the edit button passes "U".
            UpdateDeleteProduct("D");
        }

        private void btnEditProducts_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST") { MessageBox.Show("권한이 없습니다."); return; }

            UpdateDeleteProduct("U");
        }

        /// <summary>
        /// Deletes or updates the TB_Products row for the last selected lot in dGvProducts. Any
        /// code other than "D" runs the update.
        /// </summary>
        private void UpdateDeleteProduct(string strCheck)
        {
            int irow = -1;
            DataGridViewSelectedRowCollection rows = dGvProducts.SelectedRows;
            foreach (DataGridViewRow row in rows)
            { irow = row.Index; };

            if (irow == -1) return;

            // The lot code comes from cell 1 of the selected row.
            string strPlot = dGvProducts.Rows[irow].Cells[1].FormattedValue.ToString();
            string strQuery = string.Empty;

            string strTime = dTPProduct.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string str12up = tBx12piup.Text;
            string str12down = tBx12pidown.Text;
            string str12Drum = tBx12pidrum.Text;
            string strAlLow = tBxAlLow.Text;
            string strAlHigh = tBxAlHigh.Text;
            string strFe = tBxFe.Text;
            string strCap = tBxCap.Text;
            // Magnet iron and rework are not read here, and the update statement does not change
            // them.
            string strZinc = tBxZinc.Text;

            if (strCheck == "D")
            {
                strQuery = "DELETE FROM TB_Products WHERE plot = @plot";
                SqlCommand cmd = new SqlCommand(strQuery, Login.Conn);
                AddSqlParam(cmd, "@plot", strPlot);
                int result = cmd.ExecuteNonQuery();
                // The grid reloads only when exactly one row was affected. A plot matching no rows
                // or several rows changes the data without a reload.
                if (result == 1)
                {
                    gridProductsInit();
                    gridProductsLoad(string.Empty);
                }
            }
            else
            {
                strQuery = "UPDATE TB_Products SET date = @date, pi12up = @pi12up, pi12down = @pi12down, pi12downdrum = @pi12downdrum, allow = @allow, alhigh = @alhigh, fe = @fe, capacitor = @capacitor, zinc = @zinc " +
                  "WHERE plot = @plot ";

                SqlCommand cmd = new SqlCommand(strQuery, Login.Conn);
                AddSqlParam(cmd, "@date", strTime);
                AddSqlParam(cmd, "@pi12up", str12up);
                AddSqlParam(cmd, "@pi12down", str12down);
                AddSqlParam(cmd, "@pi12downdrum", str12Drum);
                AddSqlParam(cmd, "@allow", strAlLow);
                AddSqlParam(cmd, "@alhigh", strAlHigh);
                AddSqlParam(cmd, "@fe", strFe);
                AddSqlParam(cmd, "@capacitor", strCap);
                AddSqlParam(cmd, "@zinc", strZinc);
                AddSqlParam(cmd, "@plot", strPlot);
                int result = cmd.ExecuteNonQuery();
                if (result == 1)
                {
                    gridProductsInit();
                    gridProductsLoad(string.Empty);
                }
            }

            // The inputs are reset after either action, even if no row changed. tBxReWork keeps
            // its value, and tBxAlHigh is enabled again.
            dTPProduct.Value = DateTime.Now;
            tBxPlot.Text = string.Empty;

            tBx12piup.Text = "0";
            tBx12pidown.Text = "0";
            tBx12pidrum.Text = "0";
            tBxAlLow.Text = "0";
            tBxAlHigh.Text = "0";
            tBxFe.Text = "0";
            tBxCap.Text = "0";
            tBxZinc.Text = "0";
            tBxMagnet.Text = "0";
            tBxAlHigh.Enabled = true;
        }
    }
}
