/*
 * Turns one calendar document into a calendar item. The method reads the document's items only
 * when its Form is Appointment or Notice. Each item becomes a string, DateTime or int, and
 * multi-valued items are joined into one delimited string. All values go into a single new
 * CalendarTable row, in the table's column order. That row is passed to createCalenderItem with
 * UserName, UserPassword and obj_CalendarService, then removed from the table, and the running
 * CalenderCnt is sent to m_objStatusReport. Failures are logged with the NSF name and stack trace,
 * and the finally block releases the document's COM reference.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Domino;
using Redemption;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Net.Mail;

namespace LotusToCloud
{
	partial class NsfToEml 
	{
		/// <summary>
		/// NoInlining keeps this method as its own stack frame, so the method name in the logged
		/// stack trace always points here and not into a caller. The method owns docCalendarDoc:
		/// the finally block releases its COM reference, so a caller must not touch that document
		/// after the call returns.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void addCalendarTableData(NotesDocument docCalendarDoc, string attachmentPath)
		{
			// A failure anywhere below abandons the whole document: no row is added,
			// createCalenderItem is not called and the counters stay unchanged. Such failures
			// include indexing [0] on a zero-length value array, a direct DateTime cast of a
			// non-DateTime value, or a failed Convert call. The catch only logs, so processing of
			// other documents goes on.
			try
			{
				// Only these two Form values lead into the body; any other form skips everything
				// and only the finally block runs. The comparison is exact and case-sensitive, and
				// it uses the first value of the Form item.
				if ((((object[])docCalendarDoc.GetItemValue("Form"))[0].ToString() == "Appointment")
					|| (((object[])docCalendarDoc.GetItemValue("Form"))[0].ToString() == "Notice"))
				{
					//Body
					string Body = ((object[])docCalendarDoc.GetItemValue("Body"))[0] as string;
					// The format column is fixed to plain text whatever the Body item holds. The
					// "as string" read gives null, not an exception, when the first value is not a
					// string; every text item below is read the same way.
					string BodyFormat = "Plain Text";
					//AltChair
					string AltChair = ((object[])docCalendarDoc.GetItemValue("AltChair"))[0] as string;
					//AppointmentType
					string AppointmentType = ((object[])docCalendarDoc.GetItemValue("AppointmentType"))[0] as string;
					//ApptUNID : Appt Unid
					string ApptUNID = ((object[])docCalendarDoc.GetItemValue("ApptUNID"))[0] as string;
					//BookFreeTime : Time
					string BookFreeTime = ((object[])docCalendarDoc.GetItemValue("BookFreeTime"))[0] as string;
					//Broadcast
					string Broadcast = ((object[])docCalendarDoc.GetItemValue("Broadcast"))[0] as string;
					// This reads the same AltChair item as the line above, so the AltChair and
					// AltChairName columns always carry the same value.
					string AltChairName = ((object[])docCalendarDoc.GetItemValue("AltChair"))[0] as string;
					//Categories
					string strCategories = null;
					// Categories are joined with commas, and blank entries are skipped. For
					// example, ["Work", "", "Travel"] gives "Work,Travel". A zero-length array
					// gives "".
					string strFirstCategory;
					string strCategory;
					if (((object[])docCalendarDoc.GetItemValue("Categories")).Length > 0)
					{
						strFirstCategory = ((object[])docCalendarDoc.GetItemValue("Categories"))[0] as string;
						// The loop runs only when the first value is a string. When it is not, the
						// else branch repeats the same "as string" read, which leaves
						// strCategories null.
						if (strFirstCategory != null)
						{
							for (int j = 0; j < ((object[])docCalendarDoc.GetItemValue("Categories")).Length; j++)
							{
								strCategory = ((object[])docCalendarDoc.GetItemValue("Categories"))[j] as string;
								if (strCategory != null && strCategory != "")
								{
									// Each kept entry is appended with a trailing comma, so "Work"
									// then "Travel" builds "Work,Travel,". The final comma is
									// removed next.
									strCategories = strCategories + strCategory + ",";
								}
							}
							// When every entry was null or blank, nothing was appended, so the
							// column gets "" instead of null.
							if (strCategories != null && strCategories != "")
							{
								strCategories = strCategories.Remove(strCategories.Length - 1);
							}
							else
							{
								strCategories = "";
							}
						}
						else
						{
							strCategories = ((object[])docCalendarDoc.GetItemValue("Categories"))[0] as string;
						}
					}
					else
					{
						strCategories = "";
					}
					//Chair
					string Chair = ((object[])docCalendarDoc.GetItemValue("Chair"))[0] as string;
					//Subject
					string Subject;
					// In demo mode the subject gets a fixed bracketed prefix. string.Concat takes
					// the raw object, so a non-string subject still turns into text, and a null
					// value adds nothing after the prefix.
					if (MainForm.m_bIsDemoVersion)
					{
						Subject = string.Concat("[QUARENOR]", ((object[])docCalendarDoc.GetItemValue("Subject"))[0]);
					}
					else
					{
						Subject = ((object[])docCalendarDoc.GetItemValue("Subject"))[0] as string;
					}
					//CalendarDateTime : Datetimes
					System.DateTime dtCalendarStartDateTime = System.DateTime.MinValue, dtCalendarEndDateTime = System.DateTime.MinValue, dtRepeatInstStartDateTime = System.DateTime.MinValue, dtRepeatInstEndDateTime = System.DateTime.MinValue;
					// The first CalendarDateTime value is taken as the start. DBNull leaves
					// MinValue in place, and an empty ToString also ends at MinValue (both inner
					// branches assign the same value). Any other value is cast directly, so it
					// must already be a boxed DateTime.
					if (((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[0] != System.DBNull.Value)
					{
						if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[0].ToString()))
						{
							dtCalendarStartDateTime = (System.DateTime)((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[0];
						}
						else
						{
							if (((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[0].ToString() != null)
							{
								dtCalendarStartDateTime = System.DateTime.MinValue;
							}
							else
								dtCalendarStartDateTime = System.DateTime.MinValue;
						}
					}
					// The last CalendarDateTime value is taken as the end. With values [Mon 09:00,
					// Tue 09:00, Wed 09:00], the start is Mon 09:00 and the end is Wed 09:00. With
					// a single value, start and end are equal.
					int iLastCalendarDateTime = ((object[])docCalendarDoc.GetItemValue("CalendarDateTime")).Length;
					iLastCalendarDateTime = iLastCalendarDateTime - 1;
					if (((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[iLastCalendarDateTime] != System.DBNull.Value)
					{
						if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[iLastCalendarDateTime].ToString()))
						{
							dtCalendarEndDateTime = (System.DateTime)((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[iLastCalendarDateTime];
						}
						else
						{
							if (((object[])docCalendarDoc.GetItemValue("CalendarDateTime"))[iLastCalendarDateTime].ToString() != null)
							{
								dtCalendarEndDateTime = System.DateTime.MinValue;
							}
							else
								dtCalendarEndDateTime = System.DateTime.MinValue;
						}
					}
					// RepeatInstanceDates is flattened into one semicolon-separated string.
					// Convert.ToString formats each DateTime with the current culture, so the text
					// depends on the machine's regional settings.
					string strRepeatInstanceDates = null;
					if (((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[0] != System.DBNull.Value)
					{
						if (((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates")).Length > 0)
						{
							for (int i = 0; i < ((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates")).Length; i++)
							{
								// Every value is appended, blank ones included; this loop has no
								// empty-entry filter, unlike the name lists. Two dates give
								// "d1;d2;" before the trim.
								strRepeatInstanceDates = strRepeatInstanceDates + Convert.ToString(((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[i]) + ";";
							}
							//Remove ";" in last
							if (!string.IsNullOrEmpty(strRepeatInstanceDates))
							{
								// This drops the trailing semicolon, so "d1;d2;" becomes "d1;d2".
								strRepeatInstanceDates = strRepeatInstanceDates.Remove(strRepeatInstanceDates.Length - 1);
							}
						}
						else
						{
							strRepeatInstanceDates = null;
						}
					}
					// When the instance list produced nothing (null or ""), the same join is tried
					// on RepeatDates, so the last column falls back to that list.
					if (string.IsNullOrEmpty(strRepeatInstanceDates))
					{
						// Resetting to null here means an empty result from both lists stores null
						// in the column, never "".
						strRepeatInstanceDates = null;
						if (((object[])docCalendarDoc.GetItemValue("RepeatDates"))[0] != System.DBNull.Value)
						{
							if (((object[])docCalendarDoc.GetItemValue("RepeatDates")).Length > 0)
							{
								for (int i = 0; i < ((object[])docCalendarDoc.GetItemValue("RepeatDates")).Length; i++)
								{
									strRepeatInstanceDates = strRepeatInstanceDates + Convert.ToString(((object[])docCalendarDoc.GetItemValue("RepeatDates"))[i]) + ";";
								}
								//Remove ";" in last
								if (!string.IsNullOrEmpty(strRepeatInstanceDates))
								{
									strRepeatInstanceDates = strRepeatInstanceDates.Remove(strRepeatInstanceDates.Length - 1);
								}
							}
							else
							{
								strRepeatInstanceDates = null;
							}
						}
					}
					int iLastRepeatInstanceDate;
					// The first and last RepeatInstanceDates values become the repetition start
					// and end columns. This follows the same DBNull, empty and direct-cast rules
					// used for CalendarDateTime.
					if (((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[0] != System.DBNull.Value)
					{
						if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[0].ToString()))
						{
							dtRepeatInstStartDateTime = (System.DateTime)((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[0];
						}
						else
						{
							if (((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[0].ToString() != null)
							{
								dtRepeatInstStartDateTime = System.DateTime.MinValue;
							}
							else
								dtRepeatInstStartDateTime = System.DateTime.MinValue;
						}
					}
					// Length minus one is the index of the last instance date. A three-date list
					// gives index 2.
					iLastRepeatInstanceDate = ((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates")).Length;
					iLastRepeatInstanceDate = iLastRepeatInstanceDate - 1;
					if (((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[iLastRepeatInstanceDate] != System.DBNull.Value)
					{
						if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[iLastRepeatInstanceDate].ToString()))
						{
							dtRepeatInstEndDateTime = (System.DateTime)((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[iLastRepeatInstanceDate];
						}
						else
						{
							if (((object[])docCalendarDoc.GetItemValue("RepeatInstanceDates"))[iLastRepeatInstanceDate].ToString() != null)
							{
								dtRepeatInstEndDateTime = System.DateTime.MinValue;
							}
							else
								dtRepeatInstEndDateTime = System.DateTime.MinValue;
						}
					}
					// lastDate, RepeatUntil and RepeatStartDate each follow one pattern: only the
					// first value is read, DBNull or blank leaves DateTime.MinValue, and otherwise
					// the value is cast directly.
					System.DateTime lastDate = System.DateTime.MinValue;
					if (((object[])docCalendarDoc.GetItemValue("lastDate"))[0] != System.DBNull.Value)
					{
						if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("lastDate"))[0].ToString()))
						{
							lastDate = (System.DateTime)((object[])docCalendarDoc.GetItemValue("lastDate"))[0];
						}
						else
						{
							if (((object[])docCalendarDoc.GetItemValue("lastDate"))[0].ToString() != null)
							{
								lastDate = System.DateTime.MinValue;
							}
							else
								lastDate = System.DateTime.MinValue;
						}
					}
					// RepeatUntil keeps MinValue unless its first value is a non-blank DateTime.
					System.DateTime RepeatUntil = System.DateTime.MinValue;
					if (((object[])docCalendarDoc.GetItemValue("RepeatUntil"))[0] != System.DBNull.Value)
					{
						if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("RepeatUntil"))[0].ToString()))
						{
							RepeatUntil = (System.DateTime)((object[])docCalendarDoc.GetItemValue("RepeatUntil"))[0];
						}
						else
						{
							if (((object[])docCalendarDoc.GetItemValue("RepeatUntil"))[0].ToString() != null)
							{
								RepeatUntil = System.DateTime.MinValue;
							}
							else
								RepeatUntil = System.DateTime.MinValue;
						}
					}
					// RepeatStartDate keeps MinValue unless its first value is a non-blank
					// DateTime.
					System.DateTime RepeatStartDate = System.DateTime.MinValue;
					if (((object[])docCalendarDoc.GetItemValue("RepeatStartDate"))[0] != System.DBNull.Value)
					{
						if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("RepeatStartDate"))[0].ToString()))
						{
							RepeatStartDate = (System.DateTime)((object[])docCalendarDoc.GetItemValue("RepeatStartDate"))[0];
						}
						else
						{
							if (((object[])docCalendarDoc.GetItemValue("RepeatStartDate"))[0].ToString() != null)
							{
								RepeatStartDate = System.DateTime.MinValue;
							}
							else
								RepeatStartDate = System.DateTime.MinValue;
						}
					}
					//ConferenceCallInfo : Blank        
					string ConferenceCallInfo = ((object[])docCalendarDoc.GetItemValue("ConferenceCallInfo"))[0] as string;
					//dispAlarms : Blank Y/N 
					string dispAlarms = ((object[])docCalendarDoc.GetItemValue("dispAlarms"))[0] as string;
					//dispAlarmsRd : Y/N
					string dispAlarmsRd = ((object[])docCalendarDoc.GetItemValue("dispAlarmsRd"))[0] as string;
					//dispAppointmentType : Date/time selection for views
					string dispAppointmentType = (string)((object[])docCalendarDoc.GetItemValue("dispAppointmentType"))[0];
					//dispBodyDocLink : Blank N
					string dispBodyDocLink = ((object[])docCalendarDoc.GetItemValue("dispBodyDocLink"))[0] as string;
					//dispDuplicateEntry : Blank Y/N
					string dispDuplicateEntry = ((object[])docCalendarDoc.GetItemValue("dispDuplicateEntry"))[0] as string;
					//dispDuration : Initial default duration value
					string dispDuration = ((object[])docCalendarDoc.GetItemValue("DispDuration"))[0] as string;
					//dispDuration_1
					string dispDuration_1 = ((object[])docCalendarDoc.GetItemValue("dispDuration_1"))[0] as string;
					//dispMeetingPassword : Blank
					string dispMeetingPassword = ((object[])docCalendarDoc.GetItemValue("dispMeetingPassword"))[0] as string;
					//dispMeetingPassword_1 : Blank     
					string dispMeetingPassword_1 = ((object[])docCalendarDoc.GetItemValue("dispMeetingPassword_1"))[0] as string;
					//dispReadRepeatDateList : Blank Y/N/T
					string dispReadRepeatDateList = ((object[])docCalendarDoc.GetItemValue("dispReadRepeatDateList"))[0] as string;
					//dispRepeatAdjust : Weekends/Skip1/Skip2/No Adjust
					string dispRepeatAdjust = ((object[])docCalendarDoc.GetItemValue("dispRepeatAdjust"))[0] as string;
					//dispRepeatDateList : Blank Y/N/T
					string dispRepeatDateList = ((object[])docCalendarDoc.GetItemValue("dispRepeatDateList"))[0] as string;
					//dispRepeateDates : Blank Y/N/T
					string dispRepeateDates = ((object[])docCalendarDoc.GetItemValue("dispRepeateDates"))[0] as string;
					//dispRepeateText : Blank ABCDEFGH, etc
					string dispRepeateText = ((object[])docCalendarDoc.GetItemValue("dispRepeateText"))[0] as string;
					//dispRestrictAttendence : Blank Y/N
					string dispRestrictAttendence = ((object[])docCalendarDoc.GetItemValue("dispRestrictAttendence"))[0] as string;
					//Encrypt
					string Encrypt = ((object[])docCalendarDoc.GetItemValue("Encrypt"))[0] as string;
					//EndDate : temp date name
					System.DateTime EndDate = System.DateTime.MinValue;
					// EndDate is not cast. It goes through ToString and then Convert.ToDateTime,
					// so a text value that parses as a date is also accepted. Both steps use the
					// current culture, so the round trip depends on matching regional settings.
					if (((object[])docCalendarDoc.GetItemValue("EndDate"))[0] != System.DBNull.Value)
					{
						if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("EndDate"))[0].ToString()))
						{
							EndDate = Convert.ToDateTime(((object[])docCalendarDoc.GetItemValue("EndDate"))[0].ToString());
						}
						else
						{
							EndDate = System.DateTime.MinValue;
						}
					}
					//EndDateTime : Blank date, time temp
					System.DateTime EndDateTime = System.DateTime.MinValue;
					// This first assignment from value [0] is overwritten at the next step
					// whenever the array has any element, so the stored EndDateTime is the last
					// value of the item.
					if (((object[])docCalendarDoc.GetItemValue("EndDateTime"))[0] != System.DBNull.Value)
					{
						if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("EndDateTime"))[0].ToString()))
						{
							EndDateTime = (System.DateTime)((object[])docCalendarDoc.GetItemValue("EndDateTime"))[0];
						}
						else
						{
							EndDateTime = System.DateTime.MinValue;
						}
					}
					// The last EndDateTime value wins. For example, [10:00, 11:00] stores 11:00.
					// Convert.ToDateTime("") throws, so a blank last entry sends control to the
					// catch and drops the document.
					if (((object[])docCalendarDoc.GetItemValue("EndDateTime")).Length > 0)
					{
						int EndDateTimeCount = ((object[])docCalendarDoc.GetItemValue("EndDateTime")).Length;
						EndDateTime = Convert.ToDateTime(((object[])docCalendarDoc.GetItemValue("EndDateTime"))[EndDateTimeCount - 1].ToString());
					}
					//RepeatDates : last date of the list
					System.DateTime LastRepeatDate = System.DateTime.MinValue;
					// RepeatEndDate keeps DateTime.MinValue in this method; that value is what
					// goes into its column.
					System.DateTime RepeatEndDate = System.DateTime.MinValue;
					// LastRepeatDate is the final RepeatDates entry. It is set only when that
					// entry is neither DBNull nor blank, and otherwise stays MinValue. A
					// zero-length array is guarded here instead of throwing.
					int RepeatDatesCount = ((object[])docCalendarDoc.GetItemValue("RepeatDates")).Length;
					if (RepeatDatesCount > 0)
					{
						if (((object[])docCalendarDoc.GetItemValue("RepeatDates"))[RepeatDatesCount - 1] != System.DBNull.Value)
						{
							if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("RepeatDates"))[RepeatDatesCount - 1].ToString()))
							{
								LastRepeatDate = (System.DateTime)((object[])docCalendarDoc.GetItemValue("RepeatDates"))[RepeatDatesCount - 1];
							}
						}
					}
					//EndTimeZone : String such as CET
					string EndTimeZone = ((object[])docCalendarDoc.GetItemValue("EndTimeZone"))[0] as string;
					//EnterBlindCopyTo : Blank
					string EnterBlindCopyTo = ((object[])docCalendarDoc.GetItemValue("EnterBlindCopyTo"))[0] as string;
					//EnterCopyTo : Blank or names
					string EnterCopyTo = ((object[])docCalendarDoc.GetItemValue("EnterCopyTo"))[0] as string;
					//EnterSendTo : Blank or names
					string EnterSendTo = ((object[])docCalendarDoc.GetItemValue("EnterSendTo"))[0] as string;
					//ExcludeFromView : Blank
					string ExcludeFromView = ((object[])docCalendarDoc.GetItemValue("ExcludeFromView"))[0] as string;
					//Form : Appointment, Notice 
					string Form = ((object[])docCalendarDoc.GetItemValue("Form"))[0] as string;
					//From
					string From = ((object[])docCalendarDoc.GetItemValue("From"))[0] as string;
					//ISBroadcast : Blank
					string ISBroadcast = ((object[])docCalendarDoc.GetItemValue("ISBroadcast"))[0] as string;
					//LanguagePreference : Blank
					string LanguagePreference = ((object[])docCalendarDoc.GetItemValue("LanguagePreference"))[0] as string;
					//LocalTimeZone : Blank CET        
					string LocalTimeZone = ((object[])docCalendarDoc.GetItemValue("LocalTimeZone"))[0] as string;
					//Location : Blank 
					string Location = ((object[])docCalendarDoc.GetItemValue("Location"))[0] as string;
					// Location is read a second time as a raw object and turned into text with
					// ToString. A non-string first value, which the "as string" read above turned
					// into null, still ends up as text.
					object[] objLocation = (object[])docCalendarDoc.GetItemValue("Location");
					if (objLocation != null && objLocation.Length > 0 && objLocation[0] != null)
					{
						Location = objLocation[0].ToString();
					}
					//Logo : Blank
					string Logo = ((object[])docCalendarDoc.GetItemValue("Logo"))[0] as string;
					//MailOptions : Blank Y
					string MailOptions = ((object[])docCalendarDoc.GetItemValue("MailOptions"))[0] as string;
					//NamePreference
					string NamePreference = ((object[])docCalendarDoc.GetItemValue("NamePreference"))[0] as string;
					//Notes
					string Notes = ((object[])docCalendarDoc.GetItemValue("Notes"))[0] as string;
					//OnlineLocation
					string OnlineLocation = ((object[])docCalendarDoc.GetItemValue("OnlineLocation"))[0] as string;
					//OnlineMeeting : Blank 
					string OnlineMeeting = ((object[])docCalendarDoc.GetItemValue("OnlineMeeting"))[0] as string;
					//OnlinePlace
					string OnlinePlace = ((object[])docCalendarDoc.GetItemValue("OnlinePlace"))[0] as string;
					//OrgConfidential : Blank N/Y
					string OrgConfidential = ((object[])docCalendarDoc.GetItemValue("OrgConfidential"))[0] as string;
					//OrgTable : Blank 
					string OrgTable = ((object[])docCalendarDoc.GetItemValue("OrgTable"))[0] as string;
					//PreventCounter
					string PreventCounter = ((object[])docCalendarDoc.GetItemValue("PreventCounter"))[0] as string;
					//PreventDelegate : Blank 
					string PreventDelegate = ((object[])docCalendarDoc.GetItemValue("PreventDelegate"))[0] as string;
					//Principal
					string Principal = ((object[])docCalendarDoc.GetItemValue("Principal"))[0] as string;
					//R5track: Blank 
					string R5track = ((object[])docCalendarDoc.GetItemValue("R5track"))[0] as string;
					//ReadOnlineLocation : Y/N
					string ReadOnlineLocation = ((object[])docCalendarDoc.GetItemValue("ReadOnlineLocation"))[0] as string;
					//Resources
					string Resources = ((object[])docCalendarDoc.GetItemValue("Resources"))[0] as string;
					//ReturnReceipt
					string ReturnReceipt = ((object[])docCalendarDoc.GetItemValue("ReturnReceipt"))[0] as string;
					//RoomToReserve
					string RoomToReserve = ((object[])docCalendarDoc.GetItemValue("RoomToReserve"))[0] as string;
					//RepeatForUnit : d, ww, m, y
					string RepeatForUnit = ((object[])docCalendarDoc.GetItemValue("RepeatForUnit"))[0] as string;
					//RepeatHow : number
					string RepeatHow = ((object[])docCalendarDoc.GetItemValue("RepeatHow"))[0] as string;
					//RepeatInterval : number
					string RepeatInterval = ((object[])docCalendarDoc.GetItemValue("RepeatInterval"))[0] as string;
					//Repeats
					string Repeats = ((object[])docCalendarDoc.GetItemValue("Repeats"))[0] as string;
					//RepeatUnit
					string RepeatUnit = ((object[])docCalendarDoc.GetItemValue("RepeatUnit"))[0] as string;
					//RepeatWeekends
					string RepeatWeekends = ((object[])docCalendarDoc.GetItemValue("RepeatWeekends"))[0] as string;
					//RestrictAttendence
					string RestrictAttendence = ((object[])docCalendarDoc.GetItemValue("RestrictAttendence"))[0] as string;
					//RR2: Blank 8.5\n
					string RR2 = ((object[])docCalendarDoc.GetItemValue("RR2"))[0] as string;
					//SametimeType
					string SametimeType = ((object[])docCalendarDoc.GetItemValue("SametimeType"))[0] as string;
					//SaveOptions : Blank 
					string SaveOptions = ((object[])docCalendarDoc.GetItemValue("SaveOptions"))[0] as string;
					//SchedulerSwitcher
					string SchedulerSwitcher = ((object[])docCalendarDoc.GetItemValue("SchedulerSwitcher"))[0] as string;
					//SendTo : Blank or names
					string SendTo = ((object[])docCalendarDoc.GetItemValue("SendTo"))[0] as string;
					//Sign : Blank 1
					string Sign = ((object[])docCalendarDoc.GetItemValue("Sign"))[0] as string;
					//StartTimeZone
					string StartTimeZone = ((object[])docCalendarDoc.GetItemValue("StartTimeZone"))[0] as string;
					//tmp fields
					string ClientSupportsAltName = ((object[])docCalendarDoc.GetItemValue("ClientSupportsAltName"))[0] as string;
					// The tmp items each keep only their first value, read with "as string".
					// Multi-valued ones other than tmpLongDayNames lose every value after the
					// first.
					string tmpAdditionalInviteeButton = ((object[])docCalendarDoc.GetItemValue("tmpAdditionalInviteeButton"))[0] as string;
					string tmpAdditionalRoomsButton = ((object[])docCalendarDoc.GetItemValue("tmpAdditionalRoomsButton"))[0] as string;
					string tmpAppointmentType = ((object[])docCalendarDoc.GetItemValue("tmpAppointmentType"))[0] as string;
					string tmpBroadcast = ((object[])docCalendarDoc.GetItemValue("tmpBroadcast"))[0] as string;
					string tmpChair = ((object[])docCalendarDoc.GetItemValue("tmpChair"))[0] as string;
					string tmpConfCallInfo = ((object[])docCalendarDoc.GetItemValue("tmpConfCallInfo"))[0] as string;
					string tmpDefDuration = ((object[])docCalendarDoc.GetItemValue("tmpDefDuration"))[0] as string;
					string tmpDelegee = ((object[])docCalendarDoc.GetItemValue("tmpDelegee"))[0] as string;
					string tmpDuration = ((object[])docCalendarDoc.GetItemValue("tmpDuration"))[0] as string;
					string tmpEndDate1 = ((object[])docCalendarDoc.GetItemValue("tmpEndDate1"))[0] as string;
					string tmpEndDateTZText = ((object[])docCalendarDoc.GetItemValue("tmpEndDateTZText"))[0] as string;
					string tmpEndTime1 = ((object[])docCalendarDoc.GetItemValue("tmpEndTime1"))[0] as string;
					string tmpEndTimeTZTText = ((object[])docCalendarDoc.GetItemValue("tmpEndTimeTZTText"))[0] as string;
					string tmpEndTime_Local = ((object[])docCalendarDoc.GetItemValue("tmpEndTime_Local"))[0] as string;
					string tmpEventLabel = ((object[])docCalendarDoc.GetItemValue("tmpEventLabel"))[0] as string;
					string tmpFYIAttendees = ((object[])docCalendarDoc.GetItemValue("tmpFYIAttendees"))[0] as string;
					string tmpHideTimeZone = ((object[])docCalendarDoc.GetItemValue("tmpHideTimeZone"))[0] as string;
					string tmpICALCompatibilityMode = ((object[])docCalendarDoc.GetItemValue("tmpICALCompatibilityMode"))[0] as string;
					string tmpInviteeName = ((object[])docCalendarDoc.GetItemValue("tmpInviteeName"))[0] as string;
					string tmpLocation = ((object[])docCalendarDoc.GetItemValue("tmpLocation"))[0] as string;
					string tmpLocationOnly = ((object[])docCalendarDoc.GetItemValue("tmpLocationOnly"))[0] as string;
					//tmpLongDayNames
					string tmpLongDayNames = null;
					// tmpLongDayNames is joined the way Categories is, except with semicolons. For
					// example, ["Monday", "", "Tuesday"] gives "Monday;Tuesday", and a non-string
					// first value gives null.
					string strFirstLongDayName;
					string strLongDayName;
					if (((object[])docCalendarDoc.GetItemValue("tmpLongDayNames")).Length > 0)
					{
						strFirstLongDayName = ((object[])docCalendarDoc.GetItemValue("tmpLongDayNames"))[0] as string;
						if (strFirstLongDayName != null)
						{
							for (int j = 0; j < ((object[])docCalendarDoc.GetItemValue("tmpLongDayNames")).Length; j++)
							{
								strLongDayName = ((object[])docCalendarDoc.GetItemValue("tmpLongDayNames"))[j] as string;
								if (strLongDayName != null && strLongDayName != "")
								{
									// Each non-blank day name is appended with a trailing
									// semicolon, which is trimmed below.
									tmpLongDayNames = tmpLongDayNames + strLongDayName + ";";
								}
							}
							if (tmpLongDayNames != null && tmpLongDayNames != "")
							{
								tmpLongDayNames = tmpLongDayNames.Remove(tmpLongDayNames.Length - 1);
							}
							else
							{
								tmpLongDayNames = "";
							}
						}
						else
						{
							tmpLongDayNames = ((object[])docCalendarDoc.GetItemValue("tmpLongDayNames"))[0] as string;
						}
					}
					else
					{
						tmpLongDayNames = "";
					}
					string tmpMonthsNames = ((object[])docCalendarDoc.GetItemValue("tmpMonthsNames"))[0] as string;
					string tmpNoActionBar = ((object[])docCalendarDoc.GetItemValue("tmpNoActionBar"))[0] as string;
					string tmpOEMClient = ((object[])docCalendarDoc.GetItemValue("tmpOEMClient"))[0] as string;
					string tmpOptionalAttendees = ((object[])docCalendarDoc.GetItemValue("tmpOptionalAttendees"))[0] as string;
					string tmpOwner = ((object[])docCalendarDoc.GetItemValue("tmpOwner"))[0] as string;
					string tmpOwnerHW = ((object[])docCalendarDoc.GetItemValue("tmpOwnerHW"))[0] as string;
					string tmpParticipantHW = ((object[])docCalendarDoc.GetItemValue("tmpParticipantHW"))[0] as string;
					string tmpReadCategories = ((object[])docCalendarDoc.GetItemValue("tmpReadCategories"))[0] as string;
					string INetFYINames = ((object[])docCalendarDoc.GetItemValue("INetFYINames"))[0] as string;
					//AltFYINames
					string AltFYINames = null;
					// AltFYINames is joined with semicolons and blank entries are skipped. Zero
					// values, or only blank values, give "".
					string strFirstAltFYIName;
					string strAltFYIName;
					if (((object[])docCalendarDoc.GetItemValue("AltFYINames")).Length > 0)
					{
						strFirstAltFYIName = ((object[])docCalendarDoc.GetItemValue("AltFYINames"))[0] as string;
						if (strFirstAltFYIName != null)
						{
							for (int j = 0; j < ((object[])docCalendarDoc.GetItemValue("AltFYINames")).Length; j++)
							{
								strAltFYIName = ((object[])docCalendarDoc.GetItemValue("AltFYINames"))[j] as string;
								if (strAltFYIName != null && strAltFYIName != "")
								{
									// The trailing semicolon added here is removed once the loop
									// ends.
									AltFYINames = AltFYINames + strAltFYIName + ";";
								}
							}
							if (AltFYINames != null && AltFYINames != "")
							{
								AltFYINames = AltFYINames.Remove(AltFYINames.Length - 1);
							}
							else
							{
								AltFYINames = "";
							}
						}
						else
						{
							AltFYINames = ((object[])docCalendarDoc.GetItemValue("AltFYINames"))[0] as string;
						}
					}
					else
					{
						AltFYINames = "";
					}
					string INetOptionalNames = ((object[])docCalendarDoc.GetItemValue("INetOptionalNames  "))[0] as string;
					//AltOptionalNames
					string AltOptionalNames = null;
					// AltOptionalNames uses the same semicolon join, with the same null result
					// when the first value is not a string.
					string strFirstAltOptionalName;
					string strAltOptionalName;
					if (((object[])docCalendarDoc.GetItemValue("AltOptionalNames")).Length > 0)
					{
						strFirstAltOptionalName = ((object[])docCalendarDoc.GetItemValue("AltOptionalNames"))[0] as string;
						if (strFirstAltOptionalName != null)
						{
							for (int j = 0; j < ((object[])docCalendarDoc.GetItemValue("AltOptionalNames")).Length; j++)
							{
								strAltOptionalName = ((object[])docCalendarDoc.GetItemValue("AltOptionalNames"))[j] as string;
								if (strAltOptionalName != null && strAltOptionalName != "")
								{
									// The trailing semicolon added here is removed once the loop
									// ends.
									AltOptionalNames = AltOptionalNames + strAltOptionalName + ";";
								}
							}
							if (AltOptionalNames != null && AltOptionalNames != "")
							{
								AltOptionalNames = AltOptionalNames.Remove(AltOptionalNames.Length - 1);
							}
							else
							{
								AltOptionalNames = "";
							}
						}
						else
						{
							AltOptionalNames = ((object[])docCalendarDoc.GetItemValue("AltOptionalNames"))[0] as string;
						}
					}
					else
					{
						AltOptionalNames = "";
					}
					string INetRequiredNames = ((object[])docCalendarDoc.GetItemValue("INetRequiredNames  "))[0] as string;
					//AltRequiredNames
					string AltRequiredNames = null;
					// AltRequiredNames uses the same semicolon join, with the same null result
					// when the first value is not a string.
					string strFirstAltRequiredName;
					string strAltRequiredName;
					if (((object[])docCalendarDoc.GetItemValue("AltRequiredNames")).Length > 0)
					{
						strFirstAltRequiredName = ((object[])docCalendarDoc.GetItemValue("AltRequiredNames"))[0] as string;
						if (strFirstAltRequiredName != null)
						{
							for (int j = 0; j < ((object[])docCalendarDoc.GetItemValue("AltRequiredNames")).Length; j++)
							{
								strAltRequiredName = ((object[])docCalendarDoc.GetItemValue("AltRequiredNames"))[j] as string;
								if (strAltRequiredName != null && strAltRequiredName != "")
								{
									// The trailing semicolon added here is removed once the loop
									// ends.
									AltRequiredNames = AltRequiredNames + strAltRequiredName + ";";
								}
							}
							if (AltRequiredNames != null && AltRequiredNames != "")
							{
								AltRequiredNames = AltRequiredNames.Remove(AltRequiredNames.Length - 1);
							}
							else
							{
								AltRequiredNames = "";
							}
						}
						else
						{
							AltRequiredNames = ((object[])docCalendarDoc.GetItemValue("AltRequiredNames"))[0] as string;
						}
					}
					else
					{
						AltRequiredNames = "";
					}
					string tmpReadResources = ((object[])docCalendarDoc.GetItemValue("tmpReadResources"))[0] as string;
					string tmpRepeatConflictDates = ((object[])docCalendarDoc.GetItemValue("tmpRepeatConflictDates"))[0] as string;
					string tmpRepeatsText = ((object[])docCalendarDoc.GetItemValue("tmpRepeatsText"))[0] as string;
					string tmpRequiredAttendees = ((object[])docCalendarDoc.GetItemValue("tmpRequiredAttendees"))[0] as string;
					string tmpResources = ((object[])docCalendarDoc.GetItemValue("tmpResources"))[0] as string;
					string tmpRID = ((object[])docCalendarDoc.GetItemValue("tmpRID"))[0] as string;
					string tmpRIMDMP = ((object[])docCalendarDoc.GetItemValue("tmpRIMDMP"))[0] as string;
					string tmpRIW = ((object[])docCalendarDoc.GetItemValue("tmpRIW"))[0] as string;
					string tmpRIY = ((object[])docCalendarDoc.GetItemValue("tmpRIY"))[0] as string;
					string tmpRoom = ((object[])docCalendarDoc.GetItemValue("tmpRoom"))[0] as string;
					string tmpRoom1 = ((object[])docCalendarDoc.GetItemValue("tmpRoom1"))[0] as string;
					string tmpRooms = ((object[])docCalendarDoc.GetItemValue("tmpRooms"))[0] as string;
					string tmpRW = ((object[])docCalendarDoc.GetItemValue("tmpRW"))[0] as string;
					string tmpScheduleSwitch = ((object[])docCalendarDoc.GetItemValue("tmpScheduleSwitch"))[0] as string;
					string tmpSentBy = ((object[])docCalendarDoc.GetItemValue("tmpSentBy"))[0] as string;
					string tmpSeperator = ((object[])docCalendarDoc.GetItemValue("tmpSeperator"))[0] as string;
					string tmpShortDayNames = ((object[])docCalendarDoc.GetItemValue("tmpShortDayNames"))[0] as string;
					string tmpStartDate1 = ((object[])docCalendarDoc.GetItemValue("tmpStartDate1"))[0] as string;
					string tmpStartDateTZTText = ((object[])docCalendarDoc.GetItemValue("tmpStartDateTZTText"))[0] as string;
					string tmpStartTime1 = ((object[])docCalendarDoc.GetItemValue("tmpStartTime1"))[0] as string;
					string tmpStartTimeTZTText = ((object[])docCalendarDoc.GetItemValue("tmpStartTimeTZTText"))[0] as string;
					string tmpStartTime_Local = ((object[])docCalendarDoc.GetItemValue("tmpStartTime_Local"))[0] as string;
					string tmpSubEncrypt = ((object[])docCalendarDoc.GetItemValue("tmpSubEncrypt"))[0] as string;
					string tmpSubSign = ((object[])docCalendarDoc.GetItemValue("tmpSubSign"))[0] as string;
					string tmpTopicEdit = ((object[])docCalendarDoc.GetItemValue("tmpTopicEdit"))[0] as string;
					string tmpTopicRead = ((object[])docCalendarDoc.GetItemValue("tmpTopicRead"))[0] as string;
					string tmpTZText = ((object[])docCalendarDoc.GetItemValue("tmpTZText"))[0] as string;
					string tmpWhichList = ((object[])docCalendarDoc.GetItemValue("tmpWhichList"))[0] as string;
					string WebDateTimeInit = ((object[])docCalendarDoc.GetItemValue("WebDateTimeInit"))[0] as string;
					string WhiteBoardContent = ((object[])docCalendarDoc.GetItemValue("WhiteBoardContent"))[0] as string;
					string AudioVideoFlags = ((object[])docCalendarDoc.GetItemValue("AudioVideoFlags"))[0] as string;
					string BlindCopyTo = ((object[])docCalendarDoc.GetItemValue("BlindCopyTo"))[0] as string;
					// CopyTo is the one single-value item with a length guard: an empty value
					// array gives "" instead of an index exception. Only the first recipient is
					// kept.
					string CopyTo;
					if (((object[])docCalendarDoc.GetItemValue("CopyTo")).Length > 0)
					{
						CopyTo = ((object[])docCalendarDoc.GetItemValue("CopyTo"))[0] as string;
					}
					else
					{
						CopyTo = "";
					}
					string DeliveryReport = ((object[])docCalendarDoc.GetItemValue("DeliveryReport"))[0] as string;
					string dispRepeateDateList = ((object[])docCalendarDoc.GetItemValue("dispRepeateDateList"))[0] as string;
					string dispNum = ((object[])docCalendarDoc.GetItemValue("dispNum"))[0] as string;
					string INetBlindCopyTo = ((object[])docCalendarDoc.GetItemValue("INetBlindCopyTo"))[0] as string;
					string INetCopyTo = ((object[])docCalendarDoc.GetItemValue("INetCopyTo"))[0] as string;
					string INetSendTo = ((object[])docCalendarDoc.GetItemValue("INetSendTo"))[0] as string;
					string IsExternal = ((object[])docCalendarDoc.GetItemValue("IsExternal"))[0] as string;
					string MeetingPassword = ((object[])docCalendarDoc.GetItemValue("MeetingPassword"))[0] as string;
					string MeetingType = ((object[])docCalendarDoc.GetItemValue("MeetingType"))[0] as string;
					string Moderator = ((object[])docCalendarDoc.GetItemValue("Moderator"))[0] as string;
					string OnlinePlaceToReserve = ((object[])docCalendarDoc.GetItemValue("OnlinePlaceToReserve"))[0] as string;
					string OrgRepeat = ((object[])docCalendarDoc.GetItemValue("OrgRepeat"))[0] as string;
					string Presenters = ((object[])docCalendarDoc.GetItemValue("Presenters"))[0] as string;
					//RepeatAdjust
					string RepeatAdjust = null;
					// RepeatAdjust is joined with semicolons and blank entries are skipped. For
					// example, ["a", "b"] gives "a;b".
					string strFirstRepeatAdjust;
					string strRepeatAdjustValue;
					if (((object[])docCalendarDoc.GetItemValue("RepeatAdjust")).Length > 0)
					{
						strFirstRepeatAdjust = ((object[])docCalendarDoc.GetItemValue("RepeatAdjust"))[0] as string;
						if (strFirstRepeatAdjust != null)
						{
							for (int j = 0; j < ((object[])docCalendarDoc.GetItemValue("RepeatAdjust")).Length; j++)
							{
								strRepeatAdjustValue = ((object[])docCalendarDoc.GetItemValue("RepeatAdjust"))[j] as string;
								if (strRepeatAdjustValue != null && strRepeatAdjustValue != "")
								{
									// The trailing semicolon added here is removed once the loop
									// ends.
									RepeatAdjust = RepeatAdjust + strRepeatAdjustValue + ";";
								}
							}
							if (RepeatAdjust != null && RepeatAdjust != "")
							{
								RepeatAdjust = RepeatAdjust.Remove(RepeatAdjust.Length - 1);
							}
							else
							{
								RepeatAdjust = "";
							}
						}
						else
						{
							RepeatAdjust = ((object[])docCalendarDoc.GetItemValue("RepeatAdjust"))[0] as string;
						}
					}
					else
					{
						RepeatAdjust = "";
					}
					string STPermissions = ((object[])docCalendarDoc.GetItemValue("STPermissions"))[0] as string;
					string STPermPresent = ((object[])docCalendarDoc.GetItemValue("STPermPresent"))[0] as string;
					string STRecordMeeting = ((object[])docCalendarDoc.GetItemValue("STRecordMeeting"))[0] as string;
					string tmpappttype = ((object[])docCalendarDoc.GetItemValue("tmpappttype"))[0] as string;
					string txtNum = ((object[])docCalendarDoc.GetItemValue("txtNum"))[0] as string;
					string xMtg = ((object[])docCalendarDoc.GetItemValue("xMtg"))[0] as string;
					string xToDo = ((object[])docCalendarDoc.GetItemValue("xToDo"))[0] as string;
					string UpdateSeq = ((object[])docCalendarDoc.GetItemValue("UpdateSeq"))[0] as string;
					//StartDate
					System.DateTime StartDate = System.DateTime.MinValue;
					// StartDate, like EndDate, goes through ToString and Convert.ToDateTime, so it
					// accepts date text as well as DateTime values, using the current culture.
					if (((object[])docCalendarDoc.GetItemValue("StartDate"))[0] != System.DBNull.Value)
					{
						if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("StartDate"))[0].ToString()))
						{
							StartDate = Convert.ToDateTime(((object[])docCalendarDoc.GetItemValue("StartDate"))[0].ToString());
						}
						else
						{
							StartDate = System.DateTime.MinValue;
						}
					}
					//STARTDATETIME : Datetime
					System.DateTime STARTDATETIME = System.DateTime.MinValue;
					// STARTDATETIME is cast directly, so a non-blank value that is not a boxed
					// DateTime throws and drops the document.
					if (((object[])docCalendarDoc.GetItemValue("STARTDATETIME"))[0] != System.DBNull.Value)
					{
						if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("STARTDATETIME"))[0].ToString()))
						{
							STARTDATETIME = (System.DateTime)((object[])docCalendarDoc.GetItemValue("STARTDATETIME"))[0];
						}
						else
						{
							STARTDATETIME = System.DateTime.MinValue;
						}
					}
					//StartTime : Datetimes
					System.DateTime StartTime = System.DateTime.MinValue;
					if (((object[])docCalendarDoc.GetItemValue("StartTime"))[0] != System.DBNull.Value)
					{
						// StartTime also checks the runtime type, so a non-DateTime value such as
						// a string becomes MinValue instead of throwing. EndTime below has no such
						// check.
						if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("StartTime"))[0].ToString()) && ((object[])docCalendarDoc.GetItemValue("StartTime"))[0].GetType().ToString().Equals("System.DateTime"))
						{
							StartTime = (System.DateTime)((object[])docCalendarDoc.GetItemValue("StartTime"))[0];
						}
						else
						{
							StartTime = System.DateTime.MinValue;
						}
					}
					//EndTime : Datetimes
					System.DateTime EndTime = System.DateTime.MinValue;
					if (((object[])docCalendarDoc.GetItemValue("EndTime"))[0] != System.DBNull.Value)
					{
						if (!string.IsNullOrEmpty(((object[])docCalendarDoc.GetItemValue("EndTime"))[0].ToString()))
						{
							EndTime = (System.DateTime)((object[])docCalendarDoc.GetItemValue("EndTime"))[0];
						}
						else
						{
							EndTime = System.DateTime.MinValue;
						}
					}
					//RepeatFor : repeat count
					int RepeatFor;
					// An empty first RepeatFor value means a count of 0. Otherwise Convert.ToInt32
					// converts the boxed value; a double rounds to the nearest integer with ties
					// to even, so 3.0 gives 3 and 2.5 gives 2.
					if (((object[])docCalendarDoc.GetItemValue("RepeatFor"))[0].ToString() == "")
					{
						RepeatFor = 0;
					}
					else
					{
						RepeatFor = Convert.ToInt32(((object[])docCalendarDoc.GetItemValue("RepeatFor"))[0]);
					}
					//Alarms
					string Alarms = "";
					// Alarms stays "" unless the first value is non-null with non-empty text. A
					// non-string value with text still yields null through "as string".
					if (((object[])docCalendarDoc.GetItemValue("Alarms"))[0] != null && ((object[])docCalendarDoc.GetItemValue("Alarms"))[0].ToString() != string.Empty)
					{
						Alarms = ((object[])docCalendarDoc.GetItemValue("Alarms"))[0] as string;
					}
					//AlarmOffSet
					string strAlarmoffset;
					int AlarmOffset = 0;
					// The alarm offset is trimmed, parsed as a decimal in the current culture,
					// then rounded to an int with ties to even. For example, " -15 " gives -15,
					// "10.5" gives 10 and "11.5" gives 12. DBNull or blank text leaves 0.
					if (((object[])docCalendarDoc.GetItemValue("$AlarmOffset"))[0] != System.DBNull.Value)
					{
						strAlarmoffset = ((object[])docCalendarDoc.GetItemValue("$AlarmOffset"))[0].ToString();
						if (strAlarmoffset != null && strAlarmoffset != "")
						{
							strAlarmoffset = strAlarmoffset.Trim();
							AlarmOffset = Convert.ToInt32(Convert.ToDecimal(strAlarmoffset));
						}
					}
					//$AlarmSendTo
					string strAlarmSendTo = null;
					string strFirstAlarmSendTo;
					string strAlarmSendToAddress;
					// $AlarmSendTo addresses are joined with commas and blank entries are skipped.
					// For example, ["a@x", "b@x"] gives "a@x,b@x", and a zero-length array gives
					// "".
					if (((object[])docCalendarDoc.GetItemValue("$AlarmSendTo")).Length > 0)
					{
						strFirstAlarmSendTo = ((object[])docCalendarDoc.GetItemValue("$AlarmSendTo"))[0] as string;
						if (strFirstAlarmSendTo != null)
						{
							for (int j = 0; j < ((object[])docCalendarDoc.GetItemValue("$AlarmSendTo")).Length; j++)
							{
								strAlarmSendToAddress = ((object[])docCalendarDoc.GetItemValue("$AlarmSendTo"))[j] as string;
								if (strAlarmSendToAddress != null && strAlarmSendToAddress != "")
								{
									// Each non-blank address is appended with a trailing comma,
									// which is removed after the loop.
									strAlarmSendTo = strAlarmSendTo + strAlarmSendToAddress + ",";
								}
							}
							if (strAlarmSendTo != null && strAlarmSendTo != "")
							{
								strAlarmSendTo = strAlarmSendTo.Remove(strAlarmSendTo.Length - 1);
							}
							else
							{
								strAlarmSendTo = "";
							}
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
					// The same fixed folder name fills both of the columns that follow the leading
					// 0.
					string strFolderName = "Calendar";
					// DataRowCollection.Add(object[]) fills columns by position. Inserting,
					// removing or reordering any entry shifts every later value into the wrong
					// column, or fails when a type does not match, so this list must stay in step
					// with CalendarTable's column definitions. The "False" literal fills its
					// column with a constant string.
					CalendarTable.Rows.Add(new object[] {                                    
						0,
						strFolderName,
						strFolderName,
						AltChair,
						AppointmentType,
						ApptUNID,
						Body,
						BodyFormat,
						BookFreeTime,
						Broadcast,
						AltChairName,
						strCategories,
						Chair,
						Subject,
						ConferenceCallInfo,
						dispAlarms,
						dispAlarmsRd,
						dispAppointmentType,
						dispBodyDocLink,
						dispDuplicateEntry,
						dispDuration,
						dispDuration_1,
						dispMeetingPassword,
						dispMeetingPassword_1,
						dispReadRepeatDateList,
						dispRepeatAdjust,
						dispRepeatDateList,
						dispRepeateDates,
						dispRepeateText,
						dispRestrictAttendence,
						Encrypt,
						EndDate,
						EndDateTime,
						EndTimeZone,
						EnterBlindCopyTo,
						EnterCopyTo,
						EnterSendTo,
						ExcludeFromView,
						Form,
						From,
						ISBroadcast,
						LanguagePreference,
						LocalTimeZone,
						Location,
						Logo,
						MailOptions,
						NamePreference,
						Notes,
						OnlineLocation,
						OnlineMeeting,
						OnlinePlace,
						OrgConfidential,
						OrgTable,
						PreventCounter,
						PreventDelegate,
						Principal,
						R5track,
						ReadOnlineLocation,
						Resources,
						ReturnReceipt,
						RoomToReserve,
						SaveOptions,
						SchedulerSwitcher,
						Sign,
						StartDate,
						STARTDATETIME,
						StartTime,
						StartTimeZone,
						ClientSupportsAltName,
						tmpAdditionalInviteeButton,
						tmpAdditionalRoomsButton,
						tmpAppointmentType,
						tmpBroadcast,
						tmpChair,
						tmpConfCallInfo,
						tmpDefDuration,
						tmpDelegee,
						tmpDuration,
						tmpEndDate1,
						tmpEndDateTZText,
						tmpEndTime1,
						tmpEndTimeTZTText,
						tmpEndTime_Local,
						tmpEventLabel,
						tmpFYIAttendees,
						tmpHideTimeZone,
						tmpICALCompatibilityMode,
						tmpInviteeName,
						tmpLocation,
						tmpLocationOnly,
						tmpLongDayNames,
						tmpMonthsNames,
						tmpNoActionBar,
						tmpOEMClient,
						tmpOptionalAttendees,
						tmpOwner,
						tmpOwnerHW,
						tmpParticipantHW,
						tmpReadCategories,
						AltFYINames,
						AltOptionalNames,
						AltRequiredNames,
						tmpReadResources,
						tmpRepeatConflictDates,
						tmpRepeatsText,
						tmpRequiredAttendees,
						tmpResources,
						tmpRID,
						tmpRIMDMP,
						tmpRIW,
						tmpRIY,
						tmpRoom,
						tmpRoom1,
						tmpRooms,
						tmpRW,
						tmpScheduleSwitch,
						tmpSentBy,
						tmpSeperator,
						tmpShortDayNames,
						tmpStartDate1,
						tmpStartDateTZTText,
						tmpStartTime1,
						tmpStartTimeTZTText,
						tmpStartTime_Local,
						tmpSubEncrypt,
						tmpSubSign,
						tmpTopicEdit,
						tmpTopicRead,
						tmpTZText,
						UpdateSeq,           // Update Serial Number      
						WebDateTimeInit,
						WhiteBoardContent,
						AudioVideoFlags,
						BlindCopyTo,
						CopyTo,
						DeliveryReport,
						dispRepeateDateList,
						dispNum,
						EndTime,
						INetBlindCopyTo,
						INetCopyTo,
						INetSendTo,
						IsExternal,
						MeetingPassword,
						MeetingType,
						Moderator,
						OnlinePlaceToReserve,
						OrgRepeat,
						Presenters,
						RepeatAdjust,
						RepeatFor,          // Repeat count      
						RepeatForUnit,
						RepeatHow,
						RepeatInterval,
						Repeats,
						RepeatStartDate,
						RepeatUnit,
						RepeatUntil,
						RepeatWeekends,
						RestrictAttendence,
						RR2,
						SametimeType,
						SendTo,
						STPermissions,
						STPermPresent,
						STRecordMeeting,
						tmpappttype,
						tmpWhichList,
						txtNum,
						xMtg,
						xToDo,
						"False",//sendMeetingUpdate
						lastDate,
						dtCalendarStartDateTime,
						dtCalendarEndDateTime,
						dtRepeatInstStartDateTime,//repetition
						dtRepeatInstEndDateTime,//repetition
						Alarms,
						AlarmOffset,
						strAlarmSendTo,
						LastRepeatDate,
						RepeatEndDate,
						strRepeatInstanceDates
					});
					// The row just added is the last one in the table, so it is fetched by Count -
					// 1 to be passed on.
					objCalenderRow = CalendarTable.Rows[CalendarTable.Rows.Count - 1];
					if (objCalenderRow != null)
					{
						// An encrypted document adds to m_iEncryptedCalendar only when its
						// ApptUNID is not already in m_objListOfAppt. A null ApptUNID is stored as
						// DBNull, and its ToString gives "".
						if (!m_objListOfAppt.Contains(objCalenderRow["ApptUNID"].ToString()))
						{
							if (docCalendarDoc.IsEncrypted)
							{ m_iEncryptedCalendar++; }
						}
						// createCalenderItem receives the filled row together with the credentials
						// and calendar service held by this class, so the row must be complete
						// before this call.
						createCalenderItem(objCalenderRow, UserName, UserPassword, obj_CalendarService);
						// Removing the row right after use stops rows from piling up in
						// CalendarTable across documents. After this line the row is detached and
						// must not be used again.
						CalendarTable.Rows.Remove(objCalenderRow);
						// CalenderCnt counts only documents that got this far, so forms that were
						// skipped and documents that failed are not included.
						CalenderCnt++;
						// DoEvents pumps pending window messages so the form stays responsive
						// during a long conversion.
						System.Windows.Forms.Application.DoEvents();
						// The status update goes through Invoke with UpdateCalenderDelegate,
						// passing the count as text and the NSF path to updateCalenderStatus.
						m_objStatusReport.Invoke(new UpdateCalenderDelegate(updateCalenderStatus), CalenderCnt.ToString(), m_strNsfPath);

						// A second DoEvents lets the UI process anything the status update queued.
						System.Windows.Forms.Application.DoEvents();
					}
					
				}
			}
			catch (System.Exception exp)
			{
				// The separator line carrying the NSF name groups the next two log lines under the
				// file being processed.
				m_objLogFile.Error("-------------" + m_strNSFName + "---------------");
				m_objLogFile.Error("NsfToEml class -> addCalendarTableData() : " + exp.Message);
				m_objLogFile.Error("Stack Strace :: " + exp.StackTrace);
			}
			finally
			{
				// ReleaseComObject decrements the runtime callable wrapper's reference count. It
				// runs on both the success and failure paths. Setting the parameter to null only
				// clears this method's local copy, not any reference the caller still holds.
				if (docCalendarDoc != null)
					Marshal.ReleaseComObject(docCalendarDoc);
				docCalendarDoc = null;
			}
		}
	}
}
