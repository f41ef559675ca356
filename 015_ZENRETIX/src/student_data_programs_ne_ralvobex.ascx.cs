/*
 * Supports a student-data user control: it fills the edit form of a program history list item and
 * manages a per-student, per-year list of crisis events. Both parts read the school year from
 * Session["schoolSpecsYear"] and filter by the pStuRefNum member. Crisis events go through one
 * cycle: add, edit, update or delete changes the CrisisEvents table, and then LoadCrisisEvents
 * re-queries and rebinds the list, sets the header and refreshes the update panel. Updates are
 * saved only if the row's stored UpdateDate still matches the one shown when editing began. Saves
 * and deletes also log an event when Common_thread_safe.IsInterestingRalvoBexStudent accepts the
 * student.
 */
using GalmeNia;
using TelmeLio;
using PrinoTec;
using ZENRETIXLicensingInfoData;
using BririVio;
using DalmeVia;
using NorleTro;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class controls_student_data_ne : System.Web.UI.UserControl
{
    /// <summary>
    /// Fills each lookup control of a program history item in edit mode and preselects the value
    /// the item already holds, read from a matching text box in the same item.
    /// </summary>
    protected void rlv_program_history_RowEditing(Telerik.Web.UI.RadListViewEditableItem row)
    {
        // Convert.ToInt16 turns a missing session value into 0, so the later queries would then
        // look up year 0.
        short SchoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        // The hidden sequence label must hold a number; long.Parse throws on empty or non-numeric
        // text.
        long SequenceID = long.Parse(((Label)row.FindControl("lbl_SequenceID")).Text);

        TextBox beginDate = (TextBox)row.FindControl("txt_program_begin_date");
        TextBox endDate = (TextBox)row.FindControl("txt_program_end_date");

        beginDate.Focus();

        DropDownList programDDL = (DropDownList)row.FindControl("ddl_program");
        string programTxt = ((TextBox)row.FindControl("txt_edit_program")).Text;
        DataTable programDT = Student.LoadProgramCodesNE_RalvoBex();

        programDDL.DataValueField = "Value";
        programDDL.DataTextField = "Text";
        programDDL.DataSource = programDT;
        programDDL.DataBind();
        // The stored code must be one of the bound values; a DropDownList rejects a SelectedValue
        // that is not in its items after binding.
        programDDL.SelectedValue = programTxt;

        DropDownList reasonExitedDDL = (DropDownList)row.FindControl("ddl_program_reason_exited");
        string reasonExitedTxt = ((TextBox)row.FindControl("txt_edit_program_reason_exited")).Text;
        DataTable reasonExitedDT = Student.LoadProgramReasonExitedNE_RalvoBex();

        reasonExitedDDL.DataValueField = "Value";
        reasonExitedDDL.DataTextField = "Text";
        reasonExitedDDL.DataSource = reasonExitedDT;
        reasonExitedDDL.DataBind();
        reasonExitedDDL.SelectedValue = reasonExitedTxt;

        DropDownList learningSettingDDL = (DropDownList)row.FindControl("ddl_early_learning_setting");
        string learningSettingTxt = ((TextBox)row.FindControl("txt_early_learning_setting")).Text;
        DataTable learningSettingDT = Student.LoadProgramEarlyLearningSettingNE_RalvoBex();

        learningSettingDDL.DataValueField = "Value";
        learningSettingDDL.DataTextField = "Text";
        learningSettingDDL.DataSource = learningSettingDT;
        learningSettingDDL.DataBind();
        learningSettingDDL.SelectedValue = learningSettingTxt;


        // Logic to populate title I select/deselect in combo box starts here.
        DataTable titleIServicesDT = Student.LoadProgramTitleIServiceNE_RalvoBex();

        // Bind the combo box to the table of services data
        Telerik.Web.UI.RadComboBox titleIServices = (Telerik.Web.UI.RadComboBox)row.FindControl("rcb_title_I_services");
        titleIServices.Dispose();
        titleIServices.DataTextField = "Text";
        titleIServices.DataValueField = "Value";
        titleIServices.DataSource = titleIServicesDT;
        // The combo box items come from the lookup table, so only services listed there can be
        // shown as checked.
        titleIServices.DataBind();


        // Get an array of title I services associated with the program history item to check in the combo box
        string titleIServicesDB = "student_titleI_services";

        // Reads the services saved for this program history item, found by year, student and the
        // item's sequence ID as ParentAutosequenceID.
        DataTable titleIServicesValuesDT = DataAccess.RunSqlQuerywithDataTable("SELECT ServiceCode FROM " + titleIServicesDB + " WHERE YearAsOfFall = " + SchoolSpecsYear + " AND StuRefNum = " + pStuRefNum + " AND ParentAutosequenceID = " + SequenceID + ";");

        // Iterate through all of the checkboxes in the combo box and check it if the service is in the array
        foreach (Telerik.Web.UI.RadComboBoxItem item in titleIServices.Items)
        {
            string serviceValue = item.Value;

            // Find the rows that match the service
            DataRow[] resultRows = titleIServicesValuesDT.Select("ServiceCode='" + serviceValue + "'");

            // If no row matches, set the checkbox to unchecked
            if (resultRows.Length == 0)
            {
                // Items are set explicitly both ways, so no checked state from an earlier bind
                // carries over.
                item.Checked = false;
            }
            // Otherwise, check off the service
            else
            {
                item.Checked = true;
            }
        }

        // The participant, career pathway, tech skill, participation level and night-time
        // residence lists below follow the same bind-then-select pattern as the program list.
        DropDownList titleIParticipantDDL = (DropDownList)row.FindControl("ddl_title_I_participant");
        string titleIParticipantTxt = ((TextBox)row.FindControl("txt_title_I_participant")).Text;
        DataTable titleIParticipantDT = Student.LoadProgramTitleIParticipantNE_RalvoBex();

        titleIParticipantDDL.DataValueField = "Value";
        titleIParticipantDDL.DataTextField = "Text";
        titleIParticipantDDL.DataSource = titleIParticipantDT;
        titleIParticipantDDL.DataBind();
        titleIParticipantDDL.SelectedValue = titleIParticipantTxt;

        DropDownList pathwayDDL = (DropDownList)row.FindControl("ddl_career_pathway");
        string pathwayTxt = ((TextBox)row.FindControl("txt_career_pathway")).Text;
        DataTable pathwayDT = Student.LoadProgramCTECareerPathwayNE_RalvoBex();

        pathwayDDL.DataValueField = "Value";
        pathwayDDL.DataTextField = "Text";
        pathwayDDL.DataSource = pathwayDT;
        pathwayDDL.DataBind();
        pathwayDDL.SelectedValue = pathwayTxt;

        DropDownList techSkillDDL = (DropDownList)row.FindControl("ddl_tech_skill_attainment");
        string techSkillTxt = ((TextBox)row.FindControl("txt_tech_skill_attainment")).Text;
        DataTable techSkillDT = Student.LoadProgramCTETechSkillAttainmentNE_RalvoBex();

        techSkillDDL.DataValueField = "Value";
        techSkillDDL.DataTextField = "Text";
        techSkillDDL.DataSource = techSkillDT;
        techSkillDDL.DataBind();
        techSkillDDL.SelectedValue = techSkillTxt;

        DropDownList participationLevelDDL = (DropDownList)row.FindControl("ddl_program_participation_level");
        string participationLevelTxt = ((TextBox)row.FindControl("txt_program_participation_level")).Text;
        DataTable participationLevelDT = Student.LoadProgramCTEProgramParticipationNE_RalvoBex();

        participationLevelDDL.DataValueField = "Value";
        participationLevelDDL.DataTextField = "Text";
        participationLevelDDL.DataSource = participationLevelDT;
        participationLevelDDL.DataBind();
        participationLevelDDL.SelectedValue = participationLevelTxt;

        DropDownList primaryResidenceDDL = (DropDownList)row.FindControl("ddl_primary_night_time_residence");
        string primaryResidenceTxt = ((TextBox)row.FindControl("txt_primary_night_time_residence")).Text;
        DataTable primaryResidenceDT = Student.LoadProgramHomelessPrimaryNightTimeResidenceNE_RalvoBex();

        primaryResidenceDDL.DataValueField = "Value";
        primaryResidenceDDL.DataTextField = "Text";
        primaryResidenceDDL.DataSource = primaryResidenceDT;
        primaryResidenceDDL.DataBind();
        primaryResidenceDDL.SelectedValue = primaryResidenceTxt;

        // Learning Modality Dropdown
        DropDownList ddlLearningModality = (DropDownList)row.FindControl("ddl_learning_modality");
        string learningModalityTxt = ((TextBox)row.FindControl("txt_learning_modality")).Text;
        DataTable dtLearningModalityDT = Student.LoadLearningModalities();

        ddlLearningModality.DataTextField = "Text";
        ddlLearningModality.DataValueField = "Value";
        ddlLearningModality.DataSource = dtLearningModalityDT;
        // Unlike the lists above, this one is checked with FindByValue before selecting, so an
        // unknown or empty stored value does not fail.
        ddlLearningModality.DataBind();

        // Add a default option
        ddlLearningModality.Items.Add(new ListItem("Select a Learning Modality", "0"));

        // Set the selected value if the text exists
        if (ddlLearningModality.Items.FindByValue(learningModalityTxt) != null)
        {
            ddlLearningModality.SelectedValue = learningModalityTxt;
        }
        else
        {
            // The "0" default is appended after the bound items, so it sits last in the list but
            // is selected whenever the stored text matches no item.
            ddlLearningModality.SelectedValue = "0";
        }

        // Rule 18 locations
        DropDownList ddlRule18Location = (DropDownList)row.FindControl("ddl_rule_18_location");
        string r18LocationTxt = ((TextBox)row.FindControl("txt_rule_18_location")).Text;
        DataTable r18LocationDT = Student.LoadRule18Locations();

        ddlRule18Location.DataTextField = "Text";
        ddlRule18Location.DataValueField = "Value";
        ddlRule18Location.DataSource = r18LocationDT;
        ddlRule18Location.DataBind();

        // Add a default option
        ddlRule18Location.Items.Add(new ListItem("Select a Rule 18 Location", ""));

        // Set the selected value if the text exists
        if (ddlRule18Location.Items.FindByValue(r18LocationTxt) != null)
        {
            // FindByValue returns the first match, so an empty stored text selects the
            // empty-valued default unless the bound data itself has an empty value.
            ddlRule18Location.SelectedValue = r18LocationTxt;
        }
        else
        {
            ddlRule18Location.SelectedValue = "";
        }

        // Get a list of biliteracy seals
        Telerik.Web.UI.RadComboBox biliteracySeal = (Telerik.Web.UI.RadComboBox)row.FindControl("wc_biliteracy_seal");
        TextBox biliteracyLanguageCode = (TextBox)row.FindControl("txt_biliteracy_language_code");

        // Bind the combo box to the table of biliteracy seal data
        DataTable biliteracySealList = Student.LoadBiliteracySeals("NE");
        // The seal list is bound on the languageCode and languageDesc columns, and the stored
        // language code from the text box is then selected as the value.
        biliteracySeal.DataValueField = "languageCode";
        biliteracySeal.DataTextField = "languageDesc";
        biliteracySeal.DataSource = biliteracySealList;
        biliteracySeal.DataBind();

        // Select the stored biliteracy seal
        biliteracySeal.SelectedValue = biliteracyLanguageCode.Text;
    }

    /// <summary>
    /// Adds a crisis event row for the student and reloads the list.
    /// </summary>
    protected void btn_add_crisis_event_Click(object sender, EventArgs e)
    {
        AddStudentCrisisEventsData();
    }

    /// <summary>
    /// Inserts one crisis event row for the current student and year, stamped with the server time,
    /// then reloads the list.
    /// </summary>
    protected void AddStudentCrisisEventsData()
    {
        string crisisEventTable = "CrisisEvents";
        short SchoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        string newCrisisEvent = "NS";

        // With the constant "NS" the quoted branch runs, so the SQL text gets 'NS'; an empty code
        // would have been written as SQL null.
        if (newCrisisEvent == "")
        {
            newCrisisEvent = "null";
        }
        else
        {
            newCrisisEvent = "'" + newCrisisEvent + "'";
        }

        // bool.ToString gives "False" or "True", which the SQL text uses as a boolean literal.
        bool isDisplaced = false;

        // The UpdateDate set here by Now() is the value that later edits compare against for their
        // concurrency check.
        DataAccess.RunNonQueryTransaction("INSERT INTO " + crisisEventTable +
                                   " (StuRefNum, EventCode, IsDisplaced, YearAsOfFall, UpdateDate) " +
                                   " VALUES (" + pStuRefNum + ", " + newCrisisEvent + ", " + isDisplaced.ToString() + ", " + SchoolSpecsYear.ToString() + ", Now())");

        LoadCrisisEvents();
    }

    /// <summary>
    /// Queries the student's crisis events for the current year, binds them to the list view and
    /// updates the header and buttons from the result.
    /// </summary>
    protected void LoadCrisisEvents()
    {
        string mismatch_proginfo_orgeventtable = "static_crisis_event_types_NE";
        string crisisEventTable = "CrisisEvents";
        short SchoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        // The LEFT JOIN keeps events with no matching type row for that year, leaving
        // EventDescription null. The DATE_FORMAT pattern must stay the same as the one in
        // rlv_crisis_events_RowUpdating, because the two strings are compared directly.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            "SELECT ce.AutoSequenceID , ce.EventCode , cet.EventDescription , ce.IsDisplaced , DATE_FORMAT(ce.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
            "FROM " + crisisEventTable + " ce " +
            "LEFT JOIN " + mismatch_proginfo_orgeventtable + " cet " +
            "ON ce.EventCode = cet.EventCode AND ce.YearAsOfFall = cet.YearAsOfFall " +
            "WHERE ce.StuRefNum = " + pStuRefNum + " AND ce.YearAsOfFall=" + SchoolSpecsYear.ToString() + " ORDER BY ce.AutoSequenceID ASC;");

        rlv_crisis_events.DataSource = dt;
        rlv_crisis_events.DataBind();

        // Clearing EditIndexes puts every item back in read-only mode, so each reload also ends
        // any edit in progress.
        rlv_crisis_events.EditIndexes.Clear();
        rlv_crisis_events.Rebind();

        // The header label is highlighted whenever the student has at least one crisis event in
        // this year.
        if (dt.Rows.Count > 0)
        {
            this.div_crisis_events_header.InnerHtml = "<span style='background:#f2d671'>Crisis</span>";
        }
        else
        {
            // Clearing the inline style removes any styling left from an earlier highlighted
            // render.
            this.div_crisis_events_header.Style.Clear();
            this.div_crisis_events_header.InnerHtml = "Crisis";
        }

        // Hide some buttons in the ListView
        if (stateRpt_Privs == 2)
        {
            // When stateRpt_Privs is 2, edit and delete are hidden on every data item; each item
            // template must contain btnEdit and btnDelete, or FindControl returns null and the
            // line throws.
            foreach (Telerik.Web.UI.RadListViewDataItem rlvdi in rlv_crisis_events.Items)
            {
                Control parentHC = rlvdi;

                parentHC.FindControl("btnEdit").Visible = false;
                parentHC.FindControl("btnDelete").Visible = false;
            }
        }

        // Sends the panel's new content back in the asynchronous postback.
        update_panel_crisis_events.Update();
    }

    /// <summary>
    /// Routes list view commands by name; the Equals match is case-sensitive, so other command
    /// names do nothing here.
    /// </summary>
    protected void rlv_crisis_events_ItemCommand(object sender, Telerik.Web.UI.RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // Reloading first clears any other edit, so only the clicked item ends up in edit
            // mode; rlv_crisis_events_PreRender then fills its dropdown.
            LoadCrisisEvents();

            Telerik.Web.UI.RadListViewDataItem di = (Telerik.Web.UI.RadListViewDataItem)e.ListViewItem;
            di.Edit = true;

            rlv_crisis_events.Rebind();
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            Telerik.Web.UI.RadListViewDataItem row = (Telerik.Web.UI.RadListViewDataItem)e.ListViewItem;
            rlv_crisis_events_RowDelete(row);
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            Telerik.Web.UI.RadListViewEditableItem row = (Telerik.Web.UI.RadListViewEditableItem)e.ListViewItem;
            rlv_crisis_events_RowUpdating(row);
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadCrisisEvents();
        }
    }

    /// <summary>
    /// Saves an edited crisis event only if the row has not changed since it was shown, using
    /// UpdateDate as the version check.
    /// </summary>
    protected void rlv_crisis_events_RowUpdating(Telerik.Web.UI.RadListViewEditableItem row)
    {
        string crisisEventTable = "CrisisEvents";

        long currentRecordIndex = row.DataItemIndex;
        // The hidden field stays -1 unless a conflict is found below, in which case it holds the
        // item's index.
        hdn_concurrency_enrollment.Value = "-1";

        long autoSequenceID = long.Parse(((Label)row.FindControl("lbl_SequenceID")).Text);

        string newCrisisEvent = ((DropDownList)row.FindControl("ddl_crisis_event")).SelectedValue;
        bool isDisplaced = ((CheckBox)row.FindControl("cb_displaced")).Checked;

        string updateDateFromTextBox = ((TextBox)row.FindControl("txt_crisis_event_update_date")).Text;

        // If the row has since been deleted, the query returns no rows and Rows[0] throws.
        string updateDateFromDB = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + crisisEventTable +
            " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + autoSequenceID + ";").Rows[0]["UpdateDate"].ToString();

        // Both sides use the same DATE_FORMAT pattern, which goes down to seconds, so the check
        // tells apart changes made in different seconds.
        if (updateDateFromTextBox == updateDateFromDB)
        {
            // Only the event code is escaped; IsDisplaced comes from the bool's text and the IDs
            // are numbers.
            DataAccess.RunNonQueryTransaction(
                "UPDATE " + crisisEventTable +
                " SET EventCode = '" + MySqlHelper.EscapeString(newCrisisEvent) +
                "' , IsDisplaced = " + isDisplaced.ToString() + ", UpdateDate=Now()" +
                " WHERE StuRefNum = " + pStuRefNum +
                " AND AutoSequenceID = " + autoSequenceID + ";");

            short SchoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
            // Builds a four-digit school-year code from two two-digit parts; for 2023 this gives
            // 23 and 24, so "2324".
            string year_current = string.Format("{0:00}{1:00}", SchoolSpecsYear % 100, (SchoolSpecsYear + 1) % 100);

            // RalvoBex change events are logged only for students this check accepts. Other students
            // are saved without an event.
            if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, year_current))
            {
                // The same connection object is passed to both the state ID lookup and the event
                // logger.
                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                string licState = Lic_Specs.CurrentBuildingSpecs().lic_State;
                string stateId = DalmeVia.Utilities.GetStateIdFromRefNum(conn, pStuRefNum, year_current, licState);
                RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "UPDATE", "SEOA", true, stateId, pStuRefNum, userName, year_current, "Student Data - Edit Crisis Events: ");
            }
        }
        else
        {
            // On a mismatch nothing is written; the user gets an alert and the list is reloaded
            // with the current stored data.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this,
                typeof(Page), "concurrencyScript",
                "<script language='javascript'>alert('The data has already been updated by another user.'); </script>",
                false);

            hdn_concurrency_enrollment.Value = currentRecordIndex.ToString();
            LoadCrisisEvents();
            // The return skips the reload at the end, which has already run in this branch.
            return;
        }

        LoadCrisisEvents();
    }

    /// <summary>
    /// Before rendering, fills the dropdown of the first item in edit mode, which
    /// rlv_crisis_events_ItemCommand set for an Edit command.
    /// </summary>
    protected void rlv_crisis_events_PreRender(object sender, EventArgs e)
    {
        short SchoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        if (rlv_crisis_events.EditItems.Count > 0)
        {
            Telerik.Web.UI.RadListViewEditableItem item = rlv_crisis_events.EditItems[0] as Telerik.Web.UI.RadListViewEditableItem;
            rlv_crisis_events_RowEditing(item);
        }
    }

    /// <summary>
    /// Deletes one crisis event by student and sequence ID, logs the change where the student
    /// qualifies, then reloads the list.
    /// </summary>
    protected void rlv_crisis_events_RowDelete(Telerik.Web.UI.RadListViewDataItem row)
    {
        string crisisEventTable = "CrisisEvents";

        long autoSequenceID = long.Parse(((Label)row.FindControl("lbl_SequenceID")).Text);

        string deleteCmd = "DELETE FROM " + crisisEventTable + " WHERE StuRefNum = " + pStuRefNum +
            " AND AutoSequenceID = " + autoSequenceID + ";";

        // Any exception from the delete, the logging or the reload shows an alert instead, and the
        // list is then not reloaded.
        try
        {
            DataAccess.RunNonQueryTransaction(deleteCmd);

            short SchoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
            string year_current = string.Format("{0:00}{1:00}", SchoolSpecsYear % 100, (SchoolSpecsYear + 1) % 100);

            if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, year_current))
            {
                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                string licState = Lic_Specs.CurrentBuildingSpecs().lic_State;
                string stateId = DalmeVia.Utilities.GetStateIdFromRefNum(conn, pStuRefNum, year_current, licState);
                // The delete is logged with the "UPDATE" action and its own description text,
                // using the same checks as the update path.
                RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "UPDATE", "SEOA", true, stateId, pStuRefNum, userName, year_current, "Student Data - Delete Program History: ");
            }

            LoadCrisisEvents();
        }
        catch
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this,
                typeof(Page), "DeleteCrisisEvent",
                "<script language='javascript'>alert('There was an error while trying to delete this Crisis Event row.  Please see error log file.'); </script>",
                false);
        }
    }

    /// <summary>
    /// Binds the crisis event type list to the item's dropdown and preselects its stored code,
    /// which must be one of the bound values.
    /// </summary>
    protected void rlv_crisis_events_RowEditing(Telerik.Web.UI.RadListViewEditableItem row)
    {
        short SchoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        DropDownList crisisEvent = (DropDownList)row.FindControl("ddl_crisis_event");
        string crisisEventTxt = ((TextBox)row.FindControl("txt_edit_crisis_event")).Text;
        DataTable crisisEventDT = Student.LoadCrisisEventTypes_NE_RalvoBex();

        crisisEvent.DataValueField = "Value";
        crisisEvent.DataTextField = "Text";
        crisisEvent.DataSource = crisisEventDT;
        crisisEvent.DataBind();
        crisisEvent.SelectedValue = crisisEventTxt;
    }
}
