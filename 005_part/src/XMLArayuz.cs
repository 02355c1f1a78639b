/*
 * Reads and writes attribute values on XML elements found by ID in one file on disk. Each call
 * loads the file again, so changes made elsewhere are seen, and DegerYaz saves the whole document
 * after changing one attribute.
 */
using System;
using System.Xml;

namespace XMLArayuz
{
    public class XmlDosyasi
    {
        private string xmlFilePath;

        public XmlDosyasi(string path)
        {
            xmlFilePath = path;
        }

        public string DegerAl(string elementID)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlFilePath);
                // The file must declare the ID attribute type, for example in a DTD; otherwise
                // GetElementById returns null and the next line throws.
                XmlElement element = doc.GetElementById(elementID);
                return element.GetAttribute("deger");
            }
            catch (Exception e)
            {
                Console.WriteLine(elementID + " " + e.StackTrace);
                // Bare throw rethrows after logging and keeps the original stack trace.
                throw;
            }
        }

        public string DegerAl(string elementID, string attributeAdi)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlFilePath);
                XmlElement element = doc.GetElementById(elementID);
                // A missing attribute gives an empty string, not an error.
                return element.GetAttribute(attributeAdi);
            }
            catch (Exception e)
            {
                Console.WriteLine(elementID + " " + attributeAdi + " " + e.StackTrace);
                throw;
            }
        }

        public void DegerYaz(string elementID, string yeniDeger)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFilePath);
            XmlElement element = doc.GetElementById(elementID);
            element.SetAttribute("deger", yeniDeger);
            doc.Save(xmlFilePath);
        }
    }
}
