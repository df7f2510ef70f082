/*
 * Records outbound shipments and shows their stored photos. takeOutShipMent checks the entry
 * fields and inserts a TB_Shipment row keyed by a generated lot. It then stores an image file from
 * disk on that row, and for a direct shipment it also books the same goods into TB_Weight under a
 * new "D" label and updates the TB_Rawmtrl price. Selector dialogs report their choice through
 * sub_getText, which picks the target text box by the shared gStrGubun field, so each button
 * handler sets that field before ShowDialog. Other handlers load photos by lot from the grid,
 * reload the shipment grid for a date range, drive a second-screen carrier display, and work out
 * the current input lot from today's TB_Weight rows, all on the shared Login.Conn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using ExcelDataReader;
using System.Runtime.InteropServices;
using Vlc.DotNet.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Word = Microsoft.Office.Interop.Word.Application;
using System.Text.RegularExpressions;
using Microsoft.Reporting.WinForms;
using System.Data.OleDb;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        #region 출하

        #region 출고
        /// <summary>
        ///  출하 -> (1)DB에 저장 (2)사진 DB에 저장 
        /// </summary>
        private void takeOutShipMent(string date)
        {
            // Only the "admin" manager id or the "TEST" site may save; anyone else gets a
            // permission message and nothing is written.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST" )
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            // Each required field is checked in order; focus goes to the first empty one and the
            // method returns before any database work.
            if (textCustomer.Text == "")
            {
                MessageBox.Show("출하처(고객)를 입력하세요.");
                textCustomer.Focus();
                return;
            }

            if (textProduct.Text == "")
            {
                MessageBox.Show("출하제품을 입력하세요.");
                textProduct.Focus();
                return;
            }

            if (textCarrier.Text == "")
            {
                MessageBox.Show("캐리어번호를 입력하세요.");
                textCarrier.Focus();
                return;
            }

            // Only an exactly empty box stops here; a weight made only of spaces passes and is
            // turned into "0" further down.
            if (txtOutWeight.Text == "")
            {
                MessageBox.Show("중량을 입력해 주세요 !!!");
                txtOutWeight.Focus();
                return;
            }

            if (textTruck.Text == "")
            {
                MessageBox.Show("트럭번호를 입력해 주세요 !!!");
                textTruck.Focus();
                return;
            }

            // 전지 제품 - >같은 제품으로 생산 원자재로 입고
            bool lIsBat = false;            
            string lStrDirectYN = string.Empty;
            // The direct path needs both the checkbox and a supplier name, and then a non-zero
            // purchase price. lIsBat makes the method also record the goods as raw-material intake
            // once the shipment is saved; otherwise the direct column gets an empty string instead
            // of "Y".
            if (cBxDirectShip.Checked && !string.IsNullOrWhiteSpace(tBxDirectShip.Text))
            {
                if (string.IsNullOrWhiteSpace(tBxDirectPrice.Text) || tBxDirectPrice.Text == "0")
                {
                    MessageBox.Show("직출고의 원자재 매입가를 입력해 주세요!!!");
                    tBxDirectPrice.Focus();
                    return;
                }
                lIsBat = true;    
                lStrDirectYN = "Y";        
            }
            // gStrDate is kept with seconds and reused as the TB_Weight date, so a direct
            // shipment's two rows carry the same timestamp.
            gStrDate = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd HH:mm:ss");
            gStrCustomer = textCustomer.Text;
            string lStrCarNum = textCarrier.Text;
            gStrProduct = textProduct.Text;
            if (string.IsNullOrWhiteSpace(txtOutWeight.Text))
            {
                txtOutWeight.Text = "0";
            }
            // A blank deduction counts as zero, so the net weight then equals the gross weight.
            if (string.IsNullOrWhiteSpace(txtOutDeduct.Text))
            {
                txtOutDeduct.Text = "0";
            }
            // Net weight is gross minus deduction. Example: 1250 - 30 gives "1220". Non-numeric
            // text stops the save. The KeyPress filter allows digits only, but pasted text
            // can bypass it.
            int lIntWeight, lIntDeduct;
            if (!Int32.TryParse(txtOutWeight.Text, out lIntWeight) || !Int32.TryParse(txtOutDeduct.Text, out lIntDeduct))
            {
                MessageBox.Show("중량을 입력해 주세요 !!!");
                txtOutWeight.Focus();
                return;
            }
            string lStrWeight = (lIntWeight - lIntDeduct).ToString();
            string lStrStatus = "출하";
            string lStrStorage = textStorage.Text;
            gStrTruck = textTruck.Text;            
            string lStrPrice = tBxDirectPrice.Text;
            string lStrShipSupp = tBxDirectShip.Text;
            // The carrier number is parsed and zero-padded behind the header and a hyphen. For
            // example, header "H" and text "7" give "H-007"; text that does not parse gives
            // "H-000".
            int lIntCarrier = 0;
            Int32.TryParse(lStrCarNum, out lIntCarrier);
            gStrCarrier = textCarrierHeader.Text + "-" + lIntCarrier.ToString("000");
            // The lot is today's date as eight digits followed by gStrCarrier, for example the
            // date digits then "H-007". The photo UPDATE below finds the row through this value.
            gStrLot = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd").Replace("-", "") + gStrCarrier;

            string filename = string.Empty;
            byte[] imgbytes = null;

            try
            {
                // The image stored below is read from the file at gStrMerialFullPath, not from
                // this call. If that file is missing, FileInfo.Length throws after the row is
                // already inserted, and the catch only shows the message.
                button_TakeSnapshot_Click(null, null);

                string query = "INSERT INTO TB_Shipment(direct, product, carrier, lot, weight, storage, supplier, customer, status, date, truck, outdate) " +
                    "VALUES(@direct, @product, @carrier, @lot, @weight, @storage, @supplier, @customer, @status, @date, @truck, @outdate);";
                                
                SqlCommand cmd = new SqlCommand(query, Login.Conn);
                cmd.Parameters.AddWithValue("@direct", lStrDirectYN);
                cmd.Parameters.AddWithValue("@product", gStrProduct);
                cmd.Parameters.AddWithValue("@carrier", gStrCarrier);
                cmd.Parameters.AddWithValue("@lot", gStrLot);
                cmd.Parameters.AddWithValue("@weight", lStrWeight);
                cmd.Parameters.AddWithValue("@storage", lStrStorage);
                cmd.Parameters.AddWithValue("@supplier", lStrShipSupp);
                cmd.Parameters.AddWithValue("@customer", gStrCustomer);
                cmd.Parameters.AddWithValue("@status", lStrStatus);
                cmd.Parameters.AddWithValue("@date", gStrDate);
                cmd.Parameters.AddWithValue("@truck", gStrTruck);
                cmd.Parameters.AddWithValue("@outdate", date);
                cmd.ExecuteNonQuery();
                
                // The whole file is read into m_barrImg1 with one Read call. The length goes
                // through Convert.ToInt32, which throws for a file larger than int range.
                FileInfo fileInfo = new FileInfo(gStrMerialFullPath);
                m_lmageFileLength1 = fileInfo.Length;
                FileStream fs = new FileStream(gStrMerialFullPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                          
                m_barrImg1 = new Byte[Convert.ToInt32(m_lmageFileLength1)];
                int byteread = fs.Read(m_barrImg1, 0, Convert.ToInt32(m_lmageFileLength1));
                fs.Close();

                // imgbytes is a new array copied from m_barrImg1. It is also stored on the
                // TB_Weight row, and its being non-null gates the direct block after the catch.
                imgbytes = m_barrImg1.ToArray();

                string query2 = "UPDATE TB_Shipment SET photomater = @ImgName1 WHERE lot = @lot ;";

                cmd = new SqlCommand(query2, Login.Conn);
                cmd.Parameters.AddWithValue("@ImgName1", imgbytes);
                cmd.Parameters.AddWithValue("@lot", gStrLot);
                                
                // The UPDATE runs through ExecuteReader and is closed at once. On the shared
                // connection, an open reader would make the next command fail unless multiple
                // active result sets are enabled.
                SqlDataReader reader = cmd.ExecuteReader();
                reader.Close();
                //정상적으로 입력
                txtOutWeight.Text = string.Empty;
                // The message shows the carrier text as typed, not padded. The box then advances
                // by one, for example "007" becomes "008". Here int.Parse is used, so text that
                // does not parse throws after the row and photo are saved.
                inputMsg.Text = " " + textCarrierHeader.Text + "-" + lStrCarNum + "\r\n 출하정보가 저장되었습니다.";
                int intCarrier = int.Parse(textCarrier.Text) + 1;
                textCarrier.Text = intCarrier.ToString("000");
            
                // This totals today's rows for the truck. The date column is text and is matched
                // by LIKE on the yyyy-MM-dd string, and weight is converted to INT before summing.
                // For example, carriers of 1220 and 980 show count 2 and "2,200".
                date = DateTime.Now.ToString("yyyy-MM-dd");
                query = "SELECT COUNT(carrier) COUNT, SUM(CONVERT(INT,weight)) SUM FROM TB_Shipment WHERE truck = @truck AND date LIKE '%' + @date + '%' ;";
                cmd = new SqlCommand(query, Login.Conn);
                cmd.Parameters.AddWithValue("@truck", textTruck.Text);
                cmd.Parameters.AddWithValue("@date", date);
                SqlDataReader readerCarrier = cmd.ExecuteReader();
                while (readerCarrier.Read())
                {
                    this.txtTotal.Text = "캐리어수 : " + readerCarrier[0].ToString() + "  충중량 : " + string.Format("{0:#,###}", int.Parse(readerCarrier[1].ToString()));
                }
                readerCarrier.Close();

            }
            catch (Exception ex)
            {
                // Any failure in the insert, the photo read or update, or the totals lands here.
                // Steps that already ran are not undone, so the row can stay without a photo.
                MessageBox.Show(ex.Message);
            }

            // This runs only when the shipment row was inserted and its photo was read above, so
            // imgbytes is not null here.
            if (lIsBat && imgbytes != null)
            {
                try 
                {
                    // The label prefix is "D", the four-digit year and "2". The highest existing
                    // label containing that text, in text order, has its non-digits stripped and
                    // is increased by one. For example, a top label ending "00041" gives one
                    // ending "00042" with "D" in front; with no match the first label is the
                    // prefix plus "00001".
                    string lStrBat = "D";
                    string lStrLabel = lStrBat + DateTime.Now.AddDays(0).ToString("yyyy") + "2";
                    string query = "SELECT TOP 1 label From TB_Weight WHERE label LIKE '%"+ lStrLabel +"%' ORDER BY label DESC ";
                    SqlCommand cmd2 = new SqlCommand(query, Login.Conn);
                    string gLblHeader = string.Empty;
                    // ExecuteScalar runs a second time to read the value, so the lookup query
                    // executes twice when a label exists.
                    if (cmd2.ExecuteScalar() != null)
                    {
                        lIntCarrier = Int32.Parse(System.Text.RegularExpressions.Regex.Replace(cmd2.ExecuteScalar().ToString(), "[^0-9]", "")) + 1;
                        gStrCarrier = "D" + lIntCarrier.ToString();
                    }
                    else
                    {
                        gStrCarrier = lStrLabel + "00001";
                    }

                    // The intake row has stock "0" and direct "Y", and its lot and label are both
                    // the new "D" value. Weight, product, supplier and photo are the same as on
                    // the shipment. From here on, gStrCarrier holds this label instead of the
                    // shipment carrier.
                    query = "INSERT INTO TB_Weight(stock, price, date, site, lot, label, supplier, item, weight, photo, direct) VALUES('0', @price, " +
                       "@date, @site, @lot, @label, @supplier, " +
                       "@item, @weight, @ImgName1, 'Y');";
                                        
                    cmd2 = new SqlCommand(query, Login.Conn);
                    cmd2.Parameters.AddWithValue("@price", lStrPrice);
                    cmd2.Parameters.AddWithValue("@date", gStrDate);
                    cmd2.Parameters.AddWithValue("@site", Login.gStrSite);
                    cmd2.Parameters.AddWithValue("@lot", gStrCarrier);
                    cmd2.Parameters.AddWithValue("@label", gStrCarrier);
                    cmd2.Parameters.AddWithValue("@supplier", lStrShipSupp);
                    cmd2.Parameters.AddWithValue("@item", gStrProduct);
                    cmd2.Parameters.AddWithValue("@weight", lStrWeight);
                    cmd2.Parameters.AddWithValue("@ImgName1", imgbytes);
                    
                    SqlDataReader reader = cmd2.ExecuteReader();
                    reader.Close();

                    // The direct purchase price also becomes the TB_Rawmtrl price of every row
                    // whose name equals the shipped product.
                    query = "UPDATE TB_Rawmtrl SET price = @price  where name = @name";                    
                    cmd2 = new SqlCommand(query, Login.Conn);
                    cmd2.Parameters.AddWithValue("@price", lStrPrice);
                    cmd2.Parameters.AddWithValue("@name", gStrProduct);
                    cmd2.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string gStDate = string.Empty;
            var today = DateTime.Now.AddDays(0);
            gStDate = today.ToString("yyyy-MM-dd HH:mm:ss");

            // The current timestamp is passed as outdate, so outdate and the date column are taken
            // at almost the same moment.
            takeOutShipMent(gStDate);
        }

        /// <summary>
        /// Setting gStrGubun first makes sub_getText write the chosen customer into textCustomer
        /// while the dialog is open; the code after ShowDialog reads it back.
        /// </summary>
        private void btnCustomer_Click(object sender, EventArgs e)
        {
            gStrGubun = "출하";
            Selector selector = new Selector("매출서선택", "TB_Customer", "매출처","");
            selector.TextSend += new Selector.page_sub_EventHandler(this.sub_getText);
            selector.ShowDialog();
            gStrCustomer = textCustomer.Text;
            // The truck box is prefilled from this customer's shipment with the highest carrier
            // text. With no previous shipment, the truck box keeps its current text.
            string query = "SELECT TOP 1 truck From TB_Shipment WHERE customer = @customer ORDER BY carrier DESC ";
            SqlCommand cmd = new SqlCommand(query, Login.Conn);
            cmd.Parameters.AddWithValue("@customer", gStrCustomer);
            string gLblHeader = string.Empty;
            if (cmd.ExecuteScalar() != null)
            {
                textTruck.Text = cmd.ExecuteScalar().ToString();
            }
        }

        /// <summary>
        /// After the product is chosen, the carrier header and the next carrier number are derived
        /// from TB_Rawmtrl and from earlier shipments of the same product.
        /// </summary>
        private void btnProduct_Click(object sender, EventArgs e)
        {
            try
            {
                gStrGubun = "제품";
                Selector selector = new Selector("제품선택", "TB_Rawmtrl", "", "2차전지");
                selector.TextSend += new Selector.page_sub_EventHandler(this.sub_getText);
                selector.ShowDialog();

                Dictionary<string,string> dic = new Dictionary<string, string>();
                string query = "SELECT name, label From TB_Rawmtrl WHERE category = '2차전지' ORDER BY name ASC ";
                SqlCommand cmd = new SqlCommand(query, Login.Conn);
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // A duplicate name keeps the label read last.
                    dic[reader[0].ToString()] = reader[1].ToString();
                }
                reader.Close();

                strProduct = textProduct.Text;
                // The highest carrier is split at the first hyphen and the part after it is used.
                // For example, "H-041" gives "041" and the next carrier "042". A stored carrier
                // without a hyphen throws IndexOutOfRange, which the catch shows.
                query = "SELECT TOP 1 carrier From TB_Shipment WHERE product = @product ORDER BY carrier DESC ";
                cmd = new SqlCommand(query, Login.Conn);
                cmd.Parameters.AddWithValue("@product", strProduct);
                string lastCarrier = string.Empty;
                if (cmd.ExecuteScalar() != null)
                {
                    lastCarrier = cmd.ExecuteScalar().ToString().Split('-')[1];
                }
                else
                {
                    lastCarrier = "0";
                }

                // The header is the label of the chosen product in the category map. A product not
                // in the map gives the default pair, whose null Value leaves the header box empty.
                string gLblHeader = dic.Where(item => item.Key == strProduct).FirstOrDefault().Value;
                textCarrierHeader.Text = gLblHeader;
                // The query is executed a third time only to choose between starting at "001" and
                // the increased number.
                if (cmd.ExecuteScalar() == null)
                {
                    textCarrier.Text = "001";
                }
                else
                {
                    int intCarrier = 1 + int.Parse(lastCarrier.ToString());
                    textCarrier.Text = intCarrier.ToString("000");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnStorage_Click(object sender, EventArgs e)
        {
            gStrGubun = "창고";
            Selector selector = new Selector("창고선택", "TB_Storage", "","");
            selector.TextSend += new Selector.page_sub_EventHandler(this.sub_getText);
            selector.ShowDialog();
        }

        /// <summary>
        /// Returns the text of the first checked RadioButton placed directly in the group box, or
        /// an empty string when none is checked.
        /// </summary>
        private string GetRadioText(GroupBox gBx)
        {
            string sReturn = string.Empty;
            if (gBx.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked) != null)
            {
                sReturn = gBx.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked).Text;
            }
            return sReturn;
        }
        #endregion
        #region 입고
        /// <summary>
        /// This is the TextSend handler for every Selector. The chosen text arrives in the gubun
        /// parameter, but the switch tests the form field gStrGubun. strPrice is used only in the
        /// "품목" case, and an unmatched value changes nothing.
        /// </summary>
        public void sub_getText(string gubun, string strPrice)
        {
            switch (gStrGubun)
            {
                case "입고예정":
                    tBxInvoiceSup.Text = gubun;
                    break;

                case "예정품목":
                    tBxInvoiceItem.Text = gubun;
                    break;

                // A new supplier clears both invoice boxes and recomputes the current input lot
                // through increaseLot.
                case "입고":
                    textSupplier.Text = gubun;
                    //매입처가 바뀌었을 경우 계량전표 변경
                    tBxInvoiceNum2.Text = string.Empty;
                    tBxInvoiceCon2.Text = string.Empty;
                    increaseLot();
                    break;

                // Choosing a supplier here also ticks cBxDirectShip, which together with a price
                // turns on the direct path in takeOutShipMent.
                case "전지직출하":
                    tBxDirectShip.Text = gubun;
                    cBxDirectShip.Checked = true;
                    break;

                case "품목":
                    textItem.Text = gubun;
                    textPrice.Text = strPrice;
                    break;

                case "출하":
                    textCustomer.Text = gubun;
                    break;

                case "혼합출하":
                    tbxMixShipSup.Text = gubun;
                    break;
                    
                case "직출하":
                    tBxDirectCus.Text = gubun;
                    break;

                case "제품":
                    textProduct.Text = gubun;
                    break;

                case "PCB반제품":
                    tBxLotinProd.Text = gubun;
                    break;

                case "창고":
                    textStorage.Text = gubun;
                    break;

                case "출고":
                    break;

                case "제품등록":
                    tBxPlot.Text = gubun;

                    string query = "SELECT  gubun, spec from TB_Rawmtrl where name = @name;";
                    SqlCommand cmd = new SqlCommand(query, Login.Conn);
                    cmd.Parameters.AddWithValue("@name", gubun);
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string strCategory = reader[0].ToString();
                    }
                    reader.Close();

                    break;
                case "제품출하2":
                    tBxShipCustomer.Text = gubun;
                    break;
                case "제품출하3":
                    tBxBatCus.Text = gubun;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets tBxCurtInpuLot and gStrLot from today's TB_Weight row with the highest lot, in text
        /// order.
        /// </summary>
        private void increaseLot()
        {
            // SUBSTRING(date,0,11) returns the first ten characters of the text date, which
            // matches the yyyy-mm-dd string given by CONVERT style 23.
            string query = "SELECT top 1 supplier, lot, label, date FROM TB_Weight WHERE SUBSTRING(date,0,11) = CONVERT(CHAR(10), GETDATE(), 23) ORDER BY lot DESC ";
            SqlCommand cmd = new SqlCommand(query, Login.Conn);
            SqlDataReader reader = cmd.ExecuteReader();
            string lastSupplier = string.Empty, lastInputLot = string.Empty, lastLabel = string.Empty;

            while (reader.Read())
            {
                lastSupplier = reader[0].ToString();
                lastInputLot = reader[1].ToString();
                lastLabel = reader[2].ToString();
            }
            // There are three cases. With no row today, the lot is gLblHeader, today's eight
            // digits and "01". With another supplier last, the lot's digits plus one follow
            // gLblHeader, for example digits ending 03 become ending 04. With the same supplier,
            // the last lot is reused.
            if (!reader.HasRows)
            {
                tBxCurtInpuLot.Text = gLblHeader + DateTime.Now.AddDays(0).ToString("yyyy-MM-dd").Replace("-", "") + "01";
            }
            else if (reader.HasRows && textSupplier.Text != lastSupplier)
            {
                int lot = Int32.Parse(System.Text.RegularExpressions.Regex.Replace(lastInputLot, "[^0-9]", "")) + 1;
                tBxCurtInpuLot.Text = gLblHeader + lot.ToString();
            }
            else if (reader.HasRows && textSupplier.Text == lastSupplier)
            {
                tBxCurtInpuLot.Text = lastInputLot;
            }

            reader.Close();
            // gStrLot is copied from the box, so the shared field always matches what is
            // displayed.
            gStrLot = tBxCurtInpuLot.Text;
        }
        #endregion

        /// <summary>
        /// Clears the main shipment entry boxes. The deduction box and the direct-shipment fields
        /// keep their values.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            textCustomer.Text = string.Empty;
            textProduct.Text = string.Empty;
            textCarrier.Text = string.Empty;
            txtOutWeight.Text = string.Empty;
            textStorage.Text = string.Empty;
            textCarrierHeader.Text = string.Empty;
            textTruck.Text = string.Empty;
        }

        /// <summary>
        /// Fills the edit boxes from the clicked shipment row and loads that lot's stored photos
        /// into the two picture boxes.
        /// </summary>
        private void dGvShipment_Click(object sender, EventArgs e)
        {
            if (Login.Conn.State == ConnectionState.Closed) { Login.Conn.Open(); }

            // Of the selected rows, the index of the last one enumerated is used; with no
            // selection the handler does nothing.
            int rowNumber = -1;
            DataGridViewSelectedRowCollection SelectedRows = dGvShipment.SelectedRows;
            foreach (DataGridViewRow drow in SelectedRows)
            {
                rowNumber = drow.Index;
            }
            if (rowNumber == -1) return;

            tBxCus.Text = dGvShipment.Rows[rowNumber].Cells[0].FormattedValue.ToString();
            tBxOldVehicle.Text = dGvShipment.Rows[rowNumber].Cells[2].FormattedValue.ToString();
            tBxDSLabel.Text = dGvShipment.Rows[rowNumber].Cells[3].FormattedValue.ToString();
            tBxDSWeight.Text = dGvShipment.Rows[rowNumber].Cells[4].FormattedValue.ToString();
            tBxNewCarrier.Text = string.Empty;
            // A five-column grid has no lot column, so only the edit boxes are filled.
            if (dGvShipment.ColumnCount == 5) return;

            string lStrLot = dGvShipment.Rows[rowNumber].Cells[15].FormattedValue.ToString();

            try
            {
                // ISNULL turns a missing image into an empty binary value, so the casts below get
                // a zero-length array instead of DBNull.
                string query = "select ISNULL(photomater,'') photomater,  ISNULL(photolabel,'') photolabel from TB_Shipment where lot = @ID";
                SqlCommand cmd = new SqlCommand(query, Login.Conn);
                cmd.Parameters.Add("@ID", SqlDbType.VarChar, 50);
                cmd.Parameters["@ID"].Value = lStrLot;
                Byte[] bytes = null;
                Byte[] bytes1 = null;
                SqlDataReader myData = cmd.ExecuteReader();
                while (myData.Read())
                {
                    bytes = (Byte[])myData["photomater"];
                    bytes1 = (Byte[])myData["photolabel"];
                }
                myData.Close();

                // A stored value of 0 or 12 bytes counts as no photo. A missing material photo
                // shows nophoto.jpg and returns before the label picture is touched, so that box
                // keeps its previous image.
                if (bytes.Length == 12 || bytes.Length == 0)
                {
                    picMaterial.Load("nophoto.jpg");
                    picMaterial.SizeMode = PictureBoxSizeMode.StretchImage;
                    return;
                }
                else 
                {
                    // existphoto is only ever set to true in this method. picLabel_Click reads it
                    // before opening a photo.
                    existphoto = true;
                }

                if (bytes1.Length == 12 || bytes1.Length == 0)
                {
                    picLabel.Load("nophoto.jpg");
                    picLabel.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    existphoto = true;
                }

                //입고계근사진 출력
                Bitmap bitmap;
                // The bitmap is copied from one read inside a using block, so it does not depend
                // on the stream once that is disposed.
                using (var ms = new MemoryStream(bytes))
                using (var src = new Bitmap(ms))
                {
                    bitmap = new Bitmap(src);
                }
                // The label image is decoded whenever its array is non-empty, after the
                // placeholder check above.
                picMaterial.SizeMode = PictureBoxSizeMode.StretchImage;
                picMaterial.Image = bitmap;

                if (bytes1.Length != 0)
                {
                    using (var ms = new MemoryStream(bytes1))
                    using (var src = new Bitmap(ms))
                    {
                        bitmap = new Bitmap(src);
                    }
                    picLabel.SizeMode = PictureBoxSizeMode.StretchImage;
                    picLabel.Image = bitmap;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #region 사진
        /// <summary>
        /// Opens ShowPhoto with the displayed material image and a suggested folder and file name
        /// built from the selected shipment row.
        /// </summary>
        private void picMaterial_Click(object sender, EventArgs e)
        {
            if (picMaterial.Image == null) return;

            try
            {
                int rowNumber = -1;
                DataGridViewSelectedRowCollection SelectedRows = dGvShipment.SelectedRows;
                foreach (DataGridViewRow drow in SelectedRows)
                {
                    rowNumber = drow.Index;
                }
                if (rowNumber == -1) return;

                string strCus = dGvShipment.Rows[rowNumber].Cells[0].FormattedValue.ToString();
                string strProd = dGvShipment.Rows[rowNumber].Cells[1].FormattedValue.ToString();
                string strLot = dGvShipment.Rows[rowNumber].Cells[15].FormattedValue.ToString();
                string strW = dGvShipment.Rows[rowNumber].Cells[4].FormattedValue.ToString();
                // The first ten characters of the date cell become a folder name; a shorter cell
                // throws and the catch shows the message.
                string lStrDate = dGvShipment.Rows[rowNumber].Cells[5].FormattedValue.ToString().Substring(0, 10); // 출고


                if (!Directory.Exists("C:\\temp")) Directory.CreateDirectory("C:\\temp");
                // Only C:\temp is created here; the path adds customer and date folders, and the
                // file name is lot, product and weight, for example lot_product_1220Kg.png.
                string path = "C:\\TEMP\\" + strCus + "\\" + lStrDate + "\\";
                string filename = strLot + "_" + strProd + "_" + strW + "Kg" + ".png";

                ShowPhoto showPhoto = new ShowPhoto(path, filename);
                showPhoto.punchPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                showPhoto.punchPhoto.Image = picMaterial.Image;
                showPhoto.setTitle("출하 사진");
                showPhoto.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows pictureBox1's image, naming it from the selected rows of the warehouse, items and
        /// labels grids in that order.
        /// </summary>
        private void picLabel_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;

            try
            {
                int rowNumber = -1;
                DataGridViewSelectedRowCollection SelectedRows = dGvWarehouse.SelectedRows;
                foreach (DataGridViewRow drow in SelectedRows)
                {
                    rowNumber = drow.Index;
                }
                if (rowNumber == -1) return;

                string lStrDate = dGvWarehouse.Rows[rowNumber].Cells[0].FormattedValue.ToString().Substring(0,10);
                string lStrPlot = dGvWarehouse.Rows[rowNumber].Cells[1].FormattedValue.ToString();
                string lStrCustomer = dGvWarehouse.Rows[rowNumber].Cells[2].FormattedValue.ToString();
                SelectedRows = dGvItems.SelectedRows;
                foreach (DataGridViewRow drow in SelectedRows)
                {
                    rowNumber = drow.Index;
                }
                if (rowNumber == -1) return;
                string strPnumber = dGvItems.Rows[rowNumber].Cells[0].FormattedValue.ToString();
                //품번SPACE시작
                
                SelectedRows = dGvLabels.SelectedRows;
                foreach (DataGridViewRow drow in SelectedRows)
                {
                    rowNumber = drow.Index;
                }
                if (rowNumber == -1) return;
                //SPACE끝
                if (existphoto == false) return;
                string strLot = dGvLabels.Rows[rowNumber].Cells[0].FormattedValue.ToString();
                string strC = dGvLabels.Rows[rowNumber].Cells[1].FormattedValue.ToString();

                // Nothing opens unless existphoto was set by dGvShipment_Click. The file name
                // joins customer, lot, part number and the labels grid's second cell plus "Kg".
                if (!Directory.Exists("C:\\temp")) Directory.CreateDirectory("C:\\temp");
                string path = "C:\\TEMP\\" + lStrPlot + "\\" + lStrDate + "\\";
                string filename = lStrCustomer + "_" + strLot + "_" + strPnumber + "_" + strC + "Kg" +".png";
                ShowPhoto showPhoto = new ShowPhoto(path, filename);
                showPhoto.punchPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                showPhoto.punchPhoto.Image = pictureBox1.Image;
                showPhoto.setTitle("계근 사진");
                showPhoto.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        #region 출하조회에서 조건별 조회
        /// <summary>
        /// The customer and product filters stay empty when their combo boxes have no selection.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            string strStd;
            string strEnd;
            var today = dateTimePicker4.Value;
            today = today.AddDays(0);
            strStd = today.ToString("yyyy-MM-dd");

            today = dateTimePicker3.Value;
            // The end bound is the day after dateTimePicker3's date; for example, picking the 10th
            // passes the 11th.
            today = today.AddDays(+1);
            strEnd = today.ToString("yyyy-MM-dd");

            string strC = string.Empty;
            string strP = string.Empty;

            if (cBxShipCust.SelectedItem != null) strC = cBxShipCust.SelectedItem.ToString();
            if (cBxItem.SelectedItem != null) strP = cBxItem.SelectedItem.ToString();

            gridShipmentInit();
            gridShipmentLoad(strC, strStd, strEnd, strP, string.Empty);
        }

        /// <summary>
        /// Reloads the grid for today only, from today to tomorrow, so a refresh never loads the
        /// whole table.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            string strStd;
            string strEnd;
            //기간은 입력하지않더라도 전체조회 안되게 끔 
            var today = DateTime.Now;
            today = today.AddDays(0);
            strStd = today.ToString("yyyy-MM-dd");

            today = DateTime.Now;
            today = today.AddDays(+1);
            strEnd = today.ToString("yyyy-MM-dd");

            gridShipmentInit();
            gridShipmentLoad(string.Empty, strStd, strEnd, string.Empty, string.Empty);
        }

        /// <summary>
        /// Calls btnHidden_Click first, then exports the grid through ExportToExcel under a name
        /// made of the selected row's first cell and today's date.
        /// </summary>
        private void btnSaveAsPdf_Click(object sender, EventArgs e)
        {
            btnHidden_Click(null, null);//넘버보여주기

            if (dGvShipment.Rows.Count > 0)
            {
                int rowNumber = -1;
                DataGridViewSelectedRowCollection SelectedRows = dGvShipment.SelectedRows;
                foreach (DataGridViewRow drow in SelectedRows)
                {
                    rowNumber = drow.Index;
                }
                if (rowNumber == -1) return;

                string strCarrier = dGvShipment.Rows[rowNumber].Cells[0].FormattedValue.ToString();

                var today = DateTime.Now.AddDays(0);
                // The yyyy-MM-dd format has no colons, so the Replace leaves the string unchanged.
                string strToday = today.ToString("yyyy-MM-dd").Replace(":", "");
                string strPdf = strCarrier + "_" + strToday;

                ExportToExcel(dGvShipment, strPdf);

                // After the export, the grid reloads from the day util2.MonthFirstDay returns for
                // ten months ago up to tomorrow.
                today = DateTime.Now.AddMonths(-10);
                DateTime first = util2.MonthFirstDay(today);
                string strStd = first.ToString("yyyy-MM-dd");
                today = DateTime.Now.AddDays(+1);
                string strEnd = today.ToString("yyyy-MM-dd");

                gridShipmentInit();
                gridShipmentLoad(string.Empty, strStd, strEnd, string.Empty, string.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Only digits and Backspace get through typing; text pasted into the box is not filtered
        /// by this handler.
        /// </summary>
        private void textCarrier_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }

        private void textWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }

        private void btnTruck_Click(object sender, EventArgs e)
        {
            textTruck.Text = string.Empty;
        }

        /// <summary>
        /// Shows one ShowBigCarrier window on a secondary screen, mirroring the carrier header and
        /// number, under the same permission rule as saving.
        /// </summary>
        private void btnShowLabel_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            // isShowBigLabel is set by frmLoad and cleared by frmClose, so a second window is not
            // created while one is open.
            if (isShowBigLabel == false)
            {
                bigCarrier = new ShowBigCarrier(textCarrierHeader.Text, textCarrier.Text);
                bigCarrier.Load += new EventHandler(frmLoad);
                bigCarrier.FormClosing += new FormClosingEventHandler(frmClose);
                // The window is shown on the first non-primary screen and moved to its top-left
                // corner. With one screen it is never shown, and the flag stays false.
                Screen[] screens = Screen.AllScreens;
                foreach (Screen screen in screens)
                {
                    if (!screen.Primary)
                    {
                        bigCarrier.Show();
                        bigCarrier.Location = new Point(screen.Bounds.Left, screen.Bounds.Top);
                        break;
                    }
                }
            }
        }

        private void frmLoad(object s, EventArgs ea)
        {
            isShowBigLabel = true;
        }

        private void frmClose(object s, EventArgs ea)
        {
            isShowBigLabel = false;
        }

        /// <summary>
        /// This pair sets and clears isShowSackLabel, in the same way as frmLoad and frmClose
        /// handle isShowBigLabel.
        /// </summary>
        private void frmLoad2(object s, EventArgs ea)
        {
            isShowSackLabel = true;
        }

        private void frmClose2(object s, EventArgs ea)
        {
            isShowSackLabel = false;
        }

        /// <summary>
        /// While the big display is open, every header or carrier change is pushed to it, including
        /// the increase after a save.
        /// </summary>
        private void textCarrierHeader_TextChanged(object sender, EventArgs e)
        {
            if (isShowBigLabel) bigCarrier.setHeader(textCarrierHeader.Text);
        }

        private void textCarrier_TextChanged(object sender, EventArgs e)
        {
            if (isShowBigLabel) bigCarrier.setLabel(textCarrier.Text);
        }

        /// <summary>
        /// The "입고" route makes sub_getText fill textSupplier and then recompute the input lot.
        /// </summary>
        private void btnSupplier_Click(object sender, EventArgs e)
        {
            gStrGubun = "입고";
            Selector selector = new Selector("매입처선택", "TB_Customer", "매입처","");
            selector.TextSend += new Selector.page_sub_EventHandler(this.sub_getText);
            selector.ShowDialog();
        }

        /// <summary>
        /// Closes this form and then ends the whole application message loop.
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            Close();
            Application.Exit();
        }

        /// <summary>
        /// Besides the item name, the "품목" route also writes the price passed by the Selector into
        /// textPrice.
        /// </summary>
        private void btnItem_Click(object sender, EventArgs e)
        {
            gStrGubun = "품목";
            Selector selector = new Selector("품목선택", "TB_Rawmtrl", "원자재","");
            selector.TextSend += new Selector.page_sub_EventHandler(this.sub_getText);
            selector.ShowDialog();
        }

        /// <summary>
        /// Fills tBxCurtInpuLot once per empty box, so a lot already shown is never replaced here.
        /// </summary>
        private void displayFirstorLastInputLot()
        {
            // Unlike increaseLot, this ignores the supplier and orders today's rows by date first,
            // then lot and label.
            if ( !string.IsNullOrWhiteSpace(tBxCurtInpuLot.Text) ) return;
            string query = "SELECT TOP 1 lot, label, supplier FROM TB_Weight WHERE SUBSTRING(date,0,11) = CONVERT(CHAR(10), GETDATE() , 23) ORDER BY date DESC, lot DESC, label DESC;";
            SqlCommand cmd = new SqlCommand(query, Login.Conn);
            SqlDataReader reader = cmd.ExecuteReader();
            int nLot = 1;
            string maxLot = string.Empty, maxLabel = string.Empty, strSup = string.Empty;
            while (reader.Read())
            {
                maxLot = reader[0].ToString();
                strSup = reader[2].ToString();
            }
            reader.Close();

            // With a row today its lot is reused as is. Otherwise nLot stays 1, giving gLblHeader,
            // the date digits and "01".
            if (!string.IsNullOrWhiteSpace(maxLot))
            {
                gStrLot = maxLot;
            }
            else if (string.IsNullOrWhiteSpace(maxLot))
            {
                gStrLot = gLblHeader + System.DateTime.Now.ToString("yyyyMMdd") + nLot.ToString("00");
            }
            tBxCurtInpuLot.Text = gStrLot;
        }
        #endregion
    }
}
