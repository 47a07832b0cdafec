// Stand-in for the Google Data API client's GData extension elements (Google.GData.Extensions):
// the contact fields (name, e-mail, phone, postal address, organization, group membership) and the
// calendar fields (when, where, reminder, recurrence), each written to and read from plain XML.
using System;
using System.Globalization;
using System.Xml.Linq;
using Google.GData.Client;

namespace Google.GData.Extensions
{
    #region ContactsRelationships
    public static class ContactsRelationships
    {
        public const string IsHome = "http://schemas.google.com/g/2005#home";
        public const string IsWork = "http://schemas.google.com/g/2005#work";
        public const string IsOther = "http://schemas.google.com/g/2005#other";
        public const string IsMobile = "http://schemas.google.com/g/2005#mobile";
        public const string IsPager = "http://schemas.google.com/g/2005#pager";
        public const string IsFax = "http://schemas.google.com/g/2005#fax";
        public const string IsHomeFax = "http://schemas.google.com/g/2005#home_fax";
        public const string IsWorkFax = "http://schemas.google.com/g/2005#work_fax";
    }
    #endregion

    #region contact fields
    public class Name
    {
        public string GivenName { get; set; }
        public string FamilyName { get; set; }
        public string FullName { get; set; }

        internal XElement ToXml()
        {
            XElement element = new XElement("name");
            AtomEntry.AddText(element, "fullName", FullName);
            AtomEntry.AddText(element, "givenName", GivenName);
            AtomEntry.AddText(element, "familyName", FamilyName);
            return element;
        }

        internal static Name FromXml(XElement element)
        {
            Name name = new Name();
            name.FullName = AtomEntry.Text(element, "fullName");
            name.GivenName = AtomEntry.Text(element, "givenName");
            name.FamilyName = AtomEntry.Text(element, "familyName");
            return name;
        }
    }

    public class EMail
    {
        public EMail(string address)
        {
            Address = address;
        }

        public string Address { get; set; }
        public bool Primary { get; set; }
        public string Rel { get; set; }

        internal XElement ToXml()
        {
            XElement element = new XElement("email");
            AtomEntry.AddAttribute(element, "address", Address);
            AtomEntry.AddAttribute(element, "rel", Rel);
            element.SetAttributeValue("primary", Primary ? "true" : "false");
            return element;
        }

        internal static EMail FromXml(XElement element)
        {
            EMail email = new EMail(AtomEntry.Attribute(element, "address"));
            email.Rel = AtomEntry.Attribute(element, "rel");
            email.Primary = AtomEntry.Attribute(element, "primary") == "true";
            return email;
        }
    }

    public class PhoneNumber
    {
        public PhoneNumber(string value)
        {
            Value = value;
        }

        public string Value { get; set; }
        public bool Primary { get; set; }
        public string Rel { get; set; }

        internal XElement ToXml()
        {
            XElement element = new XElement("phoneNumber", Value ?? "");
            AtomEntry.AddAttribute(element, "rel", Rel);
            element.SetAttributeValue("primary", Primary ? "true" : "false");
            return element;
        }

        internal static PhoneNumber FromXml(XElement element)
        {
            PhoneNumber phone = new PhoneNumber(element.Value);
            phone.Rel = AtomEntry.Attribute(element, "rel");
            phone.Primary = AtomEntry.Attribute(element, "primary") == "true";
            return phone;
        }
    }

    public class StructuredPostalAddress
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string Postcode { get; set; }
        public string Country { get; set; }
        public bool Primary { get; set; }
        public string Rel { get; set; }

        internal XElement ToXml()
        {
            XElement element = new XElement("structuredPostalAddress");
            AtomEntry.AddAttribute(element, "rel", Rel);
            element.SetAttributeValue("primary", Primary ? "true" : "false");
            AtomEntry.AddText(element, "street", Street);
            AtomEntry.AddText(element, "city", City);
            AtomEntry.AddText(element, "region", Region);
            AtomEntry.AddText(element, "postcode", Postcode);
            AtomEntry.AddText(element, "country", Country);
            return element;
        }

        internal static StructuredPostalAddress FromXml(XElement element)
        {
            StructuredPostalAddress address = new StructuredPostalAddress();
            address.Rel = AtomEntry.Attribute(element, "rel");
            address.Primary = AtomEntry.Attribute(element, "primary") == "true";
            address.Street = AtomEntry.Text(element, "street");
            address.City = AtomEntry.Text(element, "city");
            address.Region = AtomEntry.Text(element, "region");
            address.Postcode = AtomEntry.Text(element, "postcode");
            address.Country = AtomEntry.Text(element, "country");
            return address;
        }
    }

    public class Organization
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public bool Primary { get; set; }
        public string Rel { get; set; }

        internal XElement ToXml()
        {
            XElement element = new XElement("organization");
            AtomEntry.AddAttribute(element, "rel", Rel);
            element.SetAttributeValue("primary", Primary ? "true" : "false");
            AtomEntry.AddText(element, "name", Name);
            AtomEntry.AddText(element, "title", Title);
            return element;
        }

        internal static Organization FromXml(XElement element)
        {
            Organization organization = new Organization();
            organization.Rel = AtomEntry.Attribute(element, "rel");
            organization.Primary = AtomEntry.Attribute(element, "primary") == "true";
            organization.Name = AtomEntry.Text(element, "name");
            organization.Title = AtomEntry.Text(element, "title");
            return organization;
        }
    }

    /// <summary>Membership of a contact in a group; HRef is the group's id URI.</summary>
    public class GroupMembership
    {
        public string HRef { get; set; }

        internal XElement ToXml()
        {
            XElement element = new XElement("groupMembership");
            element.SetAttributeValue("href", HRef ?? "");
            // the group's file base name, the last segment of its id URI
            string href = (HRef ?? "").TrimEnd('/');
            element.SetAttributeValue("group", href.Substring(href.LastIndexOf('/') + 1));
            return element;
        }

        internal static GroupMembership FromXml(XElement element)
        {
            GroupMembership membership = new GroupMembership();
            membership.HRef = AtomEntry.Attribute(element, "href");
            return membership;
        }
    }
    #endregion

    #region calendar fields
    public class When
    {
        private const string m_strDay = "yyyy-MM-dd";

        public When(DateTime start, DateTime end, bool allDay)
        {
            StartTime = start;
            EndTime = end;
            AllDay = allDay;
        }

        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public bool AllDay { get; set; }

        internal XElement ToXml()
        {
            XElement element = new XElement("when");
            element.SetAttributeValue("startTime", Format(StartTime));
            element.SetAttributeValue("endTime", Format(EndTime));
            element.SetAttributeValue("allDay", AllDay ? "true" : "false");
            return element;
        }

        internal static When FromXml(XElement element)
        {
            return new When(Parse(AtomEntry.Attribute(element, "startTime")),
                            Parse(AtomEntry.Attribute(element, "endTime")),
                            AtomEntry.Attribute(element, "allDay") == "true");
        }

        /// <summary>ISO 8601, "Z" for UTC times.</summary>
        private string Format(DateTime time)
        {
            string text = time.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
            return time.Kind == DateTimeKind.Utc ? text + "Z" : text;
        }

        private static DateTime Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return DateTime.MinValue;
            }
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }
    }

    /// <summary>
    /// This stub keeps only ValueString, while the library's Where also carries Rel and Label.
    /// </summary>
    public class Where
    {
        public string ValueString { get; set; }
    }

    public class Reminder
    {
        /// <summary>
        /// This stub's enum has no email, all or none members, all of which the library's
        /// Reminder.ReminderMethod offers.
        /// </summary>
        public enum ReminderMethod
        {
            unspecified,
            alert,
            sms
        }

        /// <summary>
        /// This stub keeps the reminder offset only in minutes, while the library's Reminder also
        /// has Days, Hours and AbsoluteTime.
        /// </summary>
        public int Minutes { get; set; }
        public ReminderMethod Method { get; set; }

        internal XElement ToXml()
        {
            XElement element = new XElement("reminder");
            element.SetAttributeValue("minutes", Minutes);
            element.SetAttributeValue("method", Method.ToString());
            return element;
        }

        internal static Reminder FromXml(XElement element)
        {
            Reminder reminder = new Reminder();
            int minutes;
            int.TryParse(AtomEntry.Attribute(element, "minutes"), out minutes);
            reminder.Minutes = minutes;
            ReminderMethod method;
            if (Enum.TryParse(AtomEntry.Attribute(element, "method"), out method))
            {
                reminder.Method = method;
            }
            return reminder;
        }
    }

    /// <summary>An iCalendar recurrence (DTSTART/DTEND/RRULE lines) as the caller gives it.</summary>
    public class Recurrence
    {
        public string Value { get; set; }
    }
    #endregion
}
