// Stand-in for Redemption (Outlook MAPI COM): an item of a ".pst" store written as plain XML, with its
// recipients and attachments. <mail>, <contact>, <distList> and <appointment> are items; each property the
// program reads is a child element named like the member (<Subject>, <Body>, <ReceivedTime> ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace Redemption
{
    /// <summary>An item (a &lt;mail&gt;); contacts, distribution lists and appointments derive from it.</summary>
    public class RDOMail
    {
        #region Fields
        internal readonly XElement m_objElement;
        private readonly string m_strEntryID;
        private readonly string m_strMessageClass;
        private readonly RDORecipients m_objRecipients;
        private readonly RDOAttachments m_objAttachments;
        #endregion

        internal RDOMail(XElement p_objElement, string p_strEntryKey, string p_strMessageClass)
        {
            m_objElement = p_objElement;
            m_strMessageClass = p_strMessageClass;
            m_strEntryID = makeEntryID(p_strEntryKey);

            List<RDORecipient> recipients = new List<RDORecipient>();
            foreach (XElement recipient in p_objElement.Elements("recipient"))
                recipients.Add(new RDORecipient(recipient));
            m_objRecipients = new RDORecipients(recipients);

            List<RDOAttachment> attachments = new List<RDOAttachment>();
            foreach (XElement attachment in p_objElement.Elements("attachment"))
                attachments.Add(new RDOAttachment(attachment));
            m_objAttachments = new RDOAttachments(attachments);
        }

        /// <summary>The item for an element of a folder; null for a sub-folder.</summary>
        internal static RDOMail FromElement(XElement p_objElement, string p_strFolderPath, string p_strEntryKey)
        {
            switch (p_objElement.Name.LocalName)
            {
                case "folder": return null;
                case "mail": return new RDOMail(p_objElement, p_strEntryKey, "IPM.Note");
                case "contact": return new RDOContactItem(p_objElement, p_strEntryKey);
                case "distList": return new RDODistListItem(p_objElement, p_strEntryKey);
                case "appointment": return new RDOAppointmentItem(p_objElement, p_strEntryKey);
                default:
                    throw new InvalidDataException("Unknown element <" + p_objElement.Name.LocalName + "> in folder '" + p_strFolderPath
                                                   + "' (folder, mail, contact, distList or appointment).");
            }
        }

        #region Properties
        /// <summary>A hex id made from the store file, the item's folder and its place there: the same at every opening.</summary>
        public string EntryID
        {
            get { return m_strEntryID; }
        }

        /// <summary>IPM.Note, IPM.Contact, IPM.DistList or IPM.Appointment.</summary>
        public string MessageClass
        {
            get { return m_strMessageClass; }
        }

        public string Subject
        {
            get { return PstXml.Text(m_objElement, "Subject"); }
        }

        public string Body
        {
            get { return PstXml.Text(m_objElement, "Body"); }
        }

        public string HTMLBody
        {
            get { return PstXml.Text(m_objElement, "HTMLBody"); }
        }

        public string Categories
        {
            get { return PstXml.Text(m_objElement, "Categories"); }
        }

        public string SenderName
        {
            get { return PstXml.Text(m_objElement, "SenderName"); }
        }

        public string SenderEmailAddress
        {
            get { return PstXml.Text(m_objElement, "SenderEmailAddress"); }
        }

        public string ReplyRecipientNames
        {
            get { return PstXml.Text(m_objElement, "ReplyRecipientNames"); }
        }

        /// <summary>DateTime.MinValue when the item has no &lt;ReceivedTime&gt;.</summary>
        public DateTime ReceivedTime
        {
            get { return PstXml.Date(m_objElement, "ReceivedTime"); }
        }

        public RDORecipients Recipients
        {
            get { return m_objRecipients; }
        }

        /// <summary>The BCC recipients as "Name&lt;address&gt;;" entries (the list form the EML writer takes).</summary>
        public string BCC
        {
            get
            {
                StringBuilder list = new StringBuilder();
                foreach (RDORecipient recipient in m_objRecipients)
                {
                    if (recipient.Type != 3)
                        continue;
                    if (recipient.Address.Length == 0)
                        list.Append(recipient.Name);
                    else if (recipient.Name.Length == 0)
                        list.Append(recipient.Address);
                    else
                        list.Append(recipient.Name).Append('<').Append(recipient.Address).Append('>');
                    list.Append(';');
                }
                return list.ToString();
            }
        }

        public RDOAttachments Attachments
        {
            get { return m_objAttachments; }
        }

        /// <summary>Bytes of the subject, bodies and attachments.</summary>
        public int Size
        {
            // Outlook's Size is the size of the whole stored item with all its properties. Here it
            // is only the UTF-8 bytes of Subject, Body and HTMLBody plus each attachment's decoded
            // length: subject "Hi" (2), body "Hello" (5), no HTML and one 10-byte attachment give
            // 17. Every read decodes all attachments again.
            get
            {
                int size = Encoding.UTF8.GetByteCount(Subject) + Encoding.UTF8.GetByteCount(Body) + Encoding.UTF8.GetByteCount(HTMLBody);
                foreach (RDOAttachment attachment in m_objAttachments)
                    size += attachment.Length;
                return size;
            }
        }
        #endregion

        /// <summary>
        /// Unlike Redemption, where the store assigns each EntryID, the stub hashes the key with
        /// MD5, so the ID depends only on the store file's full path, the folder path and the
        /// item's 1-based position. Moving or reordering items in the XML changes it.
        /// </summary>
        private static string makeEntryID(string p_strKey)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(p_strKey));
                return "00000000" + BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }

    /// <summary>&lt;recipient type="To|CC|BCC" name=".." address=".."/&gt;</summary>
    public class RDORecipient
    {
        private readonly string m_strName;
        private readonly string m_strAddress;
        private readonly int m_iType;

        internal RDORecipient(XElement p_objElement)
        {
            m_strName = (string)p_objElement.Attribute("name") ?? "";
            m_strAddress = (string)p_objElement.Attribute("address") ?? "";
            string type = ((string)p_objElement.Attribute("type") ?? "To").Trim().ToUpperInvariant();
            switch (type)
            {
                case "TO": m_iType = 1; break;
                case "CC": m_iType = 2; break;
                case "BCC": m_iType = 3; break;
                default: throw new InvalidDataException("Unknown recipient type '" + type + "' (To, CC or BCC).");
            }
        }

        public string Name
        {
            get { return m_strName; }
        }

        public string Address
        {
            get { return m_strAddress; }
        }

        /// <summary>1 To, 2 CC, 3 BCC.</summary>
        public int Type
        {
            get { return m_iType; }
        }
    }

    /// <summary>The recipients of an item, for foreach.</summary>
    public class RDORecipients : IEnumerable
    {
        private readonly List<RDORecipient> m_lstRecipients;

        internal RDORecipients(List<RDORecipient> p_lstRecipients)
        {
            m_lstRecipients = p_lstRecipients;
        }

        public IEnumerator GetEnumerator()
        {
            return m_lstRecipients.GetEnumerator();
        }
    }

    /// <summary>&lt;attachment fileName="report.pdf"&gt;base64 of the content&lt;/attachment&gt;</summary>
    public class RDOAttachment
    {
        private readonly string m_strFileName;
        private readonly string m_strBase64;

        internal RDOAttachment(XElement p_objElement)
        {
            m_strFileName = (string)p_objElement.Attribute("fileName") ?? "";
            m_strBase64 = p_objElement.Value;
        }

        public string FileName
        {
            get { return m_strFileName; }
        }

        internal int Length
        {
            get { return content().Length; }
        }

        /// <summary>Writes the attachment's content to the file.</summary>
        public void SaveAsFile(string p_strPath)
        {
            File.WriteAllBytes(p_strPath, content());
        }

        private byte[] content()
        {
            return Convert.FromBase64String(m_strBase64.Trim());
        }
    }

    /// <summary>The attachments of an item: Count, Item(i) and a 1-based indexer, foreach.</summary>
    public class RDOAttachments : IEnumerable
    {
        private readonly List<RDOAttachment> m_lstAttachments;

        internal RDOAttachments(List<RDOAttachment> p_lstAttachments)
        {
            m_lstAttachments = p_lstAttachments;
        }

        public int Count
        {
            get { return m_lstAttachments.Count; }
        }

        [System.Runtime.CompilerServices.IndexerName("Attachment")]
        public RDOAttachment this[int p_iIndex]
        {
            get { return Item(p_iIndex); }
        }

        public RDOAttachment Item(int p_iIndex)
        {
            return m_lstAttachments[p_iIndex - 1];
        }

        public IEnumerator GetEnumerator()
        {
            return m_lstAttachments.GetEnumerator();
        }
    }

    /// <summary>A member of a distribution list, or the sender of an appointment.</summary>
    public class RDOAddressEntry
    {
        private readonly string m_strName;

        internal RDOAddressEntry(string p_strName)
        {
            m_strName = p_strName ?? "";
        }

        public string Name
        {
            get { return m_strName; }
        }

        public override string ToString()
        {
            return m_strName;
        }
    }
}
