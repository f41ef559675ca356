/*
 * Loads one student discipline incident and builds the edit form around it. LoadStudentDiscipline
 * reads the incident row, with its attachment joined in, through RunParameterizedDisciplineQuery
 * and binds it to the fv_main FormView. It then fills the attachment and pending-upload repeaters
 * and the lookup lists. It reads the same record a second time to set label text and show or hide
 * sections. The StuRefNum argument drives the first queries, while the page fields pStuRefNum and
 * pDistrictTimeZoneValue, the lbl_file_key text and the session's schoolSpecsYear feed the rest.
 * Binding fv_main comes first because every later lookup goes through its current row, and the two
 * update panels are refreshed last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using TelmeLio;
using GalmeNia;
using System.Web.UI.WebControls.WebParts;
using QualaRix;
using ZENRETIXScheduler;
using LANDESK_Integration;
using AjaxControlToolkit;
using Telerik.Web.UI;
using ZENRETIXUploadAndDownload;
using System.Net.Mail;
using TelveRen;
using System.Web;
using System.Web.Services;
using System.Runtime.Remoting;

public partial class Discipline_Edit_Student_Records_MN_DIRS : System.Web.UI.Page
{
    /// <summary>
    /// RecordNum is matched against the AutoSequenceID column, so it picks one incident row for the
    /// student. If StuRefNum is empty, incidentDT and fileDT stay as empty tables and fv_main is
    /// not rebound, but the file repeaters are still bound to those empty tables. The pending-file
    /// query runs in every case. The list loaders and comment lookups below use the page field
    /// pStuRefNum, not this argument.
    /// </summary>
    protected void LoadStudentDiscipline(string StuRefNum, int RecordNum)
    {
        // The table name depends on the current year and building, and the same name is passed as
        // @tableName so that attachment rows in uploadedfiles are matched to this specific table.
        string DisciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string myModuleTableName = "uploadedfiles";
        // Pending uploads are looked up only by the FileKey held in lbl_file_key, not by student
        // or record number.
        string myUploadedFileTableName = "uploadedpendingfiles";
        Convert.ToInt16(Session["schoolSpecsYear"]);
        // ToString on a missing appSettings key throws a NullReferenceException, so this fails
        // before any query runs if the setting is absent.
        string systemTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Starts as an empty table so that the Rows.Count checks below are false when no query
        // runs.
        DataTable incidentDT = new DataTable();
        if (!String.IsNullOrEmpty(StuRefNum))
        {
            // Dates are formatted as month/day/year without leading zeros. The time column is
            // blank when the stored time is exactly midnight. Otherwise the time is converted from
            // the system zone to the district zone and shown as 24-hour hours:minutes. The LEFT
            // JOIN keeps the incident even with no attachment, and it returns one row for each
            // matching file. RecordNum is appended as integer text, while the other values go in
            // as parameters.
            incidentDT = RunParameterizedDisciplineQuery("SELECT d.AutoSequenceID, d.StuRefNum, DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS dDate, (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(d.DateAndTime, @systemTimeZone, @districtTimeZone), '%H:%i') END) AS dTime, d.ViolationCode, d.ConsequenceCode1, d.ConsequenceCode2, d.Locations, d.IncidentLocation, d.ReportingPerson, d.Comment1, d.Comment2, DATE_FORMAT(d.RemovalDate, '%c/%e/%Y') AS RemovalDate, DATE_FORMAT(d.Removal2Date, '%c/%e/%Y') AS Removal2Date, d.BehaviorIncidentNumber, d.LengthInDays, d.LengthInDaysRemoval2, d.IsVictimInjured, d.SeriousBodilyInjury, d.IsIncidentOcurredOutsideOfSchoolHours, d.IsUnderSuspensionOrExpulsionAtTimeOfIncident, d.IsWeaponDangerousByStateStatute, d.IsWeaponDangerousByFederalStatutes, d.IsReasonableForceIncident, d.ReferralToLawEnforcement, d.ArrestedByLawEnforcement, d.CostToProperty, d.AlcoholOrControlledSubstanceOffenseType, d.IllegalDrugType, d.IllegalDrugOffenseType, d.ArsonType, d.AssaultType, d.BullyingHarrassmentType, d.TechnologyType, d.EducationalSettingType1, d.EducationalSettingType2, d.NonExclusionaryDisciplineType1, d.NonExclusionaryDisciplineType2, DATE_FORMAT(d.ActionCompletedDate, '%c/%e/%Y') AS ActionCompletedDate, DATE_FORMAT(d.ActionCompletedDate2, '%c/%e/%Y') AS ActionCompletedDate2, d.IsFinished, d.UpdateDate, u.FileUploadID, u.FileName FROM " + DisciplineTableName + " d LEFT JOIN " + myModuleTableName + " u ON d.StuRefNum = u.StuRefNum AND u.RefTableKey = d.AutoSequenceID AND u.TableName = @tableName WHERE d.StuRefNum = @stuRefNum AND d.AutoSequenceID = " + Convert.ToString(RecordNum) + ";",
                new MySqlParameter("@systemTimeZone", systemTimeZoneDefault),
                new MySqlParameter("@districtTimeZone", pDistrictTimeZoneValue ?? ""),
                new MySqlParameter("@tableName", DisciplineTableName),
                new MySqlParameter("@stuRefNum", StuRefNum));
            // This must run before any FindControl call on fv_main, because those lookups search
            // the row that this binding creates.
            fv_main.DataSource = incidentDT;
            fv_main.DataBind();
        }
        // Weapons and non-exclusionary types are loaded only when the incident exists and
        // RecordNum is positive, so a RecordNum of 0 or less skips them.
        if (incidentDT.Rows.Count > 0 && RecordNum > 0)
        {
            LoadIncidentWeapons(RecordNum);
            // This is the single-argument overload, keyed by record only. The four-argument
            // overload further down fills the two combo boxes.
            LoadNonExclusionaryDisciplineTypeList(RecordNum);
        }
        DataTable fileDT = new DataTable();
        if (!String.IsNullOrEmpty(StuRefNum))
        {
            // Lists every attachment row for this record, including the isDeleted column. The join
            // above has no isDeleted column.
            fileDT = RunParameterizedDisciplineQuery("SELECT u.FileUploadID, u.FileName, u.isDeleted FROM " + myModuleTableName + " u WHERE u.StuRefNum = @stuRefNum AND u.RefTableKey = " + Convert.ToString(RecordNum) + " AND u.TableName = @tableName;",
                new MySqlParameter("@stuRefNum", StuRefNum),
                new MySqlParameter("@tableName", DisciplineTableName));
        }
        // This repeater sits inside the FormView template, so FindControl can return null when the
        // current template lacks it. The null check skips binding in that case.
        Repeater rpt_file_attachment = (Repeater)fv_main.FindControl("rpt_file_attachment");
        if (rpt_file_attachment != null)
        {
            rpt_file_attachment.DataSource = fileDT;
            rpt_file_attachment.DataBind();
        }

        // rpt_remove_files is a page-level control bound to the same file table, so it always
        // receives the same rows as the template repeater.
        rpt_remove_files.DataSource = fileDT;
        rpt_remove_files.DataBind();

        // Runs even when StuRefNum is empty, because it depends only on the FileKey in
        // lbl_file_key.
        DataTable pendingFileDT = RunParameterizedDisciplineQuery("SELECT up.FileUploadID, up.FileName FROM " + myUploadedFileTableName + " up WHERE up.FileKey = @fileKey;",
            new MySqlParameter("@fileKey", lbl_file_key.Text.ToString()));
        Repeater rpt_pending_file_attachment = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");
        // The pending-files label and repeater are shown only when at least one pending row
        // exists. The template repeater is bound only in that case.
        if (pendingFileDT.Rows.Count > 0)
        {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;
            if (rpt_pending_file_attachment != null)
            {
                rpt_pending_file_attachment.DataSource = pendingFileDT;
                rpt_pending_file_attachment.DataBind();
            }
        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }
        // Binds in both branches, so an empty result clears rows that an earlier load displayed.
        rpt_pending_files.DataSource = pendingFileDT;
        rpt_pending_files.DataBind();

        FormViewRow fvr = fv_main.Row;
        int autoSequence = RecordNum;
        short currentYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        // Builds a four-digit school-year code from the last two digits of this year and the next.
        // For example, 2041 gives "4142" and 2099 gives "9900", because the modulo wraps to 00.
        // This code is used only by the comment lookups at the end.
        String schoolYear = String.Format("{0:00}{1:00}", (currentYear % 100), ((currentYear + 1) % 100));
        // The building number is used unpadded in the comment lookups and padded to three digits
        // in the preference key below.
        String reference_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string userName = GalmeNia.Common_thread_safe.StringCleaner(CurrentUserSettings.GetCurrentUserSettings().UserName.ToString());
        // When nothing was bound, the row is the empty-data row, and the whole list-loading and
        // visibility block is skipped. The comment text boxes below are still handled through
        // their null checks.
        if (fvr.RowType != DataControlRowType.EmptyDataRow)
        {
            // Retrieve the ddl_problem_behavior DropDownList from the FormView
            DropDownList ddl_problem_behavior = (DropDownList)fvr.FindControl("ddl_problem_behavior");
            RadComboBox rcb_problem_behavior = (RadComboBox)fvr.FindControl("rcb_problem_behavior");
            // Each loader receives the student and record so it can preselect the stored value.
            // Later reads of SelectedValue, such as the bullying and illegal-drug types, depend on
            // these loaders having run first.
            LoadBehaviorList(rcb_problem_behavior, ddl_problem_behavior, pStuRefNum, autoSequence);

            // Retrieve the ddl_consequence1 DropDownList from the FormView
            DropDownList ddl_consequence1 = (DropDownList)fvr.FindControl("ddl_action1");
            RadComboBox rcb_consequence1 = (RadComboBox)fvr.FindControl("rcb_action1");
            // The trailing 1 or 2 tells LoadActionsList which of the two consequence slots to
            // fill. The same numbering is used as "1"/"2" by the educational-setting and
            // non-exclusionary loaders.
            LoadActionsList(rcb_consequence1, ddl_consequence1, pStuRefNum, autoSequence, 1);

            // Retrieve the ddl_consequence2 DropDownList from the FormView
            DropDownList ddl_consequence2 = (DropDownList)fvr.FindControl("ddl_action2");
            RadComboBox rcb_consequence2 = (RadComboBox)fvr.FindControl("rcb_action2");
            LoadActionsList(rcb_consequence2, ddl_consequence2, pStuRefNum, autoSequence, 2);

            // Retrieve the ddl_illegal_drug_type DropDownList from the FormView
            DropDownList ddl_illegal_drug_type = (DropDownList)fvr.FindControl("ddl_illegal_drug_type");
            LoadIllegalDrugTypeList(ddl_illegal_drug_type, pStuRefNum, autoSequence);

            // Retrieve the ddl_bullying_harassment_type DropDownList from the FormView
            DropDownList ddl_bullying_harassment_type = (DropDownList)fvr.FindControl("ddl_bullying_harassment_type");
            LoadBullyingHarassmentTypeList(ddl_bullying_harassment_type, pStuRefNum, autoSequence);

            // Retrieve the ddl_severity DropDownList from the FormView
            DropDownList ddl_severity = (DropDownList)fvr.FindControl("ddl_severity");
            LoadSeverityList(ddl_severity, pStuRefNum, autoSequence);

            // Retrieve the ddl_oss_educational_setting1 DropDownList from the FormView
            DropDownList ddl_oss_educational_setting1 = (DropDownList)fvr.FindControl("ddl_oss_educational_setting1");
            LoadEducationalSettingsTypeList(ddl_oss_educational_setting1, pStuRefNum, autoSequence, "1");

            // Retrieve the ddl_oss_educational_setting2 DropDownList from the FormView
            DropDownList ddl_oss_educational_setting2 = (DropDownList)fvr.FindControl("ddl_oss_educational_setting2");
            LoadEducationalSettingsTypeList(ddl_oss_educational_setting2, pStuRefNum, autoSequence, "2");

            // Retrieve the rcb_nonexclusionary_discipline_type1 RadComboBox from the FormView
            RadComboBox rcb_nonexclusionary_discipline_type1 = (RadComboBox)fvr.FindControl("rcb_nonexclusionary_discipline_type1");
            LoadNonExclusionaryDisciplineTypeList(rcb_nonexclusionary_discipline_type1, pStuRefNum, autoSequence, "1");

            // Retrieve the rcb_nonexclusionary_discipline_type2 RadComboBox from the FormView
            RadComboBox rcb_nonexclusionary_discipline_type2 = (RadComboBox)fvr.FindControl("rcb_nonexclusionary_discipline_type2");
            LoadNonExclusionaryDisciplineTypeList(rcb_nonexclusionary_discipline_type2, pStuRefNum, autoSequence, "2");

            // Retrieve the ddl_behavior_incident_number DropDownList from the FormView
            DropDownList ddl_behavior_incident_number = (DropDownList)fvr.FindControl("ddl_behavior_incident_number");
            // LoadBehaviorIncidents is the only loader here given just the list, without student
            // or record.
            LoadBehaviorIncidents(ddl_behavior_incident_number);

            // Retrieve the ddl_incident_location DropDownList from the FormView
            DropDownList ddl_incident_location = (DropDownList)fvr.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_incident_location, pStuRefNum, autoSequence);

            DataTable incidentDetail = new DataTable();
            if (!String.IsNullOrEmpty(pStuRefNum))
            {
                // Reads the same incident again to get the raw codes and flags that drive
                // visibility. This query runs only when the page field pStuRefNum is set, and
                // otherwise incidentDetail stays empty.
                incidentDetail = RunParameterizedDisciplineQuery("SELECT " +
                                                                        " PerpetratorOrVictim" +
                                                                        ", BehaviorIncidentNumber" +
                                                                        ", ViolationCode" +
                                                                        ", ConsequenceCode1" +
                                                                        ", LengthInDays" +
                                                                        ", ConsequenceCode2" +
                                                                        ", LengthInDaysRemoval2" +
                                                                        ", IsIncidentOcurredOutsideOfSchoolHours" +
                                                                        ", IsReasonableForceIncident" +
                                                                        ", ReasonableForceAgent" +
                                                                        ", IsVictimInjured" +
                                                                        ", SeriousBodilyInjury" +
                                                                        ", IsUnderSuspensionOrExpulsionAtTimeOfIncident" +
                                                                        ", ReferralToLawEnforcement" +
                                                                        ", ArrestedByLawEnforcement" +
                                                                        ", CostToProperty" +
                                                                        ", CostToVictim" +
                                                                        ", AlcoholOrControlledSubstanceOffenseType" +
                                                                        ", IllegalDrugType" +
                                                                        ", IllegalDrugOffenseType" +
                                                                        ", ArsonType" +
                                                                        ", AssaultType" +
                                                                        ", BullyingHarrassmentType" +
                                                                        ", TechnologyType" +
                                                                        ", AlcoholOrControlledSubstanceOffenseType" +
                                                                        ", IllegalDrugType" +
                                                                        ", IllegalDrugOffenseType" +
                                                                        ", ArsonType" +
                                                                        ", AssaultType" +
                                                                        ", BullyingHarrassmentType" +
                                                                        ", TechnologyType" +
                                                                        ", NonExclusionaryDisciplineType1" +
                                                                        ", EducationalSettingType1" +
                                                                        ", NonExclusionaryDisciplineType2" +
                                                                        ", EducationalSettingType2" +
                                                                        " FROM " + DisciplineTableName + " WHERE StuRefNum = @stuRefNum AND AutoSequenceID = " + RecordNum.ToString() + ";",
                                                                        new MySqlParameter("@stuRefNum", (object)StuRefNum ?? DBNull.Value));
            }
            // Defaults used when no detail row exists. The form then acts as a perpetrator record
            // with a property cost of "0".
            string perpetratorOrVictim = "P";
            string costToProperty = "0";
            if (incidentDetail.Rows.Count > 0)
            {
                perpetratorOrVictim = incidentDetail.Rows[0]["PerpetratorOrVictim"].ToString();
                costToProperty = incidentDetail.Rows[0]["CostToProperty"].ToString();
            }
            ((DropDownList)fvr.FindControl("ddl_perpetrator_or_victim")).SelectedValue = perpetratorOrVictim;
            // With no student number, the perpetrator/victim choice is shown but cannot be
            // changed.
            if (String.IsNullOrEmpty(StuRefNum))
            {
                ((DropDownList)fvr.FindControl("ddl_perpetrator_or_victim")).Enabled = false;
            }
            ((DropDownList)fvr.FindControl("ddl_cost_to_school_property")).SelectedValue = costToProperty;
            ((PlaceHolder)fv_main.FindControl("ph_victim")).Visible = perpetratorOrVictim == "V";
            // The checkbox state comes from the FormView binding, so this placeholder follows the
            // bound value rather than incidentDetail.
            CheckBox cb_reasonable_force_victim = (CheckBox)fv_main.FindControl("cb_reasonable_force_victim");
            ((PlaceHolder)fv_main.FindControl("ph_reasonable_force_agent_victim")).Visible = cb_reasonable_force_victim.Checked;
            DropDownList ddl_reasonable_force_agent_victim = (DropDownList)fvr.FindControl("ddl_reasonable_force_agent_victim");
            // SelectedValue is assigned only when a detail row exists, and the stored value must
            // match one of the list's item values. The same pattern repeats for each detail
            // dropdown below.
            if (incidentDetail.Rows.Count > 0)
            {
                String reasonableForceAgent = incidentDetail.Rows[0]["ReasonableForceAgent"].ToString();
                ddl_reasonable_force_agent_victim.SelectedValue = reasonableForceAgent;
            }

            DropDownList ddl_cost_to_victim = (DropDownList)fvr.FindControl("ddl_cost_to_victim");
            if (incidentDetail.Rows.Count > 0)
            {
                String costToVictim = incidentDetail.Rows[0]["CostToVictim"].ToString();
                ddl_cost_to_victim.SelectedValue = costToVictim;
            }
            // Like the reasonable-force checkbox, the injury section follows the bound checkbox
            // state.
            CheckBox cb_victim_was_injured = (CheckBox)fv_main.FindControl("cb_victim_was_injured");
            ((PlaceHolder)fv_main.FindControl("ph_victim_injured")).Visible = cb_victim_was_injured.Checked;
            ((PlaceHolder)fv_main.FindControl("ph_perp_1")).Visible = (perpetratorOrVictim == "P");
            // recordDate is the m/d/yyyy text written into txt_date by the first query. It is the
            // date on which special-education status is checked.
            string recordDate = ((TextBox)fv_main.FindControl("txt_date")).Text;
            string problemBehavior = "0";
            if (incidentDetail.Rows.Count > 0)
            {
                problemBehavior = incidentDetail.Rows[0]["ViolationCode"].ToString();
            }
            // Hidden by default, and shown only when a detail row exists, the record is a
            // perpetrator record, pStuRefNum is set and the student is not in special education on
            // recordDate.
            PlaceHolder ph_reasonable_force_perp = (PlaceHolder)fv_main.FindControl("ph_reasonable_force_perp");
            ph_reasonable_force_perp.Visible = false;
            if (incidentDetail.Rows.Count > 0)
            {
                ph_reasonable_force_perp.Visible = (((perpetratorOrVictim == "P") && (!String.IsNullOrEmpty(pStuRefNum) ? !SpecialEducation.StudentIsSpecialEdOnDate(pStuRefNum, recordDate) : false)));
            }
            DropDownList ddl_reasonable_force_agent_perp = (DropDownList)fvr.FindControl("ddl_reasonable_force_agent_perp");
            if (incidentDetail.Rows.Count > 0)
            {
                String reasonableForceAgent = incidentDetail.Rows[0]["ReasonableForceAgent"].ToString();
                ddl_reasonable_force_agent_perp.SelectedValue = reasonableForceAgent;
            }
            // Convert.ToBoolean throws InvalidCastException on a DBNull column value, so this flag
            // must be stored as a non-null value.
            bool isReasonableForceIncident = false;
            if (incidentDetail.Rows.Count > 0)
            {
                isReasonableForceIncident = Convert.ToBoolean(incidentDetail.Rows[0]["IsReasonableForceIncident"]);
            }
            ((PlaceHolder)fv_main.FindControl("ph_reasonable_force_agent_perp")).Visible = perpetratorOrVictim == "P" && isReasonableForceIncident && !SpecialEducation.StudentIsSpecialEdOnDate(pStuRefNum, recordDate);
            ((PlaceHolder)fv_main.FindControl("ph_alcohol_or_controlled_substance_offense_type")).Visible = problemBehavior == "3002" || problemBehavior == "3010";
            // The substance-offense section above shows for violation code 3002 or 3010. This
            // dropdown is still filled whenever a row exists, even while its section is hidden.
            DropDownList ddl_alcohol_or_controlled_substance_offense_type = (DropDownList)fvr.FindControl("ddl_alcohol_or_controlled_substance_offense_type");
            if (incidentDetail.Rows.Count > 0)
            {
                String alcoholOrControlledSubstanceOffenseType = incidentDetail.Rows[0]["AlcoholOrControlledSubstanceOffenseType"].ToString();
                ddl_alcohol_or_controlled_substance_offense_type.SelectedValue = alcoholOrControlledSubstanceOffenseType;
            }
            ((PlaceHolder)fv_main.FindControl("ph_illegal_drug")).Visible = problemBehavior == "3017";
            // The illegal-drug section shows only for violation code 3017. Together with illegal
            // drug type "8", that code also reveals the free-text drug comment further down.
            DropDownList ddl_illegal_drug_offense_type = (DropDownList)fvr.FindControl("ddl_illegal_drug_offense_type");
            if (incidentDetail.Rows.Count > 0)
            {
                String illegalDrugOffenseType = incidentDetail.Rows[0]["IllegalDrugOffenseType"].ToString();
                ddl_illegal_drug_offense_type.SelectedValue = illegalDrugOffenseType;
            }
            ((PlaceHolder)fv_main.FindControl("ph_arson_type")).Visible = problemBehavior == "3003";
            // Each type dropdown below is paired with one violation code: arson 3003, assault
            // 3004, bullying 3008, weapons 3031 and technology 3024.
            DropDownList ddl_arson_type = (DropDownList)fvr.FindControl("ddl_arson_type");
            if (incidentDetail.Rows.Count > 0)
            {
                String arsonType = incidentDetail.Rows[0]["ArsonType"].ToString();
                ddl_arson_type.SelectedValue = arsonType;
            }
            ((PlaceHolder)fv_main.FindControl("ph_assault_type")).Visible = problemBehavior == "3004";
            DropDownList ddl_assault_type = (DropDownList)fvr.FindControl("ddl_assault_type");
            if (incidentDetail.Rows.Count > 0)
            {
                String assaultType = incidentDetail.Rows[0]["AssaultType"].ToString();
                ddl_assault_type.SelectedValue = assaultType;
            }
            ((PlaceHolder)fv_main.FindControl("ph_bullying_harassment_type")).Visible = problemBehavior == "3008";
            String bullyingType = ddl_bullying_harassment_type.SelectedValue;
            ((PlaceHolder)fv_main.FindControl("ph_weapons")).Visible = problemBehavior == "3031";
            ((PlaceHolder)fv_main.FindControl("ph_technology_type")).Visible = problemBehavior == "3024";
            // technologyType stays an empty string when there is no detail row, and the dropdown
            // keeps whatever its loader or binding selected.
            DropDownList ddl_technology_type = (DropDownList)fvr.FindControl("ddl_technology_type");
            string technologyType = "";
            if (incidentDetail.Rows.Count > 0)
            {
                technologyType = incidentDetail.Rows[0]["TechnologyType"].ToString();
                ddl_technology_type.SelectedValue = technologyType;
            }
            ((PlaceHolder)fv_main.FindControl("ph_weapon_considered_dangerous_fv")).Visible = (problemBehavior == "3003" || problemBehavior == "3006" || problemBehavior == "3022");
            // The preference is read for the next school year, schoolSpecsYear + 1. Its key is the
            // three-digit building number plus a fixed suffix, so building "7" gives
            // "007Discipline_OptionalField_Severity". The default is "false", and
            // Convert.ToBoolean turns the returned text into the visibility.
            int newSchoolYear = Convert.ToInt32(Session["schoolSpecsYear"]) + 1;
            MySqlConnection sqlCn = new MySqlConnection(DataAccess.ConnectionString());
            ((PlaceHolder)fv_main.FindControl("ph_optional_field_severity")).Visible = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(newSchoolYear, -1, reference_number.PadLeft(3, '0') + "Discipline_OptionalField_Severity", "false", sqlCn));
            String bullying_harassment_type = ddl_bullying_harassment_type.SelectedValue;

            // Read from the dropdown after LoadIllegalDrugTypeList has set it. Moving this above
            // that loader would read an unselected list.
            string illegalDrugType = ddl_illegal_drug_type.SelectedValue;
            ((PlaceHolder)fv_main.FindControl("ph_other_behavior_description")).Visible = problemBehavior == "3019";
            ((PlaceHolder)fv_main.FindControl("ph_other_illegal_drug_comment")).Visible = (problemBehavior == "3017" && illegalDrugType == "8");
            ((PlaceHolder)fv_main.FindControl("ph_other_bullying_harassment_comment")).Visible = (problemBehavior == "3008" && bullying_harassment_type == "9");
            ((PlaceHolder)fv_main.FindControl("ph_actions")).Visible = perpetratorOrVictim == "P" && !String.IsNullOrEmpty(pStuRefNum);
            // removalCode1 stays "0" when there is no detail row. "0" matches none of the cases
            // below, so the switch falls to the default labels.
            string removalCode1 = "0";
            if (incidentDetail.Rows.Count > 0)
            {
                removalCode1 = incidentDetail.Rows[0]["ConsequenceCode1"].ToString();
            }
            // For example, code 3002 with 5 days shows the first educational-setting section,
            // while 4.5 days or code 3001 does not.
            double lengthInDays = 0;
            if (incidentDetail.Rows.Count > 0)
            {
                lengthInDays = Convert.ToDouble(incidentDetail.Rows[0]["LengthInDays"]);
            }
            ((PlaceHolder)fv_main.FindControl("ph_oss_educational_setting1")).Visible = ((removalCode1 == "3002" || removalCode1 == "3003" || removalCode1 == "3004") && lengthInDays >= 5);

            Label lbl_removal_date = (Label)fv_main.FindControl("lbl_removal_date");
            PlaceHolder ph_removal_date = (PlaceHolder)fv_main.FindControl("ph_removal_date");
            Label lbl_action_completed_date = (Label)fv_main.FindControl("lbl_action_completed_date");
            PlaceHolder ph_action_completed_date = (PlaceHolder)fv_main.FindControl("ph_action_completed_date");
            Label lbl_removal_length = (Label)fv_main.FindControl("lbl_removal_length");
            PlaceHolder ph_removal_length = (PlaceHolder)fv_main.FindControl("ph_removal_length");
            // All three placeholders are set visible before the switch, because the switch only
            // hides them. Without this reset, a placeholder hidden for an earlier code would stay
            // hidden after the code changes.
            ph_removal_date.Visible = true;
            ph_action_completed_date.Visible = true;
            ph_removal_length.Visible = true;
            // Chooses label text and hidden fields from the first consequence code. For example,
            // 3014 renames the date labels for a withdrawal and hides the length row, 3011 hides
            // all three rows, and any unlisted code gets the generic action labels.
            switch (removalCode1)
            {
                case "3001":
                case "3002":
                    lbl_removal_date.Text = "Starting Date of Suspension:";
                    lbl_action_completed_date.Text = "Ending Date of Suspension:";
                    lbl_removal_length.Text = "Suspension Length:";
                    break;
                case "3003":
                    lbl_removal_date.Text = "Starting Date of Expulsion:";
                    lbl_action_completed_date.Text = "Ending Date of Expulsion:";
                    lbl_removal_length.Text = "Expulsion Length:";
                    break;
                case "3004":
                    lbl_removal_date.Text = "Starting Date of Exclusion";
                    lbl_action_completed_date.Text = "Ending Date of Exclusion:";
                    lbl_removal_length.Text = "Exclusion Length:";
                    break;
                case "3005":
                case "3006":
                    lbl_removal_date.Text = "Date of Removal";
                    lbl_action_completed_date.Text = "First Date Allowed to Re-enroll:";
                    lbl_removal_length.Text = "Removal Length";
                    break;
                case "3014":
                case "3015":
                    lbl_removal_date.Text = "Date of Withdrawal";
                    lbl_action_completed_date.Text = "First Date Allowed to Re-enroll:";
                    ph_removal_length.Visible = false;
                    break;
                case "3007": // transferred to an alternative education program
                case "3008": // transferred to an alternative education program without disabilities (MN legacy)
                case "3009": // transferred to an alternative education program with disabilities (MN legacy)
                    lbl_removal_date.Text = "Date of Transfer:";
                    ph_action_completed_date.Visible = false;
                    ph_removal_length.Visible = false;
                    break;
                case "3011": // no change in educational setting
                case "3013": // positive behavior support (PBS) interventions and supports
                    ph_removal_date.Visible = false;
                    ph_action_completed_date.Visible = false;
                    ph_removal_length.Visible = false;
                    break;
                default:
                    lbl_removal_date.Text = "Action Assigned Date:";
                    lbl_action_completed_date.Text = "Action Completed Date:";
                    lbl_removal_length.Text = "Removal Length:";
                    break;
            }
            // The second consequence repeats the same reset-then-switch pattern, using its own
            // controls and ConsequenceCode2.
            Label lbl_removal_date2 = (Label)fv_main.FindControl("lbl_removal_date2");
            PlaceHolder ph_removal_date2 = (PlaceHolder)fv_main.FindControl("ph_removal_date2");
            Label lbl_action_completed_date2 = (Label)fv_main.FindControl("lbl_action_completed_date2");
            PlaceHolder ph_action_completed_date2 = (PlaceHolder)fv_main.FindControl("ph_action_completed_date2");
            Label lbl_removal_length2 = (Label)fv_main.FindControl("lbl_removal_length2");
            PlaceHolder ph_removal_length2 = (PlaceHolder)fv_main.FindControl("ph_removal_length2");
            ph_removal_date2.Visible = true;
            ph_action_completed_date2.Visible = true;
            ph_removal_length2.Visible = true;
            // Defaults to "0" when there is no detail row, which selects the default labels below.
            string removalCode2 = "0";
            if (incidentDetail.Rows.Count > 0)
            {
                removalCode2 = incidentDetail.Rows[0]["ConsequenceCode2"].ToString();
            }
            switch (removalCode2)
            {
                case "3001":
                case "3002":
                    lbl_removal_date2.Text = "Starting Date of Suspension:";
                    lbl_action_completed_date2.Text = "Ending Date of Suspension:";
                    lbl_removal_length2.Text = "Suspension Length:";
                    break;
                case "3003":
                    lbl_removal_date2.Text = "Starting Date of Expulsion:";
                    lbl_action_completed_date2.Text = "Ending Date of Expulsion:";
                    lbl_removal_length2.Text = "Expulsion Length:";
                    break;
                case "3004":
                    lbl_removal_date2.Text = "Starting Date of Exclusion:";
                    lbl_action_completed_date2.Text = "Ending Date of Exclusion:";
                    lbl_removal_length2.Text = "Exclusion Length:";
                    break;
                case "3005":
                case "3006":
                    lbl_removal_date2.Text = "Date of Removal:";
                    lbl_action_completed_date2.Text = "First Date Allowed to Re-enroll:";
                    lbl_removal_length2.Text = "Removal Length:";
                    break;
                case "3014":
                case "3015":
                    lbl_removal_date2.Text = "Date of Withdrawal:";
                    lbl_action_completed_date2.Text = "First Date Allowed to Re-enroll:";
                    ph_removal_length2.Visible = false;
                    break;
                case "3007": // transferred to an alternative education program
                case "3008": // transferred to an alternative education program without disabilities (MN legacy)
                case "3009": // transferred to an alternative education program with disabilities (MN legacy)
                    lbl_removal_date2.Text = "Date of Transfer:";
                    ph_action_completed_date2.Visible = false;
                    ph_removal_length2.Visible = false;
                    break;
                case "3011": // no change in educational setting
                case "3013": // positive behavior support (PBS) interventions and supports
                    ph_removal_date2.Visible = false;
                    ph_action_completed_date2.Visible = false;
                    ph_removal_length2.Visible = false;
                    break;
                default:
                    lbl_removal_date2.Text = "Action Assigned Date:";
                    lbl_action_completed_date2.Text = "Action Completed Date:";
                    lbl_removal_length2.Text = "Removal Length:";
                    break;
            }
            ((PlaceHolder)fv_main.FindControl("ph_nonexclusionary_discipline_type1")).Visible = (removalCode1 == "3003" || removalCode1 == "3004" || removalCode1 == "3015");
            // The educational-setting comment box shows only when the stored setting type is "9".
            // The non-exclusionary section above shows for action codes 3003, 3004 and 3015.
            PlaceHolder ph_oss_educational_setting_comment1 = (PlaceHolder)fv_main.FindControl("ph_oss_educational_setting_comment1");
            string educationalSettingType1 = "";
            if (incidentDetail.Rows.Count > 0)
            {
                educationalSettingType1 = incidentDetail.Rows[0]["EducationalSettingType1"].ToString();
            }
            ph_oss_educational_setting_comment1.Visible = (educationalSettingType1 == "9");
            PlaceHolder ph_nonexclusionary_discipline_type_comment1 = (PlaceHolder)fv_main.FindControl("ph_nonexclusionary_discipline_type_comment1");
            ((PlaceHolder)fv_main.FindControl("ph_action1_other_or_no_school_response_comment")).Visible = (removalCode1 == "3011" || removalCode1 == "3013");

            // Both checks use the "MN" rule set. The under-suspension section is shown only when
            // the violation and the first consequence are both state-reportable.
            bool isStateReportableDisciplineProblemBehavior = Discipline.IsStateReportableDisciplineProblemBehavior(problemBehavior, "MN");
            bool isStateReportableDisciplineAction = Discipline.IsStateReportableDisciplineAction(removalCode1, "MN");

            ((PlaceHolder)fv_main.FindControl("ph_under_suspension_or_expulsion")).Visible = (isStateReportableDisciplineAction && isStateReportableDisciplineProblemBehavior);
            // Mirrors lengthInDays for the second consequence, with the same five-day threshold
            // for its educational-setting section.
            double lengthInDaysRemoval2 = 0;
            if (incidentDetail.Rows.Count > 0)
            {
                lengthInDaysRemoval2 = Convert.ToDouble(incidentDetail.Rows[0]["LengthInDaysRemoval2"]);
            }
            ((PlaceHolder)fv_main.FindControl("ph_oss_educational_setting2")).Visible = ((removalCode2 == "3002" || removalCode2 == "3003" || removalCode2 == "3004") && lengthInDaysRemoval2 >= 5);
            PlaceHolder ph_oss_educational_setting_comment2 = (PlaceHolder)fv_main.FindControl("ph_oss_educational_setting_comment2");
            string educationalSettingType2 = "";
            if (incidentDetail.Rows.Count > 0)
            {
                educationalSettingType2 = incidentDetail.Rows[0]["EducationalSettingType2"].ToString();
            }
            // Same rule as for the first action: setting type "9" reveals the comment box.
            ph_oss_educational_setting_comment2.Visible = (educationalSettingType2 == "9");
            PlaceHolder ph_nonexclusionary_discipline_type_comment2 = (PlaceHolder)fv_main.FindControl("ph_nonexclusionary_discipline_type_comment2");

            ((PlaceHolder)fv_main.FindControl("ph_nonexclusionary_discipline_type2")).Visible = (removalCode2 == "3003" || removalCode2 == "3004" || removalCode2 == "3015");
            ((PlaceHolder)fv_main.FindControl("ph_action2_other_or_no_school_response_comment")).Visible = (removalCode2 == "3011" || removalCode2 == "3013");
        }


        // The free-text comments are fetched by student, building number, school-year code, record
        // number and the text box's own ID as the field name. They are loaded outside the
        // empty-row check, so each is guarded only by its null check.
        TextBox txt_other_behavior_description = (TextBox)fv_main.FindControl("txt_other_behavior_description");
        if (txt_other_behavior_description != null)
        {
            txt_other_behavior_description.Text = Discipline.GetDisciplineRecordComment(pStuRefNum, reference_number, schoolYear, RecordNum.ToString(), "txt_other_behavior_description");
        }

        TextBox txt_other_illegal_drug_comment = (TextBox)fv_main.FindControl("txt_other_illegal_drug_comment");
        if (txt_other_illegal_drug_comment != null)
        {
            txt_other_illegal_drug_comment.Text = Discipline.GetDisciplineRecordComment(pStuRefNum, reference_number, schoolYear, RecordNum.ToString(), "txt_other_illegal_drug_comment");
        }

        TextBox txt_other_bullying_harassment_comment = (TextBox)fv_main.FindControl("txt_other_bullying_harassment_comment");
        if (txt_other_bullying_harassment_comment != null)
        {
            txt_other_bullying_harassment_comment.Text = Discipline.GetDisciplineRecordComment(pStuRefNum, reference_number, schoolYear, RecordNum.ToString(), "txt_other_bullying_harassment_comment");
        }

        TextBox txt_oss_educational_setting_comment1 = (TextBox)fv_main.FindControl("txt_oss_educational_setting_comment1");
        if (txt_oss_educational_setting_comment1 != null)
        {
            txt_oss_educational_setting_comment1.Text = Discipline.GetDisciplineRecordComment(pStuRefNum, reference_number, schoolYear, RecordNum.ToString(), "txt_oss_educational_setting_comment1");
        }

        TextBox txt_nonexclusionary_discipline_type_comment1 = (TextBox)fv_main.FindControl("txt_nonexclusionary_discipline_type_comment1");
        if (txt_nonexclusionary_discipline_type_comment1 != null)
        {
            txt_nonexclusionary_discipline_type_comment1.Text = Discipline.GetDisciplineRecordComment(pStuRefNum, reference_number, schoolYear, RecordNum.ToString(), "txt_nonexclusionary_discipline_type_comment1");
        }
        TextBox txt_action1_other_or_no_school_response_comment = (TextBox)fv_main.FindControl("txt_action1_other_or_no_school_response_comment");
        if (txt_action1_other_or_no_school_response_comment != null)
        {
            txt_action1_other_or_no_school_response_comment.Text = Discipline.GetDisciplineRecordComment(pStuRefNum, reference_number, schoolYear, RecordNum.ToString(), "txt_action1_other_or_no_school_response_comment");
        }
        TextBox txt_oss_educational_setting_comment2 = (TextBox)fv_main.FindControl("txt_oss_educational_setting_comment2");
        if (txt_oss_educational_setting_comment2 != null)
        {
            txt_oss_educational_setting_comment2.Text = Discipline.GetDisciplineRecordComment(pStuRefNum, reference_number, schoolYear, RecordNum.ToString(), "txt_oss_educational_setting_comment2");
        }

        TextBox txt_nonexclusionary_discipline_type_comment2 = (TextBox)fv_main.FindControl("txt_nonexclusionary_discipline_type_comment2");
        if (txt_nonexclusionary_discipline_type_comment2 != null)
        {
            txt_nonexclusionary_discipline_type_comment2.Text = Discipline.GetDisciplineRecordComment(pStuRefNum, reference_number, schoolYear, RecordNum.ToString(), "txt_nonexclusionary_discipline_type_comment2");
        }
        TextBox txt_action2_other_or_no_school_response_comment = (TextBox)fv_main.FindControl("txt_action2_other_or_no_school_response_comment");
        if (txt_action2_other_or_no_school_response_comment != null)
        {
            txt_action2_other_or_no_school_response_comment.Text = Discipline.GetDisciplineRecordComment(pStuRefNum, reference_number, schoolYear, RecordNum.ToString(), "txt_action2_other_or_no_school_response_comment");
        }

        // The email button is hidden when the incident is not finished. It is never set visible
        // here, so it stays in whatever state it already had for finished records.
        // Convert.ToBoolean throws if IsFinished is DBNull.
        if (incidentDT.Rows.Count != 0)
        {
            if (!Convert.ToBoolean(incidentDT.Rows[0]["IsFinished"]))
            {
                btn_email_selected.Visible = false;
            }
        }

        //IR#7484
        get_BodyParagraph();

        // Both update panels are refreshed explicitly so that a partial postback renders the
        // rebound form and lists.
        update_panel_incident_detail.Update();
        update_panel_discpRecs_lists.Update();
    }

    /// <summary>
    /// Opens a new connection for each call, and disposes the command and adapter when done. The
    /// adapter's Fill opens and closes the connection itself. It returns an empty table when
    /// nothing matches. The method is static and touches no page state, so the caller must supply
    /// every value through parameters or the SQL text.
    /// </summary>
    private static DataTable RunParameterizedDisciplineQuery(string sql, params MySqlParameter[] parameters)
    {
        DataTable resultTable = new DataTable();
        using (MySqlConnection connection = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand command = new MySqlCommand(sql, connection))
        {
            // The parameter names must match the @-placeholders in the SQL text. A placeholder
            // with no matching parameter makes the command fail when Fill runs.
            command.Parameters.AddRange(parameters);
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                adapter.Fill(resultTable);
            }
        }
        return resultTable;
    }
}
