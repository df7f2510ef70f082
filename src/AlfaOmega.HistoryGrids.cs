/*
 * Builds and fills the report and mixing grids of the AlfaOmega form. Each report method sets
 * column count, header names, widths and styling on a DataGridView, runs one SQL query over the
 * shared Login.Conn connection, and adds one grid row per result record, placing values by
 * position. Stock reports group TB_Weight by item and price. Shipment reports read TB_ShipNonBat
 * or TB_ShipBat either row by row or summed per date, customer, truck, bag and label. The detail
 * methods read date, customer and formatted total back from a selected summary row, so the
 * matching summary grid must be filled and a row selected first, while the mixing grids only get
 * columns and editing rules.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        #region 생산입출이력
        /// <summary>
        /// Fills dGvRptProdRawStock with weight, input, stock, label count and price per item and
        /// price from TB_Weight, then appends a totals row. A non-blank sCarLot selects one lot;
        /// otherwise rows whose date text contains sdate are used. Rows whose stock is '0' are
        /// excluded in both cases.
        /// </summary>
        private void gridProdRawStock(string sCarLot, string sdate, string edate)
        {
            dGvRptProdRawStock.Rows.Clear();


            // When the grid already has six columns, setting ColumnCount to 6 changes nothing, so
            // repeated calls keep the same column objects and only rename, resize and restyle
            // them.
            dGvRptProdRawStock.ColumnCount = 6;
            dGvRptProdRawStock.Columns[0].Name = "품목";
            dGvRptProdRawStock.Columns[1].Name = "입고";
            dGvRptProdRawStock.Columns[2].Name = "투입";
            dGvRptProdRawStock.Columns[3].Name = "재고";
            dGvRptProdRawStock.Columns[4].Name = "용기";
            dGvRptProdRawStock.Columns[5].Name = "단가";

            dGvRptProdRawStock.Columns[0].Width = 310;
            dGvRptProdRawStock.Columns[1].Width = 80;
            dGvRptProdRawStock.Columns[2].Width = 60;
            dGvRptProdRawStock.Columns[3].Width = 80;
            dGvRptProdRawStock.Columns[4].Width = 60;
            dGvRptProdRawStock.Columns[5].Width = 60;

            dGvRptProdRawStock.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;

            dGvRptProdRawStock.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvRptProdRawStock.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptProdRawStock.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptProdRawStock.ReadOnly = true;

            dGvRptProdRawStock.Rows.Clear();
            string sslect = string.Empty;

            // Null, empty and whitespace-only lots all take the date branch; any other text takes
            // the lot branch.
            if (string.IsNullOrWhiteSpace(sCarLot))
            {
                // Grouping by item and price gives an item with two prices two rows. Columns
                // return in the order item, weight sum, lotinweight sum with NULL counted as 0,
                // stock sum, label count and price. TRY_CONVERT yields NULL for a price that is
                // not a number, and COALESCE then makes it 0. The date filter is a substring
                // match, so an empty sdate matches every non-null date.
                sslect = "SELECT item,  SUM(CONVERT(int,weight)) weight , SUM(IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight))) lotinweight , SUM(CONVERT(int,stock)) stock, count(label), COALESCE(TRY_CONVERT(decimal(18,2), price), 0) price FROM TB_Weight WHERE date LIKE '%' + @sdate + '%' AND stock != '0' GROUP BY item, price ORDER BY item ASC, stock ;";
            }
            else
            {
                // Same aggregation, restricted by an exact match on lot; sdate plays no part in
                // this branch.
                sslect = "SELECT item,  SUM(CONVERT(int,weight)) weight , SUM(IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight))) lotinweight , SUM(CONVERT(int,stock)) stock, count(label), COALESCE(TRY_CONVERT(decimal(18,2), price), 0) price FROM TB_Weight WHERE lot = @lot AND stock != '0' GROUP BY item, price ORDER BY item ASC, stock ;";
            }
            // Login.Conn is created elsewhere and must already be open; ExecuteReader throws when
            // the connection is closed.
            SqlCommand command = new SqlCommand(sslect, Login.Conn);
            // Both parameters are added whichever query text was chosen, each text naming only one
            // of them; null arguments are passed as empty strings.
            command.Parameters.AddWithValue("@sdate", sdate ?? string.Empty);
            command.Parameters.AddWithValue("@lot", sCarLot ?? string.Empty);
            // The reader sits in a using block, so it is disposed even when a parse inside the
            // loop throws.
            using (SqlDataReader reader = command.ExecuteReader())
            {
            // Running totals for received weight, input weight and stock, used only by the final
            // row; label count and price are not totalled.
            int iSum1 = 0;
            int iSum2 = 0;
            int iSum3 = 0;
            while (reader.Read())
            {
                // Weight and stock are parsed and shown with group separators, while input weight
                // stays raw text. Example: 12345 shows as "12,345", and 0 shows as an empty cell
                // because "#,###" prints nothing for zero. The price decimal is formatted the same
                // way, so 1500.25 shows as "1,500".
                object[] rows = new object[] { reader[0].ToString(),
                                               string.Format("{0:#,###}", int.Parse(reader[1].ToString()))  ,
                                               reader[2].ToString() ,
                                               string.Format("{0:#,###}", int.Parse(reader[3].ToString())) ,
                                               reader[4].ToString() ,
                                               string.Format("{0:#,###}", reader[5])  ,
                                               };
                this.dGvRptProdRawStock.Rows.Add(rows);

                // The totals add the same reader values that were displayed. Example: rows with
                // weights 1200 and 800 leave iSum1 at 2000, shown as "2,000".
                iSum1 += int.Parse(reader[1].ToString());
                iSum2 += int.Parse(reader[2].ToString());
                iSum3 += int.Parse(reader[3].ToString());
            }
            // Only four cells are given, so the label count and price cells of the totals row stay
            // empty. With no result rows the totals row still appears, and its number cells are
            // empty because each sum is 0.
            this.dGvRptProdRawStock.Rows.Add(new object[] { "합계", string.Format("{0:#,###}", iSum1),
                                                                                               string.Format("{0:#,###}", iSum2),
                                                                                               string.Format("{0:#,###}", iSum3)});
            reader.Close();
            }
            // Leaves no row highlighted after the refill.
            dGvRptProdRawStock.ClearSelection();
        }

        /// <summary>
        /// Runs the same lot or date aggregation as gridProdRawStock into dGvRptProdRawStock2 with
        /// wider columns. Every value is copied as plain text, with no number formatting and no
        /// totals row.
        /// </summary>
        private void gridProdRawStock2(string sCarLot, string sdate, string edate)
        {
            dGvRptProdRawStock2.Rows.Clear();
            dGvRptProdRawStock2.ColumnCount = 6;
            dGvRptProdRawStock2.Columns[0].Name = "품목";
            dGvRptProdRawStock2.Columns[1].Name = "입고";
            dGvRptProdRawStock2.Columns[2].Name = "투입";
            dGvRptProdRawStock2.Columns[3].Name = "재고";
            dGvRptProdRawStock2.Columns[4].Name = "용기";
            dGvRptProdRawStock2.Columns[5].Name = "단가";

            dGvRptProdRawStock2.Columns[0].Width = 430;
            dGvRptProdRawStock2.Columns[1].Width = 80;
            dGvRptProdRawStock2.Columns[2].Width = 80;
            dGvRptProdRawStock2.Columns[3].Width = 80;
            dGvRptProdRawStock2.Columns[4].Width = 80;
            dGvRptProdRawStock2.Columns[5].Width = 80;

            dGvRptProdRawStock2.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;

            dGvRptProdRawStock2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvRptProdRawStock2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptProdRawStock2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvRptProdRawStock2.ReadOnly = true;

            dGvRptProdRawStock2.Rows.Clear();
            string sslect = string.Empty;

            if (string.IsNullOrWhiteSpace(sCarLot))
            {
                // Unlike gridProdRawStock, price is grouped and returned as stored, without
                // TRY_CONVERT or COALESCE.
                sslect = "SELECT item,  SUM(CONVERT(int,weight)) weight , SUM(IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight))) lotinweight , SUM(CONVERT(int,stock)) stock, count(label), price FROM TB_Weight WHERE date LIKE '%' + @sdate + '%' AND stock != '0' GROUP BY item, price ORDER BY item ASC, stock ;";
            }
            else
            {
                sslect = "SELECT item,  SUM(CONVERT(int,weight)) weight , SUM(IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight))) lotinweight , SUM(CONVERT(int,stock)) stock, count(label), price FROM TB_Weight WHERE lot = @lot  AND stock != '0' GROUP BY item, price ORDER BY item ASC, stock ;";
            }
            SqlCommand command = new SqlCommand(sslect, Login.Conn);
            command.Parameters.AddWithValue("@sdate", sdate ?? string.Empty);
            command.Parameters.AddWithValue("@lot", sCarLot ?? string.Empty);
            SqlDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                // Values are copied as text, so 12345 appears as "12345" rather than "12,345", and
                // a NULL price becomes an empty string.
                object[] rows = new object[] { reader[0].ToString(),
                                               reader[1].ToString()  ,
                                               reader[2].ToString() ,
                                               reader[3].ToString() ,
                                               reader[4].ToString() ,
                                               reader[5].ToString()  ,
                                               };
                this.dGvRptProdRawStock2.Rows.Add(rows);
            }
            // Closing the reader frees Login.Conn. By default a SqlConnection allows only one open
            // reader, so the next command on it depends on this.
            reader.Close();
            dGvRptProdRawStock2.ClearSelection();
        }


        /// <summary>
        /// Fills dGvShipmentNonBat with every TB_ShipNonBat row, newest date first. Four plain
        /// columns are first replaced by DataGridViewMerge columns.
        /// </summary>
        private void gridShipHistory(string item, string sdate, string edate)
        {
            dGvShipmentNonBat.Rows.Clear();
            dGvShipmentNonBat.ColumnCount = 8;
            dGvShipmentNonBat.Columns[0].Name = "출하일";
            dGvShipmentNonBat.Columns[1].Name = "고객";
            dGvShipmentNonBat.Columns[2].Name = "출하제품";
            dGvShipmentNonBat.Columns[3].Name = "제품스펙";
            dGvShipmentNonBat.Columns[4].Name = "출하량";
            dGvShipmentNonBat.Columns[5].Name = "마대명";
            dGvShipmentNonBat.Columns[6].Name = "마대수";
            dGvShipmentNonBat.Columns[7].Name = "운반";

            dGvShipmentNonBat.Columns[0].Width = 320;
            dGvShipmentNonBat.Columns[1].Width = 380;
            dGvShipmentNonBat.Columns[2].Width = 380;
            dGvShipmentNonBat.Columns[3].Width = 120;
            dGvShipmentNonBat.Columns[4].Width = 78;
            dGvShipmentNonBat.Columns[5].Width = 68;
            dGvShipmentNonBat.Columns[6].Width = 78;
            dGvShipmentNonBat.Columns[7].Width = 85;


            dGvShipmentNonBat.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;

            dGvShipmentNonBat.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvShipmentNonBat.MultiSelect = true;
            dGvShipmentNonBat.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvShipmentNonBat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // With the blank new-row line turned off, RowCount equals the number of shipment rows
            // added.
            dGvShipmentNonBat.AllowUserToAddRows = false;



            // Each block below swaps a plain column for a DataGridViewMerge column with the same
            // name, header and data property name. It removes the old column by name and inserts
            // the new one at the saved index, so column order and later lookups by name stay
            // unchanged.
            DataGridViewMerge Mergecell;
            string column;

            Mergecell = new DataGridViewMerge();
            column = "출하일";
            Mergecell.HeaderText = column;
            Mergecell.Name = column;
            Mergecell.DataPropertyName = column;
            // The index has to be read before Remove, because the name no longer resolves once the
            // column is gone.
            var col = dGvShipmentNonBat.Columns[column].Index;
            dGvShipmentNonBat.Columns.Remove(column);
            dGvShipmentNonBat.Columns.Insert(col, Mergecell);

            // 마대수
            Mergecell = new DataGridViewMerge();
            column = "마대수";
            Mergecell.HeaderText = column;
            Mergecell.Name = column;
            Mergecell.DataPropertyName = column;
            col = dGvShipmentNonBat.Columns[column].Index;
            dGvShipmentNonBat.Columns.Remove(column);
            dGvShipmentNonBat.Columns.Insert(col, Mergecell);

            Mergecell = new DataGridViewMerge();
            column = "마대명";
            Mergecell.HeaderText = column;
            Mergecell.Name = column;
            Mergecell.DataPropertyName = column;
            col = dGvShipmentNonBat.Columns[column].Index;
            dGvShipmentNonBat.Columns.Remove(column);
            dGvShipmentNonBat.Columns.Insert(col, Mergecell);

            // 차량번호
            Mergecell = new DataGridViewMerge();
            column = "운반";
            Mergecell.HeaderText = column;
            Mergecell.Name = column;
            Mergecell.DataPropertyName = column;
            col = dGvShipmentNonBat.Columns[column].Index;
            dGvShipmentNonBat.Columns.Remove(column);
            dGvShipmentNonBat.Columns.Insert(col, Mergecell);

            // The inserted columns are new objects with their own widths, so the earlier widths
            // for columns 0 and 6 are set again here.
            dGvShipmentNonBat.Columns[0].Width = 160;
            dGvShipmentNonBat.Columns[6].Width = 75;

            dGvShipmentNonBat.Rows.Clear();
            string sslect = string.Empty;

            // A NULL weight becomes 0 so int.Parse below always gets digits. The Korean aliases
            // only name result columns, since cells are filled by position.
            sslect = "SELECT date 출하일, customer 고객, product 출하제품, spec 제품스펙, IIF(weight IS NULL, 0, CONVERT(int, weight)) '출하량', label 마대명, bag 마대수, truck 운반 FROM TB_ShipNonBat ORDER BY date DESC";

            SqlCommand command = new SqlCommand(sslect, Login.Conn);
            SqlDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                // Only column 4, the weight, is formatted, so a 0 weight shows as an empty cell
                // and 4500 as "4,500".
                object[] rows = new object[] { reader[0].ToString(),
                                               reader[1].ToString()  ,
                                               reader[2].ToString() ,
                                               reader[3].ToString() ,
                                               string.Format("{0:#,###}", int.Parse(reader[4].ToString())) ,
                                               reader[5].ToString() ,
                                               reader[6].ToString() ,
                                               reader[7].ToString()
                                               };
                this.dGvShipmentNonBat.Rows.Add(rows);
            }
            // Releases the shared connection for the next command, as in gridProdRawStock2.
            reader.Close();
            dGvShipmentNonBat.ClearSelection();
        }

        /// <summary>
        /// Fills dGvShipSum with one row per distinct date, customer, truck, bag and label from
        /// TB_ShipNonBat, with weights summed, newest date first. gridShipDetail and
        /// gridShipDetail2 later read date, customer and total back from these rows.
        /// </summary>
        private void gridShipHistory2(string item, string sdate, string edate)
        {
            dGvShipSum.Rows.Clear();
            dGvShipSum.ColumnCount = 6;
            dGvShipSum.Columns[0].Name = "출하일";
            dGvShipSum.Columns[1].Name = "출하처";
            dGvShipSum.Columns[2].Name = "출하량";
            dGvShipSum.Columns[3].Name = "운반";
            dGvShipSum.Columns[4].Name = "마대";
            dGvShipSum.Columns[5].Name = "라벨";

            dGvShipSum.Columns[0].Width = 160;
            dGvShipSum.Columns[1].Width = 300;
            dGvShipSum.Columns[2].Width = 80;
            dGvShipSum.Columns[2].Width = 80;
            dGvShipSum.Columns[3].Width = 80;
            dGvShipSum.Columns[4].Width = 60;
            dGvShipSum.Columns[5].Width = 65;


            dGvShipSum.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;

            dGvShipSum.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvShipSum.MultiSelect = true;
            dGvShipSum.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvShipSum.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dGvShipSum.AllowUserToAddRows = false;

            DataGridViewMerge Mergecell;
            string column = string.Empty;
            int col = 0;

            // 마대 

            Mergecell = new DataGridViewMerge();
            // Replaces the "라벨" and then the "운반" column with DataGridViewMerge columns at the
            // same index, using the same remove-then-insert steps as gridShipHistory.
            column = "라벨";
            Mergecell.HeaderText = column;
            Mergecell.Name = column;
            Mergecell.DataPropertyName = column;
            col = dGvShipSum.Columns[column].Index;
            dGvShipSum.Columns.Remove(column);
            dGvShipSum.Columns.Insert(col, Mergecell);

            // 차량번호
            Mergecell = new DataGridViewMerge();
            column = "운반";
            Mergecell.HeaderText = column;
            Mergecell.Name = column;
            Mergecell.DataPropertyName = column;
            col = dGvShipSum.Columns[column].Index;
            dGvShipSum.Columns.Remove(column);
            dGvShipSum.Columns.Insert(col, Mergecell);

            // Column 5 is a new merge column at this point, so its width is set again.
            dGvShipSum.Columns[0].Width = 160;
            dGvShipSum.Columns[5].Width = 75;

            dGvShipSum.Rows.Clear();
            string sslect = string.Empty;

            // The summed weight is the third result column. Because cells map by position, bag
            // lands under "마대" and label under "라벨" whatever the aliases say.
            sslect = "SELECT date 출하일, customer 출하처, SUM(convert(int,weight)) 합계, truck 운반, bag 마대수, label 마대명 FROM TB_ShipNonBat Group by date,customer,truck,bag,label ORDER BY date desc";

            SqlCommand command = new SqlCommand(sslect, Login.Conn);
            SqlDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                // The total in column 2 gets group separators, which the detail methods parse
                // back; a total of 0 becomes an empty cell.
                object[] rows = new object[] { reader[0].ToString(),
                                               reader[1].ToString()  ,
                                               string.Format("{0:#,###}", int.Parse(reader[2].ToString())) ,
                                               reader[3].ToString() ,
                                               reader[4].ToString() ,
                                               reader[5].ToString()
                                               };
                this.dGvShipSum.Rows.Add(rows);
            }
            reader.Close();
            dGvShipSum.ClearSelection();
        }

        /// <summary>
        /// Same summary and column setup as gridShipHistory2, read from TB_ShipBat into
        /// dGvShipBSum, which gridShipBDetail reads back.
        /// </summary>
        private void gridShipBHistory2(string item, string sdate, string edate)
        {
            dGvShipBSum.Rows.Clear();
            dGvShipBSum.ColumnCount = 6;
            dGvShipBSum.Columns[0].Name = "출하일";
            dGvShipBSum.Columns[1].Name = "출하처";
            dGvShipBSum.Columns[2].Name = "출하량";
            dGvShipBSum.Columns[3].Name = "운반";
            dGvShipBSum.Columns[4].Name = "마대";
            dGvShipBSum.Columns[5].Name = "라벨";

            dGvShipBSum.Columns[0].Width = 160;
            dGvShipBSum.Columns[1].Width = 300;
            dGvShipBSum.Columns[2].Width = 80;
            dGvShipBSum.Columns[2].Width = 80;
            dGvShipBSum.Columns[3].Width = 80;
            dGvShipBSum.Columns[4].Width = 60;
            dGvShipBSum.Columns[5].Width = 65;

            dGvShipBSum.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;

            dGvShipBSum.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvShipBSum.MultiSelect = true;
            dGvShipBSum.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvShipBSum.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dGvShipBSum.AllowUserToAddRows = false;

            DataGridViewMerge Mergecell;
            string column = string.Empty;
            int col = 0;
            Mergecell = new DataGridViewMerge();
            column = "라벨";
            Mergecell.HeaderText = column;
            Mergecell.Name = column;
            Mergecell.DataPropertyName = column;
            col = dGvShipBSum.Columns[column].Index;
            dGvShipBSum.Columns.Remove(column);
            dGvShipBSum.Columns.Insert(col, Mergecell);

            Mergecell = new DataGridViewMerge();
            column = "운반";
            Mergecell.HeaderText = column;
            Mergecell.Name = column;
            Mergecell.DataPropertyName = column;
            col = dGvShipBSum.Columns[column].Index;
            dGvShipBSum.Columns.Remove(column);
            dGvShipBSum.Columns.Insert(col, Mergecell);

            dGvShipBSum.Columns[0].Width = 160;
            dGvShipBSum.Columns[5].Width = 75;

            dGvShipBSum.Rows.Clear();
            string sslect = string.Empty;

            // Same grouping and ordering as the TB_ShipNonBat summary, applied to TB_ShipBat.
            sslect = "SELECT date 출하일, customer 출하처, SUM(convert(int,weight)) 합계, truck 운반, bag 마대수, label 마대명 FROM TB_ShipBat Group by date,customer,truck,bag,label ORDER BY date desc";

            SqlCommand command = new SqlCommand(sslect, Login.Conn);
            SqlDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                object[] rows = new object[] { reader[0].ToString(),
                                               reader[1].ToString()  ,
                                               string.Format("{0:#,###}", int.Parse(reader[2].ToString())) ,
                                               reader[3].ToString() ,
                                               reader[4].ToString() ,
                                               reader[5].ToString()
                                               };
                this.dGvShipBSum.Rows.Add(rows);
            }
            reader.Close();
            dGvShipBSum.ClearSelection();
        }


        /// <summary>
        /// Sets up dGvMix as an input grid and runs no query. Columns 0 to 2 are read-only and
        /// column 3 stays editable, and Enter is intercepted through dataGridView1_KeyDown.
        /// </summary>
        private void gridMix()
        {
            this.dGvMix.Rows.Clear();
            this.dGvMix.ColumnCount = 4;
            this.dGvMix.Columns[0].Name = "제품";
            this.dGvMix.Columns[1].Name = "스펙";
            this.dGvMix.Columns[2].Name = "재고";
            this.dGvMix.Columns[3].Name = "투입";

            this.dGvMix.Columns[0].Width = 500;
            this.dGvMix.Columns[1].Width = 150;
            this.dGvMix.Columns[2].Width = 60;
            this.dGvMix.Columns[3].Width = 60;

            this.dGvMix.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;

            this.dGvMix.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGvMix.MultiSelect = true;
            this.dGvMix.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvMix.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvMix.AllowUserToAddRows = false;

            this.dGvMix.Columns[0].ReadOnly = true;
            this.dGvMix.Columns[1].ReadOnly = true;
            this.dGvMix.Columns[2].ReadOnly = true;
            // The handler marks plain Enter as handled in KeyDown, so the grid skips its default
            // Enter move when it is not editing a cell.
            dGvMix.KeyDown += new KeyEventHandler(dataGridView1_KeyDown);
        }

        /// <summary>
        /// Gives dGvNewMix the same layout pattern as gridMix, with column 3 ("라벨") left editable
        /// and no key handler attached.
        /// </summary>
        private void gridNewMix()
        {
            this.dGvNewMix.Rows.Clear();
            this.dGvNewMix.ColumnCount = 4;
            this.dGvNewMix.Columns[0].Name = "제품";
            this.dGvNewMix.Columns[1].Name = "스펙";
            this.dGvNewMix.Columns[2].Name = "투입";
            this.dGvNewMix.Columns[3].Name = "라벨";

            this.dGvNewMix.Columns[0].Width = 440;
            this.dGvNewMix.Columns[1].Width = 150;
            this.dGvNewMix.Columns[2].Width = 85;
            this.dGvNewMix.Columns[3].Width = 120;

            this.dGvNewMix.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;

            this.dGvNewMix.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGvNewMix.MultiSelect = true;
            this.dGvNewMix.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvNewMix.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvNewMix.AllowUserToAddRows = false;

            this.dGvNewMix.Columns[0].ReadOnly = true;
            this.dGvNewMix.Columns[1].ReadOnly = true;
            this.dGvNewMix.Columns[2].ReadOnly = true;
        }


        /// <summary>
        /// Only an unmodified Enter matches, because KeyData includes modifier flags: Shift+Enter
        /// gives Keys.Return | Keys.Shift and passes through.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Gives dGvBMix the same columns, widths and editing rules as gridMix, without the Enter
        /// key handler.
        /// </summary>
        private void gridBMix()
        {
            this.dGvBMix.Rows.Clear();
            this.dGvBMix.ColumnCount = 4;
            this.dGvBMix.Columns[0].Name = "제품";
            this.dGvBMix.Columns[1].Name = "스펙";
            this.dGvBMix.Columns[2].Name = "재고";
            this.dGvBMix.Columns[3].Name = "투입";

            this.dGvBMix.Columns[0].Width = 500;
            this.dGvBMix.Columns[1].Width = 150;
            this.dGvBMix.Columns[2].Width = 60;
            this.dGvBMix.Columns[3].Width = 60;

            this.dGvBMix.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;

            this.dGvBMix.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGvBMix.MultiSelect = true;
            this.dGvBMix.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvBMix.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGvBMix.AllowUserToAddRows = false;

            this.dGvBMix.Columns[0].ReadOnly = true;
            this.dGvBMix.Columns[1].ReadOnly = true;
            this.dGvBMix.Columns[2].ReadOnly = true;
        }



        /// <summary>
        /// Shows the products behind one dGvShipSum summary row in dGvShipDetail, each with its
        /// share of that row's total. It reads the date, customer and formatted total from the
        /// selected row, then sums TB_ShipNonBat weights by product and spec for that exact date
        /// and customer.
        /// </summary>
        private void gridShipDetail()
        {
            // An empty summary grid leaves the detail grid unchanged.
            if (dGvShipSum.RowCount == 0) return;
            int index = -1;

            DataGridViewSelectedRowCollection collection = dGvShipSum.SelectedRows;
            // With several rows selected, index ends as the last row the collection yields.
            foreach (DataGridViewRow row in collection)
            {
                index = row.Index;
            }
            // With no selection the method returns before touching dGvShipDetail.
            if (index == -1) return;

            string sslect = string.Empty;
            string sdate = dGvShipSum.Rows[index].Cells[0].FormattedValue.ToString();
            string scustomer = dGvShipSum.Rows[index].Cells[1].FormattedValue.ToString();
            // stotal is display text, such as "1,000" for 1000, and an empty string when the
            // summary total was 0.
            string stotal = dGvShipSum.Rows[index].Cells[2].FormattedValue.ToString();

            dGvShipDetail.Rows.Clear();
            dGvShipDetail.ColumnCount = 4;
            dGvShipDetail.Columns[0].Name = "제품";
            dGvShipDetail.Columns[1].Name = "스펙";
            dGvShipDetail.Columns[2].Name = "투입";
            dGvShipDetail.Columns[3].Name = "비율";

            dGvShipDetail.Columns[0].Width = 500;
            dGvShipDetail.Columns[1].Width = 100;
            dGvShipDetail.Columns[2].Width = 60;
            dGvShipDetail.Columns[3].Width = 60;

            dGvShipDetail.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvShipDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvShipDetail.MultiSelect = true;
            dGvShipDetail.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvShipDetail.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvShipDetail.AllowUserToAddRows = false;

            // Only product and spec are made read-only; the input and share columns stay editable.
            dGvShipDetail.Columns[0].ReadOnly = true;
            dGvShipDetail.Columns[1].ReadOnly = true;


            // Any exception from the query or a parse is shown in a message box. Rows already
            // added stay in the grid.
            try
            {
                // The equality match uses the date and customer text copied from the grid, so rows
                // are found only when that text equals the stored values.
                sslect = "SELECT product,spec, SUM(CONVERT(int,weight)) FROM TB_ShipNonBat WHERE date = @date AND customer = @customer GROUP BY product,spec ORDER BY product";

                SqlCommand command = new SqlCommand(sslect, Login.Conn);
                command.Parameters.AddWithValue("@date", sdate);
                command.Parameters.AddWithValue("@customer", scustomer);
                using (SqlDataReader reader = command.ExecuteReader())
                {

                while (reader.Read())
                {
                    // float.Parse accepts the culture's group separator that "#,###" inserted, and
                    // the share is rounded to a whole percent. Example: 250 of "1,000" gives 25
                    // and "25%", while 125 gives 12.5, which Math.Round takes to the even value
                    // 12. An empty stotal throws and ends up in the catch.
                    double dvalue = Math.Round(float.Parse(reader[2].ToString()) / float.Parse(stotal) * 100);
                    string sRate = dvalue.ToString() + "%";
                    // Here the input weight is formatted with group separators; gridShipBDetail
                    // and gridShipDetail2 show it raw.
                    this.dGvShipDetail.Rows.Add(new[] { reader[0].ToString(), reader[1].ToString(), string.Format("{0:#,###}", int.Parse(reader[2].ToString())), sRate });
                }
                reader.Close();
                }
                dGvShipDetail.ClearSelection();
            }
            catch (System.Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Does the same as gridShipDetail for the selected dGvShipBSum row, reading TB_ShipBat
        /// into dGvShipBDetail. It uses the same share rounding and the same empty-total behaviour.
        /// </summary>
        private void gridShipBDetail()
        {
            if (dGvShipBSum.RowCount == 0) return;
            int index = -1;

            DataGridViewSelectedRowCollection collection = dGvShipBSum.SelectedRows;
            foreach (DataGridViewRow row in collection)
            {
                index = row.Index;
            }
            if (index == -1) return;

            string sslect = string.Empty;
            string sdate = dGvShipBSum.Rows[index].Cells[0].FormattedValue.ToString();
            string scustomer = dGvShipBSum.Rows[index].Cells[1].FormattedValue.ToString();
            string stotal = dGvShipBSum.Rows[index].Cells[2].FormattedValue.ToString();

            dGvShipBDetail.Rows.Clear();
            dGvShipBDetail.ColumnCount = 4;
            dGvShipBDetail.Columns[0].Name = "제품";
            dGvShipBDetail.Columns[1].Name = "스펙";
            dGvShipBDetail.Columns[2].Name = "투입";
            dGvShipBDetail.Columns[3].Name = "비율";

            dGvShipBDetail.Columns[0].Width = 500;
            dGvShipBDetail.Columns[1].Width = 100;
            dGvShipBDetail.Columns[2].Width = 60;
            dGvShipBDetail.Columns[3].Width = 60;

            dGvShipBDetail.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvShipBDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvShipBDetail.MultiSelect = true;
            dGvShipBDetail.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvShipBDetail.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvShipBDetail.AllowUserToAddRows = false;

            dGvShipBDetail.Columns[0].ReadOnly = true;
            dGvShipBDetail.Columns[1].ReadOnly = true;


            try
            {
                sslect = "SELECT product,spec, SUM(CONVERT(int,weight)) FROM TB_ShipBat WHERE date = @date AND customer = @customer GROUP BY product,spec ORDER BY product";

                SqlCommand command = new SqlCommand(sslect, Login.Conn);
                command.Parameters.AddWithValue("@date", sdate);
                command.Parameters.AddWithValue("@customer", scustomer);
                using (SqlDataReader reader = command.ExecuteReader())
                {

                while (reader.Read())
                {
                    double dvalue = Math.Round(float.Parse(reader[2].ToString()) / float.Parse(stotal) * 100);
                    string sRate = dvalue.ToString() + "%";
                    // The weight is copied raw, so 12345 appears as "12345".
                    this.dGvShipBDetail.Rows.Add(new[] { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), sRate });
                }
                reader.Close();
                }
                dGvShipBDetail.ClearSelection();
            }
            catch (System.Exception ex) { MessageBox.Show(ex.Message); }
        }


        /// <summary>
        /// Does the same as gridShipDetail for dGvShipSum, but uses the row just below the selected
        /// one and shows weights unformatted.
        /// </summary>
        private void gridShipDetail2()
        {
            if (dGvShipSum.RowCount == 0) return;
            int index = -1;

            DataGridViewSelectedRowCollection collection = dGvShipSum.SelectedRows;
            foreach (DataGridViewRow row in collection)
            {
                index = row.Index;
            }
            if (index == -1) return;
            // Returns when the selected row is the last one, which keeps index + 1 inside Rows.
            if (index + 1 >= dGvShipSum.Rows.Count) return;

            string sslect = string.Empty;
            // Example: with row 2 selected, date, customer and total come from row 3.
            string sdate = dGvShipSum.Rows[index + 1].Cells[0].FormattedValue.ToString();
            string scustomer = dGvShipSum.Rows[index + 1].Cells[1].FormattedValue.ToString();
            string stotal = dGvShipSum.Rows[index + 1].Cells[2].FormattedValue.ToString();

            dGvShipDetail.Rows.Clear();
            dGvShipDetail.ColumnCount = 4;
            dGvShipDetail.Columns[0].Name = "제품";
            dGvShipDetail.Columns[1].Name = "스펙";
            dGvShipDetail.Columns[2].Name = "투입";
            dGvShipDetail.Columns[3].Name = "비율";

            dGvShipDetail.Columns[0].Width = 500;
            dGvShipDetail.Columns[1].Width = 100;
            dGvShipDetail.Columns[2].Width = 60;
            dGvShipDetail.Columns[3].Width = 60;

            dGvShipDetail.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvShipDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvShipDetail.MultiSelect = true;
            dGvShipDetail.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvShipDetail.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvShipDetail.AllowUserToAddRows = false;

            dGvShipDetail.Columns[0].ReadOnly = true;
            dGvShipDetail.Columns[1].ReadOnly = true;


            try
            {
                sslect = "SELECT product,spec, SUM(CONVERT(int,weight)) FROM TB_ShipNonBat WHERE date = @date AND customer = @customer GROUP BY product,spec ORDER BY product";

                SqlCommand command = new SqlCommand(sslect, Login.Conn);
                command.Parameters.AddWithValue("@date", sdate);
                command.Parameters.AddWithValue("@customer", scustomer);
                using (SqlDataReader reader = command.ExecuteReader())
                {

                while (reader.Read())
                {
                    double dvalue = Math.Round(float.Parse(reader[2].ToString()) / float.Parse(stotal) * 100);
                    string sRate = dvalue.ToString() + "%";
                    this.dGvShipDetail.Rows.Add(new[] { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), sRate });
                }
                // Frees Login.Conn for the next command once all detail rows are read.
                reader.Close();
                }
                dGvShipDetail.ClearSelection();
            }
            catch (System.Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion
    }
}
