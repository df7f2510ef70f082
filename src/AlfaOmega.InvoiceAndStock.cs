/*
 * Drives the invoice (expected arrival) and stock screens of a Windows Forms form. Grid clicks
 * copy the chosen row into edit boxes and into form-wide fields such as gInvoice, gInvoiceCont and
 * gInvoiceNum, then query SQL Server through the shared Login.Conn connection. Most write actions
 * (stock write-off, product stock edits, lot decrements, new battery products) run only when
 * Login.mng_id is "admin" or the site is TEST, and each one reloads its grid after the write. Lot
 * numbers are worked out by stripping every non-digit from a lot string, adding or subtracting
 * one, and putting a header back in front. Other handlers copy grids or charts to the clipboard,
 * export grids to Excel and cycle the database site.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SqlClient;
using System.Xml.Linq;
using System.Runtime.CompilerServices;
using System.Diagnostics.Eventing.Reader;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Data.Common;
using System.Media;
using System.Security.AccessControl;
using System.Text.Json;
using System.Net.NetworkInformation;

using ExcelDataReader;
using Point = System.Drawing.Point;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Vlc.DotNet.Forms;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        // 인보이스 - 그리드 항목 클릭
        private void dGvInvoice_Click(object sender, EventArgs e)
        {
            // The loop leaves strRow at the index of the last entry in SelectedRows, and -1 when
            // nothing is selected, which ends the handler below.
            int strRow = -1;
            DataGridViewSelectedRowCollection selecteditem = dGvInvoice.SelectedRows;
            foreach (DataGridViewRow item in selecteditem)
            {
                strRow = item.Index;
            }

            if (strRow == -1) return;

            // Summary rows carry "Total" in cell 0 and have no invoice behind them, so they are
            // skipped before any parsing.
            string strDateTime = dGvInvoice.Rows[strRow].Cells[0].FormattedValue.ToString();

            if (strDateTime.Contains("Total")) return;

            string strDate;
            string strTime;

            // Cell 0 must hold at least 16 characters, a 10-character date followed by a
            // 6-character time; a shorter value throws here. The time taken from it is replaced
            // below when the database returns a row.
            string str = dGvInvoice.Rows[strRow].Cells[0].FormattedValue.ToString();
            strDate = str.Substring(0, 10);
            strTime = str.Substring(10, 6);

            string strinvoiceitem = dGvInvoice.Rows[strRow].Cells[2].FormattedValue.ToString();
            // The item, invoice and container are stored in form-wide fields so that other
            // handlers, such as the weight grid loader called at the end, can use them.
            gInvoiceItem = strinvoiceitem;

            string strinvoice = dGvInvoice.Rows[strRow].Cells[3].FormattedValue.ToString();
            gInvoice = strinvoice;

            string strinvoicecont = dGvInvoice.Rows[strRow].Cells[4].FormattedValue.ToString();
            gInvoiceCont = strinvoicecont;

            gInvoiceRegDate = dGvInvoice.Rows[strRow].Cells[12].FormattedValue.ToString();

            string strQuery1 = "SELECT [date], supplier, invoice, container, lot, item, pallet, gross, net, usd, krw, avgdiff, adate, rpallet, exchange FROM TB_Invoice WHERE invoice = @invoice AND container = @container AND item = @item ";

            SqlCommand cmd1 = new SqlCommand(strQuery1, Login.Conn);
            cmd1.Parameters.AddWithValue("@invoice", strinvoice);
            cmd1.Parameters.AddWithValue("@container", strinvoicecont);
            cmd1.Parameters.AddWithValue("@item", strinvoiceitem);
            // Fills the edit boxes from every row that matches the invoice, container and item. If
            // several rows match, the boxes end up holding the last one.
            SqlDataReader sdr1 = cmd1.ExecuteReader();

            while (sdr1.Read())
            {
                // str and strTime are overwritten from the database date, which is read as
                // "yyyy-MM-dd HH:mm…". For example "yyyy-MM-dd 09:30:00" gives strTime "09:30". If
                // no row comes back, str keeps the grid's cell 0 text.
                str = sdr1["date"].ToString();
                strTime = str.Substring(11, 5);
                tBxInvoiceSup.Text = sdr1["supplier"].ToString();
                tBxInvoicenum.Text = sdr1["invoice"].ToString();
                tBxInvoiceCont.Text = sdr1["container"].ToString();
                tBxInvoiceItem.Text = sdr1["item"].ToString();
                tBxInvoicePlt.Text = sdr1["pallet"].ToString();
                tBxInvoiceGross.Text = sdr1["gross"].ToString();
                tBxInvoiceNet.Text = sdr1["net"].ToString();
                tBxInvoiceUsd.Text = sdr1["usd"].ToString();
                tBxInvoiceKrw.Text = sdr1["krw"].ToString();
                tBxInvoiceAvg.Text = sdr1["avgdiff"].ToString();
                tBxExchange.Text = sdr1["exchange"].ToString();
            }
            // The reader is closed before the next command runs, because the shared Login.Conn
            // allows only one open reader at a time unless MARS is enabled.
            sdr1.Close();

            // Totals cover every item line of the same invoice and container, whatever the item.
            strQuery1 = "SELECT SUM(gross) g, SUM(net) n, SUM(pallet) p FROM TB_Invoice WHERE invoice = @invoice " + "AND container = @container ";
            SqlCommand cmd2 = new SqlCommand(strQuery1, Login.Conn);
            cmd2.Parameters.AddWithValue("@invoice", strinvoice);
            cmd2.Parameters.AddWithValue("@container", strinvoicecont);
            SqlDataReader sdr2 = cmd2.ExecuteReader();
            while (sdr2.Read())
            {
                // The "#,###" format puts group separators in, so 12345 shows as "12,345"; a sum
                // of zero, or a null sum, shows as an empty box.
                tBxGross.Text = string.Format("{0:#,###}", sdr2["g"]);
                tBxNet.Text = string.Format("{0:#,###}", sdr2["n"]);
                tBxPallete.Text = string.Format("{0:#,###}", sdr2["p"]);
            }
            sdr2.Close();

            // The hour box is only moved when the time is one of its listed entries; otherwise it
            // keeps its previous selection.
            if (cBxHours.Items.Contains(strTime))
            {
                cBxHours.SelectedItem = strTime;
            }

            // 계근테이블 데이터 구하기
            dTpInvoice.Value = new DateTime(int.Parse(str.Substring(0, 4)), int.Parse(str.Substring(5, 2)), int.Parse(str.Substring(8, 2)), 0, 0, 0);

            // The date picker is set first, so the weight grid reload sees the invoice's date.
            gridInvoiceWeightLoad();
        }

        // 인보이스 - 입력부분 초기화
        private void initInvoiceInput()
        {
            // The empty first entry lets SelectedIndex 0 mean "no time chosen".
            cBxHours.Items.Clear();
            cBxHours.Items.Add(string.Empty);
            for (int i = 5; i < 21; i++)
            {
                // j goes from 0 straight to 60, so the inner loop runs once per hour. The list
                // becomes 05:00, 06:00 … 20:00, and 21:00 is appended afterwards.
                for (int j = 0; j <= 40; j = j + 60)
                {
                    cBxHours.Items.Add(string.Format("{0:00}:{1:00}", i, j));
                }
            }
            cBxHours.Items.Add(string.Format("{0}:00", 21));
            cBxHours.SelectedIndex = 0;

            // The picker is reset to today at midnight so that only the date part carries meaning.
            dTpInvoice.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            tBxInvoiceSup.Text = string.Empty;
            tBxInvoicenum.Text = string.Empty;
            tBxInvoiceCont.Text = string.Empty;
            tBxInvoiceItem.Text = string.Empty;
            tBxInvoicePlt.Text = string.Empty;
            tBxInvoiceGross.Text = string.Empty;
            tBxInvoiceNet.Text = string.Empty;
            tBxInvoiceUsd.Text = string.Empty;
            tBxInvoiceKrw.Text = string.Empty;
            tBxInvoiceAvg.Text = string.Empty;
        }

        private void btnCopyInvoiceInfo_Click(object sender, EventArgs e)
        {
            // Every cell is selected so GetClipboardContent takes the whole grid. The selection is
            // cleared only when content was produced.
            dGvInvoice.SelectAll();
            DataObject dataObj = dGvInvoice.GetClipboardContent();
            if (dataObj != null)
            {
                Clipboard.SetDataObject(dataObj);
                dGvInvoice.ClearSelection();
            }
        }

        private void dGvInvoiceList_Click(object sender, EventArgs e)
        {
            // Selecting an arrival line fills the stocking inputs and proposes the lot number for
            // the next weighing.
            int strRow = -1;
            DataGridViewSelectedRowCollection selecteditem = dGvInvoiceList.SelectedRows;
            foreach (DataGridViewRow item in selecteditem)
            {
                strRow = item.Index;
            }

            if (strRow == -1) return;

            string str0 = dGvInvoiceList.Rows[strRow].Cells[0].FormattedValue.ToString();
            string str1 = dGvInvoiceList.Rows[strRow].Cells[1].FormattedValue.ToString();
            string str2 = dGvInvoiceList.Rows[strRow].Cells[2].FormattedValue.ToString();

            string str3 = dGvInvoiceList.Rows[strRow].Cells[3].FormattedValue.ToString();
            // The invoice number and container go both into form fields and into the visible
            // boxes.
            gInvoiceNum = str3;
            tBxInvoiceNum2.Text = str3;

            string str4 = dGvInvoiceList.Rows[strRow].Cells[4].FormattedValue.ToString();
            gInvoiceCon = str4;
            tBxInvoiceCon2.Text = str4;

            string str6 = dGvInvoiceList.Rows[strRow].Cells[6].FormattedValue.ToString();

            textItem.Text = str2;
            textPrice.Text = str6;

            // Fetches the highest lot weighed today. SUBSTRING(date,0,11) returns the first 10
            // characters of the stored date text, which are compared with today's date as
            // yyyy-mm-dd (style 23).
            string strQuery4 = "SELECT top 1 supplier, lot, label, date, invoice, container FROM TB_Weight WHERE SUBSTRING(date,0,11) = CONVERT(CHAR(10), GETDATE(), 23) ORDER BY lot DESC ";
            SqlCommand cmd4 = new SqlCommand(strQuery4, Login.Conn);
            SqlDataReader sdr = cmd4.ExecuteReader();
            string strsup = string.Empty, strlot = string.Empty, strlabel = string.Empty, strdt = string.Empty, strinvcnum = string.Empty, strinvccont = string.Empty;
            while (sdr.Read())
            {
                strsup = sdr[0].ToString();
                strlot = sdr[1].ToString();
                strlabel = sdr[2].ToString();
                strdt = sdr[3].ToString();
                strinvcnum = sdr[4].ToString();
                strinvccont = sdr[5].ToString();

            }
            // When nothing was weighed today, the lot is the header plus today's yyyyMMdd plus
            // "01". HasRows still answers after the read loop has finished.
            if (!sdr.HasRows)
            {
                tBxCurtInpuLot.Text = gLblHeader + DateTime.Now.AddDays(0).ToString("yyyy-MM-dd").Replace("-", "") + "01";
            }
            else
            {
                if (sdr.HasRows && str1 != strsup)
                {
                    // A different supplier starts a new lot: every non-digit is dropped from the
                    // last lot, and the number is incremented and re-prefixed. For example, digits
                    // ending in 03 become digits ending in 04.
                    int Num = int.Parse(Regex.Replace(strlot, "[^0-9]", "")) + 1;
                    tBxCurtInpuLot.Text = gLblHeader + Num.ToString();
                }
                else if (sdr.HasRows && str1 == strsup)
                {
                    // The same supplier with the same invoice and container keeps adding to the
                    // current lot; a new invoice or container from that supplier gets the next
                    // number.
                    if (str3 == strinvcnum && str4 == strinvccont)
                    {
                        tBxCurtInpuLot.Text = strlot;
                    }
                    else
                    {
                        int Num = int.Parse(Regex.Replace(strlot, "[^0-9]", "")) + 1;
                        tBxCurtInpuLot.Text = gLblHeader + Num.ToString();
                    }
                }
            }
            textSupplier.Text = str1;
            sdr.Close();
        }

        // 입고예정 매입처찾기
        private void btnInvoiceSup_Click(object sender, EventArgs e)
        {
            // gStrGubun is set before the modal dialog opens, so it already holds this lookup's
            // tag when the dialog raises TextSend into sub_getText.
            gStrGubun = "입고예정";
            Selector fChild = new Selector("매입처선택", "TB_Customer", "매입처", "");
            fChild.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            fChild.ShowDialog();
        }

        // 입고예정 품목찾기
        private void btnInvoiceItem_Click(object sender, EventArgs e)
        {
            // Same pattern as the supplier lookup, but it searches TB_Rawmtrl and uses its own
            // tag.
            gStrGubun = "예정품목";
            Selector fChild = new Selector("품목선택", "TB_Rawmtrl", "원자재", "");
            fChild.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            fChild.ShowDialog();
        }



        private void btnCancelCar_Click(object sender, EventArgs e)
        {
            // Only the admin account, or any user while the TEST site is connected, may change lot
            // numbers.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strLot = tBxCurtInpuLot.Text;

            if (string.IsNullOrWhiteSpace(strLot))
            {
                return;
            }
            else
            {
                // Steps the proposed lot back by one. The digits of the whole box are used, so a
                // lot ending in 04 becomes the header plus digits ending in 03. gStrLot is kept
                // equal to the new text.
                tBxCurtInpuLot.Text = gLblHeader + (int.Parse(Regex.Replace(strLot, "[^0-9]", "")) - 1).ToString();
                gStrLot = tBxCurtInpuLot.Text;
            }
        }

        #region 재고관리

        // 재고사진 보기 
        private void dGvRmInventory_Click(object sender, EventArgs e)
        {
            // Clicking an item row reloads the per-supplier grid for that item over the current
            // stock period gStockperiod.
            if (dGvRmInventory.RowCount == 0) return;

            int strRow = -1;
            DataGridViewSelectedRowCollection selecteditem = dGvRmInventory.SelectedRows;
            foreach (DataGridViewRow item in selecteditem)
            {
                strRow = item.Index;
            }

            if (strRow == -1) return;

            string strItem = dGvRmInventory.Rows[strRow].Cells[0].FormattedValue.ToString();

            gridbyItemCusLoad(gStockperiod, strItem);
        }

        // 재고사진
        private void btnMinusStock_Click(object sender, EventArgs e)
        {
            // Writes off stock for every selected item row; each row contributes one UPDATE, and
            // all of them are sent in one batch.
            if (dGvRmInventory.SelectedRows.Count == 0) return;

            string strItem = string.Empty, strPrice = string.Empty;
            string strQuery = string.Empty;

            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            if (dGvRmInventory.RowCount == 0) return;

            int strRow = -1;
            // paramIndex makes the parameter names unique per statement (@item0/@price0,
            // @item1/@price1, …), so one SqlCommand can carry every row's values.
            int paramIndex = 0;
            SqlCommand cmd = new SqlCommand();
            DataGridViewSelectedRowCollection selecteditem = dGvRmInventory.SelectedRows;
            foreach (DataGridViewRow item in selecteditem)
            {
                strRow = item.Index;
                strItem = dGvRmInventory.Rows[strRow].Cells[0].FormattedValue.ToString();
                // Cell 5 is the price as shown, with group separators removed: "1,200" becomes
                // "1200", so it compares with the stored price.
                strPrice = dGvRmInventory.Rows[strRow].Cells[5].FormattedValue.ToString().Replace(",", "");

                // Setting lotinweight to weight and stock to '0' marks each matching bag as fully
                // used. Only bags with the same item and price are affected.
                strQuery += "UPDATE TB_Weight SET lotinweight = weight, stock = '0' where item = @item" + paramIndex + " AND price = @price" + paramIndex + ";";
                cmd.Parameters.AddWithValue("@item" + paramIndex, strItem);
                cmd.Parameters.AddWithValue("@price" + paramIndex, strPrice);
                paramIndex++;
            }

            cmd.CommandText = strQuery;
            cmd.Connection = Login.Conn;

            // ExecuteNonQuery returns the total affected rows over all the batched statements; the
            // grids are refreshed only if at least one bag changed.
            if (cmd.ExecuteNonQuery() > 0)
            {
                gridbyItemLoad(gStockperiod);
                gridbyItemCusInit();
            }
        }

        // 재고사진 2
        private void btnMinusStock2_Click(object sender, EventArgs e)
        {
            // Works like the item-level write-off, but per supplier within one item. Suppliers
            // come from the selected rows of dgvIvtryCus, and the item comes from the item grid.
            if (dgvIvtryCus.SelectedRows.Count == 0) return;

            string strItem = string.Empty;
            int strRow = -1;
            string strQuery = string.Empty;

            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            if (dgvIvtryCus.RowCount == 0) return;

            int paramIndex = 0;
            SqlCommand cmd = new SqlCommand();
            DataGridViewSelectedRowCollection selecteditem = dgvIvtryCus.SelectedRows;
            foreach (DataGridViewRow item in selecteditem)
            {
                strRow = item.Index;
                strItem = dgvIvtryCus.Rows[strRow].Cells[0].FormattedValue.ToString();

                // Cell 0 of this grid is the supplier; its bags of the selected item (@item, added
                // below) that are still in stock are written off.
                strQuery += "UPDATE TB_Weight SET lotinweight = weight, stock = '0' where item = @item AND supplier = @supplier" + paramIndex + " AND stock != '0';";
                cmd.Parameters.AddWithValue("@supplier" + paramIndex, strItem);
                paramIndex++;
            }
            cmd.CommandText = strQuery;
            cmd.Connection = Login.Conn;

            // The item row selected before the update is the item written off, and is remembered so
            // the detail grid can be reloaded for it.
            strRow = -1;
            string strRowItem = string.Empty;
            DataGridViewSelectedRowCollection selecteditem1 = dGvRmInventory.SelectedRows;
            foreach (DataGridViewRow item in selecteditem1)
            {
                strRow = item.Index;
                strRowItem = dGvRmInventory.Rows[strRow].Cells[0].FormattedValue.ToString();
            }
            // @item is added only once, after the loop, because every batched statement refers to
            // the same @item. If no item row is selected it stays empty and matches nothing.
            cmd.Parameters.AddWithValue("@item", strRowItem);

            if (cmd.ExecuteNonQuery() > 0)
            {
                gridbyItemLoad(gStockperiod);
                gridbyItemCusLoad(gStockperiod, strRowItem);
                // After the reload the item grid's selection is moved to the row above the
                // written-off item; when the first row, or none, was selected, the handler stops
                // here.
                if (strRow - 1 < 0) return;
                dGvRmInventory.Columns[0].Selected = true;
                dGvRmInventory.Rows[strRow - 1].Selected = true;
                dGvRmInventory.CurrentCell = dGvRmInventory.Rows[strRow - 1].Cells[0];
            }
        }

        // 제품재고 수정 버튼
        private void btnUpdProdStock_Click(object sender, EventArgs e)
        {
            // Writes the edited quantities of one product to TB_ProductSum and then reloads the
            // product stock grid.
            if (dGvProdStock2.SelectedRows.Count == 0) return;

            string strProd = string.Empty;
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            
            try
            {
                strProd = tBxProdName2.Text;

                // 숫자 텍스트박스
                int pi12up = int.Parse(string.IsNullOrWhiteSpace(tBxUpdProdStock12high.Text) ? "0" : tBxUpdProdStock12high.Text); // pi12up height 출고량
                int pi12down = int.Parse(string.IsNullOrWhiteSpace(tBxUpdProdStock12low.Text) ? "0" : tBxUpdProdStock12low.Text); // pi12down pi12down
                int pi12downdrum = int.Parse(string.IsNullOrWhiteSpace(tBxUpdProdStock12drum.Text) ? "0" : tBxUpdProdStock12drum.Text); // pi12downdrum
                int allow = int.Parse(string.IsNullOrWhiteSpace(tBxUpdProdStockallow.Text) ? "0" : tBxUpdProdStockallow.Text); // allow
                int alhigh = int.Parse(string.IsNullOrWhiteSpace(tBxUpdProdStockalhigh.Text) ? "0" : tBxUpdProdStockalhigh.Text); // alminum height
                int fe = int.Parse(string.IsNullOrWhiteSpace(tBxUpdProdStockfe.Text) ? "0" : tBxUpdProdStockfe.Text); // fe
                int magnetfe = int.Parse(string.IsNullOrWhiteSpace(tBxUpdProdStockmagnetfe.Text) ? "0" : tBxUpdProdStockmagnetfe.Text); // magnet
                int capacity = int.Parse(string.IsNullOrWhiteSpace(tBxUpdProdStockcapacity.Text) ? "0" : tBxUpdProdStockcapacity.Text); // capacitor
                int zinc = int.Parse(string.IsNullOrWhiteSpace(tBxUpdProdStockzinc.Text) ? "0" : tBxUpdProdStockzinc.Text); // 아연
                int rework = int.Parse(string.IsNullOrWhiteSpace(tBxUpdProdStockRework.Text) ? "0" : tBxUpdProdStockRework.Text);

                // The quantities are concatenated into the SQL only after int.Parse, so each one
                // can only be a signed integer. The comment and the item name are sent as
                // parameters.
                string strQuery = "UPDATE TB_ProductSum SET comment = @comment, "
                    + "pi12up = " + pi12up.ToString() + ", "
                    + "pi12down = " + pi12down.ToString() + ", "
                    + "pi12downdrum = " + pi12downdrum.ToString() + ", "
                    + "allow = " + allow.ToString() + ", "
                    + "alhigh = " + alhigh.ToString() + ", "
                    + "fe = " + fe.ToString() + ", "
                    + "magnetfe = " + magnetfe.ToString() + ","
                    + "capacitor = " + capacity.ToString() + ", "
                    + "rework = " + rework.ToString() + ", "
                    + "zinc = " + zinc.ToString() + " "
                    + "WHERE item = @item ";
                SqlCommand cmd = new SqlCommand(strQuery, Login.Conn);
                cmd.Parameters.AddWithValue("@comment", tBxUpdProdStockCmnt.Text);
                cmd.Parameters.AddWithValue("@item", strProd);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("[재품재고] 수정 " + ex.Message);
            }

            string strStartDay = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
            strStartDay = "2025-01-01";
            // This sits outside the try block, so the grid reloads whether or not the update
            // succeeded.
            string strEndDay = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
            gridProdStock2(string.Empty, strStartDay, strEndDay);
        }
       
   

        /// <summary>
        /// Copies the chosen history row's product name and quantities (cells 2 to 11) into the
        /// edit boxes, with separators removed, so "1,234" becomes "1234".
        /// </summary>
        private void dGvProdHistory_Click(object sender, EventArgs e)
        {
            int strRow = -1;
            DataGridViewSelectedRowCollection selecteditem = dGvProdHistory.SelectedRows;
            foreach (DataGridViewRow item in selecteditem)
            {
                strRow = item.Index;
            }

            if (strRow == -1) return;

            tBxProdName1.Text = dGvProdHistory.Rows[strRow].Cells[2].FormattedValue.ToString().Replace(",", "");
            tBxUpdProd12high.Text = dGvProdHistory.Rows[strRow].Cells[3].FormattedValue.ToString().Replace(",", "");
            tBxUpdProd12down.Text = dGvProdHistory.Rows[strRow].Cells[4].FormattedValue.ToString().Replace(",", "");
            tBxUpdProd12drum.Text = dGvProdHistory.Rows[strRow].Cells[5].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdallow.Text = dGvProdHistory.Rows[strRow].Cells[6].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdalhigh.Text = dGvProdHistory.Rows[strRow].Cells[7].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdfe.Text = dGvProdHistory.Rows[strRow].Cells[8].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdmagnetfe.Text = dGvProdHistory.Rows[strRow].Cells[9].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdcapacity.Text = dGvProdHistory.Rows[strRow].Cells[10].FormattedValue.ToString().Replace(",", "");
            tBxUpdProdzinc.Text = dGvProdHistory.Rows[strRow].Cells[11].FormattedValue.ToString().Replace(",", "");
        }

        #endregion 재고관리

        private void dGvLabels_KeyDown(object sender, KeyEventArgs e)
        {
            // Key code 40 is the Down arrow. The photo of the row below the current selection,
            // which is where the arrow moves to, is loaded and remembered in gStrPlot. On the last
            // row nothing is loaded.
            if (e.KeyValue == 40)
            {
                int strRow = -1;
                DataGridViewSelectedRowCollection selecteditem = dGvLabels.SelectedRows;
                foreach (DataGridViewRow item in selecteditem)
                {
                    strRow = item.Index;
                }

                if (strRow == -1) return;
                if (strRow + 1 < dGvLabels.Rows.Count)
                {
                    gStrPlot = dGvLabels.Rows[strRow + 1].Cells[1].FormattedValue.ToString();
                    loaddGvLabelsPhoto(gStrPlot);
                }
            }

            // Key code 38 is the Up arrow; it does the same for the row above, and stops when the
            // first row is selected.
            if (e.KeyValue == 38)
            {
                int strRow = -1;
                DataGridViewSelectedRowCollection selecteditem = dGvLabels.SelectedRows;
                foreach (DataGridViewRow item in selecteditem)
                {
                    strRow = item.Index;
                }

                if (strRow == -1) return;
                if (strRow - 1 == -1) return;
                gStrPlot = dGvLabels.Rows[strRow - 1].Cells[1].FormattedValue.ToString();
                loaddGvLabelsPhoto(gStrPlot);
            }
        }

        private void button23_Click(object sender, EventArgs e)
        {
           
            // Each click reconnects to the next site in the cycle 인천 → TEST → 충주 → 인천 and records
            // it in Login.gStrSite. That setting also decides the permission checks elsewhere.
            if ((btnSchSite.Text) == "인천")
            {
                Login.connectDB("TEST");
                btnSchSite.Text = "TEST";
                Login.gStrSite = "TEST";
            }
            else if ((btnSchSite.Text) == "충주")
            {
                Login.connectDB("인천");
                btnSchSite.Text = "인천";
                Login.gStrSite = "인천";
            }
            else if ((btnSchSite.Text) == "TEST")
            {
                Login.connectDB("충주");
                btnSchSite.Text = "충주";
                Login.gStrSite = "충주";
            }
        }

        private void tBxInvoicePlt_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds strWeight to one column of a product's TB_ProductSum row, and creates the row if
        /// the product has none.
        /// </summary>
        private void mergeTB_ProductSum(string strDate, string strCategory, string strColumn, string strWeight)
        {
            string strquery = string.Empty;
            try
            {
                // The MERGE upserts on item. strColumn is spliced into the SQL as a column name,
                // so it has to be an existing column of TB_ProductSum. For example, with strColumn
                // "fe" and weight "250", a NULL fe becomes 250 and a stored 100 becomes 350. A new
                // row gets only date, item, site and that column.
                strquery = "MERGE TB_ProductSum AS a USING (SELECT 1 AS DUAL) AS b ON a.item = @item "
                    + "WHEN MATCHED THEN UPDATE SET " + strColumn + " = IIF(" + strColumn + " IS NULL, 0, CONVERT(INT, " + strColumn + ")) + @weight "
                    + "WHEN NOT MATCHED THEN INSERT (date, item, site, " + strColumn + ") VALUES (@date, @item, @site, @weight );";
                
                SqlCommand strCmd = new SqlCommand(strquery, Login.Conn);
                strCmd.Parameters.AddWithValue("@item", strCategory);
                // strWeight has to parse as an int; otherwise the exception message is shown and
                // nothing is written.
                strCmd.Parameters.AddWithValue("@weight", int.Parse(strWeight));
                strCmd.Parameters.AddWithValue("@date", strDate);
                strCmd.Parameters.AddWithValue("@site", Login.gStrSite);
                strCmd.ExecuteNonQuery();

                // The products grid is rebuilt only after a successful write.
                gridProductsInit();
                gridProductsLoad(string.Empty, null, null);
            }
            catch (Exception ex)
            {
                Login.showMsgWindows(ex.Message);
            }
        }

        private void btnExcelInvoiceInfo_Click(object sender, EventArgs e)
        {
            if (dGvInvoice.Rows.Count > 0)
            {
                string strTime, strFilename;
                // The file name is "입고예정_" followed by today's date as yyyy-MM-dd.
                strTime = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd").Replace(":", "");
                strFilename = "입고예정_" + strTime;
                ExportToExcel(dGvInvoice, strFilename);
            }
        }

        // 입고예정 '총계' 버튼
        private void btnInvoiceTotal_Click(object sender, EventArgs e)
        {
            // "Total" loads arrivals from a fixed start date up to two days ahead for the
            // connected site.
            string strStartDay = "2025-01-01";
            string strEndDay = DateTime.Now.AddDays(2).ToString("yyyy-MM-dd");

            btnSchSite.Text = btnSchSite.Text = Login.gStrSite;
            gridInvoiceInit();
            gridInvoiceLoad(Login.gStrSite, strStartDay, strEndDay, string.Empty, string.Empty);
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {

        }

        private void btnInvoiceSearch_Click(object sender, EventArgs e)
        {
            string strStartDay, strEndDay;

            // A search covers one day: from the picker's date up to the next day.
            strStartDay = dateTimePicker1.Value.ToString("yyyy-MM-dd");
            strEndDay = dateTimePicker1.Value.AddDays(1).ToString("yyyy-MM-dd");

            // The site button is set back to the connected site before the reload.
            btnSchSite.Text = btnSchSite.Text = Login.gStrSite;
            gridInvoiceInit();
            gridInvoiceLoad(Login.gStrSite, strStartDay, strEndDay, string.Empty, string.Empty);
        }

        private void btnCopyLotinHis_Click(object sender, EventArgs e)
        {
            // Same select-all copy as the invoice grid, applied to the lot-in history.
            dGvLotinHis.SelectAll();
            DataObject dataObj = dGvLotinHis.GetClipboardContent();
            if (dataObj != null)
            {
                Clipboard.SetDataObject(dataObj);
                dGvLotinHis.ClearSelection();
            }
        }


        // 인보이스 - 계근 내역 그리드
        private void btnCopyInvoiceWeight_Click(object sender, EventArgs e)
        {
            dGvInvoiceWeight.SelectAll();
            DataObject dataObj = dGvInvoiceWeight.GetClipboardContent();
            if (dataObj != null)
            {
                Clipboard.SetDataObject(dataObj);
                dGvInvoiceWeight.ClearSelection();
            }
        }
        private void btnExcelInvoiceWeight_Click(object sender, EventArgs e)
        {
            if (dGvInvoiceWeight.Rows.Count > 0)
            {
                string strTime, strFilename;
                // The weight history export is named "계근내역_" plus today's date as yyyy-MM-dd.
                strTime = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd").Replace(":", "");
                strFilename = "계근내역_" + strTime;
                ExportToExcel(dGvInvoiceWeight, strFilename);
            }
        }

        private void btnViewInvoice_Click(object sender, EventArgs e)
        {
            // Opens the invoice browser as a modal dialog; this form waits until it closes.
            SearchInvoiceByDir fChild = new SearchInvoiceByDir("인보이스조회", "", "", "");
            fChild.ShowDialog();
        }

        #region LOT버튼
        private void btnMinusLot_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            // The product lot header is "BP" when bBattery is set and "CP" otherwise; it is
            // rebuilt on every click so that it follows the current mode.
            gPLblHeader = bBattery ? "BP" : "CP";
            string strLot = tBxCurrentPLot.Text;

            if (string.IsNullOrWhiteSpace(strLot))
            {
                return;
            }
            else
            {
                // Steps the product lot back by one, in the same way as the arrival lot, and loads
                // that lot's production with loadLastProd.
                tBxCurrentPLot.Text = gPLblHeader + (int.Parse(Regex.Replace(strLot, "[^0-9]", "")) - 1).ToString();
                loadLastProd(tBxCurrentPLot.Text);
            }
        }
        #endregion  LOT 버튼 끝

        private void btnHidden_Click(object sender, EventArgs e)
        {
            // Cuts the shipment grid down to its first five columns. At five columns the handler
            // returns, so a second click does nothing.
            if (dGvShipment.ColumnCount == 5) return;
            // Columns are removed from the highest index (15) down to 5, so each removal leaves
            // the indices still to be removed unchanged. The grid must have at least 16 columns.
            dGvShipment.Columns.Remove(dGvShipment.Columns[15]);
            dGvShipment.Columns.Remove(dGvShipment.Columns[14]);
            dGvShipment.Columns.Remove(dGvShipment.Columns[13]);
            dGvShipment.Columns.Remove(dGvShipment.Columns[12]);
            dGvShipment.Columns.Remove(dGvShipment.Columns[11]);
            dGvShipment.Columns.Remove(dGvShipment.Columns[10]);
            dGvShipment.Columns.Remove(dGvShipment.Columns[9]);
            dGvShipment.Columns.Remove(dGvShipment.Columns[8]);
            dGvShipment.Columns.Remove(dGvShipment.Columns[7]);
            dGvShipment.Columns.Remove(dGvShipment.Columns[6]);
            dGvShipment.Columns.Remove(dGvShipment.Columns[5]);

        }

        private void btnCopyShip_Click(object sender, EventArgs e)
        {
            dGvShipment.SelectAll();
            DataObject dataObj = dGvShipment.GetClipboardContent();
            if (dataObj != null)
            {
                Clipboard.SetDataObject(dataObj);
                dGvShipment.ClearSelection();
            }
        }

        private void chartProdDay_Click(object sender, EventArgs e) // 일별 차트 클립보드
        {
            // The chart is rendered as BMP into memory and placed on the clipboard as an image;
            // the day, week and month charts each do this.
            using (MemoryStream memStream = new MemoryStream())
            {
                chartProdDay.SaveImage(memStream, ChartImageFormat.Bmp);
                Bitmap bmp = new Bitmap(memStream);

                Clipboard.SetImage(bmp);
            }
        }

        private void chartProdWeek_Click(object sender, EventArgs e) // 주별 차트 클립보드
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                chartProdWeek.SaveImage(memStream, ChartImageFormat.Bmp);
                Bitmap bmp = new Bitmap(memStream);

                Clipboard.SetImage(bmp);
            }
        }

        private void chartProdMonth_Click(object sender, EventArgs e) // 월별 차트 클립보드
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                chartProdMonth.SaveImage(memStream, ChartImageFormat.Bmp);
                Bitmap bmp = new Bitmap(memStream);

                Clipboard.SetImage(bmp);
            }
        }

        private void AlfaOmega_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        private void AlfaOmega_DoubleClick(object sender, EventArgs e)
        {

        }     

        // 배터리 신규 제품 추가 버튼
        private void btnAddNewProdBat_Click(object sender, EventArgs e)
        {
            // Adds a battery finished product to TB_Rawmtrl under category '배터리완제품', unless one
            // with the same name already exists.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strItem = tBxNewProdBat.Text;
            string strSpec = string.Empty, strGubun = "완제품", strUnit = "Kg", strprice = string.Empty, strLabel = string.Empty;

            if (string.IsNullOrWhiteSpace(strItem))
            {
                MessageBox.Show("추가할 제품명을 입력해주세요");
            }
            else
            {

                string strQueryCheck = "SELECT COUNT(*) From TB_Rawmtrl WHERE name = @name AND category = '배터리완제품' ";
                SqlCommand cmdCheck = new SqlCommand(strQueryCheck, Login.Conn);
                cmdCheck.Parameters.AddWithValue("@name", strItem);
                string strCountNum = cmdCheck.ExecuteScalar().ToString();
               

                // The insert happens only when no product of that name exists in the category, so
                // a repeated name is not added again.
                if (cmdCheck.ExecuteScalar().ToString() == "0")
                {

                    // Spec, price and label are inserted as empty strings, gubun as "완제품" and unit
                    // as "Kg", and the product is marked in use.
                    strQueryCheck = "INSERT INTO TB_Rawmtrl (category,name,spec,gubun,unit,price,domeinter,label, [use]) Values ( '배터리완제품', @name, @spec, @gubun, @unit, @price,'국내외', @label, 'Y')";
                    cmdCheck = new SqlCommand(strQueryCheck, Login.Conn);
                    cmdCheck.Parameters.AddWithValue("@name", strItem);
                    cmdCheck.Parameters.AddWithValue("@spec", strSpec);
                    cmdCheck.Parameters.AddWithValue("@gubun", strGubun);
                    cmdCheck.Parameters.AddWithValue("@unit", strUnit);
                    cmdCheck.Parameters.AddWithValue("@price", strprice);
                    cmdCheck.Parameters.AddWithValue("@label", strLabel);
                    cmdCheck.ExecuteNonQuery();
                }

                // The product list is reloaded and the new, or already existing, name is selected.
                // FindStringExact returns -1 if the name is missing, and that clears the
                // selection.
                initcBxBatProd();
                cBxBatProd.SelectedIndex = cBxBatProd.FindStringExact(strItem);
                tBxNewProdBat.Text = string.Empty;
            }
        }

        private void btnChangePrice_Click(object sender, EventArgs e)
        {
            // Sets a new price for the bags of one lot and one item. The lot comes from cell 2 of
            // the warehouse grid and the item from cell 0 of the item grid; both must have a
            // selection.
            int selectrow = -1;
            DataGridViewSelectedRowCollection lotinpriceItem1 = dGvWarehouse.SelectedRows;
            foreach (DataGridViewRow item in lotinpriceItem1)
            {
                selectrow = item.Index;
            }

            if (selectrow == -1) return;
            string strLot = dGvWarehouse.Rows[selectrow].Cells[2].FormattedValue.ToString();


            selectrow = -1;
            DataGridViewSelectedRowCollection lotinpriceItem2 = dGvItems.SelectedRows;
            foreach (DataGridViewRow item in lotinpriceItem2)
            {
                selectrow = item.Index;
            }

            if (selectrow == -1) return;
            string strITem = dGvItems.Rows[selectrow].Cells[0].FormattedValue.ToString();


            string strQuery = "UPDATE TB_Weight SET price = @price WHERE lot = @lot AND item = @item ";
            SqlCommand cmdCheck = new SqlCommand(strQuery, Login.Conn);
            // The price box's text is sent unchanged, so every bag of that lot and item gets the
            // same value.
            cmdCheck.Parameters.AddWithValue("@price", tBxNewPrice.Text);
            cmdCheck.Parameters.AddWithValue("@lot", strLot);
            cmdCheck.Parameters.AddWithValue("@item", strITem);
            cmdCheck.ExecuteNonQuery();

            // Calls the warehouse click handler with null arguments to reload the grid.
            dGvWarehouse_Click(null, null);
        }
    }
}
