/*
 * Part of the AlfaOmega form that handles incoming goods: it fills grids from TB_Weight through
 * Login.Conn, shows the photo stored for a weighing label, suggests supplier and item names as the
 * user types, reads scale weights from a serial port, and drives the VLC camera views.
 * ListWareHouse_Load runs first. It reads the config, loads today's rows, checks that VLC is
 * installed, and then starts the cameras and the serial port that the role allows. A click moves
 * down the grids from warehouse to items to labels, and each click reloads the next grid. Some
 * fields carry state between handlers: bChanged links the cargo weight notification to the serial
 * handler, whichTextBox tells the list-box handlers which text box they serve, and existphoto
 * passes from the label click to the picture click.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        string gStrRole = string.Empty;
        string gStrRtsp = string.Empty;
        string gStrRtsp2 = string.Empty;
        string whichTextBox = string.Empty;
        ListBox lbResult = new ListBox();

        /// <summary>
        /// These are the 19 initial consonants, as Hangul compatibility jamo code points, in the
        /// order used by Unicode syllable composition. ProcessHangul indexes this array by the
        /// initial-consonant index of a syllable.
        /// </summary>
        private int[] firstGroup = {
            0x3131, 0x3132, 0x3134, 0x3137, 0x3138, 0x3139, 0x3141, 0x3142, 0x3143, 0x3145, 0x3146, 0x3147, 0x3148, 0x3149, 0x314a, 0x314b, 0x314c, 0x314d, 0x314e 
        };

        /// <summary>
        /// These are the 21 medial vowels as compatibility jamo code points, indexed by the vowel
        /// index of a syllable.
        /// </summary>
        private int[] middleGroup = {
            0x314f, 0x3150, 0x3151, 0x3152, 0x3153, 0x3154, 0x3155, 0x3156, 0x3157, 0x3158, 0x3159, 0x315a, 0x315b, 0x315c, 0x315d, 0x315e, 0x315f, 0x3160, 0x3161, 0x3162, 0x3163 
        };

        /// <summary>
        /// These are the 28 final-consonant slots. Index 0 is 0 because a syllable with final index
        /// 0 has no final consonant, and ProcessHangul never emits that slot.
        /// </summary>
        private int[] lastGroup = {
            0, 0x3131, 0x3132, 0x3133, 0x3134, 0x3135, 0x3136, 0x3137, 0x3139, 0x313a, 0x313b, 0x313c, 0x313d, 0x313e, 0x313f, 0x3140, 0x3141, 0x3142, 0x3144, 0x3145, 0x3146, 0x3147, 0x3148, 0x314a, 0x314b, 0x314c, 0x314d, 0x314e 
        };

        string gRs232Use = string.Empty;
        /// <summary>
        /// This flag is set by the cargo PropertyChanged handler when Weight is reported, and
        /// cleared by the serial handler after it copies the weight into the text boxes.
        /// </summary>
        Boolean bChanged = false;
        Cargo cargo = new Cargo();
        /// <summary>
        /// This flag becomes true only after StartListening succeeds, so a failed start leaves it
        /// false and a later load tries again.
        /// </summary>
        Boolean readingPort = false;
        Boolean bChangeTruck = false;
        Boolean bPrint = true;
        string gStrCarrier = string.Empty;
        string gStrCustomer = string.Empty;
        string gStrProduct = string.Empty;
        string gStrDate = string.Empty;
        string gStrLot = string.Empty;
        string gStrTruck = string.Empty;
        string gSite = string.Empty;
        string gLblHeader = string.Empty;
        string gStrMerialFile = string.Empty;
        string gStrMerialFullPath = string.Empty;
        long m_lmageFileLength1 = 0;
        long m_lmageFileLength2 = 0;
        string strProduct = string.Empty;
        string gStrGubun = string.Empty;
        ShowBigCarrier bigCarrier = null;
        bool isShowBigLabel = false;
        bool existphoto = false;
        private System.ComponentModel.IContainer components = null;
        public string gStrItem;

        /// <summary>
        /// Fills dGvMtrl with the TB_Weight rows whose date text contains today's date in
        /// yyyy-MM-dd form, newest first. The date comes from DateTime.Now, so a row matches only
        /// when its date column holds that same text form.
        /// </summary>
        private void gridIncomingtLoad(string site, string sdate, string edate)
        {
            dGvMtrl.Rows.Clear();
            var dt = DateTime.Now;

            var date1 = dt.AddDays(0);
            string dat1 = date1.ToString("yyyy-MM-dd");

            string str = "SELECT date, supplier, item, label, weight, price, gubun FROM TB_Weight WHERE date LIKE '%' + @date + '%' ORDER BY date DESC, lot DESC, label DESC ";

            var cmd = new SqlCommand(str, Login.Conn);
            cmd = new SqlCommand(str, Login.Conn);
            cmd.Parameters.AddWithValue("@date", dat1);
            var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Each row has eight cells, so the grid needs at least eight columns. The seventh
                // cell is left blank, and gubun goes into the eighth.
                string[] arr = { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), string.Empty, reader[6].ToString() };
                dGvMtrl.Rows.Add(arr);
            }
            reader.Close();

        }

        /// <summary>
        /// Without a customer, every item in TB_Weight is summed regardless of the selection. With
        /// a customer, LIKE is used, so any wildcards in the arguments match as patterns. The two
        /// flags come from this version's callers; this body does not use them.
        /// </summary>
        private void gridItemsLoad(string customerName, string date, string lot, bool bFlag1, bool bFlag2)
        {
            try
            {
                // Returns before clearing when the warehouse grid is empty, so dGvItems keeps its
                // old rows in that case.
                if (dGvWarehouse.RowCount == 0)
                    return;

                dGvItems.Rows.Clear();

                int index = 0;
                string query = String.Empty;
                string targetDT = String.Empty;
                string targetCustomer = String.Empty;
                string targLot = String.Empty;

                if (string.IsNullOrWhiteSpace(customerName))
                {
                    // Substring(0, 10) throws when the first cell is shorter than ten characters.
                    // The catch below reports that exception in a message box.
                    targetCustomer = dGvWarehouse.Rows[index].Cells[0].FormattedValue.ToString().Substring(0, 10);
                    targetDT = dGvWarehouse.Rows[index].Cells[1].FormattedValue.ToString();
                    targLot = dGvWarehouse.Rows[index].Cells[2].FormattedValue.ToString();

                    // This query groups every TB_Weight row by item. The Korean aliases name the
                    // container count, the intake, the input and the stock columns.
                    query = "SELECT item, count(label) 용기, sum(CONVERT(int,weight)) 입고, sum(CONVERT(int,lotinweight)) 투입, sum(CONVERT(int,stock)) 재고 FROM TB_Weight GROUP BY item ";
                }
                else
                {
                    query = "SELECT item 입고품목, sum(CONVERT(int,weight)) 입고량 FROM TB_Weight WHERE supplier LIKE @customer AND SUBSTRING(date,0,11) = @date AND lot LIKE @lot GROUP BY item ";
                }

                SqlCommand cmd = new SqlCommand(query, Login.Conn);
                cmd = new SqlCommand(query, Login.Conn);
                if (!string.IsNullOrWhiteSpace(customerName))
                {
                    cmd.Parameters.AddWithValue("@customer", customerName);
                    // A null date or lot becomes an empty string, because AddWithValue with null
                    // would leave the parameter without a value.
                    cmd.Parameters.AddWithValue("@date", date ?? string.Empty);
                    cmd.Parameters.AddWithValue("@lot", lot ?? string.Empty);
                }
                System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    // The five values fill the five columns set up by gridItemsInit: item,
                    // container count, intake, input and stock.
                    String[] row = new String[] { rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString(), rdr[3].ToString(), rdr[4].ToString() };
                    dGvItems.Rows.Add(row);
                }
                rdr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Resets dGvItems to five named columns with fixed widths, alternating aqua rows, full-row
        /// selection and centered text. It must run before gridItemsLoad adds its five-cell rows.
        /// </summary>
        private void gridItemsInit()
        {
            dGvItems.Rows.Clear();

            dGvItems.ColumnCount = 5;
            dGvItems.Columns[0].Name = "입고품목";
            dGvItems.Columns[1].Name = "용기";
            dGvItems.Columns[2].Name = "입고량";
            dGvItems.Columns[3].Name = "투입량";
            dGvItems.Columns[4].Name = "재고량";

            dGvItems.Columns[0].Width = 350;
            dGvItems.Columns[1].Width = 60;
            dGvItems.Columns[2].Width = 80;
            dGvItems.Columns[3].Width = 80;
            dGvItems.Columns[4].Width = 80;


            dGvItems.AlternatingRowsDefaultCellStyle.BackColor = Color.Aqua;
            dGvItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGvItems.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGvItems.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void dGvWarehouse_Click(object sender, EventArgs e)
        {
            int clickedRow = -1;

            // With several rows selected, the row the loop visits last wins. The -1 start means
            // that no selection at all ends the handler.
            foreach (DataGridViewRow dataGridViewRow in dGvWarehouse.SelectedRows)
            {
                clickedRow = dataGridViewRow.Index;
            }

            if (clickedRow == -1)
                return;

            String targetDT = dGvWarehouse.Rows[clickedRow].Cells[0].FormattedValue.ToString().Substring(0, 10);
            String targCustomer = dGvWarehouse.Rows[clickedRow].Cells[1].FormattedValue.ToString();
            String targLot = dGvWarehouse.Rows[clickedRow].Cells[2].FormattedValue.ToString();

            // Only the lot is used here. It is passed with an empty item, so the labels grid is
            // filtered by lot.
            gridLabelsLoad(targLot, string.Empty);
        }

        private void dGvItems_Click(object sender, EventArgs e)
        {
            int clickedRow = -1;

            foreach (DataGridViewRow dataGridViewRow in dGvItems.SelectedRows)
            {
                clickedRow = dataGridViewRow.Index;
            }

            if (clickedRow == -1)
                return;

            String itemName = dGvItems.Rows[clickedRow].Cells[0].FormattedValue.ToString();


            foreach (DataGridViewRow dataGridViewRow in dGvItems.SelectedRows)
            {
                clickedRow = dataGridViewRow.Index;
            }
            // This is the counterpart of the warehouse click: the item name is passed with an
            // empty lot.
            gridLabelsLoad(string.Empty, itemName);
        }

        private void dGvLabels_Click(object sender, EventArgs e)
        {
            // The query below needs an open connection, so a closed Login.Conn is reopened first.
            if (Login.Conn.State == ConnectionState.Closed)
            {
                Login.Conn.Open();
            }

            int clickedRow = -1;

            foreach (DataGridViewRow dataGridViewRow in dGvLabels.SelectedRows)
            {
                clickedRow = dataGridViewRow.Index;
            }

            if (clickedRow == -1)
                return;

            String label = dGvLabels.Rows[clickedRow].Cells[1].FormattedValue.ToString();

            try
            {
                // ISNULL turns a NULL photo into an empty value, so a row without a photo gives an
                // empty array rather than a null one.
                string sql = "select ISNULL(photo,'') from TB_Weight where label = @ID";
                SqlCommand command = new SqlCommand(sql, Login.Conn);
                command.Parameters.Add("@ID", SqlDbType.VarChar, 50);
                command.Parameters["@ID"].Value = label;

                byte[] buf = (byte[])command.ExecuteScalar();

                // An empty result, or one exactly 12 bytes long, counts as no photo. In that case
                // nophoto.jpg is loaded from the working directory and existphoto is left as it
                // was.
                if (buf.Length == 12 || buf.Length == 0)
                {
                    pictureBox1.Load("nophoto.jpg");
                    pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

                    return;
                }
                // Setting this flag lets pictureBox1_Click open the enlarged view for this photo.
                this.existphoto = true;
                Bitmap image1;
                using (MemoryStream mStream = new MemoryStream(buf))
                {
                    image1 = new Bitmap(mStream);
                }
                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                pictureBox1.Image = image1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens a ShowPhoto dialog with the displayed image. It also passes a folder and a file
        /// name built from the selected warehouse, item and label rows.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null)
                return;

            try
            {
                int clickedRow = -1;


                foreach (DataGridViewRow dataGridViewRow in dGvWarehouse.SelectedRows)
                {
                    clickedRow = dataGridViewRow.Index;
                }
                if (clickedRow == -1)
                    return;

                String targetDT = dGvWarehouse.Rows[clickedRow].Cells[0].FormattedValue.ToString().Substring(0, 10);
                String targCustomer = dGvWarehouse.Rows[clickedRow].Cells[1].FormattedValue.ToString();
                String targLot = dGvWarehouse.Rows[clickedRow].Cells[2].FormattedValue.ToString();

                foreach (DataGridViewRow dataGridViewRow in dGvItems.SelectedRows)
                {
                    clickedRow = dataGridViewRow.Index;
                }
                if (clickedRow == -1)
                    return;
                String targItem = dGvItems.Rows[clickedRow].Cells[0].FormattedValue.ToString();

                foreach (DataGridViewRow dataGridViewRow in dGvLabels.SelectedRows)
                {
                    clickedRow = dataGridViewRow.Index;
                }
                if (clickedRow == -1)
                    return;

                // Without a photo loaded from the database, clicking the placeholder image does
                // nothing.
                if (!this.existphoto)
                    return;

                String targLabel = dGvLabels.Rows[clickedRow].Cells[0].FormattedValue.ToString();
                String targWeight = dGvLabels.Rows[clickedRow].Cells[1].FormattedValue.ToString();


                // The file path is C:\DRATARA\<customer>\<yyyy-MM-dd>\, and the file name is
                // lot_label_item_weightKg.png. These values come from cells that may hold
                // characters a file name cannot contain.
                string targetFilePath = @"C:\DRATARA\" + targCustomer + @"\" + targetDT + @"\";
                string targetFileName = targLot + "_" + targLabel + "_" + targItem + "_" + targWeight + "Kg.png";


                // ShowPhoto receives the target path and name along with the image. The image
                // comes straight from pictureBox1, not from disk.
                ShowPhoto showphoto = new ShowPhoto(targetFilePath, targetFileName);
                showphoto.punchPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                showphoto.punchPhoto.Image = pictureBox1.Image;
                showphoto.setTitle("계근 사진");
                showphoto.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sends the picked range to gridWarehouseLoad as yyyy-MM-dd strings.
        /// </summary>
        private void btnSearchByDate_Click(object sender, EventArgs e)
        {
            string startDT;
            string endDT;

            DateTime tmp = dTPStart.Value;
            startDT = tmp.ToString("yyyy-MM-dd");

            tmp = dTPEnd.Value;
            // The end is one day after the picked end date. For example, picking the 5th as the
            // end sends the 6th.
            tmp = tmp.AddDays(1);
            endDT = tmp.ToString("yyyy-MM-dd");

            gridWarehouseLoad(Login.gStrSite, startDT, endDT, string.Empty);
        }

        private void btnPaintChart_Click(object sender, EventArgs e)
        {
            // The older form drew the intake chart into chart1 and dGvWeight. This version has
            // neither control (panel3 is hidden), so there is nothing to draw into.
        }

        /// <summary>
        /// Returns the Text of the checked RadioButton directly inside gBx, or an empty string when
        /// none is checked. If more than one is checked, the last one found wins.
        /// </summary>
        private string GetRadio(GroupBox gBx)
        {

            string gstr = string.Empty;
            foreach (RadioButton r in new GroupBox[] { gBx }.SelectMany(g => g.Controls.OfType<RadioButton>().Where(r => r.Checked)))
            {
                gstr = r.Text;
            }
            return gstr;
        }

		/// <summary>
		/// Turns a string into space-separated decimal code points so names can be matched one jamo
		/// at a time. Each Hangul syllable is split into its initial, vowel and final jamo; a space
		/// is dropped, and any other character gives its own code.
		/// </summary>
		private string ProcessHangul(string str)
		{

			//"ㄱ…ㅎ" : 12593 …12622
			//"ㅏ…ㅣ" : 12623 …12643
			//"가"  : 44032
			//"힣"  : 55203
			int f, m, l;
			string rStr = "";

			for (int i = 0; i < str.Length; i++)
			{
				// The first range covers the compatibility jamo and the second covers the
				// precomposed syllables. A lone jamo gives negative indexes below, so it falls
				// through to its own code point.
				if ((str[i] >= (char)12593 && str[i] <= (char)12686) || (str[i] >= (char)44032 && str[i] <= (char)55203))
				{
					// A syllable is 44032 + (initial × 21 + vowel) × 28 + final. For example, 가
					// (44032) gives f = 0, m = 0 and l = 0, and the output is "12593 12623 ". The
					// initial comes from the first group and the vowel from the middle group, and
					// no final is added.
					f = str[i] - 44032;
					f /= 21 * 28;
					m = str[i] - 44032;
					m %= 21 * 28;
					m /= 28;
					l = str[i] - 44032;
					l %= 28;

					if (f >= 0 && f <= 18)
					{
						rStr += firstGroup[f].ToString() + " ";
					}
					else
					{
						// For a lone jamo, such as ㄱ (12593), f is negative. Its own code is
						// appended, so it is written as "12593 ", the same as the initial of 가.
						rStr += Convert.ToInt32(str[i]).ToString() + " ";
					}
					if (m >= 0 && m <= 20)
						rStr += middleGroup[m].ToString() + " ";
					// l = 0 means the syllable has no final consonant, so nothing is appended for
					// it.
					if (l > 0 && l <= 27)
						rStr += lastGroup[l].ToString() + " ";
				}
				else if (!(str[i] == ' '))
				{
					rStr += Convert.ToInt32(str[i]).ToString() + " ";
				}
			}
			return rStr;
		}
		/// <summary>
		/// Copies the given rows into a new table that has the schema of their source table. It
		/// returns null when the array is empty, and callers must check for that.
		/// </summary>
		private DataTable ConvertDataTable(System.Data.DataRow[] dRows)
		{
			DataTable dtbl;
			if (dRows.Length != 0)
			{
				dtbl = dRows[0].Table.Clone();
			}
			else
				return null;

			foreach (System.Data.DataRow row in dRows)
			{
				DataRow addRow = dtbl.NewRow();
				// Cloning the ItemArray copies the values into a row that belongs to the new
				// table. A DataRow cannot be added to a second table.
				addRow.ItemArray = (object[])row.ItemArray.Clone();
				dtbl.Rows.Add(addRow);
			}

			return dtbl;
		}

		/// <summary>
		/// Runs StrSql on Login.Conn and returns the filled DataSet. On any error it returns the
		/// DataSet as it stands, which may be empty or partly filled.
		/// </summary>
		public static DataSet LoaderDataSet(string StrSql)
		{
			SqlDataAdapter sqlda = new SqlDataAdapter(StrSql,Login.Conn);
			DataSet ds = new DataSet();


			try
			{
				sqlda.Fill(ds);
				return (ds);
				
			}
			catch (Exception)
			{
				return (ds);
			}
			finally
			{
				sqlda.Dispose();
				// The return value was already taken before finally runs, so clearing the local
				// here does not change what the caller gets.
				ds = null;
			}
		}

		private void lbResult_MouseLeave(object sender, EventArgs e)
		{
			lbResult.Hide();
		}

		private void lbResult_Click(object sender, EventArgs e)
		{
			
			// A click on an entry behaves like Enter in the text box it serves. The KeyUp handler
			// is called directly with Keys.Enter, so controlListBox filters again on the chosen
			// text.
			if (lbResult.SelectedIndex >= 0)
			{
				if (whichTextBox == "S")
				{
					textSupplier.Text = lbResult.Text;
					textSupplier.Focus();
					textSupplier_KeyUp(textSupplier, new KeyEventArgs(Keys.Enter));
				}
				else
				{
					textItem.Text = lbResult.Text;
					textItem.Focus();
					textItem_KeyUp(textItem, new KeyEventArgs(Keys.Enter));
				}

			}
			

		}

		private void lbResult_KeyUp(object sender, KeyEventArgs e)
		{
			// Moving with Up or Down copies the highlighted entry into the text box. Return hides
			// the list and sends Enter back through the text box handler.
			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
			{
				if (lbResult.SelectedIndex >= 0)
				{
					if (whichTextBox == "S")
					{
						textSupplier.Text = lbResult.Text;
					}
					else
					{
						textItem.Text += lbResult.Text;
					}
				}
			}
			else if (e.KeyCode == Keys.Return)
			{
				lbResult.Hide();

				if (whichTextBox == "S")
				{
					textSupplier.Focus();
					textSupplier_KeyUp(textSupplier, new KeyEventArgs(Keys.Enter));
				}
				else
				{
					textItem.Focus();
					textItem_KeyUp(textItem, new KeyEventArgs(Keys.Enter));
				}
			}
		}

		/// <summary>
		/// Runs on every key release in the supplier box. It reloads the customer list with tag "S"
		/// before controlListBox filters it, so each keystroke queries TB_Customer.
		/// </summary>
		private void textSupplier_KeyUp(object sender, KeyEventArgs e)
		{
			string query = "SELECT customer FROM TB_Customer ORDER BY customer ";

			makeDataTable(query, "S");

			controlListBox(sender, e);
		}

		private void textItem_KeyUp(object sender, KeyEventArgs e)
		{
			// The name column is aliased to customer so that the item list uses the same display
			// column as the supplier list.
			string query = "SELECT DISTINCT name as customer FROM TB_Rawmtrl ORDER BY name ASC";
			makeDataTable(query, "I");

			controlListBox(sender, e);
		}

		/// <summary>
		/// Handles a key from a lookup text box. Down moves into the suggestion list, and any other
		/// key filters dt by what has been typed and shows or hides lbResult.
		/// </summary>
		private void controlListBox(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				if (lbResult.Items.Count > 0)
				{
					// Down selects the first suggestion and moves focus to lbResult. From there,
					// more arrow keys go to lbResult_KeyUp.
					lbResult.SelectedIndex = 0;
					if (whichTextBox == "S")
					{
						textSupplier.Text = lbResult.Text;
					}
					else
					{
						textItem.Text += lbResult.Text;
					}
					lbResult.Focus();
				}
			}
			else
			{
				string findText = string.Empty;

				if (whichTextBox == "S")
				{
					findText = textSupplier.Text.Trim();
				}
				else
				{
					findText = textItem.Text.Trim();
				}


				// A blank box clears the data source and hides the list, so no old suggestions
				// remain.
				if (findText == "")
				{
					lbResult.DataSource = null;
					lbResult.Hide();
				}
				else if (findText != "")
				{
					string mHangul = ProcessHangul(findText);
					// This is a prefix match on the Code column of dt, so it only works when Code
					// holds codes in the same space-separated form. Typing 가 gives "12593 12623 ",
					// which is a prefix of 강's sequence, and a lone ㄱ gives "12593 ", which is a
					// prefix of every name starting with that consonant.
					DataRow[] dRows = dt.Select("Code LIKE '" + mHangul + "%'");

					DataTable cDt = ConvertDataTable(dRows);

					if (cDt != null && cDt.Rows.Count > 0)
					{
						lbResult.DisplayMember = "customer";
						lbResult.ValueMember = "Code";
						lbResult.DataSource = cDt;
						// With no entry preselected, the list stays open while the user keeps
						// typing, and nothing is copied until Down or a click.
						lbResult.SelectedIndex = -1;
						lbResult.Show();
					}
					else
					{
						lbResult.DataSource = null;
						lbResult.Hide();
					}
				}
			}

		}

		#region COM PORT 데이터 수신

		/// <summary>
		/// Opens COM1 for the scale. It subscribes the data handler and the cargo weight
		/// notification before listening starts, so no early frame is missed.
		/// </summary>
		private void ComPortListening()
		{
			try
			{
				// start listening to serial port
				_spManager = new SerialPortManager();
				SerialSettings mySerialSettings = _spManager.CurrentSerialSettings;
				serialSettingsBindingSource.DataSource = mySerialSettings;

				mySerialSettings.PortName = "COM1";

				// The 충주 site uses 9600 baud, 8 data bits and no parity. Every other site uses
				// 2400 baud, 7 data bits and even parity, and all sites use one stop bit.
				if (gSite == "충주")
                {
					mySerialSettings.DataBits = 8;
					mySerialSettings.BaudRate = 9600;
					mySerialSettings.Parity = System.IO.Ports.Parity.None;
				}
				else
                {
					mySerialSettings.DataBits = 7;
					mySerialSettings.BaudRate = 2400;
					mySerialSettings.Parity = System.IO.Ports.Parity.Even;
				}

				mySerialSettings.StopBits = StopBits.One;

				_spManager.NewSerialDataRecieved += new EventHandler<SerialDataEventArgs>(_spManager_NewSerialDataRecieved);

				// This handler is attached only here. The load guard on readingPort keeps it from
				// being added twice. FormClosing is wired in AlfaOmega.Designer.Finish.cs.
				cargo.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(
				(sp, e) =>
				{
					if (e.PropertyName == "Weight")
					{
						bChanged = true;

					}
				});

				_spManager.StartListening();
				readingPort = true;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Handles one chunk of serial data on the UI thread. A 14-character frame containing
		/// "ST,GS" carries a seven-character weight starting at index 7.
		/// </summary>
		private void _spManager_NewSerialDataRecieved(object sender, SerialDataEventArgs e)
		{
			if (this.InvokeRequired)
			{
				// Using this.Invoke causes deadlock when closing serial port, and BeginInvoke is good practice anyway.
				this.BeginInvoke(new EventHandler<SerialDataEventArgs>(_spManager_NewSerialDataRecieved), new object[] { sender, e });
				return;
			}

			int MaxTextLength = 200; // maximum text length in text box
			// This keeps tbData down to its last 200 characters.
			if (tbData.TextLength > MaxTextLength)
				tbData.Text = tbData.Text.Remove(0, tbData.TextLength - MaxTextLength);

			// send it to text box
			var ab = System.Text.Encoding.ASCII.GetString(e.Data);

			if (string.IsNullOrWhiteSpace(ab))
			{
				return;
			}

			if (ab.Length == 14 && ab.Contains("ST,GS"))
			{
				// Assigning cargo.Weight first gives the PropertyChanged handler a chance to set
				// bChanged, and the text boxes below update only when it has.
				cargo.Weight = ab.Substring(7, 7);
				if (bChanged)
				{
					// int.Parse drops leading zeros, so "0012340" becomes "12340". Text that is
					// not an integer makes it throw. When cb_Manual is checked, only the outgoing
					// weight is overwritten.
					if (!cb_Manual.Checked) txtInWeight.Text = int.Parse(ab.Substring(7, 7)).ToString();
					txtOutWeight.Text = int.Parse(ab.Substring(7, 7)).ToString();
					bChanged = false;
				}
			}
		}

        #endregion
        #region VLC Controller


        /// <summary>
        /// Looks for libvlc.dll in the 32-bit VLC folder. If it is missing, the user either opens
        /// the installer download or gets a message, and then the process is killed. The caller
        /// never continues without VLC in that case.
        /// </summary>
        public void CheckIfInstalled()
		{
			if (System.IO.File.Exists(@"C:\Program Files (x86)\VideoLAN\VLC\libvlc.dll") == false)
			{
				DialogResult result1 = MessageBox.Show("VLC installation was not detected. Do you want to install VLC now?", "VLC is missing", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result1 == DialogResult.Yes)
				{
					Process.Start("https://get.videolan.org/vlc/3.0.21/win32/vlc-3.0.21-win32.exe");
					Process.GetCurrentProcess().Kill();
				}
				else if (result1 == DialogResult.No)
				{
					MessageBox.Show("Application can't work without VLC installed.", "Bye", MessageBoxButtons.OK, MessageBoxIcon.Information);
					Process.GetCurrentProcess().Kill();
				}
			}
		}

		#endregion
		private void ListWareHouse_Load(object sender, EventArgs e)
		{
			// Config파일 불러오기
			// [사이트, 로그인가능 권한, 포트, RTSP IN, RTSP OUT, LABEL 관련]
			// [SITE, ROLE, RS232USE, PORT,     PORT,     CAMERA,   CAMERA2,  LABEL_COMP]

			config.Load();
			gRs232Use = config.instance.RS232USE;
			gStrRole = config.instance.ROLE;
			gStrRtsp = config.instance.CAMERA;
			gStrRtsp2 = config.instance.CAMERA2;
			gSite = config.instance.SITE;

			// Labels get the header "I" at the 인천 site and "C" at every other site.
			gLblHeader = gSite == "인천" ? "I" : "C";

			output_RTSP1.Text = gStrRtsp;
			input_RTSP1.Text = gStrRtsp;
			config.Save();

			string date_from;
			string date_to;
			date_from = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
			date_to = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

			gridIncomingInit();
			gridIncomingtLoad(Login.gStrSite, date_from, date_to);

			// This check comes before the VLC controls are used below, because the process ends
			// here if VLC is missing.
			CheckIfInstalled();

			VLCInput.Audio.IsMute = true;
			VLCInput2.Audio.IsMute = true;
            VLCOut1.Audio.IsMute = true;

			VLCInput.Audio.Volume = 0;
			VLCInput2.Audio.Volume = 0;
			VLCOut1.Audio.Volume = 0;

			VLCInput.Video.AspectRatio = "16:9";
			VLCInput2.Video.AspectRatio = "16:9";
			VLCOut1.Video.AspectRatio = "16:9";

			// Input cameras start for the 입고 role or the admin login. The output camera starts for
			// the 출하 role or the admin login.
			if (gStrRole == "입고" || Login.mng_id == "admin")
			{
				if (VLCInput.IsPlaying == false)
					vlcInputPlayerStart();

				if (VLCInput2.IsPlaying == false)
					vlcInputPlayerStart2();
			}

			if (gStrRole == "출하" || Login.mng_id == "admin")
			{
				vlcOutputPlayerStart();
			}

			// The serial port is tied to the role alone. An admin login with another role never
			// starts it, and the readingPort check stops a second start.
			if ((gStrRole == "입고" || gStrRole == "출하") && gRs232Use == "Y")
			{
				if (readingPort == false) ComPortListening();
			}

			// This needs cbStorage to have at least one item. Setting index 0 on an empty combo
			// box throws.
			cbStorage.SelectedIndex = 0;

		}

		/// <summary>
		/// Saves a 1920×1080 frame from the output camera under
		/// c:\Temp\&lt;customer&gt;\&lt;today&gt;\&lt;truck&gt;. The name is
		/// customer_product_carrier_date.png, where the date is the first ten characters of
		/// gStrDate with hyphens removed.
		/// </summary>
		private void button_TakeSnapshot_Click(object sender, EventArgs e)
		{
			string date_from;

			date_from = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");

			string strDir = @"c:\Temp\" + gStrCustomer + "\\" + date_from + "\\" + gStrTruck;

            // The folder is created even when no video is playing and no snapshot follows.
            if (!System.IO.Directory.Exists(strDir))
			{
				System.IO.Directory.CreateDirectory(strDir);
			}
			int iCarrier = 0;
			int.TryParse(gStrCarrier, out iCarrier);

			if (VLCOut1.IsPlaying)
			{
				try
				{
					// Substring(0, 10) throws when gStrDate is shorter than ten characters. That
					// exception is shown by the catch below, and no snapshot is taken.
					gStrMerialFile = gStrCustomer + "_" +
														gStrProduct + "_" +
														gStrCarrier + "_" +
														gStrDate.Substring(0, 10).Replace("-", "") + ".png";
					gStrMerialFullPath = strDir + "\\" + gStrMerialFile;
					VLCOut1.TakeSnapshot(gStrMerialFullPath, 1920, 1080);

				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "No no no", MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
				}
			}
			else
			{
				MessageBox.Show("You cannot take a snapshot if there is no video available.", "No no no", MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			}
		}
    }
}
