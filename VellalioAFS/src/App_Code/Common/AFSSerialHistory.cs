/*
 * Plain record for the last serial number found for a box number and record type, filled by
 * GetSerialHistory.
 */
using System;

namespace Vellalio.AFS.App_Code.Common
{
    public class AFSSerialHistory
    {
        public string ItemNumber { get; set; }
        public string ItemSerial { get; set; }
        public DateTime RecordDate { get; set; }
        public int SnBox { get; set; }
        public int RecordType { get; set; }
    }
}
