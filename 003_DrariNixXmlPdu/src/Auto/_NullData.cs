/*
 * Represents the null-data choice by passing xmlId and the parser or PDU stream straight to the
 * NULL base.
 */
namespace DrariNix.XmlPdu.Auto {

    using DrariNix.XmlPdu.Infra;

    // Data null-data [0], no content
    public class _NullData : NULL {

        public _NullData(int xmlId, XMLParser parser) : base(xmlId, parser) {
        }

        public _NullData(int xmlId, PduInputStream pdu) : base(xmlId, pdu) {
        }
    }
}
