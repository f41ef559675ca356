/*
 * Loads one student discipline incident into the page's edit form and fills every list and
 * optional section that depends on it. LoadStudentDiscipline reads the incident joined to its
 * uploaded files and binds it to fv_main. It then binds the attached-file and pending-file
 * repeaters and calls the Load*List helpers on controls found inside the bound form row. Each
 * helper builds its own SQL, reads the stored value for the same StuRefNum and AutoSequenceID
 * again, and preselects it. The helpers must run after fv_main.DataBind, because their dropdowns
 * exist only once the form row is bound. RunQueryWithParameters is the shared query path, with
 * @StuRefNum or @FileKey as the only bound parameters.
 */
using Ionic.Zip;
using ZENRETIXApiResults;
using ZENRETIXBehaviorAlert;
using ZENRETIXBusRouting;
using QuaneNia;
using ZENRETIXClinic;
using PrireTia;
using TelmeLioCheckControls;
using TelmeLioUpdateListDetail;
using ZENRETIXDateTimeControl;
using ZENRETIXDeviceIntegration;
using TelveRen;
using TelveRenController;
using ZENRETIXDistrictControls;
using RenteRio;
using ZENRETIXRalvoBexDescriptors;
using ZENRETIXRalvoBexHUB;
using ZENRETIXGiftedTalented;
using ZENRETIXHomeLanguageSurvey;
using ZENRETIXInterventionCodes;
using JMCLDAP;
using CalneRex;
using ZENRETIXSchoolAdmin;
using ZENRETIXSchoolYear;
using ZENRETIXSessionInformation;
using ZENRETIXSystemLog;
using ZENRETIX_Student_Photo_Management;
using JSONClasses;
using JSONControllers;
using School_Wide_Information_System.EducationSoftware_PublicSchool1.Test_Display_Controls.HTML_Button_Controls;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class Discipline_Edit_Student_Records_NE : System.Web.UI.Page
{
    ////load student
    protected void LoadStudentDiscipline(string StuRefNum, int RecordNum)
    {
        // The discipline table name comes from the year-and-building lookup, so the same record
        // number can refer to a different table under another school year or building.
        string actQuery;
        string Disc1Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string UploadedFiles = "uploadedfiles";
        string up_files = "uploadedpendingfiles";
        // The SystemTimeZoneDefault app setting must exist; a missing key returns null and the
        // ToString call throws before any query runs.
        string districtTimeZoneDefault = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        // A stored time of exactly 00:00:00 is shown as a blank time. Any other time is converted
        // from the district default zone to pDistrictTimeZoneValue and shown as 24-hour
        // hours:minutes. Dates use %c/%e/%Y, so month and day have no leading zeros. The LEFT JOIN
        // returns one row per attached file, so an incident with three files yields three rows
        // with identical incident columns. An incident with no files still yields one row, with
        // null file columns.
        actQuery = "" +
            "SELECT d.AutoSequenceID " +
                ", d.StuRefNum " +
                ", DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS dDate " +
                ", (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN '' ELSE " +
                    "DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + districtTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime " +
                ", d.ViolationCode " +
                ", d.ConsequenceCode1 " +
                ", d.ConsequenceCode2 " +
                ", d.Locations " +
                ", d.IncidentLocation " +
                ", d.IncidentLocationSchoolId " +
                ", d.ReportingPerson " +
                ", d.Comment1 " +
                ", d.Comment2 " +
                ", DATE_FORMAT(d.RemovalDate, '%c/%e/%Y') AS RemovalDate " +
                ", DATE_FORMAT(d.Removal2Date, '%c/%e/%Y') AS Removal2Date " +
                ", d.BehaviorIncidentNumber" +
            // NE-specific fields start here
                ", d.LengthInDays" +
                ", d.Removal1_Length_TimeUnits " +
                ", d.LengthInDaysRemoval2" +
                ", d.Removal2_Length_TimeUnits " +
                ", d.ActualRemovalLength" +
                ", d.Removal1_Actual_Length_TimeUnits " +
                ", d.ActualRemoval2Length" +
                ", d.Removal2_Actual_Length_TimeUnits " +
                ", d.WeaponType" +
                ", d.SeriousBodilyInjury" +
                ", d.GunFreeSchoolViolation" +
                ", d.HomicideIndicator" +
                ", d.ShootingIndicator" +
                ", d.ReferralToLawEnforcement" +
                ", d.SchoolRelatedArrestIndicator" +
                ", d.UnilateralRemoval" +
                ", d.ExpulsionModified" +
                ", d.ExpulsionModified2" +
                ", d.AlternativePlacement" +
                ", d.PerpetratorOrVictim" +
                ", DATE_FORMAT(d.ActionCompletedDate, '%c/%e/%Y') AS ActionCompletedDate " +
                ", DATE_FORMAT(d.ActionCompletedDate2, '%c/%e/%Y') AS ActionCompletedDate2 " +
            // end NE-specific fields
                ", d.IsFinished" +
                ", d.UpdateDate" +
                ", u.FileUploadID , u.FileName " +
            "FROM " + Disc1Tablename + " d " +
                "LEFT JOIN " + UploadedFiles + " u ON   d.StuRefNum = u.StuRefNum " +
                                                    "AND u.RefTableKey = d.AutoSequenceID " +
                                                    "AND u.TableName = '" + Disc1Tablename + "' " +
            "WHERE   d.StuRefNum = @StuRefNum" +
                " AND d.AutoSequenceID = " + Convert.ToString(RecordNum) + ";";
        // The join can produce several rows for one incident, but every row carries the same
        // incident fields, so the form shows the same incident data whichever row it binds.
        DataTable dt = RunQueryWithParameters(actQuery, new MySql.Data.MySqlClient.MySqlParameter("@StuRefNum", StuRefNum));
        fv_main.DataSource = dt;
        fv_main.DataBind();

        // Files are queried again without the join and with the isDeleted flag, so the repeaters
        // get exactly one row per file, including files flagged as deleted.
        string q3 = "" +
            "SELECT u.FileUploadID , u.FileName , u.isDeleted FROM " + UploadedFiles + " u WHERE u.StuRefNum = @StuRefNum AND u.RefTableKey = " + Convert.ToString(RecordNum) + " AND u.TableName = '" + Disc1Tablename + "';";
        DataTable dt3 = RunQueryWithParameters(q3, new MySql.Data.MySqlClient.MySqlParameter("@StuRefNum", StuRefNum));
        // FindControl returns null when the form's current template has no such repeater, for
        // example when no record was found, so the bind is skipped in that case.
        Repeater rpt = (Repeater)fv_main.FindControl("rpt_file_attachment");
        if (rpt != null)
        {
            rpt.DataSource = dt3;
            rpt.DataBind();
        }
        // rpt_remove_files sits outside the form and is bound to the same file rows regardless of
        // the form's state.
        rpt_remove_files.DataSource = dt3;
        rpt_remove_files.DataBind();

        // Pending files are looked up only by the text in lbl_file_key, not by student or record
        // number, so they are whatever uploads share that key.
        string q4 = "" +
            "SELECT up.FileUploadID , up.FileName FROM " + up_files + " up WHERE up.FileKey = @FileKey;";
        DataTable dt4 = RunQueryWithParameters(q4, new MySql.Data.MySqlClient.MySqlParameter("@FileKey", lbl_file_key.Text.ToString()));
        Repeater rpt_pend = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");
        // The pending-files label and repeater are shown only when at least one pending upload
        // exists for the key.
        if (dt4.Rows.Count > 0)
        {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;
            if (rpt_pend != null)
            {
                rpt_pend.DataSource = dt4;
                rpt_pend.DataBind();
            }
        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }
        // Binding even an empty table clears any items left from an earlier bind, so the hidden
        // repeater never keeps stale rows.
        rpt_pending_files.DataSource = dt4;
        rpt_pending_files.DataBind();

        FormViewRow fvr002 = fv_main.Row;
        int RecordNum2 = RecordNum; // store the specific record number in here to prevent  the variable from being reset in "LoadBehaviorList" 

        // An empty-data row means no incident matched this student and record number. In that case
        // every FindControl call below would return null, so all dependent setup is skipped.
        if (fvr002.RowType != DataControlRowType.EmptyDataRow)
        {
            // drr002 holds one entry per file row of the requested record, or none. Only entry [0]
            // is read, and that is enough because incident columns repeat across those rows.
            DataRow[] drr002 = dt.Select("AutoSequenceID=" + Convert.ToString(RecordNum));

            /////violation Codes
            DropDownList ddl_problemBehavior = (DropDownList)fvr002.FindControl("ddl_problem_behavior");
            RadComboBox rcb_problemBehavior = (RadComboBox)fvr002.FindControl("rcb_problem_behavior");
            // Behavior options are loaded and the stored violation code is selected inside
            // LoadBehaviorList itself, not from drr002.
            LoadBehaviorList(rcb_problemBehavior, ddl_problemBehavior, pStuRefNum, RecordNum2, "");


            //// actions with auto postback
            DropDownList ddl_action1 = (DropDownList)fvr002.FindControl("ddl_action1");
            RadComboBox rcb_action1 = (RadComboBox)fvr002.FindControl("rcb_action1");
            // LoadActionList both fills and selects the consequence, so reading SelectedValue
            // right after it gives the stored action code.
            LoadActionList(rcb_action1, ddl_action1, pStuRefNum, RecordNum2, 1, "");
            // The template may hold either a plain dropdown or a RadComboBox; the dropdown is
            // preferred. If neither exists the consequence stays empty, so IsExpulsion and the
            // code comparisons below see an empty string.
            string consequence1 = "";
            if (ddl_action1 != null)
            {
                consequence1 = ddl_action1.SelectedValue;
            }
            else if (rcb_action1 != null)
            {
                consequence1 = rcb_action1.SelectedValue;
            }

            DropDownList ddl_action2 = (DropDownList)fvr002.FindControl("ddl_action2");
            RadComboBox rcb_action2 = (RadComboBox)fvr002.FindControl("rcb_action2");
            LoadActionList(rcb_action2, ddl_action2, pStuRefNum, RecordNum2, 2, "");
            string consequence2 = "";
            if (ddl_action2 != null)
            {
                consequence2 = ddl_action2.SelectedValue;
            }
            else if (rcb_action2 != null)
            {
                consequence2 = rcb_action2.SelectedValue;
            }


            ////weapon
            DropDownList ddl_weaponType2 = (DropDownList)fvr002.FindControl("ddl_weapon");
            // For school years from 2023, LoadWeaponTypeList does not select the stored weapon
            // itself, so the selection below is what sets it.
            LoadWeaponTypeList(ddl_weaponType2, pStuRefNum, RecordNum2);

            if (drr002.Length > 0)
            {
                // No exception is caught here, so a stored WeaponType missing from the bound list
                // raises an exception out of this method.
                ddl_weaponType2.SelectedValue = drr002[0]["WeaponType"].ToString();
            }

            // When no record row exists, the selection comes from whatever LoadWeaponTypeList left
            // selected: "N" for older years, or the list's default for newer ones.
            string strWeapon = ddl_weaponType2.SelectedValue;

            ////show-hide gun-free-required
            PlaceHolder phgf = (PlaceHolder)fv_main.FindControl("ph_gun_free_school_violation");
            // The gun-free violation section depends only on the weapon code currently selected,
            // not on the student's role.
            phgf.Visible = IsGunFreeViolationWeapon(strWeapon);


            ///incident location school
            DropDownList ddl_incidentLocationSchool = (DropDownList)fvr002.FindControl("ddl_incident_location_school");
            // LoadIncidentLocationSchoolList preselects the student's current building. The stored
            // incident school set just below overrides it when a record row exists.
            LoadIncidentLocationSchoolList(ddl_incidentLocationSchool, pStuRefNum, RecordNum2);
            if (drr002.Length > 0)
            {
                // A stored school id that is not among the listed buildings makes the assignment
                // throw. The catch then falls back to the first building in the list.
                try
                {
                    ddl_incidentLocationSchool.SelectedValue = drr002[0]["IncidentLocationSchoolId"].ToString();
                }
                catch
                {
                    ddl_incidentLocationSchool.SelectedIndex = 0;
                }
            }

            ///incident location
            DropDownList ddl_incidentLocation = (DropDownList)fvr002.FindControl("ddl_incident_location");
            // LoadIncidentLocationList selects the stored location or "0" itself, so no selection
            // is made here.
            LoadIncidentLocationList(ddl_incidentLocation, pStuRefNum, RecordNum2);

            //// unilateral removal dropdowns
            DropDownList ddl_unilateralRemoval = (DropDownList)fvr002.FindControl("ddl_unilateral_removal");
            // The last argument picks which removal column the helper works on: empty for the
            // first action, "2" for the second.
            LoadUnilateralRemovalList(ddl_unilateralRemoval, pStuRefNum, RecordNum2, "");

            DropDownList ddl_unilateralRemoval_2 = (DropDownList)fvr002.FindControl("ddl_unilateral_removal_2");
            LoadUnilateralRemovalList(ddl_unilateralRemoval_2, pStuRefNum, RecordNum2, "2");

            //// emergency exclusion reason dropdowns
            DropDownList ddl_emergencyExclusionReason1 = (DropDownList)fvr002.FindControl("ddl_emergency_exclusion_reason_1");
            // The suffixes "1" and "2" pick the EmergencyExclusionReason1 and
            // EmergencyExclusionReason2 columns. For school years before 2025 these dropdowns are
            // left untouched.
            LoadEmergencyExclusionReasonList(ddl_emergencyExclusionReason1, pStuRefNum, RecordNum2, "1");

            DropDownList ddl_emergencyExclusionReason2 = (DropDownList)fvr002.FindControl("ddl_emergency_exclusion_reason_2");
            LoadEmergencyExclusionReasonList(ddl_emergencyExclusionReason2, pStuRefNum, RecordNum2, "2");

            //// time period dropdowns
            DropDownList ddl_Removal1TimePeriod = (DropDownList)fvr002.FindControl("ddl_removal_length_1_time_units");
            LoadRemovalLengthTimeUnits(ddl_Removal1TimePeriod, pStuRefNum, RecordNum2, "1");

            DropDownList ddl_ActualRemoval1TimePeriod = (DropDownList)fvr002.FindControl("ddl_actual_removal_length_1_time_units");
            LoadActualRemovalLengthTimeUnits(ddl_ActualRemoval1TimePeriod, pStuRefNum, RecordNum2, "1");

            DropDownList ddl_removal2TimePeriod = (DropDownList)fvr002.FindControl("ddl_removal_length_2_time_units");
            LoadRemovalLengthTimeUnits(ddl_removal2TimePeriod, pStuRefNum, RecordNum2, "2");

            DropDownList ddl_ActualRemoval2TimePeriod = (DropDownList)fvr002.FindControl("ddl_actual_removal_length_2_time_units");
            LoadActualRemovalLengthTimeUnits(ddl_ActualRemoval2TimePeriod, pStuRefNum, RecordNum2, "2");

            ///rblists
            DropDownList ddl_perpetratorOrVictim = (DropDownList)fvr002.FindControl("ddl_perpetrator_or_victim");
            // With no record row the role stays "P", so the perpetrator-only sections default to
            // visible.
            string curStuRole = "P"; // set to perpetrator to start
            if (drr002.Length > 0)
            {
                ddl_perpetratorOrVictim.SelectedValue = drr002[0]["PerpetratorOrVictim"].ToString();
                // The role is read from the row rather than from the dropdown, so the visibility
                // below follows the stored value even when the dropdown could not show it.
                curStuRole = drr002[0]["PerpetratorOrVictim"].ToString();
            }

            //// show/hide checkboxes
            PlaceHolder ph = (PlaceHolder)fv_main.FindControl("ph_perpetrator_only");
            // Any stored role other than exactly "P", including an empty or null value, hides the
            // perpetrator-only sections.
            ph.Visible = (curStuRole == "P");

            TextBox txt_date = (TextBox)(fv_main.FindControl("txt_date"));
            PlaceHolder ph5 = ((PlaceHolder)(fv_main.FindControl("ph_serious_bodily_injury")));
            // Special-education status is checked on the date currently in txt_date, as text. That
            // one result drives the serious bodily injury section and both unilateral removal
            // sections.
            bool curStuIsSpecialEd = QualaRix.SpecialEducation.StudentIsSpecialEdOnDate(pStuRefNum, txt_date.Text);
            ph5.Visible = curStuIsSpecialEd;

            PlaceHolder ph6 = ((PlaceHolder)(fv_main.FindControl("ph_action1_unilateral_removal")));
            ph6.Visible = (curStuIsSpecialEd);
            PlaceHolder ph7 = ((PlaceHolder)(fv_main.FindControl("ph_action2_unilateral_removal")));
            ph7.Visible = (curStuIsSpecialEd);



            PlaceHolder ph_removal1Placeholder = (PlaceHolder)fv_main.FindControl("ph_action1_removal_length");
            PlaceHolder ph_actualremoval1Placeholder = (PlaceHolder)fv_main.FindControl("ph_action1_actual_removal_length");

            // Planned and actual removal lengths for the first action are shown to perpetrators
            // only, whatever the consequence code is.
            ph_removal1Placeholder.Visible = (curStuRole == "P");
            ph_actualremoval1Placeholder.Visible = (curStuRole == "P");

            PlaceHolder ph3 = ((PlaceHolder)(fv_main.FindControl("ph_action1_expulsion_modified")));
            // The expulsion-modified section needs both the perpetrator role and a first
            // consequence that IsExpulsion accepts. An empty consequence is passed through as "".
            ph3.Visible = (curStuRole == "P") && IsExpulsion(consequence1);



            PlaceHolder ph_removal2Placeholder = (PlaceHolder)fv_main.FindControl("ph_action2_removal_length");
            PlaceHolder ph_actualremoval2Placeholder = (PlaceHolder)fv_main.FindControl("ph_action2_actual_removal_length");

            ph_removal2Placeholder.Visible = (curStuRole == "P");
            ph_actualremoval2Placeholder.Visible = (curStuRole == "P");

            PlaceHolder ph4 = ((PlaceHolder)(fv_main.FindControl("ph_action2_expulsion_modified")));
            // The second action follows the same rule as the first, but uses consequence2.
            ph4.Visible = (curStuRole == "P") && IsExpulsion(consequence2);



            ///NE-specific
            PlaceHolder ph9 = (PlaceHolder)fv_main.FindControl("ph_action_1_emergency_exclusion_reason");
            // This is an exact string comparison with the code "2010". A consequence read with
            // different text, or an empty one when no action control exists, keeps the section
            // hidden.
            ph9.Visible = (curStuRole == "P") && (consequence1 == "2010");

            PlaceHolder ph10 = (PlaceHolder)fv_main.FindControl("ph_action_2_emergency_exclusion_reason");
            ph10.Visible = (curStuRole == "P") && (consequence2 == "2010");

            update_panel_incident_detail.Update();
        }

        //// hide the email feature when record is not complete (checklist is complete)
        if (dt.Rows.Count != 0 && Convert.ToBoolean(dt.Rows[0]["IsFinished"]) == false)
        {
            btn_email_selected.Visible = false;
        }

        //// load the body paragraph for nebraska in order to see the email that will be sent out
        get_BodyParagraph();

        // Both panels are refreshed even when no record was found, so a partial postback still
        // redraws the empty form and the file lists.
        update_panel_incident_detail.Update();
        update_panel_discpRecs_lists.Update();
    }

    /// <summary>
    /// Builds one option list from up to four sources and binds it to whichever of rcb and ddl is
    /// not null. The sources are the state behavior table, PBIS codes already stored on this
    /// record, the district violations table, and a preference list of frequently used codes. It
    /// then selects the record's stored ViolationCode. Rows sort by SortOrder, then text: frequent
    /// 0, state 1, district 2, PBIS and obsolete 4.
    /// </summary>
    protected void LoadBehaviorList(RadComboBox rcb, DropDownList ddl, string StuRefNum, int RecordNum, string filterString)
    {
        // A null filter becomes empty, and LIKE '%%' then matches every text. Escaping keeps
        // quotes in the typed filter from ending the string literal.
        filterString = MySql.Data.MySqlClient.MySqlHelper.EscapeString(filterString ?? "");
        string dbTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string Disc1Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        short SchYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int clientNum = Lic_Specs.GetClientNumAsLong();
        string stateName = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        string dbBehTablename, dbBehValueColname, dbBehTextColname, dbBehGroupColname, dbBehFilterColname, dbBehDescriptorColname;
        dbBehTablename = ""; dbBehValueColname = ""; dbBehTextColname = ""; dbBehGroupColname = ""; dbBehFilterColname = ""; dbBehDescriptorColname = "";
        // The table and column names are returned through ref parameters for the state name and
        // school year. The filter "column" is pasted into WHERE clauses right after a condition,
        // so it must be empty or a fragment that begins with a connector such as AND.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(stateName, SchYear, ref dbBehTablename, ref dbBehValueColname, ref dbBehTextColname, ref dbBehGroupColname, ref dbBehFilterColname, ref dbBehDescriptorColname, "");

        string dbPBTablename, dbPBValueColname, dbPBTextColname, dbPBGroupColname, dbPBFilterColname, dbPBDescriptorColname;
        dbPBTablename = ""; dbPBValueColname = ""; dbPBTextColname = ""; dbPBGroupColname = ""; dbPBFilterColname = ""; dbPBDescriptorColname = "";
        TelveRen.Discipline.GetBehaviorTableAndFieldNames("PBIS", SchYear, ref dbPBTablename, ref dbPBValueColname, ref dbPBTextColname, ref dbPBGroupColname, ref dbPBFilterColname, ref dbPBDescriptorColname, "");

        string frequencyUnion = "";
        string QueryPrefString = "";
        // For client number 7187, neither the frequently-used union nor the state list is built.
        // The list then holds only district violations plus any stored PBIS codes.
        if (clientNum != 7187)
        {
            // The preference is read for the session year plus one. Its text goes unchanged into
            // an IN list, so it must be a comma-separated list of code values; an empty preference
            // skips the union.
            QueryPrefString = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "Frequently_Used_Discipline_Problems", "");
            if (QueryPrefString.Length > 0)
            {
                // Frequent items get SortOrder 0, so they come first. They are prefixed with '*'
                // unless their value is 0. UNION drops only identical rows, so an item that is
                // both frequent and in the state table appears twice: once with SortOrder 0 and
                // once with 1.
                frequencyUnion = "UNION SELECT " + dbBehValueColname + " AS Vvalue , " +
                    "(CASE WHEN " + dbBehValueColname + " = 0 THEN " + dbBehTextColname + " ELSE (CONCAT('*', " + dbBehTextColname + ")) END) AS Vtext " +
                    ",BehaviorDescriptor AS BehaviorType" +
                    ",0 AS SortOrder " +
                    "FROM " + dbBehTablename + " " +
                    "WHERE " + dbBehValueColname + " IN (" + QueryPrefString + ") " +
                            dbBehFilterColname + " " +
                    "HAVING Vtext LIKE '%" + filterString + "%' ";
            }
        }

        // A PBIS row is found only if the record's stored violation code exists in the PBIS table
        // under its filter. This lets a stored PBIS code stay selectable even though PBIS items
        // are not otherwise offered.
        string q1 = "SELECT DISTINCT d.ViolationCode FROM " + Disc1Tablename + " d JOIN " + dbPBTablename + " beh ON d.ViolationCode = beh." + dbPBValueColname + " WHERE d.StuRefNum = @StuRefNum " + dbPBFilterColname + " AND d.AutoSequenceID = " + RecordNum.ToString() + ";";
        DataTable dt = RunQueryWithParameters(q1, new MySql.Data.MySqlClient.MySqlParameter("@StuRefNum", StuRefNum));
        string PBIS_Union = "";
        if (dt.Rows.Count > 0)
        {
            PBIS_Union = "SELECT " + dbPBValueColname + " AS Vvalue , (CONCAT('^', " + dbPBTextColname + ")) AS Vtext , " + dbPBTextColname + " AS BehaviorType , 4 AS SortOrder FROM " + dbPBTablename + " WHERE " + dbPBValueColname + " IN (";
            // Codes are joined with commas, so stored codes 12 and 15 produce IN (12, 15). The
            // codes are numeric and so are left unquoted.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string curViolationCode = dt.Rows[i]["ViolationCode"].ToString();
                if (i == 0)
                {
                    PBIS_Union = PBIS_Union + curViolationCode;
                }
                else
                {
                    PBIS_Union = PBIS_Union + ", " + curViolationCode;
                }
            }
            PBIS_Union = PBIS_Union + ") " + dbPBFilterColname + " ";
            PBIS_Union = PBIS_Union + "HAVING Vtext LIKE '%" + filterString + "%' ";
        }

        string prolifUnion = "";
        if (clientNum != 7187)
        {

            prolifUnion = "SELECT " + dbBehValueColname + " AS Vvalue ";
            // From 2019 the V3 description is used. Descriptor 0 shows plain text, any other
            // descriptor gets '*', and a null descriptor becomes '^' plus ' - obsolete' with
            // SortOrder 4. Because years from 2020 drop null descriptors, the obsolete rows appear
            // only for 2019.
            if (SchYear >= 2019)
            {
                prolifUnion = prolifUnion + ", (CASE WHEN BehaviorDescriptor = 0 THEN BehaviorDescriptionV3 " +
                            " WHEN BehaviorDescriptor IS NULL THEN (CONCAT('^', BehaviorDescription, ' - obsolete')) " +
                            " ELSE (CONCAT('*', BehaviorDescriptionV3)) END) AS Vtext " +
                            ", BehaviorDescriptor AS BehaviorType " +
                            ", (CASE WHEN BehaviorDescriptor IS NULL THEN 4 ELSE 1 END) AS SortOrder ";
            }
            else
            {
                prolifUnion = prolifUnion + ", (CASE WHEN " + dbBehValueColname + " = 0 THEN BehaviorDescription " +
                            " ELSE (CONCAT('*', BehaviorDescription)) END) AS Vtext " +
                            ", BehaviorDescriptor AS BehaviorType " +
                            ", 1 AS SortOrder ";
            }
            prolifUnion = prolifUnion + "FROM " + dbBehTablename + " ";
            if (SchYear >= 2020) { prolifUnion += "WHERE BehaviorDescriptor IS NOT NULL "; }
            q1 = q1 + dbBehFilterColname + " ";
            prolifUnion = prolifUnion + "HAVING Vtext LIKE '%" + filterString + "%' ";
        }

        // The pieces are chained with UNION: state list, then PBIS, then a trailing UNION so the
        // district SELECT can follow. If both are empty, as for client 7187 with no PBIS code, q2
        // starts directly at the district SELECT.
        if (PBIS_Union != "" && prolifUnion != "")
        {
            prolifUnion = prolifUnion + "UNION " + PBIS_Union;
        }
        else
        {
            prolifUnion = prolifUnion + PBIS_Union;
        }
        if (prolifUnion != "") { prolifUnion = prolifUnion + "UNION "; }

        // District violations have no prefix and SortOrder 2, and blank names are excluded. The
        // frequent-items union comes last, but ORDER BY applies to the whole combined result.
        string q2 = prolifUnion + "SELECT ViolationNumber AS Vvalue , Violation AS Vtext , Violation AS BehaviorType , 2 as SortOrder FROM " + dbTablename + " WHERE Violation <> '' " +
            "HAVING Vtext LIKE '%" + filterString + "%' " +
            frequencyUnion +
            "ORDER BY SortOrder, Vtext;";
        // The combined query has no @ parameters, so it runs through the plain data-access call.
        DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q2);

        if (rcb != null)
        {
            rcb.DataTextField = "Vtext";
            rcb.DataValueField = "Vvalue";
            rcb.DataSource = dt2;
            rcb.DataBind();
        }
        if (ddl != null)
        {
            ddl.DataTextField = "Vtext";
            ddl.DataValueField = "Vvalue";
            ddl.DataSource = dt2;
            ddl.DataBind();
        }

        // The stored code is read again, without any join, so the selection works whichever source
        // list holds it.
        q1 = "SELECT ViolationCode FROM " + Disc1Tablename + " WHERE StuRefNum = @StuRefNum AND AutoSequenceID = " + RecordNum.ToString() + ";";
        DataTable dt3 = RunQueryWithParameters(q1, new MySql.Data.MySqlClient.MySqlParameter("@StuRefNum", StuRefNum));
        if (dt3.Rows.Count > 0)
        {
            for (int i = 0; i < dt3.Rows.Count; i++)
            {
                // The column is read as Int16, so ViolationCode must map to a 16-bit integer type.
                int curRelatedViolationCode3 = dt3.Rows[i].Field<Int16>("ViolationCode");
                if (rcb != null)
                {
                    for (int j = 0; j < rcb.Items.Count; j++)
                    {
                        // Each item value is converted with Convert.ToInt16, so every list value
                        // must parse as a 16-bit integer or this loop throws.
                        if (Convert.ToInt16((rcb.Items[j]).Value) == curRelatedViolationCode3)
                        {
                            rcb.Items[j].Selected = true;
                        }
                    }
                }
                if (ddl != null)
                {
                    for (int j = 0; j < ddl.Items.Count; j++)
                    {
                        if (Convert.ToInt16(ddl.Items[j].Value) == curRelatedViolationCode3)
                        {
                            ddl.Items[j].Selected = true;
                        }
                    }
                }
            }
        }
        else
        {
            // With no stored record, the item with value "0" is selected.
            if (rcb != null)
            {
                rcb.SelectedValue = "0";
            }
            if (ddl != null)
            {
                ddl.SelectedValue = "0";
            }
        }
    }

    /// <summary>
    /// Lists every building for the session's school year, valued by SchoolId, with a null id shown
    /// as 0. It preselects the student's current building. The selection is applied when DataBind
    /// runs at the end.
    /// </summary>
    protected void LoadIncidentLocationSchoolList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        short MagicFocusSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The suffix joins the two-digit start and end years, so 2024 gives "2425" and 2099 gives
        // "9900".
        string mfsySuffix2 = String.Format("{0:00}{1:00}", MagicFocusSchoolYear % 100, (MagicFocusSchoolYear + 1) % 100);
        MySql.Data.MySqlClient.MySqlConnection thisConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        string q_1, q_2;
        //// load all the schools x_org_reference (buildings table in database)
        q_1 = "SELECT sb.BuildingNumber , sb.DbBuildingNumber , sb.BuildingName , IFNULL(sb.SchoolId, 0) AS SchoolId FROM " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", mfsySuffix2) + " sb ;";

        DataTable dt_org_references = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(q_1, thisConnection);
        ddl.DataTextField = "BuildingName";
        ddl.DataValueField = "SchoolId";
        ddl.DataSource = dt_org_references;

        //// get the student's current school
        if (dt_org_references.Rows.Count > 0)
        {
            q_2 = "SELECT s.BuildingNumber , s.DbBuildingNumber FROM " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", mfsySuffix2) + " s WHERE s.StuRefNum=@StuRefNum;";
            DataTable dt_curSchoolId = RunQueryWithParameters(q_2, new MySql.Data.MySqlClient.MySqlParameter("@StuRefNum", StuRefNum));
            // Only exactly one matching student row counts. No row, or duplicate rows, leaves the
            // list without a preselection.
            if (dt_curSchoolId.Rows.Count == 1)
            {
                string curBN = dt_curSchoolId.Rows[0]["BuildingNumber"].ToString();
                string findCurBNStr = "BuildingNumber=" + curBN;
                // The filter matches on BuildingNumber text from the student row. The first
                // matching building's SchoolId is chosen, so buildings sharing an id of 0 all
                // resolve to the same value.
                DataRow[] curBNrows = dt_org_references.Select(findCurBNStr);
                if (curBNrows.Length > 0)
                {
                    ddl.SelectedValue = curBNrows[0]["SchoolId"].ToString();
                }
            }
        }
        ddl.DataBind();
    }

    /// <summary>
    /// Fills the location list from the ralvobex lookup table. It adds any location stored on this
    /// record that exists in the client table, marked with '^', so older codes stay selectable, and
    /// it selects the stored location or "0".
    /// </summary>
    protected void LoadIncidentLocationList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string Disc1Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string lc_tableName = "static_discipline_incident_location_ralvobex";
        string lc_tableNameClient = "static_discipline_incident_location";
        string q_1, q_2;
        string unionQuery = "";

        //// load up the ir rows that may not exist in the lookup table.
        q_1 = "SELECT d.IncidentLocation " +
            " FROM " + Disc1Tablename + " d " +
            " JOIN " + lc_tableNameClient + " loc " +
            " ON d.IncidentLocation = loc.LocationCode " +
            " WHERE d.StuRefNum = @StuRefNum" +
            " AND d.AutoSequenceID = " + RecordNum.ToString() +
            " GROUP BY d.IncidentLocation;";
        DataTable dt_temp = RunQueryWithParameters(q_1, new MySql.Data.MySqlClient.MySqlParameter("@StuRefNum", StuRefNum));

        if (dt_temp.Rows.Count > 0)
        {
            unionQuery = " UNION SELECT LocationCode AS dvalue , (CONCAT('^', LocationName)) AS dtext FROM " + lc_tableNameClient + " ";
            unionQuery = unionQuery + "WHERE LocationCode IN (";
            for (int i = 0; i < dt_temp.Rows.Count; i++)
            {
                string curVioCode = dt_temp.Rows[i]["IncidentLocation"].ToString();
                if (i == 0)
                {
                    // Location codes are text, so each one is quoted, for example IN ('A1', 'B2').
                    unionQuery = unionQuery + "'" + curVioCode + "'";
                }
                else
                {
                    unionQuery = unionQuery + ", '" + curVioCode + "'";
                }
            }
            unionQuery = unionQuery + ") ";
        }

        //// regular lookup table
        string q0 = " SELECT LocationCode AS dvalue , (CASE WHEN LocationCode = '0' THEN LocationDescription " +
            "ELSE  (CONCAT('*', LocationDescription)) END) AS dtext " +
            "FROM " + lc_tableName + " " + unionQuery + ";";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q0);
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;

        q_2 = "SELECT IncidentLocation " +
            "FROM " + Disc1Tablename + " " +
            "WHERE StuRefNum = @StuRefNum " +
            "AND AutoSequenceID = " + RecordNum.ToString() + ";";
        DataTable dt3 = RunQueryWithParameters(q_2, new MySql.Data.MySqlClient.MySqlParameter("@StuRefNum", StuRefNum));
        if (dt3.Rows.Count > 0)
        {
            string curVioCode = dt3.Rows[0]["IncidentLocation"].ToString();
            // The value is assigned before DataBind, and the list control applies it when the
            // items are bound.
            ddl.SelectedValue = curVioCode;
        }
        else
        {
            ddl.SelectedValue = "0";
        }
        ddl.DataBind();
    }

    // 2018 for Nebraska
    protected void LoadEmergencyExclusionReasonList(DropDownList ddl, string StuRefNum, int RecordNum, string num)
    {
        string Disc1Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        short MagicFocusSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (MagicFocusSchoolYear >= 2025)
        {
            ddl.Items.Clear(); // Clear existing items

            // Determine the school year suffix
            string mfsySuffix2 = String.Format("{0:00}{1:00}", MagicFocusSchoolYear % 100, (MagicFocusSchoolYear + 1) % 100);

            // Create a MySQL connection
            MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // Load descriptors into a DataTable
            DataTable dt = ralvobex_zenretix.LoadDescriptorsIntoDataTable(mfsySuffix2, connection, "EmergencyExclusionReasonDescriptors");

            // Add a "Not Specified" row
            DataRow notSpecifiedRow = dt.NewRow();
            // The extra row is added after the descriptors, so "Not Specified" appears last, with
            // the same text as its value. The descriptor table must have description and codeValue
            // columns.
            notSpecifiedRow["description"] = "Not Specified";
            notSpecifiedRow["codeValue"] = "Not Specified";
            dt.Rows.Add(notSpecifiedRow);

            try
            {
                // Set up the DropDownList
                ddl.DataTextField = "description";
                ddl.DataValueField = "codeValue";
                ddl.DataSource = dt;
                ddl.DataBind();

                // Get the current emergency exclusion reason
                DataTable dt2 = RunQueryWithParameters(
                    $"SELECT EmergencyExclusionReason{num} FROM {Disc1Tablename} " +
                    $" WHERE StuRefNum = @StuRefNum  AND AutoSequenceID = {RecordNum};",
                    new MySql.Data.MySqlClient.MySqlParameter("@StuRefNum", StuRefNum));

                // When no record row exists, an empty selection is requested. Any failure while
                // binding or selecting goes to the catch, which also sets an empty selection.
                if (dt2.Rows.Count > 0)
                {
                    string curEmergencyExclusionReason = dt2.Rows[0]["EmergencyExclusionReason" + num].ToString();
                    ddl.SelectedValue = curEmergencyExclusionReason;
                }
                else
                {
                    ddl.SelectedValue = "";
                }
            }
            catch { ddl.SelectedValue = ""; }
        }
    }

    //// what type of weapon optional on handgun type violation
    // 2023 for Nebraska
    protected void LoadWeaponTypeList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string Disc1Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string lc_tableName = "static_weapontypes_ralvobex";
        string lc_tableNameClient = "static_weapontypes_ia";
        short MagicFocusSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (MagicFocusSchoolYear >= 2023)
        {
            ddl.Items.Clear(); // Clear existing items

            // Determine the school year suffix
            string mfsySuffix2 = String.Format("{0:00}{1:00}", MagicFocusSchoolYear % 100, (MagicFocusSchoolYear + 1) % 100);

            // Create a MySQL connection
            MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());


            RenteRio.RalvoBexControls.LoadDescriptorDDL(ddl, "WeaponDescriptors", mfsySuffix2, connection, null, "LongerShortDescription", "codeValue", "-", null, null);
            // A failing bind is caught and an empty selection is set instead.
            try { ddl.DataBind(); } catch { ddl.SelectedValue = ""; }
        }
        else
        {
            //// load up the weapon types that may not exist in the lookup table.
            string q0 = "SELECT d.WeaponType " +
                " FROM " + Disc1Tablename + " d " +
                " JOIN " + lc_tableNameClient + " wea " +
                " ON d.WeaponType = wea.WeaponType " +
                " WHERE d.StuRefNum = @StuRefNum" +
                " AND d.AutoSequenceID = " + RecordNum.ToString() +
                " AND d.WeaponType!='N'" +
                " GROUP BY d.WeaponType;";
            DataTable dt_temp = RunQueryWithParameters(q0, new MySql.Data.MySqlClient.MySqlParameter("@StuRefNum", StuRefNum));

            string unionQuery = "";
            if (dt_temp.Rows.Count > 0)
            {
                unionQuery = " UNION SELECT WeaponType AS Vvalue , (CONCAT('^', WeaponTypeDescription)) AS Vtext " +
                    "FROM " + lc_tableNameClient + " ";
                unionQuery = unionQuery + "WHERE WeaponType IN (";
                for (int i = 0; i < dt_temp.Rows.Count; i++)
                {
                    string curVioCode = dt_temp.Rows[i]["WeaponType"].ToString();
                    if (i == 0)
                    {
                        unionQuery = unionQuery + "'" + curVioCode + "'";
                    }
                    else
                    {
                        unionQuery = unionQuery + ", '" + curVioCode + "'";
                    }
                }
                unionQuery = unionQuery + ") ";
            }

            // In a UNION the first SELECT names the columns, so rows from the extras arrive as
            // dvalue and dtext too.
            q0 = "SELECT WeaponCode AS dvalue , (CASE WHEN WeaponCode = 'N' THEN WeaponDescription " +
                "ELSE  (CONCAT('*', WeaponDescription)) END) AS dtext " +
                "FROM " + lc_tableName + " " + unionQuery + ";";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q0);
            ddl.DataTextField = "dtext";
            ddl.DataValueField = "dvalue";
            ddl.DataSource = dt;
            ddl.DataBind();

            string q1 = "SELECT WeaponType FROM " + Disc1Tablename + " WHERE StuRefNum = @StuRefNum AND AutoSequenceID = " + RecordNum.ToString() + ";";
            DataTable dt3 = RunQueryWithParameters(q1, new MySql.Data.MySqlClient.MySqlParameter("@StuRefNum", StuRefNum));
            if (dt3.Rows.Count > 0)
            {
                string curVioCode = dt3.Rows[0]["WeaponType"].ToString();
                // This branch binds before selecting, so the stored value is checked against the
                // list items immediately.
                ddl.SelectedValue = curVioCode;
            }
            else
            {
                ddl.SelectedValue = "N";
            }
        }
    }

    /// <summary>
    /// Each call opens its own connection and disposes it when done, and Fill opens and closes that
    /// connection itself. The result is an empty table when nothing matches. Values passed as
    /// parameters are sent separately from the query text.
    /// </summary>
    private static DataTable RunQueryWithParameters(string query, params MySql.Data.MySqlClient.MySqlParameter[] parameters)
    {
        DataTable result = new DataTable();
        using (MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
        using (MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand(query, connection))
        {
            command.Parameters.AddRange(parameters);
            using (MySql.Data.MySqlClient.MySqlDataAdapter adapter = new MySql.Data.MySqlClient.MySqlDataAdapter(command))
            {
                adapter.Fill(result);
            }
        }
        return result;
    }

    protected void rcb_restraint_ItemChecked(object sender, EventArgs e)
    {
    }

    protected void rcb_restraint_OnDataBound(object sender, EventArgs e)
    {
    }
}
