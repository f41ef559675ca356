/*
 * Builds MySQL SELECT statements, as plain strings, for the section and enrollment rows of one
 * school building in one year. None of these methods runs a query; where a connection is taken, it
 * is at most handed on to helpers such as LoadGrades or getStateIDColumn. Each builder gets its
 * table names from SqlTableDefinitions_Thread_Safe, keyed by year or by year and building. It then
 * joins sections, courses, teachers and schedules and drops rows with a blank course name, a zero
 * or missing term code, period 255 or a blank teacher. OneBuildingEnrollmentQuery chooses an
 * enrollment builder by first_bldg_client_num and falls back to
 * Default_OneBuildingEnrollmentQuery, which adds client-specific filters to one shared query.
 * Section_id is a padded building number, a course number, a two-digit section number and a
 * '-year' suffix, and several builders change the course part once the numeric year reaches 2122.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Net.Http;
using System.Net.WebSockets;
using RestSharp;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Hangfire;
using ZENRETIX_SchoolInfo;

/// <summary>
/// clever_output is the class of code used on the CLEVER HANGFIRE
/// automated profile.
/// 
///   It enumerates the school buildings for this client and builds the
/// queries for the sections, users and related data reported back to CLEVER.
/// 
/// </summary>
/// 

public partial class clever_output
{
    

    /// <summary>
    /// Returns section rows for one building. Joining through ScheduleGrades and Students keeps
    /// only sections that have at least one member student of this building and database building
    /// whose grade is not 98. The query has no DISTINCT or GROUP BY, so it yields one row per
    /// matching student, and a section with many students repeats.
    /// </summary>
    protected string Multiple_Third_OneBuildingSectionsQuery(String yearXXYY,
    int bldgNum, int LPAD_length, int special_client_id,
    int first_bldg_client_num,
    MySqlConnection myConnection,
    int dbBuildingNumber)
    {
        // Static_Terms is a fixed table name shared by all years and buildings, unlike the tables
        // resolved below.
        String STATIC_TERMS1 = "Static_Terms";       
        String COURSES1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
        String COURSESSECTIONS1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
        String TEACHERS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        String TERMDATES1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBuildingNumber);
        String STUDENTS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        String SCHEDULEGRADES1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        String bldgNum_ = bldgNum.ToString();
        // The teacher id SQL expression comes from GetTeacherIDFieldForClient and is spliced in as
        // raw SQL, so it must be a valid column expression over the aliases t and cs.
        String teacherIDString = this.GetTeacherIDFieldForClient(special_client_id, bldgNum_, LPAD_length);
        // The building number goes in as a quoted literal and is left-padded with zeros, so
        // bldgNum 5 with LPAD_length 4 gives '0005'.
        String sqlSelect =
        "SELECT LPAD('" + bldgNum_ + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        // Convert.ToInt32 throws on a non-numeric year string; a null string converts to 0 and
        // takes the older branch.
        if (Convert.ToInt32(yearXXYY) >= 2122)
        {
            // From 2122 on, the course part is UserCourseID padded to at least 3 characters.
            // GREATEST(LENGTH(...),3) keeps longer ids whole, because LPAD would otherwise cut
            // them. Example: bldg 5, LPAD_length 4, UserCourseID '12', SectionID 3, year '2223'
            // gives '000501203-2223'.
            sqlSelect +=
            ", CONCAT(LPAD('"
            + bldgNum_ + "'," + LPAD_length.ToString() + ",'0'"
            + "),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'"
            + "),LPAD(CAST(cs.SectionID"
            + " AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        } else
        {
            // Before 2122, the course part is CourseNum padded to 3. LPAD cuts a longer value down
            // to its first 3 characters.
            sqlSelect +=
            ", CONCAT(LPAD('"
            + bldgNum_ + "'," + LPAD_length.ToString() + ",'0'"
            + "),LPAD(CAST(cs.CourseNum AS CHAR),3,'0')"
            + ",LPAD(CAST(cs.SectionID"
            + " AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        sqlSelect += ", " + teacherIDString + " AS 'Teacher_id' ";
        // The display Name follows the same year split as Section_id, showing UserCourseID from
        // 2122 on and CourseNum before.
        if (Convert.ToInt32(yearXXYY) >= 2122)
        {
            sqlSelect +=
            ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        } else
        {
            sqlSelect +=
            ", CONCAT(c.CourseName,' - #',CAST(c.CourseNum AS CHAR),' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        }
        // Term dates are formatted as mm/dd/yyyy. A NULL date stays NULL here, unlike the IFNULL
        // used in the YME and Northeast builders.
        sqlSelect +=
        ", c.CourseName AS 'Course_name' "
        + ", cs.Period AS 'Period' "
        + ", st.TermCodeDescShort AS 'Term_name' "
        + ", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS 'Term_start' "
        + ", DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS 'Term_end' "

        + "FROM " + COURSESSECTIONS1 + " cs JOIN " + COURSES1 + " c "
        + "ON c.CourseNum = cs.CourseNum JOIN " + TEACHERS1 + " t "
        + "ON t.TeacherNumber = cs.Teacher JOIN " + STATIC_TERMS1 + " st "
        + "ON st.TermCode = cs.TermCode JOIN " + TERMDATES1 + " td "
        + "ON td.TermCode = cs.TermCode JOIN " + SCHEDULEGRADES1 + " sg "
        + "ON sg.Courses=cs.CourseNum "
        + "AND sg.Sections=cs.SectionID JOIN " + STUDENTS1 + " s "
        + "ON s.StuRefNum = sg.StuRefNum "
        + "WHERE c.CourseName <> '' "
        + "AND cs.TermCode <> 0 "
        + "AND cs.Period <> 255 "
        + "AND cs.TermCode IS NOT NULL "
        + "AND cs.Period IS NOT NULL "
        + "AND t.Teacher <> '' "

        + "AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + " "
        + "AND s.BuildingNumber = " + bldgNum_ + " "
        + "AND s.IsMember = 1 "
        + "AND s.Grade <> 98 "
        ;

        return sqlSelect;
    }

    /// <summary>
    /// Builds the same joins and student filters as Multiple_Third_OneBuildingSectionsQuery, and
    /// adds Grade and Course_Number columns.
    /// </summary>
    protected String YME_OneBuildingSectionsQuery(String yearXXYY,
    int bldgNum, int LPAD_length, int special_client_id,
    int first_bldg_client_num,
    MySqlConnection myConnection,
    int DbBuildingNumber)
    {
        String STATIC_TERMS1 = "Static_Terms";
        String COURSES1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);
        String COURSESSECTIONS1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);
        String TEACHERS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        String TERMDATES1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);
        String STUDENTS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        String SCHEDULEGRADES1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        String bldgNum_ = bldgNum.ToString();
        // Every section row reports the same fixed grade range string instead of a value looked up
        // per building.
        String grade_s = "0-12";

        String sqlSelect = "";
        // The teacher id pad length is fixed at 3 here rather than taken from LPAD_length.
        String teacherIDString = this.GetTeacherIDFieldForClient(special_client_id, bldgNum_, 3);

        // School_id is the unpadded building number, for example 5, not '0005'.
        sqlSelect += "SELECT " + bldgNum_ + " AS 'School_id' ";
        if (Convert.ToInt32(yearXXYY) >= 2122)
        {
            sqlSelect +=
            ", CONCAT(LPAD('"
            + bldgNum_ + "'," + LPAD_length.ToString() + ",'0'"
            + "),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'"
            + "),LPAD(CAST(cs.SectionID"
            + " AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        } else
        {
            // Before 2122, the building part of Section_id is padded to a fixed 4 regardless of
            // LPAD_length. From 2122 on, it uses LPAD_length.
            sqlSelect +=
            ", CONCAT(LPAD('"
            + bldgNum_ + "',4,'0'"
            + "),LPAD(CAST(cs.CourseNum AS CHAR),3,'0')"
            + ",LPAD(CAST(cs.SectionID"
            + " AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        sqlSelect += ", " + teacherIDString + " AS 'Teacher_id' ";
        if (Convert.ToInt32(yearXXYY) >= 2122)
        {
            sqlSelect +=
            ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        } else
        {
            sqlSelect +=
            ", CONCAT(c.CourseName,' - #',CAST(c.CourseNum AS CHAR),' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        }
        // Course_Number is built from UserCourseID in every year, padded and cut to exactly 3
        // characters, with the building padded to 4. Term dates use IFNULL, so a missing date
        // becomes an empty string instead of NULL.
        sqlSelect +=
        ", '" + grade_s + "' AS 'Grade', c.CourseName AS 'Course_name' "
        + ", CONCAT(LPAD('" + bldgNum_ + "',4,'0'), LPAD(c.UserCourseID,3,'0'),'-" + yearXXYY
            + "') AS Course_Number"
        + ", cs.Period AS 'Period' "
        + ", st.TermCodeDescShort AS 'Term_name' "
        + ", IFNULL(DATE_FORMAT(td.StartDate, '%m/%d/%Y'),'') AS 'Term_start' "
        + ", IFNULL(DATE_FORMAT(td.EndDate, '%m/%d/%Y'),'') AS 'Term_end' "

        + "FROM " + COURSESSECTIONS1 + " cs JOIN " + COURSES1 + " c "
        + "ON c.CourseNum = cs.CourseNum JOIN " + TEACHERS1 + " t "
        + "ON t.TeacherNumber = cs.Teacher JOIN " + STATIC_TERMS1 + " st "
        + "ON st.TermCode = cs.TermCode JOIN " + TERMDATES1 + " td "
        + "ON td.TermCode = cs.TermCode JOIN " + SCHEDULEGRADES1 + " sg "
        + "ON sg.Courses=cs.CourseNum "
        + "AND sg.Sections=cs.SectionID JOIN " + STUDENTS1 + " s "
        + "ON s.StuRefNum = sg.StuRefNum "
        + "WHERE c.CourseName <> '' "
        + "AND cs.TermCode <> 0 "
        + "AND cs.Period <> 255 "
        + "AND cs.TermCode IS NOT NULL "
        + "AND cs.Period IS NOT NULL "
        + "AND t.Teacher <> '' "

        + "AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " "
        + "AND s.BuildingNumber = " + bldgNum_ + " "
        + "AND s.IsMember = 1 "
        + "AND s.Grade <> 98 "
        ;

        return sqlSelect;
    }

    /// <summary>
    /// Section query that uses no year split. The course part is always CourseNum padded to 4, and
    /// the teacher id is built inline instead of through GetTeacherIDFieldForClient.
    /// </summary>
    protected String Northeast_GooseLake_OneBuildingSectionsQuery(String yearXXYY,
    int bldgNum, int LPAD_length, int special_client_id,
    int first_bldg_client_num,
    MySqlConnection myConnection,
    int DbBuildingNumber)
    {
        String STATIC_TERMS1 = "Static_Terms";
        String COURSES1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);
        String COURSESSECTIONS1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);
        String TEACHERS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        String TERMDATES1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);
        String STUDENTS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        String SCHEDULEGRADES1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        String bldgNum_ = bldgNum.ToString();
        // The grade string is loaded through the connection using bldgNum, and it is then embedded
        // as one quoted literal in every row.
        String grade_s = LoadGrades(bldgNum, yearXXYY, myConnection, first_bldg_client_num);
        String sqlSelect = "";
        // Teacher ids take the form 'T' plus the teacher number padded to 3, so teacher 7 becomes
        // 'T007'.
        String teacherIDString = "CONCAT('T',LPAD(t.TeacherNumber,3,'0'))";

        sqlSelect += "SELECT " + bldgNum_ + " AS 'School_id' ";
        // Example: bldg 2, CourseNum 15, SectionID 1, year '2223' gives '00020015-01-2223' without
        // the inner dash, that is '0002001501-2223'.
        sqlSelect +=
        ", CONCAT(LPAD('"
        + bldgNum_ + "',4,'0')"
        + ",LPAD(CAST(cs.CourseNum AS CHAR),4,'0')"
        + ",LPAD(CAST(cs.SectionID"
        + " AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        sqlSelect += ", " + teacherIDString + " AS 'Teacher_id' ";

        // Same expression as Section_id, but without CAST. It is reused below as Course_Number, so
        // both columns carry identical values.
        String section_id = ", CONCAT(LPAD('" + bldgNum_ + "', 4, '0')"
            + ", LPAD(cs.CourseNum, 4, '0')"
            + ", LPAD(cs.SectionID, 2, '0'), '-" + yearXXYY + "')";

        sqlSelect += ", CONCAT(c.CourseName,' - #',CAST(c.CourseNum AS CHAR),' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";

        // The Grade literal is wrapped in single quotes, so the text returned by LoadGrades has to
        // fit inside a quoted SQL string.
        sqlSelect +=
         ", '" + grade_s + "' AS 'Grade', c.CourseName AS 'Course_name' "
         + section_id + " AS 'Course_Number', cs.Period AS 'Period' "
         + ", st.TermCodeDescShort AS 'Term_name' "
         + ", IFNULL(DATE_FORMAT(td.StartDate, '%m/%d/%Y'),'') AS 'Term_start' "
         + ", IFNULL(DATE_FORMAT(td.EndDate, '%m/%d/%Y'),'') AS 'Term_end' "

         + "FROM " + COURSESSECTIONS1 + " cs JOIN " + COURSES1 + " c "
         + "ON c.CourseNum = cs.CourseNum JOIN " + TEACHERS1 + " t "
         + "ON t.TeacherNumber = cs.Teacher JOIN " + STATIC_TERMS1 + " st "
         + "ON st.TermCode = cs.TermCode JOIN " + TERMDATES1 + " td "
         + "ON td.TermCode = cs.TermCode JOIN " + SCHEDULEGRADES1 + " sg "
         + "ON sg.Courses=cs.CourseNum "
         + "AND sg.Sections=cs.SectionID JOIN " + STUDENTS1 + " s "
         + "ON s.StuRefNum = sg.StuRefNum "
         + "WHERE c.CourseName <> '' "
         + "AND cs.TermCode <> 0 "
         + "AND cs.Period <> 255 "
         + "AND cs.TermCode IS NOT NULL "
         + "AND cs.Period IS NOT NULL "
         + "AND t.Teacher <> '' "

         + "AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " "
         + "AND s.BuildingNumber = " + bldgNum_ + " "
         + "AND s.IsMember = 1 "
         + "AND s.Grade <> 98 "
         ;

        return sqlSelect;        
    }

    /// <summary>
    /// Unlike the other section builders, this one starts from Students and applies no filter on
    /// student membership, grade or building. Rows are limited only by the per-building Courses and
    /// CourseSections tables and the course and section checks.
    /// </summary>
    protected string NewmanGrove_OneBuildingSectionsQuery(
         String yearXXYY, int bldgNum,
         int LPAD_length, int special_client_id,
         int first_bldg_client_num,
         MySqlConnection myConnection,
         int dbBuildingNumber)
    {
        String STATIC_TERMS1 = "Static_Terms";
        String COURSES1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
        String COURSESSECTIONS1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
        String TEACHERS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        String TERMDATES1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBuildingNumber);
        String STUDENTS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        String SCHEDULEGRADES1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        String bldgNum_ = bldgNum.ToString();
        // LoadGrades is called with dbBuildingNumber here, whereas the Northeast builder passes
        // bldgNum.
        String grade_s = LoadGrades(dbBuildingNumber, yearXXYY, myConnection, first_bldg_client_num);
        String sqlSelect = "";
        String teacherIDString = this.GetTeacherIDFieldForClient(special_client_id, bldgNum_, LPAD_length);

        // By default, School_id comes from each student's own BuildingNumber column, so one query
        // can report several schools.
        String Student_BuildingNumber = "s.BuildingNumber";
        // For client 1278, the builder reports the requested building number as a literal instead
        // of the student's building.
        if (first_bldg_client_num == 1278)
        {
            Student_BuildingNumber = "'" + bldgNum.ToString() + "'";
        }

        sqlSelect += "SELECT LPAD(" + Student_BuildingNumber
            + "," + LPAD_length.ToString() + ",'0') "
            + "AS 'School_id' ";
        // Section_id always uses the UserCourseID form, whatever the year.
        sqlSelect +=
        ", CONCAT(LPAD('"

        + bldgNum_ + "'," + LPAD_length.ToString() + ",'0'"
        + "),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'"
        + "),LPAD(CAST(cs.SectionID"
        + " AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";

        /* description of the parts
        + bldgNum_ + "'," + LPAD_length.ToString() + ",'0')"
                                                     School_id for student's school
        LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')
                                                     the course number
        LPAD(CAST(cs.SectionID AS CHAR),2,'0')        section number of the course 

        */

        sqlSelect += ", " + teacherIDString + " AS 'Teacher_id' ";
        // Name likewise always uses UserCourseID, and Course_number is the raw UserCourseID
        // without padding.
        sqlSelect += ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        // Extra course checks apply only in this builder's WHERE: CourseTermType must be non-zero
        // and GradingSchemeID must be present and non-zero.
        sqlSelect +=
         ", '" + grade_s + "' AS 'Grade', c.CourseName AS 'Course_name' "
         + ", c.UserCourseID AS 'Course_number' "
         + ", cs.Period AS 'Period' "
         + ", st.TermCodeDescShort AS 'Term_name' "
         + ", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS 'Term_start' "
         + ", DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS 'Term_end' "

         // FROM  START
         + "FROM " + STUDENTS1 + " s JOIN " + SCHEDULEGRADES1 + " sg "
         + "ON sg.sturefnum = s.sturefnum JOIN " + COURSES1 + " c "
         + "ON c.CourseNum = sg.Courses JOIN " + COURSESSECTIONS1 + " cs "
         + "ON cs.CourseNum = sg.Courses "
         + "AND cs.SectionID = sg.Sections JOIN " + TEACHERS1 + " t "
         + "ON t.TeacherNumber = cs.Teacher JOIN " + STATIC_TERMS1 + " st "
         + "ON st.TermCode = cs.TermCode JOIN " + TERMDATES1 + " td "
         + "ON td.TermCode = cs.TermCode "
         // FROM  END
         // WHERE START
         + "WHERE c.CourseName <> '' "
         + "AND c.CourseTermType <> 0 "
         + "AND cs.TermCode <> 0 "
         + "AND cs.Period <> 255 "
         + "AND cs.TermCode IS NOT NULL "
         + "AND cs.Period IS NOT NULL "
         + "AND t.Teacher <> '' "
         + "AND c.GradingSchemeID IS NOT NULL "
         + "AND c.GradingSchemeID <> 0 "
         // WHERE END   
         ;

        return sqlSelect;
    }

    /// <summary>
    /// Selects the enrollment query builder by first_bldg_client_num and passes the year, building
    /// and padding length along. Only the default path receives the connection.
    /// </summary>
    protected String OneBuildingEnrollmentQuery(String yearXXYY,
       int bldgNum, int LPAD_length, 
       int first_bldg_client_num,
       int DbBuildingNumber,
       MySqlConnection myConnection)
    {        
        // Several client numbers can share one builder. Any number not listed falls through to the
        // default builder.
        switch (first_bldg_client_num)
        {
            case 1105:
            case 1173:
            case 1339:                
                return this.Multiple_Second_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length, first_bldg_client_num,
                    DbBuildingNumber);                

            case 1868:
            case 2410:                
                return this.Multiple_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length, first_bldg_client_num,
                    DbBuildingNumber);

            case 2118:
            case 2196:
                return this.Multiple_Third_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length, first_bldg_client_num,
                    DbBuildingNumber);

            case 1928:                
                return this.AltaAurelia_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length,
                    first_bldg_client_num, DbBuildingNumber);

            case 1785:
                return this.WestSioux_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length,
                    first_bldg_client_num, DbBuildingNumber);

            case 1410:
                return this.Riverside_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length,
                    first_bldg_client_num, DbBuildingNumber);

            case 1439:
                return this.Treynor_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length,
                    first_bldg_client_num, DbBuildingNumber);

            case 1069:
                return this.ACGC_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length,
                    first_bldg_client_num, DbBuildingNumber);

            case 1036:
                return this.YME_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length,
                    first_bldg_client_num, DbBuildingNumber);

            case 1259:
                return this.Northeast_GooseLake_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length,
                    first_bldg_client_num, DbBuildingNumber);

            case 1198:
                return this.MVAO_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length,
                    first_bldg_client_num, DbBuildingNumber);

            case 1001:
                return this.Lake_City_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length,
                    first_bldg_client_num, DbBuildingNumber);

            case 1175:
                return this.Griswold_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length,
                    first_bldg_client_num, DbBuildingNumber);

            case 1266:
                return this.EdgewoodColesburg_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length,
                    first_bldg_client_num, DbBuildingNumber);            

            // The default builder is the only path that uses myConnection, which it needs to look
            // up a state id column.
            default:
                return this.Default_OneBuildingEnrollmentQuery(yearXXYY,
                    bldgNum, LPAD_length, first_bldg_client_num,
                    DbBuildingNumber,
                    myConnection);
        }
    }

    /// <summary>
    /// Returns one row per student enrollment in a section of this building. Client-specific pieces
    /// are assembled first and then concatenated into one SELECT.
    /// </summary>
    protected String Default_OneBuildingEnrollmentQuery(String yearXXYY,
                int bldgNum, int LPAD_length,
                int first_bldg_client_num,
                int dbBuildingNumber,
                MySqlConnection myConnection)
    {
        String STATIC_TERMS1 = "Static_Terms";
        String STUDENTS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        String TEACHERS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        String SCHEDULEGRADES1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        String COURSES1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
        String COURSESSECTIONS1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
        String TERMDATES1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBuildingNumber);
        String STUDENTCONTACTREFOTHER1 = "StuContactRefOther";

        String bldgNum_ = bldgNum.ToString();
        String sqlSelect = "";
        // The state id column is looked up on every call, though only clients 7252 and 7264 use it
        // below.
        String webIDStateColumn = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);
            
        // Student_id is the internal StuRefNum unless replaced below by the state id column
        // expression.
        String student_id_string = "s.StuRefNum";

        if(first_bldg_client_num == 7252 || first_bldg_client_num == 7264)
        {
            student_id_string = webIDStateColumn;
        }
        

        // For client 2639, School_id comes from each student's BuildingNumber; all other clients
        // get the requested building as a literal.
        if (first_bldg_client_num == 2639)
        {
            sqlSelect +=
              "SELECT LPAD(s.BuildingNumber," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        } else
        {
            sqlSelect +=
              "SELECT LPAD('" + bldgNum_ + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";

        }

        // For these clients, Section_id uses the database building number instead of bldgNum. The
        // swap happens after School_id is built, so School_id still shows bldgNum.
        if (
            first_bldg_client_num == 2106
            || first_bldg_client_num == 2676
            || first_bldg_client_num == 2293
            || first_bldg_client_num == 1044
            || first_bldg_client_num == 2863
            || first_bldg_client_num == 2331
            || first_bldg_client_num == 2588
            || first_bldg_client_num == 2056
            || first_bldg_client_num == 1029
            || first_bldg_client_num == 1482
            || first_bldg_client_num == 1460
            || first_bldg_client_num == 2122
            || first_bldg_client_num == 2645
            || first_bldg_client_num == 2014
            || first_bldg_client_num == 1176
            || first_bldg_client_num == 1316
        )
        {
            // Example: client 2106, bldgNum 3, dbBuildingNumber 10, LPAD_length 4 gives School_id
            // '0003' while Section_id starts with '0010'.
            bldgNum_ = dbBuildingNumber.ToString();
        }

        // This is the same year split as the section builders, so enrollment Section_id values
        // match section Section_id values for the same inputs.
        if (Convert.ToInt32(yearXXYY) >= 2122)
        {
            sqlSelect +=
            ", CONCAT(LPAD('"
            + bldgNum_ + "'," + LPAD_length.ToString() + ",'0'"
            + "),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'"
            + "),LPAD(CAST(cs.SectionID"
            + " AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        } else
        {
            sqlSelect +=
            ", CONCAT(LPAD('"
            + bldgNum_ + "'," + LPAD_length.ToString() + ",'0'"
            + "),LPAD(CAST(cs.CourseNum AS CHAR),3,'0')"
            + ",LPAD(CAST(cs.SectionID"
            + " AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        // The term filter is appended verbatim after the fixed WHERE conditions, so it must be
        // empty or a clause that continues the WHERE, such as one starting with AND.
        String termFilter = this.GetTermFilter(first_bldg_client_num,
            COURSESSECTIONS1, TERMDATES1);
        // When empty, no course restriction is added. Filled values start with AND and end with a
        // space, so they can be appended directly.
        String specialFilter = "";
        // Client 1723 keeps only enrollments whose UserCourseID is in this fixed list.
        if (first_bldg_client_num == 1723)
        {
            specialFilter = "AND c.UserCourseID IN (12,14,32,52,53,54,55,72,92,112,120,132,152,172,180,192,212,232,240,252,272,292,300,312,332,352,360,372,392,400,432) ";
        } else if (first_bldg_client_num == 1079)
        {
            // For client 1079, the allowed course list depends on the database building: one list
            // for building 10 and another for every other building.
            if (dbBuildingNumber == 10)
            {
                specialFilter = "AND c.UserCourseID IN (15,27,62,63,75,96,108,111,127,142,156,171,186,216,246,259,276,291,306,319,335,350,351,352,365,376,378,381,396,411,426,440) ";
            } else
            {
                specialFilter = "AND c.UserCourseID IN (14,26,38,50,62,71,72,73,74,75,76,77,78,86,87,88,89,90,91,92,93,108,117,118,119,120,121,122,123,124,147,148,149,150,151,152,155,162,163,164,165,166,167,170,177,178,179,180,181,182,185,192,193,194,195,196,197,200,207,209,210,211,212,214,222,224,225,226,227,229,237,239,240,241,242,244,251,252,253,254,255,257,267,269,270,271,272,274,282,284,285,286,287,289,297,299,300,301,302,304,311,312,313,314,315,317,326,327,329,330,331,332,341,342,344,345,346,347,352,356,357,359,360,361,362,372,373,375,376,377,378,386,387,389,390,391,392,394,401,402,404,405,406,407,409,416,417,419,420,421,422,424,431,432,433,434,435,436,438) ";


            }
        } else if (first_bldg_client_num == 1621)
        {
            // For client 1621, only building 2 is limited to a course list. Its other buildings
            // get no course restriction.
            if (bldgNum == 2)
            {
                specialFilter = "AND c.UserCourseID IN (7,17,27,37,47,67,78,89,100,111,131,147,165,180,193,231,242,253,264,280,295,310,324,336) ";

            }


        }



        // By default, students are matched by database building number.
        String dbBuildingNumber_forStudents_query =
            "AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + " ";

        // For these single-building clients, students are matched by BuildingNumber instead. None
        // of these numbers is in the earlier swap list, so bldgNum_ still holds bldgNum here.
        switch (first_bldg_client_num)
        {
            case 1723:
            case 1732:
            case 7218:
            case 2647:
            case 2693:
            case 1511:
            case 7189:
                // these are single building districts
                // AND s. BuildingNumber
                dbBuildingNumber_forStudents_query =
                    "AND s.BuildingNumber = " + bldgNum_ + " ";
                break;

            default:
                // do nothing
                break;
        }

        // Optional per-client student filter, inserted right after the grade check. It stays empty
        // for all other clients.
        String isKindergartenWhere = "";
        // Client 1034 drops kindergarten students (grade 0) in KindergartenGroup 0, 3, 4 or 5 and
        // keeps every other grade.
        if (first_bldg_client_num == 1034)
        {
            isKindergartenWhere = 
                "AND ((s.grade = 0 and " 
                + "s.KindergartenGroup NOT IN (0,3,4,5)) OR (s.grade <> 0)) ";
        } else if (first_bldg_client_num == 1079)
        {
            // Client 1079 excludes KindergartenGroup 5 and homerooms 256 and 262 in every grade,
            // not only kindergarten.
            isKindergartenWhere =
                "AND s.KindergartenGroup <> 5 "
                   + "AND s.Homeroom NOT IN (256,262) ";
        } else if(first_bldg_client_num == 2141)
        {
            // Client 2141 keeps only grades 0 through 3.
            isKindergartenWhere = "AND s.Grade IN (0,1,2,3) ";
        }else if(first_bldg_client_num == 1621)
        {
            // Client 1621 keeps all non-zero grades, kindergarten in group 0, and group 5 only in
            // homerooms 274 to 279 inclusive.
            isKindergartenWhere =
                "AND ((s.Grade<>0) OR "
                +   "(s.Grade=0 AND s.KindergartenGroup=0) "
                +   "OR (s.Grade=0 AND s.KindergartenGroup=5 "
                +       "AND s.Homeroom BETWEEN 274 AND 279)) ";



        }

        // The inner join to StuContactRefOther drops students with no row there. A student with
        // several rows there produces one duplicate enrollment row for each.
        sqlSelect += ", "

            + student_id_string
            + " AS 'Student_id' "

            // FROM  START
            + "FROM " + STUDENTS1 + " s JOIN " + SCHEDULEGRADES1 + " sg "
            + "ON sg.sturefnum = s.sturefnum JOIN " + COURSES1 + " c "
            + "ON c.CourseNum = sg.Courses JOIN " + COURSESSECTIONS1 + " cs "
            + "ON cs.CourseNum = sg.Courses "
            + "AND cs.SectionID = sg.Sections JOIN " + TEACHERS1 + " t "
            + "ON t.TeacherNumber = cs.Teacher JOIN " + STATIC_TERMS1 + " st "
            + "ON st.TermCode = cs.TermCode JOIN " + TERMDATES1 + " td "
            + "ON td.TermCode = cs.TermCode "
            + "JOIN " + STUDENTCONTACTREFOTHER1 + " scro "
            + "ON scro.StuRefNum = s.StuRefNum "
            // FROM  END
            // WHERE START
            + "WHERE s.Grade <> 98 "
            + isKindergartenWhere
            + "AND s.IsMember = 1 "

            + dbBuildingNumber_forStudents_query

            + "AND sg.Sections > 0 "
            + "AND c.CourseName <> '' "
            + "AND c.CourseTermType <> 0 "
            + "AND cs.TermCode <> 0 "
            + "AND cs.Period <> 255 "
            + "AND cs.TermCode IS NOT NULL "
            + "AND cs.Period IS NOT NULL "
            + "AND t.Teacher <> '' "
            + "AND c.GradingSchemeID IS NOT NULL "
            + "AND c.GradingSchemeID <> 0 "
            // WHERE END   
            + termFilter
            + specialFilter
            ;

        // The returned string has no trailing semicolon or ORDER BY, so callers can run it as is
        // or wrap it.
        return sqlSelect;
    }





    /// <summary>
    /// Builds a simpler enrollment query with no term or term-date joins and no client-specific
    /// filters. Term checks reduce to the TermCode conditions on the section itself.
    /// </summary>
    protected String Griswold_OneBuildingEnrollmentQuery(String yearXXYY,
        int bldgNum, int LPAD_length,
        int first_bldg_client_num,
        int dbBuildingNumber)
    {
        String STUDENTS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        String SCHEDULEGRADES1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        String COURSES1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
        String COURSESSECTIONS1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
        String TEACHERS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        
        String bldgNum_ = bldgNum.ToString();
        String sqlSelect = "";
        // School_id is padded with LPAD_length, and the Section_id building part uses the same
        // padding, so both start with the same digits.
        sqlSelect +=
                "SELECT LPAD('" + bldgNum_ + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        


        if (Convert.ToInt32(yearXXYY) >= 2122)
        {
            sqlSelect +=
            ", CONCAT(LPAD('"
            + bldgNum_ + "'," + LPAD_length.ToString() + ",'0'"
            + "),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'"
            + "),LPAD(CAST(cs.SectionID"
            + " AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        } else
        {
            sqlSelect +=
            ", CONCAT(LPAD('"
            + bldgNum_ + "'," + LPAD_length.ToString() + ",'0'"
            + "),LPAD(CAST(cs.CourseNum AS CHAR),3,'0')"
            + ",LPAD(CAST(cs.SectionID"
            + " AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }

        // Students are matched only by DbBuildingNumber, and Student_id is always StuRefNum.
        sqlSelect += ", s.StuRefNum AS 'Student_id' "
            // FROM  START
            + "FROM " + STUDENTS1 + " s JOIN " + SCHEDULEGRADES1 + " sg "
            + "ON sg.sturefnum = s.sturefnum JOIN " + COURSES1 + " c "
            + "ON c.CourseNum = sg.Courses JOIN " + COURSESSECTIONS1 + " cs "
            + "ON cs.CourseNum = sg.Courses "
            + "AND cs.SectionID = sg.Sections JOIN " + TEACHERS1 + " t "
            + "ON t.TeacherNumber = cs.Teacher "
            // FROM  END
            // WHERE START
            + "WHERE s.Grade <> 98 "
            + "AND s.IsMember = 1 "
            + "AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + " "
            + "AND sg.Sections > 0 "
            + "AND c.CourseName <> '' "
            + "AND c.CourseTermType <> 0 "
            + "AND cs.TermCode <> 0 "
            + "AND cs.Period <> 255 "
            + "AND cs.TermCode IS NOT NULL "
            + "AND cs.Period IS NOT NULL "
            + "AND t.Teacher <> '' "
            + "AND c.GradingSchemeID IS NOT NULL "
            + "AND c.GradingSchemeID <> 0 "
            // WHERE END
            ;
        return sqlSelect;
    }


    /// <summary>
    /// An enrollment builder that rewrites dbBuildingNumber twice, at different points, so the
    /// table names, Section_id and student filter can refer to different buildings.
    /// </summary>
    protected String ACGC_OneBuildingEnrollmentQuery(String yearXXYY,
      int bldgNum, int LPAD_length,
      int first_bldg_client_num,
      int dbBuildingNumber)
    {
        

        // This remap runs before the table names are resolved. Example: bldgNum 150 reads the
        // building-100 tables, and its Section_id starts with '0100' when LPAD_length is 4.
        if(bldgNum == 150)
        {
            // for some reason, admin and adis are combined for some reason
            // The value 100 is used for ADMIN
            dbBuildingNumber = 100;
        }

        String STUDENTS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        String SCHEDULEGRADES1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        String COURSES1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
        String COURSESSECTIONS1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
        String TEACHERS1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

        String bldgNum_ = bldgNum.ToString();
        String sqlSelect = "";
        sqlSelect +=
                "SELECT LPAD('" + bldgNum_ + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";


       
                // Section_id uses the possibly remapped dbBuildingNumber rather than bldgNum, and
                // it always uses the UserCourseID form, whatever the year.
                sqlSelect +=
                ", CONCAT(LPAD('"
                + dbBuildingNumber.ToString() + "'," + LPAD_length.ToString() + ",'0'"
                + "),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'"
                + "),LPAD(CAST(cs.SectionID"
                + " AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
            

        // This remap runs after the table names and Section_id are built, so for building 5 the
        // tables and Section_id still use 5 while the student filter below uses 100.
        if(dbBuildingNumber == 5)
        {
            // for some reason, admin and adis are combined for some reason
            // The value 100 is used for ADMIN when the true value would be 5
            dbBuildingNumber = 100;
        }

        // Students are matched on the final value of dbBuildingNumber after both remaps.
        sqlSelect += ", s.StuRefNum AS 'Student_id' "
            // FROM  START
            + "FROM " + STUDENTS1 + " s JOIN " + SCHEDULEGRADES1 + " sg "
            + "ON sg.sturefnum = s.sturefnum JOIN " + COURSES1 + " c "
            + "ON c.CourseNum = sg.Courses JOIN " + COURSESSECTIONS1 + " cs "
            + "ON cs.CourseNum = sg.Courses "
            + "AND cs.SectionID = sg.Sections JOIN " + TEACHERS1 + " t "
            + "ON t.TeacherNumber = cs.Teacher "
            // FROM  END
            // WHERE START
            + "WHERE s.Grade <> 98 "
            + "AND s.IsMember = 1 "
            + "AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + " "
            + "AND sg.Sections > 0 "
            + "AND c.CourseName <> '' "
            + "AND c.CourseTermType <> 0 "
            + "AND cs.TermCode <> 0 "
            + "AND cs.Period <> 255 "
            + "AND cs.TermCode IS NOT NULL "
            + "AND cs.Period IS NOT NULL "
            + "AND t.Teacher <> '' "
            + "AND c.GradingSchemeID IS NOT NULL "
            + "AND c.GradingSchemeID <> 0 "
            // WHERE END
            ;
            
            
        return sqlSelect;
    }

}
