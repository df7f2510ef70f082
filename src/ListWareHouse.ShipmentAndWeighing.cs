/*
 * Implements the shipment, incoming-weighing and label-printing handlers of the warehouse form,
 * all sharing one static SqlConnection. Picker buttons set gStrGubun, open a Selector dialog and
 * receive its choice through sub_getText, which routes the text by that tag; the product picker
 * then reads TB_Shipment to propose the next carrier number. The weight save checks the inputs,
 * works out the next lot and label from today's last TB_Weight row, optionally prints a label with
 * a barcode over a serial printer, then stores the weighing with a captured photo and updates the
 * item price. Grid clicks load stored shipment photos or open a larger photo view, and the big
 * carrier label on a second screen follows the carrier text boxes while it is open.
 */
namespace DORDENOR
{
    using System;
    using System.IO.Ports;
    using System.IO;
    using System.Windows.Forms;
    using System.Linq;
    using System.Diagnostics;
    using System.Net.Sockets;
    using System.Drawing;
    using System.Data.SqlClient;
    using System.Data;
    using System.Text.RegularExpressions;

    public partial class ListWareHouse : Form
    {
        /// <summary>
        /// Static, so one value is shared by every instance; the admin checks in this file read
        /// Login.mng_id, not this field.
        /// </summary>
        public static string mng_id;
        /// <summary>
        /// Shared connection used by every query in this file; only dGvShipment_Click opens it when
        /// closed, so the other handlers expect it to be open already.
        /// </summary>
        public static SqlConnection Conn;
        /// <summary>
        /// Static site string; the grid loads in this file pass Login.gStrSite instead.
        /// </summary>
        public static string gStrSite;

        /// <summary>
        /// Opens the customer picker, then fills the truck box with the truck of that customer's
        /// shipment whose carrier sorts highest.
        /// </summary>
        private void btnCustomer_Click(object sender, EventArgs e)
        {
            gStrGubun = "출하";
            Selector fsub = new Selector("매출서선택", "TB_Customer", "매출처", "");
            fsub.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            fsub.ShowDialog();

            // The Selector callback has already written the chosen customer into textCustomer by
            // the time ShowDialog returns, so this reads the new choice.
            gStrCustomer = textCustomer.Text;

            // Carrier strings sort as text, so the zero-padded numbers keep the newest carrier
            // first.
            string strSql = "SELECT TOP 1 truck From TB_Shipment WHERE customer = @customer ORDER BY carrier DESC ";
            SqlCommand cmd = new SqlCommand(strSql, Conn);
            cmd.Parameters.AddWithValue("@customer", gStrCustomer ?? string.Empty);

            String str = String.Empty;
            // With no matching shipment the truck box is left as it was; the query runs once for
            // the test and once more for the value.
            if (cmd.ExecuteScalar() != null)
            {
                textTruck.Text = cmd.ExecuteScalar().ToString();
            }
        }

        /// <summary>
        /// Picks a product, then sets the carrier header for that product and proposes the next
        /// carrier number from the last stored carrier of the same product.
        /// </summary>
        private void btnProduct_Click(object sender, EventArgs e)
        {
            // This tag makes sub_getText put the chosen name into textProduct.
            gStrGubun = "제품";
            Selector fsub = new Selector("제품선택", "TB_Rawmtrl", "", "2차전지");
            fsub.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            fsub.ShowDialog();
            strProduct = textProduct.Text;
            // Carriers are stored as header, dash and number; the row with the highest carrier
            // string for this product gives the last number used.
            string strSql = "SELECT TOP 1 carrier From TB_Shipment WHERE product = @product ORDER BY carrier DESC ";
            SqlCommand cmd = new SqlCommand(strSql, Conn);
            cmd.Parameters.AddWithValue("@product", strProduct ?? string.Empty);

            // str holds the numeric part of the last carrier, or "0" when the product has no
            // shipment yet.
            String str = String.Empty;
            if (cmd.ExecuteScalar() != null)
            {
                // The part after the first dash is taken, for example "P4-007" gives "007".
                str = cmd.ExecuteScalar().ToString().Split('-')[1];
            }
            else
            {
                str = "0";
            }

            // Each case sets a two-letter header; the cases that also number take last plus one
            // padded to three digits, so "007" becomes "008" and "0" becomes "001".
            switch (strProduct)
            {
                // Worked example: last carrier "P4-041" gives str "041", so the header becomes
                // "P4" and the number "042".
                case "PC400":
                    textCarrierHeader.Text = "P4";
                    if (int.Parse(str.ToString()) == 0)
                    {
                        textCarrier.Text = "001";
                    }
                    else
                    {
                        var i = 1 + int.Parse(str.ToString());
                        textCarrier.Text = i.ToString("000");
                    }
                    break;
                case "PC500":
                    textCarrierHeader.Text = "P5";
                    if (int.Parse(str.ToString()) == 0)
                    {
                        textCarrier.Text = "001";
                    }
                    else
                    {
                        var i = 1 + int.Parse(str.ToString());
                        textCarrier.Text = i.ToString("000");
                    }
                    break;
                case "BM1":
                    textCarrierHeader.Text = "B1";
                    if (int.Parse(str.ToString()) == 0)
                    {
                        textCarrier.Text = "001";
                    }
                    else
                    {
                        var i = 1 + int.Parse(str.ToString());
                        textCarrier.Text = i.ToString("000");
                    }
                    break;
                // Like BM4, BM5, BM6, DUST1 and DUST2, this case sets only the header and leaves
                // the carrier number box as it was.
                case "BM2":
                    textCarrierHeader.Text = "B2";
                    break;
                case "BM3":
                    textCarrierHeader.Text = "B3";
                    if (int.Parse(str.ToString()) == 0)
                    {
                        textCarrier.Text = "001";
                    }
                    else
                    {
                        var i = 1 + int.Parse(str.ToString());
                        textCarrier.Text = i.ToString("000");
                    }
                    break;
                case "BM4":
                    textCarrierHeader.Text = "B4";
                    break;
                case "BM5":
                    textCarrierHeader.Text = "B5";
                    break;
                case "BM6":
                    textCarrierHeader.Text = "B6";
                    break;
                case "HMC"://HMR으로 하니 나중에 인식이 안됨
                    textCarrierHeader.Text = "H1";
                    if (int.Parse(str.ToString()) == 0)
                    {
                        textCarrier.Text = "001";
                    }
                    else
                    {
                        var i = int.Parse(str.ToString()) + 1;
                        textCarrier.Text = i.ToString("000");
                    }
                    break;
                case "DUST1":
                    textCarrierHeader.Text = "D1";
                    break;
                case "DUST2":
                    textCarrierHeader.Text = "D2";
                    break;
                // SB uses the same "P4" header as PC400, but its number comes from the last
                // carrier stored for SB itself.
                case "SB":
                    textCarrierHeader.Text = "P4";
                    if (int.Parse(str.ToString()) == 0)
                    {
                        textCarrier.Text = "001";
                    }
                    else
                    {
                        var i = 1 + int.Parse(str.ToString());
                        textCarrier.Text = i.ToString("000");
                    }
                    break;
                case "Cyclone":
                    textCarrierHeader.Text = "C1";
                    if (int.Parse(str.ToString()) == 0)
                    {
                        textCarrier.Text = "001";
                    }
                    else
                    {
                        var i = 1 + int.Parse(str.ToString());
                        textCarrier.Text = i.ToString("000");
                    }
                    break;
                case "BackHouse":
                    textCarrierHeader.Text = "BH";
                    if (int.Parse(str.ToString()) == 0)
                    {
                        textCarrier.Text = "001";
                    }
                    else
                    {
                        var i = 1 + int.Parse(str.ToString());
                        textCarrier.Text = i.ToString("000");
                    }
                    break;
                default:
                    break;
            }


        }
        /// <summary>
        /// Opens the storage picker; the chosen name arrives in textStorage through sub_getText.
        /// </summary>
        private void btnStorage_Click(object sender, EventArgs e)
        {
            gStrGubun = "창고";
            Selector fsub = new Selector("창고선택", "TB_Storage", "", "");
            fsub.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            fsub.ShowDialog();
        }

        /// <summary>
        /// Returns the text of the first checked radio button directly inside the group box, or an
        /// empty string when none is checked.
        /// </summary>
        private string GetRadioText(GroupBox gBx)
        {
            string strProductGubun = string.Empty;
            if (gBx.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked) != null)
            {
                strProductGubun = gBx.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked).Text;
            }

            return strProductGubun;
        }

        /// <summary>
        /// Callback for Selector.TextSend; the first argument is the chosen name and the second the
        /// price, which is used only for items. The target box depends on which button last set
        /// gStrGubun, so the tag must be set before the dialog opens.
        /// </summary>
        public void sub_getText(string gubun, string strPrice)
        {
            // An unknown tag falls to the default case and changes nothing.
            switch (gStrGubun)
            {
                case "입고":
                    textSupplier.Text = gubun;
                    break;
                case "품목":
                    textItem.Text = gubun;
                    textPrice.Text = strPrice;
                    break;
                case "출하":
                    textCustomer.Text = gubun;
                    break;
                case "제품출하":
                    this.tBxCustomer.Text = gubun;
                    break;
                case "제품":
                    textProduct.Text = gubun;
                    break;
                case "창고":
                    textStorage.Text = gubun;
                    break;
                case "출고":
                    textForwarding.Text = gubun;
                    break;
                // Besides the product name, this case also loads the product's kind and spec from
                // TB_Rawmtrl.
                case "생산등록":
                    this.tBxProduct.Text = gubun;

                    // The name is passed as a parameter, so quotes in a product name do not change
                    // the query.
                    string strSql = "SELECT  gubun, spec from TB_Rawmtrl where name = @name;";
                    SqlCommand cmd = new SqlCommand(strSql, Conn);
                    cmd = new SqlCommand(strSql, Conn);
                    cmd.Parameters.AddWithValue("@name", gubun ?? string.Empty);
                    SqlDataReader rdr = cmd.ExecuteReader();
                    // If several rows share the name, each row overwrites the radio choice and the
                    // spec, so the last row read stays on screen.
                    while (rdr.Read())
                    {
                        string strGubun = rdr[0].ToString();
                        CheckRadio(gBxProductGubun, strGubun);
                        this.tBxProductSpec.Text = rdr[1].ToString();
                    }
                    rdr.Close();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Clears the shipment entry boxes; clearing the two carrier boxes also clears the big
        /// label when it is open, through their TextChanged handlers.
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
        /// Loads the material and label photos stored on the shipment row chosen in the grid into
        /// the two picture boxes.
        /// </summary>
        private void dGvShipment_Click(object sender, EventArgs e)
        {
            // Opens the shared connection when it is closed.
            if (Conn.State == System.Data.ConnectionState.Closed)
            {
                Conn.Open();
            }

            int selectedRow = -1;

            // When several rows are selected, the index of the last one in SelectedRows is kept.
            DataGridViewSelectedRowCollection selectedRows = dGvShipment.SelectedRows;
            foreach (DataGridViewRow row in selectedRows)
            {
                selectedRow = row.Index;
            }
            if (selectedRow == -1)
                return;

            // The tenth column of the grid holds the lot used as the key.
            string strlot = dGvShipment.Rows[selectedRow].Cells[9].FormattedValue.ToString();

            try
            {
                // ISNULL turns a missing photo into an empty value, so the later length test
                // treats it as no photo.
                string strSql1 = "select ISNULL(photomater,'') photomater,  ISNULL(photolabel,'') photolabel from TB_Shipment where lot = @ID";
                SqlCommand command = new SqlCommand(strSql1, Conn);

                command.Parameters.Add("@ID", SqlDbType.VarChar, 50);
                command.Parameters["@ID"].Value = strlot;

                byte[] photomater = null;
                byte[] photolabel = null;

                SqlDataReader rdr1 = command.ExecuteReader();

                while (rdr1.Read())
                {
                    photomater = (byte[])rdr1["photomater"];
                    photolabel = (byte[])rdr1["photolabel"];
                }
                rdr1.Close();

                // A material photo of length 12 or 0 counts as missing: the placeholder image is
                // shown and the method returns, so the label picture is not updated.
                if (photomater.Length == 12 || photomater.Length == 0)
                {
                    picMaterial.Load("nophoto.jpg");
                    picMaterial.SizeMode = PictureBoxSizeMode.StretchImage;
                    return;
                }

                // Tells the picture-click handlers that a stored photo exists; they return early
                // while it is false.
                existphoto = true;

                // The same length test decides whether the label picture shows the placeholder.
                if (photolabel.Length == 12 || photolabel.Length == 0)
                {
                    picLabel.Load("nophoto.jpg");
                    picLabel.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    existphoto = true;
                }

                Bitmap bmp;

                // The bitmap is built from the stored bytes through a memory stream.
                using (MemoryStream ms = new MemoryStream(photomater))
                {
                    bmp = new Bitmap(ms);
                }

                picMaterial.SizeMode = PictureBoxSizeMode.StretchImage;
                picMaterial.Image = bmp;

                // The label bytes are decoded only when the array is not empty.
                if (photolabel.Length != 0)
                {
                    using (MemoryStream ms = new MemoryStream(photolabel))
                    {
                        bmp = new Bitmap(ms);
                    }

                    picLabel.SizeMode = PictureBoxSizeMode.StretchImage;
                    picLabel.Image = bmp;
                }

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Opens the current image of pictureBox1 in a larger view, titled with a weighing-photo
        /// caption, with a file name built from the rows selected in the warehouse, item and label
        /// grids.
        /// </summary>
        private void picMaterial_Click(object sender, EventArgs e)
        {
            // Without an image in pictureBox1 there is nothing to show, so the click is ignored.
            if (pictureBox1.Image == null) return;

            try
            {
                // The same index variable is reused for all three grids; each loop keeps the index
                // of the last selected row.
                int selectedRow = -1;
                DataGridViewSelectedRowCollection selectedRows = dGvWarehouse.SelectedRows;
                foreach (DataGridViewRow row in selectedRows)
                {
                    selectedRow = row.Index;
                }
                if (selectedRow == -1)
                    return;

                // The first ten characters of the date cell give the yyyy-MM-dd folder name, so
                // the cell must hold at least ten characters.
                string strDate = dGvWarehouse.Rows[selectedRow].Cells[0].FormattedValue.ToString().Substring(0, 10);
                string strSite = dGvWarehouse.Rows[selectedRow].Cells[1].FormattedValue.ToString();
                string strLot = dGvWarehouse.Rows[selectedRow].Cells[2].FormattedValue.ToString();

                selectedRows = dGvItems.SelectedRows;
                foreach (DataGridViewRow row in selectedRows)
                {
                    selectedRow = row.Index;
                }
                if (selectedRow == -1)
                    return;

                string strItem = dGvItems.Rows[selectedRow].Cells[0].FormattedValue.ToString();


                selectedRows = dGvLabels.SelectedRows;
                foreach (DataGridViewRow row in selectedRows)
                {
                    selectedRow = row.Index;
                }
                if (selectedRow == -1)
                    return;

                // existphoto is set only by dGvShipment_Click after a stored material photo is
                // found.
                if (!existphoto)
                    return;

                string strLabel = dGvLabels.Rows[selectedRow].Cells[0].FormattedValue.ToString();
                string strValue = dGvLabels.Rows[selectedRow].Cells[1].FormattedValue.ToString();

                // The photo path is built from the selected rows. For example, site "S1", date
                // "2024-01-05", lot L, label A, item B and value 10 give
                // C:\DRATARA\S1\2024-01-05\L_A_B_10Kg.png.
                string dir = @"C:\DRATARA\" + strSite + @"\" + strDate + @"\";
                string filename = strLot + '_' + strLabel + '_' + strItem + '_' + strValue + "Kg.png";

                // ShowPhoto gets the folder and file name together with the image to display.
                ShowPhoto sp = new ShowPhoto(dir, filename);
                sp.punchPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                sp.punchPhoto.Image = pictureBox1.Image;
                sp.setTitle("계근 사진");
                sp.ShowDialog();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Does the same as picMaterial_Click: same checks, same path and the same pictureBox1
        /// image.
        /// </summary>
        private void picLabel_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;

            try
            {
                int selectedRow = -1;
                DataGridViewSelectedRowCollection selectedRows = dGvWarehouse.SelectedRows;
                foreach (DataGridViewRow row in selectedRows)
                {
                    selectedRow = row.Index;
                }
                if (selectedRow == -1)
                    return;

                string strDate = dGvWarehouse.Rows[selectedRow].Cells[0].FormattedValue.ToString().Substring(0, 10);
                string strSite = dGvWarehouse.Rows[selectedRow].Cells[1].FormattedValue.ToString();
                string strLot = dGvWarehouse.Rows[selectedRow].Cells[2].FormattedValue.ToString();

                selectedRows = dGvItems.SelectedRows;
                foreach (DataGridViewRow row in selectedRows)
                {
                    selectedRow = row.Index;
                }
                if (selectedRow == -1)
                    return;

                string strItem = dGvItems.Rows[selectedRow].Cells[0].FormattedValue.ToString();

                selectedRows = dGvLabels.SelectedRows;
                foreach (DataGridViewRow row in selectedRows)
                {
                    selectedRow = row.Index;
                }
                if (selectedRow == -1)
                    return;

                if (!existphoto)
                    return;

                string strLabel = dGvLabels.Rows[selectedRow].Cells[0].FormattedValue.ToString();
                string strValue = dGvLabels.Rows[selectedRow].Cells[1].FormattedValue.ToString();

                // Same folder rule as in picMaterial_Click: drive root folder, then site, then
                // date.
                string dir = @"C:\DRATARA\" + strSite + @"\" + strDate + @"\";

                string filename = strLot + '_' + strLabel + '_' + strItem + '_' + strValue + "Kg.png";

                ShowPhoto sp = new ShowPhoto(dir, filename);
                sp.punchPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                sp.punchPhoto.Image = pictureBox1.Image;
                sp.setTitle("계근 사진");
                sp.ShowDialog();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Ends the process at once, without closing forms or running FormClosing.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Reloads the shipment grid for the chosen date range on the login site.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            string strStartDate = dateTimePicker4.Value.ToString("yyyy-MM-dd");
            // The end date is moved one day on, so picking the 10th passes the 11th.
            string strEndDate = dateTimePicker3.Value.AddDays(1).ToString("yyyy-MM-dd");
            gridShipmentInit();
            gridShipmentLoad(Login.gStrSite, strStartDate, strEndDate);
        }

        /// <summary>
        /// Reloads the shipment grid for today only, from today's date to tomorrow's.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            string strStartDate = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            string strEndDate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
            gridShipmentInit();
            gridShipmentLoad(Login.gStrSite, strStartDate, strEndDate);
        }

        //수집된 데이터를 excel 저장하기
        private void btnSaveAsPdf_Click(object sender, EventArgs e)
        {
            // Exports the shipment grid to an Excel file named after the first cell of the
            // selected row plus today's date, for example "A100_" followed by yyyy-MM-dd; nothing
            // happens when the grid is empty or no row is selected.
            if (dGvShipment.Rows.Count > 0)
            {
                int selectedRow = -1;
                DataGridViewSelectedRowCollection selectedRows = dGvShipment.SelectedRows;
                foreach (DataGridViewRow row in selectedRows)
                {
                    selectedRow = row.Index;
                }
                if (selectedRow == -1)
                    return;


                // The same cell also serves as the third argument to the export.
                string filename = dGvShipment.Rows[selectedRow].Cells[0].FormattedValue.ToString();
                string strDate = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd").Replace(":", "");
                ExcelExport.Datagridview_ExcelExport(filename + '_' + strDate, dGvShipment, filename);
            }
        }

        //숫자만 입력
        private void textCarrier_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace reach the box; any other key is swallowed by setting
            // Handled.
            if (!(Char.IsDigit(e.KeyChar) || e.KeyChar == Convert.ToChar(Keys.Back)))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same digit-only rule for the weight box, so the weight can be parsed as a whole number.
        /// </summary>
        private void textWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar) || e.KeyChar == Convert.ToChar(Keys.Back)))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Clears the truck box so a new truck can be entered.
        /// </summary>
        private void btnTruck_Click(object sender, EventArgs e)
        {
            textTruck.Text = string.Empty;
        }

        /// <summary>
        /// For admin only, opens the big carrier label on the first screen that is not primary;
        /// nothing is shown when every screen is primary.
        /// </summary>
        private void btnShowLabel_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                // isShowBigLabel keeps a second big label from being opened while one is already
                // open.
                if (!isShowBigLabel)
                {
                    bigCarrier = new ShowBigCarrier(textCarrierHeader.Text, textCarrier.Text);
                    bigCarrier.Load += new EventHandler(frmLoad);
                    bigCarrier.FormClosing += new FormClosingEventHandler(frmClose);
                    // Show runs before the form is moved, and the loop stops at the first
                    // secondary screen.
                    Screen[] arrScreen = Screen.AllScreens;
                    foreach (Screen s in arrScreen)
                    {
                        if (!s.Primary)
                        {
                            bigCarrier.Show();
                            bigCarrier.Location = new Point(s.Bounds.Left, s.Bounds.Top);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs when the big label form loads, so the TextChanged handlers start forwarding text.
        /// </summary>
        private void frmLoad(object s, EventArgs ea)
        {
            isShowBigLabel = true;
        }
        /// <summary>
        /// Runs when the big label form closes, so no text is sent to the closed form.
        /// </summary>
        private void frmClose(object s, EventArgs ea)
        {
            isShowBigLabel = false;
        }
        /// <summary>
        /// Keeps the header on the big label equal to textCarrierHeader while it is open.
        /// </summary>
        private void textCarrierHeader_TextChanged(object sender, EventArgs e)
        {
            if (isShowBigLabel)
                bigCarrier.setHeader(textCarrierHeader.Text);
        }
        /// <summary>
        /// Keeps the number on the big label equal to textCarrier while it is open.
        /// </summary>
        private void textCarrier_TextChanged(object sender, EventArgs e)
        {
            if (isShowBigLabel)
                bigCarrier.setLabel(textCarrier.Text);
        }
        /// <summary>
        /// Opens the supplier picker; the chosen name arrives in textSupplier through sub_getText.
        /// </summary>
        private void btnSupplier_Click(object sender, EventArgs e)
        {
            gStrGubun = "입고";
            Selector fsub = new Selector("매입처선택", "TB_Customer", "매입처", "");
            fsub.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            fsub.ShowDialog();
        }

        /// <summary>
        /// Closing the form raises ListWareHouse_FormClosing, which stops the serial port manager
        /// and ends the process.
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
            Application.Exit();
        }

        /// <summary>
        /// Opens the item picker; sub_getText fills both the item name and its price.
        /// </summary>
        private void btnItem_Click(object sender, EventArgs e)
        {
            gStrGubun = "품목";
            Selector fsub = new Selector("품목선택", "TB_Rawmtrl", "원자재", "");
            fsub.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            fsub.ShowDialog();
        }

        /// <summary>
        /// For admin only, saves one incoming weighing: checks the inputs, works out the lot and
        /// label, prints a label when printing is on, then stores the row with a photo and updates
        /// the item price.
        /// </summary>
        private void btnWeightSave_Click(object sender, EventArgs e)
        {
            // Non-admin users get a message and nothing is saved.
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                string strLot = string.Empty;
                string strCarrier = string.Empty;
                string strSupplier = string.Empty;

                string strSupplier1 = textSupplier.Text;
                string strItem = textItem.Text;
                string strWeight = txtInWeight.Text;
                string strWeightCarrier = string.Empty;
                string strPrice = textPrice.Text;

                // Supplier and item must be chosen before anything else runs.
                if (string.IsNullOrWhiteSpace(strSupplier1))
                {
                    MessageBox.Show("공급업체를 선택해 주세요.");
                    return;
                }

                if (string.IsNullOrWhiteSpace(strItem))
                {
                    MessageBox.Show("입고품목을 선택해 주세요.");
                    return;
                }

                // The weight must be present and not zero; the digit-only key filter keeps it
                // parseable.
                if (string.IsNullOrWhiteSpace(strWeight) || int.Parse(strWeight) == 0)
                {
                    MessageBox.Show("계근중량을 입력해 주세요.");
                    return;
                }

                // Cutting to 16 characters keeps the date to the minute, as yyyy-MM-dd HH:mm.
                string strDate = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd HH:mm:ss").Substring(0, 16);

                // Today's newest weighing row supplies the last lot, label and supplier; the first
                // ten characters of the date are compared with today in yyyy-MM-dd form.
                strWeightCarrier = "SELECT TOP 1 lot, label, supplier FROM TB_Weight WHERE SUBSTRING(date,0,11) = CONVERT(CHAR(10), GETDATE() , 23) ORDER BY date DESC, lot DESC, label DESC;";

                SqlCommand cmd = new SqlCommand(strWeightCarrier, Conn);
                SqlDataReader rdr = cmd.ExecuteReader();
                int lot = 1;

                // With no row today, all three strings stay empty.
                while (rdr.Read())
                {
                    strLot = rdr[0].ToString();
                    strCarrier = rdr[1].ToString();
                    strSupplier = rdr[2].ToString();
                }
                rdr.Close();
                // 계근표에 LOT, LABEL 정보가 있으면
                if (!String.IsNullOrWhiteSpace(strLot) && !String.IsNullOrWhiteSpace(strCarrier))
                {
                    // After a truck change a new lot is started: digits of the last lot plus one,
                    // and the label is the header, that number and "01"; the flag is then cleared.
                    if (bChangeTruck)
                    {
                        // Non-digits are stripped before parsing, so a lot "W1205" gives 1205 and
                        // the new number 1206.
                        gStrLot = (int.Parse(Regex.Replace(strLot, @"[^0-9]", "").ToString()) + 1).ToString();
                        gStrCarrier = gLblHeader + gStrLot + lot.ToString("00");
                        gStrLot = gLblHeader + gStrLot;
                        bChangeTruck = false;
                    }
                    else
                    {
                        // Same supplier as the last weighing keeps the lot and only steps the
                        // label, for example label "W120503" becomes "W120504".
                        if (strSupplier == strSupplier1)
                        {
                            gStrLot = strLot;
                            // The label is parsed as long because it holds the lot digits plus two
                            // more.
                            gStrCarrier = gLblHeader + (long.Parse(Regex.Replace(strCarrier, @"[^0-9]", "").ToString()) + 1);
                        }
                        else
                        {
                            // A different supplier starts a new lot, for example "W1205" becomes
                            // "W1206" with label "W120601".
                            gStrLot = gLblHeader + (int.Parse(Regex.Replace(strLot, @"[^0-9]", "").ToString()) + 1);
                            gStrCarrier = gStrLot + lot.ToString("00");
                        }
                    }

                }
                else if (string.IsNullOrWhiteSpace(strLot) && string.IsNullOrWhiteSpace(strCarrier))
                {
                    // With no row carrying lot and label today, today's last lot alone is looked
                    // up.
                    strWeightCarrier = "SELECT TOP 1 lot FROM TB_Weight WHERE SUBSTRING(date,0,11) = CONVERT(CHAR(10), GETDATE() , 23) ORDER BY date DESC, lot DESC;";

                    cmd = new SqlCommand(strWeightCarrier, Conn);
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        // The header is put in front of the stored lot before its digits are
                        // taken.
                        strLot = gLblHeader + rdr[0].ToString();
                    }
                    rdr.Close();


                    // A lot found today is stepped by one and given label number "01".
                    if (!String.IsNullOrWhiteSpace(strLot))
                    {
                        gStrLot = gLblHeader + (int.Parse(Regex.Replace(strLot, @"[^0-9]", "").ToString()) + 1);
                        gStrCarrier = gStrLot + lot.ToString("00");
                    }
                    else
                    {
                        // The first lot of the day is the header, today as yyyyMMdd and "01", and
                        // its label adds another "01".
                        gStrLot = gLblHeader + DateTime.Now.ToString("yyyyMMdd") + lot.ToString("00");
                        gStrCarrier = gStrLot + lot.ToString("00");
                    }
                }

                string strStorage = string.Empty;
                string strDeductWeight = string.Empty;

                // The storage zone is optional and stays empty when nothing is selected.
                if (cbStorage.SelectedItem != null)
                    strStorage = cbStorage.SelectedItem.ToString();

                Decimal intDeductWeight = 0;


                // Empty weight and deduction boxes are set to "0" so the parses below see a
                // number.
                if (string.IsNullOrWhiteSpace(txtInWeight.Text))
                {
                    txtInWeight.Text = "0";
                }

                if (string.IsNullOrWhiteSpace(tbxInDeduct.Text))
                {
                    tbxInDeduct.Text = "0";
                }



                Boolean bIntDeduct;
                // A deduction that is not a whole number ends the save silently, before anything
                // is printed or stored.
                bIntDeduct = Decimal.TryParse(tbxInDeduct.Text.ToString(), out intDeductWeight);

                if (bIntDeduct == false || intDeductWeight != Decimal.Truncate(intDeductWeight))
                {
                    return;
                }



                if (string.IsNullOrWhiteSpace(tbxInDeduct.Text.ToString()))
                {
                    strDeductWeight = "0";
                }
                else
                {
                    strDeductWeight = tbxInDeduct.Text.ToString();
                }

                // 입고시 차감기능 했을때 무게
                strWeight = (int.Parse(txtInWeight.Text) - (int)intDeductWeight).ToString();

                // cntms turns true only when printing is on and the printer connected.
                bool cntms = false;

                // bPrint decides whether a label is printed for this save.
                if (bPrint)
                {
                    cntms = ConnectPrinter();
                    if (!cntms)
                    {
                    }
                    else
                    {
                        cntms = true;
                    }
                }

                // Printing runs only when the printer is connected; a failed connection has
                // already shown its message and the save still goes on.
                if (cntms && bPrint)
                {
                    int nScaleOfBarcode = 1;
                    int nDPI = BXLLApi.GetPrinterDPI();
                    // nScale is printer dots per millimetre, for example 203 DPI gives 203 / 25.4
                    // = 7.99, rounded to 8.
                    int nScale = (int)Math.Round(nDPI / 25.4F);

                    // At 600 DPI or more the barcode sizes are tripled so the bars keep their
                    // physical width.
                    if (nDPI >= 600)
                        nScaleOfBarcode = 3;

                    // Paper and character settings must be sent before any text is placed.
                    this.SendPrinterSettingCommand();

                    string input1 = "입고 : " + strDate;
                    string input2 = "업체 : " + strSupplier1;
                    string input3 = "품목 : " + strItem;
                    // The price is shown with thousand separators, for example 12500 as "12,500".
                    // A price that is not a whole number is shown as entered.
                    int nPrice;
                    string input4 = "중량 : " + strWeight + " Kg 단가 : " + (int.TryParse(strPrice, out nPrice) ? string.Format("{0:N0}", nPrice) : strPrice);
                    string input5 = gStrCarrier;

                    // Text lines are placed by millimetre times nScale, so the layout stays the
                    // same at any DPI.
                    BXLLApi.PrintTrueFont(3 * nScale, 10 * nScale, "Arial", 65, 0, false, true, false, input1, false);

                    if (input2.Length > 18)
                    {
                        BXLLApi.PrintTrueFont(3 * nScale, 20 * nScale, "Arial", 65, 0, false, true, false, input2.Substring(0, 18), false);
                        BXLLApi.PrintTrueFont(3 * nScale, 28 * nScale, "Arial", 65, 0, false, true, false, input2.Substring(18, input2.Length - 18), false);
                    }
                    else
                        BXLLApi.PrintTrueFont(3 * nScale, 20 * nScale, "Arial", 65, 0, false, true, false, input2, false);

                    if (input3.Length > 18)
                    {
                        BXLLApi.PrintTrueFont(3 * nScale, 38 * nScale, "Arial", 65, 0, false, true, false, input3.Substring(0, 18), false);
                        BXLLApi.PrintTrueFont(3 * nScale, 46 * nScale, "Arial", 65, 0, false, true, false, input3.Substring(18, input3.Length - 18), false);
                    }
                    else
                        BXLLApi.PrintTrueFont(3 * nScale, 38 * nScale, "Arial", 65, 0, false, true, false, input3, false);


                    BXLLApi.PrintTrueFont(3 * nScale, 56 * nScale, "Arial", 65, 0, false, true, false, input4, false);

                    BXLLApi.PrintTrueFont(3 * nScale, 64 * nScale, "Arial", 65, 0, false, true, false, input5, false);


                    input5 = gStrCarrier;
                    // The barcode encodes the label number printed just above it.
                    BXLLApi.Print1DBarcode(6 * nScale, 73 * nScale, 4, 6 * nScaleOfBarcode, 16 * nScaleOfBarcode, 100 * nScaleOfBarcode, 0, 0, input5);

                    // One copy is printed, then the printer connection is closed.
                    BXLLApi.Prints(1, 1);
                    BXLLApi.DisconnectPrinter();
                }
                string strPhotopath = string.Empty;
                byte[] imgPhoto = null;

                try
                {
                    // Captures a camera frame, then reads the image file at gStrMerialFullPath
                    // into a byte array that is stored with the row.
                    captureVLCPlayer3(string.Empty);

                    strWeightCarrier = "INSERT INTO TB_Weight(stock, price, date, site, stockzone, lot, label, supplier, item, weight, photo) VALUES("
                        + "@stock, @price, @date, @site, @stockzone, @lot, @label, @supplier, @item, @weight, @ImgName1 );";

                    // The whole file is read in one call, sized by the file length.
                    FileInfo fi1 = new System.IO.FileInfo(gStrMerialFullPath);
                    m_lmageFileLength1 = fi1.Length;
                    FileStream fs1 = new FileStream(gStrMerialFullPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    m_barrImg1 = new byte[Convert.ToInt32(m_lmageFileLength1)];
                    int intcount1 = fs1.Read(m_barrImg1, 0, Convert.ToInt32(m_lmageFileLength1));
                    fs1.Close();
                    imgPhoto = m_barrImg1.ToArray();

                    cmd = new SqlCommand(strWeightCarrier, Conn);

                    // stock and weight both receive the net weight, that is the entered weight
                    // minus the deduction, for example 1500 minus 20 gives "1480".
                    cmd.Parameters.AddWithValue("@stock", strWeight);
                    cmd.Parameters.AddWithValue("@price", strPrice ?? string.Empty);
                    cmd.Parameters.AddWithValue("@date", strDate);
                    cmd.Parameters.AddWithValue("@site", gSite ?? string.Empty);
                    cmd.Parameters.AddWithValue("@stockzone", strStorage);
                    cmd.Parameters.AddWithValue("@lot", gStrLot ?? string.Empty);
                    cmd.Parameters.AddWithValue("@label", gStrCarrier ?? string.Empty);
                    cmd.Parameters.AddWithValue("@supplier", strSupplier1);
                    cmd.Parameters.AddWithValue("@item", strItem);
                    // The weight is sent as the net weight computed before printing, the same
                    // value the label shows.
                    cmd.Parameters.AddWithValue("@weight", strWeight);
                    cmd.Parameters.AddWithValue("@ImgName1", imgPhoto);
                    SqlDataReader rdr1 = cmd.ExecuteReader();
                    rdr1.Close();
                    txtInWeight.Text = "0";

                    // Printing is turned back on after a successful insert, so the next save
                    // prints unless it is cleared again.
                    bPrint = true;

                    // The item's price in TB_Rawmtrl is set to the price just used; this runs
                    // after the insert, so if it fails the weighing row is already saved.
                    strWeightCarrier = "UPDATE TB_Rawmtrl SET price = @price  where name = @name";
                    cmd = new SqlCommand(strWeightCarrier, Conn);
                    cmd.Parameters.AddWithValue("@price", strPrice ?? string.Empty);
                    cmd.Parameters.AddWithValue("@name", strItem);
                    cmd.ExecuteNonQuery();

                    // The incoming grid is rebuilt and reloaded for the login site with no date
                    // range.
                    gridIncomingInit();
                    gridIncomingtLoad(Login.gStrSite, null, null);
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message);

                }
            }
        }

        /*
             *  Set printer's configuration before printing
             */
        private void SendPrinterSettingCommand()
        {
            double label_Length = 95;     //Reporting Label length
            double label_Width = 82;      //Reporting Label width
            double BackOffsetDistance = 1;        //Set Offset if needed
            double HeadOffsetDistance = 1;        //Set Offset if needed

            // nScale converts millimetres to printer dots, for example 8 dots per mm at 203 DPI.
            int nScale = (int)Math.Round(BXLLApi.GetPrinterDPI() / 25.4F);

            // At 8 dots per mm the 95 by 82 mm label becomes 760 by 656 dots.
            int Length = Convert.ToInt32(label_Length * nScale);
            int Width = Convert.ToInt32(label_Width * nScale);
            int BackOffSet = Convert.ToInt32(BackOffsetDistance * nScale);
            int HeadOffSet = Convert.ToInt32(HeadOffsetDistance * nScale);

            int iPrintSpeed = -1;
            int iPrintDensity = 14;
            int iSensorType = 1;
            int iOrigin = 0;

            // The buffer is cleared first so nothing left from an earlier job is printed with this
            // label.
            BXLLApi.ClearBuffer();
            BXLLApi.SetConfigOfPrinter(iPrintSpeed, iPrintDensity, iSensorType, false, 1, true);
            BXLLApi.SetCharacterset(13, 6);// Unicode, UTF-8
            // The last argument is a 2 mm value in dots, using the same scale as the label size.
            BXLLApi.SetPaper(BackOffSet, HeadOffSet, Length, Width, iOrigin, 0, 2 * nScale);
            BXLLApi.PrintDirect("STd", true);
        }
        /*
         * Connect Printer depends on PC connection interface.
         */
        private bool ConnectPrinter()
        {
            // LPT Address or COM Port Name
            //In case of LPT, enter the value by referring to the port address value of Window(XP) Device Manager.
            String portNameAddress = "";

            int iPort = 0;

            int iBaudrate = 115200;

            //Byte Size	
            int dataBits = 8;

            //Time Out When Search LAN Printer(Millisecond)
            //recommended at least 1500
            int iTimeouToSearchInNetWork = 0;

            // For Lan
            //Maximum quantity when search LAN Printer
            //Max = 100,
            int iMaximumSizeToSearchInNetWork = 0;

            // Port Type is Serial
            iPort = 2;

            // Port type 2 selects serial, with 115200 baud and 8 data bits; the two network search
            // values are zero.
            int nStatus = BXLLApi.ConnectPrinterEx(iPort, portNameAddress, iBaudrate,
                                                    dataBits,
                                                    iTimeouToSearchInNetWork,
                                                    iMaximumSizeToSearchInNetWork);
            // Any nonzero status counts as failure: the port is released, a message with the
            // status text is shown and false is returned.
            if (nStatus != 0) //Printer Open Error
            {
                BXLLApi.DisconnectPrinter();
                MessageBox.Show("프린터 문제 : " + GetStatusMsg(nStatus));

                return false;
            }
            return true;
        }

        /*
         * A function gets return of error
         */
        private string GetStatusMsg(int nStatus)
        {
            string ret = "";
            // The status code is cast to the printer's error enum; a value with no case falls to
            // the default message.
            SLCS_ERROR_CODE code = (SLCS_ERROR_CODE)nStatus;

            switch (code)
            {
                case SLCS_ERROR_CODE.ERR_CODE_NO_ERROR:
                    ret = "No Error";
                    break;
                case SLCS_ERROR_CODE.ERR_CODE_NO_PAPER:
                    ret = "Paper Empty";
                    break;
                case SLCS_ERROR_CODE.ERR_CODE_COVER_OPEN:
                    ret = "Cover Open";
                    break;
                case SLCS_ERROR_CODE.ERR_CODE_CUTTER_JAM:
                    ret = "Cutter jammed";
                    break;
                case SLCS_ERROR_CODE.ERR_CODE_TPH_OVER_HEAT:
                    ret = "TPH overheat";
                    break;
                case SLCS_ERROR_CODE.ERR_CODE_AUTO_SENSING:
                    ret = "Gap detection Error (Auto-sensing failure)";
                    break;
                case SLCS_ERROR_CODE.ERR_CODE_NO_RIBBON:
                    ret = "Ribbon End";
                    break;
                case SLCS_ERROR_CODE.ERR_CODE_BOARD_OVER_HEAT:
                    ret = "Board overheat";
                    break;
                case SLCS_ERROR_CODE.ERR_CODE_MOTOR_OVER_HEAT:
                    ret = "Motor overheat";
                    break;
                case SLCS_ERROR_CODE.ERR_CODE_WAIT_LABEL_TAKEN:
                    ret = "Waiting for the label to be taken";
                    break;
                case SLCS_ERROR_CODE.ERR_CODE_CONNECT:
                    ret = "Port open error";
                    break;
                case SLCS_ERROR_CODE.ERR_CODE_GETNAME:
                    ret = "Unknown (or Not supported) printer name";
                    break;
                case SLCS_ERROR_CODE.ERR_CODE_OFFLINE:
                    ret = "Offline (The printer is in an error status)";
                    break;
                default:
                    ret = "Unknown error";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// On closing, the serial port manager is stopped and disposed when it exists, and then the
        /// process ends.
        /// </summary>
        private void ListWareHouse_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The null check covers the case where the manager was never created.
            if (_spManager != null)
            {
                _spManager.StopListening();
                _spManager.Dispose();
            }

            // Exit asks the message loops to end, and Kill then ends the process at once, so
            // nothing after it runs.
            Application.Exit();
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        private void tabControl_Enter(object sender, EventArgs e)
        {
        }
    }
}
