// Tests of the intake screens: 입고예정 (invoices), 입고등록 (weighing with label, photo and scale),
// 입고내역 (intake history) and 원자재 (raw-material stock), driven through the main form's controls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DORDENOR.Tests
{
    /// <summary>
    /// Shared helpers for the intake tests. Each one works through the main form's controls and the
    /// test database via App, and every control access runs inside App.Ui. Helpers that change the
    /// signed-in user, site or connection put them back in a finally block, so the admin on 인천 is
    /// the state every test starts from.
    /// </summary>
    static class Intake
    {
        /// <summary>
        /// Shared by every caller of U and bumped with Interlocked.Increment. Two calls in the same
        /// second still get different suffixes, for example 1030051 and 1030052 at 10:30:05.
        /// </summary>
        static int counter;
        /// <summary>A suffix that makes names unique within the run.</summary>
        public static string U() => DateTime.Now.ToString("HHmmss") + Interlocked.Increment(ref counter);
        /// <summary>
        /// Today's date as yyyy-MM-dd. This is the same prefix the stored date columns start with,
        /// so tests compare it with StartsWith or glue a time after it.
        /// </summary>
        public static string Today => DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>Selects a tab, or runs its loader again when it is already selected.</summary>
        public static void Open(string tab) => App.Ui(() =>
        {
            // Selecting the tab that is already shown raises no SelectedIndexChanged in WinForms.
            // In that case the handler is called directly, so the tab's grids are reloaded either
            // way.
            var control = App.Get<TabControl>("tabControl");
            if (control.SelectedTab == App.Get<TabPage>(tab)) App.Call("tabControl_SelectedIndexChanged", control, EventArgs.Empty);
            else App.Select(tab);
        });

        /// <summary>A tab's site button goes 인천 → TEST → 충주 → 인천, each on its own server and catalog.</summary>
        public static void SiteButtonCycles(string tab, string button)
        {
            // The tab is opened first, so the button being clicked belongs to a loaded page.
            Open(tab);
            try
            {
                // Each entry records the button caption, Login.gStrSite and the catalog of
                // Login.Conn. An entry such as TEST/TEST/TEST shows that all three moved together.
                var sites = new List<string>();
                // Three clicks make one full turn, from 인천 through TEST and 충주 back to 인천. The
                // last entry and the DataSource check prove the turn ends on the 인천 server.
                for (int i = 0; i < 3; i++)
                    App.Ui(() => { App.Click(button); sites.Add(Text(button) + "/" + Login.gStrSite + "/" + Login.Conn.Database); });
                Assert.Equal(new[] { "TEST/TEST/TEST", "충주/충주/VELVIVIO", "인천/인천/VELVIVIO" }, sites);
                // Catalog names alone cannot tell 인천 from 충주, since both are VELVIVIO. The server
                // name is therefore compared with App.Servers as well.
                Assert.Equal(App.Servers["인천"], Login.Conn.DataSource);
            }
            finally { Login.connectDB("인천"); Login.gStrSite = "인천"; }
        }

        /// <summary>
        /// Writes a private instance field of the main form (AlfaOmega) through reflection. Tests
        /// use it to set gStrRtsp and gStrRtsp2 and then clear them in a finally.
        /// </summary>
        public static void Field(string name, object value) =>
            typeof(AlfaOmega).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(App.Main, value);

        /// <summary>
        /// Sets Text on any control found by name. A TextBox that raises TextChanged, such as
        /// tBxSack, reacts just as it would to typing.
        /// </summary>
        public static void Set(string box, string text) => App.Get<Control>(box).Text = text;
        public static string Text(string box) => App.Get<Control>(box).Text;

        /// <summary>
        /// Leaves out the grid's blank new-row placeholder, so counts and Single/Last calls see
        /// only data rows.
        /// </summary>
        public static List<DataGridViewRow> Rows(string grid) =>
            App.Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();

        /// <summary>
        /// Uses FormattedValue, so assertions compare what the user sees, for example "11,000"
        /// rather than 11000.
        /// </summary>
        public static string Cell(DataGridViewRow row, int i) => row.Cells[i].FormattedValue?.ToString();

        /// <summary>Selects the first row of the grid whose cell i holds the value.</summary>
        public static void Pick(string grid, int i, string value)
        {
            // ClearSelection comes first so exactly one row ends up selected. Pick raises no click
            // event; tests that need the click handler call App.Click on the grid afterwards.
            // First throws when no row matches.
            var g = App.Get<DataGridView>(grid);
            g.ClearSelection();
            Rows(grid).First(r => Cell(r, i) == value).Selected = true;
        }

        /// <summary>Answers the next Selector: searches the name and presses 선택.</summary>
        public static void Choose(string name) => App.OnForm["Selector"] = f =>
        {
            ((TextBox)App.Field(f, "tBxSearch")).Text = name;
            // This handler is registered before the click that opens the Selector. The form is
            // answered as soon as it appears, and the Selector's own OK handler passes the chosen
            // name back to the main form.
            App.Click(App.Field(f, "btnOk"));
        };

        /// <summary>Answers the next SaveFileDialog with the path.</summary>
        public static void SaveAs(string path) => App.OnForm["DialogForm"] = f =>
        {
            // The save dialog is hosted in a form named DialogForm whose owner field holds the
            // FileDialog. Its private file-name box and save button are then reached through
            // reflection on FileDialog.
            var dialog = (FileDialog)App.Field(f, "owner");
            // The const is reused for both GetField lookups below.
            const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic;
            ((Control)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(dialog)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", any).GetValue(dialog)).PerformClick();
        };

        /// <summary>Runs the action signed in as another user on the given site name, then as admin on 인천 again.</summary>
        public static List<string> As(string user, string site, Action action)
        {
            // The finally block restores admin on 인천 even when the action or App.Shown throws, so
            // a failing permission test does not leave later tests signed in as someone else.
            try
            {
                // Only the user id and site name change here; the database connection stays on 인천.
                // The permission checks therefore depend on mng_id and gStrSite alone.
                Login.mng_id = user;
                Login.gStrSite = site;
                // Returns the messages shown while the action ran. Callers look in this list for
                // texts such as 권한이 없습니다.
                return App.Shown(action);
            }
            finally
            {
                // Admin is the user every test starts as; the finally block puts it back.
                Login.mng_id = "admin";
                Login.gStrSite = "인천";
            }
        }

        public static void Seed(string date, string lot, string label, string supplier, string item, int weight, int stock, string price = "1000", string site = "인천", byte[] photo = null) =>
            App.Exec("인천", "INSERT INTO TB_Weight (date, site, lot, label, supplier, item, weight, stock, lotinweight, price, photo, photo2) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p10)",
                date, site, lot, label, supplier, item, weight.ToString(), stock.ToString(), (weight - stock).ToString(), price, (object)photo ?? DBNull.Value);

        /// <summary>
        /// Builds a small PNG that tests can recognise after a round trip through the database and
        /// the picture boxes by its width of 8.
        /// </summary>
        public static byte[] Png()
        {
            // Both the bitmap and the stream are disposed when the method returns. ToArray copies
            // the bytes out before that happens.
            using (var bitmap = new Bitmap(8, 8))
            using (var ms = new MemoryStream())
            {
                // The graphics object is disposed before Save, so the red fill is complete in the
                // bitmap that gets encoded.
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.Red);
                bitmap.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }

    /// <summary>
    /// Tests of the 입고예정 tab: registering, editing and deleting invoices, the permission checks,
    /// searching, and the container comparison against weighed bags.
    /// </summary>
    public class InvoiceTests
    {
        /// <summary>
        /// Fills every invoice input in one UI call. The date is always today, so stored dates
        /// start with Intake.Today. An hour that is not in the combo's items leaves it without a
        /// valid selection, which is how the missing-hour case is built.
        /// </summary>
        static void Fill(string sup, string item, string inv, string cont, string hour, string plt, string gross, string net, string usd, string krw, string exch) => App.Ui(() =>
        {
            App.Get<DateTimePicker>("dTpInvoice").Value = DateTime.Today;
            Intake.Set("tBxInvoiceSup", sup);
            Intake.Set("tBxInvoiceItem", item);
            Intake.Set("tBxInvoicenum", inv);
            Intake.Set("tBxInvoiceCont", cont);
            App.Get<ComboBox>("cBxHours").SelectedItem = hour;
            Intake.Set("tBxInvoicePlt", plt);
            Intake.Set("tBxInvoiceGross", gross);
            Intake.Set("tBxInvoiceNet", net);
            Intake.Set("tBxInvoiceUsd", usd);
            Intake.Set("tBxInvoiceKrw", krw);
            Intake.Set("tBxExchange", exch);
        });

        /// <summary>
        /// Inserts a stored invoice with lot '0', 10 pallets, gross 12000 and krw 5000. adate is
        /// '2025-01-01' and rpallet is 3, so tests can see whether an edit resets them. The date is
        /// today at 09:00.
        /// </summary>
        static void SeedInvoice(string inv, string item, string sup, int net, string regdate) =>
            App.Exec("인천", "INSERT INTO TB_Invoice (date, invoice, container, lot, item, supplier, pallet, gross, net, usd, exchange, krw, avgdiff, regdate, adate, rpallet) " +
                "VALUES (@p0, @p1, 'CONT1', '0', @p2, @p3, 10, 12000, @p4, 0, 0, 5000, 0, @p5, '2025-01-01', 3)",
                Intake.Today + " 09:00", inv, item, sup, net, regdate);

        /// <summary>Loads all invoices and clicks the row of the invoice and item, as the user picks it.</summary>
        static void PickInvoice(string inv, string item) => App.Ui(() =>
        {
            // Loads the whole invoice list first, so the seeded invoice is in the grid whatever
            // filter was on before.
            App.Click("btnInvoiceTotal");
            var g = App.Get<DataGridView>("dGvInvoice");
            g.ClearSelection();
            // Column 3 holds the invoice number and column 2 the item. One invoice can carry
            // several items, so both are matched.
            Intake.Rows("dGvInvoice").First(r => Intake.Cell(r, 3) == inv && Intake.Cell(r, 2) == item).Selected = true;
            // The click raises the grid's click handler, which copies the selected row into the
            // input boxes the way a user's click does.
            App.Click("dGvInvoice");
        });

        /// <summary>
        /// Registration computes krw as usd times exchange: 1500.25 × 1350 = 2025337.5, stored as
        /// 2025338. avgdiff is (gross − net) / pallets = (12000 − 11000) / 8 = 125.
        /// </summary>
        [Fact]
        public void RegisteringAnInvoiceStoresKrwFromUsdAndTheAverageTareAndListsIt()
        {
            Intake.Open("입고예정");
            string inv = "INV" + Intake.U();
            Fill("공급" + inv, "품목" + inv, inv, "C" + inv, "09:00", "8", "12000", "11000", "1500.25", "0", "1350");
            // The confirmation text is checked in the messages that App.Shown collects during the
            // click.
            var shown = App.Shown(() => App.Click("btnRegInvoice"));

            Assert.Contains(shown, m => m.Contains("저장되었습니다."));
            var row = App.Rows("인천", "SELECT date, lot, pallet, gross, net, krw, avgdiff, supplier, regdate FROM TB_Invoice WHERE invoice = @p0", inv).Rows.Cast<DataRow>().Single();
            Assert.Equal(Intake.Today + " 09:00", row["date"]);
            // A new invoice is stored with lot "0" before any bag has been weighed against it.
            Assert.Equal("0", row["lot"]);
            Assert.Equal(2025338, Convert.ToInt32(row["krw"]));
            Assert.Equal(125, Convert.ToInt32(row["avgdiff"]));
            Assert.StartsWith(Intake.Today, row["regdate"].ToString());
            // The grid is refreshed after saving. Column 8 shows net with a thousands separator.
            App.Ui(() => Assert.Contains(Intake.Rows("dGvInvoice"), r => Intake.Cell(r, 3) == inv && Intake.Cell(r, 8) == "11,000"));

            // KRW typed by hand wins, and USD and the rate are kept as typed.
            Fill("공급" + inv, "품목" + inv, inv + "K", "C" + inv, "09:00", "8", "12000", "11000", "1500.25", "2000000", "1350");
            App.Shown(() => App.Click("btnRegInvoice"));
            // Every value is formatted with "0.##", so decimal columns compare as
            // 1500.25/1350/2000000 whatever scale the database returns.
            Assert.Equal("1500.25/1350/2000000", string.Join("/", App.Rows("인천", "SELECT usd, exchange, krw FROM TB_Invoice WHERE invoice = @p0", inv + "K").Rows.Cast<DataRow>().Single().ItemArray.Select(v => Convert.ToDecimal(v).ToString("0.##"))));
        }

        /// <summary>
        /// Each Fill leaves out one required input in turn: hour, pallets (0), exchange rate,
        /// supplier. Each click must show its own message, and none of them may write a row.
        /// </summary>
        [Fact]
        public void AnInvoiceMissingItsHourPalletsOrExchangeRateIsNotSaved()
        {
            Intake.Open("입고예정");
            string inv = "INV" + Intake.U();
            // The empty hour matches no combo item, which triggers the missing-hour message.
            Fill("공급" + inv, "품목" + inv, inv, "C" + inv, "", "8", "12000", "11000", "100", "0", "1350");
            Assert.Contains(App.Shown(() => App.Click("btnRegInvoice")), m => m.Contains("입고 도착 예정 시간을 선택해 주세요."));
            Fill("공급" + inv, "품목" + inv, inv, "C" + inv, "10:00", "0", "12000", "11000", "100", "0", "1350");
            Assert.Contains(App.Shown(() => App.Click("btnRegInvoice")), m => m.Contains("파레트 수량을 입력해 주세요."));
            Fill("공급" + inv, "품목" + inv, inv, "C" + inv, "10:00", "8", "12000", "11000", "100", "0", "");
            Assert.Contains(App.Shown(() => App.Click("btnRegInvoice")), m => m.Contains("환율과 USD 를 입력해 주세요."));
            Fill("", "품목" + inv, inv, "C" + inv, "10:00", "8", "12000", "11000", "100", "0", "1350");
            Assert.Contains(App.Shown(() => App.Click("btnRegInvoice")), m => m.Contains("입고처를 선택해 주세요."));
            // None of the four attempts may have stored the invoice.
            Assert.Empty(App.Rows("인천", "SELECT * FROM TB_Invoice WHERE invoice = @p0", inv).Rows);
        }

        /// <summary>
        /// A plain user on 인천 is refused for all three buttons. The invoice user gets past the
        /// check on edit, and a plain user on TEST gets past it on delete. Both are then asked to
        /// pick a row, since nothing is picked.
        /// </summary>
        [Fact]
        public void InvoicesAreWrittenOnlyByTheInvoiceOrAdminUserOutsideTest()
        {
            Intake.Open("입고예정");
            foreach (var button in new[] { "btnRegInvoice", "btnUpdInvoice", "btnDelInvoice" })
                Assert.Contains(Intake.As("user", "인천", () => App.Click(button)), m => m.Contains("권한이 없습니다."));
            // the invoice user passes the check and is asked for the row to edit
            Assert.Contains(Intake.As("invoice", "인천", () => App.Click("btnUpdInvoice")), m => m.Contains("목록에서 수정할 인보이스를 클릭해 주세요."));
            // A plain user on the TEST site reaches the pick-a-row message instead of the refusal.
            Assert.Contains(Intake.As("user", "TEST", () => App.Click("btnDelInvoice")), m => m.Contains("목록에서 삭제할 인보이스를 클릭해 주세요."));
        }

        /// <summary>
        /// After the edit, avgdiff uses the seeded 10 pallets: (12000 − 10000) / 10 = 200. The
        /// arrival fields adate and rpallet are reset, while regdate keeps its seeded value.
        /// </summary>
        [Fact]
        public void EditingAPickedInvoiceUpdatesThatRowAndResetsItsArrival()
        {
            Intake.Open("입고예정");
            string inv = "INV" + Intake.U(), item = "품목" + inv;
            SeedInvoice(inv, item, "공급" + inv, 11000, "2025-02-03 10:11:12");
            // usd and exchange are set by hand because SeedInvoice stores zeros. The assertion
            // below then shows the edit keeps them.
            App.Exec("인천", "UPDATE TB_Invoice SET usd = 1500.25, exchange = 1350, krw = 2025338 WHERE invoice = @p0", inv);
            PickInvoice(inv, item);
            App.Ui(() =>
            {
                // Picking the row must have filled the net box and the hour combo from the stored
                // invoice.
                Assert.Equal("11000", Intake.Text("tBxInvoiceNet"));
                Assert.Equal("09:00", App.Get<ComboBox>("cBxHours").SelectedItem);
                Intake.Set("tBxInvoiceNet", "10000");
            });
            var shown = App.Shown(() => App.Click("btnUpdInvoice"));

            Assert.Contains(shown, m => m.Contains("저장되었습니다."));
            var row = App.Rows("인천", "SELECT net, avgdiff, adate, rpallet, regdate, usd, exchange FROM TB_Invoice WHERE invoice = @p0", inv).Rows.Cast<DataRow>().Single();
            Assert.Equal(10000, Convert.ToInt32(row["net"]));
            // usd and exchange must survive the edit unchanged, not be recomputed or cleared.
            Assert.Equal((1500.25m, 1350m), (Convert.ToDecimal(row["usd"]), Convert.ToDecimal(row["exchange"])));
            Assert.Equal(200, Convert.ToInt32(row["avgdiff"]));
            // The seeded '2025-01-01' arrival date is cleared to an empty string.
            Assert.Equal("", row["adate"]);
            Assert.Equal(0, Convert.ToInt32(row["rpallet"]));
            // regdate keeps the original registration time.
            Assert.Equal("2025-02-03 10:11:12", row["regdate"]);
        }

        /// <summary>
        /// The picked invoice is deleted behind the form's back. The edit must then insert it
        /// again, using the picked net of 11000 and today's regdate.
        /// </summary>
        [Fact]
        public void EditingAnInvoiceThatIsNoLongerStoredInsertsItAgain()
        {
            Intake.Open("입고예정");
            string inv = "INV" + Intake.U(), item = "품목" + inv;
            SeedInvoice(inv, item, "공급" + inv, 11000, "2025-02-03 10:11:12");
            PickInvoice(inv, item);
            // The row is removed after picking, so the form still holds the picked values when the
            // edit runs.
            App.Exec("인천", "DELETE FROM TB_Invoice WHERE invoice = @p0", inv);
            App.Shown(() => App.Click("btnUpdInvoice"));

            var row = App.Rows("인천", "SELECT net, regdate FROM TB_Invoice WHERE invoice = @p0", inv).Rows.Cast<DataRow>().Single();
            Assert.Equal(11000, Convert.ToInt32(row["net"]));
            Assert.StartsWith(Intake.Today, row["regdate"].ToString());
            // The row inserted again is picked and deleted like any other.
            PickInvoice(inv, item);
            App.Shown(() => App.Click("btnDelInvoice"));
            // Deleting goes by the picked invoice and item, so the row inserted again is removed
            // as well.
            Assert.Empty(App.Rows("인천", "SELECT * FROM TB_Invoice WHERE invoice = @p0", inv).Rows);
        }

        /// <summary>
        /// Two items share one invoice number. Deleting the picked item A must leave item B in the
        /// table and take only A out of the grid.
        /// </summary>
        [Fact]
        public void DeletingAPickedInvoiceRemovesOnlyThatItem()
        {
            Intake.Open("입고예정");
            string inv = "INV" + Intake.U();
            SeedInvoice(inv, "품목A" + inv, "공급" + inv, 11000, "2025-02-03 10:11:12");
            SeedInvoice(inv, "품목B" + inv, "공급" + inv, 9000, "2025-02-03 10:11:12");
            PickInvoice(inv, "품목A" + inv);
            App.Shown(() => App.Click("btnDelInvoice"));

            Assert.Equal(new[] { "품목B" + inv }, App.Rows("인천", "SELECT item FROM TB_Invoice WHERE invoice = @p0", inv).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            App.Ui(() => Assert.DoesNotContain(Intake.Rows("dGvInvoice"), r => Intake.Cell(r, 2) == "품목A" + inv));
        }

        /// <summary>A bag weighed for the invoice's container, as 입고등록 stores it.</summary>
        static void SeedBag(string inv, string item, string sup, int kg, string label) =>
            App.Exec("인천", "INSERT INTO TB_Weight (date, site, lot, label, supplier, item, weight, stock, price, invoice, container) VALUES (@p0, '인천', @p1, @p1, @p2, @p3, @p4, @p4, '1000', @p5, 'CONT1')",
                Intake.Today + " 10:00", label, sup, item, kg.ToString(), inv);

        /// <summary>
        /// Totals cover both items of the container: gross 12000 × 2 = 24,000, net 11000 + 9000 =
        /// 20,000, pallets 10 + 10 = 20. For item A the comparison row shows 2 bags, 10 pallets,
        /// 5000 + 5250 = 10,250 weighed against 11,000 on the invoice, so a difference of −750. The
        /// 합계 row repeats these values.
        /// </summary>
        [Fact]
        public void OpeningAnInvoiceShowsItsContainerTotalsAndComparesTheWeighedBagsPerItem()
        {
            Intake.Open("입고예정");
            string inv = "INV" + Intake.U(), sup = "공급" + inv, item = "품목A" + inv;
            SeedInvoice(inv, item, sup, 11000, "2025-02-03 10:11:12");
            SeedInvoice(inv, "품목B" + inv, sup, 9000, "2025-02-03 10:11:12");
            SeedBag(inv, item, sup, 5000, "A" + inv + "1");
            SeedBag(inv, item, sup, 5250, "A" + inv + "2");
            PickInvoice(inv, item);
            App.Ui(() =>
            {
                Assert.Equal(new[] { "24,000", "20,000", "20" }, new[] { "tBxGross", "tBxNet", "tBxPallete" }.Select(Intake.Text));
                // The eight columns joined with spaces, so one string describes a whole row. The
                // 합계 row leaves its date, supplier and item cells empty.
                Assert.Equal(new[] { Intake.Today + " " + sup + " " + item + " 2 10 10,250 11,000 -750", "합계   2 10 10,250 11,000 -750" },
                    Intake.Rows("dGvInvoiceWeight").Select(r => string.Join(" ", Enumerable.Range(0, 8).Select(i => Intake.Cell(r, i)))));
            });
        }

        /// <summary>
        /// One bag of 700 kg against net 11,000 gives a difference of 700 − 11000 = −10300. The
        /// clipboard text is tab-separated and the difference carries no thousands separator.
        /// </summary>
        [Fact]
        public void TheInvoiceAndComparisonGridsAreCopiedAndSavedAsExcel()
        {
            Intake.Open("입고예정");
            string inv = "INV" + Intake.U(), item = "품목" + inv;
            SeedInvoice(inv, item, "공급" + inv, 11000, "2025-02-03 10:11:12");
            SeedBag(inv, item, "공급" + inv, 700, "A" + inv + "1");
            PickInvoice(inv, item);
            var copied = new List<string>();
            // Both copy buttons run inside one UI call, and the clipboard is read right after each
            // click, before the next one overwrites it.
            App.Ui(() => { foreach (var button in new[] { "btnCopyInvoiceInfo", "btnCopyInvoiceWeight" }) { App.Click(button); copied.Add(Clipboard.GetText()); } });
            Assert.Contains(item + "\t" + inv + "\t", copied[0]);
            Assert.Contains(item + "\t1\t10\t700\t11,000\t-10300", copied[1]);
            foreach (var button in new[] { "btnExcelInvoiceInfo", "btnExcelInvoiceWeight" })
            {
                // Each export gets its own path in the work folder, named after the button and the
                // unique invoice.
                string file = Path.Combine(App.Work, button + inv + ".xlsx");
                Intake.SaveAs(file);
                // SaveAs has to be registered before the click, because the click opens the
                // dialog.
                Assert.Contains(App.Shown(() => App.Click(button)), m => m.Contains("엑셀로 저장되었습니다."));
                // The saved file is read back as plain text lines with tab-separated cells. The
                // info export holds item then invoice; the weight export holds item, 1 bag and 10
                // pallets.
                Assert.Contains(File.ReadAllLines(file), l => l.Contains(button == "btnExcelInvoiceInfo" ? item + "\t" + inv : item + "\t1\t10"));
            }
        }

        /// <summary>
        /// A second invoice dated 2025-03-04 with another supplier and item makes the filters tell
        /// two rows apart. The day search also appends a "&lt;date&gt; Total" row, which the
        /// supplier and item checks skip.
        /// </summary>
        [Fact]
        public void InvoicesAreFoundByDaySupplierAndItem()
        {
            string inv = "INV" + Intake.U(), sup = "공급" + inv, item = "품목" + inv;
            SeedInvoice(inv, item, sup, 11000, "2025-02-03 10:11:12");
            // Only the listed columns are filled. The other invoice columns keep whatever default
            // the table has.
            App.Exec("인천", "INSERT INTO TB_Invoice (date, invoice, container, item, supplier, pallet, gross, net) VALUES ('2025-03-04 08:00', @p0, 'C2', @p1, @p2, 1, 1, 1)", inv + "X", "다른" + item, "다른" + sup);
            Intake.Open("입고예정");
            App.Ui(() =>
            {
                // This picker sets the day for btnInvoiceSearch. Every listed row must start with
                // that date.
                App.Get<DateTimePicker>("dateTimePicker1").Value = new DateTime(2025, 3, 4);
                App.Click("btnInvoiceSearch");
                var rows = Intake.Rows("dGvInvoice");
                Assert.Contains(rows, r => Intake.Cell(r, 3) == inv + "X");
                Assert.All(rows, r => Assert.StartsWith("2025-03-04", Intake.Cell(r, 0)));
                Assert.Contains(rows, r => Intake.Cell(r, 0) == "2025-03-04 Total");

                // The supplier filter must leave only the first invoice among the non-Total rows.
                App.Get<ComboBox>("cBxInvoiceSup").SelectedItem = sup;
                App.Click("btnInvSup");
                Assert.Equal(new[] { inv }, Intake.Rows("dGvInvoice").Where(r => !Intake.Cell(r, 0).Contains("Total")).Select(r => Intake.Cell(r, 3)));

                // The item filter must leave only the second invoice.
                App.Get<ComboBox>("cBxInvoiceItem").SelectedItem = "다른" + item;
                App.Click("btnInvItem");
                Assert.Equal(new[] { inv + "X" }, Intake.Rows("dGvInvoice").Where(r => !Intake.Cell(r, 0).Contains("Total")).Select(r => Intake.Cell(r, 3)));

                // btnInvoiceTotal lists all invoices again, whatever filter came before.
                App.Click("btnInvoiceTotal");
                Assert.Contains(Intake.Rows("dGvInvoice"), r => Intake.Cell(r, 3) == inv);
                Assert.Contains(Intake.Rows("dGvInvoice"), r => Intake.Cell(r, 3) == inv + "X");
            });
            // With no supplier selected, btnInvSup shows a message instead of filtering.
            App.Ui(() => App.Get<ComboBox>("cBxInvoiceSup").SelectedIndex = -1);
            Assert.Contains(App.Shown(() => App.Click("btnInvSup")), m => m.Contains("매입업체를 선택해 주세요"));
        }

        /// <summary>
        /// Master rows are inserted with unique names so the Selector search finds exactly them.
        /// Each Choose is registered just before the click that opens its Selector.
        /// </summary>
        [Fact]
        public void SupplierAndItemArePickedFromTheMasterLists()
        {
            string u = Intake.U();
            App.Exec("인천", "INSERT INTO TB_Customer (customer, gubun) VALUES (@p0, '매입처')", "예정매입처" + u);
            App.Exec("인천", "INSERT INTO TB_Rawmtrl (category, name, gubun, price) VALUES ('미분류', @p0, '원자재', '700')", "예정품목" + u);
            Intake.Open("입고예정");
            Intake.Choose("예정매입처" + u);
            App.Ui(() => App.Click("btnInvoiceSup"));
            Intake.Choose("예정품목" + u);
            App.Ui(() => App.Click("btnInvoiceItem"));
            App.Ui(() =>
            {
                Assert.Equal("예정매입처" + u, Intake.Text("tBxInvoiceSup"));
                Assert.Equal("예정품목" + u, Intake.Text("tBxInvoiceItem"));
            });
        }

        [Fact]
        public void TheSiteButtonCyclesInchonTestChungju()
        {
            // Runs the shared three-step site cycle on this tab's site button.
            Intake.SiteButtonCycles("입고예정", "btnSchSite");
        }
    }

    /// <summary>
    /// Tests of the 입고등록 tab: saving weighings with label printing and camera photos, lot and label
    /// numbering, permissions, and the camera, scale and display controls.
    /// </summary>
    public class WeighingTests
    {
        /// <summary>
        /// The label printer output collects in label-printer.txt. Tests note its length before an
        /// action and read only what was added after, and an absent file counts as empty.
        /// </summary>
        static string Printed => File.Exists(Path.Combine(App.Work, "label-printer.txt")) ? File.ReadAllText(Path.Combine(App.Work, "label-printer.txt")) : "";

        /// <summary>
        /// Reads the main form's gLblHeader on the UI thread. It is the prefix of every receipt lot
        /// built in these tests.
        /// </summary>
        static string Header { get { string header = null; App.Ui(() => header = App.Get<string>("gLblHeader")); return header; } }

        /// <summary>The lot a new supplier gets: today's highest lot plus one, or the day's first.</summary>
        static string NextLot()
        {
            // SUBSTRING(date,0,11) in SQL Server yields the first ten characters, the yyyy-MM-dd
            // part. The TOP 1 with ORDER BY lot DESC picks today's highest lot as a string.
            var last = App.Rows("인천", "SELECT TOP 1 lot FROM TB_Weight WHERE SUBSTRING(date,0,11) = CONVERT(CHAR(10), GETDATE(), 23) ORDER BY lot DESC").Rows;
            // With no bag today the day starts at Header + yyyyMMdd + 01. Otherwise the digits of
            // the highest lot are kept, with the regex dropping the header, and one is added. For
            // example, 2025010305 becomes 2025010306 with the header put back in front.
            return last.Count == 0 ? Header + DateTime.Now.ToString("yyyyMMdd") + "01"
                : Header + (long.Parse(System.Text.RegularExpressions.Regex.Replace((string)last[0][0], "[^0-9]", "")) + 1);
        }

        /// <summary>
        /// Runs a test that numbers lots. The program numbers on from today's highest lot, so bags
        /// that other tests left today under lots that are not today's receipt lots are dated
        /// elsewhere ('X' for the year's first digit) while the test runs, and put back after it.
        /// </summary>
        static void OnReceiptLots(Action test)
        {
            // SUBSTRING(date, 2, 30) drops the first character, so '2025-…' becomes 'X025-…' and
            // the bag no longer counts as today. Only bags whose lot does not start with today's
            // receipt prefix are moved.
            App.Exec("인천", "UPDATE TB_Weight SET date = 'X' + SUBSTRING(date, 2, 30) WHERE SUBSTRING(date,0,11) = CONVERT(CHAR(10), GETDATE(), 23) AND lot NOT LIKE @p0",
                Header + DateTime.Now.ToString("yyyyMMdd") + "%");
            // The finally block puts '2' back as the first character of every date starting with
            // X. This also covers dates a test itself moved, and it restores the original value
            // for years starting with 2.
            try { test(); }
            finally { App.Exec("인천", "UPDATE TB_Weight SET date = '2' + SUBSTRING(date, 2, 30) WHERE date LIKE 'X%'"); }
        }

        /// <summary>Opens 입고등록 and picks a new supplier and item through their Selectors.</summary>
        static (string sup, string item) Start(string price = "1500")
        {
            // The supplier and item are new for each call, so the lot logic treats the supplier as
            // new and Bags(sup) sees only this test's rows.
            string u = Intake.U(), sup = "입고처" + u, item = "원자재" + u;
            App.Exec("인천", "INSERT INTO TB_Customer (customer, gubun) VALUES (@p0, '매입처')", sup);
            App.Exec("인천", "INSERT INTO TB_Rawmtrl (category, name, gubun, price) VALUES ('미분류', @p0, '원자재', @p1)", item, price);
            Intake.Open("입고등록");
            // Each Choose answers the Selector that the next button click opens. Supplier goes
            // first, then item.
            Intake.Choose(sup);
            App.Ui(() => App.Click("btnSupplier"));
            Intake.Choose(item);
            App.Ui(() => App.Click("btnItem"));
            return (sup, item);
        }

        /// <summary>
        /// Ordered by label, so bags of one lot come back in weighing order, 01 before 02.
        /// </summary>
        static DataRow[] Bags(string sup) =>
            App.Rows("인천", "SELECT * FROM TB_Weight WHERE supplier = @p0 ORDER BY label", sup).Rows.Cast<DataRow>().ToArray();

        /// <summary>
        /// The net weight is 1234 − 34 deducted = 1200. The typed price 1700.4 is stored on the bag
        /// and also written back to TB_Rawmtrl, and the label shows it as 1,700. The bag's photo
        /// comes from the playing side camera, and photo2 falls back to nophoto.jpg.
        /// </summary>
        [Fact]
        public void SavingAWeighingStoresTheBagPrintsItsLabelAndTakesTheCameraPhoto()
        {
            OnReceiptLots(() =>
            {
                // The expected lot is computed before Start, so it reflects today's bags before
                // this test adds one.
                string lot = NextLot();
                var (sup, item) = Start();
                string sack = null;
                App.Ui(() =>
                {
                    // Picking a new supplier proposes the next receipt lot in tBxCurtInpuLot.
                    Assert.Equal(lot, Intake.Text("tBxCurtInpuLot"));
                    // The price box starts with the price given to the new TB_Rawmtrl row in
                    // Start.
                    Assert.Equal("1500", Intake.Text("textPrice"));
                    Intake.Set("textPrice", "1700.4");
                    Intake.Set("txtInWeight", "1234");
                    Intake.Set("tbxInDeduct", "34");
                    // The sack number is noted before saving, since saving advances it.
                    sack = Intake.Text("tBxSack");
                });
                int printed = Printed.Length;
                // the side camera is configured and playing, so its frame is the bag's photo
                App.Ui(() => { Intake.Field("gStrRtsp", "rtsp://127.0.0.1:1935/live/side.stream"); App.Click("btnReConSide"); Intake.Field("gStrRtsp", ""); });
                var shown = App.Shown(() => App.Click("btnWeightSave"));

                // A successful save shows no message at all.
                Assert.Empty(shown);
                var bag = Bags(sup).Single();
                Assert.Equal(lot, bag["lot"]);
                // The first bag of a lot gets the label lot + 01.
                Assert.Equal(lot + "01", bag["label"]);
                Assert.Equal("1200", bag["weight"]);
                Assert.Equal("1200", bag["stock"]);
                Assert.Equal("1700.4", bag["price"]);
                Assert.Equal("인천", bag["site"]);
                Assert.Equal(item, bag["item"]);
                Assert.Equal(sack, bag["sacklabel"]);
                // The first four bytes are the PNG signature, which shows the side-camera frame
                // was stored as a PNG.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, ((byte[])bag["photo"]).Take(4));
                // No upper camera is playing, so photo2 holds the bytes of nophoto.jpg from the
                // work folder.
                Assert.Equal(File.ReadAllBytes(Path.Combine(App.Work, "nophoto.jpg")), (byte[])bag["photo2"]);
                Assert.Equal("1700.4", App.Rows("인천", "SELECT price FROM TB_Rawmtrl WHERE name = @p0", item).Rows[0][0]);
                // Only the printer text added by this save is examined.
                string label = Printed.Substring(printed);
                Assert.Contains("업체 : " + sup, label);
                Assert.Contains("중량 : 1200 Kg 단가 : 1,700", label);
                Assert.Contains("BARCODE " + lot + "01", label);
                App.Ui(() =>
                {
                    // After saving, the weight box is reset to 0 and the new label appears in the
                    // bag grid (column 3).
                    Assert.Equal("0", Intake.Text("txtInWeight"));
                    Assert.Contains(Intake.Rows("dGvMtrl"), r => Intake.Cell(r, 3) == lot + "01");
                    // The sack number goes up by one with its one-letter prefix kept, for example
                    // Q77 becomes Q78.
                    Assert.Equal(sack.Substring(0, 1) + (int.Parse(sack.Substring(1)) + 1), Intake.Text("tBxSack"));
                });
            });
        }

        /// <summary>
        /// btnOnlySave stores bags like btnWeightSave but prints nothing. Two saves in one lot take
        /// labels 01 and 02, and the printer file keeps its length.
        /// </summary>
        [Fact]
        public void SaveOnlyPrintsNothingAndTheNextBagOfTheLotTakesTheNextLabel()
        {
            OnReceiptLots(() =>
            {
                string lot = NextLot();
                var (sup, _) = Start();
                int printed = Printed.Length;
                foreach (var kg in new[] { "500", "600" })
                {
                    App.Ui(() => Intake.Set("txtInWeight", kg));
                    App.Shown(() => App.Click("btnOnlySave"));
                }

                Assert.Equal(new[] { lot + "01", lot + "02" }, Bags(sup).Select(r => (string)r["label"]));
                Assert.Equal(printed, Printed.Length);
            });
        }

        /// <summary>
        /// After one saved bag, choosing the same supplier again keeps the lot and clears the
        /// invoice box. A second new supplier from Start gets the next lot, for example …01 becomes
        /// …02. The expectation splits the header off as one character.
        /// </summary>
        [Fact]
        public void ANewSupplierStartsTheNextLotAndTheSameSupplierKeepsIt()
        {
            OnReceiptLots(() =>
            {
                string lot = NextLot();
                var (sup, _) = Start();
                // An invoice number is typed in, so the next check can show that re-choosing the
                // supplier clears it.
                App.Ui(() => { Intake.Set("txtInWeight", "100"); Intake.Set("tBxInvoiceNum2", "INV1"); });
                App.Shown(() => App.Click("btnOnlySave"));

                Intake.Choose(sup);
                App.Ui(() => App.Click("btnSupplier"));
                App.Ui(() =>
                {
                    Assert.Equal(lot, Intake.Text("tBxCurtInpuLot"));
                    Assert.Equal("", Intake.Text("tBxInvoiceNum2"));
                });
                var (other, _) = Start();
                // Start inserts and chooses a new supplier, so the lot moves on by one.
                App.Ui(() => Assert.Equal(lot.Substring(0, 1) + (long.Parse(lot.Substring(1)) + 1), Intake.Text("tBxCurtInpuLot")));
            });
        }

        /// <summary>
        /// The checks come in the order the form reports them: weight 0, then a missing item, then
        /// a missing supplier. With all inputs filled, a plain user is refused on both save
        /// buttons, and no bag may be stored.
        /// </summary>
        [Fact]
        public void AWeighingNeedsSupplierItemAndWeightAndTheAdmin()
        {
            OnReceiptLots(() =>
            {
                var (sup, item) = Start();
                App.Ui(() => Intake.Set("txtInWeight", "0"));
                Assert.Contains(App.Shown(() => App.Click("btnWeightSave")), m => m.Contains("계근중량을 입력해 주세요."));
                App.Ui(() => { Intake.Set("txtInWeight", "10"); Intake.Set("textItem", ""); });
                Assert.Contains(App.Shown(() => App.Click("btnWeightSave")), m => m.Contains("입고품목을 선택해 주세요."));
                App.Ui(() => { Intake.Set("textItem", item); Intake.Set("textSupplier", ""); });
                Assert.Contains(App.Shown(() => App.Click("btnWeightSave")), m => m.Contains("공급업체를 선택해 주세요."));
                App.Ui(() => Intake.Set("textSupplier", sup));
                foreach (var button in new[] { "btnWeightSave", "btnOnlySave" })
                    Assert.Contains(Intake.As("user", "인천", () => App.Click(button)), m => m.Contains("권한이 없습니다."));
                Assert.Empty(Bags(sup));
            });
        }

        /// <summary>
        /// The bag is seeded with today's date so it shows in the 입고등록 grid, where column 3 holds
        /// the label. The TEST site does not lift the admin check for deleting.
        /// </summary>
        [Fact]
        public void DeletingAWeighingIsForTheAdminOnlyEvenOnTest()
        {
            string u = Intake.U(), label = "X" + u;
            Intake.Seed(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), "X" + u, label, "삭제처" + u, "삭제품목" + u, 100, 100);
            Intake.Open("입고등록");
            App.Ui(() => Intake.Pick("dGvMtrl", 3, label));
            Assert.Contains(Intake.As("user", "TEST", () => App.Click("btnDelIn")), m => m.Contains("권한이 없습니다."));
            Assert.Single(App.Rows("인천", "SELECT * FROM TB_Weight WHERE label = @p0", label).Rows);

            // Clicked as admin, the delete removes the row from TB_Weight and from the grid.
            App.Ui(() => App.Click("btnDelIn"));
            Assert.Empty(App.Rows("인천", "SELECT * FROM TB_Weight WHERE label = @p0", label).Rows);
            App.Ui(() => Assert.DoesNotContain(Intake.Rows("dGvMtrl"), r => Intake.Cell(r, 3) == label));
        }

        /// <summary>
        /// Picking a planned invoice fills supplier, item, price (the invoice's krw of 1800),
        /// invoice, container and the next lot. A later pick of the same invoice, once a bag
        /// carries it, returns that bag's lot. A second invoice in the same container gets a fresh
        /// lot.
        /// </summary>
        [Fact]
        public void StartingFromAPlannedInvoiceFillsTheWeighingAndKeepsTheLotOfTheSameShipment()
        {
            OnReceiptLots(() =>
            {
                string u = Intake.U(), inv = "PLAN" + u, sup = "예정처" + u, item = "예정품목" + u;
                // Each planned invoice shares the container "C" + u and is dated today at 08:00.
                Action<string> plan = number => App.Exec("인천", "INSERT INTO TB_Invoice (date, invoice, container, lot, item, supplier, pallet, gross, net, krw) VALUES (@p0, @p1, @p2, '0', @p3, @p4, 5, 1000, 900, 1800)",
                    Intake.Today + " 08:00", number, "C" + u, item, sup);
                // Picks the row by invoice number (column 3) and clicks the grid so its handler
                // fills the weighing inputs.
                Action<string> pick = number => App.Ui(() => { Intake.Pick("dGvInvoiceList", 3, number); App.Click("dGvInvoiceList"); });
                plan(inv);
                string lot = NextLot();
                Intake.Open("입고등록");
                pick(inv);
                App.Ui(() => Assert.Equal(new[] { sup, item, "1800", inv, "C" + u, lot },
                    new[] { "textSupplier", "textItem", "textPrice", "tBxInvoiceNum2", "tBxInvoiceCon2", "tBxCurtInpuLot" }.Select(Intake.Text)));
                App.Ui(() => Intake.Set("txtInWeight", "250"));
                App.Shown(() => App.Click("btnOnlySave"));
                // Picked again after the bag is saved; the lot must stay the one the bag got.
                pick(inv);

                App.Ui(() => Assert.Equal(lot, Intake.Text("tBxCurtInpuLot")));
                // The saved bag carries the invoice and container from the pick, and the label lot
                // + 01.
                Assert.Equal(new[] { inv + " C" + u + " " + lot + "01" }, Bags(sup).Select(r => r["invoice"] + " " + r["container"] + " " + r["label"]));

                // Another invoice in the same container is another shipment: it gets the next lot.
                plan(inv + "B");
                // Computed after the first bag exists, so it is the lot one higher than that bag's
                // lot.
                string next = NextLot();
                Intake.Open("입고등록");
                pick(inv + "B");
                App.Ui(() => Assert.Equal(next, Intake.Text("tBxCurtInpuLot")));
            });
        }

        /// <summary>
        /// The lot is padded or cut to eleven characters, the length of the receipt lots built here
        /// when the header is one character. Clicking the bag copies supplier, item, price and lot.
        /// Its gubun 'B' selects the 배터리 radio button even though PCB was checked before.
        /// </summary>
        [Fact]
        public void ClickingATodaysBagCopiesItsSupplierItemPriceLotAndKind()
        {
            string u = Intake.U(), lot = ("Q" + u + "0000000000").Substring(0, 11);
            Intake.Seed(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), lot, lot + "01", "재사용처" + u, "재사용품목" + u, 100, 100, "1300");
            App.Exec("인천", "UPDATE TB_Weight SET gubun = 'B' WHERE label = @p0", lot + "01");
            Intake.Open("입고등록");
            App.Ui(() =>
            {
                var kinds = App.Get<GroupBox>("gBxInGubun").Controls.OfType<RadioButton>().ToList();
                // PCB is checked first, so the later assertion proves the click changed the kind.
                kinds.First(r => r.Text == "PCB").Checked = true;
                Intake.Pick("dGvMtrl", 3, lot + "01");
                App.Click("dGvMtrl");
                Assert.Equal(new[] { "재사용처" + u, "재사용품목" + u, "1300", lot }, new[] { "textSupplier", "textItem", "textPrice", "tBxCurtInpuLot" }.Select(Intake.Text));
                Assert.Equal("배터리", kinds.Single(r => r.Checked).Text);
            });
        }

        /// <summary>
        /// With no bag selected, reprinting asks for a label. With the seeded bag picked, it prints
        /// its supplier, weight 321 and price 1200.4, shown as 1,200.
        /// </summary>
        [Fact]
        public void ReprintingPrintsTheChosenBagsLabelAgain()
        {
            string u = Intake.U(), label = "R" + u;
            Intake.Seed(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), "R" + u, label, "재발행처" + u, "재발행품목" + u, 321, 321, "1200.4");
            Intake.Open("입고등록");
            App.Ui(() => App.Get<DataGridView>("dGvMtrl").ClearSelection());
            Assert.Contains(App.Shown(() => App.Click("btnReprint")), m => m.Contains("라벨 재발행할 라벨을 클릭해 주세요"));
            int printed = Printed.Length;
            // Only the output added after the second click is checked.
            App.Ui(() => { Intake.Pick("dGvMtrl", 3, label); App.Click("btnReprint"); });

            string text = Printed.Substring(printed);
            Assert.Contains("업체 : 재발행처" + u, text);
            Assert.Contains("중량 : 321 Kg 단가 : 1,200", text);
            Assert.Contains("BARCODE " + label, text);
        }

        /// <summary>
        /// With a lot typed in, the truck button adds one to its counter (…05 becomes …06) and
        /// cancel takes it back. A plain user is refused on both buttons, which leave the lot
        /// unchanged.
        /// </summary>
        [Fact]
        public void TheTruckButtonStartsTheNextLotAndCancelStepsBackForTheAdminOnly()
        {
            Intake.Open("입고등록");
            string lot = Header + "2025010305";
            string next = Header + "2025010306";
            // The lot box is set directly, so the step does not depend on today's bags.
            App.Ui(() => { Intake.Set("tBxCurtInpuLot", lot); App.Click("btnChangeCar"); });
            App.Ui(() => Assert.Equal(next, Intake.Text("tBxCurtInpuLot")));
            App.Ui(() => App.Click("btnCancelCar"));
            App.Ui(() => Assert.Equal(lot, Intake.Text("tBxCurtInpuLot")));
            foreach (var button in new[] { "btnChangeCar", "btnCancelCar" })
                Assert.Contains(Intake.As("user", "인천", () => App.Click(button)), m => m.Contains("권한이 없습니다."));
            App.Ui(() => Assert.Equal(lot, Intake.Text("tBxCurtInpuLot")));

            // with no lot in the box the truck change follows today's newest bag
            OnReceiptLots(() =>
            {
                // Today's lot with counter 90 must be the day's highest, so the truck change is
                // expected to give 91. Substring(0, 9) takes the header and the eight date digits
                // of a one-character header.
                string last = Header + DateTime.Now.ToString("yyyyMMdd") + "90", u = Intake.U();
                Intake.Seed(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), last, last + "01", "차량처" + u, "차량품목" + u, 10, 10);
                // The finally block deletes the seeded bag so it does not become the highest lot
                // for later tests.
                try
                {
                    App.Ui(() => { Intake.Set("tBxCurtInpuLot", ""); App.Click("btnChangeCar"); });
                    App.Ui(() => Assert.Equal(last.Substring(0, 9) + "91", Intake.Text("tBxCurtInpuLot")));
                }
                finally { App.Exec("인천", "DELETE FROM TB_Weight WHERE label = @p0", last + "01"); }
                // with no bag weighed today it starts the day's first lot
                App.Exec("인천", "UPDATE TB_Weight SET date = 'X' + SUBSTRING(date, 2, 30) WHERE SUBSTRING(date,0,11) = CONVERT(CHAR(10), GETDATE(), 23)");
                string first = Header + DateTime.Now.ToString("yyyyMMdd") + "01";
                // With an empty box and no bag today, the truck change starts the day at counter
                // 01.
                App.Ui(() => { Intake.Set("tBxCurtInpuLot", ""); App.Click("btnChangeCar"); });
                App.Ui(() => Assert.Equal(first, Intake.Text("tBxCurtInpuLot")));
            });
            // The tab is reopened after the dates are restored, so the grids show today's bags
            // again.
            Intake.Open("입고등록");
        }

        /// <summary>A key released in the box, as the box raises it.</summary>
        static void KeyUp(string box) =>
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(App.Get<TextBox>(box), new object[] { new KeyEventArgs(Keys.D) });

        /// <summary>
        /// Typing 탐색ㅇ must list the supplier 탐색업체…, since 업 starts with ㅇ, and must not list the
        /// item 탐색품목…. The item box then lists 탐색품목…. Both searches fill the same list box, whose
        /// rows have a customer column.
        /// </summary>
        [Fact]
        public void TypingASupplierOrItemListsMatchesByInitialConsonant()
        {
            string u = Intake.U();
            App.Exec("인천", "INSERT INTO TB_Customer (customer, gubun) VALUES (@p0, '매입처')", "탐색업체" + u);
            App.Exec("인천", "INSERT INTO TB_Rawmtrl (category, name, gubun) VALUES ('미분류', @p0, '원자재')", "탐색품목" + u);
            Intake.Open("입고등록");
            App.Ui(() =>
            {
                var list = App.Get<ListBox>("lbResult");
                // The box is clicked first so the list box works for the supplier box.
                App.Click("textSupplier");
                Intake.Set("textSupplier", "탐색ㅇ");
                KeyUp("textSupplier");
                Assert.Contains(((DataTable)list.DataSource).Rows.Cast<DataRow>(), r => (string)r["customer"] == "탐색업체" + u);
                Assert.DoesNotContain(((DataTable)list.DataSource).Rows.Cast<DataRow>(), r => (string)r["customer"] == "탐색품목" + u);

                App.Click("textItem");
                Intake.Set("textItem", "탐색품");
                KeyUp("textItem");
                Assert.Contains(((DataTable)list.DataSource).Rows.Cast<DataRow>(), r => (string)r["customer"] == "탐색품목" + u);
                // The list is hidden, so it does not stay on the form for later tests.
                list.Hide();
            });
        }

        /// <summary>
        /// Each add button is clicked twice. The Single calls prove the second click adds no
        /// duplicate, and the rows get gubun 매입처, and 미분류/원자재.
        /// </summary>
        [Fact]
        public void ANewSupplierOrItemIsAddedOnce()
        {
            string u = Intake.U();
            Intake.Open("입고등록");
            App.Ui(() =>
            {
                Intake.Set("textSupplier", "추가처" + u);
                Intake.Set("textItem", "추가품목" + u);
                for (int i = 0; i < 2; i++) { App.Click("btnAddSupplier"); App.Click("btnAddItem"); }
            });
            Assert.Equal("매입처", App.Rows("인천", "SELECT gubun FROM TB_Customer WHERE customer = @p0", "추가처" + u).Rows.Cast<DataRow>().Single()[0]);
            var item = App.Rows("인천", "SELECT category, gubun FROM TB_Rawmtrl WHERE name = @p0", "추가품목" + u).Rows.Cast<DataRow>().Single();
            Assert.Equal("미분류", item["category"]);
            Assert.Equal("원자재", item["gubun"]);
        }

        /// <summary>
        /// btnInRtsp plays the URL from input_RTSP1 in the side player. The two reconnect buttons
        /// play the URLs from the gStrRtsp and gStrRtsp2 fields, which are cleared again in a
        /// finally.
        /// </summary>
        [Fact]
        public void TheCameraButtonsReconnectTheirPlayers()
        {
            Intake.Open("입고등록");
            App.Ui(() =>
            {
                var side = App.Get<Vlc.DotNet.Forms.VlcControl>("VLCInput");
                var up = App.Get<Vlc.DotNet.Forms.VlcControl>("VLCInput2");
                // Both players are stopped first, so IsPlaying afterwards shows the buttons
                // started them.
                side.Stop(); up.Stop();
                Intake.Set("input_RTSP1", "rtsp://127.0.0.1:1935/live/side.stream");
                App.Click("btnInRtsp");
                Assert.True(side.IsPlaying);
                Assert.Equal("rtsp://127.0.0.1:1935/live/side.stream", side.Media.ToString());
                side.Stop();
                Intake.Field("gStrRtsp", "rtsp://127.0.0.1:1935/live/side.stream");
                Intake.Field("gStrRtsp2", "rtsp://127.0.0.1:1935/live/up.stream");
                try
                {
                    App.Click("btnReConSide");
                    App.Click("btnReConUp");
                }
                finally { Intake.Field("gStrRtsp", ""); Intake.Field("gStrRtsp2", ""); }
                Assert.True(side.IsPlaying);
                Assert.Equal("rtsp://127.0.0.1:1935/live/up.stream", up.Media.ToString());
                Assert.True(up.IsPlaying);
            });
        }

        /// <summary>
        /// Setting tBxSack updates the big display: the first character goes to lblHeader and the
        /// rest to lblLabel, so Q77 becomes Q and 77. The old value is put back afterwards.
        /// </summary>
        [Fact]
        public void TheSackLabelIsShownOnTheBigDisplay()
        {
            Intake.Open("입고등록");
            App.Ui(() =>
            {
                var big = App.Get<ShowBigCarrier>("bigCarrier");
                string old = Intake.Text("tBxSack");
                Intake.Set("tBxSack", "Q77");
                Assert.Equal("Q", ((Label)App.Field(big, "lblHeader")).Text);
                Assert.Equal("77", ((Label)App.Field(big, "lblLabel")).Text);
                Intake.Set("tBxSack", old);
            });
        }

        /// <summary>
        /// Starts a scale stub that reports 4321 for 인천 and writes into the work folder. The form
        /// must show the reading in both weight boxes once it listens on the port.
        /// </summary>
        [Fact]
        public void TheScaleWeightAppearsInTheWeightBoxes()
        {
            Intake.Open("입고등록");
            // UseShellExecute false runs bash directly, so scale.Id is the stub's own process that
            // the finally block signals.
            var scale = Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(App.Root, "stubs/scale/scale")}\" 4321 인천 \"{App.Work}\"") { UseShellExecute = false });
            try
            {
                // Waits up to 5 s (50 × 100 ms) for the stub to create COM1 before the form starts
                // listening.
                for (int i = 0; i < 50 && !File.Exists(Path.Combine(App.Work, "COM1")); i++) Thread.Sleep(100);
                App.Ui(() =>
                {
                    // Manual mode is switched off, so incoming readings are written to the boxes.
                    // Both boxes are zeroed, so a reading of 4321 is the stub's.
                    App.Get<CheckBox>("cb_Manual").Checked = false;
                    Intake.Set("txtInWeight", "0");
                    Intake.Set("txtOutWeight", "0");
                    App.Call("ComPortListening");
                });
                string shown = null;
                // Polls up to 5 s, reading the box on the UI thread each time, until the reading
                // arrives.
                for (int i = 0; i < 50 && shown != "4321"; i++) { Thread.Sleep(100); App.Ui(() => shown = Intake.Text("txtInWeight")); }
                Assert.Equal("4321", shown);
                App.Ui(() => Assert.Equal("4321", Intake.Text("txtOutWeight")));
            }
            finally
            {
                // Sends SIGTERM through kill and waits up to 5 s for the stub. Afterwards the
                // form's port listener is stopped if one exists.
                Process.Start("kill", "-TERM " + scale.Id).WaitForExit();
                scale.WaitForExit(5000);
                App.Ui(() => App.Get<SerialPortManager>("_spManager")?.StopListening());
            }
        }
    }

    /// <summary>
    /// Tests of the 입고내역 tab: lot lists by date and by supplier, bag and item lists, photos, price
    /// changes, export and the photo sheet.
    /// </summary>
    public class IntakeHistoryTests
    {
        /// <summary>Two bags of lot H… on the day (the first with a photo), and a bag of lot G… two days later.</summary>
        static (string sup, string lot, string item) SeedLots(string day)
        {
            // The lot starts with H, and the later bag's lot swaps that H for G, so both share the
            // suffix u.
            string u = Intake.U(), sup = "내역처" + u, lot = "H" + u, item = "내역품목" + u;
            var png = Intake.Png();
            // The first bag has weight 400 and stock 400 and carries the PNG. The second has 600
            // and 100, so its lotinweight is 500.
            Intake.Seed(day + " 10:00", lot, lot + "01", sup, item, 400, 400, "1000", "인천", png);
            Intake.Seed(day + " 10:05", lot, lot + "02", sup, item, 600, 100);
            // The third bag falls two days later under another lot, so day searches and lot clicks
            // must leave it out.
            Intake.Seed(DateTime.Parse(day).AddDays(2).ToString("yyyy-MM-dd") + " 09:00", "G" + u, "G" + u + "01", sup, item, 300, 300);
            return (sup, lot, item);
        }

        /// <summary>Opens 입고내역 and searches the day, as the user does before working on a lot.</summary>
        static void Search(string day) => App.Ui(() =>
        {
            // Start and end are the same day, so the search covers that one day.
            App.Get<DateTimePicker>("dTPStart").Value = DateTime.Parse(day);
            App.Get<DateTimePicker>("dTPEnd").Value = DateTime.Parse(day);
            App.Click("btnSearchByDate");
        });

        static void OpenLot(string day, string lot)
        {
            Intake.Open("입고내역");
            Search(day);
            // Column 2 of the warehouse grid holds the lot. The click loads the lot's bags and
            // items.
            App.Ui(() => { Intake.Pick("dGvWarehouse", 2, lot); App.Click("dGvWarehouse"); });
        }

        /// <summary>
        /// Lot sums: weight 400 + 600 = 1,000, stock 400 + 100 = 500, lotinweight 0 + 500 = 500,
        /// and 2 bags. A bag inserted without lotinweight shows an empty cell between its two 70s.
        /// </summary>
        [Fact]
        public void SearchingByDateListsTheLotsOfThoseDaysWithTheirSums()
        {
            var (sup, lot, _) = SeedLots("2025-06-10");
            // a bag just weighed has no fed weight yet
            App.Exec("인천", "INSERT INTO TB_Weight (date, site, lot, label, supplier, item, weight, stock, price) VALUES ('2025-06-10 11:00', '인천', @p0, @p1, @p2, 'N', '70', '70', '1000')", "N" + lot, "N" + lot + "01", sup);
            Intake.Open("입고내역");
            Search("2025-06-10");
            App.Ui(() =>
            {
                // The site button shows the current site.
                Assert.Equal("인천", Intake.Text("btnInComeHis"));
                var rows = Intake.Rows("dGvWarehouse");
                Assert.All(rows, r => Assert.Equal("2025-06-10", Intake.Cell(r, 0)));
                var row = rows.Single(r => Intake.Cell(r, 2) == lot);
                // Columns 1 to 6 except the lot column 2: supplier, the three sums, and the bag
                // count.
                Assert.Equal(new[] { sup, "1,000", "500", "500", "2" }, Enumerable.Range(1, 6).Where(i => i != 2).Select(i => Intake.Cell(row, i)));
                Assert.Equal(new[] { "70", "", "70" }, Enumerable.Range(3, 3).Select(i => Intake.Cell(rows.Single(r => Intake.Cell(r, 2) == "N" + lot), i)));
            });
        }

        [Fact]
        public void ChoosingASupplierListsAllItsLotsOfEverySiteAndDate()
        {
            var (sup, lot, item) = SeedLots("2025-06-14");
            Intake.Seed("2025-01-02 08:00", "H" + lot, "H" + lot + "01", sup, item, 50, 50, "1000", "충주");
            Intake.Open("입고내역");
            App.Ui(() =>
            {
                App.Get<ComboBox>("cBxInSupplier").SelectedItem = sup;
                // Choosing a supplier lists its lots from every site and date, newest first: G
                // (06-16), H (06-14), then HH from 충주 dated 2025-01-02.
                Assert.Equal(new[] { "G" + lot.Substring(1), lot, "H" + lot }, Intake.Rows("dGvWarehouse").Select(r => Intake.Cell(r, 2)));
            });
        }

        [Fact]
        public void ClickingALotThenAnItemListsTheirBags()
        {
            var (_, lot, item) = SeedLots("2025-06-16");
            OpenLot("2025-06-16", lot);
            App.Ui(() =>
            {
                var bags = Intake.Rows("dGvLabels");
                // The lot's bags come newest first, 02 before 01. The last row has an empty label
                // and holds the 합계 sums.
                Assert.Equal(new[] { lot + "02", lot + "01", "" }, bags.Select(r => Intake.Cell(r, 1)));
                Assert.Equal(new[] { "합계", "1,000", "500", "500" }, Enumerable.Range(2, 4).Select(i => Intake.Cell(bags.Last(), i)));

                Intake.Pick("dGvItems", 0, item);
                // The end date is moved two days on before the item click.
                App.Get<DateTimePicker>("dTPEnd").Value = new DateTime(2025, 6, 18);
                App.Click("dGvItems");
                // After the item click only this lot's two bags are expected, now oldest first,
                // followed by the sum row.
                Assert.Equal(new[] { lot + "01", lot + "02", "" }, Intake.Rows("dGvLabels").Select(r => Intake.Cell(r, 1)));
            });
        }

        [Fact]
        public void ABagsPhotosAreShownByClickOrArrowKeyAndOpenEnlarged()
        {
            var (_, lot, _) = SeedLots("2025-06-18");
            OpenLot("2025-06-18", lot);
            App.Ui(() =>
            {
                var pb1 = App.Get<PictureBox>("pictureBox1");
                var pb2 = App.Get<PictureBox>("pictureBox2");
                Intake.Pick("dGvLabels", 1, lot + "02");
                App.Click("dGvLabels");
                // Bag 02 has no photo, so the picture box shows an image that is not the 8-pixel
                // seeded PNG.
                Assert.NotEqual(8, pb1.Image.Width);
                // the arrow key as the grid raises it, before it moves to the next bag
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(App.Get<DataGridView>("dGvLabels"), new object[] { new KeyEventArgs(Keys.Down) });
                // Both boxes show the 8-wide seeded PNG after the Down key, the photo of bag 01.
                // Seed stored it as photo and as photo2.
                Assert.Equal(8, pb1.Image.Width);
                Assert.Equal(8, pb2.Image.Width);
                // The first item row is selected before the picture boxes are clicked.
                Intake.Pick("dGvItems", 0, Intake.Cell(Intake.Rows("dGvItems")[0], 0));
            });
            var titles = new List<string>();
            foreach (var box in new[] { "pictureBox1", "pictureBox2" })
            {
                // Each picture box click opens a ShowPhoto form. The handler records its title and
                // the width of the enlarged image, then closes the form.
                App.OnForm["ShowPhoto"] = f => { titles.Add(f.Text + "/" + ((PictureBox)App.Field(f, "punchPhoto")).Image?.Width); f.Close(); };
                App.Ui(() => App.Click(box));
            }
            Assert.Equal(2, titles.Count);
            // Both enlarged images are the 8-wide seeded PNG.
            Assert.All(titles, t => Assert.EndsWith("/8", t));
        }

        [Fact]
        public void AllBagsAndAllItemsAreListed()
        {
            var (_, lot, item) = SeedLots("2025-06-20");
            OpenLot("2025-06-20", lot);
            App.Ui(() =>
            {
                // btnAllWeight lists bags beyond the lot, including the G bag from two days later.
                App.Click("btnAllWeight");
                Assert.Contains(Intake.Rows("dGvLabels"), r => Intake.Cell(r, 1) == "G" + lot.Substring(1) + "01");
                // The item grid is emptied first, so the rows after the next click come from
                // btnTotalMrtl.
                App.Get<DataGridView>("dGvItems").Rows.Clear();
                App.Click("btnTotalMrtl");
                // All three seeded bags are counted under the item.
                Assert.Contains(Intake.Rows("dGvItems"), r => Intake.Cell(r, 0) == item && Intake.Cell(r, 1) == "3");
                Assert.Equal("전체품목별", Intake.Text("label10"));
            });
        }

        /// <summary>
        /// Seeded bags all cost 1000. The new price 2500 reaches only the two bags of the opened
        /// lot. The G bag, same item and supplier, keeps 1000 and sorts first by label.
        /// </summary>
        [Fact]
        public void ChangingThePriceChangesOnlyThatItemOfThatLot()
        {
            var (sup, lot, item) = SeedLots("2025-06-22");
            OpenLot("2025-06-22", lot);
            App.Ui(() =>
            {
                Intake.Pick("dGvItems", 0, item);
                Intake.Set("tBxNewPrice", "2500");
                App.Click("btnChangePrice");
            });
            var prices = App.Rows("인천", "SELECT lot, price FROM TB_Weight WHERE supplier = @p0 ORDER BY label", sup).Rows.Cast<DataRow>().Select(r => r[0] + "=" + r[1]);
            Assert.Equal(new[] { "G" + lot.Substring(1) + "=1000", lot + "=2500", lot + "=2500" }, prices);
        }

        [Fact]
        public void TheBagListOfALotIsCopiedAndSavedAsExcel()
        {
            var (_, lot, _) = SeedLots("2025-06-24");
            OpenLot("2025-06-24", lot);
            string copied = null;
            // button5 copies the lot's bag list to the clipboard.
            App.Ui(() => { App.Click("button5"); copied = Clipboard.GetText(); });
            Assert.Contains(lot + "01\t", copied);
            string file = Path.Combine(App.Work, "bags" + lot + ".xlsx");
            Intake.SaveAs(file);
            var shown = App.Shown(() => App.Click("btnSaveWeightList"));

            Assert.Contains(shown, m => m.Contains("엑셀로 저장되었습니다."));
            var lines = File.ReadAllLines(file);
            // The first line is the header row: 매입처, 라벨번호, 품목, and so on.
            Assert.StartsWith("매입처\t라벨번호\t품목", lines[0]);
            Assert.Contains(lines, l => l.Contains(lot + "01"));
            // The last line is the sum row. Its first two cells are empty, and the sums have no
            // thousands separator.
            Assert.StartsWith("\t\t합계\t1000\t500\t500", lines.Last());
        }

        /// <summary>
        /// The photo sheet shows one picture per bag of the chosen lot, two here. With no lot
        /// selected it shows a message instead.
        /// </summary>
        [Fact]
        public void ThePhotoSheetShowsEveryBagOfTheChosenLot()
        {
            var (_, lot, _) = SeedLots("2025-06-26");
            OpenLot("2025-06-26", lot);
            int pictures = -1;
            // The handler counts the controls in the sheet's flow panel and then closes the form.
            App.OnForm["ShowWeightPhoto"] = f => { pictures = ((Control)App.Field(f, "flpPhoto")).Controls.Count; f.Close(); };
            App.Ui(() => App.Click("btnSaveWeightPhoto"));
            Assert.Equal(2, pictures);

            App.Ui(() => App.Get<DataGridView>("dGvWarehouse").ClearSelection());
            Assert.Contains(App.Shown(() => App.Click("btnSaveWeightPhoto")), m => m.Contains("매입업체별 목록에서 선택해 주세요"));
        }

        [Fact]
        public void TheSiteButtonCyclesTheSites()
        {
            Intake.SiteButtonCycles("입고내역", "btnInComeHis");
        }
    }

    /// <summary>
    /// Tests of the 원자재 tab: stock by item and price, per-supplier stock, write-offs, exports and
    /// the site switch.
    /// </summary>
    public class RawStockTests
    {
        /// <summary>
        /// Returns the cells of column 3 (stock) and column 5 (price) for each grid row of the
        /// item. An item with bags at two prices gives two entries.
        /// </summary>
        static List<string[]> Stock(string item) => Intake.Rows("dGvRmInventory").Where(r => Intake.Cell(r, 0) == item)
            .Select(r => new[] { Intake.Cell(r, 3), Intake.Cell(r, 5) }).ToList();

        /// <summary>
        /// Bags of 100 in 2024 and 200 in 2025. The first view and btnTotalPeriod show 300, and the
        /// year buttons show 100 and 200.
        /// </summary>
        [Fact]
        public void StockIsShownForTheChosenYearOrAllPeriods()
        {
            string u = Intake.U(), item = "재고품목" + u;
            Intake.Seed("2024-05-01 10:00", "S" + u, "S" + u + "01", "재고처" + u, item, 100, 100);
            Intake.Seed("2025-05-01 10:00", "T" + u, "T" + u + "01", "재고처" + u, item, 200, 200);
            Intake.Open("원자재");
            var shown = new List<string>();
            App.Ui(() =>
            {
                Assert.Equal("인천", Intake.Text("btnMrtlStore"));
                shown.Add(Stock(item).Single()[0]);
                App.Click("btn2024");
                shown.Add(Stock(item).Single()[0]);
                App.Click("btn2025");
                shown.Add(Stock(item).Single()[0]);
                App.Click("btnTotalPeriod");
                shown.Add(Stock(item).Single()[0]);
            });
            Assert.Equal(new[] { "300", "100", "200", "300" }, shown);
        }

        /// <summary>
        /// Per-supplier rows for the item come in the order 나 then 가, each with weight, stock and
        /// lotinweight. Supplier 가 has a lotinweight of 0, shown as an empty cell. The 합계 row adds
        /// 350, 300 and 50.
        /// </summary>
        [Fact]
        public void ClickingAnItemListsItsSuppliers()
        {
            string u = Intake.U(), item = "재고품목" + u;
            Intake.Seed("2025-05-01 10:00", "S" + u, "S" + u + "01", "가재고처" + u, item, 100, 100);
            Intake.Seed("2025-05-01 11:00", "T" + u, "T" + u + "01", "나재고처" + u, item, 250, 200);
            Intake.Open("원자재");
            App.Ui(() =>
            {
                Intake.Pick("dGvRmInventory", 0, item);
                App.Click("dGvRmInventory");
                Assert.Equal(new[] { "나재고처" + u + " 250 200 50", "가재고처" + u + " 100 100 ", "합계 350 300 50" },
                    Intake.Rows("dgvIvtryCus").Select(r => string.Join(" ", Enumerable.Range(0, 4).Select(i => Intake.Cell(r, i)))));
            });
        }

        /// <summary>
        /// Stock rows are split by price: bags 01 and 02 at 1000 make 200 + 300 = 500, and bag 03
        /// makes 400 at 2000. Writing off the 1000 row sets stock to 0 and lotinweight to the full
        /// weight for those bags only. Bag 03 keeps stock 400 and lotinweight 0.
        /// </summary>
        [Fact]
        public void WritingOffAnItemAtAPriceEmptiesOnlyThoseBagsAndNeverBelowZero()
        {
            string u = Intake.U(), item = "차감품목" + u;
            Intake.Seed("2025-05-01 10:00", "S" + u, "S" + u + "01", "차감처" + u, item, 500, 200, "1000");
            Intake.Seed("2025-05-01 10:01", "S" + u, "S" + u + "02", "차감처" + u, item, 300, 300, "1000");
            Intake.Seed("2025-05-01 10:02", "S" + u, "S" + u + "03", "차감처" + u, item, 400, 400, "2000");
            Intake.Open("원자재");
            App.Ui(() =>
            {
                Assert.Equal(new[] { "500", "1,000" }, Stock(item)[0]);
                // The selection is cleared and rebuilt on the next lines, so only the item's row
                // at price 1,000 is selected when the button is clicked.
                Intake.Pick("dGvRmInventory", 5, "1,000");
                App.Get<DataGridView>("dGvRmInventory").ClearSelection();
                Intake.Rows("dGvRmInventory").First(r => Intake.Cell(r, 0) == item && Intake.Cell(r, 5) == "1,000").Selected = true;
                App.Click("btnMinusStock");
                // Only the 2000 row remains in the stock grid.
                Assert.Equal(new[] { new[] { "400", "2,000" } }, Stock(item));
            });
            var bags = App.Rows("인천", "SELECT label, weight, stock, lotinweight FROM TB_Weight WHERE item = @p0 ORDER BY label", item).Rows.Cast<DataRow>()
                .Select(r => string.Join(" ", r.ItemArray));
            Assert.Equal(new[] { "S" + u + "01 500 0 500", "S" + u + "02 300 0 300", "S" + u + "03 400 400 0" }, bags);
        }

        /// <summary>
        /// The write-off covers the picked supplier's bags of the selected item. Bag 01 goes to
        /// stock 0 with lotinweight 500. Bag 02 of another item and bag 03 of another supplier keep
        /// their values.
        /// </summary>
        [Fact]
        public void WritingOffASupplierEmptiesItsBagsOfTheSelectedItemInStock()
        {
            string u = Intake.U(), item = "차감품목" + u, supplier = "차감처" + u;
            Intake.Seed("2025-05-01 10:00", "S" + u, "S" + u + "01", supplier, item, 500, 200);
            Intake.Seed("2025-05-01 10:01", "S" + u, "S" + u + "02", supplier, "다른품목" + u, 300, 300);
            Intake.Seed("2025-05-01 10:02", "S" + u, "S" + u + "03", "다른처" + u, item, 400, 400);
            Intake.Open("원자재");
            App.Ui(() =>
            {
                // Clicking the item loads its suppliers into dgvIvtryCus, where the supplier is
                // then picked.
                Intake.Pick("dGvRmInventory", 0, item);
                App.Click("dGvRmInventory");
                Intake.Pick("dgvIvtryCus", 0, supplier);
                App.Click("btnMinusStock2");
            });
            var bags = App.Rows("인천", "SELECT label, stock, lotinweight FROM TB_Weight WHERE lot = @p0 ORDER BY label", "S" + u).Rows.Cast<DataRow>()
                .Select(r => string.Join(" ", r.ItemArray));
            Assert.Equal(new[] { "S" + u + "01 0 500", "S" + u + "02 300 0", "S" + u + "03 400 0" }, bags);
        }

        /// <summary>
        /// A plain user on 인천 is refused, and the bag's stock stays at the seeded 500.
        /// </summary>
        [Fact]
        public void OnlyTheAdminWritesOffStockOutsideTest()
        {
            string u = Intake.U(), item = "차감품목" + u;
            Intake.Seed("2025-05-01 10:00", "S" + u, "S" + u + "01", "차감처" + u, item, 500, 500);
            Intake.Open("원자재");
            App.Ui(() => Intake.Pick("dGvRmInventory", 0, item));
            Assert.Contains(Intake.As("user", "인천", () => App.Click("btnMinusStock")), m => m.Contains("권한이 없습니다."));
            Assert.Equal("500", App.Rows("인천", "SELECT stock FROM TB_Weight WHERE item = @p0", item).Rows[0][0]);
        }

        [Fact]
        public void StockListsAreSavedAsExcel()
        {
            string u = Intake.U(), item = "엑셀품목" + u;
            Intake.Seed("2025-05-01 10:00", "S" + u, "S" + u + "01", "엑셀처" + u, item, 500, 500);
            Intake.Open("원자재");
            // Each export saves a file that is read back as text. The item list must contain the
            // item, and the supplier list the supplier.
            foreach (var button in new[] { "btnExcelItemsIvty", "btnExcelCusIvty" })
            {
                string file = Path.Combine(App.Work, button + u + ".xlsx");
                Intake.SaveAs(file);
                Assert.Contains(App.Shown(() => App.Click(button)), m => m.Contains("엑셀로 저장되었습니다."));
                Assert.Contains(File.ReadAllLines(file), l => l.Contains(button == "btnExcelItemsIvty" ? item : "엑셀처" + u));
            }
        }

        [Fact]
        public void StockListsAreCopied()
        {
            string u = Intake.U(), item = "복사품목" + u;
            Intake.Seed("2025-05-01 10:00", "S" + u, "S" + u + "01", "복사처" + u, item, 500, 500);
            Intake.Open("원자재");
            string copied = null;
            // button3 copies the item list and button4 the supplier list. Each clipboard text is
            // read right after its click.
            App.Ui(() => { App.Click("button3"); copied = Clipboard.GetText(); });
            Assert.Contains(item + "\t", copied);
            App.Ui(() => { App.Click("button4"); copied = Clipboard.GetText(); });
            Assert.Contains("복사처" + u + "\t", copied);
        }

        [Fact]
        public void TheSiteButtonShowsTheStockOfTheNextSite()
        {
            // The row is written to the TEST database, so it appears only after the site button
            // switches to TEST.
            string u = Intake.U(), item = "시험재고" + u;
            App.Exec("TEST", "INSERT INTO TB_Weight (date, site, lot, label, supplier, item, weight, stock, price) VALUES ('2025-05-01 10:00', 'TEST', 'L', @p0, 'S', @p1, '70', '70', '1')", "L" + u, item);
            Intake.Open("원자재");
            try
            {
                App.Ui(() =>
                {
                    Assert.Empty(Stock(item));
                    // One click moves to TEST, where the item shows stock 70 at price 1.
                    App.Click("btnMrtlStore");
                    Assert.Equal("TEST", Login.gStrSite);
                    Assert.Equal(new[] { "70", "1" }, Stock(item).Single());
                    // Two more clicks go through 충주 back to 인천, where the TEST row is gone again.
                    App.Click("btnMrtlStore");
                    App.Click("btnMrtlStore");
                    Assert.Equal("인천", Intake.Text("btnMrtlStore"));
                    Assert.Empty(Stock(item));
                });
            }
            finally { Login.connectDB("인천"); Login.gStrSite = "인천"; }
        }
    }
}
