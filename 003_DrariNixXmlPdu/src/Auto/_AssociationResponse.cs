/*
 * Converts an association response between XML and a tag-length-value PDU. The XML constructor
 * reads elements in a fixed order and takes each optional one only when its start tag comes next.
 * ToPdu writes each present field behind its tag, reserves a one-byte length and patches it once
 * the content is written. The PDU constructor loops over tags in any order until the input runs
 * out, and ToXml writes the fields back in the XML constructor's order.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
  public class _AssociationResponse : CosemPduBase
  {
    // ACSE CONTEXT SPECIFIC TAG 
    public const int CONTEXT = 0x80;
    public const int CONSTRUCTED = 0x20;


    /// <summary>
    /// Optional: both parsers and both writers skip this field when it is absent, leaving it null.
    /// </summary>
    public _ProtocolVersion ProtocolVersion;
    public _ApplicationContextName ApplicationContextName;
    
    public _AssociationResult AssociationResult;
    public _ResultSourceDiagnostic ResultSourceDiagnostic;

    // Optional
    public _APTitle RespondingAPTitle;
    public _ACSERequirement ResponderACSERequirement;
    public _MechanismName MechanismName;
    public _AuthenticationValue RespondingAuthenticationValue;

    public _BERCOSEMpdu UserInformation;

    public _AssociationResponse (int xmlId, XMLParser parser)
    {
      this.xmlId = xmlId;

      // Consumes this element's own start tag so that the child constructors start at their
      // elements.
      parser.xmlAssertStartTagAndNext(xmlId);

      // Optional elements are found only by peeking at the next start tag, so they must appear in
      // exactly the order checked here.
      if (parser.isStartTag(XMLIDs.XMLProtocolVersion))
      {
        ProtocolVersion = new _ProtocolVersion(XMLIDs.XMLProtocolVersion, parser);
      }

      ApplicationContextName = new _ApplicationContextName(XMLIDs.XMLApplicationContextName, parser);
      AssociationResult = new _AssociationResult(XMLIDs.XMLAssociationResult, parser);
      ResultSourceDiagnostic = new _ResultSourceDiagnostic(XMLIDs.XMLResultSourceDiagnostic, parser);

      if (parser.isStartTag(XMLIDs.XMLRespondingAPTitle))
      {
        RespondingAPTitle = new _APTitle(XMLIDs.XMLRespondingAPTitle, parser);
      }
      if (parser.isStartTag(XMLIDs.XMLResponderACSERequirement))
      {
        ResponderACSERequirement = new _ACSERequirement(XMLIDs.XMLResponderACSERequirement, parser);
      }
      if (parser.isStartTag(XMLIDs.XMLMechanismName))
      {
        MechanismName = new _MechanismName(XMLIDs.XMLMechanismName, parser);
      }

      if (parser.isStartTag(XMLIDs.XMLRespondingAuthenticationValue))
      {
        RespondingAuthenticationValue = new _AuthenticationValue(XMLIDs.XMLRespondingAuthenticationValue, parser);
      }

      // Mandatory in the XML form: its constructor is called without a presence check.
      UserInformation = new _BERCOSEMpdu(XMLIDs.XMLIgnore, parser);

      parser.xmlAssertStopTagAndNext(xmlId);
    }

    public override void ToPdu(PduOutputStream pdu)
    {
      //AARE-apdu
      int lengthPos1 = (int)pdu.Length;
      // Placeholder for the length of everything written after it. Its offset was captured just
      // before, and it is overwritten at the end of ToPdu.
      pdu.WriteByte(0);

      // protocol-version-front       [0] IMPLICIT BIT STRING {version1(0)} DEFAULT {version1},
      if (ProtocolVersion != null) 
      {
        pdu.WriteByte(CONTEXT);
        ProtocolVersion.ToPdu(pdu);
      }

      if (ApplicationContextName == null)
      {
        throw new XmlPduException("_AssociationResponse: Field ApplicationContextName missing");
      }
      // Each wrapped field follows the same pattern: outer tag, a zero length byte whose offset is
      // remembered, inner tag and content, then the length is patched to the byte count after it.
      // For example, with the length at offset 5 and the stream ending at 14, the value becomes
      // 14-5-1 = 8.
      pdu.WriteByte(0xA1);
      pdu.WriteByte(0);
      int posApplicationContextName = (int)pdu.Length - 1;
      pdu.WriteByte(0x06);
      ApplicationContextName.ToPdu(pdu);
      // Lengths are single bytes; the cast keeps only the low eight bits of the count.
      pdu.setValueAt(posApplicationContextName, (byte)(pdu.Length-posApplicationContextName-1));

      if (AssociationResult == null)
      {
        throw new XmlPduException("_AssociationResponse: Field AssociationResult missing");
      }
      pdu.WriteByte(0xA2);
      pdu.WriteByte(0);
      int posAssociationResult = (int)pdu.Length - 1;
      pdu.WriteByte(0x02);
      AssociationResult.ToPdu(pdu);
      pdu.setValueAt(posAssociationResult, (byte)(pdu.Length-posAssociationResult-1));

      if (ResultSourceDiagnostic == null)
      {
        throw new XmlPduException("_AssociationResponse: Field ResultSourceDiagnostic missing");
      }
      // No length placeholder or inner tag is written here, so ResultSourceDiagnostic writes
      // everything after 0xA3 itself. The PDU reader mirrors this by handing the stream straight
      // to its constructor.
      pdu.WriteByte(0xA3);
      ResultSourceDiagnostic.ToPdu(pdu);

      if (RespondingAPTitle != null)
      {
        pdu.WriteByte(0xA4);
        pdu.WriteByte(0);
        int posRespondingAPTitle = (int)pdu.Length - 1;
        pdu.WriteByte(0x04);
        RespondingAPTitle.ToPdu(pdu);
        pdu.setValueAt(posRespondingAPTitle, (byte)(pdu.Length-posRespondingAPTitle-1));
      }
      if (ResponderACSERequirement != null)
      {
        // No length byte is written after 0x88 or 0x89; the field writes its content directly
        // after the tag.
        pdu.WriteByte(0x88);
        ResponderACSERequirement.ToPdu(pdu);
      }
      if (MechanismName != null)
      {
        pdu.WriteByte(0x89);
        MechanismName.ToPdu(pdu);
      }
      if (RespondingAuthenticationValue != null)
      {
        pdu.WriteByte(0xAA);
        pdu.WriteByte(0);
        int posRespondingAuthenticationValue = (int)pdu.Length - 1;
        // The inner tag here is CONTEXT (0x80) rather than a universal type tag; the reader checks
        // for the same byte.
        pdu.WriteByte(CONTEXT);
        RespondingAuthenticationValue.ToPdu(pdu);
        pdu.setValueAt(posRespondingAuthenticationValue, (byte)(pdu.Length-posRespondingAuthenticationValue-1));
      }

      if (UserInformation == null)
      {
        throw new XmlPduException("_AssociationResponse: Field UserInformation missing");
      }
      // user-information    
      pdu.WriteByte(0xBE);
      pdu.WriteByte(0);

      // Offset of the placeholder just written. It is patched after the content so that it covers
      // the 0x04 tag and the user information.
      int lengthUserInformation = (int)pdu.Length - 1;

      pdu.WriteByte(0x04);
      UserInformation.ToPdu(pdu);
      pdu.setValueAt(lengthUserInformation, (byte)(pdu.Length-lengthUserInformation-1));

      // Patched last so the first byte covers every field written above, that is, the final length
      // minus this offset minus one.
      pdu.setValueAt(lengthPos1, (byte)(pdu.Length-lengthPos1-1));
    }

    public _AssociationResponse (int xmlId, PduInputStream pdu) 
    {
      this.xmlId = xmlId;

      //ApplicationContextName
      //protocol-version-front       [0] IMPLICIT BIT STRING {version1(0)} DEFAULT {version1},
      //user-information             [30] IMPLICIT OCTET STRING OPTIONAL

      pdu.ReadByte();
      // The byte skipped just before the loop is the outer length; the loop ends on RemainingBytes
      // instead. Fields may come in any order, a repeated tag overwrites the earlier field, and an
      // absent one stays null.
      while (pdu.RemainingBytes() > 0)
      {
        int localTag1 = pdu.ReadByte();
        switch (localTag1)
        {
          //protocol-version-front[0]
          case CONTEXT:
            ProtocolVersion = new _ProtocolVersion(XMLIDs.XMLProtocolVersion, pdu);
            break;
          // a1
          case 0xA1:
            {
              // Skips the field's length byte, checks the inner tag, and lets the field
              // constructor read its content.
              pdu.ReadByte();
              int localTag2 = pdu.ReadByte();
              if (localTag2 != 0x06) throw new XmlPduException("_AssociationResponse: Unexpected tag2 " + localTag2.ToString());
              ApplicationContextName = new _ApplicationContextName(XMLIDs.XMLApplicationContextName, pdu);
            }
            break;
          // a2
          case 0xA2:
            {
              pdu.ReadByte();
              int localTag2 = pdu.ReadByte();
              if (localTag2 != 0x02) throw new XmlPduException("_AssociationResponse: Unexpected tag2 " + localTag2.ToString());
              AssociationResult = new _AssociationResult(XMLIDs.XMLAssociationResult, pdu);
            }
            break;
          // a3
          case 0xA3:
                // Reads no length or inner tag, matching ToPdu, which writes only 0xA3 before this
                // field.
                ResultSourceDiagnostic = new _ResultSourceDiagnostic(XMLIDs.XMLResultSourceDiagnostic, pdu);
            break;
          // a4
          case 0xA4:
            {
              pdu.ReadByte();
              int localTag2 = pdu.ReadByte();
              if (localTag2 != 0x04) throw new XmlPduException("_AssociationResponse: Unexpected tag2 " + localTag2.ToString());
              RespondingAPTitle = new _APTitle(XMLIDs.XMLRespondingAPTitle, pdu);
            }
            break;
          case 0x88:
            ResponderACSERequirement = new _ACSERequirement(XMLIDs.XMLResponderACSERequirement, pdu);
            break;
          case 0x89:
            MechanismName = new _MechanismName(XMLIDs.XMLMechanismName, pdu);
            break;
          case 0xAA:
            {
              pdu.ReadByte();
              int localTag2 = pdu.ReadByte();
              if (localTag2 != CONTEXT) throw new XmlPduException("_AssociationResponse: Unexpected tag2 " + localTag2.ToString());
              RespondingAuthenticationValue = new _AuthenticationValue(XMLIDs.XMLRespondingAuthenticationValue, pdu);
            }
            break;
          case 0xBE:
            {
              pdu.ReadByte();
              int localTag2 = pdu.ReadByte();
              if (localTag2 != 0x04) throw new XmlPduException("_AssociationResponse: Unexpected tag2 " + localTag2.ToString());
              UserInformation = new _BERCOSEMpdu(XMLIDs.XMLIgnore, pdu);
            }
            break;
          default:
            // Any tag outside this set stops decoding with an exception.
            throw new XmlPduException("_AssociationResponse: Unexpected tag1 " + localTag1.ToString());
        }
      }
    }

    public override void ToXml(XmlStringBuffer xml)
    {
      xml.xmlOpenTagLn(xmlId);
      xml.incIndent();
      // Optional fields are written only when set. The mandatory ones are written unchecked, in
      // the order the XML constructor expects.
      if (ProtocolVersion!=null) ProtocolVersion.ToXml(xml);
      ApplicationContextName.ToXml(xml);
      AssociationResult.ToXml(xml);
      ResultSourceDiagnostic.ToXml(xml);

      if (RespondingAPTitle!=null) RespondingAPTitle.ToXml(xml);
      if (ResponderACSERequirement!=null) ResponderACSERequirement.ToXml(xml);
      if (MechanismName!=null) MechanismName.ToXml(xml);
      if (RespondingAuthenticationValue!=null) RespondingAuthenticationValue.ToXml(xml);

      UserInformation.ToXml(xml);
      xml.decIndent();
      xml.xmlCloseTagLn(xmlId);
    }

   }
}
