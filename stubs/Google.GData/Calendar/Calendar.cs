// Stand-in for the Google Data API client's Calendar service (Google.GData.Calendar).
// Events posted to .../calendar/feeds/<user|default>/private/full are kept as
// <root>/<domain>/<user>/calendar/<id>.xml with title, content, visibility, when, where, reminders, recurrence.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Google.GData.Client;
using Google.GData.Extensions;

namespace Google.GData.Calendar
{
    #region EventEntry
    public class EventEntry : AtomEntry
    {
        /// <summary>
        /// Only PRIVATE and PUBLIC are defined in this stub, while the library's Visibility also
        /// offers DEFAULT and CONFIDENTIAL; Parse gives null for any other text.
        /// </summary>
        public class Visibility
        {
            public static readonly Visibility PRIVATE = new Visibility("private");
            public static readonly Visibility PUBLIC = new Visibility("public");

            private readonly string m_value;

            private Visibility(string value)
            {
                m_value = value;
            }

            internal string Value { get { return m_value; } }

            internal static Visibility Parse(string value)
            {
                return value == PRIVATE.m_value ? PRIVATE : value == PUBLIC.m_value ? PUBLIC : null;
            }
        }

        private readonly List<When> m_times = new List<When>();
        private readonly List<Where> m_locations = new List<Where>();
        private readonly List<Reminder> m_reminders = new List<Reminder>();

        /// <summary>Null: the calendar's default.</summary>
        public Visibility EventVisibility { get; set; }

        public List<When> Times { get { return m_times; } }

        public List<Where> Locations { get { return m_locations; } }

        public List<Reminder> Reminders { get { return m_reminders; } }

        public Recurrence Recurrence { get; set; }

        #region kept as XML
        internal override string Kind { get { return "calendar"; } }

        internal override string IdUri(Account owner, string id)
        {
            return "http://www.google.com/calendar/feeds/" + Uri.EscapeDataString(owner.Address) + "/private/full/" + id;
        }

        internal override XElement ToXml()
        {
            XElement element = new XElement("event");
            element.Add(new XElement("title", Title.Text ?? ""));
            AddText(element, "content", Content.Content);
            if (EventVisibility != null)
            {
                element.Add(new XElement("visibility", EventVisibility.Value));
            }
            foreach (When when in m_times)
            {
                element.Add(when.ToXml());
            }
            foreach (Where where in m_locations)
            {
                element.Add(new XElement("where", where.ValueString ?? ""));
            }
            foreach (Reminder reminder in m_reminders)
            {
                element.Add(reminder.ToXml());
            }
            if (Recurrence != null)
            {
                element.Add(new XElement("recurrence", Recurrence.Value ?? ""));
            }
            return element;
        }

        internal override void ReadXml(XElement element)
        {
            Title.Text = Text(element, "title") ?? "";
            Content.Content = Text(element, "content");
            EventVisibility = Visibility.Parse(Text(element, "visibility"));
            foreach (XElement child in element.Elements("when"))
            {
                m_times.Add(When.FromXml(child));
            }
            foreach (XElement child in element.Elements("where"))
            {
                Where where = new Where();
                where.ValueString = child.Value;
                m_locations.Add(where);
            }
            foreach (XElement child in element.Elements("reminder"))
            {
                m_reminders.Add(Reminder.FromXml(child));
            }
            if (element.Element("recurrence") != null)
            {
                Recurrence = new Recurrence();
                Recurrence.Value = element.Element("recurrence").Value;
            }
        }
        #endregion
    }
    #endregion

    #region feed, query and service
    public class EventFeed : AtomFeed
    {
    }

    public class EventQuery : FeedQuery
    {
        /// <summary>A calendar feed, e.g. http://www.google.com/calendar/feeds/default/private/full.</summary>
        public EventQuery(string feedUri)
            : base(feedUri)
        {
        }
    }

    public class CalendarService : Service
    {
        public CalendarService(string applicationName)
            : base(applicationName)
        {
        }

        /// <summary>All events of the feed, in the order they were kept.</summary>
        public EventFeed Query(EventQuery query)
        {
            EventFeed feed = new EventFeed();
            // Reads every kept event of the feed's folder. The library sends the query to the
            // server and answers one page of at most NumberToRetrieve entries, but this stub
            // ignores NumberToRetrieve and answers all of them.
            feed.Entries.AddRange(ReadFeed<EventEntry>(query.Address));
            return feed;
        }
    }
    #endregion
}
