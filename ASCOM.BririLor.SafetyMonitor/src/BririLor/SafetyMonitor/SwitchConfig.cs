using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace ASCOM.BririLor.SafetyMonitor
{
    /// <summary>
    /// Fluent description of one switch: the controls it enables, an optional label, and the
    /// SafetyMonitorHardware field it reads and writes.
    /// </summary>
    public class SwitchConfig
    {
        public MaterialSwitch Switch { get; private set; }
        public List<Control> DependentControls { get; private set; } = new List<Control>();
        public Label SafetyLabel { get; private set; }  // Optional
        public Action<bool> SetHardwareCheck { get; private set; }
        public Func<bool> GetInitialState { get; private set; }

        public SwitchConfig(MaterialSwitch switchControl)
        {
            Switch = switchControl;
        }

        /// <summary>
        /// Adds multiple dependent controls that will be enabled/disabled with the switch
        /// </summary>
        /// <param name="controls">Controls to be affected by the switch</param>
        public SwitchConfig WithDependentControls(params Control[] controls)
        {
            DependentControls.AddRange(controls);
            return this;
        }

        /// <summary>
        /// Sets the safety label (optional)
        /// </summary>
        public SwitchConfig WithSafetyLabel(Label safetyLabel)
        {
            SafetyLabel = safetyLabel;
            return this;
        }

        public SwitchConfig WithHardwareBinding(string fieldName)
        {
            // GetField finds only public fields; an unknown name gives null, which surfaces only
            // when a delegate first runs.
            var field = typeof(SafetyMonitorHardware).GetField(fieldName);
            // Both delegates pass null as the instance, so the field must be static, and
            // GetInitialState requires it to hold a bool.
            SetHardwareCheck = value => field.SetValue(null, value);
            GetInitialState = () => (bool)field.GetValue(null);
            return this;
        }
    }
}
