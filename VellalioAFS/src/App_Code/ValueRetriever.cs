/*
 * Declares only the integer constant NoValues, set to 26.
 */
using log4net;

namespace Vellalio.AFS.App_Code
{
    class ValueRetriever
    {
        public const int NoValues = 26;
    }
}
