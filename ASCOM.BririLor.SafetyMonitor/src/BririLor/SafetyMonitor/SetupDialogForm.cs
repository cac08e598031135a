/*
 * Shows the live status of a safety monitor's checks and lets the user edit each check's settings
 * in a dark MaterialSkin dialog. Each check has one card holding an on/off switch, a comparison
 * operator, a numeric limit and a status label. Each of these controls is wired straight to a
 * static member of SafetyMonitorHardware, so an edit takes effect as it is made rather than when
 * OK is pressed. The constructor builds the controls, applies the theme, paints the status labels
 * once, starts a 500 ms timer that keeps repainting them, wires the switches, limit boxes and
 * operator selects, and then hides the cards for checks the connected device does not have. The
 * trace logger is shared with the driver, so switching tracing here changes the driver's logging.
 */
using ASCOM.LocalServer;
using ASCOM.EagleSwitch;
using ASCOM.Utilities;
using MaterialSkin;
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ASCOM.BririLor.SafetyMonitor
{
    [ComVisible(false)]
    public partial class SetupDialogForm : MaterialForm
    {
        /// <summary>
        /// Logger handed in by the driver. The dialog reads and writes its Enabled flag directly,
        /// and UpdateData writes to it on every refresh.
        /// </summary>
        TraceLogger tl;
        /// <summary>
        /// MaterialSkin manager singleton. The form registers itself with it so that the theme and
        /// color scheme set in the constructor apply to this form's Material controls.
        /// </summary>
        private readonly MaterialSkinManager materialSkinManager;
        /// <summary>
        /// Latest overall result copied from SafetyMonitorHardware.IsSafe on each UpdateData call.
        /// </summary>
        private bool mainIsSafe = false;
        /// <summary>
        /// A Windows Forms timer, so Tick is raised on the UI thread and UpdateData can set label
        /// colors without marshalling.
        /// </summary>
        private readonly Timer UiTimer = new Timer();

        /// <summary>
        /// Designer-managed controls. Each check owns a card with a switch (sw_), a comparison
        /// combo (op_), a limit box (limit_), a unit label and a status label (isSafe_), and they
        /// share a name suffix. A new check needs matching entries in UpdateData, Init_Switches,
        /// Init_userInputHandlers and Init_Selects.
        /// </summary>
        private IContainer components;
        private ImageList imageList1;
        private TabPage tabOthers;
        private MaterialCard materialCard14;
        private Label isSafe_pressure;
        private MaterialLabel lblUnit_press;
        private MaterialSwitch sw_press;
        private MaterialTextBox2 limit_pressure;
        private MaterialComboBox op_pressure;
        private MaterialCard materialCard13;
        private Label isSafe_humidity;
        private MaterialLabel lblUnit_hum;
        private MaterialSwitch sw_hum;
        private MaterialTextBox2 limit_humidity;
        private MaterialComboBox op_humidity;
        private MaterialCard card_inclinometer;
        private Label isSafe_inclinometer;
        private MaterialLabel lblUnit_inclinometer;
        private MaterialSwitch sw_inclinometer;
        private MaterialTextBox2 limit_inclinometer;
        private MaterialComboBox op_inclinometer;
        private MaterialCard card_eye;
        private Label isSafe_eye;
        private MaterialLabel lbl_eye_unit;
        private MaterialSwitch sw_eye;
        private MaterialTextBox2 limit_eye;
        private MaterialComboBox op_eye;
        private MaterialCard card_motion;
        private MaterialLabel lbl_motion_delta;
        private MaterialTextBox2 limit_motion;
        private Label isSafe_motion;
        private MaterialLabel lbl_motion_unit;
        private MaterialSwitch sw_motion;
        private TabPage tabDew;
        private MaterialCard materialCard11;
        private Label isSafe_t7_dew;
        private MaterialLabel lblUnit_t7_dew;
        private MaterialSwitch sw_t7_dew;
        private MaterialTextBox2 limit_t7_dew;
        private MaterialComboBox op_t7_dew;
        private MaterialCard materialCard10;
        private Label isSafe_t6_dew;
        private MaterialLabel lblUnit_t6_dew;
        private MaterialSwitch sw_t6_dew;
        private MaterialTextBox2 limit_t6_dew;
        private MaterialComboBox op_t6_dew;
        private MaterialCard materialCard9;
        private Label isSafe_t5_dew;
        private MaterialLabel lblUnit_t5_dew;
        private MaterialSwitch sw_t5_dew;
        private MaterialTextBox2 limit_t5_dew;
        private MaterialComboBox op_t5_dew;
        private MaterialCard materialCard3;
        private Label isSafe_dew;
        private MaterialLabel lblUnit_dew;
        private MaterialSwitch sw_dew;
        private MaterialTextBox2 limit_dew;
        private MaterialComboBox op_dew;
        private TabPage tabTemps;
        private MaterialCard materialCard12;
        private Label isSafe_tEnv;
        private MaterialLabel lblUnit_tEnv;
        private MaterialSwitch sw_tEnv;
        private MaterialTextBox2 limit_tEnv;
        private MaterialComboBox op_tEnv;
        private MaterialCard materialCard8;
        private Label isSafe_t7;
        private MaterialLabel lblUnit_t7;
        private MaterialSwitch sw_t7;
        private MaterialTextBox2 limit_t7;
        private MaterialComboBox op_t7;
        private MaterialCard materialCard7;
        private Label isSafe_t6;
        private MaterialLabel lblUnit_t6;
        private MaterialSwitch sw_t6;
        private MaterialTextBox2 limit_t6;
        private MaterialComboBox op_t6;
        private MaterialCard materialCard6;
        private Label isSafe_t5;
        private MaterialLabel lblUnit_t5;
        private MaterialSwitch sw_t5;
        private MaterialTextBox2 limit_t5;
        private MaterialComboBox op_t5;
        private MaterialTabControl materialTabControl1;
        private MaterialCard materialCard5;
        private Label isSafe_main;
        private MaterialLabel lbl_main;
        private MaterialSwitch sw_isTraceOn;
        private PictureBox logo_jalletix;
        private PictureBox logo_ascom;
        private MaterialButton btn_OK;
        private MaterialCard materialCard15;
        private Label isSafe_vIn;
        private MaterialLabel lblUnit_vIn;
        private MaterialSwitch sw_vIn;
        private MaterialTextBox2 limit_vIn;
        private MaterialComboBox op_vIn;
        private TabPage tabCurr;
        private MaterialCard materialCard16;
        private Label isSafe_a1;
        private MaterialLabel lblUnit_a1;
        private MaterialSwitch sw_a1;
        private MaterialTextBox2 limit_a1;
        private MaterialComboBox op_a1;
        private MaterialCard materialCard22;
        private Label isSafe_a7;
        private MaterialLabel lblUnit_a7;
        private MaterialSwitch sw_a7;
        private MaterialTextBox2 limit_a7;
        private MaterialComboBox op_a7;
        private MaterialCard materialCard21;
        private Label isSafe_a6;
        private MaterialLabel lblUnit_a6;
        private MaterialSwitch sw_a6;
        private MaterialTextBox2 limit_a6;
        private MaterialComboBox op_a6;
        private MaterialCard materialCard20;
        private Label isSafe_a5;
        private MaterialLabel lblUnit_a5;
        private MaterialSwitch sw_a5;
        private MaterialTextBox2 limit_a5;
        private MaterialComboBox op_a5;
        private MaterialCard materialCard19;
        private Label isSafe_a4;
        private MaterialLabel lblUnit_a4;
        private MaterialSwitch sw_a4;
        private MaterialTextBox2 limit_a4;
        private MaterialComboBox op_a4;
        private MaterialCard materialCard18;
        private Label isSafe_a3;
        private MaterialLabel lblUnit_a3;
        private MaterialSwitch sw_a3;
        private MaterialTextBox2 limit_a3;
        private MaterialComboBox op_a3;
        private MaterialCard materialCard17;
        private Label isSafe_a2;
        private MaterialLabel lblUnit_a2;
        private MaterialSwitch sw_a2;
        private MaterialTextBox2 limit_a2;
        private MaterialComboBox op_a2;

        /// <summary>
        /// The order of steps matters. InitializeComponent must create the controls before anything
        /// touches them. The color fields used in the scheme are already set, because field
        /// initializers run before the constructor body.
        /// </summary>
        public SetupDialogForm(TraceLogger tlDriver)
        {
            InitializeComponent();

            // Backcolors are not forced on every component, so controls keep the colors the
            // designer gave them unless the skin draws them itself.
            materialSkinManager = MaterialSkinManager.Instance;
            materialSkinManager.EnforceBackcolorOnAllComponents = false;
            materialSkinManager.AddFormToManage(this);
            // MaterialSkin's ColorScheme takes primary, dark primary, light primary, accent and
            // text shade, in that order.
            materialSkinManager.ColorScheme = new ColorScheme(Red, DarkGrey, LightRed, Orange, TextShade.WHITE);
            materialSkinManager.Theme = MaterialSkinManager.Themes.DARK;

            tl = tlDriver;
            // Mirrors the logger's current state onto the switch, so the dialog opens showing
            // whether tracing is on.
            sw_isTraceOn.Checked = tl.Enabled;

            // Paints the status labels at once, so they show real colors rather than designer
            // defaults for the 500 ms before the first tick. UpdateData ignores its arguments, so
            // passing nulls works.
            UpdateData(null, null);
            InitTimer();

            // The wiring runs after the first paint. CheckCapabilities runs last and only hides
            // cards, so cards for absent features are still wired but never shown.
            Init_Switches();
            Init_userInputHandlers();
            Init_Selects();
            // Device probing happens here, inside the constructor, so the dialog does not appear
            // until discovery returns.
            CheckCapabilities();
        }

        /// <summary>
        /// Writes the trace switch state back one more time, then closes. Closing raises
        /// FormClosed, which stops the refresh timer.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            tl.Enabled = sw_isTraceOn.Checked;
            this.Close();
        }

        /// <summary>
        /// Applies the trace switch immediately, so logging can be turned on or off while the
        /// dialog stays open.
        /// </summary>
        private void isTraceOn_CheckedChanged(object sender, EventArgs e)
        {
            tl.Enabled = sw_isTraceOn.Checked;
        }

        #region User-defined methods
        /// <summary>
        /// Starts the periodic status refresh. Stopping the timer on FormClosed keeps Tick from
        /// repainting a closed form and from logging every half second after the dialog is gone.
        /// </summary>
        void InitTimer()
        {
            UiTimer.Tick += new EventHandler(UpdateData);
            // This interval sets both how fast the status colors follow the hardware and how often
            // "Updating data" reaches the trace log. With tracing on, that is about two lines per
            // second while the dialog is open.
            UiTimer.Interval = 500; // ms
            UiTimer.Start();
            FormClosed += (s, e) => UiTimer.Stop();
        }
        /// <summary>
        /// A minimized window is only restored. Otherwise, setting TopMost to true and then back to
        /// false lifts the dialog above other windows and focuses it, without leaving it pinned on
        /// top.
        /// </summary>
        private void SetupDialogForm_Load(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            else
            {
                TopMost = true;
                Focus();
                BringToFront();
                TopMost = false;
            }
        }
        /// <summary>
        /// Calls DiscoverCapabilities before reading the EagleHas_ flags. A false flag hides the
        /// matching card, and a true flag leaves the card as the designer set it. Only the eye,
        /// inclinometer and motion cards can be hidden here, and nothing here makes a card visible
        /// again.
        /// </summary>
        private void CheckCapabilities()
        {
            SharedResources.DiscoverCapabilities();

            if (!SharedResources.EagleHas_eye) { card_eye.Visible = false; }
            if (!SharedResources.EagleHas_incl) { card_inclinometer.Visible = false; }
            if (!SharedResources.EagleHas_motion) { card_motion.Visible = false; }
        }

        // UI timer update
        readonly Color LightGrey = Color.FromArgb(255, 50, 50, 50);
        /// <summary>
        /// Palette shared by the skin scheme and the status labels. LightGrey (50, 50, 50) marks a
        /// check that is switched off, Green a passing check and Red a failing one.
        /// </summary>
        readonly Color DarkGrey = Color.FromArgb(255, 33, 33, 33);
        readonly Color Red = Color.FromArgb(255, 198, 40, 40);
        readonly Color LightRed = Color.FromArgb(255, 235, 80, 80);
        readonly Color Orange = Color.FromArgb(255, 255, 109, 0);
        readonly Color Green = Color.FromArgb(255, 41, 199, 41);
        /// <summary>
        /// Timer Tick handler, also called once from the constructor. Each check's label gets one
        /// of three colors: LightGrey when its Check flag is false, otherwise Green or Red from its
        /// IsSafe flag. For example, with t5Check true and t5IsSafe false, isSafe_t5 turns Red;
        /// with t5Check false it stays LightGrey whatever t5IsSafe holds.
        /// </summary>
        private void UpdateData(object myObject, EventArgs myEventArgs)
        {
            tl.LogMessage("UpdateData", "Updating data");
            // The overall label has no switched-off state, so it only ever shows Green or Red.
            mainIsSafe = SafetyMonitorHardware.IsSafe;
            isSafe_main.ForeColor = ((mainIsSafe) ? Green : Red);

            // These rows also repaint labels on cards that CheckCapabilities hid. A hidden card is
            // simply not drawn, so the extra assignments do no harm.
            isSafe_inclinometer.ForeColor = (SafetyMonitorHardware.inclinometerCheck) ? (SafetyMonitorHardware.inclinometerIsSafe ? Green : Red) : LightGrey;
            isSafe_motion.ForeColor = (SafetyMonitorHardware.motionCheck) ? (SafetyMonitorHardware.motionIsSafe ? Green : Red) : LightGrey;
            isSafe_eye.ForeColor = (SafetyMonitorHardware.eyeCheck) ? (SafetyMonitorHardware.eyeIsSafe ? Green : Red) : LightGrey;
            isSafe_humidity.ForeColor = (SafetyMonitorHardware.humiCheck) ? (SafetyMonitorHardware.humiIsSafe ? Green : Red) : LightGrey;
            isSafe_pressure.ForeColor = (SafetyMonitorHardware.pressCheck) ? (SafetyMonitorHardware.pressIsSafe ? Green : Red) : LightGrey;
            isSafe_vIn.ForeColor = (SafetyMonitorHardware.vInCheck) ? (SafetyMonitorHardware.vInIsSafe ? Green : Red) : LightGrey;

            isSafe_a1.ForeColor = (SafetyMonitorHardware.a1Check) ? (SafetyMonitorHardware.a1IsSafe ? Green : Red) : LightGrey;
            isSafe_a2.ForeColor = (SafetyMonitorHardware.a2Check) ? (SafetyMonitorHardware.a2IsSafe ? Green : Red) : LightGrey;
            isSafe_a3.ForeColor = (SafetyMonitorHardware.a3Check) ? (SafetyMonitorHardware.a3IsSafe ? Green : Red) : LightGrey;
            isSafe_a4.ForeColor = (SafetyMonitorHardware.a4Check) ? (SafetyMonitorHardware.a4IsSafe ? Green : Red) : LightGrey;
            isSafe_a5.ForeColor = (SafetyMonitorHardware.a5Check) ? (SafetyMonitorHardware.a5IsSafe ? Green : Red) : LightGrey;
            isSafe_a6.ForeColor = (SafetyMonitorHardware.a6Check) ? (SafetyMonitorHardware.a6IsSafe ? Green : Red) : LightGrey;
            isSafe_a7.ForeColor = (SafetyMonitorHardware.a7Check) ? (SafetyMonitorHardware.a7IsSafe ? Green : Red) : LightGrey;

            // The dew rows follow the same three-color rule, each driven by its own Check and
            // IsSafe pair.
            isSafe_dew.ForeColor = (SafetyMonitorHardware.dewCheck) ? (SafetyMonitorHardware.dewIsSafe ? Green : Red) : LightGrey;
            isSafe_t5_dew.ForeColor = (SafetyMonitorHardware.t5dewCheck) ? (SafetyMonitorHardware.t5dewIsSafe ? Green : Red) : LightGrey;
            isSafe_t6_dew.ForeColor = (SafetyMonitorHardware.t6dewCheck) ? (SafetyMonitorHardware.t6dewIsSafe ? Green : Red) : LightGrey;
            isSafe_t7_dew.ForeColor = (SafetyMonitorHardware.t7dewCheck) ? (SafetyMonitorHardware.t7dewIsSafe ? Green : Red) : LightGrey;
            isSafe_tEnv.ForeColor = (SafetyMonitorHardware.tEnvCheck) ? (SafetyMonitorHardware.tEnvIsSafe ? Green : Red) : LightGrey;
            isSafe_t5.ForeColor = (SafetyMonitorHardware.t5Check) ? (SafetyMonitorHardware.t5IsSafe ? Green : Red) : LightGrey;
            isSafe_t6.ForeColor = (SafetyMonitorHardware.t6Check) ? (SafetyMonitorHardware.t6IsSafe ? Green : Red) : LightGrey;
            isSafe_t7.ForeColor = (SafetyMonitorHardware.t7Check) ? (SafetyMonitorHardware.t7IsSafe ? Green : Red) : LightGrey;
        } // UpdateData()

        // Input handlers setup
        void Init_userInputHandlers()
        {
            // numeric limits boxes
            NumericInputValidator.AttachToTextBox(limit_tEnv,
                value => { SafetyMonitorHardware.tEnvLimit = (int)value; }, SafetyMonitorHardware.tEnvLimit, null, true, true);

            // Each call attaches a validator to one limit box and seeds it with the current limit
            // from SafetyMonitorHardware. It also passes a setter that casts the accepted value to
            // int and stores it back, so the limit changes as soon as the box accepts it. If the
            // validator hands over a fractional value, the cast drops the fraction toward zero.
            // The tEnv box above uses the same pattern.
            NumericInputValidator.AttachToTextBox(limit_t5,
                value => { SafetyMonitorHardware.t5Limit = (int)value; }, SafetyMonitorHardware.t5Limit, null, true, true);
            NumericInputValidator.AttachToTextBox(limit_t6,
                value => { SafetyMonitorHardware.t6Limit = (int)value; }, SafetyMonitorHardware.t6Limit, null, true, true);
            NumericInputValidator.AttachToTextBox(limit_t7,
                value => { SafetyMonitorHardware.t7Limit = (int)value; }, SafetyMonitorHardware.t7Limit, null, true, true);

            NumericInputValidator.AttachToTextBox(limit_dew,
                value => { SafetyMonitorHardware.dewLimit = (int)value; }, SafetyMonitorHardware.dewLimit, null, true, true);
            NumericInputValidator.AttachToTextBox(limit_t5_dew,
                value => { SafetyMonitorHardware.t5dewLimit = (int)value; }, SafetyMonitorHardware.t5dewLimit, null, true, true);
            NumericInputValidator.AttachToTextBox(limit_t6_dew,
                value => { SafetyMonitorHardware.t6dewLimit = (int)value; }, SafetyMonitorHardware.t6dewLimit, null, true, true);
            NumericInputValidator.AttachToTextBox(limit_t7_dew,
                value => { SafetyMonitorHardware.t7dewLimit = (int)value; }, SafetyMonitorHardware.t7dewLimit, null, true, true);

            // The a1 to a7 boxes pass a number and false as the fourth and fifth arguments, where
            // every other box passes null and true. a1 and a2 share 4, a3 and a4 share 9, and a5
            // to a7 share 3, so the boxes within each group are set up alike.
            NumericInputValidator.AttachToTextBox(limit_a1,
                value => { SafetyMonitorHardware.a1Limit = (int)value; }, SafetyMonitorHardware.a1Limit, 4, false, true);
            NumericInputValidator.AttachToTextBox(limit_a2,
                value => { SafetyMonitorHardware.a2Limit = (int)value; }, SafetyMonitorHardware.a2Limit, 4, false, true);
            NumericInputValidator.AttachToTextBox(limit_a3,
                value => { SafetyMonitorHardware.a3Limit = (int)value; }, SafetyMonitorHardware.a3Limit, 9, false, true);
            NumericInputValidator.AttachToTextBox(limit_a4,
                value => { SafetyMonitorHardware.a4Limit = (int)value; }, SafetyMonitorHardware.a4Limit, 9, false, true);
            NumericInputValidator.AttachToTextBox(limit_a5,
                value => { SafetyMonitorHardware.a5Limit = (int)value; }, SafetyMonitorHardware.a5Limit, 3, false, true);
            NumericInputValidator.AttachToTextBox(limit_a6,
                value => { SafetyMonitorHardware.a6Limit = (int)value; }, SafetyMonitorHardware.a6Limit, 3, false, true);
            NumericInputValidator.AttachToTextBox(limit_a7,
                value => { SafetyMonitorHardware.a7Limit = (int)value; }, SafetyMonitorHardware.a7Limit, 3, false, true);

            // The inclinometer, eye, humidity, pressure and vIn boxes go back to the null and true
            // settings used by the temperature and dew boxes.
            NumericInputValidator.AttachToTextBox(limit_inclinometer,
                value => { SafetyMonitorHardware.inclinometerLimit = (int)value; }, SafetyMonitorHardware.inclinometerLimit, null, true, true);

            NumericInputValidator.AttachToTextBox(limit_eye,
                value => { SafetyMonitorHardware.eyeLimit = (int)value; }, SafetyMonitorHardware.eyeLimit, null, true, true);

            NumericInputValidator.AttachToTextBox(limit_humidity,
                value => { SafetyMonitorHardware.humiLimit = (int)value; }, SafetyMonitorHardware.humiLimit, null, true, true);

            NumericInputValidator.AttachToTextBox(limit_pressure,
                value => { SafetyMonitorHardware.pressLimit = (int)value; }, SafetyMonitorHardware.pressLimit, null, true, true);

            NumericInputValidator.AttachToTextBox(limit_vIn,
                value => { SafetyMonitorHardware.vInLimit = (int)value; }, SafetyMonitorHardware.vInLimit, null, true, true);
        }

        /// <summary>
        /// Binds each operator combo to a Sign member of SafetyMonitorHardware by type and member
        /// name. The typeof argument names the type rather than an instance, matching how this file
        /// reads that class's members statically. nameof keeps each string in step with renames,
        /// but the handler receives only the string, so the member must exist under that name.
        /// </summary>
        void Init_Selects()
        {
            new SignSelectHandler(op_inclinometer).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.inclinometerSign));
            new SignSelectHandler(op_eye).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.eyeSign));
            new SignSelectHandler(op_humidity).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.humiSign));
            new SignSelectHandler(op_pressure).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.pressSign));
            new SignSelectHandler(op_vIn).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.vInSign));

            // The dew and temperature selects bind to their own Sign members, one per card.
            new SignSelectHandler(op_dew).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.dewSign));
            new SignSelectHandler(op_t5_dew).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.t5dewSign));
            new SignSelectHandler(op_t6_dew).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.t6dewSign));
            new SignSelectHandler(op_t7_dew).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.t7dewSign));
            new SignSelectHandler(op_tEnv).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.tEnvSign));
            new SignSelectHandler(op_t5).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.t5Sign));
            new SignSelectHandler(op_t6).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.t6Sign));
            new SignSelectHandler(op_t7).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.t7Sign));

            // The a1 to a7 selects bind to their own Sign members, one per card.
            new SignSelectHandler(op_a1).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.a1Sign));
            new SignSelectHandler(op_a2).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.a2Sign));
            new SignSelectHandler(op_a3).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.a3Sign));
            new SignSelectHandler(op_a4).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.a4Sign));
            new SignSelectHandler(op_a5).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.a5Sign));
            new SignSelectHandler(op_a6).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.a6Sign));
            new SignSelectHandler(op_a7).BindTo(typeof(SafetyMonitorHardware), nameof(SafetyMonitorHardware.a7Sign));
        }

        /// <summary>
        /// Each SwitchConfig names a switch, the controls that depend on it, its status label and
        /// the Check flag it drives. That flag is the one UpdateData reads to choose LightGrey, so
        /// flipping a switch changes that check's status color on the next refresh.
        /// </summary>
        void Init_Switches()
        {
            SwitchHandler.Configure(new SwitchConfig(sw_inclinometer)
                .WithDependentControls(new Control[] { op_inclinometer, limit_inclinometer, lblUnit_inclinometer })
                .WithSafetyLabel(isSafe_inclinometer)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.inclinometerCheck)));

            // The motion card lists only its two labels as dependent controls; no operator combo
            // or limit box is tied to this switch.
            SwitchHandler.Configure(new SwitchConfig(sw_motion)
                .WithDependentControls(new Control[] { lbl_motion_delta, lbl_motion_unit })
                .WithSafetyLabel(isSafe_motion)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.motionCheck)));

            SwitchHandler.Configure(new SwitchConfig(sw_eye)
                .WithDependentControls(new Control[] { op_eye, limit_eye, lbl_eye_unit })
                .WithSafetyLabel(isSafe_eye)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.eyeCheck)));

            SwitchHandler.Configure(new SwitchConfig(sw_hum)
                .WithDependentControls(new Control[] { op_humidity, limit_humidity, lblUnit_hum })
                .WithSafetyLabel(isSafe_humidity)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.humiCheck)));

            SwitchHandler.Configure(new SwitchConfig(sw_press)
                .WithDependentControls(new Control[] { op_pressure, limit_pressure, lblUnit_press })
                .WithSafetyLabel(isSafe_pressure)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.pressCheck)));

            SwitchHandler.Configure(new SwitchConfig(sw_vIn)
                .WithDependentControls(new Control[] { op_vIn, limit_vIn, lblUnit_vIn })
                .WithSafetyLabel(isSafe_vIn)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.vInCheck)));

            // The a1 to a7 blocks repeat the same shape, each tying its switch to its own op_,
            // limit_ and unit controls and to its own aNCheck flag.
            SwitchHandler.Configure(new SwitchConfig(sw_a1)
                .WithDependentControls(new Control[] { op_a1, limit_a1, lblUnit_a1 })
                .WithSafetyLabel(isSafe_a1)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.a1Check)));

            SwitchHandler.Configure(new SwitchConfig(sw_a2)
                .WithDependentControls(new Control[] { op_a2, limit_a2, lblUnit_a2 })
                .WithSafetyLabel(isSafe_a2)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.a2Check)));

            SwitchHandler.Configure(new SwitchConfig(sw_a3)
                .WithDependentControls(new Control[] { op_a3, limit_a3, lblUnit_a3 })
                .WithSafetyLabel(isSafe_a3)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.a3Check)));

            SwitchHandler.Configure(new SwitchConfig(sw_a4)
                .WithDependentControls(new Control[] { op_a4, limit_a4, lblUnit_a4 })
                .WithSafetyLabel(isSafe_a4)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.a4Check)));

            SwitchHandler.Configure(new SwitchConfig(sw_a5)
                .WithDependentControls(new Control[] { op_a5, limit_a5, lblUnit_a5 })
                .WithSafetyLabel(isSafe_a5)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.a5Check)));

            SwitchHandler.Configure(new SwitchConfig(sw_a6)
                .WithDependentControls(new Control[] { op_a6, limit_a6, lblUnit_a6 })
                .WithSafetyLabel(isSafe_a6)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.a6Check)));

            SwitchHandler.Configure(new SwitchConfig(sw_a7)
                .WithDependentControls(new Control[] { op_a7, limit_a7, lblUnit_a7 })
                .WithSafetyLabel(isSafe_a7)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.a7Check)));

            // The dew switches bind to dewCheck and the t5 to t7 dew flags, which are separate
            // from the plain temperature flags bound below.
            SwitchHandler.Configure(new SwitchConfig(sw_dew)
                .WithDependentControls(new Control[] { op_dew, limit_dew, lblUnit_dew })
                .WithSafetyLabel(isSafe_dew)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.dewCheck)));

            SwitchHandler.Configure(new SwitchConfig(sw_t5_dew)
                .WithDependentControls(new Control[] { op_t5_dew, limit_t5_dew, lblUnit_t5_dew })
                .WithSafetyLabel(isSafe_t5_dew)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.t5dewCheck)));

            SwitchHandler.Configure(new SwitchConfig(sw_t6_dew)
                .WithDependentControls(new Control[] { op_t6_dew, limit_t6_dew, lblUnit_t6_dew })
                .WithSafetyLabel(isSafe_t6_dew)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.t6dewCheck)));

            SwitchHandler.Configure(new SwitchConfig(sw_t7_dew)
                .WithDependentControls(new Control[] { op_t7_dew, limit_t7_dew, lblUnit_t7_dew })
                .WithSafetyLabel(isSafe_t7_dew)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.t7dewCheck)));

            // tEnv and t5 to t7 close the list, using the same three dependent controls and one
            // status label each.
            SwitchHandler.Configure(new SwitchConfig(sw_tEnv)
                .WithDependentControls(new Control[] { op_tEnv, limit_tEnv, lblUnit_tEnv })
                .WithSafetyLabel(isSafe_tEnv)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.tEnvCheck)));

            SwitchHandler.Configure(new SwitchConfig(sw_t5)
                .WithDependentControls(new Control[] { op_t5, limit_t5, lblUnit_t5 })
                .WithSafetyLabel(isSafe_t5)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.t5Check)));

            SwitchHandler.Configure(new SwitchConfig(sw_t6)
                .WithDependentControls(new Control[] { op_t6, limit_t6, lblUnit_t6 })
                .WithSafetyLabel(isSafe_t6)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.t6Check)));

            SwitchHandler.Configure(new SwitchConfig(sw_t7)
                .WithDependentControls(new Control[] { op_t7, limit_t7, lblUnit_t7 })
                .WithSafetyLabel(isSafe_t7)
                .WithHardwareBinding(nameof(SafetyMonitorHardware.t7Check)));
        }
        #endregion

        /// <summary>
        /// Builds a Reference&lt;ComparisonOperator&gt; from a starting operator and a callback to
        /// run when the value changes. The method is static, so it uses no form state.
        /// </summary>
        private static Reference<ComparisonOperator> CreateRef(ComparisonOperator initialValue, Action<ComparisonOperator> onValueChanged)
        {
            return new Reference<ComparisonOperator>(initialValue, onValueChanged);
        }
    }
}
