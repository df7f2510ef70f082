/*
 * Collects scanned bag labels into a local list, checking each one against the database, and keeps
 * a running total of their stock. On 확인 it hands a copy of the list, with the caller's gubun, to
 * TextSend and closes. Enter in the box runs addBarcode, which rejects duplicates, unknown or
 * already used labels, and bags without stock. 삭제 removes the selected rows and renumbers the
 * rest. bcrList, the grid rows and totalStock are kept in step: every add or delete changes all
 * three, and showSum redraws the summary from them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace DORDENOR
{
    /// <summary>
    /// Barcode list. The scanner types a bag label and Enter into the box (keyboard wedge); each
    /// label is looked up in the table given (TB_Weight) and listed only if the bag exists, still
    /// has stock and is not yet in the list. 확인 sends (gubun, labels) through TextSend, which the
    /// caller's sub_getText1 runs per label: L feeds them into the lot, D ships them directly.
    /// For TB_Mix (mode M) a label is listed only if it is a line of the given mix lot not yet
    /// put in ([check] 'N'), with its weight.
    /// </summary>
    public class ShowBcr : Form
    {
        public delegate void page_sub_EventHandler(string gubun, List<string> bcrlist);
        public event page_sub_EventHandler TextSend;

        private readonly string strTable;
        private readonly string strGubun;
        private readonly string strLot;
        /// <summary>
        /// Holds labels in scan order; checking Contains on this list is what rejects a second scan
        /// of the same bag.
        /// </summary>
        private readonly List<string> bcrList = new List<string>();
        /// <summary>
        /// The sum of the listed stock values as whole numbers; a stock text that is not an integer
        /// adds 0.
        /// </summary>
        private int totalStock = 0;

        private TextBox tBxBcr = new TextBox();
        private DataGridView dGvBcr = new DataGridView();
        private Label lblMsg = new Label();
        private Label lblSum = new Label();
        private Button btnOk = new Button();
        private Button btnDel = new Button();
        private Button btnClose = new Button();

        public ShowBcr(string site, string title, string table, string gubun, string lot)
        {
            strTable = table;
            strGubun = gubun;
            strLot = lot;

            Text = title + " - " + site;
            ClientSize = new Size(560, 600);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            Font = new Font("굴림", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 129);

            Label lblTitle = new Label();
            lblTitle.Text = string.IsNullOrWhiteSpace(lot) ? title : title + "   로트: " + lot;
            lblTitle.Font = new Font("굴림", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 129);
            lblTitle.Location = new Point(12, 12);
            lblTitle.Size = new Size(536, 25);

            Label lblBcr = new Label { Text = "바코드", Location = new Point(12, 50), AutoSize = true };
            tBxBcr.Location = new Point(80, 46);
            tBxBcr.Size = new Size(468, 25);
            tBxBcr.KeyDown += tBxBcr_KeyDown;

            lblMsg.Location = new Point(12, 80);
            lblMsg.Size = new Size(536, 20);
            lblMsg.ForeColor = Color.Red;

            dGvBcr.Location = new Point(12, 105);
            dGvBcr.Size = new Size(536, 400);
            dGvBcr.ReadOnly = true;
            dGvBcr.AllowUserToAddRows = false;
            dGvBcr.AllowUserToDeleteRows = false;
            dGvBcr.RowHeadersVisible = false;
            dGvBcr.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvBcr.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dGvBcr.ColumnCount = 4;
            dGvBcr.Columns[0].Name = "No";
            dGvBcr.Columns[1].Name = "라벨";
            dGvBcr.Columns[2].Name = "품목";
            dGvBcr.Columns[3].Name = "재고량";
            dGvBcr.Columns[0].FillWeight = 30;
            // Clicking the list must not keep the focus away from the box the scanner types into.
            dGvBcr.Click += (s, e) => tBxBcr.Focus();

            lblSum.Location = new Point(12, 520);
            lblSum.Size = new Size(250, 20);

            btnDel.Text = "삭제";
            btnDel.Location = new Point(268, 553);
            btnDel.Size = new Size(88, 35);
            btnDel.Click += btnDel_Click;

            btnOk.Text = "확인";
            btnOk.Location = new Point(364, 553);
            btnOk.Size = new Size(88, 35);
            btnOk.Click += btnOk_Click;

            btnClose.Text = "닫기";
            btnClose.Location = new Point(460, 553);
            btnClose.Size = new Size(88, 35);
            btnClose.Click += (s, e) => Close();

            Controls.Add(lblTitle);
            Controls.Add(lblBcr);
            Controls.Add(tBxBcr);
            Controls.Add(lblMsg);
            Controls.Add(dGvBcr);
            Controls.Add(lblSum);
            Controls.Add(btnDel);
            Controls.Add(btnOk);
            Controls.Add(btnClose);

            showSum();
            Shown += (s, e) => tBxBcr.Focus();
        }

        private void tBxBcr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // A scanner sends Enter after each label; suppressing it keeps that key from being
            // processed further by the box.
            e.SuppressKeyPress = true;

            string strBcr = tBxBcr.Text.Trim();
            // The box is cleared before the lookup, so the next scan starts empty even when this
            // label is rejected.
            tBxBcr.Text = string.Empty;
            if (strBcr != string.Empty) addBarcode(strBcr);
            tBxBcr.Focus();
        }

        private void addBarcode(string strBcr)
        {
            if (bcrList.Contains(strBcr))
            {
                lblMsg.Text = strBcr + " : 이미 읽은 바코드 입니다.";
                return;
            }

            string strItem = null, strStock = null;
            try
            {
                // For tables other than TB_Mix, the table name is joined into the SQL text rather
                // than passed as a parameter. It must therefore name a table with item, stock and
                // label columns; only the label is a parameter.
                string query = "SELECT item, stock FROM " + strTable + " WHERE label = @label ";
                if (strTable == "TB_Mix")
                    query = "SELECT item, CONVERT(int, weight) FROM TB_Mix WHERE label = @label AND mlot = @lot AND [check] = 'N'";
                SqlCommand cmd = new SqlCommand(query, Login.Conn);
                cmd.Parameters.AddWithValue("@label", strBcr);
                if (strTable == "TB_Mix") cmd.Parameters.AddWithValue("@lot", strLot);
                SqlDataReader reader = cmd.ExecuteReader();
                // Only the first matching row is read. With no match, strItem stays null, which
                // the next check reports as not found.
                if (reader.Read())
                {
                    strItem = reader[0].ToString();
                    strStock = reader[1].ToString().Trim();
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                lblMsg.Text = ex.Message;
                return;
            }

            if (strItem == null)
            {
                lblMsg.Text = strBcr + (strTable == "TB_Mix" ? " : 혼합로트에 없거나 이미 투입된 마대입니다." : " : 시스템에 없는 바코드 입니다.");
                return;
            }
            // The feed and the direct shipment both skip bags whose stock is '0'.
            if (strStock == "0" || strStock == string.Empty)
            {
                lblMsg.Text = strBcr + " : 재고가 없는 마대입니다.";
                return;
            }

            bcrList.Add(strBcr);
            // The stock is listed as text, but only its integer value is added: '1500' adds 1500,
            // while '12.5' fails to parse and adds 0.
            int.TryParse(strStock, out int iStock);
            totalStock += iStock;
            dGvBcr.Rows.Add(bcrList.Count.ToString(), strBcr, strItem, strStock);
            dGvBcr.ClearSelection();
            // Scrolls so the newest row is visible; a row was just added, so the index is never
            // negative.
            dGvBcr.FirstDisplayedScrollingRowIndex = dGvBcr.Rows.Count - 1;
            lblMsg.Text = string.Empty;
            showSum();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Each removed row subtracts the stock it added, read back from its stock cell, so
            // totalStock stays equal to the sum of the listed rows.
            foreach (DataGridViewRow row in dGvBcr.SelectedRows)
            {
                string strBcr = row.Cells[1].FormattedValue.ToString();
                int.TryParse(row.Cells[3].FormattedValue.ToString(), out int iStock);
                totalStock -= iStock;
                bcrList.Remove(strBcr);
                dGvBcr.Rows.Remove(row);
            }
            // Renumbers No from 1, so after deleting the middle row of 1, 2, 3 the list reads 1,
            // 2.
            for (int i = 0; i < dGvBcr.Rows.Count; i++) dGvBcr.Rows[i].Cells[0].Value = (i + 1).ToString();
            showSum();
            tBxBcr.Focus();
        }

        private void showSum()
        {
            // The "#,0" format groups thousands with no decimals, so 12500 shows as 12,500.
            lblSum.Text = "마대수: " + bcrList.Count + "   재고량: " + string.Format("{0:#,0}", totalStock) + " Kg";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty list never raises TextSend; the dialog stays open for scanning.
            if (bcrList.Count == 0)
            {
                MessageBox.Show("바코드를 읽어 주세요.");
                tBxBcr.Focus();
                return;
            }

            // A copy of the list is sent, so the caller can keep or change it independently of
            // this dialog.
            TextSend?.Invoke(strGubun, new List<string>(bcrList));
            Close();
        }
    }
}
