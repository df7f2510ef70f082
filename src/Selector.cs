/*
 * Shows a searchable pick list from one of three fixed tables and hands the chosen row back
 * through the TextSend event. gridSelectLoad chooses the query by table name; it reruns on load
 * and on every change of the search text, and it leaves the first row selected. sendSelected reads
 * that selection on double-click, on Enter or on 선택, raises TextSend once and closes the dialog.
 * The caller must therefore subscribe before showing the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace DORDENOR
{
    /// <summary>
    /// Pick list over TB_Customer, TB_Rawmtrl or TB_Storage. The picked name goes back through
    /// TextSend as its first argument, and for TB_Rawmtrl the item's price as the second; the
    /// caller's sub_getText decides by its own gStrGubun where the value lands.
    /// gubun narrows the list: for TB_Customer the customer kind (매입처 / 매출처); for TB_Rawmtrl
    /// the item kind (원자재, 제품 = 반제품 and 완제품) or a category (PCB반제품). filter is a
    /// TB_Rawmtrl category (2차전지). Empty means no narrowing. Items and customers marked not in
    /// use ([use] = 'N') are left out.
    /// </summary>
    public class Selector : Form
    {
        /// <summary>
        /// The parameter named gubun carries the picked name, and strPrice is empty except for
        /// TB_Rawmtrl.
        /// </summary>
        public delegate void page_sub_EventHandler(string gubun, string strPrice);
        public event page_sub_EventHandler TextSend;

        private readonly string strTable;
        private readonly string strGubun;
        private readonly string strFilter;

        private TextBox tBxSearch = new TextBox();
        private DataGridView dGvSelect = new DataGridView();
        private Button btnOk = new Button();
        private Button btnClose = new Button();

        public Selector(string title, string table, string gubun, string filter)
        {
            strTable = table;
            // Null becomes empty, so the SQL tests of the form "@gubun = ''" switch the narrowing
            // off.
            strGubun = gubun ?? string.Empty;
            strFilter = filter ?? string.Empty;

            Text = title;
            ClientSize = new Size(460, 560);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            Font = new Font("굴림", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 129);

            Label lblSearch = new Label { Text = "검색", Location = new Point(12, 16), AutoSize = true };
            tBxSearch.Location = new Point(60, 12);
            tBxSearch.Size = new Size(388, 25);
            // Each change of the text reruns the query, so typing narrows the list as it goes.
            tBxSearch.TextChanged += (s, e) => gridSelectLoad();
            tBxSearch.KeyDown += tBxSearch_KeyDown;

            dGvSelect.Location = new Point(12, 45);
            dGvSelect.Size = new Size(436, 460);
            dGvSelect.ReadOnly = true;
            dGvSelect.AllowUserToAddRows = false;
            dGvSelect.AllowUserToDeleteRows = false;
            dGvSelect.MultiSelect = false;
            dGvSelect.RowHeadersVisible = false;
            dGvSelect.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvSelect.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dGvSelect.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvSelect.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) sendSelected(); };
            dGvSelect.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; sendSelected(); } };

            btnOk.Text = "선택";
            btnOk.Location = new Point(264, 515);
            btnOk.Size = new Size(88, 35);
            btnOk.Click += (s, e) => sendSelected();

            btnClose.Text = "닫기";
            btnClose.Location = new Point(360, 515);
            btnClose.Size = new Size(88, 35);
            btnClose.Click += (s, e) => Close();
            CancelButton = btnClose;

            Controls.Add(lblSearch);
            Controls.Add(tBxSearch);
            Controls.Add(dGvSelect);
            Controls.Add(btnOk);
            Controls.Add(btnClose);

            Load += (s, e) => gridSelectLoad();
        }

        private void gridSelectLoad()
        {
            string query;
            // Only these three table names are accepted. The name only selects a fixed query and
            // is never inserted into the SQL; any other name shows a message and loads nothing.
            switch (strTable)
            {
                case "TB_Customer":
                    query = "SELECT customer 거래처, president 대표, gubun 구분 FROM TB_Customer " +
                            "WHERE (@gubun = '' OR gubun = @gubun) AND ([use] IS NULL OR [use] <> 'N') " +
                            "AND customer LIKE @search ORDER BY customer ";
                    break;
                case "TB_Rawmtrl":
                    query = "SELECT name 품목, spec 규격, price 단가, category 분류 FROM TB_Rawmtrl " +
                            "WHERE (@gubun = '' OR gubun LIKE '%' + @gubun + '%' OR category = @gubun) " +
                            "AND (@filter = '' OR category = @filter) AND ([use] IS NULL OR [use] <> 'N') " +
                            "AND name LIKE @search ORDER BY name ";
                    break;
                case "TB_Storage":
                    // The storage query ignores gubun and filter; only the search text narrows it.
                    query = "SELECT name 창고 FROM TB_Storage WHERE name LIKE @search ORDER BY name ";
                    break;
                default:
                    MessageBox.Show(strTable + " 은(는) 선택할 수 없는 테이블입니다.");
                    return;
            }

            try
            {
                DataTable dtSelect = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter(query, Login.Conn);
                // All three parameters are added whatever query was chosen; a parameter the SQL
                // text does not mention is simply unused.
                da.SelectCommand.Parameters.AddWithValue("@gubun", strGubun);
                da.SelectCommand.Parameters.AddWithValue("@filter", strFilter);
                da.SelectCommand.Parameters.AddWithValue("@search", "%" + tBxSearch.Text.Trim() + "%");
                da.Fill(dtSelect);
                dGvSelect.DataSource = dtSelect;
                dGvSelect.ClearSelection();
                // Preselecting the top row lets Enter in the search box pick the best match
                // straight away.
                if (dGvSelect.Rows.Count > 0) dGvSelect.Rows[0].Selected = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tBxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                sendSelected();
            }
            else if (e.KeyCode == Keys.Down && dGvSelect.Rows.Count > 0)
            {
                e.Handled = true;
                dGvSelect.Focus();
            }
        }

        /// <summary>
        /// Sends the selected row's name (and for items the price) and closes. Nothing selected
        /// keeps the dialog open.
        /// </summary>
        private void sendSelected()
        {
            if (dGvSelect.SelectedRows.Count == 0)
            {
                MessageBox.Show("목록에서 선택해 주세요.");
                return;
            }

            DataGridViewRow row = dGvSelect.SelectedRows[0];
            // Cells[0] is the name column in all three queries, and Cells[2] is the price only in
            // the TB_Rawmtrl query, which is why the price is read only there. FormattedValue
            // gives the displayed text.
            string strName = row.Cells[0].FormattedValue.ToString();
            string strPrice = strTable == "TB_Rawmtrl" ? row.Cells[2].FormattedValue.ToString() : string.Empty;

            // TextSend is raised before Close, so the caller's handler runs while this dialog is
            // still open. With no subscriber, the pick is dropped.
            TextSend?.Invoke(strName, strPrice);
            Close();
        }
    }
}
