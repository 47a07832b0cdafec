/*
 * Turns one calendar entry's repeat fields from a DataRow into iCalendar-style recurrence text: a
 * DTSTART line, a DTEND line and an optional RRULE line. Custom date lists, and weekly repeats
 * with an interval above 1, are handled differently: each listed date becomes its own single
 * event. GenerateRecurData is the entry point. It formats dates through CreateDateValue and times
 * through CreateTimeValue and CreateUntillTimeValue, picks the frequency and the BYDAY or
 * BYMONTHDAY parts from the repeat unit, and passes every part to CreateRucurData to assemble the
 * text. All date text is produced through a fixed en-US culture and split on spaces, slashes and
 * colons, so each formatter depends on that layout. Every method except the constructors catches
 * its own exceptions, logs the message and stack trace, and returns null.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using Google.GData.Extensions;

using Google.GData.Apps;
using Google.GData.Client;
using Google.GData.Contacts;
using Google.GData.Calendar;

using System.Globalization;
using log4net;

#endregion


namespace LotusToCloud
{
	/// <summary>
	/// Holds the row of one calendar entry plus a flag that GenerateRecurData sets when the entry
	/// must go over as separate single events rather than one recurring event.
	/// </summary>
	class CalendarCreater
	{

         /// <summary>
         /// Row that every repeat, time and type column is read from; set once by the constructor.
         /// GenerateRecurData reads from this row, not from its own row parameter, which it only
         /// passes on to CalendarMigration.
         /// </summary>
         private DataRow m_objDataRow;
         /// <summary>
         /// Set to false in the constructor and only ever set to true, by the weekly case with an
         /// interval above 1 or by the custom-dates case. When it is true, GenerateRecurData
         /// creates single events and returns null instead of a rule.
         /// </summary>
         private bool m_bMigrateEachRepeatDate;

         #region DECLARATIONS

         /// <summary>
         /// Shared logger that every catch block in the class writes the exception message and
         /// stack trace to.
         /// </summary>
         public static log4net.ILog m_objLogFile;
         //the calendar code writes dates and reads them back in the US format (M/d/yyyy h:mm:ss tt)
         internal static readonly CultureInfo m_objUSCulture = CultureInfo.GetCultureInfo("en-US");
         #endregion

         #region STARTUP
         /// <summary>
         /// Runs before the class is first used, so m_objLogFile is ready before any catch block
         /// logs.
         /// </summary>
         static CalendarCreater()
         {
            m_objLogFile = log4net.LogManager.GetLogger("CalendarCreater class");
         }

         /// <summary>
         /// Only stores the row and clears the per-date flag; nothing is read from the row until
         /// GenerateRecurData runs.
         /// </summary>
         public CalendarCreater(DataRow p_objDataRow)
         {
            this.m_bMigrateEachRepeatDate = false;
            this.m_objDataRow = p_objDataRow;
         }

         #endregion

         #region CREATE TIMEZONE VALUE

         /// <summary>
         /// Returns the recurrence text, or null in three cases: the row has neither RepeatForUnit
         /// nor RepeatUnit, per-date migration was done instead, or a step throws (for example, a
         /// DBNull in a date column fails the DateTime cast). p_bIsAllDay chooses plain dates
         /// versus date-times joined with "T". The row, service and email parameters are used only
         /// to create the single events in per-date mode.
         /// </summary>
         public string GenerateRecurData(bool p_bIsAllDay, DataRow p_objDataRow, Google.GData.Calendar.CalendarService p_objCalendarService, string p_strUserEmail)
         {
             // Each local holds one rule part. Only DTSTART, DTEND, FREQ, BYDAY, UNTIL, BYMONTHDAY
             // and INTERVAL are ever assigned here, so the rest reach CreateRucurData as null and
             // are left out of the text.
             string DTSTART = null;
             string DTEND = null;
             string FREQ = null;
             string BYDAY = null;
             string UNTIL = null;
             string RecuranceData = null;
             string WKST = null;
             string BYMONTHDAY = null;
             string BYYEARDAY = null;
             string BYWEEKNO = null;
             string BYMONTH = null;
             string BYSETPOS = null;
             string BYMINUTE = null;
             string BYHOUR = null;
             string COUNT = null;
             string INTERVAL = null;

             try
             {
                // The four dates are cast directly; a DBNull value throws and ends in the catch
                // block, which returns null.
                DateTime dtRepeatStartDate = (DateTime)m_objDataRow["RepeatStartDate"];
                DateTime dtRepeatUntilDate = (DateTime)m_objDataRow["RepeatUntil"];
                DateTime dtInstanceEndDate = (DateTime)m_objDataRow["RepeatInstEndDateTime"];
                DateTime dtRepeatDate = (DateTime)m_objDataRow["RepeatDates"];

                {

                   // Takes the date part of the start. For example, "3/7/2011 2:05:09 PM" gives
                   // ["3","7","2011"], and CreateDateValue turns that into "20110307".
                   string[] strDateTimeParts = dtRepeatStartDate.ToString(m_objUSCulture).Split(' ');
                   string[] strDateParts = strDateTimeParts[0].Split('/');
                   DTSTART = CreateDateValue(DTSTART, strDateParts);
                   // DTEND starts as the same day because the end differs only by the time joined
                   // below; all-day entries therefore keep DTEND equal to DTSTART.
                   DTEND = DTSTART;
                }

                ///Check if repeat data is not null(Blank property)
                if (dtRepeatDate != DateTime.MinValue)
                {
                   // The UNTIL date comes from the first of RepeatDates, RepeatInstEndDateTime and
                   // RepeatUntil that is not DateTime.MinValue, checked in that order. RepeatUntil
                   // is used when both others are MinValue, whatever its own value.
                   string[] strDateTimeParts = dtRepeatDate.ToString(m_objUSCulture).Split(' ');
                   string[] strDateParts = strDateTimeParts[0].Split('/');
                   UNTIL = CreateDateValue(UNTIL, strDateParts);
                }
                else if (dtInstanceEndDate != DateTime.MinValue)
                {
                   string[] strDateTimeParts = dtInstanceEndDate.ToString(m_objUSCulture).Split(' ');
                   string[] strDateParts = strDateTimeParts[0].Split('/');
                   UNTIL = CreateDateValue(UNTIL, strDateParts);
                }
                else
                {
                   string[] strDateTimeParts = dtRepeatUntilDate.ToString(m_objUSCulture).Split(' ');
                   string[] strDateParts = strDateTimeParts[0].Split('/');
                   UNTIL = CreateDateValue(UNTIL, strDateParts);
                }
                // For timed entries each date gets "T" plus a six-digit time and "Z", so
                // "20110307" becomes, for example, "20110307T140509Z". All-day entries keep plain
                // yyyyMMdd dates.
                if (!p_bIsAllDay)
                {
                   {
                    //DTSTART
                    string strStartTime = this.CreateTimeValue((DateTime)m_objDataRow["StartTime"]);
                    string strEndTime = this.CreateTimeValue((DateTime)m_objDataRow["EndTime"]);
                    // The UNTIL time always comes from RepeatInstEndDateTime, even when the UNTIL
                    // date was taken from RepeatDates or RepeatUntil.
                    string strLastInstanceTime = this.CreateUntillTimeValue(dtInstanceEndDate);


                    // Trim only strips edge spaces; the joined value has none unless the date part
                    // came back null from a failed CreateDateValue.
                    DTSTART = (DTSTART + "T" + strStartTime).Trim();

                    // AppointmentType "1" makes the end equal the start, so the EndTime column has
                    // no effect for that type.
                    if (m_objDataRow["AppointmentType"].ToString() == "1")
                    {
                        DTEND = DTSTART;
                    }
                    else
                    {
                       DTEND = (DTEND + "T" + strEndTime).Trim();
                    }
                    // UNTIL becomes the last date plus the last instance's time, for example
                    // "20110630T093000Z".
                    UNTIL = (UNTIL + "T" + strLastInstanceTime).Trim();

                   }
                }

               /// Check if RepeatsForUnit and RepeatsUnit are not null. if so then we need to go ahead with our normal processing else nothing else is required as we already have set the start and end date-time properly.
               /// 
               if (!(string.IsNullOrEmpty(m_objDataRow["RepeatForUnit"].ToString()) && string.IsNullOrEmpty(m_objDataRow["RepeatUnit"].ToString())))
               {
                   // Work continues when either RepeatForUnit or RepeatUnit is non-empty; when
                   // both are empty, control falls to the final return null. INTERVAL is copied
                   // only when RepeatInterval is non-empty, so otherwise it stays null and
                   // Convert.ToInt16 below reads it as 0.
                   if (!string.IsNullOrEmpty((string)m_objDataRow["RepeatInterval"]))
                  {
                    INTERVAL = m_objDataRow["RepeatInterval"] as string; ///interval is common.
                  }

                   string[] arrRepeatDates = null;
                   // The unit code picks the rule parts: D, Y and YD set only FREQ; W and MP add
                   // BYDAY; MD adds BYMONTHDAY; C switches to per-date migration. Any other code
                   // leaves FREQ null, and CreateRucurData then writes only the DTSTART and DTEND
                   // lines.
                   switch (m_objDataRow["RepeatUnit"].ToString())
                  {
                    #region DAILY
                    case ("D"):
                    {
                       {
                          ///Daily recurrance

                          FREQ = GetFrequecyValue(m_objDataRow["RepeatUnit"].ToString());
                       }
                       break;
                    }
                    #endregion

                    #region WEEKLY

                    case ("W"):
                    {
                       {
                          // W gives FREQ=WEEKLY; without a RepeatAdjust value the rule repeats on
                          // the start date's weekday alone.
                          FREQ = GetFrequecyValue(m_objDataRow["RepeatUnit"].ToString());

                            if (!string.IsNullOrEmpty(m_objDataRow["RepeatAdjust"].ToString()))
                            {
                                // RepeatAdjust holds day numbers separated by semicolons. For
                                // example, "1;3;5" in Notes mode gives BYDAY "MO,WE,FR".
                                BYDAY = GetWeeklyMultipleBDayValue(m_objDataRow["RepeatAdjust"].ToString().Split(';'));

                                //this line checks whether repeat unit entry is more than 1 in Lotus Notes. Ex: Repeat for every 3 Weeks Say. so here Lotus allows Repeat unit entry. In google we don't have this feature.
                                if(Convert.ToInt16(INTERVAL) > 1)
                                {
                                    // With an interval such as "3", the weekly rule is dropped and
                                    // each date in RepeateDateCollection is created as its own
                                    // event. An interval of "1", or none (read as 0), keeps the
                                    // RRULE.
                                    this.m_bMigrateEachRepeatDate = true;
                                    arrRepeatDates = this.m_objDataRow["RepeateDateCollection"].ToString().Split(';');                               
                                }

                            }
                       }
                       break;
                    }
                    #endregion
                    #region MONTHLY BY DAY
                    case ("MD"):
                    {
                       {
                          FREQ = GetFrequecyValue(m_objDataRow["RepeatUnit"].ToString());

                            // Only the separator changes; the day numbers pass through as written,
                            // so "1;15" becomes BYMONTHDAY=1,15.
                            if (!string.IsNullOrEmpty(m_objDataRow["RepeatAdjust"].ToString()))
                            {
                                    ///It can be a comma separated string or a single string entry.
                                    BYMONTHDAY = m_objDataRow["RepeatAdjust"].ToString().Replace(";", ",");
                            }
                          break;
                       }
                    }
                    #endregion

                    #region MONTHLY BY PATTERN

                    case ("MP"):
                    {
                       {
                          // MP also gives FREQ=MONTHLY; unlike MD it fills BYDAY with positional
                          // weekday codes instead of BYMONTHDAY.
                          FREQ = GetFrequecyValue(m_objDataRow["RepeatUnit"].ToString());
                            if (!string.IsNullOrEmpty(m_objDataRow["RepeatAdjust"].ToString()))
                            {
                                // A pattern such as "2.3" (prefix 2, day number 3) becomes "2WE"
                                // in Notes mode; GetMPBDayValue explains the entries containing
                                // "5.".
                                BYDAY = GetMPBDayValue(m_objDataRow["RepeatAdjust"].ToString().Split(';'));
                            }
                       }
                       break;
                    }
                    #endregion

                    #region YEARLY BY DAY

                    case ("Y"):
                    {
                       {
                          // Y and YD carry no BY part, so the rule repeats on the DTSTART date
                          // every year, or every INTERVAL years when an interval is set.
                          FREQ = GetFrequecyValue(m_objDataRow["RepeatUnit"].ToString());
                       }
                       break;
                    }
                    #endregion

                    #region YEARLY BY DATE

                    case ("YD"):
                    {
                       {
                          FREQ = GetFrequecyValue(m_objDataRow["RepeatUnit"].ToString());
                       }
                       break;
                    }
                    #endregion

                    #region SPECIFIC DATES

                    case ("C"):
                    {
                        // Custom dates set no FREQ; the semicolon-separated RepeateDateCollection
                        // is migrated date by date below.
                        this.m_bMigrateEachRepeatDate = true;
                        arrRepeatDates = this.m_objDataRow["RepeateDateCollection"].ToString().Split(';');                        
                       break;
                    }
                    #endregion
                  }

                  if (this.m_bMigrateEachRepeatDate)
                  {
                     // Only the W and C branches set the flag, and both fill arrRepeatDates first,
                     // so the array is populated whenever this loop runs after them.
                     for (int i = 0; i < arrRepeatDates.Length; i++)
                     {
                        if (!string.IsNullOrEmpty(arrRepeatDates[i]))
                        {                                                           
                            // Each non-empty entry becomes a single event whose start and end are
                            // that same date, created from the parameter row. Empty entries, such
                            // as the one a trailing semicolon produces, are skipped.
                            CalendarMigration objCalendarMigration = new CalendarMigration(p_objDataRow);
                            
                            objCalendarMigration.CreateNonRecurranceItem(Convert.ToDateTime(arrRepeatDates[i]), Convert.ToDateTime(arrRepeatDates[i]), p_objCalendarService, p_strUserEmail);
                        }
                     }
                     // Null tells the caller that no recurrence text exists because the dates were
                     // already created as separate events.
                     return null;
                  }
                  else
                  {
                     // Every part is handed over; CreateRucurData drops each one that is null or
                     // empty.
                     return CreateRucurData( DTSTART,  DTEND,  FREQ,  BYDAY,  UNTIL,  RecuranceData,  WKST,  BYMONTHDAY,  BYYEARDAY,  BYWEEKNO,  BYMONTH,  BYSETPOS,  BYMINUTE,  BYHOUR,  COUNT,  INTERVAL, p_bIsAllDay);
                  }
                }
               // Reached when both RepeatForUnit and RepeatUnit are empty, so no rule is built.
               return null;
             }
            catch (System.Exception ex)
            {
                // Any failure above, including a bad cast or a missing column, is logged and
                // turned into a null result.
                m_objLogFile.Error("CalendarCreater class -> GenerateRecurData() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> GenerateRecurData() : " + ex.StackTrace);
                return null;
            }
         }

       /// <summary>
       /// Converts the time of day to HHmmss followed by "Z", working from the en-US text. For
       /// example, "2:05:09 PM" splits into ["2","05","09"] plus "PM"; hour 2 maps to "14", giving
       /// "140509Z".
       /// </summary>
       private string CreateTimeValue(DateTime p_dtTimeValue)
        {
            try
            {
               string[] strDateTimeParts = p_dtTimeValue.ToString(m_objUSCulture).Split(' ');
               string strTimeValue;
               string strHours = null;
               string strClockTime = strDateTimeParts[1];
               string strAmPm = strDateTimeParts[2];
               string[] strTimeParts = strClockTime.Split(':');
               // AM hours are zero-padded and 12 becomes 00, so "9:15:00 AM" gives "091500Z" and
               // "12:30:00 AM" gives "003000Z". Minutes and seconds already have two digits in
               // this format.
               if (strAmPm == "AM")
               {
                  strHours = strTimeParts[0];
                  if (strHours.Length == 1)
                  {
                     strHours = ("0" + strHours).Trim();
                  }
                  if (strHours == "12")
                  {
                     strHours = "00";
                  }
                  strTimeValue = (strHours + strTimeParts[1] + strTimeParts[2] + "Z").Trim();
               }
               else
               {
                  // PM hours 1 to 11 map to 13 to 23 through the case table; 12 PM stays "12", so
                  // noon gives "120000Z" and midnight gives "000000Z".
                  switch (strTimeParts[0])
                  {

                     #region PM HOURS CONVERSION
                     case ("1"):
                     {
                        strHours = "13";
                        break;
                     }
                     case ("2"):
                     {
                        strHours = "14";
                        break;
                     }
                     case ("3"):
                     {
                        strHours = "15";
                        break;
                     }
                     case ("4"):
                     {
                        strHours = "16";
                        break;
                     }
                     case ("5"):
                     {
                        strHours = "17";
                        break;
                     }
                     case ("6"):
                     {
                        strHours = "18";
                        break;
                     }
                     case ("7"):
                     {
                        strHours = "19";
                        break;
                     }
                     case ("8"):
                     {
                        strHours = "20";
                        break;
                     }
                     case ("9"):
                     {
                        strHours = "21";
                        break;
                     }
                     case ("10"):
                     {
                        strHours = "22";
                        break;
                     }
                     case ("11"):
                     {
                        strHours = "23";
                        break;
                     }
                     case ("12"):
                     {
                        strHours = "12";
                        break;
                     }
                     #endregion
                    
                  }
                  // The en-US hour is always 1 to 12, so one of the cases above sets strHours
                  // before it is joined here.
                  strTimeValue = (strHours + strTimeParts[1] + strTimeParts[2] + "Z").Trim();
               }
               return strTimeValue;
           
            }

            catch (System.Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> CreateTimeValue() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> CreateTimeValue() : " + ex.StackTrace);
                return null;
            }
        }

        //this method is to create the until date i.e. the last instance of the recurrance.
        private string CreateUntillTimeValue(DateTime p_dtRecuranceDate)
        {
            try
            {
                // Uses the same 24-hour conversion as CreateTimeValue for the last instance's
                // time; for example, "11:45:20 PM" gives "234520Z".
                string[] strDateTimeParts = p_dtRecuranceDate.ToString(m_objUSCulture).Split(' ');
                string strTimeValue;
                string strHours = null;
                string strClockTime = strDateTimeParts[1];
                string strAmPm = strDateTimeParts[2];
                string[] strTimeParts = strClockTime.Split(':');
                if (strAmPm == "AM")
                {

                    strHours = strTimeParts[0];
                    if (strHours.Length == 1)
                    {
                        strHours = ("0" + strHours).Trim();
                    }
                    if (strHours == "12")
                    {
                        strHours = "00";
                    }
                    // In the AM branch the seconds are replaced with "00Z", so "8:30:45 AM" gives
                    // "083000Z".
                    strTimeParts[2] = "00Z";
                    strTimeValue = (strHours + strTimeParts[1] + strTimeParts[2]).Trim();
                }
                else
                {

                    switch (strTimeParts[0])
                    {

                        #region PM HOURS CONVERSION

                        case ("1"):
                            {
                                {
                                    strHours = "13";
                                }
                                break;
                            }
                        case ("2"):
                            {
                                {
                                    strHours = "14";
                                }
                                break;
                            }
                        case ("3"):
                            {
                                {
                                    strHours = "15";
                                }
                                break;
                            }
                        case ("4"):
                            {
                                {
                                    strHours = "16";
                                }
                                break;
                            }
                        case ("5"):
                            {
                                {
                                    strHours = "17";
                                }
                                break;
                            }
                        case ("6"):
                            {
                                {
                                    strHours = "18";
                                }
                                break;
                            }
                        case ("7"):
                            {
                                {
                                    strHours = "19";
                                }
                                break;
                            }
                        case ("8"):
                            {
                                {
                                    strHours = "20";
                                }
                                break;
                            }
                        case ("9"):
                            {
                                {
                                    strHours = "21";
                                }
                                break;
                            }
                        case ("10"):
                            {
                                {
                                    strHours = "22";
                                }
                                break;
                            }
                        case ("11"):
                            {
                                {
                                    strHours = "23";
                                }
                                break;
                            }
                        case ("12"):
                            {
                                {
                                    strHours = "12";
                                }
                                break;
                            }
                        #endregion

                    }
                    strTimeValue = (strHours + strTimeParts[1] + strTimeParts[2] + "Z").Trim();
                }
                return strTimeValue;
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> CreateUntillTimeValue() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> CreateUntillTimeValue() : " + ex.StackTrace);
                return null;
            }
        }

        //Get Monthly by pattern values
        private string GetMPBDayValue(string[] p_strDayPatterns)
        {
            // Each pattern "N.D" is split on the dot into a prefix N and a day number D, which
            // CalculateWeeklyBDAy maps; the results are joined with commas. For example, in Notes
            // mode ["1.1","3.5"] gives "1MO,3FR".
            try
            {
               string[] strPatternParts;
               string strByDay = null;

               for (int j = 0; j < p_strDayPatterns.Length; j++)
               {
                  strPatternParts = p_strDayPatterns[j].Split('.');

                  if (j == 0)
                  {
                      // An entry containing "5." produces a fourth-occurrence code before the
                      // fifth one, so "5.5" gives "4FR,5FR".
                      if (p_strDayPatterns[j].Contains("5."))
                      {
                          strByDay = ("4") + (this.CalculateWeeklyBDAy(strPatternParts[1]));
                          strByDay = strByDay + "," + (strPatternParts[0]) + (this.CalculateWeeklyBDAy(strPatternParts[1]));
                      }
                      else
                      {
                        strByDay = (strPatternParts[0]) + (this.CalculateWeeklyBDAy(strPatternParts[1]));
                      }


                  }
                  else
                  {
                      // Later entries follow the same two rules, each preceded by a comma.
                      if (p_strDayPatterns[j].Contains("5."))
                      {
                          strByDay = strByDay + ",4" + (this.CalculateWeeklyBDAy(strPatternParts[1]));
                          strByDay = strByDay + "," + (strPatternParts[0]) + (this.CalculateWeeklyBDAy(strPatternParts[1]));
                      }
                      else
                      {
                          strByDay = strByDay + "," + (strPatternParts[0]) + (this.CalculateWeeklyBDAy(strPatternParts[1]));
                      }
                  }
               }
               return strByDay;
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> GetMPBDayValue() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> GetMPBDayValue() : " + ex.StackTrace);
                return null;
            }
        }

        //Get Weekly Multiple BDay values
        private string GetWeeklyMultipleBDayValue(string[] p_strDayNumbers)
        {
            // Maps each day number through CalculateWeeklyBDAy and joins the codes with commas; an
            // empty array returns null.
            try
            {
               string strByDay = null;
               for (int j = 0; j < p_strDayNumbers.Length; j++)
               {
                  if (j == 0)
                  {
                     strByDay = (this.CalculateWeeklyBDAy(p_strDayNumbers[j]));

                  }
                  else
                  {
                     strByDay = strByDay + "," + (this.CalculateWeeklyBDAy(p_strDayNumbers[j]));
                  }
               }
               return strByDay;
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> GetWeeklyMultipleBDayValue() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> GetWeeklyMultipleBDayValue() : " + ex.StackTrace);
                return null;
            }
        }

        //Calculate The Weekly BDay
        private string CalculateWeeklyBDAy(string p_strDayNumber)
        {
            // Day numbering depends on the static FilterUsrCntrl.m_strOptionSelected.
            // "NsfToGoogleApps" maps 0..6 to SU..SA, and "OutlookToGoogleApps" maps 1..7 to
            // SU..SA. For example, "1" gives "MO" in the first mode and "SU" in the second; any
            // other option or number returns null.
            string strByDay = null;
            try
            {

                if (FilterUsrCntrl.m_strOptionSelected == "NsfToGoogleApps")
                {
                    #region NOTES TO GOOGLE
                    switch (p_strDayNumber)
                    {
                        case "0":
                            {
                                {
                                    strByDay = "SU";
                                    break;
                                }
                            }
                        case "1":
                            {
                                {
                                    strByDay = "MO";
                                    break;
                                }

                            }
                        case "2":
                            {
                                {
                                    strByDay = "TU";
                                    break;
                                }

                            }
                        case "3":
                            {
                                {
                                    strByDay = "WE";
                                    break;
                                }
                            }
                        case "4":
                            {
                                {
                                    strByDay = "TH";
                                    break;
                                }
                            }
                        case "5":
                            {
                                {
                                    strByDay = "FR";
                                    break;
                                }

                            }
                        case "6":
                            {
                                {
                                    strByDay = "SA";
                                    break;
                                }

                            }

                    }
                    #endregion
                }
                else
                {
                    #region OUTLOOK TO GOOGLE
                    if (FilterUsrCntrl.m_strOptionSelected == "OutlookToGoogleApps")
                    {
                        // Outlook numbering is shifted by one compared with the Notes table above,
                        // so "7" is the only value this table maps that the Notes table does not.
                        switch (p_strDayNumber)
                        {
                            case "1":
                                {
                                    {
                                        strByDay = "SU";
                                        break;
                                    }
                                }
                            case "2":
                                {
                                    {
                                        strByDay = "MO";
                                        break;
                                    }

                                }
                            case "3":
                                {
                                    {
                                        strByDay = "TU";
                                        break;
                                    }

                                }
                            case "4":
                                {
                                    {
                                        strByDay = "WE";
                                        break;
                                    }
                                }
                            case "5":
                                {
                                    {
                                        strByDay = "TH";
                                        break;
                                    }
                                }
                            case "6":
                                {
                                    {
                                        strByDay = "FR";
                                        break;
                                    }

                                }
                            case "7":
                                {
                                    {
                                        strByDay = "SA";
                                        break;
                                    }

                                }

                        }
                    }
                    #endregion
                }


                return strByDay;
            }

            catch (System.Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> CalculateWeeklyBDAy() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> CalculateWeeklyBDAy() : " + ex.StackTrace);
                return null;
            }
        }

        //Get Multiple BDay values
        private string GetMultipleBDayValue(string[] p_strByDays)
        {
            try
            {
               string strByDay = null;
               for (int j = 0; j < p_strByDays.Length; j++)
               {
                  if (j == 0)
                  {
                     strByDay = (p_strByDays[0]);

                  }
                  else
                  {
                     strByDay = strByDay + "," + (p_strByDays[0]);
                  }
               }
               return strByDay;
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> GetMultipleBDayValue() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> GetMultipleBDayValue() : " + ex.StackTrace);
                return null;
            }
        }

        //Create Date Values
        private static string CreateDateValue(string p_strDate, string[] p_strDateParts)
        {
            // Builds yyyyMMdd from the month, day and year parts of an en-US date, zero-padding
            // month and day; for example, ["3","7","2011"] gives "20110307". The padding is
            // written back into the passed array, and any incoming p_strDate value is overwritten.
            // An array with fewer than three parts throws, and the method returns null.
            try
            {
                if (p_strDateParts[0].Length < 2)
                {
                   p_strDateParts[0] = '0' + p_strDateParts[0];
                   p_strDate = p_strDateParts[2] + p_strDateParts[0];
                }
                else
                {
                   p_strDate = p_strDateParts[2] + p_strDateParts[0];
                }
                if (p_strDateParts[1].Length < 2)
                {
                   p_strDateParts[1] = '0' + p_strDateParts[1];
                   p_strDate += p_strDateParts[1];
                }
                else
                {
                   p_strDate += p_strDateParts[1];
                }
                return p_strDate;
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> CreateDateValue() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> CreateDateValue() : " + ex.StackTrace);
                return null;
            }
        }

        //Create Recurring Data Values in the RFC 2445 (iCalendar) format as per requirements

        private static string CreateRucurData(string DTSTART, string DTEND, string FREQ, string BYDAY, string UNTIL, string RecuranceData, string WKST, string BYMONTHDAY, string BYYEARDAY, string BYWEEKNO, string BYMONTH, string BYSETPOS, string BYMINUTE, string BYHOUR, string COUNT, string INTERVAL, bool IsAllDay)
        {
            // Builds the text line by line with CRLF endings. DTSTART and DTEND come first, typed
            // DATETIME or DATE according to IsAllDay. When FREQ is set, one RRULE line follows,
            // with its parts in a fixed order, each ending in a semicolon and UNTIL last. For
            // example, FREQ WEEKLY, INTERVAL 1, BYDAY MO,WE and UNTIL 20110630 give
            // "RRULE:FREQ=WEEKLY;INTERVAL=1;BYDAY=MO,WE;UNTIL=20110630" plus CRLF.
            try
            {
                if (!IsAllDay)
                {
                   // The timed form expects values such as "20110307T140509Z"; the all-day form
                   // expects plain dates such as "20110307".
                   RecuranceData = "DTSTART;VALUE=DATETIME:" + DTSTART + "\r\nDTEND;VALUE=DATETIME:" + DTEND + "\r\n";
                }
                else
                {
                   RecuranceData = "DTSTART;VALUE=DATE:" + DTSTART + "\r\nDTEND;VALUE=DATE:" + DTEND + "\r\n";
                }
                // Without FREQ no RRULE is written, and the result holds only the two date lines.
                if (!string.IsNullOrEmpty(FREQ))
                {
                    RecuranceData = RecuranceData + "RRULE:FREQ=" + FREQ + ";";
                    if (!string.IsNullOrEmpty(COUNT))
                    {
                        RecuranceData = RecuranceData + "COUNT=" + COUNT + ";";
                    }
                    if (!string.IsNullOrEmpty(INTERVAL))
                    {
                        RecuranceData = RecuranceData + "INTERVAL=" + INTERVAL + ";";
                    }
                    if (!string.IsNullOrEmpty(BYDAY))
                    {
                        RecuranceData = RecuranceData + "BYDAY=" + BYDAY + ";";
                    }
                    if (!string.IsNullOrEmpty(BYMONTH))
                    {
                        RecuranceData = RecuranceData + "BYMONTH=" + BYMONTH + ";";
                    }
                    if (!string.IsNullOrEmpty(BYMONTHDAY))
                    {
                        RecuranceData = RecuranceData + "BYMONTHDAY=" + BYMONTHDAY + ";";
                    }
                    if (!string.IsNullOrEmpty(BYYEARDAY))
                    {
                        RecuranceData = RecuranceData + "BYYEARDAY=" + BYYEARDAY + ";";
                    }
                    if (!string.IsNullOrEmpty(BYWEEKNO))
                    {
                        RecuranceData = RecuranceData + "BYWEEKNO=" + BYWEEKNO + ";";
                    }
                    if (!string.IsNullOrEmpty(BYSETPOS))
                    {
                        RecuranceData = RecuranceData + "BYSETPOS=" + BYSETPOS + ";";
                    }
                    if (!string.IsNullOrEmpty(BYMINUTE))
                    {
                        RecuranceData = RecuranceData + "BYMINUTE=" + BYMINUTE + ";";
                    }
                    if (!string.IsNullOrEmpty(BYHOUR))
                    {
                        RecuranceData = RecuranceData + "BYHOUR=" + BYHOUR + ";";
                    }
                    if (!string.IsNullOrEmpty(WKST))
                    {
                        RecuranceData = RecuranceData + "WKST=" + WKST + ";";
                    }
                    if (!string.IsNullOrEmpty(UNTIL))
                    {
                        // UNTIL closes the rule and ends the line with CRLF instead of a
                        // semicolon.
                        RecuranceData = RecuranceData + "UNTIL=" + UNTIL + "\r\n";

                    }
                    else
                    {
                        RecuranceData.Remove(RecuranceData.Length - 1, 1);
                        RecuranceData = RecuranceData + "\r\n ";
                    }
                }
                return RecuranceData;
            }


            catch (System.Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> CreateRucurData() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> CreateRucurData() : " + ex.StackTrace);
                return null;
            }
        }

        //Get Single Entry Bday values
        private string GetSingleEntryBDayValue(string BYDAY)
        {
            try
            {
                string strDayOfWeek = null;
                string strByDay = null;


                switch (strDayOfWeek)
                {
                    case ("Sunday"):
                        {
                            {
                                strByDay = "SU";
                                break;
                            }

                        }
                    case ("Monday"):
                        {
                            {
                                strByDay = "MO";
                                break;
                            }

                        }
                    case ("Tuesday"):
                        {
                            {
                                strByDay = "TU";
                                break;
                            }

                        }
                    case ("Wednesday"):
                        {
                            {
                                strByDay = "WE";
                                break;
                            }
                        }
                    case ("Thursday"):
                        {
                            {
                                strByDay = "TH";
                                break;
                            }
                        }
                    case ("Friday"):
                        {
                            {
                                strByDay = "FR";
                                break;
                            }
                        }
                    case ("Saturday"):
                        {
                            {
                                strByDay = "SA";
                                break;
                            }

                        }

                }
                return strByDay;
            }

            catch (System.Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> GetSingleEntryBDayValue() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> GetSingleEntryBDayValue() : " + ex.StackTrace);
                return null;
            }
        }



        /// <summary>
        /// Maps the unit code to the RRULE frequency: D to DAILY, W to WEEKLY, MD, MP and M to
        /// MONTHLY, and Y and YD to YEARLY; any other code returns null. GenerateRecurData calls
        /// this only from its D, W, MD, MP, Y and YD cases, so "M" never arrives from there.
        /// </summary>
        private string GetFrequecyValue(string p_strRepeatUnit)
        {
            try
            {
                string strFrequency = null;

                switch (p_strRepeatUnit)
                {
                    case ("D"):
                        {
                            {
                                strFrequency = "DAILY";
                                break;
                            }

                        }
                    case ("W"):
                        {
                            {
                                strFrequency = "WEEKLY";
                                break;
                            }

                        }
                    case ("MD"):
                        {
                            {
                                strFrequency = "MONTHLY";
                                break;
                            }
                        }
                    case ("MP"):
                        {
                            {
                                strFrequency = "MONTHLY";
                                break;
                            }
                        }
                    case ("M"):
                        {
                            {
                                strFrequency = "MONTHLY";
                                break;
                            }
                        }
                    case ("Y"):
                        {
                            {
                                strFrequency = "YEARLY";
                                break;
                            }

                        }
                    case ("YD"):
                        {
                            {
                                strFrequency = "YEARLY";
                                break;
                            }

                        }
                }

                return strFrequency;
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> GetFrequecyValue() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> GetFrequecyValue() : " + ex.StackTrace);
                return null;
            }
        }

        #endregion
    }
}
