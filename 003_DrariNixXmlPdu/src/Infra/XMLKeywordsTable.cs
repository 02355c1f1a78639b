namespace DrariNix.XmlPdu.Infra
	{
	// The names the generated files give the attribute ids of XMLIDs.
	public static class XMLKeywordsTable {
		public const int hexStr_XMLId = Auto.XMLIDs.XMLValue;
		public const int nbOfElements_XMLId = Auto.XMLIDs.XMLQty;
		public const int name_XMLId = Auto.XMLIDs.XMLName;
	}
}
