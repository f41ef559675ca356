/*
 * Lets a user pick courses and delete every schedule-grade row for those courses among students in
 * the current building. On first load, after the district and privilege checks, the schedule lock
 * value decides whether the course list is filled or the load button is disabled. The list box
 * carries each course's CourseNum as its value, which the click handler reads back. The delete
 * command is built by three builder methods called in order (opening clause, one fragment per
 * course, closing parenthesis) and is sent as one transaction.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;

using PrireTia;
using TelmeLio;

public class drop_courses : System.Web.UI.Page
{
	protected progress ucProgress;
	protected System.Web.UI.WebControls.Panel pnl_indistrict;
	protected System.Web.UI.WebControls.Label lbl_indistrict;
	protected System.Web.UI.WebControls.Panel pnl_notindistrict;
	protected System.Web.UI.UpdatePanel update_panel_overall;
	protected System.Web.UI.WebControls.Label lbl_course_selection;
	protected System.Web.UI.WebControls.ListBox lbox_courses;
	protected System.Web.UI.WebControls.Label lbl_selected_courses;
	protected System.Web.UI.WebControls.ListBox lbox_selected_courses;
	protected System.Web.UI.WebControls.Button btn_load;
	protected System.Web.UI.WebControls.Label lbl_results;

	protected void Page_Load( object sender, EventArgs e )
	{
		if( !Page.IsPostBack )
		{
			if( !Lic_Specs.LoggedIntoDistrict() )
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

			// Make sure instructors can only access what they are supposed to see.
			if( !CurrentUserSettings.GetCurrentUserPriv( (int)TeacherPortalPages.Scheduling ) )
			{
				// The single-argument Response.Redirect ends the response, so a user without the
				// Scheduling privilege never reaches the lock check below.
				Response.Redirect( "~/NotAuth.aspx" );
			}

			// Dropping courses is only allowed while schedules are unlocked.
            if (ScheduleUtils.GetScheduleLockingValue() == 0)
            {
				// A lock value of zero counts as unlocked: the user is warned that dropping will
				// change schedules, then the course list is filled and the selected list rebuilt.
				ScriptManager.RegisterClientScriptBlock( this, typeof( System.Web.UI.Page ), "NoLockScript", "<script language='javascript'>alert('Schedules are currently unlocked. Doing drop courses operation will alter some students schedules.'); </script>", false );
				LoadCourseData();
				RefreshSelectedCoursesList( true );
			}
			else
			{
				ScriptManager.RegisterClientScriptBlock( this, typeof( System.Web.UI.Page ), "LockedScript", "<script language='javascript'>alert('Schedules are locked. Drop courses is not available when schedules are locked.'); </script>", false );
				btn_load.Enabled = false;
			}
		}
	}

	protected void LoadCourseData()
	{
		string tableCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Courses" );
		
		// Get needed school specs.
		short year_short = Convert.ToInt16( Session[ "schoolSpecsYear" ] );

		// Set up the query
		string query = "SELECT c.CourseNum , c.UserCourseID , c.CourseName ";
		// Adjust for No Line Length limit if necessary.
		if( year_short >= 2021 )
		{
			// From 2021 on, the display text and sort key come from UserCourseID, cast to a signed
			// number so that 9 sorts before 10; earlier years use CourseNum for both.
			query += ", CONCAT(c.UserCourseID, ' - ', c.CourseName) AS CourseText , CAST(c.UserCourseID AS SIGNED) AS CourseNumSort ";
		}
		else
		{
			query += ", CONCAT(CAST(c.CourseNum AS CHAR), ' - ', c.CourseName) AS CourseText , c.CourseNum AS CourseNumSort ";
		}
		// Just add yet more fields.
		query += ", c.Weight , c.GradCreditVal , c.GpaVal , c.IsHonorRoll , c.IsReportCard , c.IsTermExam , c.BlockLength , c.GradingScale , c.CourseTermType , c.ScedCode , (CASE WHEN c.GpaVal > 0 THEN 1 ELSE 0 END) AS IsInGPA , c.GradingSchemeID , c.UpdateDate FROM " + tableCourses + " c ORDER BY CourseNumSort ASC;";

		DataTable targetTable = DataAccess.RunSqlQuerywithDataTable( query );

		lbox_courses.DataTextField = "CourseText";
		// The item value stays CourseNum in both cases, because btn_load_Click converts it to a
		// short and puts it into the IN list.
		lbox_courses.DataValueField = "CourseNum";
		lbox_courses.DataSource = targetTable;
		lbox_courses.DataBind();

		// The panel is refreshed explicitly so the new items appear during an asynchronous
		// postback.
		update_panel_overall.Update();
	}

	protected void btn_load_Click(object sender, EventArgs e)
	{
		string delete_string = "";
		string delete_add_string = "";
		uint   records_removed = 0;
		bool   thereAreMultipleAdds = false;

		short  n;
		short  clicked_course_num;
		int    selected_indicies_length = lbox_courses.GetSelectedIndices().Length;

		// Dropping courses is only allowed while schedules are unlocked.
		if( ScheduleUtils.GetScheduleLockingValue() != 0 )
		{
			// The lock is read again at click time rather than relying on the first-load check;
			// when it is locked, nothing is deleted and the button is turned off.
			btn_load.Enabled = false;
			lbl_results.Text = "Schedules are locked. Drop courses is not available when schedules are locked.";
			return;
		}

		if( selected_indicies_length > 0 )
		{
			// Start the command options.
			delete_add_string = CreateDeleteString_Begin();
			delete_string += delete_add_string;

			// Process each kid.
			for( n = 0 ; n < selected_indicies_length ; n++ )
			{
				// Each selected index is mapped back to its item, and that item's CourseNum is
				// parsed as a short. A value outside the short range makes Convert.ToInt16 throw.
				clicked_course_num = Convert.ToInt16( lbox_courses.Items[ Convert.ToInt16( lbox_courses.GetSelectedIndices().GetValue( n ) ) ].Value );

				// Get the delete string to remove all instances of this course.
				delete_add_string = CreateDeleteString_Data( thereAreMultipleAdds , clicked_course_num );

				// Append this string to the entire command.
				delete_string += delete_add_string;

				// Note that one more course is in the command.
				records_removed++;
				// After the first course this flag stays true, so every later fragment gets a
				// leading comma. For courses 101 and 205 the command ends with "IN (101,205);".
				thereAreMultipleAdds = true;
			}

			// Close the query.
			delete_add_string = CreateDeleteString_End();
			delete_string += delete_add_string;

			// Add to DB.
			if( records_removed > 0 )
			{
				// records_removed is positive whenever this block is reached, since at least one
				// index was selected.
				DataAccess.RunNonQueryTransaction( delete_string );
			}
		}

		// The count shown is the number of selected courses, not the number of rows deleted.
		lbl_results.Text = "Student schedules modified for " + selected_indicies_length.ToString() + " course(s).";
	}

	protected void lbox_course_list_clicked( object sender, EventArgs e )
	{
		RefreshSelectedCoursesList( false );
	}

	protected void RefreshSelectedCoursesList( bool numberTheCourses )
	{
		short n = 0;

		lbox_selected_courses.Items.Clear();
		for( int i = lbox_courses.Items.Count, row = 0 ; row < i ; row++ )
		{
			if( numberTheCourses )
			{
				lbox_courses.Items[ row ].Text = lbox_courses.Items[ row ].Text ;
			}

			if( lbox_courses.Items[ row ].Selected )
			{
				// Only the item text is copied, so the selected list's values are display strings,
				// not CourseNums.
				lbox_selected_courses.Items.Add( lbox_courses.Items[ row ].Text );
				n++;
			}
		}

		lbox_courses.Focus();
	}

	protected string CreateDeleteString_Begin()
	{
		string command;

		// Get needed school specs.
		string tableScheduleGrades = SqlTableDefinitions.GetAYearTablename( "ScheduleGrades" );
		string tableStudents = SqlTableDefinitions.GetAYearTablename( "Students" );
		// Only students whose DbBuildingNumber matches the current building are affected, and the
		// text is left open at "IN (" for the data fragments.
		int currBuildingId_int = Convert.ToInt32( Lic_Specs.CurrentBuildingSpecs().lic_Number );

		//-------------------
		// Create the deletion(off) STRING.
		// Table prefix.

		command = "DELETE sg FROM " + tableScheduleGrades + " sg "                                    +
			"JOIN " + tableStudents + " s "                                                           +
			"ON sg.StuRefNum = s.StuRefNum "                                                          +
			"WHERE s.DbBuildingNumber = " + currBuildingId_int.ToString() + " AND sg.Courses IN (";

		return( command );
	}

	protected string CreateDeleteString_Data( bool haveManyRecords , short courseNumber )
	{
		string command = "";

		// Is this kid there more than 1 time?
		if( haveManyRecords )
		{
			// The comma goes before the number, so the first fragment must be built with false to
			// avoid an empty leading item.
			command += ",";
		}

		// Append the rest of the command.
		string courseNumString = courseNumber.ToString();
		command += courseNumString;

		return( command );
	}

	protected string CreateDeleteString_End()
	{
		string command;

		// Finish the deletion string.
		command = ");";

		// Closes the IN list and the statement. With no data fragments this would leave "IN ()",
		// which btn_load_Click avoids by building the command only when something is selected.
		return( command );
	}
}
