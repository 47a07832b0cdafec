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
        System.Data.DataRow m_objDataRow;
        bool GroupExist;
        bool IsInvalidGroupName;
        string GroupTitle;
        string UserEmail;
        public static ILog m_objLogFile = LogManager.GetLogger("ContactGroupMigration class");

        public ContactGroupMigrataion(DataRow f_objDataRow)
        {
            m_objDataRow = null;
            GroupExist = false;
            IsInvalidGroupName = false;
            GroupTitle = null;
            UserEmail = null;
            m_objDataRow = f_objDataRow;
        }

        public void ProcessContactGroupMigration(string UserName, string Password, Dictionary<Contact,string> GoogleContacts, ContactsService m_ContactService, string p_Concatenated)
        {
            try
            {
                UserEmail = null;
                UserEmail = (UserName + "@" + ObjectHolder.DomainName).Trim();

                ContactsService contactsService = m_ContactService;

                RequestSettings settings = new RequestSettings("", UserEmail, Password);
                settings.AutoPaging = true;
                ContactsRequest contactsRequest = new ContactsRequest(settings);

                Group group = CreateContactGroup(m_objDataRow, UserEmail, Password, contactsRequest);
                if (group == null && IsInvalidGroupName == true)
                {
                    return;
                }

                GroupsQuery groupsQuery = new GroupsQuery(GroupsQuery.CreateGroupsUri("default"));
                groupsQuery.NumberToRetrieve = int.MaxValue;

                GroupsFeed groupFeed = null;
                groupFeed = contactsService.Query(groupsQuery);

                String melistid = "";
                if (GroupExist == true)
                {
                    foreach (GroupEntry entry in groupFeed.Entries)
                    {
                        if (entry.Title.Text == GroupTitle)
                        {
                            melistid = entry.Id.AbsoluteUri;
                        }
                    }
                }
                else
                { 
                      foreach (GroupEntry entry in groupFeed.Entries)
                      {
                          if (entry.Title.Text == group.Title)
                          {
                              melistid = entry.Id.AbsoluteUri;
                          }
                      }
                }

                GroupMembership gmembership = new GroupMembership();
                gmembership.HRef = melistid;

                string[] ContactArrayString = null;

                bool Flag = false;

                string strMembers = "";
                if (FilterUsrCntrl.m_strOptionSelected == "NsfToGoogleApps")
                {
                    strMembers = m_objDataRow["Members"].ToString();
                }
                else if (FilterUsrCntrl.m_strOptionSelected == "OutlookToGoogleApps")
                {
                    strMembers = p_Concatenated;
                }

                if (strMembers != "" && strMembers != null)
                {
                    ContactArrayString = getMemberList(strMembers);
                    for (int i = 0; i < ContactArrayString.Length; i++)
                    {
                        if (GoogleContacts != null)
                        {
                            foreach (KeyValuePair<Contact, string> kp in GoogleContacts)
                            {
                                if (kp.Value.ToUpper().Trim() == ContactArrayString[i].ToString().ToUpper())
                                {
                                    kp.Key.GroupMembership.Add(gmembership);
                                    Contact updatedcontact = contactsRequest.Update<Contact>(kp.Key);

                                    Flag = true;
                                    break;
                                }
                            }
                        }

                        if (Flag == false)
                        {
                                string Str = ContactArrayString[i];

                                ContactEntry[] contactArray = new ContactEntry[1];
                                contactArray[0] = new ContactEntry();
                                Str = ReplaceCNValue(Str);
                                contactArray[0].Title.Text = Str.Trim();

                                contactArray[0].GroupMembership.Add(gmembership);

                                m_objLogFile.Debug("Contact Name:: " + Str + " Started ....");

                                Uri postUri = new Uri(ContactsQuery.CreateContactsUri("default"));
                                try
                                {
                                    ContactEntry ContactEntry = contactsService.Insert<ContactEntry>(postUri, contactArray[0]);
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.Error("ContactGroupMigration class -> ProcessContactGroupMigration() : " + ex.Message);
                                    m_objLogFile.Error("ContactGroupMigration class -> ProcessContactGroupMigration() : " + ex.StackTrace);
                                }
 
                                Thread.Sleep(3000);

                                m_objLogFile.Debug("Contact Name::" + Str + " Done....");
                        }
                        Flag = false;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ContactGroupMigration class -> ProcessContactGroupMigration() : " + ex.Message);
                m_objLogFile.Error("ContactGroupMigration class -> ProcessContactGroupMigration() : " + ex.StackTrace);
            }
        }
        static string ReplaceCNValue(string ContactName)
        {
            try
            {
                if (ContactName.Contains("CN="))
                {
                    ContactName = ContactName.Replace("CN=", "").Trim();
                }
                if (ContactName.Contains("/O="))
                {
                    ContactName = ContactName.Split('/')[0].ToString();
                }
                if (ContactName.Contains("/OU="))
                {
                    ContactName = ContactName.Split('/')[0].ToString();
                }

                return ContactName;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ContactGroupMigration class -> ReplaceCNValue() : " + ex.Message);
                m_objLogFile.Error("ContactGroupMigration class -> ReplaceCNValue() : " + ex.StackTrace);
                return ContactName;
            }
        }
        string[] getMemberList(string p_strMembers)
        {
            string[] strSplitMembers = null;

            try
            {
                strSplitMembers = p_strMembers.Split(';');
                return strSplitMembers;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ContactMigration class -> getMemberList() : " + ex.Message);
                m_objLogFile.Error("ContactMigration class -> getMemberList() : " + ex.StackTrace);
                return null;
            }
        }
        public Group CreateContactGroup(DataRow p_objDataRow, string UserEmail, string Password, ContactsRequest contactsRequest)
        {
            try
            {
                string g_strUrl = ("http://www.google.com/m8/feeds/groups/" + UserEmail + "/full").Trim();
                if (g_strUrl.Contains(" "))
                {
                    g_strUrl = g_strUrl.Replace(" ", "");
                }

                Uri feedUri = new Uri(g_strUrl);
                RequestSettings settings = new RequestSettings("", UserEmail, Password);
                settings.AutoPaging = true;
                ContactsRequest groupsRequest = new ContactsRequest(settings);
                Google.GData.Client.Feed<Group> groups = groupsRequest.GetGroups();

                String groupName = p_objDataRow["ListName"] as String;
                if (string.IsNullOrEmpty(groupName))
                {
                    IsInvalidGroupName = true;
                    return null;
                }

                foreach (Group g in groups.Entries)
                {
                    if (g.Title == groupName)
                    {
                        GroupExist = true;
                        GroupTitle = g.Title.ToString();
                        return null;
                    }
                }

                Group newGroup = new Group();
                newGroup.Title = p_objDataRow["ListName"] as string;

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

                Group insertedGroup = contactsRequest.Insert(feedUri, newGroup);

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
