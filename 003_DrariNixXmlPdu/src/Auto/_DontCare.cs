/*
 * Maps the dont-care choice onto the NULL base; both constructors only pass xmlId and the source
 * through.
 */
namespace DrariNix.XmlPdu.Auto {

    using DrariNix.XmlPdu.Infra;

    // Data dont-care [255], no content
    public class _DontCare : NULL {

        public _DontCare(int xmlId, XMLParser parser) : base(xmlId, parser) {
        }

        public _DontCare(int xmlId, PduInputStream pdu) : base(xmlId, pdu) {
        }
    }
}
