/*
 * Answers scheduling questions for one school year and building by querying per-year and
 * per-building tables. It reports the day-cycle length, periods per day, a course's term for a
 * grid column, whether a section row exists, the building's lock level, enrollment counts,
 * repeated transcript courses and the terms covering a date. Parameterless overloads read the year
 * from the session key currentSQLYear and the building from
 * Lic_Specs.CurrentBuildingSpecs().lic_Number, then delegate to overloads that take both
 * explicitly. Queries are built as strings and run through DataAccess. Most answers come from the
 * first returned row and fall back to 0, false or an empty string when no row comes back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.Security;

using System.Xml.Serialization;
using System.Xml.XPath;
using TelmeLio;
using GalmeNia;
using MySql.Data.MySqlClient;

using System.Web;
using System.Net.Mail;
using Newtonsoft.Json;


/// <summary>
/// Every member is static and no fields are kept. The base class supplies
/// MapArrayColumnToTerm_CrsType, which is called below.
/// </summary>
public class ScheduleUtils : ScheduleUtils_thread_safe
{
    /// <summary>
    /// Gets the number of days in the Day Cycle.  Note - this could return zero if the the yearXXYY return no results. 
    /// </summary>
    public static int GetDaysInWeek()
    {

        // A missing currentSQLYear session entry makes ToString throw a NullReferenceException
        // before any query runs.
        return GetDaysInWeek(HttpContext.Current.Session["currentSQLYear"].ToString(), Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));


    }

    public static int GetDaysInWeek(string yearXXYY, int bldgNum)
    {
        string schedSQLTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_DaysCycle", yearXXYY, bldgNum);

        // COUNT(*) without GROUP BY yields one row, so dayCount is 0 when the table is empty or no
        // row comes back. A count above 32767 overflows Convert.ToInt16.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS DayCount FROM " + schedSQLTablename + "");

        int dayCount = 0;
        if (dt.Rows.Count > 0)
        {

            dayCount = Convert.ToInt16(dt.Rows[0]["DayCount"].ToString());



        }

        return dayCount;

    }
    /// <summary>
    /// Returns the number of Schedule periods per day.  Note - this could return zero if the the yearXXYY return no results. 
    /// </summary>
    public static int GetPeriodsPerDay()
    {

        // Uses the same session year and license building lookup as GetDaysInWeek, with the same
        // failure when the session entry is missing.
        return GetPeriodsPerDay(HttpContext.Current.Session["currentSQLYear"].ToString(), Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));

    }
    /// <summary>
    /// Returns the number of Schedule periods per day for a yearXXYear and bldgNum
    /// </summary>
    public static int GetPeriodsPerDay(string yearXXYY, int bldgNum)
    {


        string schedSQLTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, bldgNum);

        // Only the first row's SchoolPeriods is read, and extra rows are ignored. A DBNull value
        // becomes an empty string via ToString, which Convert.ToInt16 rejects with a
        // FormatException.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + schedSQLTablename + "");

        int dayCount = 0;
        if (dt.Rows.Count > 0)
        {

            dayCount = Convert.ToInt16(dt.Rows[0]["SchoolPeriods"].ToString());



        }

        return dayCount;

    }
    /// <summary>
    /// Maps the grid matrix column to a corresponding Term that the column represents for. Runs a SQL query to get the Course term type. <br />
    /// This function calls the as the thread safe query to do the mapping 
    /// </summary>
    /// <param name="in_crsNum"></param>
    /// <param name="theCol"> a number 19 - 30</param>
    public static int MapArrayColumnToTerm(int in_crsNum, int theCol)
    {
        // Stays 0 when the course number has no row in Courses, and that 0 is passed on as the
        // term type.
        int myCrsTermType = 0;

        string newsqlCoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        string lookupSQLStringCoursesTermCode = "SELECT CourseTermType FROM " + newsqlCoursesTablename + " WHERE CourseNum=" + in_crsNum.ToString() + "";

        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable(lookupSQLStringCoursesTermCode);

        if (dt1.Rows.Count > 0)
        {
            myCrsTermType = Convert.ToInt16(dt1.Rows[0]["CourseTermType"].ToString());

        }

        // The column-to-term mapping itself lives in the base class; this overload only supplies
        // the course's term type looked up above.
        return ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(myCrsTermType, theCol);

    }

   

    /// <summary>
    /// Function to check weather course section is in use 
    /// </summary>
    /// <param name="in_crsNum"> Course number to check the section </param>
    /// <param name="in_sectionID">  Section ID to check </param>
    /// <returns>
    /// This function will return <code>true</code> if the section is not in use , <br />
    /// <code>false</code> if the sections is in use <br />
    /// </returns>
    public static bool SectionInUse(int in_crsNum, int in_sectionID)
    {
        bool retval = false;

        string CoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");


        // IDs outside 0 through 200 are forced to 0, so -3 or 250 both take the section-0 branch
        // below and return false.
        if (in_sectionID < 0 || in_sectionID > 200)
        {
            in_sectionID = 0;
        }

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode FROM " + CoursesTablename + " WHERE CourseNum=" + in_crsNum + " AND SectionID=" + in_sectionID + "");

        if (in_sectionID == 0)
        {
            retval = false;
            // not in use because section 0 is open!
        } else
        {
            // A matching CourseSections row gives false. True comes back only for a nonzero
            // section with no row for this course, for example course 12, section 5 with no row.
            if (dt.Rows.Count > 0)
            {
                retval = false;

            } else
            {
                retval = true;


            }
        }

        return retval;
    }

    public static short GetScheduleLockingValue()
    {



        // The lock table is split by year only, so buildings are told apart by the BuildingNumber
        // column, which is compared as quoted text.
        string sqlLockString = SqlTableDefinitions.GetAYearTablename("ScheduleLock");
        short oneRetVal = 0;
        short bldgNumShort;
        bldgNumShort = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT LockValue FROM " + sqlLockString + " WHERE BuildingNumber='" + bldgNumShort + "';");

       

        // When the building has no row, one with LockValue 0 is inserted and 0 is returned, so
        // later calls find an existing row.
        if (dt2.Rows.Count == 0)
        {

            // create one!
            DataAccess.RunNonQueryTransaction("INSERT INTO " + sqlLockString + " (LockValue, BuildingNumber) VALUES (" + oneRetVal + ", '" + bldgNumShort + "');");
        }
        else
        {
            // Stored values 0 through 4 are returned as they are. A stored 7 or -1 is overwritten
            // with 0, and 0 is returned.
            short tmpVal = Convert.ToInt16(dt2.Rows[0]["LockValue"]);

            // is it within range?
            if (tmpVal < 0 || tmpVal > 4)
            {
                // invalid, so reset to LEVEL0
                DataAccess.RunNonQueryTransaction("UPDATE " + sqlLockString + " SET LockValue=" + oneRetVal + " WHERE BuildingNumber='" + bldgNumShort + "';");
            }
            else
            {
                return tmpVal;
            }
        }

        return oneRetVal;
    }

    /// <summary>
    /// Counts enrollment in one course for one term code within the current building, summing two
    /// separate queries.
    /// </summary>
    public static int GetRegisteredStudentCount(int crsnum, int termcode)
    {


        // Grades and students come from year-only tables, while courses and sections come from
        // year-and-building tables. The building filter is therefore applied through
        // s.DbBuildingNumber.
        string grade_st = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string stuList = SqlTableDefinitions.GetAYearTablename("Students");
        string courseTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string courseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        short bldgNumShort = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // Courses with a term type other than 1 or 17 count whatever termcode is given. For types
        // 1 and 17, a row counts when its section's TermCode equals termcode, or when it sits in
        // section 0 with SectionLock equal to termcode. The LEFT JOIN keeps section-0 rows that
        // have no CourseSections match.
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS sgcount " +

                                                            " FROM " + grade_st + " sg " +

                                                            " INNER JOIN " + stuList + " s  " +
                                                            "  ON sg.StuRefNum=s.StuRefNum " +

                                                            " INNER JOIN " + courseTablename + " c  " +
                                                            "  ON sg.Courses=c.CourseNum " +

                                                            " LEFT JOIN " + courseSections + " cs  " +
                                                            "  ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID" +

                                                            " WHERE sg.Courses=" + crsnum + " " +
                                                            " AND s.DbBuildingNumber=" + bldgNumShort + " " +
                                                              " AND s.IsMember>0 " +
                                                            "  AND ( " +

                                                                " (c.CourseTermType<>1 AND c.CourseTermType<>17) " +
                                                                " OR ( " +
                                                                    "  (c.CourseTermType=1 OR c.CourseTermType=17)  " +
                                                                    "AND ((sg.Sections>0 AND cs.TermCode=" + termcode + ") " +
                                                                    " OR (sg.Sections=0 AND sg.SectionLock=" + termcode + ")) " +
                                                                    ") " +
                                                                ");");


        // COUNT(DISTINCT) counts students, whereas the first query's COUNT(*) counts grade rows. A
        // student with two matching rows therefore adds 2 there but only 1 here. Both queries keep
        // only members (IsMember>0) of the current building.
        DataTable dt3 = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(DISTINCT sg.StuRefNum) AS sgcount " +

                                                            " FROM " + grade_st + " sg " +

                                                            " INNER JOIN " + stuList + " s  " +
                                                            "  ON sg.StuRefNum=s.StuRefNum " +

                                                            " INNER JOIN " + courseTablename + " c  " +
                                                            "  ON sg.Courses=c.CourseNum " +

                                                            " LEFT JOIN " + courseSections + " cs  " +
                                                            "  ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID" +

                                                            " WHERE sg.Courses=" + crsnum + " " +
                                                            " AND s.DbBuildingNumber=" + bldgNumShort + " " +
                                                              " AND s.IsMember>0 " +
                                                            "  AND ( " +

                                                            "  (c.CourseTermType=1 OR c.CourseTermType=17)  " +
                                                            "AND (sg.Sections=0 AND sg.SectionLock=0) " +
                                                            ");");
        int retval = 0;

        if (dt2.Rows.Count > 0)
        {
            retval = Convert.ToInt32(dt2.Rows[0]["sgcount"].ToString());
        }

        // add the block/Year students with sectionLock = 0 and sectionID = 0
        if (dt3.Rows.Count > 0)
        {
            // The total is the sum of both counts; for example, 18 grade rows plus 3 unlocked
            // section-0 students returns 21.
            retval += Convert.ToInt32(dt3.Rows[0]["sgcount"].ToString());
        }

        return retval;
    }

    public static bool CheckForStudentRepeatingCourse(long sturefNum, int courseNumToCheck, string transcript_year, out string repeatingCourseStr)
    {
        repeatingCourseStr = "";
        short bldgNumShort = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string bldgNumString = bldgNumShort.ToString();
        // Padding and converting back leave the number unchanged: 7 becomes "007" and then 7
        // again, so the call receives the plain building number.
        bldgNumString = bldgNumString.PadLeft(3, '0');

        return CheckForStudentRepeatingCourse(sturefNum, courseNumToCheck, transcript_year, Convert.ToInt32(bldgNumString), out repeatingCourseStr);
    }
    public static bool CheckForStudentRepeatingCourse(long sturefNum, int courseNumToCheck, string transcript_year, int buildingNum, out string repeatingCourseStr)
    {
        // repeatingCourseStr stays empty whenever false is returned.
        repeatingCourseStr = "";


        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", buildingNum);
        string tablename_Transcript_Students = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", buildingNum);
        string tablename_Transcript_Courses = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", buildingNum);


        string sqlString2 = "";

        // transcript_year must parse as an integer. Otherwise Convert.ToInt32 throws a
        // FormatException, which this method does not catch.
        if (Convert.ToInt32(transcript_year) >= 2022)
        {
            // transcript_year is 2022 and above
            DataTable courseNumCheckDT = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum, UserCourseID, CourseName FROM " + tablename_courses + " WHERE CourseNum = " + courseNumToCheck + ";");

            // From 2022 on, the course must exist in this building's Courses table; if it does
            // not, false is returned without searching transcripts.
            if (courseNumCheckDT.Rows.Count > 0)
            {
                string tempCourseNumString = "";

                tempCourseNumString = courseNumCheckDT.Rows[0]["UserCourseID"].ToString();
                // UserCourseID is text, so it is escaped with MySqlHelper and wrapped in single
                // quotes before being placed in the UNION's join and WHERE clause.
                string quotedCourseNumString = "'" + MySqlHelper.EscapeString(tempCourseNumString) + "'";


                // Course needs to be compared using Course ID and courseName
                sqlString2 = "SELECT DISTINCT tc.CourseNum , tc.UserCourseID , tc.CourseName , ts.Year"
                             + " FROM " + tablename_Transcript_Students + " ts"
                             + " JOIN " + tablename_Transcript_Courses + " tc"
                             + " ON tc.CourseNum = ts.CourseNum AND tc.Year = ts.Year"
                             + " JOIN " + tablename_courses + " c"
                             + " ON c.CourseNum = ts.CourseNum AND c.CourseName = tc.CourseName"
                             // check with the 4 letter code (new)
                             + " WHERE ts.sturefNum = " + sturefNum + " AND ts.Year < " + transcript_year + " AND ts.CourseNum = " + courseNumToCheck + " AND c.IsFlagWhenRepeated = 1";
                // also check with v1 method
                sqlString2 += " UNION"
                             + " SELECT DISTINCT tc2.CourseNum , tc2.UserCourseID , tc2.CourseName , ts2.Year"
                             + " FROM " + tablename_Transcript_Students + " ts2"
                             + " JOIN " + tablename_Transcript_Courses + " tc2"
                             + " ON tc2.CourseNum = ts2.CourseNum AND tc2.Year = ts2.Year"
                             + " JOIN " + tablename_courses + " c2"
                             + " ON c2.UserCourseID = " + quotedCourseNumString + " AND c2.CourseName = tc2.CourseName"
                             + " WHERE ts2.sturefNum = " + sturefNum + " AND ts2.Year < " + transcript_year + " AND ts2.CourseNum = " + quotedCourseNumString + " AND c2.IsFlagWhenRepeated = 1 ORDER BY Year DESC;";



            }
            else
            {
                return false;
            }
        }
        else
        {
            // transcript_year is less than 2022
            sqlString2 = "SELECT DISTINCT "
                        + "tc.CourseNum , tc.UserCourseID , tc.CourseName , ts.Year"
                        + " FROM " + tablename_Transcript_Students + " ts"
                        + " JOIN " + tablename_Transcript_Courses + " tc"
                        + " ON tc.CourseNum = ts.CourseNum AND tc.Year = ts.Year"
                        + " JOIN " + tablename_courses + " c"
                        + " ON c.CourseNum = ts.CourseNum AND c.CourseName = tc.CourseName"
                        // check with the 4 letter code (new)
                        + " WHERE ts.sturefNum = " + sturefNum + " AND ts.Year < " + transcript_year + " AND ts.CourseNum = " + courseNumToCheck + " AND c.IsFlagWhenRepeated = 1 ORDER BY ts.Year DESC;";
        }


        // this datatable contains students course number and name for given transcript year
        DataTable sturng_transcriptCourses = DataAccess.RunSqlQuerywithDataTable(sqlString2);

        // Only row 0, the latest earlier year, is described in the message.
        if (sturng_transcriptCourses.Rows.Count > 0)
        {

            // Years above 2022 show UserCourseID, while 2022 and earlier show CourseNum; for
            // exactly 2022 the union query runs but the CourseNum branch formats the message.
            if (Convert.ToInt32(transcript_year) > 2022)
            {
                // only when its more than 2022 dont return  UserCourseID
                repeatingCourseStr = "Year: " + (Convert.ToInt32(sturng_transcriptCourses.Rows[0]["Year"]) - 1).ToString()
                        + "-" + sturng_transcriptCourses.Rows[0]["Year"].ToString()
                        + " Course#: " + sturng_transcriptCourses.Rows[0]["UserCourseID"].ToString()
                        + " Course Name: " + sturng_transcriptCourses.Rows[0]["CourseName"].ToString();
            } else
            {
                repeatingCourseStr = "Year: " + (Convert.ToInt32(sturng_transcriptCourses.Rows[0]["Year"]) - 1).ToString()
                        + "-" + sturng_transcriptCourses.Rows[0]["Year"].ToString()
                        + " Course#: " + sturng_transcriptCourses.Rows[0]["CourseNum"].ToString()
                        + " Course Name: " + sturng_transcriptCourses.Rows[0]["CourseName"].ToString();
            }
            

            return true;

        }

        return false;
    }

    public static DataTable GetCurrentTermInfo()
    {
        // Month and day are not zero-padded: month 3 and day 5 give "3/5/" followed by the
        // four-digit year.
        string theDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();


        // The M/D/YYYY text goes through the same conversion as any caller-supplied date.
        DataTable dt = GetTermInfoOn(theDate);
        return dt;
    }
    public static DataTable GetTermInfoOn(string effective_date)
    {
        string sysInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string staticTerms = "Static_Terms";
        // A null result from ReformatDateForMySQL becomes an empty string before escaping, and the
        // date is compared as a quoted literal.
        string mysqlDate = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(effective_date) ?? "");

        // Returns every term whose StartDate through EndDate range includes the date and whose
        // code also exists in Static_Terms. Codes 1 and 17 are excluded, and the highest code
        // comes first. Dates are returned as mm/dd/yyyy text, and the table is empty when no term
        // covers the date.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode AS CurrentTermCode, " +
                                                           "DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate," +
                                                           "DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate " +
                                                           "FROM " + sysInfo + " td " +
                                                           "JOIN " + staticTerms + " s ON td.TermCode = s.TermCode " +
                                                            "WHERE td.StartDate <= '" + mysqlDate + "' AND td.EndDate >= '" + mysqlDate + "' " +
                                                            "AND td.TermCode NOT IN (1, 17) ORDER BY td.TermCode DESC;");
        return dt;

    }

    /// <summary>
    /// Maps a term code to one string of single-quoted, comma-separated abbreviations; for example,
    /// code 11 returns 'Yr','S1','Q1','T1','H1' with the quotes included.
    /// </summary>
    public static string GetCurrentTermListAlpha(int current_term_code)
    {
        string termlistString = "";
        switch (current_term_code)
        {
            case 1:
            // Codes 1 and 17 get all sixteen abbreviations except 'Smr'.
            case 17:
                // 'Year
                termlistString = "'Yr','S1','S2','Q1','Q2','Q3','Q4','T1','T2','T3','H1','H2','H3','H4','H5','H6'";
                break;
            case 2:
                // 'Year', 'Semester 1'
                termlistString = "'Yr','S1','Q1','Q2','T1','T2','H1','H2','H3'";
                break;
            case 3:
                // 'Year', 'Semester 2'
                termlistString = "'Yr','S2','Q3','Q4','T2','T3','H4','H5','H6'";
                break;
            case 4:
                // 'Year', '1st Quarter'
                termlistString = "'Yr','S1','Q1','T1','H1','H2'";
                break;
            case 5:
                //'Year', '2nd Quarter'
                termlistString = "'Yr','S1','Q2','T1','T2','H2','H3'";
                break;
            case 6:
                // 'Year', '3rd Quarter'
                termlistString = "'Yr','S2','Q3','T2','T3','H4','H5'";
                break;
            case 7:
                // 'Year', '4th Quarter'
                termlistString = "'Yr','S2','Q4','T3','H5','H6'";
                break;
            case 8:
                // 'Year', 'Sem.1, Qtr.1 '
                termlistString = "'Yr','S1','Q1','Q2','T1','H1','H2'";
                break;
            case 9:
                // 'Year', 'Sem1, Sem2, Qtr 2'
                termlistString = "'Yr','S1','S2','Q2','Q3','T2','H3','H4'";
                break;
            case 10:
                // 'Year', 'Sem.2, Qtr.3 '
                termlistString = "'Yr','S2','Q3','Q4','T3','H5','H6'";
                break;
            case 11:
                // 'Year', 'Qtr. 1'
                termlistString = "'Yr','S1','Q1','T1','H1'";
                break;
            case 12:
                // 'Year', 'Qtr. 1, Qtr 2'
                termlistString = "'Yr','S1','Q1','Q2','T1','H2'";
                break;
            case 13:
                // 'Year', 'Qtr 2, Sem1 Trim 2'
                termlistString = "'Yr','S1','Q2','T2','H3'";
                break;
            case 14:
                // 'Year', 'Sem2 Qtr(3) Sem2 T2'
                termlistString = "'Yr','S2','Q3','T2','H4'";
                break;
            case 15:
                // 'Year','Sem2 Qtr 3, Qtr 4 Sem2 T 2,3'
                termlistString = "'Yr','S2','Q3','Q4','T3','H5'";
                break;
            case 16:
                // 'Year', 'Sem2 Qtr4 T3'
                termlistString = "'Yr','S2','Q4','T3','H6'";
                break;
            case 35:
                // 'Summer'
                termlistString = "'Smr'";
                break;
            // Any unlisted code, including 0, leaves termlistString as the empty string it started
            // with.
            default: // student has no current schedule
                break;
        }

     
        return termlistString;
    }


}
