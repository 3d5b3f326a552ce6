/*
 * Declares a static OnError hook whose body does nothing when called.
 */
using Vellalio.AFS.App_Code;
using Vellalio.AFS.Properties;

namespace Vellalio.AFS.App_Code.Common
{
    class ErrorHandler
    {
        public static void OnError()
        {
        }
    }
}
