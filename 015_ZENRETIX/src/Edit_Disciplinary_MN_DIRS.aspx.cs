/*
 * Runs a page for editing one student's discipline records. A FormView (fv_main) shows the
 * selected record, and its commands move it between read-only, edit and insert modes; while a
 * record is open, the saved and draft record lists are disabled. When the incident-number dropdown
 * changes, the handler checks the record's problem behavior, actions, dates and lengths against
 * state-reportable rules. It then requests a new incident number, attaches an existing one or
 * clears it, or it rejects the choice with a browser alert. fv_main_DataBound fills the lookup
 * lists and wires client-side validators after every bind. A hidden field marks a save as finished
 * and is reset to "0" after each command.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Web.Services;
using Telerik.Web.UI;
using System.Drawing;


using MySql.Data.MySqlClient;
using RalvoBex.MN.Sdk;


public partial class Discipline_Edit_Student_Records_MN_DIRS : System.Web.UI.Page
{
    /// <summary>
    /// Handles a change in the incident-number dropdown inside fv_main. The selected value picks
    /// one of three paths: "-1" requests a new incident number, a positive number attaches this
    /// record to that incident, and an empty value ("None") clears the number. Any failed check
    /// registers a browser alert, resets the dropdown to index 0 and returns. In that case
    /// txt_behavior_incident_number keeps its old value, so the hidden number changes only after
    /// every check for the chosen path passes.
    /// </summary>
    protected void ddl_behavior_incident_number_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList thisBehaviorIncidentNumberDropDownList = (DropDownList)sender;
        // The sender's NamingContainer is the FormView, so each FindControl below searches the
        // template that is currently rendered. A control missing from that template leaves its
        // variable null.
        FormView myFormView = (FormView)thisBehaviorIncidentNumberDropDownList.NamingContainer;
        TextBox myReferredByTextBox = (TextBox)myFormView.FindControl("txt_referred_by");
        RadComboBox myReferredBy = (RadComboBox)myFormView.FindControl("wc_teachers");
        TextBox myBehaviorIncidentNumber = (TextBox)myFormView.FindControl("txt_behavior_incident_number");
        
        DropDownList myBehaviorIncidentNumberDropDownList = (DropDownList)myFormView.FindControl("ddl_behavior_incident_number");
        RadComboBox myProblemBehavior = (RadComboBox)myFormView.FindControl("rcb_problem_behavior");
        RadComboBox myAction1 = (RadComboBox)myFormView.FindControl("rcb_action1");
        RadComboBox myAction2 = (RadComboBox)myFormView.FindControl("rcb_action2");
        DropDownList myPerpOrVictim = (DropDownList)myFormView.FindControl("ddl_perpetrator_or_victim");
        TextBox myDate = (TextBox)myFormView.FindControl("txt_date");
        TextBox myTime = (TextBox)myFormView.FindControl("txt_time");
        TextBox myRemovalDate = (TextBox)myFormView.FindControl("txt_removal_date");
        TextBox myRemovalDate2 = (TextBox)myFormView.FindControl("txt_removal_date2");
        TextBox myRemovalLength = (TextBox)myFormView.FindControl("txt_removal_length");
        TextBox myRemovalLength2 = (TextBox)myFormView.FindControl("txt_removal_length2");

        // The student name comes from the page label, not from the FormView. It decides which set
        // of checks applies below and is also written into the text of any new incident item.
        string studentName = lbl_student_name_data.Text;
        string selectedBehaviorIncidentNumber = thisBehaviorIncidentNumberDropDownList.SelectedItem.Value;
        string selectedInvolvement = myPerpOrVictim.SelectedValue;
        string selectedBehavior = myProblemBehavior.SelectedValue;
        string selectedAction1 = myAction1.SelectedValue;
        string selectedAction2 = myAction2.SelectedValue;
        string removalDate = myRemovalDate.Text;
        string removalLength = myRemovalLength.Text;
        string removalDate2 = myRemovalDate2.Text;
        string removalLength2 = myRemovalLength2.Text;

        // The license state of the first building spec is passed to every state-reportability
        // check and to incident-number generation, so all the rules below follow that one state.
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        // Records under this placeholder name take a lighter path. Only the problem-behavior check
        // runs, plus the date match when an existing incident is chosen; the action, date and
        // length checks of the else branch are skipped.
        if (studentName.Contains("Offender, Unknown"))
        {
            // If user selected to create a new behavior_incident_number, pass in null to Add New
            if (selectedBehaviorIncidentNumber == "-1") // create new record
            {
                // if PERP and not state-reportable, don't allow behavior incident number assignment
                if (TelveRen.Discipline.IsStateReportableDisciplineProblemBehavior(selectedBehavior, state) == false && selectedInvolvement == "P")
                {
                    // The alert is registered under a key, and each rejecting path returns right
                    // after registering, so a single call produces at most one alert.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "notStateReportableBehavior",
                        "<script language='javascript'>alert('"
                        + @"Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Problem Behavior.  "
                        + "State-reportable problem behaviors are marked with an asterisk."
                        + "'); </script>", false);

                    // Resetting to the first entry undoes the rejected choice, so the visible
                    // selection matches the hidden incident number, which was left unchanged.
                    thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                    return;
                }
                // The school year comes from session. Convert.ToInt16 turns a missing (null) entry
                // into 0 and throws for values outside -32768..32767.
                short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                // A new MySqlConnection built from the shared connection string goes to the number
                // generator. The returned text is written to the hidden box and used as the new
                // item's value.
                string lastUsedIncidentNumer = TelveRen.Discipline.GetNextAvailableBehaviorIncidentNumber(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), year, state);
                myBehaviorIncidentNumber.Text = lastUsedIncidentNumer;
                // Count is read before Add, so it equals the new item's index. For example, with 3
                // existing items the new one lands at index 3 and is selected on the next line.
                int count = myBehaviorIncidentNumberDropDownList.Items.Count;
                // The item text is "<number> <date> <time> <student name> <behavior>". The
                // behavior part is filled only for a perpetrator ("P") and is empty otherwise, and
                // the item's value is the bare number.
                myBehaviorIncidentNumberDropDownList.Items.Add(new ListItem(lastUsedIncidentNumer + " " + myDate.Text + " " + myTime.Text + " " + lbl_student_name_data.Text + " " + (selectedInvolvement == "P" ? selectedBehavior : ""), lastUsedIncidentNumer));
                myBehaviorIncidentNumberDropDownList.SelectedIndex = count;
            }
            // else they selected a previously entered incident, so attach this discipline to that incident report
            else if (selectedBehaviorIncidentNumber != string.Empty)
            {
                // Only positive numbers are attached; "0" or a negative value falls through and
                // leaves the hidden number unchanged. Values that reach this line must be numeric
                // text for Convert.ToInt32.
                if (Convert.ToInt32(selectedBehaviorIncidentNumber) > 0)
                {
                    string selectedDate = myDate.Text;

                    // The date check receives the selected item's display text, not its value.
                    // Items built by this handler carry the date as their second space-separated
                    // part.
                    if (TelveRen.Discipline.IncidentDateMatchesDisciplineRecordDate(thisBehaviorIncidentNumberDropDownList.SelectedItem.Text, selectedDate) == false)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "datesDontMatch",
                            "<script language='javascript'>alert('"
                            + @"Date of incident selected is different from the date of this discipline record."
                            + "'); </script>", false);

                        thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                        return;
                    }

                    // if PERP and not state-reportable, don't allow behavior incident number assignment
                    if (TelveRen.Discipline.IsStateReportableDisciplineProblemBehavior(selectedBehavior, state) == false && selectedInvolvement == "P")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "notStateReportableBehavior",
                            "<script language='javascript'>alert('"
                            + @"Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Problem Behavior.  "
                            + "State-reportable problem behaviors are marked with an asterisk."
                            + "'); </script>", false);

                        thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                        return;
                    }
                    // The dropdown value becomes the record's incident number only after the date
                    // and behavior checks have passed.
                    myBehaviorIncidentNumber.Text = selectedBehaviorIncidentNumber;
                }
            }
            else if (selectedBehaviorIncidentNumber == string.Empty) // the "None" option was selected in the dropdown list
            {
                // "None" clears the incident number and re-enables the referred-by text box with a
                // white background. It also clears both the selection and the text of the teacher
                // combo box.
                myBehaviorIncidentNumber.Text = "";
                myReferredByTextBox.Enabled = true;
                myReferredByTextBox.BackColor = System.Drawing.Color.White;
                myReferredBy.SelectedIndex = -1;
                myReferredBy.Text = "";
            }
        }
        else
        {
            // For a named student who is a perpetrator ("P"), a new number requires, in this
            // order: a state-reportable behavior, at least one state-reportable action, the dates
            // the chosen actions need, and the lengths they need. For any other involvement value,
            // every check below is false and a number is always requested.
            if (selectedBehaviorIncidentNumber == "-1") // create new record
            {
                // if PERP and not state-reportable, don't allow behavior incident number assignment
                if (TelveRen.Discipline.IsStateReportableDisciplineProblemBehavior(selectedBehavior, state) == false && selectedInvolvement == "P")
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "notStateReportableBehavior",
                        "<script language='javascript'>alert('"
                        + @"Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Problem Behavior.  "
                        + "State-reportable problem behaviors are marked with an asterisk."
                        + "'); </script>", false);

                    thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                    return;
                }

                // if PERP and not state-reportable, don't allow behavior incident number assignment
                if (TelveRen.Discipline.IsStateReportableDisciplineAction(selectedAction1, state) == false 
                    && TelveRen.Discipline.IsStateReportableDisciplineAction(selectedAction2, state) == false && selectedInvolvement == "P")
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "notStateReportableAction",
                        "<script language='javascript'>alert('"
                        + @"Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Action 1 or Action 2.  "
                        + "State-reportable actions are marked with an asterisk."
                        + "'); </script>", false);

                    thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                    return;
                }

                // Trim runs before IsNullOrEmpty, so a box that holds only spaces counts as empty.
                // TextBox.Text returns an empty string rather than null, so Trim is safe to call
                // here.
                if (String.IsNullOrEmpty(removalDate.Trim()) && selectedInvolvement == "P" && ActionRequiresDate(selectedAction1))
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "perpNeedsActionDate",
                        "<script language='javascript'>alert('"
                        + @"Incident IDs are only assigned for state-reportable discipline incidents. Please enter appropriate dates for Action 1 if you want to make this record state-reportable."
                        + "'); </script>", false);

                    thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                    return;
                }

                // Action 2 is checked against txt_removal_date2. The codes that need a date are
                // the ones listed in ActionRequiresDate.
                if (String.IsNullOrEmpty(removalDate2.Trim()) && selectedInvolvement == "P" && ActionRequiresDate(selectedAction2))
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "perpNeedsActionDate",
                        "<script language='javascript'>alert('"
                        + @"Incident IDs are only assigned for state-reportable discipline incidents. Please enter appropriate dates for Action 2 if you want to make this record state-reportable."
                        + "'); </script>", false);

                    thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                    return;
                }

                // Lengths are checked only after both dates. An action that is missing both its
                // date and its length therefore reports the date first.
                if (String.IsNullOrEmpty(removalLength.Trim()) && selectedInvolvement == "P" && ActionRequiresLength(selectedAction1))
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "perpNeedsActionDate",
                       "<script language='javascript'>alert('"
                       + @"Incident IDs are only assigned for state-reportable discipline incidents. Please enter appropriate length for Action 1 if you want to make this record state-reportable."
                       + "'); </script>", false);

                    thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                    return;
                }

                // The four date and length checks share the key "perpNeedsActionDate". Each one
                // returns immediately after registering, so only one of them can fire per request.
                if (String.IsNullOrEmpty(removalLength2.Trim()) && selectedInvolvement == "P" && ActionRequiresLength(selectedAction2))
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "perpNeedsActionDate",
                       "<script language='javascript'>alert('"
                       + @"Incident IDs are only assigned for state-reportable discipline incidents. Please enter appropriate length for Action 2 if you want to make this record state-reportable."
                       + "'); </script>", false);

                    thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                    return;
                }

                // insert a record in the behavior_incident table
                short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                // The number is requested the same way as in the placeholder-name branch, but only
                // after all six checks above have passed.
                string lastUsedIncidentNumer = TelveRen.Discipline.GetNextAvailableBehaviorIncidentNumber(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), year, state);
                myBehaviorIncidentNumber.Text = lastUsedIncidentNumer;
                int count = myBehaviorIncidentNumberDropDownList.Items.Count;
                myBehaviorIncidentNumberDropDownList.Items.Add(new ListItem(lastUsedIncidentNumer + " " + myDate.Text + " " + myTime.Text + " " + lbl_student_name_data.Text + " " + (selectedInvolvement == "P" ? selectedBehavior : ""), lastUsedIncidentNumer));
                myBehaviorIncidentNumberDropDownList.SelectedIndex = count;

            }
            // else they selected a previously entered incident, so attach this discipline to that incident report
            else if (selectedBehaviorIncidentNumber != string.Empty)
            {
                // Attaching to an existing incident runs the date match first, then the same six
                // checks used for a new incident.
                if (Convert.ToInt32(selectedBehaviorIncidentNumber) > 0)
                {
                    string selectedDate = myDate.Text;

                    // If the incident's date differs from txt_date, the choice is rejected before
                    // any state-reportability check runs.
                    if (TelveRen.Discipline.IncidentDateMatchesDisciplineRecordDate(thisBehaviorIncidentNumberDropDownList.SelectedItem.Text, selectedDate) == false)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "datesDontMatch",
                            "<script language='javascript'>alert('"
                            + @"Date of incident selected is different from the date of this discipline record."
                            + "'); </script>", false);

                        thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                        return;
                    }

                    // if PERP and not state-reportable, don't allow behavior incident number assignment
                    if (TelveRen.Discipline.IsStateReportableDisciplineProblemBehavior(selectedBehavior, state) == false && selectedInvolvement == "P")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "notStateReportableBehavior",
                            "<script language='javascript'>alert('"
                            + @"Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Problem Behavior.  "
                            + "State-reportable problem behaviors are marked with an asterisk."
                            + "'); </script>", false);

                        thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                        return;
                    }

                    // if PERP and not state-reportable, don't allow behavior incident number assignment
                    if (TelveRen.Discipline.IsStateReportableDisciplineAction(selectedAction1, state) == false
                        && TelveRen.Discipline.IsStateReportableDisciplineAction(selectedAction2, state) == false && selectedInvolvement == "P")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "notStateReportableAction",
                            "<script language='javascript'>alert('"
                            + @"Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Action 1 or Action 2.  "
                            + "State-reportable actions are marked with an asterisk."
                            + "'); </script>", false);

                        thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                        return;
                    }

                    // The date and length checks follow the same order as in the new-incident
                    // path, so the alerts appear in the same sequence.
                    if (String.IsNullOrEmpty(removalDate.Trim()) && selectedInvolvement == "P" && ActionRequiresDate(selectedAction1))
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "perpNeedsActionDate",
                            "<script language='javascript'>alert('"
                            + @"Incident IDs are only assigned for state-reportable discipline incidents. Please enter appropriate dates for Action 1 if you want to make this record state-reportable."
                            + "'); </script>", false);

                        thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                        return;
                    }

                    if (String.IsNullOrEmpty(removalDate2.Trim()) && selectedInvolvement == "P" && ActionRequiresDate(selectedAction2))
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "perpNeedsActionDate",
                            "<script language='javascript'>alert('"
                            + @"Incident IDs are only assigned for state-reportable discipline incidents. Please enter appropriate dates for Action 2 if you want to make this record state-reportable."
                            + "'); </script>", false);

                        thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                        return;
                    }

                    if (String.IsNullOrEmpty(removalLength.Trim()) && selectedInvolvement == "P" && ActionRequiresLength(selectedAction1))
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "perpNeedsActionDate",
                           "<script language='javascript'>alert('"
                           + @"Incident IDs are only assigned for state-reportable discipline incidents. Please enter appropriate length for Action 1 if you want to make this record state-reportable."
                           + "'); </script>", false);

                        thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                        return;
                    }

                    if (String.IsNullOrEmpty(removalLength2.Trim()) && selectedInvolvement == "P" && ActionRequiresLength(selectedAction2))
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "perpNeedsActionDate",
                           "<script language='javascript'>alert('"
                           + @"Incident IDs are only assigned for state-reportable discipline incidents. Please enter appropriate length for Action 2 if you want to make this record state-reportable."
                           + "'); </script>", false);

                        thisBehaviorIncidentNumberDropDownList.SelectedIndex = 0;
                        return;
                    }

                    // Every check passed, so the record takes the selected existing incident
                    // number.
                    myBehaviorIncidentNumber.Text = selectedBehaviorIncidentNumber;
                }
            }
            else if (selectedBehaviorIncidentNumber == string.Empty) // the "None" option was selected in the dropdown list
            {
                // "None" is handled exactly as in the placeholder-name branch.
                myBehaviorIncidentNumber.Text = "";
                myReferredByTextBox.Enabled = true;
                myReferredByTextBox.BackColor = System.Drawing.Color.White;
                myReferredBy.SelectedIndex = -1;
                myReferredBy.Text = "";
            }
        }
    }

    /// <summary>
    /// Returns true only for action codes "3001" through "3006". Any other value, including empty
    /// or null, matches no case and yields false. All six codes also appear in ActionRequiresDate,
    /// so an action that needs a length always needs a date too.
    /// </summary>
    protected bool ActionRequiresLength(string action)
    {
        bool requiredLength = false;
        switch (action) {
            case "3001":
            case "3002":
            case "3003":
            case "3004":
            case "3005":
            case "3006":
                requiredLength = true;
                break;
                
        }
        return requiredLength;
    }

    /// <summary>
    /// Returns true for eleven codes: "3001" through "3009", "3014" and "3015". Every other value,
    /// null included, matches no case and yields false.
    /// </summary>
    protected bool ActionRequiresDate(string action)
    {
        bool requiredDate = false;
        switch (action) {
            case "3001":
            case "3002":
            case "3003":
            case "3004":
            case "3014":
            case "3005":
            case "3015":
            case "3006":
            case "3007":
            case "3008":
            case "3009":
                requiredDate = true;
                break;

        }
        return requiredDate;
    }

    // this is a blank function here to ensure business logic
    // doesn't break when switching from teacher-view to past-years-view
    protected void ddl_past_year_view_options_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Starts a new record. It builds a file key, empties both file repeaters, locks the record
    /// lists and puts fv_main into Insert mode.
    /// </summary>
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        isEditing = true;

        string referenceNumber = pStuRefNum;
        // Converting DateTime.Now this way uses the current culture's general format, which has
        // one-second resolution. The same user opening the same student twice within one second
        // gets the same key.
        string NOW = Convert.ToString(DateTime.Now);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // For example, user "user1" and student reference "1234" give "user1_1234_" followed by
        // the formatted date and time.
        string userFileKey = userName + "_" + referenceNumber + "_" + NOW;

        // The key is kept in lbl_file_key. The save and cancel branches of fv_main_ItemCommand
        // later set it back to an empty string.
        lbl_file_key.Text = userFileKey;

        // clear out pending list, if there are any
        rpt_pending_files.DataSource = null;
        // Binding a null source empties the repeater, which drops any file rows left over from an
        // earlier edit.
        rpt_pending_files.DataBind();

        // clear out remove list, if there are any
        rpt_remove_files.DataSource = null;
        rpt_remove_files.DataBind();

        // Update() forces the upload panel to re-render, so the emptied repeaters reach the
        // browser in a partial postback.
        up_upload_file.Update();

        // An empty "disabled" attribute greys out both record lists while a record is open. The
        // save and cancel commands in fv_main_ItemCommand remove it.
        lbox_discpRecs.Attributes.Add("disabled", "");
        lbox_draft_discpRecs.Attributes.Add("disabled", "");
        lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
        lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";

        // fv_main_ModeChanged also hides the insert and e-mail buttons for any mode that is not
        // read-only; this method hides them explicitly as well.
        fv_main.ChangeMode(FormViewMode.Insert);
        btn_insert.Visible = false;

        btn_email_selected.Visible = false;


        // kSelectNothing clears the highlight in the record lists, because the new record has no
        // id yet.
        HighlightRecordFromDisciplineList(kSelectNothing);

        update_panel_student_info.Update(); // need this to make the edit, etc. buttons disappear, let everyone else know we're editing
    }

    /// <summary>
    /// Reads the edit_allowed field. After every save or cancel, its value decides whether
    /// btn_insert is shown again.
    /// </summary>
    protected bool EditAllowed()
    {
        return edit_allowed;
    }

    protected bool ShowOptionalField()
    {
        return show_optional_field;
    }

    /// <summary>
    /// Converts the server's time to the district zone named by pDistrictTimeZoneText.
    /// FindSystemTimeZoneById throws if that id is unknown. The result is the short date, a space
    /// and the short time, formatted in the current culture.
    /// </summary>
    protected string CurrDateTime(){

	    DateTime theDate = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
        return theDate.ToShortDateString()+" "+theDate.ToShortTimeString();
    }

    /// <summary>
    /// Uses the server clock directly, with no district time-zone conversion, unlike CurrDateTime
    /// and CurrTime.
    /// </summary>
    protected string CurrDate(){
        return System.DateTime.Now.ToShortDateString();
    }

    protected string CurrTime(){
        // "HH:mm" gives 24-hour time; for example, five past two in the afternoon becomes "14:05".
        DateTime theTime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
        return theTime.ToString("HH:mm");
    }

    protected string CurrStudent()
    {
        return pStuRefNum;
    }

    protected string CurrUserName()
    {
        // Expects Session["currUserObject"] to hold a CurrentUserSettings instance; the same
        // lookup supplies the user name in the file keys.
        return ((CurrentUserSettings)Session["currUserObject"]).UserName;
    }

    // DataBind of fv_main

    protected void fv_main_DataBound(object sender, EventArgs e)
    {
        // Runs after each bind of fv_main. Everything below depends on the row not being the
        // empty-data row.
        int year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Retrieve the FormViewRow
        FormViewRow gridRow = fv_main.Row;

        // Get all the controls on the Row

        if (gridRow.RowType != DataControlRowType.EmptyDataRow)
        {
            Label lbl_problem_behavior = (Label)gridRow.FindControl("lbl_problem_behavior");
            Label lbl_action1 = (Label)gridRow.FindControl("lbl_action1");
            Label lbl_action2 = (Label)gridRow.FindControl("lbl_action2");
            Label lbl_referred_by = (Label)gridRow.FindControl("lbl_referred_by");
            Label lbl_location_details = (Label)gridRow.FindControl("lbl_location_details");
            Label lbl_removal_date = (Label)gridRow.FindControl("lbl_removal_date");
            Label lbl_removal_length = (Label)gridRow.FindControl("lbl_removal_length");
            Label lbl_weapon_type = (Label)gridRow.FindControl("lbl_weapon_type");
            Label lbl_behavior_incident_number = (Label)gridRow.FindControl("lbl_behavior_incident_number");

            TextBox txt_removal_date = (TextBox)fv_main.Row.FindControl("txt_removal_date");
            TextBox txt_removal_date2 = (TextBox)fv_main.Row.FindControl("txt_removal_date2");
            TextBox txt_action_completed_date = (TextBox)fv_main.Row.FindControl("txt_action_completed_date");
            TextBox txt_action_completed_date2 = (TextBox)fv_main.Row.FindControl("txt_action_completed_date2");

            // Each onblur handler passes the box's rendered ClientID, so client script can find
            // the right element. The attributes are set again on every bind because a rebind
            // creates fresh template controls.
            txt_removal_date.Attributes.Add("onblur", "return ValidateCustomData('" + txt_removal_date.ClientID.ToString() + "');");
            txt_removal_date2.Attributes.Add("onblur", "return ValidateCustomData('" + txt_removal_date2.ClientID.ToString() + "');");
            txt_action_completed_date.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_completed_date.ClientID.ToString() + "');");
            txt_action_completed_date2.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_completed_date2.ClientID.ToString() + "');");

            TextBox txt_removal_length = (TextBox)fv_main.Row.FindControl("txt_removal_length");
            TextBox txt_removal_length2 = (TextBox)fv_main.Row.FindControl("txt_removal_length2");
            // The two length boxes get a different client validator from the four date boxes.
            txt_removal_length.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_removal_length.ClientID.ToString() + "');");
            txt_removal_length2.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_removal_length2.ClientID.ToString() + "');");

            TextBox txt_comment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");
            TextBox txt_comment2 = (TextBox)fv_main.Row.FindControl("txt_comment2");
            // The comment length is checked on every key release rather than on blur.
            txt_comment1.Attributes.Add("onkeyup", "return CheckCommentLength('" + txt_comment1.ClientID.ToString() + "');");
            txt_comment2.Attributes.Add("onkeyup", "return CheckCommentLength('" + txt_comment2.ClientID.ToString() + "');");

            // to load the problem behavior and action dropdown lists, we need the actual rec_id of the disc. entry
            // the repeater controls for the pending and removing file manipulation make getting this value difficulat, 
            // so we are passing the value of the dropdownlist control on the page around to work on and maintain.
            // loadstudentdiscipline updates this value

            string stuRecNum = ((TextBox)gridRow.FindControl("txt_recordnumber")).Text;

            // -1 stands for "no record" when txt_recordnumber is empty, and it is passed to every
            // loader below. Convert.ToInt16 limits record numbers to 32767; a larger number throws
            // OverflowException.
            int recId = -1;

            if (stuRecNum.Length > 0)
            {
                recId = Convert.ToInt16(stuRecNum);
            }
            DropDownList thisProblemBehaviorDropDownList = (DropDownList)gridRow.FindControl("ddl_problem_behavior");
            RadComboBox thisProblemBehaviorDropDown = (RadComboBox)gridRow.FindControl("rcb_problem_behavior");
            // Each list loader receives both a RadComboBox and a DropDownList from the template,
            // plus the student reference and record id. The action loader's extra argument of 1 or
            // 2 picks the action slot.
            LoadBehaviorList(thisProblemBehaviorDropDown, thisProblemBehaviorDropDownList, pStuRefNum, recId, "");

            DropDownList thisActionDropDownList = (DropDownList)gridRow.FindControl("ddl_action1");
            RadComboBox thisActionDropDown = (RadComboBox)gridRow.FindControl("rcb_action1");
            LoadActionsList(thisActionDropDown, thisActionDropDownList, pStuRefNum, recId, 1, "");

            DropDownList thisAction2DropDownList = (DropDownList)gridRow.FindControl("ddl_action2");
            RadComboBox thisAction2DropDown = (RadComboBox)gridRow.FindControl("rcb_action2");
            LoadActionsList(thisAction2DropDown, thisAction2DropDownList, pStuRefNum, recId, 2, "");

            LoadIncidentWeapons(recId);

            // This overload takes only the record id. Below, the same name is called per combo
            // box, with slot "1" and slot "2".
            LoadNonExclusionaryDisciplineTypeList(recId);

            DropDownList illegalDrugTypeDropDownList = (DropDownList)gridRow.FindControl("ddl_illegal_drug_type");
            LoadIllegalDrugTypeList(illegalDrugTypeDropDownList, pStuRefNum, recId);

            DropDownList bullyingHarassmentTypeDropDownList = (DropDownList)gridRow.FindControl("ddl_bullying_harassment_type");
            LoadBullyingHarassmentTypeList(bullyingHarassmentTypeDropDownList, pStuRefNum, recId);

            DropDownList severityDropDownList = (DropDownList)gridRow.FindControl("ddl_severity");
            LoadSeverityList(severityDropDownList, pStuRefNum, recId);

            // this is a different "Additional Data Element Item".  For this one, there is an ID and a description.
            DropDownList educationalSettingTypeDropDownList1 = (DropDownList)gridRow.FindControl("ddl_oss_educational_setting1");
            LoadEducationalSettingsTypeList(educationalSettingTypeDropDownList1, pStuRefNum, recId, "1");

            // this is a different "Additional Data Element Item".  For this one, there is an ID and a description.
            DropDownList educationalSettingTypeDropDownList2 = (DropDownList)gridRow.FindControl("ddl_oss_educational_setting2");
            LoadEducationalSettingsTypeList(educationalSettingTypeDropDownList2, pStuRefNum, recId, "2");

            // this is a different "Additional Data Element Item".  For this one, there is an ID and a description.
            RadComboBox ndtComboBox1 = (RadComboBox)gridRow.FindControl("rcb_nonexclusionary_discipline_type1");
            LoadNonExclusionaryDisciplineTypeList(ndtComboBox1, pStuRefNum, recId, "1");

            // this is a different "Additional Data Element Item".  For this one, there is an ID and a description.
            RadComboBox ndtComboBox2 = (RadComboBox)gridRow.FindControl("rcb_nonexclusionary_discipline_type2");
            LoadNonExclusionaryDisciplineTypeList(ndtComboBox2, pStuRefNum, recId, "2");

            DropDownList incidentIDs = (DropDownList)gridRow.FindControl("ddl_behavior_incident_number");
            string selectedValue = ((TextBox)gridRow.FindControl("txt_behavior_incident_number")).Text;
            // The incident list is filled before the stored number is selected. If that number is
            // not among the items, the SelectedValue setter throws and the catch selects "0"
            // instead.
            LoadBehaviorIncidents(incidentIDs);
            try
            {
                incidentIDs.SelectedValue = selectedValue.ToString();
            }
            catch
            {
                incidentIDs.SelectedValue = "0";
            }

            DropDownList incidentLocation = (DropDownList)gridRow.FindControl("ddl_incident_location");
            LoadIncidentLocationList(incidentLocation, pStuRefNum, recId);

            Button myDeleteButton = (Button)gridRow.FindControl("btn_delete");
            if (myDeleteButton != null)
            {
                // The confirm dialog returns false when the user declines, which cancels the
                // postback, so a delete runs only after the user accepts.
                myDeleteButton.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }
            TextBox referredByTextBox = (TextBox)gridRow.FindControl("txt_referred_by");
            // EnableOrDisableDropDown and SetCursorToEnd are client-side functions. SetCursorToEnd
            // receives the text box's ClientID so it can find the element.
            referredByTextBox.Attributes.Add("onKeyUp", "EnableOrDisableDropDown()");
            referredByTextBox.Attributes.Add("onFocus", "SetCursorToEnd('" + referredByTextBox.ClientID + "')");
        }
    }

    protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        // The incident detail panel is refreshed before any mode switch, so the new template
        // renders in a partial postback.
        update_panel_incident_detail.Update();
    }

    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        // Any mode other than read-only hides the insert and e-mail buttons. The save and cancel
        // branches of fv_main_ItemCommand show them again.
        if (fv_main.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert.Visible = false;
            btn_email_selected.Visible = false;
        }
    }

    protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        // The student reference and record number come from text boxes in the current template.
        // The record number must parse as an Int16, or Convert throws.
        string referenceNumber = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        int stuRecNum = Convert.ToInt16(((TextBox)fv_main.FindControl("txt_recordnumber")).Text);

        string NOW = Convert.ToString(DateTime.Now);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // The key uses the same scheme as in btn_insert_OnClick, but only the EditData branch
        // stores it.
        string userFileKey = userName + "_" + referenceNumber + "_" + NOW;

        bool isFinished = false;

        // Only the exact value "1" marks this save as finished. The field is reset to "0" at the
        // end of the method, so the flag applies to a single command.
        if (hdn_is_finished.Value == "1")
        {
            isFinished = true;
        }

        switch (e.CommandName)
        {
            // EditData locks both record lists, switches to Edit mode, stores the file key, and
            // reloads the record and its non-exclusionary discipline data.
            case "EditData":

                lbox_discpRecs.Attributes.Add("disabled", "");
                lbox_draft_discpRecs.Attributes.Add("disabled", "");
                lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";

                fv_main.ChangeMode(FormViewMode.Edit);

                lbl_file_key.Text = userFileKey;

                btn_insert.Visible = false;

                btn_email_selected.Visible = false;

                isEditing = true;

                LoadStudentDiscipline(referenceNumber, stuRecNum);
                LoadNonExclusionaryDisciplineTypeList(stuRecNum);

                break;
            // Pending file changes are cleared first. Then the record's weapons and
            // non-exclusionary discipline rows are deleted before the record itself.
            case "DeleteData":
                ClearfileChanges();

                DeleteIncidentWeapons(stuRecNum);

                DeleteNonexclusionaryDiscipline(stuRecNum, "");

                lbl_file_key.Text = "";

                isEditing = false;

                DeleteStudentDisciplineRec(referenceNumber, stuRecNum);
                break;
            case "UpdateEdit":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";

                // The form returns to read-only mode before UpdateStudentDiscipline runs. The id
                // that the save returns is used to attach pending files and is highlighted after
                // the reload.
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                int discRecIdEdit = UpdateStudentDiscipline(referenceNumber, stuRecNum, isFinished);

                InsertFilesFromPending(discRecIdEdit);

                lbl_file_key.Text = "";

                btn_insert.Visible = EditAllowed();

                btn_email_selected.Visible = true;

                isEditing = false;

                LoadStudentDiscipline(referenceNumber, stuRecNum);
                LoadNonExclusionaryDisciplineTypeList(stuRecNum);

                HighlightRecordFromDisciplineList(discRecIdEdit);
                break;
            case "CancelEdit":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";

                fv_main.ChangeMode(FormViewMode.ReadOnly);

                ClearfileChanges();

                lbl_file_key.Text = "";
                btn_insert.Visible = EditAllowed();

                btn_email_selected.Visible = true;

                isEditing = false;
                // The record shown after a cancel is chosen in order: the draft list's selection,
                // then the main list's selection, otherwise -1. An empty SelectedValue makes
                // Convert.ToInt16 throw FormatException, which moves on to the next fallback. For
                // example, with no draft selected and "42" selected in the main list, the result
                // is 42.
                try
                {
                    pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                }
                catch
                {
                    try
                    {
                        pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                    }
                    catch
                    {
                        pStuRecNumDisc = -1;
                    }
                }

                LoadStudentDiscipline(referenceNumber, pStuRecNumDisc);
                LoadNonExclusionaryDisciplineTypeList(stuRecNum);
                break;
            case "UpdateInsert":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                // The new record is saved first. It is then reloaded by the id the save returned,
                // not by the form's record number.
                int discRecIdInsert = UpdateStudentDiscipline(referenceNumber, stuRecNum, isFinished);

                InsertFilesFromPending(discRecIdInsert);


                lbl_file_key.Text = "";

                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = EditAllowed();

                btn_email_selected.Visible = true;

                isEditing = false;

                LoadStudentDiscipline(referenceNumber, discRecIdInsert);
                LoadNonExclusionaryDisciplineTypeList(stuRecNum);

                HighlightRecordFromDisciplineList(discRecIdInsert);
                break;
            // Cancelling an insert discards file changes and deletes related rows. It then shows
            // the first draft record if one exists, otherwise the first saved record, otherwise it
            // reloads by the form's record number.
            case "CancelInsert":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";

                fv_main.ChangeMode(FormViewMode.ReadOnly);

                ClearfileChanges();

                // Delete Incident Weapons and non-exclusionary discipline manually
                // The standard delete query doesn't work because the record was never created
                DeleteIncidentWeapons(Convert.ToInt32(referenceNumber));

                DeleteNonexclusionaryDiscipline(stuRecNum, "");

                lbl_file_key.Text = "";

                btn_insert.Visible = EditAllowed();

                btn_email_selected.Visible = true;

                isEditing = false;

                if (lbox_draft_discpRecs.Items.Count > 0)
                {
                    // Select(index here is 1, because 0 would be 'select nothing' but there is a record so pick the first one.
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);

                    pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);

                    LoadStudentDiscipline(referenceNumber, pStuRecNumDisc);
                    LoadNonExclusionaryDisciplineTypeList(pStuRecNumDisc);
                }
                else
                {
                    if (lbox_discpRecs.Items.Count > 0)
                    {
                        HighlightRecordFromDisciplineList(kSelectFirstRecord);

                        // If highlighting left the main list with no selection, index 0 is forced
                        // so that SelectedValue is not empty when it is parsed.
                        if (lbox_discpRecs.SelectedValue == "")
                        {
                            lbox_discpRecs.SelectedIndex = 0;
                        }

                        pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);

                        LoadStudentDiscipline(referenceNumber, pStuRecNumDisc);
                        LoadNonExclusionaryDisciplineTypeList(pStuRecNumDisc);
                    }
                    else
                    {
                        // With both lists empty, the record number read from the form is reloaded.
                        LoadStudentDiscipline(referenceNumber, stuRecNum);
                        LoadNonExclusionaryDisciplineTypeList(stuRecNum);
                    }
                }

                break;
        }

        // FindControl returns null when the current template has no print button. When the button
        // exists, it is registered as a full-postback control, so its click is not handled as a
        // partial update.
        if (fv_main.FindControl("btn_print") != null)
        {
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }
        // The finished flag is reset after every command, so a finished save does not carry into
        // the next command.
        hdn_is_finished.Value = "0";
    }
}
