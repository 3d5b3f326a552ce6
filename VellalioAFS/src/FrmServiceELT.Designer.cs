namespace Vellalio.AFS
{
    partial class FrmServiceELT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmServiceELT));
            this.PbVellalio = new System.Windows.Forms.PictureBox();
            this.LblSparepart = new System.Windows.Forms.Label();
            this.PnlExistingValues = new System.Windows.Forms.Panel();
            this.PnlChoice = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.PnlClearELT = new System.Windows.Forms.Panel();
            this.BtnClearELT = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TblEltList = new System.Windows.Forms.TableLayoutPanel();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.PnlProgress = new System.Windows.Forms.Panel();
            this.pBarLabel = new System.Windows.Forms.Label();
            this.pBar1 = new System.Windows.Forms.ProgressBar();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).BeginInit();
            this.PnlExistingValues.SuspendLayout();
            this.PnlChoice.SuspendLayout();
            this.panel1.SuspendLayout();
            this.PnlClearELT.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.TblEltList.SuspendLayout();
            this.PnlProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // PbVellalio
            // 
            this.PbVellalio.Image = global::Vellalio.AFS.Properties.Resources.Likologo;
            this.PbVellalio.Location = new System.Drawing.Point(0, 10);
            this.PbVellalio.Name = "PbVellalio";
            this.PbVellalio.Size = new System.Drawing.Size(118, 52);
            this.PbVellalio.TabIndex = 2;
            this.PbVellalio.TabStop = false;
            // 
            // LblSparepart
            // 
            this.LblSparepart.AutoSize = true;
            this.LblSparepart.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSparepart.Location = new System.Drawing.Point(325, 8);
            this.LblSparepart.Name = "LblSparepart";
            this.LblSparepart.Size = new System.Drawing.Size(250, 31);
            this.LblSparepart.TabIndex = 6;
            this.LblSparepart.Text = "Service - Clear ELT";
            // 
            // PnlExistingValues
            // 
            this.PnlExistingValues.Controls.Add(this.PnlChoice);
            this.PnlExistingValues.Controls.Add(this.groupBox1);
            this.PnlExistingValues.Location = new System.Drawing.Point(10, 64);
            this.PnlExistingValues.Name = "PnlExistingValues";
            this.PnlExistingValues.Size = new System.Drawing.Size(872, 592);
            this.PnlExistingValues.TabIndex = 8;
            // 
            // PnlChoice
            // 
            this.PnlChoice.Controls.Add(this.panel1);
            this.PnlChoice.Controls.Add(this.PnlClearELT);
            this.PnlChoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PnlChoice.Location = new System.Drawing.Point(40, 491);
            this.PnlChoice.Name = "PnlChoice";
            this.PnlChoice.Size = new System.Drawing.Size(790, 89);
            this.PnlChoice.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtnCancel);
            this.panel1.Location = new System.Drawing.Point(425, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(296, 77);
            this.panel1.TabIndex = 3;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BtnCancel.Location = new System.Drawing.Point(37, 12);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(224, 48);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // PnlClearELT
            // 
            this.PnlClearELT.Controls.Add(this.BtnClearELT);
            this.PnlClearELT.Location = new System.Drawing.Point(73, 6);
            this.PnlClearELT.Name = "PnlClearELT";
            this.PnlClearELT.Size = new System.Drawing.Size(296, 77);
            this.PnlClearELT.TabIndex = 2;
            // 
            // BtnClearELT
            // 
            this.BtnClearELT.Enabled = false;
            this.BtnClearELT.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnClearELT.Location = new System.Drawing.Point(40, 12);
            this.BtnClearELT.Name = "BtnClearELT";
            this.BtnClearELT.Size = new System.Drawing.Size(224, 48);
            this.BtnClearELT.TabIndex = 0;
            this.BtnClearELT.Text = "Clear ELT";
            this.BtnClearELT.UseVisualStyleBackColor = true;
            this.BtnClearELT.Click += new System.EventHandler(this.BtnClearELT_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TblEltList);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(40, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(792, 477);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "List of items for replacement";
            // 
            // TblEltList
            // 
            this.TblEltList.AutoScroll = true;
            this.TblEltList.ColumnCount = 3;
            this.TblEltList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.13918F));
            this.TblEltList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.90722F));
            this.TblEltList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.95361F));
            this.TblEltList.Controls.Add(this.label26, 1, 4);
            this.TblEltList.Controls.Add(this.label25, 0, 4);
            this.TblEltList.Controls.Add(this.label24, 0, 3);
            this.TblEltList.Controls.Add(this.label22, 1, 2);
            this.TblEltList.Controls.Add(this.label21, 0, 2);
            this.TblEltList.Controls.Add(this.label19, 1, 1);
            this.TblEltList.Controls.Add(this.label23, 2, 0);
            this.TblEltList.Controls.Add(this.label27, 1, 0);
            this.TblEltList.Controls.Add(this.label28, 0, 0);
            this.TblEltList.Controls.Add(this.label49, 1, 3);
            this.TblEltList.Controls.Add(this.label51, 2, 4);
            this.TblEltList.Controls.Add(this.label53, 0, 1);
            this.TblEltList.Controls.Add(this.textBox1, 2, 1);
            this.TblEltList.Controls.Add(this.textBox2, 2, 3);
            this.TblEltList.Location = new System.Drawing.Point(8, 32);
            this.TblEltList.Name = "TblEltList";
            this.TblEltList.RowCount = 6;
            this.TblEltList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblEltList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblEltList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblEltList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblEltList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblEltList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TblEltList.Size = new System.Drawing.Size(776, 439);
            this.TblEltList.TabIndex = 11;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(136, 332);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(301, 20);
            this.label26.TabIndex = 11;
            this.label26.Text = "Mauris tincidunt faucibus nibh eu suscipit.";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(3, 332);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(71, 17);
            this.label25.TabIndex = 10;
            this.label25.Text = "1344020";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(3, 249);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(71, 17);
            this.label24.TabIndex = 9;
            this.label24.Text = "1125431";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(136, 166);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(309, 20);
            this.label22.TabIndex = 7;
            this.label22.Text = "Pellentesque id dui orci, id molestie mauris.";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(3, 166);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(71, 17);
            this.label21.TabIndex = 6;
            this.label21.Text = "2045781";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(136, 83);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(295, 40);
            this.label19.TabIndex = 4;
            this.label19.Text = "Lorem ipsum dolor sit amet, consectetur adipiscing elit";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(499, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(259, 20);
            this.label23.TabIndex = 2;
            this.label23.Text = "Replaced (Serial no if required)";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(136, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(100, 20);
            this.label27.TabIndex = 1;
            this.label27.Text = "Description";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(3, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(110, 20);
            this.label28.TabIndex = 0;
            this.label28.Text = "Item number";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(136, 249);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(356, 60);
            this.label49.TabIndex = 12;
            this.label49.Text = "Praesent scelerisque, risus ut dapibus mollis, orci nisl faucibus quam, nec elementum tortor ligula eget lorem. ";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(499, 332);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(0, 20);
            this.label51.TabIndex = 14;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(3, 83);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(71, 17);
            this.label53.TabIndex = 15;
            this.label53.Text = "2041123";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(499, 86);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(166, 26);
            this.textBox1.TabIndex = 18;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(499, 252);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(166, 26);
            this.textBox2.TabIndex = 19;
            // 
            // PnlProgress
            // 
            this.PnlProgress.Controls.Add(this.pBarLabel);
            this.PnlProgress.Controls.Add(this.pBar1);
            this.PnlProgress.Location = new System.Drawing.Point(6, 291);
            this.PnlProgress.Name = "PnlProgress";
            this.PnlProgress.Size = new System.Drawing.Size(880, 85);
            this.PnlProgress.TabIndex = 15;
            this.PnlProgress.Visible = false;
            // 
            // pBarLabel
            // 
            this.pBarLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBarLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pBarLabel.Location = new System.Drawing.Point(0, 0);
            this.pBarLabel.Name = "pBarLabel";
            this.pBarLabel.Size = new System.Drawing.Size(880, 31);
            this.pBarLabel.TabIndex = 6;
            this.pBarLabel.Text = "label";
            this.pBarLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pBar1
            // 
            this.pBar1.Location = new System.Drawing.Point(286, 44);
            this.pBar1.MarqueeAnimationSpeed = 70;
            this.pBar1.Name = "pBar1";
            this.pBar1.Size = new System.Drawing.Size(300, 23);
            this.pBar1.TabIndex = 5;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // FrmServiceELT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(892, 666);
            this.Controls.Add(this.PnlExistingValues);
            this.Controls.Add(this.LblSparepart);
            this.Controls.Add(this.PbVellalio);
            this.Controls.Add(this.PnlProgress);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmServiceELT";
            this.Text = "NormeTec";
            this.Load += new System.EventHandler(this.FrmServiceELT_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmServiceELT_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).EndInit();
            this.PnlExistingValues.ResumeLayout(false);
            this.PnlChoice.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.PnlClearELT.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.TblEltList.ResumeLayout(false);
            this.TblEltList.PerformLayout();
            this.PnlProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox PbVellalio;
        private System.Windows.Forms.Label LblSparepart;
        private System.Windows.Forms.Panel PnlExistingValues;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel PnlChoice;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Panel PnlClearELT;
        private System.Windows.Forms.Button BtnClearELT;
        private System.Windows.Forms.Panel PnlProgress;
        private System.Windows.Forms.Label pBarLabel;
        private System.Windows.Forms.ProgressBar pBar1;
        private System.Windows.Forms.TableLayoutPanel TblEltList;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.ComponentModel.BackgroundWorker bgwELT;
    }
}
