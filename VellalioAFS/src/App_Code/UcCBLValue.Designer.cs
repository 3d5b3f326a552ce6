namespace Vellalio.AFS.App_Code
{
    partial class UcCBLValue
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
            this.FlpValue = new System.Windows.Forms.FlowLayoutPanel();
            this.LblName = new System.Windows.Forms.Label();
            this.LblValue = new System.Windows.Forms.Label();
            this.LblUnit = new System.Windows.Forms.Label();
            this.FlpValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // FlpValue
            // 
            this.FlpValue.AutoSize = true;
            this.FlpValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FlpValue.Controls.Add(this.LblName);
            this.FlpValue.Controls.Add(this.LblValue);
            this.FlpValue.Controls.Add(this.LblUnit);
            this.FlpValue.Location = new System.Drawing.Point(0, 0);
            this.FlpValue.Margin = new System.Windows.Forms.Padding(0);
            this.FlpValue.Name = "FlpValue";
            this.FlpValue.Size = new System.Drawing.Size(213, 24);
            this.FlpValue.TabIndex = 0;
            this.FlpValue.WrapContents = false;
            // 
            // LblName
            // 
            this.LblName.AutoSize = true;
            this.LblName.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.LblName.MinimumSize = new System.Drawing.Size(96, 0);
            this.LblName.Name = "LblName";
            this.LblName.Size = new System.Drawing.Size(96, 20);
            this.LblName.TabIndex = 0;
            this.LblName.Text = "Name";
            // 
            // LblValue
            // 
            this.LblValue.AutoSize = true;
            this.LblValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblValue.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.LblValue.MinimumSize = new System.Drawing.Size(72, 0);
            this.LblValue.Name = "LblValue";
            this.LblValue.Size = new System.Drawing.Size(72, 20);
            this.LblValue.TabIndex = 1;
            this.LblValue.Text = "--";
            // 
            // LblUnit
            // 
            this.LblUnit.AutoSize = true;
            this.LblUnit.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.LblUnit.Name = "LblUnit";
            this.LblUnit.Size = new System.Drawing.Size(45, 20);
            this.LblUnit.TabIndex = 2;
            this.LblUnit.Text = "Unit";
            // 
            // UcCBLValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.FlpValue);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcCBLValue";
            this.Size = new System.Drawing.Size(213, 24);
            this.FlpValue.ResumeLayout(false);
            this.FlpValue.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel FlpValue;
        private System.Windows.Forms.Label LblName;
        private System.Windows.Forms.Label LblValue;
        private System.Windows.Forms.Label LblUnit;
    }
}
