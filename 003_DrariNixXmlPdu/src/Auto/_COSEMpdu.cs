namespace DrariNix.XmlPdu.Auto {

    using DrariNix.XmlPdu.Infra;
    
    public class _COSEMpdu : CosemPduBase {

        int tag;
        CosemPduBase value;
        
        public _COSEMpdu() {
        }
        
        public _COSEMpdu(int xmlId, XMLParser parser) 
        {
            this.xmlId = xmlId;
            if (xmlId != XMLIDs.COSEMpdu_roe) {
                parser.xmlAssertStartTagAndNext(xmlId);
            }
            if (parser.isStartTag(XMLIDs.InitiateRequest_roetype)) {
                tag = 1;
                value = new _InitiateRequest(XMLIDs.InitiateRequest_roetype, parser);
            }
            else if (parser.isStartTag(XMLIDs.ReadRequest)) {
                tag = 5;
                value = new _ReadRequest(XMLIDs.ReadRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.WriteRequest)) {
                tag = 6;
                value = new _WriteRequest(XMLIDs.WriteRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.InitiateResponse_roetype)) {
                tag = 8;
                value = new _InitiateResponse(XMLIDs.InitiateResponse_roetype, parser);
            }
            else if (parser.isStartTag(XMLIDs.ReadResponse)) {
                tag = 12;
                value = new _ReadResponse(XMLIDs.ReadResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.WriteResponse)) {
                tag = 13;
                value = new _WriteResponse(XMLIDs.WriteResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.ConfirmedServiceError)) {
                tag = 14;
                value = new _ConfirmedServiceError(XMLIDs.ConfirmedServiceError, parser);
            }
            else if (parser.isStartTag(XMLIDs.UnconfirmedWriteRequest)) {
                tag = 22;
                value = new _UnconfirmedWriteRequest(XMLIDs.UnconfirmedWriteRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.InformationReportRequest)) {
                tag = 24;
                value = new _InformationReportRequest(XMLIDs.InformationReportRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.AssociationRequest)) {
                tag = 96;
                value = new _AssociationRequest(XMLIDs.AssociationRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.AssociationResponse)) {
                tag = 97;
                value = new _AssociationResponse(XMLIDs.AssociationResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.ReleaseRequest)) {
                tag = 98;
                value = new _ReleaseRequest(XMLIDs.ReleaseRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.ReleaseResponse)) {
                tag = 99;
                value = new _ReleaseResponse(XMLIDs.ReleaseResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.GetRequest)) {
                tag = 192;
                value = new _GetRequest(XMLIDs.GetRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.SetRequest)) {
                tag = 193;
                value = new _SetRequest(XMLIDs.SetRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.EventNotificationRequest)) {
                tag = 194;
                value = new _EventNotificationRequest(XMLIDs.EventNotificationRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.ActionRequest)) {
                tag = 195;
                value = new _ActionRequest(XMLIDs.ActionRequest, parser);
            }
            else if (parser.isStartTag(XMLIDs.GetResponse)) {
                tag = 196;
                value = new _GetResponse(XMLIDs.GetResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.SetResponse)) {
                tag = 197;
                value = new _SetResponse(XMLIDs.SetResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.ActionResponse)) {
                tag = 199;
                value = new _ActionResponse(XMLIDs.ActionResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.ExceptionResponse)) {
                tag = 216;
                value = new _ExceptionResponse(XMLIDs.ExceptionResponse, parser);
            }
            else if (parser.isStartTag(XMLIDs.Data_data)) {
                tag = 255;
                value = new _Data(XMLIDs.Data_data, parser);
            }
            else if (parser.isStartTag(XMLIDs.InitiateRequest_dedicatedkey)) {
                tag = 33;
                value = new _OctetString(XMLIDs.InitiateRequest_dedicatedkey, parser);
            }
            else if (parser.isStartTag(XMLIDs.InitiateRequest_clientsystemtitle)) {
                tag = 37;
                value = new _OctetString(XMLIDs.InitiateRequest_clientsystemtitle, parser);
            }
            else if (parser.isStartTag(XMLIDs.InitiateRequest_responderchallenge)) {
                tag = 38;
                value = new _OctetString(XMLIDs.InitiateRequest_responderchallenge, parser);
            }
            else if (parser.isStartTag(XMLIDs.InitiateResponse_serversystemtitle)) {
                tag = 40;
                value = new _OctetString(XMLIDs.InitiateResponse_serversystemtitle, parser);
            }
            else if (parser.isStartTag(XMLIDs.InitiateResponse_respondingauthenticationinformation)) {
                tag = 44;
                value = new _OctetString(XMLIDs.InitiateResponse_respondingauthenticationinformation, parser);
            }
            else if (parser.isStartTag(XMLIDs.InitiateResponse_clientchallenge)) {
                tag = 45;
                value = new _OctetString(XMLIDs.InitiateResponse_clientchallenge, parser);
            }
            else if (parser.isStartTag(XMLIDs.InitiateResponse_serveripqbc)) {
                tag = 46;
                value = new _OctetString(XMLIDs.InitiateResponse_serveripqbc, parser);
            }
            else if (parser.isStartTag(XMLIDs.AssociationRequest_callingauthenticationvalue)) {
                tag = 200;
                value = new _OctetString(XMLIDs.AssociationRequest_callingauthenticationvalue, parser);
            }
            else if (parser.isStartTag(XMLIDs.AssociationRequest_clientc22)) {
                tag = 201;
                value = new _OctetString(XMLIDs.AssociationRequest_clientc22, parser);
            }
            else if (parser.isStartTag(XMLIDs.AssociationResponse_encryptedsecretkey)) {
                tag = 203;
                value = new _OctetString(XMLIDs.AssociationResponse_encryptedsecretkey, parser);
            }
            else if (parser.isStartTag(XMLIDs.AssociationResponse_encryptedstc)) {
                tag = 204;
                value = new _OctetString(XMLIDs.AssociationResponse_encryptedstc, parser);
            }
            else if (parser.isStartTag(XMLIDs.AssociationResponse_respondingauthenticationvalue)) {
                tag = 205;
                value = new _OctetString(XMLIDs.AssociationResponse_respondingauthenticationvalue, parser);
            }
            else if (parser.isStartTag(XMLIDs.ReleaseRequest_responderc24)) {
                tag = 207;
                value = new _OctetString(XMLIDs.ReleaseRequest_responderc24, parser);
            }
            else {
                throw new XmlPduException("_COSEMpdu: illegal choice");
            }
            if (xmlId != XMLIDs.COSEMpdu_roe) {
                parser.xmlAssertStopTagAndNext(xmlId);
            }
        }
        
        public _COSEMpdu(int xmlId, PduInputStream pdu) {
            this.xmlId = xmlId;
            FromPdu(pdu);
        }
        
        public void FromPdu(PduInputStream pdu) {
            tag = pdu.ReadByte();
            switch (tag) {
            case 1:
                 value = new _InitiateRequest(XMLIDs.InitiateRequest_roetype, pdu);
                 break;
            case 5:
                 value = new _ReadRequest(XMLIDs.ReadRequest, pdu);
                 break;
            case 6:
                 value = new _WriteRequest(XMLIDs.WriteRequest, pdu);
                 break;
            case 8:
                 value = new _InitiateResponse(XMLIDs.InitiateResponse_roetype, pdu);
                 break;
            case 12:
                 value = new _ReadResponse(XMLIDs.ReadResponse, pdu);
                 break;
            case 13:
                 value = new _WriteResponse(XMLIDs.WriteResponse, pdu);
                 break;
            case 14:
                 value = new _ConfirmedServiceError(XMLIDs.ConfirmedServiceError, pdu);
                 break;
            case 22:
                 value = new _UnconfirmedWriteRequest(XMLIDs.UnconfirmedWriteRequest, pdu);
                 break;
            case 24:
                 value = new _InformationReportRequest(XMLIDs.InformationReportRequest, pdu);
                 break;
            case 96:
                 value = new _AssociationRequest(XMLIDs.AssociationRequest, pdu);
                 break;
            case 97:
                 value = new _AssociationResponse(XMLIDs.AssociationResponse, pdu);
                 break;
            case 98:
                 value = new _ReleaseRequest(XMLIDs.ReleaseRequest, pdu);
                 break;
            case 99:
                 value = new _ReleaseResponse(XMLIDs.ReleaseResponse, pdu);
                 break;
            case 192:
                 value = new _GetRequest(XMLIDs.GetRequest, pdu);
                 break;
            case 193:
                 value = new _SetRequest(XMLIDs.SetRequest, pdu);
                 break;
            case 194:
                 value = new _EventNotificationRequest(XMLIDs.EventNotificationRequest, pdu);
                 break;
            case 195:
                 value = new _ActionRequest(XMLIDs.ActionRequest, pdu);
                 break;
            case 196:
                 value = new _GetResponse(XMLIDs.GetResponse, pdu);
                 break;
            case 197:
                 value = new _SetResponse(XMLIDs.SetResponse, pdu);
                 break;
            case 199:
                 value = new _ActionResponse(XMLIDs.ActionResponse, pdu);
                 break;
            case 216:
                 value = new _ExceptionResponse(XMLIDs.ExceptionResponse, pdu);
                 break;
            case 255:
                 value = new _Data(XMLIDs.Data_data, pdu);
                 break;
            case 33:
                 value = new _OctetString(XMLIDs.InitiateRequest_dedicatedkey, pdu);
                 break;
            case 37:
                 value = new _OctetString(XMLIDs.InitiateRequest_clientsystemtitle, pdu);
                 break;
            case 38:
                 value = new _OctetString(XMLIDs.InitiateRequest_responderchallenge, pdu);
                 break;
            case 40:
                 value = new _OctetString(XMLIDs.InitiateResponse_serversystemtitle, pdu);
                 break;
            case 44:
                 value = new _OctetString(XMLIDs.InitiateResponse_respondingauthenticationinformation, pdu);
                 break;
            case 45:
                 value = new _OctetString(XMLIDs.InitiateResponse_clientchallenge, pdu);
                 break;
            case 46:
                 value = new _OctetString(XMLIDs.InitiateResponse_serveripqbc, pdu);
                 break;
            case 200:
                 value = new _OctetString(XMLIDs.AssociationRequest_callingauthenticationvalue, pdu);
                 break;
            case 201:
                 value = new _OctetString(XMLIDs.AssociationRequest_clientc22, pdu);
                 break;
            case 203:
                 value = new _OctetString(XMLIDs.AssociationResponse_encryptedsecretkey, pdu);
                 break;
            case 204:
                 value = new _OctetString(XMLIDs.AssociationResponse_encryptedstc, pdu);
                 break;
            case 205:
                 value = new _OctetString(XMLIDs.AssociationResponse_respondingauthenticationvalue, pdu);
                 break;
            case 207:
                 value = new _OctetString(XMLIDs.ReleaseRequest_responderc24, pdu);
                 break;
            default:
                 throw new XmlPduException("_COSEMpdu (from pdu) : illegal tag " + tag);
            }
        }
        
        public override void ToPdu(PduOutputStream pdu) {
            pdu.WriteByte((byte)tag);
            value.ToPdu(pdu);
        }
        
        public override void ToXml(XmlStringBuffer xml) {
            if (xmlId != XMLIDs.COSEMpdu_roe) {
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
