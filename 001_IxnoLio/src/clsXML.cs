/*
 * Saves and loads database connection details in a small XML file whose root holds one child
 * element per field. Write_XML_File writes the root with a text writer, reloads it as a document,
 * appends the fields and saves it. Read_XML_File streams the file back and reverses the same
 * per-field encoding through CryptorEngine, using the same passphrase and key size of 128. Both
 * methods must agree on element names and on which fields are encoded: the password is encoded
 * whether or not the encryption flag is set, the Windows-authentication flag only when true, and
 * the other fields only when the flag is set. Both show errors in a message box and return false.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace IxnoLio
{
    static class clsXML
    {
        /// <summary>
        /// Write XML file that contains connection details
        /// </summary>
        public static bool Write_XML_File(string strFileName, string ServerName, string DatabaseName, string UserID,
                                                string UserPassword, bool WindowsAuth, bool Encrypted = false)
        {
            // A null or empty path returns false before anything on disk is touched.
            if (String.IsNullOrEmpty(strFileName)) { return false; }

            // Any existing file is removed first, so the write below starts from a fresh file
            // instead of appending to old content.
            if (File.Exists(strFileName) == true)
            {
                File.Delete(strFileName);
            }

            try
            {
                CryptorEngine cEngine = new CryptorEngine();
                XmlDocument xmldoc = new XmlDocument();
                // A null resolver stops the document from fetching external resources such as DTDs
                // while loading.
                xmldoc.XmlResolver = null;

                // Only the declaration and an empty root are written here; closing the writer ends
                // the root, so the file is well-formed XML that xmldoc.Load can read back.
                using (XmlTextWriter textWriter = new XmlTextWriter(strFileName, Encoding.UTF8))
                {
                    textWriter.Formatting = Formatting.Indented;
                    textWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
                    textWriter.WriteStartElement("DiamondConnectionDetails");
                    textWriter.Close();
                }

                xmldoc.Load(strFileName);

                XmlNode parentNode = xmldoc.DocumentElement;

                // Append order matters to the reader: EncryptedData goes first so the flag is
                // known before the encoded fields are met.
                XmlElement elemEncrypted = xmldoc.CreateElement("EncryptedData");
                XmlElement elemServerName = xmldoc.CreateElement("NetworkAddress");
                XmlElement elemDatabaseName = xmldoc.CreateElement("InitialCatalog");
                XmlElement elemUserID = xmldoc.CreateElement("UserID");
                XmlElement elemUserPassword = xmldoc.CreateElement("Password");
                XmlElement elemWindowsAuth = xmldoc.CreateElement("WindowsAuthentication");

                // The flag is stored as "1" or "0" and decides the encoding of server name,
                // database name and user ID only.
                elemEncrypted.InnerText = Encrypted == true ? "1" : "0";
                elemServerName.InnerText = Encrypted == true ? cEngine.Encrypt(ServerName, "YOUR_PASSPHRASE_HERE", 128) : ServerName;
                elemDatabaseName.InnerText = Encrypted == true ? cEngine.Encrypt(DatabaseName, "YOUR_PASSPHRASE_HERE", 128) : DatabaseName;
                elemUserID.InnerText = Encrypted == true ? cEngine.Encrypt(UserID, "YOUR_PASSPHRASE_HERE", 128) : UserID;
                // The password is encoded even when Encrypted is false, and Read_XML_File always
                // decodes it.
                elemUserPassword.InnerText = cEngine.Encrypt(UserPassword, "YOUR_PASSPHRASE_HERE", 128);
                // True is stored as the encoded form of "1", while false stays the plain "0"; the
                // reader accepts either form.
                elemWindowsAuth.InnerText = WindowsAuth == true ? cEngine.Encrypt("1", "YOUR_PASSPHRASE_HERE", 128) : "0";

                parentNode.AppendChild(elemEncrypted);
                parentNode.AppendChild(elemServerName);
                parentNode.AppendChild(elemDatabaseName);
                parentNode.AppendChild(elemUserID);
                parentNode.AppendChild(elemUserPassword);
                parentNode.AppendChild(elemWindowsAuth);

                xmldoc.Save(strFileName);

                return true;
            }
            catch (Exception ex)
            {
                // I/O, access and encoding failures are shown to the user and reported as false
                // instead of being thrown to the caller.
                MessageBox.Show("{Diamond Connection Builder} has been detected the following error:- \n\n" + ex.Message.ToString(),
                                        ex.Source.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Read XML file that contains connection details
        /// </summary>
        public static bool Read_XML_File(string strFileName, out string ServerName, out string DatabaseName, out string UserID,
                                                    out string UserPassword, out bool WindowsAuth)
        {
            // Outputs are cleared first, so every return path leaves them defined, including a
            // missing file or an exception.
            ServerName = "";
            DatabaseName = "";
            UserID = "";
            UserPassword = "";
            WindowsAuth = false;

            if (String.IsNullOrEmpty(strFileName)) { return false; }

            // This starts false, so any field read before an EncryptedData element is taken as
            // plain text; files from Write_XML_File put that element first.
            Boolean isEncrypted = false;

            try
            {
                CryptorEngine cEngine = new CryptorEngine();

                // A missing file is not an error: the method returns true with every output left
                // empty or false.
                if (File.Exists(strFileName))
                {
                    XmlReader xmlReader = XmlReader.Create(strFileName);

                    while (xmlReader.Read())
                    {
                        if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "EncryptedData"))
                        {
                            // Only the exact text "1" marks the file as encrypted; "0", empty or
                            // any other text means plain values.
                            isEncrypted = xmlReader.ReadElementString() == "1" ? true : false;
                        }
                        else
                         if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "NetworkAddress"))
                        {
                            ServerName = isEncrypted == true ? cEngine.Decrypt(xmlReader.ReadElementString(), "YOUR_PASSPHRASE_HERE", 128) : xmlReader.ReadElementString();
                        }
                        else
                         if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "InitialCatalog"))
                        {
                            DatabaseName = isEncrypted == true ? cEngine.Decrypt(xmlReader.ReadElementString(), "YOUR_PASSPHRASE_HERE", 128) : xmlReader.ReadElementString();
                        }
                        else
                         if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "UserID"))
                        {
                            string strUserID = xmlReader.ReadString();
                            // Empty text or the literal "NULL" yields an empty user ID without
                            // decoding; otherwise the text is decoded only when the file is
                            // flagged as encrypted.
                            UserID = String.IsNullOrEmpty(strUserID) || strUserID == "NULL" ? "" : isEncrypted == true ? cEngine.Decrypt(strUserID, "YOUR_PASSPHRASE_HERE", 128) : strUserID;
                        }
                        else
                         if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "Password"))
                        {
                            string strPassword = xmlReader.ReadString();
                            // The password is decoded whenever present, regardless of the
                            // encryption flag, matching how Write_XML_File always encodes it.
                            UserPassword = String.IsNullOrEmpty(strPassword) || strPassword == "NULL" ? "" : cEngine.Decrypt(strPassword, "YOUR_PASSPHRASE_HERE", 128);
                        }
                        else
                         if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "WindowsAuthentication"))
                        {
                            string strWindowsAuth = xmlReader.ReadElementString();
                            // Plain "1" gives true at once; plain "0" or empty text gives false
                            // without decoding; any other text is decoded and counts as true only
                            // if it decodes to "1".
                            WindowsAuth = strWindowsAuth == "1" ||
                                          (!String.IsNullOrEmpty(strWindowsAuth) && strWindowsAuth != "0" &&
                                           cEngine.Decrypt(strWindowsAuth, "YOUR_PASSPHRASE_HERE", 128) == "1");
                        }
                    }

                    // Closing the reader releases the file so Write_XML_File can delete and
                    // rewrite it later.
                    xmlReader.Close();
                }

                // True only means the read finished without an exception, not that every element
                // was found.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("{Diamond Connection Builder} has been detected the following error:- \n\n" + ex.Message.ToString(),
                                        ex.Source.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

    }
}
