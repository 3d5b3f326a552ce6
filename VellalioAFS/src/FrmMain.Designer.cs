namespace Vellalio.AFS {
    partial class FrmMain {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.PnlMain = new System.Windows.Forms.Panel();
            this.PnlDisclaimer = new System.Windows.Forms.Panel();
            this.PnlInactive = new System.Windows.Forms.Panel();
            this.LblInactive = new System.Windows.Forms.Label();
            this.pbWarningInactive = new System.Windows.Forms.PictureBox();
            this.PbConn = new System.Windows.Forms.PictureBox();
            this.PbCBL20 = new System.Windows.Forms.PictureBox();
            this.PbStatus = new System.Windows.Forms.PictureBox();
            this.LblStatus = new System.Windows.Forms.Label();
            this.LblConnection = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LblWelcome = new System.Windows.Forms.Label();
            this.PnlUpdate = new System.Windows.Forms.Panel();
            this.PbWarning = new System.Windows.Forms.PictureBox();
            this.LblUpdate = new System.Windows.Forms.Label();
            this.PnlSync = new System.Windows.Forms.Panel();
            this.BtnSync = new System.Windows.Forms.Button();
            this.PnlChoice = new System.Windows.Forms.Panel();
            this.BtnUpdate = new System.Windows.Forms.Button();
            this.PnlService = new System.Windows.Forms.Panel();
            this.BtnAbout = new System.Windows.Forms.Button();
            this.BtnService = new System.Windows.Forms.Button();
            this.PnlSparepart = new System.Windows.Forms.Panel();
            this.BtnSettings = new System.Windows.Forms.Button();
            this.BtnSparepart = new System.Windows.Forms.Button();
            this.PbVellalio = new System.Windows.Forms.PictureBox();
            this.PnlProgress = new System.Windows.Forms.Panel();
            this.pBarLabel = new System.Windows.Forms.Label();
            this.pBar1 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PnlMain.SuspendLayout();
            this.PnlDisclaimer.SuspendLayout();
            this.PnlInactive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarningInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbConn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbCBL20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbStatus)).BeginInit();
            this.PnlUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbWarning)).BeginInit();
            this.PnlChoice.SuspendLayout();
            this.PnlService.SuspendLayout();
            this.PnlSparepart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).BeginInit();
            this.PnlProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlMain
            // 
            this.PnlMain.Controls.Add(this.PnlDisclaimer);
            this.PnlMain.Controls.Add(this.PnlSync);
            this.PnlMain.Location = new System.Drawing.Point(40, 68);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new System.Drawing.Size(820, 404);
            this.PnlMain.TabIndex = 1;
            // 
            // PnlDisclaimer
            // 
            this.PnlDisclaimer.Controls.Add(this.PnlInactive);
            this.PnlDisclaimer.Controls.Add(this.PbConn);
            this.PnlDisclaimer.Controls.Add(this.PbCBL20);
            this.PnlDisclaimer.Controls.Add(this.PbStatus);
            this.PnlDisclaimer.Controls.Add(this.LblStatus);
            this.PnlDisclaimer.Controls.Add(this.LblConnection);
            this.PnlDisclaimer.Controls.Add(this.label2);
            this.PnlDisclaimer.Controls.Add(this.LblWelcome);
            this.PnlDisclaimer.Controls.Add(this.PnlUpdate);
            this.PnlDisclaimer.Location = new System.Drawing.Point(72, 8);
            this.PnlDisclaimer.Name = "PnlDisclaimer";
            this.PnlDisclaimer.Size = new System.Drawing.Size(720, 392);
            this.PnlDisclaimer.TabIndex = 1;
            // 
            // PnlInactive
            // 
            this.PnlInactive.Controls.Add(this.LblInactive);
            this.PnlInactive.Controls.Add(this.pbWarningInactive);
            this.PnlInactive.Location = new System.Drawing.Point(8, 144);
            this.PnlInactive.Name = "PnlInactive";
            this.PnlInactive.Size = new System.Drawing.Size(704, 100);
            this.PnlInactive.TabIndex = 8;
            // 
            // LblInactive
            // 
            this.LblInactive.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblInactive.Location = new System.Drawing.Point(56, 8);
            this.LblInactive.Name = "LblInactive";
            this.LblInactive.Size = new System.Drawing.Size(608, 48);
            this.LblInactive.TabIndex = 1;
            this.LblInactive.Text = "label1";
            // 
            // pbWarningInactive
            // 
            this.pbWarningInactive.Location = new System.Drawing.Point(0, 8);
            this.pbWarningInactive.Name = "pbWarningInactive";
            this.pbWarningInactive.Size = new System.Drawing.Size(56, 50);
            this.pbWarningInactive.TabIndex = 0;
            this.pbWarningInactive.TabStop = false;
            // 
            // PbConn
            // 
            this.PbConn.Location = new System.Drawing.Point(22, 72);
            this.PbConn.Name = "PbConn";
            this.PbConn.Size = new System.Drawing.Size(16, 16);
            this.PbConn.TabIndex = 7;
            this.PbConn.TabStop = false;
            this.toolTip1.SetToolTip(this.PbConn, "Test");
            // 
            // PbCBL20
            // 
            this.PbCBL20.Image = global::Vellalio.AFS.Properties.Resources.viking_m;
            this.PbCBL20.Location = new System.Drawing.Point(72, 192);
            this.PbCBL20.Name = "PbCBL20";
            this.PbCBL20.Size = new System.Drawing.Size(536, 142);
            this.PbCBL20.TabIndex = 5;
            this.PbCBL20.TabStop = false;
            // 
            // PbStatus
            // 
            this.PbStatus.Location = new System.Drawing.Point(22, 105);
            this.PbStatus.Name = "PbStatus";
            this.PbStatus.Size = new System.Drawing.Size(16, 16);
            this.PbStatus.TabIndex = 6;
            this.PbStatus.TabStop = false;
            // 
            // LblStatus
            // 
            this.LblStatus.AutoSize = true;
            this.LblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblStatus.Location = new System.Drawing.Point(41, 104);
            this.LblStatus.Name = "LblStatus";
            this.LblStatus.Size = new System.Drawing.Size(48, 20);
            this.LblStatus.TabIndex = 4;
            this.LblStatus.Text = "Data";
            // 
            // LblConnection
            // 
            this.LblConnection.AutoSize = true;
            this.LblConnection.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblConnection.Location = new System.Drawing.Point(41, 72);
            this.LblConnection.Name = "LblConnection";
            this.LblConnection.Size = new System.Drawing.Size(170, 20);
            this.LblConnection.TabIndex = 2;
            this.LblConnection.Text = "Connection status...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(505, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "You can either manage a sparepart for CBL 20 or service a lift";
            // 
            // LblWelcome
            // 
            this.LblWelcome.AutoSize = true;
            this.LblWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblWelcome.Location = new System.Drawing.Point(8, 8);
            this.LblWelcome.Name = "LblWelcome";
            this.LblWelcome.Size = new System.Drawing.Size(258, 24);
            this.LblWelcome.TabIndex = 0;
            this.LblWelcome.Text = "Welcome to Vellalio AFS System";
            // 
            // PnlUpdate
            // 
            this.PnlUpdate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.PnlUpdate.Controls.Add(this.PbWarning);
            this.PnlUpdate.Controls.Add(this.LblUpdate);
            this.PnlUpdate.Location = new System.Drawing.Point(8, 272);
            this.PnlUpdate.Name = "PnlUpdate";
            this.PnlUpdate.Size = new System.Drawing.Size(704, 112);
            this.PnlUpdate.TabIndex = 3;
            this.PnlUpdate.Visible = false;
            // 
            // PbWarning
            // 
            this.PbWarning.Location = new System.Drawing.Point(0, 8);
            this.PbWarning.Name = "PbWarning";
            this.PbWarning.Size = new System.Drawing.Size(56, 50);
            this.PbWarning.TabIndex = 1;
            this.PbWarning.TabStop = false;
            // 
            // LblUpdate
            // 
            this.LblUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblUpdate.Location = new System.Drawing.Point(56, 8);
            this.LblUpdate.Name = "LblUpdate";
            this.LblUpdate.Size = new System.Drawing.Size(608, 80);
            this.LblUpdate.TabIndex = 0;
            // 
            // PnlSync
            // 
            this.PnlSync.Location = new System.Drawing.Point(8, 168);
            this.PnlSync.Name = "PnlSync";
            this.PnlSync.Size = new System.Drawing.Size(800, 104);
            this.PnlSync.TabIndex = 2;
            // 
            // BtnSync
            // 
            this.BtnSync.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSync.Image = global::Vellalio.AFS.Properties.Resources.arrow_refresh;
            this.BtnSync.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnSync.Location = new System.Drawing.Point(293, 72);
            this.BtnSync.Name = "BtnSync";
            this.BtnSync.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.BtnSync.Size = new System.Drawing.Size(237, 48);
            this.BtnSync.TabIndex = 0;
            this.BtnSync.Text = "Sync data with server";
            this.BtnSync.UseVisualStyleBackColor = true;
            this.BtnSync.Click += new System.EventHandler(this.BtnSync_Click);
            // 
            // PnlChoice
            // 
            this.PnlChoice.Controls.Add(this.BtnUpdate);
            this.PnlChoice.Controls.Add(this.BtnSync);
            this.PnlChoice.Controls.Add(this.PnlService);
            this.PnlChoice.Controls.Add(this.PnlSparepart);
            this.PnlChoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PnlChoice.Location = new System.Drawing.Point(40, 400);
            this.PnlChoice.Name = "PnlChoice";
            this.PnlChoice.Size = new System.Drawing.Size(820, 200);
            this.PnlChoice.TabIndex = 2;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUpdate.Image = global::Vellalio.AFS.Properties.Resources.world;
            this.BtnUpdate.Location = new System.Drawing.Point(291, 136);
            this.BtnUpdate.Name = "BtnUpdate";
            this.BtnUpdate.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.BtnUpdate.Size = new System.Drawing.Size(237, 48);
            this.BtnUpdate.TabIndex = 1;
            this.BtnUpdate.Text = "Update";
            this.BtnUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnUpdate.UseVisualStyleBackColor = true;
            this.BtnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
            // 
            // PnlService
            // 
            this.PnlService.Controls.Add(this.BtnAbout);
            this.PnlService.Controls.Add(this.BtnService);
            this.PnlService.Location = new System.Drawing.Point(568, 16);
            this.PnlService.Name = "PnlService";
            this.PnlService.Size = new System.Drawing.Size(240, 168);
            this.PnlService.TabIndex = 3;
            // 
            // BtnAbout
            // 
            this.BtnAbout.Enabled = false;
            this.BtnAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BtnAbout.Image = global::Vellalio.AFS.Properties.Resources.information;
            this.BtnAbout.Location = new System.Drawing.Point(8, 120);
            this.BtnAbout.Name = "BtnAbout";
            this.BtnAbout.Padding = new System.Windows.Forms.Padding(45, 0, 0, 0);
            this.BtnAbout.Size = new System.Drawing.Size(224, 48);
            this.BtnAbout.TabIndex = 5;
            this.BtnAbout.Text = "About";
            this.BtnAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnAbout.UseVisualStyleBackColor = true;
            this.BtnAbout.Click += new System.EventHandler(this.BtnAbout_Click);
            // 
            // BtnService
            // 
            this.BtnService.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BtnService.Location = new System.Drawing.Point(8, 56);
            this.BtnService.Name = "BtnService";
            this.BtnService.Size = new System.Drawing.Size(224, 48);
            this.BtnService.TabIndex = 1;
            this.BtnService.Text = "Service";
            this.BtnService.UseVisualStyleBackColor = true;
            this.BtnService.Click += new System.EventHandler(this.BtnService_Click);
            // 
            // PnlSparepart
            // 
            this.PnlSparepart.Controls.Add(this.BtnSettings);
            this.PnlSparepart.Controls.Add(this.BtnSparepart);
            this.PnlSparepart.Location = new System.Drawing.Point(8, 16);
            this.PnlSparepart.Name = "PnlSparepart";
            this.PnlSparepart.Size = new System.Drawing.Size(240, 168);
            this.PnlSparepart.TabIndex = 2;
            // 
            // BtnSettings
            // 
            this.BtnSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BtnSettings.Image = global::Vellalio.AFS.Properties.Resources.settings;
            this.BtnSettings.Location = new System.Drawing.Point(8, 120);
            this.BtnSettings.Name = "BtnSettings";
            this.BtnSettings.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.BtnSettings.Size = new System.Drawing.Size(224, 48);
            this.BtnSettings.TabIndex = 4;
            this.BtnSettings.Text = "Settings";
            this.BtnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnSettings.UseVisualStyleBackColor = true;
            this.BtnSettings.Click += new System.EventHandler(this.BtnSettings_Click);
            // 
            // BtnSparepart
            // 
            this.BtnSparepart.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSparepart.Location = new System.Drawing.Point(8, 56);
            this.BtnSparepart.Name = "BtnSparepart";
            this.BtnSparepart.Size = new System.Drawing.Size(224, 48);
            this.BtnSparepart.TabIndex = 0;
            this.BtnSparepart.Text = "Spare part CBL 20";
            this.BtnSparepart.UseVisualStyleBackColor = true;
            this.BtnSparepart.Click += new System.EventHandler(this.BtnSparepart_Click);
            // 
            // PbVellalio
            // 
            this.PbVellalio.Image = global::Vellalio.AFS.Properties.Resources.Likologo;
            this.PbVellalio.Location = new System.Drawing.Point(0, 10);
            this.PbVellalio.Name = "PbVellalio";
            this.PbVellalio.Size = new System.Drawing.Size(118, 52);
            this.PbVellalio.TabIndex = 0;
            this.PbVellalio.TabStop = false;
            // 
            // PnlProgress
            // 
            this.PnlProgress.Controls.Add(this.pBarLabel);
            this.PnlProgress.Controls.Add(this.pBar1);
            this.PnlProgress.Location = new System.Drawing.Point(48, 240);
            this.PnlProgress.Name = "PnlProgress";
            this.PnlProgress.Size = new System.Drawing.Size(800, 85);
            this.PnlProgress.TabIndex = 9;
            this.PnlProgress.Visible = false;
            // 
            // pBarLabel
            // 
            this.pBarLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBarLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pBarLabel.Location = new System.Drawing.Point(0, 0);
            this.pBarLabel.Name = "pBarLabel";
            this.pBarLabel.Size = new System.Drawing.Size(800, 31);
            this.pBarLabel.TabIndex = 6;
            this.pBarLabel.Text = "label";
            this.pBarLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pBar1
            // 
            this.pBar1.Location = new System.Drawing.Point(240, 44);
            this.pBar1.MarqueeAnimationSpeed = 70;
            this.pBar1.Name = "pBar1";
            this.pBar1.Size = new System.Drawing.Size(312, 23);
            this.pBar1.TabIndex = 5;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.t_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(892, 666);
            this.Controls.Add(this.PnlMain);
            this.Controls.Add(this.PbVellalio);
            this.Controls.Add(this.PnlChoice);
            this.Controls.Add(this.PnlProgress);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NormeTec";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.PnlMain.ResumeLayout(false);
            this.PnlDisclaimer.ResumeLayout(false);
            this.PnlDisclaimer.PerformLayout();
            this.PnlInactive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbWarningInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbConn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbCBL20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbStatus)).EndInit();
            this.PnlUpdate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbWarning)).EndInit();
            this.PnlChoice.ResumeLayout(false);
            this.PnlService.ResumeLayout(false);
            this.PnlSparepart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).EndInit();
            this.PnlProgress.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox PbVellalio;
        private System.Windows.Forms.Panel PnlMain;
        private System.Windows.Forms.Panel PnlChoice;
        private System.Windows.Forms.Button BtnService;
        private System.Windows.Forms.Button BtnSparepart;
        private System.Windows.Forms.Panel PnlSparepart;
        private System.Windows.Forms.Panel PnlService;
        private System.Windows.Forms.Panel PnlDisclaimer;
        private System.Windows.Forms.Label LblWelcome;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LblConnection;
        private System.Windows.Forms.Label LblStatus;
        private System.Windows.Forms.Panel PnlSync;
        private System.Windows.Forms.Panel PnlProgress;
        private System.Windows.Forms.Label pBarLabel;
        private System.Windows.Forms.ProgressBar pBar1;
        private System.Windows.Forms.Button BtnSync;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox PbCBL20;
        private System.Windows.Forms.PictureBox PbStatus;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button BtnUpdate;
        private System.Windows.Forms.Button BtnSettings;
        private System.Windows.Forms.Button BtnAbout;
        private System.Windows.Forms.Panel PnlUpdate;
        private System.Windows.Forms.Label LblUpdate;
        private System.Windows.Forms.PictureBox PbWarning;
        private System.Windows.Forms.PictureBox PbConn;
        private System.Windows.Forms.Panel PnlInactive;
        private System.Windows.Forms.Label LblInactive;
        private System.Windows.Forms.PictureBox pbWarningInactive;
        private System.ComponentModel.BackgroundWorker bgwSync;
    }
}
