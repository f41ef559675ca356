/*
 * Loads one student discipline record into an edit page, in either a full layout (fv_main) or a
 * classic layout (fv_main_classic). Each loader runs one query joining the year-and-building
 * discipline table to uploaded files and binds it to its form view. It then binds the
 * attached-file and pending-file repeaters and fills the template's dropdowns through the Load
 * helpers. Each helper binds a lookup list and then re-reads the stored code by StuRefNum and
 * AutoSequenceID to select the matching item. In the classic layout, a stored violation or
 * consequence code missing from this building's tables swaps its dropdown for a read-only label.
 * Lookup lists of static codes are limited to the session school year through StartYearAsOfFall
 * and EndYearAsOfFall.
 */
using TelmeLio;
using PrireTia;
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class Discipline_Edit_Student_Records_MN : System.Web.UI.Page
{
    #region "FORM VIEW"

    #region "FORM VIEW DETAIL CALL"
    /// <summary>
    /// Fills fv_main for one record, then the file repeaters, then each dropdown in the template,
    /// and finally refreshes two update panels. Every value comes from fresh queries, so calling it
    /// after a save shows stored values rather than posted ones.
    /// </summary>
    protected void LoadStudentDiscipline_Full(string StuRefNum, int RecordNum)
    {
        // The name depends on the current year and building, so the same record number refers to
        // different rows elsewhere; the file queries below also match this exact name in TableName
        // to tie uploads to this table.
        string disciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        string uploadedfiles = "uploadedfiles";  // holds list of attached files

        string uploadedpending_files = "uploadedpendingfiles";  // holds list of pending attached files

        // If the SystemTimeZoneDefault key is missing, the indexer returns null and ToString
        // throws before any query runs. The value is quoted into the SQL as the source zone for
        // CONVERT_TZ.
        string systemTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        #region "MYSQL"
        string selectStr = "SELECT d.AutoSequenceID , d.StuRefNum , DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS dDate ";
        // A stored time of exactly 00:00:00 counts as date only and yields an empty dTime. Any
        // other time is shifted from the system zone to pDistrictTimeZoneValue and shown as
        // 24-hour hours and minutes: 13:05 with a district zone one hour behind shows as 12:05.
        // The midnight test reads the unconverted value. CONVERT_TZ returns NULL for zone names
        // MySQL does not know, which leaves dTime NULL.
        selectStr = selectStr + ", (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + systemTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime ";
        selectStr = selectStr + ", d.ViolationCode , d.ConsequenceCode1 , d.ConsequenceCode2 , d.Locations , d.IncidentLocation , d.InstructionalFormat , d.ReportingPerson , d.Comment1 , d.Comment2 , DATE_FORMAT(d.RemovalDate, '%c/%e/%Y') AS RemovalDate , DATE_FORMAT(d.Removal2Date, '%c/%e/%Y') AS Removal2Date , d.BehaviorIncidentNumber";
        selectStr = selectStr + ", d.LengthInDays, d.LengthInDaysRemoval2, d.WeaponType, d.UnSafeChoice, d.Severity, d.Motivation, d.SeclusionRestraint, d.ExpulsionZeroTolerance, d.ExpulsionZeroTolerance2, DATE_FORMAT(d.ActionCompletedDate, '%c/%e/%Y') AS ActionCompletedDate , DATE_FORMAT(d.ActionCompletedDate2, '%c/%e/%Y') AS ActionCompletedDate2 , d.IsFinished, d.UpdateDate ";
        selectStr = selectStr + ", u.FileUploadID , u.FileName ";
        selectStr = selectStr + "FROM " + disciplineTable + " d ";
        // LEFT JOIN keeps the discipline row when no file is attached, with the u columns NULL.
        // With several files the result has one row per file, each repeating the discipline
        // columns, and the IsFinished check below reads only row 0.
        selectStr = selectStr + "LEFT JOIN " + uploadedfiles + " u ON d.StuRefNum = u.StuRefNum AND u.RefTableKey = d.AutoSequenceID AND u.TableName = '" + disciplineTable + "' ";
        // RecordNum is an int and is appended unquoted; the student key goes through
        // QuoteSqlString.
        selectStr = selectStr + "WHERE d.StuRefNum = " + QuoteSqlString(StuRefNum) + " AND d.AutoSequenceID = " + RecordNum.ToString() + ";";

        DataTable masterDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);
        #endregion
        // Binding has to come before any FindControl on fv_main, because DataBind is what creates
        // the template's repeaters and dropdowns looked up below.
        fv_main.DataSource = masterDT;
        fv_main.DataBind();

        #region "FILE ATTACHMENT FORMS"
        //Get Files For display on the grid------------------------------------------------------------------------------------------------
        selectStr = "SELECT u.FileUploadID , u.FileName , u.isDeleted FROM " + uploadedfiles + " u ";
        // A separate query instead of reusing masterDT, so each file appears once and isDeleted is
        // included; the same table feeds both the in-form repeater and rpt_remove_files.
        selectStr += "WHERE u.StuRefNum = " + QuoteSqlString(StuRefNum) + " AND u.RefTableKey = " + RecordNum.ToString() + " AND u.TableName = '" + disciplineTable + "';";

        //connect and get the data
        DataTable attachedFilesDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);

        // Locate the repeater control
        Repeater rpt_attached_files = (Repeater)(fv_main.FindControl("rpt_file_attachment"));

        // FindControl returns null when the template currently rendered has no control with this
        // ID.
        if (rpt_attached_files != null)
        {
            rpt_attached_files.DataSource = attachedFilesDT;
            rpt_attached_files.DataBind();
        }

        // Remove files repeater
        rpt_remove_files.DataSource = attachedFilesDT;
        rpt_remove_files.DataBind();

        // Pending uploads are found by the key held in lbl_file_key, not by student or record, so
        // the list shows whatever was staged under that key on this page.
        selectStr = "SELECT up.FileUploadID , up.FileName FROM " + uploadedpending_files + " up WHERE up.FileKey = " + QuoteSqlString(lbl_file_key.Text.ToString()) + ";";
        DataTable pendingAttachedFilesDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);

        // Locate the pending repeater control
        Repeater rpt_pending_attached_files = (Repeater)(fv_main.FindControl("rpt_pending_file_attachment"));

        // Set the visibility for the label based on the condition before binding
        if (pendingAttachedFilesDT.Rows.Count > 0)
        {
            // The label and the outer repeater are shown only when at least one pending file
            // exists.
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;
            if (rpt_pending_attached_files != null)
            {
                rpt_pending_attached_files.DataSource = pendingAttachedFilesDT;
                rpt_pending_attached_files.DataBind();
            }
        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }

        // rpt_pending_files is bound in both branches, so with no pending files it is rebound to
        // an empty table and items from an earlier bind disappear, even while hidden.
        rpt_pending_files.DataSource = pendingAttachedFilesDT;
        rpt_pending_files.DataBind();



        #endregion

        //----------------------------------------------------------------------------------------------------------------------------------
        #region "BEHAVIOR INIDCENT DROPDOWN LIST"
        FormViewRow discpForm = fv_main.Row;

        int nRecordNum = RecordNum;

        // Dropdowns are looked up and filled only when the form view rendered a data row, which it
        // cannot do when no record matched. Each loader receives the page field pStuRefNum, not
        // the StuRefNum argument, together with the record number used to pick the stored
        // selection.
        if (discpForm.RowType != DataControlRowType.EmptyDataRow)
        {
            // Problem Behavior
            DropDownList ddl_problem_behavior = (DropDownList)discpForm.FindControl("ddl_problem_behavior");
            Telerik.Web.UI.RadComboBox rcb_problem_behavior = (Telerik.Web.UI.RadComboBox)discpForm.FindControl("rcb_problem_behavior");
            // An empty filter string turns the LIKE '%%' tests into matches for every entry, so
            // the whole behavior list is loaded.
            LoadBehaviorList(rcb_problem_behavior, ddl_problem_behavior, pStuRefNum, nRecordNum, "");


            // Action Code
            DropDownList ddl_action1 = (DropDownList)discpForm.FindControl("ddl_action1");
            Telerik.Web.UI.RadComboBox rcb_action1 = (Telerik.Web.UI.RadComboBox)discpForm.FindControl("rcb_action1");

            LoadActionsList(rcb_action1, ddl_action1, pStuRefNum, nRecordNum, 1, "");

            // Action 2
            DropDownList ddl_action2 = (DropDownList)discpForm.FindControl("ddl_action2");
            Telerik.Web.UI.RadComboBox rcb_action2 = (Telerik.Web.UI.RadComboBox)discpForm.FindControl("rcb_action2");
            LoadActionsList(rcb_action2, ddl_action2, pStuRefNum, nRecordNum, 2, "");

            // Weapon
            DropDownList ddl_weapon = (DropDownList)discpForm.FindControl("ddl_weapon");
            LoadWeaponTypeList(ddl_weapon,  pStuRefNum, nRecordNum);

            // Motivation
            DropDownList ddl_motivation = (DropDownList)discpForm.FindControl("ddl_motivation");
            LoadMotivationList(ddl_motivation, pStuRefNum, nRecordNum);

            // Behavior Support Incident Number
            DropDownList ddl_behavior_incident_number = (DropDownList)discpForm.FindControl("ddl_behavior_incident_number");
            // Unlike the other loaders, this one gets only the dropdown, with no student or record
            // number.
            LoadBehaviorIncidents(ddl_behavior_incident_number);

            // Incident Location
            DropDownList ddl_incident_location = (DropDownList)discpForm.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_incident_location, pStuRefNum, nRecordNum);

            // Instructional Format
            DropDownList ddl_instructional_format = (DropDownList)discpForm.FindControl("ddl_instructional_format");
            LoadInstructionalFormatList(ddl_instructional_format, pStuRefNum, nRecordNum);

            // Expulsion or Zero Tolerance
            DropDownList ddl_expulsion_zero_tolerance = (DropDownList)discpForm.FindControl("ddl_expulsion_zero_tolerance");
            // The last argument is a column-name suffix: empty reads ExpulsionZeroTolerance, and
            // "2" on the next call reads ExpulsionZeroTolerance2.
            LoadExpulsionZeroToleranceList(ddl_expulsion_zero_tolerance, pStuRefNum, nRecordNum, "");

            // Expulsion or Zero Tolerance
            DropDownList ddl_expulsion_zero_tolerance2 = (DropDownList)discpForm.FindControl("ddl_expulsion_zero_tolerance2");
            LoadExpulsionZeroToleranceList(ddl_expulsion_zero_tolerance2, pStuRefNum, nRecordNum, "2");

            // Severity
            DropDownList ddl_severity = (DropDownList)discpForm.FindControl("ddl_severity");
            LoadSeverityList(ddl_severity, pStuRefNum, nRecordNum);

            // Seclusion or restraint
            DropDownList ddl_seclusion_restraint = (DropDownList)discpForm.FindControl("ddl_seclusion_restraint");
            LoadSeclusionRestraintList(ddl_seclusion_restraint, pStuRefNum, nRecordNum);

            // UnSafe Choice
            DropDownList ddl_unsafe_choice = (DropDownList)discpForm.FindControl("ddl_unsafe_choice");
            // ddl_unsafe_choice must already hold its items from the markup, because
            // LoadUnsafeChoiceList only selects and binds nothing.
            LoadUnsafeChoiceList(ddl_unsafe_choice, pStuRefNum, nRecordNum);


        }

        // The email button is only hidden here, never shown, so a finished record keeps whatever
        // visibility the button already had. Convert.ToBoolean throws InvalidCastException when
        // IsFinished is NULL.
        if (masterDT.Rows.Count != 0)
        {
            if (!Convert.ToBoolean(masterDT.Rows[0]["IsFinished"]))
            {
                btn_email_selected.Visible = false;
            }
        }
        #endregion
        get_BodyParagraph();
        // Both panels are refreshed explicitly so that a partial postback sends back the rebound
        // detail and lists.
        this.update_panel_incident_detail.Update();
        this.update_panel_discpRecs_lists.Update();

    }




    #endregion

    #endregion

    #region "FORM VIEW"

    #region "FORM VIEW DETAIL CALL"
    /// <summary>
    /// Classic-layout counterpart of LoadStudentDiscipline_Full, binding fv_main_classic with fewer
    /// columns: no second removal date, action completion dates or second expulsion value. Instead
    /// of the behavior and action combos, it fills the violation and consequence dropdowns and
    /// decides for each code whether it stays editable.
    /// </summary>
    protected void LoadStudentDiscipline_Classic(string StuRefNum, int rnum)
    {
        string disciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        string uploadedfiles = "uploadedfiles";  // holds list of attached files

        string uploadedpending_files = "uploadedpendingfiles";  // holds list of pending attached files

        string systemTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        #region "MYSQL"
        string selectStr = "SELECT d.AutoSequenceID , d.StuRefNum , DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS dDate ";
        selectStr = selectStr + ", (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + systemTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime ";
        selectStr = selectStr + ", d.ViolationCode , d.ConsequenceCode1 , d.ConsequenceCode2 , d.Locations , d.IncidentLocation , d.InstructionalFormat , d.ReportingPerson , d.Comment1 , d.Comment2 , DATE_FORMAT(d.RemovalDate, '%c/%e/%Y') AS RemovalDate , d.BehaviorIncidentNumber";
        selectStr = selectStr + ", d.LengthInDays, d.WeaponType, d.UnSafeChoice, d.Severity, d.Motivation, d.SeclusionRestraint, d.ExpulsionZeroTolerance, d.IsFinished, d.UpdateDate ";
        selectStr = selectStr + ", u.FileUploadID , u.FileName ";
        selectStr = selectStr + "FROM " + disciplineTable + " d ";
        selectStr = selectStr + "LEFT JOIN " + uploadedfiles + " u ON d.StuRefNum = u.StuRefNum AND u.RefTableKey = d.AutoSequenceID AND u.TableName = '" + disciplineTable + "' ";
        selectStr = selectStr + "WHERE d.StuRefNum = " + QuoteSqlString(StuRefNum) + " AND d.AutoSequenceID = " + rnum.ToString() + ";";

        DataTable masterDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);
        #endregion
        // Same order as the full layout: bind first so that FindControl can reach the template's
        // controls.
        fv_main_classic.DataSource = masterDT;
        fv_main_classic.DataBind();

        #region "FILE ATTACHMENT FORMS"
        //Get Files For display on the grid------------------------------------------------------------------------------------------------
        selectStr = "SELECT u.FileUploadID , u.FileName , u.isDeleted FROM " + uploadedfiles + " u ";
        // The TableName match uses the same discipline table name as the full layout, so files
        // uploaded from either layout are listed in both.
        selectStr += "WHERE u.StuRefNum = " + QuoteSqlString(StuRefNum) + " AND u.RefTableKey = " + rnum.ToString() + " AND u.TableName = '" + disciplineTable + "';";

        //connect and get the data
        DataTable attachedFilesDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);

        // Locate the repeater control
        Repeater rpt_attached_files = (Repeater)(fv_main_classic.FindControl("rpt_file_attachment"));

        if (rpt_attached_files != null)
        {
            rpt_attached_files.DataSource = attachedFilesDT;
            rpt_attached_files.DataBind();
        }

        // Remove files repeater
        rpt_remove_files.DataSource = attachedFilesDT;
        // rpt_remove_files, lbl_peding_files and rpt_pending_files are page-level controls shared
        // with the full layout, so whichever loader ran last decides what they show.
        rpt_remove_files.DataBind();

        selectStr = "SELECT up.FileUploadID , up.FileName FROM " + uploadedpending_files + " up WHERE up.FileKey = " + QuoteSqlString(lbl_file_key.Text.ToString()) + ";";
        DataTable pendingAttachedFilesDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);

        // Locate the pending repeater control
        Repeater rpt_pending_attached_files = (Repeater)(fv_main_classic.FindControl("rpt_pending_file_attachment"));

        // Set the visibility for the label based on the condition before binding
        if (pendingAttachedFilesDT.Rows.Count > 0)
        {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;
            if (rpt_pending_attached_files != null)
            {
                rpt_pending_attached_files.DataSource = pendingAttachedFilesDT;
                rpt_pending_attached_files.DataBind();
            }
        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }

        rpt_pending_files.DataSource = pendingAttachedFilesDT;
        rpt_pending_files.DataBind();



        #endregion

        //----------------------------------------------------------------------------------------------------------------------------------
        FormViewRow discpForm = fv_main_classic.Row;

        // LoadViolationList returns the stored violation code, or 0 when no record row is found;
        // the returned codes are what the static labels below are filled from.
        if (discpForm.RowType != DataControlRowType.EmptyDataRow)
        {
            // Incident Violation Code
            DropDownList ddl_violations = (DropDownList)discpForm.FindControl("ddl_Violations");
            int nViolation = LoadViolationList(ddl_violations, pStuRefNum, rnum);

            // Consequence 1 and 2
            DropDownList ddl_consequence1 = (DropDownList)discpForm.FindControl("ddl_consequence1");
            int nConsequence1 = LoadConsequenceList(ddl_consequence1, pStuRefNum, rnum, 1);
            DropDownList ddl_consequence2 = (DropDownList)discpForm.FindControl("ddl_consequence2");
            int nConsequence2 = LoadConsequenceList(ddl_consequence2, pStuRefNum, rnum, 2);

            
            // Rows[0] is read only when a data row was rendered, so the record query returned at
            // least one row. The code string goes straight into a DataTable filter in
            // ViolationIsEditableInClassicView.
            string violation = masterDT.Rows[0]["ViolationCode"].ToString();
            // A code found in this building's violation table, or 0, keeps the dropdown. Any other
            // code, such as one from the static behavior table, hides the dropdown and shows the
            // label, whose text comes from the combined static-and-building lookup.
            bool isEditableViol = ViolationIsEditableInClassicView(violation);
            ddl_violations.Visible = isEditableViol;
            Label lbl_violations_static = (Label)discpForm.FindControl("lbl_violations_static");
            lbl_violations_static.Visible = !isEditableViol;
            lbl_violations_static.Text = GetViolationStringFromCode(nViolation);

            string consequence = masterDT.Rows[0]["ConsequenceCode1"].ToString();
            // Both consequence dropdowns and both labels follow the result for ConsequenceCode1
            // only; ConsequenceCode2 is not checked.
            bool isEditableConsq = ConsequenceIsEditableInClassicView(consequence);
            ddl_consequence1.Visible = isEditableConsq;
            ddl_consequence2.Visible = isEditableConsq;
            Label lbl_consequence1_static = (Label)discpForm.FindControl("lbl_consequence1_static");
            lbl_consequence1_static.Visible = !isEditableConsq;
            // Each label text comes from its own lookup query, so this step runs two more queries
            // per load.
            lbl_consequence1_static.Text = GetConsequenceStringFromCode(nConsequence1);
            Label lbl_consequence2_static = (Label)discpForm.FindControl("lbl_consequence2_static");
            lbl_consequence2_static.Visible = !isEditableConsq;
            lbl_consequence2_static.Text = GetConsequenceStringFromCode(nConsequence2);
        }

        
        if (masterDT.Rows.Count != 0)
        {
            // As in the full layout, the button is only hidden for an unfinished record.
            if (!Convert.ToBoolean(masterDT.Rows[0]["IsFinished"]))
            {
                btn_email_selected.Visible = false;
            }
        }

        // Only the classic detail panel is refreshed here; no list panel is updated.
        this.update_panel_visit_detail_classic.Update();
    }

    /// <summary>
    /// Turns a violation code into display text. It rebuilds the union used by the behavior list
    /// (static behaviors valid for the session school year plus this building's non-empty
    /// violations), then filters it in memory. Returns the first match, or an empty string when
    /// none.
    /// </summary>
    protected string GetViolationStringFromCode(int code)
    {
        string violationTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string staticViolationTable = "static_discipline_problem_behavior";

        // Convert.ToInt16 turns a missing session value into 0 and throws OverflowException for
        // values outside the Int16 range.
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Add NULL filters for school year
        string selectValues = "SELECT BehaviorCode AS Vvalue , (CASE WHEN BehaviorCode = 0 THEN BehaviorType ELSE  (CONCAT('*', BehaviorType)) END) AS Vtext "
            + "FROM " + staticViolationTable + " "
            + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear.ToString() + ") "
            + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear.ToString() + ") "
            + "UNION "
            + "SELECT ViolationNumber AS Vvalue , Violation AS Vtext FROM " + violationTable + " WHERE Violation <> ''; ";
        // Static code 0 keeps its plain BehaviorType, and every other static code gets a '*'
        // prefix: code 12 of type Fighting becomes '*Fighting'. Building violations have no
        // prefix. UNION removes only exact duplicate rows, so a code present in both sources with
        // different text appears twice, and Select takes whichever row comes first.
        DataTable masterDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectValues);
        string filter = "Vvalue=" + code.ToString();
        // The filter compares Vvalue numerically with the integer literal.
        DataRow[] vDT = masterDT.Select(filter);
        if (vDT.Length > 0)
        {
            return vDT[0]["Vtext"].ToString();
        }
        return "";
    }

    /// <summary>
    /// Same lookup for consequences, over static actions plus this building's non-empty
    /// consequences. Unlike the violation lookup, the static table here has no school-year filter.
    /// </summary>
    protected string GetConsequenceStringFromCode(int code)
    {
        string consequencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string staticConsequencesTable = "static_discipline_action_taken";

        string selectValues = " SELECT ActionCode AS dvalue ";
        // For Ralsavio reporting, action codes 1001 to 1006 are marked "**", other non-zero
        // static codes "*", and code 0 has no mark.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4) // MN State
        {
            selectValues += ", (CASE WHEN ActionCode IN (1001,1002,1003,1004,1005,1006) THEN (CONCAT('**', ActionType)) "
                + "WHEN ActionCode = 0 THEN ActionType ELSE  (CONCAT('*', ActionType)) END) AS dtext ";
        }
        else
        {
            selectValues += ", (CASE WHEN ActionCode = 0 THEN ActionType ELSE  (CONCAT('*', ActionType)) END) AS dtext ";
        }
        selectValues = selectValues + "FROM " + staticConsequencesTable + " "
            + "UNION "
            + "SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + consequencesTable + " WHERE Consequence <> ''; ";

        DataTable masterDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectValues);
        // Under the MN branch, code 1003 reads as '**' plus its ActionType and code 7 as '*' plus
        // its ActionType; under the other branch both get a single '*'.
        string filter = "dvalue=" + code.ToString();
        DataRow[] cDT = masterDT.Select(filter);
        if (cDT.Length > 0)
        {
            return cDT[0]["dtext"].ToString();
        }
        return "";
    }

    /// <summary>
    /// Returns true when the stored code exists in this building's violation table or is 0, the
    /// value of the added 'Not Specified' row. That constant row is selected FROM the violation
    /// table, so UNION folds its repeats into one; an empty violation table yields no rows, and
    /// even code 0 then returns false.
    /// </summary>
    protected bool ViolationIsEditableInClassicView(string violation)
    {
        string violationTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

        string violationDropdown = "SELECT ViolationNumber , Violation "
        + "FROM " + violationTable + " "
        + "UNION "
        + "SELECT 0 AS ViolationNumber , 'Not Specified' AS Violation "
        + "FROM " + violationTable + ";";
        DataTable masterDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(violationDropdown);
        // violation is the raw ToString of the column; an empty value leaves the filter as
        // 'ViolationNumber=' and Select throws a syntax error.
        string filter = "ViolationNumber=" + violation;
        DataRow[] vDT = masterDT.Select(filter);
        return vDT.Length != 0;
    }

    /// <summary>
    /// Same test against this building's consequence table, with 0 accepted through the added 'Not
    /// Specified' row.
    /// </summary>
    protected bool ConsequenceIsEditableInClassicView(string consequence)
    {
        string consequenceTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");

        string consequenceDropdown = "SELECT ConsequenceNumber , Consequence "
        + "FROM " + consequenceTable + " "
        + "UNION "
        + "SELECT 0 AS ConsequenceNumber , 'Not Specified' AS Consequence "
        + "FROM " + consequenceTable + ";";
        DataTable masterDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(consequenceDropdown);
        // As with violations, an empty consequence string leaves an incomplete filter and Select
        // throws.
        string filter = "ConsequenceNumber=" + consequence;
        DataRow[] cDT = masterDT.Select(filter);
        return cDT.Length != 0;
    }

    

    /// <summary>
    /// Wraps the value in single quotes after MySqlHelper.EscapeString escapes quote and backslash
    /// characters inside it, so the result can be joined into SQL as one string literal; null
    /// becomes ''.
    /// </summary>
    private static string QuoteSqlString(string value)
    {
        return "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "") + "'";
    }

    /// <summary>
    /// Binds each static weapon type sorted by description, then selects the weapon stored on the
    /// matching Removals row. The Removals name comes from GetAYearTablename, not from the
    /// year-and-building helper used for the discipline table.
    /// </summary>
    protected void LoadRemovalWeaponList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string removalsTable = SqlTableDefinitions.GetAYearTablename("Removals");

        string selectValues = "SELECT WeaponType AS Rvalue , WeaponTypeDescription AS Rtext FROM " + static_weapon_types_table + " ORDER BY WeaponTypeDescription;";
        DataTable masterDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectValues);
        ddl.DataTextField = "Rtext";
        ddl.DataValueField = "Rvalue";
        ddl.DataSource = masterDT;
        ddl.DataBind();


        string selectStr = "SELECT WeaponType FROM " + removalsTable + " WHERE StuRefNum = " + QuoteSqlString(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";";
        DataTable removeDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);
        if (removeDT.Rows.Count > 0)
        {
            for (int i = 0; i < removeDT.Rows.Count; i++)
            {
                // Field<string> yields null for a NULL column, Equals then matches nothing, and
                // the list keeps its default selection.
                string nWeap = removeDT.Rows[i].Field<string>("WeaponType");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (ddl.Items[j].Value.Equals(nWeap))
                        ddl.Items[j].Selected = true;
                }
            }
        }
        else
        {
            // With no removal row the list defaults to "N". That value must be among the bound
            // items, or setting SelectedValue throws ArgumentOutOfRangeException.
            ddl.SelectedValue = "N";
        }        
    }

    /// <summary>
    /// Binds the removal reasons valid for the session school year and selects the stored Reason. A
    /// NULL StartYearAsOfFall or EndYearAsOfFall leaves that side open, so a row with a NULL start
    /// and an end equal to the year is still listed.
    /// </summary>
    protected void LoadRemovalReasonList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string removalsTable = SqlTableDefinitions.GetAYearTablename("Removals");

        string reasonsTable = "static_RemovalReasons_IA";

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Add NULL filters for school year
        string selectValues = "SELECT RemovalReason AS Rvalue , RemovalReasonDescription AS Rtext "
            + "FROM " + reasonsTable + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear.ToString() + ") "
            + "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear.ToString() + ") "
            + "ORDER BY RemovalReasonDescription;";
        DataTable masterDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectValues);
        ddl.DataTextField = "Rtext";
        ddl.DataValueField = "Rvalue";
        ddl.DataSource = masterDT;
        ddl.DataBind();


        string selectStr = "SELECT Reason FROM " + removalsTable + " WHERE StuRefNum = " + QuoteSqlString(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";";

        DataTable removeDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);
        if (removeDT.Rows.Count > 0)
        {
            for (int i = 0; i < removeDT.Rows.Count; i++)
            {
                string nReason = removeDT.Rows[i].Field<string>("Reason");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    // String.Equals compares ordinally, so the stored reason must match the item
                    // value exactly, including case.
                    if (ddl.Items[j].Value.Equals(nReason))
                        ddl.Items[j].Selected = true;
                }
            }
        }
        else
        {
            // Same default rule as the weapon list: "N" must exist among the reasons, or
            // SelectedValue throws.
            ddl.SelectedValue = "N";
        }
    }

    /// <summary>
    /// Same pattern for removal types: the lookup table name is held in reasonsTable, and "E" is
    /// the default when no removal row exists.
    /// </summary>
    protected void LoadRemovalTypeList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string removalsTable = SqlTableDefinitions.GetAYearTablename("Removals");

        string reasonsTable = "static_RemovalTypes_IA";

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Add NULL filters for school year
        string selectValues = "SELECT RemovalType AS Rvalue , RemovalTypeDescription AS Rtext "
            + "FROM " + reasonsTable + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear.ToString() + ") "
            + "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear.ToString() + ") "
            + "ORDER BY RemovalTypeDescription;";
        DataTable masterDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectValues);
        ddl.DataTextField = "Rtext";
        ddl.DataValueField = "Rvalue";
        ddl.DataSource = masterDT;
        ddl.DataBind();

        string selectStr = "SELECT Type FROM " + removalsTable + " WHERE StuRefNum = " + QuoteSqlString(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";";

        DataTable removeDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);
        if (removeDT.Rows.Count > 0)
        {
            for (int i = 0; i < removeDT.Rows.Count; i++)
            {
                string nReason = removeDT.Rows[i].Field<string>("Type");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (ddl.Items[j].Value.Equals(nReason))
                        ddl.Items[j].Selected = true;
                }
            }
        }
        else
        {
            // "E" must be one of the bound type values, or SelectedValue throws
            // ArgumentOutOfRangeException.
            ddl.SelectedValue = "E";
        }
    }

    /// <summary>
    /// Only marks the stored UnsafeChoice among the items the dropdown already has; it binds
    /// nothing, so an empty list stays empty.
    /// </summary>
    protected void LoadUnsafeChoiceList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string disciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string selectStr = "SELECT UnsafeChoice FROM " + disciplineTable + " WHERE StuRefNum = " + QuoteSqlString(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";";

        DataTable vOptionDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);
        if (vOptionDT.Rows.Count > 0)
        {
            for (int i = 0; i < vOptionDT.Rows.Count; i++)
            {
                // Field<Int16> needs a column whose values are Int16 and throws
                // InvalidCastException on NULL. Each item value must parse as Int16, or
                // Convert.ToInt16 throws FormatException.
                Int16 nUsafeChoice = (Int16)vOptionDT.Rows[i].Field<Int16>("UnsafeChoice");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == nUsafeChoice)
                        ddl.Items[j].Selected = true;
                }
            }
        }
    }
    /// <summary>
    /// Builds the problem-behavior list, optionally narrowed by a text filter, and binds it to
    /// whichever of the combo box and the dropdown is not null. It then selects the record's stored
    /// ViolationCode in both.
    /// </summary>
    protected void LoadBehaviorList(RadComboBox rcb, DropDownList ddl, string StuRefNum, int RecordNum , string filterString)
    {
        string violationTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string disciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string staticViolationTable = "static_discipline_problem_behavior";

        // The filter is escaped before it is placed inside LIKE '%...%'; an empty filter matches
        // every row.
        filterString = MySql.Data.MySqlClient.MySqlHelper.EscapeString(filterString ?? "");

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The frequently-used list is read for the session year plus one, while the validity
        // filters below use schoolYear itself. Its text goes into IN (...) unchanged, so it has to
        // be a comma-separated list of codes.
        string shorterListString = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "Frequently_Used_Discipline_Problems", "");

        // Add NULL filters for school year
        string selectValues = "SELECT BehaviorCode as Vvalue , " + "(CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE (CONCAT('*', BehaviorType)) END) AS Vtext ";
        // Code 1000 keeps its plain BehaviorType in both forms. Other static codes get a '*'
        // prefix, and in the MN form the state code as well, giving '* ' + StateCode + ' - ' +
        // BehaviorType.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4) // MN State
        {
            selectValues = "SELECT BehaviorCode as Vvalue , " + "(CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE (CONCAT('* ', StateCode , ' - ', BehaviorType)) END) AS Vtext ";
        }

        string shorterListsts = "";
        string shorterListstsF = "";

        DataTable serachTypeDTshort;
        // With a frequently-used list, static behaviors are split in two: listed codes get
        // SortOrder 0 in the main query, and the rest get SortOrder 2 in an extra UNION branch.
        // With a list of 3,7, codes 3 and 7 come first, then building violations (SortOrder 1),
        // then all other static codes. Without a list, every static code gets SortOrder 0 and no
        // third branch is added.
        if (shorterListString.Length>0)
        {
            shorterListsts = "AND BehaviorCode IN (" + shorterListString + ") ";
            string shorterListstsNotF = "AND BehaviorCode  NOT IN (" + shorterListString + ") ";
            // HAVING without GROUP BY filters on the computed alias Vtext, which WHERE could not
            // reference; each UNION branch repeats it, so the filter applies to all three sources.
            shorterListstsF = shorterListstsF + "UNION " 
                + selectValues 
                + ",BehaviorType as BehaviorType ,2 as SortOrder "
                + "FROM " + staticViolationTable + " "
                + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear.ToString() + ") "
                + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear.ToString() + ") "
                + shorterListstsNotF
                + "HAVING (Vtext LIKE '%" + filterString + "%') ";
        }

       
        // Violations drop down list

             serachTypeDTshort = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectValues 
                + ",BehaviorType as BehaviorType ,0 as SortOrder "
                + "FROM " + staticViolationTable + " "
                + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear.ToString() + ") "
                + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear.ToString() + ") "
                + shorterListsts
                + "HAVING (Vtext LIKE '%" + filterString + "%') "
                + "UNION "
                + "SELECT ViolationNumber as Vvalue , Violation as Vtext ,Violation as BehaviorType , 1 as SortOrder "
                + "FROM " + violationTable + " WHERE Violation <> '' "
                + "HAVING (Vtext LIKE '%" + filterString + "%') "
                + shorterListstsF + "ORDER BY SortOrder, BehaviorType");

        // ORDER BY covers the whole UNION and sorts on the raw BehaviorType, not Vtext, so the '*'
        // and state-code prefixes do not change the order within a SortOrder group. Either control
        // may be null, and both get the same table.
        if (rcb != null)
        {
            rcb.DataTextField = "Vtext";
            rcb.DataValueField = "Vvalue";
            rcb.DataSource = serachTypeDTshort;
            rcb.DataBind();
        }
        if (ddl != null)
        {
            ddl.DataTextField = "Vtext";
            ddl.DataValueField = "Vvalue";
            ddl.DataSource = serachTypeDTshort;
            ddl.DataBind();
        }
        

        // Selected Item
        string selectStr = "SELECT ViolationCode FROM " + disciplineTable + " WHERE StuRefNum = " + QuoteSqlString(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";";

        // The stored code is compared numerically with each item in both controls. Each item value
        // must parse as Int16, and a NULL ViolationCode makes Field<Int16> throw
        // InvalidCastException.
        DataTable vOptionDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);
        if (vOptionDT.Rows.Count > 0)
        {
            for (int i = 0; i < vOptionDT.Rows.Count; i++)
            {
                Int16 nVio = (Int16)vOptionDT.Rows[i].Field<Int16>("ViolationCode");
                if (rcb != null)
                {
                    for (int j = 0; j < rcb.Items.Count; j++)
                    {
                        if (Convert.ToInt16(rcb.Items[j].Value) == nVio)
                            rcb.Items[j].Selected = true;
                    }
                }
                if (ddl != null)
                {
                    for (int j = 0; j < ddl.Items.Count; j++)
                    {
                        if (Convert.ToInt16(ddl.Items[j].Value) == nVio)
                            ddl.Items[j].Selected = true;
                    }

                }
                
            }
        }
    }

    /// <summary>
    /// Classic-layout violation list: a constant 'Not Specified' row with value 0 plus this
    /// building's non-empty violations. Returns the stored ViolationCode, or 0 when no record row
    /// is found.
    /// </summary>
    protected int LoadViolationList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        int nViolation = 0;
        string violationTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string disciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        string selectValues = "SELECT 0 AS Vvalue , 'Not Specified' AS Vtext "
            + "UNION "
            + "SELECT ViolationNumber AS Vvalue , Violation AS Vtext "
            + "FROM " + violationTable + " WHERE Violation <> '';";
        DataTable vOptionDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectValues);
        ddl.DataTextField = "Vtext";
        ddl.DataValueField = "Vvalue";
        ddl.DataSource = vOptionDT;
        ddl.DataBind();


        string selectStr = "SELECT ViolationCode FROM " + disciplineTable + " WHERE StuRefNum = " + QuoteSqlString(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";";

        DataTable removeDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);
        if (removeDT.Rows.Count > 0)
        {
            for (int i = 0; i < removeDT.Rows.Count; i++)
            {
                // If more than one row matched, the code of the last row is the one returned.
                nViolation = (Int16)removeDT.Rows[i].Field<Int16>("ViolationCode");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == nViolation)
                        ddl.Items[j].Selected = true;
                }
            }
        }
        return nViolation;
    }

    /// <summary>
    /// Binds all incident locations in whatever order the query returns them, since it has no ORDER
    /// BY, then selects the stored IncidentLocation.
    /// </summary>
    protected void LoadIncidentLocationList(DropDownList ddl, string StuRefNum, int RecordNum)
    {

        string disciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        string static_discipline_incident_location = "static_discipline_incident_location";
        string locationsSelect = "SELECT LocationCode AS dvalue , LocationName AS dtext FROM " + static_discipline_incident_location + ";";
        DataTable masterDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(locationsSelect);
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = masterDT;
        ddl.DataBind();

        string selectStr = "SELECT IncidentLocation FROM " + disciplineTable + " WHERE StuRefNum = " + QuoteSqlString(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";";

        DataTable discpDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);
        if (discpDT.Rows.Count > 0)
        {
            for (int i = 0; i < discpDT.Rows.Count; i++)
            {
                Int16 nParentContact = (Int16)discpDT.Rows[i].Field<Int16>("IncidentLocation");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == nParentContact)
                        ddl.Items[j].Selected = true;
                }
            }
        }
        else
        {
            // "19" is used only when the record row is missing, and it must be among the location
            // codes or SelectedValue throws.
            ddl.SelectedValue = "19";
        }
    }

    /// <summary>
    /// Binds instructional formats and selects the stored InstructionalFormat; with no record row
    /// the default selection is left as it is.
    /// </summary>
    protected void LoadInstructionalFormatList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string disciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        string static_discipline_instructional_format = "static_discipline_instructional_format";
        // FIND_IN_SET returns 1 for code 99 and 0 for every other code, so sorting it descending
        // puts 99 first and the rest follow in ascending order: codes 1, 2 and 99 appear as 99, 1,
        // 2.
        string locationsSelect = "SELECT FormatCode AS dvalue , FormatName AS dtext FROM " + static_discipline_instructional_format + " ORDER BY FIND_IN_SET(FormatCode, '99') DESC, FormatCode ASC;";
        DataTable masterDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(locationsSelect);
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = masterDT;
        ddl.DataBind();

        string selectStr = "SELECT InstructionalFormat FROM " + disciplineTable + " WHERE StuRefNum = " + QuoteSqlString(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";";

        DataTable discpDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);
        if (discpDT.Rows.Count > 0)
        {
            for (int i = 0; i < discpDT.Rows.Count; i++)
            {
                Int16 nParentContact = (Int16)discpDT.Rows[i].Field<Int16>("InstructionalFormat");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == nParentContact)
                        ddl.Items[j].Selected = true;
                }
            }
        }
    }

    /// <summary>
    /// Binds the expulsion and zero-tolerance types and selects the value stored in the column
    /// named ExpulsionZeroTolerance plus num; num is appended to the column name unchanged.
    /// </summary>
    protected void LoadExpulsionZeroToleranceList(DropDownList ddl, string StuRefNum, int RecordNum , string num)
    {
        string disciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        string static_discipline_expulsion_zero_tolerance_type = "static_discipline_expulsion_zero_tolerance_type";
        // Sorted ascending, FIND_IN_SET puts codes outside 99,0,1 first (position 0), then 99, 0
        // and 1 in that order: codes 0, 1, 2 and 99 come out as 2, 99, 0, 1.
        string selectStrCat = "SELECT ExpulsionCode AS dvalue , ExpulsionType AS dtext FROM " + static_discipline_expulsion_zero_tolerance_type + " ORDER BY FIND_IN_SET(ExpulsionCode,\"99,0,1\");";
        DataTable masterDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStrCat);
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = masterDT;
        ddl.DataBind();

        string selectStr = "SELECT ExpulsionZeroTolerance" + num + " FROM " + disciplineTable + " WHERE StuRefNum = " + QuoteSqlString(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";";

        DataTable discDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStr);
        if (discDT.Rows.Count > 0)
        {
            for (int i = 0; i < discDT.Rows.Count; i++)
            {
                // The stored value is assigned by string through SelectedValue. A value with no
                // matching item throws ArgumentOutOfRangeException, and a NULL column becomes an
                // empty string. With no row the selection stays unchanged.
                ddl.SelectedValue = discDT.Rows[i]["ExpulsionZeroTolerance" + num].ToString();
            }
        }
    }
    #endregion

    #endregion
}
