/*
 * Reads published gradebook tables to build parent alerts for missing scores, late scores and low
 * grades, in two forms. The three "Data" methods return wide rows, each joined with course,
 * teacher, student, contact and alert-configuration details, for updates newer than a
 * caller-supplied watermark date. The two "Event" methods handle one student and build dashboard
 * rows for updates dated today or later. Each method first resolves year-scoped and
 * building-scoped table names from the school year and building number, then runs its queries on
 * the connection passed in. The two "Event" methods return tables with the same eleven string
 * columns.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using GalmeNia;
using SolviVex;



namespace CallaVio
{
    public partial class ParentCommon
    {
        /// <summary>
        /// Returns one row per published M or MI score updated after alert_date_missing_scores, for
        /// each contact linked through a StuContactRef row with RecordType 1 and
        /// IsIncludeInMailings 1. A student with two such contacts therefore yields two rows for
        /// the same score. Rows are ordered by UpdateDate ascending. IsMissingScoresCheck and
        /// IsSMSMissingScoresCheck are returned as columns rather than used as filters, so rows
        /// come back whatever those flags hold.
        /// </summary>
        public static DataTable GetParentMissingScoresAlertData(string alert_date_missing_scores, int bldgNum, int current_building_client_number, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            // These names depend only on the school year, while the CourseSections, Courses and
            // publish tables below also depend on the building number.
            string Tablename_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string Tablename_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            string Tablename_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string Tablename_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string Tablename_AlertConfigurationMissingScores = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationMissingScores", current_school_yearXXYY);
            string TablePublish_Scores = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish", current_school_yearXXYY, bldgNum);
            // These five tables have fixed names and are shared across years and buildings.
            string Tablename_Contacts = "Contacts";
            string Tablename_StuContactRef = "StuContactRef";
            string Tablename_StuContactRefOther = "StuContactRefOther";
            string Tablename_Terms = "Static_Terms";
            string Tablename_GradeTerms = "static_gradebook_gradeterms";

            // An empty filter puts no lower bound on AssignmentDate, which is what happens for
            // every client number not listed in the switch.
            string dateFilter = "";
            // The three case labels share a single body, so all three clients get the same
            // assignment-date cutoff.
            switch (current_building_client_number)
            {
                case BLDG_CLIENT.CClientNumber_Evterel_Davis_186:
                case BLDG_CLIENT.CClientNumber_Garvirio_ISD_2569:
                case BLDG_CLIENT.CClientNumber_GalsaRa_2648:
                    // DateTime.Today carries no time of day, so the cutoff falls at midnight, 21
                    // days before today.
                    DateTime currentDateTime = DateTime.Today;
                    currentDateTime = currentDateTime.AddDays(-21); // 21 days grace period
                    // ToString formats the date with the current culture, and ReformatDateForMySQL
                    // converts that text before it is placed inside quotes in the SQL.
                    string currentDate = currentDateTime.ToString();
                    currentDate = Common_thread_safe.ReformatDateForMySQL(currentDate);
                    // The fragment starts with AND and ends with a space so it can sit between the
                    // UpdateDate condition and the AssignmentScore condition in the WHERE clause.
                    dateFilter = "AND p.AssignmentDate >= '" + currentDate + "' ";
                    break;
            }

            // All joins are inner joins, so a score is dropped if any related row is missing:
            // section, course, term, teacher, student, StuContactRefOther, contact, alert
            // configuration for that student and family, or grade term. A null watermark is
            // replaced by an empty string, and the value is passed through
            // MySqlHelper.EscapeString before it is quoted. Table names are concatenated as given.
            // The select list names StuRefNum and FamRefNum twice, once from p or con and once
            // from a.
            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT p.CourseNumber , p.CourseSectionID , p.GradeTermCode , x2.GradeTermCodeDescription , p.AssignmentName " +
             ", Date_Format(p.AssignmentDate, '%m/%d/%Y') AS AssignmentDate " +
             ", p.AssignmentWeight, p.AssignmentPoints, p.AssignmentScore, p.StuRefNum, Date_Format(p.PublishDate, '%m/%d/%Y') AS PublishDate, p.UpdateDate, crs.CourseName, cs.TermCode, x.TermCodeDesc " +
             ", cs.Period, t.Teacher, t.Email AS TeacherEmail " +
             ", s.FirstName AS StudentFirstName, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName, scro.EmailAddress AS StudentEmail1, scro.EmailAddress2 AS StudentEmail2 " +
             ", CONCAT(IFNULL(con.FirstName, ''), ' ', IFNULL(con.LastName, '')) AS ContactName, con.Email AS ContactEmail1, con.Email2 AS ContactEmail2, con.Email3 AS ContactEmail3, con.Email4 AS ContactEmail4, con.Email5 AS ContactEmail5, con.Email6 AS ContactEmail6, con.Email7 AS ContactEmail7, con.Email8 AS ContactEmail8, con.FamRefNum " +
             ", a.StuRefNum, a.FamRefNum, a.IsMissingScoresCheck, a.IsSMSMissingScoresCheck " +
             "FROM " + TablePublish_Scores + " p " +
             "JOIN " + Tablename_CourseSections + " cs ON p.CourseNumber = cs.CourseNum AND p.CourseSectionID = cs.SectionID " +
             "JOIN " + Tablename_Courses + " crs ON crs.CourseNum = cs.CourseNum " +
             "JOIN " + Tablename_Terms + " x ON cs.TermCode = x.TermCode " +
             "JOIN " + Tablename_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
             "JOIN " + Tablename_Students + " s ON s.StuRefNum = p.StuRefNum " +
             "JOIN " + Tablename_StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum " +
             "JOIN " + Tablename_StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum " +
             "JOIN " + Tablename_Contacts + " con ON con.FamRefNum = scr.FamRefNum " +
             "JOIN " + Tablename_AlertConfigurationMissingScores + " a ON a.StuRefNum = p.StuRefNum AND a.FamRefNum = con.FamRefNum " +
             "JOIN " + Tablename_GradeTerms + " x2 ON p.GradeTermCode = x2.GradeTermCode " +
             "WHERE p.UpdateDate > '" + MySqlHelper.EscapeString(alert_date_missing_scores ?? "") + "' " + dateFilter +
             "AND p.AssignmentScore IN ('M', 'MI') AND scr.RecordType = 1 AND scr.IsIncludeInMailings = 1 ORDER BY p.UpdateDate ASC;", myConnection);
        }


        /// <summary>
        /// Builds dashboard rows for one student's late scores (LX or LI) updated today or later.
        /// It does this only when the alert-configuration row for this student and family has
        /// IsLateScoresCheck set. If there is no such row or the flag is false, it returns the
        /// empty eleven-column table. The flag is read from the same per-year
        /// ContactsAlertConfigurationMissingScores table that the missing-scores queries join.
        /// </summary>
        public static DataTable GetParentLateScoresAlertEvent(long famRefNum, long stuRefNum, int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string Tablename_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string Tablename_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            string Tablename_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string Tablename_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string Tablename_AlertConfigurationMissingScores = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationMissingScores", current_school_yearXXYY);
            string TablePublish_Scores = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish", current_school_yearXXYY, bldgNum);
            string Tablename_Contacts = "Contacts";
            string Tablename_StuContactRef = "StuContactRef";
            string Tablename_StuContactRefOther = "StuContactRefOther";
            string Tablename_Terms = "Static_Terms";
            string Tablename_GradeTerms = "static_gradebook_gradeterms";

            // Every column is a string. The column set matches GetParentGradeAlertEvent's output,
            // and Location and ContactPhone are never assigned here, so they stay DBNull in every
            // row added.
            DataTable dtDetail = new DataTable();
            DataColumn dc2 = new DataColumn();
            System.Type varType = System.Type.GetType("System.String");
            dc2.DataType = varType;
            dc2.ColumnName = "StuRefNum";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "Title";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "StartDate";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "EndDate";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "Detail";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "Location";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "ContactPhone";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "TeacherName";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "TeacherEmail";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "CourseName";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "EventType";
            dtDetail.Columns.Add(dc2);


            // The ids are longs, so ToString yields only digits and they are inserted unquoted.
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT StuRefNum , FamRefNum , IsLateScoresCheck " +
                "FROM " + Tablename_AlertConfigurationMissingScores + " " +
                "WHERE StuRefNum = " + stuRefNum.ToString() + " AND FamRefNum = " + famRefNum.ToString() + ";"
                , myConnection);

            // The flag stays false when no configuration row exists, which leads straight to
            // returning the empty table.
            bool is_parent_selected_to_recieve_event = false;
            if (dt.Rows.Count > 0)
            {
                // Only the first matching row is read. A NULL IsLateScoresCheck would make
                // Convert.ToBoolean throw instead of counting as false.
                is_parent_selected_to_recieve_event = Convert.ToBoolean(dt.Rows[0]["IsLateScoresCheck"]);
            }

            if (is_parent_selected_to_recieve_event)
            {
                // This query does not join the alert-configuration table and does not filter on
                // famRefNum. It filters on the student and on StuContactRef rows with RecordType 1
                // and IsIncludeInMailings 1, so a student with several such contacts gets one
                // result row per contact for each score. DATE(p.UpdateDate) >= DATE(NOW()) keeps
                // updates from today onward, compared by calendar day on the database clock. The
                // DateTime column is formatted as month and day without leading zeros, then the
                // year, then a 12-hour time with AM or PM.
                DataTable dtGradebook_LateScores = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT p.CourseNumber , p.CourseSectionID , p.GradeTermCode " +
                    ", x2.GradeTermCodeDescription , p.AssignmentName " +
                    ", Date_Format(p.AssignmentDate, '%m/%d/%Y') AS AssignmentDate " +
                    ", p.AssignmentWeight " +
                    ", p.AssignmentPoints " +
                    ", p.AssignmentScore " +
                    ", p.StuRefNum " +
                    ", Date_Format(p.PublishDate, '%m/%d/%Y') AS PublishDate " +
                    ", DATE_FORMAT(p.UpdateDate, '%c/%e/%Y %r') AS DateTime " +
                    ", p.UpdateDate , crs.CourseName , cs.TermCode , x.TermCodeDesc , cs.Period , t.Teacher " +
                    ", t.Email AS TeacherEmail " +
                    ", s.FirstName AS StudentFirstName " +
                    ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                    ", scro.EmailAddress AS StudentEmail1 " +
                    ", scro.EmailAddress2 AS StudentEmail2 " +
                    ", con.FamRefNum " +
                    "FROM " + TablePublish_Scores + " p " +
                    "JOIN " + Tablename_CourseSections + " cs ON p.CourseNumber = cs.CourseNum AND p.CourseSectionID = cs.SectionID " +
                    "JOIN " + Tablename_Courses + " crs ON crs.CourseNum = cs.CourseNum " +
                    "JOIN " + Tablename_Terms + " x ON cs.TermCode = x.TermCode " +
                    "JOIN " + Tablename_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
                    "JOIN " + Tablename_Students + " s ON s.StuRefNum = p.StuRefNum " +
                    "JOIN " + Tablename_StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum " +
                    "JOIN " + Tablename_StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum " +
                    "JOIN " + Tablename_Contacts + " con ON con.FamRefNum = scr.FamRefNum " +
                    "JOIN " + Tablename_GradeTerms + " x2 ON p.GradeTermCode = x2.GradeTermCode " +
                    "WHERE DATE(p.UpdateDate) >= DATE(NOW()) AND p.AssignmentScore IN ('LX', 'LI') AND scr.RecordType = 1 AND scr.IsIncludeInMailings = 1 AND s.StuRefNum = " + stuRefNum.ToString() + " " +
                    "ORDER BY p.UpdateDate ASC;", myConnection);

                // Produces one dashboard row per query row, in UpdateDate order, and adds nothing
                // when the query returns no rows.
                for (int x = 0; x < dtGradebook_LateScores.Rows.Count; x++)
                {
                    string Teacher = dtGradebook_LateScores.Rows[x]["Teacher"].ToString();
                    string TeacherEmail = dtGradebook_LateScores.Rows[x]["TeacherEmail"].ToString();
                    string CourseName = dtGradebook_LateScores.Rows[x]["CourseName"].ToString();
                    string TermCodeDesc = dtGradebook_LateScores.Rows[x]["TermCodeDesc"].ToString();
                    // Convert.ToInt32 throws if Period is NULL, which stops the whole method.
                    int Period = Convert.ToInt32(dtGradebook_LateScores.Rows[x]["Period"]);
                    string GradeTermCodeDescription = dtGradebook_LateScores.Rows[x]["GradeTermCodeDescription"].ToString();
                    string AssignmentName = dtGradebook_LateScores.Rows[x]["AssignmentName"].ToString();
                    string AssignmentDate = dtGradebook_LateScores.Rows[x]["AssignmentDate"].ToString();
                    string AssignmentWeight = dtGradebook_LateScores.Rows[x]["AssignmentWeight"].ToString();
                    string AssignmentPoints = dtGradebook_LateScores.Rows[x]["AssignmentPoints"].ToString();
                    string AssignmentScore = dtGradebook_LateScores.Rows[x]["AssignmentScore"].ToString();
                    string StudentFirstName = dtGradebook_LateScores.Rows[x]["StudentFirstName"].ToString();
                    string StudentName = dtGradebook_LateScores.Rows[x]["StudentName"].ToString();
                    string PublishDate = dtGradebook_LateScores.Rows[x]["PublishDate"].ToString();
                    // This local string is named DateTime, so inside the loop the name refers to
                    // the formatted update time and not to the System.DateTime type.
                    string DateTime = dtGradebook_LateScores.Rows[x]["DateTime"].ToString();
                    // Every late-score row gets the fixed title "Score Update".
                    string campusname = "Score Update";
                    // AssignmentDate is already formatted as month/day/year by the query. For
                    // example, an assignment named Lab 3 with AssignmentPoints 20 gives "Lab 3 due
                    // on <date> and has 20 possible points."
                    string detail = AssignmentName + " due on " + AssignmentDate + " and has " + AssignmentPoints + " possible points.";
                    DataRow dataRow = dtDetail.NewRow();
                    // The input stuRefNum is used rather than the row's column, though the query
                    // has already limited rows to that student.
                    dataRow["StuRefNum"] = stuRefNum.ToString();
                    dataRow["Title"] = campusname;
                    // StartDate and EndDate both hold the score's update time, so each event is a
                    // single point in time.
                    dataRow["StartDate"] = DateTime;
                    dataRow["EndDate"] = DateTime;
                    dataRow["Detail"] = detail;
                    dataRow["TeacherName"] = Teacher;
                    dataRow["TeacherEmail"] = TeacherEmail;
                    dataRow["CourseName"] = CourseName;
                    // The enum value is converted to Int16 and then to its decimal text, because
                    // the column is a string.
                    dataRow["EventType"] = Convert.ToInt16(ParentDashBoardEvents.LateScoresAlert).ToString();
                    dtDetail.Rows.Add(dataRow);
                }
            }
            // Returns the table with only its columns when the flag was off or no late scores were
            // found today.
            return dtDetail;

        }


        /// <summary>
        /// Same joins, ordering and contact filter as GetParentMissingScoresAlertData, but it
        /// selects LX and LI scores and returns the IsLateScoresCheck and IsSMSLateScoresCheck
        /// flags instead. It applies no client-specific assignment-date cutoff, so every late score
        /// updated after the watermark qualifies.
        /// </summary>
        public static DataTable GetParentLateScoresAlertData(string alert_date_late_scores, int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string Tablename_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string Tablename_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            string Tablename_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string Tablename_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string Tablename_AlertConfigurationMissingScores = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationMissingScores", current_school_yearXXYY);
            string TablePublish_Scores = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish", current_school_yearXXYY, bldgNum);
            string Tablename_Contacts = "Contacts";
            string Tablename_StuContactRef = "StuContactRef";
            string Tablename_StuContactRefOther = "StuContactRefOther";
            string Tablename_Terms = "Static_Terms";
            string Tablename_GradeTerms = "static_gradebook_gradeterms";

            // Null alert_date_late_scores becomes an empty string before escaping. The flags are
            // returned as columns and do not filter rows here.
            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT p.CourseNumber , p.CourseSectionID , p.GradeTermCode , x2.GradeTermCodeDescription , p.AssignmentName " +
             ", Date_Format(p.AssignmentDate, '%m/%d/%Y') AS AssignmentDate " +
             ", p.AssignmentWeight, p.AssignmentPoints, p.AssignmentScore, p.StuRefNum, Date_Format(p.PublishDate, '%m/%d/%Y') AS PublishDate, p.UpdateDate, crs.CourseName, cs.TermCode, x.TermCodeDesc " +
             ", cs.Period, t.Teacher, t.Email AS TeacherEmail " +
             ", s.FirstName AS StudentFirstName, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName, scro.EmailAddress AS StudentEmail1, scro.EmailAddress2 AS StudentEmail2 " +
             ", CONCAT(IFNULL(con.FirstName, ''), ' ', IFNULL(con.LastName, '')) AS ContactName, con.Email AS ContactEmail1, con.Email2 AS ContactEmail2, con.Email3 AS ContactEmail3, con.Email4 AS ContactEmail4, con.Email5 AS ContactEmail5, con.Email6 AS ContactEmail6, con.Email7 AS ContactEmail7, con.Email8 AS ContactEmail8, con.FamRefNum " +
             ", a.StuRefNum, a.FamRefNum, a.IsLateScoresCheck, a.IsSMSLateScoresCheck " +
             "FROM " + TablePublish_Scores + " p " +
             "JOIN " + Tablename_CourseSections + " cs ON p.CourseNumber = cs.CourseNum AND p.CourseSectionID = cs.SectionID " +
             "JOIN " + Tablename_Courses + " crs ON crs.CourseNum = cs.CourseNum " +
             "JOIN " + Tablename_Terms + " x ON cs.TermCode = x.TermCode " +
             "JOIN " + Tablename_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
             "JOIN " + Tablename_Students + " s ON s.StuRefNum = p.StuRefNum " +
             "JOIN " + Tablename_StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum " +
             "JOIN " + Tablename_StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum " +
             "JOIN " + Tablename_Contacts + " con ON con.FamRefNum = scr.FamRefNum " +
             "JOIN " + Tablename_AlertConfigurationMissingScores + " a ON a.StuRefNum = p.StuRefNum AND a.FamRefNum = con.FamRefNum " +
             "JOIN " + Tablename_GradeTerms + " x2 ON p.GradeTermCode = x2.GradeTermCode " +
             "WHERE p.UpdateDate > '" + MySqlHelper.EscapeString(alert_date_late_scores ?? "") + "' AND p.AssignmentScore IN ('LX', 'LI') AND scr.RecordType = 1 AND scr.IsIncludeInMailings = 1 ORDER BY p.UpdateDate ASC;", myConnection);
        }

        /// <summary>
        /// Builds dashboard rows for one student and family from the published progress reports
        /// updated today or later. A row is added only when the section's current percentage falls
        /// below the AlertPercentage that family set for that course section. No separate opt-in
        /// flag is read. Having a ContactsAlertConfigurationGrading row for the section is what
        /// makes a section eligible, because that table is inner-joined.
        /// </summary>
        public static DataTable GetParentGradeAlertEvent(long famRefNum, long stuRefNum, int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string Tablename_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string Tablename_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            string Tablename_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string Tablename_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string Tablename_AlertConfigurationGrading = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationGrading", current_school_yearXXYY);
            string TablePublish_ProgressReports = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", current_school_yearXXYY, bldgNum);
            string Tablename_GradeCalculation = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation", current_school_yearXXYY, bldgNum);
            string Tablename_Contacts = "Contacts";
            string Tablename_StuContactRef = "StuContactRef";
            string Tablename_StuContactRefOther = "StuContactRefOther";
            string Tablename_Terms = "Static_Terms";
            string Tablename_GradeTerms = "static_gradebook_gradeterms";

            // The column layout matches GetParentLateScoresAlertEvent, and Location and
            // ContactPhone are left DBNull here as well.
            DataTable dtDetail = new DataTable();
            DataColumn dc2 = new DataColumn();
            System.Type varType = System.Type.GetType("System.String");
            dc2.DataType = varType;
            dc2.ColumnName = "StuRefNum";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "Title";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "StartDate";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "EndDate";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "Detail";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "Location";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "ContactPhone";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "TeacherName";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "TeacherEmail";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "CourseName";
            dtDetail.Columns.Add(dc2);
            dc2 = new DataColumn();
            dc2.DataType = varType;
            dc2.ColumnName = "EventType";
            dtDetail.Columns.Add(dc2);

            // Gradebook_GradeCalculation is left-joined, so sections with no calculation row are
            // kept. IFNULL turns their three calculation columns into 0, which later reads as "not
            // scale-based". Unlike the late-scores event query, this one also filters by
            // a.FamRefNum, so only this family's thresholds apply. A student still gets one row
            // per qualifying StuContactRef contact whose FamRefNum matches.
            DataTable dtParentGradingStuff = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT p.CourseNumber , p.CourseSectionID , p.GradeTermCode , x2.GradeTermCodeDescription , p.PresentGrade , p.PresentPercentage , p.TotalPoints " +
                ", p.MissingScores , p.StuRefNum , Date_Format(p.PublishDate, '%m/%d/%Y') AS PublishDate, DATE_FORMAT(p.UpdateDate, '%c/%e/%Y %r') AS DateTime, p.UpdateDate, crs.CourseName, cs.TermCode, x.TermCodeDesc " +
                ", cs.Period, t.Teacher, t.Email AS TeacherEmail " +
                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                ", a.AlertPercentage " +
                ", IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType " +
                ", IFNULL(gc.IsGradeScaleBased, 0) AS IsGradeScaleBased " +
                ", IFNULL(gc.GradeScaleMax, 0) AS GradeScaleMax " +
                "FROM " + TablePublish_ProgressReports + " p " +
                "JOIN " + Tablename_CourseSections + " cs ON p.CourseNumber = cs.CourseNum AND p.CourseSectionID = cs.SectionID " +
                "LEFT JOIN " + Tablename_GradeCalculation + " gc ON p.TeacherNumber = gc.TeacherNumber AND p.CourseNumber = gc.CourseNumber AND p.CourseSectionID = gc.SectionID AND p.GradeTermCode = gc.GradeTermCode " +
                "JOIN " + Tablename_Courses + " crs ON crs.CourseNum = cs.CourseNum " +
                "JOIN " + Tablename_Terms + " x ON cs.TermCode = x.TermCode " +
                "JOIN " + Tablename_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
                "JOIN " + Tablename_Students + " s ON s.StuRefNum = p.StuRefNum " +
                "JOIN " + Tablename_StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum " +
                "JOIN " + Tablename_StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + Tablename_Contacts + " con ON con.FamRefNum = scr.FamRefNum " +
                "JOIN " + Tablename_AlertConfigurationGrading + " a ON a.CourseNumber = p.CourseNumber AND a.CourseSectionID = p.CourseSectionID AND a.StuRefNum = p.StuRefNum AND a.FamRefNum = con.FamRefNum " +
                "JOIN " + Tablename_GradeTerms + " x2 ON p.GradeTermCode = x2.GradeTermCode " +
                "WHERE DATE(p.UpdateDate) >= DATE(NOW()) AND s.StuRefNum = " + stuRefNum.ToString() + " " +
                "AND a.FamRefNum = " + famRefNum.ToString() + " " +
                "AND scr.RecordType = 1 AND scr.IsIncludeInMailings = 1 " +
                "ORDER BY p.UpdateDate ASC;",
                myConnection);

            // Checks each progress-report row against its own section threshold, so one student
            // can get alerts for several courses.
            for (int i = 0; i < dtParentGradingStuff.Rows.Count; i++)
            {
                double presentPercentage = Convert.ToDouble(dtParentGradingStuff.Rows[i]["PresentPercentage"]);
                // True means PresentPercentage holds a value on the grade scale rather than a
                // percentage, so it is rescaled before the comparison.
                bool isGradePercentBased = Convert.ToBoolean(dtParentGradingStuff.Rows[i]["IsGradeScaleBased"]);
                double gradeScaleMax = Convert.ToDouble(dtParentGradingStuff.Rows[i]["GradeScaleMax"]);
                if (isGradePercentBased)
                {
                    // Rescales to a percentage, for example 3.2 on a scale whose GradeScaleMax is
                    // 4 becomes 80. If a calculation row is scale-based but has GradeScaleMax 0,
                    // the result is Infinity or NaN, and neither compares below the threshold, so
                    // no row is added.
                    presentPercentage = (presentPercentage / gradeScaleMax) * 100.0d;
                }
                double alertPercentage = Convert.ToDouble(dtParentGradingStuff.Rows[i]["AlertPercentage"]);
                string Teacher = dtParentGradingStuff.Rows[i]["Teacher"].ToString();
                string TeacherEmail = dtParentGradingStuff.Rows[i]["TeacherEmail"].ToString();
                string CourseName = dtParentGradingStuff.Rows[i]["CourseName"].ToString();
                string GradeTermCodeDescription = dtParentGradingStuff.Rows[i]["GradeTermCodeDescription"].ToString();
                string PresentGrade = dtParentGradingStuff.Rows[i]["PresentGrade"].ToString();
                string TotalPoints = dtParentGradingStuff.Rows[i]["TotalPoints"].ToString();
                string StudentName = dtParentGradingStuff.Rows[i]["StudentName"].ToString();
                string PublishDate = dtParentGradingStuff.Rows[i]["PublishDate"].ToString();
                string DateTime = dtParentGradingStuff.Rows[i]["DateTime"].ToString();
                // The comparison is strict, so a grade exactly at the threshold raises no alert.
                // For example, 79.5 against 80 adds a row, while 80 against 80 does not.
                if (presentPercentage < alertPercentage)
                {
                    // N2 gives two decimals with culture-specific grouping and separators. The
                    // trailing space is removed again by Trim when the detail text is built.
                    string percentDisplay = presentPercentage.ToString("N2") + "% ";
                    string title = "Grade Update";
                    // TotalPoints is inserted as stored. For example, 79.50, 159 and C+ give
                    // "Grade Percentage is 79.50% with 159 and a grade of C+."
                    string detail = "Grade Percentage is " + percentDisplay.Trim() + " with " + TotalPoints + " and a grade of " + PresentGrade.Trim() + ".";
                    DataRow dataRow = dtDetail.NewRow();
                    dataRow["StuRefNum"] = stuRefNum.ToString();
                    dataRow["Title"] = title;
                    // As with late scores, the start and end times are both the report's update
                    // time.
                    dataRow["StartDate"] = DateTime;
                    dataRow["EndDate"] = DateTime;
                    dataRow["Detail"] = detail;
                    dataRow["TeacherName"] = Teacher;
                    dataRow["TeacherEmail"] = TeacherEmail;
                    dataRow["CourseName"] = CourseName;
                    dataRow["EventType"] = Convert.ToInt16(ParentDashBoardEvents.GradeAlert).ToString();
                    dtDetail.Rows.Add(dataRow);
                }
            }
            // Empty when no report was updated today or every section was at or above its
            // threshold.
            return dtDetail;

        }

        /// <summary>
        /// Returns progress-report rows updated after the watermark but at least grade_email_delay
        /// minutes ago, joined with contact emails and the per-section AlertPercentage. The
        /// below-threshold comparison is not done here. The percentage, threshold and grade-scale
        /// columns are returned so that a check like the one in GetParentGradeAlertEvent can be
        /// applied to the results.
        /// </summary>
        public static DataTable GetParentGradeAlertData(string alert_date_grade, int grade_email_delay, int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string Tablename_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string Tablename_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            string Tablename_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string Tablename_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string Tablename_AlertConfigurationGrading = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationGrading", current_school_yearXXYY);
            string TablePublish_ProgressReports = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", current_school_yearXXYY, bldgNum);
            string Tablename_GradeCalculation = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation", current_school_yearXXYY, bldgNum);
            string Tablename_Contacts = "Contacts";
            string Tablename_StuContactRef = "StuContactRef";
            string Tablename_StuContactRefOther = "StuContactRefOther";
            string Tablename_Terms = "Static_Terms";
            string Tablename_GradeTerms = "static_gradebook_gradeterms";

            // The upper bound uses the database clock. For example, a delay of 30 keeps only
            // updates older than 30 minutes, a delay of 0 allows anything up to now, and a
            // negative value moves the bound into the future. The delay is an int, so only digits
            // and an optional minus sign reach the SQL. The same inner-join and mailing-contact
            // rules as the other queries apply, and the LEFT JOIN with IFNULL defaults the
            // grade-scale fields to 0.
            return DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT p.CourseNumber , p.CourseSectionID , p.GradeTermCode , x2.GradeTermCodeDescription , p.PresentGrade , p.PresentPercentage , p.TotalPoints " +
                ", p.MissingScores , p.StuRefNum , Date_Format(p.PublishDate, '%m/%d/%Y') AS PublishDate, p.UpdateDate, crs.CourseName, cs.TermCode, x.TermCodeDesc " +
                ", cs.Period, t.Teacher, t.Email AS TeacherEmail " +
                ", s.FirstName AS StudentFirstName, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                ", scro.EmailAddress AS StudentEmail1, scro.EmailAddress2 AS StudentEmail2 " +
                ", CONCAT(IFNULL(con.FirstName, ''), ' ', IFNULL(con.LastName, '')) AS ContactName, con.Email AS ContactEmail1, con.Email2 AS ContactEmail2, con.Email3 AS ContactEmail3, con.Email4 AS ContactEmail4, con.Email5 AS ContactEmail5, con.Email6 AS ContactEmail6, con.Email7 AS ContactEmail7, con.Email8 AS ContactEmail8 " +
                ", con.FamRefNum " +
                ", a.AlertPercentage " +
                ", IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType " +
                ", IFNULL(gc.IsGradeScaleBased, 0) AS IsGradeScaleBased " +
                ", IFNULL(gc.GradeScaleMax, 0) AS GradeScaleMax " +
                "FROM " + TablePublish_ProgressReports + " p " +
                "JOIN " + Tablename_CourseSections + " cs ON p.CourseNumber = cs.CourseNum AND p.CourseSectionID = cs.SectionID " +
                "LEFT JOIN " + Tablename_GradeCalculation + " gc ON p.TeacherNumber = gc.TeacherNumber AND p.CourseNumber = gc.CourseNumber AND p.CourseSectionID = gc.SectionID AND p.GradeTermCode = gc.GradeTermCode " +
                "JOIN " + Tablename_Courses + " crs ON crs.CourseNum = cs.CourseNum " +
                "JOIN " + Tablename_Terms + " x ON cs.TermCode = x.TermCode " +
                "JOIN " + Tablename_Teachers + " t ON t.TeacherNumber = cs.Teacher " +
                "JOIN " + Tablename_Students + " s ON s.StuRefNum = p.StuRefNum " +
                "JOIN " + Tablename_StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum " +
                "JOIN " + Tablename_StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + Tablename_Contacts + " con ON con.FamRefNum = scr.FamRefNum " +
                "JOIN " + Tablename_AlertConfigurationGrading + " a ON a.CourseNumber = p.CourseNumber AND a.CourseSectionID = p.CourseSectionID AND a.StuRefNum = p.StuRefNum AND a.FamRefNum = con.FamRefNum " +
                "JOIN " + Tablename_GradeTerms + " x2 ON p.GradeTermCode = x2.GradeTermCode " +
                "WHERE p.UpdateDate > '" + MySqlHelper.EscapeString(alert_date_grade ?? "") + "' " +
                "AND p.UpdateDate < DATE_SUB(NOW(), INTERVAL " + grade_email_delay.ToString() + " MINUTE) " +
                "AND scr.RecordType = 1 AND scr.IsIncludeInMailings = 1 " +
                "ORDER BY p.UpdateDate ASC;",
                myConnection);
        }
    }
}
