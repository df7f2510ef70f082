/*
 * Maintains warehouse master data from one form: it ships products, keeps material categories and
 * material items, registers customers and starts a separate report program. Each handler reads its
 * input from text boxes, radio groups and the selected grid row. Writes are allowed only for the
 * "admin" login, and each runs parameterized SQL on the shared static connection. Most writes
 * first run a COUNT(*) query and act only when the count fits: zero for an insert, above zero for
 * an update or delete. After a change, the affected grid is rebuilt by calling its Init method and
 * then its Load method.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;

namespace DORDENOR
{
    public partial class ListWareHouse : Form
    {
        public static string mng_id;
        /// <summary>
        /// Every command in this file runs on this one static connection, which is shared by all
        /// instances of the form. The handlers never open it, so it must already be open before any
        /// button is used, or SqlCommand execution throws.
        /// </summary>
        public static SqlConnection Conn;
        public static string gStrSite;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // components is created by the designer and is disposed only on an explicit Dispose,
            // not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // 출하 등록
        private void btnProductShip_Click(object sender, EventArgs e)
        {
            // The check is an ordinal, case-sensitive comparison with "admin", so a login such as
            // "Admin" gets the message and nothing changes.
            if(Login.mng_id != "admin"){ 
               MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                // A blank or whitespace-only customer only moves focus back to the box; no message
                // is shown and nothing is written.
                if (string.IsNullOrWhiteSpace(tBxCustomer.Text))
                {
                    tBxCustomer.Focus();
                    return;
                }

                // selrow ends as the index of the last row the SelectedRows collection yields.
                // With no row selected the loop never runs, selrow stays -1 and the handler
                // returns.
                int selrow = -1;
                DataGridViewSelectedRowCollection spr = dGvProducts.SelectedRows;
                foreach (DataGridViewRow sr in spr)
                {
                    selrow = sr.Index;
                }
                if (selrow == -1)
                    return;
                // Only txt2 (grid column 3) is used below, as the product label. The other values
                // are read but not sent.
                string txt0 = dGvProducts.Rows[selrow].Cells[1].FormattedValue.ToString();
                string txt1 = dGvProducts.Rows[selrow].Cells[2].FormattedValue.ToString();
                string txt2 = dGvProducts.Rows[selrow].Cells[3].FormattedValue.ToString();
                string txt3 = dGvProducts.Rows[selrow].Cells[4].FormattedValue.ToString();
                string txt4 = dGvProducts.Rows[selrow].Cells[5].FormattedValue.ToString();
                string txt5 = dGvProducts.Rows[selrow].Cells[6].FormattedValue.ToString();
                DateTime date = DateTime.Now;
                date = date.AddDays(0);
                // The ship time is sent as a text value with a 24-hour clock, so SQL Server
                // converts it to the column's type.
                string regdate = date.ToString("yyyy-MM-dd HH:mm:ss");
                // The match is on label alone, so every product row that has the selected label
                // gets the same customer and ship time.
                String sql = "UPDATE TB_Products SET outcustomer = @outcustomer, outdate = @outdate"
                                            + "  where label = @label";
                SqlCommand cmd = new SqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("@outcustomer", tBxCustomer.Text);
                cmd.Parameters.AddWithValue("@outdate", regdate);
                cmd.Parameters.AddWithValue("@label", txt2);
                // The grid is reloaded only when at least one row changed. If no row matched the
                // label, nothing is refreshed and no message is shown.
                if (cmd.ExecuteNonQuery() > 0)
                {
                    gridProductsInit();
                    gridProductsLoad("", null, null);
                }
            }
        }

        // 출하 이력
        private void btnProductShipHis_Click(object sender, EventArgs e)
        {
            MessageBox.Show("개발중입니다.");
        }
        // 출하처 선택
        private void btnSelCustomer_Click(object sender, EventArgs e)
        {
            // gStrGubun is set before the dialog opens, so it already holds this value when the
            // Selector raises TextSend into sub_getText.
            gStrGubun = "제품출하";
            Selector selector = new Selector("매출처선택", "TB_Customer", "매출처",""); // 콜럼명 , 화면명
            selector.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            // ShowDialog is modal, so this handler waits here until the selector closes.
            selector.ShowDialog();
        }

        // 자재 품목 조회
        private void btnInit100_Click(object sender, EventArgs e)
        {
            // Passing null as the last argument reloads materials for the site without a category
            // filter, unlike the category click below.
            gridMtrlInit();
            gridMtrlLoad(Login.gStrSite, null, null, null);
        }

        // 자재 카테고리 선택 클릭
        private void dGvMrtlCat_Click(object sender, EventArgs e)
        {
            // Returns early on an empty category grid before the selection loop runs.
            if (dGvMrtlCat.RowCount == 0)
                return;
            int selrow = -1;
            DataGridViewSelectedRowCollection spr = dGvMrtlCat.SelectedRows;
            foreach (DataGridViewRow sr in spr)
            {
                selrow = sr.Index;
            }
            if (selrow == -1)
                return;
            string txt0 = dGvMrtlCat.Rows[selrow].Cells[0].FormattedValue.ToString();
            // The category goes into both the category edit box and the product form's category
            // box. A product registered next therefore falls under this category, and the material
            // grid is then filtered to it.
            textMtrlCat.Text = txt0;
            tBxCat1.Text = txt0;
            gridMtrlInit();
            gridMtrlLoad(Login.gStrSite, null, null, txt0);
        }

        // 카테고리 등록
        private void btnCatReg_Click(object sender, EventArgs e)
        {
            // Non-admin users only see the message. The category text is not read and nothing is
            // written.
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                var textCat = textMtrlCat.Text;
                if (string.IsNullOrWhiteSpace(textCat))
                    return;
                // An insert happens only when no category has this exact name. A duplicate name
                // ends silently, with no message and no refresh.
                String sql = "SELECT COUNT(*) From TB_CatRawmtrl WHERE name = @name ";
                SqlCommand cmd = new SqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("@name", textCat);
                var res = cmd.ExecuteScalar();
                if (int.Parse(res.ToString()) == 0)
                {
                    sql = "INSERT INTO TB_CatRawmtrl (name) Values ( @name )";
                    cmd = new SqlCommand(sql, Conn);
                    cmd.Parameters.AddWithValue("@name", textCat);
                    cmd.ExecuteNonQuery();
                    textMtrlCat.Text = string.Empty;
                    gridMtrlCatInit();
                    gridMtrlCatLoad(Login.gStrSite, null, null, null);
                }
            }
        }

        // 카테고리 변경
        private void btnCatUpdate_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                var textCat = textMtrlCat.Text;
                if (string.IsNullOrWhiteSpace(textCat))
                    return;
                // Both a non-blank new name and a selected grid row are needed. The row gives the
                // current name and the text box gives the replacement.
                if (dGvMrtlCat.RowCount == 0)
                    return;
                int selrow = -1;
                DataGridViewSelectedRowCollection spr = dGvMrtlCat.SelectedRows;
                foreach (DataGridViewRow sr in spr)
                {
                    selrow = sr.Index;
                }
                if (selrow == -1)
                    return;
                // The current name comes from column 0 of the selected category row, not from the
                // text box, which holds the new name.
                string oldName = dGvMrtlCat.Rows[selrow].Cells[0].FormattedValue.ToString();
                String sql = "SELECT COUNT(*) From TB_CatRawmtrl WHERE name = @oldName ";
                SqlCommand cmd = new SqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("@oldName", oldName);
                var res = cmd.ExecuteScalar();
                if (int.Parse(res.ToString()) > 0)
                {
                    // Every category row with the old name is renamed. The count check above only
                    // confirms that one exists.
                    sql = "UPDATE TB_CatRawmtrl SET name = @name WHERE name = @oldName";
                    cmd = new SqlCommand(sql, Conn);
                    cmd.Parameters.AddWithValue("@name", textCat);
                    cmd.Parameters.AddWithValue("@oldName", oldName);
                    cmd.ExecuteNonQuery();
                    textMtrlCat.Text = string.Empty;
                    gridMtrlCatInit();
                    gridMtrlCatLoad(Login.gStrSite, null, null, null);
                }
            }
        }

        // 카테고리 제거
        private void btnCatDel_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                // The name to delete comes from the text box, not from the grid selection.
                // Clicking a category fills that box, but the user can edit it before deleting.
                var textCat = textMtrlCat.Text;
                if (string.IsNullOrWhiteSpace(textCat))
                    return;
                String sql = "SELECT COUNT(*) From TB_CatRawmtrl WHERE name = @name ";
                SqlCommand cmd = new SqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("@name", textCat);
                var res = cmd.ExecuteScalar();
                // A name with no matching category ends silently. Otherwise all rows with that
                // name are deleted.
                if (int.Parse(res.ToString()) > 0)
                {
                    sql = "DELETE FROM TB_CatRawmtrl WHERE name = @name";
                    cmd = new SqlCommand(sql, Conn);
                    cmd.Parameters.AddWithValue("@name", textCat);
                    cmd.ExecuteNonQuery();
                    textMtrlCat.Text = string.Empty;
                    gridMtrlCatInit();
                    gridMtrlCatLoad(Login.gStrSite, null, null, null);
                }
            }
        }
        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            // SelectedIndex is zero-based, so 9 shows the tenth tab page.
            tabControl.SelectedIndex = 9; 
        }

        //등록
        private void btnRegProd1_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                // All product fields are read from the registration inputs. Category is required,
                // and a blank gubun from GetRadio counts as no choice made.
                string cat = tBxCat1.Text;
                string name = tBxName1.Text;
                string unit = tBxUnit1.Text;
                string price = tBxPrice1.Text;
                string gubun = GetRadio(gBxGubun1);
                string spec = tBxSpec1.Text;

                if (string.IsNullOrWhiteSpace(cat))
                {
                    MessageBox.Show("분류를 먼저 선택해주세요");
                    return;
                }
                if (string.IsNullOrWhiteSpace(name))
                    return;

                if (string.IsNullOrWhiteSpace(gubun))
                {
                    MessageBox.Show("제품 구분을 해주세요");
                    return;
                }

                if (string.IsNullOrWhiteSpace(name))
                    return;
                // The duplicate check looks at the name across all categories. A name used in any
                // category blocks the insert, even though the list is reloaded per category.
                String sql = "SELECT COUNT(*) From TB_Rawmtrl WHERE name = @name ";
                SqlCommand cmd = new SqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("@name", name);
                var res = cmd.ExecuteScalar();
                if (int.Parse(res.ToString()) == 0)
                {
                    // domeinter is always written as the fixed literal in the SQL text. Price and
                    // unit are bound as strings exactly as typed, so any numeric conversion is
                    // left to the server.
                    sql = "INSERT INTO TB_Rawmtrl (category,name,spec,gubun,unit,price,domeinter) Values ( @category,@name,@spec,@gubun,@unit,@price,'국내외')";
                    cmd = new SqlCommand(sql, Conn);
                    cmd.Parameters.AddWithValue("@category", cat);
                    cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@spec", spec);
                    cmd.Parameters.AddWithValue("@gubun", gubun);
                    cmd.Parameters.AddWithValue("@unit", unit);
                    cmd.Parameters.AddWithValue("@price", price);
                    cmd.ExecuteNonQuery();
                    // Only the category edit box is cleared. The product input boxes keep their
                    // values after a successful insert.
                    textMtrlCat.Text = string.Empty;
                    gridMtrlInit();
                    gridMtrlLoad(Login.gStrSite, null, null, cat);
                }
            }
        }
        //변경
        private void btnUpdProd1_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                // The product to change is taken from the selected grid row. The text boxes give
                // the new values, which normally come from the row click below.
                if (dGvMtrlProduct.RowCount == 0)
                    return;
                int selrow = -1;
                DataGridViewSelectedRowCollection spr = dGvMtrlProduct.SelectedRows;
                foreach (DataGridViewRow sr in spr)
                {
                    selrow = sr.Index;
                }
                if (selrow == -1)
                    return;
                // Column 0 is the category and column 1 is the item name, matching the mapping
                // used in dGvMtrlProduct_Click.
                string cat = dGvMtrlProduct.Rows[selrow].Cells[0].FormattedValue.ToString();
                string oldName = dGvMtrlProduct.Rows[selrow].Cells[1].FormattedValue.ToString();
                string name = tBxName1.Text;
                if (string.IsNullOrWhiteSpace(name))
                    return;
                String sql = "SELECT COUNT(*) From TB_Rawmtrl WHERE name = @oldName ";
                SqlCommand cmd = new SqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("@oldName", oldName);
                var res = cmd.ExecuteScalar();
                // The existence check uses the old name in any category, while the update itself
                // also matches the category.
                if (int.Parse(res.ToString()) > 0)
                {
                    string gubun = GetRadio(gBxGubun1);
                    string unit = tBxUnit1.Text;
                    string price = tBxPrice1.Text;
                    string spec = tBxSpec1.Text;
                    // The match uses the old name and the category, so renaming works and only the
                    // selected item is rewritten.
                    sql = "UPDATE TB_Rawmtrl SET name = @name, gubun = @gubun, spec = @spec, unit = @unit, price = @price WHERE name = @oldName AND category = @category";
                    cmd = new SqlCommand(sql, Conn);
                    cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@gubun", gubun);
                    cmd.Parameters.AddWithValue("@spec", spec);
                    cmd.Parameters.AddWithValue("@unit", unit);
                    cmd.Parameters.AddWithValue("@price", price);
                    cmd.Parameters.AddWithValue("@oldName", oldName);
                    cmd.Parameters.AddWithValue("@category", cat);
                    cmd.ExecuteNonQuery();
                    // The product boxes are cleared, but tBxCat1 is kept, so the next registration
                    // stays in the same category.
                    tBxName1.Text = string.Empty;
                    tBxUnit1.Text = string.Empty;
                    tBxPrice1.Text = string.Empty;
                    tBxSpec1.Text = string.Empty;
                    gridMtrlInit();
                    // The list is reloaded filtered by the category of the row that was changed.
                    gridMtrlLoad(Login.gStrSite, null, null, cat);
                }
            }
        }
        //제거
        private void btnDelProd1_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                // Like the update, the target row comes from the grid selection, and a blank name
                // box ends the handler before any query runs.
                if (dGvMtrlProduct.RowCount == 0)
                    return;
                int selrow = -1;
                DataGridViewSelectedRowCollection spr = dGvMtrlProduct.SelectedRows;
                foreach (DataGridViewRow sr in spr)
                {
                    selrow = sr.Index;
                }
                if (selrow == -1)
                    return;
                string cat = dGvMtrlProduct.Rows[selrow].Cells[0].FormattedValue.ToString();
                string oldName = dGvMtrlProduct.Rows[selrow].Cells[1].FormattedValue.ToString();
                string name = tBxName1.Text;
                if (string.IsNullOrWhiteSpace(name))
                    return;
                String sql = "SELECT COUNT(*) From TB_Rawmtrl WHERE name = @oldName ";
                SqlCommand cmd = new SqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("@oldName", oldName);
                var res = cmd.ExecuteScalar();
                // If no item with the row's name exists, the handler ends silently and the inputs
                // are left unchanged.
                if (int.Parse(res.ToString()) > 0)
                {
                    string gubun = GetRadio(gBxGubun1);
                    string unit = tBxUnit1.Text;
                    string price = tBxPrice1.Text;
                    string spec = tBxSpec1.Text;
                    // The delete matches on the grid row's name and category. The typed name only
                    // has to be non-blank.
                    sql = "DELETE FROM TB_Rawmtrl WHERE name = @oldName AND category = @category";
                    cmd = new SqlCommand(sql, Conn);
                    cmd.Parameters.AddWithValue("@oldName", oldName);
                    cmd.Parameters.AddWithValue("@category", cat);
                    cmd.ExecuteNonQuery();
                    tBxName1.Text = string.Empty;
                    tBxUnit1.Text = string.Empty;
                    tBxPrice1.Text = string.Empty;
                    tBxSpec1.Text = string.Empty;
                    gridMtrlInit();
                    gridMtrlLoad(Login.gStrSite, null, null, cat);
                }
            }
        }

        // 제품 선택
        private void dGvMtrlProduct_Click(object sender, EventArgs e)
        {
            // There is no RowCount check here; an empty grid has no selected rows, so selrow stays
            // -1 and the handler returns.
            int selrow = -1;
            DataGridViewSelectedRowCollection spr = dGvMtrlProduct.SelectedRows;
            foreach (DataGridViewRow sr in spr)
            {
                selrow = sr.Index;
            }
            if (selrow == -1)
                return;
            // Column layout of the material grid: 0 category, 1 name, 2 spec, 3 gubun, 4 unit, 5
            // price. The update and delete handlers rely on the same positions.
            string txt0 = dGvMtrlProduct.Rows[selrow].Cells[0].FormattedValue.ToString();
            string txt1 = dGvMtrlProduct.Rows[selrow].Cells[1].FormattedValue.ToString();
            string txt2 = dGvMtrlProduct.Rows[selrow].Cells[2].FormattedValue.ToString();
            string txt3 = dGvMtrlProduct.Rows[selrow].Cells[3].FormattedValue.ToString();
            string txt4 = dGvMtrlProduct.Rows[selrow].Cells[4].FormattedValue.ToString();
            string txt5 = dGvMtrlProduct.Rows[selrow].Cells[5].FormattedValue.ToString();
            tBxCat1.Text = txt0;
            tBxName1.Text = txt1;
            tBxUnit1.Text = txt4;
            tBxPrice1.Text = txt5;
            // The gubun text from column 3 is passed to CheckRadio to choose the matching radio
            // button in the group.
            CheckRadio(gBxGubun1, txt3);
            tBxSpec1.Text = txt2;
        }

        // 생산 등록 제품 선택
        private void btnSelProd_Click(object sender, EventArgs e)
        {
            // Same flow as the customer selector, but with a different gubun value and table, so
            // sub_getText receives a product pick.
            gStrGubun = "생산등록";
            Selector selector = new Selector("생산등록", "TB_Rawmtrl", "제품",""); // 콜럼명 , 화면명
            selector.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            selector.ShowDialog();
        }
        // 업체선택
        private void dGvAllCus_Click(object sender, EventArgs e)
        {
            int selrow = -1;
            DataGridViewSelectedRowCollection spr = dGvAllCus.SelectedRows;
            foreach (DataGridViewRow sr in spr)
            {
                selrow = sr.Index;
            }
            if (selrow == -1)
                return;
            // Customer grid columns are 0 customer name, 1 president and 2 gubun, which is the
            // same order the insert below writes.
            string txt1 = dGvAllCus.Rows[selrow].Cells[0].FormattedValue.ToString();
            string txt2 = dGvAllCus.Rows[selrow].Cells[1].FormattedValue.ToString();
            string txt3 = dGvAllCus.Rows[selrow].Cells[2].FormattedValue.ToString();
            tBxCusName.Text = txt1;
            tBxCusBoss.Text = txt2;
            CheckRadio(gBxCusGubun,txt3);
        }
        // 매출처/매입처 선택 초기화
        private void btnCusInit_Click(object sender, EventArgs e)
        {
            // Only the two text boxes are cleared. The gubun radio selection stays as it was.
            tBxCusName.Text = string.Empty;
            tBxCusBoss.Text = string.Empty;
        }
        // 매출처/매입처 추가
        private void btnCusAdd_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
            else
            {
                // Name and gubun are required. The president may be blank and is stored as typed.
                var textCatCustomer = tBxCusName.Text;
                var cusBoss = tBxCusBoss.Text;

                string gubun = GetRadio(gBxCusGubun);
                if (string.IsNullOrWhiteSpace(textCatCustomer))
                    return;
                if (string.IsNullOrWhiteSpace(gubun))
                {
                    MessageBox.Show("매입처/매출처를 선택 해주세요");
                    return;
                }
                // A customer is inserted only when no row has this exact name, whatever its gubun.
                // A duplicate ends silently.
                String sql = "SELECT COUNT(*) From TB_Customer WHERE customer = @customer ";
                SqlCommand cmd = new SqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("@customer", textCatCustomer);
                var res = cmd.ExecuteScalar();
                if (int.Parse(res.ToString()) == 0)
                {
                    sql = "INSERT INTO TB_Customer (customer,president,gubun) Values ( @customer,@president,@gubun)";
                    cmd = new SqlCommand(sql, Conn);
                    cmd.Parameters.AddWithValue("@customer", textCatCustomer);
                    cmd.Parameters.AddWithValue("@president", cusBoss);
                    cmd.Parameters.AddWithValue("@gubun", gubun);
                    cmd.ExecuteNonQuery();
                    textMtrlCat.Text = string.Empty;
                    gridCusInit();
                    gridCusLoad(Login.gStrSite, null, null);
                }
            }
        }
        // 리포트 실행
        private void btnReport_Click(object sender, EventArgs e)
        {
            // The form is minimized before the report program starts, and it is not restored by
            // this handler.
            this.WindowState = FormWindowState.Minimized;     
            String Process_Path = Application.StartupPath + @"\S3RMES_REPORT.exe";
            // The program path is built from the startup folder of this application. Process.Start
            // throws if the file is not there.
            Process.Start(Process_Path);
        }

        /// <summary>
        /// These handlers only show the permission message to users other than "admin". For the
        /// admin login a click has no further effect here.
        /// </summary>
        private void tabPage8_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
        }
        // 매출처/매입처 변경
        private void btnCusUpd_Click(object sender, EventArgs e)
        {
            // The customer update handler only does the permission check. It writes nothing to
            // TB_Customer.
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
        }
        // 매출처/매입처 삭제
        private void btnCusDel_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin")
            {
                MessageBox.Show("권한이 없습니다.");
            }
        }
    }
}
