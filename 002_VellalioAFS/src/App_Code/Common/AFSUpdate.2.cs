using System;

namespace Vellalio.AFS.App_Code.Common
{
    public class AFSUpdate
    {
        private int id;

        public AFSUpdate(int id)
        {
            this.id = id;
        }

        public int ID
        {
            get { return id; }
        }
        
        /// <summary>
        /// UpdateUpdate calls ToString on this value, so it must be set before saving.
        /// </summary>
        public Version Version { get; set; }
        public string Source { get; set; }
        public int Active { get; set; }
        public string ContactInfo { get; set; }
        public string ContactNumber { get; set; }
        public string EmailRegex { get; set; }
    }
}
