/*
 * Report page where a district user picks community education classes and gets each class session
 * listed with its instructor, location, schedule and roster. The combo box handlers fill
 * lbox_selected_comm_ed, which is the shared selection state: rcb_comm_ed_ItemsRequested offers
 * matching classes plus an "All classes" entry with ID 0, and rcb_comm_ed_SelectedIndexChanged
 * moves the picked class into the list box. GetCommEdSelectedClassesList turns that list into the
 * SQL IN filter used by GetCommEdInfo. Search binds the resulting sessions to a repeater, and its
 * ItemDataBound handler runs a separate roster query for each session. An export path builds a
 * flat table through search_export and Load_Export and passes it on through session values.
 */
#region

using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PrireTia;
using GalmeNia;
using TelmeLio;
using BririVio;
using Telerik.Web.UI;

#endregion

namespace ZENRETIX;

public partial class Comm_Ed_Class_List : Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; on postbacks the controls keep their state and the
        // event handlers drive the page.
        if (!Page.IsPostBack)
        {
            SetBreadcrumbs();

            // Users outside a district get only the non-district panel and none of the search
            // setup below.
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                pnl_nondistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }

            pnl_nondistrict.Visible = false;
            pnl_indistrict.Visible = true;

            rcb_comm_ed.Focus();

            // "N" matches the class-name case in GetOrderBy and search_export, so results are
            // sorted by name until the user changes it.
            ddl_orderBy.SelectedValue = "N";

            // Search stays disabled until at least one class is in the selection list, and print
            // stays disabled until a search returns rows; the selection handlers and Search
            // re-enable them.
            btn_search.Enabled = false;
            btn_print.Enabled = false;

            update_panel_search.Update();
        }
    }

    /// <summary>
    /// Counts the course numbers that have sections for the current school-specs year, using that
    /// year's course tables.
    /// </summary>
    protected void LoadCourseRange()
    {
        // Both table names come from GetYearAndBuildingNumTablename, so the query reads the tables
        // resolved for the current context rather than fixed names.
        String courseTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename(tableType: "Courses");
        String courseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename(tableType: "CourseSections");
        Int16 ss_year = Convert.ToInt16(value: HttpContext.Current.Session[name: "schoolSpecsYear"]);

        // The LEFT JOIN combined with "cs.CourseNum IS NOT NULL" keeps only courses with at least
        // one matching section row; a course with three sections appears three times.
        String sql = "SELECT cs.CourseNum " +
                     " , c.UserCourseID " +
                     "FROM " + courseTablename + " c " +
                     "LEFT JOIN " + courseSectionsTablename + " cs " +
                     "ON c.CourseNum = cs.CourseNum " +
                     "WHERE cs.CourseNum IS NOT NULL ";

        // From 2021 on, the user-facing course ID is cast to a number so it sorts numerically ("9"
        // before "10"); earlier years sort by the internal CourseNum.
        if (ss_year >= 2021)
        {
            sql += @"ORDER BY CAST(c.UserCourseID AS SIGNED);";
        }
        else
        {
            sql += @"ORDER BY CourseNum;";
        }

        Int32 lv_count = DataAccess.RunSqlQuerywithDataTable(sql: sql).Rows.Count;
    }

    protected void btn_export_Click(Object sender, EventArgs e)
    {
        // Grades are excluded, so Load_Export skips its grade-column block for this export.
        DataTable dt = search_export(includeGrades: false);

        // The file name, comma delimiter, header row count and table are staged in session under
        // the export keys before ExportFile_To_Text is called.
        Session[name: "ExportFileName"] = "Class_Lists.csv";
        Session[name: "ExportFileDelimiter"] = ",";
        Session[name: "ExportFileHeaderRowCount"] = "0";
        Session[name: "ExportFileDataTable"] = dt;

        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Returns one row per distinct family, student, class and session pairing across all community
    /// education orders, with no class filter.
    /// </summary>
    protected DataTable GetAllCommEdClassRosters()
    {
        // The CASE picks the enrolled person's name: a nonzero StoreFamilyMemberID points to a
        // child row matched on AutoSequenceID, while zero means the order was for the contact, so
        // the contact's name is used. DISTINCT collapses repeated order lines for the same person
        // and session.
        return DataAccess.RunSqlQuerywithDataTable(sql: @"SELECT DISTINCT 
                                                c.FamRefNum, children.StuRefNum, oce.CommunityEducationID, oce.SessionID,
                                                CASE 
                                                    WHEN oce.StoreFamilyMemberID != 0 THEN CONCAT(children.FirstName, ' ', children.LastName)
                                                    ELSE CONCAT(c.FirstName, ' ', c.LastName)
                                                END AS FullName
                                            FROM generalstore_order_details_community_education oce
                                            LEFT JOIN Contacts c ON c.FamRefNum = oce.FamRefNum
                                            LEFT JOIN generalstore_users_children children ON oce.FamRefNum = children.FamRefNum AND children.AutoSequenceID = oce.StoreFamilyMemberID
                                            ; ");
    }

    /// <summary>
    /// Same roster shape as GetAllCommEdClassRosters plus the contact's Email, limited to one class
    /// and one session; the IDs are placed directly into the WHERE text.
    /// </summary>
    protected DataTable GetSpecificCommEdClassRosters(String communityEducationID, String sessionID)
    {
        return DataAccess.RunSqlQuerywithDataTable(sql: @"SELECT DISTINCT 
                                                c.FamRefNum, children.StuRefNum, oce.CommunityEducationID, oce.SessionID,
                                                CASE 
                                                    WHEN oce.StoreFamilyMemberID != 0 THEN CONCAT(children.FirstName, ' ', children.LastName)
                                                    ELSE CONCAT(c.FirstName, ' ', c.LastName)
                                                END AS FullName,
                                                c.Email
                                            FROM generalstore_order_details_community_education oce
                                            LEFT JOIN Contacts c ON c.FamRefNum = oce.FamRefNum
                                            LEFT JOIN generalstore_users_children children ON oce.FamRefNum = children.FamRefNum AND children.AutoSequenceID = oce.StoreFamilyMemberID
                                            WHERE oce.CommunityEducationID = " + communityEducationID + @" AND oce.SessionID = " + sessionID + @"
                                            ; ");
    }

    /// <summary>
    /// Reads the day-cycle lines (LineNumber and DayLabels) from the table that
    /// GetYearAndBuildingNumTablename resolves.
    /// </summary>
    private DataTable GetData_SysInfo_DaysCycle()
    {
        String tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(tableType: "SysInfo_DaysCycle");

        return DataAccess.RunSqlQuerywithDataTable(sql: "SELECT LineNumber " +
                                                        " , DayLabels " +
                                                        "FROM " + tableName + ";"
        );
    }

    /// <summary>
    /// Reads, for each course section, which cycle days it meets (DayNumber and IsDayMet flag) from
    /// the resolved CourseSectionsDays table.
    /// </summary>
    private DataTable GetData_CourseSectionsDays()
    {
        String tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(tableType: "CourseSectionsDays");

        return DataAccess.RunSqlQuerywithDataTable(
            sql: "SELECT CourseNum " +
                 " , SectionID " +
                 " , DayNumber " +
                 " , IsDayMet " +
                 "FROM " + tableName + ";"
        );
    }

    /// <summary>
    /// Looks up a day-cycle row by its LineNumber. Exactly one match returns that row. With no
    /// match or with duplicates it alerts through PromptProgrammer and falls back to the row at
    /// position dayNumber - 1, so day 3 returns Rows[2]; a dayNumber past the row count still
    /// throws.
    /// </summary>
    public DataRow Get_OneDaysCycle_ByNumber(Int32 dayNumber, DataTable dt_sysInfo_daysCycle)
    {
        DataRow[] rows_found = dt_sysInfo_daysCycle.Select(filterExpression: "LineNumber = " + dayNumber);

        if (rows_found.Length == 1)
        {
            return rows_found[0];
        }

        if (rows_found.Length == 0)
        {
            SqlGenericFunctions.PromptProgrammer(
                msg: $"Unable to find matching day {dayNumber.ToString()}.");
            return dt_sysInfo_daysCycle.Rows[index: dayNumber - 1];
        }

        SqlGenericFunctions.PromptProgrammer(
            msg: $"Duplicate record in SysInfo_DaysCycle for day {dayNumber.ToString()}.");
        return dt_sysInfo_daysCycle.Rows[index: dayNumber - 1];
    }

    /// <summary>
    /// Builds the comma-separated ID list for the SQL IN clause from the list box values, for
    /// example items 12, 15 and 20 give "12, 15, 20". An empty list box or an "All classes" entry
    /// (value "0") gives "", which GetCommEdInfo treats as no class filter.
    /// </summary>
    protected String GetCommEdSelectedClassesList()
    {
        String result = "";

        if (lbox_selected_comm_ed.Items.Count > 0)
        {
            result = lbox_selected_comm_ed.Items[index: 0].Value;

            // Only the first item is checked for "0" because rcb_comm_ed_SelectedIndexChanged
            // clears the list when "All classes" is added and adds nothing while it is present, so
            // "0" is only ever the sole item.
            if (result != "0")
            {
                for (Int32 i = 1; i < lbox_selected_comm_ed.Items.Count; i++)
                {
                    result += ", " + lbox_selected_comm_ed.Items[index: i].Value;
                }
            }
            else
            {
                result = "";
            }
        }

        return result;
    }

    /// <summary>
    /// Filters the full roster down to the given class IDs. A second query with the same columns is
    /// cleared and accepted to serve as an empty table with a matching schema. Rows are then copied
    /// class by class, so an ID listed twice adds its rows twice.
    /// </summary>
    protected DataTable GetCommEdStudentEnrollment(String[] comm_ed_classes)
    {
        DataTable dt_comm_ed_rosters = GetAllCommEdClassRosters();
        DataTable dt_sub = GetAllCommEdClassRosters();
        dt_sub.Clear();
        dt_sub.AcceptChanges();

        foreach (String comm_ed_num in comm_ed_classes)
        {
            DataRow[] dr_comm_ed = dt_comm_ed_rosters.Select(filterExpression: $"CommunityEducationID = {comm_ed_num}");

            foreach (DataRow dr in dr_comm_ed)
            {
                dt_sub.Rows.Add(values: dr.ItemArray);
            }
        }

        return dt_sub;
    }

    /// <summary>
    /// Maps the sort dropdown to an ORDER BY clause: N by class name, D by start date, A by
    /// instructor then class name. Any other value leaves a single space, so no ordering is
    /// applied.
    /// </summary>
    protected String GetOrderBy()
    {
        String orderBy = " ";

        switch (ddl_orderBy.SelectedValue)
        {
            case "N":
                orderBy = " ORDER BY CommunityEducationName ";
                break;
            case "D":
                orderBy = " ORDER BY StartDate ";
                break;
            case "A":
                orderBy = " ORDER BY Instructor, CommunityEducationName ";
                break;
        }

        return orderBy;
    }

    protected DataTable GetCommEdInfo()
    {
        // By default only classes whose EndDate is today or later are returned; checking
        // include-past-classes removes the date filter.
        String date_where_clause = " AND EndDate >= CURDATE() "; // Defaults this way

        if (cb_include_past_classes.Checked)
        {
            date_where_clause = " "; // If they want past classes too, then we don't filter by past/future.
        }

        // Returns one row per class session with instructor contact, location and schedule text.
        // Days lists each flagged weekday with a trailing separator, so Monday and Wednesday give
        // "Mon, Wed, ". DateRange formats StartDate and EndDate as dates, and TimeRange formats
        // the same two columns as clock times.
        String sql_handle = "SELECT comm.CommunityEducationID, comms.SessionID, comm.CommunityEducationName, " +
                            " comms.SessionNumber, comm.Fee, " +
                            "CONCAT(commi.FirstName, ' ', commi.LastName) AS Instructor, commi.Email, commi.Phone, " +
                            "CONCAT(comml.Address1, IF(comml.Address2 IS NOT NULL AND comml.Address2 <> '', " +
                            "CONCAT(' ', comml.Address2), ''), ', ', comml.City, ', ', comml.State, ' ', comml.Zip) AS Location, " +
                            "comml.Title AS LocationName, comml.Address1, comml.Address2,comml.City, comml.State, comml.Zip, " +
                            "comms.Capacity, " +
                            "CONCAT( " +
                            "IF(IsSunday = 1, 'Sun, ', ''), IF(IsMonday = 1, 'Mon, ', ''), IF(IsTuesday = 1, 'Tue, ', ''), " +
                            "IF(IsWednesday = 1, 'Wed, ', ''), IF(IsThursday = 1, 'Thu, ', ''), IF(IsFriday = 1, 'Fri, ', ''), " +
                            "IF(IsSaturday = 1, 'Sat, ', '') " +
                            ") AS Days, " +
                            "CONCAT(DATE_FORMAT(StartDate, '%m/%d/%y'), ' - ', DATE_FORMAT(EndDate, '%m/%d/%y')) AS DateRange, " +
                            "CONCAT(DATE_FORMAT(StartDate, '%l:%i %p'), ' - ', DATE_FORMAT(EndDate, '%l:%i %p')) AS TimeRange " +
                            "FROM generalstore_community_education comm " +
                            "JOIN generalstore_community_education_instructors commi ON commi.InstructorID = comm.InstructorID " +
                            "JOIN generalstore_community_education_locations comml ON comml.LocationID = comm.LocationID " +
                            "JOIN generalstore_community_education_sessions comms ON comms.CommunityEducationID = comm.CommunityEducationID ";

        // When there is no WHERE, the date clause that follows is appended to the last JOIN's ON
        // condition; because that is an inner join, it filters the same way a WHERE would.
        if (GetCommEdSelectedClassesList() != "")
        {
            sql_handle = sql_handle + "WHERE comm.CommunityEducationID IN(" + GetCommEdSelectedClassesList() + ")";
        }

        sql_handle = sql_handle + date_where_clause + GetOrderBy() + " ; ";

        return DataAccess.RunSqlQuerywithDataTable(sql: sql_handle);
    }

    /// <summary>
    /// Builds a flat export table: GetCommEdInfo supplies the class rows and
    /// GetAllCommEdClassRosters supplies the roster. The export columns are defined first so that
    /// Load_Export can fill them by name, and the result is then sorted.
    /// </summary>
    protected DataTable search_export(Boolean includeGrades)
    {
        DataTable dt_course_and_teacher = GetCommEdInfo();
        DataTable dt_roster = GetAllCommEdClassRosters();

        DataTable dt_export = new DataTable();

        //adds columns to be matched with export document
        DataColumn v_data_column = new DataColumn();
        // CourseNum is the only Int32 column; every other export column is a string.
        v_data_column.DataType = Type.GetType(typeName: "System.Int32");
        v_data_column.ColumnName = "CourseNum";
        dt_export.Columns.Add(column: v_data_column);

        v_data_column = new DataColumn();
        v_data_column.DataType = Type.GetType(typeName: "System.String");
        v_data_column.ColumnName = "CourseName";
        dt_export.Columns.Add(column: v_data_column);

        v_data_column = new DataColumn();
        v_data_column.DataType = Type.GetType(typeName: "System.String");
        v_data_column.ColumnName = "TeacherName";
        dt_export.Columns.Add(column: v_data_column);

        v_data_column = new DataColumn();
        v_data_column.DataType = Type.GetType(typeName: "System.String");
        v_data_column.ColumnName = "TeacherNumber";
        dt_export.Columns.Add(column: v_data_column);

        v_data_column = new DataColumn();
        v_data_column.DataType = Type.GetType(typeName: "System.String");
        v_data_column.ColumnName = "Room";
        dt_export.Columns.Add(column: v_data_column);

        v_data_column = new DataColumn();
        v_data_column.DataType = Type.GetType(typeName: "System.String");
        v_data_column.ColumnName = "PeriodNum";
        dt_export.Columns.Add(column: v_data_column);

        v_data_column = new DataColumn();
        v_data_column.DataType = Type.GetType(typeName: "System.String");
        v_data_column.ColumnName = "Term";
        dt_export.Columns.Add(column: v_data_column);

        v_data_column = new DataColumn();
        v_data_column.DataType = Type.GetType(typeName: "System.String");
        v_data_column.ColumnName = "StudentName";
        dt_export.Columns.Add(column: v_data_column);

        v_data_column = new DataColumn();
        v_data_column.DataType = Type.GetType(typeName: "System.String");
        v_data_column.ColumnName = "Tag";
        dt_export.Columns.Add(column: v_data_column);

        v_data_column = new DataColumn();
        v_data_column.DataType = Type.GetType(typeName: "System.String");
        v_data_column.ColumnName = "StudentNum";
        dt_export.Columns.Add(column: v_data_column);

        v_data_column = new DataColumn();
        v_data_column.DataType = Type.GetType(typeName: "System.String");
        v_data_column.ColumnName = "Grade";
        dt_export.Columns.Add(column: v_data_column);

        v_data_column = new DataColumn();
        v_data_column.DataType = Type.GetType(typeName: "System.String");
        v_data_column.ColumnName = "Advisor";
        dt_export.Columns.Add(column: v_data_column);

        DataTable dt_teachers_and_periods;

        // Load_Export adds rows to dt_export and returns it, so dt_teachers_and_periods and
        // dt_export are the same table.
        dt_teachers_and_periods = Load_Export(dt_export: dt_export, dt_teacher: dt_course_and_teacher, dt_course_students: dt_roster, includeGrades: includeGrades);

        String sortString = "";
        // The sort keys match the ORDER BY choices in GetOrderBy, so the export follows the same
        // order as the on-screen results; an unknown value leaves Sort empty and the order
        // unchanged.
        switch (ddl_orderBy.SelectedValue)
        {
            case "N":
                sortString = "CommunityEducationName";
                break;
            case "D":
                sortString = "StartDate";
                break;
            case "A":
                sortString = "Instructor, CommunityEducationName";
                break;
        }

        DataView dv = new DataView(table: dt_teachers_and_periods)
        {
            Sort = sortString
        };
        // ToTable materialises the sorted view as a new table, because a DataView's Sort does not
        // reorder the underlying table.
        dt_teachers_and_periods = dv.ToTable();

        return dt_teachers_and_periods;
    }

    /// <summary>
    /// For each row in dt_teacher, reads course, teacher, room, period and term values once. It
    /// then selects that row's students from dt_course_students by RefNum and adds one export row
    /// per student, combining the shared course values with that student's name, tag, ID, grade and
    /// advisor.
    /// </summary>
    protected DataTable Load_Export(DataTable dt_export, DataTable dt_teacher, DataTable dt_course_students, Boolean includeGrades)
    {
        String Course_Name = "";
        String Which_Teacher = "";
        String Which_Teacher_Number = "";
        String Which_Room = "";
        String Which_Period = "";
        String Which_Term = "";
        String StuID = "";
        String StuName = "";
        String StuTag = "";
        String StuGrade = "";
        String Advisor = "";
        String Course_Num_Display = "";

        for (Int32 i = 0; i < dt_teacher.Rows.Count; i++)
        {
            // RefNum is quoted in the filter, so it is compared as text inside the
            // DataTable.Select expression.
            String lv_where = "RefNum = '" + dt_teacher.Rows[index: i]["RefNum"] + "'";

            Which_Room = dt_teacher.Rows[index: i]["Which_Room"].ToString();
            // The period value is prefixed with "Period ", so 3 becomes "Period 3".
            Which_Period = "Period " + dt_teacher.Rows[index: i]["Which_Period"];
            Which_Teacher = dt_teacher.Rows[index: i]["Which_Teacher"].ToString();
            Which_Teacher_Number = dt_teacher.Rows[index: i]["Which_Teacher_Number"].ToString();

            Course_Name = dt_teacher.Rows[index: i]["Course_Name"].ToString();
            Which_Term = dt_teacher.Rows[index: i]["Which_Term"].ToString();
            Course_Num_Display = dt_teacher.Rows[index: i]["CourseNumDisplay"].ToString();

            DataRow[] dr_student = dt_course_students.Select(filterExpression: lv_where);

            for (Int32 j = 0; j < dr_student.Length; j++)
            {
                DataRow dr = dt_export.NewRow();

                StuName = dr_student[j]["FullName"].ToString();
                StuTag = dr_student[j]["Tag"].ToString();
                StuID = dr_student[j]["StudentID"].ToString();
                StuGrade = dr_student[j]["Grade"].ToString();
                Advisor = dr_student[j]["Teacher"].ToString();

                dr["Room"] = Which_Room;
                dr["PeriodNum"] = Which_Period;
                dr["TeacherName"] = Which_Teacher;
                dr["TeacherNumber"] = Which_Teacher_Number;
                dr["CourseNum"] = Course_Num_Display;
                dr["CourseName"] = Course_Name;
                dr["Term"] = Which_Term;
                dr["StudentName"] = StuName;
                dr["StudentNum"] = StuID;
                dr["Tag"] = StuTag;
                dr["Grade"] = StuGrade;
                dr["Advisor"] = Advisor;

                // Only when includeGrades is set are the per-term grade names and the comment
                // copied from the student row.
                if (includeGrades)
                {
                    dr["S1"] = dr_student[j]["Sem1GradeName"].ToString();
                    dr["S2"] = dr_student[j]["Sem2GradeName"].ToString();
                    dr["Q1"] = dr_student[j]["Qtr1GradeName"].ToString();
                    dr["Q2"] = dr_student[j]["Qtr2GradeName"].ToString();
                    dr["Q3"] = dr_student[j]["Qtr3GradeName"].ToString();
                    dr["Q4"] = dr_student[j]["Qtr4GradeName"].ToString();
                    dr["T1"] = dr_student[j]["Tri1GradeName"].ToString();
                    dr["T2"] = dr_student[j]["Tri2GradeName"].ToString();
                    dr["T3"] = dr_student[j]["Tri3GradeName"].ToString();
                    dr["H1"] = dr_student[j]["Hex1GradeName"].ToString();
                    dr["H2"] = dr_student[j]["Hex2GradeName"].ToString();
                    dr["H3"] = dr_student[j]["Hex3GradeName"].ToString();
                    dr["H4"] = dr_student[j]["Hex4GradeName"].ToString();
                    dr["H5"] = dr_student[j]["Hex5GradeName"].ToString();
                    dr["H6"] = dr_student[j]["Hex6GradeName"].ToString();
                    dr["Smr"] = dr_student[j]["SummerGradeName"].ToString();
                    dr["Yr"] = dr_student[j]["YearGradeName"].ToString();
                    dr["Exam"] = dr_student[j]["ExamGradeName"].ToString();
                    dr["Comment"] = dr_student[j]["TheComment"].ToString();
                }

                dt_export.Rows.Add(row: dr);
            }
        }

        return dt_export;
    }

    protected void btn_search_Click(Object sender, EventArgs e)
    {
        Search();
    }

    /// <summary>
    /// Runs the class query and binds it to the repeater. Each bound item then triggers
    /// rpt_CommunityEducation_ItemDataBound, which runs one roster query per session row.
    /// </summary>
    protected void Search()
    {
        DataTable dt_cet = GetCommEdInfo();
        btn_print.Enabled = dt_cet.Rows.Count > 0;

        // Print is enabled and the data panel shown only when at least one session row came back;
        // otherwise the no-data panel replaces it.
        if (dt_cet.Rows.Count > 0)
        {
            btn_print.Enabled = true;
            pnl_no_data.Visible = false;
            pnl_data.Visible = true;
        }
        else
        {
            // No data, so disable print and show 'no data'
            btn_print.Enabled = false;
            pnl_no_data.Visible = true;
            pnl_data.Visible = false;
        }

        rpt_CommunityEducation.DataSource = dt_cet;
        rpt_CommunityEducation.DataBind();

        // The data panel's update panel is refreshed explicitly so that the partial postback
        // redraws the results.
        update_panel_data.Update();
    }

    /// <summary>
    /// Clicking an entry in the selection list removes it. The removal uses a new ListItem with the
    /// same Value and Text, because ListItemCollection.Remove finds the item by those two
    /// properties.
    /// </summary>
    protected void lbox_selected_comm_ed_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ListItem deleteItem = new ListItem();
        deleteItem.Value = lbox_selected_comm_ed.SelectedItem.Value;
        deleteItem.Text = lbox_selected_comm_ed.SelectedItem.Text;
        lbox_selected_comm_ed.Items.Remove(item: deleteItem);

        // Search stays enabled only while something remains selected.
        btn_search.Enabled = lbox_selected_comm_ed.Items.Count > 0;

        update_panel_search.Update();
    }

    /// <summary>
    /// Returns classes whose name or ID contains filterString; limit is appended verbatim after the
    /// WHERE, so the caller supplies the whole LIMIT clause.
    /// </summary>
    protected DataTable LoadCommEdClasses(String limit, String filterString)
    {
        return DataAccess.RunSqlQuerywithDataTable(sql: $@"SELECT CommunityEducationID, CommunityEducationName 
                                                            FROM generalstore_community_education 
                                                            WHERE (CONCAT(CommunityEducationName, '*') LIKE '%{filterString}%' OR CommunityEducationID LIKE '%{filterString}%') {limit};");
    }

    /// <summary>
    /// Feeds the combo box as the user types: up to 150 matches on the cleaned text, minus classes
    /// already in the selection list, with "All classes" (ID 0) always placed first.
    /// </summary>
    protected void rcb_comm_ed_ItemsRequested(Object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        String limit = "LIMIT 150";
        DataTable dt_ce =
            LoadCommEdClasses(limit: limit,
                filterString: Common_thread_safe.StringCleaner(inputString: e.Text));

        for (Int32 i = 0; i < lbox_selected_comm_ed.Items.Count; i++)
        {
            String v_teachNum = lbox_selected_comm_ed.Items[index: i].Value;
            DataRow[] dr_test = dt_ce.Select(filterExpression: $"CommunityEducationID = '{v_teachNum}'");

            // A row is removed only when exactly one result matches the selected ID; Delete marks
            // it, and the AcceptChanges below removes it from the table before binding.
            if (dr_test.Length == 1)
            {
                dr_test[0].Delete();
            }
        }

        dt_ce.AcceptChanges();

        // The "All classes" row uses ID 0, the value that GetCommEdSelectedClassesList and
        // rcb_comm_ed_SelectedIndexChanged treat as selecting every class.
        DataRow dr = dt_ce.NewRow();
        dr["CommunityEducationID"] = 0;
        dr["CommunityEducationName"] = "All classes";
        dt_ce.Rows.InsertAt(row: dr, pos: 0);
        dt_ce.AcceptChanges();

        rcb_comm_ed.DataTextField = "CommunityEducationName";
        rcb_comm_ed.DataValueField = "CommunityEducationID";
        rcb_comm_ed.DataSource = dt_ce;
        rcb_comm_ed.DataBind();

        update_panel_search.Update();
    }

    /// <summary>
    /// Moves the picked combo box entry into the selection list and then clears the combo box for
    /// the next pick.
    /// </summary>
    protected void rcb_comm_ed_SelectedIndexChanged(Object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ListItem newItem = new ListItem();

        newItem.Value = rcb_comm_ed.SelectedValue;
        newItem.Text = rcb_comm_ed.Text;

        // Only numeric values are accepted, which excludes empty selections and free text typed
        // into the combo box.
        if (newItem.Value != "" && Int64.TryParse(s: newItem.Value, result: out _))
        {
            // Once "All classes" is in the list, nothing else can be added. Adding "All classes"
            // itself clears earlier picks, so it is then the only entry.
            if (lbox_selected_comm_ed.Items.Contains(item: new ListItem(text: "All classes", value: "0")) == false)
            {
                if (newItem.Value == "0")
                {
                    lbox_selected_comm_ed.Items.Clear();
                }

                lbox_selected_comm_ed.Items.Add(item: newItem);
                lbox_selected_comm_ed.DataBind();
            }
        }

        // The combo box is reset and refocused so the user can keep picking classes.
        rcb_comm_ed.SelectedValue = "";
        rcb_comm_ed.Text = "";

        rcb_comm_ed.Focus();

        btn_search.Enabled = lbox_selected_comm_ed.Items.Count > 0;

        update_panel_search.Update();
    }

    /// <summary>
    /// Runs for each session row bound by Search: sets the session label and binds that session's
    /// roster to the nested repeater.
    /// </summary>
    protected void rpt_CommunityEducation_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        DataRowView dataRow = e.Item.DataItem as DataRowView;
        Repeater rpt = ( Repeater )e.Item.FindControl(id: "rpt_Roster");
        Label lbl_SessionNumber = ( Label )e.Item.FindControl(id: "lbl_CommunityEducationSessionNumber");
        HtmlGenericControl div_Attendees = ( HtmlGenericControl )e.Item.FindControl(id: "div_Attendees");
        HtmlGenericControl div_NoAttendees = ( HtmlGenericControl )e.Item.FindControl(id: "div_NoAttendees");
        // A SessionNumber containing a dash shows only the part after the first dash as an
        // integer, so "12-03" becomes "Session 3"; a value without a dash is shown as stored.
        String[] numberSplit = dataRow["SessionNumber"].ToString().Split(separator: '-');

        if (numberSplit.Length > 1)
        {
            Int32  parsed = Int32.Parse(s: numberSplit[1]);
            lbl_SessionNumber.Text = $"Session {parsed.ToString()}";
        }
        else
        {
            lbl_SessionNumber.Text = $"Session {dataRow["SessionNumber"]?.ToString()}";
        }

// Load roster
        DataTable dtRoster = GetSpecificCommEdClassRosters(communityEducationID: dataRow["CommunityEducationID"].ToString(), sessionID: dataRow["SessionID"].ToString());

        // Exactly one of the two divs is hidden: the no-attendees message when the roster has
        // rows, otherwise the attendee list.
        if (dtRoster.Rows.Count > 0)
        {
            div_NoAttendees.Attributes.CssStyle.Add(key: "display", value: "none");
            rpt.DataSource = dtRoster;
            rpt.DataBind();
        }
        else
        {
            div_Attendees.Attributes.CssStyle.Add(key: "display", value: "none");
        }
    }

    /// <summary>
    /// Builds the three-level breadcrumb trail (General Store, Reports, Class rosters); each crumb
    /// carries a JavaScript navigation string in its OnClick value.
    /// </summary>
    protected void SetBreadcrumbs()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add(columnName: "Breadcrumb", type: typeof(String));
        dt.Columns.Add(columnName: "OnClick", type: typeof(String));

        DataRow workRow = dt.NewRow();
        workRow["Breadcrumb"] = "General Store";
        workRow["OnClick"] = "window.location.href='../general_store_landing.aspx';";
        dt.Rows.Add(row: workRow);

        workRow = dt.NewRow();
        workRow["Breadcrumb"] = "Reports";
        workRow["OnClick"] = "window.location.href='general_store_reports_landing.aspx';";
        dt.Rows.Add(row: workRow);

        workRow = dt.NewRow();
        workRow["Breadcrumb"] = "Class rosters";
        workRow["OnClick"] = "window.location.href='Comm_Ed_Class_List.aspx';";
        dt.Rows.Add(row: workRow);

        rpt_Breadcrumbs.DataSource = dt;
        rpt_Breadcrumbs.DataBind();
    }
}
