/*
 * Builds a report of students who are enrolled in a course but whose section has no usable
 * schedule data: a section of "0", a blank or "0" term code, or a blank or 255 period. The user
 * picks courses either as a numeric range ("S") or as a hand-built list ("R"). The search button
 * builds a course table, then queries each course's enrolled students and keeps only the flagged
 * ones, tagging each with the course's RefNum. The two tables go into a DataSet joined by the
 * "StuRefNum1" relation, which the repeater's ItemDataBound handler uses to bind one child list of
 * students per course. All queries use year- and building-specific table names, and the school
 * year in session picks between UserCourseID (2021 and later) and CourseNum.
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
using BririVio.Utils;
using MySql.Data.MySqlClient;
using System.IO;            // needed for files
using static TelmeLio;

public partial class unscheduled_student : System.Web.UI.Page
{
            
    /// <summary>
    /// Setup runs only on the first request; postbacks keep their control state and selections from
    /// view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The district check must come first, because every later step queries tables whose names
        // depend on the current district and building.
        if (!this.Page.IsPostBack)
        {
            #region database and page_init
            // ******************************************************
            // **********        Lic_Specs    ************************
            // If DNE then we are not logged into a district so give Session Error
            // This is handled in the Site.Master so we don't do anything here.
            // ******************************************************

            // ******************************************************
            // **********        Check Login    *********************
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // Only one of the two panels is shown, so the report controls exist on screen only
                // when a district is loaded.
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }
            else
            {
                // *** DNE licNumber so not logged in. master page catches this issue ***
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                // Returning here skips the privilege check, the list-find wiring and the course
                // loading, all of which need a district.
                return;
            }
            
            // ******************************************************
            // **********        UserPriv    ************************
            // "2" is the Reports Privledge.
            CurrentUserSettings.GetCurrentUserPriv(2);
            // ******************************************************
            // **********  END UserPriv      ************************
            // ******************************************************

            // ******************************************************
            // **********       ListBox Find       ******************
            string txt_find_id = txt_find.ClientID.ToString();
            // ClientID is the rendered HTML id, so the script receives the ids the browser
            // actually sees rather than the server-side control names.
            string lbox_courses_id = lbox_courses.ClientID.ToString();
            // The filtering runs in the browser on each key release, so typing in the find box
            // narrows the available course list without a postback.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find_id + "' , '" + lbox_courses_id + "');");
            // ******************************************************
            // **********      END ListBox Find    ******************
            // ******************************************************

            #endregion database and page_init
            ManageSelect();

            // This is set after ManageSelect, so the first ManageSelect call acts on whichever
            // option the page markup selected.
            rbl_select.SelectedValue = "S";
            // Print stays disabled until btn_search_Click has bound the report data and enables
            // it.
            btn_print.Enabled = false;
        }
    }

    /// <summary>
    /// Fills the "R" mode list of available courses; each item shows an ID plus name and stores the
    /// internal CourseNum as its value.
    /// </summary>
    protected void LoadCourses()
    {
        string course_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string coursesections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // The term table has a fixed name, unlike the year- and building-specific course tables.
        string lcl_table_name_term_codes = "Static_Terms";

        // The session year decides which column acts as the visible course ID. From 2021 on it is
        // UserCourseID; before that it is CourseNum.
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string lcl_sql = "SELECT DISTINCT c.CourseName , c.CourseNum ";
        if (schoolYear >= 2021)
        {
            // The text has the form "ID - Name", for example "1010 - Algebra I", or just the ID
            // when the name is NULL. GetCourseInfo(string[]) later splits this text at the first
            // '-' to get the ID back.
            lcl_sql += ", (CASE WHEN c.CourseName IS NULL THEN c.UserCourseID ELSE CONCAT(c.UserCourseID, ' - ', IFNULL(c.CourseName, '')) END) AS Course " +
                ", CAST(c.UserCourseID AS SIGNED) AS CourseNumSort ";
        }
        else
        {
            // In this branch CourseNum is cast to text so it can be concatenated with the name.
            lcl_sql += ", (CASE WHEN c.CourseName IS NULL THEN CAST(c.CourseNum AS CHAR) ELSE CAST(CONCAT(CAST(c.CourseNum AS CHAR), ' - ', IFNULL(c.CourseName, '')) AS CHAR) END) AS Course " +
                ", c.CourseNum AS CourseNumSort ";
        }
                     
        // The inner join keeps only courses that have at least one section. DISTINCT then
        // collapses the one-row-per-section result back to one row per course.
        lcl_sql = lcl_sql + "FROM " + course_table + " c " +
                    "JOIN " + coursesections_table + " cs ON c.CourseNum = cs.CourseNum " +
                    "LEFT JOIN " + lcl_table_name_term_codes + " tc ON tc.TermCode = cs.TermCode ORDER BY CourseNumSort;";

        DataTable lcl_dt = DataAccess.RunSqlQuerywithDataTable(lcl_sql);

        // Text and value come from different columns: the displayed "Course" string and the
        // internal CourseNum.
        lbox_courses.DataTextField = "Course";
        lbox_courses.DataValueField = "CourseNum";
        lbox_courses.DataSource = lcl_dt;
        lbox_courses.DataBind();
    }

    /// <summary>
    /// Switching between range and list mode resets and reloads the inputs of the chosen mode.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ManageSelect();        
    }

    /// <summary>
    /// Each click on an available course appends a copy of it to the report list. Clicking the same
    /// course twice adds it twice.
    /// </summary>
    protected void lbox_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new ListItem is built because the selected item belongs to lbox_courses.
        ListItem item = new ListItem();
        item.Value = lbox_courses.SelectedItem.Value;
        item.Text = lbox_courses.SelectedItem.Text;
        lbox_course_sub.Items.Add(item);
        lbox_course_sub.DataBind();
    }

    /// <summary>
    /// Clicking an entry in the report list removes it. The removal uses a fresh ListItem with the
    /// clicked entry's value and text, so it relies on the collection matching items by content.
    /// </summary>
    protected void lbox_course_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem item = new ListItem();
        item.Value = lbox_course_sub.SelectedItem.Value;
        item.Text = lbox_course_sub.SelectedItem.Text;
        lbox_course_sub.Items.Remove(item);
    }

    /// <summary>
    /// Pre-fills the "S" range boxes with the lowest and highest course IDs that have sections, so
    /// a search with untouched boxes covers every such course.
    /// </summary>
    protected void loadCourseRange()
    {
        string course_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string coursesections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The NOT NULL filter on the left-joined column drops courses with no sections, so this
        // behaves like an inner join.
        string lcl_sql = "SELECT cs.CourseNum , c.UserCourseID " +
                         "FROM " + course_table + " c " +
                         "LEFT JOIN " + coursesections_table + " cs ON c.CourseNum = cs.CourseNum " +
                         "WHERE cs.CourseNum IS NOT NULL ";
        if (schoolYear >= 2021)
        {
            // The cast to a signed number sorts IDs numerically, so "9" comes before "10", and the
            // first and last rows are the numeric minimum and maximum.
            lcl_sql += "ORDER BY CAST(c.UserCourseID AS SIGNED);";
        }   
        else
        {
            lcl_sql += "ORDER BY CourseNum;";
        }
        DataTable lcl_dt = DataAccess.RunSqlQuerywithDataTable(lcl_sql);

        // When no row comes back, the boxes keep the empty text that ManageSelect set just before
        // this call.
        int string_count = lcl_dt.Rows.Count;
        if (string_count > 0)
        {
            if (schoolYear >= 2021)
            {
                // The range is shown in the same ID column the range query in GetCourseInfo()
                // filters on for this year.
                txt_course_from.Text = lcl_dt.Rows[0]["UserCourseID"].ToString();
                txt_course_to.Text = lcl_dt.Rows[(string_count - 1)]["UserCourseID"].ToString();
            }
            else
            {
                txt_course_from.Text = lcl_dt.Rows[0]["CourseNum"].ToString();
                txt_course_to.Text = lcl_dt.Rows[(string_count - 1)]["CourseNum"].ToString();
            }
        }
    }

    /// <summary>
    /// Shows the inputs for the selected mode and resets them. A value other than "S" or "R"
    /// changes nothing.
    /// </summary>
    protected void ManageSelect()
    {
        string lcl_select = rbl_select.SelectedValue.ToString();
        switch (lcl_select)
        {
            // ******************************************************
            // **********      SEQUENTIAL              **************
            // ******************************************************
                case "S":
                ph_sequential.Visible = true;
                // The range boxes are cleared first so they stay empty if loadCourseRange finds no
                // course rows.
                txt_course_from.Text = "";
                txt_course_to.Text = "";
                ph_random.Visible = false;
                loadCourseRange();
                // The data panel height is set per mode; the range inputs take less space, so this
                // mode gets a taller panel.
                pnl_data.Height=550;
                break;

            // ******************************************************
            // **********     RANDOM                   **************
            // ******************************************************
                case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                // The chosen list is emptied on each switch to list mode, so courses picked
                // earlier do not carry over.
                lbox_course_sub.Items.Clear();
                LoadCourses();
                pnl_data.Height = 450;
                break;
        }
    }
    /// <summary>
    /// Runs for each item bound in a repeater. The footer shows "no data" when the repeater ended
    /// up with no items. Each data item binds its own nested repeater to that course's students
    /// through the "StuRefNum1" relation.
    /// </summary>
    protected void rpt_advisor_students_child_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // By the time the footer is bound, Items holds every data item, so a count of zero means
        // nothing was bound.
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data")).Visible = true;
            }
        }

        // Header, footer and separator items carry no DataRowView, so only item and alternating
        // item rows are given child data.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_advisor_students_child")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            ((Repeater)e.Item.FindControl("rpt_advisor_students_child")).DataBind();
        }

    }

    /// <summary>
    /// Returns the display texts, not the values, of the chosen courses in list order.
    /// GetCourseInfo(string[]) parses the course ID out of each "ID - Name" text. An empty list
    /// gives an empty array.
    /// </summary>
    protected string[] GetCourseList()
    {
        string[] names = new string[lbox_course_sub.Items.Count];
        for (int i = 0; i < names.Length; i++)
        {
            names[i] = lbox_course_sub.Items[i].Text;
        }

        return names;
    }

    /// <summary>
    /// For each course row, finds the enrolled students whose section lacks a section number, term
    /// or period, and returns them as rows linked to the course by RefNum. It also writes RefNum
    /// and Remove_me into the passed course table, and sets the out table to that table minus
    /// courses with no flagged students.
    /// </summary>
    protected DataTable GetStudentCoursInfo(out DataTable dt_teacher_update, DataTable dt_teacher_course)
    {
        // The building number limits the students to the current building, and it is combined with
        // the flags for members only.
        int building = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string lcl_ayear_students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string lcl_ayear_schgr_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string lcl_ayear_coursesection_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");        
        string lcl_stu_number = "";
        
        // ******************************************************
        // **********  Create The Student Column *********
        // ******************************************************

        DataColumn dc;
        // The student table's captions do not match its columns, so column names, not captions,
        // are the key for binding.
        DataTable dt_student_course = new DataTable();

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "StuNumb";
        dc.Caption = "Course Number";
        dt_student_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "FullName";
        dc.Caption = "Course Name";
        dt_student_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "StudentID";
        dc.Caption = "Term";
        dt_student_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Grade";
        dc.Caption = "Period";
        dt_student_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "RefNum";
        dt_student_course.Columns.Add(dc);

        // ******************************************************
        // ********** END Create The Student Column *************
        // ******************************************************

        // ******************************************************
        // **********  Create The Student Course           *****
        // ******************************************************
        for (int x = 0; x < dt_teacher_course.Rows.Count; x++)
        {
            // RefNum is the row's position, so values are unique (0, 1, 2, ...) and can act as the
            // parent key of the DataRelation.
            dt_teacher_course.Rows[x]["RefNum"] = x.ToString();
            lcl_stu_number = dt_teacher_course.Rows[x]["Course_Number"].ToString();
            // ScheduleGrades links students to course and section. The LEFT JOIN keeps enrollments
            // whose section has no match in CourseSections, and those rows come back with NULL
            // term and period. GROUP BY collapses duplicate enrollments in the same section and
            // term.
            string lcl_sql = "SELECT schgr.Courses AS CourseNum , CONCAT(stu.LastName, ', ', stu.FirstName) AS FullName " +
                            ", stu.StudentID , stu.Grade AS Grade , cs.TermCode , cs.Period , schgr.Sections " +
                            "FROM " + lcl_ayear_students_table + " stu " +
                            "JOIN " + lcl_ayear_schgr_table + " schgr ON schgr.StuRefNum = stu.StuRefNum " +
                            "LEFT JOIN " + lcl_ayear_coursesection_table + " cs ON schgr.Courses = cs.CourseNum AND schgr.Sections = cs.SectionID " +
                            "WHERE stu.DBBuildingNumber = '" + building.ToString() + "' AND stu.IsMember = 1 " +
                                "AND schgr.Courses = '" + MySqlHelper.EscapeString(lcl_stu_number) + "' " +
                            "GROUP BY schgr.Courses, schgr.Sections, cs.TermCode, FullName;";
            DataTable lcl_dt_student_course = DataAccess.RunSqlQuerywithDataTable(lcl_sql);
            int stu_num = 0;
            bool lcl_remove_me     = true;
            // for each record pulled, compare to the one in this tid and look for missing data
            for (int y = 0; y < lcl_dt_student_course.Rows.Count; y++)
            {
                string lcl_section   = lcl_dt_student_course.Rows[y]["Sections"].ToString();
                string lcl_term_code = lcl_dt_student_course.Rows[y]["TermCode"].ToString();
                string lcl_period    = lcl_dt_student_course.Rows[y]["Period"].ToString();
                // NULL term or period values become "" through ToString, so "" covers missing
                // sections as well as blank data. "0" and "255" are the values this code treats as
                // unset. For example, a row with section "3", term "0" and period "2" is flagged
                // because of the term.
                if (lcl_section == "0" || lcl_term_code == "0" || lcl_term_code == "" || lcl_period == "255" || lcl_period=="")
                {
                    DataRow lcl_dt_differences = dt_student_course.NewRow();
                    // Numbering restarts at 1 for each course. If course x has three flagged
                    // students, they get StuNumb 1, 2 and 3, all with RefNum x.
                    lcl_dt_differences["StuNumb"] = (stu_num + 1).ToString();
                    lcl_dt_differences["FullName"] = lcl_dt_student_course.Rows[y]["FullName"].ToString();
                    lcl_dt_differences["StudentID"] = lcl_dt_student_course.Rows[y]["StudentID"].ToString();
                    lcl_dt_differences["Grade"] = lcl_dt_student_course.Rows[y]["Grade"].ToString();
                    lcl_dt_differences["RefNum"] = x.ToString(); // index on the column that matches the Course above
                    dt_student_course.Rows.Add(lcl_dt_differences);
                    lcl_remove_me = false; // this course should not be removed from the list; bc there is data
                    stu_num = stu_num + 1; // used to number the studes sequentially in the output
                }

            }
            // Only courses with at least one flagged student stay in the report.
            if (lcl_remove_me) // after checking all the data, if I am still true, I need to remove the course from this tid because there is no data to present
            {
                dt_teacher_course.Rows[x]["Remove_me"] = "True";
            }
        }
        // need to update the dt_teacher_course table to remove the courses that don't have bad data
        DataTable dt_teacherCourses_update = dt_teacher_course.Clone();
        // Remove_me is a string column that defaults to "False", so any course not marked "True"
        // above matches this filter.
        string filter = "Remove_me = False";
        // Example: courses at RefNum 0, 1 and 2, where only 1 has no flagged students. This
        // returns rows 0 and 2, and because their RefNum values are copied unchanged, every
        // student row still points at an existing parent.
        DataRow[] foundRows = dt_teacher_course.Select(filter);
        // If no course was marked for removal, the original table is kept rather than copied.
        if (foundRows.Length != dt_teacher_course.Rows.Count)
        {
            for (int j = 0; j < foundRows.Length; j++)
            {
                DataRow row = dt_teacherCourses_update.NewRow();
                row["Course_Number"] = foundRows[j]["Course_Number"].ToString();
                row["CourseNumDisplay"] = foundRows[j]["CourseNumDisplay"].ToString();
                row["Course_Name"] = foundRows[j]["Course_Name"].ToString();
                row["Terms_support"] = foundRows[j]["Terms_support"].ToString();
                row["Remove_me"] = foundRows[j]["Remove_me"].ToString();
                row["RefNum"] = foundRows[j]["RefNum"].ToString();
                dt_teacherCourses_update.Rows.Add(row);
            }
            dt_teacher_course = dt_teacherCourses_update;
        }
        dt_teacher_update = dt_teacher_course;

        return dt_student_course;
    }

    /// <summary>
    /// Builds the course table for list mode from the chosen "ID - Name" texts. Each course is
    /// looked up by the parsed ID, and its term descriptions are joined into Terms_support. The
    /// columns match the range-mode overload so both feed GetStudentCoursInfo the same way.
    /// </summary>
    protected DataTable GetCourseInfo(string[] oneCourseWorthOfCourseSections)
    {
        string lcl_table_name_term_codes = "Static_Terms";
        string coursesections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string lcl_course_name = "";
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // ******************************************************
        // **********  Create The Course Table *********
        // ******************************************************

        DataColumn dc;
        DataTable dt_teacher_course = new DataTable();

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Course_Number";
        dc.Caption = "Course Number";
        dt_teacher_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "CourseNumDisplay";
        dt_teacher_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Course_Name";
        dc.Caption = "Course Name";
        dt_teacher_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Terms_support";
        dt_teacher_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Remove_me";
        dc.DefaultValue = "False";
        dt_teacher_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "RefNum";
        dt_teacher_course.Columns.Add(dc);

        int subCourseNumCount = (int)oneCourseWorthOfCourseSections.Length;
        for (int x = 0; x < subCourseNumCount; x++)
        {
            string lcl_sortNumer = "";
            string lcl_courseNum = oneCourseWorthOfCourseSections[x];
            // The split is at the first '-'. For "1010 - Algebra I", idx is 5, so the ID is "1010"
            // and the name is "Algebra I". An idx below 1 means no dash, or a dash in the first
            // position, and then the whole text is used as the ID.
            int idx = lcl_courseNum.IndexOf('-');
            if (idx < 1)
            {
                lcl_sortNumer = lcl_courseNum;
            }
            else
            {
                lcl_sortNumer = lcl_courseNum.Substring(0,idx).Trim();
                idx = idx + 1; // move it past the '-' character
                lcl_course_name = lcl_courseNum.Substring(idx).Trim();
            }
            DataRow row = dt_teacher_course.NewRow();

            var lcl_sql = "";
            // From 2021 the parsed ID is a UserCourseID and needs the join to Courses to find the
            // internal CourseNum. Earlier years store the CourseNum itself in the text.
            if (schoolYear >= 2021)
            {
                lcl_sql = "SELECT cs.CourseNum, c.UserCourseID, cs.TermCode, tc.TermCodeDesc, tc.TermCodeDescShort " +
                                "FROM " + coursesections_table + " cs " +
                                "LEFT JOIN " + lcl_table_name_term_codes + " tc ON tc.TermCode = cs.TermCode " +
                                "JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum " +
                                "WHERE c.UserCourseID = '" + MySqlHelper.EscapeString(lcl_sortNumer) + "' GROUP BY cs.TermCode;";
            }
            else
            {
                lcl_sql = "SELECT cs.CourseNum, cs.TermCode, tc.TermCodeDesc, tc.TermCodeDescShort " +
                                "FROM " + coursesections_table + " cs " +
                                "LEFT JOIN " + lcl_table_name_term_codes + " tc ON tc.TermCode = cs.TermCode " +
                                "WHERE cs.CourseNum = '" + MySqlHelper.EscapeString(lcl_sortNumer) + "' GROUP BY cs.TermCode;";
            }
            
            // One row comes back per distinct term code among the course's sections.
            DataTable lcl_dt_term = DataAccess.RunSqlQuerywithDataTable(lcl_sql);
            string lcl_terms = "";
            for (int z = 0; z < lcl_dt_term.Rows.Count; z++)
            {
                // Each pass wraps the previous text in spaces before adding the next description.
                // For terms "Fall" and "Spring", the first pass gives "  Fall" and the second "
                // Fall Spring".
                lcl_terms = " " + lcl_terms + " " + lcl_dt_term.Rows[z]["TermCodeDesc"].ToString();
            }
            
            row["Course_Name"] = lcl_course_name;
            // The internal CourseNum comes from the first term row. At least one section must
            // match the parsed ID, since Rows[0] on an empty result throws.
            row["Course_Number"] = lcl_dt_term.Rows[0]["CourseNum"];
            row["CourseNumDisplay"] = lcl_sortNumer;
            row["Terms_support"] = lcl_terms;
            dt_teacher_course.Rows.Add(row);
        }
        // ******************************************************
        // ********** END Create The Course Table ***************
        // ******************************************************

        return dt_teacher_course;
    }

    /// <summary>
    /// Builds the course table for range mode. It lists courses whose ID lies between the two text
    /// boxes and that have at least one section with a term and a period, one row per course, each
    /// with its joined term descriptions.
    /// </summary>
    protected DataTable GetCourseInfo()
    {
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string lcl_table_name_term_codes = "Static_Terms";
        string coursesections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string sysinfoteachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // ******************************************************
        // **********  Create The Coourse Table *********
        // ******************************************************

        DataColumn dc;
        DataTable dt_teacher_course = new DataTable();

        // The box texts are escaped because they are pasted into the SQL as quoted literals.
        string lcl_course_from = MySqlHelper.EscapeString(txt_course_from.Text);
        string lcl_course_to = MySqlHelper.EscapeString(txt_course_to.Text);

        string lcl_sql = "SELECT c.CourseName , c.CourseNum , c.UserCourseID , t.Teacher , cs.SectionID , cs.TermCode " +
                        ", cs.Period , cs.Teacher AS TeacherNumber , cs.Room " +
                        ", tc.TermCodeDesc , tc.TermCodeDescShort " +
                        "FROM " + courses_table + " c " +
                        "JOIN " + coursesections_table + " cs ON c.CourseNum = cs.CourseNum " +
                        "LEFT JOIN " + lcl_table_name_term_codes + " tc ON tc.TermCode = cs.TermCode " +
                        "LEFT JOIN " + sysinfoteachers_table + " t ON cs.Teacher = t.TeacherNumber ";

        if (schoolYear >= 2021)
        {
            // The ID is cast to a number and compared with the quoted bounds, so "5" to "20"
            // includes 10, which a text comparison would exclude. GROUP BY on the cast ID yields
            // one row per course, with non-grouped columns taken from one of its sections.
            lcl_sql += "WHERE CAST(c.UserCourseID AS SIGNED) >= '" + lcl_course_from + "' AND CAST(c.UserCourseID AS SIGNED) <= '" + lcl_course_to + "' " +
                "AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
                "GROUP BY CAST(c.UserCourseID AS SIGNED) ORDER BY CAST(c.UserCourseID AS SIGNED) ASC;";
        }
        else
        {
            // Before 2021 the range applies to CourseNum directly with BETWEEN, which includes
            // both bounds.
            lcl_sql += "WHERE cs.CourseNum BETWEEN '" + lcl_course_from + "' AND '" + lcl_course_to + "' " +
                "AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
                "GROUP BY c.CourseNum;";
        }
        DataTable lcl_dt = DataAccess.RunSqlQuerywithDataTable(lcl_sql);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Course_Number";
        dc.Caption = "Course Number";
        dt_teacher_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "CourseNumDisplay";
        dt_teacher_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Course_Name";
        dc.Caption = "Course Name";
        dt_teacher_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Terms_support";
        dt_teacher_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Remove_me";
        dc.DefaultValue = "False";
        dt_teacher_course.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "RefNum";
        dt_teacher_course.Columns.Add(dc);

        string lcl_course_name = "";
        string lcl_stu_number = "";
        string lcl_sortNumer = "";
        string courseInfo_sql = "";
        for (int x = 0; x < lcl_dt.Rows.Count; x++)
        {
            // CourseNum is the internal key used by GetStudentCoursInfo's ScheduleGrades lookup.
            // The display value depends on the year.
            lcl_stu_number = lcl_dt.Rows[x]["CourseNum"].ToString();
            if (schoolYear >= 2021)
            {
                lcl_sortNumer = lcl_dt.Rows[x]["UserCourseID"].ToString();
            }
            else
            {
                lcl_sortNumer = lcl_dt.Rows[x]["CourseNum"].ToString();
            }
            DataRow row = dt_teacher_course.NewRow();
            lcl_course_name = lcl_dt.Rows[x]["CourseName"].ToString();
            
            row["CourseNumDisplay"] = lcl_sortNumer;
            row["Course_Number"] = lcl_stu_number;
            row["Course_Name"] = lcl_course_name;

            // Terms are gathered from all of the course's sections, including ones the range
            // query's term and period filter excluded.
            courseInfo_sql = "SELECT cs.CourseNum , cs.TermCode , tc.TermCodeDesc , tc.TermCodeDescShort " +
                                "FROM " + coursesections_table + " cs " +
                                "LEFT JOIN " + lcl_table_name_term_codes + " tc ON tc.TermCode = cs.TermCode " +
                                "WHERE cs.CourseNum = '" + MySqlHelper.EscapeString(lcl_stu_number) + "' GROUP BY cs.TermCode;";
            DataTable lcl_dt_term = DataAccess.RunSqlQuerywithDataTable(courseInfo_sql);
            
            string lcl_terms = "";
            for (int z = 0; z < lcl_dt_term.Rows.Count; z++)
            {
                lcl_terms = " " + lcl_terms + " " + lcl_dt_term.Rows[z]["TermCodeDesc"].ToString();
            }
            row["Terms_support"] = lcl_terms;

            dt_teacher_course.Rows.Add(row);
        }
        // ******************************************************
        // ********** END Create The Coourse Table ***************
        // ******************************************************

        return dt_teacher_course;
    }

    /// <summary>
    /// Builds both tables for the selected mode and links them into a DataSet. It then binds the
    /// parent repeater, whose ItemDataBound handler binds each course's students.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        DataTable dt_course       = new DataTable();
        DataTable dt_teacher = new DataTable();

        #region Course List
        // ******************************************************
        string checkbox      = rbl_select.SelectedValue;
        
        DataTable dt_teacher_course = new DataTable();
        // ******************************************************
        // **********      Option (Sequential or Random)        *
        // ******************************************************
        switch (checkbox)
        {
            // ************************************************************
            // ********* Input Type = Sequential **************************
            // ************************************************************
            case "S":
                dt_teacher           = GetCourseInfo();
                dt_teacher_course  = dt_teacher.Clone();
                // The out argument replaces the clone made on the line above with the filtered
                // course table.
                dt_course = GetStudentCoursInfo(out dt_teacher_course, dt_teacher);
                break;

            // ************************************************************
            // ********* Input Type = Random  *****************************
            // ************************************************************
            case "R":
                string[] oneCourseWorthOfCourseSections = GetCourseList();
                dt_teacher                                   = GetCourseInfo(oneCourseWorthOfCourseSections);
                dt_teacher_course = dt_teacher.Clone();
                // List mode shares the student lookup with range mode, so both give the same
                // "Advisor"/"Student" shape.
                dt_course = GetStudentCoursInfo(out dt_teacher_course, dt_teacher);
                break;
        }

        DataSet ds = new DataSet();
        ds.Tables.Add(dt_teacher_course);
        // The table names set here are only labels; the repeaters reach the tables through the
        // relation.
        ds.Tables[0].TableName = "Advisor";
        ds.Tables.Add(dt_course);
        ds.Tables[1].TableName = "Student";
        DataRelation teacher1_course1;
        // The relation name must match the one CreateChildView uses in
        // rpt_advisor_students_child_ItemDataBound. Adding a DataRelation normally also adds a
        // unique constraint on the parent RefNum and a foreign key on the student RefNum, which
        // the unique, preserved RefNum values satisfy.
        teacher1_course1 = new DataRelation("StuRefNum1", ds.Tables[0].Columns["RefNum"], ds.Tables[1].Columns["RefNum"]);
        ds.Relations.Add(teacher1_course1);

        // Only the filtered courses are bound, so a course appears only if it has at least one
        // flagged student.
        rpt_advisors_parent.DataSource = ds.Tables[0].DefaultView;
        rpt_advisors_parent.DataBind();
        btn_print.Enabled = true;

        #endregion Course List
    }
    // ******************************************************
    // **************   END GENERATE TABLE        ***********
    // ******************************************************

}
