// Stand-in for the MaterialSkin WinForms library (not served by any registry): the skin manager
// and the controls the forms use, as plain Windows Forms controls. The manager applies the colour
// scheme and theme to the forms it manages.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace MaterialSkin
{
    public enum TextShade { WHITE, BLACK }

    public enum MouseState { HOVER, DOWN, OUT }

    public class ColorScheme
    {
        public readonly Color PrimaryColor, DarkPrimaryColor, LightPrimaryColor, AccentColor, TextColor;

        public ColorScheme(Color primary, Color darkPrimary, Color lightPrimary, Color accent, TextShade textShade)
        {
            PrimaryColor = primary;
            DarkPrimaryColor = darkPrimary;
            LightPrimaryColor = lightPrimary;
            AccentColor = accent;
            TextColor = textShade == TextShade.WHITE ? Color.White : Color.Black;
        }
    }

    public class MaterialSkinManager
    {
        public enum Themes { LIGHT, DARK }

        public enum fontType { H1, H2, H3, H4, H5, H6, Subtitle1, Subtitle2, Body1, Body2, Button, Caption, Overline }

        public static MaterialSkinManager Instance { get; } = new MaterialSkinManager();

        readonly List<Form> forms = new List<Form>();
        ColorScheme colorScheme = new ColorScheme(Color.SteelBlue, Color.DarkSlateBlue, Color.LightSteelBlue, Color.Orange, TextShade.WHITE);
        Themes theme = Themes.LIGHT;

        public bool EnforceBackcolorOnAllComponents { get; set; }

        public ColorScheme ColorScheme { get => colorScheme; set { colorScheme = value; Apply(); } }

        public Themes Theme { get => theme; set { theme = value; Apply(); } }

        public Color BackgroundColor => theme == Themes.DARK ? Color.FromArgb(50, 50, 50) : Color.FromArgb(242, 242, 242);

        public Color TextColor => theme == Themes.DARK ? Color.White : Color.FromArgb(222, 0, 0, 0);

        public void AddFormToManage(MaterialForm form)
        {
            forms.Add(form);
            Apply();
        }

        void Apply()
        {
            foreach (Form form in forms)
            {
                form.BackColor = BackgroundColor;
                form.ForeColor = TextColor;
                if (form is MaterialForm materialForm) materialForm.HeaderColor = colorScheme.PrimaryColor;
                if (EnforceBackcolorOnAllComponents) ApplyTo(form.Controls);
                form.Invalidate(true);
            }
        }

        void ApplyTo(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (!(control is PictureBox)) control.BackColor = BackgroundColor;
                control.ForeColor = control is MaterialLabel label && label.UseAccent ? colorScheme.AccentColor : TextColor;
                ApplyTo(control.Controls);
            }
        }
    }
}
