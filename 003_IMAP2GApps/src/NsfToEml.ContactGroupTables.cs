/*
 * Builds in-memory DataTable schemas for contacts and Notes groups, then walks the "Groups" view
 * of a Notes database and flattens each group document's items into one row of values. Depending
 * on FilterUsrCntrl.m_SharedCheck, each group either goes through Google contact group migration
 * one row at a time (add, migrate, remove), or has its member list split so each member is handed
 * to shared-contact migration. Work is passed through class fields such as GroupTable, _GroupView,
 * _GroupDoc, GoogleContacts, m_GroupName and m_GroupMember. CreateGroupTable must run before any
 * group row is added, because rows are filled by position. Every method logs its errors and does
 * not rethrow them.
 */
#region Using Directive
using System;
using System.Collections.Generic;
using Google.Contacts;

using System.Collections ;
using System.Windows.Forms ;

using System.Data ;
using System.Data.SqlClient;

using log4net;

using Google.GData.Client;
using Google.GData.Extensions;
using Google.GData.Contacts;
using Domino;
using Google.GData.Calendar;
using Redemption;

#endregion

namespace LotusToCloud
    {
    #region NsfToEml class overview

    /// Summary description for NsfToEml
    /// This class is main class which takes nsf as input and
    /// coverts extracted contacts in respective google accouts.
    ///
    #endregion

    partial class NsfToEml
    {
        #region createContactTable()

        /// Function creates Data table with fixed column of contact fields with extracted data
        /// of all contacts from NSF view. “ContactTable” is the global variable for
        /// “DataTable” object.
        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void createContactTable()
        {
            // DataColumnCollection.Add throws DuplicateNameException when a column name already
            // exists, so a second call on the same ContactTable stops at the first column; the
            // catch below logs it and leaves the existing columns in place.
            try
            {
                // Parent_Id is the only Int32 column, and Anniversary and Birthday are the only
                // DateTime columns; all other columns are String. Any row filled with
                // Rows.Add(params object[]) must give its values in exactly this column order.
                ContactTable.Columns.Add("Parent_Id", typeof(Int32));
                ContactTable.Columns.Add("Folder_Name", typeof(String));
                ContactTable.Columns.Add("ADMD", typeof(String));
                ContactTable.Columns.Add("AltFullName", typeof(String));
                ContactTable.Columns.Add("AltFullNameLanguage", typeof(String));
                ContactTable.Columns.Add("AltFullNameLanguageDisplay_1", typeof(String));
                ContactTable.Columns.Add("AltFullNameSort", typeof(String));
                // A DateTime column accepts DBNull, but a value that cannot be converted to
                // DateTime makes the row add throw, so the dates must be parsed before they are
                // stored.
                ContactTable.Columns.Add("Anniversary", typeof(DateTime));
                ContactTable.Columns.Add("AreaCodeFromLoc", typeof(String));
                ContactTable.Columns.Add("Assistant", typeof(String));
                ContactTable.Columns.Add("Birthday", typeof(DateTime));
                ContactTable.Columns.Add("Blogsite", typeof(String));
                ContactTable.Columns.Add("Briefcase", typeof(String));
                ContactTable.Columns.Add("BusinessAddress", typeof(String));
                ContactTable.Columns.Add("C", typeof(String));
                ContactTable.Columns.Add("Categories", typeof(String));
                ContactTable.Columns.Add("CellPhoneNumber", typeof(String));
                ContactTable.Columns.Add("Certificate", typeof(String));
                ContactTable.Columns.Add("Children", typeof(String));
                ContactTable.Columns.Add("City", typeof(String));
                ContactTable.Columns.Add("Comment", typeof(String));
                ContactTable.Columns.Add("CompanyName", typeof(String));
                ContactTable.Columns.Add("Country", typeof(String));
                ContactTable.Columns.Add("Custom1", typeof(String));
                ContactTable.Columns.Add("Custom2", typeof(String));
                ContactTable.Columns.Add("Custom3", typeof(String));
                ContactTable.Columns.Add("DDA1", typeof(String));
                ContactTable.Columns.Add("DDA2", typeof(String));
                ContactTable.Columns.Add("DDA3", typeof(String));
                ContactTable.Columns.Add("DDA4", typeof(String));
                ContactTable.Columns.Add("DefaultELabelList", typeof(String));
                ContactTable.Columns.Add("Department", typeof(String));
                ContactTable.Columns.Add("DocumentAccess", typeof(String));
                ContactTable.Columns.Add("dspAltName", typeof(String));
                ContactTable.Columns.Add("dspAnniversary", typeof(String));
                ContactTable.Columns.Add("dspAssistant", typeof(String));
                ContactTable.Columns.Add("dspBirthday", typeof(String));
                ContactTable.Columns.Add("dspBlogsite", typeof(String));
                ContactTable.Columns.Add("dspCategories", typeof(String));
                ContactTable.Columns.Add("dspCertificate", typeof(String));
                ContactTable.Columns.Add("dspChildren", typeof(String));
                ContactTable.Columns.Add("dspCompany", typeof(String));
                ContactTable.Columns.Add("dspCustom1", typeof(String));
                ContactTable.Columns.Add("dspCustom2", typeof(String));
                ContactTable.Columns.Add("dspCustom3", typeof(String));
                ContactTable.Columns.Add("dspDefaultPhone10", typeof(String));
                ContactTable.Columns.Add("dspDefaultPhone2", typeof(String));
                ContactTable.Columns.Add("dspDefaultPhone3", typeof(String));
                ContactTable.Columns.Add("dspDefaultPhone4", typeof(String));
                ContactTable.Columns.Add("dspDefaultPhone5", typeof(String));
                ContactTable.Columns.Add("dspDefaultPhone6", typeof(String));
                ContactTable.Columns.Add("dspDefaultPhone7", typeof(String));
                ContactTable.Columns.Add("dspDefaultPhone8", typeof(String));
                ContactTable.Columns.Add("dspDefaultPhone9", typeof(String));
                ContactTable.Columns.Add("dspDepartment", typeof(String));
                ContactTable.Columns.Add("dspEmail1", typeof(String));
                ContactTable.Columns.Add("dspEmail2", typeof(String));
                ContactTable.Columns.Add("dspEmail3", typeof(String));
                ContactTable.Columns.Add("dspEmail4", typeof(String));
                ContactTable.Columns.Add("dspEmail5", typeof(String));
                ContactTable.Columns.Add("dspFullName", typeof(String));
                ContactTable.Columns.Add("dspFullNameAdv", typeof(String));
                ContactTable.Columns.Add("DisplyJobTitle", typeof(String));
                ContactTable.Columns.Add("dspLocation", typeof(String));
                ContactTable.Columns.Add("dspMailDomain", typeof(String));
                ContactTable.Columns.Add("dspManager", typeof(String));
                ContactTable.Columns.Add("dspNameDisplayPref", typeof(String));
                ContactTable.Columns.Add("dspOfficePhone", typeof(String));
                ContactTable.Columns.Add("dspPublicKey", typeof(String));
                ContactTable.Columns.Add("dspSametimeLogin", typeof(String));
                ContactTable.Columns.Add("dspShortName", typeof(String));
                ContactTable.Columns.Add("dspSpouse", typeof(String));
                ContactTable.Columns.Add("dspUserCert", typeof(String));
                ContactTable.Columns.Add("dspWebSite", typeof(String));
                ContactTable.Columns.Add("dspX509", typeof(String));
                ContactTable.Columns.Add("ELabel1", typeof(String));
                ContactTable.Columns.Add("ELabel2", typeof(String));
                ContactTable.Columns.Add("ELabel3", typeof(String));
                ContactTable.Columns.Add("ELabel4", typeof(String));
                ContactTable.Columns.Add("Elabel5", typeof(String));
                ContactTable.Columns.Add("email_1", typeof(String));
                ContactTable.Columns.Add("email_5", typeof(String));
                ContactTable.Columns.Add("FirstName", typeof(String));
                ContactTable.Columns.Add("Form", typeof(String));
                ContactTable.Columns.Add("FullName", typeof(String));
                ContactTable.Columns.Add("FullNameInput", typeof(String));
                ContactTable.Columns.Add("HomeAddress", typeof(String));
                ContactTable.Columns.Add("HomeFaxPhoneNumber", typeof(String));
                ContactTable.Columns.Add("InternetAddress", typeof(String));
                ContactTable.Columns.Add("InternetAddress1", typeof(String));
                ContactTable.Columns.Add("JobTitle", typeof(String));
                ContactTable.Columns.Add("LastName", typeof(String));
                ContactTable.Columns.Add("Location", typeof(String));
                ContactTable.Columns.Add("Logo", typeof(String));
                ContactTable.Columns.Add("MailAddress", typeof(String));
                ContactTable.Columns.Add("MailDomain", typeof(String));
                ContactTable.Columns.Add("MailSystem", typeof(String));
                ContactTable.Columns.Add("Manager", typeof(String));
                ContactTable.Columns.Add("MiddleInitial", typeof(String));
                ContactTable.Columns.Add("miscPhone1", typeof(String));
                ContactTable.Columns.Add("miscPhone2", typeof(String));
                ContactTable.Columns.Add("miscPhone3", typeof(String));
                ContactTable.Columns.Add("MS_email_1", typeof(String));
                ContactTable.Columns.Add("MS_email_5", typeof(String));
                ContactTable.Columns.Add("MS_miscphone1", typeof(String));
                ContactTable.Columns.Add("MS_miscphone2", typeof(String));
                ContactTable.Columns.Add("MS_miscphone3", typeof(String));
                ContactTable.Columns.Add("NameDisplayPref", typeof(String));
                ContactTable.Columns.Add("NameHelperInput", typeof(String));
                ContactTable.Columns.Add("O", typeof(String));
                ContactTable.Columns.Add("OfficeCity", typeof(String));
                ContactTable.Columns.Add("OfficeCountry", typeof(String));
                ContactTable.Columns.Add("OfficeFAXPhoneNumber", typeof(String));
                ContactTable.Columns.Add("OfficePhoneNumber", typeof(String));
                ContactTable.Columns.Add("OfficeState", typeof(String));
                ContactTable.Columns.Add("OfficeStreetAddress", typeof(String));
                ContactTable.Columns.Add("OfficeZip", typeof(String));
                ContactTable.Columns.Add("OtherCity", typeof(String));
                ContactTable.Columns.Add("OtherCountry", typeof(String));
                ContactTable.Columns.Add("OtherState", typeof(String));
                ContactTable.Columns.Add("OtherStreetAddress", typeof(String));
                ContactTable.Columns.Add("OtherZip", typeof(String));
                ContactTable.Columns.Add("OU1", typeof(String));
                ContactTable.Columns.Add("OU2", typeof(String));
                ContactTable.Columns.Add("OU3", typeof(String));
                ContactTable.Columns.Add("OU4", typeof(String));
                ContactTable.Columns.Add("PersPager", typeof(String));
                ContactTable.Columns.Add("PhoneNumber", typeof(String));
                ContactTable.Columns.Add("PhoneNumber_10", typeof(String));
                ContactTable.Columns.Add("PhoneNumber_6", typeof(String));
                ContactTable.Columns.Add("PhoneNumber_8", typeof(String));
                ContactTable.Columns.Add("PhoneNumber_9", typeof(String));
                ContactTable.Columns.Add("Photo", typeof(String));
                ContactTable.Columns.Add("PhotoURL", typeof(String));
                ContactTable.Columns.Add("primaryAddress", typeof(String));
                ContactTable.Columns.Add("primaryPhoneNumber", typeof(String));
                ContactTable.Columns.Add("PrimaryPick", typeof(String));
                ContactTable.Columns.Add("PRMD", typeof(String));
                ContactTable.Columns.Add("PublicKey", typeof(String));
                ContactTable.Columns.Add("SametimeLogin", typeof(String));
                ContactTable.Columns.Add("SavedUpdate", typeof(String));
                ContactTable.Columns.Add("setField", typeof(String));
                ContactTable.Columns.Add("ShimmerFields", typeof(String));
                ContactTable.Columns.Add("ShortName", typeof(String));
                ContactTable.Columns.Add("Spouse", typeof(String));
                ContactTable.Columns.Add("State", typeof(String));
                ContactTable.Columns.Add("StreetAddress", typeof(String));
                ContactTable.Columns.Add("Suffix", typeof(String));
                ContactTable.Columns.Add("Title", typeof(String));
                ContactTable.Columns.Add("Type", typeof(String));
                ContactTable.Columns.Add("UnmappedData", typeof(String));
                ContactTable.Columns.Add("userCertificateDisplay", typeof(String));
                ContactTable.Columns.Add("Website", typeof(String));
                ContactTable.Columns.Add("X121", typeof(String));
                ContactTable.Columns.Add("X509Issuers", typeof(String));
                ContactTable.Columns.Add("Zip", typeof(String));
                ContactTable.Columns.Add("phone_1", typeof(String));
                ContactTable.Columns.Add("phone_2", typeof(String));
                ContactTable.Columns.Add("phone_3", typeof(String));
                ContactTable.Columns.Add("phone_4", typeof(String));
                ContactTable.Columns.Add("phone_5", typeof(String));
                ContactTable.Columns.Add("phone_6a", typeof(String));
                ContactTable.Columns.Add("phone_7", typeof(String));
                ContactTable.Columns.Add("phone_8", typeof(String));
                ContactTable.Columns.Add("phone_9", typeof(String));
                ContactTable.Columns.Add("phone_10", typeof(String));

                // These columns come after the main alphabetical list, so positional row values
                // for them must come after the phone_10 value.
                ContactTable.Columns.Add("Empty", typeof(String));
                ContactTable.Columns.Add("OfficePhoneNumber2", typeof(String));
                ContactTable.Columns.Add("HomePhoneNumber2", typeof(String));
                ContactTable.Columns.Add("dspPager", typeof(String));
                ContactTable.Columns.Add("ContactImage", typeof(String));
                ContactTable.Columns.Add("dspFax", typeof(String));
                ContactTable.Columns.Add("dspPhone", typeof(String));
                ContactTable.Columns.Add("dspCellPhone", typeof(String));
                //For User Defined Labelled Fields
                ContactTable.Columns.Add("MiscLabel1", typeof(String));
                ContactTable.Columns.Add("MiscLabel2", typeof(String));
                ContactTable.Columns.Add("MiscLabel3", typeof(String));
                ContactTable.Columns.Add("AttachmentString", typeof(String));
                ContactTable.Columns.Add("PhoneticName", typeof(String));
            }

            catch (Exception ex)
            {
                // The message and the stack trace are logged on separate lines and the exception
                // is swallowed, so the caller carries on with whatever columns were added before
                // the failure.
                m_objLogFile.Error("NsfToEML class -> createContactTable() : " +
                ex.Message);
                m_objLogFile.Error("NsfToEML class -> createContactTable() :  On " + ex.StackTrace);

            }
        }
        #region getGroupTable()

        /// Function fetches all the groups and its members and creates Data table.
        /// “GroupTable” is the global variable for “DataTable” object.

        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void getGroupTable(NotesSession p_objNotesSession, NotesDatabase p_objDatabase)
        {
            // One try covers the whole walk, so an exception on any document ends the loop for
            // every remaining group, and the _GroupDoc and _GroupView cleanup below is skipped.
            try
            {
                //Create Group Table for retrievel of Data.
                //Group field values of NSF view.
                CreateGroupTable();
                ///Get the view "Groups"
                _GroupView = p_objDatabase.GetView("Groups");
                // NotesDatabase.GetView returns null when no view has that name; the database is
                // then skipped without error and nothing is migrated.
                if (_GroupView != null)
                {
                    //Get the first Document
                    _GroupDoc = _GroupView.GetFirstDocument();

                    if (_GroupDoc != null)
                    {
                        // Documents are read in view order, and the loop ends when GetNextDocument
                        // returns null after the last one.
                        while (_GroupDoc != null)
                        {
                            ///Processing of Notes Document. Variable names are same as Notes view names.
                            string AvailableForDirSync = ((Object[])_GroupDoc.GetItemValue("AvailableForDirSync"))[0] as String;
                            string FirstCategory;
                            string Categories = null;
                            string Category;

                            // A multi-valued Categories item is joined into one comma-separated
                            // string. For example, ["Sales", "", "Travel"] builds "Sales,Travel,"
                            // and then becomes "Sales,Travel".
                            if (((Object[])_GroupDoc.GetItemValue("Categories")).Length > 0)
                            {
                                FirstCategory = ((Object[])_GroupDoc.GetItemValue("Categories"))[0] as String;
                                // If the first element is not a string, the item is not treated as
                                // a list: Categories is set from that element "as String", which
                                // makes it null.
                                if (FirstCategory != null)
                                {
                                    for (int index = 0; index < ((Object[])_GroupDoc.GetItemValue("Categories")).Length; index++)
                                    {
                                        Category = ((Object[])_GroupDoc.GetItemValue("Categories"))[index] as String;
                                        // Null and empty entries are skipped so the joined text
                                        // never holds doubled commas.
                                        if (Category != null && Category != "")
                                        {
                                            Categories = Categories + Category + ",";
                                        }
                                    }
                                    if (Categories != null && Categories != "")
                                    {
                                        // Removes the trailing comma left by the last appended
                                        // category.
                                        Categories = Categories.Remove(Categories.Length - 1);
                                    }
                                    else
                                        Categories = "";
                                }
                                else
                                {
                                    Categories = ((Object[])_GroupDoc.GetItemValue("Categories"))[0] as String;
                                }
                            }
                            else
                            {
                                Categories = "";
                            }
                            string Comment = ((Object[])_GroupDoc.GetItemValue("Comment"))[0] as String;
                            string DisplayName = ((Object[])_GroupDoc.GetItemValue("DisplayName"))[0] as String;
                            string DocumentAccess = ((Object[])_GroupDoc.GetItemValue("Comment"))[0] as String;
                            string dspAdmin = ((Object[])_GroupDoc.GetItemValue("DisplayName"))[0] as String;
                            string dspCategory = ((Object[])_GroupDoc.GetItemValue("dspCategory"))[0] as String;
                            string dspDesc = ((Object[])_GroupDoc.GetItemValue("dspDesc"))[0] as String;


                            string dspMembers = ((Object[])_GroupDoc.GetItemValue("dspMembers"))[0] as String;

                            string dspOwners = ((Object[])_GroupDoc.GetItemValue("dspOwners"))[0] as String;

                            string dspSync = ((Object[])_GroupDoc.GetItemValue("dspSync"))[0] as String;

                            string Form = ((Object[])_GroupDoc.GetItemValue("Form"))[0] as String;

                            string GroupTitle = ((Object[])_GroupDoc.GetItemValue("GroupTitle"))[0] as String;

                            string GroupType = ((Object[])_GroupDoc.GetItemValue("GroupType"))[0] as String;

                            string ISNEWDOC = ((Object[])_GroupDoc.GetItemValue("ISNEWDOC"))[0] as String;




                            string ListDescription = ((Object[])_GroupDoc.GetItemValue("ListDescription"))[0] as String;

                            string ListName = ((Object[])_GroupDoc.GetItemValue("ListName"))[0] as String;

                            // The group's list name is stored in a field before migration, so it
                            // holds the current group for the rest of this iteration.
                            m_GroupName = ListName;

                            string ListAdmin = ((Object[])_GroupDoc.GetItemValue("ListAdmin"))[0] as String;                            
                            string Members;
                            string Member;
                            // The Members item is joined with semicolons, the same separator that
                            // MemberListForSharedGroup later splits on.
                            if (((Object[])_GroupDoc.GetItemValue("Members")).Length > 0)
                            {
                                Members = ((Object[])_GroupDoc.GetItemValue("Members"))[0] as String;
                                if (Members != null)
                                {
                                    // The first-element read served only as a null check; Members
                                    // is reset to null so that the join starts from nothing (null
                                    // plus a string gives just the string).
                                    Members = null;
                                    for (int index = 0; index < ((Object[])_GroupDoc.GetItemValue("Members")).Length; index++)
                                    {
                                        // In demo mode the literal prefix "[QUARENOR]" is put
                                        // before every member. Concatenating it with a null
                                        // element still yields the prefix, so in this mode no
                                        // entry is ever null or empty and every entry is kept.
                                        if (MainForm.m_bIsDemoVersion)
                                        {
                                            Member = "[QUARENOR]" + ((Object[])_GroupDoc.GetItemValue("Members"))[index];
                                        }
                                        else
                                        {
                                            Member = ((Object[])_GroupDoc.GetItemValue("Members"))[index] as String;
                                        }
                                        if (Member != null && Member != "")
                                        {
                                            Members = Members + Member + ";";
                                        }
                                    }
                                    if (Members != null && Members != "")
                                    {
                                        Members = Members.Remove(Members.Length - 1);
                                    }
                                    else
                                        Members = "";
                                }
                                else
                                {
                                    // A non-string first element leaves Members null here.
                                    Members = ((Object[])_GroupDoc.GetItemValue("Members"))[0] as String;
                                }

                            }
                            else
                            {
                                Members = "";
                            }
                            string MNOTE = ((Object[])_GroupDoc.GetItemValue("MNOTE"))[0] as String;
                            string SavedUpdate = ((Object[])_GroupDoc.GetItemValue("SavedUpdate"))[0] as String;
                            string Type = ((Object[])_GroupDoc.GetItemValue("Type"))[0] as String;

                            // The shared-contacts flag picks one of two paths: without it, the
                            // group itself is migrated as a Google contact group; with it, only
                            // its members are passed on for shared-contact migration.
                            if (!FilterUsrCntrl.m_SharedCheck)
                            {
                                // The values follow CreateGroupTable's column order by position: 0
                                // goes to Parent_Id, the two "Contacts" values go to Folder_Name
                                // and Folder_Path, and the trailing "False" goes to the Empty
                                // column. There are 26 values for 26 columns, so adding or
                                // reordering a column needs the same change here.
                                GroupTable.Rows.Add(
                                0,
                                "Contacts",
                                "Contacts",
                                AvailableForDirSync,
                                Categories,
                                Comment,
                                DisplayName,
                                DocumentAccess,
                                dspAdmin,
                                dspCategory,
                                dspDesc,
                                dspMembers,
                                dspOwners,
                                dspSync,
                                Form,
                                GroupTitle,
                                GroupType,
                                ISNEWDOC,
                                ListDescription,
                                ListName,
                                ListAdmin,
                                Members,
                                MNOTE,
                                SavedUpdate,
                                Type,
                                "False"
                                );
                                // The row just added is the last one, because each earlier group
                                // row has been removed again further down.
                                objDistrGroupRow = GroupTable.Rows[GroupTable.Rows.Count - 1];
                                if (objDistrGroupRow != null)
                                {
                                    // The static GoogleContacts field is fetched again for each
                                    // group, using UserEmail, before createDistributionItem reads
                                    // it. Note that the migration call below passes UserName
                                    // instead.
                                    GoogleContacts = GetGoogleContacts(UserEmail, UserPassword);
                                    // The row, the joined member string and the shared contacts
                                    // service go to the Google group migration chosen by the
                                    // current option.
                                    createDistributionItem(objDistrGroupRow, Members, UserName, UserPassword, obj_ContactService);
                                    ContactCnt++;
                                    // Control.Invoke runs updateContactsStatus on the thread that
                                    // owns m_objStatusReport and blocks until it finishes. The
                                    // count shown goes up by one for each group migrated here.
                                    m_objStatusReport.Invoke(new UpdateContactDelegate(updateContactsStatus), ContactCnt.ToString(), m_strNsfPath);
                                    // Pumps pending window messages so the form keeps repainting
                                    // and responding during a long run of groups.
                                    Application.DoEvents();
                                    // Removing the row after migration keeps at most one group row
                                    // in GroupTable, which keeps the Rows.Count - 1 lookup above
                                    // pointing at the current group.
                                    GroupTable.Rows.Remove(objDistrGroupRow);
                                }
                            }
                            else
                            {                               
                                if (FilterUsrCntrl.m_SharedCheck)
                                {                                                                        
                                    // Skips groups with no members. In demo mode it also skips a
                                    // group whose joined list is only the bare prefix, such as a
                                    // group with a single null member.
                                    if(Members != "" && Members != "[QUARENOR]")
                                        {
                                            // Split keeps empty entries, so a list like "a;;b"
                                            // gives three elements, including an empty member.
                                            string[] arrGroupMembers = MemberListForSharedGroup(Members);
                                            for (int i = 0; i < arrGroupMembers.Length; i++)
                                            {
                                                // The member and the shared flag are handed over
                                                // through fields that are set before each
                                                // MigrateSharedContacts call, one call per member.
                                                // No GroupTable row is created on this path.
                                                m_GroupMember = arrGroupMembers[i];
                                                m_SharedGroup = true;
                                                MigrateSharedContacts();
                                            }
                                        }
                                    
                                }
                            }                             

                            if (_GroupDoc != null)
                            {
                                _GroupDoc = _GroupView.GetNextDocument(_GroupDoc);
                            }

                        }
                    }
                }

                // Releases the view and document references once the walk completes normally.
                _GroupDoc = null;
                _GroupView = null;

            }

            catch (Exception ex)
            {
                // The NSF name banner groups the error lines by source file. The exception is
                // swallowed, so the caller goes on as if the groups were done.
                m_objLogFile.Error("-------------" + m_strNSFName + "---------------");
                m_objLogFile.Error("NsfToEml class -> getGroupTable() : " + ex.Message);
                m_objLogFile.Error(" Stack Strace :: " + ex.StackTrace);

            }
        }

        /// <summary>
        /// Splits a semicolon-joined member list, for example "a;b" into ["a", "b"]. A null input
        /// throws NullReferenceException inside Split, which is logged here, and the method returns
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string[] MemberListForSharedGroup(string p_strMembers)
        {
            try
            {
                return p_strMembers.Split(';');
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ContactMigration class -> getMemberList() : " + ex.Message);
                m_objLogFile.Error("ContactMigration class -> getMemberList() : " + ex.StackTrace);
                return null;
            }
        }

        #region createGroupTable()

        /// Function creates Data table with fixed column of group fields.
        /// “GroupTable” is the global variable for DataTable object.

        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CreateGroupTable()
        {
            // getGroupTable calls this on every run, and Columns.Add throws DuplicateNameException
            // for a name that already exists. On repeated use the first Add fails, the error is
            // logged, and the existing columns stay as they are.
            try
            {
                // Parent_Id is the only Int32 column; getGroupTable fills it with 0.
                GroupTable.Columns.Add("Parent_Id", typeof(Int32));
                GroupTable.Columns.Add("Folder_Name", typeof(String));
                GroupTable.Columns.Add("Folder_Path", typeof(String));
                GroupTable.Columns.Add("AvailableForDirSync", typeof(String));
                GroupTable.Columns.Add("Categories", typeof(String));
                GroupTable.Columns.Add("Comment", typeof(String));
                GroupTable.Columns.Add("DisplayName", typeof(String));
                GroupTable.Columns.Add("DocumentAccess", typeof(String));
                GroupTable.Columns.Add("dspAdmin", typeof(String));
                GroupTable.Columns.Add("dspCategory", typeof(String));
                GroupTable.Columns.Add("dspDesc", typeof(String));
                GroupTable.Columns.Add("dspMembers", typeof(String));
                GroupTable.Columns.Add("dspOwners", typeof(String));
                GroupTable.Columns.Add("dspSync", typeof(String));
                GroupTable.Columns.Add("Form", typeof(String));
                GroupTable.Columns.Add("GroupTitle", typeof(String));
                GroupTable.Columns.Add("GroupType", typeof(String));
                GroupTable.Columns.Add("ISNEWDOC", typeof(String));
                GroupTable.Columns.Add("ListDescription", typeof(String));
                GroupTable.Columns.Add("ListName", typeof(String));
                GroupTable.Columns.Add("ListAdmin", typeof(String));
                GroupTable.Columns.Add("Members", typeof(String));
                GroupTable.Columns.Add("MNOTE", typeof(String));
                GroupTable.Columns.Add("SavedUpdate", typeof(String));
                GroupTable.Columns.Add("Type", typeof(String));

                // The trailing Empty column receives the literal "False" that getGroupTable passes
                // as its last positional value.
                GroupTable.Columns.Add("Empty", typeof(String));
            }

            catch (Exception ex)
            {
                m_objLogFile.Error("NsfToEml  -> createGroupTable() : " +
                ex.Message);
                m_objLogFile.Error("NsfToEml  -> createGroupTable() : " + ex.StackTrace);

            }
        }

        #region createDistributionItem()

        /// Function migrates a distribution group row to the Google account
        /// when the selected option is Outlook to Google Apps.

        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void createDistributionItem(DataRow p_objDataRow, string p_strMembers, string p_strUserName, string p_strPassword, Google.GData.Contacts.ContactsService p_objContactService)
        {
            // Being static, this method reads the static GoogleContacts field that the caller must
            // set first. The row is wrapped in a ContactGroupMigrataion, which does the actual
            // work.
            try
            {
                // The option comparison is exact and case-sensitive. Both recognised options run
                // the same migration, and any other value does nothing and returns without an
                // error.
                if (FilterUsrCntrl.m_strOptionSelected == "NsfToGoogleApps")
                {
                    ContactGroupMigrataion objDistributionListItem = new ContactGroupMigrataion(p_objDataRow);
                    objDistributionListItem.ProcessContactGroupMigration(p_strUserName, p_strPassword, GoogleContacts, p_objContactService, p_strMembers);
                }
                else if (FilterUsrCntrl.m_strOptionSelected == "OutlookToGoogleApps")
                {
                        ContactGroupMigrataion objDistributionListItem = new ContactGroupMigrataion(p_objDataRow);
                        objDistributionListItem.ProcessContactGroupMigration(p_strUserName, p_strPassword, GoogleContacts, p_objContactService, p_strMembers);
                    
                }


            }
            catch (Exception ex)
            {
                // Failures are logged with the NSF name banner and swallowed, so one failing group
                // does not stop the caller's loop.
                m_objLogFile.Error("-------------" + m_strNSFName + "---------------");
                m_objLogFile.Error("NsfToEml class -> createDistributionItem() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

    }
}
