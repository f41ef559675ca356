/*
 * Backs a page for editing a student's discipline incidents: it lists the student's records, saves
 * the edit form as a new or changed row, deletes rows, and keeps per-field free-text comments in
 * step with each row. UpdateStudentDiscipline reads every control in fv_main and turns each value
 * into a ready-made SQL literal, using FormatSqlNumericValue for coded dropdowns and quoted dates
 * or NULL. It then inserts, or updates after an UpdateDate timestamp check, and writes the comment
 * fields through UpsertOrDeleteComment. The save and delete paths both end by calling
 * LoadDisciplineList, which rebinds the draft and finished lists and reloads the form with the
 * first record it picks. The methods share the session's "schoolSpecsYear", the current building's
 * license number and page members such as pStuRefNum and the district time-zone values.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class Discipline_Edit_Student_Records_MN_DIRS : System.Web.UI.Page
{
    // Deletes record from database
    protected void DeleteStudentDisciplineRec(string snum, int rnum)
    {
        // Both table names come from a year-and-building lookup, so a delete only touches the
        // tables for the current school year and building.
        string discpTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string commTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");
        // rnum is an int and goes into the SQL unquoted; the student number is escaped and quoted,
        // and both must match for the row to be removed.
        string deleteRecordSql = "DELETE FROM " + discpTable + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(snum ?? "") + "' AND AutoSequenceID = " + rnum.ToString() + ";";
        // Communication rows are matched only on DisciplineID, so every communication entry tied
        // to this record number in the current table goes with it.
        string deleteCommRecords = "DELETE FROM " + commTable + " WHERE DisciplineID = " + rnum.ToString() + ";";
        // The two statements are joined into one string and passed in a single call, so the
        // discipline row and its communication rows are sent together.
        TelmeLio.DataAccess.RunNonQueryTransaction(deleteRecordSql + deleteCommRecords);

        // Uses the school year chosen in the session, not the calendar year; Convert.ToInt16 on a
        // missing session value gives 0.
        short currentSchoolYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds a four-digit year code from the last two digits of this and the next year, e.g.
        // 2023 gives "2324" and 2099 gives "9900".
        String sYear = String.Format("{0:00}{1:00}", currentSchoolYear % 100, (currentSchoolYear + 1) % 100);
        // The building's license number is one of the keys for the comment store, next to the
        // student, the year code and the record number.
        String sBldgNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // db sync
        TelveRen.Discipline.DeleteDisciplineRecordComment(snum, sBldgNum, sYear, rnum.ToString(), "");


        // Rebinding the lists after the delete also reloads the form with whichever draft or
        // finished record LoadDisciplineList picks first, so the deleted record is no longer
        // shown.
        LoadDisciplineList(snum);
        // The incident detail panel is refreshed on its own, since LoadDisciplineList only calls
        // Update on the lists panel.
        this.update_panel_incident_detail.Update();
    }


    // This method is just in the Telerik RAD Combobox in History so nothing will fire
    protected void rcb_nonexclusionary_discipline_type1_ItemChecked(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Left empty, so binding data to this combobox runs no server-side code on this page.
    /// </summary>
    protected void rcb_nonexclusionary_discipline_type1_OnDataBound(object sender, EventArgs e)
    {
    }

    // This method is just in the Telerik RAD Combobox in History so nothing will fire
    protected void rcb_nonexclusionary_discipline_type2_ItemChecked(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Left empty for the same reason as the type1 handler: data binding here does no work.
    /// </summary>
    protected void rcb_nonexclusionary_discipline_type2_OnDataBound(object sender, EventArgs e)
    {
    }

    // Performs either a UPDATE or INSERT on the current form
    protected int UpdateStudentDiscipline(string snum, int rnum, bool isFinished)
    {
        // Get needed variables to parametize SQL
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        // Casts the session's current-user object directly; if "currUserObject" is not in the
        // session the UserName access throws before anything is saved.
        var updatedUserMsg = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;
        int retRecordNum;


        // Each control is found by id in fv_main's current template and cast with a hard cast; if
        // an id is not in the template the lookup gives null and the first use of that control
        // throws.
        TextBox txt_date = (TextBox)fv_main.FindControl("txt_date");
        TextBox txt_time = (TextBox)fv_main.FindControl("txt_time");
        TextBox txt_behavior_incident_number = (TextBox)fv_main.FindControl("txt_behavior_incident_number");
        TextBox txt_referred_by = (TextBox)fv_main.FindControl("txt_referred_by");
        DropDownList ddl_incident_location = (DropDownList)fv_main.FindControl("ddl_incident_location");
        TextBox txt_location_details = (TextBox)fv_main.FindControl("txt_location_details");
        CheckBox cb_outside_of_school_hours = (CheckBox)fv_main.FindControl("cb_outside_of_school_hours");
        DropDownList ddl_cost_to_school_property = (DropDownList)fv_main.FindControl("ddl_cost_to_school_property");
        DropDownList ddl_perpetrator_or_victim = (DropDownList)fv_main.FindControl("ddl_perpetrator_or_victim");
        CheckBox cb_reasonable_force_victim = (CheckBox)fv_main.FindControl("cb_reasonable_force_victim");
        DropDownList ddl_reasonable_force_agent_victim = (DropDownList)fv_main.FindControl("ddl_reasonable_force_agent_victim");
        CheckBox cb_victim_was_injured = (CheckBox)fv_main.FindControl("cb_victim_was_injured");
        DropDownList ddl_cost_to_victim = (DropDownList)fv_main.FindControl("ddl_cost_to_victim");
        CheckBox cb_serious_bodily_injury = (CheckBox)fv_main.FindControl("cb_serious_bodily_injury");
        CheckBox cb_referred_to_law_enforcement = (CheckBox)fv_main.FindControl("cb_referred_to_law_enforcement");
        CheckBox cb_arrested_by_law_enforcement = (CheckBox)fv_main.FindControl("cb_arrested_by_law_enforcement");
        CheckBox cb_reasonable_force_perp = (CheckBox)fv_main.FindControl("cb_reasonable_force_perp");
        DropDownList ddl_reasonable_force_agent_perp = (DropDownList)fv_main.FindControl("ddl_reasonable_force_agent_perp");
        RadComboBox rcb_problem_behavior = (RadComboBox)fv_main.FindControl("rcb_problem_behavior");
        DropDownList ddl_alcohol_or_controlled_substance_offense_type = (DropDownList)fv_main.FindControl("ddl_alcohol_or_controlled_substance_offense_type");
        DropDownList ddl_illegal_drug_type = (DropDownList)fv_main.FindControl("ddl_illegal_drug_type");
        DropDownList ddl_illegal_drug_offense_type = (DropDownList)fv_main.FindControl("ddl_illegal_drug_offense_type");
        DropDownList ddl_arson_type = (DropDownList)fv_main.FindControl("ddl_arson_type");
        DropDownList ddl_assault_type = (DropDownList)fv_main.FindControl("ddl_assault_type");
        DropDownList ddl_bullying_harassment_type = (DropDownList)fv_main.FindControl("ddl_bullying_harassment_type");
        DropDownList ddl_technology_type = (DropDownList)fv_main.FindControl("ddl_technology_type");
        CheckBox cb_dangerous_by_state_statute = (CheckBox)fv_main.FindControl("cb_dangerous_by_state_statute");
        CheckBox cb_dangerous_by_federal_statute = (CheckBox)fv_main.FindControl("cb_dangerous_by_federal_statute");
        TextBox txt_other_behavior_description = (TextBox)fv_main.FindControl("txt_other_behavior_description");
        TextBox txt_other_illegal_drug_comment = (TextBox)fv_main.FindControl("txt_other_illegal_drug_comment");
        TextBox txt_other_bullying_harassment_comment = (TextBox)fv_main.FindControl("txt_other_bullying_harassment_comment");
        DropDownList ddl_severity = (DropDownList)fv_main.FindControl("ddl_severity");

        RadComboBox rcb_action1 = (RadComboBox)fv_main.FindControl("rcb_action1");
        RadComboBox rcb_action2 = (RadComboBox)fv_main.FindControl("rcb_action2");
        TextBox txt_removal_length = (TextBox)fv_main.FindControl("txt_removal_length");
        TextBox txt_removal_date = (TextBox)fv_main.FindControl("txt_removal_date");
        TextBox txt_action_completed_date = (TextBox)fv_main.FindControl("txt_action_completed_date");

        TextBox txt_removal_length2 = (TextBox)fv_main.FindControl("txt_removal_length2");
        TextBox txt_removal_date2 = (TextBox)fv_main.FindControl("txt_removal_date2");
        TextBox txt_action_completed_date2 = (TextBox)fv_main.FindControl("txt_action_completed_date2");

        CheckBox cb_under_suspension_or_expulsion = (CheckBox)fv_main.FindControl("cb_under_suspension_or_expulsion");
        DropDownList ddl_oss_educational_setting1 = (DropDownList)fv_main.FindControl("ddl_oss_educational_setting1");
        TextBox txt_oss_educational_setting_comment1 = (TextBox)fv_main.FindControl("txt_oss_educational_setting_comment1");
        TextBox txt_nonexclusionary_discipline_type_comment1 = (TextBox)fv_main.FindControl("txt_nonexclusionary_discipline_type_comment1");
        TextBox txt_action1_other_or_no_school_response_comment = (TextBox)fv_main.FindControl("txt_action1_other_or_no_school_response_comment");

        DropDownList ddl_oss_educational_setting2 = (DropDownList)fv_main.FindControl("ddl_oss_educational_setting2");
        TextBox txt_oss_educational_setting_comment2 = (TextBox)fv_main.FindControl("txt_oss_educational_setting_comment2");
        TextBox txt_nonexclusionary_discipline_type_comment2 = (TextBox)fv_main.FindControl("txt_nonexclusionary_discipline_type_comment2");
        TextBox txt_action2_other_or_no_school_response_comment = (TextBox)fv_main.FindControl("txt_action2_other_or_no_school_response_comment");





        // The two main comment boxes and the record-number and update-date boxes are looked up
        // through fv_main.Row rather than fv_main itself.
        TextBox txt_comment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");
        TextBox txt_comment2 = (TextBox)fv_main.Row.FindControl("txt_comment2");

        // Discipline record


        // Required/format fields
        // If there is no date specified, then we will store that as NULL
        string sDateText = txt_date.Text;
        // Ends up either as a single-quoted MySQL date or datetime literal or as the bare keyword
        // NULL, and is spliced into the SQL unchanged.
        string datetimeDbFormat = "";

        // date gets formatted here
        string sTimeText = txt_time.Text;
        sTimeText = sTimeText.Trim();
        // Filled only when a time was typed, and always as 24-hour "HH:mm:ss".
        string sTime = "";    // ALWAYS sends 24 hour time


        // find out if hours or not - then connect as appropriate
        if (sDateText != "")
        {
            // Convert date and time from the district timezone to the server's local time
            datetimeDbFormat = sDateText;
            if (sTimeText != "")
            {
                // Parses the typed time with the current culture and rewrites it in 24-hour form,
                // e.g. "2:30 PM" becomes "14:30:00".
                sTime = Convert.ToDateTime(sTimeText).ToString("HH:mm:ss");
                datetimeDbFormat = datetimeDbFormat + " " + sTime;
                // The date and time are joined, read as a time in the district's zone
                // (pDistrictTimeZoneText is used as a system time-zone id) and converted to the
                // server's local time before being reformatted for MySQL.
                datetimeDbFormat = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(System.TimeZoneInfo.ConvertTime(System.Convert.ToDateTime(datetimeDbFormat), System.TimeZoneInfo.FindSystemTimeZoneById(this.pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
                // The converted value is reformatted once more and wrapped in single quotes so it
                // can sit in the SQL as a literal.
                datetimeDbFormat = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(datetimeDbFormat) + "'";
            }
            else
            {
                // A date with no time is only reformatted and quoted; no time-zone conversion is
                // applied in this case.
                datetimeDbFormat = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(datetimeDbFormat) + "'";
            }
        }
        else
        {
            // An empty date box stores SQL NULL, written without quotes so MySQL reads it as the
            // keyword.
            datetimeDbFormat = "NULL";
        }

        // Reporting Person
        string sReportingPerson = txt_referred_by.Text.Trim();
        // The cleaned text is later put between single quotes as is, without a further
        // EscapeString call.
        sReportingPerson = GalmeNia.Common_thread_safe.StringCleaner(sReportingPerson);

        // Locations
        string sLocations = txt_location_details.Text;
        sLocations = GalmeNia.Common_thread_safe.StringCleaner(sLocations);


        // The behavior and action codes are the values stored; the behavior's display text is only
        // used in the notification email.
        string problemBehaviorCode = rcb_problem_behavior.SelectedValue;
        string problemBehaviorString = rcb_problem_behavior.SelectedItem.Text;
        string actionCode = rcb_action1.SelectedValue;
        string actionCode2 = rcb_action2.SelectedValue;

        // Comment 1 & 2
        string sComment1 = txt_comment1.Text;
        sComment1 = GalmeNia.Common_thread_safe.StringCleaner(sComment1);

        string sComment2 = txt_comment2.Text;
        sComment2 = GalmeNia.Common_thread_safe.StringCleaner(sComment2);

        // The record number used by the concurrency check and the UPDATE comes from this form box,
        // not from the rnum argument.
        string sRecordNum = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;



        // Removal Dates
        string sRemovalDate;
        // An empty removal date becomes SQL NULL; any text is reformatted for MySQL and quoted.
        if (txt_removal_date.Text.Length > 0)
        {
            sRemovalDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_removal_date.Text) + "'";
        }
        else
        {
            sRemovalDate = "NULL";
        }

        // The second removal date follows the same rule: empty gives NULL, otherwise a quoted
        // reformatted date.
        string sRemoval2Date;
        if (txt_removal_date2.Text.Length > 0)
        {
            sRemoval2Date = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_removal_date2.Text) + "'";
        }
        else
        {
            sRemoval2Date = "NULL";
        }

        // Length in days/hours
        string sRemovalLength = MySqlHelper.EscapeString(txt_removal_length.Text);
        // An empty length is stored as "0", and it is written in quotes, so the SQL gets '0'
        // rather than an empty string.
        if (sRemovalLength == "")
        {
            sRemovalLength = "0";
        }

        string sRemovalLength2 = MySqlHelper.EscapeString(txt_removal_length2.Text);
        // Same default for the second removal: an empty box gives '0'.
        if (sRemovalLength2 == "")
        {
            sRemovalLength2 = "0";
        }

        // "P" marks a perpetrator record; that value decides both incident-number assignment and
        // which reasonable-force fields are used below.
        string perpetratorOrVictim = ddl_perpetrator_or_victim.SelectedValue;
        // Escaped here because it is later placed between quotes in both the INSERT and the
        // UPDATE.
        string sBehaviorIncidentNumber = MySqlHelper.EscapeString(txt_behavior_incident_number.Text);

        // This connection object is passed to the state-id lookup and the incident-number lookup
        // below.
        MySqlConnection mysql_conn_discipline = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        ////////////////////////////////////////////////////////////////
        // Get New Discipline Incident Number if needed
        ////////////////////////////////////////////////////////////////
        short currentSchoolYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String sYear = String.Format("{0:00}{1:00}", currentSchoolYear % 100, (currentSchoolYear + 1) % 100);
        // The state always comes from the building at index 0, not from the current building used
        // elsewhere.
        String stateValue = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // The state id is looked up with the page's pStuRefNum and the year code, not with the
        // snum argument.
        string studentStateId = DalmeVia.Utilities.GetStateIdFromRefNum(mysql_conn_discipline, pStuRefNum, sYear, stateValue);
        // Treated as a missing-victim case when the shown student name contains the text
        // "Offender, Unknown".
        bool hasMissingVictimChecked = this.lbl_student_name_data.Text.Contains("Offender, Unknown");


        // A new incident number is drawn only when all five hold: the student has a state id, the
        // state check passes, the record counts for state reporting, no number is set yet and the
        // record is a perpetrator ("P"); a victim record never gets a new number here.
        if (studentStateId != "" && PrireTia.Common.IsRalvoBexDisciplineState() && TelveRen.Discipline.IsInterestingDisciplineRecordForStateReporting(problemBehaviorCode, actionCode, actionCode2, perpetratorOrVictim, stateValue, hasMissingVictimChecked) && sBehaviorIncidentNumber == "" && perpetratorOrVictim == "P")
        {
            sBehaviorIncidentNumber = TelveRen.Discipline.GetNextAvailableBehaviorIncidentNumber(mysql_conn_discipline, currentSchoolYear);
        }

        // Any record that does not count for state reporting has its incident number cleared, even
        // one typed by the user; a number drawn just above is never cleared, since drawing it
        // needs the same check to pass.
        if(!TelveRen.Discipline.IsInterestingDisciplineRecordForStateReporting(problemBehaviorCode, actionCode, actionCode2, perpetratorOrVictim, stateValue, hasMissingVictimChecked))
        {
            sBehaviorIncidentNumber = "";
        }

        ////////////////////////////////////////////////////////////////
        // one of many ways of updating discipline table, due to time constraints this is the easiest way going forward
        ////////////////////////////////////////////////////////////////


        string incidentLocation = ddl_incident_location.SelectedValue;
        // The location's display text, like the behavior text, is only used in the email.
        string incidentLocationVal = ddl_incident_location.SelectedItem.Text;



        bool isIncidentOutsideSchoolHours = cb_outside_of_school_hours.Checked;
        // Coded dropdown values pass through FormatSqlNumericValue, so numbers go into the SQL
        // unquoted, "NULL" stays a keyword and anything else becomes a quoted string.
        string costToProp = FormatSqlNumericValue(ddl_cost_to_school_property.SelectedValue);

        bool reasonableForceVictim = cb_reasonable_force_victim.Checked;
        string agentVictim = FormatSqlNumericValue(ddl_reasonable_force_agent_victim.SelectedValue);

        bool victimInjured = cb_victim_was_injured.Checked;
        string costToVictim = FormatSqlNumericValue(ddl_cost_to_victim.SelectedValue);
        // Checkbox states are written into the SQL with bool.ToString, i.e. as True or False.
        bool isSeriousBodilyInjury = cb_serious_bodily_injury.Checked;

        bool referredToLawEnforcement = cb_referred_to_law_enforcement.Checked;
        bool arrestedByLawEnforcement = cb_arrested_by_law_enforcement.Checked;

        bool reasonableForcePerp = cb_reasonable_force_perp.Checked;
        string agentPerp = FormatSqlNumericValue(ddl_reasonable_force_agent_perp.SelectedValue);

        string selectedAlcoholType = FormatSqlNumericValue(ddl_alcohol_or_controlled_substance_offense_type.SelectedValue);
        string selectedIllegalDrugType = FormatSqlNumericValue(ddl_illegal_drug_type.SelectedValue);
        string illegalDrugTypeOffense = FormatSqlNumericValue(ddl_illegal_drug_offense_type.SelectedValue);
        string arsonType = FormatSqlNumericValue(ddl_arson_type.SelectedValue);
        string assaultType = FormatSqlNumericValue(ddl_assault_type.SelectedValue);
        string bullyingHarrassmentType = FormatSqlNumericValue(ddl_bullying_harassment_type.SelectedValue);
        string technologyType = FormatSqlNumericValue(ddl_technology_type.SelectedValue);

        bool isDangerousByStateStatute = cb_dangerous_by_state_statute.Checked;
        bool isDangerousByFederalStatute = cb_dangerous_by_federal_statute.Checked;

        // Severity is not formatted as numeric; it is escaped and quoted where it is used in the
        // SQL.
        string selectedSeverity = ddl_severity.SelectedValue;

        bool isUnderSuspensionOrExpulsion = cb_under_suspension_or_expulsion.Checked;

        string eduSetting = FormatSqlNumericValue(ddl_oss_educational_setting1.SelectedValue);


        string eduSetting2 = FormatSqlNumericValue(ddl_oss_educational_setting2.SelectedValue);

        // Only one reasonable-force flag and one agent are stored, taken from the perpetrator or
        // the victim fields depending on the record type.
        string reasonableForceAgent = "";
        bool isReasonableForceIncident = false;

        // Any value other than "P", including an empty selection, falls to the victim fields.
        if (perpetratorOrVictim == "P") // perpetrator
        {
            reasonableForceAgent = agentPerp;
            isReasonableForceIncident = reasonableForcePerp;
        }
        else
        {
            reasonableForceAgent = agentVictim;
            isReasonableForceIncident = reasonableForceVictim;
        }

        // Action Dates
        string actionCompletedDate;
        // Completed-action dates follow the removal-date rule: empty gives NULL, otherwise a
        // quoted MySQL date.
        if (txt_action_completed_date.Text.Length > 0)
        {

            actionCompletedDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_action_completed_date.Text) + "'";
        }
        else
        {
            actionCompletedDate = "NULL";
        }

        string actionCompletedDate2;
        // The second action's completed date is handled the same way.
        if (txt_action_completed_date2.Text.Length > 0)
        {

            actionCompletedDate2 = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_action_completed_date2.Text) + "'";
        }
        else
        {
            actionCompletedDate2 = "NULL";
        }

        // comments
        string commentOtherBehaviorDescription = txt_other_behavior_description.Text;
        string commentOtherIllegalDrugComment = txt_other_illegal_drug_comment.Text;
        string commentOtherBullyingHarassmentComment = txt_other_bullying_harassment_comment.Text;
        string commentOssEducationalSetting1 = txt_oss_educational_setting_comment1.Text;
        string commentNonExclusionaryDisciplineType1 = txt_nonexclusionary_discipline_type_comment1.Text;
        string commentOtherNoSchoolResponse1 = txt_action1_other_or_no_school_response_comment.Text;

        string commentOssEducationalSetting2 = txt_oss_educational_setting_comment2.Text;
        string commentNonExclusionaryDisciplineType2 = txt_nonexclusionary_discipline_type_comment2.Text;
        string commentOtherNoSchoolResponse2 = txt_action2_other_or_no_school_response_comment.Text;

        // concurrency
        string txt_update_date = ((TextBox)fv_main.Row.FindControl("txt_update_date")).Text;

        // 0 = New Record, Insert it!
        //> 0 = Update the record
        if (rnum <= 0)
        {
            // INSERT SQL
            retRecordNum = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + tableName + " (StuRefNum, ViolationCode, ConsequenceCode1, ConsequenceCode2, DateAndTime, Locations, IncidentLocation , ReportingPerson, Comment1, Comment2, RemovalDate, Removal2Date, BehaviorIncidentNumber, LengthInDays, LengthInDaysRemoval2, PerpetratorOrVictim , IsIncidentOcurredOutsideOfSchoolHours , IsReasonableForceIncident , ReasonableForceAgent , IsVictimInjured , IsWeaponDangerousByStateStatute , IsWeaponDangerousByFederalStatutes , IsUnderSuspensionOrExpulsionAtTimeOfIncident , ReferralToLawEnforcement , ArrestedByLawEnforcement , CostToProperty , CostToVictim , SeriousBodilyInjury , Severity , AlcoholOrControlledSubstanceOffenseType , IllegalDrugType , IllegalDrugOffenseType , ArsonType , AssaultType , BullyingHarrassmentType , TechnologyType , EducationalSettingType1 , EducationalSettingType2 , ActionCompletedDate, ActionCompletedDate2, IsFinished, UpdateDate) "
                + " VALUES ('" + MySqlHelper.EscapeString(snum ?? "") + "' , '" + MySqlHelper.EscapeString(problemBehaviorCode ?? "") + "' , '" + MySqlHelper.EscapeString(actionCode ?? "") + "' , '" + MySqlHelper.EscapeString(actionCode2 ?? "") + "' , " + datetimeDbFormat + " , '" + sLocations + "' , '" + MySqlHelper.EscapeString(incidentLocation ?? "") + "' , '" + sReportingPerson + "' , '" + sComment1 + "' , '" + sComment2 + "' , " + sRemovalDate + " , " + sRemoval2Date + " , '" + sBehaviorIncidentNumber + "' , '" + sRemovalLength + "' , '" + sRemovalLength2 + "' , '" + MySqlHelper.EscapeString(perpetratorOrVictim ?? "") + "' , " + isIncidentOutsideSchoolHours.ToString() + " , " + isReasonableForceIncident.ToString()
                + ", " + reasonableForceAgent + ", " + victimInjured.ToString() + ", " + isDangerousByStateStatute.ToString() + ", " + isDangerousByFederalStatute.ToString() + ", " + isUnderSuspensionOrExpulsion.ToString() + ", " + referredToLawEnforcement.ToString() + ", " + arrestedByLawEnforcement.ToString() + ", " + costToProp + "" +
                ", " + costToVictim + ", " + isSeriousBodilyInjury.ToString() + ", '" + MySqlHelper.EscapeString(selectedSeverity ?? "") + "' , " + selectedAlcoholType + ", " + selectedIllegalDrugType + ", " + illegalDrugTypeOffense + ", " + arsonType + ", " + assaultType + "" +
                ", " + bullyingHarrassmentType + ", " + technologyType + ", " + eduSetting + ", " + eduSetting2 + ", " + actionCompletedDate + " , " + actionCompletedDate2 + " , " + isFinished.ToString() + ", NOW()); ");


            // Called with the incoming rnum, which is zero or negative on this path, together with
            // the identity the insert just returned.
            UpdateIncidentWeaponsParentID(rnum, retRecordNum);
            // The update path makes this call too, but the weapons call above is only made for new
            // records.
            UpdateDisciplineActionNonExclusionaryDiscipline(rnum, retRecordNum);

            // Office users are emailed only when a new record is saved as finished; saving a draft
            // or updating an existing record sends nothing.
            if (isFinished)
            {
                // Email if finished
                EmailOfficeUsers(snum, txt_referred_by.Text, sDateText, sTimeText, problemBehaviorString, incidentLocationVal, txt_comment1.Text, retRecordNum);
            }

            // Update server state aware comment records
            this.UpsertOrDeleteComment("txt_other_behavior_description", commentOtherBehaviorDescription, retRecordNum.ToString());
            // Each comment is keyed by the new identity, so these writes must come after the
            // insert.
            this.UpsertOrDeleteComment("txt_other_illegal_drug_comment", commentOtherIllegalDrugComment, retRecordNum.ToString());
            this.UpsertOrDeleteComment("txt_other_bullying_harassment_comment", commentOtherBullyingHarassmentComment, retRecordNum.ToString());
            this.UpsertOrDeleteComment("txt_oss_educational_setting_comment1", commentOssEducationalSetting1, retRecordNum.ToString());
            this.UpsertOrDeleteComment("txt_nonexclusionary_discipline_type_comment1", commentNonExclusionaryDisciplineType1, retRecordNum.ToString());
            this.UpsertOrDeleteComment("txt_action1_other_or_no_school_response_comment", commentOtherNoSchoolResponse1, retRecordNum.ToString());

            this.UpsertOrDeleteComment("txt_oss_educational_setting_comment2", commentOssEducationalSetting2, retRecordNum.ToString());
            this.UpsertOrDeleteComment("txt_nonexclusionary_discipline_type_comment2", commentNonExclusionaryDisciplineType2, retRecordNum.ToString());
            this.UpsertOrDeleteComment("txt_action2_other_or_no_school_response_comment", commentOtherNoSchoolResponse2, retRecordNum.ToString());

        }
        else
        {
            // concurrency logic
            if (concurrency_check_flag != 0)
            {
                // Reads the row's current UpdateDate using the page's student number and the
                // record number from the form.
                string sql = "SELECT UpdateDate FROM " + tableName + " WHERE StuRefNum='" + MySqlHelper.EscapeString(this.pStuRefNum ?? "") + "' AND AutoSequenceID='" + MySqlHelper.EscapeString(sRecordNum) + "';";
                DataTable tmpData_concurr = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
                // Rows[0] assumes the row is still there; the value is compared as text, not as a
                // date.
                string newTimeStamp = tmpData_concurr.Rows[0]["UpdateDate"].ToString();

                // The timestamp loaded into the form must match the stored one exactly; a save by
                // another user sets UpdateDate=NOW(), so the texts differ and this save is
                // refused.
                if (txt_update_date.CompareTo(newTimeStamp) != 0)
                {
                    // Shows a browser alert through the ScriptManager so it also works on partial
                    // postbacks.
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    // Reloading the record replaces the user's edits with the stored data, and
                    // returning early skips the UPDATE, the comment writes and the list refresh.
                    LoadStudentDiscipline(this.pStuRefNum, Convert.ToInt16(sRecordNum));
                    return Convert.ToInt32(sRecordNum);
                }
            }


            // Writes every column from the form and sets UpdateDate=NOW(), which becomes the new
            // concurrency stamp; the row is matched by pStuRefNum and the record number from the
            // form.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET DateAndTime=" + datetimeDbFormat + " , ViolationCode='" + MySqlHelper.EscapeString(problemBehaviorCode ?? "") + "' , ConsequenceCode1='" + MySqlHelper.EscapeString(actionCode ?? "") +
    "' , ConsequenceCode2='" + MySqlHelper.EscapeString(actionCode2 ?? "") + "' , Locations='" + sLocations + "' , IncidentLocation='" + MySqlHelper.EscapeString(incidentLocation ?? "") + "' , ReportingPerson='" + sReportingPerson + "' , Comment1='" + sComment1 +
    "' , Comment2='" + sComment2 + "' , RemovalDate=" + sRemovalDate + " , Removal2Date=" + sRemoval2Date + " , BehaviorIncidentNumber='" + sBehaviorIncidentNumber +
    "' , LengthInDays='" + sRemovalLength + "' , LengthInDaysRemoval2='" + sRemovalLength2 + "' , PerpetratorOrVictim='" + MySqlHelper.EscapeString(perpetratorOrVictim ?? "") +
    "', IsIncidentOcurredOutsideOfSchoolHours=" + isIncidentOutsideSchoolHours.ToString() + ", IsReasonableForceIncident=" + isReasonableForceIncident.ToString() + ", ReasonableForceAgent=" + reasonableForceAgent + ", IsVictimInjured=" + victimInjured.ToString()
    + ", IsWeaponDangerousByStateStatute=" + isDangerousByStateStatute.ToString() + ", IsWeaponDangerousByFederalStatutes=" + isDangerousByFederalStatute.ToString() + ", IsUnderSuspensionOrExpulsionAtTimeOfIncident=" + isUnderSuspensionOrExpulsion.ToString() + ", ReferralToLawEnforcement=" + referredToLawEnforcement.ToString() + ", ArrestedByLawEnforcement=" + arrestedByLawEnforcement.ToString()
    + ", CostToProperty=" + costToProp + ", CostToVictim=" + costToVictim + ", SeriousBodilyInjury=" + isSeriousBodilyInjury.ToString() + ", Severity='" + MySqlHelper.EscapeString(selectedSeverity ?? "") + "' , AlcoholOrControlledSubstanceOffenseType=" + selectedAlcoholType + ", IllegalDrugType=" + selectedIllegalDrugType + ", IllegalDrugOffenseType=" + illegalDrugTypeOffense + ", ArsonType=" + arsonType
    + ", AssaultType=" + assaultType + ", BullyingHarrassmentType=" + bullyingHarrassmentType + ", TechnologyType=" + technologyType + ", EducationalSettingType1=" + eduSetting + ", EducationalSettingType2=" + eduSetting2 + ", ActionCompletedDate=" + actionCompletedDate + " , ActionCompletedDate2=" + actionCompletedDate2 + "" +
    " , IsFinished = " + isFinished.ToString() + " , UpdateDate=NOW() " +
    " WHERE StuRefNum='" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "'  AND AutoSequenceID='" + MySqlHelper.EscapeString(sRecordNum) + "';");
            // On this path the returned number is the form's record number, not rnum.
            retRecordNum = Convert.ToInt32(sRecordNum);


            // Update server state aware comment records
            this.UpsertOrDeleteComment("txt_other_behavior_description", commentOtherBehaviorDescription, sRecordNum);
            // Each comment box is saved or removed against the same record number that was
            // updated.
            this.UpsertOrDeleteComment("txt_other_illegal_drug_comment", commentOtherIllegalDrugComment, sRecordNum);
            this.UpsertOrDeleteComment("txt_other_bullying_harassment_comment", commentOtherBullyingHarassmentComment, sRecordNum);
            this.UpsertOrDeleteComment("txt_oss_educational_setting_comment1", commentOssEducationalSetting1, sRecordNum);
            this.UpsertOrDeleteComment("txt_nonexclusionary_discipline_type_comment1", commentNonExclusionaryDisciplineType1, sRecordNum);
            this.UpsertOrDeleteComment("txt_action1_other_or_no_school_response_comment", commentOtherNoSchoolResponse1, sRecordNum);

            this.UpsertOrDeleteComment("txt_oss_educational_setting_comment2", commentOssEducationalSetting2, sRecordNum);
            this.UpsertOrDeleteComment("txt_nonexclusionary_discipline_type_comment2", commentNonExclusionaryDisciplineType2, sRecordNum);
            this.UpsertOrDeleteComment("txt_action2_other_or_no_school_response_comment", commentOtherNoSchoolResponse2, sRecordNum);


            // Unlike the insert path, no email is sent and the weapons call is not made.
            UpdateDisciplineActionNonExclusionaryDiscipline(rnum, retRecordNum);

        }

        // Runs for both insert and update; the form is then reloaded with the first draft, or else
        // the first finished record, so it may not show the record just saved.
        LoadDisciplineList(snum);
        this.update_panel_incident_detail.Update();

        // Returns the new identity for an insert or the form's record number for an update.
        return retRecordNum;
    }


    protected void UpsertOrDeleteComment(string field_name, string comment_in, string sRecordNum)
    {
        // Uses the same year code and building number as the delete path, so a record's comments
        // are found under the same keys.
        short currentSchoolYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]); // use the chosen Discipline School Year
        String sYear = String.Format("{0:00}{1:00}", currentSchoolYear % 100, (currentSchoolYear + 1) % 100);
        String sBldgNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // The user name is cleaned before it is stored as the comment's author.
        string currentUserName = GalmeNia.Common_thread_safe.StringCleaner(CurrentUserSettings.GetCurrentUserSettings().UserName.ToString());

        // The stored comment is read first only to choose between update and insert; an empty
        // stored value counts as none.
        string previousComment = TelveRen.Discipline.GetDisciplineRecordComment(this.pStuRefNum, sBldgNum, sYear, sRecordNum, field_name);
        // An empty input removes the stored comment, so clearing a box on the form deletes its
        // comment instead of saving an empty one.
        if (comment_in.Length > 0)
        {
            if (previousComment.Length > 0)
            {
                TelveRen.Discipline.UpdateDisciplineRecordComment(this.pStuRefNum, sBldgNum, sYear, sRecordNum, field_name, currentUserName, comment_in);
            }
            else
            {
                TelveRen.Discipline.InsertDisciplineRecordComment(this.pStuRefNum, sBldgNum, sYear, sRecordNum, field_name, currentUserName, comment_in);
            }
        }
        else
        {
            TelveRen.Discipline.DeleteDisciplineRecordComment(this.pStuRefNum, sBldgNum, sYear, sRecordNum, field_name);
        }

    }

    protected void LoadBehaviorIncidents(DropDownList ddl_behavior_incident_number)
    {

        // Incidents come from this year's and building's discipline table; students only from the
        // year table.
        string discpTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string stuTable = SqlTableDefinitions.GetAYearTablename("Students");

        short currentSchoolYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]); // use the chosen Discipline School Year

        // Now get appropriate Behavior Translations
        string stateValue = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        String currentBehaviorTable = "";
        String currentBehaviorIdField = "";
        String currentBehaviorDesField = "";
        String currentBehaviorFilter = "";
        String currentBehaviorJoin = "";
        String returnType = "";

        // Fills the behavior table, id field, description field, join and filter by ref for this
        // state and year; the filter is added to the WHERE clause below.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(stateValue, currentSchoolYear, ref currentBehaviorTable, ref currentBehaviorIdField, ref currentBehaviorDesField, ref currentBehaviorJoin, ref currentBehaviorFilter, ref returnType);

        // Stored times are treated as being in this configured zone and converted to the district
        // zone only for display.
        string timeZoneString = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Returns one row per non-empty incident number, newest first, with a label of number,
        // date as mm/dd/yy HH:mm and reporting person; e.g. number 17 at 2:30 PM on 5 Sep 2023
        // reads "17 09/05/23 14:30" followed by the person.
        DataTable behavior_incident_dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT d.BehaviorIncidentNumber , d.ReportingPerson , DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + timeZoneString + "', '" + this.pDistrictTimeZoneValue + "'), '%Y/%m/%d %H:%i') AS IncidentDateAndTime , CONCAT(d.BehaviorIncidentNumber, ' ', DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + timeZoneString + "', '" + this.pDistrictTimeZoneValue + "'), '%m/%d/%y %H:%i'), ' ', d.ReportingPerson) AS Description " + " FROM " + discpTable + " d " + " JOIN " + stuTable + " s " + " ON s.StuRefNum = d.StuRefNum " + " LEFT JOIN " + currentBehaviorTable + " b " + " ON b." + currentBehaviorIdField + " = d.ViolationCode " + " WHERE d.BehaviorIncidentNumber != '' " + currentBehaviorFilter + " GROUP BY d.BehaviorIncidentNumber " + " ORDER BY d.DateAndTime DESC;");
        ddl_behavior_incident_number.DataTextField = "Description";
        ddl_behavior_incident_number.DataValueField = "BehaviorIncidentNumber";

        ddl_behavior_incident_number.DataSource = behavior_incident_dataTable;
        // Any exception from binding is swallowed, so the list still gets the two fixed entries
        // below even if the incidents could not be bound.
        try
        {
            ddl_behavior_incident_number.DataBind();
        }
        catch (Exception e)
        {

        }
        // Both entries are inserted at index 0, so the final order is "Not Specified" (""), then
        // "Get New Incident ID" ("-1"), then the incidents.
        ddl_behavior_incident_number.Items.Insert(0, new ListItem("Get New Incident ID", "-1"));
        ddl_behavior_incident_number.Items.Insert(0, new ListItem("Not Specified", ""));
    }

    // Loads the list of incidents
    protected void LoadDisciplineList(string StuRefNum)
    {
        string discpTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string violTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

        // Same session school year as elsewhere, read here as an int.
        int school_year = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]); // use the chosen Discipline School Year

        // Table structures
        DataTable loadRecords = new DataTable();
        DataTable loadDrafts = new DataTable();
        int recordCount = 0;

        //For filtering
        DataView dvRecords = new DataView();
        DataView dvDrafts = new DataView();

        // Now get appropriate Behavior Translations
        string stateValue = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        String prob_behavior_table_from = "";
        String prob_behavior_field_id_from = "";
        String prob_behavior_field_description_from = "";
        String prob_behavior_filter = "";
        String prob_behavior_join_string = "";
        String prob_behavior_return_type = "";

        // Gets the state's own behavior table and fields, used as one source of labels in the
        // query below.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(stateValue, school_year, ref prob_behavior_table_from, ref prob_behavior_field_id_from, ref prob_behavior_field_description_from, ref prob_behavior_join_string, ref prob_behavior_filter, ref prob_behavior_return_type);

        String action_behavior_table_from = "";
        String action_behavior_field_id_from = "";
        String action_behavior_field_description_from = "";
        String action_behavior_filter = "";
        String action_behavior_join_string = "";
        String action_behavior_return_type = "";

        string foundation_state = "IA"; // always get the IA translation
        // The IA behavior table is always loaded as well, so codes from either table can be given
        // a label.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(foundation_state, school_year, ref action_behavior_table_from, ref action_behavior_field_id_from, ref action_behavior_field_description_from, ref action_behavior_join_string, ref action_behavior_filter, ref action_behavior_return_type);

        String one_to_one_behavior_table_from = "";
        String one_to_one_behavior_field_id_from = "";
        String one_to_one_behavior_field_description_from = "";
        String one_to_one_behavior_filter = "";
        String one_to_one_behavior_join_string = "";

        TelveRen.Discipline.GetActionTableAndFieldNames(stateValue, school_year, ref one_to_one_behavior_table_from, ref one_to_one_behavior_field_id_from, ref one_to_one_behavior_field_description_from, ref one_to_one_behavior_filter, ref one_to_one_behavior_join_string);


        // Load the data if the list has a matching StuRefNum
        if (!string.IsNullOrEmpty(StuRefNum))
        {
            // Labels each record "mm/dd/yy (text)" by joining its code to a union of IA behaviors,
            // state behaviors (both prefixed with '*') and local violations with non-empty text; a
            // code with no match reads "(Not Specified)", e.g. a code whose IA description is X on
            // 5 Oct 2023 shows as "10/05/23 (*X)".
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , IFNULL(CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', v1.Vtext, ')'), CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (Not Specified)')) AS Violation, IsFinished FROM "
                + discpTable + " v LEFT JOIN ( SELECT " + action_behavior_field_id_from + " as Vvalue, Concat('*', " + action_behavior_field_description_from + ") as Vtext, 'P' as type FROM " + action_behavior_table_from + " " + action_behavior_join_string + "  UNION  SELECT " + prob_behavior_field_id_from + " as Vvalue, Concat('*', " + prob_behavior_field_description_from + ") as Vtext, 'P' as type FROM " + prob_behavior_table_from + " " + prob_behavior_join_string + " UNION  SELECT ViolationNumber as Vvalue, Violation as Vtext, 'U' as type FROM " + violTable + "  WHERE Violation <> '') v1 ON v.ViolationCode = v1.Vvalue WHERE v.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' ORDER BY v.DateAndTime ASC;");

            // Both views share one result table and split it on the IsFinished column into
            // finished records and drafts.
            dvRecords = new DataView(dt);
            dvRecords.RowFilter = "IsFinished = True";

            dvDrafts = new DataView(dt);
            dvDrafts.RowFilter = "IsFinished = False";
        }

        // Populate datatable from the dataview
        loadRecords = dvRecords.ToTable();
        // Populate datatable from the dataview
        loadDrafts = dvDrafts.ToTable();

        // Gets the count of the drafts table.
        int draftCount = loadDrafts.Rows.Count;
        // The two counts decide below which list is shown and which record is loaded into the
        // form.
        recordCount = loadRecords.Rows.Count;

        lbox_discpRecs.DataTextField = "Violation";
        lbox_discpRecs.DataValueField = "AutoSequenceID";
        lbox_discpRecs.DataSource = loadRecords;
        lbox_discpRecs.DataBind();

        lbox_draft_discpRecs.DataTextField = "Violation";
        lbox_draft_discpRecs.DataValueField = "AutoSequenceID";
        lbox_draft_discpRecs.DataSource = loadDrafts;
        lbox_draft_discpRecs.DataBind();

        //////////////// SELECT SORTING CONDITIONS ////////////////
        if (draftCount > 0)  // Drafts list to be shown upon first load if either a record exists. We take presedent when both activities have records existing.
        {
            // Drafts take precedence: when any draft exists, the drafts area is shown and the
            // first draft is loaded even if finished records also exist.
            ph_drafts.Visible = true;
            btn_email_selected.Visible = false;

            // Setting the button twice leaves it visible, so email is offered for drafts.
            btn_email_selected.Visible = true; // Show Email for drafts
            lbox_discpRecs.SelectedIndex = -1;
            // Only one list keeps a selection; the finished list is cleared so the two never both
            // show a selected item.
            lbox_draft_discpRecs.SelectedIndex = 0;

            if (String.Equals(lbox_draft_discpRecs.SelectedValue, "")) //Get the first index
            {
                lbox_draft_discpRecs.SelectedIndex = 0;
            }

            // Never null by this point as we specified a unique index, assume value is non-empty
            this.pStuRecNumDisc = System.Convert.ToInt32(lbox_draft_discpRecs.SelectedValue);
            // Row 0 of the drafts table is the item selected in the list, so the form loads the
            // same draft that is highlighted.
            int item = System.Convert.ToInt16(loadDrafts.Rows[0]["AutoSequenceID"].ToString());

            // The form is loaded before the non-exclusionary type list for the same record.
            LoadStudentDiscipline(StuRefNum, item);
            this.LoadNonExclusionaryDisciplineTypeList(item);

        }
        else if (recordCount > 0) // Activities section only to be shown when we dont have any drafts to show
        {
            // Reached only with no drafts: the drafts area is hidden and the first finished record
            // is selected and loaded.
            ph_drafts.Visible = false;
            btn_email_selected.Visible = true; //Show email for finalized incidents
            lbox_draft_discpRecs.SelectedIndex = -1;
            lbox_discpRecs.SelectedIndex = 0;


            if (String.Equals(lbox_discpRecs.SelectedValue, "")) //Get the first index
            {
                lbox_discpRecs.SelectedIndex = 0;
            }

            // Never null by this point as we specified a unique index, assume value is non-empty
            this.pStuRecNumDisc = System.Convert.ToInt32(lbox_discpRecs.SelectedValue);
            // As with drafts, row 0 of the finished table is the selected list item.
            int route = System.Convert.ToInt16(loadRecords.Rows[0]["AutoSequenceID"].ToString());

            LoadStudentDiscipline(StuRefNum, route);
            this.LoadNonExclusionaryDisciplineTypeList(route);

        }
        else // When student has no records.
        {
            // With no records at all both lists stay empty and the email button is hidden.
            ph_drafts.Visible = false;
            btn_email_selected.Visible = false;
            // Loads record number 0, the same value UpdateStudentDiscipline treats as a new
            // record.
            LoadStudentDiscipline(StuRefNum, 0);
        }
        //////////////// END SELECT SORTING CONDITIONS ////////////////

        update_panel_discpRecs_lists.Update();
    }

    // Returns false for DBNull, otherwise the value converted to bool
    protected bool CheckValue(Object obj)
    {
        // DBNull gives false; any other value goes through Convert.ToBoolean, e.g. 1 gives true
        // and 0 gives false.
        return (!obj.Equals(System.DBNull.Value) && System.Convert.ToBoolean(obj));
    }

    // Returns a numeric value or NULL as is, any other value as an escaped string literal
    private static string FormatSqlNumericValue(string value)
    {
        decimal number;
        // Accepts only an optional sign and a decimal point with invariant culture, e.g. "12.5"
        // and "-3" pass, while "1,000" and " 5" fail because thousands separators and spaces are
        // not allowed.
        if (decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
        {
            // The original text is returned, not the parsed number, so it goes into the SQL
            // exactly as it was selected.
            return value;
        }
        // "NULL" in any letter case is returned as the bare keyword, so a dropdown can store SQL
        // NULL.
        if (string.Equals(value, "NULL", StringComparison.OrdinalIgnoreCase))
        {
            return "NULL";
        }
        // Anything else, including an empty or null value, becomes an escaped quoted string, e.g.
        // "" or null both give ''.
        return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
    }
}
