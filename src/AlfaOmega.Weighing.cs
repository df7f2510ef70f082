/*
 * Records incoming weighed loads on the AlfaOmega form and keeps the lot and label numbers that
 * tie each load to later consumption. A save reads the form fields and takes today's latest
 * TB_Weight row to derive gStrLot and gStrCarrier. Unless bPrint is off, it prints a barcode label
 * through BXLLApi after ConnectPrinter and SendPrinterSettingCommand, then inserts the row with
 * two photos and copies the price to TB_Rawmtrl. changeLot and btnChangeCar_Click advance the lot
 * in tBxCurtInpuLot, which the next save reads, so lot changes must happen before saving. Every
 * query shown here runs on the shared Login.Conn, which must already be open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.IO.Ports;
using System.Runtime.InteropServices.ComTypes;
using ExcelDataReader;
using System.Text.RegularExpressions;
using ListBox = System.Windows.Forms.ListBox;


namespace DORDENOR
{
    /// <summary>
    /// AlfaOmega, 입고처리
    /// </summary>
    /// 
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// Full save path: validate, derive lot and label, optionally print, load two photo byte
        /// arrays, insert into TB_Weight, update the item price, reload the incoming grid and build
        /// the sack label. btnOnlySave_Click calls it with null sender and args, so nothing here
        /// may use them.
        /// </summary>
        private void btnWeightSave_Click(object sender, EventArgs e) // 계근테이블 save 클릭
        {
            // Only the admin login or the TEST site passes; anyone else gets the message and
            // nothing changes. The same check guards lot changes, save-only and reprint.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string query        = string.Empty;
            string sLot         = string.Empty;
            string sLabel       = string.Empty;
            string sSupplier    = string.Empty;

            string supplier = textSupplier.Text;
            string item     = textItem.Text;
            string weight   = txtInWeight.Text;
            string date     = string.Empty;
            // The insert stores "P" when the PCB radio is chosen and "B" for any other value
            // GetRadio returns.
            string gubun    = GetRadio(gBxInGubun) == "PCB" ? "P" : "B";

            // An empty price is written back as "0" so the label's decimal.Parse and the price update
            // both get a number.
            if (string.IsNullOrWhiteSpace(textPrice.Text))
            {
                textPrice.Text = "0";
            }

            string price    = textPrice.Text;
            string invoice  = tBxInvoiceNum2.Text;
            string con      = tBxInvoiceCon2.Text;

            // 유효성 검사
            if (string.IsNullOrWhiteSpace(supplier))
            {
                MessageBox.Show("공급업체를 선택해 주세요.");
                return;
            }

            if (string.IsNullOrWhiteSpace(item))
            {
                MessageBox.Show("입고품목을 선택해 주세요.");
                return;
            }

            // int.Parse runs before the try block, so a weight such as "12.5" or "1,200" throws
            // out of this handler instead of showing the message.
            if (string.IsNullOrWhiteSpace(weight) || int.Parse(weight) == 0)
            {
                MessageBox.Show("계근중량을 입력해 주세요.");
                return;
            }

            DateTime dt = DateTime.Now;
            dt = dt.AddDays(0);

            // Seconds are cut off: "yyyy-MM-dd HH:mm:ss" is 19 characters and the first 16 keep up
            // to the minute. The same string goes to the label and to the date column.
            date = dt.ToString("yyyy-MM-dd HH:mm:ss").Substring(0, 16);

            // SQL Server's SUBSTRING starting at 0 with length 11 yields the first 10 characters,
            // which are compared with today as yyyy-mm-dd (style 23). The query therefore returns
            // today's newest row, or none on the first save of the day.
            query = $"SELECT TOP 1 lot, label, supplier FROM TB_Weight WHERE SUBSTRING(date,0,11) = CONVERT(CHAR(10), GETDATE() , 23) ORDER BY date DESC, lot DESC, label DESC;";

            SqlCommand cmd              = new SqlCommand(query, Login.Conn);
            SqlDataReader rdr = cmd.ExecuteReader();

            int nCnt                    = 1;

            // TOP 1 gives at most one row. With no row today, sLot, sLabel and sSupplier stay
            // empty, which selects the branch at the bottom.
            while (rdr.Read())
            {
                sLot                    = rdr[0].ToString();
                sLabel                  = rdr[1].ToString();
                sSupplier               = rdr[2].ToString();
            }
            rdr.Close();

            // Three ways to build the label once a row exists today: a pending truck change gives
            // header + gStrLot + "01"; the same lot as the latest row continues its label number
            // plus one; a different lot in the text box starts that lot at "01".
            if (!string.IsNullOrWhiteSpace(sLabel))
            {
                if (bChangeTruck == true)

                {
                    // nCnt is always 1, so "00" formatting gives "01". The flag is cleared so only
                    // the first save after a truck change takes this path.
                    gStrCarrier = gLblHeader + gStrLot + nCnt.ToString("00");
                    bChangeTruck = false;
                }
                else
                {
                    if (tBxCurtInpuLot.Text == sLot)
                    {
                        // Non-digits, including the header, are stripped before adding one, and
                        // the header is put back in front. For example, a label whose digits end
                        // in 0305 gives a label ending in 0306. long.Parse is used because the
                        // digit string can exceed int range.
                        gStrCarrier = gLblHeader + (long.Parse(Regex.Replace(sLabel, "[^0-9]", "").ToString()) + 1).ToString();
                    }
                    else if (tBxCurtInpuLot.Text != sLot)
                    {
                        // The lot box becomes the current lot, and the label is the lot text plus
                        // "01". No header is added here, so the box is expected to already carry
                        // it.
                        gStrLot = tBxCurtInpuLot.Text;
                        gStrCarrier = gStrLot + nCnt.ToString("00");
                    }
                }
            }
            else if (string.IsNullOrWhiteSpace(sLabel))
            {
                // The first save of the day, with no TB_Weight row dated today, always starts the
                // lot in the box at label "01".
                gStrLot = tBxCurtInpuLot.Text;
                gStrCarrier = gStrLot + nCnt.ToString("00");
            }

            // The save stops only when both lengths are wrong: lot not 11 characters and label not
            // 13. A wrong length in just one of them passes.
            if (gStrLot.Length != 11 && gStrCarrier.Length != 13)
            {
                MessageBox.Show("입고로트가 정상적으로 생성되지 않았습니다. 차량교체를 클릭해 주세요!");
                return;
            }

            string storage = string.Empty;
            string deduct = string.Empty;
            
            // With no storage zone selected, an empty string is stored as stockzone.
            if (cbStorage.SelectedItem != null)
                storage = cbStorage.SelectedItem.ToString();

            // 차감 중량
            decimal nCnt_1 = 0;

            // Blank weight and deduction boxes are written back as "0" so the int and decimal
            // parsing below always has text.
            if (string.IsNullOrWhiteSpace(txtInWeight.Text))
            {
                txtInWeight.Text = "0";
            }

            if (string.IsNullOrWhiteSpace(tbxInDeduct.Text))
            {
                tbxInDeduct.Text = "0";
            }

            // A non-numeric or fractional deduction ends the save silently, before anything is
            // printed or written.
            bool b = decimal.TryParse(tbxInDeduct.Text.ToString(), out nCnt_1);
            // The truncation test rejects fractional deductions. For example, 2.5 differs from 2
            // and ends the save, while 3.0 equals 3 and passes.
            if (!b || nCnt_1 != decimal.Truncate(nCnt_1))
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(tbxInDeduct.Text.ToString()))
            {
                deduct = "0";
            }
            else
            {
                deduct = tbxInDeduct.Text.ToString();
            }

            // 차감중량 계산후 계산중량 0
            weight = (int.Parse(txtInWeight.Text) - (int)nCnt_1).ToString();

            // From here weight is the net figure. A gross of 1200 with a deduction of 35 gives
            // "1165", which is printed and stored as both stock and weight.
            bool bResult = false;

            // With bPrint false, bResult stays false and nothing is printed. When ConnectPrinter
            // fails it has already shown its message, and the save still goes on without a label.
            if (bPrint == true) {
                bResult = ConnectPrinter();
                if (bResult == false) { }
                else {
                    bResult = true;
                }

            }

            if (bResult == true && bPrint == true )
            {
                int nTrpTimes = 1;
                // iLentgh is dots per millimetre, rounded. 203 dpi gives 7.99, which rounds to 8;
                // 300 dpi gives 11.81, which rounds to 12. Every print position below is a
                // millimetre count times this factor.
                int nPrinterResolution = BXLLApi.GetPrinterDPI();
                int iLentgh = (int)Math.Round((nPrinterResolution / 25.4));
                

                // nTrpTimes scales only the three barcode size arguments; the text positions
                // already scale through iLentgh.
                if (nPrinterResolution >= 600) //600 dpi 이상은 POINT기준이 다르므로 3배수를...  
                    nTrpTimes = 3;

                // This must run after the connection and before any drawing, because it clears the
                // buffer and sets the paper for the text and barcode that follow.
                SendPrinterSettingCommand();

                String str1 = "입고 : " + date;
                String str2 = "업체 : " + supplier;
                String str3 = "품목 : " + item;
                // The price must be a number here. N0 adds thousands separators and rounds to whole
                // won, so 15000 prints as "15,000".
                String str4 = "중량 : " + weight + " Kg 단가 : " + string.Format("{0:N0}", decimal.Parse(price));
                String str5 = gStrCarrier;
                String str6 = gStrCarrier;
 
                // Lines sit at 10, 20 (28), 38 (46), 56 and 64 mm from the top, and the barcode at
                // 73 mm, all inside the 82 mm label height set in SendPrinterSettingCommand.
                BXLLApi.PrintTrueFont(3 * iLentgh, 10 * iLentgh, "Arial", 65, 0, false, true, false, str1, false);

                // A line longer than 18 characters is split at 18 and the rest goes 8 mm lower.
                // "업체 : " takes 5 characters, so supplier names up to 13 characters fit on one
                // line. Everything past 18 lands on the second line however long it is.
                if (str2.Length > 18)
                {
                    BXLLApi.PrintTrueFont(3 * iLentgh, 20 * iLentgh, "Arial", 65, 0, false, true, false, str2.Substring(0, 18), false);
                    BXLLApi.PrintTrueFont(3 * iLentgh, 28 * iLentgh, "Arial", 65, 0, false, true, false, str2.Substring(18, str2.Length - 18), false);
                }
                else
                {
                    BXLLApi.PrintTrueFont(3 * iLentgh, 20 * iLentgh, "Arial", 65, 0, false, true, false, str2, false);
                }

                if (str3.Length > 18)
                {
                    BXLLApi.PrintTrueFont(3 * iLentgh, 38 * iLentgh, "Arial", 65, 0, false, true, false, str3.Substring(0, 18), false);
                    BXLLApi.PrintTrueFont(3 * iLentgh, 46 * iLentgh, "Arial", 65, 0, false, true, false, str3.Substring(18, str3.Length - 18), false);
                }
                else
                {
                    BXLLApi.PrintTrueFont(3 * iLentgh, 38 * iLentgh, "Arial", 65, 0, false, true, false, str3, false);
                }

                // The price here was formatted from the price text, which is forced to "0" when
                // blank at the top of the method.
                BXLLApi.PrintTrueFont(3 * iLentgh, 56 * iLentgh, "Arial", 65, 0, false, true, false, str4, false);
                BXLLApi.PrintTrueFont(3 * iLentgh, 64 * iLentgh, "Arial", 65, 0, false, true, false, str5, false);

                str6 = gStrCarrier;
            
                // The barcode encodes gStrCarrier, the same text printed on the line above it.
                BXLLApi.Print1DBarcode(6 * iLentgh, 73*iLentgh, 4, 3 * nTrpTimes, 16 * nTrpTimes, 100 * nTrpTimes, 0, 0, str6);
                // Each label is sent, and the printer is disconnected right after. Every printed
                // save therefore connects and disconnects once.
                BXLLApi.Prints(1, 1);
                BXLLApi.DisconnectPrinter();
            }

            // Blob 타입으로 사진 불러오기
            string query1 = string.Empty;
            byte[] byteBLOBData = null;
            byte[] byteBLOBData2 = null;
            // Everything from photo loading to makeSackLabel is in one try. Any failure shows only
            // the exception text, and by then the label may already be printed.
            try
            {
                string sackWeight = tBxSack.Text;
                //문자열 query
                query = "INSERT INTO TB_Weight(stock, price, date, site, stockzone, lot, label, supplier, item, weight, photo, photo2, invoice, container, gubun, sacklabel) ";
                query = query + "VALUES(@stock, @price, @date, @site, @stockzone, @lot, @label, @supplier, @item, @weight, @ImgName1,  @ImgName2 , @invoice, @container, @gubun, @sacklabel ); ";

                // When photos are not skipped, captureVLCPlayer is called and the file at
                // gStrMerialFullPath is then read whole into m_barrImg1. The array is sized from
                // FileInfo.Length, and a single Read call fills it.
                if (cb_SkipPhoto.Checked == false)
                {
                    captureVLCPlayer(string.Empty);

                    System.IO.FileInfo flInfo = new System.IO.FileInfo(gStrMerialFullPath);
                    m_lmageFileLength1 = flInfo.Length;

                    System.IO.FileStream flStream = new System.IO.FileStream(gStrMerialFullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                    m_barrImg1 = new byte[Convert.ToInt32(m_lmageFileLength1)];
                    int iBytesRead = flStream.Read(m_barrImg1, 0, Convert.ToInt32(m_lmageFileLength1));
                    flStream.Close();

                    byteBLOBData = m_barrImg1.ToArray();

                    // At the "인천" site the second photo is always nophoto.jpg, a relative path
                    // resolved against the process working directory.
                    if (Login.gStrSite == "인천")
                    {
                        gStrMerialFullPath2 = "nophoto.jpg";
                    }
             
                    System.IO.FileInfo flInfo2 = new System.IO.FileInfo(gStrMerialFullPath2);
                    m_lmageFileLength2 = flInfo2.Length;

                    System.IO.FileStream flStream2 = new System.IO.FileStream(gStrMerialFullPath2, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                    m_barrImg2 = new byte[Convert.ToInt32(m_lmageFileLength2)];
                    int iBytesRead2 = flStream2.Read(m_barrImg2, 0, Convert.ToInt32(m_lmageFileLength2));
                    flStream2.Close();

                    byteBLOBData2 = m_barrImg2.ToArray();
                }
                else
                {
                    // When photos are skipped, the same nophoto.jpg bytes fill both photo columns.
                    System.IO.FileInfo flInfo = new System.IO.FileInfo("nophoto.jpg");
                    m_lmageFileLength1 = flInfo.Length;

                    System.IO.FileStream flStream = new System.IO.FileStream("nophoto.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                    m_barrImg1 = new byte[Convert.ToInt32(m_lmageFileLength1)];
                    int iBytesRead = flStream.Read(m_barrImg1, 0, Convert.ToInt32(m_lmageFileLength1));
                    flStream.Close();

                    byteBLOBData = m_barrImg1.ToArray();
                    byteBLOBData2 = m_barrImg1.ToArray();
                }

                // A new command replaces the earlier select. weight fills both stock and weight,
                // so a new row starts with its whole net weight in stock, and processShip later
                // lowers stock.
                cmd = new SqlCommand(query, Login.Conn);
                cmd.Parameters.AddWithValue("@stock", weight);
                cmd.Parameters.AddWithValue("@price", price);
                cmd.Parameters.AddWithValue("@date", date);
                cmd.Parameters.AddWithValue("@site", Login.gStrSite ?? string.Empty);
                cmd.Parameters.AddWithValue("@stockzone", storage);
                cmd.Parameters.AddWithValue("@lot", gStrLot);
                cmd.Parameters.AddWithValue("@label", gStrCarrier);
                cmd.Parameters.AddWithValue("@supplier", supplier);
                cmd.Parameters.AddWithValue("@item", item);
                cmd.Parameters.AddWithValue("@weight", weight);
                cmd.Parameters.AddWithValue("@ImgName1", byteBLOBData);
                cmd.Parameters.AddWithValue("@ImgName2", byteBLOBData2);
                cmd.Parameters.AddWithValue("@invoice", invoice);
                cmd.Parameters.AddWithValue("@container", con);
                cmd.Parameters.AddWithValue("@gubun", gubun);
                cmd.Parameters.AddWithValue("@sacklabel", sackWeight);

                // The insert runs through ExecuteReader. The reader is closed right away because
                // an open reader blocks further commands on the same connection.
                SqlDataReader rdr2 = cmd.ExecuteReader();
                rdr2.Close();

                // The weight box is reset only after a successful insert. bPrint is set back on
                // here as well as in btnOnlySave_Click.
                txtInWeight.Text = "0";
                bPrint = true;

                // 시세 업데이트
                query = "UPDATE TB_Rawmtrl SET price = @price  where name = @name";
                // The price just saved becomes the price of every TB_Rawmtrl row whose name equals
                // the item text. An item missing from that table is simply not updated.
                cmd = new SqlCommand(query, Login.Conn);
                cmd.Parameters.AddWithValue("@price", price);
                cmd.Parameters.AddWithValue("@name", item);
                cmd.ExecuteNonQuery();

                // DataGridView 출력
                gridIncomingInit();
                gridIncomingtLoad(Login.gStrSite, null, null);

                // Runs only after the insert, price update and grid reload all succeeded, since
                // any exception jumps to the catch.
                makeSackLabel();
            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }


        /// <summary>
        /// 바코드 라벨용지 설정
        /// </summary>
        private void SendPrinterSettingCommand()
        {
            // The label is 95 x 82 mm with 1 mm margins. Each millimetre value is multiplied by
            // the dots-per-mm factor, so at 8 dots/mm the paper is 760 x 656 dots with 8-dot
            // margins.
            double paperWidth = 95.0;
            double paperHeight = 82.0;
            double paperLeft = 1.0;
            double paperTop = 1.0;

            // Despite its name, dpi holds dots per millimetre here, the same rounding as iLentgh
            // in the print code.
            int dpi = (int)Math.Round(BXLLApi.GetPrinterDPI() / 25.4);

            int nWidth = Convert.ToInt32(paperWidth * dpi);
            int nHeight = Convert.ToInt32(paperHeight * dpi);

            int nLeft = Convert.ToInt32(paperLeft * dpi);
            int nTop = Convert.ToInt32(paperTop * dpi);

            int pOffset = -1;
            int p_NumOfImagePrinting = 14;
            int p_AutoSensing = 1; //1: Enable Auto-Sensing, 0: Disable Auto-Sensing
            int pSensorType = 0;
            int p230mmPaper = 2 * dpi;

            // The buffer is cleared first, so the configuration, character set and paper size are
            // the first commands before any text is drawn.
            BXLLApi.ClearBuffer();
            BXLLApi.SetConfigOfPrinter(pOffset, p_NumOfImagePrinting, p_AutoSensing, false, 1, true);
            BXLLApi.SetCharacterset(13, 6);
            BXLLApi.SetPaper(nLeft, nTop, nWidth, nHeight, pSensorType, 0, p230mmPaper);
            BXLLApi.PrintDirect("STd", true);


        }

        /// <summary>
        /// 바코드 프린터 연결 상태 확인
        /// </summary>
        /// <returns></returns>
        private bool ConnectPrinter()
        {
            //Connection Type - USB
            int nConnType = 0;
            //Get Connection Information - Port Name
            string szPortName = "";

            //Get Connection Information - BaudRate
            int nBaudrate = 115200;
            int nDataBit = 8; //8 Data Bits
            int nParity = 0;  //No Parity
            int nStopBit = 0; //1 Stop Bit
            int nResult = 0;
            //Set Connection Type
            nConnType = (int)SLCS_Comm.ConnType.USB;

            // Connects over USB with an empty port name; the serial settings are passed along as
            // given. Any result other than ERR_CODE_NO_ERROR disconnects, shows the translated
            // status and returns false, so callers only test the boolean.
            nResult = BXLLApi.ConnectPrinterEx(nConnType, szPortName, nBaudrate, nDataBit, nParity, nStopBit);
            if (nResult != (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_NO_ERROR)
            {
                BXLLApi.DisconnectPrinter();

                MessageBox.Show("프린터 문제 : " + GetStatusMsg(nResult));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 바코드 프린터 에러 확인
        /// </summary>
        /// <returns></returns>
        private string GetStatusMsg(int nStatus)
        {
            string szStatusMsg = "";
            // Each known SLCS error code maps to a fixed English message, and any other value
            // gives "Unknown error".
            switch (nStatus)
            {
                case (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_NO_ERROR:
                    szStatusMsg = "No Error";
                    break;
                case (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_NO_PAPER:
                    szStatusMsg = "Paper Empty";
                    break;
                case (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_COVER_OPEN:
                    szStatusMsg = "Cover Open";
                    break;
                case (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_CUTTER_JAM:
                    szStatusMsg = "Cutter jammed";
                    break;
                case (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_TPH_OVER_HEAT:
                    szStatusMsg = "TPH overheat";
                    break;
                case (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_AUTO_SENSING:
                    szStatusMsg = "Gap detection Error (Auto-sensing failure)";
                    break;
                case (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_NO_RIBBON:
                    szStatusMsg = "Ribbon End";
                    break;
                case (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_BOARD_OVER_HEAT:
                    szStatusMsg = "Board overheat";
                    break;
                case (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_MOTOR_OVER_HEAT:
                    szStatusMsg = "Motor overheat";
                    break;
                case (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_WAIT_LABEL_TAKEN:
                    szStatusMsg = "Waiting for the label to be taken";
                    break;
                case (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_CONNECT:
                    szStatusMsg = "Port open error";
                    break;
                case (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_GETNAME:
                    szStatusMsg = "Unknown (or Not supported) printer name";
                    break;
                case (int)SLCS_Comm.SLCS_ERROR_CODE.ERR_CODE_OFFLINE:
                    szStatusMsg = "Offline (The printer is in an error status)";
                    break;
                default:
                    szStatusMsg = "Unknown error";
                    break;
            }
            return szStatusMsg;

        }
        private void ListWareHouse_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The serial port manager may never have been created, hence the null check. It stops
            // listening before it is disposed.
            if (_spManager != null)
            {
                _spManager.StopListening();
                _spManager.Dispose();
            }

            if (Login.Conn.State == ConnectionState.Open)
            {
                Login.Conn.Close();
            }

            //리턴 폼을 또 만들면 VLC 프로세스가 두 번 겹쳐 존재하므로 종료 처리
            Application.Exit();
            // Kill runs right after Application.Exit, so no code after this handler runs and the
            // whole process ends.
            Process.GetCurrentProcess().Kill();
        }

        private void tabControl_Enter(object sender, EventArgs e)
        {
        }

        private void makeDataTable(string strSelect, string strGubun)
        {
            // LoaderDataSet runs strSelect, and the first table must have a "customer" column,
            // even when the list is for items.
            dataSetObj = LoaderDataSet(strSelect);
            System.Drawing.Point point      = textSupplier.Location;

            // The result list is placed one pixel inside the supplier box for "S" and inside the
            // item box for any other value.
            if (strGubun != "S")      {     point = textItem.Location;      }

            Point resultlist                = new Point(point.X + 1, point.Y + 1);
            // ListBox 기본 설정
            lbResult.Size                   = new System.Drawing.Size(500, 600);
            lbResult.Font                   = new Font("굴림, 36pt, style=Bold", 30);
            lbResult.Location               = resultlist;

            lbResult.Hide();
            // The list box is added hidden and brought to the front so it can cover other controls
            // when shown.
            Controls.Add(lbResult);
            lbResult.BringToFront();
            // Each call attaches these three handlers again, so after n calls each event runs its
            // handler n times.
            lbResult.MouseLeave             += new EventHandler(this.lbResult_MouseLeave);
            lbResult.KeyUp                  += new KeyEventHandler(lbResult_KeyUp);
            lbResult.Click                  += new EventHandler(lbResult_Click);

            // 검색용 DataTable생성
            dt                              = new DataTable();

            DataColumn customer             = new DataColumn("customer", typeof(System.String));
            DataColumn Code                 = new DataColumn("Code", typeof(System.String));

            dt.Columns.Add(customer);
            dt.Columns.Add(Code);

            //초성 검색 기능

            foreach (DataRow row in dataSetObj.Tables[0].Rows)
            {
                // Code holds ProcessHangul's result for the name, and customer keeps the full
                // name, so a search can match either column.
                string Chosung              = ProcessHangul(row["customer"].ToString());

                DataRow newRow              = dt.NewRow();
                newRow["customer"]          = row["customer"].ToString();
                newRow["Code"]              = Chosung;

                dt.Rows.Add(newRow);
            }
        }

        private void vlcInputPlayerStart()
        {
            // The input player is stopped only if it is playing. The TEST site always uses a fixed
            // stream; other sites use gStrRtsp.
            if (VLCInput.IsPlaying) VLCInput.Stop();

            String rtsp = string.Empty;
            if (Login.gStrSite == "TEST")
            {
                rtsp = "rtsp://210.99.70.120:1935/live/cctv045.stream";
            } else
            {
                rtsp = gStrRtsp;
            }

            // With no address configured the player is left stopped. new Uri throws on a malformed
            // address, and no exception is caught here.
            if (string.IsNullOrWhiteSpace(rtsp)) return;

            VLCInput.SetMedia(new Uri(rtsp), new string[] { string.Empty });
            VLCInput.Play();
        }

        /// <summary>
        /// 두번째 VLC input 카메라 시작
        /// </summary>
        private void vlcInputPlayerStart2()
        {
            // The second camera is stopped unconditionally and restarted from gStrRtsp2 unless
            // that is blank.
            VLCInput2.Stop();

            String rtsp = string.Empty;
            if (Login.gStrSite == "TEST")
            {
                rtsp = "rtsp://210.99.70.120:1935/live/cctv045.stream";
            } else
            {
                rtsp = gStrRtsp2;
            }

            if (string.IsNullOrWhiteSpace(rtsp)) return;

            VLCInput2.SetMedia(new Uri(rtsp), new string[] { string.Empty });
            VLCInput2.Play();

        }

        private void vlcOutputPlayerStart()
        {
            // The output player uses gStrRtsp, the same address as the first input camera.
            String rtsp = string.Empty;
            if (Login.gStrSite == "TEST")
            {
                rtsp = "rtsp://210.99.70.120:1935/live/cctv045.stream";
            } else
            {
                rtsp = gStrRtsp;
            }

            VLCOut1.Stop();
            if (string.IsNullOrWhiteSpace(rtsp)) return;

            VLCOut1.SetMedia(new Uri(rtsp), new string[] { string.Empty });
            VLCOut1.Play();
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
        /// 공급처 검색
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textSupplier_Click(object sender, EventArgs e)
        {
            // whichTextBox records which box was clicked: "S" here for supplier and "I" below for
            // item.
            whichTextBox = "S";
        }

        // 품목 이름 찾기
        private void textItem_Click(object sender, EventArgs e)
        {
            whichTextBox = "I";
        }

        /// <summary>
        /// Add 버튼 클릭시 신규거래처 추가 후 저장
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSupplier_Click(object sender, EventArgs e)
        {
            String str = textSupplier.Text;
            if (string.IsNullOrWhiteSpace(str)) { }
            else
            {
                // A blank supplier box does nothing. Otherwise the name is counted in TB_Customer
                // first.
                String sql      = "SELECT COUNT(*) From TB_Customer WHERE customer = @customer ";
                SqlCommand cmd  = new SqlCommand(sql, Login.Conn);
                cmd.Parameters.AddWithValue("@customer", str);
                String result   = cmd.ExecuteScalar().ToString();
                
                // ExecuteScalar runs the count again. Only a count of "0" inserts, so an existing
                // supplier is not added twice, and new ones get gubun '매입처'.
                if (cmd.ExecuteScalar().ToString() == "0")
                {
                    sql     = "INSERT INTO TB_Customer(customer, gubun) VALUES(@customer, '매입처');";
                    cmd     = new SqlCommand(sql, Login.Conn);
                    cmd.Parameters.AddWithValue("@customer", str);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Add 버튼 클릭시 신규품목 추가 후 저장
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            String str = textItem.Text;
            if (string.IsNullOrWhiteSpace(str)) { }
            else
            {
                // Items follow the same pattern as suppliers, checked by name in TB_Rawmtrl.
                String sql      = "SELECT COUNT(*) From TB_Rawmtrl WHERE name = @name ";
                SqlCommand cmd  = new SqlCommand(sql, Login.Conn);
                cmd.Parameters.AddWithValue("@name", str);
                String result   = cmd.ExecuteScalar().ToString();
                
                if (cmd.ExecuteScalar().ToString() == "0")
                {
                    // A new item gets category '미분류' and gubun '원자재', and no price until a save
                    // updates it.
                    sql             = "INSERT INTO TB_Rawmtrl(category, name, gubun)  VALUES ( '미분류', @name, '원자재');";
                    cmd             = new SqlCommand(sql, Login.Conn);
                    cmd.Parameters.AddWithValue("@name", str);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // FIFO 성능을 위해서 차량교체시 라벨 불규칙 해소할 수 있도록 라벨 론칭일로부터 당일 입력 최대라벨+1로 구분
        private void changeLot()
        {

            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string sql            = string.Empty;
            // The lot starts from the text box, and the supplier name must be at least two
            // characters or nothing happens.
            string sLot             = tBxCurtInpuLot.Text;
            string sLabel           = string.Empty;
            string sSupplier        = textSupplier.Text;

            // 공급업체 선택 안하고 문구수정 클릭했을 경우 로트숫자 0으로 표시되므로 공급업체 선택 여부 확인
            if (sSupplier.Length < 2) return;

            try
            {
                // This is the same "today's newest row" query used by the save, with column 2
                // being the supplier.
                sql     = "SELECT TOP 1 lot, label, supplier FROM TB_Weight WHERE SUBSTRING(date,0,11) = CONVERT(CHAR(10), GETDATE() , 23) ORDER BY date DESC, lot DESC, label DESC;";
                SqlCommand cmd = new SqlCommand(sql, Login.Conn);
                SqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    sLot    = rdr[0].ToString();
                    // sLabel receives the supplier column, so the comparison below is supplier
                    // against supplier.
                    sLabel  = rdr[2].ToString();
                }
                // With no row today and a lot already in the box, the box is kept as it is.
                if (rdr.HasRows == false && !string.IsNullOrWhiteSpace(tBxCurtInpuLot.Text) )
                {
                    rdr.Close();
                    return;
                }

                // With no row today and an empty box, nothing changes either, since only this
                // branch sets a lot.
                if (rdr.HasRows == true)
                {
                    // When the latest row's supplier equals the chosen supplier, the current lot
                    // continues unchanged.
                    if (sLabel == sSupplier)
                    {
                        rdr.Close();
                        return;
                    }
                   
                    // A different supplier advances the lot: the digits of today's newest lot plus
                    // one, behind the header. For example, digits ending in 03 become 04.
                    gStrLot                     = gLblHeader + (long.Parse(Regex.Replace(sLot, "[^0-9]", "").ToString()) + 1).ToString() ;
                    tBxCurtInpuLot.Text         = gStrLot;
                    
                    // 입고할때마다 인보이스 번호 >> 빈값으로 바꾼다
                    tBxInvoiceNum2.Text         = string.Empty;
                    tBxInvoiceCon2.Text         = string.Empty;

                    // 입고할때마다 [실제중량],[차감중량],[단가] >> 0 으로 바꾼다
                    txtInWeight.Text            = "0";
                    tbxInDeduct.Text            = "0";
                    textPrice.Text              = "0";
                }
                rdr.Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 차량 교체버튼 클릭시 입고로트 변경 가능하게 함
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeCar_Click(object sender, EventArgs e)
        {

            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string sql            = string.Empty;
            string sLot             = tBxCurtInpuLot.Text;

            // An 11-character lot in the box is advanced directly without reading the table, and
            // its digits are parsed with int.Parse.
            if (!string.IsNullOrWhiteSpace(sLot) && sLot.Length == 11)
            {
                // Non-digits are stripped and the header is put back, just as when the label
                // number is advanced.
                tBxCurtInpuLot.Text     = gLblHeader + (int.Parse(Regex.Replace(sLot, "[^0-9]", "")) + 1).ToString();
                gStrLot                 = tBxCurtInpuLot.Text;
                
            }
            else
            {
                sql = "SELECT TOP 1 lot, label, supplier FROM TB_Weight WHERE SUBSTRING(date,0,11) = CONVERT(CHAR(10), GETDATE() , 23) ORDER BY date DESC, lot DESC, label DESC;";
                SqlCommand cmd = new SqlCommand(sql, Login.Conn);
                SqlDataReader rdr = cmd.ExecuteReader();
                String sSupplier = string.Empty;

                // With no row today the count starts from 00, so the lot is header + date + "01",
                // as in increaseLot.
                sLot = DateTime.Now.ToString("yyyyMMdd") + "00";
                while (rdr.Read())
                {
                    sLot = rdr[0].ToString();
                    sSupplier = rdr[1].ToString();
                }
                rdr.Close();

                // With a row today the newest lot's digits plus one are used; otherwise the date
                // plus "00" gives date plus "01".
                gStrLot                 = gLblHeader + (long.Parse(Regex.Replace(sLot, "[^0-9]", "").ToString()) + 1).ToString();
                tBxCurtInpuLot.Text     = gStrLot;
            }

        }

        /// <summary>
        /// Save 버튼 클릭시 DB 테이블에 추가
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOnlySave_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }
            // Save-only reuses the full save with printing turned off. bPrint is set back to true
            // after the save returns.
            bPrint = false;
            // An exception escaping the save skips the reset below. bPrint then stays false until
            // a later successful save sets it at the end of the insert.
            btnWeightSave_Click(null, null);
            bPrint = true;
        }

        private void textStorage_TextChanged(object sender, EventArgs e)
        {

        }

        // input 카메라 창 화면에 출력
        private void btnInRtsp_Click(object sender, EventArgs e)
        {
            VLCInput.Stop();
            Uri inputUri;
            // Only a non-blank absolute URI is played; any other text leaves the input player
            // stopped.
            if (!string.IsNullOrWhiteSpace(input_RTSP1.Text) && Uri.TryCreate(input_RTSP1.Text, UriKind.Absolute, out inputUri))
            {
                VLCInput.SetMedia(inputUri, new string[] { string.Empty });
                VLCInput.Play();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Both buttons close the form and then exit the application.
            Close();
            Application.Exit();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Close();
            Application.Exit();
        }

        /// <summary>
        /// 라벨 재발행
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReprint_Click(object sender, EventArgs e)
        {

            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            // With several rows selected, the last one enumerated is used. No selection shows the
            // message.
            int nIndex = -1;
            DataGridViewSelectedRowCollection selectedRows = this.dGvMtrl.SelectedRows;
            foreach (DataGridViewRow row in selectedRows)
            {
                nIndex = row.Index;
            }


            if (nIndex == -1)
            {
                MessageBox.Show("라벨 재발행할 라벨을 클릭해 주세요");
                return;
            }

            // The grid cell order is date, supplier, item, the fourth cell, weight and price. A
            // date shorter than 16 characters makes Substring throw.
            string date         = dGvMtrl.Rows[nIndex].Cells[0].FormattedValue.ToString().Substring(0,16);
            string supplier     = dGvMtrl.Rows[nIndex].Cells[1].FormattedValue.ToString();
            string item         = dGvMtrl.Rows[nIndex].Cells[2].FormattedValue.ToString();
            string container    = dGvMtrl.Rows[nIndex].Cells[3].FormattedValue.ToString();
            string weight       = dGvMtrl.Rows[nIndex].Cells[4].FormattedValue.ToString();
            // Thousands separators are removed so decimal.Parse can read the grid's formatted price.
            string price        = dGvMtrl.Rows[nIndex].Cells[5].FormattedValue.ToString().Replace(",", "");
            
            // The printer is connected whether or not bPrint is set; a failed connection shows its
            // message and nothing prints.
            bool bResult = ConnectPrinter();
            if (bResult == false) { }
            else
            {
                bResult = true;
            }

            // bPrint is false only while a save-only is running.
            if (bResult == true && bPrint == true)
            {
                int nTrpTimes               = 1;
                int nPrinterResolution      = BXLLApi.GetPrinterDPI();
                int iLentgh                 = (int)Math.Round((nPrinterResolution / 25.4));

                if (nPrinterResolution >= 600) //600 dpi 이상은 POINT기준이 다르므로 3배수를...  
                    nTrpTimes               = 3;

                SendPrinterSettingCommand();

                String str1 = "일자 : " + date;
                String str2 = "업체 : " + supplier;
                String str3 = "품목 : " + item;
                String str4 = "중량 : " + weight + " Kg 단가 : " + string.Format("{0:N0}", decimal.Parse(price));
                String str5 = container;
                // The layout matches the save label, but the first line reads "일자", and both the
                // fifth line and the barcode use the fourth grid cell.
                BXLLApi.PrintTrueFont(3 * iLentgh, 10 * iLentgh, "Arial", 65, 0, false, true, false, str1, false);

                if (str2.Length > 18)
                {
                    BXLLApi.PrintTrueFont(3 * iLentgh, 20 * iLentgh, "Arial", 65, 0, false, true, false, str2.Substring(0, 18), false);
                    BXLLApi.PrintTrueFont(3 * iLentgh, 28 * iLentgh, "Arial", 65, 0, false, true, false, str2.Substring(18, str2.Length-18), false);
                } else
                {
                    BXLLApi.PrintTrueFont(3 * iLentgh, 20 * iLentgh, "Arial", 65, 0, false, true, false, str2, false);
                }

                if (str3.Length > 18)
                {
                    BXLLApi.PrintTrueFont(3 * iLentgh, 38 * iLentgh, "Arial", 65, 0, false, true, false, str3.Substring(0, 18), false);
                    BXLLApi.PrintTrueFont(3 * iLentgh, 46 * iLentgh, "Arial", 65, 0, false, true, false, str3.Substring(18, str3.Length - 18), false);
                } else
                {
                    BXLLApi.PrintTrueFont(3 * iLentgh, 38 * iLentgh, "Arial", 65, 0, false, true, false, str3, false);
                }

                BXLLApi.PrintTrueFont(3 * iLentgh, 56 * iLentgh, "Arial", 65, 0, false, true, false, str4, false);
                BXLLApi.PrintTrueFont(3 * iLentgh, 64 * iLentgh, "Arial", 65, 0, false, true, false, str5, false);

                str5 = gStrCarrier;

                // The barcode encodes that fourth cell, the same text printed on the line above.
                BXLLApi.Print1DBarcode(6 * iLentgh, 73 * iLentgh, 4, 3 * nTrpTimes, 16 * nTrpTimes, 100 * nTrpTimes, 0, 0, container);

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

        private void processShip(int iRowIndex)
        {
            try
            {
                string sql = string.Empty;
                string sDate = string.Empty;
                string sSupplier = string.Empty;
                string sLabel = string.Empty;
                // The current cell decides the row and column, not the iRowIndex argument.
                int iColumnIndex = this.dGvLotIn.CurrentCell.ColumnIndex;
                int iRowIdx = this.dGvLotIn.CurrentCell.RowIndex;
                // Only a cell under the "현투입" header triggers an update; any other column does
                // nothing.
                if (dGvLotIn.Columns[iColumnIndex].HeaderText == "현투입")
                {
                    DateTime dt = DateTime.Now;
                    dt = dt.AddDays(0);

                    sDate = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    string lotinDate = this.dGvLotIn.Rows[iRowIdx].Cells[1].FormattedValue.ToString();
                    sSupplier = this.dGvLotIn.Rows[iRowIdx].Cells[2].FormattedValue.ToString();
                    sLabel = this.dGvLotIn.Rows[iRowIdx].Cells[3].FormattedValue.ToString();

                    string item = dGvLotIn.Rows[iRowIdx].Cells[4].FormattedValue.ToString();
                    string iWeight = dGvLotIn.Rows[iRowIdx].Cells[5].FormattedValue.ToString();
                    string iLotInWeightCurrent = dGvLotIn.Rows[iRowIdx].Cells[6].FormattedValue.ToString();
                    string iStock = dGvLotIn.Rows[iRowIdx].Cells[8].FormattedValue.ToString();
                    // A blank cell 6 ends the method without changes.
                    if (string.IsNullOrWhiteSpace(iLotInWeightCurrent))
                        return;

                    // Trace with weight 1000, cell 6 = 200 and cell 8 = 700. The input is 1000 −
                    // 700 = 300, the running total is 200 + 300 = 500, and the new stock is 1000 −
                    // 500 = 500.
                    string iTransferKind3_Weight = (int.Parse(iWeight) - int.Parse(iStock)).ToString();//투입량
                    string iLotInWeightAccCulate = (int.Parse(iLotInWeightCurrent) + int.Parse(iTransferKind3_Weight)).ToString();//총투입량
                    iStock = (int.Parse(iWeight) - int.Parse(iLotInWeightAccCulate)).ToString();

                    // An entry larger than the stock left before it is ignored without a message.
                    if (int.Parse(iStock) < 0)
                    {
                        return;
                    }

                    // TB_Weight rows are matched by label, and the grid and history change only
                    // when at least one row was updated.
                    sql = "UPDATE TB_Weight SET lotinweight = @lotinweight, stock = @stock where label = @label";
                    SqlCommand cmd = new SqlCommand(sql, Login.Conn);
                    cmd.Parameters.AddWithValue("@lotinweight", iLotInWeightAccCulate);
                    cmd.Parameters.AddWithValue("@stock", iStock);
                    cmd.Parameters.AddWithValue("@label", sLabel);
                    if (cmd.ExecuteNonQuery() > 0)
                    {
                        // The indexer is [column, row], so these writes go to the current column
                        // and the two after it in row iRowIdx.
                        dGvLotIn[iColumnIndex, iRowIdx].Value = iLotInWeightCurrent;
                        dGvLotIn[iColumnIndex + 1, iRowIdx].Value = iLotInWeightAccCulate;
                        dGvLotIn[iColumnIndex + 2, iRowIdx].Value = iStock;

                        // Each update adds one TB_LotinHis row. Its date is the grid's date cell,
                        // lotindate is the current time in seconds, and lotinweight is the cell 6
                        // value.
                        sql = "INSERT INTO TB_LotinHis (date, supplier, label, item, weight, lotinweight, stock, lotindate, site) VALUES(@date, @supplier, @label, @item, @weight, @lotinweight, @stock, @lotindate, @site);";
                        cmd = new SqlCommand(sql, Login.Conn);
                        cmd.Parameters.AddWithValue("@date", lotinDate);
                        cmd.Parameters.AddWithValue("@supplier", sSupplier);
                        cmd.Parameters.AddWithValue("@label", sLabel);
                        cmd.Parameters.AddWithValue("@item", item);
                        cmd.Parameters.AddWithValue("@weight", iWeight);
                        cmd.Parameters.AddWithValue("@lotinweight", iLotInWeightCurrent);
                        cmd.Parameters.AddWithValue("@stock", iStock);
                        cmd.Parameters.AddWithValue("@lotindate", sDate);
                        cmd.Parameters.AddWithValue("@site", Login.gStrSite ?? string.Empty);
                        cmd.ExecuteNonQuery();

                        gridLotInHisInit();
                        gridLotInHisLoad(string.Empty, null, null);
                    }
                }
            }
            catch (Exception)
            {

                // Exceptions are rethrown unchanged, so parse and SQL errors reach the caller of
                // processShip.
                throw;
            }
        }
    }
}
