/*
 * Builds the data behind a parent's dashboard: events, a student's activity events, classroom news
 * and the student's teachers with their courses. Each method resolves year- and building-specific
 * table names through SqlTableDefinitions_Thread_Safe, assembles one SQL string by concatenation
 * and runs it with SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable on the MySqlConnection
 * the caller passes in. Each method then copies selected columns into a new DataTable of string
 * columns, or into a list of StudentTeacherData. Building number 0 names the shared tables, which
 * are UNIONed with the building-specific ones. GenerateTermDisplayName turns numeric term codes
 * into the short labels used by the news and teacher lists. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using static ZENRETIXMobile.MobileCommon;

namespace CallaVio
{
    public partial class ParentCommon
    {
        /// <summary>
        /// Gets Student's Dashboard list of Events
        /// </summary>
        /// <param name="studentOfParent"></param>
        /// <param name="current_school_year"></param>
        /// <param name="current_school_yearXXYY"></param>
        /// <param name="isDateFilter"></param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        public static DataTable GetStudentDashboardEvents(
            DataTable studentOfParent,
            int current_school_year,
            string current_school_yearXXYY,
            Boolean isDateFilter,
            MySqlConnection myConnection)
        {
            // Building 0 names the shared EventSchedule table for the year; it forms the first
            // branch of the query, and each child's building table is UNIONed onto it below.
            string eventScheduleTablenameYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("EventSchedule", current_school_yearXXYY, 0);

            // The result schema is built by hand with every column typed as string. Only Title,
            // StartDate, EndDate, Detail, Location, ContactPhone, EventType and BuildingNum are
            // filled below. StuRefNum, TeacherName, TeacherEmail and CourseName are left as DBNull
            // in every row.
            DataTable returnedDashEventsList = new DataTable();
            DataColumn dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "StuRefNum";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "Title";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "StartDate";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "EndDate";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "Detail";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "Location";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "ContactPhone";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "TeacherName";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "TeacherEmail";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "CourseName";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "EventType";
            returnedDashEventsList.Columns.Add(dataColumn_IA);
            // BuildingNum exists only in this overload. It carries the building the event was read
            // from, with 0 for the shared table, because rows here can come from several
            // children's buildings.
            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "BuildingNum";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            // With no filter the fragment stays empty, so the WHERE clause only excludes activity
            // events.
            string dateFilter_qry_portion = "";
            if (isDateFilter == true)
            {
                // The filter keeps events whose date range covers today. DATE() strips the time
                // parts, so an event ending late on today's date still counts. NOW() is the
                // database server's clock, not the application's.
                dateFilter_qry_portion = " AND DATE(e.StartDate) <= DATE(NOW()) AND DATE(e.EndDate) >= DATE(NOW()) ";
            }
            // Activity-type events are left out here; GetStudentActivityEvents reads those
            // separately per student. The literal 0 AS BuildingNumber tags rows from the shared
            // table. '%c/%e/%Y %r' writes month and day without leading zeros and a 12-hour time
            // with AM/PM.
            string main_qry = "SELECT e.Title , DATE_FORMAT(e.StartDate, '%c/%e/%Y %r') AS StartDate , DATE_FORMAT(e.EndDate, '%c/%e/%Y %r') AS EndDate , e.IsAllDay , e.Description , e.Location , e.ContactPhone , e.EventType , 0 AS BuildingNumber , DATE_FORMAT(e.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + eventScheduleTablenameYear + " e " +
                " WHERE e.EventType <> " + Convert.ToInt16(ParentDashBoardEvents.ActivityEvent).ToString() +
                " " + dateFilter_qry_portion;


            // unioin in the childrean's building tables
            DataView view2 = new DataView(studentOfParent);
            // ToTable(true, ...) keeps one row per distinct building. For example, two children in
            // building 3 and one in building 5 give exactly two extra UNION branches. An empty
            // studentOfParent leaves only the shared branch.
            DataTable distinctValues = view2.ToTable(true, "DbBuildingNumber");
            foreach (DataRow bldr in distinctValues.Rows)
            {
                // The building number is read as Int16, so DbBuildingNumber must convert to a
                // 16-bit integer or Convert.ToInt16 throws.
                Int16 pBldgNum = Convert.ToInt16(bldr["DbBuildingNumber"]);
                string pEventScheduleTablenameYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("EventSchedule", current_school_yearXXYY, pBldgNum);
                // UNION drops duplicate rows. The building number is selected as a literal, so the
                // same event stored in two buildings stays as two rows. A child whose
                // DbBuildingNumber is 0 yields a branch identical to the shared one, and its rows
                // collapse into the shared rows.
                main_qry = main_qry + " UNION SELECT e.Title , DATE_FORMAT(e.StartDate, '%c/%e/%Y %r') AS StartDate , DATE_FORMAT(e.EndDate, '%c/%e/%Y %r') AS EndDate , e.IsAllDay , e.Description , e.Location , e.ContactPhone , e.EventType , " + pBldgNum.ToString() + " AS BuildingNumber , DATE_FORMAT(e.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + pEventScheduleTablenameYear + " e " +
                " WHERE e.EventType <> " + Convert.ToInt16(ParentDashBoardEvents.ActivityEvent).ToString() +
                " " + dateFilter_qry_portion;
            }

            // Each branch ends with a space, either from the filter fragment or from the " "
            // before it, so ORDER BY needs no leading space. It applies to the whole union result.
            main_qry = main_qry + "ORDER BY StartDate DESC;";

            // One round trip fetches all buildings' events at once; the connection is the one
            // handed in by the caller.
            DataTable studentDashboardEvents = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(main_qry, myConnection);
            // Each query row becomes one output row; the column order and names of the query
            // result do not matter beyond the names read here.
            for (int myiterator = 0; myiterator < studentDashboardEvents.Rows.Count; myiterator++)
            {
                string title = studentDashboardEvents.Rows[myiterator]["Title"].ToString();
                // Every occurrence of "Type:" is removed from the description, not only a leading
                // one, and the rest is trimmed. For example, "Type: Assembly" becomes "Assembly".
                string detail = studentDashboardEvents.Rows[myiterator]["Description"].ToString().Replace("Type:", "").Trim();
                string location = studentDashboardEvents.Rows[myiterator]["Location"].ToString();
                string contactPhone = studentDashboardEvents.Rows[myiterator]["ContactPhone"].ToString();
                string startDate = studentDashboardEvents.Rows[myiterator]["StartDate"].ToString();
                string endDate = studentDashboardEvents.Rows[myiterator]["EndDate"].ToString();
                string eventType = studentDashboardEvents.Rows[myiterator]["EventType"].ToString();
                string buildingNum = studentDashboardEvents.Rows[myiterator]["BuildingNumber"].ToString();

                DataRow dr_asg = returnedDashEventsList.NewRow();
                // EventType is parsed with Convert.ToInt16, so the column must hold numeric text.
                // Lunch-menu events get a fixed title instead of their stored one.
                if (Convert.ToInt16(eventType) == Convert.ToInt16(ParentDashBoardEvents.LunchMenuEvent))
                {
                    dr_asg["Title"] = "Meal Change";
                }
                else
                {
                    dr_asg["Title"] = title;
                }
                // Start and end dates are copied as the formatted strings produced by DATE_FORMAT,
                // not as DateTime values.
                dr_asg["StartDate"] = startDate;
                dr_asg["EndDate"] = endDate;
                dr_asg["Detail"] = detail;
                dr_asg["Location"] = location;
                dr_asg["ContactPhone"] = contactPhone;
                dr_asg["EventType"] = eventType;
                // The building tag comes from the BuildingNumber alias in the query, so 0 marks
                // rows read from the shared table.
                dr_asg["BuildingNum"] = buildingNum;

                returnedDashEventsList.Rows.Add(dr_asg);
            }
            // The caller receives a new table each call; nothing is cached between calls.
            return returnedDashEventsList;
        }

        /// <summary>
        /// Gets Individual Student's Dashboard list of Events
        /// </summary>
        /// <param name="StuRefNum"></param>
        /// <param name="current_school_year"></param>
        /// <param name="bldgNum"></param>
        /// <param name="current_school_yearXXYY"></param>
        /// <param name="isDateFilter"></param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        public static DataTable GetStudentDashboardEvents(long StuRefNum,
             int current_school_year,
             int bldgNum,
             string current_school_yearXXYY,
             Boolean isDateFilter,
             MySqlConnection myConnection)
        {

            // This overload reads a single student's building table plus the shared building-0
            // table for the same school year.
            string eventScheduleTablenameYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("EventSchedule", current_school_yearXXYY, bldgNum);
            // Building 0 is the shared event table, whose events appear for every building.
            string eventScheduleTablenameYearA = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("EventSchedule", current_school_yearXXYY, 0);

            string activitiesDefsMainTablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", bldgNum);
            string activitiesDefsMainTablenameA = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", 0);

            string activityStudentTablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", bldgNum);

            // Same string-only schema as the multi-building overload but without BuildingNum.
            // StuRefNum is filled from the parameter, while TeacherName, TeacherEmail and
            // CourseName stay DBNull.
            DataTable returnedDashEventsList = new DataTable();
            DataColumn dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "StuRefNum";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "Title";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "StartDate";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "EndDate";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "Detail";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "Location";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "ContactPhone";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "TeacherName";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "TeacherEmail";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "CourseName";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "EventType";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            string dateFilter_qry_portion = "";
            // The same today-only filter as the other overload, applied to both UNION branches.
            if (isDateFilter == true)
            {
                dateFilter_qry_portion = " AND DATE(e.StartDate) <= DATE(NOW()) AND DATE(e.EndDate) >= DATE(NOW()) ";
            }

            // The first branch reads the student's building table and excludes activity events,
            // which GetStudentActivityEvents returns instead.
            string main_qry = "SELECT e.Title , DATE_FORMAT(e.StartDate, '%c/%e/%Y %r') AS StartDate , DATE_FORMAT(e.EndDate, '%c/%e/%Y %r') AS EndDate , e.IsAllDay , e.Description , e.Location , e.ContactPhone , e.EventType , DATE_FORMAT(e.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + eventScheduleTablenameYear + " e " +
                " WHERE e.EventType <> " + Convert.ToInt16(ParentDashBoardEvents.ActivityEvent).ToString() +
                " " + dateFilter_qry_portion;

            // The shared branch has no building tag. An event stored identically in both tables
            // therefore matches column for column and UNION keeps one copy.
            main_qry = main_qry + "UNION SELECT e.Title , DATE_FORMAT(e.StartDate, '%c/%e/%Y %r') AS StartDate , DATE_FORMAT(e.EndDate, '%c/%e/%Y %r') AS EndDate , e.IsAllDay , e.Description , e.Location , e.ContactPhone , e.EventType , DATE_FORMAT(e.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + eventScheduleTablenameYearA + " e " +
                " WHERE e.EventType <> " + Convert.ToInt16(ParentDashBoardEvents.ActivityEvent).ToString() +
                " " + dateFilter_qry_portion;

            // Sorting applies to the combined result of both branches, newest StartDate first by
            // the StartDate alias.
            main_qry = main_qry + "ORDER BY StartDate DESC;";

            // Both tables are read in one query on the caller's connection.
            DataTable studentDashboardEvents = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(main_qry, myConnection);
            for (int myiterator = 0; myiterator < studentDashboardEvents.Rows.Count; myiterator++)
            {
                string title = studentDashboardEvents.Rows[myiterator]["Title"].ToString();
                // "Type:" is stripped wherever it occurs in the description and surrounding
                // whitespace is trimmed.
                string detail = studentDashboardEvents.Rows[myiterator]["Description"].ToString().Replace("Type:", "").Trim();
                string location = studentDashboardEvents.Rows[myiterator]["Location"].ToString();
                string contactPhone = studentDashboardEvents.Rows[myiterator]["ContactPhone"].ToString();
                string startDate = studentDashboardEvents.Rows[myiterator]["StartDate"].ToString();
                string endDate = studentDashboardEvents.Rows[myiterator]["EndDate"].ToString();
                string eventType = studentDashboardEvents.Rows[myiterator]["EventType"].ToString();

                DataRow dr_asg = returnedDashEventsList.NewRow();
                // The student number comes from the argument, since the query has no student
                // column; every row carries the same value.
                dr_asg["StuRefNum"] = StuRefNum.ToString();

                // Lunch-menu events are shown under the fixed title "Meal Change"; this needs
                // EventType to parse as a 16-bit integer.
                if (Convert.ToInt16(eventType) == Convert.ToInt16(ParentDashBoardEvents.LunchMenuEvent))
                {
                    dr_asg["Title"] = "Meal Change";
                }
                else
                {
                    dr_asg["Title"] = title;
                }
                // Dates stay as the formatted strings produced by DATE_FORMAT in the query.
                dr_asg["StartDate"] = startDate;
                dr_asg["EndDate"] = endDate;
                dr_asg["Detail"] = detail;
                dr_asg["Location"] = location;
                dr_asg["ContactPhone"] = contactPhone;
                dr_asg["EventType"] = eventType;

                returnedDashEventsList.Rows.Add(dr_asg);
            }

            // An empty query result yields an empty table that still has the full column schema.
            return returnedDashEventsList;
        }


        /// <summary>
        /// Gets Student's Activity Events
        /// </summary>
        /// <param name="StuRefNum"></param>
        /// <param name="current_school_year"></param>
        /// <param name="bldgNum"></param>
        /// <param name="current_school_yearXXYY"></param>
        /// <param name="isDateFilter"></param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        public static DataTable GetStudentActivityEvents(long StuRefNum,
            int current_school_year,
            int bldgNum,
            string current_school_yearXXYY,
            Boolean isDateFilter,
            MySqlConnection myConnection)
        {
            // Activity events are read from the student's building tables and from the building-0
            // tables, each with its own event schedule.
            string eventScheduleTablenameYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("EventSchedule", current_school_yearXXYY, bldgNum);
            string eventScheduleTablenameYearA = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("EventSchedule", current_school_yearXXYY, 0);

            string activitiesDefsMainTablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", bldgNum);
            string activitiesDefsMainTablenameA = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", 0);

            // The Activities_Student tables are named per building only, not per year; the year is
            // filtered by the s.Year column instead.
            string activityStudentTablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", bldgNum);
            string activityStudentTablenameA = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", 0);

            // The output schema matches the dashboard-events tables, so callers can merge or
            // display the results alike. TeacherName, TeacherEmail and CourseName stay DBNull.
            DataTable returnedDashEventsList = new DataTable();
            DataColumn dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "StuRefNum";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "Title";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "StartDate";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "EndDate";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "Detail";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "Location";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "ContactPhone";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "TeacherName";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "TeacherEmail";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "CourseName";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "EventType";
            returnedDashEventsList.Columns.Add(dataColumn_IA);

            string dateFilter_qry_portion = "";
            if (isDateFilter == true)
            {
                // Unlike the dashboard filters this fragment has no trailing space. It is followed
                // directly by "UNION" or "ORDER BY", and MySQL still splits the closing
                // parenthesis from the keyword.
                dateFilter_qry_portion = " AND DATE(e.StartDate) <= DATE(NOW()) AND DATE(e.EndDate) >= DATE(NOW())";
            }

            // The join goes from the student's activity enrolments (s), to the activity definition
            // (adm), to schedule entries linked by ActivityCodeID. Only activity-type events for
            // this student in the given school year are kept. A student in no activities gets no
            // rows from this branch.
            string main_qry = "SELECT s.StuRefNum ,s.ActivityCodeSequenceID , adm.ActivityName , e.Title , DATE_FORMAT(e.StartDate, '%c/%e/%Y %r') AS StartDate , DATE_FORMAT(e.EndDate, '%c/%e/%Y %r') AS EndDate , e.IsAllDay , e.Description , e.Location , e.ContactPhone , e.EventType , DATE_FORMAT(e.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + activityStudentTablename + " s" +
                " JOIN " + activitiesDefsMainTablename + " adm ON s.ActivityCodeSequenceID = adm.AutoSequenceID" +
                " JOIN " + eventScheduleTablenameYear + " e ON e.ActivityCodeID = adm.AutoSequenceID" +
                " WHERE s.StuRefNum = " + StuRefNum.ToString() +
                " AND e.EventType = " + Convert.ToInt16(ParentDashBoardEvents.ActivityEvent).ToString() +
                " AND s.Year = " + current_school_year.ToString() +
                " " + dateFilter_qry_portion;

            // The same join against the building-0 tables picks up enrolments in shared
            // activities. UNION removes duplicate rows, and ActivityCodeSequenceID and
            // ActivityName are in the select list, so one event linked to two activities stays as
            // two rows.
            main_qry = main_qry + "UNION SELECT s.StuRefNum , s.ActivityCodeSequenceID , adm.ActivityName , e.Title , DATE_FORMAT(e.StartDate, '%c/%e/%Y %r') AS StartDate , DATE_FORMAT(e.EndDate, '%c/%e/%Y %r') AS EndDate , e.IsAllDay , e.Description , e.Location , e.ContactPhone , e.EventType , DATE_FORMAT(e.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + activityStudentTablenameA + " s" +
              " JOIN " + activitiesDefsMainTablenameA + " adm ON s.ActivityCodeSequenceID = adm.AutoSequenceID" +
              " JOIN " + eventScheduleTablenameYearA + " e ON e.ActivityCodeID = adm.AutoSequenceID" +
              " WHERE s.StuRefNum = " + StuRefNum.ToString() +
              " AND e.EventType = " + Convert.ToInt16(ParentDashBoardEvents.ActivityEvent).ToString() +
              " AND s.Year = " + current_school_year.ToString() +
              " " + dateFilter_qry_portion;

            // Results are grouped alphabetically by activity name rather than by date.
            main_qry = main_qry + "ORDER BY ActivityName;";

            // Both branches run as one query on the caller's connection.
            DataTable activityEvents = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(main_qry, myConnection);
            for (int myIterator = 0; myIterator < activityEvents.Rows.Count; myIterator++)
            {
                string title = activityEvents.Rows[myIterator]["Title"].ToString();
                // "Type:" is removed from the description wherever it appears, and the text is
                // trimmed.
                string detail = activityEvents.Rows[myIterator]["Description"].ToString().Replace("Type:", "").Trim();
                string location = activityEvents.Rows[myIterator]["Location"].ToString();
                string contactPhone = activityEvents.Rows[myIterator]["ContactPhone"].ToString();
                string startDate = activityEvents.Rows[myIterator]["StartDate"].ToString();
                string endDate = activityEvents.Rows[myIterator]["EndDate"].ToString();

                DataRow dr_asg = returnedDashEventsList.NewRow();
                // StuRefNum is taken from the argument rather than from s.StuRefNum; the WHERE
                // clause makes the two equal.
                dr_asg["StuRefNum"] = StuRefNum.ToString();
                dr_asg["Title"] = title;
                dr_asg["StartDate"] = startDate;
                dr_asg["EndDate"] = endDate;
                dr_asg["Detail"] = detail;
                dr_asg["Location"] = location;
                dr_asg["ContactPhone"] = contactPhone;
                // Every row here is an activity event, so EventType is set from the enum value
                // rather than read from the result.
                dr_asg["EventType"] = Convert.ToInt16(ParentDashBoardEvents.ActivityEvent).ToString();

                returnedDashEventsList.Rows.Add(dr_asg);
            }

            // An empty result still returns the full string schema.
            return returnedDashEventsList;
        }


        /// <summary>
        /// Get's Student's Classroom News
        /// </summary>
        /// <param name="StuRefNum"></param>
        /// <param name="current_school_year"></param>
        /// <param name="bldgNum"></param>
        /// <param name="current_school_yearXXYY"></param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        public static DataTable GetStudentClassRoomNews(long StuRefNum,
          int current_school_year,
          int bldgNum,
          string current_school_yearXXYY,
          MySqlConnection myConnection)
        {

            // News and course tables are per year and building. ScheduleGrades and
            // SysInfo_Teachers are per year only, so the student is located in them by StuRefNum
            // alone.
            string gradebook_ClassRoomNewsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_ClassRoomNews", current_school_yearXXYY, bldgNum);
            string scheduleGradesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", current_school_yearXXYY);
            string coursesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string courseSectionsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string teachersTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);

            // Six string columns make up each news entry. CourseInfo holds only the course name.
            DataTable returnedClassroomNewsList = new DataTable();
            DataColumn dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "StuRefNum";
            returnedClassroomNewsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "CourseInfo";
            returnedClassroomNewsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "TeacherName";
            returnedClassroomNewsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "TeacherEmail";
            returnedClassroomNewsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "ClassNews";
            returnedClassroomNewsList.Columns.Add(dataColumn_IA);

            dataColumn_IA = new DataColumn();
            dataColumn_IA.DataType = System.Type.GetType("System.String");
            dataColumn_IA.ColumnName = "PublishDate";
            returnedClassroomNewsList.Columns.Add(dataColumn_IA);

            // The join goes from the student's schedule rows to the course, its section, the
            // section's teacher and the news posted for that course, section and teacher. The news
            // join compares against t.TeacherNumber, so a section with no matching teacher finds
            // no news and drops out. Only report-card courses with a real period (not NULL or 255)
            // and term code (not NULL or 0) qualify. Newest news comes first, by the raw
            // UpdateDate.
            DataTable studentClassesAndNews = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT cs.Period , cs.TermCode AS CourseTermCode , c.CourseName , IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID , t.Teacher , t.Email , sg.Courses , sg.Sections , cn.ClassNews , DATE_FORMAT(cn.UpdateDate, '%c/%e/%Y %r') AS PublishDate FROM " + scheduleGradesTablename + " sg JOIN " + coursesTablename + " c ON sg.Courses = c.CourseNum JOIN " + courseSectionsTablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID LEFT JOIN " + teachersTablename + " t ON cs.Teacher = t.TeacherNumber JOIN " + gradebook_ClassRoomNewsTablename + " cn ON cn.CourseNumber = cs.CourseNum AND cn.CourseSectionId = cs.SectionID AND cn.teacherNumber = t.TeacherNumber WHERE StuRefNum = " + StuRefNum.ToString() + " AND c.IsReportCard = 1 AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 ORDER BY cn.UpdateDate DESC;", myConnection);


            // Each query row is one news post for one of the student's sections. A section with
            // several posts appears once per post.
            for (int myIterator = 0; myIterator < studentClassesAndNews.Rows.Count; myIterator++)
            {
                string courseName = studentClassesAndNews.Rows[myIterator]["CourseName"].ToString();
                // The SQL filter guarantees CourseTermCode is non-null and non-zero, so
                // Convert.ToInt32 does not see DBNull here.
                Int32 courseTermCode = Convert.ToInt32(studentClassesAndNews.Rows[myIterator]["CourseTermCode"]);
                // Passing 0 as crstermcode selects the plain term-code labels. For example, code 4
                // gives "Qtr: 1".
                string termName = GenerateTermDisplayName(0, courseTermCode);
                string period = studentClassesAndNews.Rows[myIterator]["Period"].ToString();
                string teacher = studentClassesAndNews.Rows[myIterator]["Teacher"].ToString();
                string nameAndIdLine = courseName + " " + termName + " Period:" + period + "\n";
                string classNewsMessage = studentClassesAndNews.Rows[myIterator]["ClassNews"].ToString();
                string dateTimeUpdated = studentClassesAndNews.Rows[myIterator]["PublishDate"].ToString();
                string email = studentClassesAndNews.Rows[myIterator]["Email"].ToString();

                DataRow dr_ca = returnedClassroomNewsList.NewRow();
                dr_ca["StuRefNum"] = StuRefNum.ToString();
                dr_ca["CourseInfo"] = courseName;
                dr_ca["TeacherName"] = teacher;
                // The email comes from the teachers table; t.Email can still be NULL there and
                // then becomes an empty string via ToString().
                dr_ca["TeacherEmail"] = email;
                dr_ca["ClassNews"] = classNewsMessage;
                // PublishDate is the formatted string from the query, in the same 12-hour format
                // as the event dates.
                dr_ca["PublishDate"] = dateTimeUpdated;
                returnedClassroomNewsList.Rows.Add(dr_ca);
            }
            // Rows keep the query's newest-first order.
            return returnedClassroomNewsList;
        }

        /// <summary>
        /// Gets a Student's Teacher List
        /// </summary>
        /// <param name="StuRefNum"></param>
        /// <param name="current_school_year"></param>
        /// <param name="bldgNum"></param>
        /// <param name="current_school_yearXXYY"></param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        public static List<StudentTeacherData> GetStudentTeachersList(long StuRefNum,
          int current_school_year,
          int bldgNum,
          string current_school_yearXXYY,
          MySqlConnection myConnection)
        {
            // These four tables provide the student's schedule, course names, sections and teacher
            // details for the year.
            string scheduleGradesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", current_school_yearXXYY);
            string coursesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string courseSectionsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string teachersTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            // The list stays empty, and is returned as is, when the grade-term access table has no
            // rows.
            List<StudentTeacherData> returnedData = new List<StudentTeacherData>();
            // Teachers are listed only when LoadParentGradeTermCodeAccess returns at least one row
            // for this building and year; otherwise no queries run.
            var gradeAccessTable = LoadParentGradeTermCodeAccess(bldgNum, current_school_yearXXYY, myConnection);
            if (gradeAccessTable.Rows.Count > 0)
            {
                // One row per distinct teacher of the student's scheduled sections with a real
                // period and term. The conditions on t.TeacherNumber mean that sections whose
                // teacher is missing from the teachers table, or whose number is empty, contribute
                // no teacher.
                DataTable studentTeachers = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT t.TeacherNumber, t.Teacher , t.Email FROM " + scheduleGradesTablename + " sg JOIN " + courseSectionsTablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID LEFT JOIN " + teachersTablename + " t ON cs.Teacher = t.TeacherNumber WHERE StuRefNum = " + StuRefNum.ToString() + " AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND t.TeacherNumber IS NOT NULL AND t.TeacherNumber <> '' ORDER BY cs.TermCode AND cs.Period;", myConnection);

                // The second query returns one row per scheduled course with its teacher, using
                // the same filters. It also joins Courses for the name and adds a placeholder
                // SemTri column of 0 that is filled in just below.
                var studentClassesAndNews = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT cs.Period , cs.TermCode AS CourseTermCode , c.CourseName , IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID , t.Teacher , t.TeacherNumber , t.Email , sg.Courses , sg.Sections , 0 AS SemTri"
                    +
                    " FROM " + scheduleGradesTablename + " sg JOIN " + coursesTablename + " c ON sg.Courses = c.CourseNum" +
                    " JOIN " + courseSectionsTablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID" +
                    " LEFT JOIN " + teachersTablename + " t ON cs.Teacher = t.TeacherNumber" +
                    " WHERE StuRefNum = " + StuRefNum.ToString() +
                    " AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND t.TeacherNumber IS NOT NULL AND t.TeacherNumber <> ''" +
                    " ORDER BY cs.TermCode AND cs.Period;", myConnection);

                // The school's semester/trimester sort preference feeds the SemTri value computed
                // for each course row.
                int semTriSortPreference = GetSemTriSortPreference(current_school_yearXXYY, bldgNum, myConnection);
                // SemTri is overwritten per row from the preference and the row's term code.
                foreach (DataRow dr in studentClassesAndNews.Rows)
                    dr["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(semTriSortPreference, Convert.ToInt16(dr["CourseTermCode"]));
                // The rows are sorted in memory by term code, then period, then course name.
                // ToTable() copies them in that order, so each teacher's courses below appear in
                // this order.
                var dv = new DataView(studentClassesAndNews) { Sort = "CourseTermCode, Period, CourseName" };
                studentClassesAndNews = dv.ToTable();
                // The outer loop builds one StudentTeacherData per distinct teacher from the first
                // query.
                for (int iterateOuter = 0; iterateOuter < studentTeachers.Rows.Count; iterateOuter++)
                {
                    // TeacherNumber is converted with Convert.ToInt32, so it must hold numeric
                    // text; the SQL filter already excludes NULL and empty values.
                    int teacherNumber = Convert.ToInt32(studentTeachers.Rows[iterateOuter]["TeacherNumber"]);
                    string teacher = studentTeachers.Rows[iterateOuter]["Teacher"].ToString();
                    string email = studentTeachers.Rows[iterateOuter]["Email"].ToString();
                    StudentTeacherData outerRowData = new StudentTeacherData();
                    outerRowData.StuRefNum = StuRefNum.ToString();
                    outerRowData.TeacherName = teacher;
                    outerRowData.TeacherEmail = email;
                    // A photo lookup runs once per teacher, issuing further database work on the
                    // same connection.
                    outerRowData.TeacherPhoto = LoadTeacherPhoto(teacherNumber, current_school_yearXXYY, myConnection);
                    var courseInfo = new List<StudentTeacherCourseInfo>();
                    // The inner loop scans every course row for each teacher, so the work grows
                    // with teachers times courses. Matching is on TeacherNumber, not on name.
                    for (int iterateInner = 0; iterateInner < studentClassesAndNews.Rows.Count; iterateInner++)
                    {
                        if (teacherNumber == Convert.ToInt32(studentClassesAndNews.Rows[iterateInner]["TeacherNumber"]))
                        {
                            StudentTeacherCourseInfo rowData = new StudentTeacherCourseInfo();
                            string courseName = studentClassesAndNews.Rows[iterateInner]["CourseName"].ToString();
                            int courseTermCode = Convert.ToInt32(studentClassesAndNews.Rows[iterateInner]["CourseTermCode"]);
                            // The term code maps through the plain branch of
                            // GenerateTermDisplayName, and the label is upper-cased for display.
                            // For example, code 2 gives "Sem: 1", which becomes "SEM: 1".
                            string termName = GenerateTermDisplayName(0, courseTermCode);
                            string period = studentClassesAndNews.Rows[iterateInner]["Period"].ToString();
                            rowData.CourseName = courseName;
                            rowData.Term = termName.ToUpper();
                            rowData.Period = period;
                            courseInfo.Add(rowData);
                        }
                    }
                    // A teacher whose courses all fall outside the second query still appears,
                    // with an empty course list.
                    outerRowData.CourseInfo = courseInfo;
                    returnedData.Add(outerRowData);
                }
            }
            // Teachers appear in the order the first query returned them.
            return returnedData;
        }


        /// <summary>
        /// Maps a term code to a short display label. crstermcode 1 selects semester-of-year
        /// labels: termcode 2 gives "YrS1" and any other value gives "YrS2". crstermcode 17 selects
        /// trimester-of-year labels: 8 gives "YrT1", 9 gives "YrT2" and anything else gives "YrT3".
        /// Every other crstermcode uses the full termcode table, and a code that is not listed
        /// returns an empty string; for example, (0, 17) returns "".
        /// </summary>
        public static string GenerateTermDisplayName(Int32 crstermcode, Int32 termcode)
        {
            string strRetVal = "";
            // Callers in this class always pass 0, so only the default branch is reached from
            // here.
            switch (crstermcode)
            {
                case 1: // 'Sem
                    // Only termcode 2 counts as the first semester; any other value, including
                    // unrelated codes, falls to "YrS2".
                    if (termcode == 2) // 'Sem1
                    {
                        strRetVal = "YrS1";
                    }

                    else // 'Sem2
                    {
                        strRetVal = "YrS2";
                    }

                    break;

                case 17: // 'Tri
                    // Codes 8 and 9 are the first two trimesters; every other value is treated as
                    // the third.
                    if (termcode == 8) // 'Tri1
                    {
                        strRetVal = "YrT1";
                    }

                    else if (termcode == 9) // 'Tri2
                    {
                        strRetVal = "YrT2";
                    }

                    else // 'Tri3
                    {
                        strRetVal = "YrT3";
                    }

                    break;

                default:
                    // termcode 17 has no case in this table and yields an empty label.
                    switch (termcode)
                    {
                        case 1: // 'All Year
                            strRetVal = "Year";
                            break;

                        case 2: // 'Semester 1
                            strRetVal = "Sem: 1";
                            break;

                        case 3: // 'Semester 2
                            strRetVal = "Sem: 2";
                            break;

                        case 4: // 'Quarter 1
                            strRetVal = "Qtr: 1";
                            break;

                        case 5: // 'Quarter 2
                            strRetVal = "Qtr: 2";
                            break;

                        case 6: // 'Quarter 3
                            strRetVal = "Qtr: 3";
                            break;

                        case 7: // 'Quarter 4
                            strRetVal = "Qtr: 4";
                            break;

                        case 8: // 'Trimester 1
                            strRetVal = "Tri: 1";
                            break;

                        case 9: // 'Trimester 2
                            strRetVal = "Tri: 2";
                            break;

                        case 10: // 'Trimester 3
                            strRetVal = "Tri: 3";
                            break;

                        case 11: // 'Hex 1
                            strRetVal = "Hex: 1";
                            break;

                        case 12: // 'Hex 2
                            strRetVal = "Hex: 2";
                            break;

                        case 13: // 'Hex 3
                            strRetVal = "Hex: 3";
                            break;

                        case 14: // 'Hex 4
                            strRetVal = "Hex: 4";
                            break;

                        case 15: // 'Hex 5
                            strRetVal = "Hex: 5";
                            break;

                        case 16: // 'Hex 6
                            strRetVal = "Hex: 6";
                            break;

                        case 35: // 'Summer
                            strRetVal = "Summer";
                            break;

                        // Two different codes, 18 and 34, share the "Yr Exam" label.
                        case 18: // 'Year Exam
                        case 34:
                            strRetVal = "Yr Exam";
                            break;

                        case 19: // 'Semester 1 Exam
                            strRetVal = "Sem1 Exam";
                            break;

                        case 20: // 'Semester 2 Exam
                            strRetVal = "Sem2 Exam";
                            break;

                        case 21: // 'Quarter 1 Exam
                            strRetVal = "Qtr1 Exam";
                            break;

                        case 22: // 'Quarter 2 Exam
                            strRetVal = "Qtr2 Exam";
                            break;

                        case 23: // 'Quarter 3 Exam
                            strRetVal = "Qtr3 Exam";
                            break;

                        case 24: // 'Quarter 4 Exam
                            strRetVal = "Qtr4 Exam";
                            break;

                        case 25: // 'Trimester 1 Exam
                            strRetVal = "Tri1 Exam";
                            break;

                        case 26: // 'Trimester 2 Exam
                            strRetVal = "Tri2 Exam";
                            break;

                        case 27: // 'Trimester 3 Exam
                            strRetVal = "Tri3 Exam";
                            break;

                        case 28: // 'Hex 1 Exam
                            strRetVal = "Hex1 Exam";
                            break;

                        case 29: // 'Hex 2 Exam
                            strRetVal = "Hex2 Exam";
                            break;

                        case 30: // 'Hex 3 Exam
                            strRetVal = "Hex3 Exam";
                            break;

                        case 31: // 'Hex 4 Exam
                            strRetVal = "Hex4 Exam";
                            break;

                        case 32: // 'Hex 5 Exam
                            strRetVal = "Hex5 Exam";
                            break;

                        case 33: // 'Hex 6 Exam
                            strRetVal = "Hex6 Exam";
                            break;

                        case 36: // 'Summer Exam
                            strRetVal = "Summer Exam";
                            break;
                    }

                    break;
            }

            // An unmatched code leaves the initial empty string, so callers get "" rather than an
            // exception.
            return strRetVal;
        }

    }
}
