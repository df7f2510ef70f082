using System;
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
        static int next;
        /// <summary>A suffix that makes a test's names its own.</summary>
        public static string Sfx() => DateTime.Now.ToString("HHmmss") + (++next);

        /// <summary>An intake row: received on inDate, partly fed into production on lotinDate.</summary>
        public static void Intake(string site, string inDate, string lotinDate, string supplier, string item, int weight, int lotin)
        {
            App.Main.GetType(); // the stand-ins start with the program
            App.Exec(site, "INSERT INTO TB_Weight (date, site, lot, label, supplier, item, weight, stock, lotinweight, price, lotindate, direct, process) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, '10', @p9, 'N', 'S')",
                inDate, site, "L" + item, "B" + item, supplier, item, weight.ToString(), (weight - lotin).ToString(), lotin.ToString(), lotinDate);
        }

        public static DataGridView Grid(string name) => App.Get<DataGridView>(name);

        /// <summary>The grid's cells as text, one line a row, cells separated by tabs.</summary>
        public static string Text(string grid)
        {
            string text = null;
            App.Ui(() => text = string.Join("\n", Grid(grid).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("\t", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue))))));
            return text;
        }

        /// <summary>Selects the first row whose first cells hold the text, as a user's click would, and clicks the grid.</summary>
        public static void ClickRow(string grid, string text, int cell = 0)
        {
            App.Ui(() =>
            {
                var g = Grid(grid);
                var row = g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[cell].FormattedValue).Contains(text));
                g.ClearSelection();
                row.Selected = true;
            });
            App.Ui(() => App.Click(grid));
        }

        /// <summary>Answers the next SaveFileDialog with the path and its save button.</summary>
        public static void SaveAs(string path)
        {
            App.OnForm["DialogForm"] = f =>
            {
                var dialog = App.Field(f, "owner");
                const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(dialog)).Text = path;
                App.Click(typeof(FileDialog).GetField("openSaveButton", any).GetValue(dialog));
            };
        }

        public static string ClipboardText()
        {
            string text = null;
            App.Ui(() => text = Clipboard.GetText());
            return text;
        }

        /// <summary>Runs the action as a plain user on 인천 and returns the messages shown.</summary>
        public static System.Collections.Generic.List<string> AsUser(Action action)
        {
            Login.mng_id = "user";
            try { return App.Shown(action); }
            finally { Login.mng_id = "admin"; }
        }

        public static void BackToIncheon()
        {
            Login.connectDB("인천");
            Login.gStrSite = "인천";
        }
    }

    public class ProductionStatusTests
    {
        [Fact]
        public void ClickingADayShowsItsRawStockAndInput()
        {
            var s = Report.Sfx();
            Report.Intake("인천", "2026-10-05 09:00", "2026-10-05 10:00", "현황공급" + s, "현황품목" + s, 900, 300);
            App.Ui(() => App.Click("btnDayProd"));
            Report.ClickRow("dGvRpt", "2026-10-05");

            Assert.Contains("현황품목" + s + "\t900\t300\t600", Report.Text("dGvRptProdRawStock"));
            Assert.Contains("현황공급" + s + "\t현황품목" + s + "\t300", Report.Text("dGvRptProdRaw"));
        }

        [Fact]
        public void TheWeeklyListShowsTheWeekAndItsInput()
        {
            var s = Report.Sfx();
            Report.Intake("인천", "2025-06-11 09:00", "2025-06-11 10:00", "주간공급" + s, "주간품목" + s, 800, 250);
            try
            {
                App.Ui(() => App.Click("btnWeekProd"));
                var week = Report.Text("dGvRpt").Split('\n').First(r => string.CompareOrdinal(r.Split('\t')[1], "2025-06-11") <= 0 && string.CompareOrdinal(r.Split('\t')[2], "2025-06-11") >= 0);
                Assert.StartsWith("06월", week);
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
            App.Ui(() => App.Click("btnDayProd"));
            Report.ClickRow("dGvRpt", "2026-10-06");
            var path = Path.Combine(App.Work, "생산일지" + s + ".docx");
            Report.SaveAs(path);
            App.Shown(() => App.Click("btnSaveToWord"));

            var text = File.ReadAllText(path);
            Assert.Contains("[생산일지] 2026-10-06", text);
            Assert.Contains("[원자재 재고]", text);
            Assert.Contains("워드품목" + s + "\t700\t200\t500", text);
            Assert.Contains("워드공급" + s + "\t워드품목" + s + "\t200", text);
        }

        [Fact]
        public void TheWordReportWantsADayFirst()
        {
            App.Ui(() => App.Click("btnDayProd"));
            App.Ui(() => Report.Grid("dGvRpt").ClearSelection());
            Assert.Contains(App.Shown(() => App.Click("btnSaveToWord")), m => m.Contains("날자를 선택(클릭)해 주세요"));
        }

        [Fact]
        public void CopyPutsTheRawStockOnTheClipboard()
        {
            var s = Report.Sfx();
            Report.Intake("인천", "2026-10-07 09:00", "2026-10-07 10:00", "복사공급" + s, "복사품목" + s, 600, 100);
            App.Ui(() => App.Click("btnDayProd"));
            Report.ClickRow("dGvRpt", "2026-10-07");
            App.Ui(() => App.Click("btnCopyDailyMtrlStock"));
            Assert.Contains("복사품목" + s, Report.ClipboardText());
        }

        [Fact]
        public void TheSiteButtonSwitchesToTheNextSiteAndListsItsDays()
        {
            Report.Intake("TEST", "2024-02-29 09:00", "2024-02-29 10:00", "사이트공급", "사이트품목", 100, 0);
            try
            {
                App.Ui(() => App.Get<Button>("btnProdDaily").Text = "인천");
                App.Ui(() => App.Click("btnProdDaily"));
                Assert.Equal("TEST", Login.gStrSite);
                Assert.Equal("TEST", App.Get<Button>("btnProdDaily").Text);
                Assert.Contains("2024-02-29", Report.Text("dGvRpt"));
            }
            finally
            {
                Report.BackToIncheon();
                App.Ui(() => App.Get<Button>("btnProdDaily").Text = "인천");
            }
        }
    }

    public class ProductionJournalTests
    {
        [Fact]
        public void ClickingADayShowsTheIntakePerSupplierAndItem()
        {
            var s = Report.Sfx();
            Report.Intake("인천", "2026-10-08 09:00", "2026-10-08 10:00", "일지공급" + s, "일지품목" + s, 500, 100);
            App.Ui(() => App.Click("btnDailyRpt"));
            Report.ClickRow("dGvRptDate", "2026-10-08");

            Assert.Contains("2026-10-08\t일지공급" + s + "\tL일지품목" + s + "\t500\t100\t400\t1", Report.Text("dGvRptCus"));
            Assert.Contains("일지공급" + s + "\t일지품목" + s + "\t500\t100\t400\t1", Report.Text("dGvRptItems"));
        }

        [Fact]
        public void ClickingAWeekShowsTheIntakeOfThatWeek()
        {
            var s = Report.Sfx();
            Report.Intake("인천", "2025-07-09 09:00", "2025-07-09 10:00", "일지주간" + s, "일지주품" + s, 400, 0);
            try
            {
                // The status screen's week list has no selection: the journal reads its own.
                App.Ui(() => Report.Grid("dGvRpt").ClearSelection());
                App.Ui(() => App.Click("btnWeeklyRpt"));
                var week = Report.Text("dGvRptDate").Split('\n').First(r => string.CompareOrdinal(r.Split('\t')[1], "2025-07-09") <= 0 && string.CompareOrdinal(r.Split('\t')[2], "2025-07-09") >= 0);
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
            App.Shown(() => App.Click("btnSaveRpt"));

            var text = File.ReadAllText(path);
            Assert.Contains("2026-10-09", text.Split('\n')[0]);
            Assert.Contains("[일일생산량]", text);
            Assert.Contains("[직출하량]", text);
            Assert.Contains("일지워품" + s + "\t300\t100\t200", text);
        }

        [Fact]
        public void CopyPutsTheDaysIntakeOnTheClipboard()
        {
            var s = Report.Sfx();
            Report.Intake("인천", "2026-10-10 09:00", "2026-10-10 10:00", "일지복사" + s, "일지복품" + s, 200, 0);
            App.Ui(() => App.Click("btnDailyRpt"));
            Report.ClickRow("dGvRptDate", "2026-10-10");
            App.Ui(() => App.Click("btnCopyDailyInput"));
            Assert.Contains("일지복사" + s, Report.ClipboardText());
        }
    }

    public class DashboardTests
    {
        /// <summary>The value of the chart's "입고" column whose label is the given period (0 when there is none).</summary>
        static double Column(string chart, string label)
        {
            double value = 0;
            App.Ui(() =>
            {
                var series = App.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(chart).Series["입고"];
                value = series.Points.Where(p => p.AxisLabel == label).Select(p => p.YValues[0]).FirstOrDefault();
            });
            return value;
        }

        static void OpenBoard()
        {
            App.Select("기준정보고객");
            App.Select("대시보드");
        }

        [Fact]
        public void TheIntakeChartsAddUpTheDaysWeeksAndMonthsIntakeButNotRegrindWaiting()
        {
            var s = Report.Sfx();
            var now = DateTime.Now;
            string day = now.ToString("yyyy-MM-dd"), month = now.ToString("yy") + "년" + now.Month + "월";
            OpenBoard();
            double dayBefore = Column("chartDay", day), monthBefore = Column("chartMonth", month);
            int weeks = 0;
            App.Ui(() => weeks = App.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chartWeek").Series["입고"].Points.Count);

            Report.Intake("인천", now.ToString("yyyy-MM-dd HH:mm"), null, "대시공급" + s, "대시품목" + s, 777, 0);
            Report.Intake("인천", now.ToString("yyyy-MM-dd HH:mm"), null, "재파쇄대기", "대시재파" + s, 55, 0);
            OpenBoard();

            Assert.Equal(dayBefore + 777, Column("chartDay", day));
            Assert.Equal(monthBefore + 777, Column("chartMonth", month));
            App.Ui(() =>
            {
                var points = App.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chartWeek").Series["입고"].Points;
                Assert.True(points.Count >= Math.Max(1, weeks));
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
                OpenBoard();
                Assert.Equal("인천", App.Get<Button>("btnBoard").Text);
                App.Ui(() => App.Click("btnBoard"));
                Assert.Equal("TEST", Login.gStrSite);
                Assert.Equal("TEST", App.Get<Button>("btnBoard").Text);
                var today = App.Rows("TEST", "SELECT SUM(CONVERT(int, weight)) FROM TB_Weight WHERE date LIKE @p0 AND supplier != '재파쇄대기'", now.ToString("yyyy-MM-dd") + "%");
                Assert.Equal(Convert.ToDouble(today.Rows[0][0]), Column("chartDay", now.ToString("yyyy-MM-dd")));
            }
            finally { Report.BackToIncheon(); }
        }

        [Fact]
        public void CopyButtonsPutTheChartsAndTablesOnTheClipboard()
        {
            OpenBoard();
            foreach (var button in new[] { "button9", "button10", "button11" })
            {
                App.Ui(() => Clipboard.Clear());
                App.Ui(() => App.Click(button));
                App.Ui(() => Assert.True(Clipboard.ContainsImage(), button));
            }
            App.Ui(() => App.Click("btnCopyTblSpec"));
            Assert.Contains("합계", Report.ClipboardText());
            App.Ui(() => Clipboard.Clear());
            App.Ui(() => App.Click("btnCopyTblShip"));
            Assert.False(string.IsNullOrEmpty(Report.ClipboardText()));
        }
    }
}
