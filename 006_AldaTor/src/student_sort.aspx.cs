using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>
/// Lets a teacher reorder a course roster by storing ClassSortOrder on each Gradebook_Grades row.
/// Every change writes to the database and then rebinds through LoadStudents.
/// </summary>
public class student_sort : Page {
	protected Panel pnl_courses_loaded_NOT;
	protected Label lbl_run_office_to_teacher;
	protected progress ucProgress;
	protected Panel pnl_courses_loaded;
	protected UpdatePanel update_panel_main;
	protected HiddenField hdn_course_number;
	protected HiddenField hdn_course_section_id;
	protected HiddenField hdn_grade_term_code;
	protected Label lbl_course_number;
	protected DropDownList ddl_courses;
	protected Label lbl_sort_by;
	protected Panel pnl_sort_by;
	protected DropDownList ddl_sorting_options;
	protected Button btn_sort;
	protected Label lbl_Sorted_List;
	protected Panel pnl_main;
	protected GridView gv_main;
	protected UpdatePanel update_panel_links;

	protected void Page_Load( object sender , EventArgs e ) {
		if ( !IsPostBack ) {
			// if this is a sub, make sure they have Gradebook access
			if ( Convert.ToInt32( Session[ "SubstituteNumber" ] ) > 0 && !Convert.ToBoolean( Session[ "IsSubstituteGradebookAccess" ] ) )
				HttpContext.Current.Response.Redirect( "~/NotAuth.aspx" );

			// load teacher's courses
			LoadTeacherCourseSections();

			// do they have any courses?
			if ( ddl_courses.Items.Count < 1 ) {
				pnl_courses_loaded_NOT.Visible = true;
				pnl_courses_loaded.Visible = false;
			}
			// yes, they have courses
			else {
				pnl_courses_loaded_NOT.Visible = false;
				pnl_courses_loaded.Visible = true;

				// select the previously selected course, or the first one if none selected
				string session_courseNumberSection = Session[ "CourseNumberSection" ].ToString();
				// The session value must match an item in the course list; setting SelectedValue
				// to a value that is not in the list throws.
				if ( session_courseNumberSection != "" )
					ddl_courses.SelectedValue = session_courseNumberSection;
				else
					ddl_courses.SelectedIndex = 0;

				LoadStudents();
			}

			// Office users can view the roster but cannot change its order.
			if ( Convert.ToInt32( Session[ "OfficeUserID" ] ) != 0 )
				DisableControls();
		}
	}

	protected void DisableControls() {
		ddl_sorting_options.Enabled = false;
		btn_sort.Enabled = false;
		pnl_main.Enabled = false;
		update_panel_main.Update();
	}

	protected void btn_default_sort_Click( object sender , EventArgs e ) {
		// "sender" is null if this is called from somewhere other than a button
		Button btn = null;
		if ( sender != null )
			btn = (Button)sender;

		int prefKey = Convert.ToInt32( ddl_sorting_options.SelectedValue );
		string ob = "";
		// Options 2 and 4 put students still in the class before withdrawn ones. Any other value
		// leaves ob empty, so the alert is shown, but the query below still runs without an ORDER
		// BY.
		if ( prefKey == 4 )
			ob = "ORDER BY IsStudentStillInClass DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
		else if ( prefKey == 3 )
			ob = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
		else if ( prefKey == 2 )
			ob = "ORDER BY IsStudentStillInClass DESC, REPLACE(s.FirstName, '''', ''), s.LastName, s.MiddleName;";
		else if ( prefKey == 1 )
			ob = "ORDER BY REPLACE(s.FirstName, '''', ''), s.LastName, s.MiddleName;";
		else {
			string message = "<script language='javascript'>alert('Please select a valid sorting preference'); </script>";
			ScriptManager.RegisterClientScriptBlock( this , typeof( Page ) , "noClassesScript" , message , false );
		}

		// get table names
		string tn_students = SqlTableDefinitions.GetAYearTablename( "Students" );
		string tn_gradebookGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Gradebook_Grades" );
		string tn_courseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename( "CourseSections" );
		string tn_gradebookCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Gradebook_Courses" );

		// get current teacher's numbers
		int currentTeacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();

		// get course/section numbers
		string courseSection = ddl_courses.SelectedValue;
		int strCountFirstUnderscore = courseSection.IndexOf( "X" );
		int strIndexFirstNumber = strCountFirstUnderscore + 1;
		int strCountSecondUnderscore = courseSection.IndexOf( "Y" );
		// The selected value has the form "<course>X<section>Y<teacher>"; e.g. "1234X5Y678" gives
		// course 1234 and section 5. A value with no "X" or "Y" makes Substring throw.
		int courseNumber = Convert.ToInt32( courseSection.Substring( 0 , strCountFirstUnderscore ) );
		int courseSectionId = Convert.ToInt32( courseSection.Substring( strIndexFirstNumber , strCountSecondUnderscore - strIndexFirstNumber ) );
		// The teacher number comes from the course section itself rather than from the value's
		// tail, so the roster query filters on the section's own teacher.
		int courseTeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber( courseNumber , courseSectionId );

		// get the students in this course
		string s = "SELECT " +
						"DISTINCT s.StuRefNum , " +
						"s.LastName , " +
						"s.FirstName , " +
						"sg.GradesID , " +
						"sg.ClassSortOrder , " +
						"sg.CourseNumber , " +
						"sg.SectionID ," +
						"sg.IsStudentStillInClass " +
						"FROM " + tn_students + " s " +
						"JOIN " + tn_gradebookGrades + " sg " +
						"ON s.StuRefNum = sg.StuRefNum " +
						"JOIN " + tn_gradebookCourses + " gc " +
						"ON gc.CourseNumber = sg.CourseNumber " +
						"AND gc.SectionID = sg.SectionID " +
						"WHERE " +
						"gc.CourseNumber = " + courseNumber.ToString() + " " +
						"AND gc.SectionID = " + courseSectionId.ToString() + " " +
						"AND gc.TeacherNumber = " + courseTeacherNumber.ToString() + " " +
						ob;
		DataTable studentDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable( s );
		string sql = "";
		// Sort orders are renumbered 1..n in the order the query returned; e.g. three students get
		// 1, 2 and 3, which replaces every earlier manual order.
		for ( int i = 0; i < studentDataTable.Rows.Count; i++ ) {
			// get primary key info
			int gid = Convert.ToInt32( studentDataTable.Rows[ i ][ "GradesID" ] );
			long stuNum = Convert.ToInt64( studentDataTable.Rows[ i ][ "StuRefNum" ] );

			// set class sort order
			int sortOrder = i + 1;

			// add sql statement
			sql += "UPDATE " + tn_gradebookGrades + " " +
					"SET ClassSortOrder = " + sortOrder.ToString() + " " +
					"WHERE GradesID = " + gid.ToString() + " " +
					"AND StuRefNum = " + stuNum.ToString() + " " +
					"AND CourseNumber = " + courseNumber.ToString() + " " +
					"AND SectionID = " + courseSectionId.ToString() + ";";
		}
		// All updates run in one transaction, so a failed statement leaves the previous order
		// whole instead of half renumbered.
		if ( sql != "" )
			TelmeLio.DataAccess.RunNonQueryTransaction( sql );

		LoadStudents();
	}

	protected void LoadTeacherCourseSections() {
		int currentTeacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();
		bool csn = Convert.ToBoolean( AldaTor.Gradebook.GetSessionObj( "IsIncludeExamsInCourseMenus" ) );
		bool csv = true;
		int csm = Convert.ToInt32( AldaTor.Gradebook.GetSessionObj( "DefaultTermCode" ) );
		DataTable courseSectionsDataTable = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections( currentTeacherNum , csv , csm , csn , 0 );
		// Accepting changes before the loop means the Delete calls below mark rows as deleted
		// without removing them, so the indexes stay stable while the loop runs.
		courseSectionsDataTable.AcceptChanges();
		for ( int i = 0; i < courseSectionsDataTable.Rows.Count; i++ ) {
			// current indexed row values
			int tn = Convert.ToInt32( courseSectionsDataTable.Rows[ i ][ "TeacherNumber" ] );
			int cst = Convert.ToInt32( courseSectionsDataTable.Rows[ i ][ "Teacher2GradebookAccess" ] );

			// if there is a 2nd teacher...
			if ( currentTeacherNum != tn ) {
				// and teacher 2 does not have access...
				if ( cst == 1 )
					// delete the row
					courseSectionsDataTable.Rows[ i ].Delete();
			}
			// else, no delete..
		}
		courseSectionsDataTable.AcceptChanges(); // this removes the rows marked as deleted from the datatable

		// bind the courses to the drop-down
		ddl_courses.DataSource = courseSectionsDataTable;
		// Each item's value has the form "<course>X<section>Y<teacher>", which the sort and load
		// methods parse.
		ddl_courses.DataValueField = "CourseNumberSection";
		ddl_courses.DataTextField = "CourseSectionName";
		ddl_courses.DataBind();
	}

	protected void LoadStudents() {
		// get table names
		string tn_students = SqlTableDefinitions.GetAYearTablename( "Students" );
		string tn_gradebookGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Gradebook_Grades" );
		string tn_courseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename( "CourseSections" );
		string tn_gradebookCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Gradebook_Courses" );

		// get current teacher's numbers
		int currentTeacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();

		// get course/section numbers
		string courseSection = ddl_courses.SelectedValue;
		int strCountFirstUnderscore = courseSection.IndexOf( "X" );
		int strIndexFirstNumber = strCountFirstUnderscore + 1;
		int strCountSecondUnderscore = courseSection.IndexOf( "Y" );
		int strIndexSecondNumber = strCountSecondUnderscore + 1;
		int strLength = courseSection.Length;
		int courseNumber = Convert.ToInt32( courseSection.Substring( 0 , strCountFirstUnderscore ) );
		int courseSectionId = Convert.ToInt32( courseSection.Substring( strIndexFirstNumber , strCountSecondUnderscore - strIndexFirstNumber ) );
		// The teacher number is parsed here, but the query filters on the current teacher, who may
		// also be the section's additional teacher with access 2.
		int courseTeacherNumber = Convert.ToInt32( courseSection.Substring( strIndexSecondNumber , strLength - strIndexSecondNumber ) );

		// set hidden fields
		hdn_course_number.Value = courseNumber.ToString();
		hdn_course_section_id.Value = courseSectionId.ToString();

		// get students
		string s = "SELECT " +
						"DISTINCT s.StuRefNum , " +
						"(CASE WHEN sg.IsStudentStillInClass = 0 THEN CONCAT('*', s.LastName, ', ', s.FirstName) ELSE CONCAT(s.LastName, ', ', s.FirstName) END) AS StudentName , " +
						"sg.GradesID , " +
						"sg.ClassSortOrder , " +
						"sg.CourseNumber , " +
						"sg.SectionID ," +
						"sg.IsStudentStillInClass " +
						"FROM " + tn_students + " s " +
						"JOIN " + tn_gradebookGrades + " sg " +
						"ON s.StuRefNum = sg.StuRefNum " +
						"JOIN " + tn_gradebookCourses + " gc " +
						"ON gc.CourseNumber = sg.CourseNumber " +
						"AND gc.SectionID = sg.SectionID " +
						"JOIN " + tn_courseSections + " cs " +
						"ON cs.CourseNum = gc.CourseNumber " +
						"AND cs.SectionID = gc.SectionID " +
						"AND cs.Teacher = gc.TeacherNumber " +
						"WHERE " +
						"gc.CourseNumber = " + courseNumber.ToString() + " " +
						"AND gc.SectionID = " + courseSectionId.ToString() + " " +
						"AND (gc.TeacherNumber = " + currentTeacherNum.ToString() + " " +
						"OR (cs.AdditionalTeacher1 = " + currentTeacherNum.ToString() + " " +
						"AND cs.Teacher2GradebookAccess = 2)) " +
						"ORDER BY sg.ClassSortOrder, " +
						"REPLACE(s.LastName, '''', ''), " +
						"s.FirstName, " +
						"s.MiddleName;";
		DataTable studentDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable( s );

		// first check to see if the class sort order has been picked up and if so, reset the class sort order starting at 1 so the class sort order doesn't skip order numbers of defaulted (ie, value of 999) students
		int originalStudentListCount = studentDataTable.Rows.Count;
		// A sort order of 0 marks students who have no position yet. If every row is 0, the whole
		// roster is numbered 1..n in query order; otherwise only those rows are placed after the
		// highest manual value.
		DataRow[] preExistingStudents = studentDataTable.Select( "ClassSortOrder = 0" , "StudentName" );
		string sql = "";
		if ( preExistingStudents.Length != 0 ) {
			// if the class sort order has all values of 0 (eg, when the rep updates their schedule and the default sort order gets clobbered with 0), start at 1
			if ( preExistingStudents.Length == originalStudentListCount ) {
				int i = 0;
				for ( i = 0; i < studentDataTable.Rows.Count; i++ ) {
					// increment the sort order by 1 to account for counting up from 0
					int sortOrder = i + 1;

					// get primary key info
					long stuNum = Convert.ToInt64( studentDataTable.Rows[ i ][ "StuRefNum" ] );
					int csn = Convert.ToInt32( studentDataTable.Rows[ i ][ "CourseNumber" ] );
					int sid = Convert.ToInt32( studentDataTable.Rows[ i ][ "SectionID" ] );

					// add sql statement
					sql += "UPDATE " + tn_gradebookGrades + " " +
							"SET ClassSortOrder = " + sortOrder.ToString() + " " +
							"WHERE StuRefNum = " + stuNum.ToString() + " " +
							"AND CourseNumber = " + csn.ToString() + " " +
							"AND SectionID = " + sid.ToString() + ";";
				}
			}
			// if only some students' sort orders are 0...
			else {
				// get the highest number that reps assigned as the class sort order (this is always less than 999 as 999 is the default value)
				int highestUserProvidedClassSortOrder = Convert.ToInt32( studentDataTable.Compute( "MAX(ClassSortOrder)" , "ClassSortOrder < 999" ) ) + 1;

				// find students without reps assigned class sort orders
				foreach ( DataRow studentRow in preExistingStudents ) {
					// update their class sort order to be after the order the reps already assigned
					sql += "UPDATE " + tn_gradebookGrades + " " +
							"SET ClassSortOrder = " + highestUserProvidedClassSortOrder.ToString() + " " +
							"WHERE StuRefNum = " + Convert.ToInt64( studentRow[ "StuRefNum" ] ).ToString() + " " +
							"AND CourseNumber = " + Convert.ToInt32( studentRow[ "CourseNumber" ] ).ToString() + " " +
							"AND SectionID = " + Convert.ToInt32( studentRow[ "SectionID" ] ).ToString() + ";";

					// increment counter for next iteration
					highestUserProvidedClassSortOrder++;
				}
			}

			// if any changes were made, update the DB
			if ( sql != "" )
				TelmeLio.DataAccess.RunNonQueryTransaction( sql );

			// reload students
			studentDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable( s );
		}

		// START set POSSIBLY MISSING class sort order values for students who withdrew from class while still enrolled in school (ie, [their termdrop date is <5-31-20]34000) to 999
		DataRow[] missingStudents = studentDataTable.Select( "ClassSortOrder = 999" , "IsStudentStillInClass DESC, StudentName" );
		string sql_missingStudents = "";
		if ( missingStudents.Length != 0 ) {
			int sortOrder_missingStudents = 1;

			// get the highest number that reps assigned as the class sort order
			string maxOrder = studentDataTable.Compute( "MAX(ClassSortOrder)" , "ClassSortOrder < 999" ).ToString();
			// Compute returns DBNull when no row matches, and DBNull converts to an empty string,
			// which is why the empty check is made.
			if ( maxOrder != "" )
				sortOrder_missingStudents = Convert.ToInt32( maxOrder ) + 1;

			// find students without reps assigned class sort orders
			foreach ( DataRow studentRow in missingStudents ) {
				// update their class sort order to be after the order the reps already assigned
				sql_missingStudents += "UPDATE " + tn_gradebookGrades + " " +
							"SET ClassSortOrder = " + sortOrder_missingStudents.ToString() + " " +
							"WHERE StuRefNum = " + Convert.ToInt64( studentRow[ "StuRefNum" ] ).ToString() + " " +
							"AND CourseNumber = " + Convert.ToInt32( studentRow[ "CourseNumber" ] ).ToString() + " " +
							"AND SectionID = " + Convert.ToInt32( studentRow[ "SectionID" ] ).ToString() + ";";

				// increment counter for next iteration
				sortOrder_missingStudents++;
			}

			// if any changes were made, update the DB
			if ( sql_missingStudents != "" )
				TelmeLio.DataAccess.RunNonQueryTransaction( sql_missingStudents );

			// reload students
			studentDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable( s );
		}
		// END set POSSIBLY MISSING class sort order values for students who withdrew from class while still enrolled in school (ie, [their termdrop date is <5-31-20]34000) to 999

		// bind the students to the grid
		gv_main.DataSource = studentDataTable;
		gv_main.DataBind();

		// programmatically hide the up/down links for the first/last row objects
		int lastRow = gv_main.Rows.Count - 1;
		// The first row loses its up arrow and the last row its down arrow, so a swap never
		// reaches outside the grid. An empty grid skips this.
		if ( lastRow >= 0 ) {
			( ( PlaceHolder )gv_main.Rows[ 0 ].FindControl( "ph_up" ) ).Visible = true;
			( ( ImageButton )gv_main.Rows[ 0 ].FindControl( "img_up" ) ).Visible = false;
			( ( ImageButton )gv_main.Rows[ lastRow ].FindControl( "img_down" ) ).Visible = false;
		}

		update_panel_main.Update();
	}

	protected void ddl_courses_SelectedIndexChanged( object sender , EventArgs e ) {
		// get the selected value from the drop down
		string courseSectionValue = ddl_courses.SelectedValue;

		// store the selected value in a session var
		Session[ "CourseNumberSection" ] = courseSectionValue;

		LoadStudents();
	}

	protected void gv_main_OnRowDataBound( object sender , GridViewRowEventArgs e ) {
		if ( e.Row.RowType == DataControlRowType.DataRow ) {
			// get the link buttons
			ImageButton imgUp = ( ImageButton )e.Row.FindControl( "img_up" );
			ImageButton imgDown = ( ImageButton )e.Row.FindControl( "img_down" );

			// ref: https://stackoverflow.com/questions/7681399/getting-linkbutton-in-repeateritem-to-work-with-updatepanel

			// reference them against the script manager
			ScriptManager.GetCurrent( this ).RegisterAsyncPostBackControl( imgUp );
			ScriptManager.GetCurrent( this ).RegisterAsyncPostBackControl( imgDown );
		}
	}

	protected void gv_main_RowDataCommand( object sender , GridViewCommandEventArgs e ) {
		// get table names
		string tn_gradebookGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Gradebook_Grades" );

		// get the row / total rows coumt
		int totalRows = gv_main.Rows.Count;
		// The command argument is the grid row index. "up" swaps with row index-1 and "down" with
		// index+1, using the ClassSortOrder values shown in the grid labels.
		int argRowIndex = Convert.ToInt32( e.CommandArgument );

		// determine index of rows to swap...
		// input swap row
		int iRowIndex = argRowIndex - 1;
		// output swap row
		int oRowIndex = argRowIndex + 1;

		// get the PK for each (they should always be the same, but checking different row values just to be safe)
		// current
		long stuNumCurrent = Convert.ToInt64( ( ( Label )gv_main.Rows[ argRowIndex ].FindControl( "lbl_sturefnum" ) ).Text );
		int courseNumCurrent = Convert.ToInt32( ( ( Label )gv_main.Rows[ argRowIndex ].FindControl( "lbl_course_number" ) ).Text );
		int secIdCurrent = Convert.ToInt32( ( ( Label )gv_main.Rows[ argRowIndex ].FindControl( "lbl_section_id" ) ).Text );
		int classSortOrderCurrent = Convert.ToInt32( ( ( Label )gv_main.Rows[ argRowIndex ].FindControl( "lbl_sort" ) ).Text );

		// init SQL statements
		string sql_1 = "";
		string sql_2 = "";
		string sql_3 = "";

		// swap with the row above or below
		if ( e.CommandName == "up" ) {
			// input swap row
			long stuNumInput = Convert.ToInt64( ( ( Label )gv_main.Rows[ iRowIndex ].FindControl( "lbl_sturefnum" ) ).Text );
			int courseNumInput = Convert.ToInt32( ( ( Label )gv_main.Rows[ iRowIndex ].FindControl( "lbl_course_number" ) ).Text );
			int secIdInput = Convert.ToInt32( ( ( Label )gv_main.Rows[ iRowIndex ].FindControl( "lbl_section_id" ) ).Text );
			int classSortOrderInput = Convert.ToInt32( ( ( Label )gv_main.Rows[ iRowIndex ].FindControl( "lbl_sort" ) ).Text );

			sql_1 = "UPDATE " + tn_gradebookGrades + " " +
					"SET ClassSortOrder = " + classSortOrderInput.ToString() + " " +
					"WHERE StuRefNum = " + stuNumCurrent.ToString() + " " +
					"AND CourseNumber = " + courseNumCurrent.ToString() + " " +
					"AND SectionID = " + secIdCurrent.ToString() + ";";

			sql_2 = "UPDATE " + tn_gradebookGrades + " " +
					"SET ClassSortOrder = " + classSortOrderCurrent.ToString() + " " +
					"WHERE StuRefNum = " + stuNumInput.ToString() + " " +
					"AND CourseNumber = " + courseNumInput.ToString() + " " +
					"AND SectionID = " + secIdInput.ToString() + ";";
		}

		if ( e.CommandName == "down" ) {
			// output swap row
			long stuNumOutput = Convert.ToInt64( ( ( Label )gv_main.Rows[ oRowIndex ].FindControl( "lbl_sturefnum" ) ).Text );
			int courseNumOutput = Convert.ToInt32( ( ( Label )gv_main.Rows[ oRowIndex ].FindControl( "lbl_course_number" ) ).Text );
			int secIdOutput = Convert.ToInt32( ( ( Label )gv_main.Rows[ oRowIndex ].FindControl( "lbl_section_id" ) ).Text );
			int classSortOrderOutput = Convert.ToInt32( ( ( Label )gv_main.Rows[ oRowIndex ].FindControl( "lbl_sort" ) ).Text );

			sql_1 = "UPDATE " + tn_gradebookGrades + " " +
					"SET ClassSortOrder = " + classSortOrderOutput.ToString() + " " +
					"WHERE StuRefNum = " + stuNumCurrent.ToString() + " " +
					"AND CourseNumber = " + courseNumCurrent.ToString() + " " +
					"AND SectionID = " + secIdCurrent.ToString() + ";";

			sql_3 = "UPDATE " + tn_gradebookGrades + " " +
					"SET ClassSortOrder = " + classSortOrderCurrent.ToString() + " " +
					"WHERE StuRefNum = " + stuNumOutput.ToString() + " " +
					"AND CourseNumber = " + courseNumOutput.ToString() + " " +
					"AND SectionID = " + secIdOutput.ToString() + ";";
		}

		// Both updates of a swap run in one transaction so the two rows never end up holding the
		// same order value.
		if ( sql_1 != "" || sql_3 != "" || sql_2 != "" )
			TelmeLio.DataAccess.RunNonQueryTransaction( sql_1 + sql_2 + sql_3 );

		LoadStudents();
	}
}
