/*
 * Builds a display string from the name and version of the assembly that contains this code.
 */
using System;
using System.Reflection;

namespace DrariNix.EzHdlc
{
    public static class Version
    {
        public static string VersionStr
        {
            get
            {
                var name = Assembly.GetExecutingAssembly().GetName();
                return String.Format("{0}, Version {1}", name.Name, name.Version.ToString());
            }
        }
    }
}
