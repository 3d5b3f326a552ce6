namespace Vellalio.AFS
{
    partial class FrmSettings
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
            this.components = new System.ComponentModel.Container();
            this.PbVellalio = new System.Windows.Forms.PictureBox();
            this.LblPort = new System.Windows.Forms.Label();
            this.TxtPortNumber = new System.Windows.Forms.TextBox();
            this.ChkDetect = new System.Windows.Forms.CheckBox();
            this.BtnSave = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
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
            // LblPort
            // 
            this.LblPort.AutoSize = true;
            this.LblPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.LblPort.Location = new System.Drawing.Point(16, 80);
            this.LblPort.Name = "LblPort";
            this.LblPort.Size = new System.Drawing.Size(76, 20);
            this.LblPort.TabIndex = 1;
            this.LblPort.Text = "COM port";
            // 
            // TxtPortNumber
            // 
            this.TxtPortNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.TxtPortNumber.Location = new System.Drawing.Point(120, 77);
            this.TxtPortNumber.Name = "TxtPortNumber";
            this.TxtPortNumber.Size = new System.Drawing.Size(80, 26);
            this.TxtPortNumber.TabIndex = 2;
            // 
            // ChkDetect
            // 
            this.ChkDetect.AutoSize = true;
            this.ChkDetect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ChkDetect.Location = new System.Drawing.Point(20, 116);
            this.ChkDetect.Name = "ChkDetect";
            this.ChkDetect.Size = new System.Drawing.Size(300, 24);
            this.ChkDetect.TabIndex = 3;
            this.ChkDetect.Text = "Detect the port on the next connection";
            this.ChkDetect.UseVisualStyleBackColor = true;
            this.ChkDetect.CheckedChanged += new System.EventHandler(this.ChkDetect_CheckedChanged);
            // 
            // BtnSave
            // 
            this.BtnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.BtnSave.Location = new System.Drawing.Point(120, 160);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(100, 32);
            this.BtnSave.TabIndex = 4;
            this.BtnSave.Text = "Save";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.BtnCancel.Location = new System.Drawing.Point(232, 160);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(100, 32);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // FrmSettings
            // 
            this.AcceptButton = this.BtnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(352, 208);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.ChkDetect);
            this.Controls.Add(this.TxtPortNumber);
            this.Controls.Add(this.LblPort);
            this.Controls.Add(this.PbVellalio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox PbVellalio;
        private System.Windows.Forms.Label LblPort;
        private System.Windows.Forms.TextBox TxtPortNumber;
        private System.Windows.Forms.CheckBox ChkDetect;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
