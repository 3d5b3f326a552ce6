using System;

namespace Vellalio.AFS.App_Code
{
    /// <summary>
    /// Carries the parameter of a completed read or save, and a text describing the call.
    /// </summary>
    public class CBLEventArgs : EventArgs
    {
        public CBLParameter parameter;
        public string m_MyArgsData;
    }
}
