/*
 * Nests in the setup form a generic holder for one value that runs a callback on every assignment.
 */
using System;
using System.Windows.Forms;
using ASCOM.Astrometry.NOVAS;
using ASCOM.Astrometry.AstroUtils;
using ASCOM.LocalServer;
using ASCOM.Utilities;
using ASCOM.DeviceInterface;
using MaterialSkin;
using MaterialSkin.Controls;

namespace ASCOM.BririLor.SafetyMonitor
{
    public partial class SetupDialogForm : MaterialForm 
    {
        private class Reference<T>
        {
            private T _field;
            private Action<T> OnValueChanged;

            public Reference(T initialValue, Action<T> onValueChanged)
            {
                _field = initialValue;
                OnValueChanged = onValueChanged;
            }

            public T Value
            {
                get => _field;
                set
                {
                    // The field is stored before the callback runs, so a callback reading Value
                    // sees the new value; it fires even if the value is unchanged.
                    _field = value;
                    OnValueChanged?.Invoke(value);
                }
            }
        }
    }
}
