using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto  {
	// ACSE-requirements IMPLICIT BIT STRING, the caller writes the tag ([10] AARQ, [8] AARE)
	public class _ACSERequirement : BERBitStr {

		/// <summary>
		/// Both constructors only hand over to BERBitStr, and the tag is written elsewhere.
		/// </summary>
		public _ACSERequirement(int xmlId, XMLParser parser) : base(xmlId, parser) {
		}

		public _ACSERequirement(int xmlId, PduInputStream pdu) : base(xmlId, pdu) {
		}
	}
}
