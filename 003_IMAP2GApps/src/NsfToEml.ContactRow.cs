/*
 * Reads one Lotus Notes contact document item by item into local values and turns them into a
 * single contact. ReadContactText and ReadContactDate take the first value of a named item, and a
 * few multi-valued items (Categories, OfficePhoneNumber, PhoneNumber) are read directly. In normal
 * mode the values become one positional row in ContactTable, which createContactItem uploads at
 * once; the row is then removed and the status display is updated. In shared mode the contact's
 * full name is queued and MigrateSharedContacts is called instead. Errors are logged and
 * swallowed, and the COM document is released in every case.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LotusToCloud
{
    internal partial class NsfToEml
    {
        //Returns the first value of a Notes item as text
        private static string ReadContactText(Domino.NotesDocument contactsDoc, string itemName)
        {
            // GetItemValue's result is cast to an object array and only index 0 is used, so any
            // further values of the item are dropped here. Because of `as string`, a first value
            // that is a number or date gives null rather than an exception.
            object[] values = (object[])contactsDoc.GetItemValue(itemName);
            return values[0] as string;
        }

        //Returns the first value of a Notes item as a date, or DateTime.MinValue when it is empty
        private static DateTime ReadContactDate(Domino.NotesDocument contactsDoc, string itemName)
        {
            // Only the first value counts. The cast and indexing run before any check, so an item
            // that yields no array or an empty array fails here.
            object value = ((object[])contactsDoc.GetItemValue(itemName))[0];
            // This comparison runs before ToString, so a DBNull value maps to MinValue and never
            // reaches Convert.
            if (value.Equals(DBNull.Value))
                return DateTime.MinValue;
            // An empty text item, for example "", also maps to DateTime.MinValue. The row
            // therefore always gets a real DateTime, never null.
            if (string.IsNullOrEmpty(value.ToString()))
                return DateTime.MinValue;
            // A string is parsed with the current culture's date rules. A value that cannot be
            // converted throws, which ends addContactTableData in its catch block, so the whole
            // contact is skipped and logged.
            return Convert.ToDateTime(value);
        }

        /// <summary>
        /// Builds one contact from a Notes document and either migrates it at once as a
        /// ContactTable row or routes it to shared-contact migration. It also sets the m_ fields
        /// listed further down. The document is released before returning, so callers must not use
        /// contactsDoc afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addContactTableData(Domino.NotesDocument contactsDoc)
        {
            // A single try covers every item read and the upload, so any failure drops this
            // contact only and the caller can move on to the next document.
            try
            {
                string admd = ReadContactText(contactsDoc, "ADMD");
                string altFullName = ReadContactText(contactsDoc, "AltFullName");
                string altFullNameLanguage = ReadContactText(contactsDoc, "AltFullNameLanguage");
                string altFullNameLanguageDisplay = ReadContactText(contactsDoc, "AltFullNameLanguageDisplay_1");
                string altFullNameSort = ReadContactText(contactsDoc, "AltFullNameSort");
                DateTime anniversary = ReadContactDate(contactsDoc, "Anniversary");
                string areaCodeFromLoc = ReadContactText(contactsDoc, "AreaCodeFromLoc");
                string assistant = ReadContactText(contactsDoc, "Assistant");
                DateTime birthday = ReadContactDate(contactsDoc, "Birthday");
                string blogsite = ReadContactText(contactsDoc, "Blogsite");
                string briefcase = ReadContactText(contactsDoc, "Briefcase");
                string businessAddress = ReadContactText(contactsDoc, "BusinessAddress");
                string countryCode = ReadContactText(contactsDoc, "C");

                //Categories are joined into one comma separated value
                string categories = null;
                // Categories can hold several values, so the full array is read here rather than
                // through ReadContactText.
                object[] categoryValues = (object[])contactsDoc.GetItemValue("Categories");
                // The first value must be non-null and have non-empty text; otherwise the result
                // is "" (see the else branch).
                if (categoryValues[0] != null && categoryValues[0].ToString().Length > 0)
                {
                    string firstCategory = categoryValues[0] as string;
                    if (firstCategory != null)
                    {
                        // Every non-empty string value gets a trailing comma. For example,
                        // ["Work", "", "Friends"] builds "Work,Friends," and null or "" entries
                        // are skipped.
                        for (int index = 0; index < categoryValues.Length; index++)
                        {
                            string category = categoryValues[index] as string;
                            if (category != null && category != "")
                            {
                                categories = categories + category + ",";
                            }
                        }
                        // This strips the final comma: "Work,Friends," becomes "Work,Friends". A
                        // result that is still null or "" becomes "".
                        if (categories != null && categories != "")
                            categories = categories.Remove(categories.Length - 1);
                        else
                            categories = "";
                    }
                    else
                    {
                        // Reached when the first value has text but is not a string. `as string`
                        // then yields null, so the categories column gets null.
                        categories = categoryValues[0] as string;
                    }
                }
                else
                {
                    // An empty or null first value gives an empty categories string.
                    categories = "";
                }

                string cellPhoneNumber = ReadContactText(contactsDoc, "CellPhoneNumber");
                string dspCellPhone = ReadContactText(contactsDoc, "dspCellPhone");
                string certificate = ReadContactText(contactsDoc, "Certificate");
                string children = ReadContactText(contactsDoc, "Children");
                string city = ReadContactText(contactsDoc, "City");
                string comment = ReadContactText(contactsDoc, "Comment");
                string companyName = ReadContactText(contactsDoc, "CompanyName");
                string country = ReadContactText(contactsDoc, "Country");
                string custom1 = ReadContactText(contactsDoc, "Custom1");
                string custom2 = ReadContactText(contactsDoc, "Custom2");
                string custom3 = ReadContactText(contactsDoc, "Custom3");
                string dda1 = ReadContactText(contactsDoc, "DDA1");
                string dda2 = ReadContactText(contactsDoc, "DDA2");
                string dda3 = ReadContactText(contactsDoc, "DDA3");
                string dda4 = ReadContactText(contactsDoc, "DDA4");
                string defaultELabelList = ReadContactText(contactsDoc, "DefaultELabelList");
                string department = ReadContactText(contactsDoc, "Department");
                string documentAccess = ReadContactText(contactsDoc, "DocumentAccess");
                string dspAltName = ReadContactText(contactsDoc, "dspAltName");
                string dspAnniversary = ReadContactText(contactsDoc, "dspAnniversary");
                string dspAssistant = ReadContactText(contactsDoc, "dspAssistant");
                string dspBirthday = ReadContactText(contactsDoc, "dspBirthday");
                string dspBlogsite = ReadContactText(contactsDoc, "dspBlogsite");
                string dspCategories = ReadContactText(contactsDoc, "dspCategories");
                string dspCertificate = ReadContactText(contactsDoc, "dspCertificate");
                string dspChildren = ReadContactText(contactsDoc, "dspChildren");
                string dspCompany = ReadContactText(contactsDoc, "dspCompany");
                string dspCustom1 = ReadContactText(contactsDoc, "dspCustom1");
                string dspCustom2 = ReadContactText(contactsDoc, "dspCustom2");
                string dspCustom3 = ReadContactText(contactsDoc, "dspCustom3");
                string dspDefaultPhone10 = ReadContactText(contactsDoc, "dspDefaultPhone10");
                string dspDefaultPhone2 = ReadContactText(contactsDoc, "dspDefaultPhone2");
                string dspDefaultPhone3 = ReadContactText(contactsDoc, "dspDefaultPhone3");
                string dspDefaultPhone4 = ReadContactText(contactsDoc, "dspDefaultPhone4");
                string dspDefaultPhone5 = ReadContactText(contactsDoc, "dspDefaultPhone5");
                string dspDefaultPhone6 = ReadContactText(contactsDoc, "dspDefaultPhone6");
                string dspDefaultPhone7 = ReadContactText(contactsDoc, "dspDefaultPhone7");
                string dspDefaultPhone8 = ReadContactText(contactsDoc, "dspDefaultPhone8");
                string dspDefaultPhone9 = ReadContactText(contactsDoc, "dspDefaultPhone9");
                string dspDepartment = ReadContactText(contactsDoc, "dspDepartment");
                string dspEmail1 = ReadContactText(contactsDoc, "dspEmail1");
                string dspEmail2 = ReadContactText(contactsDoc, "dspEmail2");
                string dspEmail3 = ReadContactText(contactsDoc, "dspEmail3");
                string dspEmail4 = ReadContactText(contactsDoc, "dspEmail4");
                string dspEmail5 = ReadContactText(contactsDoc, "dspEmail5");
                string dspFullName = ReadContactText(contactsDoc, "dspFullName");
                string dspFullNameAdv = ReadContactText(contactsDoc, "dspFullNameAdv");
                string displayJobTitle = ReadContactText(contactsDoc, "DisplyJobTitle");
                string dspLocation = ReadContactText(contactsDoc, "dspLocation");
                string dspMailDomain = ReadContactText(contactsDoc, "dspMailDomain");
                string dspManager = ReadContactText(contactsDoc, "dspManager");
                string dspNameDisplayPref = ReadContactText(contactsDoc, "dspNameDisplayPref");
                string dspOfficePhone = ReadContactText(contactsDoc, "dspOfficePhone");
                string dspPublicKey = ReadContactText(contactsDoc, "dspPublicKey");
                string dspSametimeLogin = ReadContactText(contactsDoc, "dspSametimeLogin");
                string dspShortName = ReadContactText(contactsDoc, "dspShortName");
                string dspSpouse = ReadContactText(contactsDoc, "dspSpouse");
                string dspUserCert = ReadContactText(contactsDoc, "dspUserCert");
                string dspWebSite = ReadContactText(contactsDoc, "dspWebSite");
                string dspX509 = ReadContactText(contactsDoc, "dspX509");
                string dspPager = ReadContactText(contactsDoc, "dspPager");
                string eLabel1 = ReadContactText(contactsDoc, "ELabel1");
                string eLabel2 = ReadContactText(contactsDoc, "ELabel2");
                string eLabel3 = ReadContactText(contactsDoc, "ELabel3");
                string eLabel4 = ReadContactText(contactsDoc, "ELabel4");
                string eLabel5 = ReadContactText(contactsDoc, "Elabel5");
                string email1 = ReadContactText(contactsDoc, "email_1");
                string email5 = ReadContactText(contactsDoc, "email_5");

                //The demo edition marks the migrated names
                string firstName;
                // In the demo edition, first and full names get a fixed bracketed prefix so
                // migrated entries can be told apart.
                if (MainForm.m_bIsDemoVersion)
                {
                    // The raw first value is concatenated directly instead of going through
                    // ReadContactText. A non-string value is therefore added by its text form, and
                    // a null value leaves only the prefix.
                    firstName = "[QUARENOR]" + ((object[])contactsDoc.GetItemValue("FirstName"))[0];
                    // m_FirstName is set in both branches, so it always reflects the current
                    // contact.
                    m_FirstName = firstName;
                }
                else
                {
                    firstName = ReadContactText(contactsDoc, "FirstName");
                    m_FirstName = firstName;
                }
                string lastName = ReadContactText(contactsDoc, "LastName");
                string form = ReadContactText(contactsDoc, "Form");
                if (MainForm.m_bIsDemoVersion)
                {
                    // FullName is a class member, not a local. It is later copied to m_FullName
                    // and also goes into the row, so both branches must set it.
                    FullName = "[QUARENOR]" + ((object[])contactsDoc.GetItemValue("FullName"))[0];
                }
                else
                {
                    FullName = ReadContactText(contactsDoc, "FullName");
                }
                string fullNameInput = ReadContactText(contactsDoc, "FullNameInput");
                string homeAddress = ReadContactText(contactsDoc, "HomeAddress");
                string homeFaxPhoneNumber = ReadContactText(contactsDoc, "HomeFaxPhoneNumber");
                string internetAddress = ReadContactText(contactsDoc, "InternetAddress");
                string internetAddress1 = ReadContactText(contactsDoc, "InternetAddress1");
                string jobTitle = ReadContactText(contactsDoc, "JobTitle");
                string location = ReadContactText(contactsDoc, "Location");
                string logo = ReadContactText(contactsDoc, "Logo");
                string mailAddress = ReadContactText(contactsDoc, "MailAddress");
                string miscPhone1 = ReadContactText(contactsDoc, "miscPhone1");
                string miscPhone2 = ReadContactText(contactsDoc, "miscPhone2");
                string miscPhone3 = ReadContactText(contactsDoc, "miscPhone3");
                string mailDomain = ReadContactText(contactsDoc, "MailDomain");
                string mailSystem = ReadContactText(contactsDoc, "MailSystem");
                string manager = ReadContactText(contactsDoc, "Manager");
                string middleInitial = ReadContactText(contactsDoc, "MiddleInitial");
                string msEmail1 = ReadContactText(contactsDoc, "MS_email_1");
                string msEmail5 = ReadContactText(contactsDoc, "MS_email_5");
                string msMiscPhone1 = ReadContactText(contactsDoc, "MS_miscphone1");
                string msMiscPhone2 = ReadContactText(contactsDoc, "MS_miscphone2");
                string msMiscPhone3 = ReadContactText(contactsDoc, "MS_miscphone3");
                string nameDisplayPref = ReadContactText(contactsDoc, "NameDisplayPref");
                string nameHelperInput = ReadContactText(contactsDoc, "NameHelperInput");
                string organization = ReadContactText(contactsDoc, "O");
                string officeCity = ReadContactText(contactsDoc, "OfficeCity");
                string officeCountry = ReadContactText(contactsDoc, "OfficeCountry");
                string officeFaxPhoneNumber = ReadContactText(contactsDoc, "OfficeFAXPhoneNumber");
                string dspFax = ReadContactText(contactsDoc, "dspFax");
                string officePhoneNumber = ReadContactText(contactsDoc, "OfficePhoneNumber");
                string dspPhone = ReadContactText(contactsDoc, "dspPhone");
                // The default is "" so the column is filled even when OfficePhoneNumber has a
                // single value.
                string officePhoneNumber2 = "";
                object[] officePhoneValues = (object[])contactsDoc.GetItemValue("OfficePhoneNumber");
                // The second value of OfficePhoneNumber becomes its own column. For example,
                // ["111", "222"] gives "111" (through ReadContactText) and "222" here.
                if (officePhoneValues.Length > 1)
                {
                    officePhoneNumber2 = officePhoneValues[1] as string;
                }
                string officeState = ReadContactText(contactsDoc, "OfficeState");
                string officeStreetAddress = ReadContactText(contactsDoc, "OfficeStreetAddress");
                string officeZip = ReadContactText(contactsDoc, "OfficeZip");
                string otherCity = ReadContactText(contactsDoc, "OtherCity");
                string otherCountry = ReadContactText(contactsDoc, "OtherCountry");
                string otherState = ReadContactText(contactsDoc, "OtherState");
                string otherStreetAddress = ReadContactText(contactsDoc, "OtherStreetAddress");
                string otherZip = ReadContactText(contactsDoc, "OtherZip");
                string ou1 = ReadContactText(contactsDoc, "OU1");
                string ou2 = ReadContactText(contactsDoc, "OU2");
                string ou3 = ReadContactText(contactsDoc, "OU3");
                string ou4 = ReadContactText(contactsDoc, "OU4");
                string persPager = ReadContactText(contactsDoc, "PersPager");
                string phone1 = ReadContactText(contactsDoc, "phone_1");
                string phone2 = ReadContactText(contactsDoc, "phone_2");
                string phone3 = ReadContactText(contactsDoc, "phone_3");
                string phone4 = ReadContactText(contactsDoc, "phone_4");
                string phone5 = ReadContactText(contactsDoc, "phone_5");
                string phone6 = ReadContactText(contactsDoc, "phone_6a");
                string phone7 = ReadContactText(contactsDoc, "phone_7");
                string phone8 = ReadContactText(contactsDoc, "phone_8");
                string phone9 = ReadContactText(contactsDoc, "phone_9");
                string phone10 = ReadContactText(contactsDoc, "phone_10");
                string phoneNumber = ReadContactText(contactsDoc, "PhoneNumber");
                // Works like officePhoneNumber2: it takes PhoneNumber's second value when there is
                // one and otherwise keeps "".
                string phoneNumber2 = "";
                object[] phoneValues = (object[])contactsDoc.GetItemValue("PhoneNumber");
                if (phoneValues.Length > 1)
                {
                    phoneNumber2 = phoneValues[1] as string;
                }
                string phoneNumber10 = ReadContactText(contactsDoc, "PhoneNumber_10");
                string phoneNumber6 = ReadContactText(contactsDoc, "PhoneNumber_6");
                string phoneNumber8 = ReadContactText(contactsDoc, "PhoneNumber_8");
                string phoneNumber9 = ReadContactText(contactsDoc, "PhoneNumber_9");
                string photo = ReadContactText(contactsDoc, "Photo");
                string photoUrl = ReadContactText(contactsDoc, "PhotoURL");
                string primaryAddress = ReadContactText(contactsDoc, "primaryAddress");
                string primaryPhoneNumber = ReadContactText(contactsDoc, "primaryPhoneNumber");
                string primaryPick = ReadContactText(contactsDoc, "PrimaryPick");
                string prmd = ReadContactText(contactsDoc, "PRMD");
                string publicKey = ReadContactText(contactsDoc, "PublicKey");
                string sametimeLogin = ReadContactText(contactsDoc, "SametimeLogin");
                string savedUpdate = ReadContactText(contactsDoc, "SavedUpdate");
                string setField = ReadContactText(contactsDoc, "setField");
                string shimmerFields = ReadContactText(contactsDoc, "ShimmerFields");
                string shortName = ReadContactText(contactsDoc, "ShortName");
                string spouse = ReadContactText(contactsDoc, "Spouse");
                string state = ReadContactText(contactsDoc, "State");
                string streetAddress = ReadContactText(contactsDoc, "StreetAddress");
                string suffix = ReadContactText(contactsDoc, "Suffix");
                string title = ReadContactText(contactsDoc, "Title");
                string type = ReadContactText(contactsDoc, "Type");
                string unmappedData = ReadContactText(contactsDoc, "UnmappedData");
                string userCertificateDisplay = ReadContactText(contactsDoc, "userCertificateDisplay");
                string website = ReadContactText(contactsDoc, "Website");
                string x121 = ReadContactText(contactsDoc, "X121");
                string x509Issuers = ReadContactText(contactsDoc, "X509Issuers");
                string zip = ReadContactText(contactsDoc, "Zip");

                //Attachments are returned as a ';' separated list, the first one is the contact picture
                string attachments = getAttachment(contactsDoc, null, m_strAttachmentPath);
                string firstAttachment = string.Empty;
                // Both null and "" leave firstAttachment as string.Empty.
                if (attachments != "" && attachments != null)
                {
                    // For example, "pic.jpg;doc.pdf" splits into two parts, and "pic.jpg" becomes
                    // the picture column.
                    string[] attachmentParts = attachments.Split(new char[] { ';' });
                    if (attachmentParts.Length > 0)
                    {
                        firstAttachment = attachmentParts[0];
                    }
                }
                string miscLabel1 = ReadContactText(contactsDoc, "MiscLabel1");
                string miscLabel2 = ReadContactText(contactsDoc, "MiscLabel2");
                string miscLabel3 = ReadContactText(contactsDoc, "MiscLabel3");
                string sortName = ReadContactText(contactsDoc, "AltFullNameSort");

                // These members hold values from the most recently processed contact, so other
                // methods of the class can read them after this call. Each call overwrites them.
                m_OfficeState = officeState;
                m_LastName = lastName;
                m_FullName = FullName;
                m_HomeAddress = homeAddress;
                m_OfficeCity = officeCity;
                m_OfficeCountry = officeCountry;
                m_OfficeZip = officeZip;
                m_OfficeStreetAddress = officeStreetAddress;
                m_MailAddress1 = mailAddress;
                m_MailAddress2 = miscPhone1;
                m_MailAddress3 = miscPhone2;
                m_OfficePhone = cellPhoneNumber;
                m_HomePhone = persPager;

                // The shared-contacts flag on FilterUsrCntrl selects the path. When it is set, no
                // table row is built.
                if (!FilterUsrCntrl.m_SharedCheck)
                {
                    // The values are positional, so their order and count must match
                    // ContactTable's columns exactly. A new or moved field has to be placed at the
                    // matching column index. The leading 0 and "Contact", and the "False" after
                    // phone10, are fixed values written for every contact.
                    ContactTable.Rows.Add(new object[]
                    {
                        0, "Contact", admd, altFullName, altFullNameLanguage, altFullNameLanguageDisplay, altFullNameSort,
                        anniversary, areaCodeFromLoc, assistant, birthday, blogsite, briefcase, businessAddress, countryCode,
                        categories, cellPhoneNumber, certificate, children, city, comment, companyName, country,
                        custom1, custom2, custom3, dda1, dda2, dda3, dda4, defaultELabelList, department, documentAccess,
                        dspAltName, dspAnniversary, dspAssistant, dspBirthday, dspBlogsite, dspCategories, dspCertificate,
                        dspChildren, dspCompany, dspCustom1, dspCustom2, dspCustom3, dspDefaultPhone10, dspDefaultPhone2,
                        dspDefaultPhone3, dspDefaultPhone4, dspDefaultPhone5, dspDefaultPhone6, dspDefaultPhone7,
                        dspDefaultPhone8, dspDefaultPhone9, dspDepartment, dspEmail1, dspEmail2, dspEmail3, dspEmail4,
                        dspEmail5, dspFullName, dspFullNameAdv, displayJobTitle, dspLocation, dspMailDomain, dspManager,
                        dspNameDisplayPref, dspOfficePhone, dspPublicKey, dspSametimeLogin, dspShortName, dspSpouse,
                        dspUserCert, dspWebSite, dspX509, eLabel1, eLabel2, eLabel3, eLabel4, eLabel5, email1, email5,
                        firstName, form, FullName, fullNameInput, homeAddress, homeFaxPhoneNumber, internetAddress,
                        internetAddress1, jobTitle, lastName, location, logo, mailAddress, mailDomain, mailSystem, manager,
                        middleInitial, miscPhone1, miscPhone2, miscPhone3, msEmail1, msEmail5, msMiscPhone1, msMiscPhone2,
                        msMiscPhone3, nameDisplayPref, nameHelperInput, organization, officeCity, officeCountry,
                        officeFaxPhoneNumber, officePhoneNumber, officeState, officeStreetAddress, officeZip, otherCity,
                        otherCountry, otherState, otherStreetAddress, otherZip, ou1, ou2, ou3, ou4, persPager, phoneNumber,
                        phoneNumber10, phoneNumber6, phoneNumber8, phoneNumber9, photo, photoUrl, primaryAddress,
                        primaryPhoneNumber, primaryPick, prmd, publicKey, sametimeLogin, savedUpdate, setField,
                        shimmerFields, shortName, spouse, state, streetAddress, suffix, title, type, unmappedData,
                        userCertificateDisplay, website, x121, x509Issuers, zip, phone1, phone2, phone3, phone4, phone5,
                        phone6, phone7, phone8, phone9, phone10, "False", officePhoneNumber2, phoneNumber2, dspPager,
                        firstAttachment, dspFax, dspPhone, dspCellPhone, miscLabel1, miscLabel2, miscLabel3, attachments,
                        sortName
                    });

                    // The row just added is the last one, so it is read back by index Count - 1.
                    DataRow contactRow = ContactTable.Rows[ContactTable.Rows.Count - 1];
                    if (contactRow != null)
                    {
                        // The row is uploaded at once using the stored user name, password and
                        // contact service object. An exception here skips the count, the removal
                        // and the status update, leaving the row in the table.
                        createContactItem(contactRow, UserName, UserPassword, obj_ContactService);
                        // ContactCnt counts only contacts that reached this point, that is, ones
                        // whose createContactItem call returned.
                        ContactCnt++;
                        // Removing the row after each upload keeps ContactTable near empty, so the
                        // next call's Count - 1 again points at that call's own row.
                        ContactTable.Rows.Remove(contactRow);
                        // DoEvents lets the UI process pending messages between contacts so the
                        // form stays responsive during long migrations.
                        Application.DoEvents();
                        // The status update is marshalled through m_objStatusReport.Invoke and
                        // runs updateContactsStatus with the running count and NSF path on the
                        // control's thread.
                        m_objStatusReport.Invoke(new NsfToEml.UpdateContactDelegate(updateContactsStatus), new object[] { ContactCnt.ToString(), m_strNsfPath });
                        Application.DoEvents();
                    }
                }
                else
                {
                    // In shared mode the name is appended, so the list grows by one entry for each
                    // processed contact, and MigrateSharedContacts is called after every append.
                    m_arrSharedContactNames.Add(m_FullName);
                    MigrateSharedContacts();
                }
            }
            catch (Exception ex)
            {
                // The NSF name, message and stack trace are logged and the exception is not
                // rethrown, so the caller cannot tell that this contact failed.
                m_objLogFile.Error("-------------" + m_strNSFName + "---------------");
                m_objLogFile.Error("NsfToEml class -> addContactTableData() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
            finally
            {
                if (contactsDoc != null)
                {
                    // The COM reference to the Notes document is released whether the method
                    // succeeded or threw, freeing the document's resources.
                    Marshal.ReleaseComObject(contactsDoc);
                }
                // Only the local parameter is cleared; the caller's reference still points to the
                // released COM object.
                contactsDoc = null;
            }
        }
    }
}
