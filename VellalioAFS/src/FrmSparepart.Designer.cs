namespace Vellalio.AFS
{
    partial class FrmSparepart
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
            this.LblSparepart = new System.Windows.Forms.Label();
            this.ucIdInput1 = new Vellalio.AFS.App_Code.UcIdInput();
            this.ucCBLValues = new Vellalio.AFS.App_Code.UcCBLValuesNew();
            this.PnlChoice = new System.Windows.Forms.Panel();
            this.BtnReadValues = new System.Windows.Forms.Button();
            this.BtnTransfer = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).BeginInit();
            this.PnlChoice.SuspendLayout();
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
            // LblSparepart
            // 
            this.LblSparepart.AutoSize = true;
            this.LblSparepart.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSparepart.Location = new System.Drawing.Point(374, 8);
            this.LblSparepart.Name = "LblSparepart";
            this.LblSparepart.Size = new System.Drawing.Size(145, 31);
            this.LblSparepart.TabIndex = 1;
            this.LblSparepart.Text = "Spare part";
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
            this.ucCBLValues.Editable = true;
            this.ucCBLValues.Location = new System.Drawing.Point(152, 165);
            this.ucCBLValues.Name = "ucCBLValues";
            this.ucCBLValues.Size = new System.Drawing.Size(588, 540);
            this.ucCBLValues.TabIndex = 3;
            // 
            // PnlChoice
            // 
            this.PnlChoice.Controls.Add(this.BtnReadValues);
            this.PnlChoice.Controls.Add(this.BtnTransfer);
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
            this.BtnReadValues.Location = new System.Drawing.Point(184, 10);
            this.BtnReadValues.Name = "BtnReadValues";
            this.BtnReadValues.Size = new System.Drawing.Size(160, 48);
            this.BtnReadValues.TabIndex = 0;
            this.BtnReadValues.Text = "Read old CBL";
            this.BtnReadValues.UseVisualStyleBackColor = true;
            this.BtnReadValues.Click += new System.EventHandler(this.BtnReadValues_Click);
            // 
            // BtnTransfer
            // 
            this.BtnTransfer.Enabled = false;
            this.BtnTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BtnTransfer.Location = new System.Drawing.Point(356, 10);
            this.BtnTransfer.Name = "BtnTransfer";
            this.BtnTransfer.Size = new System.Drawing.Size(160, 48);
            this.BtnTransfer.TabIndex = 1;
            this.BtnTransfer.Text = "Transfer";
            this.BtnTransfer.UseVisualStyleBackColor = true;
            this.BtnTransfer.Click += new System.EventHandler(this.BtnTransfer_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BtnCancel.Location = new System.Drawing.Point(528, 10);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(160, 48);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmSparepart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(892, 790);
            this.Controls.Add(this.PnlChoice);
            this.Controls.Add(this.ucCBLValues);
            this.Controls.Add(this.ucIdInput1);
            this.Controls.Add(this.LblSparepart);
            this.Controls.Add(this.PbVellalio);
            this.Name = "FrmSparepart";
            this.Text = "NormeTec";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSparepart_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).EndInit();
            this.PnlChoice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox PbVellalio;
        private System.Windows.Forms.Label LblSparepart;
        private Vellalio.AFS.App_Code.UcIdInput ucIdInput1;
        private Vellalio.AFS.App_Code.UcCBLValuesNew ucCBLValues;
        private System.Windows.Forms.Panel PnlChoice;
        private System.Windows.Forms.Button BtnReadValues;
        private System.Windows.Forms.Button BtnTransfer;
        private System.Windows.Forms.Button BtnCancel;
    }
}
