namespace Vellalio.AFS.App_Code
{
	#region Delegates and eventhandlers

	/// <summary>
	/// The retrieve delegate.
	/// </summary>
	public delegate CBLParameter RetrieveDelegate(string parameterName);

	/// <summary>
	/// The save delegate.
	/// </summary>
	public delegate CBLParameter SaveDelegate(CBLParameter parameter);

	/// <summary>
	/// The platform data communication error event handler.
	/// </summary>
	public delegate void CBLErrorEventHandler(object sender, CBLErrorEventArgs e);

	/// <summary>
	/// The platform data communication event handler.
	/// </summary>
	public delegate void CBLEventHandler(object sender, CBLEventArgs e);
	#endregion

	/// <summary>
	/// All Cable methods
	/// </summary>

	public interface ICBL
	{
		#region Common methods

		/// <summary>
		/// Connects the pocket pc to the CBL.
		/// </summary>
		void OpenConnection();

		/// <summary>
		/// Disconnects the pocket pc from the CBL.
		/// </summary>
		void CloseConnection();


	    /// <summary>
	    /// Perform a Clear Service in the CBL device
	    /// </summary>
	    /// <param name="openConnection">
	    /// if true the connection is opened and closed within this method
	    /// if false, caller must ensure that the connection is open
	    /// </param>
	    void ClearService(bool openConnection);

	    /// <summary>
	    /// Perform a Clear Works in the CBL device
	    /// </summary>
	    /// <param name="openConnection">
	    /// if true the connection is opened and closed within this method
	    /// if false, caller must ensure that the connection is open
	    /// </param>
	    void ClearElt(bool openConnection);

        /// <summary>
        /// Get the current software version from CBL.
        /// </summary>
        /// <param name="openConnection">
        /// if true the connection is opened and closed within this method
        /// if false, caller must ensure that the connection is open
        /// </param>
        /// <returns>the software version</returns>
        string GetSoftwareVersion(bool openConnection);

		#endregion // Common methods

		#region Functions

		#region GetXX

		/// <summary>
		/// Returns the flight hours.
		/// </summary>
		/// <returns>flight hours</returns>
		CBLParameter GetTAAxT(bool openConnection);

		/// <summary>
		/// Returns flight hours.
		/// </summary>
		/// <returns>flight hours</returns>
		CBLParameter GetTAAxTR(bool openConnection);

		/// <summary>
		/// Returns the flight time since last inspection.
		/// </summary>
		/// <returns>time since last inspection</returns>
		CBLParameter GetPAAxT(bool openConnection);

		/// <summary>
		/// Returns number of services.
		/// </summary>
		/// <returns>number of services</returns>
		CBLParameter GetPAKT(bool openConnection);

        /// <summary>
        /// Returns number of flights
        /// </summary>
        CBLParameter GetTADT(bool openConnection);

		/// <summary>
		/// Returns the calendar time in days to the next service.
		/// </summary>
		/// <returns>the calendar time in days to the next service</returns>
		CBLParameter GetAAS(bool openConnection);

		/// <summary>
		/// Returns the flight hours to the next service.
		/// </summary>
		/// <returns>the flight hours to the next service</returns>
		CBLParameter GetASERV(bool openConnection);

		/// <summary>
		/// Returns time to next inspection.
		/// </summary>
		/// <returns>time to next inspection</returns>
		CBLParameter GetIMED(bool openConnection);

		/// <summary>
		/// Returns the calendar time in days to the next cylinder inspection.
		/// </summary>
		CBLParameter GetALA(bool openConnection);

        /// <summary>
        /// Returns the number of operating hours since last cylinder inspection.
        /// </summary>
        CBLParameter GetAALA(bool openConnection);

        /// <summary>
        /// Returns the number of operating hours to next cylinder inspection.
        /// </summary>
        CBLParameter GetAOLA(bool openConnection);

		/// <summary>
		/// Returns the current blood time.
		/// </summary>
		CBLParameter GetAABT(bool openConnection);
		
		/// <summary>
		/// Returns the Cumulative operating hours.  (actually available hours before next inspection)
		/// </summary>
		/// <returns>Cumulative operating hours.</returns>
		CBLParameter GetAEUP(bool openConnection);

		/// <summary>
		/// Returns the Accumulated queit hours.  (actually hours to next inspection)
		/// </summary>
		/// <returns>Accumulated queit hours.</returns>
		CBLParameter GetAEDWN(bool openConnection);
		
		/// <summary>
		/// Returns internal status of the crane.
		/// </summary>
		/// <returns>internal status of the crane</returns>
		CBLParameter GetSFSTAT(bool openConnection);

		/// <summary>
		/// Returns number of flights to next service
		/// </summary>
		/// <returns>flights</returns>
		CBLParameter GetIDNR(bool openConnection);

        /// <summary>
        /// Returns the number of operating hours (not blood time) up to next cylinder inspection. Might be a timer count-down or an accumulated timer.
        /// </summary>
        CBLParameter GetAOLUP(bool openConnection);

		/// <summary>
		/// Returns the time in calendar days since last periodic inspection
		/// </summary>
		/// <returns>calendar days since last period inspection</returns>
		CBLParameter GetPADT(bool openConnection);

		/// <summary>
		/// Returns the time in hours to next perioding inspection
		/// </summary>
		/// <returns>hours to next periodic inspection</returns>
		CBLParameter GetIMED20(bool openConnection);

		/// <summary>
		/// Returns the status of the crane, whether the crane is on ground or not.
		/// </summary>
		/// <returns>on ground or not</returns>
		CBLParameter GetEOL(bool openConnection);
		
		/// <summary>
		/// Returns the total number of black outs
		/// </summary>
		/// <returns>number of black outs</returns>
		CBLParameter GetEOLCNT(bool openConnection);

		/// <summary>
		/// Returns the maximum duration of the blood time
		/// </summary>
		/// <returns>maximum duration of the bloof time</returns>
		CBLParameter GetCLIM_1(bool openConnection);

		/// <summary>
		/// Returns the current duration of a black out.
		/// </summary>
		/// <returns>current bloodtime</returns>
		CBLParameter GetCLCT(bool openConnection);

		/// <summary>
		/// Returns the maximum duration of the neuro time.
		/// </summary>
		/// <returns>maximum neuro time</returns>
		CBLParameter GetCLIM_2(bool openConnection);

		/// <summary>
		/// Returns the hour when the accumulated clock was reset
		/// </summary>
		/// <returns>time of reset</returns>
		CBLParameter GetSINTT(bool openConnection);

		/// <summary>
		/// Returns the accumulated running hours since last reset.
		/// </summary>
		/// <returns>clock hours</returns>
		CBLParameter GetSINTAS(bool openConnection);
		
		/// <summary>
		/// Returns the duration since last inspection in hours.
		/// </summary>
		/// <returns>time in hours since last inspection.</returns>
		CBLParameter GetCYCLET(bool openConnection);

		/// <summary>
		/// Returns the flight hours to next inspectionto next inspection.
		/// </summary>
		/// <returns>flight hours to next inspection</returns>
		CBLParameter GetAFSERV(bool openConnection);

        /// <summary>
        /// Returns the Operating Hours to Next Cylinder Inspection.
        /// </summary>
        CBLParameter GetPAOLUP(bool openConnection);

		#endregion GetXX

		#region SaveXX

		/// <summary>
		/// Save the parameter.
		/// </summary>
		/// <param name="parameter">the parameter to save</param>
		/// <returns>the saved parameter</returns>
		CBLParameter SaveParameter(CBLParameter param, bool openConnection);



		#endregion // SaveXX

		#endregion // Functions
	}
}
