namespace Vellalio.AFS
{
    partial class AboutAFS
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
            this.LblVersion = new System.Windows.Forms.Label();
            this.LblAppInfo = new System.Windows.Forms.Label();
            this.BtnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).BeginInit();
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
            // LblVersion
            // 
            this.LblVersion.AutoSize = true;
            this.LblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.LblVersion.Location = new System.Drawing.Point(16, 76);
            this.LblVersion.Name = "LblVersion";
            this.LblVersion.Size = new System.Drawing.Size(70, 20);
            this.LblVersion.TabIndex = 1;
            this.LblVersion.Text = "Version";
            // 
            // LblAppInfo
            // 
            this.LblAppInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.LblAppInfo.Location = new System.Drawing.Point(16, 108);
            this.LblAppInfo.Name = "LblAppInfo";
            this.LblAppInfo.Size = new System.Drawing.Size(400, 48);
            this.LblAppInfo.TabIndex = 2;
            this.LblAppInfo.Text = "Technician";
            // 
            // BtnOk
            // 
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.BtnOk.Location = new System.Drawing.Point(166, 164);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(100, 32);
            this.BtnOk.TabIndex = 3;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            // 
            // AboutAFS
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CancelButton = this.BtnOk;
            this.ClientSize = new System.Drawing.Size(432, 208);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.LblAppInfo);
            this.Controls.Add(this.LblVersion);
            this.Controls.Add(this.PbVellalio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutAFS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox PbVellalio;
        private System.Windows.Forms.Label LblVersion;
        private System.Windows.Forms.Label LblAppInfo;
        private System.Windows.Forms.Button BtnOk;
    }
}
