using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DirectShowLib;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using System.IO.Ports;
using System.Drawing.Imaging;

using Vlc.DotNet.Core;
using Vlc.DotNet.Forms;
using DRATARA;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;
using Newtonsoft.Json;
using System.Text.Json.Serialization;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Windows.Forms.DataVisualization.Charting;

namespace DORDENOR
{
	public partial class ListWareHouse : System.Windows.Forms.Form
	{
		private TextBox textBoxComment;
		private DataSet dataSetObj;
		private DataTable dt;
		
		private ColumnHeader columnHeader0;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private ColumnHeader columnHeader7;
		private ColumnHeader columnHeader11;
		private ColumnHeader columnHeader12;
		private ColumnHeader columnHeader13;
		private ColumnHeader columnHeader14;
		private ColumnHeader columnHeader15;
		private ColumnHeader columnHeader16;
		private BindingSource serialSettingsBindingSource;
		
		public static bool bPwUpdate = false;

		//0123	공통 comm port listener
		public const int ISerial = 0;
		public const int IParallel = 1;
		public const int IUsb = 2;
		public const int ILan = 3;
		public const int IBluetooth = 5;
		private SerialPortManager _spManager;

		private byte[] m_barrImg1;
		private byte[] m_barrImg2;

		public static string mng_id;
		public static SqlConnection Conn;
		public static string gStrSite;
		private System.Windows.Forms.TabPage tabPage13;
		private System.Windows.Forms.TabPage tabPage12;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.DataGridView dGvWeight;
		private System.Windows.Forms.DateTimePicker dTP5;
		private System.Windows.Forms.DateTimePicker dTP4;
		private System.Windows.Forms.Button btnPaintChart;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;

		private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button btnSaveAsPdf;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.PictureBox picLabel;
		private System.Windows.Forms.PictureBox picMaterial;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.DateTimePicker dateTimePicker3;
		private System.Windows.Forms.DateTimePicker dateTimePicker4;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.DataGridView dGvShipment;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.TextBox output_RTSP1;
		private System.Windows.Forms.TextBox inputMsg;
		private System.Windows.Forms.Button button_Connect;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox input_RTSP2;
		private System.Windows.Forms.Button button1;
		private VlcControl VLCOut1;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox txtOutDeduct;
		private System.Windows.Forms.TextBox txtTotal;
		private System.Windows.Forms.Button btnShowLabel;
		private System.Windows.Forms.Button btnTruck;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox textTruck;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox textCarrierHeader;
		private System.Windows.Forms.Button btnStorage;
		private System.Windows.Forms.Button btnProduct;
		private System.Windows.Forms.Button btnCustomer;
		private System.Windows.Forms.Button btnInit;
		private System.Windows.Forms.TextBox textProduct;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.TextBox textStorage;
		private System.Windows.Forms.TextBox textCarrier;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox txtOutWeight;
		private System.Windows.Forms.TextBox textCustomer;
		private System.Windows.Forms.TabPage tabPage10;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button btnSearchByDate;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.DateTimePicker dTPEnd;
		private System.Windows.Forms.DateTimePicker dTPStart;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.DataGridView dGvLabels;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.DataGridView dGvItems;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.DataGridView dGvWarehouse;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.Button btnReprint;
		private System.Windows.Forms.TextBox input_RTSP1;
		private System.Windows.Forms.TextBox tbxInDeduct;
		private System.Windows.Forms.TextBox textPrice;
		private System.Windows.Forms.TextBox tbData;
		private System.Windows.Forms.TextBox txtInWeight;
		private System.Windows.Forms.TextBox textItem;
		private System.Windows.Forms.TextBox textSupplier;
		private System.Windows.Forms.Button btnInRtsp;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.CheckBox cb_Manual;
		private System.Windows.Forms.Button btnOnlySave;
		private System.Windows.Forms.Button btnChangeCar;
		private System.Windows.Forms.ComboBox cbStorage;
		private System.Windows.Forms.Button btnAddItem;
		private System.Windows.Forms.Button btnAddSupplier;
		private System.Windows.Forms.DateTimePicker dTPWeight;
		private System.Windows.Forms.Button btnEnd;
		private System.Windows.Forms.Label label38;
		private VlcControl VLCInput;
		private System.Windows.Forms.Button btnWeightSave;
		private System.Windows.Forms.DataGridView dGvMtrl;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Button btnItem;

		private System.Windows.Forms.Button btnSupplier;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridView dGvLotIn;
		private System.Windows.Forms.Button btnLotin;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridView dGvbyItem;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DataGridView dGvLotinHis;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.Button btnSup;
		private System.Windows.Forms.Button btnDelIn;
		private System.Windows.Forms.Button btnForward;
		private System.Windows.Forms.Button btnForwarding;
		private System.Windows.Forms.TextBox textForwarding;
		private System.Windows.Forms.Button btnSaveFor;
		private System.Windows.Forms.TextBox txtboxLabel;

		private System.Windows.Forms.Label lblLabelKeyIn;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DataGridView dGvForwarding;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Label label6;
		private DataGridView dGvProducts;
		private TextBox tBxProductWeight;
		private DateTimePicker dTPProduct;
		private Label label7;
		private Label label8;
		private Label label9;
		private TextBox tBxProductSpec;
		private TextBox tBxProductWareHouse;
		private Label label22;
		private TextBox tBxProduct;
		private Label label23;
		private GroupBox gBxProductGubun;
		private RadioButton radioBan;
		private RadioButton radioWan;
		private TextBox tBxProductLabel;
		private Label label24;
		private TextBox tBxProductPrice;
		private Label label41;
		private Button btnSaveProducts;
		private Button btnEditProducts;
		private Button btnDelProducts;
		private Button btnProductInit;
		private Button btnAllWeight;
		private Button btnProductShip;
		private Button btnProductShipHis;
		private Label label42;
		private Label label44;
		private Button button8;
		private TextBox tBxCustomer;
		private Button btnSelCustomer;
		private Button btnAddProduct;
		private TabPage tabPage1;
		private Label label45;
		private RichTextBox richTextBox2;
		private RichTextBox richTextBox1;
		private RichTextBox richTextBox3;
		private TextBox textBox2;
		private TextBox textBox5;
		private TextBox textBox4;
		private TextBox textBox3;
		private DataGridView dGvMtrlProduct;
		private TabPage tabPage2;
		private DataGridView dGvMrtlCat;
		private Button btnCatDel;
		private Button btnCatUpdate;
		private Button btnCatReg;
		private TextBox textMtrlCat;
		private TextBox tBxUnit1;
		private TextBox tBxSpec1;
		private TextBox tBxName1;
		private Label label48;
		private Label label47;
		private Label label46;
		private Label label43;
		private Button btnRegProd1;
		private Button btnDelProd1;
		private Button btnUpdProd1;
		private GroupBox gBxGubun1;
		private RadioButton radioButton4;
		private RadioButton radioButton5;
		private RadioButton radioButton6;
		private TextBox tBxCat1;
		private Button btnInit100;
		private Label label49;
		private Label label50;
		private TextBox tBxPrice1;
		private Button btnSelProd;
		private Label label4;
		private DataGridView dGvAllCus;
		private Label label11;
		private Button btnCusDel;
		private Button btnCusUpd;
		private Button btnCusAdd;
		private Label label51;
		private TextBox tBxCusName;
		private GroupBox gBxCusGubun;
		private RadioButton radioButton7;
		private RadioButton radioButton8;
		private Label label52;
		private Label label53;
		private TextBox tBxCusBoss;
		private Button btnCusInit;
		private Label label55;
		private Label label54;
		private Button btnReport;
		private VlcControl VLCInput2;

		[DllImport("user32.dll")]
		private static extern IntPtr FindWindow(string IpClassName, string IpWindowName);
		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// Collects keystrokes from the barcode scanner into _barcode until a carriage return
		/// arrives. Keys before Enter fall through to base handling, so they still reach the
		/// focused control; Enter with a non-empty code is consumed (returns true).
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			char ch = (char)keyData;

			if (ch != '\r') _barcode += ch.ToString();
			if (ch == '\r')
			{
				// The scanned text is reduced to its digits, with 0x10 characters stripped first,
				// and then prefixed with the site letter from gLblHeader. Example: on a site where
				// gLblHeader is "I", a scan of "ab12-34" becomes "I1234".
				_barcode = gLblHeader + Regex.Replace(_barcode.Replace("\u0010", ""), "[^0-9]", "");
				///출고 시
				
				if (String.IsNullOrWhiteSpace(_barcode))
				{
					///공백
					return false;
				}
				else
				{
					

					IntPtr hWnd;

					// Because gLblHeader is always prepended and it is only ever "I" or "C", a
					// first character of "P", "W" or "D" cannot occur once the code has run
					// through the line above. The window switches below depend on that prefix.
					if (_barcode.Substring(0, 1) == "P")
					{
						// 검사대
						hWnd = FindWindow(null, "검사대");
						if (!hWnd.Equals(IntPtr.Zero))
						{
							SetForegroundWindow(hWnd);
						}
					}
					else if (_barcode.Substring(0, 1) == "W")
					{
						// 해체대
						hWnd = FindWindow(null, "해체대");
						if (!hWnd.Equals(IntPtr.Zero))
						{
							SetForegroundWindow(hWnd);
						}
					}
					else if (_barcode.Trim() == "E001")
					{
						// 해체대
						hWnd = FindWindow(null, "해체대");
						if (!hWnd.Equals(IntPtr.Zero))
						{
							SetForegroundWindow(hWnd);
						}
					}
					else if (_barcode.Substring(0, 1) == "D")
					{
						// 보안실
						hWnd = FindWindow(null, "보안실");
						if (!hWnd.Equals(IntPtr.Zero))
						{
							SetForegroundWindow(hWnd);
						}
					}
					
					string date_now;
					date_now = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd HH:mm:ss");
					// Marks the label as lotted in. The current weight is copied into lotinweight,
					// stock is zeroed, process is set to 'S' and the timestamp is stamped. It runs
					// on the shared static connection, which must already be open.
					string query = "UPDATE TB_Weight SET lotinweight = weight, stock = '0', process = 'S', lotindate = @lotindate" + 
								   "  where label = @label";
					SqlCommand cmd = new SqlCommand(query, Conn);
					cmd.Parameters.AddWithValue("@lotindate", date_now);
					cmd.Parameters.AddWithValue("@label", _barcode);

					// The history insert only happens when an existing TB_Weight row matched the
					// label. This stops unknown labels from creating orphan history rows.
					if (cmd.ExecuteNonQuery() > 0)
					{
						query = "SELECT COUNT(*) From TB_LotinHis WHERE label = @label ";
						cmd = new SqlCommand(query, Conn);
						cmd.Parameters.AddWithValue("@label", _barcode);

						var result = cmd.ExecuteScalar().ToString();

						// A label is copied into TB_LotinHis at most once. Rescanning the same
						// label still refreshes TB_Weight, but it adds no duplicate history row.
						if (int.Parse(result.ToString()) == 0)
						{
							query = "INSERT INTO TB_LotinHis (date, lot, label, supplier, item, weight, lotinweight, stock, price, site, lotindate) " +
										"SELECT date, lot, label, supplier, item, weight, lotinweight ,stock, price, site, lotindate FROM TB_Weight " +
										"WHERE label = @label";

							cmd = new SqlCommand(query, Conn);
							cmd.Parameters.AddWithValue("@label", _barcode);
							cmd.ExecuteNonQuery();
                        }

                    }
					// The buffer must be cleared after every completed scan, or the next code
					// would be appended to this one.
					_barcode = "";

					return true;
				}

			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Builds a search key from Hangul by splitting each syllable into jamo indices: initial =
		/// (c-44032)/588, medial = (c-44032)%588/28, final = (c-44032)%28. Example: 가 (44032) gives
		/// f=0, m=0, l=0, so only the initial and medial groups are appended. Every other character
		/// except a space is emitted as its decimal code. Each token is followed by a space so that
		/// prefix matching with LIKE lines up on whole tokens.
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
				// Standalone compatibility jamo (12593 and up) fall into this branch as well. For
				// them f is negative, so the else below emits the raw code, and m and l are
				// computed from a negative base.
				if ((str[i] >= (char)12593 && str[i] <= (char)12686) || (str[i] >= (char)44032 && str[i] <= (char)55203))
				{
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
						rStr += Convert.ToInt32(str[i]).ToString() + " ";
					}
					if (m >= 0 && m <= 20)
						rStr += middleGroup[m].ToString() + " ";
					// A final index of 0 means the syllable has no final consonant, so nothing is
					// appended for it.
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
		/// Copies the matched rows into a new table with the same schema, so the list box can bind
		/// to it. Returns null rather than an empty table when there are no rows, and callers must
		/// check for null.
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
				addRow.ItemArray = (object[])row.ItemArray.Clone();
				dtbl.Rows.Add(addRow);
			}

			return dtbl;
		}

		/// <summary>
		/// Runs StrSql against the shared connection. Any fill error is swallowed, and in that case
		/// the returned DataSet may be empty or only partly filled, with no sign that the query
		/// failed.
		/// </summary>
		public static DataSet LoaderDataSet(string StrSql)
		{
			SqlDataAdapter sqlda = new SqlDataAdapter(StrSql,Conn);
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
				ds = null;
			}
		}

		private void lbResult_MouseLeave(object sender, EventArgs e)
		{
			lbResult.Hide();
		}

		private void lbResult_Click(object sender, EventArgs e)
		{
			
			if (lbResult.SelectedIndex >= 0)
			{
				if (whichTextBox == "S")
				{
					textSupplier.Text = lbResult.Text;
					textSupplier.Focus();
					// A synthetic Enter is fed back into the KeyUp handler. This refreshes the
					// suggestion list for the chosen text without taking the Down-arrow path.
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
						// The item box appends the selection instead of replacing it, unlike the
						// supplier box, so repeated arrow moves add more text.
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
		/// The customer list is reloaded on every key release. makeDataTable is expected to fill dt
		/// with a Code column that controlListBox filters on.
		/// </summary>
		private void textSupplier_KeyUp(object sender, KeyEventArgs e)
		{
			string query = "SELECT customer FROM TB_Customer ORDER BY customer ";

			makeDataTable(query, "S");

			controlListBox(sender, e);
		}

		private void textItem_KeyUp(object sender, KeyEventArgs e)
		{
			string query = "SELECT DISTINCT name as customer FROM TB_Rawmtrl ORDER BY name ASC";
			makeDataTable(query, "I");

			controlListBox(sender, e);
		}

		/// <summary>
		/// Pressing Down moves focus into the suggestion list and selects the first entry. Any
		/// other key refilters dt by the Hangul-decomposed prefix of the current text. Empty text
		/// hides the list.
		/// </summary>
		private void controlListBox(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				if (lbResult.Items.Count > 0)
				{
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


				if (findText == "")
				{
					lbResult.DataSource = null;
					lbResult.Hide();
				}
				else if (findText != "")
				{
					string mHangul = ProcessHangul(findText);
					// The key is inserted straight into the filter expression. Decomposed output
					// contains only digits, spaces and jamo, which keeps the expression
					// well-formed for typical input.
					DataRow[] dRows = dt.Select("Code LIKE '" + mHangul + "%'");

					DataTable cDt = ConvertDataTable(dRows);

					if (cDt != null && cDt.Rows.Count > 0)
					{
						lbResult.DisplayMember = "customer";
						lbResult.ValueMember = "Code";
						lbResult.DataSource = cDt;
						// Clears the default selection, so that binding the list does not
						// immediately pick the first match.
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
		/// The serial format is chosen per site: the site "충주" uses 8N1 at 9600 baud, and all other
		/// sites use 7E1 at 2400 baud. The port is always COM1.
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

				// These handlers are attached only here. The load guard on readingPort keeps them
				// from being added twice.
				this.FormClosing += new FormClosingEventHandler(this.ListWareHouse_FormClosing);
				cargo.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(
				(sp, e) =>
				{
					// Only a change to Weight arms bChanged. The serial handler then copies the
					// reading into the text boxes once and disarms it, so an unchanged weight does
					// not overwrite values edited by the user.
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

		private void _spManager_NewSerialDataRecieved(object sender, SerialDataEventArgs e)
		{
			if (this.InvokeRequired)
			{
				// Using this.Invoke causes deadlock when closing serial port, and BeginInvoke is good practice anyway.
				this.BeginInvoke(new EventHandler<SerialDataEventArgs>(_spManager_NewSerialDataRecieved), new object[] { sender, e });
				return;
			}

			int MaxTextLength = 200; // maximum text length in text box
			// Caps the text box at 200 characters by trimming the oldest text from the front.
			if (tbData.TextLength > MaxTextLength)
				tbData.Text = tbData.Text.Remove(0, tbData.TextLength - MaxTextLength);

			// send it to text box
			var ab = System.Text.Encoding.ASCII.GetString(e.Data);

			if (string.IsNullOrWhiteSpace(ab))
			{
				return;
			}

			// A scale frame is accepted only when it is exactly 14 characters and contains
			// "ST,GS". The 7 characters from index 7 are the weight field. int.Parse throws if
			// that field holds anything other than an optional sign and digits.
			if (ab.Length == 14 && ab.Contains("ST,GS"))
			{
				cargo.Weight = ab.Substring(7, 7);
				if (bChanged)
				{
					// When manual mode is checked, the inbound weight field is left to the user,
					// but the outbound field still follows the scale.
					if (!cb_Manual.Checked) txtInWeight.Text = int.Parse(ab.Substring(7, 7)).ToString();
					txtOutWeight.Text = int.Parse(ab.Substring(7, 7)).ToString();
					bChanged = false;
				}
			}
		}

        #endregion
        #region VLC Controller


        /// <summary>
        /// Only a 32-bit VLC under Program Files (x86) is detected. Either answer to the prompt
        /// ends the process, so the form never continues without libvlc.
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

			// Every site other than "인천" gets the "C" prefix, and this prefix is put in front of
			// every scanned barcode.
			gLblHeader = gSite == "인천" ? "I" : "C";

			output_RTSP1.Text = gStrRtsp;
			input_RTSP1.Text = gStrRtsp;
			config.Save();

			comboBox1.SelectedItem = Login.gStrSite;

			string date_from;
			string date_to;
			date_from = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
			date_to = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

			gridIncomingInit();
			gridIncomingtLoad(Login.gStrSite, date_from, date_to);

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

			// The admin user starts every camera regardless of role. The inbound players start
			// only if they are not already playing.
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

			// The serial listener starts only for the inbound or shipping roles, with RS232
			// enabled, and only once.
			if ((gStrRole == "입고" || gStrRole == "출하") && gRs232Use == "Y")
			{
				if (readingPort == false) ComPortListening();
			}

			cbStorage.SelectedIndex = 0;

		}

		private void btnOutCamera_Click(object sender, EventArgs e)
		{
			VLCOut1.Stop();

			if (!string.IsNullOrWhiteSpace(output_RTSP1.Text))
			{
				// new Uri throws on a string that is not a valid absolute URI. Only blank input is
				// filtered out before this call.
				VLCOut1.SetMedia(new Uri(output_RTSP1.Text), string.Empty);
				VLCOut1.Play();
			}
		}

		private void captureVLCPlayer3(string strPic)
		{
			//------ 이미지 파일로 캡쳐하는 부분

			string date_from;

			date_from = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");

			string strDir = @"c:\Temp\";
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
					// The snapshot is named after the carrier and overwrites any earlier file for
					// the same carrier in c:\Temp.
					gStrMerialFile = gStrCarrier + ".png";
					gStrMerialFullPath = strDir + "\\" + gStrMerialFile;
					VLCOut1.TakeSnapshot(gStrMerialFullPath, 1920, 1080);

				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, "No no no", MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
				}
			}
			else
			{
				MessageBox.Show("You cannot take a snapshot if there is no video available.", "No no no", MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			}
		}

		private void button_TakeSnapshot_Click(object sender, EventArgs e)
		{
			string date_from;

			date_from = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");

			string strDir = @"c:\Temp\" + gStrCustomer + "\\" + date_from + "\\" + gStrTruck;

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
					// gStrDate must hold at least 10 characters, for example "2024-01-05 ...",
					// which gives "20240105". A shorter value makes Substring throw before the
					// catch can report it.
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
