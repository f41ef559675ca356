/*
 * Code-behind for a page that edits which students are enrolled in one course section. Page_Load
 * fills the course, section, grade and student lists, and UpdateSelectedStudents then reads the
 * section's current roster from the schedule table. Clicking a student in lbox_students toggles a
 * pending add or remove. The pending state is kept only in text prefixes on lbox_students ("__ "
 * versus "XX ") and in value suffixes on lbox_selected_students ("X", "Y", "YX"). SaveChanges
 * turns those suffixes into one batch of DELETE and INSERT statements. Course and section choices
 * must be bound before the student lists, because every later query reads their selected values.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using BririVio;
using NorleTro;

public partial class schedule_by_section : System.Web.UI.Page
{
    /// <summary>
    /// Edit permission is kept in ViewState so it survives postbacks; it is set only on the first
    /// load.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            // Reads as false until a value has been stored, so a missing entry means read-only.
            if (ViewState["edit_allowed"] == null)
                return false;
            else
                return (bool)ViewState["edit_allowed"];
        }
        set { ViewState["edit_allowed"] = value; }
    }

    /// <summary>
    /// Setup runs only on the first request; later postbacks depend on the event handlers and on
    /// control state kept by the page.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The panels swap on district login; in the district branch the method returns here,
            // so privileges and lists are loaded only on the building path.
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            // Without Schedules privilege, the save and revert buttons are hidden and both list
            // boxes are disabled, so no pending changes can be made.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv((int)CurrentUserSettings.AppServices.Schedules);
            if (edit_allowed == false)
            {
                lbl_Read_Only.Visible = true;
                btn_revert.Visible = false;
                btn_save.Visible = false;
                lbox_students.Enabled = false;
                lbox_selected_students.Enabled = false;
            }

            // Order matters: LoadCourseSections reads ddl_courses.SelectedValue, and
            // UpdateSelectedStudents marks items that LoadStudents has just bound.
            LoadCourses();
            LoadCourseSections();
            LoadGrades();
            LoadStudents();
            UpdateSelectedStudents();

            //Show the list 
            pnl_overall.Enabled = true;
            // pnl_overall and btn_save are enabled again here and in UpdateSelectedStudents, so
            // every roster reload re-enables them.
            btn_save.Enabled = true;

            lbl_results.Text = "";
            update_panel_search.Update();
            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Binds the grade filter with district-wide or building grades, then puts "All" at index 0 so
    /// it becomes the default selection.
    /// </summary>
    protected void LoadGrades()
    {
        System.Data.DataTable dt = new System.Data.DataTable();

        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadGradesDistrict();
        }
        else
        {
            dt = Student.LoadGradesBuilding();
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "Grade";
        ddl_grades.DataSource = dt;
        ddl_grades.DataBind();
        // LoadStudents compares the selected value to the literal "All", so this text and that
        // comparison must match.
        ddl_grades.Items.Insert(0, "All");
    }

    /// <summary>
    /// Fills lbox_students for the chosen grade; "All" also includes inactive students, while a
    /// specific grade goes through LoadStudentNamesByGrade.
    /// </summary>
    protected void LoadStudents()
    {
        string grade = ddl_grades.SelectedValue;
        System.Data.DataTable dt = new DataTable();

        if ((grade == "All"))
        {
            bool include_inactive_students = true;
            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadStudentNamesDistrict(include_inactive_students, true, false);
            }
            else
            {
                dt = Student.LoadStudentNamesBuilding(include_inactive_students, true, false);
            }
        }
        else
        {
            dt = Student.LoadStudentNamesByGrade(grade, true);
        }

        //Prefix each name with two underscores
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string name = System.Convert.ToString(dt.Rows[i]["FullName"]);
            // The three-character prefix "__ " is a placeholder mark. Other methods replace its
            // first two characters with "XX" to show a checked student and use Substring(3) to
            // recover the bare name, so every item must keep this prefix.
            name = "__ " + name;
            dt.Rows[i]["FullName"] = name;
        }

        // StuRefNum is the item value, which RefreshSelectedStudentsList copies into the selected
        // list and SaveChanges parses as a number.
        lbox_students.DataValueField = "StuRefNum";
        lbox_students.DataTextField = "FullName";
        lbox_students.DataSource = dt;
        lbox_students.DataBind();
    }

    /// <summary>
    /// Lists only courses that have at least one section, because of the inner join. DISTINCT
    /// collapses the repeats that the join makes, one row per section, and courses with blank names
    /// are dropped.
    /// </summary>
    protected void LoadCourses()
    {
        string courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string sections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // The session's school year chooses the label format, so it must be set before the page
        // loads.
        short current_school_year = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


        string sql;
        sql = "SELECT DISTINCT c.CourseNum ";
        // From 2021 on, the label and sort key use UserCourseID, cast to a signed number so that
        // "10" sorts after "9". Earlier years label and sort by CourseNum.
        if (current_school_year >= 2021)
        { sql += ", CONCAT(c.UserCourseID, ' - ', c.CourseName) AS CourseName " + ", CAST(UserCourseID AS SIGNED) AS CourseNumSort "; } else { sql += ", CONCAT(CAST(c.CourseNum AS CHAR), ' - ', c.CourseName) AS CourseName " + ", c.CourseNum AS CourseNumSort "; }
        sql = sql + "FROM " + courses_tablename + " c " + "JOIN " + sections_tablename + " cs ON c.CourseNum = cs.CourseNum " + "WHERE LENGTH(TRIM(c.CourseName)) > 0 " + "ORDER BY CourseNumSort ASC;";

        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        ddl_courses.DataTextField = "CourseName";
        ddl_courses.DataValueField = "CourseNum";
        ddl_courses.DataSource = dt;
        ddl_courses.DataBind();
    }

    /// <summary>
    /// Builds the section dropdown for the selected course. Each entry combines the term label,
    /// period, enrollment count, days met, teacher and room. ddl_courses must hold a numeric
    /// selection, because an empty value makes Convert.ToInt32 throw.
    /// </summary>
    protected void LoadCourseSections()
    {
        int selected_course = System.Convert.ToInt32(ddl_courses.SelectedValue);
        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string schedulegrades_tablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string sections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string staff_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string rooms_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string terms_tablename = "Static_Terms";
        string termtypes_tablename = "Static_TermTypes";

        // Hand-built table for binding: SectionID is the dropdown value and SectionText is the
        // shown label. SectionTextLong and the two term columns are filled but not bound here.
        System.Data.DataTable new_dt = new System.Data.DataTable();
        System.Data.DataRow dr;


        DataColumn column;
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "SectionID";
        new_dt.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "SectionText";
        new_dt.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "SectionTextLong";
        new_dt.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "CourseTermType";
        new_dt.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "SectionTermCode";
        new_dt.Columns.Add(column);


        string sql1, sql2;

        // LEFT JOINs keep sections that have no teacher, room or term match. A stored 0 for
        // teacher or room shows as '-' rather than a joined name.
        sql1 = "SELECT cs.SectionID , c.CourseNum , c.CourseTermType , cs.Period , cs.TermCode , " + "IFNULL(x2.TermTypeDescShort, '-') AS TermTypeDescShort , " + "IFNULL(x1.TermCodeDesc, '-') AS TermCodeDesc , " + "(CASE WHEN cs.Teacher = 0 THEN '-' ELSE xt.Teacher END) AS Teacher , " + "(CASE WHEN cs.Room = 0 THEN '-' ELSE xr.Room END) AS Room " + "FROM " + courses_tablename + " c " + "JOIN " + sections_tablename + " cs ON c.CourseNum = cs.CourseNum " + "LEFT JOIN " + staff_tablename + " xt ON cs.Teacher = xt.TeacherNumber " + "LEFT JOIN " + rooms_tablename + " xr ON cs.Room = xr.RoomNumber " + "LEFT JOIN " + terms_tablename + " x1 ON cs.TermCode = x1.TermCode " + "LEFT JOIN " + termtypes_tablename + " x2 ON c.CourseTermType = x2.TermTypeID " + "WHERE c.CourseNum = " + selected_course.ToString() + " " + "ORDER BY c.CourseNum ASC, cs.TermCode ASC, cs.Period ASC, xt.Teacher ASC;";

        //Get enrollment count (don't double count when multiple section meetings are used).
        sql2 = "SELECT sg.Courses , sg.Sections , COUNT(DISTINCT sg.StuRefNum) AS StuCount " + "FROM " + schedulegrades_tablename + " sg " + "JOIN " + students_tablename + " s ON sg.StuRefNum = s.StuRefNum " + "WHERE s.IsMember = 1 " + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + "AND sg.Courses = " + selected_course.ToString() + " " + "GROUP BY sg.Courses, sg.Sections;";

        // Enrollment counts only students with IsMember = 1 in the current building, so the shown
        // count can be lower than the section's full roster.
        System.Data.DataTable dt_sections = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql1);
        System.Data.DataTable dt_enrollment = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql2);
        // Days-met data is loaded once per course and later looked up per section, which avoids a
        // query per row.
        System.Data.DataTable dt_sectiondaysmet = ElsaVo.Courses.InMem_InitDaysMetForACourseSection(selected_course);

        // Each source is narrowed to the selected course with DataTable.Select and copied into a
        // clone that has the same columns, so later per-section lookups work on these smaller
        // tables.
        System.Data.DataRow[] dr1 = dt_sections.Select("CourseNum = " + selected_course.ToString());
        System.Data.DataTable dt_sections_filtered = dt_sections.Clone();

        for (short i = 0; i < dr1.Length; i++)
        { dt_sections_filtered.ImportRow(dr1[i]); }

        System.Data.DataRow[] dr2 = dt_sectiondaysmet.Select("CourseNum = " + selected_course.ToString());
        System.Data.DataTable dt_sectiondaysmet_filtered = dt_sectiondaysmet.Clone();

        for (short i = 0; i < dr2.Length; i++)
        { dt_sectiondaysmet_filtered.ImportRow(dr2[i]); }

        System.Data.DataRow[] dr3 = dt_enrollment.Select("Courses = " + selected_course.ToString());
        System.Data.DataTable dt_enrollment_filtered = dt_enrollment.Clone();

        for (short i = 0; i < dr3.Length; i++)
        { dt_enrollment_filtered.ImportRow(dr3[i]); }


        for (int i = 0; i < dt_sections_filtered.Rows.Count; i++)
        {
            int SectionID = System.Convert.ToInt32(dt_sections_filtered.Rows[i]["SectionID"]);

            int CourseTermType = System.Convert.ToInt32(dt_sections_filtered.Rows[i]["CourseTermType"]);

            // A NULL term code becomes 0. No inner case matches 0, so such a section gets no label
            // text.
            int SectionTermCode = 0;
            if (System.Convert.IsDBNull(dt_sections_filtered.Rows[i]["TermCode"]))
            {
                SectionTermCode = 0;
            }
            else
            {
                SectionTermCode = System.Convert.ToInt32(dt_sections_filtered.Rows[i]["TermCode"]);
            }

            // An empty period shows as "-" so the label keeps its spacing.
            string Period = System.Convert.ToString(dt_sections_filtered.Rows[i]["Period"]);
            if (Period == "")
                Period = "-";

            string Teacher = System.Convert.ToString(dt_sections_filtered.Rows[i]["Teacher"]);
            string Room = System.Convert.ToString(dt_sections_filtered.Rows[i]["Room"]);

            // A section with no enrolled members has no row in the grouped count, so stucount
            // stays 0.
            System.Data.DataRow[] dr_enrollment_for_section = dt_enrollment_filtered.Select("Sections = " + SectionID.ToString());
            int stucount = 0;
            if (dr_enrollment_for_section.Length > 0)
            { stucount = System.Convert.ToInt32(dr_enrollment_for_section[0]["StuCount"].ToString()); }

            string DaysMet = ElsaVo.Courses.InMem_GetDaysMetForACourseSection(dt_sectiondaysmet_filtered, selected_course, SectionID);

            // Example: period "3" with 24 enrolled gives "3 Enr 24 " followed by the days-met
            // text, teacher and room, separated by spaces.
            string periodinfo = Period + " Enr " + stucount.ToString() + " " + DaysMet + " " + Teacher + " " + Room;

            dr = new_dt.NewRow();

            dr["SectionID"] = SectionID.ToString();
            dr["CourseTermType"] = CourseTermType;
            dr["SectionTermCode"] = SectionTermCode;


            // The outer switch picks the course's term type and the inner one picks the section's
            // term code. Types 1 and 17 accept codes 1 to 17, and other types accept only their
            // own range. Any pair not listed leaves both text columns DBNull, so the row still
            // appears but with a blank label.
            switch (CourseTermType)
            {
                case 1:
                case 17:
                    switch (SectionTermCode)
                    {
                        case 1:
                            dr["SectionText"] = "Yr " + periodinfo;
                            dr["SectionTextLong"] = "Yr Per " + periodinfo;
                            break;
                        case 2:
                            dr["SectionText"] = "S1 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Sem 1 Per " + periodinfo;
                            break;
                        case 3:
                            dr["SectionText"] = "S2 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Sem 2 Per " + periodinfo;
                            break;
                        case 4:
                            dr["SectionText"] = "Q1 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Qtr 1 Per " + periodinfo;
                            break;
                        case 5:
                            dr["SectionText"] = "Q2 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Qtr 2 Per " + periodinfo;
                            break;
                        case 6:
                            dr["SectionText"] = "Q3 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Qtr 3 Per " + periodinfo;
                            break;
                        case 7:
                            dr["SectionText"] = "Q4 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Qtr 4 Per " + periodinfo;
                            break;
                        case 8:
                            dr["SectionText"] = "T1 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Tri 1 Per " + periodinfo;
                            break;
                        case 9:
                            dr["SectionText"] = "T2 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Tri 2 Per " + periodinfo;
                            break;
                        case 10:
                            dr["SectionText"] = "T3 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Tri 3 Per " + periodinfo;
                            break;
                        case 11:
                            dr["SectionText"] = "H1 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Hex 1 Per " + periodinfo;
                            break;
                        case 12:
                            dr["SectionText"] = "H2 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Hex 2 Per " + periodinfo;
                            break;
                        case 13:
                            dr["SectionText"] = "H3 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Hex 3 Per " + periodinfo;
                            break;
                        case 14:
                            dr["SectionText"] = "H4 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Hex 4 Per " + periodinfo;
                            break;
                        case 15:
                            dr["SectionText"] = "H5 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Hex 5 Per " + periodinfo;
                            break;
                        case 16:
                            dr["SectionText"] = "H6 " + periodinfo;
                            dr["SectionTextLong"] = "Yr Hex 6 Per " + periodinfo;
                            break;
                        case 17:
                            dr["SectionText"] = "Yr " + periodinfo;
                            dr["SectionTextLong"] = "Yr Per " + periodinfo;
                            break;
                    }//End switch

                    break;

                // Term type 2 accepts only codes 2 and 3 and labels them as semesters.
                case 2:
                    switch (SectionTermCode)
                    {
                        case 2:
                            dr["SectionText"] = "S1 " + periodinfo;
                            dr["SectionTextLong"] = "Sem 1 Per " + periodinfo;
                            break;
                        case 3:
                            dr["SectionText"] = "S2 " + periodinfo;
                            dr["SectionTextLong"] = "Sem 2 Per " + periodinfo;
                            break;
                    }//End switch

                    break;

                // Term type 4 accepts codes 4 to 7 and labels them as quarters.
                case 4:
                    switch (SectionTermCode)
                    {
                        case 4:
                            dr["SectionText"] = "Q1 " + periodinfo;
                            dr["SectionTextLong"] = "Qtr 1 Per " + periodinfo;
                            break;
                        case 5:
                            dr["SectionText"] = "Q2 " + periodinfo;
                            dr["SectionTextLong"] = "Q2 " + periodinfo;
                            dr["SectionTextLong"] = "Qtr 2 Per " + periodinfo;
                            break;
                        case 6:
                            dr["SectionText"] = "Q3 " + periodinfo;
                            dr["SectionTextLong"] = "Qtr 3 Per " + periodinfo;
                            break;
                        case 7:
                            dr["SectionText"] = "Q4 " + periodinfo;
                            dr["SectionTextLong"] = "Qtr 4 Per " + periodinfo;
                            break;
                    }//End switch

                    break;

                // Term type 8 accepts codes 8 to 10 and labels them as trimesters.
                case 8:
                    switch (SectionTermCode)
                    {
                        case 8:
                            dr["SectionText"] = "T1 " + periodinfo;
                            dr["SectionTextLong"] = "Tri 1 Per " + periodinfo;
                            break;
                        case 9:
                            dr["SectionText"] = "T2 " + periodinfo;
                            dr["SectionTextLong"] = "Tri 2 Per " + periodinfo;
                            break;
                        case 10:
                            dr["SectionText"] = "T3 " + periodinfo;
                            dr["SectionTextLong"] = "Tri 3 Per " + periodinfo;
                            break;
                    }//End switch

                    break;

                // Term type 11 accepts codes 11 to 16 and labels them "Hex" 1 to 6.
                case 11:
                    switch (SectionTermCode)
                    {
                        case 11:
                            dr["SectionText"] = "H1 " + periodinfo;
                            dr["SectionTextLong"] = "Hex 1 Per " + periodinfo;
                            break;
                        case 12:
                            dr["SectionText"] = "H2 " + periodinfo;
                            dr["SectionTextLong"] = "Hex 2 Per " + periodinfo;
                            break;
                        case 13:
                            dr["SectionText"] = "H3 " + periodinfo;
                            dr["SectionTextLong"] = "Hex 3 Per " + periodinfo;
                            break;
                        case 14:
                            dr["SectionText"] = "H4 " + periodinfo;
                            dr["SectionTextLong"] = "Hex 4 Per " + periodinfo;
                            break;
                        case 15:
                            dr["SectionText"] = "H5 " + periodinfo;
                            dr["SectionTextLong"] = "Hex 5 Per " + periodinfo;
                            break;
                        case 16:
                            dr["SectionText"] = "H6 " + periodinfo;
                            dr["SectionTextLong"] = "Hex 6 Per " + periodinfo;
                            break;
                    }//End switch

                    break;
            }//End switch

            // The row is added even when no label was set, so every section of the course stays
            // selectable.
            new_dt.Rows.Add(dr);

        }//End for loop

        ddl_sections.DataSource = new_dt;
        ddl_sections.DataTextField = "SectionText";
        ddl_sections.DataValueField = "SectionID";
        ddl_sections.DataBind();
    }

    /// <summary>
    /// After saving, both lists are cleared and rebuilt from the database, so the markers match the
    /// stored roster again.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        SaveChanges();

        lbox_selected_students.Items.Clear();
        lbox_students.Items.Clear();
        LoadStudents();
        UpdateSelectedStudents();
        update_panel_main.Update();
    }

    /// <summary>
    /// Drops all pending marks and suffixes by reloading both lists from the database without
    /// writing anything.
    /// </summary>
    protected void btn_revert_Click(object sender, EventArgs e)
    {
        lbox_selected_students.Items.Clear();
        lbox_students.Items.Clear();
        LoadStudents();
        UpdateSelectedStudents();
        update_panel_main.Update();
    }

    /// <summary>
    /// Runs on each click in lbox_students and toggles the clicked students between pending add and
    /// pending remove.
    /// </summary>
    protected void lbox_student_list_clicked(object sender, EventArgs e)
    {
        RefreshSelectedStudentsList();
        update_panel_main.Update();
    }

    /// <summary>
    /// Toggles every selected item in lbox_students. An "XX" prefix means the student is currently
    /// checked, so clicking removes them; any other prefix adds them. The change is recorded in
    /// lbox_selected_students through value suffixes: "X" marks a removal and "Y" marks a new
    /// addition.
    /// </summary>
    protected void RefreshSelectedStudentsList()
    {
        ListItem itm;
        bool alreadyInList;
        bool selectFlag;
        int count = lbox_students.Items.Count;
        string studentid;

        for (int x = 0; x < count; x++)
        {
            if (lbox_students.Items[x].Selected)
            {
                // This reads the first two characters of the item text, so it relies on the prefix
                // that LoadStudents sets.
                if (lbox_students.Items[x].Text.Substring(0, 2).Equals("XX"))
                { selectFlag = false; }
                else
                { selectFlag = true; }

                studentid = lbox_students.Items[x].Value;
                alreadyInList = false;

                foreach (ListItem itm_loopVariable in lbox_selected_students.Items)
                {
                    itm = itm_loopVariable;

                    // An item matches whether it is unchanged ("123"), pending removal ("123X") or
                    // newly added ("123Y").
                    if ((itm.Value == studentid) || (itm.Value == studentid + "X") || (itm.Value == studentid + "Y"))
                    {
                        // Re-adding restores the name and strips "X", so "123X" goes back to
                        // "123". Removing blanks the text and appends "X", so "123" becomes "123X"
                        // and "123Y" becomes "123YX".
                        if (selectFlag == true)
                        {
                            itm.Text = lbox_students.Items[x].Text.Substring(3);
                            itm.Value = itm.Value.Replace("X", "");
                        }
                        else
                        {
                            itm.Text = "";
                            itm.Value = itm.Value + "X";
                        }

                        alreadyInList = true;
                    }
                } //End for each

                // A student not yet in the roster is added with a "Y" suffix, for example value
                // "456" becomes "456Y", and Substring(3) strips the "__ " prefix from the name.
                if ((alreadyInList == false) & (selectFlag == true))
                {
                    ListItem li = new ListItem(lbox_students.Items[x].Text.Substring(3), lbox_students.Items[x].Value + "Y");
                    lbox_selected_students.Items.Add(li);
                }

                // The two-character marker is flipped in place so the next click sees the new
                // state.
                if (selectFlag == true)
                {
                    lbox_students.Items[x].Text = "XX" + lbox_students.Items[x].Text.Substring(2);
                }
                else
                {
                    lbox_students.Items[x].Text = "__" + lbox_students.Items[x].Text.Substring(2);
                }

            }
        }

        // Clearing the selection stops an item from toggling again on the next postback.
        lbox_students.SelectedIndex = -1;
        lbox_students.Focus();
    }

    /// <summary>
    /// The grade filter rebinds the student list, which resets all marks, and then marks the
    /// current roster again.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudents();
        UpdateSelectedStudents();
        update_panel_main.Update();
    }

    /// <summary>
    /// The section dropdown lives in update_panel_search, so that panel must refresh as well as the
    /// main one.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadCourseSections();
        UpdateSelectedStudents();
        update_panel_search.Update();
        update_panel_main.Update();
    }

    /// <summary>
    /// A new section means a new roster, so the student marks are reset and rebuilt for it.
    /// </summary>
    protected void ddl_sections_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudents();
        UpdateSelectedStudents();
        update_panel_main.Update();
    }

    /// <summary>
    /// Loads the stored roster of the selected course and section into lbox_selected_students, then
    /// resets every "XX" mark and checks only the students on that roster. Because it reads from
    /// the database, it also discards any pending suffixes.
    /// </summary>
    protected void UpdateSelectedStudents()
    {
        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string schedulegrades_tablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string sections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string course = ddl_courses.SelectedValue;
        string section = ddl_sections.SelectedValue;
        string sql;
        string fullname;
        long course_num;
        long section_num;
        // If parsing fails, for example when the section list is empty and its value is "",
        // TryParse leaves 0, so the query returns no rows.
        long.TryParse(course, out course_num);
        long.TryParse(section, out section_num);

        pnl_overall.Enabled = true;
        btn_save.Enabled = true;

        sql = "SELECT sg.StuRefNum ";
        // Non-member students get a trailing '*' so that they can be told apart in the roster.
        sql = sql + ", (CASE WHEN IsMember = 1 THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') END) AS FullName ";
        // The roster is limited to the current building's students, the same filter that the
        // enrollment count uses.
        sql = sql + "FROM " + schedulegrades_tablename + " sg " + "JOIN " + students_tablename + " s ON sg.StuRefNum = s.StuRefNum " + "WHERE sg.Courses = " + course_num.ToString() + " " + "AND sg.Sections = " + section_num.ToString() + " " + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + "ORDER BY FullName";

        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        lbox_selected_students.DataValueField = "StuRefNum";
        lbox_selected_students.DataTextField = "FullName";
        lbox_selected_students.DataSource = dt;
        lbox_selected_students.DataBind();


        //Fix the student listing by removing any check marks.
        foreach (ListItem loopVarItem in lbox_students.Items)
        {
            loopVarItem.Text = "__" + loopVarItem.Text.Substring(2);
        }

        //Go through each matching record and mark-checks the student(s) in the links.
        foreach (System.Data.DataRow dr in dt.Rows)
        {
            long SRN = System.Convert.ToInt64(dr["StuRefNum"]);
            foreach (ListItem loopVarListItem in lbox_students.Items)
            {
                // Items are matched by numeric StuRefNum, so every lbox_students value must parse
                // as a long.
                if (System.Convert.ToInt64(loopVarListItem.Value) == SRN)
                {
                    loopVarListItem.Text = "XX" + loopVarListItem.Text.Substring(2);
                }
            }
        }
    }

    /// <summary>
    /// Turns the pending suffixes into SQL for the selected course and section: "X" becomes a
    /// DELETE and "Y" becomes an INSERT. "YX", an addition that was then removed, writes nothing.
    /// </summary>
    protected void SaveChanges()
    {
        // The ViewState flag also guards the save on the server, not just the hidden buttons.
        if (edit_allowed == false)
            return;

        string schedulegrades_tablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        int course = System.Convert.ToInt32(ddl_courses.SelectedValue);
        int section = System.Convert.ToInt32(ddl_sections.SelectedValue);
        string sql1 = "";
        string sql2 = "";
        string sql;
        long studentid;

        foreach (ListItem loopVarItm in lbox_selected_students.Items)
        {
            string evalValue = loopVarItm.Value;
            studentid = 0L;
            // Values ending in "YX" are skipped entirely, so an addition that was undone produces
            // no statement.
            if (!(evalValue.EndsWith("YX") == true))
            {
                if (evalValue.EndsWith("X"))
                {
                    // Removing every "X" gives the bare id, for example "123X" becomes 123.
                    studentid = System.Convert.ToInt64(evalValue.Replace("X", ""));
                    sql1 = sql1 + "DELETE FROM " + schedulegrades_tablename + " WHERE StuRefnum = " + studentid + " AND Courses = " + course + " AND Sections = " + section + ";";
                }

                if (evalValue.EndsWith("Y"))
                {
                    // Example: "456Y" becomes an INSERT of 456 with SectionLock 0 and the current
                    // time as UpdateDate.
                    studentid = System.Convert.ToInt64(evalValue.Replace("Y", ""));
                    sql2 = sql2 + "INSERT INTO " + schedulegrades_tablename + " (StuRefNum, Courses, Sections, SectionLock, UpdateDate) " + "VALUES (" + studentid + ", " + course + ", " + section + ", " + 0 + ", " + "NOW());";
                }

            }
        }

        // All DELETEs come before all INSERTs within the single batch.
        sql = sql1 + sql2;

        // Nothing is sent when no item carries a pending suffix.
        if (sql != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(sql);
        }

        //Rebuild the student name listing, this is required to update the checkmarks / markings.
        RefreshSelectedStudentsList();

        // The message is set whenever edit is allowed, even if no statements were run.
        lbl_results.Text = "Schedules were updated.";
        update_panel_main.Update();
    }
}
