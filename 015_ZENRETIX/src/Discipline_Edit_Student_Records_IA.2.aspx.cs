/*
 * Shows one student discipline record and gets its edit form ready. LoadStudentDiscipline reads
 * the record by student reference and record number, binds it to fv_main, fills the attachment and
 * pending-upload repeaters, and then calls each Load*List helper. Each helper binds a lookup table
 * to a control inside the bound form and then selects the item that matches the same record's
 * column. Several lookups merge a state-level code table with this building and year's local
 * table. The state table and column names come from TelveRen.Discipline, using the session year
 * "schoolSpecsYear" and the first building's lic_State.
 */
using PrireTia;
using TelmeLio;
using TelveRen;
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

public partial class Discipline_Edit_Student_Records_IA : System.Web.UI.Page
{
    /// <summary>
    /// Wraps the escaped text in single quotes so it can be placed into a query as a string
    /// literal. A null value becomes an empty literal ''.
    /// </summary>
    private static string ToSqlLiteral(string value)
    {
        return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
    }

    /// <summary>
    /// StuRefNum and RecordNum identify the record to load. The form must be bound first, because
    /// the dropdowns, combo boxes and placeholders this method fills only exist after
    /// fv_main.DataBind creates its template row.
    /// </summary>
    protected void LoadStudentDiscipline(string StuRefNum, int RecordNum)
    {
        // This table name depends on both the school year and the building number. Every query in
        // this method and the list loaders that reads the record uses the same name, so they all
        // read from the same table.
        string disciplineTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        // These two names are used both as table names and, in the join, as aliases for the upload
        // tables.
        string uploadedfiles = "uploadedfiles";
        string uploadedpendingfiles = "uploadedpendingfiles";
        // The key must be present in appSettings, because ToString is called on the result. This
        // value is the source zone for CONVERT_TZ in the time column below.
        string inputTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        //DIPLAY MAIN DISCIPLINE RECORD
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                "d.AutoSequenceID , d.StuRefNum , " +
                "DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS dDate , " +
                "(CASE WHEN TIME(d.DateAndTime) = \'00:00:00\' THEN \'\' ELSE DATE_FORMAT(CONVERT_TZ(d.DateAndTime, \'" + inputTimeZone + "\', \'" + pDistrictTimeZoneValue + "\'), \'%H:%i\') END) AS dTime , " +
                "d.ViolationCode , d.ConsequenceCode1 , d.ConsequenceCode2 , " +
                "d.Locations , d.IncidentLocation , d.InstructionalFormat , d.ReportingPerson , " +
                "d.IsAssault , d.IsPropertyDamage , d.SeriousBodilyInjury , " +
                "d.Comment1 , d.Comment2 , DATE_FORMAT(d.RemovalDate, '%c/%e/%Y') AS RemovalDate , " +
                "DATE_FORMAT(d.Removal2Date, '%c/%e/%Y') AS Removal2Date , " +
                "d.BehaviorIncidentNumber, " +
                "d.LengthInDays, " +
                "d.LengthInDaysRemoval2, " +
                "d.WeaponType, " +
                "d.UnSafeChoice, " +
                "d.Severity, " +
                "d.Motivation, " +
                "d.SeclusionRestraint, " +
                "d.ExpulsionZeroTolerance, " +
                "d.PerpetratorOrVictim, " +
                "d.IsFinished, " +
                "d.UpdateDate , " +
                "DATE_FORMAT(d.ActionCompletedDate, '%c/%e/%Y') AS ActionCompletedDate , " +
                "DATE_FORMAT(d.ActionCompletedDate2, '%c/%e/%Y') AS ActionCompletedDate2 " +

                "FROM " + disciplineTablename + " d " +
                "LEFT JOIN " + uploadedfiles + " u ON d.StuRefNum = u.StuRefNum AND u.RefTableKey = d.AutoSequenceID AND u.TableName = '" + disciplineTablename + "' " +

                "WHERE d.StuRefNum = " + ToSqlLiteral(StuRefNum) + " " +
                "AND d.AutoSequenceID = " + RecordNum.ToString() + ";");

        // When the record query returns no row, the form view shows its empty-data template, and
        // the RowType check further down skips all list loading.
        fv_main.DataSource = dt;
        fv_main.DataBind();

        // Load UPLOADED FILE ATTACHMENTS
        DataTable dt_uploadedFiles = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                "u.FileUploadID , u.FileName , u.isDeleted " +

                "FROM " + uploadedfiles + " u " +

                "WHERE u.StuRefNum = " + ToSqlLiteral(StuRefNum) + " " +
                "AND u.RefTableKey = " + RecordNum.ToString() + " " +
                "AND u.TableName = '" + disciplineTablename + "';");

        // The attachment repeater lives inside the form view's template, so it can only be found
        // after the DataBind above. The null check covers templates, such as the empty-data
        // template, that lack it.
        Repeater rpt_show_uploaded_files = (Repeater)fv_main.FindControl("rpt_file_attachment");
        if (rpt_show_uploaded_files != null)
        {
            rpt_show_uploaded_files.DataSource = dt_uploadedFiles;
            rpt_show_uploaded_files.DataBind();
        }

        // *Load FILE REMOVAL 
        rpt_remove_files.DataSource = dt_uploadedFiles;
        // The remove-files repeater is outside the form view and is bound to the same attachment
        // rows, so each listed attachment can also be offered for removal.
        rpt_remove_files.DataBind();


        // Load Newly/Pending SESSION FILE ATTACHMENTS
        DataTable dt_PendingFiles = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                "up.FileUploadID , up.FileName " +

                "FROM " + uploadedpendingfiles + " up " +

                "WHERE up.FileKey = " + ToSqlLiteral(lbl_file_key.Text.ToString()) + ";");

        // Pending uploads are matched by the key held in lbl_file_key, not by student or record.
        // They are files added in this session that have not yet been saved.
        Repeater rpt_pending_file_attachment = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");
        // With no pending rows, the label and the outer repeater are hidden. The outer repeater is
        // still bound below, so it holds no stale items from an earlier postback.
        if (dt_PendingFiles.Rows.Count > 0)
        {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;

            if (rpt_pending_file_attachment != null)
            {
                rpt_pending_file_attachment.DataSource = dt_PendingFiles;
                rpt_pending_file_attachment.DataBind();
            }
        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }

        rpt_pending_files.DataSource = dt_PendingFiles;
        rpt_pending_files.DataBind();



        //load ddl and rcb data  
        FormViewRow myFormRow = fv_main.Row;
        // The list loaders below receive the page's pStuRefNum together with this record number.
        // That value must name the same student as StuRefNum for the loaders to read this record's
        // selections.
        int myRecordNum = RecordNum;

        // EmptyDataRow means the record was not found. The controls looked up below would then be
        // null, so the whole block is skipped.
        if (myFormRow.RowType != DataControlRowType.EmptyDataRow)
        {
            // ddl and rcb
            DropDownList ddl_problem_behavior = (DropDownList)myFormRow.FindControl("ddl_problem_behavior");
            RadComboBox rcb_problem_behavior = (RadComboBox)myFormRow.FindControl("rcb_problem_behavior");
            // An empty filter string makes the LIKE patterns '%%', which lists every behavior.
            LoadBehaviorList(rcb_problem_behavior, ddl_problem_behavior, pStuRefNum, myRecordNum, "");

            DropDownList ddl_action1 = (DropDownList)myFormRow.FindControl("ddl_action1");
            RadComboBox rcb_action1 = (RadComboBox)myFormRow.FindControl("rcb_action1");
            // The "1" and "2" arguments tell LoadActionsList which of the record's two consequence
            // slots to read.
            LoadActionsList(rcb_action1, ddl_action1, pStuRefNum, myRecordNum, "1", "");

            DropDownList ddl_action2 = (DropDownList)myFormRow.FindControl("ddl_action2");
            RadComboBox rcb_action2 = (RadComboBox)myFormRow.FindControl("rcb_action2");
            LoadActionsList(rcb_action2, ddl_action2, pStuRefNum, myRecordNum, "2", "");

            // ddl only
            DropDownList ddl = (DropDownList)myFormRow.FindControl("ddl_weapon");
            LoadWeaponTypeList(ddl, pStuRefNum, myRecordNum);
            DropDownList ddl_motivation = (DropDownList)myFormRow.FindControl("ddl_motivation");
            LoadMotivationList(ddl_motivation, pStuRefNum, myRecordNum);
            DropDownList ddl_behaviorIncidentNumber = (DropDownList)myFormRow.FindControl("ddl_behavior_incident_number");
            // Unlike the other loaders, this one receives no student or record, so it cannot
            // preselect a value from the record.
            LoadBehaviorIncidents(ddl_behaviorIncidentNumber);
            DropDownList ddl_incidentLocation = (DropDownList)myFormRow.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_incidentLocation, pStuRefNum, myRecordNum);
            DropDownList ddl_instructionalFormat = (DropDownList)myFormRow.FindControl("ddl_instructional_format");
            LoadInstructionalFormatList(ddl_instructionalFormat, pStuRefNum, myRecordNum);
            DropDownList ddl_expulsionZeroTolerance = (DropDownList)myFormRow.FindControl("ddl_expulsion_zero_tolerance");
            LoadExpulsionZeroToleranceList(ddl_expulsionZeroTolerance, pStuRefNum, myRecordNum, "");
            DropDownList ddl_expulsionZeroTolerance2 = (DropDownList)myFormRow.FindControl("ddl_expulsion_zero_tolerance2");
            // The "2" suffix makes the loader read the ExpulsionZeroTolerance2 column instead of
            // ExpulsionZeroTolerance.
            LoadExpulsionZeroToleranceList(ddl_expulsionZeroTolerance2, pStuRefNum, myRecordNum, "2");
            DropDownList ddl_severity = (DropDownList)myFormRow.FindControl("ddl_severity");
            LoadSeverityList(ddl_severity, pStuRefNum, myRecordNum);
            DropDownList ddl_seclusionRestraint = (DropDownList)myFormRow.FindControl("ddl_seclusion_restraint");
            LoadSeclusionRestraintList(ddl_seclusionRestraint, pStuRefNum, myRecordNum);
            DropDownList ddl_unsafeChoice = (DropDownList)myFormRow.FindControl("ddl_unsafe_choice");
            LoadUnsafeChoiceList(ddl_unsafeChoice, pStuRefNum, myRecordNum);

            // DataTable.Select finds the record row by its id. When no row matches, the dropdown
            // keeps the default it was given by the markup.
            DataRow[] recordRows = dt.Select("AutoSequenceID=" + Convert.ToString(RecordNum));
            DropDownList ddl_perpetrator_or_victim = (DropDownList)myFormRow.FindControl("ddl_perpetrator_or_victim");
            if (recordRows.Length != 0)
            {
                // This must be set before perpetratorOrVictim is read below, because every
                // placeholder decision depends on the selected value.
                ddl_perpetrator_or_victim.SelectedValue = recordRows[0]["PerpetratorOrVictim"].ToString();
            }



            // match the violation code with the table and show the appropriate buttons
            RadComboBox rcb_behavior = (RadComboBox)myFormRow.FindControl("rcb_problem_behavior");
            DropDownList ddl_behavior = (DropDownList)myFormRow.FindControl("ddl_problem_behavior");
            PlaceHolder ph_assault = (PlaceHolder)myFormRow.FindControl("ph_assault_propertyDamage_bodilyInjury");

            string perpetratorOrVictim = ddl_perpetrator_or_victim.SelectedValue;
            // A victim ("V") never sees the assault, property-damage and bodily-injury fields.
            // Otherwise the selected behavior code decides, and the combo box is used in
            // preference to the plain dropdown when both exist.
            if (perpetratorOrVictim == "V")
            {
                ph_assault.Visible = false;
            }
            else if (rcb_behavior != null)
            {
                ph_assault.Visible = Discipline.ShowFieldsForAppropriateBehaviors_IA(rcb_behavior.SelectedValue);
            }
            else if (ddl_behavior != null)
            {
                ph_assault.Visible = Discipline.ShowFieldsForAppropriateBehaviors_IA(ddl_behavior.SelectedValue);
            }
            else
            {
                ph_assault.Visible = false;
            }


            PlaceHolder ph5 = (PlaceHolder)myFormRow.FindControl("ph_perpetrator_only_1");
            PlaceHolder ph6 = (PlaceHolder)myFormRow.FindControl("ph_pbis_2");
            PlaceHolder ph7 = (PlaceHolder)myFormRow.FindControl("ph_pbis_3");
            PlaceHolder ph8 = (PlaceHolder)myFormRow.FindControl("ph_removal_length");
            PlaceHolder ph9 = (PlaceHolder)myFormRow.FindControl("ph_pbis_5");
            PlaceHolder ph10 = (PlaceHolder)myFormRow.FindControl("ph_removal_length2");

            // These sections show only for "P". Any other value, including "V" or an empty
            // selection, hides all six.
            ph5.Visible = (perpetratorOrVictim == "P");
            ph6.Visible = (perpetratorOrVictim == "P");
            ph7.Visible = (perpetratorOrVictim == "P");
            ph8.Visible = (perpetratorOrVictim == "P");
            ph9.Visible = (perpetratorOrVictim == "P");
            ph10.Visible = (perpetratorOrVictim == "P");


        }


        if (dt.Rows.Count != 0)
        {
            // An unfinished record hides the email button. A finished one leaves the button's
            // visibility as it already was.
            if (!Convert.ToBoolean(dt.Rows[0]["IsFinished"]))
            {
                btn_email_selected.Visible = false;
            }
        }

        get_BodyParagraph();
        // Explicit Update calls push the rebound controls to the client during an asynchronous
        // postback handled by these panels.
        update_panel_incident_detail.Update();


        update_panel_discpRecs_lists.Update();
    }

    /// <summary>
    /// Turns a behavior code into its display text by searching both the state behavior table and
    /// the local Violations table. State rows other than code 0 get a leading '*', while local rows
    /// are shown as stored. The first matching row is returned, and an empty string is returned
    /// when the code is found in neither table.
    /// </summary>
    protected string GetViolationStringFromCode(int code)
    {
        string dasTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");


        // Convert.ToInt16 returns 0 when the session holds no year, and that 0 is then passed to
        // the table-name lookup.
        var currenSessionYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string lic_State = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        string dastbl = "";
        string behaviorValue = "";
        string behaviorText = "";
        string metaCodeTableAndExtension = "";
        string metaForeignKeyName = "";
        string metaPrimaryKeyName = "";
        // The out values supply the state table name with its joins and conditions, plus the value
        // and text column expressions used to build the query below. The key-name outputs are not
        // used here.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(lic_State, currenSessionYear, out dastbl, out behaviorValue, out behaviorText, out metaCodeTableAndExtension, out metaForeignKeyName, out metaPrimaryKeyName, "");

        var dt = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT " + behaviorValue + " AS Vvalue , (CASE WHEN " + behaviorValue + " = 0 THEN " + behaviorText + " ELSE  (CONCAT('*', " + behaviorText + ")) END) AS Vtext " +
                  "FROM " + dastbl + " " + metaCodeTableAndExtension + " " +
                    "UNION " +
                     "SELECT ViolationNumber AS Vvalue , Violation AS Vtext " +
                     "FROM " + dasTablename + " WHERE Violation <> '';");

        // The filter is an ADO.NET expression on the DataTable that is already loaded, not SQL, so
        // the database is not queried again.
        string filter = "Vvalue=" + code.ToString();
        var foundRows = dt.Select(filter);
        if (foundRows.Length > 0)
        {
            return foundRows[0]["Vtext"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Works like GetViolationStringFromCode but for consequences. State codes 1001 to 1006 are
    /// prefixed '**', code 0 is left bare, other state codes get '*', and local Consequences rows
    /// are left unprefixed. For example, state code 1003 whose text is Suspension becomes
    /// "**Suspension", and code 7 becomes "*" followed by its text. An empty string is returned
    /// when the code is not found.
    /// </summary>
    protected string GetConsequenceStringFromCode(int code)
    {
        string dasTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");


        var currenSessionYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string lic_State = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        string dastbl = "";
        string actionValue = "";
        string actionText = "";
        string metaCodeTableAndExtension = "";
        string metaForeignKeyName = "";
        TelveRen.Discipline.GetActionTableAndFieldNames(lic_State, currenSessionYear, out dastbl, out actionValue, out actionText, out metaCodeTableAndExtension, out metaForeignKeyName, "");

        string actionQuery = " SELECT " + actionValue + " AS dvalue ";
        actionQuery += ", (CASE WHEN " + actionValue + " IN (1001,1002,1003,1004,1005,1006) THEN (CONCAT('**', "
            + actionText + ")) WHEN " + actionValue + " = 0 THEN "
            + actionText + " ELSE  (CONCAT('*', " + actionText + ")) END) AS dtext ";
        actionQuery += "FROM " + dastbl + " " + metaCodeTableAndExtension + " " +
            "UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + dasTablename + " WHERE Consequence <> ''; ";


        var dt = DataAccess.RunSqlQuerywithDataTable(actionQuery);

        string filter = "dvalue=" + code.ToString();
        var foundRows = dt.Select(filter);
        if (foundRows.Length > 0)
        {
            return foundRows[0]["dtext"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Returns true when the code exists in the local Violations table or is 0. The argument is
    /// placed directly into the DataTable filter expression, so it must be a numeric literal such
    /// as "12". The synthetic 0 row is selected FROM the table, so it exists only when the table
    /// has at least one row.
    /// </summary>
    protected bool ViolationIsEditableInClassicView(string violation)
    {
        string dasTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        

        var dt = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT ViolationNumber , Violation " +
                  "FROM " + dasTablename + " " +
                    "UNION " +
                     "SELECT 0 AS ViolationNumber , 'Not Specified' AS Violation " +
                     "FROM " + dasTablename + ";");

        string filter = "ViolationNumber=" + violation;
        var foundRows = dt.Select(filter);
        return foundRows.Length > 0;

    }

    /// <summary>
    /// Works the same way as ViolationIsEditableInClassicView, but against the local Consequences
    /// table. "0" matches the synthetic Not Specified row whenever that table is non-empty.
    /// </summary>
    protected bool ConsequenceIsEditableInClassicView(string consequence)
    {
        string dasTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");


        var dt = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT ConsequenceNumber , Consequence " +
                  "FROM " + dasTablename + " " +
                    "UNION " +
                     "SELECT 0 AS ConsequenceNumber , 'Not Specified' AS Consequence " +
                     "FROM " + dasTablename + ";");

        string filter = "ConsequenceNumber=" + consequence;
        var foundRows = dt.Select(filter);
        return foundRows.Length > 0;
    }

    /// <summary>
    /// Lists the weapon types by description and selects the one stored on the matching removal
    /// record. This reads from the removal table, whose name depends on the year only, not from the
    /// discipline table. When no removal row exists, "N" is selected, and it must then be one of
    /// the loaded values.
    /// </summary>
    protected void LoadRemovalWeaponList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string removalTablename = SqlTableDefinitions.GetAYearTablename("Removals");

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT WeaponType AS Rvalue , WeaponTypeDescription AS Rtext FROM " + static_weapon_types_table + " ORDER BY WeaponTypeDescription;");
        ddl.DataTextField = "Rtext";
        ddl.DataValueField = "Rvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT WeaponType FROM " + removalTablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dt2.Rows.Count > 0)
        {
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                // Values are compared as strings, so a NULL WeaponType reads as null and matches
                // no item.
                string value = dt2.Rows[i].Field<string>("WeaponType");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (ddl.Items[j].Value.Equals(value))
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
        else
        {
            ddl.SelectedValue = "N";
        }
    }

    /// <summary>
    /// Only reasons valid in the session year are listed. A row qualifies when its start year is
    /// null or not after that year, and its end year is null or not before it. For example, with
    /// year 2023, a row running from 2020 with no end year is listed, but a row that ended in 2022
    /// is not. With no removal record, "N" is selected.
    /// </summary>
    protected void LoadRemovalReasonList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string removalTablename = SqlTableDefinitions.GetAYearTablename("Removals");
        string static_removalReason_table = "static_RemovalReasons_IA";

        var currenSessionYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT RemovalReason AS Rvalue , RemovalReasonDescription AS Rtext FROM " + static_removalReason_table + "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + currenSessionYear + ") " +
            " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + currenSessionYear + ") ORDER BY RemovalReasonDescription;");

        ddl.DataTextField = "Rtext";
        ddl.DataValueField = "Rvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT Reason FROM " + removalTablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dt2.Rows.Count > 0)
        {

            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                string value = dt2.Rows[i].Field<string>("Reason");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (ddl.Items[j].Value.Equals(value))
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
        else
        {
            ddl.SelectedValue = "N";
        }
    }

    /// <summary>
    /// Works like LoadRemovalReasonList, using the same year-window filter on the removal types
    /// table. It reads the removal record's Type column, and falls back to "E" when no removal row
    /// exists.
    /// </summary>
    protected void LoadRemovalTypeList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string removalTablename = SqlTableDefinitions.GetAYearTablename("Removals");
        string static_removalType_table = "static_RemovalTypes_IA";
        var currenSessionYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);



        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT RemovalType AS Rvalue , RemovalTypeDescription AS Rtext FROM " + static_removalType_table + "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + currenSessionYear + ") " +
            " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + currenSessionYear + ") ORDER BY RemovalTypeDescription;");
        ddl.DataTextField = "Rtext";
        ddl.DataValueField = "Rvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT Type FROM " + removalTablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dt2.Rows.Count > 0)
        {

            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                string value = dt2.Rows[i].Field<string>("Type");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (ddl.Items[j].Value.Equals(value))
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
        else
        {
            ddl.SelectedValue = "E";
        }
    }

    /// <summary>
    /// Only selects an item; the list itself is expected to be filled already, for example from
    /// markup. UnsafeChoice must come back as a non-null 16-bit integer, and every item value must
    /// parse as Int16, for the comparison to run.
    /// </summary>
    protected void LoadUnsafeChoiceList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string disciplineTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT UnsafeChoice FROM " + disciplineTablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dt2.Rows.Count > 0)
        {

            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                int value = dt2.Rows[i].Field<Int16>("UnsafeChoice");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == value)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills the combo box, the dropdown, or both; either may be null. Results come in up to three
    /// groups ordered by SortOrder and then by name: 0 for state behaviors in the favorites
    /// preference, 1 for local violations, and 2 for the remaining state behaviors. Each group is
    /// narrowed by the same LIKE filter on the display text. The record's ViolationCode is then
    /// selected, and 1000 is selected when the record does not exist.
    /// </summary>
    protected void LoadBehaviorList(RadComboBox rcb, DropDownList ddl, string StuRefNum, int RecordNum, string filterString)
    {
        string violationTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string disciplineTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");


        var currenSessionYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string lic_State = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        string dastbl = "";
        string behaviorValue = "";
        string behaviorText = "";
        string metaCodeTableAndExtension = "";
        string metaForeignKeyName = "";
        string metaPrimaryKeyName = "";
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(lic_State, currenSessionYear, out dastbl, out behaviorValue, out behaviorText, out metaCodeTableAndExtension, out metaForeignKeyName, out metaPrimaryKeyName, "");

        string safeFilter = MySqlHelper.EscapeString(filterString ?? "");

        // State code 1000 shows its plain text. Every other state code is shown as "* ", then its
        // StateCode, then " - ", then its text, so the filter also matches on state codes.
        var query = "SELECT " + behaviorValue + " as Vvalue, (CASE WHEN " + behaviorValue + " = 1000 THEN " + behaviorText + " ELSE (CONCAT('* ', StateCode, ' - ', " + behaviorText + ")) END) AS Vtext ";
        // The preference is read for the session year plus one, so a session year of 2023 reads
        // the 2024 preference. The returned text is spliced directly into IN lists, so it must be
        // a comma-separated list of codes such as "12,40".
        var favoritesString = PrireTia.Common.LoadPreference(Convert.ToInt16(System.Web.HttpContext.Current.Session["SchoolSpecsYear"]) + 1, "Frequently_Used_Discipline_Problems", "");
        string favoritesIn = "";
        string favoritesNotIn = "";
        string union = "";

        // Without favorites, favoritesIn stays empty, so group 0 holds every state behavior and
        // groups 2 and the union are not added.
        if (favoritesString.Length > 0)
        {
            favoritesIn = "AND " + behaviorValue + " IN (" + favoritesString + ") ";
            favoritesNotIn = "AND " + behaviorValue + " NOT IN (" + favoritesString + ") ";
            union += "UNION " + query + "," + behaviorText + " as BehaviorType " + ",2 as SortOrder ";
            // HAVING filters on the computed Vtext alias, which a WHERE clause at this point in
            // the query could not refer to.
            union += "FROM " + dastbl + " " + metaCodeTableAndExtension + " " + favoritesNotIn + "  HAVING (Vtext LIKE '%" + safeFilter + "%') ";
        }


        // New Ordering with frequently used Violations at the top
        var dt = DataAccess.RunSqlQuerywithDataTable(query + "," + behaviorText + " as BehaviorType "
             + ",0 as SortOrder "
            + "FROM " + dastbl + " " + metaCodeTableAndExtension + " " + favoritesIn
            + "  HAVING (Vtext LIKE '%" + safeFilter + "%') "
            + "UNION SELECT ViolationNumber as Vvalue , Violation as Vtext ,Violation as BehaviorType , 1 as SortOrder FROM " + violationTablename + " WHERE Violation <> '' HAVING (Vtext LIKE '%"
            + safeFilter + "%') " + union + " "
            + "ORDER BY SortOrder, BehaviorType");


        if (rcb != null)
        {
            rcb.DataTextField = "Vtext";
            rcb.DataValueField = "Vvalue";
            rcb.DataSource = dt;
            rcb.DataBind();
        }

        if (ddl != null)
        {
            ddl.DataTextField = "Vtext";
            ddl.DataValueField = "Vvalue";
            ddl.DataSource = dt;
            ddl.DataBind();
        }

        // SET SELECTED USING DISCIPLINE RECORD
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT ViolationCode FROM " + disciplineTablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dt2.Rows.Count > 0)
        {
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                // ViolationCode is read as a 16-bit integer, and every item value must parse as
                // Int16 for the comparisons below to work.
                int value = dt2.Rows[i].Field<Int16>("ViolationCode");

                if (rcb != null)
                {
                    for (int j = 0; j < rcb.Items.Count; j++)
                    {
                        if (Convert.ToInt16(rcb.Items[j].Value) == value)
                        {
                            rcb.Items[j].Selected = true;
                        }
                    }
                }

                if (ddl != null)
                {
                    for (int j = 0; j < ddl.Items.Count; j++)
                    {
                        if (Convert.ToInt16(ddl.Items[j].Value) == value)
                        {
                            ddl.Items[j].Selected = true;
                        }
                    }
                }
            }
        }
        else
        {
            if (rcb != null)
            {
                rcb.SelectedValue = "1000";
            }
            if (ddl != null)
            {
                ddl.SelectedValue = "1000";
            }
        }
    }

    /// <summary>
    /// Binds the local violations plus a Not Specified entry with value 0. It selects the record's
    /// code and returns the last code it read, or 0 when the record is missing.
    /// </summary>
    protected int LoadViolationList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        int violationNum1 = 0;

        string dasTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string disciplineTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT 0 AS Vvalue , 'Not Specified' AS Vtext UNION SELECT ViolationNumber AS Vvalue , Violation AS Vtext FROM " + dasTablename + " WHERE Violation <> '';");
        ddl.DataTextField = "Vtext";
        ddl.DataValueField = "Vvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT ViolationCode FROM " + disciplineTablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dt2.Rows.Count > 0)
        {
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                violationNum1 = dt2.Rows[i].Field<Int16>("ViolationCode");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == violationNum1)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
        return violationNum1;
    }

    /// <summary>
    /// Lists incident locations in table order and selects the record's IncidentLocation. When the
    /// record is missing, "19" is selected, and it must then be among the loaded codes.
    /// </summary>
    protected void LoadIncidentLocationList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string disciplineTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string static_incident_location_table = "static_discipline_incident_location";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT LocationCode AS dvalue , LocationName AS dtext FROM " + static_incident_location_table + ";");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT IncidentLocation FROM " + disciplineTablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dt2.Rows.Count > 0)
        {

            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                int value = dt2.Rows[i].Field<Int16>("IncidentLocation");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == value)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
        else
        {
            ddl.SelectedValue = "19";
        }
    }

    /// <summary>
    /// Code 99 is listed first and the others follow in ascending order, because FIND_IN_SET
    /// returns 1 only for 99 and the sort on it is descending. For example, codes 1, 2 and 99 are
    /// listed as 99, 1, 2.
    /// </summary>
    protected void LoadInstructionalFormatList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string disciplineTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string static_format_table = "static_discipline_instructional_format";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FormatCode AS dvalue , FormatName AS dtext FROM " + static_format_table + " ORDER BY FIND_IN_SET(FormatCode, '99') DESC, FormatCode ASC;");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT InstructionalFormat FROM " + disciplineTablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dt2.Rows.Count > 0)
        {

            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                int value = dt2.Rows[i].Field<Int16>("InstructionalFormat");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == value)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// num chooses the column: an empty string reads ExpulsionZeroTolerance, and "2" reads
    /// ExpulsionZeroTolerance2. The stored value is applied through SelectedValue as text, so it
    /// must equal one of the loaded codes. A NULL value becomes an empty string.
    /// </summary>
    protected void LoadExpulsionZeroToleranceList(DropDownList ddl, string StuRefNum, int RecordNum, string num)
    {
        string disciplineTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string static_expulsion_zero_tolerance_table = "static_discipline_expulsion_zero_tolerance_type";

        // The sort is ascending on FIND_IN_SET. Codes outside "99,0,1" get 0 and come first, then
        // 99, then 0, then 1. For example, codes 2, 99, 0 and 1 are listed as 2, 99, 0, 1.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT ExpulsionCode AS dvalue , ExpulsionType AS dtext FROM " + static_expulsion_zero_tolerance_table + " ORDER BY FIND_IN_SET(ExpulsionCode,\"99,0,1\");");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT ExpulsionZeroTolerance" + num + " FROM " + disciplineTablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dt2.Rows.Count > 0)
        {

            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                ddl.SelectedValue = dt2.Rows[i]["ExpulsionZeroTolerance" + num].ToString();
            }
        }
    }

    /// <summary>
    /// Lists severities in table order and selects the record's Severity by numeric comparison. The
    /// column must be a non-null 16-bit value. When the record is missing, the default selection
    /// stays.
    /// </summary>
    protected void LoadSeverityList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string disciplineTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string static_severity_table = "static_discipline_severity";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT SeverityCode AS dvalue , SeverityType AS dtext FROM " + static_severity_table + ";");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();



        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT Severity FROM " + disciplineTablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dt2.Rows.Count > 0)
        {

            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                int value = dt2.Rows[i].Field<Int16>("Severity");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == value)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Lists the seclusion and restraint types and selects the record's value through
    /// SelectedValue, so the stored value must match one of the loaded codes as text.
    /// </summary>
    protected void LoadSeclusionRestraintList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string disciplineTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string static_seclusion_restraint_table = "static_discipline_seclusion_restraint_type";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT SeclusionRestraintCode AS dvalue , SeclusionRestraintType AS dtext FROM " + static_seclusion_restraint_table + ";");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();

        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT SeclusionRestraint FROM " + disciplineTablename + " WHERE StuRefNum = " + ToSqlLiteral(StuRefNum) + " AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dt2.Rows.Count > 0)
        {

            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                ddl.SelectedValue = dt2.Rows[i]["SeclusionRestraint"].ToString();
            }
        }
    }
}
