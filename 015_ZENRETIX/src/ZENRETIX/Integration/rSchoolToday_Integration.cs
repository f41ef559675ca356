/*
 * Pulls calendar events from rSchoolToday iCal feeds into each building's event schedule tables. A
 * scheduled caller goes through the four-argument ImportData, which checks a stamp file against
 * the configured hour and minute. When the check passes, it writes a results file and a new stamp,
 * then walks every building, plus a district entry, and every activity that has a feed link. For
 * each feed that yields a calendar, the activity's earlier imported events are deleted and the
 * feed's events are inserted again. Failures for one activity are appended to a per-database
 * exception log, and the loop moves on to the next activity.
 */
using Ical.Net;
using Ical.Net.DataTypes;
using Ical.Net.Interfaces;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.IO;
using System.Text;
using System.Globalization;
using System.Net;
using PushSharp.Core;
using Ical.Net.Utility;
using GalmeNia;
using SolviVex;
using CallaVio;
using CALTENIA.ZENRETIX.DistrictUserInterface;

namespace ZENRETIX.Integration
{
    public class rSchoolToday_Integration
    {
        /// <summary>
        /// Subfolder under App_Data/Exports/&lt;database&gt; that holds both the stamp file and the
        /// results file.
        /// </summary>
        private const string exportSubfolderName = "rSchoolTodayImport";
        /// <summary>
        /// Entry point for the background schedule; it does nothing unless the daily import time
        /// has been reached.
        /// </summary>
        public void ImportData(string yearXXYY, int write_hour, int write_minute,MySqlConnection myConnection)
        {
            if (IsTimeToImportData(yearXXYY, write_hour, write_minute, myConnection))
            {
                // The results file and the stamp are written before any feed is fetched, so the
                // stamp records this run even if the import then fails.
                ImportData(yearXXYY, myConnection);

                int progress = 0;
                string login_user = "Background";
                // The return value and the progress figure are not used on this path, and
                // "Background" is recorded as UpdateUserName on every inserted row.
                bool descriptionImport = ImportrSchoolTodayData(yearXXYY, login_user, myConnection, ref progress);
            }
        }

        /// <summary>
        /// The stamp file's path is what lets the shared helper decide whether today's run has
        /// already happened.
        /// </summary>
        protected bool IsTimeToImportData(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(GetStampPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
        }

        protected string GetStampPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            // For example, a yearXXYY of "1920" gives ImportChecked-1920.txt.
            string filename = string.Format("ImportChecked-{0}.txt", yearXXYY);

            return System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + filename);
        }

        public string ImportData(string yearXXYY, MySqlConnection myConnection)
        {
            // The directory is created first so that the FileStream below does not fail on a
            // missing folder.
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);
            string filepathAndFilename = GetExportPathAndFilename(yearXXYY, myConnection);

            // FileMode.Create truncates any previous results file, so it only ever holds the
            // latest run's timestamped header line.
            StreamWriter sw = new StreamWriter(new FileStream(filepathAndFilename, System.IO.FileMode.Create));
            sw.WriteLine("Results of GoogleClassroom Import " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            CreateStampFile(yearXXYY, myConnection);
            sw.Close();

            return filepathAndFilename;
        }

        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            string filename = string.Format("rSchoolTodayImportResults-{0}.txt", yearXXYY);

            return System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + filename);
        }

        protected void CreateStampFile(string yearXXYY, MySqlConnection myConnection)
        {
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

            StreamWriter sw = new StreamWriter(new FileStream(GetStampPathAndFilename(yearXXYY, myConnection), System.IO.FileMode.Create));
            sw.WriteLine("rSchoolToday Import Checked " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sw.Close();
        }

        /// <summary>
        /// Always returns true; errors for an activity are logged inside the loop rather than
        /// returned.
        /// </summary>
        public bool ImportrSchoolTodayData(string yearXXYY, string login_user, MySqlConnection myConnection, ref int progress)
        {
            DataTable dtBuildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);

            //for District events, added 'fake' building number of zero at end of buildings table.
            dtBuildings.Rows.Add(new object[] { "0", "District", 0 });

            //step through each building
            for (int i = 0; i < dtBuildings.Rows.Count; i++) 
            {
                // Integer percentage of buildings started. With 3 buildings plus the district,
                // that is 4 rows giving 0, 25, 50 and 75, so it never reaches 100 inside the loop.
                progress = 100 * i / dtBuildings.Rows.Count;

                Int16 Building_Num = Convert.ToInt16(dtBuildings.Rows[i]["BuildingNumber"]);

                // Activity definitions are per building, while schedules are per year and per
                // building.
                string Activity_Defs_DBName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", Building_Num);
                string Event_Schedule_DBName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("EventSchedule", yearXXYY, Building_Num);

                DataTable dtActivities = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, rSchoolTodayLink, ActivityCode FROM " + Activity_Defs_DBName + ";", myConnection);

                int dashboardEvent = Convert.ToInt32(ParentCommon.ParentDashBoardEvents.E13_rSchoolToday);

                for (int j = 0; j < dtActivities.Rows.Count; j++)
                {
                    string rSchoolTodayLink = dtActivities.Rows[j]["rSchoolTodayLink"].ToString();
                    // This conversion sits outside the try, so an AutoSequenceID above 32767
                    // throws past the catch and ends the whole import.
                    int activityAutoSeqID = Convert.ToInt16(dtActivities.Rows[j]["AutoSequenceID"]);


                    // Activities without a feed link are skipped and their existing events are
                    // left untouched.
                    if (!String.IsNullOrEmpty(rSchoolTodayLink))
                    {
                        string inserTrxString = "";
                        try
                        {
                            IICalendarCollection calendars = Ical.Net.Calendar.LoadFromStream(GetiCalFileFromUrl(rSchoolTodayLink));

                            // The delete runs only when a calendar was parsed, so an unreachable
                            // feed throws first and keeps the old imported events.
                            if (calendars.Count > 0)
                            {
                                // IsImportedEvent=1 limits the delete to earlier imports, so
                                // events users entered for the same activity survive the refresh.
                                DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + Event_Schedule_DBName + " WHERE EventType= " + dashboardEvent.ToString() + " AND ActivityCodeID= " + activityAutoSeqID.ToString() + " AND IsImportedEvent=1;", myConnection);

                                //check the URL and are there events?
                                foreach (Ical.Net.Interfaces.Components.IEvent ev in calendars[0].Events)
                                {
                                    //only import and update those with titles, other events confuse rSchoolToday events with Tournaments etc. and are outside of import period
                                    if (ev.Summary != null)
                                    {
                                        string eventTitle = Common_thread_safe.StringCleaner(ev.Summary);
                                        // The "'>" and "\">" sequences are replaced with spaces in
                                        // both the title and the description.
                                        if (eventTitle.Contains("'>") || eventTitle.Contains("\">"))
                                        {
                                            eventTitle = eventTitle.Replace("'>", " ");
                                            eventTitle = eventTitle.Replace("\">", " ");
                                        }

                                        string eventLocation = "";
                                        if (ev.Location != null)
                                        {
                                            eventLocation = Common_thread_safe.StringCleaner(ev.Location);
                                        }

                                        string eventDescription = "";
                                        if (ev.Description != null)
                                        {
                                            eventDescription = Common_thread_safe.StringCleaner(ev.Description);
                                            if (eventDescription.Contains("'>") || eventDescription.Contains("\">"))
                                            {
                                                eventDescription = eventDescription.Replace("'>", " ");
                                                eventDescription = eventDescription.Replace("\">", " ");
                                            }
                                        }

                                        //get the UTC dates                                    
                                        if (ev.Start != null && ev.DtEnd != null)
                                        {
                                            string startString = ev.Start.ToString();
                                            // An empty start becomes today and an empty end
                                            // becomes tomorrow, both in short date format.
                                            if (String.IsNullOrEmpty(startString))
                                                startString = DateTime.Now.ToString("d");

                                            string endString = ev.DtEnd.ToString();
                                            if (String.IsNullOrEmpty(endString))
                                                endString = DateTime.Now.AddDays(1).ToString("d");

                                            DateTime dt = GetDateTime(startString);
                                            // The DateTime is turned back into a string and handed
                                            // to ReformatDateTimeForMySQL to get the column
                                            // format.
                                            string eventStart = Common_thread_safe.ReformatDateTimeForMySQL(dt.ToString());

                                            dt = GetDateTime(endString);
                                            string eventEnd = Common_thread_safe.ReformatDateTimeForMySQL(dt.ToString());

                                            bool isAllDay = ev.IsAllDay;
                                            string contactPhone = "";
                                            // 1 means imported, not user entered
                                            inserTrxString += "INSERT INTO " + Event_Schedule_DBName + " (EventType, ActivityCodeID, Title, Location, Description, StartDate, EndDate, IsAllDay, ContactPhone, IsImportedEvent, UpdateUserName, UpdateDate) VALUES " +
                                                "(" + dashboardEvent.ToString() + "," + activityAutoSeqID.ToString() + ",'" + MySqlHelper.EscapeString(eventTitle) + "','" + MySqlHelper.EscapeString(eventLocation) + "','" + MySqlHelper.EscapeString(eventDescription) + "','" + eventStart + "','" + eventEnd + "'," + isAllDay.ToString() + ", '" + contactPhone + "', 1,'" + MySqlHelper.EscapeString(login_user ?? "") + "', NOW());";
                                        }
                                    }
                                }

                                // All of the activity's inserts go in one call, separate from the
                                // earlier delete call.
                                DataAccess_thread_safe.RunNonQueryTransaction(inserTrxString, myConnection);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Only the message is logged, and the loop continues with the next
                            // activity.
                            sWriteToExceptionLogFile(ex.Message, myConnection);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// rSchool sends a DateTime String that ends with UTC. This causes the program to
        /// fail on converting to a DateTime. This removes the UTC  and also applies the 
        /// daylightsaving to the time. 
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime GetDateTime(string date)
        {
            DateTime result;
            try
            {
                // Parsing the trimmed text gives a DateTime of Unspecified kind, and ToLocalTime
                // treats Unspecified as UTC, so "<date time> UTC" is shifted into the server's
                // local zone.
                if (date.Contains("UTC"))
                {
                    date = date.Replace("UTC", "").Trim();
                    DateTime convertedDate = DateTime.Parse(date);
                    result = convertedDate.ToLocalTime();
                }
                else if (date.Contains("America"))
                {
                    // Everything from the first "America" onward is cut off, and the remainder is
                    // likewise treated as UTC by ToLocalTime.
                    int index = date.IndexOf("America");
                    date = date.Substring(0, index);
                    result = DateTime.Parse(date).ToLocalTime();
                }
                else
                {
                    // Any other text is parsed with the current culture and is not shifted.
                    result = Convert.ToDateTime(date);
                }
                return result;
            }
            catch
            {
                // Parse errors go back to the caller, where the import loop logs them and skips
                // that activity.
                throw;
            }
        }


        /// <summary>
        /// Downloads the feed text and returns it as a readable stream positioned at the start.
        /// </summary>
        public static MemoryStream GetiCalFileFromUrl(string rSchoolLink)
        {
            //convert URL from webcal to http
            rSchoolLink = rSchoolLink.Replace("webcal://", "http://");

            //create file from URL https://code.google.com/p/ical-net/wiki/GettingStarted
            WebRequest myRequest = WebRequest.Create(rSchoolLink); ;

            //see https://msdn.microsoft.com/en-us/library/system.net.securityprotocoltype(v=vs.110).aspx
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            WebResponse webResponse = myRequest.GetResponse();

            // The "Redis connected" text is removed from the body before parsing.
            string theResult = (new StreamReader(webResponse.GetResponseStream()).ReadToEnd()).Replace("Redis connected", "");

            // ASCII encoding turns any non-ASCII character in the feed into '?'.
            MemoryStream memstream = new MemoryStream(Encoding.ASCII.GetBytes(theResult));
            webResponse.Close();

            return memstream;
        }


        //NOTE: THIS WRITES TO A TEXT FILE. THIS IS THE EXCEPTION LOG.
        static object s_logfile_lock = new object();
        /// <summary>
        /// Appends one message to App_Data/Logs/&lt;database&gt;/Exception.txt. Failures at either
        /// step go to the system event log instead of propagating.
        /// </summary>
        public static void sWriteToExceptionLogFile(string message, MySqlConnection myConnection)
        {
            string dbName = myConnection.Database;

            //we need to see if we can write to the file, esp. on disk full reasons. Any exception that we get off the system should first write to this exception file list, so if this doesn't work .....oh, well.
            ///https://stackoverflow.com/questions/643848/detect-and-handle-out-of-memory
            bool writeable = true;
            string saPath = "";
            try
            {
                //be sure directory exists. Mapped to the derpy path that configurationmanager doesn't seem to map to. 
                saPath = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs/" + dbName);
                // If the directory cannot be created, writeable is cleared and the file write is
                // skipped.
                if (!(System.IO.Directory.Exists(saPath)))
                {
                    System.IO.Directory.CreateDirectory(saPath);
                }

            }
            catch (System.Exception ex)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                writeable = false;
            }

            // Write the exception data to a disk file
            if (writeable)
            {
                try
                {
                    string sNewExceptionFile = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs/" + dbName + "/Exception.txt");
                    if (!System.IO.File.Exists(sNewExceptionFile))
                    {
                        // The file is created and closed before the lock, so two first writers may
                        // both reach this line. AppendText then opens whichever file exists.
                        System.IO.File.Create(sNewExceptionFile).Close();
                    }
                    // The static lock keeps concurrent callers in this process from interleaving
                    // their writes to the same file.
                    lock (s_logfile_lock)
                    {
                        using (System.IO.StreamWriter oStreamWriter = System.IO.File.AppendText(sNewExceptionFile))
                        {
                            oStreamWriter.WriteLine(message);
                            oStreamWriter.Flush();
                            oStreamWriter.Close();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                }
            }
        }
    }
}
