/*
 * A Material-styled setup window that polls the switch device every 500 ms and mirrors each
 * outlet's label, voltage, current and on/off LED. The constructor builds the designer controls,
 * saves settings as they change, applies the light color scheme and starts the timer. When the
 * form is shown, a delayed background ping sets EagleFound. The timer handler reads that flag to
 * choose between refreshing the outlets and showing the not-detected state. If SharedResources
 * reports oldEagleManager, the next tick closes the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;
using Microsoft.VisualBasic.PowerPacks;

namespace ASCOM.EagleSwitch
{
    public partial class DesignFrm : MaterialForm
    {
        /// <summary>
        /// The designer bindings push each edit into the settings as it happens, so the trace
        /// switch and RCA voltage boxes are written to disk as soon as they change.
        /// </summary>
        private void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Properties.Settings.Default.Save();
        }

        private readonly MaterialSkinManager materialSkinManager;
        private readonly Color LightTheme = Color.FromArgb(255, 50, 50, 50);
        private readonly Color DarkTheme = Color.FromArgb(255, 33, 33, 33);
        private readonly Color Red = Color.FromArgb(255, 198, 40, 40);
        private readonly Color LightRed = Color.FromArgb(255, 235, 80, 80);
        private readonly Color Orange = Color.FromArgb(255, 255, 109, 0);
        private readonly Color Green = Color.FromArgb(255, 25, 135, 84);
        
        /// <summary>
        /// Written from a thread-pool continuation and read by the UI timer. It stays false until
        /// the first ping completes, so the window starts in the not-detected state.
        /// </summary>
        private bool EagleFound;

        Timer UiTimer = new Timer();

        List<MaterialLabel> lbList;
        List<MaterialLabel> ampereList;
        List<MaterialLabel> voltageList;
        List<OvalShape> ledList;

        public DesignFrm()
        {
            // Must run first so that InitUI gets the designer's controls rather than nulls.
            this.InitializeComponent();
            Properties.Settings.Default.PropertyChanged += Default_PropertyChanged;

            materialSkinManager = MaterialSkinManager.Instance;

            materialSkinManager.EnforceBackcolorOnAllComponents = true;
            materialSkinManager.AddFormToManage(this);
            InitUI();

            UpdateWindowStyle(false);
            InitTimer();
        }

        private void DesignFrm_Loaded(object sender, EventArgs e)
        {
            // The 100 ms delay lets the window appear before the ping runs off the UI thread. The
            // result is picked up by the next timer tick.
            _ = Task.Delay(100).ContinueWith(t => {
                EagleFound = SharedResources.PingEagle();
            });
        }

        private void DesignFrm_Load(object sender, EventArgs e)
        {
            // A window restored from minimized skips the bring-to-front step.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
                return;
            }
            // Switching TopMost on and back off raises the window once without pinning it above
            // other windows.
            TopMost = true; Focus(); BringToFront(); TopMost = false;
        }

        void InitUI()
        {
            // All four lists share one index order: 0-3 are the 12v ports, 4-6 are RCA 5-7 and
            // 7-10 are USB A-D. They must stay in step with each other and with the outlet
            // indices.
            lbList = new List<MaterialLabel> { lb12vLb1, lb12vLb2, lb12vLb3, lb12vLb4, lbRcaLb5, lbRcaLb6, lbRcaLb7, lbUsbLbA, lbUsbLbB, lbUsbLbC, lbUsbLbD };
            ampereList = new List<MaterialLabel> { lb12v_A_1, lb12v_A_2, lb12v_A_3, lb12v_A_4, lbRca_A_5, lbRca_A_6, lbRca_A_7, lbUsb_A_A, lbUsb_A_B, lbUsb_A_C, lbUsb_A_D };
            voltageList = new List<MaterialLabel> { lb12v_v_1, lb12v_v_2, lb12v_v_3, lb12v_v_4, lbRca_v_5, lbRca_v_6, lbRca_v_7, lbUsb_v_A, lbUsb_v_B, lbUsb_v_C, lbUsb_v_D };
            ledList = new List<OvalShape> { led12v1, led12v2, led12v3, led12v4, ledRca5, ledRca6, ledRca7, ledUsb_A, ledUsb_B, ledUsb_C, ledUsb_D };
        }

        void InitTimer() 
        {
            UiTimer.Tick += new EventHandler(UpdateData);
            UiTimer.Interval = 500;
            UiTimer.Start();
        }

        private void UpdateData(Object myObject, EventArgs myEventArgs)
        {
            if (EagleFound)
            {
                if (SharedResources.oldEagleManager) 
                {
                    Close();
                }
                else
                {
                    // When the data is null, the outlet refresh is skipped but the device is still
                    // marked detected.
                    if (SharedResources.GetEagleData() != null) UpdateUI();

                    // The text and color are written only when the state flips.
                    if (ledEagleStat.FillColor != Green)
                    {
                        eagleStat.Text = "Detected";
                        ledEagleStat.FillColor = Green;
                    }
                }
            }
            else
            {
                if (ledEagleStat.FillColor != Red)
                {
                    eagleStat.Text = "Not detected";
                    ledEagleStat.FillColor = Red;
                }
            }
        }

        Color GetStatusColored(int idx)
        {
            Outlet outlet = SharedResources.EagleCache.EagleOutlets[idx];
            // From index 7 up, the USB ports report on/off through status. Lower ports count as on
            // when voltage is above zero, so a reading of 0.0 shows red.
            bool status = idx >= 7 ? outlet.status == 1 : outlet.voltage > 0;
            return status ? Green : Red;
        }

        void UpdateUI()
        {
            try
            {
                // EagleSwitchNumber must not exceed 11, the list length, or indexing throws and
                // the loop stops.
                for (int i = 0; i < SharedResources.EagleSwitchNumber; i++)
                {
                    try
                    {
                        lbList[i].Text = SharedResources.EagleCache.EagleOutlets[i].label;
                        ledList[i].FillColor = GetStatusColored(i);
                        // Both readings are rounded to one decimal, so 12.34 shows as "12.3v" and
                        // 0.456 shows as "0.5A".
                        voltageList[i].Text = Math.Round(SharedResources.EagleCache.EagleOutlets[i].voltage, 1).ToString() + "v";
                        ampereList[i].Text = Math.Round(SharedResources.EagleCache.EagleOutlets[i].current, 1).ToString() + "A";
                        SharedResources.tl.LogMessage("frm/UpdateData", $"idx {i}, lb {lbList[i].Text}, v {voltageList[i].Text}, A {ampereList[i].Text}");
                    }
                    catch (Exception ex)
                    {
                        SharedResources.tl.LogMessage("frm/UpdateData/error:", $"ex: {ex}");
                        // Rethrowing hands the error to the outer catch, which logs it again and
                        // ends this tick's refresh.
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedResources.tl.LogMessage("frm/UpdateUI", $"ex:{ex}");
            }
        }    

        /// <summary>
        /// Both themes keep the same red and orange accents; only the primary shade and the
        /// LIGHT/DARK theme differ.
        /// </summary>
        void UpdateWindowStyle(bool isDrkMode)
        {
            if (isDrkMode)
            {
                materialSkinManager.ColorScheme = new ColorScheme(Red, DarkTheme, LightRed, Orange, TextShade.WHITE);
                materialSkinManager.Theme = MaterialSkinManager.Themes.DARK;
            }
            else
            {
                materialSkinManager.ColorScheme = new ColorScheme(Red, LightTheme, LightRed, Orange, TextShade.WHITE);
                materialSkinManager.Theme = MaterialSkinManager.Themes.LIGHT;
            }
            Invalidate();
        }

        private void materialButton1_Click(object sender, EventArgs e) { Close(); }
    }
}
