/*
 * Maps an action result between its XML name and a single PDU byte. The constants give the code
 * for each name. Parsing XML looks up the name held in the value attribute, and writing XML
 * switches on the code to produce the same name again. The PDU form is the bare byte, with no tag
 * or length.
 */
using System;
using System.Text;
using DrariNix.XmlPdu.Infra;


namespace DrariNix.XmlPdu.Auto  {


public class _ActionResult : CosemPduBase {

// ASN1 constant value list:
	public const int Success = 0;
	public const int HardwareFault = 1;
	public const int TemporaryFailure = 2;
	public const int ReadWriteDenied = 3;
	public const int ObjectUndefined = 4;
	public const int ObjectClassInconsistent = 9;
	public const int ObjectUnavailable = 11;
	public const int TypeUnmatched = 12;
	public const int ScopeOfAccessViolated = 13;
	public const int DataBlockUnavailable = 14;
	public const int LongActionAborted = 15;
	public const int NoLongActionInProgress = 16;
	public const int OtherReason = 250;

	/// <summary>
	/// Numeric result code; only the listed constants can be written to XML, but the PDU
	/// constructor stores whatever byte it reads.
	/// </summary>
	public int value;

	//direct from xml
	public _ActionResult(int xmlId, XMLParser parser) {
		this.xmlId = xmlId;

		parser.XMLAssertStartTag(xmlId);
		String name = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();
		// Names are matched exactly and case-sensitively, so "Success" gives 0 and "success"
		// throws.
		if      (name.Equals("Success"))                   value = Success;
		else if (name.Equals("HardwareFault"))             value = HardwareFault ;
		else if (name.Equals("TemporaryFailure"))          value = TemporaryFailure;
		else if (name.Equals("ReadWriteDenied"))           value = ReadWriteDenied;
		else if (name.Equals("ObjectUndefined"))           value = ObjectUndefined;
		else if (name.Equals("ObjectClassInconsistent"))   value = ObjectClassInconsistent;
		else if (name.Equals("ObjectUnavailable"))         value = ObjectUnavailable;
		else if (name.Equals("TypeUnmatched"))             value = TypeUnmatched;
		else if (name.Equals("ScopeOfAccessViolated"))     value = ScopeOfAccessViolated;
		else if (name.Equals("DataBlockUnavailable"))      value = DataBlockUnavailable;
		else if (name.Equals("LongActionAborted"))         value = LongActionAborted;
		else if (name.Equals("NoLongActionInProgress"))    value = NoLongActionInProgress;
		else if (name.Equals("OtherReason"))               value = OtherReason;
		else throw new XmlPduException("_ActionResult: illegal element " + name);

		parser.next();
	}


	public override void ToPdu(PduOutputStream pdu) {
	  // The cast keeps the low eight bits, and every listed code fits in a byte.
	  pdu.WriteByte((byte)value);
	}


	// from pdu 
	public _ActionResult(int xmlId, PduInputStream pdu) {
		this.xmlId = xmlId;
		
		// No range check is made here, so a code such as 5 is accepted and only fails later in
		// ToXml.
		value = pdu.ReadByte();
	}



	public override void ToXml(XmlStringBuffer xml) {
		StringBuilder enumerated = new StringBuilder();
		switch (value) {
			case Success:                  enumerated.Append("Success");                  break;
			case HardwareFault:            enumerated.Append("HardwareFault");            break;
			case TemporaryFailure:         enumerated.Append("TemporaryFailure");         break;
			case ReadWriteDenied:          enumerated.Append("ReadWriteDenied");          break;
			case ObjectUndefined:          enumerated.Append("ObjectUndefined");          break;
			case ObjectClassInconsistent:  enumerated.Append("ObjectClassInconsistent");  break;
			case ObjectUnavailable:        enumerated.Append("ObjectUnavailable");        break;
			case TypeUnmatched:            enumerated.Append("TypeUnmatched");            break;
			case ScopeOfAccessViolated:    enumerated.Append("ScopeOfAccessViolated");    break;
			case DataBlockUnavailable:     enumerated.Append("DataBlockUnavailable");     break;
			case LongActionAborted:        enumerated.Append("LongActionAborted");        break;
			case NoLongActionInProgress:   enumerated.Append("NoLongActionInProgress");   break;
			case OtherReason:              enumerated.Append("OtherReason");              break;
			// Codes between the listed ones, for example 5 to 8 or 10, throw here instead of
			// producing a name.
			default:                       throw new XmlPduException("_ActionResult: case range");
		}
		xml.emitTagAttrLine(xmlId,
				    XMLIDs.XMLValue, enumerated,
				    1);		
	}




}
}
