using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PrireTia;
using Telerik.Web.UI;
using TelmeLio;
using GalmeNia;
using TelveRen;

public partial class Discipline_Edit_Student_Records_IA : System.Web.UI.Page
{
    #region Database Fxns

    // Description:
    //    - inserts a new discipline record or updates the existing one for the student
    // Inputs:
    //    - snum (string) - the student refnum
    //    - rnum (int) - the record number (0 or less for a new record)
    //    - isFinished (bool) - whether the record is finished or a draft
    // Returns:
    //    - the record number of the inserted or updated record
    protected int UpdateStudentDiscipline(string snum, int rnum, bool isFinished)
    {
        string tableName;

        tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        int rcount;

        // controls in the discipline record
        TextBox txt_date = (TextBox) fv_main.FindControl("txt_date");
        TextBox txt_time = (TextBox) fv_main.FindControl("txt_time");
        TextBox txt_behavior_incident_number = (TextBox) fv_main.FindControl("txt_behavior_incident_number");
        DropDownList ddl_perpetrator_or_victim = (DropDownList) fv_main.FindControl("ddl_perpetrator_or_victim");
        TextBox txt_referred_by = (TextBox) fv_main.FindControl("txt_referred_by");
        DropDownList ddl_incident_location = (DropDownList) fv_main.FindControl("ddl_incident_location");
        DropDownList ddl_instructional_format = (DropDownList) fv_main.FindControl("ddl_instructional_format");
        TextBox txt_location_by = (TextBox) fv_main.FindControl("txt_location_by");
        RadComboBox rcb_problem_behavior = (RadComboBox) fv_main.FindControl("rcb_problem_behavior");
        PlaceHolder ph_assault_propertyDamage_bodilyInjury = (PlaceHolder) fv_main.FindControl("ph_assault_propertyDamage_bodilyInjury");
        CheckBox cb_assault = (CheckBox) fv_main.FindControl("cb_assault");
        CheckBox cb_property_damage = (CheckBox) fv_main.FindControl("cb_property_damage");
        CheckBox cb_bodily_injury = (CheckBox) fv_main.FindControl("cb_bodily_injury");
        DropDownList ddl_severity = (DropDownList) fv_main.FindControl("ddl_severity");
        DropDownList ddl_weapon = (DropDownList) fv_main.FindControl("ddl_weapon");
        DropDownList ddl_motivation = (DropDownList) fv_main.FindControl("ddl_motivation");
        DropDownList ddl_seclusion_restraint = (DropDownList) fv_main.FindControl("ddl_seclusion_restraint");
        DropDownList ddl_unsafe_choice = (DropDownList) fv_main.FindControl("ddl_unsafe_choice");
        RadComboBox rcb_action1 = (RadComboBox) fv_main.FindControl("rcb_action1");
        DropDownList ddl_expulsion_zero_tolerance = (DropDownList) fv_main.FindControl("ddl_expulsion_zero_tolerance");
        TextBox txt_removal_date = (TextBox) fv_main.FindControl("txt_removal_date");
        TextBox txt_removal_length = (TextBox) fv_main.FindControl("txt_removal_length");
        TextBox txt_action_completed_date = (TextBox) fv_main.FindControl("txt_action_completed_date");
        RadComboBox rcb_action2 = (RadComboBox) fv_main.FindControl("rcb_action2");
        DropDownList ddl_expulsion_zero_tolerance2 = (DropDownList) fv_main.FindControl("ddl_expulsion_zero_tolerance2");
        TextBox txt_removal_date2 = (TextBox) fv_main.FindControl("txt_removal_date2");
        TextBox txt_removal_length2 = (TextBox) fv_main.FindControl("txt_removal_length2");
        TextBox txt_action_completed_date2 = (TextBox) fv_main.FindControl("txt_action_completed_date2");
        TextBox txt_comment1 = (TextBox) fv_main.Row.FindControl("txt_comment1");
        TextBox txt_comment2 = (TextBox) fv_main.Row.FindControl("txt_comment2");
        // variables
        string date;
        string date_string = txt_date.Text;
        if (date_string.Length > 0)
        {
            date = date_string;
        }
        else
        {
            date = "NULL";
        }
        string time = txt_time.Text;
        time = time.Trim();
        string reportingPerson = txt_referred_by.Text.Trim();
        reportingPerson = Common_thread_safe.StringCleaner(reportingPerson);

        string locations = txt_location_by.Text;
        locations = Common_thread_safe.StringCleaner(locations);

        string actionCode1 = rcb_action1.SelectedValue;
        string actionCode2 = rcb_action2.SelectedValue;
        string comment1 = txt_comment1.Text;
        comment1 = Common_thread_safe.StringCleaner(comment1);
        string comment2 = txt_comment2.Text;
        comment2 = Common_thread_safe.StringCleaner(comment2);
        string recnum = ((TextBox) fv_main.Row.FindControl("txt_recordnumber")).Text;

        string removalDate;
        if (txt_removal_date.Text.Length > 0)
            removalDate = "'" + EscapeSqlValue(Common_thread_safe.ReformatDateForMySQL(txt_removal_date.Text)) + "'";
        else
            removalDate = "NULL";

        string removalDate2;
        if (txt_removal_date2.Text.Length > 0)
            removalDate2 = "'" + EscapeSqlValue(Common_thread_safe.ReformatDateForMySQL(txt_removal_date2.Text)) + "'";
        else
            removalDate2 = "NULL";

        string removalLength = txt_removal_length.Text;
        if (removalLength == "")
        {
            removalLength = "0";
        }

        string removalLength2 = txt_removal_length2.Text;
        if (removalLength2 == "")
        {
            removalLength2 = "0";
        }

        string actionCompletedDate;
        string actionCompletedDate2;

        // Check to see if incident number is blank and insert the next available behavior incident number if so...
        string incidentNum = txt_behavior_incident_number.Text;
        incidentNum = Common_thread_safe.StringCleaner(incidentNum);
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if (incidentNum == "" && Discipline.IsInterestingDisciplineRecordForSRI(actionCode1))
        {
            incidentNum = Discipline.GetNextAvailableBehaviorIncidentNumber(conn, schoolYear);
        }

        string locationCode = ddl_incident_location.SelectedValue;
        string locationName = ddl_incident_location.SelectedItem.Text;
        string instructionalFormat = ddl_instructional_format.SelectedValue;

        string behaviorText;
        string behaviorCode;
        string weapon;
        string unsafeChoice;
        string severity;
        string motivation;
        string seclusion;
        string zeroTolerance1;
        string zeroTolerance2;
        string perpetratorOrVictim = ddl_perpetrator_or_victim.SelectedValue;
        if (perpetratorOrVictim == "V")
        {
            behaviorText = "";
            behaviorCode = "0";
            weapon = "N";
            unsafeChoice = "0";
            severity = "0";
            motivation = "0";
            seclusion = "0";
            zeroTolerance1 = "99";
            zeroTolerance2 = "99";
            removalLength = "0";
            removalLength2 = "0";
        }
        else
        {
            behaviorText = rcb_problem_behavior.SelectedItem.Text;
            behaviorCode = rcb_problem_behavior.SelectedValue;
            weapon = ddl_weapon.SelectedValue;
            unsafeChoice = ddl_unsafe_choice.SelectedValue;
            severity = ddl_severity.SelectedValue;
            motivation = ddl_motivation.SelectedValue;
            seclusion = ddl_seclusion_restraint.SelectedValue;
            zeroTolerance1 = ddl_expulsion_zero_tolerance.SelectedValue;
            zeroTolerance2 = ddl_expulsion_zero_tolerance2.SelectedValue;
        }

        if (!ph_assault_propertyDamage_bodilyInjury.Visible)
        {
            cb_assault.Checked = false;
            cb_property_damage.Checked = false;
            cb_bodily_injury.Checked = false;
        }

        behaviorCode = EscapeSqlValue(behaviorCode);
        actionCode1 = EscapeSqlValue(actionCode1);
        actionCode2 = EscapeSqlValue(actionCode2);
        locationCode = EscapeSqlValue(locationCode);
        instructionalFormat = EscapeSqlValue(instructionalFormat);
        weapon = EscapeSqlValue(weapon);
        unsafeChoice = EscapeSqlValue(unsafeChoice);
        severity = EscapeSqlValue(severity);
        motivation = EscapeSqlValue(motivation);
        seclusion = EscapeSqlValue(seclusion);
        zeroTolerance1 = EscapeSqlValue(zeroTolerance1);
        zeroTolerance2 = EscapeSqlValue(zeroTolerance2);
        perpetratorOrVictim = EscapeSqlValue(perpetratorOrVictim);
        removalLength = EscapeSqlValue(removalLength);
        removalLength2 = EscapeSqlValue(removalLength2);

        string time_string;
        if ((time != "") && (date != "NULL"))
        {
            DateTime time_date_time = Convert.ToDateTime(time);
            time_string = time_date_time.ToString("HH:mm:ss");
            date = date + " " + time_string;
        }

        // If incidentDate is not null, insert into database and convert to System time 
        if (date != "NULL")
        {
            date = Common_thread_safe.ReformatDateTimeForMySQL((TimeZoneInfo.ConvertTime(Convert.ToDateTime(date), 
                TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local)).ToString());
            date = "'" + Common_thread_safe.ReformatDateTimeForMySQL(date) + "'";
        }

        if (txt_action_completed_date.Text.Length > 0)
            actionCompletedDate = "'" + EscapeSqlValue(Common_thread_safe.ReformatDateForMySQL(txt_action_completed_date.Text)) + "'";
        else
            actionCompletedDate = "NULL";

        if (txt_action_completed_date2.Text.Length > 0)
            actionCompletedDate2 = "'" + EscapeSqlValue(Common_thread_safe.ReformatDateForMySQL(txt_action_completed_date2.Text)) + "'";
        else
            actionCompletedDate2 = "NULL";

        string currentTime = ((TextBox) fv_main.Row.FindControl("txt_update_date")).Text;

        if (rnum <= 0) // New Record
        {
            rcount = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + tableName + " (StuRefNum, ViolationCode, ConsequenceCode1, ConsequenceCode2, "
                                                            + "DateAndTime, Locations, IncidentLocation , InstructionalFormat , ReportingPerson, Comment1, Comment2, RemovalDate, "
                                                            + "Removal2Date, BehaviorIncidentNumber, IsAssault , IsPropertyDamage , SeriousBodilyInjury , LengthInDays, "
                                                            + "LengthInDaysRemoval2, WeaponType, UnSafeChoice, Severity, Motivation, SeclusionRestraint, ExpulsionZeroTolerance, "
                                                            + "ExpulsionZeroTolerance2, ActionCompletedDate, ActionCompletedDate2, PerpetratorOrVictim, IsFinished, UpdateDate)"
                                                            + "  VALUES (" + snum + " , '" + behaviorCode + "' , '" + actionCode1 + "' , '" + actionCode2 + "' , " + date + " , '" + locations + "' , '"
                                                            + locationCode + "' , '" + instructionalFormat + "' , '" + reportingPerson + "' , '" + comment1 + "' , '" + comment2 + "' , "
                                                            + removalDate + " , " + removalDate2 + " , '" + incidentNum + "' , "
                                                            + (cb_assault.Checked ? "1" : "0") + ", " + (cb_property_damage.Checked ? "1" : "0") + ", "
                                                            + (cb_bodily_injury.Checked ? "1" : "0") + ", '" + removalLength + "' , '" + removalLength2 + "' , '"
                                                            + weapon + "' , '" + unsafeChoice + "' , '" + severity + "' , '" + motivation + "' , '" + seclusion + "' , '" + zeroTolerance1 + "' , '"
                                                            + zeroTolerance2 + "' , " + actionCompletedDate + " , " + actionCompletedDate2 + " , '" + perpetratorOrVictim
                                                            + "' , " + isFinished.ToString() + ", NOW()); ");

            if (isFinished)
            {
                EmailOfficeUsers(snum, txt_referred_by.Text, date_string, time, behaviorText, locationName, txt_comment1.Text, rcount);

                // CT File - RalvoBex Event...
                if (Common.IsInterestingSifStudent(snum))
                {
                    Common.Insert_SIF_Event(snum, "ADD", "DisciplineIncident", "A", "New Incident.");
                }
            }
        }
        else // Updating Record
        {
            recnum = Convert.ToInt32(recnum).ToString();

            // check if the data has been updated by another user (Concurrency)
            // concurrency_check_flag == 0 means that the user has not clicked off the page so there are no previous updates to conflict
            if (concurrency_check_flag != 0)
            {
                string lastCheckedTime = DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + tableName
                                                                             + " WHERE StuRefNum=" + pStuRefNum + " AND AutoSequenceID=" + recnum + ";").Rows[0]["UpdateDate"].ToString();
                if (currentTime.CompareTo(lastCheckedTime) != 0)
                {
                    ScriptManager.RegisterClientScriptBlock((Page) this, typeof(Page), "concurrencyScript",
                        "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

                    // reload the same record and return to refresh the lastcheckedtime hidden field
                    LoadStudentDiscipline(pStuRefNum, Convert.ToInt32(recnum));
                    return Convert.ToInt32(recnum);
                }
            }


            DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET DateAndTime=" + date + " , ViolationCode='"
                                              + behaviorCode + "' , ConsequenceCode1='" + actionCode1 + "' , ConsequenceCode2='"
                                              + actionCode2 + "' , Locations='" + locations + "' , IncidentLocation='"
                                              + locationCode + "' , InstructionalFormat='" + instructionalFormat + "' , ReportingPerson='" + reportingPerson + "' , Comment1='"
                                              + comment1 + "' , Comment2='" + comment2 + "' , RemovalDate=" + removalDate + " , Removal2Date=" + removalDate2
                                              + " , BehaviorIncidentNumber='" + incidentNum + "' , IsAssault="
                                              + (cb_assault.Checked ? "1" : "0") + ", IsPropertyDamage=" + (cb_property_damage.Checked ? "1" : "0") + ", SeriousBodilyInjury="
                                              + (cb_bodily_injury.Checked ? "1" : "0") + ", LengthInDays='" + removalLength + "' , LengthInDaysRemoval2='" + removalLength2 + "' , WeaponType='"
                                              + weapon + "' , UnSafeChoice='" + unsafeChoice + "' , Severity='" + severity + "' , Motivation='" + motivation + "' , SeclusionRestraint='" + seclusion + "' , ExpulsionZeroTolerance='"
                                              + zeroTolerance1 + "' , ExpulsionZeroTolerance2='" + zeroTolerance2 + "' , ActionCompletedDate=" + actionCompletedDate + " , ActionCompletedDate2=" + actionCompletedDate2
                                              + " , PerpetratorOrVictim='"
                                              + perpetratorOrVictim + "' , IsFinished = " + isFinished.ToString() + " , UpdateDate=NOW() "
                                              + " WHERE StuRefNum=" + pStuRefNum + "  AND AutoSequenceID=" + recnum + ";");

            rcount = Convert.ToInt32(recnum);

            //CT File - RalvoBex Event...
            if (Common.IsInterestingSifStudent(pStuRefNum) & isFinished)  // Only send a SIF event once the record has been marked isFinished = True!
            {
                Common.Insert_SIF_Event(pStuRefNum, "UPDATE", "DisciplineIncident", "A", "Update Incident.");
            }
        }

        LoadDisciplineList(snum);
        update_panel_incident_detail.Update();
        return rcount;
    }

    // 12/09/13
    // This function is very similar to the one on the Discipline records page except that it also adds a description made up of the
    //    behavior incident number, violation name (used to be code), ReportingPerson
    protected void LoadBehaviorIncidents(DropDownList ddl)
    {
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        short incidentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string userState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string behaviorTableName = "";
        string behaviorValueFieldName = "";
        string behaviorTextFieldName = "";
        string offenseCodesTableName = "";
        string expellTableName = "";
        string actionTableName = "";

        string whereClauseInactiveChecker = "";
        Discipline.GetBehaviorTableAndFieldNames(userState, incidentYear, ref behaviorTableName, ref behaviorValueFieldName, ref behaviorTextFieldName, ref offenseCodesTableName, ref expellTableName, ref actionTableName, whereClauseInactiveChecker);
        string defaultTimeZoneInSystemSettings = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Include the date of the incident...
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT d.BehaviorIncidentNumber , d.ReportingPerson , " +
            "DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + defaultTimeZoneInSystemSettings + "', '" + pDistrictTimeZoneValue + "'), " +
            "'%Y/%m/%d %H:%i') AS IncidentDateAndTime , CONCAT(d.BehaviorIncidentNumber, ' ', DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + defaultTimeZoneInSystemSettings + "', '" + pDistrictTimeZoneValue + "'), '%m/%d/%y %H:%i'), ' ', d.ReportingPerson) AS Description"
                                  + " FROM " + tableName + " d"
                                  + " JOIN " + studentsTableName + " s"
                                  + " ON s.StuRefNum = d.StuRefNum"
                                  + " LEFT JOIN " + behaviorTableName + " b"
                                  + " ON b." + behaviorValueFieldName + " = d.ViolationCode"
                                  + " WHERE d.BehaviorIncidentNumber != '' " + whereClauseInactiveChecker
                                  + " GROUP BY d.BehaviorIncidentNumber"
                                  + " ORDER BY d.DateAndTime DESC;");

        ddl.DataTextField = "Description";
        ddl.DataValueField = "BehaviorIncidentNumber";
        ddl.DataSource = dt;
        try
        {
            ddl.DataBind();
        }
        catch (Exception)
        {
        }

        ddl.Items.Insert(0, new ListItem("Get New Incident ID", "-1"));
        ddl.Items.Insert(0, new ListItem("Not Specified", ""));
    }


    // Description:
    //    - loads the "list" of DisciplineRecords for the currently selected student (in the LEFT panel of the page)
    // Inputs:
    //    - StuRefNum (string) - the student refnum
    // Returns:
    //    - NA
    protected void LoadDisciplineList(string StuRefNum)
    {
        string disciplineViolationsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string vtableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

        short incidentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string userState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string behaviorTableName = "";
        string behaviorValueFieldName = "";
        string behaviorTextFieldName = "";
        string offenseCodesTableName = "";
        string expellTableName = "";
        string actionTableName = "";

        string whereClauseInactiveChecker = "";
        Discipline.GetBehaviorTableAndFieldNames(userState, incidentYear, ref behaviorTableName, ref behaviorValueFieldName,
            ref behaviorTextFieldName, ref offenseCodesTableName, ref expellTableName, ref actionTableName, whereClauseInactiveChecker);

        // sort the datatable
        DataTable list;
        list = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , "
                                              + "(CASE WHEN v.PerpetratorOrVictim = 'V' THEN CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'),' (', 'Victim', ')') "
                                              + "WHEN v1.Vtext IS NOT NULL THEN CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', v1.Vtext, ')') "
                                              + "ELSE CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (Not Specified)') END) AS Violation,"
                                              + " IsFinished "
                                              + "FROM " + disciplineViolationsTableName + " v "
                                              + "LEFT JOIN ( SELECT " + behaviorValueFieldName + " as Vvalue, Concat('*', " + behaviorTextFieldName + ") as Vtext, 'P' as type "
                                              + "FROM " + behaviorTableName + " " + whereClauseInactiveChecker + "  UNION  "
                                              + "SELECT ViolationNumber as Vvalue, Violation as Vtext, 'U' as type "
                                              + "FROM " + vtableName + "  "
                                              + "WHERE Violation <> '' "
                                              + ") v1 ON v.ViolationCode = v1.Vvalue "
                                              + "WHERE v.StuRefNum = " + StuRefNum + " "
                                              + "ORDER BY v.DateAndTime ASC;");

        DataView dv_save = new DataView(list);
        dv_save.RowFilter = "IsFinished = True";

        DataView dv_draft = new DataView(list);
        dv_draft.RowFilter = "IsFinished = False";

        DataTable dt_saved = dv_save.ToTable();
        DataTable dt_draft = dv_draft.ToTable();
        int draftRecordCount = dt_draft.Rows.Count;
        int savedRecordCount = dt_saved.Rows.Count;

        //add the options to the drop down list
        lbox_discpRecs.DataTextField = "Violation";
        lbox_discpRecs.DataValueField = "AutoSequenceID";
        lbox_discpRecs.DataSource = dt_saved;
        lbox_discpRecs.DataBind();

        lbox_draft_discpRecs.DataTextField = "Violation";
        lbox_draft_discpRecs.DataValueField = "AutoSequenceID";
        lbox_draft_discpRecs.DataSource = dt_draft;
        lbox_draft_discpRecs.DataBind();

        // HEADS UP:  The drafts list is given precedence over the saved list for selection...
        if (draftRecordCount > 0)
        {
            ph_drafts.Visible = true;
            btn_email_selected.Visible = false;
            btn_email_selected.Visible = true;

            // Make sure listbox selected index is cleared for the saved records window, but not for the draft list (since we want to select the 1st draft record)...
            lbox_discpRecs.SelectedIndex = -1;

            // If now draft records are selected/highlighted, then select the first one in the list...
            lbox_draft_discpRecs.SelectedIndex = 0;
            if (lbox_draft_discpRecs.SelectedValue == "")
                lbox_draft_discpRecs.SelectedIndex = 0;

            //store the currently selected DisciplineStudentRecord
            pStuRecNumDisc = Convert.ToInt32(lbox_draft_discpRecs.SelectedValue);

            int first_record = Convert.ToInt32(dt_draft.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentDiscipline(StuRefNum, first_record);
        }
        else if (savedRecordCount > 0)
        {
            ph_drafts.Visible = false;
            btn_email_selected.Visible = true;

            // Make sure listbox selected index is cleared for the draft records window, but not for the saved list (since we want to select the 1st saved record)...
            lbox_draft_discpRecs.SelectedIndex = -1;

            // If now saved records are selected/highlighted, then select the first one in the list...
            lbox_discpRecs.SelectedIndex = 0;
            if (lbox_discpRecs.SelectedValue == "")
                lbox_discpRecs.SelectedIndex = 0;

            //store the currently selected DisciplineStudentRecord
            pStuRecNumDisc = Convert.ToInt32(lbox_discpRecs.SelectedValue);

            int first_record = Convert.ToInt32(dt_saved.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentDiscipline(StuRefNum, first_record);
        }
        else // Neither drafts nor fully saved records exist for the selected student...
        {
            ph_drafts.Visible = false;
            btn_email_selected.Visible = false;

            LoadStudentDiscipline(StuRefNum, 0);
        }

        update_panel_discpRecs_lists.Update();
    }

    #endregion Database Fxns

    #region Data handling

    // Description:
    //    - checks if the value is not DBNull and returns the value
    // Inputs:
    //    - obj (object) - object to be checked
    // Returns:
    //    - the boolean value, or false if the value is DBNull
    protected bool CheckValue(object obj)
    {
        return !obj.Equals(DBNull.Value) ? Convert.ToBoolean(obj) : false;
    }

    // Description:
    //    - escapes a value for use inside a quoted MySQL string literal
    private static string EscapeSqlValue(string value)
    {
        return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "");
    }

    #endregion Data handling

    #region ListSelection

    // Description:
    //    - highlight the selected discp record in the list (could be in EITHER the saved records list or the draft records list)
    // Inputs:
    //    - recordID (int) - the ID of the record to highlight in the list
    // Returns:
    //    - NA
    protected void HighlightRecordFromDisciplineList(int recordID)
    {
        if (Convert.ToBoolean(hdn_lbox_working_in.Value) == true)
        {
            if (recordID == kSelectNothing)
            {
                lbox_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == kSelectFirstRecord)
            {
                if (lbox_discpRecs.Items.Count > 0) // make sure the listbox actually has items
                    lbox_discpRecs.SelectedIndex = 0;
                else
                    lbox_discpRecs.SelectedIndex = -1;
            }
            else // select the specified id
            {
                for (short i = 0; i < lbox_discpRecs.Items.Count; i++)
                {
                    if (Convert.ToInt32(lbox_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }

            // Make sure the other listbox (for these purposes, it's the draft list box) has no records selected...
            lbox_draft_discpRecs.SelectedIndex = -1;
        }
        else // Must be draft records we're highlighting (if record exists in the draft list)...
        {
            if (recordID == kSelectNothing)
            {
                lbox_draft_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == kSelectFirstRecord)
            {
                if (lbox_draft_discpRecs.Items.Count > 0) // make sure the listbox actually has items
                    lbox_draft_discpRecs.SelectedIndex = 0;
                else
                    lbox_draft_discpRecs.SelectedIndex = -1;
            }
            else // select the specified id
            {
                for (short i = 0; i < lbox_draft_discpRecs.Items.Count; i++)
                {
                    if (Convert.ToInt32(lbox_draft_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_draft_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }

            // Make sure the other listbox (for these purposes, it's the saved list box) has no records selected...
            lbox_discpRecs.SelectedIndex = -1;
        }
    }

    #endregion ListSelection

    // Description:
    //    - loads the user preferences for the display of past years discipline records
    // Inputs:
    //    - NA
    // Returns:
    //    - NA
    protected void LoadPastYearsDisciplineRecordViewSettings()
    {
        ddl_past_year_view_options.SelectedValue = Common.LoadPreference("DisciplineRecords_ViewOption", "Current");
    }

    // Description:
    //    - saves the user preferences for the display of past years discipline records
    // Inputs:
    //    - NA
    // Returns:
    //    - NA
    protected void SavePastYearsDisciplineRecordViewSettings()
    {
        Common.SavePreference("DisciplineRecords_ViewOption", ddl_past_year_view_options.SelectedValue);
    }

    #region Web Control Events
    // Description:
    //    - when the user clicks in the rcb, populate the list with behaviors from the user's district
    // Inputs:
    //    - sender (object) - the RadComboBox
    //    - e (EventArgs) - contains radcombobox info
    // Returns:
    //    - NA
    protected void rcb_problem_behavior_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox rcb = (RadComboBox)sender;
        // passes a dummy dropdown list to the function because we don't need it for our purposes
        LoadBehaviorList(rcb, new DropDownList(), pStuRefNum, 0, Common_thread_safe.StringCleaner(e.Text));
    }

    // Description:
    //    - on item request (on first click and keystroke) load actions from the user's district
    // Inputs:
    //    - sender (object) - the RadComboBox
    //    - e (EventArgs) - contains RadComboBox info
    // Returns:
    //    - NA
    protected void rcb_action1_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        ActionItemsRequested(sender, e, "1");
    }

    // Description:
    //    - on item request (on first click and keystroke) load actions from the user's district
    // Inputs:
    //    - sender (object) - the RadComboBox
    //    - e (EventArgs) - contains RadComboBox info
    // Returns:
    //    - NA
    protected void rcb_action2_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        ActionItemsRequested(sender, e, "2");
    }

    // Description:
    //    - on item request (on first click and keystroke) load actions from the user's district
    // Inputs:
    //    - sender (object) - the RadComboBox
    //    - e (EventArgs) - contains RadComboBox info
    //    - consequenceNum (string) - the consequence number
    // Returns:
    //    - NA
    protected void ActionItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e, string consequenceNum)
    {
        RadComboBox rcb = (RadComboBox)sender;
        // passes a dummy dropdown list to the function because we don't need it for our purposes
        LoadActionsList(rcb, new DropDownList(), pStuRefNum, 0, consequenceNum, Common_thread_safe.StringCleaner(e.Text));
    }

    // Depending upon which Behavior is selected in the RCB, we'll need to show (or hide) the behavior details fields on the form...
    // Description:
    //    - when an item in the rcb is selected, highlight it
    // Inputs:
    //    - sender (object) - the RadComboBox
    //    - e (EventArgs) - contains RadComboBox info
    // Returns:
    //    - NA
    protected void rcb_problem_behavior_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox rcb = (RadComboBox)sender;
        ((FormView) ((Control)rcb).NamingContainer).FindControl("ph_assault_propertyDamage_bodilyInjury").Visible
            = Discipline.ShowFieldsForAppropriateBehaviors_IA(rcb.SelectedValue);

        if (rcb.SelectedValue == "")
        {
            rcb.Text = "";
            ((Control) rcb).Focus();
        }

        update_panel_incident_detail.Update();
    }

    // Description:
    //    - when an item in the rcb is selected, highlight it
    // Inputs:
    //    - sender (object) - the RadComboBox
    //    - e (EventArgs) - contains RadComboBox info
    // Returns:
    //    - NA
    protected void rcb_action1_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ActionSelectedIndexChanged(sender, "");
    }

    // Description:
    //    - when an item in the rcb is selected, highlight it
    // Inputs:
    //    - sender (object) - the RadComboBox
    //    - e (EventArgs) - contains RadComboBox info
    // Returns:
    //    - NA
    protected void rcb_action2_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ActionSelectedIndexChanged(sender, "2");
    }

    // Description:
    //    - when an item in the rcb is selected, highlight it
    // Inputs:
    //    - sender (object) - the RadComboBox
    //    - num (string) - consequence number
    // Returns:
    //    - NA
    protected void ActionSelectedIndexChanged(object sender, string num)
    {
        RadComboBox rcb = (RadComboBox)sender;
        Label removal = (Label)fv_main.FindControl("lbl_removal_date" + num);
        Label removallen = (Label)fv_main.FindControl("lbl_removal_length" + num);
        PlaceHolder ph = (PlaceHolder)fv_main.FindControl("ph_action_completed" + num);
        TextBox removalDate = (TextBox)fv_main.FindControl("txt_action_completed_date" + num);

        string rccode = rcb.SelectedValue;

        if (rccode == "")
        {
            rcb.Text = "";
            ((Control) rcb).Focus();
        }

        SetRemovalControls(num, removal, removallen, ph, removalDate, rccode == "1001" || rccode =="1002" || rccode =="1003" || rccode == "1004");
    }

    #endregion Web Control Events
}
