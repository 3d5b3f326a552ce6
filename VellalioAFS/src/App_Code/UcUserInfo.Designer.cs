namespace Vellalio.AFS.App_Code
{
    partial class UcUserInfo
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.GbUser = new System.Windows.Forms.GroupBox();
            this.FlpUser = new System.Windows.Forms.FlowLayoutPanel();
            this.LblName = new System.Windows.Forms.Label();
            this.LblEmail = new System.Windows.Forms.Label();
            this.GbUser.SuspendLayout();
            this.FlpUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // GbUser
            // 
            this.GbUser.Controls.Add(this.FlpUser);
            this.GbUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbUser.Location = new System.Drawing.Point(0, 0);
            this.GbUser.Name = "GbUser";
            this.GbUser.Size = new System.Drawing.Size(624, 64);
            this.GbUser.TabIndex = 0;
            this.GbUser.TabStop = false;
            this.GbUser.Text = "Technician";
            // 
            // FlpUser
            // 
            this.FlpUser.Controls.Add(this.LblName);
            this.FlpUser.Controls.Add(this.LblEmail);
            this.FlpUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlpUser.Location = new System.Drawing.Point(3, 16);
            this.FlpUser.Name = "FlpUser";
            this.FlpUser.Size = new System.Drawing.Size(618, 45);
            this.FlpUser.TabIndex = 0;
            // 
            // LblName
            // 
            this.LblName.AutoSize = true;
            this.LblName.Margin = new System.Windows.Forms.Padding(3, 3, 24, 3);
            this.LblName.Name = "LblName";
            this.LblName.Size = new System.Drawing.Size(0, 13);
            this.LblName.TabIndex = 0;
            // 
            // LblEmail
            // 
            this.LblEmail.AutoSize = true;
            this.LblEmail.Name = "LblEmail";
            this.LblEmail.Size = new System.Drawing.Size(0, 13);
            this.LblEmail.TabIndex = 1;
            // 
            // UcUserInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GbUser);
            this.Name = "UcUserInfo";
            this.Size = new System.Drawing.Size(624, 64);
            this.Load += new System.EventHandler(this.UcUserInfo_Load);
            this.GbUser.ResumeLayout(false);
            this.FlpUser.ResumeLayout(false);
            this.FlpUser.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GbUser;
        private System.Windows.Forms.FlowLayoutPanel FlpUser;
        private System.Windows.Forms.Label LblName;
        private System.Windows.Forms.Label LblEmail;
    }
}
