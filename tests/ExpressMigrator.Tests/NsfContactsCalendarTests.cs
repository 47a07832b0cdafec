using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Google.GData.Client;
using Google.GData.Contacts;
using LotusToCloud;
using Xunit;

namespace ExpressMigrator.Tests
{
    /// <summary>
    /// Lotus Notes NSF to Google Apps, part 2: contacts, groups and calendar entries of Data/Contacts.nsf reach the
    /// Google stand-in when Step 3 runs with contacts and calendar chosen.
    /// </summary>
    public class NsfContactsCalendarTests
    {
        private static readonly string Sample = Path.Combine(Step3Run.Bin, "Data", "Contacts.nsf");

        private static void ContactsAndCalendar(FilterUsrCntrl step3)
        {
            Step3Run.Find<CheckBox>(step3, "chkMail").Checked = false;
        }

        [Fact]
        public void Step3MigratesTheContactsGroupAndMeetingsIntoGoogle()
        {
            string user = Step3Run.NewUser();
            // the user has a first page of groups already: the new group comes after it
            Google.Contacts.ContactsRequest groups = new Google.Contacts.ContactsRequest(new RequestSettings("", user + "@example.com", "secret"));
            for (int i = 0; i < 25; i++)
            {
                groups.Insert(new Uri(GroupsQuery.CreateGroupsUri("default")), new Google.Contacts.Group { Title = "Old " + i });
            }
            Step3Run.Result run = Step3Run.Run("NsfToGoogleApps", ContactsAndCalendar, f => DialogResult.OK, Sample, user);

            string[] contacts = Step3Run.Read(user, "contacts", "*.xml");
            string group = Step3Run.Read(user, "groups", "0*.xml").Single(g => g.Contains("<title>Team</title>"));
            string groupId = Regex.Match(group, "<group id=\"([^\"]+)\"").Groups[1].Value;
            // Anna Berg is a contact already when the group comes: she is not added twice, she joins the group
            string anna = contacts.Single(c => c.Contains("<title>[QUARENOR]Anna Berg</title>"));
            Assert.Contains("anna@example.org", anna);
            Assert.Contains("group=\"" + groupId + "\"", anna);
            Assert.DoesNotContain("group=\"" + groupId + "\"", contacts.Single(c => c.Contains("<title>[QUARENOR]Bo Lind</title>")));
            Assert.Contains("+46 70 555 01", contacts.Single(c => c.Contains("<title>[QUARENOR]Bo Lind</title>")));
            Assert.Contains("group=\"" + groupId + "\"", contacts.Single(c => c.Contains("<title>[QUARENOR]Carl Holm</title>")));
            Assert.Equal(3, contacts.Length);

            string[] events = Step3Run.Read(user, "calendar", "*.xml");
            Assert.Equal(2, events.Length);
            Assert.Contains(events, e => e.Contains("[QUARENOR]Budget meeting") && e.Contains("startTime=\"2012-03-05T10:00:00Z\" endTime=\"2012-03-05T11:30:00Z\"")
                                         && e.Contains("<where>Room 4</where>") && e.Contains("minutes=\"15\""));
            Assert.Contains(events, e => e.Contains("[QUARENOR]Team stand-up") && e.Contains("DTSTART;VALUE=DATETIME:20120306T090000")
                                         && e.Contains("RRULE:FREQ=WEEKLY;INTERVAL=1;BYDAY=TU,TH;UNTIL=20120329T"));

            Assert.Equal(new[] { user, Sample, "0", "3", "2", "0" }, run.Status.Single().Take(6));
            Assert.Equal(new object[] { "Contacts.nsf", "0", "3", "2" }, ObjectHolder.obj_FilterUsrCntrl.CountTable.Rows[0].ItemArray);
        }

        /// <summary>
        /// A repeating meeting of the ($Meetings) view: from start to end (9:00 to 9:30) on the first and the last date.
        /// </summary>
        private static string Meeting(string subject, string unit, string interval, string[] adjust, string first, string last, string start = "09:00", string end = "09:30")
        {
            string dates = "<value>" + first + "T" + start + ":00</value><value>" + last + "T" + start + ":00</value>";
            return "<document noteid=\"" + unit + "\"><item name=\"Form\">Appointment</item><item name=\"ApptUNID\">" + unit + "</item>"
                + "<item name=\"AppointmentType\">3</item><item name=\"Subject\">" + subject + "</item><item name=\"Repeats\">1</item>"
                + "<item name=\"RepeatUnit\">" + unit + "</item><item name=\"RepeatInterval\">" + interval + "</item>"
                + "<item name=\"RepeatAdjust\">" + string.Concat(adjust.Select(a => "<value>" + a + "</value>")) + "</item>"
                + "<item name=\"STARTDATETIME\" type=\"datetime\">" + first + "T" + start + ":00</item><item name=\"EndDateTime\" type=\"datetime\">" + first + "T" + end + ":00</item>"
                + "<item name=\"StartTime\" type=\"datetime\">" + first + "T" + start + ":00</item><item name=\"EndTime\" type=\"datetime\">" + first + "T" + end + ":00</item>"
                + "<item name=\"RepeatStartDate\" type=\"datetime\">" + first + "T" + start + ":00</item>"
                + "<item name=\"RepeatDates\" type=\"datetime\">" + dates + "</item><item name=\"RepeatInstanceDates\" type=\"datetime\">" + dates + "</item></document>";
        }

        [Fact]
        public void RepeatRulesBecomeTheEventsRecurrence()
        {
            string nsf = Path.Combine(Step3Run.Bin, "Repeats.nsf");
            File.WriteAllText(nsf, "<database><view name=\"($Meetings)\">"
                + Meeting("Daily check", "D", "2", new string[0], "2012-03-01", "2012-03-31")
                + Meeting("Gym", "W", "1", new[] { "1", "3", "5" }, "2012-03-05", "2012-06-29")
                + Meeting("Rent", "MD", "1", new[] { "15" }, "2012-03-15", "2012-12-15")
                + Meeting("Birthday", "Y", "1", new string[0], "2012-05-17", "2021-05-17")
                + Meeting("Night check", "YD", "1", new string[0], "2012-03-01", "2013-03-01", "00:30", "01:00")
                + "</view></database>");
            string user = Step3Run.NewUser();
            // the times are read the same in a culture of another date order and a 24-hour clock
            Step3Run.RunIn("de-DE", "NsfToGoogleApps", ContactsAndCalendar, f => DialogResult.OK, nsf, user);

            string[] rules = Step3Run.Read(user, "calendar", "*.xml").Select(e => Regex.Match(e, "<title>(.*)</title>").Groups[1].Value + " "
                + Regex.Match(e, "DTSTART;VALUE=DATETIME:(\\S*)").Groups[1].Value + " " + Regex.Match(e, "RRULE:(\\S*)").Groups[1].Value).ToArray();
            Assert.Equal(new[] {
                "[QUARENOR]Daily check 20120301T090000Z FREQ=DAILY;INTERVAL=2;UNTIL=20120331T090000Z",
                "[QUARENOR]Gym 20120305T090000Z FREQ=WEEKLY;INTERVAL=1;BYDAY=MO,WE,FR;UNTIL=20120629T090000Z",
                "[QUARENOR]Rent 20120315T090000Z FREQ=MONTHLY;INTERVAL=1;BYMONTHDAY=15;UNTIL=20121215T090000Z",
                "[QUARENOR]Birthday 20120517T090000Z FREQ=YEARLY;INTERVAL=1;UNTIL=20210517T090000Z",
                "[QUARENOR]Night check 20120301T003000Z FREQ=YEARLY;INTERVAL=1;UNTIL=20130301T003000Z" }, rules);
        }

        [Fact]
        public void SharedContactsArePostedToTheDomainsSharedContactsFeed()
        {
            string shared = Path.Combine(Step3Run.Domain, "shared");
            if (Directory.Exists(shared))
            {
                Directory.Delete(shared, true);
            }
            GoogleAppsHttp.GoogleAppsServer server = new GoogleAppsHttp.GoogleAppsServer();
            server.Start("http://127.0.0.1:18181/", Path.Combine(Step3Run.Bin, "GoogleApps"));
            string user = Step3Run.NewUser();
            try
            {
                Step3Run.Run("NsfToGoogleApps", s => { ContactsAndCalendar(s); Step3Run.Find<CheckBox>(s, "chkSharedContacts").Checked = true; },
                             f => DialogResult.OK, Sample, user);
            }
            finally
            {
                server.Stop();
            }

            // the contacts, and the group's member who is not one of them
            string[] posted = Directory.GetFiles(shared, "*.xml").OrderBy(f => f).Select(File.ReadAllText).ToArray();
            Assert.Equal(3, posted.Length);
            Assert.DoesNotContain(posted, p => p.Contains("\0"));
            Assert.Contains("[QUARENOR]Anna Berg", posted[0]);
            Assert.Contains("anna@example.org", posted[0]);
            Assert.Contains("[QUARENOR]Bo Lind", posted[1]);
            Assert.Contains("[QUARENOR]Carl Holm", posted[2]);
            Assert.Empty(Step3Run.Read(user, "contacts", "*.xml"));
        }

        [Fact]
        public void AContactAndAMeetingInAMailFolderReachGoogleToo()
        {
            // a meeting every two weeks becomes its dates, each an event of its own
            string nsf = Path.Combine(Step3Run.Bin, "Other.nsf");
            File.WriteAllText(nsf, "<database><folder name=\"($Inbox)\"><document noteid=\"X1\"><item name=\"Form\">Person</item>"
                + "<item name=\"FirstName\">Eva</item><item name=\"LastName\">Dahl</item><item name=\"MailAddress\">eva@example.org</item></document>"
                + Meeting("Review", "W", "2", new[] { "3" }, "2012-03-07", "2012-03-21") + "</folder></database>");
            string user = Step3Run.NewUser();
            Step3Run.RunIn("de-DE", "NsfToGoogleApps", s => { }, f => DialogResult.OK, nsf, user);

            Assert.Contains("eva@example.org", Step3Run.Read(user, "contacts", "*.xml").Single());
            Assert.Equal(new[] { "2012-03-07T09:00:00Z 2012-03-07T09:30:00Z", "2012-03-21T09:00:00Z 2012-03-21T09:30:00Z" },
                         Step3Run.Read(user, "calendar", "*.xml").Select(e => Regex.Match(e, "startTime=\"([^\"]*)\" endTime=\"([^\"]*)\"").Result("$1 $2")));
        }
    }
}
