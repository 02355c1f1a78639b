using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto  {
	// protocol-version [0] IMPLICIT BIT STRING, the caller writes the tag
	public class _ProtocolVersion : BERBitStr {

		/// <summary>
		/// Encoding and decoding are inherited from BERBitStr; the context tag is written by the
		/// caller, not here.
		/// </summary>
		public _ProtocolVersion(int xmlId, XMLParser parser) : base(xmlId, parser) {
		}

		public _ProtocolVersion(int xmlId, PduInputStream pdu) : base(xmlId, pdu) {
		}
	}
}
