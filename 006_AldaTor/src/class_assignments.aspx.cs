/*
 * Lets a teacher pick course sections for the default term and renders each section's grade
 * categories and assignments as nested repeaters. On the first request, Page_Load turns away
 * substitutes who lack gradebook access. It then fills the section list through
 * LoadTeacherCourseSections and shows either the selector panel or the no-courses panel.
 * btn_search_Click builds one OR filter from the selected list items and runs three queries that
 * share it, for sections, categories and assignments. It links their tables in a DataSet with two
 * named relations and binds the outer repeater. The ItemDataBound handlers then walk those
 * relations by name, from section to categories to assignments, so the names must match the ones
 * added in btn_search_Click.
 */
using System.Web;
using System;
using System.Data;
using System.Web.UI.WebControls;
using TelmeLio;

public partial class class_assignments : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {

        // Setup runs only on the first request. On postbacks the list box keeps its items and
        // selections, and reloading it here would clear the user's choice before btn_search_Click
        // reads it.
        if (!IsPostBack)
        {

            // A positive SubstituteNumber marks a substitute, who gets through only when
            // IsSubstituteGradebookAccess is true. Convert turns a missing session value into 0 or
            // false, so an absent SubstituteNumber counts as not a substitute.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {

                // The single-argument Redirect ends the response, so none of the setup below runs
                // for a blocked substitute.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");

            }

            // Shows the description of the same default term whose code LoadTeacherCourseSections
            // uses to filter the sections.
            string default_term_code_desc = Convert.ToString(AldaTor.Gradebook.GetSessionObj("DefaultTermCodeDesc"));

            lbl_default_term.Text = default_term_code_desc;
            
            
            // Rendered client IDs are passed instead of server IDs because the element id in the
            // page can differ from the server ID inside naming containers, and the script
            // functions look elements up by rendered id.
            string select_all_client_id = cb_select_all.ClientID.ToString();
        
            string lbox_working_sections_client_id = lbox_courses.ClientID.ToString();

            cb_select_all.Attributes.Add("onclick", "SelectAllListBox('" + select_all_client_id + "' , '" + lbox_working_sections_client_id + "');");

            // The handler returns whatever the client function returns, so that function's result
            // decides how the change event finishes in the browser.
            lbox_courses.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + lbox_working_sections_client_id + "' , '" + select_all_client_id + "');");



            // The page starts with nothing selected and printing disabled. btn_print is only
            // enabled once btn_search_Click has bound results.
            cb_select_all.Checked = false;

            lbox_courses.SelectedIndex = -1;

            btn_print.Enabled = false;


            LoadTeacherCourseSections();


            // With no sections to offer, the selector panel is hidden and the no-courses panel is
            // shown instead.
            if (lbox_courses.Items.Count < 1)
            {

                pnl_courses_loaded_NOT.Visible = true;

                pnl_courses_loaded.Visible = false;

            }
            else
            {

                pnl_courses_loaded_NOT.Visible = false;

                pnl_courses_loaded.Visible = true;
            }


        }

    }

    /// <summary>
    /// Fills lbox_courses with the current teacher's working sections for the default term,
    /// including exams when the session setting asks for it. Each item's value comes from
    /// CourseNumberSection, which btn_search_Click later splits on "X" and "Y", so that value has
    /// to keep the course, X, section, Y, term layout.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {

        int teacher_num = AldaTor.Gradebook.GetCurrentTeacherNum();

        bool is_include_exams_in_course_menus = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));

        bool sections_working = true;
        
        Int32 default_term_code = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));


        DataTable dt = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacher_num, sections_working, default_term_code, is_include_exams_in_course_menus, 0);


        // Accepting first leaves every row Unchanged, so Delete inside the loop only marks a row
        // Deleted and leaves it in Rows. An Added row would be removed at once, shifting the
        // indexes and making the forward loop skip the row after it.
        dt.AcceptChanges();

        for (int i = 0; i < dt.Rows.Count; i++)
        {

            int row_teacher_num = Convert.ToInt32(dt.Rows[i]["TeacherNumber"]);

            int row_teacher2_gb_access = Convert.ToInt32(dt.Rows[i]["Teacher2GradebookAccess"]);


            // A row is dropped only when it belongs to another teacher and its
            // Teacher2GradebookAccess is exactly 1. The current teacher's rows stay whatever the
            // flag says, and so do other teachers' rows with any other flag value.
            if (teacher_num != row_teacher_num && row_teacher2_gb_access == 1)
            {

                dt.Rows[i].Delete();

            }

        }

        // This second AcceptChanges actually removes the rows marked Deleted, so the list box
        // binds only the rows that remain.
        dt.AcceptChanges();
        
        lbox_courses.DataSource = dt;
        lbox_courses.DataValueField = "CourseNumberSection";
        lbox_courses.DataTextField = "CourseSectionName";
        lbox_courses.DataBind();


        // Refreshes the search update panel so the newly bound list shows up on a partial
        // postback.
        update_panel_search.Update();

    }

    protected void btn_search_Click(object sender, EventArgs e)
    {

        // Most table names are resolved per year, or per year and building, by
        // SqlTableDefinitions. All three queries below read from these names.
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");

        string categories_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        string assignments_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

        string grades_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");

        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        // The grade-terms lookup table has a fixed name, unlike the year- and building-specific
        // tables above.
        string static_grade_terms_table = "static_gradebook_gradeterms";

        string gradebook_grade_calculation_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

        string sysinfo_teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");


        string where_clause = "";

        if (lbox_courses.Items.Count > 0)
        {

            for (int i = 0; i < lbox_courses.Items.Count; i++)
            {

                if (lbox_courses.Items[i].Selected)
                {

                    string lbox_item_value = lbox_courses.Items[i].Value;

                    // For an example value "1203X4Y2", X sits at index 4 and Y at index 6. That
                    // gives course 1203 from Substring(0,4), section 4 from Substring(5,1) and
                    // term 2 from Substring(7,1).
                    int course_num_end = lbox_item_value.IndexOf("X");

                    int sec_id_start = course_num_end + 1;

                    int sec_id_end = lbox_item_value.IndexOf("Y");

                    int term_code_start = sec_id_end + 1;

                    int string_length = lbox_item_value.Length;
                    

                    int course_num = Convert.ToInt32(lbox_item_value.Substring(0, course_num_end));

                    int sec_id = Convert.ToInt32(lbox_item_value.Substring(sec_id_start, (sec_id_end - sec_id_start)));

                    int term_code = Convert.ToInt32(lbox_item_value.Substring(term_code_start, (string_length - term_code_start)));

                    // The teacher number is looked up per section rather than taken from the
                    // session. The filter therefore matches the section's recorded teacher, which
                    // may not be the signed-in user.
                    int teacher_num = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_num, sec_id);


                    // Each selected item adds one parenthesised group that fixes course, section,
                    // term and teacher, followed by "OR ". Every group refers to the cat alias, so
                    // each query that uses where_clause must join categories as cat.
                    where_clause = where_clause + "(" + "cat." + "CourseNumber" + " = " + course_num.ToString() + " AND " +
                                                        "cat." + "SectionID" + " = " + sec_id.ToString() + " AND " +
                                                        "cat." + "GradeTermCode" + " = " + term_code.ToString() + " AND " +
                                                        "cat." + "TeacherNumber" + " = " + teacher_num.ToString() + ") OR ";
                }
            }

            // Strips the trailing "OR " from the last group. For example, "(A) OR (B) OR " becomes
            // "(A) OR (B) ", which is then wrapped in parentheses in each WHERE.
            where_clause = where_clause.Remove(where_clause.Length - 3, 3);
        }


        // Gives one row per distinct section and term, with course name, term description, period,
        // calculation type and teacher name. The rows are ordered by term and then period, which
        // sets the order of the printed sections. Because of the inner joins through students and
        // grades, a section appears only when it has grade rows for students in the students
        // table.
        DataTable courses_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                                        "DISTINCT cat." + "CourseNumber" + "," +
                                                                                        "cat." + "SectionID" + "," +
                                                                                        "cat." + "GradeTermCode" + "," +
                                                                                        "c." + "CourseName" + "," +
                                                                                        "x." + "GradeTermCodeDescription" + "," +
                                                                                        "cs." + "Period" + "," +
                                                                                        "gc." + "GradeCalculationType" + "," +
                                                                                        "cat." + "TeacherNumber" + "," +
                                                                                        "t." + "Teacher" + " AS " + "TeacherName" + " " + 

                                                                                "FROM " + students_table + " st " + 

                                                                                "JOIN " + grades_table + " g " +
                                                                                    "ON " + "st" + "." + "StuRefNum" + " = " + "g" + "." + "StuRefNum" + " " +

                                                                                "JOIN " + categories_table + " cat " + 
                                                                                    "ON " + "g" + "." + "CourseNumber" + " = " + "cat" + "." + "CourseNumber" + " AND " + 
                                                                                            "g" + "." + "SectionID" + " = " + "cat" + "." + "SectionID" + " " +

                                                                                "JOIN " + course_sections_table + " cs " +
                                                                                    "ON " + "cs" + "." + "CourseNum" + " = " + "g" + "." + "CourseNumber" + " AND " +
                                                                                            "cs" + "." + "SectionID" + " = " + "g" + "." + "SectionID" + " " +

                                                                                "JOIN " + courses_table + " c " + 
                                                                                    "ON " + "c" + "." + "CourseNum" + " = " + "cs" + "." + "CourseNum" + " " +

                                                                                "JOIN " + static_grade_terms_table + " x " + 
                                                                                    "ON " + "x" + "." + "GradeTermCode" + " = " + "cat" + "." + "GradeTermCode" + " " +

                                                                                "JOIN " + gradebook_grade_calculation_table + " gc " +
                                                                                    "ON " + "gc" + "." + "CourseNumber" + " = " + "cat" + "." + "CourseNumber" + " AND " +
                                                                                            "gc" + "." + "SectionID" + " = " + "cat" + "." + "SectionID" + " AND " +
                                                                                            "gc" + "." + "GradeTermCode" + " = " + "cat" + "." + "GradeTermCode" + " AND " +
                                                                                            "gc" + "." + "TeacherNumber" + " = " + "cat" + "." + "TeacherNumber" + " " +

                                                                                "JOIN " + sysinfo_teachers_table + " t " +
                                                                                    "ON " + "t" + "." + "TeacherNumber" + " = " + "cs" + "." + "Teacher" + " " +



                                                                                "WHERE " + "(" + where_clause + ")" + " " +

                                                                                "ORDER BY " +
                                                                                        "cat" + "." + "GradeTermCode" + "," +
                                                                                        "cs" + "." + "Period" + ";");

        

        // Gives the categories of the selected sections, with the date formatted as mm/dd/yyyy and
        // the weight returned as text with a percent sign. DISTINCT folds the duplicate rows that
        // the join with grades produces, one for each grade row. Rows are ordered by SortOrder and
        // then CategoryID.
        DataTable categories_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +

                                                                                        "DISTINCT cat" + "." + "CategoryID" + "," +
                                                                                        "cat" + "." + "CourseNumber" + "," +
                                                                                        "cat" + "." + "SectionID" + "," +
                                                                                        "cat" + "." + "GradeTermCode" + "," +
                                                                                        "cat" + "." + "CategoryName" + "," +
                                                                                        "DATE_FORMAT" + "(" + "cat" + "." + "CategoryDate" + "," + "'%m/%d/%Y'" + ")" + " AS " + "CategoryDate" + "," +
                                                                                        "cat" + "." + "CategoryName" + "," +
                                                                                        "cat" + "." + "CategoryPoints" + "," +
                                                                                        "CONCAT" + "(" + "CAST(cat." + "CategoryWeight" + " AS " + "CHAR" + ")" + "," + "'" + "%" + "'" + ")" + 
                                                                                        " AS " + "CategoryWeight" + " " +

                                                                                "FROM " + grades_table + " g " +

                                                                                "JOIN " + categories_table + " cat " + 
                                                                                    "ON " + "g" + "." + "CourseNumber" + " = " + "cat" + "." + "CourseNumber" + " AND " + 
                                                                                            "g" + "." + "SectionID" + " = " + "cat" + "." + "SectionID" + " " +

                                                                                "WHERE " + "(" + where_clause + ")" + " " +

                                                                                "ORDER BY " + 
                                                                                        "cat" + "." + "SortOrder" + "," + 
                                                                                        "cat" + "." + "CategoryID" + ";");



        // Gives the assignments under those categories. A category whose AssignmentWeights is 3
        // shows the weight as a plain number with one decimal, and any other value adds a percent
        // sign. For example, a weight of 12.5 appears as "12.5" or "12.5%".
        DataTable assignments_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +

                                                                                        "DISTINCT ass" + "." + "CategoryID" + "," +
                                                                                        "ass" + "." + "AssignmentID" + "," +
                                                                                        "DATE_FORMAT" + "(" + "ass" + "." + "AssignmentDate" + "," + "'%m/%d/%Y'" + ")" + " AS " + "AssignmentDate" + "," +
                                                                                        "ass" + "." + "AssignmentName" + "," +
                                                                                        "ass" + "." + "AssignmentPoints" + "," +
                                                                                        "(CASE WHEN cat.AssignmentWeights = 3 THEN " +
                                                                                        "CAST(FORMAT(ass.AssignmentWeight,1) AS CHAR) " + 
                                                                                        "ELSE CONCAT(CAST(FORMAT(ass.AssignmentWeight,1) AS CHAR)" + "," + "'" + "%" + "'" + ") END) AS AssignmentWeight " +

                                                                                "FROM " + grades_table + " g " +

                                                                                "JOIN " + categories_table + " cat " +
                                                                                    "ON " + "g" + "." + "CourseNumber" + " = " + "cat" + "." + "CourseNumber" + " AND " +
                                                                                            "g" + "." + "SectionID" + " = " + "cat" + "." + "SectionID" + " " +

                                                                                "JOIN " + assignments_table + " ass " + 
                                                                                    "ON " + "cat" + "." + "CategoryID" + " = " + "ass" + "." + "CategoryID" + " " + 

                                                                                "WHERE " + "(" + where_clause + ")" + " " +

                                                                                "ORDER BY " + 
                                                                                        "ass" + "." + "CategoryID" + "," +
                                                                                        "ass" + "." + "SortOrder" + "," + 
                                                                                        "ass" + "." + "AssignmentDate" + ";");





        // The order in which the tables are added matters, because the relations below and the
        // outer binding refer to them as Tables[0], [1] and [2].
        DataSet ds = new DataSet();

        ds.Tables.Add(courses_dt);
        ds.Tables.Add(categories_dt);
        ds.Tables.Add(assignments_dt);


        // Sections and categories are linked on course, section and term. TeacherNumber is not
        // part of the link even though it is part of the filter.
        DataColumn[] master_columns = new DataColumn[]
        {
            ds.Tables[0].Columns["CourseNumber"], 
            ds.Tables[0].Columns["SectionID"],
            ds.Tables[0].Columns["GradeTermCode"],

        };

        DataColumn[] cat_columns = new DataColumn[]
        {
            ds.Tables[1].Columns["CourseNumber"], 
            ds.Tables[1].Columns["SectionID"],
            ds.Tables[1].Columns["GradeTermCode"],

        };


        // "SomethingWitty" is the name that rpt_courses_ItemDataBound passes to CreateChildView.
        // With default constraint creation, adding this relation requires each course, section and
        // term combination in the parent table to be unique, and each category row to have a
        // parent.
        DataRelation dtRelation = new DataRelation("SomethingWitty", master_columns, cat_columns);


        // "CategoryID" is the name that both category repeater handlers use to get each category's
        // assignments. Each assignment row must match a category row for the relation to be added.
        DataRelation dtRelation2 = new DataRelation("CategoryID",
            ds.Tables[1].Columns["CategoryID"],
            ds.Tables[2].Columns["CategoryID"]);



        ds.Relations.Add(dtRelation);
        ds.Relations.Add(dtRelation2);


        // Binding DefaultView makes each repeater item's DataItem a DataRowView. The ItemDataBound
        // handlers cast it to that type and call CreateChildView on it.
        rpt_courses.DataSource = ds.Tables[0].DefaultView;

        rpt_courses.DataBind();


        // Printing is enabled only now that results have been bound.
        btn_print.Enabled = true;


        // Pushes the rendered report out through the main update panel on the partial postback.
        update_panel_main.Update();

    }





    /// <summary>
    /// Runs once for each section row. It fills the school label, chooses the weighted or
    /// total-points layout, and binds that layout's category repeater to the section's child
    /// categories.
    /// </summary>
    protected void rpt_courses_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

            // Header, footer and separator items carry no data row, so they are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {

                ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_school")).Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;



                System.Web.UI.WebControls.PlaceHolder ph_weight = (System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_weight");

                System.Web.UI.WebControls.PlaceHolder ph_total_points = (System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_total_points");



                // The calculation type is read back from a label in the item template, so
                // Convert.ToInt32 throws if that label's text is not an integer.
                int gc_type = Convert.ToInt32(((System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_grade_calculation_type")).Text);


                    // Type 1 uses the weighted layout, and any other value uses the total-points
                    // layout. Only the chosen placeholder is visible, and only its category
                    // repeater gets bound.
                    if (gc_type == 1)
                    {

                        ph_weight.Visible = true;

                        ph_total_points.Visible = false;


                        ((System.Web.UI.WebControls.Repeater)e.Item.FindControl("rpt_categories_w")).DataSource =
                        ((System.Data.DataRowView)e.Item.DataItem).CreateChildView("SomethingWitty");

                        ((System.Web.UI.WebControls.Repeater)e.Item.FindControl("rpt_categories_w")).DataBind();

                    }
                    else
                    {

                        ph_weight.Visible = false;

                        ph_total_points.Visible = true;


                        ((System.Web.UI.WebControls.Repeater)e.Item.FindControl("rpt_categories_tp")).DataSource =
                        ((System.Data.DataRowView)e.Item.DataItem).CreateChildView("SomethingWitty");

                        ((System.Web.UI.WebControls.Repeater)e.Item.FindControl("rpt_categories_tp")).DataBind();

                    }

                    


            }

    }



    /// <summary>
    /// For each category in the weighted layout, binds the nested assignments repeater to that
    /// category's rows through the "CategoryID" relation.
    /// </summary>
    protected void rpt_categories_w_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {


                ((System.Web.UI.WebControls.Repeater)e.Item.FindControl("rpt_assignments_w")).DataSource =
                ((System.Data.DataRowView)e.Item.DataItem).CreateChildView("CategoryID");

                ((System.Web.UI.WebControls.Repeater)e.Item.FindControl("rpt_assignments_w")).DataBind();



            }

    }



    /// <summary>
    /// Does the same as the weighted handler for the total-points layout, binding
    /// rpt_assignments_tp through the same "CategoryID" relation.
    /// </summary>
    protected void rpt_categories_tp_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {


            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {


                ((System.Web.UI.WebControls.Repeater)e.Item.FindControl("rpt_assignments_tp")).DataSource =
                ((System.Data.DataRowView)e.Item.DataItem).CreateChildView("CategoryID");


                ((System.Web.UI.WebControls.Repeater)e.Item.FindControl("rpt_assignments_tp")).DataBind();



            }

    }
	
}
