/*
 * Creates or finds a contact group in a user's Google account from one DataRow, then adds each
 * listed member to it. ProcessContactGroupMigration drives the work: CreateContactGroup either
 * inserts a new group or records, through instance flags, that the name was empty or already
 * taken. The group's id is then looked up by title. Each member name is matched against the
 * supplied contacts and, on a match, the contact is updated with the membership; otherwise a new
 * contact carrying only the name and the membership is inserted. Errors are logged, not rethrown.
 */
using Google.Contacts;
using Google.GData.Calendar;
using Google.GData.Client;
using Google.GData.Contacts;
using Google.GData.Extensions;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace LotusToCloud
{
    class ContactGroupMigrataion
    {
        /// <summary>
        /// Source row for one group; read for ListName, the description columns and, on the Nsf
        /// path, Members.
        /// </summary>
        System.Data.DataRow m_objDataRow;
        /// <summary>
        /// Set only by CreateContactGroup when a group with the same title exists;
        /// ProcessContactGroupMigration reads it after that call, so the call order matters.
        /// </summary>
        bool m_bGroupExists;
        /// <summary>
        /// Set only when ListName is null or empty, which makes ProcessContactGroupMigration stop
        /// before touching members.
        /// </summary>
        bool m_bIsInvalidGroupName;
        /// <summary>
        /// Title of the existing group that matched, used in place of the returned group, which is
        /// null in that case.
        /// </summary>
        string m_strGroupTitle;
        string m_strUserEmail;
        public static ILog m_objLogFile = LogManager.GetLogger("ContactGroupMigration class");

        public ContactGroupMigrataion(DataRow p_objDataRow)
        {
            m_bGroupExists = false;
            m_bIsInvalidGroupName = false;
            m_strGroupTitle = null;
            m_strUserEmail = null;
            m_objDataRow = p_objDataRow;
        }

        public void ProcessContactGroupMigration(string p_strUserName, string p_strPassword, Dictionary<Contact,string> p_objGoogleContacts, ContactsService p_objContactService, string p_strMembers)
        {
            try
            {
                // Only the ends are trimmed, so a space inside the user name or domain stays in
                // the address.
                m_strUserEmail = (p_strUserName + "@" + ObjectHolder.DomainName).Trim();

                RequestSettings settings = new RequestSettings("", m_strUserEmail, p_strPassword);
                settings.AutoPaging = true;
                ContactsRequest contactsRequest = new ContactsRequest(settings);

                Group group = CreateContactGroup(m_objDataRow, m_strUserEmail, p_strPassword, contactsRequest);
                // A null group with a valid name still continues: either the group already exists,
                // or CreateContactGroup failed and returned null.
                if (group == null && m_bIsInvalidGroupName == true)
                {
                    return;
                }

                // Asks for all groups of the authenticated user in one feed so the title scan
                // below can see every group, including one just inserted.
                GroupsQuery groupsQuery = new GroupsQuery(GroupsQuery.CreateGroupsUri("default"));
                groupsQuery.NumberToRetrieve = int.MaxValue;

                GroupsFeed groupFeed = p_objContactService.Query(groupsQuery);

                String strGroupId = "";
                // The id is found by comparing titles; when several entries share the title, the
                // last one in the feed wins, and when none match, strGroupId stays "".
                if (m_bGroupExists == true)
                {
                    foreach (GroupEntry entry in groupFeed.Entries)
                    {
                        if (entry.Title.Text == m_strGroupTitle)
                        {
                            strGroupId = entry.Id.AbsoluteUri;
                        }
                    }
                }
                else
                { 
                      foreach (GroupEntry entry in groupFeed.Entries)
                      {
                          if (entry.Title.Text == group.Title)
                          {
                              strGroupId = entry.Id.AbsoluteUri;
                          }
                      }
                }

                GroupMembership groupMembership = new GroupMembership();
                groupMembership.HRef = strGroupId;

                string[] arrMembers;

                bool bFoundInGoogle = false;

                string strMembers = "";
                // The member list comes from the row for one option and from p_strMembers for the
                // other; for any other option it stays "" and no members are processed.
                if (FilterUsrCntrl.m_strOptionSelected == "NsfToGoogleApps")
                {
                    strMembers = m_objDataRow["Members"].ToString();
                }
                else if (FilterUsrCntrl.m_strOptionSelected == "OutlookToGoogleApps")
                {
                    strMembers = p_strMembers;
                }

                if (strMembers != "" && strMembers != null)
                {
                    // Each entry from the split is handled on its own, including empty ones
                    // produced by ";;" or a trailing ";".
                    arrMembers = getMemberList(strMembers);
                    for (int i = 0; i < arrMembers.Length; i++)
                    {
                        if (p_objGoogleContacts != null)
                        {
                            foreach (KeyValuePair<Contact, string> kp in p_objGoogleContacts)
                            {
                                // The contact's value is upper-cased and trimmed, but the member
                                // only upper-cased, so " bob" does not match "BOB".
                                if (kp.Value.ToUpper().Trim() == arrMembers[i].ToUpper())
                                {
                                    // The first matching contact gets the membership and is saved
                                    // right away; later contacts with the same value are not
                                    // touched.
                                    kp.Key.GroupMembership.Add(groupMembership);
                                    contactsRequest.Update<Contact>(kp.Key);

                                    bFoundInGoogle = true;
                                    break;
                                }
                            }
                        }

                        if (bFoundInGoogle == false)
                        {
                                // Unmatched members become new contacts whose title is the cleaned
                                // name and whose only data is the group membership.
                                string strMemberName = arrMembers[i];

                                ContactEntry[] contactArray = new ContactEntry[1];
                                contactArray[0] = new ContactEntry();
                                strMemberName = ReplaceCNValue(strMemberName);
                                contactArray[0].Title.Text = strMemberName.Trim();

                                contactArray[0].GroupMembership.Add(groupMembership);

                                m_objLogFile.Debug("Contact Name:: " + strMemberName + " Started ....");

                                Uri postUri = new Uri(ContactsQuery.CreateContactsUri("default"));
                                try
                                {
                                    // A failed insert is logged and the loop moves on to the next
                                    // member.
                                    p_objContactService.Insert<ContactEntry>(postUri, contactArray[0]);
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.Error("ContactGroupMigration class -> ProcessContactGroupMigration() : " + ex.Message);
                                    m_objLogFile.Error("ContactGroupMigration class -> ProcessContactGroupMigration() : " + ex.StackTrace);
                                }
 
                                // Runs after every insert attempt, successful or not, so n
                                // unmatched members add at least 3n seconds.
                                Thread.Sleep(3000);

                                m_objLogFile.Debug("Contact Name::" + strMemberName + " Done....");
                        }
                        // Reset so each member starts unmatched.
                        bFoundInGoogle = false;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ContactGroupMigration class -> ProcessContactGroupMigration() : " + ex.Message);
                m_objLogFile.Error("ContactGroupMigration class -> ProcessContactGroupMigration() : " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Trims a hierarchical name down to its common-name part. Example: "CN=Alpha
        /// Beta/OU=Unit/O=Org" becomes "Alpha Beta/OU=Unit/O=Org", then, because it contains "/O=",
        /// is cut at the first '/' to "Alpha Beta". A name without these markers is returned
        /// unchanged.
        /// </summary>
        static string ReplaceCNValue(string p_strContactName)
        {
            try
            {
                if (p_strContactName.Contains("CN="))
                {
                    p_strContactName = p_strContactName.Replace("CN=", "").Trim();
                }
                if (p_strContactName.Contains("/O="))
                {
                    // Keeps only the text before the first '/', so any later "/OU=" check finds
                    // nothing more to cut.
                    p_strContactName = p_strContactName.Split('/')[0];
                }
                if (p_strContactName.Contains("/OU="))
                {
                    p_strContactName = p_strContactName.Split('/')[0];
                }

                return p_strContactName;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ContactGroupMigration class -> ReplaceCNValue() : " + ex.Message);
                m_objLogFile.Error("ContactGroupMigration class -> ReplaceCNValue() : " + ex.StackTrace);
                return p_strContactName;
            }
        }
        /// <summary>
        /// Splits on ';' with no trimming; "a; b" yields "a" and " b". A null input throws inside
        /// the try and the method returns null.
        /// </summary>
        string[] getMemberList(string p_strMembers)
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
        /// <summary>
        /// Returns the new group when it is inserted, and null when the name is empty, a group with
        /// that title exists, or any step throws. The flags it sets tell the caller which null case
        /// happened.
        /// </summary>
        public Group CreateContactGroup(DataRow p_objDataRow, string p_strUserEmail, string p_strPassword, ContactsRequest p_objContactsRequest)
        {
            try
            {
                // Any space left in the URL is removed before the Uri is built.
                string strGroupsUrl = ("http://www.google.com/m8/feeds/groups/" + p_strUserEmail + "/full").Trim();
                if (strGroupsUrl.Contains(" "))
                {
                    strGroupsUrl = strGroupsUrl.Replace(" ", "");
                }

                Uri feedUri = new Uri(strGroupsUrl);
                RequestSettings settings = new RequestSettings("", p_strUserEmail, p_strPassword);
                settings.AutoPaging = true;
                // A separate request object is used only to read the existing groups; the insert
                // below goes through the caller's request.
                ContactsRequest groupsRequest = new ContactsRequest(settings);
                Google.GData.Client.Feed<Group> groups = groupsRequest.GetGroups();

                String groupName = p_objDataRow["ListName"] as String;
                if (string.IsNullOrEmpty(groupName))
                {
                    m_bIsInvalidGroupName = true;
                    return null;
                }

                foreach (Group existingGroup in groups.Entries)
                {
                    // Title comparison is exact and case-sensitive, so "Team" and "team" count as
                    // different groups.
                    if (existingGroup.Title == groupName)
                    {
                        m_bGroupExists = true;
                        m_strGroupTitle = existingGroup.Title;
                        return null;
                    }
                }

                Group newGroup = new Group();
                newGroup.Title = p_objDataRow["ListName"] as string;

                // Summary and Content are set from each non-blank column in turn, so later ones
                // overwrite earlier: dspDesc wins over Comment, and Comment over ListDescription.
                if (!string.IsNullOrEmpty((p_objDataRow["ListDescription"] as String)))
                {
                    if (p_objDataRow["ListDescription"].ToString().Trim() != "")
                    {
                        newGroup.Summary = p_objDataRow["ListDescription"] as String;
                        newGroup.Content = p_objDataRow["ListDescription"] as String;
                    }
                }

                if (!string.IsNullOrEmpty((p_objDataRow["Comment"] as String)))
                {
                    if (p_objDataRow["Comment"].ToString().Trim() != "")
                    {
                        newGroup.Summary = p_objDataRow["Comment"] as String;
                        newGroup.Content = p_objDataRow["Comment"] as String;
                    }
                }

                if (!string.IsNullOrEmpty((p_objDataRow["dspDesc"] as String)))
                {
                    if (p_objDataRow["dspDesc"].ToString().Trim() != "")
                    {
                        newGroup.Summary = p_objDataRow["dspDesc"] as string;
                        newGroup.Content = p_objDataRow["dspDesc"] as string;
                    }
                }

                // The local newGroup object is returned, not the entry the server sends back,
                // which is why the caller looks the id up by title.
                p_objContactsRequest.Insert(feedUri, newGroup);

                return newGroup;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ContactMigration class -> CreateContactGroup() : " + ex.Message);
                m_objLogFile.Error("ContactMigration class -> CreateContactGroup() : " + ex.StackTrace);
                return null;
            }
        }
    }
}
