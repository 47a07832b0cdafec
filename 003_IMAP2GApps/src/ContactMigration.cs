/*
 * Converts one address-book row (a DataRow) into a Google Contacts entry and inserts it into a
 * domain user's contacts. ProcessContactMigration reads the row supplied to the constructor and
 * builds the entry section by section: name, emails, phones from fixed and label-driven columns,
 * organization, notes, and work, home and other postal addresses. It then puts the entry in the
 * user's system contacts group and, in RESUME mode, skips rows whose duplicate key is already
 * stored. It inserts through an OAuth-signed service, records the key, and optionally uploads a
 * photo from a file path to contacts with a matching title. RemoveCNValue cleans hierarchical name
 * text before it becomes the title, and a static log4net logger shared by all members records
 * errors.
 */
using System;
using System.IO;
using System.Configuration;
using System.Data;
using LotusToCloud;
using PrinoVex.Gadgets;
using Domino;
using log4net;
using Google.GData.Client;
using Google.GData.Extensions;
using Google.GData.Contacts;
using Google.Contacts;
using QUARENOR.Migration.Cloud;

namespace LotusToCloud
{
    /// <summary>
    /// Each instance wraps one source row, and every call to ProcessContactMigration builds a fresh
    /// entry from that same row, so a single object can be reused only for the contact it was built
    /// with.
    /// </summary>
    class ContactMigration
    {
        /// <summary>
        /// Source row for the contact. Its columns are read by name throughout
        /// ProcessContactMigration, so the row's table must contain each column the method reaches;
        /// a missing column makes the DataRow indexer throw and the call ends in the outer catch.
        /// </summary>
        DataRow m_objDataRow;
        /// <summary>
        /// Receives the cleaned name produced by RemoveCNValue during ProcessContactMigration; it
        /// is null before the first call, or when the row has no name parts at all.
        /// </summary>
        private string m_strContactName;
        /// <summary>
        /// Handler shape taking a source file name and a speed text; MigrationSpeed is declared
        /// with it and both instance constructors reset it to null.
        /// </summary>
        public delegate void OnMigrationSpeed(string nsfFileName, string speed);
        public event OnMigrationSpeed MigrationSpeed;
        /// <summary>
        /// Same parameter shape as OnMigrationSpeed but a distinct delegate type, so handlers for
        /// MigSpeed must be created from UpdateSpeed rather than from OnMigrationSpeed.
        /// </summary>
        public delegate void UpdateSpeed(string nsfFileName, string speed);
        public event UpdateSpeed MigSpeed;

        /// <summary>
        /// Shared by every instance and by the static RemoveCNValue; it is assigned once in the
        /// static constructor before any member of the type runs.
        /// </summary>
        public static log4net.ILog m_objLogFile;

        /// <summary>
        /// This constructor alone sets the source row, which every section of
        /// ProcessContactMigration reads.
        /// </summary>
        public ContactMigration(DataRow p_objDataRow)
        {
            m_strContactName = null;
            MigrationSpeed = null;
            MigSpeed = null;
            m_objDataRow = p_objDataRow;
        }

        /// <summary>
        /// Leaves m_objDataRow null; calling ProcessContactMigration on such an object reaches the
        /// outer catch at the first row read, logs the exception and returns true.
        /// </summary>
        public ContactMigration()
        {
            m_objDataRow = null;
            m_strContactName = null;
            MigrationSpeed = null;
            MigSpeed = null;
        }

        /// <summary>
        /// The runtime runs the static constructor once, before first use of the type, so the
        /// logger exists even if the static RemoveCNValue were the first member touched.
        /// </summary>
        static ContactMigration()
        {
            m_objLogFile = LogManager.GetLogger("ContactMigrataion class");
        }

        /// <summary>
        /// Builds one contact entry from m_objDataRow and inserts it for p_strUserName in the
        /// configured domain. It returns false in two places: in RESUME mode when the duplicate key
        /// is already stored, and when the group lookup or the insert throws. Exceptions raised
        /// elsewhere, such as reading settings or row columns, or fetching contacts for the photo,
        /// are logged by the outer catch and the method still returns true. p_strPassword is used
        /// by the photo step alone.
        /// </summary>
        public bool ProcessContactMigration(string p_strUserName, string p_strPassword, ContactsService p_objContactService, string p_strMode)
        {
            string strConsumerKey;
            string strConsumerSecret;
            string strDomainName;
            try
            {
                // Filled from the three name columns below; it is attached to the entry only when
                // some name text exists.
                Name objName = new Name();
                // Keeps only the local part before the first '@', so "x@y" becomes "x". That
                // shortened name is what the OAuth requestor, the duplicate key, the feed query
                // and the photo login all receive.
                if (p_strUserName.Contains("@"))
                {
                    p_strUserName = p_strUserName.Substring(0, p_strUserName.IndexOf("@"));
                }

                //code for oauth key..

                string encryptedKey = ConfigurationManager.AppSettings["ConsumerKey"].ToString();
                // The consumer key and secret are stored encrypted in the application settings and
                // decrypted through BulkMigrationUsrCntrl.Decrypt. A missing setting makes the
                // ToString call throw on null, which ends in the outer catch with a logged error.
                strConsumerKey = BulkMigrationUsrCntrl.Decrypt(encryptedKey, true);

                string encryptedSecret = ConfigurationManager.AppSettings["ConsumerSecret"].ToString();
                strConsumerSecret = BulkMigrationUsrCntrl.Decrypt(encryptedSecret, true);

                // The domain comes from shared ObjectHolder state, which has to be set before this
                // call; it feeds both the group-lookup request and the OAuthUri used for the
                // insert.
                strDomainName = ObjectHolder.DomainName;


                // Settings for the ContactsRequest that performs the group lookup alone: the
                // consumer key and secret, plus the user and domain identifying whose contacts are
                // accessed.
                RequestSettings objRequestSetting = new RequestSettings("OutlookToGoogleApps", strConsumerKey, strConsumerSecret, p_strUserName, strDomainName);
                // AutoPaging lets GetGroups walk every page of the groups feed, so the system
                // group can be found even when it is not on the first page returned.
                objRequestSetting.AutoPaging = true;
                // A second, separate service performs the insert. Its OAuth request factory signs
                // each request with the same consumer key and secret, while the requestor user and
                // domain travel in the OAuthUri passed to EntrySend.
                ContactsService objOAuthService = new ContactsService("NotesToGoogleApps");
                GOAuthRequestFactory authFactory = new GOAuthRequestFactory("ContactsService", "NotesToGoogleApps");
                authFactory.ConsumerKey = strConsumerKey;
                authFactory.ConsumerSecret = strConsumerSecret;
                objOAuthService.RequestFactory = authFactory;

                // Request object built from the settings above; it is used later to read the
                // user's groups before the insert.
                ContactsRequest objContactsRequest = new ContactsRequest(objRequestSetting);


                #region "First Name,Last Name"
                string strFullName = null;
                // A one-element array holds the single entry being built; every later section
                // writes into newEntries[0], and the photo step reads its title back.
                Google.GData.Contacts.ContactEntry[] newEntries = new ContactEntry[1];
                newEntries[0] = new Google.GData.Contacts.ContactEntry();

                // Each name part is added only when present. FirstName "Ann", MiddleInitial "B"
                // and LastName "Cole" give GivenName "Ann B", FamilyName "Cole" and the full name
                // "Ann B Cole".
                if (!string.IsNullOrEmpty(m_objDataRow["FirstName"].ToString()))
                {
                    strFullName = m_objDataRow["FirstName"].ToString();
                    objName.GivenName = m_objDataRow["FirstName"].ToString();
                }
                // The middle initial is appended to both the running full name and GivenName, so
                // it never appears in FamilyName.
                if (!string.IsNullOrEmpty(m_objDataRow["MiddleInitial"].ToString()))
                {
                    strFullName = strFullName + " " + m_objDataRow["MiddleInitial"].ToString();
                    objName.GivenName = objName.GivenName + " " + m_objDataRow["MiddleInitial"].ToString();
                }
                // When there is no first or middle name, concatenating onto null yields a leading
                // space: LastName "Cole" alone gives the full name " Cole".
                if (!string.IsNullOrEmpty(m_objDataRow["LastName"].ToString()))
                {
                    objName.FamilyName = m_objDataRow["LastName"].ToString();
                    strFullName = strFullName + " " + m_objDataRow["LastName"].ToString();
                }
                // Name.FullName keeps the raw text, including any CN= prefix, because the cleanup
                // by RemoveCNValue happens only on the next step and affects the title alone.
                if (!string.IsNullOrEmpty(strFullName))
                {
                    objName.FullName = strFullName;
                    newEntries[0].Name = objName;
                }
                // RemoveCNValue turns "CN=Ann Cole/O=Org" into "Ann Cole" for the title. A row
                // with no name parts leaves strFullName null, so the title text is set to null and
                // the Name element is never attached.
                strFullName = RemoveCNValue(strFullName);
                m_strContactName = strFullName;
                newEntries[0].Title.Text = strFullName;
                #endregion

                #region "Email-Addr"

                // A whitespace-only address passes IsNullOrEmpty but fails the Trim test, so it is
                // skipped. A kept address is added as a non-primary email with the other rel, not
                // the work rel.
                if (!string.IsNullOrEmpty(m_objDataRow["MailAddress"].ToString()))
                {
                    if (m_objDataRow["MailAddress"].ToString().Trim() != "")
                    {
                        EMail eMail = new EMail(m_objDataRow["MailAddress"].ToString());
                        eMail.Primary = false;
                        eMail.Rel = ContactsRelationships.IsOther;
                        newEntries[0].Emails.Add(eMail);
                    }
                }

                #endregion "Email-Addr"

                #region add other email addresses and other phone number

                // Three misc slots each pair a value column (MiscPhoneN) with a label column
                // (MiscLabelN). The upper-cased label decides whether the value becomes an email
                // or a phone number and which rel it carries; any label not listed falls through
                // to default and the value is dropped.
                if (!string.IsNullOrEmpty(m_objDataRow["MiscPhone1"].ToString()))
                {
                    // Upper-casing makes the match ignore case, so "Work2Email" hits WORK2EMAIL;
                    // spacing must still match exactly, as in "OTHER EMAIL 1".
                    switch (m_objDataRow["MiscLabel1"].ToString().ToUpper())
                    {
                        // eMail is declared in this first email case and phNumber in the first
                        // phone case further down. All cases share a single switch scope, so later
                        // cases only assign to them; moving a declaring case below a case that
                        // uses its variable stops the code from compiling.
                        case "WORK2EMAIL":
                            EMail eMail = new EMail(m_objDataRow["MiscPhone1"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsWork;
                            newEntries[0].Emails.Add(eMail);
                            break;
                        
                        // Slot 1 alone accepts the numbered label "OTHER EMAIL 1"; slots 2 and 3
                        // accept "OTHER EMAIL 2" and "OTHER EMAIL 3" respectively, so a numbered
                        // label placed in another slot reaches default and is dropped.
                        case "OTHER EMAIL 1":
                            eMail = new EMail(m_objDataRow["MiscPhone1"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "WORK3EMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone1"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsWork;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        // HOMEEMAIL is the one label that gives an email the home rel; SCHOOLEMAIL
                        // and OTHEREMAIL both map to other, and the two numbered work labels map
                        // to work.
                        case "HOMEEMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone1"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsHome;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "SCHOOLEMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone1"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "OTHEREMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone1"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        // The numbered work and home phone labels (2 and 3) keep the work or home
                        // rel, and the two numbered work-fax labels below take the work-fax rel.
                        case "WORK2PHONE":
                            PhoneNumber phNumber = new PhoneNumber(m_objDataRow["MiscPhone1"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsWork;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "WORK3PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone1"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsWork;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "HOME2PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone1"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsHome;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "HOME3PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone1"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsHome;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "WORKFAX2PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone1"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsWorkFax;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "WORKFAX3PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone1"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsWorkFax;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        // Assistant, school, ISDN and plain other phone labels have no closer rel
                        // in this mapping, so all of them are stored with the other rel.
                        case "ASSISTANTPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone1"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "ASSISTANT2PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone1"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "ASSISTANT3PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone1"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "OTHERPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone1"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        // OTHERFAXPHONE uses the general fax rel, which is distinct from the
                        // work-fax rel given to the WORKFAX labels above.
                        case "OTHERFAXPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone1"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsFax;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "SCHOOLPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone1"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "ISDNPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone1"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        // Unlisted labels, including an empty label, leave the value out of the
                        // entry without anything being logged.
                        default:
                            break;
                    }

                }
                // Slot 2 repeats the slot 1 mapping for MiscPhone2 and MiscLabel2, with "OTHER
                // EMAIL 2" as its numbered email label; keeping the three slots consistent means
                // editing each of the three switches.
                if (!string.IsNullOrEmpty(m_objDataRow["MiscPhone2"].ToString()))
                {
                    // As in slot 1, the label is upper-cased before matching, and eMail and
                    // phNumber are declared in the first case that uses each.
                    switch (m_objDataRow["MiscLabel2"].ToString().ToUpper())
                    {
                        case "OTHER EMAIL 2":
                            EMail eMail = new EMail(m_objDataRow["MiscPhone2"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "WORK2EMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone2"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsWork;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "WORK3EMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone2"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsWork;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "HOMEEMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone2"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsHome;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "SCHOOLEMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone2"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "OTHEREMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone2"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "WORK2PHONE":
                            PhoneNumber phNumber = new PhoneNumber(m_objDataRow["MiscPhone2"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsWork;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "WORK3PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone2"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsWork;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "HOME2PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone2"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsHome;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "HOME3PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone2"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsHome;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "WORKFAX2PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone2"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsWorkFax;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "WORKFAX3PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone2"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsWorkFax;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "ASSISTANTPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone2"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "ASSISTANT2PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone2"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "ASSISTANT3PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone2"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "OTHERPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone2"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "OTHERFAXPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone2"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsFax;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "SCHOOLPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone2"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "ISDNPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone2"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        // Unmatched slot 2 labels drop the value without logging.
                        default:
                            break;
                    }
                }

                // Slot 3 uses the same mapping for MiscPhone3 and MiscLabel3, accepting "OTHER
                // EMAIL 3" as its numbered email label.
                if (!string.IsNullOrEmpty(m_objDataRow["MiscPhone3"].ToString()))
                {
                    switch (m_objDataRow["MiscLabel3"].ToString().ToUpper())
                    {
                        case "OTHER EMAIL 3":
                            EMail eMail = new EMail(m_objDataRow["MiscPhone3"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "WORK2EMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone3"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsWork;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "WORK3EMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone3"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsWork;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "HOMEEMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone3"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsHome;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "SCHOOLEMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone3"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "OTHEREMAIL":
                            eMail = new EMail(m_objDataRow["MiscPhone3"].ToString());
                            eMail.Primary = false;
                            eMail.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Emails.Add(eMail);
                            break;

                        case "WORK2PHONE":
                            PhoneNumber phNumber = new PhoneNumber(m_objDataRow["MiscPhone3"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsWork;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "WORK3PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone3"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsWork;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "HOME2PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone3"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsHome;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "HOME3PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone3"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsHome;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "WORKFAX2PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone3"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsWorkFax;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "WORKFAX3PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone3"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsWorkFax;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "ASSISTANTPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone3"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "ASSISTANT2PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone3"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "ASSISTANT3PHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone3"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "OTHERPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone3"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "OTHERFAXPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone3"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsFax;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "SCHOOLPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone3"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        case "ISDNPHONE":
                            phNumber = new PhoneNumber(m_objDataRow["MiscPhone3"].ToString());
                            phNumber.Primary = false;
                            phNumber.Rel = ContactsRelationships.IsOther;
                            newEntries[0].Phonenumbers.Add(phNumber);
                            break;

                        // Unmatched slot 3 labels drop the value without logging.
                        default:
                            break;
                    }
                }
                #endregion

                #region "Company Name"
                // The company becomes a work organization marked primary. Its Title is the fixed
                // text "CompanyName", not a value taken from the row.
                if (!string.IsNullOrEmpty(m_objDataRow["CompanyName"].ToString()))
                {
                    if (m_objDataRow["CompanyName"].ToString().Trim() != "")
                    {
                        Organization newOrganization = new Organization();
                        newOrganization.Name = m_objDataRow["CompanyName"].ToString();
                        newOrganization.Primary = true;
                        newOrganization.Title = "CompanyName";
                        newOrganization.Rel = ContactsRelationships.IsWork;

                        newEntries[0].Organizations.Add(newOrganization);
                    }
                }
                #endregion
                #region "Notes"
                // The comment text becomes the entry's content body; whitespace-only comments fail
                // the Trim test and leave the content unset.
                if (!string.IsNullOrEmpty(m_objDataRow["Comment"].ToString()))
                {
                    if (m_objDataRow["Comment"].ToString().Trim() != "")
                    {
                        newEntries[0].Content.Content = m_objDataRow["Comment"].ToString();
                    }
                }
                #endregion

                #region "pager number"
                // The personal pager value is added here with the pager rel, after the same null,
                // empty and whitespace tests used for other single values.
                if (!string.IsNullOrEmpty(m_objDataRow["PersPager"].ToString()))
                {
                    if (m_objDataRow["PersPager"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["PersPager"].ToString());
                        phNumber.Primary = false;
                        phNumber.Rel = ContactsRelationships.IsPager;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }
                #endregion


                #region "CellularPhonenum"
                // CellPhoneNumber takes priority, and dspCellPhone is read only when
                // CellPhoneNumber is null or empty. A whitespace-only CellPhoneNumber passes the
                // outer test and fails the inner one, so it blocks the fallback and adds nothing.
                if (!string.IsNullOrEmpty(m_objDataRow["CellPhoneNumber"].ToString()))
                {
                    if (m_objDataRow["CellPhoneNumber"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["CellPhoneNumber"].ToString());
                        phNumber.Primary = false;
                        phNumber.Rel = ContactsRelationships.IsMobile;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }
                else if (!string.IsNullOrEmpty(m_objDataRow["dspCellPhone"].ToString()))
                {
                    if (m_objDataRow["dspCellPhone"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["dspCellPhone"].ToString());
                        phNumber.Primary = false;
                        phNumber.Rel = ContactsRelationships.IsMobile;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }

                // primaryPhoneNumber is the one phone number this method marks Primary. It takes
                // the mobile rel and is added in addition to any cell number from the block above.
                if (!string.IsNullOrEmpty(m_objDataRow["primaryPhoneNumber"].ToString()))
                {
                    if (m_objDataRow["primaryPhoneNumber"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["primaryPhoneNumber"].ToString());
                        phNumber.Primary = true;
                        phNumber.Rel = ContactsRelationships.IsMobile;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }

                #endregion "CellularPhonenum"

                #region "Pager"
                if (!string.IsNullOrEmpty(m_objDataRow["PersPager"].ToString()))
                {
                    if (m_objDataRow["PersPager"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["PersPager"].ToString());
                        phNumber.Primary = false;
                        phNumber.Rel = ContactsRelationships.IsMobile;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }
                // dspPager is preferred, and PhoneNumber_6 is consulted only when dspPager is null
                // or empty; a whitespace-only dspPager blocks the fallback, as with the cell
                // number.
                if (!string.IsNullOrEmpty(m_objDataRow["dspPager"].ToString()))
                {
                    if (m_objDataRow["dspPager"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["dspPager"].ToString());
                        phNumber.Primary = false;
                        phNumber.Rel = ContactsRelationships.IsPager;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }
                else if (!string.IsNullOrEmpty(m_objDataRow["PhoneNumber_6"].ToString()))
                {

                    if (m_objDataRow["PhoneNumber_6"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["PhoneNumber_6"].ToString());
                        phNumber.Primary = false;
                        phNumber.Rel = ContactsRelationships.IsPager;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }

                #endregion "Pager"

                #region "WorkNum,DSP Phone17"

                // The office phone falls back to dspPhone under the same either-or rule: a
                // non-empty OfficePhoneNumber decides the branch even when it holds only
                // whitespace.
                if (!string.IsNullOrEmpty(m_objDataRow["OfficePhoneNumber"].ToString()))
                {
                    if (m_objDataRow["OfficePhoneNumber"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["OfficePhoneNumber"].ToString());
                        phNumber.Primary = false;
                        phNumber.Rel = ContactsRelationships.IsWork;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }
                else if (!string.IsNullOrEmpty(m_objDataRow["dspPhone"].ToString()))
                {

                    if (m_objDataRow["dspPhone"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["dspPhone"].ToString());
                        phNumber.Primary = false;
                        phNumber.Rel = ContactsRelationships.IsWork;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }
                #endregion "WorkNum,DSP Phone17"

                #region "Workfax,DSP Fax18"
                // The office fax follows the same pattern, with dspFax as the fallback, and both
                // sources take the work-fax rel.
                if (!string.IsNullOrEmpty(m_objDataRow["OfficeFAXPhoneNumber"].ToString()))
                {

                    if (m_objDataRow["OfficeFAXPhoneNumber"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["OfficeFAXPhoneNumber"].ToString());
                        phNumber.Primary = false;
                        phNumber.Rel = ContactsRelationships.IsWorkFax;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }
                else if (!string.IsNullOrEmpty(m_objDataRow["dspFax"].ToString()))
                {
                    if (m_objDataRow["dspFax"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["dspFax"].ToString());
                        phNumber.Primary = false;
                        phNumber.Rel = ContactsRelationships.IsWorkFax;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }

                #endregion "Workfax,DSP Fax18"
                #region "add business address"

                // strOfficeAddr joins the non-empty parts with commas to detect whether any office
                // part exists; the structured address is then filled field by field from the row.
                // City "Springfield" and Zip "12345" give "Springfield,12345".
                string strOfficeAddr = null;

                if (!string.IsNullOrEmpty(m_objDataRow["OfficeCity"].ToString()))
                {
                    // The null test separates the first part found, written bare, from later parts
                    // that get a leading comma; the parts are appended in the order city, country,
                    // zip, state, street.
                    if (strOfficeAddr != null)
                    {
                        strOfficeAddr = strOfficeAddr + "," + m_objDataRow["OfficeCity"].ToString();
                    }
                    else
                    {
                        strOfficeAddr = m_objDataRow["OfficeCity"].ToString();
                    }
                }
                if (!string.IsNullOrEmpty(m_objDataRow["OfficeCountry"].ToString()))
                {
                    if (strOfficeAddr != null)
                    {
                        strOfficeAddr = strOfficeAddr + "," + m_objDataRow["OfficeCountry"].ToString();
                    }
                    else
                    {
                        strOfficeAddr = m_objDataRow["OfficeCountry"].ToString();
                    }
                }
                if (!string.IsNullOrEmpty(m_objDataRow["OfficeZip"].ToString()))
                {
                    if (strOfficeAddr != null)
                    {
                        strOfficeAddr = strOfficeAddr + "," + m_objDataRow["OfficeZip"].ToString();
                    }
                    else
                    {
                        strOfficeAddr = m_objDataRow["OfficeZip"].ToString();
                    }
                }
                if (!string.IsNullOrEmpty(m_objDataRow["OfficeState"].ToString()))
                {
                    if (strOfficeAddr != null)
                    {
                        strOfficeAddr = strOfficeAddr + "," + m_objDataRow["OfficeState"].ToString();
                    }
                    else
                    {
                        strOfficeAddr = m_objDataRow["OfficeState"].ToString();
                    }
                }
                if (!string.IsNullOrEmpty(m_objDataRow["OfficeStreetAddress"].ToString()))
                {
                    if (strOfficeAddr != null)
                    {
                        strOfficeAddr = strOfficeAddr + "," + m_objDataRow["OfficeStreetAddress"].ToString();
                    }
                    else
                    {
                        strOfficeAddr = m_objDataRow["OfficeStreetAddress"].ToString();
                    }
                }
                // Each part was tested only with IsNullOrEmpty, so whitespace can reach here. City
                // " " alone gives " ", which fails Trim and adds nothing; City " " with Zip "1"
                // gives " ,1", which passes and stores City as " ".
                if (!string.IsNullOrEmpty(strOfficeAddr))
                {
                    if (strOfficeAddr.Trim() != "")
                    {
                        // Each structured field is set only when its column is non-empty, so
                        // absent parts stay unset rather than empty. The address is non-primary
                        // with the work rel.
                        StructuredPostalAddress postalAddress = new StructuredPostalAddress();
                        if (!string.IsNullOrEmpty(m_objDataRow["OfficeCity"].ToString()))
                        {
                            postalAddress.City = m_objDataRow["OfficeCity"].ToString();
                        }
                        if (!string.IsNullOrEmpty(m_objDataRow["OfficeCountry"].ToString()))
                        {
                            postalAddress.Country = m_objDataRow["OfficeCountry"].ToString();
                        }
                        if (!string.IsNullOrEmpty(m_objDataRow["OfficeZip"].ToString()))
                        {
                            postalAddress.Postcode = m_objDataRow["OfficeZip"].ToString();
                        }
                        if (!string.IsNullOrEmpty(m_objDataRow["OfficeState"].ToString()))
                        {
                            postalAddress.Region = m_objDataRow["OfficeState"].ToString();
                        }
                        if (!string.IsNullOrEmpty(m_objDataRow["OfficeStreetAddress"].ToString()))
                        {
                            postalAddress.Street = m_objDataRow["OfficeStreetAddress"].ToString();
                        }
                        postalAddress.Primary = false;
                        postalAddress.Rel = ContactsRelationships.IsWork;
                        newEntries[0].PostalAddresses.Add(postalAddress);

                    }
                }
                #endregion

                #region "HomeNum"
                // phone_1 and PhoneNumber are independent checks, so a row with both filled adds
                // two numbers to the entry.
                if (!string.IsNullOrEmpty(m_objDataRow["phone_1"].ToString()))
                {
                    if (m_objDataRow["phone_1"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["phone_1"].ToString());
                        phNumber.Primary = false;
                        phNumber.Rel = ContactsRelationships.IsWork;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }
                // Here the value is trimmed before IsNullOrEmpty, so whitespace is already
                // rejected by the first test and the inner check repeats it. The number takes the
                // home rel.
                if (!string.IsNullOrEmpty(m_objDataRow["PhoneNumber"].ToString().Trim()))
                {

                    if (m_objDataRow["PhoneNumber"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["PhoneNumber"].ToString());
                        phNumber.Primary = false;
                        phNumber.Rel = ContactsRelationships.IsHome;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }

                #endregion "HomeNum"

                #region "HomeFAX"
                // The home fax uses the trimmed test as well and is added with the home-fax rel.
                if (!string.IsNullOrEmpty(m_objDataRow["HomeFaxPhoneNumber"].ToString().Trim()))
                {
                    if (m_objDataRow["HomeFaxPhoneNumber"].ToString().Trim() != "")
                    {
                        PhoneNumber phNumber = new PhoneNumber(m_objDataRow["HomeFaxPhoneNumber"].ToString());
                        phNumber.Primary = false;
                        phNumber.Rel = ContactsRelationships.IsHomeFax;
                        newEntries[0].Phonenumbers.Add(phNumber);
                    }
                }


                #endregion "HomeFAX"

                #region "add home address"

                // The home address follows the same build-then-check pattern, using the unprefixed
                // columns City, Country, Zip, State and StreetAddress, and is stored with the home
                // rel.
                string strHomeAddr = null;
                if (!string.IsNullOrEmpty(m_objDataRow["City"].ToString()))
                {
                    if (strHomeAddr != null)
                    {
                        strHomeAddr = strHomeAddr + "," + m_objDataRow["City"].ToString();
                    }
                    else
                    {
                        strHomeAddr = m_objDataRow["City"].ToString();
                    }
                }
                if (!string.IsNullOrEmpty(m_objDataRow["Country"].ToString()))
                {
                    if (strHomeAddr != null)
                    {
                        strHomeAddr = strHomeAddr + "," + m_objDataRow["Country"].ToString();
                    }
                    else
                    {
                        strHomeAddr = m_objDataRow["Country"].ToString();
                    }
                }
                if (!string.IsNullOrEmpty(m_objDataRow["Zip"].ToString()))
                {
                    if (strHomeAddr != null)
                    {
                        strHomeAddr = strHomeAddr + "," + m_objDataRow["Zip"].ToString();
                    }
                    else
                    {
                        strHomeAddr = m_objDataRow["Zip"].ToString();
                    }
                }
                if (!string.IsNullOrEmpty(m_objDataRow["State"].ToString()))
                {
                    if (strHomeAddr != null)
                    {
                        strHomeAddr = strHomeAddr + "," + m_objDataRow["State"].ToString();
                    }
                    else
                    {
                        strHomeAddr = m_objDataRow["State"].ToString();
                    }
                }
                if (!string.IsNullOrEmpty(m_objDataRow["StreetAddress"].ToString()))
                {
                    if (strHomeAddr != null)
                    {
                        strHomeAddr = strHomeAddr + "," + m_objDataRow["StreetAddress"].ToString();
                    }
                    else
                    {
                        strHomeAddr = m_objDataRow["StreetAddress"].ToString();
                    }
                }
                // The whitespace rule from the office address applies: parts that are blank after
                // trimming produce no address, while a blank part mixed with real ones is stored
                // as it is.
                if (!string.IsNullOrEmpty(strHomeAddr))
                {
                    if (strHomeAddr.Trim() != "")
                    {
                        StructuredPostalAddress postalAddress = new StructuredPostalAddress();
                        if (!string.IsNullOrEmpty(m_objDataRow["City"].ToString()))
                        {
                            postalAddress.City = m_objDataRow["City"].ToString();
                        }
                        if (!string.IsNullOrEmpty(m_objDataRow["Country"].ToString()))
                        {
                            postalAddress.Country = m_objDataRow["Country"].ToString();
                        }
                        if (!string.IsNullOrEmpty(m_objDataRow["Zip"].ToString()))
                        {
                            postalAddress.Postcode = m_objDataRow["Zip"].ToString();
                        }
                        if (!string.IsNullOrEmpty(m_objDataRow["State"].ToString()))
                        {
                            postalAddress.Region = m_objDataRow["State"].ToString();
                        }
                        if (!string.IsNullOrEmpty(m_objDataRow["StreetAddress"].ToString()))
                        {
                            postalAddress.Street = m_objDataRow["StreetAddress"].ToString();
                        }
                        postalAddress.Primary = false;
                        postalAddress.Rel = ContactsRelationships.IsHome;
                        newEntries[0].PostalAddresses.Add(postalAddress);
                    }
                }
                #endregion

                #region "add other address"
                // The other address reads the Other-prefixed columns and is stored with the other
                // rel. Its guard tests null and "" directly, which behaves the same as
                // IsNullOrEmpty.
                string strOtherAddr = null;
                if (!string.IsNullOrEmpty(m_objDataRow["OtherCity"].ToString()))
                {
                    if (strOtherAddr != null)
                    {
                        strOtherAddr = strOtherAddr + "," + m_objDataRow["OtherCity"].ToString();
                    }
                    else
                    {
                        strOtherAddr = m_objDataRow["OtherCity"].ToString();
                    }
                }
                if (!string.IsNullOrEmpty(m_objDataRow["OtherCountry"].ToString()))
                {
                    if (strOtherAddr != null)
                    {
                        strOtherAddr = strOtherAddr + "," + m_objDataRow["OtherCountry"].ToString();
                    }
                    else
                    {
                        strOtherAddr = m_objDataRow["OtherCountry"].ToString();
                    }
                }
                if (!string.IsNullOrEmpty(m_objDataRow["OtherZip"].ToString()))
                {
                    if (strOtherAddr != null)
                    {
                        strOtherAddr = strOtherAddr + "," + m_objDataRow["OtherZip"].ToString();
                    }
                    else
                    {
                        strOtherAddr = m_objDataRow["OtherZip"].ToString();
                    }
                }
                if (!string.IsNullOrEmpty(m_objDataRow["OtherState"].ToString()))
                {
                    if (strOtherAddr != null)
                    {
                        strOtherAddr = strOtherAddr + "," + m_objDataRow["OtherState"].ToString();
                    }
                    else
                    {
                        strOtherAddr = m_objDataRow["OtherState"].ToString();
                    }
                }
                if (!string.IsNullOrEmpty(m_objDataRow["OtherStreetAddress"].ToString()))
                {
                    if (strOtherAddr != null)
                    {
                        strOtherAddr = strOtherAddr + "," + m_objDataRow["OtherStreetAddress"].ToString();
                    }
                    else
                    {
                        strOtherAddr = m_objDataRow["OtherStreetAddress"].ToString();
                    }
                }
                if (strOtherAddr != null && strOtherAddr != "")
                {
                    if (strOtherAddr.Trim() != "")
                    {
                        StructuredPostalAddress postalAddress = new StructuredPostalAddress();
                        if (!string.IsNullOrEmpty(m_objDataRow["OtherCity"].ToString()))
                        {
                            postalAddress.City = m_objDataRow["OtherCity"].ToString();
                        }
                        if (!string.IsNullOrEmpty(m_objDataRow["OtherCountry"].ToString()))
                        {
                            postalAddress.Country = m_objDataRow["OtherCountry"].ToString();
                        }
                        if (!string.IsNullOrEmpty(m_objDataRow["OtherZip"].ToString()))
                        {
                            postalAddress.Postcode = m_objDataRow["OtherZip"].ToString();
                        }
                        if (!string.IsNullOrEmpty(m_objDataRow["OtherState"].ToString()))
                        {
                            postalAddress.Region = m_objDataRow["OtherState"].ToString();
                        }
                        if (!string.IsNullOrEmpty(m_objDataRow["OtherStreetAddress"].ToString()))
                        {
                            postalAddress.Street = m_objDataRow["OtherStreetAddress"].ToString();
                        }
                        postalAddress.Primary = false;
                        postalAddress.Rel = ContactsRelationships.IsOther;
                        newEntries[0].PostalAddresses.Add(postalAddress);
                    }
                }

                #endregion

                {
                    #region "Save Contact"
                    // The group lookup, duplicate check and insert share this try. Any exception
                    // escaping it, including one from GetGroups, is logged and returns false, so
                    // the photo step is skipped.
                    try
                    {
                        #region add to the My Contacts system group

                        // Scans every group for the system group whose SystemGroup equals
                        // GroupSystemIds.Contacts and keeps the first match's Id. When nothing
                        // matches, groupId stays null and the membership is added with a null
                        // HRef.
                        Feed<Google.Contacts.Group> systemGroups = objContactsRequest.GetGroups();
                        string groupId = null;
                        foreach (Google.Contacts.Group systemGroup in systemGroups.Entries)
                        {
                            if (!string.IsNullOrEmpty(systemGroup.SystemGroup) && systemGroup.SystemGroup == Google.Contacts.GroupSystemIds.Contacts)
                            {
                                groupId = systemGroup.Id;
                                break;
                            }
                        }

                        // The membership has to be attached before EntrySend, because the entry is
                        // sent with whatever it holds at that point.
                        GroupMembership groupMembership = new GroupMembership();
                        groupMembership.HRef = groupId;
                        newEntries[0].GroupMembership.Add(groupMembership);



                        #endregion


                        Uri feedUri = new Uri(ContactsQuery.CreateContactsUri(p_strUserName));

                        // The key joins MailAddress, the cleaned full name and the user name with
                        // no separator: "m1" + "Ann Cole" + "ann" gives "m1Ann Coleann". The same
                        // string is checked here and stored after the insert.
                        string strDuplicateKey = string.Empty;
                        try
                        {
                            strDuplicateKey = m_objDataRow["MailAddress"].ToString() + strFullName + p_strUserName;
                            // The stored-key check runs only when p_strMode, upper-cased, equals
                            // the RESUME enum name. A resumed run returns false for contacts
                            // already recorded, while other modes insert without checking.
                            if (p_strMode.ToUpper() == IMAPAccountDetails.ENUM_Mode.RESUME.ToString())
                                if (AppsStorageEngine.isDuplicateNonMail(p_strUserName, strDuplicateKey))
                                    return false;
                        }
                        catch (Exception ex)
                        {
                            // An exception from the check is logged and the insert still goes
                            // ahead.
                            m_objLogFile.Error("NSFReader -> ProcessCalendarMigration ->" + ex.Message + ex.StackTrace);
                        }

                        // Inserts the entry into the default user's full contacts feed; Replace
                        // switches the URL scheme to https, and OAuthUri adds the user and domain
                        // as the requestor. Close releases the response returned by EntrySend.
                        objOAuthService.EntrySend(new OAuthUri("http://www.google.com/m8/feeds/contacts/default/full".Replace("http://", "https://"), p_strUserName, strDomainName), newEntries[0], GDataRequestType.Insert).Close();
                        // The key is stored after a successful insert in every mode, so a later
                        // RESUME run can recognise this contact. If EntrySend throws, control
                        // jumps to the catch and nothing is stored.
                        AppsStorageEngine.StoreNonMail(p_strUserName, strDuplicateKey);
                    }
                    catch (Exception Ex)
                    {
                        m_objLogFile.Error("ContactMigration class -> ProcessContactMigration() : createdEntry :" + Ex.Message);
                        m_objLogFile.Error("ContactMigration class -> ProcessContactMigration() : " + Ex.StackTrace);
                        // Returning here skips the photo step, so a failed insert never tries to
                        // attach an image.
                        return false;
                    }

                    // The cleaned title is what the photo step uses to find the new contact again
                    // among the user's contacts.
                    string strNewEntryTitle = newEntries[0].Title.Text;
                    #endregion

                    #region "add photo"

                    // ContactImage holds a file path, and the photo step runs only when that path
                    // is non-blank.
                    if (!string.IsNullOrEmpty(m_objDataRow["ContactImage"].ToString()))
                    {
                        if (m_objDataRow["ContactImage"].ToString().Trim() != "")
                        {
                            // The photo request signs in with the user name, already cut at '@',
                            // and p_strPassword, instead of the OAuth consumer credentials used
                            // for the insert.
                            RequestSettings objSettings = new RequestSettings("", p_strUserName, p_strPassword);
                            objSettings.AutoPaging = true;
                            ContactsRequest objPhotoRequest = new ContactsRequest(objSettings);
                            //Iterate through all of the contacts in the feed
                            Feed<Contact> feed = objPhotoRequest.GetContacts();
                            FileStream filestream;
                            // Every contact whose title equals the new title, ignoring case,
                            // receives the photo, so several contacts with the same name all get
                            // it. The file is reopened for each match.
                            foreach (Contact entry in feed.Entries)
                            {
                                if (entry.Title.ToUpper() == strNewEntryTitle.ToUpper())
                                {
                                    try
                                    {
                                        // FileMode.Open requires the file to exist. An open or
                                        // upload failure is logged and the loop moves on to the
                                        // next matching contact.
                                        filestream = new FileStream(m_objDataRow["ContactImage"].ToString(), FileMode.Open);
                                        objPhotoRequest.SetPhoto(entry, filestream);
                                        filestream.Close();
                                    }
                                    catch (Exception Ex)
                                    {
                                        m_objLogFile.Error("Error in Image: " + Ex.Message);
                                    }
                                }
                            }
                        }
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Errors outside the inner try, such as settings, row columns or fetching contacts
                // for the photo, are logged here, and execution continues to the final return.
                m_objLogFile.Error("ContactMigration class -> ProcessContactMigration() : " + ex.Message);
                m_objLogFile.Error("ContactMigration class -> ProcessContactMigration() : " + ex.StackTrace);
            }
            return true;
        }

        /// <summary>
        /// Calls DoEvents twice, letting the Windows Forms message loop process pending events
        /// before returning.
        /// </summary>
        private void obj_MigrationSpeed(string nsfFileName, string speed)
        {
            System.Windows.Forms.Application.DoEvents();

            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Removes every "CN=" and trims the result; then, when "/O=" or "/OU=" appears, it keeps
        /// the text before the first '/'. For example, "CN=Ann Cole/OU=Sales/O=Org" becomes "Ann
        /// Cole". A null input is returned unchanged.
        /// </summary>
        private static string RemoveCNValue(string p_strContactName)
        {
            try
            {
                if (p_strContactName != null)
                {
                    if (p_strContactName.Contains("CN="))
                    {
                        p_strContactName = p_strContactName.Replace("CN=", "").Trim();
                    }
                    if (p_strContactName.Contains("/O="))
                    {
                        // Split keeps the text before the first slash of any kind, so
                        // "Ann/Lee/O=Org" gives "Ann".
                        p_strContactName = p_strContactName.Split('/')[0];
                    }
                    // This test runs on the already-cut text, which holds no slash after a /O=
                    // cut; it changes anything only when "/OU=" appears without "/O=".
                    if (p_strContactName.Contains("/OU="))
                    {
                        p_strContactName = p_strContactName.Split('/')[0];
                    }
                }
                return p_strContactName;

            }
            catch (Exception Ex)
            {
                // On any exception it logs and returns null, which the caller then uses as both
                // the stored name and the entry title.
                m_objLogFile.Error("ContactMigration class -> RemoveCNValue() : " + Ex.Message);
                m_objLogFile.Error("ContactMigration class -> RemoveCNValue() : " + Ex.StackTrace);
                return null;
            }
        }
    }
}
