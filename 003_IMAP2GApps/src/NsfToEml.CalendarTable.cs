/*
 * Handles the calendar part of NsfToEml in three ways: it hands a row of calendar data to
 * CalendarMigration for upload through a Google CalendarService, it defines the DataTable layout
 * for Notes calendar fields, and it scans a Notes database's Calendar view. getScheduleCalender
 * walks the view to collect NoteIDs. It then reopens each document by ID and passes it to
 * addScheduleCalenderData, which reads Schedule-form items, applies the optional export date
 * filter and counts encrypted entries in m_iEncryptedCalendar. The methods share instance fields
 * (_localDatabase, _CalendarView, _DocCalendar, CalendarTable), the static FilterUsrCntrl option
 * and the logger, and _localDatabase must be set before getScheduleCalender runs. All five methods
 * log and swallow their own exceptions instead of rethrowing them.
 */
namespace LotusToCloud
{
    #region Using Directives...
    using System;
    using System.Data;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Windows.Forms;
    using Domino;
    using Google.GData.Client;
    using Google.GData.Contacts;
    using Google.GData.Extensions;
    using Google.GData.Calendar;
    using System.Collections.Generic;
    using System.Data.OleDb;

    using Redemption;
    using Google.GData.Apps;
    #endregion Using Directives

    partial class NsfToEml
    {
        #region CalenderItem
        /// <summary>
        /// Sends one calendar row to Google through CalendarMigration. NoInlining keeps the JIT
        /// from folding this method into its caller, so it keeps its own frame in the stack traces
        /// written to the log.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void createCalenderItem(DataRow p_objDataRow, string p_strUserName, string p_strPassword,

            Google.GData.Calendar.CalendarService p_objCalendarService)
        {
            try
            {
                // Only the two option strings below start a migration; any other value of
                // FilterUsrCntrl.m_strOptionSelected, including null, falls through and the method
                // returns without doing anything.
                if (FilterUsrCntrl.m_strOptionSelected == "NsfToGoogleApps")
                {
                    // A new CalendarMigration wraps this row on every call, and the credentials
                    // and the already created CalendarService are passed straight on to it.
                    CalendarMigration objCalendarMigration = new CalendarMigration(p_objDataRow);
                    objCalendarMigration.ProcessCalendarMigration(p_strUserName, p_strPassword, p_objCalendarService);
                }
                else if (FilterUsrCntrl.m_strOptionSelected == "OutlookToGoogleApps")
                {
                    // Exchange. (outlook to google Apps).//

                    CalendarMigration objCalendarMigration = new CalendarMigration(p_objDataRow);
                    // This branch makes the same two calls as the Notes branch, so rows from
                    // either source must carry whatever columns CalendarMigration reads.
                    objCalendarMigration.ProcessCalendarMigration(p_strUserName, p_strPassword, p_objCalendarService);
                }
            }
            catch (System.Exception ex)
            {
                // Failures, including those thrown inside ProcessCalendarMigration, are logged as
                // message and stack trace and not rethrown, so the caller sees a normal return.
                m_objLogFile.Error("NsfToEml class -> createCalenderItem() : " + ex.Message);
                m_objLogFile.Error("NsfToEml class -> createCalenderItem() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Splits a semicolon-separated path list into its parts, e.g. "a.pdf;b.doc" gives
        /// ["a.pdf","b.doc"]. Empty parts are kept, so "a.pdf;" gives ["a.pdf",""] and an empty
        /// string gives a single empty entry. A null input makes Split throw, which is logged and
        /// turned into a null return, so callers must check for null before indexing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string[] getAttachmentPaths(string p_strAttachPaths)
        {
            string[] arrAttachPaths;
            try
            {
                arrAttachPaths = p_strAttachPaths.Split(';');
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfToEml class -> getAttachmentPaths() :  On " + ex.StackTrace + ex.Message);
                return null;
            }
            return arrAttachPaths;
        }

        /// <summary>
        /// Create Outlook-Based <<Calendar Items and Meetings>>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void createCalendarTable()
        {
            // Replaces CalendarTable with a new, empty table on every call, so rows from an
            // earlier call are dropped. Column types matter to whoever fills rows: Parent_Id,
            // RepeatFor and AlarmOffset take Int32, the date and time columns declared with
            // DateTime take DateTime, and all others take String; assigning a value that cannot
            // convert to its column's type makes the DataRow assignment throw.
            try
            {
                //For The Add Columns in Calendar Table.
                CalendarTable = new System.Data.DataTable();
                CalendarTable.Columns.Add("Parent_Id", typeof(System.Int32));
                CalendarTable.Columns.Add("Folder_Name", typeof(System.String));
                CalendarTable.Columns.Add("Folder_Path", typeof(System.String));
                CalendarTable.Columns.Add("AltChair", typeof(System.String));
                CalendarTable.Columns.Add("AppointmentType", typeof(System.String));
                CalendarTable.Columns.Add("ApptUNID", typeof(System.String));
                CalendarTable.Columns.Add("Body", typeof(System.String));
                CalendarTable.Columns.Add("bodyFormat", typeof(System.String));
                CalendarTable.Columns.Add("BookFreeTime", typeof(System.String));
                CalendarTable.Columns.Add("Broadcast", typeof(System.String));
                CalendarTable.Columns.Add("CalenderDateTime", typeof(System.String));// Notes Type ::TextList
                CalendarTable.Columns.Add("Categories", typeof(System.String));
                CalendarTable.Columns.Add("Chair", typeof(System.String));
                CalendarTable.Columns.Add("Subject", typeof(System.String));
                CalendarTable.Columns.Add("ConferenceCallInfo", typeof(System.String));
                CalendarTable.Columns.Add("dispAlarms", typeof(System.String));
                CalendarTable.Columns.Add("dispAlarmsRd", typeof(System.String));
                CalendarTable.Columns.Add("dispAppointmentType", typeof(System.String));
                CalendarTable.Columns.Add("dispBodyDocLink", typeof(System.String));
                CalendarTable.Columns.Add("dispDuplicateEntry", typeof(System.String));
                CalendarTable.Columns.Add("DispDuration", typeof(System.String));
                CalendarTable.Columns.Add("dispDuration_1", typeof(System.String));
                CalendarTable.Columns.Add("dispMeetingPassword", typeof(System.String));
                CalendarTable.Columns.Add("dispMeetingPassword_1", typeof(System.String));
                CalendarTable.Columns.Add("dispReadRepeatDateList", typeof(System.String));
                CalendarTable.Columns.Add("dispRepeatAdjust", typeof(System.String));
                CalendarTable.Columns.Add("dispRepeatDateList", typeof(System.String));
                CalendarTable.Columns.Add("dispRepeateDates", typeof(System.String));
                CalendarTable.Columns.Add("dispRepeateText", typeof(System.String));
                CalendarTable.Columns.Add("dispRestrictAttendence", typeof(System.String));
                CalendarTable.Columns.Add("Encrypt", typeof(System.String));
                // EndDate and EndDateTime, like StartDate, STARTDATETIME and StartTime below, are
                // DateTime columns, while the tmp* date and time columns such as tmpEndDate1 hold
                // plain text.
                CalendarTable.Columns.Add("EndDate", typeof(System.DateTime));
                CalendarTable.Columns.Add("EndDateTime", typeof(System.DateTime));
                CalendarTable.Columns.Add("EndTimeZone", typeof(System.String));
                CalendarTable.Columns.Add("EnterBlindCopyTo", typeof(System.String));
                CalendarTable.Columns.Add("EnterCopyTo", typeof(System.String));
                CalendarTable.Columns.Add("EnterSendTo", typeof(System.String));
                CalendarTable.Columns.Add("ExcludeFromView", typeof(System.String));
                CalendarTable.Columns.Add("Form", typeof(System.String));
                CalendarTable.Columns.Add("From", typeof(System.String));
                CalendarTable.Columns.Add("ISBroadcast", typeof(System.String));
                CalendarTable.Columns.Add("LanguagePreference", typeof(System.String));
                CalendarTable.Columns.Add("LocalTimeZone", typeof(System.String));
                CalendarTable.Columns.Add("Location", typeof(System.String));
                CalendarTable.Columns.Add("Logo", typeof(System.String));
                CalendarTable.Columns.Add("MailOptions", typeof(System.String));
                CalendarTable.Columns.Add("NamePreference", typeof(System.String));
                CalendarTable.Columns.Add("Notes", typeof(System.String));
                CalendarTable.Columns.Add("OnlineLocation", typeof(System.String));
                CalendarTable.Columns.Add("OnlineMeeting", typeof(System.String));
                CalendarTable.Columns.Add("OnlinePlace", typeof(System.String));
                CalendarTable.Columns.Add("OrgConfidential", typeof(System.String));
                CalendarTable.Columns.Add("OrgTable", typeof(System.String));
                CalendarTable.Columns.Add("PreventCounter", typeof(System.String));
                CalendarTable.Columns.Add("PreventDelegate", typeof(System.String));
                CalendarTable.Columns.Add("Principal", typeof(System.String));
                CalendarTable.Columns.Add("R5track", typeof(System.String));
                CalendarTable.Columns.Add("ReadOnlineLocation", typeof(System.String));
                CalendarTable.Columns.Add("Resources", typeof(System.String));
                CalendarTable.Columns.Add("ReturnReceipt", typeof(System.String));
                CalendarTable.Columns.Add("RoomToReserve", typeof(System.String));
                CalendarTable.Columns.Add("SaveOptions", typeof(System.String));
                CalendarTable.Columns.Add("SchedulerSwitcher", typeof(System.String));
                CalendarTable.Columns.Add("Sign", typeof(System.String));
                CalendarTable.Columns.Add("StartDate", typeof(System.DateTime));
                // DataTable looks up column names without regard to case when no two names differ
                // only by case, so row["StartDateTime"] still finds this upper-case column.
                CalendarTable.Columns.Add("STARTDATETIME", typeof(System.DateTime));
                CalendarTable.Columns.Add("StartTime", typeof(System.DateTime));
                CalendarTable.Columns.Add("StartTimeZone", typeof(System.String));
                CalendarTable.Columns.Add("ClientSupportsAltName", typeof(System.String));
                CalendarTable.Columns.Add("tmpAdditionalInviteeButton", typeof(System.String));
                CalendarTable.Columns.Add("tmpAdditionalRoomsButton", typeof(System.String));
                CalendarTable.Columns.Add("tmpAppointmentType", typeof(System.String));
                CalendarTable.Columns.Add("tmpBroadcast", typeof(System.String));
                CalendarTable.Columns.Add("tmpChair", typeof(System.String));
                CalendarTable.Columns.Add("tmpConfCallInfo", typeof(System.String));
                CalendarTable.Columns.Add("tmpDefDuration", typeof(System.String));
                CalendarTable.Columns.Add("tmpDelegee", typeof(System.String));
                CalendarTable.Columns.Add("tmpDuration", typeof(System.String));
                CalendarTable.Columns.Add("tmpEndDate1", typeof(System.String));
                CalendarTable.Columns.Add("tmpEndDateTZText", typeof(System.String));
                CalendarTable.Columns.Add("tmpEndTime1", typeof(System.String));
                CalendarTable.Columns.Add("tmpEndTimeTZTText", typeof(System.String));
                CalendarTable.Columns.Add("tmpEndTime_Local", typeof(System.String));
                CalendarTable.Columns.Add("tmpEventLabel", typeof(System.String));
                CalendarTable.Columns.Add("tmpFYIAttendees", typeof(System.String));
                CalendarTable.Columns.Add("tmpHideTimeZone", typeof(System.String));
                CalendarTable.Columns.Add("tmpICALCompatibilityMode", typeof(System.String));
                CalendarTable.Columns.Add("tmpInviteeName", typeof(System.String));
                CalendarTable.Columns.Add("tmpLocation", typeof(System.String));
                CalendarTable.Columns.Add("tmpLocationOnly", typeof(System.String));
                CalendarTable.Columns.Add("tmpLongDayNames", typeof(System.String));
                CalendarTable.Columns.Add("tmpMonthsNames", typeof(System.String));
                CalendarTable.Columns.Add("tmpNoActionBar", typeof(System.String));
                CalendarTable.Columns.Add("tmpOEMClient", typeof(System.String));
                CalendarTable.Columns.Add("tmpOptionalAttendees", typeof(System.String));
                CalendarTable.Columns.Add("tmpOwner", typeof(System.String));
                CalendarTable.Columns.Add("tmpOwnerHW", typeof(System.String));
                CalendarTable.Columns.Add("tmpParticipantHW", typeof(System.String));
                CalendarTable.Columns.Add("tmpReadCategories", typeof(System.String));
                CalendarTable.Columns.Add("AltFYINames", typeof(System.String));
                CalendarTable.Columns.Add("AltOptionalNames", typeof(System.String));
                CalendarTable.Columns.Add("AltRequiredNames", typeof(System.String));
                CalendarTable.Columns.Add("tmpReadResources", typeof(System.String));
                CalendarTable.Columns.Add("tmpRepeatConflictDates", typeof(System.String));
                CalendarTable.Columns.Add("tmpRepeatsText", typeof(System.String));
                CalendarTable.Columns.Add("tmpRequiredAttendees", typeof(System.String));
                CalendarTable.Columns.Add("tmpResources", typeof(System.String));
                CalendarTable.Columns.Add("tmpRID", typeof(System.String));
                CalendarTable.Columns.Add("tmpRIMDMP", typeof(System.String));
                CalendarTable.Columns.Add("tmpRIW", typeof(System.String));
                CalendarTable.Columns.Add("tmpRIY", typeof(System.String));
                CalendarTable.Columns.Add("tmpRoom", typeof(System.String));
                CalendarTable.Columns.Add("tmpRoom1", typeof(System.String));
                CalendarTable.Columns.Add("tmpRooms", typeof(System.String));
                CalendarTable.Columns.Add("tmpRW", typeof(System.String));
                CalendarTable.Columns.Add("tmpScheduleSwitch", typeof(System.String));
                CalendarTable.Columns.Add("tmpSentBy", typeof(System.String));
                CalendarTable.Columns.Add("tmpSeperator", typeof(System.String));
                CalendarTable.Columns.Add("tmpShortDayNames", typeof(System.String));
                CalendarTable.Columns.Add("tmpStartDate1", typeof(System.String));
                CalendarTable.Columns.Add("tmpStartDateTZTText", typeof(System.String));
                CalendarTable.Columns.Add("tmpStartTime1", typeof(System.String));
                CalendarTable.Columns.Add("tmpStartTimeTZTText", typeof(System.String));
                CalendarTable.Columns.Add("tmpStartTime_Local", typeof(System.String));
                CalendarTable.Columns.Add("tmpSubEncrypt", typeof(System.String));
                CalendarTable.Columns.Add("tmpSubSign", typeof(System.String));
                CalendarTable.Columns.Add("tmpTopicEdit", typeof(System.String));
                CalendarTable.Columns.Add("tmpTopicRead", typeof(System.String));
                CalendarTable.Columns.Add("tmpTZText", typeof(System.String));
                CalendarTable.Columns.Add("UpdateSeq", typeof(System.String));
                CalendarTable.Columns.Add("WebDateTimeInit", typeof(System.String));
                CalendarTable.Columns.Add("WhiteBoardContent", typeof(System.String));
                CalendarTable.Columns.Add("AudioVideoFlags", typeof(System.String));
                CalendarTable.Columns.Add("BlindCopyTo", typeof(System.String));
                CalendarTable.Columns.Add("CopyTo", typeof(System.String));
                CalendarTable.Columns.Add("DeliveryReport", typeof(System.String));
                CalendarTable.Columns.Add("dispRepeateDateList", typeof(System.String));
                CalendarTable.Columns.Add("dispNum", typeof(System.String));
                CalendarTable.Columns.Add("EndTime", typeof(System.DateTime));
                CalendarTable.Columns.Add("INetBlindCopyTo", typeof(System.String));
                CalendarTable.Columns.Add("INetCopyTo", typeof(System.String));
                // Several names keep a trailing space (this one, "RestrictAttendence ",
                // "STPermPresent " and "xMtg "). That space is part of the column name, so a
                // lookup written without it does not find the column.
                CalendarTable.Columns.Add("INetSendTo ", typeof(System.String));
                CalendarTable.Columns.Add("IsExternal", typeof(System.String));
                CalendarTable.Columns.Add("MeetingPassword", typeof(System.String));
                CalendarTable.Columns.Add("MeetingType", typeof(System.String));
                CalendarTable.Columns.Add("Moderator", typeof(System.String));
                CalendarTable.Columns.Add("OnlinePlaceToReserve", typeof(System.String));
                CalendarTable.Columns.Add("OrgRepeat", typeof(System.String));
                CalendarTable.Columns.Add("Presenters", typeof(System.String));
                CalendarTable.Columns.Add("RepeatAdjust", typeof(System.String));
                // RepeatFor is an integer count, while its unit and the other repeat settings
                // around it are stored as text.
                CalendarTable.Columns.Add("RepeatFor", typeof(System.Int32));
                CalendarTable.Columns.Add("RepeatForUnit", typeof(System.String));
                CalendarTable.Columns.Add("RepeatHow", typeof(System.String));
                CalendarTable.Columns.Add("RepeatInterval", typeof(System.String));
                CalendarTable.Columns.Add("Repeats", typeof(System.String));
                // RepeatStartDate and RepeatUntil are typed DateTime, so a row must give them a
                // DateTime or DBNull, not a formatted string.
                CalendarTable.Columns.Add("RepeatStartDate", typeof(System.DateTime));
                CalendarTable.Columns.Add("RepeatUnit", typeof(System.String));
                CalendarTable.Columns.Add("RepeatUntil", typeof(System.DateTime));
                CalendarTable.Columns.Add("RepeatWeekends", typeof(System.String));
                CalendarTable.Columns.Add("RestrictAttendence ", typeof(System.String));
                CalendarTable.Columns.Add("RR2", typeof(System.String));
                CalendarTable.Columns.Add("SametimeType", typeof(System.String));
                CalendarTable.Columns.Add("SendTo", typeof(System.String));
                CalendarTable.Columns.Add("STPermissions", typeof(System.String));
                CalendarTable.Columns.Add("STPermPresent ", typeof(System.String));
                CalendarTable.Columns.Add("STRecordMeeting", typeof(System.String));
                CalendarTable.Columns.Add("tmpappttype", typeof(System.String));
                CalendarTable.Columns.Add("tmpWhichList", typeof(System.String));
                CalendarTable.Columns.Add("txtNum", typeof(System.String));
                CalendarTable.Columns.Add("xMtg ", typeof(System.String));
                CalendarTable.Columns.Add("xToDo", typeof(System.String));
                CalendarTable.Columns.Add("Empty", typeof(System.String));
                CalendarTable.Columns.Add("LastDate", typeof(System.DateTime));// LASTDATEVALUE
                CalendarTable.Columns.Add("CalendarStartDateTime", typeof(System.DateTime));// STARTDATETIME
                CalendarTable.Columns.Add("CalendarEndDateTime", typeof(System.DateTime));// ENDDATETIME
                CalendarTable.Columns.Add("RepeatInstStartDateTime", typeof(System.DateTime));// REPEATSTARTDATE+STARTTIME
                CalendarTable.Columns.Add("RepeatInstEndDateTime", typeof(System.DateTime));// REPEATSTARTDATE+ENDTIME
                CalendarTable.Columns.Add("AlarmSet", typeof(System.String));
                // AlarmOffset is Int32, so the offset must be a whole number; the alarm flag and
                // its recipients beside it are text.
                CalendarTable.Columns.Add("AlarmOffset", typeof(System.Int32));
                CalendarTable.Columns.Add("AlarmSendTo", typeof(System.String));
                // RepeatDates and RepeatEndDates each hold a single DateTime per row, while
                // RepeateDateCollection holds text.
                CalendarTable.Columns.Add("RepeatDates", typeof(System.DateTime));
                CalendarTable.Columns.Add("RepeatEndDates", typeof(System.DateTime));
                CalendarTable.Columns.Add("RepeateDateCollection", typeof(System.String));
            }
            catch (System.Exception ex)
            {
                // CalendarTable is assigned before the first Add, so after a failure here it keeps
                // whichever columns were added before the throw.
                m_objLogFile.Error("NsfToEml class -> createCalendarTable() : " + ex.Message);
                m_objLogFile.Error("NsfToEml class -> createCalendarTable() :  On " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Get the All Schduled Calendar details....
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void getScheduleCalender(NotesSession p_objNotesSession)
        {
            // Works in two passes. First it walks the Calendar view collecting each document's
            // NoteID and releases each COM document once it has stepped past it. Then it reopens
            // every collected ID with GetDocumentByID and hands the document to
            // addScheduleCalenderData.
            try
            {
                _CalendarView = _localDatabase.GetView("Calendar");

                // If GetView gives null, nothing is read and only the final cleanup below runs.
                if (_CalendarView != null)
                {
                    _DocCalendar = _CalendarView.GetFirstDocument();
                    if (_DocCalendar != null)
                    {
                        int iEntryCount;
                        int iReadCount = 0;
                        ArrayList arrNoteIds;
                        // AllEntries.Count caps the walk: the do/while records at most that many
                        // NoteIDs, and a view with no entries skips both passes.
                        if (_CalendarView.AllEntries.Count > 0)
                        {
                            iEntryCount = _CalendarView.AllEntries.Count;
                            arrNoteIds = new ArrayList();
                            try
                            {
                                // Trace with a count of 3 and exactly 3 documents: d1 is recorded
                                // and the walk steps to d2 (read 1), then d2 is recorded and it
                                // steps to d3 (read 2), then d3 is recorded, the next document is
                                // null and the loop breaks, leaving 3 IDs.
                                do
                                {
                                    arrNoteIds.Add(_DocCalendar.NoteID);
                                    // The current document is kept in previousDoc so it is
                                    // released only after GetNextDocument has used it as the
                                    // position to step from.
                                    NotesDocument previousDoc = _DocCalendar;
                                    _DocCalendar = _CalendarView.GetNextDocument(_DocCalendar);
                                    // When the view runs out before the count is reached, the loop
                                    // ends with _DocCalendar null.
                                    if (_DocCalendar == null)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(previousDoc);
                                    iReadCount++;
                                }
                                while (iReadCount < iEntryCount);
                            }
                            catch (System.Exception ex)
                            {
                                // A failure partway through the walk is logged, and the second
                                // pass still runs over the IDs gathered so far.
                                m_objLogFile.Error("[ScheduleCalender While Loop] ::" + ex.Message);
                                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
                            }

                            // If the walk stopped because the count was reached, _DocCalendar
                            // still holds the next document, which was never recorded and is
                            // released here.
                            if (_DocCalendar != null)
                                Marshal.ReleaseComObject(_DocCalendar);
                            _DocCalendar = null;

                            // The second pass uses only the stored IDs, so no view navigation is
                            // in progress while documents are processed.
                            for (int i = 0; i < arrNoteIds.Count; i++)
                            {
                                try
                                {
                                    // NoteID values were stored as strings, and ToString hands
                                    // them back to GetDocumentByID in that form.
                                    _DocCalendar = _localDatabase.GetDocumentByID(arrNoteIds[i].ToString());
                                    if (_DocCalendar != null)
                                    {
                                        // addScheduleCalenderData releases the document it is
                                        // given in its own finally block.
                                        addScheduleCalenderData(_DocCalendar);
                                    }
                                    if (_DocCalendar != null)
                                        Marshal.ReleaseComObject(_DocCalendar);
                                    _DocCalendar = null;
                                }
                                catch (System.Exception ex)
                                {
                                    // Each ID is handled in its own try, so one failing document
                                    // is logged and the remaining IDs are still processed.
                                    m_objLogFile.Error("[ScheduleCalender For Loop] ::" + ex.Message);
                                    m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
                                }
                            }
                        }
                    }
                }


                // Cleanup runs when the steps above return normally, including when there was no
                // view or no first document, and it leaves both COM fields null for the next call.
                if (_DocCalendar != null)
                    Marshal.ReleaseComObject(_DocCalendar);
                _DocCalendar = null;
                if (_CalendarView != null)
                    Marshal.ReleaseComObject(_CalendarView);
                _CalendarView = null;


            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("NsfToEml class -> getScheduleCalender() : " + ex.Message);
                m_objLogFile.Error("NsfToEml class -> getScheduleCalender() :  On " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Reads one Calendar-view document. When its Form is "Schedule", it extracts body,
        /// subject, start and end dates and times, categories and location. It then counts the
        /// document in m_iEncryptedCalendar if it is encrypted and passes the optional date filter.
        /// Documents with any other Form are only released. The method takes over the COM reference
        /// and releases docCalendarDoc in finally, so the caller must not use that object
        /// afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void addScheduleCalenderData(NotesDocument docCalendarDoc)
        {
            try
            {
                // GetItemValue returns an array of values and only its first element is compared;
                // the match with "Schedule" is exact and case-sensitive.
                if (((Object[])docCalendarDoc.GetItemValue("Form"))[0].ToString() == "Schedule")
                {
                    if (((Object[])docCalendarDoc.GetItemValue("AppointmentType"))[0].ToString() == "2")
                    {
                    }

                    // The as-casts give null instead of throwing when the first value is not a
                    // string.
                    string strBody = ((Object[])docCalendarDoc.GetItemValue("Body"))[0] as string;
                    string strSubject = ((Object[])docCalendarDoc.GetItemValue("Subject"))[0] as string;
                    // new DateTime() equals DateTime.MinValue (1 January 0001), so an item that is
                    // DBNull ends with the same value as one that is an empty string.
                    DateTime dtStartDateTime = new DateTime();
                    DateTime dtEndDateTime = new DateTime();
                    DateTime dtStartDate = new DateTime();
                    DateTime dtEndDate = new DateTime();

                    string strStartTime = null;
                    string strEndTime = null;
                    DateTime dtStartTime = new DateTime();
                    DateTime dtEndTime = new DateTime();

                    // Each date item is read the same way: a DBNull value keeps the default, an
                    // empty string sets DateTime.MinValue, and any other value is cast to
                    // DateTime. A non-empty value that is not a DateTime throws
                    // InvalidCastException, which skips the rest of this document through the
                    // catch below.
                    if (!((Object[])docCalendarDoc.GetItemValue("STARTDATETIME"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((Object[])docCalendarDoc.GetItemValue("STARTDATETIME"))[0].ToString()))
                        {
                            dtStartDateTime = (DateTime)((Object[])docCalendarDoc.GetItemValue("STARTDATETIME"))[0];
                        }
                        else
                        { dtStartDateTime = DateTime.MinValue; }
                    }
                    if (!((Object[])docCalendarDoc.GetItemValue("EndDateTime"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((Object[])docCalendarDoc.GetItemValue("EndDateTime"))[0].ToString()))
                        {
                            dtEndDateTime = (DateTime)((Object[])docCalendarDoc.GetItemValue("EndDateTime"))[0];
                        }
                        else
                        { dtEndDateTime = DateTime.MinValue; }
                    }
                    if (!((Object[])docCalendarDoc.GetItemValue("StartDate"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((Object[])docCalendarDoc.GetItemValue("StartDate"))[0].ToString()))
                        {
                            dtStartDate = (DateTime)((Object[])docCalendarDoc.GetItemValue("StartDate"))[0];
                        }
                        else
                        { dtStartDate = DateTime.MinValue; }
                    }
                    if (!((Object[])docCalendarDoc.GetItemValue("EndDate"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((Object[])docCalendarDoc.GetItemValue("EndDate"))[0].ToString()))
                        {
                            dtEndDate = (DateTime)((Object[])docCalendarDoc.GetItemValue("EndDate"))[0];
                        }
                        else
                        { dtEndDate = DateTime.MinValue; }
                    }

                    // Start and end times are kept twice, as the item's string form in
                    // strStartTime and as a DateTime in dtStartTime. When the item is empty, the
                    // string stays null and the DateTime keeps its default.
                    if (!((Object[])docCalendarDoc.GetItemValue("StartTime"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((Object[])docCalendarDoc.GetItemValue("StartTime"))[0].ToString()))
                        {
                            strStartTime = ((Object[])docCalendarDoc.GetItemValue("StartTime"))[0].ToString();
                            dtStartTime = (DateTime)((Object[])docCalendarDoc.GetItemValue("StartTime"))[0];
                        }
                        else
                        { strStartTime = null; }
                    }
                    if (!((Object[])docCalendarDoc.GetItemValue("EndTime"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((Object[])docCalendarDoc.GetItemValue("EndTime"))[0].ToString()))
                        {
                            strEndTime = ((Object[])docCalendarDoc.GetItemValue("EndTime"))[0].ToString();
                            dtEndTime = (DateTime)((Object[])docCalendarDoc.GetItemValue("EndTime"))[0];
                        }
                        else
                        { strEndTime = null; }
                    }

                    string strCategory;
                    string strFirstCategory;
                    int iCategory;
                    string strCategories = null;

                    // A Category item with no values gives an empty string.
                    if ((((Object[])docCalendarDoc.GetItemValue("Category")).Length) > 0)
                    {
                        // If the first value is not a string, the list is not built, and
                        // strCategories takes that as-cast instead, which is null.
                        strFirstCategory = ((Object[])docCalendarDoc.GetItemValue("Category"))[0] as string;
                        if (strFirstCategory != null)
                        {
                            // Non-empty string values are joined with commas. For example,
                            // {"Work", "", "Travel"} builds "Work,Travel,", and the trailing comma
                            // is then cut to give "Work,Travel"; if every value is empty the
                            // result is "".
                            for (iCategory = 0; iCategory < ((Object[])docCalendarDoc.GetItemValue("Category")).Length; iCategory++)
                            {
                                strCategory = ((Object[])docCalendarDoc.GetItemValue("Category"))[iCategory] as string;
                                if (strCategory != null && strCategory != "")
                                {
                                    strCategories = strCategories + strCategory + ",";
                                }
                            }
                            if (strCategories != null && strCategories != "")
                                strCategories = strCategories.Remove(strCategories.Length - 1);
                            else
                                strCategories = "";
                        }
                        else
                        {
                            strCategories = ((Object[])docCalendarDoc.GetItemValue("Category"))[0] as string;
                        }
                    }
                    else
                    {
                        strCategories = "";
                    }

                    //START for NotesCalendar Event data...
                    string strLocation = ((Object[])docCalendarDoc.GetItemValue("Location"))[0] as string;

                    // With the date filter on, a document is counted only when the Date part of
                    // its start lies strictly between the From and To dates. Both ends are
                    // excluded, so with From 1 March and To 31 March a start on 1 or 31 March is
                    // not counted but one on 2 March is. A missing start (DateTime.MinValue) never
                    // exceeds From and is never counted.
                    if (m_ExportFilter.CalendarDateFilter)
                    {
                        if ((dtStartDateTime.Date) > (m_ExportFilter.Calendar_CreatedOn_From.Date) &&
                                    (dtStartDateTime.Date) < (m_ExportFilter.Calendar_CreatedOn_To.Date))
                        {

                            //Added Encrypted Calendar count on 16-Jul-2012 
                            if (docCalendarDoc.IsEncrypted)
                            {
                                // This method only ever increments the counter.
                                ++m_iEncryptedCalendar;
                            }
                        }
                    }
                    //IF DATE FILTER IS NOT SELECTED
                    else
                    {
                        //Added Encrypted Calendar count on 16-Jul-2012 
                        if (docCalendarDoc.IsEncrypted)
                        {
                            // Without the filter, every encrypted Schedule document is counted
                            // whatever its dates.
                            ++m_iEncryptedCalendar;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                /// while not having an Meetings..They throw an Error..
                m_objLogFile.Error("-------------" + m_strNSFName + "---------------");
                // The NSF name is logged first to tie the error to its source file, and the
                // document is still released in finally.
                m_objLogFile.Error("NsfToEml class -> addScheduleCalenderData() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);

            }
            finally
            {
                // Releasing here covers both the normal and the failing path. Setting the
                // parameter to null clears only this method's copy, not the caller's reference.
                if (docCalendarDoc != null)
                    Marshal.ReleaseComObject(docCalendarDoc);
                docCalendarDoc = null;
            }
        }
        #endregion

    }
}
