/*
 * Edits the discipline records of one student on a page built around the form view fv_main.
 * UpdateStudentDiscipline reads every form control, turns each value into a SQL literal, and
 * either inserts a new row or updates an existing one in the year-and-building discipline table.
 * For updates it compares the stored UpdateDate with the stamp loaded into the form, and stops if
 * they differ. After a write it calls LoadDisciplineList, which splits the student's rows into
 * finished and draft list boxes, picks a record and loads it into the form. The RadComboBox
 * handlers fill the behavior and action lists on demand and reset related fields when a selection
 * changes.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Text;			// required for StringBuilder
using System.IO;				// required for FileStream
using System.Drawing;		// required for Color

using Telerik.Web.UI;
using TelmeLio;
using DalmeVia;
using BririVio;
using MySql.Data.MySqlClient;
using PrireTia;
using GalmeNia;
using TelveRen;

public partial class Discipline_Edit_Student_Records_WI : System.Web.UI.Page
{
    /// <summary>
    /// Returns the identity of the new row when rnum is 0 or less, and otherwise returns
    /// record_number. Text values are placed inside quotes in the statement. Empty dates become the
    /// bare word NULL. Empty lengths and an empty incident location become "0". The update and the
    /// concurrency check filter on pStuRefNum, while the insert and the list reload use snum, so
    /// both are expected to name the same student.
    /// </summary>
    protected int UpdateStudentDiscipline(string snum, int rnum, bool isFinished)
    {
        // Every read and write in this method targets this one table, so a record is only found
        // again under the same school year and building.
        string discipline_year_and_building_num_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        String query;
        int success;

        // Both fv_main.FindControl and fv_main.Row.FindControl search the current template. If an
        // ID is not in that template the lookup gives null, and the first .Text or .Checked access
        // below throws.
        TextBox txt_discp_date = (TextBox)fv_main.FindControl("txt_date");
        TextBox txt_discp_time = (TextBox)fv_main.FindControl("txt_time");
        TextBox txt_discp_beh_inc_num = (TextBox)fv_main.FindControl("txt_behavior_incident_number");
        DropDownList ddl_discp_incident_location = (DropDownList)fv_main.FindControl("ddl_incident_location");
        TextBox txt_discp_ref_by = (TextBox)fv_main.FindControl("txt_referred_by");
        TextBox txt_discp_loc_by = (TextBox)fv_main.FindControl("txt_location_by");
        RadComboBox rcb_discp_prbm_bhvr = (RadComboBox)fv_main.FindControl("rcb_problem_behavior");
        CheckBox cb_serious_bodily_injury = (CheckBox)(fv_main.Row.FindControl("cb_serious_bodily_injury"));
        DropDownList ddl_discp_weapon_type = (DropDownList)(fv_main.FindControl("ddl_weapon"));
        RadComboBox rcb_discp_cust_act_1 = (RadComboBox)fv_main.FindControl("rcb_action1");
        TextBox txt_discp_removal_length_1 = (TextBox)fv_main.FindControl("txt_removal_length_1");
        TextBox txt_discp_act_rmvl_len_1 = (TextBox)fv_main.FindControl("txt_actual_removal_length_1");
        TextBox txt_discp_remv_date_1 = (TextBox)fv_main.FindControl("txt_removal_date_1");
        TextBox txt_discp_act_comp_date_1 = (TextBox)fv_main.FindControl("txt_action_completed_date_1");
        DropDownList ddl_discp_modified_term_1 = (DropDownList)fv_main.FindControl("ddl_modified_term_1");
        CheckBox cb_early_reinstatement_condition_1 = (CheckBox)(fv_main.Row.FindControl("cb_early_reinstatement_condition_1"));
        RadComboBox rcb_discp_cust_act_2 = (RadComboBox)fv_main.FindControl("rcb_action2");
        TextBox txt_discp_removal_length_2 = (TextBox)fv_main.FindControl("txt_removal_length_2");
        TextBox txt_discp_act_comp_date_2 = (TextBox)fv_main.FindControl("txt_action_completed_date_2");
        TextBox txt_discp_act_rmvl_len_2 = (TextBox)fv_main.FindControl("txt_actual_removal_length_2");
        TextBox txt_discp_remv_date_2 = (TextBox)fv_main.FindControl("txt_removal_date_2");
        DropDownList ddl_discp_modified_term_2 = (DropDownList)fv_main.FindControl("ddl_modified_term_2");
        CheckBox cb_early_reinstatement_condition_2 = (CheckBox)(fv_main.Row.FindControl("cb_early_reinstatement_condition_2"));
        TextBox txt_discp_comment_1 = (TextBox)(fv_main.Row.FindControl("txt_comment1"));
        TextBox txt_discp_comment_2 = (TextBox)(fv_main.Row.FindControl("txt_comment2"));

        // discp_date holds either the entered text or the word NULL, which is later placed in the
        // statement without quotes.
        String discipline_date = txt_discp_date.Text;
        String discp_date;
        if (discipline_date.Length > 0)
        {
            discp_date = discipline_date;
        }
        else
        {
            discp_date = "NULL";
        }
        
        String discipline_time = txt_discp_time.Text;
        discipline_time = discipline_time.Trim();
        // A time is only used when a date is present. For example "3:15 PM" becomes "15:15:00" and
        // is appended as "date 15:15:00". A time typed without a date is dropped.
        if ((discipline_time != "") && (discp_date != "NULL"))
        {
            DateTime ddt1 = Convert.ToDateTime(discipline_time);
            String disc_time = ddt1.ToString("HH:mm:ss");
            discp_date = discp_date + " " + disc_time;
        }

        if (discp_date != "NULL")
        {
            // First, convert the user entered discipline date/time from the time zone the school year the discipline takes place
            // to the server time zone so the date/time is correctly written to the shared database with its time shifted to the server time zone
            discp_date = Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(discp_date), TimeZoneInfo.FindSystemTimeZoneById(this.pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
            // The converted value goes through ReformatDateTimeForMySQL again and is wrapped in
            // single quotes, so it can sit in the statement where NULL otherwise would.
            discp_date = "'" + Common_thread_safe.ReformatDateTimeForMySQL(discp_date) + "'";
        }

        // Free-text fields go through StringCleaner, while coded values from list controls go
        // through MySqlHelper.EscapeString. Both kinds are later placed between single quotes.
        String ref_person_name = txt_discp_ref_by.Text.Trim();
        ref_person_name = Common_thread_safe.StringCleaner(ref_person_name);

        String disc_prbm_behav = MySqlHelper.EscapeString(rcb_discp_prbm_bhvr.SelectedValue);
        // The display text is kept apart from the code and is used only for the notification email
        // on insert.
        String disc_prbm_behav_str = rcb_discp_prbm_bhvr.SelectedItem.Text;

        String discp_location = txt_discp_loc_by.Text;
        discp_location = Common_thread_safe.StringCleaner(discp_location);

        String comment1 = txt_discp_comment_1.Text;
        comment1 = Common_thread_safe.StringCleaner(comment1);

        String comment2 = txt_discp_comment_2.Text;
        comment2 = Common_thread_safe.StringCleaner(comment2);

        // The record number is parsed with Convert.ToInt32 only in the update branch. On insert
        // its text is never read.
        String record_number = ((TextBox)(fv_main.Row.FindControl("txt_recordnumber"))).Text;
        String weapon_type = MySqlHelper.EscapeString(ddl_discp_weapon_type.SelectedValue);
        bool seriousbodilyinjury = cb_serious_bodily_injury.Checked;

        // The visible text goes to the email. The stored value falls back to "0" when no location
        // is selected.
        String discp_incident_location_str = ddl_discp_incident_location.SelectedItem.Text;
        String discp_incident_location = MySqlHelper.EscapeString(ddl_discp_incident_location.SelectedValue);
        if (discp_incident_location == "")
        {
            discp_incident_location = "0";
        }

        String cust_action1 = MySqlHelper.EscapeString(rcb_discp_cust_act_1.SelectedValue);

        // The parsed value is not kept. Convert.ToDateTime throws on text that is not a date, so a
        // bad removal date ends the method before any statement runs.
        String assign_remove_date1 = txt_discp_remv_date_1.Text;
        if (assign_remove_date1.Trim() != "")
        {
            DateTime rdt1 = Convert.ToDateTime(assign_remove_date1);
        }

        // The same pattern is used for every optional date: a quoted reformatted date, or NULL
        // without quotes when the box is empty.
        String discipline_removal_date1;
        if (txt_discp_remv_date_1.Text.Length > 0)
        {
            discipline_removal_date1 = "'" + Common_thread_safe.ReformatDateForMySQL(txt_discp_remv_date_1.Text) + "'";
        }
        else
        {
            discipline_removal_date1 = "NULL";
        }

        // Lengths are escaped text and are stored quoted. An empty box is stored as '0' rather
        // than NULL.
        String removal_length1 = MySqlHelper.EscapeString(txt_discp_removal_length_1.Text);
        if (removal_length1 == "")
        {
            removal_length1 = "0";
        }

        String actual_removal_length1 = MySqlHelper.EscapeString(txt_discp_act_rmvl_len_1.Text);
        if (actual_removal_length1 == "")
        {
            actual_removal_length1 = "0";
        }

        String act_comp_date1 = txt_discp_act_comp_date_1.Text;
        if (act_comp_date1.Trim() != "")
        {
            // The parse result is discarded. A completed date that cannot be parsed throws here,
            // before anything is written.
            DateTime adt1 = Convert.ToDateTime(act_comp_date1);
        }

        String discipline_action_comp_date1;
        if (txt_discp_act_comp_date_1.Text.Length > 0)
        {
            discipline_action_comp_date1 = "'" + Common_thread_safe.ReformatDateForMySQL(txt_discp_act_comp_date_1.Text) + "'";
        }
        else
        {
            discipline_action_comp_date1 = "NULL";
        }

        String modifiedterm = MySqlHelper.EscapeString(ddl_discp_modified_term_1.SelectedValue);

        bool earlyreinstatementcond = cb_early_reinstatement_condition_1.Checked;

        // isDraft is only used as an argument to the state-reporting check below.
        String isDraft = "P";

        // This reads the same control as txt_discp_beh_inc_num above. The cleaned text is the
        // value that is written.
        TextBox txt_behavior_incident_number = (TextBox)fv_main.FindControl("txt_behavior_incident_number");
        string behIncidentNumber = txt_behavior_incident_number.Text;
        behIncidentNumber = Common_thread_safe.StringCleaner(behIncidentNumber);

        // first save info to the db
        MySqlConnection dbConn = new MySqlConnection(DataAccess.ConnectionString());

        // Attempt to create a new discipline behavior incident number (but not update an existing one).
        short yearSpec = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds a four-digit school-year key from the two year endings. For example, yearSpec
        // 2023 gives 23 and 24, so the key is "2324". For yearSpec 2099 the key is "9900".
        string match_year = String.Format("{0:00}{1:00}", (yearSpec % 100), ((yearSpec + 1) % 100));
        String compliancy = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        String sents_stateID = Utilities.GetStateIdFromRefNum(dbConn, pStuRefNum, match_year, Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);
        // A number is only generated when all four conditions hold: the student has a state ID for
        // this year, Common.IsRalvoBexDisciplineState is true, the behavior and first action make
        // the record reportable, and the incident-number box is blank.
        if ((sents_stateID != "") && (Common.IsRalvoBexDisciplineState()) && (Discipline.IsInterestingDisciplineRecordForStateReporting(disc_prbm_behav, cust_action1, "", isDraft, compliancy, false)) && (behIncidentNumber == ""))
        {
            behIncidentNumber = Discipline.GetNextAvailableBehaviorIncidentNumber(dbConn, yearSpec);
        }

        String cust_action2 = MySqlHelper.EscapeString(rcb_discp_cust_act_2.SelectedValue);

        String assign_remove_date2 = txt_discp_remv_date_2.Text;
        if (assign_remove_date2.Trim() != "")
        {
            DateTime rdt1 = Convert.ToDateTime(assign_remove_date2);
        }

        String discipline_removal_date2;
        if (txt_discp_remv_date_2.Text.Length > 0)
        {
            discipline_removal_date2 = "'" + Common_thread_safe.ReformatDateForMySQL(txt_discp_remv_date_2.Text) + "'";
        }
        else
        {
            discipline_removal_date2 = "NULL";
        }

        String removal_length2 = MySqlHelper.EscapeString(txt_discp_removal_length_2.Text);
        if (removal_length2 == "")
        {
            removal_length2 = "0";
        }

        String actual_removal_length2 = MySqlHelper.EscapeString(txt_discp_act_rmvl_len_2.Text);
        if (actual_removal_length2 == "")
        {
            actual_removal_length2 = "0";
        }

        String act_comp_date2 = txt_discp_act_comp_date_2.Text;
        if (act_comp_date2.Trim() != "")
        {
            DateTime adt1 = Convert.ToDateTime(act_comp_date2);
        }

        String discipline_action_comp_date2;
        if (txt_discp_act_comp_date_2.Text.Length > 0)
        {
            discipline_action_comp_date2 = "'" + Common_thread_safe.ReformatDateForMySQL(txt_discp_act_comp_date_2.Text) + "'";
        }
        else
        {
            discipline_action_comp_date2 = "NULL";
        }

        String modifiedterm2 = MySqlHelper.EscapeString(ddl_discp_modified_term_2.SelectedValue);

        bool earlyreinstatementcond2 = cb_early_reinstatement_condition_2.Checked;

        // This is the UpdateDate stamp as it was when the record was loaded into the form. The
        // concurrency check compares it with the database value.
        String update_date = ((TextBox)(fv_main.Row.FindControl("txt_update_date"))).Text;

        // A record number of 0 or less marks a record that has not been saved yet.
        if (rnum <= 0)
        {
            // Insert a new student_discipline_record.

            query = "INSERT INTO " + discipline_year_and_building_num_tablename + " (StuRefNum, ViolationCode, ConsequenceCode1, ConsequenceCode2, DateAndTime, Locations, IncidentLocation , ReportingPerson, Comment1, Comment2, RemovalDate, Removal2Date, BehaviorIncidentNumber, LengthInDays, LengthInDaysRemoval2, ActualRemovalLength, ActualRemoval2Length, ActionCompletedDate, ActionCompletedDate2, WeaponType, ModifiedTerm, ModifiedTerm2, SeriousBodilyInjury, EarlyReinstatementCondition, EarlyReinstatementCondition2, IsFinished, UpdateDate) " +
                    " VALUES (" + snum + " , '" + disc_prbm_behav + "' , '" + cust_action1 + "' , '" + cust_action2 + "' , "
                    + discp_date + " , '" + discp_location + "' , '" + discp_incident_location + "' , '" + ref_person_name + "' , '" + comment1 + "' , '"
                    + comment2 + "' , " + discipline_removal_date1 + " , " + discipline_removal_date2 + " , '" + behIncidentNumber + "' , '" + removal_length1 + "' , '" + removal_length2 + "' , '" + actual_removal_length1 + "' , '" + actual_removal_length2 + "' , "
                    + discipline_action_comp_date1 + " , " + discipline_action_comp_date2 + " , '" + weapon_type + "' , '" + modifiedterm + "' , '" + modifiedterm2 + "' , " + seriousbodilyinjury.ToString() + ", " + earlyreinstatementcond.ToString()
                    + ", " + earlyreinstatementcond2.ToString() + ", " + isFinished.ToString() + ", NOW());";

            // The returned identity becomes both the method result and the record ID passed to the
            // email.
            success = DataAccess.RunInsertTranReturnIdentity(query);

            // Only finished inserts send mail. An update that turns a draft into a finished record
            // goes through the other branch and sends none.
            if (isFinished)
            {
                // The raw control texts are passed here, not the cleaned or escaped versions used
                // in the SQL.
                EmailOfficeUsers(snum, txt_discp_ref_by.Text, discipline_date, discipline_time, disc_prbm_behav_str, discp_incident_location_str, txt_discp_comment_1.Text, success);
            }
        }
        else
        {
            // Update an existing student_discipline_record.

            // a check to see if the compared updated from and to dates are the same.
            // This check is to solve the issue where two users may be editing the same
            //    record on the same discipline incident and accidently overwrite a change made
            //    by the other user.
            
            if (concurrency_check_flag != 0) {
                // Query database to retrieve value to compare against passed in value (which it was loaded with originally to prevent overwrite to another user's change)
                DataTable valueToCompare = DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + discipline_year_and_building_num_tablename + " WHERE StuRefNum=" + pStuRefNum + " AND AutoSequenceID=" + Convert.ToInt32(record_number) + ";");
                // Rows[0] assumes the record still exists. The comparison is between strings, so
                // txt_update_date must hold the value in the same ToString format that the
                // DataTable produces.
                String UpdateDate_DBVal = valueToCompare.Rows[0]["UpdateDate"].ToString();
                
                if (update_date.CompareTo(UpdateDate_DBVal) != 0) {
                    // if the before and after values do not match - concurrency issue ==> stop the update    		
                    // inform the user of concurrency issue
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    // The form is reloaded with the other user's data. The early return skips the
                    // write, the LoadDisciplineList call and the panel update at the end.
                    LoadStudentDiscipline(pStuRefNum, Convert.ToInt16(record_number));
                    return Convert.ToInt32(record_number);      // ending this function here
                }
            }
            
            // Boolean.ToString gives True or False, which MySQL accepts as boolean keywords.
            // Setting UpdateDate=NOW() gives the row a new stamp, so any other form still holding
            // the old stamp fails the check above.
            query = "UPDATE " + discipline_year_and_building_num_tablename + "  SET DateAndTime=" + discp_date
                    + " , ViolationCode='" + disc_prbm_behav + "' , ConsequenceCode1='" + cust_action1 + "' , ConsequenceCode2='" + cust_action2 + "' , Locations='"
                    + discp_location + "' , IncidentLocation='" + discp_incident_location + "' , ReportingPerson='" + ref_person_name + "' , Comment1='"
                    + comment1 + "' , Comment2='" + comment2 + "' , RemovalDate=" + discipline_removal_date1 + " , Removal2Date=" + discipline_removal_date2
                    + " , BehaviorIncidentNumber='" + behIncidentNumber + "' , LengthInDays='" + removal_length1 + "' , LengthInDaysRemoval2='" + removal_length2 + "' , ActualRemovalLength='" + actual_removal_length1
                    + "' , ActualRemoval2Length='" + actual_removal_length2 + "' , ActionCompletedDate=" + discipline_action_comp_date1 + " , ActionCompletedDate2=" + discipline_action_comp_date2 + " , WeaponType='" + weapon_type
                    + "' , EarlyReinstatementCondition=" + earlyreinstatementcond.ToString() + ", EarlyReinstatementCondition2=" + earlyreinstatementcond2.ToString() + ", SeriousBodilyInjury=" + seriousbodilyinjury.ToString() + ", ModifiedTerm='" + modifiedterm + "' , ModifiedTerm2='" + modifiedterm2 + "' , IsFinished = " + isFinished.ToString() + ", UpdateDate=NOW() "
                    + " WHERE StuRefNum=" + pStuRefNum + "  AND AutoSequenceID=" + Convert.ToInt32(record_number) + ";";

            // This update does not check how many rows matched. A record number that does not
            // exist for this student changes nothing and still returns that number.
            DataAccess.RunNonQueryTransaction(query);

            success = Convert.ToInt32(record_number);
        }

        // The reload selects the first draft, or if there are no drafts the first finished record.
        // The form may therefore show a record other than the one just saved.
        LoadDisciplineList(snum);
        // The detail panel is refreshed so the reloaded form reaches the browser.
        update_panel_incident_detail.Update();
        return success;
    }

    /// <summary>
    /// Codes are compared as exact strings. Only "3001" through "3006" give true, so "3007" and "
    /// 3001" both give false.
    /// </summary>
    protected bool IsInterestingDisciplineRecordForRalvoBex(String action_1_code)
    {
        bool isInteresting = false;

        if ((action_1_code == "3001") || (action_1_code == "3002") || (action_1_code == "3003") ||
                (action_1_code == "3004") || (action_1_code == "3005") || (action_1_code == "3006"))
        {
            isInteresting = true;
        }

        return isInteresting;
    }
    
    /// <summary>
    /// Fills the drop-down with one entry per behavior incident number. Two fixed choices are
    /// placed above those entries.
    /// </summary>
    protected void LoadBehaviorIncidents(DropDownList ddl_behavior_incident_number)
    {
        string discipline_year_and_building_num_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string students_year_tablename = SqlTableDefinitions.GetAYearTablename("Students");

        // Retrieve table and field names.
        short yearSpec = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The building's state and the school year choose which behavior table, value column and
        // extra filter the join below uses.
        string compliancy = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string behaviorTableName = "";
        string behaviorValueField = "";
        string behaviorDescField = "";
        string behaviorFilterCol = "";
        string behaviorMaxFieldLength = "";
        string behaviorOptionalWhereClause = "";

        Discipline.GetBehaviorTableAndFieldNames(compliancy, yearSpec, ref behaviorTableName, ref behaviorValueField,
            ref behaviorDescField, ref behaviorFilterCol, ref behaviorMaxFieldLength, ref behaviorOptionalWhereClause, "");

        // CONVERT_TZ shifts stored times from this configured default zone to the district zone
        // before they are formatted for display.
        string districtDefaultTimezoneID = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Sorting on the %Y/%m/%d %H:%i string gives chronological order because every part is
        // zero-padded with the largest unit first. The two-digit-year Description text would not
        // sort correctly. GROUP BY keeps one row per incident number even when several students
        // share it.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT d.BehaviorIncidentNumber , DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + districtDefaultTimezoneID + "', '" + this.pDistrictTimeZoneValue + "'), '%Y/%m/%d %H:%i') AS IncidentDateAndTime , " +
                                                            "CONCAT(d.BehaviorIncidentNumber, ' ', DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + districtDefaultTimezoneID + "', '" + this.pDistrictTimeZoneValue + "'), '%m/%d/%y %H:%i'), ' ', ReportingPerson) AS Description " +
                                                        " FROM " + discipline_year_and_building_num_tablename + " d " +
                                                        " JOIN " + students_year_tablename + " s " +
                                                            " ON s.StuRefNum = d.StuRefNum " +
                                                        " LEFT JOIN " + behaviorTableName + " b " +
                                                            " ON b." + behaviorValueField + " = d.ViolationCode " +
                                                        " WHERE BehaviorIncidentNumber != '' " + behaviorOptionalWhereClause +
                                                        " GROUP BY BehaviorIncidentNumber " +
                                                        " ORDER BY IncidentDateAndTime DESC;");
        ddl_behavior_incident_number.DataTextField = "Description";
        ddl_behavior_incident_number.DataValueField = "BehaviorIncidentNumber";

        ddl_behavior_incident_number.DataSource = dt;
        // If DataBind throws, the list keeps whatever items it already had and still gets the two
        // fixed entries.
        try { ddl_behavior_incident_number.DataBind(); }
        catch (Exception) { }

        // Both items are inserted at index 0, so the final order is "Not Specified" (empty value),
        // then "Get New Incident ID" (-1), then the incidents.
        ddl_behavior_incident_number.Items.Insert(0, new ListItem("Get New Incident ID", "-1"));
        ddl_behavior_incident_number.Items.Insert(0, new ListItem("Not Specified", ""));
    }

    protected void LoadDisciplineList(String StuRefNum)
    {
        // Note that some "^" are displayed at the begin of the discp. name just to "lump" definitions together into
        // the drop down and also at view. Also please note that for some state with 'Pd' Para Education there are multiple
        // ACT definitions and the ',Pd' are actually stripped off for view
        string discipline_year_and_building_num_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        // Locally defined violations come from this table and are listed without a prefix. State
        // behavior codes get '*', and PBIS codes get '^'.
        string Violations_year_and_building_num_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

        int yearSpec = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        String compliancy = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string behaviorTableName = "";
        string behaviorValueField = "";
        string behaviorDescField = "";
        string behaviorFilterCol = "";
        string behaviorMaxFieldLength = "";
        string behaviorOptionalWhereClause = "";

        Discipline.GetBehaviorTableAndFieldNames(compliancy, yearSpec, ref behaviorTableName, ref behaviorValueField,
            ref behaviorDescField, ref behaviorFilterCol, ref behaviorMaxFieldLength, ref behaviorOptionalWhereClause, "");

        // A second lookup is made for the PBIS behavior table, alongside the one for the state's
        // table.
        String compliancyPBIS = "PBIS";
        string behaviorTableNamePBIS = "";
        string behaviorValueFieldPBIS = "";
        string behaviorDescFieldPBIS = "";
        string behaviorFilterColPBIS = "";
        string behaviorMaxFieldLengthPBIS = "";
        string behaviorOptionalWhereClausePBIS = "";
        
        Discipline.GetBehaviorTableAndFieldNames(compliancyPBIS, yearSpec, ref behaviorTableNamePBIS, ref behaviorValueFieldPBIS,
            ref behaviorDescFieldPBIS, ref behaviorFilterColPBIS, ref behaviorMaxFieldLengthPBIS, ref behaviorOptionalWhereClausePBIS, "");

        // express the behayvior code as a list of UNION
        DataTable custom_violations_view = DataAccess.RunSqlQuerywithDataTable(
            "SELECT d.ViolationCode FROM " + discipline_year_and_building_num_tablename +
            " d JOIN " + behaviorTableNamePBIS + " beh ON d.ViolationCode = beh." + behaviorValueFieldPBIS
            + " WHERE d.StuRefNum = " + StuRefNum + " " + behaviorOptionalWhereClausePBIS + " GROUP BY d.ViolationCode;");
        // extraQuery stays empty when none of the student's records use a PBIS code. Otherwise it
        // becomes a UNION limited to those codes, written without quotes. For example, codes 12
        // and 15 give "IN (12, 15)".
        String extraQuery = "";
        if (custom_violations_view.Rows.Count > 0)
        {
            extraQuery = "UNION SELECT " + behaviorValueFieldPBIS + " AS Vvalue , (CONCAT('^', " +  behaviorDescFieldPBIS
                + ")) AS Vtext , 'P' AS type FROM " + behaviorTableNamePBIS + " ";
            extraQuery = extraQuery + "WHERE " + behaviorValueFieldPBIS + " IN (";
            for (int i = 0; i < custom_violations_view.Rows.Count; i++)
            {
                string vi = custom_violations_view.Rows[i]["ViolationCode"].ToString();
                if (i == 0)
                {
                    extraQuery += vi;
                }
                else
                {
                    extraQuery = extraQuery + ", " + vi;
                }
            }
            extraQuery = extraQuery + ") " + behaviorOptionalWhereClausePBIS + " ";
        }

        // When a record's code matches none of the three sources, v1.Vtext is NULL, so the first
        // CONCAT is NULL and IFNULL falls back to "mm/dd/yy (Not Specified)".
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            "SELECT AutoSequenceID , " +
                "IFNULL(CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', v1.Vtext, ')'), CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), " +
                "' (Not Specified)')) AS Violation , v.IsFinished " +
                "FROM " + discipline_year_and_building_num_tablename + " v " +
                "LEFT JOIN " +
                "( " +
                    "SELECT " + behaviorValueField + " AS Vvalue, CONCAT('*', " +  behaviorDescField + ") AS Vtext, " +
                        "'P' AS type FROM " + behaviorTableName + " " + behaviorOptionalWhereClause + " " + extraQuery +
                    " UNION " +
                    " SELECT ViolationNumber AS Vvalue, Violation AS Vtext, 'U' AS type FROM " + Violations_year_and_building_num_tablename + " " +
                    "WHERE Violation <> ''" +
                ") v1 ON v.ViolationCode = v1.Vvalue " +
                "WHERE v.StuRefNum = " + StuRefNum + " " +
                "ORDER BY v.DateAndTime ASC;");

        // Each view is copied to its own table. A row whose IsFinished is NULL matches neither
        // filter and appears in neither list.
        DataView completedView = new DataView(dt);
        completedView.RowFilter = "IsFinished = True";
        DataView notFinishedView = new DataView(dt);
        notFinishedView.RowFilter = "IsFinished = False";
        DataTable completed = completedView.ToTable();
        DataTable notFinished = notFinishedView.ToTable();

        Int32 draftRecs = notFinished.Rows.Count;
        Int32 numOfRecs = completed.Rows.Count;

        lbox_discpRecs.DataTextField = "Violation";
        lbox_discpRecs.DataValueField = "AutoSequenceID";

        lbox_discpRecs.DataSource = completed;
        lbox_discpRecs.DataBind();

        lbox_draft_discpRecs.DataTextField = "Violation";
        lbox_draft_discpRecs.DataValueField = "AutoSequenceID";

        lbox_draft_discpRecs.DataSource = notFinished;
        lbox_draft_discpRecs.DataBind();
            
        // Drafts take precedence. If the student has any draft, the first draft is loaded and the
        // email button is hidden. Finished records are loaded only when there are no drafts.
        if (draftRecs > 0)
        {
            ph_drafts.Visible = true;
            if (btn_email_selected.Visible)
            {
                btn_email_selected.Visible = false;
            }

            lbox_draft_discpRecs.SelectedIndex = 0;

            if (lbox_draft_discpRecs.SelectedValue == "")
            {
                lbox_draft_discpRecs.SelectedIndex = 0;
            }
            // pStuRecNumDisc tracks the record shown in the form, here the first draft by date.
            pStuRecNumDisc = Convert.ToInt32(lbox_draft_discpRecs.SelectedValue);

            Int16 discpId = Convert.ToInt16(notFinished.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentDiscipline(StuRefNum, discpId);
            update_panel_discpRecs_lists.Update();
        }
        else if (numOfRecs > 0)
        {
            ph_drafts.Visible = false;
            if (!btn_email_selected.Visible)
            {
                btn_email_selected.Visible = true;
            }

            lbox_discpRecs.SelectedIndex = 0;

            if (lbox_discpRecs.SelectedValue == "")
            {
                lbox_discpRecs.SelectedIndex = 0;
            }
            pStuRecNumDisc = Convert.ToInt32(lbox_discpRecs.SelectedValue);

            // This takes the first row of the full result, not of completed. With no drafts the
            // two are the same unless a row has a NULL IsFinished.
            Int16 discpId = Convert.ToInt16(dt.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentDiscipline(StuRefNum, discpId);
            update_panel_discpRecs_lists.Update();
        }
        else
        {
            ph_drafts.Visible = false;
            btn_email_selected.Visible = false;

            // 0 is passed as the record ID when the student has no finished or draft records.
            LoadStudentDiscipline(StuRefNum, 0);
            update_panel_discpRecs_lists.Update();
        }
    }

    /// <summary>
    /// Maps a nullable database flag to a bool. DBNull gives false, and any other value goes
    /// through Convert.ToBoolean, so 1 gives true and 0 gives false.
    /// </summary>
    protected bool CheckValue(object obj)
    {
        if (!obj.Equals(DBNull.Value))
        {
            return Convert.ToBoolean(obj);
        }
        else
        {
            return false;
        }
    }

    // Highlights the given record in the discipline list (or the draft list) ... if the value is kSelectFirstRecord
    //    select the first record ... if the value is kSelectNothing, select nothing.
    protected void HighlightRecordFromDisciplineList(int recordID)
    {
        // The hidden field holds "True" or "False". True selects the finished list and false
        // selects the draft list. Any other text makes Convert.ToBoolean throw.
        if (Convert.ToBoolean(hdn_lbox_working_in.Value))
        {
            // set values using discipline listbox
            if (recordID == kSelectNothing) {
                lbox_discpRecs.SelectedIndex = -1;
            } else if (recordID == kSelectFirstRecord) {
                if (lbox_discpRecs.Items.Count > 0) {
                    lbox_discpRecs.SelectedIndex = 0;
                }
                else {
                    lbox_discpRecs.SelectedIndex = -1;
                }
            } else {
                // If no item has the requested ID, the finished list keeps its current selection.
                for (Int16 i = 0; i < lbox_discpRecs.Items.Count; i++)
                {
                    if (Convert.ToInt32(lbox_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }
            
            // regardless of what we found set the draft listbox to have nothing selected
            lbox_draft_discpRecs.SelectedIndex = -1;
        }
        else
        {
            // set values using draft discipline listbox
            if (recordID == kSelectNothing)
            {
                // Unlike the finished branch, this branch leaves the finished list's selection as
                // it is.
                lbox_draft_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == kSelectFirstRecord)
            {
                if (lbox_draft_discpRecs.Items.Count > 0)
                {
                    lbox_draft_discpRecs.SelectedIndex = 0;
                }
                else
                {
                    lbox_draft_discpRecs.SelectedIndex = -1;
                }
            }
            else
            {
                // If no draft has the requested ID, the draft list keeps its current selection.
                for (Int16 i = 0; i < lbox_draft_discpRecs.Items.Count; i++)
                {
                    if (Convert.ToInt32(lbox_draft_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_draft_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }
        }
    }

    protected void LoadPastYearsDisciplineRecordViewSettings()
    {
        // "Current" is used when no preference has been saved. The key is shared with the save
        // method below.
        ddl_past_year_view_options.SelectedValue = Common.LoadPreference("DisciplineRecords_ViewOption", "Current");
    }

    protected void SavePastYearsDisciplineRecordViewSettings()
    {
        Common.SavePreference("DisciplineRecords_ViewOption", ddl_past_year_view_options.SelectedValue);
    }

    /// <summary>
    /// The empty DropDownList only fills LoadBehaviorList's second parameter. The typed text is
    /// cleaned before it is passed on.
    /// </summary>
    protected void rcb_problem_behavior_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox rcb = (RadComboBox)sender;
        DropDownList ddl = new DropDownList();
        
        LoadBehaviorList(rcb, ddl, pStuRefNum, 0, Common_thread_safe.StringCleaner(e.Text));
    }
    
    protected void rcb_action1_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox rcb = (RadComboBox)sender;
        DropDownList ddl = new DropDownList();
                        
        // The 1 here and the 2 in the next handler tell LoadActionList which action slot it is
        // filling.
        LoadActionList(rcb, ddl, pStuRefNum, 0, 1, Common_thread_safe.StringCleaner(e.Text));
    }

    protected void rcb_action2_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox rcb = (RadComboBox)sender;
        DropDownList ddl = new DropDownList();
                        
        LoadActionList(rcb, ddl, pStuRefNum, 0, 2, Common_thread_safe.StringCleaner(e.Text));
    }

    /// <summary>
    /// Clearing the text removes typed input that matched no item, so the box does not show a value
    /// that will not be saved.
    /// </summary>
    protected void rcb_problem_behavior_SelectedIndexChanged(Object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox rcb = (RadComboBox)sender;
        if (rcb.SelectedValue == "")
        {
            rcb.Text = "";
            rcb.Focus();
        }
    }
    
    protected void rcb_action1_SelectedIndexChanged(Object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox rcb = (RadComboBox)sender;
        
        String sel_cust_action = rcb.SelectedValue;

        // The expulsion test depends on the building's state. Only the first action affects the
        // modified term and early reinstatement fields, and only the slot-1 versions are cleared.
        // Slot 2 is never reset by this handler.
        if (ralvobex_zenretix.IsExpulsion(sel_cust_action, Lic_Specs.GetABuildingSpecsByIndex(0).lic_State))
        {
            // user needs to fill in the Modified Term info ... and the ERI is highly recommanded

            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EnterExpulsionInfo", "<script language='javascript'>alert('Enter Early Reinstatement and modified Term information.'); </script>", false);
        }
        else
        {
            // we no longer want the user to use the Modified Term info or the ERI

            // Get a reference to the form view containing this combo box
            FormView fv = (FormView)rcb.NamingContainer;
             
            // Get references to Modified Term 
            DropDownList ddl_mod1 = (DropDownList)fv.FindControl("ddl_modified_term_1");
            
            // Clear these values
            if (ddl_mod1.SelectedValue != "")
            {
                ddl_mod1.SelectedValue = "";
            }

            // Get a reference to ERI
            CheckBox eri = (CheckBox)fv.FindControl("cb_early_reinstatement_condition_1");

            // Clear eri
            eri.Checked = false;
        }

        // This runs after the expulsion handling, so an empty selection also clears modified term
        // 1 and early reinstatement 1.
        if (sel_cust_action == "")
        {
            rcb.Text = "";
            rcb.Focus();
        }
    }
    
    /// <summary>
    /// The second action gets no expulsion handling. It only has its stray text cleared.
    /// </summary>
    protected void rcb_action2_SelectedIndexChanged(Object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox rcb = (RadComboBox)sender;
        if (rcb.SelectedValue == "")
        {
            rcb.Text = "";
            rcb.Focus();
        }
    }
}
