/*
 * Runs a Windows Forms screen's bag-label, stock-mix, shipment, invoice and lot-input actions
 * against SQL Server over the shared Login.Conn connection. Grid double-clicks copy product, spec
 * and weight into mix grids. The bag buttons all lead to printProdBagLabel, which numbers a daily
 * label, prints it through BXLLApi, inserts it into TB_ProductBag and adds the net weight to the
 * lot's TB_ProductList total. Several actions depend on form fields that an earlier action must
 * set: gStrPlot must hold a lot before printing, and a dGvLotIn click fills gStrLabelSlice and the
 * stock box before slicing.
 */
using ExcelDataReader;
using Microsoft.Office.Interop.Word;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Excel = Microsoft.Office.Interop.Excel;


namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        #region module
        /// <summary>
        /// Adds the double-clicked product, spec column and weight to the mix grid. Column 0 holds
        /// the product name and a zero weight is ignored.
        /// </summary>
        private void dGvStockBat_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give a negative row or column index, so header clicks and the
            // product-name column return before any cell is read.
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.ColumnIndex == 0)
            {
                return;
            }

            // Both values come from the row of the first selected cell rather than from
            // e.RowIndex. The string casts throw InvalidCastException if a cell holds a non-string
            // value, while a null cell gives null and reaches the blank check below.
            string product = (string)dGvStockBat.Rows[dGvStockBat.SelectedCells[0].RowIndex].Cells[0].Value;
            string strWeight = (string)dGvStockBat.Rows[dGvStockBat.SelectedCells[0].RowIndex].Cells[e.ColumnIndex].Value;
            
            // The weight is compared as text, so "0" is skipped but formats like "0.0" are not.
            if (strWeight == "0")
            {
                return;
            }
            
            // The spec is the column's Name, not its header text, so the grid's columns must be
            // named after the spec values that end up in the mix row.
            string strSpec = dGvStockBat.Columns[e.ColumnIndex].Name;
            
            if ((string.IsNullOrWhiteSpace(product) || string.IsNullOrWhiteSpace(strWeight)) || string.IsNullOrWhiteSpace(strSpec))
            {
                MessageBox.Show("출하제품의 중량을 더블 클릭해 주세요");
            }
            else
            {
                int nId = -1;

                DataGridViewSelectedRowCollection cnt = dGvStockBat.SelectedRows;

                // Only the index of the last row in the selection survives the loop; it serves as
                // a has-selection flag and is not used to read values.
                foreach (DataGridViewRow row in cnt)
                {
                    nId = row.Index;
                }

                // Needs a fully selected row; a cell-only selection leaves nId at -1 and nothing
                // is added.
                if (nId == -1) return;

                int nAdd = -1;

                // The same four values are appended whether or not the mix grid already has rows,
                // so double-clicking the same cell twice yields two identical rows. The fourth
                // column always starts at "0".
                int nCnt = dGvBMix.Rows.Count;
                if (nCnt > 0)
                {
                    if (nAdd == -1)
                    {
                        object[] arrValues = new object[] { product, strSpec, strWeight, "0" };
                        dGvBMix.Rows.Add(arrValues);
                    }
                }
                else
                {
                    object[] arrValues = new object[] { product, strSpec, strWeight, "0" };
                    dGvBMix.Rows.Add(arrValues);
                }

                // Clearing the selection leaves no mix row highlighted, so the delete button acts
                // only on rows the user selects afterwards.
                dGvBMix.ClearSelection();
            }
        }

        // 재고 Mix Grid
        private void dGvBMix_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Edits to the product and spec columns return at once.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
            {
                return;
            }

            int nRow = dGvBMix.CurrentCell.RowIndex;
            int nColumn = dGvBMix.CurrentCell.ColumnIndex;
        }

        private void dGvBMix_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // On Enter the current cell is reassigned to the same cell: the variable names hold
            // swapped values, but the indexer still receives column then row. The current row
            // index is then shown in a message box.
            if (e.KeyCode == Keys.Return)
            {
                int nSelrowIndex = dGvBMix.CurrentRow.Index;
                int nColumnIndex = dGvBMix.CurrentCell.RowIndex;
                int nRowIndex = dGvBMix.CurrentCell.ColumnIndex;
                dGvBMix.CurrentCell = dGvBMix[nRowIndex, nColumnIndex];
                MessageBox.Show(nSelrowIndex.ToString());
            }
        }

        private void btnDelBProd_Click(object sender, EventArgs e)
        {
            // Only the admin login id, or any user on the TEST site, passes; everyone else gets a
            // no-permission message and nothing is removed.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                // The selected rows are collected first, so a row the grid selects after a removal
                // is not removed too.
                removeSelectedRows(dGvBMix);
            }
        }
        #endregion

        #region shipment
        // shipment_sum row
		private void dGvShipBSum_Click(object sender, EventArgs e)
        {
            // Any click on the summary grid, including headers and empty area, rebuilds the detail
            // grid through gridShipBDetail.
            gridShipBDetail();
		}
		#endregion 

        private void btnBcrDirectShip_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                // strPeformSup stays empty throughout. It is passed to the barcode form and to the
                // forwarding and per-customer sum loads below.
                string strPeformSup = string.Empty;

                // A blank customer box stops the flow with a prompt before the barcode form opens.
                if (string.IsNullOrWhiteSpace(tBxDirectCus.Text))
                {
                    MessageBox.Show("출하처를 선택해 주세요.");
                }
                else
                {
                    // Reload range covers today through tomorrow's date as an exclusive end.
                    string sDate = System.DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
                    string eDate = System.DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

                    // gLotinDirShipByBcr is set to "D" before construction because its value is
                    // passed into ShowBcr as a constructor argument.
                    gLotinDirShipByBcr = "D";
                    bcrForm = new ShowBcr(Login.gStrSite, "직출하마대", "TB_Weight", gLotinDirShipByBcr, strPeformSup);
                    // Call the event handler when the event is raised in the child form
                    bcrForm.TextSend += new ShowBcr.page_sub_EventHandler(sub_getText1);
                    // The dialog is modal; bDirectFlag is checked only after it closes and is
                    // always reset afterwards.
                    bcrForm.ShowDialog();

                    // When the flag is set on return, four grid groups are rebuilt, each by its
                    // Init method before its Load. The direct grid reloads today's site rows,
                    // while the forwarding and sum grids load with the empty supplier and null
                    // dates.
                    if (bDirectFlag)
                    {
                        gridDirectInit();
                        gridDirectLoad(Login.gStrSite, sDate, eDate);

                        gridDirectLabelsInit();
                        gridForwardingInit();
                        gridForwardingLoad(strPeformSup, null, null);

                        // 업체별 재고
                        gridDirSumInit();
                        gridDirSumgLoad(strPeformSup, null, null);
                    }
                    bDirectFlag = false;
                }
            }
        }

        /// <summary>
        /// Each bag button passes a short code that printProdBagLabel maps to a label prefix, spec
        /// text and weight column. The ten handlers differ only in that code.
        /// </summary>
        private void btnBag12H_Click(object sender, EventArgs e)
        {
            printProdBagLabel("12H");
        }

        private void btnBag12L_Click(object sender, EventArgs e)
        {
            printProdBagLabel("12L");
        }

        private void btnBag12D_Click(object sender, EventArgs e)
        {
            printProdBagLabel("12D");
        }

        private void btnBagAH_Click(object sender, EventArgs e)
        {
            printProdBagLabel("AH");
        }

        private void btnBagAL_Click(object sender, EventArgs e)
        {
            printProdBagLabel("AL");
        }

        private void btnBagFe_Click(object sender, EventArgs e)
        {
            printProdBagLabel("FE");
        }

        private void btnBagMFe_Click(object sender, EventArgs e)
        {
            printProdBagLabel("MF");
        }

        private void btnBagZ_Click(object sender, EventArgs e)
        {
            printProdBagLabel("BZ");
        }

        private void btnBagC_Click(object sender, EventArgs e)
        {
            printProdBagLabel("BC");
        }

        private void btnBagR_Click(object sender, EventArgs e)
        {
            printProdBagLabel("BR");
        }

        // 반제품 마대 라벨 출력 및 저장
        private void printProdBagLabel(string strHalfProd)
        {
            // This is the same permission gate as the delete button; a user who fails it gets no
            // label printed or stored.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                string strLabel = string.Empty;
                string strCategoryName = tBxBagCategory.Text;
                string strHalfProdWeight = tBxBagProdWeight.Text;
                // strProdWeightFile will name the TB_ProductList column whose total grows. It is
                // spliced into the UPDATE text, not passed as a parameter.
                string strProdWeightFile = string.Empty;
                string strLabelTmp = string.Empty;

                // Int32.Parse throws on non-numeric weight input; zero is rejected as not entered.
                if (string.IsNullOrWhiteSpace(strHalfProdWeight) || Int32.Parse(strHalfProdWeight) == 0)
                {
                    // The weight is checked first, then the lot. A weight of 1 or 2 passes here
                    // and becomes negative or zero once the container is subtracted below, e.g. 2
                    // becomes 0.
                    MessageBox.Show("계근중량을 입력해 주세요.");
                }
                else if (string.IsNullOrWhiteSpace(gStrPlot))
                {
                    // gStrPlot is a form field that must already hold the lot chosen in the
                    // production lot list. It keys the label lookup, the insert and the lot total
                    // update.
                    MessageBox.Show("생산로트 목록에서 선택 주세요.");
                }
                else
                {
                    // Production time to the minute: "yyyy-MM-dd HH:mm" (first 16 characters).
                    string strProdDate = System.DateTime.Now.AddDays(0).ToString("yyyy-MM-dd HH:mm:ss").Substring(0, 16);
                    // strAssayTmp becomes both the label prefix and the LIKE pattern used to find
                    // today's last label.
                    string strAssayTmp = string.Empty;

                    // Maps the button code to the label prefix, the spec text shown and stored as
                    // item, and the TB_ProductList column to accumulate. An unknown code leaves
                    // the prefix and column empty.
                    switch (strHalfProd)
                    {
                        case "12H":
                            strAssayTmp = "CXH";
                            // From here on strHalfProd holds the spec text, not the button code;
                            // that text is printed and stored as item.
                            strHalfProd = "12Ø이상";
                            strProdWeightFile = "pi12up";
                            break;
                        case "12L":
                            strAssayTmp = "CXL";
                            strHalfProd = "12Ø이하";
                            strProdWeightFile = "pi12down";
                            break;
                        case "12D":
                            strAssayTmp = "CXD";
                            strHalfProd = "12Ø드럼";
                            strProdWeightFile = "pi12downdrum";
                            break;
                        case "AH":
                            strAssayTmp = "CAH";
                            strHalfProd = "륨고가";
                            strProdWeightFile = "alhigh";
                            break;
                        case "AL":
                            strAssayTmp = "CAL";
                            strHalfProd = "륨저가";
                            strProdWeightFile = "allow";
                            break;
                        case "FE":
                            strAssayTmp = "CBF";
                            strHalfProd = "고철";
                            strProdWeightFile = "fe";
                            break;
                        case "MF":
                            strAssayTmp = "CBM";
                            strHalfProd = "와류고철";
                            strProdWeightFile = "magnetfe";
                            break;
                        case "BZ":
                            strAssayTmp = "CBZ";
                            strHalfProd = "아연";
                            strProdWeightFile = "zinc";
                            break;
                        case "BC":
                            strAssayTmp = "CBC";
                            strHalfProd = "콘덴서";
                            strProdWeightFile = "capacitor";
                            break;
                        case "BR":
                            strAssayTmp = "CBR";
                            strHalfProd = "재작업";
                            strProdWeightFile = "rework";
                            break;
                    }

                    // 오늘 마지막 라벨 확인
                    string strToday = System.DateTime.Now.AddDays(0).ToString("yyyy-MM-dd HH:mm:ss").Substring(0, 10);
                    // Finds the newest label today for this lot whose text contains the prefix;
                    // the date match is a LIKE on the date text, so it depends on the stored date
                    // beginning with yyyy-MM-dd.
                    strLabelTmp = "SELECT top 1 label FROM TB_ProductBag WHERE date LIKE @today AND label LIKE @assay AND plot = @plot ORDER BY date DESC";
                    // Login.Conn is a shared connection that must already be open. Every command
                    // in this method runs on it without opening or closing it.
                    SqlCommand mSqlLabel = new SqlCommand(strLabelTmp, Login.Conn);
                    mSqlLabel.Parameters.AddWithValue("@today", "%" + strToday + "%");
                    mSqlLabel.Parameters.AddWithValue("@assay", "%" + strAssayTmp + "%");
                    // Because the lot is part of the filter, each lot starts its own 01 sequence
                    // for a given prefix and day.
                    mSqlLabel.Parameters.AddWithValue("@plot", gStrPlot);

                    // ExecuteScalar returns null when no row matches, which selects the
                    // first-label branch.
                    if (mSqlLabel.ExecuteScalar() == null)
                    {
                        // First label of the day for this lot and prefix: prefix + yyyyMMdd +
                        // "01", e.g. "CXH" + "20240105" + "01".
                        strLabel = strAssayTmp + strToday.Replace("-", "") + "01";
                    }
                    else
                    {
                        // The stored label's digits are stripped out and incremented, so the date
                        // digits are kept in the number; e.g. "CXH2024010101" yields digits
                        // 2024010101, plus one gives 2024010102, formatted back after the prefix
                        // as "CXH2024010102". The query is executed a second time here rather than
                        // reusing the first result.
                        int nLabel = 1 + int.Parse(Regex.Replace(mSqlLabel.ExecuteScalar().ToString(), "[^0-9]", ""));
                        // The "00" format only pads to two digits, so with the date digits
                        // included it never adds zeros; e.g. 2024010102 prints unchanged.
                        strLabel = strAssayTmp + nLabel.ToString("00");
                    }

                    if (string.IsNullOrWhiteSpace(tBxBagProdWeight.Text))
                    {
                        tBxBagProdWeight.Text = "0";
                    }
                    // The 2 kg container is subtracted before printing and before both database
                    // writes, so the label, TB_ProductBag and the lot totals all carry net weight;
                    // e.g. 52 entered becomes 50.
                    strHalfProdWeight = (Int32.Parse(strHalfProdWeight) - 2).ToString(); // 용기 2 kg

                    // Printing happens only inside this block, which ends by disconnecting.
                    // SendPrinterSettingCommand runs after the DPI is read and before any text is
                    // sent.
                    bool bConnected = ConnectPrinter();

                    if (bConnected)
                    {
                        int nHorizontal = 1;
                        int dWidthSizeDPI = BXLLApi.GetPrinterDPI();
                        // Dots per millimetre: DPI / 25.4, e.g. 203 DPI gives 8, so coordinates
                        // below are in millimetres.
                        int dHeightSizeDPI = (int)Math.Round(((float)dWidthSizeDPI / 25.4f));
                        // High-resolution heads get triple barcode widths and height so the
                        // barcode keeps its physical size.
                        if (dWidthSizeDPI >= 600)
                            nHorizontal = 3;

                        SendPrinterSettingCommand();

                        String strP0 = "생산 : " + strProdDate;
                        String strP1 = "로트 : " + gStrPlot;
                        String strP2 = "제품 : " + strCategoryName;
                        String strP3 = "중량 : " + strHalfProdWeight + " Kg ";
                        String strP4 = "스펙 : " + strHalfProd;

                        // Every text line starts 3 mm from the left in Arial at size 65. The rows
                        // sit at 10, 20, 38, 46, 56 and 64 mm, so the spec line prints above the
                        // weight line and the label text comes last.
                        BXLLApi.PrintTrueFont((3 * dHeightSizeDPI), (10 * dHeightSizeDPI), "Arial", 65, 0, false, true, false, strP0, false);
                        BXLLApi.PrintTrueFont((3 * dHeightSizeDPI), (20 * dHeightSizeDPI), "Arial", 65, 0, false, true, false, strP1, false);
                        BXLLApi.PrintTrueFont((3 * dHeightSizeDPI), (38 * dHeightSizeDPI), "Arial", 65, 0, false, true, false, strP2, false);
                        BXLLApi.PrintTrueFont((3 * dHeightSizeDPI), (46 * dHeightSizeDPI), "Arial", 65, 0, false, true, false, strP4, false);
                        BXLLApi.PrintTrueFont((3 * dHeightSizeDPI), (56 * dHeightSizeDPI), "Arial", 65, 0, false, true, false, strP3, false);
                        BXLLApi.PrintTrueFont((3 * dHeightSizeDPI), (64 * dHeightSizeDPI), "Arial", 65, 0, false, true, false, strLabel, false);

                        // The barcode sits 6 mm across and 73 mm down and encodes the same label
                        // text. On a 600 DPI head its size arguments 3, 16 and 100 become 9, 48
                        // and 300.
                        BXLLApi.Print1DBarcode((6 * dHeightSizeDPI), (73 * dHeightSizeDPI), 4, (3 * nHorizontal), (16 * nHorizontal), (100 * nHorizontal), 0, 0, strLabel);
                        BXLLApi.Prints(1, 1);
                        BXLLApi.DisconnectPrinter();
                    }

                    // The database writes run whether or not the printer connected, so a bag can
                    // be recorded without a printed label.
                    try
                    {
                        // 반제품 라벨을 DB에 저장
                        strLabelTmp = "INSERT INTO TB_ProductBag(date, plot, category, item, weight, label, site) VALUES(@date, @plot, @category, @item, @weight, @label, @site);";
                        SqlCommand mSqlLabelCmd = new SqlCommand(strLabelTmp, Login.Conn);
                        mSqlLabelCmd.Parameters.AddWithValue("@date", strProdDate);
                        mSqlLabelCmd.Parameters.AddWithValue("@plot", gStrPlot);
                        mSqlLabelCmd.Parameters.AddWithValue("@category", strCategoryName);
                        mSqlLabelCmd.Parameters.AddWithValue("@item", strHalfProd);
                        mSqlLabelCmd.Parameters.AddWithValue("@weight", strHalfProdWeight);
                        mSqlLabelCmd.Parameters.AddWithValue("@label", strLabel);
                        mSqlLabelCmd.Parameters.AddWithValue("@site", Login.gStrSite);
                        // The reader is closed right away because the shared connection can hold
                        // only one open reader unless MARS is enabled, and the UPDATE below reuses
                        // the connection.
                        SqlDataReader myreaderLabel = mSqlLabelCmd.ExecuteReader();
                        myreaderLabel.Close();

                        // 생산로트 제품별 중량 누적
                        strLabelTmp = "UPDATE TB_ProductList SET " + strProdWeightFile + " = CONVERT(VARCHAR, (IIF(" + strProdWeightFile + " IS NULL, 0, CONVERT(INT, " + strProdWeightFile + ")) + " + int.Parse(strHalfProdWeight).ToString() + ")) WHERE plot = @plot";
                        mSqlLabelCmd = new SqlCommand(strLabelTmp, Login.Conn);
                        mSqlLabelCmd.Parameters.AddWithValue("@plot", gStrPlot);

                        // The daily sum is merged only when a TB_ProductList row for this lot was
                        // actually updated.
                        if (mSqlLabelCmd.ExecuteNonQuery() > 0)
                        {
                            // mergeTB_ProductSum gets the production time, category, column name
                            // and net weight, so the daily sum uses the same net value as the lot
                            // total.
                            mergeTB_ProductSum(strProdDate, strCategoryName, strProdWeightFile, strHalfProdWeight);
                        }
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.Message);
                    }
                }
            }
        }

        // 제품별 더블 클릭 시 값 넣어주기
        private void dGvProdStockM_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // As in the bag-stock grid, headers and the product column are skipped; every other
            // column is a spec holding a stock weight.
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.ColumnIndex == 0)
            {
                return;
            }
            // Values come from the row of the first selected cell. Calling Value.ToString() on the
            // weight cell throws if that cell is null.
            string product = (string)dGvProdStockM.Rows[dGvProdStockM.SelectedCells[0].RowIndex].Cells[0].Value;
            // Thousands separators are removed so the weight parses as an integer.
            string strWeight = dGvProdStockM.Rows[dGvProdStockM.SelectedCells[0].RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace(",", "");
            
            // Zero stock is ignored. After the separators are removed, "1,500" becomes "1500" and
            // parses below.
            if (strWeight == "0")
            {
                return;
            }
            
            string strSpec = dGvProdStockM.Columns[e.ColumnIndex].Name;
            
            // 제품 : 스펙 "중복" 체크(하나의 콤보박스)
            var finddic = gDicWarehouse.FirstOrDefault(x => x.Value == strSpec);
            if(finddic.Key==null)
            {
                gDicWarehouse[product] = strSpec;
            }
            gDicWarehouse[product] = strSpec;



            if ((string.IsNullOrWhiteSpace(product) || string.IsNullOrWhiteSpace(strWeight)) || string.IsNullOrWhiteSpace(strSpec))
            {
                MessageBox.Show("출하제품의 중량을 더블 클릭해 주세요");
            }
            else
            {
                // A full row must be selected; with only a cell selected, nId stays -1 and nothing
                // is queried.
                int nId = -1;

                DataGridViewSelectedRowCollection cnt = dGvProdStockM.SelectedRows;

                foreach (DataGridViewRow row in cnt)
                {
                    nId = row.Index;
                }

                if (nId == -1) return;

                // 라벨정보 생성되지 않은 재고!!!
                string strQuery = "SELECT SUM(weight) FROM TB_ProductBag WHERE category = @category AND item = @item AND [check] = 'N' ";
                SqlCommand sqlCmd = new SqlCommand(strQuery, Login.Conn);
                sqlCmd.Parameters.AddWithValue("@category", product);
                sqlCmd.Parameters.AddWithValue("@item", strSpec);
                // SUM over no rows returns NULL, and DBNull's ToString gives an empty string,
                // which the check below turns into 0.
                string strLabeledWeight = sqlCmd.ExecuteScalar().ToString();

                // int.Parse throws on a stock cell that still holds a decimal point or any other
                // non-digit text.
                int nStock = int.Parse(strWeight);
                // The sum may come back with a decimal part; only the integer part is kept, and a
                // NULL sum counts as 0.
                int nLabeled = string.IsNullOrWhiteSpace(strLabeledWeight) ? 0 : int.Parse(strLabeledWeight.Split('.')[0]);
                // e.g. stock 1,500 with 1,200 already labeled leaves 300 without a label.
                int nNoLabel = nStock - nLabeled;

                // Only a positive unlabeled remainder is listed; the label column gets "0" for it.
                if (nNoLabel > 0)
                {
                    // The unlabeled remainder is added once per product and spec: a pair already
                    // present in the unlabeled grid or the new mix grid is not repeated. Both
                    // grids need columns named 제품 and 스펙.
                    bool bInNoLabelMix = dGvNoLabelMix.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["제품"].Value?.ToString() == product && r.Cells["스펙"].Value?.ToString() == strSpec);
                    bool bInNewMix = dGvNewMix.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["제품"].Value?.ToString() == product && r.Cells["스펙"].Value?.ToString() == strSpec);

                    if (!bInNoLabelMix && !bInNewMix)
                    {
                        object[] arrValues = new object[] { product, strSpec, nNoLabel, "0" };
                        dGvNoLabelMix.Rows.Add(arrValues);
                    }
                }

                // 라벨정보 생성된 재고
                strQuery = "SELECT category, item, weight, label FROM TB_ProductBag WHERE category = @category AND item = @item AND [check] = 'N' ORDER BY date ";
                sqlCmd = new SqlCommand(strQuery, Login.Conn);
                sqlCmd.Parameters.AddWithValue("@category", product);
                sqlCmd.Parameters.AddWithValue("@item", strSpec);

                using (SqlDataReader reader = sqlCmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Column 3 of the result is the label; category, item and weight are added
                        // as text in that order before it.
                        string strLabel = reader[3].ToString();

                        bool bInLabelMix = dGvLabelMix.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["제품"].Value?.ToString() == product && r.Cells["스펙"].Value?.ToString() == strSpec && r.Cells["라벨"].Value?.ToString() == strLabel);
                        bool bInNewMix = dGvNewMix.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["제품"].Value?.ToString() == product && r.Cells["스펙"].Value?.ToString() == strSpec && r.Cells["라벨"].Value?.ToString() == strLabel);

                        if (!bInLabelMix && !bInNewMix)
                        {
                            object[] arrValues = new object[] { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), strLabel };
                            dGvLabelMix.Rows.Add(arrValues);
                        }
                    }
                }

                // Selection is cleared in all three mix grids so no row appears chosen after the
                // lists change.
                dGvNoLabelMix.ClearSelection();
                dGvLabelMix.ClearSelection();
                dGvNewMix.ClearSelection();
            }
        }

        private void dGvMix_CellStateChanged(object sender, DataGridViewCellStateChangedEventArgs e)
        {

        }

        private void dGvMix_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // enter key pressed 
            }
        }

        private void dGvMix_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                int nRow = dGvMix.CurrentCell.RowIndex;
                int nColumn = dGvMix.CurrentCell.ColumnIndex;
            }
        }

        private void dGvMix_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int nSelrowIndex = dGvMix.CurrentRow.Index;
                int nRowIndex = dGvMix.CurrentCell.RowIndex;
                int nColumnIndex = dGvMix.CurrentCell.ColumnIndex;
                dGvMix.CurrentCell = dGvMix[nColumnIndex, nRowIndex];
                MessageBox.Show(nSelrowIndex.ToString());
            }
        }

        private void dGvMix_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            grdViewOrderDetail_KeyDown(null, null);
        }

        private void grdViewOrderDetail_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnInvItem_Click(object sender, EventArgs e)
        {
            // Invoice lookup range starts at a fixed date and ends two days after today.
            string sDate = "2025-01-01";
            string eDate = System.DateTime.Now.Date.AddDays(2).ToString("yyyy-MM-dd");

            string currentInvoiceItem = string.Empty;

            // A null or blank selection shows a supplier prompt. Otherwise the invoice grid is
            // rebuilt and filtered by item only, with the supplier argument left empty.
            if (cBxInvoiceItem.SelectedItem == null || string.IsNullOrWhiteSpace(cBxInvoiceItem.SelectedItem.ToString()))
            {
                MessageBox.Show("매입업체를 선택해 주세요");
            }
            else
            {
                currentInvoiceItem = cBxInvoiceItem.SelectedItem.ToString();
                gridInvoiceInit();
                gridInvoiceLoad(Login.gStrSite, sDate, eDate, string.Empty, currentInvoiceItem);
            }
        }

        private void btnInvSup_Click(object sender, EventArgs e)
        {
            string sDate = "2025-01-01";
            string eDate = System.DateTime.Now.Date.AddDays(2).ToString("yyyy-MM-dd");

            string currentInvoiceSup = string.Empty;

            if (cBxInvoiceSup.SelectedItem == null || string.IsNullOrWhiteSpace(cBxInvoiceSup.SelectedItem.ToString()))
            {
                MessageBox.Show("매입업체를 선택해 주세요");
            }
            else
            {
                // The supplier button works like the item button with the filters reversed:
                // supplier filled, item empty, the same fixed start date and an end two days after
                // today.
                currentInvoiceSup = cBxInvoiceSup.SelectedItem.ToString();
                gridInvoiceInit();
                gridInvoiceLoad(Login.gStrSite, sDate, eDate, currentInvoiceSup, string.Empty);
            }
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            // Selecting every cell before GetClipboardContent copies the whole grid. The call
            // returns null when nothing is selected, e.g. in an empty grid, and then the clipboard
            // is left unchanged.
            this.dGvRmInventory.SelectAll();
            //copy the contents and add it to the clipboard
            DataObject dataObject = this.dGvRmInventory.GetClipboardContent();
            if (dataObject != null)
            {
                Clipboard.SetDataObject(dataObject);
                this.dGvRmInventory.ClearSelection();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.dgvIvtryCus.SelectAll();
            //copy the contents and add it to the clipboard
            DataObject dataObject = this.dgvIvtryCus.GetClipboardContent();
            if (dataObject != null)
            {
                Clipboard.SetDataObject(dataObject);
                this.dgvIvtryCus.ClearSelection();
            }
        }

        private void dGvDirectBatShip_Click(object sender, EventArgs e)
        {
            // An empty grid, or a click with no full row selected, returns before the shipment
            // grid is reset.
            if (this.dGvDirectBatShip.RowCount == 0) return;
            int id = -1;
            DataGridViewSelectedRowCollection dgcRow = this.dGvDirectBatShip.SelectedRows;

            foreach (DataGridViewRow row in dgcRow)
            {
                id = row.Index;
            }

            if (id == -1) return;
            gridShipmentInit();
            // gridShipmentInit runs before the row is read. The row supplies category, supplier
            // and date from columns 0 to 2 as the text shown on screen.
            string strCategory = this.dGvDirectBatShip.Rows[id].Cells[0].FormattedValue.ToString();
            string strSupplier = this.dGvDirectBatShip.Rows[id].Cells[1].FormattedValue.ToString();
            string strDate = this.dGvDirectBatShip.Rows[id].Cells[2].FormattedValue.ToString();

            gridShipmentLoad(strSupplier, string.Empty, string.Empty, strDate, strCategory);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            this.dGvLabels.SelectAll();
            //copy the contents and add it to the clipboard
            DataObject dataObject = this.dGvLabels.GetClipboardContent();
            if (dataObject != null)
            {
                Clipboard.SetDataObject(dataObject);
                this.dGvLabels.ClearSelection();
            }
        }

        private void dTPLotIn_ValueChanged(object sender, EventArgs e)
        {
            // Each change of the lot-input date reloads the last lot through loadLastPlot.
            loadLastPlot();
        }

        private void tBxInvoiceSup_TextChanged(object sender, EventArgs e)
        {
            // The invoice boxes reset in cascade order: a supplier change clears the number and
            // container and zeroes the five amount boxes, and a number change clears the
            // container. Item and container changes zero only the amounts.
            tBxInvoicenum.Text = string.Empty;
            tBxInvoiceCont.Text = string.Empty;

            tBxInvoicePlt.Text = "0";
            tBxInvoiceGross.Text = "0";
            tBxInvoiceNet.Text = "0";
            tBxInvoiceUsd.Text = "0";
            tBxInvoiceKrw.Text = "0";
        }



        private void tBxInvoiceItem_TextChanged(object sender, EventArgs e)
        {
            tBxInvoiceUsd.Text = "0";
            tBxInvoiceKrw.Text = "0";
            tBxInvoicePlt.Text = "0";
            tBxInvoiceGross.Text = "0";
            tBxInvoiceNet.Text = "0";
        }

        private void tBxInvoicenum_TextChanged(object sender, EventArgs e)
        {
            tBxInvoiceCont.Text = string.Empty;

            tBxInvoicePlt.Text = "0";
            tBxInvoiceGross.Text = "0";
            tBxInvoiceNet.Text = "0";
            tBxInvoiceUsd.Text = "0";
            tBxInvoiceKrw.Text = "0";
        }

        private void tBxInvoiceCont_TextChanged(object sender, EventArgs e)
        {
            tBxInvoicePlt.Text = "0";
            tBxInvoiceGross.Text = "0";
            tBxInvoiceNet.Text = "0";
            tBxInvoiceUsd.Text = "0";
            tBxInvoiceKrw.Text = "0";
        }

        private void btnUpdateDS_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                // id ends as the last selected shipment row; without a full-row selection the
                // update does not run.
                int id = -1;
                DataGridViewSelectedRowCollection dgcRow = this.dGvShipment.SelectedRows;

                foreach (DataGridViewRow row in dgcRow)
                {
                    id = row.Index;
                }

                if (id == -1) return;
                string strLabel = tBxDSLabel.Text;
                string strWeight = tBxDSWeight.Text;
                // A blank label or weight box ends the handler silently, with no message.
                if (string.IsNullOrWhiteSpace(strLabel)) return;
                if (string.IsNullOrWhiteSpace(strWeight)) return;
                string strSpec = this.dGvShipment.Rows[id].Cells[5].FormattedValue.ToString();
                // The update is matched on the date column, using the value of column 5 from the
                // selected shipment row.
                string strQuery = "UPDATE TB_Shipment SET carrier = @carrier, weight = @weight WHERE date = @date";
                // Every shipment row whose date equals that value gets the same carrier and
                // weight, and the label box supplies the carrier.
                SqlCommand sqlCmd = new SqlCommand(strQuery, Login.Conn);
                sqlCmd.Parameters.AddWithValue("@carrier", strLabel);
                sqlCmd.Parameters.AddWithValue("@weight", strWeight);
                sqlCmd.Parameters.AddWithValue("@date", strSpec);

                // The shipment list is reloaded only when at least one row changed.
                if (sqlCmd.ExecuteNonQuery() > 0)
                {
                    string sDate = dateTimePicker4.Value.AddDays(0).ToString("yyyy-MM-dd");
                    string eDate = dateTimePicker3.Value.AddDays(1).ToString("yyyy-MM-dd");
                    // Reloads the shipment list from the currently selected direct-ship row.
                    dGvDirectBatShip_Click(null, null);
                }
            }
        }

        private void btnSaveWeightList_Click(object sender, EventArgs e)
        {
            // The export runs only when the labels grid has rows and a warehouse row is fully
            // selected; otherwise the click does nothing and shows no message.
            if (dGvLabels.Rows.Count > 0)
            {
                int id = -1;
                DataGridViewSelectedRowCollection dgcRow = this.dGvWarehouse.SelectedRows;

                foreach (DataGridViewRow row in dgcRow)
                {
                    id = row.Index;
                }

                if (id == -1) return;
                string strSupplier = dGvWarehouse.Rows[id].Cells[0].FormattedValue.ToString();
                string strLocation = dGvWarehouse.Rows[id].Cells[1].FormattedValue.ToString();
                string strSpec = dGvWarehouse.Rows[id].Cells[2].FormattedValue.ToString();

                // File name is supplier_location_원자재입고리스트_spec from the selected warehouse row.
                string strFileName = strSupplier + "_" + strLocation + "_원자재입고리스트_" + strSpec;
                // ExportToExcel writes the labels grid under the name built above.
                ExportToExcel(dGvLabels, strFileName);
            }
        }

        private void btnSaveWeightPhoto_Click(object sender, EventArgs e)
        {
            int id = -1;
            DataGridViewSelectedRowCollection dgcRow = this.dGvWarehouse.SelectedRows;

            foreach (DataGridViewRow row in dgcRow)
            {
                id = row.Index;
            }

            // Unlike the export button, this button shows a prompt when no warehouse row is
            // selected.
            if (id == -1)
            {
                MessageBox.Show("매입업체별 목록에서 선택해 주세요...");
            }
            else
            {
                string strKey = dGvWarehouse.Rows[id].Cells[0].FormattedValue.ToString();
                string strLocation = dGvWarehouse.Rows[id].Cells[1].FormattedValue.ToString();
                string strSpec = dGvWarehouse.Rows[id].Cells[2].FormattedValue.ToString();

                // The photo form receives the location and spec from columns 1 and 2 and opens as
                // a modal dialog.
                ShowWeightPhoto weightphotoform = new ShowWeightPhoto(strLocation, strSpec);
                weightphotoform.ShowDialog();
            }
        }
        private void txtboxLabel_Click(object sender, EventArgs e)
        {
            txtboxLabel.Text = string.Empty;
        }

        private void btnLotinProd_Click(object sender, EventArgs e)
        {
            // gStrGubun is set before the selector opens because its value is passed into
            // Selector. Any text the selector sends arrives in sub_getText.
            gStrGubun = "PCB반제품";
            Selector add = new Selector("제품선택", "TB_Rawmtrl", gStrGubun, "");
            // Subscribe to the event
            add.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            add.ShowDialog();
        }

        private void btnLotinSlice_Click(object sender, EventArgs e)
        {
            string sDate = "2025-01-01";
            string eDate = System.DateTime.Now.Date.AddDays(1).ToString("yyyy-MM-dd");

            // Both boxes are parsed only when filled: an empty slice box, or a stock box left empty
            // because no bag is selected, feeds nothing.
            if (!string.IsNullOrWhiteSpace(tBxLotinSlice.Text) && !string.IsNullOrWhiteSpace(tBxLotinStock.Text) && int.Parse(tBxLotinSlice.Text) > int.Parse(tBxLotinStock.Text))
            {
                // E.g. a slice of 300 against a stock of 250 stops here. int.Parse throws if
                // either box holds non-numeric text.
                MessageBox.Show("투입량이 재고량 보고 큽니다.");
            }
            else if (!string.IsNullOrWhiteSpace(tBxLotinSlice.Text) && !string.IsNullOrWhiteSpace(tBxLotinStock.Text) && !string.IsNullOrWhiteSpace(gStrLabelSlice))
            {
                // gStrLabelSlice comes from the last dGvLotIn click. After feeding, the date and
                // item handlers are rerun with null arguments. The history and daily grids then
                // reload from the fixed start date to tomorrow, while the item and lot grids are
                // only re-initialized.
                lotinWithBarcode(gStrLabelSlice, tBxLotinSlice.Text);
                txtboxLabel.Text = string.Empty;
                dGvbyDate_Click(null, null);
                dGvByItems_Click(null, null);

                gridLotInHisInit();
                gridLotInHisLoad(string.Empty, sDate, eDate);

                gridbyDayInit();
                gridbyDayLoad(string.Empty, sDate, eDate);

                gridbyItemInit();

                gridLotInit();

                // Clearing both boxes means the next feed needs a new dGvLotIn click to refill the
                // stock box; gStrLabelSlice itself is not cleared.
                tBxLotinStock.Text = string.Empty;
                tBxLotinSlice.Text = string.Empty;
            }
            else if (!string.IsNullOrWhiteSpace(txtboxLabel.Text) && txtboxLabel.Text.Length != 13)
            {
                txtboxLabel.Text = string.Empty;
            }
        }

        private void dGvLotIn_Click(object sender, EventArgs e)
        {
            int id = -1;

            DataGridViewSelectedRowCollection dgcRow = this.dGvLotIn.SelectedRows;

            foreach (DataGridViewRow row in dgcRow)
            {
                id = row.Index;
            }

            // Without a full-row selection, the previous label and stock values are kept.
            if (id == -1) return;

            // Column 3 holds the label used for lot input and column 8 the remaining stock, with
            // separators removed.
            gStrLabelSlice = this.dGvLotIn.Rows[id].Cells[3].FormattedValue.ToString();
            tBxLotinStock.Text = this.dGvLotIn.Rows[id].Cells[8].FormattedValue.ToString().Replace(",", "");
        }

        private void cBxInSupplier_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strSupplier = string.Empty;
            // Only a non-null selection reloads the warehouse grid, using the current site, empty
            // dates and the chosen supplier.
            if (cBxInSupplier.SelectedItem != null)
            {
                strSupplier = cBxInSupplier.SelectedItem.ToString();

                gridWarehouseLoad(Login.gStrSite, string.Empty, string.Empty, strSupplier);
            }
        }

        // 출하처별 제품 목록
        private void cBxShipCust_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strCust = string.Empty;
            if (cBxShipCust.SelectedItem != null)
            {
                strCust = cBxShipCust.SelectedItem.ToString();

                // NULL products come back as empty strings and are skipped when filling the item
                // list.
                string strQuery = "SELECT DISTINCT IIF(product IS NULL, '', product) product FROM TB_Shipment WHERE customer = @customer ORDER BY product ;";
                SqlCommand sqlCmd = new SqlCommand(strQuery, Login.Conn);
                sqlCmd.Parameters.AddWithValue("@customer", strCust);
                using (SqlDataReader reader = sqlCmd.ExecuteReader())
                {
                    // The item list is cleared only after the query has run and only when a
                    // customer is selected; a null selection leaves the old items.
                    cBxItem.Items.Clear();
                    while (reader.Read())
                    {
                        // GetString never meets DBNull here because IIF turns NULL into an empty
                        // string. DISTINCT leaves at most one such empty value, and the check
                        // below skips it.
                        string strProduct = reader.GetString(0);
                        if (!string.IsNullOrWhiteSpace(strProduct))
                        {
                            cBxItem.Items.Add(strProduct);
                        }
                    }
                }
            }
        }
    }
}
