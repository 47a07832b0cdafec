/*
 * Turns one calendar row into a Google Calendar event entry and inserts it into the user's
 * private/full feed through the GData CalendarService. The global
 * FilterUsrCntrl.m_strOptionSelected chooses the source row. "NsfToGoogleApps" reads the row given
 * to the constructor, "OutlookToGoogleApps" reads mostly the static NsfToEml.objCalenderRow, and
 * any other value does nothing. Recurring rows get their recurrence text from CalendarCreater and
 * are inserted by CreateRecuranceItem; single rows get a When span built here.
 * CreateNonRecurranceItem builds a single entry from start and end dates supplied by the caller,
 * and SetAlarm adds a reminder taken from the constructor's row. Every method catches and logs its
 * own exceptions, so no failure reaches the caller.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Data;
using Google.GData.Calendar;
using Google.GData.Client;
using Google.GData.Extensions;
using Google.GData.Contacts;
using log4net;

namespace LotusToCloud
{
    class CalendarMigration
    {
        /// <summary>
        /// Row read by the NSF branches, and by SetAlarm and CreateRecuranceItem in every mode. It
        /// is expected to hold columns such as Subject, Body, Location, OrgConfidential, Repeats,
        /// AppointmentType, STARTDATETIME, EndDateTime, AlarmSet, AlarmOffset and AlarmSendTo.
        /// </summary>
        private System.Data.DataRow m_objDataRow;
        /// <summary>
        /// Set by ProcessCalendarMigration from the user name, "@" and ObjectHolder.DomainName.
        /// CreateNonRecurranceItem takes the address as a parameter instead and does not read this
        /// field.
        /// </summary>
        private string m_strUserEmail = null;
        //static log saves log of user
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("CalendarMigration class");

        /// <summary>
        /// Only stores the row and reads no column. A missing or mistyped column therefore shows up
        /// later, as an exception logged by whichever method first reads it.
        /// </summary>
        public CalendarMigration(System.Data.DataRow p_objDataRow)
        {
            m_objDataRow = p_objDataRow;
            
        }
        //Funtion for calendar migration
        public void ProcessCalendarMigration(string p_strUserName, string p_strPassword, Google.GData.Calendar.CalendarService p_objCalendarService)
        {
            // Any failure below, such as casting a DBNull date or a rejected insert, jumps to the
            // catch at the end, is logged, and the event is skipped.
            try
            {
                //If NSF to Google Apps selected then perform migration
                if (FilterUsrCntrl.m_strOptionSelected == "NsfToGoogleApps")
                {
                    // Trim only removes blanks at the ends; inner spaces are stripped later from
                    // the post URL.
                    m_strUserEmail = (p_strUserName + "@" + ObjectHolder.DomainName).Trim();

                    Google.GData.Calendar.EventEntry entry = new Google.GData.Calendar.EventEntry();

                    // "as string" yields null for DBNull or non-string values instead of throwing,
                    // so an empty subject or body does not stop the migration.
                    entry.Title.Text = m_objDataRow["Subject"] as string;
                    entry.Content.Content = m_objDataRow["Body"] as string;

                    // Only a value of exactly "1" marks the event private; any other value, empty
                    // string or DBNull leaves the library's default visibility untouched.
                    string strOrgConfidential = m_objDataRow["OrgConfidential"] as string;
                    if (!string.IsNullOrEmpty(strOrgConfidential))
                    {
                        if (strOrgConfidential == "1")
                        {
                            entry.EventVisibility = Google.GData.Calendar.EventEntry.Visibility.PRIVATE;
                        }
                    }

                    // ToString() turns DBNull into an empty string, so a row without a location
                    // adds no Where element at all.
                    if (!(string.IsNullOrEmpty(m_objDataRow["Location"].ToString())))
                    {
                        if (m_objDataRow["Location"].ToString() != "")
                        {
                            Where loc = new Where();
                            loc.ValueString = m_objDataRow["Location"].ToString();
                            entry.Locations.Add(loc);
                        }
                    }

                    // Events are posted to the user's private/full feed. Trimming and then
                    // removing every space keeps stray blanks out of the Uri; for example a user
                    // name "j doe" ends up as "jdoe@" plus the domain.
                    string strPostUrl = ("http://www.google.com/calendar/feeds/" + m_strUserEmail + "/private/full").Trim();
                    if (strPostUrl.Contains(" "))
                    {
                        strPostUrl = strPostUrl.Replace(" ", "");
                    }
                    Uri postUri = new Uri(strPostUrl);

                    string strRecurData;

                    // Only a Repeats value of "1" takes the recurrence path; every other value,
                    // including DBNull, falls through to the single-event path.
                    if (m_objDataRow["Repeats"].ToString() == "1")
                    {
                        // The all-day flag is handed to GenerateRecurData, which builds the
                        // recurrence text; the When span built in the else branch is not used on
                        // this path.
                        bool bIsAllDay = false;
                        if (m_objDataRow["AppointmentType"].ToString() == "2") // All day event
                        {
                            bIsAllDay = true;
                        }

                        //Call Recurring migration class
                        CalendarCreater objCalendarCreater = new CalendarCreater(m_objDataRow);
                        // A null result means no event is created. An empty string still passes
                        // this check and reaches CreateRecuranceItem, which then inserts the entry
                        // without any recurrence.
                        strRecurData = objCalendarCreater.GenerateRecurData(bIsAllDay, m_objDataRow, p_objCalendarService, m_strUserEmail);
                        if (strRecurData != null)
                        {
                            //Call to create recurring entries
                            CreateRecuranceItem(entry, postUri, strRecurData, p_objCalendarService);
                        }
                        else
                        {
                            //No Calendar Entry
                        }

                    }
                    else
                    {

                        // The (DateTime) cast throws on DBNull and the error is logged by the
                        // outer catch. SpecifyKind only relabels the stored clock time as UTC
                        // without shifting it, so 9:00 stays 9:00.
                        System.DateTime dtStartDate = (DateTime)m_objDataRow["STARTDATETIME"];
                        dtStartDate = DateTime.SpecifyKind(dtStartDate, DateTimeKind.Utc);

                        System.DateTime dtEndDate = (DateTime)m_objDataRow["EndDateTime"];
                        dtEndDate = DateTime.SpecifyKind(dtEndDate, DateTimeKind.Utc);

                        Google.GData.Extensions.When eventTime;

                        //All day type all day event
                        if (m_objDataRow["AppointmentType"].ToString() == "2")
                        {
                            // A multi-day all-day event gets its end pushed one day later, so the
                            // last day is covered. For example, a start on day 1 and an end on day
                            // 3 are sent as day 1 to day 4. A same-day event keeps the end it was
                            // given.
                            if (dtStartDate.Date != dtEndDate.Date)
                            {
                                eventTime = new Google.GData.Extensions.When(dtStartDate, dtEndDate.AddDays(1.0), true);
                            }
                            else                        
                            {
                                eventTime = new Google.GData.Extensions.When(dtStartDate, dtEndDate, true);
                            }
                        }
                        else
                        {
                            // Type "1" is also sent with the all-day flag, but without the extra
                            // day; every other type is sent as a timed event.
                            if (m_objDataRow["AppointmentType"].ToString() == "1")
                            {
                                eventTime = new Google.GData.Extensions.When(dtStartDate, dtEndDate, true);
                            }
                            else
                            {
                                eventTime = new Google.GData.Extensions.When(dtStartDate, dtEndDate, false);
                            }
                        }

                        // The single span is what the service stores as the event's start and end
                        // on this non-recurring path.
                        entry.Times.Add(eventTime);

                        if (m_objDataRow["AlarmSet"].ToString() == "1")
                        {
                            SetAlarm(entry);
                        }


                        if (entry != null)
                        {
                            // The entry returned by Insert is discarded; success is not checked
                            // beyond the absence of an exception.
                            p_objCalendarService.Insert(postUri, entry);
                        }

                    }
                }

                //If User selectd to migrate Outlook pst to Google apps
                else
                {
                    // Same flow as the NSF branch, but the fields come from the static
                    // NsfToEml.objCalenderRow, which must be filled before this call. The Location
                    // value and the first AlarmSet check read the constructor's row.
                    if (FilterUsrCntrl.m_strOptionSelected == "OutlookToGoogleApps")
                    {
                        m_strUserEmail = (p_strUserName + "@" + ObjectHolder.DomainName).Trim();

                        Google.GData.Calendar.EventEntry entry = new Google.GData.Calendar.EventEntry();
                        // ToString() turns DBNull into an empty string here, instead of the null
                        // that "as string" gives in the NSF branch.
                        entry.Title.Text = NsfToEml.objCalenderRow["Subject"].ToString();

                        entry.Content.Content = NsfToEml.objCalenderRow["Body"].ToString();

                        string strOrgConfidential = NsfToEml.objCalenderRow["OrgConfidential"] as string;
                        if (!string.IsNullOrEmpty(strOrgConfidential))
                        {
                            // In this branch a non-empty value other than "1" explicitly sets
                            // PUBLIC, rather than leaving the default.
                            if (strOrgConfidential == "1")
                            {
                                entry.EventVisibility = Google.GData.Calendar.EventEntry.Visibility.PRIVATE;
                            }
                            else
                            {
                                entry.EventVisibility = Google.GData.Calendar.EventEntry.Visibility.PUBLIC;
                            }
                        }

                        if (!(string.IsNullOrEmpty(m_objDataRow["Location"].ToString())))
                        {
                            if (NsfToEml.objCalenderRow["Location"].ToString() != "")
                            {
                                Where loc = new Where();
                                loc.ValueString = m_objDataRow["Location"].ToString();
                                entry.Locations.Add(loc);
                            }
                        }

                        // Runs before the recurrence decision, so the entry already carries this
                        // reminder on both the recurring and the single path.
                        if (m_objDataRow["AlarmSet"].ToString() == "1")
                        {
                            SetAlarm(entry);
                        }


                        string strPostUrl = ("http://www.google.com/calendar/feeds/" + m_strUserEmail + "/private/full").Trim();
                        if (strPostUrl.Contains(" "))
                        {
                            strPostUrl = strPostUrl.Replace(" ", "");
                        }
                        Uri postUri = new Uri(strPostUrl);

                        string strRecurData;

                        if (NsfToEml.objCalenderRow["Repeats"].ToString() == "1")
                        {
                            bool bIsAllDay = false;
                            if (NsfToEml.objCalenderRow["AppointmentType"].ToString() == "2") // All day event
                            {
                                bIsAllDay = true;
                            }

                            //Call Recurring migration class
                            CalendarCreater objCalendarCreater = new CalendarCreater(NsfToEml.objCalenderRow);
                            // The recurrence text is built from the Outlook row, using the all-day
                            // flag read just above.
                            strRecurData = objCalendarCreater.GenerateRecurData(bIsAllDay, NsfToEml.objCalenderRow, p_objCalendarService, m_strUserEmail);
                            if (strRecurData != null)
                            {
                                //Call to create recurring entries
                                CreateRecuranceItem(entry, postUri, strRecurData, p_objCalendarService);
                            }
                            else
                            {
                                //No Calendar Entry
                            }

                        }
                        else
                        {

                            // Outlook rows use the StartDate and EndDate columns rather than
                            // STARTDATETIME and EndDateTime; they are relabelled as UTC in the
                            // same way.
                            System.DateTime dtStartDate = (DateTime)NsfToEml.objCalenderRow["StartDate"];
                            dtStartDate = DateTime.SpecifyKind(dtStartDate, DateTimeKind.Utc);

                            System.DateTime dtEndDate = (DateTime)NsfToEml.objCalenderRow["EndDate"];
                            dtEndDate = DateTime.SpecifyKind(dtEndDate, DateTimeKind.Utc);

                            Google.GData.Extensions.When eventTime;

                            //All day type all day event
                            if (NsfToEml.objCalenderRow["AppointmentType"].ToString() == "2")
                            {
                                // Same rule as the NSF branch: a multi-day all-day event is
                                // extended by one day, and a same-day event is left as it is.
                                if (dtStartDate.Date != dtEndDate.Date)
                                {
                                    eventTime = new Google.GData.Extensions.When(dtStartDate, dtEndDate.AddDays(1.0), true);
                                }
                                else
                                {
                                    eventTime = new Google.GData.Extensions.When(dtStartDate, dtEndDate, true);
                                }
                            }
                            else
                            {
                                if (NsfToEml.objCalenderRow["AppointmentType"].ToString() == "1")
                                {
                                    eventTime = new Google.GData.Extensions.When(dtStartDate, dtEndDate, true);
                                }
                                else
                                {
                                    eventTime = new Google.GData.Extensions.When(dtStartDate, dtEndDate, false);
                                }
                            }

                            entry.Times.Add(eventTime);

                            if (NsfToEml.objCalenderRow["AlarmSet"].ToString() == "1")
                            {
                                SetAlarm(entry);
                            }


                            if (entry != null)
                            {
                                p_objCalendarService.Insert(postUri, entry);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message and the stack trace are logged as two separate entries; the
                // exception is not rethrown, so the caller cannot tell that the event was skipped.
                m_objLogFile.Error("CalendarMigration class -> ProcessCalendarMigration() : " + ex.Message);
                m_objLogFile.Error("CalendarMigration class -> ProcessCalendarMigration() : " + ex.StackTrace);
            }

        }


        //Function to create non recurance items
        public void CreateNonRecurranceItem(System.DateTime p_dtStartDate, System.DateTime p_dtEndDate, Google.GData.Calendar.CalendarService p_objCalendarService, String p_strUserEmail)
        {
            // The outer catch logs any failure, including an IndexOutOfRangeException when the
            // culture's date string lacks the space-separated parts used below.
            try
            {
                if (FilterUsrCntrl.m_strOptionSelected == "NsfToGoogleApps")
                {
                    // Takes the time of day from the row's EndDateTime. With a string such as
                    // "M/D/YYYY 2:30:00 PM", parts [1] and [2] are "2:30:00" and "PM", joined
                    // without a space as "2:30:00PM".
                    string strEndTime = System.Convert.ToDateTime(m_objDataRow["EndDateTime"]).ToString(CalendarCreater.m_objUSCulture).Split(' ')[1]
                                                        + System.Convert.ToDateTime(m_objDataRow["EndDateTime"]).ToString(CalendarCreater.m_objUSCulture).Split(' ')[2];

                    // Keeps only the date part of the caller's end and attaches that time. For
                    // example, an end passed as midnight of a day becomes 2:30 PM of that same
                    // day; the result is parsed back with the same culture.
                    p_dtEndDate = System.Convert.ToDateTime(p_dtEndDate.ToString(CalendarCreater.m_objUSCulture).Split(' ')[0] + " " + strEndTime, CalendarCreater.m_objUSCulture);

                    // The start keeps the caller's full value, time included; both values are
                    // relabelled as UTC without being shifted.
                    p_dtStartDate = DateTime.SpecifyKind(p_dtStartDate, DateTimeKind.Utc);
                    p_dtEndDate = DateTime.SpecifyKind(p_dtEndDate, DateTimeKind.Utc);

                    Google.GData.Calendar.EventEntry entry = new Google.GData.Calendar.EventEntry();
                    entry.Title.Text = m_objDataRow["Subject"] as String;
                    entry.Content.Content = m_objDataRow["Body"] as string;

                    string strOrgConfidential = m_objDataRow["OrgConfidential"] as string;
                    if (!string.IsNullOrEmpty(strOrgConfidential))
                    {
                        if (strOrgConfidential == "1")
                        {
                            entry.EventVisibility = Google.GData.Calendar.EventEntry.Visibility.PRIVATE;
                        }
                    }

                    if (!(string.IsNullOrEmpty(m_objDataRow["Location"].ToString())))
                    {
                        if (m_objDataRow["Location"].ToString() != "")
                        {
                            Where loc = new Where();
                            loc.ValueString = m_objDataRow["Location"].ToString();
                            entry.Locations.Add(loc);
                        }
                    }

                    // Uses the address passed in, so this method does not depend on m_strUserEmail
                    // having been set by an earlier call.
                    string strPostUrl = ("http://www.google.com/calendar/feeds/" + p_strUserEmail + "/private/full").Trim();
                    if (strPostUrl.Contains(" "))
                    {
                        strPostUrl = strPostUrl.Replace(" ", "");
                    }

                    Uri postUri = new Uri(strPostUrl);
                    Google.GData.Extensions.When eventTime;
                    // Same When rules as ProcessCalendarMigration: a multi-day all-day span gets
                    // one extra day, type "1" is all-day without it, and all other types are
                    // timed.
                    if (m_objDataRow["AppointmentType"].ToString() == "2")
                    {
                        if (p_dtStartDate.Date != p_dtEndDate.Date)
                        {
                            eventTime = new Google.GData.Extensions.When(p_dtStartDate, p_dtEndDate.AddDays(1.0), true);
                        }
                        else
                        {
                            eventTime = new Google.GData.Extensions.When(p_dtStartDate, p_dtEndDate, true);
                        }
                    }
                    else
                    {
                        if (m_objDataRow["AppointmentType"].ToString() == "1")
                        {
                            eventTime = new Google.GData.Extensions.When(p_dtStartDate, p_dtEndDate, true);
                        }
                        else
                        {
                            eventTime = new Google.GData.Extensions.When(p_dtStartDate, p_dtEndDate, false);
                        }
                    }

                    entry.Times.Add(eventTime);

                    // The alarm step has its own try, so a bad AlarmSet column is logged and the
                    // event is still inserted below.
                    try
                    {
                        if (m_objDataRow["AlarmSet"].ToString() == "1")
                        {
                            SetAlarm(entry);
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error("CalendarMigration class -> AlarmSet : CreateNonRecurranceItem() : " + ex.Message);
                        m_objLogFile.Error("CalendarMigration class -> AlarmSet : CreateNonRecurranceItem() : " + ex.StackTrace);
                    }



                    if (entry != null)
                    {
                        p_objCalendarService.Insert(postUri, entry);
                    }
                }
                else
                {
                    // Outlook variant: the end time, title, body, visibility and type come from
                    // NsfToEml.objCalenderRow's EndDate and related columns, while the location
                    // value is taken from the constructor's row.
                    if (FilterUsrCntrl.m_strOptionSelected == "OutlookToGoogleApps")
                    {
                        // Same time splitting as the NSF branch, applied to the Outlook row's
                        // EndDate; it relies on the same culture format with spaces between parts.
                        string strEndTime = System.Convert.ToDateTime(NsfToEml.objCalenderRow["EndDate"]).ToString(CalendarCreater.m_objUSCulture).Split(' ')[1]
                                                            + System.Convert.ToDateTime(NsfToEml.objCalenderRow["EndDate"]).ToString(CalendarCreater.m_objUSCulture).Split(' ')[2];

                        p_dtEndDate = System.Convert.ToDateTime(p_dtEndDate.ToString(CalendarCreater.m_objUSCulture).Split(' ')[0] + " " + strEndTime, CalendarCreater.m_objUSCulture);

                        p_dtStartDate = DateTime.SpecifyKind(p_dtStartDate, DateTimeKind.Utc);
                        p_dtEndDate = DateTime.SpecifyKind(p_dtEndDate, DateTimeKind.Utc);

                        Google.GData.Calendar.EventEntry entry = new Google.GData.Calendar.EventEntry();
                        entry.Title.Text = NsfToEml.objCalenderRow["Subject"] as String;
                        entry.Content.Content = NsfToEml.objCalenderRow["Body"] as string;

                        string strOrgConfidential = NsfToEml.objCalenderRow["OrgConfidential"] as string;
                        if (!string.IsNullOrEmpty(strOrgConfidential))
                        {
                            if (strOrgConfidential == "1")
                            {
                                entry.EventVisibility = Google.GData.Calendar.EventEntry.Visibility.PRIVATE;
                            }
                        }

                        if (!(string.IsNullOrEmpty(NsfToEml.objCalenderRow["Location"].ToString())))
                        {
                            if (m_objDataRow["Location"].ToString() != "")
                            {
                                Where loc = new Where();
                                loc.ValueString = m_objDataRow["Location"].ToString();
                                entry.Locations.Add(loc);
                            }
                        }

                        string strPostUrl = ("http://www.google.com/calendar/feeds/" + p_strUserEmail + "/private/full").Trim();
                        if (strPostUrl.Contains(" "))
                        {
                            strPostUrl = strPostUrl.Replace(" ", "");
                        }

                        // The When rules below match the NSF branch, but read AppointmentType from
                        // the Outlook row.
                        Uri postUri = new Uri(strPostUrl);
                        Google.GData.Extensions.When eventTime;
                        if (NsfToEml.objCalenderRow["AppointmentType"].ToString() == "2")
                        {
                            if (p_dtStartDate.Date != p_dtEndDate.Date)
                            {
                                eventTime = new Google.GData.Extensions.When(p_dtStartDate, p_dtEndDate.AddDays(1.0), true);
                            }
                            else
                            {
                                eventTime = new Google.GData.Extensions.When(p_dtStartDate, p_dtEndDate, true);
                            }
                        }
                        else
                        {
                            if (NsfToEml.objCalenderRow["AppointmentType"].ToString() == "1")
                            {
                                eventTime = new Google.GData.Extensions.When(p_dtStartDate, p_dtEndDate, true);
                            }
                            else
                            {
                                eventTime = new Google.GData.Extensions.When(p_dtStartDate, p_dtEndDate, false);
                            }
                        }

                        entry.Times.Add(eventTime);

                        // As in the NSF branch, an alarm failure is logged here and does not
                        // prevent the insert.
                        try
                        {
                            if (NsfToEml.objCalenderRow["AlarmSet"].ToString() == "1")
                            {
                                SetAlarm(entry);
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("CalendarMigration class -> AlarmSet : CreateNonRecurranceItem() : " + ex.Message);
                            m_objLogFile.Error("CalendarMigration class -> AlarmSet : CreateNonRecurranceItem() : " + ex.StackTrace);
                        }



                        if (entry != null)
                        {
                            p_objCalendarService.Insert(postUri, entry);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs errors that occur outside the alarm step, such as date parsing, Uri
                // construction or the insert itself.
                m_objLogFile.Error("CalendarMigration class -> CreateNonRecurranceItem() : " + ex.Message);
                m_objLogFile.Error("CalendarMigration class -> CreateNonRecurranceItem() : " + ex.StackTrace);
            }
            
           
        }

        //function to create recurrance item
        public void CreateRecuranceItem(Google.GData.Calendar.EventEntry p_objEntry, Uri p_objPostUri, string p_strRecurData, Google.GData.Calendar.CalendarService p_objCalendarService)
        {
            // Adds the recurrence to the entry the caller prepared and inserts it; the title,
            // body, location and visibility are whatever the caller already set.
            try
            {
                // A non-empty string becomes the entry's Recurrence value. A null string returns
                // without inserting anything. An empty string skips both, and the entry is
                // inserted with no recurrence.
                if (!(string.IsNullOrEmpty(p_strRecurData)))
                {
                    Google.GData.Extensions.Recurrence recurrenceSimple = new Google.GData.Extensions.Recurrence();
                    recurrenceSimple.Value = p_strRecurData;
                    p_objEntry.Recurrence = recurrenceSimple;
                }
                else
                {
                    if (p_strRecurData == null)
                    {
                        return;
                    }

                }

                // The reminder always comes from the constructor's row, whichever source mode is
                // active.
                if (m_objDataRow["AlarmSet"].ToString() == "1")
                {
                    SetAlarm(p_objEntry);
                }

                if (p_objEntry != null)
                {
                    // The post Uri must already point at the user's feed; this method does not
                    // build or check it.
                    p_objCalendarService.Insert(p_objPostUri, p_objEntry);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("CalendarMigration class -> CreateRecuranceItem() : " + ex.Message);
                m_objLogFile.Error("CalendarMigration class -> CreateRecuranceItem() : " + ex.StackTrace);
            }
        }


        //function to set alarms
        private void SetAlarm(Google.GData.Calendar.EventEntry p_objEntry)
        {
            // Reads AlarmOffset from the constructor's row. The (int) unboxing throws for DBNull
            // or for any column type other than int; the error is logged and the entry is left
            // without a reminder.
            try
            {
                // calling the reminder..
                int iAlarmOffset;
                int iReminderMinutes;

                iAlarmOffset = (int)m_objDataRow["AlarmOffset"];

                // Both signs produce the absolute value in minutes: offsets of -15 and 15 each
                // give a 15-minute reminder.
                if (iAlarmOffset >= 0)
                {
                    iReminderMinutes = System.Math.Abs(iAlarmOffset);
                    Google.GData.Extensions.Reminder reminder = new Google.GData.Extensions.Reminder();
                    reminder.Minutes = iReminderMinutes;

                    // A non-empty AlarmSendTo selects the SMS method; an empty or DBNull value
                    // selects the alert method.
                    if (!(string.IsNullOrEmpty(m_objDataRow["AlarmSendTo"].ToString())))
                    {
                        reminder.Method = Google.GData.Extensions.Reminder.ReminderMethod.sms;
                    }
                    else
                    {
                        reminder.Method = Google.GData.Extensions.Reminder.ReminderMethod.alert;
                    }

                    // Each call appends one more reminder to the entry's list; existing reminders
                    // are kept.
                    p_objEntry.Reminders.Add(reminder);
                }
                else
                {
                    iReminderMinutes = System.Math.Abs(iAlarmOffset);
                    Google.GData.Extensions.Reminder reminder = new Google.GData.Extensions.Reminder();
                    reminder.Minutes = iReminderMinutes;

                    if (!(string.IsNullOrEmpty(m_objDataRow["AlarmSendTo"].ToString())))
                    {
                        reminder.Method = Google.GData.Extensions.Reminder.ReminderMethod.sms;
                    }
                    else
                    {
                        reminder.Method = Google.GData.Extensions.Reminder.ReminderMethod.alert;
                    }

                    p_objEntry.Reminders.Add(reminder);
                }

            }
            catch (Exception ex)
            {
                // Errors are only logged; the entry is still usable by the caller and is inserted
                // without this reminder.
                m_objLogFile.Error("CalendarMigration class -> SetAlarm() : " + ex.Message);
                m_objLogFile.Error("CalendarMigration class -> SetAlarm() : " + ex.StackTrace);
            }
            
            
        }
    }
}
