/*
 * Copies meetings from the local Notes database's ($Meetings) view into the calendar table, and
 * supplies two small helpers for building date strings and reading item values. getCalenderTable
 * works in two passes: it first walks the view collecting NoteIDs, optionally keeping only
 * documents whose StartDate falls inside the export filter's range, then reopens each document by
 * NoteID and hands it to addCalendarTableData once per ApptUNID. The view and the current document
 * live in the shared fields _CalendarView and _DocCalendar and are released and nulled when the
 * method ends. Errors are logged, and per-document failures also raise the error count shown in
 * the status report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Domino;

namespace LotusToCloud
{
    internal partial class NsfToEml
    {
        #region Methods
        #region getCalenderTable Function
        /// <summary>
        /// add event in getCalender table.
        /// </summary>
        /// <param name="p_objNotesSession">Notes session</param>
        /// <param name="p_strAttachmentPath">attachmentPath</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void getCalenderTable(NotesSession p_objNotesSession, string p_strAttachmentPath)
        {
            try
            {           
                // Holds every ApptUNID already added, so documents that share one UNID produce a
                // single calendar row; key and value are the same string.
                Hashtable hashApptUNIDs = new Hashtable();             
                // The calendar table is set up before the view is read, so it exists before
                // addCalendarTableData fills it in the second pass.
                createCalendarTable();
                _CalendarView = _localDatabase.GetView("($Meetings)");
                //-----for getting the note ids of the meetings whose StartDate lies between the filter's dates (From Date - To Date)-----//
                if (_CalendarView != null)
                {
                    // An empty view yields no first document, and the method goes straight to
                    // releasing the view.
                    _DocCalendar = _CalendarView.GetFirstDocument();
                    if (_DocCalendar != null)
                    {
                        int iReadCount = 0;
                        int iEntryCount;
                        ArrayList arrNoteIds;
                        if (_CalendarView.AllEntries.Count > 0)
                        {
                            iEntryCount = _CalendarView.AllEntries.Count;
                            arrNoteIds = new ArrayList();
                            try
                            {
                                // The AllEntries count bounds the walk; it also stops early when
                                // GetNextDocument returns null after the last document.
                                while (iReadCount < iEntryCount)
                                {
                                    if (m_ExportFilter.CalendarDateFilter == true)
                                    {
                                        // MinValue stands for a document with no start date; such
                                        // a document passes the range check below only when the
                                        // From date falls on MinValue's day.
                                        DateTime dtStartDate = DateTime.MinValue;
                                        // StartDate is read as an item value array and only its
                                        // first element is used; a DBNull first element leaves the
                                        // date at MinValue.
                                        if (!(((object[])_DocCalendar.GetItemValue("StartDate"))[0].Equals(DBNull.Value)))
                                        {
                                            if (String.IsNullOrEmpty(((object[])_DocCalendar.GetItemValue("StartDate"))[0].ToString()) == false)
                                            {
                                                try
                                                {
                                                    // A real date-time value is cast directly; any other
                                                    // value throws and falls through to the text parse
                                                    // below.
                                                    dtStartDate = (DateTime)((object[])_DocCalendar.GetItemValue("StartDate"))[0];
                                                }
                                                catch(Exception)
                                                {
                                                    // The fallback splits the text on '-' and reads
                                                    // year, month and day in that order, giving a date
                                                    // at midnight; text in another shape throws here and
                                                    // is caught by the handler around the loop, which
                                                    // ends the walk.
                                                    string[] arrStartDateParts = ((object[])_DocCalendar.GetItemValue("StartDate"))[0].ToString().Split('-');
                                                    dtStartDate = new DateTime(Convert.ToInt32(arrStartDateParts[0]), Convert.ToInt32(arrStartDateParts[1]), Convert.ToInt32(arrStartDateParts[2]));
                                                }

                                            }
                                            else
                                            {
                                                dtStartDate = DateTime.MinValue;
                                            }
                                        }

                                        // Both ends are inclusive and compared on the date part
                                        // only: with From and To on the same day, a meeting
                                        // starting at any time of that day is kept.
                                        if (dtStartDate.Date >= m_ExportFilter.Calendar_CreatedOn_From.Date && dtStartDate.Date <= m_ExportFilter.Calendar_CreatedOn_To.Date)
                                        {
                                            arrNoteIds.Add(_DocCalendar.NoteID);
                                        }
                                    }
                                    else
                                    {
                                        // Without the date filter every document in the view is
                                        // collected.
                                        arrNoteIds.Add(_DocCalendar.NoteID);
                                    }
                                    // The current document is released only after GetNextDocument
                                    // has used it to find the next one; releasing it first would
                                    // leave nothing to step from.
                                    NotesDocument previousDoc = _DocCalendar;
                                    _DocCalendar = _CalendarView.GetNextDocument(_DocCalendar);
                                    if (_DocCalendar == null)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(previousDoc);
                                    iReadCount++;
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception here ends the walk, but the NoteIDs gathered so far
                                // are still processed below.
                                m_objLogFile.Error("[Calendar While Loop] ::" + ex.Message);
                                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
                            }
                            // Releases the document on which the walk stopped, so _DocCalendar is
                            // free for reuse in the second pass.
                            if (_DocCalendar != null)
                            {
                                Marshal.ReleaseComObject(_DocCalendar);
                            }
                            _DocCalendar = null;

                            //----- end------//

                            for (int i = 0; i < arrNoteIds.Count; i++)
                            {
                                try
                                {
                                    // Documents are reopened by NoteID, so each one is read after
                                    // the view walk has finished.
                                    _DocCalendar = _localDatabase.GetDocumentByID(arrNoteIds[i].ToString());

                                    if (_DocCalendar != null)
                                    {
                                        // If the item read throws, readCalendarAttribute gives an
                                        // empty string, so all such documents share one key and
                                        // only the first is added; a non-string value gives null,
                                        // which Hashtable.Contains rejects with an exception that
                                        // the catch below counts as an error.
                                        string strApptUNID = readCalendarAttribute(_DocCalendar, "ApptUNID");
                                        if (!(hashApptUNIDs.Contains(strApptUNID)))
                                        {
                                            addCalendarTableData(_DocCalendar, p_strAttachmentPath);
                                            // The UNID is recorded only after addCalendarTableData
                                            // returns, so a document whose add throws does not
                                            // block a later one with the same UNID.
                                            hashApptUNIDs.Add(strApptUNID,strApptUNID);
                                        }
                                    }
                                    if (_DocCalendar != null)
                                    {
                                        Marshal.ReleaseComObject(_DocCalendar);
                                    }
                                    _DocCalendar = null;
                                }
                                catch (Exception ex)
                                {
                                    // A failed document is counted as an error and the count is
                                    // pushed to the status control through Invoke; DoEvents before
                                    // and after lets the window process messages while the loop
                                    // goes on.
                                    Application.DoEvents();
                                    m_objNsfToGoogle.m_errorCount++;
                                    m_objStatusReport.Invoke(new UpdateErrorDelegate(updateErrorStatus), new object[] { m_objNsfToGoogle.m_errorCount.ToString(), m_strNsfPath });
                                    Application.DoEvents();
                                    m_objLogFile.Error("[Calendar For Loop] ::" + ex.Message);
                                    m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("-------------" + m_strNSFName + "---------------");
                m_objLogFile.Error("NsfToEml class -> GetCalendarTable() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            // This cleanup sits after the outer catch, so it runs whether the body finished or
            // threw; it releases whatever document and view the shared fields still hold and nulls
            // them.
            if (_DocCalendar != null)
            {
                Marshal.ReleaseComObject(_DocCalendar);
            }
            _DocCalendar = null;

            if (_CalendarView != null)
            {
                Marshal.ReleaseComObject(_CalendarView);
            }
            _CalendarView = null;

        }
        #endregion
        #region ANSIDateFormat Function
        /// <summary>
        /// Returns ANSI Date format
        /// </summary>
        /// <param name="p_iYear"></param>
        /// <param name="p_iMonth"></param>
        /// <param name="p_iDay"></param>
        /// <param name="p_iHr"></param>
        /// <param name="p_iMin"></param>
        /// <param name="p_iSec"></param>
        /// <param name="p_bOnlyDate">if true then yyyy-MM-dd else yyyy-MM-dd HH:mm:ss</param>
        /// <returns>ANSI Date format</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ANSIDateFormat(int p_iYear, int p_iMonth, int p_iDay, int p_iHr, int p_iMin, int p_iSec, bool p_bOnlyDate)
        {
            string strSecond;
            string strMinute;
            string strYear;
            string strDay;
            string strMonth;
            string strHour;
            string strReturn = "";

            try
            {
                strYear = p_iYear.ToString();
                // Every part below 10 gets one leading zero and larger values are used as they
                // are: month 3, day 9, hour 14, minute 5, second 0 give the parts 03, 09, 14, 05
                // and 00. The year is never padded.
                if (p_iMonth < 10)
                {
                    strMonth = "0" + p_iMonth.ToString();
                }
                else
                {
                    strMonth = p_iMonth.ToString();
                }

                if (p_iDay < 10)
                {
                    strDay = "0" + p_iDay.ToString();
                }
                else
                {
                    strDay = p_iDay.ToString();
                }
                if (p_iHr < 10)
                {
                    strHour = "0" + p_iHr.ToString();
                }
                else
                {
                    strHour = p_iHr.ToString();
                }

                if (p_iMin < 10)
                {
                    strMinute = "0" + p_iMin.ToString();
                }
                else
                {
                    strMinute = p_iMin.ToString();
                }

                if (p_iSec < 10)
                {
                    strSecond = "0" + p_iSec.ToString();
                }
                else
                {
                    strSecond = p_iSec.ToString();
                }
                StringBuilder objSB = new StringBuilder(100);
                // With p_bOnlyDate the time parts are built but left out, so the example above
                // ends in -03-09; otherwise it ends in -03-09 14:05:00.
                if (p_bOnlyDate)
                {
                    objSB.AppendFormat("{0}-{1}-{2}", strYear, strMonth, strDay);
                }
                else
                {
                    objSB.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}", strYear, strMonth, strDay, strHour, strMinute, strSecond);
                }
                strReturn = objSB.ToString();
            }
            catch (Exception ex)
            {
                // On failure the empty string set at the start is returned.
                m_objLogFile.Error("NsfToEml class -> ANSIDateFormat() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            return strReturn;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string readCalendarAttribute(NotesDocument docCalendarDoc, string key)
        {
            string strAttributeValue = "";
            try
            {
                // Only the first value of the item is taken; a non-string value gives null through
                // the as cast, and an empty value array throws, which is logged with the item name
                // and leaves the empty string.
                strAttributeValue = ((Object[])docCalendarDoc.GetItemValue(key))[0] as string;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfToPstConversion class -> readCalendarAttribute() :: " + ex.Message);
                m_objLogFile.Error("Property Name :: " + key);
            }
            return strAttributeValue;
        }

        #endregion
    }
}
