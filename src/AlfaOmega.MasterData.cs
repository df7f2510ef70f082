/*
 * Handles the master-data screens of the main form: product lots and their bags, battery products,
 * raw-material categories and items, customers, a weighing-photo viewer and the site switcher.
 * Most handlers follow the same path. They find the selected row of a grid, copy its cells into
 * edit boxes or query parameters, run a parameterized command on the shared Login.Conn connection,
 * and then rebuild the affected grid with its matching Init/Load pair. Edit handlers read the old
 * key from the selected row or from tBxCat1 and the new value from a text box, so a grid click has
 * to come before update or delete. Write operations only go ahead when Login.mng_id is "admin" or
 * Login.gStrSite is "TEST".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// Runs when the product-lot grid is clicked. It stores the selected lot key in the
        /// form-wide gStrPlot, then fills the detail grid, the product result boxes and the bag
        /// grid for that lot, in that order.
        /// </summary>
        private void dGvProducts_Click(object sender, EventArgs e)
        {

            // The loop leaves index at the last row SelectedRows enumerates. It stays -1 when
            // nothing is selected, for example after a click on the header, and the method then
            // exits before any cell access.
            int index = -1;
            DataGridViewSelectedRowCollection rowCollection = dGvProducts.SelectedRows;
            foreach (DataGridViewRow row in rowCollection)
            {
                index = row.Index;
            }
            if (index == -1) return;

            // Cell 1 holds the lot key. viewProductResult and loaddGvProductBag both receive it as
            // their plot filter.
            gStrPlot = dGvProducts.Rows[index].Cells[1].FormattedValue.ToString();

            gridProductsDetailInit();
            // The two empty strings leave the detail load's other filters blank, so only the lot
            // narrows the result.
            gridProductsDetailLoad(gStrPlot, string.Empty, string.Empty);

            // viewProductResult reads the grid selection again by itself. This only works because
            // the handler runs while the clicked row is still selected.
            viewProductResult(gStrPlot);
            loaddGvProductBag(gStrPlot);
        }

        /// <summary>
        /// Rebuilds the bag grid for one lot. It resets the column layout on every call, then adds
        /// one read-only row per TB_ProductBag record, sorted by item.
        /// </summary>
        private void loaddGvProductBag(string plot)
        {
            // Setting ColumnCount to 4 makes sure indexes 0 to 3 exist before they are named and
            // sized. The widths add up to 735 pixels.
            dGvProductBag.ColumnCount = 4;
            dGvProductBag.Columns[0].Name = "로트"; dGvProductBag.Columns[1].Name = "스펙"; dGvProductBag.Columns[2].Name = "중량"; dGvProductBag.Columns[3].Name = "마대";
            dGvProductBag.Columns[0].Width = 345;  dGvProductBag.Columns[1].Width = 150; dGvProductBag.Columns[2].Width = 120; dGvProductBag.Columns[3].Width = 120;
            dGvProductBag.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvProductBag.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvProductBag.MultiSelect = true;
            dGvProductBag.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProductBag.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Turning off the new-row placeholder means every row in Rows is real data, so
            // Rows.Count equals the number of bags.
            dGvProductBag.AllowUserToAddRows = false;
            dGvProductBag.Columns[0].ReadOnly = true;
            dGvProductBag.Columns[1].ReadOnly = true; dGvProductBag.Columns[2].ReadOnly = true; dGvProductBag.Columns[3].ReadOnly = true;

            // The rows are cleared every time, so loading a lot with no bags leaves the grid empty
            // instead of showing the previous lot.
            dGvProductBag.Rows.Clear();

            string strQuery = "SELECT plot, item, weight, label FROM TB_ProductBag WHERE  plot = @plot ORDER BY item ASC";
            SqlCommand command = new SqlCommand(strQuery, Login.Conn);
            // The ?? string.Empty turns a null lot into an empty string, so the parameter always
            // has a value. It then matches only rows whose plot is empty.
            command.Parameters.AddWithValue("@plot", plot ?? string.Empty);
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // The weight is shown as a whole number with thousands separators. The text is cut
                // at the first '.', parsed and then formatted. For example "12345.60" becomes
                // "12345", then 12345, then "12,345". A stored 0 comes out as an empty cell,
                // because "#,###" prints no digits for zero. A value that is not numeric before
                // the dot makes int.Parse throw.
                string[] row = { reader[0].ToString(), reader[1].ToString(), string.Format("{0:#,###}", int.Parse(reader[2].ToString().Split('.')[0])).ToString(), reader[3].ToString() };
                dGvProductBag.Rows.Add(row);
            }
            // Closing the reader releases Login.Conn, because every later command in this form
            // runs on that same connection.
            reader.Close();

            // Rows.Add can leave a row selected. Clearing the selection means no bag starts
            // highlighted.
            dGvProductBag.ClearSelection();
        }

        /// <summary>
        /// Loads one lot's product quantities into the edit boxes. Errors from the grid or the
        /// query are caught and shown in a message box instead of being thrown out of the handler.
        /// </summary>
        private void viewProductResult(string plot)
        {
            try
            {
                int index = -1;
                DataGridViewSelectedRowCollection rowCollection = dGvProducts.SelectedRows;
                foreach (DataGridViewRow row in rowCollection)
                {
                    index = row.Index;
                }
                if (index == -1) return;

                // Cell 3 of the product grid marks a finished lot. The save button is enabled only
                // when that cell is blank. This method never disables it, so a button enabled for
                // an earlier lot stays enabled.
                string bProdDone = dGvProducts.Rows[index].Cells[3].FormattedValue.ToString();
                // Cell 0 supplies the lot-in date, and the same text is copied into the production
                // date box.
                tBxLotinDate.Text = dGvProducts.Rows[index].Cells[0].FormattedValue.ToString();
                tBxProdDate.Text = tBxLotinDate.Text;

                if (string.IsNullOrWhiteSpace(bProdDone))
                {
                    btnSaveProducts.Enabled = true;
                }
                else
                {
                }

                // All quantity boxes are reset to "0" before the query. If the lot has no
                // TB_ProductList row, the boxes show zeros instead of the previous lot's values.
                btnProductInit_Click(null, null);

                DateTime nowTime = DateTime.Now;
                nowTime = nowTime.AddDays(0);

                string strDate = nowTime.ToString("yyyy-MM-dd");
                string strPlot = plot;

                // tBxPlot shows the lot being edited, and tBxNewProd is cleared so no earlier
                // new-product entry is carried over.
                tBxPlot.Text = strPlot;
                tBxNewProd.Text = string.Empty;

                string strQuery = "SELECT date, gubun, item, pi12up, pi12down, pi12downdrum, allow, alhigh, fe, capacitor, zinc, prodcost,magnetfe, rework FROM TB_ProductList WHERE plot = @plot ";
                SqlCommand command = new SqlCommand(strQuery, Login.Conn);
                command.Parameters.AddWithValue("@plot", strPlot ?? string.Empty);
                SqlDataReader reader = command.ExecuteReader();
                // Each row read overwrites the same boxes. If several rows share the lot, the last
                // row the reader returns is the one shown.
                while (reader.Read())
                {
                    // The item value goes into both the PCB product box and the bag category box,
                    // so they always match after a load.
                    tBxcPcbProd.Text = reader["item"].ToString();
                    tBxBagCategory.Text = reader["item"].ToString();
                    tBx12piup.Text = reader["pi12up"].ToString();
                    tBx12pidown.Text = reader["pi12down"].ToString();
                    tBx12pidrum.Text = reader["pi12downdrum"].ToString();
                    tBxAlLow.Text = reader["allow"].ToString();
                    tBxAlHigh.Text = reader["alhigh"].ToString();
                    tBxFe.Text = reader["fe"].ToString();
                    tBxMagnet.Text = reader["magnetfe"].ToString();
                    tBxCap.Text = reader["capacitor"].ToString();
                    tBxZinc.Text = reader["zinc"].ToString();
                    tBxProdCost.Text = reader["prodcost"].ToString();
                    tBxReWork.Text = reader["rework"].ToString();
                }
                reader.Close();
            }
            catch (Exception exd)
            {
                MessageBox.Show(exd.Message);
            }
        }

        private void initcBxPcbProd()
        {
        }

        /// <summary>
        /// Fills cBxBatProd with the distinct non-blank names of raw materials in the
        /// battery-finished-product category. It then selects the entry that matches tBxNewProdBat,
        /// or a blank entry when there is no match.
        /// </summary>
        private void initcBxBatProd()
        {
            // IIF turns a NULL name into '', so GetString never sees DBNull. The blank value is
            // then dropped by the whitespace check below.
            string strQuery = "SELECT DISTINCT IIF(name IS NULL, '', name) name FROM TB_Rawmtrl WHERE category = '배터리완제품';";
            SqlCommand command = new SqlCommand(strQuery, Login.Conn);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                // The list is cleared only after the reader opens, so it is rebuilt from scratch
                // on every call.
                cBxBatProd.Items.Clear();

                while (reader.Read())
                {
                    string item = reader.GetString(0);

                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        cBxBatProd.Items.Add(item);
                    }
                }
            }

            // Blank names are never added to the list, so an empty tBxNewProdBat always takes the
            // else branch. That branch appends one empty item and selects it.
            if (cBxBatProd.Items.Contains(tBxNewProdBat.Text))
            {
                cBxBatProd.SelectedItem = tBxNewProdBat.Text;
            }
            else
            {
                cBxBatProd.Items.Add(string.Empty);
                // The empty item was just appended, so Count - 1 is its index and it becomes the
                // selection.
                cBxBatProd.SelectedIndex = cBxBatProd.Items.Count - 1;
            }
        }
        /// <summary>
        /// The battery counterpart of viewProductResult. It reads the selected dGvProductB row and
        /// loads that lot's TB_ProductBList fractions into the battery boxes. Then it sets up the
        /// battery product combo from the loaded item name.
        /// </summary>
        private void viewProductBResult(string plot)
        {
            int index = -1;
            DataGridViewSelectedRowCollection rowCollection = dGvProductB.SelectedRows;
            foreach (DataGridViewRow row in rowCollection)
            {
                index = row.Index;
            }
            if (index == -1) return;

            // As with PCB lots, a blank cell 3 enables the save button, and nothing here disables
            // it.
            string bProdDone = dGvProductB.Rows[index].Cells[3].FormattedValue.ToString();

            if (string.IsNullOrWhiteSpace(bProdDone))
            {
                btnSaveProducts.Enabled = true;
            }
            else
            {
            }

            DateTime nowTime = DateTime.Now;
            nowTime = nowTime.AddDays(0);

            string strDate = nowTime.ToString("yyyy-MM-dd");
            string strPlot = plot;

            string strQuery = "SELECT date, item, bm1, bm2, bm3, bm4, bm5, bm6, al, cu, mix, sep, fe, dust, prodcost FROM TB_ProductBList WHERE plot = @plot ";
            SqlCommand command = new SqlCommand(strQuery, Login.Conn);
            // A null lot is sent as an empty string, so the parameter always carries a value.
            command.Parameters.AddWithValue("@plot", plot ?? string.Empty);
            SqlDataReader reader = command.ExecuteReader();
            // The boxes are not reset first. When the lot has no row, they keep whatever values
            // they held before.
            while (reader.Read())
            {
                // tBxNewProdBat holds the loaded item name only for a short time. initcBxBatProd
                // reads it to pick the combo entry, and the method clears it at the end.
                tBxNewProdBat.Text = reader["item"].ToString();
                tBxBM1.Text = reader["bm1"].ToString();
                tBxBM2.Text = reader["bm2"].ToString();
                tBxBM3.Text = reader["bm3"].ToString();
                tBxBM4.Text = reader["bm4"].ToString();
                tBxBM5.Text = reader["bm5"].ToString();
                tBxBM6.Text = reader["bm6"].ToString();
                tBxAL.Text = reader["al"].ToString();
                tBxCU.Text = reader["cu"].ToString();
                tBxMIX.Text = reader["mix"].ToString();
                tBxSep.Text = reader["sep"].ToString();
                tBxFeB.Text = reader["fe"].ToString();
                tBxDust.Text = reader["dust"].ToString();
                textProdCostB.Text = reader["prodcost"].ToString();
            }
            reader.Close();

            // This call has to come after the query and before tBxNewProdBat is cleared, because
            // initcBxBatProd matches the combo against that text.
            initcBxBatProd();
            // The combo is editable only when the lot has no battery product yet. A lot that
            // already has a product stays locked to it.
            if (string.IsNullOrWhiteSpace(tBxNewProdBat.Text))
            {
                cBxBatProd.Enabled = true;
            }
            else
            {
                cBxBatProd.Enabled = false;
            }
            tBxNewProdBat.Text = string.Empty;
        }

        private void dGvProductDetail_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets the production date to now and every quantity box to "0". viewProductResult also
        /// calls this with null arguments, because the body uses neither sender nor e.
        /// </summary>
        private void btnProductInit_Click(object sender, EventArgs e)
        {
            dTPProduct.Value = DateTime.Now;

            tBx12piup.Text = "0";
            tBx12pidown.Text = "0";
            tBx12pidrum.Text = "0";
            tBxAlLow.Text = "0";
            tBxAlHigh.Text = "0";
            tBxFe.Text = "0";
            tBxCap.Text = "0";
            tBxZinc.Text = "0";
            tBxMagnet.Text = "0";
            tBxReWork.Text = "0";
            tBxProdCost.Text = "0";
        }

        /// <summary>
        /// Rebuilds the label grid with both filters as empty strings.
        /// </summary>
        private void btnAllWeight_Click(object sender, EventArgs e)
        {
            gridLabelsInit();
            gridLabelsLoad(string.Empty, string.Empty);
        }

        /// <summary>
        /// Rebuilds the material grid for the current site, passing null for the other three
        /// filters.
        /// </summary>
        private void btnInit100_Click(object sender, EventArgs e)
        {
            gridMtrlInit();
            gridMtrlLoad(Login.gStrSite, null, null, null);
        }

        /// <summary>
        /// Selecting a material category copies its name into both category boxes and filters the
        /// material grid to it.
        /// </summary>
        private void dGvMrtlCat_Click(object sender, EventArgs e)
        {

            // An empty grid has nothing to select, so the handler exits before the selection scan.
            if (dGvMrtlCat.RowCount == 0) return;

            int index = -1;
            DataGridViewSelectedRowCollection rowCollection = dGvMrtlCat.SelectedRows;
            foreach (DataGridViewRow row in rowCollection)
            {
                index = row.Index;
            }
            if (index == -1) return;

            string strMrtl = dGvMrtlCat.Rows[index].Cells[0].FormattedValue.ToString();
            // textMtrlCat is the editable category name. tBxCat1 keeps the name as it was
            // selected. btnCatUpdate uses it as the old name, and btnRegProd1 uses it as the
            // category for new items.
            textMtrlCat.Text = strMrtl;
            tBxCat1.Text = strMrtl;

            gridMtrlInit();
            gridMtrlLoad(Login.gStrSite, null, null, strMrtl);
        }

        /// <summary>
        /// Adds a category only when its name does not exist yet. The name box is cleared and the
        /// category grid reloaded only after an insert.
        /// </summary>
        private void btnCatReg_Click(object sender, EventArgs e)
        {

            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strCat = textMtrlCat.Text;

            // A blank name does nothing and shows no message.
            if (string.IsNullOrWhiteSpace(strCat)) return;

            string strQuery = "SELECT COUNT(*) From TB_CatRawmtrl WHERE name = @name ";
            SqlCommand commnad = new SqlCommand(strQuery, Login.Conn);
            commnad.Parameters.AddWithValue("@name", strCat);
            string strCount = commnad.ExecuteScalar().ToString();

            // The result of COUNT(*) is compared as text, so only an exact "0" allows the insert.
            // An existing name makes the handler do nothing, with no message.
            if (commnad.ExecuteScalar().ToString() == "0")
            {
                strQuery = "INSERT INTO TB_CatRawmtrl (name) Values ( @name )";
                commnad = new SqlCommand(strQuery, Login.Conn);
                commnad.Parameters.AddWithValue("@name", strCat);
                commnad.ExecuteNonQuery();

                textMtrlCat.Text = string.Empty;
                gridMtrlCatInit();
                gridMtrlCatLoad(Login.gStrSite, null, null, null);
            }
        }

        /// <summary>
        /// Renames a category. The old name comes from tBxCat1, set by a click on the category
        /// grid, and the new name from textMtrlCat. The UPDATE runs only when the old name still
        /// exists.
        /// </summary>
        private void btnCatUpdate_Click(object sender, EventArgs e)
        {

            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strCat = textMtrlCat.Text;

            if (string.IsNullOrWhiteSpace(strCat)) return;

            // The existence check uses the old name in tBxCat1, not the edited text. Renaming a
            // category to itself passes the check and rewrites the same value.
            string strQuery = "SELECT COUNT(*) From TB_CatRawmtrl WHERE name = @oldName ";
            SqlCommand commnad = new SqlCommand(strQuery, Login.Conn);
            commnad.Parameters.AddWithValue("@oldName", tBxCat1.Text);
            string strCount = commnad.ExecuteScalar().ToString();

            if (int.Parse(commnad.ExecuteScalar().ToString()) > 0)
            {
                // Every row with the old name is renamed, so duplicate category names all change
                // together.
                strQuery = "UPDATE TB_CatRawmtrl SET name = @newName WHERE name = @oldName";
                commnad = new SqlCommand(strQuery, Login.Conn);
                commnad.Parameters.AddWithValue("@newName", strCat);
                commnad.Parameters.AddWithValue("@oldName", tBxCat1.Text);
                commnad.ExecuteNonQuery();

                textMtrlCat.Text = string.Empty;
                gridMtrlCatInit();
                gridMtrlCatLoad(Login.gStrSite, null, null, null);
            }
        }

        /// <summary>
        /// Deletes the category named in textMtrlCat, if it exists. It acts on the edit box text,
        /// not on tBxCat1 or the grid selection.
        /// </summary>
        private void btnCatDel_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strCat = textMtrlCat.Text;

            if (string.IsNullOrWhiteSpace(strCat)) return;

            string strQuery = "SELECT COUNT(*) From TB_CatRawmtrl WHERE name = @name ";
            SqlCommand commnad = new SqlCommand(strQuery, Login.Conn);
            commnad.Parameters.AddWithValue("@name", strCat);
            string strCount = commnad.ExecuteScalar().ToString();

            if (int.Parse(commnad.ExecuteScalar().ToString()) > 0)
            {
                strQuery = "DELETE FROM TB_CatRawmtrl WHERE name = @name";
                commnad = new SqlCommand(strQuery, Login.Conn);
                commnad.Parameters.AddWithValue("@name", strCat);
                commnad.ExecuteNonQuery();

                textMtrlCat.Text = string.Empty;
                gridMtrlCatInit();
                gridMtrlCatLoad(Login.gStrSite, null, null, null);
            }
        }

        /// <summary>
        /// Switches the main tab control to the page at index 9.
        /// </summary>
        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            tabControl.SelectedIndex = 9;
        }

        /// <summary>
        /// Registers a new raw-material item under the category in tBxCat1. Category, name and
        /// radio-button type are required. A name that already exists in that category is skipped
        /// without a message.
        /// </summary>
        private void btnRegProd1_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strCat1 = tBxCat1.Text;
            string strName1 = tBxName1.Text;
            string strUnit1 = tBxUnit1.Text;
            string strPrice1 = tBxPrice1.Text;
            // GetRadio reads the group box of type options. An empty result means none is checked,
            // and the third check below catches that.
            string strGubun1 = GetRadio(gBxGubun1);
            string strSpec1 = tBxSpec1.Text;
            string strLabel = tBxLabelHeader.Text;

            if (string.IsNullOrWhiteSpace(strCat1))
            {
                MessageBox.Show("분류를 먼저 선택해주세요");
                return;
            }

            if (string.IsNullOrWhiteSpace(strName1))
            {
                MessageBox.Show("품명을 입력해 주세요");
                return;
            }

            if (string.IsNullOrWhiteSpace(strGubun1))
            {
                MessageBox.Show("제품 구분을 해주세요");
                return;
            }

            // The duplicate check uses name and category together, so the same name can exist
            // under different categories.
            string strQuery = "SELECT COUNT(*) From TB_Rawmtrl WHERE name = @name AND category = @category ";
            SqlCommand commnad = new SqlCommand(strQuery, Login.Conn);
            commnad.Parameters.AddWithValue("@name", strName1);
            commnad.Parameters.AddWithValue("@category", strCat1);
            string strCount = commnad.ExecuteScalar().ToString();

            if (commnad.ExecuteScalar().ToString() == "0")
            {
                // The domestic/foreign column gets a fixed value and [use] is set to 'Y'. use is
                // bracketed because USE is a reserved word in T-SQL. Price is passed as the raw
                // text of the box.
                strQuery = "INSERT INTO TB_Rawmtrl (category,name,spec,gubun,unit,price,domeinter,label, [use]) Values ( "
                    + "@category,"
                    + "@name,"
                    + "@spec,"
                    + "@gubun,"
                    + "@unit,"
                    + "@price,'국내외',@label,'Y' )";
                commnad = new SqlCommand(strQuery, Login.Conn);
                commnad.Parameters.AddWithValue("@category", strCat1);
                commnad.Parameters.AddWithValue("@name", strName1);
                commnad.Parameters.AddWithValue("@spec", strSpec1 ?? string.Empty);
                commnad.Parameters.AddWithValue("@gubun", strGubun1);
                commnad.Parameters.AddWithValue("@unit", strUnit1 ?? string.Empty);
                commnad.Parameters.AddWithValue("@price", strPrice1 ?? string.Empty);
                commnad.Parameters.AddWithValue("@label", strLabel ?? string.Empty);
                commnad.ExecuteNonQuery();
            }

            // The grid reloads for the category whether or not a row was inserted. After a skipped
            // duplicate it shows the existing item.
            gridMtrlInit();
            gridMtrlLoad(Login.gStrSite, null, null, strCat1);

        }

        /// <summary>
        /// Updates the item selected in dGvMtrlProduct with the values in the edit boxes. The old
        /// name and category come from the selected grid row. The new name, type, spec, unit, price
        /// and label come from the boxes filled by dGvMtrlProduct_Click.
        /// </summary>
        private void btnUpdProd1_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            if (dGvMtrlProduct.RowCount == 0) return;

            int index = -1;
            DataGridViewSelectedRowCollection rowCollection = dGvMtrlProduct.SelectedRows;
            foreach (DataGridViewRow row in rowCollection)
            {
                index = row.Index;
            }
            if (index == -1) return;

            string strCat1 = dGvMtrlProduct.Rows[index].Cells[0].FormattedValue.ToString();
            string strName1 = dGvMtrlProduct.Rows[index].Cells[1].FormattedValue.ToString();
            string strName2 = tBxName1.Text;

            // A blank new name stops the update, so an item can never be renamed to an empty
            // string.
            if (string.IsNullOrWhiteSpace(strName2)) return;

            // The existence check looks up the old name in any category. The UPDATE itself is
            // limited to the selected row's category.
            string strQuery = "SELECT COUNT(*) From TB_Rawmtrl WHERE name = @oldName ";
            SqlCommand commnad = new SqlCommand(strQuery, Login.Conn);
            commnad.Parameters.AddWithValue("@oldName", strName1);
            string strCount = commnad.ExecuteScalar().ToString();

            if (int.Parse(commnad.ExecuteScalar().ToString()) > 0)
            {
                string strGubun1 = GetRadio(gBxGubun1);
                string strUnit = tBxUnit1.Text;
                string strPrice1 = tBxPrice1.Text;
                string strSpec = tBxSpec1.Text;
                string strLabel = tBxLabelHeader.Text;
                strQuery = "UPDATE TB_Rawmtrl SET name = @newName, gubun = @gubun, spec = @spec, unit = @unit, price = @price, label = @label WHERE name = @oldName AND category = @category";
                commnad = new SqlCommand(strQuery, Login.Conn);
                commnad.Parameters.AddWithValue("@newName", strName2);
                commnad.Parameters.AddWithValue("@gubun", strGubun1 ?? string.Empty);
                commnad.Parameters.AddWithValue("@spec", strSpec ?? string.Empty);
                commnad.Parameters.AddWithValue("@unit", strUnit ?? string.Empty);
                commnad.Parameters.AddWithValue("@price", strPrice1 ?? string.Empty);
                commnad.Parameters.AddWithValue("@label", strLabel ?? string.Empty);
                commnad.Parameters.AddWithValue("@oldName", strName1);
                commnad.Parameters.AddWithValue("@category", strCat1);
                commnad.ExecuteNonQuery();

                // The edit boxes are cleared only on this path, after a matching name was found
                // and the UPDATE ran.
                tBxName1.Text = string.Empty;
                tBxUnit1.Text = string.Empty;
                tBxPrice1.Text = string.Empty;
                tBxSpec1.Text = string.Empty;

                gridMtrlInit();
                gridMtrlLoad(Login.gStrSite, null, null, strCat1);
            }
        }

        /// <summary>
        /// Deletes the item selected in dGvMtrlProduct, identified by the row's own name and
        /// category. tBxName1 must not be blank for the delete to run, but its text is not used to
        /// pick the row.
        /// </summary>
        private void btnDelProd1_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            if (dGvMtrlProduct.RowCount == 0) return;

            int index = -1;
            DataGridViewSelectedRowCollection rowCollection = dGvMtrlProduct.SelectedRows;
            foreach (DataGridViewRow row in rowCollection)
            {
                index = row.Index;
            }
            if (index == -1) return;

            string strCat1 = dGvMtrlProduct.Rows[index].Cells[0].FormattedValue.ToString();
            string strName1 = dGvMtrlProduct.Rows[index].Cells[1].FormattedValue.ToString();
            string strName2 = tBxName1.Text;

            if (string.IsNullOrWhiteSpace(strName2)) return;

            string strQuery = "SELECT COUNT(*) From TB_Rawmtrl WHERE name = @name ";
            SqlCommand commnad = new SqlCommand(strQuery, Login.Conn);
            commnad.Parameters.AddWithValue("@name", strName1);
            string strCount = commnad.ExecuteScalar().ToString();


            if (int.Parse(commnad.ExecuteScalar().ToString()) > 0)
            {
                string strGubun1 = GetRadio(gBxGubun1);
                string strUnit = tBxUnit1.Text;
                string strPrice1 = tBxPrice1.Text;
                string strSpec = tBxSpec1.Text;
                // Name and category together pick the row, so an item with the same name in
                // another category stays.
                strQuery = "DELETE FROM TB_Rawmtrl WHERE name = @name AND category = @category";
                commnad = new SqlCommand(strQuery, Login.Conn);
                commnad.Parameters.AddWithValue("@name", strName1);
                commnad.Parameters.AddWithValue("@category", strCat1);
                commnad.ExecuteNonQuery();

                tBxName1.Text = string.Empty;
                tBxUnit1.Text = string.Empty;
                tBxPrice1.Text = string.Empty;
                tBxSpec1.Text = string.Empty;

                gridMtrlInit();
                gridMtrlLoad(Login.gStrSite, null, null, strCat1);
            }
        }

        /// <summary>
        /// Copies the selected item's cells into the edit boxes that register, update and delete
        /// read. Cells 0 to 5 map to category, name, spec, type, unit and price, and cell 7 to the
        /// label header. Cell 6 is not read.
        /// </summary>
        private void dGvMtrlProduct_Click(object sender, EventArgs e)
        {

            int index = -1;
            DataGridViewSelectedRowCollection rowCollection = dGvMtrlProduct.SelectedRows;
            foreach (DataGridViewRow row in rowCollection)
            {
                index = row.Index;
            }
            if (index == -1) return;

            string strCat = dGvMtrlProduct.Rows[index].Cells[0].FormattedValue.ToString();
            string strName = dGvMtrlProduct.Rows[index].Cells[1].FormattedValue.ToString();
            string strSpec = dGvMtrlProduct.Rows[index].Cells[2].FormattedValue.ToString();
            string strGubun = dGvMtrlProduct.Rows[index].Cells[3].FormattedValue.ToString();
            string strUnit = dGvMtrlProduct.Rows[index].Cells[4].FormattedValue.ToString();
            string strPrice = dGvMtrlProduct.Rows[index].Cells[5].FormattedValue.ToString();
            string strLabel = dGvMtrlProduct.Rows[index].Cells[7].FormattedValue.ToString();

            tBxCat1.Text = strCat;
            tBxName1.Text = strName;
            tBxUnit1.Text = strUnit;
            tBxPrice1.Text = strPrice;
            // CheckRadio selects the type option that matches the cell text, which is the reverse
            // of GetRadio.
            CheckRadio(gBxGubun1, strGubun);
            tBxSpec1.Text = strSpec;
            tBxLabelHeader.Text = strLabel;
        }

        /// <summary>
        /// Opens the Selector dialog as modal to pick a product. gStrGubun is set, and sub_getText
        /// is subscribed to the dialog's TextSend event, before ShowDialog blocks.
        /// </summary>
        private void btnSelProd_Click(object sender, EventArgs e)
        {
            gStrGubun = "생산등록";
            Selector sel = new Selector("생산등록", "TB_Rawmtrl", "제품", "");
            sel.TextSend += new Selector.page_sub_EventHandler(sub_getText);
            sel.ShowDialog();
        }

        /// <summary>
        /// Copies the selected customer's name, representative and type into the customer edit
        /// boxes. btnCusUpd_Click and btnCusDel_Click read the grid row again instead of using
        /// these boxes.
        /// </summary>
        private void dGvAllCus_Click(object sender, EventArgs e)
        {

            int index = -1;
            DataGridViewSelectedRowCollection rowCollection = dGvAllCus.SelectedRows;
            foreach (DataGridViewRow row in rowCollection)
            {
                index = row.Index;
            }
            if (index == -1) return;

            string strCus = dGvAllCus.Rows[index].Cells[0].FormattedValue.ToString();
            string strBoss = dGvAllCus.Rows[index].Cells[1].FormattedValue.ToString();
            string strGubun = dGvAllCus.Rows[index].Cells[2].FormattedValue.ToString();

            tBxCusName.Text = strCus;
            tBxCusBoss.Text = strBoss;
            CheckRadio(gBxCusGubun, strGubun);
        }

        /// <summary>
        /// Clears the customer name and representative boxes. The type radio group keeps its
        /// selection.
        /// </summary>
        private void btnCusInit_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            tBxCusName.Text = string.Empty;
            tBxCusBoss.Text = string.Empty;
        }

        /// <summary>
        /// Adds a customer whose trimmed name does not exist yet. Leading and trailing spaces are
        /// removed before the duplicate check, so " ABC " and "ABC" count as the same name.
        /// </summary>
        private void btnCusAdd_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            string strCus = tBxCusName.Text.Trim();
            string strBoss = tBxCusBoss.Text;
            string strGubun = GetRadio(gBxCusGubun);

            if (string.IsNullOrWhiteSpace(strCus)) return;

            if (string.IsNullOrWhiteSpace(strGubun))
            {
                MessageBox.Show("매입처/매출처를 선택 해주세요");
                return;
            }

            string strQuery = "SELECT COUNT(*) From TB_Customer WHERE customer = @customer ";
            SqlCommand commnad = new SqlCommand(strQuery, Login.Conn);
            commnad.Parameters.AddWithValue("@customer", strCus);
            string strCount = commnad.ExecuteScalar().ToString();

            // As with categories, only an exact "0" count allows the insert. The grid is reloaded
            // only after an insert.
            if (commnad.ExecuteScalar().ToString() == "0")
            {
                strQuery = "INSERT INTO TB_Customer (customer,president,gubun) Values ( @customer, @president, @gubun )";
                commnad = new SqlCommand(strQuery, Login.Conn);
                commnad.Parameters.AddWithValue("@customer", strCus);
                commnad.Parameters.AddWithValue("@president", strBoss ?? string.Empty);
                commnad.Parameters.AddWithValue("@gubun", strGubun);
                commnad.ExecuteNonQuery();

                textMtrlCat.Text = string.Empty;
                gridCusInit();
                gridCusLoad(Login.gStrSite, null, null);
            }
        }

        private void btnReport_Click(object sender, EventArgs e)
        {

            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            this.WindowState = FormWindowState.Minimized;

            string strQuery = Application.StartupPath + "\\VELVIVIO_START2.exe";
            Process.Start(strQuery);
        }

        private void tabPage8_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

        }

        private void button8_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

        }

        /// <summary>
        /// Renames the customer selected in dGvAllCus to the text in tBxCusName. Only the customer
        /// column changes, and the grid is reloaded only when ExecuteNonQuery reports at least one
        /// affected row.
        /// </summary>
        private void btnCusUpd_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            int index = -1;
            DataGridViewSelectedRowCollection rowCollection = dGvAllCus.SelectedRows;
            foreach (DataGridViewRow row in rowCollection)
            {
                index = row.Index;
            }
            if (index == -1) return;

            string strCus = dGvAllCus.Rows[index].Cells[0].FormattedValue.ToString();
            string strBoss = dGvAllCus.Rows[index].Cells[1].FormattedValue.ToString();

            string strCus2 = tBxCusName.Text;

            if (string.IsNullOrWhiteSpace(strCus2)) return;

            // Every row with the old customer name is renamed, so duplicates change together.
            string strQuery = "UPDATE TB_Customer SET [customer] = @newCustomer where customer = @oldCustomer";
            SqlCommand commnad = new SqlCommand(strQuery, Login.Conn);
            commnad.Parameters.AddWithValue("@newCustomer", strCus2 ?? string.Empty);
            commnad.Parameters.AddWithValue("@oldCustomer", strCus);

            if (commnad.ExecuteNonQuery() > 0)
            {
                gridCusInit();
                gridCusLoad(Login.gStrSite, null, null);
            }
        }

        /// <summary>
        /// Deletes every TB_Customer row whose name matches the selected grid row's cell 0. The
        /// edit boxes are not consulted.
        /// </summary>
        private void btnCusDel_Click(object sender, EventArgs e)
        {
            if (Login.mng_id != "admin" && Login.gStrSite != "TEST")
            {
                MessageBox.Show("권한이 없습니다.");
                return;
            }

            int index = -1;
            DataGridViewSelectedRowCollection rowCollection = dGvAllCus.SelectedRows;
            foreach (DataGridViewRow row in rowCollection)
            {
                index = row.Index;
            }
            if (index == -1) return;

            string strCus = dGvAllCus.Rows[index].Cells[0].FormattedValue.ToString();
            string strBoss = dGvAllCus.Rows[index].Cells[1].FormattedValue.ToString();

            string strCus2 = tBxCusName.Text;

            string strQuery = "DELETE FROM TB_Customer WHERE customer = @customer";
            SqlCommand commnad = new SqlCommand(strQuery, Login.Conn);
            commnad.Parameters.AddWithValue("@customer", strCus);

            // A delete that matched nothing leaves the grid as it was.
            if (commnad.ExecuteNonQuery() > 0)
            {
                gridCusInit();
                gridCusLoad(Login.gStrSite, null, null);
            }
        }

        /// <summary>
        /// Opens the current weighing photo in a larger ShowPhoto dialog. The dialog gets a folder
        /// and file name built from the selected warehouse row and the selected label row. Errors
        /// are caught and shown in a message box.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            if (pictureBox2.Image == null) return;

            try
            {
                int index = -1;
                DataGridViewSelectedRowCollection rowCollection = dGvWarehouse.SelectedRows;
                foreach (DataGridViewRow row in rowCollection)
                {
                    index = row.Index;
                }
                // The same index variable is reused for the three grids. The warehouse value is
                // read before index is overwritten by the items and labels grids.
                if (index == -1) return;

                // Only the first 10 characters of the lot-in date are kept, for the yyyy-MM-dd
                // part of a date-time text. A shorter value makes Substring throw, and the catch
                // below reports it.
                string strLotinDate = dGvWarehouse.Rows[index].Cells[0].FormattedValue.ToString().Substring(0, 10);
                string strSite = dGvWarehouse.Rows[index].Cells[1].FormattedValue.ToString();
                string strProduction = dGvWarehouse.Rows[index].Cells[2].FormattedValue.ToString();

                rowCollection = dGvItems.SelectedRows;
                foreach (DataGridViewRow row in rowCollection)
                {
                    index = row.Index;
                }
                if (index == -1) return;

                rowCollection = dGvLabels.SelectedRows;
                foreach (DataGridViewRow row in rowCollection)
                {
                    index = row.Index;
                }
                if (index == -1) return;

                // existphoto is a form-level flag, and the dialog opens only while it is true.
                if (!existphoto) return;

                string strPunching = dGvLabels.Rows[index].Cells[0].FormattedValue.ToString();
                string strWeight = dGvLabels.Rows[index].Cells[1].FormattedValue.ToString();
                string strCheck = dGvLabels.Rows[index].Cells[2].FormattedValue.ToString();

                // Windows paths are not case-sensitive, so the check on c:\temp and the creation
                // of C:\TEMP refer to the same folder.
                if (!Directory.Exists(@"c:\temp"))
                    Directory.CreateDirectory(@"C:\TEMP");

                // The folder is C:\TEMP\<site>\<lot-in date>\. The file name joins production,
                // punching, check and weight with underscores and ends in Kg.png. For example
                // production P1, punching A, check OK and weight 120 give "P1_A_OK_120Kg.png".
                string strFilePath = "C:\\TEMP\\" + strSite + "\\" + strLotinDate + "\\";
                string strFileName = strProduction + "_" + strPunching + "_" + strCheck + "_" + strWeight + "Kg.png";

                ShowPhoto showPhotoForm = new ShowPhoto(strFilePath, strFileName);
                showPhotoForm.punchPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                // The dialog shows the image already loaded in pictureBox2, not a file read from
                // the built path.
                showPhotoForm.punchPhoto.Image = pictureBox2.Image;
                showPhotoForm.setTitle("계근 사진");
                showPhotoForm.ShowDialog();
            }
            catch (Exception exd)
            {
                MessageBox.Show(exd.Message);
            }
        }

        /// <summary>
        /// Copies the selected incoming-material row into the input boxes and sets the form-wide
        /// gStrLot to the lot prefix.
        /// </summary>
        private void dGvMtrl_Click(object sender, EventArgs e)
        {
            int index = -1;
            DataGridViewSelectedRowCollection rowCollection = dGvMtrl.SelectedRows;
            foreach (DataGridViewRow row in rowCollection)
            {
                index = row.Index;
            }
            if (index == -1) return;

            string strMtrl = dGvMtrl.Rows[index].Cells[1].FormattedValue.ToString();
            string strItem = dGvMtrl.Rows[index].Cells[2].FormattedValue.ToString();
            string strLot = dGvMtrl.Rows[index].Cells[3].FormattedValue.ToString();
            // Thousands separators are removed from the price, so "1,250" becomes "1250" in
            // textPrice.
            string strPrice = dGvMtrl.Rows[index].Cells[5].FormattedValue.ToString().Replace(",", string.Empty);
            // Only a cell 7 value of exactly "B" selects the battery option. Any other value,
            // blank included, selects "PCB".
            string strScrapType = (dGvMtrl.Rows[index].Cells[7].FormattedValue.ToString() == "B") ? "배터리" : "PCB";

            textSupplier.Text = strMtrl;
            textItem.Text = strItem;
            textPrice.Text = strPrice;
            // The first 11 characters of the lot form the current input lot. Lots shorter than 11
            // characters make Substring throw, and this handler has no catch.
            tBxCurtInpuLot.Text = strLot.Substring(0, 11);
            gStrLot = tBxCurtInpuLot.Text;
            CheckRadio(gBxInGubun, strScrapType);
        }

        /// <summary>
        /// Moves the board to the next site and reloads it. The button text cycles 충주 → 인천 → TEST →
        /// 충주. Each step reconnects through Login.connectDB and updates Login.gStrSite, which the
        /// permission checks in this form also read.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            string strDate1, strDate2;
            DateTime nowTime = DateTime.Now;

            // The bounds are assigned several times. Only the last value of strDate1 and strDate2
            // reaches gridBoardLoad.
            nowTime = DateTime.Now;
            nowTime = nowTime.AddDays(0);
            strDate1 = nowTime.ToString("yyyy-MM-dd");
            nowTime = DateTime.Now;
            nowTime = nowTime.AddDays(1);
            strDate2 = nowTime.ToString("yyyy-MM-dd");

            nowTime = DateTime.Now;
            nowTime = nowTime.AddMonths(-1);
            strDate1 = nowTime.ToString("yyyy-MM-dd");
            strDate1 = "2025-01-01";
            nowTime = DateTime.Now;
            // The end bound is tomorrow's date, so records dated today fall inside the range.
            nowTime = nowTime.AddDays(1);
            strDate2 = nowTime.ToString("yyyy-MM-dd");

            // Button text that matches none of the three sites leaves the connection and site
            // unchanged. The board is still reloaded for the current site.
            if (btnBoard.Text == "인천")
            {
                Login.connectDB("TEST");
                btnBoard.Text = "TEST";
                Login.gStrSite = "TEST";
            }
            else if (btnBoard.Text == "충주")
            {
                Login.connectDB("인천");
                btnBoard.Text = "인천";
                Login.gStrSite = "인천";
            }
            else if (btnBoard.Text == "TEST")
            {
                Login.connectDB("충주");
                btnBoard.Text = "충주";
                Login.gStrSite = "충주";
            }


            // The board reload uses the new Login.gStrSite, so it shows data from the database
            // just connected.
            gridBoardLoad(Login.gStrSite, strDate1, strDate2);
        }
    }
}
