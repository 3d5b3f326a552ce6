using System;
using System.Windows.Forms;
using Vellalio.AFS.Sync;

namespace Vellalio.AFS.App_Code
{
    /// <summary>
    /// Shows the technician stored in the settings: name and e-mail, side by side or one under the
    /// other.
    /// </summary>
    public partial class UcUserInfo : UserControl
    {
        public UcUserInfo()
        {
            InitializeComponent();
        }

        public string Legend
        {
            set { GbUser.Text = value; }
        }

        public bool Vertical
        {
            get { return FlpUser.FlowDirection == FlowDirection.TopDown; }
            set { FlpUser.FlowDirection = value ? FlowDirection.TopDown : FlowDirection.LeftToRight; }
        }

        /// <summary>
        /// Reads the technician on load rather than in the constructor. RetrieveAndDeserialize
        /// gives an empty user when none is stored, which leaves the labels empty.
        /// </summary>
        private void UcUserInfo_Load(object sender, EventArgs e)
        {
            CBLUser user = CBLApplication.RetrieveAndDeserialize();
            LblName.Text = user.Name;
            LblEmail.Text = user.Email;
        }
    }
}
