/*
 * Loads the shipments dated between the two pickers into an in-memory table bound to a grid, where
 * only the nine assay columns can be edited, and writes edited rows back with one UPDATE per lot.
 * gridMineralLoad refills dtMineral on form load and on 조회. btnSave_Click reads only the rows the
 * table marks Modified and first checks that every assay value is a number or empty. It then runs
 * the updates and reloads, which discards the change marks. Both paths use the shared Login.Conn
 * connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DORDENOR
{
    /// <summary>
    /// Assay entry for carrier shipments: lists TB_Shipment rows of a date range and lets the
    /// lab type Cu, Al, Li, Co, Ni, Fe, Mn, Ca and H2O per carrier. 저장 writes the changed rows
    /// by lot. Rows with H2O + Cu + Ni above 0 then show in the 품위 list. An emptied cell is
    /// stored as NULL.
    /// </summary>
    public class SaveMineral : Form
    {
        /// <summary>
        /// This list decides three things: which grid columns are editable, which values are
        /// checked, and the UPDATE parameter names. Each entry must therefore match a TB_Shipment
        /// column and a parameter in the update text.
        /// </summary>
        private static readonly string[] minerals = { "Cu", "Al", "Li", "Co", "Ni", "Fe", "Mn", "Ca", "H2O" };

        private DataTable dtMineral;

        private DateTimePicker dTpFrom = new DateTimePicker();
        private DateTimePicker dTpTo = new DateTimePicker();
        private DataGridView dGvMineral = new DataGridView();

        /// <summary>
        /// The caller passes a site name ("TEST"); the dialog works on the site the program is
        /// connected to, through Login.Conn, so site is not used.
        /// </summary>
        public SaveMineral(string site)
        {
            Text = "품위 입력";
            ClientSize = new Size(1260, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 129);

            dTpFrom.Format = DateTimePickerFormat.Short;
            dTpFrom.Location = new Point(12, 14);
            dTpFrom.Size = new Size(130, 25);
            dTpFrom.Value = util2.MonthFirstDay(DateTime.Now.AddMonths(-1));
            dTpTo.Format = DateTimePickerFormat.Short;
            dTpTo.Location = new Point(160, 14);
            dTpTo.Size = new Size(130, 25);

            Button btnSearch = new Button { Text = "조회", Location = new Point(305, 10), Size = new Size(87, 32) };
            btnSearch.Click += (s, e) => gridMineralLoad();

            dGvMineral.Location = new Point(12, 50);
            dGvMineral.Size = new Size(1236, 595);
            dGvMineral.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dGvMineral.AllowUserToAddRows = false;
            dGvMineral.AllowUserToDeleteRows = false;
            dGvMineral.RowHeadersVisible = false;
            dGvMineral.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvMineral.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            Button btnSave = new Button { Text = "저장", Location = new Point(1068, 655), Size = new Size(87, 35) };
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Click += btnSave_Click;
            Button btnClose = new Button { Text = "닫기", Location = new Point(1161, 655), Size = new Size(87, 35) };
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Click += (s, e) => Close();

            Controls.Add(dTpFrom);
            Controls.Add(dTpTo);
            Controls.Add(btnSearch);
            Controls.Add(dGvMineral);
            Controls.Add(btnSave);
            Controls.Add(btnClose);

            Load += (s, e) => gridMineralLoad();
        }

        private void gridMineralLoad()
        {
            try
            {
                // SQL Server's SUBSTRING counts from 1, so a start of 0 with length 17 yields only
                // the first 16 characters of the date text.
                string query = "SELECT lot, SUBSTRING(date,0,17) 출하일, customer 고객, product 제품, carrier 운반, weight 중량, " +
                               "Cu, Al, Li, Co, Ni, Fe, Mn, Ca, H2O FROM TB_Shipment " +
                               "WHERE date BETWEEN @sdate AND @edate ORDER BY date DESC, carrier ";
                SqlDataAdapter da = new SqlDataAdapter(query, Login.Conn);
                da.SelectCommand.Parameters.AddWithValue("@sdate", dTpFrom.Value.ToString("yyyy-MM-dd"));
                // The end date is moved one day on and compared as text. A row stamped on the
                // chosen last day with a time part sorts below the next day's 'yyyy-MM-dd' and is
                // still included.
                da.SelectCommand.Parameters.AddWithValue("@edate", dTpTo.Value.AddDays(1).ToString("yyyy-MM-dd"));
                dtMineral = new DataTable();
                da.Fill(dtMineral);
                // Values are typed as text and checked on saving, whatever the column type is.
                foreach (string m in minerals) dtMineral.Columns[m].ReadOnly = false;
                dGvMineral.DataSource = dtMineral;

                foreach (DataGridViewColumn col in dGvMineral.Columns)
                {
                    // Every column not named in minerals, including the hidden lot and the date
                    // text, stays read-only; editable columns get the narrower width of 70.
                    col.ReadOnly = Array.IndexOf(minerals, col.Name) < 0;
                    col.Width = col.ReadOnly ? 110 : 70;
                }
                // lot stays in the bound table because the save uses it as the UPDATE key; it is
                // only hidden from view.
                dGvMineral.Columns["lot"].Visible = false;
                dGvMineral.Columns["고객"].Width = 150;
                dGvMineral.Columns["제품"].Width = 150;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dtMineral == null) return;
            // The row being edited reaches the table only when its edit ends.
            dGvMineral.EndEdit();
            // EndCurrentEdit commits the pending row edit held by the form's currency manager for
            // this table, so the last typed value is marked Modified before GetChanges looks.
            BindingContext[dtMineral].EndCurrentEdit();
            // GetChanges returns a copy holding only the Modified rows, or null when there are
            // none. The grid cannot add or delete rows, so only edits appear here.
            DataTable changes = dtMineral.GetChanges(DataRowState.Modified);
            if (changes == null)
            {
                MessageBox.Show("변경된 내용이 없습니다.");
                return;
            }

            // Every row is checked before any UPDATE runs, so a single bad value means nothing is
            // written.
            foreach (DataRow row in changes.Rows)
            {
                foreach (string m in minerals)
                {
                    string strValue = Convert.ToString(row[m]).Trim();
                    // NumberStyles.Number with the invariant culture admits a sign, a dot decimal
                    // and comma group separators. So "12.5" and "1,200" pass, while "12a" stops
                    // the save.
                    if (strValue != string.Empty && !decimal.TryParse(strValue, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d))
                    {
                        MessageBox.Show(row["운반"] + " 의 " + m + " 값 '" + strValue + "' 은(는) 숫자가 아닙니다.");
                        return;
                    }
                }
            }

            try
            {
                int count = 0;
                foreach (DataRow row in changes.Rows)
                {
                    string query = "UPDATE TB_Shipment SET Cu = @Cu, Al = @Al, Li = @Li, Co = @Co, Ni = @Ni, Fe = @Fe, Mn = @Mn, Ca = @Ca, H2O = @H2O WHERE lot = @lot ";
                    SqlCommand cmd = new SqlCommand(query, Login.Conn);
                    foreach (string m in minerals)
                    {
                        string strValue = Convert.ToString(row[m]).Trim();
                        // The trimmed text is sent as is, and the server converts it to the column
                        // type; only empty text is mapped to DBNull.
                        cmd.Parameters.AddWithValue("@" + m, strValue == string.Empty ? (object)DBNull.Value : strValue);
                    }
                    cmd.Parameters.AddWithValue("@lot", row["lot"].ToString());
                    // ExecuteNonQuery returns the number of rows affected. A lot shared by two
                    // shipments therefore adds 2 to count, and a lot that matches nothing adds 0.
                    count += cmd.ExecuteNonQuery();
                }
                MessageBox.Show(count + " 건 저장되었습니다.");
                // Reloading replaces dtMineral, which clears the Modified marks so the same rows
                // are not sent again.
                gridMineralLoad();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
