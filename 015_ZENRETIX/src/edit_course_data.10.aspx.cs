/*
 * Lets a user edit a course's grading scheme and its sections on this page.
 * LoadGradingSchemesByTermType builds a MySQL query for the selected term type, binds the result
 * to lbox_schemes and restores the saved scheme from lbl_grading_scheme_id. gv_sections_RowEditing
 * puts a section row into edit mode through LoadCourseSections. It then fills that row's term,
 * period, bell schedule, teacher and room dropdowns and its day checkboxes from hidden text boxes
 * in the row. gv_sections_RowCancelingEdit leaves edit mode. gv_sections_RowDeleting removes one
 * section of pCourseNumber in a single transaction, logs a SIF or RalvoBex event and rebinds the
 * course data.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using PrireTia;
using TelmeLio;
using NorleTro;
using PrinoTec;
using ZENRETIXInterfaceSpecs;
using Newtonsoft.Json;

public partial class edit_course_data : System.Web.UI.Page
{
    /// <summary>
    /// Fills lbox_schemes with the schemes stored for the chosen term type, plus a fixed 'Not Set'
    /// row whose ID is 0.
    /// </summary>
    protected void LoadGradingSchemesByTermType()
    {
        string term_type = ddl_term_type.SelectedValue;

        int term_type_number;
        // A value that fails to parse leaves term_type_number at 0, so the query filters on
        // TermType = 0. The 'Not Set' row still appears because it comes from the UNION, not from
        // the table.
        int.TryParse(term_type, out term_type_number);

        bool include_exam_only = cb_term_exam.Checked;

        string sql_schemes = "";

        // The two queries differ only in the CASE text: with the exam box checked, 'Exam' is
        // placed before the term grade description when IsYearSem1Gr is 0, and before the year
        // description when it is 1.
        if (include_exam_only == true)

        {
            // TermType 1 and 17 concatenate repeated sub-term and term descriptions followed by
            // YearSem1GrDesc; any other type gets only its sub-terms and term grade. The UNION row
            // lists seven values to match the seven selected columns, and ORDER BY sorts the whole
            // union by GradingSchemeID.
            sql_schemes = "SELECT GradingSchemeID " +
                         " , (CASE WHEN TermType = " + "1" + " THEN CONCAT(SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', IFNULL(SubTerm3GrDesc, ''), ' ', (CASE WHEN IsYearSem1Gr = 0 THEN 'Exam' ELSE '' END), ' ', TermGradeDesc, ' ', SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', SubTerm3GrDesc, ' ', (CASE WHEN IsYearSem1Gr = 0 THEN 'Exam' ELSE '' END), ' ', TermGradeDesc, ' ', (CASE WHEN IsYearSem1Gr = 1 THEN 'Exam' ELSE '' END), ' ', YearSem1GrDesc) " +
                         " WHEN TermType = " + "17" + " THEN CONCAT(SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', (CASE WHEN IsYearSem1Gr = 0 THEN 'Exam' ELSE '' END), ' ', TermGradeDesc, ' ', SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', (CASE WHEN IsYearSem1Gr = 0 THEN 'Exam' ELSE '' END), ' ', TermGradeDesc, ' ', SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', (CASE WHEN IsYearSem1Gr = 0 THEN 'Exam' ELSE '' END), ' ', TermGradeDesc, ' ', (CASE WHEN IsYearSem1Gr = 1 THEN 'Exam' ELSE '' END), ' ', YearSem1GrDesc) " +
                         " ELSE CONCAT(SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', IFNULL(SubTerm3GrDesc, ''), ' ', (CASE WHEN IsYearSem1Gr = 0 THEN 'Exam' ELSE '' END), ' ', TermGradeDesc) END) AS Scheme " +
                         " , IsYearSem1Gr , IsTermGrade , IsSubTerm1Gr , IsSubTerm2Gr , IsSubTerm3Gr " +
                         "FROM " + grading_schemes_table + " WHERE TermType = " + term_type_number.ToString() +
                         " UNION SELECT 0 , 'Not Set' , 0 , 0 , 0 , 0 , 0 ORDER BY GradingSchemeID;";
        }
        else
        {
            sql_schemes = "SELECT GradingSchemeID " +
                          " , (CASE WHEN TermType = " + "1" + " THEN CONCAT(SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', IFNULL(SubTerm3GrDesc, ''), ' ', TermGradeDesc, ' ', SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', SubTerm3GrDesc, ' ', TermGradeDesc, ' ', YearSem1GrDesc) " +
                          " WHEN TermType = " + "17" + " THEN CONCAT(SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', TermGradeDesc, ' ', SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', TermGradeDesc, ' ', SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', TermGradeDesc, ' ', YearSem1GrDesc) " +
                          " ELSE CONCAT(SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', IFNULL(SubTerm3GrDesc, ''), ' ', TermGradeDesc) END) AS Scheme " +
                          " , IsYearSem1Gr , IsTermGrade , IsSubTerm1Gr , IsSubTerm2Gr , IsSubTerm3Gr " +
                          "FROM " + grading_schemes_table + " WHERE TermType = " + term_type_number.ToString() +
                          " UNION SELECT 0 , 'Not Set' , 0 , 0 , 0 , 0 , 0 ORDER BY GradingSchemeID;";
        }

        DataTable dt_grading_schemes = DataAccess.RunSqlQuerywithDataTable(sql_schemes);

        lbox_schemes.DataTextField = "Scheme";

        lbox_schemes.DataValueField = "GradingSchemeID";


        lbox_schemes.DataSource = dt_grading_schemes;

        lbox_schemes.DataBind();



        // The label holds the scheme ID already stored for the course; an empty label selects the
        // 'Not Set' row. A stored ID that is not among the rows just bound makes the SelectedValue
        // setter throw.
        string sel_grading_scheme = lbl_grading_scheme_id.Text;

        if (sel_grading_scheme != "")
        {
            lbox_schemes.SelectedValue = sel_grading_scheme;
        }
        else
        {
            lbox_schemes.SelectedValue = "0";
        }


        // Sends the rebound list to the browser during the partial postback.
        update_panel_grading_schemes.Update();        
    }


    /// <summary>
    /// Runs when a section row enters edit mode. It rebinds the grid and then fills the row's edit
    /// controls from the hidden text boxes that carry the stored values.
    /// </summary>
    protected void gv_sections_RowEditing(object sender, GridViewEditEventArgs e)
    {
        hdn_concurrency_grid_row_sections.Value = "-1";

        string year_building_room_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");

        // The building number selects which teachers LoadAdvisors returns below.
        int building = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // SchoolPeriods from the first row of the admin settings sets the upper end of the period
        // list.
        int number_of_periods = Convert.ToInt32(Common.LoadAdminSettings().Rows[0]["SchoolPeriods"].ToString());

        string term_type_value = ddl_term_type.SelectedValue;

        // EditIndex must be set before LoadCourseSections rebinds, so that the row renders its
        // edit template. The constraints grid leaves edit mode so that only one grid is edited at
        // a time.
        gv_sections.EditIndex = e.NewEditIndex;

        gv_constraints.EditIndex = -1;

        LoadCourseSections();
        // The row is read after the rebind; a row fetched earlier would not contain the edit
        // controls.
        GridViewRow row = gv_sections.Rows[gv_sections.EditIndex];

        // show cancel button on edit
        LinkButton lb = (LinkButton)row.Cells[0].Controls[2];
        // Relies on the first cell's template placing the cancel link at control index 2.
        lb.Visible = true;

        // The stored term sits in a hidden text box because the dropdown is refilled here for each
        // term type.
        string term = ((TextBox)row.FindControl("txt_term")).Text;

        DropDownList ddl_term = ((DropDownList)row.FindControl("ddl_term"));

        ddl_term.Items.Clear();

        // Term values are 2–3 for semesters, 4–7 for quarters, 8–10 for trimesters, 11–16 for hex
        // terms and 35 for summer. Types 1 and 17 offer no '-' entry with an empty value, so those
        // sections cannot be left without a term. Any other type leaves the list empty.
        switch (term_type_value)
        {
            case "1":
                ddl_term.Items.Add(new ListItem("Sem1", "2"));
                ddl_term.Items.Add(new ListItem("Sem2", "3"));
                break;
            case "2":
                ddl_term.Items.Add(new ListItem("-", ""));
                ddl_term.Items.Add(new ListItem("Sem1", "2"));
                ddl_term.Items.Add(new ListItem("Sem2", "3"));
                break;
            case "4":
                ddl_term.Items.Add(new ListItem("-", ""));
                ddl_term.Items.Add(new ListItem("Qtr1", "4"));
                ddl_term.Items.Add(new ListItem("Qtr2", "5"));
                ddl_term.Items.Add(new ListItem("Qtr3", "6"));
                ddl_term.Items.Add(new ListItem("Qtr4", "7"));
                break;
            case "8":
                ddl_term.Items.Add(new ListItem("-", ""));
                ddl_term.Items.Add(new ListItem("Tri1", "8"));
                ddl_term.Items.Add(new ListItem("Tri2", "9"));
                ddl_term.Items.Add(new ListItem("Tri3", "10"));
                break;
            case "11":
                ddl_term.Items.Add(new ListItem("-", ""));
                ddl_term.Items.Add(new ListItem("Hex1", "11"));
                ddl_term.Items.Add(new ListItem("Hex2", "12"));
                ddl_term.Items.Add(new ListItem("Hex3", "13"));
                ddl_term.Items.Add(new ListItem("Hex4", "14"));
                ddl_term.Items.Add(new ListItem("Hex5", "15"));
                ddl_term.Items.Add(new ListItem("Hex6", "16"));
                break;
            case "17":
                ddl_term.Items.Add(new ListItem("Tri1", "8"));
                ddl_term.Items.Add(new ListItem("Tri2", "9"));
                ddl_term.Items.Add(new ListItem("Tri3", "10"));
                break;
            case "35":
                ddl_term.Items.Add(new ListItem("Summer", "35"));
                break;
        }

        // The stored term must equal one of the values just added. For example, a term type 4
        // section stored with '2' has no matching item.
        ddl_term.SelectedValue = term;

        ddl_term.Focus();
        
        DropDownList ddl_period = ((DropDownList)row.FindControl("ddl_period"));

        string period = ((TextBox)row.FindControl("txt_period")).Text;

        string period_nbr = "";

        // The loop includes both ends, so SchoolPeriods = 8 gives entries '0' through '8' (nine
        // items). The '-' entry with an empty value is then inserted at the top.
        for (int p = 0; p <= number_of_periods; p++)
        {
            period_nbr = Convert.ToString(p);

            ddl_period.Items.Add(new ListItem(period_nbr, period_nbr));
        }

        ddl_period.Items.Insert(0, new ListItem("-", ""));

        ddl_period.SelectedValue = period;


        string bell_sch = ((TextBox)row.FindControl("txt_bell_schedule")).Text;

        DropDownList ddl_bell_schedule = ((DropDownList)row.FindControl("ddl_bell_schedule"));

        // Bell schedules bind through their 'text' and 'value' columns; the stored schedule must
        // match one of those values.
        DataTable dt_bell_schedules = Student.LoadBellSchedules();

        ddl_bell_schedule.DataTextField = "text";

        ddl_bell_schedule.DataValueField = "value";

        ddl_bell_schedule.DataSource = dt_bell_schedules;

        ddl_bell_schedule.DataBind();

        ddl_bell_schedule.SelectedValue = bell_sch;


        CheckBox cb_day_1 = ((CheckBox)row.FindControl("cb_day_1"));
        CheckBox cb_day_2 = ((CheckBox)row.FindControl("cb_day_2"));
        CheckBox cb_day_3 = ((CheckBox)row.FindControl("cb_day_3"));
        CheckBox cb_day_4 = ((CheckBox)row.FindControl("cb_day_4"));
        CheckBox cb_day_5 = ((CheckBox)row.FindControl("cb_day_5"));
        CheckBox cb_day_6 = ((CheckBox)row.FindControl("cb_day_6"));
        CheckBox cb_day_7 = ((CheckBox)row.FindControl("cb_day_7"));
        CheckBox cb_day_8 = ((CheckBox)row.FindControl("cb_day_8"));
        CheckBox cb_day_9 = ((CheckBox)row.FindControl("cb_day_9"));
        CheckBox cb_day_10 = ((CheckBox)row.FindControl("cb_day_10"));
        CheckBox cb_day_11 = ((CheckBox)row.FindControl("cb_day_11"));
        CheckBox cb_day_12 = ((CheckBox)row.FindControl("cb_day_12"));

        TextBox txt_day_1 = ((TextBox)row.FindControl("txt_day_1"));
        TextBox txt_day_2 = ((TextBox)row.FindControl("txt_day_2"));
        TextBox txt_day_3 = ((TextBox)row.FindControl("txt_day_3"));
        TextBox txt_day_4 = ((TextBox)row.FindControl("txt_day_4"));
        TextBox txt_day_5 = ((TextBox)row.FindControl("txt_day_5"));
        TextBox txt_day_6 = ((TextBox)row.FindControl("txt_day_6"));
        TextBox txt_day_7 = ((TextBox)row.FindControl("txt_day_7"));
        TextBox txt_day_8 = ((TextBox)row.FindControl("txt_day_8"));
        TextBox txt_day_9 = ((TextBox)row.FindControl("txt_day_9"));
        TextBox txt_day_10 = ((TextBox)row.FindControl("txt_day_10"));
        TextBox txt_day_11 = ((TextBox)row.FindControl("txt_day_11"));
        TextBox txt_day_12 = ((TextBox)row.FindControl("txt_day_12"));
        
        // Each hidden day box holds an integer where any nonzero value checks the box, so '1'
        // checks it and '0' clears it. Text that is not an integer, including an empty string,
        // makes Convert.ToInt32 throw a FormatException.
        cb_day_1.Checked = Convert.ToBoolean(Convert.ToInt32(txt_day_1.Text));
        cb_day_2.Checked = Convert.ToBoolean(Convert.ToInt32(txt_day_2.Text));
        cb_day_3.Checked = Convert.ToBoolean(Convert.ToInt32(txt_day_3.Text));
        cb_day_4.Checked = Convert.ToBoolean(Convert.ToInt32(txt_day_4.Text));
        cb_day_5.Checked = Convert.ToBoolean(Convert.ToInt32(txt_day_5.Text));
        cb_day_6.Checked = Convert.ToBoolean(Convert.ToInt32(txt_day_6.Text));
        cb_day_7.Checked = Convert.ToBoolean(Convert.ToInt32(txt_day_7.Text));
        cb_day_8.Checked = Convert.ToBoolean(Convert.ToInt32(txt_day_8.Text));
        cb_day_9.Checked = Convert.ToBoolean(Convert.ToInt32(txt_day_9.Text));
        cb_day_10.Checked = Convert.ToBoolean(Convert.ToInt32(txt_day_10.Text));
        cb_day_11.Checked = Convert.ToBoolean(Convert.ToInt32(txt_day_11.Text));
        cb_day_12.Checked = Convert.ToBoolean(Convert.ToInt32(txt_day_12.Text));

        // Days numbered above the configured count are hidden but keep the checked state set
        // above. For example, 5 shows days 1–5 and hides days 6–12; a value of 0 or less hides
        // every day.
        int number_of_days = Convert.ToInt32(hdn_number_of_days.Value);

        if (number_of_days >= 12)
        {
            cb_day_12.Visible = true;
        }
        else
        {
            cb_day_12.Visible = false;
        }

        if (number_of_days >= 11)
        {
            cb_day_11.Visible = true;
        }
        else
        {
            cb_day_11.Visible = false;
        }

        if (number_of_days >= 10)
        {
            cb_day_10.Visible = true;
        }
        else
        {
            cb_day_10.Visible = false;
        }

        if (number_of_days >= 9)
        {
            cb_day_9.Visible = true;
        }
        else
        {
            cb_day_9.Visible = false;
        }

        if (number_of_days >= 8)
        {
            cb_day_8.Visible = true;
        }
        else
        {
            cb_day_8.Visible = false;
        }

        if (number_of_days >= 7)
        {
            cb_day_7.Visible = true;
        }
        else
        {
            cb_day_7.Visible = false;
        }

        if (number_of_days >= 6)
        {
            cb_day_6.Visible = true;
        }
        else
        {
            cb_day_6.Visible = false;
        }

        if (number_of_days >= 5)
        {
            cb_day_5.Visible = true;
        }
        else
        {
            cb_day_5.Visible = false;
        }

        if (number_of_days >= 4)
        {
            cb_day_4.Visible = true;
        }
        else
        {
            cb_day_4.Visible = false;
        }

        if (number_of_days >= 3)
        {
            cb_day_3.Visible = true;
        }
        else
        {
            cb_day_3.Visible = false;
        }

        if (number_of_days >= 2)
        {
            cb_day_2.Visible = true;
        }
        else
        {
            cb_day_2.Visible = false;
        }

        if (number_of_days >= 1)
        {
            cb_day_1.Visible = true;
        }
        else
        {
            cb_day_1.Visible = false;
        }
        
        DropDownList ddl_teacher = ((DropDownList)row.FindControl("ddl_teacher"));

        string teacher_number = ((TextBox)row.FindControl("txt_teacher")).Text;

        // Teachers come from LoadAdvisors for the current building and are matched on
        // TeacherNumber.
        DataTable dt_teachers = Student.LoadAdvisors(building);

        ddl_teacher.DataTextField = "Teacher";

        ddl_teacher.DataValueField = "TeacherNumber";

        ddl_teacher.DataSource = dt_teachers;

        ddl_teacher.DataBind();

        ddl_teacher.SelectedValue = teacher_number;

        DropDownList ddl_room = ((DropDownList)row.FindControl("ddl_room"));

        string room_number = ((TextBox)row.FindControl("txt_room")).Text;

        // The first SELECT lists rooms that have a name. The second adds room number 0, shown as
        // '-', but only if the table has a row numbered 0. UNION drops exact duplicate rows, and
        // ORDER BY RoomNumber places room 0 ahead of any positive room numbers.
        string sql_rooms = "SELECT RoomNumber , Room FROM " + year_building_room_table + " WHERE Room <> '' " +
                           " UNION SELECT RoomNumber , (CASE WHEN RoomNumber = 0 THEN '-' ELSE Room END) AS Room FROM " + year_building_room_table + " WHERE RoomNumber = 0 ORDER BY RoomNumber;";

        DataTable dt_rooms = DataAccess.RunSqlQuerywithDataTable(sql_rooms);

        ddl_room.DataTextField = "Room";

        ddl_room.DataValueField = "RoomNumber";

        ddl_room.DataSource = dt_rooms;

        ddl_room.DataBind();

        ddl_room.SelectedValue = room_number;

    }

    /// <summary>
    /// Clears edit mode and rebinds so the row shows its read-only template again.
    /// </summary>
    protected void gv_sections_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        gv_sections.EditIndex = -1;

        LoadCourseSections();
    }

    /// <summary>
    /// Deletes one section with its term, day and period rows and its program links. It also
    /// unassigns the section from the schedules of students in the current building, then notifies
    /// SIF or RalvoBex.
    /// </summary>
    protected void gv_sections_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string table_name_course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        string table_name_course_sections_days = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");

        string table_name_course_sections_periods = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsPeriods");

        string table_name_course_sections_terms = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsTerms");
        
        // ScheduleGrades and Students are split by year only, not by building. The UPDATE below
        // therefore joins Students to limit changes to the current building.
        string table_name_column_schedule_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        string table_name_column_students = SqlTableDefinitions.GetAYearTablename("Students");

        string table_course_section_programs = "";

        string table_student_section_programs = "";

        short school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();

        string building_condition = "";

        // From school year 2026 on, studentSectionPrograms rows are deleted only for the current
        // building. Earlier years delete them for every building with this course, section and
        // year. courseSectionPrograms is always filtered by building.
        if (school_year >= 2026)
        {
            building_condition = " AND DbBuildingNumber = " + building_number;
        }

        // MN1 - Every building needs to use the same set of configurations so don't segment table by year or building
        table_course_section_programs += "courseSectionPrograms";

        // MN2 - Every building needs to use the same set of configurations so don't segment table by year or building
        table_student_section_programs += "studentSectionPrograms";

        // The course comes from the page field pCourseNumber, and the section comes from the
        // hidden text box in the row being deleted.
        string course_number = pCourseNumber;

        string course_section_id = ((TextBox)(gv_sections.Rows[e.RowIndex].FindControl("txt_section_id"))).Text;

        long course_number_value;
        // A number that fails to parse becomes 0, so the statements then target CourseNum 0 or
        // SectionID 0.
        long.TryParse(course_number, out course_number_value);

        long course_section_id_value;
        long.TryParse(course_section_id, out course_section_id_value);

        string sql_course_number = course_number_value.ToString();

        string sql_course_section_id = course_section_id_value.ToString();

        // Term, day and period rows are removed before the CourseSections row, and program links
        // follow. Student schedule rows are kept but get Sections and SectionLock set to '0',
        // which detaches them from the deleted section. All statements go to
        // RunNonQueryTransaction as one batch.
        string sql_delete_sections = "DELETE FROM " + table_name_course_sections_terms + " WHERE CourseNum = " + sql_course_number + " AND SectionID = " + sql_course_section_id + ";" +
                                "DELETE FROM " + table_name_course_sections_days + " WHERE CourseNum = " + sql_course_number + " AND SectionID = " + sql_course_section_id + ";" +
                                "DELETE FROM " + table_name_course_sections_periods + " WHERE CourseNum = " + sql_course_number + " AND SectionID = " + sql_course_section_id + ";" +
                                "DELETE FROM " + table_name_course_sections + " WHERE CourseNum = " + sql_course_number + " AND SectionID = " + sql_course_section_id + ";" +
                                "DELETE FROM " + table_course_section_programs + " WHERE CourseNum = " + sql_course_number + " AND SectionID = " + sql_course_section_id + " AND DbBuildingNumber = " + building_number + " AND YearAsOfFall = " + school_year.ToString() + ";" +
                                "DELETE FROM " + table_student_section_programs + " WHERE CourseNum = " + sql_course_number + " AND SectionID = " + sql_course_section_id + building_condition + " AND YearAsOfFall = " + school_year.ToString() + ";" +
                                "UPDATE " + table_name_column_schedule_grades + " sg JOIN " + table_name_column_students + " s ON sg.StuRefNum = s.StuRefNum SET Sections='0', SectionLock='0' WHERE sg.Courses = " + sql_course_number + " AND sg.Sections = " + sql_course_section_id + " AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + ";";

        try
        {
            // If this call throws, no SIF or RalvoBex event is logged and the grids are not
            // reloaded; the catch below shows only a generic alert.
            DataAccess.RunNonQueryTransaction(sql_delete_sections);

            // SIF and RalvoBex are exclusive here. When SIF is enabled, no RalvoBex event is logged.
            if (Lic_Specs.IsSIFEnabledClient())
            {
                Common.Insert_SIF_Course_Section_Event(pCourseNumber, course_section_id, "DELETE", "SectionMarkInfo", "A", "Delete Course Section");
                Common.Insert_SIF_Course_Section_Event(pCourseNumber, course_section_id, "DELETE", "SectionInfo", "A", "Delete Course Section");
                Common.Insert_SIF_Course_Event(pCourseNumber, "UPDATE", "SchoolCourseInfo", "A", "Update Course");
            }
            else if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
            {
                // The RalvoBex logger receives its own connection rather than the one used for the
                // transaction above.
                MySqlConnection MyConn2 = new MySqlConnection(DataAccess.ConnectionString());

                // Builds a four-digit year code from the last two digits of this year and of the
                // next year. For example, 2025 gives '2526' and 2099 gives '9900'.
                string school_year_code = String.Format("{0:00}{1:00}", school_year % 100, (school_year + 1) % 100);

                // An exception here, such as a missing session user, falls into the same catch.
                // The alert then appears even though the delete call has already returned.
                string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;

                string buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

                string prefix = "Edit Course Data (delete section): ";

                RalvoBexEvents.LogRalvoBexCourseSectionEvent_realTime(MyConn2, "DELETE", "CourseSection", true, pCourseNumber, course_section_id, buildingNumber, user, school_year_code, prefix);
            }

            // Rebinds course info and the sections grid so the deleted section disappears.
            LoadCourseInfo();
            LoadCourseSections();
        }
        catch
        {
            // The catch discards the exception and registers a client alert under the key
            // 'DeleteCourseSections'. The script block is passed in full, so the last argument is
            // false and no script tags are added.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteCourseSections", "<script language='javascript'>alert('There was an error while trying to delete this Course Sections row.  Please see error log file.'); </script>", false);
        }

    }

}
