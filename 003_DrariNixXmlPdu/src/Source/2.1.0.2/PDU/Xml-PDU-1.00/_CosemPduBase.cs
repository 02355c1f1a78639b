namespace DrariNix.XmlPdu.Infra
{
    public abstract class CosemPduBase
    {
       
        public int xmlId;
    
        public abstract void ToPdu(PduOutputStream pdu);
        
        public abstract void ToXml(XmlStringBuffer xml);
    }
}
