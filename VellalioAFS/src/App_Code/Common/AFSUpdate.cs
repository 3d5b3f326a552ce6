/*
 * Holds one update record: an ID fixed at construction, settable version, source, Active, contact
 * and email-pattern values, and a ToString that joins them.
 */
using System;

namespace Vellalio.AFS.App_Code.Common
{
    public class AFSUpdate
    {

        #region Private Vars

        private int id;

        #endregion



        #region Constructors

        public AFSUpdate(int id)
        {
            this.id = id;
        }

        #endregion


        #region Public Props

        /// <summary>
        /// Read-only; only the constructor sets it.
        /// </summary>
        public int ID { get { return id; } }

        public System.Version Version { get; set; }
        public String Source { get; set; }
        public int Active { get; set; }
        public String ContactInfo { get; set; }
        public String ContactNumber { get; set; }
        public String EmailRegex { get; set; }

        #endregion


        public override string ToString()
        {
            // Version must be set first, because its ToString is called directly. Null strings add
            // nothing, and there are no separators between the values.
            return Version.ToString() + Source + Active + ContactInfo + ContactNumber + EmailRegex;
        }
    }
}
