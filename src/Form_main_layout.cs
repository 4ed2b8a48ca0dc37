/*
 * Builds the main window: a top button strip, an intensity chart with its key, and tabbed signal,
 * spectrum, raw and configuration pages whose events are wired to Form_main handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Threading;
using System.IO;
using System.Management;
using Microsoft.DirectX.DirectSound;

namespace TorvaZa
{
	public partial class Form_main : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout stays suspended until every control is added, then resumes once at the end.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new global::System.Windows.Forms.DataVisualization.Charting.ChartArea();
			global::System.Windows.Forms.DataVisualization.Charting.CustomLabel customLabel1 = new global::System.Windows.Forms.DataVisualization.Charting.CustomLabel();
			global::System.Windows.Forms.DataVisualization.Charting.Series series1 = new global::System.Windows.Forms.DataVisualization.Charting.Series();
			global::System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new global::System.Windows.Forms.DataVisualization.Charting.ChartArea();
			global::System.Windows.Forms.DataVisualization.Charting.CustomLabel customLabel2 = new global::System.Windows.Forms.DataVisualization.Charting.CustomLabel();
			global::System.Windows.Forms.DataVisualization.Charting.CustomLabel customLabel3 = new global::System.Windows.Forms.DataVisualization.Charting.CustomLabel();
			global::System.Windows.Forms.DataVisualization.Charting.CustomLabel customLabel4 = new global::System.Windows.Forms.DataVisualization.Charting.CustomLabel();
			global::System.Windows.Forms.DataVisualization.Charting.CustomLabel customLabel5 = new global::System.Windows.Forms.DataVisualization.Charting.CustomLabel();
			global::System.Windows.Forms.DataVisualization.Charting.CustomLabel customLabel6 = new global::System.Windows.Forms.DataVisualization.Charting.CustomLabel();
			global::System.Windows.Forms.DataVisualization.Charting.CustomLabel customLabel7 = new global::System.Windows.Forms.DataVisualization.Charting.CustomLabel();
			global::System.Windows.Forms.DataVisualization.Charting.Series series2 = new global::System.Windows.Forms.DataVisualization.Charting.Series();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Form_main));
			global::System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new global::System.Windows.Forms.DataVisualization.Charting.ChartArea();
			global::System.Windows.Forms.DataVisualization.Charting.Series series3 = new global::System.Windows.Forms.DataVisualization.Charting.Series();
			global::System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new global::System.Windows.Forms.DataVisualization.Charting.DataPoint(500.0, 2000.0);
			global::System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new global::System.Windows.Forms.DataVisualization.Charting.DataPoint(250.0, 4000.0);
			global::System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new global::System.Windows.Forms.DataVisualization.Charting.DataPoint(500.0, 6000.0);
			global::System.Windows.Forms.DataVisualization.Charting.Series series4 = new global::System.Windows.Forms.DataVisualization.Charting.Series();
			global::System.Windows.Forms.DataVisualization.Charting.Series series5 = new global::System.Windows.Forms.DataVisualization.Charting.Series();
			global::System.Windows.Forms.DataVisualization.Charting.Series series6 = new global::System.Windows.Forms.DataVisualization.Charting.Series();
			global::System.Windows.Forms.DataVisualization.Charting.Series series7 = new global::System.Windows.Forms.DataVisualization.Charting.Series();
			global::System.Windows.Forms.DataVisualization.Charting.Series series8 = new global::System.Windows.Forms.DataVisualization.Charting.Series();
			global::System.Windows.Forms.DataVisualization.Charting.Series series9 = new global::System.Windows.Forms.DataVisualization.Charting.Series();
			global::System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new global::System.Windows.Forms.DataVisualization.Charting.ChartArea();
			global::System.Windows.Forms.DataVisualization.Charting.CustomLabel customLabel8 = new global::System.Windows.Forms.DataVisualization.Charting.CustomLabel();
			global::System.Windows.Forms.DataVisualization.Charting.Series series10 = new global::System.Windows.Forms.DataVisualization.Charting.Series();
			global::System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new global::System.Windows.Forms.DataVisualization.Charting.ChartArea();
			global::System.Windows.Forms.DataVisualization.Charting.Series series11 = new global::System.Windows.Forms.DataVisualization.Charting.Series();
			this.btnSelFile = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this._TimerSerial = new global::System.Windows.Forms.Timer(this.components);
			this._TimerRTC = new global::System.Windows.Forms.Timer(this.components);
			this.SaveFileDialog1 = new global::System.Windows.Forms.SaveFileDialog();
			this.SerialPort = new global::System.IO.Ports.SerialPort(this.components);
			this.FolderBrowserDialog1 = new global::System.Windows.Forms.FolderBrowserDialog();
			this._TimerSIM = new global::System.Windows.Forms.Timer(this.components);
			this._ChartIntensityKey = new global::System.Windows.Forms.DataVisualization.Charting.Chart();
			this._ChartIntensity = new global::System.Windows.Forms.DataVisualization.Charting.Chart();
			this.PanelTabs = new global::System.Windows.Forms.Panel();
			this.LongLogoPanel = new global::System.Windows.Forms.Panel();
			this.PictureBox1 = new global::System.Windows.Forms.PictureBox();
			this.ToggleModeButton = new global::System.Windows.Forms.Button();
			this._ButtonAudio = new global::System.Windows.Forms.Button();
			this._ButtonRaw = new global::System.Windows.Forms.Button();
			this._ButtonSpectrum = new global::System.Windows.Forms.Button();
			this._ButtonSignal = new global::System.Windows.Forms.Button();
			this._ButtonCONFIG = new global::System.Windows.Forms.Button();
			this._ButtonPause = new global::System.Windows.Forms.Button();
			this._ButtonSnap = new global::System.Windows.Forms.Button();
			this._ButtonConnected = new global::System.Windows.Forms.Button();
			this.TextBoxWatch01 = new global::System.Windows.Forms.TextBox();
			this.TextBoxWatch00 = new global::System.Windows.Forms.TextBox();
			this.TextBoxWatch02 = new global::System.Windows.Forms.TextBox();
			this.PanelMainTop = new global::System.Windows.Forms.Panel();
			this.GroupBoxDebug = new global::System.Windows.Forms.GroupBox();
			this.Label13 = new global::System.Windows.Forms.Label();
			this.TextBoxWatch06 = new global::System.Windows.Forms.TextBox();
			this.Label12 = new global::System.Windows.Forms.Label();
			this.TextBoxWatch05 = new global::System.Windows.Forms.TextBox();
			this.Label11 = new global::System.Windows.Forms.Label();
			this.TextBoxWatch04 = new global::System.Windows.Forms.TextBox();
			this.Label10 = new global::System.Windows.Forms.Label();
			this.Label9 = new global::System.Windows.Forms.Label();
			this.Label8 = new global::System.Windows.Forms.Label();
			this.Label3 = new global::System.Windows.Forms.Label();
			this.TextBoxWatch03 = new global::System.Windows.Forms.TextBox();
			this._Splitter1 = new global::System.Windows.Forms.Splitter();
			this.PanelMainBottom = new global::System.Windows.Forms.Panel();
			this._TabControl1 = new global::System.Windows.Forms.TabControl();
			this.TabPageSignal = new global::System.Windows.Forms.TabPage();
			this.FreqLegendGroupBox = new global::System.Windows.Forms.GroupBox();
			this.textBoxMagVal = new global::System.Windows.Forms.TextBox();
			this.magCheckBox = new global::System.Windows.Forms.CheckBox();
			this.TextBoxFRedVal = new global::System.Windows.Forms.TextBox();
			this.TextBoxFCyaVal = new global::System.Windows.Forms.TextBox();
			this.TextBoxFCya = new global::System.Windows.Forms.TextBox();
			this.TextBoxFBluVal = new global::System.Windows.Forms.TextBox();
			this.Label2 = new global::System.Windows.Forms.Label();
			this.TextBoxFOraVal = new global::System.Windows.Forms.TextBox();
			this.TextBoxFPur = new global::System.Windows.Forms.TextBox();
			this.TextBoxFGrnVal = new global::System.Windows.Forms.TextBox();
			this.Label1 = new global::System.Windows.Forms.Label();
			this.TextBoxFPurVal = new global::System.Windows.Forms.TextBox();
			this._TextBoxFRed = new global::System.Windows.Forms.TextBox();
			this.TextBoxFBlu = new global::System.Windows.Forms.TextBox();
			this.TextBoxFOra = new global::System.Windows.Forms.TextBox();
			this.TextBoxFGrn = new global::System.Windows.Forms.TextBox();
			this.Label5 = new global::System.Windows.Forms.Label();
			this.Label6 = new global::System.Windows.Forms.Label();
			this.Label7 = new global::System.Windows.Forms.Label();
			this.Label4 = new global::System.Windows.Forms.Label();
			this._ChartSignal = new global::System.Windows.Forms.DataVisualization.Charting.Chart();
			this.TabPageSpectrum = new global::System.Windows.Forms.TabPage();
			this._ChartSpectrum = new global::System.Windows.Forms.DataVisualization.Charting.Chart();
			this.TabPageRaw = new global::System.Windows.Forms.TabPage();
			this._ChartRaw = new global::System.Windows.Forms.DataVisualization.Charting.Chart();
			this.TabPageConfigure = new global::System.Windows.Forms.TabPage();
			this.FileButton = new System.Windows.Forms.Button();
			this.GroupBoxHW = new global::System.Windows.Forms.GroupBox();
			this.MagEnable = new System.Windows.Forms.Button();
			this.EmEnable = new System.Windows.Forms.Button();
			this.labelMagThreshold = new System.Windows.Forms.Label();
			this.textBoxMagThreshold = new System.Windows.Forms.TextBox();
			this.labelHWCAL = new global::System.Windows.Forms.Label();
			this.textBoxHWCAL = new System.Windows.Forms.TextBox();
			this._ComboBoxHWbrightness = new global::System.Windows.Forms.ComboBox();
			this._comboBoxHWGain = new global::System.Windows.Forms.ComboBox();
			this._CheckBoxHWLight = new global::System.Windows.Forms.CheckBox();
			this.LabelHWVSP = new global::System.Windows.Forms.Label();
			this._CheckBoxHWConst = new global::System.Windows.Forms.CheckBox();
			this._CheckBoxHWWindow = new global::System.Windows.Forms.CheckBox();
			this.LabelHWbrightness = new global::System.Windows.Forms.Label();
			this._ButtonHWFWrite = new global::System.Windows.Forms.Button();
			this.textBoxHWVS = new global::System.Windows.Forms.TextBox();
			this.LabelHWSV = new global::System.Windows.Forms.Label();
			this.LabelHWF2 = new global::System.Windows.Forms.Label();
			this.LabelHWGain = new global::System.Windows.Forms.Label();
			this.TextBoxHWF3 = new global::System.Windows.Forms.TextBox();
			this.LabelHWF1 = new global::System.Windows.Forms.Label();
			this.TextBoxHWF1 = new global::System.Windows.Forms.TextBox();
			this.TextBoxHWF2 = new global::System.Windows.Forms.TextBox();
			this.LabelHWF3 = new global::System.Windows.Forms.Label();
			this.GroupBoxCON = new global::System.Windows.Forms.GroupBox();
			this.textBoxPW = new System.Windows.Forms.TextBox();
			this._RadioButtonDemo = new global::System.Windows.Forms.RadioButton();
			this._RadioButtonRS485 = new global::System.Windows.Forms.RadioButton();
			this._RadioButtonBluetooth = new global::System.Windows.Forms.RadioButton();
			this.LabelDevice = new global::System.Windows.Forms.Label();
			this.ComboBoxCOM = new global::System.Windows.Forms.ComboBox();
			this._buttonConnect = new global::System.Windows.Forms.Button();
			this.GroupBoxSW = new global::System.Windows.Forms.GroupBox();
			this.lblDataFolder = new System.Windows.Forms.TextBox();
			this.lblFolder = new System.Windows.Forms.TextBox();
			this.label14 = new global::System.Windows.Forms.Label();
			this.SelectDataFolderButton = new global::System.Windows.Forms.Button();
			this.checkBoxSWFresponse = new global::System.Windows.Forms.CheckBox();
			this.comboBoxSWN = new global::System.Windows.Forms.ComboBox();
			this.CheckBoxSignal = new global::System.Windows.Forms.CheckBox();
			this.checkBoxSWDebug = new global::System.Windows.Forms.CheckBox();
			this._CheckBoxIntensity = new global::System.Windows.Forms.CheckBox();
			this.Label20 = new global::System.Windows.Forms.Label();
			this._ButtonSelectFolder = new global::System.Windows.Forms.Button();
			this.CheckBoxSWWindow = new global::System.Windows.Forms.CheckBox();
			this.LabelSWN = new global::System.Windows.Forms.Label();
			this.GroupBoxFW = new global::System.Windows.Forms.GroupBox();
			this.textBoxFWCurrent = new global::System.Windows.Forms.TextBox();
			this.LabelFWstatus = new global::System.Windows.Forms.Label();
			this.LabelFWCurrent = new global::System.Windows.Forms.Label();
			this._buttonFWSelectImage = new global::System.Windows.Forms.Button();
			this.textBoxFWbootloader = new global::System.Windows.Forms.TextBox();
			this.LabelFWbootloader = new global::System.Windows.Forms.Label();
			this._buttonFWcancel = new global::System.Windows.Forms.Button();
			this.progressBarFW = new global::System.Windows.Forms.ProgressBar();
			this._buttonFWprogram = new global::System.Windows.Forms.Button();
			this.OpenDataFileDialog = new global::System.Windows.Forms.OpenFileDialog();
			this.TimerFileData = new global::System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
			this.toolTip2 = new global::System.Windows.Forms.ToolTip(this.components);
			((global::System.ComponentModel.ISupportInitialize)(this._ChartIntensityKey)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._ChartIntensity)).BeginInit();
			this.PanelTabs.SuspendLayout();
			this.LongLogoPanel.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			this.PanelMainTop.SuspendLayout();
			this.GroupBoxDebug.SuspendLayout();
			this.PanelMainBottom.SuspendLayout();
			this._TabControl1.SuspendLayout();
			this.TabPageSignal.SuspendLayout();
			this.FreqLegendGroupBox.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this._ChartSignal)).BeginInit();
			this.TabPageSpectrum.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this._ChartSpectrum)).BeginInit();
			this.TabPageRaw.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this._ChartRaw)).BeginInit();
			this.TabPageConfigure.SuspendLayout();
			this.GroupBoxHW.SuspendLayout();
			this.GroupBoxCON.SuspendLayout();
			this.GroupBoxSW.SuspendLayout();
			this.GroupBoxFW.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSelFile
			// 
			this.btnSelFile.Location = new System.Drawing.Point(12, 39);
			this.btnSelFile.Name = "btnSelFile";
			this.btnSelFile.Size = new System.Drawing.Size(390, 23);
			this.btnSelFile.TabIndex = 0;
			this.btnSelFile.Text = "Select File";
			this.btnSelFile.UseVisualStyleBackColor = true;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(12, 97);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(390, 23);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "Stop";
			this.btnSave.UseVisualStyleBackColor = true;
			// 
			// _TimerSerial
			// 
			this._TimerSerial.Interval = 10;
			this._TimerSerial.Tick += new global::System.EventHandler(this.TimerSerial_Tick);
			// 
			// _TimerRTC
			// 
			this._TimerRTC.Enabled = true;
			this._TimerRTC.Interval = 1000;
			this._TimerRTC.Tick += new global::System.EventHandler(this.TimerRTC_Tick);
			// 
			// _TimerSIM
			// 
			this._TimerSIM.Interval = 10;
			this._TimerSIM.Tick += new global::System.EventHandler(this.TimerSIM_Tick);
			// 
			// _ChartIntensityKey
			// 
			this._ChartIntensityKey.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left)));
			this._ChartIntensityKey.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
			this._ChartIntensityKey.BackImageAlignment = global::System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.BottomRight;
			this._ChartIntensityKey.BackImageWrapMode = global::System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Unscaled;
			this._ChartIntensityKey.BackSecondaryColor = global::System.Drawing.Color.Transparent;
			this._ChartIntensityKey.BorderlineColor = global::System.Drawing.Color.Transparent;
			customLabel1.FromPosition = 49D;
			customLabel1.Text = "50Hz";
			customLabel1.ToPosition = 51D;
			chartArea1.AxisX.CustomLabels.Add(customLabel1);
			chartArea1.AxisX.Interval = 2D;
			chartArea1.AxisX.IntervalType = global::System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
			chartArea1.AxisX.IsLabelAutoFit = false;
			chartArea1.AxisX.LabelAutoFitMinFontSize = 10;
			chartArea1.AxisX.LabelStyle.Enabled = false;
			chartArea1.AxisX.LabelStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.AxisX.LabelStyle.Interval = 1D;
			chartArea1.AxisX.LabelStyle.IntervalOffset = 0D;
			chartArea1.AxisX.LabelStyle.IntervalOffsetType = global::System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
			chartArea1.AxisX.LabelStyle.IntervalType = global::System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
			chartArea1.AxisX.MajorGrid.Enabled = false;
			chartArea1.AxisX.MajorGrid.LineColor = global::System.Drawing.Color.Silver;
			chartArea1.AxisX.MajorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea1.AxisX.MajorTickMark.Enabled = false;
			chartArea1.AxisX.Maximum = 50D;
			chartArea1.AxisX.Minimum = 0D;
			chartArea1.AxisX.MinorGrid.Interval = double.NaN;
			chartArea1.AxisX.MinorGrid.LineColor = global::System.Drawing.Color.Silver;
			chartArea1.AxisX.MinorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea1.AxisX.MinorTickMark.Interval = double.NaN;
			chartArea1.AxisX.TextOrientation = global::System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
			chartArea1.AxisX.TitleFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.AxisX2.Enabled = global::System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
			chartArea1.AxisX2.LabelStyle.Enabled = false;
			chartArea1.AxisX2.MajorGrid.Enabled = false;
			chartArea1.AxisX2.MajorTickMark.Enabled = false;
			chartArea1.AxisY.IsLabelAutoFit = false;
			chartArea1.AxisY.LabelStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.AxisY.MajorGrid.Enabled = false;
			chartArea1.AxisY.MajorGrid.Interval = 0D;
			chartArea1.AxisY.MajorGrid.IntervalOffset = 0D;
			chartArea1.AxisY.MajorGrid.LineColor = global::System.Drawing.Color.Silver;
			chartArea1.AxisY.MajorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea1.AxisY.MajorTickMark.Interval = 0D;
			chartArea1.AxisY.MajorTickMark.Size = 0.2F;
			chartArea1.AxisY.Maximum = 20000D;
			chartArea1.AxisY.Minimum = 0D;
			chartArea1.AxisY.MinorTickMark.Interval = 1D;
			chartArea1.AxisY.MinorTickMark.IntervalOffset = 0.5D;
			chartArea1.AxisY.MinorTickMark.Size = 0.2F;
			chartArea1.AxisY2.Enabled = global::System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
			chartArea1.AxisY2.IsLabelAutoFit = false;
			chartArea1.AxisY2.LabelStyle.Enabled = false;
			chartArea1.AxisY2.LabelStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.AxisY2.MajorGrid.Enabled = false;
			chartArea1.AxisY2.MajorGrid.Interval = 0D;
			chartArea1.AxisY2.MajorGrid.IntervalOffset = 0D;
			chartArea1.AxisY2.MajorTickMark.Enabled = false;
			chartArea1.AxisY2.MajorTickMark.Interval = 1D;
			chartArea1.AxisY2.MajorTickMark.Size = 0.2F;
			chartArea1.AxisY2.Maximum = 32D;
			chartArea1.AxisY2.Minimum = 7D;
			chartArea1.BackColor = global::System.Drawing.Color.White;
			chartArea1.BackImageAlignment = global::System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Center;
			chartArea1.BackImageWrapMode = global::System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Scaled;
			chartArea1.BackSecondaryColor = global::System.Drawing.Color.Transparent;
			chartArea1.BorderColor = global::System.Drawing.Color.Transparent;
			chartArea1.InnerPlotPosition.Auto = false;
			chartArea1.InnerPlotPosition.Height = 90F;
			chartArea1.InnerPlotPosition.Width = 30F;
			chartArea1.InnerPlotPosition.X = 70F;
			chartArea1.InnerPlotPosition.Y = 2F;
			chartArea1.IsSameFontSizeForAllAxes = true;
			chartArea1.Name = "ChartArea1";
			chartArea1.Position.Auto = false;
			chartArea1.Position.Height = 100F;
			chartArea1.Position.Width = 100F;
			this._ChartIntensityKey.ChartAreas.Add(chartArea1);
			this._ChartIntensityKey.Cursor = global::System.Windows.Forms.Cursors.SizeAll;
			this._ChartIntensityKey.Location = new System.Drawing.Point(24, 2);
			this._ChartIntensityKey.Margin = new global::System.Windows.Forms.Padding(0);
			this._ChartIntensityKey.Name = "_ChartIntensityKey";
			series1.BorderWidth = 2;
			series1.ChartArea = "ChartArea1";
			series1.ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series1.Color = global::System.Drawing.Color.Red;
			series1.IsValueShownAsLabel = true;
			series1.Name = "Series1";
			this._ChartIntensityKey.Series.Add(series1);
			this._ChartIntensityKey.Size = new System.Drawing.Size(44, 180);
			this._ChartIntensityKey.TabIndex = 0;
			this._ChartIntensityKey.TabStop = false;
			this._ChartIntensityKey.Text = "y";
			this._ChartIntensityKey.DoubleClick += new global::System.EventHandler(this.ChartIntensity_DoubleClick);
			this._ChartIntensityKey.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.Chart_MouseDown);
			this._ChartIntensityKey.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.ChartIntensity_MouseMove);
			// 
			// _ChartIntensity
			// 
			this._ChartIntensity.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
			this._ChartIntensity.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
			this._ChartIntensity.BackImageAlignment = global::System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.BottomRight;
			this._ChartIntensity.BackImageWrapMode = global::System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Unscaled;
			this._ChartIntensity.BackSecondaryColor = global::System.Drawing.Color.White;
			this._ChartIntensity.BorderlineColor = global::System.Drawing.Color.Transparent;
			chartArea2.AlignmentOrientation = ((global::System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations)((global::System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.Horizontal | global::System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.Vertical)));
			chartArea2.Area3DStyle.LightStyle = global::System.Windows.Forms.DataVisualization.Charting.LightStyle.None;
			customLabel2.FromPosition = -1D;
			customLabel2.Text = "X";
			customLabel2.ToPosition = 1D;
			chartArea2.AxisX.CustomLabels.Add(customLabel2);
			chartArea2.AxisX.Interval = 2D;
			chartArea2.AxisX.IntervalType = global::System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
			chartArea2.AxisX.IsLabelAutoFit = false;
			chartArea2.AxisX.LabelAutoFitMinFontSize = 10;
			chartArea2.AxisX.LabelStyle.Enabled = false;
			chartArea2.AxisX.LabelStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea2.AxisX.LabelStyle.Interval = 1D;
			chartArea2.AxisX.LabelStyle.IntervalOffset = 0D;
			chartArea2.AxisX.LabelStyle.IntervalOffsetType = global::System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
			chartArea2.AxisX.LabelStyle.IntervalType = global::System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
			chartArea2.AxisX.MajorGrid.Interval = 5D;
			chartArea2.AxisX.MajorGrid.LineColor = global::System.Drawing.Color.White;
			chartArea2.AxisX.MajorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea2.AxisX.Maximum = 50D;
			chartArea2.AxisX.Minimum = 0D;
			chartArea2.AxisX.MinorGrid.Enabled = true;
			chartArea2.AxisX.MinorGrid.Interval = 1D;
			chartArea2.AxisX.MinorGrid.LineColor = global::System.Drawing.Color.DimGray;
			chartArea2.AxisX.MinorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea2.AxisX.MinorTickMark.Interval = double.NaN;
			chartArea2.AxisX.TextOrientation = global::System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
			chartArea2.AxisX.Title = "Time (1 second per division)";
			chartArea2.AxisX.TitleFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea2.AxisX2.Enabled = global::System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
			chartArea2.AxisX2.LabelStyle.Enabled = false;
			chartArea2.AxisX2.MajorGrid.Enabled = false;
			chartArea2.AxisX2.MajorTickMark.Enabled = false;
			chartArea2.AxisY.IsLabelAutoFit = false;
			chartArea2.AxisY.LabelStyle.Enabled = false;
			chartArea2.AxisY.LabelStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea2.AxisY.MajorGrid.Enabled = false;
			chartArea2.AxisY.MajorGrid.Interval = 5D;
			chartArea2.AxisY.MajorGrid.IntervalOffset = 3D;
			chartArea2.AxisY.MajorGrid.LineColor = global::System.Drawing.Color.Silver;
			chartArea2.AxisY.MajorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea2.AxisY.MajorTickMark.Enabled = false;
			chartArea2.AxisY.MajorTickMark.Interval = 1D;
			chartArea2.AxisY.MajorTickMark.Size = 0.2F;
			chartArea2.AxisY.Maximum = 32D;
			chartArea2.AxisY.Minimum = 7D;
			chartArea2.AxisY.MinorTickMark.Interval = 1D;
			chartArea2.AxisY.MinorTickMark.IntervalOffset = 0.5D;
			chartArea2.AxisY.MinorTickMark.Size = 0.2F;
			customLabel3.FromPosition = 9D;
			customLabel3.Text = "10Hz";
			customLabel3.ToPosition = 11D;
			customLabel4.FromPosition = 14D;
			customLabel4.Text = "15Hz";
			customLabel4.ToPosition = 16D;
			customLabel5.FromPosition = 19D;
			customLabel5.Text = "20Hz";
			customLabel5.ToPosition = 21D;
			customLabel6.FromPosition = 24D;
			customLabel6.Text = "25Hz";
			customLabel6.ToPosition = 26D;
			customLabel7.FromPosition = 29D;
			customLabel7.Text = "30Hz";
			customLabel7.ToPosition = 31D;
			chartArea2.AxisY2.CustomLabels.Add(customLabel3);
			chartArea2.AxisY2.CustomLabels.Add(customLabel4);
			chartArea2.AxisY2.CustomLabels.Add(customLabel5);
			chartArea2.AxisY2.CustomLabels.Add(customLabel6);
			chartArea2.AxisY2.CustomLabels.Add(customLabel7);
			chartArea2.AxisY2.Enabled = global::System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
			chartArea2.AxisY2.Interval = 1D;
			chartArea2.AxisY2.IsLabelAutoFit = false;
			chartArea2.AxisY2.LabelStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea2.AxisY2.MajorGrid.Interval = 5D;
			chartArea2.AxisY2.MajorGrid.IntervalOffset = 2.25D;
			chartArea2.AxisY2.MajorGrid.IntervalType = global::System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
			chartArea2.AxisY2.MajorGrid.LineColor = global::System.Drawing.Color.DimGray;
			chartArea2.AxisY2.MajorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea2.AxisY2.MajorTickMark.Interval = 1D;
			chartArea2.AxisY2.MajorTickMark.IntervalOffset = 0.25D;
			chartArea2.AxisY2.MajorTickMark.Size = 0.2F;
			chartArea2.AxisY2.Maximum = 32D;
			chartArea2.AxisY2.Minimum = 7.75D;
			chartArea2.BackColor = global::System.Drawing.Color.Black;
			chartArea2.BackImageAlignment = global::System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Center;
			chartArea2.BackImageWrapMode = global::System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Scaled;
			chartArea2.BackSecondaryColor = global::System.Drawing.Color.Transparent;
			chartArea2.BorderColor = global::System.Drawing.Color.Transparent;
			chartArea2.InnerPlotPosition.Auto = false;
			chartArea2.InnerPlotPosition.Height = 90F;
			chartArea2.InnerPlotPosition.Width = 92F;
			chartArea2.InnerPlotPosition.X = 4F;
			chartArea2.InnerPlotPosition.Y = 2F;
			chartArea2.IsSameFontSizeForAllAxes = true;
			chartArea2.Name = "ChartArea1";
			chartArea2.Position.Auto = false;
			chartArea2.Position.Height = 100F;
			chartArea2.Position.Width = 100F;
			this._ChartIntensity.ChartAreas.Add(chartArea2);
			this._ChartIntensity.Cursor = global::System.Windows.Forms.Cursors.SizeAll;
			this._ChartIntensity.Location = new System.Drawing.Point(24, 2);
			this._ChartIntensity.Margin = new global::System.Windows.Forms.Padding(0);
			this._ChartIntensity.Name = "_ChartIntensity";
			series2.BorderWidth = 2;
			series2.ChartArea = "ChartArea1";
			series2.ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series2.Color = global::System.Drawing.Color.Red;
			series2.IsValueShownAsLabel = true;
			series2.Name = "Series1";
			this._ChartIntensity.Series.Add(series2);
			this._ChartIntensity.Size = new System.Drawing.Size(756, 180);
			this._ChartIntensity.TabIndex = 0;
			this._ChartIntensity.TabStop = false;
			this._ChartIntensity.DoubleClick += new global::System.EventHandler(this.ChartIntensity_DoubleClick);
			this._ChartIntensity.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.Chart_MouseDown);
			this._ChartIntensity.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.ChartIntensity_MouseMove);
			// 
			// PanelTabs
			// 
			this.PanelTabs.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(3)))), ((int)(((byte)(76)))));
			this.PanelTabs.Controls.Add(this.LongLogoPanel);
			this.PanelTabs.Controls.Add(this.ToggleModeButton);
			this.PanelTabs.Controls.Add(this._ButtonAudio);
			this.PanelTabs.Controls.Add(this._ButtonRaw);
			this.PanelTabs.Controls.Add(this._ButtonSpectrum);
			this.PanelTabs.Controls.Add(this._ButtonSignal);
			this.PanelTabs.Controls.Add(this._ButtonCONFIG);
			this.PanelTabs.Controls.Add(this._ButtonPause);
			this.PanelTabs.Controls.Add(this._ButtonSnap);
			this.PanelTabs.Controls.Add(this._ButtonConnected);
			this.PanelTabs.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.PanelTabs.Location = new System.Drawing.Point(0, 0);
			this.PanelTabs.Name = "PanelTabs";
			this.PanelTabs.Size = new System.Drawing.Size(784, 42);
			this.PanelTabs.TabIndex = 18;
			// 
			// LongLogoPanel
			// 
			this.LongLogoPanel.Controls.Add(this.PictureBox1);
			this.LongLogoPanel.Dock = global::System.Windows.Forms.DockStyle.Right;
			this.LongLogoPanel.Location = new System.Drawing.Point(675, 0);
			this.LongLogoPanel.Name = "LongLogoPanel";
			this.LongLogoPanel.Padding = new global::System.Windows.Forms.Padding(3);
			this.LongLogoPanel.Size = new System.Drawing.Size(109, 42);
			this.LongLogoPanel.TabIndex = 26;
			// 
			// PictureBox1
			// 
			this.PictureBox1.BackColor = global::System.Drawing.Color.Transparent;
			this.PictureBox1.BackgroundImage = global::TorvaZa.My.Resources.Resources.NorleRo_logo_liggende_rgb_white;
			this.PictureBox1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
			this.PictureBox1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.PictureBox1.Location = new System.Drawing.Point(3, 3);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(103, 36);
			this.PictureBox1.TabIndex = 23;
			this.PictureBox1.TabStop = false;
			// 
			// ToggleModeButton
			// 
			this.ToggleModeButton.BackColor = global::System.Drawing.Color.Transparent;
			this.ToggleModeButton.BackgroundImage = global::TorvaZa.My.Resources.Resources.MANUAL;
			this.ToggleModeButton.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this.ToggleModeButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.ToggleModeButton.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(47)))), ((int)(((byte)(71)))));
			this.ToggleModeButton.Location = new System.Drawing.Point(405, 1);
			this.ToggleModeButton.Name = "ToggleModeButton";
			this.ToggleModeButton.Size = new System.Drawing.Size(40, 40);
			this.ToggleModeButton.TabIndex = 25;
			this.ToggleModeButton.UseVisualStyleBackColor = false;
			this.ToggleModeButton.Visible = false;
			this.ToggleModeButton.Click += new global::System.EventHandler(this.ToggleModeButton_Click);
			// 
			// _ButtonAudio
			// 
			this._ButtonAudio.BackColor = global::System.Drawing.Color.Transparent;
			this._ButtonAudio.BackgroundImage = global::TorvaZa.My.Resources.Resources.AUDIO_EN;
			this._ButtonAudio.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this._ButtonAudio.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._ButtonAudio.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(47)))), ((int)(((byte)(71)))));
			this._ButtonAudio.Location = new System.Drawing.Point(355, 1);
			this._ButtonAudio.Name = "_ButtonAudio";
			this._ButtonAudio.Size = new System.Drawing.Size(40, 40);
			this._ButtonAudio.TabIndex = 8;
			this._ButtonAudio.UseVisualStyleBackColor = false;
			this._ButtonAudio.Click += new global::System.EventHandler(this.ButtonAudio_Click);
			// 
			// _ButtonRaw
			// 
			this._ButtonRaw.BackColor = global::System.Drawing.Color.Transparent;
			this._ButtonRaw.BackgroundImage = global::TorvaZa.My.Resources.Resources.RAW;
			this._ButtonRaw.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this._ButtonRaw.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._ButtonRaw.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(47)))), ((int)(((byte)(71)))));
			this._ButtonRaw.Location = new System.Drawing.Point(205, 1);
			this._ButtonRaw.Name = "_ButtonRaw";
			this._ButtonRaw.Size = new System.Drawing.Size(40, 40);
			this._ButtonRaw.TabIndex = 5;
			this._ButtonRaw.UseVisualStyleBackColor = false;
			this._ButtonRaw.Click += new global::System.EventHandler(this.ButtonRaw_Click);
			// 
			// _ButtonSpectrum
			// 
			this._ButtonSpectrum.BackColor = global::System.Drawing.Color.Transparent;
			this._ButtonSpectrum.BackgroundImage = global::TorvaZa.My.Resources.Resources.FOURIER;
			this._ButtonSpectrum.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this._ButtonSpectrum.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._ButtonSpectrum.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(47)))), ((int)(((byte)(71)))));
			this._ButtonSpectrum.Location = new System.Drawing.Point(155, 1);
			this._ButtonSpectrum.Name = "_ButtonSpectrum";
			this._ButtonSpectrum.Size = new System.Drawing.Size(40, 40);
			this._ButtonSpectrum.TabIndex = 4;
			this._ButtonSpectrum.UseVisualStyleBackColor = false;
			this._ButtonSpectrum.Click += new global::System.EventHandler(this.ButtonSpectrum_Click);
			// 
			// _ButtonSignal
			// 
			this._ButtonSignal.BackColor = global::System.Drawing.Color.Transparent;
			this._ButtonSignal.BackgroundImage = global::TorvaZa.My.Resources.Resources.SIGNAL;
			this._ButtonSignal.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this._ButtonSignal.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._ButtonSignal.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(47)))), ((int)(((byte)(71)))));
			this._ButtonSignal.Location = new System.Drawing.Point(105, 1);
			this._ButtonSignal.Name = "_ButtonSignal";
			this._ButtonSignal.Size = new System.Drawing.Size(40, 40);
			this._ButtonSignal.TabIndex = 3;
			this._ButtonSignal.UseVisualStyleBackColor = false;
			this._ButtonSignal.Click += new global::System.EventHandler(this.ButtonSignal_Click);
			// 
			// _ButtonCONFIG
			// 
			this._ButtonCONFIG.BackColor = global::System.Drawing.Color.Transparent;
			this._ButtonCONFIG.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("_ButtonCONFIG.BackgroundImage")));
			this._ButtonCONFIG.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this._ButtonCONFIG.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._ButtonCONFIG.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(47)))), ((int)(((byte)(71)))));
			this._ButtonCONFIG.Location = new System.Drawing.Point(255, 1);
			this._ButtonCONFIG.Name = "_ButtonCONFIG";
			this._ButtonCONFIG.Size = new System.Drawing.Size(40, 40);
			this._ButtonCONFIG.TabIndex = 6;
			this._ButtonCONFIG.UseVisualStyleBackColor = false;
			this._ButtonCONFIG.Click += new global::System.EventHandler(this.ButtonCONFIG_Click);
			// 
			// _ButtonPause
			// 
			this._ButtonPause.BackColor = global::System.Drawing.Color.Transparent;
			this._ButtonPause.BackgroundImage = global::TorvaZa.My.Resources.Resources.PLAY_EN;
			this._ButtonPause.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this._ButtonPause.Enabled = false;
			this._ButtonPause.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._ButtonPause.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(47)))), ((int)(((byte)(71)))));
			this._ButtonPause.Location = new System.Drawing.Point(55, 1);
			this._ButtonPause.Name = "_ButtonPause";
			this._ButtonPause.Size = new System.Drawing.Size(40, 40);
			this._ButtonPause.TabIndex = 2;
			this._ButtonPause.UseVisualStyleBackColor = false;
			this._ButtonPause.Click += new global::System.EventHandler(this.ButtonPause_click);
			// 
			// _ButtonSnap
			// 
			this._ButtonSnap.BackColor = global::System.Drawing.Color.Transparent;
			this._ButtonSnap.BackgroundImage = global::TorvaZa.My.Resources.Resources.SNAPSHOT_EN;
			this._ButtonSnap.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this._ButtonSnap.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._ButtonSnap.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(47)))), ((int)(((byte)(71)))));
			this._ButtonSnap.Location = new System.Drawing.Point(305, 1);
			this._ButtonSnap.Name = "_ButtonSnap";
			this._ButtonSnap.Size = new System.Drawing.Size(40, 40);
			this._ButtonSnap.TabIndex = 7;
			this._ButtonSnap.UseVisualStyleBackColor = false;
			this._ButtonSnap.Click += new global::System.EventHandler(this.ButtonSnap_Click);
			// 
			// _ButtonConnected
			// 
			this._ButtonConnected.BackColor = global::System.Drawing.Color.Transparent;
			this._ButtonConnected.BackgroundImage = global::TorvaZa.My.Resources.Resources.CONNECT;
			this._ButtonConnected.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this._ButtonConnected.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._ButtonConnected.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(47)))), ((int)(((byte)(71)))));
			this._ButtonConnected.Location = new System.Drawing.Point(5, 1);
			this._ButtonConnected.Name = "_ButtonConnected";
			this._ButtonConnected.Size = new System.Drawing.Size(40, 40);
			this._ButtonConnected.TabIndex = 1;
			this._ButtonConnected.UseVisualStyleBackColor = false;
			this._ButtonConnected.Click += new global::System.EventHandler(this.ButtonConnected_Click);
			// 
			// TextBoxWatch01
			// 
			this.TextBoxWatch01.BackColor = global::System.Drawing.SystemColors.Window;
			this.TextBoxWatch01.Enabled = false;
			this.TextBoxWatch01.Location = new System.Drawing.Point(6, 45);
			this.TextBoxWatch01.Name = "TextBoxWatch01";
			this.TextBoxWatch01.ReadOnly = true;
			this.TextBoxWatch01.Size = new System.Drawing.Size(27, 20);
			this.TextBoxWatch01.TabIndex = 19;
			this.TextBoxWatch01.TabStop = false;
			this.TextBoxWatch01.Text = "0";
			// 
			// TextBoxWatch00
			// 
			this.TextBoxWatch00.BackColor = global::System.Drawing.SystemColors.Window;
			this.TextBoxWatch00.Enabled = false;
			this.TextBoxWatch00.Location = new System.Drawing.Point(6, 19);
			this.TextBoxWatch00.Name = "TextBoxWatch00";
			this.TextBoxWatch00.ReadOnly = true;
			this.TextBoxWatch00.Size = new System.Drawing.Size(27, 20);
			this.TextBoxWatch00.TabIndex = 17;
			this.TextBoxWatch00.TabStop = false;
			this.TextBoxWatch00.Text = "0";
			// 
			// TextBoxWatch02
			// 
			this.TextBoxWatch02.BackColor = global::System.Drawing.SystemColors.Window;
			this.TextBoxWatch02.Enabled = false;
			this.TextBoxWatch02.Location = new System.Drawing.Point(6, 71);
			this.TextBoxWatch02.Name = "TextBoxWatch02";
			this.TextBoxWatch02.ReadOnly = true;
			this.TextBoxWatch02.Size = new System.Drawing.Size(27, 20);
			this.TextBoxWatch02.TabIndex = 10;
			this.TextBoxWatch02.TabStop = false;
			this.TextBoxWatch02.Text = "0";
			// 
			// PanelMainTop
			// 
			this.PanelMainTop.BackColor = global::System.Drawing.Color.White;
			this.PanelMainTop.Controls.Add(this.GroupBoxDebug);
			this.PanelMainTop.Controls.Add(this._ChartIntensityKey);
			this.PanelMainTop.Controls.Add(this._ChartIntensity);
			this.PanelMainTop.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.PanelMainTop.Location = new System.Drawing.Point(0, 42);
			this.PanelMainTop.MinimumSize = new System.Drawing.Size(0, 180);
			this.PanelMainTop.Name = "PanelMainTop";
			this.PanelMainTop.Size = new System.Drawing.Size(784, 180);
			this.PanelMainTop.TabIndex = 26;
			// 
			// GroupBoxDebug
			// 
			this.GroupBoxDebug.BackColor = global::System.Drawing.Color.Transparent;
			this.GroupBoxDebug.Controls.Add(this.Label13);
			this.GroupBoxDebug.Controls.Add(this.TextBoxWatch06);
			this.GroupBoxDebug.Controls.Add(this.Label12);
			this.GroupBoxDebug.Controls.Add(this.TextBoxWatch05);
			this.GroupBoxDebug.Controls.Add(this.Label11);
			this.GroupBoxDebug.Controls.Add(this.TextBoxWatch04);
			this.GroupBoxDebug.Controls.Add(this.Label10);
			this.GroupBoxDebug.Controls.Add(this.Label9);
			this.GroupBoxDebug.Controls.Add(this.Label8);
			this.GroupBoxDebug.Controls.Add(this.Label3);
			this.GroupBoxDebug.Controls.Add(this.TextBoxWatch03);
			this.GroupBoxDebug.Controls.Add(this.TextBoxWatch00);
			this.GroupBoxDebug.Controls.Add(this.TextBoxWatch01);
			this.GroupBoxDebug.Controls.Add(this.TextBoxWatch02);
			this.GroupBoxDebug.Location = new System.Drawing.Point(144, 11);
			this.GroupBoxDebug.Name = "GroupBoxDebug";
			this.GroupBoxDebug.Size = new System.Drawing.Size(151, 151);
			this.GroupBoxDebug.TabIndex = 20;
			this.GroupBoxDebug.TabStop = false;
			this.GroupBoxDebug.Text = "DEBUG";
			// 
			// Label13
			// 
			this.Label13.AutoSize = true;
			this.Label13.Location = new System.Drawing.Point(108, 74);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(29, 13);
			this.Label13.TabIndex = 29;
			this.Label13.Text = "06 S";
			// 
			// TextBoxWatch06
			// 
			this.TextBoxWatch06.BackColor = global::System.Drawing.SystemColors.Window;
			this.TextBoxWatch06.Enabled = false;
			this.TextBoxWatch06.Location = new System.Drawing.Point(75, 71);
			this.TextBoxWatch06.Name = "TextBoxWatch06";
			this.TextBoxWatch06.ReadOnly = true;
			this.TextBoxWatch06.Size = new System.Drawing.Size(27, 20);
			this.TextBoxWatch06.TabIndex = 28;
			this.TextBoxWatch06.TabStop = false;
			this.TextBoxWatch06.Text = "0";
			// 
			// Label12
			// 
			this.Label12.AutoSize = true;
			this.Label12.Location = new System.Drawing.Point(108, 22);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(29, 13);
			this.Label12.TabIndex = 27;
			this.Label12.Text = "05 T";
			// 
			// TextBoxWatch05
			// 
			this.TextBoxWatch05.BackColor = global::System.Drawing.SystemColors.Window;
			this.TextBoxWatch05.Enabled = false;
			this.TextBoxWatch05.Location = new System.Drawing.Point(75, 19);
			this.TextBoxWatch05.Name = "TextBoxWatch05";
			this.TextBoxWatch05.ReadOnly = true;
			this.TextBoxWatch05.Size = new System.Drawing.Size(27, 20);
			this.TextBoxWatch05.TabIndex = 26;
			this.TextBoxWatch05.TabStop = false;
			this.TextBoxWatch05.Text = "0";
			// 
			// Label11
			// 
			this.Label11.AutoSize = true;
			this.Label11.Location = new System.Drawing.Point(39, 126);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(25, 13);
			this.Label11.TabIndex = 25;
			this.Label11.Text = "04 I";
			// 
			// TextBoxWatch04
			// 
			this.TextBoxWatch04.BackColor = global::System.Drawing.SystemColors.Window;
			this.TextBoxWatch04.Enabled = false;
			this.TextBoxWatch04.Location = new System.Drawing.Point(6, 123);
			this.TextBoxWatch04.Name = "TextBoxWatch04";
			this.TextBoxWatch04.ReadOnly = true;
			this.TextBoxWatch04.Size = new System.Drawing.Size(27, 20);
			this.TextBoxWatch04.TabIndex = 24;
			this.TextBoxWatch04.TabStop = false;
			this.TextBoxWatch04.Text = "0";
			// 
			// Label10
			// 
			this.Label10.AutoSize = true;
			this.Label10.Location = new System.Drawing.Point(39, 74);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(30, 13);
			this.Label10.TabIndex = 23;
			this.Label10.Text = "02 G";
			// 
			// Label9
			// 
			this.Label9.AutoSize = true;
			this.Label9.Location = new System.Drawing.Point(39, 48);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(30, 13);
			this.Label9.TabIndex = 22;
			this.Label9.Text = "01 D";
			// 
			// Label8
			// 
			this.Label8.AutoSize = true;
			this.Label8.Location = new System.Drawing.Point(39, 100);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(29, 13);
			this.Label8.TabIndex = 21;
			this.Label8.Text = "03 C";
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(39, 22);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(33, 13);
			this.Label3.TabIndex = 20;
			this.Label3.Text = "00 W";
			// 
			// TextBoxWatch03
			// 
			this.TextBoxWatch03.BackColor = global::System.Drawing.SystemColors.Window;
			this.TextBoxWatch03.Enabled = false;
			this.TextBoxWatch03.Location = new System.Drawing.Point(6, 97);
			this.TextBoxWatch03.Name = "TextBoxWatch03";
			this.TextBoxWatch03.ReadOnly = true;
			this.TextBoxWatch03.Size = new System.Drawing.Size(27, 20);
			this.TextBoxWatch03.TabIndex = 20;
			this.TextBoxWatch03.TabStop = false;
			this.TextBoxWatch03.Text = "0";
			// 
			// _Splitter1
			// 
			this._Splitter1.BackColor = global::System.Drawing.Color.White;
			this._Splitter1.Dock = global::System.Windows.Forms.DockStyle.Top;
			this._Splitter1.Location = new System.Drawing.Point(0, 222);
			this._Splitter1.Name = "_Splitter1";
			this._Splitter1.Size = new System.Drawing.Size(784, 3);
			this._Splitter1.TabIndex = 28;
			this._Splitter1.TabStop = false;
			this._Splitter1.SplitterMoved += new global::System.Windows.Forms.SplitterEventHandler(this.Splitter1_SplitterMoved);
			// 
			// PanelMainBottom
			// 
			this.PanelMainBottom.BackColor = global::System.Drawing.Color.Maroon;
			this.PanelMainBottom.Controls.Add(this._TabControl1);
			this.PanelMainBottom.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.PanelMainBottom.Location = new System.Drawing.Point(0, 225);
			this.PanelMainBottom.MinimumSize = new System.Drawing.Size(0, 190);
			this.PanelMainBottom.Name = "PanelMainBottom";
			this.PanelMainBottom.Size = new System.Drawing.Size(784, 658);
			this.PanelMainBottom.TabIndex = 29;
			// 
			// _TabControl1
			// 
			this._TabControl1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
			this._TabControl1.Appearance = global::System.Windows.Forms.TabAppearance.FlatButtons;
			this._TabControl1.Controls.Add(this.TabPageSignal);
			this._TabControl1.Controls.Add(this.TabPageSpectrum);
			this._TabControl1.Controls.Add(this.TabPageRaw);
			this._TabControl1.Controls.Add(this.TabPageConfigure);
			this._TabControl1.Cursor = global::System.Windows.Forms.Cursors.Arrow;
			this._TabControl1.ItemSize = new System.Drawing.Size(51, 40);
			this._TabControl1.Location = new System.Drawing.Point(0, 0);
			this._TabControl1.Margin = new global::System.Windows.Forms.Padding(0);
			this._TabControl1.Name = "_TabControl1";
			this._TabControl1.SelectedIndex = 0;
			this._TabControl1.Size = new System.Drawing.Size(784, 698);
			this._TabControl1.TabIndex = 0;
			this._TabControl1.TabStop = false;
			this._TabControl1.SelectedIndexChanged += new global::System.EventHandler(this.TabControl1_SelectedIndexChanged);
			// 
			// TabPageSignal
			// 
			this.TabPageSignal.BackColor = global::System.Drawing.Color.White;
			this.TabPageSignal.Controls.Add(this.FreqLegendGroupBox);
			this.TabPageSignal.Controls.Add(this._ChartSignal);
			this.TabPageSignal.Location = new System.Drawing.Point(4, 44);
			this.TabPageSignal.Name = "TabPageSignal";
			this.TabPageSignal.Size = new System.Drawing.Size(776, 650);
			this.TabPageSignal.TabIndex = 5;
			this.TabPageSignal.Text = "Sig";
			// 
			// FreqLegendGroupBox
			// 
			this.FreqLegendGroupBox.BackColor = global::System.Drawing.Color.White;
			this.FreqLegendGroupBox.Controls.Add(this.textBoxMagVal);
			this.FreqLegendGroupBox.Controls.Add(this.magCheckBox);
			this.FreqLegendGroupBox.Controls.Add(this.TextBoxFRedVal);
			this.FreqLegendGroupBox.Controls.Add(this.TextBoxFCyaVal);
			this.FreqLegendGroupBox.Controls.Add(this.TextBoxFCya);
			this.FreqLegendGroupBox.Controls.Add(this.TextBoxFBluVal);
			this.FreqLegendGroupBox.Controls.Add(this.Label2);
			this.FreqLegendGroupBox.Controls.Add(this.TextBoxFOraVal);
			this.FreqLegendGroupBox.Controls.Add(this.TextBoxFPur);
			this.FreqLegendGroupBox.Controls.Add(this.TextBoxFGrnVal);
			this.FreqLegendGroupBox.Controls.Add(this.Label1);
			this.FreqLegendGroupBox.Controls.Add(this.TextBoxFPurVal);
			this.FreqLegendGroupBox.Controls.Add(this._TextBoxFRed);
			this.FreqLegendGroupBox.Controls.Add(this.TextBoxFBlu);
			this.FreqLegendGroupBox.Controls.Add(this.TextBoxFOra);
			this.FreqLegendGroupBox.Controls.Add(this.TextBoxFGrn);
			this.FreqLegendGroupBox.Controls.Add(this.Label5);
			this.FreqLegendGroupBox.Controls.Add(this.Label6);
			this.FreqLegendGroupBox.Controls.Add(this.Label7);
			this.FreqLegendGroupBox.Controls.Add(this.Label4);
			this.FreqLegendGroupBox.Location = new System.Drawing.Point(61, 9);
			this.FreqLegendGroupBox.Name = "FreqLegendGroupBox";
			this.FreqLegendGroupBox.Padding = new global::System.Windows.Forms.Padding(2, 3, 2, 2);
			this.FreqLegendGroupBox.Size = new System.Drawing.Size(110, 171);
			this.FreqLegendGroupBox.TabIndex = 0;
			this.FreqLegendGroupBox.TabStop = false;
			this.FreqLegendGroupBox.Text = "Frequency Legend";
			// 
			// textBoxMagVal
			// 
			this.textBoxMagVal.AcceptsTab = true;
			this.textBoxMagVal.Enabled = false;
			this.textBoxMagVal.Location = new System.Drawing.Point(58, 142);
			this.textBoxMagVal.Name = "textBoxMagVal";
			this.textBoxMagVal.Size = new System.Drawing.Size(43, 20);
			this.textBoxMagVal.TabIndex = 12;
			this.textBoxMagVal.Text = "0";
			this.textBoxMagVal.Visible = false;
			// 
			// magCheckBox
			// 
			this.magCheckBox.AutoSize = true;
			this.magCheckBox.Checked = true;
			this.magCheckBox.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.magCheckBox.ForeColor = global::System.Drawing.Color.Chocolate;
			this.magCheckBox.Location = new System.Drawing.Point(9, 145);
			this.magCheckBox.Name = "magCheckBox";
			this.magCheckBox.Size = new System.Drawing.Size(47, 17);
			this.magCheckBox.TabIndex = 11;
			this.magCheckBox.Text = "Mag";
			this.magCheckBox.UseVisualStyleBackColor = true;
			this.magCheckBox.Visible = false;
			this.magCheckBox.CheckedChanged += new global::System.EventHandler(this.magCheckBox_CheckedChanged);
			// 
			// TextBoxFRedVal
			// 
			this.TextBoxFRedVal.AcceptsTab = true;
			this.TextBoxFRedVal.Enabled = false;
			this.TextBoxFRedVal.Location = new System.Drawing.Point(58, 16);
			this.TextBoxFRedVal.Name = "TextBoxFRedVal";
			this.TextBoxFRedVal.Size = new System.Drawing.Size(43, 20);
			this.TextBoxFRedVal.TabIndex = 0;
			this.TextBoxFRedVal.Text = "0";
			// 
			// TextBoxFCyaVal
			// 
			this.TextBoxFCyaVal.AcceptsTab = true;
			this.TextBoxFCyaVal.Enabled = false;
			this.TextBoxFCyaVal.Location = new System.Drawing.Point(58, 121);
			this.TextBoxFCyaVal.Name = "TextBoxFCyaVal";
			this.TextBoxFCyaVal.Size = new System.Drawing.Size(43, 20);
			this.TextBoxFCyaVal.TabIndex = 8;
			this.TextBoxFCyaVal.Text = "0";
			// 
			// TextBoxFCya
			// 
			this.TextBoxFCya.AcceptsTab = true;
			this.TextBoxFCya.ForeColor = global::System.Drawing.Color.DarkCyan;
			this.TextBoxFCya.Location = new System.Drawing.Point(9, 121);
			this.TextBoxFCya.Name = "TextBoxFCya";
			this.TextBoxFCya.Size = new System.Drawing.Size(30, 20);
			this.TextBoxFCya.TabIndex = 5;
			this.TextBoxFCya.TextChanged += new global::System.EventHandler(this.TextBoxF_TextChanged);
			// 
			// TextBoxFBluVal
			// 
			this.TextBoxFBluVal.AcceptsTab = true;
			this.TextBoxFBluVal.Enabled = false;
			this.TextBoxFBluVal.Location = new System.Drawing.Point(58, 37);
			this.TextBoxFBluVal.Name = "TextBoxFBluVal";
			this.TextBoxFBluVal.Size = new System.Drawing.Size(43, 20);
			this.TextBoxFBluVal.TabIndex = 0;
			this.TextBoxFBluVal.Text = "0";
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.BackColor = global::System.Drawing.Color.White;
			this.Label2.ForeColor = global::System.Drawing.Color.DarkCyan;
			this.Label2.Location = new System.Drawing.Point(36, 124);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(20, 13);
			this.Label2.TabIndex = 10;
			this.Label2.Text = "Hz";
			// 
			// TextBoxFOraVal
			// 
			this.TextBoxFOraVal.AcceptsTab = true;
			this.TextBoxFOraVal.Enabled = false;
			this.TextBoxFOraVal.Location = new System.Drawing.Point(58, 79);
			this.TextBoxFOraVal.Name = "TextBoxFOraVal";
			this.TextBoxFOraVal.Size = new System.Drawing.Size(43, 20);
			this.TextBoxFOraVal.TabIndex = 0;
			this.TextBoxFOraVal.Text = "0";
			// 
			// TextBoxFPur
			// 
			this.TextBoxFPur.AcceptsTab = true;
			this.TextBoxFPur.ForeColor = global::System.Drawing.Color.Purple;
			this.TextBoxFPur.Location = new System.Drawing.Point(9, 100);
			this.TextBoxFPur.Name = "TextBoxFPur";
			this.TextBoxFPur.Size = new System.Drawing.Size(30, 20);
			this.TextBoxFPur.TabIndex = 4;
			this.TextBoxFPur.TextChanged += new global::System.EventHandler(this.TextBoxF_TextChanged);
			// 
			// TextBoxFGrnVal
			// 
			this.TextBoxFGrnVal.AcceptsTab = true;
			this.TextBoxFGrnVal.Enabled = false;
			this.TextBoxFGrnVal.Location = new System.Drawing.Point(58, 58);
			this.TextBoxFGrnVal.Name = "TextBoxFGrnVal";
			this.TextBoxFGrnVal.Size = new System.Drawing.Size(43, 20);
			this.TextBoxFGrnVal.TabIndex = 0;
			this.TextBoxFGrnVal.Text = "0";
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.BackColor = global::System.Drawing.Color.White;
			this.Label1.ForeColor = global::System.Drawing.Color.Purple;
			this.Label1.Location = new System.Drawing.Point(36, 103);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(20, 13);
			this.Label1.TabIndex = 7;
			this.Label1.Text = "Hz";
			// 
			// TextBoxFPurVal
			// 
			this.TextBoxFPurVal.AcceptsTab = true;
			this.TextBoxFPurVal.Enabled = false;
			this.TextBoxFPurVal.Location = new System.Drawing.Point(58, 100);
			this.TextBoxFPurVal.Name = "TextBoxFPurVal";
			this.TextBoxFPurVal.Size = new System.Drawing.Size(43, 20);
			this.TextBoxFPurVal.TabIndex = 5;
			this.TextBoxFPurVal.Text = "0";
			// 
			// _TextBoxFRed
			// 
			this._TextBoxFRed.AcceptsTab = true;
			this._TextBoxFRed.ForeColor = global::System.Drawing.Color.Red;
			this._TextBoxFRed.Location = new System.Drawing.Point(9, 16);
			this._TextBoxFRed.Name = "_TextBoxFRed";
			this._TextBoxFRed.Size = new System.Drawing.Size(30, 20);
			this._TextBoxFRed.TabIndex = 0;
			this._TextBoxFRed.TextChanged += new global::System.EventHandler(this.TextBoxF_TextChanged);
			// 
			// TextBoxFBlu
			// 
			this.TextBoxFBlu.AcceptsTab = true;
			this.TextBoxFBlu.ForeColor = global::System.Drawing.Color.Blue;
			this.TextBoxFBlu.Location = new System.Drawing.Point(9, 37);
			this.TextBoxFBlu.Name = "TextBoxFBlu";
			this.TextBoxFBlu.Size = new System.Drawing.Size(30, 20);
			this.TextBoxFBlu.TabIndex = 1;
			this.TextBoxFBlu.TextChanged += new global::System.EventHandler(this.TextBoxF_TextChanged);
			// 
			// TextBoxFOra
			// 
			this.TextBoxFOra.AcceptsTab = true;
			this.TextBoxFOra.ForeColor = global::System.Drawing.Color.Orange;
			this.TextBoxFOra.Location = new System.Drawing.Point(9, 79);
			this.TextBoxFOra.Name = "TextBoxFOra";
			this.TextBoxFOra.Size = new System.Drawing.Size(30, 20);
			this.TextBoxFOra.TabIndex = 3;
			this.TextBoxFOra.TextChanged += new global::System.EventHandler(this.TextBoxF_TextChanged);
			// 
			// TextBoxFGrn
			// 
			this.TextBoxFGrn.AcceptsTab = true;
			this.TextBoxFGrn.ForeColor = global::System.Drawing.Color.Green;
			this.TextBoxFGrn.Location = new System.Drawing.Point(9, 58);
			this.TextBoxFGrn.Name = "TextBoxFGrn";
			this.TextBoxFGrn.Size = new System.Drawing.Size(30, 20);
			this.TextBoxFGrn.TabIndex = 2;
			this.TextBoxFGrn.TextChanged += new global::System.EventHandler(this.TextBoxF_TextChanged);
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.BackColor = global::System.Drawing.Color.White;
			this.Label5.ForeColor = global::System.Drawing.Color.Blue;
			this.Label5.Location = new System.Drawing.Point(36, 40);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(20, 13);
			this.Label5.TabIndex = 0;
			this.Label5.Text = "Hz";
			// 
			// Label6
			// 
			this.Label6.AutoSize = true;
			this.Label6.BackColor = global::System.Drawing.Color.White;
			this.Label6.ForeColor = global::System.Drawing.Color.Green;
			this.Label6.Location = new System.Drawing.Point(36, 61);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(20, 13);
			this.Label6.TabIndex = 0;
			this.Label6.Text = "Hz";
			// 
			// Label7
			// 
			this.Label7.AutoSize = true;
			this.Label7.BackColor = global::System.Drawing.Color.White;
			this.Label7.ForeColor = global::System.Drawing.Color.DarkOrange;
			this.Label7.Location = new System.Drawing.Point(36, 82);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(20, 13);
			this.Label7.TabIndex = 4;
			this.Label7.Text = "Hz";
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.BackColor = global::System.Drawing.Color.White;
			this.Label4.ForeColor = global::System.Drawing.Color.Red;
			this.Label4.Location = new System.Drawing.Point(36, 19);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(20, 13);
			this.Label4.TabIndex = 0;
			this.Label4.Text = "Hz";
			// 
			// _ChartSignal
			// 
			this._ChartSignal.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
			this._ChartSignal.BackImageAlignment = global::System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Left;
			chartArea3.AxisX.IntervalType = global::System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
			chartArea3.AxisX.IsLabelAutoFit = false;
			chartArea3.AxisX.LabelAutoFitMinFontSize = 10;
			chartArea3.AxisX.LabelStyle.Enabled = false;
			chartArea3.AxisX.LabelStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea3.AxisX.LabelStyle.Interval = 1D;
			chartArea3.AxisX.LabelStyle.IntervalOffset = 0D;
			chartArea3.AxisX.LabelStyle.IntervalOffsetType = global::System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
			chartArea3.AxisX.LabelStyle.IntervalType = global::System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
			chartArea3.AxisX.MajorGrid.Interval = 5D;
			chartArea3.AxisX.MajorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea3.AxisX.Maximum = 100D;
			chartArea3.AxisX.Minimum = 1D;
			chartArea3.AxisX.MinorGrid.Enabled = true;
			chartArea3.AxisX.MinorGrid.Interval = 1D;
			chartArea3.AxisX.MinorGrid.LineColor = global::System.Drawing.Color.Silver;
			chartArea3.AxisX.MinorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea3.AxisX.MinorTickMark.Interval = double.NaN;
			chartArea3.AxisX.Title = "Time (1 second per division)";
			chartArea3.AxisX2.Enabled = global::System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
			chartArea3.AxisX2.LabelStyle.Enabled = false;
			chartArea3.AxisX2.MajorGrid.Enabled = false;
			chartArea3.AxisX2.MajorTickMark.Enabled = false;
			chartArea3.AxisY.IsLabelAutoFit = false;
			chartArea3.AxisY.LabelStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea3.AxisY.MajorGrid.Interval = 0D;
			chartArea3.AxisY.MajorGrid.LineColor = global::System.Drawing.Color.Silver;
			chartArea3.AxisY.MajorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea3.AxisY.MajorTickMark.Interval = 0D;
			chartArea3.AxisY.MajorTickMark.Size = 0.1F;
			chartArea3.AxisY.Maximum = 10000D;
			chartArea3.AxisY.Minimum = 0D;
			chartArea3.AxisY2.IsLabelAutoFit = false;
			chartArea3.AxisY2.LabelStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			chartArea3.AxisY2.LabelStyle.Format = "0";
			chartArea3.AxisY2.MajorGrid.Interval = 0D;
			chartArea3.AxisY2.MajorGrid.LineColor = global::System.Drawing.Color.Silver;
			chartArea3.AxisY2.MajorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea3.AxisY2.MajorTickMark.Interval = 0D;
			chartArea3.AxisY2.MajorTickMark.Size = 0.1F;
			chartArea3.AxisY2.Maximum = 50000D;
			chartArea3.AxisY2.Minimum = 0D;
			chartArea3.InnerPlotPosition.Auto = false;
			chartArea3.InnerPlotPosition.Height = 90F;
			chartArea3.InnerPlotPosition.Width = 92F;
			chartArea3.InnerPlotPosition.X = 4F;
			chartArea3.InnerPlotPosition.Y = 2F;
			chartArea3.IsSameFontSizeForAllAxes = true;
			chartArea3.Name = "ChartArea1";
			chartArea3.Position.Auto = false;
			chartArea3.Position.Height = 100F;
			chartArea3.Position.Width = 100F;
			this._ChartSignal.ChartAreas.Add(chartArea3);
			this._ChartSignal.Cursor = global::System.Windows.Forms.Cursors.SizeAll;
			this._ChartSignal.Location = new System.Drawing.Point(20, 1);
			this._ChartSignal.Margin = new global::System.Windows.Forms.Padding(0);
			this._ChartSignal.Name = "_ChartSignal";
			series3.BorderWidth = 2;
			series3.ChartArea = "ChartArea1";
			series3.ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series3.Color = global::System.Drawing.Color.Red;
			series3.IsValueShownAsLabel = true;
			series3.Name = "Series1";
			series3.Points.Add(dataPoint1);
			series3.Points.Add(dataPoint2);
			series3.Points.Add(dataPoint3);
			series4.BorderWidth = 2;
			series4.ChartArea = "ChartArea1";
			series4.ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series4.Color = global::System.Drawing.Color.Blue;
			series4.Name = "Series2";
			series5.BorderWidth = 2;
			series5.ChartArea = "ChartArea1";
			series5.ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series5.Color = global::System.Drawing.Color.Green;
			series5.Name = "Series3";
			series6.BorderWidth = 2;
			series6.ChartArea = "ChartArea1";
			series6.ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series6.Color = global::System.Drawing.Color.DarkOrange;
			series6.Name = "Series4";
			series7.BorderWidth = 2;
			series7.ChartArea = "ChartArea1";
			series7.ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series7.Color = global::System.Drawing.Color.Purple;
			series7.Name = "Series5";
			series8.BorderWidth = 2;
			series8.ChartArea = "ChartArea1";
			series8.ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series8.Color = global::System.Drawing.Color.DarkCyan;
			series8.Name = "Series6";
			series9.BorderWidth = 2;
			series9.ChartArea = "ChartArea1";
			series9.ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series9.Color = global::System.Drawing.Color.Chocolate;
			series9.Name = "Series7";
			series9.YAxisType = global::System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			this._ChartSignal.Series.Add(series3);
			this._ChartSignal.Series.Add(series4);
			this._ChartSignal.Series.Add(series5);
			this._ChartSignal.Series.Add(series6);
			this._ChartSignal.Series.Add(series7);
			this._ChartSignal.Series.Add(series8);
			this._ChartSignal.Series.Add(series9);
			this._ChartSignal.Size = new System.Drawing.Size(756, 650);
			this._ChartSignal.TabIndex = 0;
			this._ChartSignal.Text = "y";
			this._ChartSignal.DoubleClick += new global::System.EventHandler(this.ChartSignal_DoubleClick);
			this._ChartSignal.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.Chart_MouseDown);
			this._ChartSignal.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.ChartSignal_MouseMove);
			// 
			// TabPageSpectrum
			// 
			this.TabPageSpectrum.BackColor = global::System.Drawing.Color.White;
			this.TabPageSpectrum.Controls.Add(this._ChartSpectrum);
			this.TabPageSpectrum.Location = new System.Drawing.Point(4, 44);
			this.TabPageSpectrum.Name = "TabPageSpectrum";
			this.TabPageSpectrum.Size = new System.Drawing.Size(776, 650);
			this.TabPageSpectrum.TabIndex = 8;
			this.TabPageSpectrum.Text = "F";
			// 
			// _ChartSpectrum
			// 
			this._ChartSpectrum.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
			this._ChartSpectrum.BackColor = global::System.Drawing.Color.Transparent;
			this._ChartSpectrum.BackImageAlignment = global::System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Left;
			customLabel8.FromPosition = 49D;
			customLabel8.Text = "50";
			customLabel8.ToPosition = 51D;
			chartArea4.AxisX.CustomLabels.Add(customLabel8);
			chartArea4.AxisX.Interval = 4D;
			chartArea4.AxisX.IntervalType = global::System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
			chartArea4.AxisX.IsLabelAutoFit = false;
			chartArea4.AxisX.LabelAutoFitMinFontSize = 10;
			chartArea4.AxisX.LabelStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea4.AxisX.LabelStyle.Interval = 1D;
			chartArea4.AxisX.LabelStyle.IntervalOffset = 0D;
			chartArea4.AxisX.LabelStyle.IntervalOffsetType = global::System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
			chartArea4.AxisX.LabelStyle.IntervalType = global::System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
			chartArea4.AxisX.MajorGrid.LineColor = global::System.Drawing.Color.Silver;
			chartArea4.AxisX.MajorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea4.AxisX.Maximum = 50D;
			chartArea4.AxisX.Minimum = 0D;
			chartArea4.AxisX.MinorGrid.Interval = double.NaN;
			chartArea4.AxisX.MinorGrid.LineColor = global::System.Drawing.Color.Silver;
			chartArea4.AxisX.MinorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea4.AxisX.MinorTickMark.Interval = double.NaN;
			chartArea4.AxisX2.Enabled = global::System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
			chartArea4.AxisX2.LabelStyle.Enabled = false;
			chartArea4.AxisX2.MajorGrid.Enabled = false;
			chartArea4.AxisX2.MajorTickMark.Enabled = false;
			chartArea4.AxisY.IsLabelAutoFit = false;
			chartArea4.AxisY.LabelStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea4.AxisY.MajorGrid.Interval = 0D;
			chartArea4.AxisY.MajorGrid.LineColor = global::System.Drawing.Color.Silver;
			chartArea4.AxisY.MajorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea4.AxisY.MajorTickMark.Interval = 0D;
			chartArea4.AxisY.MajorTickMark.Size = 0.1F;
			chartArea4.AxisY.Maximum = 10000D;
			chartArea4.AxisY.Minimum = 0D;
			chartArea4.AxisY2.Enabled = global::System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
			chartArea4.AxisY2.IsLabelAutoFit = false;
			chartArea4.AxisY2.LabelStyle.Enabled = false;
			chartArea4.AxisY2.MajorGrid.Enabled = false;
			chartArea4.AxisY2.MajorTickMark.Enabled = false;
			chartArea4.InnerPlotPosition.Auto = false;
			chartArea4.InnerPlotPosition.Height = 90F;
			chartArea4.InnerPlotPosition.Width = 92F;
			chartArea4.InnerPlotPosition.X = 4F;
			chartArea4.InnerPlotPosition.Y = 2F;
			chartArea4.IsSameFontSizeForAllAxes = true;
			chartArea4.Name = "ChartArea1";
			chartArea4.Position.Auto = false;
			chartArea4.Position.Height = 100F;
			chartArea4.Position.Width = 100F;
			this._ChartSpectrum.ChartAreas.Add(chartArea4);
			this._ChartSpectrum.Cursor = global::System.Windows.Forms.Cursors.SizeAll;
			this._ChartSpectrum.Location = new System.Drawing.Point(20, 1);
			this._ChartSpectrum.Margin = new global::System.Windows.Forms.Padding(0);
			this._ChartSpectrum.Name = "_ChartSpectrum";
			series10.BorderWidth = 2;
			series10.ChartArea = "ChartArea1";
			series10.ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series10.Color = global::System.Drawing.Color.Red;
			series10.IsValueShownAsLabel = true;
			series10.Name = "Series1";
			this._ChartSpectrum.Series.Add(series10);
			this._ChartSpectrum.Size = new System.Drawing.Size(756, 650);
			this._ChartSpectrum.TabIndex = 0;
			this._ChartSpectrum.Text = "y";
			this._ChartSpectrum.DoubleClick += new global::System.EventHandler(this.ChartSpectrum_DoubleClick);
			this._ChartSpectrum.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.Chart_MouseDown);
			this._ChartSpectrum.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.ChartSpectrum_MouseMove);
			// 
			// TabPageRaw
			// 
			this.TabPageRaw.BackColor = global::System.Drawing.Color.White;
			this.TabPageRaw.Controls.Add(this._ChartRaw);
			this.TabPageRaw.Location = new System.Drawing.Point(4, 44);
			this.TabPageRaw.Name = "TabPageRaw";
			this.TabPageRaw.Size = new System.Drawing.Size(776, 650);
			this.TabPageRaw.TabIndex = 9;
			this.TabPageRaw.Text = "R";
			// 
			// _ChartRaw
			// 
			this._ChartRaw.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
			this._ChartRaw.BackColor = global::System.Drawing.Color.Transparent;
			this._ChartRaw.BackImageAlignment = global::System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Left;
			chartArea5.AxisX.Interval = 10D;
			chartArea5.AxisX.IsLabelAutoFit = false;
			chartArea5.AxisX.LabelAutoFitMaxFontSize = 8;
			chartArea5.AxisX.LabelAutoFitMinFontSize = 8;
			chartArea5.AxisX.LabelStyle.Enabled = false;
			chartArea5.AxisX.LabelStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6F);
			chartArea5.AxisX.MajorGrid.LineColor = global::System.Drawing.Color.Silver;
			chartArea5.AxisX.MajorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea5.AxisX.Maximum = 200D;
			chartArea5.AxisX.Minimum = 0D;
			chartArea5.AxisX.MinorGrid.Interval = 8D;
			chartArea5.AxisX.MinorGrid.LineColor = global::System.Drawing.Color.Silver;
			chartArea5.AxisX.MinorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea5.AxisX.Title = "Time";
			chartArea5.AxisX2.Enabled = global::System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
			chartArea5.AxisX2.MajorGrid.Enabled = false;
			chartArea5.AxisX2.MajorTickMark.Enabled = false;
			chartArea5.AxisY.IsLabelAutoFit = false;
			chartArea5.AxisY.LabelStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea5.AxisY.MajorGrid.Interval = 0D;
			chartArea5.AxisY.MajorGrid.LineColor = global::System.Drawing.Color.Silver;
			chartArea5.AxisY.MajorGrid.LineDashStyle = global::System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea5.AxisY.MajorTickMark.Size = 0.1F;
			chartArea5.AxisY.Maximum = 9000D;
			chartArea5.AxisY.Minimum = -9000D;
			chartArea5.AxisY2.Enabled = global::System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
			chartArea5.AxisY2.IsLabelAutoFit = false;
			chartArea5.AxisY2.LabelStyle.Enabled = false;
			chartArea5.AxisY2.MajorGrid.Enabled = false;
			chartArea5.AxisY2.MajorTickMark.Enabled = false;
			chartArea5.InnerPlotPosition.Auto = false;
			chartArea5.InnerPlotPosition.Height = 90F;
			chartArea5.InnerPlotPosition.Width = 92F;
			chartArea5.InnerPlotPosition.X = 4F;
			chartArea5.InnerPlotPosition.Y = 2F;
			chartArea5.Name = "ChartArea1";
			chartArea5.Position.Auto = false;
			chartArea5.Position.Height = 100F;
			chartArea5.Position.Width = 100F;
			this._ChartRaw.ChartAreas.Add(chartArea5);
			this._ChartRaw.Cursor = global::System.Windows.Forms.Cursors.SizeAll;
			this._ChartRaw.Location = new System.Drawing.Point(20, 1);
			this._ChartRaw.Name = "_ChartRaw";
			series11.BorderWidth = 2;
			series11.ChartArea = "ChartArea1";
			series11.ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series11.Color = global::System.Drawing.Color.Red;
			series11.IsVisibleInLegend = false;
			series11.Name = "Series1";
			this._ChartRaw.Series.Add(series11);
			this._ChartRaw.Size = new System.Drawing.Size(756, 650);
			this._ChartRaw.TabIndex = 0;
			this._ChartRaw.Text = "y";
			this._ChartRaw.DoubleClick += new global::System.EventHandler(this.ChartRaw_DoubleClick);
			this._ChartRaw.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.Chart_MouseDown);
			this._ChartRaw.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.ChartRaw_MouseMove);
			// 
			// TabPageConfigure
			// 
			this.TabPageConfigure.AutoScroll = true;
			this.TabPageConfigure.BackColor = global::System.Drawing.Color.White;
			this.TabPageConfigure.Controls.Add(this.FileButton);
			this.TabPageConfigure.Controls.Add(this.GroupBoxHW);
			this.TabPageConfigure.Controls.Add(this.GroupBoxCON);
			this.TabPageConfigure.Controls.Add(this.GroupBoxSW);
			this.TabPageConfigure.Controls.Add(this.GroupBoxFW);
			this.TabPageConfigure.Location = new System.Drawing.Point(4, 44);
			this.TabPageConfigure.Margin = new global::System.Windows.Forms.Padding(0);
			this.TabPageConfigure.Name = "TabPageConfigure";
			this.TabPageConfigure.Size = new System.Drawing.Size(776, 650);
			this.TabPageConfigure.TabIndex = 4;
			this.TabPageConfigure.Text = "Config";
			// 
			// FileButton
			// 
			this.FileButton.Location = new System.Drawing.Point(10, 8);
			this.FileButton.Name = "FileButton";
			this.FileButton.Size = new System.Drawing.Size(48, 50);
			this.FileButton.TabIndex = 6;
			this.FileButton.Text = "Load Data File";
			this.FileButton.UseVisualStyleBackColor = true;
			this.FileButton.Click += new global::System.EventHandler(this.FileButton_Click);
			// 
			// GroupBoxHW
			// 
			this.GroupBoxHW.Controls.Add(this.MagEnable);
			this.GroupBoxHW.Controls.Add(this.EmEnable);
			this.GroupBoxHW.Controls.Add(this.labelMagThreshold);
			this.GroupBoxHW.Controls.Add(this.textBoxMagThreshold);
			this.GroupBoxHW.Controls.Add(this.labelHWCAL);
			this.GroupBoxHW.Controls.Add(this.textBoxHWCAL);
			this.GroupBoxHW.Controls.Add(this._ComboBoxHWbrightness);
			this.GroupBoxHW.Controls.Add(this._comboBoxHWGain);
			this.GroupBoxHW.Controls.Add(this._CheckBoxHWLight);
			this.GroupBoxHW.Controls.Add(this.LabelHWVSP);
			this.GroupBoxHW.Controls.Add(this._CheckBoxHWConst);
			this.GroupBoxHW.Controls.Add(this._CheckBoxHWWindow);
			this.GroupBoxHW.Controls.Add(this.LabelHWbrightness);
			this.GroupBoxHW.Controls.Add(this._ButtonHWFWrite);
			this.GroupBoxHW.Controls.Add(this.textBoxHWVS);
			this.GroupBoxHW.Controls.Add(this.LabelHWSV);
			this.GroupBoxHW.Controls.Add(this.LabelHWF2);
			this.GroupBoxHW.Controls.Add(this.LabelHWGain);
			this.GroupBoxHW.Controls.Add(this.TextBoxHWF3);
			this.GroupBoxHW.Controls.Add(this.LabelHWF1);
			this.GroupBoxHW.Controls.Add(this.TextBoxHWF1);
			this.GroupBoxHW.Controls.Add(this.TextBoxHWF2);
			this.GroupBoxHW.Controls.Add(this.LabelHWF3);
			this.GroupBoxHW.Location = new System.Drawing.Point(10, 60);
			this.GroupBoxHW.Name = "GroupBoxHW";
			this.GroupBoxHW.Size = new System.Drawing.Size(338, 339);
			this.GroupBoxHW.TabIndex = 0;
			this.GroupBoxHW.TabStop = false;
			this.GroupBoxHW.Text = "Hardware Configure";
			// 
			// MagEnable
			// 
			this.MagEnable.BackColor = global::System.Drawing.Color.Gray;
			this.MagEnable.Location = new System.Drawing.Point(110, 290);
			this.MagEnable.Name = "MagEnable";
			this.MagEnable.Size = new System.Drawing.Size(64, 23);
			this.MagEnable.TabIndex = 29;
			this.MagEnable.Text = "MAG";
			this.MagEnable.UseVisualStyleBackColor = false;
			this.MagEnable.Visible = false;
			this.MagEnable.Click += new global::System.EventHandler(this.MagEnable_Click);
			// 
			// EmEnable
			// 
			this.EmEnable.BackColor = global::System.Drawing.Color.Gray;
			this.EmEnable.Location = new System.Drawing.Point(191, 290);
			this.EmEnable.Name = "EmEnable";
			this.EmEnable.Size = new System.Drawing.Size(64, 23);
			this.EmEnable.TabIndex = 28;
			this.EmEnable.Text = "EM";
			this.EmEnable.UseVisualStyleBackColor = false;
			this.EmEnable.Visible = false;
			this.EmEnable.Click += new global::System.EventHandler(this.EmEnable_Click);
			// 
			// labelMagThreshold
			// 
			this.labelMagThreshold.Location = new System.Drawing.Point(4, 264);
			this.labelMagThreshold.Name = "labelMagThreshold";
			this.labelMagThreshold.Size = new System.Drawing.Size(125, 20);
			this.labelMagThreshold.TabIndex = 26;
			this.labelMagThreshold.Text = "Magnetic Threshold";
			this.labelMagThreshold.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.labelMagThreshold.Visible = false;
			// 
			// textBoxMagThreshold
			// 
			this.textBoxMagThreshold.Location = new System.Drawing.Point(135, 264);
			this.textBoxMagThreshold.MaxLength = 2;
			this.textBoxMagThreshold.Name = "textBoxMagThreshold";
			this.textBoxMagThreshold.Size = new System.Drawing.Size(70, 20);
			this.textBoxMagThreshold.TabIndex = 27;
			this.textBoxMagThreshold.Visible = false;
			this.textBoxMagThreshold.TextChanged += new global::System.EventHandler(this.TextBoxMagThreshold_TextChanged);
			// 
			// labelHWCAL
			// 
			this.labelHWCAL.Location = new System.Drawing.Point(4, 238);
			this.labelHWCAL.Name = "labelHWCAL";
			this.labelHWCAL.Size = new System.Drawing.Size(125, 20);
			this.labelHWCAL.TabIndex = 24;
			this.labelHWCAL.Text = "Calibration";
			this.labelHWCAL.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxHWCAL
			// 
			this.textBoxHWCAL.AcceptsTab = true;
			this.textBoxHWCAL.Enabled = false;
			this.textBoxHWCAL.Location = new System.Drawing.Point(135, 238);
			this.textBoxHWCAL.MaxLength = 3;
			this.textBoxHWCAL.Name = "textBoxHWCAL";
			this.textBoxHWCAL.Size = new System.Drawing.Size(70, 20);
			this.textBoxHWCAL.TabIndex = 25;
			this.textBoxHWCAL.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.textBoxHWCAL_KeyPress);
			this.textBoxHWCAL.Validating += new global::System.ComponentModel.CancelEventHandler(this.textBoxHWCAL_Validating);
			// 
			// _ComboBoxHWbrightness
			// 
			this._ComboBoxHWbrightness.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._ComboBoxHWbrightness.FormattingEnabled = true;
			this._ComboBoxHWbrightness.Location = new System.Drawing.Point(135, 151);
			this._ComboBoxHWbrightness.Name = "_ComboBoxHWbrightness";
			this._ComboBoxHWbrightness.Size = new System.Drawing.Size(70, 21);
			this._ComboBoxHWbrightness.TabIndex = 23;
			this._ComboBoxHWbrightness.SelectedIndexChanged += new global::System.EventHandler(this.ComboBoxHWbrightness_SelectedIndexChanged);
			// 
			// _comboBoxHWGain
			// 
			this._comboBoxHWGain.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._comboBoxHWGain.FormattingEnabled = true;
			this._comboBoxHWGain.Location = new System.Drawing.Point(135, 46);
			this._comboBoxHWGain.Name = "_comboBoxHWGain";
			this._comboBoxHWGain.Size = new System.Drawing.Size(70, 21);
			this._comboBoxHWGain.TabIndex = 22;
			this._comboBoxHWGain.SelectedIndexChanged += new global::System.EventHandler(this.ComboBoxHWGain_SelectedIndexChanged);
			// 
			// _CheckBoxHWLight
			// 
			this._CheckBoxHWLight.AutoSize = true;
			this._CheckBoxHWLight.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this._CheckBoxHWLight.Location = new System.Drawing.Point(64, 218);
			this._CheckBoxHWLight.Name = "_CheckBoxHWLight";
			this._CheckBoxHWLight.Size = new System.Drawing.Size(84, 17);
			this._CheckBoxHWLight.TabIndex = 12;
			this._CheckBoxHWLight.TabStop = false;
			this._CheckBoxHWLight.Text = "Light Switch";
			this._CheckBoxHWLight.UseVisualStyleBackColor = true;
			this._CheckBoxHWLight.CheckedChanged += new global::System.EventHandler(this.CheckBoxHWLight_CheckedChanged);
			// 
			// LabelHWVSP
			// 
			this.LabelHWVSP.AutoSize = true;
			this.LabelHWVSP.Location = new System.Drawing.Point(209, 22);
			this.LabelHWVSP.Name = "LabelHWVSP";
			this.LabelHWVSP.Size = new System.Drawing.Size(39, 13);
			this.LabelHWVSP.TabIndex = 11;
			this.LabelHWVSP.Text = "(100%)";
			// 
			// _CheckBoxHWConst
			// 
			this._CheckBoxHWConst.AutoSize = true;
			this._CheckBoxHWConst.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this._CheckBoxHWConst.Location = new System.Drawing.Point(72, 198);
			this._CheckBoxHWConst.Name = "_CheckBoxHWConst";
			this._CheckBoxHWConst.Size = new System.Drawing.Size(76, 17);
			this._CheckBoxHWConst.TabIndex = 10;
			this._CheckBoxHWConst.TabStop = false;
			this._CheckBoxHWConst.Text = "Low Noise";
			this._CheckBoxHWConst.UseVisualStyleBackColor = true;
			this._CheckBoxHWConst.CheckedChanged += new global::System.EventHandler(this.CheckBoxHWConst_CheckedChanged);
			// 
			// _CheckBoxHWWindow
			// 
			this._CheckBoxHWWindow.AutoSize = true;
			this._CheckBoxHWWindow.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this._CheckBoxHWWindow.Location = new System.Drawing.Point(100, 178);
			this._CheckBoxHWWindow.Name = "_CheckBoxHWWindow";
			this._CheckBoxHWWindow.Size = new System.Drawing.Size(48, 17);
			this._CheckBoxHWWindow.TabIndex = 9;
			this._CheckBoxHWWindow.TabStop = false;
			this._CheckBoxHWWindow.Text = "Filter";
			this._CheckBoxHWWindow.UseVisualStyleBackColor = true;
			this._CheckBoxHWWindow.CheckedChanged += new global::System.EventHandler(this.CheckBoxHWWindow_CheckedChanged);
			// 
			// LabelHWbrightness
			// 
			this.LabelHWbrightness.Location = new System.Drawing.Point(4, 148);
			this.LabelHWbrightness.Name = "LabelHWbrightness";
			this.LabelHWbrightness.Size = new System.Drawing.Size(125, 20);
			this.LabelHWbrightness.TabIndex = 7;
			this.LabelHWbrightness.Text = "LED brightness";
			this.LabelHWbrightness.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _ButtonHWFWrite
			// 
			this._ButtonHWFWrite.Location = new System.Drawing.Point(215, 70);
			this._ButtonHWFWrite.Name = "_ButtonHWFWrite";
			this._ButtonHWFWrite.Size = new System.Drawing.Size(109, 70);
			this._ButtonHWFWrite.TabIndex = 0;
			this._ButtonHWFWrite.TabStop = false;
			this._ButtonHWFWrite.Text = "Write";
			this._ButtonHWFWrite.UseVisualStyleBackColor = true;
			this._ButtonHWFWrite.Click += new global::System.EventHandler(this.ButtonHWFWrite_Click);
			// 
			// textBoxHWVS
			// 
			this.textBoxHWVS.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.textBoxHWVS.Location = new System.Drawing.Point(135, 20);
			this.textBoxHWVS.Name = "textBoxHWVS";
			this.textBoxHWVS.ReadOnly = true;
			this.textBoxHWVS.Size = new System.Drawing.Size(70, 20);
			this.textBoxHWVS.TabIndex = 0;
			this.textBoxHWVS.TabStop = false;
			this.textBoxHWVS.Text = "9.0";
			// 
			// LabelHWSV
			// 
			this.LabelHWSV.Location = new System.Drawing.Point(4, 20);
			this.LabelHWSV.Name = "LabelHWSV";
			this.LabelHWSV.Size = new System.Drawing.Size(125, 20);
			this.LabelHWSV.TabIndex = 0;
			this.LabelHWSV.Text = "Supply Voltage";
			this.LabelHWSV.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelHWF2
			// 
			this.LabelHWF2.Location = new System.Drawing.Point(4, 98);
			this.LabelHWF2.Name = "LabelHWF2";
			this.LabelHWF2.Size = new System.Drawing.Size(125, 20);
			this.LabelHWF2.TabIndex = 0;
			this.LabelHWF2.Text = "LED Frequency 2 (blue)";
			this.LabelHWF2.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelHWGain
			// 
			this.LabelHWGain.Location = new System.Drawing.Point(4, 45);
			this.LabelHWGain.Name = "LabelHWGain";
			this.LabelHWGain.Size = new System.Drawing.Size(125, 20);
			this.LabelHWGain.TabIndex = 0;
			this.LabelHWGain.Text = "Gain";
			this.LabelHWGain.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TextBoxHWF3
			// 
			this.TextBoxHWF3.AcceptsTab = true;
			this.TextBoxHWF3.Location = new System.Drawing.Point(135, 125);
			this.TextBoxHWF3.Name = "TextBoxHWF3";
			this.TextBoxHWF3.Size = new System.Drawing.Size(70, 20);
			this.TextBoxHWF3.TabIndex = 3;
			// 
			// LabelHWF1
			// 
			this.LabelHWF1.Location = new System.Drawing.Point(4, 73);
			this.LabelHWF1.Name = "LabelHWF1";
			this.LabelHWF1.Size = new System.Drawing.Size(125, 20);
			this.LabelHWF1.TabIndex = 0;
			this.LabelHWF1.Text = "LED Frequency 1 (red)";
			this.LabelHWF1.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TextBoxHWF1
			// 
			this.TextBoxHWF1.AcceptsTab = true;
			this.TextBoxHWF1.Location = new System.Drawing.Point(135, 73);
			this.TextBoxHWF1.Name = "TextBoxHWF1";
			this.TextBoxHWF1.Size = new System.Drawing.Size(70, 20);
			this.TextBoxHWF1.TabIndex = 1;
			this.TextBoxHWF1.Click += new global::System.EventHandler(this.TextBoxHWF1_Click);
			// 
			// TextBoxHWF2
			// 
			this.TextBoxHWF2.AcceptsTab = true;
			this.TextBoxHWF2.Location = new System.Drawing.Point(135, 99);
			this.TextBoxHWF2.Name = "TextBoxHWF2";
			this.TextBoxHWF2.Size = new System.Drawing.Size(70, 20);
			this.TextBoxHWF2.TabIndex = 2;
			// 
			// LabelHWF3
			// 
			this.LabelHWF3.Location = new System.Drawing.Point(4, 123);
			this.LabelHWF3.Name = "LabelHWF3";
			this.LabelHWF3.Size = new System.Drawing.Size(125, 20);
			this.LabelHWF3.TabIndex = 0;
			this.LabelHWF3.Text = "LED Frequency 3 (white)";
			this.LabelHWF3.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			// 
			// GroupBoxCON
			// 
			this.GroupBoxCON.Controls.Add(this.textBoxPW);
			this.GroupBoxCON.Controls.Add(this._RadioButtonDemo);
			this.GroupBoxCON.Controls.Add(this._RadioButtonRS485);
			this.GroupBoxCON.Controls.Add(this._RadioButtonBluetooth);
			this.GroupBoxCON.Controls.Add(this.LabelDevice);
			this.GroupBoxCON.Controls.Add(this.ComboBoxCOM);
			this.GroupBoxCON.Controls.Add(this._buttonConnect);
			this.GroupBoxCON.Location = new System.Drawing.Point(60, 3);
			this.GroupBoxCON.Name = "GroupBoxCON";
			this.GroupBoxCON.Size = new System.Drawing.Size(693, 55);
			this.GroupBoxCON.TabIndex = 5;
			this.GroupBoxCON.TabStop = false;
			this.GroupBoxCON.Text = "Connection Configure";
			// 
			// textBoxPW
			// 
			this.textBoxPW.AcceptsTab = true;
			this.textBoxPW.Location = new System.Drawing.Point(649, 20);
			this.textBoxPW.MaxLength = 3;
			this.textBoxPW.Name = "textBoxPW";
			this.textBoxPW.Size = new System.Drawing.Size(30, 20);
			this.textBoxPW.TabIndex = 26;
			this.textBoxPW.UseSystemPasswordChar = true;
			this.textBoxPW.TextChanged += new global::System.EventHandler(this.textBoxHWPW_TextChanged);
			// 
			// _RadioButtonDemo
			// 
			this._RadioButtonDemo.AutoSize = true;
			this._RadioButtonDemo.Location = new System.Drawing.Point(528, 22);
			this._RadioButtonDemo.Name = "_RadioButtonDemo";
			this._RadioButtonDemo.Size = new System.Drawing.Size(93, 17);
			this._RadioButtonDemo.TabIndex = 7;
			this._RadioButtonDemo.Text = "Demonstration";
			this._RadioButtonDemo.UseVisualStyleBackColor = true;
			this._RadioButtonDemo.CheckedChanged += new global::System.EventHandler(this.RadioButtonDemo_CheckedChanged);
			// 
			// _RadioButtonRS485
			// 
			this._RadioButtonRS485.AutoSize = true;
			this._RadioButtonRS485.Location = new System.Drawing.Point(460, 22);
			this._RadioButtonRS485.Name = "_RadioButtonRS485";
			this._RadioButtonRS485.Size = new System.Drawing.Size(58, 17);
			this._RadioButtonRS485.TabIndex = 6;
			this._RadioButtonRS485.Text = "RS485";
			this._RadioButtonRS485.UseVisualStyleBackColor = true;
			this._RadioButtonRS485.CheckedChanged += new global::System.EventHandler(this.RadioButtonRS485_CheckedChanged);
			this._RadioButtonRS485.Click += new global::System.EventHandler(this.RadioButtonRS485_CheckedChanged);
			// 
			// _RadioButtonBluetooth
			// 
			this._RadioButtonBluetooth.AutoSize = true;
			this._RadioButtonBluetooth.Checked = true;
			this._RadioButtonBluetooth.Location = new System.Drawing.Point(380, 22);
			this._RadioButtonBluetooth.Name = "_RadioButtonBluetooth";
			this._RadioButtonBluetooth.Size = new System.Drawing.Size(70, 17);
			this._RadioButtonBluetooth.TabIndex = 5;
			this._RadioButtonBluetooth.TabStop = true;
			this._RadioButtonBluetooth.Text = "Bluetooth";
			this._RadioButtonBluetooth.UseVisualStyleBackColor = true;
			this._RadioButtonBluetooth.CheckedChanged += new global::System.EventHandler(this.RadioButtonBluetooth_CheckedChanged);
			this._RadioButtonBluetooth.Click += new global::System.EventHandler(this.RadioButtonBluetooth_CheckedChanged);
			// 
			// LabelDevice
			// 
			this.LabelDevice.Location = new System.Drawing.Point(4, 20);
			this.LabelDevice.Name = "LabelDevice";
			this.LabelDevice.Size = new System.Drawing.Size(75, 20);
			this.LabelDevice.TabIndex = 4;
			this.LabelDevice.Text = "Select Device";
			this.LabelDevice.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ComboBoxCOM
			// 
			this.ComboBoxCOM.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxCOM.FormattingEnabled = true;
			this.ComboBoxCOM.Location = new System.Drawing.Point(85, 20);
			this.ComboBoxCOM.Name = "ComboBoxCOM";
			this.ComboBoxCOM.Size = new System.Drawing.Size(195, 21);
			this.ComboBoxCOM.Sorted = true;
			this.ComboBoxCOM.TabIndex = 0;
			this.ComboBoxCOM.TabStop = false;
			// 
			// _buttonConnect
			// 
			this._buttonConnect.Location = new System.Drawing.Point(290, 19);
			this._buttonConnect.Name = "_buttonConnect";
			this._buttonConnect.Size = new System.Drawing.Size(80, 23);
			this._buttonConnect.TabIndex = 1;
			this._buttonConnect.TabStop = false;
			this._buttonConnect.Text = "Connect";
			this._buttonConnect.UseVisualStyleBackColor = true;
			this._buttonConnect.Click += new global::System.EventHandler(this.ButtonConnect_Click);
			// 
			// GroupBoxSW
			// 
			this.GroupBoxSW.Controls.Add(this.lblDataFolder);
			this.GroupBoxSW.Controls.Add(this.lblFolder);
			this.GroupBoxSW.Controls.Add(this.label14);
			this.GroupBoxSW.Controls.Add(this.SelectDataFolderButton);
			this.GroupBoxSW.Controls.Add(this.checkBoxSWFresponse);
			this.GroupBoxSW.Controls.Add(this.comboBoxSWN);
			this.GroupBoxSW.Controls.Add(this.CheckBoxSignal);
			this.GroupBoxSW.Controls.Add(this.checkBoxSWDebug);
			this.GroupBoxSW.Controls.Add(this._CheckBoxIntensity);
			this.GroupBoxSW.Controls.Add(this.Label20);
			this.GroupBoxSW.Controls.Add(this._ButtonSelectFolder);
			this.GroupBoxSW.Controls.Add(this.CheckBoxSWWindow);
			this.GroupBoxSW.Controls.Add(this.LabelSWN);
			this.GroupBoxSW.Location = new System.Drawing.Point(360, 60);
			this.GroupBoxSW.Name = "GroupBoxSW";
			this.GroupBoxSW.Size = new System.Drawing.Size(393, 206);
			this.GroupBoxSW.TabIndex = 4;
			this.GroupBoxSW.TabStop = false;
			this.GroupBoxSW.Text = "Software Configure";
			// 
			// lblDataFolder
			// 
			this.lblDataFolder.Location = new System.Drawing.Point(135, 176);
			this.lblDataFolder.Name = "lblDataFolder";
			this.lblDataFolder.ReadOnly = true;
			this.lblDataFolder.Size = new System.Drawing.Size(150, 20);
			this.lblDataFolder.TabIndex = 33;
			// 
			// lblFolder
			// 
			this.lblFolder.Location = new System.Drawing.Point(135, 148);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.ReadOnly = true;
			this.lblFolder.Size = new System.Drawing.Size(150, 20);
			this.lblFolder.TabIndex = 32;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(38, 182);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(62, 13);
			this.label14.TabIndex = 31;
			this.label14.Text = "Data Folder";
			// 
			// SelectDataFolderButton
			// 
			this.SelectDataFolderButton.Location = new System.Drawing.Point(291, 178);
			this.SelectDataFolderButton.Name = "SelectDataFolderButton";
			this.SelectDataFolderButton.Size = new System.Drawing.Size(85, 21);
			this.SelectDataFolderButton.TabIndex = 29;
			this.SelectDataFolderButton.TabStop = false;
			this.SelectDataFolderButton.Text = "Select";
			this.SelectDataFolderButton.UseVisualStyleBackColor = true;
			this.SelectDataFolderButton.Click += new global::System.EventHandler(this.SelectDataFolderButton_Click);
			// 
			// checkBoxSWFresponse
			// 
			this.checkBoxSWFresponse.AutoSize = true;
			this.checkBoxSWFresponse.Checked = true;
			this.checkBoxSWFresponse.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.checkBoxSWFresponse.Location = new System.Drawing.Point(74, 127);
			this.checkBoxSWFresponse.Name = "checkBoxSWFresponse";
			this.checkBoxSWFresponse.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
			this.checkBoxSWFresponse.Size = new System.Drawing.Size(75, 17);
			this.checkBoxSWFresponse.TabIndex = 28;
			this.checkBoxSWFresponse.TabStop = false;
			this.checkBoxSWFresponse.Text = "Fresponse";
			this.checkBoxSWFresponse.UseVisualStyleBackColor = true;
			// 
			// comboBoxSWN
			// 
			this.comboBoxSWN.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSWN.FormattingEnabled = true;
			this.comboBoxSWN.Location = new System.Drawing.Point(135, 20);
			this.comboBoxSWN.Name = "comboBoxSWN";
			this.comboBoxSWN.Size = new System.Drawing.Size(55, 21);
			this.comboBoxSWN.TabIndex = 21;
			// 
			// CheckBoxSignal
			// 
			this.CheckBoxSignal.AutoSize = true;
			this.CheckBoxSignal.Checked = true;
			this.CheckBoxSignal.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.CheckBoxSignal.Location = new System.Drawing.Point(66, 67);
			this.CheckBoxSignal.Name = "CheckBoxSignal";
			this.CheckBoxSignal.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
			this.CheckBoxSignal.Size = new System.Drawing.Size(83, 17);
			this.CheckBoxSignal.TabIndex = 20;
			this.CheckBoxSignal.TabStop = false;
			this.CheckBoxSignal.Text = "Signal Chart";
			this.CheckBoxSignal.UseVisualStyleBackColor = true;
			this.CheckBoxSignal.CheckedChanged += new global::System.EventHandler(this.CheckBoxSignal_CheckedChanged);
			// 
			// checkBoxSWDebug
			// 
			this.checkBoxSWDebug.AutoSize = true;
			this.checkBoxSWDebug.Location = new System.Drawing.Point(91, 107);
			this.checkBoxSWDebug.Name = "checkBoxSWDebug";
			this.checkBoxSWDebug.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
			this.checkBoxSWDebug.Size = new System.Drawing.Size(58, 17);
			this.checkBoxSWDebug.TabIndex = 19;
			this.checkBoxSWDebug.TabStop = false;
			this.checkBoxSWDebug.Text = "Debug";
			this.checkBoxSWDebug.UseVisualStyleBackColor = true;
			this.checkBoxSWDebug.CheckedChanged += new global::System.EventHandler(this.CheckBoxDebug_CheckedChanged);
			// 
			// _CheckBoxIntensity
			// 
			this._CheckBoxIntensity.AutoSize = true;
			this._CheckBoxIntensity.Checked = true;
			this._CheckBoxIntensity.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this._CheckBoxIntensity.Location = new System.Drawing.Point(56, 47);
			this._CheckBoxIntensity.Name = "_CheckBoxIntensity";
			this._CheckBoxIntensity.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
			this._CheckBoxIntensity.Size = new System.Drawing.Size(93, 17);
			this._CheckBoxIntensity.TabIndex = 18;
			this._CheckBoxIntensity.TabStop = false;
			this._CheckBoxIntensity.Text = "Intensity Chart";
			this._CheckBoxIntensity.UseVisualStyleBackColor = true;
			this._CheckBoxIntensity.CheckedChanged += new global::System.EventHandler(this.CheckBoxIntensity_CheckedChanged);
			// 
			// Label20
			// 
			this.Label20.AutoSize = true;
			this.Label20.Location = new System.Drawing.Point(38, 152);
			this.Label20.Name = "Label20";
			this.Label20.Size = new System.Drawing.Size(93, 13);
			this.Label20.TabIndex = 16;
			this.Label20.Text = "Screenshot Folder";
			// 
			// _ButtonSelectFolder
			// 
			this._ButtonSelectFolder.Location = new System.Drawing.Point(291, 148);
			this._ButtonSelectFolder.Name = "_ButtonSelectFolder";
			this._ButtonSelectFolder.Size = new System.Drawing.Size(85, 21);
			this._ButtonSelectFolder.TabIndex = 14;
			this._ButtonSelectFolder.TabStop = false;
			this._ButtonSelectFolder.Text = "Select";
			this._ButtonSelectFolder.UseVisualStyleBackColor = true;
			this._ButtonSelectFolder.Click += new global::System.EventHandler(this.ButtonSelectFolder_Click);
			// 
			// CheckBoxSWWindow
			// 
			this.CheckBoxSWWindow.AutoSize = true;
			this.CheckBoxSWWindow.Checked = true;
			this.CheckBoxSWWindow.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.CheckBoxSWWindow.Location = new System.Drawing.Point(101, 87);
			this.CheckBoxSWWindow.Name = "CheckBoxSWWindow";
			this.CheckBoxSWWindow.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
			this.CheckBoxSWWindow.Size = new System.Drawing.Size(48, 17);
			this.CheckBoxSWWindow.TabIndex = 5;
			this.CheckBoxSWWindow.TabStop = false;
			this.CheckBoxSWWindow.Text = "Filter";
			this.CheckBoxSWWindow.UseVisualStyleBackColor = true;
			// 
			// LabelSWN
			// 
			this.LabelSWN.AutoSize = true;
			this.LabelSWN.Location = new System.Drawing.Point(114, 25);
			this.LabelSWN.Name = "LabelSWN";
			this.LabelSWN.Size = new System.Drawing.Size(15, 13);
			this.LabelSWN.TabIndex = 0;
			this.LabelSWN.Text = "N";
			// 
			// GroupBoxFW
			// 
			this.GroupBoxFW.Controls.Add(this.textBoxFWCurrent);
			this.GroupBoxFW.Controls.Add(this.LabelFWstatus);
			this.GroupBoxFW.Controls.Add(this.LabelFWCurrent);
			this.GroupBoxFW.Controls.Add(this._buttonFWSelectImage);
			this.GroupBoxFW.Controls.Add(this.textBoxFWbootloader);
			this.GroupBoxFW.Controls.Add(this.LabelFWbootloader);
			this.GroupBoxFW.Controls.Add(this._buttonFWcancel);
			this.GroupBoxFW.Controls.Add(this.progressBarFW);
			this.GroupBoxFW.Controls.Add(this._buttonFWprogram);
			this.GroupBoxFW.Location = new System.Drawing.Point(360, 272);
			this.GroupBoxFW.Name = "GroupBoxFW";
			this.GroupBoxFW.Size = new System.Drawing.Size(393, 127);
			this.GroupBoxFW.TabIndex = 1;
			this.GroupBoxFW.TabStop = false;
			this.GroupBoxFW.Text = "Firmware Configure";
			// 
			// textBoxFWCurrent
			// 
			this.textBoxFWCurrent.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxFWCurrent.Enabled = false;
			this.textBoxFWCurrent.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.textBoxFWCurrent.Location = new System.Drawing.Point(135, 20);
			this.textBoxFWCurrent.Name = "textBoxFWCurrent";
			this.textBoxFWCurrent.ReadOnly = true;
			this.textBoxFWCurrent.Size = new System.Drawing.Size(159, 20);
			this.textBoxFWCurrent.TabIndex = 0;
			this.textBoxFWCurrent.TabStop = false;
			this.textBoxFWCurrent.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelFWstatus
			// 
			this.LabelFWstatus.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.LabelFWstatus.Location = new System.Drawing.Point(16, 72);
			this.LabelFWstatus.Name = "LabelFWstatus";
			this.LabelFWstatus.Size = new System.Drawing.Size(278, 20);
			this.LabelFWstatus.TabIndex = 0;
			this.LabelFWstatus.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelFWCurrent
			// 
			this.LabelFWCurrent.AutoSize = true;
			this.LabelFWCurrent.Location = new System.Drawing.Point(46, 24);
			this.LabelFWCurrent.Name = "LabelFWCurrent";
			this.LabelFWCurrent.Size = new System.Drawing.Size(87, 13);
			this.LabelFWCurrent.TabIndex = 0;
			this.LabelFWCurrent.Text = "Firmware Version";
			this.LabelFWCurrent.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
			// 
			// _buttonFWSelectImage
			// 
			this._buttonFWSelectImage.Enabled = false;
			this._buttonFWSelectImage.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonFWSelectImage.Location = new System.Drawing.Point(300, 19);
			this._buttonFWSelectImage.Name = "_buttonFWSelectImage";
			this._buttonFWSelectImage.Size = new System.Drawing.Size(85, 30);
			this._buttonFWSelectImage.TabIndex = 0;
			this._buttonFWSelectImage.Text = "Select Image";
			this._buttonFWSelectImage.UseVisualStyleBackColor = true;
			this._buttonFWSelectImage.Click += new global::System.EventHandler(this.Button_SelectImage_Click);
			// 
			// textBoxFWbootloader
			// 
			this.textBoxFWbootloader.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxFWbootloader.Enabled = false;
			this.textBoxFWbootloader.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.textBoxFWbootloader.Location = new System.Drawing.Point(135, 46);
			this.textBoxFWbootloader.Name = "textBoxFWbootloader";
			this.textBoxFWbootloader.ReadOnly = true;
			this.textBoxFWbootloader.Size = new System.Drawing.Size(159, 20);
			this.textBoxFWbootloader.TabIndex = 0;
			this.textBoxFWbootloader.TabStop = false;
			this.textBoxFWbootloader.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelFWbootloader
			// 
			this.LabelFWbootloader.AutoSize = true;
			this.LabelFWbootloader.Location = new System.Drawing.Point(37, 50);
			this.LabelFWbootloader.Name = "LabelFWbootloader";
			this.LabelFWbootloader.Size = new System.Drawing.Size(96, 13);
			this.LabelFWbootloader.TabIndex = 0;
			this.LabelFWbootloader.Text = "Bootloader Version";
			this.LabelFWbootloader.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _buttonFWcancel
			// 
			this._buttonFWcancel.Enabled = false;
			this._buttonFWcancel.Location = new System.Drawing.Point(300, 90);
			this._buttonFWcancel.Name = "_buttonFWcancel";
			this._buttonFWcancel.Size = new System.Drawing.Size(85, 30);
			this._buttonFWcancel.TabIndex = 2;
			this._buttonFWcancel.TabStop = false;
			this._buttonFWcancel.Text = "Cancel";
			this._buttonFWcancel.UseVisualStyleBackColor = true;
			this._buttonFWcancel.Click += new global::System.EventHandler(this.Button_Cancel_Click);
			// 
			// progressBarFW
			// 
			this.progressBarFW.Location = new System.Drawing.Point(16, 99);
			this.progressBarFW.Margin = new global::System.Windows.Forms.Padding(3, 6, 3, 6);
			this.progressBarFW.MarqueeAnimationSpeed = 1;
			this.progressBarFW.Name = "progressBarFW";
			this.progressBarFW.Size = new System.Drawing.Size(278, 20);
			this.progressBarFW.TabIndex = 0;
			// 
			// _buttonFWprogram
			// 
			this._buttonFWprogram.Enabled = false;
			this._buttonFWprogram.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonFWprogram.Location = new System.Drawing.Point(300, 54);
			this._buttonFWprogram.Name = "_buttonFWprogram";
			this._buttonFWprogram.Size = new System.Drawing.Size(85, 30);
			this._buttonFWprogram.TabIndex = 1;
			this._buttonFWprogram.Text = "Program";
			this._buttonFWprogram.UseVisualStyleBackColor = true;
			this._buttonFWprogram.Click += new global::System.EventHandler(this.Button_Program_Click);
			// 
			// OpenDataFileDialog
			// 
			this.OpenDataFileDialog.Filter = "Data files|*.bcn";
			this.OpenDataFileDialog.Title = "Select data file to load";
			// 
			// TimerFileData
			// 
			this.TimerFileData.Interval = 1;
			this.TimerFileData.Tick += new global::System.EventHandler(this.TimerFileData_Tick);
			// 
			// Form_main
			// 
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = global::System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(784, 883);
			this.Controls.Add(this.PanelMainBottom);
			this.Controls.Add(this._Splitter1);
			this.Controls.Add(this.PanelMainTop);
			this.Controls.Add(this.PanelTabs);
			this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(800, 675);
			this.Name = "Form_main";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "See Form1Header";
			this.TransparencyKey = global::System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.Form_main_Closing);
			this.Load += new global::System.EventHandler(this.Form_main_Load);
			this.Resize += new global::System.EventHandler(this.Form_main_Resize);
			((global::System.ComponentModel.ISupportInitialize)(this._ChartIntensityKey)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._ChartIntensity)).EndInit();
			this.PanelTabs.ResumeLayout(false);
			this.LongLogoPanel.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			this.PanelMainTop.ResumeLayout(false);
			this.GroupBoxDebug.ResumeLayout(false);
			this.GroupBoxDebug.PerformLayout();
			this.PanelMainBottom.ResumeLayout(false);
			this._TabControl1.ResumeLayout(false);
			this.TabPageSignal.ResumeLayout(false);
			this.FreqLegendGroupBox.ResumeLayout(false);
			this.FreqLegendGroupBox.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this._ChartSignal)).EndInit();
			this.TabPageSpectrum.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this._ChartSpectrum)).EndInit();
			this.TabPageRaw.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this._ChartRaw)).EndInit();
			this.TabPageConfigure.ResumeLayout(false);
			this.GroupBoxHW.ResumeLayout(false);
			this.GroupBoxHW.PerformLayout();
			this.GroupBoxCON.ResumeLayout(false);
			this.GroupBoxCON.PerformLayout();
			this.GroupBoxSW.ResumeLayout(false);
			this.GroupBoxSW.PerformLayout();
			this.GroupBoxFW.ResumeLayout(false);
			this.GroupBoxFW.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
