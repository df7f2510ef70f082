/*
 * Shows a read-only, grouped summary of directly shipped bags. Each row covers one invoice,
 * container, supplier, item, destination and shipment day, with its bag count, summed weight and
 * the net weight the invoice announced. The constructor stores the supplier and destination
 * filters and pre-fills the search box. gridInvoiceLoad runs the query on load, on 조회 and on Enter
 * in the box, rebinding the grid to a fresh table each time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace DORDENOR
{
    /// <summary>
    /// Invoice lookup on the direct-shipment (직출하) page: the bags shipped directly
    /// (TB_Weight.direct = 'Y'), totalled per invoice, container, supplier, item, destination and
    /// day, beside the net weight the invoice announced (TB_Invoice). The search box matches part
    /// of an invoice or container number. The caller passes the title and three filters
    /// (invoice, supplier, destination); empty means all.
    /// </summary>
    public class SearchInvoiceByDir : Form
    {
        private readonly string strSupplier;
        private readonly string strForwarding;

        private TextBox tBxInvoice = new TextBox();
        private DataGridView dGvInvoice = new DataGridView();

        public SearchInvoiceByDir(string title, string invoice, string supplier, string forwarding)
        {
            // Null filters become empty, so the query's "= ''" tests treat them as matching
            // everything.
            strSupplier = supplier ?? string.Empty;
            strForwarding = forwarding ?? string.Empty;

            Text = title;
            ClientSize = new Size(1100, 640);
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 129);

            Label lblInvoice = new Label { Text = "인보이스/컨테이너", Location = new Point(12, 17), AutoSize = true };
            tBxInvoice.Location = new Point(140, 13);
            tBxInvoice.Size = new Size(220, 25);
            tBxInvoice.Text = invoice ?? string.Empty;
            // SuppressKeyPress keeps the Enter from being processed further as a typed key once
            // the search has been started.
            tBxInvoice.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; gridInvoiceLoad(); } };

            Button btnSearch = new Button { Text = "조회", Location = new Point(370, 10), Size = new Size(87, 32) };
            btnSearch.Click += (s, e) => gridInvoiceLoad();

            dGvInvoice.Location = new Point(12, 50);
            dGvInvoice.Size = new Size(1076, 535);
            dGvInvoice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dGvInvoice.ReadOnly = true;
            dGvInvoice.AllowUserToAddRows = false;
            dGvInvoice.RowHeadersVisible = false;
            dGvInvoice.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvInvoice.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dGvInvoice.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvInvoice.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            Button btnClose = new Button { Text = "닫기", Location = new Point(1001, 595), Size = new Size(87, 35) };
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Click += (s, e) => Close();

            Controls.Add(lblInvoice);
            Controls.Add(tBxInvoice);
            Controls.Add(btnSearch);
            Controls.Add(dGvInvoice);
            Controls.Add(btnClose);

            Load += (s, e) => gridInvoiceLoad();
        }

        private void gridInvoiceLoad()
        {
            try
            {
                string query = "SELECT w.invoice 인보이스, w.container 컨테이너, w.supplier 매입처, w.item 품목, w.forwarding 출하처, " +
                               "SUBSTRING(w.outdate,0,11) 출하일, COUNT(w.label) 마대수, SUM(CONVERT(int,w.weight)) 출하량, MAX(i.net) 인보이스중량 " +
                               "FROM TB_Weight w " +
                               "LEFT JOIN (SELECT invoice, container, SUM(net) net FROM TB_Invoice GROUP BY invoice, container) i " +
                               "ON i.invoice = w.invoice AND i.container = w.container " +
                               "WHERE w.direct = 'Y' AND (ISNULL(w.invoice,'') LIKE @search OR ISNULL(w.container,'') LIKE @search) " +
                               "AND (@supplier = '' OR w.supplier = @supplier) AND (@forwarding = '' OR w.forwarding = @forwarding) " +
                               "GROUP BY w.invoice, w.container, w.supplier, w.item, w.forwarding, SUBSTRING(w.outdate,0,11) " +
                               "ORDER BY SUBSTRING(w.outdate,0,11) DESC, w.invoice ";
                SqlDataAdapter da = new SqlDataAdapter(query, Login.Conn);
                // The typed text is wrapped in % on both sides, so '123' finds any invoice or
                // container containing 123. Any % or _ the user types still acts as a LIKE
                // wildcard.
                da.SelectCommand.Parameters.AddWithValue("@search", "%" + tBxInvoice.Text.Trim() + "%");
                da.SelectCommand.Parameters.AddWithValue("@supplier", strSupplier);
                da.SelectCommand.Parameters.AddWithValue("@forwarding", strForwarding);
                DataTable dtInvoice = new DataTable();
                da.Fill(dtInvoice);
                dGvInvoice.DataSource = dtInvoice;
                // The "#,0" format shows whole numbers with grouping, so 12345 appears as 12,345.
                // Both names must match the SQL aliases, or the lookup throws and the catch shows
                // the message.
                dGvInvoice.Columns["출하량"].DefaultCellStyle.Format = "#,0";
                dGvInvoice.Columns["인보이스중량"].DefaultCellStyle.Format = "#,0";
                // Clears the default selection of the first row, so no row looks picked after a
                // load.
                dGvInvoice.ClearSelection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
