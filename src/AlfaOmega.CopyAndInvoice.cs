/*
 * Event handlers of the AlfaOmega form cover four jobs: undoing a TB_ShipNonBat shipment, staging
 * stock weights into the mix grid, exporting and copying grids and charts, and keeping TB_Invoice
 * rows. Cancelling a shipment and saving, updating or deleting an invoice first check Login.mng_id
 * and Login.gStrSite. They then run parameterized SQL on Login.Conn and reload their grids through
 * loaders elsewhere in the partial class. The invoice handlers share the fields gInvoice,
 * gInvoiceCont, gInvoiceItem, gInvoiceRegDate and gInvoiceUp, which a list click sets elsewhere;
 * update and delete require them filled, and saves clear gInvoice, gInvoiceCont and gInvoiceUp
 * afterwards. Arrow keys in the product and shipment-summary grids reload the detail views for the
 * neighbouring row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using ExcelDataReader;
using Microsoft.Office.Interop.Excel; //엑셀

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// Undoes a recorded shipment. Every TB_ShipNonBat row with the picked row's date and label
        /// has its weight added back to that product's column in TB_ProductSum and is deleted. The
        /// stock, shipment history and mix grids are then reloaded. Only admin, or any user at the
        /// TEST site, gets past the check.
        /// </summary>
        private void btnCancellShip_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            // Walking SelectedRows leaves selseq at the index of the collection's last row. With
            // no selection it stays -1 and the handler stops with a message.
            int selseq = -1;
            DataGridViewSelectedRowCollection dgvvsr = dGvShipmentNonBat.SelectedRows;
            foreach (DataGridViewRow dgvrow in dgvvsr)
            {
                selseq = dgvrow.Index;
            }

            if (selseq == -1)
            {
                MessageBox.Show("취소하고자 하는 마대명을 목록에서 선택(클릭)해 주세요!!!");
                return;
            }

            // Column 0 holds the date and column 5 the label, both taken as displayed text and
            // used as the match keys for both the read and the delete. An empty date means a blank
            // row was picked.
            string setdate = dGvShipmentNonBat.Rows[selseq].Cells[0].FormattedValue.ToString();
            string setlabel = dGvShipmentNonBat.Rows[selseq].Cells[5].FormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(setdate))
            {
                MessageBox.Show("취소하고자 하는 마대명을 목록에서 선택(클릭)해 주세요!!!");
                return;
            }

            string strCommand = "SELECT product , spec , weight FROM TB_ShipNonBat WHERE date = @date AND label = @label";

            SqlCommand cmd = new SqlCommand(strCommand, Login.Conn);
            cmd.Parameters.AddWithValue("@date", setdate);
            cmd.Parameters.AddWithValue("@label", setlabel);
            // The reader stays open on Login.Conn until the loop ends, so the update and delete
            // below run on their own connection strCon, which is opened only when matching rows
            // exist.
            SqlDataReader sdr = cmd.ExecuteReader();
            string vProd, vSpec, vWeight;
            int nWeight;
            if (sdr.HasRows)
            {
                SqlConnection strCon = new SqlConnection(Login.strConn);
                strCon.Open();
                while (sdr.Read())
                {
                    vProd = (string)sdr[0].ToString();
                    vSpec = (string)sdr[1].ToString();
                    vWeight = (string)sdr[2].ToString();
                    // int.Parse throws on a weight that is not plain integer text, such as "12.5"
                    // or "1,200", and nothing in this handler catches it.
                    nWeight = int.Parse(vWeight);

                    string spec = string.Empty;
                    // Maps each displayed grade label to the TB_ProductSum column that holds that
                    // grade's stock. A label with no matching case leaves spec empty.
                    switch (vSpec)
                    {
                        case ("12Ø이상"): //폐형광등-12파이이상
                            spec = "pi12up"; break;
                        case ("12Ø이하"):
                            spec = "pi12down"; break;
                        case ("12Ø드럼"):
                            spec = "pi12downdrum"; break;
                        case ("륨저가"):
                            spec = "allow"; break;
                        case ("륨고가"):
                            spec = "alhigh"; break;
                        case ("고철"):
                            spec = "fe"; break;
                        case ("와류고철"):
                            spec = "magnetfe"; break;
                        case ("콘덴서"):
                            spec = "capacitor"; break;
                        case ("아연"):
                            spec = "zinc"; break;
                    }

                    // Column names cannot be SQL parameters, so spec and the integer weight are
                    // formatted into the text, while item, date and label stay parameters. For
                    // example, spec "fe" with weight 350 gives "SET fe = fe + 350".
                    strCommand = string.Format("UPDATE TB_ProductSum SET {0} = {0} + {1} WHERE item = @item; " +
                    "DELETE FROM TB_ShipNonBat WHERE date = @date AND label = @label; ",
                    spec, nWeight);

                    SqlCommand cmdDelProdHist = new SqlCommand(strCommand, strCon);
                    cmdDelProdHist.Parameters.AddWithValue("@item", vProd);
                    cmdDelProdHist.Parameters.AddWithValue("@date", setdate);
                    cmdDelProdHist.Parameters.AddWithValue("@label", setlabel);
                    if (cmdDelProdHist.ExecuteNonQuery() > 0)
                    {
                    }
                }
                strCon.Close();
            }
            sdr.Close();

            // The reload window runs from the same day one month back to tomorrow's date. On the
            // 31st of a month that follows a shorter one, AddMonths clamps the start to that
            // shorter month's last day.
            DateTime now = DateTime.Now;
            now = now.AddMonths(-1);
            string strSdate = now.ToString("yyyy-MM-dd");
            now = DateTime.Now;
            now = now.AddDays(1);
            string strEdate = now.ToString("yyyy-MM-dd");
            btnShipSite.Text = Login.gStrSite;
            gridProdStock3(string.Empty, strSdate, strEdate);
            gridShipHistory(string.Empty, strSdate, strEdate);
            gridMix();
        }
        /// <summary>
        /// Copies one product's weight for one grade into the mix grid. Double-clicking a weight
        /// cell adds a row of product name, grade column name, weight text and "0". Header cells
        /// and column 0, the product name, are ignored.
        /// </summary>
        private void dGvProdStock3_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.ColumnIndex == 0)
            {
                return;
            }

            // Product and weight are read from the row of the first selected cell rather than from
            // e.RowIndex, while the clicked column picks the weight. Thousands separators are
            // stripped, so "1,250" becomes "1250".
            string gvProd = (string)dGvProdStock3.Rows[dGvProdStock3.SelectedCells[0].RowIndex].Cells[0].Value;
            string gvWeight = dGvProdStock3.Rows[dGvProdStock3.SelectedCells[0].RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace(",", "");
            // A zero weight adds nothing and shows no message. Only the exact text "0" counts as
            // zero here.
            if (gvWeight == "0")
            {
                return;
            }
            // The column's Name, not its header text, becomes the grade stored in the mix row.
            string gvSpec = dGvProdStock3.Columns[e.ColumnIndex].Name;

            if (string.IsNullOrWhiteSpace(gvProd) || string.IsNullOrWhiteSpace(gvWeight) || string.IsNullOrWhiteSpace(gvSpec))
            {
                MessageBox.Show("출하제품의 중량을 더블 클릭해 주세요");
                return;
            }

            // A whole row must also be selected. With none selected, the handler returns without a
            // message.
            int selseq = -1;
            DataGridViewSelectedRowCollection dgvvsr = dGvProdStock3.SelectedRows;
            foreach (DataGridViewRow dgvrow in dgvvsr)
            {
                selseq = dgvrow.Index;
            }
            if (selseq == -1)
            {
                return;
            }

            // The weight stays as text with its commas removed, and the fourth cell starts as "0".
            object[] arrRow = new object[] { gvProd, gvSpec, gvWeight, "0"};
            dGvMix.Rows.Add(arrRow);
            dGvMix.ClearSelection();
        }
        /// <summary>
        /// Exports dGvOQC through ExportToExcel under the name 품위_ followed by today's yyyy-MM-dd
        /// date. An empty grid exports nothing, and AddDays(0) leaves the date unchanged.
        /// </summary>
        private void btnOCQExcel_Click(object sender, EventArgs e)
        {
            if (dGvOQC.Rows.Count > 0)
            {
                DateTime now = DateTime.Now;
                now = now.AddDays(0);
                string strNow = now.ToString("yyyy-MM-dd").Replace(":", "");
                string strExcelPath = "품위_" + strNow;
                ExportToExcel(dGvOQC, strExcelPath);
            }
        }
        /// <summary>
        /// Same as btnOCQExcel_Click, but for dGvShipmentNonBat with the prefix 제품출하내역상세_.
        /// </summary>
        private void btnShipExcel_Click(object sender, EventArgs e)
        {
            if (dGvShipmentNonBat.Rows.Count > 0)
            {
                DateTime now = DateTime.Now;
                now = now.AddDays(0);
                string strNow = now.ToString("yyyy-MM-dd").Replace(":", "");
                string strExcelPath = "제품출하내역상세_" + strNow;
                ExportToExcel(dGvShipmentNonBat, strExcelPath);
            }
        }
        /// <summary>
        /// Same as btnOCQExcel_Click, but for dGvShipSum with the prefix 제품출하내역요약_.
        /// </summary>
        private void btnShipSumExcel_Click(object sender, EventArgs e)
        {
            if (dGvShipSum.Rows.Count > 0)
            {
                DateTime now = DateTime.Now;
                now = now.AddDays(0);
                string strNow = now.ToString("yyyy-MM-dd").Replace(":", "");
                string strExcelPath = "제품출하내역요약_" + strNow;
                ExportToExcel(dGvShipSum, strExcelPath);
            }
        }
        /// <summary>
        /// Same as btnOCQExcel_Click, but for dGvProdHistory with the prefix 제품생산내역_.
        /// </summary>
        private void btnExcelProdHis_Click(object sender, EventArgs e)
        {
            if (dGvProdHistory.Rows.Count > 0)
            {
                DateTime now = DateTime.Now;
                now = now.AddDays(0);
                string strNow = now.ToString("yyyy-MM-dd").Replace(":", "");
                string strExcelPath = "제품생산내역_" + strNow;
                ExportToExcel(dGvProdHistory, strExcelPath);
            }
        }
        /// <summary>
        /// Same as btnOCQExcel_Click, but for dGvProdStock2 with the prefix 생산제품재고_.
        /// </summary>
        private void btnExcelProdStock_Click(object sender, EventArgs e)
        {
            if (dGvProdStock2.Rows.Count > 0)
            {
                DateTime now = DateTime.Now;
                now = now.AddDays(0);
                string strNow = now.ToString("yyyy-MM-dd").Replace(":", "");
                string strExcelPath = "생산제품재고_" + strNow;
                ExportToExcel(dGvProdStock2, strExcelPath);
            }
        }

        /// <summary>
        /// Inserts one TB_Invoice row from the input boxes. The users invoice and admin, or any
        /// user at the TEST site, pass the check. Required boxes are tested for blank text in a
        /// fixed order, and the first blank one stops the save with its own message.
        /// </summary>
        private void btnRegInvoice_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "invoice" && Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            // Substring(0, 11) keeps "yyyy-MM-dd" plus the trailing space and drops the picker's
            // time. The text of the item chosen in cBxHours is appended after that space.
            string strDate = dTpInvoice.Value.ToString("yyyy-MM-dd HH:mm:ss").Substring(0, 11);
            string strArrHour = string.Empty;
            if (cBxHours.SelectedItem == null || string.IsNullOrWhiteSpace(cBxHours.SelectedItem.ToString()))
            {
                MessageBox.Show("입고 도착 예정 시간을 선택해 주세요.");
                return;
            }
            else
            {
                strArrHour = cBxHours.SelectedItem.ToString();
            }
            strDate += strArrHour;
            string strSupplier = tBxInvoiceSup.Text;
            if (string.IsNullOrWhiteSpace(strSupplier))
            {
                MessageBox.Show("입고처를 선택해 주세요.");
                return;
            }
            string strItem = tBxInvoiceItem.Text;
            if (string.IsNullOrWhiteSpace(strItem))
            {
                MessageBox.Show("제품명을 선택해 주세요.");
                return;
            }
            int nItem = 0;
            // nItem is parsed, but strItem, the raw text, is what goes to the database.
            int.TryParse(strItem, out nItem);

            string strInvoice = tBxInvoicenum.Text;
            if (string.IsNullOrWhiteSpace(strInvoice))
            {
                MessageBox.Show("인보이스를 입력해 주세요.");
                return;
            }
            string strContain = tBxInvoiceCont.Text;
            if (string.IsNullOrWhiteSpace(strContain))
            {
                MessageBox.Show("컨테이너를 입력해 주세요.");
                return;
            }
            // From here on, the insert and the grid reload run inside the try, so a failure is
            // reported through Login.showMsgWindows instead of escaping the handler.
            try
            {
                // Lot is always "0", and nLot is parsed from that constant.
                string strLot = "0";
                int nLot = 0;
                int.TryParse(strLot, out nLot);
                string strPlt = tBxInvoicePlt.Text;
                if (string.IsNullOrWhiteSpace(strPlt))
                {
                    MessageBox.Show("파레트수를 입력해 주세요.");
                    return;
                }
                int nPlt = 0;
                // TryParse leaves 0 for text that is not an integer, such as "12a". A 0 pallet
                // count is refused further down, but a non-numeric gross or net is saved as 0.
                int.TryParse(strPlt, out nPlt);
                string strGross = tBxInvoiceGross.Text;
                if (string.IsNullOrWhiteSpace(strGross))
                {
                    MessageBox.Show("Gross 중량을 입력해 주세요.");
                    return;
                }
                int nGross = 0;
                int.TryParse(strGross, out nGross);
                string strNet = tBxInvoiceNet.Text;
                if (string.IsNullOrWhiteSpace(strNet))
                {
                    MessageBox.Show("Net 중량을 입력해 주세요.");
                    return;
                }
                int nNet = 0;
                int.TryParse(strNet, out nNet);

                string strUsd = tBxInvoiceUsd.Text;
                string strKrw = tBxInvoiceKrw.Text;
                string strExch = tBxExchange.Text;
                decimal decUsd = 0;
                decimal decExch = 0;
                int nKrw = 0;
                // USD and the rate are kept as typed. A non-zero KRW amount entered by hand wins.
                // Otherwise KRW is derived as USD times the exchange rate and written back into
                // the box. For example, 1500.25 × 1350 = 2025337.5, and Math.Round
                // (round-half-to-even) gives 2025338.
                decimal.TryParse(strUsd, out decUsd);
                decimal.TryParse(strExch, out decExch);
                // KRW text of "0" or blank means the value is derived. Any other text is parsed,
                // and text that is not an integer, such as "1,000", also ends up as 0.
                if (strKrw != "0" && !string.IsNullOrWhiteSpace(strKrw))
                {
                    int.TryParse(strKrw, out nKrw);
                }
                else
                {
                    // USD without a rate is refused. A rate without USD, or neither one, derives
                    // KRW as 0.
                    if (decUsd != 0M && decExch == 0M)
                    {
                        MessageBox.Show("환율과 USD 를 입력해 주세요.");
                        return;
                    }
                    nKrw = Convert.ToInt32(Math.Round((double)decUsd * (double)decExch));
                    tBxInvoiceKrw.Text = nKrw.ToString();
                }
                // The pallet check comes after the KRW step, so a derived KRW may already be
                // written into tBxInvoiceKrw when this refuses the save.
                if (nPlt == 0)
                {
                    MessageBox.Show("파레트 수량을 입력해 주세요.");
                    return;
                }
                int nAvg = 0;
                // avgdiff is gross minus net per pallet, rounded half to even. For example, gross
                // 10025, net 10000 and 2 pallets give 12.5, stored as 12. Convert.ToInt16 throws
                // for results beyond ±32767, and the catch reports that.
                nAvg = Convert.ToInt16(Math.Round((double)(nGross - nNet) / nPlt));
                tBxInvoiceAvg.Text = nAvg.ToString();

                string last_gInvoice = string.Empty;
                string last_gInvCont = string.Empty;
                if (!string.IsNullOrWhiteSpace(gInvoice) && !string.IsNullOrWhiteSpace(gInvoiceCont) && gInvoiceUp)
                {
                    last_gInvoice = gInvoice;
                    last_gInvCont = gInvoiceCont;
                }
                else
                {
                    last_gInvoice = gInvoice;
                    last_gInvCont = gInvoiceCont;
                }

                DateTime now = DateTime.Now;
                now = now.AddDays(0);
                // regdate records the save time to the second. btnUpdInvoice_Click and
                // btnDelInvoice_Click later match a row on it together with invoice, container and
                // item.
                string sToday = now.ToString("yyyy-MM-dd HH:mm:ss");
                string strcmd = "insert into TB_Invoice (date, invoice, container, lot, item, pallet, gross, net, usd, krw, avgdiff, supplier, exchange, regdate) values " +
                    "(@date, @invoice, @container, @lot, @item, @pallet, @gross, @net, @usd, @krw, @avgdiff, @supplier, @exchange, @regdate);";
                // The insert runs on the shared Login.Conn, which has to be open already for
                // ExecuteNonQuery to succeed.
                SqlCommand cmd = new SqlCommand(strcmd, Login.Conn);
                cmd.Parameters.AddWithValue("@date", strDate);
                cmd.Parameters.AddWithValue("@invoice", strInvoice);
                cmd.Parameters.AddWithValue("@container", strContain);
                cmd.Parameters.AddWithValue("@lot", strLot);
                cmd.Parameters.AddWithValue("@item", strItem);
                cmd.Parameters.AddWithValue("@pallet", nPlt);
                cmd.Parameters.AddWithValue("@gross", nGross);
                cmd.Parameters.AddWithValue("@net", nNet);
                cmd.Parameters.AddWithValue("@usd", decUsd);
                cmd.Parameters.AddWithValue("@krw", nKrw);
                cmd.Parameters.AddWithValue("@avgdiff", nAvg);
                cmd.Parameters.AddWithValue("@supplier", strSupplier);
                cmd.Parameters.AddWithValue("@exchange", decExch);
                cmd.Parameters.AddWithValue("@regdate", sToday);
                cmd.ExecuteNonQuery();

                // The list is reloaded for the current site from a fixed start date through
                // tomorrow's date.
                string strSdate = "2025-01-01";
                now = DateTime.Now;
                now = now.AddDays(1);
                string strEdate = now.ToString("yyyy-MM-dd");
                gridInvoiceInit();
                gridInvoiceLoad(Login.gStrSite, strSdate, strEdate, string.Empty, string.Empty);

                // Clearing these keys means a later update or delete needs a fresh click in the
                // list.
                gInvoice = string.Empty;
                gInvoiceCont = string.Empty;
                gInvoiceUp = false;

                MessageBox.Show("저장되었습니다.");
            }
            catch (Exception e3)
            {
                Login.showMsgWindows(e3.Message);
            }
        }
        /// <summary>
        /// Saves the edited input boxes over the row picked earlier in the list. It repeats
        /// btnRegInvoice_Click's permission check and validation, but its blank-field checks sit
        /// before the try. It is called from btnUpdInvoice_Click, which sets gInvoiceUp first.
        /// </summary>
        private void updInvoice_Click()
        {
            if (Login.mng_id != "invoice" && Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            string strDate = dTpInvoice.Value.ToString("yyyy-MM-dd HH:mm:ss").Substring(0, 11);
            string strArrHour = string.Empty;
            if (cBxHours.SelectedItem == null || string.IsNullOrWhiteSpace(cBxHours.SelectedItem.ToString()))
            {
                MessageBox.Show("입고 도착 예정 시간을 선택해 주세요.");
                return;
            }
            else
            {
                strArrHour = cBxHours.SelectedItem.ToString();
            }
            strDate += strArrHour;
            string strSupplier = tBxInvoiceSup.Text;
            if (string.IsNullOrWhiteSpace(strSupplier))
            {
                MessageBox.Show("입고처를 선택해 주세요.");
                return;
            }
            string strItem = tBxInvoiceItem.Text;
            if (string.IsNullOrWhiteSpace(strItem))
            {
                MessageBox.Show("제품명을 선택해 주세요.");
                return;
            }

            string strInvoice = tBxInvoicenum.Text;
            if (string.IsNullOrWhiteSpace(strInvoice))
            {
                MessageBox.Show("인보이스를 입력해 주세요.");
                return;
            }
            string strContain = tBxInvoiceCont.Text;
            if (string.IsNullOrWhiteSpace(strContain))
            {
                MessageBox.Show("컨테이너를 입력해 주세요.");
                return;
            }
            int nContain = 0;
            // nContain is parsed, but the container is stored as the text strContain.
            int.TryParse(strContain, out nContain);

            string strLot = "0";
            int nLot = 0;
            int.TryParse(strLot, out nLot);
            string strPlt = tBxInvoicePlt.Text;
            if (string.IsNullOrWhiteSpace(strPlt))
            {
                MessageBox.Show("파레트수를 입력해 주세요.");
                return;
            }
            int nPlt = 0;
            int.TryParse(strPlt, out nPlt);
            string strGross = tBxInvoiceGross.Text;
            if (string.IsNullOrWhiteSpace(strGross))
            {
                MessageBox.Show("Gross 중량을 입력해 주세요.");
                return;
            }
            int nGross = 0;
            int.TryParse(strGross, out nGross);
            string strNet = tBxInvoiceNet.Text;
            if (string.IsNullOrWhiteSpace(strNet))
            {
                MessageBox.Show("Net 중량을 입력해 주세요.");
                return;
            }
            int nNet = 0;
            int.TryParse(strNet, out nNet);

            string strUsd = tBxInvoiceUsd.Text;
            string strKrw = tBxInvoiceKrw.Text;
            string strExch = tBxExchange.Text;
            decimal decUsd = 0;
            decimal decExch = 0;
            int nKrw = 0;
            try
            {
                decimal.TryParse(strUsd, out decUsd);
                decimal.TryParse(strExch, out decExch);
                if (strKrw != "0" && !string.IsNullOrWhiteSpace(strKrw))
                {
                    int.TryParse(strKrw, out nKrw);
                }
                else
                {
                    if (decUsd != 0M && decExch == 0M)
                    {
                        MessageBox.Show("환율과 USD를 입력해 주세요.");
                        return;
                    }
                    nKrw = Convert.ToInt32(Math.Round((double)decUsd * (double)decExch));
                    tBxInvoiceKrw.Text = nKrw.ToString();
                }
                if (nPlt == 0)
                {
                    MessageBox.Show("파레트 수량을 입력해 주세요.");
                    return;
                }
                int nAvg = 0;
                // Same rounding as in btnRegInvoice_Click: gross 20500, net 20000 and 20 pallets
                // give 25.
                nAvg = Convert.ToInt16(Math.Round((double)(nGross - nNet) / nPlt));
                tBxInvoiceAvg.Text = nAvg.ToString();

                string last_gInvoice = string.Empty;
                string last_gInvCont = string.Empty;
                if (!string.IsNullOrWhiteSpace(gInvoice) && !string.IsNullOrWhiteSpace(gInvoiceCont) && gInvoiceUp)
                {
                    last_gInvoice = gInvoice;
                    last_gInvCont = gInvoiceCont;
                }
                else
                {
                    last_gInvoice = gInvoice;
                    last_gInvCont = gInvoiceCont;
                }

                // The row is matched on the old invoice, container, item and regdate captured when
                // the row was clicked. If nothing matches, a new row is inserted instead, with the
                // exchange rate and its own save time as regdate, as 저장 writes them. A match also
                // resets adate to '' and rpallet to 0.
                string strCommand = "MERGE TB_Invoice AS a USING (SELECT 1 AS DUAL ) AS b " +
                    "ON a.invoice = @oldInvoice AND a.container = @oldContainer AND a.item = @oldItem AND a.regdate = @oldRegDate WHEN MATCHED THEN UPDATE SET " +
                    "date = @date, invoice = @invoice, container = @container, lot = @lot, item = @item, pallet = @pallet"
                    + ", gross = @gross, net = @net, usd = @usd, exchange = @exchange"
                    + ", krw = @krw, avgdiff = @avgdiff, adate = '', supplier = @supplier, rpallet = 0 " +
                    "WHEN NOT MATCHED THEN insert (date, invoice, container, lot, item, pallet, gross, net, usd, krw, avgdiff, supplier, exchange, regdate) values " +
                    "(@date, @invoice, @container, @lot, @item, @pallet, @gross, @net, @usd, @krw, @avgdiff, @supplier, @exchange, @regdate);";
                SqlCommand cmd = new SqlCommand(strCommand, Login.Conn);
                // The old keys come from the fields set when the row was clicked. Null becomes an
                // empty string so every parameter has a value, and an empty key then matches only
                // rows whose column is empty.
                cmd.Parameters.AddWithValue("@oldInvoice", gInvoice ?? string.Empty);
                cmd.Parameters.AddWithValue("@oldContainer", gInvoiceCont ?? string.Empty);
                cmd.Parameters.AddWithValue("@oldItem", gInvoiceItem ?? string.Empty);
                cmd.Parameters.AddWithValue("@oldRegDate", gInvoiceRegDate ?? string.Empty);
                cmd.Parameters.AddWithValue("@date", strDate);
                cmd.Parameters.AddWithValue("@invoice", strInvoice);
                cmd.Parameters.AddWithValue("@container", strContain);
                cmd.Parameters.AddWithValue("@lot", strLot);
                cmd.Parameters.AddWithValue("@item", strItem);
                cmd.Parameters.AddWithValue("@pallet", nPlt);
                cmd.Parameters.AddWithValue("@gross", nGross);
                cmd.Parameters.AddWithValue("@net", nNet);
                cmd.Parameters.AddWithValue("@usd", decUsd);
                cmd.Parameters.AddWithValue("@exchange", decExch);
                cmd.Parameters.AddWithValue("@krw", nKrw);
                cmd.Parameters.AddWithValue("@avgdiff", nAvg);
                cmd.Parameters.AddWithValue("@supplier", strSupplier);
                // On the insert path this timestamp becomes the new row's regdate. On a match,
                // regdate is left unchanged, so the row keeps the key it was found by.
                cmd.Parameters.AddWithValue("@regdate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                cmd.ExecuteNonQuery();

                string strSdate = "2025-01-01";
                DateTime now = DateTime.Now;
                now = now.AddDays(1);
                string strEdate = now.ToString("yyyy-MM-dd");
                gridInvoiceInit();
                gridInvoiceLoad(Login.gStrSite, strSdate, strEdate, string.Empty, string.Empty);

                // These are cleared here and again by the caller. gInvoiceItem and gInvoiceRegDate
                // keep their values.
                gInvoice = string.Empty;
                gInvoiceCont = string.Empty;
                gInvoiceUp = false;

                MessageBox.Show("저장되었습니다.");
            }
            catch (Exception e3)
            {
                Login.showMsgWindows(e3.Message);
            }
        }
        /// <summary>
        /// Starts an update. It requires a row to have been picked, meaning gInvoice and
        /// gInvoiceCont are not blank, and then saves through updInvoice_Click.
        /// </summary>
        private void btnUpdInvoice_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "invoice" && Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            if (string.IsNullOrWhiteSpace(gInvoice) || string.IsNullOrWhiteSpace(gInvoiceCont))
            {
                MessageBox.Show("목록에서 수정할 인보이스를 클릭해 주세요.");
                return;
            }

            gInvoiceUp = true;
            updInvoice_Click();
            // initInvoiceInput and the clearing below run whether or not updInvoice_Click saved,
            // so after a refused or failed save the row has to be picked again.
            initInvoiceInput();

            gInvoice = string.Empty;
            gInvoiceCont = string.Empty;
            gInvoiceUp = false;
        }
        /// <summary>
        /// Deletes the TB_Invoice rows matching the picked row's invoice, container, item and
        /// regdate, then resets the inputs and reloads the list. All four keys must match, and a
        /// null item or regdate is sent as an empty string. The delete runs outside any try, so a
        /// database error propagates out of the handler.
        /// </summary>
        private void btnDelInvoice_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "invoice" && Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            if (string.IsNullOrWhiteSpace(gInvoice) || string.IsNullOrWhiteSpace(gInvoiceCont))
            {
                MessageBox.Show("목록에서 삭제할 인보이스를 클릭해 주세요.");
                return;
            }

            string strCommand = "DELETE FROM TB_Invoice WHERE invoice = @invoice " +
                    "AND container = @container AND item = @item AND regdate = @regdate ";

            SqlCommand cmd = new SqlCommand(strCommand, Login.Conn);
            cmd.Parameters.AddWithValue("@invoice", gInvoice);
            cmd.Parameters.AddWithValue("@container", gInvoiceCont);
            cmd.Parameters.AddWithValue("@item", gInvoiceItem ?? string.Empty);
            cmd.Parameters.AddWithValue("@regdate", gInvoiceRegDate ?? string.Empty);
            cmd.ExecuteNonQuery();

            initInvoiceInput();

            gInvoice = string.Empty;
            gInvoiceCont = string.Empty;
            gInvoiceUp = false;

            string strSdate = "2025-01-01";
            DateTime now = DateTime.Now;
            now = now.AddDays(1);
            string strEdate = now.ToString("yyyy-MM-dd");
            gridInvoiceInit();
            gridInvoiceLoad(Login.gStrSite, strSdate, strEdate, string.Empty, string.Empty);
        }

        #region copy
        /// <summary>
        /// Copies the whole dGvRptCus grid to the clipboard. SelectAll is needed because
        /// GetClipboardContent copies only selected cells. When GetClipboardContent returns null,
        /// the clipboard and the selection are left as they are; otherwise the selection is cleared
        /// after copying.
        /// </summary>
        private void btnCopyDailyInput_Click(object sender, EventArgs e)
        {
            dGvRptCus.SelectAll();
            DataObject dObj = dGvRptCus.GetClipboardContent();
            if (dObj != null)
            {
                Clipboard.SetDataObject(dObj);
                dGvRptCus.ClearSelection();
            }
        }
        /// <summary>
        /// Same select-all, copy and clear steps as btnCopyDailyInput_Click, for
        /// dGvRptProdRawStock.
        /// </summary>
        private void btnCopyDailyMtrlStock_Click(object sender, EventArgs e)
        {
            dGvRptProdRawStock.SelectAll();
            DataObject dObj = dGvRptProdRawStock.GetClipboardContent();
            if (dObj != null)
            {
                Clipboard.SetDataObject(dObj);
                dGvRptProdRawStock.ClearSelection();
            }
        }
        /// <summary>
        /// Puts chartProdDay on the clipboard as an image. The chart is rendered as BMP into memory
        /// and read back as a Bitmap while the stream is still open, which a Bitmap built from a
        /// stream needs.
        /// </summary>
        private void btnCopyChartLPS_Click(object sender, EventArgs e)
        {
            using (MemoryStream ms = new MemoryStream())              // 1. Get Chart in MemoryStream
            {
                chartProdDay.SaveImage(ms, ChartImageFormat.Bmp);
                Bitmap bitmap = new Bitmap(ms);                      // 2. Convert MemoryStream to Bitmap
                Clipboard.SetImage(bitmap);
            }
        }
        /// <summary>
        /// Same as btnCopyChartLPS_Click, for chartProdWeek.
        /// </summary>
        private void btnCopyChartWLPS_Click(object sender, EventArgs e)
        {
            using (MemoryStream ms = new MemoryStream())              // 1. Get Chart in MemoryStream
            {
                chartProdWeek.SaveImage(ms, ChartImageFormat.Bmp);
                Bitmap bitmap = new Bitmap(ms);                      // 2. Convert MemoryStream to Bitmap
                Clipboard.SetImage(bitmap);
            }
        }
        /// <summary>
        /// Same as btnCopyChartLPS_Click, for chartProdMonth.
        /// </summary>
        private void btnCopyChartMLPS_Click(object sender, EventArgs e)
        {
            using (MemoryStream ms = new MemoryStream())              // 1. Get Chart in MemoryStream
            {
                chartProdMonth.SaveImage(ms, ChartImageFormat.Bmp);
                Bitmap bitmap = new Bitmap(ms);                      // 2. Convert MemoryStream to Bitmap
                Clipboard.SetImage(bitmap);
            }
        }

        /// <summary>
        /// Same select-all, copy and clear steps as btnCopyDailyInput_Click, for dGvRptDayProd.
        /// </summary>
        private void btnCopyPDDailyP_Click(object sender, EventArgs e)
        {
            dGvRptDayProd.SelectAll();
            DataObject dObj = dGvRptDayProd.GetClipboardContent();
            if (dObj != null)
            {
                Clipboard.SetDataObject(dObj);
                dGvRptDayProd.ClearSelection();
            }
        }
        /// <summary>
        /// Same copy steps, for dGvRptProdStock2.
        /// </summary>
        private void btnCopyPDDailyPS_Click(object sender, EventArgs e)
        {
            dGvRptProdStock2.SelectAll();
            DataObject dObj = dGvRptProdStock2.GetClipboardContent();
            if (dObj != null)
            {
                Clipboard.SetDataObject(dObj);
                dGvRptProdStock2.ClearSelection();
            }
        }
        /// <summary>
        /// Same copy steps, for dGvRptLotIn.
        /// </summary>
        private void btnCopyPDDailyLM_Click(object sender, EventArgs e)
        {
            dGvRptLotIn.SelectAll();
            DataObject dObj = dGvRptLotIn.GetClipboardContent();
            if (dObj != null)
            {
                Clipboard.SetDataObject(dObj);
                dGvRptLotIn.ClearSelection();
            }
        }
        /// <summary>
        /// Same copy steps, for dGvRptProdRawStock2.
        /// </summary>
        private void btnCopyPDDailyMS_Click(object sender, EventArgs e)
        {
            dGvRptProdRawStock2.SelectAll();
            DataObject dObj = dGvRptProdRawStock2.GetClipboardContent();
            if (dObj != null)
            {
                Clipboard.SetDataObject(dObj);
                dGvRptProdRawStock2.ClearSelection();
            }
        }
        /// <summary>
        /// Same copy steps, for dGvRptShip2.
        /// </summary>
        private void btnCopyPDDailyShip_Click(object sender, EventArgs e)
        {
            dGvRptShip2.SelectAll();
            DataObject dObj = dGvRptShip2.GetClipboardContent();
            if (dObj != null)
            {
                Clipboard.SetDataObject(dObj);
                dGvRptShip2.ClearSelection();
            }
        }
        /// <summary>
        /// Same copy steps, for dGvDirShip2.
        /// </summary>
        private void btnCopyPDDailyDS_Click(object sender, EventArgs e)
        {
            dGvDirShip2.SelectAll();
            DataObject dObj = dGvDirShip2.GetClipboardContent();
            if (dObj != null)
            {
                Clipboard.SetDataObject(dObj);
                dGvDirShip2.ClearSelection();
            }
        }
        /// <summary>
        /// Same copy steps, for dGvDashShip.
        /// </summary>
        private void btnCopyTblShip_Click(object sender, EventArgs e)
        {
            dGvDashShip.SelectAll();
            DataObject dObj = dGvDashShip.GetClipboardContent();
            if (dObj != null)
            {
                Clipboard.SetDataObject(dObj);
                dGvDashShip.ClearSelection();
            }
        }
        /// <summary>
        /// Same copy steps, for dGvDashProd.
        /// </summary>
        private void btnCopyTblSpec_Click(object sender, EventArgs e)
        {
            dGvDashProd.SelectAll();
            DataObject dObj = dGvDashProd.GetClipboardContent();
            if (dObj != null)
            {
                Clipboard.SetDataObject(dObj);
                dGvDashProd.ClearSelection();
            }
        }
        /// <summary>
        /// Same copy steps, for dGvProdStock2, the grid that btnExcelProdStock_Click exports.
        /// </summary>
        private void btnCopyProdStock_Click(object sender, EventArgs e)
        {
            dGvProdStock2.SelectAll();
            DataObject dObj = dGvProdStock2.GetClipboardContent();
            if (dObj != null)
            {
                Clipboard.SetDataObject(dObj);
                dGvProdStock2.ClearSelection();
            }
        }
        /// <summary>
        /// Same copy steps, for dGvProdHistory, the grid that btnExcelProdHis_Click exports.
        /// </summary>
        private void btnCopyProdHis_Click(object sender, EventArgs e)
        {
            dGvProdHistory.SelectAll();
            DataObject dObj = dGvProdHistory.GetClipboardContent();
            if (dObj != null)
            {
                Clipboard.SetDataObject(dObj);
                dGvProdHistory.ClearSelection();
            }
        }
        #endregion copy
        /// <summary>
        /// Keeps the product detail in step with arrow keys in dGvProducts. Down (key code 40)
        /// loads the row below the current selection and Up (38) the row above. The product key is
        /// taken from column 1 into gStrPlot, then the detail grid is re-initialised, loaded and
        /// passed to viewProductResult.
        /// </summary>
        private void dGvProducts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 40) //down
            {
                int selseq = -1;
                DataGridViewSelectedRowCollection dgvvsr = dGvProducts.SelectedRows;
                foreach (DataGridViewRow dgvrow in dgvvsr)
                {
                    selseq = dgvrow.Index;
                }
                if (selseq == -1) return;
                // On the last row, Down does nothing.
                if ((selseq + 1) >= dGvProducts.Rows.Count) return;
                // The row read is the neighbour selseq + 1, not the selected row itself, and
                // gStrPlot keeps that key for later use.
                gStrPlot = dGvProducts.Rows[selseq + 1].Cells[1].FormattedValue.ToString();
                gridProductsDetailInit();
                gridProductsDetailLoad(gStrPlot, string.Empty, string.Empty);
                viewProductResult(gStrPlot);
            }
            if (e.KeyValue == 38) //up
            {
                int selseq = -1;
                DataGridViewSelectedRowCollection dgvvsr = dGvProducts.SelectedRows;
                foreach (DataGridViewRow dgvrow in dgvvsr)
                {
                    selseq = dgvrow.Index;
                }
                if (selseq == -1) return;
                // On the first row, Up does nothing.
                if ((selseq - 1) == -1) return;
                gStrPlot = dGvProducts.Rows[selseq - 1].Cells[1].FormattedValue.ToString();
                gridProductsDetailInit();
                gridProductsDetailLoad(gStrPlot, string.Empty, string.Empty);
                viewProductResult(gStrPlot);
            }
        }
        /// <summary>
        /// Uses the same first-row and last-row checks for dGvShipSum, but the index serves only
        /// those checks. Down calls gridShipDetail2 and Up calls gridShipDetail3, and neither call
        /// receives the row.
        /// </summary>
        private void dGvShipSum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 40) //down
            {
                int selseq = -1;
                DataGridViewSelectedRowCollection dgvvsr = dGvShipSum.SelectedRows;
                foreach (DataGridViewRow dgvrow in dgvvsr)
                {
                    selseq = dgvrow.Index;
                }
                if (selseq == -1) return;
                if ((selseq + 1) >= dGvShipSum.Rows.Count) return;
                gridShipDetail2();
            }
            if (e.KeyValue == 38) //up
            {
                int selseq = -1;
                DataGridViewSelectedRowCollection dgvvsr = dGvShipSum.SelectedRows;
                foreach (DataGridViewRow dgvrow in dgvvsr)
                {
                    selseq = dgvrow.Index;
                }
                if (selseq == -1) return;
                if ((selseq - 1) == -1) return;
                gridShipDetail3();
            }
        }
    }
}
