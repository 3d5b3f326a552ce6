using System.Reflection;
using System.Windows.Forms;
using Vellalio.AFS.App_Code;

namespace Vellalio.AFS
{
    /// <summary>
    /// Shows the program's version and the technician and unit from CBLApplication.GetAppInfo.
    /// </summary>
    public partial class AboutAFS : Form
    {
        public AboutAFS()
        {
            InitializeComponent();
            FormFontFixer.Fix(this);

            LblVersion.Text = "Version " + Assembly.GetEntryAssembly().GetName().Version;
            LblAppInfo.Text = CBLApplication.GetAppInfo();
        }
    }
}
