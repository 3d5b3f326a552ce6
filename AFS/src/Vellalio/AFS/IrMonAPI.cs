using System;
using System.Runtime.InteropServices;

namespace Vellalio.AFS
{
	public partial class IrMonAPI: IDisposable
	{
		/// <summary>
		/// Confirm that the communication port is open before performing querying or setting commands, as shown below.
		/// and close the port immediately after finishing communication.
		/// </summary>
		private int	comPort;
        /// <summary>
        /// -1 means no port is open. ComClose restores the same value.
        /// </summary>
        public IrMonAPI()
		{
			comPort=-1;
		}
		/*-----------destructor-----------*/
		private void ReleaseResources()
		{
		}

		/// <summary>
		/// Sets comPort to -1 before asking the unit to close, so the port is already marked closed
		/// even if ComInternalClose throws. The call is not guarded by comPort, so SerialComm.ComClose
		/// runs whatever comPort holds.
		/// </summary>
		public void ComClose()
		{
			comPort=-1;
			ComInternalClose();
		}
		
		/// <summary>
		/// Get TAAxT from SiriusXT
		/// </summary>
		/// <returns>TAAxT time</returns>
		public int GetTAAxT()
		{
			// The unit's raw int is returned unchanged, in seconds, as SetTAAxT takes it.
			return GetData(TAAxTAddr,TAAxTName);
		}
		/// <summary>
		/// Sets TAAxT time on SiriusXT. 
		/// <param name="aSec">TAAxT time in seconds</param>
		/// </summary>
		public void SetTAAxT(int aSec)
		{
			// The value goes to the unit as given. No range check is made here.
			WriteData(TAAxTAddr,aSec,TAAxTName);
		}

		/// <summary>
		/// Get TAAxTR from SiriusXT
		/// </summary>
		/// <returns>TAAxTR time</returns>
		public int GetTAAxTR()
		{
			return GetData(TAAxTRAddr,TAAxTRName);
		}
		/// <summary>
		/// Sets TAAxTR time on SiriusXT. 
		/// <param name="aSec">TAAxTR time in seconds</param>
		/// </summary>
		public void SetTAAxTR(int aSec)
		{
			WriteData(TAAxTRAddr,aSec,TAAxTRName);
		}

		/// <summary>
		/// Get PAAxT from SiriusXT
		/// </summary>
		/// <returns>PAAxT time</returns>
		public int GetPAAxT()
		{
			return GetData(PAAxTAddr,PAAxTName);
		}
		/// <summary>
		/// Sets PAAxT time on SiriusXT. 
		/// <param name="months">PAAxT time in months</param>
		/// </summary>
		public void SetPAAxT(int months)
		{
			// PAAxT is counted in months, not seconds like TAAxT and TAAxTR.
			WriteData(PAAxTAddr,months,PAAxTName);
		}

		/// <summary>
		/// Get PAKT from SiriusXT
		/// </summary>
		/// <returns>PAKT time</returns>
		public int GetPAKT()
		{
			return GetData(PAKTAddr,PAKTName);
		}
		/// <summary>
		/// Sets PAKT time on SiriusXT. 
		/// <param name="months">PAKT time in months</param>
		/// </summary>
		public void SetPAKT(int months)
		{
			// Months, as for PAAxT.
			WriteData(PAKTAddr,months,PAKTName);
		}

		/// <summary>
		/// Get TADT from SiriusXT
		/// </summary>
		/// <returns>TADT time</returns>
		public int GetTADT()
		{
			return GetData(TADTAddr,TADTName);
		}
		/// <summary>
		/// Sets TADT time on SiriusXT. 
		/// <param name="sec">TADT time in seconds</param>
		/// </summary>
		public void SetTADT(int sec)
		{
			WriteData(TADTAddr,sec,TADTName);
		}

		/// <summary>
		/// Get AAS from SiriusXT
		/// </summary>
		/// <returns>AAS time</returns>
		public int GetAAS()
		{
			return GetData(AASAddr,AASName);
		}
		/// <summary>
		/// Sets AAS time on SiriusXT. 
		/// <param name="times">AAS count</param>
		/// </summary>
		public void SetAAS(int times)
		{
			// AAS holds a count, not a time.
			WriteData(AASAddr,times,AASName);
		}

		/// <summary>
		/// Get ASERV from SiriusXT
		/// </summary>
		/// <returns>ASERV time</returns>
		public int GetASERV()
		{
			return GetData(ASERVAddr,ASERVName);
		}
		/// <summary>
		/// Sets ASERV time on SiriusXT. 
		/// <param name="times">ASERV count</param>
		/// </summary>
		public void SetASERV(int times)
		{
			WriteData(ASERVAddr,times,ASERVName);
		}

		/// <summary>
		/// Get IMED from SiriusXT
		/// </summary>
		/// <returns>IMED time</returns>
		public int GetIMED()
		{
			return GetData(IMEDAddr,IMEDName);
		}
		/// <summary>
		/// Sets IMED time on SiriusXT. 
		/// <param name="mA">IMED current in mA</param>
		/// </summary>
		public void SetIMED(int mA)
		{
			// IMED is written in plain mA, unlike CLIM_1, CLIM_2 and IMAX, which use units of 100
			// mA.
			WriteData(IMEDAddr,mA,IMEDName);
		}

		/// <summary>
		/// Get ALA from SiriusXT
		/// </summary>
		/// <returns>ALA time</returns>
		public int GetALA()
		{
			return GetData(ALAAddr,ALAName);
		}
		/// <summary>
		/// Sets ALA time on SiriusXT. 
		/// <param name="times">ALA count</param>
		/// </summary>
		public void SetALA(int times)
		{
			WriteData(ALAAddr,times,ALAName);
		}

		/// <summary>
		/// Get AALA from SiriusXT
		/// </summary>
		/// <returns>AALA time</returns>
		public int GetAALA()
		{
			return GetData(AALAAddr,AALAName);
		}
		/// <summary>
		/// Sets AALA time on SiriusXT. 
		/// <param name="times">AALA count</param>
		/// </summary>
		public void SetAALA(int times)
		{
			WriteData(AALAAddr,times,AALAName);
		}

		/// <summary>
		/// Get AOLA from SiriusXT
		/// </summary>
		/// <returns>AOLA time</returns>
		public int GetAOLA()
		{
			return GetData(AOLAAddr,AOLAName);
		}
		/// <summary>
		/// Sets AOLA time on SiriusXT. 
		/// <param name="times">AOLA count</param>
		/// </summary>
		public void SetAOLA(int times)
		{
			WriteData(AOLAAddr,times,AOLAName);
		}

		/// <summary>
		/// Get AABT from SiriusXT
		/// </summary>
		/// <returns>AABT time</returns>
		public int GetAABT()
		{
			return GetData(AABTAddr,AABTName);
		}
		/// <summary>
		/// Sets AABT time on SiriusXT. 
		/// <param name="times">AABT count</param>
		/// </summary>
		public void SetAABT(int times)
		{
			WriteData(AABTAddr,times,AABTName);
		}

		/// <summary>
		/// Get AEUP from SiriusXT
		/// </summary>
		/// <returns>AEUP time</returns>
		public int GetAEUP()
		{
			return GetData(AEUPAddr,AEUPName);
		}
		/// <summary>
		/// Sets AEUP time on SiriusXT. 
		/// <param name="times">AEUP count</param>
		/// </summary>
		public void SetAEUP(int times)
		{
			WriteData(AEUPAddr,times,AEUPName);
		}

		/// <summary>
		/// Get AEDWN from SiriusXT
		/// </summary>
		/// <returns>AEDWN time</returns>
		public int GetAEDWN()
		{
			return GetData(AEDWNAddr,AEDWNName);
		}
		/// <summary>
		/// Sets AEDWN time on SiriusXT. 
		/// <param name="times">AEDWN count</param>
		/// </summary>
		public void SetAEDWN(int times)
		{
			WriteData(AEDWNAddr,times,AEDWNName);
		}

		/// <summary>
		/// Get SFSTAT from SiriusXT
		/// </summary>
		/// <returns>SFSTAT time</returns>
		public int GetSFSTAT()
		{
			// SFSTAT has no setter in this class and can only be read.
			return GetData(SFSTATAddr,SFSTATName);
		}

		/// <summary>
		/// Get IDNR from SiriusXT
		/// </summary>
		/// <returns>IDNR time</returns>
		public int GetIDNRLong()
		{
			// IDNR is read as an int and has no setter here.
			return GetData(IDNRAddr,IDNRName);
		}

		/// <summary>
		/// Get AOLUP from SiriusXT
		/// </summary>
		/// <returns>AOLUP time</returns>
		public int GetAOLUP()
		{
			return GetData(AOLUPAddr,AOLUPName);
		}
		/// <summary>
		/// Sets AOLUP time on SiriusXT. 
		/// <param name="times">AOLUP count</param>
		/// </summary>
		public void SetAOLUP(int times)
		{
			WriteData(AOLUPAddr,times,AOLUPName);
		}

		/// <summary>
		/// Get PADT from SiriusXT
		/// </summary>
		/// <returns>PADT time</returns>
		public int GetPADT()
		{
			return GetData(PADTAddr,PADTName);
		}
		/// <summary>
		/// Sets PADT time on SiriusXT. 
		/// <param name="sec">PADT time in seconds</param>
		/// </summary>
		public void SetPADT(int sec)
		{
			WriteData(PADTAddr,sec,PADTName);
		}

		/// <summary>
		/// Get IMED20 from SiriusXT
		/// </summary>
		/// <returns>IMED20 time</returns>
		public int GetIMED20()
		{
			return GetData(IMED20Addr,IMED20Name);
		}
		/// <summary>
		/// Sets IMED20 time on SiriusXT. 
		/// <param name="mA">IMED20 current in mA</param>
		/// </summary>
		public void SetIMED20(int mA)
		{
			// Plain mA, the same scale as IMED.
			WriteData(IMED20Addr,mA,IMED20Name);
		}

		/// <summary>
		/// Get ELT from SiriusXT
		/// </summary>
		/// <returns>ELT time</returns>
		public int GetELT()
		{
			return GetData(ELTAddr,ELTName);
		}
		/// <summary>
		/// Sets ELT time on SiriusXT. 
		/// <param name="mA">ELT current in mA</param>
		/// </summary>
		public void SetELT(int mA)
		{
			// ELT is written in mA, while ELTCNT below holds a count.
			WriteData(ELTAddr,mA,ELTName);
		}

		/// <summary>
		/// Get ELTCNT from SiriusXT
		/// </summary>
		/// <returns>ELT time</returns>
		public int GetELTCNT()
		{
			return GetData(ELTCNTAddr,ELTCNTName);
		}
		/// <summary>
		/// Sets ELT time on SiriusXT. 
		/// <param name="times">ELTCNT count</param>
		/// </summary>
		public void SetELTCNT(int times)
		{
			WriteData(ELTCNTAddr,times,ELTCNTName);
		}

		/// <summary>
		/// Get CLIM_1 from SiriusXT
		/// </summary>
		/// <returns>CLIM_1 time</returns>
		public int GetCLIM_1()
		{
			// The result is in units of 100 mA. For example, 15 means 1500 mA.
			return GetData(CLIM_1Addr,CLIM_1Name);
		}
		/// <summary>
		/// Sets CLIM_1 time on SiriusXT. 
		/// <param name="hundredmA">CLIM_1 current in units of 100 mA</param>
		/// </summary>
		public void SetCLIM_1(int hundredmA)
		{
			// To set 2.5 A, pass 25. Fractions of 100 mA cannot be expressed.
			WriteData(CLIM_1Addr,hundredmA,CLIM_1Name);
		}

		/// <summary>
		/// Get CLIM_2 from SiriusXT
		/// </summary>
		/// <returns>CLIM_2 time</returns>
		public int GetCLIM_2()
		{
			return GetData(CLIM_2Addr,CLIM_2Name);
		}
		/// <summary>
		/// Sets CLIM_2 time on SiriusXT. 
		/// <param name="hundredmA">CLIM_2 current in units of 100 mA</param>
		/// </summary>
		public void SetCLIM_2(int hundredmA)
		{
			// Same scale as CLIM_1: 12 is 1200 mA.
			WriteData(CLIM_2Addr,hundredmA,CLIM_2Name);
		}

		/// <summary>
		/// Get SINTT from SiriusXT
		/// </summary>
		/// <returns>SINTT time</returns>
		public int GetSINTT()
		{
			return GetData(SINTTAddr,SINTTName);
		}
		/// <summary>
		/// Sets SINTT time on SiriusXT. 
		/// <param name="months">SINTT time in months</param>
		/// </summary>
		public void SetSINTT(int months)
		{
			// SINTT is in months, while SINTAS is in seconds.
			WriteData(SINTTAddr,months,SINTTName);
		}

		/// <summary>
		/// Get SINTAS from SiriusXT
		/// </summary>
		/// <returns>SINTAS time</returns>
		public int GetSINTAS()
		{
			return GetData(SINTASAddr,SINTASName);
		}
		/// <summary>
		/// Sets SINTAS time on SiriusXT. 
		/// <param name="aSec">SINTAS time in seconds</param>
		/// </summary>
		public void SetSINTAS(int aSec)
		{
			WriteData(SINTASAddr,aSec,SINTASName);
		}

		/// <summary>
		/// Get CYCLET from SiriusXT
		/// </summary>
		/// <returns>CYCLE time</returns>
		public int GetCYCLET()
		{
			return GetData(CYCLETAddr,CYCLETName);
		}
		/// <summary>
		/// Sets CYCLET time on SiriusXT. 
		/// <param name="sec">CYCLET time in seconds</param>
		/// </summary>
		public void SetCYCLET(int sec)
		{
			// CYCLET is in seconds. CLCT, by contrast, is in milliseconds.
			WriteData(CYCLETAddr,sec,CYCLETName);
		}

		/// <summary>
		/// Get PAOLUP from SiriusXT
		/// </summary>
		/// <returns>PAOLUP time</returns>
		public int GetPAOLUP()
		{
			return GetData(PAOLUPAddr,PAOLUPName);
		}
		/// <summary>
		/// Sets PAOLUP time on SiriusXT. 
		/// <param name="overloads">PAOLUP number of overloads</param>
		/// </summary>
		public void SetPAOLUP(int overloads)
		{
			// The number of overloads, passed as a count.
			WriteData(PAOLUPAddr, overloads,PAOLUPName);
		}

		/// <summary>
		/// Get AFSERV from SiriusXT
		/// </summary>
		/// <returns>AFSERV time</returns>
		public int GetAFSERV()
		{
			return GetData(AFSERVAddr,AFSERVName);
		}
		/// <summary>
		/// Sets AFSERV time on SiriusXT. 
		/// <param name="services">AFSERV number of services</param>
		/// </summary>
		public void SetAFSERV(int services)
		{
			// The number of services, passed as a count.
			WriteData(AFSERVAddr, services,AFSERVName);
		}

		/// <summary>
		/// Get IMAX from SiriusXT
		/// </summary>
		/// <returns>IMAX time</returns>
		public int GetIMAX()
		{
			// Units of 100 mA. For example, 30 means 3000 mA.
			return GetData(IMAXAddr,IMAXName);
		}
		/// <summary>
		/// Sets IMAX time on SiriusXT. 
		/// <param name="hundredmA">IMAX current in units of 100 mA</param>
		/// </summary>
		public void SetIMAX(int hundredmA)
		{
			// Pass the current divided by 100 mA, so 3 A becomes 30.
			WriteData(IMAXAddr,hundredmA,IMAXName);
		}

		/// <summary>
		/// Get CLCT from SiriusXT
		/// </summary>
		/// <returns>CLCT time</returns>
		public int GetCLCT()
		{
			return GetData(CLCTAddr,CLCTName);
		}
		/// <summary>
		/// Sets CLCT time on SiriusXT. 
		/// <param name="milliseconds">CLCT time in milliseconds</param>
		/// </summary>
		public void SetCLCT(int milliseconds)
		{
			// Milliseconds: 1500 means 1.5 s, while the other times here are in seconds or months.
			WriteData(CLCTAddr,milliseconds,CLCTName);
		}
		
		private void ComInternalClose()
		{
			// SerialComm.ComClose signals success with 1. Any other value raises a plain Exception
			// with no code attached, so callers cannot tell one failure from another.
			int s=SerialComm.ComClose() ;
			if(s!=1)
			{
				throw new Exception("Error closing connection");
			}
		}
		/// <summary>
		/// ReleaseResources runs only on an explicit Dispose. The one-byte marshalling of the flag
		/// matters only when this is called across an interop boundary.
		/// </summary>
		protected virtual void Dispose([MarshalAs (UnmanagedType.U1)] bool disposing)
		{	
			if(disposing)
			{
				ReleaseResources();
			}
		}
		/// <summary>
		/// Disposing does not close the port, so call ComClose first while a link is open.
		/// SuppressFinalize keeps the runtime from finalizing the object once it has been disposed.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Addresses step by 4, one int per setting. For example, CYCLET at 100 is followed by
		/// PAOLUP at 108, and IMAX jumps from 112 to 124. A new setting must take a slot not in
		/// this list, and each address must stay paired with its name below.
		/// </summary>
		private static int TAAxTAddr=0, 
			TAAxTRAddr=4, 
			PAAxTAddr=8, 
			PAKTAddr=12, 
			TADTAddr=16, 
			AASAddr=20, 
			ASERVAddr=24,
			IMEDAddr=28, 
			ALAAddr=32, 
			AALAAddr=36, 
			AOLAAddr=40, 
			AABTAddr=44, 
			AEUPAddr=48, 
			AEDWNAddr=52, 
			SFSTATAddr=56, 
			IDNRAddr=60, 
			AOLUPAddr=64, 
			PADTAddr=68, 
			IMED20Addr=72, 
			ELTAddr=76, 
			ELTCNTAddr=80, 
			CLIM_1Addr=84, 
			CLIM_2Addr=88, 
			SINTTAddr=92, 
			SINTASAddr=96, 
			CYCLETAddr=100,
			PAOLUPAddr=108,
			AFSERVAddr=112,
			IMAXAddr=124,
			CLCTAddr=128;
		/// <summary>
		/// Each name equals its member prefix and is passed to GetData or WriteData together with
		/// the matching address.
		/// </summary>
		private static string TAAxTName="TAAxT",
			TAAxTRName="TAAxTR",
			PAAxTName="PAAxT",
			PAKTName="PAKT",
			TADTName="TADT",
			AASName="AAS",
			ASERVName="ASERV",
			IMEDName="IMED",
			ALAName="ALA",
			AALAName="AALA",
			AOLAName="AOLA",
			AABTName="AABT",
			AEUPName="AEUP",
			AEDWNName="AEDWN",
			SFSTATName="SFSTAT",
			IDNRName="IDNR",
			AOLUPName="AOLUP",
			PADTName="PADT",
			IMED20Name="IMED20",
			ELTName="ELT",
			ELTCNTName="ELTCNT",
			CLIM_1Name="CLIM_1",
			CLIM_2Name="CLIM_2",
			SINTTName="SINTT",
			SINTASName="SINTAS",
			CYCLETName="CYCLET",
			PAOLUPName="PAOLUP",
			AFSERVName="AFSERV",
			IMAXName="IMAX",
			CLCTName="CLCT";
	}
}
