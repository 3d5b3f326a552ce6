namespace Vellalio.AFS
{
    partial class FrmService
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.PbVellalio = new System.Windows.Forms.PictureBox();
            this.LblService = new System.Windows.Forms.Label();
            this.ucIdInput1 = new Vellalio.AFS.App_Code.UcIdInput();
            this.ucCBLValues = new Vellalio.AFS.App_Code.UcCBLValuesNew();
            this.PnlChoice = new System.Windows.Forms.Panel();
            this.BtnReadValues = new System.Windows.Forms.Button();
            this.BtnClearService = new System.Windows.Forms.Button();
            this.BtnClearELT = new System.Windows.Forms.Button();
            this.BtnPrint = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.PnlProgress = new System.Windows.Forms.Panel();
            this.pBarLabel = new System.Windows.Forms.Label();
            this.pBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).BeginInit();
            this.PnlChoice.SuspendLayout();
            this.PnlProgress.SuspendLayout();
            this.SuspendLayout();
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
            // LblService
            // 
            this.LblService.AutoSize = true;
            this.LblService.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblService.Location = new System.Drawing.Point(395, 8);
            this.LblService.Name = "LblService";
            this.LblService.Size = new System.Drawing.Size(103, 31);
            this.LblService.TabIndex = 1;
            this.LblService.Text = "Service";
            // 
            // ucIdInput1
            // 
            this.ucIdInput1.Location = new System.Drawing.Point(100, 60);
            this.ucIdInput1.Name = "ucIdInput1";
            this.ucIdInput1.Size = new System.Drawing.Size(679, 100);
            this.ucIdInput1.TabIndex = 2;
            this.ucIdInput1.ValidatedChanged += new System.EventHandler(this.ucIdInput1_ValidatedChanged);
            this.ucIdInput1.SerialNumberChanged += new System.EventHandler(this.ucIdInput1_SerialNumberChanged);
            // 
            // ucCBLValues
            // 
            this.ucCBLValues.Editable = false;
            this.ucCBLValues.Location = new System.Drawing.Point(152, 165);
            this.ucCBLValues.Name = "ucCBLValues";
            this.ucCBLValues.Size = new System.Drawing.Size(588, 540);
            this.ucCBLValues.TabIndex = 3;
            // 
            // PnlChoice
            // 
            this.PnlChoice.Controls.Add(this.BtnReadValues);
            this.PnlChoice.Controls.Add(this.BtnClearService);
            this.PnlChoice.Controls.Add(this.BtnClearELT);
            this.PnlChoice.Controls.Add(this.BtnPrint);
            this.PnlChoice.Controls.Add(this.BtnCancel);
            this.PnlChoice.Location = new System.Drawing.Point(10, 712);
            this.PnlChoice.Name = "PnlChoice";
            this.PnlChoice.Size = new System.Drawing.Size(872, 70);
            this.PnlChoice.TabIndex = 4;
            // 
            // BtnReadValues
            // 
            this.BtnReadValues.Enabled = false;
            this.BtnReadValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BtnReadValues.Location = new System.Drawing.Point(12, 10);
            this.BtnReadValues.Name = "BtnReadValues";
            this.BtnReadValues.Size = new System.Drawing.Size(160, 48);
            this.BtnReadValues.TabIndex = 0;
            this.BtnReadValues.Text = "Read values";
            this.BtnReadValues.UseVisualStyleBackColor = true;
            this.BtnReadValues.Click += new System.EventHandler(this.BtnReadValues_Click);
            // 
            // BtnClearService
            // 
            this.BtnClearService.Enabled = false;
            this.BtnClearService.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BtnClearService.Location = new System.Drawing.Point(184, 10);
            this.BtnClearService.Name = "BtnClearService";
            this.BtnClearService.Size = new System.Drawing.Size(160, 48);
            this.BtnClearService.TabIndex = 1;
            this.BtnClearService.Text = "Clear service";
            this.BtnClearService.UseVisualStyleBackColor = true;
            this.BtnClearService.Click += new System.EventHandler(this.BtnClearService_Click);
            // 
            // BtnClearELT
            // 
            this.BtnClearELT.Enabled = false;
            this.BtnClearELT.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BtnClearELT.Location = new System.Drawing.Point(356, 10);
            this.BtnClearELT.Name = "BtnClearELT";
            this.BtnClearELT.Size = new System.Drawing.Size(160, 48);
            this.BtnClearELT.TabIndex = 2;
            this.BtnClearELT.Text = "Clear ELT";
            this.BtnClearELT.UseVisualStyleBackColor = true;
            this.BtnClearELT.Click += new System.EventHandler(this.BtnClearELT_Click);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Enabled = false;
            this.BtnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BtnPrint.Location = new System.Drawing.Point(528, 10);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(160, 48);
            this.BtnPrint.TabIndex = 3;
            this.BtnPrint.Text = "Print";
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BtnCancel.Location = new System.Drawing.Point(700, 10);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(160, 48);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // PnlProgress
            // 
            this.PnlProgress.Controls.Add(this.pBarLabel);
            this.PnlProgress.Controls.Add(this.pBar1);
            this.PnlProgress.Location = new System.Drawing.Point(6, 700);
            this.PnlProgress.Name = "PnlProgress";
            this.PnlProgress.Size = new System.Drawing.Size(880, 85);
            this.PnlProgress.TabIndex = 5;
            this.PnlProgress.Visible = false;
            // 
            // pBarLabel
            // 
            this.pBarLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBarLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pBarLabel.Location = new System.Drawing.Point(0, 0);
            this.pBarLabel.Name = "pBarLabel";
            this.pBarLabel.Size = new System.Drawing.Size(880, 50);
            this.pBarLabel.TabIndex = 6;
            this.pBarLabel.Text = "label";
            this.pBarLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pBar1
            // 
            this.pBar1.Location = new System.Drawing.Point(286, 56);
            this.pBar1.MarqueeAnimationSpeed = 70;
            this.pBar1.Name = "pBar1";
            this.pBar1.Size = new System.Drawing.Size(300, 23);
            this.pBar1.TabIndex = 5;
            // 
            // FrmService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(892, 790);
            this.Controls.Add(this.PnlChoice);
            this.Controls.Add(this.ucCBLValues);
            this.Controls.Add(this.ucIdInput1);
            this.Controls.Add(this.LblService);
            this.Controls.Add(this.PbVellalio);
            this.Controls.Add(this.PnlProgress);
            this.Name = "FrmService";
            this.Text = "NormeTec";
            this.Load += new System.EventHandler(this.FrmService_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmService_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).EndInit();
            this.PnlChoice.ResumeLayout(false);
            this.PnlProgress.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox PbVellalio;
        private System.Windows.Forms.Label LblService;
        private Vellalio.AFS.App_Code.UcIdInput ucIdInput1;
        private Vellalio.AFS.App_Code.UcCBLValuesNew ucCBLValues;
        private System.Windows.Forms.Panel PnlChoice;
        private System.Windows.Forms.Button BtnReadValues;
        private System.Windows.Forms.Button BtnClearService;
        private System.Windows.Forms.Button BtnClearELT;
        private System.Windows.Forms.Button BtnPrint;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Panel PnlProgress;
        private System.Windows.Forms.Label pBarLabel;
        private System.Windows.Forms.ProgressBar pBar1;
        private System.ComponentModel.BackgroundWorker bgwService;
    }
}
