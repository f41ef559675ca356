/*
 * Imports student bus assignments for one school year from a delimited file fetched over SFTP and
 * writes them into that year's studentbusinfo table. The scheduled ImportData overload checks the
 * timing against a stamp file. The main ImportData reads the first building's client number and
 * downloads the file's lines through DownloadFileFromFTP. It then writes the stamp and a results
 * log, and calls ImportTheData, which deletes the old rows and hands the lines to one of three
 * parsers chosen by client number. Each parser maps a student ID to StuRefNum through GetStuRefNum
 * and inserts with parameterized commands. The one MySqlConnection is passed through every call,
 * and helpers that open it close it again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;

namespace ZENRETIX
{
    /// <summary>
    /// Holds no instance fields; every method works only from its arguments and the constants
    /// below, so one instance can be reused across years and databases.
    /// </summary>
    public class import_privaro_bus
    {
        /// <summary>
        /// Subfolder under App_Data/Exports/&lt;database&gt;/ that holds both the results file and
        /// the stamp file.
        /// </summary>
        private const string exportSubfolderName = "BusImport";
        private const string IntegrationWorkingIn = "BusImport";

        /// <summary>
        /// One route/location/time block read from a student row. GroupNumber starts at 1, and
        /// LocationType is (GroupNumber - 1) / 2, so groups 1 and 2 give 0, groups 3 and 4 give 1,
        /// and groups 5 and 6 give 2. BuildLocationSlots treats odd groups as AM and even groups as
        /// PM. StopType, StopID and Bus are filled only by BuildStopGroupsFromHeader.
        /// </summary>
        private sealed class LynxStopGroup
        {
            public int GroupNumber;
            public int LocationType;
            public string Route;
            public string Location;
            public string Time;
            public string Days;
            public string StopType;
            public string StopID;
            public string Bus;
        }

        /// <summary>
        /// Pairs the AM (odd) and PM (even) stop groups that share one LocationType; either side
        /// may be null. Each slot becomes exactly one inserted row.
        /// </summary>
        private sealed class LynxLocationSlot
        {
            public int LocationType;
            public LynxStopGroup AMStop;
            public LynxStopGroup PMStop;
        }

        /// <summary>
        /// Column positions for one numbered group, taken from the header row. A value of -1 means
        /// that header was not present, and GetCleanField then yields "" for that field.
        /// </summary>
        private sealed class LynxHeaderGroup
        {
            public int GroupNumber;
            public int RouteIndex = -1;
            public int BusStopIndex = -1;
            public int TimeIndex = -1;
            public int DaysIndex = -1;
            public int TypeIndex = -1;
            public int StopIDIndex = -1;
            public int BusIndex = -1;
        }

        /// <summary>
        /// Scheduled entry point. It runs the full import only when the timing check passes, and
        /// the returned results path is discarded here.
        /// </summary>
        public void ImportData(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            if(IsTimeToImportData(yearXXYY, write_hour, write_minute, myConnection))
            {
                ImportData(yearXXYY, myConnection, ftp_creds);
            }
        }

        /// <summary>
        /// Hands the decision to IsTimeToCreateDailyExport, giving it this import's stamp file path
        /// and the configured hour and minute.
        /// </summary>
        protected bool IsTimeToImportData(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(GetStampPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
        }

        /// <summary>
        /// Builds the results path from the connection's database name. For example, yearXXYY
        /// "2324" on database "db1" maps ~/App_Data/Exports/db1/BusImport/BusImportResults-2324.txt
        /// to a physical path.
        /// </summary>
        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            string filename;

            filename = String.Format("BusImportResults-{0}.txt", yearXXYY);

            return System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + filename);
        }

        /// <summary>
        /// Same folder as the results file, but the ImportChecked-&lt;year&gt;.txt name.
        /// CreateStampFile writes this file and IsTimeToImportData passes its path.
        /// </summary>
        protected string GetStampPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            string filename;

            filename = String.Format("ImportChecked-{0}.txt", yearXXYY);

            return System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + filename);
        }

        /// <summary>
        /// Overwrites the stamp file with a single timestamped line; FileMode.Create truncates any
        /// earlier stamp.
        /// </summary>
        protected void CreateStampFile(string yearXXYY, MySqlConnection myConnection)
        {
            string filepath;
            string stampText;
            FileStream filestream;
            StreamWriter streamwriter;

            // The folder must exist before the FileStream is created, or opening the file fails.
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

            filepath = GetStampPathAndFilename(yearXXYY, myConnection);

            stampText = "Bus Import Checked " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            filestream = new FileStream(filepath, FileMode.Create);
            streamwriter = new StreamWriter(filestream);

            streamwriter.WriteLine(stampText);
            // Closing the writer also flushes and closes the underlying FileStream.
            streamwriter.Close();
        }

        /// <summary>
        /// Runs one import and returns the results file path. It takes the client number from the
        /// first building row, downloads, writes the stamp, imports, and for client 1204 prunes
        /// routes afterward. The results file always gets its header line, but it gets the file
        /// name and entry count only when the download succeeded and returned lines.
        /// </summary>
        public string ImportData(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            int first_bldg_client_num;

            string filepath;
            FileStream filestream;
            StreamWriter streamwriter;
            int num_rows_inserted;

            // Rows[0] requires at least one building for the year. The value must fit in Int16. It
            // decides the SFTP directory handling, the default file name, the parser, and the
            // final pruning.
            first_bldg_client_num = System.Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);

            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

            filepath = GetExportPathAndFilename(yearXXYY, myConnection);

            // FileMode.Create overwrites the previous run's results for the same year.
            filestream = new FileStream(filepath, FileMode.Create);
            streamwriter = new StreamWriter(filestream);
 
            streamwriter.WriteLine("Results of Bus Import " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            bool is_set_directory = true;
            // For client 1160 the SFTP session stays in the login directory instead of changing to
            // the configured import directory.
            if (first_bldg_client_num == 1160)
            {
                is_set_directory = false;
            }

            string ftpFileNameAM;
            string[] fileContentStrAM;
            string ftpFileNamePM;
            string[] fileContentStrPM;
            string ftpFileName;
            string[] fileContentStr;
            string resultStr = "";

            // Only ftpFileName and fileContentStr are used here; the AM and PM outputs are always
            // returned as empty arrays. When the download returns false, nothing below runs except
            // closing the results file.
            if (DownloadFileFromFTP(yearXXYY, myConnection, is_set_directory, first_bldg_client_num, out ftpFileNameAM, out fileContentStrAM, out ftpFileNamePM, out fileContentStrPM, out ftpFileName, out fileContentStr, out resultStr))
            {
                // The stamp is written whenever the download call returns true, which includes the
                // case where no matching file was listed and the contents are empty.
                CreateStampFile (yearXXYY, myConnection);

				// An empty file list skips ImportTheData entirely, so existing bus rows are not
				// deleted.
				if(fileContentStr.Length > 0)
				{
					streamwriter.WriteLine("Import File Name: " + ftpFileName);
					num_rows_inserted = ImportTheData (yearXXYY, myConnection, fileContentStr, first_bldg_client_num);
					// The meaning of this count depends on the parser: InsertBusInfo counts
					// inserted rows, while the TransFinder and legacy parsers return the number of
					// input lines.
					streamwriter.WriteLine( "Entries: " + num_rows_inserted.ToString() );
				}

                // Pruning runs after any successful download for client 1204, even when no lines
                // were imported.
                if (first_bldg_client_num == 1204)
                {
                    PRIVARODeleteRoutesOver25(yearXXYY, myConnection);
                }
            }

            streamwriter.Close();

            return filepath;
        }

        /// <summary>
        /// Handles separate AM and PM files. It clears only the matching LocationType (0 for "AM",
        /// 1 for "PM") and then inserts with the matching _old parser. Any other AMorPM value, or
        /// an empty busInfo, changes nothing and returns 0.
        /// </summary>
        public int ImportTheData_old(string yearXXYY, MySqlConnection myConnection, string AMorPM, string[] busInfo)
        {
            int numRowsInserted = 0;
            string student_bus_info_table_name;
            string students_table_name;

            student_bus_info_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("studentbusinfo", yearXXYY);
            students_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            if (busInfo.Length > 0)
            {
                if (AMorPM == "AM")
                {
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + student_bus_info_table_name + " WHERE LocationType=0;", myConnection);
                    numRowsInserted = InsertBusInfoAM_old(yearXXYY, myConnection, busInfo);
                }
                else if (AMorPM == "PM")
                {
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + student_bus_info_table_name + " WHERE LocationType=1;", myConnection);
                    numRowsInserted = InsertBusInfoPM_old(yearXXYY, myConnection, busInfo);
                }
            }
            return numRowsInserted;
        }

        /// <summary>
        /// Replaces all imported bus rows for the year. The DELETE runs as its own transaction
        /// before any insert, so if a parser throws partway through, the table keeps only the rows
        /// inserted before the failure. An empty busInfo leaves the table untouched and returns 0.
        /// </summary>
        public int ImportTheData(string yearXXYY, MySqlConnection myConnection, string[] busInfo, int first_bldg_client_num)
        {
            int numRowsInserted = 0;
            string student_bus_info_table_name;

            student_bus_info_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("studentbusinfo", yearXXYY);

            if (busInfo.Length > 0)
            {
                // Clients 1160 and 1495 use InsertBusInfo, which can write LocationType 0, 1 or 2,
                // so all three are deleted first.
                if (first_bldg_client_num == 1160 || first_bldg_client_num == 1495)
                {
                    // Lynx combined format (stop pairs)
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + student_bus_info_table_name + " WHERE LocationType IN (0,1,2);", myConnection);
                    numRowsInserted = InsertBusInfo(yearXXYY, myConnection, busInfo, first_bldg_client_num);
                }
                else if (first_bldg_client_num == 1364)
                {
                    // Client 1364 uses the TransFinder parser, which writes LocationType 0 and 1;
                    // the delete still clears 0 through 2.
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + student_bus_info_table_name + " WHERE LocationType IN (0,1,2);", myConnection);
                    numRowsInserted = InsertTransFinderBusInfo(yearXXYY, myConnection, busInfo, first_bldg_client_num);
                }
                else
                {
                    // Every other client number falls through to the legacy tab format, which
                    // writes only LocationType 0 and 1, so rows with other location types survive.
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + student_bus_info_table_name + " WHERE LocationType=0 OR LocationType=1;", myConnection);
                    numRowsInserted = InsertBusInfoPRIVAROLegacy(yearXXYY, myConnection, busInfo);
                }                
            }
            return numRowsInserted;
        }

        /// <summary>
        /// Deletes every bus row whose RouteBusNumber is not in the fixed list. Under SQL NOT IN
        /// rules, a row with a NULL RouteBusNumber gives an unknown result and is not deleted,
        /// while an empty string is deleted.
        /// </summary>
        public void PRIVARODeleteRoutesOver25(string yearXXYY, MySqlConnection myConnection)
        {
            string student_bus_info_table_name;
            student_bus_info_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("studentbusinfo", yearXXYY);
            
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + student_bus_info_table_name + 
                " WHERE RouteBusNumber NOT IN ('1A','1B','2A','2B','3','4A','4B','5','6','7','8','9','10','21','22','23','24','25');", myConnection);
        }        

        /// <summary>
        /// Parses tab-separated lines by fixed position. Column 0 is the student ID, columns 5 to 7
        /// are the AM route, location and time, and columns 9 to 11 are the PM route, location and
        /// time. Lines whose first column is not an integer, such as a header, are skipped. Each
        /// matched member student gets two rows, LocationType 0 and LocationType 1.
        /// </summary>
        protected int InsertBusInfoPRIVAROLegacy(string yearXXYY, MySqlConnection myConnection, string [] fileContents)
        {
            string student_bus_info_table_name;
            string login_user = "JMCADMIN";
            int totalCount = fileContents.Length;
            int studentID;

            student_bus_info_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("studentbusinfo", yearXXYY);
            String[] strData;
            String routeAM;
            string locationAM;
            string timeAM;
            string routePM;
            string locationPM;
            string timePM;
            string stuRefNum;

            foreach (String dataStr in fileContents)
            {
                // A plain tab split with no quote handling. A line with a numeric ID but fewer
                // than 11 columns throws when indexing strData[10], which ends the whole import.
                strData = dataStr.Split('\t');

                // Quote characters are removed so that a quoted ID such as "123" parses as 123.
                string strStudentID = strData[0].Replace('\"', ' ').Replace("\"", "").Trim();

                if (int.TryParse(strStudentID, out studentID) == true)
                {                    
                    if (strData[5].Trim().Length > 0)
                    {
                        routeAM = GalmeNia.Common_thread_safe.StringCleaner(strData[5].Replace('\"', ' ').Trim());
                        // The route is capped at 20 characters and the location at 50 characters,
                        // both after StringCleaner has run.
                        if (routeAM.Length > 20)
                        {
                            routeAM = routeAM.Substring(0, 20);
                        }
                    }
                    else
                    {
                        routeAM = "";
                    }

                    if (strData[6].Trim().Length > 0)
                    {
                        locationAM = GalmeNia.Common_thread_safe.StringCleaner(strData[6].Replace('\"', ' ').Trim());
                        if (locationAM.Length > 50)
                        {
                            locationAM = locationAM.Substring(0, 50);
                        }
                    }
                    else
                    {
                        locationAM = "";
                    }

                    // Keeps the first four characters of the time, so "0715 AM" becomes "0715". An
                    // AM time shorter than four characters throws ArgumentOutOfRangeException, and
                    // no handler catches it here.
                    timeAM = "";
                    if (strData[7].Trim().Length > 0)
                    {
                        string tempTimeAM = strData[7].Replace('\"', ' ').Trim();
                        if (!String.IsNullOrEmpty(tempTimeAM))
                        {
                            timeAM = GalmeNia.Common_thread_safe.StringCleaner(tempTimeAM.Substring(0, 4));
                        }
                    }
                    else
                    {
                        timeAM = "";
                    }

                    if (strData[9].Trim().Length > 0)
                    {
                        routePM = GalmeNia.Common_thread_safe.StringCleaner(strData[9].Replace('\"', ' ').Trim());
                        if (routePM.Length > 20)
                        {
                            routePM = routePM.Substring(0, 20);
                        }
                    }
                    else
                    {
                        routePM = "";
                    }

                    if (strData[10].Trim().Length > 0)
                    {
                        locationPM = GalmeNia.Common_thread_safe.StringCleaner(strData[10].Replace('\"', ' ').Trim());
                        if (locationPM.Length > 50)
                        {
                            locationPM = locationPM.Substring(0, 50);
                        }
                    }
                    else
                    {
                        locationPM = "";
                    }

                    timePM = "";
                    // Unlike the AM time, the PM time is read inside a try: a missing column 11 or
                    // a value shorter than four characters leaves timePM as "" and the row is
                    // still inserted.
                    try
                    {
                        if (strData[11].Trim().Length > 0)
                        {
                            string tempTimePM = strData[11].Replace('\"', ' ').Trim();
                            if (!String.IsNullOrEmpty(tempTimePM))
                            {
                                timePM = GalmeNia.Common_thread_safe.StringCleaner(tempTimePM.Substring(0, 4));
                            }
                        }
                        else
                        {
                            timePM = "";
                        }
                    }
                    catch
                    {

                    }

                    //insert into DB
                    stuRefNum = GetStuRefNum(yearXXYY, myConnection, studentID);

                    // GetStuRefNum returns "" for IDs with no member student, and those lines are
                    // skipped without counting as errors.
                    if (stuRefNum != "")
                    {
                        // Both rows go in a single command and transaction and share @p0
                        // (StuRefNum) and @p4 (user). The AM row fills only the AM time and
                        // location columns, and the PM row fills only the PM ones.
                        RunNonQueryWithParameters(
                            "INSERT INTO " + student_bus_info_table_name + "(StuRefNum, LocationType, DateAuthorized, RouteBusNumber, RouteBusPickupTimeAM, RouteBusPickupLocationAM, ShuttleBus, UpdateUsername, UpdateDate)" +
                            "VALUES(@p0, 0, NULL, @p1, @p2, @p3, '', @p4, NOW()); " +
                            "INSERT INTO " + student_bus_info_table_name + "(StuRefNum, LocationType, DateAuthorized, RouteBusNumber, RouteBusPickupTimePM, RouteBusPickupLocationPM, ShuttleBus, UpdateUsername, UpdateDate)" +
                            "VALUES(@p0, 1, NULL, @p5, @p6, @p7, '', @p4, NOW());", myConnection,
                            stuRefNum, routeAM, timeAM, locationAM, login_user, routePM, timePM, locationPM);
                    }
                }
            }

            // Returns the total number of input lines, including the header and any skipped lines,
            // not the number of rows inserted.
            return totalCount;
        }

        /// <summary>
        /// Parses comma- or tab-separated rows that hold numbered stop groups and inserts one row
        /// per populated LocationType. The first non-blank line whose first field is not an integer
        /// becomes the header, and columns are then found by header name. If a numeric data row
        /// comes first, no header is ever taken, and every row uses the fixed layout. Returns the
        /// number of rows inserted.
        /// </summary>
        protected int InsertBusInfo(string yearXXYY, MySqlConnection myConnection, string[] fileContents, int first_bldg_client_num)
        {
            string student_bus_info_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("studentbusinfo", yearXXYY);
            string login_user = "JMCADMIN";
            int insertedCount = 0;
            bool sawStudentDataRow = false;
            string[] headerFields = null;

            for (int rowIndex = 0; rowIndex < fileContents.Length; rowIndex++)
            {
                string row = fileContents[rowIndex];

                // Blank lines are skipped before the header check, so leading blank lines do not
                // prevent header detection.
                if (String.IsNullOrWhiteSpace(row))
                {
                    continue;
                }

                string[] fields = SplitDelimitedLine(row);
                int studentID;

                if (!TryGetStudentId(fields, out studentID))
                {
                    // The flag is also set when a header is captured. Only the first non-numeric
                    // row before any data row can become the header, and later non-numeric rows
                    // are simply ignored.
                    if (!sawStudentDataRow)
                    {
                        headerFields = fields;
                        sawStudentDataRow = true;
                    }

                    continue;
                }

                sawStudentDataRow = true;

                string stuRefNum = studentID.ToString();

                // Clients 1204 and 1495 translate the file's ID into StuRefNum through the
                // Students table. Any other client stores the ID text directly as StuRefNum, with
                // no membership check.
                if (first_bldg_client_num == 1204 || first_bldg_client_num == 1495)
                {
                    stuRefNum = GetStuRefNum(yearXXYY, myConnection, studentID);
                }

                // Only a failed lookup produces "", because the direct path always yields digits.
                if (stuRefNum == "")
                {
                    continue;
                }

                // The header is checked once per row. When there is no header, columns are read
                // from fixed positions starting at index 5.
                List<LynxStopGroup> stopGroups = headerFields == null
                    ? BuildStopGroupsFromFixedExport(fields)
                    : BuildStopGroupsFromHeader(fields, headerFields);

                // Slots come out ordered by LocationType, so a student produces between zero and
                // three rows. A student whose groups are all blank gets no row, and their earlier
                // rows have already been deleted.
                foreach (LynxLocationSlot locationSlot in BuildLocationSlots(stopGroups))
                {
                    InsertBusInfoRecord(student_bus_info_table_name, myConnection, stuRefNum, locationSlot, login_user);
                    insertedCount++;
                }
            }

            return insertedCount;
        }

        /// <summary>
        /// Parses TransFinder-style rows, with one to-school trip and one from-school trip per
        /// student. Defaults are ID 0, trip 1, AM bus 5, stop 6, time 7, PM bus 9, stop 10 and time
        /// 11, with no PM trip column. A header line containing a localid column replaces those
        /// indices by name and is then skipped. Returns the number of input lines, not the number
        /// of inserts.
        /// </summary>
        protected int InsertTransFinderBusInfo(string yearXXYY, MySqlConnection myConnection, string[] fileContents, int first_bldg_client_num)
        {
            string student_bus_info_table_name;
            string login_user = "JMCADMIN";
            int totalCount = fileContents.Length;
            int studentID;
            int localIdIndex = 0;
            int toSchoolTripIndex = 1;
            int toSchoolBusIndex = 5;
            int toSchoolPickupStopIndex = 6;
            int toSchoolPickupTimeIndex = 7;
            int fromSchoolTripIndex = -1;
            int fromSchoolBusIndex = 9;
            int fromSchoolDropoffStopIndex = 10;
            int fromSchoolDropoffTimeIndex = 11;
            bool sawData = false;

            student_bus_info_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("studentbusinfo", yearXXYY);

            foreach (String dataStr in fileContents)
            {
                if (String.IsNullOrWhiteSpace(dataStr))
                {
                    continue;
                }

                string[] fields = SplitDelimitedLine(dataStr);

                // Every line is examined as a possible header until one with localid is found. A
                // line without localid falls through and is parsed as data with whichever indices
                // are current.
                if (!sawData)
                {
                    Dictionary<string, int> headers = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

                    for (int i = 0; i < fields.Length; i++)
                    {
                        // Normalizes headers so that "To School Trip 1 Pickup Stop" and
                        // "to_school_trip1_pickupstop" both become "toschooltrip1pickupstop". When
                        // a name repeats, the first column keeps it.
                        string normalizedHeader = CleanField(fields[i]).Replace(" ", "").Replace("_", "").ToLowerInvariant();

                        if (!headers.ContainsKey(normalizedHeader))
                        {
                            headers.Add(normalizedHeader, i);
                        }
                    }

                    if (headers.ContainsKey("localid"))
                    {
                        localIdIndex = headers["localid"];

                        if (headers.ContainsKey("toschooltrip1trip"))
                        {
                            toSchoolTripIndex = headers["toschooltrip1trip"];
                        }

                        if (headers.ContainsKey("toschooltrip1bus"))
                        {
                            toSchoolBusIndex = headers["toschooltrip1bus"];
                        }

                        if (headers.ContainsKey("toschooltrip1pickupstop"))
                        {
                            toSchoolPickupStopIndex = headers["toschooltrip1pickupstop"];
                        }

                        if (headers.ContainsKey("toschooltrip1pickupstoptime"))
                        {
                            toSchoolPickupTimeIndex = headers["toschooltrip1pickupstoptime"];
                        }

                        if (headers.ContainsKey("fromschooltrip1trip"))
                        {
                            fromSchoolTripIndex = headers["fromschooltrip1trip"];
                        }

                        if (headers.ContainsKey("fromschooltrip1bus"))
                        {
                            fromSchoolBusIndex = headers["fromschooltrip1bus"];
                        }

                        if (headers.ContainsKey("fromschooltrip1dropoffstop"))
                        {
                            fromSchoolDropoffStopIndex = headers["fromschooltrip1dropoffstop"];
                        }

                        if (headers.ContainsKey("fromschooltrip1dropoffstoptime"))
                        {
                            fromSchoolDropoffTimeIndex = headers["fromschooltrip1dropoffstoptime"];
                        }

                        sawData = true;
                        continue;
                    }
                }

                // GetCleanField returns "" for an index past the end of a short row, so missing
                // columns fail the ID parse or become empty values instead of throwing.
                if (int.TryParse(GetCleanField(fields, localIdIndex), out studentID) == true)
                {
                    string toSchoolTrip = GalmeNia.Common_thread_safe.StringCleaner(GetCleanField(fields, toSchoolTripIndex));
                    string fromSchoolTrip = GalmeNia.Common_thread_safe.StringCleaner(GetCleanField(fields, fromSchoolTripIndex));
                    // Builds Description from both trip names. "12" and "34" give "12 / 34", a
                    // single name is used alone, and two blank names give "". The result is capped
                    // at 50 characters.
                    string routeBusNumber = Truncate(String.IsNullOrWhiteSpace(toSchoolTrip) ? fromSchoolTrip : (String.IsNullOrWhiteSpace(fromSchoolTrip) ? toSchoolTrip : toSchoolTrip + " / " + fromSchoolTrip), 50);
                    // Bus numbers and times are capped at 20 characters and stop names at 50.
                    string amBusNumber = Truncate(GalmeNia.Common_thread_safe.StringCleaner(GetCleanField(fields, toSchoolBusIndex)), 20);
                    string amLocation = Truncate(GalmeNia.Common_thread_safe.StringCleaner(GetCleanField(fields, toSchoolPickupStopIndex)), 50);
                    string amTime = Truncate(GalmeNia.Common_thread_safe.StringCleaner(GetCleanField(fields, toSchoolPickupTimeIndex)), 20);
                    string pmBusNumber = Truncate(GalmeNia.Common_thread_safe.StringCleaner(GetCleanField(fields, fromSchoolBusIndex)), 20);
                    string pmLocation = Truncate(GalmeNia.Common_thread_safe.StringCleaner(GetCleanField(fields, fromSchoolDropoffStopIndex)), 50);
                    string pmTime = Truncate(GalmeNia.Common_thread_safe.StringCleaner(GetCleanField(fields, fromSchoolDropoffTimeIndex)), 20);

                    bool has_am_data = !String.IsNullOrWhiteSpace(amBusNumber) || !String.IsNullOrWhiteSpace(amLocation) || !String.IsNullOrWhiteSpace(amTime);
                    bool has_pm_data = !String.IsNullOrWhiteSpace(pmBusNumber) || !String.IsNullOrWhiteSpace(pmLocation) || !String.IsNullOrWhiteSpace(pmTime);
                    bool has_to_school_name = !String.IsNullOrWhiteSpace(toSchoolTrip);
                    bool has_from_school_name = !String.IsNullOrWhiteSpace(fromSchoolTrip);

                    // Rows with no bus, stop or time on either side are skipped before the
                    // database lookup.
                    if (has_am_data || has_pm_data)
                    {
                        string stuRefNum = GetStuRefNum(yearXXYY, myConnection, studentID);

                        if (stuRefNum != "")
                        {
                            // When both sides have data and the stop names match ignoring case,
                            // the student gets one row. For example, AM stop "Main St" and PM stop
                            // "main st" produce a single LocationType 0 row carrying both AM and
                            // PM times.
                            bool use_same_location_fields = has_am_data && has_pm_data && !String.IsNullOrWhiteSpace(amLocation) && !String.IsNullOrWhiteSpace(pmLocation) && amLocation.Equals(pmLocation, StringComparison.OrdinalIgnoreCase);
                            // AM data wins alone when there is no PM data, or when only the
                            // to-school trip is named. In the second case PM data that is present
                            // is dropped.
                            bool use_am_only = has_am_data && (!has_pm_data || (has_to_school_name && !has_from_school_name));
                            // This mirrors the AM rule: PM data wins alone when there is no AM
                            // data, or when only the from-school trip is named.
                            bool use_pm_only = has_pm_data && (!has_am_data || (has_from_school_name && !has_to_school_name));
                            String insertSql;
                            object[] insertValues;

                            // The branch order matters. A shared stop takes precedence over the
                            // AM-only and PM-only rules, so matching locations keep both times
                            // even when only one trip name is set.
                            if (use_same_location_fields)
                            {
                                insertSql =
                                    "INSERT INTO " + student_bus_info_table_name + "(StuRefNum, LocationType, Description, DateAuthorized, RouteBusNumber, RouteBusPickupTimeAM, RouteBusPickupLocationAM, RouteBusPickupTimePM, RouteBusPickupLocationPM, ShuttleBus, UpdateUsername, UpdateDate)" +
                                    "VALUES(@p0, 0, @p1, NULL, @p2, @p3, @p4, @p5, @p6, '', @p7, NOW());";
                                // RouteBusNumber receives the AM bus number and Description holds
                                // the combined trip names.
                                insertValues = new object[] { stuRefNum, routeBusNumber, amBusNumber, amTime, amLocation, pmTime, pmLocation, login_user };
                            }
                            else if (use_am_only)
                            {
                                insertSql =
                                    "INSERT INTO " + student_bus_info_table_name + "(StuRefNum, LocationType, Description, DateAuthorized, RouteBusNumber, RouteBusPickupTimeAM, RouteBusPickupLocationAM, ShuttleBus, UpdateUsername, UpdateDate)" +
                                    "VALUES(@p0, 0, @p1, NULL, @p2, @p3, @p4, '', @p5, NOW());";
                                insertValues = new object[] { stuRefNum, routeBusNumber, amBusNumber, amTime, amLocation, login_user };
                            }
                            else if (use_pm_only)
                            {
                                // A PM-only student is stored with LocationType 0 and has only the
                                // PM time and location columns filled.
                                insertSql =
                                    "INSERT INTO " + student_bus_info_table_name + "(StuRefNum, LocationType, Description, DateAuthorized, RouteBusNumber, RouteBusPickupTimePM, RouteBusPickupLocationPM, ShuttleBus, UpdateUsername, UpdateDate)" +
                                    "VALUES(@p0, 0, @p1, NULL, @p2, @p3, @p4, '', @p5, NOW());";
                                insertValues = new object[] { stuRefNum, routeBusNumber, pmBusNumber, pmTime, pmLocation, login_user };
                            }
                            else
                            {
                                // Reached when both sides have data, the stop names differ, and
                                // the two trip names are either both set or both blank. The
                                // command writes an AM row with LocationType 0 and a PM row with
                                // LocationType 1, and both rows share @p0, @p1 and @p5.
                                insertSql =
                                    "INSERT INTO " + student_bus_info_table_name + "(StuRefNum, LocationType, Description, DateAuthorized, RouteBusNumber, RouteBusPickupTimeAM, RouteBusPickupLocationAM, ShuttleBus, UpdateUsername, UpdateDate)" +
                                    "VALUES(@p0, 0, @p1, NULL, @p2, @p3, @p4, '', @p5, NOW()); " +
                                    "INSERT INTO " + student_bus_info_table_name + "(StuRefNum, LocationType, Description, DateAuthorized, RouteBusNumber, RouteBusPickupTimePM, RouteBusPickupLocationPM, ShuttleBus, UpdateUsername, UpdateDate)" +
                                    "VALUES(@p0, 1, @p1, NULL, @p6, @p7, @p8, '', @p5, NOW());";
                                insertValues = new object[] { stuRefNum, routeBusNumber, amBusNumber, amTime, amLocation, login_user, pmBusNumber, pmTime, pmLocation };
                            }

                            RunNonQueryWithParameters(insertSql, myConnection, insertValues);
                        }
                    }
                }
            }

            return totalCount;
        }

        /// <summary>
        /// Splits one line with simple quote handling. For example, 1,"Smith, J","a ""b""" gives
        /// three fields: 1, Smith, J and a "b". Quote characters are dropped except for doubled
        /// quotes inside a quoted section. A line with n unquoted delimiters always yields n + 1
        /// fields, so a trailing delimiter adds an empty final field.
        /// </summary>
        private static string[] SplitDelimitedLine(string line)
        {
            // The presence of any tab anywhere in the line makes tab the delimiter; otherwise the
            // line is split on commas.
            char delimiter = line.IndexOf('\t') >= 0 ? '\t' : (line.IndexOf(',') >= 0 ? ',' : ',');
            List<string> fields = new List<string>();
            StringBuilder current = new StringBuilder();
            bool inQuotes = false;

            for (int i = 0; i < line.Length; i++)
            {
                char ch = line[i];

                if (ch == '"')
                {
                    // A doubled quote inside quotes adds one literal quote, and the extra i++
                    // skips its second character.
                    if (inQuotes && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        current.Append('"');
                        i++;
                    }
                    else
                    {
                        inQuotes = !inQuotes;
                    }
                }
                else if (ch == delimiter && !inQuotes)
                {
                    fields.Add(current.ToString());
                    // Resetting Length reuses one builder for every field instead of allocating a
                    // new one.
                    current.Length = 0;
                }
                else
                {
                    current.Append(ch);
                }
            }

            // The text after the last delimiter is added here, including an empty string for an
            // empty line.
            fields.Add(current.ToString());
            return fields.ToArray();
        }

        /// <summary>
        /// A header row such as "StudentID,..." fails this parse, and InsertBusInfo relies on that
        /// to recognize its header.
        /// </summary>
        private static bool TryGetStudentId(string[] fields, out int studentId)
        {
            studentId = 0;

            if (fields.Length == 0)
            {
                return false;
            }

            return int.TryParse(CleanField(fields[0]), out studentId);
        }

        /// <summary>
        /// Reads four-column groups (route, location, time, days) starting at column 5. With 17
        /// fields the groups start at 5, 9 and 13. With 16 fields the third group still reads
        /// route, location and time, but its days value is "".
        /// </summary>
        private static List<LynxStopGroup> BuildStopGroupsFromFixedExport(string[] fields)
        {
            List<LynxStopGroup> stopGroups = new List<LynxStopGroup>();
            int startIndex = 5;
            int groupNumber = 1;

            // A group is read only when its time column (startIndex + 2) exists; a partial
            // trailing group without a time column is ignored.
            while (startIndex + 2 < fields.Length)
            {
                LynxStopGroup stopGroup = new LynxStopGroup();
                stopGroup.GroupNumber = groupNumber;
                stopGroup.LocationType = (groupNumber - 1) / 2;
                stopGroup.Route = CleanField(fields[startIndex]);
                stopGroup.Location = CleanField(fields[startIndex + 1]);
                stopGroup.Time = CleanField(fields[startIndex + 2]);
                stopGroup.Days = startIndex + 3 < fields.Length ? CleanField(fields[startIndex + 3]) : "";

                if (!IsBlankStopGroup(stopGroup))
                {
                    stopGroups.Add(stopGroup);
                }

                // Blank groups are dropped, but the group number still advances, so a group's
                // position always decides its LocationType and its AM or PM role.
                startIndex += 4;
                groupNumber++;
            }

            return stopGroups;
        }

        /// <summary>
        /// Builds stop groups by header name. The header map is rebuilt for every data row, and
        /// groups are visited in ascending group number. A header numbered 0 gives LocationType (0
        /// - 1) / 2 = 0, because integer division truncates toward zero.
        /// </summary>
        private static List<LynxStopGroup> BuildStopGroupsFromHeader(string[] fields, string[] headerFields)
        {
            SortedDictionary<int, LynxHeaderGroup> headerGroups = BuildHeaderGroups(headerFields);
            List<LynxStopGroup> stopGroups = new List<LynxStopGroup>();

            foreach (LynxHeaderGroup headerGroup in headerGroups.Values)
            {
                LynxStopGroup stopGroup = new LynxStopGroup();
                stopGroup.GroupNumber = headerGroup.GroupNumber;
                stopGroup.LocationType = (headerGroup.GroupNumber - 1) / 2;
                stopGroup.Route = GetCleanField(fields, headerGroup.RouteIndex);
                stopGroup.Location = GetCleanField(fields, headerGroup.BusStopIndex);
                stopGroup.Time = GetCleanField(fields, headerGroup.TimeIndex);
                stopGroup.Days = GetCleanField(fields, headerGroup.DaysIndex);
                stopGroup.StopType = GetCleanField(fields, headerGroup.TypeIndex);
                stopGroup.StopID = GetCleanField(fields, headerGroup.StopIDIndex);
                stopGroup.Bus = GetCleanField(fields, headerGroup.BusIndex);

                if (!IsBlankStopGroup(stopGroup))
                {
                    stopGroups.Add(stopGroup);
                }
            }

            return stopGroups;
        }

        /// <summary>
        /// Merges stop groups into one slot per LocationType 0 to 2; groups 7 and higher, or any
        /// negative type, are dropped. Odd group numbers fill AMStop and even ones fill PMStop.
        /// Because headers are visited in ascending order, a group 0 and a group 2 both map to the
        /// PM side of slot 0, and group 2 overwrites group 0.
        /// </summary>
        private static List<LynxLocationSlot> BuildLocationSlots(List<LynxStopGroup> stopGroups)
        {
            SortedDictionary<int, LynxLocationSlot> slots = new SortedDictionary<int, LynxLocationSlot>();

            foreach (LynxStopGroup stopGroup in stopGroups)
            {
                if (stopGroup.LocationType < 0 || stopGroup.LocationType > 2)
                {
                    continue;
                }

                LynxLocationSlot slot;

                if (!slots.TryGetValue(stopGroup.LocationType, out slot))
                {
                    slot = new LynxLocationSlot();
                    slot.LocationType = stopGroup.LocationType;
                    slots.Add(stopGroup.LocationType, slot);
                }

                if (stopGroup.GroupNumber % 2 == 1)
                {
                    slot.AMStop = stopGroup;
                }
                else
                {
                    slot.PMStop = stopGroup;
                }
            }

            return new List<LynxLocationSlot>(slots.Values);
        }

        /// <summary>
        /// Maps numbered headers to group columns after removing underscores. "Bus_Stop_3" becomes
        /// BusStop3 and sets group 3's BusStopIndex, and "RouteName2" or "Route2" sets group 2's
        /// RouteIndex. Headers without a trailing integer match nothing. A repeated header for the
        /// same group and field keeps the later column.
        /// </summary>
        private static SortedDictionary<int, LynxHeaderGroup> BuildHeaderGroups(string[] headerFields)
        {
            SortedDictionary<int, LynxHeaderGroup> groups = new SortedDictionary<int, LynxHeaderGroup>();

            for (int headerIndex = 0; headerIndex < headerFields.Length; headerIndex++)
            {
                string normalizedHeader = CleanField(headerFields[headerIndex]).Replace("_", "");
                int groupNumber;

                if (TryReadIndexedHeader(normalizedHeader, "BusStop", out groupNumber))
                {
                    GetOrCreateHeaderGroup(groups, groupNumber).BusStopIndex = headerIndex;
                }
                else if (TryReadIndexedHeader(normalizedHeader, "RouteName", out groupNumber) || TryReadIndexedHeader(normalizedHeader, "Route", out groupNumber))
                {
                    GetOrCreateHeaderGroup(groups, groupNumber).RouteIndex = headerIndex;
                }
                else if (TryReadIndexedHeader(normalizedHeader, "Time", out groupNumber))
                {
                    GetOrCreateHeaderGroup(groups, groupNumber).TimeIndex = headerIndex;
                }
                else if (TryReadIndexedHeader(normalizedHeader, "Days", out groupNumber))
                {
                    GetOrCreateHeaderGroup(groups, groupNumber).DaysIndex = headerIndex;
                }
                else if (TryReadIndexedHeader(normalizedHeader, "Type", out groupNumber))
                {
                    GetOrCreateHeaderGroup(groups, groupNumber).TypeIndex = headerIndex;
                }
                else if (TryReadIndexedHeader(normalizedHeader, "StopID", out groupNumber))
                {
                    GetOrCreateHeaderGroup(groups, groupNumber).StopIDIndex = headerIndex;
                }
                else if (TryReadIndexedHeader(normalizedHeader, "Bus", out groupNumber))
                {
                    GetOrCreateHeaderGroup(groups, groupNumber).BusIndex = headerIndex;
                }
            }

            return groups;
        }

        private static LynxHeaderGroup GetOrCreateHeaderGroup(SortedDictionary<int, LynxHeaderGroup> groups, int groupNumber)
        {
            LynxHeaderGroup headerGroup;

            if (!groups.TryGetValue(groupNumber, out headerGroup))
            {
                headerGroup = new LynxHeaderGroup();
                headerGroup.GroupNumber = groupNumber;
                groups.Add(groupNumber, headerGroup);
            }

            return headerGroup;
        }

        /// <summary>
        /// Matches the prefix ignoring case, then requires the remainder to parse as an integer.
        /// "Time1" gives 1, while "Time" and "TimeAM" both fail.
        /// </summary>
        private static bool TryReadIndexedHeader(string header, string prefix, out int groupNumber)
        {
            groupNumber = 0;

            if (!header.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return int.TryParse(header.Substring(prefix.Length), out groupNumber);
        }

        /// <summary>
        /// Only route, location and time count; a group with just Days or an ID filled in is still
        /// treated as blank.
        /// </summary>
        private static bool IsBlankStopGroup(LynxStopGroup stopGroup)
        {
            return String.IsNullOrWhiteSpace(stopGroup.Route) && String.IsNullOrWhiteSpace(stopGroup.Location) && String.IsNullOrWhiteSpace(stopGroup.Time);
        }

        /// <summary>
        /// Replaces quote characters with spaces before trimming, so an interior quote becomes a
        /// space: a"b becomes a b. A null value becomes "".
        /// </summary>
        private static string CleanField(string value)
        {
            return value == null ? "" : value.Replace('\"', ' ').Trim();
        }

        /// <summary>
        /// An index of -1 (column not found) or an index past the end of the row gives "".
        /// </summary>
        private static string GetCleanField(string[] fields, int index)
        {
            if (index < 0 || index >= fields.Length)
            {
                return "";
            }

            return CleanField(fields[index]);
        }

        /// <summary>
        /// Null and short values are returned unchanged; only values longer than maxLength are cut.
        /// </summary>
        private static string Truncate(string value, int maxLength)
        {
            if (String.IsNullOrEmpty(value) || value.Length <= maxLength)
            {
                return value;
            }

            return value.Substring(0, maxLength);
        }

        /// <summary>
        /// Chooses the route label for a slot. "Route 5 AM" and "route 5 pm" compare equal and give
        /// "Route 5". "12" and "14" give "12 / 14". When the combined text would exceed 20
        /// characters, the AM route is used, capped at 20. A single route is used alone.
        /// </summary>
        private static string BuildRouteBusNumber(LynxLocationSlot locationSlot)
        {
            string amRoute = locationSlot.AMStop == null ? "" : locationSlot.AMStop.Route;
            string pmRoute = locationSlot.PMStop == null ? "" : locationSlot.PMStop.Route;

            if (!String.IsNullOrWhiteSpace(amRoute) && !String.IsNullOrWhiteSpace(pmRoute))
            {
                string amComparableRoute = ComparableRouteName(amRoute);
                string pmComparableRoute = ComparableRouteName(pmRoute);

                if (amComparableRoute.Equals(pmComparableRoute, StringComparison.OrdinalIgnoreCase))
                {
                    return Truncate(amComparableRoute, 20);
                }

                string combined = amRoute + " / " + pmRoute;

                if (combined.Length <= 20)
                {
                    return combined;
                }
            }

            return Truncate(!String.IsNullOrWhiteSpace(amRoute) ? amRoute : pmRoute, 20);
        }

        /// <summary>
        /// Removes standalone AM and PM words, ignoring case, and collapses repeated spaces. "am 7
        /// Blue" becomes "7 Blue", while "7AM" is left unchanged.
        /// </summary>
        private static string ComparableRouteName(string routeName)
        {
            if (String.IsNullOrWhiteSpace(routeName))
            {
                return "";
            }

            string[] words = routeName.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> comparableWords = new List<string>();

            foreach (string word in words)
            {
                if (!word.Equals("AM", StringComparison.OrdinalIgnoreCase) && !word.Equals("PM", StringComparison.OrdinalIgnoreCase))
                {
                    comparableWords.Add(word);
                }
            }

            return String.Join(" ", comparableWords.ToArray());
        }

        /// <summary>
        /// Blank or whitespace-only values are stored as SQL NULL instead of an empty string.
        /// </summary>
        private static object DbValue(string value)
        {
            return String.IsNullOrWhiteSpace(value) ? (object)DBNull.Value : value;
        }

        private static void RunNonQueryWithParameters(string commandText, MySqlConnection myConnection, params object[] values)
        {
            bool connectionOpenedHere = false;

            if (myConnection.State == System.Data.ConnectionState.Broken)
            {
                myConnection.Close();
            }

            if (myConnection.State == System.Data.ConnectionState.Closed)
            {
                myConnection.Open();
                connectionOpenedHere = true;
            }

            try
            {
                using (MySqlTransaction myTransaction = myConnection.BeginTransaction())
                using (MySqlCommand myCommand = myConnection.CreateCommand())
                {
                    myCommand.Transaction = myTransaction;
                    myCommand.CommandText = commandText;

                    for (int i = 0; i < values.Length; i++)
                    {
                        myCommand.Parameters.AddWithValue("@p" + i, values[i] ?? "");
                    }

                    myCommand.ExecuteNonQuery();
                    myTransaction.Commit();
                }
            }
            finally
            {
                if (connectionOpenedHere && myConnection.State != System.Data.ConnectionState.Closed)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Inserts one slot as a single row using autocommit, with no explicit transaction. The AM
        /// time and location columns get AMStop.Time (capped at 20) and AMStop.Location (capped at
        /// 50); the PM columns get the same from PMStop. Blank values become NULL through DbValue.
        /// </summary>
        private static void InsertBusInfoRecord(string student_bus_info_table_name, MySqlConnection myConnection, string stuRefNum, LynxLocationSlot locationSlot, string login_user)
        {
            string routeBusNumber = BuildRouteBusNumber(locationSlot);
            string amRouteBusNumber = locationSlot.AMStop == null ? "" : Truncate(locationSlot.AMStop.Time, 20);
            string amLocation = locationSlot.AMStop == null ? "" : Truncate(locationSlot.AMStop.Location, 50);
            string pmRouteBusNumber = locationSlot.PMStop == null ? "" : Truncate(locationSlot.PMStop.Time, 20);
            string pmLocation = locationSlot.PMStop == null ? "" : Truncate(locationSlot.PMStop.Location, 50);
            bool connectionOpenedHere = false;

            if (myConnection.State == System.Data.ConnectionState.Broken)
            {
                myConnection.Close();
            }

            if (myConnection.State == System.Data.ConnectionState.Closed)
            {
                myConnection.Open();
                connectionOpenedHere = true;
            }

            try
            {
                using (MySqlCommand myCommand = myConnection.CreateCommand())
                {
                    myCommand.CommandText = "INSERT INTO " + student_bus_info_table_name + "(StuRefNum, LocationType, DateAuthorized, RouteBusNumber, RouteBusPickupTimeAM, RouteBusPickupLocationAM, RouteBusPickupTimePM, RouteBusPickupLocationPM, ShuttleBus, UpdateUsername, UpdateDate)" +
                        "VALUES(@StuRefNum, @LocationType, NULL, @RouteBusNumber, @RouteBusPickupTimeAM, @RouteBusPickupLocationAM, @RouteBusPickupTimePM, @RouteBusPickupLocationPM, '', @UpdateUsername, NOW());";
                    myCommand.Parameters.AddWithValue("@StuRefNum", stuRefNum);
                    myCommand.Parameters.AddWithValue("@LocationType", locationSlot.LocationType);
                    myCommand.Parameters.AddWithValue("@RouteBusNumber", DbValue(routeBusNumber));
                    myCommand.Parameters.AddWithValue("@RouteBusPickupTimeAM", DbValue(amRouteBusNumber));
                    myCommand.Parameters.AddWithValue("@RouteBusPickupLocationAM", DbValue(amLocation));
                    myCommand.Parameters.AddWithValue("@RouteBusPickupTimePM", DbValue(pmRouteBusNumber));
                    myCommand.Parameters.AddWithValue("@RouteBusPickupLocationPM", DbValue(pmLocation));
                    myCommand.Parameters.AddWithValue("@UpdateUsername", login_user);
                    myCommand.ExecuteNonQuery();
                }
            }
            finally
            {
                if (connectionOpenedHere && myConnection.State != System.Data.ConnectionState.Closed)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Parses a tab-separated AM-only file. The first character of the first line's ID is
        /// dropped, so "X123" becomes "123". The route loses its last two characters, the time
        /// keeps its first four, the location is kept whole, and the bus column loses its last
        /// eleven characters. A bus value shorter than eleven characters, or a missing column,
        /// throws. The bus value goes into ShuttleBus, and the other values are escaped and
        /// concatenated into the SQL.
        /// </summary>
        protected int InsertBusInfoAM_old(string yearXXYY, MySqlConnection myConnection, string[] fileContents)
        {
            string student_bus_info_table_name;
            string login_user = "JMCADMIN";
            int totalCount = fileContents.Length;
            int studentID;
            bool isFirstLine = true;

            student_bus_info_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("studentbusinfo", yearXXYY);
            String[] strData;
            String route;
            string location;
            string time;
            string stuRefNum;

            foreach (String dataStr in fileContents)
            {
                strData = dataStr.Split('\t');               

                string strStudentID = strData[0];

                if (isFirstLine)
                {
                    strStudentID = strStudentID.Substring(1, strStudentID.Length - 1);
                    isFirstLine = false;
                }

                if (int.TryParse(strStudentID, out studentID) == true)
                {
                    if (strData[1].Length > 0)
                    {
                        route = strData[1].Substring(0, strData[1].Length - 2);
                    }
                    else
                    {
                        route = "";
                    }

                    if (strData[2].Length > 0)
                    {
                        time = strData[2].Substring(0, 4);
                    }
                    else
                    {
                        time = "";
                    }

                    if (strData[3].Length > 0)
                    {
                        location = strData[3].Substring(0, strData[3].Length);
                    }
                    else
                    {
                        location = "";
                    }

                    string busNumber;

                    if (strData[4].Length > 0)
                    {
                        busNumber = strData[4].Substring(0, strData[4].Length - 11);
                    }
                    else
                    {
                        busNumber = "";
                    }

                    //insert into DB
                    stuRefNum = GetStuRefNum(yearXXYY, myConnection, studentID);

                    if (stuRefNum != "")
                    {
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + student_bus_info_table_name + "(StuRefNum, LocationType, DateAuthorized, RouteBusNumber, RouteBusPickupTimeAM, RouteBusPickupLocationAM, ShuttleBus, UpdateUsername, UpdateDate)" +
                            "VALUES('" + stuRefNum + "', 0, NULL, '" + MySqlHelper.EscapeString(route) + "', '" + MySqlHelper.EscapeString(time) + "', '" + MySqlHelper.EscapeString(location) + "', '" + MySqlHelper.EscapeString(busNumber) + "', '" + login_user + "', NOW());", myConnection);
                    }
                }
            }

            return totalCount;
        }

        /// <summary>
        /// Looks up the member student's StuRefNum. studentID is an int, so only digits reach the
        /// SQL text. Returns the first match, or "" when there is none.
        /// </summary>
        protected string GetStuRefNum(string yearXXYY, MySqlConnection myConnection, int studentID)
        {
            string students_table_name;
            DataTable result;

            students_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            result = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + students_table_name + " WHERE StudentID = " + studentID + " AND IsMember=1;", myConnection);

            if (result.Rows.Count > 0)
            {
                return result.Rows[0]["StuRefNum"].ToString();
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// Same parsing as InsertBusInfoAM_old, but writes LocationType 1 rows into the PM time and
        /// location columns.
        /// </summary>
        protected int InsertBusInfoPM_old(string yearXXYY, MySqlConnection myConnection, string[] fileContents)
        {
            string student_bus_info_table_name;
            string login_user = "JMCADMIN";
            int totalCount = fileContents.Length;
            int studentID;
            bool isFirstLine = true;

            student_bus_info_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("studentbusinfo", yearXXYY);

            String[] strData;
            String route;
            string location;
            string time;
            string stuRefNum;

            foreach (String dataStr in fileContents)
            {
                strData = dataStr.Split('\t');               

                string strStudentID = strData[0];

                if (isFirstLine)
                {
                    strStudentID = strStudentID.Substring(1, strStudentID.Length - 1);
                    isFirstLine = false;
                }
                
                if (int.TryParse(strStudentID, out studentID) == true)
                {
                    if (strData[1].Length > 0)
                    {
                        route = strData[1].Substring(0, strData[1].Length - 2);
                    }
                    else
                    {
                        route = "";
                    }

                    if (strData[2].Length > 0)
                    {
                        time = strData[2].Substring(0, 4);
                    }
                    else
                    {
                        time = "";
                    }

                    if (strData[3].Length > 0)
                    {
                        location = strData[3].Substring(0, strData[3].Length);
                    }
                    else
                    {
                        location = "";
                    }

                    string busNumber;

                    if (strData[4].Length > 0)
                    {
                        busNumber = strData[4].Substring(0, strData[4].Length - 11);
                    }
                    else
                    {
                        busNumber = "";
                    }

                    //insert into DB
                    stuRefNum = GetStuRefNum(yearXXYY, myConnection, studentID);

                    if (stuRefNum != "")
                    {
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + student_bus_info_table_name + "(StuRefNum, LocationType, DateAuthorized, RouteBusNumber, RouteBusPickupTimePM, RouteBusPickupLocationPM, ShuttleBus, UpdateUsername, UpdateDate)" +
                            "VALUES('" + stuRefNum + "', 1, NULL, '" + MySqlHelper.EscapeString(route) + "', '" + MySqlHelper.EscapeString(time) + "', '" + MySqlHelper.EscapeString(location) + "', '" + MySqlHelper.EscapeString(busNumber) + "', '" + login_user + "', NOW());", myConnection);
                    }
                }
            }

            return totalCount;
        }

        /// <summary>
        /// Reads the SFTP settings from the year's Integrations row with VendorID 9, which must be
        /// both enabled and FTP-enabled. It downloads the first listed file matching the configured
        /// name into a temp file and returns its lines in fileContentStr. A missing configuration
        /// or a non-"SFTP" protocol returns true with empty contents. Any exception returns false
        /// and puts the message in resultStr.
        /// </summary>
        protected bool DownloadFileFromFTP(string yearXXYY, MySqlConnection myConnection, bool is_set_directory, int first_bldg_client_num, out string ftpFileNameAM, out string[] fileContentStrAM, out string ftpFileNamePM, out string[] fileContentStrPM, out string ftpFileName, out string [] fileContentStr, out string resultStr)
        {
            ftpFileNameAM = "";
            ftpFileNamePM = "";
            ftpFileName = "";
            fileContentStrAM = new string[0];
            fileContentStrPM = new string[0];
            fileContentStr = new string[0];
            resultStr = "Success";


            bool successfulImport = true;
            string integrationsTableName;
            DataTable result;
            ExportUtilities_thread_safe.FTPExportCredentials ftp_creds = new ExportUtilities_thread_safe.FTPExportCredentials();
            integrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

            result = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " +
                integrationsTableName + " WHERE IsEnabled=1 AND VendorID=9 AND IsFTPEnabled=1;", myConnection);

            // Exactly one matching row is required; zero rows or several rows disable the download
            // without reporting an error.
            if (result.Rows.Count == 1)
            {
                ftp_creds.isFtpEnabled = Convert.ToBoolean(result.Rows[0]["IsFTPEnabled"]);
                ftp_creds.protocol = result.Rows[0]["FTPProtocol"].ToString();
                ftp_creds.host = result.Rows[0]["FTPHost"].ToString();
                ftp_creds.username = result.Rows[0]["FTPUsername"].ToString();
                ftp_creds.password = result.Rows[0]["FTPPassword"].ToString();
                // IFNULL turns a missing port into 0, and a port of 0 leaves the SFTP client's
                // default port in place.
                ftp_creds.port = Convert.ToInt32(result.Rows[0]["FTPPort"]);
            }
            else
            {
                ftp_creds.isFtpEnabled = false;
            }

            if (ftp_creds.isFtpEnabled)
            {
                try
                {
                    // GetTempFileName creates an empty file, and FileMode.Create then truncates it
                    // for the download.
                    string localFilepath = Path.GetTempFileName();
                    using (FileStream fs = new FileStream(localFilepath, FileMode.Create))
                    {                        
                        // The default directory depends on the client number, and the
                        // BusImport_ImportLocation preference below overrides it.
                        string default_target_directory = "/RenviTixSchools_MN";
                        if (first_bldg_client_num == 1160)
                        {
                            default_target_directory = "/ZalvaTra";
                        }
                        if (first_bldg_client_num == 1495)
                        {
                            default_target_directory = "/BradeRen";
                        }

                        string targetDirectory_PRIVARO = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "BusImport_ImportLocation", default_target_directory, myConnection);
                        string inputFilename_PRIVARO = "PRIVARO bus pull am loc1.txt";
                        // Clients 1160 and 1495 default to a single-row CSV export name, and the
                        // BusImport_FilenameBase preference overrides either default.
                        if (first_bldg_client_num == 1160 || first_bldg_client_num == 1495)
                        {
                            inputFilename_PRIVARO = "LynxRouteExportSingleRow.csv";                            
                        }
                        string inputFilename = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "BusImport_FilenameBase", inputFilename_PRIVARO, myConnection);

                        // The comparison is case-sensitive, so a protocol stored as "sftp" skips
                        // the download and leaves the contents empty.
                        if (ftp_creds.protocol.Equals("SFTP"))
                        {
                            KellermanSoftware.NetSFtpLibrary.SFTP mysftp = new KellermanSoftware.NetSFtpLibrary.SFTP(ExportUtilities_thread_safe.KELLERMAN_USERNAME_SFTP_3, ExportUtilities_thread_safe.KELLERMAN_SFTP_LICENSE_3);
                            mysftp.HostAddress = ftp_creds.host;
                            mysftp.UserName = ftp_creds.username;
                            mysftp.Password = ftp_creds.password;
                            if (ftp_creds.port != 0)
                            {
                                mysftp.Port = ftp_creds.port;
                            }
                            mysftp.Timeout = 10000;

                            mysftp.Connect();

                            if (is_set_directory)
                            {
                                //move to the Bus Import directory
                                mysftp.CurrentDirectory = targetDirectory_PRIVARO;
                            }

                            // Only the first entry in the listing for inputFilename is downloaded;
                            // any other matches are ignored.
                            System.Collections.Generic.List<KellermanSoftware.NetSFtpLibrary.FTPFileInfo> listFiles = mysftp.GetDirectoryListing(inputFilename, false);

                            if (listFiles.Count > 0)
                            {
                                ftpFileName = listFiles[0].FileName;

                                // The download runs asynchronously into fs, and the loop blocks
                                // the thread in 100 ms sleeps until IsBusy turns false.
                                mysftp.DownloadStreamAsync(fs, ftpFileName);
                                while (mysftp.IsBusy == true)
                                {
                                    System.Threading.Thread.Sleep(100);
                                }
                            }

                            mysftp.Disconnect();
                            mysftp.Dispose();
                        }

                        // The stream is closed before File.ReadAllLines so that every downloaded
                        // byte is on disk when the lines are read.
                        fs.Close();

                        // When no file was listed, ftpFileName stays "" and the caller receives an
                        // empty array, which skips the import.
                        if (ftpFileName != "")
                        {
                            fileContentStr = File.ReadAllLines(localFilepath);
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure here stops ImportData from writing the stamp or importing; the
                    // results file keeps only its header line.
                    resultStr = e.Message;
                    successfulImport = false;
                }
            }


            return successfulImport;

        }

    }
}
