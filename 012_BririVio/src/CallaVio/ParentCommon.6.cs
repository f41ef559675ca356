/*
 * Builds teacher directories and a per-student progress-grade table for one building and school
 * year, reading from MySQL tables whose names are resolved per year and, for some, per building.
 * Both LoadTeachersList overloads select the building's teachers, attach a photo string from
 * LoadTeacherPhoto, and run one course-section query per teacher. The family overload also links
 * each course to the family's students. The DataTable overload instead flattens the courses into
 * one text column. Every method runs its queries on the caller's open connection, in sequence, and
 * does not open or close it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Xml.Serialization;
using MySql.Data.MySqlClient;
using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;
using GalvoNor;
using ZENRETIXMobile;
using ReturnTeacherData = ZENRETIXMobile.MobileCommon.ReturnTeacherData;
using TeacherCourseInfo = ZENRETIXMobile.MobileCommon.TeacherCourseInfo;
using StudentsInCourse = ZENRETIXMobile.MobileCommon.StudentsInCourse;

namespace CallaVio
{
    public partial class ParentCommon
    {
        /// <summary>
        /// Returns one ReturnTeacherData per building teacher, each with its courses and the
        /// family's students in them. It returns an empty list when LoadParentGradeTermCodeAccess
        /// yields no rows for the building and year.
        /// </summary>
        public static List<ReturnTeacherData> LoadTeachersList(int bldgNum, string filterString, string famRefNum,
            string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string SysInfo_Teachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            string SysInfo_Teachers_Buildings_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", current_school_yearXXYY);
            string SysInfo_Rooms_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", current_school_yearXXYY, bldgNum);
            int TeacherNumber = 0;
            string TeacherName = "";
            string TeacherEmail = "";
            string TeacherFirstName = "";
            string TeacherLastName = "";
            string CourseInfo = "";
            string Term = "";
            string StuRefNum;

            List<ReturnTeacherData> ReturnTeacherList = new List<ReturnTeacherData>();


            // Gate step: when this table has no rows, none of the later queries run and the method
            // returns the empty list.
            DataTable GradeTermCodeAccess = LoadParentGradeTermCodeAccess(bldgNum, current_school_yearXXYY, myConnection);
            if (GradeTermCodeAccess.Rows.Count > 0)
            {
                string Students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
                string StuContactRef_tablename = "StuContactRef";
                string ScheduleGrades_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", current_school_yearXXYY);
                string Courses_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
                string CourseSections_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);

                DataTable ParentGradeTermCodesList = new DataTable();
                // Selects the distinct students linked to famRefNum through StuContactRef with
                // RecordType 1 who are enrolled in bldgNum. famRefNum is escaped, and null is
                // treated as an empty string.
                var cmd = "SELECT DISTINCT scr.StuRefNum "
                        + ", s.DbBuildingNumber "
                        + ", scr.FamRefNum "
                        + ", scr.RecordType "
                        + ", scr.HasLunchAccess "
                        + "FROM " + Students_tablename + " s "
                        + "JOIN " + StuContactRef_tablename + " scr "
                        + "ON s.StuRefNum = scr.StuRefNum "
                        + "WHERE scr.RecordType = 1 "
                        + "AND scr.FamRefNum = '" + MySqlHelper.EscapeString(famRefNum ?? "") + "' "
                        + "AND DbBuildingNumber=" + bldgNum.ToString() + ";";
                // The empty table from the previous line is replaced by the query result.
                DataTable StudentGradetermCodeAccess = new DataTable();
                StudentGradetermCodeAccess = DataAccess_thread_safe.RunSqlQuerywithDataTable(cmd, myConnection);
                // When the family has no students here, ParentGradeTermCodesList stays an empty,
                // column-less table. The course matching further down then finds no rows and never
                // reads its columns.
                if (StudentGradetermCodeAccess.Rows.Count > 0)
                {
                    // Builds a SQL IN list from the student numbers. For rows 101 and 205 it grows
                    // to "IN (101,205,", the trailing comma is removed, and ")" closes it as "IN
                    // (101,205)".
                    string StuRefNumList = "IN (";
                    foreach (DataRow r in StudentGradetermCodeAccess.Rows)
                    {
                        StuRefNumList = StuRefNumList + r["StuRefNum"].ToString() + ",";
                    }
                    StuRefNumList = StuRefNumList.Remove(StuRefNumList.Length - 1);
                    StuRefNumList += ")";

                    // For those students, lists every scheduled report-card course section that
                    // has a real period (not null, not 255) and a non-zero term code. Each row
                    // carries StuRefNum, so a student appears once per section.
                    string select_cmd = "SELECT "
                        + "cs.Period "
                        + ", cs.TermCode AS CourseTermCode "
                        + ", c.CourseName "
                        + ", IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID "
                        + ", sg.Courses "
                        + ", sg.Sections "
                        + ", c.CourseNum "
                        + ", sg.StuRefNum "
                        + "FROM " + ScheduleGrades_tablename + " sg "
                        + "JOIN " + Courses_tablename + " c "
                        + "ON sg.Courses = c.CourseNum "
                        + "JOIN " + CourseSections_tablename + " cs "
                        + "ON sg.Courses = cs.CourseNum "
                        + "AND sg.Sections = cs.SectionID "
                        + "WHERE sg.StuRefNum " + StuRefNumList + " "
                        + "AND c.IsReportCard = 1 "
                        + "AND cs.Period IS NOT NULL "
                        + "AND cs.Period <> 255 "
                        + "AND cs.TermCode IS NOT NULL "
                        + "AND cs.TermCode <> 0 ;";

                    ParentGradeTermCodesList = DataAccess_thread_safe.RunSqlQuerywithDataTable(select_cmd, myConnection);
                }

                filterString = Common_thread_safe.StringCleaner(filterString);
                // Both halves of the UNION pick the same building's teachers: non-zero number and
                // at least one non-empty name field. UNION drops duplicate rows, so each teacher
                // appears once, ordered by TeacherNumber.
                var cmd1 = "SELECT tchr.TeacherNumber, tchr.Teacher , tchr.FirstName , tchr.LastName , tchr.Email "
                         + "FROM " + SysInfo_Teachers_tablename + " tchr "
                         + "LEFT JOIN " + SysInfo_Teachers_Buildings_tablename + " tb "
                         + "ON tchr.TeacherNumber = tb.TeacherNumber "
                         + "WHERE tchr.TeacherNumber <> 0 AND (tchr.FirstName <> '' OR tchr.LastName <> '' OR tchr.Teacher <> '') "
                         + "AND tb.BuildingNumber = " + bldgNum.ToString() + " "
                         + "UNION "
                         + "SELECT tchr.TeacherNumber, tchr.Teacher , tchr.FirstName , tchr.LastName , tchr.Email "
                         + "FROM " + SysInfo_Teachers_tablename + " tchr "
                         + "LEFT JOIN " + SysInfo_Teachers_Buildings_tablename + " tb "
                         + "ON tchr.TeacherNumber = tb.TeacherNumber "
                         + "WHERE tchr.TeacherNumber <> 0 AND (tchr.FirstName <> '' OR tchr.LastName <> '' OR tchr.Teacher <> '') "
                         + "AND tb.BuildingNumber = " + bldgNum.ToString() + " "
                         + "ORDER BY TeacherNumber ;";

                DataTable ParentGradeTermCodesList1 = DataAccess_thread_safe.RunSqlQuerywithDataTable(cmd1, myConnection);

                // Each teacher costs two extra queries, one for the photo and one for the course
                // list, so the work grows with the number of teachers.
                foreach (DataRow dr in ParentGradeTermCodesList1.Rows)
                {
                    TeacherNumber = Convert.ToInt32(dr["TeacherNumber"]);
                    TeacherFirstName = dr["FirstName"].ToString();
                    TeacherLastName = dr["LastName"].ToString();
                    TeacherName = dr["Teacher"].ToString();
                    TeacherEmail = dr["Email"].ToString();
                    var teacher = new ReturnTeacherData();
                    teacher.TeacherName = TeacherName;
                    teacher.FirstName = TeacherFirstName;
                    teacher.LastName = TeacherLastName;
                    teacher.TeacherEmail = TeacherEmail;
                    // LoadTeacherPhoto returns "" rather than throwing when the lookup fails, so
                    // the photo is empty in that case.
                    string Gengraph = LoadTeacherPhoto(TeacherNumber, current_school_yearXXYY, myConnection);
                    if (Gengraph != null)
                    {
                        teacher.TeacherPhoto = Gengraph;
                    }

                    // Lists the distinct course sections (grouped by course and section) that this
                    // teacher teaches to current members (IsMember > 0) in this building. Periods
                    // of 255 and zero or null term codes are excluded, as in the student query.
                    var courseListCmd = "SELECT "
                        + "t.Teacher, t.TeacherNumber"
                        + ", c.CourseName "
                        + ", cs.Period "
                        + ", cs.TermCode AS CourseTermCode "
                        + ", cs.CourseNum "
                        + ", cs.SectionID "
                        + "FROM " + ScheduleGrades_tablename + " sg "
                        + "JOIN " + Students_tablename + " s "
                        + "ON sg.StuRefNum = s.StuRefNum "
                        + "JOIN " + CourseSections_tablename + " cs "
                        + "ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                        + "JOIN " + Courses_tablename + " c "
                        + "ON sg.Courses = c.CourseNum "
                        + "LEFT JOIN " + SysInfo_Teachers_tablename + " t "
                        + "ON cs.Teacher = t.TeacherNumber "
                        + "WHERE s.DbBuildingNumber = " + bldgNum.ToString() + " "
                        + "AND t.TeacherNumber = " + TeacherNumber.ToString() + " "
                        + "AND s.IsMember > 0 "
                        + "AND sg.Sections > 0 "
                        + "AND t.Teacher <> '' "
                        + "AND cs.Period IS NOT NULL "
                        + "AND cs.Period <> 255 "
                        + "AND cs.TermCode IS NOT NULL "
                        + "AND cs.TermCode <> 0 "
                        + "GROUP BY sg.Courses, sg.Sections";
                    DataTable courseList = DataAccess_thread_safe.RunSqlQuerywithDataTable(courseListCmd, myConnection);

                    // Sorts by term code first, then period, then course name, because the SQL
                    // GROUP BY gives no order. ToTable copies the sorted view into a new table for
                    // the loop.
                    string order = "CourseTermCode, Period, CourseName";
                    DataView tableView = new DataView(courseList);
                    tableView.Sort = order;
                    DataTable sortedCourses = tableView.ToTable();

                    var teacherCourses = new List<TeacherCourseInfo>();
                    foreach (DataRow r in sortedCourses.Rows)
                    {
                        // The SQL already filters on this TeacherNumber, so this check only
                        // confirms the row belongs to the current teacher.
                        if (TeacherNumber == Convert.ToInt32(r["TeacherNumber"]))
                        {
                            var allStuRefNums = new List<StudentsInCourse>();
                            var teacherCourse = new TeacherCourseInfo();
                            CourseInfo = r["CourseName"].ToString();
                            int currCourseTermCode = Convert.ToInt32(r["CourseTermCode"]);
                            // The term label comes from GenerateTermDisplayName with 0 as its
                            // first argument and the section's own term code.
                            Term = GenerateTermDisplayName(0, currCourseTermCode);
                            string period = r["Period"].ToString();
                            int currCourseNum = Convert.ToInt32(r["CourseNum"]);
                            int currSectionID = Convert.ToInt32(r["SectionID"]);
                            teacherCourse.CourseInfo = CourseInfo;
                            teacherCourse.Term = Term;
                            teacherCourse.Period = period;

                            // Pairs family students with this section. A student row matches only
                            // when course number, term code and section ID all equal the
                            // section's. For example, course 310 section 2 term 4 collects every
                            // StuRefNum that has row (310, 4, 2).
                            foreach (DataRow stuR in ParentGradeTermCodesList.Rows)
                            {
                                var currEntry = new StudentsInCourse();
                                if (Convert.ToInt32(stuR["CourseNum"]) == currCourseNum && Convert.ToInt32(stuR["CourseTermCode"]) == currCourseTermCode
                                    && Convert.ToInt32(stuR["Sections"]) == currSectionID)
                                {
                                    StuRefNum = stuR["StuRefNum"].ToString();
                                    currEntry.StuRefNum = StuRefNum;
                                    allStuRefNums.Add(currEntry);
                                }
                            }
                            // A section with no matching family student is still added, with an
                            // empty StuRefNums list.
                            teacherCourse.StuRefNums = allStuRefNums;
                            teacherCourses.Add(teacherCourse);
                        }
                    }

                    teacher.TeacherCourseInfo = teacherCourses;
                    // Teachers with no qualifying sections are still returned, with an empty
                    // TeacherCourseInfo list.
                    ReturnTeacherList.Add(teacher);
                }
            }
            return ReturnTeacherList;
        }

        /// <summary>
        /// Searches teachers of a building by filterString and returns at most 12 rows. Each row
        /// has six string columns, and CourseInfo holds one line per section taught.
        /// </summary>
        public static DataTable LoadTeachersList(int bldgNum, string filterString, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string SysInfo_Teachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            string SysInfo_Teachers_Buildings_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", current_school_yearXXYY);
            string Students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string ScheduleGrades_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", current_school_yearXXYY);
            string Courses_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string CourseSections_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string SysInfo_Rooms_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", current_school_yearXXYY, bldgNum);

            // Columns are added in this order: TeacherPhoto, TeacherName, FirstName, LastName,
            // TeacherEmail, CourseInfo. Callers read them by name.
            DataTable ReturnTable = new DataTable();
            DataColumn dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "TeacherPhoto";
            ReturnTable.Columns.Add(dc);
            dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "TeacherName";
            ReturnTable.Columns.Add(dc);
            dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "FirstName";
            ReturnTable.Columns.Add(dc);
            dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "LastName";
            ReturnTable.Columns.Add(dc);
            dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "TeacherEmail";
            ReturnTable.Columns.Add(dc);
            dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CourseInfo";
            ReturnTable.Columns.Add(dc);

            // Because the ORDER BY and LIMIT follow the last SELECT without parentheses, MySQL
            // applies them to the whole UNION result, not to each half.
            var limitStr = "LIMIT 12";
            filterString = Common_thread_safe.StringCleaner(filterString);
            // Substring match: the cleaned filter is wrapped in % wildcards on each name field and
            // on TeacherNumber. "ann" would match "Joanne" or "Annis".
            var filterStr1 = "AND (tchr.Teacher LIKE '%" + filterString + "%' OR tchr.FirstName LIKE '%" + filterString + "%' OR tchr.LastName LIKE '%" + filterString + "%' OR tchr.TeacherNumber LIKE '%" + filterString + "%') ";
            // Whole-value match with no added wildcards. A teacher matched here also matches
            // filterStr1, and UNION removes the duplicate row, so exact matches are not ranked
            // first.
            var filterStr2 = "AND (tchr.Teacher LIKE '" + filterString + "' OR tchr.FirstName LIKE '" + filterString + "' OR tchr.LastName LIKE '" + filterString + "' OR tchr.TeacherNumber LIKE '" + filterString + "') ";

            var cmd = "SELECT tchr.TeacherNumber, tchr.Teacher , tchr.FirstName , tchr.LastName , tchr.Email "
                         + "FROM " + SysInfo_Teachers_tablename + " tchr "
                         + "LEFT JOIN " + SysInfo_Teachers_Buildings_tablename + " tb "
                         + "ON tchr.TeacherNumber = tb.TeacherNumber "
                         + "WHERE tchr.TeacherNumber <> 0 "
                         + filterStr2
                         + "AND tb.BuildingNumber = " + bldgNum.ToString() + "  "
                         + "UNION "
                         + "SELECT tchr.TeacherNumber, tchr.Teacher , tchr.FirstName , tchr.LastName , tchr.Email "
                         + "FROM " + SysInfo_Teachers_tablename + " tchr "
                         + "LEFT JOIN " + SysInfo_Teachers_Buildings_tablename + " tb "
                         + "ON tchr.TeacherNumber = tb.TeacherNumber "
                         + "WHERE tchr.TeacherNumber <> 0 "
                         + filterStr1
                         + "AND tb.BuildingNumber = " + bldgNum.ToString() + "  "
                         + "ORDER BY TeacherNumber " + limitStr + ";";


            // Each returned teacher then gets a photo lookup and a course-list query, so one
            // search can run up to 25 queries.
            DataTable ParentGradeTermCodesList1 = DataAccess_thread_safe.RunSqlQuerywithDataTable(cmd, myConnection);

            foreach (DataRow dr in ParentGradeTermCodesList1.Rows)
            {
                int TeacherNumber = Convert.ToInt32(dr["TeacherNumber"]);
                string TeacherName = dr["Teacher"].ToString();
                string TeacherEmail = dr["Email"].ToString();
                string TeacherFirstName = dr["FirstName"].ToString();
                string TeacherLastName = dr["LastName"].ToString();

                DataRow dr2 = ReturnTable.NewRow();

                dr2["TeacherName"] = TeacherName;
                dr2["FirstName"] = TeacherFirstName;
                dr2["LastName"] = TeacherLastName;
                dr2["TeacherEmail"] = TeacherEmail;
                // TeacherPhoto is set from LoadTeacherPhoto's result: base64 image text, or ""
                // when the lookup fails.
                string Gengraph = LoadTeacherPhoto(TeacherNumber, current_school_yearXXYY, myConnection);
                if (Gengraph != null)
                {
                    dr2["TeacherPhoto"] = Gengraph;
                }

                // Same section filter as the family overload, minus the course and section ID
                // columns. The rows are used in query order, without the DataView sort.
                var courseListCmd = "SELECT "
                    + "t.Teacher, t.TeacherNumber"
                    + ", c.CourseName "
                    + ", cs.Period "
                    + ", cs.TermCode AS CourseTermCode "
                    + "FROM " + ScheduleGrades_tablename + " sg "
                    + "JOIN " + Students_tablename + " s "
                    + "ON sg.StuRefNum = s.StuRefNum "
                    + "JOIN " + CourseSections_tablename + " cs "
                    + "ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                    + "JOIN " + Courses_tablename + " c "
                    + "ON sg.Courses = c.CourseNum "
                    + "LEFT JOIN " + SysInfo_Teachers_tablename + " t "
                    + "ON cs.Teacher = t.TeacherNumber "
                    + "WHERE s.DbBuildingNumber = " + bldgNum.ToString() + " "
                    + "AND t.TeacherNumber = " + TeacherNumber.ToString() + " "
                    + "AND s.IsMember > 0 "
                    + "AND sg.Sections > 0 "
                    + "AND t.Teacher <> '' "
                    + "AND cs.Period IS NOT NULL "
                    + "AND cs.Period <> 255 "
                    + "AND cs.TermCode IS NOT NULL "
                    + "AND cs.TermCode <> 0 "
                    + "GROUP BY sg.Courses, sg.Sections";
                DataTable courseList = DataAccess_thread_safe.RunSqlQuerywithDataTable(courseListCmd, myConnection);
                // Builds the column text by appending one line per section. For example, "Biology"
                // with period 3 adds "Biology <term label> Period:3\n". A teacher with no sections
                // gets "".
                var CourseInfo = "";
                foreach (DataRow r in courseList.Rows)
                {
                    if (TeacherNumber == Convert.ToInt32(r["TeacherNumber"]))
                    {
                        string currCourse = r["CourseName"].ToString();
                        int currCourseTermCode = Convert.ToInt32(r["CourseTermCode"]);
                        string currTerm = GenerateTermDisplayName(0, currCourseTermCode);
                        string period = r["Period"].ToString();

                        CourseInfo += currCourse + " " + currTerm + " Period:" + period + "\n";
                    }
                }

                dr2["CourseInfo"] = CourseInfo;
                ReturnTable.Rows.Add(dr2);
            }
            return ReturnTable;
        }

        /// <summary>
        /// Returns the teacher's stored photo as base64, or a generated avatar as base64 when no
        /// photo bytes are stored. It returns "" when no teacher row exists or any step throws.
        /// </summary>
        protected static string LoadTeacherPhoto(int TeacherNumber, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string SysInfo_Teachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);

            string UpPhoto = "";
            // TeacherNumber is an int, so it is written straight into the SQL text. Only the first
            // returned row is used.
            var cmd = "SELECT TeacherPhoto, FirstName, LastName, Teacher FROM " + SysInfo_Teachers_tablename + " WHERE TeacherNumber = "
                        + TeacherNumber.ToString() + ";";
            try
            {
                DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(cmd, myConnection);
                if (dt.Rows.Count > 0)
                {
                    // A DBNull photo leaves this empty array in place, so it takes the same avatar
                    // path as a zero-length blob.
                    byte[] dbRecord = new byte[0];
                    if (dt.Rows[0]["TeacherPhoto"] != DBNull.Value)
                    {
                        // The cast needs the column to come back as a byte array. Any other type
                        // throws and is caught below, which yields "".
                        dbRecord = (byte[])dt.Rows[0]["TeacherPhoto"];
                    }
                    if (dbRecord.Length != 0)
                    {
                        UpPhoto = Convert.ToBase64String(dbRecord);
                    }
                    else
                    {
                        var FirstName = string.Empty;
                        var LastName = string.Empty;

                        // The avatar's first name falls back to the Teacher column when FirstName
                        // is an empty string. When FirstName is DBNull, it stays empty and Teacher
                        // is not consulted.
                        if (dt.Rows[0]["FirstName"] != DBNull.Value)
                        {
                            if ((dt.Rows[0]["FirstName"]).ToString().Length > 0)
                                FirstName = dt.Rows[0]["FirstName"].ToString();
                            else
                                FirstName = dt.Rows[0]["Teacher"].ToString();
                        }
                        if (dt.Rows[0]["LastName"] != DBNull.Value)
                        {
                            LastName = dt.Rows[0]["LastName"].ToString();
                        }


                        Random rng = new Random();
                        // Random.Next's upper bound is exclusive, so the color index is 0 to 5. A
                        // new index is drawn on every call, so the same teacher can get a
                        // different avatar color each time.
                        int randomColorIndex = rng.Next(0, 6);
                        // Generate_Avatar's result is passed to Convert.ToBase64String, so it must
                        // be a byte array. If it is null, ToBase64String throws and the catch
                        // returns "".
                        UpPhoto = Convert.ToBase64String(Graphics_Utilities.Generate_Avatar(FirstName, LastName, randomColorIndex));
                    }

                }
            }
            catch
            {
                // Query, cast and avatar failures all end here and return an empty string instead
                // of propagating.
                UpPhoto = "";
            }
            return UpPhoto;

        }

        // DEPRECATED
        public static DataTable GetStudentProgressGradesOLD(long StuRefNum, int current_school_year, int bldgNum, int gradeTermCode,
            string current_school_yearXXYY, MySqlConnection myConnection)
        {
            // Builds one row per report-card course section the student has in the terms tied to
            // gradeTermCode. The row includes any published progress grade and decompressed report
            // HTML for that grade term. The current_school_year argument is not read.
            string Gradebook_ProgressReports_Publish_tablename =
                SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", current_school_yearXXYY, bldgNum);

            string ScheduleGrades_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", current_school_yearXXYY);
            string Courses_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string CourseSections_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string SysInfo_Teachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            DataTable ReturnTable = new DataTable();
            DataColumn dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "StuRefNum";
            ReturnTable.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CourseInfo";
            ReturnTable.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "TeacherName";
            ReturnTable.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "TeacherEmail";
            ReturnTable.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PresentGrade";
            ReturnTable.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PresentPercentage";
            ReturnTable.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "reportHTML";
            ReturnTable.Columns.Add(dc);
            // MySQL UNCOMPRESS reverses COMPRESS on the stored report. IFNULL turns a missing or
            // undecompressable report into an empty string, so the column is never SQL NULL.
            const string encodingColumn = "IFNULL(UNCOMPRESS(reportHTML), '')";

            #region Courses List
            // The progress-report join is a LEFT JOIN keyed on course, section, student and the
            // requested gradeTermCode. Courses with no published report still appear, with NULL
            // grade fields. Only courses with GradingSchemeId > 0 are included.
            var commandText = "SELECT pr.GradeTermCode "
             + ", cs.Period "
             + ", cs.TermCode AS CourseTermCode "
             + ", c.CourseName "
             + ", c.GradingSchemeId "
             + ", t.Teacher "
             + ", t.Email "
             + ", c.CourseNum "
             + ", cs.SectionID "
             + ", pr.PresentGrade "
             + ", pr.PresentPercentage "
             + ", pr.TotalPoints "
             + ", pr.MissingScores "
             + ", " + encodingColumn + " AS reportHTML "

             + "FROM " + ScheduleGrades_tablename + " sg "
             + "JOIN " + Courses_tablename + " c "
             + "ON sg.Courses = c.CourseNum "
             + "JOIN " + CourseSections_tablename + " cs "
             + "ON sg.Courses = cs.CourseNum "
             + "AND sg.Sections = cs.SectionID "
             + "LEFT JOIN " + Gradebook_ProgressReports_Publish_tablename + " pr "
             + " ON sg.Courses = pr.CourseNumber "
             + " AND sg.Sections = pr.CourseSectionID "
             + " AND sg.StuRefNum = pr.StuRefNum "
             + " AND pr.GradeTermCode = " + gradeTermCode.ToString() + " "
             + "LEFT JOIN " + SysInfo_Teachers_tablename + " t "
             + "ON cs.Teacher = t.TeacherNumber "
             + "WHERE sg.StuRefNum = " + StuRefNum.ToString() + " "
             + "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermCodeListFromDefaultGradeTermCode(gradeTermCode) + ") "
             + "AND c.IsReportCard = 1 "
             + "AND c.GradingSchemeId > 0 "
             + "AND cs.Period IS NOT NULL "
             + "AND cs.Period <> 255 "
             + "AND cs.TermCode IS NOT NULL "
             + "AND cs.TermCode <> 0;";
            // The term-code IN list comes from
            // ScheduleUtils_thread_safe.GetTermCodeListFromDefaultGradeTermCode. Its output is
            // inserted into the SQL as is.
            DataTable StudentGradetermCodeAccess = DataAccess_thread_safe.RunSqlQuerywithDataTable(commandText, myConnection);

            #endregion
            for (int i = 0; i < StudentGradetermCodeAccess.Rows.Count; i++)
            {
                string CourseInfo = StudentGradetermCodeAccess.Rows[i]["CourseName"].ToString();
                int currentTermCode = Convert.ToInt32(StudentGradetermCodeAccess.Rows[i]["CourseTermCode"]);
                // The lookup is by name, and DataTable column lookup falls back to a
                // case-insensitive match, so "gradetermcode" reads GradeTermCode. A NULL from the
                // LEFT JOIN turns into "", which keeps the section's own term code.
                if (StudentGradetermCodeAccess.Rows[i]["gradetermcode"].ToString().Length > 0)
                {
                    currentTermCode = Convert.ToInt32(StudentGradetermCodeAccess.Rows[i]["gradetermcode"]);
                }
                string Term = GenerateTermDisplayName(0, currentTermCode);
                string period = StudentGradetermCodeAccess.Rows[i]["Period"].ToString();
                string teacherName = StudentGradetermCodeAccess.Rows[i]["Teacher"].ToString();
                string teacherMail = StudentGradetermCodeAccess.Rows[i]["Email"].ToString();
                // CourseInfo becomes "CourseName <term label> Period:<period>" with a trailing
                // newline, matching the teacher-list format.
                CourseInfo += " " + Term + " Period:" + period + "\n";
                var MissingScores = StudentGradetermCodeAccess.Rows[i]["MissingScores"].ToString();
                string PresentGrade = StudentGradetermCodeAccess.Rows[i]["PresentGrade"].ToString();

                string PresentPercentage = "";

                // A NULL percentage stays "". Otherwise "%" is appended, so 87.5 becomes "87.5%".
                if (StudentGradetermCodeAccess.Rows[i]["PresentPercentage"].ToString().Length > 0)
                    PresentPercentage = StudentGradetermCodeAccess.Rows[i]["PresentPercentage"].ToString() + "%";

                // Any non-NULL MissingScores value, including "0", appends "*". For example
                // "87.5%" becomes "87.5%*", and a row with no percentage gets just "*".
                if (MissingScores.Length > 0) PresentPercentage += "*";



                string reportHtml = "";
                // The DataRow value is compared against C# null, not DBNull. The IFNULL in the
                // query keeps this column from being DBNull.
                if (StudentGradetermCodeAccess.Rows[i]["reportHTML"] != null)
                {
                    byte[] htmlContent = (byte[])StudentGradetermCodeAccess.Rows[i]["reportHTML"];
                    // The bytes are read as ISO-8859-1, re-encoded as UTF-8, then decoded as
                    // UTF-8. Each byte becomes the character with the same code: 0xE9 becomes the
                    // bytes C3 A9 and then "é".
                    htmlContent = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"), System.Text.Encoding.UTF8, htmlContent);

                    reportHtml = System.Text.Encoding.UTF8.GetString(htmlContent);

                }
                // StuRefNum is repeated on every row, so a caller can merge tables built for
                // different students.
                DataRow Reportrow = ReturnTable.NewRow();
                Reportrow["StuRefNum"] = StuRefNum.ToString();
                Reportrow["CourseInfo"] = CourseInfo;
                Reportrow["TeacherName"] = teacherName;
                Reportrow["TeacherEmail"] = teacherMail;
                Reportrow["PresentGrade"] = PresentGrade;
                Reportrow["PresentPercentage"] = PresentPercentage;
                Reportrow["reportHTML"] = reportHtml;
                ReturnTable.Rows.Add(Reportrow);
            }

            // The rows keep the SQL result order. No sort by term or period is applied here.
            return ReturnTable;
        }
    }
}
