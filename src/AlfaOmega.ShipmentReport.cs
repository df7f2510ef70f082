/*
 * Fills the report grids of the AlfaOmega form from SQL Server queries on the shared Login.Conn
 * connection: non-battery shipments with a pie chart by spec, battery shipments per customer,
 * direct shipments, and per-supplier item weights. Each grid method first resets its grid's
 * columns and rows. It then builds a date filter from the bWeekDay field: either a BETWEEN range
 * read from the last selected row of dGvRpt or dGvRptDate, or a LIKE match on sdate. Rows are read
 * from a SqlDataReader by column position, so each grid's column order must follow its SELECT
 * order. Every reader is closed before the next command runs on the shared connection, and
 * gridRptShip2 depends on that when it calls loadChartDailyShipment.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DORDENOR
{
  public partial class AlfaOmega : Form
  {
    #region ------------------출하 조회------------------
    /// <summary>
    /// Lists TB_ShipNonBat shipments in dGvRptShip, newest date first, one row per customer, date,
    /// truck, spec, label and bag, with a total row at the end. The date range comes from dGvRpt.
    /// </summary>
    private void gridRptShip(string item, string sdate, string edate)
    {
      dGvRptShip.Rows.Clear();

      // When the grid already has seven columns, setting ColumnCount to 7 keeps them. On a repeat
      // call, the names below are therefore set on the DataGridViewMerge columns inserted by the
      // previous call.
      dGvRptShip.ColumnCount = 7;
      dGvRptShip.Columns[0].Name = "출하처";
      dGvRptShip.Columns[1].Name = "시간";
      dGvRptShip.Columns[2].Name = "품목";
      dGvRptShip.Columns[3].Name = "출하량";
      dGvRptShip.Columns[4].Name = "라벨";
      dGvRptShip.Columns[5].Name = "마대수";
      dGvRptShip.Columns[6].Name = "운반";

      dGvRptShip.Columns[0].Width = 250;
      dGvRptShip.Columns[1].Width = 90;
      dGvRptShip.Columns[2].Width = 90;
      dGvRptShip.Columns[3].Width = 85;
      dGvRptShip.Columns[4].Width = 90;
      dGvRptShip.Columns[5].Width = 85;

      dGvRptShip.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
      dGvRptShip.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      dGvRptShip.MultiSelect = true;

      dGvRptShip.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dGvRptShip.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      // With no placeholder row for user input, the total row added later is the last row of the
      // grid.
      dGvRptShip.AllowUserToAddRows = false;

      // Each of the five named columns is swapped for a DataGridViewMerge column. The block reads
      // the old column's index, removes it, and inserts the new one at that index, so positions 0
      // to 6 still match the values passed to Rows.Add. Name is set to colName so that this lookup
      // by name still works on the next call.
      DataGridViewMerge column;
      string colName = "출하처";
      column = new DataGridViewMerge();
      column.HeaderText = colName;
      column.Name = colName;
      column.DataPropertyName = colName;
      var idx = dGvRptShip.Columns[colName].Index;
      dGvRptShip.Columns.Remove(colName);
      dGvRptShip.Columns.Insert(idx, column);

      colName = "시간";
      column = new DataGridViewMerge();
      column.HeaderText = colName;
      column.Name = colName;
      column.DataPropertyName = colName;
      idx = dGvRptShip.Columns[colName].Index;
      dGvRptShip.Columns.Remove(colName);
      dGvRptShip.Columns.Insert(idx, column);

      colName = "마대수";
      column = new DataGridViewMerge();
      column.HeaderText = colName;
      column.Name = colName;
      column.DataPropertyName = colName;
      idx = dGvRptShip.Columns[colName].Index;
      dGvRptShip.Columns.Remove(colName);
      dGvRptShip.Columns.Insert(idx, column);

      colName = "라벨";
      column = new DataGridViewMerge();
      column.HeaderText = colName;
      column.Name = colName;
      column.DataPropertyName = colName;
      idx = dGvRptShip.Columns[colName].Index;
      dGvRptShip.Columns.Remove(colName);
      dGvRptShip.Columns.Insert(idx, column);

      colName = "운반";
      column = new DataGridViewMerge();
      column.HeaderText = colName;
      column.Name = colName;
      column.DataPropertyName = colName;
      idx = dGvRptShip.Columns[colName].Index;
      dGvRptShip.Columns.Remove(colName);
      dGvRptShip.Columns.Insert(idx, column);

      // The inserted columns are new objects, so widths given above to the removed columns are
      // lost. Only columns 0, 2 and 5 get widths again here, and column 2 goes from 90 to 100.
      dGvRptShip.Columns[0].Width = 250;
      dGvRptShip.Columns[2].Width = 100;
      dGvRptShip.Columns[5].Width = 75;

      dGvRptShip.Rows.Clear();
      string dateQuery = string.Empty;
      string sdt = string.Empty;
      string edt = string.Empty;

      if (bWeekDay == true)
      {
        // idx2 ends as the index of the last row the foreach visits. With no selection it stays -1
        // and the method returns, leaving the grid with its columns set up but no rows.
        int idx2 = -1;
        DataGridViewSelectedRowCollection brows = dGvRpt.SelectedRows;
        foreach (DataGridViewRow brw in brows)
          idx2 = brw.Index;
        if (idx2 == -1)
          return;
        // Only the first ten characters of the formatted start and end cells are used, and a
        // shorter cell makes Substring throw ArgumentOutOfRangeException. The end value passes
        // through stringtolastdate before it is bound as @edt, and BETWEEN includes both bounds.
        sdt = dGvRpt.Rows[idx2].Cells[1].FormattedValue.ToString().Substring(0, 10);
        edt = dGvRpt.Rows[idx2].Cells[2].FormattedValue.ToString().Substring(0, 10);
        edt = stringtolastdate(edt);
        dateQuery = "date between @sdt AND @edt ";
      }
      else
      {
        // sdate is wrapped in % below, so any row whose date text contains sdate anywhere matches;
        // an empty sdate gives "%%", which matches every non-null date.
        dateQuery = "date LIKE @sdate ";
      }

      string cmdstr = string.Empty;
      // Rows are grouped on the full date value, so each grid row covers one date. SQL SUBSTRING
      // counts from 1, so 시간 holds the 11 characters that start at the sixth. Only the filter text
      // is concatenated into the query; all values are sent as parameters.
      cmdstr = "SELECT customer 출하처, SUBSTRING(date,6,11) 시간, spec 품목스펙, SUM(CONVERT(int,weight)) 출하량, label, bag 마대, truck 운반 FROM TB_ShipNonBat WHERE " + dateQuery +
                  "GROUP BY customer, date, truck, spec, label, bag ORDER BY date DESC";
      SqlCommand cmd2 = new SqlCommand(cmdstr, Login.Conn);
      // All three parameters are bound on every call, and the query text refers only to those its
      // filter names.
      cmd2.Parameters.AddWithValue("@sdt", sdt);
      cmd2.Parameters.AddWithValue("@edt", edt);
      cmd2.Parameters.AddWithValue("@sdate", "%" + sdate + "%");
      SqlDataReader rd2 = cmd2.ExecuteReader();
      int tot = 0;
      while (rd2.Read())
      {
        // The sum is parsed and reformatted with "#,###": 1234567 becomes "1,234,567", while 0
        // becomes an empty string. A NULL sum reads as an empty string, which int.Parse rejects
        // with FormatException.
        dGvRptShip.Rows.Add(new object[] { rd2[0].ToString(), rd2[1].ToString(), rd2[2].ToString(), string.Format("{0:#,###}", int.Parse(rd2[3].ToString())), rd2[4].ToString(), rd2[5].ToString(), rd2[6].ToString() });
        tot += int.Parse(rd2[3].ToString());
      }
      // This row passes only four values, so its last three cells stay empty; 합계 falls under 품목
      // and the total under 출하량. A total of 0 also shows as an empty cell.
      dGvRptShip.Rows.Add(new object[] { "", "", "합계", string.Format("{0:#,###}", tot) });
      rd2.Close();

      dGvRptShip.ClearSelection();

    }
    /// <summary>
    /// Builds the same shipment list as gridRptShip, but in dGvRptShip2, with the range from
    /// dGvRptDate and column 5 named 마대. After the rows it draws the spec pie chart.
    /// </summary>
    private void gridRptShip2(string item, string sdate, string edate)
    {
      dGvRptShip2.Rows.Clear();

      dGvRptShip2.ColumnCount = 7;
      dGvRptShip2.Columns[0].Name = "출하처";
      dGvRptShip2.Columns[1].Name = "시간";
      dGvRptShip2.Columns[2].Name = "품목";
      dGvRptShip2.Columns[3].Name = "출하량";
      dGvRptShip2.Columns[4].Name = "라벨";
      dGvRptShip2.Columns[5].Name = "마대";
      dGvRptShip2.Columns[6].Name = "운반";

      dGvRptShip2.Columns[0].Width = 300;
      dGvRptShip2.Columns[1].Width = 90;
      dGvRptShip2.Columns[2].Width = 92;
      dGvRptShip2.Columns[3].Width = 92;
      dGvRptShip2.Columns[4].Width = 85;
      dGvRptShip2.Columns[5].Width = 65;
      dGvRptShip2.Columns[6].Width = 85;

      dGvRptShip2.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
      dGvRptShip2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      dGvRptShip2.MultiSelect = true;

      dGvRptShip2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dGvRptShip2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dGvRptShip2.AllowUserToAddRows = false;

      DataGridViewMerge column;
      string colName = "출하처";
      column = new DataGridViewMerge();
      column.HeaderText = colName;
      column.Name = colName;
      column.DataPropertyName = colName;
      var idx = dGvRptShip2.Columns[colName].Index;
      dGvRptShip2.Columns.Remove(colName);
      dGvRptShip2.Columns.Insert(idx, column);

      colName = "시간";
      column = new DataGridViewMerge();
      column.HeaderText = colName;
      column.Name = colName;
      column.DataPropertyName = colName;
      idx = dGvRptShip2.Columns[colName].Index;
      dGvRptShip2.Columns.Remove(colName);
      dGvRptShip2.Columns.Insert(idx, column);

      colName = "라벨";
      column = new DataGridViewMerge();
      column.HeaderText = colName;
      column.Name = colName;
      column.DataPropertyName = colName;
      idx = dGvRptShip2.Columns[colName].Index;
      dGvRptShip2.Columns.Remove(colName);
      dGvRptShip2.Columns.Insert(idx, column);

      colName = "마대";
      column = new DataGridViewMerge();
      column.HeaderText = colName;
      column.Name = colName;
      column.DataPropertyName = colName;
      idx = dGvRptShip2.Columns[colName].Index;
      dGvRptShip2.Columns.Remove(colName);
      dGvRptShip2.Columns.Insert(idx, column);

      colName = "운반";
      column = new DataGridViewMerge();
      column.HeaderText = colName;
      column.Name = colName;
      column.DataPropertyName = colName;
      idx = dGvRptShip2.Columns[colName].Index;
      dGvRptShip2.Columns.Remove(colName);
      dGvRptShip2.Columns.Insert(idx, column);

      // These widths are needed again because the swapped columns are new objects; column 0 drops
      // from 300 to 240 and column 2 grows from 92 to 120.
      dGvRptShip2.Columns[0].Width = 240;
      dGvRptShip2.Columns[2].Width = 120;
      dGvRptShip2.Columns[4].Width = 80;
      dGvRptShip2.Columns[5].Width = 60;

      dGvRptShip2.Rows.Clear();
      string dateQuery = string.Empty;
      string sdt = string.Empty;
      string edt = string.Empty;

      if (bWeekDay == true)
      {
        int idx2 = -1;
        DataGridViewSelectedRowCollection brows = dGvRptDate.SelectedRows;
        foreach (DataGridViewRow brw in brows)
          idx2 = brw.Index;
        if (idx2 == -1)
          return;
        sdt = dGvRptDate.Rows[idx2].Cells[1].FormattedValue.ToString().Substring(0, 10);
        edt = dGvRptDate.Rows[idx2].Cells[2].FormattedValue.ToString().Substring(0, 10);
        edt = stringtolastdate(edt);
        dateQuery = "date between @sdt AND @edt ";
      }
      else
      {
        dateQuery = "date LIKE @sdate ";
      }

      string cmdstr = string.Empty;
      cmdstr = "SELECT customer 출하처, SUBSTRING(date,6,11) 시간, spec 품목스펙, SUM(CONVERT(int,weight)) 출하량, label 라벨, bag 마대, truck 운반 FROM TB_ShipNonBat WHERE " + dateQuery +
                  "GROUP BY customer, date, truck, spec, label, bag ORDER BY date DESC";
      SqlCommand cmd2 = new SqlCommand(cmdstr, Login.Conn);
      cmd2.Parameters.AddWithValue("@sdt", sdt);
      cmd2.Parameters.AddWithValue("@edt", edt);
      cmd2.Parameters.AddWithValue("@sdate", "%" + sdate + "%");
      SqlDataReader rd2 = cmd2.ExecuteReader();
      int tot = 0;
      while (rd2.Read())
      {
        dGvRptShip2.Rows.Add(new object[] { rd2[0].ToString(), rd2[1].ToString(), rd2[2].ToString(), string.Format("{0:#,###}", int.Parse(rd2[3].ToString())), rd2[4].ToString(), rd2[5].ToString(), rd2[6].ToString() });
        tot += int.Parse(rd2[3].ToString());
      }
      // The reader must be closed before loadChartDailyShipment opens its own reader on
      // Login.Conn, because a connection without multiple active result sets rejects a second open
      // reader.
      rd2.Close();
      dGvRptShip2.Rows.Add(new object[] { "", "", "합계", string.Format("{0:#,###}", tot) });
      dGvRptShip2.ClearSelection();


      //chart
      loadChartDailyShipment();
    }
    /// <summary>
    /// Sums TB_ShipNonBat weight per spec and hands the sums of the nine specs listed in dt to
    /// DrawPieProdChart2 for chartDailyShipment.
    /// </summary>
    private void loadChartDailyShipment()
    {
      // dt holds a single row with nine int columns, all 0. Its column names act as the list of
      // specs the chart may show.
      DataTable dt = new DataTable();
      DataRow dr = dt.NewRow();


      dt.Columns.Add("이상", typeof(int));
      dr["이상"] = 0;
      dt.Columns.Add("이하", typeof(int));
      dr["이하"] = 0;
      dt.Columns.Add("드럼", typeof(int));
      dr["드럼"] = 0;
      dt.Columns.Add("륨저가", typeof(int));
      dr["륨저가"] = 0;
      dt.Columns.Add("륨고가", typeof(int));
      dr["륨고가"] = 0;
      dt.Columns.Add("고철", typeof(int));
      dr["고철"] = 0;
      dt.Columns.Add("와류고철", typeof(int));
      dr["와류고철"] = 0;
      dt.Columns.Add("콘덴서", typeof(int));
      dr["콘덴서"] = 0;
      dt.Columns.Add("아연", typeof(int));
      dr["아연"] = 0;





      dt.Rows.Add(dr);

      string cmdstr = string.Empty;
      // There is no date filter here, so the chart covers every row in the table whatever range
      // the grids used.
      cmdstr = "SELECT spec 제품스펙 , SUM(CONVERT(int,weight)) 합계 FROM TB_ShipNonBat GROUP BY spec ORDER BY spec";
      SqlCommand cmd2 = new SqlCommand(cmdstr, Login.Conn);
      SqlDataReader rd2 = cmd2.ExecuteReader();
      var props = new System.Collections.Generic.Dictionary<string, int>();
      int tot = 0;
      while (rd2.Read())
      {
        // Specs whose sum is zero or negative are skipped entirely and are neither charted nor
        // totalled.
        if (int.Parse(rd2[1].ToString()) > 0)
        {
          string specName = rd2[0].ToString();
          // Removing "12Ø" lets a spec such as 12Ø드럼 match the 드럼 column. A spec that matches none
          // of the nine columns is added to tot but never charted.
          specName = specName.Replace("12Ø", "");

          // The filter "[x] <= 0 or [x] >= 0" holds for any non-null value, so it finds dt's
          // single row. The Contains check runs first so that Select never sees an unknown column
          // name.
          string slct = string.Format("[{0}] <= 0 or [{0}] >= 0 ", specName);
          DataRow[] foundRow = dt.Columns.Contains(specName) ? dt.Select(slct) : new DataRow[0];
          if (foundRow.Length > 0)
          {
            // The sum string is stored into an int column, and DataTable converts it. The props
            // key uses the unstripped spec plus " : ", so 12Ø드럼 gives the key "12Ø드럼 : ". GROUP BY
            // spec returns each spec once, so Add never meets a duplicate key.
            foundRow[0][specName] = rd2[1].ToString();
            props.Add(rd2[0].ToString() + " : ", int.Parse(rd2[1].ToString()));
          }

          dt.AcceptChanges();
          tot += int.Parse(rd2[1].ToString());
        }
      }
      rd2.Close();
      // The chart receives only props; dt served only to choose which specs go in.
      DrawPieProdChart2(chartDailyShipment, "제품스펙별 : 출하량", props);
    }
    #endregion


    #region ------------------전지출하내역 조회------------------
    /// <summary>
    /// Sums eight material weights of TB_ShipBat per customer into dGvRptShipB, with the range from
    /// dGvRpt. Values are shown as read, with no thousands format and no total row.
    /// </summary>
    private void gridRptShipB(string item, string sdate, string edate)
    {
      dGvRptShipB.Rows.Clear();

      dGvRptShipB.ColumnCount = 8;
      dGvRptShipB.Columns[0].Name = "고객";
      dGvRptShipB.Columns[1].Name = "BM";
      dGvRptShipB.Columns[2].Name = "AL";
      dGvRptShipB.Columns[3].Name = "CU";
      dGvRptShipB.Columns[4].Name = "혼합물";
      dGvRptShipB.Columns[5].Name = "분리막";
      dGvRptShipB.Columns[6].Name = "고철";
      dGvRptShipB.Columns[7].Name = "더스트";

      dGvRptShipB.Columns[0].Width = 120;
      dGvRptShipB.Columns[1].Width = 90;
      dGvRptShipB.Columns[2].Width = 90;
      dGvRptShipB.Columns[3].Width = 90;
      dGvRptShipB.Columns[4].Width = 85;
      dGvRptShipB.Columns[5].Width = 85;
      dGvRptShipB.Columns[6].Width = 70;
      dGvRptShipB.Columns[7].Width = 85;

      dGvRptShipB.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
      dGvRptShipB.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      dGvRptShipB.MultiSelect = true;

      dGvRptShipB.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dGvRptShipB.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dGvRptShipB.AllowUserToAddRows = false;
      dGvRptShipB.Rows.Clear();
      string dateQuery = string.Empty;
      string sdt = string.Empty;
      string edt = string.Empty;

      if (bWeekDay == true)
      {
        int idx = -1;
        DataGridViewSelectedRowCollection brows = dGvRpt.SelectedRows;
        foreach (DataGridViewRow brw in brows)
          idx = brw.Index;
        if (idx == -1)
          return;
        sdt = dGvRpt.Rows[idx].Cells[1].FormattedValue.ToString().Substring(0, 10);
        edt = dGvRpt.Rows[idx].Cells[2].FormattedValue.ToString().Substring(0, 10);
        edt = stringtolastdate(edt);
        dateQuery = "date between @sdt AND @edt ";
      }
      else
      {
        dateQuery = "date LIKE @sdate ";
      }

      string cmdstr = string.Empty;
      // IIF turns each NULL cell into 0 before SUM, so a customer with no value in a material
      // still shows 0 there. The SQL aliases differ from the grid column names, which does not
      // matter because the reader is read by position.
      cmdstr = "SELECT customer 고객, SUM(IIF(bm1 IS NULL, 0, CONVERT(int, bm1))) 'BM', SUM(IIF(al IS NULL, 0, CONVERT(int, al))) '알루미늄' , SUM(IIF(cu IS NULL, 0, CONVERT(int, cu))) 구리, SUM(IIF(mix IS NULL, 0, CONVERT(int, mix))) 혼합물, SUM(IIF(sep IS NULL, 0, CONVERT(int, sep))) 분리막, SUM(IIF(fe IS NULL, 0, CONVERT(int, fe))) 고철, SUM(IIF(dust IS NULL, 0, CONVERT(int, dust))) 더스트 FROM TB_ShipBat WHERE " + dateQuery +
                  "GROUP BY customer";
      SqlCommand cmd = new SqlCommand(cmdstr, Login.Conn);
      cmd.Parameters.AddWithValue("@sdt", sdt);
      cmd.Parameters.AddWithValue("@edt", edt);
      cmd.Parameters.AddWithValue("@sdate", "%" + sdate + "%");
      SqlDataReader rd = cmd.ExecuteReader();
      while (rd.Read())
        dGvRptShipB.Rows.Add(new object[] { rd[0].ToString(), rd[1].ToString(), rd[2].ToString(), rd[3].ToString(), rd[4].ToString(), rd[5].ToString(),
                                                    rd[6].ToString(), rd[7].ToString()});
      rd.Close();
      dGvRptShipB.ClearSelection();
    }
    #endregion

    #region ------------------직출하 조회------------------
    /// <summary>
    /// Lists direct shipments (direct = 'Y') from TB_Weight, summed per supplier, item and
    /// forwarding destination and filtered on outdate, with the range from dGvRpt.
    /// </summary>
    private void gridRptDirShip(string item, string sdate, string edate)
    {
      dGvDirShip.Rows.Clear();

      dGvDirShip.ColumnCount = 4;
      dGvDirShip.Columns[0].Name = "품목";
      dGvDirShip.Columns[1].Name = "매입처";
      dGvDirShip.Columns[2].Name = "출하처";
      dGvDirShip.Columns[3].Name = "중량";

      dGvDirShip.Columns[0].Width = 250;
      dGvDirShip.Columns[1].Width = 250;
      dGvDirShip.Columns[2].Width = 250;
      dGvDirShip.Columns[3].Width = 80;

      dGvDirShip.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
      dGvDirShip.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      dGvDirShip.MultiSelect = true;

      dGvDirShip.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dGvDirShip.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dGvDirShip.AllowUserToAddRows = false;
      dGvDirShip.Rows.Clear();
      string dateQuery = string.Empty;
      string sdt = string.Empty;
      string edt = string.Empty;

      if (bWeekDay == true)
      {
        int idx = -1;
        DataGridViewSelectedRowCollection brows = dGvRpt.SelectedRows;
        foreach (DataGridViewRow brw in brows)
          idx = brw.Index;
        if (idx == -1)
          return;
        sdt = dGvRpt.Rows[idx].Cells[1].FormattedValue.ToString().Substring(0, 10);
        edt = dGvRpt.Rows[idx].Cells[2].FormattedValue.ToString().Substring(0, 10);
        edt = stringtolastdate(edt);
        dateQuery = "outdate between @sdt AND @edt ";
      }
      else
      {
        dateQuery = "outdate LIKE @sdate ";
      }

      string cmdstr = string.Empty;
      cmdstr = "SELECT DISTINCT item 품목, supplier 매입처, forwarding 출하처 , SUM(CONVERT(int,weight)) 총중량 FROM TB_Weight WHERE direct = 'Y' AND " + dateQuery +
                  "GROUP BY supplier, item, forwarding";
      SqlCommand cmd = new SqlCommand(cmdstr, Login.Conn);
      cmd.Parameters.AddWithValue("@sdt", sdt);
      cmd.Parameters.AddWithValue("@edt", edt);
      cmd.Parameters.AddWithValue("@sdate", "%" + sdate + "%");
      SqlDataReader rd = cmd.ExecuteReader();
      int tot = 0;
      while (rd.Read())
      {
        // Row weights are shown as read, and only the total row gets the thousands format.
        tot += int.Parse(rd[3].ToString());
        dGvDirShip.Rows.Add(new object[] { rd[0].ToString(), rd[1].ToString(), rd[2].ToString(), rd[3].ToString() });
      }
      dGvDirShip.Rows.Add(new object[] { "합계", "", "", string.Format("{0:#,###}", tot) });
      rd.Close();
      dGvDirShip.ClearSelection();
    }
    #endregion


    #region ------------------직출하 조회 2 ------------------
    /// <summary>
    /// Extends gridRptDirShip with TB_Shipment rows, formats every weight, and takes its range from
    /// dGvRptDate.
    /// </summary>
    private void gridRptDirShip2(string item, string sdate, string edate)
    {
      dGvDirShip2.Rows.Clear();

      dGvDirShip2.ColumnCount = 4;
      dGvDirShip2.Columns[0].Name = "품목";
      dGvDirShip2.Columns[1].Name = "매입처";
      dGvDirShip2.Columns[2].Name = "출하처";
      dGvDirShip2.Columns[3].Name = "중량";

      dGvDirShip2.Columns[0].Width = 250;
      dGvDirShip2.Columns[1].Width = 250;
      dGvDirShip2.Columns[2].Width = 250;
      dGvDirShip2.Columns[3].Width = 80;

      dGvDirShip2.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
      dGvDirShip2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      dGvDirShip2.MultiSelect = true;

      dGvDirShip2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dGvDirShip2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dGvDirShip2.AllowUserToAddRows = false;
      dGvDirShip2.Rows.Clear();
      string dateQuery = string.Empty;
      string sdt = string.Empty;
      string edt = string.Empty;

      if (bWeekDay == true)
      {
        int idx = -1;
        DataGridViewSelectedRowCollection brows = dGvRptDate.SelectedRows;
        foreach (DataGridViewRow brw in brows)
          idx = brw.Index;
        if (idx == -1)
          return;
        sdt = dGvRptDate.Rows[idx].Cells[1].FormattedValue.ToString().Substring(0, 10);
        edt = dGvRptDate.Rows[idx].Cells[2].FormattedValue.ToString().Substring(0, 10);
        edt = stringtolastdate(edt);
        dateQuery = "outdate between @sdt AND @edt ";
      }
      else
      {
        dateQuery = "outdate LIKE @sdate ";
      }

      string cmdstr = string.Empty;
      // dateQuery is placed in both SELECTs, so both halves filter an outdate column with the same
      // parameter values; the TB_Shipment half has no direct = 'Y' condition. UNION drops rows
      // that are identical in all four columns across the halves, so such a row is shown and
      // totalled only once.
      cmdstr = "SELECT DISTINCT item 품목, supplier 매입처, forwarding 출하처 , SUM(CONVERT(int,weight)) 총중량 FROM TB_Weight WHERE direct = 'Y' AND " + dateQuery +
                  "GROUP BY supplier, item, forwarding UNION SELECT product, supplier, customer, SUM(CONVERT(int,weight)) FROM TB_Shipment WHERE " + dateQuery + " GROUP BY supplier, product, customer";
      SqlCommand cmd = new SqlCommand(cmdstr, Login.Conn);
      cmd.Parameters.AddWithValue("@sdt", sdt);
      cmd.Parameters.AddWithValue("@edt", edt);
      cmd.Parameters.AddWithValue("@sdate", "%" + sdate + "%");
      SqlDataReader rd = cmd.ExecuteReader();
      int tot = 0;
      while (rd.Read())
      {
        tot += int.Parse(rd[3].ToString());
        dGvDirShip2.Rows.Add(new object[] { rd[0].ToString(), rd[1].ToString(), rd[2].ToString(), string.Format("{0:#,###}", int.Parse(rd[3].ToString())) });
      }
      dGvDirShip2.Rows.Add(new object[] { "합계", "", "", string.Format("{0:#,###}", tot) });
      rd.Close();
      dGvDirShip2.ClearSelection();
    }
    #endregion


    #region ------------------전지 직출하 내역 조회------------------
    /// <summary>
    /// Lists direct shipments from TB_Shipment summed per product, customer and supplier, filtered
    /// on date, with the range from dGvRpt and no total row.
    /// </summary>
    private void gridRptDirShipB(string item, string sdate, string edate)
    {
      dGvDirShipB.Rows.Clear();

      // Here 출하처 comes before 매입처, following the SELECT order product, customer, supplier; the
      // other direct-shipment grids use the reverse order.
      dGvDirShipB.ColumnCount = 4;
      dGvDirShipB.Columns[0].Name = "품목";
      dGvDirShipB.Columns[1].Name = "출하처";
      dGvDirShipB.Columns[2].Name = "매입처";
      dGvDirShipB.Columns[3].Name = "중량";

      dGvDirShipB.Columns[0].Width = 250;
      dGvDirShipB.Columns[1].Width = 250;
      dGvDirShipB.Columns[2].Width = 250;
      dGvDirShipB.Columns[3].Width = 80;

      dGvDirShipB.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
      dGvDirShipB.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      dGvDirShipB.MultiSelect = true;

      dGvDirShipB.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dGvDirShipB.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dGvDirShipB.AllowUserToAddRows = false;
      dGvDirShipB.Rows.Clear();
      string dateQuery = string.Empty;
      string sdt = string.Empty;
      string edt = string.Empty;

      if (bWeekDay == true)
      {
        int idx = -1;
        DataGridViewSelectedRowCollection brows = dGvRpt.SelectedRows;
        foreach (DataGridViewRow brw in brows)
          idx = brw.Index;
        if (idx == -1)
          return;
        sdt = dGvRpt.Rows[idx].Cells[1].FormattedValue.ToString().Substring(0, 10);
        edt = dGvRpt.Rows[idx].Cells[2].FormattedValue.ToString().Substring(0, 10);
        edt = stringtolastdate(edt);
        dateQuery = "date between @sdt AND @edt ";
      }
      else
      {
        dateQuery = "date LIKE @sdate ";
      }

      string cmdstr = string.Empty;
      cmdstr = "SELECT DISTINCT product 제품명, customer 출하처, supplier 매입처, sum(CONVERT(int,weight)) 출하량 FROM TB_Shipment WHERE direct = 'Y' AND " + dateQuery +
                  "GROUP BY product ,customer, supplier";
      SqlCommand cmd = new SqlCommand(cmdstr, Login.Conn);
      cmd.Parameters.AddWithValue("@sdt", sdt);
      cmd.Parameters.AddWithValue("@edt", edt);
      cmd.Parameters.AddWithValue("@sdate", "%" + sdate + "%");
      SqlDataReader rd = cmd.ExecuteReader();
      while (rd.Read())
        dGvDirShipB.Rows.Add(new object[] { rd[0].ToString(), rd[1].ToString(), rd[2].ToString(), rd[3].ToString() });
      rd.Close();
      dGvDirShipB.ClearSelection();
    }
    #endregion

    #region ------------------생산 일보 조회------------------
    /// <summary>
    /// Sums TB_Weight per supplier, item and price into dGvRptItems, either for one lot or for a
    /// date range taken from dGvRptDate.
    /// </summary>
    private void gridProdRptItems(string sCarLot, string sdate, string edate)
    {
      dGvRptItems.Rows.Clear();

      dGvRptItems.ColumnCount = 7;
      dGvRptItems.Columns[0].Name = "매입처";
      dGvRptItems.Columns[1].Name = "품목";
      dGvRptItems.Columns[2].Name = "입고";
      dGvRptItems.Columns[3].Name = "투입";
      dGvRptItems.Columns[4].Name = "재고";
      dGvRptItems.Columns[5].Name = "용기";
      dGvRptItems.Columns[6].Name = "단가";

      dGvRptItems.Columns[0].Width = 300;
      dGvRptItems.Columns[1].Width = 330;
      dGvRptItems.Columns[2].Width = 70;
      dGvRptItems.Columns[3].Width = 60;
      dGvRptItems.Columns[4].Width = 70;
      dGvRptItems.Columns[5].Width = 60;
      dGvRptItems.Columns[6].Width = 60;


      dGvRptItems.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
      dGvRptItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;




      dGvRptItems.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dGvRptItems.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      // The grid is read-only, and MultiSelect is left at whatever it already was.
      dGvRptItems.ReadOnly = true;
      dGvRptItems.Rows.Clear();

      string dateQuery = string.Empty;
      string sdt = string.Empty;
      string edt = string.Empty;

      // This check runs even when sCarLot is given, so with bWeekDay set and no selected row the
      // method returns before the lot query runs.
      if (bWeekDay == true)
      {
        int idx = -1;
        DataGridViewSelectedRowCollection brows = dGvRptDate.SelectedRows;
        foreach (DataGridViewRow brw in brows)
          idx = brw.Index;
        if (idx == -1)
          return;
        sdt = dGvRptDate.Rows[idx].Cells[1].FormattedValue.ToString().Substring(0, 10);
        edt = dGvRptDate.Rows[idx].Cells[2].FormattedValue.ToString().Substring(0, 10);
        edt = stringtolastdate(edt);
        dateQuery = "Date between @sdt AND @edt ";
      }
      else
      {
        dateQuery = "Date LIKE @sdate ";
      }



      string cmdstr = string.Empty;
      // A null, empty or whitespace sCarLot selects the date filter. Any other value replaces the
      // date filter entirely with lot = @lot.
      if (string.IsNullOrWhiteSpace(sCarLot))
      {
        // price is part of the grouping, so one supplier and item at two prices gives two rows.
        // count(label) counts only non-null labels.
        cmdstr = "SELECT supplier, item,  SUM(CONVERT(int,weight)) weight , SUM(IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight))) lotinweight " +
                  ", SUM(CONVERT(int,stock)) stock, count(label), COALESCE(TRY_CONVERT(decimal(18,2), price), 0) price FROM TB_Weight WHERE " + dateQuery +
                  "GROUP BY supplier, item, price ORDER BY supplier, item ASC, stock ;";
      }
      else
      {
        cmdstr = "SELECT supplier, item,  SUM(CONVERT(int,weight)) weight , SUM(IIF(lotinweight IS NULL, 0, CONVERT(int,lotinweight))) lotinweight " +
                    ", SUM(CONVERT(int,stock)) stock, count(label), COALESCE(TRY_CONVERT(decimal(18,2), price), 0) price FROM TB_Weight WHERE lot = @lot " +
                   "GROUP BY supplier, item, price ORDER BY supplier, item ASC, stock ;";
      }
      SqlCommand cmd = new SqlCommand(cmdstr, Login.Conn);
      cmd.Parameters.AddWithValue("@sdt", sdt);
      cmd.Parameters.AddWithValue("@edt", edt);
      cmd.Parameters.AddWithValue("@sdate", "%" + sdate + "%");
      // A null lot is bound as an empty string; the lot query runs only when sCarLot is not blank.
      cmd.Parameters.AddWithValue("@lot", sCarLot ?? string.Empty);
      SqlDataReader rd = cmd.ExecuteReader();
      // "#,###" applied to the decimal price drops its fraction and rounds, so 1234.56 shows as
      // "1,235", and a price of 0 shows as an empty cell.
      while (rd.Read())
      {
        // Columns 2 and 4 go through int.Parse and thousands formatting. The price (6) is read as
        // a number, a NULL, empty or unreadable one as 0. Intake uses (3) and container count (5)
        // are shown as read.
        dGvRptItems.Rows.Add(new object[] { rd[0].ToString(), rd[1].ToString(), string.Format("{0:#,###}", int.Parse(rd[2].ToString())), rd[3].ToString(), string.Format("{0:#,###}", int.Parse(rd[4].ToString())), rd[5].ToString(), string.Format("{0:#,###}", rd[6]) });
      }
      rd.Close();

      dGvRptItems.ClearSelection();
    }
    #endregion
  }
}
