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
    class MigrateOtherItems
    {
        public NotesView _CalendarView = null;
        public NotesDocument _DocCalendar = null;
        public NotesView _ContactsView = null;
        public NotesDocument _ContactsDoc = null;
        public NotesDocument _ContactsTempDoc = null;
        public NotesDocument _FolderDoc = null;
        public NotesDocument _EDocInbox = null;
        public NotesDocument _EDocSent = null;
        public NotesView _EInboxView = null;
        public NotesView _ESentView = null;
        public NotesView _GroupView = null;
        private Dictionary<Google.Contacts.Contact, string> GoogleContacts;
        private NotesDatabase _serverDatabase;
        private DataTable CalendarTable = null;
        private DataTable ContactTable = null;
        private DataTable GroupTable = null;

        public static int m_siAttachCnt = 0;
        public string m_strAttachmentPath = null;
        private string UserEmail;
        private string NsfPassword;
        private string UserName;
        public static ILog m_objLogFile = LogManager.GetLogger("MigrateOtherItems class");
        private ArrayList m_objListOfAppt;
        private CalendarService obj_CalendarService;
        private ContactsService obj_ContactService;

        public MigrateOtherItems(string p_UserName, string p_Password)
        {
            this.UserName = p_UserName;
            this.NsfPassword = p_Password;
        }

        public void MigrateOtherContactItems(string p_strAttachmentPath, NotesDocument p_objContactDoc, NotesSession _lotesNotesSession)
        {
            try
            {
                UserEmail = (UserName + "@" + ObjectHolder.DomainName).Trim();
                _ContactsDoc = p_objContactDoc;
                obj_ContactService = new ContactsService("");
                obj_ContactService.setUserCredentials(UserEmail, this.NsfPassword);
                m_strAttachmentPath = p_strAttachmentPath;
                getContactTable(_lotesNotesSession);

                if (_ContactsTempDoc != null)
                {
                    this.GoogleContacts = this.GetGoogleContacts();

                }
                getGroupTable(_lotesNotesSession, p_objContactDoc, m_strAttachmentPath);

                ReleaseAllResources();

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> MigrateOtherContactItems() : " + ex.Message);
                m_objLogFile.Error("MigrateOtherItems class -> MigrateOtherContactItems() : " + ex.StackTrace);
            }
        }

        public void MigrateOtherCalendarItems(string p_strAttachmentPath, NotesDocument p_objCalendarDoc, NotesSession _lotesNotesSession, string p_strNSFName)
        {
            try
            {
                UserEmail = (UserName + "@" + ObjectHolder.DomainName).Trim();
                obj_CalendarService = new CalendarService("");
                obj_CalendarService.setUserCredentials(UserEmail, NsfPassword);
                m_objListOfAppt = new ArrayList();
                getCalenderTable(_lotesNotesSession, m_strAttachmentPath, p_objCalendarDoc);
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
                this.GoogleContacts = new Dictionary<Google.Contacts.Contact, string>();
                RequestSettings _Settings = new RequestSettings("", UserEmail, NsfPassword);
                _Settings.AutoPaging = true;
                Google.Contacts.ContactsRequest _ContRequest = new Google.Contacts.ContactsRequest(_Settings);
                Google.GData.Client.Feed<Google.Contacts.Contact> _ContactsFeed = _ContRequest.GetContacts();

                foreach (Google.Contacts.Contact entry in _ContactsFeed.Entries)
                {
                    this.GoogleContacts.Add(entry, entry.Title);
                }

                return this.GoogleContacts;
            }
            catch (Exception ex)
            {

                m_objLogFile.Error("MigrateOtherItems class -> GetGoogleContacts() : " + ex.Message);
                m_objLogFile.Error("MigrateOtherItems class -> GetGoogleContacts() : " + ex.StackTrace);

                return null;
            }
        }

        private void ReleaseAllResources()
        {
            CalendarTable = null;
            ContactTable = null;
            GroupTable = null;
        }


        private void getContactTable(NotesSession _lotusNotesServerSession)
        {
            this.createContactTable();
            try
            {
                _ContactsTempDoc = _ContactsDoc;
                try
                {
                    this.addContactTableData(_ContactsDoc);

                }
                catch (Exception ex)
                {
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

        private void addContactTableData(NotesDocument contactsDoc)
        {
            try
            {
                string p_strADMD = ((object[])contactsDoc.GetItemValue("ADMD"))[0] as string;
                string p_strAltFullName = ((object[])contactsDoc.GetItemValue("AltFullName"))[0] as string;
                string p_strAltFullNameLanguage = ((object[])contactsDoc.GetItemValue("AltFullNameLanguage"))[0] as string;
                string p_strAltFullNameLanguageDisplay_1 = ((object[])contactsDoc.GetItemValue("AltFullNameLanguageDisplay_1"))[0] as string;
                string p_strAltFullNameSort = ((object[])contactsDoc.GetItemValue("AltFullNameSort"))[0] as string;
                DateTime p_dtAnniversary = DateTime.MinValue;
                if (!((object[])contactsDoc.GetItemValue("Anniversary"))[0].Equals(System.DBNull.Value))
                {
                    if (!string.IsNullOrEmpty(((object[])contactsDoc.GetItemValue("Anniversary"))[0].ToString()))
                    {
                        p_dtAnniversary = Convert.ToDateTime(((object[])contactsDoc.GetItemValue("Anniversary"))[0]);
                    }
                    else
                    {
                        p_dtAnniversary = DateTime.MinValue;
                    }
                }
                string p_strAreaCodeFromLoc = ((object[])contactsDoc.GetItemValue("AreaCodeFromLoc"))[0] as string;
                string p_strAssistant = ((object[])contactsDoc.GetItemValue("Assistant"))[0] as string;
                DateTime p_dtBirthday = DateTime.MinValue;
                if (!((object[])contactsDoc.GetItemValue("Birthday"))[0].Equals(System.DBNull.Value))
                {
                    if (!string.IsNullOrEmpty(((object[])contactsDoc.GetItemValue("Birthday"))[0].ToString()))
                    {
                        p_dtBirthday = Convert.ToDateTime(((object[])contactsDoc.GetItemValue("Birthday"))[0]);
                    }
                    else
                    {
                        p_dtBirthday = DateTime.MinValue;
                    }
                }
                string p_strBlogsite = ((object[])contactsDoc.GetItemValue("Blogsite"))[0] as string;
                string p_strBriefcase = ((object[])contactsDoc.GetItemValue("Briefcase"))[0] as string;
                string p_strBusinessAddress = ((object[])contactsDoc.GetItemValue("BusinessAddress"))[0] as string;
                string p_strC = ((object[])contactsDoc.GetItemValue("C"))[0] as string;
                string p_strCategories = null;
                string p_strCommaCategories = null;
                string p_temp = null;
                if (((object[])contactsDoc.GetItemValue("Categories"))[0] != null)
                {
                    if (((object[])contactsDoc.GetItemValue("Categories"))[0].ToString().Length > 0)
                    {
                        p_strCategories = ((object[])contactsDoc.GetItemValue("Categories"))[0] as string;
                        if (p_strCategories != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])contactsDoc.GetItemValue("Categories")).Length; iCnt++)
                            {
                                p_temp = (((object[])contactsDoc.GetItemValue("Categories"))[iCnt] as string);
                                if (p_temp != null && p_temp != "")
                                {
                                    p_strCommaCategories += p_temp + ",";
                                }

                            }

                            if (p_strCommaCategories != null && p_strCommaCategories != "")
                            {
                                p_strCommaCategories = p_strCommaCategories.Remove(p_strCommaCategories.Length - 1);
                            }
                            else
                            { p_strCommaCategories = ""; }
                        }
                        else
                        {
                            p_strCommaCategories = ((object[])contactsDoc.GetItemValue("Categories"))[0] as string;
                        }
                    }
                    else
                    {
                        p_strCommaCategories = "";
                    }
                }
                else
                {
                    p_strCommaCategories = "";
                }
                string p_strCellPhoneNumber = ((object[])contactsDoc.GetItemValue("CellPhoneNumber"))[0] as string;
                string p_strDspCellPhone = ((object[])contactsDoc.GetItemValue("dspCellPhone"))[0] as string;
                string p_strCertificate = ((object[])contactsDoc.GetItemValue("Certificate"))[0] as string;
                string p_strChildren = ((object[])contactsDoc.GetItemValue("Children"))[0] as string;
                string p_strCity = ((object[])contactsDoc.GetItemValue("City"))[0] as string;
                string p_strComment = ((object[])contactsDoc.GetItemValue("Comment"))[0] as string;
                string p_strCompanyName = ((object[])contactsDoc.GetItemValue("CompanyName"))[0] as string;
                string p_strCountry = ((object[])contactsDoc.GetItemValue("Country"))[0] as string;
                string p_strCustom1 = ((object[])contactsDoc.GetItemValue("Custom1"))[0] as string;
                string p_strCustom2 = ((object[])contactsDoc.GetItemValue("Custom2"))[0] as string;
                string p_strCustom3 = ((object[])contactsDoc.GetItemValue("Custom3"))[0] as string;
                string p_strDDA1 = ((object[])contactsDoc.GetItemValue("DDA1"))[0] as string;
                string p_strDDA2 = ((object[])contactsDoc.GetItemValue("DDA2"))[0] as string;
                string p_strDDA3 = ((object[])contactsDoc.GetItemValue("DDA3"))[0] as string;
                string p_strDDA4 = ((object[])contactsDoc.GetItemValue("DDA4"))[0] as string;
                string p_DefaultELabelList = ((object[])contactsDoc.GetItemValue("DefaultELabelList"))[0] as string;
                string p_strDepartment = ((object[])contactsDoc.GetItemValue("Department"))[0] as string;
                string p_strDocumentAccess = ((object[])contactsDoc.GetItemValue("DocumentAccess"))[0] as string;
                string p_strDspAltName = ((object[])contactsDoc.GetItemValue("dspAltName"))[0] as string;
                string p_strDspAnniversary = ((object[])contactsDoc.GetItemValue("dspAnniversary"))[0] as string;
                string p_strDspAssistant = ((object[])contactsDoc.GetItemValue("dspAssistant"))[0] as string;
                string p_strDspBirthday = ((object[])contactsDoc.GetItemValue("dspBirthday"))[0] as string;
                string p_strDspBlogsite = ((object[])contactsDoc.GetItemValue("dspBlogsite"))[0] as string;
                string p_strDspCategories = ((object[])contactsDoc.GetItemValue("dspCategories"))[0] as string;
                string p_strDspCertificate = ((object[])contactsDoc.GetItemValue("dspCertificate"))[0] as string;
                string p_strDspChildren = ((object[])contactsDoc.GetItemValue("dspChildren"))[0] as string;
                string p_strDspCompany = ((object[])contactsDoc.GetItemValue("dspCompany"))[0] as string;
                string p_strDspCustom1 = ((object[])contactsDoc.GetItemValue("dspCustom1"))[0] as string;
                string p_strDspCustom2 = ((object[])contactsDoc.GetItemValue("dspCustom2"))[0] as string;
                string p_strDspCustom3 = ((object[])contactsDoc.GetItemValue("dspCustom3"))[0] as string;
                string p_strDspDefaultPhone10 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone10"))[0] as string;
                string p_strDspDefaultPhone2 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone2"))[0] as string;
                string p_strDspDefaultPhone3 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone3"))[0] as string;
                string p_strDspDefaultPhone4 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone4"))[0] as string;
                string p_strDspDefaultPhone5 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone5"))[0] as string;
                string p_strDspDefaultPhone6 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone6"))[0] as string;
                string p_strDspDefaultPhone7 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone7"))[0] as string;
                string p_strDspDefaultPhone8 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone8"))[0] as string;
                string p_strDspDefaultPhone9 = ((object[])contactsDoc.GetItemValue("dspDefaultPhone9"))[0] as string;
                string p_strDspDepartment = ((object[])contactsDoc.GetItemValue("dspDepartment"))[0] as string;
                string p_strDspEmail1 = ((object[])contactsDoc.GetItemValue("dspEmail1"))[0] as string;
                string p_strDspEmail2 = ((object[])contactsDoc.GetItemValue("dspEmail2"))[0] as string;
                string p_strDspEmail3 = ((object[])contactsDoc.GetItemValue("dspEmail3"))[0] as string;
                string p_strDspEmail4 = ((object[])contactsDoc.GetItemValue("dspEmail4"))[0] as string;
                string p_strDspEmail5 = ((object[])contactsDoc.GetItemValue("dspEmail5"))[0] as string;
                string p_strDspFullName = ((object[])contactsDoc.GetItemValue("dspFullName"))[0] as string;
                string p_strDspFullNameAdv = ((object[])contactsDoc.GetItemValue("dspFullNameAdv"))[0] as string;
                string p_strDspJobTitle = ((object[])contactsDoc.GetItemValue("DisplyJobTitle"))[0] as string;
                string p_strDspLocation = ((object[])contactsDoc.GetItemValue("dspLocation"))[0] as string;
                string p_strDspMailDomain = ((object[])contactsDoc.GetItemValue("dspMailDomain"))[0] as string;
                string p_strDspManager = ((object[])contactsDoc.GetItemValue("dspManager"))[0] as string;
                string p_strDspNameDisplayPref = ((object[])contactsDoc.GetItemValue("dspNameDisplayPref"))[0] as string;
                string p_strDspOfficePhone = ((object[])contactsDoc.GetItemValue("dspOfficePhone"))[0] as string;
                string p_strDspPublicKey = ((object[])contactsDoc.GetItemValue("dspPublicKey"))[0] as string;
                string p_strDspSametimeLogin = ((object[])contactsDoc.GetItemValue("dspSametimeLogin"))[0] as string;
                string p_strDspShortName = ((object[])contactsDoc.GetItemValue("dspShortName"))[0] as string;
                string p_strDspSpouse = ((object[])contactsDoc.GetItemValue("dspSpouse"))[0] as string;
                string p_strDspUserCert = ((object[])contactsDoc.GetItemValue("dspUserCert"))[0] as string;
                string p_strDspWebSite = ((object[])contactsDoc.GetItemValue("dspWebSite"))[0] as string;
                string p_strDspX509 = ((object[])contactsDoc.GetItemValue("dspX509"))[0] as string;
                string p_strDspPager = ((object[])contactsDoc.GetItemValue("dspPager"))[0] as string;
                string p_strELabel1 = ((object[])contactsDoc.GetItemValue("ELabel1"))[0] as string;
                string p_strELabel2 = ((object[])contactsDoc.GetItemValue("ELabel2"))[0] as string;
                string p_strELabel3 = ((object[])contactsDoc.GetItemValue("ELabel3"))[0] as string;
                string p_strELabel4 = ((object[])contactsDoc.GetItemValue("ELabel4"))[0] as string;
                string p_strELabel5 = ((object[])contactsDoc.GetItemValue("Elabel5"))[0] as string;
                string p_strEmail_1 = ((object[])contactsDoc.GetItemValue("email_1"))[0] as string;
                string p_strEmail_5 = ((object[])contactsDoc.GetItemValue("email_5"))[0] as string;
                string p_strFirstName = ((object[])contactsDoc.GetItemValue("FirstName"))[0] as string;
                string p_strForm = ((object[])contactsDoc.GetItemValue("Form"))[0] as string;
                string p_strFullName = ((object[])contactsDoc.GetItemValue("FullName"))[0] as string;
                string p_strFullNameInput = ((object[])contactsDoc.GetItemValue("FullNameInput"))[0] as string;
                string p_strHomeAddress = ((object[])contactsDoc.GetItemValue("HomeAddress"))[0] as string;
                string p_strHomeFaxPhoneNumber = ((object[])contactsDoc.GetItemValue("HomeFaxPhoneNumber"))[0] as string;
                string p_strInternetAddress = ((object[])contactsDoc.GetItemValue("InternetAddress"))[0] as string;
                string p_strInternetAddress1 = ((object[])contactsDoc.GetItemValue("InternetAddress1"))[0] as string;
                string p_strJobTitle = ((object[])contactsDoc.GetItemValue("JobTitle"))[0] as string;
                string p_strLastName = ((object[])contactsDoc.GetItemValue("LastName"))[0] as string;
                string p_strLocation = ((object[])contactsDoc.GetItemValue("Location"))[0] as string;
                string p_strLogo = ((object[])contactsDoc.GetItemValue("Logo"))[0] as string;
                string p_strMailAddress = ((object[])contactsDoc.GetItemValue("MailAddress"))[0] as string;
                string p_strMailDomain = ((object[])contactsDoc.GetItemValue("MailDomain"))[0] as string;
                string p_strMailSystem = ((object[])contactsDoc.GetItemValue("MailSystem"))[0] as string;
                string p_strManager = ((object[])contactsDoc.GetItemValue("Manager"))[0] as string;
                string p_strMiddleInitial = ((object[])contactsDoc.GetItemValue("MiddleInitial"))[0] as string;
                string p_strMiscPhone1 = ((object[])contactsDoc.GetItemValue("miscPhone1"))[0] as string;
                string p_strMiscPhone2 = ((object[])contactsDoc.GetItemValue("miscPhone2"))[0] as string;
                string p_strMiscPhone3 = ((object[])contactsDoc.GetItemValue("miscPhone3"))[0] as string;
                string p_strMS_email_1 = ((object[])contactsDoc.GetItemValue("MS_email_1"))[0] as string;
                string p_strMS_email_5 = ((object[])contactsDoc.GetItemValue("MS_email_5"))[0] as string;
                string p_strMS_miscphone1 = ((object[])contactsDoc.GetItemValue("MS_miscphone1"))[0] as string;
                string p_strMS_miscphone2 = ((object[])contactsDoc.GetItemValue("MS_miscphone2"))[0] as string;
                string p_strMS_miscphone3 = ((object[])contactsDoc.GetItemValue("MS_miscphone3"))[0] as string;
                string p_strNameDisplayPref = ((object[])contactsDoc.GetItemValue("NameDisplayPref"))[0] as string;
                string p_strNameHelperInput = ((object[])contactsDoc.GetItemValue("NameHelperInput"))[0] as string;
                string p_strO = ((object[])contactsDoc.GetItemValue("O"))[0] as string;
                string p_strOfficeCity = ((object[])contactsDoc.GetItemValue("OfficeCity"))[0] as string;
                string p_strOfficeCountry = ((object[])contactsDoc.GetItemValue("OfficeCountry"))[0] as string;
                string p_strOfficeFAXPhoneNumber = ((object[])contactsDoc.GetItemValue("OfficeFAXPhoneNumber"))[0] as string;
                string p_strDspFax = ((object[])contactsDoc.GetItemValue("dspFax"))[0] as string;
                string p_strOfficePhoneNumber = ((object[])contactsDoc.GetItemValue("OfficePhoneNumber"))[0] as string;
                string p_strDspPhone = ((object[])contactsDoc.GetItemValue("dspPhone"))[0] as string;
                string p_strOfficePhoneNumber2 = "";
                if (((object[])contactsDoc.GetItemValue("OfficePhoneNumber")).Length > 1)
                {
                    p_strOfficePhoneNumber2 = ((object[])contactsDoc.GetItemValue("OfficePhoneNumber"))[1] as string;
                }
                string p_strOfficeState = ((object[])contactsDoc.GetItemValue("OfficeState"))[0] as string;
                string p_strOfficeStreetAddress = ((object[])contactsDoc.GetItemValue("OfficeStreetAddress"))[0] as string;
                string p_strOfficeZip = ((object[])contactsDoc.GetItemValue("OfficeZip"))[0] as string;
                string p_strOtherCity = ((object[])contactsDoc.GetItemValue("OtherCity"))[0] as string;
                string p_strOtherCountry = ((object[])contactsDoc.GetItemValue("OtherCountry"))[0] as string;
                string p_strOtherState = ((object[])contactsDoc.GetItemValue("OtherState"))[0] as string;
                string p_strOtherStreetAddress = ((object[])contactsDoc.GetItemValue("OtherStreetAddress"))[0] as string;
                string p_strOtherZip = ((object[])contactsDoc.GetItemValue("OtherZip"))[0] as string;
                string p_strOU1 = ((object[])contactsDoc.GetItemValue("OU1"))[0] as string;
                string p_strOU2 = ((object[])contactsDoc.GetItemValue("OU2"))[0] as string;
                string p_strOU3 = ((object[])contactsDoc.GetItemValue("OU3"))[0] as string;
                string p_strOU4 = ((object[])contactsDoc.GetItemValue("OU4"))[0] as string;
                string p_strPersPager = ((object[])contactsDoc.GetItemValue("PersPager"))[0] as string;
                string p_strPhoneNumber = ((object[])contactsDoc.GetItemValue("phone_1"))[0] as string;
                string p_strPhoneNumber2 = ((object[])contactsDoc.GetItemValue("phone_2"))[0] as string;
                string p_strPhoneNumber3 = ((object[])contactsDoc.GetItemValue("phone_3"))[0] as string;
                string p_strPhoneNumber4 = ((object[])contactsDoc.GetItemValue("phone_4"))[0] as string;
                string p_strPhoneNumber5 = ((object[])contactsDoc.GetItemValue("phone_5"))[0] as string;
                string p_strPhoneNumber_6a = ((object[])contactsDoc.GetItemValue("phone_6a"))[0] as string;
                string p_strPhoneNumber7 = ((object[])contactsDoc.GetItemValue("phone_7"))[0] as string;
                string p_strPhoneNumber8 = ((object[])contactsDoc.GetItemValue("phone_8"))[0] as string;
                string p_strPhoneNumber9 = ((object[])contactsDoc.GetItemValue("phone_9"))[0] as string;
                string p_strPhoneNumber10 = ((object[])contactsDoc.GetItemValue("phone_10"))[0] as string;
                string p_strPhoneNumber_1 = ((object[])contactsDoc.GetItemValue("PhoneNumber"))[0] as string;
                string p_strPhoneNumber_Other = "";
                if (((object[])contactsDoc.GetItemValue("PhoneNumber")).Length > 1)
                {
                    p_strPhoneNumber_Other = ((object[])contactsDoc.GetItemValue("PhoneNumber"))[1] as string;
                }
                string p_strPhoneNumber_10 = ((object[])contactsDoc.GetItemValue("PhoneNumber_10"))[0] as string;
                string p_strPhoneNumber_6 = ((object[])contactsDoc.GetItemValue("PhoneNumber_6"))[0] as string;
                string p_strPhoneNumber_8 = ((object[])contactsDoc.GetItemValue("PhoneNumber_8"))[0] as string;
                string p_strPhoneNumber_9 = ((object[])contactsDoc.GetItemValue("PhoneNumber_9"))[0] as string;
                string p_strPhoto = ((object[])contactsDoc.GetItemValue("Photo"))[0] as string;
                string p_strPhotoURL = ((object[])contactsDoc.GetItemValue("PhotoURL"))[0] as string;
                string p_strPrimaryAddress = ((object[])contactsDoc.GetItemValue("primaryAddress"))[0] as string;
                string p_strPhonePrimaryNumber = ((object[])contactsDoc.GetItemValue("primaryPhoneNumber"))[0] as string;
                string p_strPrimaryPick = ((object[])contactsDoc.GetItemValue("PrimaryPick"))[0] as string;
                string p_strPRMD = ((object[])contactsDoc.GetItemValue("PRMD"))[0] as string;
                string p_strPublicKey = ((object[])contactsDoc.GetItemValue("PublicKey"))[0] as string;
                string p_strSametimeLogin = ((object[])contactsDoc.GetItemValue("SametimeLogin"))[0] as string;
                string p_strSavedUpdate = ((object[])contactsDoc.GetItemValue("SavedUpdate"))[0] as string;
                string p_strSetField = ((object[])contactsDoc.GetItemValue("setField"))[0] as string;
                string p_strShimmerFields = ((object[])contactsDoc.GetItemValue("ShimmerFields"))[0] as string;
                string p_strShortName = ((object[])contactsDoc.GetItemValue("ShortName"))[0] as string;
                string p_strSpouse = ((object[])contactsDoc.GetItemValue("Spouse"))[0] as string;
                string p_strState = ((object[])contactsDoc.GetItemValue("State"))[0] as string;
                string p_strStreetAddress = ((object[])contactsDoc.GetItemValue("StreetAddress"))[0] as string;
                string p_strSuffix = ((object[])contactsDoc.GetItemValue("Suffix"))[0] as string;
                string p_strTitle = ((object[])contactsDoc.GetItemValue("Title"))[0] as string;
                string p_strType = ((object[])contactsDoc.GetItemValue("Type"))[0] as string;
                string p_strUnmappedData = ((object[])contactsDoc.GetItemValue("UnmappedData"))[0] as string;
                string p_strUserCertificateDisplay = ((object[])contactsDoc.GetItemValue("userCertificateDisplay"))[0] as string;
                string p_strWebsite = ((object[])contactsDoc.GetItemValue("Website"))[0] as string;
                string p_strX121 = ((object[])contactsDoc.GetItemValue("X121"))[0] as string;
                string p_strX509Issuers = ((object[])contactsDoc.GetItemValue("X509Issuers"))[0] as string;
                string p_strZip = ((object[])contactsDoc.GetItemValue("Zip"))[0] as string;
                string p_strAttachment = getAttachment(contactsDoc, null, m_strAttachmentPath);
                string p_strImagepath = String.Empty;
                if (p_strAttachment != "" && p_strAttachment != null)
                {
                    string[] p_strAttachs = p_strAttachment.Split(';');
                    if (p_strAttachs.Length > 0)
                    {
                        p_strImagepath = p_strAttachs[0];
                    }
                }
                string p_strMiscLabel1 = ((object[])contactsDoc.GetItemValue("MiscLabel1"))[0] as string;
                string p_strMiscLabel2 = ((object[])contactsDoc.GetItemValue("MiscLabel2"))[0] as string;
                string p_strMiscLabel3 = ((object[])contactsDoc.GetItemValue("MiscLabel3"))[0] as string;

                string p_strPhoneticName = ((object[])contactsDoc.GetItemValue("AltFullNameSort"))[0] as string;

                ContactTable.Rows.Add(0,
                                    "Contact", p_strADMD, p_strAltFullName, p_strAltFullNameLanguage, p_strAltFullNameLanguageDisplay_1,
                                    p_strAltFullNameSort, p_dtAnniversary, p_strAreaCodeFromLoc, p_strAssistant, p_dtBirthday, p_strBlogsite,
                                    p_strBriefcase, p_strBusinessAddress, p_strC, p_strCommaCategories, p_strCellPhoneNumber, p_strCertificate,
                                    p_strChildren, p_strCity, p_strComment, p_strCompanyName, p_strCountry, p_strCustom1, p_strCustom2,
                                    p_strCustom3, p_strDDA1, p_strDDA2, p_strDDA3, p_strDDA4, p_DefaultELabelList, p_strDepartment, p_strDocumentAccess,
                                    p_strDspAltName, p_strDspAnniversary, p_strDspAssistant, p_strDspBirthday, p_strDspBlogsite, p_strDspCategories,
                                    p_strDspCertificate, p_strDspChildren, p_strDspCompany, p_strDspCustom1, p_strDspCustom2, p_strDspCustom3,
                                    p_strDspDefaultPhone10, p_strDspDefaultPhone2, p_strDspDefaultPhone3, p_strDspDefaultPhone4, p_strDspDefaultPhone5,
                                    p_strDspDefaultPhone6, p_strDspDefaultPhone7, p_strDspDefaultPhone8, p_strDspDefaultPhone9, p_strDspDepartment,
                                    p_strDspEmail1, p_strDspEmail2, p_strDspEmail3, p_strDspEmail4, p_strDspEmail5, p_strDspFullName, p_strDspFullNameAdv,
                                    p_strDspJobTitle, p_strDspLocation, p_strDspMailDomain, p_strDspManager, p_strDspNameDisplayPref, p_strDspOfficePhone,
                                    p_strDspPublicKey, p_strDspSametimeLogin, p_strDspShortName, p_strDspSpouse, p_strDspUserCert, p_strDspWebSite,
                                    p_strDspX509, p_strELabel1, p_strELabel2, p_strELabel3, p_strELabel4, p_strELabel5, p_strEmail_1, p_strEmail_5,
                                    p_strFirstName, p_strForm, p_strFullName, p_strFullNameInput, p_strHomeAddress, p_strHomeFaxPhoneNumber,
                                    p_strInternetAddress, p_strInternetAddress1, p_strJobTitle, p_strLastName, p_strLocation, p_strLogo,
                                    p_strMailAddress, p_strMailDomain, p_strMailSystem, p_strManager, p_strMiddleInitial, p_strMiscPhone1,
                                    p_strMiscPhone2, p_strMiscPhone3, p_strMS_email_1, p_strMS_email_5, p_strMS_miscphone1, p_strMS_miscphone2,
                                    p_strMS_miscphone3, p_strNameDisplayPref, p_strNameHelperInput, p_strO, p_strOfficeCity, p_strOfficeCountry,
                                    p_strOfficeFAXPhoneNumber, p_strOfficePhoneNumber, p_strOfficeState, p_strOfficeStreetAddress, p_strOfficeZip,
                                    p_strOtherCity, p_strOtherCountry, p_strOtherState, p_strOtherStreetAddress, p_strOtherZip, p_strOU1, p_strOU2,
                                    p_strOU3, p_strOU4, p_strPersPager, p_strPhoneNumber_1, p_strPhoneNumber_10, p_strPhoneNumber_6, p_strPhoneNumber_8,
                                    p_strPhoneNumber_9, p_strPhoto, p_strPhotoURL, p_strPrimaryAddress, p_strPhonePrimaryNumber, p_strPrimaryPick,
                                    p_strPRMD, p_strPublicKey, p_strSametimeLogin, p_strSavedUpdate, p_strSetField, p_strShimmerFields, p_strShortName,
                                    p_strSpouse, p_strState, p_strStreetAddress, p_strSuffix, p_strTitle, p_strType, p_strUnmappedData,
                                    p_strUserCertificateDisplay, p_strWebsite, p_strX121, p_strX509Issuers, p_strZip,
                                    p_strPhoneNumber, p_strPhoneNumber2, p_strPhoneNumber3, p_strPhoneNumber4,
                                    p_strPhoneNumber5, p_strPhoneNumber_6a, p_strPhoneNumber7, p_strPhoneNumber8, p_strPhoneNumber9, p_strPhoneNumber10,
                                    "False", p_strOfficePhoneNumber2, p_strPhoneNumber_Other, p_strDspPager, p_strImagepath, p_strDspFax, p_strDspPhone,
                                    p_strDspCellPhone, p_strMiscLabel1, p_strMiscLabel2, p_strMiscLabel3, p_strAttachment, p_strPhoneticName
                                    );

                DataRow rw = ContactTable.Rows[ContactTable.Rows.Count - 1];
                if (rw != null)
                {

                    createContactItem(rw);

                    ContactTable.Rows.Remove(rw);
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> addContactTableData() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }

        }

        private static string getAttachment(NotesDocument docAttachment, string FolderName, string p_strAttachmentPath)
        {
            string p_strAttachments = null;
            string p_strAttachmentFilePath = null;
            string p_strAttachFilePath = null;
            try
            {
                object[] p_items = docAttachment.Items as object[];
                string[] p_FileFormat = null;
                if (p_items != null)
                {
                    if (p_items.Length > 0)
                    {
                        #region " Get Attachmed Files From $FILE filed"
                        foreach (NotesItem _objNotesItem in p_items)
                        {
                            if (_objNotesItem.Name == "$FILE")
                            {
                                string strVal = (((object[])_objNotesItem.Values)[0] as string);
                                foreach (object obj in (object[])_objNotesItem.Values)
                                {
                                    if (obj == null) { break; }
                                    NotesEmbeddedObject f_objNotesEmbAttachfile = docAttachment.GetAttachment(obj.ToString());
                                    if (f_objNotesEmbAttachfile != null)
                                    {
                                        string files = obj.ToString();
                                        if (files != null && files != "")
                                        {
                                            /* This is to get the Proper Attachment name by removing "0," in string FILE ( 0,XYZ.doc )
                                                which is commonly observed in some of the Attachments */
                                            if (files.Contains(","))
                                            {
                                                p_FileFormat = files.Split(',');
                                                files = p_FileFormat[p_FileFormat.Length - 1];
                                            }
                                            foreach (char invalidFileNameChar in Path.GetInvalidFileNameChars())
                                            {
                                                files = files.Replace(invalidFileNameChar, '_');
                                            }
                                            FileInfo file = new FileInfo(Path.Combine(p_strAttachmentPath, files));
                                            if (file.Exists)
                                            {
                                                #region " Duplicate  File Path "
                                                m_siAttachCnt++;
                                                string DupFilePath = Path.Combine(p_strAttachmentPath, "Dup_" + m_siAttachCnt);
                                                Directory.CreateDirectory(DupFilePath);
                                                p_strAttachFilePath = Path.Combine(DupFilePath, files);
                                                try
                                                {
                                                    f_objNotesEmbAttachfile.ExtractFile(p_strAttachFilePath);
                                                    p_strAttachmentFilePath = p_strAttachmentFilePath + p_strAttachFilePath + ";";
                                                }
                                                catch (Exception ex)
                                                {
                                                    m_objLogFile.Error(" MigrateOtherItems  ->getAttachment()[" + "f_objNotesEmbAttachfile.ExtractFile() in Dup Folder" + "] :: " + ex.Message);
                                                    m_objLogFile.Error(" Folder Name     :: " + FolderName);
                                                    m_objLogFile.Error(" Attachment Name :: " + files);
                                                }
                                                #endregion
                                            }
                                            else
                                            {
                                                p_strAttachFilePath = Path.Combine(p_strAttachmentPath, files);
                                                try
                                                {
                                                    f_objNotesEmbAttachfile.ExtractFile(p_strAttachFilePath);
                                                    p_strAttachmentFilePath = p_strAttachmentFilePath + p_strAttachFilePath + ";";
                                                }
                                                catch (Exception ex)
                                                {
                                                    m_objLogFile.Error(" MigrateOtherItems  ->getAttachment()[" + "f_objNotesEmbAttachfile.ExtractFile()" + "] :: " + ex.Message);
                                                    m_objLogFile.Error(" Folder Name     :: " + FolderName);
                                                    m_objLogFile.Error(" Attachment Name :: " + files);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        if (p_strAttachmentFilePath != null && p_strAttachmentFilePath != "")
                        {
                            p_strAttachments = p_strAttachmentFilePath.Remove(p_strAttachmentFilePath.Length - 1);
                        }
                        else
                        {
                            p_strAttachments = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems  -> getAttachment() : " + ex.Message);
                m_objLogFile.Error(" Stack Strace : " + ex.StackTrace);
                return null;
            }

            return p_strAttachments;
        }

        private void createContactItem(DataRow p_objDataRow)
        {
            ContactMigration _objContactMigration = new ContactMigration(p_objDataRow);
            _objContactMigration.ProcessContactMigration(UserName, NsfPassword, obj_ContactService, IMAPAccountDetails.ENUM_Mode.NEW.ToString());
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
                ContactTable.Columns.Add("Anniversary", typeof(DateTime));
                ContactTable.Columns.Add("AreaCodeFromLoc", typeof(string));
                ContactTable.Columns.Add("Assistant", typeof(string));
                ContactTable.Columns.Add("Birthday", typeof(DateTime));
                ContactTable.Columns.Add("Blogsite", typeof(string));
                ContactTable.Columns.Add("Briefcase", typeof(string));
                ContactTable.Columns.Add("BusinessAddress", typeof(string));
                ContactTable.Columns.Add("C", typeof(string));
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
                ContactTable.Columns.Add("Empty", typeof(string));
                ContactTable.Columns.Add("OfficePhoneNumber2", typeof(string));
                ContactTable.Columns.Add("HomePhoneNumber2", typeof(string));
                ContactTable.Columns.Add("dspPager", typeof(string));
                ContactTable.Columns.Add("ContactImage", typeof(string));
                ContactTable.Columns.Add("dspFax", typeof(string));
                ContactTable.Columns.Add("dspPhone", typeof(string));
                ContactTable.Columns.Add("dspCellPhone", typeof(string));
                ContactTable.Columns.Add("MiscLabel1", typeof(string));
                ContactTable.Columns.Add("MiscLabel2", typeof(string));
                ContactTable.Columns.Add("MiscLabel3", typeof(string));
                ContactTable.Columns.Add("AttachmentString", typeof(string));
                ContactTable.Columns.Add("PhoneticName", typeof(string));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> createContactTable() : " + ex.Message);
                m_objLogFile.Error("MigrateOtherItems class -> createContactTable() :  On " + ex.StackTrace);
            }
        }

        private void getGroupTable(NotesSession _NotesSession, NotesDocument _GroupDoc, string p_strAttachmentPath)
        {
            try
            {
                CreateGroupTable();

                string p_strAvailableForDirSync = ((object[])_GroupDoc.GetItemValue("AvailableForDirSync"))[0] as string;
                string p_strCommaCategories = null;
                string p_temp = null;
                string p_Categories;
                if (((object[])_GroupDoc.GetItemValue("Categories")).Length > 0)
                {
                    p_Categories = ((object[])_GroupDoc.GetItemValue("Categories"))[0] as string;
                    if (p_Categories != null)
                    {
                        for (int iCnt = 0; iCnt < ((object[])_GroupDoc.GetItemValue("Categories")).Length; iCnt++)
                        {
                            p_temp = (((object[])_GroupDoc.GetItemValue("Categories"))[iCnt] as string);
                            if (p_temp != null && p_temp != "")
                            {
                                p_strCommaCategories += p_temp + ",";
                            }

                        }

                        if (p_strCommaCategories != null && p_strCommaCategories != "")
                        {
                            p_strCommaCategories = p_strCommaCategories.Remove(p_strCommaCategories.Length - 1);
                        }
                        else
                        { p_strCommaCategories = ""; }
                    }
                    else
                    {
                        p_strCommaCategories = ((object[])_GroupDoc.GetItemValue("Categories"))[0] as string;
                    }
                }
                else { p_strCommaCategories = ""; }
                string p_strComment = ((object[])_GroupDoc.GetItemValue("Comment"))[0] as string;
                string p_strDisplayName = ((object[])_GroupDoc.GetItemValue("DisplayName"))[0] as string;
                string p_strDocumentAccess = ((object[])_GroupDoc.GetItemValue("Comment"))[0] as string;
                string p_strDisplayName2 = ((object[])_GroupDoc.GetItemValue("DisplayName"))[0] as string;
                string p_strDspCategory = ((object[])_GroupDoc.GetItemValue("dspCategory"))[0] as string;
                string p_strDspDesc = ((object[])_GroupDoc.GetItemValue("dspDesc"))[0] as string;
                string p_strDspMembers = ((object[])_GroupDoc.GetItemValue("dspMembers"))[0] as string;
                string p_strDspOwners = ((object[])_GroupDoc.GetItemValue("dspOwners"))[0] as string;
                string p_strDspSync = ((object[])_GroupDoc.GetItemValue("dspSync"))[0] as string;
                string p_strForm = ((object[])_GroupDoc.GetItemValue("Form"))[0] as string;
                string p_strGroupTitle = ((object[])_GroupDoc.GetItemValue("GroupTitle"))[0] as string;
                string p_strGroupType = ((object[])_GroupDoc.GetItemValue("GroupType"))[0] as string;
                string p_strISNEWDOC = ((object[])_GroupDoc.GetItemValue("ISNEWDOC"))[0] as string;
                string p_strListDescription = ((object[])_GroupDoc.GetItemValue("ListDescription"))[0] as string;
                string p_strListName = ((object[])_GroupDoc.GetItemValue("ListName"))[0] as string;
                string p_strListAdmin = ((object[])_GroupDoc.GetItemValue("ListAdmin"))[0] as string;
                string p_strMembers = null;
                string p_strCommaMembers = null;
                string p_temp2 = null;
                if (((object[])_GroupDoc.GetItemValue("Members")).Length > 0)
                {
                    p_strCommaMembers = ((object[])_GroupDoc.GetItemValue("Members"))[0] as string;
                    if (p_strCommaMembers != null)
                    {
                        for (int iCnt = 0; iCnt < ((object[])_GroupDoc.GetItemValue("Members")).Length; iCnt++)
                        {
                            p_temp2 = (((object[])_GroupDoc.GetItemValue("Members"))[iCnt] as string);
                            if (p_temp2 != null && p_temp2 != "")
                            {
                                p_strMembers = p_strMembers + p_temp2 + ";";
                            }

                        }

                        if (p_strMembers != null && p_strMembers != "")
                        {
                            p_strMembers = p_strMembers.Remove(p_strMembers.Length - 1);
                        }
                        else
                        { p_strMembers = ""; }
                    }
                    else
                    {
                        p_strMembers = ((object[])_GroupDoc.GetItemValue("Members"))[0] as string;
                    }
                }
                else
                { p_strMembers = ""; }
                string p_strMNOTE = ((object[])_GroupDoc.GetItemValue("MNOTE"))[0] as string;
                string p_strSavedUpdate = ((object[])_GroupDoc.GetItemValue("SavedUpdate"))[0] as string;
                string p_strType = ((object[])_GroupDoc.GetItemValue("Type"))[0] as string;

                GroupTable.Rows.Add(0,
                                    "Contacts", "Contacts", p_strAvailableForDirSync, p_strCommaCategories, p_strComment, p_strDisplayName, p_strDocumentAccess,
                                    p_strDisplayName2, p_strDspCategory, p_strDspDesc, p_strDspMembers, p_strDspOwners, p_strDspSync, p_strForm,
                                    p_strGroupTitle, p_strGroupType, p_strISNEWDOC, p_strListDescription, p_strListName, p_strListAdmin, p_strMembers,
                                    p_strMNOTE, p_strSavedUpdate, p_strType, "False"
                                    );

                DataRow dr = GroupTable.Rows[GroupTable.Rows.Count - 1];
                if (dr != null)
                {
                    createDistributionItem(dr);

                    GroupTable.Rows.Remove(dr);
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


        private void createDistributionItem(DataRow p_objDataRow)
        {
            try
            {
                ContactGroupMigrataion _objGroupMigration = new ContactGroupMigrataion(p_objDataRow);
                _objGroupMigration.ProcessContactGroupMigration(UserName, NsfPassword, GoogleContacts, obj_ContactService, p_objDataRow["Members"].ToString());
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
        private void getCalenderTable(NotesSession _lotusNotesServerSession, string p_strAttachmentPath, NotesDocument p_objCalendarDoc)
        {
            try
            {
                createCalendarTable();

                try
                {
                    if (p_objCalendarDoc != null)
                    {
                        addCalendarTableData(p_objCalendarDoc, p_strAttachmentPath);
                    }
                }
                catch (Exception ex)
                {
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

        private string ANSIDateFormat(int p_iYear, int p_iMonth, int p_iDay, int p_iHr, int p_iMin, int p_iSec, Boolean OnlyDate)
        {
            int p_iDate = 0; int p_iMon = 0; int p_iHour = 0; int p_iMintes = 0; int p_iSecond = 0;

            string p_strDate = "";
            string p_strMon = "";
            string p_strHour = "";
            string p_strMintes = "";
            string p_strSecond = "";
            string p_strDateTime = "";
            try
            {
                p_iMon = p_iMonth;
                p_iDate = p_iDay;
                p_iHour = p_iHr;
                p_iMintes = p_iMin;
                p_iSecond = p_iSec;
                string p_strYear = p_iYear.ToString();
                if (p_iMon < 10)
                {
                    p_strMon = "0" + p_iMon.ToString();
                }
                else
                {
                    p_strMon = p_iMon.ToString();
                }
                if (p_iDate < 10)
                {
                    p_strDate = "0" + p_iDate.ToString();
                }
                else
                {
                    p_strDate = p_iDate.ToString();
                }
                if (p_iHour < 10)
                {
                    p_strHour = "0" + p_iHour.ToString();
                }


                else
                {
                    p_strHour = p_iHour.ToString();
                }



                if (p_iMintes < 10)
                {
                    p_strMintes = "0" + p_iMintes.ToString();
                }
                else
                {
                    p_strMintes = p_iMintes.ToString();
                }
                if (p_iSecond < 10)
                {
                    p_strSecond = "0" + p_iSecond.ToString();
                }
                else
                {
                    p_strSecond = p_iSecond.ToString();
                }
                StringBuilder strBilder;
                strBilder = new StringBuilder(100);

                if (OnlyDate == true)
                {
                    strBilder.AppendFormat("{0}-{1}-{2}", p_strYear, p_strMon, p_strDate);
                }
                else
                {
                    strBilder.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}", p_strYear, p_strMon, p_strDate, p_strHour, p_strMintes, p_strSecond);
                }
                p_strDateTime = strBilder.ToString();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> ANSIDateFormat() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            return p_strDateTime;
        }

        private void addCalendarTableData(NotesDocument docCalendarDoc, string attachmentPath)
        {
            try
            {
                if (((object[])docCalendarDoc.GetItemValue("Form"))[0].ToString() == "Appointment" || ((object[])docCalendarDoc.GetItemValue("Form"))[0].ToString() == "Notice")
                {
                    string p_strBody = ((object[])docCalendarDoc.GetItemValue("Body"))[0] as string;
                    string p_strBodyFormat = "Plain Text";
                    string p_strAltChair = ((object[])docCalendarDoc.GetItemValue("AltChair"))[0] as string;
                    string p_strAppointmentType = ((object[])docCalendarDoc.GetItemValue("AppointmentType"))[0] as string;
                    string p_strApptUNID = ((object[])docCalendarDoc.GetItemValue("ApptUNID"))[0] as string;
                    string p_strBookFreeTime = ((object[])docCalendarDoc.GetItemValue("BookFreeTime"))[0] as string;
                    string p_strBroadcast = ((object[])docCalendarDoc.GetItemValue("Broadcast"))[0] as string;
                    string p_strAltChair2 = ((object[])docCalendarDoc.GetItemValue("AltChair"))[0] as string;
                    string p_strCommaCategories = null;
                    string p_Categories = null;
                    string p_temp = null;
                    if (((object[])docCalendarDoc.GetItemValue("Categories")).Length > 0)
                    {
                        p_Categories = ((object[])docCalendarDoc.GetItemValue("Categories"))[0] as string;
                        if (p_Categories != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("Categories")).Length; iCnt++)
                            {
                                p_temp = (((object[])docCalendarDoc.GetItemValue("Categories"))[iCnt] as string);
                                if (p_temp != null && p_temp != "")
                                {
                                    p_strCommaCategories += p_temp + ",";
                                }

                            }

                            if (p_strCommaCategories != null && p_strCommaCategories != "")
                            {
                                p_strCommaCategories = p_strCommaCategories.Remove(p_strCommaCategories.Length - 1);
                            }
                            else
                            { p_strCommaCategories = ""; }
                        }
                        else
                        {
                            p_strCommaCategories = ((object[])docCalendarDoc.GetItemValue("Categories"))[0] as string;
                        }
                    }
                    else { p_strCommaCategories = ""; }

                    string p_strChair = ((object[])docCalendarDoc.GetItemValue("Chair"))[0] as string;
                    string p_strConfSubject = ((object[])docCalendarDoc.GetItemValue("Subject"))[0] as string;
                    string p_strConferenceCallInfo = ((object[])docCalendarDoc.GetItemValue("ConferenceCallInfo"))[0] as string;
                    string p_strDispAlarms = ((object[])docCalendarDoc.GetItemValue("dispAlarms"))[0] as string;
                    string p_strDispAlarmsRd = ((object[])docCalendarDoc.GetItemValue("dispAlarmsRd"))[0] as string;
                    string p_strDispAppointmentType = (string)((object[])docCalendarDoc.GetItemValue("dispAppointmentType"))[0];
                    string p_strDispBodyDocLink = ((object[])docCalendarDoc.GetItemValue("dispBodyDocLink"))[0] as string;
                    string p_strDispDuplicateEntry = ((object[])docCalendarDoc.GetItemValue("dispDuplicateEntry"))[0] as string;
                    string p_strDispDuration = ((object[])docCalendarDoc.GetItemValue("DispDuration"))[0] as string;
                    string p_strDispDuration_1 = ((object[])docCalendarDoc.GetItemValue("dispDuration_1"))[0] as string;
                    string p_strDispMeetingPassword = ((object[])docCalendarDoc.GetItemValue("dispMeetingPassword"))[0] as string;
                    string p_strDispMeetingPassword_1 = ((object[])docCalendarDoc.GetItemValue("dispMeetingPassword_1"))[0] as string;
                    string p_strDispReadRepeadDateList = ((object[])docCalendarDoc.GetItemValue("dispReadRepeatDateList"))[0] as string;
                    string p_strDispRepeatAdjust = ((object[])docCalendarDoc.GetItemValue("dispRepeatAdjust"))[0] as string;
                    string p_strDispRepeatDtaeList = ((object[])docCalendarDoc.GetItemValue("dispRepeatDateList"))[0] as string;
                    string p_strDispRepeatDates = ((object[])docCalendarDoc.GetItemValue("dispRepeateDates"))[0] as string;
                    string p_strDispRepeateText = ((object[])docCalendarDoc.GetItemValue("dispRepeateText"))[0] as string;
                    string p_strDispRestrictAttendence = ((object[])docCalendarDoc.GetItemValue("dispRestrictAttendence"))[0] as string;
                    string p_strEncrypt = ((object[])docCalendarDoc.GetItemValue("Encrypt"))[0] as string;
                    DateTime p_dtEndDate = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("EndDate"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("EndDate"))[0].ToString()))
                        {
                            p_dtEndDate = (DateTime)(((object[])docCalendarDoc.GetItemValue("EndDate"))[0]);
                        }
                        else
                        {
                            p_dtEndDate = DateTime.MinValue;
                        }

                    }
                    DateTime p_dtEndDateTime = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("EndDateTime"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("EndDateTime"))[0].ToString()))
                        {
                            p_dtEndDateTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("EndDateTime"))[0]);
                        }
                        else
                        {
                            p_dtEndDateTime = DateTime.MinValue;
                        }

                    }
                    string p_strEndTimeZone = ((object[])docCalendarDoc.GetItemValue("EndTimeZone"))[0] as string;
                    string p_strEnterBlindCopyTo = ((object[])docCalendarDoc.GetItemValue("EnterBlindCopyTo"))[0] as string;
                    string p_strEnterCopyTo = ((object[])docCalendarDoc.GetItemValue("EnterCopyTo"))[0] as string;
                    string p_strEnterSendTo = ((object[])docCalendarDoc.GetItemValue("EnterSendTo"))[0] as string;
                    string p_strExclueFromView = ((object[])docCalendarDoc.GetItemValue("ExcludeFromView"))[0] as string;
                    string p_strForm = ((object[])docCalendarDoc.GetItemValue("Form"))[0] as string;
                    string p_strFrom = ((object[])docCalendarDoc.GetItemValue("From"))[0] as string;
                    string p_strIsBroadcast = ((object[])docCalendarDoc.GetItemValue("ISBroadcast"))[0] as string;
                    string p_strLanguagePreference = ((object[])docCalendarDoc.GetItemValue("LanguagePreference"))[0] as string;
                    string p_strLocalTimeZone = ((object[])docCalendarDoc.GetItemValue("LocalTimeZone"))[0] as string;
                    string p_strLogo = ((object[])docCalendarDoc.GetItemValue("Logo"))[0] as string;
                    string p_strMailOptions = ((object[])docCalendarDoc.GetItemValue("MailOptions"))[0] as string;
                    string p_strNamePreference = ((object[])docCalendarDoc.GetItemValue("NamePreference"))[0] as string;
                    string p_strNotes = ((object[])docCalendarDoc.GetItemValue("Notes"))[0] as string;
                    string p_strOnlineLocation = ((object[])docCalendarDoc.GetItemValue("OnlineLocation"))[0] as string;
                    string p_strOnlineMeeting = ((object[])docCalendarDoc.GetItemValue("OnlineMeeting"))[0] as string;
                    string p_strOnlinePlace = ((object[])docCalendarDoc.GetItemValue("OnlinePlace"))[0] as string;
                    string p_strOrgConfidential = ((object[])docCalendarDoc.GetItemValue("OrgConfidential"))[0] as string;
                    string p_strOrgTable = ((object[])docCalendarDoc.GetItemValue("OrgTable"))[0] as string;
                    string p_strPreventCounter = ((object[])docCalendarDoc.GetItemValue("PreventCounter"))[0] as string;
                    string p_strPreventDelegate = ((object[])docCalendarDoc.GetItemValue("PreventDelegate"))[0] as string;
                    string p_strPrincipal = ((object[])docCalendarDoc.GetItemValue("Principal"))[0] as string;
                    string p_strR5Track = ((object[])docCalendarDoc.GetItemValue("R5track"))[0] as string;
                    string p_strReadOnlineLocation = ((object[])docCalendarDoc.GetItemValue("ReadOnlineLocation"))[0] as string;
                    string p_strResources = ((object[])docCalendarDoc.GetItemValue("Resources"))[0] as string;
                    string p_strReturnReceipt = ((object[])docCalendarDoc.GetItemValue("ReturnReceipt"))[0] as string;
                    string p_strRoomToReserve = ((object[])docCalendarDoc.GetItemValue("RoomToReserve"))[0] as string;
                    string p_strSaveOptions = ((object[])docCalendarDoc.GetItemValue("SaveOptions"))[0] as string;
                    string p_strSchedulerSwitcher = ((object[])docCalendarDoc.GetItemValue("SchedulerSwitcher"))[0] as string;
                    string p_strSign = ((object[])docCalendarDoc.GetItemValue("Sign"))[0] as string;
                    DateTime p_dtStartDate = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("StartDate"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("StartDate"))[0].ToString()))
                        {
                            p_dtStartDate = (DateTime)(((object[])docCalendarDoc.GetItemValue("StartDate"))[0]);
                        }
                        else
                        {
                            p_dtStartDate = DateTime.MinValue;
                        }

                    }
                    DateTime p_dtStartDateTime = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("STARTDATETIME"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("STARTDATETIME"))[0].ToString()))
                        {
                            p_dtStartDateTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("STARTDATETIME"))[0]);
                        }
                        else
                        {
                            p_dtStartDateTime = DateTime.MinValue;
                        }
                    }
                    DateTime p_dtStartTime = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("StartTime"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("StartTime"))[0].ToString())
                            && ((object[])docCalendarDoc.GetItemValue("StartTime"))[0].GetType().ToString().Equals("System.DateTime"))
                        {
                            p_dtStartTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("StartTime"))[0]);
                        }

                        else
                        {
                            p_dtStartTime = DateTime.MinValue;
                        }
                    }
                    string p_strStartTimeZone = ((object[])docCalendarDoc.GetItemValue("StartTimeZone"))[0] as string;
                    string p_strClientSupportsAltName = ((object[])docCalendarDoc.GetItemValue("ClientSupportsAltName"))[0] as string;
                    string p_strTmpAdditionalInviteeButton = ((object[])docCalendarDoc.GetItemValue("tmpAdditionalInviteeButton"))[0] as string;
                    string p_strTmpAdditionalRoomsButton = ((object[])docCalendarDoc.GetItemValue("tmpAdditionalRoomsButton"))[0] as string;
                    string p_strTmpAppointmentType = ((object[])docCalendarDoc.GetItemValue("tmpAppointmentType"))[0] as string;
                    string p_strTmpBroadcast = ((object[])docCalendarDoc.GetItemValue("tmpBroadcast"))[0] as string;
                    string p_strTmpChair = ((object[])docCalendarDoc.GetItemValue("tmpChair"))[0] as string;
                    string p_strTmpConfCallInfo = ((object[])docCalendarDoc.GetItemValue("tmpConfCallInfo"))[0] as string;
                    string p_strTmpDefDuration = ((object[])docCalendarDoc.GetItemValue("tmpDefDuration"))[0] as string;
                    string p_strTmpDelegee = ((object[])docCalendarDoc.GetItemValue("tmpDelegee"))[0] as string;
                    string p_strTmpDuration = ((object[])docCalendarDoc.GetItemValue("tmpDuration"))[0] as string;
                    string p_strTmpEndDate1 = ((object[])docCalendarDoc.GetItemValue("tmpEndDate1"))[0] as string;
                    string p_strTmpEndDateTZText = ((object[])docCalendarDoc.GetItemValue("tmpEndDateTZText"))[0] as string;
                    string p_strTmpEndTime1 = ((object[])docCalendarDoc.GetItemValue("tmpEndTime1"))[0] as string;
                    string p_strTmpEndTimeTZTText = ((object[])docCalendarDoc.GetItemValue("tmpEndTimeTZTText"))[0] as string;
                    string p_strTmpEndTime_Local = ((object[])docCalendarDoc.GetItemValue("tmpEndTime_Local"))[0] as string;
                    string p_strTmpEventLabel = ((object[])docCalendarDoc.GetItemValue("tmpEventLabel"))[0] as string;
                    string p_strTmpFYIAttendees = ((object[])docCalendarDoc.GetItemValue("tmpFYIAttendees"))[0] as string;
                    string p_strTmpHideTimeZone = ((object[])docCalendarDoc.GetItemValue("tmpHideTimeZone"))[0] as string;
                    string p_strTmpICALCompatibilityMode = ((object[])docCalendarDoc.GetItemValue("tmpICALCompatibilityMode"))[0] as string;
                    string p_strTmpInviteeName = ((object[])docCalendarDoc.GetItemValue("tmpInviteeName"))[0] as string;
                    string p_strTmpLocation = ((object[])docCalendarDoc.GetItemValue("tmpLocation"))[0] as string;
                    string p_strTmpLocationOnly = ((object[])docCalendarDoc.GetItemValue("tmpLocationOnly"))[0] as string;
                    string p_strTmpLongDayNames = null;
                    string p_strColonLongDayNames = null;
                    string p_temp2 = null;
                    if (((object[])docCalendarDoc.GetItemValue("tmpLongDayNames")).Length > 0)
                    {
                        p_strColonLongDayNames = (((object[])docCalendarDoc.GetItemValue("tmpLongDayNames"))[0] as string);
                        if (p_strColonLongDayNames != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("tmpLongDayNames")).Length; iCnt++)
                            {
                                p_temp2 = (((object[])docCalendarDoc.GetItemValue("tmpLongDayNames"))[iCnt] as string);
                                if (p_temp2 != null && p_temp2 != "")
                                {
                                    p_strTmpLongDayNames = p_strTmpLongDayNames + p_temp2 + ";";
                                }

                            }

                            if (p_strTmpLongDayNames != null && p_strTmpLongDayNames != "")
                            {
                                p_strTmpLongDayNames = p_strTmpLongDayNames.Remove(p_strTmpLongDayNames.Length - 1);
                            }
                            else
                            { p_strTmpLongDayNames = ""; }
                        }
                        else
                        {
                            p_strTmpLongDayNames = ((object[])docCalendarDoc.GetItemValue("tmpLongDayNames"))[0] as string;
                        }
                    }
                    else { p_strTmpLongDayNames = ""; }
                    string p_strTmpMonthsNames = ((object[])docCalendarDoc.GetItemValue("tmpMonthsNames"))[0] as string;
                    string p_strTmpNoActionBar = ((object[])docCalendarDoc.GetItemValue("tmpNoActionBar"))[0] as string;
                    string p_strTmpOEMClient = ((object[])docCalendarDoc.GetItemValue("tmpOEMClient"))[0] as string;
                    string p_strTmpOptionalAttendees = ((object[])docCalendarDoc.GetItemValue("tmpOptionalAttendees"))[0] as string;
                    string p_strTmpOwner = ((object[])docCalendarDoc.GetItemValue("tmpOwner"))[0] as string;
                    string p_strTmpOwnerHW = ((object[])docCalendarDoc.GetItemValue("tmpOwnerHW"))[0] as string;
                    string p_strTmpParticipantHW = ((object[])docCalendarDoc.GetItemValue("tmpParticipantHW"))[0] as string;
                    string p_strTmpReadCategories = ((object[])docCalendarDoc.GetItemValue("tmpReadCategories"))[0] as string;
                    string p_strAltFYINames = null;
                    string p_colonAltFYINames = null;
                    string p_temp3 = null;
                    if (((object[])docCalendarDoc.GetItemValue("AltFYINames")).Length > 0)
                    {
                        p_colonAltFYINames = ((object[])docCalendarDoc.GetItemValue("AltFYINames"))[0] as string;
                        if (p_colonAltFYINames != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("AltFYINames")).Length; iCnt++)
                            {
                                p_temp3 = (((object[])docCalendarDoc.GetItemValue("AltFYINames"))[iCnt] as string);
                                if (p_temp3 != null && p_temp3 != "")
                                {
                                    p_strAltFYINames = p_strAltFYINames + p_temp3 + ";";
                                }

                            }
                            if (p_strAltFYINames != null && p_strAltFYINames != "")
                            {
                                p_strAltFYINames = p_strAltFYINames.Remove(p_strAltFYINames.Length - 1);
                            }
                            else
                            { p_strAltFYINames = ""; }
                        }
                        else
                        {
                            p_strAltFYINames = ((object[])docCalendarDoc.GetItemValue("AltFYINames"))[0] as string;
                        }
                    }
                    else { p_strAltFYINames = ""; }
                    string p_strAltOptionalNames = null;
                    string p_colonAltOptionalNames = null;
                    string p_temp4 = null;
                    if (((object[])docCalendarDoc.GetItemValue("AltOptionalNames")).Length > 0)
                    {
                        p_colonAltOptionalNames = ((object[])docCalendarDoc.GetItemValue("AltOptionalNames"))[0] as string;
                        if (p_colonAltOptionalNames != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("AltOptionalNames")).Length; iCnt++)
                            {
                                p_temp4 = (((object[])docCalendarDoc.GetItemValue("AltOptionalNames"))[iCnt] as string);
                                if (p_temp4 != null && p_temp4 != "")
                                {
                                    p_strAltOptionalNames = p_strAltOptionalNames + p_temp4 + ";";
                                }

                            }
                            if (p_strAltOptionalNames != null && p_strAltOptionalNames != "")
                            {
                                p_strAltOptionalNames = p_strAltOptionalNames.Remove(p_strAltOptionalNames.Length - 1);
                            }
                            else
                            { p_strAltOptionalNames = ""; }
                        }
                        else
                        {
                            p_strAltOptionalNames = ((object[])docCalendarDoc.GetItemValue("AltOptionalNames"))[0] as string;
                        }
                    }
                    else { p_strAltOptionalNames = ""; }
                    string p_strAltRequiredNames = null;
                    string p_colonAltRequiredNames = null;
                    string p_temp5 = null;
                    if (((object[])docCalendarDoc.GetItemValue("AltRequiredNames")).Length > 0)
                    {
                        p_colonAltRequiredNames = ((object[])docCalendarDoc.GetItemValue("AltRequiredNames"))[0] as string;
                        if (p_colonAltRequiredNames != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("AltRequiredNames")).Length; iCnt++)
                            {
                                p_temp5 = (((object[])docCalendarDoc.GetItemValue("AltRequiredNames"))[iCnt] as string);
                                if (p_temp5 != null && p_temp5 != "")
                                {
                                    p_strAltRequiredNames = p_strAltRequiredNames + p_temp5 + ";";
                                }

                            }
                            if (p_strAltRequiredNames != null && p_strAltRequiredNames != "")
                            {
                                p_strAltRequiredNames = p_strAltRequiredNames.Remove(p_strAltRequiredNames.Length - 1);
                            }
                            else
                            { p_strAltRequiredNames = ""; }
                        }
                        else
                        {
                            p_strAltRequiredNames = ((object[])docCalendarDoc.GetItemValue("AltRequiredNames"))[0] as string;
                        }
                    }
                    else { p_strAltRequiredNames = ""; }
                    string p_strTmpReadResources = ((object[])docCalendarDoc.GetItemValue("tmpReadResources"))[0] as string;
                    string p_strTmpRepeatConflictDates = ((object[])docCalendarDoc.GetItemValue("tmpRepeatConflictDates"))[0] as string;
                    string p_strTmpRepeatsText = ((object[])docCalendarDoc.GetItemValue("tmpRepeatsText"))[0] as string;
                    string p_strTmpRequiredAttendees = ((object[])docCalendarDoc.GetItemValue("tmpRequiredAttendees"))[0] as string;
                    string p_strTmpResources = ((object[])docCalendarDoc.GetItemValue("tmpResources"))[0] as string;
                    string p_strTmpRID = ((object[])docCalendarDoc.GetItemValue("tmpRID"))[0] as string;
                    string p_strTmpRIMDMP = ((object[])docCalendarDoc.GetItemValue("tmpRIMDMP"))[0] as string;
                    string p_strTmpRIW = ((object[])docCalendarDoc.GetItemValue("tmpRIW"))[0] as string;
                    string p_strTmpRIY = ((object[])docCalendarDoc.GetItemValue("tmpRIY"))[0] as string;
                    string p_strTmpRoom = ((object[])docCalendarDoc.GetItemValue("tmpRoom"))[0] as string;
                    string p_strTmpRoom1 = ((object[])docCalendarDoc.GetItemValue("tmpRoom1"))[0] as string;
                    string p_strTmpRooms = ((object[])docCalendarDoc.GetItemValue("tmpRooms"))[0] as string;
                    string p_strTmpRW = ((object[])docCalendarDoc.GetItemValue("tmpRW"))[0] as string;
                    string p_strTmpScheduleSwitch = ((object[])docCalendarDoc.GetItemValue("tmpScheduleSwitch"))[0] as string;
                    string p_strTmpSentBy = ((object[])docCalendarDoc.GetItemValue("tmpSentBy"))[0] as string;
                    string p_strTmpSeperator = ((object[])docCalendarDoc.GetItemValue("tmpSeperator"))[0] as string;
                    string p_strTmpShortDayNames = ((object[])docCalendarDoc.GetItemValue("tmpShortDayNames"))[0] as string;
                    string p_strTmpStartDate1 = ((object[])docCalendarDoc.GetItemValue("tmpStartDate1"))[0] as string;
                    string p_strTmpStartDateTZTText = ((object[])docCalendarDoc.GetItemValue("tmpStartDateTZTText"))[0] as string;
                    string p_strTmpStartTime1 = ((object[])docCalendarDoc.GetItemValue("tmpStartTime1"))[0] as string;
                    string p_strTmpStartTimeTZTText = ((object[])docCalendarDoc.GetItemValue("tmpStartTimeTZTText"))[0] as string;
                    string p_strTmpStartTime_Local = ((object[])docCalendarDoc.GetItemValue("tmpStartTime_Local"))[0] as string;
                    string p_strTmpSubEncrypt = ((object[])docCalendarDoc.GetItemValue("tmpSubEncrypt"))[0] as string;
                    string p_strTmpSubSign = ((object[])docCalendarDoc.GetItemValue("tmpSubSign"))[0] as string;
                    string p_strTmpTopicEdit = ((object[])docCalendarDoc.GetItemValue("tmpTopicEdit"))[0] as string;
                    string p_strTmpTopicRead = ((object[])docCalendarDoc.GetItemValue("tmpTopicRead"))[0] as string;
                    string p_strTmpTZText = ((object[])docCalendarDoc.GetItemValue("tmpTZText"))[0] as string;
                    string p_strUpdateSeq = ((object[])docCalendarDoc.GetItemValue("UpdateSeq"))[0] as string;
                    string p_strWebDateTimeInit = ((object[])docCalendarDoc.GetItemValue("WebDateTimeInit"))[0] as string;
                    string p_strWhiteBoardContent = ((object[])docCalendarDoc.GetItemValue("WhiteBoardContent"))[0] as string;
                    string p_strAudioVideoFlags = ((object[])docCalendarDoc.GetItemValue("AudioVideoFlags"))[0] as string;
                    string p_strBlindCopyTo = ((object[])docCalendarDoc.GetItemValue("BlindCopyTo"))[0] as string;
                    string p_strCopyTo = null;
                    if (((object[])docCalendarDoc.GetItemValue("CopyTo")).Length > 0)
                    {
                        p_strCopyTo = ((object[])docCalendarDoc.GetItemValue("CopyTo"))[0] as string;
                    }
                    else
                    {
                        p_strCopyTo = "";
                    }
                    string p_strDeliveryReport = ((object[])docCalendarDoc.GetItemValue("DeliveryReport"))[0] as string;
                    string p_strDispReatDateList = ((object[])docCalendarDoc.GetItemValue("dispRepeateDateList"))[0] as string;
                    string p_strDispNum = ((object[])docCalendarDoc.GetItemValue("dispNum"))[0] as string;
                    DateTime p_dtEndTime = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("EndTime"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("EndTime"))[0].ToString()))
                        {
                            p_dtEndTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("EndTime"))[0]);
                        }
                        else
                        {
                            p_dtEndTime = DateTime.MinValue;
                        }
                    }
                    string p_strINetBlindCopyTo = ((object[])docCalendarDoc.GetItemValue("INetBlindCopyTo"))[0] as string;
                    string p_strINetCopyTo = ((object[])docCalendarDoc.GetItemValue("INetCopyTo"))[0] as string;
                    string p_strINetSendto = ((object[])docCalendarDoc.GetItemValue("INetSendTo"))[0] as string;
                    string p_strIsExternal = ((object[])docCalendarDoc.GetItemValue("IsExternal"))[0] as string;
                    string p_strMeetingPassword = ((object[])docCalendarDoc.GetItemValue("MeetingPassword"))[0] as string;
                    string p_strMeetingType = ((object[])docCalendarDoc.GetItemValue("MeetingType"))[0] as string;
                    string p_strModerator = ((object[])docCalendarDoc.GetItemValue("Moderator"))[0] as string;
                    string p_strOnlineToReserve = ((object[])docCalendarDoc.GetItemValue("OnlinePlaceToReserve"))[0] as string;
                    string p_strOrgRepeadt = ((object[])docCalendarDoc.GetItemValue("OrgRepeat"))[0] as string;
                    string p_strPresenters = ((object[])docCalendarDoc.GetItemValue("Presenters"))[0] as string;
                    string p_strRepeatAdjust = null;
                    string p_strColonRepeadtAdjust = null;
                    string p_temp6 = null;
                    if (((object[])docCalendarDoc.GetItemValue("RepeatAdjust")).Length > 0)
                    {
                        p_strColonRepeadtAdjust = ((object[])docCalendarDoc.GetItemValue("RepeatAdjust"))[0] as string;
                        if (p_strColonRepeadtAdjust != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("RepeatAdjust")).Length; iCnt++)
                            {
                                p_temp6 = (((object[])docCalendarDoc.GetItemValue("RepeatAdjust"))[iCnt] as string);
                                if (p_temp6 != null && p_temp6 != "")
                                {
                                    p_strRepeatAdjust = p_strRepeatAdjust + p_temp6 + ";";
                                }

                            }
                            if (p_strRepeatAdjust != null && p_strRepeatAdjust != "")
                            {
                                p_strRepeatAdjust = p_strRepeatAdjust.Remove(p_strRepeatAdjust.Length - 1);
                            }
                            else
                            { p_strRepeatAdjust = ""; }
                        }
                        else
                        {
                            p_strRepeatAdjust = ((object[])docCalendarDoc.GetItemValue("RepeatAdjust"))[0] as string;
                        }
                    }
                    else
                    {
                        p_strRepeatAdjust = "";
                    }
                    int p_iRepeatFor = 0;
                    if (((object[])docCalendarDoc.GetItemValue("RepeatFor"))[0].ToString() == "")
                    {
                        p_iRepeatFor = 0;

                    }
                    else
                    {
                        p_iRepeatFor = Convert.ToInt32(((object[])docCalendarDoc.GetItemValue("RepeatFor"))[0]);
                    }
                    string p_strRepeatForUnit = ((object[])docCalendarDoc.GetItemValue("RepeatForUnit"))[0] as string;
                    string p_strRepeatHow = ((object[])docCalendarDoc.GetItemValue("RepeatHow"))[0] as string;
                    string p_strRepeatInterval = ((object[])docCalendarDoc.GetItemValue("RepeatInterval"))[0] as string;
                    string p_strRepeats = ((object[])docCalendarDoc.GetItemValue("Repeats"))[0] as string;
                    DateTime p_dtRepeatStartDate = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("RepeatStartDate"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("RepeatStartDate"))[0].ToString()))
                        {
                            p_dtRepeatStartDate = (DateTime)(((object[])docCalendarDoc.GetItemValue("RepeatStartDate"))[0]);
                        }
                        else
                        {
                            p_dtRepeatStartDate = DateTime.MinValue;
                        }
                    }
                    string p_strRepeatUnit = ((object[])docCalendarDoc.GetItemValue("RepeatUnit"))[0] as string;
                    DateTime p_dtRepeatUntil = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("RepeatUntil"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("RepeatUntil"))[0].ToString()))
                        {
                            p_dtRepeatUntil = (DateTime)(((object[])docCalendarDoc.GetItemValue("RepeatUntil"))[0]);
                        }
                        else
                        {
                            p_dtRepeatUntil = DateTime.MinValue;
                        }
                    }
                    string p_strRepeatWeekends = ((object[])docCalendarDoc.GetItemValue("RepeatWeekends"))[0] as string;
                    string p_strRestrictAttendence = ((object[])docCalendarDoc.GetItemValue("RestrictAttendence"))[0] as string;
                    string p_strRR2 = ((object[])docCalendarDoc.GetItemValue("RR2"))[0] as string;
                    string p_strSametimeType = ((object[])docCalendarDoc.GetItemValue("SametimeType"))[0] as string;
                    string p_strSendto = ((object[])docCalendarDoc.GetItemValue("SendTo"))[0] as string;
                    string p_strSTPermissions = ((object[])docCalendarDoc.GetItemValue("STPermissions"))[0] as string;
                    string p_strSTPermPresent = ((object[])docCalendarDoc.GetItemValue("STPermPresent"))[0] as string;
                    string p_strSTRecordMeeting = ((object[])docCalendarDoc.GetItemValue("STRecordMeeting"))[0] as string;
                    string p_strTmpAppttype = ((object[])docCalendarDoc.GetItemValue("tmpappttype"))[0] as string;
                    string p_strTmpWhichList = ((object[])docCalendarDoc.GetItemValue("tmpWhichList"))[0] as string;
                    string p_strTxtNum = ((object[])docCalendarDoc.GetItemValue("txtNum"))[0] as string;
                    string p_strXMtg = ((object[])docCalendarDoc.GetItemValue("xMtg"))[0] as string;
                    string p_strXtoDo = ((object[])docCalendarDoc.GetItemValue("xToDo"))[0] as string;
                    string p_strLocation1 = ((object[])docCalendarDoc.GetItemValue("Location"))[0] as string;
                    DateTime p_dtLastDate = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("lastDate"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("lastDate"))[0].ToString()))
                        {
                            p_dtLastDate = (DateTime)(((object[])docCalendarDoc.GetItemValue("lastDate"))[0]);
                        }
                        else
                        {
                            p_dtLastDate = DateTime.MinValue;
                        }
                    }
                    DateTime p_dtCalendarStartDateTime = DateTime.MinValue;
                    int p_iLastCalendarDateIndex;
                    if (!((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[0].ToString()))
                        {
                            p_dtCalendarStartDateTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[0]);
                        }
                        else if (((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[0].ToString() != null)
                        {
                            p_dtCalendarStartDateTime = DateTime.MinValue;
                        }
                        else
                        {
                            p_dtCalendarStartDateTime = DateTime.MinValue;
                        }
                    }
                    p_iLastCalendarDateIndex = ((object[])(docCalendarDoc.GetItemValue("CalendarDateTime"))).Length;
                    p_iLastCalendarDateIndex--;
                    DateTime p_dtCalendarEndDateTime = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[p_iLastCalendarDateIndex].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[p_iLastCalendarDateIndex].ToString()))
                        {
                            p_dtCalendarEndDateTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[p_iLastCalendarDateIndex]);
                        }
                        else if (((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[p_iLastCalendarDateIndex].ToString() != null)
                        {
                            p_dtCalendarEndDateTime = DateTime.MinValue;
                        }
                        else
                        {
                            p_dtCalendarEndDateTime = DateTime.MinValue;
                        }
                    }
                    int p_iLastRepeatInstanceIndex;
                    DateTime p_dtRepeatInstStartDateTime = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[0].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[0].ToString()))
                        {
                            p_dtRepeatInstStartDateTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[0]);
                        }
                        else if (((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[0].ToString() != null)
                        {
                            p_dtRepeatInstStartDateTime = DateTime.MinValue;
                        }
                        else
                        {
                            p_dtRepeatInstStartDateTime = DateTime.MinValue;
                        }
                    }
                    p_iLastRepeatInstanceIndex = ((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates")).Length;
                    p_iLastRepeatInstanceIndex--;
                    DateTime p_dtRepeatInstEndDateTime = DateTime.MinValue;
                    if (!((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[p_iLastRepeatInstanceIndex].Equals(System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[p_iLastRepeatInstanceIndex].ToString()))
                        {
                            p_dtRepeatInstEndDateTime = (DateTime)(((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[p_iLastRepeatInstanceIndex]);
                        }
                        else if (((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[p_iLastRepeatInstanceIndex].ToString() != null)
                        {
                            p_dtRepeatInstEndDateTime = DateTime.MinValue;
                        }
                        else
                        {
                            p_dtRepeatInstEndDateTime = DateTime.MinValue;
                        }
                    }

                    string p_strAlarms = "";
                    if (((object[])docCalendarDoc.GetItemValue("Alarms"))[0] != null && ((object[])docCalendarDoc.GetItemValue("Alarms"))[0].ToString() != string.Empty)
                    {
                        p_strAlarms = ((object[])docCalendarDoc.GetItemValue("Alarms"))[0] as string;
                    }

                    string p_strAlarmOffsetDateTime = null;
                    int p_iAlarmOffset = 0;

                    if (!((object[])docCalendarDoc.GetItemValue("$AlarmOffset"))[0].Equals(System.DBNull.Value))
                    {
                        p_strAlarmOffsetDateTime = ((object[])docCalendarDoc.GetItemValue("$AlarmOffset"))[0].ToString();
                        if (p_strAlarmOffsetDateTime != null && p_strAlarmOffsetDateTime != "")
                        {
                            p_strAlarmOffsetDateTime = p_strAlarmOffsetDateTime.Trim();
                            p_iAlarmOffset = Convert.ToInt32(p_strAlarmOffsetDateTime);

                        }
                    }


                    string p_strAlarmsendTo = null;
                    string p_strColonAlarmsendTo = null;
                    string p_temp7 = null;
                    if (((object[])docCalendarDoc.GetItemValue("$AlarmSendTo")).Length > 0)
                    {
                        p_strColonAlarmsendTo = (((object[])docCalendarDoc.GetItemValue("$AlarmSendTo"))[0] as string);
                        if (p_strColonAlarmsendTo != null)
                        {
                            for (int iCnt = 0; iCnt < ((object[])docCalendarDoc.GetItemValue("$AlarmSendTo")).Length; iCnt++)
                            {
                                p_temp7 = (((object[])docCalendarDoc.GetItemValue("$AlarmSendTo"))[iCnt] as string);
                                if (p_temp7 != null && p_temp7 != "")
                                {
                                    p_strAlarmsendTo = p_strAlarmsendTo + p_temp7 + ",";
                                }

                            }
                            if (p_strAlarmsendTo != null && p_strAlarmsendTo != "")
                            {
                                p_strAlarmsendTo = p_strAlarmsendTo.Remove(p_strAlarmsendTo.Length - 1);
                            }
                            else
                            { p_strAlarmsendTo = ""; }
                        }
                        else
                        {
                            p_strAlarmsendTo = ((object[])docCalendarDoc.GetItemValue("RepeatAdjust"))[0] as string;
                        }
                    }
                    else
                    {
                        p_strAlarmsendTo = "";
                    }

                    //RepeatDates : the last repeat date; RepeateDateCollection : the instance dates, else the repeat dates
                    object[] p_objRepeatDates = (object[])docCalendarDoc.GetItemValue("RepeatDates");
                    DateTime p_dtLastRepeatDate = p_objRepeatDates[p_objRepeatDates.Length - 1] is DateTime ? (DateTime)p_objRepeatDates[p_objRepeatDates.Length - 1] : DateTime.MinValue;
                    string p_strRepeatInstanceDates = string.Join(";", Array.ConvertAll<object, string>((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"), Convert.ToString)).Trim(';');
                    if (p_strRepeatInstanceDates == "")
                    {
                        p_strRepeatInstanceDates = string.Join(";", Array.ConvertAll<object, string>(p_objRepeatDates, Convert.ToString)).Trim(';');
                    }

                    string p_strFolderName = "Calendar";

                    CalendarTable.Rows.Add(0,
                                           p_strFolderName, p_strFolderName, p_strAltChair, p_strAppointmentType, p_strApptUNID, p_strBody,
                                           p_strBodyFormat, p_strBookFreeTime, p_strBroadcast, p_strAltChair2, p_strCommaCategories, p_strChair,
                                           p_strConfSubject, p_strConferenceCallInfo, p_strDispAlarms, p_strDispAlarmsRd, p_strDispAppointmentType,
                                           p_strDispBodyDocLink, p_strDispDuplicateEntry, p_strDispDuration, p_strDispDuration_1, p_strDispMeetingPassword,
                                           p_strDispMeetingPassword_1, p_strDispReadRepeadDateList, p_strDispRepeatAdjust, p_strDispRepeatDtaeList,
                                           p_strDispRepeatDates, p_strDispRepeateText, p_strDispRestrictAttendence, p_strEncrypt, p_dtEndDate, p_dtEndDateTime,
                                           p_strEndTimeZone, p_strEnterBlindCopyTo, p_strEnterCopyTo, p_strEnterSendTo, p_strExclueFromView, p_strForm,
                                           p_strFrom, p_strIsBroadcast, p_strLanguagePreference, p_strLocalTimeZone, p_strLocation1, p_strLogo,
                                           p_strMailOptions, p_strNamePreference, p_strNotes, p_strOnlineLocation, p_strOnlineMeeting, p_strOnlinePlace,
                                           p_strOrgConfidential, p_strOrgTable, p_strPreventCounter, p_strPreventDelegate, p_strPrincipal, p_strR5Track,
                                           p_strReadOnlineLocation, p_strResources, p_strReturnReceipt, p_strRoomToReserve, p_strSaveOptions,
                                           p_strSchedulerSwitcher, p_strSign, p_dtStartDate, p_dtStartDateTime, p_dtStartTime, p_strStartTimeZone,
                                           p_strClientSupportsAltName, p_strTmpAdditionalInviteeButton, p_strTmpAdditionalRoomsButton,
                                           p_strTmpAppointmentType, p_strTmpBroadcast, p_strTmpChair, p_strTmpConfCallInfo, p_strTmpDefDuration,
                                           p_strTmpDelegee, p_strTmpDuration, p_strTmpEndDate1, p_strTmpEndDateTZText, p_strTmpEndTime1,
                                           p_strTmpEndTimeTZTText, p_strTmpEndTime_Local, p_strTmpEventLabel, p_strTmpFYIAttendees, p_strTmpHideTimeZone,
                                           p_strTmpICALCompatibilityMode, p_strTmpInviteeName, p_strTmpLocation, p_strTmpLocationOnly, p_strTmpLongDayNames,
                                           p_strTmpMonthsNames, p_strTmpNoActionBar, p_strTmpOEMClient, p_strTmpOptionalAttendees, p_strTmpOwner,
                                           p_strTmpOwnerHW, p_strTmpParticipantHW, p_strTmpReadCategories, p_strAltFYINames, p_strAltOptionalNames,
                                           p_strAltRequiredNames, p_strTmpReadResources, p_strTmpRepeatConflictDates, p_strTmpRepeatsText, p_strTmpRequiredAttendees,
                                           p_strTmpResources, p_strTmpRID, p_strTmpRIMDMP, p_strTmpRIW, p_strTmpRIY, p_strTmpRoom, p_strTmpRoom1,
                                           p_strTmpRooms, p_strTmpRW, p_strTmpScheduleSwitch, p_strTmpSentBy, p_strTmpSeperator, p_strTmpShortDayNames,
                                           p_strTmpStartDate1, p_strTmpStartDateTZTText, p_strTmpStartTime1, p_strTmpStartTimeTZTText, p_strTmpStartTime_Local,
                                           p_strTmpSubEncrypt, p_strTmpSubSign, p_strTmpTopicEdit, p_strTmpTopicRead, p_strTmpTZText, p_strUpdateSeq,
                                           p_strWebDateTimeInit, p_strWhiteBoardContent, p_strAudioVideoFlags, p_strBlindCopyTo, p_strCopyTo, p_strDeliveryReport,
                                           p_strDispReatDateList, p_strDispNum, p_dtEndTime, p_strINetBlindCopyTo, p_strINetCopyTo, p_strINetSendto, p_strIsExternal,
                                           p_strMeetingPassword, p_strMeetingType, p_strModerator, p_strOnlineToReserve, p_strOrgRepeadt, p_strPresenters,
                                           p_strRepeatAdjust, p_iRepeatFor, p_strRepeatForUnit, p_strRepeatHow, p_strRepeatInterval, p_strRepeats, p_dtRepeatStartDate,
                                           p_strRepeatUnit, p_dtRepeatUntil, p_strRepeatWeekends, p_strRestrictAttendence, p_strRR2, p_strSametimeType, p_strSendto,
                                           p_strSTPermissions, p_strSTPermPresent, p_strSTRecordMeeting, p_strTmpAppttype, p_strTmpWhichList, p_strTxtNum, p_strXMtg,
                                           p_strXtoDo, "False", p_dtLastDate, p_dtCalendarStartDateTime, p_dtCalendarEndDateTime, p_dtRepeatInstStartDateTime,
                                           p_dtRepeatInstEndDateTime, p_strAlarms, p_iAlarmOffset, p_strAlarmsendTo, p_dtLastRepeatDate,
                                           p_strRepeatInstanceDates
                                           );

                    DataRow rw = CalendarTable.Rows[CalendarTable.Rows.Count - 1];
                    if (rw != null)
                    {


                        if (docCalendarDoc.IsEncrypted == false)
                        {


                            createCalenderItem(rw);
                        }

                        CalendarTable.Rows.Remove(rw);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> addCalendarTableData() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        private void createCalenderItem(DataRow p_objDataRow)
        {
            try
            {


                if (p_objDataRow["ApptUNID"].ToString() != "")
                {
                    m_objListOfAppt.Add(p_objDataRow["ApptUNID"].ToString());

                }
                CalendarMigration _objCalendarMigration = new CalendarMigration(p_objDataRow);

                _objCalendarMigration.ProcessCalendarMigration(UserName, NsfPassword, obj_CalendarService);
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
            string[] p_strAttach = null;
            try
            {
                p_strAttach = p_strAttachPaths.Split(';');
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrateOtherItems class -> getAttachmentPaths() :  On " + ex.StackTrace + ex.Message);
                return null;
            }
            return p_strAttach;
        }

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
                CalendarTable.Columns.Add("CalendarStartDateTime", typeof(DateTime));
                CalendarTable.Columns.Add("CalendarEndDateTime", typeof(DateTime));
                CalendarTable.Columns.Add("RepeatInstStartDateTime", typeof(DateTime));
                CalendarTable.Columns.Add("RepeatInstEndDateTime", typeof(DateTime));
                CalendarTable.Columns.Add("AlarmSet", typeof(string));
                CalendarTable.Columns.Add("AlarmOffset", typeof(int));
                CalendarTable.Columns.Add("AlarmSendTo", typeof(string));
                CalendarTable.Columns.Add("RepeatDates", typeof(DateTime));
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
