using System.Drawing;
using System.Windows.Forms;

namespace Vellalio.AFS.App_Code
{
    /// <summary>
    /// Shows one CBL parameter on a line: its name, its value (or an image in place of the value)
    /// and its unit.
    /// </summary>
    public partial class UcCBLValue : UserControl
    {
        private bool diag;

        public UcCBLValue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the control from the parameter, at the given font size.
        /// </summary>
        public UcCBLValue(CBLParameter parameter, float size) : this()
        {
            ParameterName = parameter.Name;
            ParameterValue = parameter.FormattedValue;
            ParameterUnit = parameter.Unit;
            ParameterDiag = parameter.DiagParam;
            ParameterSize = size;
        }

        public string ParameterName
        {
            get { return LblName.Text; }
            set { LblName.Text = value; }
        }

        public string ParameterValue
        {
            get { return LblValue.Text; }
            set { LblValue.Text = value; }
        }

        public string ParameterUnit
        {
            get { return LblUnit.Text; }
            set { LblUnit.Text = value; }
        }

        /// <summary>
        /// A diagnostic value (a counter) shows its name in blue; a setting or limit in the normal
        /// text colour.
        /// </summary>
        public bool ParameterDiag
        {
            get { return diag; }
            set
            {
                diag = value;
                LblName.ForeColor = value ? Color.Navy : SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Font size of the line. The name and value columns widen with it, so that values on
        /// lines of the same size line up.
        /// </summary>
        public float ParameterSize
        {
            get { return Font.Size; }
            set
            {
                Font = new Font(Font.FontFamily, value, Font.Style);
                LblName.MinimumSize = new Size((int)(value * 8), 0);
                LblValue.MinimumSize = new Size((int)(value * 6), 0);
            }
        }

        /// <summary>
        /// Shown in the value column, e.g. a tick once a value has been saved; null removes it.
        /// </summary>
        public Image ParameterValueImage
        {
            get { return LblValue.Image; }
            set { LblValue.Image = value; }
        }

        /// <summary>
        /// Sets the tip on the control and on each of its labels, so it shows wherever the pointer
        /// rests on the line.
        /// </summary>
        public void SetToolTip(ToolTip toolTip, string text)
        {
            toolTip.SetToolTip(this, text);
            toolTip.SetToolTip(LblName, text);
            toolTip.SetToolTip(LblValue, text);
            toolTip.SetToolTip(LblUnit, text);
        }
    }
}
