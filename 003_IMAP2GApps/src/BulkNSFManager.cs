/*
 * Routes a bulk conversion job to one of two converters, chosen by the option string held in
 * OptionUsrControls.m_strOptionSelected: the Notes converter (NsfToEml) or the Outlook converter
 * (OutlookToGoogleApps). AssignVaueToFilter fills a filter object so that mail, calendar, contacts
 * and to-do items are all selected, with no date, deleted-item or sent-item filtering.
 * ConvertToGoogleApps builds the chosen converter around a filter and passes it the source path,
 * the credentials, the status report and the three content flags. Both methods log and swallow any
 * exception, so callers never see a failure.
 */
using System;
using Google.GData.Apps;
using Google.GData.Client;
using Google.GData.Contacts;
using Google.GData.Extensions;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Security.Cryptography;
using PrinoVex.Gadgets;
using Microsoft.Win32;
using log4net;
using Domino;
using LotusToCloud;



namespace LotusToCloud
{
    class BulkNSFManager
    {
        #region   ************ variables ***************

        /// <summary>
        /// Replaced with a new converter each time the Notes path runs, so it holds only the most
        /// recent one.
        /// </summary>
        NsfToEml m_objNsfToEml = null;
        public NotesViewEntryCollection notesViewCollection = null;
        public NotesSession _lotusNotesServerSession = null;
        public NotesDatabase _serverDatabase = null;
        /// <summary>
        /// Session handed to the Notes converter. Nothing in this class assigns it, so a caller
        /// must set it before ConvertToGoogleApps takes the Notes path.
        /// </summary>
        public NotesSession _lotesNotesSession = null;
        public NotesDatabase _localDatabase = null;
        public NotesDbDirectory dir = null;
        public string _lotusCientPassword = null;
        public string _lotusnotesserverName = null;
        public static log4net.ILog m_objLogFile = LogManager.GetLogger("BulkNSFManager class");
        ArrayList arrMailBox = new ArrayList();
        
        #endregion

        #region ************** Constructor ********************

        /// <summary>
        /// Class constructor
        /// </summary>
        public BulkNSFManager()
        {
            
        }
        #endregion

        #region ************ Functions ***************

      

        /// <summary>
        /// Takes object, so the cast below decides the accepted type. A value of another type makes
        /// the cast throw. A null passes the cast but fails at the first property set. Either way
        /// the error is only logged and the filter is left unchanged.
        /// </summary>
        public void AssignVaueToFilter(object p_objExportFilter)
        {
            try
            {
                ExportFilterOptions objExportFilter = (ExportFilterOptions)p_objExportFilter;
                objExportFilter.MailSelected = true;
                objExportFilter.CalendarSelected = true;
                objExportFilter.ContactSelected = true;
                objExportFilter.ToDoSelected = true;
                // Deleted and sent items stay excluded, and the three date filters are switched
                // off, so no date range restricts mail, calendar or to-do items.
                objExportFilter.Email_DeletedItems = false;
                objExportFilter.Email_SentItems = false;
                objExportFilter.EmailDateFilter = false;
                objExportFilter.CalendarDateFilter = false;
                objExportFilter.ToDoDateFilter = false;
               
            }

            catch (Exception ex)
            {
                m_objLogFile.Error("BulkNSFManager class -> AssignVaueToFilter() : " + ex.Message);
                m_objLogFile.Error("BulkNSFManager class -> AssignVaueToFilter() : " + ex.StackTrace);
            }
        }

        public void ConvertToGoogleApps(string p_strSourceNsfPath, string p_strUserName, string p_strPassword, string p_strSavePstPath, ExportFilterOptions p_objExportFilter,
             StatusReport p_objStatusReport, string p_strLotusNotesVer, bool p_bIsUnicode, bool p_bMailCheck, bool p_bContactCheck,bool p_bCalendarCheck)
        {
            try
            {                
                // Exact, case-sensitive string match. A selected value other than the two handled
                // here returns without converting anything and without logging.
                if (OptionUsrControls.m_strOptionSelected == "NsfToGoogleApps")
                {
                    m_objNsfToEml = new NsfToEml(p_objExportFilter);
                    m_objNsfToEml.convertNsfToEml(this._lotesNotesSession, p_strSourceNsfPath, p_objStatusReport, p_strUserName, p_strPassword, p_bMailCheck, p_bContactCheck, p_bCalendarCheck);
                }
                else if (OptionUsrControls.m_strOptionSelected == "OutlookToGoogleApps")
                {
                    OutlookToGoogleApps objOutlookToGoogleApps = new OutlookToGoogleApps(p_objExportFilter);
                    // The Outlook path treats the source path as a PST file and does not use the
                    // Notes session.
                    objOutlookToGoogleApps.convertPSTToEml(p_strSourceNsfPath,  p_objStatusReport, p_strUserName, p_strPassword, p_bMailCheck, p_bContactCheck, p_bCalendarCheck);
                }
                
                
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkNSFManager class -> ConvertToGoogleApps() : " + ex.Message);
                m_objLogFile.Error("BulkNSFManager class -> ConvertToGoogleApps() : " + ex.StackTrace);
            }
        }

        #endregion
    }
}
