/*
 * Builds and repairs per-student enrollment records in year-suffixed MySQL tables: an Iowa-style
 * enrollment history row, a Nebraska-style one, and MARSS rows for one student or all students.
 * Each entry point resolves its table names from yearXXYY and reads calendar, building and
 * attendance data into DataTables. It derives defaults, with client-number switches first and
 * non-blank building-table columns on top, then writes through string-built INSERT or UPDATE
 * statements whose text values pass through SqlEscape. The two enrollment loaders insert a first
 * record when none exists, or move the entry date of a single default record to the student's
 * first day without code 5. They then re-read the history and return its last row. Marss_Setup
 * walks an attendance join sorted by student and day, handles only the first row of each student,
 * and relies on the small helpers below for start day, last location and change detection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;
using SolviVex;
using MySql.Data.MySqlClient;
using GalmeNia;
using CalroLin;
using System.Linq;
using DalmeVia;
using PrinoTec;
using RalraTo;

namespace NorleTro
{
    /// <summary>
    /// Utility class for Student related functions.
    /// </summary>
    public class Student_thread_safe
    {
        #region Constructors

        /// <summary>
        /// Has no fields to set up; every method in the class is static, so callers need no
        /// instance and the methods share no state beyond the connection and arguments they are
        /// given.
        /// </summary>
        public Student_thread_safe() { }

        #endregion

        #region Constants

        /// <summary>
        /// Values 1, 2 and 3 for the krehl_pos states None, No and Yes; this set starts at 1,
        /// unlike the RaceEthn_SQL set below, which starts at 0.
        /// </summary>
        public const short krehl_pos_None = 1;
        public const short krehl_pos_No = 2;
        public const short krehl_pos_Yes = 3;

        /// <summary>
        /// SQL-side values for the RaceEthn flag: 0 when not set, 1 for no and 2 for yes, so a
        /// stored 0 is distinct from an explicit no.
        /// </summary>
        public const short RaceEthn_SQL_NotSet = 0;
        public const short RaceEthn_SQL_No = 1;
        public const short RaceEthn_SQL_Yes = 2;
        
        /// <summary>
        /// Boolean forms of the RaceEthn flag; unlike the three SQL values above they have only two
        /// states, so this form has no not-set value.
        /// </summary>
        public const Boolean RaceEthn_Bool_False = false;
        public const Boolean RaceEthn_Bool_True = true;

        /// <summary>
        /// Selectors for the numberOfStudents argument of Marss_Setup. 11 narrows every query to
        /// in_StuRefNum_string and 12 processes the whole Students table. Any other value is
        /// reported through PromptProgrammer, and Marss_Setup returns without reading attendance or
        /// writing anything.
        /// </summary>
        public const short MarssSetup_Check_One_Student = 11;
        public const short MarssSetup_Check_All_Students = 12;

        #endregion

        #region Public Static Functions

        /// <summary>
        /// Get the default resident district number for a given client
        /// </summary>
        /// <param name="defaultResDist"></param>
        /// <param name="clientNumb"></param>
        /// <returns></returns>
        public static long GetStudentDefaultResDist(int defaultResDist, int clientNumb)
        {
            // Maps a client number to a fixed resident district. Clients not listed fall through
            // to default and get back the defaultResDist they passed in. Several groups share one
            // value through stacked case labels. Example: client 2529 yields 786, client 1416 or
            // 2004 yields 535, and client 9999 with defaultResDist 42 yields 42. The int result is
            // widened to long on return.
            switch (clientNumb)
            {
                // Clients 2520 through 2528 are forced to 0 whatever default was passed in, so the
                // caller's district is discarded for them.
                case 2520:
                    defaultResDist = 0;
                    break;
                case 2521:
                    defaultResDist = 0;
                    break;
                case 2522:
                    defaultResDist = 0;
                    break;
                case 2523:
                    defaultResDist = 0;
                    break;
                case 2524:
                    defaultResDist = 0;
                    break;
                case 2525:
                    defaultResDist = 0;
                    break;
                case 2526:
                    defaultResDist = 0;
                    break;
                case 2527:
                    defaultResDist = 0;
                    break;
                case 2528:
                    defaultResDist = 0;
                    break;
                // From 2529 on, each client in this run gets its own district value, and several
                // values repeat; for instance, 2534, 2537 and 2547 all give 821.
                case 2529:
                    defaultResDist = 786;
                    break;
                case 2530:
                    defaultResDist = 787;
                    break;
                case 2531:
                    defaultResDist = 2759;
                    break;
                case 2532:
                    defaultResDist = 545;
                    break;
                case 2533:
                    defaultResDist = 2753;
                    break;
                case 2534:
                    defaultResDist = 821;
                    break;
                case 2535:
                    defaultResDist = 2170;
                    break;
                case 2536:
                    defaultResDist = 116;
                    break;
                case 2537:
                    defaultResDist = 821;
                    break;
                case 2538:
                    defaultResDist = 2170;
                    break;
                case 2539:
                    defaultResDist = 818;
                    break;
                case 2540:
                    defaultResDist = 2155;
                    break;
                case 2541:
                    defaultResDist = 2753;
                    break;
                case 2542:
                    defaultResDist = 2170;
                    break;
                case 2543:
                    defaultResDist = 2155;
                    break;
                case 2544:
                    defaultResDist = 787;
                    break;
                case 2545:
                    defaultResDist = 2759;
                    break;
                case 2546:
                    defaultResDist = 2753;
                    break;
                case 2547:
                    defaultResDist = 821;
                    break;
                case 2548:
                    defaultResDist = 116;
                    break;
                case 2549:
                    defaultResDist = 820;
                    break;
                case 2550:
                    defaultResDist = 2170;
                    break;
                case 3103:
                    defaultResDist = 786;
                    break;
                case 3104:
                    defaultResDist = 116;
                    break;
                case 3105:
                    defaultResDist = 116;
                    break;
                case 3106:
                    defaultResDist = 786;
                    break;
                case 3125:
                    defaultResDist = 116;
                    break;
                case 7140:
                    defaultResDist = 186;
                    break;
                // These stacked labels share one assignment; this group, like several below, sets
                // district 1.
                case 1012:
                case 1082:
                case 1375:
                case 1376:
                case 1423:
                case 1724:
                case 1770:
                case 1956:
                case 1997:
                case 2059:
                case 2060:
                case 2071:
                case 2072:
                case 2121:
                    defaultResDist = 1;
                    break;
                case 1377:
                    defaultResDist = 300;
                    break;
                case 741:
                case 7151:
                    defaultResDist = 138;
                    break;
                case 543:
                case 1734:
                case 5678:
                    defaultResDist = 31;
                    break;
                case 654:
                case 2597:
                    defaultResDist = 1;
                    break;
                case 400:
                case 2656:
                case 7141:
                    defaultResDist = 1;
                    break;
                case 1416:
                case 2004:
                    defaultResDist = 535;
                    break;
                // Twenty-one client numbers share district 625, including the five-digit 20231.
                case 1007:
                case 1009:
                case 1071:
                case 1091:
                case 1096:
                case 1102:
                case 1104:
                case 1107:
                case 1391:
                case 1401:
                case 1626:
                case 1683:
                case 1796:
                case 1915:
                case 1953:
                case 1984:
                case 2023:
                case 2063:
                case 2067:
                case 2190:
                case 20231:

                    defaultResDist = 625;
                    break;
                case 1352:
                    defaultResDist = 833;
                    break;
                case 1070:
                case 1409:
                case 2069:
                case 2334:
                    defaultResDist = 861;
                    break;
                case 1708:
                    defaultResDist = 77;
                    break;
                case 2332:
                    defaultResDist = 197;
                    break;
                case 1620:
                    defaultResDist = 279;
                    break;
                case 2660:
                    defaultResDist = 281;
                    break;
                case 252:
                case 2617:
                    defaultResDist = 1;
                    break;
                case 356:
                case 1422:
                case 2865:
                    defaultResDist = 11;
                    break;
                case 2095:
                case 2096:
                case 2230:
                case 2237:
                case 2440:
                case 2449:
                case 2674:
                case 2704:
                case 2866:
                    defaultResDist = 1;
                    break;
                case 401:
                case 2372:
                    defaultResDist = 535;
                    break;
                case 498:
                case 2930:
                    defaultResDist = 742;
                    break;

                // With no match, the parameter keeps the value the caller passed, which acts as
                // the caller's fallback district.
                default:
                    break;
            }

            return defaultResDist;
        }

        /// <summary>
        /// Checks to see if the state ID formatted in the proper way
        /// </summary>
        /// <param name="state"></param>
        /// <param name="state_id"></param>
        /// <returns></returns>
        public static Boolean IsValidStateID(String state, String state_id)
        {
            // Starts false, so a null, empty or non-numeric state_id is rejected without reaching
            // the length check.
            Boolean returnValue = false;
            long tmp_state_id = 0;

            // Int64.TryParse with its default style accepts an optional sign and surrounding
            // whitespace, and it fails on null, on empty text and on values outside the long
            // range. Only whole-number text reaches the length rule, and that rule measures the
            // raw string, signs and spaces included.
            if (Int64.TryParse(state_id, out tmp_state_id))
            {
                // IDs for "MN" may be up to 13 characters and all other states up to 10, with no
                // minimum, so a one-digit ID passes. Example: state "MN" with "1234567890123"
                // returns true, while "IA" with the same value returns false because 13 > 10. The
                // comparison is exact, so "mn" gets the 10-character rule.
                if (state == "MN")
                    returnValue = state_id.Length <= 13;
                else
                    returnValue = state_id.Length <= 10;
            }

            return returnValue;
        }

        /// <summary>
        /// Load Enrollment Record IA
        /// </summary>
        /// <param name="StuRefNum"></param>
        /// <param name="login_user"></param>
        /// <param name="client_number"></param>
        /// <param name="yearXXYY"></param>
        /// <param name="school_year_as_of_fall"></param>
        /// <param name="myConnection"></param>
        public static DataTable LoadEnrollmentRecord_IA(String StuRefNum, String state_reporting_building_number, String login_user, int client_number, String yearXXYY, int school_year_as_of_fall,
                                                        String school_number, String district_type, int res_district, MySqlConnection myConnection)
        {
            // Loads, creates or adjusts the IA enrollment history of one student and returns its
            // last row. Table names get the yearXXYY suffix first. Day dates and building defaults
            // are read up front because the branches below rely on them.
            string tbl_Attendance_View = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
            string tbl_Student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string tbl_EnrollmentHistoryV3 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistoryV3", yearXXYY);
            DataTable dt_newRow = new DataTable();
            // Holds only school days whose AttCode is not 3 and that have a date, as yyyy-MM-dd
            // text. Any other day number finds no date in the lookups below.
            DataTable dt_daydates = LoadDayDates(yearXXYY, myConnection);
            string tbl_Buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            // All static buildings are read once; the create branch filters this table in memory
            // by state reporting building number to pick per-building defaults.
            DataTable dt_Buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber " +
                ", sb.DbBuildingNumber " +
                ", CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName " +
                ", IFNULL(sb.SchoolId, 0) AS SchoolId " +
                ", DefaultResidentDistrictNumber " +
                ", DefaultResidentCounty " +
                ", DefaultEntryCode " +
            " FROM " + tbl_Buildings + " sb ;", myConnection);
            // Starting resident district: the client switch in GetStudentDefaultResDist replaces
            // res_district for listed clients. When a record is created, a non-blank building
            // default can still replace it below.
            long local_res_district = GetStudentDefaultResDist(res_district, client_number);
            // County starts at 0 and entry code at 1; only the create branch overwrites or uses
            // them.
            long local_res_county = 0;
            long local_entry_code = 1;
            String EntryDate = "";
            // Written unquoted into ReceivedEducationalService of a new record, so it has to stay
            // numeric text.
            String local_out_of_district = "99";
            String query = "";

            // The same query runs again at the end, so the returned row reflects any insert or
            // update made in between. Ordering by SequenceID, then EntryDate, puts the newest
            // sequence last.
            query = "SELECT * FROM " + tbl_EnrollmentHistoryV3 + " WHERE StuRefNum = '" + SqlEscape(StuRefNum) + "' ORDER BY SequenceID ASC, EntryDate ASC;";
            DataTable dt_table = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

            // Adjust path: runs only when the student has exactly one history row and its ExitCode
            // reads "0". Two or more rows, or a single row with any other exit code, skip both
            // branches, and the method just returns the last existing row.
            if (dt_table.Rows.Count == 1 && dt_table.Rows[0]["ExitCode"].ToString() == "0")
            {
                // Get the first and last days of school.
                String tbl_AdminInfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
                // Reads the school-wide calendar bounds from the admin table named with building
                // number 0. Rows[0] requires that table to hold a row; with none, the indexing
                // throws.
                DataTable dt_adminInfo = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tbl_AdminInfo + ";", myConnection);
                int FirstSchoolDayNumber = Convert.ToInt32(dt_adminInfo.Rows[0]["FirstSchoolDayNumber"]);
                int LastSchoolDayNumber = Convert.ToInt32(dt_adminInfo.Rows[0]["LastSchoolDayNumber"]);
                // Pull all attendance codes for a student during a time range.
                DataTable dt_att_dat = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DayNumber, AmCode, PmCode FROM " + tbl_Attendance_View +
                                                                                        " WHERE StuRefNum = '" + SqlEscape(StuRefNum) + "' AND DayNumber BETWEEN " + FirstSchoolDayNumber.ToString() + " AND " + LastSchoolDayNumber.ToString() +
                                                                                        " ORDER BY DayNumber;", myConnection);
                // Find the first day the student was present.
                int EntryDayNumberIndex = FirstSchoolDayNumber;
                // Scans the student's attendance within the calendar bounds in day order and takes
                // the first day on which neither the AM nor the PM code is "5". With no such day,
                // or no attendance at all, the entry day stays at FirstSchoolDayNumber. Example:
                // codes (5,5) on day 3, (5,1) on day 4 and (1,1) on day 5 give entry day 5,
                // because a 5 in either half skips the day.
                if (dt_att_dat.Rows.Count > 0)
                {
                    string AmCode = "";
                    string PmCode = "";
                    for (int i = 0; i < dt_att_dat.Rows.Count; ++i)
                    {
                        AmCode = dt_att_dat.Rows[i]["AmCode"].ToString();
                        PmCode = dt_att_dat.Rows[i]["PmCode"].ToString();
                        if (AmCode != "5" && PmCode != "5")
                        {
                            EntryDayNumberIndex = Convert.ToInt32(dt_att_dat.Rows[i]["DayNumber"]);
                            break;
                        }
                    }
                }

                // Get a valid enrollment history entry date.
                String StuMemberannName = "";
                String StuMemberannVal = "";
                // Maps the entry day number to its date. A day that LoadDayDates left out (AttCode
                // 3 or no date) yields no match, and the entry date is written as NULL.
                DataRow[] s_names = dt_daydates.Select("DayNumber = " + EntryDayNumberIndex.ToString());
                if (s_names.Length != 0)
                {
                    EntryDate = s_names[0]["DayDate"].ToString();
                    // The date is quoted here because the fallback below is the bare keyword NULL.
                    StuMemberannVal = " EntryDate = '" + EntryDate + "'";
                }
                else
                {
                    StuMemberannVal = " EntryDate=NULL";
                }
                StuMemberannName = StuMemberannName + StuMemberannVal;

                // Both branches above leave a non-empty assignment, so the update runs on this
                // path. It sets the date on every history row of the student, which here is the
                // single row found.
                if (StuMemberannName.Length > 0)
                {
                    DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tbl_EnrollmentHistoryV3 + " SET " + StuMemberannName + " , UpdateUsername = '" + SqlEscape(login_user) + "' , " +
                        "UpdateDate = NOW() WHERE StuRefNum = '" + SqlEscape(StuRefNum) + "';", myConnection);
                }
            }
            else if (dt_table.Rows.Count < 1) //enrollment record needs to be created
            {
                // New records take the earliest dated school day in the calendar, not a day from
                // the student's attendance. The string carries its own quotes so that NULL can be
                // written bare.
                if (dt_daydates.Rows.Count > 0)
                {
                    EntryDate = "'" + dt_daydates.Rows[0]["DayDate"].ToString() + "'";
                }
                else
                {
                    EntryDate = "NULL";
                }
                // If the client is a nonpublic school, default to 81.  For a charter school, default to 60.  Otherwise, default to 01.
                if (Iowa_thread_safe.IsIowaNonpublicSchool(myConnection, yearXXYY, school_number))
                {
                    // Nonpublic is tested before charter, so a school reported as both gets 81.
                    // These codes are only a fallback for the building default below.
                    local_entry_code = 81;
                }
                else if (Iowa_thread_safe.IsIowaCharterSchool(myConnection, yearXXYY, school_number))
                {
                    local_entry_code = 60;
                }
                else
                {
                    local_entry_code = 1;
                }

                // Builds a DataTable.Select expression with the building number unquoted, so it is
                // compared as a number against BuildingNumber; only the first matching row is
                // used.
                string filter = "BuildingNumber = " + state_reporting_building_number;
                DataRow[] foundRows = dt_Buildings.Select(filter);

                if (foundRows.Length != 0)
                {
                     // Each building default replaces the earlier value only when the column is
                     // non-blank after trimming; a NULL column reads as blank. Convert.ToInt16
                     // throws on text that is not a whole number or lies outside -32768..32767.
                     string DefaultResidentDistrictNumber = foundRows[0]["DefaultResidentDistrictNumber"].ToString().Trim();
                    if (DefaultResidentDistrictNumber != "")
                    {
                        // A stored 0 is non-blank text, so it still overrides the client-derived
                        // district; the short result is widened into the long local.
                        local_res_district = Convert.ToInt16(DefaultResidentDistrictNumber);
                    }
                     string DefaultResidentCounty = foundRows[0]["DefaultResidentCounty"].ToString().Trim();
                    if (DefaultResidentCounty != "")
                    {
                        local_res_county = Convert.ToInt16(DefaultResidentCounty);
                    }
                     string DefaultEntryCode = foundRows[0]["DefaultEntryCode"].ToString().Trim();
                    if (DefaultEntryCode != "")
                    {
                        local_entry_code = Convert.ToInt16(DefaultEntryCode);
                    }
                }

                // Create an enrollment history record for the student.
                DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + tbl_EnrollmentHistoryV3 + "(StuRefNum,SequenceID,ReceivedEducationalService," +
                    "ResidentDistrict,ResidentCounty,FTE,EntryCode,ExitCode,EntryDate,ExitDate,DestinationLocation,DestinationCode,FosterCare,CpiDualEnrollment,ServiceOrFacilityType," +
                    "ServiceProviderOrFacility,AccountableDistrict,NonPublicSchoolNumber,UpdateUsername,UpdateDate) " +
                    "VALUES ('" + SqlEscape(StuRefNum) + "',1, " + local_out_of_district.ToString() + "" + ", " +
                    local_res_district.ToString() + "," +
                    local_res_county.ToString() + ", " +
                    "100," +
                    local_entry_code.ToString() + "," +
                    "0," + EntryDate + ",NULL,'',99,0,99,99,'',NULL,NULL, '" + SqlEscape(login_user) + "' ,NOW());", myConnection);

                // The insert above writes sequence 1, FTE 100, exit code 0 and no exit date, with
                // entry date, district, county and entry code from the steps above. A SIF event is
                // queued only on this create path, only when the admin setting IsEnableSifEvents
                // is true, and only for students that IsInterestingSifStudent accepts.
                if (Convert.ToBoolean(Common_thread_safe.LoadAdminSettings(0, yearXXYY, myConnection).Rows[0]["IsEnableSifEvents"]))  // Sif setting on
                {
                    if (Common_thread_safe.IsInterestingSifStudent(myConnection, StuRefNum, yearXXYY))
                    {
                        Common_thread_safe.Insert_SIF_Event(StuRefNum, "ADD", "StudentSchoolEnrollment", "A", "Add Enrollment History", school_year_as_of_fall, myConnection);
                    }
                }
            }

            // Re-reads after any write and returns a one-row table: Clone copies the columns, and
            // ImportRow copies the last row's values into it. When the student still has no
            // history, the result is an empty table with no columns.
            dt_table = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
            if (dt_table.Rows.Count > 0)
            {
                dt_newRow = dt_table.Clone();
                dt_newRow.ImportRow(dt_table.Rows[dt_table.Rows.Count - 1]);
            }
            return dt_newRow;
        }

        /// <summary>
        /// Load Enrollment Record NE note: 2848 Correspondence -- Students
        /// </summary>
        /// <param name="StuRefNum"></param>
        /// <param name="state_reporting_building_number"></param>
        /// <param name="db_building_number"></param>
        /// <param name="login_user"></param>
        /// <param name="client_number"></param>
        /// <param name="yearXXYY"></param>
        /// <param name="school_year_as_of_fall"></param>
        /// <param name="school_number"></param>
        /// <param name="district_type"></param>
        /// <param name="res_district"></param>
        /// <param name="myConnection"></param>
        public static DataTable LoadEnrollmentRecord_NE(String StuRefNum, String state_reporting_building_number, String db_building_number, String login_user, int client_number, String yearXXYY, int school_year_as_of_fall,
                                                        String school_number, String district_type, int res_district, MySqlConnection myConnection)
        {
            // NE variant. It creates a first history row when none exists, or moves the entry date
            // of a single untouched default row to the student's first day without code 5. It then
            // returns the last row. Unlike the IA path, it stores the building as
            // db_building_number and the resident district as the LEA ID.
            string tbl_Attendance_View = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
            string tbl_Student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string tbl_EnrollmentHistory_NE = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", yearXXYY);
            string tbl_AdminInfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
            DataTable dt_newRow = new DataTable();
            // Calendar of dated school days without AttCode 3, used to turn day numbers into
            // yyyy-MM-dd dates.
            DataTable dt_daydates = LoadDayDates(yearXXYY, myConnection);

            // Get first day of school
            int FirstSchoolDayNumber = Convert.ToInt32(DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber FROM " + tbl_AdminInfo + ";", myConnection).Rows[0]["FirstSchoolDayNumber"]);

            // Set default Resident District bases on LEAID.
            String ResDistrict = Common_thread_safe.GetLeaId(myConnection, school_year_as_of_fall).ToString();

            //Default all students in buildings to default entry date/code and ending date/code of ''
            String EntryDate = "";
            String query = "";

            // FIRST PART
            query = "SELECT * FROM " + tbl_EnrollmentHistory_NE + " WHERE StuRefNum = '" + SqlEscape(StuRefNum) + "' ORDER BY SequenceID ASC, EntryDate ASC;";
            // Ordering puts the highest SequenceID last; the same query runs again at the end to
            // return that row.
            DataTable dt_table = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

            // Create path: a student with no history gets sequence 1, dated on
            // FirstSchoolDayNumber, with entry code 100 and NULL exit code and exit date. Because
            // the exit code is NULL, a later call finds that row through the second branch and can
            // move its date to the first day present.
            if (dt_table.Rows.Count < 1)
            {
                // Determine if entry date should be the first day of school.
                DataRow[] s_names = dt_daydates.Select("DayNumber = " + FirstSchoolDayNumber.ToString());
                // If the first school day has AttCode 3 or no date, it is absent from dt_daydates,
                // and the entry date becomes NULL.
                if (s_names.Length != 0)
                {
                    EntryDate = "'" + s_names[0]["DayDate"].ToString() + "'";
                }
                else // If not, set to ''
                {
                    EntryDate = "NULL";
                }
                // Set the entry code.  Default should be 100.
                String LocalEntryCode = "";
                // Stored as the quoted text 100; the second branch matches this same text when it
                // decides a row is still the default one.
                LocalEntryCode = "100"; // Entered at beginning of year
                // Create the new enrollment history record.
                DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + tbl_EnrollmentHistory_NE + "(StuRefNum,SequenceID,DbBuildingNumber,EntryCode,ExitCode,EntryDate,ExitDate,DistrictOfResidence,UpdateUsername,UpdateDate,CreationDate) " +
                    "VALUES ( '" + SqlEscape(StuRefNum) + "',1 , '" + SqlEscape(db_building_number) + "' ,'" + LocalEntryCode + "' ,NULL ," + EntryDate + " ,NULL , '" + SqlEscape(ResDistrict) + "' , '" + SqlEscape(login_user) + "' ,NOW() ,NOW());"
                    , myConnection);

                // The RalvoBex event is logged only when a record is created.
                if (Common_thread_safe.IsInterestingRalvoBexStudent(StuRefNum))
                {
                    // The RalvoBex event needs the state ID, looked up from the reference number
                    // under the NE rule. The event is logged only on this create path and not on
                    // the date adjustment below.
                    string in_student_id = Utilities.GetStateIdFromRefNum(myConnection, StuRefNum, yearXXYY, "NE");
                    RalvoBexEvents.LogRalvoBexStudentEvent_realTime(myConnection, "UPDATE", "StudentSchoolAssociation", true, in_student_id, StuRefNum, login_user, yearXXYY, "Edit Day Names (Enrollment History Initialization): ");
                }
            }

            // SECOND PART
            else if (dt_table.Rows.Count == 1 && dt_table.Rows[0]["EntryCode"].ToString() == "100" && dt_table.Rows[0]["ExitCode"].ToString() == "")
            {
                // because the student entry code is
                // the only existing enrollment record, a student record has already been created and all we are doing is setting the actual enrollment date

                // Pull all attendance codes for a student during a time range.
                DataTable dt_att_dat = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DayNumber, AmCode, PmCode " +
                                                                                       " FROM " + tbl_Attendance_View + "" +
                                                                                       " WHERE StuRefNum = '" + SqlEscape(StuRefNum) + "'" +
                                                                                       " ORDER BY DayNumber;", myConnection);
                // Find the first day the student was present.
                int EntryDayNumberIndex = FirstSchoolDayNumber;
                // This branch runs only when the single row still has entry code 100 and an
                // ExitCode that reads empty, which a NULL does after ToString. Unlike the IA
                // version, the attendance read is not limited to the first and last school days.
                // The rule is the same: take the first day where neither half has code "5", else
                // keep FirstSchoolDayNumber.
                if (dt_att_dat.Rows.Count > 0)
                {
                    string AmCode = "";
                    string PmCode = "";
                    for (int i = 0; i < dt_att_dat.Rows.Count; ++i)
                    {
                        AmCode = dt_att_dat.Rows[i]["AmCode"].ToString();
                        PmCode = dt_att_dat.Rows[i]["PmCode"].ToString();
                        if (AmCode != "5" && PmCode != "5")
                        {
                            EntryDayNumberIndex = Convert.ToInt32(dt_att_dat.Rows[i]["DayNumber"]);
                            break;
                        }
                    }
                }

                // Get a valid enrollment history entry date.
                String StuMemberannName = "";
                String StuMemberannVal = "";
                // Day numbers missing from dt_daydates, such as days with AttCode 3, produce
                // EntryDate=NULL.
                DataRow[] s_names = dt_daydates.Select("DayNumber = " + EntryDayNumberIndex.ToString());
                if (s_names.Length != 0)
                {
                    EntryDate = s_names[0]["DayDate"].ToString();
                    StuMemberannVal = " EntryDate = '" + EntryDate + "'";
                }
                else
                {
                    StuMemberannVal = " EntryDate=NULL";
                }
                StuMemberannName = StuMemberannName + StuMemberannVal;

                // The assignment text is non-empty here, so the update runs. It touches every NE
                // history row of the student, which on this path is the single row.
                if (StuMemberannName.Length > 0)
                {
                    DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tbl_EnrollmentHistory_NE + "" +
                                                      " SET " + StuMemberannName + " , UpdateUsername = '" + SqlEscape(login_user) + "' , " +
                                                      "UpdateDate = NOW()" +
                                                      " WHERE StuRefNum = '" + SqlEscape(StuRefNum) + "';", myConnection);
                }
            }

            // Returns a one-row table holding the last row by SequenceID, then EntryDate. More
            // than one existing row, or a row already changed from the default, reaches this point
            // without any write.
            dt_table = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
            if (dt_table.Rows.Count > 0)
            {
                dt_newRow = dt_table.Clone();
                dt_newRow.ImportRow(dt_table.Rows[dt_table.Rows.Count - 1]);
            }
            return dt_newRow;
        }



        /// <summary>
        /// Creates or refreshes the MARSS row of one student or of all students, reporting
        /// percentage progress through the ref argument. It loads calendar bounds, day names,
        /// building defaults, the filtered attendance join, last locations and existing MARSS rows
        /// once. It then works per student in memory and issues at most one INSERT or UPDATE for
        /// each student. theSpecs and numOfZENRETIX_Buildings supply the license defaults for new
        /// rows.
        /// </summary>
        public static void Marss_Setup(short numberOfStudents, String in_StuRefNum_string, String login_user,
                                                int client_number, String yearXXYY, int school_year_as_of_fall,
                                                MySqlConnection myConnection, Lic_Specs_thread_safe.SchoolSpecsData[] theSpecs, short numOfZENRETIX_Buildings, ref int progress)
        {
            // This code is used for when a user presses the setup button on step 3. A portion of the code is functions performed by systems in iowa.

            string tbl_Student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // Year-suffixed names for the attendance view, last-location and MARSS tables; every
            // query in one run uses the same yearXXYY.
            string tbl_Attendance = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
            string tbl_LastLoc = SqlTableDefinitions_Thread_Safe.GetAYearTablename("AttLastLocation", yearXXYY);
            string tbl_MARSS = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);

            String queryForAttendanceMarss = "";
            String queryForLastLocs = "";
            String queryForMarss = "";

            // Calendar bounds from the admin table: FirstSchoolDayNumber is the fallback first
            // day, and LastSchoolDayNumber limits which start dates may be moved.
            string tbl_AdminInfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
            DataTable dt_adminInfo = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tbl_AdminInfo + ";", myConnection);
            int FirstSchoolDayNumber = Convert.ToInt32(dt_adminInfo.Rows[0]["FirstSchoolDayNumber"]);
            int LastSchoolDayNumber = Convert.ToInt32(dt_adminInfo.Rows[0]["LastSchoolDayNumber"]);

            string tbl_DayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            // Day numbers within the school year in ascending order; the per-student loop walks
            // them to find the first day that the building's special attendance does not mark as
            // 3.
            DataTable dt_DayNames = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DayNumber, AttCode FROM " + tbl_DayNames + " WHERE DayNumber >= " + FirstSchoolDayNumber.ToString() + " AND DayNumber <= " + LastSchoolDayNumber.ToString() + " ORDER BY DayNumber ASC;", myConnection);

            String tbl_Buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            // Per-building default columns read once; for new rows, any non-blank value here
            // overrides both the license specs and the client switch.
            DataTable dt_Buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber" +
            ", sb.DbBuildingNumber" +
            ", CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName" +
            ", IFNULL(sb.SchoolId, 0) AS SchoolId" +
            ", DefaultResidentDistrictNumber" +
            ", DefaultResidentDistrictType" +
            ", DefaultTransportingDistrictNumber" +
            ", DefaultTransportingDistrictType" +
            ", DefaultTransportationCategory" +
            ", DefaultPercentEnrolled" +
            ", DefaultStateAidCategory" +
            ", DefaultSpecialEdEvaluationStatus" +
            ", DefaultSpecialEdInstructionSetting" +
            " FROM " + tbl_Buildings + " sb ;", myConnection);

            // Create a list of students to include in the query.
            queryForAttendanceMarss = "SELECT stu.StuRefNum, stu.Grade, stu.KindergartenGroup, stu.MN_Transportation, stu.ResidentDistrict, stu.TransportationDistrictNumber, stu.TransportationDistrictType, stu.DbBuildingNumber, stu.BuildingNumber AS StateReportingBuildingNumber, att.DayNumber, att.AddCode, att.DropCode";

            // Column lists are built first, and the FROM and WHERE parts are appended per mode
            // below, so both modes return the same columns.
            queryForLastLocs = "SELECT StuRefNum, LastLocation";

            // These MARSS columns form dt_Marss. EnrollRow copies are built from this table, so
            // HasDataChanged always compares two rows with one schema.
            queryForMarss = "SELECT StuRefNum, DbBuildingNumber, SequenceID, ResidentDistrictNumber, PercentEnrolled, MinutesPerDay, MembershipDays, DaysAttended, PSEOHours, StatusStartDate, StatusEndDate, Grade, DistrictType, StateAidCategory, LastLocationOfAttendance, StatusEndCode, SpecialEdEvalStatus, PrimaryDisability, IsHomeBound, IsIndependentStudy, IsSpecialPupilForCareAndTreatment, SpecialEdInstrSetting, IsPSEOParticipation, SpecialEdServHours, TransportingDistNum, TransportingDistType, TransportationCode";

            DataTable dt_attendanceMarss;
            DataTable dt_lastLocs;
            DataTable dt_Marss;

            // All-students mode: the three tables are read without a student filter. The LEFT JOIN
            // keeps at least one row for every student, with DayNumber, AddCode and DropCode NULL
            // when no attendance row passes the join condition.
            if (numberOfStudents == MarssSetup_Check_All_Students)
            {
                // The join keeps attendance rows with an AddCode other than 24. It keeps rows with
                // AddCode 24 only when the student has a drop on that day or later and none on an
                // earlier day, or when the student has no drop at all. Rows without an AddCode
                // never join. Sorting by reference number, then day, makes each student's first
                // row that student's earliest kept add.
                queryForAttendanceMarss = queryForAttendanceMarss + " FROM " + tbl_Student + " stu" +
                " LEFT JOIN " + tbl_Attendance + " att" +
                " ON (stu.StuRefNum = att.StuRefNum " +
                " AND ((att.AddCode IS NOT NULL AND att.AddCode!='24') " +
                " OR (att.AddCode = 24  " +
                "  AND EXISTS (SELECT 1 FROM " + tbl_Attendance + " att2 " +
                "    WHERE att2.StuRefNum = att.StuRefNum AND att.DayNumber <= att2.DayNumber AND att2.DropCode IS NOT NULL)  " +
                "  AND NOT EXISTS (SELECT 1 FROM " + tbl_Attendance + " att4 " +
                "    WHERE att4.StuRefNum = att.StuRefNum AND att.DayNumber > att4.DayNumber AND att4.DropCode IS NOT NULL) " +
                " )" +
                " OR (att.AddCode = 24 AND NOT EXISTS ( " +
                "   SELECT 1 FROM " + tbl_Attendance + " att3 " +
                "   WHERE att3.StuRefNum = att.StuRefNum AND att3.DropCode IS NOT NULL " +
                " ))" +
                " ))" +
                " ORDER BY stu.StuRefNum ASC, att.DayNumber ASC;";

                dt_attendanceMarss = DataAccess_thread_safe.RunSqlQuerywithDataTable(queryForAttendanceMarss, myConnection);

                queryForLastLocs = queryForLastLocs + " FROM " + tbl_LastLoc + ";";

                dt_lastLocs = DataAccess_thread_safe.RunSqlQuerywithDataTable(queryForLastLocs, myConnection);

                queryForMarss = queryForMarss + " FROM " + tbl_MARSS + " ORDER BY StuRefNum ASC, SequenceID ASC;";

                dt_Marss = DataAccess_thread_safe.RunSqlQuerywithDataTable(queryForMarss, myConnection);
            }
            else if (numberOfStudents == MarssSetup_Check_One_Student)
            {
                // Single-student mode repeats the same join with a WHERE on stu.StuRefNum, so the
                // row shape and order match the all-students mode.
                queryForAttendanceMarss = queryForAttendanceMarss + " FROM " + tbl_Student + " stu" +
                " LEFT JOIN " + tbl_Attendance + " att" +
                " ON (stu.StuRefNum = att.StuRefNum " +
                " AND ((att.AddCode IS NOT NULL AND att.AddCode!='24') " +
                " OR (att.AddCode = 24  " +
                "  AND EXISTS (SELECT 1 FROM " + tbl_Attendance + " att2 " +
                "    WHERE att2.StuRefNum = att.StuRefNum AND att.DayNumber <= att2.DayNumber AND att2.DropCode IS NOT NULL)  " +
                "  AND NOT EXISTS (SELECT 1 FROM " + tbl_Attendance + " att4 " +
                "    WHERE att4.StuRefNum = att.StuRefNum AND att.DayNumber > att4.DayNumber AND att4.DropCode IS NOT NULL) " +
                " )" +
                " OR (att.AddCode = 24 AND NOT EXISTS ( " +
                "   SELECT 1 FROM " + tbl_Attendance + " att3 " +
                "   WHERE att3.StuRefNum = att.StuRefNum AND att3.DropCode IS NOT NULL " +
                " ))" +
                " ))" +
                " WHERE stu.StuRefNum='" + SqlEscape(in_StuRefNum_string) + "'" +
                " ORDER BY stu.StuRefNum ASC, att.DayNumber ASC;";

                dt_attendanceMarss = DataAccess_thread_safe.RunSqlQuerywithDataTable(queryForAttendanceMarss, myConnection);

                // The last-location and MARSS reads are narrowed to the same escaped reference
                // number.
                queryForLastLocs = queryForLastLocs + " FROM " + tbl_LastLoc + " WHERE StuRefNum='" + SqlEscape(in_StuRefNum_string) + "';";

                dt_lastLocs = DataAccess_thread_safe.RunSqlQuerywithDataTable(queryForLastLocs, myConnection);

                queryForMarss = queryForMarss + " FROM " + tbl_MARSS + " WHERE StuRefNum='" + SqlEscape(in_StuRefNum_string) + "' ORDER BY StuRefNum ASC, SequenceID ASC;";

                dt_Marss = DataAccess_thread_safe.RunSqlQuerywithDataTable(queryForMarss, myConnection);
            }
            else
            {
                // Any selector other than 11 or 12 is reported, and the method exits before the
                // loop, leaving progress untouched.
                SqlGenericFunctions_thread_safe.PromptProgrammer("Invalid parameter " + numberOfStudents.ToString() + " for numberOfStudents.", myConnection.Database);
                return;
            }

            // Caches special-attendance tables per DbBuildingNumber, so
            // InMemInit_ReadAllSpecialAtt runs once per building however many students share it.
            Dictionary<int, DataTable[]> att_cache = new Dictionary<int, DataTable[]>();
            // Tracks the previous row's student. Because rows are sorted by reference number, only
            // the first row of each student passes the comparison below, and later rows of that
            // student are skipped. Starting at 0 means the first row counts as new unless its
            // reference number is 0.
            long last_stu_refnum = 0;

            for (int i = 0; i < dt_attendanceMarss.Rows.Count; i++)
            {

                // Below can either update a single student record or tens of thousands of student records
                long current_student_refnum = Convert.ToInt64(dt_attendanceMarss.Rows[i]["StuRefNum"]);
                // Integer percentage of rows started: with 400 rows, row 100 reports 25 and the
                // last row reports (100 * 399) / 400 = 99, so the loop itself never sets 100.
                progress = (100 * i) / dt_attendanceMarss.Rows.Count;

                if (current_student_refnum != last_stu_refnum)
                {

                    int StuDBBuildingNum = Convert.ToInt32(dt_attendanceMarss.Rows[i]["DbBuildingNumber"]);
                    // Zero-pads to three digits for the license lookup, so building 7 becomes
                    // "007"; numbers of three or more digits stay unchanged.
                    String StuDBBuildingNum_String_Format = StuDBBuildingNum.ToString().PadLeft(3, '0');
                    String StudentStateReportingBuildingNum = dt_attendanceMarss.Rows[i]["StateReportingBuildingNumber"].ToString();

                    // Select filters compare numbers built from the parsed reference number. MARSS
                    // rows come back ordered by SequenceID, so index 0 is the lowest sequence.
                    DataRow[] dt_LastLoc = dt_lastLocs.Select("StuRefNum = " + current_student_refnum.ToString());

                    DataRow[] dt_Marss_Stu_Rows = dt_Marss.Select("StuRefNum = " + current_student_refnum.ToString(), "SequenceID ASC");

                    // Grade, kindergarten group and the other student columns repeat on every
                    // joined row of a student, so they are read from the first row.
                    short StuGradeLevel = Convert.ToInt16(dt_attendanceMarss.Rows[i]["Grade"]);

                    short StuKindergartenGroup = Convert.ToInt16(dt_attendanceMarss.Rows[i]["KindergartenGroup"]);

                    short MN_Transportation = Convert.ToInt16(dt_attendanceMarss.Rows[i]["MN_Transportation"]);

                    // Stays at the school-wide first day when every day in dt_DayNames is marked 3
                    // for this grade and kindergarten group.
                    Int32 local_first_day_of_school_number_building_grade = FirstSchoolDayNumber; // will be overwritten by query results

                    // Find the first school day for the student's building and grade.
                    DataTable[] attForBldg;
                    // Checks the cache before reading the building's special attendance from the
                    // database.
                    if (!att_cache.TryGetValue(StuDBBuildingNum, out attForBldg))
                    {
                        attForBldg = Attendance_thread_safe.InMemInit_ReadAllSpecialAtt(StuDBBuildingNum, yearXXYY, myConnection);
                        att_cache[StuDBBuildingNum] = attForBldg;
                    }

                    for (int att_index = 0; att_index < dt_DayNames.Rows.Count; att_index++)
                    {
                        Int16 current_day_number = Convert.ToInt16(dt_DayNames.Rows[att_index]["DayNumber"]);
                        // Stops at the first day, in ascending order, whose special attendance
                        // value for this grade and kindergarten group is anything but 3. Example:
                        // values 3, 3, 1 on days 1, 2, 3 set the first day to 3.
                        if (Attendance_thread_safe.InMemGet_OneSpecialAttDayValue(StuGradeLevel, StuKindergartenGroup, current_day_number, attForBldg, myConnection) != 3)
                        {
                            local_first_day_of_school_number_building_grade = current_day_number;
                            break;
                        }
                    }

                    // The client's first regular-session day for this building and grade, derived
                    // from the day just found. New rows use it as StatusStartDate, and it bounds
                    // the ended-enrollment test below. Convert.ToInt16 requires it to fit in a
                    // short.
                    Int16 ClientFirstDayRegularSession = Convert.ToInt16(Lic_Specs_thread_safe.GetClientFirstDayRegularSession(StuDBBuildingNum, StuGradeLevel, client_number, yearXXYY, school_year_as_of_fall,
                                                                                local_first_day_of_school_number_building_grade, myConnection));

                    Boolean EnrollRowChanged = false;
                    DataRow EnrollRow;
                    // No MARSS row yet: a fresh row is built from dt_Marss's schema with zero
                    // defaults and a NULL MinutesPerDay, and EnrollRowChanged marks it for an
                    // INSERT. NewRow does not add the row to the table, so dt_Marss keeps only the
                    // rows read from the database.
                    if (dt_Marss_Stu_Rows.Length == 0)
                    {
                        EnrollRow = dt_Marss.NewRow();
                        EnrollRow["StuRefNum"] = current_student_refnum;
                        EnrollRow["SequenceID"] = 1;
                        EnrollRow["DbBuildingNumber"] = StuDBBuildingNum;
                        EnrollRow["ResidentDistrictNumber"] = 0;
                        EnrollRow["PercentEnrolled"] = 0;
                        EnrollRow["MinutesPerDay"] = System.DBNull.Value;
                        EnrollRow["MembershipDays"] = 0;
                        EnrollRow["DaysAttended"] = 0;
                        EnrollRow["PSEOHours"] = 0;
                        EnrollRow["StatusStartDate"] = 0;
                        EnrollRow["StatusEndDate"] = 0;
                        EnrollRow["Grade"] = 0;
                        EnrollRow["DistrictType"] = 0;
                        EnrollRow["StateAidCategory"] = 0;
                        EnrollRow["LastLocationOfAttendance"] = 0;
                        EnrollRow["StatusEndCode"] = 0;
                        EnrollRow["SpecialEdEvalStatus"] = 0;
                        EnrollRow["PrimaryDisability"] = 0;
                        EnrollRow["IsHomeBound"] = 0;
                        EnrollRow["IsIndependentStudy"] = 0;
                        EnrollRow["IsSpecialPupilForCareAndTreatment"] = 0;
                        EnrollRow["SpecialEdInstrSetting"] = 0;
                        EnrollRow["IsPSEOParticipation"] = 0;
                        EnrollRow["SpecialEdServHours"] = 0;
                        EnrollRow["TransportingDistNum"] = 0;
                        EnrollRow["TransportingDistType"] = 0;
                        EnrollRow["TransportationCode"] = 0;
                        EnrollRowChanged = true;
                    }
                    else
                    {
                        // Existing student: the lowest-sequence row is copied into a detached row
                        // so the edits can be compared with the original by HasDataChanged. Rows
                        // with later sequences are neither read nor written.
                        EnrollRow = dt_Marss.NewRow();
                        EnrollRow.ItemArray = dt_Marss_Stu_Rows[0].ItemArray;
                    }

                    // Assign new value to variables according to client.
                    short lic_ispartdistnum = 0;
                    short lic_StudentSpecialEdEvaluationStatus = 1;
                    short lic_DistrictType = 1;
                    short lic_transportingDistNum = 0;
                    short lic_transportingDistType = 0;
                    short lic_Percent_Enrolled = 100;
                    short lic_StateAidCategory = 0;
                    short lic_transportingCategory = 0;
                    short lic_SpecialEdInstructionSettingCategory = 0;

                    if (EnrollRowChanged)
                    {
                        // Record a student's grade level.
                        if (StuGradeLevel > 0)
                        {
                            // Positive grades are stored shifted by 6, so grade 3 becomes 9; grade
                            // 0 or below stores the kindergarten group instead.
                            EnrollRow["Grade"] = Convert.ToInt16(StuGradeLevel + 6);
                        }
                        else
                        {
                            EnrollRow["Grade"] = Convert.ToInt16(StuKindergartenGroup);
                        }

                        // License specs for the student's building supply the starting resident
                        // district number and district type; the zero-padded number has to match
                        // how the specs key their buildings.
                        lic_ispartdistnum = Convert.ToInt16(Lic_Specs_thread_safe.GetABuildingSpecsByBldgNum(StuDBBuildingNum_String_Format, numOfZENRETIX_Buildings, theSpecs).lic_DistNum);
                        lic_StateAidCategory = 0;
                        lic_DistrictType = Convert.ToInt16(Lic_Specs_thread_safe.GetABuildingSpecsByBldgNum(StuDBBuildingNum_String_Format, numOfZENRETIX_Buildings, theSpecs).lic_DistType);
                        lic_Percent_Enrolled = 100;
                        lic_transportingDistNum = 0;
                        lic_transportingDistType = 0;
                        lic_transportingCategory = 0;
                        lic_StudentSpecialEdEvaluationStatus = 1;
                        lic_SpecialEdInstructionSettingCategory = 0;

                        // Client specific defaults.
                        switch (client_number)
                        {
                            // Client-number overrides of the license defaults. Each case changes
                            // only the fields it names, and unlisted clients keep the license
                            // values. Example: client 1452 gets state aid category 19, district
                            // type 1, transporting type 1, instruction setting 4 and evaluation
                            // status 4, while its resident district stays the license value.
                            case 1514:
                            case 1890:
                            case 1919:
                                lic_Percent_Enrolled = 999;
                                break;
                            case 1324:
                            case 2038:
                            case 2403:
                                lic_DistrictType = 1;
                                break;
                            case 1452:
                                lic_StateAidCategory = 19;
                                lic_DistrictType = 1;
                                lic_transportingDistType = 1;
                                lic_SpecialEdInstructionSettingCategory = 4;
                                lic_StudentSpecialEdEvaluationStatus = 4;
                                break;
                            case 1374:
                            case 1721:
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                lic_transportingDistType = 7;
                                break;
                            case 1651:
                                lic_StateAidCategory = 27;
                                break;
                            case 1010:
                            case 1056:
                            case 1062:
                            case 1116:
                            case 1118:
                            case 1135:
                            case 1380:
                            case 1384:
                            case 1434:
                            case 1568:
                            case 1575:
                            case 1576:
                            case 1771:
                            case 1920:
                            case 2005:
                            case 2061:
                            case 2062:
                            case 2070:
                            case 2190:
                            case 2334:
                            case 2339:
                            case 2680:
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                break;
                            case 356:
                            case 1422:
                            case 2865:
                                lic_ispartdistnum = 11;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                lic_transportingDistNum = 4008;
                                lic_transportingDistType = 7;
                                break;
                            case 1134:
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                lic_Percent_Enrolled = 999;
                                break;
                            case 252:
                            case 1012:
                            case 1082:
                            case 1375:
                            case 1423:
                            case 1724:
                            case 1770:
                            case 1956:
                            case 1997:
                            case 2059:
                            case 2060:
                            case 2071:
                            case 2072:
                            case 2095:
                            case 2096:
                            case 2121:
                            case 2617:
                                lic_ispartdistnum = 1;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 3;
                                lic_transportingDistNum = 4180;
                                lic_transportingDistType = 7;
                                break;
                            case 1376:
                                lic_ispartdistnum = 1;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 3;
                                lic_Percent_Enrolled = 100;
                                break;
                            case 1377:
                                lic_ispartdistnum = 300;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                break;
                            case 741:
                            case 7151:
                                lic_ispartdistnum = 138;
                                lic_DistrictType = 1;
                                lic_transportingDistNum = 138;
                                lic_transportingDistType = 1;
                                break;
                            case 543:
                            case 1734:
                            case 5678:
                                lic_ispartdistnum = 31;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                break;
                            case 654:
                            case 2597:
                                lic_ispartdistnum = 1;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 2;
                                break;
                            case 400:
                            case 2656:
                            case 7141:
                                lic_ispartdistnum = 1;
                                lic_DistrictType = 3;
                                lic_StateAidCategory = 8;
                                lic_transportingDistNum = 4131;
                                lic_transportingDistType = 7;
                                break;
                            case 1416:
                            case 2004:
                                lic_ispartdistnum = 535;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                break;
                            case 1007:
                            case 1009:
                            case 1071:
                            case 1091:
                            case 1096:
                            case 1102:
                            case 1107:
                            case 1391:
                            case 1401:
                            case 1626:
                            case 1683:
                            case 1796:
                            case 1915:
                            case 1953:
                            case 1984:
                            case 2023:
                            case 2063:
                            case 2067:
                            case 20231:
                                lic_ispartdistnum = 625;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                break;
                            case 1352:
                                lic_ispartdistnum = 833;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                break;
                            case 1070:
                            case 1409:
                            case 2069:
                                lic_ispartdistnum = 861;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                break;
                            case 1708:
                                lic_ispartdistnum = 77;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                break;
                            case 2088:
                            case 2115:
                            case 2116:
                            case 2198:
                                lic_StateAidCategory = 3;
                                lic_Percent_Enrolled = 999;
                                break;
                            case 1115:
                            case 2302:
                            case 2349:
                            case 2500:
                                lic_StateAidCategory = 3;
                                lic_DistrictType = 1;
                                lic_Percent_Enrolled = 999;
                                lic_transportingDistType = 1;
                                break;
                            case 2332:
                                lic_ispartdistnum = 197;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                break;
                            case 1436:
                                lic_StateAidCategory = 19;
                                lic_DistrictType = 1;
                                lic_Percent_Enrolled = 999;
                                break;
                            case 2142:
                            case 2706:
                                lic_StateAidCategory = 8;
                                break;
                            case 2230:
                            case 2237:
                            case 2440:
                            case 2449:
                            case 2866:
                                lic_ispartdistnum = 1;
                                lic_DistrictType = 3;
                                lic_StateAidCategory = 8;
                                lic_transportingDistNum = 4102;
                                lic_transportingDistType = 7;
                                break;
                            case 401:
                            case 2372:
                                lic_ispartdistnum = 535;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                lic_transportingDistNum = 4135;
                                break;
                            case 1301:
                                lic_StateAidCategory = 8;
                                lic_transportingDistNum = 4027;
                                lic_transportingDistType = 7;
                                lic_Percent_Enrolled = 100;
                                break;
                            case 498:
                            case 2930:
                                lic_ispartdistnum = 742;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                lic_transportingDistNum = 742;
                                lic_transportingDistType = 1;
                                break;
                            case 608:
                            case 2558:
                                lic_DistrictType = 1;
                                lic_Percent_Enrolled = 999;
                                break;
                            case 1104:
                                lic_ispartdistnum = 625;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                lic_transportingDistNum = 4039;
                                lic_transportingDistType = 7;
                                break;
                            case 632:
                            case 3090:
                            case 3091:
                            case 3092:
                                lic_StateAidCategory = 10;
                                lic_StudentSpecialEdEvaluationStatus = 4;
                                break;
                            case 635:
                            case 3117:
                                lic_StateAidCategory = 8;
                                lic_transportingDistNum = 834;
                                lic_transportingDistType = 1;
                                break;
                            case 676:
                            case 7054:
                                lic_transportingDistNum = 728;
                                lic_transportingDistType = 1;
                                break;
                            // This block shares state aid category 3, district type 1 and percent
                            // enrolled 999, and forces resident district 0. Clients 2525 to 2528
                            // are listed separately below with category 19.
                            case 2520:
                            case 2521:
                            case 2522:
                            case 2523:
                            case 2524:
                            case 2529:
                            case 2530:
                            case 2531:
                            case 2532:
                            case 2533:
                            case 2534:
                            case 2535:
                            case 2536:
                            case 2537:
                            case 2538:
                            case 2539:
                            case 2540:
                            case 2541:
                            case 2542:
                            case 2543:
                            case 2544:
                            case 2545:
                            case 2546:
                            case 2547:
                            case 2548:
                            case 2549:
                            case 2550:
                            case 3103:
                            case 3104:
                            case 3105:
                            case 3106:
                            case 3125:
                                lic_ispartdistnum = 0;
                                lic_StateAidCategory = 3;
                                lic_DistrictType = 1;
                                lic_Percent_Enrolled = 999;
                                break;
                            case 7140:
                                lic_ispartdistnum = 0;
                                lic_StateAidCategory = 3;
                                lic_DistrictType = 1;
                                lic_Percent_Enrolled = 999;
                                lic_transportingDistNum = 186;
                                lic_transportingDistType = 1;
                                break;
                            case 2525:
                            case 2526:
                            case 2527:
                            case 2528:
                                lic_ispartdistnum = 0;
                                lic_StateAidCategory = 19;
                                lic_DistrictType = 1;
                                lic_Percent_Enrolled = 999;
                                break;
                            case 2555:
                                lic_StateAidCategory = 46;
                                lic_DistrictType = 1;
                                lic_Percent_Enrolled = 999;
                                lic_StudentSpecialEdEvaluationStatus = 4;
                                break;
                            case 2622:
                            case 2623:
                            case 2624:
                                lic_DistrictType = 1;
                                lic_Percent_Enrolled = 999;
                                break;
                            case 2565:
                                lic_StateAidCategory = 46;
                                break;
                            case 2674:
                                lic_ispartdistnum = 1;
                                break;
                            case 2660:
                                lic_ispartdistnum = 281;
                                lic_StateAidCategory = 8;
                                lic_DistrictType = 1;
                                break;
                            case 2704:
                                lic_ispartdistnum = 1;
                                lic_DistrictType = 3;
                                lic_StateAidCategory = 8;
                                break;
                            case 2708:
                                lic_StateAidCategory = 19;
                                lic_DistrictType = 1;
                                lic_transportingDistType = 1;
                                lic_StudentSpecialEdEvaluationStatus = 4;
                                break;
                            default:
                                break;
                        }

                        // Copies of the client-adjusted values, which the building defaults may
                        // replace one by one.
                        Int16 next_lic_ispartdistnum = lic_ispartdistnum;
                        Int16 next_lic_transportingDistNum = lic_transportingDistNum;
                        Int16 next_lic_DistrictType = lic_DistrictType;
                        Int16 next_lic_transportingDistType = lic_transportingDistType;
                        Int16 next_lic_transportingCategory = lic_transportingCategory;
                        Int16 next_lic_Percent_Enrolled = lic_Percent_Enrolled;
                        Int16 next_lic_StateAidCategory = lic_StateAidCategory;
                        Int16 next_lic_StudentSpecialEdEvaluationStatus = lic_StudentSpecialEdEvaluationStatus;
                        Int16 next_lic_SpecialEdInstructionSettingCategory = lic_SpecialEdInstructionSettingCategory;

                        DataRow[] foundRows;
                        // Select all rows from the DataTable that match the filter expression.
                        string filter = "BuildingNumber = " + StudentStateReportingBuildingNum;
                        // Looks up the student's state reporting building, unquoted, in the
                        // DataTable expression; with no match, the client-adjusted values stand.
                        foundRows = dt_Buildings.Select(filter);

                        if (foundRows.Length != 0)
                        {
                            // Each column overrides only when it is non-blank after trimming; a
                            // NULL reads as blank, while a stored 0 still overrides.
                            // Convert.ToInt16 throws on non-numeric text or values outside
                            // -32768..32767, and nothing here catches it, so the exception leaves
                            // Marss_Setup.
                            string DefaultResidentDistrictNumber = foundRows[0]["DefaultResidentDistrictNumber"].ToString().Trim();
                            if (DefaultResidentDistrictNumber != "")
                            {
                                next_lic_ispartdistnum = Convert.ToInt16(DefaultResidentDistrictNumber);
                            }
                            string DefaultResidentDistrictType = foundRows[0]["DefaultResidentDistrictType"].ToString().Trim();
                            if (DefaultResidentDistrictType != "")
                            {
                                next_lic_DistrictType = Convert.ToInt16(DefaultResidentDistrictType);
                            }
                            string DefaultTransportingDistrictNumber = foundRows[0]["DefaultTransportingDistrictNumber"].ToString().Trim();
                            if (DefaultTransportingDistrictNumber != "")
                            {
                                next_lic_transportingDistNum = Convert.ToInt16(DefaultTransportingDistrictNumber);
                            }
                            string DefaultTransportingDistrictType = foundRows[0]["DefaultTransportingDistrictType"].ToString().Trim();
                            if (DefaultTransportingDistrictType != "")
                            {
                                next_lic_transportingDistType = Convert.ToInt16(DefaultTransportingDistrictType);
                            }
                            string DefaultTransportationCategory = foundRows[0]["DefaultTransportationCategory"].ToString().Trim();
                            if (DefaultTransportationCategory != "")
                            {
                                next_lic_transportingCategory = Convert.ToInt16(DefaultTransportationCategory);
                            }
                            string DefaultPercentEnrolled = foundRows[0]["DefaultPercentEnrolled"].ToString().Trim();
                            if (DefaultPercentEnrolled != "")
                            {
                                next_lic_Percent_Enrolled = Convert.ToInt16(DefaultPercentEnrolled);
                            }
                            string DefaultStateAidCategory = foundRows[0]["DefaultStateAidCategory"].ToString().Trim();
                            if (DefaultStateAidCategory != "")
                            {
                                next_lic_StateAidCategory = Convert.ToInt16(DefaultStateAidCategory);
                            }
                            string DefaultSpecialEdEvaluationStatus = foundRows[0]["DefaultSpecialEdEvaluationStatus"].ToString().Trim();
                            if (DefaultSpecialEdEvaluationStatus != "")
                            {
                                next_lic_StudentSpecialEdEvaluationStatus = Convert.ToInt16(DefaultSpecialEdEvaluationStatus);
                            }
                            string DefaultSpecialEdInstructionSetting = foundRows[0]["DefaultSpecialEdInstructionSetting"].ToString().Trim();
                            if (DefaultSpecialEdInstructionSetting != "")
                            {
                                next_lic_SpecialEdInstructionSettingCategory = Convert.ToInt16(DefaultSpecialEdInstructionSetting);
                            }
                        }
                        // The transporting values are tested for 0 below, where a 0 means the
                        // resident values are reused.
                        Int16 ResidentDistNumAddTo = next_lic_transportingDistNum;
                        Int16 ResidentDistTypeAddTo = next_lic_transportingDistType;
                        Int16 TransportCodeAddTo = next_lic_transportingCategory;

                        // Resident district, district type, percent enrolled, state aid and
                        // evaluation status come from the final override values, while the counts,
                        // end date and end code restart at 0.
                        EnrollRow["ResidentDistrictNumber"] = next_lic_ispartdistnum;

                        EnrollRow["DbBuildingNumber"] = StuDBBuildingNum;
                        EnrollRow["DistrictType"] = next_lic_DistrictType;
                        EnrollRow["PercentEnrolled"] = next_lic_Percent_Enrolled;
                        EnrollRow["MinutesPerDay"] = System.DBNull.Value;
                        EnrollRow["StateAidCategory"] = next_lic_StateAidCategory;
                        EnrollRow["SpecialEdEvalStatus"] = next_lic_StudentSpecialEdEvaluationStatus;

                        EnrollRow["StatusEndCode"] = 0;
                        EnrollRow["StatusEndDate"] = 0;
                        EnrollRow["DaysAttended"] = 0;
                        EnrollRow["MembershipDays"] = 0;
                        EnrollRow["IsPSEOParticipation"] = 0;
                        EnrollRow["SpecialEdServHours"] = 0;

                        // A transporting district of 0 falls back to the resident district. A
                        // resident district of 625 with transporting 0 stores 625, while
                        // transporting 4039 stores 4039. District type follows the same rule.
                        if (ResidentDistNumAddTo == 0)
                        {
                            EnrollRow["TransportingDistNum"] = next_lic_ispartdistnum;

                        }
                        else
                        {
                            EnrollRow["TransportingDistNum"] = ResidentDistNumAddTo;
                        }

                        if (ResidentDistTypeAddTo == 0)
                        {
                            EnrollRow["TransportingDistType"] = next_lic_DistrictType;
                        }
                        else
                        {
                            EnrollRow["TransportingDistType"] = ResidentDistTypeAddTo;
                        }

                        // Stores the transportation category from the building default, or 0 when
                        // none was set.
                        if (TransportCodeAddTo == 0)
                        {
                            EnrollRow["TransportationCode"] = next_lic_transportingCategory;
                        }
                        else
                        {
                            EnrollRow["TransportationCode"] = TransportCodeAddTo;
                        }

                        EnrollRow["PSEOHours"] = 0;
                        // New rows start on the client's first regular-session day; the start-date
                        // step below may move that to the first kept add day.
                        EnrollRow["StatusStartDate"] = ClientFirstDayRegularSession;
                        EnrollRow["IsHomeBound"] = 0;
                        EnrollRow["IsIndependentStudy"] = 0;
                        EnrollRow["IsSpecialPupilForCareAndTreatment"] = 0;
                        EnrollRow["SpecialEdInstrSetting"] = next_lic_SpecialEdInstructionSettingCategory;

                        // Clients 608 and 2558 get fixed starting values of 10 days attended, 1
                        // membership day and 1 special education service hour.
                        if (client_number == 608 || client_number == 2558)
                        {
                            EnrollRow["DaysAttended"] = 10;
                            EnrollRow["MembershipDays"] = 1;
                            EnrollRow["SpecialEdServHours"] = 1;
                        }
                    }

                    else
                    {
                        // For existing rows only the PSEO hours are normalized: they are cleared
                        // when the participation flag converts to false, and the other stored
                        // fields are kept.
                        if (!Convert.ToBoolean(EnrollRow["IsPSEOParticipation"]))
                        {
                            EnrollRow["PSEOHours"] = 0;
                        }
                    }

                    // If a student does not have a recorded status end date (starts a new district OR graduates), find the next member day to use as status start date.
                    short StatusStartDate = Convert.ToInt16(EnrollRow["StatusStartDate"]);
                    // These values are read back from EnrollRow, so new rows see the defaults just
                    // set and existing rows see their stored values.
                    short StatusEndDate = Convert.ToInt16(EnrollRow["StatusEndDate"]);
                    short PercentEnrolled = Convert.ToInt16(EnrollRow["PercentEnrolled"]);
                    short StateAidCategory = Convert.ToInt16(EnrollRow["StateAidCategory"]);

                    // Record a student's last location.
                    short CorrectLastLoc = 0;
                    // Fallback last location from the AttLastLocation table, or 0 when the student
                    // has no entry there; it is used only when the first kept attendance row has
                    // no AddCode.
                    if (dt_LastLoc.Length != 0)
                    {
                        CorrectLastLoc = Convert.ToInt16(dt_LastLoc[0]["LastLocation"]);
                    }
                    else
                    {
                        CorrectLastLoc = 0;
                    }

                    short CorrectStartDayNum = 0;
                    // An end date above 0 but before the client's first regular-session day marks
                    // an enrollment that has already ended, and its start date is left alone.
                    // Example: with first session day 5, an end date of 3 keeps the start, while
                    // an end date of 0 or 10 goes on to recompute it.
                    if (StatusEndDate > 0 && StatusEndDate < ClientFirstDayRegularSession)
                    {
                        // Enrollment has ended (student has graduated or started a new district)
                    }
                    else
                    {
                        // Find the first day in the attendance setup table with any add code,
                        // using the values set in the enrollment history add code enrollment dates section.

                        GetFirstMemberDayForAStudent(dt_attendanceMarss, current_student_refnum.ToString(), StuDBBuildingNum, StuGradeLevel, client_number, yearXXYY, school_year_as_of_fall, local_first_day_of_school_number_building_grade, myConnection, out CorrectStartDayNum);
                        // Percent enrolled 999 or 998, and state aid categories 41 to 46, keep
                        // their start date. Other rows take the first kept add day, but only while
                        // the current start is before LastSchoolDayNumber. Example: start 5, last
                        // day 180 and first add on day 12 set the start to 12; a start of 181
                        // stays.
                        if (PercentEnrolled == 999 || PercentEnrolled == 998)
                        {
                            // It's a head count or special tagging, do nothing.
                        }
                        else if (IsPreSchoolEnrollRecord(StateAidCategory) == true || IsSpecEdECEnrollRecord(StateAidCategory) == true)
                        {
                            // It's a statistical/pre-school record, do nothing because you don't care when this enrollment started.
                        }
                        else
                        {
                            if (StatusStartDate < LastSchoolDayNumber)  // Don't update ones tagged with days out of school year
                                EnrollRow["StatusStartDate"] = CorrectStartDayNum;
                        }
                    }

                    // Clients 204 and 2749 to 2752 keep their stored last location. For all other
                    // clients it is rewritten from the first kept AddCode, or from AttLastLocation
                    // when that row has none.
                    if (!IsAllowLastLocEditingLine1Client(client_number))
                    {
                        short LocalLastLoc;

                        if (FindFirstAddCode(dt_attendanceMarss, current_student_refnum.ToString(), out LocalLastLoc, myConnection))
                        {
                            EnrollRow["LastLocationOfAttendance"] = LocalLastLoc;
                        }
                        else
                        {
                            EnrollRow["LastLocationOfAttendance"] = CorrectLastLoc;
                        }
                    }

                    // With exactly one MARSS row, the grade is refreshed from the student record,
                    // using the same +6 shift as new rows, unless the state aid category is 41 to
                    // 45.
                    if (dt_Marss_Stu_Rows.Length == 1)
                    {
                        if (IsPreSchoolEnrollRecord(StateAidCategory) != true)
                        {
                            if (StuGradeLevel > 0)
                            {
                                EnrollRow["Grade"] = Convert.ToInt16(StuGradeLevel + 6);
                            }
                            else
                            {
                                EnrollRow["Grade"] = Convert.ToInt16(StuKindergartenGroup);
                            }
                        }

                        Int16 transportation_code = Convert.ToInt16(EnrollRow["TransportationCode"]);
                    }

                    // New rows are inserted with sequence 1. Boolean fields go through
                    // Convert.ToInt16 so they are written as 0 or 1, and a NULL MinutesPerDay is
                    // written as the bare keyword.
                    if (EnrollRowChanged)
                    {
                        DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + tbl_MARSS + " (StuRefNum, SequenceID, DbBuildingNumber, ResidentDistrictNumber, PercentEnrolled, MinutesPerDay, MembershipDays, DaysAttended, PSEOHours, StatusStartDate, StatusEndDate, Grade, DistrictType, StateAidCategory, LastLocationOfAttendance, StatusEndCode, SpecialEdEvalStatus, PrimaryDisability, IsHomeBound, IsIndependentStudy, IsSpecialPupilForCareAndTreatment, SpecialEdInstrSetting, IsPSEOParticipation, SpecialEdServHours, TransportingDistNum, TransportingDistType, TransportationCode, UpdateUsername , UpdateDate)" +
                            " VALUES ('" + current_student_refnum.ToString() + "', '1', " + StuDBBuildingNum.ToString() + ", '" + EnrollRow["ResidentDistrictNumber"].ToString() + "', '" + EnrollRow["PercentEnrolled"].ToString() + "', " + (EnrollRow["MinutesPerDay"].Equals(System.DBNull.Value) ? "NULL" : EnrollRow["MinutesPerDay"].ToString()) + ", '" + EnrollRow["MembershipDays"].ToString() + "', '" + EnrollRow["DaysAttended"].ToString() + "', '" + EnrollRow["PSEOHours"].ToString() + "', '" + EnrollRow["StatusStartDate"].ToString() + "', '" + EnrollRow["StatusEndDate"].ToString() + "', '" + EnrollRow["Grade"].ToString() + "', '" + EnrollRow["DistrictType"].ToString() + "', '" + EnrollRow["StateAidCategory"].ToString() + "', '" + EnrollRow["LastLocationOfAttendance"].ToString() + "', '" + EnrollRow["StatusEndCode"].ToString() + "', '" + EnrollRow["SpecialEdEvalStatus"].ToString() + "', '" + EnrollRow["PrimaryDisability"].ToString() + "', '" + Convert.ToInt16(EnrollRow["IsHomeBound"]).ToString() + "', '" + Convert.ToInt16(EnrollRow["IsIndependentStudy"]).ToString() + "', '" + Convert.ToInt16(EnrollRow["IsSpecialPupilForCareAndTreatment"]).ToString() + "', '" + EnrollRow["SpecialEdInstrSetting"].ToString() + "', '" + Convert.ToInt16(EnrollRow["IsPSEOParticipation"]).ToString() + "', '" + EnrollRow["SpecialEdServHours"].ToString() + "', '" + EnrollRow["TransportingDistNum"].ToString() + "', '" + EnrollRow["TransportingDistType"].ToString() + "', '" + EnrollRow["TransportationCode"].ToString() + "', '" + SqlEscape(login_user) + "' , NOW());", myConnection);
                    }
                    else
                    {
                        // Existing rows are updated only when HasDataChanged reports a difference
                        // from the copied original, and the UPDATE targets the row's own
                        // SequenceID.
                        if (HasDataChanged(dt_Marss_Stu_Rows[0], EnrollRow, myConnection))
                        {
                            // Save all the flds.
                            DataAccess_thread_safe.RunNonQueryTransaction(@"UPDATE " + tbl_MARSS + @" SET 
                                ResidentDistrictNumber='" + EnrollRow["ResidentDistrictNumber"].ToString() + @"'
                                , PercentEnrolled='" + EnrollRow["PercentEnrolled"].ToString() + @"'
                                , MinutesPerDay=" + (EnrollRow["MinutesPerDay"].Equals(System.DBNull.Value) ? "NULL" : EnrollRow["MinutesPerDay"].ToString()) + @"
                                , MembershipDays='" + EnrollRow["MembershipDays"].ToString() + @"'
                                , DaysAttended='" + EnrollRow["DaysAttended"].ToString() + @"'
                                , PSEOHours='" + EnrollRow["PSEOHours"].ToString() + @"'
                                , StatusStartDate='" + EnrollRow["StatusStartDate"].ToString() + @"'
                                , StatusEndDate='" + EnrollRow["StatusEndDate"].ToString() + @"'
                                , Grade='" + EnrollRow["Grade"].ToString() + @"'
                                , DistrictType='" + EnrollRow["DistrictType"].ToString() + @"'
                                , StateAidCategory='" + EnrollRow["StateAidCategory"].ToString() + @"'
                                , LastLocationOfAttendance='" + EnrollRow["LastLocationOfAttendance"].ToString() + @"'
                                , StatusEndCode='" + EnrollRow["StatusEndCode"].ToString() + @"'
                                , SpecialEdEvalStatus='" + EnrollRow["SpecialEdEvalStatus"].ToString() + @"'
                                , PrimaryDisability='" + EnrollRow["PrimaryDisability"].ToString() + @"'
                                , IsHomeBound='" + Convert.ToInt16(EnrollRow["IsHomeBound"]).ToString() + @"'
                                , IsIndependentStudy='" + Convert.ToInt16(EnrollRow["IsIndependentStudy"]).ToString() + @"'
                                , IsSpecialPupilForCareAndTreatment ='" + Convert.ToInt16(EnrollRow["IsSpecialPupilForCareAndTreatment"]).ToString() + @"'
                                , SpecialEdInstrSetting='" + EnrollRow["SpecialEdInstrSetting"].ToString() + @"'
                                , IsPSEOParticipation='" + Convert.ToInt16(EnrollRow["IsPSEOParticipation"]).ToString() + @"'
                                , SpecialEdServHours='" + EnrollRow["SpecialEdServHours"].ToString() + @"'
                                , TransportingDistNum='" + EnrollRow["TransportingDistNum"].ToString() + @"'
                                , TransportingDistType='" + EnrollRow["TransportingDistType"].ToString() + @"'
                                , TransportationCode='" + EnrollRow["TransportationCode"].ToString() + @"'
                                , UpdateUsername = '" + SqlEscape(login_user) + @"' , UpdateDate = NOW()
                                WHERE StuRefNum='" + current_student_refnum.ToString() + @"'
                                AND SequenceID='" + EnrollRow["SequenceID"].ToString() + @"';", myConnection);

                        }
                    }
                }

                // Updated on every row, skipped ones included, so that the next student's first
                // row is detected.
                last_stu_refnum = current_student_refnum;
            }
        }



        /// <summary>
        /// Returns the AddCode of the student's earliest row in the sorted attendance join. It
        /// returns false with 0 when that row's AddCode is NULL, as it is for a student whom the
        /// LEFT JOIN matched to no attendance. rows[0] is read directly, so the reference number
        /// has to appear in dt_attendance; Marss_Setup passes numbers taken from that table.
        /// </summary>
        public static Boolean FindFirstAddCode(DataTable dt_attendance, String StuRefNum, out short out_addCode, MySqlConnection myConnection)
        {
            out_addCode = 0;

            DataRow[] rows = dt_attendance.Select("StuRefNum = " + StuRefNum, "DayNumber ASC");

            if (Convert.IsDBNull(rows[0]["AddCode"]))
            {
                out_addCode = 0;
                return false;
            }
            else
            {
                out_addCode = Convert.ToInt16(rows[0]["AddCode"]);
                return true;
            }
        }


        /// <summary>
        /// Compares two rows column by column as strings and returns true at the first differing
        /// value; when nothing differs, it returns false. returnValue only decides whether
        /// PromptProgrammer reports mismatched column counts or names. Example: a stored Grade of 9
        /// against a new Grade of 10 returns true at that column.
        /// </summary>
        protected static Boolean HasDataChanged(DataRow originalDataRow, DataRow saveDataRow, MySqlConnection myConnection)
        {
            Boolean returnValue = true;
            short i = 0;
            String saveVal = "";

            // Note that if there are different columns, they cannot be compared
            if (originalDataRow.Table.Columns.Count == saveDataRow.Table.Columns.Count)
            {
                for (i = 0; i < originalDataRow.Table.Columns.Count; i++)
                {
                    // Columns are matched by position and name; a name difference at any position
                    // ends the scan as a structure error.
                    if (originalDataRow.Table.Columns[i].ColumnName == saveDataRow.Table.Columns[i].ColumnName)
                    {
                        // Convert.ToString turns DBNull into an empty string, so NULL and empty
                        // compare equal; CompareTo uses the current culture's string comparison.
                        String originalValue = Convert.ToString(originalDataRow[i]);
                        saveVal = Convert.ToString(saveDataRow[i]);

                        if (originalValue.CompareTo(saveVal) != 0)
                            return true;
                    }
                    else
                    {
                        returnValue = false;  // this is just an error case
                        break;
                    }
                }
                if (i == originalDataRow.Table.Columns.Count)
                    returnValue = true; // somehow got all the way through without difference, so all have same value
            }
            else
            {
                returnValue = false; // this is just an error case
            }

            if (!returnValue)
                SqlGenericFunctions_thread_safe.PromptProgrammer("The two DataRows being compared do not have the same structure! Please check this.", myConnection.Database);

            // Reached only when no column differed or the structures did not match; both give
            // false, so the caller skips the UPDATE.
            return false;
        }


        /// <summary>
        /// Gives the student's earliest DayNumber in the filtered attendance join. When that row's
        /// DayNumber is NULL because no attendance joined, it falls back to the client's first
        /// regular-session day from Lic_Specs_thread_safe. Like FindFirstAddCode, it indexes
        /// rows[0], so the reference number must be present.
        /// </summary>
        public static void GetFirstMemberDayForAStudent(DataTable dt_attendance, String StuRefNum, int stuDBBuildingNum, int gradeLevel, int school_lic_number, String yearXXYY, int school_year_as_of_fall, int first_day_of_school_number_building_grade, MySqlConnection myConnection, out short out_dayNumber)
        {
            DataRow[] rows = dt_attendance.Select("StuRefNum = " + StuRefNum, "DayNumber ASC");

            if (Convert.IsDBNull(rows[0]["DayNumber"]))
            {
                out_dayNumber = Convert.ToInt16(Lic_Specs_thread_safe.GetClientFirstDayRegularSession(stuDBBuildingNum, gradeLevel, school_lic_number, yearXXYY, school_year_as_of_fall, first_day_of_school_number_building_grade, myConnection));
            }
            else
            {
                out_dayNumber = Convert.ToInt16(rows[0]["DayNumber"]);
            }
        }

        /// <summary>
        /// True for state aid categories 41 through 45 inclusive. Marss_Setup uses it to keep the
        /// start date and to leave the grade of a single MARSS row as stored.
        /// </summary>
        protected static Boolean IsPreSchoolEnrollRecord(short in_stateAidCat) // 41 - 45
        {
            if (in_stateAidCat == 41 || in_stateAidCat == 42 || in_stateAidCat == 43 || in_stateAidCat == 44 || in_stateAidCat == 45)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True only for category 46. Marss_Setup treats it like the 41 to 45 range when deciding
        /// whether to keep the start date, but not for the grade refresh.
        /// </summary>
        protected static Boolean IsSpecEdECEnrollRecord(short in_stateAidCat) // 46
        {
            if (in_stateAidCat == 46) 
                return true;
            else
                return false;
        }

        /// <summary>
        /// True for client 204 and for 2749 through 2752 inclusive; for these clients Marss_Setup
        /// leaves LastLocationOfAttendance as stored. Example: 2750 returns true and 2753 false.
        /// </summary>
        public static Boolean IsAllowLastLocEditingLine1Client(int client_number)
        {
            Boolean returnValue = false;

            if (client_number == 204 || (client_number >= 2749 && client_number <= 2752))
            {
                returnValue = true;
            }

            return returnValue;
        }



        /// <summary>
        /// Returns DayNumber with DayDate formatted by MySQL's DATE_FORMAT as yyyy-MM-dd text, for
        /// days whose AttCode is not 3 and whose date is set, in day order. The enrollment loaders
        /// embed that text directly in SQL and take row 0 as the earliest dated day.
        /// </summary>
        private static DataTable LoadDayDates(String yearXXYY, MySqlConnection myConnection)
        {
            String t_DayNames = "";
            t_DayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DayNumber , DATE_FORMAT(DayDate, '%Y-%m-%d') AS DayDate FROM " + t_DayNames + " WHERE AttCode <> 3 AND DayDate IS NOT NULL ORDER BY DayNumber ASC;", myConnection);
        }

        /// <summary>
        /// Maps null to an empty string and otherwise returns MySqlHelper.EscapeString's result,
        /// which backslash-escapes quotes and backslashes so the value can sit between single
        /// quotes. Callers still add the quotes themselves.
        /// </summary>
        private static String SqlEscape(String value)
        {
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Get a student's state reporting building number.
        /// </summary>
        /// <param name="myConnection"></param>
        /// <param name="stu_ref_num"></param>
        /// <param name="yearXXYY"></param>
        /// <returns></returns>
        public static string GetBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stu_ref_num, string yearXXYY)
        {
            // Returns the BuildingNumber text from the first Students row of the reference number
            // in that year's table.
            string output = "";
            string tbl_Student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            DataTable dt_student = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.BuildingNumber " +
                 " From " + tbl_Student + " s " +
                 "  WHERE s.StuRefNum='" + SqlEscape(stu_ref_num) + "';", myConnection);

            // A reference number with no row gives an empty string rather than an exception.
            if (dt_student.Rows.Count > 0)
            {
                output = dt_student.Rows[0]["BuildingNumber"].ToString();
            }

            return output;
        }

        #endregion
    }
}
