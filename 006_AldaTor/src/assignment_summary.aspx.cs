/*
 * Builds a printable assignment summary for one of the current teacher's course sections.
 * Page_Load fills the course list and then the category and assignment list box. The search button
 * reads the chosen categories and assignments from the list box and queries the header rows and
 * the per-student rows. It scores each student row, relates the students to the headers in a
 * DataSet and binds that to rpt_categories. rpt_categories_ItemDataBound then fills each printed
 * section with its student grid, class mean, median, maximum and minimum, and an optional
 * grade-distribution chart. It reads back the grade calculation settings that the search stored in
 * hidden fields.
 */
using TelmeLio;
using AldaTor;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Telerik.Web.UI;
using System.Web.Script.Serialization;

public partial class assignment_summary : System.Web.UI.Page
{
    /// <summary>
    /// Does its work only on the first request. Postbacks rely on view state to keep the course
    /// list, sort choices and list box that are built here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Order matters here: the course list must be loaded before the saved course can be
        // selected and before LoadCategoriesAndAssignments parses the selected value.
        if (!IsPostBack)
        {
            // redirect substitute teacher to not authorized if they do not have gradebook security
            if ((Convert.ToInt32(Session["SubstituteNumber"]) > 0) && (!Convert.ToBoolean(Session["IsSubstituteGradebookAccess"])))
            {
                // Applies to a session with a positive substitute number and no gradebook access
                // flag. Redirect with one argument ends the response, so nothing below runs for
                // that user.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            //Load the courses
            LoadTeacherCourseSections();

            //Look if any courses were loaded
            if (ddl_courses.Items.Count < 1)
            {
                // With no course sections the page shows only the empty-state panel and returns
                // before anything reads ddl_courses.SelectedValue, which would have nothing to
                // parse.
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
                return;
            }

            //Check session for record last viewed
            string str_course_info = Session["CourseNumberSection"].ToString();

            //Check if null
            if (str_course_info != "")
            {
                // Restores the course last chosen in this session, which
                // ddl_courses_SelectedIndexChanged saved. The session key must exist, because
                // ToString on a missing entry throws. Setting SelectedValue to a value not in the
                // list throws an ArgumentOutOfRangeException, so the saved value must still be one
                // of this teacher's course values.
                ddl_courses.SelectedValue = str_course_info;
            }

            pnl_courses_loaded_NOT.Visible = false;
            pnl_courses_loaded.Visible = true;
            lbl_instructions.Text = "Select the course, period, term, and assignments or categories to print.";

            // get the selected grading term description
            string sel_term = Convert.ToString(Gradebook.GetSessionObj("DefaultTermCodeDesc"));
            // Shows the session's default term description as text only; the term actually used in
            // the queries comes from the selected course value.
            lbl_default_term.Text = sel_term;

            // Starts with nothing selected and printing disabled; btn_search_Click enables
            // btn_print once it has bound a report.
            lbox_assignments.SelectedIndex = -1;
            btn_print.Enabled = false;

            // Load the sort order choice
            LoadSortOrder();

            //Load the assignments
            LoadCategoriesAndAssignments();

        }//end if not postback
    }//end page load

    /// <summary>
    /// Rebuilds the sort list when the name or number display choice changes, so the first sort
    /// option always matches the identifier column shown in the grid.
    /// </summary>
    protected void rbl_student_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSortOrder();
    } // end rbl_student_SelectedIndexChanged

    /// <summary>
    /// Builds the sort list from the value of rbl_student. A value of 0 offers sorting by name
    /// (value 1); any other value offers sorting by student number (value 2). Both cases add
    /// percentage descending (3) and ascending (4). These values are the cases of the sort switch
    /// in btn_search_Click. rbl_student must hold an integer value, or Convert.ToInt32 throws.
    /// </summary>
    protected void LoadSortOrder()
    {
        int showstudentnamefirst = Convert.ToInt32(rbl_student.SelectedValue);
        // Clearing first keeps repeated calls from stacking duplicate options.
        ddl_sort.Items.Clear();

        // students first
        if (showstudentnamefirst == 0)
        {
            // Only one of the two identifier sorts is offered at a time, so ddl_sort never holds
            // both 1 and 2.
            ddl_sort.Items.Add(new ListItem("Student Name", "1"));
        }
        else
        {
            ddl_sort.Items.Add(new ListItem("Student Number", "2"));
        }

        ddl_sort.Items.Add(new ListItem("Percentage - Descending", "3"));
        ddl_sort.Items.Add(new ListItem("Percentage - Ascending", "4"));
        ddl_sort.DataBind();

    } //end LoadSortOrder

    /// <summary>
    /// Stores the new course in the session so the next first load restores it. It then reloads the
    /// list box, because category and assignment IDs belong to a single course section and term.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        //Save to session
        string str_course_info = ddl_courses.SelectedValue;
        Session["CourseNumberSection"] = str_course_info;

        //load assignments
        LoadCategoriesAndAssignments();

    }//end ddl_courses_SelectedIndexChanged



    /// <summary>
    /// Fills lbox_assignments for the selected course. It parses the course value, looks up the
    /// section's teacher and saves the course details to hidden fields. One UNION query returns a
    /// header row for each category and a row for each assignment. Each row becomes a list item
    /// whose value packs the category ID, assignment ID and single-assignment flag.
    /// btn_search_Click takes those values apart again.
    /// </summary>
    protected void LoadCategoriesAndAssignments()
    {
        // loads the current avaialble categories and assignments within those categories for assignment summary printing
        string sqlcats = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string sqlassigns = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
  
            // retrieve course and section numbers
            string award_course_info = ddl_courses.SelectedValue;
            // The course value has the form <course>X<section>Y<term>. For example, "120X3Y2"
            // gives X at index 3 and Y at index 5, so the course is "120", the section is the one
            // character between them ("3") and the term is everything after Y ("2").
            int underscore_location1 = award_course_info.IndexOf("X");
            int underscore_location2 = underscore_location1 + 1;
            int underscore_location3 = award_course_info.IndexOf("Y");
            int underscore_location4 = underscore_location3 + 1;
            int courseinfo_length = award_course_info.Length;
            // The round trip through Convert.ToInt32 turns each part into plain digits (for
            // example "007" becomes "7") before it is placed into the SQL text. Each part must be
            // numeric, or it throws a FormatException.
            string str_course_number = Convert.ToInt32(award_course_info.Substring(0, underscore_location1)).ToString();
            string str_course_section = Convert.ToInt32(award_course_info.Substring(underscore_location2, underscore_location3 - underscore_location2)).ToString();
            string str_grade_term_code = Convert.ToInt32(award_course_info.Substring(underscore_location4, courseinfo_length - underscore_location4)).ToString();

            // retrieve teacher number
            int teacher_num = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(str_course_number), Convert.ToInt32(str_course_section));

            //retrieve course name
            string str_course_info = ddl_courses.SelectedItem.Text;
            // Relies on the course text containing " - Per " followed by at least two characters.
            // The two characters after it are the period, and a one-digit period keeps a trailing
            // space that TrimEnd removes later. Without the marker, IndexOf returns -1 and
            // Substring(0, -1) for the course name throws.
            int idx_period = str_course_info.IndexOf(" - Per ");
            string period_data = str_course_info.Substring(idx_period + 7, 2);
            string course_name_data = str_course_info.Substring(0, idx_period);
            int idx_section = str_course_info.LastIndexOf("-");
            string section_number_data = str_course_info.Substring(idx_section + 1);

            //determine teacher ID by course number and section ID
            hdn_course_number.Value = str_course_number.ToString();
            hdn_course_section_id.Value = str_course_section.ToString();
            hdn_grade_term_code.Value = str_grade_term_code.ToString();
            // The course name and trimmed period are read back by rpt_categories_ItemDataBound to
            // label every printed section. This works because hidden fields keep their values
            // across postbacks.
            hdn_course_name.Value = course_name_data;
            hdn_course_period.Value = period_data.TrimEnd();
            hdn_teacher_number.Value = teacher_num.ToString();

            // load the categories and assignments for a given term for this course's query selection
            string SQL_query;
            // The first SELECT makes one header row per category, with AssignmentID 0 and an empty
            // name. The second makes one row per assignment in those categories, with an empty
            // CategoryName. Both share CategorySortOrder, so the ORDER BY keeps each category's
            // assignments next to it. The header's AssignmentSortOrder of 0 puts it ahead of
            // assignments with a positive sort order.
            SQL_query = "SELECT CategoryID " +
                ", CategoryName " +
                ", 0 AS AssignmentID " +
                ", '' AS AssignmentName " +
                ", SortOrder AS CategorySortOrder " +
                ", 0 AS AssignmentSortOrder " +
                ", IsSingleAssignmentCategory " +
                "FROM " + sqlcats + " " +
                "WHERE TeacherNumber = " + teacher_num.ToString() + " " +
                "AND CourseNumber = " + str_course_number + " " +
                "AND SectionID = " + str_course_section + " " +
                "AND GradeTermCode = " + str_grade_term_code + " " +

                "UNION " +
                "SELECT a.CategoryID " +
                ", '' AS CategoryName " +
                ", a.AssignmentID " +
                ", a.AssignmentName " +
                ", c.SortOrder AS CategorySortOrder " +
                ", a.SortOrder AS AssignmentSortOrder " +
                ", 0 AS IsSingleAssignmentCategory " +
                "FROM " + sqlcats + " c " +
                "JOIN " + sqlassigns + " a ON c.CategoryID = a.CategoryID " +
                "WHERE c.TeacherNumber = " + teacher_num.ToString() + " " +
                "AND c.CourseNumber = " + str_course_number + " " +
                "AND c.SectionID = " + str_course_section + " " +
                "AND c.GradeTermCode = " + str_grade_term_code + " " +
                "ORDER BY CategorySortOrder, CategoryID, AssignmentSortOrder, AssignmentID;";

            DataTable dt_assign = DataAccess.RunSqlQuerywithDataTable(SQL_query);

            // Create a VIRTUAL DataTable just for the drop down data and alpha order the rows
            DataTable dtAssignments = new DataTable();
            // This two-column table exists only to feed the list box: one column is the packed
            // value and the other is the display text.
            DataColumn dc = new DataColumn();

            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "CategoryAssignmentID";
            dtAssignments.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "Name";
            dtAssignments.Columns.Add(dc);

            DataRow dr;

            // Rows are copied in query order, so each uppercase category line is followed by its
            // dash-prefixed assignments.
            for (int dt_a_idx = 0; dt_a_idx < dt_assign.Rows.Count; ++dt_a_idx)
            {
                string CategoryID = Convert.ToString(dt_assign.Rows[dt_a_idx]["CategoryID"]);
                string CategoryName = Convert.ToString(dt_assign.Rows[dt_a_idx]["CategoryName"]);
                string AssignmentID = Convert.ToString(dt_assign.Rows[dt_a_idx]["AssignmentID"]);
                string AssignmentName = Convert.ToString(dt_assign.Rows[dt_a_idx]["AssignmentName"]);
                string IsSingleAssignmentCategory = Convert.ToString(dt_assign.Rows[dt_a_idx]["IsSingleAssignmentCategory"]);


                dr = dtAssignments.NewRow();
                // The packed value is <CategoryID>X<AssignmentID>Y<IsSingleAssignmentCategory>,
                // for example "14X0Y1" for a single-assignment category or "14X52Y0" for
                // assignment 52. btn_search_Click parses the third part with Convert.ToInt32, so
                // it must be numeric text.
                dr["CategoryAssignmentID"] = CategoryID + "X" + AssignmentID + "Y" + IsSingleAssignmentCategory;

                // AssignmentID "0" only comes from the header half of the UNION, so it marks a
                // category line. That line shows the category name in uppercase; real assignments
                // are shown with a leading dash.
                if (AssignmentID == "0")
                {
                    dr["Name"] = CategoryName.ToUpper();
                }
                else
                {
                    dr["Name"] = "-" + AssignmentName;
                }

                dtAssignments.Rows.Add(dr);
            }//end for loop

            lbox_assignments.DataSource = dtAssignments;
            lbox_assignments.DataTextField = "Name";
            lbox_assignments.DataValueField = "CategoryAssignmentID";
            lbox_assignments.DataBind();

            // The list box sits in update_panel_main, so the panel has to be refreshed for the new
            // items to reach the browser during a partial postback.
            update_panel_main.Update();

    } // end LoadCategoriesAndAssignments

    /// <summary>
    /// Fills ddl_courses with the current teacher's sections for the default term, including
    /// secondary sections. It removes any row belonging to another teacher where
    /// Teacher2GradebookAccess equals 1. Each item's value is the
    /// &lt;course&gt;X&lt;section&gt;Y&lt;term&gt; string that the parsing methods expect.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        int teacher_num = Gradebook.GetCurrentTeacherNum();
        bool includeExams = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool showall = true;
        int defaultgradeterm = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        DataTable dt_courses = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacher_num, showall, defaultgradeterm, includeExams, 0);
        // Accepting changes first puts every row in the Unchanged state. Delete on such a row only
        // marks it Deleted and leaves it in Rows, so the index-based loop below does not skip rows
        // as the collection shrinks. A newly added row would instead be removed at once.
        dt_courses.AcceptChanges();

        // Determine if current teacher is allowed to these course(s). If not, delete the record.
        // Needed since we left out <Teacher2Number> in the query IN method LoadTeacherCourseSectionsAndSecondarySections above
        for (int i = 0; i < dt_courses.Rows.Count; i++)
        {
            int dr_TeacherNumber = Convert.ToInt32(dt_courses.Rows[i]["TeacherNumber"]);
            int dr_Teacher2GradebookAccess = Convert.ToInt32(dt_courses.Rows[i]["Teacher2GradebookAccess"]);

            // A row is kept if the current teacher is its TeacherNumber, or if its
            // Teacher2GradebookAccess is anything but 1.
            if ((teacher_num != dr_TeacherNumber) && (dr_Teacher2GradebookAccess == 1))
            {
                dt_courses.Rows[i].Delete();
            }
        }

        // This second AcceptChanges removes the marked rows from the table, so the drop-down never
        // binds them.
        dt_courses.AcceptChanges(); // accept the changes of the deleted rows

        ddl_courses.DataSource = dt_courses;
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();

    } // end LoadTeacherCourseSections

    /// <summary>
    /// Parses the selected course value and looks up the teacher who owns that section. For
    /// example, "120X3Y2" gives course 120, section 3 (length Y minus X minus 1 = 1) and term 2.
    /// btn_search_Click and each repeater item call it, so both use the same course identity.
    /// </summary>
    private void GetSelectedCourseSection(out int course_num, out int section_num, out int gradeterm_code, out int teacher_num)
    {
        // the selected course value holds course number X section Y grade term code
        string course_info = ddl_courses.SelectedValue;
        int x_location = course_info.IndexOf("X");
        int y_location = course_info.IndexOf("Y");
        course_num = Convert.ToInt32(course_info.Substring(0, x_location));
        section_num = Convert.ToInt32(course_info.Substring(x_location + 1, y_location - x_location - 1));
        gradeterm_code = Convert.ToInt32(course_info.Substring(y_location + 1));
        teacher_num = Gradebook.GetCourseSectionTeacherNumber(course_num, section_num);
    } // end GetSelectedCourseSection


    /// <summary>
    /// Appends comma-separated grade letters and matching student counts to the two hidden fields,
    /// one entry per cutoff row, then registers the LoadPrintGraph client script. For cutoffs A, B
    /// and C with 3, 5 and 0 matching rows, the fields receive "A,B,C" and "3,5,0". The values are
    /// appended with +=, so the fields must start empty for a clean list.
    /// </summary>
    protected void GraphGradeDistribution(DataTable dt_grade_cutoffs, DataTable dt_student_scores, string GraphName, HiddenField hdn_GradeNames, HiddenField hdn_GradeCounts)
    {
        // Build the JavaScript Data String for the Chart
        for (int i = 0; i < dt_grade_cutoffs.Rows.Count; i++)
        {
            int grade_num = Convert.ToInt32(dt_grade_cutoffs.Rows[i]["GradeNumber"]);

            // Every entry except the last is followed by a comma, so the lists have no trailing
            // separator.
            if ((i + 1) < dt_grade_cutoffs.Rows.Count)
            {
                string search_text = "GradeLetter = '" + Gradebook.GetGradeLetter(grade_num) + "'";
                DataRow[] foundRows;

                foundRows = dt_student_scores.Select(search_text);
                hdn_GradeNames.Value += Gradebook.GetGradeLetter(grade_num) + ",";
                hdn_GradeCounts.Value += foundRows.Length.ToString() + ",";
            }
            else
            {
                string search_text = "GradeLetter = '" + Gradebook.GetGradeLetter(grade_num) + "'";
                DataRow[] foundRows;

                foundRows = dt_student_scores.Select(search_text);
                hdn_GradeNames.Value += Gradebook.GetGradeLetter(grade_num);
                hdn_GradeCounts.Value += foundRows.Length.ToString();
            }
        }

        //Register Client Script
        ScriptManager.RegisterClientScriptBlock(update_panel_main,
                this.GetType(), "script",
                "LoadPrintGraph();", true);

    } // end GraphGradeDistribution

    /// <summary>
    /// Builds a chart table with one row per grade cutoff: its index, the number of score rows
    /// carrying that grade letter, and the letter followed by a non-breaking space entity. It then
    /// binds the table to the given RadHtmlChart. The counts come from the GradeLetter values that
    /// btn_search_Click wrote into the student rows.
    /// </summary>
    protected void BuildRadGraph(DataTable dt_grade_cutoffs, DataTable dt_student_scores, RadHtmlChart RadHtmlChart1, HiddenField hdn_GradeNames, HiddenField hdn_GradeCounts)
    {
        DataTable dtTable = new DataTable();
        dtTable.Columns.Add("ID", typeof(int));
        dtTable.Columns.Add("GradeCount", typeof(double));
        dtTable.Columns.Add("GradeLetter", typeof(string));

        for (int i = 0; i < dt_grade_cutoffs.Rows.Count; i++)
        {
            int grade_num = Convert.ToInt32(dt_grade_cutoffs.Rows[i]["GradeNumber"]);
            string search_text = "GradeLetter = '" + Gradebook.GetGradeLetter(grade_num) + "'";

            // The filter compares whole letters, so a cutoff with no matching student still gets a
            // row with a count of 0.
            DataRow[] foundRows = dt_student_scores.Select(search_text);

            dtTable.Rows.Add(
                i,
                foundRows.Length,
                Gradebook.GetGradeLetter(grade_num) + "&nbsp;"
            );
        }

        // The chart's series and axis bindings come from its markup; this method only supplies
        // rows named ID, GradeCount and GradeLetter.
        RadHtmlChart1.DataSource = dtTable;
        RadHtmlChart1.DataBind();

    } // end BuildRadGraph

    /// <summary>
    /// Builds the report. It reads the grade calculation settings and sorts the list box selection
    /// into category, single-category and assignment filters. It then loads the header rows
    /// (dt_assignments) and one row per student per selected item (dt_student). Each student row
    /// gets a score, percentage and grade letter. Category rows get a term-to-date result from
    /// Gradebook.CalculateToDate. The rows are sorted and related to the headers, then bound to
    /// rpt_categories.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // determine grade calculations
        string stu1 = SqlTableDefinitions.GetAYearTablename("Students");
        string sqlgrds = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string sqlcats = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string sqlassigns = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        // Unlike the other tables, the grade term lookup table has a fixed name rather than a
        // year- and building-specific one.
        string sqlgradeterms = "static_gradebook_gradeterms";
        string sqlsysteachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // determine current coursenumber, coursesecitonid, teachernumber, gradetermcode
        int course_num;
        int section_num;
        int gradeterm_code;
        int teacher_num;
        // All queries below and each repeater item use this same course, section, term and
        // teacher.
        GetSelectedCourseSection(out course_num, out section_num, out gradeterm_code, out teacher_num);

        bool IsRoundToDetermineGrades = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));
        short bunum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        int clientnum = Lic_Specs.GetClientNumAsLong();
        short cur_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string sqlgradecalc = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        // At most the first row is used, and the settings apply to the whole section for the term.
        DataTable dt_grade_calc = DataAccess.RunSqlQuerywithDataTable("SELECT GradeCalculationType " +
                ", IsGradeScaleBased " +
                ", GradeScaleMax FROM " + sqlgradecalc + " " +
                "WHERE CourseNumber = " + course_num.ToString() + " " +
                "AND SectionID = " + section_num.ToString() + " " +
                "AND TeacherNumber = " + teacher_num.ToString() + " " +
                "AND GradeTermCode = " + gradeterm_code.ToString() + ";");

        // With no settings row, the defaults are calculation type 1, percentage grading and a
        // scale maximum of 0.
        int grade_calculation_type = 1; // appropriated mean
        bool IsGradeScaleBased = false;
        double GradeScaleMax = 0;

        if (dt_grade_calc.Rows.Count > 0)
        {
            grade_calculation_type = Convert.ToInt32(dt_grade_calc.Rows[0]["GradeCalculationType"]);
            IsGradeScaleBased = Convert.ToBoolean(dt_grade_calc.Rows[0]["IsGradeScaleBased"]);
            GradeScaleMax = Convert.ToDouble(dt_grade_calc.Rows[0]["GradeScaleMax"]);
        }

        // These settings go into hidden fields because rpt_categories_ItemDataBound runs per
        // repeater item and reads them back from there. The boolean is stored as "0" or "1" and
        // turned back with Convert.ToInt32 and then Convert.ToBoolean.
        hdn_grade_calculation_type.Value = grade_calculation_type.ToString();
        hdn_IsGradeScaleBased.Value = Convert.ToInt32(IsGradeScaleBased).ToString();
        hdn_grade_scale_max.Value = GradeScaleMax.ToString();

        // retrieve each asignment and category
        string str_cat_query = "";
        string str_singlecat_query = "";
        string str_assignment_query = "";
        hdn_GraphIDs.Value = "";

        string str_cat_query2 = "";

        // Each list box entry is parsed only when it is selected, so unselected categories and
        // assignments never reach the filters.
        if (lbox_assignments.Items.Count > 0)
        {
            for (int i = 0; i < lbox_assignments.Items.Count; i++)
            {
                if (lbox_assignments.Items[i].Selected)
                {
                    // Splits the packed <CategoryID>X<AssignmentID>Y<flag> value built in
                    // LoadCategoriesAndAssignments. For example, "14X52Y0" gives category 14,
                    // assignment 52 and flag 0.
                    string catassignid = lbox_assignments.Items[i].Value;
                    int underscore_location1 = catassignid.IndexOf("X");
                    int underscore_location2 = underscore_location1 + 1;
                    int underscore_location3 = catassignid.IndexOf("Y");
                    int underscore_location4 = underscore_location3 + 1;
                    int courseinfo_length = catassignid.Length;
                    int categoryid = Convert.ToInt32(catassignid.Substring(0, underscore_location1));
                    int assignment_id = Convert.ToInt32(catassignid.Substring(underscore_location2, underscore_location3 - underscore_location2));
                    int issinglecat = Convert.ToInt32(catassignid.Substring(underscore_location4, courseinfo_length - underscore_location4));

                    // A category line (assignment 0) goes to the plain category list when its flag
                    // is 0 and to the single-assignment list otherwise. An assignment line becomes
                    // a category and assignment pair in the OR filter.
                    if (assignment_id == 0)
                    {
                        if (issinglecat == 0)
                        {
                            str_cat_query += categoryid.ToString() + ",";
                        }
                        else
                        {
                            str_singlecat_query += categoryid.ToString() + ",";
                        }
                    }
                    else
                    {
                        // Pairs are kept because the filter is on both IDs; the same assignment
                        // number in another category is not matched.
                        str_assignment_query += "(cat.CategoryID = " + categoryid.ToString() + " AND ass.AssignmentID = " + assignment_id.ToString() + ") OR ";
                    }

                    // Every selected category ID is collected here, including the categories of
                    // selected assignments. A category can appear more than once, and the DISTINCT
                    // in the dt_category query removes the repeats.
                    str_cat_query2 += categoryid.ToString() + ",";

                } //end if item is selected
            } // end for loop

            if (str_assignment_query != "")
            {
                // Removing the last three characters strips the final "OR ", leaving "(...) OR
                // (...) " with a harmless trailing space. For two picks this gives
                // "(cat.CategoryID = 5 AND ass.AssignmentID = 12) OR (cat.CategoryID = 5 AND
                // ass.AssignmentID = 13) ".
                str_assignment_query = str_assignment_query.Remove(str_assignment_query.Length - 3, 3);
            }
            else
            {
                // A filter on the pair 0 and 0 keeps the "AND (...)" clauses valid SQL when no
                // assignment was picked, and it matches no row unless such IDs exist.
                str_assignment_query += "(cat.CategoryID = 0 AND ass.AssignmentID = 0) ";
            }

            if (str_cat_query != "")
            {
                str_cat_query = str_cat_query.Remove(str_cat_query.Length - 1, 1);
            }
            else
            {
                // "0" keeps each "IN (...)" list non-empty when nothing of that kind was picked.
                str_cat_query = "0";
            }

            if (str_singlecat_query != "")
            {
                str_singlecat_query = str_singlecat_query.Remove(str_singlecat_query.Length - 1, 1);
            }
            else
            {
                str_singlecat_query = "0";
            }

            if (str_cat_query2 != "")
            {
                str_cat_query2 = str_cat_query2.Remove(str_cat_query2.Length - 1, 1); // remove the trailing comma
            }
            else
            {
                str_cat_query2 = "0";
            }


        } //end if the listbox contains items


        //bring in the grade cutoffs
        DataTable dt_grade_cutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_num, course_num, section_num, gradeterm_code);

        // One row per distinct selected category. This table drives the loop that computes
        // category-level results for each student.
        DataTable dt_category = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CategoryID " +
                    "FROM " + sqlcats + " " +
                    "WHERE CategoryID IN (" + str_cat_query2 + ");");

        // Header rows for the printout, one per repeater item. The first branch covers picked
        // assignments in regular categories. The other two cover picked regular and
        // single-assignment categories, each shown as a pseudo-assignment with AssignmentID 0 and
        // the category's own name, date, points and weight. Ordering by CategoryID and
        // AssignmentID puts a category's own row before its assignments.
        DataTable dt_assignments = DataAccess.RunSqlQuerywithDataTable("SELECT cat.CategoryID " +
            ", cat.CategoryName " +
            ", ass.AssignmentID " +
            ", ass.AssignmentName " +
            ", DATE_FORMAT(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate " +
            ", ass.AssignmentPoints " +
            ", ass.AssignmentWeight " +
            ", cat.IsSingleAssignmentCategory " +
            ", x.GradeTermCodeDescription " +
            ", t.Teacher AS TeacherName " +
            "FROM " + sqlcats + " cat " +
            "JOIN " + sqlassigns + " ass ON cat.CategoryID = ass.CategoryID " +
            "JOIN " + sqlgradeterms + " x ON x.GradeTermCode = cat.GradeTermCode " +
            "JOIN " + sqlsysteachers + " t ON t.TeacherNumber = cat.TeacherNumber " +
            "WHERE cat.CourseNumber = " + course_num.ToString() + " " +
            "AND cat.SectionID = " + section_num.ToString() + " " +
            "AND cat.GradeTermCode = " + gradeterm_code.ToString() + " " +
            "AND cat.TeacherNumber = " + teacher_num.ToString() + " " +
            "AND cat.IsSingleAssignmentCategory = 0 " +
            "AND (" + str_assignment_query + ") " +

            "UNION " + // categories
            "SELECT cat.CategoryID " +
            ", cat.CategoryName " +
            ", 0 AS AssignmentID " +
            ", cat.CategoryName AS AssignmentName " +
            ", DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate " +
            ", cat.CategoryPoints AS AssignmentPoints " +
            ", cat.CategoryWeight AS AssignmentWeight " +
            ", cat.IsSingleAssignmentCategory " +
            ", x.GradeTermCodeDescription " +
            ", t.Teacher AS TeacherName " +
            "FROM " + sqlcats + " cat " +
            "JOIN " + sqlgradeterms + " x ON x.GradeTermCode = cat.GradeTermCode " +
            "JOIN " + sqlsysteachers + " t ON t.TeacherNumber = cat.TeacherNumber " +
            "WHERE cat.CourseNumber = " + course_num.ToString() + " " +
            "AND cat.SectionID = " + section_num.ToString() + " " +
            "AND cat.GradeTermCode = " + gradeterm_code.ToString() + " " +
            "AND cat.TeacherNumber = " + teacher_num.ToString() + " " +
            "AND cat.IsSingleAssignmentCategory = 0 " +
            "AND cat.CategoryID IN (" + str_cat_query + ") " +

            "UNION " + // single item categories
            "SELECT cat.CategoryID " +
            ", cat.CategoryName " +
            ", 0 AS AssignmentID " +
            ", cat.CategoryName AS AssignmentName " +
            ", DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate " +
            ", cat.CategoryPoints AS AssignmentPoints " +
            ", cat.CategoryWeight AS AssignmentWeight " +
            ", cat.IsSingleAssignmentCategory " +
            ", x.GradeTermCodeDescription " +
            ", t.Teacher AS TeacherName " +
            "FROM " + sqlcats + " cat " +
            "JOIN " + sqlgradeterms + " x ON x.GradeTermCode = cat.GradeTermCode " +
            "JOIN " + sqlsysteachers + " t ON t.TeacherNumber = cat.TeacherNumber " +
            "WHERE cat.CourseNumber = " + course_num.ToString() + " " +
            "AND cat.SectionID = " + section_num.ToString() + " " +
            "AND cat.GradeTermCode = " + gradeterm_code.ToString() + " " +
            "AND cat.TeacherNumber = " + teacher_num.ToString() + " " +
            "AND cat.IsSingleAssignmentCategory = 1 " +
            "AND cat.CategoryID IN (" + str_singlecat_query + ") " +
            "ORDER BY CategoryID, AssignmentID;");

        
        // THIS DATATABLE IS THE PRIMARY DT FOR ASSIGNMENT SUMMARY PRINT OUT
        // creates a table based on categories and assignments
        // with these fields
        // GradeID, StuRefNum, StudentID, Student,
        // CategoryID, CategoryName, AssignmentId, AssignmentName,
        // AssignDate, Points, Weight
        // Score ,ScoreDisplay ,ScoreNote, BlankScore, MissingScore
        DataTable dt_student = DataAccess.RunSqlQuerywithDataTable("SELECT g.StuRefNum " +
                                                                  ", st.StudentID " +
                                                                  ", CONCAT(st.LastName,', ', st.FirstName) AS Student " +
                                                                  ", cat.CategoryID " +
                                                                  ", cat.CategoryName " +
                                                                  ", ass.AssignmentID " +
                                                                  ", ass.AssignmentName " +
                                                                  ", DATE_FORMAT(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate " +
                                                                  ", ass.AssignmentPoints " +
                                                                  ", ass.AssignmentWeight " +
                                                                  ", g.GradesID " +
                                                                  ", 'XX' AS GradeLetter " +
                                                                  ", cat.AssignmentWeights AS AssignmentWeightsCalculation " +
                                                                  ", cat.LowScoresToDrop " +
                                                                  ", cat.IsExtraCredit " +
                                                                  ", cat.CategoryWeight " +
                                                                  ", '99999' AS Score " +
                                                                  ", '99999' AS ScoreDisplay " +
                                                                  ", '' AS ScoreNote " +
                                                                  ", 'False' AS BlankScore " +
                                                                  ", 'False' AS MissingScore " +
                                                                  ", 0.000 AS AssignmentAverage " +
                                                                  ", '000.000%' AS AssignmentAverageDisplay " +
                                                                  ", 'False' AS DroppedAssignment " +
                                                                  ", cat.IsSingleAssignmentCategory " +
                                                                  ", cat.CalculateOption " +
                                                                  ", cat.LowScoresToDrop " +
                                                                  ", cat.RecentScores " +
                                                                  ", cat.DecayingAverage " + 
                  "FROM " + stu1 + " st " +
                  "JOIN " + sqlgrds + " g ON st.StuRefNum = g.StuRefNum " +
                  "JOIN " + sqlcats + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                  "JOIN " + sqlassigns + " ass ON cat.CategoryID = ass.CategoryID " +

                    "WHERE cat.CourseNumber = " + course_num.ToString() +
                    " AND cat.SectionID = " + section_num.ToString() +
                    " AND cat.GradeTermCode = " + gradeterm_code.ToString() +
                    " AND cat.TeacherNumber = " + teacher_num.ToString() +
                    " AND (" + str_assignment_query + ") " +
                    " AND g.IsStudentStillInClass = 1 " +

                    "UNION " + // categories
                    "SELECT g.StuRefNum " +
                            ", st.StudentID " +
                            ", CONCAT(st.LastName,', ', st.FirstName) AS Student " +
                            ", cat.CategoryID " +
                            ", cat.CategoryName " +
                            ", 0 AS AssignmentID " +
                            ", cat.CategoryName AS AssignmentName " +
                            ", DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate " +
                            ", cat.CategoryPoints AS AssignmentPoints " +
                            ", cat.CategoryWeight AS AssignmentWeight " +
                            ", 0 AS GradesID " +
                            ", 'XX' AS GradeLetter" +
                            ", cat.AssignmentWeights AS AssignmentWeightsCalculation " +
                            ", cat.LowScoresToDrop " +
                            ", cat.IsExtraCredit " +
                            ", cat.CategoryWeight " +
                            ", '99999' AS Score " +
							", '99999' AS ScoreDisplay " +
                            ", '' AS ScoreNote " +
                            ", 'False' AS BlankScore " +
                            ", 'False' AS MissingScore " +
                            ", 0.000 AS AssignmentAverage " +
                            ", '000.000%' AS AssignmentAverageDisplay " +
                            ", 'False' AS DroppedAssignment " +
                            ", cat.IsSingleAssignmentCategory " +
                            ", cat.CalculateOption " +
                            ", cat.LowScoresToDrop " +
                            ", cat.RecentScores " +
                            ", cat.DecayingAverage " +
                  "FROM " + stu1 + " st " +
                  "JOIN " + sqlgrds + " g ON st.StuRefNum = g.StuRefNum " +
                  "JOIN " + sqlcats + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +

                    "WHERE cat.CourseNumber = " + course_num.ToString() +
                    " AND cat.SectionID = " + section_num.ToString() +
                    " AND cat.GradeTermCode = " + gradeterm_code.ToString() +
                    " AND cat.TeacherNumber = " + teacher_num.ToString() +
                    " AND cat.IsSingleAssignmentCategory = 0 " +
                    " AND cat.CategoryID IN (" + str_cat_query + ") " +
                    " AND g.IsStudentStillInClass = 1 " +

                    "UNION " + // single item categories
                    "SELECT g.StuRefNum " +
                    ", st.StudentID " +
                    ", CONCAT(st.LastName,', ', st.FirstName) AS Student " +
                    ", cat.CategoryID " +
                    ", cat.CategoryName " +
                    ", 0 AS AssignmentID " +
                    ", cat.CategoryName AS AssignmentName " +
                    ", DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate " +
                    ", cat.CategoryPoints AS AssignmentPoints " +
                    ", cat.CategoryWeight AS AssignmentWeight " +
                    ", g.GradesID " +
                    ", 'XX' AS GradeLetter" +
                    ", cat.AssignmentWeights AS AssignmentWeightsCalculation " +
                    ", cat.LowScoresToDrop " +
                    ", cat.IsExtraCredit " +
                    ", cat.CategoryWeight " +
                    ", '99999' AS Score " +
                    ", '99999' AS ScoreDisplay " +
                    ", '' AS ScoreNote " +
                    ", 'False' AS BlankScore " +
                    ", 'False' AS MissingScore " +
                    ", 0.000 AS AssignmentAverage " +
                    ", '000.000%' AS AssignmentAverageDisplay " +
                    ", 'False' AS DroppedAssignment " +
                    ", cat.IsSingleAssignmentCategory " +
                    ", cat.CalculateOption " +
                    ", cat.LowScoresToDrop " +
                    ", cat.RecentScores " +
                    ", cat.DecayingAverage " +
                  "FROM " + stu1 + " st " +
                  "JOIN " + sqlgrds + " g ON st.StuRefNum = g.StuRefNum " +
                  "JOIN " + sqlcats + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +

                    "WHERE cat.CourseNumber = " + course_num.ToString() +
                    " AND cat.SectionID = " + section_num.ToString() +
                    " AND cat.GradeTermCode = " + gradeterm_code.ToString() +
                    " AND cat.TeacherNumber = " + teacher_num.ToString() +
                    " AND cat.IsSingleAssignmentCategory = 1 " +
                    " AND cat.CategoryID IN (" + str_singlecat_query + ") " +
                    " AND g.IsStudentStillInClass = 1 " +
                    "ORDER BY categoryid, student;");


        //bring in all the student scores for this teacher's coursenumber, sectionid, gradeterm
        DataTable dt_scores = Gradebook.GetAssignmentScoreInfo(teacher_num, course_num, section_num, gradeterm_code);

        //step through each student and assign scores for their categories and assignments
        for (int i = 0; i < dt_student.Rows.Count; i++)
        {
            //primary search fields
            long stu_num = Convert.ToInt64(dt_student.Rows[i]["StuRefNum"]);
            // Fills in each student row of dt_student. The query returned placeholder columns
            // (Score "99999", GradeLetter "XX", an empty ScoreNote, 'False' flags); this loop
            // overwrites Score, ScoreDisplay, AssignmentAverage, GradeLetter and
            // AssignmentAverageDisplay. Category rows (AssignmentID 0) receive their real averages
            // later in the category loop.
            int catid = Convert.ToInt32(dt_student.Rows[i]["CategoryID"]);
            int assignid = Convert.ToInt32(dt_student.Rows[i]["AssignmentID"]);
            bool IsSingleAssignmentCategory = Convert.ToBoolean(dt_student.Rows[i]["IsSingleAssignmentCategory"]);

            string grade_letter = "";
            string search_text;
            DataRow[] foundRows;

            //filter dt_scores for requested StuRefNum,CategoryID, AssignmentID
            search_text = "StuRefNum = " + stu_num.ToString() + " AND CategoryID = " + catid.ToString() + " AND AssignmentID = " + assignid.ToString();
            // Only the first matching score row is used. A row with no stored score leaves both
            // r_score and r_score_display empty.
            foundRows = dt_scores.Select(search_text);

            string r_score = "";
            string r_score_display = "";

            if (foundRows.Length != 0)
            {
                r_score = foundRows[0]["Score"].ToString();
                r_score_display = foundRows[0]["ScoreDisplay"].ToString();
            }

            //load the score from foundRows (if exists) into dt_student
            if (r_score != "")
            {
                // On a grade scale, a display value that is not one of the listed letter codes is
                // treated as a number and shown with two decimals. A single-assignment category
                // shows no score text.
                if (IsGradeScaleBased == true) // GRADBOOK-1762
                {
                    // make sure it is points and not explicit grade
                    if ((r_score_display != "X") && (r_score_display != "LX") && (r_score_display != "LI") && (r_score_display != "M") && (r_score_display != "MI") && (r_score_display != "HI") && (r_score_display != "P") && (r_score_display != "I") && (r_score_display != "E") && (r_score_display != "MT") && (r_score_display != "A") && (r_score_display != "N") && (r_score_display != "C"))
                    {
                        // For example, a display of "7.5" becomes "7.50". Display text that is
                        // neither a listed code nor numeric would throw here.
                        r_score_display = Convert.ToDouble(r_score_display).ToString("N2");
                    }

                    if (IsSingleAssignmentCategory == true)
                    {
                        dt_student.Rows[i]["ScoreDisplay"] = "";
                    }
                    else
                    {
                        dt_student.Rows[i]["ScoreDisplay"] = r_score_display;
                    }
                }
                else
                {
                    // In percentage grading the display ends with " = ", for example "8 = ".
                    dt_student.Rows[i]["ScoreDisplay"] = r_score_display + " = ";
                }
            }
            else
            {
                // A missing score shows nothing.
                dt_student.Rows[i]["ScoreDisplay"] = "";
            }





            // convert special letter grade score to an actual points scores or unchanged
            string points = "";

            // Turns the stored score into the points used for averaging. A five-character score is
            // checked against the listed code values by its last digit. Most codes become an empty
            // string, which means no average. 99997 and 99995 become "0", or half the assignment's
            // points for clients where Is_MI_LI_Count_Half_Client is true. Any other
            // five-character value, and any score of another length, is kept as it is.
            if (r_score != null)
            {
                int strlen = r_score.Length;
                if (strlen == 5)
                {
                    points = r_score;

                    switch (r_score.Substring(4, 1))
                    {
                        case "9":
                            if (r_score == "99999")
                            {
                                points = "";
                            }
                            if (r_score == "99989")
                            {
                                points = "";
                            }
                            break;
                        case "8":
                            if (r_score == "99998")
                            {
                                points = "";
                            }
                            if (r_score == "99988")
                            {
                                points = "";
                            }
                            break;
                        case "7":
                            if (r_score == "99997")
                            {
                                points = "0";
                                if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientnum))
                                {
                                    double assignment_points = Convert.ToInt32(dt_student.Rows[i]["AssignmentPoints"]);
                                    // For example, 20 assignment points give 0.5 × 20 = 10,
                                    // written "10.0".
                                    points = (.5 * assignment_points).ToString("N1");
                                }

                            }
                            if (r_score == "99987")
                            {
                                points = "";
                            }
                            break;
                        case "6":
                            if (r_score == "99996")
                            {
                                points = "";
                            }
                            break;
                        case "5":
                            if (r_score == "99995")
                            {
                                points = "0";
                                if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientnum))
                                {
                                    double assignment_points0 = Convert.ToInt32(dt_student.Rows[i]["AssignmentPoints"]);
                                    points = (.5 * assignment_points0).ToString("N1");
                                }
                            }
                            break;
                        case "4":
                            if (r_score == "99994")
                            {
                                points = "";
                            }
                            break;
                        case "3":
                            if (r_score == "99993")
                            {
                                points = "";
                            }
                            break;
                        case "2":
                            if (r_score == "99992")
                            {
                                points = "";
                            }
                            break;
                        case "1":
                            if (r_score == "99991")
                            {
                                points = "";
                            }
                            break;
                        case "0":
                            if (r_score == "99990")
                            {
                                points = "";
                            }
                            break;
                    } // end switch for numeric codes
                }
                else
                {
                    // Scores not five characters long are taken as plain points, for example "17"
                    // or "8.5".
                    points = r_score;
                }
            }
            else
            {
                points = r_score; // will store value null in table
            }
            //end if

            dt_student.Rows[i]["Score"] = points;


            //calculate assignment avearage
            double assignment_average = 0;
            // An empty points value leaves the average at 0 and the grade letter empty. Non-empty
            // points must parse as a double.
            if (points != "")
            {
                double score_value = Convert.ToDouble(points);
                double max_points = Convert.ToInt32(dt_student.Rows[i]["AssignmentPoints"]);

                // A row with zero points has no average or grade letter, which also avoids
                // dividing by zero.
                if (max_points > 0)
                {
                    if (IsGradeScaleBased == true)
                    {
                        // On a grade scale the result is in scale units. For example, 17 of 20
                        // points with GradeScaleMax 4 gives 0.85 × 4 = 3.4, which
                        // FindTheGradeUsingScale compares with the cutoffs directly.
                        assignment_average = (score_value / max_points) * GradeScaleMax;
                        grade_letter = Gradebook.GetGradeLetter(Gradebook.FindTheGradeUsingScale(assignment_average, dt_grade_cutoffs, IsRoundToDetermineGrades));
                    }
                    else
                    {
                        // In percentage grading, for example, 17 of 20 points gives 85.
                        assignment_average = (score_value / max_points) * 100;

                        // For client number 1253 with a school year before 2021, percentages below
                        // 50 are raised to 50 before the grade is looked up.
                        if ((clientnum == 1253) && (cur_year < 2021))
                        {
                            if (assignment_average < 50)
                            {
                                assignment_average = 50;
                            }
                        }

                        // FindTheGrade takes a fraction, so 85 is passed as 0.85.
                        grade_letter = Gradebook.GetGradeLetter(Gradebook.FindTheGrade(assignment_average / 100, dt_grade_cutoffs, IsRoundToDetermineGrades));
                    }
                }
            }

            dt_student.Rows[i]["AssignmentAverage"] = assignment_average;
            dt_student.Rows[i]["GradeLetter"] = grade_letter;

            // The percentage text is blank when Lic_Specs.IsShowPercentagesClient returns false
            // for this course and building, when there is no stored score, or when grading is
            // scale-based. Otherwise 85.4 is shown as "85%".
            if ((Lic_Specs.IsShowPercentagesClient(course_num, bunum) == false) || (r_score == "") || IsGradeScaleBased == true)
            {
                dt_student.Rows[i]["AssignmentAverageDisplay"] = "";
            }
            else
            {
                dt_student.Rows[i]["AssignmentAverageDisplay"] = assignment_average.ToString("N0") + "%";
            }
        } // end for loop of dt_Student


        // CalculateToDate takes this main grade table. It is filled with one row per student
        // (grade ID, student reference, name, grade 0, unlocked) before the category loop uses it.
        DataTable dt = Gradebook.CreateMainDataTable();

        //load each student of the course into the main grade table
        DataTable dt_sgrds = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                        "g.GradesID " +
                        ", st.StuRefNum" +
                        ", st.StudentID " +
                        ", CONCAT(st.LastName,', ', st.FirstName) AS Student " +
                      "FROM " + stu1 + " st " +
                      "JOIN " + sqlgrds + " g ON st.StuRefNum = g.StuRefNum " +
                      "JOIN " + sqlcats + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                      "WHERE cat.CourseNumber = " + course_num.ToString() + " " +
                      "AND cat.SectionID = " + section_num.ToString() + " " +
                      "AND cat.TeacherNumber = " + teacher_num.ToString() + " " +
                      "AND cat.GradeTermCode = " + gradeterm_code.ToString() + " " +
						"ORDER BY cat.CategoryID, Student;");

        // Every distinct grade and student row found for this section and term is added, so
        // CalculateToDate can find a row for each student it scores.
        for (int j = 0; j < dt_sgrds.Rows.Count; j++)
        {
            long stu_num = Convert.ToInt64(dt_sgrds.Rows[j]["StuRefNum"]);
            string student = dt_sgrds.Rows[j]["Student"].ToString();
            int grade_id = Convert.ToInt32(dt_sgrds.Rows[j]["GradesID"]);

            DataRow dr = dt.NewRow();
            dr["GradesID"] = grade_id;
            dr["StuRefNum"] = stu_num;
            dr["Student"] = student;
            dr["Grade"] = 0;
            dr["Locked"] = false;


            dt.Rows.Add(dr);
        }




        //step through each category > assignment
        for (int i = 0; i < dt_category.Rows.Count; i++)
        {
            // For each selected category, walks the student rows of that category. Assignment rows
            // get the dropped-assignment flag copied from the snapshot in dt_stu. Category rows
            // get the student's term-to-date category result.
            int catid = Convert.ToInt32(dt_category.Rows[i]["CategoryID"]);

            //make a copy of dt_student
            DataTable dt_stu = dt_student.Copy();

            //filter for current category
            string search_text;
            DataRow[] foundRows;

            search_text = "CategoryId = " + catid.ToString();

            // DataTable.Select returns references to the rows of dt_student, so writes to dr_a
            // below change dt_student itself, which is later sorted and printed.
            foundRows = dt_student.Select(search_text); // yields a set of rows for each student by assignment

            //step through each row looking for stu_num and searching for any dropped assignments

            foreach (DataRow dr_a in foundRows)
            {
                long stu_num = Convert.ToInt64(dr_a["StuRefNum"]);
                int assignid = Convert.ToInt32(dr_a["AssignmentID"]);

                // Rows with a real assignment ID only take the dropped flag. Their scores were
                // already set in the first loop.
                if (assignid != 0)
                {
                    search_text = "StuRefNum = " + stu_num.ToString() + " " +
                                  "AND AssignmentId = " + assignid.ToString() + " " +
                                  "AND CategoryId = " + catid.ToString();
                    DataRow[] foundRows2;

                    // This looks up the same student, assignment and category row in the copy made
                    // at the start of this category. The flag is only ever set to true here, never
                    // cleared.
                    foundRows2 = dt_stu.Select(search_text);

                    if (foundRows2.Length != 0)
                    {
                        bool DroppedAssignment = Convert.ToBoolean(foundRows2[0]["DroppedAssignment"]);

                        if (DroppedAssignment == true)
                        {
                            dr_a["DroppedAssignment"] = true; // store, for this student, the dropped assignment flag
                        }
                    }
                }
                else
                {
                    string qry = "StuRefNum = " + stu_num.ToString() + " AND CategoryId = " + catid.ToString();
                    string order = "";
                    // Only this student's scores in this category are passed on, so the
                    // calculation below yields a result for one category rather than the whole
                    // term grade.
                    DataTable scores = new DataView(dt_scores, qry, order, DataViewRowState.CurrentRows).ToTable();
                    
                    // determine and pass a till_date param
                    // Generate DateTime.Now as a string MM/dd/yyyy
                    string till_date = DateTime.Now.Date.Month.ToString() + "/" +
                                        DateTime.Now.Date.Day.ToString() + "/" +
                                        DateTime.Now.Date.Year.ToString();

                    DataTable noShowGrades = new DataTable();

                    // Calculates grades up to today. The date is written as month/day/year without
                    // zero padding, for example 3/7/<year> for the seventh day of the third month.
                    // The out table of hidden grades is not used afterwards. Only the result row
                    // for this student is kept.
                    DataRow[] cat_drs = Gradebook.CalculateToDate(dt,
                            course_num,
                            scores,
                            dt_grade_cutoffs,
                            grade_calculation_type,
                            IsGradeScaleBased,
                            GradeScaleMax,
                            till_date,
                            IsRoundToDetermineGrades,
                            out noShowGrades).Select("StuRefNum = " + stu_num.ToString());

                    // should get back one and only one dr
                    if (cat_drs.Length != 0)
                    {
                        // <AssignmentAverage>
                        double cat_percent = Convert.ToDouble(cat_drs[0]["Percentage"]);
                        // With no result row for the student, the category row keeps the values
                        // from the first loop.
                        int cat_grade_num = 0;

                        // Scale-based results are already in scale units and are stored as they
                        // are.
                        if (IsGradeScaleBased == true)
                        {
                            cat_grade_num = Gradebook.FindTheGradeUsingScale(cat_percent, dt_grade_cutoffs, IsRoundToDetermineGrades);
                            dr_a["AssignmentAverage"] = cat_percent;
                        }
                        else
                        {
                            cat_grade_num = Gradebook.FindTheGrade(cat_percent, dt_grade_cutoffs, IsRoundToDetermineGrades);
                            // In percentage grading the result is a fraction, so 0.875 is stored
                            // as 87.5, the same units as assignment rows.
                            dr_a["AssignmentAverage"] = (cat_percent * 100);
                        }

                        //<GradeLetter>
                        string grade_letter0 = Gradebook.GetGradeLetter(cat_grade_num);
                        dr_a["GradeLetter"] = grade_letter0;

                        // The display text comes straight from the calculation, so category rows
                        // show its formatting rather than the "N0%" form used for assignment rows.
                        dr_a["AssignmentAverageDisplay"] = cat_drs[0]["PercentageDisplay"];

                    }//end if


                } // end if this is a category by itself


            } // end for loop of assignments per student



        } // end for loop of categories


        // The values 1 to 4 come from LoadSortOrder. Any other value leaves the view unsorted, in
        // query order.
        int sortby = Convert.ToInt32(ddl_sort.SelectedValue);
        DataView DV = new DataView(dt_student);

        switch (sortby)
        {
            case 1: // Student Name
                DV.Sort = "Student";
                break;
            case 2: // Student Number
                DV.Sort = "StudentID";
                break;
            case 3: // Percentage - Descending
                DV.Sort = "AssignmentAverage DESC";
                break;
            case 4: // Percentage - Ascending
                DV.Sort = "AssignmentAverage ASC";
                break;

        } // end switch of sort order


        // ToTable writes the rows in the sorted order into a new table, which replaces dt_student
        // before it is related to the header rows.
        dt_student = DV.ToTable();


        // dt_assignments becomes table 0 (the parents) and the sorted dt_student becomes table 1
        // (the children). Both are new tables, so neither already belongs to another DataSet.
        DataSet ds = new DataSet();
        ds.Tables.Add(dt_assignments);
        ds.Tables.Add(dt_student);

        // The parent and child keys are both the pair CategoryID and AssignmentID. A category's
        // own row uses AssignmentID 0 on both sides, so it links to the students' category rows.
        DataColumn[] cat_keys = new DataColumn[2];
        cat_keys[0] = ds.Tables[0].Columns["CategoryID"];
        cat_keys[1] = ds.Tables[0].Columns["AssignmentID"];

        DataColumn[] stu_keys = new DataColumn[2];
        stu_keys[0] = ds.Tables[1].Columns["CategoryID"];
        stu_keys[1] = ds.Tables[1].Columns["AssignmentID"];

        // Adding the relation also creates a unique constraint on the parent pair and a foreign
        // key on the child pair. Each header pair must therefore be unique, each student row must
        // have a matching header, and the key column types must match, or Add throws. The name
        // "CategoryIDAssignmentID" must match the one used with CreateChildView in
        // rpt_categories_ItemDataBound.
        DataRelation catStuIDRelation = new DataRelation("CategoryIDAssignmentID", cat_keys, stu_keys);
        ds.Relations.Add(catStuIDRelation);

        // Each header row becomes one repeater item, and DataBind raises
        // rpt_categories_ItemDataBound for each one.
        rpt_categories.DataSource = ds.Tables[0].DefaultView;
        rpt_categories.DataBind();

        // Printing is allowed only after a report has been bound. The panel update sends the new
        // output during a partial postback.
        btn_print.Enabled = true;
        update_panel_main.Update();

    } // end search button click


    /// <summary>
    /// Fills one printed section per header row. It binds the section's students to gv_main through
    /// the DataSet relation and picks which grid columns to show. It then computes the class mean,
    /// median, maximum and minimum with grade letters, and optionally draws the grade-distribution
    /// chart.
    /// </summary>
    protected void rpt_categories_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items have no data row, so only data items are handled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // pull in grade calculation information
            int grade_calculation_type = Convert.ToInt32(hdn_grade_calculation_type.Value);
            // The hidden fields were set earlier in the same btn_search_Click request, before
            // DataBind raised this event.
            bool IsGradeScaleBased = Convert.ToBoolean(Convert.ToInt32(hdn_IsGradeScaleBased.Value));
            double GradeScaleMax = Convert.ToDouble(hdn_grade_scale_max.Value);

            //Find controls
            Label lbl_school = (Label)e.Item.FindControl("lbl_school");
            Label lbl_teacher = (Label)e.Item.FindControl("lbl_teacher_name_data");
            Label lbl_sort_order = (Label)e.Item.FindControl("lbl_sort_order_data");

            Label lbl_date = (Label)e.Item.FindControl("lbl_date");
            Label lbl_subject = (Label)e.Item.FindControl("lbl_subject_data");
            Label lbl_period = (Label)e.Item.FindControl("lbl_period_data");
            Label lbl_title = (Label)e.Item.FindControl("lbl_title");
            Label lbl_assignment = (Label)e.Item.FindControl("lbl_assignment_data");

            Label lbl_weight = (Label)e.Item.FindControl("lbl_weight_data");
            Label lbl_weight2 = (Label)e.Item.FindControl("lbl_weight_data2");

            Label lbl_term = (Label)e.Item.FindControl("lbl_term_data");
            Label lbl_single_cat = (Label)e.Item.FindControl("lbl_single_assignment_category");

            Label lbl_assignment_id = (Label)e.Item.FindControl("lbl_assignment_id");

            PlaceHolder ph_legend = (PlaceHolder)e.Item.FindControl("ph_legend");

            Label lbl_class_mean = (Label)e.Item.FindControl("lbl_class_mean_data");
            Label lbl_class_median = (Label)e.Item.FindControl("lbl_class_median_data");
            Label lbl_class_maximum = (Label)e.Item.FindControl("lbl_class_maximum_data");
            Label lbl_class_minimum = (Label)e.Item.FindControl("lbl_class_minimum_data");
            RadHtmlChart RadDistGraph = (RadHtmlChart)e.Item.FindControl("RadDistGraph");
            // The chart stays hidden unless cb_Graphing is checked further down.
            RadDistGraph.Visible = false;

            // update weight (percentage format), only used with grade calculation type 1
            double weight = 0;
            // The weight label's text is parsed only for calculation type 1; other types print
            // 0.0. For example, a weight of 25 and a term label "T" give "25.0% of T grade."
            if (grade_calculation_type == 1)
            {
                weight = Convert.ToDouble(lbl_weight2.Text);
            }

            // example: 100% of Q2 Grades
            lbl_weight.Text = weight.ToString("N1") + "% of " + lbl_term.Text + " grade.";

            // lbl_assignment, lbl_term, lbl_weight2, lbl_single_cat and lbl_assignment_id get
            // their text from the item's data binding in the markup, which runs before this event.
            lbl_title.Text = "Assignment Summary for " + lbl_assignment.Text;

            // update the rest of the static fields
            lbl_date.Text = DateTime.Today.ToString("MMMM") + " " + DateTime.Today.Day.ToString() + ", " + DateTime.Today.Year.ToString();
            // The date prints as the full month name, the day without padding and the four-digit
            // year.
            lbl_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            lbl_sort_order.Text = ddl_sort.SelectedItem.Text;
            lbl_subject.Text = hdn_course_name.Value;
            lbl_period.Text = hdn_course_period.Value;

            GridView gv_main = (GridView)e.Item.FindControl("gv_main");

            // use the ChildView property to get the desired DataView object.
            DataView dv = ((DataRowView)e.Item.DataItem).CreateChildView("CategoryIDAssignmentID");
            // The child view holds only the student rows whose CategoryID and AssignmentID match
            // this header, in the sorted order of dt_student. Binding it raises
            // gv_main_OnRowDataBound for each student.
            gv_main.DataSource = dv;
            gv_main.DataBind();

            // load the proper gridview columns
            int showstudentnamefirst = Convert.ToInt32(rbl_student.SelectedValue);
            int IsSingleAssignmentCat = Convert.ToInt32(lbl_single_cat.Text);
            int assignmentid = Convert.ToInt32(lbl_assignment_id.Text);

            // Column 0 shows names and column 1 shows student numbers; rbl_student picks one of
            // them, matching the sort options from LoadSortOrder.
            if (showstudentnamefirst == 0)
            {
                gv_main.Columns[0].Visible = true;
                gv_main.Columns[1].Visible = false;
            }
            else
            {
                gv_main.Columns[0].Visible = false;
                gv_main.Columns[1].Visible = true;
            }


            // update grade calc data
            DataTable datatable = ((DataRowView)e.Item.DataItem).CreateChildView("CategoryIDAssignmentID").ToTable();

            // GET SCORES
            DataTable dt_scores1 = new DataTable();
            // A two-column numeric table of the scores and percentages that count toward this
            // section's class statistics.
            DataColumn dc = new DataColumn();

            dc.DataType = Type.GetType("System.Double");
            dc.ColumnName = "Score";
            dt_scores1.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Double");
            dc.ColumnName = "AssignmentAverage";
            dt_scores1.Columns.Add(dc);

            for (int i = 0; i < datatable.Rows.Count; i++)
            {
                String r_score = datatable.Rows[i]["Score"].ToString();
                String r_percentage = datatable.Rows[i]["AssignmentAverage"].ToString();

                // add a new detail row
                if ((r_score != "") && (assignmentid > 0))
                {
                    DataRow dr;
                    dr = dt_scores1.NewRow();
                    dr["Score"] = Convert.ToDouble(r_score);
                    dr["AssignmentAverage"] = Convert.ToDouble(r_percentage);
                    dt_scores1.Rows.Add(dr);
                }
                // Category rows and assignment rows with a score both count their score and
                // percentage.
                if ((r_score != "") && (assignmentid == 0))
                {
                    DataRow dr;
                    dr = dt_scores1.NewRow();
                    dr["Score"] = Convert.ToDouble(r_score);
                    dr["AssignmentAverage"] = Convert.ToDouble(r_percentage);
                    dt_scores1.Rows.Add(dr);
                }
                // On a category row with no score, the student is counted as 0 points with
                // whatever percentage the category calculation left. On assignment rows, a missing
                // score is left out of the statistics.
                if ((r_score == "") && (assignmentid == 0))
                {
                    r_score = "0";
                    DataRow dr;
                    dr = dt_scores1.NewRow();
                    dr["Score"] = Convert.ToDouble(r_score);
                    dr["AssignmentAverage"] = Convert.ToDouble(r_percentage);
                    dt_scores1.Rows.Add(dr);
                }
            } // end for loop

            double max_points = 0;
            double min_points = 0;
            double avg_points = 0;
            double med_points = 0;
            // With no rows counted, all four point statistics stay at 0.
            if (dt_scores1.Rows.Count > 0)
            {
                max_points = Convert.ToDouble(dt_scores1.Compute("MAX(Score)", ""));
                min_points = Convert.ToDouble(dt_scores1.Compute("MIN(Score)", ""));
                avg_points = Convert.ToDouble(dt_scores1.Compute("AVG(Score)", ""));
            }


            // GRADBOOK-2681
            double max_percet = 0;
            double min_percet = 0;
            double avg_percet = 0;
            double med_percet = 0;

            if (dt_scores1.Rows.Count > 0)
            {
                max_percet = Convert.ToDouble(dt_scores1.Compute("MAX(AssignmentAverage)", ""));
                min_percet = Convert.ToDouble(dt_scores1.Compute("MIN(AssignmentAverage)", ""));
                avg_percet = Convert.ToDouble(dt_scores1.Compute("AVG(AssignmentAverage)", ""));

                // The percentages are sorted ascending to find the median. The point median is
                // taken from the same rows, so both medians describe the same students.
                DataView dv2 = new DataView(dt_scores1);
                dv2.Sort = "AssignmentAverage";
                DataTable dt2 = dv2.ToTable();

                // With an even count the two middle values are averaged. For example, percentages
                // 70, 80, 85 and 90 use indices 1 and 2, giving (80 + 85) / 2 = 82.5.
                if (dt2.Rows.Count % 2 == 0)
                {
                    int median_index_1 = (dt2.Rows.Count / 2) - 1;
                    int median_index_2 = dt2.Rows.Count / 2;

                    med_percet = (Convert.ToDouble(dt2.Rows[median_index_1]["AssignmentAverage"]) + Convert.ToDouble(dt2.Rows[median_index_2]["AssignmentAverage"])) / 2;
                    med_points = (Convert.ToDouble(dt2.Rows[median_index_1]["Score"]) + Convert.ToDouble(dt2.Rows[median_index_2]["Score"])) / 2;
                }
                else
                {
                    // With an odd count the middle row is used. For example, five rows use index
                    // 2.
                    int median_index = dt2.Rows.Count / 2;
                    med_percet = Convert.ToDouble(dt2.Rows[median_index]["AssignmentAverage"]);
                    med_points = Convert.ToDouble(dt2.Rows[median_index]["Score"]);
                }
            }


            int course_num;
            int section_num;
            int gradeterm_code;
            int teacher_num;
            // The selected course and its cutoffs are looked up again for every repeater item, so
            // each item makes its own database call.
            GetSelectedCourseSection(out course_num, out section_num, out gradeterm_code, out teacher_num);

            bool IsRoundToDetermineGrades = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));

            //bring in the grade cutoffs
            DataTable dt_grade_cutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_num, course_num, section_num, gradeterm_code);

            // Calculate Grade Types
            int grade_num2 = 0;
            int grade_num3 = 0;
            int grade_num4 = 0;
            int grade_num5 = 0;
            // Scale-based statistics are already in scale units. Percentage statistics are divided
            // by 100 because FindTheGrade takes a fraction, the same as in btn_search_Click.
            if (IsGradeScaleBased == true)
            {
                grade_num2 = Gradebook.FindTheGradeUsingScale(avg_percet, dt_grade_cutoffs, IsRoundToDetermineGrades);
                grade_num3 = Gradebook.FindTheGradeUsingScale(med_percet, dt_grade_cutoffs, IsRoundToDetermineGrades);
                grade_num4 = Gradebook.FindTheGradeUsingScale(max_percet, dt_grade_cutoffs, IsRoundToDetermineGrades);
                grade_num5 = Gradebook.FindTheGradeUsingScale(min_percet, dt_grade_cutoffs, IsRoundToDetermineGrades);
            }
            else
            {
                grade_num2 = Gradebook.FindTheGrade(avg_percet / 100, dt_grade_cutoffs, IsRoundToDetermineGrades);
                grade_num3 = Gradebook.FindTheGrade(med_percet / 100, dt_grade_cutoffs, IsRoundToDetermineGrades);
                grade_num4 = Gradebook.FindTheGrade(max_percet / 100, dt_grade_cutoffs, IsRoundToDetermineGrades);
                grade_num5 = Gradebook.FindTheGrade(min_percet / 100, dt_grade_cutoffs, IsRoundToDetermineGrades);
            }

            string grade_letter2 = Gradebook.GetGradeLetter(grade_num2);
            string grade_letter3 = Gradebook.GetGradeLetter(grade_num3);
            string grade_letter4 = Gradebook.GetGradeLetter(grade_num4);
            string grade_letter5 = Gradebook.GetGradeLetter(grade_num5);

            // A regular category's own section shows the percentage column (3) and hides the
            // points column (2). Its statistics are percentages only, for example "87.500%  "
            // followed by the letter.
            if (assignmentid == 0 && IsSingleAssignmentCat == 0)
            {
                gv_main.Columns[2].Visible = false;
                gv_main.Columns[3].Visible = true;

                if (IsGradeScaleBased == true)
                {
                    lbl_class_mean.Text = avg_percet.ToString("N2") + " " + grade_letter2;
                    lbl_class_median.Text = med_percet.ToString("N2") + " " + grade_letter3;
                    lbl_class_maximum.Text = max_percet.ToString("N2") + " " + grade_letter4;
                    lbl_class_minimum.Text = min_percet.ToString("N2") + " " + grade_letter5;
                }
                else
                {
                    lbl_class_mean.Text = avg_percet.ToString("N3") + "%  " + grade_letter2;
                    lbl_class_median.Text = med_percet.ToString("N3") + "%  " + grade_letter3;
                    lbl_class_maximum.Text = max_percet.ToString("N3") + "%  " + grade_letter4;
                    lbl_class_minimum.Text = min_percet.ToString("N3") + "%  " + grade_letter5;
                }

                // hide the legend
                ph_legend.Visible = false;
            }
            else
            {
                // Assignments and single-assignment categories show the points column instead. In
                // percentage grading each statistic pairs points with percent, for example "17.0 =
                // 85.000%  " followed by the letter.
                gv_main.Columns[2].Visible = true;
                gv_main.Columns[3].Visible = false;

                if (IsGradeScaleBased == true)
                {
                    lbl_class_mean.Text = avg_points.ToString("N2") + " " + grade_letter2;
                    lbl_class_median.Text = med_points.ToString("N2") + " " + grade_letter3;
                    lbl_class_maximum.Text = max_points.ToString("N2") + " " + grade_letter4;
                    lbl_class_minimum.Text = min_points.ToString("N2") + " " + grade_letter5;
                }
                else
                {
                    lbl_class_mean.Text = avg_points.ToString("N1") + " = " + avg_percet.ToString("N3") + "%  " + grade_letter2;
                    lbl_class_median.Text = med_points.ToString("N1") + " = " + med_percet.ToString("N3") + "%  " + grade_letter3;
                    lbl_class_maximum.Text = max_points.ToString("N1") + " = " + max_percet.ToString("N3") + "%  " + grade_letter4;
                    lbl_class_minimum.Text = min_points.ToString("N1") + " = " + min_percet.ToString("N3") + "%  " + grade_letter5;
                }

                // show the legend
                ph_legend.Visible = true;
            }

            // The chart counts the GradeLetter values of this section's student rows, one bar per
            // grade cutoff.
            if (cb_Graphing.Checked == true)
            {
                HiddenField hdn_GradeNames = (HiddenField)e.Item.FindControl("hdn_GradeNames");
                HiddenField hdn_GradeCounts = (HiddenField)e.Item.FindControl("hdn_GradeCounts");
                RadDistGraph.Visible = true;
                BuildRadGraph(dt_grade_cutoffs, datatable, RadDistGraph, hdn_GradeNames, hdn_GradeCounts);
            }

        } // end if for items and alt items only


    } // end rpt_categories_ItemDataBound

    /// <summary>
    /// Labels a student row's dropped-assignment marker according to the category's calculate
    /// option. Option 1 shows "(dropped)" and option 2 shows "(n/a)". Any other option, or a row
    /// not flagged as dropped, leaves the label as bound.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lbl_assign_drop = (Label)e.Row.FindControl("lbl_assignment_dropped");
            // The bound label text must be "True" or "False" (the placeholder column holds the
            // string "False"), or Convert.ToBoolean throws. The calculate option label must hold
            // an integer.
            Boolean DroppedAssignment = Convert.ToBoolean(lbl_assign_drop.Text);

            int calc_opt = Convert.ToInt32(((Label)e.Row.FindControl("lbl_calculate_option")).Text);

            // The two options only change the marker's text; both make the label visible.
            if ((calc_opt == 1) && (DroppedAssignment == true))
            {
                lbl_assign_drop.Visible = true;
                lbl_assign_drop.Text = "(dropped)";
            }

            if ((calc_opt == 2) && (DroppedAssignment == true))
            {
                lbl_assign_drop.Visible = true;
                lbl_assign_drop.Text = "(n/a)";
            }
        }

    } // end gv_main_OnRowDataBound

} // end of class
