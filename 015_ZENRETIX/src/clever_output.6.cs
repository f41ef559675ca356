/*
 * Builds MySQL SELECT text that lists student-to-section enrollments for one building, in one
 * variant per method name, plus a helper that joins building numbers into an IN list and one that
 * decrypts a DataTable's Password column in place. Each enrollment builder looks up its table
 * names through SqlTableDefinitions_Thread_Safe, sometimes remaps the database building number
 * first, and then emits the columns School_id, Section_id and Student_id. The builders only return
 * the text and never run it. The variants differ in padding widths, in the course identifier used
 * from year 2122 on, in the year suffix, in the teacher join and in the filters. The class has no
 * fields, so no state is shared between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using KEN_Utilities_Methed_Class;

/// <summary>
/// Every method works only from its arguments and the table-name lookups it makes, so the methods
/// can be called in any order.
/// </summary>
public class clever_output
{
    /// <summary>
    /// Courses and CourseSections table names depend on dbBuildingNumber, while the Students,
    /// ScheduleGrades and SysInfo_Teachers names depend only on the year. A remap therefore changes
    /// which per-building tables are joined as well as the DbBuildingNumber filter.
    /// </summary>
    protected string Solrivik_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int dbBuildingNumber)
    {
        // Only 209 is remapped; any other bldgNum keeps the caller's dbBuildingNumber. With
        // bldgNum 209 and LPAD_length 4, School_id is '0209', but from year 2122 on the Section_id
        // prefix is '0409', because that branch pads dbBuildingNumber.
        if (bldgNum == 209)
        {
            dbBuildingNumber = 409;
        }

        // The lookups must come after the remap, because the per-building names below are built
        // from the final dbBuildingNumber.
        string bldgTableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string bldgTableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string bldgTableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
        string bldgTableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
        string bldgTableName_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

        string bldgNumStr = bldgNum.ToString();
        string retVal_Query_A = "";
        // School_id is the building number left-padded with zeros to LPAD_length in MySQL. LPAD
        // also shortens a longer value to that length, so a five-digit number with LPAD_length 4
        // keeps only its first four characters.
        retVal_Query_A += "SELECT LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        // The year string is parsed as an integer, so a non-numeric value throws FormatException
        // here. Values from 2122 up take the UserCourseID form; for example, '2021' takes the
        // CourseNum form.
        if (System.Convert.ToInt32(yearXXYY) >= 2122)
        {
            // UserCourseID is padded to at least three characters but never cut, because GREATEST
            // keeps its own length when that is longer. With dbBuildingNumber 409, LPAD_length 4,
            // UserCourseID 'AB', SectionID 5 and year '2223', the pieces '0409' + '0AB' + '05' +
            // '-2223' give '04090AB05-2223'.
            retVal_Query_A += ", CONCAT(LPAD('" + dbBuildingNumber.ToString() + "'," + LPAD_length.ToString() + ",'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            // Before 2122 the prefix comes from bldgNum, not the remapped number, and CourseNum is
            // cast to text and padded or cut to exactly three characters. With bldgNum 209,
            // LPAD_length 4, CourseNum 12, SectionID 1 and year '2021', the result is
            // '020901201-2021'.
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        // Every join is an inner join, so an enrollment row survives only if its course, its
        // section and the section's teacher all exist. The filter checks DbBuildingNumber only,
        // not BuildingNumber. It drops Grade 98, non-members, Sections of zero or less, empty
        // course or teacher names, zero or null term codes, period 255 or a null period, and a
        // null or zero grading scheme. The text ends with a space, so clauses can be appended.
        retVal_Query_A += ", s.StuRefNum AS 'Student_id' FROM " + bldgTableName_Students + " s JOIN " + bldgTableName_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum JOIN " + bldgTableName_Courses + " c ON c.CourseNum = sg.Courses JOIN " + bldgTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + bldgTableName_SysInfo_Teachers + " t ON t.TeacherNumber = cs.Teacher WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + " AND sg.Sections > 0 AND c.CourseName <> '' AND c.CourseTermType <> 0 AND cs.TermCode <> 0 AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL AND t.Teacher <> '' AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID <> 0 ";
        return retVal_Query_A;
    }
    /// <summary>
    /// Unlike Solrivik, this form has a three-way building remap, no teacher join or data-quality
    /// filters, and no year suffix on Section_id.
    /// </summary>
    protected string RenmeVik_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int dbBuildingNumber)
    {
        // Remaps 109 to 172, 418 to 209 and 427 to 418; any other number keeps the caller's value.
        // Each test reads the original bldgNum, so 427 stops at 418 and is not carried on to 209.
        if (bldgNum == 109)
        {
            dbBuildingNumber = 172;
        }
        else if (bldgNum == 418)
        {
            dbBuildingNumber = 209;
        }
        else if (bldgNum == 427)
        {
            dbBuildingNumber = 418;
        }
        // These lookups follow the remap, so bldgNum 418 reads the Courses and CourseSections
        // tables built for 209.
        string bldgTableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string bldgTableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string bldgTableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
        string bldgTableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);

        string bldgNumStr = bldgNum.ToString();
        string retVal_Query_A = "";
        // School_id still uses the caller's bldgNum: 418 with LPAD_length 4 gives '0418', even
        // though the data comes from building 209.
        retVal_Query_A += "SELECT LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        if (System.Convert.ToInt32(yearXXYY) >= 2122)
        {
            // From 2122 on, Section_id carries no '-year' suffix here, and the prefix is the
            // remapped number. For example, bldgNum 109 with LPAD_length 4 gives a prefix of
            // '0172'.
            retVal_Query_A += ", CONCAT(LPAD('" + dbBuildingNumber.ToString() + "'," + LPAD_length.ToString() + ",'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS 'Section_id' ";
        }
        else
        {
            // Before 2122 the prefix uses bldgNum itself and, as in the other branch, no year
            // suffix is added.
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS 'Section_id' ";
        }
        // Both BuildingNumber, which must equal the caller's number, and DbBuildingNumber, after
        // the remap, must match. For bldgNum 418, only students with BuildingNumber 418 and
        // DbBuildingNumber 209 are returned. The text ends right after the number with no trailing
        // space, so anything appended must start with one.
        retVal_Query_A += ", s.StuRefNum AS 'Student_id' FROM " + bldgTableName_Students + " s JOIN " + bldgTableName_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum JOIN " + bldgTableName_Courses + " c ON c.CourseNum = sg.Courses JOIN " + bldgTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.BuildingNumber = " + bldgNumStr + " AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + "";
        return retVal_Query_A;
    }
    /// <summary>
    /// This uses the same building remap as RenmeVik, but with the filtered teacher join and the
    /// year suffix on Section_id.
    /// </summary>
    protected string Riverside_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int dbBuildingNumber)
    {
        // Each test reads the original bldgNum, so 427 becomes 418 and stops there; other numbers
        // keep the caller's dbBuildingNumber.
        if (bldgNum == 109)
        {
            dbBuildingNumber = 172;
        }
        else if (bldgNum == 418)
        {
            dbBuildingNumber = 209;
        }
        else if (bldgNum == 427)
        {
            dbBuildingNumber = 418;
        }

        string bldgTableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string bldgTableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string bldgTableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
        string bldgTableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
        // SysInfo_Teachers depends only on the year, so every building in a year joins the same
        // teacher table.
        string bldgTableName_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

        string bldgNumStr = bldgNum.ToString();
        string retVal_Query_A = "";
        retVal_Query_A += "SELECT LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        if (System.Convert.ToInt32(yearXXYY) >= 2122)
        {
            // The remapped number forms the prefix: bldgNum 427 with LPAD_length 4 yields
            // School_id '0427' but a Section_id starting with '0418'.
            retVal_Query_A += ", CONCAT(LPAD('" + dbBuildingNumber.ToString() + "'," + LPAD_length.ToString() + ",'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            // Before 2122 the prefix falls back to bldgNum, so 427 gives '0427' here.
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        // As in Solrivik, only DbBuildingNumber is filtered. Students of every BuildingNumber
        // stored under the remapped number are returned, and all of them are labelled with this
        // bldgNum as School_id.
        retVal_Query_A += ", s.StuRefNum AS 'Student_id' FROM " + bldgTableName_Students + " s JOIN " + bldgTableName_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum JOIN " + bldgTableName_Courses + " c ON c.CourseNum = sg.Courses JOIN " + bldgTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + bldgTableName_SysInfo_Teachers + " t ON t.TeacherNumber = cs.Teacher WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + " AND sg.Sections > 0 AND c.CourseName <> '' AND c.CourseTermType <> 0 AND cs.TermCode <> 0 AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL AND t.Teacher <> '' AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID <> 0 ";
        return retVal_Query_A;
    }
    /// <summary>
    /// The Section_id prefix is always four characters, padded from bldgNum whatever LPAD_length
    /// is, and both year forms carry the suffix. Only School_id uses LPAD_length.
    /// </summary>
    protected string QuareLor_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int dbBuildingNumber)
    {
        // Every path assigns dbBuildingNumber, so the caller's value is always replaced: 172 and
        // 409 map to themselves, and 209 and every other number map to 109.
        if (bldgNum == 172)
        {
            dbBuildingNumber = 172;
        }
        else if (bldgNum == 209)
        {
            dbBuildingNumber = 109;
        }
        else if (bldgNum == 409)
        {
            dbBuildingNumber = 409;
        }
        else
        {
            dbBuildingNumber = 109;
        }

        string bldgTableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string bldgTableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string bldgTableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
        string bldgTableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
        string bldgTableName_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

        string bldgNumStr = bldgNum.ToString();
        string retVal_Query_A = "";
        retVal_Query_A += "SELECT LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        if (System.Convert.ToInt32(yearXXYY) >= 2122)
        {
            // With bldgNum 250, UserCourseID '12', SectionID 4 and year '2223', the result is
            // '02500120' + '4'? More precisely: '0250' + '012' + '04' + '-2223' gives
            // '025001204-2223'.
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "',4,'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        // The joins stop at CourseSections. Both building columns must match, so with bldgNum 250
        // the filter is DbBuildingNumber 109 and BuildingNumber 250.
        retVal_Query_A += ", s.StuRefNum AS 'Student_id' FROM " + bldgTableName_Students + " s JOIN " + bldgTableName_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum JOIN " + bldgTableName_Courses + " c ON c.CourseNum = sg.Courses JOIN " + bldgTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNumStr + " ";
        return retVal_Query_A;
    }
    /// <summary>
    /// Uses the caller's DbBuildingNumber unchanged. The teacher inner join has no extra filters,
    /// so it only drops sections whose Teacher has no row in SysInfo_Teachers.
    /// </summary>
    protected string LanmeTia_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int DbBuildingNumber)
    {
        string bldgTableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string bldgTableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string bldgTableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);
        string bldgTableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);
        string bldgTableName_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

        string bldgNumStr = bldgNum.ToString();
        string retVal_Query_A = "";
        retVal_Query_A += "SELECT LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        if (System.Convert.ToInt32(yearXXYY) >= 2122)
        {
            // From 2122 on, this form pads c.CourseNum rather than UserCourseID to at least three
            // characters and adds no year suffix; before 2122 the suffix is present. With bldgNum
            // 42, CourseNum 7 and SectionID 3, the result is '004200703' from 2122 on and
            // '004200703-2021' for year '2021'.
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "',4,'0'),LPAD(c.CourseNum, GREATEST(LENGTH(c.CourseNum), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS 'Section_id' ";
        }
        else
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "',4,'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        // Both building columns must match, so only students whose BuildingNumber equals bldgNum
        // are listed.
        retVal_Query_A += ", s.StuRefNum AS 'Student_id' FROM " + bldgTableName_Students + " s JOIN " + bldgTableName_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum JOIN " + bldgTableName_Courses + " c ON c.CourseNum = sg.Courses JOIN " + bldgTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + bldgTableName_SysInfo_Teachers + " t ON t.TeacherNumber = cs.Teacher WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNumStr + " ";
        return retVal_Query_A;
    }
    /// <summary>
    /// Uses the caller's DbBuildingNumber, has no teacher join, and filters on both building
    /// columns.
    /// </summary>
    protected string Multiple_Second_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int DbBuildingNumber)
    {
        string bldgTableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string bldgTableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string bldgTableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);
        string bldgTableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);
        string bldgNumStr = bldgNum.ToString();
        string retVal_Query_A = "";
        retVal_Query_A += "SELECT LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        // Despite its name, this width pads the building number in the Section_id prefix from 2122
        // on; before 2122 the prefix width is LPAD_length. With LPAD_length 3 and bldgNum 42, the
        // prefix is '0042' from 2122 on but '042' before.
        int number_of_course_number_digits = 4;
        if (System.Convert.ToInt32(yearXXYY) >= 2122)
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "'," + number_of_course_number_digits.ToString() + ",'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        retVal_Query_A += ", s.StuRefNum AS 'Student_id' FROM " + bldgTableName_Students + " s JOIN " + bldgTableName_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum JOIN " + bldgTableName_Courses + " c ON c.CourseNum = sg.Courses JOIN " + bldgTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNumStr + " ";
        return retVal_Query_A;
    }
    /// <summary>
    /// Uses the caller's DbBuildingNumber, has no teacher join, filters on both building columns,
    /// and puts the year suffix on both Section_id forms.
    /// </summary>
    protected string ALROLIN_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int DbBuildingNumber)
    {
        string bldgTableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string bldgTableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string bldgTableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);
        string bldgTableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);
        string bldgNumStr = bldgNum.ToString();
        string retVal_Query_A = "";
        // School_id is written as a bare numeric literal, so the column holds an unpadded number:
        // bldgNum 42 yields 42, not '0042'.
        retVal_Query_A += "SELECT " + bldgNumStr + " AS 'School_id' ";
        if (System.Convert.ToInt32(yearXXYY) >= 2122)
        {
            // From 2122 on, the prefix is fixed at four characters; earlier years use LPAD_length.
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "', 4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        retVal_Query_A += ", s.StuRefNum AS 'Student_id' FROM " + bldgTableName_Students + " s JOIN " + bldgTableName_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum JOIN " + bldgTableName_Courses + " c ON c.CourseNum = sg.Courses JOIN " + bldgTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNumStr + " ";
        return retVal_Query_A;
    }
    /// <summary>
    /// The prefix is always four characters. From 2122 on there is no year suffix; before 2122
    /// there is. The teacher inner join drops sections whose teacher has no row.
    /// </summary>
    protected string Multiple_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int DbBuildingNumber)
    {
        string bldgTableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string bldgTableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string bldgTableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);
        string bldgTableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);
        string bldgTableName_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

        string bldgNumStr = bldgNum.ToString();
        string retVal_Query_A = "";
        retVal_Query_A += "SELECT LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        if (System.Convert.ToInt32(yearXXYY) >= 2122)
        {
            // With bldgNum 42, UserCourseID '7' and SectionID 3, the result is '004200703' with no
            // year, the same text the CourseNum branch would give, less its suffix.
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS 'Section_id' ";
        }
        else
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "',4,'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        retVal_Query_A += ", s.StuRefNum AS 'Student_id' FROM " + bldgTableName_Students + " s JOIN " + bldgTableName_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum JOIN " + bldgTableName_Courses + " c ON c.CourseNum = sg.Courses JOIN " + bldgTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + bldgTableName_SysInfo_Teachers + " t ON t.TeacherNumber = cs.Teacher WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNumStr + " ";
        return retVal_Query_A;
    }
    /// <summary>
    /// Uses a four-character prefix and a year suffix in both year forms, with LPAD_length used
    /// only for School_id, plus a teacher inner join and both building filters.
    /// </summary>
    protected string BriroRex_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int DbBuildingNumber)
    {
        string bldgTableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string bldgTableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string bldgTableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);
        string bldgTableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);
        string bldgTableName_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

        string bldgNumStr = bldgNum.ToString();
        string retVal_Query_A = "";
        retVal_Query_A += "SELECT LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        if (System.Convert.ToInt32(yearXXYY) >= 2122)
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "',4,'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        retVal_Query_A += ", s.StuRefNum AS 'Student_id' FROM " + bldgTableName_Students + " s JOIN " + bldgTableName_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum JOIN " + bldgTableName_Courses + " c ON c.CourseNum = sg.Courses JOIN " + bldgTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + bldgTableName_SysInfo_Teachers + " t ON t.TeacherNumber = cs.Teacher WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNumStr + " ";
        return retVal_Query_A;
    }
    /// <summary>
    /// School_id and the Section_id prefix both use LPAD_length, so they stay the same width in
    /// every year, unlike the forms that fix the prefix at four. There is no teacher join.
    /// </summary>
    protected string Multiple_Third_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int DbBuildingNumber)
    {
        string bldgTableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string bldgTableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string bldgTableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);
        string bldgTableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);
        string bldgTableName_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

        string bldgNumStr = bldgNum.ToString();
        string retVal_Query_A = "";
        retVal_Query_A += "SELECT LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        if (System.Convert.ToInt32(yearXXYY) >= 2122)
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        retVal_Query_A += ", s.StuRefNum AS 'Student_id' FROM " + bldgTableName_Students + " s JOIN " + bldgTableName_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum JOIN " + bldgTableName_Courses + " c ON c.CourseNum = sg.Courses JOIN " + bldgTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNumStr + " ";
        return retVal_Query_A;
    }
    /// <summary>
    /// School_id is unpadded, as in ALROLIN. Section_id always has a 4-character prefix and a year
    /// suffix. The teacher join is an inner join.
    /// </summary>
    protected string YME_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int DbBuildingNumber)
    {
        // Uses the caller's DbBuildingNumber unchanged and filters on both building columns, so
        // only students whose BuildingNumber equals bldgNum are listed.
        string bldgTableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string bldgTableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string bldgTableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);
        string bldgTableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);
        string bldgTableName_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

        string bldgNumStr = bldgNum.ToString();
        string retVal_Query_A = "SELECT " + bldgNumStr + " AS 'School_id' ";
        if (System.Convert.ToInt32(yearXXYY) >= 2122)
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "',4,'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        retVal_Query_A += ", s.StuRefNum AS 'Student_id' FROM " + bldgTableName_Students + " s JOIN " + bldgTableName_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum JOIN " + bldgTableName_Courses + " c ON c.CourseNum = sg.Courses JOIN " + bldgTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + bldgTableName_SysInfo_Teachers + " t ON t.TeacherNumber = cs.Teacher WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNumStr + " ";
        return retVal_Query_A;
    }
    /// <summary>
    /// Has no year branch: every year uses CourseNum, padded or cut to four characters rather than
    /// three, and School_id is an unpadded number.
    /// </summary>
    protected string Northeast_QuameRa_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int DbBuildingNumber)
    {
        string bldgTableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string bldgTableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string bldgTableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);
        string bldgTableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);
        string bldgTableName_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

        string bldgNumStr = bldgNum.ToString();
        string retVal_Query_A = "SELECT " + bldgNumStr + " AS 'School_id' ";
        // With bldgNum 42, CourseNum 15, SectionID 3 and year '2324', the result is
        // '0042001503-2324'. A CourseNum longer than four digits is cut to its first four by LPAD.
        retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "',4,'0'),LPAD(CAST(cs.CourseNum AS CHAR),4,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        retVal_Query_A += ", s.StuRefNum AS 'Student_id' FROM " + bldgTableName_Students + " s JOIN " + bldgTableName_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum JOIN " + bldgTableName_Courses + " c ON c.CourseNum = sg.Courses JOIN " + bldgTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + bldgTableName_SysInfo_Teachers + " t ON t.TeacherNumber = cs.Teacher WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " AND s.BuildingNumber = " + bldgNumStr + " ";
        return retVal_Query_A;
    }
    /// <summary>
    /// Uses the same Section_id rules as Multiple_Second, a four-character prefix from 2122 on and
    /// LPAD_length before, with a year suffix in both, and has no teacher join.
    /// </summary>
    protected string Lake_City_OneBuildingEnrollmentQuery(string yearXXYY, int bldgNum, int LPAD_length, int first_bldg_client_num, int DbBuildingNumber)
    {
        string bldgTableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string bldgTableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string bldgTableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNumber);
        string bldgTableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNumber);

        string bldgNumStr = bldgNum.ToString();
        string retVal_Query_A = "";
        retVal_Query_A += "SELECT LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        int number_of_course_number_digits = 4;
        if (System.Convert.ToInt32(yearXXYY) >= 2122)
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "'," + number_of_course_number_digits.ToString() + ",'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        else
        {
            retVal_Query_A += ", CONCAT(LPAD('" + bldgNumStr + "'," + LPAD_length.ToString() + ",'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        }
        // Only DbBuildingNumber is filtered, not BuildingNumber, so every student stored under
        // that number is listed with this bldgNum as School_id.
        retVal_Query_A += ", s.StuRefNum AS 'Student_id' FROM " + bldgTableName_Students + " s JOIN " + bldgTableName_ScheduleGrades + " sg ON sg.sturefnum = s.sturefnum JOIN " + bldgTableName_Courses + " c ON c.CourseNum = sg.Courses JOIN " + bldgTableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections WHERE s.Grade <> 98 AND s.IsMember = 1 AND s.DbBuildingNumber = " + DbBuildingNumber.ToString() + " ";
        return retVal_Query_A;
    }
    /// <summary>
    /// Builds a parenthesised, comma-separated list such as '(12,7,30)' for a SQL IN clause. The
    /// flag picks the column: BuildingClientNumber, or School_id in the other branch, and each
    /// falls back to SchoolID when the value is empty. A DBNull value converts to an empty string,
    /// so it also triggers the fallback. The named columns must exist, or the row indexer throws.
    /// </summary>
    protected string GetBuildingsIn(DataTable dt_buildings, bool is_South_galradex_schools)
    {
        // Starting with '(' lets the first entry be found by the '(value,' pattern below.
        string buildingsIn = "(";
        if (!is_South_galradex_schools)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                // Each row contributes one value, taken from the first column that is non-empty.
                string clientNumStr = dt_buildings.Rows[i]["BuildingClientNumber"].ToString();

                if (string.IsNullOrEmpty(clientNumStr))
                {
                    clientNumStr = dt_buildings.Rows[i]["SchoolID"].ToString();
                }

                // Duplicates are skipped by searching for the value with delimiters on both sides,
                // so '1' is not taken as present in '(12,'. For rows 12, 7, 12, the text becomes
                // '(12,7,' and the second 12 is skipped because '(12,' is already there.
                if (!buildingsIn.Contains("(" + clientNumStr + ",") && !buildingsIn.Contains("," + clientNumStr + ","))
                {
                    buildingsIn += clientNumStr + ",";
                }
            }
        }
        else
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                // This branch reads School_id instead of BuildingClientNumber.
                string clientNumStr = dt_buildings.Rows[i]["School_id"].ToString();

                if (string.IsNullOrEmpty(clientNumStr))
                {
                    clientNumStr = dt_buildings.Rows[i]["SchoolID"].ToString();
                }

                // This branch does not skip duplicates: rows 5 and 5 give '(5,5,'.
                buildingsIn += clientNumStr + ",";
            }
        }

        // Drops the trailing comma and closes the list, turning '(12,7,' into '(12,7)'.
        buildingsIn = buildingsIn.Substring(0, buildingsIn.Length - 1) + ")";
        return buildingsIn;
    }
    /// <summary>
    /// Replaces each non-empty Password value in dt_user with its decrypted form, in place.
    /// isStudent chooses the StudentPortalAndLIS or the TeacherPortal key id. For every row,
    /// yearXXYY parsed as a 16-bit integer and the open connection are passed to
    /// AESEncryption.DecryptPassword. Empty and DBNull passwords stay as they are.
    /// </summary>
    protected void DecryptPasswords(DataTable dt_user, bool isStudent, string yearXXYY, MySqlConnection myConnection)
    {
        if (isStudent)
        {
            foreach (DataRow r in dt_user.Rows)
            {
                // A DBNull Password becomes an empty string here, so the check below skips it.
                string encryptedPassword = r["Password"].ToString();

                if(!string.IsNullOrEmpty(encryptedPassword))
                {
                    // yearXXYY must parse as an Int16, so it can be at most 32767; a four-digit
                    // value such as '2122' fits. The conversion is repeated for every row.
                    string decryptedPassword = AESEncryption.DecryptPassword(encryptedPassword, Convert.ToInt16(AESEncryption.AppAESIDs.StudentPortalAndLIS), Convert.ToInt16(yearXXYY), myConnection);
                    // Writing the cell marks the row as modified until the AcceptChanges call
                    // below.
                    r["Password"] = decryptedPassword;
                }
            }
        }
        else
        {
            foreach (DataRow r in dt_user.Rows)
            {
                string encryptedPassword = r["Password"].ToString();
                if (!string.IsNullOrEmpty(encryptedPassword))
                {
                    // Same call as the student branch; only the key id differs.
                    string decryptedPassword = AESEncryption.DecryptPassword(encryptedPassword, Convert.ToInt16(AESEncryption.AppAESIDs.TeacherPortal), Convert.ToInt16(yearXXYY), myConnection);
                    r["Password"] = decryptedPassword;
                }
            }
        }

        // AcceptChanges makes the decrypted values the rows' original values and sets every row
        // state to Unchanged. A later data adapter Update would therefore not treat these rows as
        // changed.
        dt_user.AcceptChanges();
    }
    }
