using ASCOM.Utilities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting;
using System.Windows.Forms;
using System.Threading;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using MaterialSkin.Controls;
using MaterialSkin;

namespace ASCOM.BririLor.SafetyMonitor
{
    public partial class SetupDialogForm : MaterialForm
    {
        /// <summary>
        /// Designer-built layout: each sensor card holds switch, comparison combo, limit box, unit
        /// label and status dot; handlers wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupDialogForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabOthers = new System.Windows.Forms.TabPage();
            this.materialCard15 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_vIn = new System.Windows.Forms.Label();
            this.lblUnit_vIn = new MaterialSkin.Controls.MaterialLabel();
            this.sw_vIn = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_vIn = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_vIn = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard14 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_pressure = new System.Windows.Forms.Label();
            this.lblUnit_press = new MaterialSkin.Controls.MaterialLabel();
            this.sw_press = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_pressure = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_pressure = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard13 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_humidity = new System.Windows.Forms.Label();
            this.lblUnit_hum = new MaterialSkin.Controls.MaterialLabel();
            this.sw_hum = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_humidity = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_humidity = new MaterialSkin.Controls.MaterialComboBox();
            this.card_inclinometer = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_inclinometer = new System.Windows.Forms.Label();
            this.lblUnit_inclinometer = new MaterialSkin.Controls.MaterialLabel();
            this.sw_inclinometer = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_inclinometer = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_inclinometer = new MaterialSkin.Controls.MaterialComboBox();
            this.card_eye = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_eye = new System.Windows.Forms.Label();
            this.lbl_eye_unit = new MaterialSkin.Controls.MaterialLabel();
            this.sw_eye = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_eye = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_eye = new MaterialSkin.Controls.MaterialComboBox();
            this.card_motion = new MaterialSkin.Controls.MaterialCard();
            this.lbl_motion_delta = new MaterialSkin.Controls.MaterialLabel();
            this.limit_motion = new MaterialSkin.Controls.MaterialTextBox2();
            this.isSafe_motion = new System.Windows.Forms.Label();
            this.lbl_motion_unit = new MaterialSkin.Controls.MaterialLabel();
            this.sw_motion = new MaterialSkin.Controls.MaterialSwitch();
            this.tabDew = new System.Windows.Forms.TabPage();
            this.materialCard11 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_t7_dew = new System.Windows.Forms.Label();
            this.lblUnit_t7_dew = new MaterialSkin.Controls.MaterialLabel();
            this.sw_t7_dew = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_t7_dew = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_t7_dew = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard10 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_t6_dew = new System.Windows.Forms.Label();
            this.lblUnit_t6_dew = new MaterialSkin.Controls.MaterialLabel();
            this.sw_t6_dew = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_t6_dew = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_t6_dew = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard9 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_t5_dew = new System.Windows.Forms.Label();
            this.lblUnit_t5_dew = new MaterialSkin.Controls.MaterialLabel();
            this.sw_t5_dew = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_t5_dew = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_t5_dew = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard3 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_dew = new System.Windows.Forms.Label();
            this.lblUnit_dew = new MaterialSkin.Controls.MaterialLabel();
            this.sw_dew = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_dew = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_dew = new MaterialSkin.Controls.MaterialComboBox();
            this.tabTemps = new System.Windows.Forms.TabPage();
            this.materialCard12 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_tEnv = new System.Windows.Forms.Label();
            this.lblUnit_tEnv = new MaterialSkin.Controls.MaterialLabel();
            this.sw_tEnv = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_tEnv = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_tEnv = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard8 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_t7 = new System.Windows.Forms.Label();
            this.lblUnit_t7 = new MaterialSkin.Controls.MaterialLabel();
            this.sw_t7 = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_t7 = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_t7 = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard7 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_t6 = new System.Windows.Forms.Label();
            this.lblUnit_t6 = new MaterialSkin.Controls.MaterialLabel();
            this.sw_t6 = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_t6 = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_t6 = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard6 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_t5 = new System.Windows.Forms.Label();
            this.lblUnit_t5 = new MaterialSkin.Controls.MaterialLabel();
            this.sw_t5 = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_t5 = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_t5 = new MaterialSkin.Controls.MaterialComboBox();
            this.materialTabControl1 = new MaterialSkin.Controls.MaterialTabControl();
            this.tabCurr = new System.Windows.Forms.TabPage();
            this.materialCard22 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_a7 = new System.Windows.Forms.Label();
            this.lblUnit_a7 = new MaterialSkin.Controls.MaterialLabel();
            this.sw_a7 = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_a7 = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_a7 = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard21 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_a6 = new System.Windows.Forms.Label();
            this.lblUnit_a6 = new MaterialSkin.Controls.MaterialLabel();
            this.sw_a6 = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_a6 = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_a6 = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard20 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_a5 = new System.Windows.Forms.Label();
            this.lblUnit_a5 = new MaterialSkin.Controls.MaterialLabel();
            this.sw_a5 = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_a5 = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_a5 = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard19 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_a4 = new System.Windows.Forms.Label();
            this.lblUnit_a4 = new MaterialSkin.Controls.MaterialLabel();
            this.sw_a4 = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_a4 = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_a4 = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard18 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_a3 = new System.Windows.Forms.Label();
            this.lblUnit_a3 = new MaterialSkin.Controls.MaterialLabel();
            this.sw_a3 = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_a3 = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_a3 = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard17 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_a2 = new System.Windows.Forms.Label();
            this.lblUnit_a2 = new MaterialSkin.Controls.MaterialLabel();
            this.sw_a2 = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_a2 = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_a2 = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard16 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_a1 = new System.Windows.Forms.Label();
            this.lblUnit_a1 = new MaterialSkin.Controls.MaterialLabel();
            this.sw_a1 = new MaterialSkin.Controls.MaterialSwitch();
            this.limit_a1 = new MaterialSkin.Controls.MaterialTextBox2();
            this.op_a1 = new MaterialSkin.Controls.MaterialComboBox();
            this.materialCard5 = new MaterialSkin.Controls.MaterialCard();
            this.isSafe_main = new System.Windows.Forms.Label();
            this.lbl_main = new MaterialSkin.Controls.MaterialLabel();
            this.sw_isTraceOn = new MaterialSkin.Controls.MaterialSwitch();
            this.logo_jalletix = new System.Windows.Forms.PictureBox();
            this.logo_ascom = new System.Windows.Forms.PictureBox();
            this.btn_OK = new MaterialSkin.Controls.MaterialButton();
            this.tabOthers.SuspendLayout();
            this.materialCard15.SuspendLayout();
            this.materialCard14.SuspendLayout();
            this.materialCard13.SuspendLayout();
            this.card_inclinometer.SuspendLayout();
            this.card_eye.SuspendLayout();
            this.card_motion.SuspendLayout();
            this.tabDew.SuspendLayout();
            this.materialCard11.SuspendLayout();
            this.materialCard10.SuspendLayout();
            this.materialCard9.SuspendLayout();
            this.materialCard3.SuspendLayout();
            this.tabTemps.SuspendLayout();
            this.materialCard12.SuspendLayout();
            this.materialCard8.SuspendLayout();
            this.materialCard7.SuspendLayout();
            this.materialCard6.SuspendLayout();
            this.materialTabControl1.SuspendLayout();
            this.tabCurr.SuspendLayout();
            this.materialCard22.SuspendLayout();
            this.materialCard21.SuspendLayout();
            this.materialCard20.SuspendLayout();
            this.materialCard19.SuspendLayout();
            this.materialCard18.SuspendLayout();
            this.materialCard17.SuspendLayout();
            this.materialCard16.SuspendLayout();
            this.materialCard5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logo_jalletix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo_ascom)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "bolt_24dp.png");
            this.imageList1.Images.SetKeyName(1, "device_thermostat_24dp.png");
            this.imageList1.Images.SetKeyName(2, "dew_point_24dp.png");
            this.imageList1.Images.SetKeyName(3, "sensors_krx_24dp.png");
            // 
            // tabOthers
            // 
            this.tabOthers.Controls.Add(this.materialCard15);
            this.tabOthers.Controls.Add(this.materialCard14);
            this.tabOthers.Controls.Add(this.materialCard13);
            this.tabOthers.Controls.Add(this.card_inclinometer);
            this.tabOthers.Controls.Add(this.card_eye);
            this.tabOthers.Controls.Add(this.card_motion);
            this.tabOthers.ImageKey = "sensors_krx_24dp.png";
            this.tabOthers.Location = new System.Drawing.Point(43, 4);
            this.tabOthers.Name = "tabOthers";
            this.tabOthers.Padding = new System.Windows.Forms.Padding(3);
            this.tabOthers.Size = new System.Drawing.Size(827, 460);
            this.tabOthers.TabIndex = 0;
            this.tabOthers.Text = "Others";
            this.tabOthers.UseVisualStyleBackColor = true;
            // 
            // materialCard15
            // 
            this.materialCard15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard15.Controls.Add(this.isSafe_vIn);
            this.materialCard15.Controls.Add(this.lblUnit_vIn);
            this.materialCard15.Controls.Add(this.sw_vIn);
            this.materialCard15.Controls.Add(this.limit_vIn);
            this.materialCard15.Controls.Add(this.op_vIn);
            this.materialCard15.Depth = 0;
            this.materialCard15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard15.Location = new System.Drawing.Point(65, 342);
            this.materialCard15.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard15.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard15.Name = "materialCard15";
            this.materialCard15.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard15.Size = new System.Drawing.Size(705, 51);
            this.materialCard15.TabIndex = 23;
            // 
            // isSafe_vIn
            // 
            this.isSafe_vIn.AutoSize = true;
            this.isSafe_vIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_vIn.Location = new System.Drawing.Point(638, -4);
            this.isSafe_vIn.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_vIn.Name = "isSafe_vIn";
            this.isSafe_vIn.Size = new System.Drawing.Size(53, 55);
            this.isSafe_vIn.TabIndex = 13;
            this.isSafe_vIn.Text = "●";
            this.isSafe_vIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_vIn
            // 
            this.lblUnit_vIn.AutoSize = true;
            this.lblUnit_vIn.Depth = 0;
            this.lblUnit_vIn.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_vIn.Location = new System.Drawing.Point(614, 17);
            this.lblUnit_vIn.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_vIn.Name = "lblUnit_vIn";
            this.lblUnit_vIn.Size = new System.Drawing.Size(11, 19);
            this.lblUnit_vIn.TabIndex = 15;
            this.lblUnit_vIn.Text = "V";
            // 
            // sw_vIn
            // 
            this.sw_vIn.AutoSize = true;
            this.sw_vIn.Depth = 0;
            this.sw_vIn.Location = new System.Drawing.Point(14, 8);
            this.sw_vIn.Margin = new System.Windows.Forms.Padding(0);
            this.sw_vIn.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_vIn.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_vIn.Name = "sw_vIn";
            this.sw_vIn.Ripple = true;
            this.sw_vIn.Size = new System.Drawing.Size(229, 37);
            this.sw_vIn.TabIndex = 11;
            this.sw_vIn.Text = "SAFE when voltage IN is";
            this.sw_vIn.UseVisualStyleBackColor = true;
            // 
            // limit_vIn
            // 
            this.limit_vIn.AnimateReadOnly = false;
            this.limit_vIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_vIn.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_vIn.Depth = 0;
            this.limit_vIn.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_vIn.HideSelection = true;
            this.limit_vIn.LeadingIcon = null;
            this.limit_vIn.Location = new System.Drawing.Point(541, 7);
            this.limit_vIn.MaxLength = 32767;
            this.limit_vIn.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_vIn.Name = "limit_vIn";
            this.limit_vIn.PasswordChar = '\0';
            this.limit_vIn.PrefixSuffixText = null;
            this.limit_vIn.ReadOnly = false;
            this.limit_vIn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_vIn.SelectedText = "";
            this.limit_vIn.SelectionLength = 0;
            this.limit_vIn.SelectionStart = 0;
            this.limit_vIn.ShortcutsEnabled = true;
            this.limit_vIn.Size = new System.Drawing.Size(60, 36);
            this.limit_vIn.TabIndex = 12;
            this.limit_vIn.TabStop = false;
            this.limit_vIn.Text = "20";
            this.limit_vIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_vIn.TrailingIcon = null;
            this.limit_vIn.UseSystemPasswordChar = false;
            this.limit_vIn.UseTallSize = false;
            // 
            // op_vIn
            // 
            this.op_vIn.AutoResize = false;
            this.op_vIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_vIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_vIn.Depth = 0;
            this.op_vIn.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_vIn.DropDownHeight = 176;
            this.op_vIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_vIn.DropDownWidth = 121;
            this.op_vIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_vIn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_vIn.FormattingEnabled = true;
            this.op_vIn.IntegralHeight = false;
            this.op_vIn.ItemHeight = 29;
            this.op_vIn.Location = new System.Drawing.Point(318, 8);
            this.op_vIn.MaxDropDownItems = 6;
            this.op_vIn.MouseState = MaterialSkin.MouseState.OUT;
            this.op_vIn.Name = "op_vIn";
            this.op_vIn.Size = new System.Drawing.Size(217, 35);
            this.op_vIn.StartIndex = 0;
            this.op_vIn.TabIndex = 9;
            this.op_vIn.UseTallSize = false;
            // 
            // materialCard14
            // 
            this.materialCard14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard14.Controls.Add(this.isSafe_pressure);
            this.materialCard14.Controls.Add(this.lblUnit_press);
            this.materialCard14.Controls.Add(this.sw_press);
            this.materialCard14.Controls.Add(this.limit_pressure);
            this.materialCard14.Controls.Add(this.op_pressure);
            this.materialCard14.Depth = 0;
            this.materialCard14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard14.Location = new System.Drawing.Point(65, 277);
            this.materialCard14.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard14.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard14.Name = "materialCard14";
            this.materialCard14.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard14.Size = new System.Drawing.Size(705, 51);
            this.materialCard14.TabIndex = 22;
            // 
            // isSafe_pressure
            // 
            this.isSafe_pressure.AutoSize = true;
            this.isSafe_pressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_pressure.Location = new System.Drawing.Point(638, -4);
            this.isSafe_pressure.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_pressure.Name = "isSafe_pressure";
            this.isSafe_pressure.Size = new System.Drawing.Size(53, 55);
            this.isSafe_pressure.TabIndex = 13;
            this.isSafe_pressure.Text = "●";
            this.isSafe_pressure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_press
            // 
            this.lblUnit_press.AutoSize = true;
            this.lblUnit_press.Depth = 0;
            this.lblUnit_press.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_press.Location = new System.Drawing.Point(608, 17);
            this.lblUnit_press.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_press.Name = "lblUnit_press";
            this.lblUnit_press.Size = new System.Drawing.Size(29, 19);
            this.lblUnit_press.TabIndex = 15;
            this.lblUnit_press.Text = "hPa";
            // 
            // sw_press
            // 
            this.sw_press.AutoSize = true;
            this.sw_press.Depth = 0;
            this.sw_press.Location = new System.Drawing.Point(14, 8);
            this.sw_press.Margin = new System.Windows.Forms.Padding(0);
            this.sw_press.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_press.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_press.Name = "sw_press";
            this.sw_press.Ripple = true;
            this.sw_press.Size = new System.Drawing.Size(218, 37);
            this.sw_press.TabIndex = 11;
            this.sw_press.Text = "SAFE when pressure is";
            this.sw_press.UseVisualStyleBackColor = true;
            // 
            // limit_pressure
            // 
            this.limit_pressure.AnimateReadOnly = false;
            this.limit_pressure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_pressure.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_pressure.Depth = 0;
            this.limit_pressure.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_pressure.HideSelection = true;
            this.limit_pressure.LeadingIcon = null;
            this.limit_pressure.Location = new System.Drawing.Point(541, 7);
            this.limit_pressure.MaxLength = 32767;
            this.limit_pressure.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_pressure.Name = "limit_pressure";
            this.limit_pressure.PasswordChar = '\0';
            this.limit_pressure.PrefixSuffixText = null;
            this.limit_pressure.ReadOnly = false;
            this.limit_pressure.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_pressure.SelectedText = "";
            this.limit_pressure.SelectionLength = 0;
            this.limit_pressure.SelectionStart = 0;
            this.limit_pressure.ShortcutsEnabled = true;
            this.limit_pressure.Size = new System.Drawing.Size(60, 36);
            this.limit_pressure.TabIndex = 12;
            this.limit_pressure.TabStop = false;
            this.limit_pressure.Text = "20";
            this.limit_pressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_pressure.TrailingIcon = null;
            this.limit_pressure.UseSystemPasswordChar = false;
            this.limit_pressure.UseTallSize = false;
            // 
            // op_pressure
            // 
            this.op_pressure.AutoResize = false;
            this.op_pressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_pressure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_pressure.Depth = 0;
            this.op_pressure.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_pressure.DropDownHeight = 176;
            this.op_pressure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_pressure.DropDownWidth = 121;
            this.op_pressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_pressure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_pressure.FormattingEnabled = true;
            this.op_pressure.IntegralHeight = false;
            this.op_pressure.ItemHeight = 29;
            this.op_pressure.Location = new System.Drawing.Point(318, 8);
            this.op_pressure.MaxDropDownItems = 6;
            this.op_pressure.MouseState = MaterialSkin.MouseState.OUT;
            this.op_pressure.Name = "op_pressure";
            this.op_pressure.Size = new System.Drawing.Size(217, 35);
            this.op_pressure.StartIndex = 0;
            this.op_pressure.TabIndex = 9;
            this.op_pressure.UseTallSize = false;
            // 
            // materialCard13
            // 
            this.materialCard13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard13.Controls.Add(this.isSafe_humidity);
            this.materialCard13.Controls.Add(this.lblUnit_hum);
            this.materialCard13.Controls.Add(this.sw_hum);
            this.materialCard13.Controls.Add(this.limit_humidity);
            this.materialCard13.Controls.Add(this.op_humidity);
            this.materialCard13.Depth = 0;
            this.materialCard13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard13.Location = new System.Drawing.Point(65, 212);
            this.materialCard13.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard13.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard13.Name = "materialCard13";
            this.materialCard13.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard13.Size = new System.Drawing.Size(705, 51);
            this.materialCard13.TabIndex = 21;
            // 
            // isSafe_humidity
            // 
            this.isSafe_humidity.AutoSize = true;
            this.isSafe_humidity.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_humidity.Location = new System.Drawing.Point(638, -4);
            this.isSafe_humidity.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_humidity.Name = "isSafe_humidity";
            this.isSafe_humidity.Size = new System.Drawing.Size(53, 55);
            this.isSafe_humidity.TabIndex = 13;
            this.isSafe_humidity.Text = "●";
            this.isSafe_humidity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_hum
            // 
            this.lblUnit_hum.AutoSize = true;
            this.lblUnit_hum.Depth = 0;
            this.lblUnit_hum.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_hum.Location = new System.Drawing.Point(614, 17);
            this.lblUnit_hum.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_hum.Name = "lblUnit_hum";
            this.lblUnit_hum.Size = new System.Drawing.Size(13, 19);
            this.lblUnit_hum.TabIndex = 15;
            this.lblUnit_hum.Text = "%";
            // 
            // sw_hum
            // 
            this.sw_hum.AutoSize = true;
            this.sw_hum.Depth = 0;
            this.sw_hum.Location = new System.Drawing.Point(14, 8);
            this.sw_hum.Margin = new System.Windows.Forms.Padding(0);
            this.sw_hum.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_hum.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_hum.Name = "sw_hum";
            this.sw_hum.Ripple = true;
            this.sw_hum.Size = new System.Drawing.Size(220, 37);
            this.sw_hum.TabIndex = 11;
            this.sw_hum.Text = "SAFE when humidity is";
            this.sw_hum.UseVisualStyleBackColor = true;
            // 
            // limit_humidity
            // 
            this.limit_humidity.AnimateReadOnly = false;
            this.limit_humidity.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_humidity.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_humidity.Depth = 0;
            this.limit_humidity.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_humidity.HideSelection = true;
            this.limit_humidity.LeadingIcon = null;
            this.limit_humidity.Location = new System.Drawing.Point(541, 3);
            this.limit_humidity.MaxLength = 32767;
            this.limit_humidity.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_humidity.Name = "limit_humidity";
            this.limit_humidity.PasswordChar = '\0';
            this.limit_humidity.PrefixSuffixText = null;
            this.limit_humidity.ReadOnly = false;
            this.limit_humidity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_humidity.SelectedText = "";
            this.limit_humidity.SelectionLength = 0;
            this.limit_humidity.SelectionStart = 0;
            this.limit_humidity.ShortcutsEnabled = true;
            this.limit_humidity.Size = new System.Drawing.Size(60, 36);
            this.limit_humidity.TabIndex = 12;
            this.limit_humidity.TabStop = false;
            this.limit_humidity.Text = "20";
            this.limit_humidity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_humidity.TrailingIcon = null;
            this.limit_humidity.UseSystemPasswordChar = false;
            this.limit_humidity.UseTallSize = false;
            // 
            // op_humidity
            // 
            this.op_humidity.AutoResize = false;
            this.op_humidity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_humidity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_humidity.Depth = 0;
            this.op_humidity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_humidity.DropDownHeight = 176;
            this.op_humidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_humidity.DropDownWidth = 121;
            this.op_humidity.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_humidity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_humidity.FormattingEnabled = true;
            this.op_humidity.IntegralHeight = false;
            this.op_humidity.ItemHeight = 29;
            this.op_humidity.Location = new System.Drawing.Point(318, 8);
            this.op_humidity.MaxDropDownItems = 6;
            this.op_humidity.MouseState = MaterialSkin.MouseState.OUT;
            this.op_humidity.Name = "op_humidity";
            this.op_humidity.Size = new System.Drawing.Size(217, 35);
            this.op_humidity.StartIndex = 0;
            this.op_humidity.TabIndex = 9;
            this.op_humidity.UseTallSize = false;
            // 
            // card_inclinometer
            // 
            this.card_inclinometer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.card_inclinometer.Controls.Add(this.isSafe_inclinometer);
            this.card_inclinometer.Controls.Add(this.lblUnit_inclinometer);
            this.card_inclinometer.Controls.Add(this.sw_inclinometer);
            this.card_inclinometer.Controls.Add(this.limit_inclinometer);
            this.card_inclinometer.Controls.Add(this.op_inclinometer);
            this.card_inclinometer.Depth = 0;
            this.card_inclinometer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.card_inclinometer.Location = new System.Drawing.Point(65, 17);
            this.card_inclinometer.Margin = new System.Windows.Forms.Padding(14);
            this.card_inclinometer.MouseState = MaterialSkin.MouseState.HOVER;
            this.card_inclinometer.Name = "card_inclinometer";
            this.card_inclinometer.Padding = new System.Windows.Forms.Padding(14);
            this.card_inclinometer.Size = new System.Drawing.Size(705, 51);
            this.card_inclinometer.TabIndex = 10;
            // 
            // isSafe_inclinometer
            // 
            this.isSafe_inclinometer.AutoSize = true;
            this.isSafe_inclinometer.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_inclinometer.Location = new System.Drawing.Point(638, -4);
            this.isSafe_inclinometer.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_inclinometer.Name = "isSafe_inclinometer";
            this.isSafe_inclinometer.Size = new System.Drawing.Size(53, 55);
            this.isSafe_inclinometer.TabIndex = 13;
            this.isSafe_inclinometer.Text = "●";
            this.isSafe_inclinometer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_inclinometer
            // 
            this.lblUnit_inclinometer.AutoSize = true;
            this.lblUnit_inclinometer.Depth = 0;
            this.lblUnit_inclinometer.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_inclinometer.Location = new System.Drawing.Point(608, 17);
            this.lblUnit_inclinometer.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_inclinometer.Name = "lblUnit_inclinometer";
            this.lblUnit_inclinometer.Size = new System.Drawing.Size(27, 19);
            this.lblUnit_inclinometer.TabIndex = 15;
            this.lblUnit_inclinometer.Text = "deg";
            // 
            // sw_inclinometer
            // 
            this.sw_inclinometer.AutoSize = true;
            this.sw_inclinometer.Depth = 0;
            this.sw_inclinometer.Location = new System.Drawing.Point(14, 8);
            this.sw_inclinometer.Margin = new System.Windows.Forms.Padding(0);
            this.sw_inclinometer.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_inclinometer.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_inclinometer.Name = "sw_inclinometer";
            this.sw_inclinometer.Ripple = true;
            this.sw_inclinometer.Size = new System.Drawing.Size(288, 37);
            this.sw_inclinometer.TabIndex = 11;
            this.sw_inclinometer.Text = "SAFE when Inclinometer angle is";
            this.sw_inclinometer.UseVisualStyleBackColor = true;
            // 
            // limit_inclinometer
            // 
            this.limit_inclinometer.AnimateReadOnly = false;
            this.limit_inclinometer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_inclinometer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_inclinometer.Depth = 0;
            this.limit_inclinometer.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_inclinometer.HideSelection = true;
            this.limit_inclinometer.LeadingIcon = null;
            this.limit_inclinometer.Location = new System.Drawing.Point(542, 7);
            this.limit_inclinometer.MaxLength = 32767;
            this.limit_inclinometer.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_inclinometer.Name = "limit_inclinometer";
            this.limit_inclinometer.PasswordChar = '\0';
            this.limit_inclinometer.PrefixSuffixText = null;
            this.limit_inclinometer.ReadOnly = false;
            this.limit_inclinometer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_inclinometer.SelectedText = "";
            this.limit_inclinometer.SelectionLength = 0;
            this.limit_inclinometer.SelectionStart = 0;
            this.limit_inclinometer.ShortcutsEnabled = true;
            this.limit_inclinometer.Size = new System.Drawing.Size(60, 36);
            this.limit_inclinometer.TabIndex = 12;
            this.limit_inclinometer.TabStop = false;
            this.limit_inclinometer.Text = "20";
            this.limit_inclinometer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_inclinometer.TrailingIcon = null;
            this.limit_inclinometer.UseSystemPasswordChar = false;
            this.limit_inclinometer.UseTallSize = false;
            // 
            // op_inclinometer
            // 
            this.op_inclinometer.AutoResize = false;
            this.op_inclinometer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_inclinometer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_inclinometer.Depth = 0;
            this.op_inclinometer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_inclinometer.DropDownHeight = 176;
            this.op_inclinometer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_inclinometer.DropDownWidth = 121;
            this.op_inclinometer.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_inclinometer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_inclinometer.FormattingEnabled = true;
            this.op_inclinometer.IntegralHeight = false;
            this.op_inclinometer.ItemHeight = 29;
            this.op_inclinometer.Location = new System.Drawing.Point(318, 8);
            this.op_inclinometer.MaxDropDownItems = 6;
            this.op_inclinometer.MouseState = MaterialSkin.MouseState.OUT;
            this.op_inclinometer.Name = "op_inclinometer";
            this.op_inclinometer.Size = new System.Drawing.Size(217, 35);
            this.op_inclinometer.StartIndex = 0;
            this.op_inclinometer.TabIndex = 9;
            this.op_inclinometer.UseTallSize = false;
            // 
            // card_eye
            // 
            this.card_eye.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.card_eye.Controls.Add(this.isSafe_eye);
            this.card_eye.Controls.Add(this.lbl_eye_unit);
            this.card_eye.Controls.Add(this.sw_eye);
            this.card_eye.Controls.Add(this.limit_eye);
            this.card_eye.Controls.Add(this.op_eye);
            this.card_eye.Depth = 0;
            this.card_eye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.card_eye.Location = new System.Drawing.Point(65, 82);
            this.card_eye.Margin = new System.Windows.Forms.Padding(14);
            this.card_eye.MouseState = MaterialSkin.MouseState.HOVER;
            this.card_eye.Name = "card_eye";
            this.card_eye.Padding = new System.Windows.Forms.Padding(14);
            this.card_eye.Size = new System.Drawing.Size(705, 51);
            this.card_eye.TabIndex = 16;
            // 
            // isSafe_eye
            // 
            this.isSafe_eye.AutoSize = true;
            this.isSafe_eye.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_eye.Location = new System.Drawing.Point(638, -4);
            this.isSafe_eye.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_eye.Name = "isSafe_eye";
            this.isSafe_eye.Size = new System.Drawing.Size(53, 55);
            this.isSafe_eye.TabIndex = 13;
            this.isSafe_eye.Text = "●";
            this.isSafe_eye.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_eye_unit
            // 
            this.lbl_eye_unit.AutoSize = true;
            this.lbl_eye_unit.Depth = 0;
            this.lbl_eye_unit.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_eye_unit.Location = new System.Drawing.Point(608, 17);
            this.lbl_eye_unit.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbl_eye_unit.Name = "lbl_eye_unit";
            this.lbl_eye_unit.Size = new System.Drawing.Size(22, 19);
            this.lbl_eye_unit.TabIndex = 15;
            this.lbl_eye_unit.Text = "lux";
            this.lbl_eye_unit.Visible = false;
            // 
            // sw_eye
            // 
            this.sw_eye.AutoSize = true;
            this.sw_eye.Depth = 0;
            this.sw_eye.Location = new System.Drawing.Point(14, 8);
            this.sw_eye.Margin = new System.Windows.Forms.Padding(0);
            this.sw_eye.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_eye.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_eye.Name = "sw_eye";
            this.sw_eye.Ripple = true;
            this.sw_eye.Size = new System.Drawing.Size(228, 37);
            this.sw_eye.TabIndex = 11;
            this.sw_eye.Text = "SAFE when EYE value is";
            this.sw_eye.UseVisualStyleBackColor = true;
            // 
            // limit_eye
            // 
            this.limit_eye.AnimateReadOnly = false;
            this.limit_eye.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_eye.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_eye.Depth = 0;
            this.limit_eye.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_eye.HideSelection = true;
            this.limit_eye.LeadingIcon = null;
            this.limit_eye.Location = new System.Drawing.Point(542, 7);
            this.limit_eye.MaxLength = 32767;
            this.limit_eye.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_eye.Name = "limit_eye";
            this.limit_eye.PasswordChar = '\0';
            this.limit_eye.PrefixSuffixText = null;
            this.limit_eye.ReadOnly = false;
            this.limit_eye.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_eye.SelectedText = "";
            this.limit_eye.SelectionLength = 0;
            this.limit_eye.SelectionStart = 0;
            this.limit_eye.ShortcutsEnabled = true;
            this.limit_eye.Size = new System.Drawing.Size(60, 36);
            this.limit_eye.TabIndex = 12;
            this.limit_eye.TabStop = false;
            this.limit_eye.Text = "20";
            this.limit_eye.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_eye.TrailingIcon = null;
            this.limit_eye.UseSystemPasswordChar = false;
            this.limit_eye.UseTallSize = false;
            // 
            // op_eye
            // 
            this.op_eye.AutoResize = false;
            this.op_eye.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_eye.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_eye.Depth = 0;
            this.op_eye.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_eye.DropDownHeight = 176;
            this.op_eye.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_eye.DropDownWidth = 121;
            this.op_eye.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_eye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_eye.FormattingEnabled = true;
            this.op_eye.IntegralHeight = false;
            this.op_eye.ItemHeight = 29;
            this.op_eye.Location = new System.Drawing.Point(318, 8);
            this.op_eye.MaxDropDownItems = 6;
            this.op_eye.MouseState = MaterialSkin.MouseState.OUT;
            this.op_eye.Name = "op_eye";
            this.op_eye.Size = new System.Drawing.Size(217, 35);
            this.op_eye.StartIndex = 0;
            this.op_eye.TabIndex = 9;
            this.op_eye.UseTallSize = false;
            // 
            // card_motion
            // 
            this.card_motion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.card_motion.Controls.Add(this.lbl_motion_delta);
            this.card_motion.Controls.Add(this.limit_motion);
            this.card_motion.Controls.Add(this.isSafe_motion);
            this.card_motion.Controls.Add(this.lbl_motion_unit);
            this.card_motion.Controls.Add(this.sw_motion);
            this.card_motion.Depth = 0;
            this.card_motion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.card_motion.Location = new System.Drawing.Point(65, 147);
            this.card_motion.Margin = new System.Windows.Forms.Padding(14);
            this.card_motion.MouseState = MaterialSkin.MouseState.HOVER;
            this.card_motion.Name = "card_motion";
            this.card_motion.Padding = new System.Windows.Forms.Padding(14);
            this.card_motion.Size = new System.Drawing.Size(705, 51);
            this.card_motion.TabIndex = 18;
            // 
            // lbl_motion_delta
            // 
            this.lbl_motion_delta.AutoSize = true;
            this.lbl_motion_delta.Depth = 0;
            this.lbl_motion_delta.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_motion_delta.Location = new System.Drawing.Point(321, 17);
            this.lbl_motion_delta.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbl_motion_delta.Name = "lbl_motion_delta";
            this.lbl_motion_delta.Size = new System.Drawing.Size(210, 19);
            this.lbl_motion_delta.TabIndex = 17;
            this.lbl_motion_delta.Text = "set delta (s) last motion event";
            this.lbl_motion_delta.Visible = false;
            // 
            // limit_motion
            // 
            this.limit_motion.AnimateReadOnly = false;
            this.limit_motion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_motion.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_motion.Depth = 0;
            this.limit_motion.Enabled = false;
            this.limit_motion.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_motion.HideSelection = true;
            this.limit_motion.LeadingIcon = null;
            this.limit_motion.Location = new System.Drawing.Point(541, 9);
            this.limit_motion.MaxLength = 32767;
            this.limit_motion.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_motion.Name = "limit_motion";
            this.limit_motion.PasswordChar = '\0';
            this.limit_motion.PrefixSuffixText = null;
            this.limit_motion.ReadOnly = false;
            this.limit_motion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_motion.SelectedText = "";
            this.limit_motion.SelectionLength = 0;
            this.limit_motion.SelectionStart = 0;
            this.limit_motion.ShortcutsEnabled = true;
            this.limit_motion.Size = new System.Drawing.Size(60, 36);
            this.limit_motion.TabIndex = 16;
            this.limit_motion.TabStop = false;
            this.limit_motion.Text = "10";
            this.limit_motion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_motion.TrailingIcon = null;
            this.limit_motion.UseSystemPasswordChar = false;
            this.limit_motion.UseTallSize = false;
            this.limit_motion.Visible = false;
            // 
            // isSafe_motion
            // 
            this.isSafe_motion.AutoSize = true;
            this.isSafe_motion.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_motion.Location = new System.Drawing.Point(638, -4);
            this.isSafe_motion.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_motion.Name = "isSafe_motion";
            this.isSafe_motion.Size = new System.Drawing.Size(53, 55);
            this.isSafe_motion.TabIndex = 13;
            this.isSafe_motion.Text = "●";
            this.isSafe_motion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_motion_unit
            // 
            this.lbl_motion_unit.AutoSize = true;
            this.lbl_motion_unit.Depth = 0;
            this.lbl_motion_unit.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_motion_unit.Location = new System.Drawing.Point(614, 18);
            this.lbl_motion_unit.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbl_motion_unit.Name = "lbl_motion_unit";
            this.lbl_motion_unit.Size = new System.Drawing.Size(9, 19);
            this.lbl_motion_unit.TabIndex = 15;
            this.lbl_motion_unit.Text = "s";
            this.lbl_motion_unit.Visible = false;
            // 
            // sw_motion
            // 
            this.sw_motion.AutoSize = true;
            this.sw_motion.Depth = 0;
            this.sw_motion.Location = new System.Drawing.Point(14, 8);
            this.sw_motion.Margin = new System.Windows.Forms.Padding(0);
            this.sw_motion.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_motion.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_motion.Name = "sw_motion";
            this.sw_motion.Ripple = true;
            this.sw_motion.Size = new System.Drawing.Size(282, 37);
            this.sw_motion.TabIndex = 11;
            this.sw_motion.Text = "SAFE when no motion detected ";
            this.sw_motion.UseVisualStyleBackColor = true;
            // 
            // tabDew
            // 
            this.tabDew.Controls.Add(this.materialCard11);
            this.tabDew.Controls.Add(this.materialCard10);
            this.tabDew.Controls.Add(this.materialCard9);
            this.tabDew.Controls.Add(this.materialCard3);
            this.tabDew.ImageKey = "dew_point_24dp.png";
            this.tabDew.Location = new System.Drawing.Point(43, 4);
            this.tabDew.Name = "tabDew";
            this.tabDew.Size = new System.Drawing.Size(827, 460);
            this.tabDew.TabIndex = 2;
            this.tabDew.Text = "Dew Point";
            this.tabDew.UseVisualStyleBackColor = true;
            // 
            // materialCard11
            // 
            this.materialCard11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard11.Controls.Add(this.isSafe_t7_dew);
            this.materialCard11.Controls.Add(this.lblUnit_t7_dew);
            this.materialCard11.Controls.Add(this.sw_t7_dew);
            this.materialCard11.Controls.Add(this.limit_t7_dew);
            this.materialCard11.Controls.Add(this.op_t7_dew);
            this.materialCard11.Depth = 0;
            this.materialCard11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard11.Location = new System.Drawing.Point(65, 212);
            this.materialCard11.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard11.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard11.Name = "materialCard11";
            this.materialCard11.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard11.Size = new System.Drawing.Size(705, 51);
            this.materialCard11.TabIndex = 19;
            // 
            // isSafe_t7_dew
            // 
            this.isSafe_t7_dew.AutoSize = true;
            this.isSafe_t7_dew.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_t7_dew.Location = new System.Drawing.Point(638, -4);
            this.isSafe_t7_dew.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_t7_dew.Name = "isSafe_t7_dew";
            this.isSafe_t7_dew.Size = new System.Drawing.Size(53, 55);
            this.isSafe_t7_dew.TabIndex = 13;
            this.isSafe_t7_dew.Text = "●";
            this.isSafe_t7_dew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_t7_dew
            // 
            this.lblUnit_t7_dew.AutoSize = true;
            this.lblUnit_t7_dew.Depth = 0;
            this.lblUnit_t7_dew.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_t7_dew.Location = new System.Drawing.Point(608, 17);
            this.lblUnit_t7_dew.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_t7_dew.Name = "lblUnit_t7_dew";
            this.lblUnit_t7_dew.Size = new System.Drawing.Size(17, 19);
            this.lblUnit_t7_dew.TabIndex = 15;
            this.lblUnit_t7_dew.Text = "°C";
            // 
            // sw_t7_dew
            // 
            this.sw_t7_dew.AutoSize = true;
            this.sw_t7_dew.Depth = 0;
            this.sw_t7_dew.Location = new System.Drawing.Point(14, 8);
            this.sw_t7_dew.Margin = new System.Windows.Forms.Padding(0);
            this.sw_t7_dew.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_t7_dew.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_t7_dew.Name = "sw_t7_dew";
            this.sw_t7_dew.Ripple = true;
            this.sw_t7_dew.Size = new System.Drawing.Size(268, 37);
            this.sw_t7_dew.TabIndex = 11;
            this.sw_t7_dew.Text = "SAFE when {T7 - dew point} is";
            this.sw_t7_dew.UseVisualStyleBackColor = true;
            // 
            // limit_t7_dew
            // 
            this.limit_t7_dew.AnimateReadOnly = false;
            this.limit_t7_dew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_t7_dew.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_t7_dew.Depth = 0;
            this.limit_t7_dew.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_t7_dew.HideSelection = true;
            this.limit_t7_dew.LeadingIcon = null;
            this.limit_t7_dew.Location = new System.Drawing.Point(541, 7);
            this.limit_t7_dew.MaxLength = 32767;
            this.limit_t7_dew.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_t7_dew.Name = "limit_t7_dew";
            this.limit_t7_dew.PasswordChar = '\0';
            this.limit_t7_dew.PrefixSuffixText = null;
            this.limit_t7_dew.ReadOnly = false;
            this.limit_t7_dew.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_t7_dew.SelectedText = "";
            this.limit_t7_dew.SelectionLength = 0;
            this.limit_t7_dew.SelectionStart = 0;
            this.limit_t7_dew.ShortcutsEnabled = true;
            this.limit_t7_dew.Size = new System.Drawing.Size(60, 36);
            this.limit_t7_dew.TabIndex = 12;
            this.limit_t7_dew.TabStop = false;
            this.limit_t7_dew.Text = "20";
            this.limit_t7_dew.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_t7_dew.TrailingIcon = null;
            this.limit_t7_dew.UseSystemPasswordChar = false;
            this.limit_t7_dew.UseTallSize = false;
            // 
            // op_t7_dew
            // 
            this.op_t7_dew.AutoResize = false;
            this.op_t7_dew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_t7_dew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_t7_dew.Depth = 0;
            this.op_t7_dew.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_t7_dew.DropDownHeight = 176;
            this.op_t7_dew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_t7_dew.DropDownWidth = 121;
            this.op_t7_dew.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_t7_dew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_t7_dew.FormattingEnabled = true;
            this.op_t7_dew.IntegralHeight = false;
            this.op_t7_dew.ItemHeight = 29;
            this.op_t7_dew.Location = new System.Drawing.Point(318, 8);
            this.op_t7_dew.MaxDropDownItems = 6;
            this.op_t7_dew.MouseState = MaterialSkin.MouseState.OUT;
            this.op_t7_dew.Name = "op_t7_dew";
            this.op_t7_dew.Size = new System.Drawing.Size(217, 35);
            this.op_t7_dew.StartIndex = 0;
            this.op_t7_dew.TabIndex = 9;
            this.op_t7_dew.UseTallSize = false;
            // 
            // materialCard10
            // 
            this.materialCard10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard10.Controls.Add(this.isSafe_t6_dew);
            this.materialCard10.Controls.Add(this.lblUnit_t6_dew);
            this.materialCard10.Controls.Add(this.sw_t6_dew);
            this.materialCard10.Controls.Add(this.limit_t6_dew);
            this.materialCard10.Controls.Add(this.op_t6_dew);
            this.materialCard10.Depth = 0;
            this.materialCard10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard10.Location = new System.Drawing.Point(65, 147);
            this.materialCard10.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard10.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard10.Name = "materialCard10";
            this.materialCard10.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard10.Size = new System.Drawing.Size(705, 51);
            this.materialCard10.TabIndex = 19;
            // 
            // isSafe_t6_dew
            // 
            this.isSafe_t6_dew.AutoSize = true;
            this.isSafe_t6_dew.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_t6_dew.Location = new System.Drawing.Point(638, -4);
            this.isSafe_t6_dew.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_t6_dew.Name = "isSafe_t6_dew";
            this.isSafe_t6_dew.Size = new System.Drawing.Size(53, 55);
            this.isSafe_t6_dew.TabIndex = 13;
            this.isSafe_t6_dew.Text = "●";
            this.isSafe_t6_dew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_t6_dew
            // 
            this.lblUnit_t6_dew.AutoSize = true;
            this.lblUnit_t6_dew.Depth = 0;
            this.lblUnit_t6_dew.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_t6_dew.Location = new System.Drawing.Point(608, 17);
            this.lblUnit_t6_dew.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_t6_dew.Name = "lblUnit_t6_dew";
            this.lblUnit_t6_dew.Size = new System.Drawing.Size(17, 19);
            this.lblUnit_t6_dew.TabIndex = 15;
            this.lblUnit_t6_dew.Text = "°C";
            // 
            // sw_t6_dew
            // 
            this.sw_t6_dew.AutoSize = true;
            this.sw_t6_dew.Depth = 0;
            this.sw_t6_dew.Location = new System.Drawing.Point(14, 8);
            this.sw_t6_dew.Margin = new System.Windows.Forms.Padding(0);
            this.sw_t6_dew.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_t6_dew.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_t6_dew.Name = "sw_t6_dew";
            this.sw_t6_dew.Ripple = true;
            this.sw_t6_dew.Size = new System.Drawing.Size(268, 37);
            this.sw_t6_dew.TabIndex = 11;
            this.sw_t6_dew.Text = "SAFE when {T6 - dew point} is";
            this.sw_t6_dew.UseVisualStyleBackColor = true;
            // 
            // limit_t6_dew
            // 
            this.limit_t6_dew.AnimateReadOnly = false;
            this.limit_t6_dew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_t6_dew.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_t6_dew.Depth = 0;
            this.limit_t6_dew.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_t6_dew.HideSelection = true;
            this.limit_t6_dew.LeadingIcon = null;
            this.limit_t6_dew.Location = new System.Drawing.Point(541, 7);
            this.limit_t6_dew.MaxLength = 32767;
            this.limit_t6_dew.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_t6_dew.Name = "limit_t6_dew";
            this.limit_t6_dew.PasswordChar = '\0';
            this.limit_t6_dew.PrefixSuffixText = null;
            this.limit_t6_dew.ReadOnly = false;
            this.limit_t6_dew.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_t6_dew.SelectedText = "";
            this.limit_t6_dew.SelectionLength = 0;
            this.limit_t6_dew.SelectionStart = 0;
            this.limit_t6_dew.ShortcutsEnabled = true;
            this.limit_t6_dew.Size = new System.Drawing.Size(60, 36);
            this.limit_t6_dew.TabIndex = 12;
            this.limit_t6_dew.TabStop = false;
            this.limit_t6_dew.Text = "20";
            this.limit_t6_dew.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_t6_dew.TrailingIcon = null;
            this.limit_t6_dew.UseSystemPasswordChar = false;
            this.limit_t6_dew.UseTallSize = false;
            // 
            // op_t6_dew
            // 
            this.op_t6_dew.AutoResize = false;
            this.op_t6_dew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_t6_dew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_t6_dew.Depth = 0;
            this.op_t6_dew.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_t6_dew.DropDownHeight = 176;
            this.op_t6_dew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_t6_dew.DropDownWidth = 121;
            this.op_t6_dew.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_t6_dew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_t6_dew.FormattingEnabled = true;
            this.op_t6_dew.IntegralHeight = false;
            this.op_t6_dew.ItemHeight = 29;
            this.op_t6_dew.Location = new System.Drawing.Point(318, 8);
            this.op_t6_dew.MaxDropDownItems = 6;
            this.op_t6_dew.MouseState = MaterialSkin.MouseState.OUT;
            this.op_t6_dew.Name = "op_t6_dew";
            this.op_t6_dew.Size = new System.Drawing.Size(217, 35);
            this.op_t6_dew.StartIndex = 0;
            this.op_t6_dew.TabIndex = 9;
            this.op_t6_dew.UseTallSize = false;
            // 
            // materialCard9
            // 
            this.materialCard9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard9.Controls.Add(this.isSafe_t5_dew);
            this.materialCard9.Controls.Add(this.lblUnit_t5_dew);
            this.materialCard9.Controls.Add(this.sw_t5_dew);
            this.materialCard9.Controls.Add(this.limit_t5_dew);
            this.materialCard9.Controls.Add(this.op_t5_dew);
            this.materialCard9.Depth = 0;
            this.materialCard9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard9.Location = new System.Drawing.Point(65, 82);
            this.materialCard9.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard9.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard9.Name = "materialCard9";
            this.materialCard9.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard9.Size = new System.Drawing.Size(705, 51);
            this.materialCard9.TabIndex = 18;
            // 
            // isSafe_t5_dew
            // 
            this.isSafe_t5_dew.AutoSize = true;
            this.isSafe_t5_dew.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_t5_dew.Location = new System.Drawing.Point(638, -4);
            this.isSafe_t5_dew.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_t5_dew.Name = "isSafe_t5_dew";
            this.isSafe_t5_dew.Size = new System.Drawing.Size(53, 55);
            this.isSafe_t5_dew.TabIndex = 13;
            this.isSafe_t5_dew.Text = "●";
            this.isSafe_t5_dew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_t5_dew
            // 
            this.lblUnit_t5_dew.AutoSize = true;
            this.lblUnit_t5_dew.Depth = 0;
            this.lblUnit_t5_dew.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_t5_dew.Location = new System.Drawing.Point(608, 17);
            this.lblUnit_t5_dew.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_t5_dew.Name = "lblUnit_t5_dew";
            this.lblUnit_t5_dew.Size = new System.Drawing.Size(17, 19);
            this.lblUnit_t5_dew.TabIndex = 15;
            this.lblUnit_t5_dew.Text = "°C";
            // 
            // sw_t5_dew
            // 
            this.sw_t5_dew.AutoSize = true;
            this.sw_t5_dew.Depth = 0;
            this.sw_t5_dew.Location = new System.Drawing.Point(14, 8);
            this.sw_t5_dew.Margin = new System.Windows.Forms.Padding(0);
            this.sw_t5_dew.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_t5_dew.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_t5_dew.Name = "sw_t5_dew";
            this.sw_t5_dew.Ripple = true;
            this.sw_t5_dew.Size = new System.Drawing.Size(268, 37);
            this.sw_t5_dew.TabIndex = 11;
            this.sw_t5_dew.Text = "SAFE when {T5 - dew point} is";
            this.sw_t5_dew.UseVisualStyleBackColor = true;
            // 
            // limit_t5_dew
            // 
            this.limit_t5_dew.AnimateReadOnly = false;
            this.limit_t5_dew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_t5_dew.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_t5_dew.Depth = 0;
            this.limit_t5_dew.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_t5_dew.HideSelection = true;
            this.limit_t5_dew.LeadingIcon = null;
            this.limit_t5_dew.Location = new System.Drawing.Point(541, 7);
            this.limit_t5_dew.MaxLength = 32767;
            this.limit_t5_dew.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_t5_dew.Name = "limit_t5_dew";
            this.limit_t5_dew.PasswordChar = '\0';
            this.limit_t5_dew.PrefixSuffixText = null;
            this.limit_t5_dew.ReadOnly = false;
            this.limit_t5_dew.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_t5_dew.SelectedText = "";
            this.limit_t5_dew.SelectionLength = 0;
            this.limit_t5_dew.SelectionStart = 0;
            this.limit_t5_dew.ShortcutsEnabled = true;
            this.limit_t5_dew.Size = new System.Drawing.Size(60, 36);
            this.limit_t5_dew.TabIndex = 12;
            this.limit_t5_dew.TabStop = false;
            this.limit_t5_dew.Text = "20";
            this.limit_t5_dew.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_t5_dew.TrailingIcon = null;
            this.limit_t5_dew.UseSystemPasswordChar = false;
            this.limit_t5_dew.UseTallSize = false;
            // 
            // op_t5_dew
            // 
            this.op_t5_dew.AutoResize = false;
            this.op_t5_dew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_t5_dew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_t5_dew.Depth = 0;
            this.op_t5_dew.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_t5_dew.DropDownHeight = 176;
            this.op_t5_dew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_t5_dew.DropDownWidth = 121;
            this.op_t5_dew.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_t5_dew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_t5_dew.FormattingEnabled = true;
            this.op_t5_dew.IntegralHeight = false;
            this.op_t5_dew.ItemHeight = 29;
            this.op_t5_dew.Location = new System.Drawing.Point(318, 8);
            this.op_t5_dew.MaxDropDownItems = 6;
            this.op_t5_dew.MouseState = MaterialSkin.MouseState.OUT;
            this.op_t5_dew.Name = "op_t5_dew";
            this.op_t5_dew.Size = new System.Drawing.Size(217, 35);
            this.op_t5_dew.StartIndex = 0;
            this.op_t5_dew.TabIndex = 9;
            this.op_t5_dew.UseTallSize = false;
            // 
            // materialCard3
            // 
            this.materialCard3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard3.Controls.Add(this.isSafe_dew);
            this.materialCard3.Controls.Add(this.lblUnit_dew);
            this.materialCard3.Controls.Add(this.sw_dew);
            this.materialCard3.Controls.Add(this.limit_dew);
            this.materialCard3.Controls.Add(this.op_dew);
            this.materialCard3.Depth = 0;
            this.materialCard3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard3.Location = new System.Drawing.Point(65, 17);
            this.materialCard3.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard3.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard3.Name = "materialCard3";
            this.materialCard3.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard3.Size = new System.Drawing.Size(705, 51);
            this.materialCard3.TabIndex = 17;
            // 
            // isSafe_dew
            // 
            this.isSafe_dew.AutoSize = true;
            this.isSafe_dew.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_dew.Location = new System.Drawing.Point(638, -4);
            this.isSafe_dew.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_dew.Name = "isSafe_dew";
            this.isSafe_dew.Size = new System.Drawing.Size(53, 55);
            this.isSafe_dew.TabIndex = 13;
            this.isSafe_dew.Text = "●";
            this.isSafe_dew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_dew
            // 
            this.lblUnit_dew.AutoSize = true;
            this.lblUnit_dew.Depth = 0;
            this.lblUnit_dew.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_dew.Location = new System.Drawing.Point(608, 17);
            this.lblUnit_dew.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_dew.Name = "lblUnit_dew";
            this.lblUnit_dew.Size = new System.Drawing.Size(17, 19);
            this.lblUnit_dew.TabIndex = 15;
            this.lblUnit_dew.Text = "°C";
            // 
            // sw_dew
            // 
            this.sw_dew.AutoSize = true;
            this.sw_dew.Depth = 0;
            this.sw_dew.Location = new System.Drawing.Point(14, 8);
            this.sw_dew.Margin = new System.Windows.Forms.Padding(0);
            this.sw_dew.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_dew.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_dew.Name = "sw_dew";
            this.sw_dew.Ripple = true;
            this.sw_dew.Size = new System.Drawing.Size(227, 37);
            this.sw_dew.TabIndex = 11;
            this.sw_dew.Text = "SAFE when dew point is";
            this.sw_dew.UseVisualStyleBackColor = true;
            // 
            // limit_dew
            // 
            this.limit_dew.AnimateReadOnly = false;
            this.limit_dew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_dew.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_dew.Depth = 0;
            this.limit_dew.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_dew.HideSelection = true;
            this.limit_dew.LeadingIcon = null;
            this.limit_dew.Location = new System.Drawing.Point(541, 7);
            this.limit_dew.MaxLength = 32767;
            this.limit_dew.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_dew.Name = "limit_dew";
            this.limit_dew.PasswordChar = '\0';
            this.limit_dew.PrefixSuffixText = null;
            this.limit_dew.ReadOnly = false;
            this.limit_dew.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_dew.SelectedText = "";
            this.limit_dew.SelectionLength = 0;
            this.limit_dew.SelectionStart = 0;
            this.limit_dew.ShortcutsEnabled = true;
            this.limit_dew.Size = new System.Drawing.Size(60, 36);
            this.limit_dew.TabIndex = 12;
            this.limit_dew.TabStop = false;
            this.limit_dew.Text = "20";
            this.limit_dew.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_dew.TrailingIcon = null;
            this.limit_dew.UseSystemPasswordChar = false;
            this.limit_dew.UseTallSize = false;
            // 
            // op_dew
            // 
            this.op_dew.AutoResize = false;
            this.op_dew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_dew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_dew.Depth = 0;
            this.op_dew.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_dew.DropDownHeight = 176;
            this.op_dew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_dew.DropDownWidth = 121;
            this.op_dew.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_dew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_dew.FormattingEnabled = true;
            this.op_dew.IntegralHeight = false;
            this.op_dew.ItemHeight = 29;
            this.op_dew.Location = new System.Drawing.Point(318, 8);
            this.op_dew.MaxDropDownItems = 6;
            this.op_dew.MouseState = MaterialSkin.MouseState.OUT;
            this.op_dew.Name = "op_dew";
            this.op_dew.Size = new System.Drawing.Size(217, 35);
            this.op_dew.StartIndex = 0;
            this.op_dew.TabIndex = 9;
            this.op_dew.UseTallSize = false;
            // 
            // tabTemps
            // 
            this.tabTemps.Controls.Add(this.materialCard12);
            this.tabTemps.Controls.Add(this.materialCard8);
            this.tabTemps.Controls.Add(this.materialCard7);
            this.tabTemps.Controls.Add(this.materialCard6);
            this.tabTemps.ImageKey = "device_thermostat_24dp.png";
            this.tabTemps.Location = new System.Drawing.Point(43, 4);
            this.tabTemps.Name = "tabTemps";
            this.tabTemps.Padding = new System.Windows.Forms.Padding(3);
            this.tabTemps.Size = new System.Drawing.Size(827, 460);
            this.tabTemps.TabIndex = 1;
            this.tabTemps.Text = "Temps";
            this.tabTemps.UseVisualStyleBackColor = true;
            // 
            // materialCard12
            // 
            this.materialCard12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard12.Controls.Add(this.isSafe_tEnv);
            this.materialCard12.Controls.Add(this.lblUnit_tEnv);
            this.materialCard12.Controls.Add(this.sw_tEnv);
            this.materialCard12.Controls.Add(this.limit_tEnv);
            this.materialCard12.Controls.Add(this.op_tEnv);
            this.materialCard12.Depth = 0;
            this.materialCard12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard12.Location = new System.Drawing.Point(65, 17);
            this.materialCard12.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard12.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard12.Name = "materialCard12";
            this.materialCard12.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard12.Size = new System.Drawing.Size(705, 51);
            this.materialCard12.TabIndex = 20;
            // 
            // isSafe_tEnv
            // 
            this.isSafe_tEnv.AutoSize = true;
            this.isSafe_tEnv.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_tEnv.Location = new System.Drawing.Point(638, -4);
            this.isSafe_tEnv.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_tEnv.Name = "isSafe_tEnv";
            this.isSafe_tEnv.Size = new System.Drawing.Size(53, 55);
            this.isSafe_tEnv.TabIndex = 13;
            this.isSafe_tEnv.Text = "●";
            this.isSafe_tEnv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_tEnv
            // 
            this.lblUnit_tEnv.AutoSize = true;
            this.lblUnit_tEnv.Depth = 0;
            this.lblUnit_tEnv.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_tEnv.Location = new System.Drawing.Point(608, 17);
            this.lblUnit_tEnv.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_tEnv.Name = "lblUnit_tEnv";
            this.lblUnit_tEnv.Size = new System.Drawing.Size(17, 19);
            this.lblUnit_tEnv.TabIndex = 15;
            this.lblUnit_tEnv.Text = "°C";
            // 
            // sw_tEnv
            // 
            this.sw_tEnv.AutoSize = true;
            this.sw_tEnv.Depth = 0;
            this.sw_tEnv.Location = new System.Drawing.Point(14, 8);
            this.sw_tEnv.Margin = new System.Windows.Forms.Padding(0);
            this.sw_tEnv.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_tEnv.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_tEnv.Name = "sw_tEnv";
            this.sw_tEnv.Ripple = true;
            this.sw_tEnv.Size = new System.Drawing.Size(201, 37);
            this.sw_tEnv.TabIndex = 11;
            this.sw_tEnv.Text = "SAFE when T env. is";
            this.sw_tEnv.UseVisualStyleBackColor = true;
            // 
            // limit_tEnv
            // 
            this.limit_tEnv.AnimateReadOnly = false;
            this.limit_tEnv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_tEnv.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_tEnv.Depth = 0;
            this.limit_tEnv.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_tEnv.HideSelection = true;
            this.limit_tEnv.LeadingIcon = null;
            this.limit_tEnv.Location = new System.Drawing.Point(541, 7);
            this.limit_tEnv.MaxLength = 32767;
            this.limit_tEnv.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_tEnv.Name = "limit_tEnv";
            this.limit_tEnv.PasswordChar = '\0';
            this.limit_tEnv.PrefixSuffixText = null;
            this.limit_tEnv.ReadOnly = false;
            this.limit_tEnv.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_tEnv.SelectedText = "";
            this.limit_tEnv.SelectionLength = 0;
            this.limit_tEnv.SelectionStart = 0;
            this.limit_tEnv.ShortcutsEnabled = true;
            this.limit_tEnv.Size = new System.Drawing.Size(60, 36);
            this.limit_tEnv.TabIndex = 12;
            this.limit_tEnv.TabStop = false;
            this.limit_tEnv.Text = "20";
            this.limit_tEnv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_tEnv.TrailingIcon = null;
            this.limit_tEnv.UseSystemPasswordChar = false;
            this.limit_tEnv.UseTallSize = false;
            // 
            // op_tEnv
            // 
            this.op_tEnv.AutoResize = false;
            this.op_tEnv.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_tEnv.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_tEnv.Depth = 0;
            this.op_tEnv.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_tEnv.DropDownHeight = 176;
            this.op_tEnv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_tEnv.DropDownWidth = 121;
            this.op_tEnv.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_tEnv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_tEnv.FormattingEnabled = true;
            this.op_tEnv.IntegralHeight = false;
            this.op_tEnv.ItemHeight = 29;
            this.op_tEnv.Location = new System.Drawing.Point(318, 8);
            this.op_tEnv.MaxDropDownItems = 6;
            this.op_tEnv.MouseState = MaterialSkin.MouseState.OUT;
            this.op_tEnv.Name = "op_tEnv";
            this.op_tEnv.Size = new System.Drawing.Size(217, 35);
            this.op_tEnv.StartIndex = 0;
            this.op_tEnv.TabIndex = 9;
            this.op_tEnv.UseTallSize = false;
            // 
            // materialCard8
            // 
            this.materialCard8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard8.Controls.Add(this.isSafe_t7);
            this.materialCard8.Controls.Add(this.lblUnit_t7);
            this.materialCard8.Controls.Add(this.sw_t7);
            this.materialCard8.Controls.Add(this.limit_t7);
            this.materialCard8.Controls.Add(this.op_t7);
            this.materialCard8.Depth = 0;
            this.materialCard8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard8.Location = new System.Drawing.Point(65, 212);
            this.materialCard8.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard8.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard8.Name = "materialCard8";
            this.materialCard8.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard8.Size = new System.Drawing.Size(705, 51);
            this.materialCard8.TabIndex = 19;
            // 
            // isSafe_t7
            // 
            this.isSafe_t7.AutoSize = true;
            this.isSafe_t7.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_t7.Location = new System.Drawing.Point(638, -4);
            this.isSafe_t7.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_t7.Name = "isSafe_t7";
            this.isSafe_t7.Size = new System.Drawing.Size(53, 55);
            this.isSafe_t7.TabIndex = 13;
            this.isSafe_t7.Text = "●";
            this.isSafe_t7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_t7
            // 
            this.lblUnit_t7.AutoSize = true;
            this.lblUnit_t7.Depth = 0;
            this.lblUnit_t7.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_t7.Location = new System.Drawing.Point(608, 17);
            this.lblUnit_t7.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_t7.Name = "lblUnit_t7";
            this.lblUnit_t7.Size = new System.Drawing.Size(17, 19);
            this.lblUnit_t7.TabIndex = 15;
            this.lblUnit_t7.Text = "°C";
            // 
            // sw_t7
            // 
            this.sw_t7.AutoSize = true;
            this.sw_t7.Depth = 0;
            this.sw_t7.Location = new System.Drawing.Point(14, 8);
            this.sw_t7.Margin = new System.Windows.Forms.Padding(0);
            this.sw_t7.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_t7.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_t7.Name = "sw_t7";
            this.sw_t7.Ripple = true;
            this.sw_t7.Size = new System.Drawing.Size(177, 37);
            this.sw_t7.TabIndex = 11;
            this.sw_t7.Text = "SAFE when T7 is";
            this.sw_t7.UseVisualStyleBackColor = true;
            // 
            // limit_t7
            // 
            this.limit_t7.AnimateReadOnly = false;
            this.limit_t7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_t7.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_t7.Depth = 0;
            this.limit_t7.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_t7.HideSelection = true;
            this.limit_t7.LeadingIcon = null;
            this.limit_t7.Location = new System.Drawing.Point(541, 7);
            this.limit_t7.MaxLength = 32767;
            this.limit_t7.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_t7.Name = "limit_t7";
            this.limit_t7.PasswordChar = '\0';
            this.limit_t7.PrefixSuffixText = null;
            this.limit_t7.ReadOnly = false;
            this.limit_t7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_t7.SelectedText = "";
            this.limit_t7.SelectionLength = 0;
            this.limit_t7.SelectionStart = 0;
            this.limit_t7.ShortcutsEnabled = true;
            this.limit_t7.Size = new System.Drawing.Size(60, 36);
            this.limit_t7.TabIndex = 12;
            this.limit_t7.TabStop = false;
            this.limit_t7.Text = "20";
            this.limit_t7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_t7.TrailingIcon = null;
            this.limit_t7.UseSystemPasswordChar = false;
            this.limit_t7.UseTallSize = false;
            // 
            // op_t7
            // 
            this.op_t7.AutoResize = false;
            this.op_t7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_t7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_t7.Depth = 0;
            this.op_t7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_t7.DropDownHeight = 176;
            this.op_t7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_t7.DropDownWidth = 121;
            this.op_t7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_t7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_t7.FormattingEnabled = true;
            this.op_t7.IntegralHeight = false;
            this.op_t7.ItemHeight = 29;
            this.op_t7.Location = new System.Drawing.Point(318, 8);
            this.op_t7.MaxDropDownItems = 6;
            this.op_t7.MouseState = MaterialSkin.MouseState.OUT;
            this.op_t7.Name = "op_t7";
            this.op_t7.Size = new System.Drawing.Size(217, 35);
            this.op_t7.StartIndex = 0;
            this.op_t7.TabIndex = 9;
            this.op_t7.UseTallSize = false;
            // 
            // materialCard7
            // 
            this.materialCard7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard7.Controls.Add(this.isSafe_t6);
            this.materialCard7.Controls.Add(this.lblUnit_t6);
            this.materialCard7.Controls.Add(this.sw_t6);
            this.materialCard7.Controls.Add(this.limit_t6);
            this.materialCard7.Controls.Add(this.op_t6);
            this.materialCard7.Depth = 0;
            this.materialCard7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard7.Location = new System.Drawing.Point(65, 147);
            this.materialCard7.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard7.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard7.Name = "materialCard7";
            this.materialCard7.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard7.Size = new System.Drawing.Size(705, 51);
            this.materialCard7.TabIndex = 19;
            // 
            // isSafe_t6
            // 
            this.isSafe_t6.AutoSize = true;
            this.isSafe_t6.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_t6.Location = new System.Drawing.Point(638, -4);
            this.isSafe_t6.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_t6.Name = "isSafe_t6";
            this.isSafe_t6.Size = new System.Drawing.Size(53, 55);
            this.isSafe_t6.TabIndex = 13;
            this.isSafe_t6.Text = "●";
            this.isSafe_t6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_t6
            // 
            this.lblUnit_t6.AutoSize = true;
            this.lblUnit_t6.Depth = 0;
            this.lblUnit_t6.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_t6.Location = new System.Drawing.Point(608, 17);
            this.lblUnit_t6.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_t6.Name = "lblUnit_t6";
            this.lblUnit_t6.Size = new System.Drawing.Size(17, 19);
            this.lblUnit_t6.TabIndex = 15;
            this.lblUnit_t6.Text = "°C";
            // 
            // sw_t6
            // 
            this.sw_t6.AutoSize = true;
            this.sw_t6.Depth = 0;
            this.sw_t6.Location = new System.Drawing.Point(14, 8);
            this.sw_t6.Margin = new System.Windows.Forms.Padding(0);
            this.sw_t6.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_t6.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_t6.Name = "sw_t6";
            this.sw_t6.Ripple = true;
            this.sw_t6.Size = new System.Drawing.Size(177, 37);
            this.sw_t6.TabIndex = 11;
            this.sw_t6.Text = "SAFE when T6 is";
            this.sw_t6.UseVisualStyleBackColor = true;
            // 
            // limit_t6
            // 
            this.limit_t6.AnimateReadOnly = false;
            this.limit_t6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_t6.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_t6.Depth = 0;
            this.limit_t6.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_t6.HideSelection = true;
            this.limit_t6.LeadingIcon = null;
            this.limit_t6.Location = new System.Drawing.Point(541, 7);
            this.limit_t6.MaxLength = 32767;
            this.limit_t6.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_t6.Name = "limit_t6";
            this.limit_t6.PasswordChar = '\0';
            this.limit_t6.PrefixSuffixText = null;
            this.limit_t6.ReadOnly = false;
            this.limit_t6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_t6.SelectedText = "";
            this.limit_t6.SelectionLength = 0;
            this.limit_t6.SelectionStart = 0;
            this.limit_t6.ShortcutsEnabled = true;
            this.limit_t6.Size = new System.Drawing.Size(60, 36);
            this.limit_t6.TabIndex = 12;
            this.limit_t6.TabStop = false;
            this.limit_t6.Text = "20";
            this.limit_t6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_t6.TrailingIcon = null;
            this.limit_t6.UseSystemPasswordChar = false;
            this.limit_t6.UseTallSize = false;
            // 
            // op_t6
            // 
            this.op_t6.AutoResize = false;
            this.op_t6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_t6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_t6.Depth = 0;
            this.op_t6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_t6.DropDownHeight = 176;
            this.op_t6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_t6.DropDownWidth = 121;
            this.op_t6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_t6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_t6.FormattingEnabled = true;
            this.op_t6.IntegralHeight = false;
            this.op_t6.ItemHeight = 29;
            this.op_t6.Location = new System.Drawing.Point(318, 8);
            this.op_t6.MaxDropDownItems = 6;
            this.op_t6.MouseState = MaterialSkin.MouseState.OUT;
            this.op_t6.Name = "op_t6";
            this.op_t6.Size = new System.Drawing.Size(217, 35);
            this.op_t6.StartIndex = 0;
            this.op_t6.TabIndex = 9;
            this.op_t6.UseTallSize = false;
            // 
            // materialCard6
            // 
            this.materialCard6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard6.Controls.Add(this.isSafe_t5);
            this.materialCard6.Controls.Add(this.lblUnit_t5);
            this.materialCard6.Controls.Add(this.sw_t5);
            this.materialCard6.Controls.Add(this.limit_t5);
            this.materialCard6.Controls.Add(this.op_t5);
            this.materialCard6.Depth = 0;
            this.materialCard6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard6.Location = new System.Drawing.Point(65, 82);
            this.materialCard6.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard6.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard6.Name = "materialCard6";
            this.materialCard6.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard6.Size = new System.Drawing.Size(705, 51);
            this.materialCard6.TabIndex = 18;
            // 
            // isSafe_t5
            // 
            this.isSafe_t5.AutoSize = true;
            this.isSafe_t5.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_t5.Location = new System.Drawing.Point(638, -4);
            this.isSafe_t5.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_t5.Name = "isSafe_t5";
            this.isSafe_t5.Size = new System.Drawing.Size(53, 55);
            this.isSafe_t5.TabIndex = 13;
            this.isSafe_t5.Text = "●";
            this.isSafe_t5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_t5
            // 
            this.lblUnit_t5.AutoSize = true;
            this.lblUnit_t5.Depth = 0;
            this.lblUnit_t5.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_t5.Location = new System.Drawing.Point(608, 17);
            this.lblUnit_t5.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_t5.Name = "lblUnit_t5";
            this.lblUnit_t5.Size = new System.Drawing.Size(17, 19);
            this.lblUnit_t5.TabIndex = 15;
            this.lblUnit_t5.Text = "°C";
            // 
            // sw_t5
            // 
            this.sw_t5.AutoSize = true;
            this.sw_t5.Depth = 0;
            this.sw_t5.Location = new System.Drawing.Point(14, 8);
            this.sw_t5.Margin = new System.Windows.Forms.Padding(0);
            this.sw_t5.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_t5.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_t5.Name = "sw_t5";
            this.sw_t5.Ripple = true;
            this.sw_t5.Size = new System.Drawing.Size(177, 37);
            this.sw_t5.TabIndex = 11;
            this.sw_t5.Text = "SAFE when T5 is";
            this.sw_t5.UseVisualStyleBackColor = true;
            // 
            // limit_t5
            // 
            this.limit_t5.AnimateReadOnly = false;
            this.limit_t5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_t5.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_t5.Depth = 0;
            this.limit_t5.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_t5.HideSelection = true;
            this.limit_t5.LeadingIcon = null;
            this.limit_t5.Location = new System.Drawing.Point(541, 7);
            this.limit_t5.MaxLength = 32767;
            this.limit_t5.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_t5.Name = "limit_t5";
            this.limit_t5.PasswordChar = '\0';
            this.limit_t5.PrefixSuffixText = null;
            this.limit_t5.ReadOnly = false;
            this.limit_t5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_t5.SelectedText = "";
            this.limit_t5.SelectionLength = 0;
            this.limit_t5.SelectionStart = 0;
            this.limit_t5.ShortcutsEnabled = true;
            this.limit_t5.Size = new System.Drawing.Size(60, 36);
            this.limit_t5.TabIndex = 12;
            this.limit_t5.TabStop = false;
            this.limit_t5.Text = "20";
            this.limit_t5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_t5.TrailingIcon = null;
            this.limit_t5.UseSystemPasswordChar = false;
            this.limit_t5.UseTallSize = false;
            // 
            // op_t5
            // 
            this.op_t5.AutoResize = false;
            this.op_t5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_t5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_t5.Depth = 0;
            this.op_t5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_t5.DropDownHeight = 176;
            this.op_t5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_t5.DropDownWidth = 121;
            this.op_t5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_t5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_t5.FormattingEnabled = true;
            this.op_t5.IntegralHeight = false;
            this.op_t5.ItemHeight = 29;
            this.op_t5.Location = new System.Drawing.Point(318, 8);
            this.op_t5.MaxDropDownItems = 6;
            this.op_t5.MouseState = MaterialSkin.MouseState.OUT;
            this.op_t5.Name = "op_t5";
            this.op_t5.Size = new System.Drawing.Size(217, 35);
            this.op_t5.StartIndex = 0;
            this.op_t5.TabIndex = 9;
            this.op_t5.UseTallSize = false;
            // 
            // materialTabControl1
            // 
            this.materialTabControl1.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.materialTabControl1.Controls.Add(this.tabTemps);
            this.materialTabControl1.Controls.Add(this.tabDew);
            this.materialTabControl1.Controls.Add(this.tabCurr);
            this.materialTabControl1.Controls.Add(this.tabOthers);
            this.materialTabControl1.Depth = 0;
            this.materialTabControl1.HotTrack = true;
            this.materialTabControl1.ImageList = this.imageList1;
            this.materialTabControl1.Location = new System.Drawing.Point(6, 67);
            this.materialTabControl1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialTabControl1.Multiline = true;
            this.materialTabControl1.Name = "materialTabControl1";
            this.materialTabControl1.SelectedIndex = 0;
            this.materialTabControl1.ShowToolTips = true;
            this.materialTabControl1.Size = new System.Drawing.Size(874, 468);
            this.materialTabControl1.TabIndex = 21;
            // 
            // tabCurr
            // 
            this.tabCurr.Controls.Add(this.materialCard22);
            this.tabCurr.Controls.Add(this.materialCard21);
            this.tabCurr.Controls.Add(this.materialCard20);
            this.tabCurr.Controls.Add(this.materialCard19);
            this.tabCurr.Controls.Add(this.materialCard18);
            this.tabCurr.Controls.Add(this.materialCard17);
            this.tabCurr.Controls.Add(this.materialCard16);
            this.tabCurr.ImageKey = "bolt_24dp.png";
            this.tabCurr.Location = new System.Drawing.Point(43, 4);
            this.tabCurr.Name = "tabCurr";
            this.tabCurr.Size = new System.Drawing.Size(827, 460);
            this.tabCurr.TabIndex = 3;
            this.tabCurr.Text = "Currents";
            this.tabCurr.UseVisualStyleBackColor = true;
            // 
            // materialCard22
            // 
            this.materialCard22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard22.Controls.Add(this.isSafe_a7);
            this.materialCard22.Controls.Add(this.lblUnit_a7);
            this.materialCard22.Controls.Add(this.sw_a7);
            this.materialCard22.Controls.Add(this.limit_a7);
            this.materialCard22.Controls.Add(this.op_a7);
            this.materialCard22.Depth = 0;
            this.materialCard22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard22.Location = new System.Drawing.Point(65, 407);
            this.materialCard22.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard22.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard22.Name = "materialCard22";
            this.materialCard22.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard22.Size = new System.Drawing.Size(705, 51);
            this.materialCard22.TabIndex = 16;
            // 
            // isSafe_a7
            // 
            this.isSafe_a7.AutoSize = true;
            this.isSafe_a7.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_a7.Location = new System.Drawing.Point(638, -4);
            this.isSafe_a7.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_a7.Name = "isSafe_a7";
            this.isSafe_a7.Size = new System.Drawing.Size(53, 55);
            this.isSafe_a7.TabIndex = 13;
            this.isSafe_a7.Text = "●";
            this.isSafe_a7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_a7
            // 
            this.lblUnit_a7.AutoSize = true;
            this.lblUnit_a7.Depth = 0;
            this.lblUnit_a7.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_a7.Location = new System.Drawing.Point(613, 17);
            this.lblUnit_a7.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_a7.Name = "lblUnit_a7";
            this.lblUnit_a7.Size = new System.Drawing.Size(11, 19);
            this.lblUnit_a7.TabIndex = 15;
            this.lblUnit_a7.Text = "A";
            // 
            // sw_a7
            // 
            this.sw_a7.AutoSize = true;
            this.sw_a7.Depth = 0;
            this.sw_a7.Location = new System.Drawing.Point(14, 8);
            this.sw_a7.Margin = new System.Windows.Forms.Padding(0);
            this.sw_a7.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_a7.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_a7.Name = "sw_a7";
            this.sw_a7.Ripple = true;
            this.sw_a7.Size = new System.Drawing.Size(253, 37);
            this.sw_a7.TabIndex = 11;
            this.sw_a7.Text = "SAFE when Port 7 current is";
            this.sw_a7.UseVisualStyleBackColor = true;
            // 
            // limit_a7
            // 
            this.limit_a7.AnimateReadOnly = false;
            this.limit_a7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_a7.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_a7.Depth = 0;
            this.limit_a7.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_a7.HideSelection = true;
            this.limit_a7.LeadingIcon = null;
            this.limit_a7.Location = new System.Drawing.Point(542, 7);
            this.limit_a7.MaxLength = 32767;
            this.limit_a7.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_a7.Name = "limit_a7";
            this.limit_a7.PasswordChar = '\0';
            this.limit_a7.PrefixSuffixText = null;
            this.limit_a7.ReadOnly = false;
            this.limit_a7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_a7.SelectedText = "";
            this.limit_a7.SelectionLength = 0;
            this.limit_a7.SelectionStart = 0;
            this.limit_a7.ShortcutsEnabled = true;
            this.limit_a7.Size = new System.Drawing.Size(60, 36);
            this.limit_a7.TabIndex = 12;
            this.limit_a7.TabStop = false;
            this.limit_a7.Text = "4";
            this.limit_a7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_a7.TrailingIcon = null;
            this.limit_a7.UseSystemPasswordChar = false;
            this.limit_a7.UseTallSize = false;
            // 
            // op_a7
            // 
            this.op_a7.AutoResize = false;
            this.op_a7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_a7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_a7.Depth = 0;
            this.op_a7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_a7.DropDownHeight = 176;
            this.op_a7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_a7.DropDownWidth = 121;
            this.op_a7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_a7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_a7.FormattingEnabled = true;
            this.op_a7.IntegralHeight = false;
            this.op_a7.ItemHeight = 29;
            this.op_a7.Location = new System.Drawing.Point(318, 8);
            this.op_a7.MaxDropDownItems = 6;
            this.op_a7.MouseState = MaterialSkin.MouseState.OUT;
            this.op_a7.Name = "op_a7";
            this.op_a7.Size = new System.Drawing.Size(217, 35);
            this.op_a7.StartIndex = 0;
            this.op_a7.TabIndex = 9;
            this.op_a7.UseTallSize = false;
            // 
            // materialCard21
            // 
            this.materialCard21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard21.Controls.Add(this.isSafe_a6);
            this.materialCard21.Controls.Add(this.lblUnit_a6);
            this.materialCard21.Controls.Add(this.sw_a6);
            this.materialCard21.Controls.Add(this.limit_a6);
            this.materialCard21.Controls.Add(this.op_a6);
            this.materialCard21.Depth = 0;
            this.materialCard21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard21.Location = new System.Drawing.Point(65, 342);
            this.materialCard21.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard21.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard21.Name = "materialCard21";
            this.materialCard21.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard21.Size = new System.Drawing.Size(705, 51);
            this.materialCard21.TabIndex = 16;
            // 
            // isSafe_a6
            // 
            this.isSafe_a6.AutoSize = true;
            this.isSafe_a6.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_a6.Location = new System.Drawing.Point(638, -4);
            this.isSafe_a6.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_a6.Name = "isSafe_a6";
            this.isSafe_a6.Size = new System.Drawing.Size(53, 55);
            this.isSafe_a6.TabIndex = 13;
            this.isSafe_a6.Text = "●";
            this.isSafe_a6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_a6
            // 
            this.lblUnit_a6.AutoSize = true;
            this.lblUnit_a6.Depth = 0;
            this.lblUnit_a6.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_a6.Location = new System.Drawing.Point(613, 17);
            this.lblUnit_a6.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_a6.Name = "lblUnit_a6";
            this.lblUnit_a6.Size = new System.Drawing.Size(11, 19);
            this.lblUnit_a6.TabIndex = 15;
            this.lblUnit_a6.Text = "A";
            // 
            // sw_a6
            // 
            this.sw_a6.AutoSize = true;
            this.sw_a6.Depth = 0;
            this.sw_a6.Location = new System.Drawing.Point(14, 8);
            this.sw_a6.Margin = new System.Windows.Forms.Padding(0);
            this.sw_a6.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_a6.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_a6.Name = "sw_a6";
            this.sw_a6.Ripple = true;
            this.sw_a6.Size = new System.Drawing.Size(253, 37);
            this.sw_a6.TabIndex = 11;
            this.sw_a6.Text = "SAFE when Port 6 current is";
            this.sw_a6.UseVisualStyleBackColor = true;
            // 
            // limit_a6
            // 
            this.limit_a6.AnimateReadOnly = false;
            this.limit_a6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_a6.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_a6.Depth = 0;
            this.limit_a6.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_a6.HideSelection = true;
            this.limit_a6.LeadingIcon = null;
            this.limit_a6.Location = new System.Drawing.Point(542, 7);
            this.limit_a6.MaxLength = 32767;
            this.limit_a6.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_a6.Name = "limit_a6";
            this.limit_a6.PasswordChar = '\0';
            this.limit_a6.PrefixSuffixText = null;
            this.limit_a6.ReadOnly = false;
            this.limit_a6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_a6.SelectedText = "";
            this.limit_a6.SelectionLength = 0;
            this.limit_a6.SelectionStart = 0;
            this.limit_a6.ShortcutsEnabled = true;
            this.limit_a6.Size = new System.Drawing.Size(60, 36);
            this.limit_a6.TabIndex = 12;
            this.limit_a6.TabStop = false;
            this.limit_a6.Text = "4";
            this.limit_a6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_a6.TrailingIcon = null;
            this.limit_a6.UseSystemPasswordChar = false;
            this.limit_a6.UseTallSize = false;
            // 
            // op_a6
            // 
            this.op_a6.AutoResize = false;
            this.op_a6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_a6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_a6.Depth = 0;
            this.op_a6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_a6.DropDownHeight = 176;
            this.op_a6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_a6.DropDownWidth = 121;
            this.op_a6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_a6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_a6.FormattingEnabled = true;
            this.op_a6.IntegralHeight = false;
            this.op_a6.ItemHeight = 29;
            this.op_a6.Location = new System.Drawing.Point(318, 8);
            this.op_a6.MaxDropDownItems = 6;
            this.op_a6.MouseState = MaterialSkin.MouseState.OUT;
            this.op_a6.Name = "op_a6";
            this.op_a6.Size = new System.Drawing.Size(217, 35);
            this.op_a6.StartIndex = 0;
            this.op_a6.TabIndex = 9;
            this.op_a6.UseTallSize = false;
            // 
            // materialCard20
            // 
            this.materialCard20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard20.Controls.Add(this.isSafe_a5);
            this.materialCard20.Controls.Add(this.lblUnit_a5);
            this.materialCard20.Controls.Add(this.sw_a5);
            this.materialCard20.Controls.Add(this.limit_a5);
            this.materialCard20.Controls.Add(this.op_a5);
            this.materialCard20.Depth = 0;
            this.materialCard20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard20.Location = new System.Drawing.Point(65, 277);
            this.materialCard20.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard20.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard20.Name = "materialCard20";
            this.materialCard20.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard20.Size = new System.Drawing.Size(705, 51);
            this.materialCard20.TabIndex = 16;
            // 
            // isSafe_a5
            // 
            this.isSafe_a5.AutoSize = true;
            this.isSafe_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_a5.Location = new System.Drawing.Point(638, -4);
            this.isSafe_a5.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_a5.Name = "isSafe_a5";
            this.isSafe_a5.Size = new System.Drawing.Size(53, 55);
            this.isSafe_a5.TabIndex = 13;
            this.isSafe_a5.Text = "●";
            this.isSafe_a5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_a5
            // 
            this.lblUnit_a5.AutoSize = true;
            this.lblUnit_a5.Depth = 0;
            this.lblUnit_a5.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_a5.Location = new System.Drawing.Point(613, 17);
            this.lblUnit_a5.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_a5.Name = "lblUnit_a5";
            this.lblUnit_a5.Size = new System.Drawing.Size(11, 19);
            this.lblUnit_a5.TabIndex = 15;
            this.lblUnit_a5.Text = "A";
            // 
            // sw_a5
            // 
            this.sw_a5.AutoSize = true;
            this.sw_a5.Depth = 0;
            this.sw_a5.Location = new System.Drawing.Point(14, 8);
            this.sw_a5.Margin = new System.Windows.Forms.Padding(0);
            this.sw_a5.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_a5.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_a5.Name = "sw_a5";
            this.sw_a5.Ripple = true;
            this.sw_a5.Size = new System.Drawing.Size(253, 37);
            this.sw_a5.TabIndex = 11;
            this.sw_a5.Text = "SAFE when Port 5 current is";
            this.sw_a5.UseVisualStyleBackColor = true;
            // 
            // limit_a5
            // 
            this.limit_a5.AnimateReadOnly = false;
            this.limit_a5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_a5.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_a5.Depth = 0;
            this.limit_a5.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_a5.HideSelection = true;
            this.limit_a5.LeadingIcon = null;
            this.limit_a5.Location = new System.Drawing.Point(542, 7);
            this.limit_a5.MaxLength = 32767;
            this.limit_a5.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_a5.Name = "limit_a5";
            this.limit_a5.PasswordChar = '\0';
            this.limit_a5.PrefixSuffixText = null;
            this.limit_a5.ReadOnly = false;
            this.limit_a5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_a5.SelectedText = "";
            this.limit_a5.SelectionLength = 0;
            this.limit_a5.SelectionStart = 0;
            this.limit_a5.ShortcutsEnabled = true;
            this.limit_a5.Size = new System.Drawing.Size(60, 36);
            this.limit_a5.TabIndex = 12;
            this.limit_a5.TabStop = false;
            this.limit_a5.Text = "4";
            this.limit_a5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_a5.TrailingIcon = null;
            this.limit_a5.UseSystemPasswordChar = false;
            this.limit_a5.UseTallSize = false;
            // 
            // op_a5
            // 
            this.op_a5.AutoResize = false;
            this.op_a5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_a5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_a5.Depth = 0;
            this.op_a5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_a5.DropDownHeight = 176;
            this.op_a5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_a5.DropDownWidth = 121;
            this.op_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_a5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_a5.FormattingEnabled = true;
            this.op_a5.IntegralHeight = false;
            this.op_a5.ItemHeight = 29;
            this.op_a5.Location = new System.Drawing.Point(318, 8);
            this.op_a5.MaxDropDownItems = 6;
            this.op_a5.MouseState = MaterialSkin.MouseState.OUT;
            this.op_a5.Name = "op_a5";
            this.op_a5.Size = new System.Drawing.Size(217, 35);
            this.op_a5.StartIndex = 0;
            this.op_a5.TabIndex = 9;
            this.op_a5.UseTallSize = false;
            // 
            // materialCard19
            // 
            this.materialCard19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard19.Controls.Add(this.isSafe_a4);
            this.materialCard19.Controls.Add(this.lblUnit_a4);
            this.materialCard19.Controls.Add(this.sw_a4);
            this.materialCard19.Controls.Add(this.limit_a4);
            this.materialCard19.Controls.Add(this.op_a4);
            this.materialCard19.Depth = 0;
            this.materialCard19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard19.Location = new System.Drawing.Point(65, 212);
            this.materialCard19.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard19.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard19.Name = "materialCard19";
            this.materialCard19.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard19.Size = new System.Drawing.Size(705, 51);
            this.materialCard19.TabIndex = 16;
            // 
            // isSafe_a4
            // 
            this.isSafe_a4.AutoSize = true;
            this.isSafe_a4.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_a4.Location = new System.Drawing.Point(638, -4);
            this.isSafe_a4.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_a4.Name = "isSafe_a4";
            this.isSafe_a4.Size = new System.Drawing.Size(53, 55);
            this.isSafe_a4.TabIndex = 13;
            this.isSafe_a4.Text = "●";
            this.isSafe_a4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_a4
            // 
            this.lblUnit_a4.AutoSize = true;
            this.lblUnit_a4.Depth = 0;
            this.lblUnit_a4.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_a4.Location = new System.Drawing.Point(613, 17);
            this.lblUnit_a4.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_a4.Name = "lblUnit_a4";
            this.lblUnit_a4.Size = new System.Drawing.Size(11, 19);
            this.lblUnit_a4.TabIndex = 15;
            this.lblUnit_a4.Text = "A";
            // 
            // sw_a4
            // 
            this.sw_a4.AutoSize = true;
            this.sw_a4.Depth = 0;
            this.sw_a4.Location = new System.Drawing.Point(14, 8);
            this.sw_a4.Margin = new System.Windows.Forms.Padding(0);
            this.sw_a4.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_a4.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_a4.Name = "sw_a4";
            this.sw_a4.Ripple = true;
            this.sw_a4.Size = new System.Drawing.Size(253, 37);
            this.sw_a4.TabIndex = 11;
            this.sw_a4.Text = "SAFE when Port 4 current is";
            this.sw_a4.UseVisualStyleBackColor = true;
            // 
            // limit_a4
            // 
            this.limit_a4.AnimateReadOnly = false;
            this.limit_a4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_a4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_a4.Depth = 0;
            this.limit_a4.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_a4.HideSelection = true;
            this.limit_a4.LeadingIcon = null;
            this.limit_a4.Location = new System.Drawing.Point(542, 7);
            this.limit_a4.MaxLength = 32767;
            this.limit_a4.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_a4.Name = "limit_a4";
            this.limit_a4.PasswordChar = '\0';
            this.limit_a4.PrefixSuffixText = null;
            this.limit_a4.ReadOnly = false;
            this.limit_a4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_a4.SelectedText = "";
            this.limit_a4.SelectionLength = 0;
            this.limit_a4.SelectionStart = 0;
            this.limit_a4.ShortcutsEnabled = true;
            this.limit_a4.Size = new System.Drawing.Size(60, 36);
            this.limit_a4.TabIndex = 12;
            this.limit_a4.TabStop = false;
            this.limit_a4.Text = "4";
            this.limit_a4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_a4.TrailingIcon = null;
            this.limit_a4.UseSystemPasswordChar = false;
            this.limit_a4.UseTallSize = false;
            // 
            // op_a4
            // 
            this.op_a4.AutoResize = false;
            this.op_a4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_a4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_a4.Depth = 0;
            this.op_a4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_a4.DropDownHeight = 176;
            this.op_a4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_a4.DropDownWidth = 121;
            this.op_a4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_a4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_a4.FormattingEnabled = true;
            this.op_a4.IntegralHeight = false;
            this.op_a4.ItemHeight = 29;
            this.op_a4.Location = new System.Drawing.Point(318, 8);
            this.op_a4.MaxDropDownItems = 6;
            this.op_a4.MouseState = MaterialSkin.MouseState.OUT;
            this.op_a4.Name = "op_a4";
            this.op_a4.Size = new System.Drawing.Size(217, 35);
            this.op_a4.StartIndex = 0;
            this.op_a4.TabIndex = 9;
            this.op_a4.UseTallSize = false;
            // 
            // materialCard18
            // 
            this.materialCard18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard18.Controls.Add(this.isSafe_a3);
            this.materialCard18.Controls.Add(this.lblUnit_a3);
            this.materialCard18.Controls.Add(this.sw_a3);
            this.materialCard18.Controls.Add(this.limit_a3);
            this.materialCard18.Controls.Add(this.op_a3);
            this.materialCard18.Depth = 0;
            this.materialCard18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard18.Location = new System.Drawing.Point(65, 147);
            this.materialCard18.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard18.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard18.Name = "materialCard18";
            this.materialCard18.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard18.Size = new System.Drawing.Size(705, 51);
            this.materialCard18.TabIndex = 16;
            // 
            // isSafe_a3
            // 
            this.isSafe_a3.AutoSize = true;
            this.isSafe_a3.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_a3.Location = new System.Drawing.Point(638, -4);
            this.isSafe_a3.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_a3.Name = "isSafe_a3";
            this.isSafe_a3.Size = new System.Drawing.Size(53, 55);
            this.isSafe_a3.TabIndex = 13;
            this.isSafe_a3.Text = "●";
            this.isSafe_a3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_a3
            // 
            this.lblUnit_a3.AutoSize = true;
            this.lblUnit_a3.Depth = 0;
            this.lblUnit_a3.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_a3.Location = new System.Drawing.Point(613, 17);
            this.lblUnit_a3.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_a3.Name = "lblUnit_a3";
            this.lblUnit_a3.Size = new System.Drawing.Size(11, 19);
            this.lblUnit_a3.TabIndex = 15;
            this.lblUnit_a3.Text = "A";
            // 
            // sw_a3
            // 
            this.sw_a3.AutoSize = true;
            this.sw_a3.Depth = 0;
            this.sw_a3.Location = new System.Drawing.Point(14, 8);
            this.sw_a3.Margin = new System.Windows.Forms.Padding(0);
            this.sw_a3.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_a3.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_a3.Name = "sw_a3";
            this.sw_a3.Ripple = true;
            this.sw_a3.Size = new System.Drawing.Size(253, 37);
            this.sw_a3.TabIndex = 11;
            this.sw_a3.Text = "SAFE when Port 3 current is";
            this.sw_a3.UseVisualStyleBackColor = true;
            // 
            // limit_a3
            // 
            this.limit_a3.AnimateReadOnly = false;
            this.limit_a3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_a3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_a3.Depth = 0;
            this.limit_a3.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_a3.HideSelection = true;
            this.limit_a3.LeadingIcon = null;
            this.limit_a3.Location = new System.Drawing.Point(542, 7);
            this.limit_a3.MaxLength = 32767;
            this.limit_a3.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_a3.Name = "limit_a3";
            this.limit_a3.PasswordChar = '\0';
            this.limit_a3.PrefixSuffixText = null;
            this.limit_a3.ReadOnly = false;
            this.limit_a3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_a3.SelectedText = "";
            this.limit_a3.SelectionLength = 0;
            this.limit_a3.SelectionStart = 0;
            this.limit_a3.ShortcutsEnabled = true;
            this.limit_a3.Size = new System.Drawing.Size(60, 36);
            this.limit_a3.TabIndex = 12;
            this.limit_a3.TabStop = false;
            this.limit_a3.Text = "4";
            this.limit_a3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_a3.TrailingIcon = null;
            this.limit_a3.UseSystemPasswordChar = false;
            this.limit_a3.UseTallSize = false;
            // 
            // op_a3
            // 
            this.op_a3.AutoResize = false;
            this.op_a3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_a3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_a3.Depth = 0;
            this.op_a3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_a3.DropDownHeight = 176;
            this.op_a3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_a3.DropDownWidth = 121;
            this.op_a3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_a3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_a3.FormattingEnabled = true;
            this.op_a3.IntegralHeight = false;
            this.op_a3.ItemHeight = 29;
            this.op_a3.Location = new System.Drawing.Point(318, 8);
            this.op_a3.MaxDropDownItems = 6;
            this.op_a3.MouseState = MaterialSkin.MouseState.OUT;
            this.op_a3.Name = "op_a3";
            this.op_a3.Size = new System.Drawing.Size(217, 35);
            this.op_a3.StartIndex = 0;
            this.op_a3.TabIndex = 9;
            this.op_a3.UseTallSize = false;
            // 
            // materialCard17
            // 
            this.materialCard17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard17.Controls.Add(this.isSafe_a2);
            this.materialCard17.Controls.Add(this.lblUnit_a2);
            this.materialCard17.Controls.Add(this.sw_a2);
            this.materialCard17.Controls.Add(this.limit_a2);
            this.materialCard17.Controls.Add(this.op_a2);
            this.materialCard17.Depth = 0;
            this.materialCard17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard17.Location = new System.Drawing.Point(65, 82);
            this.materialCard17.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard17.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard17.Name = "materialCard17";
            this.materialCard17.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard17.Size = new System.Drawing.Size(705, 51);
            this.materialCard17.TabIndex = 16;
            // 
            // isSafe_a2
            // 
            this.isSafe_a2.AutoSize = true;
            this.isSafe_a2.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_a2.Location = new System.Drawing.Point(638, -4);
            this.isSafe_a2.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_a2.Name = "isSafe_a2";
            this.isSafe_a2.Size = new System.Drawing.Size(53, 55);
            this.isSafe_a2.TabIndex = 13;
            this.isSafe_a2.Text = "●";
            this.isSafe_a2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_a2
            // 
            this.lblUnit_a2.AutoSize = true;
            this.lblUnit_a2.Depth = 0;
            this.lblUnit_a2.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_a2.Location = new System.Drawing.Point(613, 17);
            this.lblUnit_a2.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_a2.Name = "lblUnit_a2";
            this.lblUnit_a2.Size = new System.Drawing.Size(11, 19);
            this.lblUnit_a2.TabIndex = 15;
            this.lblUnit_a2.Text = "A";
            // 
            // sw_a2
            // 
            this.sw_a2.AutoSize = true;
            this.sw_a2.Depth = 0;
            this.sw_a2.Location = new System.Drawing.Point(14, 8);
            this.sw_a2.Margin = new System.Windows.Forms.Padding(0);
            this.sw_a2.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_a2.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_a2.Name = "sw_a2";
            this.sw_a2.Ripple = true;
            this.sw_a2.Size = new System.Drawing.Size(253, 37);
            this.sw_a2.TabIndex = 11;
            this.sw_a2.Text = "SAFE when Port 2 current is";
            this.sw_a2.UseVisualStyleBackColor = true;
            // 
            // limit_a2
            // 
            this.limit_a2.AnimateReadOnly = false;
            this.limit_a2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_a2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_a2.Depth = 0;
            this.limit_a2.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_a2.HideSelection = true;
            this.limit_a2.LeadingIcon = null;
            this.limit_a2.Location = new System.Drawing.Point(542, 7);
            this.limit_a2.MaxLength = 32767;
            this.limit_a2.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_a2.Name = "limit_a2";
            this.limit_a2.PasswordChar = '\0';
            this.limit_a2.PrefixSuffixText = null;
            this.limit_a2.ReadOnly = false;
            this.limit_a2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_a2.SelectedText = "";
            this.limit_a2.SelectionLength = 0;
            this.limit_a2.SelectionStart = 0;
            this.limit_a2.ShortcutsEnabled = true;
            this.limit_a2.Size = new System.Drawing.Size(60, 36);
            this.limit_a2.TabIndex = 12;
            this.limit_a2.TabStop = false;
            this.limit_a2.Text = "4";
            this.limit_a2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_a2.TrailingIcon = null;
            this.limit_a2.UseSystemPasswordChar = false;
            this.limit_a2.UseTallSize = false;
            // 
            // op_a2
            // 
            this.op_a2.AutoResize = false;
            this.op_a2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_a2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_a2.Depth = 0;
            this.op_a2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_a2.DropDownHeight = 176;
            this.op_a2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_a2.DropDownWidth = 121;
            this.op_a2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_a2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_a2.FormattingEnabled = true;
            this.op_a2.IntegralHeight = false;
            this.op_a2.ItemHeight = 29;
            this.op_a2.Location = new System.Drawing.Point(318, 8);
            this.op_a2.MaxDropDownItems = 6;
            this.op_a2.MouseState = MaterialSkin.MouseState.OUT;
            this.op_a2.Name = "op_a2";
            this.op_a2.Size = new System.Drawing.Size(217, 35);
            this.op_a2.StartIndex = 0;
            this.op_a2.TabIndex = 9;
            this.op_a2.UseTallSize = false;
            // 
            // materialCard16
            // 
            this.materialCard16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard16.Controls.Add(this.isSafe_a1);
            this.materialCard16.Controls.Add(this.lblUnit_a1);
            this.materialCard16.Controls.Add(this.sw_a1);
            this.materialCard16.Controls.Add(this.limit_a1);
            this.materialCard16.Controls.Add(this.op_a1);
            this.materialCard16.Depth = 0;
            this.materialCard16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard16.Location = new System.Drawing.Point(65, 17);
            this.materialCard16.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard16.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard16.Name = "materialCard16";
            this.materialCard16.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard16.Size = new System.Drawing.Size(705, 51);
            this.materialCard16.TabIndex = 11;
            // 
            // isSafe_a1
            // 
            this.isSafe_a1.AutoSize = true;
            this.isSafe_a1.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_a1.Location = new System.Drawing.Point(638, -4);
            this.isSafe_a1.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_a1.Name = "isSafe_a1";
            this.isSafe_a1.Size = new System.Drawing.Size(53, 55);
            this.isSafe_a1.TabIndex = 13;
            this.isSafe_a1.Text = "●";
            this.isSafe_a1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit_a1
            // 
            this.lblUnit_a1.AutoSize = true;
            this.lblUnit_a1.Depth = 0;
            this.lblUnit_a1.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit_a1.Location = new System.Drawing.Point(613, 17);
            this.lblUnit_a1.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUnit_a1.Name = "lblUnit_a1";
            this.lblUnit_a1.Size = new System.Drawing.Size(11, 19);
            this.lblUnit_a1.TabIndex = 15;
            this.lblUnit_a1.Text = "A";
            // 
            // sw_a1
            // 
            this.sw_a1.AutoSize = true;
            this.sw_a1.Depth = 0;
            this.sw_a1.Location = new System.Drawing.Point(14, 8);
            this.sw_a1.Margin = new System.Windows.Forms.Padding(0);
            this.sw_a1.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_a1.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_a1.Name = "sw_a1";
            this.sw_a1.Ripple = true;
            this.sw_a1.Size = new System.Drawing.Size(253, 37);
            this.sw_a1.TabIndex = 11;
            this.sw_a1.Text = "SAFE when Port 1 current is";
            this.sw_a1.UseVisualStyleBackColor = true;
            // 
            // limit_a1
            // 
            this.limit_a1.AnimateReadOnly = false;
            this.limit_a1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limit_a1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limit_a1.Depth = 0;
            this.limit_a1.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limit_a1.HideSelection = true;
            this.limit_a1.LeadingIcon = null;
            this.limit_a1.Location = new System.Drawing.Point(542, 7);
            this.limit_a1.MaxLength = 32767;
            this.limit_a1.MouseState = MaterialSkin.MouseState.OUT;
            this.limit_a1.Name = "limit_a1";
            this.limit_a1.PasswordChar = '\0';
            this.limit_a1.PrefixSuffixText = null;
            this.limit_a1.ReadOnly = false;
            this.limit_a1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.limit_a1.SelectedText = "";
            this.limit_a1.SelectionLength = 0;
            this.limit_a1.SelectionStart = 0;
            this.limit_a1.ShortcutsEnabled = true;
            this.limit_a1.Size = new System.Drawing.Size(60, 36);
            this.limit_a1.TabIndex = 12;
            this.limit_a1.TabStop = false;
            this.limit_a1.Text = "4";
            this.limit_a1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.limit_a1.TrailingIcon = null;
            this.limit_a1.UseSystemPasswordChar = false;
            this.limit_a1.UseTallSize = false;
            // 
            // op_a1
            // 
            this.op_a1.AutoResize = false;
            this.op_a1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.op_a1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.op_a1.Depth = 0;
            this.op_a1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.op_a1.DropDownHeight = 176;
            this.op_a1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.op_a1.DropDownWidth = 121;
            this.op_a1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.op_a1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.op_a1.FormattingEnabled = true;
            this.op_a1.IntegralHeight = false;
            this.op_a1.ItemHeight = 29;
            this.op_a1.Location = new System.Drawing.Point(318, 8);
            this.op_a1.MaxDropDownItems = 6;
            this.op_a1.MouseState = MaterialSkin.MouseState.OUT;
            this.op_a1.Name = "op_a1";
            this.op_a1.Size = new System.Drawing.Size(217, 35);
            this.op_a1.StartIndex = 0;
            this.op_a1.TabIndex = 9;
            this.op_a1.UseTallSize = false;
            // 
            // materialCard5
            // 
            this.materialCard5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard5.Controls.Add(this.isSafe_main);
            this.materialCard5.Controls.Add(this.lbl_main);
            this.materialCard5.Depth = 0;
            this.materialCard5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialCard5.Location = new System.Drawing.Point(70, 538);
            this.materialCard5.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard5.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard5.Name = "materialCard5";
            this.materialCard5.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard5.Size = new System.Drawing.Size(705, 51);
            this.materialCard5.TabIndex = 19;
            // 
            // isSafe_main
            // 
            this.isSafe_main.AutoSize = true;
            this.isSafe_main.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSafe_main.Location = new System.Drawing.Point(638, -4);
            this.isSafe_main.Margin = new System.Windows.Forms.Padding(0);
            this.isSafe_main.Name = "isSafe_main";
            this.isSafe_main.Size = new System.Drawing.Size(53, 55);
            this.isSafe_main.TabIndex = 13;
            this.isSafe_main.Text = "●";
            this.isSafe_main.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_main
            // 
            this.lbl_main.AutoSize = true;
            this.lbl_main.Depth = 0;
            this.lbl_main.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_main.Location = new System.Drawing.Point(266, 14);
            this.lbl_main.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbl_main.Name = "lbl_main";
            this.lbl_main.Size = new System.Drawing.Size(167, 19);
            this.lbl_main.TabIndex = 8;
            this.lbl_main.Text = "Current \"Is Safe\" status:";
            // 
            // sw_isTraceOn
            // 
            this.sw_isTraceOn.AutoSize = true;
            this.sw_isTraceOn.Depth = 0;
            this.sw_isTraceOn.Location = new System.Drawing.Point(90, 629);
            this.sw_isTraceOn.Margin = new System.Windows.Forms.Padding(0);
            this.sw_isTraceOn.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sw_isTraceOn.MouseState = MaterialSkin.MouseState.HOVER;
            this.sw_isTraceOn.Name = "sw_isTraceOn";
            this.sw_isTraceOn.Ripple = true;
            this.sw_isTraceOn.Size = new System.Drawing.Size(133, 37);
            this.sw_isTraceOn.TabIndex = 22;
            this.sw_isTraceOn.Text = "Record log";
            this.sw_isTraceOn.UseVisualStyleBackColor = true;
            this.sw_isTraceOn.CheckedChanged += new System.EventHandler(this.isTraceOn_CheckedChanged);
            // 
            // logo_jalletix
            // 
            this.logo_jalletix.Image = ((System.Drawing.Image)(resources.GetObject("logo_jalletix.Image")));
            this.logo_jalletix.Location = new System.Drawing.Point(308, 610);
            this.logo_jalletix.Name = "logo_jalletix";
            this.logo_jalletix.Size = new System.Drawing.Size(236, 56);
            this.logo_jalletix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logo_jalletix.TabIndex = 23;
            this.logo_jalletix.TabStop = false;
            // 
            // logo_ascom
            // 
            this.logo_ascom.Image = ((System.Drawing.Image)(resources.GetObject("logo_ascom.Image")));
            this.logo_ascom.Location = new System.Drawing.Point(70, 606);
            this.logo_ascom.Name = "logo_ascom";
            this.logo_ascom.Size = new System.Drawing.Size(49, 56);
            this.logo_ascom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logo_ascom.TabIndex = 24;
            this.logo_ascom.TabStop = false;
            // 
            // btn_OK
            // 
            this.btn_OK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_OK.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btn_OK.Depth = 0;
            this.btn_OK.HighEmphasis = true;
            this.btn_OK.Icon = null;
            this.btn_OK.Location = new System.Drawing.Point(652, 617);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btn_OK.MouseState = MaterialSkin.MouseState.HOVER;
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btn_OK.Size = new System.Drawing.Size(64, 36);
            this.btn_OK.TabIndex = 25;
            this.btn_OK.Text = "OK";
            this.btn_OK.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btn_OK.UseAccentColor = false;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // SetupDialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 669);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.logo_jalletix);
            this.Controls.Add(this.logo_ascom);
            this.Controls.Add(this.sw_isTraceOn);
            this.Controls.Add(this.materialTabControl1);
            this.Controls.Add(this.materialCard5);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.DrawerAutoShow = true;
            this.DrawerBackgroundWithAccent = true;
            this.DrawerShowIconsWhenHidden = true;
            this.DrawerTabControl = this.materialTabControl1;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupDialogForm";
            this.Sizable = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PelleVo Safety Monitor";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SetupDialogForm_Load);
            this.tabOthers.ResumeLayout(false);
            this.materialCard15.ResumeLayout(false);
            this.materialCard15.PerformLayout();
            this.materialCard14.ResumeLayout(false);
            this.materialCard14.PerformLayout();
            this.materialCard13.ResumeLayout(false);
            this.materialCard13.PerformLayout();
            this.card_inclinometer.ResumeLayout(false);
            this.card_inclinometer.PerformLayout();
            this.card_eye.ResumeLayout(false);
            this.card_eye.PerformLayout();
            this.card_motion.ResumeLayout(false);
            this.card_motion.PerformLayout();
            this.tabDew.ResumeLayout(false);
            this.materialCard11.ResumeLayout(false);
            this.materialCard11.PerformLayout();
            this.materialCard10.ResumeLayout(false);
            this.materialCard10.PerformLayout();
            this.materialCard9.ResumeLayout(false);
            this.materialCard9.PerformLayout();
            this.materialCard3.ResumeLayout(false);
            this.materialCard3.PerformLayout();
            this.tabTemps.ResumeLayout(false);
            this.materialCard12.ResumeLayout(false);
            this.materialCard12.PerformLayout();
            this.materialCard8.ResumeLayout(false);
            this.materialCard8.PerformLayout();
            this.materialCard7.ResumeLayout(false);
            this.materialCard7.PerformLayout();
            this.materialCard6.ResumeLayout(false);
            this.materialCard6.PerformLayout();
            this.materialTabControl1.ResumeLayout(false);
            this.tabCurr.ResumeLayout(false);
            this.materialCard22.ResumeLayout(false);
            this.materialCard22.PerformLayout();
            this.materialCard21.ResumeLayout(false);
            this.materialCard21.PerformLayout();
            this.materialCard20.ResumeLayout(false);
            this.materialCard20.PerformLayout();
            this.materialCard19.ResumeLayout(false);
            this.materialCard19.PerformLayout();
            this.materialCard18.ResumeLayout(false);
            this.materialCard18.PerformLayout();
            this.materialCard17.ResumeLayout(false);
            this.materialCard17.PerformLayout();
            this.materialCard16.ResumeLayout(false);
            this.materialCard16.PerformLayout();
            this.materialCard5.ResumeLayout(false);
            this.materialCard5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logo_jalletix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo_ascom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
