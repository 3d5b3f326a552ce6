/*
 * Runs the main window: the constructor sets texts and icons, starts a one-second status timer and
 * prepares a background sync worker, and the Load handler then checks the local database, account
 * suspension, last sync date and pending updates to choose which buttons and panels are usable.
 * All button and panel states go through Enable, except where CheckForUpdate sets them itself when
 * an update is pending. A sync runs SynchronizeDbValues on the worker and turns CBLApplication's
 * completion events into progress steps of 20, 50 and 80. Its completion handler records the sync
 * date and repeats the suspension and update checks. The timer keeps the connection and database
 * status current until a database failure or any exception stops it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.App_Code.Common;
using log4net;

namespace Vellalio.AFS {
	public partial class FrmMain : Form {
		private static readonly ILog logger = LogManager.GetLogger(typeof(FrmMain));

		/// <summary>
		/// Calls the overloaded constructor without showing the registration pop-up
		/// </summary>
		public FrmMain() : this(false) { }

		/// <summary>
		/// Constructor that can call the ShowRegister() pop-up which contains the device registration and user login
		/// Overloaded function that accepts a boolean
		/// </summary>
		/// <param name="showRegister">Shows the registration pop-up when true</param>
		public FrmMain(bool showRegister) {
			logger.Debug("Instantiating Main form constructor");
			#region - Editor generated code -
			InitializeComponent();
			#endregion
			LblWelcome.Text = Properties.Resources.LblWelcome;
			// FormFontFixer receives the form only after InitializeComponent has created every
			// control.
			FormFontFixer.Fix(this);
			// This must run before any BtnSync click, because bgwSync is assigned only in
			// InitSyncWorker and BtnSync_Click calls RunWorkerAsync on it.
			InitSyncWorker();
			// t_Tick then fires about once per second on the UI thread. Setting Enabled and
			// calling Start both start the same timer.
			timer1.Interval = 1000;
			timer1.Enabled = true;
			timer1.Start();
			#region Image handling
			// A single system warning icon supplies both warning pictures. ToBitmap is called
			// twice, so each PictureBox gets its own bitmap.
			Icon icon = SystemIcons.Warning;
			PbWarning.Image = icon.ToBitmap();
			LblUpdate.Text = Properties.Resources.LblUpdate;
			pbWarningInactive.Image = icon.ToBitmap();
			LblInactive.Text = Properties.Resources.LblInactive;
			// The inactive notice is moved onto the update notice's spot. When both are visible,
			// whichever was brought to front last covers the other.
			PnlInactive.Location = PnlUpdate.Location;
			#endregion
			// Because this runs inside the constructor, the modal register dialog appears before
			// the main form is shown or its Load handler runs.
			if(showRegister) ShowRegister();
			logger.Debug("Main form constructor instantiated");
		}
		/// <summary>
		/// Registration and login popup
		/// </summary>
		public void ShowRegister() {
			logger.Debug("ShowRegister");
			FrmRegister registerUser = new FrmRegister();
			// FrmRegister can dispose itself while it is being constructed. ShowDialog on a
			// disposed form would throw ObjectDisposedException, so it is skipped.
			if (registerUser.IsDisposed) { logger.Debug("Form disposed due to conditions not met"); }
			else registerUser.ShowDialog(this);
			logger.Debug("End ShowRegister");
		}
		//Every second test network connection, db connection.
		private void t_Tick(object sender, EventArgs e) {
			try {
				#region Image and Status handling
				if (CBLApplication.IsConnected()) {
					PbConn.Image = Properties.Resources.connect;
					LblConnection.Text = Properties.Resources.StatusConnected;

					// Sync is re-enabled only while BtnUpdate is disabled. For example, after
					// CheckForUpdate finds a pending update, BtnUpdate is on and BtnSync stays off
					// on every tick.
					if (!BtnSync.Enabled) BtnSync.Enabled = !BtnUpdate.Enabled;
				}
				else {
					PbConn.Image = Properties.Resources.disconnect;
					LblConnection.Text = Properties.Resources.StatusNotConnected;
					BtnSync.Enabled = false;
				}
				// A database failure locks every button except About. It also stops the timer, and
				// nothing in this form starts it again, so the error status stays.
				if (CheckDB() == false) {
					logger.Warn("Failed to connect to local database, " + CBLApplication.GetAppInfo());
					PbStatus.Image = Properties.Resources.error;
					LblStatus.Text = Properties.Resources.MsgDBError;
					Enable(EnableAction.None);
					timer1.Stop();
					return;
				}
				#endregion
			}
			catch (Exception ex) {
				// Any exception also stops the timer, ending the per-second checks; it is logged.
				timer1.Stop();
				logger.Error("t_Tick, status checks stopped, " + CBLApplication.GetAppInfo(), ex);
			}
		}
		#region Sync related

		private void InitSyncWorker() {
			logger.Debug("InitSyncWorker");
			bgwSync = new BackgroundWorker();
			// Without WorkerReportsProgress, the ReportProgress calls in SyncData would throw
			// InvalidOperationException.
			bgwSync.WorkerReportsProgress = true;
			bgwSync.DoWork += new DoWorkEventHandler(SyncData);
			bgwSync.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwSync_RunWorkerCompleted);
			bgwSync.ProgressChanged += new ProgressChangedEventHandler(bgwSync_ProgressChanged);
			logger.Debug("End InitSyncWorker");
		}

		private void bgwSync_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			// Every ReportProgress in this form passes a message, so the null check only guards
			// other callers. ShowProgress sets Marquee style, which ignores Value, so only the
			// label text visibly changes.
			if (e.UserState != null) {
					pBarLabel.Text = Convert.ToString(e.UserState);
					pBar1.Value = e.ProgressPercentage;
			}
		}

		/// <summary>
		/// Runs on the worker thread, so it touches no controls and reports through bgwSync
		/// instead. The handlers are attached before SynchronizeDbValues so its events can move
		/// progress from 20 to 50 to 80. Any exception reaches bgwSync_RunWorkerCompleted as
		/// e.Error.
		/// </summary>
		private void SyncData(object sender, DoWorkEventArgs e) {
			try {
				logger.Debug("SyncData");
				bgwSync.ReportProgress(20, Properties.Resources.MsgSavingValuesVellalio);
				CBLApplication.SaveCompleted += new EventHandler(CBLApplication_SaveCompleted);
				CBLApplication.RetrieveCompleted += new EventHandler(CBLApplication_RetrieveCompleted);
				CBLApplication.SynchronizeDbValues();
				logger.Debug("End SyncData");
			}
			catch (Exception ex) {
				throw ex;
			}
			finally {
				// Detaching in finally, even after a failure, keeps later syncs from stacking
				// extra handlers on CBLApplication's events. Without it, each step would be
				// reported once per earlier sync.
				CBLApplication.SaveCompleted -= CBLApplication_SaveCompleted;
				CBLApplication.RetrieveCompleted -= CBLApplication_RetrieveCompleted;
			}
		}

		/// <summary>
		/// Each report's text announces the next step rather than the one just finished: after
		/// retrieval it reports 80 with the local-save message.
		/// </summary>
		void CBLApplication_RetrieveCompleted(object sender, EventArgs e) {
			bgwSync.ReportProgress(80, Properties.Resources.MsgSavingValuesLocal);
		}

		void CBLApplication_SaveCompleted(object sender, EventArgs e) {
			bgwSync.ReportProgress(50, Properties.Resources.MsgReadingValuesVellalio);
		}

		/// <summary>
		/// Runs on the UI thread after SyncData ends. The panels are restored first, and the later
		/// Enable or CheckForUpdate calls can override the BtnSync state set here. On success, the
		/// suspension check comes before the update check, so a suspended user gets the inactive
		/// layout even when an update is pending.
		/// </summary>
		void bgwSync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			HideProgress();
			BtnSync.Enabled = true;
			if (e.Error != null)
			{
				logger.Warn("bgwSync_RunWorkerCompleted Error, " + CBLApplication.GetAppInfo(), e.Error);
				Enable(EnableAction.OnlySync);
				FrmMessage.Show(this, Properties.Resources.MsgSyncNotOk, Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, true, 20);
			}
			else
			{
				logger.Debug("bgwSync_RunWorkerCompleted OK, " + CBLApplication.GetAppInfo());
				DateTime date = CBLApplication.SetSyncDate();
				PbStatus.Image = Properties.Resources.information;
				LblStatus.Text = Properties.Resources.StatusTimeSinceLastSync.Replace("[DATE]", CBLApplication.FormatDate(date));
				toolTip1.SetToolTip(PbStatus, Properties.Resources.StatusSyncOk);
				FrmMessage.Show(this, Properties.Resources.MsgSyncOk, Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				if (CBLApplication.IsSuspended()) { Enable(EnableAction.InactiveUser); return; }
				if (CheckForUpdate() == false) Enable(EnableAction.All);
			}
		}
		
		/// <summary>
		/// RunWorkerAsync throws if the worker is already busy. ShowProgress hides PnlChoice, which
		/// contains BtnSync, so a second click cannot happen during a sync.
		/// </summary>
		public void BtnSync_Click(object sender, EventArgs e) {
			logger.Debug("BtnSync_Click");
			bgwSync.RunWorkerAsync();
			ShowProgress(Properties.Resources.MsgSynchronizingData);
		}

		private void ShowProgress(string msg) {
			logger.Debug("ShowProgress");
			ShowPanel(false);
			pBarLabel.Text = msg;
			this.PnlProgress.Show();
			this.PnlProgress.BringToFront();
			pBar1.Style = ProgressBarStyle.Marquee;
		}
		private void HideProgress() {
			logger.Debug("HideProgress");
			ShowPanel(true);
			this.PnlProgress.Hide();
			this.pBarLabel.Text = String.Empty;
		}

		/// <summary>
		/// The disclaimer and choice panels are toggled together, and the progress panel takes
		/// their place while hidden.
		/// </summary>
		private void ShowPanel(bool show) {
			logger.Debug("ShowPanel");
			this.PnlDisclaimer.Visible = show;
			this.PnlChoice.Visible = show;
		}
		
		//General purpose helper function for enabling/disabling buttons.
		enum EnableAction { None, OnlySync, OnlyChoice, All, OnlyUpdate, InactiveUser}
		/// <summary>
		/// Applies one fixed button and panel layout per action. All leaves BtnUpdate and PnlUpdate
		/// as they are, keeping whatever CheckForUpdate set, and an unknown value changes nothing.
		/// </summary>
		private void Enable(EnableAction action) {
			switch (action)
			{
				case EnableAction.None:
					BtnSettings.Enabled = false;
					BtnAbout.Enabled = true;
					BtnSparepart.Enabled = false;
					BtnService.Enabled = false;
					BtnUpdate.Enabled = false;
					BtnSync.Enabled = false;
					PnlSync.Hide();
					PnlUpdate.Hide();
					PnlInactive.Hide();
					break;
				case EnableAction.OnlySync:
					PnlSync.Hide();
					BtnSync.Enabled = true;
					BtnSettings.Enabled = true;
					BtnAbout.Enabled = true;
					BtnSparepart.Enabled = false;
					BtnService.Enabled = false;
					PnlUpdate.Hide();
					BtnUpdate.Enabled = false;
					PnlInactive.Hide();
					break;
				case EnableAction.OnlyChoice:
					PnlSync.Hide();
					BtnSync.Enabled = false;
					PnlUpdate.Hide();
					BtnUpdate.Enabled = false;
					BtnSettings.Enabled = true;
					BtnAbout.Enabled = true;
					BtnSparepart.Enabled = true;
					BtnService.Enabled = true;
					BtnSettings.Enabled = true;
					PnlInactive.Hide();
					break;
				case EnableAction.InactiveUser:
					PnlSync.Hide();
					BtnSync.Enabled = true;
					BtnSettings.Enabled = false;
					BtnAbout.Enabled = true;
					BtnSparepart.Enabled = false;
					BtnService.Enabled = false;
					PnlUpdate.Hide();
					BtnUpdate.Enabled = false;
					PnlInactive.Show();
					PnlInactive.BringToFront();
					PbCBL20.Hide();
					break;
				case EnableAction.All:
					BtnSettings.Enabled = true;
					BtnAbout.Enabled = true;
					BtnSparepart.Enabled = true;
					BtnService.Enabled = true;
					BtnSync.Enabled = true;
					PnlSync.Hide();
					PnlInactive.Hide();
					break;
				default:
					break;
			}
		}
		#endregion

		private void FrmMain_Load(object sender, EventArgs e) {
			logger.Debug("FrmMain_Load");
			// MinValue stands for "no sync recorded". If NeedToSynchronize leaves lastSync
			// unchanged, the status reads "Never".
			DateTime lastSync = DateTime.MinValue;
			if (CheckDB() == false) {
				logger.Warn("Failed to connect to local database, " + CBLApplication.GetAppInfo());
				PbStatus.Image = Properties.Resources.error;
				LblStatus.Text = Properties.Resources.MsgDBError;
				Enable(EnableAction.None);
				return;
			}
			#region If suspended_date exception
			//If suspended_date < today's date, user can only still open, can not access service tools
			if (CBLApplication.IsSuspended()) {
				LblStatus.Text = string.Empty;
				logger.Debug("User account suspended");
				if (CBLApplication.IsConnected()) {
					logger.Debug("Has network connection");
					PbConn.Image = Properties.Resources.connect;
					LblConnection.Text = Properties.Resources.StatusConnected;
					Enable(EnableAction.InactiveUser);
				}
				else {
					logger.Debug("No network connection");
					PbConn.Image = Properties.Resources.disconnect;
					LblConnection.Text = Properties.Resources.StatusNotConnected;
					Enable(EnableAction.None);
				}
				return;
			}
			#endregion
			if (CBLApplication.NeedToSynchronize(ref lastSync)) {
				string date = string.Empty;
				if (lastSync.Equals(DateTime.MinValue)) {
					date = "Never";
					PbStatus.Image = Properties.Resources.error;
				}
				else
				{
					date = CBLApplication.FormatDate(lastSync);
				}
				// The "[DATE]" placeholder in the resource text is replaced, and the need-to-sync
				// message is added on a new line.
				LblStatus.Text = Properties.Resources.StatusTimeSinceLastSync.Replace("[DATE]", date) + "\r\n" + Properties.Resources.StatusNeedSync;
				logger.Debug(LblStatus.Text);
				if (CBLApplication.IsConnected()) {
					logger.Debug("Has network connection");
					PbConn.Image = Properties.Resources.connect;
					LblConnection.Text = Properties.Resources.StatusConnected;
					Enable(EnableAction.OnlySync);
				}
				else {
					logger.Debug("No network connection");
					PbConn.Image = Properties.Resources.disconnect;
					LblConnection.Text = Properties.Resources.StatusNotConnected;
					Enable(EnableAction.None);
				}
				return;
			}
			else {
				string date = string.Empty;
				if (lastSync.Equals(DateTime.MinValue)) {
					date = "Never";
				}
				else {
					date = CBLApplication.FormatDate(lastSync);
				}

				int days = CBLApplication.GetDays(lastSync);
				// Chooses the status icon by age: 15 days gives error, 10 gives warning, and 7 or
				// fewer gives information.
				if (days > 14) {
					PbStatus.Image = Properties.Resources.error;
				}
				else if (days > 7)
				{
					PbStatus.Image = Properties.Resources.warning;
				}
				else
				{
					PbStatus.Image = Properties.Resources.information;
				}
				toolTip1.SetToolTip(PbStatus, Properties.Resources.DaysSinceLastSync.Replace("[DAYS]", days.ToString()));
				LblStatus.Text = Properties.Resources.StatusTimeSinceLastSync.Replace("[DATE]", date);
				logger.Debug(LblStatus.Text);
				// All is applied only when no update is pending; otherwise CheckForUpdate has
				// already locked the buttons and shown the update notice.
				if (CheckForUpdate() == false) Enable(EnableAction.All);
			}
		}
		private void BtnSparepart_Click(object sender, EventArgs e) {
			logger.Debug("BtnSparepart_Click");
			FrmSparepart spare = new FrmSparepart();
			spare.StartPosition = FormStartPosition.CenterScreen;
			spare.Show(this);
			// The main form is hidden, not closed, because FrmMain_FormClosed ends the whole
			// application.
			this.Hide();
		}

		private void BtnService_Click(object sender, EventArgs e) {
			logger.Debug("BtnService_Click");
			FrmService service = new FrmService();
			service.StartPosition = FormStartPosition.CenterScreen;
			service.Show(this);
			this.Hide();
		}
		private void FrmMain_FormClosed(object sender, FormClosedEventArgs e) {
			logger.Debug("Closing Main form and application");
			Application.Exit();
		}
		#region Fire off validation checks

		/// <summary>
		/// Any exception from GetSettings counts as an unreachable database. The exception is not
		/// logged here; the callers log the failure.
		/// </summary>
		private bool CheckDB() {
			try {
				CBLApplication.GetSettings();
				return true;
			}
			catch (Exception) {
				return false;
			}
		}
		#endregion

		/// <summary>
		/// Returns true only when the database is reachable, an update is needed and a connection
		/// exists. IsConnected is not queried when no update is needed. Each control change runs
		/// directly on the UI thread; from any other thread it is queued with BeginInvoke, so it
		/// may apply after this method returns.
		/// </summary>
		private bool CheckForUpdate() {
			logger.Debug("CheckForUpdate");
			bool result = false;
			if(CheckDB())
			{
				if (CBLApplication.NeedToUpdate() && CBLApplication.IsConnected()) {
					logger.Debug("Need to update");
					result = true;
					if (BtnSync.InvokeRequired) BtnSync.BeginInvoke((MethodInvoker)delegate { BtnSync.Enabled = false; }); else BtnSync.Enabled = false;
					if (BtnSparepart.InvokeRequired) BtnSparepart.BeginInvoke((MethodInvoker)delegate { BtnSparepart.Enabled = false; }); else BtnSparepart.Enabled = false;
					if (BtnService.InvokeRequired) BtnService.BeginInvoke((MethodInvoker)delegate { BtnService.Enabled = false; }); else BtnService.Enabled = false;
					if (BtnSettings.InvokeRequired) BtnSettings.BeginInvoke((MethodInvoker)delegate { BtnSettings.Enabled = false; }); else BtnSettings.Enabled = false;
					if (BtnAbout.InvokeRequired) BtnAbout.BeginInvoke((MethodInvoker)delegate { BtnAbout.Enabled = true; }); else BtnAbout.Enabled = true;
					if (BtnUpdate.InvokeRequired) BtnUpdate.BeginInvoke((MethodInvoker)delegate { BtnUpdate.Enabled = true; }); else BtnUpdate.Enabled = true;
					if (PnlSync.InvokeRequired) PnlSync.BeginInvoke((MethodInvoker)delegate { PnlSync.Hide(); }); else PnlSync.Hide();
					if (PnlUpdate.InvokeRequired) PnlUpdate.BeginInvoke((MethodInvoker)delegate { PnlUpdate.Show(); PnlUpdate.BringToFront(); }); else { PnlUpdate.Show(); PnlUpdate.BringToFront(); }
					if (PbCBL20.InvokeRequired) PbCBL20.BeginInvoke((MethodInvoker)delegate { PbCBL20.Hide(); }); else PbCBL20.Hide();
				}
				else {
					if (BtnUpdate.InvokeRequired) BtnUpdate.BeginInvoke((MethodInvoker)delegate { BtnUpdate.Enabled = false; }); else BtnUpdate.Enabled = false;
					if (PnlUpdate.InvokeRequired) PnlUpdate.BeginInvoke((MethodInvoker)delegate { PnlUpdate.Hide(); }); else PnlUpdate.Hide();
				}
			}
			else
			{
				if (BtnUpdate.InvokeRequired) BtnUpdate.BeginInvoke((MethodInvoker)delegate { BtnUpdate.Enabled = false; }); else BtnUpdate.Enabled = false;
				if (PnlUpdate.InvokeRequired) PnlUpdate.BeginInvoke((MethodInvoker)delegate { PnlUpdate.Hide(); }); else PnlUpdate.Hide();
			}
			logger.Debug("End CheckForUpdate");
			return result;
		}

		private void BtnUpdate_Click(object sender, EventArgs e) {
			try {
				logger.Debug("BtnUpdate_Click");
				// Cancel is the default button, so pressing Enter does not start the update.
				DialogResult dialogResult = FrmMessage.Show(this, Properties.Resources.MsgUpdate, Properties.Resources.CaptionMessage, MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
				if (dialogResult != DialogResult.OK) return;
				AFSUpdate update = CBLApplication.GetUpdate();
				// A relative or malformed Source makes the Uri constructor throw, and the catch
				// below shows that message. The source is opened only for http, https or ftp links
				// containing the fixed substring, yet the application exits after any OK.
				Uri uri = new Uri(update.Source);
				string scheme = uri.Scheme;
				if (scheme.Equals(Uri.UriSchemeHttp) || scheme.Equals(Uri.UriSchemeHttps) || scheme.Equals(Uri.UriSchemeFtp)) { if (update.Source.Contains(".vendor-example")) System.Diagnostics.Process.Start(update.Source); }
				Application.Exit();
			}
			catch (Exception ex) {
				FrmMessage.Show(this, ex.Message, Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, true, 20);
			}
		}

		private void BtnSettings_Click(object sender, EventArgs e) {
			try {
				logger.Debug("BtnSettings_Click");
				FrmSettings frmSettings = new FrmSettings();
				// Exceptions raised while the settings dialog is created or shown are logged and
				// also shown to the user.
				frmSettings.ShowDialog(this);
			}
			catch (Exception ex) {
				logger.Error("BtnSettings_Click, " + CBLApplication.GetAppInfo(), ex);
				FrmMessage.Show(this, ex.Message, Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, true, 20);
			}
		}

		private void BtnAbout_Click(object sender, EventArgs e) {
			try {
				logger.Debug("BtnSettings_Click");
				AboutAFS about = new AboutAFS();
				// Errors from the about dialog are handled the same way as in BtnSettings_Click.
				about.ShowDialog(this);
			}
			catch (Exception ex) {
				logger.Error("BtnAbout_Click, " + CBLApplication.GetAppInfo(), ex);
				FrmMessage.Show(this, ex.Message, Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, true, 20);
			}
		}
	}
}
