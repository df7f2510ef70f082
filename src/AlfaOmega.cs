/*
 * Holds the state of a Windows Forms window: many tab pages of grids, date pickers, text boxes,
 * buttons, charts, video controls and a report viewer, each declared as an instance field.
 * Alongside the controls the class keeps a process-wide flag, an empty DataSet and DataTable
 * created with each instance, a serial port manager reference that starts null, five port-kind
 * constants and two image byte buffers. The constructor calls InitializeComponent first, then
 * replaces textBoxComment and turns on a transparent background in a fixed order. Two user32
 * imports let the class find a top-level window by class or title and bring it to the front.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.IO.Pipes;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// Public and static, so one value is shared by every AlfaOmega instance and by any class
        /// that reads or writes AlfaOmega.bPwUpdate, and it keeps that value for the life of the
        /// process. The explicit false is the default a bool field gets anyway.
        /// </summary>
        public static bool bPwUpdate = false;

        /// <summary>
        /// This field initializer creates a fresh, empty DataSet for every form instance. It runs
        /// before the constructor body, so the DataSet exists before InitializeComponent is called.
        /// </summary>
        DataSet dataSetObj = new DataSet();
        /// <summary>
        /// Created empty alongside dataSetObj, and nothing here adds it to that DataSet, so it has
        /// no columns or rows until code fills it. A DataTable can belong to only one DataSet at a
        /// time, so adding it to a second one throws ArgumentException.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Has no initializer, so it holds null until something assigns it; any member access
        /// through it before then throws NullReferenceException.
        /// </summary>
        SerialPortManager _spManager;
        /// <summary>
        /// These port-kind codes are compile-time constants, so other assemblies that use them get
        /// the numbers copied in when they compile. The values run 0, 1, 2, 3 and then 5, and no
        /// constant here has the value 4, so mapping them onto an array index or a dense range has
        /// to allow for that gap.
        /// </summary>
        public const int ISerial = 0; // 시리얼 포트
        public const int IParallel = 1; // 병렬 포트
        public const int IUsb = 2; // USB 포트
        public const int ILan = 3; // 랜 포트
        public const int IBluetooth = 5; // 블루투스 포트

        /// <summary>
        /// Two raw image buffers that are null until assigned. Arrays are reference types, so
        /// assigning one of these to another variable shares the same bytes, and a change made
        /// through either reference shows in both.
        /// </summary>
        private byte[] m_barrImg1;
        private byte[] m_barrImg2;

        /// <summary>
        /// Field initializers such as dataSetObj and dt run before this body, so both objects
        /// already exist when InitializeComponent is called.
        /// </summary>
        public AlfaOmega()
        {
            // Called first because the two steps after it depend on running later. The
            // textBoxComment assignment must overwrite whatever InitializeComponent stored in that
            // field, and the style must be on before the back color is set.
            this.InitializeComponent();
            // The new TextBox is not added to any Controls collection in this constructor, so it
            // has no parent here and is not displayed. If an earlier instance was stored in the
            // field and placed in a container, that instance stays there but can no longer be
            // reached through textBoxComment.
            textBoxComment = new TextBox();
            // Must come before the next line. Control rejects any BackColor with an alpha below
            // 255 by throwing ArgumentException unless SupportsTransparentBackColor is enabled,
            // and Color.Transparent has alpha 0.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // This assignment succeeds only because the style was enabled just above; swapping the
            // two lines would throw while the form is being constructed.
            this.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Declared below the constructor that assigns it. Field order within a C# class does not
        /// affect where a field can be used, so this placement changes nothing.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxComment;
        /// <summary>
        /// Twelve header objects for ListView columns. The numbers in their names are not
        /// consecutive, so a header's number tells nothing about its column position.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader0;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        /// <summary>
        /// A BindingSource sits between a data source and the controls bound to it, passing on
        /// current-position and list-change notifications. It has no initializer, so it is null
        /// until assigned.
        /// </summary>
        private System.Windows.Forms.BindingSource serialSettingsBindingSource;
        /// <summary>
        /// Several TabPage fields have Hangul identifiers, which C# accepts. Every reference to
        /// them must match the identifier exactly, character for character.
        /// </summary>
        private System.Windows.Forms.TabPage 기준정보품목;
        private System.Windows.Forms.TabPage 입고예정;
        private Label label35;
        private Label label16;
        private DataGridView dGvInvoice;
        private DateTimePicker dTPEnd1;
        private DateTimePicker dTPStart1;
        private Button btnPaintChart;
        private GroupBox groupBox1;
        /// <summary>
        /// RadioButtons placed in the same container are mutually exclusive, so checking one clears
        /// the others in that container. Which buttons turn each other off depends on where they
        /// are parented, not on the shared names or the nearby groupBox1 field.
        /// </summary>
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private TabPage 직출하내역;
        private Button btnRefresh;
        private Button btnSaveAsPdf;
        private Label label30;
        private Label label29;
        /// <summary>
        /// A PictureBox holds whatever Image is assigned to it. Assigning a new Image does not
        /// dispose the previous one, so the old bitmap's resources stay in use until that image is
        /// disposed elsewhere.
        /// </summary>
        private PictureBox picLabel;
        private PictureBox picMaterial;
        private Button btnFind;
        private Label label28;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker4;
        private Label label20;
        private DataGridView dGvShipment;
        private TabPage 직출하등록;
        private TextBox output_RTSP1;
        private TextBox inputMsg;
        private Button button_Connect;
        private Button btnClose;
        private Label label32;
        private Label label21;
        private GroupBox groupBox2;
        private TextBox input_RTSP2;
        private Button button1;
        /// <summary>
        /// VlcControl is written with its full namespace because Vlc.DotNet.Forms is not imported
        /// at the top. VLCOut1, VLCInput and VLCInput2 are three separate control instances, each
        /// with its own state.
        /// </summary>
        private Vlc.DotNet.Forms.VlcControl VLCOut1;
        private Label label17;
        private GroupBox groupBox3;
        private Label label39;
        private TextBox txtOutDeduct;
        private TextBox txtTotal;
        private Button btnShowLabel;
        private Button btnTruck;
        private Label label25;
        private TextBox textTruck;
        private Label label33;
        private TextBox textCarrierHeader;
        private Button btnStorage;
        private Button btnProduct;
        private Button btnCustomer;
        private Button btnInit;
        private TextBox textProduct;
        private Button btnSave;
        private TextBox textStorage;
        private TextBox textCarrier;
        private Label label26;
        private Label label27;
        private TextBox txtOutWeight;
        private TextBox textCustomer;
        private TabPage 제품등록;
        private TabPage 투입등록;
        private TabPage 입고내역;
        private Label label15;
        private Label label14;
        private Button btnSearchByDate;
        private Label label13;
        /// <summary>
        /// dTPStart and dTPEnd are independent pickers. A new picker starts at the current date and
        /// time, and Value keeps its time-of-day part even when only the date is shown, so
        /// comparing against Value and against Value.Date can give different results for the same
        /// day.
        /// </summary>
        private DateTimePicker dTPEnd;
        private DateTimePicker dTPStart;
        private PictureBox pictureBox1;
        private Label label12;
        /// <summary>
        /// Each DataGridView field starts null. Once a grid is created and given a DataSource, it
        /// shows whatever that source currently holds, so reassigning the source replaces the rows
        /// on display.
        /// </summary>
        private DataGridView dGvLabels;
        private Label label10;
        private DataGridView dGvItems;
        private Label label19;
        private DataGridView dGvWarehouse;
        private TabPage 입고등록;
        private Button btnReprint;
        private TextBox input_RTSP1;
        private TextBox tbxInDeduct;
        private TextBox textPrice;
        private TextBox tbData;
        private TextBox txtInWeight;
        private TextBox textItem;
        private TextBox textSupplier;
        private Button btnInRtsp;
        private Label label40;
        /// <summary>
        /// A CheckBox with default settings toggles on each click independently of every other
        /// control, so its Checked value must be read wherever it matters; checking it does not
        /// reach any other field on its own.
        /// </summary>
        private CheckBox cb_Manual;
        private Button btnOnlySave;

        private Button btnChangeCar;
        private ComboBox cbStorage;
        private Button btnAddItem;
        private Button btnAddSupplier;
        private Label label38;
        private Vlc.DotNet.Forms.VlcControl VLCInput;
        private Button btnWeightSave;
        private DataGridView dGvMtrl;
        private Label label37;
        private Label label34;
        private Button btnItem;
        private Button btnSupplier;
        /// <summary>
        /// A TabPage is shown only after it is added to a TabControl's TabPages collection. Adding
        /// a page that already sits in another TabControl moves it there instead of showing it in
        /// both.
        /// </summary>
        private TabControl tabControl;
        private Label label1;
        private DataGridView dGvLotIn;
        private Button btnLotin3;
        private Label label2;
        private DataGridView dGvbyDate;
        private Label label3;
        private DataGridView dGvLotinHis;
        private Button btnSup;
        private Button btnDelIn;

        private TextBox txtboxLabel;
        private Label label6;
        private DataGridView dGvProducts;
        private TextBox tBxCap;
        private DateTimePicker dTPProduct;
        private Label label7;
        private Label label8;
        private Label label9;
        private TextBox tBxAlLow;
        private TextBox tBxFe;
        private Label label22;
        private TextBox tBxPlot;
        private Label label23;
        private TextBox tBxAlHigh;
        private Label label24;
        private TextBox tBxZinc;
        private Label label41;
        private Button btnSaveProducts;
        private Button btnDelProducts;
        private Button btnProductInit;
        private Button btnAllWeight;

        private TabPage 대시보드;
        private DataGridView dGvMtrlProduct;
        private TabPage 기준정보고객;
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
        /// <summary>
        /// A second set of RadioButtons. As with radioButton1 to radioButton3, their mutual
        /// exclusion comes from the container they share, such as gBxGubun1, and not from their
        /// numbering.
        /// </summary>
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private TextBox tBxCat1;
        private Button btnInit100;
        private Label label49;
        private Label label50;
        private TextBox tBxPrice1;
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
        private Vlc.DotNet.Forms.VlcControl VLCInput2;
        private PictureBox pictureBox2;
        private Button btnBoard;
        private TextBox tBxOldVehicle;
        private Button btnVehicle;
        private Label label18;
        /// <summary>
        /// These Chart fields are independent objects, each holding its own series and chart areas,
        /// so data added to one chart never appears in another.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chartDay;
        private Button button11;
        private Button button10;
        private Button button9;
        private Button button12;
        private Button button14;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartMonth;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartWeek;
        private TabPage 원자재;
        private Label label31;
        private DataGridView dGvRmInventory;
        private TabPage 원자재직출하;
        private Button btnCancelDirShip;
        private Label label56;
        private DataGridView dGvRawMtrlOut;
        private Label label5;
        private DataGridView dGvByItems;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartProdMonth;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartProdWeek;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartProdDay;
        private Button btnInComeHis;
        private TextBox tBx12pidown;
        private TextBox tBx12piup;
        private Label label60;
        private Label label59;
        private Label label57;
        private TextBox tBxCurrentPLot;
        private Button btnCreateLot;
        private Button btnlotIn2;
        private Button btnlotIn1;
        private DataGridView dGvProductDetail;
        private TabPage 제품재고;
        private TextBox tBxProdCost;
        private Label label62;
        private Button btnMineral;
        private Label label63;
        private ComboBox cBxItem;
        private Button btnDelShip;
        private Button btnChageCus;
        private ComboBox cBxCust2;
        private Label label64;
        private TextBox tBx12pidrum;
        private Label label58;
        private DataGridView dGvProdHistory;
        private TabPage 제품등록2;
        private TabPage 제품재고2;
        private DataGridView dGvProductBDetail;
        private Button button6;
        private TextBox textBox1;
        private Button button20;
        private Button button21;
        private Button button22;

        private Button btnInitB;
        private Button btnEditB;
        private Button btnDelB;
        private Button btnRegB;
        private DateTimePicker dTPProductB;
        private Label label67;
        private Label label68;
        private DataGridView dGvProdBStock;
        private Label label70;
        private Label label71;
        private DataGridView dGvProdBHistory;
        private Label label72;
        private TextBox tBxBM2;
        private Label label73;
        private TextBox tBxBM1;
        private TextBox tBxBM5;
        private Label label74;
        private TextBox tBxBM4;
        private Label label75;
        private TextBox tBxBM3;
        private Label label76;
        private TextBox tBxDust;
        private Label label78;
        private Label label79;
        private TextBox tBxCU;
        private Label label80;
        private TextBox tBxAL;
        private TextBox tBxFeB;
        private Label label81;
        private TextBox tBxSep;
        private Label label82;
        private TextBox tBxMIX;
        private Label label83;
        private TextBox tBxBM6;
        private Label label77;
        /// <summary>
        /// Like every CheckBox here, chkBoxBattery is independent of the others. Code that reads
        /// several checkboxes together, such as cBxUse and cBxNonUse, can see all four checked and
        /// unchecked combinations, including both checked or both clear.
        /// </summary>
        private CheckBox chkBoxBattery;
        private TextBox textProdCostB;
        private Label label42;
        private Label label61;
        private DataGridView dGvProdStock2;
        private TabPage 제품출하;
        private Label label84;
        private DataGridView dGvShipmentNonBat;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartProdBStock;
        private Button btnAddShipCust;
        private TextBox tBxShipCustomer;
        private Button btnOutCust;
        private Button btnConfirmShip;
        private TabPage 제품출하2;
        private Label label89;
        private DataGridView dGbShipBat;
        private Button btnAddBatCus;
        private TextBox tBxBatCus;
        private Button btnSelBatCus;
        private Button btnShipBat;
        private DataGridView dGvStockBat;
        private Label label88;
        private Button btnInitTest;
        private Button btnSite;
        private Button btnSchSite;
        private Button btnRegProdSite;
        private Button btnChangeSite;
        private Button btnMrtlStore;
        private Button btnStockSite;
        private Button btnShipSite;
        private Button btnRegBatSite;
        private Button btnBatStockSite;
        private Button btnBatShipSite;

        private DateTimePicker dTPLotIn;
        private DateTimePicker dTPShipDate;
        private Label label87;
        private DateTimePicker dTPBatShipDate;
        private Label label90;
        private Label label91;
        private Label label92;
        private TextBox tBxLabelHeader;
        private Button btnUse;
        private Button btnNonUse;
        private Button btnInquiry;
        /// <summary>
        /// cBxNonUse and cBxUse are plain CheckBoxes, not RadioButtons, so nothing in the controls
        /// themselves prevents both from being checked or both from being cleared at once.
        /// </summary>
        private CheckBox cBxNonUse;
        private CheckBox cBxUse;
        private Button btnUsage10;
        private TabPage 생산현황;
        private Label label93;
        private DataGridView dGvRpt;
        private Label label94;
        private DataGridView dGvRptItems;
        private Label label95;
        private DataGridView dGvRptCus;
        private DataGridView dGvRptProdRaw;
        private Label label96;
        private DataGridView dGvRptProd;
        private Label label97;
        private Label label99;
        private DataGridView dGvRptShip;
        private Label label98;
        private DataGridView dGvRptProdStock;
        private Label label100;
        private DataGridView dGvRptProdRawStock;
        private Button btnTotalMrtl;
        private Label label45;
        private DataGridView dGvProductB;
        private TabPage 출하사진;
        private Label label101;
        private DataGridView dgvShipList;
        /// <summary>
        /// The type comes from the Microsoft.Reporting.WinForms import at the top. BatteryShipment
        /// is the only ReportViewer field in the class.
        /// </summary>
        private ReportViewer BatteryShipment;
        /// <summary>
        /// Six DataGridViewTextBoxColumn objects. A column can belong to only one DataGridView at a
        /// time, so adding one of them to a second grid throws InvalidOperationException until it
        /// is removed from the first.
        /// </summary>
        private DataGridViewTextBoxColumn 고객명;
        private DataGridViewTextBoxColumn 날짜;
        private DataGridViewTextBoxColumn 제품명;
        private DataGridViewTextBoxColumn 트럭_컨테이너;
        private DataGridViewTextBoxColumn BAG;
        private DataGridViewTextBoxColumn 출하량;
        /// <summary>
        /// Written with its full name because System.Threading.Timer is also in scope. This Timer
        /// raises Tick on the thread that runs the form's message loop, so a Tick handler can touch
        /// controls directly, but a slow handler blocks the user interface while it runs.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Declared with global:: so the type resolves to the framework's System.Windows.Forms even
        /// if a namespace inside DORDENOR has the same name. cBxHours and cBxBatProd below use the
        /// same qualification.
        /// </summary>
        private global::System.Windows.Forms.Button btnSaveToWord;
        private Button btnWeekProd;
        private Button btnDayProd;
        private Button btnProdDaily;
        private Label label102;
        private Label label103;
        private DataGridView dgvIvtryCus;
        private Button btnNonUse2;
        private Button btnUse2;
        /// <summary>
        /// A second pair of independent CheckBoxes with the same four possible combinations as
        /// cBxUse and cBxNonUse. Changing one pair does not affect the other.
        /// </summary>
        private CheckBox cBxNonUse2;
        private CheckBox cBxUse2;
        private Label label105;
        private Label label104;
        private Label label106;
        private Button btnTotalPeriod;
        private Button btn2025;
        private Button btn2024;
        private Button btnExcelCusIvty;
        private Button btnExcelItemsIvty;
        private CheckBox cBxDirectShip;
        private TextBox tBxDirectShip;
        private Button btnDirectShip;
        private TextBox tBxDirectPrice;
        private Label label107;
        private Label label108;
        private TabPage 차량계근;
        private Label lblWeight;
        private Button btnRefreshWeight;
        private Label label110;
        private Button btnDelWCert;
        private TextBox txtChungjuCust;
        private Button btnDownWCert;
        private Button btnSelWCus;
        private Button btnWCusCreate;
        private Label label111;
        private Button btnUploadWCert;
        private DataGridView dGvWeightCJ;
        private PictureBox pBxWeight;
        private TabPage 품위OQC;
        private ComboBox cbxOQC;
        private Label label109;
        private Button btnOCQExcel;
        private Button btnOQC;
        private Label label112;
        private DateTimePicker dTpOQC2;
        private DateTimePicker dTpOQC1;
        private DataGridView dGvOQC;
        private Button btnDirectSite;
        private Button button24;

        private Label label113;
        private Button btnSearchDate;
        private Label label114;
        private DateTimePicker dTpDirect2;
        private DateTimePicker dTpDirect1;
        private Label label115;
        private DataGridView dGvDirectCarrier;
        private DataGridView dGvDirect;
        private Button btnAddDirectCus;
        private TextBox tBxDirectCus;
        private Button btnDirectCus;
        private Button btnConfirmDirect;
        private Label label116;
        private DateTimePicker dTpDate;
        private Label label117;
        private DataGridView dGvDirShip;
        private Label label118;
        private Panel panel1;
        private Label label119;
        private DataGridView dGvDirShipB;
        private DataGridView dGvRptShipB;
        private Label label120;
        private Label label121;
        private Label label122;
        private TextBox tBxNewCarrier;
        private TextBox tBxCus;
        private Button btnTakeOut;
        private Label label124;
        private Label label123;
        private TextBox tBxMagnet;
        private Label label125;
        private ComboBox cBxPcbProd;
        private Label label126;
        private DataGridView dGvProdStock3;
        private DataGridView dGvMix;
        private Button btnDelProd;
        private TextBox tBxTruck;
        private TextBox tBxBagCnt;
        private Label label129;
        private Label label128;
        private TabPage 출하내역;
        private Label label130;
        private DataGridView dGvShipDetail;
        private Label label131;
        private DataGridView dGvShipSum;
        private Button btnAddNewProd;
        private TextBox tBxNewProd;
        private Button btnCancel;
        private Label label134;
        private Label label135;
        private Label label136;
        private Label label137;
        private Label label138;
        private Label label139;
        private Label label140;
        private Label label141;
        private Label label142;
        private Label label143;
        private Label label144;
        private TextBox tBxProdName1;
        private Label label145;
        private TextBox tBxComment;
        private Label label146;
        private Button btnUpdProd;
        private TextBox tBxLabel;
        private Label label147;
        private Label label148;
        private TabPage 생산일지;
        private Label label149;
        private DataGridView dGvRptDate;
        private Label label150;
        private DataGridView dGvRptProdRawStock2;
        private Label label151;
        private Label label152;
        private Label label153;
        private Label label154;
        private DataGridView dGvRptLotIn;
        private Label label155;
        private DataGridView dGvRptDayProd;
        private Label label156;
        private DataGridView dGvRptProdStock2;
        private Panel panel2;
        private Label label157;
        private Label label158;
        private Label label159;
        private DataGridView dGvDirShip2;
        private DataGridView dGvRptShip2;
        private Label label160;
        private Button btnDailyRpt;
        private Button btnWeeklyRpt;
        private Button btnSaveRpt;
        private Button btnDirCarrier;
        private CheckBox cb_SkipPhoto;
        private Button btnDirAllCarrier;
        private Label label161;
        private Label label163;
        private Button btnCancellShip;
        private Label label165;
        private Label label164;
        private Label label166;
        private Label label167;
        private Label label168;
        private Button btnShipExcel;
        private Button btnShipSumExcel;
        private Button btnExcelProdHis;
        private Button btnExcelProdStock;
        private Label label169;
        private DataGridView dGvSpecShipSum;
        private Label label170;
        private DataGridView dGvProdSpecStock;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartProdStockSum;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartProdSpecSum;
        private Label label171;
        private DataGridView dGvDashProd;
        private Label label172;
        private DataGridView dGvDashShip;
        private Label label173;
        private DataGridView dGvDashMrtl;
        private DataGridView dGvInvoiceList;
        private Label label175;
        private Label label174;
        private Button btnExcelInvoiceInfo;
        private TextBox tBxInvoicenum;
        private Label label176;
        private TextBox tBxInvoiceItem;
        private TextBox tBxInvoiceSup;
        private DateTimePicker dTpInvoice;
        private Label label44;
        private Button btnInvoiceItem;
        private Button btnInvoiceSup;
        private Label label184;
        private TextBox tBxInvoiceAvg;
        private Label label183;
        private TextBox tBxInvoiceKrw;
        private Label label182;
        private Panel panel3;
        private TextBox tBxInvoiceUsd;
        private TextBox tBxInvoiceNet;
        private Label label181;
        private TextBox tBxInvoiceGross;
        private Label label180;
        private TextBox tBxInvoicePlt;
        private Label label179;
        private TextBox tBxInvoiceCont;
        private Label label177;
        private Button btnDelInvoice;
        private Button btnUpdInvoice;
        private Button btnRegInvoice;
        private Button btnCopyDailyInput;
        private Button btnCopyDailyMtrlStock;
        private Button btnCopyPDDailyLM;
        private Button btnCopyPDDailyPS;
        private Button btnCopyPDDailyP;
        private Button btnCopyPDDailyDS;
        private Button btnCopyPDDailyShip;
        private Button btnCopyPDDailyMS;
        private Button btnCopyTblShip;
        private Button btnCopyTblSpec;
        private Button btnCopyTblMtrl;
        private Button btnCopyProdStock;
        private Button btnCopyProdHis;
        private global::System.Windows.Forms.ComboBox cBxHours;
        private Label label185;
        private Label label186;
        private Button btnCopyInvoiceInfo;
        private TextBox tBxCurtInpuLot;
        private Label label187;
        private Button btnCancelCar;
        private Label label188;
        private TextBox tBxLastLot;
        private TextBox tBxInvoiceCon2;
        private Label label190;
        private TextBox tBxInvoiceNum2;
        private Label label189;
        private Button btnMinusStock;
        private Button btnMinusStock2;
        private TextBox tBxUpdProd12drum;
        private TextBox tBxUpdProdzinc;
        private TextBox tBxUpdProdcapacity;
        private TextBox tBxUpdProdmagnetfe;
        private TextBox tBxUpdProdfe;
        private TextBox tBxUpdProdallow;
        private TextBox tBxUpdProdalhigh;
        private Label label199;
        private Label label195;
        private Label label196;
        private Label label197;
        private Label label198;
        private Label label193;
        private Label label194;
        private Label label192;
        private Label label191;
        private TextBox tBxUpdProd12high;
        private TextBox tBxUpdProd12down;
        private Panel panel4;
        private Panel panel5;
        private Label label200;
        private Label label201;
        private TextBox tBxProdName2;
        private Label label202;
        private Label label203;
        private Label label204;
        private TextBox tBxUpdProdStockCmnt;
        private Label label205;
        private Button btnUpdProdStock;
        private Label label206;
        private TextBox tBxUpdProdStockalhigh;
        private Label label207;
        private TextBox tBxUpdProdStockallow;
        private Label label208;
        private TextBox tBxUpdProdStockfe;
        private Label label209;
        private TextBox tBxUpdProdStockmagnetfe;
        private Label label210;
        private TextBox tBxUpdProdStockcapacity;
        private TextBox tBxUpdProdStock12high;
        private TextBox tBxUpdProdStockzinc;
        private TextBox tBxUpdProdStock12low;
        private TextBox tBxUpdProdStock12drum;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartDailyProd;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartDailyShipment;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartDailyProdStock;
        private Label label212;
        private Label label211;
        private TextBox tBxNet;
        private TextBox tBxGross;
        private TextBox tBxPallete;
        private Label label213;
        private Button btnInvoiceTotal;
        private DateTimePicker dateTimePicker1;
        private Button btnInvoiceSearch;
        private TextBox tBxExchange;
        private Label label214;
        private Button btnCopyLotinHis;
        private TextBox tBxReWork;
        private Label label215;
        private Label label216;
        private DataGridView dGvInvoiceWeight;
        private Label label217;
        private Button btnCopyInvoiceWeight;
        private Button btnExcelInvoiceWeight;
        private Label label218;
        private TextBox tBxUpdProdStockRework;
        private DataGridView dGvDirSum;
        private Label label219;
        private Label label220;
        private Button btnViewInvoice;
        private Button btnMinusLot;
        private Button btnHidden;
        private Button btnCopyShip;
        private Button btnAddNewProdBat;
        private TextBox tBxNewProdBat;
        private global::System.Windows.Forms.ComboBox cBxBatProd;
        private Label label221;
        private Label lblLabelKeyIn;
        private Label label225;
        private Label label226;
        private Label label227;
        private Label label228;
        private Button btnDelBProd;
        private DataGridView dGvBMix;
        private TextBox tBxBLabel;
        private Label label229;
        private TextBox tBxBTruck;
        private TextBox tBxBBagCnt;
        private Label label230;
        private Label label231;
        private Label label232;
        private Button btnChangePrice;
        private TextBox tBxNewPrice;
        private Label label233;
        private TextBox tBxOldPrice;
        private Label label69;
        private Label label85;
        private TabPage 출하내역2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartProdStockBSum;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartProdSpecBSum;
        private Label label86;
        private DataGridView dGvProdSpecBStock;
        private Label label222;
        private DataGridView dGvSpecShipBSum;
        private Button button2;
        private Label label223;
        private Label label224;
        private DataGridView dGvShipBDetail;
        private Label label234;
        private DataGridView dGvShipBSum;
        /// <summary>
        /// cBxInvoiceItem uses global:: like cBxHours and cBxBatProd, while cBxInvoiceSup on the
        /// next line uses plain ComboBox. A type declared in the enclosing namespace takes
        /// precedence over using imports, so the two are the same type only as long as DORDENOR
        /// declares no ComboBox of its own.
        /// </summary>
        private global::System.Windows.Forms.ComboBox cBxInvoiceItem;
        private ComboBox cBxInvoiceSup;
        private Button btnInvItem;
        private Button btnInvSup;
        private Label label235;
        private Label label178;
        private Button btnLotinBcr;
        private Button btnBcrDirectShip;
        private Label label236;
        private Button button4;
        private Button button3;
        private DataGridView dGvDirectBatShip;
        private Label label237;
        private Button button5;
        private TextBox tBxLotinDate;
        private Label label239;
        private Label label238;
        private Button btnUpdateDS;
        private TextBox tBxDSWeight;
        private TextBox tBxDSLabel;
        private Label label240;
        private Button btnSaveWeightList;
        private Button btnSaveWeightPhoto;
        private Label label66;
        private Label label65;
        private TextBox tBxMixTotal;
        private TextBox tBxStockTotal;
        private Button btnLotinSlice;
        private TextBox tBxLotinSlice;
        private Label label162;
        /// <summary>
        /// Qualified from System but without global::, so name lookup first searches DORDENOR for a
        /// member called System. When there is none, this is the same Label type used by every
        /// other label.
        /// </summary>
        private System.Windows.Forms.Label label127;
        private TextBox tBxLotinStock;
        private Label label241;
        private ComboBox cBxShipCust;
        private Label label242;
        private TextBox tBxLotinProd;
        private Button btnLotinProd;
        private CheckBox cBxIncludeDate;
        /// <summary>
        /// A second TabControl, separate from tabControl. The pages 라벨미발행 and 라벨발행 appear only
        /// inside the TabControl whose TabPages collection holds them.
        /// </summary>
        private TabControl tabCtrlProdLbl;
        private TabPage 라벨미발행;
        private TabPage 라벨발행;
        private Label label254;
        private TextBox tBxBagProdWeight;
        private TextBox tBxProdDate;
        private Label label132;
        private Label label133;
        private Button btnBagR;
        private Button btnBagC;
        private Button btnBagMFe;
        private Button btnBagFe;
        private Button btnBagAL;
        private Button btnBagAH;
        private Button btnBag12D;
        private Button btnBag12L;
        private Button btnBag12H;
        private TextBox tBxBagCategory;
        private Button btnBagZ;
        /// <summary>
        /// TabPage fields that are separate objects from the pages above. Each page's contents are
        /// shown only while that page is the selected tab of its TabControl.
        /// </summary>
        private TabPage 혼합구성;
        private TabPage 혼합확인;
        private TabPage 혼합출하;
        private Label label243;
        private Label label244;
        private TextBox tBxTotalMix;
        private TextBox textBox3;
        private Label label245;
        private Label label246;
        private Label label247;
        private Button btnDeldGvNewMix;
        private DataGridView dGvNewMix;
        private Label label248;
        private DataGridView dGvProdStockM;
        private DataGridView dGvLabelMix;
        private DataGridView dGvNoLabelMix;
        private Label label249;
        private Label label250;
        private Label label251;
        private Label label252;
        private Label label253;
        private Label label255;
        private Label label256;
        private ComboBox cBxInSupplier;
        private TextBox tBxcPcbProd;
        private Button btnUpdNewProd;
        private Button btnMakeMix;
        private Label label257;
        private DataGridView dGvMixLot;
        private Label label258;
        private DataGridView dGvMixLotCont;
        private Button btnCancelMix;
        private Button btnCancelNoLabel;
        private Button btnCancelLabel;
        private GroupBox gBxInGubun;
        private RadioButton rBtPcb;
        private RadioButton rBtBat;
        private Label label259;
        private TextBox tBxSack;
        private Label label36;
        private Label label260;
        private DataGridView dGvMixLotCont2;
        private Label label261;
        private DataGridView dGvMixLot2;
        private Label label262;
        private DataGridView dGvProductBag;
        private Button btnMixbyBcr;
        private Button btnChkNoLbl;
        private Button button7;
        private Button button8;
        private TextBox tBxMixLabel;
        private Label label263;
        private TextBox tBxMixShipTruck;
        private Label label264;
        private DateTimePicker dTPMixShip;
        private Label label265;
        private Button btnAdddMixSup;
        private TextBox tbxMixShipSup;
        private Button btnMixShipSup;
        private Button btnRegMixShip;
        private Label label266;
        private DataGridView dGvMixShipHis;
        private TextBox tBxMixShipWeight;
        private Label label267;
        private Label label268;
        private DataGridView dGvMixLot3;
        private Label label269;
        private DataGridView dataGridView2;
        private TextBox tBxUp;
        private Label label271;
        private TextBox tBxSide;
        private Label label270;
        private Button btnReConUp;
        private Button btnReConSide;
        /// <summary>
        /// This is the last control field. The two members after it are native imports and hold no
        /// state.
        /// </summary>
        private Label label272;


        /// <summary>
        /// Private and static, so only this class can call it and no instance is needed. A false
        /// return means Windows declined to move the window to the foreground, so callers cannot
        /// assume activation took place.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Returns IntPtr.Zero when no top-level window matches, and passing null for the class or
        /// the title leaves that part unmatched against. No CharSet is given, so strings are
        /// marshaled as ANSI, the runtime binds the ANSI export, and characters the current code
        /// page cannot represent do not reach the search intact.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        static extern IntPtr FindWindow(string IpClassName, string IpWindowName);
    }
}
