/*
 * Uploads one shared contact to Google's domain contacts feed, and provides helpers that extract
 * Notes attachments to disk and pass contact rows to ContactMigration. MigrateSharedContacts picks
 * one of two XML builders by m_SharedGroup: createXmlFile fills an Atom entry from the m_ contact
 * fields, while createXmlSharedGroup builds one from a group member's name and the group address.
 * Either builder saves the entry to a file beside the executable and sets m_XmlCreated, which
 * decides whether the file is read back, posted with a GoogleLogin token and deleted.
 * getAttachment writes each $FILE attachment to disk and returns their paths joined by semicolons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Domino;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml;
using Google.GData.Apps;
using Google.GData.Client;
using Google.GData.Contacts;
using Google.GData.Extensions;
using Google.GData.Calendar;
using log4net;


namespace LotusToCloud
{
    internal partial class NsfToEml
    {
        #region Contact Migration Code

        /// <summary>
        /// This method will be used to Migrate the Shared Contacts
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MigrateSharedContacts()
        {
            string strXmlPath;
            string strExeFolder = Application.StartupPath;


            // The same flag picks the file name here and the builder below; createXmlSharedGroup
            // clears m_SharedGroup when it succeeds, so the next call takes the single-contact
            // path unless the flag is set again.
            if (!m_SharedGroup)
                strXmlPath = strExeFolder + "\\SharedContact.xml";
            else
                strXmlPath = strExeFolder + "\\SharedGroupContact.xml";

            //Create the XML File For Contact
            if (!m_SharedGroup)
                createXmlFile(strXmlPath);
            else
                createXmlSharedGroup(strXmlPath);

            // m_XmlCreated is set by the builder just called; a builder that throws leaves it
            // unchanged, so its value from an earlier call then decides whether a file is posted.
            if (m_XmlCreated)
            {
                StreamReader objStreamReader = new StreamReader(new FileStream(strXmlPath, FileMode.Open, FileAccess.Read));
                // The buffer is sized by the file's byte length, which is at least the number of
                // characters decoded from it, and iCharsRead trims the string to what was actually
                // read.
                char[] arrayOfChar = new char[objStreamReader.BaseStream.Length];
                int iCharsRead = objStreamReader.ReadBlock(arrayOfChar, 0, (int)objStreamReader.BaseStream.Length);
                string strXmlText = new string(arrayOfChar, 0, iCharsRead);

                // Declarations that bind the gd prefix to the Atom URI are cut out of the text, so
                // gd elements resolve to the Google data namespace declared on the entry element;
                // each pass removes one occurrence and the loop stops once IndexOf returns -1.
                string strAtomNamespaceAttribute = "xmlns:gd=\"http://www.w3.org/2005/Atom\"";
                int iAttributeIndex = 0;

                while (iAttributeIndex != strXmlText.Length)
                {
                    iAttributeIndex = strXmlText.IndexOf(strAtomNamespaceAttribute);

                    if (strXmlText.Contains(strAtomNamespaceAttribute) && !(iAttributeIndex == 0))
                    {
                        strXmlText = strXmlText.Remove(iAttributeIndex, strAtomNamespaceAttribute.Length);
                    }

                    if (iAttributeIndex == -1)
                    {
                        break;
                    }
                }
                // The edited text is sent as UTF-8 bytes, and their count, not the character
                // count, becomes the Content-Length.
                byte[] arrXmlBytes = System.Text.Encoding.UTF8.GetBytes(strXmlText);

                objStreamReader.Close();


                // The service is used only to sign in and obtain an auth token; the entry itself
                // is posted with a plain HttpWebRequest.
                ContactsService objContactsService = new ContactsService("");

                // Signs in with the account entered in BulkMigrationUsrCntrl and UserPassword.
                objContactsService.setUserCredentials(BulkMigrationUsrCntrl.m_UserEmail, UserPassword);

                string strAuthToken = objContactsService.QueryAuthenticationToken();

                // The URL is the configured GoogleAddress base followed by the full contacts feed
                // of ObjectHolder.DomainName, so the post creates a contact for the domain rather
                // than in one user's own list.
                string url = System.Configuration.ConfigurationManager.AppSettings["GoogleAddress"] + "/m8/feeds/contacts/" + ObjectHolder.DomainName + "/full";


                HttpWebRequest objWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                objWebRequest.Method = "POST";
                objWebRequest.ContentType = "application/atom+xml";
                objWebRequest.ContentLength = arrXmlBytes.Length;
                // The token goes in the GoogleLogin Authorization header, and the GData-Version
                // header asks for version 3.0 of the protocol.
                objWebRequest.Headers.Add("Authorization: GoogleLogin auth=" + strAuthToken);
                objWebRequest.Headers.Add("GData-Version: 3.0");
                // The body is written and the request stream closed before GetResponse is called,
                // which is the order HttpWebRequest needs for a POST with a set Content-Length.
                Stream reqStream = objWebRequest.GetRequestStream();
                reqStream.Write(arrXmlBytes, 0, arrXmlBytes.Length);
                reqStream.Close();


                // GetResponse throws WebException for an error status and nothing here catches it,
                // so a failed post skips the count, the delete and the status update, and the XML
                // file stays on disk.
                HttpWebResponse objWebResponse = (HttpWebResponse)objWebRequest.GetResponse();
                Stream stream = objWebResponse.GetResponseStream();

                StreamReader objResponseReader = new StreamReader(stream);
                // The response body is read to the end and discarded; only the success of the call
                // is used.
                objResponseReader.ReadToEnd();

                objResponseReader.Close();
                stream.Close();
                objWebResponse.Close();
                // The counter is raised and the status control updated only after the post and the
                // file delete have both returned.
                ContactCnt++;
                DeleteTheFile(strXmlPath);
                Application.DoEvents();
                m_objStatusReport.Invoke(new UpdateContactDelegate(updateContactsStatus), new object[] { ContactCnt.ToString(), m_strNsfPath });
                Application.DoEvents();
            }
        }

        /// <summary>
        /// This method will be used to Delete the XML File, which is Created for Migration Purpose.
        /// </summary>
        /// <param name="p_strFilePath"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteTheFile(string p_strFilePath)
        {
            // FileInfo.Delete does nothing when the file is absent, so calling this for an already
            // removed file does not throw.
            FileInfo fileInfo = new FileInfo(p_strFilePath);
            fileInfo.Delete();
        }

        /// <summary>
        /// This method will be used to Create the XML File For Shared Group...
        /// </summary>
        /// <param name="p_strXmlPath"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createXmlSharedGroup(string p_strXmlPath)
        {
            // Any exception inside is swallowed without logging, and m_XmlCreated then keeps its
            // earlier value.
            try
            {
                // A member whose name is already in m_arrSharedContactNames is skipped; this
                // method only reads that list and never adds to it.
                if (!m_arrSharedContactNames.Contains(m_GroupMember))
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // The entry has the same layout as the one createXmlFile builds, but the
                    // member name fills the given, family and full name alike.
                    XmlElement Entry = xmldoc.CreateElement("atom", "entry", "http://www.w3.org/2005/Atom");
                    Entry.SetAttribute("xmlns:atom", "http://www.w3.org/2005/Atom");
                    Entry.SetAttribute("xmlns:gd", "http://schemas.google.com/g/2005");
                    xmldoc.AppendChild(Entry);

                    XmlElement Category = xmldoc.CreateElement("atom", "catagory", "http://www.w3.org/2005/Atom");
                    Category.SetAttribute("scheme", "http://schemas.google.com/g/2005#kind");
                    Category.SetAttribute("term", "http://schemas.google.com/contact/2008#contact");
                    Entry.AppendChild(Category);

                    XmlNode name = xmldoc.CreateElement("gd", "name", "http://www.w3.org/2005/Atom");
                    Entry.AppendChild(name);

                    XmlElement givenName = xmldoc.CreateElement("gd", "givenName", "http://www.w3.org/2005/Atom");
                    givenName.AppendChild(xmldoc.CreateTextNode(m_GroupMember));
                    name.AppendChild(givenName);

                    XmlElement familyName = xmldoc.CreateElement("gd", "familyName", "http://www.w3.org/2005/Atom");
                    familyName.AppendChild(xmldoc.CreateTextNode(m_GroupMember));
                    name.AppendChild(familyName);

                    XmlElement fullName = xmldoc.CreateElement("gd", "fullName", "http://www.w3.org/2005/Atom");
                    fullName.AppendChild(xmldoc.CreateTextNode(m_GroupMember));
                    name.AppendChild(fullName);

                    XmlElement content = xmldoc.CreateElement("atom", "content", "http://www.w3.org/2005/Atom");
                    content.SetAttribute("type", "text");
                    content.AppendChild(xmldoc.CreateTextNode("Notes"));
                    Entry.AppendChild(content);


                    // The group address goes in as the primary work email with the member name as
                    // its display name; every other field gets the placeholder Not available.
                    XmlElement eMail1 = xmldoc.CreateElement("gd", "email", "http://www.w3.org/2005/Atom");
                    eMail1.SetAttribute("rel", "http://schemas.google.com/g/2005#work");
                    eMail1.SetAttribute("primary", "true");
                    eMail1.SetAttribute("address", m_GroupName);
                    eMail1.SetAttribute("displayName", m_GroupMember);
                    Entry.AppendChild(eMail1);

                    XmlElement eMail2 = xmldoc.CreateElement("gd", "email", "http://www.w3.org/2005/Atom");
                    eMail2.SetAttribute("rel", "http://schemas.google.com/g/2005#home");
                    eMail2.SetAttribute("address", "Not available");
                    Entry.AppendChild(eMail2);

                    // The primary phone number is the work number
                    XmlElement phoneNumber1 = xmldoc.CreateElement("gd", "phoneNumber", "http://www.w3.org/2005/Atom");
                    phoneNumber1.SetAttribute("rel", "http://schemas.google.com/g/2005#work");
                    phoneNumber1.SetAttribute("primary", "true");
                    phoneNumber1.AppendChild(xmldoc.CreateTextNode("Not available"));
                    Entry.AppendChild(phoneNumber1);

                    // An additional phone number is stored as the home number
                    XmlElement phoneNumber2 = xmldoc.CreateElement("gd", "phoneNumber", "http://www.w3.org/2005/Atom");
                    phoneNumber2.SetAttribute("rel", "http://schemas.google.com/g/2005#home");
                    phoneNumber2.AppendChild(xmldoc.CreateTextNode("Not available"));
                    Entry.AppendChild(phoneNumber2);

                    XmlElement IMaddress = xmldoc.CreateElement("gd", "address", "http://www.w3.org/2005/Atom");
                    IMaddress.SetAttribute("address", "Not available");
                    IMaddress.SetAttribute("protocol", "http://schemas.google.com/g/2005#GOOGLE_TALK");
                    IMaddress.SetAttribute("primary", "true");
                    IMaddress.SetAttribute("rel", "http://schemas.google.com/g/2005#home");
                    Entry.AppendChild(IMaddress);

                    XmlElement postalAddress = xmldoc.CreateElement("gd", "structuredPostalAddress", "http://www.w3.org/2005/Atom");
                    postalAddress.SetAttribute("rel", "http://schemas.google.com/g/2005#work");
                    postalAddress.SetAttribute("primary", "true");
                    Entry.AppendChild(postalAddress);

                    XmlElement citypart = xmldoc.CreateElement("gd", "city", "http://www.w3.org/2005/Atom");
                    citypart.AppendChild(xmldoc.CreateTextNode("Not available"));
                    postalAddress.AppendChild(citypart);

                    XmlElement street = xmldoc.CreateElement("gd", "street", "http://www.w3.org/2005/Atom");
                    street.AppendChild(xmldoc.CreateTextNode("Not available"));
                    postalAddress.AppendChild(street);

                    XmlElement region = xmldoc.CreateElement("gd", "region", "http://www.w3.org/2005/Atom");
                    region.AppendChild(xmldoc.CreateTextNode("Not available"));
                    postalAddress.AppendChild(region);

                    XmlElement postcode = xmldoc.CreateElement("gd", "postcode", "http://www.w3.org/2005/Atom");
                    postcode.AppendChild(xmldoc.CreateTextNode("Not available"));
                    postalAddress.AppendChild(postcode);

                    XmlElement country = xmldoc.CreateElement("gd", "country", "http://www.w3.org/2005/Atom");
                    country.AppendChild(xmldoc.CreateTextNode("Not available"));
                    postalAddress.AppendChild(country);

                    XmlElement formatted = xmldoc.CreateElement("gd", "formattedAddress", "http://www.w3.org/2005/Atom");
                    formatted.AppendChild(xmldoc.CreateTextNode("Not available"));
                    postalAddress.AppendChild(formatted);

                    xmldoc.Save(p_strXmlPath);
                    // Clearing m_SharedGroup resets the mode after each group entry is built, so
                    // the flag has to be set again before the next member.
                    m_SharedGroup = false;
                    m_XmlCreated = true;
                }
                else
                {
                    // With no file built, MigrateSharedContacts posts nothing for this member.
                    m_XmlCreated = false;

                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This method will be used to create the XML File from the Details.
        /// </summary>
        /// <param name="p_strXmlPath"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createXmlFile(string p_strXmlPath)
        {
            try
            {
                // Builds the entry from the contact fields set before the call; each field that is
                // null or empty becomes the placeholder Not available, except familyName, whose
                // placeholder is Not Available with a capital A.
                XmlDocument xmldoc = new XmlDocument();
                XmlElement Entry = xmldoc.CreateElement("atom", "entry", "http://www.w3.org/2005/Atom");
                Entry.SetAttribute("xmlns:atom", "http://www.w3.org/2005/Atom");
                Entry.SetAttribute("xmlns:gd", "http://schemas.google.com/g/2005");
                xmldoc.AppendChild(Entry);

                XmlElement Category = xmldoc.CreateElement("atom", "catagory", "http://www.w3.org/2005/Atom");
                Category.SetAttribute("scheme", "http://schemas.google.com/g/2005#kind");
                Category.SetAttribute("term", "http://schemas.google.com/contact/2008#contact");
                Entry.AppendChild(Category);

                XmlNode name = xmldoc.CreateElement("gd", "name", "http://www.w3.org/2005/Atom");
                Entry.AppendChild(name);

                XmlElement givenName = xmldoc.CreateElement("gd", "givenName", "http://www.w3.org/2005/Atom");

                if (m_FirstName != "" && m_FirstName != null)
                {
                    givenName.AppendChild(xmldoc.CreateTextNode(m_FirstName));
                }
                else
                {
                    givenName.AppendChild(xmldoc.CreateTextNode("Not available"));
                }
                name.AppendChild(givenName);

                XmlElement familyName = xmldoc.CreateElement("gd", "familyName", "http://www.w3.org/2005/Atom");

                if (m_LastName != "" && m_LastName != null)
                {
                    familyName.AppendChild(xmldoc.CreateTextNode(m_LastName));
                }
                else
                {
                    familyName.AppendChild(xmldoc.CreateTextNode("Not Available"));

                }
                name.AppendChild(familyName);

                XmlElement fullName = xmldoc.CreateElement("gd", "fullName", "http://www.w3.org/2005/Atom");

                if (m_FullName != "" && m_FullName != null)
                {
                    fullName.AppendChild(xmldoc.CreateTextNode(m_FullName));
                }
                else
                {
                    fullName.AppendChild(xmldoc.CreateTextNode("Not available"));

                }
                name.AppendChild(fullName);

                // The content element always holds the fixed text Notes and does not depend on any
                // field.
                XmlElement content = xmldoc.CreateElement("atom", "content", "http://www.w3.org/2005/Atom");
                content.SetAttribute("type", "text");
                content.AppendChild(xmldoc.CreateTextNode("Notes"));
                Entry.AppendChild(content);


                XmlElement eMail1 = xmldoc.CreateElement("gd", "email", "http://www.w3.org/2005/Atom");
                eMail1.SetAttribute("rel", "http://schemas.google.com/g/2005#work");
                eMail1.SetAttribute("primary", "true");


                if (m_MailAddress1 != "" && m_MailAddress1 != null)
                {
                    eMail1.SetAttribute("address", m_MailAddress1);
                }
                else
                {
                    eMail1.SetAttribute("address", "Not available");
                }
                // displayName reuses m_FullName, so the name element and the primary email show
                // the same full name.
                if (m_FullName != "" && m_FullName != null)
                {
                    eMail1.SetAttribute("displayName", m_FullName);
                }
                else
                {
                    eMail1.SetAttribute("displayName", "Not available");

                }

                Entry.AppendChild(eMail1);

                XmlElement eMail2 = xmldoc.CreateElement("gd", "email", "http://www.w3.org/2005/Atom");
                eMail2.SetAttribute("rel", "http://schemas.google.com/g/2005#home");

                if (m_MailAddress2 != "" && m_MailAddress2 != null)
                {
                    eMail2.SetAttribute("address", m_MailAddress2);
                }
                else
                {
                    eMail2.SetAttribute("address", "Not available");

                }

                Entry.AppendChild(eMail2);

                // The primary phone number is the work number
                XmlElement phoneNumber1 = xmldoc.CreateElement("gd", "phoneNumber", "http://www.w3.org/2005/Atom");
                phoneNumber1.SetAttribute("rel", "http://schemas.google.com/g/2005#work");
                phoneNumber1.SetAttribute("primary", "true");
                if (m_OfficePhone != "" && m_OfficePhone != null)
                {
                    phoneNumber1.AppendChild(xmldoc.CreateTextNode(m_OfficePhone));
                }
                else
                {

                    phoneNumber1.AppendChild(xmldoc.CreateTextNode("Not available"));
                }
                Entry.AppendChild(phoneNumber1);

                // An additional phone number is stored as the home number
                XmlElement phoneNumber2 = xmldoc.CreateElement("gd", "phoneNumber", "http://www.w3.org/2005/Atom");
                phoneNumber2.SetAttribute("rel", "http://schemas.google.com/g/2005#home");
                if (m_HomePhone != "" && m_HomePhone != null)
                {
                    phoneNumber2.AppendChild(xmldoc.CreateTextNode(m_HomePhone));
                }
                else
                {
                    phoneNumber2.AppendChild(xmldoc.CreateTextNode("Not available"));

                }
                Entry.AppendChild(phoneNumber2);

                // m_MailAddress3 goes into an address element whose protocol attribute names
                // Google Talk, marked primary and home.
                XmlElement IMaddress = xmldoc.CreateElement("gd", "address", "http://www.w3.org/2005/Atom");
                if (m_MailAddress3 != "" && m_MailAddress3 != null)
                {
                    IMaddress.SetAttribute("address", m_MailAddress3);
                }
                else
                {
                    IMaddress.SetAttribute("address", "Not available");

                }
                IMaddress.SetAttribute("protocol", "http://schemas.google.com/g/2005#GOOGLE_TALK");
                IMaddress.SetAttribute("primary", "true");
                IMaddress.SetAttribute("rel", "http://schemas.google.com/g/2005#home");
                Entry.AppendChild(IMaddress);

                XmlElement postalAddress = xmldoc.CreateElement("gd", "structuredPostalAddress", "http://www.w3.org/2005/Atom");
                postalAddress.SetAttribute("rel", "http://schemas.google.com/g/2005#work");
                postalAddress.SetAttribute("primary", "true");
                Entry.AppendChild(postalAddress);

                XmlElement citypart = xmldoc.CreateElement("gd", "city", "http://www.w3.org/2005/Atom");
                if (m_OfficeCity != "" && m_OfficeCity != null)
                {
                    citypart.AppendChild(xmldoc.CreateTextNode(m_OfficeCity));
                }
                else
                {
                    citypart.AppendChild(xmldoc.CreateTextNode("Not available"));

                }
                postalAddress.AppendChild(citypart);

                XmlElement street = xmldoc.CreateElement("gd", "street", "http://www.w3.org/2005/Atom");
                if (m_OfficeStreetAddress != "" && m_OfficeStreetAddress != null)
                {
                    street.AppendChild(xmldoc.CreateTextNode(m_OfficeStreetAddress));
                }
                else
                {
                    street.AppendChild(xmldoc.CreateTextNode("Not available"));

                }
                postalAddress.AppendChild(street);

                XmlElement region = xmldoc.CreateElement("gd", "region", "http://www.w3.org/2005/Atom");
                if (m_OfficeState != "" && m_OfficeState != null)
                {
                    region.AppendChild(xmldoc.CreateTextNode(m_OfficeState));
                }
                else
                {
                    region.AppendChild(xmldoc.CreateTextNode("Not available"));

                }
                postalAddress.AppendChild(region);

                XmlElement postcode = xmldoc.CreateElement("gd", "postcode", "http://www.w3.org/2005/Atom");
                if (m_OfficeZip != "" && m_OfficeZip != null)
                {
                    postcode.AppendChild(xmldoc.CreateTextNode(m_OfficeZip));
                }
                else
                {
                    postcode.AppendChild(xmldoc.CreateTextNode("Not available"));

                }
                postalAddress.AppendChild(postcode);

                XmlElement country = xmldoc.CreateElement("gd", "country", "http://www.w3.org/2005/Atom");
                if (m_OfficeCountry != "" && m_OfficeCountry != null)
                {
                    country.AppendChild(xmldoc.CreateTextNode(m_OfficeCountry));
                }
                else
                {
                    country.AppendChild(xmldoc.CreateTextNode("Not available"));

                }
                postalAddress.AppendChild(country);

                // formattedAddress is filled from m_OfficeCountry, the same value as the country
                // element above.
                XmlElement formatted = xmldoc.CreateElement("gd", "formattedAddress", "http://www.w3.org/2005/Atom");
                if (m_OfficeCountry != "" && m_OfficeCountry != null)
                {
                    formatted.AppendChild(xmldoc.CreateTextNode(m_OfficeCountry));
                }
                else
                {
                    formatted.AppendChild(xmldoc.CreateTextNode("Not available"));

                }
                postalAddress.AppendChild(formatted);

                xmldoc.Save(p_strXmlPath);
                // Set only after Save returns; on an exception the catch logs it and the flag
                // keeps its earlier value.
                m_XmlCreated = true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfToEml  -> getAttachment() : " + ex.Message);
                m_objLogFile.Error(" Stack Strace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method will be used to Get the Attachment of the Document.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string getAttachment(NotesDocument docAttachment, string p_strFolderName, string p_strAttachmentPath)
        {
            // Stays null unless at least one file is extracted, so callers get null rather than an
            // empty string when nothing was written.
            string strAttachments = null;
            string strAttachmentFilePaths = null;
            string strFilePath;

            try
            {
                // Items is read as an object array; if it is not one, the as cast gives null and
                // the method returns null at once.
                object[] objItems = docAttachment.Items as object[];
                string[] arrFileNameParts;
                if (objItems == null)
                {
                    return strAttachments;
                }
                if (objItems.Length > 0)
                {
                    foreach (NotesItem objNotesItem in objItems)
                    {
                        // Only items named $FILE hold attachment names; each of their values is
                        // one file name, and a null value ends that item's list.
                        if (objNotesItem.Name == "$FILE")
                        {

                            string strFirstFileName = ((object[])objNotesItem.Values)[0] as string;
                            foreach (object objFileName in (object[])objNotesItem.Values)
                            {
                                if (objFileName == null)
                                    break;
                                NotesEmbeddedObject objEmbeddedFile = docAttachment.GetAttachment(objFileName.ToString());

                                if (objEmbeddedFile != null)
                                {
                                    string strFileName = objFileName.ToString();

                                    if (strFileName != null && strFileName != "")
                                    {

                                        // A name containing commas keeps only the part after the
                                        // last comma: a,b,report.txt becomes report.txt.
                                        if (strFileName.Contains(","))
                                        {
                                            arrFileNameParts = strFileName.Split(new Char[] { ',' });
                                            strFileName = arrFileNameParts[arrFileNameParts.Length - 1];
                                        }

                                        // Replace characters that are not allowed in file names.
                                        foreach (char chInvalid in (Path.GetInvalidFileNameChars()))
                                        {
                                            strFileName = strFileName.Replace(chInvalid, '_');
                                        }
                                        FileInfo objFileInfo = new FileInfo(Path.Combine(p_strAttachmentPath, strFileName));

                                        // If a file of that name already exists, the file goes
                                        // into a new Dup_N folder under the attachment path
                                        // instead, leaving the existing file in place.
                                        if (objFileInfo.Exists)
                                        {
                                            // m_siAttachCnt is static and shared by every call, so
                                            // the first clash gives Dup_1 and the next clash
                                            // anywhere in the run gives Dup_2.
                                            m_siAttachCnt++;
                                            string strDupFolderPath = Path.Combine(p_strAttachmentPath, "Dup_" + m_siAttachCnt);
                                            System.IO.Directory.CreateDirectory(strDupFolderPath);
                                            strFilePath = System.IO.Path.Combine(strDupFolderPath, strFileName);

                                            try
                                            {
                                                objEmbeddedFile.ExtractFile(strFilePath);
                                                // Each extracted path is appended with a trailing
                                                // semicolon; a failed extraction is logged and left
                                                // out of the list.
                                                strAttachmentFilePaths = strAttachmentFilePaths + strFilePath + ";";

                                            }
                                            catch (Exception Ex)
                                            {
                                                m_objLogFile.Error(" getAttachment()[f_objNotesEmbAttachfile.ExtractFile() in Dup Folder] :: " + Ex.Message);
                                                m_objLogFile.Error(" Folder Name     :: " + p_strFolderName);
                                                m_objLogFile.Error(" Attachment Name :: " + strFileName);
                                            }
                                        }
                                        else
                                        {
                                            strFilePath = System.IO.Path.Combine(p_strAttachmentPath, strFileName);

                                            try
                                            {
                                                objEmbeddedFile.ExtractFile(strFilePath);
                                                strAttachmentFilePaths = strAttachmentFilePaths + strFilePath + ";";

                                            }
                                            catch (Exception Ex)
                                            {
                                                m_objLogFile.Error(" getAttachment()[f_objNotesEmbAttachfile.ExtractFile()] :: " + Ex.Message);
                                                m_objLogFile.Error(" Folder Name     :: " + p_strFolderName);
                                                m_objLogFile.Error(" Attachment Name :: " + strFileName);
                                            }
                                        }
                                    }

                                }
                                // The embedded object is released on every pass, whether or not it
                                // was extracted.
                                if (objEmbeddedFile != null)
                                    Marshal.ReleaseComObject(objEmbeddedFile);
                                objEmbeddedFile = null;
                            }

                        }

                    }
                    // The final semicolon is trimmed, so two extracted files give path1;path2.
                    if (strAttachmentFilePaths != null && strAttachmentFilePaths != "")
                    {
                        strAttachments = strAttachmentFilePaths.Remove(strAttachmentFilePaths.Length - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfToEml  -> getAttachment() : " + ex.Message);
                m_objLogFile.Error(" Stack Strace : " + ex.StackTrace);
                // Any other failure is logged and returns null, dropping the paths collected so
                // far, although files already extracted stay on disk.
                return null;
            }
            return strAttachments;
        }

        /// <summary>
        /// This method will help to Migrate all the List of Contacts from Single User  
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void createContactItem(DataRow p_objDataRow, string p_strUserName, string p_strPassword, ContactsService p_objContactService)
        {
            // Both recognised options run the same steps: wrap the row in ContactMigration and
            // process it in NEW mode with the given credentials and service. Any other option
            // value does nothing.
            if (FilterUsrCntrl.m_strOptionSelected == "NsfToGoogleApps")
            {
                ContactMigration objContactMigration = new ContactMigration(p_objDataRow);
                objContactMigration.ProcessContactMigration(p_strUserName, p_strPassword, p_objContactService, IMAPAccountDetails.ENUM_Mode.NEW.ToString());
            }
            else if (FilterUsrCntrl.m_strOptionSelected == "OutlookToGoogleApps")
            {
                ContactMigration objContactMigration = new ContactMigration(p_objDataRow);
                objContactMigration.ProcessContactMigration(p_strUserName, p_strPassword, p_objContactService, IMAPAccountDetails.ENUM_Mode.NEW.ToString());
            }
        }

        #endregion Contact Migration Code
    }
}
