public partial class schoology_output
{
/// <summary>
/// Builds a MySQL SELECT that lists the member students of one building together with their login
/// columns. The inner JOIN to the contact table drops any student who has no row there. IFNULL
/// turns a missing username, password or email into an empty string. Students with Grade 98 are
/// left out.
/// </summary>
protected string OneBuildingStudentsOnlyQuery(string yearXXYY, int bldgNum)
{
    // This name is fixed and not chosen by year, unlike the students table, so every year's query
    // joins the same contact rows.
    string stuportaltable = "StuContactRefOther";
    string studentstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
    string bldgnum = bldgNum.ToString();
    string ret = "SELECT";
    // StudentID is cast to text so that it has the same type as the UserUniqueID text the
    // enrollment queries produce for students. The 'Additional Schools' column holds a single
    // space in every row.
    ret = ret + " CAST(s.StudentID AS CHAR) AS UserUniqueID"
        + ", IFNULL(scro.username,'') AS Username"
        + ", IFNULL(scro.StudentPassword,'') AS Password"
        + ", s.FirstName AS FirstName"
        + ", s.LastName AS LastName"
        + ", IFNULL(scro.emailaddress,'') AS Email"
        + ", 'Student' AS Role"
        + ", CAST(s.DbBuildingNumber AS CHAR) AS Building"
        + ", ' ' AS 'Additional Schools'"
        + " FROM " + studentstable + " s"
        + " JOIN " + stuportaltable + " scro ON s.StuRefNum=scro.StuRefNum"
        + " WHERE s.DbBuildingNumber=" + bldgnum + " AND s.IsMember=1"
          + " AND s.Grade!=98";
    return ret;
}


/// <summary>
/// Builds a SELECT that lists each teacher who is assigned to at least one section in the year- and
/// building-specific course and section tables. The building is chosen only through those table
/// names; the WHERE clause has no building test.
/// </summary>
protected string OneBuildingActiveTeachersQuery(string yearXXYY, int bldgNum)
{
    string coursestable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
    string sectionstable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
    string teacherstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
    string bldgnum = bldgNum.ToString();
    // GROUP BY TeacherNumber keeps one row for a teacher who has several sections. An empty first
    // name is replaced by '_'. UserUniqueID pads the number to three digits, so 7 gives T007. The
    // enrollment queries produce this same form only when use_actual_teacher_num is "1" and the
    // variant honors that flag.
    string ret = "SELECT"
        + " t.TeacherNumber , CONCAT('T',LPAD(CAST(t.TeacherNumber AS CHAR),3,'0')) AS UserUniqueID"
        + ", t.username, t.TeacherPassword AS Password"
        + ", (CASE WHEN t.Firstname='' THEN '_' ELSE t.FirstName END) AS FirstName"
        + ", t.LastName, t.Email, 'Teacher' AS Role"
        + " FROM " + coursestable + " c"
        + " JOIN " + sectionstable + " cs ON cs.CourseNum=c.CourseNum"
        + " JOIN " + teacherstable + " t ON t.TeacherNumber=cs.Teacher"
        + " WHERE t.TeacherNumber>0 AND t.Teacher!=''"
        + " GROUP BY t.TeacherNumber";
    return ret;
}


/// <summary>
/// Picks the enrollment query builder by first_bldg_client_number and passes all four arguments
/// through unchanged. Every variant returns a student SELECT and a teacher SELECT joined by UNION,
/// with the same column layout.
/// </summary>
protected string OneBuildingEnrollmentQuery(string yearXXYY, 
                                            int bldgNum,
                                            int first_bldg_client_number,
                                            string use_actual_teacher_num)
{
    string ret = "";
    switch (first_bldg_client_number)
    {
        // Both numbers route to the Melrolor variant. That variant adds an xTeacherID column, so
        // its rows carry one more column than the other variants.
        case 226:
        case 1034:
            ret = OneBuildingEnrollmentQuery_Melrolor(yearXXYY, bldgNum, first_bldg_client_number, use_actual_teacher_num);
            break;
        // Each of these ten numbers shares the VALMERIA variant.
        case 202:
        case 2737:
        case 2738:
        case 2739:
        case 2740:
        case 2741:
        case 2989:
        case 2990:
        case 2991:
        case 3012:
            ret = OneBuildingEnrollmentQuery_VALMERIA(yearXXYY, bldgNum, first_bldg_client_number, use_actual_teacher_num);
            break;
        case 1837:
            ret = OneBuildingEnrollmentQuery_BraleTix(yearXXYY, bldgNum, first_bldg_client_number, use_actual_teacher_num);
            break;
        case 7035:
            ret = OneBuildingEnrollmentQuery_Norlanix(yearXXYY, bldgNum, first_bldg_client_number, use_actual_teacher_num);
            break;
        

        // Any number not listed above lands here, including 7199, which the default builder treats
        // specially.
        default:
            ret = OneBuildingEnrollmentQuery_Default(yearXXYY, bldgNum, first_bldg_client_number, use_actual_teacher_num);
            break;
    }

    return ret;
}


/// <summary>
/// Builds the enrollment rows as one student SELECT and one teacher SELECT joined by UNION. Both
/// sides emit CourseCode, UserUniqueID, Role, SectionCode, GradingPeriod, xCourseNum, xSectionID
/// and xBuilding in that order, because UNION matches columns by position. UNION also removes
/// duplicate rows. Only sections with a nonzero, non-null TermCode, a Period other than 255, and a
/// course whose GradingSchemeID is non-null and nonzero appear on either side.
/// </summary>
protected string OneBuildingEnrollmentQuery_Default(string yearXXYY, 
                                                    int bldgNum,
                                                    int first_bldg_client_number,
                                                    string use_actual_teacher_num)
{
    string studentstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
    string scheduletable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
    string coursestable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
    string sectionstable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
    string teacherstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
    
    // use two digits for YY in creation of course and section codes
    string two_digit_yearstring = yearXXYY;
    
    string and_grade_condition = "";
    // The extra condition is appended at the end of the student WHERE clause only. Teacher rows
    // for the same sections are still produced.
    if (first_bldg_client_number == 7199)
    {
        // ignore our K-4 students
        and_grade_condition = " AND s.Grade >= 5 ";
    }

    string bldgnum = bldgNum.ToString();

    // Example: with building 12 and UserCourseID '7', LPAD('12',4,'0') gives 0012 and
    // LPAD('7',3,'0') gives 007, so the code is the year string, a dash, then 0012007. GREATEST
    // keeps a longer ID such as '12345' whole instead of cutting it to three characters.
    string coursecode = " CONCAT('" + two_digit_yearstring + "-',LPAD('" + bldgnum + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS CourseCode";

    // This is the course code plus the SectionID padded to two characters, so section 3 becomes
    // 03. MySQL's LPAD returns only the first two characters of a longer value.
    string sectioncode = ", CONCAT('" + two_digit_yearstring + "-',LPAD('" + bldgnum + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS SectionCode";

    string staff_uniqueID_string;
    // With "1" the ID is T plus the teacher number padded to three digits, so 7 gives T007.
    // Otherwise the building number and the teacher number mod 200 are used: building 12 with
    // teacher 215 gives T0012015, and teacher 15 in the same building gives the same ID.
    if (use_actual_teacher_num == "1")
        staff_uniqueID_string = ", CONCAT('T',LPAD(CAST(t.TeacherNumber AS CHAR),3,'0')) AS UserUniqueID";
    else
        staff_uniqueID_string = ", CONCAT('T',LPAD('" + bldgnum + "',4,'0'),LPAD(CAST(MOD(t.TeacherNumber,200) AS CHAR),3,'0')) AS UserUniqueID";

    // The student half reaches sections through the schedule rows (sg.Courses/sg.Sections) and
    // requires sg.Sections>0. The teacher half reads sections directly, so a section with a
    // teacher but no scheduled students still yields a teacher row.
    string ret = "";
    
    // student part
    
    ret = ret + "SELECT "+ coursecode + " , CAST(s.StudentID AS CHAR) AS UserUniqueID , 'Student' AS Role " + sectioncode + " , SPACE(50) AS GradingPeriod , cs.CourseNum AS xCourseNum , cs.SectionID AS xSectionID , '" + bldgnum + "' AS xBuilding"
        + " FROM " + studentstable + " s"
        + " JOIN " + scheduletable + " sg ON sg.sturefnum=s.sturefnum"
        + " JOIN " + sectionstable + " cs ON cs.CourseNum=sg.Courses AND cs.SectionID=sg.Sections"
        + " JOIN " + coursestable + " c ON c.CourseNum=cs.CourseNum"
        + " WHERE s.Grade!=98 AND s.IsMember=1 AND s.DbBuildingNumber=" + bldgnum +
          " AND sg.Sections>0"
          + " AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL"
          + " AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0"
          + and_grade_condition;

    // teacher part
    
    ret = ret + " UNION "
        + "SELECT " + coursecode + staff_uniqueID_string + ", 'Teacher' AS Role" + sectioncode
        + ", SPACE(50) AS GradingPeriod"
        + ", cs.CourseNum AS xCourseNum"
        + ", cs.SectionID AS xSectionID"
        + ", '" + bldgnum + "' AS xBuilding"
        + " FROM " + sectionstable + " cs"
        + " JOIN " + coursestable + " c ON c.CourseNum=cs.CourseNum"
        + " JOIN " + teacherstable + " t ON t.TeacherNumber=cs.Teacher"
        + " WHERE c.CourseName!=''"
        + " AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL"
        + " AND t.Teacher!='' " // do not include X, P, or RN
        + " AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0";

    return ret;
}

/// <summary>
/// Follows the default builder, but the student half also LEFT JOINs the building's term dates. It
/// keeps a schedule row only when that row spans the whole term or has an unset start or end date.
/// This variant has no grade filter.
/// </summary>
protected string OneBuildingEnrollmentQuery_Norlanix(string yearXXYY, 
                                                    int bldgNum,
                                                    int first_bldg_client_number,
                                                    string use_actual_teacher_num)
{
    string studentstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
    string scheduletable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
    string coursestable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
    string sectionstable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
    string teacherstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
    // The term dates table is chosen per year and building, like the course and section tables. It
    // is joined on cs.TermCode.
    string termstable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, bldgNum);
    
    // use two digits for YY in creation of course and section codes
    string two_digit_yearstring = yearXXYY;
    
    string bldgnum = bldgNum.ToString();

    string coursecode = " CONCAT('" + two_digit_yearstring + "-',LPAD('" + bldgnum + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS CourseCode";

    string sectioncode = ", CONCAT('" + two_digit_yearstring + "-',LPAD('" + bldgnum + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS SectionCode";

    string staff_uniqueID_string;
    if (use_actual_teacher_num == "1")
        staff_uniqueID_string = ", CONCAT('T',LPAD(CAST(t.TeacherNumber AS CHAR),3,'0')) AS UserUniqueID";
    else
        staff_uniqueID_string = ", CONCAT('T',LPAD('" + bldgnum + "',4,'0'),LPAD(CAST(MOD(t.TeacherNumber,200) AS CHAR),3,'0')) AS UserUniqueID";

    // Students are kept when FromDate is on or before the term's StartDate and ToDate is on or
    // after its EndDate. Example: for a term running from day 10 to day 150, a row from day 5 to
    // day 160 is kept, while a row from day 5 to day 90 is not. A row whose ToDate or FromDate is
    // NULL or has UNIX_TIMESTAMP 0 is kept whatever the term dates are. With the LEFT JOIN, a
    // section whose TermCode has no term row makes the date comparison NULL, so only those
    // unset-date cases let it through.
    string ret = "";
    
    // student part
    
	ret = "SELECT"
+ coursecode
+ ", CAST(s.StudentID AS CHAR) AS UserUniqueID"
+ ", 'Student' AS Role"
+ sectioncode
+ ", SPACE(50) AS GradingPeriod"
+ ", cs.CourseNum AS xCourseNum"
+ ", cs.SectionID AS xSectionID"
+ ", '" + bldgnum + "' AS xBuilding"
+ " FROM " + studentstable + " s"
+ " JOIN " + scheduletable + " sg ON sg.sturefnum=s.sturefnum"
+ " JOIN " + sectionstable + " cs ON cs.CourseNum=sg.Courses AND cs.SectionID=sg.Sections"
+ " JOIN " + coursestable + " c ON c.CourseNum=cs.CourseNum"
+ " LEFT JOIN " + termstable + " td ON td.TermCode = cs.TermCode"
+ " WHERE s.Grade!=98 AND s.IsMember=1 AND s.DbBuildingNumber=" + bldgnum
+ " AND sg.Sections>0"
+ " AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL"
+ " AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0"
+ " AND ("
+ "      (sg.ToDate >= td.EndDate"
+ "       AND sg.FromDate <= td.StartDate)"
+ "      OR (sg.ToDate IS NULL OR UNIX_TIMESTAMP(sg.ToDate) = 0)" 
+ "      OR (sg.FromDate IS NULL OR UNIX_TIMESTAMP(sg.FromDate) = 0)"
+ "  ) "

    // teacher part
    + " UNION SELECT"
    + coursecode + staff_uniqueID_string
    + ", 'Teacher' AS Role"
    + sectioncode
    + ", SPACE(50) AS GradingPeriod"
    + ", cs.CourseNum AS xCourseNum"
    + ", cs.SectionID AS xSectionID"
    + ", '" + bldgnum + "' AS xBuilding"
    + " FROM " + sectionstable + " cs"
    + " JOIN " + coursestable + " c"
    + "  ON c.CourseNum=cs.CourseNum"
    + " JOIN " + teacherstable + " t ON t.TeacherNumber=cs.Teacher"
    + " WHERE c.CourseName!=''" 
    + " AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL"
    + " AND t.Teacher!=''" // do not include X, P, or RN
    + " AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0";

    return ret;
}


/// <summary>
/// Builds a narrower student half than the default builder. It requires a contact row with a
/// non-empty email, grades 5 through 12, and IncludeInAttendance, IsIncludeInStateReporting,
/// IsRanked and IsInHonorRoll all equal to 1. Teacher IDs always use the building-based form,
/// whatever use_actual_teacher_num holds.
/// </summary>
protected string OneBuildingEnrollmentQuery_Melrolor(string yearXXYY, 
                                                    int bldgNum,
                                                    int first_bldg_client_number,
                                                    string use_actual_teacher_num)
{
    string studentstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
    // Here the contact table serves only as a filter: the student must have a non-empty
    // emailaddress. None of its columns are selected.
    string stuportaltable = "StuContactRefOther";
    string scheduletable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
    string coursestable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
    string sectionstable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
    string teacherstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

    // use two digits for YY in creation of course and section codes

    string bldgnum = bldgNum.ToString();

    string coursecode = "";
    string sectioncode = "";
    // These codes use yearXXYY directly and have the same layout as the default builder's codes.
    coursecode = " CONCAT('" + yearXXYY + "-',LPAD('" + bldgnum + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS CourseCode";
    sectioncode = ", CONCAT('" + yearXXYY + "-',LPAD('" + bldgnum + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS SectionCode";

    // Both halves add xTeacherID as their last column: an empty string for students and
    // TeacherNumber for teachers. This keeps the column counts equal for the UNION.
    string ret = "";
    
    // student part
    
    ret = ret + "SELECT"
        + coursecode
        + ", CAST(s.StudentID AS CHAR) AS UserUniqueID"
        + ", 'Student' AS Role"
        + sectioncode
        + ", SPACE(50) AS GradingPeriod"
        + ", cs.CourseNum AS xCourseNum"
        + ", cs.SectionID AS xSectionID"
        + ", '" + bldgnum + "' AS xBuilding, '' AS xTeacherID"
        + " FROM " + studentstable + " s"
        + " JOIN " + stuportaltable + " scro ON s.StuRefNum=scro.StuRefNum"
        + " JOIN " + scheduletable + " sg ON sg.sturefnum=s.sturefnum"
        + " JOIN " + sectionstable + " cs ON cs.CourseNum=sg.Courses AND cs.SectionID=sg.Sections"
        + " JOIN " + coursestable + " c ON c.CourseNum=cs.CourseNum"
        + " WHERE s.Grade!=98 and s.IsMember=1 and s.DbBuildingNumber=" + bldgnum
        + " AND s.Grade IN (5,6,7,8,9,10,11,12) AND s.IncludeInAttendance=1 AND s.IsIncludeInStateReporting=1 AND s.IsRanked=1 AND s.IsInHonorRoll=1"
        + " AND scro.emailaddress IS NOT NULL AND scro.emailaddress!=''"
        + " AND sg.Sections>0"
        + " AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL"
        + " AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0";


    // teacher part
    
    ret = ret + " UNION "
        + "SELECT " + coursecode + ", " + " CONCAT('T',LPAD('" + bldgnum + "',4,'0'),LPAD(CAST(MOD(t.TeacherNumber,200) AS CHAR),3,'0')) AS UserUniqueID" + ", 'Teacher' AS Role" + sectioncode
        + ", SPACE(50) AS GradingPeriod"
        + ", cs.CourseNum AS xCourseNum"
        + ", cs.SectionID AS xSectionID"
        + ", '" + bldgnum + "' AS xBuilding, t.TeacherNumber as xTeacherID"
        + " FROM " + sectionstable + " cs"
        + " JOIN " + coursestable + " c  ON c.CourseNum=cs.CourseNum"
        + " JOIN " + teacherstable + " t ON t.TeacherNumber=cs.Teacher"
        + " WHERE c.CourseName!=''"
        + " AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL"
        + " AND t.Teacher!=''" // do not include X, P, or RN
        + " AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0";

    return ret;
}


/// <summary>
/// Same shape as the default builder, with two differences. Students are limited to grades 3
/// through 12, and teacher IDs are always built from the building number and the teacher number mod
/// 200, so use_actual_teacher_num has no effect.
/// </summary>
protected string OneBuildingEnrollmentQuery_VALMERIA(string yearXXYY,
                                                int bldgNum,
                     int first_bldg_client_number, 
                     string use_actual_teacher_num)
{
    string studentstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
    string scheduletable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
    string coursestable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
    string sectionstable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
    string teacherstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
    
    // use two digits for YY in creation of course and section codes

    string bldgnum = bldgNum.ToString();

    string coursecode = "";
    string sectioncode = "";
    coursecode = " CONCAT('" + yearXXYY + "-',LPAD('" + bldgnum + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS CourseCode";
    sectioncode = ", CONCAT('" + yearXXYY + "-',LPAD('" + bldgnum + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS SectionCode";

    // The grade list is applied to the student half only. Teacher rows are still produced for
    // sections that hold only lower-grade students.
    string ret = "";
    
    // student part
    
    ret = ret + "SELECT"
        + coursecode
        + ", CAST(s.StudentID AS CHAR) AS UserUniqueID"
        + ", 'Student' AS Role"
        + sectioncode
        + ", SPACE(50) AS GradingPeriod"
        + ", cs.CourseNum AS xCourseNum"
        + ", cs.SectionID AS xSectionID"
        + ", '" + bldgnum + "' AS xBuilding"
        + " FROM " + studentstable + " s"
        + " JOIN " + scheduletable + " sg ON sg.sturefnum=s.sturefnum"
        + " JOIN " + sectionstable + " cs ON cs.CourseNum=sg.Courses AND cs.SectionID=sg.Sections"
        + " JOIN " + coursestable + " c ON c.CourseNum=cs.CourseNum" 
        + " WHERE s.Grade!=98 and s.IsMember=1 and s.DbBuildingNumber=" + bldgnum
        + " AND s.Grade IN (3,4,5,6,7,8,9,10,11,12)"
        + " AND sg.Sections>0"
        + " AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL"
        + " AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0";

    // teacher part
    
    ret = ret + " UNION "
        + "SELECT " + coursecode + ", " + " CONCAT('T',LPAD('" + bldgnum + "',4,'0'),LPAD(CAST(MOD(t.TeacherNumber,200) AS CHAR),3,'0')) AS UserUniqueID" + ", 'Teacher' AS Role" + sectioncode
        + ", SPACE(50) AS GradingPeriod"
        + ", cs.CourseNum AS xCourseNum"
        + ", cs.SectionID AS xSectionID"
        + ", '" + bldgnum + "' AS xBuilding"
        + " FROM " + sectionstable + " cs"
        + " JOIN " + coursestable + " c ON c.CourseNum=cs.CourseNum"
        + " JOIN " + teacherstable + " t ON t.TeacherNumber=cs.Teacher"
        + " WHERE c.CourseName!=''"
        + " AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL"
        + " AND t.Teacher!='' " // do not include X, P, or RN
        + " AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0";

    return ret;
}


/// <summary>
/// Matches the default builder except that the student half is limited to grades 6 through 12. The
/// grade test is appended after the section and course filters.
/// </summary>
protected string OneBuildingEnrollmentQuery_BraleTix(string yearXXYY,
                                                               int bldgNum,
                                                               int first_bldg_client_number, 
                                                               string use_actual_teacher_num)
{
    string studentstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
    string scheduletable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
    string coursestable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
    string sectionstable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
    string teacherstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
    
    // use two digits for YY in creation of course and section codes

    string bldgnum = bldgNum.ToString();

    string coursecode = "";
    string sectioncode = "";
    coursecode = " CONCAT('" + yearXXYY + "-',LPAD('" + bldgnum + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS CourseCode";
    sectioncode = ", CONCAT('" + yearXXYY + "-',LPAD('" + bldgnum + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS SectionCode";

    // Unlike the Melrolor and VALMERIA variants, this one honors use_actual_teacher_num.
    string staff_uniqueID_string;
    if (use_actual_teacher_num == "1")
        staff_uniqueID_string = ", CONCAT('T',LPAD(CAST(t.TeacherNumber AS CHAR),3,'0')) AS UserUniqueID";
    else
        staff_uniqueID_string = ", CONCAT('T',LPAD('" + bldgnum + "',4,'0'),LPAD(CAST(MOD(t.TeacherNumber,200) AS CHAR),3,'0')) AS UserUniqueID";


    // The teacher half carries no grade test. A section is listed for its teacher even when all of
    // its students fall outside the grade range.
    string ret = "";
    
    // student part
    
    ret = ret + "SELECT"
        + coursecode
        + ", CAST(s.StudentID AS CHAR) AS UserUniqueID"
        + ", 'Student' AS Role"
        + sectioncode
        + ", SPACE(50) AS GradingPeriod"
        + ", cs.CourseNum AS xCourseNum"
        + ", cs.SectionID AS xSectionID"
        + ", '" + bldgnum + "' AS xBuilding"
        + " FROM " + studentstable + " s"
        + " JOIN " + scheduletable + " sg ON sg.sturefnum=s.sturefnum"
        + " JOIN " + sectionstable + " cs ON cs.CourseNum=sg.Courses AND cs.SectionID=sg.Sections"
        + " JOIN " + coursestable + " c ON c.CourseNum=cs.CourseNum" 
        + " WHERE s.Grade!=98 and s.IsMember=1 and s.DbBuildingNumber=" + bldgnum
        + " AND sg.Sections>0"
        + " AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL"
        + " AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0"
        + " AND s.Grade IN (6,7,8,9,10,11,12)"; // Excludes K-5 students

    // teacher part
    
    ret = ret + " UNION "
        + "SELECT " + coursecode + staff_uniqueID_string + ", 'Teacher' AS Role" + sectioncode
        + ", SPACE(50) AS GradingPeriod"
        + ", cs.CourseNum AS xCourseNum"
        + ", cs.SectionID AS xSectionID"
        + ", '" + bldgnum + "' AS xBuilding"
        + " FROM " + sectionstable + " cs"
        + " JOIN " + coursestable + " c ON c.CourseNum=cs.CourseNum"
        + " JOIN " + teacherstable + " t ON t.TeacherNumber=cs.Teacher"
        + " WHERE c.CourseName!=''"
        + " AND cs.TermCode!=0 AND cs.Period!=255 "
        + "AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL"
        + " AND t.Teacher!='' " // do not include X, P, or RN
        + " AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0";

    return ret;
}




/// <summary>
/// Builds a single SELECT with one row per course section of the building. Each row gives the
/// course name, the course code, a readable section name, the section code and the building. Only
/// sections with a non-empty course name, nonzero CourseTermType and TermCode, a Period other than
/// 255, and a non-null, nonzero GradingSchemeID appear. The inner join to the terms table also
/// drops sections whose TermCode has no row there.
/// </summary>
protected string OneBuildingCoursesQuery(string yearXXYY, int bldgNum, int first_bldg_client_number)
{
    // The terms table name is fixed, not chosen per year or building. The same TermCode
    // descriptions therefore apply to every building.
    string termstable = "Static_Terms";
    string coursestable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
    string sectionstable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
    string bldgnum = bldgNum.ToString();

    string coursecode = "";
    string sectioncode = "";
    // This coursecode starts with a comma because it follows CourseName in the select list. The
    // codes are built the same way as in the enrollment queries, so CourseCode and SectionCode
    // match across both outputs for the same year and building.
    coursecode = ", CONCAT('" + yearXXYY + "-',LPAD('" + bldgnum + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS CourseCode";
    sectioncode = ", CONCAT('" + yearXXYY + "-',LPAD('" + bldgnum + "',4,'0'),LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'),LPAD(CAST(cs.SectionID AS CHAR),2,'0')) AS SectionCode";

    // SectionName joins the period and the term's short description. Period 3 gives "P.3, "
    // followed by that description. Building and xBuilding both hold the building number as text.
    string ret = "";
    
    // Courses part
    ret = ret + "SELECT c.CourseName AS CourseName" + coursecode
        + ", CONCAT('P.',CAST(cs.Period AS CHAR),', ',st.TermCodeDescShort) AS SectionName" + sectioncode + ", '" + bldgnum + "' AS Building, SPACE(50) AS GradingPeriod"
        + ", cs.CourseNum AS xCourseNum"
        + ", cs.SectionID AS xSectionID"
        + ", '" + bldgnum + "' AS xBuilding"
        + " FROM " + sectionstable + " cs"
        + " JOIN " + coursestable + " c ON c.CourseNum=cs.CourseNum"
        + " JOIN " + termstable + " st ON st.TermCode = cs.TermCode"
        + " WHERE c.CourseName!=''"
        + " AND c.CourseTermType!=0 AND cs.TermCode!=0 AND cs.Period!=255 "
        + "AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL"
        + " AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0";
    
    return ret;
}
}
