/*
 * Writes into log4net output the path of the special folder named by this converter's option.
 */
using System;
using System.IO;
using log4net.Util;
using log4net.Layout;

namespace Vellalio.AFS.App_Code
{
    public class SpecialFolderPatternConverter : PatternConverter
    {
        protected override void Convert(TextWriter writer, object state)
        {
            // Matching ignores case, and an unrecognised name makes Enum.Parse throw
            // ArgumentException.
            Environment.SpecialFolder specialFolder =
            (Environment.SpecialFolder)
            Enum.Parse(typeof(Environment.SpecialFolder),
            this.Option,
            true);
            writer.Write(Environment.GetFolderPath(specialFolder));
        }
    }
}
