using System.Reflection;

namespace DrariNix.XmlPdu {
    public static class Version {
        public static string VersionStr  {
            get	{
				var assemblyName = Assembly.GetExecutingAssembly().GetName();
				var ver = assemblyName.Version;
				var str = string.Format("{0}, Version {1}", assemblyName.Name, ver.ToString());
				return str;
			}
		}
	}
}
