using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PrireTia;
using PrireTia.SessionState;
using System.Data.SqlTypes;
using AldaTor;

public partial class flex_schedules_offerings : System.Web.UI.Page {
	string todays_date = (DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString());
	protected void Page_Load(object sender, EventArgs e) {
		if (!IsPostBack){
			// Check Permissions
			if ((Convert.ToInt32(Session["SubstituteNumber"]) > 0) && (!(Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))))
			{
				// Redirect(string) ends the response, so nothing below runs for a substitute
				// without gradebook access.
				HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
			}
			// Get Access from the Admin_Info table
			string tablename_admin_info = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
			// This expects the admin info table to have at least one row. Only the first row is
			// read.
			bool is_teacher_flex_schedules_on = Convert.ToBoolean(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowTeachersFlexSchedules FROM " + tablename_admin_info + ";").Rows[0]["IsAllowTeachersFlexSchedules"]);
			if (is_teacher_flex_schedules_on == true) {
				// Load the flex times
				LoadFlexTimes();
				// We now check if flex times have been defined in the office
				//		- If no flex times defined, then no access to the page
				//		- Otherwise, we have access to the page and we draw data
				if (lbox_flex_schedules.Items.Count == 0) {
					// The listbox is empty only when no sessions exist, so LoadOfferings is
					// skipped to avoid reading a null SelectedItem.
					pnl_flex_times_loaded_NOT.Visible = true;
					pnl_flex_times_loaded.Visible = false;
					lbl_no_access_to_page.Text = "Flex times have not been defined in the office.";
					lbl_no_access_to_page.CssClass = "label";
				} else {
					pnl_flex_times_loaded_NOT.Visible = false;
					pnl_flex_times_loaded.Visible = true;
					// Load the data for the specific flex time
					LoadOfferings();
				}
			} else {
				// NO ACCESS to view the page; no conflicts
				pnl_flex_times_loaded_NOT.Visible = true;
				pnl_flex_times_loaded.Visible = false;
				lbl_no_access_to_page.Text = "Flex Schedules has been disabled.";
				lbl_no_access_to_page.CssClass = "label_red";
			}
			// Update the panel
			update_panel_main.Update();
			// Office users get the same data but read-only. The panel is disabled after loading so
			// its content is still filled.
			if (Convert.ToInt32(Session["OfficeUserID"]) != 0) {				
				DisableControls();
			}
        }
	}
	protected void DisableControls() {
		pnl_data.Enabled = false;
		update_panel_main.Update();
	}
	protected void LoadFlexTimes() {
		// Get localized tablename
		string tablename_flex_sched = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
		// Get the current Date
		DateTime todays_date = Convert.ToDateTime(DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString());
		// Get the data
		DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FlexScheduleID , CONCAT(DATE_FORMAT(StartDate, '%m/%d/%Y'), ' ', DATE_FORMAT(StartDate, '%h:%i %p'), ' - ', DATE_FORMAT(EndDate, '%h:%i %p'), ' ', Title) AS StartDateDescription , DATE_FORMAT(StartDate, '%m/%d/%Y') AS StartDate FROM " + tablename_flex_sched + " ORDER BY DATE(StartDate) DESC;");
		// Set lbox with data
		lbox_flex_schedules.DataSource = dt;
		lbox_flex_schedules.DataValueField = "FlexScheduleID";
		lbox_flex_schedules.DataTextField = "StartDateDescription";
		lbox_flex_schedules.DataBind();
		// Explore what item to select
		int real_flex_schedule_id = 0;
		for (int i = 0; i < dt.Rows.Count; i++) {
			int flex_schedule_id_db = Convert.ToInt32(dt.Rows[i]["FlexScheduleID"]);
			// StartDate here is the '%m/%d/%Y' text column, not the full datetime, so the time of
			// day is dropped.
			DateTime start_date = Convert.ToDateTime(dt.Rows[i]["StartDate"]);
			// Rows come newest first, so the first row dated today wins outright.
			if (todays_date == start_date) {
				real_flex_schedule_id = flex_schedule_id_db;
				break;
			} else if (todays_date > start_date) {
				// If even the newest session is past, the most recent one is selected.
				if (i == 0) {
					real_flex_schedule_id = Convert.ToInt32(dt.Rows[i]["FlexScheduleID"]);
					break;
				} else {
					real_flex_schedule_id = Convert.ToInt32(dt.Rows[i - 1]["FlexScheduleID"]);
					break;
				}
			}
		}
		// Select the item
		if (dt.Rows.Count > 0) {
            // Zero means every session is in the future. Index 0 is then the furthest-out one,
            // since the list is sorted descending.
            if (real_flex_schedule_id == 0) {
                // Default to first item
                lbox_flex_schedules.SelectedIndex = 0;
            } else {
                // The value comes from the same rows just bound, so it always matches a list item.
                lbox_flex_schedules.SelectedValue = real_flex_schedule_id.ToString();
            }
        }
		// Update the panel
		update_panel_main.Update();
	}
	protected void LoadOfferings() {
		// Get localized tablename
		string tablename_fso = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
		string tablename_fso_stu = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
		string tablename_rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
		string tablename_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
		string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
		// Get user access
		int teacher_num = Gradebook.GetCurrentTeacherNum();
		// Get flex time ID
		string flex_schedule_id = lbox_flex_schedules.SelectedValue;
		// Write the title
		string flex_schedule_name = lbox_flex_schedules.SelectedItem.Text;
		lbl_flex_time_data.Text = flex_schedule_name;
		// Define DataTable
		DataTable dt = new DataTable();
		// Load the data for the offerings only if a valid flex_schedule_id is provided
		int flex_schedule_id_num;
		// An empty or non-numeric selection leaves dt empty, so the repeater footer shows the
		// no-data label.
		if (int.TryParse(flex_schedule_id, out flex_schedule_id_num)) {
			// Enrolled and EnrolledPerCapacity are placeholders filled in by the loop below. The
			// string literal makes EnrolledPerCapacity a text column able to hold "n/m". Offerings
			// of the current teacher are excluded.
			dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT o.OfferingID , o.OfferingName , IFNULL(r.Room, r.RoomNumber) AS Room , o.Capacity , 0 AS Enrolled , '00/00' As EnrolledPerCapacity , t.Teacher FROM " + tablename_fso + " o JOIN " + tablename_teachers + " t ON t.TeacherNumber = o.TeacherNumber JOIN " + tablename_rooms + " r ON r.RoomNumber = o.RoomNumber WHERE o.FlexScheduleID = " + flex_schedule_id_num + " AND o.TeacherNumber <> " + teacher_num + " ORDER BY o.OfferingName;");
			// Get the offerings per the flex_schedule_id and filter by individual offering (id)
			DataTable dt_fso_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT o.FlexScheduleID , o.OfferingID , os.StuRefNum FROM " + tablename_fso + " o JOIN " + tablename_fso_stu + " os ON o.OfferingID = os.OfferingID JOIN " + tablename_students + " s ON os.StuRefNum = s.StuRefNum WHERE o.FlexScheduleID = " + flex_schedule_id_num + " AND o.TeacherNumber <> " + teacher_num + ";");
			// Change the row values with enrollment data
			for (int i = 0; i < dt.Rows.Count; i++) {
				int fs_offering_id = Convert.ToInt32(dt.Rows[i]["OfferingID"]);
				int fs_offering_capacity = Convert.ToInt32(dt.Rows[i]["Capacity"]);
				// The student query is DISTINCT per offering and joins Students. Each student is
				// counted once, and enrollments without a matching student row are not counted.
				DataRow[] row = dt_fso_students.Select("OfferingID = " + fs_offering_id.ToString());
				dt.Rows[i]["Enrolled"] = row.Length;
				// Example: 12 students against capacity 20 shows "12/20".
				dt.Rows[i]["EnrolledPerCapacity"] = row.Length.ToString() + "/" + fs_offering_capacity.ToString();
			}
		}
		// Set repeater
		rpt_offerings.DataSource = dt;
		rpt_offerings.DataBind();
		// Update the panel
		update_panel_main.Update();
	}
	protected void lbox_flex_schedules_SelectedIndexChanged(object sender, EventArgs e) {
		LoadOfferings();
	}
	protected void rpt_offerings_ItemDataBound(object sender, RepeaterItemEventArgs e) {
		// Get a Pointer to the Repeater
		Repeater contracted_rpt = (Repeater)sender;
		// Are we at the footer? If so, and the count is less than 1, we show the NO DATA label.
		if ((e.Item.ItemType == ListItemType.Footer) && (contracted_rpt.Items.Count < 1)) {
			// We get a pointer to our NO DATA label.
			Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
			// Show the label
			lbl_no_data_a.Visible = true;
		}
	}
}
