/*
 * Exception type with the standard empty, message, and message-plus-inner constructors; it adds no
 * fields or behaviour of its own.
 */
using System;


namespace Vellalio.AFS.App_Code.Common
{
    class CBLIdException : Exception
    {
        public CBLIdException()
        {
        }

        public CBLIdException(String message)
            : base(message)
        {
        }

        public CBLIdException(String message, Exception innerExceptions)
            : base(message, innerExceptions)
        {
        }
    }
}
