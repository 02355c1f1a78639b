/*
 * Maps a small set of named identifiers between XML names, an int Value and a fixed-shape PDU
 * encoding. The static table links each name to its constant. LoadFromXml looks the name up, and
 * IdToStr searches the table in reverse for ToXml. ToPdu and LoadfromPdu translate Value to and
 * from two bytes that follow a constant six-byte prefix, and subclasses such as _MechanismName
 * supply the tag handling around these loaders.
 */
using System.Text;
using System.Collections.Generic;
using DrariNix.XmlPdu.Auto;
namespace DrariNix.XmlPdu.Infra {
	//
	//============================== BERObjectIdentifier =====
	//
	public class BERObjectIdentifier : CosemPduBase
	{
		/// <summary>
		/// The constants fall into two groups, 0 to 3 and 10 to 15. The PDU encoding keeps the
		/// groups apart through its first selector byte: 1 for the first group and 2 for the
		/// second.
		/// </summary>
		protected const int LN = 0;
		protected const int SN = 1;
		protected const int LN_WITH_CIPHERING = 2;
		protected const int SN_WITH_CIPHERING = 3;
		protected const int NO_SECURITY = 10;
		protected const int LOW_SECURITY = 11;
		protected const int HIGH_SECURITY = 12;
		protected const int HIGH_SECURITY_MD5 = 13;
		protected const int HIGH_SECURITY_SHA1 = 14;
		protected const int HIGH_SECURITY_GMAC = 15;

		/// <summary>
		/// Name-to-constant lookup, filled once by the static constructor and shared by all
		/// instances. Its values are distinct, so the reverse search in IdToStr finds at most one
		/// name.
		/// </summary>
		static Dictionary<string, int> hashTable_;

		static BERObjectIdentifier() {
			hashTable_ = new Dictionary<string, int>() {
				{"LN",LN},
				{"SN",SN},
				{"LN_WITH_CIPHERING",LN_WITH_CIPHERING},
				{"SN_WITH_CIPHERING",SN_WITH_CIPHERING},
				{"NO_SECURITY",NO_SECURITY},
				{"LOW_SECURITY",LOW_SECURITY},
				{"HIGH_SECURITY",HIGH_SECURITY},
				{"HIGH_SECURITY_MD5",HIGH_SECURITY_MD5},
				{"HIGH_SECURITY_SHA1",HIGH_SECURITY_SHA1},
				{"HIGH_SECURITY_GMAC",HIGH_SECURITY_GMAC}
			};
		}
	
		public int Value;
			
		/// <summary>
		/// Linear search over the table's values; for example, IdToStr(12) returns "HIGH_SECURITY",
		/// while IdToStr(5) throws.
		/// </summary>
		protected static string IdToStr(int Id) {
			string res = null;
			
			foreach (var pair in hashTable_) {
				if (pair.Value == Id) {
					res = pair.Key;
					break;
				}
			}
			
			if (res == null) {
				throw new XmlPduException("IdToStr: unexpected Id");
			}
			return res;
		}
		
		public void LoadFromXml(XMLParser parser) {
			string keyStr = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();
			// The dictionary indexer throws KeyNotFoundException for an unknown name, which is
			// rethrown as XmlPduException carrying that name. The lookup is case-sensitive.
			try {
				Value = hashTable_[keyStr]; 
			}
			catch (KeyNotFoundException) {
				throw new XmlPduException("Object identifier illegal value - " + keyStr.ToString()); 
			}
		}
		
		public override void ToPdu(PduOutputStream pdu) {
			// Six fixed bytes are written first, and LoadfromPdu expects exactly these six in this
			// order.
			pdu.WriteByte(7);
			pdu.WriteByte(0x60);
			pdu.WriteByte(0x85);
			pdu.WriteByte(0x74);
			pdu.WriteByte(5);
			pdu.WriteByte(8);
			switch (Value) {
				case LN:
					pdu.WriteByte(1);
					pdu.WriteByte(1);
					break;
				case SN:
					pdu.WriteByte(1);
					pdu.WriteByte(2);
					break;
				case LN_WITH_CIPHERING:
					pdu.WriteByte(1);
					pdu.WriteByte(3);
					break;
				case SN_WITH_CIPHERING:
					pdu.WriteByte(1);
					pdu.WriteByte(4);
					break;
				case NO_SECURITY:
					pdu.WriteByte(2);
					pdu.WriteByte(0);
					break;
				case LOW_SECURITY:
					pdu.WriteByte(2);
					pdu.WriteByte(1);
					break;
				case HIGH_SECURITY:
					pdu.WriteByte(2);
					pdu.WriteByte(2);
					break;
				case HIGH_SECURITY_MD5:
					pdu.WriteByte(2);
					pdu.WriteByte(3);
					break;
				case HIGH_SECURITY_SHA1:
					pdu.WriteByte(2);
					pdu.WriteByte(4);
					break;
				case HIGH_SECURITY_GMAC:
					pdu.WriteByte(2);
					pdu.WriteByte(5);
					break;
			}
		}
		
		public void LoadfromPdu(PduInputStream pdu) {
			pdu.Expect(7);
			pdu.Expect(0x60);
			pdu.Expect(0x85);
			pdu.Expect(0x74);
			pdu.Expect(5);
			pdu.Expect(8);
			// The two bytes after the prefix select the identifier; for example, 1 then 2 gives
			// SN, and 2 then 5 gives HIGH_SECURITY_GMAC.
			int c1 = pdu.ReadByte();
			int c2 = pdu.ReadByte();
			switch (c1) {
				case 1:
					switch (c2) {
						case 1:
							Value = LN;
							break;
						case 2:
							Value = SN;
							break; 
						case 3:
							Value = LN_WITH_CIPHERING;
							break; 
						case 4:
							Value = SN_WITH_CIPHERING;
							break; 
						default: 
							throw new XmlPduException("Object identifier illegal value " + c2.ToString());
					}
					break;
				case 2:
					switch (c2) {
						case 0:
							Value = NO_SECURITY;
							break;
						case 1:
							Value = LOW_SECURITY;
							break;
						case 2:
							Value = HIGH_SECURITY;
							break;
						case 3:
							Value = HIGH_SECURITY_MD5;
							break;
						case 4:
							Value = HIGH_SECURITY_SHA1;
							break;	
						case 5:
							Value = HIGH_SECURITY_GMAC;
							break;	
						default: 
							throw new XmlPduException("Object identifier illegal value " + c2.ToString());
					}
					break;
				default: 
					throw new XmlPduException("Object identifier illegal value " + c1.ToString());
			}
		}
		
		public override void ToXml(XmlStringBuffer xml) {
			StringBuilder attr = new StringBuilder(IdToStr(Value));
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, attr);
		}
	}
}
