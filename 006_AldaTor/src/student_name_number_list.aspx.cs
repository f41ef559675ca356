/*
 * Builds a printable class roster for the teacher's chosen course sections. On first load it fills
 * a multi-select list with the current teacher's sections for the default term. The search button
 * turns the selected items into a WHERE clause that drives two queries: one row per section and
 * one row per enrolled student. The two tables are joined in a DataSet by a relation on CourseNum
 * and SectionID. The outer repeater binds the sections, and each of its items binds a nested
 * repeater to that section's students. Each list item value carries course, section and term code
 * from the load step to the search step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AldaTor;

public partial class student_name_number_list : System.Web.UI.Page
{



    protected void Page_Load(object sender, EventArgs e)
    {

        // Registered on every request, not only the first, so that toggling the photo checkbox
        // causes a full postback instead of a partial update-panel postback.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.cb_photos);

        if (!IsPostBack)
        {

            // A substitute (number above zero) without gradebook access is sent away;
            // Response.Redirect ends the response, so none of the setup below runs for them.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            string term_current_desc = Convert.ToString(Gradebook.GetSessionObj("DefaultTermCodeDesc"));

            this.lbl_default_term.Text = term_current_desc;

            string clientClick_cb_selectall = this.cb_select_all.ClientID.ToString();
            string clientClick_lbox = this.lbox_courses.ClientID.ToString();

            // The script handlers receive the rendered client ids of both controls, so the
            // select-all box and the list can find each other in the browser.
            this.cb_select_all.Attributes.Add("onclick", "SelectAllListBox('" + clientClick_cb_selectall + "' , '" + clientClick_lbox + "');");
            this.lbox_courses.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + clientClick_lbox + "' , '" + clientClick_cb_selectall + "');");

            this.cb_select_all.Checked = false;
            this.lbox_courses.SelectedIndex = -1;

            // Print stays disabled until a search has bound results; btn_search_Click enables it.
            this.btn_print.Enabled = false;

            this.LoadTeacherCourseSections();

            // With no sections to offer, the panel holding the list and buttons is hidden and the
            // alternative panel is shown instead.
            if (this.lbox_courses.Items.Count < 1)
            {
                this.pnl_courses_loaded_NOT.Visible = true;
                this.pnl_courses_loaded.Visible = false;
            }
            else
            {
                this.pnl_courses_loaded_NOT.Visible = false;
                this.pnl_courses_loaded.Visible = true;
            }
        }//! IsPostBack
    }//! Page Load





    /// <summary>
    /// Fills lbox_courses with the current teacher's own and secondary sections plus their
    /// non-report-card courses, sorted by term, period and name. Each item's value is
    /// CourseNumberSection, which btn_search_Click later parses at the X and Y markers.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        int teacher_number = Gradebook.GetCurrentTeacherNum();

        bool includeExamCourses = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool IsIncludeSecondaryStaffSections = true;
        int default_term_code = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        DataTable dt_load_sections = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacher_number, IsIncludeSecondaryStaffSections, default_term_code, includeExamCourses, 0);

        // Rows must be Unchanged before the loop: Delete on an Unchanged row only flags it, so the
        // indexes stay stable while iterating, and the second AcceptChanges then removes the
        // flagged rows together.
        dt_load_sections.AcceptChanges();


        // loop through results dt
        //      if the teacher class pulled up is not the actual current teacher then remove row from returned data table
        for (int i = 0; i < dt_load_sections.Rows.Count; i++)
        {
            int t = Convert.ToInt32(dt_load_sections.Rows[i]["TeacherNumber"]);
            int t2 = Convert.ToInt32(dt_load_sections.Rows[i]["Teacher2GradebookAccess"]);
            // A row is dropped only when it belongs to another teacher and its
            // Teacher2GradebookAccess equals 1; rows for other teachers with any other value stay
            // in the list.
            if (teacher_number != t && t2 == 1)
            {
                dt_load_sections.Rows[i].Delete();
            }//! if pulled teacher does not match the teacher loaded in the admin screen global object , remove row
        }//! for i dt_load_sections
        dt_load_sections.AcceptChanges();


        // Get list of non-gradebook courses for the teacher
        DataTable dt_non_gradebook_courses;

        dt_non_gradebook_courses = Gradebook.LoadTeacherCourseSectionsNonReportCardCourses(teacher_number, default_term_code);

        // Merge both data tables, the non-gradebook courses into the sections returned for grading purposes
        dt_load_sections.Merge(dt_non_gradebook_courses);

        // Sort the merged table
        DataView Dv_sorted = new DataView(dt_load_sections);
        // ToTable copies the view into a new table in this sort order, so the list box shows
        // sections grouped by term, then period, then name.
        Dv_sorted.Sort = "GradeTermCode, Period, CourseSectionName";
        dt_load_sections = Dv_sorted.ToTable();



        // Load the sorted merged data table into the sections dropdown list
        this.lbox_courses.DataSource = dt_load_sections;
        this.lbox_courses.DataValueField = "CourseNumberSection";
        this.lbox_courses.DataTextField = "CourseSectionName";
        this.lbox_courses.DataBind();

        // Asks the search update panel to re-render so that the newly bound list reaches the
        // browser.
        this.update_panel_search.Update();
    }//! LoadClassSections


    /// <summary>
    /// Reads the selected sections, queries their course headers and student rosters, and binds
    /// them as a nested set of repeaters. If nothing is selected it returns before any query,
    /// leaving the results and the print button as they were.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {

        // Year Specific
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string scheduleGrades_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string coursesections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string gradeterms_table = "static_gradebook_gradeterms";

        string tags_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        string where_clause = "";

        DataTable dt_student_names = new DataTable();
        DataTable dt_student_list = new DataTable();


        if (this.lbox_courses.Items.Count > 0)
        {
            for (int i = 0; i < this.lbox_courses.Items.Count; i++)
            {
                if (this.lbox_courses.Items[i].Selected)
                {
                    string data = this.lbox_courses.Items[i].Value; // CsvNoSpaces format - CourseNumXCourseSectionIDYGradebookMPtermcode
                    // Example value "12X3Y5": xpos is 2 and ypos is 4, so coursenum is
                    // Substring(0,2) = 12 and csecnum is Substring(3,1) = 3; the term code after Y
                    // is not needed here.
                    int xpos = data.IndexOf("X");
                    int inc_x = xpos + 1;
                    int ypos = data.IndexOf("Y");
                    int coursenum = Convert.ToInt32(data.Substring(0, xpos));
                    int csecnum = Convert.ToInt32(data.Substring(inc_x, ypos - inc_x));


                    // Get the teacher number passed on the single checked course section
                    int teacher_number = Gradebook.GetCourseSectionTeacherNumber(coursenum, csecnum);

                    // Each selected section adds one bracketed condition that also pins the
                    // section's teacher, and every condition is followed by " OR ".
                    where_clause += "(cs.CourseNum = " + coursenum.ToString() + " AND cs.SectionID = " + csecnum.ToString() + 
                                    " AND cs.Teacher = " + teacher_number.ToString() + ") OR ";
                }//! if lbox course item i selected
            }//! for I < lbox_courses.Items.Count
            if (where_clause.Length > 0)
            {
                // Cuts the final "OR " so the clause ends in ") " and can be wrapped in brackets
                // below.
                where_clause = where_clause.Remove(where_clause.Length - 3, 3); // remove the trailing OR
            }
        }//! if > 0 courses selected

        if (where_clause.Length == 0)
        {
            return;
        }//! no course section selected


        #region Get Student Course Enrollment - 2 separate queries due to limitation of MySql - no ranking function - need 2 result sets to include 

        // Parent result set: one row per distinct course section with its course name, period and
        // teacher, ordered by period; this drives the outer repeater.
        dt_student_names = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cs.CourseNum , cs.SectionID , c.CourseName , cs.Period , " +
                                                                       "t.Teacher AS TeacherName " +
                                                                       "FROM " + students_table + " st " +
                                                                       "JOIN " + scheduleGrades_table + " g ON st.StuRefNum = g.StuRefNum " +
                                                                       "JOIN " + coursesections_table + " cs ON cs.CourseNum = g.Courses AND cs.SectionID = g.Sections " +
                                                                       "JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum " +
                                                                       "JOIN " + teachers_table + " t ON t.TeacherNumber = cs.Teacher " +
                                                                       "WHERE (" + where_clause + ") AND st.IsMember = 1 " +
                                                                       "ORDER BY cs.Period;");



        // Child result set: one row per enrolled member student in the current building, with
        // advisor, tag and photo path; left joins keep students who have no homeroom teacher or
        // tag.
        dt_student_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT st.StuRefNum , st.StudentID , st.Grade , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , " +
                                                                      "t.Teacher AS AdvisorName , cs.CourseNum , cs.SectionID , tt.Tag " +
                                                                      ", st.PhotoFilePath " +
                                                                      "FROM " + students_table + " st " +
                                                                      "JOIN " + scheduleGrades_table + " g ON st.StuRefNum = g.StuRefNum " +
                                                                      "JOIN " + coursesections_table + " cs ON cs.CourseNum = g.Courses AND cs.SectionID = g.Sections " +
                                                                      "LEFT JOIN " + teachers_table + " t ON st.HomeRoom = t.TeacherNumber " +
                                                                      "LEFT JOIN " + tags_table + " tt ON (tt.TagNumber=st.TagNumber) " +
                                                                      "WHERE (" + where_clause + ") AND st.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + 
                                                                      " AND st.IsMember = 1 " +
                                                                      "ORDER BY REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;");
        #endregion


        #region Get the Term description for the course selected - Add column to final list, parse the values in code for each course section
        // 1X1Y31
        dt_student_names.Columns.Add("TermCodeDescription");
        // Parses the selected values a second time, now including the term code, to label each
        // section with its term description.
        for (int i = 0; i < this.lbox_courses.Items.Count; i++)
        {
            if (this.lbox_courses.Items[i].Selected)
            {
                string data = this.lbox_courses.Items[i].Value; // CsvNoSpaces format - CourseNumXCourseSectionIDYGradebookMPtermcode
                int xpos = data.IndexOf("X");
                int inc_x = xpos + 1;
                int ypos = data.IndexOf("Y");
                int inc_y = ypos + 1;
                int dlen = data.Length;
                int coursenum = Convert.ToInt32(data.Substring(0, xpos));                      //  < -- 1
                int csecnum = Convert.ToInt32(data.Substring(inc_x, ypos - inc_x));            //  X 1 Y < --1
                int termcodenum = Convert.ToInt32(data.Substring(inc_y, dlen - inc_y));        //  X1Y  < -- 31


                // Only the first matching section row receives the description, and sections with
                // no row in the parent table are skipped.
                DataRow[] dr_coursesec_term = dt_student_names.Select("CourseNum = " + coursenum.ToString() + " AND SectionID = " + csecnum.ToString());


                if (dr_coursesec_term.Length > 0)
                {
                    DataTable dt_term_desc = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GradeTermCodeDescription FROM " + gradeterms_table +
                                                                                        " WHERE GradeTermCode = " + termcodenum.ToString() + ";");
                    // Rows[0] requires the term table to hold a row for that term code.
                    dr_coursesec_term[0]["TermCodeDescription"] = dt_term_desc.Rows[0]["GradeTermCodeDescription"].ToString();
                }//! if found a student in the course section
            }//! if lbox_courses has item checked
        }//! for i < # courses in lbox


        #endregion


        #region Build Relationship between Student Roster and Student Course Enrollment

        DataSet ds = new DataSet();
        ds.Tables.Add(dt_student_names);
        ds.Tables.Add(dt_student_list);

        // Create two DataColumn arrays.
        DataColumn[] column1_course_sec = new DataColumn[]{ds.Tables[0].Columns["CourseNum"], 
                                                                 ds.Tables[0].Columns["SectionID"]};

        // Column order must match the parent array, CourseNum then SectionID, for the pairs to
        // line up.
        DataColumn[] column2_course_sec = new DataColumn[]{ds.Tables[1].Columns["CourseNum"],
                                                                 ds.Tables[1].Columns["SectionID"]};

        // Create a DataRelation using the two DataColumn arrays.
        DataRelation relation = new DataRelation("SomethingWitty", column1_course_sec, column2_course_sec);

        // Add the relation to the DataSet.
        ds.Relations.Add(relation);
        #endregion



        // Bind the repeater - ds.Table[0], bind the relationship - symbolic rows orientation
        this.rpt_courses.DataSource = ds.Tables[0].DefaultView; // Gets the parent table rows (no child rows - which is inverse, many students to one class)
        // Binding fires rpt_courses_ItemDataBound for each section, which in turn binds that
        // section's student rows.
        this.rpt_courses.DataBind();
        this.btn_print.Enabled = true;

        // Re-renders the results panel so the bound roster reaches the browser after the partial
        // postback.
        this.update_panel_main.Update();

    }//! SearchClick ()





    /// <summary>
    /// Header, footer and separator items carry no data row, so only Item and AlternatingItem are
    /// filled. Each one gets the building's licensed name and a nested repeater bound to the child
    /// rows of its section through the relation.
    /// </summary>
    protected void rpt_courses_ItemDataBound (object sender, RepeaterItemEventArgs e)
    {
        // Bind the data to the hidden labels

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_school_name_data = (Label)e.Item.FindControl("lbl_school");
            Label lbl_teacher_name = (Label)e.Item.FindControl("lbl_teacher_name_data");

            lbl_school_name_data.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;


            Repeater rpt_students_by_course = (Repeater)e.Item.FindControl("rpt_students");
            
            // CreateChildView returns only the student rows whose CourseNum and SectionID match
            // this section row.
            rpt_students_by_course.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("SomethingWitty");
            rpt_students_by_course.DataBind();
        }//!
    }//! rpt_courses_ItemDataBound ()

    /// <summary>
    /// Numbers each student row and hides its photo when the photo checkbox is unchecked at bind
    /// time.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Bind the data to the hidden labels

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_num = (Label)e.Item.FindControl("lbl_num");
            // ItemIndex restarts at 0 in every nested repeater, so numbering begins at 1 for each
            // course section.
            lbl_num.Text = (e.Item.ItemIndex + 1 ).ToString();

            if (this.cb_photos.Checked == false)
            {
                Image img_photo = (Image)e.Item.FindControl("img_photo");
                img_photo.Visible = false;
            }//! if cb_photos is not checked - hide the photos
        }//!
    }//! rpt_students_ItemDataBound ()

}//! class - page
