/*
 * Holds the AFS_settings row in memory; CBLApplication.GetSettings fills it, and UpdateSettings
 * writes it back by SettingsId. ApplicationStatus keeps the raw stored integer, while Status holds
 * its AppStatus mapping.
 */
using System;

namespace Vellalio.AFS.App_Code.Common
{
    public class AFSSettings
    {
        /// <summary>
        /// Set only by the constructor; it picks the row that UpdateSettings changes.
        /// </summary>
        private int settingsId;
        private AppStatus stat;

        public enum AppStatus
        {
            NotRegistered = -1,
            WaitingForRegCode = 99,
            OK = 0
        }

        public AFSSettings(int settingsId)
        {
            this.settingsId = settingsId;
        }

        public int SettingsId
        {
            get { return settingsId; }
        }
        public int PortNumber {get; set;}
        public DateTime SyncDate { get; set; }
        public int ApplicationStatus { get; set; }
        public byte[] UserInfo { get; set; }

        public override string ToString()
        {
            // Joins the fields with no separators; Convert.ToString on a byte array yields its
            // type name, not its contents.
            return PortNumber+SyncDate.ToString()+ApplicationStatus + (UserInfo == null ? "" : Convert.ToString(UserInfo));
        }

        public AppStatus Status
        {
            get
            {
                return stat;
            }
            set
            {
                // Any value outside the three members becomes NotRegistered.
                switch (value)
                {
                    case AppStatus.NotRegistered:
                        stat = AppStatus.NotRegistered;
                        break;
                    case AppStatus.OK:
                        stat = AppStatus.OK;
                        break;
                    case AppStatus.WaitingForRegCode:
                        stat = AppStatus.WaitingForRegCode;
                        break;
                    default:
                        stat = AppStatus.NotRegistered;
                        break;
                }
                // Stores the raw value, so an input of 5 leaves ApplicationStatus 5 while Status
                // reads NotRegistered.
                ApplicationStatus =(int)value;
            }
        }
    }
}
