/*
 * Fills the form's DataGridView controls from SQL Server tables (TB_Weight, TB_LotinHis,
 * TB_Invoice, TB_ProductList, TB_ProductBList, TB_Shipment) through the shared Login.Conn
 * connection. Most loaders clear a grid, build one query and add a grid row for each reader
 * record. Several of them pick their WHERE text from which arguments are blank and bind the values
 * as parameters. Weights and prices are often shown comma-grouped. gridLotLoad writes the day's
 * newest production lot into tBxCurrentPLot, which gridLotInHisLoad then reads as its filter, and
 * the two product detail loaders leave the weighted input cost and total input weight in gProdCost
 * and gLotinWeight through SumProduct.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using Excel = Microsoft.Office.Interop.Excel;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// Builds the seven-column invoice grid and lists invoices whose date text contains today's
        /// date in yyyy-MM-dd form, newest first. Column setup, styles and fonts are reapplied on
        /// every call, so calling it again only replaces the rows. Any failure, from the query or
        /// from reading, is caught below and shown as a message box, and rows added before the
        /// failure stay in the grid.
        /// </summary>
        private void loaddGvInvoiceList()
        {
            try
            {
                
                dGvInvoiceList.Rows.Clear();

                dGvInvoiceList.ColumnCount = 7;

                dGvInvoiceList.Columns[0].Name = "예정일";
                dGvInvoiceList.Columns[1].Name = "공급업체";
                dGvInvoiceList.Columns[2].Name = "품목";
                dGvInvoiceList.Columns[3].Name = "인보이스";
                dGvInvoiceList.Columns[4].Name = "컨테이너";
                dGvInvoiceList.Columns[5].Name = "마대";
                dGvInvoiceList.Columns[6].Name = "단가";
               

                dGvInvoiceList.Columns[0].Width = 90;
                dGvInvoiceList.Columns[1].Width = 140;
                dGvInvoiceList.Columns[2].Width = 320;
                dGvInvoiceList.Columns[3].Width = 115;
                dGvInvoiceList.Columns[4].Width = 120;
                dGvInvoiceList.Columns[5].Width = 60;
                dGvInvoiceList.Columns[6].Width = 65;


                dGvInvoiceList.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
                dGvInvoiceList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                dGvInvoiceList.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dGvInvoiceList.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dGvInvoiceList.ReadOnly = true;

                dGvInvoiceList.Font = new Font("굴림", 9f, FontStyle.Bold);
                dGvInvoiceList.ColumnHeadersDefaultCellStyle.Font = new Font("굴림", 9f, FontStyle.Bold);
                dGvInvoiceList.RowHeadersDefaultCellStyle.Font = new Font("굴림", 9f, FontStyle.Bold);
                dGvInvoiceList.DefaultCellStyle.Font = new Font("굴림", 9f, FontStyle.Bold);

    
                
                dGvInvoiceList.Rows.Clear();

                string sDate;
                string sCommand;

                SqlCommand cmd;
                SqlDataReader MyReader;

                DateTime dTime = DateTime.Now;
                dTime = dTime.AddDays(0);
                // AddDays(0) leaves today's date unchanged. The yyyy-MM-dd string is then matched
                // anywhere in the date text through LIKE, so any stored date whose text contains
                // today's date is listed.
                sDate = dTime.ToString("yyyy-MM-dd");
                // SUBSTRING(date,6,11) starts at the sixth character, so for a value beginning
                // yyyy-MM-dd it drops the year and its dash and keeps up to eleven characters from
                // the month on.
                sCommand = "SELECT SUBSTRING(date,6,11), supplier, item, invoice, container, pallet, krw FROM TB_Invoice WHERE date LIKE '%" + sDate + "%' ORDER BY date DESC ";

                cmd = new SqlCommand(sCommand, Login.Conn);
                MyReader = cmd.ExecuteReader();

                while (MyReader.Read())
                {
                    // Every column is copied with ToString, so a NULL field shows as an empty
                    // cell, and no number formatting is applied here.
                    string[] row = { MyReader[0].ToString(), MyReader[1].ToString(), MyReader[2].ToString(), MyReader[3].ToString(), MyReader[4].ToString(), MyReader[5].ToString(), MyReader[6].ToString() };
                    dGvInvoiceList.Rows.Add(row);
                }

                MyReader.Close();
                dGvInvoiceList.ClearSelection();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists, per supplier, the summed received weight, stock and input weight of TB_Weight
        /// rows with nonzero stock, optionally limited to a year text and an exact item, and ends
        /// with a 합계 row of the three totals. It resets the grid's layout through gridbyItemCusInit
        /// first. There is no catch here, so a SQL or parse error goes to the caller.
        /// </summary>
        private void gridbyItemCusLoad(string year, string item)
        {
            gridbyItemCusInit();

            dgvIvtryCus.Rows.Clear();

            string sCommand = string.Empty;
            string sCommandWhere = string.Empty;

            // The four branches cover every combination of blank and non-blank year and item, so
            // sCommandWhere is always set. Example: year filled and item blank gives date LIKE
            // '%'+@year+'%' plus the stock filter, while both blank gives only stock != '0'.
            // Whitespace-only text counts as blank.
            if (!string.IsNullOrWhiteSpace(year) && string.IsNullOrWhiteSpace(item))
            {
                sCommandWhere = "where date LIKE '%' + @year + '%' AND stock != '0' ";
            }
            else if (!string.IsNullOrWhiteSpace(year) && !string.IsNullOrWhiteSpace(item))
            {
                sCommandWhere = "where date LIKE '%' + @year + '%' AND item = @item AND stock != '0'  ";
            }
            else if (string.IsNullOrWhiteSpace(year) && !string.IsNullOrWhiteSpace(item))
            {
                sCommandWhere = "where item = @item AND stock != '0'  ";
            }
            else if (string.IsNullOrWhiteSpace(year) && string.IsNullOrWhiteSpace(item))
            {
                sCommandWhere = "where stock != '0' ";
            }


            if (string.IsNullOrWhiteSpace(item))
            {
                // The WHERE text is spliced between FROM TB_Weight and GROUP BY. The IIF turns a
                // group with no input weight into 0, so int.Parse below gets a number.
                // CONVERT(int, ...) raises a SQL error on any non-numeric weight, stock or input
                // value in the filtered rows.
                sCommand = "SELECT DISTINCT supplier 매입업체, SUM(CONVERT(int, weight)) 입고중량, SUM(CONVERT(int, stock)) 재고량, IIF(SUM(CONVERT(int, lotinweight)) IS NULL, 0, SUM(CONVERT(int, lotinweight))) 투입량 FROM TB_Weight " + sCommandWhere + "GROUP BY supplier ORDER BY SUM(CONVERT(int, weight)) DESC";
            }
            else
            {
                sCommand = "SELECT DISTINCT supplier 매입업체, SUM(CONVERT(int, weight)) 입고중량, SUM(CONVERT(int, stock)) 재고량, IIF(SUM(CONVERT(int, lotinweight)) IS NULL, 0, SUM(CONVERT(int, lotinweight))) 투입량 FROM TB_Weight " + sCommandWhere + "GROUP BY supplier ORDER BY SUM(CONVERT(int, weight)) DESC";
            }

            SqlCommand cmd = new SqlCommand(sCommand, Login.Conn);
            // Both parameters are always added, even when the chosen WHERE text does not use them.
            // Null arguments become empty strings, so AddWithValue never gets null.
            cmd.Parameters.AddWithValue("@year", year ?? string.Empty);
            cmd.Parameters.AddWithValue("@item", item ?? string.Empty);
            SqlDataReader MyReader = cmd.ExecuteReader();

            // Running totals for the 합계 row: num is received weight, inven is stock and val is
            // input weight, each summed as a C# int from the same parsed values shown in the rows.
            int num = 0;
            int inven = 0;
            int val = 0;

            while (MyReader.Read())
            {
                if (string.IsNullOrWhiteSpace(item))
                {
                    // {0:#,###} groups thousands, so 1234567 shows as 1,234,567. A value of 0
                    // shows as an empty cell, because the pattern has no required digit.
                    string[] row = { MyReader[0].ToString(), string.Format("{0:#,###}", int.Parse(MyReader[1].ToString())), string.Format("{0:#,###}", int.Parse(MyReader[2].ToString())), string.Format("{0:#,###}", int.Parse(MyReader[3].ToString())) };
                    dgvIvtryCus.Rows.Add(row);

                    num += int.Parse(MyReader[1].ToString());
                    inven += int.Parse(MyReader[2].ToString());
                    val += int.Parse(MyReader[3].ToString());
                }
                else
                {
                    string[] row = { MyReader[0].ToString(), string.Format("{0:#,###}", int.Parse(MyReader[1].ToString())), string.Format("{0:#,###}", int.Parse(MyReader[2].ToString())), string.Format("{0:#,###}", int.Parse(MyReader[3].ToString())) };
                    dgvIvtryCus.Rows.Add(row);

                    num += int.Parse(MyReader[1].ToString());
                    inven += int.Parse(MyReader[2].ToString());
                    val += int.Parse(MyReader[3].ToString());
                }

            }


            // The total row is added even when the query returned nothing. In that case all totals
            // are 0, so its three number cells are blank for the reason given above.
            dgvIvtryCus.Rows.Add(new[] { "합계", string.Format("{0:#,###}", num), string.Format("{0:#,###}", inven), string.Format("{0:#,###}", val) });

            MyReader.Close();
            dgvIvtryCus.ClearSelection();
        }

        /// <summary>
        /// Sets the six columns, widths, row colouring and read-only mode of the by-item grid and
        /// clears its rows. gridbyItemsLoad adds six-cell rows and sets up no columns itself, so it
        /// expects this layout.
        /// </summary>
        private void gridbyItemsInit()
        {
            dGvByItems.Rows.Clear();
            dGvByItems.ColumnCount = 6;
            dGvByItems.Columns[0].Name = "품목";
            dGvByItems.Columns[1].Name = "입고";
            dGvByItems.Columns[2].Name = "투입";
            dGvByItems.Columns[3].Name = "재고";
            dGvByItems.Columns[4].Name = "용기";
            dGvByItems.Columns[5].Name = "단가";

            dGvByItems.Columns[0].Width = 290;
            dGvByItems.Columns[1].Width = 70; ;
            dGvByItems.Columns[2].Width = 60;
            dGvByItems.Columns[3].Width = 70;
            dGvByItems.Columns[4].Width = 60;
            dGvByItems.Columns[5].Width = 60;

            dGvByItems.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvByItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dGvByItems.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvByItems.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dGvByItems.ReadOnly = true;
        }

        /// <summary>
        /// Summarises TB_Weight per item and price: received weight, input weight, stock, label
        /// count and average price. With a blank lot every row of the table is included. With a
        /// lot, only that lot's rows whose stock converts to a nonzero int are included.
        /// </summary>
        private void gridbyItemsLoad(string sCarLot, string sdate, string edate)
        {
            dGvByItems.Rows.Clear();

            string sCommand;
            if (string.IsNullOrWhiteSpace(sCarLot))
            {
                // Grouping by item and price gives one row per distinct price text of an item, so
                // an item bought at two prices appears twice. TRY_CONVERT turns non-numeric text
                // into NULL, SUM skips it and COALESCE turns an all-NULL group into 0, so bad text
                // never fails the query. The AVG of a group's identical price text is just that
                // price as a decimal.
                sCommand = @"
                        SELECT 
                            item,
                            COALESCE(SUM(TRY_CONVERT(bigint, weight)),0)      AS weight,
                            COALESCE(SUM(TRY_CONVERT(bigint, lotinweight)),0) AS lotinweight,
                            COALESCE(SUM(TRY_CONVERT(bigint, stock)),0)       AS stock,
                            COUNT(label)                                      AS labelcount,
                            COALESCE(AVG(TRY_CONVERT(decimal(18,2), price)),0) AS price
                        FROM TB_Weight
                        GROUP BY item, price
                        ORDER BY item ASC, stock;";
            }
            else
            {
                // TRY_CONVERT(int, stock) <> 0 is not true for NULL, so rows whose stock is NULL
                // or not a whole number are left out along with zero-stock rows.
                sCommand = @"
                    SELECT 
                        item,
                        COALESCE(SUM(TRY_CONVERT(bigint, weight)),0)      AS weight,
                        COALESCE(SUM(TRY_CONVERT(bigint, lotinweight)),0) AS lotinweight,
                        COALESCE(SUM(TRY_CONVERT(bigint, stock)),0)       AS stock,
                        COUNT(label)                                      AS labelcount,
                        COALESCE(AVG(TRY_CONVERT(decimal(18,2), price)),0) AS price
                    FROM TB_Weight
                    WHERE lot = @carLot AND TRY_CONVERT(int, stock) <> 0
                    GROUP BY item, price
                    ORDER BY item ASC, stock;";
            }

            // The using blocks close the reader and dispose the command even if a conversion in
            // the loop throws. The exception itself still reaches the caller.
            using (SqlCommand cmd = new SqlCommand(sCommand, Login.Conn))
            {
                if (!string.IsNullOrWhiteSpace(sCarLot))
                    cmd.Parameters.AddWithValue("@carLot", sCarLot);

                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // null 방어
                        string item = rdr.IsDBNull(0) ? "" : rdr.GetString(0);
                        // The SQL already COALESCEs the numeric columns and COUNT never returns
                        // NULL, so in practice the IsDBNull checks matter only for item. GetString
                        // above needs item to be a character column, or it throws
                        // InvalidCastException.
                        long weight = rdr.IsDBNull(1) ? 0 : Convert.ToInt64(rdr[1]);
                        long lotinw = rdr.IsDBNull(2) ? 0 : Convert.ToInt64(rdr[2]);
                        long stock = rdr.IsDBNull(3) ? 0 : Convert.ToInt64(rdr[3]);
                        int labelcount = rdr.IsDBNull(4) ? 0 : Convert.ToInt32(rdr[4]);
                        decimal price = rdr.IsDBNull(5) ? 0 : Convert.ToDecimal(rdr[5]);

                        // N0 = 3자리 콤마, 소수 없음
                        dGvByItems.Rows.Add(new object[]
                        {
                    item,
                    weight.ToString("N0"),
                    lotinw.ToString("N0"),
                    stock.ToString("N0"),
                    labelcount.ToString("N0"),
                    price.ToString("N0")
                        });
                    }
                }
            }

            dGvByItems.ClearSelection();
        }

        /// <summary>
        /// Lists every direct-forwarded TB_Weight row (direct = 'Y') with out date, supplier,
        /// forwarding, receiving date, item, label, weight and price, newest out date first. There
        /// is no catch, so a failing CONVERT in SQL or int.Parse in the loop goes to the caller.
        /// </summary>
        private void gridForwardingLoad(string item, string sdate, string edate)
        {
            dGvRawMtrlOut.Rows.Clear();

            string sCommand = string.Empty;

            // A SUBSTRING start of 0 lies before the first character, so the length of 11 yields
            // the first ten characters, which is the yyyy-MM-dd part of a value stored in that
            // form.
            sCommand = "SELECT outdate , supplier, forwarding, SUBSTRING(date,0,11) date, item, label, CONVERT(int,weight) weight , COALESCE(TRY_CONVERT(decimal(18,2), price), 0) price FROM TB_Weight WHERE direct = 'Y' ORDER BY outdate DESC ";

            SqlCommand cmd = new SqlCommand(sCommand, Login.Conn);
            SqlDataReader MyReader = cmd.ExecuteReader();
            

            while (MyReader.Read())
            {
                // Weight goes through int.Parse. The price is read as a number, with a NULL, empty or
                // unreadable price as 0, and shown rounded to whole won.
                string[] row = { MyReader[0].ToString(), MyReader[1].ToString(), MyReader[2].ToString(), MyReader[3].ToString(), MyReader[4].ToString(), MyReader[5].ToString(), string.Format("{0:#,###}", int.Parse(MyReader[6].ToString())), string.Format("{0:#,###}", MyReader[7]) };
                dGvRawMtrlOut.Rows.Add(row);
            }

            MyReader.Close();
            dGvRawMtrlOut.ClearSelection();

        }

        /// <summary>
        /// Totals the weight of direct-forwarded rows per out month-day, supplier, forwarding and
        /// receiving month-day, newest first.
        /// </summary>
        private void gridDirSumgLoad(string item, string sdate, string edate)
        {
            dGvDirSum.Rows.Clear();

            string sCommand = string.Empty;

            // SUBSTRING(x,6,5) keeps MM-dd of a yyyy-MM-dd value, so the year is not part of the
            // grouping key, and rows that share month and day across years are summed into one
            // row. ORDER BY outdate sorts on that MM-dd text.
            sCommand = "SELECT SUBSTRING(outdate,6,5) outdate , supplier, forwarding, SUBSTRING(date,6,5) date, SUM(CONVERT(int,weight)) weight FROM TB_Weight WHERE direct = 'Y' GROUP BY SUBSTRING(outdate,6,5), supplier, forwarding, SUBSTRING(date,6,5) ORDER BY outdate DESC  ";

            SqlCommand cmd = new SqlCommand(sCommand, Login.Conn);
            SqlDataReader MyReader = cmd.ExecuteReader();


            while (MyReader.Read())
            {
                // A group whose summed weight is 0 shows an empty weight cell because of the #,###
                // pattern.
                string[] row = { MyReader[0].ToString(), MyReader[1].ToString(), MyReader[2].ToString(), MyReader[3].ToString(), string.Format("{0:#,###}", int.Parse(MyReader[4].ToString())) };
                dGvDirSum.Rows.Add(row);
            }

            MyReader.Close();
            dGvDirSum.ClearSelection();

        }

        /// <summary>
        /// Shows what went into one production lot: each TB_LotinHis row for the plot, with
        /// supplier, item, input weight and the price of the TB_Weight bag carrying the same label,
        /// then a 합계 row. It also sets gProdCost to the sum of weight × price and gLotinWeight to
        /// the total weight. If anything throws, the catch closes the reader and shows the message,
        /// and both globals keep their previous values, because they are assigned only after the
        /// loop.
        /// </summary>
        private void gridProductsDetailLoad(string splot, string sdate, string edate)
        {
            SqlDataReader MyReader = null;
            try
            {
                // List<> type으로 Prod Cost, weight 계산위한 대입.
                List<float> weight = new List<float>();
                List<float> prICe = new List<float>();

                dGvProductDetail.Rows.Clear();

                string sCommand = string.Empty;

                // The LEFT OUTER JOIN keeps history rows with no matching label, and COALESCE
                // gives them price 0. If several TB_Weight rows share a label, the history row
                // appears once per match, and its weight counts once per match in every total. The
                // plot is matched exactly.
                sCommand = "SELECT A.supplier 업체, A.item 품목, A.lotinweight 투입, COALESCE(TRY_CONVERT(decimal(18,2), B.price), 0) 매입 FROM TB_LotinHis AS A LEFT OUTER JOIN TB_Weight AS B ON A.label = B.label WHERE A.plot = @plot ORDER BY A.item ";

                SqlCommand cmd = new SqlCommand(sCommand, Login.Conn);
                cmd.Parameters.AddWithValue("@plot", splot ?? string.Empty);
                MyReader = cmd.ExecuteReader();

                // wg is the displayed total. It is an int sum of the same values whose float sum
                // becomes gLotinWeight.
                int wg = 0;

                while (MyReader.Read())
                {
                    // The price cell takes the reader value directly, so {0:#,###} rounds the
                    // decimal to whole units and shows 0 as an empty cell.
                    string[] row = { MyReader[0].ToString(), MyReader[1].ToString(), string.Format("{0:#,###}", int.Parse(MyReader[2].ToString())), string.Format("{0:#,###}", MyReader[3]) };
                    // Weight and price are parsed again as float for the cost sum. A null or
                    // non-numeric lotinweight throws here, and the catch below closes the reader
                    // and turns that into a message box.
                    weight.Add(float.Parse(MyReader[2].ToString()));
                    prICe.Add(float.Parse(MyReader[3].ToString()));
                    dGvProductDetail.Rows.Add(row);

                    wg += int.Parse(MyReader[2].ToString());
                }
                // The total row fills only three cells, and the price cell stays empty.
                dGvProductDetail.Rows.Add(new[] { "", "합계", string.Format("{0:#,###}", wg) });

                float[] weightArray = weight.ToArray();
                float[] priceArray = prICe.ToArray();

                // Example: rows of 100 at 1,500 and 50 at 2,000 give gProdCost 100×1500 + 50×2000
                // = 250,000 and gLotinWeight 150. With no rows, both become 0.
                gProdCost = SumProduct(weightArray, priceArray);
                gLotinWeight = weightArray.Sum();

                MyReader.Close();
                dGvProductDetail.ClearSelection();
            }
            catch (Exception ex)
            {
                MyReader?.Close();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Reads a production lot's inputs straight from TB_Weight rows whose plot equals the
        /// argument, listing supplier, item, input weight and raw price text. It sets gProdCost and
        /// gLotinWeight the same way as gridProductsDetailLoad. Nothing is formatted and there is
        /// no total row or catch. A NULL or non-numeric input weight or price makes float.Parse
        /// throw to the caller, and the globals keep their earlier values.
        /// </summary>
        private void gridProductBDetailLoad(string splot, string sdate, string edate)
        {
            // List<> type으로 Prod Cost, weight 계산위한 대입.
            List<float> weight = new List<float>();
            List<float> prICe = new List<float>();

            dGvProductDetail.Rows.Clear();

            string sCommand = string.Empty;

            sCommand = "SELECT supplier 업체, item 품목, lotinweight 투입, price 매입 FROM TB_Weight WHERE plot = @plot";

            SqlCommand cmd = new SqlCommand(sCommand, Login.Conn);
            cmd.Parameters.AddWithValue("@plot", splot ?? string.Empty);
            SqlDataReader MyReader = cmd.ExecuteReader();


            while (MyReader.Read())
            {
                string[] row = { MyReader[0].ToString(), MyReader[1].ToString(), MyReader[2].ToString(), MyReader[3].ToString() };
                weight.Add(float.Parse(MyReader[2].ToString()));
                prICe.Add(float.Parse(MyReader[3].ToString()));
                dGvProductBDetail.Rows.Add(row);
            }

            float[] weightArray = weight.ToArray();
            float[] priceArray = prICe.ToArray();

            gProdCost = SumProduct(weightArray, priceArray);
            gLotinWeight = weightArray.Sum();

            MyReader.Close();

        }

        /// <summary>
        /// Returns the sum of pairwise products arrayA[i] × arrayB[i]. The loop length comes from
        /// arrayA, so arrayB must be at least as long or an IndexOutOfRangeException is thrown.
        /// Extra items in arrayB are ignored, and two empty arrays give 0. Example: {2, 3} and {10,
        /// 4} give 2×10 + 3×4 = 32. Both callers build the two arrays from the same reader rows, so
        /// their lengths match.
        /// </summary>
        private float SumProduct(float[] arrayA, float[] arrayB)
        {
            float SumPrd = 0;

            for (var pos = 0; pos < arrayA.Length; pos++) SumPrd = SumPrd + (arrayA[pos] * arrayB[pos]);

            return SumPrd;

        }

        /// <summary>
        /// Lists CP production lots with input date, plot, total input weight from TB_LotinHis and
        /// the production total from TB_ProductList, highest plot text first.
        /// </summary>
        private void gridProductsLoad(string item, string sdate, string edate)
        {
            dGvProducts.Rows.Clear();

            string sCommand = string.Empty;

            // The subquery adds ten output columns of each TB_ProductList row, treating NULL as 0.
            // Through the LEFT OUTER JOIN and the outer IIF, a plot with no product row gets
            // production 0. Because the grouping includes the first ten characters of lotindate, a
            // plot whose inputs span several days appears once per day, each row with the lot's
            // whole production figure. Both sides keep only plots containing CP.
            sCommand = "SELECT SUBSTRING(lotindate, 0, 11) 투입일, A.plot 생산로트, SUM(CONVERT(int,lotinweight)) 투입량, IIF(B.생산량 IS NULL, 0, CONVERT(int,B.생산량)) FROM TB_LotinHis AS A LEFT OUTER JOIN (SELECT SUBSTRING(lotindate,0,11) 생산일, plot, lotinweight 투입, (IIF(pi12up IS NULL, 0, CONVERT(int,pi12up)) + IIF(pi12down IS NULL, 0, CONVERT(int,pi12down)) + IIF(allow IS NULL, 0, CONVERT(int,allow)) + IIF(alhigh IS NULL, 0, CONVERT(int,alhigh)) + IIF(fe IS NULL, 0, CONVERT(int,fe)) + IIF(capacitor IS NULL, 0, CONVERT(int,capacitor)) + IIF(zinc IS NULL, 0, CONVERT(int,zinc)) + IIF(pi12downdrum IS NULL, 0, CONVERT(int,pi12downdrum)) + IIF(magnetfe IS NULL, 0, CONVERT(int,magnetfe))  + IIF(rework IS NULL, 0, CONVERT(int,rework))) 생산량 FROM TB_ProductList WHERE plot LIKE '%CP%') AS B ON A.plot = B.plot WHERE A.plot LIKE '%CP%' GROUP BY A.plot, SUBSTRING(lotindate, 0, 11), B.생산량 ORDER BY 생산로트 DESC";

            SqlCommand cmd = new SqlCommand(sCommand, Login.Conn);
            SqlDataReader MyReader = cmd.ExecuteReader();

            while (MyReader.Read())
            {
                // An input or production of 0 shows as an empty cell under #,###.
                string[] row = { MyReader[0].ToString(), MyReader[1].ToString(), string.Format("{0:#,###}", int.Parse(MyReader[2].ToString())), string.Format("{0:#,###}", int.Parse(MyReader[3].ToString())) };
                dGvProducts.Rows.Add(row);
            }

            MyReader.Close();
            dGvProducts.ClearSelection();

        }


        private void gridProductBLoad(string item, string sdate, string edate)
        {
            dGvProducts.Rows.Clear();

            string sCommand = string.Empty;

            // This mirrors gridProductsLoad for the BP side. Input comes from TB_Weight, and
            // output sums the twelve TB_ProductBList columns that 등록 writes, with nulls as 0.
            // Rows go into dGvProductB unformatted, even though the method clears dGvProducts first.
            sCommand = "SELECT SUBSTRING(lotindate, 0, 11) 투입일, A.plot 생산로트, SUM(CONVERT(int,lotinweight)) 투입량, IIF(B.생산량 IS NULL, 0, CONVERT(int,B.생산량)) FROM TB_Weight AS A LEFT OUTER JOIN (SELECT plot, (IIF(bm1 IS NULL, 0, CONVERT(int,bm1)) + IIF(bm2 IS NULL, 0, CONVERT(int,bm2)) + IIF(bm3 IS NULL, 0, CONVERT(int,bm3)) + IIF(bm4 IS NULL, 0, CONVERT(int,bm4)) + IIF(bm5 IS NULL, 0, CONVERT(int,bm5)) + IIF(bm6 IS NULL, 0, CONVERT(int,bm6)) + IIF(al IS NULL, 0, CONVERT(int,al)) + IIF(cu IS NULL, 0, CONVERT(int,cu)) + IIF(mix IS NULL, 0, CONVERT(int,mix)) + IIF(sep IS NULL, 0, CONVERT(int,sep)) + IIF(fe IS NULL, 0, CONVERT(int,fe)) + IIF(dust IS NULL, 0, CONVERT(int,dust))) 생산량 FROM TB_ProductBList WHERE plot LIKE '%BP%') AS B ON A.plot = B.plot WHERE A.plot LIKE '%BP%' GROUP BY A.plot, SUBSTRING(lotindate, 0, 11), B.생산량 ORDER BY 생산로트 DESC";

            SqlCommand cmd = new SqlCommand(sCommand, Login.Conn);
            SqlDataReader MyReader = cmd.ExecuteReader();

            while (MyReader.Read())
            {
                string[] row = { MyReader[0].ToString(), MyReader[1].ToString(), MyReader[2].ToString(), MyReader[3].ToString() };
                dGvProductB.Rows.Add(row);
            }

            MyReader.Close();

        }

        /// <summary>
        /// Lists TB_LotinHis rows whose plot contains the text of tBxCurrentPLot, ordered by plot
        /// and then by full lotindate, newest first. gridLotLoad is the loader here that writes
        /// that text box, so running it first narrows this list to the current lot. An empty box
        /// makes the pattern '%%', which matches every non-NULL plot.
        /// </summary>
        private void gridLotInHisLoad(string item, string sdate, string edate)
        {

            string cPlot = tBxCurrentPLot.Text;
            string sDate;
            string sCommand;

            SqlCommand cmd;
            SqlDataReader MyReader;

            DateTime dTime = DateTime.Now;
            dTime = dTime.AddDays(0);
            sDate = dTime.ToString("yyyyMMdd");

            dGvLotinHis.Rows.Clear();
            sCommand = string.Empty;

            // lotindate is selected twice: once cut to MM-dd for display, and once in full as temp
            // so the sort uses the complete value.
            sCommand = "SELECT SUBSTRING(date,6,5) date, supplier, label, item,  CONVERT(int,weight) weight , IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) lotinweight , stock, SUBSTRING(lotindate,6,5) lotindate, plot, lotindate temp FROM TB_LotinHis WHERE plot LIKE '%' + @plot + '%' ORDER BY plot DESC, temp DESC ";

            cmd = new SqlCommand(sCommand, Login.Conn);
            cmd.Parameters.AddWithValue("@plot", cPlot ?? string.Empty);
            MyReader = cmd.ExecuteReader();

            while (MyReader.Read())
            {
                // The row reorders the reader columns: input date (MM-dd), supplier, plot, item,
                // weight, formatted input weight, stock, receiving date (MM-dd), label. Only the
                // input weight is formatted, and the IIF in the SQL guarantees int.Parse a number.
                string[] row = { MyReader[7].ToString(), MyReader[1].ToString(), MyReader[8].ToString(), MyReader[3].ToString(), MyReader[4].ToString(), string.Format("{0:#,###}", int.Parse(MyReader[5].ToString())), MyReader[6].ToString(), MyReader[0].ToString(), MyReader[2].ToString() };
                dGvLotinHis.Rows.Add(row);
            }

            MyReader.Close();
            dGvLotinHis.ClearSelection();
        }


        /// <summary>
        /// Fills the bag selection grid from TB_Weight. With a blank Item, every row is listed,
        /// newest date first, and CarLot plays no part. With an Item, only rows of that item and
        /// that exact lot whose stock is not '0' are listed, largest stock first.
        /// </summary>
        private void gridLotInLoad(string CarLot, string Item, string edate)
        {

            dGvLotIn.Rows.Clear();

            string sCommand = string.Empty;

            if (string.IsNullOrWhiteSpace(Item))
            {
                // SUBSTRING(date,0,17) yields the first sixteen characters of date. The IIFs turn
                // NULL input and stock into 0, so int.Parse in the loop gets a number for them. A
                // NULL weight comes back as NULL, reaches int.Parse as an empty string and throws.
                sCommand = "SELECT SUBSTRING(date,0,17) date, supplier, label, item,  CONVERT(int,weight) weight , IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) lotinweight , IIF(stock IS NULL, 0, CONVERT(int,stock)) stock, COALESCE(TRY_CONVERT(decimal(18,2), price), 0) price FROM TB_Weight ORDER BY date DESC, stock DESC, lot ";
            }
            else
            {
                sCommand = "SELECT SUBSTRING(date,0,17) date, supplier, label, item,  CONVERT(int,weight) weight , IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) lotinweight , IIF(stock IS NULL, 0, CONVERT(int,stock)) stock, COALESCE(TRY_CONVERT(decimal(18,2), price), 0) price FROM TB_Weight WHERE item = @item AND lot = @lot AND stock !=  '0' ORDER BY stock DESC, lot ";
            }

            SqlCommand cmd = new SqlCommand(sCommand, Login.Conn);
            cmd.Parameters.AddWithValue("@item", Item ?? string.Empty);
            cmd.Parameters.AddWithValue("@lot", CarLot ?? string.Empty);
            SqlDataReader MyReader = cmd.ExecuteReader();

            while (MyReader.Read())
            {
                // The leading false fills the checkbox column, and the empty string leaves a blank
                // column between weight and input. The price is read as a number, with an empty or
                // unreadable price as 0, and shown rounded to whole won. TB_Weight.price defaults to
                // '0', so a bag booked without a price is listed at 0.
                object[] row = { false, MyReader[0].ToString(), MyReader[1].ToString(), MyReader[2].ToString(), MyReader[3].ToString(), string.Format("{0:#,###}", int.Parse(MyReader[4].ToString())), "", string.Format("{0:#,###}", int.Parse(MyReader[5].ToString())), string.Format("{0:#,###}", int.Parse(MyReader[6].ToString())), string.Format("{0:#,###}", MyReader[7]) };
                dGvLotIn.Rows.Add(row);
            }

            MyReader.Close();
            dGvLotIn.ClearSelection();


        }

        /// <summary>
        /// Writes into tBxCurrentPLot the highest plot text among today's TB_Weight input rows for
        /// the active line: BP when bBattery is set, otherwise CP. TOP 1 means the loop runs at
        /// most once. If no row matches, the text box keeps whatever it held before.
        /// </summary>
        private void gridLotLoad(string CarLot, string Item, string edate)
        {

            string sDate;
            string curLot;
            string sCommand;
            SqlCommand cmd;
            SqlDataReader MyReader;

            DateTime dTime = DateTime.Now;
            dTime = dTime.AddDays(0);
            sDate = dTime.ToString("yyyy-MM-dd HH:mm:ss").Substring(0, 10);
            curLot = string.Empty;

            dTime = DateTime.Now;
            dTime = dTime.AddDays(0);
            sDate = dTime.ToString("yyyy-MM-dd");

            string pCode = (bBattery) ? "BP" : "CP";

            // pCode and today's yyyy-MM-dd string are spliced into LIKE patterns, so a plot only
            // needs to contain BP or CP somewhere, and lotindate only needs to contain today's
            // date text. Empty, NULL and 'N' plots are excluded first.
            sCommand = "SELECT TOP 1 plot 생산로트 FROM TB_Weight WHERE plot IS NOT NULL AND plot != '' AND plot != 'N' AND plot LIKE '%" + pCode +"%' AND lotindate LIKE '%" + sDate + "%' ORDER BY plot DESC";


            cmd = new SqlCommand(sCommand, Login.Conn);
            MyReader = cmd.ExecuteReader();

            while (MyReader.Read())
            {
                tBxCurrentPLot.Text = MyReader[0].ToString();
            }


            MyReader.Close();
        }

        /// <summary>
        /// Lists TB_Shipment rows in a date range that carry analysis values, with photo presence
        /// flags and twenty columns copied as text. A customer filter takes precedence: prod is
        /// applied only when cust is blank, and prod 전체 adds a pattern that matches any non-NULL
        /// product. Errors are shown as a message box, including a CONVERT on non-numeric analysis
        /// text, and the grid keeps the rows added so far.
        /// </summary>
        private void gridOQCLoad(string cust, string sdate, string edate, string prod)
        {
            SqlDataReader MyReader = null;
            try
            {
                dGvOQC.Rows.Clear();

                // If any of H2O, Cu or Ni is NULL, the sum is NULL and the row is left out.
                // CONVERT(decimal, x) with no scale rounds each value to a whole number before
                // adding, so three values each below 0.5 sum to 0 and drop the row. The photo
                // columns become 없음 when NULL and 있음 otherwise.
                string sCommand = "SELECT customer, product, truck, carrier, weight, direct, status, IIF(photomater IS NULL, '없음', '있음') AS photomater , IIF(photolabel IS NULL, '없음', '있음') AS photolabel, lot, SUBSTRING(date,0,17), Cu, Al, Li, Co, Ni, Fe, Mn, Ca, H2O FROM TB_Shipment WHERE  CONVERT(decimal,H2O) + CONVERT(decimal,Cu) + CONVERT (decimal,Ni) > 0 AND ";

                if (!string.IsNullOrWhiteSpace(cust))
                {
                    sCommand = sCommand + "customer = @cust AND ";
                }
                else if (!string.IsNullOrWhiteSpace(prod))
                {
                    if (prod == "전체")
                    {
                        sCommand = sCommand + "product LIKE '%%' AND ";
                    }
                    else
                    {
                        sCommand = sCommand + "product  = @prod AND ";
                    }
                }

                // The base text and each filter branch end in AND, so this date clause always
                // completes the WHERE. BETWEEN includes both bounds.
                sCommand = sCommand + " date BETWEEN @sdate AND @edate ORDER BY date ASC, product, lot ";

                SqlCommand cmd = new SqlCommand(sCommand, Login.Conn);
                cmd.Parameters.AddWithValue("@cust", cust ?? string.Empty);
                cmd.Parameters.AddWithValue("@prod", prod ?? string.Empty);
                cmd.Parameters.AddWithValue("@sdate", sdate ?? string.Empty);
                cmd.Parameters.AddWithValue("@edate", edate ?? string.Empty);
                MyReader = cmd.ExecuteReader();

                while (MyReader.Read())
                {
                    string[] row = { MyReader[0].ToString(), MyReader[1].ToString(), MyReader[2].ToString(), MyReader[3].ToString(), MyReader[4].ToString(), MyReader[5].ToString(), MyReader[6].ToString(), MyReader[7].ToString(), MyReader[8].ToString(), MyReader[9].ToString(), MyReader[10].ToString(), MyReader[11].ToString(), MyReader[12].ToString(), MyReader[13].ToString(), MyReader[14].ToString(), MyReader[15].ToString(), MyReader[16].ToString(), MyReader[17].ToString(), MyReader[18].ToString(), MyReader[19].ToString() };
                    dGvOQC.Rows.Add(row);
                }

                MyReader.Close();

            }
            catch (Exception ex)
            {
                MyReader?.Close();
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Sets up a three-column grid and lists the distinct day, customer and product
        /// combinations of TB_Shipment within the date range, newest day first. DISTINCT over the
        /// ten-character date means several shipments on one day to one customer of one product
        /// appear as a single row. Column setup and fonts are reapplied on each call, and query
        /// errors are shown in a message box.
        /// </summary>
        private void gridBatDirectShipment(string cust, string sdate, string edate, string prod) //Battery status
        {
            dGvDirectBatShip.Rows.Clear();

            dGvDirectBatShip.ColumnCount = 3;
            dGvDirectBatShip.Columns[0].Name = "출하일";
            dGvDirectBatShip.Columns[1].Name = "출하처";
            dGvDirectBatShip.Columns[2].Name = "제품";

            dGvDirectBatShip.Columns[0].Width = 100;
            dGvDirectBatShip.Columns[1].Width = 230;
            dGvDirectBatShip.Columns[2].Width = 150;
        
            dGvDirectBatShip.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dGvDirectBatShip.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dGvDirectBatShip.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvDirectBatShip.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dGvDirectBatShip.ReadOnly = true;

            dGvDirectBatShip.Font = new Font("굴림", 9f, FontStyle.Bold);
            dGvDirectBatShip.ColumnHeadersDefaultCellStyle.Font = new Font("굴림", 9f, FontStyle.Bold);
            dGvDirectBatShip.RowHeadersDefaultCellStyle.Font = new Font("굴림", 9f, FontStyle.Bold);
            dGvDirectBatShip.DefaultCellStyle.Font = new Font("굴림", 9f, FontStyle.Bold);



            try
            {
                string sCommand = "SELECT  DISTINCT SUBSTRING(date,0,11), customer, product FROM TB_Shipment ";

                sCommand = sCommand + " WHERE date BETWEEN @sdate AND @edate ORDER BY SUBSTRING(date,0,11) DESC ";

                SqlCommand cmd = new SqlCommand(sCommand, Login.Conn);
                cmd.Parameters.AddWithValue("@sdate", sdate ?? string.Empty);
                cmd.Parameters.AddWithValue("@edate", edate ?? string.Empty);
                SqlDataReader MyReader = cmd.ExecuteReader();

                while (MyReader.Read())
                {
                    string[] row = { MyReader[0].ToString(), MyReader[1].ToString(), MyReader[2].ToString() };
                    dGvDirectBatShip.Rows.Add(row);

                   
                }


                MyReader.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        


    }
}
