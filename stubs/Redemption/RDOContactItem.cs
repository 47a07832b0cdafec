// Stand-in for Redemption (Outlook MAPI COM): contacts and distribution lists of a ".pst" store written as
// plain XML. <contact> holds one child element per property (<FullName>, <Email1Address> ...);
// <distList> holds <DLName> and <member name=".."/> elements.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Redemption
{
    /// <summary>A &lt;contact&gt;: every string property is the text of the element of its name ("" when absent).</summary>
    public class RDOContactItem : RDOMail
    {
        internal RDOContactItem(XElement p_objElement, string p_strEntryKey)
            : base(p_objElement, p_strEntryKey, "IPM.Contact")
        {
        }

        /// <summary>&lt;FullName&gt;, or else first, middle and last name joined.</summary>
        public string FullName
        {
            get
            {
                if (PstXml.Has(m_objElement, "FullName"))
                    return PstXml.Text(m_objElement, "FullName");
                List<string> parts = new List<string>();
                foreach (string part in new string[] { FirstName, MiddleName, LastName })
                {
                    if (part.Trim().Length > 0)
                        parts.Add(part.Trim());
                }
                return String.Join(" ", parts.ToArray());
            }
        }

        /// <summary>DateTime.MinValue when absent.</summary>
        public DateTime Birthday
        {
            // An unset birthday comes back as DateTime.MinValue in this stub, unlike Outlook and
            // Redemption, which give 1 January 4501 for an empty date.
            get { return PstXml.Date(m_objElement, "Birthday"); }
        }

        /// <summary>DateTime.MinValue when absent.</summary>
        public DateTime Anniversary
        {
            // Likewise, an unset anniversary gives DateTime.MinValue here rather than the 1
            // January 4501 that Outlook uses for no date.
            get { return PstXml.Date(m_objElement, "Anniversary"); }
        }

        public string FirstName
        {
            get { return PstXml.Text(m_objElement, "FirstName"); }
        }

        public string MiddleName
        {
            get { return PstXml.Text(m_objElement, "MiddleName"); }
        }

        public string LastName
        {
            get { return PstXml.Text(m_objElement, "LastName"); }
        }

        public string NickName
        {
            get { return PstXml.Text(m_objElement, "NickName"); }
        }

        public string Email1Address
        {
            get { return PstXml.Text(m_objElement, "Email1Address"); }
        }

        public string Email1DisplayName
        {
            get { return PstXml.Text(m_objElement, "Email1DisplayName"); }
        }

        public string Email2Address
        {
            get { return PstXml.Text(m_objElement, "Email2Address"); }
        }

        public string Email3Address
        {
            get { return PstXml.Text(m_objElement, "Email3Address"); }
        }

        public string CompanyName
        {
            get { return PstXml.Text(m_objElement, "CompanyName"); }
        }

        public string Department
        {
            get { return PstXml.Text(m_objElement, "Department"); }
        }

        public string JobTitle
        {
            get { return PstXml.Text(m_objElement, "JobTitle"); }
        }

        public string ManagerName
        {
            get { return PstXml.Text(m_objElement, "ManagerName"); }
        }

        public string AssistantName
        {
            get { return PstXml.Text(m_objElement, "AssistantName"); }
        }

        public string OfficeLocation
        {
            get { return PstXml.Text(m_objElement, "OfficeLocation"); }
        }

        public string BusinessAddress
        {
            get { return PstXml.Text(m_objElement, "BusinessAddress"); }
        }

        public string BusinessAddressStreet
        {
            get { return PstXml.Text(m_objElement, "BusinessAddressStreet"); }
        }

        public string BusinessAddressCity
        {
            get { return PstXml.Text(m_objElement, "BusinessAddressCity"); }
        }

        public string BusinessAddressState
        {
            get { return PstXml.Text(m_objElement, "BusinessAddressState"); }
        }

        public string BusinessAddressPostalCode
        {
            get { return PstXml.Text(m_objElement, "BusinessAddressPostalCode"); }
        }

        public string BusinessAddressCountry
        {
            get { return PstXml.Text(m_objElement, "BusinessAddressCountry"); }
        }

        public string HomeAddress
        {
            get { return PstXml.Text(m_objElement, "HomeAddress"); }
        }

        public string HomeAddressStreet
        {
            get { return PstXml.Text(m_objElement, "HomeAddressStreet"); }
        }

        public string HomeAddressCity
        {
            get { return PstXml.Text(m_objElement, "HomeAddressCity"); }
        }

        public string HomeAddressState
        {
            get { return PstXml.Text(m_objElement, "HomeAddressState"); }
        }

        public string HomeAddressPostalCode
        {
            get { return PstXml.Text(m_objElement, "HomeAddressPostalCode"); }
        }

        public string HomeAddressCountry
        {
            get { return PstXml.Text(m_objElement, "HomeAddressCountry"); }
        }

        public string OtherAddress
        {
            get { return PstXml.Text(m_objElement, "OtherAddress"); }
        }

        public string OtherAddressStreet
        {
            get { return PstXml.Text(m_objElement, "OtherAddressStreet"); }
        }

        public string OtherAddressCity
        {
            get { return PstXml.Text(m_objElement, "OtherAddressCity"); }
        }

        public string OtherAddressState
        {
            get { return PstXml.Text(m_objElement, "OtherAddressState"); }
        }

        public string OtherAddressPostalCode
        {
            get { return PstXml.Text(m_objElement, "OtherAddressPostalCode"); }
        }

        public string OtherAddressCountry
        {
            get { return PstXml.Text(m_objElement, "OtherAddressCountry"); }
        }

        public string MailingAddress
        {
            get { return PstXml.Text(m_objElement, "MailingAddress"); }
        }

        public string PrimaryTelephoneNumber
        {
            get { return PstXml.Text(m_objElement, "PrimaryTelephoneNumber"); }
        }

        public string BusinessTelephoneNumber
        {
            get { return PstXml.Text(m_objElement, "BusinessTelephoneNumber"); }
        }

        public string Business2TelephoneNumber
        {
            get { return PstXml.Text(m_objElement, "Business2TelephoneNumber"); }
        }

        public string HomeTelephoneNumber
        {
            get { return PstXml.Text(m_objElement, "HomeTelephoneNumber"); }
        }

        public string Home2TelephoneNumber
        {
            get { return PstXml.Text(m_objElement, "Home2TelephoneNumber"); }
        }

        public string MobileTelephoneNumber
        {
            get { return PstXml.Text(m_objElement, "MobileTelephoneNumber"); }
        }

        public string AssistantTelephoneNumber
        {
            get { return PstXml.Text(m_objElement, "AssistantTelephoneNumber"); }
        }

        public string OtherTelephoneNumber
        {
            get { return PstXml.Text(m_objElement, "OtherTelephoneNumber"); }
        }

        public string PagerNumber
        {
            get { return PstXml.Text(m_objElement, "PagerNumber"); }
        }

        public string ISDNNumber
        {
            get { return PstXml.Text(m_objElement, "ISDNNumber"); }
        }

        public string BusinessFaxNumber
        {
            get { return PstXml.Text(m_objElement, "BusinessFaxNumber"); }
        }

        public string HomeFaxNumber
        {
            get { return PstXml.Text(m_objElement, "HomeFaxNumber"); }
        }

        public string OtherFaxNumber
        {
            get { return PstXml.Text(m_objElement, "OtherFaxNumber"); }
        }

        public string InternetFreeBusyAddress
        {
            get { return PstXml.Text(m_objElement, "InternetFreeBusyAddress"); }
        }

        public string PersonalHomePage
        {
            get { return PstXml.Text(m_objElement, "PersonalHomePage"); }
        }

        public string WebPage
        {
            get { return PstXml.Text(m_objElement, "WebPage"); }
        }

        public string Spouse
        {
            get { return PstXml.Text(m_objElement, "Spouse"); }
        }

        public string Children
        {
            get { return PstXml.Text(m_objElement, "Children"); }
        }

        public string Language
        {
            get { return PstXml.Text(m_objElement, "Language"); }
        }
    }

    /// <summary>A &lt;distList&gt;: its name and members.</summary>
    public class RDODistListItem : RDOMail
    {
        private readonly RDOAddressEntries m_objMembers;

        internal RDODistListItem(XElement p_objElement, string p_strEntryKey)
            : base(p_objElement, p_strEntryKey, "IPM.DistList")
        {
            List<RDOAddressEntry> members = new List<RDOAddressEntry>();
            foreach (XElement member in p_objElement.Elements("member"))
                members.Add(new RDOAddressEntry((string)member.Attribute("name")));
            m_objMembers = new RDOAddressEntries(members);
        }

        public string DLName
        {
            get { return PstXml.Text(m_objElement, "DLName"); }
        }

        public int MemberCount
        {
            get { return m_objMembers.Count; }
        }

        public RDOAddressEntries Members
        {
            get { return m_objMembers; }
        }
    }

    /// <summary>The members of a distribution list: a 1-based indexer.</summary>
    public class RDOAddressEntries
    {
        private readonly List<RDOAddressEntry> m_lstEntries;

        internal RDOAddressEntries(List<RDOAddressEntry> p_lstEntries)
        {
            m_lstEntries = p_lstEntries;
        }

        /// <summary>
        /// Count is internal in this stub, so callers outside the assembly get the number of
        /// members only through MemberCount, whereas Redemption's collection exposes Count
        /// publicly.
        /// </summary>
        internal int Count
        {
            get { return m_lstEntries.Count; }
        }

        public RDOAddressEntry this[int p_iIndex]
        {
            get { return m_lstEntries[p_iIndex - 1]; }
        }
    }
}
