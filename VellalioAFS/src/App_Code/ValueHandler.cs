/*
 * Reads and writes named parameters through a CBL object, either directly or on thread-pool
 * threads with results delivered by events. The constructor opens the connection at once, skipping
 * the open in fake-connection mode, and Close ends it. GetValue maps a parameter name to a getter
 * on cbl, and SaveValue writes through cbl or its fake store. The CallAsync methods run those same
 * methods through delegate BeginInvoke. Their callbacks call EndInvoke, then raise
 * RetrieveCompleted or SaveCompleted, or Error on any exception.
 */
using System;
using System.Runtime.Remoting.Messaging;

using Vellalio.AFS.Properties;

namespace Vellalio.AFS.App_Code {
    class ValueHandler {
        /// <summary>
        /// Set once by Open during construction and used by every read, write and close.
        /// </summary>
        CBL cbl;
        /// <summary>
        /// Replaced on each CallAsyncGetValue call; the callbacks do not read it but take the
        /// delegate from the AsyncResult, and mSaveDeleg works the same way.
        /// </summary>
        RetrieveDelegate mRetrieveDeleg;
        SaveDelegate mSaveDeleg;

        /// <summary>
        /// Open does not catch, so a failing OpenConnection throws out of the constructor.
        /// </summary>
        public ValueHandler() {
            Open();

        }

        //! Open connection
        private void Open()
        {
            // In fake mode the CBL object is created but OpenConnection is not called; SaveValue
            // checks the same flag to pick the fake store.
            if (CBLApplication.FakeCBLConnection)
            {
                cbl = new CBL();
                return;
            }
            cbl = new CBL();
            cbl.OpenConnection();
        }

        //! Fire these events when a async operation has been completed
        public event CBLEventHandler RetrieveCompleted;
        public event CBLEventHandler SaveCompleted;
        public event CBLErrorEventHandler Error;

        //! Call these functions to fire the events
        protected virtual void OnRetrieveCompletion(CBLEventArgs e)
        {
            // Handlers run on the calling thread, which for the async paths is the delegate's
            // worker thread, not the thread that started the call.
            if (RetrieveCompleted != null)
                RetrieveCompleted(this, e);
        }

        protected virtual void OnSaveCompletion(CBLEventArgs e)
        {
            if (SaveCompleted != null)
                SaveCompleted(this, e);
        }

        protected virtual void OnError(CBLErrorEventArgs e)
        {
            if (Error != null)
                Error(this, e);
        }

        //! Read a parameter value from the database
        public CBLParameter GetValue(string parameterName)
        {
            // Unknown names fall through to default and return this intValue parameter holding 0
            // instead of throwing; matching is exact and case-sensitive.
            CBLParameter par = new CBLParameter(CBLParameter.VType.intValue, 0);
            // Every case passes false to its getter. Some keys map to getters with other names:
            // IDNR reads GetIDNRLong, ELT reads GetEOL and ELTCNT reads GetEOLCNT.
            switch(parameterName)
            {
                case "TAAxT": par = cbl.GetTAAxT(false); break;
                case "TAAxTR": par = cbl.GetTAAxTR(false); break;
                case "PAAxT": par = cbl.GetPAAxT(false); break;
                case "PAKT": par = cbl.GetPAKT(false); break;
                case "TADT": par = cbl.GetTADT(false); break;
                case "AAS": par = cbl.GetAAS(false); break;
                case "ASERV": par = cbl.GetASERV(false); break;
                case "IMED": par = cbl.GetIMED(false); break;
                case "ALA": par = cbl.GetALA(false); break;
                case "AALA": par = cbl.GetAALA(false); break;
                case "AOLA": par = cbl.GetAOLA(false); break;
                case "AABT": par = cbl.GetAABT(false); break;
                case "AEUP": par = cbl.GetAEUP(false); break;
                case "AEDWN": par = cbl.GetAEDWN(false); break;
                case "SFSTAT": par = cbl.GetSFSTAT(false); break;
                case "IDNR": par = cbl.GetIDNRLong(false); break;
                case "AOLUP": par = cbl.GetAOLUP(false); break;
                case "PADT": par = cbl.GetPADT(false); break;
                case "IMED20": par = cbl.GetIMED20(false); break;
                case "ELT": par = cbl.GetEOL(false); break;
                case "ELTCNT": par = cbl.GetEOLCNT(false); break;
                case "CLIM_1": par = cbl.GetCLIM_1(false); break;
                case "CLCT": par = cbl.GetCLCT(false); break;
                case "CLIM_2": par = cbl.GetCLIM_2(false); break;
                case "SINTT": par = cbl.GetSINTT(false); break;
                case "SINTAS": par = cbl.GetSINTAS(false); break;
                case "CYCLET": par = cbl.GetCYCLET(false); break;
                case "AFSERV": par = cbl.GetAFSERV(false); break;
                case "PAOLUP": par = cbl.GetPAOLUP(false); break;
                default: break;
            }
            return par;
        }

        //! Update the database
        public CBLParameter SaveValue( CBLParameter parameter)
        {
            // In fake mode the passed-in object itself is returned; otherwise the caller gets
            // whatever SaveParameter returns, which may be a different object.
            if (CBLApplication.FakeCBLConnection)
            {
                cbl.SaveFakeCBLParameter(parameter);
            }
            else
            {
                parameter = cbl.SaveParameter(parameter, false);
            }
            return parameter;
        }

        public void CallAsyncGetValue(string parameterName)
        {
            // Create the delegate.
            mRetrieveDeleg = new RetrieveDelegate(GetValue);
            // Initiate the asychronous call.
            AsyncCallback cb = new AsyncCallback(GetValueCallback);

            // The hash of the current time is only passed as AsyncState and shown in the
            // completion message text; nothing matches calls by it.
            int asyncState = DateTime.Now.GetHashCode();
            // BeginInvoke runs GetValue on a thread-pool thread and returns at once;
            // GetValueCallback then runs on that thread when GetValue ends.
            mRetrieveDeleg.BeginInvoke(parameterName, cb, asyncState);
        }

        // ! This is the call-back function for the begin invoke
        // *** completed successfully -> fire the completion
        private void GetValueCallback(IAsyncResult ar)
        {
            // EndInvoke rethrows any exception from GetValue, which is reported through Error with
            // State Retrieve. A null result ends there too, through the par.Name access, and so
            // does an exception thrown by a RetrieveCompleted handler.
            try
            {
                // Call EndInvoke on the delegate that started this call; a later call may have
                // replaced mRetrieveDeleg meanwhile.
                CBLParameter par = ((RetrieveDelegate)((AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
                CBLEventArgs e = new CBLEventArgs();
                e.parameter = par;
                e.m_MyArgsData = string.Format("AsyncState is {0}, result is {1}", (int)ar.AsyncState, par.Name);
                OnRetrieveCompletion(e);
            }
            catch (Exception ex)
            {
                OnError(new CBLErrorEventArgs
                {
                    State = CBLErrorEventArgs.CBLState.Retrieve,
                    Message = Resources.MsgErrorParameter,
                    Exception = ex
                });
            }
        }

        // Save value to the database
        public void CallAsyncSaveValue(CBLParameter parameter)
        {
            // Create the delegate.
            this.mSaveDeleg = new SaveDelegate(this.SaveValue);
            // Initiate the asychronous call.
            AsyncCallback cb = new AsyncCallback(SaveValueCallback);
            int asyncState = DateTime.Now.GetHashCode();
            // This follows the same flow as CallAsyncGetValue: SaveValue runs on a thread-pool
            // thread and SaveValueCallback reports the outcome.
            this.mSaveDeleg.BeginInvoke(parameter, cb, asyncState);
        }

        // ! This is the call-back function for the begin invoke
        // *** completed successfully -> fire the completion
        private void SaveValueCallback(IAsyncResult ar)
        {
            // A failing save, a null result or a throwing SaveCompleted handler ends in Error with
            // State Save instead of SaveCompleted.
            try
            {
                // Call EndInvoke on the delegate that started this call, as in GetValueCallback.
                CBLParameter par = ((SaveDelegate)((AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
                CBLEventArgs e = new CBLEventArgs();
                e.parameter = par;
                e.m_MyArgsData = string.Format("AsyncState is {0}, result is {1}", (int)ar.AsyncState, par.Name);
                this.OnSaveCompletion(e);
            }
            catch (Exception ex)
            {
                OnError(new CBLErrorEventArgs
                {
                    State = CBLErrorEventArgs.CBLState.Save,
                    Message = Resources.MsgErrorParameter,
                    Exception = ex
                });
            }
        }

        //! Close potential open connection
        public void Close()
        {
            // CloseConnection is called in fake mode as well, though Open never called
            // OpenConnection there; any exception it throws is discarded, so Close does not throw
            // from it.
            if (cbl != null)
                try
                {
                    cbl.CloseConnection();
                }
                catch (Exception)
                {
                } 
        }
        
    }   
}
