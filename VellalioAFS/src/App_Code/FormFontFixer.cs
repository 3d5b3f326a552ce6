using System.Drawing;
using System.Windows.Forms;

namespace Vellalio.AFS.App_Code
{
    /// <summary>
    /// Gives a form and every control on it the system's UI font (the message box font) in place
    /// of the designer's Microsoft Sans Serif. Each control keeps its own size and style.
    /// </summary>
    public static class FormFontFixer
    {
        public static void Fix(Form form)
        {
            Fix(form, SystemFonts.MessageBoxFont.FontFamily);
        }

        private static void Fix(Control control, FontFamily family)
        {
            Font font = control.Font;
            control.Font = new Font(family, font.Size, font.Style, font.Unit);
            foreach (Control child in control.Controls)
            {
                Fix(child, family);
            }
        }
    }
}
