/*
 * Drives the main form through xUnit to check four jobs: direct shipping of raw-material bags,
 * feeding bags into production lots, registering output and product bag labels, and correcting
 * product stock. Tests seed rows with App.Exec and act through helpers that pick grid rows, set
 * text boxes and click controls on the UI thread. They then read the database back with App.Rows,
 * or inspect grids, the clipboard, a saved file or the label printer's text file. Forms opened by
 * a click are answered by handlers put into App.OnForm before that click. Dispose puts back the
 * culture, the admin login and the 인천 site, so the next test starts from a known state.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DORDENOR.Tests
{
    /// <summary>
    /// S05 원자재직출하, S06 투입등록, S07 제품등록, S08 제품재고: each job run from its control on the
    /// main form, checked in the database, the grids or the printer output.
    /// </summary>
    public class FeedTests : IDisposable
    {
        /// <summary>
        /// Static so that it is shared by every instance, since xUnit builds a new FeedTests for
        /// each test. Unique increments it, so two calls in the same second still give different
        /// values.
        /// </summary>
        static int count;
        /// <summary>
        /// The thread's culture from before the constructor replaced it. Dispose puts it back.
        /// </summary>
        readonly CultureInfo culture;

        // The program's users run it on Korean Windows; its lot numbers are cut from DateTime.ToString().
        // The culture flows with the test thread's context into the calls run on the UI thread.
        public FeedTests()
        {
            // Only evaluates App.Main before the culture is switched; the type it returns is
            // discarded.
            App.Main.GetType();
            culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ko-KR");
        }

        /// <summary>
        /// Runs after each test. It restores the thread culture, then, on the UI thread, logs back
        /// in as admin and reconnects to 인천 only when the current site differs. Tests that switch
        /// user or site therefore leave the next test on the default site.
        /// </summary>
        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            App.Ui(() =>
            {
                Login.mng_id = "admin";
                if (Login.gStrSite != "인천") { Login.connectDB("인천"); Login.gStrSite = "인천"; }
            });
        }

        /// <summary>
        /// Time of day plus a two-digit counter: at 14:03:07, with the counter moving to 5, it
        /// gives "14030705". The counter keeps values distinct within a run; past 99 it prints
        /// three digits.
        /// </summary>
        static string Unique() => DateTime.Now.ToString("HHmmss") + (++count).ToString("00");

        /// <summary>A receipt lot of bags on a site, one bag per stock given (weight 100, 200, …); returns the lot.
        /// Like the intake, it leaves `direct` to the table.</summary>
        static string SeedLot(string site, string item, params string[] stocks)
        {
            string lot = "I" + Unique();
            string date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // One row per stock value. Labels append 01, 02, … to the lot, and weights step by
            // 100, so stocks "100" and "200" give lot01 weighing 100 and lot02 weighing 200. Each
            // bag starts with that stock, nothing fed, price 100 and no production lot. A stock of
            // "0" gives a bag that has weight but nothing left.
            for (int i = 0; i < stocks.Length; i++)
                App.Exec(site, "INSERT INTO TB_Weight(date, site, lot, label, supplier, item, weight, stock, lotinweight, price, plot) " +
                               "VALUES(@p0, @p1, @p2, @p3, '공급사', @p4, @p5, @p6, '0', '100', '')",
                         date, site, lot, lot + (i + 1).ToString("00"), item, ((i + 1) * 100).ToString(), stocks[i]);
            // With no stocks given, no rows are inserted, yet the lot string is still returned.
            return lot;
        }

        /// <summary>
        /// Single fails the test when the label matches no row or more than one. Several tests rely
        /// on this to prove that a bag was copied only once.
        /// </summary>
        static DataRow Bag(string site, string label) =>
            App.Rows(site, "SELECT * FROM TB_Weight WHERE label = @p0", label).Rows.Cast<DataRow>().Single();

        /// <summary>Opens a tab, or runs its loader again when it is already open.</summary>
        static void Open(string tab) => App.Ui(() =>
        {
            var tabs = App.Get<TabControl>("tabControl");
            var page = App.Get<TabPage>(tab);
            // Setting SelectedTab to the page that is already selected raises no
            // SelectedIndexChanged. The handler is therefore called directly so that the tab
            // reloads its grids.
            if (tabs.SelectedTab == page) App.Call("tabControl_SelectedIndexChanged", tabs, EventArgs.Empty);
            else tabs.SelectedTab = page;
        });

        /// <summary>Selects the row of a main-form grid whose cell holds the value (call on the UI thread).</summary>
        static void Pick(string grid, int column, string value)
        {
            var g = App.Get<DataGridView>(grid);
            // Clearing first leaves only the matching row selected, so the click that usually
            // follows sees just this row.
            g.ClearSelection();
            // Convert.ToString turns an empty cell into an empty string instead of throwing. First
            // throws when no row holds the value, which fails the test at the pick itself.
            g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == value).Selected = true;
        }

        /// <summary>Clicks a main-form control on the UI thread (also from inside App.Ui).</summary>
        static void Click(string control)
        {
            // Inside App.Ui, InvokeRequired is false and the click runs directly. From the test
            // thread, the click is marshalled through App.Ui.
            if (App.Main.InvokeRequired) App.Ui(() => App.Click(control));
            else App.Click(control);
        }

        static void Text(string box, string text) => App.Ui(() => App.Get<TextBox>(box).Text = text);

        /// <summary>
        /// Registers a handler for the form keyed ShowBcr; it must be in place before the click
        /// that opens that form. For each label, the handler types it into tBxBcr and fires
        /// tBxBcr_KeyDown with Enter, then presses btnOk.
        /// </summary>
        static void Scan(params string[] labels) => App.OnForm["ShowBcr"] = f =>
        {
            var box = (TextBox)App.Field(f, "tBxBcr");
            foreach (var label in labels)
            {
                box.Text = label;
                // The key handler is non-public, so it is found by reflection with Instance |
                // NonPublic. If the form had no such method, GetMethod would return null and
                // Invoke would throw.
                f.GetType().GetMethod("tBxBcr_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(f, new object[] { box, new KeyEventArgs(Keys.Enter) });
            }
            App.Click(App.Field(f, "btnOk"));
            // Closes the form only when btnOk left it open, so it does not stay up after the
            // handler returns.
            if (f.Visible) f.Close();
        };

        // ---------------------------------------------------------------- S05 원자재직출하

        [Fact]
        public void DirectShipOfALotToAnotherSiteCopiesItsBagsIntoThatSitesStock()
        {
            // Two bags of 100 and 200. The destination typed below is a site name rather than a
            // customer.
            string lot = SeedLot("인천", "기판A", "100", "200");
            Open("원자재직출하");
            App.Ui(() =>
            {
                // tBxDirectCus holds the destination; column 2 of dGvDirect holds the lot.
                App.Get<TextBox>("tBxDirectCus").Text = "충주";
                Pick("dGvDirect", 2, lot);
            });
            Click("btnConfirmDirect");

            // The bags are expected as new rows in 충주's own database, found by the lot, each with
            // site set to 충주 and its supplier and item carried over.
            var copied = App.Rows("충주", "SELECT site, label, stock, supplier, item FROM TB_Weight WHERE lot = @p0 ORDER BY label", lot);
            Assert.Equal(new[] { lot + "01", lot + "02" }, copied.Rows.Cast<DataRow>().Select(r => (string)r["label"]));
            Assert.All(copied.Rows.Cast<DataRow>(), r => Assert.Equal("충주", r["site"]));
            // The rows are ordered by label, so row 1 is the second bag with its stock of 200.
            Assert.Equal("200", copied.Rows[1]["stock"]);
            // The copy must also leave TB_WeightTemp at 충주 empty.
            Assert.Empty(App.Rows("충주", "SELECT * FROM TB_WeightTemp").Rows);
            // The shipped bags leave this site's stock and its list, so they cannot be shipped again.
            var shipped = Bag("인천", lot + "01");
            // At the origin the bag keeps its row: stock drops to 0, direct becomes Y and
            // forwarding records the destination.
            Assert.Equal(("0", "Y", "충주"), ((string)shipped["stock"], (string)shipped["direct"], (string)shipped["forwarding"]));
            // Column 2 holds the lot, so this checks that the whole lot has left the list.
            App.Ui(() => Assert.DoesNotContain(App.Get<DataGridView>("dGvDirect").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[2].Value == lot));
        }

        [Fact]
        public void DirectShipOfSelectedBagsToACustomerMarksThemShippedAndCancelRestoresTheStock()
        {
            string lot = SeedLot("인천", "기판B", "100", "200");
            // Gives bag 01 alone a price with decimals so that its format can be checked in the
            // shipped-bag grid below.
            App.Exec("인천", "UPDATE TB_Weight SET price = '1500.25' WHERE label = @p0", lot + "01");
            Open("원자재직출하");
            App.Ui(() =>
            {
                // The customer name is made unique with the lot, so forwarding identifies this
                // shipment.
                App.Get<TextBox>("tBxDirectCus").Text = "직출하처" + lot;
                Pick("dGvDirect", 2, lot);
                Click("dGvDirect");
                // Clicking the lot fills dGvDirectCarrier with one row per bag of the lot, two
                // here. Column 1 of that grid holds the label.
                Assert.Equal(2, App.Get<DataGridView>("dGvDirectCarrier").Rows.Count);
                Pick("dGvDirectCarrier", 1, lot + "01");
            });
            // Only the picked bag 01 is shipped to the customer. Bag 02 keeps its stock of 200,
            // and process is set to O on the shipped bag.
            Click("btnDirCarrier");

            var shipped = Bag("인천", lot + "01");
            Assert.Equal(("0", "Y", "O", "직출하처" + lot), ((string)shipped["stock"], (string)shipped["direct"], (string)shipped["process"], (string)shipped["forwarding"]));
            Assert.Equal("200", Bag("인천", lot + "02")["stock"]);
            // dGvRawMtrlOut lists shipped bags, with the label in column 5 and the price in column
            // 7. A price of 1500.25 is shown as 1,500: thousands separator, no decimals.
            App.Ui(() => Assert.Equal("1,500", App.Get<DataGridView>("dGvRawMtrlOut").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[5].Value == lot + "01").Cells[7].Value));

            // Cancelling the picked shipped bag is expected to give back its stock of 100 and set
            // direct back to N.
            App.Ui(() => Pick("dGvRawMtrlOut", 5, lot + "01"));
            Click("btnCancelDirShip");
            shipped = Bag("인천", lot + "01");
            Assert.Equal(("100", "N"), ((string)shipped["stock"], (string)shipped["direct"]));

            // A bag shipped to a site with its own database is copied there and leaves this site's stock.
            App.Ui(() =>
            {
                // The same lot's other bag now goes to a site with its own database.
                App.Get<TextBox>("tBxDirectCus").Text = "충주";
                Pick("dGvDirect", 2, lot);
                Click("dGvDirect");
                Pick("dGvDirectCarrier", 1, lot + "02");
            });
            Click("btnDirCarrier");
            // The origin row drops to 0, while the copy at 충주 keeps the 200 the bag held.
            Assert.Equal("0", Bag("인천", lot + "02")["stock"]);
            Assert.Equal("200", Bag("충주", lot + "02")["stock"]);
        }

        [Fact]
        public void DirectShipOfAllBagsOfTheShownLotTransfersThemToTest()
        {
            string lot = SeedLot("인천", "기판C", "100", "200");
            Open("원자재직출하");
            App.Ui(() =>
            {
                App.Get<TextBox>("tBxDirectCus").Text = "TEST";
                Pick("dGvDirect", 2, lot);
                Click("dGvDirect");
            });
            // btnDirAllCarrier ships every bag listed for the shown lot without any row picked in
            // dGvDirectCarrier.
            Click("btnDirAllCarrier");
            // The TEST database gets both bags with site TEST, and both origin rows are left with
            // stock 0.
            Assert.Equal(2, App.Rows("TEST", "SELECT * FROM TB_Weight WHERE lot = @p0 AND site = 'TEST'", lot).Rows.Count);
            Assert.Equal(new[] { "0", "0" }, App.Rows("인천", "SELECT stock FROM TB_Weight WHERE lot = @p0", lot).Rows.Cast<DataRow>().Select(r => (string)r[0]));
        }

        [Fact]
        public void DirectShipByBarcodeShipsTheScannedBagsWithStockOnly()
        {
            // The second bag has stock 0, so scanning it must not mark it as shipped.
            string lot = SeedLot("인천", "기판D", "100", "0");
            Text("tBxDirectCus", "스캔출하처");
            // The scan handler is set before btnBcrDirectShip opens the scanner form.
            Scan(lot + "01", lot + "02");
            Click("btnBcrDirectShip");
            Assert.Equal("Y", Bag("인천", lot + "01")["direct"]);
            Assert.Equal("N", Bag("인천", lot + "02")["direct"]);

            // Scanned to a site with its own database, the bag is copied once: scanning it again copies nothing.
            lot = SeedLot("인천", "기판D", "100");
            Text("tBxDirectCus", "TEST");
            // The same label is scanned twice. Bag on TEST below uses Single, so a second copy
            // would fail it.
            Scan(lot + "01", lot + "01");
            Click("btnBcrDirectShip");
            Assert.Equal("0", Bag("인천", lot + "01")["stock"]);
            Assert.Equal("100", Bag("TEST", lot + "01")["stock"]);
        }

        [Fact]
        public void DirectShipIsRefusedWithoutPermissionDestinationOrSelection()
        {
            // Each refusal below is checked in turn. The bag must come out untouched, with stock
            // 100 and direct N.
            string lot = SeedLot("인천", "기판E", "100");
            Open("원자재직출하");
            App.Ui(() => Pick("dGvDirect", 2, lot));
            Text("tBxDirectCus", "");
            Assert.Contains("출하처를 선택해 주세요.", App.Shown(() => Click("btnConfirmDirect")));
            Text("tBxDirectCus", "인천");
            // The destination equals the current site 인천, which is refused.
            Assert.Contains("출발지와 목적지가 동일합니다.", App.Shown(() => Click("btnConfirmDirect")));
            Text("tBxDirectCus", "거절처");
            // With no bag selected in the carrier grid, btnDirCarrier is refused.
            App.Ui(() => App.Get<DataGridView>("dGvDirectCarrier").ClearSelection());
            Assert.Contains("마대 테이블에서 직출하할 마대를 선택해 주세요.", App.Shown(() => Click("btnDirCarrier")));
            // As user, confirming must be refused. The finally block puts admin back even when the
            // assertion fails, so later steps and tests keep their rights.
            Login.mng_id = "user";
            try { Assert.Contains("권한이 없습니다.", App.Shown(() => Click("btnConfirmDirect"))); }
            finally { Login.mng_id = "admin"; }
            Assert.Equal(("100", "N"), ((string)Bag("인천", lot + "01")["stock"], (string)Bag("인천", lot + "01")["direct"]));
        }

        [Fact]
        public void DestinationIsChosenFromSalesCustomersAndAddedOnlyOnce()
        {
            string name = "출하처" + Unique();
            Text("tBxDirectCus", name);
            // Added twice, the name must still appear in TB_Customer only once as a 매출처.
            Click("btnAddDirectCus");
            Click("btnAddDirectCus");
            Assert.Single(App.Rows("인천", "SELECT * FROM TB_Customer WHERE customer = @p0 AND gubun = '매출처'", name).Rows);

            Text("tBxDirectCus", "");
            // The selector form that btnDirectCus opens is answered by selecting the new name in
            // column 0 and pressing OK. The name must then appear in tBxDirectCus.
            App.OnForm["Selector"] = f =>
            {
                var list = (DataGridView)App.Field(f, "dGvSelect");
                list.ClearSelection();
                list.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name).Selected = true;
                App.Click(App.Field(f, "btnOk"));
            };
            Click("btnDirectCus");
            App.Ui(() => Assert.Equal(name, App.Get<TextBox>("tBxDirectCus").Text));
        }

        [Fact]
        public void DirectShipSearchesByDateAndSwitchesSiteInTurn()
        {
            string lot = SeedLot("인천", "기판F", "100");
            Open("원자재직출하");
            App.Ui(() =>
            {
                // A range from yesterday to today contains the lot seeded now; a range covering
                // only tomorrow must not list it.
                App.Get<DateTimePicker>("dTpDirect1").Value = DateTime.Today.AddDays(-1);
                App.Get<DateTimePicker>("dTpDirect2").Value = DateTime.Today;
            });
            Click("btnSearchDate");
            App.Ui(() => Assert.Contains(App.Get<DataGridView>("dGvDirect").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[2].Value == lot));
            App.Ui(() => App.Get<DateTimePicker>("dTpDirect1").Value = DateTime.Today.AddDays(1));
            App.Ui(() => App.Get<DateTimePicker>("dTpDirect2").Value = DateTime.Today.AddDays(1));
            Click("btnSearchDate");
            App.Ui(() => Assert.DoesNotContain(App.Get<DataGridView>("dGvDirect").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[2].Value == lot));

            // Select is lazy, so ToList runs the clicks one by one. Each step reads the button
            // text, the current site and the connected database right after its click. Starting
            // from 인천, which Dispose restores, three clicks go to TEST, then 충주, then back to 인천.
            var sites = new[] { "TEST", "충주", "인천" }.Select(s =>
            {
                Click("btnDirectSite");
                string shown = null;
                App.Ui(() => shown = App.Get<Button>("btnDirectSite").Text);
                return (shown, Login.gStrSite, Login.Conn.Database);
            }).ToList();
            // 충주 and 인천 are expected to share one database name, while TEST has its own.
            Assert.Equal(new[] { ("TEST", "TEST", "TEST"), ("충주", "충주", "VELVIVIO"), ("인천", "인천", "VELVIVIO") }, sites);
        }

        [Fact]
        public void InvoiceLookupListsDirectShipmentsByInvoice()
        {
            string lot = SeedLot("인천", "기판G", "100");
            string invoice = "INV" + lot;
            // Marks the lot's bag as directly shipped abroad under an invoice and container. The
            // TB_Invoice row gives that invoice a net weight of 95.
            App.Exec("인천", "UPDATE TB_Weight SET invoice = @p0, container = 'CN1', direct = 'Y', forwarding = '해외', outdate = '2026-01-02 10:00:00' WHERE lot = @p1", invoice, lot);
            App.Exec("인천", "INSERT INTO TB_Invoice(date, invoice, container, supplier, item, net) VALUES('2026-01-02', @p0, 'CN1', '해외공급', '기판G', 95)", invoice);
            DataTable shown = null;
            // The handler keeps the invoice grid's DataSource table and closes the form.
            App.OnForm["SearchInvoiceByDir"] = f =>
            {
                shown = (DataTable)((DataGridView)App.Field(f, "dGvInvoice")).DataSource;
                f.Close();
            };
            Click("btnViewInvoice");
            var row = shown.Rows.Cast<DataRow>().Single(r => r["인보이스"] as string == invoice);
            // The row pairs the forwarding as 출하처 and the single bag's 100 as 출하량 with the
            // invoice's net of 95 as 인보이스중량.
            Assert.Equal((invoice, "해외", 100, 95), ((string)row["인보이스"], (string)row["출하처"], Convert.ToInt32(row["출하량"]), Convert.ToInt32(row["인보이스중량"])));
        }

        // ---------------------------------------------------------------- S06 투입등록

        static int ProductsInput() => App.Rows("인천", "SELECT lotinweight FROM TB_Products").Rows.Cast<DataRow>()
            .Sum(r => int.TryParse(Convert.ToString(r[0]), out int w) ? w : 0);

        /// <summary>Opens 투입등록 with a half-product and lists the bags of a lot's item in dGvLotIn.</summary>
        static void ShowBags(string lot, string item, string product)
        {
            Open("투입등록");
            App.Ui(() =>
            {
                App.Get<TextBox>("tBxLotinProd").Text = product;
                // Column 2 of dGvbyDate holds the lot and column 0 of dGvByItems the item. Each
                // click loads the next grid, ending with the item's bags in dGvLotIn.
                Pick("dGvbyDate", 2, lot);
                Click("dGvbyDate");
                Pick("dGvByItems", 0, item);
                Click("dGvByItems");
            });
        }

        [Fact]
        public void FeedingSelectedBagsMovesTheirStockIntoTheProductionLot()
        {
            string lot = SeedLot("인천", "기판J", "100", "200");
            App.Exec("인천", "UPDATE TB_Weight SET price = '1500.25' WHERE label = @p0", lot + "02");
            // ProductsInput sums TB_Products.lotinweight over all rows, counting any value that is
            // not a whole number as 0. Tests compare it before and after the feed, so unrelated
            // rows cancel out.
            int before = ProductsInput();
            ShowBags(lot, "기판J", "반제품J");
            App.Ui(() =>
            {
                // Column 3 of dGvLotIn holds the label, so only this lot's two bags are kept.
                var bags = App.Get<DataGridView>("dGvLotIn").Rows.Cast<DataGridViewRow>().Where(r => ((string)r.Cells[3].Value).StartsWith(lot)).ToList();
                Assert.Equal(2, bags.Count);
                Assert.Contains(bags, r => (string)r.Cells[9].Value == "1,500");
                bags.ForEach(r => r.Selected = true);
                // Column 6 holds the amount to feed: 40 of bag 01's 100, while bag 02 is fed
                // whole.
                bags.First(r => (string)r.Cells[3].Value == lot + "01").Cells[6].Value = "40";
            });
            Click("btnLotin3");

            var (part, whole) = (Bag("인천", lot + "01"), Bag("인천", lot + "02"));
            // Bag 01 has 100 − 40 = 60 left and 40 fed. Bag 02 has 0 left and 200 fed.
            Assert.Equal(("60", "40", "0", "200"), ((string)part["stock"], (string)part["lotinweight"], (string)whole["stock"], (string)whole["lotinweight"]));
            string plot = (string)part["plot"];
            // The new production lot is CP followed by today's yyyyMMdd and more digits. Both bags
            // fed in this click carry it, as the history query below expects.
            Assert.StartsWith("CP" + DateTime.Now.ToString("yyyyMMdd"), plot);
            Assert.Equal(new[] { "40", "200" }, App.Rows("인천", "SELECT lotinweight FROM TB_LotinHis WHERE label LIKE @p0 AND plot = @p1 ORDER BY label", lot + "%", plot).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            // TB_ProductList ties the lot to the chosen half-product.
            Assert.Equal("반제품J", App.Rows("인천", "SELECT item FROM TB_ProductList WHERE plot = @p0", plot).Rows[0][0]);
            // 40 + 200 = 240 is added to TB_Products.
            Assert.Equal(240, ProductsInput() - before);
            // After the feed, the lot stays in tBxCurrentPLot.
            App.Ui(() => Assert.Equal(plot, App.Get<TextBox>("tBxCurrentPLot").Text));
        }

        [Fact]
        public void FeedingIsRefusedWithoutPermissionProductOrBagAndNeverTakesMoreThanTheStock()
        {
            string lot = SeedLot("인천", "기판K", "100");
            // No half-product is chosen, which is the first refusal.
            ShowBags(lot, "기판K", "");
            // Contains is matched on each message with a predicate, since the expected text is
            // only part of the message.
            Assert.Contains(App.Shown(() => Click("btnLotin3")), m => m.Contains("생산제품(반제품)을 선택해 주세요"));
            Text("tBxLotinProd", "반제품K");
            // With a product set but no bag selected, the feed is refused.
            Assert.Contains("생산 투입할 마대를 선택해 주세요.", App.Shown(() => Click("btnLotin3")));
            Login.mng_id = "user";
            try { Assert.Contains("권한이 없습니다.", App.Shown(() => Click("btnLotin3"))); }
            finally { Login.mng_id = "admin"; }
            App.Ui(() =>
            {
                Pick("dGvLotIn", 3, lot + "01");
                // Asking for 150 against a stock of 100 must leave the stock at 100.
                App.Get<DataGridView>("dGvLotIn").SelectedRows[0].Cells[6].Value = "150";
            });
            Click("btnLotin3");
            Assert.Equal("100", Bag("인천", lot + "01")["stock"]);
            // A barcode that matches no bag is refused with its own message.
            Text("txtboxLabel", "99999999");
            Assert.Contains("시스템에 없는 바코드 입니다.", App.Shown(() => Click("btnLotin3")));
        }

        [Fact]
        public void FeedingByScannerFeedsTheWholeStockOfEachScannedBag()
        {
            // Bag 02 has stock 0.
            string lot = SeedLot("인천", "기판L", "100", "0");
            Open("투입등록");
            Text("tBxLotinProd", "반제품L");
            Scan(lot + "01", lot + "02");
            Click("btnLotinBcr");
            var bag = Bag("인천", lot + "01");
            // Scanning feeds all of bag 01's stock: 0 left and 100 fed.
            Assert.Equal(("0", "100"), ((string)bag["stock"], (string)bag["lotinweight"]));
            // LIKE lot% matches both bags, yet only one history row is expected; the bag with
            // stock 0 adds none.
            Assert.Single(App.Rows("인천", "SELECT * FROM TB_LotinHis WHERE label LIKE @p0 AND plot = @p1", lot + "%", (string)bag["plot"]).Rows);
        }

        [Fact]
        public void FeedingPartOfOneBagLeavesTheRestInStockButNeverMoreThanItHolds()
        {
            string lot = SeedLot("인천", "기판M", "100");
            int before = ProductsInput();
            ShowBags(lot, "기판M", "반제품M");
            // Clicking the picked bag makes it the target of a partial feed, and tBxLotinSlice
            // holds the amount.
            App.Ui(() => { Pick("dGvLotIn", 3, lot + "01"); Click("dGvLotIn"); App.Get<TextBox>("tBxLotinSlice").Text = "30"; });
            Click("btnLotinSlice");
            var bag = Bag("인천", lot + "01");
            // 100 − 30 = 70 left and 30 fed.
            Assert.Equal(("70", "30"), ((string)bag["stock"], (string)bag["lotinweight"]));
            // The lot's input grows by the amount fed, not by the whole bag.
            Assert.Equal(30, ProductsInput() - before);
            // The feed empties both boxes; pressing the button again feeds nothing.
            Click("btnLotinSlice");
            Assert.Equal("70", Bag("인천", lot + "01")["stock"]);

            ShowBags(lot, "기판M", "반제품M");
            App.Ui(() => { Pick("dGvLotIn", 3, lot + "01"); Click("dGvLotIn"); App.Get<TextBox>("tBxLotinSlice").Text = "80"; });
            // Asking for 80 against 70 in stock is refused and changes nothing.
            Assert.Contains("투입량이 재고량 보고 큽니다.", App.Shown(() => Click("btnLotinSlice")));
            Assert.Equal("70", Bag("인천", lot + "01")["stock"]);

            // Scanning the bag feeds the rest of it: its fed total and the history add up to the bag.
            Scan(lot + "01");
            Click("btnLotinBcr");
            bag = Bag("인천", lot + "01");
            Assert.Equal(("0", "100"), ((string)bag["stock"], (string)bag["lotinweight"]));
            // The two history rows, 30 and 70, add up to the bag's 100. Ordering by their text
            // still puts "30" first.
            Assert.Equal(new[] { "30", "70" }, App.Rows("인천", "SELECT lotinweight FROM TB_LotinHis WHERE label = @p0 ORDER BY lotinweight", lot + "01").Rows.Cast<DataRow>().Select(r => (string)r[0]));
        }

        [Fact]
        public void FeedingAWholeReceiptLotFeedsEveryBagWithStock()
        {
            string lot = SeedLot("인천", "기판N", "100", "200");
            // The first bag was fed 40 before: the rest, 60, goes in now.
            App.Exec("인천", "UPDATE TB_Weight SET stock = '60', lotinweight = '40' WHERE label = @p0", lot + "01");
            int before = ProductsInput();
            ShowBags(lot, "기판N", "반제품N");
            App.Ui(() => Pick("dGvbyDate", 2, lot));
            Click("btnlotIn1");
            // stock + '/' + lotinweight joins text columns, so each value reads stock/fed. Bag 01
            // goes from 60/40 to 0/100, and bag 02 from 200/0 to 0/200.
            Assert.Equal(new[] { "0/100", "0/200" }, App.Rows("인천", "SELECT stock + '/' + lotinweight FROM TB_Weight WHERE lot = @p0 ORDER BY label", lot).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            // History records only what this feed took: 60 for bag 01, not its total of 100, with
            // the chosen half-product.
            Assert.Equal(new[] { "반제품N/60", "반제품N/200" }, App.Rows("인천", "SELECT halfproduct + '/' + lotinweight FROM TB_LotinHis WHERE label LIKE @p0 ORDER BY label", lot + "%").Rows.Cast<DataRow>().Select(r => (string)r[0]));
            // 60 + 200 = 260.
            Assert.Equal(260, ProductsInput() - before);
        }

        [Fact]
        public void FeedingOneItemOfALotFeedsOnlyThatItem()
        {
            string lot = SeedLot("인천", "기판O", "100", "200");
            // Bag 02 is moved to another item, so feeding item 기판O must skip it.
            App.Exec("인천", "UPDATE TB_Weight SET item = '기판P' WHERE label = @p0", lot + "02");
            // The bag was fed 40 before: the rest, 60, goes in now.
            App.Exec("인천", "UPDATE TB_Weight SET stock = '60', lotinweight = '40' WHERE label = @p0", lot + "01");
            int before = ProductsInput();
            ShowBags(lot, "기판O", "반제품O");
            App.Ui(() => Pick("dGvByItems", 0, "기판O"));
            Click("btnlotIn2");
            var (fed, other) = (Bag("인천", lot + "01"), Bag("인천", lot + "02"));
            // Bag 01 empties to 0 with 100 fed in all, while bag 02 keeps its 200.
            Assert.Equal(("0", "100", "200"), ((string)fed["stock"], (string)fed["lotinweight"], (string)other["stock"]));
            Assert.Equal("60", App.Rows("인천", "SELECT lotinweight FROM TB_LotinHis WHERE label = @p0", lot + "01").Rows[0][0]);
            // Only bag 01's remaining 60 reaches TB_Products.
            Assert.Equal(60, ProductsInput() - before);
        }

        [Fact]
        public void AllBagsListsEveryBagAlsoThoseWithoutStock()
        {
            string lot = SeedLot("인천", "기판S", "100", "0");
            // The local function reads a control, so it is called only inside App.Ui. It returns
            // this lot's labels in order.
            string[] Shown() => App.Get<DataGridView>("dGvLotIn").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[3].Value).Where(l => l.StartsWith(lot)).OrderBy(l => l).ToArray();
            ShowBags(lot, "기판S", "반제품S");
            // By default, the bag with stock 0 is left out of dGvLotIn.
            App.Ui(() => Assert.Equal(new[] { lot + "01" }, Shown()));
            // btnSup lists every bag of the item, including lot02 with no stock.
            Click("btnSup");
            App.Ui(() => Assert.Equal(new[] { lot + "01", lot + "02" }, Shown()));
        }

        [Fact]
        public void ChangingTheFeedDateShowsThatDaysLastProductionLotOrItsFirst()
        {
            string product = "제품" + Unique();
            // Seeds a fed bag and a production lot with its product on one fixed past day; the
            // following day has no lot.
            App.Exec("인천", "INSERT INTO TB_LotinHis(date, supplier, label, item, weight, lotinweight, stock, lotindate, site, plot) VALUES('2019-03-04 10:00', '공급사', 'L2019030407', '기판', '100', '100', '0', '2019-03-04 10:00:00', '인천', 'CP2019030407')");
            App.Exec("인천", "INSERT INTO TB_ProductList(plot, date, item, site) VALUES('CP2019030407', '2019-03-04 10:00:00', @p0, '인천')", product);
            Open("투입등록");
            // For each day, the picker is set and both boxes are read together on the UI thread;
            // ToList runs the days in order.
            var shown = new[] { new DateTime(2019, 3, 4), new DateTime(2019, 3, 5) }.Select(day =>
            {
                string plot = null, prod = null;
                App.Ui(() =>
                {
                    App.Get<DateTimePicker>("dTPLotIn").Value = day;
                    (plot, prod) = (App.Get<TextBox>("tBxCurrentPLot").Text, App.Get<TextBox>("tBxLotinProd").Text);
                });
                return (plot, prod);
            }).ToList();
            // Puts the feed date back to now, so lots created afterwards belong to today.
            App.Ui(() => App.Get<DateTimePicker>("dTPLotIn").Value = DateTime.Now);
            // A day with history shows its last lot and that lot's product. A day without history
            // shows that day's first number, ending in 01, and no product.
            Assert.Equal(new[] { ("CP2019030407", product), ("CP2019030501", "") }, shown);
        }

        [Fact]
        public void CancellingAFeedPutsTheBagBackInStockAndTakesItOutOfTheLot()
        {
            string lot = SeedLot("인천", "기판Q", "0");
            // A lot number under a past year, kept unique by Unique.
            string plot = "CP2020" + Unique();
            // A feed of 1,200 kg: the history grid shows it with a thousands separator.
            App.Exec("인천", "UPDATE TB_Weight SET weight = '1200', lotinweight = '1200', plot = @p0 WHERE lot = @p1", plot, lot);
            App.Exec("인천", "INSERT INTO TB_LotinHis(date, supplier, label, item, weight, lotinweight, stock, lotindate, site, plot) VALUES('2020-01-01 10:00', '공급사', @p0, '기판Q', '1200', '1200', '0', '2020-01-01 10:00:00', '인천', @p1)", lot + "01", plot);
            // The lot's total input in TB_Products is 5000 before the cancel.
            App.Exec("인천", "INSERT INTO TB_Products(date, plot, lotinweight, site) VALUES('2020-01-01', @p0, '5000', '인천')", plot);
            Open("투입등록");
            // gridLotInHisLoad, called with empty arguments, fills dGvLotinHis for the lot typed
            // into tBxCurrentPLot.
            App.Ui(() => { App.Get<TextBox>("tBxCurrentPLot").Text = plot; App.Call("gridLotInHisLoad", "", "", ""); });
            // With no history row picked, the cancel is refused.
            Assert.Contains("먼저 투입내역 목록에서 취소한 마대를 선택(클릭)해 주세요!!!", App.Shown(() => Click("btnCancel")));
            // The grid is reloaded before the pick; column 8 of dGvLotinHis holds the label.
            App.Ui(() => { App.Get<TextBox>("tBxCurrentPLot").Text = plot; App.Call("gridLotInHisLoad", "", "", ""); Pick("dGvLotinHis", 8, lot + "01"); });
            Click("btnCancel");

            var bag = Bag("인천", lot + "01");
            // The bag gets its 1200 back as stock, with 0 fed and no production lot.
            Assert.Equal(("1200", "0", ""), ((string)bag["stock"], (string)bag["lotinweight"], (string)bag["plot"]));
            Assert.Empty(App.Rows("인천", "SELECT * FROM TB_LotinHis WHERE label = @p0", lot + "01").Rows);
            // 5000 − 1200 = 3800 stays in TB_Products for the lot.
            Assert.Equal("3800", App.Rows("인천", "SELECT lotinweight FROM TB_Products WHERE plot = @p0", plot).Rows[0][0]);
        }

        [Fact]
        public void ProductionLotsAreNumberedPerDaySteppedBackAndPrefixedByMode()
        {
            Open("투입등록");
            Click("btnCreateLot");
            string created = null, back = null, battery = null;
            App.Ui(() => created = App.Get<TextBox>("tBxCurrentPLot").Text);
            // CP, today's yyyyMMdd and a two-digit sequence.
            Assert.Matches("^CP" + DateTime.Now.ToString("yyyyMMdd") + "[0-9]{2}$", created);
            Click("btnMinusLot");
            App.Ui(() => back = App.Get<TextBox>("tBxCurrentPLot").Text);
            // The digits after CP are parsed as one number and reduced by one, so a lot ending in
            // 03 steps back to one ending in 02.
            Assert.Equal("CP" + (long.Parse(created.Substring(2)) - 1), back);
            App.Ui(() =>
            {
                // Checking the battery box switches the shown lot to a BP prefix. The finally
                // block unchecks it so that CP lots come back even when reading fails.
                try { App.Get<CheckBox>("chkBoxBattery").Checked = true; battery = App.Get<TextBox>("tBxCurrentPLot").Text; }
                finally { App.Get<CheckBox>("chkBoxBattery").Checked = false; }
            });
            Assert.StartsWith("BP", battery);
        }

        [Fact]
        public void ANewLotWhileTheShownHistoryIsEmptyFollowsTodaysTopLotOfItsKind()
        {
            // A battery lot fed today whose feed history is not shown.
            string top = "BP" + DateTime.Now.ToString("yyyyMMdd") + "90";
            // The battery lot exists only in TB_Weight, with today's BP prefix and sequence 90,
            // while dGvLotinHis shows no rows.
            App.Exec("인천", "INSERT INTO TB_Weight(date, site, lot, label, supplier, item, weight, stock, lotinweight, price, plot, lotindate) VALUES(@p1, '인천', 'B', @p0, '공급사', '폐전지', '100', '0', '100', '1', @p0, @p1)", top, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Open("투입등록");
            string created = null;
            // Runs through App.Shown so that any message raised by creating the lot is caught;
            // none is expected.
            var shown = App.Shown(() =>
            {
                try
                {
                    App.Get<CheckBox>("chkBoxBattery").Checked = true;
                    Assert.Equal(0, App.Get<DataGridView>("dGvLotinHis").RowCount);
                    App.Click("btnCreateLot");
                    created = App.Get<TextBox>("tBxCurrentPLot").Text;
                }
                finally { App.Get<CheckBox>("chkBoxBattery").Checked = false; }
            });
            // The seeded row is deleted before the asserts, so a failing assert leaves no BP lot
            // behind.
            App.Exec("인천", "DELETE FROM TB_Weight WHERE label = @p0", top);
            Assert.Empty(shown);
            // 90 + 1 = 91: the new lot follows today's highest battery lot found in TB_Weight,
            // even though the history grid is empty.
            Assert.Equal("BP" + DateTime.Now.ToString("yyyyMMdd") + "91", created);
        }

        [Fact]
        public void ResettingTheTestDatabaseRunsOnlyOnTestAfterSwitchingSite()
        {
            // A TEST bag with stock 0, 100 fed into a lot and marked shipped. The same history
            // label is also put on 인천.
            string lot = SeedLot("TEST", "기판R", "0");
            App.Exec("TEST", "UPDATE TB_Weight SET lotinweight = '100', plot = 'CP2020010101', direct = 'Y' WHERE lot = @p0", lot);
            App.Exec("TEST", "INSERT INTO TB_LotinHis(label, plot, lotinweight) VALUES(@p0, 'CP2020010101', '100')", lot + "01");
            App.Exec("인천", "INSERT INTO TB_LotinHis(label, plot, lotinweight) VALUES(@p0, 'CP2020010101', '100')", lot + "01");
            Open("투입등록");
            // While on 인천 the reset is expected to change nothing, so the 인천 history row is still
            // there.
            Click("btnInitTest");
            Assert.Single(App.Rows("인천", "SELECT * FROM TB_LotinHis WHERE label = @p0", lot + "01").Rows);

            Click("btnChangeSite");
            // One click switches to TEST, where btnInitTest is visible.
            App.Ui(() => Assert.Equal(("TEST", "TEST", true), (App.Get<Button>("btnChangeSite").Text, Login.gStrSite, App.Get<Button>("btnInitTest").Visible)));
            Click("btnInitTest");
            // On TEST the reset empties TB_LotinHis and returns the bag to a stock equal to its
            // weight of 100, with 0 fed, no lot and direct N.
            Assert.Empty(App.Rows("TEST", "SELECT * FROM TB_LotinHis").Rows);
            var bag = Bag("TEST", lot + "01");
            Assert.Equal(("100", "0", "", "N"), ((string)bag["stock"], (string)bag["lotinweight"], (string)bag["plot"], (string)bag["direct"]));

            // Two more clicks, through 충주, bring the site back to 인천.
            Click("btnChangeSite");
            Click("btnChangeSite");
            App.Ui(() => Assert.Equal(("인천", "인천", "VELVIVIO"), (App.Get<Button>("btnChangeSite").Text, Login.gStrSite, Login.Conn.Database)));
            App.Exec("인천", "DELETE FROM TB_LotinHis WHERE label = @p0", lot + "01");
        }

        // ---------------------------------------------------------------- S07 제품등록

        /// <summary>A production lot fed on 2020-01-01 with a product row; returns the lot.</summary>
        static string SeedProductionLot(string site, string product)
        {
            string plot = "CP2020" + Unique();
            // The TB_Weight row uses the production lot itself as its label: 1000 fed at price
            // 100. TB_LotinHis and TB_ProductList tie the same lot to the product, all on one
            // fixed past day.
            App.Exec(site, "INSERT INTO TB_Weight(date, site, lot, label, supplier, item, weight, stock, lotinweight, price, plot, lotindate) VALUES('2020-01-01 10:00', @p1, 'L', @p0, '공급사', '기판', '1000', '0', '1000', '100', @p0, '2020-01-01 10:00:00')", plot, site);
            App.Exec(site, "INSERT INTO TB_LotinHis(date, supplier, label, item, weight, lotinweight, stock, lotindate, site, plot) VALUES('2020-01-01 10:00', '공급사', @p0, '기판', '1000', '1000', '0', '2020-01-01 10:00:00', @p1, @p0)", plot, site);
            App.Exec(site, "INSERT INTO TB_ProductList(plot, date, lotindate, item, site) VALUES(@p0, '2020-01-01 10:00:00', '2020-01-01 10:00:00', @p1, @p2)", plot, product, site);
            return plot;
        }

        /// <summary>The first n cells of a grid row as shown, separated by spaces.</summary>
        static string Row(DataGridViewRow r, int n) => string.Join(" ", Enumerable.Range(0, n).Select(i => r.Cells[i].FormattedValue));

        /// <summary>
        /// Opens 제품등록, selects the production lot in column 1 of dGvProducts and clicks it to load
        /// its input, grades and bags.
        /// </summary>
        static void SelectProductionLot(string plot)
        {
            Open("제품등록");
            App.Ui(() => { Pick("dGvProducts", 1, plot); Click("dGvProducts"); });
        }

        [Fact]
        public void SelectingAProductionLotShowsItsInputItsGradesAndItsBags()
        {
            string product = "제품" + Unique();
            string plot = SeedProductionLot("인천", product);
            App.Exec("인천", "UPDATE TB_ProductList SET fe = '30' WHERE plot = @p0", plot);
            App.Exec("인천", "INSERT INTO TB_ProductBag(date, plot, category, item, weight, label, site) VALUES('2020-01-01 10:00', @p0, @p1, '고철', 30, @p2, '인천')", plot, product, "CBF" + plot);
            SelectProductionLot(plot);
            App.Ui(() =>
            {
                // The first row shows supplier, item, weight 1,000 and price 100. The total row
                // starts with an empty cell, so Row gives it a leading space.
                Assert.Equal(new[] { "공급사 기판 1,000 100", " 합계 1,000" }, App.Get<DataGridView>("dGvProductDetail").Rows.Cast<DataGridViewRow>().Select((r, i) => Row(r, i == 0 ? 4 : 3)));
                Assert.Equal("30", App.Get<TextBox>("tBxFe").Text);
                Assert.Equal(new[] { plot + " 고철 30 CBF" + plot }, App.Get<DataGridView>("dGvProductBag").Rows.Cast<DataGridViewRow>().Select(r => Row(r, 4)));
            });
        }

        [Fact]
        public void AFedLotsInputCostComesFromItsBagsPricesAndIsSavedWithTheOutput()
        {
            string lot = SeedLot("인천", "기판U", "100", "200");
            // Bag 01 is priced 1500 and bag 02 1300.3.
            App.Exec("인천", "UPDATE TB_Weight SET price = CASE label WHEN @p0 THEN '1500' ELSE '1300.3' END WHERE lot = @p1", lot + "01", lot);
            ShowBags(lot, "기판U", "반제품U");
            // A new lot is created first, so these two bags start it.
            Click("btnCreateLot");
            Text("tBxLotinProd", "반제품U");
            App.Ui(() => App.Get<DataGridView>("dGvLotIn").Rows.Cast<DataGridViewRow>().Where(r => ((string)r.Cells[3].Value).StartsWith(lot)).ToList().ForEach(r => r.Selected = true));
            Click("btnLotin3");
            string plot = (string)Bag("인천", lot + "01")["plot"];
            SelectProductionLot(plot);
            // Prices are shown without decimals, so 1300.3 appears as 1,300; the total row adds
            // 100 + 200 = 300.
            App.Ui(() => Assert.Equal(new[] { "공급사 기판U 100 1,500", "공급사 기판U 200 1,300", " 합계 300" },
                App.Get<DataGridView>("dGvProductDetail").Rows.Cast<DataGridViewRow>().Select((r, i) => Row(r, i < 2 ? 4 : 3))));
            // Clears the grade boxes before the output of 300 is typed.
            Click("btnProductInit");
            Text("tBx12piup", "300");
            // Saving is expected to store the cost as 150,000 + 260,060 = 410,060 over 300 kg,
            // that is 1,366.866…, rounded to two places with a thousands separator.
            Click("btnSaveProducts");
            // (100 × 1,500 + 200 × 1,300.3) / 300 kg of output
            Assert.Equal("1,366.87", App.Rows("인천", "SELECT prodcost FROM TB_ProductList WHERE plot = @p0", plot).Rows[0][0]);
        }

        [Fact]
        public void TheReworkBagThatSavingOutputBooksCanBeFed()
        {
            string product = "제품" + Unique(), plot = SeedProductionLot("인천", product);
            SelectProductionLot(plot);
            Text("tBx12piup", "100");
            Text("tBxReWork", "50");
            // Saving output with a rework of 50 books a bag in TB_Weight with supplier 재파쇄대기 and
            // the product as its item.
            Click("btnSaveProducts");
            string label = (string)App.Rows("인천", "SELECT label FROM TB_Weight WHERE supplier = '재파쇄대기' AND item = @p0", product).Rows[0][0];

            // The fixed lot passed here is the one that rework bags carry, as the TEST output test
            // also asserts; listing it shows the rework bag.
            ShowBags("R2025123101", product, "반제품R");
            App.Ui(() => App.Get<DataGridView>("dGvLotIn").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[3].Value == label).Selected = true);
            Click("btnLotin3");
            var bag = Bag("인천", label);
            // Fed whole: 0 left and 50 fed.
            Assert.Equal(("0", "50"), ((string)bag["stock"], (string)bag["lotinweight"]));

            // Saving 20 more rework later adds 20 to the bag; what was fed stays fed.
            SelectProductionLot(plot);
            Text("tBx12piup", "100");
            Text("tBxReWork", "70");
            Click("btnSaveProducts");
            bag = Bag("인천", label);
            // The weight follows the new rework of 70, and the stock is 70 − 50 already fed = 20.
            Assert.Equal(("70", "20"), ((string)bag["weight"], (string)bag["stock"]));
        }

        [Fact]
        public void ProductBagLabelsArePrintedNumberedAndAddedToTheLotAndProductStock()
        {
            string product = "제품" + Unique();
            string plot = SeedProductionLot("인천", product);
            SelectProductionLot(plot);
            // The bag category defaults to the lot's product.
            App.Ui(() => Assert.Equal(product, App.Get<TextBox>("tBxBagCategory").Text));
            string printer = System.IO.Path.Combine(App.Work, "label-printer.txt");
            // Records the printer file's length before printing, so only text written after it is
            // read and earlier labels cannot satisfy the asserts.
            long printed = System.IO.File.Exists(printer) ? new System.IO.FileInfo(printer).Length : 0;

            // 52 is typed for the first three bags and 32 for the last.
            Text("tBxBagProdWeight", "52");
            Click("btnBag12H");
            Click("btnBag12H");
            Click("btnBagAL");
            Text("tBxBagProdWeight", "32");
            Click("btnBagAH");

            string today = DateTime.Now.ToString("yyyyMMdd");
            var bags = App.Rows("인천", "SELECT item, weight, label FROM TB_ProductBag WHERE plot = @p0 ORDER BY label", plot).Rows.Cast<DataRow>()
                .Select(r => ((string)r[0], Convert.ToInt32(r[1]), (string)r[2])).ToArray();
            // Each stored weight is 2 less than typed: 52 becomes 50 and 32 becomes 30. A label is
            // a grade prefix, today's date and a counter per prefix, so the second CXH bag ends in
            // 02. Ordering by label gives CAH, CAL, CXH.
            Assert.Equal(new[] { ("륨고가", 30, "CAH" + today + "01"), ("륨저가", 50, "CAL" + today + "01"), ("12Ø이상", 50, "CXH" + today + "01"), ("12Ø이상", 50, "CXH" + today + "02") }, bags);
            // 륨저가 goes to allow and 륨고가 to alhigh.
            var list = App.Rows("인천", "SELECT pi12up, allow, alhigh FROM TB_ProductList WHERE plot = @p0", plot).Rows[0];
            // The lot's grades add up: 12Ø이상 gets 50 + 50 = 100, 륨저가 50 and 륨고가 30.
            Assert.Equal(("100", "50", "30"), ((string)list[0], (string)list[1], (string)list[2]));
            var sum = App.Rows("인천", "SELECT pi12up, allow, alhigh FROM TB_ProductSum WHERE item = @p0", product).Rows[0];
            Assert.Equal((100, 50, 30), (Convert.ToInt32(sum[0]), Convert.ToInt32(sum[1]), Convert.ToInt32(sum[2])));
            string label;
            // FileShare.ReadWrite lets the file open while another handle may still have it open
            // for writing. Seek skips what was printed before this test.
            using (var f = new System.IO.FileStream(printer, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            using (var r = new System.IO.StreamReader(f)) { f.Seek(printed, System.IO.SeekOrigin.Begin); label = r.ReadToEnd(); }
            // The last label must carry its own number, its stored weight and the production lot.
            Assert.Contains("CXH" + today + "02", label);
            Assert.Contains("중량 : 50 Kg", label);
            Assert.Contains("로트 : " + plot, label);
        }

        [Fact]
        public void ProductBagLabelNeedsAWeightALotAndPermission()
        {
            Open("제품등록");
            // Clears the main form's private gStrPlot by reflection, so no production lot counts
            // as selected.
            App.Ui(() => typeof(AlfaOmega).GetField("gStrPlot", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(App.Main, ""));
            Text("tBxBagProdWeight", "");
            // Checked in turn: no weight, then no lot, then no rights.
            Assert.Contains("계근중량을 입력해 주세요.", App.Shown(() => Click("btnBagFe")));
            Text("tBxBagProdWeight", "52");
            Assert.Contains("생산로트 목록에서 선택 주세요.", App.Shown(() => Click("btnBagFe")));
            Login.mng_id = "user";
            try { Assert.Contains("권한이 없습니다.", App.Shown(() => Click("btnBagFe"))); }
            finally { Login.mng_id = "admin"; }
        }

        [Fact]
        public void SavingOutputPerGradeOnTestAddsOnlyTheChangeToStockAndKeepsReworkAsRawStock()
        {
            string product = "제품" + Unique();
            string plot = SeedProductionLot("TEST", product);
            Open("제품등록");
            // Switches this tab's site to TEST before choosing the lot.
            Click("btnRegProdSite");
            App.Ui(() =>
            {
                Assert.Equal(("TEST", "TEST"), (App.Get<Button>("btnRegProdSite").Text, Login.gStrSite));
                Pick("dGvProducts", 1, plot);
                Click("dGvProducts");
                App.Get<TextBox>("tBx12piup").Text = "100";
                App.Get<TextBox>("tBxReWork").Text = "20";
            });
            // The first save, 100 with a rework of 20, is confirmed by its message.
            Assert.Contains("생산량이 저장되었습니다.", App.Shown(() => Click("btnSaveProducts")));
            Text("tBx12piup", "130");
            // Saved again, this time with 130.
            Click("btnSaveProducts");

            var list = App.Rows("TEST", "SELECT pi12up, rework, item FROM TB_ProductList WHERE plot = @p0", plot).Rows.Cast<DataRow>().Single();
            Assert.Equal(("130", "20", product), ((string)list[0], (string)list[1], (string)list[2]));
            var sum = App.Rows("TEST", "SELECT pi12up, rework FROM TB_ProductSum WHERE item = @p0", product).Rows.Cast<DataRow>().Single();
            // TB_ProductSum ends at 130, not 100 + 130, so the second save adds only the change of
            // 30.
            Assert.Equal((130, 20), (Convert.ToInt32(sum[0]), Convert.ToInt32(sum[1])));
            var rework = App.Rows("TEST", "SELECT weight, stock, lot FROM TB_Weight WHERE supplier = '재파쇄대기' AND item = @p0", product).Rows.Cast<DataRow>().Single();
            // Single means the second save kept one rework bag, still with weight and stock 20.
            Assert.Equal(("20", "20", "R2025123101"), ((string)rework[0], (string)rework[1], (string)rework[2]));
        }

        [Fact]
        public void SavingOutputNeedsPermissionAndALot()
        {
            Open("제품등록");
            App.Ui(() => typeof(AlfaOmega).GetField("gStrPlot", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(App.Main, ""));
            Assert.Contains("생산량을 등록 또는 수정할 생산로트를 클릭해 주세요.", App.Shown(() => Click("btnSaveProducts")));
            Login.mng_id = "user";
            try { Assert.Contains("권한이 없습니다.", App.Shown(() => Click("btnSaveProducts"))); }
            finally { Login.mng_id = "admin"; }
        }

        [Fact]
        public void DeletingAProductionRecordRemovesItsProductsRowAndResetClearsTheGrades()
        {
            string plot = SeedProductionLot("인천", "제품" + Unique());
            // A TB_Products row for the lot, which btnDelProducts must remove.
            App.Exec("인천", "INSERT INTO TB_Products(date, plot, lotinweight, site) VALUES('2020-01-01', @p0, '1000', '인천')", plot);
            SelectProductionLot(plot);
            Click("btnDelProducts");
            Assert.Empty(App.Rows("인천", "SELECT * FROM TB_Products WHERE plot = @p0", plot).Rows);

            Text("tBxFe", "12");
            // Reset is expected to set tBxFe from 12 back to 0.
            Click("btnProductInit");
            App.Ui(() => Assert.Equal("0", App.Get<TextBox>("tBxFe").Text));
        }

        [Fact]
        public void ANewHalfProductNameIsAddedOnceAndCanBeChosenForFeeding()
        {
            string name = "반제품" + Unique();
            Open("제품등록");
            Text("tBxNewProd", "");
            // An empty name is refused.
            Assert.Contains("추가할 제품명을 입력해주세요", App.Shown(() => Click("btnAddNewProd")));
            Text("tBxNewProd", name);
            Click("btnAddNewProd");
            Text("tBxNewProd", name);
            // Adding the same name twice leaves one TB_Rawmtrl row. [use] is bracketed because USE
            // is a reserved word in SQL.
            Click("btnAddNewProd");
            Assert.Single(App.Rows("인천", "SELECT * FROM TB_Rawmtrl WHERE name = @p0 AND category = 'PCB반제품' AND [use] = 'Y'", name).Rows);

            Open("투입등록");
            Text("tBxLotinProd", "");
            // The selector that btnLotinProd opens must now offer the new name; it is selected and
            // confirmed.
            App.OnForm["Selector"] = f =>
            {
                var list = (DataGridView)App.Field(f, "dGvSelect");
                list.ClearSelection();
                list.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name).Selected = true;
                App.Click(App.Field(f, "btnOk"));
            };
            Click("btnLotinProd");
            App.Ui(() => Assert.Equal(name, App.Get<TextBox>("tBxLotinProd").Text));
        }

        // ---------------------------------------------------------------- S08 제품재고

        [Fact]
        public void CorrectingAProductionRecordChangesOnlyThatLot()
        {
            string product = "제품" + Unique();
            string date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Two lots of one product, both with pi12up 10.
            string[] plots = { "CP2021" + Unique(), "CP2021" + Unique() };
            foreach (var plot in plots)
                App.Exec("인천", "INSERT INTO TB_ProductList(plot, date, item, pi12up, site) VALUES(@p0, @p1, @p2, '10', '인천')", plot, date, product);
            Open("제품재고");
            App.Ui(() =>
            {
                Pick("dGvProdHistory", 1, plots[0]);
                Click("dGvProdHistory");
                // Clicking a history row fills tBxProdName1 with its product.
                Assert.Equal(product, App.Get<TextBox>("tBxProdName1").Text);
                App.Get<TextBox>("tBxUpdProd12high").Text = "77";
            });
            Click("btnUpdProd");
            // Only the picked lot changes to 77, while the other keeps 10.
            Assert.Equal(new[] { "77", "10" }, App.Rows("인천", "SELECT pi12up FROM TB_ProductList WHERE item = @p0 ORDER BY plot", product).Rows.Cast<DataRow>().Select(r => (string)r[0]));
        }

        [Fact]
        public void CorrectingProductStockSetsGradesAndCommentButNeedsPermission()
        {
            string product = "제품" + Unique();
            App.Exec("인천", "INSERT INTO TB_ProductSum(item, date, site, pi12up, pi12down, pi12downdrum, allow, alhigh, fe, magnetfe, capacitor, zinc, rework) VALUES(@p0, '2025-06-01', '인천', 10, 0, 0, 0, 0, 0, 0, 0, 0, 0)", product);
            Open("제품재고");
            App.Ui(() =>
            {
                Pick("dGvProdStock2", 0, product);
                Click("dGvProdStock2");
                App.Get<TextBox>("tBxUpdProdStock12high").Text = "5";
                App.Get<TextBox>("tBxUpdProdStockCmnt").Text = "재고실사";
            });
            Login.mng_id = "user";
            // Refused for user, so the stock must still be 10.
            try { Assert.Contains("권한이 없습니다.", App.Shown(() => Click("btnUpdProdStock"))); }
            finally { Login.mng_id = "admin"; }
            Assert.Equal(10, Convert.ToInt32(App.Rows("인천", "SELECT pi12up FROM TB_ProductSum WHERE item = @p0", product).Rows[0][0]));
            Click("btnUpdProdStock");
            var sum = App.Rows("인천", "SELECT pi12up, comment FROM TB_ProductSum WHERE item = @p0", product).Rows[0];
            // As admin, the correction sets pi12up to 5 rather than adding or subtracting 5, and
            // it stores the comment.
            Assert.Equal((5, "재고실사"), (Convert.ToInt32(sum[0]), (string)sum[1]));
        }

        [Fact]
        public void ProductStockIsSavedToExcelAndTheSiteSwitchesInTurn()
        {
            string product = "제품" + Unique();
            App.Exec("인천", "INSERT INTO TB_ProductSum(item, date, site, pi12up, pi12down, pi12downdrum, allow, alhigh, fe, magnetfe, capacitor, zinc, rework) VALUES(@p0, '2025-06-01', '인천', 10, 0, 0, 0, 0, 0, 0, 0, 0, 0)", product);
            Open("제품재고");
            string path = System.IO.Path.Combine(App.Work, "stock-" + product + ".xlsx");
            // The save dialog appears as a form keyed DialogForm, and its owner field holds the
            // FileDialog. Its private fileNameComboBox and openSaveButton are reached by
            // reflection to type the path and press save.
            App.OnForm["DialogForm"] = f =>
            {
                object dialog = App.Field(f, "owner");
                System.Reflection.FieldInfo field(string name) => typeof(FileDialog).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                ((ComboBox)field("fileNameComboBox").GetValue(dialog)).Text = path;
                App.Click(field("openSaveButton").GetValue(dialog));
            };
            Click("btnExcelProdStock");
            Assert.Contains(product, System.IO.File.ReadAllText(path));

            // Three clicks on btnStockSite from 인천 cycle through TEST, 충주 and 인천. Only the button
            // text and the site are compared here.
            var sites = new[] { 1, 2, 3 }.Select(i =>
            {
                Click("btnStockSite");
                string shown = null;
                App.Ui(() => shown = App.Get<Button>("btnStockSite").Text);
                return (shown, Login.gStrSite);
            }).ToList();
            Assert.Equal(new[] { ("TEST", "TEST"), ("충주", "충주"), ("인천", "인천") }, sites);
        }

        [Fact]
        public void CopyPutsTheFeedHistoryAndTheProductGridsOnTheClipboard()
        {
            string product = "제품" + Unique();
            string plot = "CP2021" + Unique();
            App.Exec("인천", "INSERT INTO TB_ProductList(plot, date, item, site) VALUES(@p0, @p1, @p2, '인천')", plot, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), product);
            App.Exec("인천", "INSERT INTO TB_ProductSum(item, date, site, pi12up, pi12down, pi12downdrum, allow, alhigh, fe, magnetfe, capacitor, zinc, rework) VALUES(@p0, '2025-06-01', '인천', 7, 0, 0, 0, 0, 0, 0, 0, 0, 0)", product);
            App.Exec("인천", "INSERT INTO TB_LotinHis(date, supplier, label, item, weight, lotinweight, stock, lotindate, site, plot) VALUES('2020-01-01 10:00', '복사공급', @p0, '기판', '100', '100', '0', '2020-01-01 10:00:00', '인천', @p1)", "L" + plot, plot);
            // Clipboard calls need the UI thread, so clearing, clicking and reading all happen in
            // one App.Ui call. Clearing first keeps older clipboard text from passing the test.
            string Copy(string button) { string text = null; App.Ui(() => { Clipboard.Clear(); App.Click(button); text = Clipboard.GetText(); }); return text; }

            Open("투입등록");
            App.Ui(() => { App.Get<TextBox>("tBxCurrentPLot").Text = plot; App.Call("gridLotInHisLoad", "", "", ""); });
            // Copied cells are tab-separated; in the feed history the supplier comes right before
            // the lot.
            Assert.Contains("복사공급\t" + plot, Copy("btnCopyLotinHis"));
            Open("제품재고");
            Assert.Contains(plot + "\t" + product, Copy("btnCopyProdHis"));
            Assert.Contains(product + "\t7", Copy("btnCopyProdStock"));
            // Removes only the history row; the TB_ProductList and TB_ProductSum rows stay.
            App.Exec("인천", "DELETE FROM TB_LotinHis WHERE plot = @p0", plot);
        }
    }
}
