using System;
using System.Windows.Forms;
using MaterialSkin.Controls;
using Microsoft.VisualBasic.PowerPacks;

namespace ASCOM.EagleSwitch
{
    partial class DesignFrm
    {
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer2;
        private System.ComponentModel.IContainer components;
        private MaterialTabControl materialTabControl1;
        private TabPage tabConn;
        private TabPage tab12v;
        private System.Windows.Forms.ImageList imageList1;
        private MaterialCard mcEagle;
        private MaterialLabel lbEagleStat;
        private MaterialLabel eagleStat;
        private TabPage tabRca;
        private TabPage tabUsb;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private OvalShape ledEagleStat;
        private MaterialCard mc12v1;
        private MaterialLabel lb12vLb1;
        private MaterialLabel lb12vNum1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private OvalShape led12v1;
        private System.Windows.Forms.BindingSource eagleBindingSource;
        private TabPage tabAdv;
        private MaterialCard materialCard11;
        private MaterialSwitch materialSwitch1;
        private MaterialCard materialCard12;
        private MaterialTextBox2 materialTextBox21;
        private MaterialLabel materialLabel1;
        private MaterialTextBox2 materialTextBox23;
        private MaterialLabel materialLabel5;
        private MaterialTextBox2 materialTextBox22;
        private MaterialLabel materialLabel3;
        private MaterialLabel lb12v_A_1;
        private MaterialLabel lb12v_v_1;
        private MaterialCard materialCard3;
        private MaterialLabel lb12v_A_4;
        private MaterialLabel lb12v_v_4;
        private MaterialLabel lb12vLb4;
        private MaterialLabel materialLabel22;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer8;
        private OvalShape led12v4;
        private MaterialCard materialCard2;
        private MaterialLabel lb12v_A_3;
        private MaterialLabel lb12v_v_3;
        private MaterialLabel lb12vLb3;
        private MaterialLabel materialLabel17;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer4;
        private OvalShape led12v3;
        private MaterialCard materialCard1;
        private MaterialLabel lb12v_A_2;
        private MaterialLabel lb12v_v_2;
        private MaterialLabel lb12vLb2;
        private MaterialLabel materialLabel9;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer3;
        private OvalShape led12v2;
        private MaterialCard materialCard4;
        private MaterialLabel lbRca_A_7;
        private MaterialLabel lbRca_v_7;
        private MaterialLabel lbRcaLb7;
        private MaterialLabel materialLabel24;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer5;
        private OvalShape ledRca7;
        private MaterialCard materialCard14;
        private MaterialLabel lbRca_A_6;
        private MaterialLabel lbRca_v_6;
        private MaterialLabel lbRcaLb6;
        private MaterialLabel materialLabel19;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer14;
        private OvalShape ledRca6;
        private MaterialCard materialCard13;
        private MaterialLabel lbRca_A_5;
        private MaterialLabel lbRca_v_5;
        private MaterialLabel lbRcaLb5;
        private MaterialLabel materialLabel7;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer13;
        private OvalShape ledRca5;
        private MaterialCard materialCard8;
        private MaterialLabel lbUsb_A_D;
        private MaterialLabel lbUsb_v_D;
        private MaterialLabel lbUsbLbD;
        private MaterialLabel materialLabel25;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer10;
        private OvalShape ledUsb_D;
        private MaterialCard materialCard7;
        private MaterialLabel lbUsb_A_C;
        private MaterialLabel lbUsb_v_C;
        private MaterialLabel lbUsbLbC;
        private MaterialLabel materialLabel18;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer9;
        private OvalShape ledUsb_C;
        private MaterialCard materialCard6;
        private MaterialLabel lbUsb_A_B;
        private MaterialLabel lbUsb_v_B;
        private MaterialLabel lbUsbLbB;
        private MaterialLabel materialLabel13;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer7;
        private OvalShape ledUsb_B;
        private MaterialCard materialCard5;
        private MaterialLabel lbUsb_A_A;
        private MaterialLabel lbUsb_v_A;
        private MaterialLabel lbUsbLbA;
        private MaterialLabel materialLabel8;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer6;
        private OvalShape ledUsb_A;
        private MaterialSwitch swCustomWs;
        private MaterialTextBox2 materialTextBox24;
        private MaterialButton materialButton1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignFrm));
            this.materialTabControl1 = new MaterialSkin.Controls.MaterialTabControl();
            this.tabConn = new System.Windows.Forms.TabPage();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.mcEagle = new MaterialSkin.Controls.MaterialCard();
            this.eagleStat = new MaterialSkin.Controls.MaterialLabel();
            this.lbEagleStat = new MaterialSkin.Controls.MaterialLabel();
            this.tab12v = new System.Windows.Forms.TabPage();
            this.materialCard3 = new MaterialSkin.Controls.MaterialCard();
            this.lb12v_A_4 = new MaterialSkin.Controls.MaterialLabel();
            this.lb12v_v_4 = new MaterialSkin.Controls.MaterialLabel();
            this.lb12vLb4 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel22 = new MaterialSkin.Controls.MaterialLabel();
            this.materialCard2 = new MaterialSkin.Controls.MaterialCard();
            this.lb12v_A_3 = new MaterialSkin.Controls.MaterialLabel();
            this.lb12v_v_3 = new MaterialSkin.Controls.MaterialLabel();
            this.lb12vLb3 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel17 = new MaterialSkin.Controls.MaterialLabel();
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.lb12v_A_2 = new MaterialSkin.Controls.MaterialLabel();
            this.lb12v_v_2 = new MaterialSkin.Controls.MaterialLabel();
            this.lb12vLb2 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel9 = new MaterialSkin.Controls.MaterialLabel();
            this.mc12v1 = new MaterialSkin.Controls.MaterialCard();
            this.lb12v_A_1 = new MaterialSkin.Controls.MaterialLabel();
            this.lb12v_v_1 = new MaterialSkin.Controls.MaterialLabel();
            this.lb12vLb1 = new MaterialSkin.Controls.MaterialLabel();
            this.lb12vNum1 = new MaterialSkin.Controls.MaterialLabel();
            this.tabRca = new System.Windows.Forms.TabPage();
            this.materialCard4 = new MaterialSkin.Controls.MaterialCard();
            this.lbRca_A_7 = new MaterialSkin.Controls.MaterialLabel();
            this.lbRca_v_7 = new MaterialSkin.Controls.MaterialLabel();
            this.lbRcaLb7 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel24 = new MaterialSkin.Controls.MaterialLabel();
            this.materialCard14 = new MaterialSkin.Controls.MaterialCard();
            this.lbRca_A_6 = new MaterialSkin.Controls.MaterialLabel();
            this.lbRca_v_6 = new MaterialSkin.Controls.MaterialLabel();
            this.lbRcaLb6 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel19 = new MaterialSkin.Controls.MaterialLabel();
            this.materialCard13 = new MaterialSkin.Controls.MaterialCard();
            this.lbRca_A_5 = new MaterialSkin.Controls.MaterialLabel();
            this.lbRca_v_5 = new MaterialSkin.Controls.MaterialLabel();
            this.lbRcaLb5 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel7 = new MaterialSkin.Controls.MaterialLabel();
            this.tabUsb = new System.Windows.Forms.TabPage();
            this.materialCard8 = new MaterialSkin.Controls.MaterialCard();
            this.lbUsb_A_D = new MaterialSkin.Controls.MaterialLabel();
            this.lbUsb_v_D = new MaterialSkin.Controls.MaterialLabel();
            this.lbUsbLbD = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel25 = new MaterialSkin.Controls.MaterialLabel();
            this.materialCard7 = new MaterialSkin.Controls.MaterialCard();
            this.lbUsb_A_C = new MaterialSkin.Controls.MaterialLabel();
            this.lbUsb_v_C = new MaterialSkin.Controls.MaterialLabel();
            this.lbUsbLbC = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel18 = new MaterialSkin.Controls.MaterialLabel();
            this.materialCard6 = new MaterialSkin.Controls.MaterialCard();
            this.lbUsb_A_B = new MaterialSkin.Controls.MaterialLabel();
            this.lbUsb_v_B = new MaterialSkin.Controls.MaterialLabel();
            this.lbUsbLbB = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel13 = new MaterialSkin.Controls.MaterialLabel();
            this.materialCard5 = new MaterialSkin.Controls.MaterialCard();
            this.lbUsb_A_A = new MaterialSkin.Controls.MaterialLabel();
            this.lbUsb_v_A = new MaterialSkin.Controls.MaterialLabel();
            this.lbUsbLbA = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel8 = new MaterialSkin.Controls.MaterialLabel();
            this.tabAdv = new System.Windows.Forms.TabPage();
            this.swCustomWs = new MaterialSkin.Controls.MaterialSwitch();
            this.materialTextBox24 = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialCard12 = new MaterialSkin.Controls.MaterialCard();
            this.materialTextBox23 = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.materialTextBox22 = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.materialTextBox21 = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.materialCard11 = new MaterialSkin.Controls.MaterialCard();
            this.materialSwitch1 = new MaterialSkin.Controls.MaterialSwitch();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ledEagleStat = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.led12v4 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.led12v3 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.led12v2 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.led12v1 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ledRca7 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ledRca6 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ledRca5 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ledUsb_D = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ledUsb_C = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ledUsb_B = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ledUsb_A = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.shapeContainer3 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.shapeContainer4 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.shapeContainer5 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.shapeContainer6 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.shapeContainer7 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.shapeContainer8 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.shapeContainer9 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.shapeContainer10 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.shapeContainer13 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.shapeContainer14 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.eagleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.materialTabControl1.SuspendLayout();
            this.tabConn.SuspendLayout();
            this.mcEagle.SuspendLayout();
            this.tab12v.SuspendLayout();
            this.materialCard3.SuspendLayout();
            this.materialCard2.SuspendLayout();
            this.materialCard1.SuspendLayout();
            this.mc12v1.SuspendLayout();
            this.tabRca.SuspendLayout();
            this.materialCard4.SuspendLayout();
            this.materialCard14.SuspendLayout();
            this.materialCard13.SuspendLayout();
            this.tabUsb.SuspendLayout();
            this.materialCard8.SuspendLayout();
            this.materialCard7.SuspendLayout();
            this.materialCard6.SuspendLayout();
            this.materialCard5.SuspendLayout();
            this.tabAdv.SuspendLayout();
            this.materialCard12.SuspendLayout();
            this.materialCard11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eagleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // materialTabControl1
            // 
            this.materialTabControl1.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.materialTabControl1.Controls.Add(this.tabConn);
            this.materialTabControl1.Controls.Add(this.tab12v);
            this.materialTabControl1.Controls.Add(this.tabRca);
            this.materialTabControl1.Controls.Add(this.tabUsb);
            this.materialTabControl1.Controls.Add(this.tabAdv);
            this.materialTabControl1.Depth = 0;
            this.materialTabControl1.ImageList = this.imageList1;
            this.materialTabControl1.Location = new System.Drawing.Point(3, 64);
            this.materialTabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.materialTabControl1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialTabControl1.Multiline = true;
            this.materialTabControl1.Name = "materialTabControl1";
            this.materialTabControl1.SelectedIndex = 0;
            this.materialTabControl1.Size = new System.Drawing.Size(369, 294);
            this.materialTabControl1.TabIndex = 0;
            // 
            // tabConn
            // 
            this.tabConn.BackColor = System.Drawing.Color.White;
            this.tabConn.Controls.Add(this.materialButton1);
            this.tabConn.Controls.Add(this.mcEagle);
            this.tabConn.ImageKey = "baseline_sync_alt_black_36dp.png";
            this.tabConn.Location = new System.Drawing.Point(82, 4);
            this.tabConn.Name = "tabConn";
            this.tabConn.Padding = new System.Windows.Forms.Padding(3);
            this.tabConn.Size = new System.Drawing.Size(288, 286);
            this.tabConn.TabIndex = 0;
            this.tabConn.Text = "Connection";
            // 
            // materialButton1
            // 
            this.materialButton1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialButton1.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.materialButton1.Depth = 0;
            this.materialButton1.HighEmphasis = true;
            this.materialButton1.Icon = null;
            this.materialButton1.Location = new System.Drawing.Point(183, 134);
            this.materialButton1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.materialButton1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.NoAccentTextColor = System.Drawing.Color.Empty;
            this.materialButton1.Size = new System.Drawing.Size(64, 36);
            this.materialButton1.TabIndex = 21;
            this.materialButton1.Text = "OK";
            this.materialButton1.TxtAlign = NativeTextRenderer.TextAlignFlags.Center;
            this.materialButton1.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.materialButton1.UseAccentColor = false;
            this.materialButton1.UseVisualStyleBackColor = true;
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // mcEagle
            // 
            this.mcEagle.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.mcEagle.Controls.Add(this.eagleStat);
            this.mcEagle.Controls.Add(this.lbEagleStat);
            this.mcEagle.Controls.Add(this.shapeContainer2);
            this.mcEagle.Depth = 0;
            this.mcEagle.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.mcEagle.Location = new System.Drawing.Point(97, 76);
            this.mcEagle.Margin = new System.Windows.Forms.Padding(70, 10, 10, 10);
            this.mcEagle.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcEagle.Name = "mcEagle";
            this.mcEagle.Padding = new System.Windows.Forms.Padding(14);
            this.mcEagle.Size = new System.Drawing.Size(214, 42);
            this.mcEagle.TabIndex = 20;
            // 
            // eagleStat
            // 
            this.eagleStat.Depth = 0;
            this.eagleStat.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.eagleStat.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.eagleStat.Location = new System.Drawing.Point(73, 13);
            this.eagleStat.Margin = new System.Windows.Forms.Padding(5);
            this.eagleStat.MouseState = MaterialSkin.MouseState.HOVER;
            this.eagleStat.Name = "eagleStat";
            this.eagleStat.Size = new System.Drawing.Size(95, 19);
            this.eagleStat.TabIndex = 0;
            this.eagleStat.Text = "Not detected";
            this.eagleStat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbEagleStat
            // 
            this.lbEagleStat.AutoSize = true;
            this.lbEagleStat.Depth = 0;
            this.lbEagleStat.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbEagleStat.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbEagleStat.HighEmphasis = true;
            this.lbEagleStat.Location = new System.Drawing.Point(19, 14);
            this.lbEagleStat.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbEagleStat.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbEagleStat.Name = "lbEagleStat";
            this.lbEagleStat.Size = new System.Drawing.Size(44, 17);
            this.lbEagleStat.TabIndex = 2;
            this.lbEagleStat.Text = "EAGLE";
            this.lbEagleStat.UseAccent = true;
            // 
            // tab12v
            // 
            this.tab12v.BackColor = System.Drawing.Color.White;
            this.tab12v.Controls.Add(this.materialCard3);
            this.tab12v.Controls.Add(this.materialCard2);
            this.tab12v.Controls.Add(this.materialCard1);
            this.tab12v.Controls.Add(this.mc12v1);
            this.tab12v.ImageKey = "baseline_electric_bolt_black_36dp.png";
            this.tab12v.Location = new System.Drawing.Point(82, 4);
            this.tab12v.Name = "tab12v";
            this.tab12v.Padding = new System.Windows.Forms.Padding(3);
            this.tab12v.Size = new System.Drawing.Size(288, 286);
            this.tab12v.TabIndex = 1;
            this.tab12v.Text = "12v";
            // 
            // materialCard3
            // 
            this.materialCard3.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.materialCard3.Controls.Add(this.lb12v_A_4);
            this.materialCard3.Controls.Add(this.lb12v_v_4);
            this.materialCard3.Controls.Add(this.lb12vLb4);
            this.materialCard3.Controls.Add(this.materialLabel22);
            this.materialCard3.Controls.Add(this.shapeContainer8);
            this.materialCard3.Depth = 0;
            this.materialCard3.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.materialCard3.Location = new System.Drawing.Point(78, 200);
            this.materialCard3.Margin = new System.Windows.Forms.Padding(70, 10, 10, 10);
            this.materialCard3.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard3.Name = "materialCard3";
            this.materialCard3.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard3.Size = new System.Drawing.Size(282, 42);
            this.materialCard3.TabIndex = 22;
            // 
            // lb12v_A_4
            // 
            this.lb12v_A_4.Depth = 0;
            this.lb12v_A_4.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb12v_A_4.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lb12v_A_4.Location = new System.Drawing.Point(196, 13);
            this.lb12v_A_4.Margin = new System.Windows.Forms.Padding(5);
            this.lb12v_A_4.MouseState = MaterialSkin.MouseState.HOVER;
            this.lb12v_A_4.Name = "lb12v_A_4";
            this.lb12v_A_4.Size = new System.Drawing.Size(43, 19);
            this.lb12v_A_4.TabIndex = 5;
            this.lb12v_A_4.Text = "0.00A";
            this.lb12v_A_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb12v_v_4
            // 
            this.lb12v_v_4.Depth = 0;
            this.lb12v_v_4.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb12v_v_4.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lb12v_v_4.Location = new System.Drawing.Point(143, 13);
            this.lb12v_v_4.Margin = new System.Windows.Forms.Padding(5);
            this.lb12v_v_4.MouseState = MaterialSkin.MouseState.HOVER;
            this.lb12v_v_4.Name = "lb12v_v_4";
            this.lb12v_v_4.Size = new System.Drawing.Size(43, 19);
            this.lb12v_v_4.TabIndex = 4;
            this.lb12v_v_4.Text = "00.0v";
            this.lb12v_v_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb12vLb4
            // 
            this.lb12vLb4.Depth = 0;
            this.lb12vLb4.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb12vLb4.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lb12vLb4.Location = new System.Drawing.Point(38, 13);
            this.lb12vLb4.Margin = new System.Windows.Forms.Padding(5);
            this.lb12vLb4.MouseState = MaterialSkin.MouseState.HOVER;
            this.lb12vLb4.Name = "lb12vLb4";
            this.lb12vLb4.Size = new System.Drawing.Size(95, 19);
            this.lb12vLb4.TabIndex = 0;
            this.lb12vLb4.Text = "Port label";
            this.lb12vLb4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialLabel22
            // 
            this.materialLabel22.AutoSize = true;
            this.materialLabel22.Depth = 0;
            this.materialLabel22.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel22.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.materialLabel22.HighEmphasis = true;
            this.materialLabel22.Location = new System.Drawing.Point(19, 14);
            this.materialLabel22.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialLabel22.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel22.Name = "materialLabel22";
            this.materialLabel22.Size = new System.Drawing.Size(9, 17);
            this.materialLabel22.TabIndex = 2;
            this.materialLabel22.Text = "4";
            this.materialLabel22.UseAccent = true;
            // 
            // materialCard2
            // 
            this.materialCard2.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.materialCard2.Controls.Add(this.lb12v_A_3);
            this.materialCard2.Controls.Add(this.lb12v_v_3);
            this.materialCard2.Controls.Add(this.lb12vLb3);
            this.materialCard2.Controls.Add(this.materialLabel17);
            this.materialCard2.Controls.Add(this.shapeContainer4);
            this.materialCard2.Depth = 0;
            this.materialCard2.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.materialCard2.Location = new System.Drawing.Point(78, 138);
            this.materialCard2.Margin = new System.Windows.Forms.Padding(70, 10, 10, 10);
            this.materialCard2.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard2.Name = "materialCard2";
            this.materialCard2.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard2.Size = new System.Drawing.Size(282, 42);
            this.materialCard2.TabIndex = 22;
            // 
            // lb12v_A_3
            // 
            this.lb12v_A_3.Depth = 0;
            this.lb12v_A_3.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb12v_A_3.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lb12v_A_3.Location = new System.Drawing.Point(196, 13);
            this.lb12v_A_3.Margin = new System.Windows.Forms.Padding(5);
            this.lb12v_A_3.MouseState = MaterialSkin.MouseState.HOVER;
            this.lb12v_A_3.Name = "lb12v_A_3";
            this.lb12v_A_3.Size = new System.Drawing.Size(43, 19);
            this.lb12v_A_3.TabIndex = 5;
            this.lb12v_A_3.Text = "0.00A";
            this.lb12v_A_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb12v_v_3
            // 
            this.lb12v_v_3.Depth = 0;
            this.lb12v_v_3.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb12v_v_3.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lb12v_v_3.Location = new System.Drawing.Point(143, 13);
            this.lb12v_v_3.Margin = new System.Windows.Forms.Padding(5);
            this.lb12v_v_3.MouseState = MaterialSkin.MouseState.HOVER;
            this.lb12v_v_3.Name = "lb12v_v_3";
            this.lb12v_v_3.Size = new System.Drawing.Size(43, 19);
            this.lb12v_v_3.TabIndex = 4;
            this.lb12v_v_3.Text = "00.0v";
            this.lb12v_v_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb12vLb3
            // 
            this.lb12vLb3.Depth = 0;
            this.lb12vLb3.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb12vLb3.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lb12vLb3.Location = new System.Drawing.Point(38, 13);
            this.lb12vLb3.Margin = new System.Windows.Forms.Padding(5);
            this.lb12vLb3.MouseState = MaterialSkin.MouseState.HOVER;
            this.lb12vLb3.Name = "lb12vLb3";
            this.lb12vLb3.Size = new System.Drawing.Size(95, 19);
            this.lb12vLb3.TabIndex = 0;
            this.lb12vLb3.Text = "Port label";
            this.lb12vLb3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialLabel17
            // 
            this.materialLabel17.AutoSize = true;
            this.materialLabel17.Depth = 0;
            this.materialLabel17.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel17.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.materialLabel17.HighEmphasis = true;
            this.materialLabel17.Location = new System.Drawing.Point(19, 14);
            this.materialLabel17.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialLabel17.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel17.Name = "materialLabel17";
            this.materialLabel17.Size = new System.Drawing.Size(9, 17);
            this.materialLabel17.TabIndex = 2;
            this.materialLabel17.Text = "3";
            this.materialLabel17.UseAccent = true;
            // 
            // materialCard1
            // 
            this.materialCard1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.materialCard1.Controls.Add(this.lb12v_A_2);
            this.materialCard1.Controls.Add(this.lb12v_v_2);
            this.materialCard1.Controls.Add(this.lb12vLb2);
            this.materialCard1.Controls.Add(this.materialLabel9);
            this.materialCard1.Controls.Add(this.shapeContainer3);
            this.materialCard1.Depth = 0;
            this.materialCard1.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.materialCard1.Location = new System.Drawing.Point(78, 76);
            this.materialCard1.Margin = new System.Windows.Forms.Padding(70, 10, 10, 10);
            this.materialCard1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard1.Size = new System.Drawing.Size(282, 42);
            this.materialCard1.TabIndex = 22;
            // 
            // lb12v_A_2
            // 
            this.lb12v_A_2.Depth = 0;
            this.lb12v_A_2.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb12v_A_2.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lb12v_A_2.Location = new System.Drawing.Point(196, 13);
            this.lb12v_A_2.Margin = new System.Windows.Forms.Padding(5);
            this.lb12v_A_2.MouseState = MaterialSkin.MouseState.HOVER;
            this.lb12v_A_2.Name = "lb12v_A_2";
            this.lb12v_A_2.Size = new System.Drawing.Size(43, 19);
            this.lb12v_A_2.TabIndex = 5;
            this.lb12v_A_2.Text = "0.00A";
            this.lb12v_A_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb12v_v_2
            // 
            this.lb12v_v_2.Depth = 0;
            this.lb12v_v_2.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb12v_v_2.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lb12v_v_2.Location = new System.Drawing.Point(143, 13);
            this.lb12v_v_2.Margin = new System.Windows.Forms.Padding(5);
            this.lb12v_v_2.MouseState = MaterialSkin.MouseState.HOVER;
            this.lb12v_v_2.Name = "lb12v_v_2";
            this.lb12v_v_2.Size = new System.Drawing.Size(43, 19);
            this.lb12v_v_2.TabIndex = 4;
            this.lb12v_v_2.Text = "00.0v";
            this.lb12v_v_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb12vLb2
            // 
            this.lb12vLb2.Depth = 0;
            this.lb12vLb2.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb12vLb2.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lb12vLb2.Location = new System.Drawing.Point(38, 13);
            this.lb12vLb2.Margin = new System.Windows.Forms.Padding(5);
            this.lb12vLb2.MouseState = MaterialSkin.MouseState.HOVER;
            this.lb12vLb2.Name = "lb12vLb2";
            this.lb12vLb2.Size = new System.Drawing.Size(95, 19);
            this.lb12vLb2.TabIndex = 0;
            this.lb12vLb2.Text = "Port label";
            this.lb12vLb2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialLabel9
            // 
            this.materialLabel9.AutoSize = true;
            this.materialLabel9.Depth = 0;
            this.materialLabel9.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel9.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.materialLabel9.HighEmphasis = true;
            this.materialLabel9.Location = new System.Drawing.Point(19, 14);
            this.materialLabel9.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialLabel9.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel9.Name = "materialLabel9";
            this.materialLabel9.Size = new System.Drawing.Size(9, 17);
            this.materialLabel9.TabIndex = 2;
            this.materialLabel9.Text = "2";
            this.materialLabel9.UseAccent = true;
            // 
            // mc12v1
            // 
            this.mc12v1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.mc12v1.Controls.Add(this.lb12v_A_1);
            this.mc12v1.Controls.Add(this.lb12v_v_1);
            this.mc12v1.Controls.Add(this.lb12vLb1);
            this.mc12v1.Controls.Add(this.lb12vNum1);
            this.mc12v1.Controls.Add(this.shapeContainer1);
            this.mc12v1.Depth = 0;
            this.mc12v1.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.mc12v1.Location = new System.Drawing.Point(78, 14);
            this.mc12v1.Margin = new System.Windows.Forms.Padding(70, 10, 10, 10);
            this.mc12v1.MouseState = MaterialSkin.MouseState.HOVER;
            this.mc12v1.Name = "mc12v1";
            this.mc12v1.Padding = new System.Windows.Forms.Padding(14);
            this.mc12v1.Size = new System.Drawing.Size(282, 42);
            this.mc12v1.TabIndex = 21;
            // 
            // lb12v_A_1
            // 
            this.lb12v_A_1.Depth = 0;
            this.lb12v_A_1.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb12v_A_1.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lb12v_A_1.Location = new System.Drawing.Point(196, 13);
            this.lb12v_A_1.Margin = new System.Windows.Forms.Padding(5);
            this.lb12v_A_1.MouseState = MaterialSkin.MouseState.HOVER;
            this.lb12v_A_1.Name = "lb12v_A_1";
            this.lb12v_A_1.Size = new System.Drawing.Size(43, 19);
            this.lb12v_A_1.TabIndex = 5;
            this.lb12v_A_1.Text = "0.00A";
            this.lb12v_A_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb12v_v_1
            // 
            this.lb12v_v_1.Depth = 0;
            this.lb12v_v_1.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb12v_v_1.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lb12v_v_1.Location = new System.Drawing.Point(143, 13);
            this.lb12v_v_1.Margin = new System.Windows.Forms.Padding(5);
            this.lb12v_v_1.MouseState = MaterialSkin.MouseState.HOVER;
            this.lb12v_v_1.Name = "lb12v_v_1";
            this.lb12v_v_1.Size = new System.Drawing.Size(43, 19);
            this.lb12v_v_1.TabIndex = 4;
            this.lb12v_v_1.Text = "00.0v";
            this.lb12v_v_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb12vLb1
            // 
            this.lb12vLb1.Depth = 0;
            this.lb12vLb1.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb12vLb1.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lb12vLb1.Location = new System.Drawing.Point(38, 13);
            this.lb12vLb1.Margin = new System.Windows.Forms.Padding(5);
            this.lb12vLb1.MouseState = MaterialSkin.MouseState.HOVER;
            this.lb12vLb1.Name = "lb12vLb1";
            this.lb12vLb1.Size = new System.Drawing.Size(95, 19);
            this.lb12vLb1.TabIndex = 0;
            this.lb12vLb1.Text = "Port label";
            this.lb12vLb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb12vNum1
            // 
            this.lb12vNum1.AutoSize = true;
            this.lb12vNum1.Depth = 0;
            this.lb12vNum1.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb12vNum1.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lb12vNum1.HighEmphasis = true;
            this.lb12vNum1.Location = new System.Drawing.Point(19, 14);
            this.lb12vNum1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lb12vNum1.MouseState = MaterialSkin.MouseState.HOVER;
            this.lb12vNum1.Name = "lb12vNum1";
            this.lb12vNum1.Size = new System.Drawing.Size(9, 17);
            this.lb12vNum1.TabIndex = 2;
            this.lb12vNum1.Text = "1";
            this.lb12vNum1.UseAccent = true;
            // 
            // tabRca
            // 
            this.tabRca.BackColor = System.Drawing.Color.White;
            this.tabRca.Controls.Add(this.materialCard4);
            this.tabRca.Controls.Add(this.materialCard14);
            this.tabRca.Controls.Add(this.materialCard13);
            this.tabRca.ImageKey = "baseline_settings_input_component_black_36dp.png";
            this.tabRca.Location = new System.Drawing.Point(82, 4);
            this.tabRca.Name = "tabRca";
            this.tabRca.Size = new System.Drawing.Size(288, 286);
            this.tabRca.TabIndex = 2;
            this.tabRca.Text = "RCA";
            // 
            // materialCard4
            // 
            this.materialCard4.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.materialCard4.Controls.Add(this.lbRca_A_7);
            this.materialCard4.Controls.Add(this.lbRca_v_7);
            this.materialCard4.Controls.Add(this.lbRcaLb7);
            this.materialCard4.Controls.Add(this.materialLabel24);
            this.materialCard4.Controls.Add(this.shapeContainer5);
            this.materialCard4.Depth = 0;
            this.materialCard4.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.materialCard4.Location = new System.Drawing.Point(78, 138);
            this.materialCard4.Margin = new System.Windows.Forms.Padding(70, 10, 10, 10);
            this.materialCard4.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard4.Name = "materialCard4";
            this.materialCard4.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard4.Size = new System.Drawing.Size(282, 42);
            this.materialCard4.TabIndex = 26;
            // 
            // lbRca_A_7
            // 
            this.lbRca_A_7.Depth = 0;
            this.lbRca_A_7.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbRca_A_7.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbRca_A_7.Location = new System.Drawing.Point(196, 13);
            this.lbRca_A_7.Margin = new System.Windows.Forms.Padding(5);
            this.lbRca_A_7.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbRca_A_7.Name = "lbRca_A_7";
            this.lbRca_A_7.Size = new System.Drawing.Size(43, 19);
            this.lbRca_A_7.TabIndex = 5;
            this.lbRca_A_7.Text = "0.00A";
            this.lbRca_A_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbRca_v_7
            // 
            this.lbRca_v_7.Depth = 0;
            this.lbRca_v_7.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbRca_v_7.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbRca_v_7.Location = new System.Drawing.Point(143, 13);
            this.lbRca_v_7.Margin = new System.Windows.Forms.Padding(5);
            this.lbRca_v_7.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbRca_v_7.Name = "lbRca_v_7";
            this.lbRca_v_7.Size = new System.Drawing.Size(43, 19);
            this.lbRca_v_7.TabIndex = 4;
            this.lbRca_v_7.Text = "00.0v";
            this.lbRca_v_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbRcaLb7
            // 
            this.lbRcaLb7.Depth = 0;
            this.lbRcaLb7.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbRcaLb7.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbRcaLb7.Location = new System.Drawing.Point(38, 13);
            this.lbRcaLb7.Margin = new System.Windows.Forms.Padding(5);
            this.lbRcaLb7.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbRcaLb7.Name = "lbRcaLb7";
            this.lbRcaLb7.Size = new System.Drawing.Size(95, 19);
            this.lbRcaLb7.TabIndex = 0;
            this.lbRcaLb7.Text = "Port label";
            this.lbRcaLb7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialLabel24
            // 
            this.materialLabel24.AutoSize = true;
            this.materialLabel24.Depth = 0;
            this.materialLabel24.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel24.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.materialLabel24.HighEmphasis = true;
            this.materialLabel24.Location = new System.Drawing.Point(19, 14);
            this.materialLabel24.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialLabel24.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel24.Name = "materialLabel24";
            this.materialLabel24.Size = new System.Drawing.Size(9, 17);
            this.materialLabel24.TabIndex = 2;
            this.materialLabel24.Text = "7";
            this.materialLabel24.UseAccent = true;
            // 
            // materialCard14
            // 
            this.materialCard14.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.materialCard14.Controls.Add(this.lbRca_A_6);
            this.materialCard14.Controls.Add(this.lbRca_v_6);
            this.materialCard14.Controls.Add(this.lbRcaLb6);
            this.materialCard14.Controls.Add(this.materialLabel19);
            this.materialCard14.Controls.Add(this.shapeContainer14);
            this.materialCard14.Depth = 0;
            this.materialCard14.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.materialCard14.Location = new System.Drawing.Point(78, 76);
            this.materialCard14.Margin = new System.Windows.Forms.Padding(70, 10, 10, 10);
            this.materialCard14.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard14.Name = "materialCard14";
            this.materialCard14.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard14.Size = new System.Drawing.Size(282, 42);
            this.materialCard14.TabIndex = 25;
            // 
            // lbRca_A_6
            // 
            this.lbRca_A_6.Depth = 0;
            this.lbRca_A_6.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbRca_A_6.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbRca_A_6.Location = new System.Drawing.Point(196, 13);
            this.lbRca_A_6.Margin = new System.Windows.Forms.Padding(5);
            this.lbRca_A_6.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbRca_A_6.Name = "lbRca_A_6";
            this.lbRca_A_6.Size = new System.Drawing.Size(43, 19);
            this.lbRca_A_6.TabIndex = 5;
            this.lbRca_A_6.Text = "0.00A";
            this.lbRca_A_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbRca_v_6
            // 
            this.lbRca_v_6.Depth = 0;
            this.lbRca_v_6.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbRca_v_6.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbRca_v_6.Location = new System.Drawing.Point(143, 13);
            this.lbRca_v_6.Margin = new System.Windows.Forms.Padding(5);
            this.lbRca_v_6.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbRca_v_6.Name = "lbRca_v_6";
            this.lbRca_v_6.Size = new System.Drawing.Size(43, 19);
            this.lbRca_v_6.TabIndex = 4;
            this.lbRca_v_6.Text = "00.0v";
            this.lbRca_v_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbRcaLb6
            // 
            this.lbRcaLb6.Depth = 0;
            this.lbRcaLb6.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbRcaLb6.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbRcaLb6.Location = new System.Drawing.Point(38, 13);
            this.lbRcaLb6.Margin = new System.Windows.Forms.Padding(5);
            this.lbRcaLb6.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbRcaLb6.Name = "lbRcaLb6";
            this.lbRcaLb6.Size = new System.Drawing.Size(95, 19);
            this.lbRcaLb6.TabIndex = 0;
            this.lbRcaLb6.Text = "Port label";
            this.lbRcaLb6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialLabel19
            // 
            this.materialLabel19.AutoSize = true;
            this.materialLabel19.Depth = 0;
            this.materialLabel19.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel19.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.materialLabel19.HighEmphasis = true;
            this.materialLabel19.Location = new System.Drawing.Point(19, 14);
            this.materialLabel19.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialLabel19.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel19.Name = "materialLabel19";
            this.materialLabel19.Size = new System.Drawing.Size(9, 17);
            this.materialLabel19.TabIndex = 2;
            this.materialLabel19.Text = "6";
            this.materialLabel19.UseAccent = true;
            // 
            // materialCard13
            // 
            this.materialCard13.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.materialCard13.Controls.Add(this.lbRca_A_5);
            this.materialCard13.Controls.Add(this.lbRca_v_5);
            this.materialCard13.Controls.Add(this.lbRcaLb5);
            this.materialCard13.Controls.Add(this.materialLabel7);
            this.materialCard13.Controls.Add(this.shapeContainer13);
            this.materialCard13.Depth = 0;
            this.materialCard13.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.materialCard13.Location = new System.Drawing.Point(78, 14);
            this.materialCard13.Margin = new System.Windows.Forms.Padding(70, 10, 10, 10);
            this.materialCard13.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard13.Name = "materialCard13";
            this.materialCard13.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard13.Size = new System.Drawing.Size(282, 42);
            this.materialCard13.TabIndex = 24;
            // 
            // lbRca_A_5
            // 
            this.lbRca_A_5.Depth = 0;
            this.lbRca_A_5.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbRca_A_5.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbRca_A_5.Location = new System.Drawing.Point(196, 13);
            this.lbRca_A_5.Margin = new System.Windows.Forms.Padding(5);
            this.lbRca_A_5.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbRca_A_5.Name = "lbRca_A_5";
            this.lbRca_A_5.Size = new System.Drawing.Size(43, 19);
            this.lbRca_A_5.TabIndex = 5;
            this.lbRca_A_5.Text = "0.00A";
            this.lbRca_A_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbRca_v_5
            // 
            this.lbRca_v_5.Depth = 0;
            this.lbRca_v_5.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbRca_v_5.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbRca_v_5.Location = new System.Drawing.Point(143, 13);
            this.lbRca_v_5.Margin = new System.Windows.Forms.Padding(5);
            this.lbRca_v_5.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbRca_v_5.Name = "lbRca_v_5";
            this.lbRca_v_5.Size = new System.Drawing.Size(43, 19);
            this.lbRca_v_5.TabIndex = 4;
            this.lbRca_v_5.Text = "00.0v";
            this.lbRca_v_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbRcaLb5
            // 
            this.lbRcaLb5.Depth = 0;
            this.lbRcaLb5.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbRcaLb5.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbRcaLb5.Location = new System.Drawing.Point(38, 13);
            this.lbRcaLb5.Margin = new System.Windows.Forms.Padding(5);
            this.lbRcaLb5.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbRcaLb5.Name = "lbRcaLb5";
            this.lbRcaLb5.Size = new System.Drawing.Size(95, 19);
            this.lbRcaLb5.TabIndex = 0;
            this.lbRcaLb5.Text = "Port label";
            this.lbRcaLb5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialLabel7
            // 
            this.materialLabel7.AutoSize = true;
            this.materialLabel7.Depth = 0;
            this.materialLabel7.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel7.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.materialLabel7.HighEmphasis = true;
            this.materialLabel7.Location = new System.Drawing.Point(19, 14);
            this.materialLabel7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialLabel7.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel7.Name = "materialLabel7";
            this.materialLabel7.Size = new System.Drawing.Size(9, 17);
            this.materialLabel7.TabIndex = 2;
            this.materialLabel7.Text = "5";
            this.materialLabel7.UseAccent = true;
            // 
            // tabUsb
            // 
            this.tabUsb.BackColor = System.Drawing.Color.White;
            this.tabUsb.Controls.Add(this.materialCard8);
            this.tabUsb.Controls.Add(this.materialCard7);
            this.tabUsb.Controls.Add(this.materialCard6);
            this.tabUsb.Controls.Add(this.materialCard5);
            this.tabUsb.ImageKey = "baseline_usb_black_36dp.png";
            this.tabUsb.Location = new System.Drawing.Point(82, 4);
            this.tabUsb.Name = "tabUsb";
            this.tabUsb.Size = new System.Drawing.Size(288, 286);
            this.tabUsb.TabIndex = 3;
            this.tabUsb.Text = "USB";
            // 
            // materialCard8
            // 
            this.materialCard8.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.materialCard8.Controls.Add(this.lbUsb_A_D);
            this.materialCard8.Controls.Add(this.lbUsb_v_D);
            this.materialCard8.Controls.Add(this.lbUsbLbD);
            this.materialCard8.Controls.Add(this.materialLabel25);
            this.materialCard8.Controls.Add(this.shapeContainer10);
            this.materialCard8.Depth = 0;
            this.materialCard8.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.materialCard8.Location = new System.Drawing.Point(78, 200);
            this.materialCard8.Margin = new System.Windows.Forms.Padding(70, 10, 10, 10);
            this.materialCard8.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard8.Name = "materialCard8";
            this.materialCard8.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard8.Size = new System.Drawing.Size(282, 42);
            this.materialCard8.TabIndex = 26;
            // 
            // lbUsb_A_D
            // 
            this.lbUsb_A_D.Depth = 0;
            this.lbUsb_A_D.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbUsb_A_D.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbUsb_A_D.Location = new System.Drawing.Point(196, 13);
            this.lbUsb_A_D.Margin = new System.Windows.Forms.Padding(5);
            this.lbUsb_A_D.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbUsb_A_D.Name = "lbUsb_A_D";
            this.lbUsb_A_D.Size = new System.Drawing.Size(43, 19);
            this.lbUsb_A_D.TabIndex = 5;
            this.lbUsb_A_D.Text = "0.00A";
            this.lbUsb_A_D.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbUsb_v_D
            // 
            this.lbUsb_v_D.Depth = 0;
            this.lbUsb_v_D.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbUsb_v_D.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbUsb_v_D.Location = new System.Drawing.Point(143, 13);
            this.lbUsb_v_D.Margin = new System.Windows.Forms.Padding(5);
            this.lbUsb_v_D.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbUsb_v_D.Name = "lbUsb_v_D";
            this.lbUsb_v_D.Size = new System.Drawing.Size(43, 19);
            this.lbUsb_v_D.TabIndex = 4;
            this.lbUsb_v_D.Text = "00.0v";
            this.lbUsb_v_D.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbUsbLbD
            // 
            this.lbUsbLbD.Depth = 0;
            this.lbUsbLbD.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbUsbLbD.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbUsbLbD.Location = new System.Drawing.Point(38, 13);
            this.lbUsbLbD.Margin = new System.Windows.Forms.Padding(5);
            this.lbUsbLbD.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbUsbLbD.Name = "lbUsbLbD";
            this.lbUsbLbD.Size = new System.Drawing.Size(95, 19);
            this.lbUsbLbD.TabIndex = 0;
            this.lbUsbLbD.Text = "Port label";
            this.lbUsbLbD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialLabel25
            // 
            this.materialLabel25.AutoSize = true;
            this.materialLabel25.Depth = 0;
            this.materialLabel25.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel25.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.materialLabel25.HighEmphasis = true;
            this.materialLabel25.Location = new System.Drawing.Point(19, 14);
            this.materialLabel25.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialLabel25.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel25.Name = "materialLabel25";
            this.materialLabel25.Size = new System.Drawing.Size(10, 17);
            this.materialLabel25.TabIndex = 2;
            this.materialLabel25.Text = "D";
            this.materialLabel25.UseAccent = true;
            // 
            // materialCard7
            // 
            this.materialCard7.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.materialCard7.Controls.Add(this.lbUsb_A_C);
            this.materialCard7.Controls.Add(this.lbUsb_v_C);
            this.materialCard7.Controls.Add(this.lbUsbLbC);
            this.materialCard7.Controls.Add(this.materialLabel18);
            this.materialCard7.Controls.Add(this.shapeContainer9);
            this.materialCard7.Depth = 0;
            this.materialCard7.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.materialCard7.Location = new System.Drawing.Point(78, 138);
            this.materialCard7.Margin = new System.Windows.Forms.Padding(70, 10, 10, 10);
            this.materialCard7.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard7.Name = "materialCard7";
            this.materialCard7.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard7.Size = new System.Drawing.Size(282, 42);
            this.materialCard7.TabIndex = 27;
            // 
            // lbUsb_A_C
            // 
            this.lbUsb_A_C.Depth = 0;
            this.lbUsb_A_C.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbUsb_A_C.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbUsb_A_C.Location = new System.Drawing.Point(196, 13);
            this.lbUsb_A_C.Margin = new System.Windows.Forms.Padding(5);
            this.lbUsb_A_C.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbUsb_A_C.Name = "lbUsb_A_C";
            this.lbUsb_A_C.Size = new System.Drawing.Size(43, 19);
            this.lbUsb_A_C.TabIndex = 5;
            this.lbUsb_A_C.Text = "0.00A";
            this.lbUsb_A_C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbUsb_v_C
            // 
            this.lbUsb_v_C.Depth = 0;
            this.lbUsb_v_C.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbUsb_v_C.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbUsb_v_C.Location = new System.Drawing.Point(143, 13);
            this.lbUsb_v_C.Margin = new System.Windows.Forms.Padding(5);
            this.lbUsb_v_C.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbUsb_v_C.Name = "lbUsb_v_C";
            this.lbUsb_v_C.Size = new System.Drawing.Size(43, 19);
            this.lbUsb_v_C.TabIndex = 4;
            this.lbUsb_v_C.Text = "00.0v";
            this.lbUsb_v_C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbUsbLbC
            // 
            this.lbUsbLbC.Depth = 0;
            this.lbUsbLbC.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbUsbLbC.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbUsbLbC.Location = new System.Drawing.Point(38, 13);
            this.lbUsbLbC.Margin = new System.Windows.Forms.Padding(5);
            this.lbUsbLbC.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbUsbLbC.Name = "lbUsbLbC";
            this.lbUsbLbC.Size = new System.Drawing.Size(95, 19);
            this.lbUsbLbC.TabIndex = 0;
            this.lbUsbLbC.Text = "Port label";
            this.lbUsbLbC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialLabel18
            // 
            this.materialLabel18.AutoSize = true;
            this.materialLabel18.Depth = 0;
            this.materialLabel18.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel18.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.materialLabel18.HighEmphasis = true;
            this.materialLabel18.Location = new System.Drawing.Point(19, 14);
            this.materialLabel18.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialLabel18.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel18.Name = "materialLabel18";
            this.materialLabel18.Size = new System.Drawing.Size(10, 17);
            this.materialLabel18.TabIndex = 2;
            this.materialLabel18.Text = "C";
            this.materialLabel18.UseAccent = true;
            // 
            // materialCard6
            // 
            this.materialCard6.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.materialCard6.Controls.Add(this.lbUsb_A_B);
            this.materialCard6.Controls.Add(this.lbUsb_v_B);
            this.materialCard6.Controls.Add(this.lbUsbLbB);
            this.materialCard6.Controls.Add(this.materialLabel13);
            this.materialCard6.Controls.Add(this.shapeContainer7);
            this.materialCard6.Depth = 0;
            this.materialCard6.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.materialCard6.Location = new System.Drawing.Point(78, 76);
            this.materialCard6.Margin = new System.Windows.Forms.Padding(70, 10, 10, 10);
            this.materialCard6.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard6.Name = "materialCard6";
            this.materialCard6.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard6.Size = new System.Drawing.Size(282, 42);
            this.materialCard6.TabIndex = 26;
            // 
            // lbUsb_A_B
            // 
            this.lbUsb_A_B.Depth = 0;
            this.lbUsb_A_B.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbUsb_A_B.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbUsb_A_B.Location = new System.Drawing.Point(196, 13);
            this.lbUsb_A_B.Margin = new System.Windows.Forms.Padding(5);
            this.lbUsb_A_B.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbUsb_A_B.Name = "lbUsb_A_B";
            this.lbUsb_A_B.Size = new System.Drawing.Size(43, 19);
            this.lbUsb_A_B.TabIndex = 5;
            this.lbUsb_A_B.Text = "0.00A";
            this.lbUsb_A_B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbUsb_v_B
            // 
            this.lbUsb_v_B.Depth = 0;
            this.lbUsb_v_B.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbUsb_v_B.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbUsb_v_B.Location = new System.Drawing.Point(143, 13);
            this.lbUsb_v_B.Margin = new System.Windows.Forms.Padding(5);
            this.lbUsb_v_B.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbUsb_v_B.Name = "lbUsb_v_B";
            this.lbUsb_v_B.Size = new System.Drawing.Size(43, 19);
            this.lbUsb_v_B.TabIndex = 4;
            this.lbUsb_v_B.Text = "00.0v";
            this.lbUsb_v_B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbUsbLbB
            // 
            this.lbUsbLbB.Depth = 0;
            this.lbUsbLbB.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbUsbLbB.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbUsbLbB.Location = new System.Drawing.Point(38, 13);
            this.lbUsbLbB.Margin = new System.Windows.Forms.Padding(5);
            this.lbUsbLbB.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbUsbLbB.Name = "lbUsbLbB";
            this.lbUsbLbB.Size = new System.Drawing.Size(95, 19);
            this.lbUsbLbB.TabIndex = 0;
            this.lbUsbLbB.Text = "Port label";
            this.lbUsbLbB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialLabel13
            // 
            this.materialLabel13.AutoSize = true;
            this.materialLabel13.Depth = 0;
            this.materialLabel13.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel13.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.materialLabel13.HighEmphasis = true;
            this.materialLabel13.Location = new System.Drawing.Point(19, 14);
            this.materialLabel13.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialLabel13.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel13.Name = "materialLabel13";
            this.materialLabel13.Size = new System.Drawing.Size(10, 17);
            this.materialLabel13.TabIndex = 2;
            this.materialLabel13.Text = "B";
            this.materialLabel13.UseAccent = true;
            // 
            // materialCard5
            // 
            this.materialCard5.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.materialCard5.Controls.Add(this.lbUsb_A_A);
            this.materialCard5.Controls.Add(this.lbUsb_v_A);
            this.materialCard5.Controls.Add(this.lbUsbLbA);
            this.materialCard5.Controls.Add(this.materialLabel8);
            this.materialCard5.Controls.Add(this.shapeContainer6);
            this.materialCard5.Depth = 0;
            this.materialCard5.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.materialCard5.Location = new System.Drawing.Point(78, 14);
            this.materialCard5.Margin = new System.Windows.Forms.Padding(70, 10, 10, 10);
            this.materialCard5.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard5.Name = "materialCard5";
            this.materialCard5.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard5.Size = new System.Drawing.Size(282, 42);
            this.materialCard5.TabIndex = 25;
            // 
            // lbUsb_A_A
            // 
            this.lbUsb_A_A.Depth = 0;
            this.lbUsb_A_A.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbUsb_A_A.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbUsb_A_A.Location = new System.Drawing.Point(196, 13);
            this.lbUsb_A_A.Margin = new System.Windows.Forms.Padding(5);
            this.lbUsb_A_A.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbUsb_A_A.Name = "lbUsb_A_A";
            this.lbUsb_A_A.Size = new System.Drawing.Size(43, 19);
            this.lbUsb_A_A.TabIndex = 5;
            this.lbUsb_A_A.Text = "0.00A";
            this.lbUsb_A_A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbUsb_v_A
            // 
            this.lbUsb_v_A.Depth = 0;
            this.lbUsb_v_A.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbUsb_v_A.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbUsb_v_A.Location = new System.Drawing.Point(143, 13);
            this.lbUsb_v_A.Margin = new System.Windows.Forms.Padding(5);
            this.lbUsb_v_A.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbUsb_v_A.Name = "lbUsb_v_A";
            this.lbUsb_v_A.Size = new System.Drawing.Size(43, 19);
            this.lbUsb_v_A.TabIndex = 4;
            this.lbUsb_v_A.Text = "00.0v";
            this.lbUsb_v_A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbUsbLbA
            // 
            this.lbUsbLbA.Depth = 0;
            this.lbUsbLbA.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbUsbLbA.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.lbUsbLbA.Location = new System.Drawing.Point(38, 13);
            this.lbUsbLbA.Margin = new System.Windows.Forms.Padding(5);
            this.lbUsbLbA.MouseState = MaterialSkin.MouseState.HOVER;
            this.lbUsbLbA.Name = "lbUsbLbA";
            this.lbUsbLbA.Size = new System.Drawing.Size(95, 19);
            this.lbUsbLbA.TabIndex = 0;
            this.lbUsbLbA.Text = "Port label";
            this.lbUsbLbA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialLabel8
            // 
            this.materialLabel8.AutoSize = true;
            this.materialLabel8.Depth = 0;
            this.materialLabel8.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel8.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.materialLabel8.HighEmphasis = true;
            this.materialLabel8.Location = new System.Drawing.Point(19, 14);
            this.materialLabel8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialLabel8.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel8.Name = "materialLabel8";
            this.materialLabel8.Size = new System.Drawing.Size(10, 17);
            this.materialLabel8.TabIndex = 2;
            this.materialLabel8.Text = "A";
            this.materialLabel8.UseAccent = true;
            // 
            // tabAdv
            // 
            this.tabAdv.BackColor = System.Drawing.Color.White;
            this.tabAdv.Controls.Add(this.swCustomWs);
            this.tabAdv.Controls.Add(this.materialTextBox24);
            this.tabAdv.Controls.Add(this.materialCard12);
            this.tabAdv.Controls.Add(this.materialCard11);
            this.tabAdv.ImageKey = "baseline_settings_black_36dp.png";
            this.tabAdv.Location = new System.Drawing.Point(82, 4);
            this.tabAdv.Name = "tabAdv";
            this.tabAdv.Size = new System.Drawing.Size(283, 286);
            this.tabAdv.TabIndex = 4;
            this.tabAdv.Text = "Advanced";
            // 
            // swCustomWs
            // 
            this.swCustomWs.AutoSize = true;
            this.swCustomWs.Checked = global::ASCOM.EagleSwitch.Properties.Settings.Default.useCustomWs;
            this.swCustomWs.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ASCOM.EagleSwitch.Properties.Settings.Default, "useCustomWs", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.swCustomWs.Depth = 0;
            this.swCustomWs.Location = new System.Drawing.Point(292, 248);
            this.swCustomWs.Margin = new System.Windows.Forms.Padding(0);
            this.swCustomWs.MouseLocation = new System.Drawing.Point(-1, -1);
            this.swCustomWs.MouseState = MaterialSkin.MouseState.HOVER;
            this.swCustomWs.Name = "swCustomWs";
            this.swCustomWs.Ripple = true;
            this.swCustomWs.Size = new System.Drawing.Size(133, 37);
            this.swCustomWs.TabIndex = 25;
            this.swCustomWs.Text = "customWs";
            this.swCustomWs.UseVisualStyleBackColor = true;
            this.swCustomWs.Visible = false;
            // 
            // materialTextBox24
            // 
            this.materialTextBox24.AnimateReadOnly = false;
            this.materialTextBox24.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.materialTextBox24.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.materialTextBox24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.materialTextBox24.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.materialTextBox24.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::ASCOM.EagleSwitch.Properties.Settings.Default, "customEagleUrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.materialTextBox24.Depth = 0;
            this.materialTextBox24.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.materialTextBox24.HideSelection = true;
            this.materialTextBox24.LeadingIcon = null;
            this.materialTextBox24.Location = new System.Drawing.Point(118, 247);
            this.materialTextBox24.MaxLength = 32767;
            this.materialTextBox24.MouseState = MaterialSkin.MouseState.OUT;
            this.materialTextBox24.Name = "materialTextBox24";
            this.materialTextBox24.PasswordChar = '\0';
            this.materialTextBox24.PrefixSuffixText = null;
            this.materialTextBox24.ReadOnly = false;
            this.materialTextBox24.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.materialTextBox24.SelectedText = "";
            this.materialTextBox24.SelectionLength = 0;
            this.materialTextBox24.SelectionStart = 0;
            this.materialTextBox24.ShortcutsEnabled = true;
            this.materialTextBox24.Size = new System.Drawing.Size(185, 36);
            this.materialTextBox24.TabIndex = 26;
            this.materialTextBox24.TabStop = false;
            this.materialTextBox24.Text = global::ASCOM.EagleSwitch.Properties.Settings.Default.customEagleUrl;
            this.materialTextBox24.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.materialTextBox24.TrailingIcon = null;
            this.materialTextBox24.UseSystemPasswordChar = false;
            this.materialTextBox24.UseTallSize = false;
            this.materialTextBox24.Visible = false;
            // 
            // materialCard12
            // 
            this.materialCard12.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.materialCard12.Controls.Add(this.materialTextBox23);
            this.materialCard12.Controls.Add(this.materialLabel5);
            this.materialCard12.Controls.Add(this.materialTextBox22);
            this.materialCard12.Controls.Add(this.materialLabel3);
            this.materialCard12.Controls.Add(this.materialTextBox21);
            this.materialCard12.Controls.Add(this.materialLabel1);
            this.materialCard12.Depth = 0;
            this.materialCard12.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.materialCard12.Location = new System.Drawing.Point(118, 96);
            this.materialCard12.Margin = new System.Windows.Forms.Padding(5);
            this.materialCard12.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard12.Name = "materialCard12";
            this.materialCard12.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard12.Size = new System.Drawing.Size(195, 149);
            this.materialCard12.TabIndex = 24;
            // 
            // materialTextBox23
            // 
            this.materialTextBox23.AnimateReadOnly = false;
            this.materialTextBox23.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.materialTextBox23.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.materialTextBox23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.materialTextBox23.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.materialTextBox23.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::ASCOM.EagleSwitch.Properties.Settings.Default, "RCA7Volts", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.materialTextBox23.Depth = 0;
            this.materialTextBox23.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.materialTextBox23.HideSelection = true;
            this.materialTextBox23.LeadingIcon = null;
            this.materialTextBox23.Location = new System.Drawing.Point(113, 97);
            this.materialTextBox23.MaxLength = 32767;
            this.materialTextBox23.MouseState = MaterialSkin.MouseState.OUT;
            this.materialTextBox23.Name = "materialTextBox23";
            this.materialTextBox23.PasswordChar = '\0';
            this.materialTextBox23.PrefixSuffixText = null;
            this.materialTextBox23.ReadOnly = false;
            this.materialTextBox23.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.materialTextBox23.SelectedText = "";
            this.materialTextBox23.SelectionLength = 0;
            this.materialTextBox23.SelectionStart = 0;
            this.materialTextBox23.ShortcutsEnabled = true;
            this.materialTextBox23.Size = new System.Drawing.Size(65, 36);
            this.materialTextBox23.TabIndex = 8;
            this.materialTextBox23.TabStop = false;
            this.materialTextBox23.Text = global::ASCOM.EagleSwitch.Properties.Settings.Default.RCA7Volts;
            this.materialTextBox23.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.materialTextBox23.TrailingIcon = null;
            this.materialTextBox23.UseSystemPasswordChar = false;
            this.materialTextBox23.UseTallSize = false;
            // 
            // materialLabel5
            // 
            this.materialLabel5.AutoSize = true;
            this.materialLabel5.Depth = 0;
            this.materialLabel5.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel5.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.materialLabel5.HighEmphasis = true;
            this.materialLabel5.Location = new System.Drawing.Point(18, 111);
            this.materialLabel5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialLabel5.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Size = new System.Drawing.Size(87, 17);
            this.materialLabel5.TabIndex = 7;
            this.materialLabel5.Text = "RCA7 voltage";
            this.materialLabel5.UseAccent = true;
            // 
            // materialTextBox22
            // 
            this.materialTextBox22.AnimateReadOnly = false;
            this.materialTextBox22.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.materialTextBox22.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.materialTextBox22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.materialTextBox22.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.materialTextBox22.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::ASCOM.EagleSwitch.Properties.Settings.Default, "RCA6Volts", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.materialTextBox22.Depth = 0;
            this.materialTextBox22.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.materialTextBox22.HideSelection = true;
            this.materialTextBox22.LeadingIcon = null;
            this.materialTextBox22.Location = new System.Drawing.Point(113, 55);
            this.materialTextBox22.MaxLength = 32767;
            this.materialTextBox22.MouseState = MaterialSkin.MouseState.OUT;
            this.materialTextBox22.Name = "materialTextBox22";
            this.materialTextBox22.PasswordChar = '\0';
            this.materialTextBox22.PrefixSuffixText = null;
            this.materialTextBox22.ReadOnly = false;
            this.materialTextBox22.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.materialTextBox22.SelectedText = "";
            this.materialTextBox22.SelectionLength = 0;
            this.materialTextBox22.SelectionStart = 0;
            this.materialTextBox22.ShortcutsEnabled = true;
            this.materialTextBox22.Size = new System.Drawing.Size(65, 36);
            this.materialTextBox22.TabIndex = 6;
            this.materialTextBox22.TabStop = false;
            this.materialTextBox22.Text = global::ASCOM.EagleSwitch.Properties.Settings.Default.RCA6Volts;
            this.materialTextBox22.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.materialTextBox22.TrailingIcon = null;
            this.materialTextBox22.UseSystemPasswordChar = false;
            this.materialTextBox22.UseTallSize = false;
            // 
            // materialLabel3
            // 
            this.materialLabel3.AutoSize = true;
            this.materialLabel3.Depth = 0;
            this.materialLabel3.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel3.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.materialLabel3.HighEmphasis = true;
            this.materialLabel3.Location = new System.Drawing.Point(18, 69);
            this.materialLabel3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialLabel3.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Size = new System.Drawing.Size(87, 17);
            this.materialLabel3.TabIndex = 5;
            this.materialLabel3.Text = "RCA6 voltage";
            this.materialLabel3.UseAccent = true;
            // 
            // materialTextBox21
            // 
            this.materialTextBox21.AnimateReadOnly = false;
            this.materialTextBox21.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.materialTextBox21.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.materialTextBox21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.materialTextBox21.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.materialTextBox21.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::ASCOM.EagleSwitch.Properties.Settings.Default, "RCA5Volts", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.materialTextBox21.Depth = 0;
            this.materialTextBox21.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.materialTextBox21.HideSelection = true;
            this.materialTextBox21.LeadingIcon = null;
            this.materialTextBox21.Location = new System.Drawing.Point(113, 13);
            this.materialTextBox21.MaxLength = 32767;
            this.materialTextBox21.MouseState = MaterialSkin.MouseState.OUT;
            this.materialTextBox21.Name = "materialTextBox21";
            this.materialTextBox21.PasswordChar = '\0';
            this.materialTextBox21.PrefixSuffixText = null;
            this.materialTextBox21.ReadOnly = false;
            this.materialTextBox21.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.materialTextBox21.SelectedText = "";
            this.materialTextBox21.SelectionLength = 0;
            this.materialTextBox21.SelectionStart = 0;
            this.materialTextBox21.ShortcutsEnabled = true;
            this.materialTextBox21.Size = new System.Drawing.Size(65, 36);
            this.materialTextBox21.TabIndex = 4;
            this.materialTextBox21.TabStop = false;
            this.materialTextBox21.Text = global::ASCOM.EagleSwitch.Properties.Settings.Default.RCA5Volts;
            this.materialTextBox21.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.materialTextBox21.TrailingIcon = null;
            this.materialTextBox21.UseSystemPasswordChar = false;
            this.materialTextBox21.UseTallSize = false;
            // 
            // materialLabel1
            // 
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.Depth = 0;
            this.materialLabel1.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel1.FontType = MaterialSkin.MaterialSkinManager.fontType.Button;
            this.materialLabel1.HighEmphasis = true;
            this.materialLabel1.Location = new System.Drawing.Point(18, 27);
            this.materialLabel1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialLabel1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(87, 17);
            this.materialLabel1.TabIndex = 3;
            this.materialLabel1.Text = "RCA5 voltage";
            this.materialLabel1.UseAccent = true;
            // 
            // materialCard11
            // 
            this.materialCard11.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.materialCard11.Controls.Add(this.materialSwitch1);
            this.materialCard11.Depth = 0;
            this.materialCard11.ForeColor = System.Drawing.Color.FromArgb(222, 255, 255, 255);
            this.materialCard11.Location = new System.Drawing.Point(118, 14);
            this.materialCard11.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard11.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard11.Name = "materialCard11";
            this.materialCard11.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard11.Size = new System.Drawing.Size(195, 63);
            this.materialCard11.TabIndex = 23;
            // 
            // materialSwitch1
            // 
            this.materialSwitch1.AutoSize = true;
            this.materialSwitch1.Checked = global::ASCOM.EagleSwitch.Properties.Settings.Default.enTrace;
            this.materialSwitch1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ASCOM.EagleSwitch.Properties.Settings.Default, "enTrace", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.materialSwitch1.Depth = 0;
            this.materialSwitch1.Location = new System.Drawing.Point(14, 14);
            this.materialSwitch1.Margin = new System.Windows.Forms.Padding(0);
            this.materialSwitch1.MouseLocation = new System.Drawing.Point(-1, -1);
            this.materialSwitch1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialSwitch1.Name = "materialSwitch1";
            this.materialSwitch1.Ripple = true;
            this.materialSwitch1.Size = new System.Drawing.Size(155, 37);
            this.materialSwitch1.TabIndex = 22;
            this.materialSwitch1.Text = "Create log file";
            this.materialSwitch1.UseVisualStyleBackColor = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "baseline_electric_bolt_black_36dp.png");
            this.imageList1.Images.SetKeyName(1, "baseline_settings_input_component_black_36dp.png");
            this.imageList1.Images.SetKeyName(2, "baseline_sync_alt_black_36dp.png");
            this.imageList1.Images.SetKeyName(3, "baseline_usb_black_36dp.png");
            this.imageList1.Images.SetKeyName(4, "baseline_settings_black_36dp.png");
            // 
            // ledEagleStat
            // 
            this.ledEagleStat.BorderColor = System.Drawing.Color.Transparent;
            this.ledEagleStat.FillColor = System.Drawing.Color.Red;
            this.ledEagleStat.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.ledEagleStat.Location = new System.Drawing.Point(168, -1);
            this.ledEagleStat.Name = "ledEagleStat";
            this.ledEagleStat.SelectionColor = System.Drawing.Color.Red;
            this.ledEagleStat.Size = new System.Drawing.Size(15, 15);
            // 
            // led12v4
            // 
            this.led12v4.BorderColor = System.Drawing.Color.Transparent;
            this.led12v4.FillColor = System.Drawing.Color.Red;
            this.led12v4.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.led12v4.Location = new System.Drawing.Point(233, -1);
            this.led12v4.Name = "led12v4";
            this.led12v4.SelectionColor = System.Drawing.Color.Red;
            this.led12v4.Size = new System.Drawing.Size(15, 15);
            // 
            // led12v3
            // 
            this.led12v3.BorderColor = System.Drawing.Color.Transparent;
            this.led12v3.FillColor = System.Drawing.Color.Red;
            this.led12v3.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.led12v3.Location = new System.Drawing.Point(233, -1);
            this.led12v3.Name = "led12v3";
            this.led12v3.SelectionColor = System.Drawing.Color.Red;
            this.led12v3.Size = new System.Drawing.Size(15, 15);
            // 
            // led12v2
            // 
            this.led12v2.BorderColor = System.Drawing.Color.Transparent;
            this.led12v2.FillColor = System.Drawing.Color.Red;
            this.led12v2.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.led12v2.Location = new System.Drawing.Point(233, -1);
            this.led12v2.Name = "led12v2";
            this.led12v2.SelectionColor = System.Drawing.Color.Red;
            this.led12v2.Size = new System.Drawing.Size(15, 15);
            // 
            // led12v1
            // 
            this.led12v1.BorderColor = System.Drawing.Color.Transparent;
            this.led12v1.FillColor = System.Drawing.Color.Red;
            this.led12v1.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.led12v1.Location = new System.Drawing.Point(233, -1);
            this.led12v1.Name = "led12v1";
            this.led12v1.SelectionColor = System.Drawing.Color.Red;
            this.led12v1.Size = new System.Drawing.Size(15, 15);
            // 
            // ledRca7
            // 
            this.ledRca7.BorderColor = System.Drawing.Color.Transparent;
            this.ledRca7.FillColor = System.Drawing.Color.Red;
            this.ledRca7.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.ledRca7.Location = new System.Drawing.Point(233, -1);
            this.ledRca7.Name = "ledRca7";
            this.ledRca7.SelectionColor = System.Drawing.Color.Red;
            this.ledRca7.Size = new System.Drawing.Size(15, 15);
            // 
            // ledRca6
            // 
            this.ledRca6.BorderColor = System.Drawing.Color.Transparent;
            this.ledRca6.FillColor = System.Drawing.Color.Red;
            this.ledRca6.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.ledRca6.Location = new System.Drawing.Point(233, -1);
            this.ledRca6.Name = "ledRca6";
            this.ledRca6.SelectionColor = System.Drawing.Color.Red;
            this.ledRca6.Size = new System.Drawing.Size(15, 15);
            // 
            // ledRca5
            // 
            this.ledRca5.BorderColor = System.Drawing.Color.Transparent;
            this.ledRca5.FillColor = System.Drawing.Color.Red;
            this.ledRca5.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.ledRca5.Location = new System.Drawing.Point(233, -1);
            this.ledRca5.Name = "ledRca5";
            this.ledRca5.SelectionColor = System.Drawing.Color.Red;
            this.ledRca5.Size = new System.Drawing.Size(15, 15);
            // 
            // ledUsb_D
            // 
            this.ledUsb_D.BorderColor = System.Drawing.Color.Transparent;
            this.ledUsb_D.FillColor = System.Drawing.Color.Red;
            this.ledUsb_D.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.ledUsb_D.Location = new System.Drawing.Point(233, -1);
            this.ledUsb_D.Name = "ledUsb_D";
            this.ledUsb_D.SelectionColor = System.Drawing.Color.Red;
            this.ledUsb_D.Size = new System.Drawing.Size(15, 15);
            // 
            // ledUsb_C
            // 
            this.ledUsb_C.BorderColor = System.Drawing.Color.Transparent;
            this.ledUsb_C.FillColor = System.Drawing.Color.Red;
            this.ledUsb_C.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.ledUsb_C.Location = new System.Drawing.Point(233, -1);
            this.ledUsb_C.Name = "ledUsb_C";
            this.ledUsb_C.SelectionColor = System.Drawing.Color.Red;
            this.ledUsb_C.Size = new System.Drawing.Size(15, 15);
            // 
            // ledUsb_B
            // 
            this.ledUsb_B.BorderColor = System.Drawing.Color.Transparent;
            this.ledUsb_B.FillColor = System.Drawing.Color.Red;
            this.ledUsb_B.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.ledUsb_B.Location = new System.Drawing.Point(233, -1);
            this.ledUsb_B.Name = "ledUsb_B";
            this.ledUsb_B.SelectionColor = System.Drawing.Color.Red;
            this.ledUsb_B.Size = new System.Drawing.Size(15, 15);
            // 
            // ledUsb_A
            // 
            this.ledUsb_A.BorderColor = System.Drawing.Color.Transparent;
            this.ledUsb_A.FillColor = System.Drawing.Color.Red;
            this.ledUsb_A.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.ledUsb_A.Location = new System.Drawing.Point(233, -1);
            this.ledUsb_A.Name = "ledUsb_A";
            this.ledUsb_A.SelectionColor = System.Drawing.Color.Red;
            this.ledUsb_A.Size = new System.Drawing.Size(15, 15);
            // 
            // shape containers
            // 
            this.shapeContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeContainer2.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.ledEagleStat });
            this.shapeContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.led12v1 });
            this.shapeContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeContainer3.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.led12v2 });
            this.shapeContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeContainer4.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.led12v3 });
            this.shapeContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeContainer8.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.led12v4 });
            this.shapeContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeContainer13.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.ledRca5 });
            this.shapeContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeContainer14.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.ledRca6 });
            this.shapeContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeContainer5.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.ledRca7 });
            this.shapeContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeContainer6.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.ledUsb_A });
            this.shapeContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeContainer7.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.ledUsb_B });
            this.shapeContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeContainer9.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.ledUsb_C });
            this.shapeContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeContainer10.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.ledUsb_D });
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::ASCOM.EagleSwitch.Properties.Resources.ASCOM;
            this.pictureBox2.Location = new System.Drawing.Point(68, 363);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(58, 54);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::ASCOM.EagleSwitch.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(185, 363);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(186, 54);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // DesignFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 422);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.materialTabControl1);
            this.DrawerAutoShow = true;
            this.DrawerBackgroundWithAccent = true;
            this.DrawerShowIconsWhenHidden = true;
            this.DrawerTabControl = this.materialTabControl1;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DesignFrm";
            this.Sizable = false;
            this.Text = "JALLETIX Switch v3.0";
            this.Load += new System.EventHandler(this.DesignFrm_Load);
            this.Shown += new System.EventHandler(this.DesignFrm_Loaded);
            this.materialTabControl1.ResumeLayout(false);
            this.tabConn.ResumeLayout(false);
            this.tabConn.PerformLayout();
            this.mcEagle.ResumeLayout(false);
            this.mcEagle.PerformLayout();
            this.tab12v.ResumeLayout(false);
            this.materialCard3.ResumeLayout(false);
            this.materialCard3.PerformLayout();
            this.materialCard2.ResumeLayout(false);
            this.materialCard2.PerformLayout();
            this.materialCard1.ResumeLayout(false);
            this.materialCard1.PerformLayout();
            this.mc12v1.ResumeLayout(false);
            this.mc12v1.PerformLayout();
            this.tabRca.ResumeLayout(false);
            this.materialCard4.ResumeLayout(false);
            this.materialCard4.PerformLayout();
            this.materialCard14.ResumeLayout(false);
            this.materialCard14.PerformLayout();
            this.materialCard13.ResumeLayout(false);
            this.materialCard13.PerformLayout();
            this.tabUsb.ResumeLayout(false);
            this.materialCard8.ResumeLayout(false);
            this.materialCard8.PerformLayout();
            this.materialCard7.ResumeLayout(false);
            this.materialCard7.PerformLayout();
            this.materialCard6.ResumeLayout(false);
            this.materialCard6.PerformLayout();
            this.materialCard5.ResumeLayout(false);
            this.materialCard5.PerformLayout();
            this.tabAdv.ResumeLayout(false);
            this.tabAdv.PerformLayout();
            this.materialCard12.ResumeLayout(false);
            this.materialCard12.PerformLayout();
            this.materialCard11.ResumeLayout(false);
            this.materialCard11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eagleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    #endregion
    }
}
