/*
 * Returns the executing assembly's name followed by ", Version " and its version number.
 */
using System.Reflection;

namespace DrariNix.XmlPdu {
    public static class Version {
        public static string VersionStr  {
            get	{
				var assemblyName = Assembly.GetExecutingAssembly().GetName();
				var ver = assemblyName.Version;
				return string.Format("{0}, Version {1}", assemblyName.Name, ver.ToString());
			}
		}
	}
}
