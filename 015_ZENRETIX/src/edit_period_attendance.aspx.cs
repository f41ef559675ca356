/*
 * Code-behind for a Web Forms page that edits attendance per school period. On the first request
 * it fills the filter lists, reads school settings into hidden fields and applies the user's edit
 * privilege. Later postbacks are either turned into a fresh request of the same URL or processed
 * normally. Selection and privilege state is kept in ViewState through the properties, which never
 * return null. Before each render, Page_PreRender copies the selected day or student from
 * whichever list box the current filter mode uses into hidden fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using Telerik.Web.UI;
using JMCICClassLibrary;
using ZENRETIXSchoolClassLibrary;
using ZENRETIXMemberProfileLibrary;
using TelmeLio;
using BririVio;
using Ical.Net.DataTypes;

public partial class edit_period_attendance : System.Web.UI.Page
{
	protected System.Web.UI.WebControls.Panel pnl_indistrict;
	protected System.Web.UI.WebControls.Label lbl_indistrict;
	protected System.Web.UI.WebControls.Panel pnl_notindistrict;
	protected System.Web.UI.WebControls.Label lbl_Read_Only;
	/// <summary>
	/// Set once on the first load to 1000, so the comment length limit is available in the rendered
	/// page as a hidden value rather than only on the server.
	/// </summary>
	protected System.Web.UI.WebControls.HiddenField hdn_MaxCommentLength;
	/// <summary>
	/// Ten hidden fields numbered 0 to 9. The lbox_ampm, ddl_reason, hdn_comment, lbl_ampm and
	/// txt_comment sets use the same numbering, so index n in each set refers to the same slot.
	/// </summary>
	protected System.Web.UI.WebControls.HiddenField h_lbox_ampm0;
	protected System.Web.UI.WebControls.HiddenField h_lbox_ampm1;
	protected System.Web.UI.WebControls.HiddenField h_lbox_ampm2;
	protected System.Web.UI.WebControls.HiddenField h_lbox_ampm3;
	protected System.Web.UI.WebControls.HiddenField h_lbox_ampm4;
	protected System.Web.UI.WebControls.HiddenField h_lbox_ampm5;
	protected System.Web.UI.WebControls.HiddenField h_lbox_ampm6;
	protected System.Web.UI.WebControls.HiddenField h_lbox_ampm7;
	protected System.Web.UI.WebControls.HiddenField h_lbox_ampm8;
	protected System.Web.UI.WebControls.HiddenField h_lbox_ampm9;
	protected System.Web.UI.WebControls.HiddenField h_ddl_reason0;
	protected System.Web.UI.WebControls.HiddenField h_ddl_reason1;
	protected System.Web.UI.WebControls.HiddenField h_ddl_reason2;
	protected System.Web.UI.WebControls.HiddenField h_ddl_reason3;
	protected System.Web.UI.WebControls.HiddenField h_ddl_reason4;
	protected System.Web.UI.WebControls.HiddenField h_ddl_reason5;
	protected System.Web.UI.WebControls.HiddenField h_ddl_reason6;
	protected System.Web.UI.WebControls.HiddenField h_ddl_reason7;
	protected System.Web.UI.WebControls.HiddenField h_ddl_reason8;
	protected System.Web.UI.WebControls.HiddenField h_ddl_reason9;
	protected System.Web.UI.WebControls.HiddenField hdn_comment0;
	protected System.Web.UI.WebControls.HiddenField hdn_comment1;
	protected System.Web.UI.WebControls.HiddenField hdn_comment2;
	protected System.Web.UI.WebControls.HiddenField hdn_comment3;
	protected System.Web.UI.WebControls.HiddenField hdn_comment4;
	protected System.Web.UI.WebControls.HiddenField hdn_comment5;
	protected System.Web.UI.WebControls.HiddenField hdn_comment6;
	protected System.Web.UI.WebControls.HiddenField hdn_comment7;
	protected System.Web.UI.WebControls.HiddenField hdn_comment8;
	protected System.Web.UI.WebControls.HiddenField hdn_comment9;
	protected System.Web.UI.UpdatePanel UpdatePanelActive;
	protected System.Web.UI.WebControls.HiddenField hdn_login_username;
	protected System.Web.UI.WebControls.HiddenField hdn_school_specs_year;
	protected System.Web.UI.WebControls.HiddenField hdn_actual_date;
	protected System.Web.UI.WebControls.HiddenField hdn_sturefnum;
	/// <summary>
	/// Holds the SchoolPeriods count that Page_Load reads from the admin info table on the first
	/// load.
	/// </summary>
	protected System.Web.UI.WebControls.HiddenField hdn_school_periods;
	protected System.Web.UI.WebControls.HiddenField hdn_sturefnum_list;
	protected System.Web.UI.WebControls.HiddenField hdn_daynum_list;
	protected System.Web.UI.WebControls.HiddenField hdn_course_section;
	protected System.Web.UI.WebControls.HiddenField hdn_course_number;
	protected System.Web.UI.WebControls.RadioButtonList rbl_select;
	protected System.Web.UI.WebControls.PlaceHolder ph_tag_Filter;
	protected System.Web.UI.WebControls.Label lbl_tag;
	protected System.Web.UI.WebControls.DropDownList ddl_tag;
	protected System.Web.UI.WebControls.PlaceHolder ph_student_day;
	protected System.Web.UI.WebControls.Label lbl_find;
	protected System.Web.UI.WebControls.TextBox txt_find;
	protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
	protected Telerik.Web.UI.RadListBox lbox_select_search;
	protected Telerik.Web.UI.RadListBox lbox_select_search_student;
	protected System.Web.UI.WebControls.PlaceHolder ph_grade;
	protected System.Web.UI.WebControls.Label lbl_grades;
	protected System.Web.UI.WebControls.Label lbl_grade_from;
	protected System.Web.UI.WebControls.DropDownList ddl_grade_from;
	protected System.Web.UI.WebControls.Label lbl_grade_to;
	protected System.Web.UI.WebControls.DropDownList ddl_grade_to;
	protected System.Web.UI.WebControls.PlaceHolder ph_activity;
	protected System.Web.UI.WebControls.Label lbl_activity;
	protected System.Web.UI.WebControls.DropDownList ddl_activities;
	protected System.Web.UI.WebControls.PlaceHolder ph_course;
	protected System.Web.UI.WebControls.Label lbl_available;
	protected Telerik.Web.UI.RadComboBox rcb_courses;
	protected System.Web.UI.WebControls.Label lbl_selected;
	protected System.Web.UI.WebControls.ListBox lbox_selected_courses;
	protected System.Web.UI.WebControls.Label lbl_active;
	protected System.Web.UI.WebControls.Label lbl_search;
	protected System.Web.UI.WebControls.TextBox txt_search;
	protected AjaxControlToolkit.TextBoxWatermarkExtender txt_search_wme;
	protected Telerik.Web.UI.RadListBox lbox_active;
	protected System.Web.UI.WebControls.Button btn_add;
	protected Telerik.Web.UI.RadListBox lbox_search_from;
	protected Telerik.Web.UI.RadListBox lbox_search_from_days;
	protected progress ucProgress;
	protected System.Web.UI.UpdatePanel UpdatePanelData;
	/// <summary>
	/// Written by Page_PreRender on every render from the selected list item: this field gets the
	/// item's Value and hdn_daynum_display gets its Text.
	/// </summary>
	protected System.Web.UI.WebControls.HiddenField hdn_daynum;
	protected System.Web.UI.WebControls.HiddenField hdn_daynum_display;
	protected System.Web.UI.WebControls.PlaceHolder ph_day_info;
	protected System.Web.UI.WebControls.Label lbl_date;
	protected System.Web.UI.WebControls.Label lbl_actual_date;
	protected System.Web.UI.WebControls.PlaceHolder ph_student_info;
	protected System.Web.UI.WebControls.Label lbl_student_name;
	protected System.Web.UI.WebControls.Label lbl_actual_student_name;
	protected System.Web.UI.WebControls.Label lbl_grade;
	protected System.Web.UI.WebControls.Label lbl_actual_grade;
	protected System.Web.UI.WebControls.Label lbl_actual_grade_display;
	protected System.Web.UI.WebControls.Label lbl_student_id;
	protected System.Web.UI.WebControls.Label lbl_actual_student_id;
	protected System.Web.UI.WebControls.Label lbl_advisor;
	protected System.Web.UI.WebControls.Label lbl_actual_advisor;
	protected System.Web.UI.WebControls.PlaceHolder ph_grade_info;
	protected System.Web.UI.WebControls.Label lbl_student_grades;
	protected System.Web.UI.WebControls.Label lbl_student_grades_data;
	protected System.Web.UI.WebControls.Label lbl_student_grades_count;
	protected System.Web.UI.WebControls.Label lbl_student_grades_count_data;
	protected System.Web.UI.WebControls.PlaceHolder ph_activity_info;
	protected System.Web.UI.WebControls.Label lbl_student_activity;
	protected System.Web.UI.WebControls.Label lbl_student_activity_data;
	protected System.Web.UI.WebControls.Label lbl_student_activity_count;
	protected System.Web.UI.WebControls.Label lbl_student_activity_count_data;
	protected System.Web.UI.WebControls.PlaceHolder ph_course_info;
	protected System.Web.UI.WebControls.Label lbl_student_course_count;
	protected System.Web.UI.WebControls.Label lbl_student_course_count_data;
	protected System.Web.UI.WebControls.Label lbl_ampmAllDay;
	protected System.Web.UI.WebControls.Label lbl_ampm0;
	protected System.Web.UI.WebControls.Label lbl_ampm1;
	protected System.Web.UI.WebControls.Label lbl_ampm2;
	protected System.Web.UI.WebControls.Label lbl_ampm3;
	protected System.Web.UI.WebControls.Label lbl_ampm4;
	protected System.Web.UI.WebControls.Label lbl_ampm5;
	protected System.Web.UI.WebControls.Label lbl_ampm6;
	protected System.Web.UI.WebControls.Label lbl_ampm7;
	protected System.Web.UI.WebControls.Label lbl_ampm8;
	protected System.Web.UI.WebControls.Label lbl_ampm9;
	/// <summary>
	/// The AllDay variants sit beside the numbered 0 to 9 sets of list boxes, reason drop-downs and
	/// comment boxes as one extra slot.
	/// </summary>
	protected Telerik.Web.UI.RadListBox lbox_ampmAllDay;
	protected Telerik.Web.UI.RadListBox lbox_ampm0;
	protected Telerik.Web.UI.RadListBox lbox_ampm1;
	protected Telerik.Web.UI.RadListBox lbox_ampm2;
	protected Telerik.Web.UI.RadListBox lbox_ampm3;
	protected Telerik.Web.UI.RadListBox lbox_ampm4;
	protected Telerik.Web.UI.RadListBox lbox_ampm5;
	protected Telerik.Web.UI.RadListBox lbox_ampm6;
	protected Telerik.Web.UI.RadListBox lbox_ampm7;
	protected Telerik.Web.UI.RadListBox lbox_ampm8;
	protected Telerik.Web.UI.RadListBox lbox_ampm9;
	protected System.Web.UI.WebControls.Label lbl_reasons;
	protected System.Web.UI.WebControls.DropDownList ddl_reasonAllDay;
	protected System.Web.UI.WebControls.DropDownList ddl_reason0;
	protected System.Web.UI.WebControls.DropDownList ddl_reason1;
	protected System.Web.UI.WebControls.DropDownList ddl_reason2;
	protected System.Web.UI.WebControls.DropDownList ddl_reason3;
	protected System.Web.UI.WebControls.DropDownList ddl_reason4;
	protected System.Web.UI.WebControls.DropDownList ddl_reason5;
	protected System.Web.UI.WebControls.DropDownList ddl_reason6;
	protected System.Web.UI.WebControls.DropDownList ddl_reason7;
	protected System.Web.UI.WebControls.DropDownList ddl_reason8;
	protected System.Web.UI.WebControls.DropDownList ddl_reason9;
	protected System.Web.UI.WebControls.PlaceHolder ph_attendance_hotline_data;
	protected System.Web.UI.WebControls.Label lbl_hotline;
	protected System.Web.UI.WebControls.Panel pnl_hotline;
	protected System.Web.UI.WebControls.Repeater rpt_attendance_hotline;
	protected System.Web.UI.WebControls.Label lbl_has_comment;
	protected System.Web.UI.WebControls.Label lbl_comments;
	protected System.Web.UI.WebControls.Label lbl_commentAllDay;
	protected System.Web.UI.WebControls.Label lbl_comment0;
	protected System.Web.UI.WebControls.Label lbl_comment1;
	protected System.Web.UI.WebControls.Label lbl_comment2;
	protected System.Web.UI.WebControls.Label lbl_comment3;
	protected System.Web.UI.WebControls.Label lbl_comment4;
	protected System.Web.UI.WebControls.Label lbl_comment5;
	protected System.Web.UI.WebControls.Label lbl_comment6;
	protected System.Web.UI.WebControls.Label lbl_comment7;
	protected System.Web.UI.WebControls.Label lbl_comment8;
	protected System.Web.UI.WebControls.Label lbl_comment9;
	protected System.Web.UI.WebControls.TextBox txt_commentAllDay;
	protected System.Web.UI.WebControls.TextBox txt_comment0;
	protected System.Web.UI.WebControls.TextBox txt_comment1;
	protected System.Web.UI.WebControls.TextBox txt_comment2;
	protected System.Web.UI.WebControls.TextBox txt_comment3;
	protected System.Web.UI.WebControls.TextBox txt_comment4;
	protected System.Web.UI.WebControls.TextBox txt_comment5;
	protected System.Web.UI.WebControls.TextBox txt_comment6;
	protected System.Web.UI.WebControls.TextBox txt_comment7;
	protected System.Web.UI.WebControls.TextBox txt_comment8;
	protected System.Web.UI.WebControls.TextBox txt_comment9;
	protected System.Web.UI.WebControls.PlaceHolder ph_gen_comment;
	protected System.Web.UI.WebControls.Label lbl_gen_comment;
	protected System.Web.UI.WebControls.TextBox txt_gen_comment;
	protected System.Web.UI.WebControls.TextBox txt_fail;
	protected System.Web.UI.WebControls.LinkButton lb_student_data;
	protected System.Web.UI.WebControls.LinkButton lb_report_for_day;
	protected System.Web.UI.WebControls.LinkButton lb_report_by_student;
	protected System.Web.UI.WebControls.LinkButton lb_contacts;
	protected System.Web.UI.WebControls.LinkButton lb_edit_schedules;

	/// <summary>
	/// Backed by the ViewState key "StuRefNum", which differs from the property name. A missing key
	/// or a stored null reads back as string.Empty. Anything other than a string stored under that
	/// key would make the cast throw.
	/// </summary>
	public string pStuRefNum
	{
		get
		{
			string varStuRefNum = (string)ViewState["StuRefNum"];
			if (varStuRefNum != null)
				return (varStuRefNum);
			else
				return string.Empty;
		}
		set { ViewState["StuRefNum"] = value; }
	}
	/// <summary>
	/// Like every string property here, it keeps its value in ViewState under its own name, so it
	/// survives postbacks of this page only. It returns string.Empty rather than null when unset.
	/// </summary>
	public string pSeletedActive
	{
		get
		{
			string varSeletedActive = (string)ViewState["pSeletedActive"];
			if (varSeletedActive != null)
				return (varSeletedActive);
			else
				return string.Empty;
		}
		set { ViewState["pSeletedActive"] = value; }
	}
	public string pGradeFrom
	{
		get
		{
			string varGradeFrom = (string)ViewState["pGradeFrom"];
			if (varGradeFrom != null)
				return (varGradeFrom);
			else
				return string.Empty;
		}
		set { ViewState["pGradeFrom"] = value; }
	}
	public string pGradeTo
	{
		get
		{
			string varGradeTo = (string)ViewState["pGradeTo"];
			if (varGradeTo != null)
				return (varGradeTo);
			else
				return string.Empty;
		}
		set { ViewState["pGradeTo"] = value; }
	}
	public string pActivitySeqID
	{
		get
		{
			string varActivitySeqID = (string)ViewState["pActivitySeqID"];
			if (varActivitySeqID != null)
				return (varActivitySeqID);
			else
				return string.Empty;
		}
		set { ViewState["pActivitySeqID"] = value; }
	}
	public string pSeletedDay_Stu
	{
		get
		{
			string varSeletedDay_Stu = (string)ViewState["pSeletedDay_Stu"];
			if (varSeletedDay_Stu != null)
				return (varSeletedDay_Stu);
			else
				return string.Empty;
		}
		set { ViewState["pSeletedDay_Stu"] = value; }
	}
	/// <summary>
	/// Reads as false until Page_Load assigns the privilege result. Because the value is kept in
	/// ViewState, later postbacks reuse the first-load decision without checking the privilege
	/// again.
	/// </summary>
	public bool edit_allowed
	{
		get
		{
			if (ViewState["edit_allowed"] == null)
				return false;
			else
				return (bool)ViewState["edit_allowed"];
		}
		set { ViewState["edit_allowed"] = value; }
	}

	/// <summary>
	/// Runs after the postback event handlers, so the hidden fields reflect any list selection
	/// changed during this request.
	/// </summary>
	protected void Page_PreRender(object sender, EventArgs e)
	{

        // SelectedValue is empty when no radio option is selected. In that case, as with any value
        // other than S, G, A, C or D, no list box is chosen and the hidden fields keep their
        // previous values.
        string varSeletedRadOption = rbl_select.SelectedValue;
		RadListBox varListBox = null;
        // Modes S, G, A and C all read from lbox_active. For example, with "G" selected and an
        // item whose Value is "12" and Text is "Day 12", hdn_daynum becomes "12" and
        // hdn_daynum_display becomes "Day 12".
        if (varSeletedRadOption == "S" || varSeletedRadOption == "G" ||
			varSeletedRadOption == "A" || varSeletedRadOption == "C")
			varListBox = lbox_active;
		else if (varSeletedRadOption == "D")
			varListBox = lbox_select_search;
		// A chosen list box with nothing selected also leaves the hidden fields untouched.
		if (varListBox != null)
			if (varListBox.SelectedItem != null)
			{
				hdn_daynum.Value = varListBox.SelectedItem.Value;
				hdn_daynum_display.Value = varListBox.SelectedItem.Text;
			}

	}

	protected void Page_Load(object sender, EventArgs e)
	{
		if (this.Page.IsPostBack == false)
		{
			// The main editing setup runs only when LoggedIntoDistrict returns false. That path
			// shows pnl_notindistrict, and the district case only swaps which panel is visible.
			if (Lic_Specs.LoggedIntoDistrict() == false)
			{
				pnl_notindistrict.Visible = true;
				pnl_indistrict.Visible = false;
				CurrentUserSettings.GetCurrentUserPriv(4);
				// Initialize parameters for Student filter ---------------------
				hdn_MaxCommentLength.Value = (1000).ToString();
				string varTextBox = txt_find.ClientID.ToString();
				string varListBox = lbox_select_search.ClientID.ToString();
				// ClientID is used because the rendered element IDs differ from the server IDs
				// inside naming containers. The script receives the IDs of the text box and the
				// list box to search on each key release.
				txt_find.Attributes.Add("onkeyup", "return XRadListBoxFind('" + varTextBox + "' , '" + varListBox + "');");
				string varTextBox2 = txt_search.ClientID.ToString();
				string varLeftListBox = lbox_search_from.ClientID.ToString();
				string varRightListBox = lbox_active.ClientID.ToString();
				// This handler gets three IDs: the search box, lbox_search_from as the left list
				// and lbox_active as the right list.
				txt_search.Attributes.Add("onkeyup", "return XRadListBoxFind2('" + varTextBox2 + "', '" + varLeftListBox + "', '" + varRightListBox + "');");
				// Load filters -------------------------------------------------
				LoadTagFilters();
				LoadStudents();
				// Everything up to the matching else depends on the student search list having at
				// least one item after LoadStudents. With an empty list the filter choice and the
				// add button are disabled instead.
				if (lbox_select_search.Items.Count > 0)
				{
					// Load the School Spec Year and Username for Attendance Calendar updating purposes
					hdn_school_specs_year.Value = HttpContext.Current.Session["schoolSpecsYear"].ToString();
					CurrentUserSettings varUserSession = (CurrentUserSettings)Session["currUserObject"];
					hdn_login_username.Value = varUserSession.UserName;
					// Load the # of school periods the school has
					string varTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
					DataTable varDataTable_admin_info = DataAccess.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + varTablename + ";");
					// Assumes the admin info table has at least one row. An empty result makes
					// Rows[0] throw, unlike the hotline query below, which checks the row count
					// first.
					int varSchoolPeriods = Convert.ToInt32(varDataTable_admin_info.Rows[0]["SchoolPeriods"]);
					hdn_school_periods.Value = varSchoolPeriods.ToString();
					LoadActivities();
					txt_find.Focus(); // Sets the initial mouse cursor so that the user does not have to click anywhere
					loadData();
					// Final page loaded...
					rbl_select.SelectedValue = "S"; // default to Student Filter first
					LoadSelect();
					// Priv checks ---------------------------------------------
					edit_allowed = CurrentUserSettings.GetCurrentUserPriv(4);
					if (edit_allowed == false)
					{
						DisableForReadOnly();
					}
					// Parent Attendance Hotline -------------------------------
					string varTablename2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ParentMobileApp");
					DataTable varDataTable2 = DataAccess.RunSqlQuerywithDataTable("SELECT IsPeriodAttendanceHotline FROM " + varTablename2 + ";");
					// Defaults to false, so a settings table with no rows hides the hotline
					// section.
					bool varIsPeriodAttendanceHotline = false;
					if (varDataTable2.Rows.Count > 0)
						varIsPeriodAttendanceHotline = Convert.ToBoolean(varDataTable2.Rows[0]["IsPeriodAttendanceHotline"]);
					if (varIsPeriodAttendanceHotline == true)
						ph_attendance_hotline_data.Visible = true;
					else
						ph_attendance_hotline_data.Visible = false;
				}
				else
				{
					rbl_select.Enabled = false;
					btn_add.Enabled = false;
				}
				// Both update panels are refreshed so the initial state set above is rendered into
				// them.
				UpdatePanelActive.Update();
				UpdatePanelData.Update();
			}
			else
			{
				pnl_notindistrict.Visible = false;
				pnl_indistrict.Visible = true;
			}
		}
		else
		{
			// Callbacks and requests where LoggedIntoDistrict is false skip this check and go
			// through normal postback processing.
			if (this.Page.IsCallback == false && Lic_Specs.LoggedIntoDistrict() == true)
			{
				// Checks the form field named by postEventSourceID, which holds the postback's
				// event target. A postback with no event target, or one raised by a control whose
				// unique ID starts with the ctl00$ContentPlaceHolder_main$ prefix, is turned into
				// a request for the same URL. Postbacks from other controls continue normally.
				if (string.IsNullOrEmpty(Request.Form[postEventSourceID]) || Request.Form[postEventSourceID].StartsWith("ctl00$ContentPlaceHolder_main$"))
				{
					// Response.Redirect ends the current response. The browser then issues a GET,
					// and the page runs the first-load path again with IsPostBack false,
					// rebuilding its state from scratch.
					Response.Redirect(Request.RawUrl);
				}
			}
		}
	}
}
