// Stand-in for Redemption (Outlook MAPI COM): appointments of a ".pst" store written as plain XML, and their
// recurrence. <appointment> holds one child element per property (<Start>, <End>, <Location> ...) and, when
// it repeats, a <recurrence> element whose children are named like the pattern's members.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml.Linq;

namespace Redemption
{
    /// <summary>The recurrence types (the values Outlook gives them).</summary>
    public enum rdoRecurrenceType
    {
        olRecursDaily = 0,
        olRecursWeekly = 1,
        olRecursMonthly = 2,
        olRecursMonthNth = 3,
        olRecursYearly = 5,
        olRecursYearNth = 6
    }

    /// <summary>An &lt;appointment&gt;.</summary>
    public class RDOAppointmentItem : RDOMail
    {
        /// <summary>The named property that holds the date of a series' last instance.</summary>
        private const string LAST_INSTANCE_FIELD = "http://schemas.microsoft.com/mapi/id/{00062002-0000-0000-C000-000000000046}/82360040";

        internal RDOAppointmentItem(XElement p_objElement, string p_strEntryKey)
            : base(p_objElement, p_strEntryKey, "IPM.Appointment")
        {
        }

        #region Properties
        public DateTime Start
        {
            get { return PstXml.Date(m_objElement, "Start"); }
        }

        public DateTime End
        {
            get { return PstXml.Date(m_objElement, "End"); }
        }

        /// <summary>The end as seen in the end's time zone: the same as <see cref="End"/> here.</summary>
        public DateTime EndInEndTimeZone
        {
            get { return End; }
        }

        /// <summary>Minutes from Start to End.</summary>
        public int Duration
        {
            get { return (int)(End - Start).TotalMinutes; }
        }

        public bool AllDayEvent
        {
            get { return PstXml.Flag(m_objElement, "AllDayEvent"); }
        }

        public string Location
        {
            get { return PstXml.Text(m_objElement, "Location"); }
        }

        public string Organizer
        {
            get { return PstXml.Text(m_objElement, "Organizer"); }
        }

        /// <summary>&lt;SenderName&gt;, else the organizer.</summary>
        public RDOAddressEntry Sender
        {
            get { return new RDOAddressEntry(PstXml.Has(m_objElement, "SenderName") ? SenderName : Organizer); }
        }

        public string RequiredAttendees
        {
            get { return PstXml.Text(m_objElement, "RequiredAttendees"); }
        }

        public string OptionalAttendees
        {
            get { return PstXml.Text(m_objElement, "OptionalAttendees"); }
        }

        public string Resources
        {
            get { return PstXml.Text(m_objElement, "Resources"); }
        }

        /// <summary>0 normal, 1 personal, 2 private, 3 confidential.</summary>
        public int Sensitivity
        {
            get { return PstXml.Number(m_objElement, "Sensitivity", 0); }
        }

        public bool ReminderSet
        {
            get { return PstXml.Flag(m_objElement, "ReminderSet"); }
        }

        public int ReminderMinutesBeforeStart
        {
            get { return PstXml.Number(m_objElement, "ReminderMinutesBeforeStart", 15); }
        }

        /// <summary>Start less the reminder's minutes.</summary>
        public DateTime ReminderTime
        {
            get { return Start.AddMinutes(-ReminderMinutesBeforeStart); }
        }

        /// <summary>&lt;StartTimeZone&gt;, else this machine's time zone.</summary>
        public RDOTimeZone StartTimeZone
        {
            get { return new RDOTimeZone(PstXml.Text(m_objElement, "StartTimeZone")); }
        }

        /// <summary>&lt;EndTimeZone&gt;, else this machine's time zone.</summary>
        public RDOTimeZone EndTimeZone
        {
            get { return new RDOTimeZone(PstXml.Text(m_objElement, "EndTimeZone")); }
        }

        /// <summary>True when the appointment has a &lt;recurrence&gt; element.</summary>
        public bool IsRecurring
        {
            get { return m_objElement.Element("recurrence") != null; }
        }

        /// <summary>Named properties; a recurring appointment has the date of its last instance.</summary>
        public RDOFields Fields
        {
            get
            {
                Dictionary<string, object> values = new Dictionary<string, object>();
                if (IsRecurring)
                    values[LAST_INSTANCE_FIELD] = GetRecurrencePattern().LastInstanceDate;
                return new RDOFields(values);
            }
        }
        #endregion

        public RDORecurrencePattern GetRecurrencePattern()
        {
            XElement recurrence = m_objElement.Element("recurrence");
            if (recurrence == null)
                throw new InvalidOperationException("The appointment '" + Subject + "' does not recur.");
            return new RDORecurrencePattern(recurrence, Start, End);
        }
    }

    /// <summary>
    /// A &lt;recurrence&gt;: RecurrenceType (a name of <see cref="rdoRecurrenceType"/>), Interval (days, weeks,
    /// months or years; 1), DayOfWeekMask (Sunday 1, Monday 2, Tuesday 4 ... Saturday 64; the start's day),
    /// DayOfMonth (the start's day), Instance (1-4, 5 = last; the start's week of the month),
    /// PatternStartDate (the start's date), and PatternEndDate and/or Occurrences (neither: no end).
    /// The month of a yearly series is the start's month.
    /// </summary>
    public class RDORecurrencePattern
    {
        /// <summary>The PatternEndDate of a series without end.</summary>
        internal static readonly DateTime NoEndDate = new DateTime(4500, 12, 31);
        private const int MAX_DAYS = 366 * 100;

        #region Fields
        private readonly rdoRecurrenceType m_enType;
        private readonly int m_iInterval;
        private readonly int m_iDayOfWeekMask;
        private readonly int m_iDayOfMonth;
        private readonly int m_iInstance;
        private readonly int m_iMonthOfYear;
        private readonly DateTime m_dtPatternStartDate;
        private readonly DateTime m_dtPatternEndDate;
        private readonly DateTime m_dtStartTime;
        private readonly DateTime m_dtEndTime;
        private readonly DateTime m_dtLastInstance;
        private readonly int m_iOccurrences;
        #endregion

        internal RDORecurrencePattern(XElement p_objElement, DateTime p_dtStart, DateTime p_dtEnd)
        {
            string type = PstXml.Text(p_objElement, "RecurrenceType").Trim();
            m_enType = (rdoRecurrenceType)Enum.Parse(typeof(rdoRecurrenceType), type.Length == 0 ? "olRecursDaily" : type, true);
            m_iInterval = Math.Max(1, PstXml.Number(p_objElement, "Interval", 1));
            m_iDayOfWeekMask = PstXml.Number(p_objElement, "DayOfWeekMask", dayBit(p_dtStart.DayOfWeek));
            m_iDayOfMonth = PstXml.Number(p_objElement, "DayOfMonth", p_dtStart.Day);
            m_iInstance = PstXml.Number(p_objElement, "Instance", (p_dtStart.Day - 1) / 7 + 1);
            m_iMonthOfYear = p_dtStart.Month;
            m_dtPatternStartDate = PstXml.Has(p_objElement, "PatternStartDate") ? PstXml.Date(p_objElement, "PatternStartDate").Date : p_dtStart.Date;
            m_dtStartTime = m_dtPatternStartDate + p_dtStart.TimeOfDay;
            m_dtEndTime = m_dtStartTime + (p_dtEnd - p_dtStart);

            bool hasEnd = PstXml.Has(p_objElement, "PatternEndDate");
            bool hasCount = PstXml.Has(p_objElement, "Occurrences");
            if (!hasEnd && !hasCount)
            {
                m_dtPatternEndDate = NoEndDate;
                m_dtLastInstance = NoEndDate;
                m_iOccurrences = 0;
                return;
            }
            DateTime limit = hasEnd ? PstXml.Date(p_objElement, "PatternEndDate").Date : DateTime.MaxValue;
            int wanted = hasCount ? PstXml.Number(p_objElement, "Occurrences", 0) : Int32.MaxValue;
            int count = 0;
            DateTime last = m_dtPatternStartDate;
            for (int i = 0; i < MAX_DAYS && count < wanted; i++)
            {
                DateTime day = m_dtPatternStartDate.AddDays(i);
                if (day > limit)
                    break;
                if (occursOn(day))
                {
                    count++;
                    last = day;
                }
            }
            m_dtLastInstance = last;
            m_dtPatternEndDate = hasEnd ? limit : last;
            m_iOccurrences = hasCount ? wanted : count;
        }

        #region Properties
        public rdoRecurrenceType RecurrenceType
        {
            get { return m_enType; }
        }

        public int Interval
        {
            get { return m_iInterval; }
        }

        public int DayOfWeekMask
        {
            get { return m_iDayOfWeekMask; }
        }

        public int DayOfMonth
        {
            get { return m_iDayOfMonth; }
        }

        public int Instance
        {
            get { return m_iInstance; }
        }

        public DateTime PatternStartDate
        {
            get { return m_dtPatternStartDate; }
        }

        public DateTime PatternEndDate
        {
            get { return m_dtPatternEndDate; }
        }

        /// <summary>Date and time at which the first instance starts.</summary>
        public DateTime StartTime
        {
            get { return m_dtStartTime; }
        }

        /// <summary>Date and time at which the first instance ends.</summary>
        public DateTime EndTime
        {
            get { return m_dtEndTime; }
        }

        /// <summary>The number of instances; 0 for a series without end.</summary>
        public int Occurrences
        {
            get { return m_iOccurrences; }
        }

        /// <summary>The pattern in words, e.g. "Occurs every 1 week(s) on Tuesday effective 2012-03-06 until 2012-05-29 from 09:00 to 10:00".</summary>
        public string Description
        {
            get
            {
                CultureInfo invariant = CultureInfo.InvariantCulture;
                string month = invariant.DateTimeFormat.GetMonthName(m_iMonthOfYear);
                string nth = m_iInstance >= 5 ? "last" : new string[] { "", "first", "second", "third", "fourth" }[Math.Max(1, m_iInstance)];
                StringBuilder text = new StringBuilder("Occurs ");
                switch (m_enType)
                {
                    case rdoRecurrenceType.olRecursDaily: text.Append("every " + m_iInterval + " day(s)"); break;
                    case rdoRecurrenceType.olRecursWeekly: text.Append("every " + m_iInterval + " week(s) on " + dayNames()); break;
                    case rdoRecurrenceType.olRecursMonthly: text.Append("on day " + m_iDayOfMonth + " of every " + m_iInterval + " month(s)"); break;
                    case rdoRecurrenceType.olRecursMonthNth: text.Append("on the " + nth + " " + dayNames() + " of every " + m_iInterval + " month(s)"); break;
                    case rdoRecurrenceType.olRecursYearly: text.Append("every " + m_iInterval + " year(s) on " + month + " " + m_iDayOfMonth); break;
                    case rdoRecurrenceType.olRecursYearNth: text.Append("on the " + nth + " " + dayNames() + " of " + month + " every " + m_iInterval + " year(s)"); break;
                }
                text.Append(" effective " + m_dtPatternStartDate.ToString("yyyy-MM-dd", invariant));
                if (m_dtPatternEndDate != NoEndDate)
                    text.Append(" until " + m_dtPatternEndDate.ToString("yyyy-MM-dd", invariant));
                text.Append(" from " + m_dtStartTime.ToString("HH:mm", invariant) + " to " + m_dtEndTime.ToString("HH:mm", invariant));
                return text.ToString();
            }
        }

        /// <summary>The date of the last instance (the pattern's end date for a series without end).</summary>
        internal DateTime LastInstanceDate
        {
            get { return m_dtLastInstance; }
        }
        #endregion

        #region Pattern
        private bool occursOn(DateTime p_dtDay)
        {
            int months = (p_dtDay.Year - m_dtPatternStartDate.Year) * 12 + p_dtDay.Month - m_dtPatternStartDate.Month;
            switch (m_enType)
            {
                case rdoRecurrenceType.olRecursDaily:
                    return (p_dtDay - m_dtPatternStartDate).Days % m_iInterval == 0;
                case rdoRecurrenceType.olRecursWeekly:
                    DateTime firstWeek = m_dtPatternStartDate.AddDays(-(int)m_dtPatternStartDate.DayOfWeek);
                    return (m_iDayOfWeekMask & dayBit(p_dtDay.DayOfWeek)) != 0 && ((p_dtDay - firstWeek).Days / 7) % m_iInterval == 0;
                case rdoRecurrenceType.olRecursMonthly:
                    return months % m_iInterval == 0 && isDayOfMonth(p_dtDay);
                case rdoRecurrenceType.olRecursMonthNth:
                    return months % m_iInterval == 0 && isNthDay(p_dtDay);
                case rdoRecurrenceType.olRecursYearly:
                    return p_dtDay.Month == m_iMonthOfYear && (months / 12) % m_iInterval == 0 && isDayOfMonth(p_dtDay);
                case rdoRecurrenceType.olRecursYearNth:
                    return p_dtDay.Month == m_iMonthOfYear && (months / 12) % m_iInterval == 0 && isNthDay(p_dtDay);
                default:
                    return false;
            }
        }

        /// <summary>The pattern's day of the month, or the month's last day when the month is shorter.</summary>
        private bool isDayOfMonth(DateTime p_dtDay)
        {
            return p_dtDay.Day == Math.Min(m_iDayOfMonth, DateTime.DaysInMonth(p_dtDay.Year, p_dtDay.Month));
        }

        /// <summary>A day of the mask that is the Instance-th of its kind in the month (5: the last).</summary>
        private bool isNthDay(DateTime p_dtDay)
        {
            if ((m_iDayOfWeekMask & dayBit(p_dtDay.DayOfWeek)) == 0)
                return false;
            if (m_iInstance >= 5)
                return p_dtDay.AddDays(7).Month != p_dtDay.Month;
            return (p_dtDay.Day - 1) / 7 + 1 == m_iInstance;
        }

        private string dayNames()
        {
            List<string> names = new List<string>();
            for (int day = 0; day < 7; day++)
            {
                if ((m_iDayOfWeekMask & (1 << day)) != 0)
                    names.Add(((DayOfWeek)day).ToString());
            }
            return String.Join(", ", names.ToArray());
        }

        private static int dayBit(DayOfWeek p_enDay)
        {
            return 1 << (int)p_enDay;
        }
        #endregion
    }

    /// <summary>A time zone by name; ToString gives the name.</summary>
    public class RDOTimeZone
    {
        private readonly string m_strName;

        internal RDOTimeZone(string p_strName)
        {
            m_strName = String.IsNullOrEmpty(p_strName) ? TimeZoneInfo.Local.Id : p_strName;
        }

        public override string ToString()
        {
            return m_strName;
        }
    }

    /// <summary>Named properties of an item by their schema name; null for one the item does not have.</summary>
    public class RDOFields
    {
        private readonly Dictionary<string, object> m_dicValues;

        internal RDOFields(Dictionary<string, object> p_dicValues)
        {
            m_dicValues = p_dicValues;
        }

        public object this[string p_strName]
        {
            get
            {
                object value;
                return m_dicValues.TryGetValue(p_strName, out value) ? value : null;
            }
        }
    }
}
