/*
 * Declares the state of a Windows Forms window: a serial port, four timers and file and folder
 * dialogs; 64-element DFT buffers with 64 by 64 cosine and sine tables; five charts; and six
 * colour-keyed value arrays, text boxes and DirectSound buffers. Every member of the class shares
 * these fields. Arrays declared with an initializer are allocated when the form is constructed.
 * The others stay null until assigned, so they must be created before first use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.DirectX.DirectSound;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Devices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TorvaZa
{
    [DesignerGenerated()]
    public partial class Form_main : Form
    {
        #region constants
        const string Version = "TorvaZa_D05";
        const string Form1Header = "RalraTra WINDOWS | vendor.example | TorvaZa_D05 | ";

        /// <summary>
        /// Both flags are const false, so the compiler treats any branch guarded by them as fixed;
        /// enabling one means editing the constant and rebuilding, not changing a setting at run
        /// time.
        /// </summary>
        const bool EnableDebugLogger = false;
        const bool IsInCompatibilityMode = false;

        /// <summary>
        /// Left null here, so it must be created before any lookup; keys are 16-bit unsigned (0 to
        /// 65535) and each maps to an array of strings.
        /// </summary>
        Dictionary<UInt16, string[]> _interruptVectors;
        #endregion

        #region Class variables
        // Raw 
        double[] rawMagData = null;
        /// <summary>
        /// Like rawMagData above, this starts null, so readers must check for null or run only
        /// after an array has been assigned.
        /// </summary>
        double[] seriesMagData = null;
        // Debug
        private double Watch00val, Watch01val, Watch02val, Watch03val, Watch04val, Watch05val, Watch06val;
        /// <summary>
        /// The seven watch values, suffixes 00 to 06, pair one to one with the seven TextBoxWatch
        /// boxes in the debug group.
        /// </summary>
        private int SIMwatchCount = 0;
        /// <summary>
        /// Both bounds are inclusive: 0 to 63 spans 64 indices, exactly the length of each DFT
        /// array and of each dimension of the cosine and sine tables, so a loop from Fmin to Fmax
        /// stays inside them.
        /// </summary>
        private const int Fmin = 0, Fmax = 63;
        private const double SWFS = 128.0;

        // DFT variables
        double[] DFTsample = new double[64]; double[] DFTraw = new double[64];
        /// <summary>
        /// All four buffers hold 64 doubles, start at zero and are allocated with the form; a
        /// sample count other than 64 needs these sizes, the tables below and Fmax changed
        /// together.
        /// </summary>
        double[] DFTwindow = new double[64]; double[] DFTmag = new double[64];
        /// <summary>
        /// Gain is a byte, so it holds only 0 to 255; arithmetic past 255 wraps unless done in a
        /// checked context.
        /// </summary>
        byte Gain; int DFTexampleCount;
        /// <summary>
        /// Each table holds 64 × 64 = 4096 doubles, one for every pair of indices 0 to 63; every
        /// entry reads as 0 until it is filled.
        /// </summary>
        double[,] dftCos = new double[64, 64]; double[,] dftSin = new double[64, 64];
        //
        private const int NewDFT = 6;
        //
        // Spectrum
        private const int inumberOfColours = 100;
        /// <summary>
        /// The inclusive band from iFmin 8 to iFmax 32 lies inside 0 to 63 and covers 25 indices.
        /// </summary>
        private const int iFmax = 32, iFmin = 8;
        private int iSignalDataHeight;
        /// <summary>
        /// The array has no initializer and stays null until allocated, while the height field
        /// above starts at 0.
        /// </summary>
        private double[,] iSignalData;
        // Signal plot-key variables
        private double[] FRedVal, FBluVal, FGrnVal, FOraVal, FPurVal, FCyaVal;
        /// <summary>
        /// Six scalar values, one per colour, pair with the six value arrays above and the six
        /// colour text boxes in the legend group.
        /// </summary>
        private float FRed;
        private float FBlu;
        private float FGrn;
        private float FOra;
        private float FPur;
        private float FCya;
        // Audio
        private SecondaryBuffer DSbuffRed;
        /// <summary>
        /// With DSbuffRed above, these make six DirectSound secondary buffers, one per colour; each
        /// is null until created on a DirectSound device.
        /// </summary>
        private SecondaryBuffer DSbuffBlu;
        private SecondaryBuffer DSbuffGrn;
        private SecondaryBuffer DSbuffOra;
        private SecondaryBuffer DSbuffPur;
        private SecondaryBuffer DSbuffCya;
        #endregion

        #region Mouse position
        /// <summary>
        /// Both coordinates start at 0 and hold whatever position was last stored.
        /// </summary>
        private int MousePositionY;
        private int MousePositionX;
        #endregion

        /// <summary>
        /// Upper Y limits for the charts; the signal plot has a second axis with its own, wider
        /// range.
        /// </summary>
        private const int ChartIntensityKeyYmax = 10000;
        private const int ChartSignalYmax = 10000;        // Signal plot
        private const int ChartSignalY2max = 50000;        // Signal plot
        private const int ChartSpectrumYmax = 10000;       // Spectrum plot
        private const int ChartRawYmax = 34500;            // Raw plot

        /// <summary>
        /// Lower limits paired with the maxima above; each is above zero and below its maximum,
        /// e.g. signal 10 to 10000, its second axis 50 to 50000, raw 10 to 34500.
        /// </summary>
        private const int ChartIntensityKeyYmin = 10;
        private const int ChartSignalYmin = 10;          // Signal plot
        private const int ChartSignalY2min = 50;          // Signal plot
        private const int ChartSpectrumYmin = 10;        // Spectrum plot
        private const int ChartRawYmin = 10;             // Raw plot




        #region gdi32
        /// <summary>
        /// CreateDC returns a device-context handle, or IntPtr.Zero on failure; its three strings
        /// are marshalled as ANSI (LPStr).
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateDC([MarshalAs(UnmanagedType.LPStr)] string lpszDriver, [MarshalAs(UnmanagedType.LPStr)] string lpszDevice, [MarshalAs(UnmanagedType.LPStr)] string lpszOutput, IntPtr lpInitData);
        /// <summary>
        /// GetDeviceCaps reads one capability, selected by nIndex, from a device-context handle
        /// such as the one CreateDC returns.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hDC, int nIndex);
        #endregion



        #region Form components

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        internal Button btnSelFile;
        internal Button btnSave;
        /// <summary>
        /// Windows Forms timers raise Tick on the UI thread, so handlers may update controls
        /// directly, and a tick is not handled while the UI thread is still busy.
        /// </summary>
        private System.Windows.Forms.Timer _TimerSerial;
        private System.Windows.Forms.Timer _TimerRTC;
        private Button _ButtonSnap;
        internal SaveFileDialog SaveFileDialog1;
        internal CheckBox CheckBoxChart3Enable;
        private Button _ButtonPause;
        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, so a handler that touches these
        /// controls must marshal through Invoke or BeginInvoke.
        /// </summary>
        internal System.IO.Ports.SerialPort SerialPort;
        internal FolderBrowserDialog FolderBrowserDialog1;
        private System.Windows.Forms.Timer _TimerSIM;
        private Button _ButtonConnected;
        private Button _ButtonSignal;
        private Button _ButtonCONFIG;
        internal Panel PanelTabs;
        private System.Windows.Forms.DataVisualization.Charting.Chart _ChartIntensityKey;
        private System.Windows.Forms.DataVisualization.Charting.Chart _ChartIntensity;
        private Button _ButtonRaw;
        private Button _ButtonSpectrum;
        internal PictureBox PictureBox1;
        internal TextBox TextBoxWatch02;
        private Button _ButtonAudio;
        internal Panel PanelMainTop;
        private Splitter _Splitter1;
        internal TextBox TextBoxWatch00;
        internal TextBox TextBoxWatch01;
        internal GroupBox GroupBoxDebug;
        internal TextBox TextBoxWatch03;
        internal Label Label3;
        internal Label Label8;
        internal Label Label10;
        internal Label Label9;
        internal Label Label11;
        internal TextBox TextBoxWatch04;
        internal Label Label12;
        internal TextBox TextBoxWatch05;
        internal Label Label13;
        internal TextBox TextBoxWatch06;
        internal Panel PanelMainBottom;
        private TabControl _TabControl1;
        internal TabPage TabPageSignal;
        internal GroupBox FreqLegendGroupBox;
        internal TextBox TextBoxFRedVal;
        internal TextBox TextBoxFCyaVal;
        internal TextBox TextBoxFCya;
        internal TextBox TextBoxFBluVal;
        internal Label Label2;
        internal TextBox TextBoxFOraVal;
        internal TextBox TextBoxFPur;
        internal TextBox TextBoxFGrnVal;
        internal Label Label1;
        internal TextBox TextBoxFPurVal;
        private TextBox _TextBoxFRed;
        internal TextBox TextBoxFBlu;
        internal TextBox TextBoxFOra;
        internal TextBox TextBoxFGrn;
        internal Label Label5;
        internal Label Label6;
        internal Label Label7;
        internal Label Label4;
        private System.Windows.Forms.DataVisualization.Charting.Chart _ChartSignal;
        internal TabPage TabPageSpectrum;
        private System.Windows.Forms.DataVisualization.Charting.Chart _ChartSpectrum;
        internal TabPage TabPageRaw;
        private System.Windows.Forms.DataVisualization.Charting.Chart _ChartRaw;
        internal TabPage TabPageConfigure;
        internal GroupBox GroupBoxCON;
        private RadioButton _RadioButtonDemo;
        private RadioButton _RadioButtonRS485;
        private RadioButton _RadioButtonBluetooth;
        internal Label LabelDevice;
        internal ComboBox ComboBoxCOM;
        private Button _buttonConnect;
        internal GroupBox GroupBoxSW;
        internal CheckBox CheckBoxSignal;
        private CheckBox checkBoxSWDebug;
        private CheckBox _CheckBoxIntensity;
        internal Label Label20;
        private Button _ButtonSelectFolder;
        internal CheckBox CheckBoxSWWindow;
        internal Label LabelSWN;
        internal GroupBox GroupBoxFW;
        private TextBox textBoxFWCurrent;
        internal Label LabelFWstatus;
        internal Label LabelFWCurrent;
        private Button _buttonFWSelectImage;
        private TextBox textBoxFWbootloader;
        internal Label LabelFWbootloader;
        private Button _buttonFWcancel;
        private ProgressBar progressBarFW;
        private Button _buttonFWprogram;
        internal GroupBox GroupBoxHW;
        private CheckBox _CheckBoxHWLight;
        internal Label LabelHWVSP;
        private CheckBox _CheckBoxHWConst;
        private CheckBox _CheckBoxHWWindow;
        internal Label LabelHWbrightness;
        private Button _ButtonHWFWrite;
        internal Label LabelHWF3;
        private TextBox textBoxHWVS;
        internal Label LabelHWSV;
        internal Label LabelHWF2;
        internal Label LabelHWGain;
        internal TextBox TextBoxHWF3;
        internal Label LabelHWF1;
        internal TextBox TextBoxHWF1;
        internal TextBox TextBoxHWF2;
        private ComboBox comboBoxSWN;
        private ComboBox _ComboBoxHWbrightness;
        private ComboBox _comboBoxHWGain;
        internal Label labelHWCAL;
        internal TextBox textBoxHWCAL;
        internal TextBox textBoxPW;
        private CheckBox checkBoxSWFresponse;
        internal Label labelMagThreshold;
        internal TextBox textBoxMagThreshold;
        internal TextBox textBoxMagVal;
        private CheckBox magCheckBox;
        private Button FileButton;
        private OpenFileDialog OpenDataFileDialog;
        internal Label label14;
        private Button SelectDataFolderButton;
        /// <summary>
        /// Another Windows Forms timer, so its ticks also run on the UI thread like the three
        /// above.
        /// </summary>
        private System.Windows.Forms.Timer TimerFileData;
        private Button ToggleModeButton;
        private Panel LongLogoPanel;
        private Button EmEnable;
        private Button MagEnable;
        /// <summary>
        /// Two separate ToolTip components; each shows tips only for the controls registered with
        /// it.
        /// </summary>
        private ToolTip toolTip1;
        private TextBox lblFolder;
        private TextBox lblDataFolder;
        private ToolTip toolTip2;
        #endregion
    }
}
