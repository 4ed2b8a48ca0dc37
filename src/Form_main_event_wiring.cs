/*
 * Connects the main form's timers, buttons, charts, radio buttons, check boxes, combo boxes, tab
 * control, splitter and text box to their event handlers through property setters. Each property
 * wraps a backing field. Its setter first unsubscribes the handler from the control it currently
 * holds, then stores the new control, then subscribes the handler to it, so the subscription
 * follows whichever instance was assigned last. Assigning null leaves no subscription for that
 * control, and the getter returns the field unchanged. Writing a backing field directly skips both
 * the removal and the addition, so the wiring only stays in step when these properties are used. A
 * private enum names four chart kinds.
 */
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Net.Sockets;

using Microsoft.VisualBasic;

namespace TorvaZa {
    public partial class Form_main : System.Windows.Forms.Form
    {
        #region "definitions"
        /// <summary>
        /// The members take the implicit values Raw = 0, Spectrum = 1, Intensity = 2 and Signal = 3
        /// in declaration order. Inserting or reordering a member shifts every later value and
        /// changes the meaning of any of these values stored as an integer.
        /// </summary>
        private enum Chart
        {
            Raw,
            Spectrum,
            Intensity,
            Signal
        }
        #endregion

        /// <summary>
        /// Fully qualified because System.Timers is imported and System.Threading also defines a
        /// Timer, so a bare Timer would be ambiguous. A Windows Forms timer raises Tick on the
        /// form's UI thread, so TimerSerial_Tick can work with controls directly.
        /// </summary>
        internal System.Windows.Forms.Timer TimerSerial {
            get {
                return _TimerSerial;
            }

            set {
                // The null check covers the first assignment, when the field holds no timer yet.
                // Using -= on a null reference would throw instead of doing nothing.
                if ((_TimerSerial != null)) {
                    // Detaching first stops the previous timer from still calling TimerSerial_Tick
                    // after the property points to another instance.
                    _TimerSerial.Tick -= TimerSerial_Tick;
                }

                // Example: assigning the same timer twice runs -= and then +=, which leaves
                // exactly one subscription. Without the removal, the second assignment would add a
                // second subscription and TimerSerial_Tick would run twice per tick.
                _TimerSerial = value;
                // When null is assigned, execution stops here with nothing subscribed, which is
                // how the handler is detached entirely.
                if ((_TimerSerial != null)) {
                    _TimerSerial.Tick += TimerSerial_Tick;
                }
            }
        }

        /// <summary>
        /// Follows the same remove, store, add order as TimerSerial, using its own backing field
        /// and TimerRTC_Tick. The two timers share no state in these properties.
        /// </summary>
        internal System.Windows.Forms.Timer TimerRTC {
            get {
                return _TimerRTC;
            }

            set {
                if ((_TimerRTC != null)) {
                    _TimerRTC.Tick -= TimerRTC_Tick;
                }

                _TimerRTC = value;
                if ((_TimerRTC != null)) {
                    _TimerRTC.Tick += TimerRTC_Tick;
                }
            }
        }

        /// <summary>
        /// A single subscription makes ButtonSnap_Click run once for each click or keyboard
        /// activation. A duplicate subscription would repeat whatever the handler does.
        /// </summary>
        internal System.Windows.Forms.Button ButtonSnap {
            get {
                return _ButtonSnap;
            }

            set {
                if ((_ButtonSnap != null)) {
                    _ButtonSnap.Click -= ButtonSnap_Click;
                }

                _ButtonSnap = value;
                if ((_ButtonSnap != null)) {
                    _ButtonSnap.Click += ButtonSnap_Click;
                }
            }
        }

        /// <summary>
        /// The handler is spelled ButtonPause_click with a lowercase c. Removing a delegate that is
        /// not subscribed does nothing rather than fail, so the removal and the addition must name
        /// the same method or the old subscription survives a reassignment.
        /// </summary>
        internal System.Windows.Forms.Button ButtonPause {
            get {
                return _ButtonPause;
            }

            set {
                if ((_ButtonPause != null)) {
                    _ButtonPause.Click -= ButtonPause_click;
                }

                _ButtonPause = value;
                if ((_ButtonPause != null)) {
                    _ButtonPause.Click += ButtonPause_click;
                }
            }
        }

        /// <summary>
        /// The setter copies neither Interval nor Enabled from the old timer to the new one. Only
        /// the TimerSIM_Tick subscription moves.
        /// </summary>
        internal System.Windows.Forms.Timer TimerSIM {
            get {
                return _TimerSIM;
            }

            set {
                if ((_TimerSIM != null)) {
                    _TimerSIM.Tick -= TimerSIM_Tick;
                }

                _TimerSIM = value;
                if ((_TimerSIM != null)) {
                    _TimerSIM.Tick += TimerSIM_Tick;
                }
            }
        }

        /// <summary>
        /// This is separate from the buttonConnect property further down, which routes to
        /// ButtonConnect_Click, so the two buttons run different handlers.
        /// </summary>
        internal System.Windows.Forms.Button ButtonConnected {
            get {
                return _ButtonConnected;
            }

            set {
                if ((_ButtonConnected != null)) {
                    _ButtonConnected.Click -= ButtonConnected_Click;
                }

                _ButtonConnected = value;
                if ((_ButtonConnected != null)) {
                    _ButtonConnected.Click += ButtonConnected_Click;
                }
            }
        }

        internal System.Windows.Forms.Button ButtonSignal {
            get {
                return _ButtonSignal;
            }

            set {
                if ((_ButtonSignal != null)) {
                    _ButtonSignal.Click -= ButtonSignal_Click;
                }

                _ButtonSignal = value;
                if ((_ButtonSignal != null)) {
                    _ButtonSignal.Click += ButtonSignal_Click;
                }
            }
        }

        internal System.Windows.Forms.Button ButtonCONFIG {
            get {
                return _ButtonCONFIG;
            }

            set {
                if ((_ButtonCONFIG != null)) {
                    _ButtonCONFIG.Click -= ButtonCONFIG_Click;
                }

                _ButtonCONFIG = value;
                if ((_ButtonCONFIG != null)) {
                    _ButtonCONFIG.Click += ButtonCONFIG_Click;
                }
            }
        }

        /// <summary>
        /// Shares ChartIntensity_MouseMove and ChartIntensity_DoubleClick with ChartIntensity, so
        /// those handlers can receive either chart as sender. This setter adds no MouseDown
        /// handler.
        /// </summary>
        internal System.Windows.Forms.DataVisualization.Charting.Chart ChartIntensityKey {
            get {
                return _ChartIntensityKey;
            }

            set {
                if ((_ChartIntensityKey != null)) {
                    _ChartIntensityKey.MouseMove -= ChartIntensity_MouseMove;
                    // The removals mirror the additions event for event. If an event is added to
                    // only one of the two lists, a subscription stays on the old chart or is never
                    // removed.
                    _ChartIntensityKey.DoubleClick -= ChartIntensity_DoubleClick;
                }

                _ChartIntensityKey = value;
                if ((_ChartIntensityKey != null)) {
                    _ChartIntensityKey.MouseMove += ChartIntensity_MouseMove;
                    _ChartIntensityKey.DoubleClick += ChartIntensity_DoubleClick;
                }
            }
        }

        /// <summary>
        /// This is the only chart property here that also subscribes MouseDown, to Chart_MouseDown,
        /// a handler name not tied to a single chart.
        /// </summary>
        internal System.Windows.Forms.DataVisualization.Charting.Chart ChartIntensity {
            get {
                return _ChartIntensity;
            }

            set {
                if ((_ChartIntensity != null)) {
                    _ChartIntensity.MouseDown -= Chart_MouseDown;
                    _ChartIntensity.MouseMove -= ChartIntensity_MouseMove;
                    _ChartIntensity.DoubleClick -= ChartIntensity_DoubleClick;
                }

                _ChartIntensity = value;
                if ((_ChartIntensity != null)) {
                    _ChartIntensity.MouseDown += Chart_MouseDown;
                    _ChartIntensity.MouseMove += ChartIntensity_MouseMove;
                    _ChartIntensity.DoubleClick += ChartIntensity_DoubleClick;
                }
            }
        }

        internal System.Windows.Forms.Button ButtonRaw {
            get {
                return _ButtonRaw;
            }

            set {
                if ((_ButtonRaw != null)) {
                    _ButtonRaw.Click -= ButtonRaw_Click;
                }

                _ButtonRaw = value;
                if ((_ButtonRaw != null)) {
                    _ButtonRaw.Click += ButtonRaw_Click;
                }
            }
        }

        internal System.Windows.Forms.Button ButtonSpectrum {
            get {
                return _ButtonSpectrum;
            }

            set {
                if ((_ButtonSpectrum != null)) {
                    _ButtonSpectrum.Click -= ButtonSpectrum_Click;
                }

                _ButtonSpectrum = value;
                if ((_ButtonSpectrum != null)) {
                    _ButtonSpectrum.Click += ButtonSpectrum_Click;
                }
            }
        }

        internal System.Windows.Forms.Button ButtonAudio {
            get {
                return _ButtonAudio;
            }

            set {
                if ((_ButtonAudio != null)) {
                    _ButtonAudio.Click -= ButtonAudio_Click;
                }

                _ButtonAudio = value;
                if ((_ButtonAudio != null)) {
                    _ButtonAudio.Click += ButtonAudio_Click;
                }
            }
        }

        /// <summary>
        /// SplitterMoved is raised once the drag ends, not during it, so Splitter1_SplitterMoved
        /// sees the final position rather than intermediate ones.
        /// </summary>
        internal System.Windows.Forms.Splitter Splitter1 {
            get {
                return _Splitter1;
            }

            set {
                if ((_Splitter1 != null)) {
                    _Splitter1.SplitterMoved -= Splitter1_SplitterMoved;
                }

                _Splitter1 = value;
                if ((_Splitter1 != null)) {
                    _Splitter1.SplitterMoved += Splitter1_SplitterMoved;
                }
            }
        }

        /// <summary>
        /// SelectedIndexChanged fires whenever the selected tab changes, including when
        /// SelectedIndex or SelectedTab is set from code. The handler therefore also runs on tab
        /// switches made in code.
        /// </summary>
        internal System.Windows.Forms.TabControl TabControl1 {
            get {
                return _TabControl1;
            }

            set {
                if ((_TabControl1 != null)) {
                    _TabControl1.SelectedIndexChanged -= TabControl1_SelectedIndexChanged;
                }

                _TabControl1 = value;
                if ((_TabControl1 != null)) {
                    _TabControl1.SelectedIndexChanged += TabControl1_SelectedIndexChanged;
                }
            }
        }

        /// <summary>
        /// TextBoxF_TextChanged is the handler here, not a method named after this box. TextChanged
        /// fires on every keystroke and on every assignment to Text, so the handler also sees
        /// partial input while the user types.
        /// </summary>
        internal System.Windows.Forms.TextBox TextBoxFRed {
            get {
                return _TextBoxFRed;
            }

            set {
                if ((_TextBoxFRed != null)) {
                    _TextBoxFRed.TextChanged -= TextBoxF_TextChanged;
                }

                _TextBoxFRed = value;
                if ((_TextBoxFRed != null)) {
                    _TextBoxFRed.TextChanged += TextBoxF_TextChanged;
                }
            }
        }

        /// <summary>
        /// MouseMove is raised repeatedly while the pointer moves over the chart, so
        /// ChartSignal_MouseMove runs far more often than the DoubleClick handler.
        /// </summary>
        internal System.Windows.Forms.DataVisualization.Charting.Chart ChartSignal {
            get {
                return _ChartSignal;
            }

            set {
                if ((_ChartSignal != null)) {
                    _ChartSignal.MouseMove -= ChartSignal_MouseMove;
                    _ChartSignal.DoubleClick -= ChartSignal_DoubleClick;
                }

                _ChartSignal = value;
                if ((_ChartSignal != null)) {
                    _ChartSignal.MouseMove += ChartSignal_MouseMove;
                    _ChartSignal.DoubleClick += ChartSignal_DoubleClick;
                }
            }
        }

        /// <summary>
        /// Gets its own MouseMove and DoubleClick handlers, unlike the two intensity charts, which
        /// share theirs.
        /// </summary>
        internal System.Windows.Forms.DataVisualization.Charting.Chart ChartSpectrum {
            get {
                return _ChartSpectrum;
            }

            set {
                if ((_ChartSpectrum != null)) {
                    _ChartSpectrum.MouseMove -= ChartSpectrum_MouseMove;
                    _ChartSpectrum.DoubleClick -= ChartSpectrum_DoubleClick;
                }

                _ChartSpectrum = value;
                if ((_ChartSpectrum != null)) {
                    _ChartSpectrum.MouseMove += ChartSpectrum_MouseMove;
                    _ChartSpectrum.DoubleClick += ChartSpectrum_DoubleClick;
                }
            }
        }

        /// <summary>
        /// Uses the same event pair as the signal and spectrum charts, with handlers specific to
        /// this chart.
        /// </summary>
        internal System.Windows.Forms.DataVisualization.Charting.Chart ChartRaw {
            get {
                return _ChartRaw;
            }

            set {
                if ((_ChartRaw != null)) {
                    _ChartRaw.MouseMove -= ChartRaw_MouseMove;
                    _ChartRaw.DoubleClick -= ChartRaw_DoubleClick;
                }

                _ChartRaw = value;
                if ((_ChartRaw != null)) {
                    _ChartRaw.MouseMove += ChartRaw_MouseMove;
                    _ChartRaw.DoubleClick += ChartRaw_DoubleClick;
                }
            }
        }

        /// <summary>
        /// When one radio button in a group is checked, the previously checked one is unchecked and
        /// both raise CheckedChanged. RadioButtonDemo_CheckedChanged therefore runs on deselection
        /// too, and Checked tells the two cases apart.
        /// </summary>
        internal System.Windows.Forms.RadioButton RadioButtonDemo {
            get {
                return _RadioButtonDemo;
            }

            set {
                if ((_RadioButtonDemo != null)) {
                    _RadioButtonDemo.CheckedChanged -= RadioButtonDemo_CheckedChanged;
                }

                _RadioButtonDemo = value;
                if ((_RadioButtonDemo != null)) {
                    _RadioButtonDemo.CheckedChanged += RadioButtonDemo_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// Because of that paired firing, switching from this option to another calls both its
        /// handler and the other option's handler once each.
        /// </summary>
        internal System.Windows.Forms.RadioButton RadioButtonRS485 {
            get {
                return _RadioButtonRS485;
            }

            set {
                if ((_RadioButtonRS485 != null)) {
                    _RadioButtonRS485.CheckedChanged -= RadioButtonRS485_CheckedChanged;
                }

                _RadioButtonRS485 = value;
                if ((_RadioButtonRS485 != null)) {
                    _RadioButtonRS485.CheckedChanged += RadioButtonRS485_CheckedChanged;
                }
            }
        }

        internal System.Windows.Forms.RadioButton RadioButtonBluetooth {
            get {
                return _RadioButtonBluetooth;
            }

            set {
                if ((_RadioButtonBluetooth != null)) {
                    _RadioButtonBluetooth.CheckedChanged -= RadioButtonBluetooth_CheckedChanged;
                }

                _RadioButtonBluetooth = value;
                if ((_RadioButtonBluetooth != null)) {
                    _RadioButtonBluetooth.CheckedChanged += RadioButtonBluetooth_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// Lowercase name with a matching _buttonConnect field. It is wired to ButtonConnect_Click.
        /// </summary>
        internal System.Windows.Forms.Button buttonConnect {
            get {
                return _buttonConnect;
            }

            set {
                if ((_buttonConnect != null)) {
                    _buttonConnect.Click -= ButtonConnect_Click;
                }

                _buttonConnect = value;
                if ((_buttonConnect != null)) {
                    _buttonConnect.Click += ButtonConnect_Click;
                }
            }
        }

        /// <summary>
        /// The backing field is checkBoxSWDebug, not an underscore-prefixed copy of the property
        /// name as elsewhere. CheckedChanged also fires when Checked is set from code, so
        /// CheckBoxDebug_CheckedChanged runs on programmatic changes as well.
        /// </summary>
        internal System.Windows.Forms.CheckBox CheckBoxDebug {
            get {
                return checkBoxSWDebug;
            }

            set {
                if ((checkBoxSWDebug != null)) {
                    checkBoxSWDebug.CheckedChanged -= CheckBoxDebug_CheckedChanged;
                }

                checkBoxSWDebug = value;
                if ((checkBoxSWDebug != null)) {
                    checkBoxSWDebug.CheckedChanged += CheckBoxDebug_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires only when the value actually changes. Assigning the current value
        /// of Checked again does not call CheckBoxIntensity_CheckedChanged.
        /// </summary>
        internal System.Windows.Forms.CheckBox CheckBoxIntensity {
            get {
                return _CheckBoxIntensity;
            }

            set {
                if ((_CheckBoxIntensity != null)) {
                    _CheckBoxIntensity.CheckedChanged -= CheckBoxIntensity_CheckedChanged;
                }

                _CheckBoxIntensity = value;
                if ((_CheckBoxIntensity != null)) {
                    _CheckBoxIntensity.CheckedChanged += CheckBoxIntensity_CheckedChanged;
                }
            }
        }

        internal System.Windows.Forms.Button ButtonSelectFolder {
            get {
                return _ButtonSelectFolder;
            }

            set {
                if ((_ButtonSelectFolder != null)) {
                    _ButtonSelectFolder.Click -= ButtonSelectFolder_Click;
                }

                _ButtonSelectFolder = value;
                if ((_ButtonSelectFolder != null)) {
                    _ButtonSelectFolder.Click += ButtonSelectFolder_Click;
                }
            }
        }

        /// <summary>
        /// Declared private, so it is reachable only inside Form_main, whereas the internal
        /// properties are open to the whole assembly.
        /// </summary>
        private System.Windows.Forms.Button buttonFWSelectImage {
            get {
                return _buttonFWSelectImage;
            }

            set {
                if ((_buttonFWSelectImage != null)) {
                    _buttonFWSelectImage.Click -= Button_SelectImage_Click;
                }

                _buttonFWSelectImage = value;
                if ((_buttonFWSelectImage != null)) {
                    _buttonFWSelectImage.Click += Button_SelectImage_Click;
                }
            }
        }

        /// <summary>
        /// Routes to Button_Cancel_Click. The handler name does not follow the property name, so a
        /// search by control name will not find it.
        /// </summary>
        internal System.Windows.Forms.Button buttonFWcancel {
            get {
                return _buttonFWcancel;
            }

            set {
                if ((_buttonFWcancel != null)) {
                    _buttonFWcancel.Click -= Button_Cancel_Click;
                }

                _buttonFWcancel = value;
                if ((_buttonFWcancel != null)) {
                    _buttonFWcancel.Click += Button_Cancel_Click;
                }
            }
        }

        /// <summary>
        /// Private like buttonFWSelectImage. Its handler is Button_Program_Click.
        /// </summary>
        private System.Windows.Forms.Button buttonFWprogram {
            get {
                return _buttonFWprogram;
            }

            set {
                if ((_buttonFWprogram != null)) {
                    _buttonFWprogram.Click -= Button_Program_Click;
                }

                _buttonFWprogram = value;
                if ((_buttonFWprogram != null)) {
                    _buttonFWprogram.Click += Button_Program_Click;
                }
            }
        }

        /// <summary>
        /// The three HW check boxes that follow each have their own CheckedChanged handler and
        /// share no state through these setters.
        /// </summary>
        internal System.Windows.Forms.CheckBox CheckBoxHWLight {
            get {
                return _CheckBoxHWLight;
            }

            set {
                if ((_CheckBoxHWLight != null)) {
                    _CheckBoxHWLight.CheckedChanged -= CheckBoxHWLight_CheckedChanged;
                }

                _CheckBoxHWLight = value;
                if ((_CheckBoxHWLight != null)) {
                    _CheckBoxHWLight.CheckedChanged += CheckBoxHWLight_CheckedChanged;
                }
            }
        }

        internal System.Windows.Forms.CheckBox CheckBoxHWConst {
            get {
                return _CheckBoxHWConst;
            }

            set {
                if ((_CheckBoxHWConst != null)) {
                    _CheckBoxHWConst.CheckedChanged -= CheckBoxHWConst_CheckedChanged;
                }

                _CheckBoxHWConst = value;
                if ((_CheckBoxHWConst != null)) {
                    _CheckBoxHWConst.CheckedChanged += CheckBoxHWConst_CheckedChanged;
                }
            }
        }

        internal System.Windows.Forms.CheckBox CheckBoxHWWindow {
            get {
                return _CheckBoxHWWindow;
            }

            set {
                if ((_CheckBoxHWWindow != null)) {
                    _CheckBoxHWWindow.CheckedChanged -= CheckBoxHWWindow_CheckedChanged;
                }

                _CheckBoxHWWindow = value;
                if ((_CheckBoxHWWindow != null)) {
                    _CheckBoxHWWindow.CheckedChanged += CheckBoxHWWindow_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// SelectedIndexChanged also fires when SelectedIndex is set from code, including -1 when
        /// the selection is cleared. ComboBoxHWbrightness_SelectedIndexChanged can therefore run
        /// with no item selected.
        /// </summary>
        private System.Windows.Forms.ComboBox ComboBoxHWbrightness {
            get {
                return _ComboBoxHWbrightness;
            }

            set {
                if ((_ComboBoxHWbrightness != null)) {
                    _ComboBoxHWbrightness.SelectedIndexChanged -= ComboBoxHWbrightness_SelectedIndexChanged;
                }

                _ComboBoxHWbrightness = value;
                if ((_ComboBoxHWbrightness != null)) {
                    _ComboBoxHWbrightness.SelectedIndexChanged += ComboBoxHWbrightness_SelectedIndexChanged;
                }
            }
        }

        /// <summary>
        /// Click goes to ButtonHWFWrite_Click, using the same detach-then-attach order as the other
        /// buttons.
        /// </summary>
        internal System.Windows.Forms.Button ButtonHWFWrite {
            get {
                return _ButtonHWFWrite;
            }

            set {
                if ((_ButtonHWFWrite != null)) {
                    _ButtonHWFWrite.Click -= ButtonHWFWrite_Click;
                }

                _ButtonHWFWrite = value;
                if ((_ButtonHWFWrite != null)) {
                    _ButtonHWFWrite.Click += ButtonHWFWrite_Click;
                }
            }
        }

        /// <summary>
        /// The lowercase property name matches its _comboBoxHWGain field. Like the brightness box,
        /// its SelectedIndexChanged handler also runs when the index is changed from code.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxHWGain {
            get {
                return _comboBoxHWGain;
            }

            set {
                if ((_comboBoxHWGain != null)) {
                    _comboBoxHWGain.SelectedIndexChanged -= ComboBoxHWGain_SelectedIndexChanged;
                }

                _comboBoxHWGain = value;
                if ((_comboBoxHWGain != null)) {
                    _comboBoxHWGain.SelectedIndexChanged += ComboBoxHWGain_SelectedIndexChanged;
                }
            }
        }
    }
}
