using System;

namespace Vellalio.AFS.App_Code
{
    /// <summary>
    /// Tells which operation failed, with a message for the user and the exception behind it.
    /// </summary>
    public class CBLErrorEventArgs : EventArgs
    {
        public enum CBLState { Retrieve, Save }

        public CBLState State { get; set; }
        public string Message { get; set; }
        public Exception Exception { get; set; }
    }
}
