/*
 * Posts one student's per-term course grades for one school year to the grades API and appends
 * report rows to dt_detail for posts and for skipped cases. SendOneStudentGrades_v6 runs one
 * joined MySQL query for the student's graded sections, then loads whole lookup tables for grade
 * names, scheme details, the term crosswalk and term dates. Each section with a state course code
 * takes one of three paths: non-inverted schemes walk every crosswalk row, quarter-inverted
 * schemes walk Qtr1 to Qtr4, and hex-inverted schemes walk Hex1 to Hex6. Each path looks up the
 * section association start date, builds grade, period and section references, and posts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Data;
using System.Diagnostics;

using MySql.Data.MySqlClient;

using SolviVex;
using GalmeNia;
using IxteZa;

using MelbeLix.Sdk.v6.Models.Resources;
using MelbeLix.Sdk.v6.Api.Resources;
using MelbeLix.Sdk.Client;


    public partial class ralvobex_ne : ralvobex_zenretix
    {
        /// <summary>
        /// Takes the student's state ID, reference number and display name, and two building
        /// numbers: BuildingNumber goes to GetSchoolId and DbBuildingNumber, which must parse as an
        /// int, goes into the table names. It also takes a four-digit yearXXYY such as "2021" and
        /// the API configuration. dt_detail is the report table that outcome rows are appended to,
        /// and dt_AllDescriptors is only passed on in the hex path. A non-empty courseNumber limits
        /// the query to one course, and the default empty string sends all of the student's
        /// courses.
        /// </summary>
        public static void SendOneStudentGrades_v6(MySqlConnection myConnection, string stateId, string stuRefNum, string last_first,
            string BuildingNumber, string DbBuildingNumber,
            ref DataTable dt_AllDescriptors,
            string yearXXYY, Configuration clientConfigV7 , 
            ref DataTable dt_detail, string courseNumber = "")
        {
            // Started at entry. The no-state-ID row below reports the time since entry, because no
            // restart has happened by then.
            Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();

            // Both years come from the four-character yearXXYY: "2021" gives thisSchoolYear 2020
            // from its first two digits and thisSchoolYear4 2021 from its last two. A string
            // shorter than four characters makes Substring throw, and non-digits make
            // Convert.ToInt16 throw. thisSchoolYear picks between the old and new course ID
            // columns, and thisSchoolYear4 is the school year sent in each API reference.
            Int16 thisSchoolYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            Int16 thisSchoolYear4 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

            string addSTandIDClassName1 = "";
            // getStateIDColumn returns the column expression that the grades query selects AS
            // StateId. Through the ref argument it can also set extra SQL, which is spliced in
            // after the last join and before WHERE. Both strings go into the SQL text exactly as
            // returned.
            string stateIDColumnName = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref addSTandIDClassName1);

            // Prefix for grading period descriptor URIs in the indexed and quarter paths; the hex
            // path resolves its descriptor through GetDescriptorURLandValue instead.
            string urlPrefix = "uri://education.ne.gov/GradingPeriodDescriptor#";
            string urlValue = "";

            // Jump out if student has no stateId
            if (string.IsNullOrEmpty(stateId))
            {
                // No StateId code for this student
                DataRow err_row = dt_detail.NewRow();
                // Checked before any database work, so a student with a null or empty state ID
                // costs no queries; this row names the student only by last_first and this method
                // sets no ERROR_CODE for it.
                err_row["ERROR_STU"] = "Student: " + last_first;
                err_row["ERROR"] = "Student with no State ID";
                err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);

                return;
            }

            // Parsed only after the state ID check, so a non-numeric DbBuildingNumber throws here.
            // The int selects the building-specific course, section, room, term date and grade
            // value tables.
            int buildingNumber = Convert.ToInt32(DbBuildingNumber);

            // Tables
            string tableStudent = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // Students, grades and teachers tables are named by year only, while courses,
            // sections, rooms, term dates and grade values are named by year and building. The
            // names are concatenated straight into the SQL below.
            string tableGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string tableCourses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, buildingNumber);
            string tableSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, buildingNumber);
            string tableTeacher = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string tableRoom = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, buildingNumber);
            // Term codes, grading schemes, scheme details and the term crosswalk are fixed table
            // names with no year or building in them, so the same rows serve every year and
            // building.
            string tableTermCodes = "Static_Terms";
            string tableTerm = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, buildingNumber);
            string tableGradeValues = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, buildingNumber);
            string tableGradingSchemes = "static_gradingschemes";
            string tableGradingSchemesDetail = "static_GradingSchemesDetail";
            string tableGradingCrosswalk = "static_GradingTermCrosswalk";

            string whereclause = string.Empty;

            // Add to where clause if course included
            // Get all section for one course
            if (!string.IsNullOrEmpty(courseNumber))
            {
                long courseNumberValue;
                // A numeric course number goes into the SQL bare, in the form long.ToString
                // produces, so "0123" becomes 123 and its leading zero is lost. Anything else is
                // escaped with MySqlHelper.EscapeString and quoted, so "AB-1" becomes 'AB-1'.
                string courseNumberSql = long.TryParse(courseNumber, out courseNumberValue) ? courseNumberValue.ToString() : "'" + MySqlHelper.EscapeString(courseNumber) + "'";

                whereclause = " AND c.UserCourseID = " + courseNumberSql + " ";

                // Years before 2021 match the filter against CourseNum instead of UserCourseID,
                // the same choice the loop below makes for apiCourseId.
                if (thisSchoolYear < 2021)
                {
                    whereclause = " AND c.CourseNum = " + courseNumberSql + " ";
                }
            }

            long stuRefNumValue;
            // Uses the same bare-or-quoted formatting as the course number, and a null stuRefNum
            // fails TryParse and becomes ''. The query below inner-joins grades to students,
            // sections, courses, schemes, crosswalk and scheme details, so a section missing any
            // of those rows yields no row at all. Rooms, teachers, term codes and term dates are
            // left joins and give nulls when absent. A term code matched by several crosswalk rows
            // gives one row per match, and students whose Grade is 98 are excluded.
            string stuRefNumSql = long.TryParse(stuRefNum, out stuRefNumValue) ? stuRefNumValue.ToString() : "'" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'";

            // Build main table for all data
            DataTable dt_grades = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.ScedCode , " +
                                                    "c.GradingSchemeID AS GradingScheme , gsd.IsInvertedScheme , " +
                                                    "cs.SectionID , cs.TermCode , tcc.RalvoBexTermDescriptor_NE_V3, tcc.ColumnNameShort , tc.TermCodeDescShort , tcc.RalvoBexTermDescriptor_V3, cs.Period , cs.Teacher, cs.Room, cs.ControllingDistrict , " +
                                                    "cs.PrimaryTeacherClassroomPosition AS ClassroomPosition , tch.FileFolder AS FileFolderNumber , tch.Teacher AS DisplayName , tch.FileFolder AS StaffID , rm.room AS Classroom , " +
                                                    "td.TermCode as TermCodeAlt , s.LastName , s.FirstName , s.Grade AS GradeLevel , s.BuildingNumber , " + stateIDColumnName + " AS StateId , " +
                                                    "Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate , Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate , gs.TermType , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor , " +
                                                    "sg.ExamGrade , sg.YearGrade , sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , sg.Qtr4Grade , sg.Sem1Grade , sg.Sem2Grade , sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , " +
                                                    "sg.Hex1Grade , sg.Hex2Grade , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , sg.SummerGrade " +

                                                    "FROM " + tableGrades + " sg " +
                                                    "JOIN " + tableStudent + " s ON sg.StuRefNum = s.StuRefNum " +
                                                    "JOIN " + tableSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                                                    "JOIN " + tableCourses + " c ON cs.CourseNum = c.CourseNum " +
                                                    "JOIN " + tableGradingSchemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
                                                    "LEFT JOIN " + tableRoom + " rm ON cs.Room = rm.RoomNumber " +
                                                    "LEFT JOIN " + tableTeacher + " tch ON cs.Teacher = tch.TeacherNumber " +
                                                    "LEFT JOIN " + tableTermCodes + " tc ON tc.TermCode = cs.TermCode " +
                                                    "LEFT JOIN " + tableTerm + " td ON td.TermCode = cs.TermCode " +
                                                    "JOIN " + tableGradingCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
                                                    "JOIN " + tableGradingSchemesDetail + " gsd ON gsd.GradingSchemeID = c.GradingSchemeID " + addSTandIDClassName1 +
                                                    " WHERE s.StuRefNum=" + stuRefNumSql + whereclause +
                                                     " AND s.Grade!=98;", myConnection);


            // Grade value lines for this year and building. GetGradeName is passed this table with
            // each stored grade number, and all rows and all three paths share this one read.
            DataTable dt_grade_values = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber as GradeNumber , Name as GradeName , IsCredit " +
                                                        "FROM " + tableGradeValues + ";", myConnection);

            // All scheme detail rows are loaded once and filtered in memory with DataTable.Select
            // by GradingSchemeID for each grade, instead of being queried per section.
            DataTable dt_AllGradingSchemesDetail = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + tableGradingSchemesDetail, myConnection);

            // The whole crosswalk is loaded, not only the rows for the section's term code. The
            // indexed path walks every one of these rows for every grades row and reads the grades
            // column that each row names.
            DataTable dt_AllGradingTermCrosswalk = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + tableGradingCrosswalk, myConnection);

            // Matched in memory by TermCode. Its StartDate is the raw column value, not the
            // %c/%e/%Y text that the grades query produces, and it is the date that GetDayNumber
            // is asked about.
            DataTable dt_termDates = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + tableTerm, myConnection);


            // Looked up from the BuildingNumber string, not DbBuildingNumber. It is used as the
            // school ID in each reference and association lookup and in the student line of report
            // rows.
            int schoolId = Common_thread_safe.GetSchoolId(BuildingNumber, myConnection, yearXXYY);

            // One API client serves every post made for this student.
            GradesApi api = new GradesApi(clientConfigV7);
            Dictionary<string, string> headerInfo = new Dictionary<string, string>();
            // Declared outside the loop and reused across posts; after each successful response
            // they take their values from TryGetValue.
            string headerElapsedMilliseconds = "";
            string headerRetriesInvoked = "";
            string headerHttpStatusCodes = "";

            // Loops thru grades and courses
            for (int z = 0; z < dt_grades.Rows.Count; z++)
            {
                // A row without a state course code goes to the error branch at the end of the
                // loop. The course ID is chosen first so that branch can name the course.
                string scedCode = dt_grades.Rows[z]["ScedCode"].ToString();

                string apiCourseId = "";
                // Years up to 2020 send CourseNum as the API course ID, and later years send
                // UserCourseID; the same ID is padded into the section code and used in the
                // association lookup. For yearXXYY "2021", thisSchoolYear is 2020, so CourseNum is
                // used.
                if (thisSchoolYear < 2021)
                {
                    apiCourseId = dt_grades.Rows[z]["CourseNum"].ToString();
                }
                else if (thisSchoolYear >= 2021)
                {
                    apiCourseId = dt_grades.Rows[z]["UserCourseID"].ToString();
                }

                if (!string.IsNullOrEmpty(scedCode))
                {
                    // Get required info
                    string lastName = dt_grades.Rows[z]["LastName"].ToString();
                    string firstName = dt_grades.Rows[z]["FirstName"].ToString();
                    string grade_level = dt_grades.Rows[z]["GradeLevel"].ToString();
                    string period = dt_grades.Rows[z]["Period"].ToString();
                    string courseName = dt_grades.Rows[z]["CourseName"].ToString();
                    string room = dt_grades.Rows[z]["Classroom"].ToString();

                    string zenretixTermCode = dt_grades.Rows[z]["TermCode"].ToString();
                    // secondaryTermCode is sent in the section association reference and shown in
                    // messages. The quarter and hex paths overwrite it with a name per period, and
                    // it is read again from the row for the next section.
                    string secondaryTermCode = dt_grades.Rows[z]["RalvoBexTermDescriptor_NE_V3"].ToString();
                    string ralvoBexTermDescriptor = dt_grades.Rows[z]["RalvoBexTermDescriptor_NE_V3"].ToString();
                    // Cannot be null here because the inner join on GradingSchemeID drops rows
                    // whose scheme ID is null. The value filters scheme details and decides
                    // between the quarter and hex paths.
                    Int32 gradingScheme = Convert.ToInt32(dt_grades.Rows[z]["GradingScheme"]);

                    string sectionID = dt_grades.Rows[z]["SectionID"].ToString();
                    string courseTermType = dt_grades.Rows[z]["CourseTermType"].ToString();
                    string termCodeDescShort = dt_grades.Rows[z]["TermCodeDescShort"].ToString();

                    // Only the indexed path reads this value, where "A" or "SU" forces grading
                    // period number 1.
                    string ralvoBexTermCode = dt_grades.Rows[z]["RalvoBexTermDescriptor_V3"].ToString();

                    // False sends the row through the indexed path, which walks the crosswalk.
                    // True routes it to the quarter path, the hex path or the unexpected-scheme
                    // row, depending on the scheme ID.
                    Boolean grading_scheme_IsInvertedScheme = Convert.ToBoolean(dt_grades.Rows[z]["IsInvertedScheme"]);

                    // In the inverted paths, this section's short column name decides which
                    // quarters or hexters are sent; the indexed path replaces it with each
                    // crosswalk row's ColumnNameShort.
                    string columnNameShort = dt_grades.Rows[z]["ColumnNameShort"].ToString();

                    // Holds the grades query's formatted term start only until the indexed path
                    // replaces it with the association's start date; the initial value is never
                    // sent.
                    string termStartDate = dt_grades.Rows[z]["StartDate"].ToString();

                    if (!grading_scheme_IsInvertedScheme)
                    {
                        // Indexed grades

                        // loop thru columns
                        for (int x = 0; x < dt_AllGradingTermCrosswalk.Rows.Count; x++)
                        {
                            // ColumnName must name a column that the grades query returns, such as
                            // Qtr1Grade, or the DataRow indexer throws ArgumentException.
                            string col = dt_AllGradingTermCrosswalk.Rows[x]["ColumnName"].ToString();
                            string zenretixTermType = dt_AllGradingTermCrosswalk.Rows[x]["ZENRETIXTermCode"].ToString();
                            // Convert.ToInt16 throws on a DBNull grade. A zero is treated as no
                            // grade: the crosswalk row is skipped and no report row is written.
                            Int16 grade_num_val = Convert.ToInt16(dt_grades.Rows[z][col]);

                            // Overwritten for each crosswalk row, and then used to pick the scheme
                            // detail column, the grading period number and the Term text in report
                            // rows.
                            columnNameShort = dt_AllGradingTermCrosswalk.Rows[x]["ColumnNameShort"].ToString();
                            if (grade_num_val != 0)
                            {
                                // We have a grade to send
                                Boolean is_credit = false;
                                // The name is trimmed before the checks below, so names padded
                                // with spaces are compared and sent without them.
                                string grade_desc = GetGradeName(dt_grade_values, grade_num_val, out is_credit);
                                grade_desc = grade_desc.Trim();

                                // Blank names and names starting with an uppercase W produce
                                // nothing, not even a report row.
                                if ((grade_desc != "") && (!grade_desc.StartsWith("W")))
                                {
                                    // A fresh one-column string table is made for each grade.
                                    // GetOneStudentsSectionAssociationsForACourse receives it by
                                    // ref, and the code afterwards reads StartDate from whatever
                                    // rows it then holds.
                                    DataTable dt_staTable = new DataTable();
                                    DataColumn dc = new DataColumn();
                                    dc = new DataColumn();
                                    dc.DataType = System.Type.GetType("System.String");
                                    dc.ColumnName = "StartDate";
                                    dt_staTable.Columns.Add(dc);

                                    // Validate using the zenretix term codes since we only have ones without the 0
                                    if (zenretixTermType == "17")
                                    {
                                        // Check for a year grade send it with the 1st qrt date
                                        zenretixTermType = "1";
                                    }

                                    // Only the first term dates row that matches the crosswalk
                                    // term code (after the 17-to-1 rewrite) is used. If none
                                    // matches, the grade is reported as having undefined term
                                    // dates.
                                    DataRow[] termRows2 = dt_termDates.Select("TermCode=" + zenretixTermType);
                                    if (termRows2.Length > 0)
                                    {
                                        // This term start date, not the association's, is what
                                        // GetDayNumber is asked about below.
                                        string sectionStartDate = termRows2[0]["StartDate"].ToString();

                                        // Example: apiCourseId "123", SectionID "7" and
                                        // TermCodeDescShort "S1" give C00123_S007_S1. PadLeft
                                        // never shortens, so longer IDs pass through whole. The
                                        // quarter path builds the same code, while the hex path
                                        // uses H1 to H6 as the suffix.
                                        string complexSectionCode = "C" + apiCourseId.PadLeft(5, '0') + "_S" + sectionID.PadLeft(3, '0') + "_" + termCodeDescShort;                                       

                                        // Get all sections for current Student
                                        GetOneStudentsSectionAssociationsForACourse(stateId, apiCourseId, complexSectionCode, schoolId, clientConfigV7, ref dt_detail, ref dt_staTable);

                                        // sort by startdate DESC, to get the most recent one
                                        DataView dv_dt_staTable = dt_staTable.AsDataView();
                                        // ToTable copies the view in its sorted order, so Rows[0]
                                        // below is the first StartDate in that order.
                                        dv_dt_staTable.Sort = "StartDate DESC";
                                        dt_staTable = dv_dt_staTable.ToTable();

                                        // No rows means the lookup found no association for this
                                        // section code, and that case gets its own report row
                                        // naming the code.
                                        if (dt_staTable.Rows.Count > 0)
                                        {
                                            // We have at least one row
                                            termStartDate = dt_staTable.Rows[0]["StartDate"].ToString().Trim();

                                            // A blank first StartDate is reported as a missing
                                            // section start date instead of being parsed.
                                            if (termStartDate != "")
                                            {
                                                // DateTime.Parse uses the current culture and throws
                                                // on text it cannot read. The reference combines the
                                                // association start date, course ID, school ID,
                                                // thisSchoolYear4, section code, term text and state
                                                // ID.
                                                RalvoBexStudentSectionAssociationReference studentSectionAssociationReference = new RalvoBexStudentSectionAssociationReference(DateTime.Parse(termStartDate),
                                                    apiCourseId, schoolId, thisSchoolYear4, complexSectionCode, secondaryTermCode, stateId);
                                                #region RalvoBexGradingPeriodReference
                                                // Get Flavor of GradeTypeDescriptor
                                                string descriptorFlavorName = "";
                                                // Scheme detail rows for this grading scheme; only
                                                // the first match is read.
                                                DataRow[] rows_dw = dt_AllGradingSchemesDetail.Select("GradingSchemeID=" + gradingScheme.ToString());
                                                if (rows_dw.Length > 0)
                                                {
                                                    // The detail table has one column per crosswalk
                                                    // short name, so a ColumnNameShort with no matching
                                                    // detail column makes the indexer throw.
                                                    descriptorFlavorName = rows_dw[0][columnNameShort].ToString();
                                                }
                                                // An empty descriptor name skips the grade silently,
                                                // with no report row.
                                                if (descriptorFlavorName != "")
                                                {
                                                    // A zero result from GetDayNumber is reported as a
                                                    // missing day number, and nothing is posted.
                                                    if (GetDayNumber(myConnection, yearXXYY, sectionStartDate) != 0)
                                                    {
                                                        // Any stored name other than Final is sent as
                                                        // Grading Period.
                                                        if (descriptorFlavorName != "Final")
                                                        {
                                                            // Only two types allowed by this resource:  "Final and Grading Period"
                                                            descriptorFlavorName = "Grading Period";
                                                        }

                                                        // The grade type is a literal URI built from the
                                                        // name, so only Final or Grading Period can follow
                                                        // the # on this path.
                                                        string gradeTypeDescriptor = "uri://ralvobex.org/GradeTypeDescriptor#" + descriptorFlavorName;


                                                        // What is the term/schoolYearTypeReference ?
                                                        Int32 number_grading_period = 1;
                                                        // A section term code of A or SU gives period 1
                                                        // whatever the crosswalk column is.
                                                        if (ralvoBexTermCode == "A" || ralvoBexTermCode == "SU")
                                                        {
                                                            number_grading_period = 1;
                                                        }
                                                        else
                                                        {
                                                            // A Year column also gives period 1; every other
                                                            // name goes through the last-character rule.
                                                            if (columnNameShort == "Year")
                                                            {
                                                                number_grading_period = 1;
                                                            }
                                                            else
                                                            {
                                                                // Example: "Qtr3" gives 3 and "Sem2" gives 2. A name
                                                                // that does not end in a digit makes Convert.ToInt16
                                                                // throw FormatException.
                                                                number_grading_period = Convert.ToInt16(columnNameShort.Substring(columnNameShort.Length - 1, 1));
                                                            }

                                                        }


                                                        // The descriptor code comes from the same crosswalk
                                                        // row as the grade column and is appended to
                                                        // urlPrefix.
                                                        urlValue = dt_AllGradingTermCrosswalk.Rows[x]["RalvoBexGradingPeriodDescriptorCode"].ToString();
                                                        // Pairs the crosswalk descriptor URI with the
                                                        // computed period number, schoolId and
                                                        // thisSchoolYear4; for example, column Qtr2 yields
                                                        // number 2.
                                                        RalvoBexGradingPeriodReference periodReference = new RalvoBexGradingPeriodReference(urlPrefix + urlValue, Convert.ToInt16(number_grading_period),
                                                            schoolId, thisSchoolYear4, null);
                                                        #endregion

                                                        #region RalvoBexGrade
                                                        //---------------
                                                        string letterGradeEarned = grade_desc;
                                                        // A positive My_atol result is sent as the numeric
                                                        // grade, and otherwise numeric is 0. On this path
                                                        // the letter grade is sent too, even when the grade
                                                        // is numeric, while the quarter and hex paths clear
                                                        // it.
                                                        int numericGradeEarned = My_atol(grade_desc);
                                                        double tmp_numericGradeEarned = 0;
                                                        if (numericGradeEarned > 0)
                                                        {
                                                            // Is number
                                                            tmp_numericGradeEarned = numericGradeEarned;
                                                        }
                                                        else
                                                        {
                                                            // Gradevalues has no numeric values
                                                            letterGradeEarned = grade_desc;
                                                        }


                                                        // The string form of Guid.Empty fills the first
                                                        // argument for every grade. Grade type, period
                                                        // reference, section reference, letter and numeric
                                                        // grade are the only other values given.
                                                        RalvoBexGrade grade = new RalvoBexGrade(Guid.Empty.ToString(), gradeTypeDescriptor, periodReference, studentSectionAssociationReference, null, null, null, null,
                                                        letterGradeEarned, tmp_numericGradeEarned, null, null);
                                                        #endregion

                                                        #region "Posting"
                                                        int statusCode = 0;
                                                        string errorMessage = "";
                                                        // Reset before each post so that a post that throws
                                                        // leaves the three header columns empty, instead of
                                                        // repeating the previous post's values.
                                                        headerInfo.Clear();
                                                        headerElapsedMilliseconds = "";
                                                        headerRetriesInvoked = "";
                                                        headerHttpStatusCodes = "";
                                                        try
                                                        {
                                                            // Only ApiException is caught; any other exception
                                                            // leaves the method and abandons the remaining
                                                            // grades.
                                                            var response = api.PostGradeWithHttpInfo(grade);

                                                            statusCode = response.StatusCode;

                                                            // TryGetValue sets the output to null for a missing
                                                            // key, so a header that is absent leaves its report
                                                            // column null.
                                                            headerInfo = (Dictionary<string, string>)response.Headers;

                                                            if (headerInfo != null)
                                                            {
                                                                headerInfo.TryGetValue("ElapsedMilliseconds", out headerElapsedMilliseconds);
                                                                headerInfo.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
                                                                headerInfo.TryGetValue("HttpStatusCodes", out headerHttpStatusCodes);

                                                            }
                                                        }
                                                        catch (MelbeLix.Sdk.Client.ApiException e)
                                                        {
                                                            // A failed post does not stop the loop: its status
                                                            // code and message go into the report row, and the
                                                            // next grade is tried.
                                                            statusCode = e.ErrorCode;
                                                            errorMessage = e.Message;
                                                        }

                                                        // Every post, successful or not, adds one row. ERROR
                                                        // starts with the status code either way, and
                                                        // JSON_SENT holds the grade as ToJson serialized it.
                                                        DataRow err_row = dt_detail.NewRow();
                                                        err_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  SchoolID: " + schoolId.ToString() + "  Course: " + apiCourseId + "  Term: " + columnNameShort + "  Period: " + period + "  Grade: " + grade_desc;
                                                        err_row["ERROR"] = statusCode.ToString() + " SendOneStudentGrade  " + errorMessage;
                                                        err_row["ERROR_CODE"] = statusCode.ToString();
                                                        err_row["JSON_SENT"] = grade.ToJson();
                                                        err_row["API_RunDuration"] = headerElapsedMilliseconds;
                                                        err_row["RetriesInvoked"] = headerRetriesInvoked;
                                                        err_row["HttpStatusCodes"] = headerHttpStatusCodes;
                                                        err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                                        // Each restart makes ZENRETIX_RunDuration measure
                                                        // only the work since the previous report row.
                                                        stopWatch.Restart();

                                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);
                                                        #endregion
                                                    }
                                                    else
                                                    {
                                                        // No Day number
                                                        DataRow err_row = dt_detail.NewRow();
                                                        // Uses the same student line as a posted grade, so a
                                                        // missing day number can be traced to its course,
                                                        // term and period.
                                                        err_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  SchoolID: " + schoolId.ToString() + "  Course: " + apiCourseId + "  Term: " + columnNameShort + "  Period: " + period + "  Grade: " + grade_desc;
                                                        err_row["ERROR"] = "Day Number not defined for " + columnNameShort + " start date.";
                                                        err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                                        stopWatch.Restart();

                                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);

                                                    }


                                                }

                                            }
                                            else
                                            {
                                                // No section start date on file
                                                DataRow err_row = dt_detail.NewRow();
                                                err_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  SchoolID: " + schoolId.ToString() + "  Course: " + apiCourseId + "  Term: " + columnNameShort + "  Period: " + period + "  Grade: " + grade_desc;
                                                // The association existed, but its first StartDate
                                                // was blank; the message names the section's term
                                                // text.
                                                err_row["ERROR"] = "Section Start Date not set for term: " + secondaryTermCode;
                                                err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                                stopWatch.Restart();

                                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);


                                            }


                                        }
                                        else
                                        {
                                            // No StudentsSectionAssociations at all for the student
                                            DataRow err_row = dt_detail.NewRow();

                                            err_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  SchoolID: " + schoolId.ToString() + "  Course: " + apiCourseId + "  Term: " + columnNameShort + "  Period: " + period + "  Grade: " + grade_desc;
                                            // stateDataSystemBrandname names the receiving system
                                            // in the message. The full section code is included so
                                            // it can be compared with what was submitted.
                                            err_row["ERROR"] = "No StudentsSectionAssociation submitted to " + stateDataSystemBrandname + " for this student for SectionID: " + complexSectionCode + " term: " + secondaryTermCode;
                                            err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                            stopWatch.Restart();

                                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);


                                        }

                                    }
                                    else
                                    {
                                        // No term dates
                                        DataRow err_row = dt_detail.NewRow();

                                        // Unlike the other rows in this loop, this one has no
                                        // ERROR_STU, so only the term short name identifies it.
                                        err_row["ERROR"] = "Undefined Term Dates for: " + columnNameShort;
                                        err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                        stopWatch.Restart();

                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);

                                    }

                                }

                            }

                        }

                    }
                    else if (IsQuarterInvertedGradingSchemeId(gradingScheme))
                    {
                       
                        #region Do Quarters
                        // Quarter-inverted schemes read Qtr1Grade to Qtr4Grade from the one
                        // section row, and the section's ColumnNameShort decides which of them are
                        // sent.
                        for (int x = 1; x <= 4; x++)
                        {
                            string gradeTypeDescriptor = "";
                            string col = "Qtr" + x.ToString();
                            string zenretixTermType = "Q" + x.ToString();

                            Boolean should_send_grade = false;
                            // Sem1 sections send quarters 1 and 2, and Sem2 sections send quarters
                            // 3 and 4. Any other short name sends no quarter and writes no report
                            // row.
                            switch (columnNameShort)
                            {
                                case "Sem1":
                                    if ((col == "Qtr1") || (col == "Qtr2"))
                                    {
                                        should_send_grade = true;
                                    }

                                    break;
                                case "Sem2":
                                    if ((col == "Qtr3") || (col == "Qtr4"))
                                    {
                                        should_send_grade = true;
                                    }


                                    break;

                                default:

                                    break;
                            }

                            if (should_send_grade)
                            {

                                #region "Quarters";

                                // What is the descriptorValueName?
                                string urlValue_qrt = "";
                                Int32 number_grading_period = 1;
                                Boolean is_credit = false;
                                // Unlike the indexed path, a zero grade number is not skipped
                                // first; it goes to GetGradeName, and only the name checks below
                                // filter it. A DBNull value makes Convert.ToInt16 throw.
                                Int16 grade_num_val_qrt = Convert.ToInt16(dt_grades.Rows[z][col + "Grade"]);
                                string grade_desc_qrt = GetGradeName(dt_grade_values, grade_num_val_qrt, out is_credit);

                                // The blank test trims the name, but the W test and the letter
                                // grade sent use the untrimmed name.
                                if ((grade_desc_qrt.Trim() != "") && (!grade_desc_qrt.StartsWith("W")))
                                {
                                    DataTable dt_staTable = new DataTable();
                                    DataColumn dc = new DataColumn();
                                    dc = new DataColumn();
                                    dc.DataType = System.Type.GetType("System.String");
                                    dc.ColumnName = "StartDate";
                                    dt_staTable.Columns.Add(dc);

                                    // Each quarter fixes its term text, its descriptor code for
                                    // urlPrefix, its period number 1 to 4, and a term dates code 4
                                    // to 7 for the lookup below. Example: Qtr3 gives Third
                                    // Quarter, code 17, period 3 and term dates code 6.
                                    switch (col)
                                    {
                                        case "Qtr1":

                                            secondaryTermCode = "First Quarter";
                                            urlValue_qrt = "03";
                                            number_grading_period = 1;
                                            zenretixTermCode = "4";
                                            break;
                                        case "Qtr2":
                                            secondaryTermCode = "Second Quarter";
                                            urlValue_qrt = "10";
                                            number_grading_period = 2;
                                            zenretixTermCode = "5";
                                            break;
                                        case "Qtr3":
                                            secondaryTermCode = "Third Quarter";
                                            urlValue_qrt = "17";
                                            number_grading_period = 3;
                                            zenretixTermCode = "6";
                                            break;
                                        case "Qtr4":
                                            secondaryTermCode = "Fourth Quarter";
                                            urlValue_qrt = "08";
                                            number_grading_period = 4;
                                            zenretixTermCode = "7";
                                            break;

                                        default:

                                            break;

                                    }
                                    // Validate using the zenretix term codes since we only have ones without the 0
                                    DataRow[] termRows2 = dt_termDates.Select("TermCode=" + zenretixTermCode);
                                    // Looks up the quarter's own term dates row instead of the
                                    // section's term code, so each quarter's start date is checked
                                    // separately.
                                    if (termRows2.Length > 0)
                                    {
                                        string sectionStartDate = termRows2[0]["StartDate"].ToString();

                                        // Same code as the indexed path, built from
                                        // TermCodeDescShort, so every quarter of one section looks
                                        // up the same association.
                                        string complexSectionCode = "C" + apiCourseId.PadLeft(5, '0') + "_S" + sectionID.PadLeft(3, '0') + "_" + termCodeDescShort;                                        

                                        // Called once per quarter sent, so a Sem1 section runs the
                                        // same association lookup twice.
                                        GetOneStudentsSectionAssociationsForACourse(stateId, apiCourseId, complexSectionCode, schoolId, clientConfigV7, ref dt_detail, ref dt_staTable);

                                        // sort by startdate DESC, to get the most recent one
                                        DataView dv_dt_staTable = dt_staTable.AsDataView();
                                        dv_dt_staTable.Sort = "StartDate DESC";
                                        dt_staTable = dv_dt_staTable.ToTable();

                                        if (dt_staTable.Rows.Count > 0)
                                        {
                                            // We have at least one row
                                            string termStartDateStr = dt_staTable.Rows[0]["StartDate"].ToString();

                                            if (termStartDateStr != "")
                                            {

                                                // The reference carries the quarter's term text,
                                                // such as Third Quarter, instead of the section's
                                                // crosswalk descriptor.
                                                RalvoBexStudentSectionAssociationReference studentSectionAssociationReference = new RalvoBexStudentSectionAssociationReference(DateTime.Parse(termStartDateStr),
                                                    apiCourseId, schoolId, thisSchoolYear4, complexSectionCode, secondaryTermCode, stateId);

                                                #region RalvoBexGradingPeriodReference
                                                // Get Flavor of GradeTypeDescriptor
                                                string descriptorFlavorName = "";
                                                DataRow[] rows_dw = dt_AllGradingSchemesDetail.Select("GradingSchemeID=" + gradingScheme.ToString());
                                                if (rows_dw.Length > 0)
                                                {
                                                    descriptorFlavorName = rows_dw[0][columnNameShort].ToString();
                                                }

                                                // The day number check uses the quarter's term dates
                                                // StartDate.
                                                if (GetDayNumber(myConnection, yearXXYY, sectionStartDate) != 0)
                                                {

                                                    // Quarter grades are always posted with the Final
                                                    // grade type.
                                                    descriptorFlavorName = "Final";
                                                    gradeTypeDescriptor = "uri://ralvobex.org/GradeTypeDescriptor#" + descriptorFlavorName;

                                                    // Example: Qtr2 gives urlPrefix followed by "10",
                                                    // with period 2.
                                                    RalvoBexGradingPeriodReference periodReference = new RalvoBexGradingPeriodReference(urlPrefix + urlValue_qrt, Convert.ToInt16(number_grading_period),
                                                      schoolId, thisSchoolYear4, null);
                                                    #endregion

                                                    #region RalvoBexGrade

                                                    //---------------
                                                    string letterGradeEarned = grade_desc_qrt;
                                                    int numericGradeEarned = My_atol(grade_desc_qrt);
                                                    double tmp_numericGradeEarned = 0;

                                                    // A positive My_atol result sends the grade as
                                                    // numeric only and clears the letter. Otherwise the
                                                    // letter is sent with numeric 0.
                                                    if (numericGradeEarned > 0)
                                                    {
                                                        // Is number
                                                        tmp_numericGradeEarned = numericGradeEarned;
                                                        letterGradeEarned = null;


                                                    }

                                                    RalvoBexGrade grade = new RalvoBexGrade(Guid.Empty.ToString(), gradeTypeDescriptor, periodReference, studentSectionAssociationReference, null, null, null, null,
                                                        letterGradeEarned, tmp_numericGradeEarned, null, null);
                                                    #endregion

                                                    #region "Posting"
                                                    int statusCode = 0;
                                                    string errorMessage = "";
                                                    headerInfo.Clear();
                                                    headerElapsedMilliseconds = "";
                                                    headerRetriesInvoked = "";
                                                    headerHttpStatusCodes = "";
                                                    try
                                                    {
                                                        var response = api.PostGradeWithHttpInfo(grade);

                                                        statusCode = response.StatusCode;

                                                        headerInfo = (Dictionary<string, string>)response.Headers;

                                                        if (headerInfo != null)
                                                        {
                                                            headerInfo.TryGetValue("ElapsedMilliseconds", out headerElapsedMilliseconds);
                                                            headerInfo.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
                                                            headerInfo.TryGetValue("HttpStatusCodes", out headerHttpStatusCodes);

                                                        }
                                                    }
                                                    catch (MelbeLix.Sdk.Client.ApiException e)
                                                    {
                                                        statusCode = e.ErrorCode;
                                                        errorMessage = e.Message;
                                                    }

                                                    // Same layout as the indexed path. Term shows the
                                                    // section's short name, such as Sem1, not the
                                                    // quarter being sent.
                                                    DataRow err_row = dt_detail.NewRow();
                                                    err_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  SchoolID: " + schoolId.ToString() + "  Course: " + apiCourseId + "  Term: " + columnNameShort + "  Period: " + period + "  Grade: " + grade_desc_qrt;
                                                    err_row["ERROR"] = statusCode.ToString() + " SendOneStudentGrade  " + errorMessage;
                                                    err_row["ERROR_CODE"] = statusCode.ToString();
                                                    err_row["JSON_SENT"] = grade.ToJson();
                                                    err_row["API_RunDuration"] = headerElapsedMilliseconds;
                                                    err_row["RetriesInvoked"] = headerRetriesInvoked;
                                                    err_row["HttpStatusCodes"] = headerHttpStatusCodes;
                                                    err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                                    stopWatch.Restart();

                                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);
                                                    #endregion
                                                }
                                                else
                                                {
                                                    // No Day number
                                                    DataRow err_row = dt_detail.NewRow();
                                                    err_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  SchoolID: " + schoolId.ToString() + "  Course: " + apiCourseId + "  Term: " + columnNameShort + "  Period: " + period + "  Grade: " + grade_desc_qrt;
                                                    err_row["ERROR"] = "Day Number not defined for " + columnNameShort + " start date.";
                                                    err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                                    stopWatch.Restart();
                                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);


                                                }

                                            }
                                            else
                                            {
                                                // No section start date on file
                                                DataRow err_row = dt_detail.NewRow();
                                                err_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  SchoolID: " + schoolId.ToString() + "  Course: " + apiCourseId + "  Term: " + columnNameShort + "  Period: " + period + "  Grade: " + grade_desc_qrt;
                                                err_row["ERROR"] = "Section Start Date not set for term: " + secondaryTermCode;
                                                err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                                stopWatch.Restart();
                                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);


                                            }
                                        }
                                        else
                                        {
                                            // No StudentsSectionAssociations at all for the student
                                            DataRow err_row = dt_detail.NewRow();
                                            err_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  SchoolID: " + schoolId.ToString() + "  Course: " + apiCourseId + "  Term: " + columnNameShort + "  Period: " + period + "  Grade: " + grade_desc_qrt;
                                            err_row["ERROR"] = "No StudentsSectionAssociation submitted to " + stateDataSystemBrandname + " for this student for SectionID: " + complexSectionCode + " term: " + secondaryTermCode;
                                            err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                            stopWatch.Restart();
                                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);


                                        }

                                    }

                                }
                                #endregion

                            }

                        }
                        #endregion
                    }
                    else if (IsHexInvertedGradingSchemeId(gradingScheme))
                    {
                        

                        #region Do Hexters
                        // Hex-inverted schemes read Hex1Grade to Hex6Grade, and semester or
                        // trimester sections each send their share of the six.
                        for (int x = 1; x <= 6; x++)
                        {
                            string gradeTypeDescriptor = "";
                            string col = "Hex" + x.ToString();
                            string zenretixTermType = "H" + x.ToString();

                            Boolean should_send_grade = false;
                            // Sem1 sends Hex1 to Hex3 and Sem2 sends Hex4 to Hex6. Tri1, Tri2 and
                            // Tri3 send the pairs Hex1-2, Hex3-4 and Hex5-6. Any other short name
                            // sends nothing and records nothing.
                            switch (columnNameShort)
                            {
                                case "Sem1":
                                    if ((col == "Hex1") || (col == "Hex2") || (col == "Hex3"))
                                    {
                                        should_send_grade = true;
                                    }
                                    break;

                                case "Sem2":
                                    if ((col == "Hex4") || (col == "Hex5") || (col == "Hex6"))
                                    {
                                        should_send_grade = true;
                                    }
                                    break;

                                case "Tri1":
                                    if ((col == "Hex1") || (col == "Hex2"))
                                    {
                                        should_send_grade = true;
                                    }
                                    break;
                                case "Tri2":
                                    if ((col == "Hex3") || (col == "Hex4"))
                                    {
                                        should_send_grade = true;
                                    }
                                    break;
                                case "Tri3":
                                    if ((col == "Hex5") || (col == "Hex6"))
                                    {
                                        should_send_grade = true;
                                    }
                                    break;


                                default:

                                    break;
                            }

                            if (should_send_grade)
                            {

                                #region "Hexters/Trimesters";

                                // What is the descriptorValueName?
                                string urlValue_hex = "";
                                Int32 number_grading_period = 1;
                                Boolean is_credit = false;
                                // As in the quarter path, a zero grade number reaches
                                // GetGradeName, and a DBNull value makes Convert.ToInt16 throw.
                                Int16 grade_num_val_hex = Convert.ToInt16(dt_grades.Rows[z][col + "Grade"]);
                                string grade_desc_hex = GetGradeName(dt_grade_values, grade_num_val_hex, out is_credit);

                                if ((grade_desc_hex.Trim() != "") && (!grade_desc_hex.StartsWith("W")))
                                {
                                    DataTable dt_staTable = new DataTable();
                                    DataColumn dc = new DataColumn();
                                    dc = new DataColumn();
                                    dc.DataType = System.Type.GetType("System.String");
                                    dc.ColumnName = "StartDate";
                                    dt_staTable.Columns.Add(dc);

                                    // Each hexter sets its term text, its descriptor value for
                                    // GetDescriptorURLandValue, its period number 1 to 6 and a
                                    // term dates code 11 to 16. Example: Hex4 gives Fourth Hexter,
                                    // value 09, period 4 and code 14.
                                    switch (col)
                                    {
                                        case "Hex1":
                                            secondaryTermCode = "First Hexter";
                                            urlValue_hex = "05";
                                            number_grading_period = 1;
                                            zenretixTermCode = "11";
                                            break;
                                        case "Hex2":
                                            secondaryTermCode = "Second Hexter";
                                            urlValue_hex = "12";
                                            number_grading_period = 2;
                                            zenretixTermCode = "12";
                                            break;
                                        case "Hex3":
                                            secondaryTermCode = "Third Hexter";
                                            urlValue_hex = "18";
                                            number_grading_period = 3;
                                            zenretixTermCode = "13";
                                            break;
                                        case "Hex4":
                                            secondaryTermCode = "Fourth Hexter";
                                            urlValue_hex = "09";
                                            number_grading_period = 4;
                                            zenretixTermCode = "14";
                                            break;
                                        case "Hex5":
                                            secondaryTermCode = "Fifth Hexter";
                                            urlValue_hex = "02";
                                            number_grading_period = 5;
                                            zenretixTermCode = "15";
                                            break;
                                        case "Hex6":
                                            secondaryTermCode = "Sixth Hexter";
                                            urlValue_hex = "15";
                                            number_grading_period = 6;
                                            zenretixTermCode = "16";
                                            break;


                                        default:

                                            break;

                                    }

                                    // get grading term date
                                    DataRow[] termRows2 = dt_termDates.Select("TermCode=" + zenretixTermCode);
                                    if (termRows2.Length > 0)
                                    {
                                        string sectionStartDate = termRows2[0]["StartDate"].ToString();

                                        // Unlike the other paths, the suffix is the hexter name
                                        // instead of TermCodeDescShort, so each hexter looks up
                                        // its own association. Example: course 123, section 7 and
                                        // Hex4 give C00123_S007_H4.
                                        string complexSectionCode = "C" + apiCourseId.PadLeft(5, '0') + "_S" + sectionID.PadLeft(3, '0') + "_" + zenretixTermType;                                       

                                        // Called once per hexter sent, each time with that
                                        // hexter's own section code.
                                        GetOneStudentsSectionAssociationsForACourse(stateId, apiCourseId, complexSectionCode, schoolId, clientConfigV7, ref dt_detail, ref dt_staTable);

                                        // sort by startdate DESC, to get the most recent one
                                        DataView dv_dt_staTable = dt_staTable.AsDataView();
                                        dv_dt_staTable.Sort = "StartDate DESC";
                                        dt_staTable = dv_dt_staTable.ToTable();

                                        if (dt_staTable.Rows.Count > 0)
                                        {
                                            // We have at least one row
                                            string termStartDateStr = dt_staTable.Rows[0]["StartDate"].ToString();

                                            if (termStartDateStr != "")
                                            {
                                                RalvoBexStudentSectionAssociationReference studentSectionAssociationReference = new RalvoBexStudentSectionAssociationReference(DateTime.Parse(termStartDateStr),
                                                    apiCourseId, schoolId, thisSchoolYear4, complexSectionCode, secondaryTermCode, stateId);

                                                #region RalvoBexGradingPeriodReference
                                                // Get Flavor of GradeTypeDescriptor
                                                string descriptorFlavorName = "";
                                                DataRow[] rows_dw = dt_AllGradingSchemesDetail.Select("GradingSchemeID=" + gradingScheme.ToString());
                                                if (rows_dw.Length > 0)
                                                {
                                                    descriptorFlavorName = rows_dw[0][columnNameShort].ToString();
                                                }

                                                // The day number check uses the hexter's term dates
                                                // StartDate.
                                                if (GetDayNumber(myConnection, yearXXYY, sectionStartDate) != 0)
                                                {
                                                    // Sending Final Grades always
                                                    gradeTypeDescriptor = GetDescriptorURLandValue("GradeTypeDescriptor", "Final", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");

                                                    // The period descriptor comes from
                                                    // GetDescriptorURLandValue on dt_AllDescriptors,
                                                    // with the hexter's value and DateTime.Now, instead
                                                    // of from urlPrefix. The report table is also passed
                                                    // by ref to that call.
                                                    RalvoBexGradingPeriodReference periodReference = new RalvoBexGradingPeriodReference(GetDescriptorURLandValue("GradingPeriodDescriptor", urlValue_hex, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""),
                                                       Convert.ToInt16(number_grading_period), schoolId, thisSchoolYear4, null);
                                                    #endregion

                                                    #region RalvoBexGrade

                                                    //---------------
                                                    string letterGradeEarned = grade_desc_hex;
                                                    int numericGradeEarned = My_atol(grade_desc_hex);
                                                    double tmp_numericGradeEarned = 0;

                                                    // Same rule as the quarter path: a positive result
                                                    // is sent as numeric only, and otherwise the letter
                                                    // is sent with numeric 0.
                                                    if (numericGradeEarned > 0)
                                                    {
                                                        // Is number
                                                        tmp_numericGradeEarned = numericGradeEarned;
                                                        letterGradeEarned = null;
                                                    }

                                                    RalvoBexGrade grade = new RalvoBexGrade(Guid.Empty.ToString(), gradeTypeDescriptor, periodReference, studentSectionAssociationReference, null, null, null, null,
                                                        letterGradeEarned, tmp_numericGradeEarned, null, null);
                                                    #endregion

                                                    #region "Posting"
                                                    int statusCode = 0;
                                                    string errorMessage = "";
                                                    headerInfo.Clear();
                                                    headerElapsedMilliseconds = "";
                                                    headerRetriesInvoked = "";
                                                    headerHttpStatusCodes = "";
                                                    try
                                                    {
                                                        var response = api.PostGradeWithHttpInfo(grade);

                                                        statusCode = response.StatusCode;

                                                        headerInfo = (Dictionary<string, string>)response.Headers;

                                                        if (headerInfo != null)
                                                        {
                                                            headerInfo.TryGetValue("ElapsedMilliseconds", out headerElapsedMilliseconds);
                                                            headerInfo.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
                                                            headerInfo.TryGetValue("HttpStatusCodes", out headerHttpStatusCodes);

                                                        }
                                                    }
                                                    catch (MelbeLix.Sdk.Client.ApiException e)
                                                    {
                                                        statusCode = e.ErrorCode;
                                                        errorMessage = e.Message;
                                                    }

                                                    // Same report layout as the other paths, with the
                                                    // hexter's grade name; Term still shows the
                                                    // section's short name.
                                                    DataRow err_row = dt_detail.NewRow();
                                                    err_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  SchoolID: " + schoolId.ToString() + "  Course: " + apiCourseId + "  Term: " + columnNameShort + "  Period: " + period + "  Grade: " + grade_desc_hex;
                                                    err_row["ERROR"] = statusCode.ToString() + " SendOneStudentGrade  " + errorMessage;
                                                    err_row["ERROR_CODE"] = statusCode.ToString();
                                                    err_row["JSON_SENT"] = grade.ToJson();
                                                    err_row["API_RunDuration"] = headerElapsedMilliseconds;
                                                    err_row["RetriesInvoked"] = headerRetriesInvoked;
                                                    err_row["HttpStatusCodes"] = headerHttpStatusCodes;
                                                    err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                                    stopWatch.Restart();
                                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);
                                                    #endregion
                                                }
                                                else
                                                {
                                                    // No Day number
                                                    DataRow err_row = dt_detail.NewRow();
                                                    err_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  SchoolID: " + schoolId.ToString() + "  Course: " + apiCourseId + "  Term: " + columnNameShort + "  Period: " + period + "  Grade: " + grade_desc_hex;
                                                    err_row["ERROR"] = "Day Number not defined for " + columnNameShort + " start date.";
                                                    err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                                    stopWatch.Restart();
                                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);


                                                }

                                            }
                                            else
                                            {
                                                // No section start date on file
                                                DataRow err_row = dt_detail.NewRow();
                                                err_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  SchoolID: " + schoolId.ToString() + "  Course: " + apiCourseId + "  Term: " + columnNameShort + "  Period: " + period + "  Grade: " + grade_desc_hex;
                                                err_row["ERROR"] = "Section Start Date not set for term: " + secondaryTermCode;
                                                err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                                stopWatch.Restart();
                                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);


                                            }

                                        }
                                        else
                                        {
                                            // No StudentsSectionAssociations at all for the student
                                            DataRow err_row = dt_detail.NewRow();
                                            err_row["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  SchoolID: " + schoolId.ToString() + "  Course: " + apiCourseId + "  Term: " + columnNameShort + "  Period: " + period + "  Grade: " + grade_desc_hex;
                                            // Names the H-suffixed section code, which differs
                                            // from the code the other paths use for the same
                                            // section.
                                            err_row["ERROR"] = "No StudentsSectionAssociation submitted to " + stateDataSystemBrandname + " for this student for SectionID: " + complexSectionCode + " term: " + secondaryTermCode;
                                            err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                            stopWatch.Restart();
                                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);
                                        }


                                    }
                                }

                                #endregion

                            }

                        }
                        #endregion
                    }
                    else
                    {
                        // grading scheme not expected
                        DataRow err_row = dt_detail.NewRow();

                        // Inverted schemes that match neither scheme-ID check end up here. The row
                        // carries no student or course text, and no grades are sent for the
                        // section.
                        err_row["ERROR"] = "Unexpected grading scheme (inverted).  Please contact zenretix for assistance.";
                        err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                        stopWatch.Restart();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);


                    }

                }
                else
                {
                    // There is no state course code
                    DataRow err_row = dt_detail.NewRow();
                    // Only the course ID identifies this row, because no grade column is read for
                    // a section without a state course code.
                    err_row["ERROR_STU"] = "Course: " + apiCourseId;
                    err_row["ERROR"] = "Course does not have a state course code assigned OR is not set to a valid state course code.";
                    err_row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                    stopWatch.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(err_row, IxteZa.Reporting.RalvoBexResourceTypes.GradeEvent, "Post", ref dt_detail);

                }


            }
        }
    }
