/*
 * Event data carrying a single IsValid flag, set at construction and changeable afterwards.
 */
using System;

namespace Vellalio.AFS.App_Code
{
    public class UcIdInputEventArgs : EventArgs
    {
        public UcIdInputEventArgs(bool isValid)
        {
            IsValid = isValid;
        }

        public bool IsValid
        {
            get;
            set;
        }
    }
}
