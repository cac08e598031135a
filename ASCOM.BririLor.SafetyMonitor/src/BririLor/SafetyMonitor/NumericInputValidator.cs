using System;
using System.Globalization;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace ASCOM.BririLor.SafetyMonitor
{
    public class NumericInputValidator
    {
        private readonly MaterialTextBox2 textBox;
        private readonly bool allowNegative;
        private readonly bool allowDecimal;
        private readonly double? maxValue;
        private Action<double> onValueChanged;

        public NumericInputValidator(MaterialTextBox2 textBox, bool allowNegative = true, bool allowDecimal = true, double? maxValue = null)
        {
            this.textBox = textBox;
            this.allowNegative = allowNegative;
            this.allowDecimal = allowDecimal;
            this.maxValue = maxValue;
            
            // Set up event handlers
            this.textBox.KeyPress += ValidateKeyPress;
            this.textBox.TextChanged += HandleTextChanged;
        }

        /// <summary>
        /// Sets the initial value of the textbox
        /// </summary>
        public void SetInitialValue(double value)
        {
            textBox.Text = value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets the callback to be invoked when the value changes
        /// </summary>
        public void SetValueChangedCallback(Action<double> callback)
        {
            onValueChanged = callback;
        }

        /// <summary>
        /// Only typed characters pass through here; pasted text or text set in code does not raise
        /// KeyPress, so HandleTextChanged must cope with text that fails to parse.
        /// </summary>
        private void ValidateKeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow control characters (backspace, delete, etc.)
            if (char.IsControl(e.KeyChar))
                return;

            // Allow digits
            if (char.IsDigit(e.KeyChar))
                return;

            // Handle negative sign
            if (allowNegative && e.KeyChar == '-' && 
                textBox.SelectionStart == 0 && 
                !textBox.Text.Contains("-"))
                return;

            // Handle decimal point (both . and , for different locales)
            if (allowDecimal && 
                (e.KeyChar == '.' || e.KeyChar == ',') && 
                !textBox.Text.Contains(".") && 
                !textBox.Text.Contains(","))
            {
                // Replace comma with period for consistency
                e.KeyChar = '.';
                // Rewriting KeyChar makes a typed comma insert a period, so the text stays
                // parseable with InvariantCulture in HandleTextChanged.
                return;
            }

            // If we get here, the keypress is invalid
            e.Handled = true;
        }

        private void HandleTextChanged(object sender, EventArgs e)
        {
            // Empty or whitespace text fires no callback, so the bound setting keeps its last
            // value while the field is cleared.
            if (string.IsNullOrWhiteSpace(textBox.Text))
                return;

            // Partial input such as a lone "-" or "." fails to parse and is ignored without a
            // callback.
            if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
            {
                // Check if value exceeds maximum
                if (maxValue.HasValue && value > maxValue.Value)
                {
                    // Assigning Text re-enters this handler synchronously, so one over-limit edit
                    // reports the maximum twice: with maxValue 100, typing 150 calls back with 100
                    // from the nested call and again below.
                    textBox.Text = maxValue.Value.ToString(CultureInfo.InvariantCulture);
                    value = maxValue.Value;
                }

                // Invoke the callback with the validated value
                onValueChanged?.Invoke(value);
            }
        }

        /// <summary>
        /// Attaches numeric validation to a textbox
        /// </summary>
        public static void AttachToTextBox(
            MaterialTextBox2 textBox,
            Action<double> onValueChanged,
            double initialValue,
            double? maxValue = null,
            bool allowNegative = true,
            bool allowDecimal = true)
        {
            // The validator is not stored; the text box's event subscriptions keep it alive.
            var validator = new NumericInputValidator(textBox, allowNegative, allowDecimal, maxValue);
            validator.SetValueChangedCallback(onValueChanged);
            // The callback is attached before this assignment, so the initial value is reported to
            // onValueChanged at once, clamped to maxValue if larger.
            textBox.Text = initialValue.ToString(CultureInfo.InvariantCulture);
        }
    }
}
