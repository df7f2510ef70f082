/*
 * Handles a warehouse form's barcode scans and its outbound camera stream. Keystrokes are gathered
 * in ProcessCmdKey until Enter arrives. They are then turned into a label code made of the site
 * header plus the scanned digits. That code is used to bring a matching station window to the
 * front and is written to the database through the shared static connection: the label's TB_Weight
 * row is marked as lotted in, and a TB_LotinHis copy is added the first time. The outbound camera
 * button restarts the VLC player on the typed RTSP address, and captureVLCPlayer3 saves a frame
 * from that player as a PNG named after the current carrier.
 */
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
		/// <summary>
		/// Shared by every instance through static storage. The scan handler runs its commands on
		/// it directly and never opens it, so it must already be open before the first scan
		/// arrives.
		/// </summary>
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

		/// <summary>
		/// With a null class name, FindWindow matches a top-level window by its title alone and
		/// returns IntPtr.Zero when none is found. The scan handler pairs it with
		/// SetForegroundWindow to raise the station program tied to the scanned code.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern IntPtr FindWindow(string IpClassName, string IpWindowName);
		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			char ch = (char)keyData;

			if (ch != '\r') _barcode += ch.ToString();
			if (ch == '\r')
			{
				// Only digits survive: the shift control character and any letters or punctuation
				// are dropped, and gLblHeader is prefixed. For example, with header "P" and keys
				// 1, 2, 3, Enter, _barcode becomes "P123".
				_barcode = gLblHeader + Regex.Replace(_barcode.Replace("\u0010", ""), "[^0-9]", "");
				///출고 시
				
				// A code with no digits is the site letter alone: the Enter is not a scan.
				if (_barcode == gLblHeader)
				{
					///공백
					return false;
				}
				else
				{
					

					IntPtr hWnd;

					// The first letter, which comes from the header, picks the station window to
					// raise. If no window has that title, FindWindow yields IntPtr.Zero and
					// nothing is raised, but the database update below runs either way.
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
					// Formatted as year-month-day with a 24-hour time and sent to the database as
					// a text parameter.
					date_now = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd HH:mm:ss");
					// Marks the scanned label as lotted in: its current weight is copied to
					// lotinweight, stock is cleared to '0' and process is set to 'S'. Parameters
					// keep the scanned text out of the SQL string.
					string query = "UPDATE TB_Weight SET lotinweight = weight, stock = '0', process = 'S', lotindate = @lotindate" + 
								   "  where label = @label";
					SqlCommand cmd = new SqlCommand(query, Conn);
					cmd.Parameters.AddWithValue("@lotindate", date_now);
					cmd.Parameters.AddWithValue("@label", _barcode);

					// Zero affected rows means no TB_Weight row has this label, so no history is
					// written for an unknown code.
					if (cmd.ExecuteNonQuery() > 0)
					{
						query = "SELECT COUNT(*) From TB_LotinHis WHERE label = @label ";
						cmd = new SqlCommand(query, Conn);
						cmd.Parameters.AddWithValue("@label", _barcode);

						var result = cmd.ExecuteScalar().ToString();

						// History is written only when none exists for the label. Scanning the
						// same label again refreshes TB_Weight but leaves the first TB_LotinHis
						// row in place and adds no duplicate.
						if (int.Parse(result.ToString()) == 0)
						{
							// Copies the row just updated, so the history receives the
							// lotinweight, stock and lotindate values set by the UPDATE above.
							query = "INSERT INTO TB_LotinHis (date, lot, label, supplier, item, weight, lotinweight, stock, price, site, lotindate) " +
										"SELECT date, lot, label, supplier, item, weight, lotinweight ,stock, price, site, lotindate FROM TB_Weight " +
										"WHERE label = @label";

							cmd = new SqlCommand(query, Conn);
							cmd.Parameters.AddWithValue("@label", _barcode);
							cmd.ExecuteNonQuery();
                        }

                    }
					// Clearing the buffer here lets the next scan start fresh instead of appending
					// to this code.
					_barcode = "";

					return true;
				}

			}

			// Keys other than Enter reach this call after being buffered, so normal typing in the
			// form's controls still works while a scan is collected.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void btnOutCamera_Click(object sender, EventArgs e)
		{
			// Stopping first ends the previous stream even when the new address is then rejected,
			// so the player does not keep showing an old camera.
			VLCOut1.Stop();

			// A blank or malformed address leaves the player stopped.
			Uri outputUri;
			if (!string.IsNullOrWhiteSpace(output_RTSP1.Text) && Uri.TryCreate(output_RTSP1.Text, UriKind.Absolute, out outputUri))
			{
				// The empty string passes no extra VLC options with the media.
				VLCOut1.SetMedia(outputUri, string.Empty);
				VLCOut1.Play();
			}
		}

		/// <summary>
		/// Saves the outbound player's current frame to c:\Temp as a 1920 by 1080 PNG named after
		/// gStrCarrier, and records the file name and full path in gStrMerialFile and
		/// gStrMerialFullPath. For example, carrier "57" gives 57.png, and capturing the same
		/// carrier again overwrites that file. When the player is not playing, a warning is shown
		/// and both fields keep their earlier values. If the snapshot throws, its message is shown
		/// after the fields have already been set.
		/// </summary>
		private void captureVLCPlayer3(string strPic)
		{
			//------ 이미지 파일로 캡쳐하는 부분

			string date_from;

			date_from = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");

			string strDir = @"c:\Temp\";
			// Creates the folder on first use so the snapshot has a directory to write into.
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

	}
}
