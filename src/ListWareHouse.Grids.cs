/*
 * Fills a set of DataGridView controls on the form from SQL Server tables through the shared
 * static connection. Each grid has an Init method that sets its columns (header text, widths,
 * centre alignment, alternating row colour, selection and read-only rules) and a Load method that
 * runs a fixed SELECT on Conn and adds one grid row per record. The Load methods add rows by
 * position, so the matching Init must have run first to give the grid the column count and order
 * those arrays expect. The label grid depends on the warehouse grid: gridLabelsLoad reads the
 * selected row of dGvWarehouse, so gridWarehouseLoad must have filled it and a row must be
 * selected. Every value from a reader is turned into a string with ToString, so a NULL column
 * (DBNull) shows as an empty cell.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text.Json;
using Newtonsoft.Json.Linq;
using DORDENOR.EquipLog;

namespace DORDENOR
{
    public partial class ListWareHouse : Form
    {
        public static string strConn;
        /// <summary>
        /// Static, so every instance of this form shares one connection; each Load method runs its
        /// command on it, and ExecuteReader needs it to be open before any grid is loaded.
        /// </summary>
        public static SqlConnection Conn;
        public static string gStrSite;
        public static string gStrSqlIp;
        string gStrLabel = string.Empty;

        string gStrLabelFile = string.Empty ;
        string gStrLabelFullPath = string.Empty ;

        string strMaker = string.Empty;
        string strModel = string.Empty;
        string strRack = string.Empty;
        string strCount = string.Empty;

        public string _barcode = "";

        /// <summary>
        /// Adds an extended window style to the form's creation parameters, so the window and its
        /// child controls are painted together with double buffering; this reduces flicker while
        /// the grids are cleared and refilled.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // OR-ing keeps every extended style the base class already set and only adds this
                // bit.
                cp.ExStyle |= 0x02000000;  //WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Fills the per-item summary grid with one row per item: total received weight, total
        /// put-in weight, total stock and the number of labels, for rows not marked as shipped.
        /// </summary>
        private void gridbyItemLoad(string site, string sdate, string edate)
        {
            dGvbyItem.Rows.Clear();

            // IIF maps a NULL process to 'X' before comparing, because NULL != 'O' is unknown in
            // SQL and would drop those rows; with it, only rows whose process is exactly 'O' are
            // left out. Example: item A with weights 100 and 50 and lotinweight NULL and 30 gives
            // weight 150 and lotinweight 30. count(label) counts only non-NULL labels.
            string str = "SELECT item,  SUM(CONVERT(int,weight)) weight , SUM(IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight))) lotinweight , SUM(CONVERT(int,stock)) stock, count(label) FROM TB_Weight WHERE IIF(process IS NULL, 'X', process) != 'O' GROUP BY item ORDER BY item ASC, stock ;";

            var cmd = new SqlCommand(str, Conn);
            cmd = new SqlCommand(str, Conn);
            var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Five values, matching the five columns set in gridbyItemInit.
                object[] arr = { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString() };
                dGvbyItem.Rows.Add(arr);
            }
            reader.Close();

        }

        /// <summary>
        /// Fills the forwarding grid with every row whose process is 'O', the rows that the item
        /// summary and lot-in grids leave out, newest outdate first.
        /// </summary>
        private void gridForwardingLoad(string item, string sdate, string edate)
        {
            dGvForwarding.Rows.Clear();
            string str = string.Empty;

            // SQL Server's SUBSTRING with start 0 and length 11 covers positions 0 to 10, and only
            // positions 1 to 10 exist, so it keeps the first 10 characters of outdate and date.
            // The query has no date or item filter.
            str = "SELECT SUBSTRING(outdate,0,11) outdate, forwarding, SUBSTRING(date,0,11) date, item, label, CONVERT(int,weight) weight , price FROM TB_Weight WHERE process = 'O' ORDER BY outdate DESC ";

            var cmd = new SqlCommand(str, Conn);
            cmd = new SqlCommand(str, Conn);
            var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Seven values in the column order of gridForwardingInit: outdate, forwarding,
                // date, item, label, weight, price.
                object[] arr = { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString() };
                dGvForwarding.Rows.Add(arr);
            }
            reader.Close();

        }
        /// <summary>
        /// Fills the products grid with every TB_Products row, newest date first; except for the
        /// date, values are shown as stored because none are converted in SQL.
        /// </summary>
        private void gridProductsLoad(string item, string sdate, string edate)
        {
            dGvProducts.Rows.Clear();
            string str = string.Empty;

            str = "SELECT SUBSTRING(date,0,11) date, item, gubun, label, spec, weight , price, outcustomer FROM TB_Products ORDER BY date DESC ";

            var cmd = new SqlCommand(str, Conn);
            cmd = new SqlCommand(str, Conn);
            var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Eight values, matching the eight columns of gridProductsInit.
                object[] arr = { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString(), reader[7].ToString() };
                dGvProducts.Rows.Add(arr);
            }
            reader.Close();

        }
        /// <summary>
        /// Fills the lot-in history grid from TB_LotinHis, newest lotindate first.
        /// </summary>
        private void gridLotInHisLoad(string item, string sdate, string edate)
        {
            
            dGvLotinHis.Rows.Clear();
            string str = string.Empty;

            // lotindate is cut to its first 16 characters (start 0, length 17) and date to its
            // first 10; a NULL lotinweight is shown as 0 rather than an empty cell.
            str = "SELECT SUBSTRING(date,0,11) date, supplier, label, item,  CONVERT(int,weight) weight , IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) lotinweight , stock, SUBSTRING(lotindate,0,17) lotindate FROM TB_LotinHis ORDER BY lotindate DESC ";

            var cmd = new SqlCommand(str, Conn);
            cmd = new SqlCommand(str, Conn);
            var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                object[] arr = { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString(), reader[7].ToString() };
                dGvLotinHis.Rows.Add(arr);
            }
            reader.Close();

        }

        /// <summary>
        /// Fills the lot-in grid with rows not marked as shipped, either all of them or only one
        /// item's, depending on whether item has any non-whitespace text.
        /// </summary>
        private void gridLotInLoad(string item, string sdate, string edate)
        {
            dGvLotIn.Rows.Clear();
            string str = string.Empty;
            // With no item, rows are ordered by date newest first; with an item, the date order is
            // dropped and rows with the most stock come first, then by lot.
            if (string.IsNullOrWhiteSpace(item))
            {
                // NULL lotinweight and NULL stock both become 0, so the integer columns in the
                // grid never show an empty cell for them.
                str = "SELECT SUBSTRING(date,0,17) date, supplier, label, item,  CONVERT(int,weight) weight , IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) lotinweight , IIF(stock IS NULL, 0, CONVERT(int,stock)) stock, price FROM TB_Weight WHERE IIF(process IS NULL, 'X', process) != 'O' ORDER BY date DESC, stock DESC, lot ";
            } else
            {
                str = "SELECT SUBSTRING(date,0,17) date, supplier, label, item,  CONVERT(int,weight) weight , IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight)) lotinweight , IIF(stock IS NULL, 0, CONVERT(int,stock)) stock, price FROM TB_Weight WHERE item = @item AND IIF(process IS NULL, 'X', process) != 'O' ORDER BY stock DESC, lot ";
            }

            var cmd = new SqlCommand(str, Conn);
            cmd = new SqlCommand(str, Conn);
            // Uses the same IsNullOrWhiteSpace test as the query choice, so @item is added exactly
            // when the chosen SQL contains it.
            if (!string.IsNullOrWhiteSpace(item))
                cmd.Parameters.AddWithValue("@item", item);
            var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Ten cells mapped to the ten columns of gridLotInInit: false leaves the checkbox
                // column unticked, reader values 0 to 4 go to columns 1 to 5, the empty string
                // fills column 6 (the one text column left editable), and reader values 5 to 7 go
                // to columns 7 to 9. Example: weight 120 and lotinweight 40 show as 입고 120 and 총투입
                // 40, with 현투입 blank.
                object[] arr = {false,  reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString(),  string.Empty, reader[5].ToString(), reader[6].ToString(), reader[7].ToString() };
                dGvLotIn.Rows.Add(arr);
            }
            reader.Close();

        }
 
        /// <summary>
        /// Fills the shipment grid with TB_Shipment rows whose date lies between sdate and edate
        /// inclusive, newest first, then by product and lot.
        /// </summary>
        private void gridShipmentLoad(string site, string sdate, string edate)
        {
            dGvShipment.Rows.Clear();

             // The two photo columns are replaced by one of two fixed strings depending on whether
             // the column is NULL, so their content is never read into the grid.
             string str = "SELECT customer, product, truck, carrier, weight, analysis, status, IIF(photomater IS NULL, '없음', '있음') AS photomater , IIF(photolabel IS NULL, '없음', '있음') AS photolabel, lot, SUBSTRING(date,0,17) FROM TB_Shipment WHERE date BETWEEN @sdate AND @edate ORDER BY date DESC, product, lot ";

            var cmd = new SqlCommand(str, Conn);
           
            cmd = new SqlCommand(str, Conn);
            // A null sdate or edate is passed as an empty string, so each parameter always carries
            // a value.
            cmd.Parameters.AddWithValue("@sdate", sdate ?? string.Empty);
            cmd.Parameters.AddWithValue("@edate", edate ?? string.Empty);
            var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Eleven values, matching the eleven columns of gridShipmentInit; columns 5, 6, 8
                // and 9 (analysis, status, photolabel, lot) are loaded but hidden by that method.
                string[] arr = { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString(), reader[7].ToString(), reader[8].ToString(), reader[9].ToString(), reader[10].ToString() };
                dGvShipment.Rows.Add(arr);
            }
            reader.Close();

        }


        /// <summary>
        /// Fills the warehouse grid with one row per day, supplier and lot for the given site,
        /// summing received, put-in and stock weights and counting labels.
        /// </summary>
        private void gridWarehouseLoad(string site, string sdate, string edate)
        {
            dGvWarehouse.Rows.Clear();

            // Grouping uses the first 10 characters of date, so all rows from the same day,
            // supplier and lot fold into one row. SUM skips NULLs; if every lotinweight in a group
            // is NULL the sum is NULL and the cell shows empty.
            string str = "SELECT SUBSTRING(date,0,11) date, supplier, lot, sum(CONVERT(int,weight)) 입고량,sum(CONVERT(int,lotinweight)) 투입량,sum(CONVERT(int,stock)) 재고량, count(label) 용기수 FROM TB_Weight WHERE site = @site GROUP BY  SUBSTRING(date,0,11), supplier , Lot order by date DESC, lot DESC";


            var cmd = new SqlCommand(str, Conn);
            cmd = new SqlCommand(str, Conn);
            // A null site is passed as an empty string, so the parameter always has a value.
            cmd.Parameters.AddWithValue("@site", site ?? string.Empty);
            var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Seven values; the lot lands in column 2, which gridLabelsLoad reads back from
                // the selected row.
                string[] arr = { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString() };
                dGvWarehouse.Rows.Add(arr);
            }
            reader.Close();

        }

        /// <summary>
        /// Fills the label grid for the lot of the selected warehouse row, for one item, or for
        /// every label, in that order of preference.
        /// </summary>
        private void gridLabelsLoad(string lot, string item)
        {
            // Leaves at once when dGvItems has no rows; dGvLabels then keeps whatever it showed
            // before.
            if (dGvItems.RowCount == 0) return;

            int rownum = -1;

            DataGridViewSelectedRowCollection dGVSelRowCol = dGvWarehouse.SelectedRows;

            // When several warehouse rows are selected, the one enumerated last wins; with none
            // selected rownum stays -1.
            foreach (DataGridViewRow dGVRow in dGVSelRowCol){
                rownum = dGVRow.Index;
            }

            // Returning here, before the Clear call, leaves the previous label rows in place when
            // no warehouse row is selected.
            if (rownum == -1) return;
            dGvLabels.Rows.Clear();

            string sql = string.Empty; string strClient = string.Empty; string strOrder = string.Empty; string strTemp = string.Empty;

            // The lot argument only chooses this branch; the text searched for comes from cell 2
            // of the selected warehouse row, not from lot.
            if (!string.IsNullOrWhiteSpace(lot)) {
                strTemp = dGvWarehouse.Rows[rownum].Cells[2].FormattedValue.ToString();
                // LIKE with % on both sides matches any label containing the lot text. Example: a
                // lot cell of A12 matches labels A12-001 and XA123.
                sql = "SELECT supplier, Label,item, weight, lotinweight, stock FROM TB_Weight WHERE label LIKE '%' + @label + '%' ";
            }else if (!string.IsNullOrWhiteSpace(item))
            {
                sql = "SELECT supplier, Label,item, weight, lotinweight, stock FROM TB_Weight WHERE item = @item ORDER BY DATE DESC, LOT DESC";
            } else if (string.IsNullOrWhiteSpace(lot) && string.IsNullOrWhiteSpace(item))
            {
                sql = "SELECT supplier, Label,item, weight, lotinweight, stock FROM TB_Weight ORDER BY date DESC, lot DESC";
            }

            var cmd = new SqlCommand(sql, Conn);
            cmd = new SqlCommand(sql, Conn);
            // Adds the parameter for whichever branch built the SQL; the all-labels query needs
            // none.
            if (!string.IsNullOrWhiteSpace(lot))
                cmd.Parameters.AddWithValue("@label", strTemp);
            else if (!string.IsNullOrWhiteSpace(item))
                cmd.Parameters.AddWithValue("@item", item);

            var reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                // Six values, matching the six columns set in gridLabelsInit.
                string[] arr = { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString(), reader[5].ToString() };
                dGvLabels.Rows.Add(arr);
            }
            reader.Close();

        }

        /// <summary>
        /// Sets up the six incoming-material columns on dGvMtrl; nothing in this file loads rows
        /// into it.
        /// </summary>
        private void gridIncomingInit()
        {
            dGvMtrl.Rows.Clear();
            dGvMtrl.ColumnCount = 6;
            dGvMtrl.Columns[0].Name = "입고날짜";
            dGvMtrl.Columns[1].Name = "공급업체";
            dGvMtrl.Columns[2].Name = "입고품목";
            dGvMtrl.Columns[3].Name = "라벨";
            dGvMtrl.Columns[4].Name = "무게";
            dGvMtrl.Columns[5].Name = "단가";

            dGvMtrl.Columns[0].Width = 140;
            dGvMtrl.Columns[1].Width = 180;
            dGvMtrl.Columns[2].Width = 190;
            dGvMtrl.Columns[3].Width = 120;
            dGvMtrl.Columns[4].Width = 60;
            // The price column gets zero width and is also hidden below, so it can hold values
            // without being shown.
            dGvMtrl.Columns[5].Width = 0;

            dGvMtrl.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvMtrl.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvMtrl.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMtrl.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvMtrl.Columns[5].Visible = false;
            // Makes the whole grid read-only, so users can select rows but not edit cells.
            dGvMtrl.ReadOnly = true;

        }
        /// <summary>
        /// Sets up the eight lot-in history columns in the order gridLotInHisLoad adds its values.
        /// </summary>
        private void gridLotInHisInit()
        {
            dGvLotinHis.Rows.Clear();
            dGvLotinHis.ColumnCount = 8;
            dGvLotinHis.Columns[0].Name = "입고";
            dGvLotinHis.Columns[1].Name = "입고처";
            dGvLotinHis.Columns[2].Name = "라벨";
            dGvLotinHis.Columns[3].Name = "품목";
            dGvLotinHis.Columns[4].Name = "입고";
            dGvLotinHis.Columns[5].Name = "투입";
            dGvLotinHis.Columns[6].Name = "재고";
            dGvLotinHis.Columns[7].Name = "투입";

            dGvLotinHis.Columns[0].Width = 100;
            dGvLotinHis.Columns[1].Width = 170;
            dGvLotinHis.Columns[2].Width = 120;
            dGvLotinHis.Columns[3].Width = 170;
            dGvLotinHis.Columns[4].Width = 60;
            dGvLotinHis.Columns[5].Width = 60;
            dGvLotinHis.Columns[6].Width = 60;
            dGvLotinHis.Columns[7].Width = 140;

            dGvLotinHis.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvLotinHis.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvLotinHis.MultiSelect = true;
            dGvLotinHis.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvLotinHis.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Turning off AllowUserToAddRows removes the blank new-row line at the bottom, so
            // RowCount equals the number of loaded records.
            dGvLotinHis.AllowUserToAddRows = false;


        }
        /// <summary>
        /// Sets up the seven forwarding columns in the order gridForwardingLoad adds its values,
        /// allowing several rows to be selected.
        /// </summary>
        private void gridForwardingInit()
        {
            dGvForwarding.Rows.Clear();
            dGvForwarding.ColumnCount = 7;
            dGvForwarding.Columns[0].Name = "출고";
            dGvForwarding.Columns[1].Name = "출고처";
            dGvForwarding.Columns[2].Name = "입고";
            dGvForwarding.Columns[3].Name = "품목";
            dGvForwarding.Columns[4].Name = "라벨";
            dGvForwarding.Columns[5].Name = "중량";
            dGvForwarding.Columns[6].Name = "단가";

            dGvForwarding.Columns[0].Width = 100;
            dGvForwarding.Columns[1].Width = 170;
            dGvForwarding.Columns[2].Width = 100;
            dGvForwarding.Columns[3].Width = 170;
            dGvForwarding.Columns[4].Width = 120;
            dGvForwarding.Columns[5].Width = 60;
            dGvForwarding.Columns[6].Width = 60;

            dGvForwarding.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvForwarding.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvForwarding.MultiSelect = true;
            dGvForwarding.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvForwarding.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvForwarding.AllowUserToAddRows = false;


        }

        /// <summary>
        /// Rebuilds the lot-in grid from scratch: a checkbox column at index 0 followed by nine
        /// text columns, in the order gridLotInLoad's row arrays expect.
        /// </summary>
        private void gridLotInInit()
        {
            // Columns are removed before rows are added back, so calling this again does not stack
            // a second set of columns.
            dGvLotIn.Columns.Clear();
            dGvLotIn.Rows.Clear();
            dGvLotIn.Refresh();


          // The checkbox column is added unnamed and first, so it sits at index 0 and receives the
          // false value at the start of each loaded row.
          DataGridViewCheckBoxColumn idColumn = new DataGridViewCheckBoxColumn();
            dGvLotIn.Columns.Add(idColumn);

            dGvLotIn.Columns.Add("col01", "입고날짜");
            dGvLotIn.Columns.Add("col02", "입고처");
            dGvLotIn.Columns.Add("col03", "입고라벨");
            dGvLotIn.Columns.Add("col04", "입고품목");
            dGvLotIn.Columns.Add("col05", "입고");
            dGvLotIn.Columns.Add("col06", "현투입");
            dGvLotIn.Columns.Add("col07", "총투입");
            dGvLotIn.Columns.Add("col08", "재고");
            dGvLotIn.Columns.Add("col09", "단가");

            dGvLotIn.Columns[0].Width = 30;
            dGvLotIn.Columns[1].Width = 150;
            dGvLotIn.Columns[2].Width = 150;
            dGvLotIn.Columns[3].Width = 120;
            dGvLotIn.Columns[4].Width = 150;
            dGvLotIn.Columns[5].Width = 70;
            dGvLotIn.Columns[6].Width = 80;
            dGvLotIn.Columns[7].Width = 80;
            dGvLotIn.Columns[8].Width = 70;
            dGvLotIn.Columns[9].Width = 70;


            dGvLotIn.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvLotIn.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvLotIn.MultiSelect = true;
            dGvLotIn.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvLotIn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvLotIn.AllowUserToAddRows = false;
            // Every column except the checkbox (0) and 현투입 (6) is read-only, so a user can tick
            // rows and type into column 6 but not change loaded data.
            dGvLotIn.Columns[1].ReadOnly = true;
            dGvLotIn.Columns[2].ReadOnly = true;
            dGvLotIn.Columns[3].ReadOnly = true;
            dGvLotIn.Columns[4].ReadOnly = true;
            dGvLotIn.Columns[5].ReadOnly = true;
            dGvLotIn.Columns[7].ReadOnly = true;
            dGvLotIn.Columns[8].ReadOnly = true;
            dGvLotIn.Columns[9].ReadOnly = true;
        }
        /// <summary>
        /// Sets up the eight product columns in the order gridProductsLoad adds its values.
        /// </summary>
        private void gridProductsInit()
        {
            dGvProducts.Rows.Clear();
            dGvProducts.ColumnCount = 8;
            dGvProducts.Columns[0].Name = "날짜";
            dGvProducts.Columns[1].Name = "품목";
            dGvProducts.Columns[2].Name = "구분";
            dGvProducts.Columns[3].Name = "라벨";
            dGvProducts.Columns[4].Name = "스펙";
            dGvProducts.Columns[5].Name = "중량";
            dGvProducts.Columns[6].Name = "단가";
            dGvProducts.Columns[7].Name = "출하처";

            dGvProducts.Columns[0].Width = 100;
            dGvProducts.Columns[1].Width = 200;
            dGvProducts.Columns[2].Width = 60;
            dGvProducts.Columns[3].Width = 120;
            dGvProducts.Columns[4].Width = 200;
            dGvProducts.Columns[5].Width = 60;
            dGvProducts.Columns[6].Width = 60;
            dGvProducts.Columns[7].Width = 200;

            dGvProducts.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvProducts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvProducts.MultiSelect = true;
            dGvProducts.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProducts.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvProducts.AllowUserToAddRows = false;


        }
        /// <summary>
        /// Sets up the eleven shipment columns in the order gridShipmentLoad adds its values.
        /// </summary>
        private void gridShipmentInit()
        {
            dGvShipment.Rows.Clear();
            dGvShipment.ColumnCount = 11;
            dGvShipment.Columns[0].Name = "고객";
            dGvShipment.Columns[1].Name = "제품";
            dGvShipment.Columns[2].Name = "운반";
            dGvShipment.Columns[3].Name = "번호";
            dGvShipment.Columns[4].Name = "무게";
            dGvShipment.Columns[5].Name = "성적서";
            dGvShipment.Columns[6].Name = "상태";
            dGvShipment.Columns[7].Name = "윗쪽사진";
            dGvShipment.Columns[8].Name = "옆면사진";
            dGvShipment.Columns[9].Name = "LOT";

            dGvShipment.Columns[10].Name = "날짜";

            dGvShipment.Columns[0].Width = 150;
            dGvShipment.Columns[1].Width = 100;
            dGvShipment.Columns[2].Width = 80;
            dGvShipment.Columns[3].Width = 80;
            dGvShipment.Columns[4].Width = 100;
            dGvShipment.Columns[5].Width = 100;
            dGvShipment.Columns[6].Width = 80;             
            dGvShipment.Columns[7].Width = 100;
            dGvShipment.Columns[8].Width = 100;
            dGvShipment.Columns[9].Width = 130;
            dGvShipment.Columns[10].Width = 150;

            dGvShipment.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvShipment.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvShipment.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvShipment.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Hides the analysis, status, side-photo and LOT columns; their values are still
            // stored in each row and can be read from code.
            dGvShipment.Columns[5].Visible = false;
            dGvShipment.Columns[6].Visible = false;
            dGvShipment.Columns[8].Visible = false;
            dGvShipment.Columns[9].Visible = false;
            dGvShipment.ReadOnly = true;

        }
        /// <summary>
        /// Sets up the five per-item summary columns, with a wide item column and narrow number
        /// columns, as read-only.
        /// </summary>
        private void gridbyItemInit()
        {
            dGvbyItem.Rows.Clear();
            dGvbyItem.ColumnCount = 5;
            dGvbyItem.Columns[0].Name = "품목";
            dGvbyItem.Columns[1].Name = "입고";
            dGvbyItem.Columns[2].Name = "투입";
            dGvbyItem.Columns[3].Name = "재고";
            dGvbyItem.Columns[4].Name = "용기";


            dGvbyItem.Columns[0].Width = 400;
            dGvbyItem.Columns[1].Width = 80;
            dGvbyItem.Columns[2].Width = 80;
            dGvbyItem.Columns[3].Width = 80;
            dGvbyItem.Columns[4].Width = 80;

            dGvbyItem.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvbyItem.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvbyItem.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvbyItem.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvbyItem.ReadOnly = true;
        }
        /// <summary>
        /// Sets up the seven warehouse columns; column 2 holds the lot that gridLabelsLoad reads
        /// from the selected row.
        /// </summary>
        private void gridWarehouseInit()
        {
            dGvWarehouse.Rows.Clear();
            dGvWarehouse.ColumnCount = 7;
            dGvWarehouse.Columns[0].Name = "입고날짜";
            dGvWarehouse.Columns[1].Name = "고객";
            dGvWarehouse.Columns[2].Name = "입고로트";
            dGvWarehouse.Columns[3].Name = "입고량";
            dGvWarehouse.Columns[4].Name = "투입량";
            dGvWarehouse.Columns[5].Name = "재고량";
            dGvWarehouse.Columns[6].Name = "용기";

            dGvWarehouse.Columns[0].Width = 150;
            dGvWarehouse.Columns[1].Width = 150;
            dGvWarehouse.Columns[2].Width = 100;
            dGvWarehouse.Columns[3].Width = 80;
            dGvWarehouse.Columns[4].Width = 80;
            dGvWarehouse.Columns[5].Width = 80;
            dGvWarehouse.Columns[6].Width = 60;

            dGvWarehouse.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvWarehouse.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvWarehouse.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvWarehouse.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dGvWarehouse.ReadOnly = true;

        }


        /// <summary>
        /// Sets up a two-column read-only weight grid; no widths are set, so both columns keep the
        /// control's default width.
        /// </summary>
        private void gridWeightInit()
        {
            dGvWeight.Rows.Clear();
            dGvWeight.ColumnCount = 2;
            dGvWeight.Columns[0].Name = "입고날짜";
            dGvWeight.Columns[1].Name = "입고량";

            dGvWeight.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvWeight.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvWeight.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvWeight.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dGvWeight.ReadOnly = true;

        }


        /// <summary>
        /// Sets up the six label columns in the order gridLabelsLoad adds its values.
        /// </summary>
        private void gridLabelsInit()
        {
            dGvLabels.Rows.Clear();
            dGvLabels.ColumnCount = 6;

            dGvLabels.Columns[0].Name = "매입처";
            dGvLabels.Columns[1].Name = "라벨번호";
            dGvLabels.Columns[2].Name = "품목";
            dGvLabels.Columns[3].Name = "입고";
            dGvLabels.Columns[4].Name = "투입";
            dGvLabels.Columns[5].Name = "재고";

            // A column's own DefaultCellStyle takes precedence over the grid's DefaultCellStyle,
            // so the supplier column stays left-aligned even though the whole grid is centred
            // further down.
            dGvLabels.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dGvLabels.Columns[0].Width = 220;
            dGvLabels.Columns[1].Width = 120;
            dGvLabels.Columns[2].Width = 220;
            dGvLabels.Columns[3].Width = 60;
            dGvLabels.Columns[4].Width = 60;
            dGvLabels.Columns[5].Width = 60;
             

            dGvLabels.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvLabels.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvLabels.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvLabels.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

    }
}
