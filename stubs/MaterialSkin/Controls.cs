// Stand-in for the MaterialSkin WinForms library (not served by any registry): its controls as
// plain Windows Forms controls carrying the properties the designer files set.
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public static class NativeTextRenderer
    {
        public enum TextAlignFlags { Left = 1, Center = 2, Right = 4, Top = 8, Middle = 16, Bottom = 32 }
    }

    public class MaterialForm : Form
    {
        public bool DrawerAutoShow { get; set; }
        public bool DrawerBackgroundWithAccent { get; set; }
        public bool DrawerShowIconsWhenHidden { get; set; }
        public MaterialTabControl DrawerTabControl { get; set; }
        public bool Sizable { get => FormBorderStyle == FormBorderStyle.Sizable; set => FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        public Color HeaderColor { get; set; }
    }

    public class MaterialLabel : Label
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public MaterialSkinManager.fontType FontType { get; set; }
        public bool HighEmphasis { get; set; }
        public bool UseAccent { get; set; }
    }

    public class MaterialButton : Button
    {
        public enum MaterialButtonDensity { Default, Dense }
        public enum MaterialButtonType { Text, Outlined, Contained }

        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public MaterialButtonDensity Density { get; set; }
        public MaterialButtonType Type { get; set; }
        public bool HighEmphasis { get; set; }
        public Image Icon { get => Image; set => Image = value; }
        public Color NoAccentTextColor { get; set; }
        public bool UseAccentColor { get; set; }
        public NativeTextRenderer.TextAlignFlags TxtAlign { get; set; }
    }

    public class MaterialCard : Panel
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    public class MaterialSwitch : CheckBox
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public Point MouseLocation { get; set; }
        public bool Ripple { get; set; }
    }

    public class MaterialTabControl : TabControl
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    public class MaterialTextBox2 : TextBox
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public bool AnimateReadOnly { get; set; }
        public Image LeadingIcon { get; set; }
        public Image TrailingIcon { get; set; }
        public string PrefixSuffixText { get; set; }
        public bool UseTallSize { get; set; }
    }

    public class MaterialTextBox : MaterialTextBox2
    {
    }

    public class MaterialComboBox : ComboBox
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public bool AutoResize { get; set; }
        public int StartIndex { get => SelectedIndex; set { if (value < Items.Count) SelectedIndex = value; } }
        public bool UseTallSize { get; set; }

        // The designer sets DrawMode = OwnerDrawVariable, as the real control draws its own items:
        // each item, and the one shown, is drawn as its text in the control's Font and ForeColor.
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, ForeColor, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }
}
