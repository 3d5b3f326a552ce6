/*
 * Holds an item number with the first and last serial numbers of a range, all settable.
 */
namespace Vellalio.AFS.App_Code
{
    public class ItemNumberSerialSpan
    {
        public string ItemNumber
        {
            get;
            set;
        }
        public long SerialNumberStart
        {
            get;
            set;
        }
        public long SerialNumberStop
        {
            get;
            set;
        }
    }
}
