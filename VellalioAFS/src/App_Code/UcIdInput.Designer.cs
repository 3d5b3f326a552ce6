namespace Vellalio.AFS.App_Code
{
    partial class UcIdInput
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
            this.components = new System.ComponentModel.Container();
            this.LblProductNumber = new System.Windows.Forms.Label();
            this.LblSeriesNumber = new System.Windows.Forms.Label();
            this.CboProductNo = new System.Windows.Forms.ComboBox();
            this.TxtSerialNo = new System.Windows.Forms.TextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // LblProductNumber
            // 
            this.LblProductNumber.AutoSize = true;
            this.LblProductNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblProductNumber.Location = new System.Drawing.Point(8, 8);
            this.LblProductNumber.Name = "LblProductNumber";
            this.LblProductNumber.Size = new System.Drawing.Size(108, 31);
            this.LblProductNumber.TabIndex = 0;
            this.LblProductNumber.Text = "Product";
            // 
            // LblSeriesNumber
            // 
            this.LblSeriesNumber.AutoSize = true;
            this.LblSeriesNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSeriesNumber.Location = new System.Drawing.Point(8, 56);
            this.LblSeriesNumber.Name = "LblSeriesNumber";
            this.LblSeriesNumber.Size = new System.Drawing.Size(181, 31);
            this.LblSeriesNumber.TabIndex = 1;
            this.LblSeriesNumber.Text = "Serial number";
            // 
            // CboProductNo
            // 
            this.CboProductNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboProductNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboProductNo.FormattingEnabled = true;
            this.CboProductNo.Location = new System.Drawing.Point(232, 0);
            this.CboProductNo.Name = "CboProductNo";
            this.CboProductNo.Size = new System.Drawing.Size(443, 39);
            this.CboProductNo.TabIndex = 2;
            this.CboProductNo.SelectedIndexChanged += new System.EventHandler(this.CboProductNo_SelectedIndexChanged);
            // 
            // TxtSerialNo
            // 
            this.TxtSerialNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSerialNo.Location = new System.Drawing.Point(232, 48);
            this.TxtSerialNo.Name = "TxtSerialNo";
            this.TxtSerialNo.Size = new System.Drawing.Size(192, 38);
            this.TxtSerialNo.TabIndex = 3;
            this.TxtSerialNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtSerialNo_KeyUp);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // UcIdInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TxtSerialNo);
            this.Controls.Add(this.CboProductNo);
            this.Controls.Add(this.LblSeriesNumber);
            this.Controls.Add(this.LblProductNumber);
            this.Name = "UcIdInput";
            this.Size = new System.Drawing.Size(679, 100);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblProductNumber;
        private System.Windows.Forms.Label LblSeriesNumber;
        private System.Windows.Forms.ComboBox CboProductNo;
        private System.Windows.Forms.TextBox TxtSerialNo;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
