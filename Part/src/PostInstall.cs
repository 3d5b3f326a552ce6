/*
 * Grants Modify access on a database file to a fixed group SID when the installation commits. The
 * file path comes from the DataBasePath installer parameter. A file that does not exist is skipped
 * without notice, and any exception only shows a warning dialog, so the install still finishes.
 */
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

[System.ComponentModel.RunInstaller(true)]
public class PostInstall : System.Configuration.Install.Installer
{
	private System.ComponentModel.IContainer components;

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
	}

	public PostInstall() : base()
	{
		//This call is required by the ComponentDesigner.
		InitializeComponent();
	}

	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand)]
	public override void Commit(System.Collections.IDictionary savedState)
	{
		SetDBPermissions();
		base.Commit(savedState);

	}

	private void SetDBPermissions()
	{
		string dbPath = this.Context.Parameters["DataBasePath"];

		SetPermissions(dbPath);
	}

	private void SetPermissions(string path)
	{
		try
		{
			FileInfo dbInfo = new FileInfo(path);

			// A path that does not exist returns silently, with no warning.
			if (!dbInfo.Exists)
			{
				return;
			}

			FileSecurity fileAcl = dbInfo.GetAccessControl();

			FileSystemAccessRule rule = new FileSystemAccessRule(
				new SecurityIdentifier("S-1-5-32-545"),
				FileSystemRights.Modify,
				AccessControlType.Allow
				);

			// SetAccessRule replaces existing Allow rules for this SID instead of adding a second
			// rule.
			fileAcl.SetAccessRule(rule);

			// The edited ACL only reaches the file when it is written back here.
			dbInfo.SetAccessControl(fileAcl);
		}
		catch
		{
			// Every exception is caught here, including one from a null or empty path.
			System.Windows.Forms.MessageBox.Show("Could not set permissions on database. Default database permissions is used.",
				"Install warning",
				System.Windows.Forms.MessageBoxButtons.OK,
				System.Windows.Forms.MessageBoxIcon.Exclamation);
		}

	}
}
