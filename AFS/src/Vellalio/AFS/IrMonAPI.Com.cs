using System;

namespace Vellalio.AFS
{
	public partial class IrMonAPI
	{
		/// <summary>
		/// Opens the link to SiriusXT on COM port. Throws when no unit answers there, which
		/// CBL.GetComPort relies on to try the next port.
		/// </summary>
		/// <param name="port">COM port number, 1 for COM1</param>
		public void ComOpen(int port)
		{
			ComCheck(SerialComm.ComOpen(port),"opening COM"+port);
			comPort=port;
		}

		/// <summary>
		/// Get the software version from SiriusXT
		/// </summary>
		/// <returns>software version text</returns>
		public unsafe string ComGetSW_version()
		{
			sbyte* version=stackalloc sbyte[256];
			ComCheck(SerialComm.ComGetSW_version(version,256),"reading the software version");
			return new string(version);
		}

		/// <summary>
		/// Clears the periodic counters on SiriusXT and counts the service.
		/// </summary>
		public void ComClearService()
		{
			ComCheck(SerialComm.ComClearService(),"clearing service");
		}

		/// <summary>
		/// Resets ELT on SiriusXT and counts the reset.
		/// </summary>
		public void ComEOLReset()
		{
			ComCheck(SerialComm.ComEOLReset(),"resetting ELT");
		}

		/// <summary>
		/// Reads the register at address; name only goes into the error message.
		/// </summary>
		private unsafe int GetData(int address, string name)
		{
			int value=0;
			ComCheck(SerialComm.ComReadData(address,&value),"reading "+name);
			return value;
		}

		private void WriteData(int address, int value, string name)
		{
			ComCheck(SerialComm.ComWriteData(address,value),"writing "+name);
		}

		/// <summary>
		/// SerialComm signals success with 1, as ComClose does. 0 means no reply in time, -1 a reply
		/// with a bad checksum, -2 a request the unit refused and -3 a port that could not be opened.
		/// </summary>
		private static void ComCheck(int s, string action)
		{
			if(s!=1)
			{
				string reason=s==0 ? "no reply in time" : s==-1 ? "bad checksum" : s==-2 ? "refused by the unit" : "port not available";
				throw new Exception("Error "+action+": "+reason);
			}
		}
	}
}
