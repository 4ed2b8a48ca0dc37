using TorvaZa.Infrastructure.DataLogging;
using TorvaZa.Infrastructure.Interfaces;

namespace TorvaZa
{

    public partial class Form_main : System.Windows.Forms.Form
    {

        #region "Windows Form Designer generated code "

        private IDataFileService DataFileService { get; } = new TorvaZa.Infrastructure.DataFileService();

        public Form_main()
        {
            iSignalDataHeight = (int)(64.0 / Fres);
            iSignalData = new double[iSignalDataWidth, iSignalDataHeight];
            FRedVal = new double[iSignalDataWidth];
            FBluVal = new double[iSignalDataWidth];
            FGrnVal = new double[iSignalDataWidth];
            FOraVal = new double[iSignalDataWidth];
            FPurVal = new double[iSignalDataWidth];
            FCyaVal = new double[iSignalDataWidth];
            rawMagData = new double[iSignalDataWidth];
            seriesMagData = new double[iSignalDataWidth];
            _interruptVectors = new System.Collections.Generic.Dictionary< ushort , string[] >
            {
                { 0xFFCA , new[] { "FF" , "FF" } } ,
                { 0xFFCC , new[] { "FF" , "FF" } } ,
                { 0xFFCE , new[] { "FF" , "FF" } } ,
                { 0xFFD0 , new[] { "FF" , "FF" } } ,
                { 0xFFD2 , new[] { "FF" , "FF" } } ,
                { 0xFFD4 , new[] { "FF" , "FF" } } ,
                { 0xFFD6 , new[] { "FF" , "FF" } } ,
                { 0xFFD8 , new[] { "FF" , "FF" } } ,
                { 0xFFDA , new[] { "FF" , "FF" } } ,
                { 0xFFDC , new[] { "FF" , "FF" } } ,
                { 0xFFDE , new[] { "FF" , "FF" } } ,
                { 0xFFE0 , new[] { "FF" , "FF" } } ,
                { 0xFFE2 , new[] { "FF" , "FF" } } ,
                { 0xFFE4 , new[] { "FF" , "FF" } } ,
                { 0xFFE6 , new[] { "FF" , "FF" } } ,
                { 0xFFE8 , new[] { "FF" , "FF" } } ,
                { 0xFFEA , new[] { "FF" , "FF" } } ,
                { 0xFFEC , new[] { "FF" , "FF" } } ,
                { 0xFFEE , new[] { "FF" , "FF" } } ,
                { 0xFFF0 , new[] { "FF" , "FF" } } ,
                { 0xFFF2 , new[] { "FF" , "FF" } } ,
                { 0xFFF4 , new[] { "FF" , "FF" } } ,
                { 0xFFF6 , new[] { "FF" , "FF" } } ,
                { 0xFFF8 , new[] { "FF" , "FF" } } ,
                { 0xFFFA , new[] { "FF" , "FF" } } ,
                { 0xFFFC , new[] { "FF" , "FF" } } ,
                { 0xFFFE , new[] { "FF" , "FF" } }
                };

            // This call is required by the Windows Form Designer.
            InitializeComponent();
            _ChartIntensityKey.Name = "ChartIntensityKey";
            _ChartIntensity.Name = "ChartIntensity";
            _ButtonAudio.Name = "ButtonAudio";
            _ButtonRaw.Name = "ButtonRaw";
            _ButtonSpectrum.Name = "ButtonSpectrum";
            _ButtonSignal.Name = "ButtonSignal";
            _ButtonCONFIG.Name = "ButtonCONFIG";
            _ButtonPause.Name = "ButtonPause";
            _ButtonSnap.Name = "ButtonSnap";
            _ButtonConnected.Name = "ButtonConnected";
            _Splitter1.Name = "Splitter1";
            _TabControl1.Name = "TabControl1";
            _TextBoxFRed.Name = "TextBoxFRed";
            _ChartSignal.Name = "ChartSignal";
            _ChartSpectrum.Name = "ChartSpectrum";
            _ChartRaw.Name = "ChartRaw";
            _RadioButtonDemo.Name = "RadioButtonDemo";
            _RadioButtonRS485.Name = "RadioButtonRS485";
            _RadioButtonBluetooth.Name = "RadioButtonBluetooth";
            _buttonConnect.Name = "buttonConnect";
            checkBoxSWDebug.Name = "CheckBoxDebug";
            _CheckBoxIntensity.Name = "CheckBoxIntensity";
            _ButtonSelectFolder.Name = "ButtonSelectFolder";
            _buttonFWSelectImage.Name = "buttonFWSelectImage";
            _buttonFWcancel.Name = "buttonFWcancel";
            _buttonFWprogram.Name = "buttonFWprogram";
            _CheckBoxHWLight.Name = "CheckBoxHWLight";
            _CheckBoxHWConst.Name = "CheckBoxHWConst";
            _CheckBoxHWWindow.Name = "CheckBoxHWWindow";
            _ComboBoxHWbrightness.Name = "ComboBoxHWbrightness";
            _ButtonHWFWrite.Name = "ButtonHWFWrite";
            _comboBoxHWGain.Name = "comboBoxHWGain";
        }

        // Class to manage data logging
        private DataLogger DataLogger { get; set; }
        private ISerialLogger DebugLogger { get; set; }
        Form_battery Form_battery_inst = new Form_battery();
        Form_clipping Form_clipping_inst = new Form_clipping();
        private Form_connection Form_connection_inst = new Form_connection();

        // Serial frame reading and writing
        private TorvaZa.Infrastructure.SerialReader SerialReader { get; set; }
        private TorvaZa.Infrastructure.SerialWriter SerialWriter { get; set; }

        // Performance monitoring timers
        System.Diagnostics.Stopwatch Watch00 = System.Diagnostics.Stopwatch.StartNew();
        System.Diagnostics.Stopwatch Watch01 = System.Diagnostics.Stopwatch.StartNew();
        System.Diagnostics.Stopwatch Watch02 = System.Diagnostics.Stopwatch.StartNew();
        System.Diagnostics.Stopwatch Watch03 = System.Diagnostics.Stopwatch.StartNew();
        System.Diagnostics.Stopwatch Watch04 = System.Diagnostics.Stopwatch.StartNew();
        System.Diagnostics.Stopwatch Watch05 = System.Diagnostics.Stopwatch.StartNew();
        System.Diagnostics.Stopwatch Watch06 = System.Diagnostics.Stopwatch.StartNew();
        System.Diagnostics.Stopwatch SIMwatch = System.Diagnostics.Stopwatch.StartNew();
        bool FormLoaded = false; // Flag to control loading behavior
        bool bootloader = false; // Flag to control bootloader mode behavior
        bool Connected = false; // Flag to control connected mode behavior
        bool Pause = true; // Flag to control operation
        bool Audio = true; // Audio is on by Default

        // Frequency Controls

        int DFTN = 128; // Number of samples used in DFT
        double Fres = 1.0; // Resolution of the Graph in Hz
        int TimeMax = 20; // Amount of Data to Record in Seconds
        int StillConnected = 0; // See if we get data within 0.1 second
        int BadData = 0; // See if we get data out of range
        byte HWCAL = 0X80;

        // calibration brightness data
        double[,] Calibration = new double[,] { { 2.54d, 2.79d, 2.6d, 2.4d, 1.92d }, { 2.0d, 2.07d, 1.93d, 1.79d, 1.44d }, { 1.75d, 1.8d, 1.67d, 1.54d, 1.25d }, { 1.61d, 1.64d, 1.54d, 1.44d, 1.19d }, { 1.47d, 1.47d, 1.41d, 1.33d, 1.12d }, { 1.37d, 1.4d, 1.33d, 1.27d, 1.09d }, { 1.27d, 1.33d, 1.24d, 1.21d, 1.06d }, { 1.22d, 1.26d, 1.19d, 1.15d, 1.04d }, { 1.16d, 1.19d, 1.13d, 1.1d, 1.02d }, { 1.1d, 1.14d, 1.09d, 1.07d, 1.01d }, { 1.03d, 1.1d, 1.05d, 1.04d, 1.01d }, { 1.02d, 1.07d, 1.03d, 1.02d, 1.0d }, { 1.0d, 1.03d, 1.01d, 1.0d, 1.0d }, { 0.98d, 1.02d, 0.99d, 0.98d, 1.0d }, { 0.96d, 1.0d, 0.97d, 0.97d, 0.99d }, { 0.95d, 1.0d, 0.96d, 0.97d, 0.99d }, { 0.93d, 1.0d, 0.96d, 0.96d, 1.0d }, { 0.93d, 1.0d, 0.96d, 0.96d, 1.0d }, { 0.93d, 1.0d, 0.96d, 0.97d, 1.0d }, { 0.95d, 1.01d, 0.97d, 0.97d, 1.01d }, { 0.96d, 1.02d, 0.98d, 0.98d, 1.01d } };


        short[] DFTexample = new short[] { 10416, -20476, 21738, -12282, -1629, 15309, -22705, 18484, -6895, -8007, 19521, -21841, 14997, -206, -13818, 21496, -20142, 9149, 5741, -18149, 22188, -16365, 3346, 12019, -21090, 20939, -11261, -3541, 16365, -22630, 17746, -5194, -9391, 20208, -21005, 14483, -267, -18881, 21149, -13616, 15325, 8614, -26968, 11605, -17682, 8689, 23169, -17874, 14239, -18478, -7120, 24260, -14121, 17115, -12036, -19818, 20222, -12765, 20707, 3417, -24363, 14316, -16853, 15327, 16069, -22060, 12347, -20866, 1919, 23619, -15430, 16326, -17664, -12460, 22555, -12383, 20744, -6625, -21992, 16756, -15718, 19811, 8625, -22484, 13018, -20589, 10896, 19763, -18007, 14663, -21358, -4218, 22260, -13571, 19821, -14460, -15946, 20125, -15884, 18601, -120, -15353, 20028, -21357, 8478, 6061, -17739, 22778, -15919, 3526, 12407, -21000, 20758, -11879, -4351, 16509, -22108, 17963, -5366, -9523, 20685, -21488, 13283, 1167, -15066, 21992, -19321, 7711, 7596, -19273, 22137, -14975, 1231, 13039, -21602, 20437, -9940, -5343, 17911, -21969, 17123, -3556, -11458, 20438, -21470, 12115, 3163, -16115, 22362, -18163, 6178, 9024, -20077, 21620, -14113, -333, 14717, -21854, 19648, -8241, -6827, 18453, -22391, 15801, -2006, -12327, 21784, -20760, 10343, 4714, -17078, 22160, -17712, 4313, 10441, -20528, 21697, -12439, -2025, 15805, -22103, 18734, -6948, -8597, 19264, -22167, 14920, 99, -13744, 22057, -19919, 8752, 5896, -18194, 22161, -16508, 2951, 12293, -21114, 20830, -11201, -3673, 16880, -22327, 17525, -5547, -9798, 20795, -21375, 13325, 1542, -15305, 21747, -19362, 7697, 7930, -18951, 21877, -16900, -942, 14997, -16480, 24487, -9706, -11486, 9733, -26588, 18315, 4894, -2002, 25220, -22791, 3165, -6247, -20024, 24858, -10175, 13738, 11651, -24466, 13476, -19458, -210, 20855, -14108, 23420, -9640, -14315, 10537, -25398, 18665, 6931, -4807, 22772, -25359, 2381, 379, -16467, 25275, -14142, 6445, 11721, -20987, 20150, -13729, -3363, 15031, -22811, 18809, -5612, -7673, 20405, -21456, 14496, 31, -14489, 21016, -20540, 8708, 6530, -18270, 22584, -15701, 2754, 12213, -21417, 20504, -11192, -3928, 16966, -22761, 17874, -2357, -7145, 18842, -28422, 6273, 3954, -5263, 30331, -18734, -2540, -1080, -18920, 29442, -7885, -1354, 4795, -27154, 23323, 1127, 1093, 14869, -31146, 9876, 50, -2978, 25112, -25082, 2343, -743, -11311, 31492, -12771, -127, -240, -23519, 26892, -4148, 1673, 8383, -30489, 17022, 42, 1967, 20205, -29342, 5875, -2141, -4986, 29484, -19942, 1180, -2819, -16717, 30309, -9082, 2242, 2270, -27561, 23205, -2333, 2621, 13079, -27620, 15776, -5559, -8202, 21160, -20450, 14588, 704, -14973, 21479, -19903, 7770, 6757, -18943, 22037, -15433, 2172, 13233, -21175, 20890, -10011, -5224, 16864, -22564, 17077, -4118, -10778, 20980, -21111, 12528, 2803, -15903, 22028, -18723, 6180, 8605, -19804, 22063, -14057, -60, 14658, -21812, 19436, -8795, -6679, 18566, -22528, 16002, -1426, -12183, 21326, -20714, 10505, 3925, -17600, 22383, -17203, 4947, 10877, -20609, 21353, -12747, -2230, 15625, -22237, 18618, -6999, -8300, 19998, -21834, 14576, 11, -13862, 21845, -20406, 8330, 6165, -18023, 22770, -16005, 2523, 12315, -21230, 20697, -11244, -4200, 16850, -22366, 17880, -4685, -10133, 20776, -21218, 12856, 1331, -15582, 22064, -19360, 7119, 8559, -18960, 22293, -14700, 542, 13323, -22171, 19773, -9324, -5294, 18660, -22262, 16381, -2934, -11924, 20876, -21175, 11319, 3589, -16548, 22715, -17777, 5227, 9972, -20212, 21430, -13617, -1357, 15168, -22430, 19231, -6928, -7331, 19416, -22261, 14850, -952, -13542, 21514, -20390, 9603, 5658, -17846, 22726, -16308, 3238, 11282, -21362, 20843, -11773, -2928, 16975, -22514, 18043, -5172, -9491, 19932, -22022, 13443, 1081, -14797, 22357, -19338, 7744, 7658, -19117, 22044, -15330, 1192, 13098, -21780, 20484, -9650, -5305, 18070, -22158, 16939, -3535, -11908, 20404, -21156, 12544, 3524, -16683, 22292, -17902, 5944, 9252, -20445, 21451, -13854, -590, 15589, -21205, 18684, -11449, -9687, 22830, -14242, 18862, -6946, -23753, 15679, -15480, 20675, 11618, -21493, 13181, -21126, 8630, 19798, -17625, 15096, -21630, -6546, 22519, -12714, 21058, -12231, -17885, 18173, -14640, 22434, 2044, -22429, 13120, -19906, 16479, 15345, -19251, 13556, -23039, 2894, 21713, -14032, 18720, -18939, -11989, 19137, -13665, 23325, -6652, -20054, 15338, -17091, 21651, 8170, -20302, 12499, -23405, 10763, 18308, -15409, 16548, -22596, -2694, 19110, -17112, 20853, -9627, -8510, 17368, -23012, 15827, -1281, -11977, 21715, -20576, 10743, 4659, -17518, 22366, -17301, 4240, 10525, -20964, 21154, -12644, -2135, 16293, -21863, 19065, -6574, -9119, 19658, -21918, 14288, -79, -14303, 22133, -19751, 8611, 6632, -18386, 22482, -16057, 2090, 12342, -21472, 20870, -10543, -4490, 17066, -22328, 17595, -4585, -10632, 20818, -21215, 13142, 2399, -16435, 21551, -18795, 7111, 8854, -19720, 22033, -14376, 80, 14411, -21945, 19503, -8974, -6253, 18515, -22336, 16445, -2405, -12225, 21422, -21030, 10967, 3697, -16763, 22854, -18182, 4858, 10092, -20119, 22088, -13279, -1593, 15066, -22425, 19200, -7387, -7816, 19526, -21883, 15048, -690, -13584, 21317, -20151, 9596, 5634, -18007, 22290, -16505, 2960, 12004, -20589, 20638, -11478, -3577, 16359, -22258, 17783, -4651, -9564, 19940, -21366, 12930, 1262, -15025, 21935, -18759, 7340, 7725, -19082, 21939, -14566, 620, 13061, -21481, 20161, -9310, -6024, 17992, -21581, 16710, -2714, -12045, 20298, -20925, 11322, 3845, -16364, 22116, -17738, 5204, 10116, -20062, 20989, -13224, -1360, 15110, -21803, 18889, -7350, -7600, 19431, -21921, 14787, -1041, -13716, 21848, -20061, 9401, 5957, -18077, 22572, -16386, 2663, 11702, -21350, 21025, -11246, -3691, 17135, -22352, 18132, -4953, -10617, 20450, -21651, 13421, 1707, -16407, 23089, -18583, 6424, 8619, -19778, 22350, -14702, -91, 13932, -22927, 21695, -4961, -5760, 13523, -30051, 14617, 6012, -2172, 24015, -28096, 484, 1407, -11048, 30890, -16506, -2979, 2639, -20973, 30025, -3717, -1873, 7750, -30331, 19650, 1601, -1820, 17812, -31080, 7859, 2549, -4785, 28742, -22624, -417, 309, -15495, 31315, -10910, -1682, 3099, -26612, 25553, -866, 535, 12346, -31616, 14138, 1259, -1335, 23434, -27857, 3830, -1453, -11566, 30540, -13818, 5056, 2769, -23218, 23347, -14640, -3313, 13170, -16939, 27904, -5338, -10865, 10754, -28525, 15806, 3127, -5005, 26566, -21896, 2719, -3716, -20591, 25811, -9445, 12278, 12906, -25587, 12927, -19379, -3042, 22006, -13827, 23601, -8139, -15626, 13830, -23309, 16865, 3359, -12095, 23413, -19492, 7715, 5293, -19456, 21342, -16862, 2331, 13006, -20791, 21581, -10040, -4144, 17159, -22532, 17374, -4941, -11081, 20427, -21630, 12893, 2534, -15846, 22293, -18374, 7261, 8626, -20034, 21821, -14676, -87, 14341, -21907, 19685, -8879, -6252, 18749, -22499, 16106, -1918, -12132, 21686, -20882, 10296, 3832, -17478, 22545, -17412, 4650, 10793, -20303, 22072, -12709, -2951, 15415, -22197, 19073, -6565, -8674, 19696, -22079, 14656, 332, -14224, 21923, -19875, 8793, 6392, -18912, 22256, -15914, 2515, 12590, -21520, 20812, -10664, -4375, 17348, -22331, 17717, -4660, -11207, 20574, -21133, 13045, 2245, -15995, 22597, -18541, 6445, 8336, -19970, 22081, -14388, 2, 14333, -21981, 20158, -8390, -6691, 18464, -22411, 15935, -2432, -12582, 21730, -20800, 10788, 5039, -17088, 22088, -17885, 4263, 10629, -20657, 21624, -12611, -2165, 16309, -22078, 18464, -6985, -8679, 19946, -22070, 14262, 13, -14043, 22522, -19920, 8130, 6663, -18394, 22342, -16187, 2079, 12588, -21426, 21118, -10321, -4721, 17053, -22625, 17513, -4121, -10701, 20806, -21460, 12631, 2610, -16050, 22120, -18696, 6498, 8490, -19990, 22305, -14186, 56, 15593, -21756, 16944, -12263, -5398, 25803, -16318, 12971, -12142, -20524, 23017, -10714, 18832, 4157, -25688, 15566, -15241, 12714, 16316, -24276, 12019, -17970, 1340, 25662, -16906, 14171, -15433, -13351, 24795, -12588, 17813, -5213, -24210, 18221, -13510, 17927, 10401, -25013, 12977, -17843, 9043, 21600, -20156, 12981, -18846, -5761, 25301, -14082, 16962, -12350, -18846, 21754, -12845, 19357, 1786, -24615, 15476, -16403, 14986, 15719, -22949, 12771, -18378, 3058, 20180, -20078, 18924, -9363, -8640, 17824, -22585, 16193, -1096, -13340, 21903, -19667, 10692, 5074, -18137, 22081, -17337, 3752, 11433, -21184, 21021, -12030, -2736, 16771, -22148, 18291, -6026, -9144, 20442, -22129, 13464, 847, -14894, 22063, -19539, 8090, 7429, -19332, 22334, -14984, 1809, 13311, -21972, 20285, -10026, -5673, 17555, -22420, 17308, -3112, -11299, 21178, -21280, 11810, 3220, -16786, 22270, -18112, 6031, 9627, -20859, 21468, -13232, -485, 15182, -22402, 19323, -7492, -7404, 19111, -22534, 15182, -968, -13380, 21672, -20449, 9883, 5797, -17925, 22677, -16635, 3027, 11388, -21359, 21069, -11431, -3319, 16561, -22386, 18494, -5217, -10115, 20380, -21364, 13493, 1071, -15669, 21862, -19085, 7891, 8090, -19261, 22251, -14923, 748, 13431, -21962, 20136, -9436, -5760, 18228, -22199, 16572, -3150, -11813, 21572, -20857, 11252, 3445, -17310, 22332, -17585, 5536, 10174, -20553, 21736, -13093, -1827, 15245, -22199, 19246, -7163, -8124, 19537, -22117, 15030, -320, -13978, 21686, -20171, 9172, 6000, -18314, 22618, -16454, 2593, 12566, -21052, 20755, -11422, -4092, 17166, -22426, 17559, -4891, -10010, 20952, -21618, 12858 };



        // internal electronics parameters
        int NewSampleCount = 0; /// Count the number of new data bytes we get
        byte[] iRV = new byte[101];
        byte[] iGV = new byte[101];
        byte[] iBV = new byte[101];
        private int iGraphWidth = 1;
        private int iGraphHeight = 1;
        private int iTotalPixels = 0;
        private int DataWrite = 0;
        private int DataRead = 0;
        // physiological data
        private int iSignalDataWidth = 128 * 100; // seconds of previous signal data to keep

        Microsoft.DirectX.DirectSound.Device DS = new Microsoft.DirectX.DirectSound.Device();
        Microsoft.DirectX.DirectSound.BufferDescription dsDesc =
            new Microsoft.DirectX.DirectSound.BufferDescription();
        Microsoft.DirectX.DirectSound.WaveFormat wvFormat =
            new Microsoft.DirectX.DirectSound.WaveFormat();

        // Graphs
        private const double ChartIntensityKeyYstart = 500.0, ChartSignalYstart = 500.0, ChartSignalY2start = 2500.0, ChartSpectrumYstart = 500.0, ChartRawYstart = 35000.0;
        private double ChartIntensityKeyY = ChartIntensityKeyYstart;
        private double ChartSignalY = ChartSignalYstart;
        private double ChartSignalY2 = ChartSignalY2start;
        private double ChartSpectrumY = ChartSpectrumYstart;
        private double ChartRawY = ChartRawYstart;
        private Chart ChartFocus = Chart.Intensity; // current selected graph (for scaling purposes (mouse scroll))

        // boot loader constants
        private ushort _APPLICATION_START_ADDR = 0x4400;
        private ushort _INTERRUPT_TABLE_START_ADDR = 0xF780;
        private ushort _RESET_ADDR = 0xF7FE;
        private string _BRANCH_INSTRUCTION_LOW = "30";
        private string _BRANCH_INSTRUCTION_HIGH = "40";
        private byte _RX_DATA_BLOCK_COMMAND = 0x10; // Command to receive the data block;
        private byte _TX_VERSION_COMMAND = 0x19; // Command to receive boot loader version;
        private byte _ERASE_APP_COMMAND = 0x15; // Command to erase the application area;
        private byte _RUN_APP_COMMAND = 0x1C; // Command to run the application program;
        private byte _RUN_BOOTLOADER_COMMAND = 0x1D; // Command to run the bootloader program;
        private bool _validImageSelected = false;
        private bool _dataReceivedEventSubscribed = false;
        string bootloaderFilepath = "";
        string _fileData = "";
        #endregion
    }
}
