/*
 * Drives the production status, production journal, dashboard, item master and customer master
 * screens end to end. Each test inserts rows into a site's tables through App.Exec, clicks buttons
 * and grid rows through App.Ui, and then compares grid text, chart points, clipboard contents,
 * saved report files or database rows with what those rows should yield. The static Report class
 * holds the shared steps: intake rows, reopening a page, clicking a row, answering the save dialog
 * and acting as a plain user. Tests share static state such as Login.gStrSite and Login.mng_id, so
 * any test that switches site, user or view puts it back in a finally block. Most checks look for
 * their own suffixed row inside grids that may also hold other rows.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DORDENOR.Tests
{
    /// <summary>Shared steps of the report, dashboard and master-data screens.</summary>
    static class Report
    {
        /// <summary>
        /// Counts calls across the whole run, so two calls within the same second still give
        /// different suffixes: 093015 followed by 1, then 093015 followed by 2.
        /// </summary>
        static int next;
        /// <summary>A suffix that makes a test's names its own.</summary>
        public static string Sfx() => DateTime.Now.ToString("HHmmss") + (++next);

        /// <summary>An intake row: received on inDate, partly fed into production on lotinDate.</summary>
        public static void Intake(string site, string inDate, string lotinDate, string supplier, string item, int weight, int lotin, string price = "10")
        {
            App.Main.GetType(); // the stand-ins start with the program
            // The parameters are numbered in argument order, so @p9 is lotinDate and @p10 is
            // price, which matches the lotindate and price columns. Stock is the weight not yet
            // fed in: weight 900 with lotin 300 stores stock 600. Lot and label are "L" and "B"
            // plus the item name, which is why journal grids show "L" followed by the item.
            App.Exec(site, "INSERT INTO TB_Weight (date, site, lot, label, supplier, item, weight, stock, lotinweight, price, lotindate, direct, process) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p10, @p9, 'N', 'S')",
                inDate, site, "L" + item, "B" + item, supplier, item, weight.ToString(), (weight - lotin).ToString(), lotin.ToString(), lotinDate, price);
        }

        /// <summary>Selects the page afresh, so that its loader runs even when it was already selected.</summary>
        public static void Open(string page)
        {
            // Selects a different master page first, so that the second call is always a real
            // change of selection. Without it, reopening the page already shown would not run its
            // loader, and checks would read stale grids.
            App.Ui(() => App.Select(page == "기준정보고객" ? "기준정보품목" : "기준정보고객"));
            App.Ui(() => App.Select(page));
        }

        /// <summary>
        /// Finds the grid by its control name through App.Get, so a renamed control fails here
        /// rather than in the assertion.
        /// </summary>
        public static DataGridView Grid(string name) => App.Get<DataGridView>(name);

        /// <summary>The grid's cells as text, one line a row, cells separated by tabs.</summary>
        public static string Text(string grid)
        {
            string text = null;
            // Uses FormattedValue rather than Value, so the text matches what the grid displays:
            // formats such as "10-05 11:00" for a date, or 10 for a stored price of 10.4.
            App.Ui(() => text = string.Join("\n", Grid(grid).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("\t", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue))))));
            // Returns null only if the callback never set the text. An empty grid gives the empty
            // string, because string.Join over no rows yields "".
            return text;
        }

        /// <summary>Selects the first row whose first cells hold the text, as a user's click would, and clicks the grid.</summary>
        public static void ClickRow(string grid, string text, int cell = 0)
        {
            App.Ui(() =>
            {
                var g = Grid(grid);
                // Matches with Contains rather than equality, so a date such as "2026-10-05" finds
                // a row whose cell holds a longer text. The first match wins, so a suffix that
                // makes the text unique matters.
                var row = g.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells[cell].FormattedValue).Contains(text));
                // On failure the message lists the searched column of every row, the last three
                // messages shown and the current site and data source. Skip with a negative count
                // skips nothing, so fewer than three messages are all listed.
                Assert.True(row != null, grid + " has no row " + text + ": " + string.Join(" / ", g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[cell].FormattedValue)) + " | " + string.Join(" / ", App.Messages.Skip(App.Messages.Count - 3)) + " | site " + Login.gStrSite + " on " + Login.Conn.DataSource);
                // Clearing first leaves exactly one selected row, which the click handlers then
                // read as the chosen day, week or record.
                g.ClearSelection();
                row.Selected = true;
            });
            // The click goes through a separate App.Ui call, after the selection step has
            // finished.
            App.Ui(() => App.Click(grid));
        }

        /// <summary>Answers the next SaveFileDialog with the path and its save button.</summary>
        public static void SaveAs(string path)
        {
            // Only registers a handler for the next form of type DialogForm; the dialog itself
            // appears later, when a save button is clicked inside App.Shown. A second SaveAs
            // before then replaces the earlier handler under the same key.
            App.OnForm["DialogForm"] = f =>
            {
                // The form's private "owner" field holds the FileDialog, whose non-public
                // fileNameComboBox and openSaveButton fields are read through reflection on the
                // FileDialog type.
                var dialog = App.Field(f, "owner");
                const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(dialog)).Text = path;
                App.Click(typeof(FileDialog).GetField("openSaveButton", any).GetValue(dialog));
            };
        }

        /// <summary>
        /// Reads the clipboard inside App.Ui, because the Windows Forms Clipboard class needs the
        /// single-threaded apartment thread the UI runs on.
        /// </summary>
        public static string ClipboardText()
        {
            string text = null;
            App.Ui(() => text = Clipboard.GetText());
            return text;
        }

        /// <summary>Runs the action as a plain user on 인천 and returns the messages shown.</summary>
        public static System.Collections.Generic.List<string> AsUser(Action action)
        {
            // Any login name other than "admin" makes the screens apply the rights of a plain
            // user, which the permission tests expect to block changes on a work site.
            Login.mng_id = "user";
            // The finally block restores "admin" even when the action throws, so a failing test
            // does not leave later tests logged in as a plain user.
            try { return App.Shown(action); }
            finally { Login.mng_id = "admin"; }
        }

        /// <summary>
        /// Resets both the connection and the site name, since the screens use Login.gStrSite and
        /// the tests read back through Login.Conn. Setting only one of them would leave the two
        /// pointing at different sites.
        /// </summary>
        public static void BackToIncheon()
        {
            Login.connectDB("인천");
            Login.gStrSite = "인천";
        }
    }

    /// <summary>
    /// Covers the production status page: picking a day or week fills its detail grids, the Word
    /// report and the copy buttons work, and the site button moves on to the next site.
    /// </summary>
    public class ProductionStatusTests
    {
        [Fact]
        public void ClickingADayShowsItsRawStockAndInput()
        {
            var s = Report.Sfx();
            // Weight 900 with 300 fed in, so the raw stock row should read 900, 300 and 600. The
            // price 10.4 is expected to show as 10 in that row.
            Report.Intake("인천", "2026-10-05 09:00", "2026-10-05 10:00", "현황공급" + s, "현황품목" + s, 900, 300, "10.4");
            App.Exec("인천", "INSERT INTO TB_ShipBat (customer, date, product, spec, weight, truck, bag, label, bm1, al) VALUES (@p0, '2026-10-05 13:00', 'BM', 'BM1', '45', '12가3456', '1', 'S1', '40', '5')", "배터리고객" + s);
            App.Exec("인천", "INSERT INTO TB_Shipment (product, customer, supplier, direct, weight, date) VALUES (@p0, @p1, @p2, 'Y', '70', '2026-10-05 14:00')", "직출품" + s, "직출고객" + s, "직출공급" + s);
            App.Exec("인천", "INSERT INTO TB_ShipNonBat (customer, date, product, spec, weight, truck, bag, label) VALUES (@p0, '2026-10-05 11:00', 'PCB', '고철', '30', '34나5678', '2', 'PL')", "PCB고객" + s);
            // A direct purchase row: it has an outdate and a forwarding customer, but zero stock
            // and zero fed-in weight. It should appear only in the direct shipment grid
            // dGvDirShip, with weight 25.
            App.Exec("인천", "INSERT INTO TB_Weight (date, outdate, site, lot, label, supplier, item, weight, stock, lotinweight, price, direct, forwarding) VALUES ('2026-10-05 12:00', '2026-10-05 12:00', '인천', @p0, @p0, @p1, @p2, '25', '0', '0', '10', 'Y', @p3)",
                "D" + s, "직매입" + s, "직매품" + s, "직매출" + s);
            App.Exec("인천", "INSERT INTO TB_ProductSum (item, date, site, fe) VALUES (@p0, '2026-10-05 15:00', '인천', 12)", "현황제품" + s);
            // Switches the list to days before clicking a date row, because another test may have
            // left it showing weeks.
            App.Ui(() => App.Click("btnDayProd"));
            Report.ClickRow("dGvRpt", "2026-10-05");

            Assert.Contains("현황품목" + s + "\t900\t300\t600\t1\t10", Report.Text("dGvRptProdRawStock"));
            Assert.Contains("현황공급" + s + "\t현황품목" + s + "\t300\t10", Report.Text("dGvRptProdRaw"));
            // The battery shipment weighs 45, made up of bm1 40 and al 5; the row expects 40, then
            // 5, then 0.
            Assert.Contains("배터리고객" + s + "\t40\t5\t0", Report.Text("dGvRptShipB"));
            Assert.Contains("직출품" + s + "\t직출고객" + s + "\t직출공급" + s + "\t70", Report.Text("dGvDirShipB"));
            App.Ui(() => Assert.Equal("출하처", Report.Grid("dGvDirShipB").Columns[1].Name));
            Assert.Contains("PCB고객" + s + "\t10-05 11:00\t고철\t30\tPL\t2\t34나5678", Report.Text("dGvRptShip"));
            Assert.Contains("직매품" + s + "\t직매입" + s + "\t직매출" + s + "\t25", Report.Text("dGvDirShip"));
            // The product stock row holds fe 12 in the seventh cell, after six empty cells, with
            // an empty cell after it.
            Assert.Contains("현황제품" + s + "\t\t\t\t\t\t12\t", Report.Text("dGvRptProdStock2"));
        }

        [Fact]
        public void TheWeeklyListShowsTheWeekAndItsInput()
        {
            var s = Report.Sfx();
            // The intake is dated today, so it falls inside the current week, which must be
            // listed.
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            Report.Intake("인천", today + " 00:01", today + " 00:02", "주간공급" + s, "주간품목" + s, 800, 250);
            try
            {
                App.Ui(() => App.Click("btnWeekProd"));
                // This week is listed, also when the page is entered again.
                Report.Open("생산현황");
                // Columns 1 and 2 of a week row hold its first and last day as yyyy-MM-dd. Ordinal
                // comparison of that format orders dates correctly, so the row with start ≤ today
                // ≤ end is the current week.
                var week = Report.Text("dGvRpt").Split('\n').First(r => string.CompareOrdinal(r.Split('\t')[1], today) <= 0 && string.CompareOrdinal(r.Split('\t')[2], today) >= 0);
                // The label begins with the start date's month and "월": a week starting 2026-10-05
                // must begin with "10월".
                Assert.StartsWith(week.Split('\t')[1].Substring(5, 2) + "월", week);
                // Clicks by column 1, the start date, because column 0 holds the month label that
                // several weeks can share.
                Report.ClickRow("dGvRpt", week.Split('\t')[1], 1);
                Assert.Contains("주간공급" + s + "\t주간품목" + s + "\t250", Report.Text("dGvRptProdRaw"));
            }
            finally { App.Ui(() => App.Click("btnDayProd")); }
        }

        [Fact]
        public void TheWordReportHoldsTheDaysTables()
        {
            var s = Report.Sfx();
            Report.Intake("인천", "2026-10-06 09:00", "2026-10-06 10:00", "워드공급" + s, "워드품목" + s, 700, 200);
            App.Exec("인천", "INSERT INTO TB_ProductList (plot, date, item, site, fe, zinc) VALUES ('CP2026100601', '2026-10-06 11:00', @p0, '인천', '21', '4')", "워드제품" + s);
            App.Ui(() => App.Click("btnDayProd"));
            Report.ClickRow("dGvRpt", "2026-10-06");
            // App.Work is the folder the file is saved into. The suffix keeps the file name of
            // each run distinct.
            var path = Path.Combine(App.Work, "생산일지" + s + ".docx");
            Report.SaveAs(path);
            // Runs inside App.Shown, so the save dialog handler from SaveAs fires and any messages
            // that follow are collected instead of blocking.
            App.Shown(() => App.Click("btnSaveToWord"));

            // The saved file is read back as plain text lines, and each table comes after a
            // bracketed title line.
            var text = File.ReadAllText(path);
            Assert.Contains("[생산일지] 2026-10-06", text);
            Assert.Contains("[원자재 재고]", text);
            Assert.Contains("워드품목" + s + "\t700\t200\t500", text);
            Assert.Contains("워드공급" + s + "\t워드품목" + s + "\t200", text);
            // The day's production and the product stock.
            var lines = File.ReadAllLines(path);
            // Returns the lines between a title and the next line starting with "[", skipping
            // blank lines. A missing title gives an empty array, and the assertion then fails.
            string[] Table(string title) => lines.SkipWhile(l => l != title).Skip(1).TakeWhile(l => !l.StartsWith("[")).Where(l => l != "").ToArray();
            string grades = "12Ø이상\t12Ø이하\t12Ø이하드럼\t륨저가\t륨고가\t고철\t와류고철\t콘덴서\t아연";
            // The production row has nine tab-separated cells: fe 21 falls in the sixth, 고철, and
            // zinc 4 in the ninth, 아연. The other cells stay empty.
            Assert.Equal(new[] { grades, "\t\t\t\t\t21\t\t\t4" }, Table("[일일생산량]"));
            // Only the header of the product stock table is checked, since its values depend on
            // every row in TB_ProductSum.
            Assert.Equal(grades, Table("[제품재고]").First());
        }

        [Fact]
        public void ThePiesShowTheProductStockAndTheShipmentsPerGrade()
        {
            var s = Report.Sfx();
            App.Exec("인천", "INSERT INTO TB_ProductSum (item, date, site, fe) VALUES (@p0, '2026-10-11 11:00', '인천', 8)", "파이제품" + s);
            App.Exec("인천", "INSERT INTO TB_ShipNonBat (customer, date, product, spec, weight, truck, bag, label) VALUES (@p0, '2026-10-11 12:00', 'PCB', '고철', '9', '트럭', '1', 'L')", "파이출하" + s);
            App.Ui(() => App.Click("btnDayProd"));
            App.Ui(() => App.Click("btnDailyRpt"));
            // Single requires exactly one point whose label starts with "고철 : ". The label goes on
            // after that prefix, so only the prefix is matched and the value is read from YValues.
            double Pie(string chart) => App.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(chart).Series[0].Points
                .Where(p => p.AxisLabel.StartsWith("고철 : ")).Select(p => p.YValues[0]).Single();
            // The expected values are sums over the whole tables, not only this test's rows,
            // because the pies show totals. Both are compared as one tuple, so either chart can
            // fail the check.
            App.Ui(() => Assert.Equal(
                (Convert.ToDouble(App.Rows("인천", "SELECT SUM(CONVERT(int, fe)) FROM TB_ProductSum").Rows[0][0]), Convert.ToDouble(App.Rows("인천", "SELECT SUM(CONVERT(int, weight)) FROM TB_ShipNonBat WHERE spec = '고철'").Rows[0][0])),
                (Pie("chartDailyProdStock"), Pie("chartDailyShipment"))));
        }

        [Fact]
        public void TheWordReportWantsADayFirst()
        {
            App.Ui(() => App.Click("btnDayProd"));
            // Without a selected row the report has no day to use, so the save button must show
            // the choose-a-date message and write nothing.
            App.Ui(() => Report.Grid("dGvRpt").ClearSelection());
            Assert.Contains(App.Shown(() => App.Click("btnSaveToWord")), m => m.Contains("날자를 선택(클릭)해 주세요"));
        }

        [Fact]
        public void CopyPutsTheRawStockAndTheProductStockOnTheClipboard()
        {
            var s = Report.Sfx();
            Report.Intake("인천", "2026-10-07 09:00", "2026-10-07 10:00", "복사공급" + s, "복사품목" + s, 600, 100);
            App.Exec("인천", "INSERT INTO TB_ProductSum (item, date, site, fe) VALUES (@p0, '2026-10-07 11:00', '인천', 3)", "복사제품" + s);
            App.Ui(() => App.Click("btnDayProd"));
            Report.ClickRow("dGvRpt", "2026-10-07");
            // Each copy button must put its table's text on the clipboard. Finding this test's
            // item and product shows the copied table is the selected day's.
            App.Ui(() => App.Click("btnCopyDailyMtrlStock"));
            Assert.Contains("복사품목" + s, Report.ClipboardText());
            App.Ui(() => App.Click("btnCopyPDDailyPS"));
            Assert.Contains("복사제품" + s, Report.ClipboardText());
        }

        [Fact]
        public void TheSiteButtonSwitchesToTheNextSiteAndListsItsDays()
        {
            Report.Intake("TEST", "2024-02-29 09:00", "2024-02-29 10:00", "사이트공급", "사이트품목", 100, 0);
            try
            {
                // The button's text names the current site. Starting from "인천" makes the click
                // move on to TEST, whichever site an earlier test left it on.
                App.Ui(() => App.Get<Button>("btnProdDaily").Text = "인천");
                App.Ui(() => App.Click("btnProdDaily"));
                Assert.Equal("TEST", Login.gStrSite);
                Assert.Equal("TEST", App.Get<Button>("btnProdDaily").Text);
                // 2024-02-29 exists only through the TEST intake, so finding it shows the day list
                // was reloaded from the TEST database.
                Assert.Contains("2024-02-29", Report.Text("dGvRpt"));
            }
            finally
            {
                Report.BackToIncheon();
                // Restores the button text as well as the connection, so the next click again
                // starts from 인천.
                App.Ui(() => App.Get<Button>("btnProdDaily").Text = "인천");
            }
        }
    }

    /// <summary>
    /// Covers the production journal: picking a day or week fills the intake per supplier and per
    /// item, and the Word report and the six copy buttons carry the chosen day.
    /// </summary>
    public class ProductionJournalTests
    {
        [Fact]
        public void ClickingADayShowsTheIntakePerSupplierAndItem()
        {
            var s = Report.Sfx();
            Report.Intake("인천", "2026-10-08 09:00", "2026-10-08 10:00", "일지공급" + s, "일지품목" + s, 500, 100, "10.4");
            App.Ui(() => App.Click("btnDailyRpt"));
            Report.ClickRow("dGvRptDate", "2026-10-08");

            // The per-supplier row shows date, supplier, lot ("L" plus item), weight 500, fed-in
            // 100 and remaining 400, followed by 1.
            Assert.Contains("2026-10-08\t일지공급" + s + "\tL일지품목" + s + "\t500\t100\t400\t1", Report.Text("dGvRptCus"));
            // The per-item row repeats the weights and shows the price 10.4 as 10.
            Assert.Contains("일지공급" + s + "\t일지품목" + s + "\t500\t100\t400\t1\t10", Report.Text("dGvRptItems"));
        }

        [Fact]
        public void ClickingAWeekShowsTheIntakeOfThatWeek()
        {
            var s = Report.Sfx();
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            Report.Intake("인천", today + " 00:03", today + " 00:04", "일지주간" + s, "일지주품" + s, 400, 0);
            try
            {
                // The status screen's week list has no selection: the journal reads its own.
                App.Ui(() => Report.Grid("dGvRpt").ClearSelection());
                App.Ui(() => App.Click("btnWeeklyRpt"));
                // Finds the current week the same way as the status test: ordinal bounds on the
                // start and end columns.
                var week = Report.Text("dGvRptDate").Split('\n').First(r => string.CompareOrdinal(r.Split('\t')[1], today) <= 0 && string.CompareOrdinal(r.Split('\t')[2], today) >= 0);
                // Clicks by column 1, the start date, which is unique to one week.
                Report.ClickRow("dGvRptDate", week.Split('\t')[1], 1);

                Assert.Contains("일지주간" + s + "\tL일지주품" + s + "\t400", Report.Text("dGvRptCus"));
                Assert.Contains("일지주간" + s + "\t일지주품" + s + "\t400", Report.Text("dGvRptItems"));
            }
            finally { App.Ui(() => App.Click("btnDailyRpt")); }
        }

        [Fact]
        public void TheWordReportHoldsTheJournalTables()
        {
            var s = Report.Sfx();
            Report.Intake("인천", "2026-10-09 09:00", "2026-10-09 10:00", "일지워드" + s, "일지워품" + s, 300, 100);
            App.Ui(() => App.Click("btnDailyRpt"));
            Report.ClickRow("dGvRptDate", "2026-10-09");
            var path = Path.Combine(App.Work, "생산현황" + s + ".docx");
            Report.SaveAs(path);
            // The Word report is saved with btnSaveRpt, the journal's own save button, answered by
            // the SaveAs handler set above.
            App.Shown(() => App.Click("btnSaveRpt"));

            var text = File.ReadAllText(path);
            // The first line of the file must carry the chosen date.
            Assert.Contains("2026-10-09", text.Split('\n')[0]);
            Assert.Contains("[일일생산량]", text);
            Assert.Contains("[직출하량]", text);
            // The item row reads weight 300, fed-in 100 and remaining 200.
            Assert.Contains("일지워품" + s + "\t300\t100\t200", text);
        }

        [Fact]
        public void EachCopyButtonPutsItsTableOfTheDayOnTheClipboard()
        {
            var s = Report.Sfx();
            // The price is empty, as 단가 변경 with an empty box leaves it: the journal reads it as 0.
            Report.Intake("인천", "2026-10-10 09:00", "2026-10-10 10:00", "일지복사" + s, "일지복품" + s, 200, 50, "");
            // A production list row with fe 40, which the daily production copy must include.
            App.Exec("인천", "INSERT INTO TB_ProductList (plot, date, item, site, fe) VALUES ('CP2026101001', '2026-10-10 11:00', @p0, '인천', '40')", "일지생산" + s);
            App.Exec("인천", "INSERT INTO TB_ShipNonBat (customer, date, product, spec, weight, truck, bag, label) VALUES (@p0, '2026-10-10 12:00', 'PCB', '고철', '20', '트럭', '1', 'L')", "일지출하" + s);
            // A direct shipment with an outdate on the same day, expected in the direct shipment
            // copy.
            App.Exec("인천", "INSERT INTO TB_Shipment (product, customer, supplier, direct, weight, date, outdate) VALUES ('직품', @p0, '직공급', 'Y', '15', '2026-10-10 13:00', '2026-10-10 13:00')", "일지직출" + s);
            App.Ui(() => App.Click("btnDailyRpt"));
            Report.ClickRow("dGvRptDate", "2026-10-10");
            // Pairs each copy button with text only that table should hold. The raw stock pair
            // checks weight fed in 50, then 0 for the empty price.
            foreach (var (button, text) in new[] { ("btnCopyDailyInput", "일지복사" + s), ("btnCopyPDDailyP", "일지생산" + s), ("btnCopyPDDailyLM", "일지복품" + s + "\t50\t0"),
                ("btnCopyPDDailyMS", "일지복품" + s), ("btnCopyPDDailyShip", "일지출하" + s), ("btnCopyPDDailyDS", "일지직출" + s) })
            {
                // Clearing before each click keeps text from the previous button from passing the
                // next check.
                App.Ui(() => Clipboard.Clear());
                App.Ui(() => App.Click(button));
                Assert.Contains(text, Report.ClipboardText());
            }
        }
    }

    /// <summary>
    /// Covers the dashboard: charts and tables add up the day's, week's and month's figures, the
    /// site button shows the next site's board, and the copy buttons fill the clipboard.
    /// </summary>
    public class DashboardTests
    {
        /// <summary>The value of the chart's column of the series whose label is the given period (0 when there is none).</summary>
        static double Column(string chart, string label, string name = "입고")
        {
            // A missing label leaves FirstOrDefault at 0, so a period with no data reads as 0
            // rather than failing.
            double value = 0;
            App.Ui(() =>
            {
                var series = App.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(chart).Series[name];
                value = series.Points.Where(p => p.AxisLabel == label).Select(p => p.YValues[0]).FirstOrDefault();
            });
            return value;
        }

        /// <summary>The number in a cell of the grid's row whose first cell is the key (0 when there is none).</summary>
        static double Cell(string grid, string key, int column)
        {
            string text = null;
            // Compares the raw Value of cell 0, not its formatted text, so the key must equal the
            // stored value exactly. The first matching row wins.
            App.Ui(() => text = Report.Grid(grid).Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[0].Value) == key)
                .Select(r => Convert.ToString(r.Cells[column].Value)).FirstOrDefault());
            // An empty or missing cell counts as 0. Any other text is parsed with double.Parse
            // under the current culture.
            return string.IsNullOrEmpty(text) ? 0 : double.Parse(text);
        }

        [Fact]
        public void TheBoardAddsTheDaysInputProductionAndShipmentAndTheStocks()
        {
            var s = Report.Sfx();
            var now = DateTime.Now;
            // day matches the daily chart labels, time is the date stored with each inserted row,
            // and month is the key of the material stock table's rows.
            string day = now.ToString("yyyy-MM-dd"), time = now.ToString("yyyy-MM-dd HH:mm"), month = now.ToString("yyyy-MM");
            // The six readings are, in order: input, production and shipment on today's chart, the
            // 고철 rows of the shipment and production tables, and column 2 of this month's row in
            // the material table.
            Func<double[]> read = () => new[] { Column("chartProdDay", day, "투입PCB"), Column("chartProdDay", day, "생산PCB"), Column("chartProdDay", day, "출하PCB"),
                Cell("dGvDashShip", "고철", 1), Cell("dGvDashProd", "고철", 1), Cell("dGvDashMrtl", month, 2) };
            Report.Open("대시보드");
            // Readings are taken before the inserts, because the tables already hold other rows.
            // Only the differences are checked.
            var before = read();
            App.Exec("인천", "INSERT INTO TB_LotinHis (date, lot, label, item, weight, lotinweight, stock, site, lotindate) VALUES (@p0, 'L', @p1, '대시투입', '11', '11', '0', '인천', @p0)", time, "B" + s);
            App.Exec("인천", "INSERT INTO TB_ProductList (plot, date, item, site, fe) VALUES (@p0, @p1, '대시생산', '인천', '13')", "CP" + s, time);
            App.Exec("인천", "INSERT INTO TB_ShipNonBat (customer, date, product, spec, weight, truck, bag, label) VALUES (@p0, @p1, 'PCB', '고철', '17', '트럭', '1', 'L')", "대시출하" + s, time);
            App.Exec("인천", "INSERT INTO TB_ProductSum (item, date, site, fe) VALUES (@p0, @p1, '인천', 19)", "대시재고" + s, time);
            // A null lot-in date marks an intake not yet fed into production, so only its weight
            // of 23 should reach the material stock.
            Report.Intake("인천", time, null, "대시원료" + s, "대시원품" + s, 23, 0);
            // This year's shipments by product, and the months in their calendar order.
            App.Exec("인천", "INSERT INTO TB_Shipment (lot, product, weight, date) VALUES ('L', @p0, '29', @p1)", "대시연간" + s, time);
            // The early month is 2 and the late month 11, shifted to 3 and 12 when the current
            // month is 2 or 11. One label always has a one-digit month and the other a two-digit
            // month.
            int early = now.Month == 2 ? 3 : 2, late = now.Month == 11 ? 12 : 11;
            string earlyMonth = now.ToString("yy") + "년" + early + "월", lateMonth = now.ToString("yy") + "년" + late + "월";
            // Both rows fall on the 15th at 08:00, so each lands inside its month.
            foreach (var date in new[] { new DateTime(now.Year, early, 15), new DateTime(now.Year, late, 15) }.Select(d => d.ToString("yyyy-MM-dd 08:00")))
                App.Exec("인천", "INSERT INTO TB_LotinHis (date, lot, label, item, weight, lotinweight, stock, site, lotindate) VALUES (@p0, 'L', @p1, '대시투입', '1', '1', '0', '인천', @p0)", date, "B" + s);
            Report.Open("대시보드");
            // Expected differences: input 11, production 13, the shipment chart 17, the 고철
            // shipment row 17, the 고철 product stock row 19 and the material stock 23.
            Assert.Equal(new double[] { 11, 13, 17, 17, 19, 23 }, read().Zip(before, (a, b) => a - b));
            Assert.Equal(29, Cell("dGvDashShip", "대시연간" + s, 1));
            // Text order would put "11월" before "2월". Requiring the early month first shows the
            // monthly chart orders points by calendar month.
            App.Ui(() => Assert.Equal(new[] { earlyMonth, lateMonth }, App.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chartProdMonth").Series["투입PCB"].Points
                .Select(p => p.AxisLabel).Where(l => l == earlyMonth || l == lateMonth)));
        }

        [Fact]
        public void TheIntakeChartsAddUpTheDaysWeeksAndMonthsIntakeButNotRegrindWaiting()
        {
            var s = Report.Sfx();
            var now = DateTime.Now;
            // The month label is the two-digit year, "년", the unpadded month and "월", such as
            // "26년3월".
            string day = now.ToString("yyyy-MM-dd"), month = now.ToString("yy") + "년" + now.Month + "월";
            Report.Open("대시보드");
            double dayBefore = Column("chartDay", day), monthBefore = Column("chartMonth", month);
            int weeks = 0;
            // The number of weeks shown before the insert, which the chart may not lose
            // afterwards.
            App.Ui(() => weeks = App.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chartWeek").Series["입고"].Points.Count);

            Report.Intake("인천", now.ToString("yyyy-MM-dd HH:mm"), null, "대시공급" + s, "대시품목" + s, 777, 0);
            // The supplier 재파쇄대기 marks intake waiting to be reground. Its 55 must not be added, so
            // the expected rise is exactly 777.
            Report.Intake("인천", now.ToString("yyyy-MM-dd HH:mm"), null, "재파쇄대기", "대시재파" + s, 55, 0);
            Report.Open("대시보드");

            Assert.Equal(dayBefore + 777, Column("chartDay", day));
            Assert.Equal(monthBefore + 777, Column("chartMonth", month));
            App.Ui(() =>
            {
                var points = App.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chartWeek").Series["입고"].Points;
                // At least one week must be shown, and at least as many as before the insert.
                Assert.True(points.Count >= Math.Max(1, weeks));
                // The last point is the newest week, and its label begins with year, unpadded
                // month and a dash and ends with "주간".
                Assert.StartsWith(now.Year + "-" + now.Month + "-", points.Last().AxisLabel);
                Assert.EndsWith("주간", points.Last().AxisLabel);
            });
        }

        [Fact]
        public void TheSiteButtonShowsTheNextSitesBoard()
        {
            var now = DateTime.Now;
            Report.Intake("TEST", now.ToString("yyyy-MM-dd HH:mm"), null, "대시TEST", "대시TEST품목", 4321, 0);
            try
            {
                Report.Open("대시보드");
                // Reopening the board after BackToIncheon leaves the button showing 인천, so the
                // click must move on to TEST.
                Assert.Equal("인천", App.Get<Button>("btnBoard").Text);
                App.Ui(() => App.Click("btnBoard"));
                Assert.Equal("TEST", Login.gStrSite);
                Assert.Equal("TEST", App.Get<Button>("btnBoard").Text);
                // The expected total is every TEST intake of today, minus the regrind-waiting
                // supplier. ISNULL keeps rows with a null supplier in the sum.
                var today = App.Rows("TEST", "SELECT SUM(CONVERT(int, weight)) FROM TB_Weight WHERE date LIKE @p0 AND ISNULL(supplier, '') != '재파쇄대기'", now.ToString("yyyy-MM-dd") + "%");
                Assert.Equal(Convert.ToDouble(today.Rows[0][0]), Column("chartDay", now.ToString("yyyy-MM-dd")));
            }
            finally { Report.BackToIncheon(); }
        }

        [Fact]
        public void CopyButtonsPutTheChartsAndTablesOnTheClipboard()
        {
            Report.Open("대시보드");
            // The three buttons and three charts must each put an image on the clipboard. The
            // control name is the failure message, so a failing entry names itself.
            foreach (var control in new[] { "button9", "button10", "button11", "chartProdDay", "chartProdWeek", "chartProdMonth" })
            {
                App.Ui(() => Clipboard.Clear());
                App.Ui(() => App.Click(control));
                App.Ui(() => Assert.True(Clipboard.ContainsImage(), control));
            }
            App.Ui(() => App.Click("btnCopyTblSpec"));
            // The spec table's copied text must include its total row, marked 합계.
            Assert.Contains("합계", Report.ClipboardText());
            App.Ui(() => Clipboard.Clear());
            App.Ui(() => App.Click("btnCopyTblShip"));
            Assert.False(string.IsNullOrEmpty(Report.ClipboardText()));
        }
    }

    /// <summary>
    /// Covers the item master: categories and items are registered once, renamed or updated, and
    /// deleted; kind, name and category are required; the list filters; a plain user is refused.
    /// </summary>
    public class ItemMasterTests
    {
        static void Set(string box, string text) => App.Ui(() => App.Get<TextBox>(box).Text = text);
        /// <summary>
        /// Runs a scalar query on 인천 and converts its single value to int. A query returning no
        /// rows throws.
        /// </summary>
        static int Count(string sql, params object[] args) => Convert.ToInt32(App.Rows("인천", sql, args).Rows[0][0]);

        [Fact]
        public void CategoriesAreRegisteredOnceRenamedAndDeleted()
        {
            var s = Report.Sfx();
            Report.Open("기준정보품목");
            // Registering the same name twice must still store one row.
            for (int i = 0; i < 2; i++)
            {
                Set("textMtrlCat", "분류" + s);
                App.Ui(() => App.Click("btnCatReg"));
            }
            Assert.Equal(1, Count("SELECT COUNT(*) FROM TB_CatRawmtrl WHERE name = @p0", "분류" + s));
            Assert.Contains("분류" + s, Report.Text("dGvMrtlCat"));

            Report.ClickRow("dGvMrtlCat", "분류" + s);
            Set("textMtrlCat", "새분류" + s);
            // Renames the selected category to the text in the box; the old name must then be gone
            // from the table.
            App.Ui(() => App.Click("btnCatUpdate"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM TB_CatRawmtrl WHERE name = @p0", "분류" + s));
            Assert.Contains("새분류" + s, Report.Text("dGvMrtlCat"));

            Report.ClickRow("dGvMrtlCat", "새분류" + s);
            App.Ui(() => App.Click("btnCatDel"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM TB_CatRawmtrl WHERE name = @p0", "새분류" + s));
            Assert.DoesNotContain("새분류" + s, Report.Text("dGvMrtlCat"));
        }

        [Fact]
        public void ItemsAreRegisteredOnceUpdatedAndDeleted()
        {
            var s = Report.Sfx();
            Report.Open("기준정보품목");
            Set("tBxCat1", "품목분류" + s);
            Set("tBxName1", "품명" + s);
            Set("tBxSpec1", "스펙");
            Set("tBxUnit1", "kg");
            Set("tBxPrice1", "15");
            Set("tBxLabelHeader", "Q");
            // radioButton6 sets the kind stored as 원자재, checked in the gubun column below.
            App.Ui(() => App.Get<RadioButton>("radioButton6").Checked = true);
            App.Ui(() => App.Click("btnRegProd1"));
            // The second click with unchanged inputs must not add a second row.
            App.Ui(() => App.Click("btnRegProd1"));
            var rows = App.Rows("인천", "SELECT spec, gubun, unit, price, domeinter, label, [use] FROM TB_Rawmtrl WHERE category = @p0 AND name = @p1", "품목분류" + s, "품명" + s);
            Assert.Equal(1, rows.Rows.Count);
            // The stored row must carry spec, kind 원자재, unit kg, price 15, 국내외, label header Q and
            // use Y.
            Assert.Equal(new object[] { "스펙", "원자재", "kg", "15", "국내외", "Q", "Y" }, rows.Rows[0].ItemArray);
            Assert.Contains("품목분류" + s + "\t품명" + s, Report.Text("dGvMtrlProduct"));
            // Items of the same names in another category are neither updated nor deleted.
            foreach (var name in new[] { "품명" + s, "새품명" + s })
                App.Exec("인천", "INSERT INTO TB_Rawmtrl (category, name, price) VALUES (@p0, @p1, '99')", "다른분류" + s, name);

            // Emptying the name first shows that the row click, not leftover input, fills the box
            // checked next.
            Set("tBxName1", "");
            Report.ClickRow("dGvMtrlProduct", "품명" + s, 1);
            Assert.Equal("품명" + s, App.Get<TextBox>("tBxName1").Text);
            Set("tBxName1", "새품명" + s);
            Set("tBxPrice1", "20");
            // radioButton4 changes the kind to 반제품, stored together with the new price of 20.
            App.Ui(() => App.Get<RadioButton>("radioButton4").Checked = true);
            App.Ui(() => App.Click("btnUpdProd1"));
            rows = App.Rows("인천", "SELECT gubun, price FROM TB_Rawmtrl WHERE category = @p0 AND name = @p1", "품목분류" + s, "새품명" + s);
            Assert.Equal(new object[] { "반제품", "20" }, rows.Rows[0].ItemArray);

            Report.ClickRow("dGvMtrlProduct", "새품명" + s, 1);
            App.Ui(() => App.Click("btnDelProd1"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM TB_Rawmtrl WHERE category = @p0", "품목분류" + s));
            Assert.DoesNotContain("새품명" + s, Report.Text("dGvMtrlProduct"));
            rows = App.Rows("인천", "SELECT name, price FROM TB_Rawmtrl WHERE category = @p0 ORDER BY name", "다른분류" + s);
            // The rows of another category with the same names keep price 99 after the update and
            // delete. Sorted by name, they are listed in order.
            Assert.Equal(new[] { "새품명" + s + " 99", "품명" + s + " 99" }, rows.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
        }

        [Fact]
        public void AnItemNeedsACategoryANameAndAKind()
        {
            var s = Report.Sfx();
            Report.Open("기준정보품목");
            Set("tBxCat1", "");
            Set("tBxName1", "빈칸" + s);
            // An empty category is rejected first, before the name is looked at.
            Assert.Contains(App.Shown(() => App.Click("btnRegProd1")), m => m.Contains("분류를 먼저 선택해주세요"));
            Set("tBxCat1", "빈칸분류" + s);
            // A single space counts as no name.
            Set("tBxName1", " ");
            Assert.Contains(App.Shown(() => App.Click("btnRegProd1")), m => m.Contains("품명을 입력해 주세요"));
            Set("tBxName1", "빈칸" + s);
            App.Ui(() => { foreach (var r in App.Get<GroupBox>("gBxGubun1").Controls.OfType<RadioButton>()) r.Checked = false; });
            Assert.Contains(App.Shown(() => App.Click("btnRegProd1")), m => m.Contains("제품 구분을 해주세요"));
            // None of the three refused clicks may have stored a row.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM TB_Rawmtrl WHERE category = @p0", "빈칸분류" + s));
            // Leaves a kind selected again, so later tests can register without setting one.
            App.Ui(() => App.Get<RadioButton>("radioButton5").Checked = true);
        }

        [Fact]
        public void TheListFiltersByCategoryAndByTheInUseFlag()
        {
            var s = Report.Sfx();
            App.Exec("인천", "INSERT INTO TB_CatRawmtrl (name) VALUES (@p0)", "거래분류" + s);
            App.Exec("인천", "INSERT INTO TB_Rawmtrl (category, name, gubun, domeinter, [use]) VALUES (@p0, @p1, '원자재', '국내외', 'Y')", "거래분류" + s, "거래품명" + s);
            App.Exec("인천", "INSERT INTO TB_Rawmtrl (category, name, gubun, domeinter, [use]) VALUES (@p0, @p1, '원자재', '국내외', 'N')", "다른분류" + s, "다른품명" + s);
            Report.Open("기준정보품목");
            // Clicking a category limits the list to its items. The other category's item must
            // disappear.
            Report.ClickRow("dGvMrtlCat", "거래분류" + s);
            var list = Report.Text("dGvMtrlProduct");
            Assert.Contains("거래품명" + s, list);
            Assert.DoesNotContain("다른품명" + s, list);
            // btnInit100 lifts the category filter and lists both items again.
            App.Ui(() => App.Click("btnInit100"));
            list = Report.Text("dGvMtrlProduct");
            Assert.Contains("거래품명" + s, list);
            Assert.Contains("다른품명" + s, list);
            try
            {
                Report.ClickRow("dGvMtrlProduct", "거래품명" + s, 1);
                App.Ui(() => App.Click("btnNonUse2"));
                Assert.Equal("N", App.Rows("인천", "SELECT [use] FROM TB_Rawmtrl WHERE name = @p0", "거래품명" + s).Rows[0][0]);
                list = Report.Text("dGvMtrlProduct");
                Assert.Contains("거래품명" + s, list);
                Assert.Contains("다른품명" + s, list);
                // After marking not in use, the list shows only rows ending in N. The other item
                // was stored with N, so it remains.
                Assert.All(list.Split('\n'), r => Assert.EndsWith("\tN", r));

                Report.ClickRow("dGvMtrlProduct", "거래품명" + s, 1);
                App.Ui(() => App.Click("btnUse2"));
                Assert.Equal("Y", App.Rows("인천", "SELECT [use] FROM TB_Rawmtrl WHERE name = @p0", "거래품명" + s).Rows[0][0]);
                list = Report.Text("dGvMtrlProduct");
                Assert.Contains("거래품명" + s, list);
                // After marking in use again, the list keeps only in-use rows, so the N item drops
                // out.
                Assert.DoesNotContain("다른품명" + s, list);
            }
            finally
            {
                // Clears both use filter boxes so that later tests see the list without them.
                App.Ui(() => { App.Get<CheckBox>("cBxUse2").Checked = false; App.Get<CheckBox>("cBxNonUse2").Checked = false; });
            }
        }

        [Fact]
        public void APlainUserMayNotChangeItemsOrCategoriesOnAWorkSite()
        {
            var s = Report.Sfx();
            App.Exec("인천", "INSERT INTO TB_CatRawmtrl (name) VALUES (@p0)", "있는분류" + s);
            App.Exec("인천", "INSERT INTO TB_Rawmtrl (category, name, gubun, price, domeinter, [use]) VALUES (@p0, @p1, '원자재', '5', '국내외', 'Y')", "있는분류" + s, "있는품명" + s);
            Report.Open("기준정보품목");
            Report.ClickRow("dGvMrtlCat", "있는분류" + s);
            Report.ClickRow("dGvMtrlProduct", "있는품명" + s, 1);
            Set("textMtrlCat", "권한분류" + s);
            Set("tBxName1", "권한품명" + s);
            Set("tBxPrice1", "9");
            // Every change button of the page, on categories, items and use flags, is tried as a
            // plain user.
            var buttons = new[] { "btnCatReg", "btnCatUpdate", "btnCatDel", "btnRegProd1", "btnUpdProd1", "btnDelProd1", "btnUse2", "btnNonUse2" };
            var shown = Report.AsUser(() => { foreach (var b in buttons) App.Click(b); });
            // Exactly one refusal message per button: none may skip the check or show it twice.
            Assert.Equal(buttons.Length, shown.Count(m => m.Contains("권한이 없습니다")));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM TB_CatRawmtrl WHERE name = @p0", "권한분류" + s));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM TB_CatRawmtrl WHERE name = @p0", "있는분류" + s));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM TB_Rawmtrl WHERE name = @p0", "권한품명" + s));
            // The existing item keeps price 5 and use Y, and neither the new category nor the new
            // item exists.
            Assert.Equal(new object[] { "5", "Y" }, App.Rows("인천", "SELECT price, [use] FROM TB_Rawmtrl WHERE name = @p0", "있는품명" + s).Rows[0].ItemArray);
        }
    }

    /// <summary>
    /// Covers the customer master: customers are added once, renamed, deleted and cleared; the use
    /// flag and list filter; the required kind; plain users refused on 인천 but allowed on TEST.
    /// </summary>
    public class CustomerMasterTests
    {
        static void Set(string box, string text) => App.Ui(() => App.Get<TextBox>(box).Text = text);
        /// <summary>
        /// Returns all rows of that name, so Count checks duplicates and [0] reads president, kind
        /// and use flag.
        /// </summary>
        static DataRowCollection Customer(string name) =>
            App.Rows("인천", "SELECT president, gubun, [use] FROM TB_Customer WHERE customer = @p0", name).Rows;

        [Fact]
        public void CustomersAreAddedOnceRenamedDeletedAndTheInputsCleared()
        {
            var s = Report.Sfx();
            Report.Open("기준정보고객");
            Set("tBxCusName", "고객" + s);
            Set("tBxCusBoss", "대표" + s);
            // radioButton7 is stored as the kind 매입처.
            App.Ui(() => App.Get<RadioButton>("radioButton7").Checked = true);
            App.Ui(() => App.Click("btnCusAdd"));
            App.Ui(() => App.Click("btnCusAdd"));
            Assert.Equal(1, Customer("고객" + s).Count);
            Assert.Equal(new object[] { "대표" + s, "매입처", "Y" }, Customer("고객" + s)[0].ItemArray);
            Assert.Contains("고객" + s + "\t대표" + s + "\t매입처", Report.Text("dGvAllCus"));
            // A new customer is listed under 거래 (in use).
            App.Ui(() => { App.Get<CheckBox>("cBxUse").Checked = true; App.Click("btnInquiry"); });
            try { Assert.Contains("고객" + s + "\t대표" + s + "\t매입처", Report.Text("dGvAllCus")); }
            finally { App.Ui(() => App.Get<CheckBox>("cBxUse").Checked = false); }

            Set("tBxCusName", "");
            // Selecting the other kind before the row click shows the click sets the kind back
            // from the row.
            App.Ui(() => App.Get<RadioButton>("radioButton8").Checked = true);
            Report.ClickRow("dGvAllCus", "고객" + s);
            Assert.Equal("고객" + s, App.Get<TextBox>("tBxCusName").Text);
            Assert.True(App.Get<RadioButton>("radioButton7").Checked);

            // An empty name renames nothing.
            Set("tBxCusName", "");
            // With an empty name the rename is refused and the customer keeps its name.
            App.Ui(() => App.Click("btnCusUpd"));
            Assert.Equal(1, Customer("고객" + s).Count);

            Set("tBxCusName", "새고객" + s);
            App.Ui(() => App.Click("btnCusUpd"));
            Assert.Equal(0, Customer("고객" + s).Count);
            // The rename keeps the president.
            Assert.Equal("대표" + s, Customer("새고객" + s)[0][0]);

            Report.ClickRow("dGvAllCus", "새고객" + s);
            App.Ui(() => App.Click("btnCusDel"));
            Assert.Equal(0, Customer("새고객" + s).Count);
            Assert.DoesNotContain("새고객" + s, Report.Text("dGvAllCus"));

            // btnCusInit must empty both the name and the president boxes.
            App.Ui(() => App.Click("btnCusInit"));
            Assert.Equal("", App.Get<TextBox>("tBxCusName").Text);
            Assert.Equal("", App.Get<TextBox>("tBxCusBoss").Text);
        }

        [Fact]
        public void ACustomerIsMarkedNotInUseAndInUseAndTheListFiltersOnIt()
        {
            var s = Report.Sfx();
            App.Exec("인천", "INSERT INTO TB_Customer (customer, president, gubun, [use]) VALUES (@p0, '대표', '매출처', 'Y')", "거래고객" + s);
            Report.Open("기준정보고객");
            try
            {
                Report.ClickRow("dGvAllCus", "거래고객" + s);
                App.Ui(() => App.Click("btnNonUse"));
                Assert.Equal("N", Customer("거래고객" + s)[0][2]);
                var list = Report.Text("dGvAllCus");
                Assert.Contains("거래고객" + s, list);
                // After marking not in use, the list shows only rows ending in N.
                Assert.All(list.Split('\n'), r => Assert.EndsWith("\tN", r));

                Report.ClickRow("dGvAllCus", "거래고객" + s);
                App.Ui(() => App.Click("btnUse"));
                Assert.Equal("Y", Customer("거래고객" + s)[0][2]);

                // With the not-in-use filter on, the customer marked in use again must not be
                // listed.
                App.Ui(() => { App.Get<CheckBox>("cBxUse").Checked = false; App.Get<CheckBox>("cBxNonUse").Checked = true; });
                App.Ui(() => App.Click("btnInquiry"));
                Assert.DoesNotContain("거래고객" + s, Report.Text("dGvAllCus"));
            }
            finally
            {
                App.Ui(() => { App.Get<CheckBox>("cBxUse").Checked = false; App.Get<CheckBox>("cBxNonUse").Checked = false; });
            }
        }

        [Fact]
        public void APlainUserMayNotRenameDeleteClearOrMarkCustomersOnAWorkSite()
        {
            var s = Report.Sfx();
            App.Exec("인천", "INSERT INTO TB_Customer (customer, president, gubun, [use]) VALUES (@p0, '대표', '매입처', 'Y')", "권한고객" + s);
            Report.Open("기준정보고객");
            Report.ClickRow("dGvAllCus", "권한고객" + s);
            Set("tBxCusName", "권한새이름" + s);
            // Every change button except add is tried as a plain user; adding is covered in its
            // own test.
            var buttons = new[] { "btnCusUpd", "btnCusDel", "btnCusInit", "btnUse", "btnNonUse" };
            var shown = Report.AsUser(() => { foreach (var b in buttons) App.Click(b); });
            Assert.Equal(buttons.Length, shown.Count(m => m.Contains("권한이 없습니다")));
            Assert.Equal(new object[] { "대표", "매입처", "Y" }, Customer("권한고객" + s)[0].ItemArray);
            Assert.Equal(0, Customer("권한새이름" + s).Count);
            // The refused clear button must leave the typed name in the box.
            Assert.Equal("권한새이름" + s, App.Get<TextBox>("tBxCusName").Text);
        }

        [Fact]
        public void AddingNeedsAKindAndAnAdminOnAWorkSiteButAnyUserOnTest()
        {
            var s = Report.Sfx();
            Report.Open("기준정보고객");
            Set("tBxCusName", "구분없음" + s);
            // Clearing both kind buttons makes add refuse for the missing kind before any rights
            // check.
            App.Ui(() => { App.Get<RadioButton>("radioButton7").Checked = false; App.Get<RadioButton>("radioButton8").Checked = false; });
            Assert.Contains(App.Shown(() => App.Click("btnCusAdd")), m => m.Contains("매입처/매출처를 선택 해주세요"));
            App.Ui(() => App.Get<RadioButton>("radioButton8").Checked = true);
            // With a kind chosen, a plain user on 인천 is refused.
            Assert.Contains(Report.AsUser(() => App.Click("btnCusAdd")), m => m.Contains("권한이 없습니다"));
            Assert.Equal(0, Customer("구분없음" + s).Count);
            // On TEST a plain user may.
            Login.connectDB("TEST");
            Login.gStrSite = "TEST";
            // On TEST no message at all may appear, neither a refusal nor an error.
            try { Assert.Empty(Report.AsUser(() => App.Click("btnCusAdd"))); }
            finally { Report.BackToIncheon(); }
            // The row is counted on TEST, where the add went.
            Assert.Equal(1, App.Rows("TEST", "SELECT COUNT(*) FROM TB_Customer WHERE customer = @p0", "구분없음" + s).Rows[0][0]);
        }
    }

    /// <summary>
    /// Checks that the main tab control's pages open and lay out their visible controls within the
    /// page.
    /// </summary>
    public class PageTests
    {
        [Fact]
        public void EveryPageOpensWithItsControlsInsideThePage()
        {
            var tab = App.Get<TabControl>("tabControl");
            int pages = 0;
            App.Ui(() => pages = tab.TabPages.Count);
            // The page count is fixed at 27, so adding or removing a page must change this number.
            Assert.Equal(27, pages);
            for (int i = 0; i < pages; i++)
            {
                // A copy for the closure: the for loop's i is one shared variable, so a lambda run
                // later could otherwise see a changed value.
                int index = i;
                // Selecting through App.Shown collects any message a page's loader shows, instead
                // of leaving it to block.
                App.Shown(() => tab.SelectedIndex = index);
                App.Ui(() =>
                {
                    var page = tab.SelectedTab;
                    var shown = page.Controls.Cast<Control>().Where(c => c.Visible).ToList();
                    Assert.True(shown.Count > 0, page.Text + " shows no controls");
                    foreach (var c in shown)
                        Assert.True(page.ClientRectangle.Contains(c.Bounds), page.Text + ": " + c.Name + " " + c.Bounds + " lies outside the page");
                });
            }
        }
    }
}
