/*
 * Builds, as strings, MySQL SELECT statements that list the course sections of one school building
 * for one school year, with one method per client layout. Each method resolves year- and
 * building-specific table names through SqlTableDefinitions_Thread_Safe, gets one grade string
 * from LoadGrades and a teacher-id SQL expression from GetTeacherIDFieldForClient, then
 * concatenates the column list, the joins and the WHERE filters. The query is only built here and
 * never run; the passed connection is used only by LoadGrades. Columns come out as School_id,
 * Section_id, Teacher_id, Name, Grade, Course_name, in some variants a course number, then Period,
 * Term_name, Term_start and Term_end. The variants differ in how a building maps to a database
 * building, how ids are padded, whether student enrollment is joined, and whether DISTINCT is
 * used.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.IO; // Byte path/File
using System.Net; // FTPS Path/file
using Ionic.Zip;  // DotNetZip
using Ionic.Zlib;  // DotNetZip
using System.Text; // Encoding_
using MySql.Data.MySqlClient;
using System.Data.Common;
using System.Net.Mail;

using System.Net.Http;


using System.Security.Cryptography;

using HtmlAgilityPack;

using System.Net.Http.Headers;
public partial class clever_output 
{
    #region User editable area


    /// <summary>
    /// Reads only the course, section, teacher and term tables, so a section is listed whether or
    /// not any student is enrolled in it.
    /// </summary>
    protected string Riverside_OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, int first_bldg_client_num, MySqlConnection myConnection, int dbBuildingNumber)
    {
        // Three building numbers read their data from a different database building, and any other
        // bldgNum keeps the dbBuildingNumber the caller passed. For example, bldgNum 418 reads the
        // tables of database building 209, while School_id still shows 418.
        if ( bldgNum == 109 ) dbBuildingNumber = 172;
        else if ( bldgNum == 418 ) dbBuildingNumber = 209;
        else if ( bldgNum == 427 ) dbBuildingNumber = 418;

        // Static_Terms has no year or building part, so every year and building shares the same
        // term codes.
        string TableName_StaticTerms = "Static_Terms";

        string TableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Courses";

        string TableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_CourseSections";

        // The teacher table is keyed by year only, so teachers of all buildings share it and the
        // join matches on TeacherNumber alone.
        string TableName_Sysinfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);// "TWENTYEIGHTEENNINETEEN_Sysinfo_Teachers";

        string TableName_Sysinfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Sysinfo_TermDates";

        string rvsdBldgNumInt = bldgNum.ToString();

        // LoadGrades is keyed by the mapped database building, not bldgNum. Its string is embedded
        // below as a quoted literal, so every row of the result carries the same Grade value.
        string Grade = LoadGrades(dbBuildingNumber, yearXXYY, myConnection, first_bldg_client_num); // "11";

        string Query_bldg = "";
        // The returned text goes unquoted into the SELECT list, so it must be a valid SQL
        // expression for this query.
        string teacher_id = GetTeacherIDFieldForClient(special_client_id, dbBuildingNumber.ToString(), LPAD_length);

        // MySQL LPAD pads on the left to the given width and cuts longer strings down to it. With
        // bldgNum 42 and LPAD_length 4, School_id is '0042'.
        Query_bldg += "SELECT LPAD('" + rvsdBldgNumInt + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";

        // Convert.ToInt32 throws FormatException for a non-numeric yearXXYY. Year codes of 2122
        // and above switch the ids and names from CourseNum to UserCourseID.
        if(Convert.ToInt32(yearXXYY) >= 2122)
        {
            // From 2122 on, the building part uses the mapped database building, not bldgNum.
            // GREATEST(LENGTH(...),3) keeps a long UserCourseID whole, because LPAD would
            // otherwise cut it to three characters: 'A1234' stays 'A1234' and '7' becomes '007'.
            Query_bldg += ", CONCAT(LPAD('" + dbBuildingNumber.ToString() + "'," + LPAD_length.ToString() + ",'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            // Example with bldgNum 42, LPAD_length 4, CourseNum 7, SectionID 3 and yearXXYY
            // "1920": '0042' + '007' + '03' + '-1920' gives '004200703-1920'.
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "'," + LPAD_length.ToString() + ",'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        Query_bldg += ", " + teacher_id + " AS 'Teacher_id' ";

        if(Convert.ToInt32(yearXXYY) >= 2122)
        {
            // Example with CourseName 'Biology', UserCourseID 'B12', Period 2 and short term 'S1':
            // the Name is 'Biology - #B12 - P2 - S1'. MySQL CONCAT returns NULL if any part is
            // NULL.
            Query_bldg += ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        }
        else
        {
             Query_bldg += ", CONCAT(c.CourseName,' - #',CAST(c.CourseNum AS CHAR),' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        }
        // Grade is written between quotes, so it reaches the result as a string constant rather
        // than a column value.
        Query_bldg += ", '" + Grade + "' AS 'Grade', c.CourseName AS 'Course_name' ";

        if(Convert.ToInt32(yearXXYY) >= 2122)
        {
            // In this variant, Course_number is the raw course field with no building or year
            // added.
            Query_bldg += ", c.UserCourseID AS 'Course_number' ";
        }
        else
        {
            Query_bldg += ", c.CourseNum AS 'Course_number' ";
        }
        // Dates are formatted as mm/dd/yyyy text, and a NULL date stays NULL here. Inner joins
        // drop any section whose course, teacher, term or term-dates row is missing. This variant
        // alone also requires a nonzero CourseTermType and a nonzero grading scheme.
        Query_bldg += ", cs.Period AS 'Period' " +
        ", st.TermCodeDescShort AS 'Term_name' " +
        ", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS 'Term_start' " +
        ", DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS 'Term_end' " +
        "FROM " + TableName_CourseSections + " cs " +
        "JOIN " + TableName_Courses + " c ON c.CourseNum = cs.CourseNum " +
        "JOIN " + TableName_Sysinfo_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
        "JOIN " + TableName_StaticTerms + " st ON st.TermCode = cs.TermCode " +
        "JOIN " + TableName_Sysinfo_TermDates + " td ON td.TermCode = cs.TermCode " +
        "WHERE " +
        "c.CourseName <> '' " +
        "AND c.CourseTermType <> 0 " +
        "AND cs.TermCode <> 0 " +
        "AND cs.Period <> 255 " + // skip period 255
		"AND cs.TermCode IS NOT NULL " +
		"AND cs.Period IS NOT NULL " +
		"AND t.Teacher <> '' " +
        "AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID <> 0 ";

        return(Query_bldg);
    }

    /// <summary>
    /// Lists only sections that have at least one enrolled student who passes the student filters.
    /// The database building is chosen from bldgNum alone.
    /// </summary>
    protected string QuareLor_OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, int first_bldg_client_num, MySqlConnection myConnection, int dbBuildingNumber)
    {
        // The passed dbBuildingNumber is always overwritten: 172 and 409 map to themselves, 209
        // maps to 109, and every other bldgNum falls back to 109.
        if ( bldgNum == 172 ) dbBuildingNumber = 172;
        else if ( bldgNum == 209 ) dbBuildingNumber = 109;
        else if ( bldgNum == 409 ) dbBuildingNumber = 409;
        else dbBuildingNumber = 109;
        

        string TableName_StaticTerms = "Static_Terms";

        string TableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Courses";

        string TableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_CourseSections";

        string TableName_Sysinfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);// "TWENTYEIGHTEENNINETEEN_Sysinfo_Teachers";

        string TableName_Sysinfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Sysinfo_TermDates";

        // Students and ScheduleGrades are per-year tables shared across buildings, which is why
        // the WHERE clause narrows them by building.
        string TableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string TableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);

        string rvsdBldgNumInt = bldgNum.ToString();

        // Grade and the teacher id are looked up by the mapped building, so for bldgNum 209 both
        // come from building 109.
        string Grade = LoadGrades(dbBuildingNumber, yearXXYY, myConnection, first_bldg_client_num); // "11";

        string Query_bldg = "";
        string teacher_id = GetTeacherIDFieldForClient(special_client_id, dbBuildingNumber.ToString(), LPAD_length);

        Query_bldg += "SELECT LPAD('" + rvsdBldgNumInt + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";

        rvsdBldgNumInt = bldgNum.ToString();

        if(Convert.ToInt32(yearXXYY) >= 2122)
        {
             // The building part is padded to a fixed four characters, whatever LPAD_length is,
             // and uses bldgNum rather than the mapped building.
             Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        // Teacher_id is the helper's expression, built for the mapped database building.
        Query_bldg += ", " + teacher_id + " AS 'Teacher_id' ";

        if(Convert.ToInt32(yearXXYY) >= 2122)
        {
            Query_bldg += ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        }
        else
        {
            Query_bldg += ", CONCAT(c.CourseName,' - #',CAST(c.CourseNum AS CHAR),' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        }

        Query_bldg += ", '" + Grade + "' AS 'Grade', c.CourseName AS 'Course_name' ";

        if(Convert.ToInt32(yearXXYY) >= 2122)
        {
            // From 2122 on, Course_number is the building padded to four, then UserCourseID padded
            // to three, then the year. bldgNum 172, UserCourseID '45' and yearXXYY "2223" give
            // '0172045-2223'.
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'),LPAD(c.UserCourseID,3,'0'),'-" + yearXXYY + "') AS 'Course_number' ";
        }
        else
        {
            Query_bldg += ", c.CourseNum AS 'Course_number' ";
        }

        // IFNULL turns a missing start or end date into an empty string. The joins to
        // ScheduleGrades on course and section, and then to Students, repeat a section once per
        // matching enrollment row and drop sections with no match. A student must be a member,
        // must not have grade 98, and must belong to both the mapped database building and
        // bldgNum.
        Query_bldg += ", cs.Period AS 'Period' " +
        ", st.TermCodeDescShort AS 'Term_name' " +
        ", IFNULL(DATE_FORMAT(td.StartDate, '%m/%d/%Y'),'') AS 'Term_start' " +
        ", IFNULL(DATE_FORMAT(td.EndDate, '%m/%d/%Y'),'') AS 'Term_end' " +
        "FROM " + TableName_CourseSections + " cs " +
        "JOIN " + TableName_Courses + " c ON c.CourseNum = cs.CourseNum " +
        "JOIN " + TableName_Sysinfo_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
        "JOIN " + TableName_StaticTerms + " st ON st.TermCode = cs.TermCode " +
        "JOIN " + TableName_Sysinfo_TermDates + " td ON td.TermCode = cs.TermCode " +

        "JOIN " + TableName_ScheduleGrades + " sg ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " + 
        "JOIN " + TableName_Students + " s ON s.StuRefNum = sg.StuRefNum " +

        "WHERE " +
        "c.CourseName <> '' " +
         "AND cs.TermCode <> 0 " +
        "AND cs.Period <> 255 " + // skip period 255
		"AND cs.TermCode IS NOT NULL " +
		"AND cs.Period IS NOT NULL " +
		"AND t.Teacher <> '' " +
        "AND s.Grade != 98 AND s.IsMember = 1 " +
        "AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNum.ToString() + " ";


        return Query_bldg;
    }

    /// <summary>
    /// Uses the caller's DbBuildingNumber for the tables and the student filter. School_id, ids,
    /// Grade and the teacher id all use bldgNum.
    /// </summary>
    protected string LanmeTia_OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, int first_bldg_client_num, MySqlConnection myConnection, int DbBuildingNumber)
    {
        string TableName_StaticTerms = "Static_Terms";

        string TableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Courses";

        string TableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_CourseSections";

        string TableName_Sysinfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);// "TWENTYEIGHTEENNINETEEN_Sysinfo_Teachers";

        string TableName_Sysinfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Sysinfo_TermDates";

        string TableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string TableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);

        string rvsdBldgNumInt = bldgNum.ToString();

        // Unlike the first two variants, Grade and the teacher id are keyed by bldgNum, not by the
        // database building.
        string Grade = LoadGrades(bldgNum, yearXXYY, myConnection, first_bldg_client_num); // "11";

        string teacher_id = GetTeacherIDFieldForClient(special_client_id, rvsdBldgNumInt, LPAD_length);
        string Query_bldg = "";
        Query_bldg += "SELECT LPAD('" + rvsdBldgNumInt + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        if(Convert.ToInt32(yearXXYY) >= 2122)
        {
            // From 2122 on, this layout pads c.CourseNum rather than UserCourseID and adds no
            // '-year' suffix. bldgNum 42, CourseNum 7 and SectionID 3 give '004200703'.
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'),LPAD(c.CourseNum, GREATEST(LENGTH(c.CourseNum), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS 'Section_id' ";
        }
        else
        {
            // Before 2122 the id gets the usual '-year' suffix, so the two layouts differ in
            // length for the same section.
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }

        Query_bldg += ", " + teacher_id + " AS 'Teacher_id' ";
    
        // Name always uses UserCourseID here, for every year.
        Query_bldg += ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
 
        // This variant has no course number column; Course_name follows Grade directly.
        Query_bldg += ", '" + Grade + "' AS 'Grade'";

        Query_bldg += ", c.CourseName AS 'Course_name' ";

        // The student join repeats a section once per matching enrollment row. A student must
        // match both DbBuildingNumber and bldgNum, be a member, and not have grade 98.
        Query_bldg += ", cs.Period AS 'Period' " +
        ", st.TermCodeDescShort AS 'Term_name' " +
        ", IFNULL(DATE_FORMAT(td.StartDate, '%m/%d/%Y'),'') AS 'Term_start' " +
        ", IFNULL(DATE_FORMAT(td.EndDate, '%m/%d/%Y'),'') AS 'Term_end' " +
        "FROM " + TableName_CourseSections + " cs " +
        "JOIN " + TableName_Courses + " c ON c.CourseNum = cs.CourseNum " +
        "JOIN " + TableName_Sysinfo_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
        "JOIN " + TableName_StaticTerms + " st ON st.TermCode = cs.TermCode " +
        "JOIN " + TableName_Sysinfo_TermDates + " td ON td.TermCode = cs.TermCode " + 

        "JOIN " + TableName_ScheduleGrades + " sg ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID " +
        "JOIN " + TableName_Students + " s ON s.StuRefNum = sg.StuRefNum " +


        "WHERE " +
        "c.CourseName <> '' " +
        "AND cs.TermCode <> 0 " +
        "AND cs.Period <> 255 " + // skip period 255
		"AND cs.TermCode IS NOT NULL " +
		"AND cs.Period IS NOT NULL " +
		"AND t.Teacher <> '' " +
        "AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNum.ToString() + " " +
        "AND s.IsMember = 1 AND s.Grade <> 98 ";


        return Query_bldg;
    }

    /// <summary>
    /// This is the same as the LanmeTia variant, except that from 2122 on Section_id is built from
    /// UserCourseID.
    /// </summary>
    protected string Multiple_OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, int first_bldg_client_num, MySqlConnection myConnection, int DbBuildingNumber)
    {
        // Tables and the student filter use the caller's DbBuildingNumber. School_id, ids, Grade
        // and the teacher id use bldgNum.
        string TableName_StaticTerms = "Static_Terms";

        string TableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Courses";

        string TableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_CourseSections";

        string TableName_Sysinfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);// "TWENTYEIGHTEENNINETEEN_Sysinfo_Teachers";

        string TableName_Sysinfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Sysinfo_TermDates";

        string TableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string TableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);// "TWENTYEIGHTEENNINETEEN_ScheduleGrades";

        string rvsdBldgNumInt = bldgNum.ToString();

        string Grade = LoadGrades(bldgNum, yearXXYY, myConnection, first_bldg_client_num); // "11";

        string teacher_id = GetTeacherIDFieldForClient(special_client_id, rvsdBldgNumInt, LPAD_length);
        string Query_bldg = "";

        Query_bldg += "SELECT LPAD('" + rvsdBldgNumInt + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";

        if (Convert.ToInt32(yearXXYY) >= 2122)
        {
            // Example with bldgNum 42, UserCourseID 'B12' and SectionID 3: the id is '0042B1203',
            // with no year suffix.
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS 'Section_id' ";
        }
        else
        {
            // Before 2122 the CourseNum form with the '-year' suffix is kept.
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }

        Query_bldg += ", " + teacher_id + " AS 'Teacher_id' ";

        // Name uses UserCourseID for every year, even when Section_id uses CourseNum.
        Query_bldg += ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";

        // As in the LanmeTia variant, no course number column follows.
        Query_bldg += ", '" + Grade + "' AS 'Grade'";

        Query_bldg += ", c.CourseName AS 'Course_name' ";

        // Rows repeat once per matching ScheduleGrades entry because there is no DISTINCT.
        // Students are filtered by both building numbers, membership and grade.
        Query_bldg += ", cs.Period AS 'Period' " +
        ", st.TermCodeDescShort AS 'Term_name' " +
        ", IFNULL(DATE_FORMAT(td.StartDate, '%m/%d/%Y'),'') AS 'Term_start' " +
        ", IFNULL(DATE_FORMAT(td.EndDate, '%m/%d/%Y'),'') AS 'Term_end' " +
        "FROM " + TableName_CourseSections + " cs " +
        "JOIN " + TableName_Courses + " c ON c.CourseNum = cs.CourseNum " +
        "JOIN " + TableName_Sysinfo_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
        "JOIN " + TableName_StaticTerms + " st ON st.TermCode = cs.TermCode " +
        "JOIN " + TableName_Sysinfo_TermDates + " td ON td.TermCode = cs.TermCode " +

        "JOIN " + TableName_ScheduleGrades + " sg ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID " +
        "JOIN " + TableName_Students + " s ON s.StuRefNum = sg.StuRefNum " +
        "WHERE " +
        "c.CourseName <> '' " +
        "AND cs.TermCode <> 0 " +
        "AND cs.Period <> 255 " + // skip period 255
		"AND cs.TermCode IS NOT NULL " +
		"AND cs.Period IS NOT NULL " +
		"AND t.Teacher <> '' " +
        "AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNum.ToString() + " " +
        "AND s.IsMember = 1 AND s.Grade <> 98 ";


        return Query_bldg;
    }

    /// <summary>
    /// The teacher id and the presence of a Course_Number column depend on first_bldg_client_num.
    /// DISTINCT removes the repeated rows that the enrollment join produces.
    /// </summary>
    protected string Multiple_Second_OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, int first_bldg_client_num, MySqlConnection myConnection, int DbBuildingNumber)
    {
        string TableName_StaticTerms = "Static_Terms";

        string TableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Courses";

        string TableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_CourseSections";

        string TableName_Sysinfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);// "TWENTYEIGHTEENNINETEEN_Sysinfo_Teachers";

        string TableName_Sysinfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Sysinfo_TermDates";

        string TableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string TableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);// "TWENTYEIGHTEENNINETEEN_ScheduleGrades";

        string rvsdBldgNumInt = bldgNum.ToString();

        string Grade = LoadGrades(bldgNum, yearXXYY, myConnection, first_bldg_client_num); // "11";

        string teacher_id = "";

        // For client 1339 the teacher id is the unpadded building number followed by the teacher
        // number padded to three: building 42 and teacher 7 give '42007'. Other clients use the
        // shared helper.
        if (first_bldg_client_num == 1339)
        {
            teacher_id = "CONCAT(" + rvsdBldgNumInt + ",LPAD(CAST(t.TeacherNumber AS CHAR),3,'0'))";
        }
        else
        {
            teacher_id = GetTeacherIDFieldForClient(special_client_id, rvsdBldgNumInt, LPAD_length);
        }

        string Query_bldg = "";
        // DISTINCT collapses rows that differ only by student, giving one row per distinct set of
        // output values.
        Query_bldg += "SELECT DISTINCT LPAD('" + rvsdBldgNumInt + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";

        // LPAD_length changes only after School_id has been appended, so for client 1173 it
        // affects only the Course_Number padding below, which becomes four.
        if (first_bldg_client_num == 1173)
        {
            LPAD_length = 4;
        }

        if (Convert.ToInt32(yearXXYY) >= 2122)
        {
            // Unlike the LanmeTia and Multiple variants, the Section_id for 2122 and later keeps
            // the '-year' suffix here.
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'),'-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        Query_bldg += ", " + teacher_id + " AS 'Teacher_id' ";

        if (Convert.ToInt32(yearXXYY) >= 2122)
        {
            Query_bldg += ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        }
        else
        {
            Query_bldg += ", CONCAT(c.CourseName,' - #',CAST(c.CourseNum AS CHAR),' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        }
        // Grade is again a constant string, shared by every row.
        Query_bldg += ", '" + Grade + "' AS 'Grade', c.CourseName AS 'Course_name' ";
        
        // Only these four client numbers get a Course_Number column; for any other, the list goes
        // straight from Course_name to Period. Clients 1266 and 1339 pad the building to
        // LPAD_length, 1173 pads it to four because of the change above, and 1001 always pads it
        // to four.
        if (first_bldg_client_num == 1266 ||  first_bldg_client_num == 1339 || first_bldg_client_num == 1173)
        {
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "'," + LPAD_length.ToString() + ",'0'), LPAD(c.UserCourseID,3,'0'),'-" + yearXXYY + "') AS Course_Number";
        }
        else if (first_bldg_client_num == 1001)
        {
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'), LPAD(c.UserCourseID,3,'0'),'-" + yearXXYY + "') AS Course_Number";
        }

        // Dates are not wrapped in IFNULL here, so a NULL date stays NULL. Students must match
        // both building numbers, be members and not have grade 98.
        Query_bldg += ", cs.Period AS 'Period' " +
        ", st.TermCodeDescShort AS 'Term_name' " +
        ", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS 'Term_start' " +
        ", DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS 'Term_end' " +
        "FROM " + TableName_CourseSections + " cs " +
        "JOIN " + TableName_Courses + " c ON c.CourseNum = cs.CourseNum " +
        "JOIN " + TableName_Sysinfo_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
        "JOIN " + TableName_StaticTerms + " st ON st.TermCode = cs.TermCode " +
        "JOIN " + TableName_Sysinfo_TermDates + " td ON td.TermCode = cs.TermCode " +

        "JOIN " + TableName_ScheduleGrades + " sg ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID " +
        "JOIN " + TableName_Students + " s ON s.StuRefNum = sg.StuRefNum " +


        "WHERE " +
        "c.CourseName <> '' " +
        "AND cs.TermCode <> 0 " +
        "AND cs.Period <> 255 " + // skip period 255
		"AND cs.TermCode IS NOT NULL " +
		"AND cs.Period IS NOT NULL " +
		"AND t.Teacher <> '' " +
        "AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNum.ToString() + " " +
        "AND s.IsMember = 1 AND s.Grade <> 98 ";


        return Query_bldg;
    }

    /// <summary>
    /// DISTINCT section query that always has a Course_Number column. Students are filtered only by
    /// database building, not by bldgNum.
    /// </summary>
    protected string LantaRia_OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, int first_bldg_client_num, MySqlConnection myConnection, int DbBuildingNumber)
    {
        string TableName_StaticTerms = "Static_Terms";

        string TableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Courses";

        string TableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_CourseSections";

        string TableName_Sysinfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);// "TWENTYEIGHTEENNINETEEN_Sysinfo_Teachers";

        string TableName_Sysinfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Sysinfo_TermDates";

        string TableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string TableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);// "TWENTYEIGHTEENNINETEEN_ScheduleGrades";

        string rvsdBldgNumInt = bldgNum.ToString();

        string Grade = LoadGrades(bldgNum, yearXXYY, myConnection, first_bldg_client_num); // "11";

        string teacher_id = GetTeacherIDFieldForClient(special_client_id, rvsdBldgNumInt, LPAD_length);
        string Query_bldg = "";
        // School_id is padded to LPAD_length, while the ids below always pad the building to four.
        Query_bldg += "SELECT DISTINCT LPAD('" + rvsdBldgNumInt + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";

        if (Convert.ToInt32(yearXXYY) >= 2122)
        {
            // The id for 2122 and later keeps the '-year' suffix, with the same GREATEST padding
            // that protects long UserCourseIDs.
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'),'-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        Query_bldg += ", " + teacher_id + " AS 'Teacher_id' ";

        if (Convert.ToInt32(yearXXYY) >= 2122)
        {
            Query_bldg += ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        }
        else
        {
            Query_bldg += ", CONCAT(c.CourseName,' - #',CAST(c.CourseNum AS CHAR),' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        }
        // Course_Number is added for every year and always uses UserCourseID, even for years
        // before 2122. Because only s.DbBuildingNumber is checked, enrollment by a student of any
        // building that shares that database building keeps a section listed.
        Query_bldg += ", '" + Grade + "' AS 'Grade', c.CourseName AS 'Course_name' , CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'), LPAD(c.UserCourseID,3,'0'),'-" + yearXXYY + "') AS Course_Number, cs.Period AS 'Period' " +
        ", st.TermCodeDescShort AS 'Term_name' " +
        ", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS 'Term_start' " +
        ", DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS 'Term_end' " +
        "FROM " + TableName_CourseSections + " cs " +
        "JOIN " + TableName_Courses + " c ON c.CourseNum = cs.CourseNum " +
        "JOIN " + TableName_Sysinfo_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
        "JOIN " + TableName_StaticTerms + " st ON st.TermCode = cs.TermCode " +
        "JOIN " + TableName_Sysinfo_TermDates + " td ON td.TermCode = cs.TermCode " +

        "JOIN " + TableName_ScheduleGrades + " sg ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID " +
        "JOIN " + TableName_Students + " s ON s.StuRefNum = sg.StuRefNum " +


        "WHERE " +
        "c.CourseName <> '' " +
        "AND cs.TermCode <> 0 " +
        "AND cs.Period <> 255 " + // skip period 255
		"AND cs.TermCode IS NOT NULL " +
		"AND cs.Period IS NOT NULL " +
		"AND t.Teacher <> '' " +
        "AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " " +

        "AND s.IsMember = 1 AND s.Grade <> 98 ";


        return Query_bldg;
    }

    /// <summary>
    /// Uses the same joins and student filters as the LanmeTia variant, but with the '-year' suffix
    /// and no course number column.
    /// </summary>
    protected string ALROLIN_OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, int first_bldg_client_num, MySqlConnection myConnection, int DbBuildingNumber)
    {
        string TableName_StaticTerms = "Static_Terms";

        string TableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Courses";

        string TableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_CourseSections";

        string TableName_Sysinfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);// "TWENTYEIGHTEENNINETEEN_Sysinfo_Teachers";

        string TableName_Sysinfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);// "TWENTYEIGHTEENNINETEEN_1091_Sysinfo_TermDates";

        string TableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string TableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);

        string rvsdBldgNumInt = bldgNum.ToString();

        string Grade = LoadGrades(bldgNum, yearXXYY, myConnection, first_bldg_client_num); // "11";

        string teacher_id = GetTeacherIDFieldForClient(special_client_id, rvsdBldgNumInt, LPAD_length);
        string Query_bldg = "";
        // School_id is the bare building number, neither quoted nor padded, so MySQL returns it as
        // a number: 42 stays 42 rather than becoming '0042'. LPAD_length then reaches only the
        // teacher helper.
        Query_bldg += "SELECT " + rvsdBldgNumInt + " AS 'School_id' ";

        if (Convert.ToInt32(yearXXYY) >= 2122)
        {
            // For 2122 and later: bldgNum 42, UserCourseID 'B12', SectionID 3 and yearXXYY "2223"
            // give '0042B1203-2223'.
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'),'-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            Query_bldg += ", CONCAT(LPAD('" + rvsdBldgNumInt + "',4,'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        Query_bldg += ", " + teacher_id + " AS 'Teacher_id' ";

        if (Convert.ToInt32(yearXXYY) >= 2122)
        {
            Query_bldg += ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        }
        else
        {
            Query_bldg += ", CONCAT(c.CourseName,' - #',CAST(c.CourseNum AS CHAR),' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        }
        // No course number column here; Period follows Course_name. There is no DISTINCT, so rows
        // repeat once per matching enrollment, and NULL dates stay NULL.
        Query_bldg += ", '" + Grade + "' AS 'Grade', c.CourseName AS 'Course_name' , cs.Period AS 'Period' " +
        ", st.TermCodeDescShort AS 'Term_name' " +
        ", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS 'Term_start' " +
        ", DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS 'Term_end' " +
        "FROM " + TableName_CourseSections + " cs " +
        "JOIN " + TableName_Courses + " c ON c.CourseNum = cs.CourseNum " +
        "JOIN " + TableName_Sysinfo_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
        "JOIN " + TableName_StaticTerms + " st ON st.TermCode = cs.TermCode " +
        "JOIN " + TableName_Sysinfo_TermDates + " td ON td.TermCode = cs.TermCode " +

        "JOIN " + TableName_ScheduleGrades + " sg ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID " +
        "JOIN " + TableName_Students + " s ON s.StuRefNum = sg.StuRefNum " +

        "WHERE " +
        "c.CourseName <> '' " +
        "AND cs.TermCode <> 0 " +
        "AND cs.Period <> 255 " + // skip period 255
		"AND cs.TermCode IS NOT NULL " +
		"AND cs.Period IS NOT NULL " +
		"AND t.Teacher <> '' " +
        "AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNum.ToString() + " " +
        "AND s.IsMember = 1 AND s.Grade <> 98 ";

        return Query_bldg;
    }

    #endregion


}
