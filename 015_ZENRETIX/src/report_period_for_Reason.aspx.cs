/*
 * Builds an attendance report listing students whose period attendance carries a chosen reason
 * over a range of school days. On first load, Page_Load picks which panel to show and then fills
 * the reason drop-down and two day list boxes through LoadReasons and LoadDays. btn_search_Click
 * reads those three selections, builds a WHERE clause that spans one attendance-code and reason
 * column pair per period, and runs a single query. It then binds the rows to gv_absent, binds a
 * reason legend to dl_reasons, and copies the chosen range and reason into the header labels.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class report_period_for_Reason : System.Web.UI.Page {
	protected void Page_Load(object sender, EventArgs e) {
		if (!Page.IsPostBack) {

			// The lists are filled only when LoggedIntoDistrict returns false, because the
			// district branch returns before the loaders run.
			if (!Lic_Specs.LoggedIntoDistrict()) {
				this.pnl_notindistrict.Visible = true;
				this.pnl_indistrict.Visible = false;
			} else {
				this.pnl_notindistrict.Visible = false;
				this.pnl_indistrict.Visible = true;
				return;
			}

			CurrentUserSettings.GetCurrentUserPriv(Setup.enumPrivledgeAreas.attendanceConsole);
			// Ties the "from" list's client change event to a page script, so the "to" list can
			// follow it on the client.
			this.lbox_days_from.Attributes.Add("onchange", "return ListBoxFromChangeTo();");

			LoadDays();
			LoadReasons();

		}
	}


	protected void LoadReasons() {

		string tablename_reasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
		DataTable reasons = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, CAST(CONCAT(LineNumber,' ',Reasons) AS CHAR) AS Reasons FROM " + tablename_reasons + " WHERE (Reasons IS NOT NULL AND Reasons <> '') OR LineNumber = 0 ORDER BY LineNumber;");

		this.ddl_Reasons.DataTextField = "Reasons";
		this.ddl_Reasons.DataValueField = "LineNumber";
		this.ddl_Reasons.DataSource = reasons;
		this.ddl_Reasons.DataBind();

	}

	protected void LoadDays() {
		int Building = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
		string CurrentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
		// Both list boxes bind to this one DataTable, so they offer the same days with DayNumber
		// as the value.
		DataTable daynames = PrireTia.Common.LoadDaysByBuilding(Building, CurrentSQLYear);

		this.lbox_days_from.DataValueField = "DayNumber";
		this.lbox_days_from.DataTextField = "Day";
		this.lbox_days_from.DataSource = daynames;
		this.lbox_days_from.DataBind();
		this.lbox_days_from.SelectedIndex = 0;

		this.lbox_days_to.DataValueField = "DayNumber";
		this.lbox_days_to.DataTextField = "Day";
		this.lbox_days_to.DataSource = daynames;
		this.lbox_days_to.DataBind();
		// Today's date is built as month/day/year with no zero padding before it is passed to
		// FindClosestDayNumber.
		string todaydate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
		this.lbox_days_to.SelectedValue = PrireTia.Common.FindClosestDayNumber(todaydate,false).ToString();
		// If the closest-day lookup leaves no selection, the "to" list falls back to its first
		// day.
		if (this.lbox_days_to.SelectedValue.Length == 0) {
			this.lbox_days_to.SelectedIndex = 0;
		}

	}

	protected void btn_search_Click(object sender, EventArgs e) {
		string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
		string tablename_periodattendancecodes = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
		string tablename_sysinfo_adminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
		string tablename_daynames = SqlTableDefinitions.GetAYearTablename("DayNames");
		string tablename_students_join = SqlTableDefinitions.GetAYearTablename("Students");
		string tablename_reasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");

		string tablename_amcodes = "static_attendanceampmcodes";
		string selectedReason = this.ddl_Reasons.SelectedValue;
		int day_from_number;
		// TryParse leaves 0 in the variable when nothing is selected or the value is not numeric,
		// so the day range can start or end at day 0.
		int.TryParse(this.lbox_days_from.SelectedValue, out day_from_number);
		string day_from = day_from_number.ToString();
		int day_to_number;
		int.TryParse(this.lbox_days_to.SelectedValue, out day_to_number);
		string day_to = day_to_number.ToString();

        #region "find periods per day"
		int periodsperday = 0;
		DataTable sysinfo_admininfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT r.SchoolPeriods FROM " + tablename_sysinfo_adminInfo + " r ");
		if (sysinfo_admininfo.Rows.Count > 0) {
			// SchoolPeriods is stored one lower than the count used here: a stored 6 gives 7. If
			// the table is empty, periodsperday stays 0.
			periodsperday = Convert.ToInt32(sysinfo_admininfo.Rows[0].ItemArray.GetValue(0).ToString()) + 1;
		}
		#endregion
		DataTable reasons = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Reasons FROM " + tablename_reasons + " WHERE (Reasons IS NOT NULL AND Reasons <> '') OR LineNumber = 0 ORDER BY LineNumber;");
		// Binds a reason legend with the same filter as the drop-down, laid out in four columns.
		this.dl_reasons.RepeatColumns = 4;
		this.dl_reasons.DataSource = reasons;
		this.dl_reasons.DataBind();
		// Convert.ToInt16 throws if the selected value is not numeric.
		Int16 SelectedReason = Convert.ToInt16(this.ddl_Reasons.SelectedValue);
		int periodsperdayy = ScheduleUtils.GetPeriodsPerDay();

		// Period 00 is always included, and the loop below adds periods 01 onward. A period
		// matches only when its code is not '0' and its reason equals the selected one.
		string sqlwhere = "(a.Per00AttendCode != '0' AND a.Per00Reason='" + SelectedReason.ToString()  + "')";
		string field_reason = "";
		string field_code = "";
		// With periodsperdayy at 3, the loop adds Per01 to Per03, so four column pairs are tested.
		// At i of 10 it calls PromptProgrammer and stops adding clauses.
		for (int i = 0; i < periodsperdayy; i++) {
			if (i >= 10) {
				SqlGenericFunctions.PromptProgrammer("Number of periods in a day is " + periodsperdayy.ToString() + " which is illegal. Check this.");
				break;
			}
			field_reason = "Per0" + (i + 1).ToString() + "Reason";
			field_code = "Per0" + (i + 1).ToString() + "AttendCode";
			sqlwhere = sqlwhere + " OR (a." + field_code + "!='0' AND a." + field_reason + "='" + SelectedReason.ToString()  + "')";
		}

		// Joins the reason table and the code table ten times each, once per period column pair.
		// Where a period's code description is 'Pres', its description comes back blank and its
		// reason null. Rows are limited to the current building, students included in attendance,
		// and DayNum inclusive between the two chosen days, then sorted by day and name.
		DataTable finddata = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , s.StuRefNum , CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , Grade , a.DayNum, (CASE WHEN x1.AmPmDescription = 'Pres' THEN '' ELSE x1.AmPmDescription END) AS 0_code_desc , (CASE WHEN x2.AmPmDescription = 'Pres' THEN '' ELSE x2.AmPmDescription END) AS 1_code_desc , (CASE WHEN x3.AmPmDescription = 'Pres' THEN '' ELSE x3.AmPmDescription END) AS 2_code_desc , (CASE WHEN x4.AmPmDescription = 'Pres' THEN '' ELSE x4.AmPmDescription END) AS 3_code_desc , (CASE WHEN x5.AmPmDescription = 'Pres' THEN '' ELSE x5.AmPmDescription END) AS 4_code_desc , (CASE WHEN x6.AmPmDescription = 'Pres' THEN '' ELSE x6.AmPmDescription END) AS 5_code_desc , (CASE WHEN x7.AmPmDescription = 'Pres' THEN '' ELSE x7.AmPmDescription END) AS 6_code_desc , (CASE WHEN x8.AmPmDescription = 'Pres' THEN '' ELSE x8.AmPmDescription END) AS 7_code_desc , (CASE WHEN x9.AmPmDescription = 'Pres' THEN '' ELSE x9.AmPmDescription END) AS 8_code_desc , (CASE WHEN x10.AmPmDescription = 'Pres' THEN '' ELSE x10.AmPmDescription END) AS 9_code_desc , (CASE WHEN x1.AmPmDescription = 'Pres' THEN null ELSE res1.LineNumber END) AS 0_reason , (CASE WHEN x2.AmPmDescription = 'Pres' THEN null ELSE res2.LineNumber END) AS 1_reason , (CASE WHEN x3.AmPmDescription = 'Pres' THEN null ELSE res3.LineNumber END) AS 2_reason , (CASE WHEN x4.AmPmDescription = 'Pres' THEN null ELSE res4.LineNumber END) AS 3_reason , (CASE WHEN x5.AmPmDescription = 'Pres' THEN null ELSE res5.LineNumber END) AS 4_reason , (CASE WHEN x6.AmPmDescription = 'Pres' THEN null ELSE res6.LineNumber END) AS 5_reason , (CASE WHEN x7.AmPmDescription = 'Pres' THEN null ELSE res7.LineNumber END) AS 6_reason , (CASE WHEN x8.AmPmDescription = 'Pres' THEN null ELSE res8.LineNumber END) AS 7_reason , (CASE WHEN x9.AmPmDescription = 'Pres' THEN null ELSE res9.LineNumber END) AS 8_reason , (CASE WHEN x10.AmPmDescription = 'Pres' THEN null ELSE res10.LineNumber END) AS 9_reason FROM " + tablename_periodattendancecodes + " a LEFT JOIN " + tablename_students_join + " s ON a.StuRefNum = s.StuRefNum LEFT JOIN " + tablename_daynames + " d ON a.DayNum = d.DayNumber LEFT JOIN " + tablename_reasons + " res1 ON a.Per00Reason = res1.LineNumber LEFT JOIN " + tablename_reasons + " res2 ON a.Per01Reason = res2.LineNumber LEFT JOIN " + tablename_reasons + " res3 ON a.Per02Reason = res3.LineNumber LEFT JOIN " + tablename_reasons + " res4 ON a.Per03Reason = res4.LineNumber LEFT JOIN " + tablename_reasons + " res5 ON a.Per04Reason = res5.LineNumber LEFT JOIN " + tablename_reasons + " res6 ON a.Per05Reason = res6.LineNumber LEFT JOIN " + tablename_reasons + " res7 ON a.Per06Reason = res7.LineNumber LEFT JOIN " + tablename_reasons + " res8 ON a.Per07Reason = res8.LineNumber LEFT JOIN " + tablename_reasons + " res9 ON a.Per08Reason = res9.LineNumber LEFT JOIN " + tablename_reasons + " res10 ON a.Per09Reason = res10.LineNumber LEFT JOIN " + tablename_amcodes + " x1 ON a.Per00AttendCode = x1.AmPmCode LEFT JOIN " + tablename_amcodes + " x2 ON a.Per01AttendCode = x2.AmPmCode LEFT JOIN " + tablename_amcodes + " x3 ON a.Per02AttendCode = x3.AmPmCode LEFT JOIN " + tablename_amcodes + " x4 ON a.Per03AttendCode = x4.AmPmCode LEFT JOIN " + tablename_amcodes + " x5 ON a.Per04AttendCode = x5.AmPmCode LEFT JOIN " + tablename_amcodes + " x6 ON a.Per05AttendCode = x6.AmPmCode LEFT JOIN " + tablename_amcodes + " x7 ON a.Per06AttendCode = x7.AmPmCode LEFT JOIN " + tablename_amcodes + " x8 ON a.Per07AttendCode = x8.AmPmCode LEFT JOIN " + tablename_amcodes + " x9 ON a.Per08AttendCode = x9.AmPmCode LEFT JOIN " + tablename_amcodes + " x10 ON a.Per09AttendCode = x10.AmPmCode WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + "  AND s.IncludeInAttendance = 1 AND a.DayNum BETWEEN " + day_from + " AND " + day_to + "  AND ( " + sqlwhere + " ) ORDER BY a.DayNum ASC, FullNameLF ASC;");
		// Printing is enabled only when the search returned at least one row.
		if (finddata.Rows.Count > 0) {
			this.btn_print.Enabled = true;
		} else {
			this.btn_print.Enabled = false;
		}
		this.gv_absent.DataSource = finddata;

		// Columns from index periodsperday*2+3 onward are hidden: with 7 periods that is index 17
		// onward, and with 0 periods everything from index 3. This runs before DataBind so the
		// bind sees the final visibility.
		for (int i = ((periodsperday * 2) + 3); i < this.gv_absent.Columns.Count; i++) {
			this.gv_absent.Columns[i].Visible = false;

		}

		this.gv_absent.DataBind();
		// These labels echo the chosen range and reason. They read SelectedItem, which must be
		// non-null for all three controls.
		this.lbl_day_from_a.Text = this.lbox_days_from.SelectedItem.Text;
		this.lbl_day_to_a.Text = this.lbox_days_to.SelectedItem.Text;

		this.lbl_reason.Text = this.ddl_Reasons.SelectedItem.Text;
	}

}
