/*
 * Fills the form's grids and combo boxes from SQL Server tables (shipments, weighings, mixes and
 * invoices) over the shared connection Login.Conn. Each load method builds a SELECT, adding WHERE
 * or AND clauses according to which filter arguments are non-blank, and binds every value as a
 * parameter. It then reads the rows into string arrays, parsing numeric columns with int.Parse and
 * formatting them with thousands separators; several loads end with a totals row labelled 합계. The
 * Init methods set column counts, names, widths and styles. The loads take the grid columns they
 * index as already present, and only gridInvoiceWeightLoad opens Login.Conn when it is closed.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// Lists shipments, optionally filtered by customer, product, one day or the date range,
        /// and appends a totals row. The WHERE and ORDER BY text is assembled in two independent
        /// steps, so the combinations below must stay in step with each other. Any exception is
        /// caught and shown to the user.
        /// </summary>
        private void gridShipmentLoad(string cust, string sdate, string edate, string prod, string date)
        {
            try
            {
                dGvShipment.Rows.Clear();

                // SUBSTRING with start 0 returns one character fewer than the length in SQL
                // Server, so this keeps the first 19 characters of date (a full yyyy-MM-dd
                // HH:mm:ss text when stored that way).
                string qry = @"
                                SELECT customer,
                                       product,
                                       truck,
                                       carrier,
                                       weight,
                                       SUBSTRING(date,0,20),
                                       Cu, Al, Li, Co, Ni, Fe, Mn, Ca, H2O,
                                       lot
                                FROM   TB_Shipment ";

                // A non-empty date (the yyyy-MM-dd of a day row in the list) narrows the customer
                // and product to that day, and then no date range below applies.
                if (!string.IsNullOrWhiteSpace(cust) &&
                    !string.IsNullOrWhiteSpace(prod) &&
                    !string.IsNullOrWhiteSpace(date))
                {

                    // The trailing '%' turns the day into a prefix match, so a yyyy-MM-dd value
                    // matches every stored time on that day.
                    qry += "WHERE customer = @cust AND product  = @prod AND date LIKE @date + '%' ";
                }
                else if (!string.IsNullOrWhiteSpace(cust) &&
                         !string.IsNullOrWhiteSpace(prod))
                {

                    qry += "WHERE customer = @cust AND product  = @prod ";
                }
                else if (!string.IsNullOrWhiteSpace(cust) &&
                         string.IsNullOrWhiteSpace(prod))
                {

                    qry += "WHERE customer = @cust ";
                }
                else if (string.IsNullOrWhiteSpace(cust) &&
                         !string.IsNullOrWhiteSpace(prod))
                {

                    qry += "WHERE product  = @prod ";
                }

                // This step appends AND when the first step already wrote a WHERE, and WHERE when
                // it did not. It never fires when cust, prod and date are all set, so the day
                // filter is never combined with the range. When the box is unchecked, or that day
                // case applies, no ORDER BY is added and SQL Server returns rows in no defined
                // order.
                if (cBxIncludeDate.Checked &&
                    string.IsNullOrWhiteSpace(date) &&
                    !string.IsNullOrWhiteSpace(cust) &&
                    !string.IsNullOrWhiteSpace(prod))
                {

                    qry += "AND date BETWEEN @sdate AND @edate ORDER BY date DESC, product, lot ";
                }
                else if (cBxIncludeDate.Checked &&
                         string.IsNullOrWhiteSpace(cust) &&
                         string.IsNullOrWhiteSpace(prod))
                {

                    qry += "WHERE date BETWEEN @sdate AND @edate ORDER BY date DESC, product, lot ";
                }
                else if (cBxIncludeDate.Checked &&
                         !string.IsNullOrWhiteSpace(cust) &&
                         string.IsNullOrWhiteSpace(prod))
                {

                    qry += "AND date BETWEEN @sdate AND @edate ORDER BY date DESC, product, lot ";
                }
                else if (cBxIncludeDate.Checked &&
                         string.IsNullOrWhiteSpace(cust) &&
                         !string.IsNullOrWhiteSpace(prod))
                {

                    qry += "AND date BETWEEN @sdate AND @edate ORDER BY date DESC, product, lot ";
                }

                // All five parameters are bound on every call, even those the chosen text does not
                // use. A null argument becomes an empty string rather than DBNull.
                SqlCommand sqlCmd = new SqlCommand(qry, Login.Conn);
                sqlCmd.Parameters.AddWithValue("@cust", cust ?? string.Empty);
                sqlCmd.Parameters.AddWithValue("@prod", prod ?? string.Empty);
                sqlCmd.Parameters.AddWithValue("@sdate", sdate ?? string.Empty);
                sqlCmd.Parameters.AddWithValue("@edate", edate ?? string.Empty);
                sqlCmd.Parameters.AddWithValue("@date", date ?? string.Empty);
                SqlDataReader sqlDR = sqlCmd.ExecuteReader();
                // i counts the listed shipments and wgt sums their weights for the totals row.
                int i = 0;
                int wgt = 0;
                while (sqlDR.Read())
                {
                    string[] columnarr = new string[] { sqlDR[0].ToString(), sqlDR[1].ToString(), sqlDR[2].ToString(),
                                                        sqlDR[3].ToString(), sqlDR[4].ToString(), sqlDR[5].ToString(),
                                                        sqlDR[6].ToString(), sqlDR[7].ToString(), sqlDR[8].ToString(),
                                                        sqlDR[9].ToString(), sqlDR[10].ToString(),sqlDR[11].ToString(),
                                                        sqlDR[12].ToString(),sqlDR[13].ToString(),sqlDR[14].ToString(),
                                                        sqlDR[15].ToString() };

                    dGvShipment.Rows.Add(columnarr);
                    i += 1;
                    // The weight text must be a whole number. A value such as "12.5" throws
                    // FormatException here, which jumps to the catch and leaves the rows added so
                    // far without a totals row.
                    wgt += int.Parse(sqlDR[4].ToString());

                }

                // In the totals row, 합계 sits in the truck column, the row count in the carrier
                // column and the summed weight in the weight column. The "#,###" format renders 0
                // as an empty string, so an empty result shows a blank weight total.
                dGvShipment.Rows.Add(new object[] { "",
                                                    "",
                                                    "합계",
                                                    i.ToString(),
                                                    String.Format("{0:#,###}", wgt) });

                sqlDR.Close();
                dGvShipment.ClearSelection();

            }
            catch (Exception ex)
            {
                // The error text is only shown in a message box. The method returns normally and
                // the grid keeps whatever was added before the failure.
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Lists weighed lots grouped per day, supplier and lot, with summed weight, input and
        /// stock and a label count. No exception is caught here, so a failed query or parse reaches
        /// the caller.
        /// </summary>
        private void gridWarehouseLoad(string site, string sdate, string edate, string strSupplier)
        {
            dGvWarehouse.Rows.Clear();

            string qry = string.Empty;

            // CONVERT(int, ...) inside each sum makes the whole query fail if any matching weight,
            // lotinweight or stock text is not an integer. ISNULL turns a group with no
            // lotinweight values into 0.
            qry = @"
                    SELECT SUBSTRING(date,0,11) date,
                           supplier,
                           lot,
                           sum(CONVERT(int,weight)) 입고량,
                           ISNULL(sum(CONVERT(int,lotinweight)), 0) 투입량,
                           sum(CONVERT(int,stock)) 재고량,
                           count(label) 용기수 
                    FROM   TB_Weight ";

            // A supplier filter replaces the site and date filter entirely. With a supplier given,
            // the site, sdate and edate arguments have no effect.
            if (string.IsNullOrWhiteSpace(strSupplier))
            {
                qry += "WHERE site = @site AND Date between @sdate AND @edate ";
            }
            else
            {
                qry += "WHERE supplier = @supplier ";
            }

            // Grouping on the first 10 characters of date gathers every weighing of one day into
            // one row per supplier and lot.
            qry += "GROUP BY  SUBSTRING(date,0,11), supplier , Lot order by date DESC, lot DESC ";

            SqlCommand sqlCmd = new SqlCommand(qry, Login.Conn);
            sqlCmd.Parameters.AddWithValue("@site", site ?? string.Empty);
            sqlCmd.Parameters.AddWithValue("@sdate", sdate ?? string.Empty);
            sqlCmd.Parameters.AddWithValue("@edate", edate ?? string.Empty);
            sqlCmd.Parameters.AddWithValue("@supplier", strSupplier ?? string.Empty);
            // The reader is opened before the try, so a failing ExecuteReader leaves nothing to
            // close. Once it is open, the finally closes it even if a parse below throws.
            SqlDataReader sqlDR = sqlCmd.ExecuteReader();
            try
            {

            while (sqlDR.Read())
            {
                // Columns 3 to 5 are parsed back from text and reformatted. A 0 input sum
                // therefore displays as a blank cell, not "0".
                string[] columnarr = new string[] { sqlDR[0].ToString(),
                                                    sqlDR[1].ToString(),
                                                    sqlDR[2].ToString(),
                                                    String.Format("{0:#,###}",int.Parse(sqlDR[3].ToString())),
                                                    String.Format("{0:#,###}",int.Parse(sqlDR[4].ToString())),
                                                    String.Format("{0:#,###}",int.Parse(sqlDR[5].ToString())),
                                                    sqlDR[6].ToString()};

                dGvWarehouse.Rows.Add(columnarr);
            }
            }
            finally
            {
                sqlDR.Close();
            }

            dGvWarehouse.ClearSelection();
        }

        /// <summary>
        /// Loads the same per-day, supplier and lot totals as gridWarehouseLoad into dGvDirect. It
        /// keeps only weighings not flagged direct = 'Y' whose stock text is not '0'.
        /// </summary>
        private void gridDirectLoad(string site, string sdate, string edate)
        {
            // The explicit "OR direct IS NULL" keeps rows with no direct flag, because direct !=
            // 'Y' alone is unknown for NULL and would drop them. Unlike gridWarehouseLoad, lots
            // within a day are ordered ascending.
            string qry = @"
                           SELECT SUBSTRING(date,0,11) date,
                                  supplier,
                                  lot,
                                  sum(CONVERT(int,weight)) 입고량,
                                  ISNULL(sum(CONVERT(int,lotinweight)), 0) 투입량,
                                  sum(CONVERT(int,stock)) 재고량,
                                  count(label) 용기수
                           FROM   TB_Weight 
                           WHERE  site = @site AND Date between @sdate AND @edate 
                           AND    (direct != 'Y' OR direct IS NULL) AND stock != '0' 
                           GROUP  BY SUBSTRING(date,0,11), supplier , Lot order by date DESC, lot ";

            SqlCommand sqlCmd = new SqlCommand(qry, Login.Conn);
            sqlCmd.Parameters.AddWithValue("@site", site ?? string.Empty);
            sqlCmd.Parameters.AddWithValue("@sdate", sdate ?? string.Empty);
            sqlCmd.Parameters.AddWithValue("@edate", edate ?? string.Empty);
            SqlDataReader sqlDR = sqlCmd.ExecuteReader();

            while (sqlDR.Read())
            {
                string[] columnarr = new string[] { sqlDR[0].ToString(),
                                                    sqlDR[1].ToString(),
                                                    sqlDR[2].ToString(),
                                                    String.Format("{0:#,###}",int.Parse(sqlDR[3].ToString())),
                                                    String.Format("{0:#,###}",int.Parse(sqlDR[4].ToString())),
                                                    String.Format("{0:#,###}",int.Parse(sqlDR[5].ToString())),
                                                    sqlDR[6].ToString()};

                // dGvDirect is not cleared in this method, so rows are appended to whatever it
                // already holds.
                dGvDirect.Rows.Add(columnarr);
            }
            sqlDR.Close();

            dGvDirect.ClearSelection();
        }

        /// <summary>
        /// Prepares the seven read-only columns that gridbyDayLoad fills, in the same order as its
        /// seven values: day, supplier, lot, the three sums and the label count.
        /// </summary>
        private void gridbyDayInit()
        {
            dGvbyDate.Rows.Clear();
            dGvbyDate.ColumnCount = 7;
            dGvbyDate.Columns[0].Name = "입고날짜";
            dGvbyDate.Columns[1].Name = "고객";
            dGvbyDate.Columns[2].Name = "입고로트";
            dGvbyDate.Columns[3].Name = "입고";
            dGvbyDate.Columns[4].Name = "투입";
            dGvbyDate.Columns[5].Name = "재고";
            dGvbyDate.Columns[6].Name = "용기";

            dGvbyDate.Columns[0].Width = 100;
            dGvbyDate.Columns[1].Width = 200;
            dGvbyDate.Columns[2].Width = 100;
            dGvbyDate.Columns[3].Width = 60;
            dGvbyDate.Columns[4].Width = 60;
            dGvbyDate.Columns[5].Width = 60;
            dGvbyDate.Columns[6].Width = 60;

            dGvbyDate.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvbyDate.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvbyDate.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvbyDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvbyDate.ReadOnly = true;
        }

        /// <summary>
        /// Lists lots grouped by day, supplier and lot that still have stock. As in
        /// gridWarehouseLoad, the input sum is never null here.
        /// </summary>
        private void gridbyDayLoad(string site, string sdate, string edate)
        {
            // The sdate argument is overwritten with a fixed start, so the range always runs from
            // that start to edate, whatever the caller passes.
            dGvbyDate.Rows.Clear();
            sdate = "2024-01-01";

            // IIF(... IS NULL, 0, ...) gives the same result as the ISNULL used in
            // gridWarehouseLoad. The stock != '0' test compares text and drops groups only through
            // their individual weighings whose stock is exactly '0'.
            string qry = @"
                           SELECT SUBSTRING(date,0,11) date,
                                  supplier,
                                  lot,
                                  sum(CONVERT(int,weight)) 입고량,
                                  IIF(sum(CONVERT(int,lotinweight)) IS NULL, 0, sum(CONVERT(int,lotinweight))) 투입량,
                                  sum(CONVERT(int,stock)) 재고량,
                                  count(label) 용기수
                           FROM   TB_Weight 
                           WHERE  site = @site
                           AND    Date between @sdate AND @edate
                           AND    stock != '0' 
                           GROUP  BY  SUBSTRING(date,0,11), supplier , Lot
                           order  by date DESC, supplier, lot DESC";

            SqlCommand sqlCmd = new SqlCommand(qry, Login.Conn);
            // The site value bound here comes from Login.gStrSite, not from the site argument.
            sqlCmd.Parameters.AddWithValue("@site", Login.gStrSite ?? string.Empty);
            sqlCmd.Parameters.AddWithValue("@sdate", sdate);
            sqlCmd.Parameters.AddWithValue("@edate", edate ?? string.Empty);
            SqlDataReader sqlDR = sqlCmd.ExecuteReader();

            while (sqlDR.Read())
            {
                string[] columnarr = new string[] { sqlDR[0].ToString(),
                                                    sqlDR[1].ToString(),
                                                    sqlDR[2].ToString(),
                                                    String.Format("{0:#,###}",int.Parse(sqlDR[3].ToString())),
                                                    String.Format("{0:#,###}",int.Parse(sqlDR[4].ToString())),
                                                    String.Format("{0:#,###}",int.Parse(sqlDR[5].ToString())),
                                                    sqlDR[6].ToString()};

                dGvbyDate.Rows.Add(columnarr);
            }
            sqlDR.Close();

            dGvbyDate.ClearSelection();
        }

        /// <summary>
        /// Configures the given grid as a five-column mix list and fills it with the TB_Mix rows of
        /// one mix lot, ordered by item. The grid is passed in, so the same setup serves whichever
        /// grid the caller supplies.
        /// </summary>
        private void gridMixLotLoad(string mlot, DataGridView dGvMixLotCont)
        {
            dGvMixLotCont.ColumnCount = 5;
            dGvMixLotCont.Columns[0].Name = "제품";
            dGvMixLotCont.Columns[1].Name = "스펙";
            dGvMixLotCont.Columns[2].Name = "라벨";
            dGvMixLotCont.Columns[3].Name = "중량";
            dGvMixLotCont.Columns[4].Name = "혼합";
            dGvMixLotCont.Columns[0].Width = 345;
            dGvMixLotCont.Columns[1].Width = 150;
            dGvMixLotCont.Columns[2].Width = 120;
            dGvMixLotCont.Columns[3].Width = 75;
            dGvMixLotCont.Columns[4].Width = 60;

            dGvMixLotCont.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvMixLotCont.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvMixLotCont.MultiSelect = true;
            dGvMixLotCont.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMixLotCont.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMixLotCont.AllowUserToAddRows = false;

            // Only the first four columns are locked. The fifth, filled from [check], stays
            // editable because the grid as a whole is not set ReadOnly here.
            dGvMixLotCont.Columns[0].ReadOnly = true;
            dGvMixLotCont.Columns[1].ReadOnly = true;
            dGvMixLotCont.Columns[2].ReadOnly = true;
            dGvMixLotCont.Columns[3].ReadOnly = true;

            dGvMixLotCont.Rows.Clear();

            string qry = string.Empty;
            // A blank mlot returns after the setup and Rows.Clear, leaving the configured grid
            // empty without touching the database.
            if (!string.IsNullOrWhiteSpace(mlot))
            {
                // check is a reserved word in T-SQL, hence the brackets around the column name.
                qry = "SELECT product, item, label, weight, [check] " +
                      "FROM   TB_Mix WHERE  mlot = @mlot ORDER BY item ASC";
            }
            else
            {
                return;
            }

            SqlCommand sqlCmd = new SqlCommand(qry, Login.Conn);
            sqlCmd.Parameters.AddWithValue("@mlot", mlot);
            SqlDataReader sqlDR = sqlCmd.ExecuteReader();

            while (sqlDR.Read())
            {
                // The weight text is cut at the first '.' before parsing, so "1234.50" becomes
                // 1234 and displays as "1,234". A weight of 0 displays blank.
                string[] columnarr = new string[] { sqlDR[0].ToString(),
                                                    sqlDR[1].ToString(),
                                                    sqlDR[2].ToString(),
                                                    String.Format("{0:#,###}",int.Parse(sqlDR[3].ToString().Split('.')[0])),
                                                    sqlDR[4].ToString()};

                dGvMixLotCont.Rows.Add(columnarr);
            }
            sqlDR.Close();

            dGvMixLotCont.ClearSelection();
        }

        /// <summary>
        /// Lists the still-stocked labels behind the lot selected in dGvDirect. The lot and item
        /// arguments only choose which WHERE clause applies; the label pattern always comes from
        /// the selected row. It does nothing when dGvDirect is empty or has no selection.
        /// </summary>
        private void gridDirectLabelsLoad(string lot, string item)
        {
            if (dGvDirect.RowCount == 0) return;
            int rIdx = -1;
            // After the loop, rIdx holds the index of the last row enumerated in SelectedRows, or
            // stays -1 when none is selected.
            foreach (DataGridViewRow row in dGvDirect.SelectedRows)
            {
                rIdx = row.Index;
            }

            if (rIdx == -1) return;

            dGvDirectCarrier.Rows.Clear();
            string qry = string.Empty;
            string strDate = dGvDirect.Rows[rIdx].Cells[0].FormattedValue.ToString().Substring(0, 10);
            string strSup = dGvDirect.Rows[rIdx].Cells[1].FormattedValue.ToString();
            // Cell 2 is the lot column as filled by gridDirectLoad, and it becomes the LIKE
            // pattern below.
            string strIL = dGvDirect.Rows[rIdx].Cells[2].FormattedValue.ToString();

            // With a non-blank lot, the argument's value itself is not used; the query matches
            // labels containing the selected row's lot.
            if (!string.IsNullOrWhiteSpace(lot))
            {
                qry = @"
                           SELECT supplier,
                                  Label,
                                  item,
                                  weight,
                                  lotinweight,
                                  stock,
                                  ROW_NUMBER() OVER(ORDER BY item ASC) AS rownum,
                                  COALESCE(TRY_CONVERT(decimal(18,2), price), 0) price 
                           FROM   TB_Weight WHERE label LIKE @label 
                           AND    stock != '0'
                           AND    (direct != 'Y' OR direct IS NULL)
                           ORDER  BY item ASC ";
            }
            else if (!string.IsNullOrWhiteSpace(item))
            {
                // These two branches test direct != 'Y' without the IS NULL alternative. Rows
                // whose direct is NULL are therefore left out here, though the lot branch keeps
                // them.
                qry = @"
                          SELECT supplier,
                                 Label,
                                 item,
                                 weight,
                                 lotinweight,
                                 stock,
                                 ROW_NUMBER() OVER(ORDER BY item ASC) AS rownum,
                                 COALESCE(TRY_CONVERT(decimal(18,2), price), 0) price 
                          FROM   TB_Weight 
                          WHERE  item = @item 
                          AND    label LIKE @label 
                          AND    stock != '0'
                          AND    direct != 'Y'
                          ORDER BY item ASC";
            }
            else if (string.IsNullOrWhiteSpace(lot) && string.IsNullOrWhiteSpace(item))
            {
                // This condition is always true when reached, so qry is never left empty. This
                // branch ignores the label pattern and lists every stocked, non-direct weighing.
                qry = @"
                          SELECT supplier,
                                 Label,
                                 item,
                                 weight,
                                 lotinweight,
                                 stock,
                                 ROW_NUMBER() OVER(ORDER BY item ASC) AS rownum,
                                 COALESCE(TRY_CONVERT(decimal(18,2), price), 0) price 
                          FROM   TB_Weight 
                          WHERE  stock != '0'
                          AND    direct != 'Y'
                          ORDER BY item ASC";
            }


            SqlCommand sqlCmd = new SqlCommand(qry, Login.Conn);
            // The selected lot is wrapped in '%' on both sides, so any label containing it
            // matches. Both parameters are bound even when the chosen text does not use them.
            sqlCmd.Parameters.AddWithValue("@label", "%" + strIL + "%");
            sqlCmd.Parameters.AddWithValue("@item", item ?? string.Empty);
            SqlDataReader sqlDR = sqlCmd.ExecuteReader();

            // rownum numbers the result 1..n in the same item order the rows are listed in. The
            // price column arrives as a decimal, so "#,###" rounds it: 1234.56 shows as "1,235",
            // and 0 shows blank.
            while (sqlDR.Read())
            {
                // The price is read as a number, an empty or unreadable one as 0, shown in whole won.
                string[] columnarr = new string[] { sqlDR[0].ToString(),
                                                    sqlDR[1].ToString(),
                                                    sqlDR[2].ToString(),
                                                    String.Format("{0:#,###}",int.Parse(sqlDR[3].ToString())),
                                                    sqlDR.IsDBNull(4) ? "" : String.Format("{0:#,###}",int.Parse(sqlDR[4].ToString())),
                                                    String.Format("{0:#,###}",int.Parse(sqlDR[5].ToString())),
                                                    sqlDR[6].ToString(),
                                                    String.Format("{0:#,###}",sqlDR[7])};

                dGvDirectCarrier.Rows.Add(columnarr);
            }
            sqlDR.Close();

            dGvDirectCarrier.ClearSelection();
        }

        /// <summary>
        /// Lists individual weighings in dGvLabels and ends with a totals row. Values are added as
        /// numbers, and the N0 column formats set at the end handle their display. It does nothing
        /// when dGvItems has no rows or nothing is selected in dGvWarehouse.
        /// </summary>
        private void gridLabelsLoad(string lot, string item)
        {
            if (dGvItems.RowCount == 0) return;

            int rIdx = -1;
            foreach (DataGridViewRow row in dGvWarehouse.SelectedRows)
                rIdx = row.Index;
            if (rIdx == -1) return;

            dGvLabels.Rows.Clear();

            // Cell 2 of the selected dGvWarehouse row is the lot column of gridWarehouseLoad. Only
            // the item branch uses it, as its label pattern.
            string strLot = dGvWarehouse.Rows[rIdx].Cells[2].FormattedValue?.ToString();

            using (var cmd = new SqlCommand())
            {
                cmd.Connection = Login.Conn;

                string qry;

                if (!string.IsNullOrWhiteSpace(lot))
                {
                    // rownum is assigned in ascending date order but the rows are listed newest
                    // first, so in this branch the numbers count down the grid.
                    qry = @"
                            SELECT
                                supplier,
                                label,
                                item,
                                TRY_CONVERT(int, weight)      AS weight,
                                TRY_CONVERT(int, lotinweight) AS lotinweight,
                                TRY_CONVERT(int, stock)       AS stock,
                                ROW_NUMBER() OVER (ORDER BY [date] ASC) AS rownum,
                                TRY_CONVERT(decimal(18,2), price) AS price
                            FROM TB_Weight
                            WHERE label LIKE @label
                            ORDER BY [date] DESC, lot DESC";
                    // Here the lot argument itself, not the selected row, forms the LIKE pattern.
                    cmd.Parameters.AddWithValue("@label", $"%{lot}%");
                }
                else if (!string.IsNullOrWhiteSpace(item))
                {
                    // The end is moved one day later and compared with <, so the range takes in
                    // every time on the end day. An end picker on day D yields e = D+1 as
                    // yyyy-MM-dd, and the range runs s <= date < e.
                    string sdate = dTPStart.Value.ToString("yyyy-MM-dd");
                    string edate = dTPEnd.Value.AddDays(1).ToString("yyyy-MM-dd");

                    qry = @"
                            SELECT
                                supplier,
                                label,
                                item,
                                TRY_CONVERT(int, weight)      AS weight,
                                TRY_CONVERT(int, lotinweight) AS lotinweight,
                                TRY_CONVERT(int, stock)       AS stock,
                                ROW_NUMBER() OVER (ORDER BY [date] ASC) AS rownum,
                                TRY_CONVERT(decimal(18,2), price) AS price
                            FROM TB_Weight
                            WHERE item = @item
                                AND label LIKE @label
                                AND [date] >= @s AND [date] < @e
                            ORDER BY rownum, [date] DESC, lot DESC";
                    cmd.Parameters.AddWithValue("@item", item);
                    cmd.Parameters.AddWithValue("@label", $"%{strLot}%");
                    cmd.Parameters.AddWithValue("@s", sdate);
                    cmd.Parameters.AddWithValue("@e", edate);
                }
                else
                {
                    // With neither lot nor item given, every row of TB_Weight is listed,
                    // unfiltered.
                    qry = @"
                            SELECT
                                supplier,
                                label,
                                item,
                                TRY_CONVERT(int, weight)      AS weight,
                                TRY_CONVERT(int, lotinweight) AS lotinweight,
                                TRY_CONVERT(int, stock)       AS stock,
                                ROW_NUMBER() OVER (ORDER BY [date] ASC) AS rownum,
                                TRY_CONVERT(decimal(18,2), price) AS price
                            FROM TB_Weight
                            ORDER BY [date] DESC, lot DESC";
                }

                cmd.CommandText = qry;

                // The using blocks dispose the reader and command even when a read throws. The
                // exception itself still reaches the caller.
                using (var rdr = cmd.ExecuteReader())
                {
                    int sumW = 0, sumTIn = 0, sumStock = 0;

                    while (rdr.Read())
                    {
                        string s0 = rdr.IsDBNull(0) ? "" : rdr.GetString(0);
                        string s1 = rdr.IsDBNull(1) ? "" : rdr.GetString(1);
                        string s2 = rdr.IsDBNull(2) ? "" : rdr.GetString(2);

                        // The numeric columns go through SafeGetInt32 and SafeGetDecimal with 0 as
                        // the last argument. The running sums add whatever those calls return.
                        int w = SafeGetInt32(rdr, 3, 0);
                        int lin = SafeGetInt32(rdr, 4, 0);
                        int stk = SafeGetInt32(rdr, 5, 0);
                        int numr = SafeGetInt32(rdr, 6, 0);

                        decimal pr = SafeGetDecimal(rdr, 7, 0m);

                        sumW += w; sumTIn += lin; sumStock += stk;

                        // Passing the values in this order writes to columns 0 to 7, so dGvLabels
                        // must already have at least eight columns. Columns 3 to 7 are also
                        // indexed below.
                        dGvLabels.Rows.Add(s0, s1, s2, w, lin, stk, numr, pr);
                    }

                    // 합계 행
                    dGvLabels.Rows.Add("", "", "합계", sumW, sumTIn, sumStock, "", null);
                }
            }

            // These formats are set after the rows are added, and they still apply to every cell,
            // totals row included, because cell display reads the column style.
            dGvLabels.Columns[3].DefaultCellStyle.Format = "N0";
            dGvLabels.Columns[4].DefaultCellStyle.Format = "N0";
            dGvLabels.Columns[5].DefaultCellStyle.Format = "N0";
            dGvLabels.Columns[7].DefaultCellStyle.Format = "N0";
            dGvLabels.ClearSelection();
        }
   

        /// <summary>
        /// Sets up the eight read-only columns of dGvMtrl, the last one hidden, and gives every
        /// part of the grid a bold 9-point 굴림 font.
        /// </summary>
        private void gridIncomingInit()
        {
            dGvMtrl.Rows.Clear();
            dGvMtrl.ColumnCount = 8;
            dGvMtrl.Columns[0].Name = "입고날짜";
            dGvMtrl.Columns[1].Name = "공급업체";
            dGvMtrl.Columns[2].Name = "입고품목";
            dGvMtrl.Columns[3].Name = "라벨";
            dGvMtrl.Columns[4].Name = "무게";
            dGvMtrl.Columns[5].Name = "단가";
            dGvMtrl.Columns[6].Name = "#";
            dGvMtrl.Columns[7].Name = "구분";
            dGvMtrl.Columns[0].Width = 140;
            dGvMtrl.Columns[1].Width = 180;
            dGvMtrl.Columns[2].Width = 310;
            dGvMtrl.Columns[3].Width = 120;
            dGvMtrl.Columns[4].Width = 60;
            dGvMtrl.Columns[5].Width = 65;
            dGvMtrl.Columns[6].Width = 50;
            dGvMtrl.Columns[7].Width = 5;

            dGvMtrl.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvMtrl.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvMtrl.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMtrl.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Column 7 stays in the grid for the code to read but is hidden from the user. Its
            // width of 5 only matters if it is shown again.
            dGvMtrl.Columns[7].Visible = false;
            dGvMtrl.ReadOnly = true;

            dGvMtrl.Font = new Font("굴림", 9, FontStyle.Bold);
            dGvMtrl.ColumnHeadersDefaultCellStyle.Font = new Font("굴림", 9, FontStyle.Bold);
            dGvMtrl.RowHeadersDefaultCellStyle.Font = new Font("굴림", 9, FontStyle.Bold);
            dGvMtrl.DefaultCellStyle.Font = new Font("굴림", 9, FontStyle.Bold);
        }

        /// <summary>
        /// Refills the invoice supplier and item combo boxes with the distinct non-blank values in
        /// TB_Invoice, each list in ascending order. Each combo is cleared only after its reader is
        /// open.
        /// </summary>
        private void initcBxInvoice()
        {
            string qry = "SELECT DISTINCT supplier FROM TB_Invoice ORDER BY supplier ;";
            SqlCommand cmd = new SqlCommand(qry, Login.Conn);

            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                cBxInvoiceSup.Items.Clear();

                while (dr.Read())
                {
                    string item = dr.GetString(0);

                    // Blank or whitespace-only values are skipped, so the combo lists only real
                    // names.
                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        cBxInvoiceSup.Items.Add(item);
                    }
                }
            }

            qry = "SELECT DISTINCT item FROM TB_Invoice ORDER BY item ;";
            cmd = new SqlCommand(qry, Login.Conn);

            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                cBxInvoiceItem.Items.Clear();

                while (dr.Read())
                {
                    string item = dr.GetString(0);

                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        cBxInvoiceItem.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Fills cBxHours with a blank entry and whole hours from 05:00 to 21:00, then sets up the
        /// thirteen invoice columns, with Lot and regdate hidden.
        /// </summary>
        private void gridInvoiceInit()
        {
            cBxHours.Items.Clear();
            cBxHours.Items.Add(String.Empty);
            // The inner loop starts at j = 0 and steps by 60, so it runs once per hour. Hours 5 to
            // 20 give 16 entries, and with the blank first entry and the added "21:00" the list
            // has 18 items. SelectedIndex 0 picks the blank entry.
            for (int i = 5; i < 21; i++)
            {
                for (int j = 0; j <= 40; j += 60)
                {
                    cBxHours.Items.Add(String.Format("{0:00}:{1:00}", i, j));
                }
            }
            cBxHours.Items.Add(String.Format("{0}:00", 21));
            cBxHours.SelectedIndex = 0;

            dGvInvoice.Rows.Clear();
            dGvInvoice.ColumnCount = 13;
            dGvInvoice.Columns[0].Name = "예정날짜";
            dGvInvoice.Columns[1].Name = "공급업체";
            dGvInvoice.Columns[2].Name = "입고품목";
            dGvInvoice.Columns[3].Name = "인보이스";
            dGvInvoice.Columns[4].Name = "컨테이너";
            dGvInvoice.Columns[5].Name = "Lot";
            dGvInvoice.Columns[6].Name = "Pallet";
            dGvInvoice.Columns[7].Name = "Gross";
            dGvInvoice.Columns[8].Name = "Net";
            dGvInvoice.Columns[9].Name = "USD";
            dGvInvoice.Columns[10].Name = "KRW";
            dGvInvoice.Columns[11].Name = "AvgDiff";
            dGvInvoice.Columns[12].Name = "regdate";

            dGvInvoice.Columns[0].Width = 140;
            dGvInvoice.Columns[1].Width = 180;
            dGvInvoice.Columns[2].Width = 346;
            dGvInvoice.Columns[3].Width = 120;
            dGvInvoice.Columns[4].Width = 120;
            dGvInvoice.Columns[5].Width = 70;
            dGvInvoice.Columns[6].Width = 60;
            dGvInvoice.Columns[7].Width = 60;
            dGvInvoice.Columns[8].Width = 60;
            dGvInvoice.Columns[9].Width = 70;
            dGvInvoice.Columns[10].Width = 60;
            dGvInvoice.Columns[11].Width = 60;
            dGvInvoice.Columns[12].Width = 5;

            dGvInvoice.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvInvoice.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvInvoice.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvInvoice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvInvoice.Columns[5].Visible = false;
            dGvInvoice.Columns[12].Visible = false;
            dGvInvoice.ReadOnly = true;
        }

        /// <summary>
        /// Compares what was weighed against what the selected invoice declared, per item, and adds
        /// a totals row. The columns are set up on every call, even when the method then returns
        /// early because dGvInvoice is empty or nothing in it is selected.
        /// </summary>
        private void gridInvoiceWeightLoad()
        {
            dGvInvoiceWeight.Rows.Clear();
            dGvInvoiceWeight.ColumnCount = 8;
            dGvInvoiceWeight.Columns[0].Name = "계근날짜";
            dGvInvoiceWeight.Columns[1].Name = "공급업체";
            dGvInvoiceWeight.Columns[2].Name = "입고품목";
            dGvInvoiceWeight.Columns[3].Name = "입고마대";
            dGvInvoiceWeight.Columns[4].Name = "예정마대";
            dGvInvoiceWeight.Columns[5].Name = "계근";
            dGvInvoiceWeight.Columns[6].Name = "예정";
            dGvInvoiceWeight.Columns[7].Name = "차이";

            dGvInvoiceWeight.Columns[0].Width = 140;
            dGvInvoiceWeight.Columns[1].Width = 200;
            dGvInvoiceWeight.Columns[2].Width = 300;
            dGvInvoiceWeight.Columns[3].Width = 120;
            dGvInvoiceWeight.Columns[4].Width = 120;
            dGvInvoiceWeight.Columns[5].Width = 70;
            dGvInvoiceWeight.Columns[6].Width = 70;
            dGvInvoiceWeight.Columns[7].Width = 70;

            dGvInvoiceWeight.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvInvoiceWeight.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvInvoiceWeight.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvInvoiceWeight.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvInvoiceWeight.ReadOnly = true;

            if (dGvInvoice.RowCount == 0) return;
            int rIdx = -1;
            foreach (DataGridViewRow row in dGvInvoice.SelectedRows)
            {
                rIdx = row.Index;
            }
            if (rIdx == -1) return;

            // Cells 3 and 4 of the selected invoice row hold the invoice and container numbers,
            // which both subqueries filter on.
            string invoice = dGvInvoice.Rows[rIdx].Cells[3].FormattedValue.ToString();
            string container = dGvInvoice.Rows[rIdx].Cells[4].FormattedValue.ToString();
            // This is the only load that opens Login.Conn itself, and it does so only when the
            // state is exactly Closed.
            if (Login.Conn.State == ConnectionState.Closed)
            {
                Login.Conn.Open();
            }

            dGvInvoiceWeight.Rows.Clear();
            // Subquery a totals TB_Weight per day, supplier and item: label count as pallets and
            // summed weight. Subquery b takes the matching TB_Invoice lines, and the join pairs
            // them on invoice and item. An item weighed on two days yields two rows, each paired
            // with the same invoice line. 차이 is weighed minus declared, so 1020 against 1000 gives
            // 20.
            string qry = @"SELECT a.date 계근일, a.supplier 공급업체, a.item 품목, a.pallet 입고마대, b.pallet 예정마대, a.weight 계근, b.net 예정, CONVERT(int,a.weight) - CONVERT(int,b.net) 차이 FROM (SELECT SUBSTRING(date,0,11) date, supplier, item, COUNT(label) pallet, SUM(CONVERT(int, weight)) weight, invoice, container FROM TB_Weight  WHERE invoice = @invoice AND container = @container GROUP BY  SUBSTRING(date,0,11), supplier, item , invoice, container) AS a INNER JOIN (SELECT SUBSTRING(date,0,11) date, supplier, item, pallet, net, invoice, container  FROM TB_Invoice WHERE invoice = @invoice AND container = @container) AS b  ON a.invoice = b.invoice AND a.item = b.item ORDER BY a.item ";

            SqlCommand sqlCmd = new SqlCommand(qry, Login.Conn);
            sqlCmd.Parameters.AddWithValue("@invoice", invoice);
            sqlCmd.Parameters.AddWithValue("@container", container);
            SqlDataReader sqlDR = sqlCmd.ExecuteReader();
            // sum5 and sum4 total weighed and declared pallets, sum1 and sum2 weighed and declared
            // weight, and sum3 the differences. Each is parsed from the row's text, so a
            // non-integer value throws out of the loop.
            int sum1 = 0, sum2 = 0, sum3 = 0, sum4 = 0, sum5 = 0;
            try
            {
            while (sqlDR.Read())
            {
                string[] columnarr = new string[] { sqlDR[0].ToString(),
                                                    sqlDR[1].ToString(),
                                                    sqlDR[2].ToString(),
                                                    sqlDR[3].ToString(),
                                                    sqlDR[4].ToString(),
                                                    String.Format("{0:#,###}",sqlDR[5]),
                                                    String.Format("{0:#,###}",sqlDR[6]),
                                                    sqlDR[7].ToString()};
                sum5 += int.Parse(sqlDR[3].ToString());
                sum4 += int.Parse(sqlDR[4].ToString());
                sum1 += int.Parse(sqlDR[5].ToString());
                sum2 += int.Parse(sqlDR[6].ToString());
                sum3 += int.Parse(sqlDR[7].ToString());

                dGvInvoiceWeight.Rows.Add(columnarr);
            }
            // The totals row is added only after every row parses. The label goes in the date
            // column, and pallet counts and differences are shown without separators.
            dGvInvoiceWeight.Rows.Add("합계", "", "", sum5.ToString(), sum4.ToString(), String.Format("{0:#,###}", sum1), String.Format("{0:#,###}", sum2), sum3.ToString());
            }
            finally
            {
                // The finally closes the reader even when a parse throws. The exception still
                // reaches the caller, and ClearSelection below is then skipped.
                sqlDR.Close();
            }

            dGvInvoiceWeight.ClearSelection();
        }
    }
}
