/*
 * Fills a one-page service document from the current periodic inspection and prints it. The
 * constructor builds the controls, fetches the inspection into pi, and then calls SetValues.
 * SetValues fills the header labels, lays the inspection values into a two-column grid and builds
 * the spare-part table. It then moves the print grid into the place of the design grid. Printing
 * renders panel1 to a bitmap, so whatever panel1 shows on screen at that moment is what reaches
 * the page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Vellalio.AFS.App_Code;
using Vellalio.AFS.App_Code.Common;

using log4net;

namespace Vellalio.AFS
{
    /// <summary>
    /// Shows the current periodic inspection as a service document and prints panel1 as a single
    /// image.
    /// </summary>
    public class FrmPrintPI : Form
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(FrmPrintPI));
        private System.ComponentModel.IContainer components = null;
        private Button BtnCancel;
        private Button BtnPrint;
        private Panel panel1;
        private Label LblPrintDate;
        private Label LblDate;
        private Label LblAction;
        private Label label9;
        private Label label8;
        private Label LblSeriesNo;
        private Label label13;
        private Label LblProductNo;
        private Label label11;
        private TableLayoutPanel TLPValues;
        private Label LblSparepart;
        private PictureBox PbVellalio;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private PrintDialog printDialog1;
        private TableLayoutPanel TLPELTItems;
        private Panel PnlEltItems;
        private Label label1;
        private Panel panel2;
        private Label LblUnderscore;
        private Label LblCurrentDate;
        private TableLayoutPanel TLPValuesPrint;
        private UcUserInfo ucUserInfo1;

        /// <summary>
        /// Set once in the constructor and read by SetValues and SetEltListItems; SetValues may
        /// append a padding entry to its Values list.
        /// </summary>
        private PeriodicInspection pi = null;
        
        public FrmPrintPI()
        {
            logger.Debug("Instantiating print form constructor, " + Vellalio.AFS.App_Code.CBLApplication.GetAppInfo());
            // Must run before SetValues, which writes into the labels and grids created here.
            InitializeComponent();

            // SetValues copes with a null pi, or one without values, by leaving the header labels
            // with their designer text.
            pi = PeriodicInspection.GetPI();

            SetValues();
            // Called after SetValues, so the value cells and spare-part labels SetValues added are
            // already on the form when it runs.
            Vellalio.AFS.App_Code.FormFontFixer.Fix(this);
            this.ucUserInfo1.Legend = "Service technician";
            logger.Debug("Print form constructor instantiated");
        }

        private void SetValues()
        {
            logger.Debug("SetValues");

            try
            {
                // Removes the designer's two 50% rows along with any cells. Without this, those
                // percent rows would sit ahead of the 18-pixel rows added below.
                TLPValuesPrint.Controls.Clear();
                TLPValuesPrint.RowStyles.Clear();

                // If this test fails, TLPValues stays visible and the spare-part panel keeps its
                // designer state.
                if (pi != null && pi.HasValues)
                {
                    
                    // Pads to an even count so the values split into two equal columns. The entry
                    // goes into pi.Values itself, so a later call finds the count even and adds
                    // nothing.
                    if (pi.Values.Count % 2 != 0)
                    {
                        // Built without a name argument; the grid loop below skips any entry whose
                        // Name is empty.
                        CBLParameter param = new CBLParameter(CBLParameter.VType.intValue, 1);
                        pi.Values.Add(param);
                    }

                    LblProductNo.Text = CBLApplication.Description;
                    LblSeriesNo.Text = CBLApplication.SeriesNumber;
                    LblAction.Text = FormatAction(pi.Action);  
                    LblDate.Text = CBLApplication.FormatDate(pi.Date);
                    // Taken when SetValues runs, which is when the form is built, not when Print
                    // is pressed.
                    LblPrintDate.Text = CBLApplication.FormatDate(DateTime.Now);

                    // One 18-pixel row per pair of values: 7 values are padded to 8, giving 4
                    // rows.
                    for (int r = 0; r < pi.Values.Count / 2; r++)
                    {
                        TLPValuesPrint.RowStyles.Add(new RowStyle(SizeType.Absolute, 18));
                    }

                    // The divisor is the column count of TLPValues (2), although the cells go into
                    // TLPValuesPrint, which also has two columns. With 8 values the cells are
                    // added as 0,4,1,5,2,6,3,7. The grid fills row by row, so the left column
                    // holds the first half and the right column the second. An entry with an empty
                    // Name adds no cell, so the later cells shift one slot.
                    for (int c = 0; c < pi.Values.Count / TLPValues.ColumnStyles.Count; c++)
                    {
                        // The step is half the count, so i takes only 0 and Count/2, and i + c
                        // stays below Count. With 8 values the step is 4, i is 0 then 4, and c
                        // runs from 0 to 3.
                        for (int i = 0; i < pi.Values.Count; i += pi.Values.Count / TLPValues.ColumnStyles.Count)
                        {
                            if (!String.IsNullOrEmpty(pi.Values[i + c].Name))
                            {
                                // The 8.25f is passed to each value control along with its
                                // parameter.
                                TLPValuesPrint.Controls.Add(new UcCBLValue(pi.Values[i + c], 8.25f));
                            }
                        }                        
                    }

                    // SetEltListItems reads pi without its own null check, so it is safe only
                    // here, inside the pi != null branch.
                    SetEltListItems();
                    // Puts the print grid where TLPValues sits and hides TLPValues, so panel1
                    // prints the compact grid.
                    ToggleAction(true);                    
                }                              
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so the form still opens, possibly with a
                // partly filled grid.
                logger.Error("Error setting values in print form.", e);
            }

            logger.Debug("END SetValues");                                      
        }

        /// <summary>
        /// Both grids sit inside panel1. True shows the print grid in the design grid's place;
        /// false shows the design grid again.
        /// </summary>
        private void ToggleAction(bool showSmallPanel)
        {
            if (showSmallPanel)
            {
                // Moves the print grid from its designer spot at 48,248 up to 48,138, so no gap is
                // left above it.
                TLPValuesPrint.Location = TLPValues.Location;
                TLPValues.Hide();
                TLPValuesPrint.Show();
                TLPValuesPrint.BringToFront();
            }
            else
            {
                TLPValuesPrint.Hide();
                TLPValues.Show();
                TLPValues.BringToFront();
            }
        }

        /// <summary>
        /// Builds one header row plus one 16-pixel row per item, with four labels per row to match
        /// the four columns. The grid fills left to right, so the add order sets the column. A null
        /// or empty list hides the whole panel.
        /// </summary>
        void SetEltListItems()
        {
            // The null check comes first, so Count is never read on a null list.
            if (pi.ELTListItems != null && pi.ELTListItems.Count > 0)
            {
                PnlEltItems.Show();

                // Clearing first means a repeated call rebuilds the table instead of appending a
                // second copy.
                TLPELTItems.Controls.Clear();
                TLPELTItems.RowStyles.Clear();

                // This row holds the header labels, so with three items the table has four
                // 16-pixel rows.
                TLPELTItems.RowStyles.Add(new RowStyle(SizeType.Absolute, 16));

                // One bold font, 0.75 point larger than the form font, shared by the four header
                // labels.
                Font fontHeader = new Font(this.Font.FontFamily, this.Font.SizeInPoints + 0.75f, FontStyle.Bold);

                Label lblItemNr = new Label();
                lblItemNr.AutoSize = true;
                lblItemNr.Font = fontHeader;
                lblItemNr.Text = "Prod number";

                Label lblDescription = new Label();
                lblDescription.AutoSize = true;
                lblDescription.Font = fontHeader;
                lblDescription.Text = "Description";

                Label lblSerial = new Label();
                lblSerial.AutoSize = true;
                lblSerial.Font = fontHeader;
                lblSerial.Text = "Serial number";

                Label lblReplaced = new Label();
                lblReplaced.AutoSize = true;
                lblReplaced.Font = fontHeader;
                lblReplaced.Text = "Replaced";

                TLPELTItems.Controls.Add(lblItemNr);
                TLPELTItems.Controls.Add(lblDescription);
                TLPELTItems.Controls.Add(lblSerial);
                TLPELTItems.Controls.Add(lblReplaced);

                foreach (ELTListItem eltItem in pi.ELTListItems)
                {
                    TLPELTItems.RowStyles.Add(new RowStyle(SizeType.Absolute, 16));

                    Label lblItemNumber = new Label();
                    lblItemNumber.AutoSize = true;
                    // These property names are strings matched against ELTListItem at run time,
                    // not checked by the compiler.
                    lblItemNumber.DataBindings.Add("Text", eltItem, "ELTItemNumber");
                    
                    Label lblItemDescription = new Label();
                    lblItemDescription.DataBindings.Add("Text", eltItem, "Description");
                    lblItemDescription.AutoSize = true;

                    Label lblItemSerial = new Label();
                    lblItemSerial.AutoSize = true;
                    lblItemSerial.DataBindings.Add("Text", eltItem, "Serial");

                    Label lblItemReplaced = new Label();
                    // The Format handler turns the bound value into Yes or No before it is shown.
                    lblItemReplaced.DataBindings.Add("Text", eltItem, "Replaced").Format += new ConvertEventHandler(lblReplaced_Format);
                    // This label is not AutoSize, so it keeps the default Label size, and the text
                    // is centred within it.
                    lblItemReplaced.TextAlign = ContentAlignment.MiddleCenter;

                    TLPELTItems.Controls.Add(lblItemNumber);
                    TLPELTItems.Controls.Add(lblItemDescription);
                    TLPELTItems.Controls.Add(lblItemSerial);
                    TLPELTItems.Controls.Add(lblItemReplaced);
                }
            }
            else
            {
                // Hides the heading label as well, so no empty table appears on the printed page.
                PnlEltItems.Hide();
            }

         
        }

        /// <summary>
        /// Converts only for string targets. Convert.ToBoolean gives false for null, so a missing
        /// value shows No.
        /// </summary>
        void lblReplaced_Format(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(System.String))
            {
                // Handles boxed booleans, and strings such as "True" or "False".
                bool replaced = (Convert.ToBoolean(e.Value));
                e.Value = (replaced ? "Yes" : "No");
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // PrintPage never sets HasMorePages, so every job is one page whatever range is
            // chosen.
            printDialog1.AllowSomePages = true;
            printDialog1.ShowHelp = true;
            // Attaching the document makes the printer and range the user picks apply to
            // printDocument1's settings.
            printDialog1.Document = printDocument1;

            // Any result other than OK, such as Cancel, prints nothing.
            DialogResult result = printDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Raises PrintPage, which draws the page.
                printDocument1.Print();
            }
        }


        /// <summary>
        /// Captures panel1 as it currently appears on screen and draws it at the page origin.
        /// Hidden controls and anything outside the panel's bounds are left off.
        /// </summary>
        private void printDocument1_PrintPage(System.Object sender,
               System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Sized to panel1, which is 680 by 670 in the designer; DrawToBitmap renders the panel
            // and its visible children into it.
            Bitmap bitmap = new Bitmap(panel1.Width, panel1.Height);
            panel1.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            e.Graphics.DrawImage(bitmap, Point.Empty);
            // Each page creates a new bitmap, so each one is released once it has been drawn.
            bitmap.Dispose();
        }

        private string FormatAction(CBLApplication.HistoryType historyType)
        {
            // Maps the three known actions to fixed English text for LblAction.
            switch (historyType)
            {
                case CBLApplication.HistoryType.ClearService:
                    return "Clear service";
                case CBLApplication.HistoryType.ClearELT:
                    return "Clear ELT";
                case CBLApplication.HistoryType.NewCBL:
                    return "New CBL";
                // Any other HistoryType prints as Unknown.
                default:
                    return "Unknown";
            }
        }

        #region UI and certain clean up
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it has been set; base.Dispose
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 holds everything that gets printed. The Print and Close buttons sit outside it,
        /// below at y 678, so they never appear in the printed image.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintPI));
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnPrint = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucUserInfo1 = new Vellalio.AFS.App_Code.UcUserInfo();
            this.TLPValuesPrint = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.LblUnderscore = new System.Windows.Forms.Label();
            this.LblCurrentDate = new System.Windows.Forms.Label();
            this.PnlEltItems = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.TLPELTItems = new System.Windows.Forms.TableLayoutPanel();
            this.TLPValues = new System.Windows.Forms.TableLayoutPanel();
            this.LblPrintDate = new System.Windows.Forms.Label();
            this.LblDate = new System.Windows.Forms.Label();
            this.LblAction = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.LblSeriesNo = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.LblProductNo = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.LblSparepart = new System.Windows.Forms.Label();
            this.PbVellalio = new System.Windows.Forms.PictureBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.PnlEltItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.BtnCancel.Location = new System.Drawing.Point(366, 678);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 23);
            this.BtnCancel.TabIndex = 17;
            this.BtnCancel.Text = "Close";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.BtnPrint.Location = new System.Drawing.Point(231, 678);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(90, 23);
            this.BtnPrint.TabIndex = 22;
            this.BtnPrint.Text = "Print";
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucUserInfo1);
            this.panel1.Controls.Add(this.TLPValuesPrint);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.PnlEltItems);
            this.panel1.Controls.Add(this.TLPValues);
            this.panel1.Controls.Add(this.LblPrintDate);
            this.panel1.Controls.Add(this.LblDate);
            this.panel1.Controls.Add(this.LblAction);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.LblSeriesNo);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.LblProductNo);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.LblSparepart);
            this.panel1.Controls.Add(this.PbVellalio);
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(680, 670);
            this.panel1.TabIndex = 23;
            // 
            // ucUserInfo1
            // 
            this.ucUserInfo1.Location = new System.Drawing.Point(48, 512);
            this.ucUserInfo1.Name = "ucUserInfo1";
            this.ucUserInfo1.Size = new System.Drawing.Size(624, 64);
            this.ucUserInfo1.TabIndex = 42;
            this.ucUserInfo1.Vertical = false;
            // 
            // TLPValuesPrint
            // 
            this.TLPValuesPrint.AutoSize = true;
            this.TLPValuesPrint.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TLPValuesPrint.ColumnCount = 2;
            this.TLPValuesPrint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.21008F));
            this.TLPValuesPrint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.78992F));
            this.TLPValuesPrint.Location = new System.Drawing.Point(48, 248);
            this.TLPValuesPrint.Name = "TLPValuesPrint";
            this.TLPValuesPrint.RowCount = 2;
            this.TLPValuesPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPValuesPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPValuesPrint.Size = new System.Drawing.Size(624, 100);
            this.TLPValuesPrint.TabIndex = 41;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.LblUnderscore);
            this.panel2.Controls.Add(this.LblCurrentDate);
            this.panel2.Location = new System.Drawing.Point(48, 624);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(624, 40);
            this.panel2.TabIndex = 39;
            // 
            // LblUnderscore
            // 
            this.LblUnderscore.AutoSize = true;
            this.LblUnderscore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblUnderscore.Location = new System.Drawing.Point(8, 8);
            this.LblUnderscore.Name = "LblUnderscore";
            this.LblUnderscore.Size = new System.Drawing.Size(613, 16);
            this.LblUnderscore.TabIndex = 1;
            this.LblUnderscore.Text = "-------------------------------------------------------------------------------------------------------------------------";
            // 
            // LblCurrentDate
            // 
            this.LblCurrentDate.AutoSize = true;
            this.LblCurrentDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCurrentDate.Location = new System.Drawing.Point(8, 24);
            this.LblCurrentDate.Name = "LblCurrentDate";
            this.LblCurrentDate.Size = new System.Drawing.Size(115, 16);
            this.LblCurrentDate.TabIndex = 0;
            this.LblCurrentDate.Text = "Date, Signature";
            // 
            // PnlEltItems
            // 
            this.PnlEltItems.AutoSize = true;
            this.PnlEltItems.Controls.Add(this.label1);
            this.PnlEltItems.Controls.Add(this.TLPELTItems);
            this.PnlEltItems.Location = new System.Drawing.Point(48, 392);
            this.PnlEltItems.Name = "PnlEltItems";
            this.PnlEltItems.Size = new System.Drawing.Size(624, 17);
            this.PnlEltItems.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Spareparts to be replaced";
            // 
            // TLPELTItems
            // 
            this.TLPELTItems.AutoSize = true;
            this.TLPELTItems.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TLPELTItems.ColumnCount = 4;
            this.TLPELTItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TLPELTItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44F));
            this.TLPELTItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.TLPELTItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.TLPELTItems.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TLPELTItems.Location = new System.Drawing.Point(0, 15);
            this.TLPELTItems.Name = "TLPELTItems";
            this.TLPELTItems.RowCount = 1;
            this.TLPELTItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPELTItems.Size = new System.Drawing.Size(624, 2);
            this.TLPELTItems.TabIndex = 36;
            // 
            // TLPValues
            // 
            this.TLPValues.AutoSize = true;
            this.TLPValues.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TLPValues.ColumnCount = 2;
            this.TLPValues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.21008F));
            this.TLPValues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.78992F));
            this.TLPValues.Location = new System.Drawing.Point(48, 138);
            this.TLPValues.Name = "TLPValues";
            this.TLPValues.RowCount = 2;
            this.TLPValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPValues.Size = new System.Drawing.Size(624, 100);
            this.TLPValues.TabIndex = 26;
            // 
            // LblPrintDate
            // 
            this.LblPrintDate.AutoSize = true;
            this.LblPrintDate.Location = new System.Drawing.Point(559, 39);
            this.LblPrintDate.Name = "LblPrintDate";
            this.LblPrintDate.Size = new System.Drawing.Size(91, 13);
            this.LblPrintDate.TabIndex = 35;
            this.LblPrintDate.Text = "2009-01-01 20:00";
            // 
            // LblDate
            // 
            this.LblDate.AutoSize = true;
            this.LblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.LblDate.Location = new System.Drawing.Point(506, 87);
            this.LblDate.Name = "LblDate";
            this.LblDate.Size = new System.Drawing.Size(71, 20);
            this.LblDate.TabIndex = 34;
            this.LblDate.Text = "asdfafds";
            // 
            // LblAction
            // 
            this.LblAction.AutoSize = true;
            this.LblAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.LblAction.Location = new System.Drawing.Point(506, 104);
            this.LblAction.Name = "LblAction";
            this.LblAction.Size = new System.Drawing.Size(71, 20);
            this.LblAction.TabIndex = 33;
            this.LblAction.Text = "asdfafds";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(382, 104);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(122, 20);
            this.label9.TabIndex = 32;
            this.label9.Text = "Service action";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(382, 87);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(109, 20);
            this.label8.TabIndex = 31;
            this.label8.Text = "Service date";
            // 
            // LblSeriesNo
            // 
            this.LblSeriesNo.AutoSize = true;
            this.LblSeriesNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.LblSeriesNo.Location = new System.Drawing.Point(166, 104);
            this.LblSeriesNo.Name = "LblSeriesNo";
            this.LblSeriesNo.Size = new System.Drawing.Size(71, 20);
            this.LblSeriesNo.TabIndex = 30;
            this.LblSeriesNo.Text = "adsfasdf";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(43, 104);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 20);
            this.label13.TabIndex = 29;
            this.label13.Text = "Serial number";
            // 
            // LblProductNo
            // 
            this.LblProductNo.AutoSize = true;
            this.LblProductNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.LblProductNo.Location = new System.Drawing.Point(166, 87);
            this.LblProductNo.Name = "LblProductNo";
            this.LblProductNo.Size = new System.Drawing.Size(71, 20);
            this.LblProductNo.TabIndex = 28;
            this.LblProductNo.Text = "asdfafds";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(43, 87);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 20);
            this.label11.TabIndex = 27;
            this.label11.Text = "Product";
            // 
            // LblSparepart
            // 
            this.LblSparepart.AutoSize = true;
            this.LblSparepart.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSparepart.Location = new System.Drawing.Point(228, 24);
            this.LblSparepart.Name = "LblSparepart";
            this.LblSparepart.Size = new System.Drawing.Size(231, 31);
            this.LblSparepart.TabIndex = 25;
            this.LblSparepart.Text = "Service document";
            // 
            // PbVellalio
            // 
            this.PbVellalio.Image = global::Vellalio.AFS.Properties.Resources.Likologo;
            this.PbVellalio.Location = new System.Drawing.Point(0, 10);
            this.PbVellalio.Name = "PbVellalio";
            this.PbVellalio.Size = new System.Drawing.Size(118, 52);
            this.PbVellalio.TabIndex = 24;
            this.PbVellalio.TabStop = false;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // FrmPrintPI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(688, 711);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.BtnPrint);
            this.Controls.Add(this.BtnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPrintPI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NormeTec";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.PnlEltItems.ResumeLayout(false);
            this.PnlEltItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbVellalio)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
