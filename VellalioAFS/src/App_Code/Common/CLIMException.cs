using System;


namespace Vellalio.AFS.App_Code.Common
{
    /// <summary>
    /// Thrown when the box's CLIM values cannot be checked or differ from those read before. Adds
    /// no fields or behaviour; it only passes the message and inner exception to Exception.
    /// </summary>
    class CLIMException : Exception
    {
        public CLIMException()
        {
        }

        public CLIMException(String message)
            : base(message)
        {
        }

        public CLIMException(String message, Exception innerExceptions)
            : base(message, innerExceptions)
        {
        }
    }
}
