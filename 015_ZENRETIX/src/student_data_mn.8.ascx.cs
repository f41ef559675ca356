/*
 * Drives a list of MARSS status lines for one student, shown in a Telerik RadListView with
 * in-place editing, and saves edits and deletions straight to the database with SQL text. On the
 * Edit command the item is switched to edit mode and the list rebound. PreRender then calls the
 * row-editing setup on the first edit item, which fills dropdowns and checkboxes from hidden text
 * boxes and attaches client-side onblur checks. On Update the edited values are parsed and written
 * with an UPDATE, and on Delete the row is removed by its SequenceID. Both then reload the list
 * and may log an event. All of these handlers share the student reference number pStuRefNum, the
 * privilege flag stateRpt_Privs, the state value and several session entries.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web.UI.WebControls;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using PrireTia;
using GalmeNia;
using TelmeLio;
using ZENRETIXLogger;
using DalmeVia;
using NorleTro;
using Telerik.Web.UI;
using PrinoTec;
using BririVio;


public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Builds the edit form for one row. Each dropdown is filled first and then given the selected
    /// value held in a hidden text box of the same row, so the saved value shows in the editor. The
    /// client checks attached here must match the parsing in rlv_Marss_RowUpdating. It is called
    /// from PreRender, after the rebind, so the controls exist with their final client ids.
    /// </summary>
    protected void rlv_Marss_RowEditing(RadListViewEditableItem row)
    {
        #region setup controls
        // The building dropdown is rebuilt from the building specs on every call. The hidden text
        // box holds the row's stored building number.
        DropDownList ddl_zenretix_building_marss =
            (DropDownList)row.FindControl("ddl_zenretix_building_marss");
        TextBox txt_zenretix_building_marss =
            (TextBox)row.FindControl("txt_zenretix_building_marss");

        // Unboxing with (short) needs the session entry to hold a boxed short. Any other boxed
        // type, such as an int, throws InvalidCastException.
        short numOfZENRETIX_Buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        for (int i = 0; i < numOfZENRETIX_Buildings; i++)
        {
            // Buildings whose number is "000" are left out of the list.
            if (Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.Equals("000"))
            { }
            else
            {
                // The shown text is number plus name, and the value is the number passed through
                // Convert.ToInt32. For example "012" gives the value "12", so leading zeros are
                // dropped and the value can match the stored integer form.
                ddl_zenretix_building_marss.Items.Add(
                     new ListItem(
                   Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name,
                   Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number).ToString()));
            }
        }
        // DropDownList throws ArgumentOutOfRangeException when the value set is not among its
        // items, so the stored building must be one of the listed ones.
        ddl_zenretix_building_marss.SelectedValue = txt_zenretix_building_marss.Text;



        // One day table is loaded once and bound to both the start and end dropdowns. DayNumber is
        // the value and DayName the text.
        DataTable dtable_days = Common.LoadDaysAll();

        //START DATE START DATE START DATE START DATE START DATE START DATE
        TextBox txt_start_date =
            (TextBox)row.FindControl("txt_start_date");
        DropDownList ddl_start_date =
            (DropDownList)row.FindControl("ddl_start_date");
        ddl_start_date.DataValueField = "DayNumber";
        ddl_start_date.DataTextField = "DayName";
        ddl_start_date.DataSource = dtable_days;
        ddl_start_date.DataBind();
        ddl_start_date.SelectedValue = txt_start_date.Text;

        //END DATE END DATE END DATE END DATE END DATE END DATE
        TextBox txt_end_date =
            (TextBox)row.FindControl("txt_end_date");
        DropDownList ddl_end_date =
            (DropDownList)row.FindControl("ddl_end_date");
        ddl_end_date.DataValueField = "DayNumber";
        ddl_end_date.DataTextField = "DayName";
        ddl_end_date.DataSource = dtable_days;
        ddl_end_date.DataBind();
        // An extra item "0" is put at the top of the end-date list only. A stored end date of 0
        // can then be selected, and the user can choose no end date.
        ddl_end_date.Items.Insert(0, new ListItem("0", "0"));
        ddl_end_date.SelectedValue = txt_end_date.Text;

        //STATUS END STATUS END STATUS END STATUS END STATUS END
        TextBox txt_status_end =
            (TextBox)row.FindControl("txt_status_end");
        DropDownList ddl_status_end =
            (DropDownList)row.FindControl("ddl_status_end");
        DataTable dt_status = LoadStatusEndCodes();
        ddl_status_end.DataSource = dt_status;
        ddl_status_end.DataValueField = "value";
        ddl_status_end.DataTextField = "text";
        ddl_status_end.DataBind();

        // The stored status end code is left-padded with '0' to two characters before it is
        // selected. For example "1" becomes "01", while "12" stays unchanged.
        string tmp = txt_status_end.Text;
        tmp = tmp.ToString().PadLeft(2, '0');
        ddl_status_end.SelectedValue = tmp;

        TextBox txt_pseo_part = (TextBox)row.FindControl("txt_pseo_part");
        CheckBox cb_pseo_part = (CheckBox)row.FindControl("cb_pseo_part");
        // Convert.ToBoolean accepts only "True" or "False" (any case, spaces trimmed). Any other
        // text, including an empty string, throws FormatException.
        cb_pseo_part.Checked = Convert.ToBoolean(txt_pseo_part.Text);

        TextBox txt_is_special_pupil_for_care_and_treatment = (TextBox)row.FindControl("txt_is_special_pupil_for_care_and_treatment");
        CheckBox cb_is_special_pupil_for_care_and_treatment = (CheckBox)row.FindControl("cb_is_special_pupil_for_care_and_treatment");
        cb_is_special_pupil_for_care_and_treatment.Checked = Convert.ToBoolean(txt_is_special_pupil_for_care_and_treatment.Text);

        TextBox txt_home_bound = (TextBox)row.FindControl("txt_home_bound");
        CheckBox cb_home_bound = (CheckBox)row.FindControl("cb_home_bound");
        cb_home_bound.Checked = Convert.ToBoolean(txt_home_bound.Text);


        TextBox txt_independent_study = (TextBox)row.FindControl("txt_independent_study");
        CheckBox cb_independent_study = (CheckBox)row.FindControl("cb_independent_study");
        cb_independent_study.Checked = Convert.ToBoolean(txt_independent_study.Text);

        // Primary disability options come from LoadPrimaryDisability, with CodeNumber as the
        // value. The row's stored code is then taken from txt_prim_disab.
        DropDownList ddl_primary_disability =
            (DropDownList)row.FindControl("ddl_primary_disability");
        DataTable dtable_primary_disability = LoadPrimaryDisability();
        ddl_primary_disability.DataSource = dtable_primary_disability;
        ddl_primary_disability.DataValueField = "CodeNumber";
        ddl_primary_disability.DataTextField = "DisabilityDesc";
        ddl_primary_disability.DataBind();

        TextBox txt_prim_disab =
            (TextBox)row.FindControl("txt_prim_disab");
        ddl_primary_disability.SelectedValue = txt_prim_disab.Text;


        DropDownList ddl_homeless =
            (DropDownList)row.FindControl("ddl_homeless");
        // Homeless types are bound with their Value/Text columns, and the stored value in
        // txt_homeless is then selected.
        DataTable dtable_homeless = Student.LoadHomelessTypes();
        ddl_homeless.DataSource = dtable_homeless;
        ddl_homeless.DataValueField = "Value";
        ddl_homeless.DataTextField = "Text";
        ddl_homeless.DataBind();

        TextBox txt_homeless =
            (TextBox)row.FindControl("txt_homeless");
        ddl_homeless.SelectedValue = txt_homeless.Text;

        TextBox txt_include_in_marss =
            (TextBox)row.FindControl("txt_include_in_marss");
        CheckBox cb_include_in_marss =
            (CheckBox)row.FindControl("cb_include_in_marss");
        // The include-in-MARSS flag is copied into its checkbox. RowUpdating writes it back as a
        // boolean.
        cb_include_in_marss.Checked = Convert.ToBoolean(txt_include_in_marss.Text);

        #endregion setup controls
        // add javascript and javascript execution to all controls
        // any changes to javascript controls or validation  must here changed in the RowUpdating method

        TextBox txt_grade = (TextBox)row.FindControl("txt_grade");
        string txt_grade_i = "";
        // ClientID gives the id the text box has in the rendered page, so the JavaScript call can
        // find the element inside the list item.
        txt_grade_i = txt_grade.ClientID.ToString();
        // The onblur handler returns the result of the client function, here IsValidGrade with the
        // box's id.
        txt_grade.Attributes.Add("onblur", "return IsValidGrade('" + txt_grade_i + "');");

        TextBox txt_res_dist = (TextBox)row.FindControl("txt_res_dist");
        string txt_res_dist_i = "";
        txt_res_dist_i = txt_res_dist.ClientID.ToString();
        // Resident district, district type, percent enrolled, state aid, special-ed status, member
        // days, PSEO hours, transport fields and last location all get the integer check, matching
        // their Convert.ToInt32 parsing on save.
        txt_res_dist.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_res_dist_i + "');");

        TextBox txt_dist_type = (TextBox)row.FindControl("txt_dist_type");
        string txt_dist_type_i = "";
        txt_dist_type_i = txt_dist_type.ClientID.ToString();
        txt_dist_type.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_dist_type_i + "');");

        TextBox txt_perc_enrolled = (TextBox)row.FindControl("txt_perc_enrolled");
        string txt_perc_enrolled_i = "";
        txt_perc_enrolled_i = txt_perc_enrolled.ClientID.ToString();
        txt_perc_enrolled.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_perc_enrolled_i + "');");

        TextBox txt_minutes_per_day = (TextBox)row.FindControl("txt_minutes_per_day");
        string txt_minutes_per_day_i = "";
        txt_minutes_per_day_i = txt_minutes_per_day.ClientID.ToString();
        // Minutes per day uses the not-required integer check because RowUpdating accepts an empty
        // box and stores NULL for it.
        txt_minutes_per_day.Attributes.Add("onblur", "return IsIntegerButNotRequired('" + txt_minutes_per_day_i + "');");

        TextBox txt_state_aid = (TextBox)row.FindControl("txt_state_aid");
        string txt_state_aid_i = "";
        txt_state_aid_i = txt_state_aid.ClientID.ToString();
        txt_state_aid.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_state_aid_i + "');");

        TextBox txt_sp_ed_status = (TextBox)row.FindControl("txt_sp_ed_status");
        string txt_sp_ed_status_i = "";
        txt_sp_ed_status_i = txt_sp_ed_status.ClientID.ToString();
        txt_sp_ed_status.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_sp_ed_status_i + "');");

        TextBox txt_attend_days = (TextBox)row.FindControl("txt_attend_days");
        string txt_attend_days_i = "";
        txt_attend_days_i = txt_attend_days.ClientID.ToString();
        txt_attend_days.Attributes.Add("onblur", "return IsDoubleTextBox('" + txt_attend_days_i + "');");

        TextBox txt_member_days = (TextBox)row.FindControl("txt_member_days");
        string txt_member_days_i = "";
        txt_member_days_i = txt_member_days.ClientID.ToString();
        txt_member_days.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_member_days_i + "');");

        TextBox txt_pseo_hs_hours = (TextBox)row.FindControl("txt_pseo_hs_hours");
        string txt_pseo_hs_hours_i = "";
        txt_pseo_hs_hours_i = txt_pseo_hs_hours.ClientID.ToString();
        txt_pseo_hs_hours.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_pseo_hs_hours_i + "');");

        TextBox txt_sp_ed_inst_set = (TextBox)row.FindControl("txt_sp_ed_inst_set");
        string txt_sp_ed_inst_set_i = "";
        txt_sp_ed_inst_set_i = txt_sp_ed_inst_set.ClientID.ToString();
        // Special-ed instruction setting has its own client validator, and on save it is still
        // parsed as an integer.
        txt_sp_ed_inst_set.Attributes.Add("onblur", "return IsValidSpecialEdInstrSetting('" + txt_sp_ed_inst_set_i + "');");

        TextBox txt_sp_ed_svc_hr = (TextBox)row.FindControl("txt_sp_ed_svc_hr");
        string txt_sp_ed_svc_hr_i = "";
        txt_sp_ed_svc_hr_i = txt_sp_ed_svc_hr.ClientID.ToString();
        txt_sp_ed_svc_hr.Attributes.Add("onblur", "return IsDoubleTextBox('" + txt_sp_ed_svc_hr_i + "');");

        TextBox txt_trans_dist = (TextBox)row.FindControl("txt_trans_dist");
        string txt_trans_dist_i = "";
        txt_trans_dist_i = txt_trans_dist.ClientID.ToString();
        txt_trans_dist.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_trans_dist_i + "');");

        TextBox txt_trans_dist_type = (TextBox)row.FindControl("txt_trans_dist_type");
        string txt_trans_dist_type_i = "";
        txt_trans_dist_type_i = txt_trans_dist_type.ClientID.ToString();
        txt_trans_dist_type.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_trans_dist_type_i + "');");

        TextBox txt_trans_cat = (TextBox)row.FindControl("txt_trans_cat");
        string txt_trans_cat_i = "";
        txt_trans_cat_i = txt_trans_cat.ClientID.ToString();
        txt_trans_cat.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_trans_cat_i + "');");


        TextBox txt_last_location = (TextBox)row.FindControl("txt_last_location");
        string txt_last_location_i = "";
        txt_last_location_i = txt_last_location.ClientID.ToString();
        txt_last_location.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_last_location_i + "');");


        // On the first displayed row (DisplayIndex 0), last location is read-only unless
        // Student.IsAllowLastLocEditingLine1Client() returns true. Every other row stays editable.
        if (row.DisplayIndex == 0 && !Student.IsAllowLastLocEditingLine1Client())
        {
            txt_last_location.Enabled = false;
            txt_last_location.CssClass = "textbox_readonly";
        }
        else
        {
            txt_last_location.Enabled = true;
            txt_last_location.CssClass = "textbox";
        }

        // Refreshes the update panel so the prepared edit controls reach the browser.
        update_panel_marss_status_lines.Update();

    }//end RowEditing

    /// <summary>
    /// Reads every edited field of the row and converts each to the form the Marss table stores. It
    /// writes them with one UPDATE keyed on pStuRefNum and SequenceID, and for the last row it also
    /// copies the district fields to the Students table. Any Convert call on bad text throws before
    /// anything is written.
    /// </summary>
    protected void rlv_Marss_RowUpdating(RadListViewEditableItem row)
    {

        //math the 2 chars we get from the browser to the 1 char DB equivalent
        //list values come back as 00 01 02 etc
        //table values are   PK - K1 K2 etc

        DataTable dt_marss_grades = LoadMarssGrades();

        //need actual table name
        string marss_table_name = SqlTableDefinitions.GetAYearTablename("Marss");
        // The Marss and Students table names are resolved through GetAYearTablename, so the
        // statements target that year's tables.
        string col_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        //need current username
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        #region Index of current row being updated

        // DataItemIndex is zero-based. With 3 rows the last one has index 2, and the test rowNum +
        // 1 == numOfRows below then selects it.
        int rowNum = row.DataItemIndex;
        int numOfRows = rlv_Marss.Items.Count;

        #endregion

        #region get the row data from the browser, clean it up and create an insert statement
        //Clean-up the Grade here because it can be (KG, KG1, KG2, PS, or PS1, PS2)
        string dbSqlCmd = "";

        // Round-tripping through Convert.ToInt32 normalizes the label text. For example " 07"
        // becomes "7", and non-numeric text throws FormatException.
        string SequenceID = Convert.ToInt32(((Label)row.FindControl("lbl_SequenceID")).Text).ToString();
        
        // The building dropdown value is parsed back to an integer and put into the SQL as a
        // number.
        string marss_building_number = Convert.ToInt32(((DropDownList)row.FindControl("ddl_zenretix_building_marss")).SelectedValue).ToString();

        int primary_disability = Convert.ToInt32(((DropDownList)row.FindControl("ddl_primary_disability")).SelectedValue);

        int start_date = Convert.ToInt32(((DropDownList)row.FindControl("ddl_start_date")).SelectedValue);
        int end_date = Convert.ToInt32(((DropDownList)row.FindControl("ddl_end_date")).SelectedValue);
        int state_aid = Convert.ToInt32(((TextBox)row.FindControl("txt_state_aid")).Text);

        string gradestr = ((TextBox)row.FindControl("txt_grade")).Text;
        // A typed "PS" is turned into "KG" before the lookup.
        if (gradestr == "PS") { gradestr = "KG"; }
        string grade = "";
        // Each grade row is compared with the input left-padded to two characters, so "5" is
        // looked up as "05". If several rows match, the last match wins; if none match, grade
        // stays an empty string.
        for (int i = 0; i < dt_marss_grades.Rows.Count; i++)
        {
            if (gradestr.PadLeft(2, '0') == dt_marss_grades.Rows[i]["MarssGradeDescription"].ToString())
            {
                grade = dt_marss_grades.Rows[i]["MarssGradeType"].ToString();
            }
        }

        int res_dist = Convert.ToInt32(((TextBox)row.FindControl("txt_res_dist")).Text);
        int dist_type = Convert.ToInt32(((TextBox)row.FindControl("txt_dist_type")).Text);
        int perc_enrolled = Convert.ToInt32(((TextBox)row.FindControl("txt_perc_enrolled")).Text);
        
        TextBox txt_minutes_per_day = ((TextBox)row.FindControl("txt_minutes_per_day"));
        // "NULL" is put into the SQL text unchanged when the box is empty. Otherwise the int
        // round-trip normalizes it, so "045" becomes 45.
        string minutes_per_day = "NULL";
        if (txt_minutes_per_day.Text != "")
        {
            minutes_per_day = Convert.ToInt32(txt_minutes_per_day.Text).ToString();
        }

        int spc_ed_status = Convert.ToInt32(((TextBox)row.FindControl("txt_sp_ed_status")).Text);
        int last_location = Convert.ToInt32(((TextBox)row.FindControl("txt_last_location")).Text);
        int status_end_code = Convert.ToInt32(((DropDownList)row.FindControl("ddl_status_end")).SelectedValue);
        double attend_days_dbl = Convert.ToDouble(((TextBox)row.FindControl("txt_attend_days")).Text);
        // Attended days are stored as ten times the typed value. For example 2.5 becomes 25.
        attend_days_dbl = attend_days_dbl * 10;
        
        int member_days = Convert.ToInt32(((TextBox)row.FindControl("txt_member_days")).Text);
        Boolean pseo_pupil = ((CheckBox)row.FindControl("cb_pseo_part")).Checked; 
        
        int pseo_part = Convert.ToInt32(((TextBox)row.FindControl("txt_pseo_hs_hours")).Text);
        Boolean IsHomeBound = ((CheckBox)row.FindControl("cb_home_bound")).Checked; 
        
        Boolean IsIndependentStudy = ((CheckBox)row.FindControl("cb_independent_study")).Checked; 
        Boolean IsSpecialPupilForCareAndTreatment = ((CheckBox)row.FindControl("cb_is_special_pupil_for_care_and_treatment")).Checked; 
        int special_inst_of_set = Convert.ToInt32(((TextBox)row.FindControl("txt_sp_ed_inst_set")).Text);

        double second_instr_serv_hrs = Convert.ToDouble(((TextBox)row.FindControl("txt_sp_ed_svc_hr")).Text);
        // Special-ed service hours are scaled the same way, so 1.5 is stored as 15.
        second_instr_serv_hrs = 10 * second_instr_serv_hrs;
        
        int trans_dist = Convert.ToInt32(((TextBox)row.FindControl("txt_trans_dist")).Text);
        int trans_dist_type = Convert.ToInt32(((TextBox)row.FindControl("txt_trans_dist_type")).Text);
        int trans_cat = Convert.ToInt32(((TextBox)row.FindControl("txt_trans_cat")).Text);
        int homelessness = Convert.ToInt32(((DropDownList)row.FindControl("ddl_homeless")).SelectedValue);
        Boolean include_in_marss = ((CheckBox)row.FindControl("cb_include_in_marss")).Checked;

        #endregion

        #region edsave marss insert

        //update the current their current line in the marss table
        #region database sql10 save

        LoadStudentMarssData(false, false);

        // Booleans are written through ToString as True/False, which MySQL reads as its TRUE/FALSE
        // keywords. The update user name is the only quoted value and is escaped with
        // MySqlHelper.EscapeString, with null treated as empty.
        dbSqlCmd = "UPDATE " + marss_table_name +
            " SET ResidentDistrictNumber = " + res_dist.ToString() +
            " , DbBuildingNumber = " + marss_building_number +
            " , PercentEnrolled = " + perc_enrolled.ToString() +
            " , MinutesPerDay = " + minutes_per_day +
            " , MembershipDays = " + member_days.ToString() +
            " , DaysAttended = " + attend_days_dbl.ToString() +
            " , PSEOHours = " + pseo_part.ToString() +
            " , StatusStartDate = " + start_date.ToString() +
            " , StatusEndDate = " + end_date.ToString() +
            " , Grade = " + grade +
            " , DistrictType = " + dist_type.ToString() +
            " , StateAidCategory = " + state_aid.ToString() +
            " , LastLocationOfAttendance = " + last_location.ToString() +
            " , StatusEndCode = " + status_end_code.ToString() +
            " , SpecialEdEvalStatus = " + spc_ed_status.ToString() +
            " , IsHomeBound = " + IsHomeBound.ToString() +
            ", IsIndependentStudy = " + IsIndependentStudy.ToString() +
            ", IsSpecialPupilForCareAndTreatment = " + IsSpecialPupilForCareAndTreatment.ToString() +
            ", SpecialEdInstrSetting = " + special_inst_of_set.ToString() +
            " , IsPSEOParticipation = " + pseo_pupil.ToString() +
            ", SpecialEdServHours = " + second_instr_serv_hrs.ToString() +
            " , TransportingDistNum = " + trans_dist.ToString() +
            " , TransportingDistType = " + trans_dist_type.ToString() +
            " , TransportationCode = " + trans_cat.ToString() +
            " , PrimaryDisability = " + primary_disability.ToString() +
            " , Homeless = " + homelessness.ToString() +
            " , IncludeInMARSS = " + include_in_marss.ToString() +

            " , UpdateUsername = '" + MySqlHelper.EscapeString(username ?? "") +
            "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + SequenceID + ";";

        //Update the Entries students table with the last row data
        //Only applies to the last row
        string col_dbSqlCmd = "";
        // Only the last status line updates the student's resident and transportation district
        // columns. For other rows col_dbSqlCmd stays empty.
        if (rowNum + 1 == numOfRows)
        {
            col_dbSqlCmd = "UPDATE " + col_table_name +
                " SET  ResidentDistrict = " + res_dist.ToString() +
                " , TransportationDistrictNumber = " + trans_dist.ToString() +
                " , TransportationDistrictType = " + trans_dist_type.ToString() +
                " WHERE StuRefNum = " + pStuRefNum + ";";
        }

        // Both statements are joined into one command text and sent in a single
        // RunNonQueryTransaction call.
        DataAccess.RunNonQueryTransaction(dbSqlCmd + col_dbSqlCmd);

        // The event logging runs only when Common.IsRalvoBexState() is true and the student passes
        // IsInterestingRalvoBexStudent for the year.
        if (Common.IsRalvoBexState())
        {
            short currentPosterYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // The two-digit pair of the school year and the next year. For example 2023 gives
            // "2324", and 2099 gives "9900" because of the % 100.
            string poster_year = String.Format("{0:00}{1:00}", currentPosterYear % 100, (currentPosterYear + 1) % 100);
            MySqlConnection RALVOBEX_EVENTS_LOGGER_CONN2 = new MySqlConnection(DataAccess.ConnectionString());            
            if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, poster_year))
            {
                string stdGuid = DalmeVia.Utilities.GetStateIdFromRefNum(RALVOBEX_EVENTS_LOGGER_CONN2, pStuRefNum, poster_year, state);
                RalvoBexEvents.LogRalvoBexStudentEvent_realTime(RALVOBEX_EVENTS_LOGGER_CONN2, "UPDATE", "StudentExpanded", true, stdGuid, pStuRefNum, username, poster_year, "Student Data - MARSS: ");
            }
        }

        #endregion

        #endregion

        // The list is reloaded after the save and the panel refreshed, so the saved row shows its
        // new values.
        LoadStudentMarssData(true, false);
        update_panel_marss_status_lines.Update();

    }//end RowUpdating

    /// <summary>
    /// Deletes one Marss row identified by the student and the row's SequenceID label, logs the
    /// deletion the same way as updates, and reloads the list.
    /// </summary>
    protected void rlv_Marss_RowDelete(RadListViewDataItem row)
    {
        //need actual table name
        string table_name = SqlTableDefinitions.GetAYearTablename("Marss");

        #region get the row data from the browser
        string dbSqlCmd = "";

        // The label is parsed as an integer, so non-numeric text throws before any SQL runs.
        int SequenceID = Convert.ToInt32(((Label)row.FindControl("lbl_SequenceID")).Text);
        #endregion

        #region edsave delete from marss
        //database sql10 save
        dbSqlCmd = "DELETE FROM " + table_name +
            " WHERE StuRefNum = " + pStuRefNum +
            " AND SequenceID = " + SequenceID.ToString() + ";";

        DataAccess.RunNonQueryTransaction(dbSqlCmd);
        #endregion

        #region RalvoBexEvents logger
        // The same year formatting and student check as the update path decide whether a DELETE
        // event is logged.
        if (Common.IsRalvoBexState())
        {
            short currentPosterYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            string poster_year = String.Format("{0:00}{1:00}", currentPosterYear % 100, (currentPosterYear + 1) % 100);
            MySqlConnection RALVOBEX_EVENTS_LOGGER_CONN2 = new MySqlConnection(DataAccess.ConnectionString());

            if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, poster_year))
            {
                // The user name is read from the session object only when an event will be logged.
                string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                string stdGuid = DalmeVia.Utilities.GetStateIdFromRefNum(RALVOBEX_EVENTS_LOGGER_CONN2, pStuRefNum, poster_year, state);
                RalvoBexEvents.LogRalvoBexStudentEvent_realTime(RALVOBEX_EVENTS_LOGGER_CONN2, "DELETE", "StudentExpanded", true, stdGuid, pStuRefNum, username, poster_year, "Student Data - MARSS (DELETE): ");
            }
        }
        #endregion

        // Reloads the data so the removed line disappears from the list.
        LoadStudentMarssData(true, false);
    }

    /// <summary>
    /// Runs before rendering. It prepares an open editor, hides edit and delete buttons for users
    /// without stateRpt_Privs of 1, and disables delete on the first row when it is not being
    /// edited. It also shows the fields tied to a school year or to percent enrolled.
    /// </summary>
    protected void rlv_Marss_PreRender(object sender, EventArgs e)
    {
        #region initialize in code controls from javascript



        // Only the first edit item gets its editor set up. Calling RowEditing here, after any
        // rebind from ItemCommand, means its controls are filled on the final item instances.
        if (rlv_Marss.EditItems.Count > 0)
        {
            RadListViewEditableItem item = rlv_Marss.EditItems[0] as RadListViewEditableItem;
            rlv_Marss_RowEditing(item);
        }
        #endregion

        foreach (RadListViewItem item in rlv_Marss.Items)
        {

            if (!item.IsInEditMode)
            {
                // The buttons exist only in display items, so items in edit mode are skipped.
                item.FindControl("btnEdit").Visible = stateRpt_Privs == 1;
                item.FindControl("btnDelete").Visible = stateRpt_Privs == 1;
            }   
           

        }
        //if deleting this line causes a problem grab the row and use the RowDeleteDataBind(RadListViewEditableItem row) method instead
        if (rlv_Marss.Items.Count > 0 && !rlv_Marss.Items[0].IsInEditMode)
            ((Button)rlv_Marss.Items[0].FindControl("btnDelete")).Enabled = false; // else disable

        // setting visibility based on school year  
        if (rlv_Marss.Items.Count > 0)
        {
            // The school year from the session decides which placeholders apply.
            // Care-and-treatment shows from 2015 on and homeless from 2016 on, with separate
            // placeholders for display and edit templates.
            short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            for (int i = 0; i < rlv_Marss.Items.Count; i++)
            {
                if (!rlv_Marss.Items[i].IsInEditMode)
                {
                    rlv_Marss.Items[i].FindControl("ph_special_pupil_for_care_and_treatment").Visible = (schoolYear >= 2015);
                    rlv_Marss.Items[i].FindControl("ph_homeless_in_marss_tab").Visible = (schoolYear >= 2016);
                }
                else
                {
                    rlv_Marss.Items[i].FindControl("ph_edit_special_pupil_for_care_and_treatment").Visible = (schoolYear >= 2015);
                    rlv_Marss.Items[i].FindControl("ph_edit_homeless_in_marss_tab").Visible = (schoolYear >= 2016);
                }
            }
        }

        // setting visibility based on percent enrolled  
        if (rlv_Marss.Items.Count > 0)
        {
            for (int i = 0; i < rlv_Marss.Items.Count; i++)
            {
                if (!rlv_Marss.Items[i].IsInEditMode)
                {
                    // Minutes per day is shown in a display row only when the percent-enrolled
                    // label reads exactly "999" or "998"; any other value hides it.
                    string perc_enrolled = ((Label)rlv_Marss.Items[i].FindControl("lbl_perc_enrolled")).Text;
                    rlv_Marss.Items[i].FindControl("ph_minutes_per_day").Visible =
                        (perc_enrolled == "999" || perc_enrolled == "998");
                }
            }
        }
    }//end PreRender

    /// <summary>
    /// Dispatches list commands by name. Edit and Cancel reload the data and rebind the list.
    /// Update and Delete hand the item to the matching handler, which reloads the data itself. Any
    /// other command name does nothing.
    /// </summary>
    protected void rlv_Marss_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // The data is reloaded before the item is flagged for editing, so the rebind that
            // follows shows it in edit mode.
            LoadStudentMarssData(true, false);

            ((RadListViewDataItem)e.ListViewItem).Edit = true; //if not EditMode = "InPlace"
            rlv_Marss.Rebind();
            return;
        }

        if (e.CommandName.ToString().Equals("Delete"))
        {
            RadListViewDataItem row = (RadListViewDataItem)e.ListViewItem;
            rlv_Marss_RowDelete(row);
            return;
        }

        if (e.CommandName.ToString().Equals("Update"))
        {
            // Update commands come from the edit item, so the cast to RadListViewEditableItem
            // expects the list to raise them only from edit mode.
            RadListViewEditableItem row = (RadListViewEditableItem)e.ListViewItem;
            rlv_Marss_RowUpdating(row);
            return;
        }

        if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Cancel drops any edits by reloading the data and rebinding, which returns every item
            // to display mode.
            LoadStudentMarssData(true, false);
            rlv_Marss.Rebind();
            return;
        }

    }//end ItemCommand

}//end.class
