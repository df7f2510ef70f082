/*
 * Fills the form's grids and charts from SQL Server tables through the shared Login.Conn, and runs
 * the mix-lot workflow on the 혼합 tabs. Invoice and stock loaders read TB_Invoice and TB_Weight,
 * add subtotal or total rows, and format numbers with thousands separators after turning each cell
 * into a decimal with toDecimal. The dashboard charts send period queries through drawInChart.
 * Intake photos are snapshotted from two VLC cameras into c:\Temp, and stored photos are shown
 * from TB_Weight. A mix lot moves through three steps: made ([check] 'N', product stock taken from
 * TB_ProductSum), put in ('Y', by barcode or by the unlabelled button), then shipped ('S', rows
 * written to TB_ShipNonBat), and each step refuses lines that are not in the state it expects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Word = Microsoft.Office.Interop.Word;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        bool bBattery = false;
        bool bDirectFlag = false;
        bool bLotinFlag = false;
        /// <summary>
        /// btnMixbyBcr_Click reads this after the modal barcode dialog closes and refreshes the mix
        /// grids only when it is true; it is set back to false right after, so every scan session
        /// starts from false.
        /// </summary>
        bool bMixinFlag = false;
        bool bWeekDay = false;
        bool bcbxUse = false;
        bool bcbxNonUse = false;
        bool bcbxUse2 = false;
        bool bcbxNonUse2 = false;
        bool gInvoiceUp = false;
        /// <summary>
        /// When true, tBxSack_TextChanged copies each change of the sack text to bigCarrier.
        /// </summary>
        bool isShowSackLabel = false;
        // 입고예정 목록에서 선택한 인보이스 (gInvoice, gInvoiceCont, gInvoiceItem, gInvoiceRegDate)
        string gInvoice = string.Empty;
        string gInvoiceCont = string.Empty;
        string gInvoiceItem = string.Empty;
        string gInvoiceRegDate = string.Empty;
        // 입고 화면의 인보이스 목록에서 선택한 인보이스 (tBxInvoiceNum2 / tBxInvoiceCon2 와 같은 값)
        string gInvoiceNum = string.Empty;
        string gInvoiceCon = string.Empty;
        /// <summary>
        /// Set to "M" before the mix-input barcode dialog opens.
        /// </summary>
        string gLotinDirShipByBcr = string.Empty;
        string gPLblHeader = string.Empty;
        string gStockperiod = string.Empty;
        string gStrCarLot = string.Empty;
        string gStrLabelSlice = string.Empty;
        /// <summary>
        /// Path of the second camera's snapshot from captureVLCPlayer, or "nophoto.jpg" when that
        /// camera was not playing.
        /// </summary>
        string gStrMerialFullPath2 = string.Empty;
        string gStrPlot = string.Empty;
        float gLotinWeight = 0;
        float gProdCost = 0;
        Dictionary<string, string> gDicWarehouse = new Dictionary<string, string>();
        /// <summary>
        /// The last ShowBcr opened by btnMixbyBcr_Click. It is replaced each time the button runs.
        /// </summary>
        ShowBcr bcrForm = null;

        #region 한 인자 조회 (AlfaOmega.LotIn.cs 호출용)

        /// <summary>
        /// One-argument overloads read the day from a date picker, or use today, and pass it on as
        /// the start and the next day as the end, both as yyyy-MM-dd text.
        /// </summary>
        private void gridLotInHisLoad(string item)
        {
            gridLotInHisLoad(item, dTPLotIn.Value.ToString("yyyy-MM-dd"), dTPLotIn.Value.AddDays(1).ToString("yyyy-MM-dd"));
        }

        private void gridLotInLoad(string item)
        {
            // Unlike its neighbours, this passes gStrCarLot and item ahead of the next-day date
            // instead of a start/end pair.
            gridLotInLoad(gStrCarLot, item, dTPLotIn.Value.AddDays(1).ToString("yyyy-MM-dd"));
        }

        private void gridbyItemsLoad(string sCarLot)
        {
            gridbyItemsLoad(sCarLot, dTPLotIn.Value.ToString("yyyy-MM-dd"), dTPLotIn.Value.AddDays(1).ToString("yyyy-MM-dd"));
        }

        private void gridProductsLoad(string item)
        {
            gridProductsLoad(item, dTPProduct.Value.ToString("yyyy-MM-dd"), dTPProduct.Value.AddDays(1).ToString("yyyy-MM-dd"));
        }

        private void gridIncomingtLoad(string site)
        {
            gridIncomingtLoad(site, DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"));
        }

        #endregion

        #region 조회

        /// <summary>
        /// Fills dGvInvoice (set up by gridInvoiceInit) with TB_Invoice rows from sdate up to edate,
        /// optionally for one supplier or one item, newest first. After each day a "Total" row sums
        /// that day's pallets and weights; dGvInvoice_Click skips those rows. TB_Invoice has no site
        /// column, so site only tells which database is open.
        /// </summary>
        private void gridInvoiceLoad(string site, string sdate, string edate, string supplier, string item)
        {
            // The old rows go first, so each call shows only the current filter.
            dGvInvoice.Rows.Clear();

            // "WHERE 1 = 1" lets every optional filter below start with AND. A parameter is added
            // only when its filter is used.
            string sCommand = "SELECT date, supplier, item, invoice, container, lot, pallet, gross, net, usd, krw, avgdiff, regdate FROM TB_Invoice WHERE 1 = 1 ";
            SqlCommand cmd = new SqlCommand();
            if (!string.IsNullOrWhiteSpace(sdate))
            {
                sCommand += "AND date >= @sdate ";
                cmd.Parameters.AddWithValue("@sdate", sdate);
            }
            if (!string.IsNullOrWhiteSpace(edate))
            {
                sCommand += "AND date <= @edate ";
                cmd.Parameters.AddWithValue("@edate", edate);
            }
            if (!string.IsNullOrWhiteSpace(supplier))
            {
                sCommand += "AND supplier = @supplier ";
                cmd.Parameters.AddWithValue("@supplier", supplier);
            }
            if (!string.IsNullOrWhiteSpace(item))
            {
                sCommand += "AND item = @item ";
                cmd.Parameters.AddWithValue("@item", item);
            }
            // Newest day first keeps each day's rows together, and the running subtotal below
            // depends on that.
            cmd.CommandText = sCommand + "ORDER BY date DESC, invoice, container, item";
            cmd.Connection = Login.Conn;

            // The day is the first 10 characters of the date text. A shorter value is used whole
            // as its own day.
            string curDay = null;
            decimal[] daySum = new decimal[5];   // pallet, gross, net, usd, krw

            using (SqlDataReader rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    string strDate = rdr[0].ToString();
                    string strDay = strDate.Length >= 10 ? strDate.Substring(0, 10) : strDate;
                    // A change of day closes the previous day: its total row goes in, then the
                    // sums start again. For example, day A has pallets 10 and 12 and day B has 5.
                    // When the first B row arrives, "A Total" with 22 is added, and B then counts
                    // from 0.
                    if (curDay != null && curDay != strDay)
                    {
                        addInvoiceTotal(curDay, daySum);
                        daySum = new decimal[5];
                    }
                    curDay = strDay;

                    // Pallet, gross, net, usd and krw come from columns 6 to 10. Blank or
                    // unparsable values count as 0, so they neither break the sum nor throw.
                    decimal[] v = { toDecimal(rdr[6]), toDecimal(rdr[7]), toDecimal(rdr[8]), toDecimal(rdr[9]), toDecimal(rdr[10]) };
                    for (int i = 0; i < 5; i++) daySum[i] += v[i];

                    dGvInvoice.Rows.Add(new object[] { strDate, rdr[1].ToString(), rdr[2].ToString(), rdr[3].ToString(), rdr[4].ToString(), rdr[5].ToString(),
                        v[0].ToString("#,##0"), v[1].ToString("#,##0"), v[2].ToString("#,##0"), v[3].ToString("#,##0.00"), v[4].ToString("#,##0"),
                        rdr[11].ToString(), rdr[12].ToString() });
                }
            }
            // The last day never sees a change of day inside the loop, so its total is added here.
            // An empty result adds no total row.
            if (curDay != null) addInvoiceTotal(curDay, daySum);

            dGvInvoice.ClearSelection();
        }

        private void addInvoiceTotal(string day, decimal[] sum)
        {
            // The total row keeps the 13-column layout with blanks. Its first cell is "<day>
            // Total", the text by which click handlers tell it apart from an invoice row.
            int idx = dGvInvoice.Rows.Add(new object[] { day + " Total", "", "", "", "", "",
                sum[0].ToString("#,##0"), sum[1].ToString("#,##0"), sum[2].ToString("#,##0"), sum[3].ToString("#,##0.00"), sum[4].ToString("#,##0"), "", "" });
            dGvInvoice.Rows[idx].DefaultCellStyle.BackColor = Color.LightYellow;
        }

        private static decimal toDecimal(object o)
        {
            decimal d;
            // Commas are removed before parsing, so "1,234" becomes 1234. Null, DBNull and text
            // that decimal.TryParse rejects all give 0 instead of an exception.
            return (o == null || o == DBNull.Value || !decimal.TryParse(o.ToString().Replace(",", ""), out d)) ? 0m : d;
        }

        /// <summary>
        /// Raw-material stock per item and purchase price (원자재 tab), only bags with stock left.
        /// A period (a year such as "2025") keeps bags whose receipt date contains it; an empty
        /// period lists all. Rows are item, supplier count (hidden), received, stock, fed, price;
        /// btnMinusStock matches item and price of these rows, so the price is the stored number.
        /// </summary>
        private void gridbyItemLoad(string period)
        {
            // The grid is reset before any row is added, so a repeated call does not stack rows.
            gridbyItemInit();

            // Rows are grouped by item and price, so one item bought at two prices shows as two
            // rows. Null weight, stock or fed amounts count as 0 inside each SUM.
            string sCommand = "SELECT item, COUNT(DISTINCT supplier), SUM(IIF(weight IS NULL, 0, CONVERT(int, weight))), " +
                "SUM(IIF(stock IS NULL, 0, CONVERT(int, stock))), SUM(IIF(lotinweight IS NULL, 0, CONVERT(int, lotinweight))), price " +
                "FROM TB_Weight WHERE stock != '0' ";
            if (!string.IsNullOrWhiteSpace(period))
            {
                // LIKE with wildcards on both sides matches the period anywhere in the date text.
                sCommand += "AND date LIKE '%' + @period + '%' ";
            }
            sCommand += "GROUP BY item, price ORDER BY item ASC, price";

            SqlCommand cmd = new SqlCommand(sCommand, Login.Conn);
            // The parameter is always added, so the command works with or without the period
            // clause. "?? string.Empty" keeps its value from being null.
            cmd.Parameters.AddWithValue("@period", period ?? string.Empty);

            int sumIn = 0, sumStock = 0, sumLotin = 0;
            using (SqlDataReader rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    // The SQL sums come back as ints. Going through toDecimal and a cast also
                    // covers a NULL sum when a group is empty.
                    int nIn = (int)toDecimal(rdr[2]);
                    int nStock = (int)toDecimal(rdr[3]);
                    int nLotin = (int)toDecimal(rdr[4]);
                    sumIn += nIn; sumStock += nStock; sumLotin += nLotin;

                    string strPrice = rdr[5].ToString();
                    int nPrice;
                    // Only a price that parses as a whole number gets separators. Any other price
                    // text is shown as it is stored.
                    if (int.TryParse(strPrice, out nPrice)) strPrice = nPrice.ToString("#,##0");

                    dGvRmInventory.Rows.Add(new object[] { rdr[0].ToString(), rdr[1].ToString(),
                        string.Format("{0:#,###}", nIn), string.Format("{0:#,###}", nStock), string.Format("{0:#,###}", nLotin), strPrice });
                }
            }
            // With "{0:#,###}" a zero prints as an empty string, not "0". So a total of 0 leaves
            // its cell blank, the same as the data rows above.
            dGvRmInventory.Rows.Add(new object[] { "합계", "", string.Format("{0:#,###}", sumIn), string.Format("{0:#,###}", sumStock), string.Format("{0:#,###}", sumLotin), "" });

            dGvRmInventory.ClearSelection();
        }

        /// <summary>
        /// Shows the receipt photos of one bag (TB_Weight by label) on the 입고내역 tab: photo in
        /// pictureBox1, photo2 in pictureBox2. A missing, empty or 12-byte photo shows nophoto.jpg.
        /// </summary>
        private void loaddGvLabelsPhoto(string label)
        {
            // A blank label returns early, so both picture boxes keep whatever photos they showed
            // before.
            if (string.IsNullOrWhiteSpace(label)) return;
            try
            {
                byte[] buf1 = null, buf2 = null;
                SqlCommand cmd = new SqlCommand("SELECT photo, photo2 FROM TB_Weight WHERE label = @label", Login.Conn);
                // The label is sent as VarChar(50) to match the column type.
                cmd.Parameters.Add("@label", SqlDbType.VarChar, 50).Value = label;
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        buf1 = rdr[0] as byte[];
                        buf2 = rdr[1] as byte[];
                    }
                }
                // If no row matches the label, both buffers stay null and both boxes show the
                // placeholder.
                bool b1 = showPhoto(pictureBox1, buf1);
                bool b2 = showPhoto(pictureBox2, buf2);
                // existphoto is true when at least one real photo was shown. If an exception
                // occurs, it keeps its previous value.
                existphoto = b1 || b2;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private bool showPhoto(PictureBox pb, byte[] buf)
        {
            pb.SizeMode = PictureBoxSizeMode.StretchImage;
            // An empty buffer and a 12-byte buffer are handled the same as no photo.
            if (buf == null || buf.Length == 0 || buf.Length == 12)
            {
                pb.Load("nophoto.jpg");
                return false;
            }
            using (MemoryStream ms = new MemoryStream(buf))
            using (Image img = Image.FromStream(ms))
            {
                // The image is copied into a new Bitmap. GDI+ needs the source stream to stay open
                // for the life of an image made by Image.FromStream, and the copy lets both the
                // stream and the decoded image be disposed here.
                pb.Image = new Bitmap(img);
            }
            return true;
        }

        private int SafeGetInt32(SqlDataReader rdr, int ordinal, int defaultValue)
        {
            // DBNull and any value Convert cannot turn into an int both give defaultValue. Note
            // that Convert.ToInt32 rounds fractions to even, so 2.5 becomes 2 and 3.5 becomes 4.
            if (rdr.IsDBNull(ordinal)) return defaultValue;
            try { return Convert.ToInt32(rdr.GetValue(ordinal)); }
            catch (Exception) { return defaultValue; }
        }

        private decimal SafeGetDecimal(SqlDataReader rdr, int ordinal, decimal defaultValue)
        {
            // Same pattern as SafeGetInt32: DBNull or a failed conversion returns defaultValue
            // instead of throwing.
            if (rdr.IsDBNull(ordinal)) return defaultValue;
            try { return Convert.ToDecimal(rdr.GetValue(ordinal)); }
            catch (Exception) { return defaultValue; }
        }

        #endregion

        #region 대시보드 입고 차트

        // 일일 입고 (최근 14일)
        private void chartDayIn()
        {
            // In SQL Server, SUBSTRING(date,0,11) returns the first 10 characters, because
            // position 0 is counted before the first character. That gives a yyyy-MM-dd day key.
            // Rows with supplier '재파쇄대기' are excluded, and IIF keeps rows with a null supplier.
            string sql = "SELECT SUBSTRING(date,0,11) 입고일, SUM(IIF(weight IS NULL, 0, CONVERT(int, weight))) " +
                "FROM TB_Weight WHERE date BETWEEN @startDate AND @endDate AND IIF(supplier IS NULL, '', supplier) != '재파쇄대기' " +
                "GROUP BY SUBSTRING(date,0,11) ORDER BY SUBSTRING(date,0,11)";
            // The range runs from 13 days ago up to tomorrow's date, so today is included: 14 bars
            // at most, and days with no receipts have no bar.
            drawInChart(chartDay, "일일 입고", sql, DateTime.Now.AddDays(-13).ToString("yyyy-MM-dd"), DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"));
        }

        // 주간 입고 (지난달 1일부터)
        private void chartWeekIn()
        {
            // The label is year, month and week number. Grouping by month as well as week splits a
            // week that crosses a month end into two bars.
            string sql = "SELECT CONCAT(DATEPART(YYYY,date),'-', DATEPART(mm, date),'-', DATEPART(ww, date),'주간') week, SUM(IIF(weight IS NULL, 0, CONVERT(int, weight))) " +
                "FROM TB_Weight WHERE date BETWEEN @startDate AND @endDate AND IIF(supplier IS NULL, '', supplier) != '재파쇄대기' " +
                "GROUP BY DATEPART(YYYY,date), DATEPART(mm,date), DATEPART(ww, date) ORDER BY MIN(date)";
            drawInChart(chartWeek, "주간 입고", sql, util2.MonthFirstDay(DateTime.Now).AddMonths(-1).ToString("yyyy-MM-dd"), DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"));
        }

        // 월간 입고 (올해)
        private void chartMonthIn()
        {
            // The year is cut to its last two digits (characters 3 and 4 of the four-digit year),
            // so labels read like "25년3월".
            string sql = "SELECT CONCAT(SUBSTRING(CONVERT(varchar(10),DATEPART(YYYY,date)),3,2),'년' , DATEPART(mm,date),'월') Month, SUM(IIF(weight IS NULL, 0, CONVERT(int, weight))) " +
                "FROM TB_Weight WHERE date BETWEEN @startDate AND @endDate AND IIF(supplier IS NULL, '', supplier) != '재파쇄대기' " +
                "GROUP BY DATEPART(YYYY, date), DATEPART(mm, date) ORDER BY MIN(date)";
            // The end bound includes the time "23:59" so receipts on the last day of the year
            // still fall inside BETWEEN.
            drawInChart(chartMonth, "월간 입고", sql, DateTime.Now.Year + "-01-01", DateTime.Now.Year + "-12-31 23:59");
        }

        /// <summary>
        /// Draws one column series "입고" (received kg of TB_Weight) from a query that returns the
        /// period label and the sum, between @startDate and @endDate.
        /// </summary>
        private void drawInChart(Chart chart, string title, string sql, string sdate, string edate)
        {
            // Series and legends are cleared on every call, so refreshing does not stack
            // duplicates. A chart area is created only when the chart has none.
            chart.Series.Clear();
            chart.Legends.Clear();
            if (chart.ChartAreas.Count == 0) chart.ChartAreas.Add(new ChartArea("ChartArea1"));
            chart.Legends.Add("MyLegend");
            chart.Legends[0].LegendStyle = LegendStyle.Table;
            chart.Legends[0].Docking = Docking.Bottom;
            chart.Legends[0].Alignment = StringAlignment.Center;
            chart.Legends[0].Title = title;
            chart.Legends[0].BorderColor = Color.Black;

            Series srs = new Series("입고");
            srs.ChartType = SeriesChartType.Column;
            srs.IsValueShownAsLabel = true;
            srs.LabelFormat = "N0";
            chart.Series.Add(srs);

            SqlCommand cmd = new SqlCommand(sql, Login.Conn);
            cmd.Parameters.AddWithValue("@startDate", sdate);
            cmd.Parameters.AddWithValue("@endDate", edate);
            using (SqlDataReader rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    // X values are strings, so the axis is a category axis and the bars keep the
                    // order the query returns. Sums are truncated to int for the label format N0.
                    srs.Points.AddXY(rdr[0].ToString(), (int)toDecimal(rdr[1]));
                }
            }
        }

        #endregion

        /// <summary>
        /// Pie per grade for the small charts: the day's output on 생산일지 (chartDailyProd), and
        /// the stock and shipments on 생산현황 (chartDailyProdStock, chartDailyShipment). Unlike
        /// DrawPieProdChart, the keys already end in " : ", grades with no output are left out, and
        /// the chart's own area, title and a legend on the right are kept for the small panel.
        /// </summary>
        private void DrawPieProdChart2(Chart chart, string title, Dictionary<string, int> dicstock)
        {
            chart.Series.Clear();
            chart.Legends.Clear();
            if (chart.ChartAreas.Count == 0) chart.ChartAreas.Add(new ChartArea("ChartArea1"));
            // An existing title is renamed. No title is added when the chart has none.
            if (chart.Titles.Count > 0) chart.Titles[0].Text = title;

            chart.Legends.Add("Legend1");
            chart.Legends[0].Docking = Docking.Right;
            chart.Legends[0].Alignment = StringAlignment.Center;

            Series srs = new Series("Data");
            srs.ChartType = SeriesChartType.Pie;
            srs.ChartArea = chart.ChartAreas[0].Name;
            srs.Legend = "Legend1";
            // Slice labels are turned off, so grade names and amounts appear only in the
            // right-hand legend.
            srs["PieLabelStyle"] = "Disabled";
            chart.Series.Add(srs);

            // Entries with zero or negative values are skipped. Each point is named key plus the
            // formatted amount, for example "grade : " and 1234 give "grade : 1,234".
            foreach (KeyValuePair<string, int> kv in dicstock.Where(x => x.Value > 0))
            {
                srs.Points.AddXY(kv.Key + string.Format("{0:#,###}", kv.Value), kv.Value);
            }
        }

        /// <summary>
        /// Appends a title line and a bordered table copying the grid (visible columns, header row
        /// first) to the end of the Word document, for the 생산일지/생산현황 exports.
        /// </summary>
        private void createTable(Word.Document document, DataGridView dGv, string title, object template)
        {
            // template is passed by ref each time because the Word interop calls take optional
            // arguments as ref object.
            Word.Paragraph para = document.Paragraphs.Add(ref template);
            para.Range.Text = title;
            para.Range.InsertParagraphAfter();

            List<DataGridViewColumn> cols = dGv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            List<DataGridViewRow> rows = dGv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
            // With no visible columns, only the title paragraph is written and no table is made.
            if (cols.Count == 0) return;

            Word.Paragraph tablePara = document.Paragraphs.Add(ref template);
            // There is one extra row for the header. Word cells are 1-based, so data row r goes
            // into table row r + 2.
            Word.Table table = document.Tables.Add(tablePara.Range, rows.Count + 1, cols.Count, ref template, ref template);
            table.Borders.Enable = 1;

            // Columns follow DisplayIndex, the order on screen, but each cell is read through the
            // column's model Index, so moved columns still pick up the right data.
            for (int c = 0; c < cols.Count; c++)
            {
                table.Cell(1, c + 1).Range.Text = string.IsNullOrEmpty(cols[c].HeaderText) ? cols[c].Name : cols[c].HeaderText;
                table.Cell(1, c + 1).Range.Font.Bold = 1;
                for (int r = 0; r < rows.Count; r++)
                {
                    // FormattedValue is used so the document shows the same text as the grid,
                    // formatting included.
                    object val = rows[r].Cells[cols[c].Index].FormattedValue;
                    table.Cell(r + 2, c + 1).Range.Text = val == null ? string.Empty : val.ToString();
                }
            }
        }

        #region 입고 카메라

        /// <summary>
        /// Saves a frame of each intake camera as PNG under c:\Temp, named after the new label
        /// (gStrCarrier) or strPic: VLCInput into gStrMerialFullPath, VLCInput2 into
        /// gStrMerialFullPath2. A camera that is not playing leaves nophoto.jpg in its path.
        /// </summary>
        private void captureVLCPlayer(string strPic)
        {
            //------ 이미지 파일로 캡쳐하는 부분
            string strDir = @"c:\Temp\";
            if (!Directory.Exists(strDir))
            {
                Directory.CreateDirectory(strDir);
            }
            // The file name is strPic if given, otherwise gStrCarrier, otherwise the current time
            // to the second.
            string strName = !string.IsNullOrWhiteSpace(strPic) ? strPic
                : !string.IsNullOrWhiteSpace(gStrCarrier) ? gStrCarrier : DateTime.Now.ToString("yyyyMMddHHmmss");

            // Both paths are reset to the placeholder first, so a camera that is not playing
            // leaves "nophoto.jpg" for the record.
            gStrMerialFullPath = "nophoto.jpg";
            gStrMerialFullPath2 = "nophoto.jpg";
            try
            {
                if (VLCInput.IsPlaying)
                {
                    gStrMerialFullPath = strDir + strName + ".png";
                    VLCInput.TakeSnapshot(gStrMerialFullPath, 1920, 1080);
                }
                if (VLCInput2.IsPlaying)
                {
                    // The "_2" suffix keeps the second camera's frame from overwriting the first
                    // one, which has the same base name.
                    gStrMerialFullPath2 = strDir + strName + "_2.png";
                    VLCInput2.TakeSnapshot(gStrMerialFullPath2, 1920, 1080);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // 위 카메라 재연결 (VLCInput2)
        private void btnReConUp_Click(object sender, EventArgs e)
        {
            vlcInputPlayerStart2();
        }

        // 측면 카메라 재연결 (VLCInput)
        private void btnReConSide_Click(object sender, EventArgs e)
        {
            vlcInputPlayerStart();
        }

        /// <summary>
        /// Keeps the second-screen sack label in sync: the first letter is the header, the rest
        /// the number, as the #입고 tab opens it.
        /// </summary>
        private void tBxSack_TextChanged(object sender, EventArgs e)
        {
            // The first character becomes the header and the rest the label. For example, "A123"
            // gives header "A" and label "123", and a single character gives an empty label. Empty
            // text is skipped, because Substring(0, 1) would throw on it.
            if (isShowSackLabel && bigCarrier != null && tBxSack.Text.Length > 0)
            {
                bigCarrier.setHeader(tBxSack.Text.Substring(0, 1));
                bigCarrier.setLabel(tBxSack.Text.Substring(1));
            }
        }

        #endregion

        #region 혼합구성 / 혼합투입 / 혼합출하

        // 제품스펙 → TB_ProductSum 컬럼
        private string mixSpecColumn(string spec)
        {
            // Unknown specs return an empty string. btnMakeMix_Click rejects such lines, and
            // btnCancelMix_Click deletes them without returning stock. Only these fixed names are
            // ever put into the UPDATE text.
            switch (spec)
            {
                case "12Ø이상": return "pi12up";
                case "12Ø이하": return "pi12down";
                case "12Ø드럼": return "pi12downdrum";
                case "륨저가": return "allow";
                case "륨고가": return "alhigh";
                case "고철": return "fe";
                case "와류고철": return "magnetfe";
                case "콘덴서": return "capacitor";
                case "아연": return "zinc";
                default: return string.Empty;
            }
        }

        // 선택한 혼합구성로트 (1번 컬럼), 없으면 빈 문자열
        private string selectedMixLot(DataGridView dGv)
        {
            // The loop keeps the last row in SelectedRows order. With nothing selected the result
            // is an empty string.
            int irow = -1;
            foreach (DataGridViewRow row in dGv.SelectedRows)
            { irow = row.Index; }
            return irow == -1 ? string.Empty : dGv.Rows[irow].Cells[1].FormattedValue.ToString();
        }

        // 다시 읽은 로트 목록에서 같은 로트를 선택
        private void selectMixLotRow(DataGridView dGv, string mlot)
        {
            // Selects the first row whose column 1 equals mlot. Other selected rows are not
            // cleared, and when nothing matches the selection is left as it was.
            foreach (DataGridViewRow row in dGv.Rows)
            {
                if (row.Cells[1].FormattedValue.ToString() == mlot)
                {
                    row.Selected = true;
                    return;
                }
            }
        }

        private static decimal cellDecimal(DataGridViewCell cell)
        {
            // A null or blank cell counts as 0, through toDecimal.
            return toDecimal(cell.Value);
        }

        // 투입합계
        private void sumNewMix()
        {
            decimal total = 0;
            foreach (DataGridViewRow row in dGvNewMix.Rows)
            {
                // Column 2 holds the kg of each line waiting to be mixed.
                total += cellDecimal(row.Cells[2]);
            }
            tBxTotalMix.Text = total.ToString("#,##0");
        }

        private void removeSelectedRows(DataGridView dGv)
        {
            // The selection is copied into a list before removing, because removing rows while
            // looping over SelectedRows would change the collection during the loop. The new-row
            // placeholder is left out because it cannot be removed.
            foreach (DataGridViewRow row in dGv.SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList())
            {
                dGv.Rows.Remove(row);
            }
        }

        private void dGvNoLabelMix_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 투입 컬럼은 입력용
            if (e.RowIndex < 0 || e.ColumnIndex == 3) return;
            // EndEdit commits a value still being typed in the input column, so the amount read
            // below is current.
            dGvNoLabelMix.EndEdit();

            DataGridViewRow row = dGvNoLabelMix.Rows[e.RowIndex];
            int nStock = (int)cellDecimal(row.Cells[2]);
            int nIn = (int)cellDecimal(row.Cells[3]);
            // 투입량이 없으면 무라벨 재고 전량
            if (nIn <= 0) nIn = nStock;
            if (nIn <= 0) return;
            if (nIn > nStock)
            {
                MessageBox.Show("투입량이 재고량 보다 큽니다.");
                return;
            }

            dGvNewMix.Rows.Add(new object[] { row.Cells[0].Value, row.Cells[1].Value, nIn, string.Empty });
            dGvNoLabelMix.Rows.RemoveAt(e.RowIndex);
            sumNewMix();
            dGvNewMix.ClearSelection();
        }

        private void dGvLabelMix_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;

            DataGridViewRow row = dGvLabelMix.Rows[e.RowIndex];
            // A labelled bag moves whole: product, spec, kg and label as shown.
            dGvNewMix.Rows.Add(new object[] { row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value, row.Cells[3].Value });
            dGvLabelMix.Rows.RemoveAt(e.RowIndex);
            sumNewMix();
            dGvNewMix.ClearSelection();
        }

        // 혼합준비목록 삭제
        private void btnDeldGvNewMix_Click(object sender, EventArgs e)
        {
            removeSelectedRows(dGvNewMix);
            sumNewMix();
        }

        // 무라벨재고 목록 삭제
        private void btnCancelNoLabel_Click(object sender, EventArgs e)
        {
            removeSelectedRows(dGvNoLabelMix);
        }

        // 라벨재고 목록 삭제
        private void btnCancelLabel_Click(object sender, EventArgs e)
        {
            removeSelectedRows(dGvLabelMix);
        }

        // 혼합로트 번호: MX + yyyyMMdd + 순번 2자리
        private string makeMixLot()
        {
            // Lots are numbered per day. For example, if today's highest lot ends in "07", the
            // next one ends in "08". With no lot yet, or a suffix that does not parse, the number
            // starts at "01".
            string prefix = "MX" + DateTime.Now.ToString("yyyyMMdd");
            SqlCommand cmd = new SqlCommand("SELECT MAX(mlot) FROM TB_Mix WHERE mlot LIKE @prefix + '%'", Login.Conn);
            cmd.Parameters.AddWithValue("@prefix", prefix);
            object last = cmd.ExecuteScalar();

            int nSeq = 0;
            if (last != null && last != DBNull.Value && last.ToString().Length > prefix.Length)
            {
                int.TryParse(last.ToString().Substring(prefix.Length), out nSeq);
            }
            return prefix + (nSeq + 1).ToString("00");
        }

        /// <summary>
        /// Makes a new mix lot from the 혼합준비목록: one TB_Mix row per line ([check] 'N', waiting
        /// to be put in), and the kg leave the product stock (TB_ProductSum grade column) at once,
        /// so the same stock cannot go into two mixes. A labelled bag may be in one mix only.
        /// </summary>
        private void btnMakeMix_Click(object sender, EventArgs e)
        {
            // Only the admin account, or the TEST site, may make mixes. The same check guards
            // every changing action below.
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST") { MessageBox.Show("권한이 없습니다."); return; }

            if (dGvNewMix.Rows.Count == 0)
            {
                MessageBox.Show("혼합준비목록이 없습니다. !!!");
                return;
            }

            // Every line is checked before anything is written, so one bad line stops the mix with
            // no partial inserts. Lines need a known spec and more than 0 kg, and a labelled bag
            // must not already be in TB_Mix.
            foreach (DataGridViewRow row in dGvNewMix.Rows)
            {
                string strProduct = row.Cells[0].FormattedValue.ToString();
                string strSpec = row.Cells[1].FormattedValue.ToString();
                string strLabel = row.Cells[3].FormattedValue.ToString();
                if (string.IsNullOrWhiteSpace(mixSpecColumn(strSpec)) || cellDecimal(row.Cells[2]) <= 0)
                {
                    MessageBox.Show(strProduct + "(" + strSpec + ") : 투입량 또는 스펙을 확인해 주세요.");
                    return;
                }
                // Unlabelled lines have an empty label and skip the duplicate check, since many
                // mixes can draw on unlabelled stock.
                if (string.IsNullOrWhiteSpace(strLabel)) continue;

                SqlCommand chk = new SqlCommand("SELECT COUNT(*) FROM TB_Mix WHERE label = @label", Login.Conn);
                chk.Parameters.AddWithValue("@label", strLabel);
                if (chk.ExecuteScalar().ToString() != "0")
                {
                    MessageBox.Show(strLabel + " : 이미 혼합구성된 라벨입니다.");
                    return;
                }
            }

            // All lines share one timestamp and one lot number.
            string strDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string strMLot = makeMixLot();

            foreach (DataGridViewRow row in dGvNewMix.Rows)
            {
                string strProduct = row.Cells[0].FormattedValue.ToString();
                string strSpec = row.Cells[1].FormattedValue.ToString();
                decimal dWeight = cellDecimal(row.Cells[2]);
                string strLabel = row.Cells[3].FormattedValue.ToString();
                string strCol = mixSpecColumn(strSpec);

                // 컬럼명은 mixSpecColumn 의 고정값만 들어감
                string strSql = "INSERT INTO TB_Mix (date, mlot, product, item, label, weight, [check]) VALUES (@date, @mlot, @product, @item, @label, @weight, 'N'); " +
                    string.Format("UPDATE TB_ProductSum SET {0} = IIF({0} IS NULL, 0, CONVERT(int, {0})) - @kg WHERE item = @product; ", strCol);
                SqlCommand cmd = new SqlCommand(strSql, Login.Conn);
                cmd.Parameters.AddWithValue("@date", strDate);
                cmd.Parameters.AddWithValue("@mlot", strMLot);
                cmd.Parameters.AddWithValue("@product", strProduct);
                cmd.Parameters.AddWithValue("@item", strSpec);
                cmd.Parameters.AddWithValue("@label", strLabel);
                cmd.Parameters.AddWithValue("@weight", dWeight);
                // TB_Mix keeps the exact kg, but stock is lowered by the whole kg: 120.7 kg stores
                // 120.7 and takes 120 from stock. btnCancelMix_Click returns the same truncated
                // amount.
                cmd.Parameters.AddWithValue("@kg", (int)Math.Truncate(dWeight));
                cmd.ExecuteNonQuery();
            }

            // After the inserts the lists are reloaded and the new lot is selected, so its
            // contents show at once.
            gridNewMix();
            tBxTotalMix.Text = string.Empty;
            gridProdStockM(string.Empty, DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"), DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"));
            loadMixLot(dGvMixLot);
            selectMixLotRow(dGvMixLot, strMLot);
            gridMixLotLoad(strMLot, dGvMixLotCont);

            MessageBox.Show("혼합로트 " + strMLot + " 구성되었습니다.");
        }

        private void dGvMixLot_Click(object sender, EventArgs e)
        {
            string mlot = selectedMixLot(dGvMixLot);
            if (string.IsNullOrWhiteSpace(mlot)) return;
            gridMixLotLoad(mlot, dGvMixLotCont);
        }

        private void dGvMixLot2_Click(object sender, EventArgs e)
        {
            string mlot = selectedMixLot(dGvMixLot2);
            if (string.IsNullOrWhiteSpace(mlot)) return;
            gridMixLotLoad(mlot, dGvMixLotCont2);
        }

        /// <summary>
        /// Deletes the selected lines of the shown mix lot (all its lines when none is selected).
        /// Only lines still waiting ([check] 'N') go; their kg return to TB_ProductSum.
        /// </summary>
        private void btnCancelMix_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST") { MessageBox.Show("권한이 없습니다."); return; }

            string mlot = selectedMixLot(dGvMixLot);
            if (string.IsNullOrWhiteSpace(mlot))
            {
                MessageBox.Show("삭제할 혼합구성로트를 선택해 주세요.");
                return;
            }

            // With no contents line selected, every line of the lot is processed.
            List<DataGridViewRow> rows = dGvMixLotCont.SelectedRows.Cast<DataGridViewRow>().ToList();
            if (rows.Count == 0) rows = dGvMixLotCont.Rows.Cast<DataGridViewRow>().ToList();
            if (rows.Count == 0) return;

            int nSkip = 0;
            foreach (DataGridViewRow row in rows)
            {
                // Column 4 is [check]. Lines already put in or shipped are counted and left alone.
                if (row.Cells[4].FormattedValue.ToString() != "N") { nSkip++; continue; }

                string strProduct = row.Cells[0].FormattedValue.ToString();
                string strSpec = row.Cells[1].FormattedValue.ToString();
                string strLabel = row.Cells[2].FormattedValue.ToString();
                int nWeight = (int)cellDecimal(row.Cells[3]);

                // The DELETE also requires [check] = 'N'. Stock is returned only when a row was
                // actually deleted and the spec maps to a column, so stock is never returned twice
                // for one line.
                SqlCommand cmd = new SqlCommand("DELETE FROM TB_Mix WHERE mlot = @mlot AND product = @product AND item = @item AND label = @label AND [check] = 'N'", Login.Conn);
                cmd.Parameters.AddWithValue("@mlot", mlot);
                cmd.Parameters.AddWithValue("@product", strProduct);
                cmd.Parameters.AddWithValue("@item", strSpec);
                cmd.Parameters.AddWithValue("@label", strLabel);
                string strCol = mixSpecColumn(strSpec);
                if (cmd.ExecuteNonQuery() > 0 && !string.IsNullOrWhiteSpace(strCol))
                {
                    cmd = new SqlCommand(string.Format("UPDATE TB_ProductSum SET {0} = IIF({0} IS NULL, 0, CONVERT(int, {0})) + @kg WHERE item = @product", strCol), Login.Conn);
                    cmd.Parameters.AddWithValue("@kg", nWeight);
                    cmd.Parameters.AddWithValue("@product", strProduct);
                    cmd.ExecuteNonQuery();
                }
            }

            gridProdStockM(string.Empty, DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"), DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"));
            loadMixLot(dGvMixLot);
            selectMixLotRow(dGvMixLot, mlot);
            gridMixLotLoad(mlot, dGvMixLotCont);

            if (nSkip > 0) MessageBox.Show("투입 또는 출하된 " + nSkip + "건은 삭제하지 않았습니다.");
        }

        // 혼합투입 바코드 (ShowBcr 모드 M → sub_getText1 → MixinWithBarcode)
        private void btnMixbyBcr_Click(object sender, EventArgs e)
        {
            string mlot = selectedMixLot(dGvMixLot2);
            if (string.IsNullOrWhiteSpace(mlot))
            {
                MessageBox.Show("혼합구성로트를 선택해 주세요.!!!");
                return;
            }

            // The dialog is modal. Control comes back here only after scanning ends, and then
            // bMixinFlag decides whether the grids are refreshed.
            gLotinDirShipByBcr = "M";
            bcrForm = new ShowBcr(Login.gStrSite, "혼합투입마대", "TB_Mix", "M", mlot);
            bcrForm.TextSend += new ShowBcr.page_sub_EventHandler(sub_getText1);
            bcrForm.ShowDialog();

            if (bMixinFlag)
            {
                loadMixLot2(dGvMixLot2);
                selectMixLotRow(dGvMixLot2, mlot);
                gridMixLotLoad(mlot, dGvMixLotCont2);
            }
            bMixinFlag = false;
        }

        /// <summary>
        /// Marks the unlabelled lines of the selected mix lot as put in ([check] 'Y', mdate now):
        /// the selected lines of the contents grid, or all of them when none is selected.
        /// </summary>
        private void btnChkNoLbl_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST") { MessageBox.Show("권한이 없습니다."); return; }

            string mlot = selectedMixLot(dGvMixLot2);
            if (string.IsNullOrWhiteSpace(mlot))
            {
                MessageBox.Show("혼합구성로트를 선택해 주세요.!!!");
                return;
            }

            // Starts from the selected lines, or all lines, then keeps only those with an empty
            // label (column 2) that are still waiting ('N'). Labelled bags are put in by barcode
            // instead.
            List<DataGridViewRow> rows = dGvMixLotCont2.SelectedRows.Cast<DataGridViewRow>().ToList();
            if (rows.Count == 0) rows = dGvMixLotCont2.Rows.Cast<DataGridViewRow>().ToList();
            rows = rows.Where(r => string.IsNullOrWhiteSpace(r.Cells[2].FormattedValue.ToString()) && r.Cells[4].FormattedValue.ToString() == "N").ToList();
            if (rows.Count == 0)
            {
                MessageBox.Show("투입할 무라벨 항목이 없습니다.");
                return;
            }

            string strTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            foreach (DataGridViewRow row in rows)
            {
                // Each UPDATE matches on product, spec and an empty label, so every waiting
                // unlabelled line with that product and spec in the lot is marked, with the same
                // mdate.
                SqlCommand cmd = new SqlCommand("UPDATE TB_Mix SET [check] = 'Y', mdate = @mdate WHERE mlot = @mlot AND product = @product AND item = @item AND label = '' AND [check] = 'N'", Login.Conn);
                cmd.Parameters.AddWithValue("@mdate", strTime);
                cmd.Parameters.AddWithValue("@mlot", mlot);
                cmd.Parameters.AddWithValue("@product", row.Cells[0].FormattedValue.ToString());
                cmd.Parameters.AddWithValue("@item", row.Cells[1].FormattedValue.ToString());
                cmd.ExecuteNonQuery();
            }

            loadMixLot2(dGvMixLot2);
            selectMixLotRow(dGvMixLot2, mlot);
            gridMixLotLoad(mlot, dGvMixLotCont2);
        }

        private void btnMixShipSup_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST") { MessageBox.Show("권한이 없습니다."); return; }

            // gStrGubun is set before the customer Selector opens, and its choice comes back
            // through sub_getText.
            gStrGubun = "혼합출하";
            Selector sel = new Selector("출고처선택", "TB_Customer", "매출처", "");
            sel.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            sel.ShowDialog();
        }

        // 입력한 출하처가 없으면 매출처로 등록
        private void btnAdddMixSup_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST") { MessageBox.Show("권한이 없습니다."); return; }

            string strCus = tbxMixShipSup.Text;
            if (string.IsNullOrWhiteSpace(strCus)) return;

            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) From TB_Customer WHERE customer = @customer ", Login.Conn);
            cmd.Parameters.AddWithValue("@customer", strCus);
            // The customer is added only when no row with the same name exists, so pressing the
            // button again does not create duplicates.
            if (cmd.ExecuteScalar().ToString() == "0")
            {
                cmd = new SqlCommand("INSERT INTO TB_Customer(customer, gubun, [use]) VALUES(@customer, '매출처','Y');", Login.Conn);
                cmd.Parameters.AddWithValue("@customer", strCus);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Ships the selected mix lot as one bag: every line must be put in. One TB_ShipNonBat row
        /// per product and grade (bag "1", label = Bag 라벨 or the mix lot), the stock having left
        /// TB_ProductSum when the mix was made; then the TB_Mix lines get [check] 'S' (shipped).
        /// </summary>
        private void btnRegMixShip_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST") { MessageBox.Show("권한이 없습니다."); return; }

            string mlot = selectedMixLot(dGvMixLot3);
            if (string.IsNullOrWhiteSpace(mlot))
            {
                MessageBox.Show("출하할 혼합구성로트를 선택해 주세요.");
                return;
            }
            string strCus = tbxMixShipSup.Text;
            if (string.IsNullOrWhiteSpace(strCus))
            {
                MessageBox.Show("출하처를 선택해 주세요 !!!");
                return;
            }

            // One query counts all lines, waiting lines and shipped lines. SUM over no rows gives
            // NULL, which toDecimal turns into 0.
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*), SUM(CASE WHEN [check] = 'N' THEN 1 ELSE 0 END), SUM(CASE WHEN [check] = 'S' THEN 1 ELSE 0 END) FROM TB_Mix WHERE mlot = @mlot", Login.Conn);
            cmd.Parameters.AddWithValue("@mlot", mlot);
            int nAll = 0, nWait = 0, nShipped = 0;
            using (SqlDataReader rdr = cmd.ExecuteReader())
            {
                if (rdr.Read())
                {
                    nAll = (int)toDecimal(rdr[0]);
                    nWait = (int)toDecimal(rdr[1]);
                    nShipped = (int)toDecimal(rdr[2]);
                }
            }
            // The checks run in order: an empty lot, then a lot already shipped, then lines still
            // waiting. Only a lot whose every line is 'Y' gets past them.
            if (nAll == 0) { MessageBox.Show("혼합구성 내용이 없습니다."); return; }
            if (nShipped > 0) { MessageBox.Show(mlot + " : 이미 출하된 혼합로트입니다."); return; }
            if (nWait > 0) { MessageBox.Show(mlot + " : 혼합투입이 끝나지 않았습니다. (대기 " + nWait + "건)"); return; }

            List<object[]> lines = new List<object[]>();
            int nTotal = 0;
            cmd = new SqlCommand("SELECT product, item, SUM(weight) FROM TB_Mix WHERE mlot = @mlot GROUP BY product, item ORDER BY product, item", Login.Conn);
            cmd.Parameters.AddWithValue("@mlot", mlot);
            using (SqlDataReader rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    // Lines are summed per product and spec, then truncated. For example, 100.4
                    // and 50.8 kg of one grade become one line of 151 kg, and nTotal adds up these
                    // truncated sums.
                    int nKg = (int)Math.Truncate(toDecimal(rdr[2]));
                    nTotal += nKg;
                    lines.Add(new object[] { rdr[0].ToString(), rdr[1].ToString(), nKg });
                }
            }

            // Bag 중량: 비어 있으면 혼합로트 중량, 다르면 확인
            if (string.IsNullOrWhiteSpace(tBxMixShipWeight.Text))
            {
                // An empty bag weight is filled in with the lot total, so that case never asks for
                // confirmation.
                tBxMixShipWeight.Text = nTotal.ToString();
            }
            int nBag;
            // Thousand separators are removed before parsing, so "1,500" is accepted.
            if (!int.TryParse(tBxMixShipWeight.Text.Replace(",", ""), out nBag))
            {
                MessageBox.Show("Bag 중량을 숫자로 입력해 주세요.");
                return;
            }
            if (nBag != nTotal && MessageBox.Show("Bag 중량(" + nBag + ")과 혼합로트 중량(" + nTotal + ")이 다릅니다. 출하하시겠습니까?", "혼합출하", MessageBoxButtons.YesNo) == DialogResult.No) return;

            // 오늘 날짜면 현재 시각으로 (제품출하와 같음)
            string strDate = dTPMixShip.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // If the picked day is today, the current time replaces the picker's time, so
            // shipments made the same day get different timestamps.
            if (strDate.Contains(DateTime.Now.ToString("yyyy-MM-dd")))
            {
                dTPMixShip.Value = DateTime.Now;
                strDate = dTPMixShip.Value.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // The bag label defaults to the mix lot number. gridMixShipLoad finds the shipment
            // again by this label and strDate.
            string strLabel = string.IsNullOrWhiteSpace(tBxMixLabel.Text) ? mlot : tBxMixLabel.Text;

            foreach (object[] line in lines)
            {
                cmd = new SqlCommand("INSERT INTO TB_ShipNonBat (customer, date, product, spec, weight, truck, bag, label) VALUES (@customer, @date, @product, @spec, @weight, @truck, '1', @label);", Login.Conn);
                cmd.Parameters.AddWithValue("@customer", strCus);
                cmd.Parameters.AddWithValue("@date", strDate);
                cmd.Parameters.AddWithValue("@product", line[0]);
                cmd.Parameters.AddWithValue("@spec", line[1]);
                // Weight is stored as text, and the bag count is fixed at '1' because the whole
                // lot leaves as one bag.
                cmd.Parameters.AddWithValue("@weight", line[2].ToString());
                cmd.Parameters.AddWithValue("@truck", tBxMixShipTruck.Text);
                cmd.Parameters.AddWithValue("@label", strLabel);
                cmd.ExecuteNonQuery();
            }

            // Only 'Y' lines become 'S'. The checks above ensured that no 'N' line remained.
            cmd = new SqlCommand("UPDATE TB_Mix SET [check] = 'S' WHERE mlot = @mlot AND [check] = 'Y'", Login.Conn);
            cmd.Parameters.AddWithValue("@mlot", mlot);
            cmd.ExecuteNonQuery();

            loadMixLot2(dGvMixLot3);
            gridMixShipLoad(strDate, strLabel, mlot);
            MessageBox.Show(mlot + " 출하되었습니다.");
        }

        /// <summary>
        /// After a mix shipment: adds it to 제품출하내역 (date, customer, mix lot, bag label, truck,
        /// kg) and lists its product/grade lines from TB_ShipNonBat in 제품출하상세.
        /// </summary>
        private void gridMixShipLoad(string strDate, string strLabel, string mlot)
        {
            // Columns are built only the first time. Later calls keep the earlier rows, so the
            // history builds up during the session.
            if (dGvMixShipHis.ColumnCount != 6)
            {
                dGvMixShipHis.Rows.Clear();
                dGvMixShipHis.ColumnCount = 6;
                string[] names = { "출하일", "고객", "혼합로트", "마대명", "운반", "출하량" };
                for (int i = 0; i < 6; i++) dGvMixShipHis.Columns[i].Name = names[i];
                dGvMixShipHis.ReadOnly = true;
            }
            dataGridView2.Rows.Clear();
            dataGridView2.ColumnCount = 3;
            dataGridView2.Columns[0].Name = "출하제품";
            dataGridView2.Columns[1].Name = "제품스펙";
            dataGridView2.Columns[2].Name = "출하량";
            dataGridView2.ReadOnly = true;

            string strCus = string.Empty, strTruck = string.Empty;
            int nTotal = 0;
            // The lines are found by the exact date text and label written by btnRegMixShip_Click,
            // so they must be passed unchanged.
            SqlCommand cmd = new SqlCommand("SELECT product, spec, weight, customer, truck FROM TB_ShipNonBat WHERE date = @date AND label = @label ORDER BY product, spec", Login.Conn);
            cmd.Parameters.AddWithValue("@date", strDate);
            cmd.Parameters.AddWithValue("@label", strLabel);
            using (SqlDataReader rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    int nKg = (int)toDecimal(rdr[2]);
                    nTotal += nKg;
                    // Customer and truck are the same on every line of one shipment, so the last
                    // row read supplies them.
                    strCus = rdr[3].ToString();
                    strTruck = rdr[4].ToString();
                    dataGridView2.Rows.Add(new object[] { rdr[0].ToString(), rdr[1].ToString(), string.Format("{0:#,###}", nKg) });
                }
            }
            // The newest shipment goes at the top of the history. A total of 0 shows as an empty
            // cell because of the "#,###" format.
            dGvMixShipHis.Rows.Insert(0, new object[] { strDate, strCus, mlot, strLabel, strTruck, string.Format("{0:#,###}", nTotal) });
            dGvMixShipHis.ClearSelection();
            dataGridView2.ClearSelection();
        }

        #endregion
    }
}
