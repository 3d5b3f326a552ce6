/*
 * Shows a device's parameter values in one UcCBLValue child per parameter, read either from stored
 * PI or default records or live through a ValueHandler, and writes them back. A live read and a
 * save both walk CBLParameterNames one name at a time. Each completion event from the handler
 * updates CBLParameters and the matching "uc"+Name control, advances ParameterCounter and requests
 * the next name; after the last name it raises RetrieveCompleted or SaveCompleted. A save first
 * snapshots CBLParameters into CBLParametersOld and checks the device IDNR. After the last write
 * it inserts two AFS_history rows, one for the old values and one for the new. Both flows share
 * the handler field, the counter and the lists, and UI work goes through BeginInvoke or Invoke
 * because the handler's events may arrive off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Services.Discovery;
using System.Windows.Forms;
using log4net;
using System.Globalization;

using Vellalio.AFS.App_Code.Common;
using Vellalio.AFS.Properties;
using Vellalio.AFS.Sync;
using Vellalio.App_Misc;

namespace Vellalio.AFS.App_Code
{
    public class UcCBLValuesNew : UserControl
    {
        // Private logger object.
        private static readonly ILog logger = LogManager.GetLogger(typeof(UcCBLValuesNew));

        /// <summary>
        /// Values in the order they were read; during a save GetParameter picks the next one to
        /// write by index, so its order must match CBLParameterNames.
        /// </summary>
        List<CBLParameter> CBLParameters = new List<CBLParameter>();
        /// <summary>
        /// Copy of CBLParameters taken when a save starts; CheckCBLId and the old-values history
        /// row read it.
        /// </summary>
        List<CBLParameter> CBLParametersOld = new List<CBLParameter>();
        List<UcCBLValue> ucValues = new List<UcCBLValue>();
        /// <summary>
        /// Fetched once per instance; its order and count drive both the read loop and the write
        /// loop.
        /// </summary>
        List<String> CBLParameterNames = CBL.GetParameterNames();

        /// <summary>
        /// Used to re-run SetControl, SetSelectedText and SetSaveText on the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void SetControlCallback(CBLParameter parameter);
        private delegate void SetSelectedTextCallback();
        private delegate void SetTextCallback(CBLParameter parameter);
        /// <summary>
        /// Index of the parameter now being read or written, reset to 0 when each flow starts.
        /// </summary>
        private int counter = 0;
        private EventHandler mRetrieveCompleted;
        private EventHandler SaveCompletedHandler;
        private CBLErrorEventHandler mError;
        /// <summary>
        /// Holds the handler of the latest read, save or single-value call; each of those replaces
        /// it.
        /// </summary>
        private ValueHandler handler = null;

        // Declaring a Event member
        public event EventHandler RetrieveCompleted
        {
            add { mRetrieveCompleted += value; }
            remove { mRetrieveCompleted -= value; }
        }

        /// <summary>
        /// Works like RetrieveCompleted: subscribers go into a private delegate field, and
        /// OnSaveCompletion raises it after every parameter is written and both history rows are
        /// stored.
        /// </summary>
        public event EventHandler SaveCompleted
        {
            add { SaveCompletedHandler += value; }
            remove { SaveCompletedHandler -= value; }
        }

        /// <summary>
        /// Raised from handler_Error after the handler is closed and the panel cleared, for errors
        /// during both reading and saving.
        /// </summary>
        public event CBLErrorEventHandler Error
        {
            add { mError += value; }
            remove { mError -= value; }
        }

        private int ParameterCounter
        {
            get { return counter; }
            set { counter = value; }
        }

        /// <summary>
        /// True while the counter is below the name count; with 5 names, a counter of 4 allows one
        /// more request and a counter of 5 ends the loop.
        /// </summary>
        private bool HasMoreValues
        {
            get { return ParameterCounter < CBLParameterNames.Count; }
        }

        /// <summary>
        /// Combo text captured by SetSelectedText; GetParameter converts it to the SINTT value to
        /// write, and SaveHistory inserts it into the SQL.
        /// </summary>
        private string SINTT { get; set; }

        private bool IsClosed { get; set; }

        public UcCBLValuesNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Editable must be set before the control loads, or the combo's visibility will not match
        /// it until ToggleCombo is called again.
        /// </summary>
        private void UcCBLValuesNew_Load(object sender, EventArgs e)
        {
            ToggleCombo();
            SetToolTip();
        }

		/// <summary>
		/// Only these controls get a tip; each resource text has its [VBCRLF] markers turned into
		/// CRLF line breaks.
		/// </summary>
		private void SetToolTip()
		{
			ucTAAxT.SetToolTip(TtCBL, Resources.TAAxT.Replace("[VBCRLF]", "\r\n"));
			ucPAAxT.SetToolTip(TtCBL, Resources.PAAxT.Replace("[VBCRLF]", "\r\n"));
			ucPAKT.SetToolTip(TtCBL, Resources.PAKT.Replace("[VBCRLF]", "\r\n"));
			ucAAS.SetToolTip(TtCBL, Resources.AAS.Replace("[VBCRLF]", "\r\n"));
			ucASERV.SetToolTip(TtCBL, Resources.ASERV.Replace("[VBCRLF]", "\r\n"));
			ucIMED.SetToolTip(TtCBL, Resources.IMED.Replace("[VBCRLF]", "\r\n"));
			ucALA.SetToolTip(TtCBL, Resources.ALA.Replace("[VBCRLF]", "\r\n"));
			ucAALA.SetToolTip(TtCBL, Resources.AALA.Replace("[VBCRLF]", "\r\n"));
			ucAOLA.SetToolTip(TtCBL, Resources.AOLA.Replace("[VBCRLF]", "\r\n"));
			ucAABT.SetToolTip(TtCBL, Resources.AABT.Replace("[VBCRLF]", "\r\n"));
			ucAEUP.SetToolTip(TtCBL, Resources.AEUP.Replace("[VBCRLF]", "\r\n"));
			ucAEDWN.SetToolTip(TtCBL, Resources.AEDWN.Replace("[VBCRLF]", "\r\n"));
			ucIDNR.SetToolTip(TtCBL, Resources.IDNR.Replace("[VBCRLF]", "\r\n"));
			ucAOLUP.SetToolTip(TtCBL, Resources.AOLUP.Replace("[VBCRLF]", "\r\n"));
			ucPADT.SetToolTip(TtCBL, Resources.PADT.Replace("[VBCRLF]", "\r\n"));
			ucSINTT.SetToolTip(TtCBL, Resources.SINTT.Replace("[VBCRLF]", "\r\n"));
			ucSINTAS.SetToolTip(TtCBL, Resources.SINTAS.Replace("[VBCRLF]", "\r\n"));
			ucSFSTAT.SetToolTip(TtCBL, Resources.SFSTAT.Replace("[VBCRLF]", "\r\n"));
			ucAFSERV.SetToolTip(TtCBL, Resources.AFSERV.Replace("[VBCRLF]", "\r\n"));
			ucPAOLUP.SetToolTip(TtCBL, Resources.PAOLUP.Replace("[VBCRLF]", "\r\n"));
			ucCLCT.SetToolTip(TtCBL, Resources.CLCT.Replace("[VBCRLF]", "\r\n"));
		}

        /// <summary>
        /// In editable mode the combo is moved to (403, 350) from its designer position (504, 352)
        /// and shown; otherwise it is hidden, and the SINTT value control shows the plain value.
        /// </summary>
        public void ToggleCombo()
        {            
            if (Editable)
            {
                CboSINTT.Location = new System.Drawing.Point(403, 350);
                CboSINTT.Show();
            }
            else
            {
                CboSINTT.Hide();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool Editable { get; set; }

        /// <summary>
        /// Write-only; it sets the group box caption.
        /// </summary>
        public string Legend
        {
            set { GbUcValues.Text = value; }
        }

        /// <summary>
        /// Synchronous, with no handler: if the stored PI record has values, its list becomes
        /// CBLParameters and each value is shown. When it has none, the returned false leaves the
        /// list and the panel as they were.
        /// </summary>
        public bool GetPIValues()
        {
            bool hasValues = false;
            
            try
            {
                PeriodicInspection pi = PeriodicInspection.GetPI();
                if (pi.HasValues)
                {
                    ShowStatus(Resources.LblValuesPI);
                    hasValues = true;
                    CBLParameters = pi.Values;
                    foreach (CBLParameter param in CBLParameters)
                    {
                        SetControl(param);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return hasValues;
        }

        /// <summary>
        /// Same as GetPIValues but for the stored default values, with its own status label.
        /// </summary>
        public bool GetDefaultValues()
        {
            bool hasValues = false;

            try
            {
                DefaultValue defaultValue = DefaultValue.GetDefaultValue();
                if (defaultValue.HasValues)
                {
                    ShowStatus(Resources.LblValuesDefault);
                    hasValues = true;
                    CBLParameters = defaultValue.Values;
                    foreach (CBLParameter param in CBLParameters)
                    {
                        SetControl(param);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return hasValues;
        }

        /// <summary>
        /// A true result only means the read has started. The values arrive one per
        /// HandleRetrieveCompletedEvent, and the run ends with RetrieveCompleted or Error. A
        /// failure while setting up closes the handler, shows the error status and returns false.
        /// </summary>
        public bool GetCBLValues()
        {
            try
            {
                try
                {
                    ShowProgress(Resources.MsgReadingValues);
                    handler = new ValueHandler();
                    ClearCBLParameters();
                    ClearPanelValues();
                }
                catch (Exception)
                {
                    if (handler != null)
                        handler.Close();

                    HideProgress(Resources.StatusError);
                    ClearPanelValues();
                    return false;
                }

                // Subscribed only after the list and panel are cleared, so no late event lands in
                // the old data.
                handler.RetrieveCompleted += HandleRetrieveCompletedEvent;
                handler.Error += handler_Error;
                ParameterCounter = 0;
                // ElementAt(0) throws on an empty name list, which the outer catch turns into a
                // false return.
                handler.CallAsyncGetValue(CBLParameterNames.ElementAt(ParameterCounter));
                return true;
            }
            catch (Exception)
            {
                if (handler != null)
                    handler.Close();
                HideProgress(Resources.StatusError);
            }

            return false;
        }

        /// <summary>
        /// Reads one value synchronously and closes the handler in finally on every path. Any
        /// failure returns the int parameter with value 0 built first. It reuses the shared handler
        /// field, so it replaces whatever handler a running read or save had stored there.
        /// </summary>
        public CBLParameter GetParameter(string parameterName)
        {
            CBLParameter param = new CBLParameter(CBLParameter.VType.intValue, 0);
            try
            {
                handler = new ValueHandler();
                param = handler.GetValue(parameterName);
                return param;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (handler != null)
                    handler.Close();
            }

            return param;
        }

        #region PrivateMethods
        /// <summary>
        /// Puts "--" and no image on every value control. The calls are queued with BeginInvoke,
        /// which needs a created window handle, and the check on ucTAAxT alone gates all of them.
        /// Before the control has a handle, nothing is cleared.
        /// </summary>
        private void ClearPanelValues()
        {
            // ucTAAxT
            if (ucTAAxT.IsHandleCreated)
            {                
                ucTAAxT.BeginInvoke((MethodInvoker)delegate()
                {
                    ucTAAxT.ParameterValue = "--";
                    ucTAAxT.ParameterValueImage = null;
                });

                ucTAAxTR.BeginInvoke((MethodInvoker)delegate()
                {
                    ucTAAxTR.ParameterValue = "--";
                    ucTAAxTR.ParameterValueImage = null;
                });

                ucPAAxT.BeginInvoke((MethodInvoker)delegate()
                {
                    ucPAAxT.ParameterValue = "--";
                    ucPAAxT.ParameterValueImage = null;
                });

                ucPAKT.BeginInvoke((MethodInvoker)delegate()
                {
                    ucPAKT.ParameterValue = "--";
                    ucPAKT.ParameterValueImage = null;
                });

                ucAAS.BeginInvoke((MethodInvoker)delegate()
                {
                    ucAAS.ParameterValue = "--";
                    ucAAS.ParameterValueImage = null;
                });

                ucASERV.BeginInvoke((MethodInvoker)delegate()
                {
                    ucASERV.ParameterValue = "--";
                    ucASERV.ParameterValueImage = null;
                });

                ucIMED.BeginInvoke((MethodInvoker)delegate()
                {
                    ucIMED.ParameterValue = "--";
                    ucIMED.ParameterValueImage = null;
                });

                ucTADT.BeginInvoke((MethodInvoker)delegate()
                {
                    ucTADT.ParameterValue = "--";
                    ucTADT.ParameterValueImage = null;
                });

                ucALA.BeginInvoke((MethodInvoker)delegate()
                {
                    ucALA.ParameterValue = "--";
                    ucALA.ParameterValueImage = null;
                });

                ucAALA.BeginInvoke((MethodInvoker)delegate()
                {
                    ucAALA.ParameterValue = "--";
                    ucAALA.ParameterValueImage = null;
                });

                ucAOLA.BeginInvoke((MethodInvoker)delegate()
                {
                    ucAOLA.ParameterValue = "--";
                    ucAOLA.ParameterValueImage = null;
                });

                ucAABT.BeginInvoke((MethodInvoker)delegate()
                {
                    ucAABT.ParameterValue = "--";
                    ucAABT.ParameterValueImage = null;
                });

                ucAEUP.BeginInvoke((MethodInvoker)delegate()
                {
                    ucAEUP.ParameterValue = "--";
                    ucAEUP.ParameterValueImage = null;
                });

                ucAEDWN.BeginInvoke((MethodInvoker)delegate()
                {
                    ucAEDWN.ParameterValue = "--";
                    ucAEDWN.ParameterValueImage = null;
                });

                ucIDNR.BeginInvoke((MethodInvoker)delegate()
                {
                    ucIDNR.ParameterValue = "--";
                    ucIDNR.ParameterValueImage = null;
                });

                ucAOLUP.BeginInvoke((MethodInvoker)delegate()
                {
                    ucAOLUP.ParameterValue = "--";
                    ucAOLUP.ParameterValueImage = null;
                });

                ucPADT.BeginInvoke((MethodInvoker)delegate()
                {
                    ucPADT.ParameterValue = "--";
                    ucPADT.ParameterValueImage = null;
                });

                ucSINTT.BeginInvoke((MethodInvoker)delegate()
                {
                    ucSINTT.ParameterValue = "--";
                    ucSINTT.ParameterValueImage = null;
                });

                ucSINTAS.BeginInvoke((MethodInvoker)delegate()
                {
                    ucSINTAS.ParameterValue = "--";
                    ucSINTAS.ParameterValueImage = null;
                });

                ucCLIM_1.BeginInvoke((MethodInvoker)delegate()
                {
                    ucCLIM_1.ParameterValue = "--";
                    ucCLIM_1.ParameterValueImage = null;
                });

                ucCLCT.BeginInvoke((MethodInvoker)delegate()
                {
                    ucCLCT.ParameterValue = "--";
                    ucCLCT.ParameterValueImage = null;
                });

                ucCLIM_2.BeginInvoke((MethodInvoker)delegate()
                {
                    ucCLIM_2.ParameterValue = "--";
                    ucCLIM_2.ParameterValueImage = null;
                });

                ucCYCLET.BeginInvoke((MethodInvoker)delegate()
                {
                    ucCYCLET.ParameterValue = "--";
                    ucCYCLET.ParameterValueImage = null;
                });

                ucIMED20.BeginInvoke((MethodInvoker)delegate()
                {
                    ucIMED20.ParameterValue = "--";
                    ucIMED20.ParameterValueImage = null;
                });

                ucSFSTAT.BeginInvoke((MethodInvoker)delegate()
                {
                    ucSFSTAT.ParameterValue = "--";
                    ucSFSTAT.ParameterValueImage = null;
                });

                ucELT.BeginInvoke((MethodInvoker)delegate()
                {
                    ucELT.ParameterValue = "--";
                    ucELT.ParameterValueImage = null;
                });

                ucELTCNT.BeginInvoke((MethodInvoker)delegate()
                {
                    ucELTCNT.ParameterValue = "--";
                    ucELTCNT.ParameterValueImage = null;
                });

                ucAFSERV.BeginInvoke((MethodInvoker)delegate()
                {
                    ucAFSERV.ParameterValue = "--";
                    ucAFSERV.ParameterValueImage = null;
                });

                ucPAOLUP.BeginInvoke((MethodInvoker)delegate()
                {
                    ucPAOLUP.ParameterValue = "--";
                    ucPAOLUP.ParameterValueImage = null;
                });
            }
        }

        /// <summary>
        /// Empties the list in place, so the same list object stays in use.
        /// </summary>
        private void ClearCBLParameters()
        {
            CBLParameters.Clear();
        }

        /// <summary>
        /// A true result means the write loop has started; the outcome comes through SaveCompleted
        /// or Error. A CBLIdException from CheckCBLId reaches the caller.
        /// </summary>
        public bool Save()
        {
            if (Editable)
            {
                SetSelectedText();
            }

            return SaveCBLValues();
        }

        /// <summary>
        /// Invoke blocks until the UI thread has run it, so SINTT holds the combo text before
        /// SaveCBLValues continues.
        /// </summary>
        private void SetSelectedText()
        {
            if (Editable)
            {
                if (CboSINTT.InvokeRequired)
                {
                    SetSelectedTextCallback d = new SetSelectedTextCallback(SetSelectedText);
                    this.Invoke(d);
                }
                else
                {
                    SINTT = CboSINTT.Text;
                }
            }
        }
        
        /// <summary>
        /// The snapshot is taken before the handler exists, and both events are subscribed before
        /// CheckCBLId. A failed ID check closes the handler, shows the warning status and rethrows.
        /// Otherwise the counter resets and the first parameter goes out; each later one is sent
        /// from HandleSaveCompletedEvent.
        /// </summary>
        private bool SaveCBLValues()
        {
            try
            {
                ShowProgress(Resources.MsgSavingValues);
                CopyCBLParameters();
                handler = new ValueHandler();
            }
            catch (Exception)
            {
                if (handler != null)
                    handler.Close();

                HideProgress(Resources.StatusError);
                return false;
            }

            handler.SaveCompleted += HandleSaveCompletedEvent;
            handler.Error += handler_Error;

            try
            {
                CheckCBLId();                
            }
            catch(CBLIdException ex)
            {
                if (handler != null)
                    handler.Close();
                HideProgress(Resources.StatusWarning);
                throw ex;
            }

            ParameterCounter = 0;
            // Any exception here, such as a non-numeric SINTT text in GetParameter, is not caught
            // in this method.
            handler.CallAsyncSaveValue(GetParameter());
            return true;
        }

        /// <summary>
        /// Serves both reading and saving: it closes the handler, shows the error status, resets
        /// every control to "--", and then forwards the same event args to Error subscribers.
        /// </summary>
        public void handler_Error(object sender, CBLErrorEventArgs e)
        {
            handler.Close();
            HideProgress(Resources.StatusError);
            ClearPanelValues();

            // Raise error event.
            if (mError != null)
            {
                mError(this, e);
            }            
        }

        /// <summary>
        /// Records the current CBLParameters with oldValues false. For a NewCBL row the IDNR column
        /// gets newId in place of the list's IDNR value.
        /// </summary>
        public int SaveHistory(CBLApplication.HistoryType historyType, int newId)
        {
            return SaveHistory(historyType, newId, CBLParameters, false);
        }

        /// <summary>
        /// Returns the new history_id. Any failure, including the user lookup's own logged failure
        /// leaving log_user at 0, is wrapped in one exception whose message ends with the inner
        /// message.
        /// </summary>
        private int SaveHistory(CBLApplication.HistoryType historyType, int newId, List<CBLParameter> parameters, bool oldValues)
        {
            try
            {
                // Retrieve current date time in format ISO 8601
                DateTime dt = DateTime.Now;
                int log_user = 0;

                try
                {
                    // Get user id
                    CBLUser user = CBLApplication.RetrieveAndDeserialize();
                    log_user = user.Id;
                }
                catch (Exception ex)
                {
                    logger.Error("UcCBLValuesNew, SaveLocalHistory. Could not retrieve and deserialize user info", ex);
                }


                // Each inserted row is flagged as needing update.
                int update_required = 1;

                // Get max(history_id) + 1
                DbHandler dbHandler = new DbHandler("SELECT coalesce(MAX(history_id), 1) FROM AFS_history", "Result", false, true);
                int history_id = Convert.ToInt32(dbHandler.GetSingleValue());

                if (history_id == 0)
                {
                    throw new Exception("Could not retrieve max history_id");
                }

                history_id++;

                StringBuilder sb = new StringBuilder("INSERT INTO [AFS_history](history_id, " +
                   "[history_type],[item_number],[item_serial],[data_TAAxT],[data_TAAxTR],[data_PAAxT]," +
                   "[data_PAKT],[data_TADT],[data_AAS],[data_ASERV],[data_IMED],[data_ALA],[data_AALA]," +
                   "[data_AOLA],[data_AABT],[data_AEUP],[data_AEDWN],[data_SFSTAT],[data_IDNR]," +
                   "[data_AOLUP],[data_PADT],[data_IMED20],[data_EOL],[data_EOLCNT],[data_CLIM_1]," +
                   "[data_CLCT],[data_CLIM_2],[data_SINTT],[data_SINTAS],[data_CYCLET],[data_AFSERV]," +
                   "[data_PAOLUP],[log_date],[log_user],[update_required])" +
                   "VALUES(" +
                   "<history_id>,<history_type>,'<item_number>','<item_serial>',<data_TAAxT>,<data_TAAxTR>,<data_PAAxT>," +
                   "<data_PAKT>,<data_TADT>,<data_AAS>,<data_ASERV>,<data_IMED>,<data_ALA>,<data_AALA>," +
                   "<data_AOLA>,<data_AABT>,<data_AEUP>,<data_AEDWN>,<data_SFSTAT>,<data_IDNR>," +
                   "<data_AOLUP>,<data_PADT>,<data_IMED20>,<data_EOL>,<data_EOLCNT>,<data_CLIM_1>," +
                   "<data_CLCT>,<data_CLIM_2>,<data_SINTT>,<data_SINTAS>,<data_CYCLET>,<data_AFSERV>," +
                   "<data_PAOLUP>,'<log_date>','<log_user>',<update_required>);");

                string productNumber = CBLApplication.ProductNumber;
                string seriesNumber = CBLApplication.SeriesNumber;

                // Single quotes in the item and serial numbers are doubled to fit inside the
                // quoted SQL literals; a null number makes StringBuilder.Replace remove the
                // placeholder, leaving ''.
                sb.Replace("<history_id>", history_id.ToString()).Replace("<history_type>", ((int)historyType).ToString())
                        .Replace("<item_number>", productNumber == null ? null : productNumber.Replace("'", "''"))
                        .Replace("<item_serial>", seriesNumber == null ? null : seriesNumber.Replace("'", "''"));

                // Each known parameter name fills its own placeholder with the value's ToString();
                // ELT and ELTCNT fill the data_EOL and data_EOLCNT columns, and unknown names are
                // ignored.
                foreach (CBLParameter param in parameters)
                {
                    switch (param.Name)
                    {
                        case "TAAxT":
                            sb.Replace("<data_TAAxT>", param.Value.ToString());
                            break;
                        case "TAAxTR":
                            sb.Replace("<data_TAAxTR>", param.Value.ToString());
                            break;
                        case "PAAxT":
                            sb.Replace("<data_PAAxT>", param.Value.ToString());
                            break;
                        case "PAKT":
                            sb.Replace("<data_PAKT>", param.Value.ToString());
                            break;
                        case "TADT":
                            sb.Replace("<data_TADT>", param.Value.ToString());
                            break;
                        case "AAS":
                            sb.Replace("<data_AAS>", param.Value.ToString());
                            break;
                        case "ASERV":
                            sb.Replace("<data_ASERV>", param.Value.ToString());
                            break;
                        case "IMED":
                            sb.Replace("<data_IMED>", param.Value.ToString());
                            break;
                        case "ALA":
                            sb.Replace("<data_ALA>", param.Value.ToString());
                            break;
                        case "AALA":
                            sb.Replace("<data_AALA>", param.Value.ToString());
                            break;
                        case "AOLA":
                            sb.Replace("<data_AOLA>", param.Value.ToString());
                            break;
                        case "AABT":
                            sb.Replace("<data_AABT>", param.Value.ToString());
                            break;
                        case "AEUP":
                            sb.Replace("<data_AEUP>", param.Value.ToString());
                            break;
                        case "AEDWN":
                            sb.Replace("<data_AEDWN>", param.Value.ToString());
                            break;
                        case "SFSTAT":
                            sb.Replace("<data_SFSTAT>", param.Value.ToString());
                            break;
                        case "IDNR":
                            // For the old-values row of a NewCBL save, the stored IDNR is kept;
                            // only the new-values row takes newId.
                            if (historyType == CBLApplication.HistoryType.NewCBL && !oldValues)
                            {
                                sb.Replace("<data_IDNR>", newId.ToString());
                            }
                            else
                            {
                                sb.Replace("<data_IDNR>", param.Value.ToString());
                            }
                            break;
                        case "AOLUP":
                            sb.Replace("<data_AOLUP>", param.Value.ToString());
                            break;
                        case "PADT":
                            sb.Replace("<data_PADT>", param.Value.ToString());
                            break;
                        case "IMED20":
                            sb.Replace("<data_IMED20>", param.Value.ToString());
                            break;
                        case "ELT":
                            sb.Replace("<data_EOL>", param.Value.ToString());
                            break;
                        case "ELTCNT":
                            sb.Replace("<data_EOLCNT>", param.Value.ToString());
                            break;
                        case "CLIM_1":
                            sb.Replace("<data_CLIM_1>", param.Value.ToString());
                            break;
                        case "CLCT":
                            sb.Replace("<data_CLCT>", param.Value.ToString());
                            break;
                        case "CLIM_2":
                            sb.Replace("<data_CLIM_2>", param.Value.ToString());
                            break;
                        case "SINTT":
                            // In editable mode the raw combo text is inserted without quotes,
                            // since the column takes an unquoted value.
                            if(Editable)
                                sb.Replace("<data_SINTT>", SINTT);
                            else
                                sb.Replace("<data_SINTT>", param.Value.ToString());                            
                            break;
                        case "SINTAS":
                            sb.Replace("<data_SINTAS>", param.Value.ToString());
                            break;
                        case "CYCLET":
                            sb.Replace("<data_CYCLET>", param.Value.ToString());
                            break;
                        case "AFSERV":
                            sb.Replace("<data_AFSERV>", param.Value.ToString());
                            break;
                        case "PAOLUP":
                            sb.Replace("<data_PAOLUP>", param.Value.ToString());
                            break;
                        default:
                            break;
                    }
                }

                // The sv-SE culture formats the date as year-month-day followed by a 24-hour time.
                sb.Replace("<log_date>", dt.ToString(CultureInfo.CreateSpecificCulture("sv-SE")));
                sb.Replace("<log_user>", log_user.ToString());
                sb.Replace("<update_required>", update_required.ToString());

                logger.Debug("UcCBLValuesNew, SaveLocalHistory. SQL statement: " + sb.ToString());

                // Execute query
                dbHandler = new DbHandler(sb.ToString(), "Result", false, true);
                // Exactly one affected row counts as success; any other count throws and is
                // wrapped by the catch below.
                if (dbHandler.Update() != 1)
                {
                    throw new Exception("Insert did not only affect one row");
                }

                return history_id;
            }
            catch (Exception ex)
            {
                throw new Exception("Could not save history data. Please inform your local service center. " + ex.Message);
            }
        }

        /// <summary>
        /// Queued on the UI thread: it hides the status panel, shows the label text and starts the
        /// marquee bar.
        /// </summary>
        private void ShowProgress(String msg)
        {
            PnlProgress.BeginInvoke((MethodInvoker)delegate()
            {
                HideStatus(String.Empty);
                pBarLabel.Text = msg;
                PnlProgress.Show();
                PnlProgress.BringToFront();
                pBar1.Style = ProgressBarStyle.Marquee;
            });
        }

        /// <summary>
        /// Hides the progress panel and shows msg through ShowStatus, which queues its own
        /// BeginInvoke, so the status panel appears one step later.
        /// </summary>
        private void HideProgress(String msg)
        {
            PnlProgress.BeginInvoke((MethodInvoker)delegate()
            {
                ShowStatus(msg);
                PnlProgress.Hide();
                pBarLabel.Text = msg;
            });
        }

        /// <summary>
        /// The status panel is moved to the progress panel's location so both occupy the same slot
        /// above the values.
        /// </summary>
        private void ShowStatus(String msg)
        {
            PnlStatus.BeginInvoke((MethodInvoker)delegate()
            {
                PnlProgress.Hide();
                LblStatus.Text = msg;
                PnlStatus.Location = PnlProgress.Location;
                PnlStatus.Show();
                PnlStatus.BringToFront();
            });
        }

        /// <summary>
        /// msg is not used; the panel is only hidden.
        /// </summary>
        private void HideStatus(String msg)
        {
            PnlStatus.BeginInvoke((MethodInvoker)delegate()
            {
                PnlStatus.Hide();
            });
        }

        /// <summary>
        /// Stores and shows each value, then requests the next name or finishes. With 3 names, the
        /// third event brings the counter to 3, so it shows the OK status, closes the handler and
        /// raises RetrieveCompleted. On failure it clears the panel and the list, closes the
        /// handler and rethrows on the thread that raised the event.
        /// </summary>
        private void HandleRetrieveCompletedEvent(Object sender, CBLEventArgs e)
        {
            try
            {
                CBLParameters.Add(e.parameter);
                SetControl(e.parameter);
                ParameterCounter++;

                if (HasMoreValues)
                {
                    handler.CallAsyncGetValue(CBLParameterNames.ElementAt(ParameterCounter));
                }
                else
                {
                    HideProgress(Resources.StatusOk);
                    handler.Close();
                    OnRetrieveCompletion(e);
                }
            }
            catch (Exception ex)
            {
                ClearPanelValues();
                ClearCBLParameters();
                handler.Close();
                throw ex;
            }
        }

        private void HandleSaveCompletedEvent(Object sender, CBLEventArgs e)
        {
            try
            {
                // For these six names, the value the handler returned after writing replaces the
                // one in CBLParameters, so the new-values history row records it.
                switch (e.parameter.Name)
                {
                    case "CLIM_1":
                        UpdateParameterValues(e.parameter);
                        break;
                    case "CLCT":
                        UpdateParameterValues(e.parameter);
                        break;
                    case "CLIM_2":
                        UpdateParameterValues(e.parameter);
                        break;
                    case "ELT":
                        UpdateParameterValues(e.parameter);
                        break;
                    case "IDNR":
                        UpdateParameterValues(e.parameter);
                        break;
                    case "SFSTAT":
                        UpdateParameterValues(e.parameter);
                        break;
                    default:
                        break;
                }

                SetSaveText(e.parameter);
                ParameterCounter++;

                if (HasMoreValues)
                {
                    handler.CallAsyncSaveValue(GetParameter());
                }
                else
                {
                    HideProgress(Resources.StatusOk);
                    // The final IDNR is read before the handler is closed and becomes newId for
                    // both history rows: first the snapshot with its own IDNR, then the current
                    // values.
                    CBLParameter idParam = handler.GetValue("IDNR");
                    handler.Close();
                    SaveHistory(CBLApplication.HistoryType.NewCBL, idParam.Value, CBLParametersOld, true);
                    SaveHistory(CBLApplication.HistoryType.NewCBL, idParam.Value);
                    OnSaveCompletion(e);
                }
            }
            catch (Exception ex)
            {
                handler.Close();
                throw ex;
            }
        }

        /// <summary>
        /// Returns the entry at ParameterCounter itself, so in editable mode the converted SINTT
        /// value is also written into CBLParameters; a non-numeric combo text makes Convert.ToInt32
        /// throw FormatException.
        /// </summary>
        private CBLParameter GetParameter()
        {
            CBLParameter param = CBLParameters.ElementAt(ParameterCounter);
            if (Editable)
            {
                if (param.Name.Equals("SINTT"))
                {
                    param.Value = Convert.ToInt32(SINTT);
                }
            }

            return param;
        }

        /// <summary>
        /// After a write, these six names show their returned value, while every other control
        /// shows a tick in place of its value; for SINTT the combo is hidden first. On the UI
        /// thread a parameter with no "uc"+Name control makes Find(...)[0] throw.
        /// </summary>
        private void SetSaveText(CBLParameter parameter)
        {
            // Off the UI thread the search waits for the Invoke below: Find walks the child
            // collections, which the UI thread reorders meanwhile (BringToFront).
            Control uc = InvokeRequired ? this : this.Controls.Find("uc" + parameter.Name, true)[0];
            // Off the UI thread uc is this, whose InvokeRequired is true, so the method runs again
            // through Invoke and only then does the search.
            if (uc != null)
            {
                if (uc.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetSaveText);
                    this.Invoke(d, new object[] { parameter });
                }
                else
                {
                    switch (parameter.Name)
                    {
                        case "CLIM_1":
                            SetControl(parameter);
                            break;
                        case "CLCT":
                            SetControl(parameter);
                            break;
                        case "CLIM_2":
                            SetControl(parameter);
                            break;
                        case "ELT":
                            SetControl(parameter);
                            break;
                        case "IDNR":
                            SetControl(parameter);
                            break;
                        case "SFSTAT":
                            SetControl(parameter);
                            break;
                        case "SINTT":
                            CboSINTT.Hide();
                            SetLabelImage((UcCBLValue)uc);
                            break;
                        default:
                            SetLabelImage((UcCBLValue)uc);
                            break;
                    }
                }                    
            }
        }

        /// <summary>
        /// Two spaces blank out the value text so only the tick image shows.
        /// </summary>
        private void SetLabelImage(UcCBLValue uc)
        {
            uc.ParameterValue = "  ";
            uc.ParameterValueImage = Resources.tick;
        }

        private void SetLabelText(Label l, String text)
        {
            l.Text = text;
        }

        /// <summary>
        /// Copies name, formatted value, unit and diag flag into the "uc"+Name control, and in
        /// editable mode also puts the SINTT value into the combo so that it is saved unchanged
        /// unless edited.
        /// </summary>
        private void SetControl(CBLParameter parameter)
        {
            // Off the UI thread the search waits for the Invoke below: Find walks the child
            // collections, which the UI thread reorders meanwhile (BringToFront).
            Control uc = InvokeRequired ? this : this.Controls.Find("uc" + parameter.Name, true)[0];
            if (uc != null)
            {
                if (uc.InvokeRequired)
                {
                    SetControlCallback d = new SetControlCallback(SetControl);
                    this.Invoke(d, new object[] { parameter });
                }                
                else
                {
                    ((UcCBLValue)uc).ParameterName = parameter.Name;
                    ((UcCBLValue)uc).ParameterValue = parameter.FormattedValue;
                    ((UcCBLValue)uc).ParameterUnit = parameter.Unit;
                    ((UcCBLValue)uc).ParameterDiag = parameter.DiagParam;

                    if (parameter.Name.Equals("SINTT") && Editable)
                    {
                        CboSINTT.Text = parameter.FormattedValue;
                    }
                }
            }
        }
        #endregion
              
        /// <summary>
        /// Runs on the thread that delivered the handler's last completion event, not necessarily
        /// the UI thread.
        /// </summary>
        protected virtual void OnRetrieveCompletion(CBLEventArgs e)
        {           
            // If the event is not null. (aka: if there is a handler attached)
            if (mRetrieveCompleted != null)
            {               
                mRetrieveCompleted(this, e);
            }
        }

        protected virtual void OnSaveCompletion(CBLEventArgs e)
        {
            if (SaveCompletedHandler != null)
            {
                SaveCompletedHandler(this, e);
            }
        }

        /// <summary>
        /// Closes the handler of the latest operation, if any; a handler that is already closed
        /// gets Close again.
        /// </summary>
        public void Close()
        {
            try
            {
                if (handler != null)
                    handler.Close();
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes only when the snapshot has an IDNR and the device's current IDNR differs from it;
        /// an equal ID or a missing snapshot entry throws CBLIdException with the resource message.
        /// A read failure also becomes CBLIdException, with the cause kept as the inner exception.
        /// </summary>
        private void CheckCBLId()
        {
            bool ok = false;
            try
            {
                CBLParameter newCBLId = handler.GetValue("IDNR");
                CBLParameter oldCBLId = CBLParametersOld.Find(param => param.Name.Equals(newCBLId.Name));
                if (oldCBLId != null && newCBLId.Value != oldCBLId.Value)
                {
                    ok = true;
                }                
            }
            catch (Exception ex)
            {
                string msg = "Error checking CBL Id.";
                logger.Error(msg, ex);
                throw new CBLIdException(msg, ex);
            }
            
            if (!ok)
            {
                logger.Error(Resources.MsgCBLIdValidateError);
                throw new CBLIdException(Resources.MsgCBLIdValidateError);
            }
        }

        /// <summary>
        /// Reads CLIM_1 and CLIM_2 from the device and passes only when both match the values in
        /// CBLParameters; a mismatch, a missing entry or a read failure throws CLIMException.
        /// </summary>
        private void CheckCLIMValues()
        {
            bool ok = false;
            try
            {
                CBLParameter currentClim1 = handler.GetValue("CLIM_1");
                CBLParameter currentClim2 = handler.GetValue("CLIM_2");
                CBLParameter oldClim1 = CBLParameters.Find(param => param.Name.Equals(currentClim1.Name));
                CBLParameter oldClim2 = CBLParameters.Find(param => param.Name.Equals(currentClim2.Name));
                if (oldClim1 != null && oldClim2 != null && currentClim1.Value == oldClim1.Value && currentClim2.Value == oldClim2.Value)
                {
                        ok = true;
                }
            }
            catch (Exception ex)
            {
                String msg = "Error checking critical CLIM values.";
                logger.Error(msg, ex);
                throw new CLIMException(msg, ex);
            }

            if (!ok)
            {
                logger.Error(Resources.MsgCLIMValidateError);
                throw new CLIMException(Resources.MsgCLIMValidateError);
            }
        }

        /// <summary>
        /// Empties the old snapshot and fills it with a Clone() of each current entry, in the same
        /// order.
        /// </summary>
        private List<CBLParameter> CopyCBLParameters()
        {
            CBLParametersOld.Clear();
            foreach (CBLParameter param in CBLParameters)
            {
                CBLParametersOld.Add((CBLParameter)param.Clone());
            }
            return CBLParametersOld;
        }

        /// <summary>
        /// The name must be in CBLParameters; otherwise Find returns null and the assignment throws
        /// NullReferenceException.
        /// </summary>
        private void UpdateParameterValues(CBLParameter parameter)
        {
            CBLParameter param = CBLParameters.Find(curparam => curparam.Name.Equals(parameter.Name));
            param.Value = parameter.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout: each value control is named "uc" plus its parameter name, which
        /// Controls.Find relies on, the progress panel starts hidden, and CboSINTT offers 1 to 12.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GbUcValues = new System.Windows.Forms.GroupBox();
            this.PnlStatus = new System.Windows.Forms.Panel();
            this.LblStatus = new System.Windows.Forms.Label();
            this.PnlCBLValues = new System.Windows.Forms.Panel();
            this.ucCLCT = new UcCBLValue();
            this.ucPAOLUP = new UcCBLValue();
            this.ucAFSERV = new UcCBLValue();
            this.ucCYCLET = new UcCBLValue();
            this.CboSINTT = new System.Windows.Forms.ComboBox();
            this.ucSINTT = new UcCBLValue();
            this.ucAABT = new UcCBLValue();
            this.ucCLIM_2 = new UcCBLValue();
            this.ucAOLA = new UcCBLValue();
            this.ucSINTAS = new UcCBLValue();
            this.ucCLIM_1 = new UcCBLValue();
            this.ucAALA = new UcCBLValue();
            this.ucELTCNT = new UcCBLValue();
            this.ucELT = new UcCBLValue();
            this.ucALA = new UcCBLValue();
            this.ucIMED20 = new UcCBLValue();
            this.ucIMED = new UcCBLValue();
            this.ucPADT = new UcCBLValue();
            this.ucASERV = new UcCBLValue();
            this.ucAOLUP = new UcCBLValue();
            this.ucAAS = new UcCBLValue();
            this.ucAEDWN = new UcCBLValue();
            this.ucSFSTAT = new UcCBLValue();
            this.ucIDNR = new UcCBLValue();
            this.ucTADT = new UcCBLValue();
            this.ucPAKT = new UcCBLValue();
            this.ucPAAxT = new UcCBLValue();
            this.ucTAAxTR = new UcCBLValue();
            this.ucAEUP = new UcCBLValue();
            this.ucTAAxT = new UcCBLValue();
            this.PnlProgress = new System.Windows.Forms.Panel();
            this.pBarLabel = new System.Windows.Forms.Label();
            this.pBar1 = new System.Windows.Forms.ProgressBar();
            this.TtCBL = new System.Windows.Forms.ToolTip(this.components);
            this.GbUcValues.SuspendLayout();
            this.PnlStatus.SuspendLayout();
            this.PnlCBLValues.SuspendLayout();
            this.PnlProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // GbUcValues
            // 
            this.GbUcValues.Controls.Add(this.PnlStatus);
            this.GbUcValues.Controls.Add(this.PnlCBLValues);
            this.GbUcValues.Controls.Add(this.PnlProgress);
            this.GbUcValues.Location = new System.Drawing.Point(0, 2);
            this.GbUcValues.Name = "GbUcValues";
            this.GbUcValues.Size = new System.Drawing.Size(584, 535);
            this.GbUcValues.TabIndex = 0;
            this.GbUcValues.TabStop = false;
            this.GbUcValues.Text = "groupBox1";
            // 
            // PnlStatus
            // 
            this.PnlStatus.Controls.Add(this.LblStatus);
            this.PnlStatus.Location = new System.Drawing.Point(200, 15);
            this.PnlStatus.Name = "PnlStatus";
            this.PnlStatus.Size = new System.Drawing.Size(376, 40);
            this.PnlStatus.TabIndex = 15;
            // 
            // LblStatus
            // 
            this.LblStatus.AutoSize = true;
            this.LblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblStatus.Location = new System.Drawing.Point(4, 8);
            this.LblStatus.Name = "LblStatus";
            this.LblStatus.Size = new System.Drawing.Size(50, 24);
            this.LblStatus.TabIndex = 7;
            this.LblStatus.Text = "label";
            this.LblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PnlCBLValues
            // 
            this.PnlCBLValues.Controls.Add(this.ucCLCT);
            this.PnlCBLValues.Controls.Add(this.ucPAOLUP);
            this.PnlCBLValues.Controls.Add(this.ucAFSERV);
            this.PnlCBLValues.Controls.Add(this.ucCYCLET);
            this.PnlCBLValues.Controls.Add(this.CboSINTT);
            this.PnlCBLValues.Controls.Add(this.ucSINTT);
            this.PnlCBLValues.Controls.Add(this.ucAABT);
            this.PnlCBLValues.Controls.Add(this.ucCLIM_2);
            this.PnlCBLValues.Controls.Add(this.ucAOLA);
            this.PnlCBLValues.Controls.Add(this.ucSINTAS);
            this.PnlCBLValues.Controls.Add(this.ucCLIM_1);
            this.PnlCBLValues.Controls.Add(this.ucAALA);
            this.PnlCBLValues.Controls.Add(this.ucELTCNT);
            this.PnlCBLValues.Controls.Add(this.ucELT);
            this.PnlCBLValues.Controls.Add(this.ucALA);
            this.PnlCBLValues.Controls.Add(this.ucIMED20);
            this.PnlCBLValues.Controls.Add(this.ucIMED);
            this.PnlCBLValues.Controls.Add(this.ucPADT);
            this.PnlCBLValues.Controls.Add(this.ucASERV);
            this.PnlCBLValues.Controls.Add(this.ucAOLUP);
            this.PnlCBLValues.Controls.Add(this.ucAAS);
            this.PnlCBLValues.Controls.Add(this.ucAEDWN);
            this.PnlCBLValues.Controls.Add(this.ucSFSTAT);
            this.PnlCBLValues.Controls.Add(this.ucIDNR);
            this.PnlCBLValues.Controls.Add(this.ucTADT);
            this.PnlCBLValues.Controls.Add(this.ucPAKT);
            this.PnlCBLValues.Controls.Add(this.ucPAAxT);
            this.PnlCBLValues.Controls.Add(this.ucTAAxTR);
            this.PnlCBLValues.Controls.Add(this.ucAEUP);
            this.PnlCBLValues.Controls.Add(this.ucTAAxT);
            this.PnlCBLValues.Location = new System.Drawing.Point(8, 55);
            this.PnlCBLValues.Name = "PnlCBLValues";
            this.PnlCBLValues.Size = new System.Drawing.Size(568, 474);
            this.PnlCBLValues.TabIndex = 16;
            // 
            // ucCLCT
            // 
            this.ucCLCT.AutoSize = true;
            this.ucCLCT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucCLCT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucCLCT.Location = new System.Drawing.Point(280, 288);
            this.ucCLCT.Name = "ucCLCT";
            this.ucCLCT.ParameterDiag = false;
            this.ucCLCT.ParameterName = "CLCT";
            this.ucCLCT.ParameterSize = 12F;
            this.ucCLCT.ParameterUnit = "ms";
            this.ucCLCT.ParameterValue = "--";
            this.ucCLCT.Size = new System.Drawing.Size(214, 24);
            this.ucCLCT.TabIndex = 28;
            // 
            // ucPAOLUP
            // 
            this.ucPAOLUP.AutoSize = true;
            this.ucPAOLUP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPAOLUP.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucPAOLUP.Location = new System.Drawing.Point(280, 448);
            this.ucPAOLUP.Name = "ucPAOLUP";
            this.ucPAOLUP.ParameterDiag = true;
            this.ucPAOLUP.ParameterName = "PAOLUP";
            this.ucPAOLUP.ParameterSize = 12F;
            this.ucPAOLUP.ParameterUnit = "Overloads";
            this.ucPAOLUP.ParameterValue = "--";
            this.ucPAOLUP.Size = new System.Drawing.Size(264, 24);
            this.ucPAOLUP.TabIndex = 27;
            // 
            // ucAFSERV
            // 
            this.ucAFSERV.AutoSize = true;
            this.ucAFSERV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucAFSERV.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucAFSERV.Location = new System.Drawing.Point(0, 416);
            this.ucAFSERV.Name = "ucAFSERV";
            this.ucAFSERV.ParameterDiag = true;
            this.ucAFSERV.ParameterName = "AFSERV";
            this.ucAFSERV.ParameterSize = 12F;
            this.ucAFSERV.ParameterUnit = "Services";
            this.ucAFSERV.ParameterValue = "--";
            this.ucAFSERV.Size = new System.Drawing.Size(253, 24);
            this.ucAFSERV.TabIndex = 26;
            // 
            // ucCYCLET
            // 
            this.ucCYCLET.AutoSize = true;
            this.ucCYCLET.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucCYCLET.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucCYCLET.Location = new System.Drawing.Point(280, 416);
            this.ucCYCLET.Name = "ucCYCLET";
            this.ucCYCLET.ParameterDiag = false;
            this.ucCYCLET.ParameterName = "CYCLET";
            this.ucCYCLET.ParameterSize = 12F;
            this.ucCYCLET.ParameterUnit = "Hours";
            this.ucCYCLET.ParameterValue = "--";
            this.ucCYCLET.Size = new System.Drawing.Size(236, 24);
            this.ucCYCLET.TabIndex = 11;
            // 
            // CboSINTT
            // 
            this.CboSINTT.FormattingEnabled = true;
            this.CboSINTT.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.CboSINTT.Location = new System.Drawing.Point(504, 352);
            this.CboSINTT.Name = "CboSINTT";
            this.CboSINTT.Size = new System.Drawing.Size(56, 21);
            this.CboSINTT.TabIndex = 17;
            // 
            // ucSINTT
            // 
            this.ucSINTT.AutoSize = true;
            this.ucSINTT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucSINTT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucSINTT.Location = new System.Drawing.Point(280, 352);
            this.ucSINTT.Name = "ucSINTT";
            this.ucSINTT.ParameterDiag = false;
            this.ucSINTT.ParameterName = "SINTT";
            this.ucSINTT.ParameterSize = 12F;
            this.ucSINTT.ParameterUnit = "Months";
            this.ucSINTT.ParameterValue = "--";
            this.ucSINTT.Size = new System.Drawing.Size(246, 24);
            this.ucSINTT.TabIndex = 25;
            // 
            // ucAABT
            // 
            this.ucAABT.AutoSize = true;
            this.ucAABT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucAABT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucAABT.Location = new System.Drawing.Point(0, 352);
            this.ucAABT.Name = "ucAABT";
            this.ucAABT.ParameterDiag = true;
            this.ucAABT.ParameterName = "AABT";
            this.ucAABT.ParameterSize = 12F;
            this.ucAABT.ParameterUnit = "Removals";
            this.ucAABT.ParameterValue = "--";
            this.ucAABT.Size = new System.Drawing.Size(263, 24);
            this.ucAABT.TabIndex = 24;
            // 
            // ucCLIM_2
            // 
            this.ucCLIM_2.AutoSize = true;
            this.ucCLIM_2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucCLIM_2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucCLIM_2.Location = new System.Drawing.Point(280, 320);
            this.ucCLIM_2.Name = "ucCLIM_2";
            this.ucCLIM_2.ParameterDiag = false;
            this.ucCLIM_2.ParameterName = "CLIM_2";
            this.ucCLIM_2.ParameterSize = 12F;
            this.ucCLIM_2.ParameterUnit = "A";
            this.ucCLIM_2.ParameterValue = "--";
            this.ucCLIM_2.Size = new System.Drawing.Size(204, 24);
            this.ucCLIM_2.TabIndex = 23;
            // 
            // ucAOLA
            // 
            this.ucAOLA.AutoSize = true;
            this.ucAOLA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucAOLA.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucAOLA.Location = new System.Drawing.Point(0, 320);
            this.ucAOLA.Name = "ucAOLA";
            this.ucAOLA.ParameterDiag = true;
            this.ucAOLA.ParameterName = "AOLA";
            this.ucAOLA.ParameterSize = 12F;
            this.ucAOLA.ParameterUnit = "Charges";
            this.ucAOLA.ParameterValue = "--";
            this.ucAOLA.Size = new System.Drawing.Size(253, 24);
            this.ucAOLA.TabIndex = 22;
            // 
            // ucSINTAS
            // 
            this.ucSINTAS.AutoSize = true;
            this.ucSINTAS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucSINTAS.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucSINTAS.Location = new System.Drawing.Point(280, 384);
            this.ucSINTAS.Name = "ucSINTAS";
            this.ucSINTAS.ParameterDiag = false;
            this.ucSINTAS.ParameterName = "SINTAS";
            this.ucSINTAS.ParameterSize = 12F;
            this.ucSINTAS.ParameterUnit = "Ah";
            this.ucSINTAS.ParameterValue = "--";
            this.ucSINTAS.Size = new System.Drawing.Size(213, 24);
            this.ucSINTAS.TabIndex = 8;
            // 
            // ucCLIM_1
            // 
            this.ucCLIM_1.AutoSize = true;
            this.ucCLIM_1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucCLIM_1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucCLIM_1.Location = new System.Drawing.Point(280, 256);
            this.ucCLIM_1.Name = "ucCLIM_1";
            this.ucCLIM_1.ParameterDiag = false;
            this.ucCLIM_1.ParameterName = "CLIM_1";
            this.ucCLIM_1.ParameterSize = 12F;
            this.ucCLIM_1.ParameterUnit = "A";
            this.ucCLIM_1.ParameterValue = "--";
            this.ucCLIM_1.Size = new System.Drawing.Size(204, 24);
            this.ucCLIM_1.TabIndex = 21;
            // 
            // ucAALA
            // 
            this.ucAALA.AutoSize = true;
            this.ucAALA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucAALA.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucAALA.Location = new System.Drawing.Point(0, 288);
            this.ucAALA.Name = "ucAALA";
            this.ucAALA.ParameterDiag = true;
            this.ucAALA.ParameterName = "AALA";
            this.ucAALA.ParameterSize = 12F;
            this.ucAALA.ParameterUnit = "Charges";
            this.ucAALA.ParameterValue = "--";
            this.ucAALA.Size = new System.Drawing.Size(253, 24);
            this.ucAALA.TabIndex = 20;
            // 
            // ucELTCNT
            // 
            this.ucELTCNT.AutoSize = true;
            this.ucELTCNT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucELTCNT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucELTCNT.Location = new System.Drawing.Point(280, 224);
            this.ucELTCNT.Name = "ucELTCNT";
            this.ucELTCNT.ParameterDiag = false;
            this.ucELTCNT.ParameterName = "ELTCNT";
            this.ucELTCNT.ParameterSize = 12F;
            this.ucELTCNT.ParameterUnit = "Commands";
            this.ucELTCNT.ParameterValue = "--";
            this.ucELTCNT.Size = new System.Drawing.Size(274, 24);
            this.ucELTCNT.TabIndex = 19;
            // 
            // ucELT
            // 
            this.ucELT.AutoSize = true;
            this.ucELT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucELT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucELT.Location = new System.Drawing.Point(280, 192);
            this.ucELT.Name = "ucELT";
            this.ucELT.ParameterDiag = false;
            this.ucELT.ParameterName = "ELT";
            this.ucELT.ParameterSize = 12F;
            this.ucELT.ParameterUnit = "Ah";
            this.ucELT.ParameterValue = "--";
            this.ucELT.Size = new System.Drawing.Size(213, 24);
            this.ucELT.TabIndex = 18;
            // 
            // ucALA
            // 
            this.ucALA.AutoSize = true;
            this.ucALA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucALA.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucALA.Location = new System.Drawing.Point(0, 256);
            this.ucALA.Name = "ucALA";
            this.ucALA.ParameterDiag = true;
            this.ucALA.ParameterName = "ALA";
            this.ucALA.ParameterSize = 12F;
            this.ucALA.ParameterUnit = "Charges";
            this.ucALA.ParameterValue = "--";
            this.ucALA.Size = new System.Drawing.Size(253, 24);
            this.ucALA.TabIndex = 17;
            // 
            // ucIMED20
            // 
            this.ucIMED20.AutoSize = true;
            this.ucIMED20.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucIMED20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucIMED20.Location = new System.Drawing.Point(280, 160);
            this.ucIMED20.Name = "ucIMED20";
            this.ucIMED20.ParameterDiag = false;
            this.ucIMED20.ParameterName = "IMED20";
            this.ucIMED20.ParameterSize = 12F;
            this.ucIMED20.ParameterUnit = "A";
            this.ucIMED20.ParameterValue = "--";
            this.ucIMED20.Size = new System.Drawing.Size(204, 24);
            this.ucIMED20.TabIndex = 16;
            // 
            // ucIMED
            // 
            this.ucIMED.AutoSize = true;
            this.ucIMED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucIMED.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucIMED.Location = new System.Drawing.Point(0, 224);
            this.ucIMED.Name = "ucIMED";
            this.ucIMED.ParameterDiag = true;
            this.ucIMED.ParameterName = "IMED";
            this.ucIMED.ParameterSize = 12F;
            this.ucIMED.ParameterUnit = "A";
            this.ucIMED.ParameterValue = "--";
            this.ucIMED.Size = new System.Drawing.Size(204, 24);
            this.ucIMED.TabIndex = 15;
            // 
            // ucPADT
            // 
            this.ucPADT.AutoSize = true;
            this.ucPADT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPADT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucPADT.Location = new System.Drawing.Point(280, 128);
            this.ucPADT.Name = "ucPADT";
            this.ucPADT.ParameterDiag = true;
            this.ucPADT.ParameterName = "PADT";
            this.ucPADT.ParameterSize = 12F;
            this.ucPADT.ParameterUnit = "Hours";
            this.ucPADT.ParameterValue = "--";
            this.ucPADT.Size = new System.Drawing.Size(236, 24);
            this.ucPADT.TabIndex = 14;
            // 
            // ucASERV
            // 
            this.ucASERV.AutoSize = true;
            this.ucASERV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucASERV.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucASERV.Location = new System.Drawing.Point(0, 192);
            this.ucASERV.Name = "ucASERV";
            this.ucASERV.ParameterDiag = true;
            this.ucASERV.ParameterName = "ASERV";
            this.ucASERV.ParameterSize = 12F;
            this.ucASERV.ParameterUnit = "Services";
            this.ucASERV.ParameterValue = "--";
            this.ucASERV.Size = new System.Drawing.Size(253, 24);
            this.ucASERV.TabIndex = 13;
            // 
            // ucAOLUP
            // 
            this.ucAOLUP.AutoSize = true;
            this.ucAOLUP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucAOLUP.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucAOLUP.Location = new System.Drawing.Point(280, 96);
            this.ucAOLUP.Name = "ucAOLUP";
            this.ucAOLUP.ParameterDiag = true;
            this.ucAOLUP.ParameterName = "AOLUP";
            this.ucAOLUP.ParameterSize = 12F;
            this.ucAOLUP.ParameterUnit = "Overloads";
            this.ucAOLUP.ParameterValue = "--";
            this.ucAOLUP.Size = new System.Drawing.Size(264, 24);
            this.ucAOLUP.TabIndex = 12;
            // 
            // ucAAS
            // 
            this.ucAAS.AutoSize = true;
            this.ucAAS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucAAS.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucAAS.Location = new System.Drawing.Point(0, 160);
            this.ucAAS.Name = "ucAAS";
            this.ucAAS.ParameterDiag = true;
            this.ucAAS.ParameterName = "AAS";
            this.ucAAS.ParameterSize = 12F;
            this.ucAAS.ParameterUnit = "Starts";
            this.ucAAS.ParameterValue = "--";
            this.ucAAS.Size = new System.Drawing.Size(236, 24);
            this.ucAAS.TabIndex = 10;
            // 
            // ucAEDWN
            // 
            this.ucAEDWN.AutoSize = true;
            this.ucAEDWN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucAEDWN.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucAEDWN.Location = new System.Drawing.Point(280, 0);
            this.ucAEDWN.Name = "ucAEDWN";
            this.ucAEDWN.ParameterDiag = true;
            this.ucAEDWN.ParameterName = "AEDWN";
            this.ucAEDWN.ParameterSize = 12F;
            this.ucAEDWN.ParameterUnit = "EposDn";
            this.ucAEDWN.ParameterValue = "--";
            this.ucAEDWN.Size = new System.Drawing.Size(251, 24);
            this.ucAEDWN.TabIndex = 9;
            // 
            // ucSFSTAT
            // 
            this.ucSFSTAT.AutoSize = true;
            this.ucSFSTAT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucSFSTAT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucSFSTAT.Location = new System.Drawing.Point(280, 32);
            this.ucSFSTAT.Name = "ucSFSTAT";
            this.ucSFSTAT.ParameterDiag = false;
            this.ucSFSTAT.ParameterName = "SFSTAT";
            this.ucSFSTAT.ParameterSize = 12F;
            this.ucSFSTAT.ParameterUnit = "";
            this.ucSFSTAT.ParameterValue = "--";
            this.ucSFSTAT.Size = new System.Drawing.Size(184, 24);
            this.ucSFSTAT.TabIndex = 7;
            // 
            // ucIDNR
            // 
            this.ucIDNR.AutoSize = true;
            this.ucIDNR.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucIDNR.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucIDNR.Location = new System.Drawing.Point(280, 64);
            this.ucIDNR.Name = "ucIDNR";
            this.ucIDNR.ParameterDiag = true;
            this.ucIDNR.ParameterName = "IDNR";
            this.ucIDNR.ParameterSize = 12F;
            this.ucIDNR.ParameterUnit = "";
            this.ucIDNR.ParameterValue = "--";
            this.ucIDNR.Size = new System.Drawing.Size(184, 24);
            this.ucIDNR.TabIndex = 6;
            // 
            // ucTADT
            // 
            this.ucTADT.AutoSize = true;
            this.ucTADT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucTADT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucTADT.Location = new System.Drawing.Point(0, 128);
            this.ucTADT.Name = "ucTADT";
            this.ucTADT.ParameterDiag = false;
            this.ucTADT.ParameterName = "TADT";
            this.ucTADT.ParameterSize = 12F;
            this.ucTADT.ParameterUnit = "Hours";
            this.ucTADT.ParameterValue = "--";
            this.ucTADT.Size = new System.Drawing.Size(236, 24);
            this.ucTADT.TabIndex = 5;
            // 
            // ucPAKT
            // 
            this.ucPAKT.AutoSize = true;
            this.ucPAKT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPAKT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucPAKT.Location = new System.Drawing.Point(0, 96);
            this.ucPAKT.Name = "ucPAKT";
            this.ucPAKT.ParameterDiag = false;
            this.ucPAKT.ParameterName = "PAKT";
            this.ucPAKT.ParameterSize = 12F;
            this.ucPAKT.ParameterUnit = "Months";
            this.ucPAKT.ParameterValue = "--";
            this.ucPAKT.Size = new System.Drawing.Size(246, 24);
            this.ucPAKT.TabIndex = 4;
            // 
            // ucPAAxT
            // 
            this.ucPAAxT.AutoSize = true;
            this.ucPAAxT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPAAxT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucPAAxT.Location = new System.Drawing.Point(0, 64);
            this.ucPAAxT.Name = "ucPAAxT";
            this.ucPAAxT.ParameterDiag = true;
            this.ucPAAxT.ParameterName = "PAAxT";
            this.ucPAAxT.ParameterSize = 12F;
            this.ucPAAxT.ParameterUnit = "Ah";
            this.ucPAAxT.ParameterValue = "--";
            this.ucPAAxT.Size = new System.Drawing.Size(213, 24);
            this.ucPAAxT.TabIndex = 3;
            // 
            // ucTAAxTR
            // 
            this.ucTAAxTR.AutoSize = true;
            this.ucTAAxTR.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucTAAxTR.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucTAAxTR.Location = new System.Drawing.Point(0, 32);
            this.ucTAAxTR.Name = "ucTAAxTR";
            this.ucTAAxTR.ParameterDiag = false;
            this.ucTAAxTR.ParameterName = "TAAxTR";
            this.ucTAAxTR.ParameterSize = 12F;
            this.ucTAAxTR.ParameterUnit = "Ah";
            this.ucTAAxTR.ParameterValue = "--";
            this.ucTAAxTR.Size = new System.Drawing.Size(213, 24);
            this.ucTAAxTR.TabIndex = 2;
            // 
            // ucAEUP
            // 
            this.ucAEUP.AutoSize = true;
            this.ucAEUP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucAEUP.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucAEUP.Location = new System.Drawing.Point(0, 384);
            this.ucAEUP.Name = "ucAEUP";
            this.ucAEUP.ParameterDiag = true;
            this.ucAEUP.ParameterName = "AEUP";
            this.ucAEUP.ParameterSize = 12F;
            this.ucAEUP.ParameterUnit = "EposUp";
            this.ucAEUP.ParameterValue = "--";
            this.ucAEUP.Size = new System.Drawing.Size(251, 24);
            this.ucAEUP.TabIndex = 1;
            // 
            // ucTAAxT
            // 
            this.ucTAAxT.AutoSize = true;
            this.ucTAAxT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucTAAxT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucTAAxT.Location = new System.Drawing.Point(0, 0);
            this.ucTAAxT.Name = "ucTAAxT";
            this.ucTAAxT.ParameterDiag = true;
            this.ucTAAxT.ParameterName = "TAAxT";
            this.ucTAAxT.ParameterSize = 12F;
            this.ucTAAxT.ParameterUnit = "Ah";
            this.ucTAAxT.ParameterValue = "--";
            this.ucTAAxT.Size = new System.Drawing.Size(213, 24);
            this.ucTAAxT.TabIndex = 0;
            // 
            // PnlProgress
            // 
            this.PnlProgress.Controls.Add(this.pBarLabel);
            this.PnlProgress.Controls.Add(this.pBar1);
            this.PnlProgress.Location = new System.Drawing.Point(8, 15);
            this.PnlProgress.Name = "PnlProgress";
            this.PnlProgress.Size = new System.Drawing.Size(456, 40);
            this.PnlProgress.TabIndex = 14;
            this.PnlProgress.Visible = false;
            // 
            // pBarLabel
            // 
            this.pBarLabel.AutoSize = true;
            this.pBarLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pBarLabel.Location = new System.Drawing.Point(4, 8);
            this.pBarLabel.Name = "pBarLabel";
            this.pBarLabel.Size = new System.Drawing.Size(50, 24);
            this.pBarLabel.TabIndex = 6;
            this.pBarLabel.Text = "label";
            this.pBarLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pBar1
            // 
            this.pBar1.Location = new System.Drawing.Point(156, 8);
            this.pBar1.MarqueeAnimationSpeed = 70;
            this.pBar1.Name = "pBar1";
            this.pBar1.Size = new System.Drawing.Size(283, 23);
            this.pBar1.TabIndex = 5;
            // 
            // UcCBLValuesNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GbUcValues);
            this.Name = "UcCBLValuesNew";
            this.Size = new System.Drawing.Size(588, 540);
            this.Load += new System.EventHandler(this.UcCBLValuesNew_Load);
            this.GbUcValues.ResumeLayout(false);
            this.PnlStatus.ResumeLayout(false);
            this.PnlStatus.PerformLayout();
            this.PnlCBLValues.ResumeLayout(false);
            this.PnlCBLValues.PerformLayout();
            this.PnlProgress.ResumeLayout(false);
            this.PnlProgress.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Owns the tooltip component and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox GbUcValues;
        private System.Windows.Forms.Panel PnlStatus;
        private System.Windows.Forms.Label LblStatus;
        private System.Windows.Forms.Panel PnlProgress;
        private System.Windows.Forms.Label pBarLabel;
        private System.Windows.Forms.ProgressBar pBar1;
        private System.Windows.Forms.Panel PnlCBLValues;
        private UcCBLValue ucAEUP;
        private UcCBLValue ucTAAxT;
        private UcCBLValue ucALA;
        private UcCBLValue ucIMED20;
        private UcCBLValue ucIMED;
        private UcCBLValue ucPADT;
        private UcCBLValue ucASERV;
        private UcCBLValue ucAOLUP;
        private UcCBLValue ucCYCLET;
        private UcCBLValue ucAAS;
        private UcCBLValue ucAEDWN;
        private UcCBLValue ucSINTAS;
        private UcCBLValue ucSFSTAT;
        private UcCBLValue ucIDNR;
        private UcCBLValue ucTADT;
        private UcCBLValue ucPAKT;
        private UcCBLValue ucPAAxT;
        private UcCBLValue ucTAAxTR;
        private UcCBLValue ucSINTT;
        private UcCBLValue ucAABT;
        private UcCBLValue ucCLIM_2;
        private UcCBLValue ucAOLA;
        private UcCBLValue ucCLIM_1;
        private UcCBLValue ucAALA;
        private UcCBLValue ucELTCNT;
        private UcCBLValue ucELT;
        /// <summary>
        /// Its text becomes SINTT at save time; because FormattingEnabled text can be typed, it may
        /// hold something other than the listed numbers.
        /// </summary>
        private System.Windows.Forms.ComboBox CboSINTT;
        private System.Windows.Forms.ToolTip TtCBL;
        private UcCBLValue ucAFSERV;
        private UcCBLValue ucPAOLUP;
        private UcCBLValue ucCLCT;
    }
}
