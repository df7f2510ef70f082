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
        static int count;
        readonly CultureInfo culture;

        // The program's users run it on Korean Windows; its lot numbers are cut from DateTime.ToString().
        public FeedTests()
        {
            App.Main.GetType();
            App.Ui(() => { });
            culture = Thread.CurrentThread.CurrentCulture;
            App.Ui(() => Thread.CurrentThread.CurrentCulture = new CultureInfo("ko-KR"));
        }

        public void Dispose()
        {
            App.Ui(() =>
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Login.mng_id = "admin";
                if (Login.gStrSite != "인천") { Login.connectDB("인천"); Login.gStrSite = "인천"; }
            });
        }

        static string Unique() => DateTime.Now.ToString("HHmmss") + (++count).ToString("00");

        /// <summary>A receipt lot of bags on a site, one bag per stock given (weight 100, 200, …); returns the lot.</summary>
        static string SeedLot(string site, string item, params string[] stocks)
        {
            string lot = "I" + Unique();
            string date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            for (int i = 0; i < stocks.Length; i++)
                App.Exec(site, "INSERT INTO TB_Weight(date, site, lot, label, supplier, item, weight, stock, lotinweight, price, direct, plot) " +
                               "VALUES(@p0, @p1, @p2, @p3, '공급사', @p4, @p5, @p6, '0', '100', 'N', '')",
                         date, site, lot, lot + (i + 1).ToString("00"), item, ((i + 1) * 100).ToString(), stocks[i]);
            return lot;
        }

        static DataRow Bag(string site, string label) =>
            App.Rows(site, "SELECT * FROM TB_Weight WHERE label = @p0", label).Rows.Cast<DataRow>().Single();

        /// <summary>Opens a tab, or runs its loader again when it is already open.</summary>
        static void Open(string tab) => App.Ui(() =>
        {
            var tabs = App.Get<TabControl>("tabControl");
            var page = App.Get<TabPage>(tab);
            if (tabs.SelectedTab == page) App.Call("tabControl_SelectedIndexChanged", tabs, EventArgs.Empty);
            else tabs.SelectedTab = page;
        });

        /// <summary>Selects the row of a main-form grid whose cell holds the value (call on the UI thread).</summary>
        static void Pick(string grid, int column, string value)
        {
            var g = App.Get<DataGridView>(grid);
            g.ClearSelection();
            g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == value).Selected = true;
        }

        static void Text(string box, string text) => App.Ui(() => App.Get<TextBox>(box).Text = text);

        static void Scan(params string[] labels) => App.OnForm["ShowBcr"] = f =>
        {
            var box = (TextBox)App.Field(f, "tBxBcr");
            foreach (var label in labels)
            {
                box.Text = label;
                f.GetType().GetMethod("tBxBcr_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(f, new object[] { box, new KeyEventArgs(Keys.Enter) });
            }
            App.Click(App.Field(f, "btnOk"));
            if (f.Visible) f.Close();
        };

        // ---------------------------------------------------------------- S05 원자재직출하

        [Fact]
        public void DirectShipOfALotToAnotherSiteCopiesItsBagsIntoThatSitesStock()
        {
            string lot = SeedLot("인천", "기판A", "100", "200");
            Open("원자재직출하");
            App.Ui(() =>
            {
                App.Get<TextBox>("tBxDirectCus").Text = "충주";
                Pick("dGvDirect", 2, lot);
            });
            App.Click("btnConfirmDirect");

            var copied = App.Rows("충주", "SELECT site, label, stock, supplier, item FROM TB_Weight WHERE lot = @p0 ORDER BY label", lot);
            Assert.Equal(new[] { lot + "01", lot + "02" }, copied.Rows.Cast<DataRow>().Select(r => (string)r["label"]));
            Assert.All(copied.Rows.Cast<DataRow>(), r => Assert.Equal("충주", r["site"]));
            Assert.Equal("200", copied.Rows[1]["stock"]);
            Assert.Empty(App.Rows("충주", "SELECT * FROM TB_WeightTemp").Rows);
            Assert.Equal("100", Bag("인천", lot + "01")["stock"]);
        }

        [Fact]
        public void DirectShipOfSelectedBagsToACustomerMarksThemShippedAndCancelRestoresTheStock()
        {
            string lot = SeedLot("인천", "기판B", "100", "200");
            Open("원자재직출하");
            App.Ui(() =>
            {
                App.Get<TextBox>("tBxDirectCus").Text = "직출하처" + lot;
                Pick("dGvDirect", 2, lot);
                App.Click("dGvDirect");
                Assert.Equal(2, App.Get<DataGridView>("dGvDirectCarrier").Rows.Count);
                Pick("dGvDirectCarrier", 1, lot + "01");
            });
            App.Click("btnDirCarrier");

            var shipped = Bag("인천", lot + "01");
            Assert.Equal(("0", "Y", "O", "직출하처" + lot), ((string)shipped["stock"], (string)shipped["direct"], (string)shipped["process"], (string)shipped["forwarding"]));
            Assert.Equal("200", Bag("인천", lot + "02")["stock"]);
            App.Ui(() => Assert.Contains(App.Get<DataGridView>("dGvRawMtrlOut").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[5].Value == lot + "01"));

            App.Ui(() => Pick("dGvRawMtrlOut", 5, lot + "01"));
            App.Click("btnCancelDirShip");
            shipped = Bag("인천", lot + "01");
            Assert.Equal(("100", "N"), ((string)shipped["stock"], (string)shipped["direct"]));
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
                App.Click("dGvDirect");
            });
            App.Click("btnDirAllCarrier");
            Assert.Equal(2, App.Rows("TEST", "SELECT * FROM TB_Weight WHERE lot = @p0 AND site = 'TEST'", lot).Rows.Count);
        }

        [Fact]
        public void DirectShipByBarcodeShipsTheScannedBagsWithStockOnly()
        {
            string lot = SeedLot("인천", "기판D", "100", "0");
            Text("tBxDirectCus", "스캔출하처");
            Scan(lot + "01", lot + "02");
            App.Click("btnBcrDirectShip");
            Assert.Equal("Y", Bag("인천", lot + "01")["direct"]);
            Assert.Equal("N", Bag("인천", lot + "02")["direct"]);
        }

        [Fact]
        public void DirectShipIsRefusedWithoutPermissionDestinationOrSelection()
        {
            string lot = SeedLot("인천", "기판E", "100");
            Open("원자재직출하");
            App.Ui(() => Pick("dGvDirect", 2, lot));
            Text("tBxDirectCus", "");
            Assert.Contains("출하처를 선택해 주세요.", App.Shown(() => App.Click("btnConfirmDirect")));
            Text("tBxDirectCus", "인천");
            Assert.Contains("출발지와 목적지가 동일합니다.", App.Shown(() => App.Click("btnConfirmDirect")));
            Text("tBxDirectCus", "거절처");
            App.Ui(() => App.Get<DataGridView>("dGvDirectCarrier").ClearSelection());
            Assert.Contains("마대 테이블에서 직출하할 마대를 선택해 주세요.", App.Shown(() => App.Click("btnDirCarrier")));
            Login.mng_id = "user";
            try { Assert.Contains("권한이 없습니다.", App.Shown(() => App.Click("btnConfirmDirect"))); }
            finally { Login.mng_id = "admin"; }
            Assert.Equal(("100", "N"), ((string)Bag("인천", lot + "01")["stock"], (string)Bag("인천", lot + "01")["direct"]));
        }

        [Fact]
        public void DestinationIsChosenFromSalesCustomersAndAddedOnlyOnce()
        {
            string name = "출하처" + Unique();
            Text("tBxDirectCus", name);
            App.Click("btnAddDirectCus");
            App.Click("btnAddDirectCus");
            Assert.Single(App.Rows("인천", "SELECT * FROM TB_Customer WHERE customer = @p0 AND gubun = '매출처'", name).Rows);

            Text("tBxDirectCus", "");
            App.OnForm["Selector"] = f =>
            {
                var list = (DataGridView)App.Field(f, "dGvSelect");
                list.ClearSelection();
                list.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name).Selected = true;
                App.Click(App.Field(f, "btnOk"));
            };
            App.Click("btnDirectCus");
            App.Ui(() => Assert.Equal(name, App.Get<TextBox>("tBxDirectCus").Text));
        }

        [Fact]
        public void DirectShipSearchesByDateAndSwitchesSiteInTurn()
        {
            string lot = SeedLot("인천", "기판F", "100");
            Open("원자재직출하");
            App.Ui(() =>
            {
                App.Get<DateTimePicker>("dTpDirect1").Value = DateTime.Today.AddDays(-1);
                App.Get<DateTimePicker>("dTpDirect2").Value = DateTime.Today;
            });
            App.Click("btnSearchDate");
            App.Ui(() => Assert.Contains(App.Get<DataGridView>("dGvDirect").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[2].Value == lot));
            App.Ui(() => App.Get<DateTimePicker>("dTpDirect1").Value = DateTime.Today.AddDays(1));
            App.Ui(() => App.Get<DateTimePicker>("dTpDirect2").Value = DateTime.Today.AddDays(1));
            App.Click("btnSearchDate");
            App.Ui(() => Assert.DoesNotContain(App.Get<DataGridView>("dGvDirect").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[2].Value == lot));

            var sites = new[] { "TEST", "충주", "인천" }.Select(s =>
            {
                App.Click("btnDirectSite");
                string shown = null;
                App.Ui(() => shown = App.Get<Button>("btnDirectSite").Text);
                return (shown, Login.gStrSite, Login.Conn.Database);
            }).ToList();
            Assert.Equal(new[] { ("TEST", "TEST", "TEST"), ("충주", "충주", "VELVIVIO"), ("인천", "인천", "VELVIVIO") }, sites);
        }

        [Fact]
        public void InvoiceLookupListsDirectShipmentsByInvoice()
        {
            string lot = SeedLot("인천", "기판G", "100");
            string invoice = "INV" + lot;
            App.Exec("인천", "UPDATE TB_Weight SET invoice = @p0, container = 'CN1', direct = 'Y', forwarding = '해외', outdate = '2026-01-02 10:00:00' WHERE lot = @p1", invoice, lot);
            App.Exec("인천", "INSERT INTO TB_Invoice(invoice, container, net) VALUES(@p0, 'CN1', 95)", invoice);
            DataTable shown = null;
            App.OnForm["SearchInvoiceByDir"] = f =>
            {
                shown = (DataTable)((DataGridView)App.Field(f, "dGvInvoice")).DataSource;
                f.Close();
            };
            App.Click("btnViewInvoice");
            var row = shown.Rows.Cast<DataRow>().Single(r => r["인보이스"] as string == invoice);
            Assert.Equal((invoice, "해외", 100, 95), ((string)row["인보이스"], (string)row["출하처"], Convert.ToInt32(row["출하량"]), Convert.ToInt32(row["인보이스중량"])));
        }
    }
}
