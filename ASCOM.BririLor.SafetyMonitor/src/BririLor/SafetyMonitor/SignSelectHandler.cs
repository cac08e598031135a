using System;
using System.Reflection;
using System.Windows.Forms;
using MaterialSkin.Controls;
using System.Text.RegularExpressions;
using ASCOM.BririLor.SafetyMonitor;

namespace ASCOM.BririLor.SafetyMonitor
{
    /// <summary>
    /// Keeps a combo box and a public static ComparisonOperator field in step through reflection.
    /// </summary>
    public class SignSelectHandler
    {
        private readonly MaterialComboBox comboBox;
        private string fieldName;
        private Type staticType;

        public SignSelectHandler(MaterialComboBox comboBox)
        {
            this.comboBox = comboBox ?? throw new ArgumentNullException(nameof(comboBox));
            
            // Initialize combo box items
            comboBox.Items.Clear();
            // Items follow enum declaration order, so index 0 is the first declared member.
            foreach (ComparisonOperator op in Enum.GetValues(typeof(ComparisonOperator)))
            {
                comboBox.Items.Add(Comp2String(op));
            }
        }

        public string Comp2String(ComparisonOperator input)
        {
            // Inserts a space before each capital letter and trims the leading one, so a member
            // named AbCd shows as "Ab Cd".
            return Regex.Replace(input.ToString(), "([A-Z])", " $1").Trim();
        }

        public ComparisonOperator String2Comp(string input)
        {
            // Reverses Comp2String by removing spaces; Enum.Parse throws ArgumentException for
            // text that matches no member.
            string operatorString = input.Replace(" ", "");
            return (ComparisonOperator)Enum.Parse(typeof(ComparisonOperator), operatorString);
        }

        /// <summary>
        /// Binds the combo box to a static ComparisonOperator field
        /// </summary>
        /// <param name="staticType">The type containing the static field</param>
        /// <param name="fieldName">The name of the static field</param>
        public SignSelectHandler BindTo(Type staticType, string fieldName)
        {
            // Each call subscribes the change handler again, so BindTo should run once per
            // instance.
            this.staticType = staticType ?? throw new ArgumentNullException(nameof(staticType));
            this.fieldName = fieldName ?? throw new ArgumentNullException(nameof(fieldName));

            // Verify the field exists
            FieldInfo field = staticType.GetField(fieldName) ?? 
                throw new ArgumentException($"Field {fieldName} not found in {staticType.Name}");

            // Set initial value from the field
            try
            {
                // A null field value falls back to the first declared member; a field of another
                // type throws here and lands in the catch.
                ComparisonOperator initialValue = (ComparisonOperator)(field.GetValue(null) ?? 
                    Enum.GetValues(typeof(ComparisonOperator)).GetValue(0));
                string initialText = Comp2String(initialValue);
                // IndexOf returns -1 when no item matches, which clears the selection. The handler
                // is attached afterwards, so showing the initial value does not write it back.
                comboBox.SelectedIndex = comboBox.Items.IndexOf(initialText);

                // Subscribe to changes
                comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            }
            catch (Exception)
            {
                // If we can't get the initial value, default to first item
                if (comboBox.Items.Count > 0)
                    comboBox.SelectedIndex = 0;
                
                // Still set up the change handler
                comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            }

            return this;
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBox.SelectedItem != null)
                {
                    ComparisonOperator newValue = String2Comp(comboBox.SelectedItem.ToString());
                    // The field is looked up again on every change; any failure from parsing or
                    // SetValue is swallowed and leaves the field unchanged.
                    staticType.GetField(fieldName).SetValue(null, newValue); // Update the static field
                }
            }
            catch (Exception)
            {
                // If something goes wrong during the update, we'll just leave the field as is
            }
        }

        /// <summary>
        /// After this, selections no longer update the static field.
        /// </summary>
        public void Dispose()
        {
            comboBox.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
        }
    }
}
