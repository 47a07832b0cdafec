/*
 * Migrates one Lotus Notes document at a time into Google Contacts or Google Calendar. Each public
 * entry point builds a Google Data service signed in with the user name joined to
 * ObjectHolder.DomainName. It then reads dozens of Notes items off the document, flattens
 * multi-valued items into delimited strings, and adds them as a single row to a DataTable whose
 * columns are created just before. That row is handed to ContactMigration, ContactGroupMigrataion
 * or CalendarMigration and then removed, so each table holds at most one row between calls.
 * Embedded $FILE attachments are extracted to disk, and exceptions are logged through log4net and
 * not rethrown to the caller.
 */
using Domino;
using Google.GData.Calendar;
using Google.GData.Client;
using Google.GData.Contacts;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace LotusToCloud
{
    /// <summary>
    /// Holds the per-run state that its methods share through fields rather than parameters:
    /// credentials, the derived sign-in address, the two Google services, the current DataTables
    /// and the attachment folder. Calls on one instance are therefore not independent of each
    /// other. The contact entry point, for example, sets m_strAttachmentPath and the contact
    /// service, and the helpers it calls read those fields later instead of receiving them.
    /// </summary>
    class MigrateOtherItems
    {
        public NotesView _CalendarView = null;
        public NotesDocument _DocCalendar = null;
        public NotesView _ContactsView = null;
        /// <summary>
        /// Holds the document passed to MigrateOtherContactItems. getContactTable copies the same
        /// reference into _ContactsTempDoc, and a non-null value there later decides whether the
        /// existing Google contacts are downloaded before the group step.
        /// </summary>
        public NotesDocument _ContactsDoc = null;
        public NotesDocument _ContactsTempDoc = null;
        public NotesDocument _FolderDoc = null;
        public NotesDocument _EDocInbox = null;
        public NotesDocument _EDocSent = null;
        public NotesView _EInboxView = null;
        public NotesView _ESentView = null;
        public NotesView _GroupView = null;
        /// <summary>
        /// Every contact found in the signed-in Google account, keyed by the Contact object with
        /// its Title as the value. GetGoogleContacts fills it, and createDistributionItem hands it
        /// to ContactGroupMigrataion together with the member list. It becomes null when that
        /// download fails, and it keeps its previous value on this instance when the download is
        /// skipped.
        /// </summary>
        private Dictionary<Google.Contacts.Contact, string> GoogleContacts;
        private NotesDatabase _serverDatabase;
        /// <summary>
        /// Each table is rebuilt from scratch by its create method for every document and holds at
        /// most one row, which is removed right after the migration call returns.
        /// ReleaseAllResources drops all three references at the end of a successful contact run.
        /// </summary>
        private DataTable CalendarTable = null;
        private DataTable ContactTable = null;
        private DataTable GroupTable = null;

        /// <summary>
        /// Static, so one counter is shared by every instance in the process and is never reset
        /// here. Each attachment whose cleaned name already exists in the target folder raises it
        /// by one and uses the new value as a folder suffix. For example, with the counter at 2,
        /// the next name clash anywhere in the run is written to the Dup_3 subfolder.
        /// </summary>
        public static int m_siAttachCnt = 0;
        /// <summary>
        /// Folder that the contact step extracts attachments into. MigrateOtherContactItems sets it
        /// before getContactTable runs, because addContactTableData reads this field instead of
        /// taking the path as a parameter.
        /// </summary>
        public string m_strAttachmentPath = null;
        /// <summary>
        /// Built at the start of each public entry point as user name, then "@", then
        /// ObjectHolder.DomainName. It serves as the Google sign-in name for both services and for
        /// the separate request that GetGoogleContacts makes.
        /// </summary>
        private string UserEmail;
        private string UserPassword;
        private string UserName;
        /// <summary>
        /// One static log4net logger is shared by all instances; every catch block writes the
        /// exception message and the stack trace to it as two separate error entries.
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("MigrateOtherItems class");
        /// <summary>
        /// Recreated empty on every MigrateOtherCalendarItems call. createCalenderItem appends the
        /// ApptUNID of each non-encrypted appointment it hands on when that id is non-empty, so the
        /// list covers only the document or documents of the current call.
        /// </summary>
        private ArrayList m_objListOfAppt;
        /// <summary>
        /// Both services are created anew on each entry-point call with the current credentials;
        /// the contact service is then shared by the contact step and the group step of the same
        /// call.
        /// </summary>
        private CalendarService obj_CalendarService;
        private ContactsService obj_ContactService;

        /// <summary>
        /// Only stores the user name and password. No Notes or network access happens here, and
        /// UserEmail stays unset until one of the Migrate methods runs and derives it.
        /// </summary>
        public MigrateOtherItems(string p_UserName, string p_Password)
        {
            this.UserName = p_UserName;
            this.UserPassword = p_Password;
        }

        /// <summary>
        /// Runs the contact step and then the group step on the same Notes document. The order
        /// matters: the contact row is migrated first, the account's existing Google contacts are
        /// downloaded after that call returns, and only then is the group row built and handed on
        /// with that list. Any exception is logged and swallowed. In that case ReleaseAllResources
        /// is skipped and the tables stay referenced until the next call rebuilds them.
        /// </summary>
        public void MigrateOtherContactItems(string p_strAttachmentPath, NotesDocument p_objContactDoc, NotesSession p_objNotesSession)
        {
            try
            {
                // Trim removes only leading and trailing whitespace of the joined address; any
                // whitespace inside the user name or the domain is kept as it is.
                UserEmail = (UserName + "@" + ObjectHolder.DomainName).Trim();
                _ContactsDoc = p_objContactDoc;
                // The empty string is passed as the application name. This one service object is
                // reused by createContactItem and createDistributionItem, so both steps work under
                // the same credentials set on the next line.
                obj_ContactService = new ContactsService("");
                obj_ContactService.setUserCredentials(UserEmail, this.UserPassword);
                // This must happen before getContactTable, since addContactTableData passes this
                // field to getAttachment as the extraction folder.
                m_strAttachmentPath = p_strAttachmentPath;
                getContactTable(p_objNotesSession);

                // getContactTable copies the document reference into _ContactsTempDoc before
                // reading any item. The check therefore passes whenever a non-null document was
                // given, even if building or migrating the contact row failed, and a null document
                // skips the download.
                if (_ContactsTempDoc != null)
                {
                    // GetGoogleContacts already fills the field itself; assigning its return value
                    // here matters on failure, when it returns null and the field becomes null for
                    // the group step.
                    this.GoogleContacts = this.GetGoogleContacts();

                }
                // The same document is read a second time, now for group items such as Members and
                // ListName. Its member list is passed on together with GoogleContacts as
                // downloaded just above.
                getGroupTable(p_objNotesSession, p_objContactDoc, m_strAttachmentPath);

                // Runs only when every earlier step returned normally; an exception thrown earlier
                // in this method jumps straight to the catch and leaves the tables referenced.
                ReleaseAllResources();

            }
            catch (Exception ex)
            {
                // Message and stack trace are logged as two entries; nothing is rethrown, so the
                // caller cannot tell from this method whether the migration succeeded.
                m_objLogFile.Error("MigrateOtherItems class -> MigrateOtherContactItems() : " + ex.Message);
                m_objLogFile.Error("MigrateOtherItems class -> MigrateOtherContactItems() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds a calendar service signed in with the derived address and migrates one calendar
        /// document through getCalenderTable. m_objListOfAppt is recreated here, so the appointment
        /// ids that createCalenderItem collects describe only this call. Any exception from
        /// building the service or the row is logged and swallowed.
        /// </summary>
        public void MigrateOtherCalendarItems(string p_strAttachmentPath, NotesDocument p_objCalendarDoc, NotesSession p_objNotesSession, string p_strNSFName)
        {
            try
            {
                UserEmail = (UserName + "@" + ObjectHolder.DomainName).Trim();
                obj_CalendarService = new CalendarService("");
                obj_CalendarService.setUserCredentials(UserEmail, UserPassword);
                // A fresh list per call; ids added by earlier calls on this instance are
                // discarded.
                m_objListOfAppt = new ArrayList();
                getCalenderTable(p_objNotesSession, m_strAttachmentPath, p_objCalendarDoc);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> MigrateOtherCalendarItems() : " + ex.Message);
                m_objLogFile.Error("MigrateOtherItems class -> MigrateOtherCalendarItems() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// To get all contacts in google and add to dictionary object to avoid duplicates.
        /// </summary>
        /// <returns>Dictionary contatainng google contacts.</returns>
        private Dictionary<Google.Contacts.Contact, string> GetGoogleContacts()
        {
            try
            {
                // The field is replaced with a new dictionary rather than cleared, so any list
                // from an earlier call on this instance is dropped before the download starts.
                this.GoogleContacts = new Dictionary<Google.Contacts.Contact, string>();
                RequestSettings objSettings = new RequestSettings("", UserEmail, UserPassword);
                // With AutoPaging on, enumerating Entries keeps requesting further pages of the
                // feed, so the loop below sees every contact in the account and not only the first
                // page.
                objSettings.AutoPaging = true;
                Google.Contacts.ContactsRequest objContactsRequest = new Google.Contacts.ContactsRequest(objSettings);
                Google.GData.Client.Feed<Google.Contacts.Contact> objContactsFeed = objContactsRequest.GetContacts();

                foreach (Google.Contacts.Contact entry in objContactsFeed.Entries)
                {
                    // Dictionary.Add throws ArgumentException when an equal key is already
                    // present. That exception lands in the catch below, which logs it and returns
                    // null, so the partly filled dictionary is not handed back.
                    this.GoogleContacts.Add(entry, entry.Title);
                }

                return this.GoogleContacts;
            }
            catch (Exception ex)
            {

                m_objLogFile.Error("MigrateOtherItems class -> GetGoogleContacts() : " + ex.Message);
                m_objLogFile.Error("MigrateOtherItems class -> GetGoogleContacts() : " + ex.StackTrace);

                // The caller assigns this null to GoogleContacts, so the group step then receives
                // null instead of a contact list.
                return null;
            }
        }

        /// <summary>
        /// Drops the three table references so the DataTables can be garbage-collected. Each create
        /// method builds a new table for the next document, so nothing here has to be undone before
        /// another migration call.
        /// </summary>
        private void ReleaseAllResources()
        {
            CalendarTable = null;
            ContactTable = null;
            GroupTable = null;
        }


        /// <summary>
        /// Builds a fresh ContactTable and migrates the single document stored in _ContactsDoc. The
        /// table is created before the try block, and createContactTable logs its own failures.
        /// Errors while reading or migrating the row are logged in the inner catch with a [Contacts
        /// For Loop] tag.
        /// </summary>
        private void getContactTable(NotesSession p_objNotesSession)
        {
            this.createContactTable();
            try
            {
                // Copied before any item is read, so _ContactsTempDoc equals the passed document
                // whether or not the row below succeeds; MigrateOtherContactItems relies on that
                // to decide whether to download Google contacts.
                _ContactsTempDoc = _ContactsDoc;
                try
                {
                    this.addContactTableData(_ContactsDoc);

                }
                catch (Exception ex)
                {
                    // The message and stack trace go to separate log entries; the exception is not
                    // passed up, so MigrateOtherContactItems continues with the download and the
                    // group step.
                    m_objLogFile.Error("MigrateOtherItems class ->getContactTable() : " + "[Contacts For Loop] ::" + ex.Message);
                    m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
                }
            }
            catch (Exception ex)
            {

                m_objLogFile.Error("MigrateOtherItems class -> getContactTable() : " + ex.Message);
                m_objLogFile.Error("MigrateOtherItems class -> getContactTable() : " + "Stack Strace :: " + ex.StackTrace);
            }

        }

        /// <summary>
        /// Reads each contact item's first value as a string, converts the two date items, flattens
        /// Categories, extracts attachments and adds everything as one row. Those values must line
        /// up by position with the columns created in createContactTable. The row is then migrated
        /// and removed. Any exception, for example an item whose value array is empty so that index
        /// 0 is out of range, is logged and the whole contact is skipped.
        /// </summary>
        private void addContactTableData(NotesDocument contactsDoc)
        {
            try
            {
                // GetItemValue returns the item's values as an array. The cast to object[] plus
                // index 0 keeps only the first value, and "as string" yields null when that value
                // is not a string, such as a number or a date. Such items reach the row as null,
                // which the DataTable stores as DBNull.
                string strADMD = ((object[])contactsDoc.GetItemValue("ADMD"))[0] as string;
                string strAltFullName = ((object[])contactsDoc.GetItemValue("AltFullName"))[0] as string;
                string strAltFullNameLanguage = ((object[])contactsDoc.GetItemValue("AltFullNameLanguage"))[0] as string;
                string strAltFullNameLanguageDisplay_1 = ((object[])contactsDoc.GetItemValue("AltFullNameLanguageDisplay_1"))[0] as string;
                string strAltFullNameSort = ((object[])contactsDoc.GetItemValue("AltFullNameSort"))[0] as string;
                // Dates start at DateTime.MinValue, which marks "no date" in the DateTime column.
                // DBNull or empty text keeps that value. Anything else goes through
                // Convert.ToDateTime, which passes a DateTime through unchanged and parses a
                // string using the current culture. A string it cannot parse throws
                // FormatException, and the whole contact is skipped.
                DateTime dtAnniversary = DateTime.MinValue;
                if (!((object[])contactsDoc.GetItemValue("Anniversary"))[0].Equals(System.DBNull.Value))
                {
                    if (!string.IsNullOrEmpty(((object[])contactsDoc.GetItemValue("Anniversary"))[0].ToString()))
                    {
                        dtAnniversary = Convert.ToDateTime(((object[])contactsDoc.GetItemValue("Anniversary"))[0]);
                    }
                    else
                    {
                        dtAnniversary = DateTime.MinValue;
                    }
                }
                string strAreaCodeFromLoc = ((object[])contactsDoc.GetItemValue("AreaCodeFromLoc"))[0] as string;
                string strAssistant = ((object[])contactsDoc.GetItemValue("Assistant"))[0] as string;
                // Birthday follows the same rule as Anniversary: MinValue for DBNull or empty
                // text, otherwise Convert.ToDateTime on the first value.
                DateTime dtBirthday = DateTime.MinValue;
                if (!((object[])contactsDoc.GetItemValue("Birthday"))[0].Equals(System.DBNull.Value))
                {
                    if (!string.IsNullOrEmpty(((object[])contactsDoc.GetItemValue("Birthday"))[0].ToString()))
                    {
                        dtBirthday = Convert.ToDateTime(((object[])contactsDoc.GetItemValue("Birthday"))[0]);
                    }
                    else
                    {
                        dtBirthday = DateTime.MinValue;
                    }
                }
                string strBlogsite = ((object[])contactsDoc.GetItemValue("Blogsite"))[0] as string;
                string strBriefcase = ((object[])contactsDoc.GetItemValue("Briefcase"))[0] as string;
                string strBusinessAddress = ((object[])contactsDoc.GetItemValue("BusinessAddress"))[0] as string;
                string strC = ((object[])contactsDoc.GetItemValue("C"))[0] as string;
                // Categories becomes one comma-separated string in which blank and non-string
                // entries are dropped. For example, the values Work, "", Home first build
                // "Work,Home,", and the trailing comma is then cut to give "Work,Home". A null or
                // empty first value gives "".
                string strFirstCategory = null;
                string strCommaCategories = null;
                string strCategory = null;
                if (((object[])contactsDoc.GetItemValue("Categories"))[0] != null)
                {
                    if (((object[])contactsDoc.GetItemValue("Categories"))[0].ToString().Length > 0)
                    {
                        strFirstCategory = ((object[])contactsDoc.GetItemValue("Categories"))[0] as string;
                        if (strFirstCategory != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])contactsDoc.GetItemValue("Categories")).Length; iCnt++)
                            {
                                strCategory = (((object[])contactsDoc.GetItemValue("Categories"))[iCnt] as string);
                                if (strCategory != null && strCategory != "")
                                {
                                    // Each kept entry is followed by a comma, so the string always
                                    // ends with one separator too many until the Remove below
                                    // strips it.
                                    strCommaCategories += strCategory + ",";
                                }

                            }

                            if (strCommaCategories != null && strCommaCategories != "")
                            {
                                // Remove at Length - 1 drops only the final comma, e.g.
                                // "Work,Home," becomes "Work,Home". The check above guarantees at
                                // least one character, so the index cannot be negative.
                                strCommaCategories = strCommaCategories.Remove(strCommaCategories.Length - 1);
                            }
                            else
                            { strCommaCategories = ""; }
                        }
                        else
                        {
                            strCommaCategories = ((object[])contactsDoc.GetItemValue("Categories"))[0] as string;
                        }
                    }
                    else
                    {
                        strCommaCategories = "";
                    }
                }
                else
                {
                    strCommaCategories = "";
                }
                string strCellPhoneNumber = ((object[])contactsDoc.GetItemValue("CellPhoneNumber"))[0] as string;
                string strDspCellPhone = ((object[])contactsDoc.GetItemValue("dspCellPhone"))[0] as string;
                string strCertificate = ((object[])contactsDoc.GetItemValue("Certificate"))[0] as string;
                string strChildren = ((object[])contactsDoc.GetItemValue("Children"))[0] as string;
                string strCity = ((object[])contactsDoc.GetItemValue("City"))[0] as string;
                string strComment = ((object[])contactsDoc.GetItemValue("Comment"))[0] as string;
                string strCompanyName = ((object[])contactsDoc.GetItemValue("CompanyName"))[0] as string;
                string strCountry = ((object[])contactsDoc.GetItemValue("Country"))[0] as string;
                string strCustom1 = ((object[])contactsDoc.GetItemValue("Custom1"))[0] as string;
                string strCustom2 = ((object[])contactsDoc.GetItemValue("Custom2"))[0] as string;
                string strCustom3 = ((object[])contactsDoc.GetItemValue("Custom3"))[0] as string;
                string strDDA1 = ((object[])contactsDoc.GetItemValue("DDA1"))[0] as string;
                string strDDA2 = ((object[])contactsDoc.GetItemValue("DDA2"))[0] as string;
                string strDDA3 = ((object[])contactsDoc.GetItemValue("DDA3"))[0] as string;
                string strDDA4 = ((object[])contactsDoc.GetItemValue("DDA4"))[0] as string;
                string strDefaultELabelList = ((object[])contactsDoc.GetItemValue("DefaultELabelList"))[0] as string;
                string strDepartment = ((object[])contactsDoc.GetItemValue("Department"))[0] as string;
                string strDocumentAccess = ((object[])contactsDoc.GetItemValue("DocumentAccess"))[0] as string;
                string strDspAltName = ((object[])contactsDoc.GetItemValue("dspAltName"))[0] as string;
                string strDspAnniversary = ((object[])contactsDoc.GetItemValue("dspAnniversary"))[0] as string;
                string strDspAssistant = ((object[])contactsDoc.GetItemValue("dspAssistant"))[0] as string;
                string strDspBirthday = ((object[])contactsDoc.GetItemValue("dspBirthday"))[0] as string;
                string strDspBlogsite = ((object[])contactsDoc.GetItemValue("dspBlogsite"))[0] as string;
                string strDspCategories = ((object[])contactsDoc.GetItemValue("dspCategories"))[0] as string;
                string strDspCertificate = ((object[])contactsDoc.GetItemValue("dspCertificate"))[0] as string;
                string strDspChildren = ((object[])contactsDoc.GetItemValue("dspChildren"))[0] as string;
                string strDspCompany = ((object[])contactsDoc.GetItemValue("dspCompany"))[0] as string;
                string strDspCustom1 = ((object[])contactsDoc.GetItemValue("dspCustom1"))[0] as string;
                string strDspCustom2 = ((object[])contactsDoc.GetItemValue("dspCustom2"))[0] as string;
                string strDspCustom3 = ((object[])contactsDoc.GetItemValue("dspCustom3"))[0] as string;
                string strDspDefaultPhone10 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone10"))[0] as string;
                string strDspDefaultPhone2 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone2"))[0] as string;
                string strDspDefaultPhone3 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone3"))[0] as string;
                string strDspDefaultPhone4 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone4"))[0] as string;
                string strDspDefaultPhone5 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone5"))[0] as string;
                string strDspDefaultPhone6 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone6"))[0] as string;
                string strDspDefaultPhone7 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone7"))[0] as string;
                string strDspDefaultPhone8 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone8"))[0] as string;
                string strDspDefaultPhone9 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone9"))[0] as string;
                string strDspDepartment = ((object[])contactsDoc.GetItemValue("dspDepartment"))[0] as string;
                string strDspEmail1 = ((object[])contactsDoc.GetItemValue("dspEmail1"))[0] as string;
                string strDspEmail2 = ((object[])contactsDoc.GetItemValue("dspEmail2"))[0] as string;
                string strDspEmail3 = ((object[])contactsDoc.GetItemValue("dspEmail3"))[0] as string;
                string strDspEmail4 = ((object[])contactsDoc.GetItemValue("dspEmail4"))[0] as string;
                string strDspEmail5 = ((object[])contactsDoc.GetItemValue("dspEmail5"))[0] as string;
                string strDspFullName = ((object[])contactsDoc.GetItemValue("dspFullName"))[0] as string;
                string strDspFullNameAdv = ((object[])contactsDoc.GetItemValue("dspFullNameAdv"))[0] as string;
                string strDspJobTitle = ((object[])contactsDoc.GetItemValue("DisplyJobTitle"))[0] as string;
                string strDspLocation = ((object[])contactsDoc.GetItemValue("dspLocation"))[0] as string;
                string strDspMailDomain = ((object[])contactsDoc.GetItemValue("dspMailDomain"))[0] as string;
                string strDspManager = ((object[])contactsDoc.GetItemValue("dspManager"))[0] as string;
                string strDspNameDisplayPref = ((object[])contactsDoc.GetItemValue("dspNameDisplayPref"))[0] as string;
                string strDspOfficePhone = ((object[])contactsDoc.GetItemValue("dspOfficePhone"))[0] as string;
                string strDspPublicKey = ((object[])contactsDoc.GetItemValue("dspPublicKey"))[0] as string;
                string strDspSametimeLogin = ((object[])contactsDoc.GetItemValue("dspSametimeLogin"))[0] as string;
                string strDspShortName = ((object[])contactsDoc.GetItemValue("dspShortName"))[0] as string;
                string strDspSpouse = ((object[])contactsDoc.GetItemValue("dspSpouse"))[0] as string;
                string strDspUserCert = ((object[])contactsDoc.GetItemValue("dspUserCert"))[0] as string;
                string strDspWebSite = ((object[])contactsDoc.GetItemValue("dspWebSite"))[0] as string;
                string strDspX509 = ((object[])contactsDoc.GetItemValue("dspX509"))[0] as string;
                string strDspPager = ((object[])contactsDoc.GetItemValue("dspPager"))[0] as string;
                string strELabel1 = ((object[])contactsDoc.GetItemValue("ELabel1"))[0] as string;
                string strELabel2 = ((object[])contactsDoc.GetItemValue("ELabel2"))[0] as string;
                string strELabel3 = ((object[])contactsDoc.GetItemValue("ELabel3"))[0] as string;
                string strELabel4 = ((object[])contactsDoc.GetItemValue("ELabel4"))[0] as string;
                string strELabel5 = ((object[])contactsDoc.GetItemValue("Elabel5"))[0] as string;
                string strEmail_1 = ((object[])contactsDoc.GetItemValue("email_1"))[0] as string;
                string strEmail_5 = ((object[])contactsDoc.GetItemValue("email_5"))[0] as string;
                string strFirstName = ((object[])contactsDoc.GetItemValue("FirstName"))[0] as string;
                string strForm = ((object[])contactsDoc.GetItemValue("Form"))[0] as string;
                string strFullName = ((object[])contactsDoc.GetItemValue("FullName"))[0] as string;
                string strFullNameInput = ((object[])contactsDoc.GetItemValue("FullNameInput"))[0] as string;
                string strHomeAddress = ((object[])contactsDoc.GetItemValue("HomeAddress"))[0] as string;
                string strHomeFaxPhoneNumber = ((object[])contactsDoc.GetItemValue("HomeFaxPhoneNumber"))[0] as string;
                string strInternetAddress = ((object[])contactsDoc.GetItemValue("InternetAddress"))[0] as string;
                string strInternetAddress1 = ((object[])contactsDoc.GetItemValue("InternetAddress1"))[0] as string;
                string strJobTitle = ((object[])contactsDoc.GetItemValue("JobTitle"))[0] as string;
                string strLastName = ((object[])contactsDoc.GetItemValue("LastName"))[0] as string;
                string strLocation = ((object[])contactsDoc.GetItemValue("Location"))[0] as string;
                string strLogo = ((object[])contactsDoc.GetItemValue("Logo"))[0] as string;
                string strMailAddress = ((object[])contactsDoc.GetItemValue("MailAddress"))[0] as string;
                string strMailDomain = ((object[])contactsDoc.GetItemValue("MailDomain"))[0] as string;
                string strMailSystem = ((object[])contactsDoc.GetItemValue("MailSystem"))[0] as string;
                string strManager = ((object[])contactsDoc.GetItemValue("Manager"))[0] as string;
                string strMiddleInitial = ((object[])contactsDoc.GetItemValue("MiddleInitial"))[0] as string;
                string strMiscPhone1 = ((object[])contactsDoc.GetItemValue("miscPhone1"))[0] as string;
                string strMiscPhone2 = ((object[])contactsDoc.GetItemValue("miscPhone2"))[0] as string;
                string strMiscPhone3 = ((object[])contactsDoc.GetItemValue("miscPhone3"))[0] as string;
                string strMS_email_1 = ((object[])contactsDoc.GetItemValue("MS_email_1"))[0] as string;
                string strMS_email_5 = ((object[])contactsDoc.GetItemValue("MS_email_5"))[0] as string;
                string strMS_miscphone1 = ((object[])contactsDoc.GetItemValue("MS_miscphone1"))[0] as string;
                string strMS_miscphone2 = ((object[])contactsDoc.GetItemValue("MS_miscphone2"))[0] as string;
                string strMS_miscphone3 = ((object[])contactsDoc.GetItemValue("MS_miscphone3"))[0] as string;
                string strNameDisplayPref = ((object[])contactsDoc.GetItemValue("NameDisplayPref"))[0] as string;
                string strNameHelperInput = ((object[])contactsDoc.GetItemValue("NameHelperInput"))[0] as string;
                string strO = ((object[])contactsDoc.GetItemValue("O"))[0] as string;
                string strOfficeCity = ((object[])contactsDoc.GetItemValue("OfficeCity"))[0] as string;
                string strOfficeCountry = ((object[])contactsDoc.GetItemValue("OfficeCountry"))[0] as string;
                string strOfficeFAXPhoneNumber = ((object[])contactsDoc.GetItemValue("OfficeFAXPhoneNumber"))[0] as string;
                string strDspFax = ((object[])contactsDoc.GetItemValue("dspFax"))[0] as string;
                string strOfficePhoneNumber = ((object[])contactsDoc.GetItemValue("OfficePhoneNumber"))[0] as string;
                string strDspPhone = ((object[])contactsDoc.GetItemValue("dspPhone"))[0] as string;
                // OfficePhoneNumber may hold several values. The first goes to the
                // OfficePhoneNumber column and, when there are at least two, the second goes to
                // OfficePhoneNumber2. With values A and B both columns are filled, a third value
                // is not read at all, and a single value leaves OfficePhoneNumber2 as "".
                string strOfficePhoneNumber2 = "";
                if (((object[])contactsDoc.GetItemValue("OfficePhoneNumber")).Length > 1)
                {
                    strOfficePhoneNumber2 = ((object[])contactsDoc.GetItemValue("OfficePhoneNumber"))[1] as string;
                }
                string strOfficeState = ((object[])contactsDoc.GetItemValue("OfficeState"))[0] as string;
                string strOfficeStreetAddress = ((object[])contactsDoc.GetItemValue("OfficeStreetAddress"))[0] as string;
                string strOfficeZip = ((object[])contactsDoc.GetItemValue("OfficeZip"))[0] as string;
                string strOtherCity = ((object[])contactsDoc.GetItemValue("OtherCity"))[0] as string;
                string strOtherCountry = ((object[])contactsDoc.GetItemValue("OtherCountry"))[0] as string;
                string strOtherState = ((object[])contactsDoc.GetItemValue("OtherState"))[0] as string;
                string strOtherStreetAddress = ((object[])contactsDoc.GetItemValue("OtherStreetAddress"))[0] as string;
                string strOtherZip = ((object[])contactsDoc.GetItemValue("OtherZip"))[0] as string;
                string strOU1 = ((object[])contactsDoc.GetItemValue("OU1"))[0] as string;
                string strOU2 = ((object[])contactsDoc.GetItemValue("OU2"))[0] as string;
                string strOU3 = ((object[])contactsDoc.GetItemValue("OU3"))[0] as string;
                string strOU4 = ((object[])contactsDoc.GetItemValue("OU4"))[0] as string;
                string strPersPager = ((object[])contactsDoc.GetItemValue("PersPager"))[0] as string;
                string strPhone_1 = ((object[])contactsDoc.GetItemValue("phone_1"))[0] as string;
                string strPhone_2 = ((object[])contactsDoc.GetItemValue("phone_2"))[0] as string;
                string strPhone_3 = ((object[])contactsDoc.GetItemValue("phone_3"))[0] as string;
                string strPhone_4 = ((object[])contactsDoc.GetItemValue("phone_4"))[0] as string;
                string strPhone_5 = ((object[])contactsDoc.GetItemValue("phone_5"))[0] as string;
                string strPhone_6a = ((object[])contactsDoc.GetItemValue("phone_6a"))[0] as string;
                string strPhone_7 = ((object[])contactsDoc.GetItemValue("phone_7"))[0] as string;
                string strPhone_8 = ((object[])contactsDoc.GetItemValue("phone_8"))[0] as string;
                string strPhone_9 = ((object[])contactsDoc.GetItemValue("phone_9"))[0] as string;
                string strPhone_10 = ((object[])contactsDoc.GetItemValue("phone_10"))[0] as string;
                string strPhoneNumber = ((object[])contactsDoc.GetItemValue("PhoneNumber"))[0] as string;
                // Same split for PhoneNumber: the first value fills PhoneNumber and the second, if
                // present, fills the column named HomePhoneNumber2.
                string strPhoneNumber2 = "";
                if (((object[])contactsDoc.GetItemValue("PhoneNumber")).Length > 1)
                {
                    strPhoneNumber2 = ((object[])contactsDoc.GetItemValue("PhoneNumber"))[1] as string;
                }
                string strPhoneNumber_10 = ((object[])contactsDoc.GetItemValue("PhoneNumber_10"))[0] as string;
                string strPhoneNumber_6 = ((object[])contactsDoc.GetItemValue("PhoneNumber_6"))[0] as string;
                string strPhoneNumber_8 = ((object[])contactsDoc.GetItemValue("PhoneNumber_8"))[0] as string;
                string strPhoneNumber_9 = ((object[])contactsDoc.GetItemValue("PhoneNumber_9"))[0] as string;
                string strPhoto = ((object[])contactsDoc.GetItemValue("Photo"))[0] as string;
                string strPhotoURL = ((object[])contactsDoc.GetItemValue("PhotoURL"))[0] as string;
                string strPrimaryAddress = ((object[])contactsDoc.GetItemValue("primaryAddress"))[0] as string;
                string strPrimaryPhoneNumber = ((object[])contactsDoc.GetItemValue("primaryPhoneNumber"))[0] as string;
                string strPrimaryPick = ((object[])contactsDoc.GetItemValue("PrimaryPick"))[0] as string;
                string strPRMD = ((object[])contactsDoc.GetItemValue("PRMD"))[0] as string;
                string strPublicKey = ((object[])contactsDoc.GetItemValue("PublicKey"))[0] as string;
                string strSametimeLogin = ((object[])contactsDoc.GetItemValue("SametimeLogin"))[0] as string;
                string strSavedUpdate = ((object[])contactsDoc.GetItemValue("SavedUpdate"))[0] as string;
                string strSetField = ((object[])contactsDoc.GetItemValue("setField"))[0] as string;
                string strShimmerFields = ((object[])contactsDoc.GetItemValue("ShimmerFields"))[0] as string;
                string strShortName = ((object[])contactsDoc.GetItemValue("ShortName"))[0] as string;
                string strSpouse = ((object[])contactsDoc.GetItemValue("Spouse"))[0] as string;
                string strState = ((object[])contactsDoc.GetItemValue("State"))[0] as string;
                string strStreetAddress = ((object[])contactsDoc.GetItemValue("StreetAddress"))[0] as string;
                string strSuffix = ((object[])contactsDoc.GetItemValue("Suffix"))[0] as string;
                string strTitle = ((object[])contactsDoc.GetItemValue("Title"))[0] as string;
                string strType = ((object[])contactsDoc.GetItemValue("Type"))[0] as string;
                string strUnmappedData = ((object[])contactsDoc.GetItemValue("UnmappedData"))[0] as string;
                string strUserCertificateDisplay = ((object[])contactsDoc.GetItemValue("userCertificateDisplay"))[0] as string;
                string strWebsite = ((object[])contactsDoc.GetItemValue("Website"))[0] as string;
                string strX121 = ((object[])contactsDoc.GetItemValue("X121"))[0] as string;
                string strX509Issuers = ((object[])contactsDoc.GetItemValue("X509Issuers"))[0] as string;
                string strZip = ((object[])contactsDoc.GetItemValue("Zip"))[0] as string;
                // Extracts every $FILE attachment of the contact into m_strAttachmentPath and
                // returns the saved paths joined with ';', or null when nothing was saved. Files
                // are written to disk here, before the row exists, so a later failure in this
                // method still leaves them on disk.
                string strAttachmentPaths = getAttachment(contactsDoc, null, m_strAttachmentPath);
                string strImagepath = String.Empty;
                // The first saved path becomes the ContactImage value while the full list still
                // goes to AttachmentString. For example, "a.jpg;b.doc" gives ContactImage "a.jpg";
                // a null or empty result leaves ContactImage as String.Empty.
                if (strAttachmentPaths != "" && strAttachmentPaths != null)
                {
                    string[] arrAttachmentPaths = strAttachmentPaths.Split(';');
                    if (arrAttachmentPaths.Length > 0)
                    {
                        strImagepath = arrAttachmentPaths[0];
                    }
                }
                string strMiscLabel1 = ((object[])contactsDoc.GetItemValue("MiscLabel1"))[0] as string;
                string strMiscLabel2 = ((object[])contactsDoc.GetItemValue("MiscLabel2"))[0] as string;
                string strMiscLabel3 = ((object[])contactsDoc.GetItemValue("MiscLabel3"))[0] as string;

                // The AltFullNameSort item is read a second time for the PhoneticName column, so
                // that column and AltFullNameSort carry the same value.
                string strPhoneticName = ((object[])contactsDoc.GetItemValue("AltFullNameSort"))[0] as string;

                // DataRowCollection.Add with an object array binds values by position. This list
                // must stay in exactly the order of the Columns.Add calls in createContactTable;
                // adding, removing or reordering an entry on one side alone shifts every later
                // value into the wrong column. The leading 0 and "Contact" fill Parent_Id and
                // Folder_Name, "False" fills the column named Empty, and null values become
                // DBNull.
                ContactTable.Rows.Add(0,
                                    "Contact", strADMD, strAltFullName, strAltFullNameLanguage, strAltFullNameLanguageDisplay_1,
                                    strAltFullNameSort, dtAnniversary, strAreaCodeFromLoc, strAssistant, dtBirthday, strBlogsite,
                                    strBriefcase, strBusinessAddress, strC, strCommaCategories, strCellPhoneNumber, strCertificate,
                                    strChildren, strCity, strComment, strCompanyName, strCountry, strCustom1, strCustom2,
                                    strCustom3, strDDA1, strDDA2, strDDA3, strDDA4, strDefaultELabelList, strDepartment, strDocumentAccess,
                                    strDspAltName, strDspAnniversary, strDspAssistant, strDspBirthday, strDspBlogsite, strDspCategories,
                                    strDspCertificate, strDspChildren, strDspCompany, strDspCustom1, strDspCustom2, strDspCustom3,
                                    strDspDefaultPhone10, strDspDefaultPhone2, strDspDefaultPhone3, strDspDefaultPhone4, strDspDefaultPhone5,
                                    strDspDefaultPhone6, strDspDefaultPhone7, strDspDefaultPhone8, strDspDefaultPhone9, strDspDepartment,
                                    strDspEmail1, strDspEmail2, strDspEmail3, strDspEmail4, strDspEmail5, strDspFullName, strDspFullNameAdv,
                                    strDspJobTitle, strDspLocation, strDspMailDomain, strDspManager, strDspNameDisplayPref, strDspOfficePhone,
                                    strDspPublicKey, strDspSametimeLogin, strDspShortName, strDspSpouse, strDspUserCert, strDspWebSite,
                                    strDspX509, strELabel1, strELabel2, strELabel3, strELabel4, strELabel5, strEmail_1, strEmail_5,
                                    strFirstName, strForm, strFullName, strFullNameInput, strHomeAddress, strHomeFaxPhoneNumber,
                                    strInternetAddress, strInternetAddress1, strJobTitle, strLastName, strLocation, strLogo,
                                    strMailAddress, strMailDomain, strMailSystem, strManager, strMiddleInitial, strMiscPhone1,
                                    strMiscPhone2, strMiscPhone3, strMS_email_1, strMS_email_5, strMS_miscphone1, strMS_miscphone2,
                                    strMS_miscphone3, strNameDisplayPref, strNameHelperInput, strO, strOfficeCity, strOfficeCountry,
                                    strOfficeFAXPhoneNumber, strOfficePhoneNumber, strOfficeState, strOfficeStreetAddress, strOfficeZip,
                                    strOtherCity, strOtherCountry, strOtherState, strOtherStreetAddress, strOtherZip, strOU1, strOU2,
                                    strOU3, strOU4, strPersPager, strPhoneNumber, strPhoneNumber_10, strPhoneNumber_6, strPhoneNumber_8,
                                    strPhoneNumber_9, strPhoto, strPhotoURL, strPrimaryAddress, strPrimaryPhoneNumber, strPrimaryPick,
                                    strPRMD, strPublicKey, strSametimeLogin, strSavedUpdate, strSetField, strShimmerFields, strShortName,
                                    strSpouse, strState, strStreetAddress, strSuffix, strTitle, strType, strUnmappedData,
                                    strUserCertificateDisplay, strWebsite, strX121, strX509Issuers, strZip,
                                    strPhone_1, strPhone_2, strPhone_3, strPhone_4,
                                    strPhone_5, strPhone_6a, strPhone_7, strPhone_8, strPhone_9, strPhone_10,
                                    "False", strOfficePhoneNumber2, strPhoneNumber2, strDspPager, strImagepath, strDspFax, strDspPhone,
                                    strDspCellPhone, strMiscLabel1, strMiscLabel2, strMiscLabel3, strAttachmentPaths, strPhoneticName
                                    );

                // The row just added is the last one, because getContactTable rebuilds the table
                // empty before each contact and adds only this row.
                DataRow objContactRow = ContactTable.Rows[ContactTable.Rows.Count - 1];
                if (objContactRow != null)
                {

                    // createContactItem has no catch of its own. If the migration throws, control
                    // jumps to this method's catch and the Remove below is skipped, but the next
                    // getContactTable call replaces the whole table anyway.
                    createContactItem(objContactRow);

                    ContactTable.Rows.Remove(objContactRow);
                }

            }
            catch (Exception ex)
            {
                // Logging here ends the contact step quietly: getContactTable and
                // MigrateOtherContactItems carry on with the download and the group step as if the
                // contact had been migrated.
                m_objLogFile.Error("MigrateOtherItems class -> addContactTableData() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }

        }

        /// <summary>
        /// Walks the document's items and, for every item named $FILE, extracts each named embedded
        /// file into p_strAttachmentPath. Names are cleaned first. A name that already exists in
        /// that folder is written into a new numbered Dup_ subfolder instead of the main folder.
        /// Paths of files extracted without error are joined with ';' and returned without the
        /// trailing separator; null means nothing was saved or an error escaped the per-file
        /// handling. Being static, it uses no instance state apart from the shared counter and
        /// logger.
        /// </summary>
        private static string getAttachment(NotesDocument docAttachment, string p_strFolderName, string p_strAttachmentPath)
        {
            string strAttachments = null;
            string strAttachmentFilePaths = null;
            string strAttachFilePath = null;
            try
            {
                // Items is returned as a plain object. The "as" cast gives null when it is not an
                // object array, and in that case nothing is extracted and null is returned.
                object[] objItems = docAttachment.Items as object[];
                string[] arrFileNameParts = null;
                if (objItems != null)
                {
                    if (objItems.Length > 0)
                    {
                        #region " Get Attachmed Files From $FILE filed"
                        foreach (NotesItem objNotesItem in objItems)
                        {
                            // Only items whose name equals "$FILE" exactly are considered; the
                            // string comparison is case-sensitive, and all other items are passed
                            // over.
                            if (objNotesItem.Name == "$FILE")
                            {
                                string strFirstFileName = (((object[])objNotesItem.Values)[0] as string);
                                // Each value of a $FILE item is treated as one attachment name; a
                                // single item can therefore yield several files.
                                foreach (object objFileName in (object[])objNotesItem.Values)
                                {
                                    // A null entry ends the scan of this item's names, so later
                                    // names in the same item are not extracted.
                                    if (objFileName == null) { break; }
                                    // The lookup uses the name exactly as stored, before the comma
                                    // split and character cleaning below; a null result skips that
                                    // name without a log entry.
                                    NotesEmbeddedObject objEmbeddedFile = docAttachment.GetAttachment(objFileName.ToString());
                                    if (objEmbeddedFile != null)
                                    {
                                        string strFileName = objFileName.ToString();
                                        if (strFileName != null && strFileName != "")
                                        {
                                            /* This is to get the Proper Attachment name by removing "0," in string FILE ( 0,XYZ.doc )
                                                which is commonly observed in some of the Attachments */
                                            if (strFileName.Contains(","))
                                            {
                                                // Only the text after the last comma is kept, so
                                                // "a,b,c.doc" becomes "c.doc" and a name without a
                                                // comma is left unchanged.
                                                arrFileNameParts = strFileName.Split(',');
                                                strFileName = arrFileNameParts[arrFileNameParts.Length - 1];
                                            }
                                            // Every character that Path.GetInvalidFileNameChars
                                            // reports is replaced by an underscore, e.g. "a/b.txt"
                                            // becomes "a_b.txt", so the name can be used as a
                                            // single file name inside the target folder.
                                            foreach (char invalidFileNameChar in Path.GetInvalidFileNameChars())
                                            {
                                                strFileName = strFileName.Replace(invalidFileNameChar, '_');
                                            }
                                            // Existence is checked against the main folder only.
                                            // An earlier Dup_ folder is never reused, so every
                                            // clash in the run gets a folder of its own.
                                            FileInfo objFileInfo = new FileInfo(Path.Combine(p_strAttachmentPath, strFileName));
                                            if (objFileInfo.Exists)
                                            {
                                                #region " Duplicate  File Path "
                                                // With the counter at 4, this clash creates Dup_5
                                                // below the attachment folder and extracts the file
                                                // there. Directory.CreateDirectory does nothing if
                                                // that folder already exists, for example from an
                                                // earlier run, and returns normally.
                                                m_siAttachCnt++;
                                                string strDupFolderPath = Path.Combine(p_strAttachmentPath, "Dup_" + m_siAttachCnt);
                                                Directory.CreateDirectory(strDupFolderPath);
                                                strAttachFilePath = Path.Combine(strDupFolderPath, strFileName);
                                                try
                                                {
                                                    objEmbeddedFile.ExtractFile(strAttachFilePath);
                                                    // The path is appended only after ExtractFile
                                                    // returns, so a failed extraction is logged and left
                                                    // out of the result, and the file count in the
                                                    // result can be lower than the number of names.
                                                    strAttachmentFilePaths = strAttachmentFilePaths + strAttachFilePath + ";";
                                                }
                                                catch (Exception ex)
                                                {
                                                    // p_strFolderName is used only in these log lines.
                                                    // The contact step passes null, and concatenating a
                                                    // null string adds nothing, so the folder line shows
                                                    // an empty name.
                                                    m_objLogFile.Error(" MigrateOtherItems  ->getAttachment()[" + "f_objNotesEmbAttachfile.ExtractFile() in Dup Folder" + "] :: " + ex.Message);
                                                    m_objLogFile.Error(" Folder Name     :: " + p_strFolderName);
                                                    m_objLogFile.Error(" Attachment Name :: " + strFileName);
                                                }
                                                #endregion
                                            }
                                            else
                                            {
                                                // No clash, so the file goes straight into the
                                                // attachment folder under its cleaned name.
                                                strAttachFilePath = Path.Combine(p_strAttachmentPath, strFileName);
                                                try
                                                {
                                                    objEmbeddedFile.ExtractFile(strAttachFilePath);
                                                    // Same rule as the duplicate branch: the path is
                                                    // recorded only once the extraction has succeeded.
                                                    strAttachmentFilePaths = strAttachmentFilePaths + strAttachFilePath + ";";
                                                }
                                                catch (Exception ex)
                                                {
                                                    m_objLogFile.Error(" MigrateOtherItems  ->getAttachment()[" + "f_objNotesEmbAttachfile.ExtractFile()" + "] :: " + ex.Message);
                                                    m_objLogFile.Error(" Folder Name     :: " + p_strFolderName);
                                                    m_objLogFile.Error(" Attachment Name :: " + strFileName);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        // Drops the trailing separator, e.g. "x.doc;y.pdf;" becomes "x.doc;y.pdf";
                        // when no file was saved the method returns null rather than "".
                        if (strAttachmentFilePaths != null && strAttachmentFilePaths != "")
                        {
                            strAttachments = strAttachmentFilePaths.Remove(strAttachmentFilePaths.Length - 1);
                        }
                        else
                        {
                            strAttachments = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems  -> getAttachment() : " + ex.Message);
                m_objLogFile.Error(" Stack Strace : " + ex.StackTrace);
                // Errors outside the per-file catches return null. Any paths gathered so far are
                // then lost to the caller, even though those files were already written to disk.
                return null;
            }

            return strAttachments;
        }

        /// <summary>
        /// Hands the finished row to ContactMigration together with the user name, password and the
        /// shared contact service, passing IMAPAccountDetails.ENUM_Mode.NEW as its text form. There
        /// is no catch here, so exceptions from the migration surface in addContactTableData and
        /// skip the row removal.
        /// </summary>
        private void createContactItem(DataRow p_objDataRow)
        {
            ContactMigration objContactMigration = new ContactMigration(p_objDataRow);
            objContactMigration.ProcessContactMigration(UserName, UserPassword, obj_ContactService, IMAPAccountDetails.ENUM_Mode.NEW.ToString());
        }

        /// <summary>
        /// Method to create Contacts table in data table format.
        /// </summary>
        private void createContactTable()
        {
            try
            {
                ContactTable = new DataTable();
                ContactTable.Columns.Add("Parent_Id", typeof(int));
                ContactTable.Columns.Add("Folder_Name", typeof(string));
                ContactTable.Columns.Add("ADMD", typeof(string));
                ContactTable.Columns.Add("AltFullName", typeof(string));
                ContactTable.Columns.Add("AltFullNameLanguage", typeof(string));
                ContactTable.Columns.Add("AltFullNameLanguageDisplay_1", typeof(string));
                ContactTable.Columns.Add("AltFullNameSort", typeof(string));
                // Anniversary and Birthday are DateTime columns; they receive DateTime.MinValue
                // rather than DBNull when the Notes item was empty or DBNull.
                ContactTable.Columns.Add("Anniversary", typeof(DateTime));
                ContactTable.Columns.Add("AreaCodeFromLoc", typeof(string));
                ContactTable.Columns.Add("Assistant", typeof(string));
                ContactTable.Columns.Add("Birthday", typeof(DateTime));
                ContactTable.Columns.Add("Blogsite", typeof(string));
                ContactTable.Columns.Add("Briefcase", typeof(string));
                ContactTable.Columns.Add("BusinessAddress", typeof(string));
                ContactTable.Columns.Add("C", typeof(string));
                // Holds the comma-joined category list built in addContactTableData, not just the
                // first category.
                ContactTable.Columns.Add("Categories", typeof(string));
                ContactTable.Columns.Add("CellPhoneNumber", typeof(string));
                ContactTable.Columns.Add("Certificate", typeof(string));
                ContactTable.Columns.Add("Children", typeof(string));
                ContactTable.Columns.Add("City", typeof(string));
                ContactTable.Columns.Add("Comment", typeof(string));
                ContactTable.Columns.Add("CompanyName", typeof(string));
                ContactTable.Columns.Add("Country", typeof(string));
                ContactTable.Columns.Add("Custom1", typeof(string));
                ContactTable.Columns.Add("Custom2", typeof(string));
                ContactTable.Columns.Add("Custom3", typeof(string));
                ContactTable.Columns.Add("DDA1", typeof(string));
                ContactTable.Columns.Add("DDA2", typeof(string));
                ContactTable.Columns.Add("DDA3", typeof(string));
                ContactTable.Columns.Add("DDA4", typeof(string));
                ContactTable.Columns.Add("DefaultELabelList", typeof(string));
                ContactTable.Columns.Add("Department", typeof(string));
                ContactTable.Columns.Add("DocumentAccess", typeof(string));
                ContactTable.Columns.Add("dspAltName", typeof(string));
                ContactTable.Columns.Add("dspAnniversary", typeof(string));
                ContactTable.Columns.Add("dspAssistant", typeof(string));
                ContactTable.Columns.Add("dspBirthday", typeof(string));
                ContactTable.Columns.Add("dspBlogsite", typeof(string));
                ContactTable.Columns.Add("dspCategories", typeof(string));
                ContactTable.Columns.Add("dspCertificate", typeof(string));
                ContactTable.Columns.Add("dspChildren", typeof(string));
                ContactTable.Columns.Add("dspCompany", typeof(string));
                ContactTable.Columns.Add("dspCustom1", typeof(string));
                ContactTable.Columns.Add("dspCustom2", typeof(string));
                ContactTable.Columns.Add("dspCustom3", typeof(string));
                ContactTable.Columns.Add("dspDefaultPhone10", typeof(string));
                ContactTable.Columns.Add("dspDefaultPhone2", typeof(string));
                ContactTable.Columns.Add("dspDefaultPhone3", typeof(string));
                ContactTable.Columns.Add("dspDefaultPhone4", typeof(string));
                ContactTable.Columns.Add("dspDefaultPhone5", typeof(string));
                ContactTable.Columns.Add("dspDefaultPhone6", typeof(string));
                ContactTable.Columns.Add("dspDefaultPhone7", typeof(string));
                ContactTable.Columns.Add("dspDefaultPhone8", typeof(string));
                ContactTable.Columns.Add("dspDefaultPhone9", typeof(string));
                ContactTable.Columns.Add("dspDepartment", typeof(string));
                ContactTable.Columns.Add("dspEmail1", typeof(string));
                ContactTable.Columns.Add("dspEmail2", typeof(string));
                ContactTable.Columns.Add("dspEmail3", typeof(string));
                ContactTable.Columns.Add("dspEmail4", typeof(string));
                ContactTable.Columns.Add("dspEmail5", typeof(string));
                ContactTable.Columns.Add("dspFullName", typeof(string));
                ContactTable.Columns.Add("dspFullNameAdv", typeof(string));
                ContactTable.Columns.Add("DisplyJobTitle", typeof(string));
                ContactTable.Columns.Add("dspLocation", typeof(string));
                ContactTable.Columns.Add("dspMailDomain", typeof(string));
                ContactTable.Columns.Add("dspManager", typeof(string));
                ContactTable.Columns.Add("dspNameDisplayPref", typeof(string));
                ContactTable.Columns.Add("dspOfficePhone", typeof(string));
                ContactTable.Columns.Add("dspPublicKey", typeof(string));
                ContactTable.Columns.Add("dspSametimeLogin", typeof(string));
                ContactTable.Columns.Add("dspShortName", typeof(string));
                ContactTable.Columns.Add("dspSpouse", typeof(string));
                ContactTable.Columns.Add("dspUserCert", typeof(string));
                ContactTable.Columns.Add("dspWebSite", typeof(string));
                ContactTable.Columns.Add("dspX509", typeof(string));
                ContactTable.Columns.Add("ELabel1", typeof(string));
                ContactTable.Columns.Add("ELabel2", typeof(string));
                ContactTable.Columns.Add("ELabel3", typeof(string));
                ContactTable.Columns.Add("ELabel4", typeof(string));
                ContactTable.Columns.Add("Elabel5", typeof(string));
                ContactTable.Columns.Add("email_1", typeof(string));
                ContactTable.Columns.Add("email_5", typeof(string));
                ContactTable.Columns.Add("FirstName", typeof(string));
                ContactTable.Columns.Add("Form", typeof(string));
                ContactTable.Columns.Add("FullName", typeof(string));
                ContactTable.Columns.Add("FullNameInput", typeof(string));
                ContactTable.Columns.Add("HomeAddress", typeof(string));
                ContactTable.Columns.Add("HomeFaxPhoneNumber", typeof(string));
                ContactTable.Columns.Add("InternetAddress", typeof(string));
                ContactTable.Columns.Add("InternetAddress1", typeof(string));
                ContactTable.Columns.Add("JobTitle", typeof(string));
                ContactTable.Columns.Add("LastName", typeof(string));
                ContactTable.Columns.Add("Location", typeof(string));
                ContactTable.Columns.Add("Logo", typeof(string));
                ContactTable.Columns.Add("MailAddress", typeof(string));
                ContactTable.Columns.Add("MailDomain", typeof(string));
                ContactTable.Columns.Add("MailSystem", typeof(string));
                ContactTable.Columns.Add("Manager", typeof(string));
                ContactTable.Columns.Add("MiddleInitial", typeof(string));
                ContactTable.Columns.Add("miscPhone1", typeof(string));
                ContactTable.Columns.Add("miscPhone2", typeof(string));
                ContactTable.Columns.Add("miscPhone3", typeof(string));
                ContactTable.Columns.Add("MS_email_1", typeof(string));
                ContactTable.Columns.Add("MS_email_5", typeof(string));
                ContactTable.Columns.Add("MS_miscphone1", typeof(string));
                ContactTable.Columns.Add("MS_miscphone2", typeof(string));
                ContactTable.Columns.Add("MS_miscphone3", typeof(string));
                ContactTable.Columns.Add("NameDisplayPref", typeof(string));
                ContactTable.Columns.Add("NameHelperInput", typeof(string));
                ContactTable.Columns.Add("O", typeof(string));
                ContactTable.Columns.Add("OfficeCity", typeof(string));
                ContactTable.Columns.Add("OfficeCountry", typeof(string));
                ContactTable.Columns.Add("OfficeFAXPhoneNumber", typeof(string));
                ContactTable.Columns.Add("OfficePhoneNumber", typeof(string));
                ContactTable.Columns.Add("OfficeState", typeof(string));
                ContactTable.Columns.Add("OfficeStreetAddress", typeof(string));
                ContactTable.Columns.Add("OfficeZip", typeof(string));
                ContactTable.Columns.Add("OtherCity", typeof(string));
                ContactTable.Columns.Add("OtherCountry", typeof(string));
                ContactTable.Columns.Add("OtherState", typeof(string));
                ContactTable.Columns.Add("OtherStreetAddress", typeof(string));
                ContactTable.Columns.Add("OtherZip", typeof(string));
                ContactTable.Columns.Add("OU1", typeof(string));
                ContactTable.Columns.Add("OU2", typeof(string));
                ContactTable.Columns.Add("OU3", typeof(string));
                ContactTable.Columns.Add("OU4", typeof(string));
                ContactTable.Columns.Add("PersPager", typeof(string));
                ContactTable.Columns.Add("PhoneNumber", typeof(string));
                ContactTable.Columns.Add("PhoneNumber_10", typeof(string));
                ContactTable.Columns.Add("PhoneNumber_6", typeof(string));
                ContactTable.Columns.Add("PhoneNumber_8", typeof(string));
                ContactTable.Columns.Add("PhoneNumber_9", typeof(string));
                ContactTable.Columns.Add("Photo", typeof(string));
                ContactTable.Columns.Add("PhotoURL", typeof(string));
                ContactTable.Columns.Add("primaryAddress", typeof(string));
                ContactTable.Columns.Add("primaryPhoneNumber", typeof(string));
                ContactTable.Columns.Add("PrimaryPick", typeof(string));
                ContactTable.Columns.Add("PRMD", typeof(string));
                ContactTable.Columns.Add("PublicKey", typeof(string));
                ContactTable.Columns.Add("SametimeLogin", typeof(string));
                ContactTable.Columns.Add("SavedUpdate", typeof(string));
                ContactTable.Columns.Add("setField", typeof(string));
                ContactTable.Columns.Add("ShimmerFields", typeof(string));
                ContactTable.Columns.Add("ShortName", typeof(string));
                ContactTable.Columns.Add("Spouse", typeof(string));
                ContactTable.Columns.Add("State", typeof(string));
                ContactTable.Columns.Add("StreetAddress", typeof(string));
                ContactTable.Columns.Add("Suffix", typeof(string));
                ContactTable.Columns.Add("Title", typeof(string));
                ContactTable.Columns.Add("Type", typeof(string));
                ContactTable.Columns.Add("UnmappedData", typeof(string));
                ContactTable.Columns.Add("userCertificateDisplay", typeof(string));
                ContactTable.Columns.Add("Website", typeof(string));
                ContactTable.Columns.Add("X121", typeof(string));
                ContactTable.Columns.Add("X509Issuers", typeof(string));
                ContactTable.Columns.Add("Zip", typeof(string));
                ContactTable.Columns.Add("phone_1", typeof(string));
                ContactTable.Columns.Add("phone_2", typeof(string));
                ContactTable.Columns.Add("phone_3", typeof(string));
                ContactTable.Columns.Add("phone_4", typeof(string));
                ContactTable.Columns.Add("phone_5", typeof(string));
                ContactTable.Columns.Add("phone_6a", typeof(string));
                ContactTable.Columns.Add("phone_7", typeof(string));
                ContactTable.Columns.Add("phone_8", typeof(string));
                ContactTable.Columns.Add("phone_9", typeof(string));
                ContactTable.Columns.Add("phone_10", typeof(string));
                // Receives the literal "False" from addContactTableData rather than a Notes item
                // value.
                ContactTable.Columns.Add("Empty", typeof(string));
                // Filled with the second OfficePhoneNumber value, or "" when the item has only one
                // value.
                ContactTable.Columns.Add("OfficePhoneNumber2", typeof(string));
                // Filled with the second PhoneNumber value, or "" when the item has only one
                // value.
                ContactTable.Columns.Add("HomePhoneNumber2", typeof(string));
                ContactTable.Columns.Add("dspPager", typeof(string));
                // Holds the first path returned by getAttachment, or String.Empty when no
                // attachment was saved.
                ContactTable.Columns.Add("ContactImage", typeof(string));
                ContactTable.Columns.Add("dspFax", typeof(string));
                ContactTable.Columns.Add("dspPhone", typeof(string));
                ContactTable.Columns.Add("dspCellPhone", typeof(string));
                ContactTable.Columns.Add("MiscLabel1", typeof(string));
                ContactTable.Columns.Add("MiscLabel2", typeof(string));
                ContactTable.Columns.Add("MiscLabel3", typeof(string));
                // Holds the complete ';'-joined list of saved attachment paths, or DBNull when
                // getAttachment returned null.
                ContactTable.Columns.Add("AttachmentString", typeof(string));
                // Receives the AltFullNameSort value a second time, so it always equals the
                // AltFullNameSort column of the same row.
                ContactTable.Columns.Add("PhoneticName", typeof(string));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> createContactTable() : " + ex.Message);
                m_objLogFile.Error("MigrateOtherItems class -> createContactTable() :  On " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds a fresh GroupTable and reads the group items of the document. It flattens
        /// Categories with commas and Members with semicolons, adds one row, and hands it to
        /// createDistributionItem before removing it. An item whose value array is empty throws
        /// when index 0 is read, and the whole group is skipped with a log entry.
        /// </summary>
        private void getGroupTable(NotesSession p_objNotesSession, NotesDocument p_objGroupDoc, string p_strAttachmentPath)
        {
            try
            {
                CreateGroupTable();

                string strAvailableForDirSync = ((object[])p_objGroupDoc.GetItemValue("AvailableForDirSync"))[0] as string;
                string strCommaCategories = null;
                string strCategory = null;
                string strFirstCategory;
                // Unlike the contact step, this checks only that the item has at least one value.
                // An empty first string still enters the loop and, when no entry is non-empty,
                // ends as "".
                if (((object[])p_objGroupDoc.GetItemValue("Categories")).Length > 0)
                {
                    strFirstCategory = ((object[])p_objGroupDoc.GetItemValue("Categories"))[0] as string;
                    if (strFirstCategory != null)
                    {
                        for (int iCnt = 0; iCnt < ((object[])p_objGroupDoc.GetItemValue("Categories")).Length; iCnt++)
                        {
                            strCategory = (((object[])p_objGroupDoc.GetItemValue("Categories"))[iCnt] as string);
                            if (strCategory != null && strCategory != "")
                            {
                                strCommaCategories += strCategory + ",";
                            }

                        }

                        if (strCommaCategories != null && strCommaCategories != "")
                        {
                            strCommaCategories = strCommaCategories.Remove(strCommaCategories.Length - 1);
                        }
                        else
                        { strCommaCategories = ""; }
                    }
                    else
                    {
                        strCommaCategories = ((object[])p_objGroupDoc.GetItemValue("Categories"))[0] as string;
                    }
                }
                else { strCommaCategories = ""; }
                string strComment = ((object[])p_objGroupDoc.GetItemValue("Comment"))[0] as string;
                string strDisplayName = ((object[])p_objGroupDoc.GetItemValue("DisplayName"))[0] as string;
                string strDocumentAccess = ((object[])p_objGroupDoc.GetItemValue("Comment"))[0] as string;
                string strDisplayName2 = ((object[])p_objGroupDoc.GetItemValue("DisplayName"))[0] as string;
                string strDspCategory = ((object[])p_objGroupDoc.GetItemValue("dspCategory"))[0] as string;
                string strDspDesc = ((object[])p_objGroupDoc.GetItemValue("dspDesc"))[0] as string;
                string strDspMembers = ((object[])p_objGroupDoc.GetItemValue("dspMembers"))[0] as string;
                string strDspOwners = ((object[])p_objGroupDoc.GetItemValue("dspOwners"))[0] as string;
                string strDspSync = ((object[])p_objGroupDoc.GetItemValue("dspSync"))[0] as string;
                string strForm = ((object[])p_objGroupDoc.GetItemValue("Form"))[0] as string;
                string strGroupTitle = ((object[])p_objGroupDoc.GetItemValue("GroupTitle"))[0] as string;
                string strGroupType = ((object[])p_objGroupDoc.GetItemValue("GroupType"))[0] as string;
                string strISNEWDOC = ((object[])p_objGroupDoc.GetItemValue("ISNEWDOC"))[0] as string;
                string strListDescription = ((object[])p_objGroupDoc.GetItemValue("ListDescription"))[0] as string;
                string strListName = ((object[])p_objGroupDoc.GetItemValue("ListName"))[0] as string;
                string strListAdmin = ((object[])p_objGroupDoc.GetItemValue("ListAdmin"))[0] as string;
                string strMembers = null;
                string strFirstMember = null;
                string strMember = null;
                // Values Ann, "", Bob become "Ann;Bob": blanks and non-strings are dropped and the
                // trailing ';' is cut. This ';'-separated text is what createDistributionItem
                // later passes on as the member list.
                if (((object[])p_objGroupDoc.GetItemValue("Members")).Length > 0)
                {
                    strFirstMember = ((object[])p_objGroupDoc.GetItemValue("Members"))[0] as string;
                    if (strFirstMember != null)
                    {
                        for (int iCnt = 0; iCnt < ((object[])p_objGroupDoc.GetItemValue("Members")).Length; iCnt++)
                        {
                            strMember = (((object[])p_objGroupDoc.GetItemValue("Members"))[iCnt] as string);
                            if (strMember != null && strMember != "")
                            {
                                strMembers = strMembers + strMember + ";";
                            }

                        }

                        if (strMembers != null && strMembers != "")
                        {
                            // Cuts only the final semicolon; the check above ensures the string is
                            // non-empty, so Length - 1 is a valid index.
                            strMembers = strMembers.Remove(strMembers.Length - 1);
                        }
                        else
                        { strMembers = ""; }
                    }
                    else
                    {
                        strMembers = ((object[])p_objGroupDoc.GetItemValue("Members"))[0] as string;
                    }
                }
                else
                { strMembers = ""; }
                string strMNOTE = ((object[])p_objGroupDoc.GetItemValue("MNOTE"))[0] as string;
                string strSavedUpdate = ((object[])p_objGroupDoc.GetItemValue("SavedUpdate"))[0] as string;
                string strType = ((object[])p_objGroupDoc.GetItemValue("Type"))[0] as string;

                // "Contacts" fills both Folder_Name and Folder_Path, and "False" fills Empty. Like
                // the contact row, values bind by position to the columns created in
                // CreateGroupTable, so both lists must change together.
                GroupTable.Rows.Add(0,
                                    "Contacts", "Contacts", strAvailableForDirSync, strCommaCategories, strComment, strDisplayName, strDocumentAccess,
                                    strDisplayName2, strDspCategory, strDspDesc, strDspMembers, strDspOwners, strDspSync, strForm,
                                    strGroupTitle, strGroupType, strISNEWDOC, strListDescription, strListName, strListAdmin, strMembers,
                                    strMNOTE, strSavedUpdate, strType, "False"
                                    );

                // The row just added is the only one in the freshly built table. It is removed
                // after createDistributionItem returns, which it does even on failure because that
                // method catches its own exceptions.
                DataRow objGroupRow = GroupTable.Rows[GroupTable.Rows.Count - 1];
                if (objGroupRow != null)
                {
                    createDistributionItem(objGroupRow);

                    GroupTable.Rows.Remove(objGroupRow);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> getGroupTable() : " + ex.Message);
                m_objLogFile.Error(" Stack Strace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// To Create Group Table.
        /// </summary>
        private void CreateGroupTable()
        {
            try
            {
                GroupTable = new DataTable();
                GroupTable.Columns.Add("Parent_Id", typeof(int));
                GroupTable.Columns.Add("Folder_Name", typeof(string));
                GroupTable.Columns.Add("Folder_Path", typeof(string));
                GroupTable.Columns.Add("AvailableForDirSync", typeof(string));
                GroupTable.Columns.Add("Categories", typeof(string));
                GroupTable.Columns.Add("Comment", typeof(string));
                GroupTable.Columns.Add("DisplayName", typeof(string));
                GroupTable.Columns.Add("DocumentAccess", typeof(string));
                GroupTable.Columns.Add("dspAdmin", typeof(string));
                GroupTable.Columns.Add("dspCategory", typeof(string));
                GroupTable.Columns.Add("dspDesc", typeof(string));
                GroupTable.Columns.Add("dspMembers", typeof(string));
                GroupTable.Columns.Add("dspOwners", typeof(string));
                GroupTable.Columns.Add("dspSync", typeof(string));
                GroupTable.Columns.Add("Form", typeof(string));
                GroupTable.Columns.Add("GroupTitle", typeof(string));
                GroupTable.Columns.Add("GroupType", typeof(string));
                GroupTable.Columns.Add("ISNEWDOC", typeof(string));
                GroupTable.Columns.Add("ListDescription", typeof(string));
                GroupTable.Columns.Add("ListName", typeof(string));
                GroupTable.Columns.Add("ListAdmin", typeof(string));
                // Holds the ';'-joined member names, or DBNull when the flattening produced null.
                GroupTable.Columns.Add("Members", typeof(string));
                GroupTable.Columns.Add("MNOTE", typeof(string));
                GroupTable.Columns.Add("SavedUpdate", typeof(string));
                GroupTable.Columns.Add("Type", typeof(string));
                GroupTable.Columns.Add("Empty", typeof(string));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems  -> createGroupTable() : " + ex.Message);
                m_objLogFile.Error("MigrateOtherItems  -> createGroupTable() : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Passes the row, the credentials, GoogleContacts, the shared contact service and the
        /// Members text to ContactGroupMigrataion. ToString on the cell turns DBNull into "", so an
        /// empty member list arrives as "" rather than null. GoogleContacts is passed on unchanged
        /// even when it is null because the download failed. Failures are logged here, and
        /// getGroupTable still removes the row.
        /// </summary>
        private void createDistributionItem(DataRow p_objDataRow)
        {
            try
            {
                ContactGroupMigrataion objGroupMigration = new ContactGroupMigrataion(p_objDataRow);
                objGroupMigration.ProcessContactGroupMigration(UserName, UserPassword, GoogleContacts, obj_ContactService, p_objDataRow["Members"].ToString());
            }

            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> createDistributionItem() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// To Get Calender Item
        /// </summary>
        private void getCalenderTable(NotesSession p_objNotesSession, string p_strAttachmentPath, NotesDocument p_objCalendarDoc)
        {
            try
            {
                createCalendarTable();

                try
                {
                    if (p_objCalendarDoc != null)
                    {
                        // The attachment path is forwarded as given, but addCalendarTableData does
                        // not extract attachments, so the calendar row carries no attachment data.
                        addCalendarTableData(p_objCalendarDoc, p_strAttachmentPath);
                    }
                }
                catch (Exception ex)
                {
                    // Tagged as [Calendar For Loop] so the entry can be told apart from errors
                    // raised while building the table.
                    m_objLogFile.Error("MigrateOtherItems class ->" + "[Calendar For Loop] ::" + ex.Message);
                    m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> GetCalendarTable() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds a date string with '-' separators, or that plus a time with ':' separators, from
        /// separate integer parts. Month, day, hour, minute and second below 10 get a single
        /// leading zero, e.g. month 3 becomes "03" and minute 45 stays "45". The year is written as
        /// given, so 987 prints as "987". With p_bOnlyDate true the time parts are still computed
        /// but left out of the result.
        /// </summary>
        private string ANSIDateFormat(int p_iYear, int p_iMonth, int p_iDay, int p_iHr, int p_iMin, int p_iSec, Boolean p_bOnlyDate)
        {
            string strDay;
            string strMon;
            string strHour;
            string strMinutes;
            string strSecond;
            string strDateTime = "";
            try
            {
                string strYear = p_iYear.ToString();
                if (p_iMonth < 10)
                {
                    strMon = "0" + p_iMonth.ToString();
                }
                else
                {
                    strMon = p_iMonth.ToString();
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
                    strMinutes = "0" + p_iMin.ToString();
                }
                else
                {
                    strMinutes = p_iMin.ToString();
                }
                if (p_iSec < 10)
                {
                    strSecond = "0" + p_iSec.ToString();
                }
                else
                {
                    strSecond = p_iSec.ToString();
                }
                // The capacity of 100 only presizes the builder; the finished string is far
                // shorter, and the builder grows on its own if needed.
                StringBuilder objDateBuilder = new StringBuilder(100);

                if (p_bOnlyDate == true)
                {
                    objDateBuilder.AppendFormat("{0}-{1}-{2}", strYear, strMon, strDay);
                }
                else
                {
                    // Example: parts 9, 5 and 0 for hour, minute and second give "09:05:00" after
                    // the padding above.
                    objDateBuilder.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}", strYear, strMon, strDay, strHour, strMinutes, strSecond);
                }
                strDateTime = objDateBuilder.ToString();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> ANSIDateFormat() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            // Starts as "" and is set only when formatting completes, so the caller gets "" if
            // anything in the try block throws.
            return strDateTime;
        }

        /// <summary>
        /// Migrates one Notes calendar document, but only when its Form is Appointment or Notice;
        /// other forms are ignored without a log entry. It reads the first value of most items,
        /// converts date items to DateTime with DateTime.MinValue as the empty marker, and uses the
        /// first and last values of CalendarDateTime and RepeatInstanceDates as start and end.
        /// Several multi-valued items are joined into delimited strings, and one row is added in
        /// the column order of createCalendarTable. Encrypted documents get a row but are not
        /// migrated. Any exception is logged and the document is skipped.
        /// </summary>
        private void addCalendarTableData(NotesDocument docCalendarDoc, string attachmentPath)
        {
            try
            {
                // The comparison is exact and case-sensitive, so a Form value of "appointment" in
                // lower case does not match and the document is passed over.
                if (((object[])docCalendarDoc.GetItemValue("Form"))[0].ToString() == "Appointment" || ((object[])docCalendarDoc.GetItemValue("Form"))[0].ToString() == "Notice")
                {
                    // Only the first Body value is taken, as text; a non-string value gives null,
                    // and the format column receives the fixed text "Plain Text" whatever the item
                    // holds.
                    string strBody = ((object[])docCalendarDoc.GetItemValue("Body"))[0] as string;
                    string strBodyFormat = "Plain Text";
                    string strAltChair = ((object[])docCalendarDoc.GetItemValue("AltChair"))[0] as string;
                    string strAppointmentType = ((object[])docCalendarDoc.GetItemValue("AppointmentType"))[0] as string;
                    string strApptUNID = ((object[])docCalendarDoc.GetItemValue("ApptUNID"))[0] as string;
                    string strBookFreeTime = ((object[])docCalendarDoc.GetItemValue("BookFreeTime"))[0] as string;
                    string strBroadcast = ((object[])docCalendarDoc.GetItemValue("Broadcast"))[0] as string;
                    string strAltChair2 = ((object[])docCalendarDoc.GetItemValue("AltChair"))[0] as string;
                    string strCommaCategories = null;
                    string strFirstCategory = null;
                    string strCategory = null;
                    // Categories is flattened the same way as in the group step: blank and
                    // non-string entries are dropped and the rest are joined with commas, so the
                    // values A, "", B give "A,B".
                    if (((object[])docCalendarDoc.GetItemValue("Categories")).Length > 0)
                    {
                        strFirstCategory = ((object[])docCalendarDoc.GetItemValue("Categories"))[0] as string;
                        if (strFirstCategory != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("Categories")).Length; iCnt++)
                            {
                                strCategory = (((object[])docCalendarDoc.GetItemValue("Categories"))[iCnt] as string);
                                if (strCategory != null && strCategory != "")
                                {
                                    strCommaCategories += strCategory + ",";
                                }

                            }

                            if (strCommaCategories != null && strCommaCategories != "")
                            {
                                strCommaCategories = strCommaCategories.Remove(strCommaCategories.Length - 1);
                            }
                            else
                            { strCommaCategories = ""; }
                        }
                        else
                        {
                            strCommaCategories = ((object[])docCalendarDoc.GetItemValue("Categories"))[0] as string;
                        }
                    }
                    else { strCommaCategories = ""; }

                    string strChair = ((object[])docCalendarDoc.GetItemValue("Chair"))[0] as string;
                    string strSubject = ((object[])docCalendarDoc.GetItemValue("Subject"))[0] as string;
                    string strConferenceCallInfo = ((object[])docCalendarDoc.GetItemValue("ConferenceCallInfo"))[0] as string;
                    string strDispAlarms = ((object[])docCalendarDoc.GetItemValue("dispAlarms"))[0] as string;
                    string strDispAlarmsRd = ((object[])docCalendarDoc.GetItemValue("dispAlarmsRd"))[0] as string;
                    // Unlike the "as string" reads around it, this direct cast throws
                    // InvalidCastException when dispAppointmentType holds a non-string value such
                    // as a number, and that skips the whole document. A null value casts to null
                    // without error.
                    string strDispAppointmentType = (string)((object[])docCalendarDoc.GetItemValue("dispAppointmentType"))[0];
                    string strDispBodyDocLink = ((object[])docCalendarDoc.GetItemValue("dispBodyDocLink"))[0] as string;
                    string strDispDuplicateEntry = ((object[])docCalendarDoc.GetItemValue("dispDuplicateEntry"))[0] as string;
                    string strDispDuration = ((object[])docCalendarDoc.GetItemValue("DispDuration"))[0] as string;
                    string strDispDuration_1 = ((object[])docCalendarDoc.GetItemValue("dispDuration_1"))[0] as string;
                    string strDispMeetingPassword = ((object[])docCalendarDoc.GetItemValue("dispMeetingPassword"))[0] as string;
                    string strDispMeetingPassword_1 = ((object[])docCalendarDoc.GetItemValue("dispMeetingPassword_1"))[0] as string;
                    string strDispReadRepeatDateList = ((object[])docCalendarDoc.GetItemValue("dispReadRepeatDateList"))[0] as string;
                    string strDispRepeatAdjust = ((object[])docCalendarDoc.GetItemValue("dispRepeatAdjust"))[0] as string;
                    string strDispRepeatDateList = ((object[])docCalendarDoc.GetItemValue("dispRepeatDateList"))[0] as string;
                    string strDispRepeatDates = ((object[])docCalendarDoc.GetItemValue("dispRepeateDates"))[0] as string;
                    string strDispRepeateText = ((object[])docCalendarDoc.GetItemValue("dispRepeateText"))[0] as string;
                    string strDispRestrictAttendence = ((object[])docCalendarDoc.GetItemValue("dispRestrictAttendence"))[0] as string;
                    string strEncrypt = ((object[])docCalendarDoc.GetItemValue("Encrypt"))[0] as string;
                    // Calendar dates use a direct (DateTime) cast, not Convert.ToDateTime as in
                    // the contact step. A DateTime value passes through, DBNull or empty text
                    // leaves MinValue, and a non-empty value of any other type, such as a string,
                    // throws and skips the document.
                    DateTime dtEndDate = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("EndDate"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("EndDate"))[0].ToString()))
                        {
                            dtEndDate = (DateTime)(((object[])docCalendarDoc.GetItemValue("EndDate"))[0]);
                        }
                        else
                        {
                            dtEndDate = DateTime.MinValue;
                        }

                    }
                    // EndDateTime follows the same cast rule as EndDate and falls back to MinValue
                    // for DBNull or empty text.
                    DateTime dtEndDateTime = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("EndDateTime"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("EndDateTime"))[0].ToString()))
                        {
                            dtEndDateTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("EndDateTime"))[0]);
                        }
                        else
                        {
                            dtEndDateTime = DateTime.MinValue;
                        }

                    }
                    string strEndTimeZone = ((object[])docCalendarDoc.GetItemValue("EndTimeZone"))[0] as string;
                    string strEnterBlindCopyTo = ((object[])docCalendarDoc.GetItemValue("EnterBlindCopyTo"))[0] as string;
                    string strEnterCopyTo = ((object[])docCalendarDoc.GetItemValue("EnterCopyTo"))[0] as string;
                    string strEnterSendTo = ((object[])docCalendarDoc.GetItemValue("EnterSendTo"))[0] as string;
                    string strExcludeFromView = ((object[])docCalendarDoc.GetItemValue("ExcludeFromView"))[0] as string;
                    string strForm = ((object[])docCalendarDoc.GetItemValue("Form"))[0] as string;
                    string strFrom = ((object[])docCalendarDoc.GetItemValue("From"))[0] as string;
                    string strIsBroadcast = ((object[])docCalendarDoc.GetItemValue("ISBroadcast"))[0] as string;
                    string strLanguagePreference = ((object[])docCalendarDoc.GetItemValue("LanguagePreference"))[0] as string;
                    string strLocalTimeZone = ((object[])docCalendarDoc.GetItemValue("LocalTimeZone"))[0] as string;
                    string strLogo = ((object[])docCalendarDoc.GetItemValue("Logo"))[0] as string;
                    string strMailOptions = ((object[])docCalendarDoc.GetItemValue("MailOptions"))[0] as string;
                    string strNamePreference = ((object[])docCalendarDoc.GetItemValue("NamePreference"))[0] as string;
                    string strNotes = ((object[])docCalendarDoc.GetItemValue("Notes"))[0] as string;
                    string strOnlineLocation = ((object[])docCalendarDoc.GetItemValue("OnlineLocation"))[0] as string;
                    string strOnlineMeeting = ((object[])docCalendarDoc.GetItemValue("OnlineMeeting"))[0] as string;
                    string strOnlinePlace = ((object[])docCalendarDoc.GetItemValue("OnlinePlace"))[0] as string;
                    string strOrgConfidential = ((object[])docCalendarDoc.GetItemValue("OrgConfidential"))[0] as string;
                    string strOrgTable = ((object[])docCalendarDoc.GetItemValue("OrgTable"))[0] as string;
                    string strPreventCounter = ((object[])docCalendarDoc.GetItemValue("PreventCounter"))[0] as string;
                    string strPreventDelegate = ((object[])docCalendarDoc.GetItemValue("PreventDelegate"))[0] as string;
                    string strPrincipal = ((object[])docCalendarDoc.GetItemValue("Principal"))[0] as string;
                    string strR5Track = ((object[])docCalendarDoc.GetItemValue("R5track"))[0] as string;
                    string strReadOnlineLocation = ((object[])docCalendarDoc.GetItemValue("ReadOnlineLocation"))[0] as string;
                    string strResources = ((object[])docCalendarDoc.GetItemValue("Resources"))[0] as string;
                    string strReturnReceipt = ((object[])docCalendarDoc.GetItemValue("ReturnReceipt"))[0] as string;
                    string strRoomToReserve = ((object[])docCalendarDoc.GetItemValue("RoomToReserve"))[0] as string;
                    string strSaveOptions = ((object[])docCalendarDoc.GetItemValue("SaveOptions"))[0] as string;
                    string strSchedulerSwitcher = ((object[])docCalendarDoc.GetItemValue("SchedulerSwitcher"))[0] as string;
                    string strSign = ((object[])docCalendarDoc.GetItemValue("Sign"))[0] as string;
                    DateTime dtStartDate = DateTime.MinValue;
                    // StartDate follows the same cast rule; MinValue in its DateTime column means
                    // the item was DBNull or empty.
                    if (!((object[])docCalendarDoc.GetItemValue("StartDate"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("StartDate"))[0].ToString()))
                        {
                            dtStartDate = (DateTime)(((object[])docCalendarDoc.GetItemValue("StartDate"))[0]);
                        }
                        else
                        {
                            dtStartDate = DateTime.MinValue;
                        }

                    }
                    DateTime dtStartDateTime = DateTime.MinValue;
                    // The item is read under the upper-case name STARTDATETIME; the column it
                    // fills has the same upper-case name.
                    if (!((object[])docCalendarDoc.GetItemValue("STARTDATETIME"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("STARTDATETIME"))[0].ToString()))
                        {
                            dtStartDateTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("STARTDATETIME"))[0]);
                        }
                        else
                        {
                            dtStartDateTime = DateTime.MinValue;
                        }
                    }
                    DateTime dtStartTime = DateTime.MinValue;
                    // StartTime also checks the runtime type. A non-empty value that is not a
                    // System.DateTime, such as a string, gives MinValue instead of throwing, so
                    // this field alone cannot abort the document through a cast.
                    if (!((object[])docCalendarDoc.GetItemValue("StartTime"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("StartTime"))[0].ToString())
                            && ((object[])docCalendarDoc.GetItemValue("StartTime"))[0].GetType().ToString().Equals("System.DateTime"))
                        {
                            dtStartTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("StartTime"))[0]);
                        }

                        else
                        {
                            dtStartTime = DateTime.MinValue;
                        }
                    }
                    string strStartTimeZone = ((object[])docCalendarDoc.GetItemValue("StartTimeZone"))[0] as string;
                    string strClientSupportsAltName = ((object[])docCalendarDoc.GetItemValue("ClientSupportsAltName"))[0] as string;
                    string strTmpAdditionalInviteeButton = ((object[])docCalendarDoc.GetItemValue("tmpAdditionalInviteeButton"))[0] as string;
                    string strTmpAdditionalRoomsButton = ((object[])docCalendarDoc.GetItemValue("tmpAdditionalRoomsButton"))[0] as string;
                    string strTmpAppointmentType = ((object[])docCalendarDoc.GetItemValue("tmpAppointmentType"))[0] as string;
                    string strTmpBroadcast = ((object[])docCalendarDoc.GetItemValue("tmpBroadcast"))[0] as string;
                    string strTmpChair = ((object[])docCalendarDoc.GetItemValue("tmpChair"))[0] as string;
                    string strTmpConfCallInfo = ((object[])docCalendarDoc.GetItemValue("tmpConfCallInfo"))[0] as string;
                    string strTmpDefDuration = ((object[])docCalendarDoc.GetItemValue("tmpDefDuration"))[0] as string;
                    string strTmpDelegee = ((object[])docCalendarDoc.GetItemValue("tmpDelegee"))[0] as string;
                    string strTmpDuration = ((object[])docCalendarDoc.GetItemValue("tmpDuration"))[0] as string;
                    string strTmpEndDate1 = ((object[])docCalendarDoc.GetItemValue("tmpEndDate1"))[0] as string;
                    string strTmpEndDateTZText = ((object[])docCalendarDoc.GetItemValue("tmpEndDateTZText"))[0] as string;
                    string strTmpEndTime1 = ((object[])docCalendarDoc.GetItemValue("tmpEndTime1"))[0] as string;
                    string strTmpEndTimeTZTText = ((object[])docCalendarDoc.GetItemValue("tmpEndTimeTZTText"))[0] as string;
                    string strTmpEndTime_Local = ((object[])docCalendarDoc.GetItemValue("tmpEndTime_Local"))[0] as string;
                    string strTmpEventLabel = ((object[])docCalendarDoc.GetItemValue("tmpEventLabel"))[0] as string;
                    string strTmpFYIAttendees = ((object[])docCalendarDoc.GetItemValue("tmpFYIAttendees"))[0] as string;
                    string strTmpHideTimeZone = ((object[])docCalendarDoc.GetItemValue("tmpHideTimeZone"))[0] as string;
                    string strTmpICALCompatibilityMode = ((object[])docCalendarDoc.GetItemValue("tmpICALCompatibilityMode"))[0] as string;
                    string strTmpInviteeName = ((object[])docCalendarDoc.GetItemValue("tmpInviteeName"))[0] as string;
                    string strTmpLocation = ((object[])docCalendarDoc.GetItemValue("tmpLocation"))[0] as string;
                    string strTmpLocationOnly = ((object[])docCalendarDoc.GetItemValue("tmpLocationOnly"))[0] as string;
                    // tmpLongDayNames is joined with ';' instead of commas: blanks and non-strings
                    // are dropped, so Mon, "", Tue become "Mon;Tue", and an item with no values
                    // gives "".
                    string strTmpLongDayNames = null;
                    string strFirstLongDayName = null;
                    string strLongDayName = null;
                    if (((object[])docCalendarDoc.GetItemValue("tmpLongDayNames")).Length > 0)
                    {
                        strFirstLongDayName = (((object[])docCalendarDoc.GetItemValue("tmpLongDayNames"))[0] as string);
                        if (strFirstLongDayName != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("tmpLongDayNames")).Length; iCnt++)
                            {
                                strLongDayName = (((object[])docCalendarDoc.GetItemValue("tmpLongDayNames"))[iCnt] as string);
                                if (strLongDayName != null && strLongDayName != "")
                                {
                                    strTmpLongDayNames = strTmpLongDayNames + strLongDayName + ";";
                                }

                            }

                            if (strTmpLongDayNames != null && strTmpLongDayNames != "")
                            {
                                strTmpLongDayNames = strTmpLongDayNames.Remove(strTmpLongDayNames.Length - 1);
                            }
                            else
                            { strTmpLongDayNames = ""; }
                        }
                        else
                        {
                            strTmpLongDayNames = ((object[])docCalendarDoc.GetItemValue("tmpLongDayNames"))[0] as string;
                        }
                    }
                    else { strTmpLongDayNames = ""; }
                    string strTmpMonthsNames = ((object[])docCalendarDoc.GetItemValue("tmpMonthsNames"))[0] as string;
                    string strTmpNoActionBar = ((object[])docCalendarDoc.GetItemValue("tmpNoActionBar"))[0] as string;
                    string strTmpOEMClient = ((object[])docCalendarDoc.GetItemValue("tmpOEMClient"))[0] as string;
                    string strTmpOptionalAttendees = ((object[])docCalendarDoc.GetItemValue("tmpOptionalAttendees"))[0] as string;
                    string strTmpOwner = ((object[])docCalendarDoc.GetItemValue("tmpOwner"))[0] as string;
                    string strTmpOwnerHW = ((object[])docCalendarDoc.GetItemValue("tmpOwnerHW"))[0] as string;
                    string strTmpParticipantHW = ((object[])docCalendarDoc.GetItemValue("tmpParticipantHW"))[0] as string;
                    string strTmpReadCategories = ((object[])docCalendarDoc.GetItemValue("tmpReadCategories"))[0] as string;
                    // AltFYINames, AltOptionalNames and AltRequiredNames below are each joined
                    // with ';' under the same rules, so every name list in the row uses one
                    // separator per entry and no trailing separator.
                    string strAltFYINames = null;
                    string strFirstAltFYIName = null;
                    string strAltFYIName = null;
                    if (((object[])docCalendarDoc.GetItemValue("AltFYINames")).Length > 0)
                    {
                        strFirstAltFYIName = ((object[])docCalendarDoc.GetItemValue("AltFYINames"))[0] as string;
                        if (strFirstAltFYIName != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("AltFYINames")).Length; iCnt++)
                            {
                                strAltFYIName = (((object[])docCalendarDoc.GetItemValue("AltFYINames"))[iCnt] as string);
                                if (strAltFYIName != null && strAltFYIName != "")
                                {
                                    strAltFYINames = strAltFYINames + strAltFYIName + ";";
                                }

                            }
                            if (strAltFYINames != null && strAltFYINames != "")
                            {
                                strAltFYINames = strAltFYINames.Remove(strAltFYINames.Length - 1);
                            }
                            else
                            { strAltFYINames = ""; }
                        }
                        else
                        {
                            strAltFYINames = ((object[])docCalendarDoc.GetItemValue("AltFYINames"))[0] as string;
                        }
                    }
                    else { strAltFYINames = ""; }
                    // Same ';' join as AltFYINames; a non-string first value takes the else branch
                    // and stores that value read as a string, which is null.
                    string strAltOptionalNames = null;
                    string strFirstAltOptionalName = null;
                    string strAltOptionalName = null;
                    if (((object[])docCalendarDoc.GetItemValue("AltOptionalNames")).Length > 0)
                    {
                        strFirstAltOptionalName = ((object[])docCalendarDoc.GetItemValue("AltOptionalNames"))[0] as string;
                        if (strFirstAltOptionalName != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("AltOptionalNames")).Length; iCnt++)
                            {
                                strAltOptionalName = (((object[])docCalendarDoc.GetItemValue("AltOptionalNames"))[iCnt] as string);
                                if (strAltOptionalName != null && strAltOptionalName != "")
                                {
                                    strAltOptionalNames = strAltOptionalNames + strAltOptionalName + ";";
                                }

                            }
                            if (strAltOptionalNames != null && strAltOptionalNames != "")
                            {
                                strAltOptionalNames = strAltOptionalNames.Remove(strAltOptionalNames.Length - 1);
                            }
                            else
                            { strAltOptionalNames = ""; }
                        }
                        else
                        {
                            strAltOptionalNames = ((object[])docCalendarDoc.GetItemValue("AltOptionalNames"))[0] as string;
                        }
                    }
                    else { strAltOptionalNames = ""; }
                    // Same ';' join for the required names; e.g. "A", "B" become "A;B".
                    string strAltRequiredNames = null;
                    string strFirstAltRequiredName = null;
                    string strAltRequiredName = null;
                    if (((object[])docCalendarDoc.GetItemValue("AltRequiredNames")).Length > 0)
                    {
                        strFirstAltRequiredName = ((object[])docCalendarDoc.GetItemValue("AltRequiredNames"))[0] as string;
                        if (strFirstAltRequiredName != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("AltRequiredNames")).Length; iCnt++)
                            {
                                strAltRequiredName = (((object[])docCalendarDoc.GetItemValue("AltRequiredNames"))[iCnt] as string);
                                if (strAltRequiredName != null && strAltRequiredName != "")
                                {
                                    strAltRequiredNames = strAltRequiredNames + strAltRequiredName + ";";
                                }

                            }
                            if (strAltRequiredNames != null && strAltRequiredNames != "")
                            {
                                strAltRequiredNames = strAltRequiredNames.Remove(strAltRequiredNames.Length - 1);
                            }
                            else
                            { strAltRequiredNames = ""; }
                        }
                        else
                        {
                            strAltRequiredNames = ((object[])docCalendarDoc.GetItemValue("AltRequiredNames"))[0] as string;
                        }
                    }
                    else { strAltRequiredNames = ""; }
                    string strTmpReadResources = ((object[])docCalendarDoc.GetItemValue("tmpReadResources"))[0] as string;
                    string strTmpRepeatConflictDates = ((object[])docCalendarDoc.GetItemValue("tmpRepeatConflictDates"))[0] as string;
                    string strTmpRepeatsText = ((object[])docCalendarDoc.GetItemValue("tmpRepeatsText"))[0] as string;
                    string strTmpRequiredAttendees = ((object[])docCalendarDoc.GetItemValue("tmpRequiredAttendees"))[0] as string;
                    string strTmpResources = ((object[])docCalendarDoc.GetItemValue("tmpResources"))[0] as string;
                    string strTmpRID = ((object[])docCalendarDoc.GetItemValue("tmpRID"))[0] as string;
                    string strTmpRIMDMP = ((object[])docCalendarDoc.GetItemValue("tmpRIMDMP"))[0] as string;
                    string strTmpRIW = ((object[])docCalendarDoc.GetItemValue("tmpRIW"))[0] as string;
                    string strTmpRIY = ((object[])docCalendarDoc.GetItemValue("tmpRIY"))[0] as string;
                    string strTmpRoom = ((object[])docCalendarDoc.GetItemValue("tmpRoom"))[0] as string;
                    string strTmpRoom1 = ((object[])docCalendarDoc.GetItemValue("tmpRoom1"))[0] as string;
                    string strTmpRooms = ((object[])docCalendarDoc.GetItemValue("tmpRooms"))[0] as string;
                    string strTmpRW = ((object[])docCalendarDoc.GetItemValue("tmpRW"))[0] as string;
                    string strTmpScheduleSwitch = ((object[])docCalendarDoc.GetItemValue("tmpScheduleSwitch"))[0] as string;
                    string strTmpSentBy = ((object[])docCalendarDoc.GetItemValue("tmpSentBy"))[0] as string;
                    string strTmpSeperator = ((object[])docCalendarDoc.GetItemValue("tmpSeperator"))[0] as string;
                    string strTmpShortDayNames = ((object[])docCalendarDoc.GetItemValue("tmpShortDayNames"))[0] as string;
                    string strTmpStartDate1 = ((object[])docCalendarDoc.GetItemValue("tmpStartDate1"))[0] as string;
                    string strTmpStartDateTZTText = ((object[])docCalendarDoc.GetItemValue("tmpStartDateTZTText"))[0] as string;
                    string strTmpStartTime1 = ((object[])docCalendarDoc.GetItemValue("tmpStartTime1"))[0] as string;
                    string strTmpStartTimeTZTText = ((object[])docCalendarDoc.GetItemValue("tmpStartTimeTZTText"))[0] as string;
                    string strTmpStartTime_Local = ((object[])docCalendarDoc.GetItemValue("tmpStartTime_Local"))[0] as string;
                    string strTmpSubEncrypt = ((object[])docCalendarDoc.GetItemValue("tmpSubEncrypt"))[0] as string;
                    string strTmpSubSign = ((object[])docCalendarDoc.GetItemValue("tmpSubSign"))[0] as string;
                    string strTmpTopicEdit = ((object[])docCalendarDoc.GetItemValue("tmpTopicEdit"))[0] as string;
                    string strTmpTopicRead = ((object[])docCalendarDoc.GetItemValue("tmpTopicRead"))[0] as string;
                    string strTmpTZText = ((object[])docCalendarDoc.GetItemValue("tmpTZText"))[0] as string;
                    string strUpdateSeq = ((object[])docCalendarDoc.GetItemValue("UpdateSeq"))[0] as string;
                    string strWebDateTimeInit = ((object[])docCalendarDoc.GetItemValue("WebDateTimeInit"))[0] as string;
                    string strWhiteBoardContent = ((object[])docCalendarDoc.GetItemValue("WhiteBoardContent"))[0] as string;
                    string strAudioVideoFlags = ((object[])docCalendarDoc.GetItemValue("AudioVideoFlags"))[0] as string;
                    string strBlindCopyTo = ((object[])docCalendarDoc.GetItemValue("BlindCopyTo"))[0] as string;
                    // Only the first CopyTo value is kept. An item with no values gives "" here
                    // instead of the out-of-range error that the plain index-0 reads elsewhere
                    // would raise.
                    string strCopyTo;
                    if (((object[])docCalendarDoc.GetItemValue("CopyTo")).Length > 0)
                    {
                        strCopyTo = ((object[])docCalendarDoc.GetItemValue("CopyTo"))[0] as string;
                    }
                    else
                    {
                        strCopyTo = "";
                    }
                    string strDeliveryReport = ((object[])docCalendarDoc.GetItemValue("DeliveryReport"))[0] as string;
                    string strDispRepeateDateList = ((object[])docCalendarDoc.GetItemValue("dispRepeateDateList"))[0] as string;
                    string strDispNum = ((object[])docCalendarDoc.GetItemValue("dispNum"))[0] as string;
                    DateTime dtEndTime = DateTime.MinValue;
                    // EndTime follows the same cast rule as the other calendar dates and falls
                    // back to MinValue for DBNull or empty text.
                    if (!((object[])docCalendarDoc.GetItemValue("EndTime"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("EndTime"))[0].ToString()))
                        {
                            dtEndTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("EndTime"))[0]);
                        }
                        else
                        {
                            dtEndTime = DateTime.MinValue;
                        }
                    }
                    string strINetBlindCopyTo = ((object[])docCalendarDoc.GetItemValue("INetBlindCopyTo"))[0] as string;
                    string strINetCopyTo = ((object[])docCalendarDoc.GetItemValue("INetCopyTo"))[0] as string;
                    string strINetSendTo = ((object[])docCalendarDoc.GetItemValue("INetSendTo"))[0] as string;
                    string strIsExternal = ((object[])docCalendarDoc.GetItemValue("IsExternal"))[0] as string;
                    string strMeetingPassword = ((object[])docCalendarDoc.GetItemValue("MeetingPassword"))[0] as string;
                    string strMeetingType = ((object[])docCalendarDoc.GetItemValue("MeetingType"))[0] as string;
                    string strModerator = ((object[])docCalendarDoc.GetItemValue("Moderator"))[0] as string;
                    string strOnlinePlaceToReserve = ((object[])docCalendarDoc.GetItemValue("OnlinePlaceToReserve"))[0] as string;
                    string strOrgRepeat = ((object[])docCalendarDoc.GetItemValue("OrgRepeat"))[0] as string;
                    string strPresenters = ((object[])docCalendarDoc.GetItemValue("Presenters"))[0] as string;
                    // RepeatAdjust is joined with ';' under the same rules as the name lists
                    // above.
                    string strRepeatAdjust = null;
                    string strFirstRepeatAdjust = null;
                    string strRepeatAdjustValue = null;
                    if (((object[])docCalendarDoc.GetItemValue("RepeatAdjust")).Length > 0)
                    {
                        strFirstRepeatAdjust = ((object[])docCalendarDoc.GetItemValue("RepeatAdjust"))[0] as string;
                        if (strFirstRepeatAdjust != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("RepeatAdjust")).Length; iCnt++)
                            {
                                strRepeatAdjustValue = (((object[])docCalendarDoc.GetItemValue("RepeatAdjust"))[iCnt] as string);
                                if (strRepeatAdjustValue != null && strRepeatAdjustValue != "")
                                {
                                    strRepeatAdjust = strRepeatAdjust + strRepeatAdjustValue + ";";
                                }

                            }
                            if (strRepeatAdjust != null && strRepeatAdjust != "")
                            {
                                strRepeatAdjust = strRepeatAdjust.Remove(strRepeatAdjust.Length - 1);
                            }
                            else
                            { strRepeatAdjust = ""; }
                        }
                        else
                        {
                            strRepeatAdjust = ((object[])docCalendarDoc.GetItemValue("RepeatAdjust"))[0] as string;
                        }
                    }
                    else
                    {
                        strRepeatAdjust = "";
                    }
                    // An empty first value gives 0. Otherwise Convert.ToInt32 converts it,
                    // rounding numbers to the nearest integer with ties to even, e.g. 2.5 gives 2
                    // and 3.5 gives 4. A non-numeric string throws and skips the document.
                    int iRepeatFor;
                    if (((object[])docCalendarDoc.GetItemValue("RepeatFor"))[0].ToString() == "")
                    {
                        iRepeatFor = 0;

                    }
                    else
                    {
                        iRepeatFor = Convert.ToInt32(((object[])docCalendarDoc.GetItemValue("RepeatFor"))[0]);
                    }
                    string strRepeatForUnit = ((object[])docCalendarDoc.GetItemValue("RepeatForUnit"))[0] as string;
                    string strRepeatHow = ((object[])docCalendarDoc.GetItemValue("RepeatHow"))[0] as string;
                    string strRepeatInterval = ((object[])docCalendarDoc.GetItemValue("RepeatInterval"))[0] as string;
                    string strRepeats = ((object[])docCalendarDoc.GetItemValue("Repeats"))[0] as string;
                    // RepeatStartDate, RepeatUntil and lastDate below follow the same cast rule,
                    // each with MinValue as the empty marker in its DateTime column.
                    DateTime dtRepeatStartDate = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("RepeatStartDate"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("RepeatStartDate"))[0].ToString()))
                        {
                            dtRepeatStartDate = (DateTime)(((object[])docCalendarDoc.GetItemValue("RepeatStartDate"))[0]);
                        }
                        else
                        {
                            dtRepeatStartDate = DateTime.MinValue;
                        }
                    }
                    string strRepeatUnit = ((object[])docCalendarDoc.GetItemValue("RepeatUnit"))[0] as string;
                    DateTime dtRepeatUntil = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("RepeatUntil"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("RepeatUntil"))[0].ToString()))
                        {
                            dtRepeatUntil = (DateTime)(((object[])docCalendarDoc.GetItemValue("RepeatUntil"))[0]);
                        }
                        else
                        {
                            dtRepeatUntil = DateTime.MinValue;
                        }
                    }
                    string strRepeatWeekends = ((object[])docCalendarDoc.GetItemValue("RepeatWeekends"))[0] as string;
                    string strRestrictAttendence = ((object[])docCalendarDoc.GetItemValue("RestrictAttendence"))[0] as string;
                    string strRR2 = ((object[])docCalendarDoc.GetItemValue("RR2"))[0] as string;
                    string strSametimeType = ((object[])docCalendarDoc.GetItemValue("SametimeType"))[0] as string;
                    string strSendTo = ((object[])docCalendarDoc.GetItemValue("SendTo"))[0] as string;
                    string strSTPermissions = ((object[])docCalendarDoc.GetItemValue("STPermissions"))[0] as string;
                    string strSTPermPresent = ((object[])docCalendarDoc.GetItemValue("STPermPresent"))[0] as string;
                    string strSTRecordMeeting = ((object[])docCalendarDoc.GetItemValue("STRecordMeeting"))[0] as string;
                    string strTmpAppttype = ((object[])docCalendarDoc.GetItemValue("tmpappttype"))[0] as string;
                    string strTmpWhichList = ((object[])docCalendarDoc.GetItemValue("tmpWhichList"))[0] as string;
                    string strTxtNum = ((object[])docCalendarDoc.GetItemValue("txtNum"))[0] as string;
                    string strXMtg = ((object[])docCalendarDoc.GetItemValue("xMtg"))[0] as string;
                    string strXtoDo = ((object[])docCalendarDoc.GetItemValue("xToDo"))[0] as string;
                    string strLocation = ((object[])docCalendarDoc.GetItemValue("Location"))[0] as string;
                    DateTime dtLastDate = DateTime.MinValue;
                    // The item is read as lastDate and fills the column named LastDate; the
                    // DataTable matches positions here, so the difference in case has no effect on
                    // this row.
                    if (!((object[])docCalendarDoc.GetItemValue("lastDate"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("lastDate"))[0].ToString()))
                        {
                            dtLastDate = (DateTime)(((object[])docCalendarDoc.GetItemValue("lastDate"))[0]);
                        }
                        else
                        {
                            dtLastDate = DateTime.MinValue;
                        }
                    }
                    // The first CalendarDateTime value becomes the start and the last the end.
                    // With values t1, t2 and t3, the start is t1 and the end t3; a single value
                    // gives the same time for both. Both fall back to MinValue for DBNull or empty
                    // text.
                    DateTime dtCalendarStartDateTime = DateTime.MinValue;
                    int iLastCalendarDateIndex;
                    if (!((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[0].ToString()))
                        {
                            dtCalendarStartDateTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[0]);
                        }
                        else if (((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[0].ToString() != null)
                        {
                            dtCalendarStartDateTime = DateTime.MinValue;
                        }
                        else
                        {
                            dtCalendarStartDateTime = DateTime.MinValue;
                        }
                    }
                    // Length minus one indexes the last value. An empty array would make it -1,
                    // but the read of index 0 above has already thrown in that case and the
                    // document is skipped.
                    iLastCalendarDateIndex = ((object[])(docCalendarDoc.GetItemValue("CalendarDateTime"))).Length;
                    iLastCalendarDateIndex--;
                    DateTime dtCalendarEndDateTime = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[iLastCalendarDateIndex].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[iLastCalendarDateIndex].ToString()))
                        {
                            dtCalendarEndDateTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[iLastCalendarDateIndex]);
                        }
                        else if (((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[iLastCalendarDateIndex].ToString() != null)
                        {
                            dtCalendarEndDateTime = DateTime.MinValue;
                        }
                        else
                        {
                            dtCalendarEndDateTime = DateTime.MinValue;
                        }
                    }
                    int iLastRepeatInstanceIndex;
                    DateTime dtRepeatInstStartDateTime = DateTime.MinValue;
                    // RepeatInstanceDates is split the same way: its first value becomes the
                    // instance start and its last value the instance end, with MinValue as the
                    // fallback.
                    if (!((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[0].ToString()))
                        {
                            dtRepeatInstStartDateTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[0]);
                        }
                        else if (((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[0].ToString() != null)
                        {
                            dtRepeatInstStartDateTime = DateTime.MinValue;
                        }
                        else
                        {
                            dtRepeatInstStartDateTime = DateTime.MinValue;
                        }
                    }
                    // Same last-index arithmetic as for CalendarDateTime; one value makes start
                    // and end identical.
                    iLastRepeatInstanceIndex = ((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates")).Length;
                    iLastRepeatInstanceIndex--;
                    DateTime dtRepeatInstEndDateTime = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[iLastRepeatInstanceIndex].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[iLastRepeatInstanceIndex].ToString()))
                        {
                            dtRepeatInstEndDateTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[iLastRepeatInstanceIndex]);
                        }
                        else if (((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[iLastRepeatInstanceIndex].ToString() != null)
                        {
                            dtRepeatInstEndDateTime = DateTime.MinValue;
                        }
                        else
                        {
                            dtRepeatInstEndDateTime = DateTime.MinValue;
                        }
                    }

                    // The first Alarms value is kept only when it is non-null with non-empty text.
                    // A non-string value passes that check but "as string" still yields null. The
                    // result goes to the column named AlarmSet.
                    string strAlarms = "";
                    if (((object[])docCalendarDoc.GetItemValue("Alarms"))[0] != null && ((object[])docCalendarDoc.GetItemValue("Alarms"))[0].ToString() != string.Empty)
                    {
                        strAlarms = ((object[])docCalendarDoc.GetItemValue("Alarms"))[0] as string;
                    }

                    string strAlarmOffset = null;
                    int iAlarmOffset = 0;

                    // The offset is turned into text, trimmed and parsed as an int, so a stored
                    // value of -15 gives -15. DBNull or empty text leaves 0. Text that is not a
                    // whole number, such as "7.5", throws FormatException and skips the document.
                    if (!((object[])docCalendarDoc.GetItemValue("$AlarmOffset"))[0].Equals(System.DBNull.Value))
                    {
                        strAlarmOffset = ((object[])docCalendarDoc.GetItemValue("$AlarmOffset"))[0].ToString();
                        if (strAlarmOffset != null && strAlarmOffset != "")
                        {
                            strAlarmOffset = strAlarmOffset.Trim();
                            iAlarmOffset = Convert.ToInt32(strAlarmOffset);

                        }
                    }


                    string strAlarmSendTo = null;
                    string strFirstAlarmSendTo = null;
                    string strAlarmSendToAddress = null;
                    // $AlarmSendTo is joined with commas, unlike the ';' used for the other
                    // address lists, so "a" and "b" give "a,b"; an item with no values gives "".
                    if (((object[])docCalendarDoc.GetItemValue("$AlarmSendTo")).Length > 0)
                    {
                        strFirstAlarmSendTo = (((object[])docCalendarDoc.GetItemValue("$AlarmSendTo"))[0] as string);
                        if (strFirstAlarmSendTo != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("$AlarmSendTo")).Length; iCnt++)
                            {
                                strAlarmSendToAddress = (((object[])docCalendarDoc.GetItemValue("$AlarmSendTo"))[iCnt] as string);
                                if (strAlarmSendToAddress != null && strAlarmSendToAddress != "")
                                {
                                    strAlarmSendTo = strAlarmSendTo + strAlarmSendToAddress + ",";
                                }

                            }
                            if (strAlarmSendTo != null && strAlarmSendTo != "")
                            {
                                strAlarmSendTo = strAlarmSendTo.Remove(strAlarmSendTo.Length - 1);
                            }
                            else
                            { strAlarmSendTo = ""; }
                        }
                        else
                        {
                            strAlarmSendTo = ((object[])docCalendarDoc.GetItemValue("RepeatAdjust"))[0] as string;
                        }
                    }
                    else
                    {
                        strAlarmSendTo = "";
                    }

                    //RepeatDates : the last repeat date; RepeateDateCollection : the instance dates, else the repeat dates
                    object[] objRepeatDates = (object[])docCalendarDoc.GetItemValue("RepeatDates");
                    // The type test means a non-DateTime last value, such as an empty string,
                    // gives MinValue rather than an invalid-cast error. An item with no values
                    // would make the index -1 and throw, which skips the document.
                    DateTime dtLastRepeatDate = objRepeatDates[objRepeatDates.Length - 1] is DateTime ? (DateTime)objRepeatDates[objRepeatDates.Length - 1] : DateTime.MinValue;
                    // Every RepeatInstanceDates value goes through Convert.ToString, so DateTimes
                    // become text in the current culture's format, and DBNull or empty values
                    // become "". The ';' join is trimmed at both ends, so all-empty values such as
                    // "" and "" join to ";" and trim to "".
                    string strRepeatInstanceDates = string.Join(";", Array.ConvertAll<object, string>((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"), Convert.ToString)).Trim(';');
                    if (strRepeatInstanceDates == "")
                    {
                        // With no instance dates, every RepeatDates value is joined the same way,
                        // so the column holds the repeat dates instead; it can still end up as ""
                        // when those are empty too.
                        strRepeatInstanceDates = string.Join(";", Array.ConvertAll<object, string>(objRepeatDates, Convert.ToString)).Trim(';');
                    }

                    // Used for both Folder_Name and Folder_Path of the calendar row.
                    string strFolderName = "Calendar";

                    // Values bind by position to the columns created in createCalendarTable.
                    // "Calendar" fills the two folder columns, iRepeatFor and iAlarmOffset land in
                    // the two int columns, and "False" fills Empty. Inserting or removing a value
                    // anywhere shifts all later values, and a DateTime or int column that receives
                    // text it cannot convert makes Add throw.
                    CalendarTable.Rows.Add(0,
                                           strFolderName, strFolderName, strAltChair, strAppointmentType, strApptUNID, strBody,
                                           strBodyFormat, strBookFreeTime, strBroadcast, strAltChair2, strCommaCategories, strChair,
                                           strSubject, strConferenceCallInfo, strDispAlarms, strDispAlarmsRd, strDispAppointmentType,
                                           strDispBodyDocLink, strDispDuplicateEntry, strDispDuration, strDispDuration_1, strDispMeetingPassword,
                                           strDispMeetingPassword_1, strDispReadRepeatDateList, strDispRepeatAdjust, strDispRepeatDateList,
                                           strDispRepeatDates, strDispRepeateText, strDispRestrictAttendence, strEncrypt, dtEndDate, dtEndDateTime,
                                           strEndTimeZone, strEnterBlindCopyTo, strEnterCopyTo, strEnterSendTo, strExcludeFromView, strForm,
                                           strFrom, strIsBroadcast, strLanguagePreference, strLocalTimeZone, strLocation, strLogo,
                                           strMailOptions, strNamePreference, strNotes, strOnlineLocation, strOnlineMeeting, strOnlinePlace,
                                           strOrgConfidential, strOrgTable, strPreventCounter, strPreventDelegate, strPrincipal, strR5Track,
                                           strReadOnlineLocation, strResources, strReturnReceipt, strRoomToReserve, strSaveOptions,
                                           strSchedulerSwitcher, strSign, dtStartDate, dtStartDateTime, dtStartTime, strStartTimeZone,
                                           strClientSupportsAltName, strTmpAdditionalInviteeButton, strTmpAdditionalRoomsButton,
                                           strTmpAppointmentType, strTmpBroadcast, strTmpChair, strTmpConfCallInfo, strTmpDefDuration,
                                           strTmpDelegee, strTmpDuration, strTmpEndDate1, strTmpEndDateTZText, strTmpEndTime1,
                                           strTmpEndTimeTZTText, strTmpEndTime_Local, strTmpEventLabel, strTmpFYIAttendees, strTmpHideTimeZone,
                                           strTmpICALCompatibilityMode, strTmpInviteeName, strTmpLocation, strTmpLocationOnly, strTmpLongDayNames,
                                           strTmpMonthsNames, strTmpNoActionBar, strTmpOEMClient, strTmpOptionalAttendees, strTmpOwner,
                                           strTmpOwnerHW, strTmpParticipantHW, strTmpReadCategories, strAltFYINames, strAltOptionalNames,
                                           strAltRequiredNames, strTmpReadResources, strTmpRepeatConflictDates, strTmpRepeatsText, strTmpRequiredAttendees,
                                           strTmpResources, strTmpRID, strTmpRIMDMP, strTmpRIW, strTmpRIY, strTmpRoom, strTmpRoom1,
                                           strTmpRooms, strTmpRW, strTmpScheduleSwitch, strTmpSentBy, strTmpSeperator, strTmpShortDayNames,
                                           strTmpStartDate1, strTmpStartDateTZTText, strTmpStartTime1, strTmpStartTimeTZTText, strTmpStartTime_Local,
                                           strTmpSubEncrypt, strTmpSubSign, strTmpTopicEdit, strTmpTopicRead, strTmpTZText, strUpdateSeq,
                                           strWebDateTimeInit, strWhiteBoardContent, strAudioVideoFlags, strBlindCopyTo, strCopyTo, strDeliveryReport,
                                           strDispRepeateDateList, strDispNum, dtEndTime, strINetBlindCopyTo, strINetCopyTo, strINetSendTo, strIsExternal,
                                           strMeetingPassword, strMeetingType, strModerator, strOnlinePlaceToReserve, strOrgRepeat, strPresenters,
                                           strRepeatAdjust, iRepeatFor, strRepeatForUnit, strRepeatHow, strRepeatInterval, strRepeats, dtRepeatStartDate,
                                           strRepeatUnit, dtRepeatUntil, strRepeatWeekends, strRestrictAttendence, strRR2, strSametimeType, strSendTo,
                                           strSTPermissions, strSTPermPresent, strSTRecordMeeting, strTmpAppttype, strTmpWhichList, strTxtNum, strXMtg,
                                           strXtoDo, "False", dtLastDate, dtCalendarStartDateTime, dtCalendarEndDateTime, dtRepeatInstStartDateTime,
                                           dtRepeatInstEndDateTime, strAlarms, iAlarmOffset, strAlarmSendTo, dtLastRepeatDate,
                                           strRepeatInstanceDates
                                           );

                    // The row just added is the only one in the freshly built table, so the last
                    // index picks it.
                    DataRow objCalendarRow = CalendarTable.Rows[CalendarTable.Rows.Count - 1];
                    if (objCalendarRow != null)
                    {


                        // Encrypted documents still get a row, but it is removed without being
                        // migrated or recorded in m_objListOfAppt.
                        if (docCalendarDoc.IsEncrypted == false)
                        {


                            createCalenderItem(objCalendarRow);
                        }

                        // Removed in both cases, because createCalenderItem catches its own
                        // exceptions and always returns normally here.
                        CalendarTable.Rows.Remove(objCalendarRow);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> addCalendarTableData() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Records the row's ApptUNID in m_objListOfAppt and passes the row to CalendarMigration
        /// with the credentials and the shared calendar service. A null ApptUNID was stored as
        /// DBNull, whose ToString is "", so it is not recorded. The id is added before migrating,
        /// so it is listed even when the migration then fails and is logged here.
        /// </summary>
        private void createCalenderItem(DataRow p_objDataRow)
        {
            try
            {


                if (p_objDataRow["ApptUNID"].ToString() != "")
                {
                    m_objListOfAppt.Add(p_objDataRow["ApptUNID"].ToString());

                }
                CalendarMigration objCalendarMigration = new CalendarMigration(p_objDataRow);

                objCalendarMigration.ProcessCalendarMigration(UserName, UserPassword, obj_CalendarService);
            }

            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> createCalenderItem() : " + ex.Message);
                m_objLogFile.Error("MigrateOtherItems class -> createCalenderItem() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// To Get Attchment paths
        /// </summary>
        private string[] getAttachmentPaths(string p_strAttachPaths)
        {
            string[] arrAttachPaths = null;
            try
            {
                arrAttachPaths = p_strAttachPaths.Split(';');
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> getAttachmentPaths() :  On " + ex.StackTrace + ex.Message);
                return null;
            }
            return arrAttachPaths;
        }

        /// <summary>
        /// Defines the calendar row layout that addCalendarTableData fills by position, so the
        /// order of these calls must match that Rows.Add call entry for entry. Date cells hold
        /// DateTime.MinValue, not DBNull, when the Notes item was empty, and readers of the row
        /// must treat that value as "no date".
        /// </summary>
        private void createCalendarTable()
        {
            try
            {
                CalendarTable = new DataTable();
                CalendarTable.Columns.Add("Parent_Id", typeof(int));
                CalendarTable.Columns.Add("Folder_Name", typeof(string));
                CalendarTable.Columns.Add("Folder_Path", typeof(string));
                CalendarTable.Columns.Add("AltChair", typeof(string));
                CalendarTable.Columns.Add("AppointmentType", typeof(string));
                CalendarTable.Columns.Add("ApptUNID", typeof(string));
                CalendarTable.Columns.Add("Body", typeof(string));
                CalendarTable.Columns.Add("bodyFormat", typeof(string));
                CalendarTable.Columns.Add("BookFreeTime", typeof(string));
                CalendarTable.Columns.Add("Broadcast", typeof(string));
                CalendarTable.Columns.Add("CalenderDateTime", typeof(string));
                CalendarTable.Columns.Add("Categories", typeof(string));
                CalendarTable.Columns.Add("Chair", typeof(string));
                CalendarTable.Columns.Add("Subject", typeof(string));
                CalendarTable.Columns.Add("ConferenceCallInfo", typeof(string));
                CalendarTable.Columns.Add("dispAlarms", typeof(string));
                CalendarTable.Columns.Add("dispAlarmsRd", typeof(string));
                CalendarTable.Columns.Add("dispAppointmentType", typeof(string));
                CalendarTable.Columns.Add("dispBodyDocLink", typeof(string));
                CalendarTable.Columns.Add("dispDuplicateEntry", typeof(string));
                CalendarTable.Columns.Add("DispDuration", typeof(string));
                CalendarTable.Columns.Add("dispDuration_1", typeof(string));
                CalendarTable.Columns.Add("dispMeetingPassword", typeof(string));
                CalendarTable.Columns.Add("dispMeetingPassword_1", typeof(string));
                CalendarTable.Columns.Add("dispReadRepeatDateList", typeof(string));
                CalendarTable.Columns.Add("dispRepeatAdjust", typeof(string));
                CalendarTable.Columns.Add("dispRepeatDateList", typeof(string));
                CalendarTable.Columns.Add("dispRepeateDates", typeof(string));
                CalendarTable.Columns.Add("dispRepeateText", typeof(string));
                CalendarTable.Columns.Add("dispRestrictAttendence", typeof(string));
                CalendarTable.Columns.Add("Encrypt", typeof(string));
                CalendarTable.Columns.Add("EndDate", typeof(DateTime));
                CalendarTable.Columns.Add("EndDateTime", typeof(DateTime));
                CalendarTable.Columns.Add("EndTimeZone", typeof(string));
                CalendarTable.Columns.Add("EnterBlindCopyTo", typeof(string));
                CalendarTable.Columns.Add("EnterCopyTo", typeof(string));
                CalendarTable.Columns.Add("EnterSendTo", typeof(string));
                CalendarTable.Columns.Add("ExcludeFromView", typeof(string));
                CalendarTable.Columns.Add("Form", typeof(string));
                CalendarTable.Columns.Add("From", typeof(string));
                CalendarTable.Columns.Add("ISBroadcast", typeof(string));
                CalendarTable.Columns.Add("LanguagePreference", typeof(string));
                CalendarTable.Columns.Add("LocalTimeZone", typeof(string));
                CalendarTable.Columns.Add("Location", typeof(string));
                CalendarTable.Columns.Add("Logo", typeof(string));
                CalendarTable.Columns.Add("MailOptions", typeof(string));
                CalendarTable.Columns.Add("NamePreference", typeof(string));
                CalendarTable.Columns.Add("Notes", typeof(string));
                CalendarTable.Columns.Add("OnlineLocation", typeof(string));
                CalendarTable.Columns.Add("OnlineMeeting", typeof(string));
                CalendarTable.Columns.Add("OnlinePlace", typeof(string));
                CalendarTable.Columns.Add("OrgConfidential", typeof(string));
                CalendarTable.Columns.Add("OrgTable", typeof(string));
                CalendarTable.Columns.Add("PreventCounter", typeof(string));
                CalendarTable.Columns.Add("PreventDelegate", typeof(string));
                CalendarTable.Columns.Add("Principal", typeof(string));
                CalendarTable.Columns.Add("R5track", typeof(string));
                CalendarTable.Columns.Add("ReadOnlineLocation", typeof(string));
                CalendarTable.Columns.Add("Resources", typeof(string));
                CalendarTable.Columns.Add("ReturnReceipt", typeof(string));
                CalendarTable.Columns.Add("RoomToReserve", typeof(string));
                CalendarTable.Columns.Add("SaveOptions", typeof(string));
                CalendarTable.Columns.Add("SchedulerSwitcher", typeof(string));
                CalendarTable.Columns.Add("Sign", typeof(string));
                CalendarTable.Columns.Add("StartDate", typeof(DateTime));
                CalendarTable.Columns.Add("STARTDATETIME", typeof(DateTime));
                CalendarTable.Columns.Add("StartTime", typeof(DateTime));
                CalendarTable.Columns.Add("StartTimeZone", typeof(string));
                CalendarTable.Columns.Add("ClientSupportsAltName", typeof(string));
                CalendarTable.Columns.Add("tmpAdditionalInviteeButton", typeof(string));
                CalendarTable.Columns.Add("tmpAdditionalRoomsButton", typeof(string));
                CalendarTable.Columns.Add("tmpAppointmentType", typeof(string));
                CalendarTable.Columns.Add("tmpBroadcast", typeof(string));
                CalendarTable.Columns.Add("tmpChair", typeof(string));
                CalendarTable.Columns.Add("tmpConfCallInfo", typeof(string));
                CalendarTable.Columns.Add("tmpDefDuration", typeof(string));
                CalendarTable.Columns.Add("tmpDelegee", typeof(string));
                CalendarTable.Columns.Add("tmpDuration", typeof(string));
                CalendarTable.Columns.Add("tmpEndDate1", typeof(string));
                CalendarTable.Columns.Add("tmpEndDateTZText", typeof(string));
                CalendarTable.Columns.Add("tmpEndTime1", typeof(string));
                CalendarTable.Columns.Add("tmpEndTimeTZTText", typeof(string));
                CalendarTable.Columns.Add("tmpEndTime_Local", typeof(string));
                CalendarTable.Columns.Add("tmpEventLabel", typeof(string));
                CalendarTable.Columns.Add("tmpFYIAttendees", typeof(string));
                CalendarTable.Columns.Add("tmpHideTimeZone", typeof(string));
                CalendarTable.Columns.Add("tmpICALCompatibilityMode", typeof(string));
                CalendarTable.Columns.Add("tmpInviteeName", typeof(string));
                CalendarTable.Columns.Add("tmpLocation", typeof(string));
                CalendarTable.Columns.Add("tmpLocationOnly", typeof(string));
                CalendarTable.Columns.Add("tmpLongDayNames", typeof(string));
                CalendarTable.Columns.Add("tmpMonthsNames", typeof(string));
                CalendarTable.Columns.Add("tmpNoActionBar", typeof(string));
                CalendarTable.Columns.Add("tmpOEMClient", typeof(string));
                CalendarTable.Columns.Add("tmpOptionalAttendees", typeof(string));
                CalendarTable.Columns.Add("tmpOwner", typeof(string));
                CalendarTable.Columns.Add("tmpOwnerHW", typeof(string));
                CalendarTable.Columns.Add("tmpParticipantHW", typeof(string));
                CalendarTable.Columns.Add("tmpReadCategories", typeof(string));
                CalendarTable.Columns.Add("AltFYINames", typeof(string));
                CalendarTable.Columns.Add("AltOptionalNames", typeof(string));
                CalendarTable.Columns.Add("AltRequiredNames", typeof(string));
                CalendarTable.Columns.Add("tmpReadResources", typeof(string));
                CalendarTable.Columns.Add("tmpRepeatConflictDates", typeof(string));
                CalendarTable.Columns.Add("tmpRepeatsText", typeof(string));
                CalendarTable.Columns.Add("tmpRequiredAttendees", typeof(string));
                CalendarTable.Columns.Add("tmpResources", typeof(string));
                CalendarTable.Columns.Add("tmpRID", typeof(string));
                CalendarTable.Columns.Add("tmpRIMDMP", typeof(string));
                CalendarTable.Columns.Add("tmpRIW", typeof(string));
                CalendarTable.Columns.Add("tmpRIY", typeof(string));
                CalendarTable.Columns.Add("tmpRoom", typeof(string));
                CalendarTable.Columns.Add("tmpRoom1", typeof(string));
                CalendarTable.Columns.Add("tmpRooms", typeof(string));
                CalendarTable.Columns.Add("tmpRW", typeof(string));
                CalendarTable.Columns.Add("tmpScheduleSwitch", typeof(string));
                CalendarTable.Columns.Add("tmpSentBy", typeof(string));
                CalendarTable.Columns.Add("tmpSeperator", typeof(string));
                CalendarTable.Columns.Add("tmpShortDayNames", typeof(string));
                CalendarTable.Columns.Add("tmpStartDate1", typeof(string));
                CalendarTable.Columns.Add("tmpStartDateTZTText", typeof(string));
                CalendarTable.Columns.Add("tmpStartTime1", typeof(string));
                CalendarTable.Columns.Add("tmpStartTimeTZTText", typeof(string));
                CalendarTable.Columns.Add("tmpStartTime_Local", typeof(string));
                CalendarTable.Columns.Add("tmpSubEncrypt", typeof(string));
                CalendarTable.Columns.Add("tmpSubSign", typeof(string));
                CalendarTable.Columns.Add("tmpTopicEdit", typeof(string));
                CalendarTable.Columns.Add("tmpTopicRead", typeof(string));
                CalendarTable.Columns.Add("tmpTZText", typeof(string));
                CalendarTable.Columns.Add("UpdateSeq", typeof(string));
                CalendarTable.Columns.Add("WebDateTimeInit", typeof(string));
                CalendarTable.Columns.Add("WhiteBoardContent", typeof(string));
                CalendarTable.Columns.Add("AudioVideoFlags", typeof(string));
                CalendarTable.Columns.Add("BlindCopyTo", typeof(string));
                CalendarTable.Columns.Add("CopyTo", typeof(string));
                CalendarTable.Columns.Add("DeliveryReport", typeof(string));
                CalendarTable.Columns.Add("dispRepeateDateList", typeof(string));
                CalendarTable.Columns.Add("dispNum", typeof(string));
                CalendarTable.Columns.Add("EndTime", typeof(DateTime));
                CalendarTable.Columns.Add("INetBlindCopyTo", typeof(string));
                CalendarTable.Columns.Add("INetCopyTo", typeof(string));
                CalendarTable.Columns.Add("INetSendTo ", typeof(string));
                CalendarTable.Columns.Add("IsExternal", typeof(string));
                CalendarTable.Columns.Add("MeetingPassword", typeof(string));
                CalendarTable.Columns.Add("MeetingType", typeof(string));
                CalendarTable.Columns.Add("Moderator", typeof(string));
                CalendarTable.Columns.Add("OnlinePlaceToReserve", typeof(string));
                CalendarTable.Columns.Add("OrgRepeat", typeof(string));
                CalendarTable.Columns.Add("Presenters", typeof(string));
                CalendarTable.Columns.Add("RepeatAdjust", typeof(string));
                // Int column filled from the RepeatFor item after Convert.ToInt32, or 0 when the
                // item was empty.
                CalendarTable.Columns.Add("RepeatFor", typeof(int));
                CalendarTable.Columns.Add("RepeatForUnit", typeof(string));
                CalendarTable.Columns.Add("RepeatHow", typeof(string));
                CalendarTable.Columns.Add("RepeatInterval", typeof(string));
                CalendarTable.Columns.Add("Repeats", typeof(string));
                CalendarTable.Columns.Add("RepeatStartDate", typeof(DateTime));
                CalendarTable.Columns.Add("RepeatUnit", typeof(string));
                CalendarTable.Columns.Add("RepeatUntil", typeof(DateTime));
                CalendarTable.Columns.Add("RepeatWeekends", typeof(string));
                CalendarTable.Columns.Add("RestrictAttendence ", typeof(string));
                CalendarTable.Columns.Add("RR2", typeof(string));
                CalendarTable.Columns.Add("SametimeType", typeof(string));
                CalendarTable.Columns.Add("SendTo", typeof(string));
                CalendarTable.Columns.Add("STPermissions", typeof(string));
                CalendarTable.Columns.Add("STPermPresent ", typeof(string));
                CalendarTable.Columns.Add("STRecordMeeting", typeof(string));
                CalendarTable.Columns.Add("tmpappttype", typeof(string));
                CalendarTable.Columns.Add("tmpWhichList", typeof(string));
                CalendarTable.Columns.Add("txtNum", typeof(string));
                CalendarTable.Columns.Add("xMtg ", typeof(string));
                CalendarTable.Columns.Add("xToDo", typeof(string));
                CalendarTable.Columns.Add("Empty", typeof(string));
                CalendarTable.Columns.Add("LastDate", typeof(DateTime));
                // CalendarStartDateTime and CalendarEndDateTime hold the first and last
                // CalendarDateTime values; the two RepeatInst columns after them do the same for
                // RepeatInstanceDates.
                CalendarTable.Columns.Add("CalendarStartDateTime", typeof(DateTime));
                CalendarTable.Columns.Add("CalendarEndDateTime", typeof(DateTime));
                CalendarTable.Columns.Add("RepeatInstStartDateTime", typeof(DateTime));
                CalendarTable.Columns.Add("RepeatInstEndDateTime", typeof(DateTime));
                // Holds the first Alarms value, or "" when that value was null or empty.
                CalendarTable.Columns.Add("AlarmSet", typeof(string));
                // Int column filled from the trimmed $AlarmOffset text, or 0 when the item was
                // DBNull or empty.
                CalendarTable.Columns.Add("AlarmOffset", typeof(int));
                // Holds the comma-joined $AlarmSendTo addresses.
                CalendarTable.Columns.Add("AlarmSendTo", typeof(string));
                // A single DateTime: only the last RepeatDates value, or MinValue when that value
                // is not a DateTime.
                CalendarTable.Columns.Add("RepeatDates", typeof(DateTime));
                // Holds the ';'-joined instance dates as text, or the repeat dates when there were
                // no instance dates.
                CalendarTable.Columns.Add("RepeateDateCollection", typeof(string));

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> createCalendarTable() : " + ex.Message);
                m_objLogFile.Error("MigrateOtherItems class -> createCalendarTable() :  On " + ex.StackTrace);
            }
        }

    }
}
