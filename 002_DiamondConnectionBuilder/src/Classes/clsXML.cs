/*
 * Writes one set of connection settings to an XML file under a DiamondConnectionDetails root with
 * six child elements, optionally encrypting values through CryptorEngine at 128 bits with a fixed
 * passphrase. The file is built in two passes. An XmlTextWriter first creates the declaration and
 * an empty root. An XmlDocument then reloads that file, appends the children and saves over the
 * same path. It returns true on success and false for an empty path; exceptions inside the try
 * show a message box and also return false.
 */
namespace DiamondConnectionBuilder.Classes
{
    using System;
    using System.Xml;
    using System.Windows.Forms;

    /// <summary>
    /// XML Class.
    /// </summary>
    internal static class clsXML
    {
        /// <summary>
        /// Write XML File.
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="ServerName"></param>
        /// <param name="DatabaseName"></param>
        /// <param name="UserID"></param>
        /// <param name="UserPassword"></param>
        /// <param name="WindowsAuth"></param>
        /// <param name="Encrypted"></param>
        /// <returns></returns>
        public static bool Write_XML_File(string strFileName, string ServerName, string DatabaseName, string UserID, string UserPassword, bool WindowsAuth, bool Encrypted = false)
        {
            // A null or empty path returns false before anything touches the disk.
            if (string.IsNullOrEmpty(strFileName))
            {
                return false;
            }
            else
            {
                // Any existing file is deleted first, outside the try, so errors from this check
                // or delete reach the caller rather than the message box.
                if (System.IO.File.Exists(strFileName))
                {
                    System.IO.File.Delete(strFileName);
                }
                try
                {
                    // One engine serves every Encrypt call below; it has no fields, so calls do
                    // not affect each other.
                    CryptorEngine objCryptorEngine = new CryptorEngine();
                    XmlDocument objXmlDocument = new XmlDocument();
                    // Create new xml file.
                    using (XmlTextWriter w = new XmlTextWriter(strFileName, System.Text.Encoding.UTF8))
                    {
                        w.Formatting = Formatting.Indented;
                        // Writing the "xml" processing instruction emits the XML declaration,
                        // which Load keeps and Save writes back.
                        w.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
                        w.WriteStartElement("DiamondConnectionDetails");
                        // Close ends the still-open root element, leaving an empty but well-formed
                        // document that Load can parse.
                        w.Close();
                    }
                    // Load the Document
                    objXmlDocument.Load(strFileName);

                    // Ge the root.
                    XmlNode parentNode = objXmlDocument.DocumentElement;

                    /** Create the Elements. **/
                    // The 1st
                    XmlElement element1 = objXmlDocument.CreateElement("EncryptedData");
                    // The 2nd
                    XmlElement element2 = objXmlDocument.CreateElement("NetworkAddress");
                    // The 3rd
                    XmlElement element3 = objXmlDocument.CreateElement("InitialCatalog");
                    // The 4th
                    XmlElement element4 = objXmlDocument.CreateElement("UserID");
                    // The 5th
                    XmlElement element5 = objXmlDocument.CreateElement("Password");
                    // The 6th
                    XmlElement element6 = objXmlDocument.CreateElement("WindowsAuthentication");

                    /** Assigns values to the varibles. **/
                    element1.InnerText = ((Encrypted == true) ? "1" : "0");
                    // With Encrypted false the server and database names are stored as given; with
                    // it true each becomes the Base64 output of Encrypt at 128 bits.
                    element2.InnerText = ((Encrypted == true) ? objCryptorEngine.Encrypt(ServerName, "YOUR_PASSPHRASE_HERE", 128) : ServerName);
                    element3.InnerText = ((Encrypted == true) ? objCryptorEngine.Encrypt(DatabaseName, "YOUR_PASSPHRASE_HERE", 128) : DatabaseName);
                    // A null or empty UserID is stored as the literal NULL and never encrypted;
                    // otherwise it follows the Encrypted flag.
                    element4.InnerText = ((string.IsNullOrEmpty(UserID)) ? "NULL" : ((Encrypted == true) ? objCryptorEngine.Encrypt(UserID, "YOUR_PASSPHRASE_HERE", 128) : UserID));
                    // The password ignores Encrypted: any non-empty value is encrypted, and an
                    // empty one becomes NULL.
                    element5.InnerText = ((string.IsNullOrEmpty(UserPassword)) ? "NULL" : objCryptorEngine.Encrypt(UserPassword, "YOUR_PASSPHRASE_HERE", 128));
                    // Windows authentication is stored as an encrypted "1" when on and a plain "0"
                    // when off, so Encrypted=false with WindowsAuth=true still yields ciphertext
                    // here.
                    element6.InnerText = ((WindowsAuth == true) ? objCryptorEngine.Encrypt("1", "YOUR_PASSPHRASE_HERE", 128) : "0");

                    /** Put everything toghter in the root. **/
                    // The 1st
                    parentNode.AppendChild(element1);
                    // The 2nd
                    parentNode.AppendChild(element2);
                    // The 3rd
                    parentNode.AppendChild(element3);
                    // The 4th
                    parentNode.AppendChild(element4);
                    // The 5th
                    parentNode.AppendChild(element5);
                    // The 6th
                    parentNode.AppendChild(element6);

                    // Save all
                    objXmlDocument.Save(strFileName);
                    // Return true
                    return true;
                }
                catch (Exception ex)
                {
                    // Display the error message.
                    System.Windows.Forms.MessageBox.Show(
                        "{Diamond Connection Builder} has been detected the following error:- \n\n" + ex.Message.ToString(),
                        ex.Source.ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    // Return false.
                    return false;
                }
            }
        }
    }
}
