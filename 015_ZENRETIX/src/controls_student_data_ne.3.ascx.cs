/*
 * Displays and edits one student's special education history for the school year stored in
 * session, using a Telerik RadListView. LoadSpecialEdHistory queries the history rows joined to
 * their lookup descriptions, adds a secondary-disability summary to each row, binds the list, and
 * hides edit and delete buttons according to vendor integration flags and the user's privilege
 * level. rlv_special_ed_history_ItemCommand routes the Edit, Delete, Update and Cancel commands.
 * Update goes to rlv_special_ed_history_RowUpdating, which rewrites the row's disability children,
 * compares UpdateDate to detect a concurrent edit, runs an UPDATE shaped by the record type and
 * may log an event. Edit, Cancel and Update all end by calling LoadSpecialEdHistory so the list
 * shows what is in the database.
 */
using AjaxControlToolkit;
using HtmlAgilityPack;
using KellermanSoftware.NetSftpClient;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using TelmeLio;

using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class controls_student_data_ne : System.Web.UI.UserControl
{

    /// <summary>
    /// Rebuilds the whole history list from the database and resets every row to view mode. Edit,
    /// Cancel and both outcomes of an update call it, so anything it hides or disables is reapplied
    /// on each of those postbacks.
    /// </summary>
    protected void LoadSpecialEdHistory()
    {


        string SpEdHistTable = "SpecialEdHistory";

        // These lookup tables are joined with LEFT JOIN, so a history row whose code has no match
        // still appears, with a null description.
        string DisabilityTable = "static_primarydisCodes_RalvoBex";
        string SettingTable = "static_SpecialEdSettings_RalvoBex";
        string ServiceTable = "static_specialedrelatedservices_ne";
        string ReasonTable = "static_SpecialEdReasonExited_RalvoBex";
        string ProgramLevelTable = "static_SpecialEdProgramLevel_RalvoBex";
        string PlacementTypeTable = "static_SpecialEdPlacementType_RalvoBex";
        string TransDelayReasonTable = "static_SpecialEdPartCTransitionDelayReason_NE";

        // Holds the disability rows of each history row, linked by ParentAutoSequenceID. The row
        // with OrderOfDisability 1 is the primary disability and higher orders are secondaries.
        string StuDisabilityTable = "Disabilities";

        // Convert.ToInt16 turns a missing session value into 0, so every query below then filters
        // on YearAsOfFall = 0.
        short AYearFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


        // Dates come back as text in month/day/year form without leading zeros. UpdateDate uses
        // the same format as the concurrency check in rlv_special_ed_history_RowUpdating, so the
        // two formats must stay identical. SecondaryDisabilitiesDesc is an empty placeholder
        // column that the loop below fills in. Rows are sorted newest begin date first.
        DataTable specialEdHistDT = DataAccess.RunSqlQuerywithDataTable(
            "SELECT h.AutoSequenceID " +
                ", h.RecordType " +
                ", h.SpecialEdStatus " +
                ", DATE_FORMAT(h.InitialSpecialEducationEntryDate, '%c/%e/%Y') AS InitialSpecialEducationEntryDate " +
                ", DATE_FORMAT(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate " +
                ", DATE_FORMAT(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate " +
                ", DATE_FORMAT(h.IepBeginDate, '%c/%e/%Y') AS IepBeginDate " +
                ", DATE_FORMAT(h.IepEndDate, '%c/%e/%Y') AS IepEndDate " +
                ", DATE_FORMAT(h.IDEAEventBeginDate, '%c/%e/%Y') AS IDEAEventBeginDate " +
                ", DATE_FORMAT(h.IDEAEventEndDate, '%c/%e/%Y') AS IDEAEventEndDate " +
                ", DATE_FORMAT(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                ", h.PrimaryDisability " +
                ", dis.DisabilityDescription as PrimaryDisabilityDesc " +
                ", '' as SecondaryDisabilitiesDesc " +
                ", h.Setting " +
                ", ses.SettingDescription " +
                ", h.ReasonExited " +
                ", rea.ReasonShortDescription AS ReasonExitedDescription " +
                ", h.ProgramParticipationLevel " +
                ", part.LevelDescription AS ProgramLevelDescription " +
                ", h.PartCTransitionDelayReasonDescriptor " +
                ", c2b_delay.Descriptor AS TransitionDelayDescription " +
                ", h.PlacementType " +
                ", plc.PlacementDescription as PlacementTypeDescription " +
                ", h.Service " +
                ", srv.description AS ServiceDescription" +
                ", h.IDEAEvent " +
                ", h.IDEAEventReason " +
                ", h.Percentage " +
                ", h.SpecialEducationHoursPerWeek " +
                ", h.SchoolHoursPerWeek " +
                ", h.IsTakingAlternateTest AS AlternateTest " +
                "FROM " + SpEdHistTable + " h " +
                "LEFT JOIN " + DisabilityTable + " dis " +
                " ON h.PrimaryDisability = dis.DisabilityCode " +
                "LEFT JOIN " + SettingTable + " ses " +
                " ON h.Setting = ses.SettingCode " +
                "LEFT JOIN " + ServiceTable + " srv " +
                " ON h.Service = srv.code " +
                "LEFT JOIN " + ReasonTable + " rea " +
                " ON h.ReasonExited = rea.ReasonCode " +
                "LEFT JOIN " + ProgramLevelTable + " part " +
                " ON h.ProgramParticipationLevel = part.LevelCode " +
                "LEFT JOIN " + PlacementTypeTable + " plc " +
                " ON h.PlacementType = plc.PlacementCode " +
                "LEFT JOIN " + TransDelayReasonTable + " c2b_delay " +
                " ON c2b_delay.Code = h.PartCTransitionDelayReasonDescriptor " +
                "WHERE h.StuRefNum = " + pStuRefNum +
                " AND h.YearAsOfFall=" + AYearFall +
                " ORDER BY Date(h.SpecialEdBeginDate) DESC;");


        // One query fetches every non-primary disability for the student and year, instead of one
        // query per history row. The inner JOIN drops any code that has no description in the
        // lookup table.
        DataTable secondaryDisabilitiesDT = DataAccess.RunSqlQuerywithDataTable(
            "SELECT d.AutoSequenceID " +
                ", d.ParentAutoSequenceID " +
                ", d.DisabilityCode " +
                ", s_d.DisabilityDescription " +
                " FROM " + StuDisabilityTable + " d " +
                " JOIN " + DisabilityTable + " s_d " +
                " ON s_d.DisabilityCode = d.DisabilityCode " +
                " WHERE YearAsOfFall = " + AYearFall +
                " AND StuRefNum = " + pStuRefNum +
                " AND d.OrderOfDisability != 1;"
        );

        for (int i = 0; i < specialEdHistDT.Rows.Count; i++)
        {
            string sequenceID = specialEdHistDT.Rows[i]["AutoSequenceID"].ToString();
            // AutoSequenceID is numeric, so it is used unquoted in the DataTable.Select filter.
            string filterExpression = "ParentAutoSequenceID = " + sequenceID;
            DataRow[] secondaryDisabilities = secondaryDisabilitiesDT.Select(filterExpression);

            // The count prefix is always written, even when there are no matches. With no matches
            // the text is "(0) ". With descriptions A and B it becomes "(2) A;B;".
            string secondaryDisabilitiesText = "(" + secondaryDisabilities.Length.ToString() + ") ";

            foreach (DataRow row in secondaryDisabilities)
            {
                secondaryDisabilitiesText = secondaryDisabilitiesText + row["DisabilityDescription"].ToString() + ";";
            }

            specialEdHistDT.Rows[i]["SecondaryDisabilitiesDesc"] = secondaryDisabilitiesText;
        }
        // Marks the filled-in descriptions as unchanged before the table is bound.
        specialEdHistDT.AcceptChanges();

        rlv_special_ed_history.DataSource = specialEdHistDT;
        rlv_special_ed_history.DataBind();
        // Clearing EditIndexes puts every row back in view mode. The Edit command depends on this
        // and sets edit mode only after calling this method.
        rlv_special_ed_history.EditIndexes.Clear();
        rlv_special_ed_history.Rebind();

        // The header is highlighted only when at least one history row exists. Otherwise its
        // inline style is cleared and plain text is shown.
        if (specialEdHistDT.Rows.Count > 0)
        {
            div_special_ed_history_header.InnerHtml = "<span style='background:#f2d671'>SpEdHist</span>";
        }
        else
        {
            div_special_ed_history_header.Style.Clear();
            div_special_ed_history_header.InnerHtml = "SpEdHist";
        }

        // Expose/Disable data entry into row if vendor isn't in the Integrations table as enabled
        string shortAYear = String.Format("{0:00}{1:00}", (AYearFall % 100), (AYearFall + 1) % 100);
        // The Integrations table name depends on the school year. For example, AYearFall 2023
        // gives "2324", and 2099 gives "9900" because (2099 + 1) % 100 is 0.
        string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", shortAYear);
        // Only an enabled row for vendor ID 5 counts. If several rows match, only the first is
        // read.
        DataTable integrationsDT = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, IsIDEAEventsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + integrationsTable + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";");

        // Both flags default to false, so when no enabled row is found, edit and delete are hidden
        // for every SSEPA and IDEAEvent row.
        bool isSpecialEdEnabled = false;
        bool isIDEAEventsEnabled = false;
        if (integrationsDT.Rows.Count > 0)
        {
            isSpecialEdEnabled = Convert.ToBoolean(integrationsDT.Rows[0]["IsSpecialEdEnabled"]);
            isIDEAEventsEnabled = Convert.ToBoolean(integrationsDT.Rows[0]["IsIDEAEventsEnabled"]);
        }


        foreach (Telerik.Web.UI.RadListViewDataItem dataItem in rlv_special_ed_history.Items)
        {
            // The record type is read from the rendered label in each item, so this loop must run
            // after DataBind. Rows of any other record type keep their buttons here.
            string recordType = ((Label)dataItem.FindControl("lbl_record_type")).Text;
            if (!isSpecialEdEnabled && recordType == "SSEPA")
            {
                dataItem.FindControl("btnEdit").Visible = false;
                dataItem.FindControl("btnDelete").Visible = false;
            }
            else if (!isIDEAEventsEnabled && recordType == "IDEAEvent")
            {
                dataItem.FindControl("btnEdit").Visible = false;
                dataItem.FindControl("btnDelete").Visible = false;
            }
        }
        // Adding rows is allowed when either integration flag is on.
        btn_add_row.Enabled = (isSpecialEdEnabled || isIDEAEventsEnabled);


        // Hide edit/delete functionality for 'read-only' users
        if (stateRpt_Privs == 2)
        {
            // This loop runs after the integration checks, so for these users it hides the buttons
            // on every row whatever the flags say.
            foreach (Telerik.Web.UI.RadListViewDataItem dataItem in rlv_special_ed_history.Items)
            {
                dataItem.FindControl("btnEdit").Visible = false;
                dataItem.FindControl("btnDelete").Visible = false;
            }
        }

        // Refreshes the update panel so the rebuilt list reaches the browser during a partial
        // postback.
        update_panel_special_ed_history.Update();
    }

    /// <summary>
    /// Dispatches list commands by name. Any command name not listed here is ignored.
    /// </summary>
    protected void rlv_special_ed_history_ItemCommand(object sender, Telerik.Web.UI.RadListViewCommandEventArgs e)
    {

        if (e.CommandName.ToString().Equals("Edit"))
        {
            // The reload comes first because LoadSpecialEdHistory clears all edit indexes. Only
            // then is the clicked item put into edit mode and rebound to show its edit template.
            LoadSpecialEdHistory();
            ((Telerik.Web.UI.RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_special_ed_history.Rebind();
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            Telerik.Web.UI.RadListViewDataItem row = (Telerik.Web.UI.RadListViewDataItem)e.ListViewItem;
            // Deletion is handed off entirely to rlv_special_ed_history_RowDelete.
            rlv_special_ed_history_RowDelete(row);
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            // Update comes from an item in edit mode, so it is cast to the editable item type
            // whose input controls RowUpdating reads.
            Telerik.Web.UI.RadListViewEditableItem row = (Telerik.Web.UI.RadListViewEditableItem)e.ListViewItem;
            rlv_special_ed_history_RowUpdating(row);
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Reloading clears the edit indexes, which drops any unsaved input.
            LoadSpecialEdHistory();
        }
    }

    /// <summary>
    /// Saves the edited row. It first replaces the row's disability children, then updates the
    /// history row only if its UpdateDate still matches what the user loaded, and finally reloads
    /// the list.
    /// </summary>
    protected void rlv_special_ed_history_RowUpdating(Telerik.Web.UI.RadListViewEditableItem row)
    {
        string SpEdHistTable = "SpecialEdHistory";
        string UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // The row's index is kept so it can be stored in the hidden field if a conflict is found.
        long rowindex = row.DataItemIndex;

        // -1 means no conflict. The conflict branch below overwrites it with the row index.
        hdn_concurrency_enrollment.Value = "-1";
        // The round trip through Convert.ToInt64 makes sure the sequence ID is numeric before it
        // is placed unquoted in SQL. Non-numeric text throws a FormatException before any
        // statement runs.
        string SequenceID = Convert.ToInt64(((Label)row.FindControl("lbl_SequenceID")).Text).ToString();

        string RecordType = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_record_type")).SelectedValue);

        // SSEPA rows always save the status as true. A C# bool concatenated into SQL becomes True
        // or False, which MySQL accepts as boolean literals.
        bool SpecialEdStatus = true;

        // Each optional date follows the same pattern: empty input becomes the unquoted keyword
        // NULL, and anything else is reformatted for MySQL and wrapped in quotes.
        string SpecialEdBeginDate = ((TextBox)row.FindControl("txt_special_ed_begin_date")).Text;
        if (SpecialEdBeginDate != "")
        {
            SpecialEdBeginDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(SpecialEdBeginDate);
            SpecialEdBeginDate = "'" + SpecialEdBeginDate + "'";
        }
        else
        {
            SpecialEdBeginDate = "NULL";
        }

        string InitialSpecialEdEntryDate = ((TextBox)row.FindControl("txt_initial_special_ed_entry_date")).Text;
        if (InitialSpecialEdEntryDate != "")
        {
            InitialSpecialEdEntryDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(InitialSpecialEdEntryDate);
            InitialSpecialEdEntryDate = "'" + InitialSpecialEdEntryDate + "'";
        }
        else
        {
            InitialSpecialEdEntryDate = "NULL";
        }

        string SpecialEdEndDate = ((TextBox)row.FindControl("txt_special_ed_end_date")).Text;
        if (SpecialEdEndDate != "")
        {
            SpecialEdEndDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(SpecialEdEndDate);
            SpecialEdEndDate = "'" + SpecialEdEndDate + "'";
        }
        else
        {
            SpecialEdEndDate = "NULL";
        }

        // The IDEA event fields are written only by the non-SSEPA branch of the UPDATE. The SSEPA
        // branch sets them to null.
        string IDEAEventBeginDate = ((TextBox)row.FindControl("txt_IDEA_event_begin_date")).Text;
        if (IDEAEventBeginDate != "")
        {
            IDEAEventBeginDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(IDEAEventBeginDate);
            IDEAEventBeginDate = "'" + IDEAEventBeginDate + "'";
        }
        else
        {
            IDEAEventBeginDate = "NULL";
        }

        string IDEAEventEndDate = ((TextBox)row.FindControl("txt_IDEA_event_end_date")).Text;
        if (IDEAEventEndDate != "")
        {
            IDEAEventEndDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(IDEAEventEndDate);
            IDEAEventEndDate = "'" + IDEAEventEndDate + "'";
        }
        else
        {
            IDEAEventEndDate = "NULL";
        }

        // Empty dropdown values become NULL. Other values are escaped and quoted, the same way as
        // the dates.
        string IDEAEvent = ((DropDownList)row.FindControl("ddl_IDEA_event")).SelectedValue;
        if (IDEAEvent != "")
        {
            IDEAEvent = "'" + MySqlHelper.EscapeString(IDEAEvent) + "'";
        }
        else
        {
            IDEAEvent = "NULL";
        }

        string IDEAEventReason = ((DropDownList)row.FindControl("ddl_IDEA_event_reason")).SelectedValue;
        if (IDEAEventReason != "")
        {
            IDEAEventReason = "'" + MySqlHelper.EscapeString(IDEAEventReason) + "'";
        }
        else
        {
            IDEAEventReason = "NULL";
        }

        // These three values are written, escaped and quoted, only for SSEPA rows, so empty input
        // is sent as an empty string rather than NULL. The non-SSEPA branch writes zeros.
        string PercentageSS = ((TextBox)row.FindControl("txt_special_ed_percentage")).Text;
        string SpecialEdHoursPerWeek = ((TextBox)row.FindControl("txt_special_ed_hours_per_week")).Text;
        string SchoolHoursPerWeek = ((TextBox)row.FindControl("txt_school_hours_per_week")).Text;


        string IepBeginDate = ((TextBox)row.FindControl("txt_iep_begin_date")).Text;
        if (IepBeginDate != "")
        {
            IepBeginDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(IepBeginDate);
            IepBeginDate = "'" + IepBeginDate + "'";
        }
        else
        {
            IepBeginDate = "NULL";
        }

        string IepEndDate = ((TextBox)row.FindControl("txt_iep_end_date")).Text;
        if (IepEndDate != "")
        {
            IepEndDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(IepEndDate);
            IepEndDate = "'" + IepEndDate + "'";
        }
        else
        {
            IepEndDate = "NULL";
        }

        // Concatenated into the SSEPA UPDATE as True or False.
        bool Alternate = ((CheckBox)row.FindControl("cb_alternate_test")).Checked;

        string PrimaryDisability = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_primary_disability_special_ed_history")).SelectedValue);
        // The secondary disabilities come from a RadComboBox whose items carry a Checked state.
        RadComboBox SecondaryDisabilities = (RadComboBox)row.FindControl("rcb_secondary_disabilities");

        string StuDisabilityTable = "Disabilities";
        short AYearFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Secondary disabilities are stored with a parent/child relationship. One or more secondary
        // disabilities are linked to the parent disability sequence ID. DELETE these disabilities
        // and INSERT the primary and any secondaries that were updated. 
        DataAccess.RunNonQueryTransaction("DELETE FROM " + StuDisabilityTable + " WHERE YearAsOfFall = " + AYearFall +
            " AND ParentAutoSequenceID = " + SequenceID + " AND StuRefNum = " + pStuRefNum + ";");

        // The DELETE above runs for every record type, but only SSEPA rows insert disabilities
        // again. A row saved as any other type is left with no disability children.
        if (RecordType == "SSEPA")
        {
            // The primary disability is stored with order 1, which the load query excludes from
            // the secondary list.
            if (!String.IsNullOrEmpty(PrimaryDisability))
            {
                DataAccess.RunNonQueryTransaction("INSERT INTO " + StuDisabilityTable +
                    " (YearAsOfFall, ParentAutoSequenceID, StuRefNum, DisabilityCode, OrderOfDisability) " +
                    "VALUES " +
                    " (" + AYearFall + ", " + SequenceID + ", " + pStuRefNum + ", '" + PrimaryDisability + "' , " + " 1" + ");");
            }

            // Orders start at 2 and increase only for checked items. For items X (checked), Y
            // (unchecked) and Z (checked), X gets 2 and Z gets 3.
            int sd_order = 2;
            foreach (Telerik.Web.UI.RadComboBoxItem item in SecondaryDisabilities.Items)
            {
                string disability = MySqlHelper.EscapeString(item.Value);
                if (item.Checked == true)
                {
                    DataAccess.RunNonQueryTransaction("INSERT INTO " + StuDisabilityTable +
                        " (YearAsOfFall, ParentAutoSequenceID, StuRefNum, DisabilityCode, OrderOfDisability) " +
                        "VALUES " +
                        " (" + AYearFall + ", " + SequenceID + ", " + pStuRefNum + ", '" + disability + "' , " + " " + sd_order + "); ");
                    sd_order = sd_order + 1;
                }
            }
        }

        // Non-nullable lookup values are escaped here and quoted in the SSEPA UPDATE.
        string Setting = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_setting")).SelectedValue);
        string Service = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_service")).SelectedValue);
        string ProgramLevel = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_program_level")).SelectedValue);

        // Unlike the dropdowns above, an empty delay reason is stored as NULL.
        string TransDelayReason = ((DropDownList)row.FindControl("ddl_part_c_to_b_transition_delay_reason")).SelectedValue;
        if (TransDelayReason != "")
        {
            TransDelayReason = "'" + MySqlHelper.EscapeString(TransDelayReason) + "'";
        }
        else
        {
            TransDelayReason = "NULL";
        }
        string PlacementType = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_placement_type")).SelectedValue);
        string ReasonExited = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_reason_exited")).SelectedValue);

        // This holds the UpdateDate that was shown when the edit template was rendered.
        string UpdateDate = ((TextBox)row.FindControl("txt_special_ed_history_update_date")).Text;

        // The current UpdateDate is read back in the exact format the list uses. Equal strings
        // mean nobody has saved this row since the list was bound. The check reads only the first
        // result row.
        string originalUpdateDateTime = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + SpEdHistTable + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + SequenceID + ";").Rows[0]["UpdateDate"].ToString();
        if (UpdateDate == originalUpdateDateTime)
        {

            string sql = "";

            // The SSEPA branch writes the special education fields and clears the IDEA event
            // fields. The other branch does the reverse and resets the special education columns
            // to null or zero. Both branches stamp the user and the current server time, which
            // changes UpdateDate for the next concurrency check.
            if (RecordType == "SSEPA")
            {
                // -- For field values of int or date which can be NULL, mySQL requires no quotes
                sql = "UPDATE " + SpEdHistTable + " " +
                     "SET RecordType = '" + RecordType + "' " +
                     ", SpecialEdStatus = " + SpecialEdStatus + " " +
                     ", InitialSpecialEducationEntryDate = " + InitialSpecialEdEntryDate + " " +
                     ", SpecialEdBeginDate = " + SpecialEdBeginDate + " " +
                     ", SpecialEdEndDate = " + SpecialEdEndDate + " " +
                     ", IDEAEventBeginDate = null " +
                     ", IDEAEventEndDate = null " +
                     ", IDEAEvent = null " +
                     ", IDEAEventReason = null " +
                     ", IepBeginDate = " + IepBeginDate + " " +
                     ", IepEndDate = " + IepEndDate + " " +
                     ", IsTakingAlternateTest = " + Alternate + " " +
                     ", PrimaryDisability = '" + PrimaryDisability + "' " +
                     ", Setting = '" + Setting + "' " +
                     ", Service = '" + Service + "' " +
                     ", Percentage = '" + MySqlHelper.EscapeString(PercentageSS) + "' " +
                     ", SpecialEducationHoursPerWeek = '" + MySqlHelper.EscapeString(SpecialEdHoursPerWeek) + "' " +
                     ", SchoolHoursPerWeek = '" + MySqlHelper.EscapeString(SchoolHoursPerWeek) + "' " +
                     ", ProgramParticipationLevel = '" + ProgramLevel + "' " +
                     ", PartCTransitionDelayReasonDescriptor = " + TransDelayReason + "" +
                     ", ReasonExited = '" + ReasonExited + "' " +
                     ", PlacementType = '" + PlacementType + "' " +
                     ", UpdateUserName='" + MySqlHelper.EscapeString(UserName ?? "") + "' " +
                     ", UpdateDate=Now() " +
                    "WHERE StuRefNum = " + pStuRefNum + " " +
                     "AND AutoSequenceID = " + SequenceID + ";";
            }
            else
            {
                sql = "UPDATE " + SpEdHistTable + " " +
                    "SET RecordType = '" + RecordType + "' " +
                    ", SpecialEdStatus = 0 " +
                    ", InitialSpecialEducationEntryDate = null " +
                    ", SpecialEdBeginDate = null " +
                    ", SpecialEdEndDate = null " +
                    ", IDEAEventBeginDate = " + IDEAEventBeginDate + " " +
                    ", IDEAEventEndDate = " + IDEAEventEndDate + " " +
                    ", IDEAEvent = " + IDEAEvent + " " +
                    ", IDEAEventReason = " + IDEAEventReason + " " +
                    ", IepBeginDate = null " +
                    ", IepEndDate = null " +
                    ", IsTakingAlternateTest = 0 " +
                    ", PrimaryDisability = null " +
                    ", Setting = 0 " +
                    ", Service = 0 " +
                    ", Percentage = 0 " +
                    ", SpecialEducationHoursPerWeek = 0.00 " +
                    ", SchoolHoursPerWeek = 0.00 " +
                    ", ProgramParticipationLevel = 0 " +
                    ", PartCTransitionDelayReasonDescriptor = null " +
                    ", ReasonExited = '0' " +
                    ", PlacementType = 0 " +
                    ", UpdateUserName='" + MySqlHelper.EscapeString(UserName ?? "") + "' " +
                    ", UpdateDate=Now() " +
                    "WHERE StuRefNum = " + pStuRefNum + " " +
                    "AND AutoSequenceID = " + SequenceID + ";";
            }

            // Runs the chosen UPDATE as a single statement.
            DataAccess.RunNonQueryTransaction(sql);

            // Post changes to Ralvobex database if Sp Ed data changed.
            string shortYear = String.Format("{0:00}{1:00}", (AYearFall % 100), (AYearFall + 1) % 100);

            // shortYear is built the same way as shortAYear in LoadSpecialEdHistory. The event is
            // logged only when IsInterestingRalvoBexStudent returns true for this student and
            // year.
            if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, shortYear))
            {
                MySql.Data.MySqlClient.MySqlConnection theSystemConnectionCT = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());

                string usp_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
                // The student's state ID is looked up using the state from the current building's
                // license specs and passed to the event log.
                string usp_sid = DalmeVia.Utilities.GetStateIdFromRefNum(theSystemConnectionCT, pStuRefNum.ToString(), shortYear, usp_state);

                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(theSystemConnectionCT, "UPDATE", "SSEPA", true, usp_sid, pStuRefNum, UserName, shortYear, "Student Data - Edit Special Ed History: ");
            }
        }
        else
        {
            // On a conflict the user gets a browser alert and the hidden field records the row
            // index. The list is then reloaded to show the other user's data, and the early return
            // skips the reload at the end of the method.
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            hdn_concurrency_enrollment.Value = rowindex.ToString();
            LoadSpecialEdHistory();
            return;
        }

        // After a successful save the list is reloaded, which also takes the row out of edit mode.
        LoadSpecialEdHistory();
    }
}
