using System;



namespace DrariNix.XmlPdu.Infra
{
/// <summary>
/// XmlPduException is the error reporting exception of the package. 
/// </summary>
/// 
public class XmlPduException : Exception
{
    
    public XmlPduException (String message) : 
        base ("XmlPdu." + message)
    {
    }
};
}
