/*
 * Builds MySQL query text for exporting one school year's teachers and course sections, one
 * building at a time. Each method resolves year-specific (and sometimes building-specific) table
 * names through SqlTableDefinitions_Thread_Safe, chooses the expressions that form the School_id,
 * Teacher_id and Section_id values, and joins these into a SELECT whose column aliases name the
 * output fields. OneBuildingSectionsQuery routes on first_bldg_client_num to a per-client section
 * builder and falls back to Default_OneBuildingSectionsQuery. The teacher builders only assemble
 * strings. The section builders also call LoadGrades with the connection they are given, so that
 * connection must be usable when they run. The caller executes every returned query.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Data;
using Ionic.Zip;
using MySql.Data.MySqlClient;
using BririVio;
using System.Data.SqlClient;
using Telerik.Web.UI;
public partial class clever_output : System.Web.UI.Page
{
    /// <summary>
    /// Returns one row per teacher linked to any building in dt_buildings. GetBuildingsIn turns
    /// that table into the IN list, and GROUP BY t.TeacherNumber merges a teacher who is linked to
    /// several listed buildings into a single row. School_id is tb.BuildingNumber padded to
    /// LPAD_length, so with LPAD_length 3, building 5 becomes '005'. Whatever is in sql_having is
    /// appended directly after the GROUP BY.
    /// </summary>
    protected string BriroRex_OneBuildingTeachersQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, string sql_having, int dbBuildingNumber, DataTable dt_buildings, int first_building_client_num)
    {
        string SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string SysInfo_Teachers_Buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string s_bldgNum = bldgNum.ToString();
        string BuildingsInClause = GetBuildingsIn(dt_buildings, false);

        // Teacher IDs have a fixed form of 'T' plus a three-character number: TeacherNumber 42
        // becomes 'T042'. MySQL LPAD shortens longer values to three characters, so 1234 becomes
        // 'T123'.
        string TeacherIdField = "CONCAT('T',LPAD(t.TeacherNumber,3,'0'))";

        // FileFolder fills both Teacher_Number and State_teacher_id, and a NULL becomes ''.
        // Username and password also fall back to ''. The WHERE clause drops any teacher whose
        // Teacher, LastName or FirstName is empty.
        string sql = @"SELECT
                        LPAD(tb.BuildingNumber," + LPAD_length.ToString() + @",'0') AS 'School_id',
                        " + TeacherIdField + @" AS 'Teacher_id',
                        IFNULL(t.FileFolder,'') AS 'Teacher_Number', 
                        IFNULL(t.FileFolder,'') AS 'State_teacher_id',
                        t.LastName AS 'Last_name',
                        (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name',
                        t.Email AS 'Teacher_email',
                        IFNULL(t.Username,'') AS 'Username', 
                        IFNULL(t.TeacherPassword, '') AS 'Password'
			 FROM " + SysInfo_Teachers + " t JOIN " + SysInfo_Teachers_Buildings + @" tb ON t.TeacherNumber = tb.TeacherNumber
                        WHERE 
                        t.Teacher <> '' AND t.LastName <> '' AND t.FirstName <> ''
                        AND tb.BuildingNumber IN " + BuildingsInClause + @"
                        GROUP BY t.TeacherNumber " + sql_having;
        return sql;
    }

    /// <summary>
    /// Uses the same join and building filter as the query above, but School_id is always padded to
    /// 3 digits, whatever LPAD_length is. Teacher_id and Teacher_Number both come from the
    /// client-specific expression returned by GetTeacherIDFieldForClient. There is no GROUP BY, so
    /// a teacher linked to two listed buildings yields two rows, one per teacher-building link.
    /// </summary>
    protected string RentaLor_OneBuildingTeachersQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, string sql_having, int dbBuildingNumber, DataTable dt_buildings, int first_building_client_num)
    {
        string SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string SysInfo_Teachers_Buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string s_bldgNum = bldgNum.ToString();
        string BuildingsInClause = GetBuildingsIn(dt_buildings, false);
        string TeacherIdField = GetTeacherIDFieldForClient(special_client_id, s_bldgNum, LPAD_length);

        string sql = @"SELECT LPAD(tb.BuildingNumber,3,'0') AS 'School_id', " + TeacherIdField + @" AS 'Teacher_id', " + TeacherIdField + @" AS 'Teacher_Number', t.LastName AS 'Last_name', (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name', t.Email AS 'Teacher_email', IFNULL(t.Username,'') AS 'Username' , IFNULL(t.TeacherPassword, '') AS 'Password' FROM " + SysInfo_Teachers + " t JOIN " + SysInfo_Teachers_Buildings + @" tb ON t.TeacherNumber = tb.TeacherNumber WHERE t.Teacher <> '' AND t.LastName <> '' AND t.FirstName <> '' AND tb.BuildingNumber IN " + BuildingsInClause + @" ";
        return sql;
    }

    /// <summary>
    /// The School_id and Teacher_id expressions depend on first_bldg_client_num and loop_number.
    /// When loop_number is 0, the building number passed in is placed in every row as a literal.
    /// When loop_number is non-zero, School_id is read from each row's tb.BuildingNumber instead.
    /// </summary>
    protected string Multiple_Second_OneBuildingTeachersQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, string sql_having, int dbBuildingNumber, DataTable dt_buildings, int loop_number, int first_bldg_client_num)
    {
        string SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string SysInfo_Teachers_Buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string s_bldgNum = bldgNum.ToString();

        // For client 1001, the label is replaced with "040" before either ID expression is built,
        // so both School_id and the teacher ID expression see "040" and not bldgNum.
        if (first_bldg_client_num == 1001)
        {
            s_bldgNum = "040";
        }

        string BuildingsInClause = GetBuildingsIn(dt_buildings, false);
        string TeacherIdField = GetTeacherIDFieldForClient(special_client_id, s_bldgNum, LPAD_length);
        // This default School_id is a constant for every row. For example, s_bldgNum "5" with
        // LPAD_length 3 gives '005'.
        string SchoolIdField = "LPAD('" + s_bldgNum + "'," + LPAD_length.ToString() + ",'0') ";

        // For client 1339 on later loop passes, both IDs come from the row's own building.
        // Building 12 with TeacherNumber 7 gives School_id '012' and Teacher_id '12007', because
        // the building is concatenated without padding.
        if (loop_number != 0 && first_bldg_client_num == 1339)
        {
            SchoolIdField = "LPAD(tb.BuildingNumber,3,'0') ";
            TeacherIdField = @"CONCAT(tb.BuildingNumber,LPAD(t.TeacherNumber,3,'0')) ";
        }
        else if (loop_number == 0 && first_bldg_client_num == 1339)
        {

            // On the first pass for client 1339, the teacher ID is prefixed with the literal label
            // and School_id stays constant. Label "5" with TeacherNumber 7 gives '5007'.
            TeacherIdField = @"CONCAT('" + s_bldgNum + @"',LPAD(CAST(t.TeacherNumber AS CHAR),3,'0')) ";
        }
        else if (loop_number != 0)
        {
            // Other clients on later passes take only School_id from the row. Teacher_id keeps the
            // expression from GetTeacherIDFieldForClient.
            SchoolIdField = @"LPAD(tb.BuildingNumber,3,'0') ";
        }

        // Rows are grouped per teacher, and sql_having is appended after the GROUP BY, so it must
        // be empty or start with a HAVING clause.
        string sql = @"SELECT " + SchoolIdField + @" AS 'School_id', " + TeacherIdField + @" AS 'Teacher_id', IFNULL(t.FileFolder,'') AS 'Teacher_Number', IFNULL(t.FileFolder,'') AS 'State_teacher_id', t.LastName AS 'Last_name', (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name', t.Email AS 'Teacher_email', IFNULL(t.Username,'') AS 'Username', IFNULL(t.TeacherPassword, '') AS 'Password' FROM " + SysInfo_Teachers + " t JOIN " + SysInfo_Teachers_Buildings + @" tb ON t.TeacherNumber = tb.TeacherNumber WHERE t.Teacher <> '' AND t.LastName <> '' AND t.FirstName <> '' AND tb.BuildingNumber IN " + BuildingsInClause + @" GROUP BY t.TeacherNumber " + sql_having;
        return sql;
    }
    /// <summary>
    /// Chooses the section query builder by first_bldg_client_num and forwards every argument
    /// unchanged. Numbers listed together in one case group share a builder, and any number not
    /// listed goes to Default_OneBuildingSectionsQuery.
    /// </summary>
    protected string OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, int first_bldg_client_num, MySqlConnection myConnection, int DbBuildingNumber)
    {
        switch (first_bldg_client_num)
        {
            case (1868):
            case (2410):
                return (Multiple_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            case (1105):
            case (1173):
            case (1266):
            case (1339):
                return (Multiple_Second_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            case (2118):
            case (2196):
                return (Multiple_Third_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            case (1928):
                return (QuareLor_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            case (1785):
                return (RenmeVik_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            case (1410):
                return (Riverside_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            case (1439):
                return (Solrivik_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            case (1069):
                return (JALREMEX_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            case (1421):
                return (LanmeTia_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            case (1036):
                return (YME_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            case (1259):
                return (Northeast_QuameRa_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            case (1198):
                return (ALROLIN_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            case (1001):
                return (Lake_City_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            case (1278):
            case (2639):
                return (QualaVia_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
            default:
                return (Default_OneBuildingSectionsQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, first_bldg_client_num, myConnection, DbBuildingNumber));
        }
    }
    /// <summary>
    /// Builds the section query for one building. Courses, CourseSections and term dates are read
    /// from tables keyed by both year and dbBuildingNumber, while teachers, ScheduleGrades and
    /// Students use year-only tables and Static_Terms has a fixed name. The SELECT list is
    /// assembled first, then the joins and base WHERE clause. Three optional fragments, each
    /// starting with AND, come after that in order: the enrollment EXISTS test, the term filter and
    /// the course allow-list.
    /// </summary>
    protected string Default_OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, int first_bldg_client_num, MySqlConnection myConnection, int dbBuildingNumber)
    {
        string Static_Terms = "Static_Terms";
        string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
        string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
        string SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string SysInfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBuildingNumber);
        string ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string s_bldgNum = bldgNum.ToString();
        string GradesClause;
        // Client 1044 gets an empty Grade value. Every other client gets the LoadGrades result,
        // which is embedded as one quoted literal repeated on every row.
        if (first_bldg_client_num == 1044)
        {
            GradesClause = "";
        }
        else
        {
            GradesClause = LoadGrades(dbBuildingNumber, yearXXYY, myConnection, first_bldg_client_num);
        }
        string sql = "";
        string TermFilter = "";
        string CourseFilter = "";

        // The teacher ID expression is built from bldgNum before the switch below can change
        // s_bldgNum. Only client 2056 rebuilds it from dbBuildingNumber.
        string TeacherIdField = GetTeacherIDFieldForClient(special_client_id, s_bldgNum, LPAD_length);
        bool IncludeCoTeacher2 = GetIncludeCoTeacher2(first_bldg_client_num);

        if (first_bldg_client_num == 2056)
        {
            TeacherIdField = GetTeacherIDFieldForClient(special_client_id, dbBuildingNumber.ToString(), LPAD_length);
        }

        //the SELECT stuff
        sql += "SELECT LPAD('" + s_bldgNum + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";

        // This switch runs after School_id has already been written. For the listed clients,
        // School_id therefore keeps bldgNum, while Section_id and Course_number use
        // dbBuildingNumber. For example, bldgNum 2 with dbBuildingNumber 10 and LPAD_length 3
        // gives School_id '002', but Section_id starts with '010'.
        switch (first_bldg_client_num)
        {
            case (2106):
            case (2676): //these clients need to use their DB building number
            case (1165):
            case (2293):
            case (1044):
            case (2863):
            case (2331):
            case (2588):
            case (2056):
            case (1029):
            case (1482):
            case (1460):
            case (2122):
            case (2645):
            case (2014):
            case (1176):
            case (1316):
            case (7225):
            case (7221):
                s_bldgNum = dbBuildingNumber.ToString();
                break;
        }


        // Section_id is the padded building, then the course ID, then a 2-digit section, then '-'
        // and the year. Building '5', LPAD_length 3, UserCourseID 12, SectionID 3 and year '2223'
        // give '00501203-2223'. GREATEST keeps course IDs longer than 3 characters whole, so 1234
        // stays '1234'.
        sql += ", CONCAT(LPAD('" + s_bldgNum + "'," + LPAD_length.ToString() + ",'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        sql += ", " + TeacherIdField + " AS 'Teacher_id' ";

        //some clients also need a Teacher_2_id column
        if (IncludeCoTeacher2)//GetIncludeCoTeacher2(first_bldg_client_num) to target if a client would need this
        {
            // The co-teacher column copies the teacher expression with every 't.' changed to
            // 't2.'. Alias t2 is joined only for client 7151 further down, so GetIncludeCoTeacher2
            // and that join have to agree on which clients they cover.
            string NewTeacherId = TeacherIdField.Replace("t.", "t2.");
            sql += ", " + NewTeacherId + " AS 'Teacher_2_id' ";
        }

        // Builds a display name from the course name, course number, period and short term text.
        // Course 'Art', UserCourseID 12, period 3 and term 'T1' give 'Art - #12 - P3 - T1'.
        sql += ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        sql += ", '" + GradesClause + "' AS 'Grade', c.CourseName AS 'Course_name' ";
        // For these three clients, Course_number carries the building prefix and the year, so the
        // same course number in different buildings stays distinct. Building '5', course 12 and
        // year '2223' give '005012-2223'. No GREATEST is used here, so LPAD cuts course IDs longer
        // than three characters.
        if (first_bldg_client_num == 1339 || first_bldg_client_num == 1036 || first_bldg_client_num == 1266) //duplicate course numbers
        {
            sql += ", CONCAT(LPAD('" + s_bldgNum + "'," + LPAD_length.ToString() + ",'0'),LPAD(c.UserCourseID,3,'0'),'-" + yearXXYY + "') AS 'Course_number'";
        }
        else
        {
            sql += ", c.UserCourseID AS 'Course_number' ";
        }
        // The term filter is computed here but is appended only at the end, after the enrollment
        // test.
        TermFilter = GetTermFilter(first_bldg_client_num, CourseSections, SysInfo_TermDates);
        sql += ", cs.Period AS 'Period' , st.TermCodeDescShort AS 'Term_name' , DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS 'Term_start' , DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS 'Term_end' ";

        //the FROM stuff
        sql += @"FROM " + CourseSections + @" cs 
                 JOIN " + Courses + " c ON c.CourseNum = cs.CourseNum " +
                "JOIN " + SysInfo_Teachers + " t ON t.TeacherNumber = cs.Teacher ";

        //for this client, AdditionalTeacher1 is the "co-teacher"
        if (first_bldg_client_num == 7151)
        {
            // A LEFT JOIN keeps sections that have no AdditionalTeacher1 match. For those rows
            // every t2 column is NULL.
            sql += "LEFT JOIN " + SysInfo_Teachers + " t2 ON t2.TeacherNumber = cs.AdditionalTeacher1 ";
        }

        //the WHERE stuff
        sql += @"JOIN " + Static_Terms + " st ON st.TermCode = cs.TermCode ";
        // These joins are inner, so a section whose TermCode is missing from Static_Terms or from
        // this building's term dates is left out. The WHERE clause also drops period 255, term
        // code 0, and courses that have no name, no term type or no grading scheme.
        sql += "JOIN " + SysInfo_TermDates + " td ON td.TermCode = cs.TermCode ";
        sql += @" WHERE
                c.CourseName <> ''
                AND c.CourseTermType <> 0
                AND cs.TermCode <> 0
                AND cs.Period <> 255
                AND cs.TermCode IS NOT NULL
                AND cs.Period IS NOT NULL
                AND t.Teacher <> ''
                AND c.GradingSchemeID IS NOT NULL
                AND c.GradingSchemeID <> 0 ";

        //these clients do not want empty courses sent to Clever
        string enrollmentEXISTS = "";
        // For the listed clients, a section is kept only if at least one student is enrolled in
        // it. That student must be a member, must not be in grade 98, and must match both
        // dbBuildingNumber and bldgNum.
        switch (first_bldg_client_num)
        {
            case (2647):
            case (7189):
            case (1511):
                enrollmentEXISTS = @"AND EXISTS (SELECT 1 FROM " + ScheduleGrades + @" sg JOIN " + Students + @" s ON s.StuRefNum = sg.StuRefNum WHERE sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID AND s.IsMember = 1 AND s.Grade <> 98 AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + @" AND s.BuildingNumber = " + bldgNum.ToString() + @" ) ";
                break;
        }
        // Each client here has a fixed allow-list of UserCourseID values. For client 1079 the list
        // depends on whether dbBuildingNumber is 10. For client 1621 a list applies only when
        // bldgNum is 2, and other buildings of that client get no course filter.
        if (first_bldg_client_num == 1723)
        {
            CourseFilter += "AND c.UserCourseID IN (12,14,32,52,53,54,55,72,92,112,120,132,152,172,180,192,212,232,240,252,272,292,300,312,332,352,360,372,392,400,432) ";
        }
        else if (first_bldg_client_num == 1079)
        {
            if (dbBuildingNumber == 10) //Elementary
            {
                CourseFilter += "AND c.UserCourseID IN (15,27,62,63,75,96,108,111,127,142,156,171,186,216,246,259,276,291,306,319,335,350,351,352,365,376,378,381,396,411,426,440) ";
            }
            else //other buildings - all classes should be for teacher use only
            {
                CourseFilter += "AND c.UserCourseID IN (14,26,38,50,62,71,72,73,74,75,76,77,78,86,87,88,89,90,91,92,93,108,117,118,119,120,121,122,123,124,147,148,149,150,151,152,155,162,163,164,165,166,167,170,177,178,179,180,181,182,185,192,193,194,195,196,197,200,207,209,210,211,212,214,222,224,225,226,227,229,237,239,240,241,242,244,251,252,253,254,255,257,267,269,270,271,272,274,282,284,285,286,287,289,297,299,300,301,302,304,311,312,313,314,315,317,326,327,329,330,331,332,341,342,344,345,346,347,352,356,357,359,360,361,362,372,373,375,376,377,378,386,387,389,390,391,392,394,401,402,404,405,406,407,409,416,417,419,420,421,422,424,431,432,433,434,435,436,438) ";
            }
        }
        else if (first_bldg_client_num == 1621 && bldgNum == 2) //Course 7 is HS Choir and should not be sent for MS, as the same course is loaded for both MS and HS.
        {
            CourseFilter += "AND c.UserCourseID IN (7,17,27,37,47,67,78,89,100,111,131,147,165,180,193,231,242,253,264,280,295,310,324,336) ";
        }

        // All three fragments begin with AND and follow the base WHERE. An empty fragment adds
        // nothing, so the order only matters for how the query text reads.
        sql += enrollmentEXISTS;
        sql += TermFilter;
        sql += CourseFilter;
        return sql;
    }
    /// <summary>
    /// Building 150 reads the tables of dbBuildingNumber 100, and that number is also passed to
    /// LoadGrades and used in the student filter. ScheduleGrades and Students are joined as inner
    /// joins, so sections with no enrolled student in this DB building are dropped. A section also
    /// appears once for each matching enrollment.
    /// </summary>
    protected string JALREMEX_OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, int first_bldg_client_num, MySqlConnection myConnection, int dbBuildingNumber)
    {
        if (bldgNum == 150)
        {
            dbBuildingNumber = 100;
        }
        string Static_Terms = "Static_Terms";
        string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
        string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
        string SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string SysInfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBuildingNumber);
        string Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string s_bldgNum = bldgNum.ToString();
        //this client has two DB building numbers - 5 and 100, and we load student and section based upon their DBbldgNum, but we use the joint buildingnumber ( 150 ):
        string GradesClause = LoadGrades(dbBuildingNumber, yearXXYY, myConnection, first_bldg_client_num);
        string sql = "";
        string TeacherIdField;
        // DB building 5 gets teacher IDs built from "100", and every other DB building uses its
        // own number. When bldgNum is 150, dbBuildingNumber has already been changed to 100, so
        // the ID is built from "100".
        if (dbBuildingNumber == 5) //high school is DBbldgnum 5
        {
            TeacherIdField = GetTeacherIDFieldForClient(special_client_id, "100", LPAD_length);
        }
        else
        {
            TeacherIdField = GetTeacherIDFieldForClient(special_client_id, dbBuildingNumber.ToString(), LPAD_length);
        }

        //the SELECT stuff
        sql += "SELECT LPAD('" + s_bldgNum + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        // yearXXYY is parsed as an integer: '2223' gives 2223, which takes the newer format. From
        // 2122 onward, Section_id uses dbBuildingNumber plus UserCourseID. Earlier years use
        // bldgNum plus CourseNum padded to 3. A year string that is not numeric makes
        // Convert.ToInt32 throw a FormatException.
        if (Convert.ToInt32(yearXXYY) >= 2122)
            sql += ", CONCAT(LPAD('" + dbBuildingNumber.ToString() + "'," + LPAD_length.ToString() + ",'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        else
            sql += ", CONCAT(LPAD('" + s_bldgNum + "'," + LPAD_length.ToString() + ",'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        sql += ", " + TeacherIdField + " AS 'Teacher_id' ";
        if (Convert.ToInt32(yearXXYY) >= 2122)
            sql += ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        else
            sql += ", CONCAT(c.CourseName,' - #',CAST(c.CourseNum AS CHAR),' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        sql += ", '" + GradesClause + "' AS 'Grade', c.CourseName AS 'Course_name' ";
        if (Convert.ToInt32(yearXXYY) >= 2122)
            sql += ", c.UserCourseID AS 'Course_number' ";
        else
            sql += ", c.CourseNum AS 'Course_number' ";
        sql += ", cs.Period AS 'Period' , st.TermCodeDescShort AS 'Term_name' , DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS 'Term_start' , DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS 'Term_end' ";

        //the FROM stuff
        sql += @"FROM " + CourseSections + @" cs 
                 JOIN " + Courses + " c ON c.CourseNum = cs.CourseNum " +
              "JOIN " + ScheduleGrades + @" sg ON sg.Courses = cs.Coursenum AND sg.Sections = cs.SectionID 
                 JOIN " + Students + @" s ON sg.StuRefNum = s.StuRefNum " +
              "JOIN " + SysInfo_Teachers + " t ON t.TeacherNumber = cs.Teacher ";

        //the WHERE stuff
        sql += "JOIN " + Static_Terms + " st ON st.TermCode = cs.TermCode ";
        sql += "JOIN " + SysInfo_TermDates + " td ON td.TermCode = cs.TermCode ";
        sql += @" WHERE
                c.CourseName <> ''
                AND c.CourseTermType <> 0
                AND cs.TermCode <> 0
                AND cs.Period <> 255
                AND cs.TermCode IS NOT NULL
                AND cs.Period IS NOT NULL
                AND t.Teacher <> ''
                AND c.GradingSchemeID IS NOT NULL
                AND c.GradingSchemeID <> 0
                AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + @" ";
        return sql;
    }
    /// <summary>
    /// Building 209 reads the tables of dbBuildingNumber 409. School_id still shows 209, but from
    /// year 2122 onward Section_id starts with the padded 409. There is no student join, so
    /// sections with no enrollments are kept.
    /// </summary>
    protected string Solrivik_OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, int first_bldg_client_num, MySqlConnection myConnection, int dbBuildingNumber)
    {
        if (bldgNum == 209)
        {
            dbBuildingNumber = 409;
        }

        string Static_Terms = "Static_Terms";
        string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
        string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
        string SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string SysInfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBuildingNumber);
        string s_bldgNum = bldgNum.ToString();
        string GradesClause = LoadGrades(dbBuildingNumber, yearXXYY, myConnection, first_bldg_client_num);
        string TeacherIdField = GetTeacherIDFieldForClient(special_client_id, s_bldgNum, LPAD_length);

        string sql = "";
        //the SELECT stuff
        sql += "SELECT LPAD('" + s_bldgNum + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        if (Convert.ToInt32(yearXXYY) >= 2122)
            sql += ", CONCAT(LPAD('" + dbBuildingNumber.ToString() + "'," + LPAD_length.ToString() + ",'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        else
            sql += ", CONCAT(LPAD('" + s_bldgNum + "'," + LPAD_length.ToString() + ",'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0'), '-" + yearXXYY + "') AS 'Section_id' ";
        sql += ", " + TeacherIdField + " AS 'Teacher_id' ";
        if (Convert.ToInt32(yearXXYY) >= 2122)
            sql += ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        else
            sql += ", CONCAT(c.CourseName,' - #',CAST(c.CourseNum AS CHAR),' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        sql += ", '" + GradesClause + "' AS 'Grade', c.CourseName AS 'Course_name' ";
        if (Convert.ToInt32(yearXXYY) >= 2122)
            sql += ", c.UserCourseID AS 'Course_number' ";
        else
            sql += ", c.CourseNum AS 'Course_number' ";
        sql += ", cs.Period AS 'Period' , st.TermCodeDescShort AS 'Term_name' , DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS 'Term_start' , DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS 'Term_end' ";

        //the FROM stuff
        sql += @"FROM " + CourseSections + @" cs 
                 JOIN " + Courses + " c ON c.CourseNum = cs.CourseNum " +
              "JOIN " + SysInfo_Teachers + " t ON t.TeacherNumber = cs.Teacher ";

        //the WHERE stuff
        sql += "JOIN " + Static_Terms + " st ON st.TermCode = cs.TermCode ";
        sql += "JOIN " + SysInfo_TermDates + " td ON td.TermCode = cs.TermCode ";
        sql += @" WHERE
                c.CourseName <> ''
                AND c.CourseTermType <> 0
                AND cs.TermCode <> 0
                AND cs.Period <> 255
                AND cs.TermCode IS NOT NULL
                AND cs.Period IS NOT NULL
                AND t.Teacher <> ''
                AND c.GradingSchemeID IS NOT NULL
                AND c.GradingSchemeID <> 0 ";
        return sql;
    }
    /// <summary>
    /// Buildings 109 and 209 both read DB building 109's tables, while 409 and 418 map to
    /// themselves and any other value keeps the dbBuildingNumber passed in. Section_id always uses
    /// bldgNum and has no year suffix. Name always uses UserCourseID, and there is no Course_number
    /// column.
    /// </summary>
    protected string RenmeVik_OneBuildingSectionsQuery(string yearXXYY, int bldgNum, int LPAD_length, int special_client_id, int first_bldg_client_num, MySqlConnection myConnection, int dbBuildingNumber)
    {
        //Need to use DbBuildingNumber 109 in DB, but still for student IDs, we need to use BuildingNumber 209 or 109
        if (bldgNum == 109)
        {
            dbBuildingNumber = 109;
        }
        else if (bldgNum == 209)
        {
            dbBuildingNumber = 109;
        }
        else if (bldgNum == 409)
        {
            dbBuildingNumber = 409;
        }
        else if (bldgNum == 418)
        {
            dbBuildingNumber = 418;
        }

        string Static_Terms = "Static_Terms";
        string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBuildingNumber);
        string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBuildingNumber);
        string SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string SysInfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBuildingNumber);
        string Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string s_bldgNum = bldgNum.ToString();
        string GradesClause = LoadGrades(dbBuildingNumber, yearXXYY, myConnection, first_bldg_client_num);

        string TeacherIdField = GetTeacherIDFieldForClient(special_client_id, s_bldgNum, LPAD_length);

        string sql = "";
        //the SELECT stuff
        sql += "SELECT LPAD('" + s_bldgNum + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' ";
        if (Convert.ToInt32(yearXXYY) >= 2122)
            sql += ", CONCAT(LPAD('" + s_bldgNum + "'," + LPAD_length.ToString() + ",'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS 'Section_id' ";
        else
            sql += ", CONCAT(LPAD('" + s_bldgNum + "'," + LPAD_length.ToString() + ",'0'),LPAD(CAST(cs.CourseNum AS CHAR),3,'0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS 'Section_id' ";
        sql += ", " + TeacherIdField + @" AS 'Teacher_id' ";
        sql += ", CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS 'Name' ";
        sql += ", '" + GradesClause + "' AS 'Grade', c.CourseName AS 'Course_name' ";
        sql += ", cs.Period AS 'Period' , st.TermCodeDescShort AS 'Term_name' , DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS 'Term_start' , DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS 'Term_end' ";

        //the FROM stuff
        sql += @"FROM " + CourseSections + @" cs 
                 JOIN " + Courses + " c ON c.CourseNum = cs.CourseNum " +
              "JOIN " + SysInfo_Teachers + " t ON t.TeacherNumber = cs.Teacher ";

        //the WHERE stuff
        sql += @"JOIN " + Static_Terms + " st ON st.TermCode = cs.TermCode ";
        sql += @"JOIN " + SysInfo_TermDates + " td ON td.TermCode = cs.TermCode ";
        // These inner joins keep one row per qualifying enrollment. Because the WHERE clause
        // matches s.BuildingNumber to bldgNum, buildings 109 and 209 read the same tables but each
        // receives only the sections that its own students take.
        sql += @"JOIN " + ScheduleGrades + @" sg ON sg.Courses = cs.Coursenum AND sg.Sections = cs.SectionID 
                 JOIN " + Students + @" s ON sg.StuRefNum = s.StuRefNum ";
        sql += @" WHERE
                c.CourseName <> ''
                AND cs.TermCode <> 0
                AND cs.Period <> 255
                AND cs.TermCode IS NOT NULL
                AND cs.Period IS NOT NULL
                AND t.Teacher <> ''
                AND s.Grade <> 98
                AND s.IsMember = 1
                AND s.BuildingNumber = " + s_bldgNum + " " +
                "AND s.DbBuildingNumber = " + dbBuildingNumber.ToString() + " ";
        return sql;
    }
}
