/*
 * Converts a hardware-resource error code between an XML element with a named Value attribute and
 * a single PDU byte. The five names map to the numbers 0 to 4. The XML constructor turns the name
 * into the int value field, and ToPdu writes it as one byte. The PDU constructor reads one byte
 * back without checking it, and ToXml turns the number back into its name.
 */
using System;
using System.Text;
using DrariNix.XmlPdu.Infra;
namespace DrariNix.XmlPdu.Auto {
	//
	//=============================== _HardwareResource =============
	//
	public class _HardwareResource : CosemPduBase {
		
		public const int Other = 0;
		public const int MemoryUnavailable = 1;
		public const int ProcessorResourceUnavailable = 2;
		public const int MassStorageUnavailable = 3;
		public const int OtherResourceUnavailable = 4;

		/// <summary>
		/// Shared by all four conversions. A byte outside 0 to 4 read from a PDU is kept as it is
		/// and only fails later, when ToXml reaches its default case.
		/// </summary>
		public int value;
	
	//
	//-------------------------------- constructor XML
	//
		public _HardwareResource(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			
			// Start tag //
			parser.XMLAssertStartTag(xmlId);
			
			// Value attribute //
			string attr = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();
			if (attr.Equals("Other")) {
				value = Other;
			}
			else 	if (attr.Equals("MemoryUnavailable")) {
				value = MemoryUnavailable;
			}
			else 	if (attr.Equals("ProcessorResourceUnavailable")){
				value = ProcessorResourceUnavailable;
			}
			else 	if (attr.Equals("MassStorageUnavailable")) {
				value = MassStorageUnavailable;
			}
			else 	if (attr.Equals("OtherResourceUnavailable")){
				value = OtherResourceUnavailable;
			} 
			else {
				// The exception message includes the rejected text, for example
				// "_HardwareResource: illegal element Busy".
				throw new XmlPduException("_HardwareResource: illegal element " + attr);
			}								
			// End tag //
			parser.next();
		}
	//
	//-------------------------------- ToPdu
	//
		public override void ToPdu(PduOutputStream pdu) {
			pdu.WriteByte((byte) value);
		}
	//
	//-------------------------------- constructor Pdu
	//
		public _HardwareResource(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			value = pdu.ReadByte();
		}
	//
	//-------------------------------- ToXml
	//
		public override void ToXml(XmlStringBuffer xml) {
			StringBuilder attr = new StringBuilder();
			switch (value) {
				case Other:
					attr.Append("Other");
					break;
				case MemoryUnavailable:
					attr.Append("MemoryUnavailable");
					break;
				case ProcessorResourceUnavailable:
					attr.Append("ProcessorResourceUnavailable");
					break;
				case MassStorageUnavailable:
					attr.Append("MassStorageUnavailable");
					break;
				case OtherResourceUnavailable:
					attr.Append("OtherResourceUnavailable");
					break;
				default:
					throw new XmlPduException("_HardwareResource: case range");
			}
			
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, attr);
		}
	}	
}
