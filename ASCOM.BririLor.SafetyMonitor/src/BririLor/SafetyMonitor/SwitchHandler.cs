/*
 * Ties a SwitchConfig's switch to its bound state, dependent controls and optional label:
 * Configure loads the initial state when a getter is set, then subscribes a handler that writes
 * each change back and enables or disables the dependents to match.
 */
using System.Windows.Forms;
using MaterialSkin.Controls;
using System.Drawing;

namespace ASCOM.BririLor.SafetyMonitor
{
    public class SwitchHandler
    {
        public static void CheckIfDisableSafetyLabel(SwitchConfig config)
        {
            if (config.SafetyLabel != null && !config.Switch.Checked)
            {
                    config.SafetyLabel.ForeColor = Color.FromArgb(255, 50, 50, 50);
            }
        }
        
        public static void Configure(SwitchConfig config)
        {
            if (config.GetInitialState != null)
            { 
                // Checked is set before the handler below is attached, so loading the initial
                // state does not write it back through SetHardwareCheck.
                config.Switch.Checked = config.GetInitialState();
                foreach (Control control in config.DependentControls)
                {
                    control.Enabled = config.Switch.Checked;
                }
                CheckIfDisableSafetyLabel(config);
            }

            config.Switch.CheckedChanged += (sender, e) =>
            {
                
                config.SetHardwareCheck?.Invoke(config.Switch.Checked);
                
                // Update the state of each dependent control
                foreach (Control control in config.DependentControls)
                {
                    control.Enabled = config.Switch.Checked;
                }

                CheckIfDisableSafetyLabel(config);
            };
        }
    }
}
