/*
 * Saves the student record edited in this user control. It first copies the visible bus-location
 * inputs into the session bus table, then turns every form field into a ready-to-splice SQL
 * literal (cleaned and quoted text, reformatted dates, or the keyword NULL), and then updates an
 * existing student or inserts a new one, depending on pStuRefNum. An update first compares the
 * UpdateDate stamps held in the page with the stored ones and gives up on a mismatch. Otherwise it
 * rewrites the student row, its contact links, bus rows and extra-data row, and reprices adult
 * meal transactions. It then moves lunch and fee balances when the linked families change, and
 * renumbers the student everywhere if StuRefNum was edited. An insert searches for a free
 * StuRefNum and creates the starter rows in this year and, optionally, next year. Both paths
 * reload the page's lists and panels from the database.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Web.UI.HtmlControls;


using Telerik.Web.UI;
using AjaxControlToolkit;

using MySql.Data.MySqlClient;

using GalmeNia;
using TelmeLio;
using ZENRETIXDbLogging;
using AldaTor2.v2;
using SelroTro;
using ZENRETIXNotification;
using ZENRETIXScheduling2.v2;
using ZENRETIXSecurity;
using NorleTro;

public partial class controls_student_data_xx : System.Web.UI.UserControl
{
    /// <summary>
    /// Steps run in a fixed order: an optional early stop for the next-year confirmation, a copy of
    /// the bus panel into the session table, conversion of every input to an SQL literal, then the
    /// update or insert branch chosen by pStuRefNum, and a shared reload at the end. The update
    /// branch can return early on a concurrency mismatch or a rejected StuRefNum, which skips that
    /// shared reload. The mismatch path runs its own reload first.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
		//Check if new student and building has been moved up to next year, if so confirm as well as save
		if (hdn_BuildingHasBeenMovedUp.Value == "1" && hdn_NewStudent.Value == "1") {
			//Turn new student flag off
			hdn_NewStudent.Value = "0";

			// Clearing hdn_NewStudent before the popup is shown means the next run of this handler
			// no longer matches this test and goes on to save. Nothing is written to the database
			// on this pass; only the panel refresh and the modal extender are triggered.
			update_panel_students.Update();
			mpe_add_new_student_next_year.Show();
			return;
		}

		#region Variable declaration
		// Each name is resolved through SqlTableDefinitions for the school year in use, so every
		// statement below addresses that year's tables. The next-year tables are resolved
		// separately inside the insert branch.
		string pYearTableName = SqlTableDefinitions.GetAYearTablename("Students");
		string pBusInfoTable_TableName = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
		string pStudentFees_TableName = SqlTableDefinitions.GetAYearTablename("StudentFees");
		string pStudentFeeTransactions_TableName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
		string pStudentLunch_TableName = SqlTableDefinitions.GetAYearTablename("StudentLunch");
		string pStudentLunchTransactions_TableName = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
		string pContactFeeTransactions_TableName = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
		string pContactLunchTransactions_TableName = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
		string pContactsAlertConfigurationAttendance_TableName = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationAttendance");
		string pContactsAlertConfigurationGrading_TableName = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationGrading");
		string pContactsAlertConfigurationMissingScores_TableName = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationMissingScores");
		string pScheduleGradesOther_TableName = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
		string pPurchBreakfast_TableName = SqlTableDefinitions.GetAYearTablename("PurchBreakfast");
		string pPurchLunch_TableName = SqlTableDefinitions.GetAYearTablename("PurchLunch");
		string pAttLastLocation_TableName = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
		// The custom fields table is the one name here resolved by building number rather than by
		// year.
		string pCustomFields_TableName = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
		string pRemovals_TableName = SqlTableDefinitions.GetAYearTablename("Removals");
		string pVisitLogActions_TableName = SqlTableDefinitions.GetAYearTablename("VisitLog_Actions");
		string pVisitLogMain_TableName = SqlTableDefinitions.GetAYearTablename("VisitLog_Main");
		string pVisitLogReasons_TableName = SqlTableDefinitions.GetAYearTablename("VisitLog_Reasons");
		string pIncomingStudentSubmissions_TableName = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
		string pIncomingStudentSubmissionsCustomFields_TableName = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");
		string pAttendance_TableName = SqlTableDefinitions.GetAYearTablename("Attendance");
		string pStudentsAlertConfigurationLunchBalance_TableName = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationLunchBalance");
		string pStudentsAlertConfigurationAttendance_TableName = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationAttendance");
		string pStudentsAlertConfigurationGrading_TableName = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationGrading");
		string pStudentsAlertConfigurationMissingScores_TableName = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationMissingScores");

		// Row index into dt_BusInfoTable for the location type currently shown in the bus panel.
		int i;
		#endregion

		#region Save bus info data to the session datatable
		// The bus panel edits one location type at a time, so its fields are written back into the
		// row at the dropdown's SelectedIndex. The dropdown items and the table rows must
		// therefore be in the same order, and an index with no row makes the indexer throw. The
		// other rows are left as they are in the table.
		i = ddl_location_type.SelectedIndex;

		dt_BusInfoTable.Rows[i]["Description"] = txt_bus_location_description.Text;
		dt_BusInfoTable.Rows[i]["RouteBusNumber"] = txt_route_bus_num.Text;
		dt_BusInfoTable.Rows[i]["RouteBusDriver"] = txt_route_bus_driver.Text;
		dt_BusInfoTable.Rows[i]["ShuttleBus"] = txt_shuttle_bus.Text;
		dt_BusInfoTable.Rows[i]["ShuttleBusDriver"] = txt_shuttle_bus_driver.Text;
		dt_BusInfoTable.Rows[i]["AuthorizedBy"] = txt_authorized_by.Text;
		dt_BusInfoTable.Rows[i]["DateAuthorized"] = txt_date_authorized.Text;
		dt_BusInfoTable.Rows[i]["BusNote"] = txt_bus_note.Text;
		dt_BusInfoTable.Rows[i]["RouteBusPickupTimeAM"] = txt_route_bus_pickup_time_am.Text;
		dt_BusInfoTable.Rows[i]["RouteBusPickupLocationAM"] = txt_route_bus_pickup_location_am.Text;
		dt_BusInfoTable.Rows[i]["RouteBusPickupTimePM"] = txt_route_bus_pickup_time_pm.Text;
		dt_BusInfoTable.Rows[i]["RouteBusPickupLocationPM"] = txt_route_bus_pickup_location_pm.Text;
		dt_BusInfoTable.Rows[i]["HardSurfacePickupTimeAM"] = txt_hard_surface_pickup_time_am.Text;
		dt_BusInfoTable.Rows[i]["HardSurfacePickupLocationAM"] = txt_hard_surface_pickup_location_am.Text;
		dt_BusInfoTable.Rows[i]["HardSurfacePickupTimePM"] = txt_hard_surface_pickup_time_pm.Text;
		dt_BusInfoTable.Rows[i]["HardSurfacePickupLocationPM"] = txt_hard_surface_pickup_location_pm.Text;

		// Stores the edited table back into session so later postbacks see this location's values;
		// the insert loop further down reads dt_BusInfoTable directly.
		SessionBusInfoTable = dt_BusInfoTable;
		#endregion

		// Finds the edit-contacts link and the quick-links update panel on the master page. Only
		// the insert branch uses them, to enable the link and refresh the panel once the new
		// student has a StuRefNum.
		ContentPlaceHolder cph_right = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
		HyperLink hpl_EditContacts = (HyperLink)cph_right.FindControl("hpl_EditContacts");
		UpdatePanel up_QuickLinks = (UpdatePanel)cph_right.FindControl("up_QuickLinks");

		//Turn on controls on page
		wc_students.Enabled = true;
		// Every save that gets past the next-year check re-enables student navigation and the
		// grade and contact selectors, whatever state the page left them in.
		btn_previous_student.Enabled = true;
		btn_next_student.Enabled = true;
		btn_sturefnum.Enabled = true;

		ddl_grades.Enabled = true;
		ddl_contact.Enabled = true;
		txt_contact_description.Enabled = true;

		//Save session variables locally
		string pValue_UpdateDate = txt_student_update_date.Text;
		// The two update stamps were placed in the page when the record was loaded. They are
		// compared with the database later as the concurrency check, while the hidden name and
		// grade values are used to detect changes for the warning log.
		string pValue_stucontactrefother_UpdateDate = txt_stucontactrefother_update_date.Text;
		string pValue_name_original = hdn_name_original.Value;
		string pValue_grade_original = hdn_grade_original.Value;

		#region Save values from panel
		// The grade filter of the student list as it stood before the save; after an update it
		// decides which value is reselected in the reloaded list.
		string pValue_grade_selected = ddl_grades.SelectedValue;

		// Text fields follow one pattern: trim, then a blank value becomes the bare SQL keyword
		// NULL, while any other value is passed through StringCleaner and wrapped in single
		// quotes. Each variable can then be spliced straight into the statements below without
		// further quoting.
		string pValue_last_name = txt_last_name.Text.Trim();
		string pValue_txt_last_name;
		if (pValue_last_name != "") {
			pValue_txt_last_name = "'" + Common_thread_safe.StringCleaner(pValue_last_name) + "'";
		} else {
			pValue_txt_last_name = "NULL";
		}

		string pValue_first_name = txt_first_name.Text.Trim();
		string pValue_txt_first_name;
		if (pValue_first_name != "") {
			pValue_txt_first_name = "'" + Common_thread_safe.StringCleaner(pValue_first_name) + "'";
		} else {
			pValue_txt_first_name = "NULL";
		}

		string pValue_middle_name = txt_middle_name.Text.Trim();
		if (pValue_middle_name != "") {
			pValue_middle_name = "'" + Common_thread_safe.StringCleaner(pValue_middle_name) + "'";
		} else {
			pValue_middle_name = "NULL";
		}

		string pValue_suffix_name = txt_suffix_name.Text.Trim();
		if (pValue_suffix_name != "") {
			pValue_suffix_name = "'" + Common_thread_safe.StringCleaner(pValue_suffix_name) + "'";
		} else {
			pValue_suffix_name = "NULL";
		}

		string pValue_gender = ddl_gender.SelectedValue;

		string pValue_advisor = ddl_advisor.SelectedValue;
		string pValue_advisor2 = ddl_advisor2.SelectedValue;

		string pValue_student_grade = ddl_student_grade.SelectedValue;

		// Rebuilds the display name from the untrimmed textboxes in the same "Last, First Middle
		// Suffix" shape as the hidden value, so any difference, even in spacing, counts as a
		// change. For example, last name A and first name B with blank middle and suffix give "A,
		// B  " with two trailing spaces.
		string pValue_name_changed = txt_last_name.Text + ", " + txt_first_name.Text + " " + txt_middle_name.Text + " " + txt_suffix_name.Text;
		bool pValue_namechanged = false;
		if (pValue_name_changed != pValue_name_original) {
			pValue_namechanged = true;
		}

		string pValue_kindergarten_group = ddl_kindergarten_group.SelectedValue;

		string pValue_price_group = ddl_price_group.SelectedValue;
		// The hidden price-group and building values let the update branch decide whether adult
		// meal transactions must be repriced and whether a building change is logged.
		string pValue_adult_price_group_original = hdn_adult_price_group_original.Value;

		string pValue_zenretix_building_number_original = hdn_zenretix_building_number_original.Value;

		bool pValue_gradechanged = false;
		if (pValue_student_grade != pValue_grade_original) {
			pValue_gradechanged = true;
		}

		// Requires a CurrentUserSettings object in session under currUserObject. Its UserName is
		// stamped into the UpdateUsername, POSLocation and UserName columns and into the log lines
		// below.
		string pValue_currUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

		// The Adult choice is stored as grade 98, the value the rest of the handler tests for.
		// When the grade also differs from the hidden one, the lunch status is switched to A
		// through Lunch.StudentLunchStatusChange straight away, ahead of the other writes, with a
		// fixed placeholder end date.
		if (pValue_student_grade == "Adult") {
			pValue_student_grade = "98";

			if (pValue_gradechanged == true) {
				//Student converted to Adult
				string pEndDate = "1900/01/01";
				Lunch.StudentLunchStatusChange(System.Convert.ToInt64(pStuRefNum), "A", pEndDate, pValue_currUser);
			}
		}

		// Any grade above 0, including 98, forces the kindergarten group to 0, so a group is kept
		// only for grades 0 and below. The grade value must be numeric here or Convert.ToInt32
		// throws.
		if (System.Convert.ToInt32(pValue_student_grade) > 0) {
			pValue_kindergarten_group = "0";
		}

		string pValue_zenretix_building_number;
		// BuildingNumber is written as 0 on every current-year update and insert, while
		// DBBuildingNumber takes the dropdown value; only the next-year insert sets both to the
		// same building.
		string pValue_BuildingNumber = "0";
		pValue_zenretix_building_number = ddl_zenretix_building_number.SelectedValue;

		// Rich-text comments are sanitized as HTML first and trimmed afterwards, so content that
		// comes back as only whitespace is stored as NULL.
		string pValue_txt_comments = rad_txt_comments.Content;
		pValue_txt_comments = Common_thread_safe.SanitizeRadEditorHtml(pValue_txt_comments);
		pValue_txt_comments = pValue_txt_comments.Trim();
		if (pValue_txt_comments != "") {
			pValue_txt_comments = "'" + Common_thread_safe.StringCleaner(pValue_txt_comments) + "'";
		} else {
			pValue_txt_comments = "NULL";
		}

		string pValue_txt_teacher_comments = rad_txt_teacher_comments.Content;
		pValue_txt_teacher_comments = Common_thread_safe.SanitizeRadEditorHtml(pValue_txt_teacher_comments);
		pValue_txt_teacher_comments = pValue_txt_teacher_comments.Trim();
		if (pValue_txt_teacher_comments != "") {
			pValue_txt_teacher_comments = "'" + Common_thread_safe.StringCleaner(pValue_txt_teacher_comments) + "'";
		} else {
			pValue_txt_teacher_comments = "NULL";
		}

		string pValue_txt_confidential_comments = rad_txt_confidential_comments.Content;
		pValue_txt_confidential_comments = Common_thread_safe.SanitizeRadEditorHtml(pValue_txt_confidential_comments);
		pValue_txt_confidential_comments = pValue_txt_confidential_comments.Trim();
		if (pValue_txt_confidential_comments != "") {
			pValue_txt_confidential_comments = "'" + Common_thread_safe.StringCleaner(pValue_txt_confidential_comments) + "'";
		} else {
			pValue_txt_confidential_comments = "NULL";
		}

		bool pValue_cb_share_special_ed_comment_with_teachers = cb_share_special_ed_comment_with_teachers.Checked;
		// Unlike the other editors, this content is trimmed before sanitizing, and a result of
		// exactly "<br />" is also treated as blank and stored as NULL.
		string pValue_txt_special_ed_comments = Common_thread_safe.SanitizeRadEditorHtml(rad_txt_special_ed_comments.Content.Trim());
		if (pValue_txt_special_ed_comments == "<br />") {
			pValue_txt_special_ed_comments = "";
		}
		if (pValue_txt_special_ed_comments != "") {
			pValue_txt_special_ed_comments = "'" + Common_thread_safe.StringCleaner(pValue_txt_special_ed_comments) + "'";
		} else {
			pValue_txt_special_ed_comments = "NULL";
		}

		string pValue_txt_sturefnum = txt_sturefnum.Text;
		// A difference between the editable StuRefNum and this hidden copy is what sends the
		// update branch down the renumbering path.
		string pValue_txt_original_sturefnum = txt_original_sturefnum.Text;
		// After an update, this id is what gets reselected in the student list in most cases.
		string pValue_txt_student_id = txt_student_id.Text;

		bool pValue_cb_active = cb_active.Checked;
		bool pValue_cb_attendance = cb_attendance.Checked;
		bool pValue_cb_attendance_summer = cb_attendance_summer.Checked;
		bool pValue_cb_state_report = cb_state_report.Checked;
		bool pValue_cb_rank = cb_rank.Checked;
		bool pValue_cb_honor_roll = cb_honor_roll.Checked;
		bool pValue_cb_gifted_talented = cb_gifted_talented.Checked;
		bool pValue_cb_special_considerations = cb_special_considerations.Checked;

		string pValue_txt_birth_date = txt_birth_date.Text;
		pValue_txt_birth_date = pValue_txt_birth_date.Trim();
		// The all-zero placeholder dates are treated like a blank field and stored as NULL;
		// anything else goes through ReformatDateForMySQL and is quoted.
		if (pValue_txt_birth_date != "" && pValue_txt_birth_date != "0/0/0000" && pValue_txt_birth_date != "00/00/0000") {
			pValue_txt_birth_date = Common_thread_safe.ReformatDateForMySQL(pValue_txt_birth_date);
			pValue_txt_birth_date = "'" + pValue_txt_birth_date + "'";
		} else {
			pValue_txt_birth_date = "NULL";
		}

		string pValue_txt_grad_date = txt_grad_date.Text;
		pValue_txt_grad_date = pValue_txt_grad_date.Trim();
		if (pValue_txt_grad_date != "") {
			pValue_txt_grad_date = Common_thread_safe.ReformatDateForMySQL(pValue_txt_grad_date);
			pValue_txt_grad_date = "'" + pValue_txt_grad_date + "'";
		} else {
			pValue_txt_grad_date = "NULL";
		}

		string pValue_txt_stu_uname = txt_stu_uname.Text;
		pValue_txt_stu_uname = pValue_txt_stu_uname.Trim();
		if (pValue_txt_stu_uname != "") {
			pValue_txt_stu_uname = "'" + Common_thread_safe.StringCleaner(pValue_txt_stu_uname) + "'";
		} else {
			pValue_txt_stu_uname = "NULL";
		}

		string pValue_txt_password = txt_password.Text;
		pValue_txt_password = pValue_txt_password.Trim();
		// With passwords_Privs equal to 3 the typed value is ignored: the update leaves
		// StudentPassword out of its SET list, and the insert writes an empty string. Otherwise a
		// non-blank password is encrypted with the ZENRETIX_DATA key id before quoting, and a
		// blank one becomes an empty string rather than NULL.
		if (passwords_Privs == 3) {
			pValue_txt_password = "''";
		} else if (pValue_txt_password != "") {
			string pValue_txt_password_encrypted = AESEncryption.EcryptPassword(pValue_txt_password, System.Convert.ToInt16(AESEncryption.AppAESIDs.ZENRETIX_DATA));
			pValue_txt_password = "'" + Common_thread_safe.StringCleaner(pValue_txt_password_encrypted) + "'";
		} else {
			pValue_txt_password = "''";
		}

		string pValue_ddl_birth_sex = ddl_birth_sex.SelectedValue;
		if (pValue_ddl_birth_sex != "") {
			pValue_ddl_birth_sex = "'" + Common_thread_safe.StringCleaner(pValue_ddl_birth_sex) + "'";
		} else {
			pValue_ddl_birth_sex = "NULL";
		}

		string pValue_txt_email = txt_email.Text;
		pValue_txt_email = pValue_txt_email.Trim();
		if (pValue_txt_email != "") {
			pValue_txt_email = "'" + Common_thread_safe.StringCleaner(pValue_txt_email) + "'";
		} else {
			pValue_txt_email = "NULL";
		}

		string pValue_txt_email2 = txt_email2.Text;
		pValue_txt_email2 = pValue_txt_email2.Trim();
		if (pValue_txt_email2 != "") {
			pValue_txt_email2 = "'" + Common_thread_safe.StringCleaner(pValue_txt_email2) + "'";
		} else {
			pValue_txt_email2 = "NULL";
		}

		string pValue_txt_cell_number = txt_cell_number.Text;
		pValue_txt_cell_number = pValue_txt_cell_number.Trim();
		string pValue_SMS_Gateway = "NULL";
		if (pValue_txt_cell_number != "") {

			pValue_txt_cell_number = "'" + Common_thread_safe.StringCleaner(pValue_txt_cell_number) + "'";

			// The SMS gateway is looked up from the formatted number and kept only when
			// IsValidEmailAddress accepts the result; otherwise SMS_Gateway is stored as NULL. A
			// blank cell number leaves both columns NULL.
			pValue_SMS_Gateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(pValue_txt_cell_number), out string pOut_AwsPhoneType);

			//Check if SMS gateway is a valid email
			if (Common_thread_safe.IsValidEmailAddress(pValue_SMS_Gateway)) {
				pValue_SMS_Gateway = "'" + pValue_SMS_Gateway + "'";
			} else {
				pValue_SMS_Gateway = "NULL";
			}

		} else {
			pValue_txt_cell_number = "NULL";
		}

		bool pValue_cb_student_phone_IsSMS = cb_student_phone_IsSMS.Checked;
		bool pValue_cb_student_phone_IsEmergency = cb_student_phone_IsEmergency.Checked;
		bool pValue_cb_student_phone_IsStudentRelated = cb_student_phone_IsStudentRelated.Checked;
		bool pValue_cb_student_phone_IsGeneralInfo = cb_student_phone_IsGeneralInfo.Checked;

		// A blank message-center language falls back to en-US, and a blank home language further
		// down falls back to eng, so neither column is written empty.
		string pValue_ddl_MSG_Lang = ddl_MSG_Lang.SelectedValue.ToString().Trim();
		if(pValue_ddl_MSG_Lang == "") {
			pValue_ddl_MSG_Lang = "en-US";
		}

		string pValue_txt_license_plate_number = txt_license_plate_number.Text.Trim();
		if (pValue_txt_license_plate_number != "") {
			pValue_txt_license_plate_number = "'" + Common_thread_safe.StringCleaner(pValue_txt_license_plate_number) + "'";
		} else {
			pValue_txt_license_plate_number = "NULL";
		}

		string pValue_txt_ssn = txt_ssn.Text;
		pValue_txt_ssn = pValue_txt_ssn.Trim();
		if (pValue_txt_ssn != "") {
			// The identifier fields from here down to the county use MySqlHelper.EscapeString
			// instead of StringCleaner before quoting; a blank value still becomes NULL.
			pValue_txt_ssn = "'" + MySqlHelper.EscapeString(pValue_txt_ssn) + "'";
		} else {
			pValue_txt_ssn = "NULL";
		}

		string pValue_txt_marss_id = txt_marss_id.Text;
		pValue_txt_marss_id = pValue_txt_marss_id.Trim();
		if (pValue_txt_marss_id != "") {
			pValue_txt_marss_id = "'" + MySqlHelper.EscapeString(pValue_txt_marss_id) + "'";
		} else {
			pValue_txt_marss_id = "NULL";
		}

		string pValue_txt_state_id = txt_state_id.Text;
		pValue_txt_state_id = pValue_txt_state_id.Trim();
		if (pValue_txt_state_id != "") {
			pValue_txt_state_id = "'" + MySqlHelper.EscapeString(pValue_txt_state_id) + "'";
		} else {
			pValue_txt_state_id = "NULL";
		}

		string pValue_txt_locker = txt_locker.Text;
		pValue_txt_locker = pValue_txt_locker.Trim();
		if (pValue_txt_locker != "") {
			pValue_txt_locker = "'" + MySqlHelper.EscapeString(pValue_txt_locker) + "'";
		} else {
			pValue_txt_locker = "NULL";
		}

		string pValue_txt_combo = txt_combo.Text;
		pValue_txt_combo = pValue_txt_combo.Trim();
		if (pValue_txt_combo != "") {
			pValue_txt_combo = "'" + MySqlHelper.EscapeString(pValue_txt_combo) + "'";
		} else {
			pValue_txt_combo = "NULL";
		}

		// The bus number is cleaned but neither quoted nor mapped to NULL here. The statements
		// wrap it in quotes themselves, so a blank field is stored as an empty string.
		string pValue_txt_bus = txt_bus.Text;
		pValue_txt_bus = pValue_txt_bus.Trim();
		pValue_txt_bus = Common_thread_safe.StringCleaner(pValue_txt_bus);

		string pValue_txt_resident_status = txt_resident_status.Text;
		pValue_txt_resident_status = pValue_txt_resident_status.Trim();
		// Resident status and the transported field default to the number 0 rather than NULL when
		// blank, because both are spliced into the statements without their own quotes.
		if (pValue_txt_resident_status == "") {
			pValue_txt_resident_status = "0";
		} else {
			pValue_txt_resident_status = "'" + MySqlHelper.EscapeString(pValue_txt_resident_status) + "'";
		}

		//Transportation has been moved, please see StudentBusInfo
		string pValue_txt_transported = txt_transported.Text;
		pValue_txt_transported = pValue_txt_transported.Trim();
		if (pValue_txt_transported == "") {
			pValue_txt_transported = "0";
		} else {
			pValue_txt_transported = "'" + MySqlHelper.EscapeString(pValue_txt_transported) + "'";
		}

		string pValue_txt_county = txt_county.Text;
		pValue_txt_county = pValue_txt_county.Trim();
		if (pValue_txt_county == "") {
			pValue_txt_county = "NULL";
		} else {
			pValue_txt_county = "'" + MySqlHelper.EscapeString(pValue_txt_county) + "'";
		}

		// Tag, advisors, price group, homeless and migrant dropdown values are spliced without
		// quotes, so their list items must hold SQL-ready values. Only tag gets a NULL fallback.
		string pValue_tag = ddl_tag.SelectedValue.Trim();
		if (pValue_tag == "") {
			pValue_tag = "NULL";
		}

		// A blank diploma type is written as 99 to IA_DiplomaCategory, unquoted.
		string pValue_diploma_type = ddl_diploma_type.SelectedValue.Trim();
		if (string.IsNullOrEmpty(pValue_diploma_type)) {
			pValue_diploma_type = "99";
		}

		bool pValue_cb_ineligible_activity_entry = cb_ineligible_activity_entry.Checked;
		bool pValue_cb_ineligible_activity_participation = cb_ineligible_activity_participation.Checked;
		string pValue_txt_ineligible_activity_comments = rad_txt_ineligible_activity_comments.Content;
		pValue_txt_ineligible_activity_comments = Common_thread_safe.SanitizeRadEditorHtml(pValue_txt_ineligible_activity_comments);
		pValue_txt_ineligible_activity_comments = pValue_txt_ineligible_activity_comments.Trim();
		if (pValue_txt_ineligible_activity_comments != "") {
			pValue_txt_ineligible_activity_comments = "'" + Common_thread_safe.StringCleaner(pValue_txt_ineligible_activity_comments) + "'";
		} else {
			pValue_txt_ineligible_activity_comments = "NULL";
		}

		string pValue_txt_legalLastName = txt_legal_last_name.Text.Trim();
		string pValue_legalLastName;
		if (pValue_txt_legalLastName != "") {
			pValue_legalLastName = "'" + Common_thread_safe.StringCleaner(pValue_txt_legalLastName) + "'";
		} else {
			pValue_legalLastName = "NULL";
		}

		string pValue_txt_legalFirstName = txt_legal_first_name.Text.Trim();
		string pValue_legalFirstName;
		if (pValue_txt_legalFirstName != "") {
			pValue_legalFirstName = "'" + Common_thread_safe.StringCleaner(pValue_txt_legalFirstName) + "'";
		} else {
			pValue_legalFirstName = "NULL";
		}

		string pValue_txt_legalMiddleName = txt_legal_middle_name.Text.Trim();
		if (pValue_txt_legalMiddleName != "") {
			pValue_txt_legalMiddleName = "'" + Common_thread_safe.StringCleaner(pValue_txt_legalMiddleName) + "'";
		} else {
			pValue_txt_legalMiddleName = "NULL";
		}

		string pValue_txt_legalSuffixName = txt_legal_suffix_name.Text.Trim();
		if (pValue_txt_legalSuffixName != "") {
			pValue_txt_legalSuffixName = "'" + Common_thread_safe.StringCleaner(pValue_txt_legalSuffixName) + "'";
		} else {
			pValue_txt_legalSuffixName = "NULL";
		}

		bool pValue_cb_SpecialEd = cb_special_ed.Checked;
		bool pValue_cb_iep = cb_iep.Checked;
		bool pValue_cb_504 = cb_504_plan.Checked;
		// The IEP checkbox is written as the integer 1 or 0 to IepValue. The other flags are
		// written through bool.ToString, which puts True or False into the SQL text.
		int pValue_iep = 0;
		if (pValue_cb_iep) {
			pValue_iep = 1;
		}

		string pValue_txt_specialEdDate = txt_special_ed_date.Text;
		pValue_txt_specialEdDate = pValue_txt_specialEdDate.Trim();
		if (pValue_txt_specialEdDate != "") {
			pValue_txt_specialEdDate = Common_thread_safe.ReformatDateForMySQL(pValue_txt_specialEdDate);
			pValue_txt_specialEdDate = "'" + pValue_txt_specialEdDate + "'";
		} else {
			pValue_txt_specialEdDate = "NULL";
		}

		string pValue_txt_iepDate = txt_iep_date.Text;
		pValue_txt_iepDate = pValue_txt_iepDate.Trim();
		if (pValue_txt_iepDate != "") {
			pValue_txt_iepDate = Common_thread_safe.ReformatDateForMySQL(pValue_txt_iepDate);
			pValue_txt_iepDate = "'" + pValue_txt_iepDate + "'";
		} else {
			pValue_txt_iepDate = "NULL";
		}

		string pValue_txt_504date = txt_504_plan_date.Text;
		pValue_txt_504date = pValue_txt_504date.Trim();
		if (pValue_txt_504date != "") {
			pValue_txt_504date = Common_thread_safe.ReformatDateForMySQL(pValue_txt_504date);
			pValue_txt_504date = "'" + pValue_txt_504date + "'";
		} else {
			pValue_txt_504date = "NULL";
		}

		string pValue_txt_birthPlace = txt_birth_place.Text;
		pValue_txt_birthPlace = pValue_txt_birthPlace.Trim();
		if (pValue_txt_birthPlace != "") {
			pValue_txt_birthPlace = "'" + Common_thread_safe.StringCleaner(pValue_txt_birthPlace) + "'";
		} else {
			pValue_txt_birthPlace = "NULL";
		}

		string pValue_ddlBirthCountry = ddl_birth_country.SelectedValue;

		string pValue_txt_entryDate_district = txt_entry_date_district.Text;
		pValue_txt_entryDate_district = pValue_txt_entryDate_district.Trim();
		if (pValue_txt_entryDate_district != "") {
			pValue_txt_entryDate_district = Common_thread_safe.ReformatDateForMySQL(pValue_txt_entryDate_district);
			pValue_txt_entryDate_district = "'" + pValue_txt_entryDate_district + "'";
		} else {
			pValue_txt_entryDate_district = "NULL";
		}

		string pValue_txt_entryDate_school = txt_entry_date_school.Text;
		pValue_txt_entryDate_school = pValue_txt_entryDate_school.Trim();
		if (pValue_txt_entryDate_school != "") {
			pValue_txt_entryDate_school = Common_thread_safe.ReformatDateForMySQL(pValue_txt_entryDate_school);
			pValue_txt_entryDate_school = "'" + pValue_txt_entryDate_school + "'";
		} else {
			pValue_txt_entryDate_school = "NULL";
		}

		string pValue_ddl_migrant = ddl_migrant.SelectedValue;

		string pValue_txtMigrantDate = txt_migrant_date.Text;
		pValue_txtMigrantDate = pValue_txtMigrantDate.Trim();
		if (pValue_txtMigrantDate != "") {
			pValue_txtMigrantDate = Common_thread_safe.ReformatDateForMySQL(pValue_txtMigrantDate);
			pValue_txtMigrantDate = "'" + pValue_txtMigrantDate + "'";
		} else {
			pValue_txtMigrantDate = "NULL";
		}

		// A blank migrant duration becomes 0; the value is neither trimmed nor quoted.
		string pValue_txtMigrantDuration = txt_migrant_duration.Text;
		if (pValue_txtMigrantDuration == "") {
			pValue_txtMigrantDuration = "0";
		}

		string pValue_ddl_homeless = ddl_homeless.SelectedValue;

		string pValue_txt_last_school_attended = txt_last_school_attended.Text.Trim();
		if (pValue_txt_last_school_attended != "") {
			pValue_txt_last_school_attended = "'" + Common_thread_safe.StringCleaner(pValue_txt_last_school_attended) + "'";
		} else {
			pValue_txt_last_school_attended = "NULL";
		}


		string pValue_txt_first_enroll_date = txt_first_enroll_date.Text;
		pValue_txt_first_enroll_date = pValue_txt_first_enroll_date.Trim();
		if (pValue_txt_first_enroll_date != "") {
			pValue_txt_first_enroll_date = Common_thread_safe.ReformatDateForMySQL(pValue_txt_first_enroll_date);
			pValue_txt_first_enroll_date = "'" + pValue_txt_first_enroll_date + "'";
		} else {
			pValue_txt_first_enroll_date = "NULL";
		}

		bool pValue_cb_immigrant = cb_immigrant.Checked;
		string pValue_txt_immigrant_date = txt_immigrant_date.Text;
		pValue_txt_immigrant_date = pValue_txt_immigrant_date.Trim();
		if (pValue_txt_immigrant_date != "") {
			pValue_txt_immigrant_date = Common_thread_safe.ReformatDateForMySQL(pValue_txt_immigrant_date);
			pValue_txt_immigrant_date = "'" + pValue_txt_immigrant_date + "'";
		} else {
			pValue_txt_immigrant_date = "NULL";
		}

		string pValue_txt_immigrant_from = txt_immigrant_from.Text;
		pValue_txt_immigrant_from = pValue_txt_immigrant_from.Trim();
		if (pValue_txt_immigrant_from != "") {
			pValue_txt_immigrant_from = "'" + MySqlHelper.EscapeString(pValue_txt_immigrant_from) + "'";
		} else {
			pValue_txt_immigrant_from = "NULL";
		}

		bool pValue_cb_title_one_reading = cb_title_one_reading.Checked;
		bool pValue_cb_title_one_math = cb_title_one_math.Checked;
		bool pValue_cb_title_three = cb_title_three.Checked;
		bool pValue_cb_lep = cb_lep.Checked;
		string pValue_txt_placement_date = txt_placement_date.Text;
		pValue_txt_placement_date = pValue_txt_placement_date.Trim();
		if (pValue_txt_placement_date != "") {
			pValue_txt_placement_date = Common_thread_safe.ReformatDateForMySQL(pValue_txt_placement_date);
			pValue_txt_placement_date = "'" + pValue_txt_placement_date + "'";
		} else {
			pValue_txt_placement_date = "NULL";
		}

		string pValue_txt_exit_date = txt_exit_date.Text;
		pValue_txt_exit_date = pValue_txt_exit_date.Trim();
		if (pValue_txt_exit_date != "") {
			pValue_txt_exit_date = Common_thread_safe.ReformatDateForMySQL(pValue_txt_exit_date);
			pValue_txt_exit_date = "'" + pValue_txt_exit_date + "'";
		} else {
			pValue_txt_exit_date = "NULL";
		}

		string pValue_wc_language = wc_language.SelectedValue;

		if (pValue_wc_language == "") {
			pValue_wc_language = "eng";
		}

		// ddl_hispanic must hold a number that fits in a short or Convert.ToInt16 throws. Each
		// race checkbox goes through Convert_MN_Boolean_To_SQL together with its column name, and
		// the short results are written to the matching Ethnicity columns of the extra-data table.
		short pValue_ddl_hispanic = System.Convert.ToInt16(ddl_hispanic.SelectedValue);
		short pValue_cb_american_indian = Convert_MN_Boolean_To_SQL(cb_american_indian.Checked, "EthnicityIndian");
		short pValue_cb_asian = Convert_MN_Boolean_To_SQL(cb_asian.Checked, "EthnicityAsian");
		short pValue_cb_black = Convert_MN_Boolean_To_SQL(cb_black.Checked, "EthnicityBlack");
		short pValue_cb_pacific = Convert_MN_Boolean_To_SQL(cb_pacific.Checked, "EthnicityPacificIslander");
		short pValue_cb_white = Convert_MN_Boolean_To_SQL(cb_white.Checked, "EthnicityWhite");
		// The ethnicity text box is not trimmed, so only a truly empty box becomes NULL.
		string pValue_zenretix_race = txt_ethnicity.Text;
		if (pValue_zenretix_race == "") {
			pValue_zenretix_race = "NULL";
		} else {
			pValue_zenretix_race = "'" + MySqlHelper.EscapeString(pValue_zenretix_race) + "'";
		}



		//District is: The district NUMBER where the student resides.

		long pValue_default_stu_res_dist = NorleTro.Student.GetStudentDefaultResDist();
		// The resident district, attending district, migrant indicator of 0 and default
		// transportation code are written only by the insert statements; an update leaves those
		// columns as they are.
		string pValue_lic_DistNum = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;	//District is: The district NUMBER where the student was/is attending at the time of this count.
		short pValue_MN_MigrantIndicator = 0;
		short pValue_default_stu_trans_code = NorleTro.Student.GetStudentDefaultTransportationCode();

		#endregion

		#region If student then directly UPDATE otherwise verify its available then UPDATE
		// pStuRefNum holds "0" while a new, unsaved record is on screen; any other value names an
		// existing student to update.
		if (pStuRefNum != "0") {	//Update student

			string pPrevYearTableName = SqlTableDefinitions.GetAYearTablename("Students");
			// Reads the current UpdateDate of the student row and of the extra-data row, turned
			// into text by DATE_FORMAT, so that each can be compared as a string with the stamp
			// held in the page. Both rows must exist, because Rows[0] is read without a count
			// check.
			DataTable pdt = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + pPrevYearTableName + " WHERE StuRefNum = " + pStuRefNum + ";");
			DataTable pdt2 = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + student_contact_ref_other_table_name + " WHERE StuRefNum = " + pStuRefNum + ";");

			string pCheckValue_UpdateDate = pdt.Rows[0]["UpdateDate"].ToString();
			string pCheckValue_stucontactrefother_UpdateDate = pdt2.Rows[0]["UpdateDate"].ToString();


			// Both stamps must match. If either row was saved since this page loaded it, nothing
			// below is written and the else branch reloads the panels instead.
			if (pValue_UpdateDate == pCheckValue_UpdateDate && pValue_stucontactrefother_UpdateDate == pCheckValue_stucontactrefother_UpdateDate) {	//Concurrency check

				//Check if transaction end date is populated, this indicates a regular status change.  If not populated treat it the same way it worked in ZENRETIX 1 and update the status.
				string pValue_lunchStatusEndDate = txt_effective_date.Text;

				//If LunchStatus was Adult and chaned set lunch status to A (Adult) and disregard if it's different,
				//else use the drop down to figure out what to set the lunch status code
				string pValue_lunchStatusCode_Original = hdn_lunch_status_code_original.Value;
				string pValue_lunchStatusCode;
				// An existing status of A is kept whatever the dropdown shows, so an adult's lunch
				// status is not changed from this form.
				if (pValue_lunchStatusCode_Original == "A") {
					pValue_lunchStatusCode = hdn_lunch_status_code_original.Value;
				} else {
					pValue_lunchStatusCode = ddl_lunch_status.SelectedValue;
				}


				// A lunch status change is recorded only when an effective date was entered and
				// the code really differs. If either condition is missing, the status is left
				// alone with no message to the user.
				if (pValue_lunchStatusEndDate.Length > 0 && pValue_lunchStatusCode != pValue_lunchStatusCode_Original) {

					pValue_lunchStatusEndDate = Common_thread_safe.ReformatDateForMySQL(pValue_lunchStatusEndDate);
					Lunch.StudentLunchStatusChange(System.Convert.ToInt64(this.pStuRefNum), pValue_lunchStatusCode, pValue_lunchStatusEndDate, pValue_currUser);
				}



				// The student-row update is only built here. It runs later in one combined call
				// with the contact, bus, extra-data and price-group statements.
				string pStudentUpdateSQL;
				pStudentUpdateSQL = "UPDATE " + pYearTableName;
				pStudentUpdateSQL += " SET LastName=" + pValue_txt_last_name + ", FirstName=" + pValue_txt_first_name + ", MiddleName=" + pValue_middle_name + ", SuffixName=" + pValue_suffix_name + ", LegalLastName=" + pValue_legalLastName + ", LegalFirstName=" + pValue_legalFirstName + ", LegalMiddleName=" + pValue_txt_legalMiddleName + ", LegalSuffixName=" + pValue_txt_legalSuffixName + ", GeneralStateID=" + pValue_txt_state_id + ", EllPlacementDate=" + pValue_txt_placement_date + ", EllExitDate=" + pValue_txt_exit_date + ", LockerNumber=" + pValue_txt_locker + ", LockerCombination=" + pValue_txt_combo + ", SocialSecurityNumber=" + pValue_txt_ssn + ", County=" + pValue_txt_county + ", BusNumber='" + pValue_txt_bus + "', Homeroom=" + pValue_advisor + ", Homeroom2=" + pValue_advisor2 + ", Grade=" + pValue_student_grade + ", TagNumber=" + pValue_tag + ", IA_DiplomaCategory = " + pValue_diploma_type + ", AdultPriceGroupID=" + pValue_price_group + ", Gender='" + pValue_gender + "'";
				pStudentUpdateSQL += ", KindergartenGroup=" + pValue_kindergarten_group + ", ResidentStatus=" + pValue_txt_resident_status + ", Transported=" + pValue_txt_transported;
				pStudentUpdateSQL += ", IsIncludeInStateReporting=" + pValue_cb_state_report.ToString() + ", IsMember=" + pValue_cb_active.ToString() + ", IsRanked=" + pValue_cb_rank.ToString() + ", IsGifted=" + pValue_cb_gifted_talented.ToString() + ", LepPart=" + pValue_cb_lep.ToString() + ", Race=" + pValue_zenretix_race;
				pStudentUpdateSQL += ", IncludeInAttendance=" + pValue_cb_attendance.ToString() + ", IncludeInAttendanceSummer=" + pValue_cb_attendance_summer.ToString();
				pStudentUpdateSQL += ", DateOfBirth=" + pValue_txt_birth_date + ", DBBuildingNumber=" + pValue_zenretix_building_number + ", BuildingNumber=" + pValue_BuildingNumber;
				pStudentUpdateSQL += ", MN_TitleOneParticipation=" + pValue_cb_title_one_reading.ToString() + ", IsSpecialEducation=" + pValue_cb_SpecialEd.ToString() + ", SpecialEducationDate=" + pValue_txt_specialEdDate + ", IepValue=" + pValue_iep.ToString() + ", IepDate=" + pValue_txt_iepDate + ", IsInHonorRoll=" + pValue_cb_honor_roll.ToString() + ", Homeless=" + pValue_ddl_homeless + ", IsTitle3=" + pValue_cb_title_three.ToString() + ", IsHas504Plan=" + pValue_cb_504.ToString() + ", Has504PlanDate=" + pValue_txt_504date + ", IsTitle1Math=" + pValue_cb_title_one_math.ToString() + ", IsSpecialConsiderations=" + pValue_cb_special_considerations.ToString();
				pStudentUpdateSQL += ", LanguageISO = '" + pValue_wc_language + "'";
				pStudentUpdateSQL += ", UpdateUsername='" + pValue_currUser + "', UpdateDate=NOW() WHERE StuRefNum=" + pStuRefNum + ";";

				string pContactUpdateSQL = "";

				// An edited StuRefNum is accepted only if a row with that number already exists in
				// the extra-data table, checked below.
				if (pValue_txt_sturefnum != pValue_txt_original_sturefnum) {


					string pScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

					// Per-building table names use the building currently chosen in the dropdown,
					// which must be numeric.
					int pBuildingNumber = System.Convert.ToInt32(pValue_zenretix_building_number);

					string pDisciplineID = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", pBuildingNumber);
					string pEmailDisciplineReports_TempTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailDisciplineReports_Temp", pBuildingNumber);
					string pEmailReportCardsMidTerm_TempTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCardsMidTerm_Temp", pBuildingNumber);
					string pEmailReportCards_TempTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCards_Temp", pBuildingNumber);
					string pEmailSchedules_TempTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailSchedules_Temp", pBuildingNumber);
					string pGradebookGrades_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades", pBuildingNumber);
					string pGradebookScores_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores", pBuildingNumber);
					string pGradebookMissingScores_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish", pBuildingNumber);
					string pGradebookProgressReports_CommentsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_Comments", pBuildingNumber);
					string pGradebookProgressReports_AdditionalCommentsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_AdditionalComments", pBuildingNumber);
					string pGradebookProgressReports_CourseStudentsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_CourseStudents", pBuildingNumber);
					string pGradebookProgressReports_OfficeTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Office", pBuildingNumber);
					string pGradebookProgressReports_PublishTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", pBuildingNumber);
					string pGradebookProgressReports_TempTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Temp", pBuildingNumber);
					string pGradebookBenchmarkResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults", pBuildingNumber);
					string pGradebookStandardResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults", pBuildingNumber);
					string pGradebookSeatingCharts = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingCharts", pBuildingNumber);
					string pGradebookSeatingChartsV2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingChartsV2", pBuildingNumber);
					string pRegulars_Gradebook_BenchmarkResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults", pBuildingNumber);
					string pIncoming_Gradebook_BenchmarkResultsCalculatedTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsCalculated", pBuildingNumber);
					string pRegulars_Gradebook_StandardResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResults", pBuildingNumber);
					string pRegulars_Gradebook_StandardResultsCalculatedTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsCalculated", pBuildingNumber);
					string pRegulars_Grades_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGrades", pBuildingNumber);
					string pIncoming_Gradebook_BenchmarkResultsAcceptanceTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance", pBuildingNumber);
					string pIncoming_Gradebook_StandardResultsAcceptanceTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance", pBuildingNumber);
					string pIncoming_Grades_AcceptanceTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGradesAcceptance", pBuildingNumber);
					string pPeriod_Attendance_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance", pBuildingNumber);
					string pProgress_Grades_BenchmarkResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults", pBuildingNumber);
					string pProgress_Grades_BenchmarkResultsCalculatedTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated", pBuildingNumber);
					string pProgress_Grades_StandardResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults", pBuildingNumber);
					string pProgress_Grades_StandardResultsCalculatedTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated", pBuildingNumber);


					// A non-numeric entry skips the query and leaves the table empty, which then
					// fails the check exactly like an unknown number.
					DataTable pTemp1dt = new DataTable();
					if (long.TryParse(pValue_txt_sturefnum, out long pParsed_sturefnum)) {
						pTemp1dt = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + student_contact_ref_other_table_name + " WHERE StuRefNum = " + pParsed_sturefnum + ";");
					}
					if (pTemp1dt.Rows.Count > 0) {

						// Renames the student in every year table and every per-building table
						// that keys on StuRefNum. The statements are only collected here; they run
						// after all the other writes, because those still address the old number.
						pContactUpdateSQL = "UPDATE " + pYearTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pBusInfoTable_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pStudentFees_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pStudentFeeTransactions_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pStudentLunch_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pStudentLunchTransactions_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pContactFeeTransactions_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pContactLunchTransactions_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pContactsAlertConfigurationAttendance_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pContactsAlertConfigurationGrading_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pContactsAlertConfigurationMissingScores_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pAttendance_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pAttLastLocation_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pScheduleGradesTable + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pScheduleGradesOther_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pPurchBreakfast_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pPurchLunch_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pVisitLogActions_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pVisitLogMain_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pVisitLogReasons_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pIncomingStudentSubmissions_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pIncomingStudentSubmissionsCustomFields_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pDisciplineID + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pEmailDisciplineReports_TempTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pEmailReportCardsMidTerm_TempTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pEmailReportCards_TempTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pEmailSchedules_TempTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookGrades_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookScores_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookMissingScores_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookProgressReports_CommentsTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookProgressReports_AdditionalCommentsTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookProgressReports_CourseStudentsTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookProgressReports_OfficeTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookProgressReports_PublishTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookProgressReports_TempTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookBenchmarkResultsTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookStandardResultsTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						// The first seating-chart table stores students in twelve Seat columns, so
						// each column is rewritten separately; the V2 table has a single StuRefNum
						// column.
						pContactUpdateSQL += "UPDATE " + pGradebookSeatingCharts + " SET Seat_1 = " + pValue_txt_sturefnum + " WHERE Seat_1 = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookSeatingCharts + " SET Seat_2 = " + pValue_txt_sturefnum + " WHERE Seat_2 = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookSeatingCharts + " SET Seat_3 = " + pValue_txt_sturefnum + " WHERE Seat_3 = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookSeatingCharts + " SET Seat_4 = " + pValue_txt_sturefnum + " WHERE Seat_4 = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookSeatingCharts + " SET Seat_5 = " + pValue_txt_sturefnum + " WHERE Seat_5 = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookSeatingCharts + " SET Seat_6 = " + pValue_txt_sturefnum + " WHERE Seat_6 = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookSeatingCharts + " SET Seat_7 = " + pValue_txt_sturefnum + " WHERE Seat_7 = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookSeatingCharts + " SET Seat_8 = " + pValue_txt_sturefnum + " WHERE Seat_8 = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookSeatingCharts + " SET Seat_9 = " + pValue_txt_sturefnum + " WHERE Seat_9 = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookSeatingCharts + " SET Seat_10 = " + pValue_txt_sturefnum + " WHERE Seat_10 = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookSeatingCharts + " SET Seat_11 = " + pValue_txt_sturefnum + " WHERE Seat_11 = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookSeatingCharts + " SET Seat_12 = " + pValue_txt_sturefnum + " WHERE Seat_12 = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pGradebookSeatingChartsV2 + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";

						pContactUpdateSQL += "UPDATE " + pIncoming_Gradebook_BenchmarkResultsAcceptanceTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pIncoming_Gradebook_StandardResultsAcceptanceTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pIncoming_Grades_AcceptanceTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pPeriod_Attendance_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pProgress_Grades_BenchmarkResultsTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pProgress_Grades_BenchmarkResultsCalculatedTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pProgress_Grades_StandardResultsTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pProgress_Grades_StandardResultsCalculatedTableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pStudentsAlertConfigurationLunchBalance_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pStudentsAlertConfigurationAttendance_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pStudentsAlertConfigurationGrading_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pStudentsAlertConfigurationMissingScores_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
						pContactUpdateSQL += "UPDATE " + pRemovals_TableName + " SET StuRefNum = " + pValue_txt_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";

					} else {

						// For a rejected number, the user is alerted, focus goes back to the
						// textbox, and the handler stops before any of the collected statements
						// run.
						ScriptManager.RegisterStartupScript(update_panel_students, this.GetType(), "newStuRefNum", "<script language='javascript'>alert('You need to choose a StuRefNum that matches data from previous year.'); </script>", false);
						txt_sturefnum.Focus();
						return; //Invalid new stuRefNum so just give up

					}


				}

				// Remembers the FamRefNum linked under RecordType 7 and RecordType 8 before the
				// contact links are rewritten. Comparing these with the values read after the save
				// tells whether lunch balances (type 7) or fee balances (type 8) must be moved to
				// another family.
				int pContactCount = dt_ContactTable.Rows.Count;
				string pTempSql = "SELECT FamRefNum , RecordType FROM " + student_contact_ref_table_name + " WHERE StuRefNum = " + pStuRefNum + " AND RecordType IN (7, 8);";
				DataTable pTmpdt = DataAccess.RunSqlQuerywithDataTable(pTempSql);
				string pOriginal_FamRefNum_6 = "";
				string pOriginal_FamRefNum_7 = "";
				if (pTmpdt.Rows.Count > 0) {
					// The RecordType 7 family goes into pOriginal_FamRefNum_6 and the RecordType 8
					// family into pOriginal_FamRefNum_7. If several rows share a type only the
					// first is used, and an absent type leaves an empty string.
					DataRow[] pDtSearchResults = pTmpdt.Select("RecordType = 7");
					if (pDtSearchResults.Length > 0) {
						pOriginal_FamRefNum_6 = pDtSearchResults[0]["FamRefNum"].ToString();
					}
					pDtSearchResults = pTmpdt.Select("RecordType = 8");
					if (pDtSearchResults.Length > 0) {
						pOriginal_FamRefNum_7 = pDtSearchResults[0]["FamRefNum"].ToString();
					}
				}

				// Contact links are replaced rather than merged: every link of the student is
				// deleted, then one INSERT is built for each usable row of the session contact
				// table.
				string pStuContactDelSQL = "DELETE FROM " + student_contact_ref_table_name + " WHERE StuRefNum = " + pStuRefNum + ";";
				string pContactAddSql = "";
				if (pContactCount > 0) {
					for (int i2 = 0; i2 < pContactCount; i2++) {
						string pStuContactAddSQL_FamRefNum = dt_ContactTable.Rows[i2]["FamRefNum"].ToString();
						// Rows with no FamRefNum are skipped, so a contact slot left blank
						// produces no link.
						if (pStuContactAddSQL_FamRefNum != "") {
							string pStuContactAddSQL_StuRefNum = dt_ContactTable.Rows[i2]["StuRefNum"].ToString();
							string pStuContactAddSQL_FmNum = dt_ContactTable.Rows[i2]["FamilyNumber"].ToString();
							bool pStuContactAddSQL_IsUsed = System.Convert.ToBoolean(dt_ContactTable.Rows[i2]["IsUsed"]);
							bool pStuContactAddSQL_IsIncludeInReports = System.Convert.ToBoolean(dt_ContactTable.Rows[i2]["IsIncludeInReports"]);
							bool pStuContactAddSQL_IsIncludeInMailings = System.Convert.ToBoolean(dt_ContactTable.Rows[i2]["IsIncludeInMailings"]);
							bool pStuContactAddSQL_HasLunchAccess = System.Convert.ToBoolean(dt_ContactTable.Rows[i2]["HasLunchAccess"]);
							bool pStuContactAddSQL_HasFeesAccess = System.Convert.ToBoolean(dt_ContactTable.Rows[i2]["HasFeesAccess"]);
							string pStuContactAddSQL_RecordType = dt_ContactTable.Rows[i2]["RecordType"].ToString();
							string pStuContactAddSQL_Description = dt_ContactTable.Rows[i2]["Description"].ToString();
							pStuContactAddSQL_Description = pStuContactAddSQL_Description.Trim();
							if (pStuContactAddSQL_Description != "") {
								pStuContactAddSQL_Description = "'" + Common_thread_safe.StringCleaner(pStuContactAddSQL_Description) + "'";
							} else {
								pStuContactAddSQL_Description = "NULL";
							}

							//If they have the Primary only then remove the lunch and fee access
							DataRow[] pDtSearchResults = dt_ContactTable.Select("FamRefNum = " + pStuContactAddSQL_FamRefNum + " AND StuRefNum = " + pStuContactAddSQL_StuRefNum + " AND RecordType = 8");
							// A RecordType 1 row loses fee access when the same family is also
							// linked to this student as RecordType 8. It loses lunch access when
							// the family is also linked as RecordType 7.
							if (pStuContactAddSQL_RecordType == "1" && pDtSearchResults.Length > 0) {
								pStuContactAddSQL_HasFeesAccess = false;
							}
							pDtSearchResults = dt_ContactTable.Select("FamRefNum = " + pStuContactAddSQL_FamRefNum + " AND StuRefNum = " + pStuContactAddSQL_StuRefNum + " AND RecordType = 7");
							if (pStuContactAddSQL_RecordType == "1" && pDtSearchResults.Length > 0) {
								pStuContactAddSQL_HasLunchAccess = false;
							}

							// Booleans go in as True or False text. StuRefNum and FamilyNumber
							// come from the table row itself, not from pStuRefNum.
							pContactAddSql += "INSERT INTO " + student_contact_ref_table_name + " (StuRefNum , FamilyNumber , FamRefNum , IsUsed , IsIncludeInReports , IsIncludeInMailings , HasLunchAccess , HasFeesAccess , RecordType , Description , UpdateDate) VALUES(" + pStuContactAddSQL_StuRefNum + ", " + pStuContactAddSQL_FmNum + ", " + pStuContactAddSQL_FamRefNum + ", " + pStuContactAddSQL_IsUsed.ToString() + ", " + pStuContactAddSQL_IsIncludeInReports.ToString() + ", " + pStuContactAddSQL_IsIncludeInMailings.ToString() + ", " + pStuContactAddSQL_HasLunchAccess.ToString() + ", " + pStuContactAddSQL_HasFeesAccess.ToString() + ", " + pStuContactAddSQL_RecordType + ", " + pStuContactAddSQL_Description + ", NOW());";

						}
					}
				}


				// Resolves to the same year table as pBusInfoTable_TableName; bus rows are
				// replaced the same way as contact links, by a delete followed by inserts.
				string pProcessBuildingNumber = SqlTableDefinitions.GetAYearTablename("studentbusinfo");

				//Now add in the new or updated bus info then commit the transaction
				int pBusInfoRows = dt_BusInfoTable.Rows.Count;
				// Deletes every bus row of the student; only rows that pass the blank-field test
				// below are inserted again.
				string pBusInfoDeleteSql = "DELETE FROM " + pProcessBuildingNumber + " WHERE StuRefNum = " + pStuRefNum + ";";
				string pBusInfoAddSql = "";
				if (pBusInfoRows > 0) {
					for (int i2 = 0; i2 < pBusInfoRows; i2++) {
						string pBusInfoAddSQL_Description = dt_BusInfoTable.Rows[i2]["Description"].ToString();
						pBusInfoAddSQL_Description = pBusInfoAddSQL_Description.Trim();
						if (pBusInfoAddSQL_Description != "") {
							pBusInfoAddSQL_Description = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_Description) + "'";
						} else {
							pBusInfoAddSQL_Description = "NULL";
						}

						string pBusInfoAddSQL_RouteBusNumber = dt_BusInfoTable.Rows[i2]["RouteBusNumber"].ToString();
						pBusInfoAddSQL_RouteBusNumber = pBusInfoAddSQL_RouteBusNumber.Trim();
						if (pBusInfoAddSQL_RouteBusNumber != "") {
							pBusInfoAddSQL_RouteBusNumber = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_RouteBusNumber) + "'";
						} else {
							pBusInfoAddSQL_RouteBusNumber = "NULL";
						}

						string pBusInfoAddSQL_RouteBusDriver = dt_BusInfoTable.Rows[i2]["RouteBusDriver"].ToString();
						pBusInfoAddSQL_RouteBusDriver = pBusInfoAddSQL_RouteBusDriver.Trim();
						if (pBusInfoAddSQL_RouteBusDriver != "") {
							pBusInfoAddSQL_RouteBusDriver = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_RouteBusDriver) + "'";
						} else {
							pBusInfoAddSQL_RouteBusDriver = "NULL";
						}

						string pBusInfoAddSQL_ShuttleBus = dt_BusInfoTable.Rows[i2]["ShuttleBus"].ToString();
						pBusInfoAddSQL_ShuttleBus = pBusInfoAddSQL_ShuttleBus.Trim();
						if (pBusInfoAddSQL_ShuttleBus != "") {
							pBusInfoAddSQL_ShuttleBus = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_ShuttleBus) + "'";
						} else {
							pBusInfoAddSQL_ShuttleBus = "NULL";
						}

						string pBusInfoAddSQL_ShuttleBusDriver = dt_BusInfoTable.Rows[i2]["ShuttleBusDriver"].ToString();
						pBusInfoAddSQL_ShuttleBusDriver = pBusInfoAddSQL_ShuttleBusDriver.Trim();
						if (pBusInfoAddSQL_ShuttleBusDriver != "") {
							pBusInfoAddSQL_ShuttleBusDriver = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_ShuttleBusDriver) + "'";
						} else {
							pBusInfoAddSQL_ShuttleBusDriver = "NULL";
						}

						string pBusInfoAddSQL_AuthorizedBy = dt_BusInfoTable.Rows[i2]["AuthorizedBy"].ToString();
						pBusInfoAddSQL_AuthorizedBy = pBusInfoAddSQL_AuthorizedBy.Trim();
						if (pBusInfoAddSQL_AuthorizedBy != "") {
							pBusInfoAddSQL_AuthorizedBy = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_AuthorizedBy) + "'";
						} else {
							pBusInfoAddSQL_AuthorizedBy = "NULL";
						}

						string pBusInfoAddSQL_DateAuthorized = dt_BusInfoTable.Rows[i2]["DateAuthorized"].ToString();
						pBusInfoAddSQL_DateAuthorized = pBusInfoAddSQL_DateAuthorized.Trim();
						if (pBusInfoAddSQL_DateAuthorized != "") {
							pBusInfoAddSQL_DateAuthorized = Common_thread_safe.ReformatDateForMySQL(pBusInfoAddSQL_DateAuthorized);
							pBusInfoAddSQL_DateAuthorized = "'" + pBusInfoAddSQL_DateAuthorized + "'";
						} else {
							pBusInfoAddSQL_DateAuthorized = "NULL";
						}

						string pBusInfoAddSQL_BusNote = dt_BusInfoTable.Rows[i2]["BusNote"].ToString();
						pBusInfoAddSQL_BusNote = pBusInfoAddSQL_BusNote.Trim();
						if (pBusInfoAddSQL_BusNote != "") {
							pBusInfoAddSQL_BusNote = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_BusNote) + "'";
						} else {
							pBusInfoAddSQL_BusNote = "NULL";
						}

						string pBusInfoAddSQL_RouteBusPickupTimeAM = dt_BusInfoTable.Rows[i2]["RouteBusPickupTimeAM"].ToString();
						pBusInfoAddSQL_RouteBusPickupTimeAM = pBusInfoAddSQL_RouteBusPickupTimeAM.Trim();
						if (pBusInfoAddSQL_RouteBusPickupTimeAM != "") {
							pBusInfoAddSQL_RouteBusPickupTimeAM = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_RouteBusPickupTimeAM) + "'";
						} else {
							pBusInfoAddSQL_RouteBusPickupTimeAM = "NULL";
						}

						string pBusInfoAddSQL_RouteBusPickupLocationAM = dt_BusInfoTable.Rows[i2]["RouteBusPickupLocationAM"].ToString();
						pBusInfoAddSQL_RouteBusPickupLocationAM = pBusInfoAddSQL_RouteBusPickupLocationAM.Trim();
						if (pBusInfoAddSQL_RouteBusPickupLocationAM != "") {
							pBusInfoAddSQL_RouteBusPickupLocationAM = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_RouteBusPickupLocationAM) + "'";
						} else {
							pBusInfoAddSQL_RouteBusPickupLocationAM = "NULL";
						}

						string pBusInfoAddSQL_RouteBusPickupTimePM = dt_BusInfoTable.Rows[i2]["RouteBusPickupTimePM"].ToString();
						pBusInfoAddSQL_RouteBusPickupTimePM = pBusInfoAddSQL_RouteBusPickupTimePM.Trim();
						if (pBusInfoAddSQL_RouteBusPickupTimePM != "") {
							pBusInfoAddSQL_RouteBusPickupTimePM = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_RouteBusPickupTimePM) + "'";
						} else {
							pBusInfoAddSQL_RouteBusPickupTimePM = "NULL";
						}

						string pBusInfoAddSQL_RouteBusPickupLocationPM = dt_BusInfoTable.Rows[i2]["RouteBusPickupLocationPM"].ToString();
						pBusInfoAddSQL_RouteBusPickupLocationPM = pBusInfoAddSQL_RouteBusPickupLocationPM.Trim();
						if (pBusInfoAddSQL_RouteBusPickupLocationPM != "") {
							pBusInfoAddSQL_RouteBusPickupLocationPM = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_RouteBusPickupLocationPM) + "'";
						} else {
							pBusInfoAddSQL_RouteBusPickupLocationPM = "NULL";
						}

						string pBusInfoAddSQL_HardSurfacePickupTimeAM = dt_BusInfoTable.Rows[i2]["HardSurfacePickupTimeAM"].ToString();
						pBusInfoAddSQL_HardSurfacePickupTimeAM = pBusInfoAddSQL_HardSurfacePickupTimeAM.Trim();
						if (pBusInfoAddSQL_HardSurfacePickupTimeAM != "") {
							pBusInfoAddSQL_HardSurfacePickupTimeAM = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_HardSurfacePickupTimeAM) + "'";
						} else {
							pBusInfoAddSQL_HardSurfacePickupTimeAM = "NULL";
						}

						string pBusInfoAddSQL_HardSurfacePickupLocationAM = dt_BusInfoTable.Rows[i2]["HardSurfacePickupLocationAM"].ToString();
						pBusInfoAddSQL_HardSurfacePickupLocationAM = pBusInfoAddSQL_HardSurfacePickupLocationAM.Trim();
						if (pBusInfoAddSQL_HardSurfacePickupLocationAM != "") {
							pBusInfoAddSQL_HardSurfacePickupLocationAM = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_HardSurfacePickupLocationAM) + "'";
						} else {
							pBusInfoAddSQL_HardSurfacePickupLocationAM = "NULL";
						}

						string pBusInfoAddSQL_HardSurfacePickupTimePM = dt_BusInfoTable.Rows[i2]["HardSurfacePickupTimePM"].ToString();
						pBusInfoAddSQL_HardSurfacePickupTimePM = pBusInfoAddSQL_HardSurfacePickupTimePM.Trim();
						if (pBusInfoAddSQL_HardSurfacePickupTimePM != "") {
							pBusInfoAddSQL_HardSurfacePickupTimePM = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_HardSurfacePickupTimePM) + "'";
						} else {
							pBusInfoAddSQL_HardSurfacePickupTimePM = "NULL";
						}

						string pBusInfoAddSQL_HardSurfacePickupLocationPM = dt_BusInfoTable.Rows[i2]["HardSurfacePickupLocationPM"].ToString();
						pBusInfoAddSQL_HardSurfacePickupLocationPM = pBusInfoAddSQL_HardSurfacePickupLocationPM.Trim();
						if (pBusInfoAddSQL_HardSurfacePickupLocationPM != "") {
							pBusInfoAddSQL_HardSurfacePickupLocationPM = "'" + Common_thread_safe.StringCleaner(pBusInfoAddSQL_HardSurfacePickupLocationPM) + "'";
						} else {
							pBusInfoAddSQL_HardSurfacePickupLocationPM = "NULL";
						}

						// A bus row is inserted only if at least one of its sixteen fields is
						// non-blank, so location types that were never filled in leave no row
						// behind.
						if (pBusInfoAddSQL_Description != "NULL" || pBusInfoAddSQL_RouteBusNumber != "NULL" || pBusInfoAddSQL_RouteBusDriver != "NULL" || pBusInfoAddSQL_ShuttleBus != "NULL" || pBusInfoAddSQL_ShuttleBusDriver != "NULL" || pBusInfoAddSQL_AuthorizedBy != "NULL" || pBusInfoAddSQL_DateAuthorized != "NULL" || pBusInfoAddSQL_BusNote != "NULL" || pBusInfoAddSQL_RouteBusPickupTimeAM != "NULL" || pBusInfoAddSQL_RouteBusPickupLocationAM != "NULL" || pBusInfoAddSQL_RouteBusPickupTimePM != "NULL" || pBusInfoAddSQL_RouteBusPickupLocationPM != "NULL" || pBusInfoAddSQL_HardSurfacePickupTimeAM != "NULL" || pBusInfoAddSQL_HardSurfacePickupLocationAM != "NULL" || pBusInfoAddSQL_HardSurfacePickupTimePM != "NULL" || pBusInfoAddSQL_HardSurfacePickupLocationPM != "NULL") {
							string pBusInfoAddSQL_StuRefNum = dt_BusInfoTable.Rows[i2]["StuRefNum"].ToString();
							string pBusInfoAddSQL_LocationType = dt_BusInfoTable.Rows[i2]["LocationType"].ToString();
							pBusInfoAddSql += "INSERT INTO " + pProcessBuildingNumber + " (StuRefNum, " + " LocationType, " + " Description, " + " RouteBusNumber, " + " RouteBusDriver, " + " ShuttleBus, " + " ShuttleBusDriver, " + " AuthorizedBy, " + " DateAuthorized, " + " RouteBusPickupTimeAM, " + " RouteBusPickupLocationAM, " + " RouteBusPickupTimePM, " + " RouteBusPickupLocationPM, " + " HardSurfacePickupTimeAM, " + " HardSurfacePickupLocationAM, " + " HardSurfacePickupTimePM, " + " HardSurfacePickupLocationPM, " + " BusNote, " + " UpdateUsername, " + " UpdateDate) " + " VALUES(" + pBusInfoAddSQL_StuRefNum + ", " + pBusInfoAddSQL_LocationType + ", " + pBusInfoAddSQL_Description + ", " + pBusInfoAddSQL_RouteBusNumber + ", " + pBusInfoAddSQL_RouteBusDriver + ", " + pBusInfoAddSQL_ShuttleBus + ", " + pBusInfoAddSQL_ShuttleBusDriver + ", " + pBusInfoAddSQL_AuthorizedBy + ", " + pBusInfoAddSQL_DateAuthorized + ", " + pBusInfoAddSQL_RouteBusPickupTimeAM + ", " + pBusInfoAddSQL_RouteBusPickupLocationAM + ", " + pBusInfoAddSQL_RouteBusPickupTimePM + ", " + pBusInfoAddSQL_RouteBusPickupLocationPM + ", " + pBusInfoAddSQL_HardSurfacePickupTimeAM + ", " + pBusInfoAddSQL_HardSurfacePickupLocationAM + ", " + pBusInfoAddSQL_HardSurfacePickupTimePM + ", " + pBusInfoAddSQL_HardSurfacePickupLocationPM + ", " + pBusInfoAddSQL_BusNote + ", '" + pValue_currUser + "', NOW()); ";
						}

					}
				}

				// Writes the comment, background, login, contact, immigration, ethnicity and
				// activity-eligibility fields kept in the extra-data table, the second table
				// checked by the concurrency test.
				string pUpdateStuRefOtherSql = "UPDATE " + student_contact_ref_other_table_name + " SET Comments = " + pValue_txt_comments + ", TeacherComments = " + pValue_txt_teacher_comments + ", ConfidentialComments = " + pValue_txt_confidential_comments + ", SpecialEdComments = " + pValue_txt_special_ed_comments + ", ShareSpecialEdCommentsWithTeachers = " + pValue_cb_share_special_ed_comment_with_teachers.ToString() + ", Birthplace = " + pValue_txt_birthPlace + ", LastSchoolAttended = " + pValue_txt_last_school_attended + ", GraduationDate = " + pValue_txt_grad_date + ", EntryDateDistrict = " + pValue_txt_entryDate_district + ", EntryDateSchool = " + pValue_txt_entryDate_school + ", MigrantDate = " + pValue_txtMigrantDate + ", ImmigrantDate = " + pValue_txt_immigrant_date + ", BirthCountry = '" + pValue_ddlBirthCountry + "', IsImmigrant = " + pValue_cb_immigrant.ToString() + ", Migrant = " + pValue_ddl_migrant + ", BirthSex = " + pValue_ddl_birth_sex + ", Username = " + pValue_txt_stu_uname;
				if (passwords_Privs != 3) {
					pUpdateStuRefOtherSql += ", StudentPassword = " + pValue_txt_password;
				}
				pUpdateStuRefOtherSql += ", EmailAddress = " + pValue_txt_email + ", EmailAddress2 = " + pValue_txt_email2 + ", LicensePlateNumber = " + pValue_txt_license_plate_number + ", CellPhoneNumber = " + pValue_txt_cell_number + ", SMS_Gateway = " + pValue_SMS_Gateway;
				pUpdateStuRefOtherSql += ", IsSMS = " + pValue_cb_student_phone_IsSMS.ToString() + ", IsEmergency = " + pValue_cb_student_phone_IsEmergency.ToString() + ", IsStudentRelated = " + pValue_cb_student_phone_IsStudentRelated.ToString() + ", IsGeneralInfo = " + pValue_cb_student_phone_IsGeneralInfo.ToString() + ", MessageCenterLang = '" + pValue_ddl_MSG_Lang + "'";
				pUpdateStuRefOtherSql += ", ImmigrantFrom = " + pValue_txt_immigrant_from + ", ImmigrantFirstEnrollDate = " + pValue_txt_first_enroll_date + ", EthnicityHispanic = " + pValue_ddl_hispanic.ToString() + ", EthnicityIndian = " + pValue_cb_american_indian.ToString() + ", EthnicityAsian = " + pValue_cb_asian.ToString() + ", EthnicityBlack = " + pValue_cb_black.ToString() + ", EthnicityPacificIslander = " + pValue_cb_pacific.ToString() + ", EthnicityWhite = " + pValue_cb_white.ToString();
				pUpdateStuRefOtherSql += ", MarssAlternateID = " + pValue_txt_marss_id;
				pUpdateStuRefOtherSql += ", IsIneligibleActivityEntry=" + pValue_cb_ineligible_activity_entry.ToString() + ", IsIneligibleActivityParticipation=" + pValue_cb_ineligible_activity_participation.ToString() + ", IneligibleActivityComments=" + pValue_txt_ineligible_activity_comments;
				pUpdateStuRefOtherSql += ", UpdateDate = NOW() ";
				// NotificationDate moves to now only when CheckForNewTeacherComment reports a new
				// teacher comment. An unchanged comment leaves it as it is, and a blank comment
				// resets it to a fixed past timestamp.
				if (pValue_txt_teacher_comments != "NULL") {
					bool pFlag_HasTeacherComments = CheckForNewTeacherComment(pStuRefNum, pValue_txt_teacher_comments);
					if (pFlag_HasTeacherComments) {
						pUpdateStuRefOtherSql += ", NotificationDate =  NOW() ";
					}
				} else {
					pUpdateStuRefOtherSql += ", NotificationDate =  '2020-01-01 12:00:00' ";
				}

				pUpdateStuRefOtherSql += " WHERE StuRefNum = " + pStuRefNum + ";";


				//Process the adult price group change if something was made
				string pUpdateHolder = "";
				// Repricing runs only for adults (grade 98) whose price group changed. Every
				// non-deleted meal and a la carte transaction of the student from the effective
				// date on is rewritten with the new group's price as a negative Amount, with the
				// user name in POSLocation.
				if (pValue_price_group != pValue_adult_price_group_original && pValue_student_grade == "98") {
					string pStudentLunchTable = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
					string pStudentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
					string pEffective_Date = Common_thread_safe.ReformatDateForMySQL(txt_price_group_effective_date.Text);

					//Process Meals
					DataTable pLncTn_dt = DataAccess.RunSqlQuerywithDataTable("SELECT PriceGroupID , MealTimeID , MealID , StuCost FROM " + pStudentLunchTable + " WHERE PriceGroupId = " + pValue_price_group + ";");
					string pSQLMealPos1 = "";	//Meal Selection: Breakfast
					string pSQLMealPos2 = "";	//Meal Selection: Lunch

					for (int iMeal = 0; iMeal < pLncTn_dt.Rows.Count; iMeal++) {
						// Transaction types are derived from the meal id: breakfast (MealTimeID 0)
						// uses MealID + 100, and any other meal time uses MealID + 200. For
						// example, MealID 3 at breakfast with StuCost 250 updates type 103 rows to
						// Amount -250.
						int pMealTimeID = System.Convert.ToInt32(pLncTn_dt.Rows[iMeal]["MealTimeID"]);
						int pMealID = System.Convert.ToInt32(pLncTn_dt.Rows[iMeal]["MealID"]);
						int pCost = System.Convert.ToInt32(pLncTn_dt.Rows[iMeal]["StuCost"]);
						pCost = pCost * -1;

						if (pMealTimeID == 0) {	//BreakFast
							int pTxType = pMealID + 100;
							pSQLMealPos1 = pSQLMealPos1 + "UPDATE " + pStudentLunchTransactions_TableName + " SET PriceGroup = " + pValue_price_group + " , Amount = " + System.Convert.ToString(pCost) + " , POSLocation = '" + pValue_currUser + "' , UpdateDate = Now() WHERE TransactionType = " + System.Convert.ToString(pTxType) + " AND TransactionDate >= '" + pEffective_Date + "' AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
						} else {				//Lunch		MealTime = 1
							int pTxType = (pMealID + 200);
							pSQLMealPos2 = pSQLMealPos2 + "UPDATE " + pStudentLunchTransactions_TableName + " SET PriceGroup = " + pValue_price_group + " , Amount = " + System.Convert.ToString(pCost) + " , POSLocation = '" + pValue_currUser + "' , UpdateDate = Now() WHERE TransactionType = " + System.Convert.ToString(pTxType) + " AND TransactionDate >= '" + pEffective_Date + "' AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
						}

					}

					//Process Ala Carte
					DataTable pALC_dt = DataAccess.RunSqlQuerywithDataTable("SELECT PriceGroupID , MealTimeID , AlaCarteID , StuCost FROM " + pStudentLunchTransactionsTable + " WHERE PriceGroupId = " + pValue_price_group + ";");
					string pSQLAlaCartePos1 = "";	//Ala Carte Selection: Breakfast
					string pSQLAlaCartePos2 = "";	//Ala Carte Selection: Lunch

					for (int iAlaCarte = 0; iAlaCarte < pALC_dt.Rows.Count; iAlaCarte++) {
						// A la carte items use offsets 121 for breakfast and 221 otherwise, so
						// AlaCarteID 2 at lunch with StuCost 75 targets type 223 with Amount -75.
						int pMealTimeID = System.Convert.ToInt32(pALC_dt.Rows[iAlaCarte]["MealTimeID"]);
						int pAlaCarteID = System.Convert.ToInt32(pALC_dt.Rows[iAlaCarte]["AlaCarteID"]);
						int pAlaCost = System.Convert.ToInt32(pALC_dt.Rows[iAlaCarte]["StuCost"]);
						pAlaCost = pAlaCost * -1;

						if (pMealTimeID == 0) {	//BreakFast
							int pTxType = pAlaCarteID + 121;
							pSQLAlaCartePos1 = pSQLAlaCartePos1 + "UPDATE " + pStudentLunchTransactions_TableName + " SET PriceGroup = " + pValue_price_group + " , Amount = " + System.Convert.ToString(pAlaCost) + " , POSLocation = '" + pValue_currUser + "' , UpdateDate = Now() WHERE TransactionType = " + System.Convert.ToString(pTxType) + " AND TransactionDate >= '" + pEffective_Date + "' AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
						} else {				//Lunch		MealTime = 1
							int pTxType = pAlaCarteID + 221;
							pSQLAlaCartePos2 = pSQLAlaCartePos2 + "UPDATE " + pStudentLunchTransactions_TableName + " SET PriceGroup = " + pValue_price_group + " , Amount = " + System.Convert.ToString(pAlaCost) + " , POSLocation = '" + pValue_currUser + "' , UpdateDate = Now() WHERE TransactionType = " + System.Convert.ToString(pTxType) + " AND TransactionDate >= '" + pEffective_Date + "' AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
						}

					}

					// Statements are joined in this order: breakfast meals, lunch meals, breakfast
					// a la carte, lunch a la carte. The warning is logged only when the new group
					// has meal prices, even if a la carte updates were built.
					pUpdateHolder = pSQLMealPos1 + pSQLMealPos2 + pSQLAlaCartePos1 + pSQLAlaCartePos2;
					if (pLncTn_dt.Rows.Count > 0) {
						SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "AdultPriceGroupID changing from " + pValue_adult_price_group_original + " to " + pValue_price_group + " for StuRefNum " + pValue_txt_sturefnum + ".");
					}
				}

				if (pValue_zenretix_building_number != pValue_zenretix_building_number_original) {
					// Building numbers are zero-padded to three digits for the log, so 7 becomes
					// 007.
					string pBldgNumberOriginal = pValue_zenretix_building_number_original.PadLeft(3, '0');
					string pBldgNumberChanged = pValue_zenretix_building_number.PadLeft(3, '0');
					SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "DbBuildingNumber changing from " + pBldgNumberOriginal + " to " + pBldgNumberChanged + " for StuRefNum " + pValue_txt_sturefnum + ".");

				}
				if (pValue_gradechanged == true) {
					SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Grade level changing from " + pValue_grade_original + " to " + pValue_student_grade + " for StuRefNum " + pValue_txt_sturefnum + " by user:'" + pValue_currUser + "'.");
				}

				if (pValue_namechanged == true) {
					SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Name changing from " + pValue_name_original + " to " + pValue_name_changed + " for StuRefNum " + pValue_txt_sturefnum + " by user:'" + pValue_currUser + "'.");
				}

				// All collected statements go to the database in one RunNonQueryTransaction call
				// in this order: student row, contact delete and re-inserts, bus delete and
				// re-inserts, extra-data row, adult repricing. The balance transfers and the
				// renumbering run separately afterwards.
				DataAccess.RunNonQueryTransaction(pStudentUpdateSQL + pStuContactDelSQL + pContactAddSql + pBusInfoDeleteSql + pBusInfoAddSql + pUpdateStuRefOtherSql + pUpdateHolder);

				// Re-reads the RecordType 7 and 8 links now that the contact rows have been
				// rewritten, using the same query as before.
				pTmpdt = DataAccess.RunSqlQuerywithDataTable(pTempSql);
				string pNew_FamRefNum_6 = "";
				if (pTmpdt.Rows.Count > 0) {
					DataRow[] pDtSearchResults = pTmpdt.Select("RecordType = 7");
					if (pDtSearchResults.Length > 0) {
						pNew_FamRefNum_6 = pDtSearchResults[0]["FamRefNum"].ToString();
					}
				}


				// A lunch balance moves only when there was a RecordType 7 family before and it
				// differs from the new one, including when the link was removed. Each year in the
				// loop that has school-year data and both lunch transaction tables is handled;
				// other years are skipped.
				if (pOriginal_FamRefNum_6 != pNew_FamRefNum_6 && pOriginal_FamRefNum_6 != "") {
					for (int year = 2009; year <= 2026; year++) { // do loop while table exists and do on all yearly tables under student

						bool TableExists = SqlGenericFunctions.DoesSchoolYearDataExist((short)year);
						if (TableExists) {
							// Builds the four-character year suffix from the last two digits of
							// the year followed by the last two digits of the next year, each
							// zero-padded.
							string yrstr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

							string pNewStuLunchTransType = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yrstr);
							string pNewConLunchTransType = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yrstr);


							bool pTmpChk_1 = SqlGenericFunctions.TableExists(pNewStuLunchTransType);
							bool pTmpChk_2 = SqlGenericFunctions.TableExists(pNewConLunchTransType);
							if (pTmpChk_1 && pTmpChk_2) {

								//If the family balance has changed, transfer balance to new family that had their student removed...
								DataTable pTempChk1 = DataAccess.RunSqlQuerywithDataTable("SELECT SUM(Amount) AS StudentBalance , PriceGroup FROM " + pNewStuLunchTransType + " WHERE StuRefNum = " + pStuRefNum + " AND (TransactionType BETWEEN 100 AND 299 OR TransactionType = 0) AND IsBeenDeleted = 0 GROUP BY StuRefNum;");
								// Sums the non-deleted transactions of types 100 to 299 and type 0
								// for the student. GROUP BY StuRefNum yields one row, or none when
								// no such transactions exist.
								if (pTempChk1.Rows.Count > 0) {
									int pStudentBalance = System.Convert.ToInt32(pTempChk1.Rows[0]["StudentBalance"]);
									int pStudentBalanceReversed = pStudentBalance * -1;
									int pContactBalance = pStudentBalance;
									int pPriceGroup = System.Convert.ToInt32(pTempChk1.Rows[0]["PriceGroup"]);
									int pTransType = 0;
									string pDollarType = "'T'";
									// Only a negative sum is moved. The student gets a type 0 row
									// with the sign reversed, bringing the sum to zero, and the
									// previous family gets a contact row with the negative amount
									// and StuRefNum 0. For example, a sum of -450 writes +450 for
									// the student and -450 for the previous family.
									if (pStudentBalance < 0) {


										string pSQL1 = "INSERT INTO " + pNewStuLunchTransType + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, UpdateDate) VALUES(" + pStuRefNum + ", NOW(), " + pStudentBalanceReversed + ", " + pTransType + ", " + pDollarType + ", 0, '" + pValue_currUser + "', 0, " + pPriceGroup + ", 0, NULL, NOW());";
										string pSQL2 = "INSERT INTO " + pNewConLunchTransType + " (FamRefNum, TransactionDate, StuRefNum, Amount, IsUsed, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, CheckNumber, UpdateDate) VALUES(" + pOriginal_FamRefNum_6 + ", NOW(), 0, " + pContactBalance + ", 1, " + pTransType + ", " + pDollarType + ", 0, '" + pValue_currUser + "', 0, NULL, NOW());";
										DataAccess.RunNonQueryTransaction(pSQL1 + pSQL2);

									}
								}

							}
						}

					}
				}

				string pNew_FamRefNum_7 = "";
				if (pTmpdt.Rows.Count > 0) {
					DataRow[] pDtSearchResults = pTmpdt.Select("RecordType = 8");
					if (pDtSearchResults.Length > 0) {
						pNew_FamRefNum_7 = pDtSearchResults[0]["FamRefNum"].ToString();
					}
				}
				// Fee balances move whenever the RecordType 8 family changed, including gaining or
				// losing one. The three cases below exclude each other, and each year needs all
				// four fee tables to exist.
				if (pOriginal_FamRefNum_7 != pNew_FamRefNum_7) {
					for (int year = 2009; year <= 2026; year++) { // do loop while table exists and do on all yearly tables under student

						bool TableExists = SqlGenericFunctions.DoesSchoolYearDataExist((short)year);
						if (TableExists) {
							string yrstr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

							string pNewStuFeeTransType = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yrstr);
							string pNewStuFeePayType = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeePayments", yrstr);
							string pNewConFeeTransType = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yrstr);
							string pNewConFeePayType = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeePayments", yrstr);

							// The four tables hold contact and student fee transactions and the
							// payment-to-charge links for each side.
							bool pTmpChk_3 = SqlGenericFunctions.TableExists(pNewConFeePayType);
							bool pTmpChk_4 = SqlGenericFunctions.TableExists(pNewConFeeTransType);
							bool pTmpChk_5 = SqlGenericFunctions.TableExists(pNewStuFeeTransType);
							bool pTmpChk_6 = SqlGenericFunctions.TableExists(pNewStuFeePayType);
							if (pTmpChk_3 && pTmpChk_4 && pTmpChk_5 && pTmpChk_6) {

								// When the fee family is removed, the previous family's charges
								// for this student (types 499 and up) and payments (type 0) are
								// copied into the student's own fee tables, then deleted from the
								// contact tables.
								if (pOriginal_FamRefNum_7 != "" && pNew_FamRefNum_7 == "") {	//To become an Independent Family
									// The payment-to-charge links of the contact tables are used
									// to rebuild the same links between the copied rows. The
									// charge query forces FeeStatus to 'T'.
									DataTable pSearchFeeTransPaymentComb = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cfp.PaymentID , cfp.ChargeID , cfp.PaymentAmount FROM " + pNewConFeePayType + " cfp JOIN " + pNewConFeeTransType + " cft WHERE cft.StuRefNum = " + pStuRefNum + " AND cfp.IsBeenDeleted = 0 AND cft.IsBeenDeleted = 0;");
									DataTable pSearchForChargeTrans = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, 'T' AS FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + pNewConFeeTransType + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType >= 499 AND IsBeenDeleted = 0;");
									DataTable pSearchForPayment = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + pNewConFeeTransType + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND IsBeenDeleted = 0;");

									for (int c = 0; c < pSearchForChargeTrans.Rows.Count; c++) {
										int AutoSequenceID = System.Convert.ToInt32(pSearchForChargeTrans.Rows[c]["AutoSequenceID"]);
										int TransactionType = System.Convert.ToInt32(pSearchForChargeTrans.Rows[c]["TransactionType"]);
										string TransactionDate = Common_thread_safe.ReformatDateForMySQL(pSearchForChargeTrans.Rows[c]["TransactionDate"].ToString());
										int Amount = System.Convert.ToInt32(pSearchForChargeTrans.Rows[c]["Amount"]);

										string FeeStatus = pSearchForChargeTrans.Rows[c]["FeeStatus"].ToString();
										if (FeeStatus == "") { FeeStatus = "NULL"; } else { FeeStatus = "'" + FeeStatus + "'"; }

										string Comment = pSearchForChargeTrans.Rows[c]["Comment"].ToString();
										if (Comment == "") { Comment = "NULL"; } else { Comment = "'" + Common_thread_safe.StringCleaner(Comment) + "'"; }

										string CourseNum = pSearchForChargeTrans.Rows[c]["CourseNum"].ToString();
										if (CourseNum == "") { CourseNum = "NULL"; } else { CourseNum = "'" + CourseNum + "'"; }

										string FeeDueDate = pSearchForChargeTrans.Rows[c]["FeeDueDate"].ToString();
										if (FeeDueDate == "") { FeeDueDate = "NULL"; } else { FeeDueDate = "'" + Common_thread_safe.ReformatDateForMySQL(FeeDueDate) + "'"; }

										string CheckNumber = pSearchForChargeTrans.Rows[c]["CheckNumber"].ToString();
										if (CheckNumber == "") { CheckNumber = "NULL"; } else { CheckNumber = "'" + Common_thread_safe.StringCleaner(CheckNumber) + "'"; }

										string PaymentTransactionID = pSearchForChargeTrans.Rows[c]["PaymentTransactionID"].ToString();
										if (PaymentTransactionID == "") { PaymentTransactionID = "NULL"; } else { PaymentTransactionID = "'" + PaymentTransactionID + "'"; }

										// The copied charge's new identity is needed to link
										// copied payments to it in the student payment table.
										int SecondaryChargeID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + pNewStuFeeTransType + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + pStuRefNum + ", '" + TransactionDate + "', " + Amount + ", " + TransactionType + ", " + FeeStatus + ", " + Comment + ", " + CourseNum + ", " + FeeDueDate + ", 0, " + CheckNumber + ", " + PaymentTransactionID + ", '" + pValue_currUser + "', NOW());");
										// Each payment linked to this charge that is still among
										// the contact payments is copied as a type 0 row for the
										// linked PaymentAmount, reusing the charge's date and text
										// fields.
										DataRow[] pMatches = pSearchFeeTransPaymentComb.Select("ChargeID = " + AutoSequenceID);
										if (pMatches.Length > 0) {
											foreach (DataRow row in pMatches) {
												int PaymentAutoSequenceID = System.Convert.ToInt32(row["PaymentID"]);
												int PaymentDollarAmount = System.Convert.ToInt32(row["PaymentAmount"]);

												DataRow[] pMatches2 = pSearchForPayment.Select("AutoSequenceID = " + PaymentAutoSequenceID);
												if (pMatches2.Length > 0) {
													// The payment-link insert gives no column list, so
													// it depends on the table's column order: payment
													// id, charge id, amount, then 0.
													int PrimaryPaymentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + pNewStuFeeTransType + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + pStuRefNum + ", '" + TransactionDate + "', " + PaymentDollarAmount + ", " + 0 + ", " + FeeStatus + ", " + Comment + ", " + CourseNum + ", " + FeeDueDate + ", 0, " + CheckNumber + ", " + PaymentTransactionID + ", '" + pValue_currUser + "', NOW());");
													DataAccess.RunNonQueryTransaction("INSERT INTO " + pNewStuFeePayType + " VALUES (" + PrimaryPaymentID + ", " + SecondaryChargeID + " , " + PaymentDollarAmount + ", 0);");
												}
											}
										}

									}
									// Payments that were never linked to a charge are copied as
									// they are. Linked ones were already copied in the loop above
									// and are skipped here, so they are not copied twice.
									for (int d = 0; d < pSearchForPayment.Rows.Count; d++) {
										int AutoSequenceID = System.Convert.ToInt32(pSearchForPayment.Rows[d]["AutoSequenceID"]);
										int TransactionType = System.Convert.ToInt32(pSearchForPayment.Rows[d]["TransactionType"]);
										string TransactionDate = Common_thread_safe.ReformatDateForMySQL(pSearchForPayment.Rows[d]["TransactionDate"].ToString());
										int Amount = System.Convert.ToInt32(pSearchForPayment.Rows[d]["Amount"]);

										string FeeStatus = pSearchForPayment.Rows[d]["FeeStatus"].ToString();
										if (FeeStatus == "") { FeeStatus = "NULL"; } else { FeeStatus = "'" + FeeStatus + "'"; }

										string Comment = pSearchForPayment.Rows[d]["Comment"].ToString();
										if (Comment == "") { Comment = "NULL"; } else { Comment = "'" + Common_thread_safe.StringCleaner(Comment) + "'"; }

										string CourseNum = pSearchForPayment.Rows[d]["CourseNum"].ToString();
										if (CourseNum == "") { CourseNum = "NULL"; } else { CourseNum = "'" + CourseNum + "'"; }

										string FeeDueDate = pSearchForPayment.Rows[d]["FeeDueDate"].ToString();
										if (FeeDueDate == "") { FeeDueDate = "NULL"; } else { FeeDueDate = "'" + Common_thread_safe.ReformatDateForMySQL(FeeDueDate) + "'"; }

										string CheckNumber = pSearchForPayment.Rows[d]["CheckNumber"].ToString();
										if (CheckNumber == "") { CheckNumber = "NULL"; } else { CheckNumber = "'" + Common_thread_safe.StringCleaner(CheckNumber) + "'"; }

										string PaymentTransactionID = pSearchForPayment.Rows[d]["PaymentTransactionID"].ToString();
										if (PaymentTransactionID == "") { PaymentTransactionID = "NULL"; } else { PaymentTransactionID = "'" + PaymentTransactionID + "'"; }

										if (pSearchFeeTransPaymentComb.Select("PaymentID = " + AutoSequenceID).Length == 0) {
											DataAccess.RunNonQueryTransaction("INSERT INTO " + pNewStuFeeTransType + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + pStuRefNum + ", '" + TransactionDate + "', " + Amount + ", " + TransactionType + ", " + FeeStatus + ", " + Comment + ", " + CourseNum + ", " + FeeDueDate + ", 0, " + CheckNumber + ", " + PaymentTransactionID + ", '" + pValue_currUser + "', NOW());");
										}
									}

									// Payment links go first because their subquery selects the
									// charges that the second statement deletes; in the other
									// order the subquery would find nothing and the links would
									// stay.
									string pSQL1 = "DELETE FROM " + pNewConFeePayType + " WHERE ChargeID IN (SELECT AutoSequenceID FROM " + pNewConFeeTransType + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType >= 499 AND IsBeenDeleted = 0);";
									string pSQL2 = "DELETE FROM " + pNewConFeeTransType + " WHERE StuRefNum = " + pStuRefNum + " AND (TransactionType >= 499 OR TransactionType = 0) AND IsBeenDeleted = 0;";
									DataAccess.RunNonQueryTransaction(pSQL1 + pSQL2);

								}

								//If An Existing Family get new family num gets existing secondary familynum then run transfers for everything and handle payments then delete charges from contact
								if (pOriginal_FamRefNum_7 != "" && pNew_FamRefNum_7 != "") {
									//1) Check if there are any Fee Transactions For Student
									DataTable pFeeTransactions_dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + pNewConFeeTransType + " WHERE TransactionType >= 499 AND IsBeenDeleted = 0 AND FamRefNum = " + pOriginal_FamRefNum_7 + " AND StuRefNum = " + pStuRefNum + ";");
									DataTable pFeeTransactionsPayment_dt = DataAccess.RunSqlQuerywithDataTable("SELECT cfp.ChargeID , cfp.PaymentAmount FROM " + pNewConFeeTransType + " cft JOIN " + pNewConFeePayType + " cfp ON cft.AutoSequenceID = cfp.ChargeID AND cfp.IsBeenDeleted = 0 WHERE cft.IsBeenDeleted = 0 AND cft.FamRefNum = " + pOriginal_FamRefNum_7 + " AND cft.StuRefNum = " + pStuRefNum + ";");
									int pChargeStnTransType = 499;		// 499 is Charge for PRimary Contact as the type, NA indicates Fee Status... and DollarType as T (these items below) use same values as insert on $ tab
									string pStnFeeStatus = "'T'";
									string pSQLSetChargeStnTwo = "";
									string pSQLRemChargeStnOne = "";
									string pChangeChargeStnThree = "";

									//Check past charges to ensure that we dont have a balance owing with a payment record, the write a payment

									for (int i2 = 0; i2 < pFeeTransactions_dt.Rows.Count; i2++) {
										int pChargeID = System.Convert.ToInt32(pFeeTransactions_dt.Rows[i2]["AutoSequenceID"]);
										int pDollarAmount = System.Convert.ToInt32(pFeeTransactions_dt.Rows[i2]["Amount"]);
										int pTransType = System.Convert.ToInt32(pFeeTransactions_dt.Rows[i2]["TransactionType"]);

										DataRow[] pPaymentRows = pFeeTransactionsPayment_dt.Select("ChargeID = " + pChargeID);
										// A charge with payments stays with the previous family.
										// If the payments don't cover it, the old charge is
										// reduced to the paid part and the remainder is charged to
										// the new family as type 499 with status 'T'. For example,
										// a charge of -1000 with payments of 400 leaves -600: the
										// old row becomes -400 and the new family gets -600. A
										// covered charge is left alone.
										if (pPaymentRows.Length > 0) {	//If Payment exists for charge
											int pPaymentTotal = 0;
											foreach (DataRow dr in pPaymentRows) {
												int pCurrentDollarAmount = System.Convert.ToInt32(dr["PaymentAmount"]);
												pPaymentTotal += pCurrentDollarAmount;
											}
											int pNew_StuBalance = pDollarAmount + pPaymentTotal;
											if (pNew_StuBalance < 0) {
												int pNew_ConBalance = pDollarAmount + (pNew_StuBalance * -1);
												string pCom = "'Transferred charge balance from previous to current Fee Contact.'";
												pChangeChargeStnThree = pChangeChargeStnThree + "UPDATE " + pNewConFeeTransType + " SET Amount = " + pNew_ConBalance + " , Comment = " + pCom + " WHERE AutoSequenceID = " + pChargeID + " AND FamRefNum = " + pOriginal_FamRefNum_7 + ";";
												pSQLSetChargeStnTwo = pSQLSetChargeStnTwo + "INSERT INTO " + pNewConFeeTransType + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + pNew_FamRefNum_7 + ", NOW(), " + pStuRefNum + ", " + pNew_StuBalance + ", " + pChargeStnTransType + ", " + pStnFeeStatus + ", " + pCom + ", NULL, NULL, 0, NULL, NULL, '" + pValue_currUser + "', NOW());";
											}
										} else {
											// A charge with no payments is deleted from the
											// previous family and recreated on the new one with
											// the same amount and type.
											pSQLRemChargeStnOne = pSQLRemChargeStnOne + "DELETE FROM " + pNewConFeeTransType + " WHERE AutoSequenceID = " + pChargeID + " AND FamRefNum = " + pOriginal_FamRefNum_7 + ";";
											string pCom = "'Transferred charge from previous to current Fee Contact.'";
											pSQLSetChargeStnTwo = pSQLSetChargeStnTwo + "INSERT INTO " + pNewConFeeTransType + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + pNew_FamRefNum_7 + ", NOW(), " + pStuRefNum + ", " + pDollarAmount + ", " + pTransType + ", " + pStnFeeStatus + ", " + pCom + ", NULL, NULL, 0, NULL, NULL, '" + pValue_currUser + "', NOW());";
										}

									}

									// Runs the inserts, then the deletes, then the updates in one
									// call, and only if any statement was built.
									if (pSQLSetChargeStnTwo != "" || pSQLRemChargeStnOne != "" || pChangeChargeStnThree != "") {
										DataAccess.RunNonQueryTransaction(pSQLSetChargeStnTwo + pSQLRemChargeStnOne + pChangeChargeStnThree);
									}


								}

								//If There is Only A Primary Contact
								if (pOriginal_FamRefNum_7 == "" && pNew_FamRefNum_7 != "") {
									// When a fee family is added, the removal case runs in
									// reverse: the student's own charges and payments move into
									// the new family's contact fee tables and are relinked there.
									DataTable pSearchFeeTransPaymentComb = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT sfp.PaymentID , sfp.ChargeID , sfp.PaymentAmount FROM " + pNewStuFeePayType + " sfp JOIN " + pNewStuFeeTransType + " sft WHERE sft.StuRefNum = " + pStuRefNum + " AND sfp.IsBeenDeleted = 0 AND sft.IsBeenDeleted = 0;");
									DataTable pSearchForChargeTrans = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, 'T' AS FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + pNewStuFeeTransType + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType >= 499 AND IsBeenDeleted = 0;");
									DataTable pSearchForPayment = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + pNewStuFeeTransType + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND IsBeenDeleted = 0;");

									for (int c = 0; c < pSearchForChargeTrans.Rows.Count; c++) {
										int AutoSequenceID = System.Convert.ToInt32(pSearchForChargeTrans.Rows[c]["AutoSequenceID"]);
										int TransactionType = System.Convert.ToInt32(pSearchForChargeTrans.Rows[c]["TransactionType"]);
										string TransactionDate = Common_thread_safe.ReformatDateForMySQL(pSearchForChargeTrans.Rows[c]["TransactionDate"].ToString());
										int Amount = System.Convert.ToInt32(pSearchForChargeTrans.Rows[c]["Amount"]);

										string FeeStatus = pSearchForChargeTrans.Rows[c]["FeeStatus"].ToString();
										if (FeeStatus == "") { FeeStatus = "NULL"; } else { FeeStatus = "'" + FeeStatus + "'"; }

										string Comment = pSearchForChargeTrans.Rows[c]["Comment"].ToString();
										if (Comment == "") { Comment = "NULL"; } else { Comment = "'" + Common_thread_safe.StringCleaner(Comment) + "'"; }

										string CourseNum = pSearchForChargeTrans.Rows[c]["CourseNum"].ToString();
										if (CourseNum == "") { CourseNum = "NULL"; } else { CourseNum = "'" + CourseNum + "'"; }

										string FeeDueDate = pSearchForChargeTrans.Rows[c]["FeeDueDate"].ToString();
										if (FeeDueDate == "") { FeeDueDate = "NULL"; } else { FeeDueDate = "'" + Common_thread_safe.ReformatDateForMySQL(FeeDueDate) + "'"; }

										string CheckNumber = pSearchForChargeTrans.Rows[c]["CheckNumber"].ToString();
										if (CheckNumber == "") { CheckNumber = "NULL"; } else { CheckNumber = "'" + Common_thread_safe.StringCleaner(CheckNumber) + "'"; }

										string PaymentTransactionID = pSearchForChargeTrans.Rows[c]["PaymentTransactionID"].ToString();
										if (PaymentTransactionID == "") { PaymentTransactionID = "NULL"; } else { PaymentTransactionID = "'" + PaymentTransactionID + "'"; }

										// The charge goes to the new family under this student's
										// StuRefNum, and its identity is used to link the copied
										// payments.
										int SecondaryChargeID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + pNewConFeeTransType + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + pNew_FamRefNum_7 + ", '" + TransactionDate + "', " + pStuRefNum + ", " + Amount + ", " + TransactionType + ", " + FeeStatus + ", " + Comment + ", " + CourseNum + ", " + FeeDueDate + ", 0, " + CheckNumber + ", " + PaymentTransactionID + ", '" + pValue_currUser + "', NOW());");
										DataRow[] pMatches = pSearchFeeTransPaymentComb.Select("ChargeID = " + AutoSequenceID);
										if (pMatches.Length > 0) {
											foreach (DataRow row in pMatches) {
												int PaymentAutoSequenceID = System.Convert.ToInt32(row["PaymentID"]);
												int PaymentDollarAmount = System.Convert.ToInt32(row["PaymentAmount"]);
												DataRow[] pMatches2 = pSearchForPayment.Select("AutoSequenceID = " + PaymentAutoSequenceID);
												if (pMatches2.Length > 0) {
													// Unlike the removal case, copied payments take
													// FeeStatus and CheckNumber from the payment row
													// itself and are stored with StuRefNum 0; the date,
													// comment and other fields still come from the
													// charge.
													FeeStatus = pMatches2[0]["FeeStatus"].ToString();
													if (FeeStatus == "") { FeeStatus = "NULL"; } else { FeeStatus = "'" + FeeStatus + "'"; }

													CheckNumber = pMatches2[0]["CheckNumber"].ToString();
													if (CheckNumber == "") { CheckNumber = "NULL"; } else { CheckNumber = "'" + Common_thread_safe.StringCleaner(CheckNumber) + "'"; }

													int SecondaryPaymentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + pNewConFeeTransType + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + pNew_FamRefNum_7 + ", '" + TransactionDate + "', " + 0 + ", " + PaymentDollarAmount + ", " + 0 + ", " + FeeStatus + ", " + Comment + ", " + CourseNum + ", " + FeeDueDate + ", 0, " + CheckNumber + ", " + PaymentTransactionID + ", '" + pValue_currUser + "', NOW());");
													DataAccess.RunNonQueryTransaction("INSERT INTO " + pNewConFeePayType + " VALUES (" + SecondaryPaymentID + ", " + SecondaryChargeID + " , " + PaymentDollarAmount + ", 0);");
												}
											}
										}

									}
									// Unlinked student payments move over unchanged under the new
									// family; linked ones were handled together with their
									// charges.
									for (int d = 0; d < pSearchForPayment.Rows.Count; d++) {
										int AutoSequenceID = System.Convert.ToInt32(pSearchForPayment.Rows[d]["AutoSequenceID"]);
										int TransactionType = System.Convert.ToInt32(pSearchForPayment.Rows[d]["TransactionType"]);
										string TransactionDate = Common_thread_safe.ReformatDateForMySQL(pSearchForPayment.Rows[d]["TransactionDate"].ToString());
										int Amount = System.Convert.ToInt32(pSearchForPayment.Rows[d]["Amount"]);

										string FeeStatus = pSearchForPayment.Rows[d]["FeeStatus"].ToString();
										if (FeeStatus == "") { FeeStatus = "NULL"; } else { FeeStatus = "'" + FeeStatus + "'"; }

										string Comment = pSearchForPayment.Rows[d]["Comment"].ToString();
										if (Comment == "") { Comment = "NULL"; } else { Comment = "'" + Common_thread_safe.StringCleaner(Comment) + "'"; }

										string CourseNum = pSearchForPayment.Rows[d]["CourseNum"].ToString();
										if (CourseNum == "") { CourseNum = "NULL"; } else { CourseNum = "'" + CourseNum + "'"; }

										string FeeDueDate = pSearchForPayment.Rows[d]["FeeDueDate"].ToString();
										if (FeeDueDate == "") { FeeDueDate = "NULL"; } else { FeeDueDate = "'" + Common_thread_safe.ReformatDateForMySQL(FeeDueDate) + "'"; }

										string CheckNumber = pSearchForPayment.Rows[d]["CheckNumber"].ToString();
										if (CheckNumber == "") { CheckNumber = "NULL"; } else { CheckNumber = "'" + Common_thread_safe.StringCleaner(CheckNumber) + "'"; }

										string PaymentTransactionID = pSearchForPayment.Rows[d]["PaymentTransactionID"].ToString();
										if (PaymentTransactionID == "") { PaymentTransactionID = "NULL"; } else { PaymentTransactionID = "'" + PaymentTransactionID + "'"; }

										if (pSearchFeeTransPaymentComb.Select("PaymentID = " + AutoSequenceID).Length == 0) {
											DataAccess.RunNonQueryTransaction("INSERT INTO " + pNewConFeeTransType + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + pNew_FamRefNum_7 + ", '" + TransactionDate + "', " + pStuRefNum + ", " + Amount + ", " + TransactionType + ", " + FeeStatus + ", " + Comment + ", " + CourseNum + ", " + FeeDueDate + ", 0, " + CheckNumber + ", " + PaymentTransactionID + ", '" + pValue_currUser + "', NOW());");
										}
									}

									// Payment links are removed before the payments. Rows without
									// a PaymentTransactionID are deleted, while type 0 rows that
									// carry one are only flagged IsBeenDeleted = 1.
									string pSQL1 = "DELETE FROM " + pNewStuFeePayType + " WHERE PaymentID IN (SELECT AutoSequenceID FROM " + pNewStuFeeTransType + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND IsBeenDeleted = 0);";
									string pSQL2 = "DELETE FROM " + pNewStuFeeTransType + " WHERE StuRefNum = " + pStuRefNum + " AND (TransactionType >= 499 OR TransactionType = 0) AND PaymentTransactionID IS NULL AND IsBeenDeleted = 0;";
									string pSQL3 = "UPDATE " + pNewStuFeeTransType + " SET IsBeenDeleted = 1 WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND PaymentTransactionID IS NOT NULL;";
									DataAccess.RunNonQueryTransaction(pSQL1 + pSQL2 + pSQL3);

								}

							}
						}
					}
				}

				// Renumbering runs last so every statement above could still address the old
				// number. Afterwards pStuRefNum holds the new one for the reloads below.
				if (pContactUpdateSQL != "") {	//StuRefNum has changed
					DataAccess.RunNonQueryTransaction(pContactUpdateSQL);
					SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "StuRefNum is changing from " + pStuRefNum + " to " + pValue_txt_sturefnum + ".");
					pStuRefNum = pValue_txt_sturefnum;
				}


				// The grade list is reloaded only when the grade changed, before the student list
				// is rebuilt.
				if (pValue_gradechanged == true) {
					LoadGrades();
				}


				//Update ddl_grades
				if (pValue_student_grade == "98" && (ddl_grades.SelectedValue != "Adults")) {			//Saved a grade level of Adult and not currently in that grade level then switch over to it
					// Moves the list filter to match the saved grade: a record saved as adult
					// switches the filter to Adults, and a former adult switches it back to All.
					ddl_grades.SelectedValue = "Adults";
				} else if (pValue_student_grade != "98" && (ddl_grades.SelectedValue == "Adults")) {	//Reassigned from Adult to an in-sch student, switch back to previous
					ddl_grades.SelectedValue = "All";
				}

				// LoadStudents rebuilds the list and returns a value that becomes the selection
				// after a grade change under a specific grade filter; in every other case the
				// student id from the form is reselected.
				string pLoadBy = LoadStudents();

				if (pValue_grade_selected == "All") {
					wc_students.SelectedValue = pValue_txt_student_id;
				} else {
					if (pValue_gradechanged == true) {
						wc_students.SelectedValue = pLoadBy;
					} else {
						wc_students.SelectedValue = pValue_txt_student_id;
					}
				}

				// The session's school year is written to the general log as two two-digit parts
				// joined by a dash.
				short pCurrrentSchoolYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
				string pDisplaySchoolYear = string.Format("{0:00}-{1:00}", pCurrrentSchoolYear % 100, (pCurrrentSchoolYear + 1) % 100);
				SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Student updated for StuRefNum " + pStuRefNum + " in " + pDisplaySchoolYear);

				// Reloads the panels from the database, which also puts fresh update stamps into
				// the page for the next save.
				LoadStudentInfo();
				StudentOrAdultRecord();
				LoadStudentContacts();
				CheckForExistingContactTypes();
				LoadContact();
				LoadServiceHoursForStudent();




			} else {	//Data changed prior to client update, show client the changes

				// On a stamp mismatch the user is alerted and every panel, including bus, lunch
				// and digital equity data, is loaded again from the database, so the page shows
				// what is stored.
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

				//Load Existing Student Data to Panel
				LoadStudentInfo();

				//Load Student / Adult tables in the Panel Paging
				StudentOrAdultRecord();

				//Load the current students contact data
				LoadStudentContacts();

				//Turn disable buttons based on contacts
				CheckForExistingContactTypes();

				//Load single contact stuff based on which 'clicked' contact is selected 1st row
				LoadContact();

				//Bus info is manual entry it doesn't have the above functions
				LoadStudentBusInfo();

				LoadBusInfo();

				LoadStudentLunchTransactions();

				LoadDigitalEquity();

				LoadServiceHoursForStudent();

				// Returning here skips the shared reload at the end, most of which this branch has
				// already done itself.
				return;	//Concurrency failure so just give up
			}


		} else {		//Insert new student

			// For a new student, the handler picks an unused StuRefNum, creates its rows, then
			// selects it in the list.
			long pLargest_StuRefNum = 0;

			// Reads every StuRefNum of the year to find the highest position already used in the
			// numbering sequence.
			DataTable pCheckForExistingStuRefNum_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + pYearTableName + ";");
			bool pStuRefNumExists = true;
			int test;
			int pSearchValue;

			//Check if table has any values
			if (pCheckForExistingStuRefNum_dt.Rows.Count > 0) {	//Get Largest StuRefNum


				int pTempVal = 0;
				// Each number is split into a sequence (the part above the millions) and a cycle
				// digit (the thousands digit), and scored as (9 - digit) * 4290 + sequence, with a
				// digit of 0 counted as 9. For example, 17119003 has sequence 17 and digit 9,
				// which scores 17. The highest score plus 1 becomes the first candidate.
				for (int i2 = 0; i2 < pCheckForExistingStuRefNum_dt.Rows.Count; i2++) {
					long pExistingStuRefNum = System.Convert.ToInt64(pCheckForExistingStuRefNum_dt.Rows[i2]["StuRefNum"]);
					int pVal1 = System.Convert.ToInt32(pExistingStuRefNum / 1000000);

					//Calculate Building Digit
					int pBldgInt = System.Convert.ToInt32(((pExistingStuRefNum / 1000) % 10));
					if (pBldgInt == 0) {
						pBldgInt = 9;
					}
					int pBldgNumCycle = 9 - pBldgInt;


					//compare largest student id to this number
					int pNewVal = (pBldgNumCycle) * 4290 + pVal1;
					if (pNewVal > pTempVal) {
						pTempVal = pNewVal;
					}

				}

				pSearchValue = pTempVal + 1;


			} else {

				// An empty table starts the search at candidate 1.
				pSearchValue = 1;
			}


			// Each candidate is turned back into a number: candidate / 4290 is how far the cycle
			// digit has stepped down from 9, and candidate % 4290 is the sequence. For example,
			// candidate 18 gives digit 9 and sequence 18, and candidate 4291 gives digit 8 and
			// sequence 1.
			do {

				test = pSearchValue / 4290;

				// The search stops with an exception once the quotient passes 9, because the cycle
				// digit has no lower value left.
				if (test > 9) {
					throw new System.Exception("It appears you have more than 38610 students.  Please call zenretix for help in expanding your database.");
				}


				int pBldgNumCycle = 9 - test;
				int pSeqNum = pSearchValue % 4290;
				// A sequence of 0, which comes from an exact multiple of 4290, is raised to 1.
				if (pSeqNum == 0) {
					pSeqNum = 1;
				}


				// The low three digits are the first licensed building's number plus its index,
				// modulo 1000. Above them come the cycle digit and the year after lic_yearAsOfFall
				// modulo 100, so the number reads: sequence, two year digits, cycle digit, three
				// building digits.
				int pBldgInt7 = (System.Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;
				int pYearInt = (System.Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100 * 10000 + pBldgNumCycle * 1000 + pBldgInt7;
				pLargest_StuRefNum = System.Convert.ToInt64(pSeqNum) * 1000000 + pYearInt;

				// StuRefNumExistsInDB decides whether the candidate is taken; the loop moves one
				// candidate at a time until it finds a free number.
				pStuRefNumExists = NorleTro.Student.StuRefNumExistsInDB(pLargest_StuRefNum);
				if (pStuRefNumExists == true) {
					pSearchValue = pSearchValue + 1;
				}

			} while (pStuRefNumExists == true);   //Iterate until a new stufrefnum is found

			int pAdultPriceGroupID = 0;
			// CreateNewStudentID returns the value stored as StudentID, selected in the student
			// list and kept in Session["studentID"]. It receives the grade and kindergarten group
			// already normalized above.
			pAdultPriceGroupID = CreateNewStudentID(pAdultPriceGroupID, pValue_student_grade, pValue_kindergarten_group);

			string pLunchTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
			string pGradeTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

			// CheckAndClearTableBeforeCreatingNewStudent is called with the new number on each
			// table that will receive a row for it, before any insert. The enrollment history
			// table is included only for IA licences, and the grade tables only when the licence
			// is not attendance-only.
			SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pYearTableName, pLargest_StuRefNum.ToString());
			SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pRemovals_TableName, pLargest_StuRefNum.ToString());
			SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pStudentLunch_TableName, pLargest_StuRefNum.ToString());
			if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
				SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pLunchTable, pLargest_StuRefNum.ToString());
			}
			if (Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY == false) {
				SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pGradeTable, pLargest_StuRefNum.ToString());
				SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pScheduleGradesOther_TableName, pLargest_StuRefNum.ToString());
			}
			SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_contact_ref_table_name, pLargest_StuRefNum.ToString());
			SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_contact_ref_other_table_name, pLargest_StuRefNum.ToString());
			SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pAttLastLocation_TableName, pLargest_StuRefNum.ToString());

			// The insert sets the same student columns as the update, plus StudentID, StuRefNum,
			// the district defaults, the migrant indicator, the transportation code and a NULL
			// SD_StatusStartDate.
			string pStudentDataInsertSQL = "INSERT INTO " + pYearTableName + " SET StudentID=" + pAdultPriceGroupID.ToString() + ", StuRefNum=" + pLargest_StuRefNum + ", LastName=" + pValue_txt_last_name + ", FirstName=" + pValue_txt_first_name + ", MiddleName=" + pValue_middle_name + ", SuffixName=" + pValue_suffix_name + ", LegalLastName=" + pValue_legalLastName + ", LegalFirstName=" + pValue_legalFirstName + ", LegalMiddleName=" + pValue_txt_legalMiddleName + ", LegalSuffixName=" + pValue_txt_legalSuffixName + ", GeneralStateID=" + pValue_txt_state_id + ", EllPlacementDate=" + pValue_txt_placement_date + ", EllExitDate=" + pValue_txt_exit_date + ", LockerNumber=" + pValue_txt_locker + ", LockerCombination=" + pValue_txt_combo + ", SocialSecurityNumber=" + pValue_txt_ssn + ", County=" + pValue_txt_county + ", BusNumber='" + pValue_txt_bus + "', Homeroom=" + pValue_advisor + ", Homeroom2=" + pValue_advisor2 + ", Grade=" + pValue_student_grade + ", TagNumber=" + pValue_tag + ", IA_DiplomaCategory = " + pValue_diploma_type + ", AdultPriceGroupID=" + pValue_price_group + ", Gender='" + pValue_gender + "'";
			pStudentDataInsertSQL += ", KindergartenGroup=" + pValue_kindergarten_group + ", ResidentStatus=" + pValue_txt_resident_status + ", ResidentDistrict=" + pValue_default_stu_res_dist + ", AttendingDistrict=" + pValue_lic_DistNum + ", Transported=" + pValue_txt_transported;
			pStudentDataInsertSQL += ", IsMember=" + pValue_cb_active.ToString() + ", IsIncludeInStateReporting=" + pValue_cb_state_report.ToString() + ", IsRanked=" + pValue_cb_rank.ToString() + ", IsGifted=" + pValue_cb_gifted_talented.ToString() + ", LepPart=" + pValue_cb_lep.ToString() + ", Race=" + pValue_zenretix_race;
			pStudentDataInsertSQL += ", IncludeInAttendance=" + pValue_cb_attendance.ToString() + ", IncludeInAttendanceSummer=" + pValue_cb_attendance_summer.ToString();
			pStudentDataInsertSQL += ", DateOfBirth=" + pValue_txt_birth_date + ", DBBuildingNumber=" + pValue_zenretix_building_number + ", BuildingNumber=" + pValue_BuildingNumber;
			pStudentDataInsertSQL += ", MN_MigrantIndicator=" + pValue_MN_MigrantIndicator.ToString() + ", MN_TitleOneParticipation=" + pValue_cb_title_one_reading.ToString() + ", MN_Transportation=" + pValue_default_stu_trans_code.ToString() + ", SD_StatusStartDate=NULL";
			pStudentDataInsertSQL += ", IsSpecialEducation=" + pValue_cb_SpecialEd.ToString() + ", SpecialEducationDate=" + pValue_txt_specialEdDate + ", IepValue=" + pValue_iep.ToString() + ", IepDate=" + pValue_txt_iepDate + ", IsInHonorRoll=" + pValue_cb_honor_roll.ToString() + ", Homeless=" + pValue_ddl_homeless + ", IsTitle3=" + pValue_cb_title_three.ToString() + ", IsHas504Plan=" + pValue_cb_504.ToString() + ", Has504PlanDate=" + pValue_txt_504date + ", IsTitle1Math=" + pValue_cb_title_one_math.ToString() + ", IsSpecialConsiderations=" + pValue_cb_special_considerations.ToString();
			pStudentDataInsertSQL += ", LanguageISO='" + pValue_wc_language + "'";
			pStudentDataInsertSQL += ", UpdateUsername='" + pValue_currUser + "', UpdateDate=NOW();";

			// Creates the matching extra-data row, whose UpdateDate becomes the second stamp
			// checked on the next save.
			string pStudentRefOtherInsertSQL = "INSERT INTO " + student_contact_ref_other_table_name + " SET " +
																" StuRefNum=" + pLargest_StuRefNum.ToString() +
																", Comments=" + pValue_txt_comments +
																", ConfidentialComments=" + pValue_txt_confidential_comments +
																", Birthplace=" + pValue_txt_birthPlace +
																", LastSchoolAttended=" + pValue_txt_last_school_attended +
																", GraduationDate=" + pValue_txt_grad_date +
																", EntryDateDistrict=" + pValue_txt_entryDate_district +
																", EntryDateSchool=" + pValue_txt_entryDate_school +
																", MigrantDate=" + pValue_txtMigrantDate +
																", ImmigrantDate=" + pValue_txt_immigrant_date +
																", BirthCountry='" + pValue_ddlBirthCountry + "'" +
																", IsImmigrant=" + pValue_cb_immigrant.ToString() +
																", Migrant=" + pValue_ddl_migrant +
																", Username=" + pValue_txt_stu_uname +
																", StudentPassword=" + pValue_txt_password +
																", BirthSex=" + pValue_ddl_birth_sex +
																", EmailAddress=" + pValue_txt_email +
																", EmailAddress2=" + pValue_txt_email2 +
																", LicensePlateNumber=" + pValue_txt_license_plate_number +
																", CellPhoneNumber=" + pValue_txt_cell_number +
																", SMS_Gateway=" + pValue_SMS_Gateway +
																", IsSMS = " + pValue_cb_student_phone_IsSMS.ToString() +
                                                                ", IsEmergency = " + pValue_cb_student_phone_IsEmergency.ToString() +
																", IsStudentRelated = " + pValue_cb_student_phone_IsStudentRelated.ToString() +
																", IsGeneralInfo = " + pValue_cb_student_phone_IsGeneralInfo.ToString() +
																", MessageCenterLang = '" + pValue_ddl_MSG_Lang + "'" +
																", ImmigrantFrom=" + pValue_txt_immigrant_from +
																", ImmigrantFirstEnrollDate=" + pValue_txt_first_enroll_date +
																", EthnicityHispanic=" + pValue_ddl_hispanic.ToString() +
																", EthnicityIndian=" + pValue_cb_american_indian.ToString() +
																", EthnicityAsian=" + pValue_cb_asian.ToString() +
																", EthnicityBlack=" + pValue_cb_black.ToString() +
																", EthnicityPacificIslander=" + pValue_cb_pacific.ToString() +
																", EthnicityWhite=" + pValue_cb_white.ToString() +
                                                                ", MarssAlternateID=" + pValue_txt_marss_id +
                                                                ", IsIneligibleActivityEntry=" + pValue_cb_ineligible_activity_entry.ToString() +
                                                                ", IsIneligibleActivityParticipation=" + pValue_cb_ineligible_activity_participation.ToString() +
                                                                ", IneligibleActivityComments=" + pValue_txt_ineligible_activity_comments +
                                                                ", UpdateDate=NOW();";

			// Starts the new student with lunch status P and charges allowed, zeroed credit and
			// grade-point totals, and last location 0.
			string pStudentLunchInsertSQL = "INSERT INTO " + pStudentLunch_TableName + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES" +
			" (" + pLargest_StuRefNum.ToString() + ", 'P', 1,'" + pValue_currUser + "', NOW());" +
			"INSERT INTO " + pScheduleGradesOther_TableName + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES" +
			" (" + pLargest_StuRefNum.ToString() + ", 0.000000, 0.000000, 0.000000, 0, '" + pValue_currUser + "', NOW());" +
			"INSERT INTO " + pAttLastLocation_TableName + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES" +
			" (" + pLargest_StuRefNum.ToString() + ", 0, '" + pValue_currUser + "', NOW());";

			// The student, extra-data and starter rows go to the database in one
			// RunNonQueryTransaction call.
			DataAccess.RunNonQueryTransaction(pStudentDataInsertSQL + pStudentRefOtherInsertSQL + pStudentLunchInsertSQL);

			SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "New student created StuRefNum " + pLargest_StuRefNum.ToString());

			// This flag is set when the user confirmed the next-year popup. The same student is
			// then also created in next year's tables under the same StuRefNum, in the building
			// chosen for next year.
			if (hdn_AddNewStudentToNextYear.Value == "1") {

				pValue_zenretix_building_number = ddl_zenretix_building_next_year.SelectedValue;

				string pYearTableName_NY = SqlTableDefinitions.GetANextYearTablename("Students");
				string pStudentLunch_TableName_NY = SqlTableDefinitions.GetANextYearTablename("StudentLunch");
				string pAttLastLocation_TableName_NY = SqlTableDefinitions.GetANextYearTablename("AttLastLocation");
				string pGradeTable_NY = SqlTableDefinitions.GetANextYearTablename("ScheduleGrades");
				string pScheduleGradesOther_TableName_NY = SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther");
				string pRemovals_TableName_NY = SqlTableDefinitions.GetANextYearTablename("Removals");
				string pLunchTable_NY = SqlTableDefinitions.GetANextYearTablename("EnrollmentHistoryV3");

				SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pYearTableName_NY, pLargest_StuRefNum.ToString());
				SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pRemovals_TableName_NY, pLargest_StuRefNum.ToString());
				if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
					SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pLunchTable_NY, pLargest_StuRefNum.ToString());
				}
				SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pStudentLunch_TableName_NY, pLargest_StuRefNum.ToString());
				if (Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY == false) {
					SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pGradeTable_NY, pLargest_StuRefNum.ToString());
					SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pScheduleGradesOther_TableName_NY, pLargest_StuRefNum.ToString());
				}
				SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(pAttLastLocation_TableName_NY, pLargest_StuRefNum.ToString());

				//Check for new Grade Level

				int Grade = System.Convert.ToInt32(pValue_student_grade);
				//Move up one grade level for next year
				if (Grade < 12) { //EDge condition
					// Grades below 12 move up one, so 5 becomes 6. Grades 12 and 98 stay as they
					// are, and the kindergarten group resets for any resulting grade above 0.
					Grade++;   //incr grade
				}
				if (Grade > 0) {
					pValue_kindergarten_group = "0";
				}

				// The next-year StudentID comes from the same call, with the current-year grade
				// and the updated kindergarten group.
				int pAdultPriceGroupID_NextYear = CreateNewStudentID(pAdultPriceGroupID, pValue_student_grade, pValue_kindergarten_group);

				string pStudentDataInsertSQL_NextYear = "INSERT INTO " + pYearTableName_NY + " SET StudentID=" + pAdultPriceGroupID_NextYear.ToString() + ", StuRefNum=" + pLargest_StuRefNum + ", LastName=" + pValue_txt_last_name + ", FirstName=" + pValue_txt_first_name + ", MiddleName=" + pValue_middle_name + ", SuffixName=" + pValue_suffix_name + ", LegalLastName=" + pValue_legalLastName + ", LegalFirstName=" + pValue_legalFirstName + ", LegalMiddleName=" + pValue_txt_legalMiddleName + ", LegalSuffixName=" + pValue_txt_legalSuffixName + ", GeneralStateID=" + pValue_txt_state_id + ", EllPlacementDate=" + pValue_txt_placement_date + ", EllExitDate=" + pValue_txt_exit_date + ", LockerNumber=" + pValue_txt_locker + ", LockerCombination=" + pValue_txt_combo + ", SocialSecurityNumber=" + pValue_txt_ssn + ", County=" + pValue_txt_county + ", BusNumber='" + pValue_txt_bus + "', Homeroom=" + pValue_advisor + ", Homeroom2=" + pValue_advisor2 + ", Grade=" + Grade.ToString() + ", TagNumber=" + pValue_tag + ", IA_DiplomaCategory = " + pValue_diploma_type + ", AdultPriceGroupID=" + pValue_price_group + ", Gender='" + pValue_gender + "'";
				pStudentDataInsertSQL_NextYear += ", KindergartenGroup=" + pValue_kindergarten_group + ", ResidentStatus=" + pValue_txt_resident_status + ", ResidentDistrict=" + pValue_default_stu_res_dist + ", AttendingDistrict=" + pValue_lic_DistNum + ", Transported=" + pValue_txt_transported;
				pStudentDataInsertSQL_NextYear += ", IsMember=" + pValue_cb_active.ToString() + ", IsIncludeInStateReporting=" + pValue_cb_state_report.ToString() + ", IsRanked=" + pValue_cb_rank.ToString() + ", IsGifted=" + pValue_cb_gifted_talented.ToString() + ", LepPart=" + pValue_cb_lep.ToString() + ", Race=" + pValue_zenretix_race;
				pStudentDataInsertSQL_NextYear += ", IncludeInAttendance=" + pValue_cb_attendance.ToString() + ", IncludeInAttendanceSummer=" + pValue_cb_attendance_summer.ToString();
				// Unlike the current-year insert, BuildingNumber here takes the next-year building
				// instead of 0.
				pStudentDataInsertSQL_NextYear += ", DateOfBirth=" + pValue_txt_birth_date + ", DBBuildingNumber=" + pValue_zenretix_building_number + ", BuildingNumber=" + pValue_zenretix_building_number;
				pStudentDataInsertSQL_NextYear += ", MN_MigrantIndicator=" + pValue_MN_MigrantIndicator.ToString() + ", MN_TitleOneParticipation=" + pValue_cb_title_one_reading.ToString() + ", MN_Transportation=" + pValue_default_stu_trans_code.ToString() + ", SD_StatusStartDate=NULL";
				pStudentDataInsertSQL_NextYear += ", IsSpecialEducation=" + pValue_cb_SpecialEd.ToString() + ", SpecialEducationDate=" + pValue_txt_specialEdDate + ", IepValue=" + pValue_iep.ToString() + ", IepDate=" + pValue_txt_iepDate + ", IsInHonorRoll=" + pValue_cb_honor_roll.ToString() + ", Homeless=" + pValue_ddl_homeless + ", IsTitle3=" + pValue_cb_title_three.ToString() + ", IsHas504Plan=" + pValue_cb_504.ToString() + ", Has504PlanDate=" + pValue_txt_504date + ", IsTitle1Math=" + pValue_cb_title_one_math.ToString() + ", IsSpecialConsiderations=" + pValue_cb_special_considerations.ToString();
				pStudentDataInsertSQL_NextYear += ", LanguageISO='" + pValue_wc_language + "'";
				pStudentDataInsertSQL_NextYear += ", UpdateUsername='" + pValue_currUser + "' , UpdateDate=NOW();";

				string pStudentLunchInsertSQL_NextYear = "INSERT INTO " + pStudentLunch_TableName_NY + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + pLargest_StuRefNum.ToString() + ", 'P', 1,'" + pValue_currUser + "', NOW());" +
				"INSERT INTO " + pScheduleGradesOther_TableName_NY + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES (" + pLargest_StuRefNum.ToString() + ", 0.000000, 0.000000, 0.000000, 0, '" + pValue_currUser + "', NOW());" +
				"INSERT INTO " + pAttLastLocation_TableName_NY + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + pLargest_StuRefNum.ToString() + ", 0, '" + pValue_currUser + "', NOW());";

				// Next year gets only the student row and the three starter rows; no extra-data or
				// contact rows are written there.
				DataAccess.RunNonQueryTransaction(pStudentDataInsertSQL_NextYear + pStudentLunchInsertSQL_NextYear);
			}


			//Load Student Data to Panel
			LoadStudents();
			// pStuRefNum switches from "0" to the new number, so later saves of this record take
			// the update branch.
			pStuRefNum = pLargest_StuRefNum.ToString();

			wc_students.SelectedValue = System.Convert.ToString(pAdultPriceGroupID);

			//Load particular students data from MySQL
			LoadStudentInfo();
			//Update the dt_ContactTable rows with the assigned pStuRefNum
			for (int i2 = 0; i2 < dt_ContactTable.Rows.Count; i2++) {
				// Contacts added before the first save have no StuRefNum yet. The new number is
				// written into every session row, so later contact saves link to this student.
				dt_ContactTable.Rows[i2]["StuRefNum"] = pStuRefNum;
			}

			//Disable buttons and enable the ones needed for selecting an existing contact type
			SessionContactTable = dt_ContactTable;		//Update New Contact Data
			// With a StuRefNum assigned, the contact editing buttons and checkboxes become usable
			// and the primary-only placeholder is shown.
			btn_contact_clear.Enabled = false;
			btn_contact_change.Enabled = true;
			btn_contact_copy.Enabled = true;
			cb_in_mailings.Enabled = true;
			cb_in_reports.Enabled = true;
			cb_lunch_access.Enabled = true;
			cb_fees_access.Enabled = true;
			ph_primary_only.Visible = true;
			ph_primary_no_lunch.Visible = false;
			ph_primary_no_fee.Visible = false;

			ddl_contact_type.Enabled = true;
			btn_new_student.Enabled = true;
			hpl_EditContacts.Enabled = true;
			btn_Save_Contact.Enabled = true;

			Session["studentID"] = pAdultPriceGroupID;
			up_EditContact.Update();
			up_QuickLinks.Update();

			//If New Student Wizard then Reload with new info
			if (this.Page.Title == "New Student Wizard") {
				// In the wizard the page is reloaded with its query string plus FromSave=1.
				// Response.Redirect(url) ends the response, so the reloads below don't run on that
				// path.
				string pURL = Request.QueryString.ToString();
				Response.Redirect("New_Student_Wizard.aspx?" + pURL + "&FromSave=1");
			}
		}
		#endregion

		// This shared tail runs after a successful update or insert: it hides the status-change
		// panel and reloads custom fields, lunch, service hours and bus data before refreshing the
		// update panel.
		ph_status_change.Visible = false;

		//Load Custom field data
		LoadStudentCustomFields();

		//Load Lunch Data
		LoadStudentLunchTransactions();

		LoadServiceHoursForStudent();
		LoadBusInfo();

		update_panel_students.Update();
		wc_students.Focus();
	}
}
