/*
 * Stores the name of the chosen language dictionary file in LanguageConfig.xml, under
 * Cam\cfg\CamScan_cfg in the user's Personal (Documents) folder. Load reads the text of the first
 * root//language node into StrLanguageXml. Save rewrites the whole file with a single
 * root/language element holding the current value. Both methods report any failure by returning
 * false instead of throwing.
 */
using System;
using System.Xml;
using System.IO;

namespace CamScan_Language
{
    public class CfgHelper
    {
        /// <summary>
        /// Kept as the value until a Load succeeds or the setter is used.
        /// </summary>
        private static string _strLanguageXml = "Dictionary_Language_CN.xaml";

        public static string StrLanguageXml
        {
            get { return _strLanguageXml; }
            set { _strLanguageXml = value; }
        }

        public static Boolean Load()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With a null resolver, external resources such as a DTD are not fetched while
                // loading.
                xmlDoc.XmlResolver = null;
                string filePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Cam\\cfg\\CamScan_cfg\\LanguageConfig.xml";
                xmlDoc.Load(filePath);
                // If no language node exists, xn is null and the next line throws; the catch
                // returns false and the old value stays.
                XmlNode xn = xmlDoc.SelectSingleNode("root//language");
                StrLanguageXml = xn.InnerText;
                
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static Boolean Save()
        {
            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Cam\\cfg\\CamScan_cfg\\LanguageConfig.xml";
            // Save only overwrites an existing file and never creates one, so on a fresh machine
            // it returns false.
            if (!File.Exists(filePath))
            {
                return false;
            }
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The declaration names GB2312, and XmlDocument.Save writes the file in that
                // encoding.
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "GB2312", null);
                xmlDoc.AppendChild(xmldecl);

                XmlElement root = xmlDoc.CreateElement("root");
                xmlDoc.AppendChild(root);
                XmlElement xmlElementLanguage = xmlDoc.CreateElement("language");
                xmlElementLanguage.InnerText = StrLanguageXml.ToString();
                root.AppendChild(xmlElementLanguage);
                xmlDoc.Save(filePath);

                // Echoes the written XML to the console.
                Console.Write(xmlDoc.OuterXml);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
