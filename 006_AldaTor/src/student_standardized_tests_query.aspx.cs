/*
 * Builds a standardized test score report for the students of one course section that the current
 * teacher can see, with two views: a full report of scores grouped under each student, and a flat
 * list. On first load the page fills the course, category, subject area, test and grade menus and
 * lists the section's students. The category and subject area menus reload the test menu, and the
 * test menu decides which query options are enabled. The search handler builds SQL filters from
 * the menus, the score range and the selected students, runs the queries, links scores to students
 * through a relation named "StuRefNum", and binds both views. That relation must exist before the
 * nested repeaters bind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Net.Mail;
using System.Text.RegularExpressions;

using AldaTor;
using ZENRETIXSessionCredentials;
using GalmeNia;
using TelmeLio;
using AldaTor_thread_safe;
using ZENRETIXEmail_thread_safe;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class student_standardized_tests_query : System.Web.UI.Page
{

    /// <summary>
    /// Runs on every request, but all work is inside not-postback checks, so menu selections made
    /// by the user survive later postbacks.
    /// </summary>
    protected void Page_Load( Object sender, EventArgs e )
    {

        // user access restrictions
        if( !IsPostBack )
        {
            // A missing session value converts to 0 or false, so only a positive SubstituteNumber
            // without gradebook access is sent away, and Response.Redirect ends the request there.
            if( Convert.ToInt32( Session[ "SubstituteNumber" ] ) > 0 && !Convert.ToBoolean( Session[ "IsSubstituteGradebookAccess" ] ) )
            {
                HttpContext.Current.Response.Redirect( "~/NotAuth.aspx" );
            }
        }

        // Builds the whole form once; the order matters because later steps read selections set by
        // earlier ones.
        if( !Page.IsPostBack )
        {
            // always use this address of this method - dynamic
            string student_names_select_all_id = cb_students_select_all.ClientID.ToString( );
            string student_lbox_id = lbox_students.ClientID.ToString( );
            // Client IDs are read at run time because the rendered IDs depend on the naming
            // containers, so the scripts get the real element IDs.
            cb_students_select_all.Attributes.Add( "onclick", "SelectAllListBox('" + student_names_select_all_id + "' , '" + student_lbox_id + "');" );

            // always use this address of this method - dynamic
            lbox_students.Attributes.Add( "onchange" , "return DeselectCheckBoxListBoxChange('" + student_lbox_id + "' , '" + student_names_select_all_id + "');" );

            // Search starts disabled and is turned on only by LoadTeacherCourseSections when at
            // least one course remains.
            btn_print.Enabled = false;
            btn_print.Visible = false;
            btn_print_list.Enabled = false;
            btn_search.Enabled = false;

            // Must run before the item count check below, since that check decides which panel is
            // shown.
            LoadTeacherCourseSections( );

            // With no courses, the rest of the setup is skipped, so the filter menus and the
            // student list stay empty.
            if( ddl_course.Items.Count < 1 )
            {
                // if there are not valid courses then load the choose a different course message
                pnl_courses_loaded_NOT.Visible = true; 
                pnl_courses_loaded.Visible = false;
            }
            else
            {
                // if there are valid courses then load the form
                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;

                // load the first course because the SQL queries are based on the assumption that a single course determines the students loaded into the LB
                ddl_course.SelectedIndex = 0;

                // load any panels needed for this page
                LoadTestCategories();
                LoadTestSubjectAreas();
                // Must follow the two calls above, because it reads the selected category and
                // subject area to build its query.
                LoadTestsAndSubtests();

                // load the students grade range
                DataTable grade_table = new DataTable();
                // One grade table feeds both range menus, so both offer the same values in the
                // same order.
                grade_table = NorleTro.Student.LoadGradesDistrict();

                ddl_test_grade_from.DataSource = grade_table;
                ddl_test_grade_from.DataTextField = "Grade";
                ddl_test_grade_from.DataValueField = "Grade";
                ddl_test_grade_from.DataBind();

                ddl_test_grade_to.DataSource = grade_table;
                ddl_test_grade_to.DataTextField = "Grade";
                ddl_test_grade_to.DataValueField = "Grade";
                ddl_test_grade_to.DataBind();

                // The defaults select the first and last grade, so a search with no change covers
                // the whole grade range.
                ddl_test_grade_from.SelectedIndex = 0;
                ddl_test_grade_to.SelectedIndex = ddl_test_grade_to.Items.Count - 1;

                // Test Scores Min
                txt_test_min.Text = "0.00";

                // Query Options
                EnableQueryOptions();

                // default panels to load
                pnl_list.Visible = false;
                pnl_main.Visible = true;

                // load the student list
                LoadStudents();
                // Refreshes the update panel so the newly bound student list is sent to the
                // browser.
                update_panel_main.Update();
            }
        }
        


    }

    /// <summary>
    /// For each student row, binds the inner score repeater to that student's child rows through
    /// the "StuRefNum" relation added in btn_search_Click. Binding without that relation would fail
    /// on CreateChildView.
    /// </summary>
    protected void rpt_student_OnItemDataBound( Object sender, RepeaterItemEventArgs e )
    {
        // load information for each student record
        if( ( e.Item.ItemType == ListItemType.Item ) || ( e.Item.ItemType == ListItemType.AlternatingItem ) )
        {
            ( ( Repeater ) e.Item.FindControl( "rpt_test_scores" ) ).DataSource = ( ( DataRowView ) e.Item.DataItem ).CreateChildView( "StuRefNum" );
            ( ( Repeater ) e.Item.FindControl( "rpt_test_scores" ) ).DataBind( );
        }
    }

    /// <summary>
    /// Does the same for the list repeater, and has the same need for a DataRowView whose table
    /// carries the "StuRefNum" relation.
    /// </summary>
    protected void rpt_list_OnItemDataBound( Object sender , RepeaterItemEventArgs e )
    {
        if( ( e.Item.ItemType == ListItemType.Item ) || ( e.Item.ItemType == ListItemType.AlternatingItem ) )
        {
            ( ( Repeater ) e.Item.FindControl( "rpt_test_scores_list" ) ).DataSource = ( ( DataRowView ) e.Item.DataItem ).CreateChildView( "StuRefNum" );
            ( ( Repeater ) e.Item.FindControl( "rpt_test_scores_list" ) ).DataBind();
        }
    }

    /// <summary>
    /// Loads the teacher courses into the course menu
    /// based on the current session credentials.
    /// </summary>
    protected void LoadTeacherCourseSections ( )
    {
        // Gets the teacher's course sections for the session's default term, with exams included
        // if the session says so.
        int teacher_number = Gradebook.GetCurrentTeacherNum( );
        bool is_include_exams = Convert.ToBoolean( Gradebook.GetSessionObj( "IsIncludeExamsInCourseMenus" ) );
        bool is_include_failed = false;
        int selected_term_code = Convert.ToInt32( Gradebook.GetSessionObj( "DefaultTermCode" ) );
        DataTable dt = Gradebook.LoadTeacherCourseSectionsAndSecondarySections( teacher_number, is_include_failed, selected_term_code, is_include_exams , 0 );
        // Marks all rows Unchanged so that Delete below only flags rows instead of removing them,
        // which keeps the loop's indexes stable while it walks the table.
        dt.AcceptChanges();

        // Delete rows of other teachers that have secondary teacher gradebook access set.
        for( int i= 0; i < dt.Rows.Count; i++ )
        {
            int row_teacher_number = Convert.ToInt32( dt.Rows[ i ][ "TeacherNumber" ] );
            int teacher_2_gradebook_access = Convert.ToInt32( dt.Rows[ i ][ "Teacher2GradebookAccess" ] );

            // Drops sections owned by another teacher when their Teacher2GradebookAccess is 1; the
            // teacher's own rows are always kept.
            if( teacher_number != row_teacher_number && teacher_2_gradebook_access == 1 )
            {
                dt.Rows[ i ].Delete( );
            }
        }
        // Commits the flagged deletes, so the course menu is bound only to the remaining rows.
        dt.AcceptChanges();

        ddl_course.DataSource = dt;
        ddl_course.DataValueField = "CourseNumberSection";
        ddl_course.DataTextField = "CourseSectionName";
        ddl_course.DataBind();

        // The search button is only ever turned on here; with no rows left, it keeps its earlier
        // state.
        if( dt.Rows.Count > 0 )
        {
            btn_search.Enabled = true;
        }
    }

    /// <summary>
    /// Parses with the invariant culture, so "85.5" gives 85.5 while "85,5" fails; NaN and infinity
    /// are rejected even though they parse.
    /// </summary>
    private static bool TryParseTestScore( string text, out double score )
    {
        return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out score) && !double.IsNaN(score) && !double.IsInfinity(score);
    }

    /// <summary>
    /// The round-trip format writes the shortest text that reads back to the same double, with a
    /// dot as the decimal separator, for example 72.25 gives "72.25".
    /// </summary>
    private static string TestScoreToSql( double score )
    {
        return score.ToString( "R", CultureInfo.InvariantCulture );
    }

    /// <summary>
    /// Doubles each backslash and each single quote, so O'Brien becomes O''Brien inside a quoted
    /// SQL literal; null becomes an empty literal.
    /// </summary>
    private static string EscapeSqlText( string value )
    {
        return ( value ?? "" ).Replace( "\\" , "\\\\" ).Replace( "'" , "''" );
    }

    /// <summary>
    /// Values that look like plain decimal numbers go in unquoted, and anything else is escaped and
    /// quoted: "12" gives 12, "-3.5" gives -3.5, "K" gives 'K', and "1e5" is quoted because the
    /// pattern has no exponent.
    /// </summary>
    private static string ToSqlValue( string value )
    {
        value = value ?? "";
        if( Regex.IsMatch( value , "^-?[0-9]+(\\.[0-9]+)?$" ) )
        {
            return value;
        }
        return "'" + EscapeSqlText( value ) + "'";
    }

   /// <summary>
   /// Validates the score inputs, builds the category or test, grade, score and subject filters,
   /// parses the course menu value, collects the selected students, runs the report queries, links
   /// scores to students, and binds both views. It returns early with an alert on bad scores or
   /// when no student is selected.
   /// </summary>
   protected void btn_search_Click( object sender, EventArgs e )
    {
        double test_low_score = 0.0;
        double test_from_score = 0.0;
        double test_to_score = 0.0;

        bool valid_numbers;
        // "L" means one minimum score; any other choice reads the from and to boxes, and the
        // second box is parsed only if the first one parses.
        if( rbl_test_scores.SelectedValue == "L" )
        {
            valid_numbers = TryParseTestScore( txt_test_min.Text , out test_low_score );
        }
        else
        {
            valid_numbers =
                TryParseTestScore( txt_test_from.Text , out test_from_score ) &&
                TryParseTestScore( txt_test_to.Text , out test_to_score );
        }

        // Stops before any query runs, so the earlier results stay on screen.
        if( !valid_numbers )
        {
            ScriptManager.RegisterClientScriptBlock( update_panel_main, GetType( ), "InvalidTestScore", "alert('Enter a number.');", true );
            return;
        }

        // Table Names
        string string_student_table = SqlTableDefinitions.GetAYearTablename( "Students" );
        // These names come from SqlTableDefinitions for the current year or building, while the
        // test tables below are fixed names.
        string string_course_student_table = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Gradebook_Grades" );
        string string_course_table = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Courses" );
        string string_course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename( "CourseSections" );
        string string_teacher_table = SqlTableDefinitions.GetAYearTablename( "SysInfo_Teachers" );

        // Test Categories
        string string_testscores_table = "TestScores";
        string string_testcodes_table = "Static_TestCodes";
        string string_testcategories_table = "static_test_categories";
        string string_terms_table = "Static_Terms";

        string search_checked = ddl_test_category.SelectedValue;
        string text = "";
        string test_categories_text = "All Tests";
        // A chosen category becomes a filter on z.CategoryNumber, and its name replaces "All
        // Tests" as the label placed in every report row.
        if( search_checked != "All" )
        {
            text = "AND z.CategoryNumber = " + ToSqlValue( search_checked ) + " ";
            DataTable dt_test_category = TelmeLio.DataAccess.RunSqlQuerywithDataTable( "SELECT CategoryName FROM " + string_testcategories_table + " WHERE CategoryNumber = " + ToSqlValue( search_checked ) + ";" );
            if( dt_test_category.Rows.Count > 0 )
            {
                string category_name = dt_test_category.Rows[ 0 ][ "CategoryName" ].ToString();
                test_categories_text = category_name;
            }
        }
        
        // Load user selected Test.
        string selected_test = ddl_test.SelectedValue;
        // When a single test is also chosen, its TestID filter replaces the category filter in
        // text, and the report label becomes the test's name.
        if( search_checked != "All" && selected_test != "All" )
        {
            text = "AND tc.TestID = '" + EscapeSqlText( selected_test ) + "' ";
            DataTable dt_test_code_name = TelmeLio.DataAccess.RunSqlQuerywithDataTable( "SELECT TestName FROM " + string_testcodes_table + " WHERE TestID = " + ToSqlValue( selected_test ) + ";" );
            if( dt_test_code_name.Rows.Count > 0 )
            {
                string subject_name = dt_test_code_name.Rows[ 0 ][ "TestName" ].ToString();
                test_categories_text = subject_name;
            }
        }
        
        // Load Test Grade Range.
        // Text Categories and Tests always on SQL parameter 1.
        string sql_grade_where_clause_text = "";
        string test_grade_from = ddl_test_grade_from.SelectedValue;
        string test_grade_to = ddl_test_grade_to.SelectedValue;

        // Both ends are inclusive; numeric grades go in unquoted and other grade values are quoted
        // by ToSqlValue.
        sql_grade_where_clause_text = " AND ts.Grade BETWEEN " + ToSqlValue( test_grade_from ) + " AND " + ToSqlValue( test_grade_to ) + " ";

        // Load Test Scores Range
        string test_score_sql = "";
        // For example, a minimum of 70 adds "AND ts.Score >= 70", and a range of 60 to 80 adds
        // both bounds, each inclusive.
        if( rbl_test_scores.SelectedValue == "L" )
        {
            // Low Score Selection.
            test_score_sql = " AND ts.Score >= " + TestScoreToSql( test_low_score ) + " ";
        }
        else
        {
            // Between Score Selection.
            test_score_sql =
                " AND ts.Score >= " + TestScoreToSql( test_from_score ) + " AND ts.Score <= " + TestScoreToSql( test_to_score ) + " ";
        }

        // Load Subject Area
        string subject_area_sql = "";
        string selected_subject_area = ddl_subject_area.SelectedValue;
        // "LA" and "ST" expand to sets of codes, while "ALL" and any code not listed add no
        // subject filter.
        switch( selected_subject_area )
        {
            case "EL":
            case "FL":
            case "SS":
            case "C":
            case "M":
            case "O":
            case "R":
            case "S":
            case "W":
                // Only the fixed literals in the case labels reach this string, never free text.
                subject_area_sql = " AND tc.SubjectArea='" + selected_subject_area + "' ";
                break;
            case "LA":
                subject_area_sql = " AND tc.SubjectArea IN ('R','W','LA') ";
                break;
            case "ST":
                subject_area_sql = " AND tc.SubjectArea IN ('M','S') ";
                break;
            case "ALL":
                break;
            default:
                break;
        }

        // School name
        string school_name = Lic_Specs.CurrentBuildingSpecs( ).lic_Name;    // gets the current licensed building number
        school_name = Common_thread_safe.StringCleaner( school_name );          // removes invalids

        // course number and section from menu - remove all specialized characters including the X and the Y
        string course_number_with_section = ddl_course.SelectedValue;

        // The menu value packs course, section and term around the first X and first Y; for
        // example "101X2Y3" gives course "101", section "2" and term "3".
        int first_x_pos = course_number_with_section.IndexOf( "X" );
        int post_x_pos = first_x_pos + 1;
        int first_y_pos = course_number_with_section.IndexOf( "Y" );
        int post_y_pos = first_y_pos + 1;
        int course_num_section_length = course_number_with_section.Length;

        // course number by itself and section by itself
        string course_number_only = course_number_with_section.Substring( 0 , first_x_pos );
        string section_number_only = course_number_with_section.Substring( post_x_pos , first_y_pos - post_x_pos );
        // The term code is everything after the first Y, and it joins Static_Terms to give every
        // report row the same term description.
        string term_code = course_number_with_section.Substring( post_y_pos , ( course_num_section_length - post_y_pos ) );

        // load the teachernum that owns this class
        int course_section_teacher_number = Gradebook.GetCourseSectionTeacherNumber( Convert.ToInt32( course_number_only ) , Convert.ToInt32( section_number_only ) );

        // student list
        string student_sql = "";                                       //first student in the next forloop

        // Builds a comma-separated list of the selected StuRefNum values, such as "5,9,12".
        // Convert.ToInt64 makes each entry a whole number before it goes into the IN lists.
        for( int i = 0; i < lbox_students.Items.Count; i++ )
        {
            if( lbox_students.Items[ i ].Selected == true )
            {
                Int64 sturefnum = Convert.ToInt64( lbox_students.Items[ i ].Value );
                student_sql = student_sql + sturefnum.ToString( ) + ",";
            }
        }

        // An empty list would make the IN clauses invalid, so the handler alerts and stops.
        if( student_sql.Length == 0 )
        {
            ScriptManager.RegisterClientScriptBlock( update_panel_main, GetType( ), "NoStudentSelected", "alert('Select at least one student.');", true );
            return;
        }
        // Removes the trailing comma. The same list then limits the general info query (students
        // in this course section, teacher and term) and both score queries. The general info query
        // sorts names with apostrophes removed, so O'Brien sorts as OBrien.
        student_sql = student_sql.Remove( student_sql.Length - 1 , 1 ); //remove the last comma


        // General Info and StuRefNum - always on SQL parameter 1.
        DataTable general_info_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            "DISTINCT s.StuRefNum , " +
            "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
            "s.Grade AS StudentGrade , " +
            "tch.Teacher AS AdvisorName , " +
            "t.Teacher AS TeacherName , " +
            "'" + EscapeSqlText( school_name ) + "' AS SchoolName , " +
            "trm.TermCodeDescLong AS TermName , " +
            "'" + EscapeSqlText( test_categories_text ) + "' AS CategoryName , " +
            "c.CourseName , " +
            "cs.Period " +
            "FROM " + string_student_table + " s " +
            "JOIN " + string_course_student_table + " sg ON s.StuRefNum = sg.StuRefNum " +
            "LEFT JOIN " + string_teacher_table + " tch ON s.HomeRoom = tch.TeacherNumber " +
            "JOIN " + string_course_sections_table + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID " +
            "JOIN " + string_course_table + " c ON c.CourseNum = cs.CourseNum " +
            "JOIN " + string_teacher_table + " t ON t.TeacherNumber = cs.Teacher " +
            "JOIN " + string_terms_table + " trm ON trm.TermCode = " + ToSqlValue( term_code ) + " " +
            "WHERE sg.CourseNumber = " + course_number_only + " " +
            "AND cs.Teacher = " + course_section_teacher_number.ToString( ) + " " +
            "AND sg.SectionID = " + section_number_only + " " +
            "AND s.StuRefNum IN (" + student_sql + ") " +
            "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;"
            );
        
        // Test Scores Data - always on SQL parameter 2.
        DataTable test_scores_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , tc.TestName , DATE_FORMAT(ts.Date,'%m/%d/%Y' ) AS Date , ts.StuRefNum , " +
            "ts.Grade , ts.Score , ts.TestScoresComment AS Comment " +
            "FROM " + string_testscores_table + " ts " +
            "JOIN " + string_student_table + " s ON s.StuRefNum = ts.StuRefNum " +
            "JOIN " + string_testcodes_table + " tc ON ts.TestID = tc.TestID " +
            "LEFT JOIN " + string_testcategories_table + " z ON tc.CategoryNumber = z.CategoryNumber " +
            "WHERE ts.StuRefNum IN (" + student_sql + ") " + text + " " + subject_area_sql + " " + sql_grade_where_clause_text + " " + test_score_sql +
            "ORDER BY z.SortOrder,ts.Date,tc.TestName;");
        
        // Load Query Data for Sorting Results based on the Menu Selection.

        // Default Order - All Tests or Tests w/o Categories.
        string order_sql_clause_listview = " ORDER BY StudentName,tc.TestName,ts.Date DESC ";

        // Order for a single selected Test.
        if( ddl_test_category.SelectedValue != "All" && ddl_test.SelectedValue != "All" )
        {
            // Option "B" for List View.
            if( rbl_query.SelectedValue == "B" )
            {
                // With option "B" and a single test, each student's scores run from highest to
                // lowest; otherwise rows sort by name, test and then ts.Date descending.
                order_sql_clause_listview = " ORDER BY StudentName,tc.TestName,ts.Score DESC ";
            }

        }

        // This query result is only for the list view results.
        // We want all test to show up regardless of selections, so we must run two queries and duplicate for multiple students.
        DataTable test_scores_listview_datatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , tc.TestName , DATE_FORMAT(ts.Date,'%m/%d/%Y' ) AS Date , ts.StuRefNum , " +
            "ts.Grade , ts.Score , ts.TestScoresComment AS Comment " +
            "FROM " + string_testscores_table + " ts " +
            "JOIN " + string_student_table + " s ON s.StuRefNum = ts.StuRefNum " +
            "JOIN " + string_testcodes_table + " tc ON ts.TestID = tc.TestID " +
            "LEFT JOIN " + string_testcategories_table + " z ON tc.CategoryNumber = z.CategoryNumber " +
            "WHERE ts.StuRefNum IN (" + student_sql + ") " + text + " " + subject_area_sql + " " + sql_grade_where_clause_text + " " + test_score_sql +
            order_sql_clause_listview
        );

        // Create the table clone for the possible modified list view results.
        DataTable test_scores_list_modified = test_scores_listview_datatable.Clone();

        // Update List View Only for a single selected Test.
        if( ddl_test_category.SelectedValue != "All" && ddl_test.SelectedValue != "All" )
        {
            // Update List View for "MR" and "B" Selections.
            if( rbl_query.SelectedValue == "B" || rbl_query.SelectedValue == "MR" )
            {
                // For "B" or "MR", keeps only the first row of each run of equal StudentName
                // values, in the order set above. For example, under "B", scores of 90 and 80 for
                // one student keep only the 90.
                string string_temp_studnent = "";

                // Copies the first row unconditionally and seeds the name that the loop compares
                // against.
                if( test_scores_listview_datatable.Rows.Count > 0 )
                {
                    // Add first record.
                    DataRow rowtoInsert = test_scores_list_modified.NewRow();

                    // Remember the student name to track record changes.
                    string_temp_studnent = test_scores_listview_datatable.Rows[ 0 ][ "StudentName" ].ToString();

                    // Add the student name.
                    rowtoInsert["StudentName"] = string_temp_studnent;

                    // Add other data
                    rowtoInsert["StuRefNum"] = test_scores_listview_datatable.Rows[ 0 ][ "StuRefNum" ];
                    rowtoInsert["TestName"] = test_scores_listview_datatable.Rows[ 0 ][ "TestName" ];
                    rowtoInsert["Date"] = test_scores_listview_datatable.Rows[ 0 ][ "Date" ];
                    rowtoInsert["Grade"] = test_scores_listview_datatable.Rows[ 0 ][ "Grade" ];
                    rowtoInsert["Score"] = test_scores_listview_datatable.Rows[ 0 ][ "Score" ];
                    rowtoInsert["Comment"] = test_scores_listview_datatable.Rows[ 0 ][ "Comment" ];

                    // Set row changes.
                    test_scores_list_modified.Rows.Add( rowtoInsert );
                }
                
                // Starts at 1 because row 0 is already copied; a row is added only when the name
                // differs from the previous kept row's name.
                for( int i = 1; i < test_scores_listview_datatable.Rows.Count; i++ )
                {
                    string string_temp_new_student = test_scores_listview_datatable.Rows[ i ][ "StudentName" ].ToString();

                    // If different, then add the modified record.
                    if( !( string_temp_studnent.Equals( string_temp_new_student ) ) )
                    {
                        // A name change marks the start of the next student's rows, so this row is
                        // the first one for that student.
                        DataRow rowtoInsert = test_scores_list_modified.NewRow();

                        // Remember the student name to track record changes.
                        string_temp_studnent = test_scores_listview_datatable.Rows[ i ][ "StudentName" ].ToString();

                        // Add the student name.
                        rowtoInsert["StudentName"] = string_temp_studnent;

                        // Add other data
                        rowtoInsert["StuRefNum"] = test_scores_listview_datatable.Rows[ i ][ "StuRefNum" ];
                        rowtoInsert["TestName"] = test_scores_listview_datatable.Rows[ i ][ "TestName" ];
                        rowtoInsert["Date"] = test_scores_listview_datatable.Rows[ i ][ "Date" ];
                        rowtoInsert["Grade"] = test_scores_listview_datatable.Rows[ i ][ "Grade" ];
                        rowtoInsert["Score"] = test_scores_listview_datatable.Rows[ i ][ "Score" ];
                        rowtoInsert["Comment"] = test_scores_listview_datatable.Rows[ i ][ "Comment" ];

                        // Set row changes.
                        test_scores_list_modified.Rows.Add( rowtoInsert );
                    }
                }

            }

        }
            
        // inset the student name -current row - students name record
        DataSet dataset = new DataSet();

        // Table indexes matter: index 0 is the parent (students) and index 1 is the child
        // (scores), as used by the relation and the repeater binding below.
        dataset.Tables.Add( general_info_dt ); //source - 0
        dataset.Tables.Add( test_scores_dt ); //test scores - 1

        //foriegn key is stuRefNum
        DataRelation relation = new DataRelation( "StuRefNum" , dataset.Tables[ 0 ].Columns[ "StuRefNum" ] , dataset.Tables[ 1 ].Columns[ "StuRefNum" ] );
        // By default, adding the relation also adds constraints, so each StuRefNum must be unique
        // in the parent table and each score's StuRefNum must appear there, or Add throws.
        dataset.Relations.Add( relation );

        // Display the full report - main.
        rpt_student.DataSource = dataset.Tables[ 0 ].DefaultView;
        // Binding raises rpt_student_OnItemDataBound for each student, which needs the relation
        // added just above.
        rpt_student.DataBind();

        // Display only the selected data on the list - list.
        lbl_List_summary_school.Text = school_name;
        // The list labels show the menu texts, while the full report carries the category or test
        // name from the query.
        lbl_list_test_category.Text = "Test Category: " + ddl_test_category.SelectedItem.Text;
        lbl_list_subject_area.Text = "Subject Area: " + ddl_subject_area.SelectedItem.Text;
        lbl_list_test.Text = "Test: " + ddl_test.SelectedItem.Text;

        // Display modified List only for a single selected Test.
        if( ddl_test_category.SelectedValue != "All" && ddl_test.SelectedValue != "All" )
        {
            // Display List for "MR" and "B" Selections.
            if( rbl_query.SelectedValue == "B" || rbl_query.SelectedValue == "MR" )
            {
                // Display Modified Results for List.
                rpt_test_scores_list.DataSource = test_scores_list_modified;
            }
            else
            {
                // Display Default Results for List.
                rpt_test_scores_list.DataSource = test_scores_listview_datatable;
            }

        }
        else
        {

            // Display Default Results for List.
            rpt_test_scores_list.DataSource = test_scores_listview_datatable;

        }

        // The list source depends on the single-test and option checks above; all other cases bind
        // the unmodified list table.
        rpt_test_scores_list.DataBind();

        // An empty student result disables list printing; btn_print is only switched on here, and
        // its visibility is set by the report view handler.
        if( general_info_dt.Rows.Count > 0 )
        {
            // show the view and print options
            btn_print.Enabled = true;
            btn_print_list.Enabled = true;
        }
        else
        {
            btn_print_list.Enabled = false;
        }

        // load correct panel based on the radio button selected
        if( rbl_report_view.SelectedValue == "L" )
        {
            // "L" shows the list and "F" shows the full report; any other value hides both panels.
            pnl_list.Visible = true;
        }
        else
        {
            pnl_list.Visible = false;
        }


        if( rbl_report_view.SelectedValue == "F" )
        {
            pnl_main.Visible = true;
        }
        else
        {
            pnl_main.Visible = false;
        }

        // Pushes the rebound repeaters, labels and panel changes to the browser in the partial
        // update.
        update_panel_main.Update( );
    }

    /// <summary>
    /// Fills the category menu in SortOrder order; if the table is empty, the menu stays unbound
    /// and gets no "All" item.
    /// </summary>
    protected void LoadTestCategories( )
    {
        string string_testcategories_table = "static_test_categories";

        DataTable test_category_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT CategoryName , CategoryNumber " +
         "FROM " + string_testcategories_table + " " +
         "ORDER BY SortOrder");

        if( test_category_dt.Rows.Count > 0 )
        {
            ddl_test_category.DataSource = test_category_dt;
            ddl_test_category.DataTextField = "CategoryName";
            ddl_test_category.DataValueField = "CategoryNumber";
            ddl_test_category.DataBind();
            // Insert with a string makes an item whose text and value are both "All", which is the
            // value every "All" check on this page compares against.
            ddl_test_category.Items.Insert( 0 , "All" );
        }
    }

    /// <summary>
    /// Fills the subject area menu with codes as values, which LoadTestsAndSubtests and the search
    /// switch match against.
    /// </summary>
    protected void LoadTestSubjectAreas( )
    {
        string string_tests_subject_areas_table = "static_test_subject_areas";

        DataTable subject_area_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT SubjectName , SubjectCode " +
         "FROM " + string_tests_subject_areas_table + " " +
         "ORDER BY SubjectCode"
    );

        // With no rows the menu is left as it was, so the handlers receive whatever selection it
        // already holds.
        if( subject_area_dt.Rows.Count > 0 )
        {
            ddl_subject_area.DataSource = subject_area_dt;
            ddl_subject_area.DataTextField = "SubjectName";
            ddl_subject_area.DataValueField = "SubjectCode";
            ddl_subject_area.DataBind();
        }
    }

    /// <summary>
    /// Rebuilds the test menu from the current category and subject area, then selects "All".
    /// Page_Load and both menu change handlers call it.
    /// </summary>
    protected void LoadTestsAndSubtests( )
    {
        string string_testcodes_table = "Static_TestCodes";

        string SearchChecked = ddl_test_category.SelectedValue;
        string text = "";
        string selected_subject_area = ddl_subject_area.SelectedValue;

        // Builds only the subject condition; the WHERE or AND prefix is added below, depending on
        // whether a category is also filtered.
        switch( selected_subject_area )
        {
            case "EL":
            case "FL":
            case "SS":
            case "C":
            case "M":
            case "O":
            case "R":
            case "S":
            case "W":
                text = " SubjectArea='" + selected_subject_area + "' ";
                break;
            case "LA":
                text = " SubjectArea IN ('R','W','LA') ";
                break;
            case "ST":
                text = " SubjectArea IN ('M','S') ";
                break;
            case "ALL":
                // Leave the "text" variable blank
                break;
            default:
                break;
        }

        // With category "All", tests from every category are offered, limited only by subject
        // area.
        if( SearchChecked == "All" )
        {
            // This state is only until the category is changed to a valid "Coutrse Category".
            // Load All Available SubTest, because the TestID is unique and does not condflict with other categories.
            if( selected_subject_area != "ALL" )
            {
                // With subject area "ALL", text stays empty, so no WHERE is added and all tests
                // are listed.
                text = "WHERE " + text;
            }


            DataTable test_name_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT TestName, TestID " +
             "FROM " + string_testcodes_table + " " + text + " " +
             "ORDER BY TestName"
            );

            if( test_name_dt.Rows.Count > 0 )
            {
                ddl_test.DataSource = test_name_dt;
                ddl_test.DataTextField = "TestName";
                ddl_test.DataValueField = "TestID";
                ddl_test.DataBind();
                ddl_test.Items.Insert( 0 , "All" );
            }
        }
        else
        {
            if( selected_subject_area != "ALL" )
            {
                // The category is the main WHERE condition here, so the subject condition is
                // joined with AND.
                text = "AND " + text;
            }


            DataTable test_name_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT TestName, TestID " +
             "FROM " + string_testcodes_table + " " +
             "WHERE CategoryNumber = " + ToSqlValue( SearchChecked ) + " " + text + " " +
             "ORDER BY TestName"
        );

            if( test_name_dt.Rows.Count > 0 )
            {
                ddl_test.DataSource = test_name_dt;
                ddl_test.DataTextField = "TestName";
                ddl_test.DataValueField = "TestID";
                ddl_test.DataBind();
                ddl_test.Items.Insert( 0 , "All" );
            }
        }

        // Resets the test choice so the query options and search start from all tests after any
        // menu change.
        ddl_test.SelectedValue = "All";
    }



    /// <summary>
    /// Fills the student list with students still in the selected course section, limited to the
    /// teacher who owns that section, sorted by name with apostrophes removed.
    /// </summary>
    protected void LoadStudents( )
    {
        // Table Names
        string string_student_table = SqlTableDefinitions.GetAYearTablename( "Students" );
        string string_course_student_table = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Gradebook_Grades" );
        string string_course_table = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Courses" );
        string string_course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename( "CourseSections" );

        // course number and section from menu - remove all specialized characters including the X and the Y
        string course_number_with_section = ddl_course.SelectedValue;

        // Uses the same X and Y parsing as the search handler; the term part after Y is not needed
        // here.
        int first_x_pos = course_number_with_section.IndexOf( "X" );
        int post_x_pos = first_x_pos + 1;
        int first_y_pos = course_number_with_section.IndexOf( "Y" );

        // course number by itself and section by itself
        string course_number_only = course_number_with_section.Substring( 0 , first_x_pos );
        string section_number_only = course_number_with_section.Substring( post_x_pos , first_y_pos - post_x_pos );

        // load the teachernum that owns this class
        int course_section_teacher_number = Gradebook.GetCourseSectionTeacherNumber( Convert.ToInt32( course_number_only ) , Convert.ToInt32( section_number_only ) );

        // UNION merges both SELECTs and drops duplicate rows, and the final ORDER BY sorts the
        // combined result.
        DataTable students_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT s.StuRefNum AS DataValueField , CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField " +
            "FROM " + string_student_table + " s " +
            "JOIN " + string_course_student_table + " sg ON s.StuRefNum = sg.StuRefNum " +
            "JOIN " + string_course_sections_table + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID " +
            "JOIN " + string_course_table + " c ON c.CourseNum = cs.CourseNum " +
            "WHERE c.CourseNum = " + course_number_only + " " +
            "AND cs.Teacher = " + course_section_teacher_number.ToString( ) + " " +
            "AND cs.SectionID = " + section_number_only + " " +
            "AND sg.IsStudentStillInClass = 1 " +
            "UNION " +
            "SELECT DISTINCT s.StuRefNum AS DataValueField , CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField " +
            "FROM " + string_student_table + " s " +
            "JOIN " + string_course_student_table + " sg ON s.StuRefNum = sg.StuRefNum " +
            "JOIN " + string_course_sections_table + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID " +
            "JOIN " + string_course_table + " c ON c.CourseNum = cs.CourseNum " +
            "WHERE c.CourseNum = " + course_number_only + " " +
            "AND cs.Teacher = " + course_section_teacher_number.ToString( ) + " " +
            "AND cs.SectionID = " + section_number_only + " " +
            "AND sg.IsStudentStillInClass = 1 " +
            "ORDER BY REPLACE(DataTextField, '''', '');" );

        // The value field is StuRefNum, which btn_search_Click converts to Int64 for its IN lists.
        lbox_students.DataValueField = "DataValueField";
        lbox_students.DataSource = students_dt;
        lbox_students.DataTextField = "DataTextField";
        lbox_students.DataBind( );
        update_panel_main.Update( );
    }

    /// <summary>
    /// A new course means a new student list, so the select-all box is cleared to match the empty
    /// selection.
    /// </summary>
    protected void ddl_course_SelectedIndexChanged( object sender, EventArgs e )
    {
        LoadStudents( );
        cb_students_select_all.Checked = false;
    }

    /// <summary>
    /// Resets the query option to "A" because LoadTestsAndSubtests sets the test to "All", which
    /// disables options 1 and 2.
    /// </summary>
    protected void ddl_test_category_SelectedIndexChanged( object sender, EventArgs e )
    {
        LoadTestsAndSubtests( );
        EnableQueryOptions();

        rbl_query.SelectedValue = "A";
    }

    /// <summary>
    /// Same reset as the category change, since a new subject area also reloads the test menu with
    /// "All" selected.
    /// </summary>
    protected void ddl_subject_area_SelectedIndexChanged( object sender, EventArgs e )
    {
        LoadTestsAndSubtests();
        EnableQueryOptions();

        rbl_query.SelectedValue = "A";
    }

    /// <summary>
    /// Choosing "All" disables options 1 and 2, so the selection falls back to "A".
    /// </summary>
    protected void ddl_test_SelectedIndexChanged( object sender, EventArgs e )
    {
        EnableQueryOptions();

        // Force only "All" Selection to avoid Empty Results. 
        if( ddl_test.SelectedValue == "All" )
        {
            rbl_query.SelectedValue = "A";
        }
    }

    /// <summary>
    /// Expects at least three query options; the first is always enabled, and the other two are
    /// enabled only when both a category and a single test are chosen.
    /// </summary>
    protected void EnableQueryOptions()
    {
        rbl_query.Items[ 0 ].Enabled = true;
        rbl_query.Items[ 1 ].Enabled = ( ddl_test_category.SelectedValue != "All" && ddl_test.SelectedValue != "All" );
        rbl_query.Items[ 2 ].Enabled = ( ddl_test_category.SelectedValue != "All" && ddl_test.SelectedValue != "All" );
    }

    /// <summary>
    /// Switches between the list view ("L") and the full view ("F"), showing each panel only with
    /// its own print button.
    /// </summary>
    protected void rbl_report_view_OnSelectedIndexChanged( object sender, EventArgs e )
    {
        pnl_list.Visible = ( rbl_report_view.SelectedValue == "L" );
        btn_print_list.Visible = ( rbl_report_view.SelectedValue == "L" );

        pnl_main.Visible = ( rbl_report_view.SelectedValue == "F" );
        btn_print.Visible = ( rbl_report_view.SelectedValue == "F" );
    }


}
