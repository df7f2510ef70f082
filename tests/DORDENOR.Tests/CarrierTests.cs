// Carrier shipments of battery products: 직출하등록 (register with scale weight and camera snapshot,
// direct purchase, big carrier label), 직출하내역 (history, photos, corrections, assay entry,
// Excel), 품위OQC, 출하사진 (photo report) and 차량계근 (weighing certificates).
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DORDENOR.Tests
{
    static class Carrier
    {
        /// <summary>
        /// Every helper below passes this site as the first argument to App.Rows, so they read and
        /// write the 인천 database; a test that needs the TEST database calls App.Rows with that site
        /// itself.
        /// </summary>
        public const string Site = "인천";
        /// <summary>
        /// Shipment dates are stored and compared as text, so tests build them from this string,
        /// e.g. Today + " 08:00:01".
        /// </summary>
        public static string Today => DateTime.Now.ToString("yyyy-MM-dd");
        public static string Now => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>
        /// Raised by each Suffix call, so two suffixes taken in the same millisecond still differ
        /// in their last two digits.
        /// </summary>
        static int count;

        /// <summary>
        /// Ticks / 10000 is milliseconds; % 1000000 keeps the last six digits, padded to six, and
        /// the counter mod 100 adds two more. For example, with milliseconds ending in 000123 and
        /// the first call, the suffix is "00012301". Tests append it to customers, products and
        /// trucks so each test finds its own rows among rows left by others.
        /// </summary>
        public static string Suffix() => (DateTime.Now.Ticks / 10000 % 1000000).ToString("000000") + (++count % 100).ToString("00");

        public static DataTable Rows(string sql, params object[] args)
        {
            // The result is discarded; only the access to App.Main happens before the query runs.
            App.Main.GetType();
            return App.Rows(Site, sql, args);
        }

        public static void Exec(string sql, params object[] args) => Rows(sql, args);

        public static string Text(string control)
        {
            // The value is written inside the App.Ui callback and returned after that call, so the
            // control is only read there.
            string text = null;
            App.Ui(() => text = App.Get<Control>(control).Text);
            return text;
        }

        /// <summary>Sets texts of main-form controls: name, text, name, text…</summary>
        public static void Fill(params string[] pairs) => App.Ui(() =>
        {
            // The array is read two at a time as name and text, so it must have an even length; a
            // trailing name without a text indexes past the end and throws.
            for (int i = 0; i < pairs.Length; i += 2) App.Get<Control>(pairs[i]).Text = pairs[i + 1];
        });

        /// <summary>
        /// Holds the exception from the last handler that failed; a later failure overwrites an
        /// earlier one until Checked reads and clears it.
        /// </summary>
        static Exception formError;
        /// <summary>
        /// Forms taken by On, kept so that Checked can dispose them at the end of the test.
        /// </summary>
        static readonly System.Collections.Generic.List<Form> handled = new System.Collections.Generic.List<Form>();

        /// <summary>Handles the next form of the type once the harness saw it, outside its watch so that
        /// the message boxes the form shows are answered; closes the form if still open.</summary>
        public static void On(string type, Action<Form> handle) => App.OnForm[type] = f => f.BeginInvoke(new Action(() =>
        {
            // The form is recorded before the handler runs, so it is still disposed when the
            // handler throws.
            handled.Add(f);
            // The handler runs inside BeginInvoke, where a throw would not reach the test method,
            // so the exception is kept for Checked to rethrow.
            try { handle(f); }
            catch (Exception e) { formError = e; }
            // A form the handler left open is closed here, so it does not stay up for later steps.
            if (!f.IsDisposed && f.Visible) f.Close();
        }));

        /// <summary>Disposes the forms handled (under Mono a form left to the finalizer lays out its
        /// owner when the test domain unloads, and fails there); throws what went wrong in a handler.</summary>
        public static void Checked()
        {
            // Disposing runs through App.Ui, and the list is cleared so the next test starts with
            // no forms held.
            App.Ui(() => { handled.ForEach(f => f.Dispose()); handled.Clear(); });
            // The error is taken and reset before throwing, so a failure is reported once and does
            // not carry into the next test; the original stays as the inner exception.
            var e = formError;
            formError = null;
            if (e != null) throw new Exception(e.Message, e);
        }

        /// <summary>Picks the first row matching the search in the next Selector.</summary>
        public static void Pick(string search) => On("Selector", f =>
        {
            ((TextBox)App.Field(f, "tBxSearch")).Text = search;
            // Only the search text and the OK click come from here; which row counts as the first
            // match is up to the Selector.
            App.Click(App.Field(f, "btnOk"));
        });

        /// <summary>Answers the next save dialog with the path.</summary>
        public static void SaveAs(string path) => On("DialogForm", f =>
        {
            // The form's "owner" field holds the FileDialog; the dialog's file-name box and save
            // button are private FileDialog fields, read by reflection below.
            object dialog = App.Field(f, "owner");
            // Looks up a non-public instance field declared on FileDialog by name; GetField
            // returns null when no such field exists, and the cast or GetValue after it then
            // fails.
            FieldInfo field(string name) => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            ((ComboBox)field("fileNameComboBox").GetValue(dialog)).Text = path;
            // Clicking the dialog's own save button after setting the name makes the program
            // receive this path as the chosen file.
            App.Click(field("openSaveButton").GetValue(dialog));
        });

        /// <summary>Opens a tab through its loader, also when it is already the selected one.</summary>
        public static void Enter(string tab) => App.Ui(() =>
        {
            // Through another page when it is already selected, so that the tab control's own event runs the loader.
            if (App.Get<TabControl>("tabControl").SelectedTab == App.Get<TabPage>(tab)) App.Select(tab == "기준정보품목" ? "기준정보고객" : "기준정보품목");
            // Selecting the tab lets the tab control's event run the page's loader.
            App.Select(tab);
        });

        /// <summary>
        /// Tests check for an image 8 pixels wide to tell this picture from any other, and can
        /// compare the bytes exactly because each call encodes a fresh one-colour bitmap.
        /// </summary>
        public static byte[] Png(Color color)
        {
            using (var bitmap = new Bitmap(8, 8))
            using (var ms = new MemoryStream())
            {
                // The Graphics is disposed before Save, so the fill is finished when the bitmap is
                // encoded.
                using (var g = Graphics.FromImage(bitmap)) g.Clear(color);
                bitmap.Save(ms, ImageFormat.Png);
                // ToArray copies the encoded bytes out before the stream is disposed.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Inserts a shipment directly, bypassing the form. The lot is the first ten characters of
        /// date without dashes plus the carrier, so a yyyy-MM-dd HH:mm:ss date and carrier L…-001
        /// give lot yyyyMMddL…-001. The same carrier on two days therefore gets two lots. The date
        /// must have at least ten characters, or Substring throws.
        /// </summary>
        public static void Ship(string customer, string product, string truck, string carrier, string weight, string date, byte[] photo = null, string h2o = null)
        {
            // @p7 fills both photo columns and @p8 fills Cu, Ni and H2O alike, so all three assay
            // columns hold the h2o argument, or null when it is not given; status is always 출하.
            Exec("INSERT INTO TB_Shipment(lot, carrier, product, customer, weight, status, date, truck, photomater, photolabel, Cu, Ni, H2O) " +
                 "VALUES(@p0, @p1, @p2, @p3, @p4, '출하', @p5, @p6, @p7, @p7, @p8, @p8, @p8)",
                 date.Substring(0, 10).Replace("-", "") + carrier, carrier, product, customer, weight, date, truck, photo, h2o);
        }

        /// <summary>The cells of a main-form grid, row by row, as shown.</summary>
        public static string[][] Grid(string grid)
        {
            string[][] cells = null;
            // The grid's new-row placeholder is skipped, and a null FormattedValue becomes "", so
            // every cell is a string.
            App.Ui(() => cells = App.Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue?.ToString() ?? "").ToArray()).ToArray());
            // The array is filled inside App.Ui and returned after that call.
            return cells;
        }

        /// <summary>Selects the first row of a grid whose cell holds the text and clicks the grid.</summary>
        public static void ClickRow(string grid, int cell, string text, bool doubleClick = false) => App.Ui(() =>
        {
            // Clearing first leaves the matched row as the only selected one, which is what the
            // grid's click handler acts on.
            var view = App.Get<DataGridView>(grid);
            view.ClearSelection();
            // First throws when no row's cell shows exactly the text, so a missing row fails the
            // test here rather than later.
            view.Rows.Cast<DataGridViewRow>().First(r => r.Cells[cell].FormattedValue?.ToString() == text).Selected = true;
            // OnDoubleClick is protected, so it is invoked by reflection; this raises the grid's
            // DoubleClick handlers with no mouse input.
            if (doubleClick) typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { EventArgs.Empty });
            else App.Click(view);
        });

        /// <summary>
        /// Runs the action under another manager id, user by default, for the permission checks.
        /// </summary>
        public static void AsUser(Action action, string id = "user")
        {
            // Login.mng_id is static, so the change is seen by every handler until it is reset.
            Login.mng_id = id;
            // The finally resets the id to admin, not to the earlier value, even when an assertion
            // inside the action fails.
            try { action(); }
            finally { Login.mng_id = "admin"; }
        }
    }

    /// <summary>
    /// Tests of the 직출하등록 tab: choosing customer, product and storage, saving shipments and direct
    /// purchases, the permission and missing-field checks, the output camera and the big carrier
    /// label.
    /// </summary>
    public class CarrierRegisterTests : IDisposable
    {
        /// <summary>
        /// xUnit disposes the test class after each test, so every test ends by disposing its
        /// handled forms and rethrowing any handler failure.
        /// </summary>
        public void Dispose() => Carrier.Checked();

        /// <summary>The 직출하등록 tab open, its output camera at an address, the form filled for one carrier.</summary>
        static (string customer, string product, string header, string truck) Prepare(string carrier = "007")
        {
            // One suffix names the customer, product, header and truck alike, so one test's rows
            // can be found by any of them.
            string s = Carrier.Suffix();
            // The private camera address field of the main form is set before the tab is entered,
            // so the tab's loader starts the camera at this address.
            App.Ui(() => App.Main.GetType().GetField("gStrRtsp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(App.Main, "rtsp://127.0.0.1/out"));
            // Entered after the address is set; Enter runs the loader even when the tab is already
            // selected.
            Carrier.Enter("직출하등록");
            var form = (customer: "출하처" + s, product: "전지" + s, header: "H" + s, truck: "트럭" + s);
            // Weight 1250 with deduction 30 is why a saved shipment weighs 1220. The
            // direct-purchase boxes are blanked so values from an earlier test do not turn the
            // save into a direct purchase.
            Carrier.Fill("textCustomer", form.customer, "textProduct", form.product, "textCarrierHeader", form.header,
                "textCarrier", carrier, "txtOutWeight", "1250", "txtOutDeduct", "30", "textTruck", form.truck, "textStorage", "A창고",
                "tBxDirectShip", "", "tBxDirectPrice", "");
            // Unticking the box is set on its own, after the fields are filled.
            App.Ui(() => App.Get<CheckBox>("cBxDirectShip").Checked = false);
            // Returns the generated names so tests can find the stored rows.
            return form;
        }

        [Fact]
        public void ChoosingTheCustomerFillsItAndTheTruckOfItsLastShipment()
        {
            // The customer is stored as 매출처, and a shipment of it with a known truck gives
            // choosing something to copy.
            string s = Carrier.Suffix(), customer = "매출" + s;
            Carrier.Exec("INSERT INTO TB_Customer(customer, gubun) VALUES(@p0, '매출처')", customer);
            Carrier.Ship(customer, "전지", "트럭" + s, "X-001", "10", Carrier.Now);
            // The truck box is emptied first, so the truck asserted below can only come from
            // choosing the customer.
            Carrier.Fill("textTruck", "");
            Carrier.Pick(customer);
            // The click opens the Selector that the Pick registered above answers.
            App.Click("btnCustomer");
            Assert.Equal(customer, Carrier.Text("textCustomer"));
            Assert.Equal("트럭" + s, Carrier.Text("textTruck"));
        }

        [Fact]
        public void ChoosingTheProductSetsItsLabelHeaderAndTheNextCarrierNumber()
        {
            // Two 2차전지 products: one with label P+s and a shipment, one with label N+s and none.
            string s = Carrier.Suffix(), product = "전지" + s, fresh = "전지" + s + "새";
            Carrier.Exec("INSERT INTO TB_Rawmtrl(category, name, label) VALUES('2차전지', @p0, @p1), ('2차전지', @p2, @p3)", product, "P" + s, fresh, "N" + s);
            // The last carrier of the product is P…-004, so the next number expected is 005.
            Carrier.Ship("고객" + s, product, "트럭", "P" + s + "-004", "10", Carrier.Now);

            Carrier.Pick(product);
            App.Click("btnProduct");
            Assert.Equal(product, Carrier.Text("textProduct"));
            Assert.Equal("P" + s, Carrier.Text("textCarrierHeader"));
            // The number is the last carrier's 004 plus one, padded to three digits.
            Assert.Equal("005", Carrier.Text("textCarrier"));

            // A product never shipped starts at 001.
            Carrier.Pick(fresh);
            App.Click("btnProduct");
            Assert.Equal("N" + s, Carrier.Text("textCarrierHeader"));
            // With no earlier shipment of the product, numbering starts at 001.
            Assert.Equal("001", Carrier.Text("textCarrier"));
        }

        [Fact]
        public void ChoosingTheStorageFillsItFromTheStorageList()
        {
            string storage = "창고" + Carrier.Suffix();
            // Only a row in TB_Storage is needed for the Selector to list it.
            Carrier.Exec("INSERT INTO TB_Storage(name) VALUES(@p0)", storage);
            Carrier.Pick(storage);
            App.Click("btnStorage");
            Assert.Equal(storage, Carrier.Text("textStorage"));
        }

        [Fact]
        public void RegisteringACarrierStoresTheShipmentWithTheCameraSnapshotAndCountsOn()
        {
            // Prepare leaves carrier 007 and weights 1250 and 30.
            var f = Prepare();
            // App.Shown collects the messages shown during the click; none means the save went
            // through without a warning.
            var shown = App.Shown(() => App.Click("btnSave"));
            Assert.Empty(shown);

            // The lot is today's date without dashes, then the header, then -007, the same layout
            // Ship builds.
            string lot = DateTime.Now.ToString("yyyyMMdd") + f.header + "-007";
            var row = Carrier.Rows("SELECT * FROM TB_Shipment WHERE lot = @p0", lot).Rows.Cast<DataRow>().Single();
            Assert.Equal(f.header + "-007", row["carrier"]);
            // 1220 is the weight 1250 minus the deduction 30.
            Assert.Equal("1220", row["weight"]);
            Assert.Equal(f.customer, row["customer"]);
            Assert.Equal(f.product, row["product"]);
            Assert.Equal("A창고", row["storage"]);
            Assert.Equal("출하", row["status"]);
            // A plain registration leaves direct empty, unlike the direct purchase, which stores
            // Y.
            Assert.Equal("", row["direct"]);
            Assert.StartsWith(Carrier.Today, (string)row["outdate"]);
            var photo = (byte[])row["photomater"];
            // The first four bytes are the PNG signature, so the camera snapshot was stored as a
            // PNG.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, photo.Take(4));

            // After saving, the carrier number moves on by one, 007 to 008, and the weight box is
            // emptied for the next carrier.
            Assert.Equal("008", Carrier.Text("textCarrier"));
            Assert.Equal("", Carrier.Text("txtOutWeight"));
            Assert.Contains("출하정보가 저장되었습니다", Carrier.Text("inputMsg"));
            // One carrier with 1220 shown with a thousands separator as 1,220.
            Assert.Equal("캐리어수 : 1  충중량 : 1,220", Carrier.Text("txtTotal"));
        }

        [Fact]
        public void ADirectPurchaseAlsoBooksTheGoodsAsRawMaterialBoughtFromTheSupplier()
        {
            // Carrier 011 keeps this shipment apart from the other tests' carrier 007 under the
            // same header pattern.
            var f = Prepare("011");
            string supplier = "매입" + f.header;
            Carrier.Exec("INSERT INTO TB_Customer(customer, gubun) VALUES(@p0, '매입처')", supplier);
            // The product starts at price 100, so seeing 350 later shows that the purchase price
            // was written back.
            Carrier.Exec("INSERT INTO TB_Rawmtrl(category, name, price) VALUES('2차전지', @p0, '100')", f.product);
            Carrier.Pick(supplier);
            // Choosing the supplier both fills the box and ticks the direct-purchase check, as the
            // asserts show.
            App.Click("btnDirectShip");
            Assert.Equal(supplier, Carrier.Text("tBxDirectShip"));
            bool ticked = false;
            App.Ui(() => ticked = App.Get<CheckBox>("cBxDirectShip").Checked);
            Assert.True(ticked);

            Carrier.Fill("tBxDirectPrice", "350");
            // btnTakeOut stores the shipment with an empty outdate, unlike btnSave, which sets it
            // to today.
            Assert.Empty(App.Shown(() => App.Click("btnTakeOut")));

            var ship = Carrier.Rows("SELECT direct, supplier, outdate FROM TB_Shipment WHERE carrier = @p0", f.header + "-011").Rows[0];
            Assert.Equal("Y", ship["direct"]);
            Assert.Equal(supplier, ship["supplier"]);
            Assert.Equal("", ship["outdate"]);
            var weight = Carrier.Rows("SELECT * FROM TB_Weight WHERE supplier = @p0", supplier).Rows.Cast<DataRow>().Single();
            // The label is D, the current year, then a six-digit number starting with 2.
            Assert.Matches("^D" + DateTime.Now.Year + "2[0-9]{5}$", (string)weight["label"]);
            Assert.Equal(weight["label"], weight["lot"]);
            // The raw material booked by a direct purchase holds no stock and takes its weight
            // 1220 and price 350 from the form.
            Assert.Equal("0", weight["stock"]);
            Assert.Equal("Y", weight["direct"]);
            Assert.Equal("350", weight["price"]);
            Assert.Equal("1220", weight["weight"]);
            Assert.Equal(f.product, weight["item"]);
            Assert.NotEmpty((byte[])weight["photo"]);
            // The entered purchase price also replaces the product's price in TB_Rawmtrl.
            Assert.Equal("350", Carrier.Rows("SELECT price FROM TB_Rawmtrl WHERE name = @p0", f.product).Rows[0][0]);

            // Unticking the box forgets the supplier.
            App.Ui(() => App.Get<CheckBox>("cBxDirectShip").Checked = false);
            // Unticking the box clears the supplier, so a later save is not taken as a direct
            // purchase.
            Assert.Equal("", Carrier.Text("tBxDirectShip"));
        }

        [Fact]
        public void ADirectPurchaseWithoutAPriceIsRefusedAndNothingIsStored()
        {
            // The supplier is typed and the box ticked by hand, leaving the price empty.
            var f = Prepare();
            Carrier.Fill("tBxDirectShip", "매입" + f.header);
            App.Ui(() => App.Get<CheckBox>("cBxDirectShip").Checked = true);
            var shown = App.Shown(() => App.Click("btnSave"));
            Assert.Contains(shown, m => m.Contains("직출고의 원자재 매입가를 입력해 주세요"));
            // The customer name is unique to this Prepare, so zero rows means nothing was stored.
            Assert.Equal(0, Carrier.Rows("SELECT * FROM TB_Shipment WHERE customer = @p0", f.customer).Rows.Count);
        }

        [Fact]
        public void EachMissingFieldIsAskedForAndNothingIsStored()
        {
            // Each pair is a required field and the message expected when it is empty.
            var asked = new[] {
                ("textCustomer", "출하처(고객)를 입력하세요."), ("textProduct", "출하제품을 입력하세요."),
                ("textCarrier", "캐리어번호를 입력하세요."), ("txtOutWeight", "중량을 입력해 주세요"), ("textTruck", "트럭번호를 입력해 주세요") };
            foreach (var (field, message) in asked)
            {
                // Prepare runs again in each round, so exactly one field is missing each time, and
                // each round has its own truck.
                var f = Prepare();
                Carrier.Fill(field, "");
                Assert.Contains(App.Shown(() => App.Click("btnSave")), m => m.Contains(message));
                // The truck is unique to this round, so any stored row would show up here.
                Assert.Equal(0, Carrier.Rows("SELECT * FROM TB_Shipment WHERE truck = @p0", f.truck).Rows.Count);
            }
        }

        [Fact]
        public void AUserOtherThanAdminOutsideTestMayNotRegisterNorShowTheBigLabel()
        {
            // Filled as admin, then both buttons are tried as user.
            var f = Prepare();
            Carrier.AsUser(() =>
            {
                Assert.Contains("권한이 없습니다.", App.Shown(() => App.Click("btnSave")));
                Assert.Contains("권한이 없습니다.", App.Shown(() => App.Click("btnShowLabel")));
            });
            // Checked after AsUser has reset the id: the refused save stored nothing.
            Assert.Equal(0, Carrier.Rows("SELECT * FROM TB_Shipment WHERE truck = @p0", f.truck).Rows.Count);
        }

        [Fact]
        public void OnTheTestSiteAnyUserMayRegisterIntoTheTestDatabase()
        {
            // Carrier 021 is used here to keep this shipment apart from the other tests' carriers.
            var f = Prepare("021");
            try
            {
                // Switching the connection and site together makes the save go to the TEST
                // database, where a non-admin user is allowed to register.
                App.Ui(() => { Login.mng_id = "user"; Login.connectDB("TEST"); Login.gStrSite = "TEST"; });
                Assert.Empty(App.Shown(() => App.Click("btnSave")));
            }
            finally { App.Ui(() => { Login.mng_id = "admin"; Login.connectDB("인천"); Login.gStrSite = "인천"; }); }
            // The shipment is in TEST and, below, not in 인천.
            Assert.Single(App.Rows("TEST", "SELECT * FROM TB_Shipment WHERE carrier = @p0", f.header + "-021").Rows);
            Assert.Empty(Carrier.Rows("SELECT * FROM TB_Shipment WHERE carrier = @p0", f.header + "-021").Rows);
        }

        [Fact]
        public void EnteringTheTabStartsTheOutputCameraAtItsAddress()
        {
            // Stopping the camera first means that IsPlaying afterwards can only come from
            // entering the tab in Prepare.
            App.Ui(() => App.Get<Vlc.DotNet.Forms.VlcControl>("VLCOut1").Stop());
            Prepare();
            App.Ui(() =>
            {
                var camera = App.Get<Vlc.DotNet.Forms.VlcControl>("VLCOut1");
                Assert.True(camera.IsPlaying);
                // The media is the address Prepare wrote into the main form.
                Assert.Equal(new Uri("rtsp://127.0.0.1/out"), camera.Media);
            });
        }

        [Fact]
        public void ClearingEmptiesTheFormAndTheTruckButtonOnlyTheTruck()
        {
            var f = Prepare();
            // The truck button empties only the truck box; the customer remains.
            App.Click("btnTruck");
            Assert.Equal("", Carrier.Text("textTruck"));
            Assert.Equal(f.customer, Carrier.Text("textCustomer"));
            // Initialising empties all of these fields at once.
            App.Click("btnInit");
            foreach (var field in new[] { "textCustomer", "textProduct", "textCarrier", "txtOutWeight", "textStorage", "textCarrierHeader" })
                Assert.Equal("", Carrier.Text(field));
        }

        [Fact]
        public void TheBigLabelFollowsTheCarrierNumber()
        {
            var f = Prepare();
            // Changing the carrier box alone updates the big label; nothing is saved.
            Carrier.Fill("textCarrier", "123");
            App.Ui(() =>
            {
                var big = App.Get<ShowBigCarrier>("bigCarrier");
                // The header label shows the header text Prepare filled in.
                Assert.Equal(f.header, ((Label)App.Field(big, "lblHeader")).Text);
                Assert.Equal("123", ((Label)App.Field(big, "lblLabel")).Text);
            });
        }
    }
}

namespace DORDENOR.Tests
{
    /// <summary>
    /// Tests of the 직출하내역 tab: the day list and shipment grid, search, photos, corrections,
    /// deletion, assay entry, Excel and the clipboard.
    /// </summary>
    public class CarrierHistoryTests : IDisposable
    {
        /// <summary>
        /// Runs after each test to dispose handled forms and rethrow handler errors.
        /// </summary>
        public void Dispose() => Carrier.Checked();

        /// <summary>Two shipments of a new customer and product today, one the day before; the history
        /// tab open on today's row of the customer.</summary>
        static (string customer, string product, string truck) Listed(byte[] photo = null)
        {
            // Every name shares one suffix, and carriers are built as L+suffix, so
            // f.truck.Replace("트럭", "L") in tests gives the carrier prefix.
            string s = Carrier.Suffix();
            var f = (customer: "이력" + s, product: "전지" + s, truck: "트럭" + s);
            // Only -001 (500) gets the photo; -002 (700) has none; -000 (900) is dated the day
            // before, so it falls outside today's list.
            Carrier.Ship(f.customer, f.product, f.truck, "L" + s + "-001", "500", Carrier.Today + " 08:00:01", photo);
            Carrier.Ship(f.customer, f.product, f.truck, "L" + s + "-002", "700", Carrier.Today + " 08:00:02");
            Carrier.Ship(f.customer, f.product, f.truck, "L" + s + "-000", "900", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") + " 08:00:00");
            Carrier.Enter("직출하내역");
            App.Ui(() =>
            {
                // Both pickers are set to today and the date filter is ticked, so the day list
                // covers only today.
                App.Get<DateTimePicker>("dateTimePicker4").Value = DateTime.Today;
                App.Get<DateTimePicker>("dateTimePicker3").Value = DateTime.Today;
                App.Get<CheckBox>("cBxIncludeDate").Checked = true;
            });
            App.Ui(() =>
            {
                var days = App.Get<DataGridView>("dGvDirectBatShip");
                days.ClearSelection();
                // The day list holds the date in its first cell and the customer in its second;
                // First throws when today's row of the customer is missing.
                days.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == f.customer && (string)r.Cells[0].Value == Carrier.Today).Selected = true;
                // Clicking the day grid lists that day's shipments in dGvShipment.
                App.Click(days);
            });
            return f;
        }

        /// <summary>
        /// The fourth column of the shipment grid holds the carrier, or the count on the total row.
        /// </summary>
        static string[] Carriers() => Carrier.Grid("dGvShipment").Select(r => r[3]).ToArray();

        [Fact]
        public void ClickingADayOfACustomerListsThatDaysShipmentsWithCountAndWeight()
        {
            var f = Listed();
            var rows = Carrier.Grid("dGvShipment");
            // Two of today's shipments plus a total row; the day-old 900 kg shipment is not
            // listed.
            Assert.Equal(3, rows.Length);
            Assert.All(rows.Take(2), r => Assert.Equal(new[] { f.customer, f.product, f.truck }, r.Take(3)));
            // The total row shows the count 2 and 1,200, the sum 500 + 700.
            Assert.Equal(new[] { "", "", "합계", "2", "1,200" }, rows[2].Take(5));
        }

        [Fact]
        public void SearchingByCustomerProductAndDatesListsTheMatchingShipments()
        {
            var f = Listed();
            // Choosing the customer fills the product list with its products only.
            App.Ui(() => App.Get<ComboBox>("cBxShipCust").SelectedItem = f.customer);
            App.Ui(() =>
            {
                var items = App.Get<ComboBox>("cBxItem");
                Assert.Equal(new object[] { f.product }, items.Items.Cast<object>());
                items.SelectedItem = f.product;
                // The search uses the combos and the dates set by Listed.
                App.Click("btnFind");
            });
            // Newest first: -002 at 08:00:02, then -001, then the total row's count 2.
            Assert.Equal(new[] { f.truck.Replace("트럭", "L") + "-002", f.truck.Replace("트럭", "L") + "-001", "2" }, Carriers());

            App.Click("btnRefresh");
            // Refresh lists today's shipments of every customer, so the rows are filtered to this
            // customer before counting.
            var today = Carrier.Grid("dGvShipment").Where(r => r[0] == f.customer).ToArray();
            Assert.Equal(2, today.Length);
        }

        [Fact]
        public void ClickingAShipmentShowsItsPhotosAndFillsTheEditBoxesAndAPhotoEnlarges()
        {
            var f = Listed(Carrier.Png(Color.Red));
            string carrier = f.truck.Replace("트럭", "L") + "-001";
            // Clicking the row of -001 loads it into the edit boxes and shows its two photos.
            Carrier.ClickRow("dGvShipment", 3, carrier);
            Assert.Equal(f.customer, Carrier.Text("tBxCus"));
            Assert.Equal(f.truck, Carrier.Text("tBxOldVehicle"));
            Assert.Equal(carrier, Carrier.Text("tBxDSLabel"));
            Assert.Equal("500", Carrier.Text("tBxDSWeight"));
            App.Ui(() =>
            {
                // Ship stores the photo in both photo columns, so both boxes show the 8-pixel PNG.
                Assert.Equal(8, App.Get<PictureBox>("picMaterial").Image.Width);
                Assert.Equal(8, App.Get<PictureBox>("picLabel").Image.Width);
            });

            string title = null;
            Image enlarged = null;
            // The handler records the title and image of the enlarged-photo form before On closes
            // it.
            Carrier.On("ShowPhoto", form => { title = form.Text; enlarged = ((ShowPhoto)form).punchPhoto.Image; });
            App.Click("picMaterial");
            // Disposes the handled form and rethrows any error from the handler before its results
            // are asserted.
            Carrier.Checked();
            Assert.Equal("출하 사진", title);
            Assert.Equal(8, enlarged.Width);

            // A shipment without photos shows the placeholder.
            Carrier.ClickRow("dGvShipment", 3, f.truck.Replace("트럭", "L") + "-002");
            // -002 was stored without photos, so the box loads the nophoto.jpg file instead.
            App.Ui(() => Assert.EndsWith("nophoto.jpg", App.Get<PictureBox>("picMaterial").ImageLocation));
        }

        [Fact]
        public void TheTruckTheCarrierAndWeightAndTheCustomerOfShipmentsCanBeChanged()
        {
            var f = Listed();
            // s is the shared suffix, and other is a second customer to move shipments to.
            string s = f.truck.Replace("트럭", ""), other = "다른" + s;
            // Listing newest first gives -002, then -001, then the day-old shipment.
            string[] trucks() => Carrier.Rows("SELECT truck FROM TB_Shipment WHERE customer = @p0 ORDER BY date DESC", f.customer).Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();

            // The truck changes on all of that day's shipments of the truck.
            Carrier.ClickRow("dGvShipment", 3, "L" + s + "-001");
            Carrier.Fill("tBxNewCarrier", "새트럭" + s);
            App.Click("btnVehicle");
            // The day-old shipment keeps the old truck.
            Assert.Equal(new[] { "새트럭" + s, "새트럭" + s, f.truck }, trucks());

            // Carrier and weight change on the shipment of that time.
            Carrier.ClickRow("dGvShipment", 3, "L" + s + "-001");
            Carrier.Fill("tBxDSLabel", "L" + s + "-101", "tBxDSWeight", "555");
            App.Click("btnUpdateDS");
            // The shipment is found by its time 08:00:01, since the carrier itself is the changed
            // value.
            var changed = Carrier.Rows("SELECT carrier, weight FROM TB_Shipment WHERE customer = @p0 AND date = @p1", f.customer, Carrier.Today + " 08:00:01").Rows[0];
            Assert.Equal(new object[] { "L" + s + "-101", "555" }, changed.ItemArray);
            Assert.Contains("L" + s + "-101", Carriers());

            // The customer changes on its shipments between the search dates.
            Carrier.Ship(other, f.product, "트럭", "M" + s + "-001", "1", Carrier.Today + " 07:00:00");
            // Entering again reloads the lists, so the new customer can be chosen in the combo.
            Carrier.Enter("직출하내역");
            Carrier.ClickRow("dGvDirectBatShip", 1, f.customer);
            Carrier.ClickRow("dGvShipment", 3, "L" + s + "-101");
            App.Ui(() =>
            {
                App.Get<ComboBox>("cBxCust2").SelectedItem = other;
                App.Click("btnChageCus");
            });
            // Only the day-old shipment is left with the original customer, since it lies outside
            // the search dates.
            Assert.Equal(new[] { f.truck }, trucks());
            // Three: its own shipment plus the two of today that were moved.
            Assert.Equal(3, Carrier.Rows("SELECT * FROM TB_Shipment WHERE customer = @p0", other).Rows.Count);
            Assert.All(Carrier.Grid("dGvShipment").Take(3), r => Assert.Equal(other, r[0]));
        }

        [Fact]
        public void DeletingAShipmentRemovesItsCarrier()
        {
            var f = Listed();
            // The -002 shipment of today is the one deleted.
            string carrier = f.truck.Replace("트럭", "L") + "-002";
            // The same carrier shipped on another day is another shipment, and it stays.
            string yesterday = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            Carrier.Ship(f.customer, f.product, f.truck, carrier, "300", yesterday + " 09:00:00");
            Carrier.ClickRow("dGvShipment", 3, carrier);
            App.Click("btnDelShip");
            // After deleting, only the lot of the day before remains for this carrier.
            Assert.Equal(new[] { yesterday.Replace("-", "") + carrier }, Carrier.Rows("SELECT lot FROM TB_Shipment WHERE carrier = @p0", carrier).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            Assert.DoesNotContain(carrier, Carriers());
        }

        [Fact]
        public void CorrectionsAreRefusedToOtherUsersOutsideTestAndANewTruckIsAskedFor()
        {
            var f = Listed();
            string carrier = f.truck.Replace("트럭", "L") + "-001";
            Carrier.ClickRow("dGvShipment", 3, carrier);
            // Without a new truck the change is refused with a prompt, before the permission test
            // below.
            Assert.Contains("트럭또는 컨테이너번호를 입력하세요", App.Shown(() => App.Click("btnVehicle")));
            Carrier.Fill("tBxNewCarrier", "새트럭");
            Carrier.AsUser(() =>
            {
                // Each correction button, assay entry included, shows only the permission message
                // to another user.
                foreach (var button in new[] { "btnVehicle", "btnChageCus", "btnUpdateDS", "btnDelShip", "btnMineral" })
                    Assert.Equal(new[] { "권한이 없습니다." }, App.Shown(() => App.Click(button)));
            });
            // All three shipments still have the original truck, so nothing was changed.
            Assert.Equal(3, Carrier.Rows("SELECT * FROM TB_Shipment WHERE truck = @p0", f.truck).Rows.Count);
        }

        [Fact]
        public void AssayResultsEnteredInTheDialogAreStoredOnTheShipment()
        {
            var f = Listed();
            // The lot of -001 is today's date without dashes plus the carrier, as Ship builds it.
            string lot = Carrier.Today.Replace("-", "") + f.truck.Replace("트럭", "L") + "-001";
            Carrier.On("SaveMineral", form =>
            {
                var grid = (DataGridView)App.Field(form, "dGvMineral");
                // The dialog's row is found by its lot, so other rows it may list are left alone.
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["lot"].Value == lot);
                grid.CurrentCell = row.Cells["Cu"];
                row.Cells["Cu"].Value = "12.5";
                row.Cells["H2O"].Value = "3";
                // The save button is found by its text 저장.
                App.Click(form.Controls.OfType<Button>().First(b => b.Text == "저장"));
            });
            // The lab enters the results.
            Carrier.AsUser(() => Assert.Contains("1 건 저장되었습니다.", App.Shown(() => App.Click("btnMineral"))), "lab");
            // Disposes the dialog and rethrows any error from its handler before the database is
            // checked.
            Carrier.Checked();
            var saved = Carrier.Rows("SELECT Cu, H2O, Ni FROM TB_Shipment WHERE lot = @p0", lot).Rows[0];
            // Ship stored null in every assay column, and only Cu and H2O were edited, so Ni stays
            // null.
            Assert.Equal(new object[] { "12.5", "3", DBNull.Value }, saved.ItemArray);
        }

        [Fact]
        public void ExcelExportWritesTheShownShipmentsWithoutTheAssayColumns()
        {
            var f = Listed();
            // A shipment is selected first, so the grid holds today's shipments when exporting.
            Carrier.ClickRow("dGvShipment", 3, f.truck.Replace("트럭", "L") + "-001");
            // App.Work gives a file path the tests can read back.
            string path = Path.Combine(App.Work, "직출하" + f.truck + ".xlsx");
            Carrier.SaveAs(path);
            Assert.Contains("엑셀로 저장되었습니다.!!!", App.Shown(() => App.Click("btnSaveAsPdf")));
            var lines = File.ReadAllLines(path);
            // The file is tab-separated text; its header has the five shown columns only, without
            // the assay ones.
            Assert.Equal("출하처\t제품\t운반\t번호\t무게", lines[0]);
            Assert.Contains(string.Join("\t", f.customer, f.product, f.truck, f.truck.Replace("트럭", "L") + "-002", "700"), lines);
            // Exporting leaves the grid with all 16 columns.
            App.Ui(() => Assert.Equal(16, App.Get<DataGridView>("dGvShipment").ColumnCount));
        }

        [Fact]
        public void HidingLeavesFiveColumnsAndCopyPutsTheGridOnTheClipboard()
        {
            var f = Listed();
            App.Ui(() =>
            {
                // Hiding leaves the five visible columns, which Copy then puts on the clipboard as
                // tab-separated text.
                App.Click("btnHidden");
                Assert.Equal(5, App.Get<DataGridView>("dGvShipment").ColumnCount);
                Clipboard.Clear();
                App.Click("btnCopyShip");
                Assert.Contains(f.customer + "\t" + f.product, Clipboard.GetText());
            });
            // Clicking the day again lists its shipments in the full grid.
            var shown = App.Shown(() => App.Click("dGvDirectBatShip"));
            Assert.Empty(shown);
            App.Ui(() => Assert.Equal(16, App.Get<DataGridView>("dGvShipment").ColumnCount));
            // Two shipments plus the total row are listed again.
            Assert.Equal(3, Carrier.Grid("dGvShipment").Length);
        }
    }
}

namespace DORDENOR.Tests
{
    /// <summary>
    /// Tests of the 품위OQC list and its Excel file, and of the 출하사진 report.
    /// </summary>
    public class CarrierReportTests : IDisposable
    {
        public void Dispose() => Carrier.Checked();

        [Fact]
        public void FilteringTheAssayListByProductShowsOnlyItsAssayedShipments()
        {
            // product has shipments with assay values, plain has one without.
            string s = Carrier.Suffix(), product = "품위" + s, plain = "무품위" + s;
            // Ship puts the h2o argument into Cu, Ni and H2O, so -001 holds 1 and -002 holds 0 in
            // all three.
            Carrier.Ship("고객" + s, product, "트럭", "Q" + s + "-001", "10", Carrier.Now, null, "1");
            Carrier.Ship("고객" + s, product, "트럭", "Q" + s + "-002", "10", Carrier.Now, null, "0");
            Carrier.Ship("고객" + s, plain, "트럭", "Q" + s + "-003", "10", Carrier.Now);
            Carrier.Enter("품위OQC");
            // Without a filter, the assay list already includes -001.
            Assert.Contains(Carrier.Grid("dGvOQC"), r => r[3] == "Q" + s + "-001");
            App.Ui(() =>
            {
                var products = App.Get<ComboBox>("cbxOQC");
                Assert.Contains(product, products.Items.Cast<object>());
                // The product list lists products with assayed shipments only, so plain is absent.
                Assert.DoesNotContain(plain, products.Items.Cast<object>());
                products.SelectedItem = product;
            });
            App.Click("btnOQC");
            // Filtering leaves only -001; the -002 shipment with 0 is not listed either.
            Assert.Equal(new[] { "Q" + s + "-001" }, Carrier.Grid("dGvOQC").Select(r => r[3]));
        }

        [Fact]
        public void TheAssayListGoesToExcel()
        {
            string s = Carrier.Suffix();
            // One shipment with assay values 2, so the list contains it.
            Carrier.Ship("고객" + s, "품위" + s, "트럭", "Q" + s + "-001", "10", Carrier.Now, null, "2");
            Carrier.Enter("품위OQC");
            string path = Path.Combine(App.Work, "품위" + s + ".xlsx");
            Carrier.SaveAs(path);
            // The OQC Excel button writes tab-separated text to the path given to the save dialog.
            Assert.Contains("엑셀로 저장되었습니다.!!!", App.Shown(() => App.Click("btnOCQExcel")));
            var lines = File.ReadAllLines(path);
            // The header runs on past Cu, so only its start is compared.
            Assert.StartsWith("고객\t제품\t운반\t번호\t무게\t직출고\t상태\t상부사진\t옆면사진\tLOT\t계근일\tCu", lines[0]);
            // A line of the file starts with the shipment's customer, product, truck, carrier and
            // weight.
            Assert.Contains(lines, l => l.StartsWith("고객" + s + "\t품위" + s + "\t트럭\tQ" + s + "-001\t10\t"));
        }

        [Fact]
        public void DoubleClickingATruckLoadGivesTheReportItsShipmentsWithPhotos()
        {
            string s = Carrier.Suffix(), customer = "사진" + s, truck = "트럭" + s;
            var photo = Carrier.Png(Color.Blue);
            // Two shipments of the truck are inserted out of time order, and one goes on another
            // truck.
            Carrier.Ship(customer, "전지" + s, truck, "R" + s + "-002", "300", Carrier.Today + " 09:00:02", photo);
            Carrier.Ship(customer, "전지" + s, truck, "R" + s + "-001", "200", Carrier.Today + " 09:00:01", photo);
            Carrier.Ship(customer, "전지" + s, "다른" + truck, "R" + s + "-003", "100", Carrier.Today + " 09:00:03", photo);
            Carrier.Enter("출하사진");
            // The list gives one row per customer, day, product and truck: two carriers on this
            // truck, weighing 200 + 300 = 500.
            Assert.Contains(new[] { customer, Carrier.Today, "전지" + s, truck, "2", "500" }, Carrier.Grid("dgvShipList"));

            // Double-clicking the truck's row builds the report for that truck's shipments.
            Carrier.ClickRow("dgvShipList", 3, truck, doubleClick: true);
            App.Ui(() =>
            {
                var viewer = App.Get<Microsoft.Reporting.WinForms.ReportViewer>("BatteryShipment");
                // The report has one data source, named BatteryShipment.
                var source = viewer.LocalReport.DataSources.Single();
                Assert.Equal("BatteryShipment", source.Name);
                var rows = ((DataTable)source.Value).Rows.Cast<DataRow>().ToArray();
                // The report holds -001 then -002, the other truck's -003 left out, with the photo
                // bytes as stored.
                Assert.Equal(new[] { "R" + s + "-001", "R" + s + "-002" }, rows.Select(r => (string)r["carrier"]));
                Assert.Equal(photo, (byte[])rows[0]["photomater"]);
                // One line per shipment; the first line shows the photo as its size in bytes in
                // brackets.
                var shown = viewer.Controls.OfType<TextBox>().Single().Lines;
                Assert.Equal(2, shown.Length);
                Assert.Contains("[" + photo.Length + " bytes]", shown[0]);
                // No progress form is left open once the report is built.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form is ShowProcessBar);
            });
            // The report definition file sits next to the assembly that holds AlfaOmega.
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(AlfaOmega).Assembly.Location), "BatteryShipment.rdlc")));
        }
    }

    /// <summary>
    /// Tests of the 차량계근 tab: its certificate list, the picture and the PDF file kept on disk.
    /// </summary>
    public class WeighingCertificateTests : IDisposable
    {
        /// <summary>
        /// Runs after each test to dispose handled forms and rethrow handler errors.
        /// </summary>
        public void Dispose() => Carrier.Checked();

        static (string customer, string date, byte[] pdf) Certificate(byte[] png)
        {
            string s = Carrier.Suffix();
            // The date gets the suffix after a dot so each certificate is unique, and the PDF
            // bytes carry the suffix so a file can be matched to its row.
            var f = (customer: "계근" + s, date: Carrier.Now + "." + s, pdf: System.Text.Encoding.ASCII.GetBytes("%PDF-" + s));
            // wdate is today and gubun 출하; png may be null to test the placeholder.
            Carrier.Exec("INSERT INTO TB_PDF(date, wdate, gubun, customer, png, pdf) VALUES(@p0, @p1, '출하', @p2, @p3, @p4)", f.date, Carrier.Today, f.customer, png, f.pdf);
            return f;
        }

        /// <summary>Where the program keeps a downloaded certificate (C:\temp\customer\stamp.pdf, one file name under Mono).</summary>
        static string Cached((string customer, string date, byte[] pdf) f) =>
            Path.Combine(App.Work, @"C:\temp\" + f.customer + @"\" + f.date.Replace("-", "").Replace(" ", "").Replace(":", "").Replace(".", "") + ".pdf");

        [Fact]
        public void RefreshListsANewCertificate()
        {
            // The tab is entered before the certificate is stored, so only the refresh can list
            // it.
            Carrier.Enter("차량계근");
            var f = Certificate(null);
            Assert.DoesNotContain(Carrier.Grid("dGvWeightCJ"), r => r[3] == f.customer);
            App.Click("btnRefreshWeight");
            var row = Carrier.Grid("dGvWeightCJ").Single(r => r[3] == f.customer);
            // The first four cells are date, day, kind and customer, as stored.
            Assert.Equal(new[] { f.date, Carrier.Today, "출하", f.customer }, row.Take(4));
        }

        [Fact]
        public void ClickingACertificateShowsItsPictureAndKeepsItsPdf()
        {
            var f = Certificate(Carrier.Png(Color.Green));
            Carrier.Enter("차량계근");
            Carrier.ClickRow("dGvWeightCJ", 3, f.customer);
            // The stored 8-pixel PNG is shown.
            App.Ui(() => Assert.Equal(8, App.Get<PictureBox>("pBxWeight").Image.Width));
            // Clicking also writes the row's PDF to the path Cached gives.
            Assert.Equal(f.pdf, File.ReadAllBytes(Cached(f)));

            // Without a picture the placeholder shows and no PDF is kept.
            var bare = Certificate(null);
            Carrier.Enter("차량계근");
            Carrier.ClickRow("dGvWeightCJ", 3, bare.customer);
            App.Ui(() => Assert.EndsWith("nophoto.jpg", App.Get<PictureBox>("pBxWeight").ImageLocation));
            // Without a picture, no PDF file is written.
            Assert.False(File.Exists(Cached(bare)));
        }

        [Fact]
        public void DoubleClickingACertificateDownloadsItsPdfAndShowsThePictureBesideIt()
        {
            var f = Certificate(null);
            // A picture file is put at the PDF path with .png in place of .pdf.
            string png = Cached(f).Replace(".pdf", ".png");
            File.WriteAllBytes(png, Carrier.Png(Color.Yellow));
            Carrier.Enter("차량계근");
            // Double-clicking writes the PDF even though the row has no picture.
            Carrier.ClickRow("dGvWeightCJ", 3, f.customer, doubleClick: true);
            Assert.Equal(f.pdf, File.ReadAllBytes(Cached(f)));
            // The picture box then loads the PNG file next to the PDF.
            App.Ui(() => Assert.Equal(png, App.Get<PictureBox>("pBxWeight").ImageLocation));
        }
    }
}
