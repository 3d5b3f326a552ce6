/*
 * Reads and writes named counters and limits of a control box through the IrMonAPI wrapper over a
 * serial COM port. Each raw integer is wrapped in a CBLParameter together with its name,
 * description, unit, value type and format factor. OpenConnection resolves the port lazily: it
 * uses the number given to the constructor, then the saved settings, and otherwise probes ports
 * with GetComPort and saves the result. Getters read from an already open port, or return a random
 * value when CBLApplication.FakeCBLConnection is set. SaveParameter writes a value, reads it back
 * and throws when the two differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellalio.AFS.Properties;
using System.Timers;

namespace Vellalio.AFS.App_Code
{
    /// <summary>
    /// Every instance creates its own IrMonAPI wrapper in either constructor and keeps one port
    /// number, so two instances can work on different ports.
    /// </summary>
    internal class CBL : ICBL
    {
        /// <summary>
        /// Reads -1 until a port was passed to the constructor or resolved by OpenConnection; after
        /// that it keeps the resolved number.
        /// </summary>
        public int ComPort { get { return this.comPort; } }

        //ParameterNames
        public const string TAAxTName = "TAAxT";
        /// <summary>
        /// The names are const so that SaveParameter can use them as switch case labels.
        /// GetParameterNames returns all 29 of them, and SaveParameter throws for a CBLParameter
        /// whose Name is outside that set.
        /// </summary>
        public const string TAAxTRName = "TAAxTR";
        public const string PAAxTName = "PAAxT";
        public const string PAKTName = "PAKT";
        public const string TADTName = "TADT";
        public const string AASName = "AAS";
        public const string ASERVName = "ASERV";
        public const string IMEDName = "IMED";
        public const string ALAName = "ALA";
        public const string AALAName = "AALA"; 
        public const string AOLAName = "AOLA";
        public const string AABTName = "AABT";
        public const string AEUPName = "AEUP";
        public const string AEDWNName = "AEDWN";
        public const string SFSTATName = "SFSTAT";
        public const string IDNRName = "IDNR";
        public const string AOLUPName = "AOLUP";
        public const string PADTName = "PADT";
        public const string IMED20Name = "IMED20";
        public const string ELTName = "ELT";
        public const string ELTCNTName = "ELTCNT";
        public const string CLIM_1Name = "CLIM_1";
        public const string CLCTName = "CLCT";
        public const string CLIM_2Name = "CLIM_2";
        public const string SINTTName = "SINTT";
        public const string SINTASName = "SINTAS";
        public const string CYCLETName = "CYCLET";
        public const string AFSERVName = "AFSERV";
        public const string PAOLUPName = "PAOLUP";

        //Description
        private const string TAAxTDesc = "Overall accumulated power x time, calculated continuously from the moment the lift is used the first time.";
        /// <summary>
        /// Each description is stored on the CBLParameter built for the matching name. They are
        /// private, so outside code sees them only through returned parameters.
        /// </summary>
        private const string TAAxTRDesc = "Overall accumulated power x time, calculated continuously from the moment the lift is used the first time. Can be reset by the manufacturer.";
        private const string PAAxTDesc = "Periodically accumulated power x time, calculated continuously from the moment the lift is used until the first service. Is reset after each service.";
        private const string PAKTDesc = "Periodically accumulated calendar time, calculated between service events. Is reset after each service.";
        private const string TADTDesc = "Overall accumulated operating time, i.e. when the lift motor is operated.";
        private const string AASDesc = "Accumulated number of starts: the number of lifting motions counted from the moment the lift was used the first time.";
        private const string ASERVDesc = "Accumulated service events: number of performed service events.";
        private const string IMEDDesc = "Average power consumption during TADT, overall accumulated operating time.";
        private const string ALADesc = "Accumulated charging events: counts accumulated number of started charging events.";
        private const string AALADesc = "Accumulated completed charging events: counts accumulated number of fully completed charging events.";
        private const string AOLADesc = "Accumulated uncompleted charging events: accumulatively counts each disrupted charging event.";
        private const string AABTDesc = "Accumulated number of battery replacements: counts each battery replacement where a used battery is replaced with a new battery.";
        private const string AEUPDesc = "Accumulated number of end positions during lifting motion up.";
        private const string AEDWNDesc = "Accumulated number of end positions during lifting motion down.";
        private const string SFSTATDesc = "System Failures";
        private const string IDNRDesc = "The identity number of the control box.";
        private const string AOLUPDesc = "Accumulated number of stops due to overload.";
        private const string PADTDesc = "Periodically accumulated operating time. Is reset after each service event.";
        private const string IMED20Desc = "Average power consumption, is recounted for each lifting motion (up) which lasts more than 20 seconds.";
        private const string ELTDesc = "TAAxTR limit (constant) for ELT indication.";
        private const string ELTCNTDesc = "Number of ELT resets (only performed at replacement of actuator).";
        private const string CLIM_1Desc = "Power limit for lifting motion (up).";
        private const string CLCTDesc = "CLIM_1 cut off time";
        private const string CLIM_2Desc = "Power limit for widening motion (base-width adjustment).";
        private const string SINTTDesc = "Indicates service intervals in calendar months.";
        private const string SINTASDesc = "AxT limit for service event.";
        private const string CYCLETDesc = "Non-assigned function.";
        private const string PAOLUPDesc = "Periodically accumulated number of stops due to overload.";
        private const string AFSERVDesc = "Accumulated faked service events: number of performed fake service events.";

        //Unit
        private const string TAAxTUnit = "Ah";
        /// <summary>
        /// Units travel with the description into every built parameter. SFSTAT and IDNR carry an
        /// empty unit.
        /// </summary>
        private const string TAAxTRUnit = "Ah";
        private const string PAAxTUnit = "Ah";
        private const string PAKTUnit = "Months";
        private const string TADTUnit = "Hours";
        private const string AASUnit = "Starts";
        private const string ASERVUnit = "Services";
        private const string IMEDUnit = "A";
        private const string ALAUnit = "Charges";
        private const string AALAUnit = "Charges";
        private const string AOLAUnit = "Charges";
        private const string AABTUnit = "Removals";
        private const string AEUPUnit = "EposUp";
        private const string AEDWNUnit = "EposDn";
        private const string SFSTATUnit = "";
        private const string IDNRUnit = "";
        private const string AOLUPUnit = "Overloads";
        private const string PADTUnit = "Hours";
        private const string IMED20Unit = "A";
        private const string ELTUnit = "Ah";
        private const string ELTCNTUnit = "Commands";
        private const string CLIM_1Unit = "A";
        private const string CLCTUnit = "ms";
        private const string CLIM_2Unit = "A";
        private const string SINTTUnit = "Months";
        private const string SINTASUnit = "Ah";
        private const string CYCLETUnit = "Hours";
        private const string PAOLUPUnit = "Overloads";
        private const string AFSERVUnit = "Services";

        //Formatfactors
        public const decimal TAAxTFormatFactor = 1m / 3600;
        /// <summary>
        /// Each factor is passed to the CBLParameter constructor together with the value type.
        /// 1/3600 is used for every Ah and Hours quantity, 0.001 for IMED and IMED20, 0.1 for
        /// CLIM_1 and CLIM_2, and 1 for everything else. As a decimal division, 1m/3600 is rounded
        /// to decimal precision.
        /// </summary>
        public const decimal TAAxTRFormatFactor = 1m / 3600;
        public const decimal PAAxTFormatFactor = 1m / 3600;
        public const decimal PAKTFormatFactor = 1m;
        public const decimal TADTFormatFactor = 1m / 3600;
        public const decimal AASFormatFactor = 1m;
        public const decimal ASERVFormatFactor = 1m;
        public const decimal IMEDFormatFactor = 0.001m;
        public const decimal ALAFormatFactor = 1m;
        public const decimal AALAFormatFactor = 1m;
        public const decimal AOLAFormatFactor = 1m;
        public const decimal AABTFormatFactor = 1m;
        public const decimal AEUPFormatFactor = 1m;
        public const decimal AEDWNFormatFactor = 1m;
        public const decimal SFSTATFormatFactor = 1m;
        public const decimal IDNRFormatFactor = 1m;
        public const decimal AOLUPFormatFactor = 1m;
        public const decimal PADTFormatFactor = 1m / 3600;
        public const decimal IMED20FormatFactor = 0.001m;
        public const decimal ELTFormatFactor = 1m / 3600;
        public const decimal ELTCNTFormatFactor = 1m;
        public const decimal CLIM_1FormatFactor = 0.1m;
        public const decimal CLCTFormatFactor = 1m;
        public const decimal CLIM_2FormatFactor = 0.1m;
        public const decimal SINTTFormatFactor = 1m;
        public const decimal SINTASFormatFactor = 1m / 3600;
        public const decimal CYCLETFormatFactor = 1m / 3600;
        public const decimal PAOLUPFormatFactor = 1m;
        public const decimal AFSERVFormatFactor = 1m;
       
        //ComPort number
        private int comPort = -1;

        //API handle
        IrMonAPI irMonApi;

        //Timer for detecting the COM port
        System.Timers.Timer t;

        /// <summary>
        /// Builds a new list on each call, so a caller may change its copy without affecting
        /// others. The order differs from the constant declarations: AFSERV follows AEUP.
        /// </summary>
        public static List<string> GetParameterNames()
        {
            List<string> paramList = new List<string> 
            {TAAxTName, TAAxTRName, PAAxTName, PAKTName, TADTName, AASName, 
            ASERVName, IMEDName, ALAName, AALAName, AOLAName, AABTName, AEUPName, 
            AFSERVName, AEDWNName, SFSTATName, IDNRName, AOLUPName, PADTName, IMED20Name, 
            ELTName, ELTCNTName, CLIM_1Name, CLCTName, CLIM_2Name, SINTTName, SINTASName, 
            CYCLETName, PAOLUPName
            };
            return paramList;            
        }
              
        /// <summary>
        /// Passing a port other than -1 here makes OpenConnection skip both the settings lookup and
        /// port detection.
        /// </summary>
        public CBL(int comPort)
        {
            //Declare the instance of dotnet wrapper
            this.irMonApi = new IrMonAPI();
            this.comPort = comPort;
        }

        //empty constructor for getting the comPort
        public CBL()
        {
            //Declare the instance of dotnet wrapper
            this.irMonApi = new IrMonAPI();           
        }

        /// <summary>
        /// Resolves the port only while comPort is -1, so once a port is known later calls go
        /// straight to ComOpen. Detection runs when there are no settings or the stored port is -1.
        /// GetComPort closes the port it found before returning, so the ComOpen at the end of this
        /// method opens it again.
        /// </summary>
        public void OpenConnection()
        {
            if (comPort == -1)
            {
                //get the Comport from the database
                Common.AFSSettings settings = Vellalio.AFS.App_Code.CBLApplication.GetSettings();

                // If GetComPort throws because no port answered, the exception leaves this method,
                // comPort stays -1 and nothing is saved.
                if (settings == null || settings.PortNumber == -1)
                {
                    //if comport is not configured - detect the comPort
                    this.comPort = GetComPort();

                    if (settings != null)
                    {
                        // Writing the detected port back means the next instance takes the
                        // settings branch instead of probing again.
                        settings.PortNumber = comPort;
                        Vellalio.AFS.App_Code.CBLApplication.UpdateSettings(settings);
                    }
                }
                else if (settings != null && settings.PortNumber != -1)
                {
                    //Get the comport number from the database
                    this.comPort = settings.PortNumber;
                }
            }

            //open connection method of the dotnet wrapper library
            irMonApi.ComOpen(comPort);
        }

        /// <summary>
        /// Called after each self-opened operation, from GetComPort's finally for every probed
        /// port, and from the timer callback.
        /// </summary>
        public void CloseConnection()
        {
           irMonApi.ComClose();
        }

        /// <summary>
        /// When openConnection is true, the port is closed again after the read, also when the
        /// read throws.
        /// </summary>
        public string GetSoftwareVersion(bool openConnection)
        {
            if (openConnection)
            {
                OpenConnection();
            }

            string version;
            try
            {
                // With openConnection false the caller must already have the port open, and it
                // stays open afterwards.
                version = irMonApi.ComGetSW_version();
            }
            finally
            {
                if (openConnection)
                {
                    CloseConnection();
                }
            }

            return version;
        }

        /// <summary>
        /// Follows the same open/try/finally/close pattern as GetSoftwareVersion. With
        /// openConnection true the port is closed even when ComClearService throws.
        /// </summary>
        public void ClearService(bool openConnection)
        {
            if (openConnection)
            {
                OpenConnection();
            }

            try
            {
                irMonApi.ComClearService();
            }
            finally
            {
                if (openConnection)
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Follows the same pattern around the wrapper's ComEOLReset.
        /// </summary>
        public void ClearElt(bool openConnection)
        {
            if (openConnection)
            {
                OpenConnection();
            }

            try
            {
                irMonApi.ComEOLReset();
            }
            finally
            {
                if (openConnection)
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Fake mode returns before irMonApi is touched, so no port is needed. Otherwise the value
        /// is read from the port as it stands, because nothing here opens it. Callers such as
        /// SaveParameter therefore pass false after opening the port themselves.
        /// </summary>
        public CBLParameter GetTAAxT(bool openConnection)
        {
            try
            {
                if (App_Code.CBLApplication.FakeCBLConnection)
                {
                    // GetRandomNumber yields 1 to 11, so fake values are always small positive
                    // whole numbers.
                    return GetCBLDiagParameter(CBLParameter.VType.decimalValue, TAAxTFormatFactor, TAAxTName, TAAxTDesc, TAAxTUnit, GetRandomNumber());
                }

                // Any exception from the wrapper call propagates to the caller.
                return GetCBLDiagParameter(CBLParameter.VType.decimalValue, TAAxTFormatFactor, TAAxTName, TAAxTDesc, TAAxTUnit, irMonApi.GetTAAxT());                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

/// <summary>
/// Static and never touches the port. It wraps a value the caller already has, using the same type,
/// factor, texts and diagnostic flag as GetTAAxT, so manual and device values are built alike.
/// </summary>
public static CBLParameter GetManualTAAxT(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.decimalValue, TAAxTFormatFactor, TAAxTName, TAAxTDesc, TAAxTUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Unlike GetTAAxT, this builds a non-diagnostic parameter. The choice between GetCBLParameter and
/// GetCBLDiagParameter is the only thing that sets DiagParam.
/// </summary>
public CBLParameter GetTAAxTR(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLParameter(CBLParameter.VType.decimalValue, TAAxTRFormatFactor, TAAxTRName, TAAxTRDesc, TAAxTRUnit, GetRandomNumber());
        }

        return GetCBLParameter(CBLParameter.VType.decimalValue, TAAxTRFormatFactor, TAAxTRName, TAAxTRDesc, TAAxTRUnit, irMonApi.GetTAAxTR());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

public static CBLParameter GetManualTAAxTR(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.decimalValue, TAAxTRFormatFactor, TAAxTRName, TAAxTRDesc, TAAxTRUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Ah quantity with factor 1/3600, built as non-diagnostic, like TAAxTR.
/// </summary>
public CBLParameter GetPAAxT(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLParameter(CBLParameter.VType.decimalValue, PAAxTFormatFactor, PAAxTName, PAAxTDesc, PAAxTUnit, GetRandomNumber());
        }
        
        return GetCBLParameter(CBLParameter.VType.decimalValue, PAAxTFormatFactor, PAAxTName, PAAxTDesc, PAAxTUnit, irMonApi.GetPAAxT());               
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

public static CBLParameter GetManualPAAxT(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.decimalValue, PAAxTFormatFactor, PAAxTName, PAAxTDesc, PAAxTUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Uses intValue with factor 1 and unit Months. SaveParameter writes this value without reading it
/// back.
/// </summary>
public CBLParameter GetPAKT(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLParameter(CBLParameter.VType.intValue, PAKTFormatFactor, PAKTName, PAKTDesc, PAKTUnit, GetRandomNumber());
        }

        return GetCBLParameter(CBLParameter.VType.intValue, PAKTFormatFactor, PAKTName, PAKTDesc, PAKTUnit, irMonApi.GetPAKT());               
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

public static CBLParameter GetManualPAKT(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.intValue, PAKTFormatFactor, PAKTName, PAKTDesc, PAKTUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Hours quantity with factor 1/3600, non-diagnostic. PADT shares the factor and unit but is
/// diagnostic.
/// </summary>
public CBLParameter GetTADT(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLParameter(CBLParameter.VType.decimalValue, TADTFormatFactor, TADTName, TADTDesc, TADTUnit, GetRandomNumber());
        }

        return GetCBLParameter(CBLParameter.VType.decimalValue, TADTFormatFactor, TADTName, TADTDesc, TADTUnit, irMonApi.GetTADT());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

public static CBLParameter GetManualTADT(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.decimalValue, TADTFormatFactor, TADTName, TADTDesc, TADTUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Counters such as this use intValue with factor 1 and are marked diagnostic.
/// </summary>
public CBLParameter GetAAS(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.intValue, AASFormatFactor, AASName, AASDesc, AASUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.intValue, AASFormatFactor, AASName, AASDesc, AASUnit, irMonApi.GetAAS());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualAAS(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.intValue, AASFormatFactor, AASName, AASDesc, AASUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Diagnostic count of services. SaveParameter writes it with SetASERV and checks it by read-back.
/// </summary>
public CBLParameter GetASERV(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.intValue, ASERVFormatFactor, ASERVName, ASERVDesc, ASERVUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.intValue, ASERVFormatFactor, ASERVName, ASERVDesc, ASERVUnit, irMonApi.GetASERV());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualASERV(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.intValue, ASERVFormatFactor, ASERVName, ASERVDesc, ASERVUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Same shape as ASERV, read through the wrapper's GetAFSERV.
/// </summary>
public CBLParameter GetAFSERV(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.intValue, AFSERVFormatFactor, AFSERVName, AFSERVDesc, AFSERVUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.intValue, AFSERVFormatFactor, AFSERVName, AFSERVDesc, AFSERVUnit, irMonApi.GetAFSERV());
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualAFSERV(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.intValue, AFSERVFormatFactor, AFSERVName, AFSERVDesc, AFSERVUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// decimalValue with factor 0.001 and unit A, built as diagnostic. IMED20 uses the same factor but
/// is not diagnostic.
/// </summary>
public CBLParameter GetIMED(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.decimalValue, IMEDFormatFactor, IMEDName, IMEDDesc, IMEDUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.decimalValue, IMEDFormatFactor, IMEDName, IMEDDesc, IMEDUnit, irMonApi.GetIMED());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualIMED(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.decimalValue, IMEDFormatFactor, IMEDName, IMEDDesc, IMEDUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Diagnostic intValue counter with factor 1.
/// </summary>
public CBLParameter GetALA(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.intValue, ALAFormatFactor, ALAName, ALADesc, ALAUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.intValue, ALAFormatFactor, ALAName, ALADesc, ALAUnit, irMonApi.GetALA());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualALA(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.intValue, ALAFormatFactor, ALAName, ALADesc, ALAUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

public CBLParameter GetAALA(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.intValue, AALAFormatFactor, AALAName, AALADesc, AALAUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.intValue, AALAFormatFactor, AALAName, AALADesc, AALAUnit, irMonApi.GetAALA());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualAALA(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.intValue, AALAFormatFactor, AALAName, AALADesc, AALAUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Diagnostic intValue counter with factor 1, written and read back by SaveParameter.
/// </summary>
public CBLParameter GetAOLA(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.intValue, AOLAFormatFactor, AOLAName, AOLADesc, AOLAUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.intValue, AOLAFormatFactor, AOLAName, AOLADesc, AOLAUnit, irMonApi.GetAOLA());               
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

public static CBLParameter GetManualAOLA(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.intValue, AOLAFormatFactor, AOLAName, AOLADesc, AOLAUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Diagnostic intValue counter with factor 1.
/// </summary>
public CBLParameter GetAABT(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.intValue, AABTFormatFactor, AABTName, AABTDesc, AABTUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.intValue, AABTFormatFactor, AABTName, AABTDesc, AABTUnit, irMonApi.GetAABT());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualAABT(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.intValue, AABTFormatFactor, AABTName, AABTDesc, AABTUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// AEUP and AEDWN are built identically, apart from the wrapper call and the texts.
/// </summary>
public CBLParameter GetAEUP(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.intValue, AEUPFormatFactor, AEUPName, AEUPDesc, AEUPUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.intValue, AEUPFormatFactor, AEUPName, AEUPDesc, AEUPUnit, irMonApi.GetAEUP());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualAEUP(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.intValue, AEUPFormatFactor, AEUPName, AEUPDesc, AEUPUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

public CBLParameter GetAEDWN(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.intValue, AEDWNFormatFactor, AEDWNName, AEDWNDesc, AEDWNUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.intValue, AEDWNFormatFactor, AEDWNName, AEDWNDesc, AEDWNUnit, irMonApi.GetAEDWN());               
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualAEDWN(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.intValue, AEDWNFormatFactor, AEDWNName, AEDWNDesc, AEDWNUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
/// <summary>
/// Builds the parameter first in either mode, then attaches a formatter so the value is shown as
/// bits.
/// </summary>
public CBLParameter GetSFSTAT(bool openConnection)
{
    try
    {
        CBLParameter param = null;

        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            param = GetCBLParameter(CBLParameter.VType.intValue, SFSTATFormatFactor, SFSTATName, SFSTATDesc, SFSTATUnit, GetRandomNumber());
        }
        else
        {
            param = GetCBLParameter(CBLParameter.VType.intValue, SFSTATFormatFactor, SFSTATName, SFSTATDesc, SFSTATUnit, irMonApi.GetSFSTAT());
        }

        // The lambda captures param, so it formats whatever Value holds when it runs, not the
        // value at build time. Example: 5 becomes "101" and is padded to "00000101". Values above
        // 255 give more than eight digits, because PadLeft only pads and never cuts.
        param.SpecialFormatFunction = () =>
        {
            return Convert.ToString(param.Value, 2).PadLeft(8, '0');
        };

        return param;
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// No SpecialFormatFunction is attached here, in contrast to GetSFSTAT.
/// </summary>
public static CBLParameter GetManualSFSTAT(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.intValue, SFSTATFormatFactor, SFSTATName, SFSTATDesc, SFSTATUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Reads through the wrapper's GetIDNRLong, the same call GetIDNRLong below makes, so both methods
/// build the same parameter contents.
/// </summary>
public CBLParameter GetIDNR(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.intValue, IDNRFormatFactor, IDNRName, IDNRDesc, IDNRUnit, GetRandomNumber());
        }
        
        return GetCBLDiagParameter(CBLParameter.VType.intValue, IDNRFormatFactor, IDNRName, IDNRDesc, IDNRUnit, irMonApi.GetIDNRLong());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// SaveParameter uses this method when it re-reads IDNR.
/// </summary>
public CBLParameter GetIDNRLong(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.intValue, IDNRFormatFactor, IDNRName, IDNRDesc, IDNRUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.intValue, IDNRFormatFactor, IDNRName, IDNRDesc, IDNRUnit, irMonApi.GetIDNRLong());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualIDNR(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.intValue, IDNRFormatFactor, IDNRName, IDNRDesc, IDNRUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Diagnostic intValue counter with factor 1. Its periodic counterpart is PAOLUP below.
/// </summary>
public CBLParameter GetAOLUP(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.intValue, AOLUPFormatFactor, AOLUPName, AOLUPDesc, AOLUPUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.intValue, AOLUPFormatFactor, AOLUPName, AOLUPDesc, AOLUPUnit, irMonApi.GetAOLUP());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualAOLUP(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.intValue, AOLUPFormatFactor, AOLUPName, AOLUPDesc, AOLUPUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Diagnostic intValue counter with factor 1, written and read back by SaveParameter.
/// </summary>
public CBLParameter GetPAOLUP(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.intValue, PAOLUPFormatFactor, PAOLUPName, PAOLUPDesc, PAOLUPUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.intValue, PAOLUPFormatFactor, PAOLUPName, PAOLUPDesc, PAOLUPUnit, irMonApi.GetPAOLUP());               
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualPAOLUP(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.intValue, PAOLUPFormatFactor, PAOLUPName, PAOLUPDesc, PAOLUPUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// decimalValue with factor 1/3600 and unit Hours, built as diagnostic.
/// </summary>
public CBLParameter GetPADT(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLDiagParameter(CBLParameter.VType.decimalValue, PADTFormatFactor, PADTName, PADTDesc, PADTUnit, GetRandomNumber());
        }

        return GetCBLDiagParameter(CBLParameter.VType.decimalValue, PADTFormatFactor, PADTName, PADTDesc, PADTUnit, irMonApi.GetPADT());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualPADT(int value)
{
    try
    {
        return GetCBLDiagParameter(CBLParameter.VType.decimalValue, PADTFormatFactor, PADTName, PADTDesc, PADTUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Same type, factor and unit as IMED, but non-diagnostic.
/// </summary>
public CBLParameter GetIMED20(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLParameter(CBLParameter.VType.decimalValue, IMED20FormatFactor, IMED20Name, IMED20Desc, IMED20Unit, GetRandomNumber());
        }
        
        return GetCBLParameter(CBLParameter.VType.decimalValue, IMED20FormatFactor, IMED20Name, IMED20Desc, IMED20Unit, irMonApi.GetIMED20());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualIMED20(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.decimalValue, IMED20FormatFactor, IMED20Name, IMED20Desc, IMED20Unit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Returns the parameter named ELT, read with the wrapper's GetELT. SaveParameter re-reads ELT
/// through this method instead of writing it.
/// </summary>
public CBLParameter GetEOL(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLParameter(CBLParameter.VType.decimalValue, ELTFormatFactor, ELTName, ELTDesc, ELTUnit, GetRandomNumber());
        }

        return GetCBLParameter(CBLParameter.VType.decimalValue, ELTFormatFactor, ELTName, ELTDesc, ELTUnit, irMonApi.GetELT());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualEOL(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.decimalValue, ELTFormatFactor, ELTName, ELTDesc, ELTUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Builds the parameter named ELTCNT. Unlike ELT, SaveParameter writes it with SetELTCNT and checks
/// it by read-back.
/// </summary>
public CBLParameter GetEOLCNT(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLParameter(CBLParameter.VType.intValue, ELTCNTFormatFactor, ELTCNTName, ELTCNTDesc, ELTCNTUnit, GetRandomNumber());
        }

        return GetCBLParameter(CBLParameter.VType.intValue, ELTCNTFormatFactor, ELTCNTName, ELTCNTDesc, ELTCNTUnit, irMonApi.GetELTCNT());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualEOLCNT(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.intValue, ELTCNTFormatFactor, ELTCNTName, ELTCNTDesc, ELTCNTUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// One of the six parameters SaveParameter only re-reads. It uses decimalValue with factor 0.1 and
/// unit A.
/// </summary>
public CBLParameter GetCLIM_1(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLParameter(CBLParameter.VType.decimalValue, CLIM_1FormatFactor, CLIM_1Name, CLIM_1Desc, CLIM_1Unit, GetRandomNumber());
        }

        return GetCBLParameter(CBLParameter.VType.decimalValue, CLIM_1FormatFactor, CLIM_1Name, CLIM_1Desc, CLIM_1Unit, irMonApi.GetCLIM_1());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualCLIM_1(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.decimalValue, CLIM_1FormatFactor, CLIM_1Name, CLIM_1Desc, CLIM_1Unit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// decimalValue, although the factor is 1 and the unit is ms. SaveParameter only re-reads it.
/// </summary>
public CBLParameter GetCLCT(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLParameter(CBLParameter.VType.decimalValue, CLCTFormatFactor, CLCTName, CLCTDesc, CLCTUnit, GetRandomNumber());
        }

        return GetCBLParameter(CBLParameter.VType.decimalValue, CLCTFormatFactor, CLCTName, CLCTDesc, CLCTUnit, irMonApi.GetCLCT());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualCLCT(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.decimalValue, CLCTFormatFactor, CLCTName, CLCTDesc, CLCTUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
/// <summary>
/// Same type, factor and unit as CLIM_1, read with GetCLIM_2. SaveParameter also only re-reads this
/// one.
/// </summary>
public CBLParameter GetCLIM_2(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLParameter(CBLParameter.VType.decimalValue, CLIM_2FormatFactor, CLIM_2Name, CLIM_2Desc, CLIM_2Unit, GetRandomNumber());
        }

        return GetCBLParameter(CBLParameter.VType.decimalValue, CLIM_2FormatFactor, CLIM_2Name, CLIM_2Desc, CLIM_2Unit, irMonApi.GetCLIM_2());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

public static CBLParameter GetManualCLIM_2(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.decimalValue, CLIM_2FormatFactor, CLIM_2Name, CLIM_2Desc, CLIM_2Unit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
/// <summary>
/// intValue with factor 1 and unit Months. SaveParameter writes it and verifies it by read-back.
/// </summary>
public CBLParameter GetSINTT(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLParameter(CBLParameter.VType.intValue, SINTTFormatFactor, SINTTName, SINTTDesc, SINTTUnit, GetRandomNumber());
        }

        return GetCBLParameter(CBLParameter.VType.intValue, SINTTFormatFactor, SINTTName, SINTTDesc, SINTTUnit, irMonApi.GetSINTT());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualSINTT(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.intValue, SINTTFormatFactor, SINTTName, SINTTDesc, SINTTUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
/// <summary>
/// Ah quantity with factor 1/3600, non-diagnostic.
/// </summary>
public CBLParameter GetSINTAS(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLParameter(CBLParameter.VType.decimalValue, SINTASFormatFactor, SINTASName, SINTASDesc, SINTASUnit, GetRandomNumber());
        }

        return GetCBLParameter(CBLParameter.VType.decimalValue, SINTASFormatFactor, SINTASName, SINTASDesc, SINTASUnit, irMonApi.GetSINTAS());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
public static CBLParameter GetManualSINTAS(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.decimalValue, SINTASFormatFactor, SINTASName, SINTASDesc, SINTASUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Hours quantity with factor 1/3600. SaveParameter still writes and verifies it.
/// </summary>
public CBLParameter GetCYCLET(bool openConnection)
{
    try
    {
        if (App_Code.CBLApplication.FakeCBLConnection)
        {
            return GetCBLParameter(CBLParameter.VType.decimalValue, CYCLETFormatFactor, CYCLETName, CYCLETDesc, CYCLETUnit, GetRandomNumber());
        }

        return GetCBLParameter(CBLParameter.VType.decimalValue, CYCLETFormatFactor, CYCLETName, CYCLETDesc, CYCLETUnit, irMonApi.GetCYCLET());                
    }
    catch (Exception ex)
    {
        throw ex;
    }
}
/// <summary>
/// Like every GetManual method, this only builds an object and never reaches the port.
/// </summary>
public static CBLParameter GetManualCYCLET(int value)
{
    try
    {
        return GetCBLParameter(CBLParameter.VType.decimalValue, CYCLETFormatFactor, CYCLETName, CYCLETDesc, CYCLETUnit, value);
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Random.Next excludes its upper bound, so Next(1, 12) returns a value from 1 to 11 and never 12.
/// </summary>
private int GetRandomNumber()
{
    int startNumber = 1;
    int endNumber = 12;

    Random randomNumber = new Random();
    int number = randomNumber.Next(startNumber, endNumber);

    return number;
}

/// <summary>
/// Writes param.Value to the device and reads it straight back; the write counts only when the read
/// value equals the written one. PAKT is written without a read-back. For SFSTAT, IDNR, ELT,
/// CLIM_1, CLCT and CLIM_2 nothing is written; the current device value is read and returned in
/// place of param.
/// </summary>
public CBLParameter SaveParameter(CBLParameter param, bool openConnection)
{
    // Starts false so the catch block can tell whether a failure came before or after a confirmed
    // write.
    bool validationSuccess = false;
    try
    {
        // The port is opened here, so the re-read getters below are called with false.
        if (openConnection)
        {
            OpenConnection();
        }

        switch (param.Name)
        {
            case TAAxTName:
                // Set and Get run back to back on the same open port, and the comparison is
                // between the value sent and the value the device now reports.
                irMonApi.SetTAAxT(param.Value);
                validationSuccess = param.Value == irMonApi.GetTAAxT();
                break;
            case TAAxTRName:
                irMonApi.SetTAAxTR(param.Value);
                validationSuccess = param.Value == irMonApi.GetTAAxTR();
                break;
            case PAAxTName:
                irMonApi.SetPAAxT(param.Value);
                validationSuccess = param.Value == irMonApi.GetPAAxT();
                break;
            case PAKTName:
                irMonApi.SetPAKT(param.Value);
                // PAKT is accepted without comparing, so this case returns normally even if the
                // device does not keep the written value.
                validationSuccess = true;
                break;
            case TADTName:
                irMonApi.SetTADT(param.Value);
                validationSuccess = param.Value == irMonApi.GetTADT();
                break;
            case AASName:
                irMonApi.SetAAS(param.Value);
                validationSuccess = param.Value == irMonApi.GetAAS();
                break;
            case ASERVName:
                irMonApi.SetASERV(param.Value);
                validationSuccess = param.Value == irMonApi.GetASERV();
                break;
            case AFSERVName:
                irMonApi.SetAFSERV(param.Value);
                validationSuccess = param.Value == irMonApi.GetAFSERV();
                break;
            case IMEDName:
                irMonApi.SetIMED(param.Value);
                validationSuccess = param.Value == irMonApi.GetIMED();
                break;
            case ALAName:
                irMonApi.SetALA(param.Value);
                validationSuccess = param.Value == irMonApi.GetALA();
                break;
            case AALAName:
                irMonApi.SetAALA(param.Value);
                validationSuccess = param.Value == irMonApi.GetAALA();
                break;
            case AOLAName:
                irMonApi.SetAOLA(param.Value);
                validationSuccess = param.Value == irMonApi.GetAOLA();
                break;
            case AABTName:
                irMonApi.SetAABT(param.Value);
                validationSuccess = param.Value == irMonApi.GetAABT();
                break;
            case AEUPName:
                irMonApi.SetAEUP(param.Value);
                validationSuccess = param.Value == irMonApi.GetAEUP();
                break;
            case AEDWNName:
                irMonApi.SetAEDWN(param.Value);
                validationSuccess = param.Value == irMonApi.GetAEDWN();
                break;
            case AOLUPName:
                irMonApi.SetAOLUP(param.Value);
                validationSuccess = param.Value == irMonApi.GetAOLUP();
                break;
            case PAOLUPName:
                irMonApi.SetPAOLUP(param.Value);
                validationSuccess = param.Value == irMonApi.GetPAOLUP();
                break;
            case PADTName:
                irMonApi.SetPADT(param.Value);
                validationSuccess = param.Value == irMonApi.GetPADT();
                break;
            case IMED20Name:
                irMonApi.SetIMED20(param.Value);
                validationSuccess = param.Value == irMonApi.GetIMED20();
                break;
            case ELTCNTName:
                irMonApi.SetELTCNT(param.Value);
                validationSuccess = param.Value == irMonApi.GetELTCNT();
                break;
            case SINTTName:
                irMonApi.SetSINTT(param.Value);
                validationSuccess = param.Value == irMonApi.GetSINTT();
                break;
            case SINTASName:
                irMonApi.SetSINTAS(param.Value);
                validationSuccess = param.Value == irMonApi.GetSINTAS();
                break;
            case CYCLETName:
                irMonApi.SetCYCLET(param.Value);
                validationSuccess = param.Value == irMonApi.GetCYCLET();
                break;
            // These six names are not written: param is replaced by a fresh read, which is
            // accepted as is.
            case SFSTATName:
                param = GetSFSTAT(false);
                validationSuccess = true;
                break;
            case IDNRName:
                param = GetIDNRLong(false);
                validationSuccess = true;
                break;
            case ELTName:
                param = GetEOL(false);
                validationSuccess = true;
                break;
            case CLIM_1Name:
                param = GetCLIM_1(false);
                validationSuccess = true;
                break;
            case CLCTName:
                param = GetCLCT(false);
                validationSuccess = true;
                break;
            case CLIM_2Name:
                param = GetCLIM_2(false);
                validationSuccess = true;
                break;
            // Reached only for names outside the 29 from GetParameterNames, because each of those
            // has a case above.
            default:
                if (openConnection)
                {
                    CloseConnection();
                }
                throw new Exception(string.Format("Parametername: {0} is read only. Check the parameter name.", param.Name));                
        }//switch end

        // The port opened by this call is closed before the comparison result is checked.
        if (openConnection)
        {
            CloseConnection();
        }

        if (!validationSuccess)
        {
            throw new Exception(string.Format("Could not save parameter: {0} to CBL. Saved value does not match the read value.", param.Name));
        }
    }
    catch (Exception ex)
    {
        // Any exception thrown before a successful read-back is reported as a mismatch, whatever
        // its real cause. That includes a failed ComOpen or a throwing Set call; a port opened
        // here is closed first. Only exceptions raised after validation succeeded, such as from
        // CloseConnection, keep their own message.
        if (!validationSuccess)
        {
            if (openConnection)
            {
                CloseConnection();
            }
            throw new Exception(string.Format("Could not save parameter: {0} to CBL. Saved value does not match the read value.", param.Name));
        }

        //Throw the exception to the calling method if it is not validation failed exception
        throw ex;
    }

    // Example: saving AAS with Value 40 sends 40, reads back 40 and returns the same param; a
    // read-back of 39 raises the mismatch exception instead.
    return param;
}

/// <summary>
/// Only blocks the calling thread for 300 ms. Nothing is sent to the device and param is left
/// unchanged.
/// </summary>
public void SaveFakeCBLParameter(CBLParameter param)
{
    System.Threading.Thread.Sleep(300);
}

//This method returns the CBL Parameter
#region GetCBLParameter
    
private static CBLParameter GetCBLParameter(CBLParameter.VType valueType, decimal formatFactor, string name, string desc, string unit, int value)
{ 
    // The initializer values are set after the constructor has received the value type and factor.
    // DiagParam false is the only difference from GetCBLDiagParameter.
    return new CBLParameter(valueType, formatFactor)
    {
        Name = name,
        Description = desc,
        Unit = unit,
        Value = value,
        DiagParam = false
    };
}

/// <summary>
/// Same as GetCBLParameter, but sets DiagParam true. Each getter chooses between the two builders
/// per parameter.
/// </summary>
private static CBLParameter GetCBLDiagParameter(CBLParameter.VType valueType, decimal formatFactor, string name, string desc, string unit, int value)
{ 
    return new CBLParameter(valueType, formatFactor)
    {
        Name = name,
        Description = desc,
        Unit = unit,
        Value = value,
        DiagParam = true
    };
}
#endregion

/// <summary>
/// Tries ports from 1 up to Settings.Default.MaxPortRange minus one, in order, and returns the
/// first one ComOpen accepts; with MaxPortRange 10 that is ports 1 to 9. The finally block closes
/// every tried port, including the successful one, so the caller must open the returned port again.
/// </summary>
private int GetComPort()
{
    for (int i = 1; i < Settings.Default.MaxPortRange; i++)
    {
        try
        {
            //Start the timer
            t = new Timer(5000);
            // Each port gets a new 5000 ms timer. If ComOpen is still running when it elapses,
            // t_Elapsed stops the timer and calls CloseConnection on a timer thread.
            t.Elapsed += new ElapsedEventHandler(t_Elapsed);
            t.Start();

            // If ComOpen throws, control goes to the catch, which stops the timer so it cannot
            // fire during the next port's attempt, and the loop moves on.
            irMonApi.ComOpen(i);

            t.Stop();

            //open connection went well so return the comport
            return i;
        }        
        catch
        {
            t.Stop();
        }
        finally
        {
            // Also runs on the success path, before the returned number reaches the caller.
            CloseConnection();
        }
    }

    // Reached only when every port in the range failed, and comPort is left unchanged.
    throw new Exception(Properties.Resources.MsgConnectionFailed);
}

/// <summary>
/// Runs on a thread-pool thread when a ComOpen attempt outlasts 5000 ms. Stopping the timer keeps
/// it from firing again, and closing the port ends the attempt's connection. Every exception is
/// swallowed, so nothing leaves the timer callback.
/// </summary>
private void t_Elapsed(object sender, ElapsedEventArgs e)
{
    try
    {
        t.Stop();
        CloseConnection();
    }
    catch
    {
    }
}
}
}
