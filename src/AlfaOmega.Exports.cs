/*
 * Event handlers for one part of the AlfaOmega form. Production-report grids are exported to Word
 * documents, any grid can be exported to an Excel workbook, and rows of TB_Rawmtrl are switched
 * between use flags 'Y' and 'N'. Scale-ticket images and PDFs are read from TB_PDF and cached
 * under C:\temp. Several tabs have a site button that cycles 인천 → TEST → 충주 → 인천: each press calls
 * Login.connectDB for the next site, stores it in Login.gStrSite and reloads that tab's grids.
 * Handlers share the bWeekDay and gStockperiod fields, and every row handler acts on the last row
 * in the grid's SelectedRows.
 */
using ExcelDataReader;
using Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Text.Json;
using System.Windows.Forms;


using Word = Microsoft.Office.Interop.Word;
using Newtonsoft.Json;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        #region 생산일지


        /// <summary>
        /// Builds the production-log Word document from the selected row of dGvRpt and six report
        /// grids. It asks for a save path, fills a hidden Word document and saves it, then opens
        /// the saved file.
        /// </summary>
        private void Export_Data_To_Word2()
        {
            // Stays -1 when no row is selected; otherwise the loop leaves it at the index of the
            // last row enumerated from SelectedRows.
            int i = -1;

            DataGridViewSelectedRowCollection drc = dGvRpt.SelectedRows;
            foreach (DataGridViewRow dr in drc)
            {
                i = dr.Index;
            }
            if (i == -1)
            {
                MessageBox.Show("날자를 선택(클릭)해 주세요!!!");
                return;
            }

            string sGubun;
            string sSite;
            sGubun = string.Empty;
            sSite = string.Empty;

            // bWeekDay is set by btnDayProd_Click (false) and btnWeekProd_Click (true), so the
            // label follows whichever report was loaded last. A weekly row has start and end
            // cells; a daily row has a single label in cell 0.
            if (bWeekDay)
            {
                // Only the first ten characters are kept, which is the yyyy-MM-dd part of a value
                // formatted as yyyy-MM-dd HH:mm. The two parts are joined as
                // yyyy-MM-dd-yyyy-MM-dd. A formatted value shorter than ten characters throws
                // here.
                string sStartDate = dGvRpt.Rows[i].Cells[1].FormattedValue.ToString().Substring(0, 10);
                string sEndDate = dGvRpt.Rows[i].Cells[2].FormattedValue.ToString().Substring(0, 10);
                sGubun = sStartDate + "-" + sEndDate;
            }
            else
            {
                sGubun = dGvRpt.Rows[i].Cells[0].FormattedValue.ToString();
            }

            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Word Documents (*.docx)|*.docx";
            // Only the suggested name; the user can change it in the dialog. Nothing below runs
            // unless the dialog returns OK.
            saveFileDialog.FileName = "생산일지_" + sGubun + ".docx";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // A new Word instance is created for each export and stays hidden; ShowAnimation
                // and Visible are switched off after the document is added.
                Word.Application wordApp = new Word.Application();
                Word.Documents documents = wordApp.Documents;
                Word.Document document;

                // 기본 템플릿을 사용한다.
                object templateObject;

                // Missing.Value in each optional ref argument makes Documents.Add use its
                // defaults, which gives a blank document on the default template.
                object template = Missing.Value;
                object newTemplate = Missing.Value;
                object documentType = Missing.Value;
                object visible = Missing.Value;

                document =
                    documents.Add(ref template, ref newTemplate, ref documentType, ref visible);

                document.PageSetup.Orientation = Word.WdOrientation.wdOrientPortrait;

                // InchesToPoints(0.50f) converts half an inch to 36 points, and the same value is
                // used for all four margins.
                document.PageSetup.TopMargin
                = wordApp.InchesToPoints(0.50f);
                document.PageSetup.BottomMargin
                    = wordApp.InchesToPoints(0.50f);
                document.PageSetup.LeftMargin
                    = wordApp.InchesToPoints(0.50f);
                document.PageSetup.RightMargin
                    = wordApp.InchesToPoints(0.50f);

                wordApp.ShowAnimation = false;
                wordApp.Visible = false;

                templateObject = System.Reflection.Missing.Value;

                // Assigning Content.Text replaces the whole body with the title line, so the title
                // is the first paragraph and each createTable call below comes after it.
                document.Content.SetRange(0, 0);
                document.Content.Text
                    = "[생산일지] " + sGubun + Environment.NewLine;

                // The order of these calls is the order of the sections passed to createTable.
                // Each call gets the document, a source grid, a caption and the Missing.Value
                // placeholder.
                createTable(document, dGvRptProd, "[일일생산량]", templateObject);
                createTable(document, dGvRptProdStock, "[제품재고]", templateObject);
                createTable(document, dGvRptProdRaw, "[생산투입품목]", templateObject);
                createTable(document, dGvRptShip, "[제품출하량]", templateObject);

                createTable(document, dGvDirShip, "[직출하량]", templateObject);

                createTable(document, dGvRptProdRawStock, "[원자재 재고]", templateObject);

                // Only saving, closing and quitting are inside the try; an error there is shown as
                // a message.
                try
                {
                    // The document is closed and Word quit before Process.Start, so the saved file
                    // is opened by its associated application after this instance has released it.
                    document.SaveAs2(saveFileDialog.FileName);
                    document.Close(ref templateObject, ref templateObject, ref templateObject);
                    document = null;

                    wordApp.Quit(ref templateObject, ref templateObject, ref templateObject);
                    wordApp = null;

                    Process.Start(saveFileDialog.FileName);

                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }

        }

        /// <summary>
        /// Works the same way as Export_Data_To_Word2 but reads dGvRptDate and a second set of
        /// report grids. The suggested file name starts with 생산현황_, while the title line still
        /// reads [생산일지].
        /// </summary>
        private void Export_Data_To_Word3()
        {
            int i = -1;

            DataGridViewSelectedRowCollection drc = dGvRptDate.SelectedRows;
            foreach (DataGridViewRow dr in drc)
            {
                i = dr.Index;
            }
            if (i == -1)
            {
                MessageBox.Show("날자를 선택(클릭)해 주세요!!!");
                return;
            }

            string sGubun;
            string sSite;
            sGubun = string.Empty;
            sSite = string.Empty;

            if (bWeekDay)
            {
                string sStartDate = dGvRptDate.Rows[i].Cells[1].FormattedValue.ToString().Substring(0, 10);
                string sEndDate = dGvRptDate.Rows[i].Cells[2].FormattedValue.ToString().Substring(0, 10);
                sGubun = sStartDate + "-" + sEndDate;
            }
            else
            {
                sGubun = dGvRptDate.Rows[i].Cells[0].FormattedValue.ToString();
            }

            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Word Documents (*.docx)|*.docx";
            saveFileDialog.FileName = "생산현황_" + sGubun + ".docx";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Word.Application wordApp = new Word.Application();
                Word.Documents documents = wordApp.Documents;
                Word.Document document;

                // 기본 템플릿을 사용한다.
                object templateObject;

                object template = Missing.Value;
                object newTemplate = Missing.Value;
                object documentType = Missing.Value;
                object visible = Missing.Value;

                document =
                    documents.Add(ref template, ref newTemplate, ref documentType, ref visible);

                document.PageSetup.Orientation = Word.WdOrientation.wdOrientPortrait;

                document.PageSetup.TopMargin
                = wordApp.InchesToPoints(0.50f);
                document.PageSetup.BottomMargin
                    = wordApp.InchesToPoints(0.50f);
                document.PageSetup.LeftMargin
                    = wordApp.InchesToPoints(0.50f);
                document.PageSetup.RightMargin
                    = wordApp.InchesToPoints(0.50f);

                wordApp.ShowAnimation = false;
                wordApp.Visible = false;

                templateObject = System.Reflection.Missing.Value;

                document.Content.SetRange(0, 0);
                document.Content.Text
                    = "[생산일지] " + sGubun + Environment.NewLine;

                // In this export the raw-material stock section comes before the shipment
                // sections, unlike Export_Data_To_Word2.
                createTable(document, dGvRptDayProd, "[일일생산량]", templateObject);
                createTable(document, dGvRptProdStock2, "[제품재고]", templateObject);
                createTable(document, dGvRptLotIn, "[생산투입품목]", templateObject);
                createTable(document, dGvRptProdRawStock2, "[원자재 재고]", templateObject);

                createTable(document, dGvRptShip2, "[제품출하량]", templateObject);

                createTable(document, dGvDirShip2, "[직출하량]", templateObject);

                try
                {
                    document.SaveAs2(saveFileDialog.FileName);
                    document.Close(ref templateObject, ref templateObject, ref templateObject);
                    document = null;

                    wordApp.Quit(ref templateObject, ref templateObject, ref templateObject);
                    wordApp = null;

                    Process.Start(saveFileDialog.FileName);

                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }

        }



        /// <summary>
        /// Saves the given document to fileName through SaveAs2 with default options for format and
        /// the other settings.
        /// </summary>
        public void Save(Word.Document oDoc, string fileName)
        {
            oDoc.SaveAs2(fileName);
        }

        /// <summary>
        /// Creating a Word.Document directly starts or attaches to a Word application through the
        /// document's Application. That application is made visible and the page is set to
        /// landscape; paper size is not set here.
        /// </summary>
        public Word.Document GetPreparedDocument()
        {
            Word.Document oDoc = new Word.Document();
            oDoc.Application.Visible = true;
            //change to left orientation A4: 297x210mm, 11.69"x8.27"
             
            oDoc.PageSetup.Orientation = Word.WdOrientation.wdOrientLandscape;
            return oDoc;
        }

        /// <summary>
        /// Loads the daily report. bWeekDay is cleared first so a later Word export reads the daily
        /// label from cell 0.
        /// </summary>
        private void btnDayProd_Click(object sender, EventArgs e)
        {
            string sStartDate = "2025-01-01";
            string sEndDate;
            
            // The end date is tomorrow in yyyy-MM-dd format, while the start date is fixed.
            sEndDate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            bWeekDay = false;

            gridProdRpt(sStartDate, sEndDate);
        }

        /// <summary>
        /// Loads the weekly report with the same fixed start and tomorrow as the end. It sets
        /// bWeekDay so exports build the label from the start and end cells.
        /// </summary>
        private void btnWeekProd_Click(object sender, EventArgs e)
        {
             bWeekDay = true;

            string sStartDate = "2025-01-01";
            string sEndDate;
            sEndDate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            gridProdRpt(sStartDate, sEndDate);
        }

        /// <summary>
        /// Each press moves to the next site in the cycle, reconnects through Login.connectDB and
        /// records the site in Login.gStrSite. If the button text matches none of the three names,
        /// the connection is left as it is. The report is reloaded either way.
        /// </summary>
        private void btnProdDaily_Click(object sender, EventArgs e)
        {
            if (btnProdDaily.Text == "인천")
            {
                Login.connectDB("TEST");
                btnProdDaily.Text = "TEST";

                Login.gStrSite = "TEST";
            }
            else if (btnProdDaily.Text == "충주")
            {
                Login.connectDB("인천");
                btnProdDaily.Text = "인천";

                Login.gStrSite = "인천";
            }
            else if (btnProdDaily.Text == "TEST")
            {
                Login.connectDB("충주");
                btnProdDaily.Text = "충주";

                Login.gStrSite = "충주";
            }


            // This month-ago value is overwritten on the next line, so the fixed start date is the
            // one used.
            string sStartDate = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
            sStartDate = "2025-01-01";
            string sEndDate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            gridProdRpt(sStartDate, sEndDate);
        }

        #endregion    

        #region 제품1 재고현황
        /// <summary>
        /// Mirrors the checkbox into bcbxUse2; the two Click handlers below also set Checked, which
        /// runs this handler again with the same value.
        /// </summary>
        private void cBxUse2_CheckedChanged(object sender, EventArgs e)
        {
            bcbxUse2 = cBxUse2.Checked ? true : false;
        }

        private void cBxNonUse2_CheckedChanged(object sender, EventArgs e)
        {
            bcbxNonUse2 = cBxNonUse2.Checked ? true : false;
        }

        /// <summary>
        /// Marks the selected material row as in use. The row is matched by category (cell 0) and
        /// name (cell 1), and the filter checkboxes and grid are updated only if the update changed
        /// at least one row.
        /// </summary>
        private void btnUse2_Click(object sender, EventArgs e)
        {
            // The update is refused unless the user is admin or the current site is TEST.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            int index = -1;
            DataGridViewSelectedRowCollection drc = dGvMtrlProduct.SelectedRows;
            foreach (DataGridViewRow dr in drc)
            {
                index = dr.Index;
            }
            if (index == -1) return;

            string category = dGvMtrlProduct.Rows[index].Cells[0].FormattedValue.ToString();
            string name = dGvMtrlProduct.Rows[index].Cells[1].FormattedValue.ToString();

            // Parameters keep category and name out of the SQL text; every row with that category
            // and name is updated, not only the one shown.
            string strQueryUse2 = "UPDATE TB_Rawmtrl SET [use] = 'Y' where category = @category AND name = @name ";
            SqlCommand commandUse2 = new SqlCommand(strQueryUse2, Login.Conn);
            commandUse2.Parameters.AddWithValue("@category", category);
            commandUse2.Parameters.AddWithValue("@name", name);
            // Zero affected rows leaves the checkboxes and grid as they were; no message is shown.
            if (commandUse2.ExecuteNonQuery() > 0)
            {

                // Checks the Use filter and clears the NonUse filter, then rebuilds the grid for
                // the current site.
                bcbxUse2 = true;
                cBxUse2.Checked = true;

                bcbxNonUse2 = false;
                cBxNonUse2.Checked = false;

                gridMtrlInit();
                gridMtrlLoad(Login.gStrSite, null, null, null);
            }
        }

        /// <summary>
        /// Mirror of btnUse2_Click that sets [use] to 'N' and checks the NonUse filter instead. It
        /// applies the same permission rule and row selection.
        /// </summary>
        private void btnNonUse2_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            int index = -1;
            DataGridViewSelectedRowCollection drc = dGvMtrlProduct.SelectedRows;
            foreach (DataGridViewRow dr in drc)
            {
                index = dr.Index;
            }
            if (index == -1) return;

            string category = dGvMtrlProduct.Rows[index].Cells[0].FormattedValue.ToString();
            string name = dGvMtrlProduct.Rows[index].Cells[1].FormattedValue.ToString();

            string strQueryNonUse2 = "UPDATE TB_Rawmtrl SET [use] = 'N' where category = @category AND name = @name ";
            SqlCommand commandNonUse2 = new SqlCommand(strQueryNonUse2, Login.Conn);
            commandNonUse2.Parameters.AddWithValue("@category", category);
            commandNonUse2.Parameters.AddWithValue("@name", name);
            if (commandNonUse2.ExecuteNonQuery() > 0)
            {
                bcbxUse2 = false;
                cBxUse2.Checked = false;

                bcbxNonUse2 = true;
                cBxNonUse2.Checked = true;

                gridMtrlInit();
                gridMtrlLoad(Login.gStrSite, null, null, null);
            }
        }

        /// <summary>
        /// The stock period is the first four characters of the button caption. The same value is
        /// stored in gStockperiod and passed to both the by-item load and the by-customer load.
        /// </summary>
        private void btn2024_Click(object sender, EventArgs e)
        {
            gStockperiod = btn2024.Text.Substring(0, 4);
            
            gridbyItemLoad(gStockperiod);
            gridbyItemCusLoad(gStockperiod, string.Empty);
        }

        private void btn2025_Click(object sender, EventArgs e)
        {
            gStockperiod = btn2025.Text.Substring(0, 4);

            gridbyItemLoad(gStockperiod);
            gridbyItemCusLoad(gStockperiod, string.Empty);
        }

        /// <summary>
        /// An empty period is passed to both loads; gStockperiod keeps whatever year was chosen
        /// last.
        /// </summary>
        private void btnTotalPeriod_Click(object sender, EventArgs e)
        {
            gridbyItemLoad(string.Empty);
            gridbyItemCusLoad(string.Empty, string.Empty);
        }

        /// <summary>
        /// Moves to the next site in the same cycle as the other site buttons. It then reloads both
        /// inventory grids with an empty period, whatever gStockperiod currently holds.
        /// </summary>
        private void btnMrtlStore_Click(object sender, EventArgs e)
        {
            if (btnMrtlStore.Text == "인천")
            {
                Login.connectDB("TEST");
                btnMrtlStore.Text = "TEST";

                Login.gStrSite = "TEST";
            }
            else if (btnMrtlStore.Text == "충주")
            {
                Login.connectDB("인천");
                btnMrtlStore.Text = "인천";

                Login.gStrSite = "인천";
            }
            else if (btnMrtlStore.Text == "TEST")
            {
                Login.connectDB("충주");
                btnMrtlStore.Text = "충주";

                Login.gStrSite = "충주";
            }

            gridbyItemLoad(string.Empty);
            gridbyItemCusLoad(string.Empty, string.Empty);

        }



        /// <summary>
        /// Exports the by-item raw-material grid to Excel, with the default file name set here. A
        /// grid with no rows returns before Excel is started.
        /// </summary>
        private void btnExcelItemsIvty_Click(object sender, EventArgs e)
        {
            if (dGvRmInventory.Rows.Count <= 0)
                return;
            string filename = "품목별_원자재";
            ExportToExcel(dGvRmInventory, filename);

        }

        /// <summary>
        /// Copies a grid into the active sheet of a new Excel workbook: headers go in row 1 and
        /// data from row 2. The workbook is then saved to a path chosen in a save dialog.
        /// </summary>
        private void ExportToExcel(DataGridView dataGridView1, string filename)
        {
            Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Add(System.Reflection.Missing.Value);


            Microsoft.Office.Interop.Excel._Worksheet worksheet = null;
            // This check returns before the try block, so the finally that closes Excel does not
            // run on this path.
            if (dataGridView1.Rows.Count == 0)
            {
                MessageBox.Show("Data does not exist.", "Inform", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                worksheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.ActiveSheet;

                // r and c are 1-based Excel row and column numbers. For example, a grid with 3
                // columns and 2 data rows fills A1:C1 with headers and A2:C3 with values.
                int r = 1;
                int c = 1;

                // r is always 1 inside this loop, so every column header is written; hidden
                // columns are included as well.
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if (r == 1)
                    {
                        worksheet.Cells[r, c] = dataGridView1.Columns[i].HeaderText;
                    }
                    c++;
                }
                c = 1;
                // After the header row, c goes back to column 1 and r moves to row 2 for the first
                // data row.
                r++;

                // The new-row placeholder, present when AllowUserToAddRows is on, is skipped. A
                // null cell, such as an empty cell of a totals row, is written as empty text.
                for (int i = 0; i < dataGridView1.Rows.Count - (dataGridView1.AllowUserToAddRows ? 1 : 0); i++)
                {
                    for (int j = 0; j < dataGridView1.Columns.Count; j++)
                    {
                        worksheet.Cells[r, c] = Convert.ToString(dataGridView1.Rows[i].Cells[j].Value);
                        c++;
                    }
                    c = 1;
                    r++;
                }


                // 세이브 파일 다이얼로그 객체 생성
                SaveFileDialog saveFileDialog1 = GetExcelSave(filename);

                // 다이얼로그를 실행하고 [저장] 버튼이 눌러졌는지 확인
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // 입력한 경로로 파일 저장
                    workbook.SaveAs(saveFileDialog1.FileName, Missing.Value, Missing.Value,
                                                    Missing.Value, Missing.Value, Missing.Value,
                                                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                                                    Missing.Value, Missing.Value, Missing.Value,
                                                    Missing.Value, Missing.Value);

                    MessageBox.Show("엑셀로 저장되었습니다.!!!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Excel is closed whether the file was saved, the dialog was cancelled or the
                // export failed, so no hidden Excel process is left running.
                workbook.Close(false, Missing.Value, Missing.Value); // 워크북 닫기
                excel.Quit();
                workbook = null;
                excel = null;
            }
        }

        /// <summary>
        /// Builds the save dialog for Excel exports. It starts on the desktop, suggests filename,
        /// and adds the .xlsx default extension when the user types a name without one.
        /// </summary>
        private SaveFileDialog GetExcelSave(string filename)
        {
            SaveFileDialog _SaveFileExcel = new SaveFileDialog();

            _SaveFileExcel.CheckPathExists = true;
            _SaveFileExcel.AddExtension = true;
            _SaveFileExcel.ValidateNames = true;
            _SaveFileExcel.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // DefaultExt together with AddExtension = true turns a typed name such as report into
            // report.xlsx.
            _SaveFileExcel.DefaultExt = ".xlsx";
            _SaveFileExcel.Filter =
                "Microsoft Excel Workbook (*.xls)|*.xlsx";

            _SaveFileExcel.FileName = filename.ToString();

            return _SaveFileExcel;
        }

        /// <summary>
        /// Exports the raw-material grid grouped by purchasing company, skipping the export when
        /// the grid has no rows.
        /// </summary>
        private void btnExcelCusIvty_Click(object sender, EventArgs e)
        {
            if (dgvIvtryCus.Rows.Count <= 0)
                return;
            string filename = "매입업체별_원자재";
            ExportToExcel(dgvIvtryCus, filename);
        }
        #endregion

        #region 출고
        /// <summary>
        /// gStrGubun is set before the modal Selector opens, so it already holds this value while
        /// the dialog raises TextSend to sub_getText. ShowDialog blocks until the selector closes.
        /// </summary>
        private void btnDirectShip_Click(object sender, EventArgs e)
        {
            gStrGubun = "전지직출하";
            Selector myDlg = new Selector("매입처선택", "TB_Customer", "매입처", "");
            myDlg.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            myDlg.ShowDialog();
        }

        /// <summary>
        /// Unchecking the direct-shipment box clears its text box; checking it leaves the text
        /// unchanged.
        /// </summary>
        private void cBxDirectShip_CheckedChanged(object sender, EventArgs e)
        {
            if (!cBxDirectShip.Checked)
            {
                tBxDirectShip.Text = string.Empty;
            }
        }
        #endregion

        #region 차량계근
        private void 차량계근충주_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the scale-ticket image for the selected weighing row, matched in TB_PDF by date
        /// (cell 0) and customer (cell 3). If the PDF is not yet cached in
        /// C:\temp\&lt;customer&gt;, it is written there from the database.
        /// </summary>
        private void dGvWeightCJ_Click(object sender, EventArgs e)
        {
            string selectOne = string.Empty;

            // Turns TopMost off so windows opened later, such as a PDF viewer, are not kept behind
            // this form.
            TopMost = false;
            string filename = string.Empty;

            int index = -1;
            DataGridViewSelectedRowCollection drc = dGvWeightCJ.SelectedRows;
            foreach (DataGridViewRow dr in drc)
            {
                index = dr.Index;
            }
            if (index == -1) return;

            string date = dGvWeightCJ.Rows[index].Cells[0].FormattedValue.ToString();
            string customer = dGvWeightCJ.Rows[index].Cells[3].FormattedValue.ToString();

            #region
            try
            {

                // ISNULL turns a NULL png column into an empty value, and when several rows match,
                // the loop below keeps the last row's bytes.
                selectOne = "select ISNULL(png,'') png from TB_PDF where date = @date AND customer = @customer ";

                SqlCommand sCommand = new SqlCommand(selectOne, Login.Conn);
                sCommand.Parameters.AddWithValue("@date", date);
                sCommand.Parameters.AddWithValue("@customer", customer);
                byte[] data = null;

                SqlDataReader reader = sCommand.ExecuteReader();

                while (reader.Read())
                {
                    data = (byte[])reader["png"];
                }
                reader.Close();

                // An empty image or one of this exact length shows the local nophoto.jpg and
                // returns early, so the PDF caching below is skipped in that case.
                if (data.Length == 12 || data.Length == 0) // nophoto.jpg
                {
                    pBxWeight.Load("nophoto.jpg");
                    pBxWeight.SizeMode = PictureBoxSizeMode.StretchImage;

                    return;
                }

                if (data.Length != 0)
                {


                    // The bytes are decoded into a Bitmap from an in-memory stream, and the
                    // picture box stretches it to fit.
                    using (MemoryStream ms = new MemoryStream(data))
                    {
                        Bitmap bmp = new Bitmap(ms);
                        pBxWeight.SizeMode = PictureBoxSizeMode.StretchImage;
                        pBxWeight.Image = bmp;
                    }

                }

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }

            #endregion




            // The cache file name is the date text with hyphens, spaces, colons and dots removed,
            // so a value formatted yyyy-MM-dd HH:mm:ss becomes yyyyMMddHHmmss.pdf.
            selectOne = date.Replace("-", "").Replace(" ", "").Replace(":", "").Replace(".", "") + ".pdf";

            string homePath = (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) ? "HOMEPATH" : "HOME";
            // Each customer gets its own folder under C:\temp, which is created on first use. The
            // customer text goes straight into the path.
            string subPath = @"C:\temp\" + customer + @"\";

            if (!Directory.Exists(subPath))
            {
                Directory.CreateDirectory(subPath); // step 2 : 폴더를 만들어준다.
            }

            filename = subPath + selectOne;

            FileInfo fileInfo = new FileInfo(filename);
            // When the PDF is already cached, a PNG at the same path with pdf replaced by png is
            // shown if it exists; otherwise the picture box is left as it was.
            if (fileInfo.Exists)
            {
                FileInfo pngFileInfo = new FileInfo(filename.Replace("pdf", "png"));
                if (pngFileInfo.Exists)
                {
                    pBxWeight.Load(pngFileInfo.FullName);
                    pBxWeight.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {

                }

            }
            else
            {
                // When the PDF is not cached, the first matching row's pdf bytes are written to
                // the cache path. FileMode.Create overwrites any existing file.
                string query = "select [pdf] from [tb_pdf] where customer = @customer AND date = @date ";
                using (SqlCommand command = new SqlCommand(query, Login.Conn))
                {
                    command.Parameters.AddWithValue("@customer", customer);
                    command.Parameters.AddWithValue("@date", date);
                    using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                    {
                        if (reader.Read())
                        {
                            var blob = (Byte[])reader.GetValue(0);
                            using (var fs = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite))
                            using (var writer = new BinaryWriter(fs))
                                writer.Write(blob);


                        }
                        reader.Close();
                    }
                }

            }
        }

        /// <summary>
        /// Makes sure the selected row's PDF is cached on disk, downloading it from TB_PDF if it is
        /// absent. It then shows the matching PNG beside it when one exists.
        /// </summary>
        private void dGvWeightCJ_DoubleClick(object sender, EventArgs e)
        {
            TopMost = false;
            string filename = string.Empty;

            int index = -1;
            DataGridViewSelectedRowCollection drc = dGvWeightCJ.SelectedRows;
            foreach (DataGridViewRow dr in drc)
            {
                index = dr.Index;
            }
            if (index == -1) return;

            string date = dGvWeightCJ.Rows[index].Cells[0].FormattedValue.ToString();
            string customer = dGvWeightCJ.Rows[index].Cells[3].FormattedValue.ToString();

            // Same naming rule as the single-click handler, so both handlers read and write the
            // same cache file.
            string selectOne = date.Replace("-", "").Replace(" ", "").Replace(":", "").Replace(".", "") + ".pdf";

            string homePath = (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) ? "HOMEPATH" : "HOME";
            string subPath = @"C:\temp\" + customer + @"\";

            if (!Directory.Exists(subPath))
            {
                Directory.CreateDirectory(subPath); // step 2 : 폴더를 만들어준다.
            }

            filename = subPath + selectOne;




            FileInfo fileInfo = new FileInfo(filename);
            // The download runs first, so the check below can find a file that was just written.
            if (!fileInfo.Exists)
            {
                string query = "select [pdf] from [tb_pdf] where customer = @customer AND date = @date ";
                using (SqlCommand command = new SqlCommand(query, Login.Conn))
                {
                    command.Parameters.AddWithValue("@customer", customer);
                    command.Parameters.AddWithValue("@date", date);
                    using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                    {
                        if (reader.Read())
                        {
                            var blob = (Byte[])reader.GetValue(0);
                            using (var fs = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite))
                            using (var writer = new BinaryWriter(fs))
                                writer.Write(blob);


                        }
                        reader.Close();
                    }
                }

            }





            // A new FileInfo is created because a FileInfo caches its Exists state once it has
            // been read. The earlier object would still report the file as missing after the
            // download.
            fileInfo = new FileInfo(@filename);
            if (fileInfo.Exists)
            {
                FileInfo pngFileInfo = new FileInfo(filename.Replace("pdf", "png"));
                if (pngFileInfo.Exists)
                {
                    pBxWeight.Load(pngFileInfo.FullName);
                    pBxWeight.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {

                }

            }
        }

        /// <summary>
        /// Clears the CJ weighing list and then reloads it; the init runs first so the load fills
        /// an empty grid.
        /// </summary>
        private void btnRefreshWeight_Click(object sender, EventArgs e)
        {
            InitCJList();
            loadCJList();
        }
        #endregion

        #region 출하
        /// <summary>
        /// Reloads the outgoing-inspection grid for an empty vendor and the chosen result filter.
        /// </summary>
        private void btnOQC_Click(object sender, EventArgs e)
        {
            // These dates are computed from the pickers, but the load call below passes the range
            // the tab opens with, from 2024-01-01 to tomorrow.
            string sStartDate = dateTimePicker4.Value.AddDays(0).ToString("yyyy-MM-dd");
            string sEndDate = dateTimePicker3.Value.AddDays(1).ToString("yyyy-MM-dd");

            string vendor = string.Empty;
            string result = string.Empty;
            // With no item selected in cbxOQC, the result filter stays an empty string.
            if (cbxOQC.SelectedItem != null) result = cbxOQC.SelectedItem.ToString();
            gridOQCInit();
            gridOQCLoad(vendor, "2024-01-01", DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"),result);
        }
        #endregion

        #region 직출하 (생산시 다이렉트출하)
        /// <summary>
        /// Loads the direct-shipment labels for the customer in cell 2 of the selected row. The
        /// date and id cells are read but not passed on.
        /// </summary>
        private void dGvDirect_Click(object sender, EventArgs e)
        {
            int index = -1;
            DataGridViewSelectedRowCollection drc = dGvDirect.SelectedRows;
            foreach (DataGridViewRow dr in drc)
            {
                index = dr.Index;
            }
            if (index == -1) return;

            // Substring(0, 10) takes the yyyy-MM-dd part and throws if the formatted date is
            // shorter than ten characters.
            string date = dGvDirect.Rows[index].Cells[0].FormattedValue.ToString().Substring(0, 10);
            string id = dGvDirect.Rows[index].Cells[1].FormattedValue.ToString();
            string customer = dGvDirect.Rows[index].Cells[2].FormattedValue.ToString();

            gridDirectLabelsLoad(customer,string.Empty);
        }

        /// <summary>
        /// Moves to the next site in the same cycle as the other site buttons and reloads the
        /// direct-shipment tab for today's range.
        /// </summary>
        private void btnDirectSite_Click(object sender, EventArgs e)
        {
            // The range runs from today to tomorrow in yyyy-MM-dd format and is used only for the
            // direct-shipment grid.
            string sStartDate = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            string sEndDate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            if (btnDirectSite.Text == "인천")
            {
                Login.connectDB("TEST");
                btnDirectSite.Text = "TEST";

                Login.gStrSite = "TEST";
            }
            else if (btnDirectSite.Text == "충주")
            {
                Login.connectDB("인천");
                btnDirectSite.Text = "인천";

                Login.gStrSite = "인천";
            }
            else if (btnDirectSite.Text == "TEST")
            {
                Login.connectDB("충주");
                btnDirectSite.Text = "충주";

                Login.gStrSite = "충주";
            }

            gridDirectInit();
            gridDirectLoad(Login.gStrSite, sStartDate, sEndDate);


            // The labels grid is only reset here; dGvDirect_Click fills it when a row is clicked.
            gridDirectLabelsInit();

            gridForwardingInit();
            // The forwarding and summary grids get an empty first argument and null for both
            // remaining arguments, not the date range above.
            gridForwardingLoad(string.Empty, null, null);

            gridDirSumInit();
            gridDirSumgLoad(string.Empty, null, null);

        }
        #endregion

    }


}
