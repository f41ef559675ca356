/*
 * Builds a tab-separated student snapshot file for the current building, and checks the selected
 * students for data problems before the file is made. The user picks a selection mode in
 * rbl_select: a StudentID range, a hand-picked list, a grade range, a homeroom range, or the whole
 * building. LoadSelect_init shows the inputs for that mode. Create_File, btn_check_errors_Click
 * and RunCheck each turn those inputs into a WHERE and ORDER BY clause, with every number passed
 * through ToSqlNumber. Create_File keeps the students present on the capture day, converts each
 * row's flags into output codes with GetNthRaceCode and GetGradeLevelPlacement, writes one line
 * per student to a temp file and streams it as a download. LoadSchoolData supplies the capture
 * date and the year-capture value, and getDayNumber searches the dt_days calendar that Page_Load
 * reloads on every request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Text;
using System.IO;
using System.Collections.Generic;
using AjaxControlToolkit;
using PrireTia;
using TelmeLio;
using NorleTro;
using ZENRETIXSchool;



public partial class ne_nssrs_student_snapshot_template : System.Web.UI.Page
{
	public const string PRESCHOOL = "1";
	public const string KINDERGARTEN = "2";
	public const string PK = "PK";

	/// <summary>
	/// Calendar of school days that getDayNumber searches to turn a date into a day number. It is
	/// refilled at the top of every Page_Load because each request gets a new Page instance, so the
	/// field starts empty on every postback.
	/// </summary>
	private DataTable dt_days = new DataTable();

	/// <summary>
	/// Runs on every request. The day calendar load and the postback registrations happen each
	/// time, and the control setup happens only on the first load.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e) {
		// Both buttons are registered as full postback controls, so they submit the whole page
		// instead of an asynchronous partial update. Create_File needs this because a file
		// download cannot be sent back through a partial-page update.
		ScriptManager sm = ScriptManager.GetCurrent(this.Page);
		dt_days = Common.LoadDays();
		sm.RegisterPostBackControl(this.btn_create_file);
		sm.RegisterPostBackControl(this.btn_check_errors);
		if (!Page.IsPostBack) {
			// When the session is logged into a district, only the in-district panel is shown and
			// the method returns. The search script, selection controls and capture-date label
			// below are then set up only when not logged into a district.
			if(Lic_Specs.LoggedIntoDistrict()) {
				this.pnl_notindistrict.Visible = false;
				this.pnl_indistrict.Visible = true;
				return;
			}
			else
            {
				this.pnl_notindistrict.Visible = true;
				this.pnl_indistrict.Visible = false;
            }
			CurrentUserSettings.GetCurrentUserPriv(CommonData.USER_PRIVILEGES.EDIT_OR_DELETE_STUDENT);
			// ClientID is used because the rendered HTML ids differ from the server ids. Each key
			// release in txt_find calls the browser function ListBoxFind with the search box id
			// and the name list box id.
			string search_control = txt_find.ClientID.ToString();
			string script_control = lbox_student_names.ClientID.ToString();
			txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + search_control + "' , '" + script_control + "');");
			lbl_error.Visible = false;
			// Sets up the placeholders and inputs for whichever selection mode rbl_select starts
			// with.
			LoadSelect_init();
			btn_create_file.Visible = true;
			btn_create_file.Enabled = true;
			// Only row 0 is read, so at least one school data row must exist or the Rows[0] access
			// throws. CAPTURE_DATE holds the ThirdFridayDate formatted yyyy-mm-dd, or an empty
			// string when that column is null.
			DataTable schooldata = LoadSchoolData();
			string capture_date = schooldata.Rows[0]["CAPTURE_DATE"].ToString();
			// An empty string means no capture date was stored, and the label says so instead of
			// showing a date.
			if (capture_date.Length > 0) {
				lbl_capture_date.Text = "Capture Date specified on Edit School Data page is: " + capture_date;
			}
			else {
				lbl_capture_date.Text = "Capture Date has not been specified on Edit School Data page.";
			}
		}
	}

	//only whole numbers are placed in the query text
	private string ToSqlNumber(string value) {
		// TryParse with default settings accepts an optional sign and surrounding spaces. So " 7 "
		// returns "7", while "12a", "1,000", "" or a value beyond the long range return "NULL". In
		// SQL a BETWEEN or IN comparison against NULL matches no rows, so bad input selects
		// nothing instead of breaking the query text.
		long number;
		if (long.TryParse(value, out number)) {
			return number.ToString();
		}
		return "NULL";
	}

	//creates the student snapshot file for the state
	protected void Create_File(object sender, EventArgs e) {
		CurrentUserSettings.GetCurrentUserPriv(CommonData.USER_PRIVILEGES.EDIT_OR_DELETE_STUDENT);
		// The school year comes from the session as a short and feeds both the end-of-year date
		// and the immigrant-indicator rule further down.
		short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

		// The end-of-year date is June 30 of the next calendar year. A schoolSpecsYear of 2023
		// gives "2024-06-30", which is written as the third field of every record.
		string eoy_day_string = Convert.ToString(schoolSpecsYear + 1) + "-06-30";
		string grade_from = ToSqlNumber(ddl_grade_from.SelectedValue);
		string grade_to = ToSqlNumber(ddl_grade_to.SelectedValue);
		string student_from = ToSqlNumber(txt_student_from.Text);
		string student_to = ToSqlNumber(txt_student_to.Text);
		string advisor_from = ToSqlNumber(txt_advisor_from.Text);
		string advisor_to = ToSqlNumber(txt_advisor_to.Text);
		
		// The district number is left-padded to six digits and then split two plus four for the
		// file name. For example "12345" becomes "012345" and then "01-2345". PadLeft never
		// shortens a value, so a longer number keeps only its characters at positions 2 to 5 in
		// the second part.
		string dist_num = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(6, '0');
		string alt_dist_num = dist_num.Substring(0, 2) + "-" + dist_num.Substring(2, 4);
		string bldg_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
		string date_string = "";
		string time_string = "";
		string local_file_name, local_file_path, stu_lunch_table, students_table, stu_contacts_table;
		// The date and time parts are each zero-padded. Month 3 and day 5 become "03" and "05",
		// and hour 9 with minute 7 becomes "0907". The download name is therefore the district
		// part, "_STUD_SNAPSHOT_", the yyyyMMdd date, the HHmm time and ".tab".
		DateTime cur_date = DateTime.Now;
		cur_date = cur_date.Date;
		string yl_year = cur_date.Year.ToString().PadLeft(4, '0');
		cur_date = DateTime.Now;
		cur_date = cur_date.Date;
		string yl_month = cur_date.Month.ToString().PadLeft(2, '0');
		cur_date = DateTime.Now;
		cur_date = cur_date.Date;
		date_string = Convert.ToString(yl_year + yl_month + cur_date.Day.ToString().PadLeft(2, '0'));
		cur_date = DateTime.Now;
		string yl_hours = cur_date.TimeOfDay.Hours.ToString().PadLeft(2, '0');
		cur_date = DateTime.Now;
		time_string = Convert.ToString(yl_hours + cur_date.TimeOfDay.Minutes.ToString().PadLeft(2, '0'));
		local_file_name = alt_dist_num + "_STUD_SNAPSHOT_" + date_string + time_string + ".tab";
		// GetTempFileName creates an empty temporary file and returns its path. Records are
		// written there, and the file is deleted after it has been streamed to the browser.
		local_file_path = Path.GetTempFileName();

		// Per-year table names are resolved through SqlTableDefinitions. The contact and LEP
		// duration tables use fixed names.
		stu_lunch_table = SqlTableDefinitions.GetAYearTablename("StudentLunch");
		students_table = SqlTableDefinitions.GetAYearTablename("Students");
		stu_contacts_table = "StuContactRefOther";
		string teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
		string lepduration_table = "static_lepduration_ne";
		string attendance_view = SqlTableDefinitions.GetAYearTablename("Attendance_View");
		DataTable dt_stu = new DataTable();
		string student_sub = "";
		string student_string = "";
		// Hand-picked students are joined into a comma list, with each value passed through
		// ToSqlNumber and the trailing comma removed. Items 15 and 22 give "15,22". An empty pick
		// list leaves the string empty.
		if (lbox_student_sub.Items.Count > 0) {
			for (int i = 0; i < lbox_student_sub.Items.Count; i++) {
				student_sub = ToSqlNumber(lbox_student_sub.Items[i].Value);
				student_string = student_string + student_sub + ",";
			}
			student_string = student_string.Remove((student_string.Length - 1), 1);
		}
		string rbl_value = rbl_select.SelectedValue;
		string where_string = "";
		// The default order sorts by last name with apostrophes removed, so "O'Brien" sorts as
		// "OBrien", then by first and middle name.
		string order_str = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

		// Appended in every branch, including the default, so students with grade 98 or higher
		// never reach the file.
		string exclude_by_grade_clause = " AND s.Grade < 98 ";

		switch (rbl_value) {
			case "S":
				where_string = "AND s.StudentID BETWEEN " + student_from + " AND " + student_to + " " + exclude_by_grade_clause;
				order_str = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
				break;
			case "R":
				where_string = "AND s.StudentID IN (" + student_string + ") " + exclude_by_grade_clause;
				// FIND_IN_SET returns each StudentID's position in the picked list, so the file
				// follows the order the students were picked. With "22,15", student 22 comes
				// first.
				order_str = "ORDER BY FIND_IN_SET(s.StudentID, '" + student_string + "');";
				break;
			case "G":
				where_string = "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + "  " + exclude_by_grade_clause;
				order_str = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
				break;
			case "A":
				where_string = "AND s.Homeroom BETWEEN " + advisor_from + " AND " + advisor_to + " " + exclude_by_grade_clause;
				order_str = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
				break;
			default:
				// Any other mode value, such as the "ALL" option, reports the whole building in
				// the default name order.
				where_string = exclude_by_grade_clause;
				break;
		}

		// LoadSchoolData is read again here because values set during Page_Load do not carry over
		// to this postback.
		DataTable schooldata = LoadSchoolData();
		String capture_date = schooldata.Rows[0]["CAPTURE_DATE"].ToString();

		// The day number defaults to 1 when no capture date is stored. getDayNumber returns -1
		// when the date is not in the calendar, and that -1 then goes into the attendance join.
		int day_number = 1;
		if (capture_date != "" && capture_date != null) {
			day_number = getDayNumber(capture_date);
		}

		// The attendance view is the only inner join. A student is included only when an
		// attendance row exists for that day number and both its AM and PM codes differ from 5.
		// The other joins are left joins, so missing contact, lunch or LEP duration data comes
		// back as null. Only students whose DbBuildingNumber matches the current building and who
		// have IsIncludeInStateReporting = 1 are returned. The kindergarten group is kept for
		// grade 0 and forced to 0 for every other grade.
		dt_stu = DataAccess.RunSqlQuerywithDataTable("SELECT  s.StuRefNum,  s.GeneralStateID,   s.BuildingNumber,  s.StudentID,  s.FirstName,  s.MiddleName,  s.LastName,  s.SuffixName as Suffix,  Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate,  CAST(s.Grade AS CHAR) AS StuGrade,  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS StuKindGrp,  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup,  s.ResidentDistrictStr,  s.AttendingDistrictStr,  s.SchoolOfResidenceStr,  s.Gender,  s.IsHas504Plan,  s.LanguageNces AS HomeLanguage,  s.LepPart,  s.LepEligibility,  s.LepRedesignatedAsFluent,  s.IsNonpublicTargetedAssistance,  s.IsForeignExchangeStudent,  s.IsHonorsOrAdvancedPlacementCheck,  s.IsHighAbilityLearnerCheck,  s.IsTeenParent,  s.IsUnaccompaniedYouth,  s.IsMilitaryConnectedStatus,  s.IsMember,  s.ImmigrantIndicator,  CAST(s.FTE AS CHAR) AS StuFTE,  scr.GraduationDate,  scr.EthnicityHispanic,  scr.EthnicityIndian,  scr.EthnicityAsian,  scr.EthnicityBlack,  scr.EthnicityPacificIslander,  scr.EthnicityWhite,  scr.GradYear,  scr.IsImmigrant,  lepd.ID as LepDurationID,  sl.LunchStatus  FROM " + students_table + " s  LEFT JOIN " + stu_contacts_table + " scr  ON s.StuRefNum = scr.StuRefNum  JOIN " + attendance_view + " a  ON s.StuRefNum = a.StuRefNum  AND a.DayNumber = " + day_number.ToString() + "  AND a.AMcode <> 5 AND a.PMcode <> 5  LEFT JOIN " + stu_lunch_table + " sl  ON sl.StuRefNum = s.StuRefNum  LEFT JOIN " + teachers_table + " sit  ON s.Homeroom = sit.TeacherNumber  LEFT JOIN " + lepduration_table + " lepd  ON s.LepDuration = lepd.code WHERE s.DbBuildingNumber = " + bldg_num + " AND s.IsIncludeInStateReporting = 1 " + where_string + order_str);

		string student_nums = "";
		string add_num = "";
		if (dt_stu.Rows.Count > 0) {
			for (int i = 0; i < dt_stu.Rows.Count; i++) {
				add_num = dt_stu.Rows[i]["StuRefNum"].ToString();
				student_nums = student_nums + add_num + ",";
			}
			student_nums = student_nums.Remove((student_nums.Length - 1), 1);
		}
		string lYear_EOY = "";
		// YR_CAPTURE is the year-capture value from the first school data row. When it is empty,
		// the browser shows an alert and the method returns before any file is written, although
		// the student query has already run.
		if (schooldata.Rows.Count > 0) {
			lYear_EOY = schooldata.Rows[0]["YR_CAPTURE"].ToString();
		}
		if (lYear_EOY.Length <= 0) {
			ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "SetEndOfYearDayNumber", "<script language='javascript'>alert('The end of year day number is not set.  Please set this on Edit - Edit School Data.'); </script>", false);
			return;
		}

		//records are written to a temporary file
		StreamWriter recit = new StreamWriter(new FileStream(local_file_path, FileMode.Create));

		// Each student becomes one line of fixed-position, tab-separated fields. Unused positions
		// are left empty as consecutive tabs, so adding or removing a single "\t" shifts every
		// later column of the record.
		for (int n = 0; n < dt_stu.Rows.Count; n++) {
			// The GeneralStateID column fills the LOCAL_ID position.
			string LOCAL_ID = dt_stu.Rows[n]["GeneralStateID"].ToString();
			string LAST_NAME = dt_stu.Rows[n]["LastName"].ToString();
			string FIRST_NAME = dt_stu.Rows[n]["FirstName"].ToString();
			string SUFFIX = dt_stu.Rows[n]["Suffix"].ToString();
			string MIDDLE_NAME = dt_stu.Rows[n]["MiddleName"].ToString();
			// The middle initial is the first character of the middle name, or empty when there is
			// no middle name.
			string MIDDLE_NAME_INIT = "";
			if (MIDDLE_NAME.Length > 0) {
				MIDDLE_NAME_INIT = MIDDLE_NAME.Substring(0, 1);
			}
			string RESIDENT_DISTRICT = Convert.ToString(dt_stu.Rows[n]["ResidentDistrictStr"]);
			string ATTENDING_DISTRICT = Convert.ToString(dt_stu.Rows[n]["AttendingDistrictStr"]);
			string SCHOOL_OF_RESIDENCE = Convert.ToString(dt_stu.Rows[n]["SchoolOfResidenceStr"]);
			// The building number is left-padded to three digits, so "7" becomes "007".
			string SCHOOL = Convert.ToString(dt_stu.Rows[n]["BuildingNumber"]).PadLeft(3, '0');
			//grade 0 is reported with the placement of its kindergarten group
			string STU_GRADE_LEVEL = "";
			string KG_GROUP = "";
			// The grade is left-padded to two characters, so "5" becomes "05" and "0" becomes
			// "00". Only "00" goes through the kindergarten-group lookup; every other grade is
			// written as padded.
			string stu_grade = Convert.ToString(dt_stu.Rows[n]["StuGrade"]).PadLeft(2, '0');
			if (stu_grade == "00") {
				KG_GROUP = dt_stu.Rows[n]["StuKindGrp"].ToString();
				STU_GRADE_LEVEL = GetGradeLevelPlacement(KG_GROUP);
			}
			else { 
				STU_GRADE_LEVEL = stu_grade;
            }
			string BIRTH_DATE = dt_stu.Rows[n]["BirthDate"].ToString();
			string GENDER = dt_stu.Rows[n]["Gender"].ToString();
			
			// Each call returns the Nth race flag that is set, in a fixed order. Position 1 is
			// written early in the record, and positions 2 to 5 are written near its end.
			string RACE_CODE_1 = GetNthRaceCode(1, dt_stu.Rows[n]);
			string RACE_CODE_2 = GetNthRaceCode(2, dt_stu.Rows[n]);
			string RACE_CODE_3 = GetNthRaceCode(3, dt_stu.Rows[n]);
			string RACE_CODE_4 = GetNthRaceCode(4, dt_stu.Rows[n]);
			string RACE_CODE_5 = GetNthRaceCode(5, dt_stu.Rows[n]);
			
			// The stored values are swapped: 1 becomes "2" and 2 becomes "1". Any other value
			// gives "0".
			short ETHNICITY_HISPANIC = Convert.ToInt16(dt_stu.Rows[n]["EthnicityHispanic"]);
			string HISPANIC_LATINO_ETHNICITY = "0";
			if (ETHNICITY_HISPANIC == 1) {
				HISPANIC_LATINO_ETHNICITY = "2";
			}
			else if (ETHNICITY_HISPANIC == 2) {
				HISPANIC_LATINO_ETHNICITY = "1";
			}
			// ToString of a null column is an empty string, so a null LepPart leaves the flag at
			// 0. Any positive value gives "1" and anything else gives "2". For example, LepPart 3
			// gives "1".
			short IS_LEP = 0;
			if ((dt_stu.Rows[n]["LepPart"].ToString() != null) &&
				(dt_stu.Rows[n]["LepPart"].ToString() != ""))
				IS_LEP = Convert.ToInt16(dt_stu.Rows[n]["LepPart"]);
			string LIMITED_ENGLISH_PROFICIENCY = (IS_LEP > 0) ? "1" : "2";
			// This is the ID of the row from static_lepduration_ne whose code matches the
			// student's LepDuration. It is empty when nothing matches.
			string LIMITED_ENGLISH_PROFICIENCY_PROGRAM = dt_stu.Rows[n]["LepDurationID"].ToString();
			// Follows the same rule as the LEP field and is written at a separate position further
			// along.
			string ELPtcp = (IS_LEP > 0) ? "1" : "2";

			// Follows the same null-to-0 and positive-to-"1", otherwise-"2" rule as the LEP flag.
			short IS_OTHER_ASSIST = 0;
			if ((dt_stu.Rows[n]["IsNonpublicTargetedAssistance"].ToString() != null) &&
				(dt_stu.Rows[n]["IsNonpublicTargetedAssistance"].ToString() != ""))
				IS_OTHER_ASSIST = Convert.ToInt16(dt_stu.Rows[n]["IsNonpublicTargetedAssistance"]);
			string NONPUBLIC_TITLE_ASSIST = (IS_OTHER_ASSIST > 0) ? "1" : "2";

			// This is the graduation year as text, or empty when the student has no contact row.
			string GRADUATED_INDIC = dt_stu.Rows[n]["GradYear"].ToString();
			// The 504, foreign-exchange, honors/AP and high-ability flags below all follow the
			// same rule: null or non-positive gives "2", and positive gives "1".
			short IS_504 = 0;
			if ((dt_stu.Rows[n]["IsHas504Plan"].ToString() != null) &&
				(dt_stu.Rows[n]["IsHas504Plan"].ToString() != ""))
				IS_504 = Convert.ToInt16(dt_stu.Rows[n]["IsHas504Plan"]);
			string SEC504 = (IS_504 > 0) ? "1" : "2";
			short IS_FORIEGN_EXCHANGE = 0;
			if ((dt_stu.Rows[n]["IsForeignExchangeStudent"].ToString() != null) &&
				(dt_stu.Rows[n]["IsForeignExchangeStudent"].ToString() != ""))
				IS_FORIEGN_EXCHANGE = Convert.ToInt16(dt_stu.Rows[n]["IsForeignExchangeStudent"]);

			string ATTENDING_SCHOOL_OF_RECORD_DESIGNATION_N_E = (IS_FORIEGN_EXCHANGE > 0) ? "1" : "2";

			short IS_HONORS_OR_AP = 0;
			if ((dt_stu.Rows[n]["IsHonorsOrAdvancedPlacementCheck"].ToString() != null) &&
				(dt_stu.Rows[n]["IsHonorsOrAdvancedPlacementCheck"].ToString() != ""))
				IS_HONORS_OR_AP = Convert.ToInt16(dt_stu.Rows[n]["IsHonorsOrAdvancedPlacementCheck"]);
			string ENROLLED_IN_HONORS_OR_ADVANCE = (IS_HONORS_OR_AP > 0) ? "1" : "2";
			//High_Ability_Learner
			short IS_HIGH_ABLE = 0;
			if ((dt_stu.Rows[n]["IsHighAbilityLearnerCheck"].ToString() != null) &&
				(dt_stu.Rows[n]["IsHighAbilityLearnerCheck"].ToString() != ""))
				IS_HIGH_ABLE = Convert.ToInt16(dt_stu.Rows[n]["IsHighAbilityLearnerCheck"]);
			string HIGH_ABILITY_LEARNER = (IS_HIGH_ABLE > 0) ? "1" : "2";

			// This flag has three possible outputs. It stays 0 when the column is null, becomes 1
			// for a stored 1, and becomes 2 for any other stored value. For example, a stored 0 is
			// written as 2.
			int MILITARY_CONNECTED = 0;
			if ((dt_stu.Rows[n]["IsMilitaryConnectedStatus"].ToString() != null) &&
				(dt_stu.Rows[n]["IsMilitaryConnectedStatus"].ToString() != "")) {
				MILITARY_CONNECTED = Convert.ToInt32(dt_stu.Rows[n]["IsMilitaryConnectedStatus"]);
				MILITARY_CONNECTED = (MILITARY_CONNECTED == 1) ? 1 : 2;
			}
			// Follows the same three-way rule as the military-connected flag: 0 for null, 1 for 1,
			// and 2 otherwise.
			int UNACCOMPANIED_YOUTH = 0;
			if ((dt_stu.Rows[n]["IsUnaccompaniedYouth"].ToString() != null) &&
				(dt_stu.Rows[n]["IsUnaccompaniedYouth"].ToString() != "")) {
				UNACCOMPANIED_YOUTH = Convert.ToInt32(dt_stu.Rows[n]["IsUnaccompaniedYouth"]);
				UNACCOMPANIED_YOUTH = (UNACCOMPANIED_YOUTH == 1) ? 1 : 2;
			}

			short IS_IMMIGRANT = 0;
			string IMMIGRANT_INDICATOR = "0";
			// For school years before 2016, the indicator is derived from IsImmigrant, with a
			// positive value giving "2" and anything else "0". From 2016 on, the
			// ImmigrantIndicator column is copied as stored.
			if (schoolSpecsYear < 2016) {
				if ((dt_stu.Rows[n]["IsImmigrant"].ToString() != null) &&
					(dt_stu.Rows[n]["IsImmigrant"].ToString() != ""))
					IS_IMMIGRANT = Convert.ToInt16(dt_stu.Rows[n]["IsImmigrant"]);
				IMMIGRANT_INDICATOR = (IS_IMMIGRANT > 0) ? "2" : "0";
			}
			else {
				IMMIGRANT_INDICATOR = dt_stu.Rows[n]["ImmigrantIndicator"].ToString();
			}
			string STUDENT_ID = dt_stu.Rows[n]["StudentID"].ToString();
			string LepRedesignatedAsFluent = dt_stu.Rows[n]["LepRedesignatedAsFluent"].ToString();

			short IS_TEEN_PARENT = 0;
			if ((dt_stu.Rows[n]["IsTeenParent"].ToString() != null) &&
				(dt_stu.Rows[n]["IsTeenParent"].ToString() != ""))
				IS_TEEN_PARENT = Convert.ToInt16(dt_stu.Rows[n]["IsTeenParent"]);
			string TEEN_PARENT = (IS_TEEN_PARENT > 0) ? "1" : "2";
			string HOME_LANG = dt_stu.Rows[n]["HomeLanguage"].ToString();

			// A lunch status of "F" gives "1" and "R" gives "2". Any other status, or no lunch row
			// at all, gives "0".
			string LUNCH_TYPE_CODE = dt_stu.Rows[n]["LunchStatus"].ToString();
			string FREE_OR_REDUCED_LUNCH = "0";
			if (LUNCH_TYPE_CODE == "F") {
				FREE_OR_REDUCED_LUNCH = "1";
			}
			else if (LUNCH_TYPE_CODE == "R") {
				FREE_OR_REDUCED_LUNCH = "2";
			}

			// An FTE of zero or a null FTE is reported as "100". Any other value is written
			// unchanged, so 50 gives "50".
			short stu_fte_int = 0;
			if ((dt_stu.Rows[n]["StuFTE"].ToString() != null) &&
				(dt_stu.Rows[n]["StuFTE"].ToString() != ""))
				stu_fte_int = Convert.ToInt16(dt_stu.Rows[n]["StuFTE"]);
			string FTE = (stu_fte_int == 0) ? "100" : stu_fte_int.ToString();

			// A new builder is used for each student, so no text from one record leaks into the
			// next.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			sb.Append(ATTENDING_DISTRICT);
			sb.Append("\t");
			sb.Append(SCHOOL);
			sb.Append("\t");
			// The same end-of-year date goes into every record.
			sb.Append(eoy_day_string);
			sb.Append("\t");
			sb.Append(LOCAL_ID);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(MIDDLE_NAME_INIT);
			sb.Append("\t");
			sb.Append(STU_GRADE_LEVEL);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(BIRTH_DATE);
			sb.Append("\t");
			sb.Append(GENDER);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(RACE_CODE_1);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(LIMITED_ENGLISH_PROFICIENCY);
			sb.Append("\t");
			sb.Append(LIMITED_ENGLISH_PROFICIENCY_PROGRAM);
			sb.Append("\t");
			sb.Append("\t");                  
			sb.Append(NONPUBLIC_TITLE_ASSIST);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");                  
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");                  
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(GRADUATED_INDIC);
			sb.Append("\t");
			sb.Append("\t"); 
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(SEC504);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(ATTENDING_SCHOOL_OF_RECORD_DESIGNATION_N_E);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(ENROLLED_IN_HONORS_OR_ADVANCE);
			sb.Append("\t");
			sb.Append(HIGH_ABILITY_LEARNER);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			// The capture date is written in every record as yyyy-mm-dd, or left empty when it is
			// not set.
			sb.Append(capture_date);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(IMMIGRANT_INDICATOR);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(STUDENT_ID);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(ELPtcp);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(LepRedesignatedAsFluent);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(RESIDENT_DISTRICT);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(TEEN_PARENT);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(HOME_LANG);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(SUFFIX);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			// The high-ability value computed above also fills this later column.
			sb.Append(HIGH_ABILITY_LEARNER);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(FREE_OR_REDUCED_LUNCH);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(LAST_NAME);
			sb.Append("\t");
			sb.Append(FIRST_NAME);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(FTE);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t"); 
			sb.Append(HISPANIC_LATINO_ETHNICITY);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(RACE_CODE_2);
			sb.Append("\t");
			sb.Append(RACE_CODE_3);
			sb.Append("\t");
			sb.Append(RACE_CODE_4);
			sb.Append("\t");
			sb.Append(RACE_CODE_5);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(SCHOOL_OF_RESIDENCE);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			// Append(int) writes the decimal digits, so this column holds 0, 1 or 2.
			sb.Append(UNACCOMPANIED_YOUTH);
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append("\t");
			sb.Append(MILITARY_CONNECTED);
			// Every record ends with CRLF, including the last one.
			sb.Append("\r\n");
			recit.Write(sb.ToString());
		}
		// Closing the writer flushes its buffer, so the temp file is complete before WriteFile
		// reads it.
		recit.Close();
		//send the generated file as a download
		FileInfo fi1 = new FileInfo(local_file_path);
		// Clear drops any page output buffered so far, so the download contains only the file. The
		// header gives the file name, the octet-stream type makes the browser save it, and Flush
		// sends it before the temp file is deleted. End stops the request so that no page markup
		// follows the file.
		Response.Clear();
		Response.AppendHeader("content-disposition", "attachment;filename=" + local_file_name);
		Response.ContentType = "application/octet-stream";
		Response.WriteFile(fi1.FullName);
		Response.Flush();
		fi1.Delete();
		Response.End();
	}

	//gets the grade level placement of a kindergarten group
	protected string GetGradeLevelPlacement(string str_KindergartenGroup) {
		// Finds the school data row whose LineNumber equals the kindergarten group and maps its
		// SchoolGradeData01 through the placement code table. The GradeID of the first row is
		// returned. When no school data row matches, "KG" is returned. When the row exists but has
		// no matching code, the left join gives null and the result is an empty string.
		string school_data = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
		string school_grades = "Static_GradeLevelPlacementCodes_NE";
		string val_string = "";
		DataTable dt_grade = DataAccess.RunSqlQuerywithDataTable("Select s.LineNumber,  s.GradeLevel,  s.SchoolGradeData01,  sg.GradeID as GRADE_LEVEL_PLACEMENT FROM " + school_data + " s  LEFT JOIN " + school_grades + " sg  ON sg.GradeCode = s.SchoolGradeData01  WHERE s.LineNumber = " + str_KindergartenGroup + ";");
		if(dt_grade.Rows.Count > 0) { 
			val_string = dt_grade.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();
		}
		else {
			val_string = "KG";
		}
		return val_string;
	}

	/// <summary>
	/// Walks the five race columns in a fixed order: Indian, Asian, Black, PacificIslander, White.
	/// A flag counts only when its text is exactly "2". The method returns the code of the flag
	/// whose running count equals whichOne, or an empty string when fewer flags are set. For
	/// example, with only Asian and White set, whichOne 1 gives "AS", 2 gives "WH", and 3 to 5 give
	/// "".
	/// </summary>
	protected string GetNthRaceCode(short whichOne, DataRow dr_stu) {
		short cur_val = 0;
		string val_string = "";
		string n = dr_stu["EthnicityIndian"].ToString();
		string a = dr_stu["EthnicityAsian"].ToString();
		string b = dr_stu["EthnicityBlack"].ToString();
		string p = dr_stu["EthnicityPacificIslander"].ToString();
		string w = dr_stu["EthnicityWhite"].ToString();
		if (n == "2") {
			cur_val++;
			if (cur_val == whichOne) {
				val_string = "AM";
			}
		}
		if(a == "2") { 
			cur_val++;
			if(cur_val == whichOne) {
				val_string = "AS";
			}
		}
		if(b == "2") { 
			cur_val++;
			if(cur_val == whichOne) {
				val_string = "BL";
			}
		}
		if(p == "2") { 
			cur_val++;
			if(cur_val == whichOne) {
				val_string = "PI";
			}
		}
		if(w == "2") { 
			cur_val++;
			if(cur_val == whichOne) {
				val_string = "WH";
			}
		}
		return val_string;
	}

	/// <summary>
	/// Turns every row of a table into one text line, with tabs only between columns and CRLF after
	/// each row. A two-row, three-column table gives two lines of three values. Null cells convert
	/// to empty text, and an empty table returns an empty builder.
	/// </summary>
	protected StringBuilder loadSB(DataTable dt) {
		int rows = dt.Rows.Count;
		int cols = dt.Columns.Count;

		StringBuilder sb = new StringBuilder();

		for (int outer = 0; outer < rows; outer++) {
			for (int inner = 0; inner < cols; inner++) {
				sb.Append(Convert.ToString(dt.Rows[outer][inner]));
				if ((inner + 1) < cols)
					sb.Append("\t");
			}
			sb.Append("\r\n");
		}
		return sb;
	}

	/// <summary>
	/// Splits the text at its first and last '/' and left-pads the first two parts to two digits,
	/// so "3/7/24" becomes "03/07/24". Text of two characters or fewer returns an empty string.
	/// Longer text must contain at least two slashes, or Substring throws.
	/// </summary>
	protected string CheckDate(string temp_date) {
		string answer = "";
		if (temp_date.Length > 2) {
			int num = temp_date.IndexOf('/');
			int num1 = temp_date.LastIndexOf('/');
			string day = temp_date.Substring(0, num).PadLeft(2, '0');
			string month = temp_date.Substring(num + 1, num1 - (num + 1)).PadLeft(2, '0');
			answer = day + "/" + month + "/" + temp_date.Substring(num1 + 1);
		}
		return answer;
	}

	/// <summary>
	/// Matches dates by formatting both sides as month/day/year without leading zeros, so times of
	/// day are ignored. A capture date of month 9, day 5 compares as "9/5/" plus the year. The
	/// method returns the DayNumber of the first matching calendar row. When nothing matches, or
	/// when a calendar row fails to convert, the empty catch ends the search and -1 is returned. A
	/// capture date that cannot be parsed throws before the try block.
	/// </summary>
	protected int getDayNumber(string in_date_string) {
		int days = -1;
		DateTime check_date = Convert.ToDateTime(in_date_string);
		in_date_string = check_date.Month.ToString() + "/" + check_date.Day.ToString() + "/" + check_date.Year.ToString();
		// This placeholder value is overwritten by each calendar row before any comparison is
		// made.
		string tdate = "1/1/01";
		DateTime tcac_day = Convert.ToDateTime(tdate);
		try {
			foreach (DataRow dr in dt_days.Rows) {
				tcac_day = Convert.ToDateTime(dr["DayDate"]);
				tdate = tcac_day.Month.ToString() + "/" + tcac_day.Day.ToString() + "/" + tcac_day.Year.ToString();
				if (in_date_string == tdate) {
					days = Convert.ToInt32(dr["DayNumber"]);
					break;
				}
			}

		}
		catch {
		}
		return days;
	}

	/// <summary>
	/// Combines every school data row with the kindergarten-group table into four string columns.
	/// Callers read only row 0, for CAPTURE_DATE and YR_CAPTURE.
	/// </summary>
	protected DataTable LoadSchoolData() {
		string lYearAndBuildingSchoolData = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
		//KG group
		string lKinderGroup = "static_kindergartengroups";

		string lSchQuery = "SELECT s.LineNumber,  s.GradeLevel,  s.SchoolGradeData01,  Date_Format(s.ThirdFridayDate, '%Y-%m-%d')as ThirdFridayDate,  s.YearCapture FROM " + lYearAndBuildingSchoolData + " s;";
		string lKGQeury = "SELECT * FROM " + lKinderGroup + " ;";

		DataTable ldSchoolData = new DataTable();
		// The kindergarten-group query returns all of its columns. Only the second column, by
		// position, is used for the first seven GRADE values.
		ldSchoolData = DataAccess.RunSqlQuerywithDataTable(lSchQuery);
		DataTable ldLKinderSchoolData = DataAccess.RunSqlQuerywithDataTable(lKGQeury);
		DataTable ldOutputTable = new DataTable();

		DataColumn lcolumn = new DataColumn();

		lcolumn = new DataColumn();
		lcolumn.DataType = System.Type.GetType("System.String");
		lcolumn.ColumnName = "LINE_NUMB";
		ldOutputTable.Columns.Add(lcolumn);

		lcolumn = new DataColumn();
		lcolumn.DataType = System.Type.GetType("System.String");
		lcolumn.ColumnName = "GRADE";
		ldOutputTable.Columns.Add(lcolumn);

		lcolumn = new DataColumn();
		lcolumn.DataType = System.Type.GetType("System.String");
		lcolumn.ColumnName = "YR_CAPTURE";
		ldOutputTable.Columns.Add(lcolumn);

		lcolumn = new DataColumn();
		lcolumn.DataType = System.Type.GetType("System.String");
		lcolumn.ColumnName = "CAPTURE_DATE";
		ldOutputTable.Columns.Add(lcolumn);

		// Clone copies only the column layout, so the rows added below are the only rows in the
		// result.
		DataTable dt_load_grades = ldOutputTable.Clone();
		int cnt = ldSchoolData.Rows.Count;
		for (int i = 0; i < cnt; i++) {
			dt_load_grades.Rows.Add(dt_load_grades.NewRow());
			dt_load_grades.Rows[i]["LINE_NUMB"] = Convert.ToString(ldSchoolData.Rows[i]["LineNumber"]);
			// Rows 0 to 6 take their GRADE text from the kindergarten-group row at the same index,
			// so that table needs at least as many rows as are read here. Later rows use the
			// school data GradeLevel.
			if (i < 7) {
				dt_load_grades.Rows[i]["GRADE"] = Convert.ToString(ldLKinderSchoolData.Rows[i][1]);
			}
			else {
				dt_load_grades.Rows[i]["GRADE"] = Convert.ToString(ldSchoolData.Rows[i]["GradeLevel"]);
			}
			dt_load_grades.Rows[i]["YR_CAPTURE"] = Convert.ToString(ldSchoolData.Rows[i]["YearCapture"]);
			// ThirdFridayDate is already formatted as yyyy-mm-dd by the query, and a null value
			// gives an empty string.
			dt_load_grades.Rows[i]["CAPTURE_DATE"] = ldSchoolData.Rows[i]["ThirdFridayDate"].ToString();
		}

		return dt_load_grades;
	}

	/// <summary>
	/// Fills the searchable name list, showing FullName and keeping StudentID as the value that
	/// ends up in the hand-picked list and its IN clause.
	/// </summary>
	protected void LoadStudents() {
		lbox_student_names.DataTextField = "FullName";
		lbox_student_names.DataValueField = "StudentID";
		DataTable dt_students = Student.LoadStudentNamesBuilding(true, true, true);
		lbox_student_names.DataSource = dt_students;
		lbox_student_names.DataBind();
	}

	protected void txt_day_OnTextChanged(object sender, EventArgs e) {
	}

	/// <summary>
	/// Builds an SQL list from the building's grades. Grades 0, 1 and 2 give "(0,1,2);". The first
	/// grade is added without a comma because the list is only "(" at that point. The query returns
	/// one row per matching grade level with its YearCapture day and a DisplayDate of weekday plus
	/// mm/dd/yyyy, or "(no date assigned)" when no day has that number.
	/// </summary>
	protected DataTable LoadSchoolInfo_init() {
		string school_data_sch = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
		string day_names_table = SqlTableDefinitions.GetAYearTablename("DayNames");
		DataTable dt_grades = Student.LoadGradesBuilding();
		string grade_list = "(";
		for (int i = 0; i < dt_grades.Rows.Count; i++) {
			string grade = dt_grades.Rows[i]["Grade"].ToString();
			if (grade_list.Length < 2) {
				grade_list += grade;
			}
			else {
				grade_list = grade_list + "," + grade;
			}
		}
		grade_list += ");";
		return DataAccess.RunSqlQuerywithDataTable("Select ssd.GradeLevel, ssd.YearCapture,  CAST(CONCAT(IFNULL(DayName(d.DayDate), ''),' ',IFNULL(Date_Format(d.DayDate, '%m/%d/%Y'), '(no date assigned)')) AS CHAR) AS DisplayDate FROM " + school_data_sch + " ssd  LEFT JOIN " + day_names_table + " d ON d.DayNumber=ssd.YearCapture WHERE ssd.GradeLevel IN " + grade_list);
	}

	/// <summary>
	/// Binds both drop-downs to the same grades, with the first grade selected in one and the last
	/// in the other, so the default range covers every grade of the building.
	/// </summary>
	protected void LoadGrades_init() {
		DataTable dt_grades = Student.LoadGradesBuilding();
		ddl_grade_from.DataTextField = "Grade";
		ddl_grade_from.DataValueField = "Grade";
		ddl_grade_from.DataSource = dt_grades;
		ddl_grade_from.DataBind();
		ddl_grade_from.SelectedIndex = 0;
		ddl_grade_to.DataTextField = "Grade";
		ddl_grade_to.DataValueField = "Grade";
		ddl_grade_to.DataSource = dt_grades;
		ddl_grade_to.DataBind();
		ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
	}


	/// <summary>
	/// Changing the mode re-runs the setup, which clears the range inputs and the picked list for
	/// the new mode.
	/// </summary>
	protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e) {
		LoadSelect_init();
	}

	/// <summary>
	/// Copies the clicked student into the picked list used by the hand-picked mode. Clicking the
	/// same student again adds a second copy.
	/// </summary>
	protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e) {
		ListItem s = new ListItem();
		s.Value = lbox_student_names.SelectedItem.Value;
		s.Text = lbox_student_names.SelectedItem.Text;
		lbox_student_sub.Items.Add(s);
		lbox_student_sub.DataBind();
	}

	/// <summary>
	/// ListItem equality compares both Value and Text, so the new item finds the clicked entry.
	/// Remove deletes only the first match.
	/// </summary>
	protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e) {
		ListItem s = new ListItem();
		s.Value = lbox_student_sub.SelectedItem.Value;
		s.Text = lbox_student_sub.SelectedItem.Text;
		lbox_student_sub.Items.Remove(s);
	}

	/// <summary>
	/// Shows the one placeholder that matches the mode and sets the panel height for it. Range
	/// texts are cleared for the ID and homeroom modes, the picked list is emptied and the names
	/// reloaded for the hand-picked mode, and the grade lists are rebound for the grade mode. Any
	/// other value changes no placeholder.
	/// </summary>
	protected void LoadSelect_init() {
		switch (rbl_select.SelectedValue.ToString()) {
			case ("S"):
				ph_sequential.Visible = true;
				txt_student_from.Text = "";
				txt_student_to.Text = "";
				ph_random.Visible = false;
				ph_grade.Visible = false;
				ph_advisor.Visible = false;
				pnl_student.Height = 400;
				break;
			case ("R"):
				ph_sequential.Visible = false;
				ph_random.Visible = true;
				lbox_student_sub.Items.Clear();
				LoadStudents();
				ph_grade.Visible = false;
				ph_advisor.Visible = false;
				pnl_student.Height = 310;
				break;
			case ("G"):
				ph_sequential.Visible = false;
				ph_random.Visible = false;
				ph_grade.Visible = true;
				ph_advisor.Visible = false;
				LoadGrades_init();
				pnl_student.Height = 390;
				break;
			case ("A"):
				ph_sequential.Visible = false;
				ph_random.Visible = false;
				ph_grade.Visible = false;
				ph_advisor.Visible = true;
				txt_advisor_from.Text = "";
				txt_advisor_to.Text = "";
				pnl_student.Height = 400;
				break;
			case ("ALL"):
				ph_sequential.Visible = false;
				ph_random.Visible = false;
				ph_grade.Visible = false;
				ph_advisor.Visible = false;
				pnl_student.Height = 400;
				break;
		}
		// For every mode, the previous check results are hidden and printing errors is disabled,
		// so a new check is needed after the mode changes.
		lbl_error.Visible = false;
		pnl_student.Visible = false;
		btn_print_errors.Enabled = false;
		// Refreshes both update panels so the changed visibility reaches the browser during a
		// partial postback.
		update_panel_search.Update();
		update_panel_student.Update();
	}

	//Bad Data Validation Section
	protected void checkBuilding_init() {
		// Reads every student in the year's student table, with no building filter, and lists as
		// "Last, First" each student whose DbBuildingNumber text is exactly "0".
		string students_table = SqlTableDefinitions.GetAYearTablename("Students");
		DataTable dt_bn = new DataTable();

		DataColumn lcolumn = new DataColumn();

		lcolumn = new DataColumn();
		lcolumn.DataType = System.Type.GetType("System.String");
		lcolumn.ColumnName = "FULL_NAME";
		dt_bn.Columns.Add(lcolumn);

		string lsQuery = "SELECT FirstName, LastName, DbBuildingNumber FROM " + students_table + ";";

		DataTable ldStuData = DataAccess.RunSqlQuerywithDataTable(lsQuery);

		for (int i = 0; i < ldStuData.Rows.Count; i++) {
			string lLastName = ldStuData.Rows[i]["LastName"].ToString();
			string lFirstName = ldStuData.Rows[i]["FirstName"].ToString();
			if(ldStuData.Rows[i]["DbBuildingNumber"].ToString() == "0") {
				DataRow ldr = dt_bn.NewRow();
				ldr["FULL_NAME"] = lLastName + ", " + lFirstName;
				dt_bn.Rows.Add(ldr);
			}
		}

		// When any such student exists, the error panel is shown and the names are bound to their
		// repeater with the message. Otherwise nothing on the page is changed.
		if (dt_bn.Rows.Count > 0) {
			pnl_student.Visible = true;
			rpt_buildingNum_error.DataSource = dt_bn;
			rpt_buildingNum_error.DataBind();
			lbl_buildingNum_error.Visible = true;
			lbl_buildingNum_error.Text = " Students are in Building Number 0. Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data'  to change student Building Numbers.  Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
		}
	}

	protected void checkKGGrades_init(DataTable dt_grades) {
		// The three kindergarten error labels are hidden first, so only problems found in this run
		// are shown.
		lbl_sch_kg_lit_err.Visible = false;
		lbl_stu_kg_group_err.Visible = false;
		lbl_sch_kg_group_err.Visible = false;
		string school_data_sch = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
		//KG group
		string lKinderGroup = "static_kindergartengroups";


		DataTable dt_stu_kg = new DataTable();


		DataColumn lcolumn = new DataColumn();

		lcolumn = new DataColumn();
		lcolumn.DataType = System.Type.GetType("System.String");
		lcolumn.ColumnName = "FULL_NAME";
		dt_stu_kg.Columns.Add(lcolumn);

		DataTable dt_sch_kg = dt_stu_kg.Clone();
		DataTable dt_sch_kg_lit = dt_stu_kg.Clone();
		// One flag per kindergarten group 0 to 6 records whether any selected student uses that
		// group.
		bool[] groups = new bool[7];

		for (int nR = 0; nR < 7; nR++) {
			groups[nR] = false;
		}

		string FirstName = "";
		string Lastname = "";

		// The KindergartenGroup column is forced to 0 for grades other than 0 by the calling
		// query, so every student outside grade 0 marks group 0 as in use.
		for (int i = 0; i < dt_grades.Rows.Count; i++) {
			//grab the first name/lastname/grade/kindergarten group
			FirstName = dt_grades.Rows[i]["FirstName"].ToString();
			Lastname = dt_grades.Rows[i]["LastName"].ToString();
			string grade_string = dt_grades.Rows[i]["Grade"].ToString();
			string kg_string = dt_grades.Rows[i]["KindergartenGroup"].ToString();

			//grade 0 but KGG is not set.
			if (grade_string == "0") {
				// A grade 0 student whose group is empty, as with a null column, is listed by name
				// and skipped. Students in grade 0 that have a group fall through and mark their
				// group.
				if (kg_string.Length < 1 || kg_string == null) {
					DataRow ldr = dt_stu_kg.NewRow();
					ldr["FULL_NAME"] = FirstName + ", " + Lastname;
					dt_stu_kg.Rows.Add(ldr);
					continue;
				}
			}
			int kg_int = Convert.ToInt32(kg_string);
			// Only groups below 7 fit in the flag array. Higher values are ignored.
			if (kg_int < 7) {
				groups[kg_int] = true;

			}
		}
		// The used groups are joined in ascending order, so groups 0 and 3 give "0,3".
		string build_list = "";
		for (int nR = 0; nR < 7; nR++) {
			if (groups[nR] == true) {
				if (build_list.Length < 1) {
					build_list = nR.ToString();
				}
				else {
					build_list = build_list + "," + nR.ToString();
				}
			}
		}
		// The length test passes only for two or more groups. A single group such as "3" has
		// length 1, so no school data query runs in that case.
		if (build_list.Length > 2) {

			// The school data rows are matched to kindergarten groups by LineNumber, and the group
			// description is used as kgName.
			DataTable dt_grade_sch_kg = DataAccess.RunSqlQuerywithDataTable("Select st.LineNumber, st.GradeLevel, st.SchoolGradeData01,  st.SchoolGradeData02,st.YearCapture, KindergartenGroupTypeDescription AS kgName FROM " + school_data_sch + " st  LEFT JOIN " + lKinderGroup + " kg  ON st.LineNumber = kg.KindergartenGroupType  WHERE LineNumber IN (" + build_list + ");");

			for (int i = 0; i < dt_grade_sch_kg.Rows.Count; i++) {
				string lkindergardenName = dt_grade_sch_kg.Rows[i]["kgName"].ToString();
				string kindergardenSchoolGrade = dt_grade_sch_kg.Rows[i]["SchoolGradeData01"].ToString();
				string kindergardenSchoolGradeLit = dt_grade_sch_kg.Rows[i]["SchoolGradeData02"].ToString();
				//switch for school grade value
				if (kindergardenSchoolGrade == "0") {
					DataRow ldr = dt_sch_kg.NewRow();
					ldr["FULL_NAME"] = "GradeLevel :" + lkindergardenName;
					dt_sch_kg.Rows.Add(ldr);

				}
				else if (kindergardenSchoolGrade == "2") {
					switch (kindergardenSchoolGradeLit) {
						case "11":
						case "10":
						case "13":
						case "1":
						case "2":
						case "3":
						case "5":
						case "6":
						case "8":
						case "9":
							//correct
							break;
						default:
							DataRow ldr = dt_sch_kg_lit.NewRow();
							ldr["FULL_NAME"] = "GradeLevel :" + lkindergardenName;
							dt_sch_kg_lit.Rows.Add(ldr);
							break;
					}
				}
			}
		}
		// Each list with entries shows the error panel and binds its repeater and message. Lists
		// with no entries leave their labels hidden as reset above.
		if (dt_stu_kg.Rows.Count > 0) {
			pnl_student.Visible = true;
			rpt_stu_kg_group_err.DataSource = dt_stu_kg;
			rpt_stu_kg_group_err.DataBind();
			lbl_stu_kg_group_err.Visible = true;
			lbl_stu_kg_group_err.Text = " Students in Grade 0 are missing a KindergardenGroup indicator.  Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data'  to change student KinderGardenGroup.  Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";

		}
		if (dt_sch_kg.Rows.Count > 0) {
			pnl_student.Visible = true;
			rpt_sch_kg_group_err.DataSource = dt_sch_kg;
			rpt_sch_kg_group_err.DataBind();
			lbl_sch_kg_group_err.Visible = true;
			lbl_sch_kg_group_err.Text = " Grade zero groups that are in use do not have a grade translation set.  Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data' to change student KinderGardenGroup.  Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";

		}

	}

	/// <summary>
	/// Validates the same selection that Create_File would report, without building the file.
	/// Unlike Create_File, these filters keep grades 98 and higher, and the "ALL" mode matches no
	/// case, so it checks the whole building in the default name order. Every error label is reset
	/// and the create button is re-enabled before any check runs.
	/// </summary>
	protected void btn_check_errors_Click(object sender, EventArgs e) {
		string students_table = SqlTableDefinitions.GetAYearTablename("Students");
		string stugrade_table = "StuContactRefOther";

		string grade_from = ToSqlNumber(ddl_grade_from.SelectedValue);
		string grade_to = ToSqlNumber(ddl_grade_to.SelectedValue);
		string student_from = ToSqlNumber(txt_student_from.Text);
		string student_to = ToSqlNumber(txt_student_to.Text);
		string advisor_from = ToSqlNumber(txt_advisor_from.Text);
		string advisor_to = ToSqlNumber(txt_advisor_to.Text);
		string student_sub = "";
		string student_string = "";
		string bldg_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
		lbl_error.Visible = false;
		pnl_student.Visible = false;
		lbl_entry_dates_error.Visible = false;
		lbl_entry_dist_dates_error.Visible = false;
		lbl_enter_error.Visible = false;
		lbl_lep_error.Visible = false;
		lbl_res_dist.Visible = false;
		lbl_eoy_error.Visible = false;
		lbl_grad_error.Visible = false;
		lbl_sced_error.Visible = false;
		btn_create_file.Enabled = true;
		btn_create_file.Visible = true;

		// Runs the building-number check first. Its result may make the error panel visible, and
		// that panel decides the final "no errors" message.
		checkBuilding_init();

		if (lbox_student_sub.Items.Count > 0) {
			for (int i = 0; i < lbox_student_sub.Items.Count; i++) {
				student_sub = ToSqlNumber(lbox_student_sub.Items[i].Value);
				student_string = student_string + student_sub + ",";
			}
			student_string = student_string.Remove((student_string.Length - 1), 1);
		}
		string rbl_value = rbl_select.SelectedValue;
		string where_string = "";
		string order_str = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
		switch (rbl_value) {
			case "S":
				where_string = "AND s.StudentID BETWEEN " + student_from + " AND " + student_to + " ";
				order_str = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
				break;
			case "R":
				where_string = "AND s.StudentID IN (" + student_string + ") ";
				order_str = "ORDER BY FIND_IN_SET(s.StudentID, '" + student_string + "');";
				break;
			case "G":
				where_string = "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + "  ";
				order_str = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
				break;
			case "A":
				where_string = "AND s.Homeroom BETWEEN " + advisor_from + " AND " + advisor_to + " ";
				order_str = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
				break;
		}
		// The query has no attendance join, so students are checked whether or not they were
		// present on the capture day. It is filtered only by building, the state-reporting flag
		// and the mode clause.
		DataTable dt_stu_error = DataAccess.RunSqlQuerywithDataTable("SELECT 'SD' AS RecordType,  s.StuRefNum,  s.ResidentDistrict,  s.GeneralStateID,   s.StudentID,  s.FirstName,  s.LastName,  s.LepPart,  s.LanguageIso,  s.DateOfBirth,  s.Grade,  scr.EthnicityHispanic,  scr.EthnicityIndian,  scr.EthnicityAsian,  scr.EthnicityBlack,  scr.EthnicityPacificIslander,  scr.EthnicityWhite,  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup,  s.Gender,  s.Homeroom,  s.MN_TitleOneParticipation,  s.IsTitle1Math,  '0' AS IsFreeLunch,  '0' AS IsReducedLunch,  s.IepValue,  s.IsHas504Plan,  s.IsGifted,  s.ImmigrantIndicator,  scr.Migrant,  scr.IsImmigrant,  s.Homeless,  s.LanguageIso AS NativeLanguage,  s.LepAssessment,  s.EllPlacementDate,  s.EllExitDate  FROM " + students_table + " s LEFT JOIN " + stugrade_table + " scr  ON s.StuRefNum = scr.StuRefNum  WHERE s.DbBuildingNumber = " + bldg_num + "  AND s.IsIncludeInStateReporting = 1 " + where_string + order_str);
		DataTable dt_error = new DataTable();
		DataColumn lcolumn = new DataColumn();
		lcolumn = new DataColumn();
		lcolumn.DataType = System.Type.GetType("System.String");
		lcolumn.ColumnName = "FULL_NAME";
		dt_error.Columns.Add(lcolumn);
		lcolumn = new DataColumn();
		lcolumn.DataType = System.Type.GetType("System.String");
		lcolumn.ColumnName = "CHANGED";
		dt_error.Columns.Add(lcolumn);

		DataTable dt_dist = dt_error.Clone();

		DataTable dt_language_lep = dt_error.Clone();
		DataTable dt_eoy_check = dt_error.Clone();
		
		string end_year = "";
		string day_of_year = "";
		bool is_valid_day = true;
		if (dt_stu_error.Rows.Count > 0) {
			// The kindergarten checks run only when at least one student matches.
			checkKGGrades_init(dt_stu_error);
			btn_print_errors.Enabled = true;
			for (int i = 0; i < dt_stu_error.Rows.Count; i++) {
				string lastname = dt_stu_error.Rows[i]["LastName"].ToString();
				string firstname = dt_stu_error.Rows[i]["FirstName"].ToString();
				// Only a stored value that reads "0" is reported as missing. A null column reads
				// as empty text and is not reported.
				string d1 = dt_stu_error.Rows[i]["ResidentDistrict"].ToString();
				if (((d1 == "0") || (d1 == null))){
					DataRow ldr = dt_dist.NewRow();
					ldr["FULL_NAME"] = lastname + ", " + firstname;
					dt_dist.Rows.Add(ldr);
				}

				// A student with LepPart from 1 to 3 and a language code of "eng" is collected
				// into the LEP language list. For example, LepPart 2 with "eng" is listed.
				int lepPart = Convert.ToInt32(dt_stu_error.Rows[i]["LepPart"]);
				string languageISO = dt_stu_error.Rows[i]["LanguageISO"].ToString();
				if (lepPart >= 1 && lepPart <= 3 && languageISO == "eng") {
					DataRow ldr = dt_language_lep.NewRow();
					ldr["FULL_NAME"] = lastname + ", " + firstname;
					dt_language_lep.Rows.Add(ldr);

				}
			}

			DataTable sch_data = LoadSchoolInfo_init();
			end_year = "";
			day_of_year = "";
			is_valid_day = true;
			// Each grade of the building must have a year-capture day. An empty value or "0" adds
			// that grade to the end-of-year list and hides the create and print buttons.
			for (int i = 0; i < sch_data.Rows.Count; i++) {
				end_year = sch_data.Rows[i]["YearCapture"].ToString();
				day_of_year = sch_data.Rows[i]["DisplayDate"].ToString();
				string mess_grade = sch_data.Rows[i]["GradeLevel"].ToString();
				if (end_year == "0" || end_year == null || end_year.Length < 1) {
					DataRow ldr = dt_eoy_check.NewRow();
					ldr["FULL_NAME"] = "GRADE " + mess_grade + " END YEAR DATE : " + end_year;
					dt_eoy_check.Rows.Add(ldr);
					btn_create_file.Enabled = false;
					btn_create_file.Visible = false;
					btn_print_errors.Visible = false;
					is_valid_day = false;
				}
			}
			// The create button is shown again only when every grade passed the check above.
			if (is_valid_day) {
				btn_create_file.Enabled = true;
				btn_create_file.Visible = true;
			}
			// When every grade passed, the message shows the day number and display date from the
			// last grade row checked.
			if (dt_eoy_check.Rows.Count < 1) {
				lbl_eoy.Visible = true;
				lbl_eoy.Text = "Student Attendance and Membership will be calculated using day number: ** " + end_year + " " + day_of_year + "  **. <br/>  If this day number is incorrect please edit it on the EDIT->EDIT SCHOOL DATA screen.";
			}
			if (dt_dist.Rows.Count > 0) {
				pnl_student.Visible = true;
				rpt_res_dist.DataSource = dt_dist;
				rpt_res_dist.DataBind();
				lbl_res_dist.Visible = true;
				lbl_res_dist.Text = " Students are missing a Resident District Number.  Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data' to change student Resident District Numbers.  Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
			}
			// A missing end-of-year day is the only check here that blocks the file. The create
			// and print buttons stay hidden until it is set.
			if (dt_eoy_check.Rows.Count > 0) {
				pnl_student.Visible = true;
				rpt_eoy_error.DataSource = dt_eoy_check;
				rpt_eoy_error.DataBind();
				lbl_eoy_error.Visible = true;
				lbl_eoy_error.Text = " Please edit the End of Year date on the Edit School Data screen under the Edit menu to be a valid day this year.  Please set the End of Year Day # for all buildings using EDIT->EDIT SCHOOL DATA.  These Errors MUST be fixed before a data file may be created.";
				lbl_error.Text = "END OF YEAR MUST BE SET.  UNABLE TO REPORT.";
				btn_create_file.Enabled = false;
				btn_create_file.Visible = false;
				btn_print_errors.Visible = false;
			}
		}
		else {
			// With no matching students, there is nothing to print.
			btn_print_errors.Enabled = false;
		}
		// The error panel becomes visible only when some check listed an entry, so a hidden panel
		// means the selection passed every displayed check.
		if (!pnl_student.Visible) {
			lbl_error.Text = "No Errors were found in the student selection.";
			btn_print_errors.Enabled = false;
		}
	}

	/// <summary>
	/// Performs the same validation as btn_check_errors_Click. Its query also selects
	/// EntryDateDistrict and LepProgram and omits LepAssessment. It does not set the end-of-year
	/// day message when every grade passes.
	/// </summary>
	protected void RunCheck() {
		string students_table = SqlTableDefinitions.GetAYearTablename("Students");
		string stugrade_table = "StuContactRefOther";

		string grade_from = ToSqlNumber(ddl_grade_from.SelectedValue);
		string grade_to = ToSqlNumber(ddl_grade_to.SelectedValue);
		string student_from = ToSqlNumber(txt_student_from.Text);
		string student_to = ToSqlNumber(txt_student_to.Text);
		string advisor_from = ToSqlNumber(txt_advisor_from.Text);
		string advisor_to = ToSqlNumber(txt_advisor_to.Text);
		string student_sub = "";
		string student_string = "";
		string bldg_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
		lbl_error.Visible = false;
		pnl_student.Visible = false;
		lbl_entry_dates_error.Visible = false;
		lbl_entry_dist_dates_error.Visible = false;
		lbl_enter_error.Visible = false;
		lbl_lep_error.Visible = false;
		lbl_res_dist.Visible = false;
		lbl_eoy_error.Visible = false;
		lbl_grad_error.Visible = false;
		lbl_sced_error.Visible = false;
		btn_create_file.Enabled = true;
		btn_create_file.Visible = true;

		// Runs the building-number check before the student query, as the button handler does.
		checkBuilding_init();

		if (lbox_student_sub.Items.Count > 0) {
			for (int i = 0; i < lbox_student_sub.Items.Count; i++) {
				student_sub = ToSqlNumber(lbox_student_sub.Items[i].Value);
				student_string = student_string + student_sub + ",";
			}
			student_string = student_string.Remove((student_string.Length - 1), 1);
		}
		string rbl_value = rbl_select.SelectedValue;
		string where_string = "";
		string order_str = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
		switch (rbl_value) {
			case "S":
				where_string = "AND s.StudentID BETWEEN " + student_from + " AND " + student_to + " ";
				order_str = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
				break;
			case "R":
				where_string = "AND s.StudentID IN (" + student_string + ") ";
				order_str = "ORDER BY FIND_IN_SET(s.StudentID, '" + student_string + "');";
				break;
			case "G":
				where_string = "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + "  ";
				order_str = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
				break;
			case "A":
				where_string = "AND s.Homeroom BETWEEN " + advisor_from + " AND " + advisor_to + " ";
				order_str = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
				break;
		}
		// Like the button handler's query, this one has no attendance join and filters only by
		// building, the state-reporting flag and the mode clause.
		DataTable dt_stu_error = DataAccess.RunSqlQuerywithDataTable("SELECT 'SD' AS RecordType,  s.StuRefNum,  s.ResidentDistrict,  s.GeneralStateID,   s.StudentID,  s.FirstName,  s.LastName,  s.LepPart,  s.LanguageIso,  s.DateOfBirth,  s.Grade,  scr.EthnicityHispanic,  scr.EthnicityIndian,  scr.EthnicityAsian,  scr.EthnicityBlack,  scr.EthnicityPacificIslander,  scr.EthnicityWhite,  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup,  s.Gender,  s.Homeroom,  scr.EntryDateDistrict,  s.MN_TitleOneParticipation,  s.IsTitle1Math,  '0' AS IsFreeLunch,  '0' AS IsReducedLunch,  s.IepValue,  s.IsHas504Plan,  s.IsGifted,  s.ImmigrantIndicator,  scr.Migrant,  scr.IsImmigrant,  s.Homeless,  s.LanguageIso AS NativeLanguage,  s.EllPlacementDate,  s.EllExitDate,  s.LepProgram  FROM " + students_table + " s LEFT JOIN " + stugrade_table + " scr  ON s.StuRefNum = scr.StuRefNum  WHERE s.DbBuildingNumber = " + bldg_num + "  AND s.IsIncludeInStateReporting = 1 " + where_string + order_str);
		DataTable dt_error = new DataTable();
		DataColumn lcolumn = new DataColumn();
		lcolumn = new DataColumn();
		lcolumn.DataType = System.Type.GetType("System.String");
		lcolumn.ColumnName = "FULL_NAME";
		dt_error.Columns.Add(lcolumn);
		lcolumn = new DataColumn();
		lcolumn.DataType = System.Type.GetType("System.String");
		lcolumn.ColumnName = "CHANGED";
		dt_error.Columns.Add(lcolumn);

		DataTable dt_dist = dt_error.Clone();

		DataTable dt_language_lep = dt_error.Clone();
		DataTable dt_eoy_check = dt_error.Clone();
		
		string end_year = "";
		bool is_valid_day = true;
		if (dt_stu_error.Rows.Count > 0) {
			checkKGGrades_init(dt_stu_error);
			btn_print_errors.Enabled = true;
			for (int i = 0; i < dt_stu_error.Rows.Count; i++) {
				string lastname = dt_stu_error.Rows[i]["LastName"].ToString();
				string firstname = dt_stu_error.Rows[i]["FirstName"].ToString();
				string d1 = dt_stu_error.Rows[i]["ResidentDistrict"].ToString();
				// Only a stored value that reads "0" is reported as missing. A null column reads
				// as empty text and is not reported.
				if (((d1 == "0") || (d1 == null))){
					DataRow ldr = dt_dist.NewRow();
					ldr["FULL_NAME"] = lastname + ", " + firstname;
					dt_dist.Rows.Add(ldr);
				}

				int lepPart = Convert.ToInt32(dt_stu_error.Rows[i]["LepPart"]);
				string languageISO = dt_stu_error.Rows[i]["LanguageISO"].ToString();
				// A student with LepPart from 1 to 3 and a language code of "eng" is collected
				// into the LEP language list.
				if (lepPart >= 1 && lepPart <= 3 && languageISO == "eng") {
					DataRow ldr = dt_language_lep.NewRow();
					ldr["FULL_NAME"] = lastname + ", " + firstname;
					dt_language_lep.Rows.Add(ldr);

				}
			}

			DataTable sch_data = LoadSchoolInfo_init();
			end_year = "";
			is_valid_day = true;
			for (int i = 0; i < sch_data.Rows.Count; i++) {
				end_year = sch_data.Rows[i]["YearCapture"].ToString();
				string mess_grade = sch_data.Rows[i]["GradeLevel"].ToString();
				// An empty value or "0" for any grade hides the create and print buttons, and the
				// file cannot be created until it is set.
				if (end_year == "0" || end_year == null || end_year.Length < 1) {
					DataRow ldr = dt_eoy_check.NewRow();
					ldr["FULL_NAME"] = "GRADE " + mess_grade + " END YEAR DATE : " + end_year;
					dt_eoy_check.Rows.Add(ldr);
					btn_create_file.Enabled = false;
					btn_create_file.Visible = false;
					btn_print_errors.Visible = false;
					is_valid_day = false;
				}
			}
			if (is_valid_day) {
				btn_create_file.Enabled = true;
				btn_create_file.Visible = true;
			}
			if (dt_dist.Rows.Count > 0) {
				pnl_student.Visible = true;
				rpt_res_dist.DataSource = dt_dist;
				rpt_res_dist.DataBind();
				lbl_res_dist.Visible = true;
				lbl_res_dist.Text = " Students are missing a Resident District Number.  Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data' to change student Resident District Numbers.  Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
			}
			if (dt_eoy_check.Rows.Count > 0) {
				pnl_student.Visible = true;
				rpt_eoy_error.DataSource = dt_eoy_check;
				rpt_eoy_error.DataBind();
				lbl_eoy_error.Visible = true;
				lbl_eoy_error.Text = " Please edit the End of Year date on the Edit School Data screen under the Edit menu to be a valid day this year.  Please set the End of Year Day # for all buildings using EDIT->EDIT SCHOOL DATA.  These Errors MUST be fixed before a data file may be created.";
				lbl_error.Text = "END OF YEAR MUST BE SET.  UNABLE TO REPORT.";
				btn_create_file.Enabled = false;
				btn_create_file.Visible = false;
				btn_print_errors.Visible = false;
			}
		}
		else {
			btn_print_errors.Enabled = false;
		}
		// With the error panel still hidden, the selection is reported as free of errors and
		// printing stays disabled.
		if (!pnl_student.Visible) {
			lbl_error.Text = "No Errors were found in the student selection.";
			btn_print_errors.Enabled = false;
		}
	}
}
