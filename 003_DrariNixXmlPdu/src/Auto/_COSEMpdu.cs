/*
 * Reads and writes one message as a choice among request, response, data and glo_ alternatives,
 * each identified on the wire by a single leading tag byte. The XML constructor picks the
 * alternative from the name of the first child start tag, and the PDU path picks it from that tag
 * byte. Both build the matching element object into value, and ToPdu and ToXml then delegate to
 * that object. The tag numbers in the two constructors must therefore stay paired one for one, or
 * a round trip changes the message type.
 */
namespace DrariNix.XmlPdu.Auto {

    using DrariNix.XmlPdu.Infra;
    
    public class _COSEMpdu : CosemPduBase {

        /// <summary>
        /// Leading tag byte of the chosen alternative, and ToPdu writes it back unchanged. For
        /// example, an XML GetRequest element sets it to 192, so the PDU starts with 0xC0.
        /// </summary>
        int tag;
        /// <summary>
        /// The parsed alternative stays null after the parameterless constructor until FromPdu
        /// runs, so ToPdu and ToXml need FromPdu to be called first.
        /// </summary>
        CosemPduBase value;
        
        /// <summary>
        /// Leaves tag and value unset for a caller that fills them through FromPdu.
        /// </summary>
        public _COSEMpdu() {
        }
        
        /// <summary>
        /// Tests each alternative in turn against the current start tag, and the first match wins.
        /// The matching constructor consumes that child element.
        /// </summary>
        public _COSEMpdu(int xmlId, XMLParser parser) 
        {
            this.xmlId = xmlId;
            // With XMLIgnore there is no wrapper element, so the alternative's own element is
            // expected directly at the parser's position.
            if (xmlId != XMLIDs.XMLIgnore) {
                parser.xmlAssertStartTagAndNext(xmlId);
            }
            if (parser.isStartTag(XMLIDs.XMLInitiateRequest)) {
                tag = 1;
                value = new _InitiateRequest(XMLIDs.XMLInitiateRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLReadRequest)) {
                tag = 5;
                value = new _ReadRequest(XMLIDs.XMLReadRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLWriteRequest)) {
                tag = 6;
                value = new _WriteRequest(XMLIDs.XMLWriteRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLInitiateResponse)) {
                tag = 8;
                value = new _InitiateResponse(XMLIDs.XMLInitiateResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLReadResponse)) {
                tag = 12;
                value = new _ReadResponse(XMLIDs.XMLReadResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLWriteResponse)) {
                tag = 13;
                value = new _WriteResponse(XMLIDs.XMLWriteResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLConfirmedServiceError)) {
                tag = 14;
                value = new _ConfirmedServiceError(XMLIDs.XMLConfirmedServiceError, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLUnconfirmedWriteRequest)) {
                tag = 22;
                value = new _UnconfirmedWriteRequest(XMLIDs.XMLUnconfirmedWriteRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLInformationReportRequest)) {
                tag = 24;
                value = new _InformationReportRequest(XMLIDs.XMLInformationReportRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLAssociationRequest)) {
                tag = 96;
                value = new _AssociationRequest(XMLIDs.XMLAssociationRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLAssociationResponse)) {
                tag = 97;
                value = new _AssociationResponse(XMLIDs.XMLAssociationResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLReleaseRequest)) {
                tag = 98;
                value = new _ReleaseRequest(XMLIDs.XMLReleaseRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLReleaseResponse)) {
                tag = 99;
                value = new _ReleaseResponse(XMLIDs.XMLReleaseResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLGetRequest)) {
                tag = 192;
                value = new _GetRequest(XMLIDs.XMLGetRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLSetRequest)) {
                tag = 193;
                value = new _SetRequest(XMLIDs.XMLSetRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLEventNotificationRequest)) {
                tag = 194;
                value = new _EventNotificationRequest(XMLIDs.XMLEventNotificationRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLActionRequest)) {
                tag = 195;
                value = new _ActionRequest(XMLIDs.XMLActionRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLGetResponse)) {
                tag = 196;
                value = new _GetResponse(XMLIDs.XMLGetResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLSetResponse)) {
                tag = 197;
                value = new _SetResponse(XMLIDs.XMLSetResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLActionResponse)) {
                tag = 199;
                value = new _ActionResponse(XMLIDs.XMLActionResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLExceptionResponse)) {
                tag = 216;
                value = new _ExceptionResponse(XMLIDs.XMLExceptionResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLData)) {
                // Tag 255 wraps a _Data element instead of a service request or response.
                tag = 255;
                value = new _Data(XMLIDs.XMLData, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLglo_InitiateRequest)) {
                tag = 33;
                value = new _OctetString(XMLIDs.XMLglo_InitiateRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLglo_ReadRequest)) {
                tag = 37;
                value = new _OctetString(XMLIDs.XMLglo_ReadRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLglo_WriteRequest)) {
                tag = 38;
                value = new _OctetString(XMLIDs.XMLglo_WriteRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLglo_InitiateResponse)) {
                tag = 40;
                value = new _OctetString(XMLIDs.XMLglo_InitiateResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLglo_ReadResponse)) {
                tag = 44;
                value = new _OctetString(XMLIDs.XMLglo_ReadResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLglo_WriteResponse)) {
                tag = 45;
                value = new _OctetString(XMLIDs.XMLglo_WriteResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLglo_ConfirmedServiceError)) {
                tag = 46;
                value = new _OctetString(XMLIDs.XMLglo_ConfirmedServiceError, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLglo_GetRequest)) {
                tag = 200;
                value = new _OctetString(XMLIDs.XMLglo_GetRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLglo_SetRequest)) {
                tag = 201;
                value = new _OctetString(XMLIDs.XMLglo_SetRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLglo_ActionRequest)) {
                tag = 203;
                value = new _OctetString(XMLIDs.XMLglo_ActionRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLglo_GetResponse)) {
                tag = 204;
                value = new _OctetString(XMLIDs.XMLglo_GetResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLglo_SetResponse)) {
                tag = 205;
                value = new _OctetString(XMLIDs.XMLglo_SetResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLglo_ActionResponse)) {
                tag = 207;
                value = new _OctetString(XMLIDs.XMLglo_ActionResponse, parser);
            }
            else {
                // Reached when the child element matches none of the listed alternatives, and no
                // value is set.
                throw new XmlPduException("_COSEMpdu: illegal choice");
            }
            // The wrapper's closing tag can only be checked after the alternative has been
            // consumed.
            if (xmlId != XMLIDs.XMLIgnore) {
                parser.xmlAssertStopTagAndNext(xmlId);
            }
        }
        
        /// <summary>
        /// Binary counterpart of the XML constructor, and the stream must sit on the tag byte.
        /// </summary>
        public _COSEMpdu(int xmlId, PduInputStream pdu) {
            this.xmlId = xmlId;
            FromPdu(pdu);
        }
        
        /// <summary>
        /// Reads the tag byte and dispatches on it, leaving the stream just after the chosen
        /// alternative. An unknown tag, for example 2, throws before value changes, so a reused
        /// object keeps its previous value while its tag field already holds the rejected byte.
        /// </summary>
        public void FromPdu(PduInputStream pdu) {
            // No length follows the tag, so the chosen alternative's constructor decides how many
            // bytes it consumes.
            tag = pdu.ReadByte();
            switch (tag) {
            // Each case maps a tag byte to the same element id that the XML constructor tested, so
            // ToXml names the element that the XML input would have used.
            case 1:
                 value = new _InitiateRequest(XMLIDs.XMLInitiateRequest, pdu);
                 break;
            case 5:
                 value = new _ReadRequest(XMLIDs.XMLReadRequest, pdu);
                 break;
            case 6:
                 value = new _WriteRequest(XMLIDs.XMLWriteRequest, pdu);
                 break;
            case 8:
                 value = new _InitiateResponse(XMLIDs.XMLInitiateResponse, pdu);
                 break;
            case 12:
                 value = new _ReadResponse(XMLIDs.XMLReadResponse, pdu);
                 break;
            case 13:
                 value = new _WriteResponse(XMLIDs.XMLWriteResponse, pdu);
                 break;
            case 14:
                 value = new _ConfirmedServiceError(XMLIDs.XMLConfirmedServiceError, pdu);
                 break;
            case 22:
                 value = new _UnconfirmedWriteRequest(XMLIDs.XMLUnconfirmedWriteRequest, pdu);
                 break;
            case 24:
                 value = new _InformationReportRequest(XMLIDs.XMLInformationReportRequest, pdu);
                 break;
            case 96:
                 value = new _AssociationRequest(XMLIDs.XMLAssociationRequest, pdu);
                 break;
            case 97:
                 value = new _AssociationResponse(XMLIDs.XMLAssociationResponse, pdu);
                 break;
            case 98:
                 value = new _ReleaseRequest(XMLIDs.XMLReleaseRequest, pdu);
                 break;
            case 99:
                 value = new _ReleaseResponse(XMLIDs.XMLReleaseResponse, pdu);
                 break;
            case 192:
                 value = new _GetRequest(XMLIDs.XMLGetRequest, pdu);
                 break;
            case 193:
                 value = new _SetRequest(XMLIDs.XMLSetRequest, pdu);
                 break;
            case 194:
                 value = new _EventNotificationRequest(XMLIDs.XMLEventNotificationRequest, pdu);
                 break;
            case 195:
                 value = new _ActionRequest(XMLIDs.XMLActionRequest, pdu);
                 break;
            case 196:
                 value = new _GetResponse(XMLIDs.XMLGetResponse, pdu);
                 break;
            case 197:
                 value = new _SetResponse(XMLIDs.XMLSetResponse, pdu);
                 break;
            case 199:
                 value = new _ActionResponse(XMLIDs.XMLActionResponse, pdu);
                 break;
            case 216:
                 value = new _ExceptionResponse(XMLIDs.XMLExceptionResponse, pdu);
                 break;
            case 255:
                 // Tag 255 reads a _Data value under the same XMLData id as the XML path.
                 value = new _Data(XMLIDs.XMLData, pdu);
                 break;
            // From here on, every tag reads an _OctetString whose element id selects the glo_ name
            // that ToXml writes.
            case 33:
                 value = new _OctetString(XMLIDs.XMLglo_InitiateRequest, pdu);
                 break;
            case 37:
                 value = new _OctetString(XMLIDs.XMLglo_ReadRequest, pdu);
                 break;
            case 38:
                 value = new _OctetString(XMLIDs.XMLglo_WriteRequest, pdu);
                 break;
            case 40:
                 value = new _OctetString(XMLIDs.XMLglo_InitiateResponse, pdu);
                 break;
            case 44:
                 value = new _OctetString(XMLIDs.XMLglo_ReadResponse, pdu);
                 break;
            case 45:
                 value = new _OctetString(XMLIDs.XMLglo_WriteResponse, pdu);
                 break;
            case 46:
                 value = new _OctetString(XMLIDs.XMLglo_ConfirmedServiceError, pdu);
                 break;
            case 200:
                 value = new _OctetString(XMLIDs.XMLglo_GetRequest, pdu);
                 break;
            case 201:
                 value = new _OctetString(XMLIDs.XMLglo_SetRequest, pdu);
                 break;
            case 203:
                 value = new _OctetString(XMLIDs.XMLglo_ActionRequest, pdu);
                 break;
            case 204:
                 value = new _OctetString(XMLIDs.XMLglo_GetResponse, pdu);
                 break;
            case 205:
                 value = new _OctetString(XMLIDs.XMLglo_SetResponse, pdu);
                 break;
            case 207:
                 value = new _OctetString(XMLIDs.XMLglo_ActionResponse, pdu);
                 break;
            // An unlisted tag such as 2 or 254 ends here, and the tag value is included in the
            // message.
            default:
                 throw new XmlPduException("_COSEMpdu (from pdu) : illegal tag " + tag);
            }
        }
        
        /// <summary>
        /// Writes one tag byte, then the alternative's own bytes. A GetRequest therefore starts
        /// with 0xC0, followed by whatever _GetRequest writes.
        /// </summary>
        public override void ToPdu(PduOutputStream pdu) {
            pdu.WriteByte((byte)tag);
            value.ToPdu(pdu);
        }
        
        /// <summary>
        /// Mirrors the XML constructor: a wrapper element surrounds the alternative unless xmlId is
        /// XMLIgnore, with the indent raised one level inside it.
        /// </summary>
        public override void ToXml(XmlStringBuffer xml) {
            if (xmlId != XMLIDs.XMLIgnore) {
                xml.xmlOpenTagLn(xmlId);
                xml.incIndent();
                value.ToXml(xml);
                xml.decIndent();
                xml.xmlCloseTagLn(xmlId);
            } else {
                value.ToXml(xml);
            }
        }
    }
}
