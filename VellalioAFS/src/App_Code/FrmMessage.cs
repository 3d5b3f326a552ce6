/*
 * Shows a custom modal dialog in place of MessageBox. Each Show overload builds a new FrmMessage,
 * sets the label text and caption, and maps the requested buttons onto the two fixed buttons
 * through SetBtn. It then asks GetIcon for an optional picture and shows the form modally. Every
 * overload disposes the form and any icon bitmap once ShowDialog returns, so callers get only the
 * DialogResult.
 */
using System.Drawing;
using System.Windows.Forms;
using Vellalio.AFS.Properties;

namespace Vellalio.AFS.App_Code
{
    public partial class FrmMessage : Form
    {
        public FrmMessage()
        {
            // InitializeComponent must run first so the designer controls exist before
            // FormFontFixer.Fix is applied to the form.
            InitializeComponent();
            FormFontFixer.Fix(this);
            MinimizeBox = false;
            MaximizeBox = false;
        }

        /// <summary>
        /// Without an owner the dialog keeps the designer's CenterScreen start position. The result
        /// is the DialogResult that SetBtn gave to the button the user clicked.
        /// </summary>
        public static DialogResult Show(string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, MessageBoxOptions options = MessageBoxOptions.DefaultDesktopOnly)
        {
            FrmMessage frmMsg = new FrmMessage();
            frmMsg.LblMsg.Text = text;
            frmMsg.Text = caption;
            if (buttons == MessageBoxButtons.OK)
            {
                // In the OK case only BtnOk shows, centered horizontally; BtnCancel is hidden and
                // left in its designer position.
                frmMsg.SetBtn(frmMsg.BtnOk, Resources.LblOk, true, DialogResult.OK,true);
                frmMsg.SetBtn(frmMsg.BtnCancel, Resources.LblCancel, false, DialogResult.Cancel,false);
            }
            else if (buttons == MessageBoxButtons.OKCancel)
            {
                frmMsg.SetBtn(frmMsg.BtnOk, Resources.LblOk, true, DialogResult.OK,false);
                frmMsg.SetBtn(frmMsg.BtnCancel, Resources.LblCancel, true, DialogResult.Cancel,false);
            }
            else if (buttons == MessageBoxButtons.RetryCancel)
            {
                // BtnOk is reused for Retry, so a click returns DialogResult.Retry rather than OK.
                frmMsg.SetBtn(frmMsg.BtnOk, "Retry", true, DialogResult.Retry,false);
                frmMsg.SetBtn(frmMsg.BtnCancel, Resources.LblCancel, true, DialogResult.Cancel,false);
            }
            else if (buttons == MessageBoxButtons.YesNo)
            {
                frmMsg.SetBtn(frmMsg.BtnOk, Resources.MsgYes, true, DialogResult.Yes, false);
                frmMsg.SetBtn(frmMsg.BtnCancel, Resources.MsgNo, true, DialogResult.No, false);
            }

            // GetIcon returns null for None and for any value it doesn't list, and a null result
            // hides the picture box.
            if (frmMsg.GetIcon(icon) != null)
            {
                frmMsg.pictureBox1.Visible = true;
                // ToBitmap creates a new bitmap that the picture box holds until the using
                // statement below disposes it.
                frmMsg.pictureBox1.Image = frmMsg.GetIcon(icon).ToBitmap();
            }
            else
            {
                frmMsg.pictureBox1.Visible = false;
            }
            // Both resources are disposed after the modal call returns. When no icon was set the
            // Image is null, and C# skips disposal of a null resource in a using statement.
            using (frmMsg) using (frmMsg.pictureBox1.Image) return frmMsg.ShowDialog();
        }


        /// <summary>
        /// MessageBoxIcon has aliases that share values: Warning equals Exclamation, Error and Stop
        /// equal Hand, and Information equals Asterisk. Those aliases therefore map to the same
        /// system icons here.
        /// </summary>
        public Icon GetIcon(MessageBoxIcon msgIcon)
        {
            switch (msgIcon)
            {
                case MessageBoxIcon.Exclamation: return SystemIcons.Warning;
                case MessageBoxIcon.Hand: return SystemIcons.Error;
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Information;
                case MessageBoxIcon.None:
                    return null;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                default:
                    return null;
            }
        }



        /// <summary>
        /// Builds the dialog the same way as the owner-less overload, but shows it modally over the
        /// given owner.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            FrmMessage frmMsg = new FrmMessage();
            frmMsg.LblMsg.Text = text;
            frmMsg.Text = caption;
            if (buttons == MessageBoxButtons.OK)
            {
                frmMsg.SetBtn(frmMsg.BtnOk, Resources.LblOk, true, DialogResult.OK,true);
                frmMsg.SetBtn(frmMsg.BtnCancel, Resources.LblCancel, false, DialogResult.Cancel,false);
            }
            else if (buttons == MessageBoxButtons.OKCancel)
            {
                frmMsg.SetBtn(frmMsg.BtnOk, Resources.LblOk, true, DialogResult.OK,false);
                frmMsg.SetBtn(frmMsg.BtnCancel, Resources.LblCancel, true, DialogResult.Cancel,false);
            }
            else if (buttons == MessageBoxButtons.RetryCancel)
            {
                frmMsg.SetBtn(frmMsg.BtnOk, "Retry", true, DialogResult.Retry,false);
                frmMsg.SetBtn(frmMsg.BtnCancel, Resources.LblCancel, true, DialogResult.Cancel,false);
            }
            else if (buttons == MessageBoxButtons.YesNo)
            {
                frmMsg.SetBtn(frmMsg.BtnOk, Resources.MsgYes, true, DialogResult.Yes, false);
                frmMsg.SetBtn(frmMsg.BtnCancel, Resources.MsgNo, true, DialogResult.No, false);
            }

            if (frmMsg.GetIcon(icon) != null)
            {
                frmMsg.pictureBox1.Visible = true;
                frmMsg.pictureBox1.Image = frmMsg.GetIcon(icon).ToBitmap();
            }
            else
            {
                frmMsg.pictureBox1.Visible = false;
            }
            // Setting this after setup overrides the designer's CenterScreen, so the dialog
            // centers on the owner passed to ShowDialog.
            frmMsg.StartPosition = FormStartPosition.CenterParent;
            using (frmMsg) using (frmMsg.pictureBox1.Image) return frmMsg.ShowDialog(owner);
        }

        /// <summary>
        /// Adds room for longer text by growing the label, moving both buttons down and enlarging
        /// the form, all by additionalHeight pixels.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton,bool showBigMessage,int additionalHeight)
        {
            FrmMessage frmMsg = new FrmMessage();
            
            if (showBigMessage)
            {
                // For example, with additionalHeight 50 the label grows from 70 to 120, both
                // buttons move from Y 82 to 132, and the form Height grows by 50. A negative value
                // shrinks them by the same amount. When showBigMessage is false, additionalHeight
                // is ignored.
                int newY = frmMsg.BtnOk.Location.Y + additionalHeight;
                frmMsg.LblMsg.Height = frmMsg.LblMsg.Height + additionalHeight;
                frmMsg.BtnOk.Location = new Point(frmMsg.BtnOk.Location.X, newY);
                frmMsg.BtnCancel.Location = new Point(frmMsg.BtnCancel.Location.X, newY);
                frmMsg.Height = frmMsg.Height + additionalHeight;
            }
            frmMsg.LblMsg.Text = text;
            frmMsg.Text = caption;
            if (buttons == MessageBoxButtons.OK)
            {
                frmMsg.SetBtn(frmMsg.BtnOk, Resources.LblOk, true, DialogResult.OK,true);
                frmMsg.SetBtn(frmMsg.BtnCancel, Resources.LblCancel, false, DialogResult.Cancel,false);
            }
            else if (buttons == MessageBoxButtons.OKCancel)
            {
                frmMsg.SetBtn(frmMsg.BtnOk, Resources.LblOk, true, DialogResult.OK,false);
                frmMsg.SetBtn(frmMsg.BtnCancel, Resources.LblCancel, true, DialogResult.Cancel,false);
            }
            else if (buttons == MessageBoxButtons.RetryCancel)
            {
                frmMsg.SetBtn(frmMsg.BtnOk, "Retry", true, DialogResult.Retry,false);
                frmMsg.SetBtn(frmMsg.BtnCancel, Resources.LblCancel, true, DialogResult.Cancel,false);
            }
            else if (buttons == MessageBoxButtons.YesNo)
            {
                frmMsg.SetBtn(frmMsg.BtnOk, Resources.MsgYes, true, DialogResult.Yes, false);
                frmMsg.SetBtn(frmMsg.BtnCancel, Resources.MsgNo, true, DialogResult.No, false);
            }

            if (frmMsg.GetIcon(icon) != null)
            {
                frmMsg.pictureBox1.Visible = true;
                frmMsg.pictureBox1.Image = frmMsg.GetIcon(icon).ToBitmap();
            }
            else
            {
                frmMsg.pictureBox1.Visible = false;
            }
            frmMsg.StartPosition = FormStartPosition.CenterParent;
            using (frmMsg) using (frmMsg.pictureBox1.Image) return frmMsg.ShowDialog(owner);
        }


        /// <summary>
        /// Sets a button's label, visibility and returned DialogResult, and can center it
        /// horizontally on the form.
        /// </summary>
        public void SetBtn(Button btn,string text,bool visible,DialogResult dr,bool center)
        {
            btn.Text = text;
            btn.Visible = visible;
            btn.DialogResult = dr;
            if (center)
            {
                // Uses the form's outer Width, which includes borders, and integer division. For
                // example, a Width of 493 and a button width of 103 give Left = 246 - 51 = 195.
                btn.Left = this.Width / 2 - btn.Width / 2;
            }
        }
     }
}
