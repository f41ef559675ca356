/*
 * Manages one school year's program definitions (program number, name, modality type, time
 * fraction and time type) in a Telerik RadGrid, and synchronizes them with a remote API. For an NE
 * building the data is pushed out, and for a WI building it is pulled in. Page_Load picks the
 * visible panels and buttons from the building's state, its certification, the user's privilege
 * and the stored integration settings. Every grid command passes through
 * rg_program_defs_ItemCommand, which calls the delete and update helpers; each path then reloads
 * the grid through LoadProgramDefinitionsIntoRadGrid. The send and get handlers hide pnl_controls
 * and show a summary panel, and the cancel handler swaps them back. The program number of the row
 * being edited or deleted is kept in ViewState through pRowKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using Telerik.Web.UI;
using System.Data.Common;
using System.Diagnostics;

using MelbeLix.Sdk;
using MelbeLix.Sdk.Models;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Paths;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Utils;

using MySql.Data.MySqlClient;
using MySql.Data.Types;

using ZENRETIXUtilities;
using ZENRETIXSecurity;
using PrireTia;
using GalmeNia;
using TelmeLio;
using TelmeLioTransfer;
using ZENRETIXSchoolTotals;
using DalmeVia;
using ZENRETIXLogging;
using NorleTro;
using ZENRETIXEnrollment;
using ZENRETIXGoogleClassroom;
using ZENRETIXPerkinsPerfEarn;
using PelvoDex;
using ZENRETIXCustomService;
using IxteZa;


public partial class ralvobex_mol : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState so the value lasts across postbacks of this page; it reads as false until
    /// something sets it.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["edit_allowed"];
            }
        }

        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    /// <summary>
    /// Holds, as a string, the program_number of the row last chosen for Edit or Delete; it reads
    /// as "0" until one is chosen.
    /// </summary>
    public string pRowKey
    {
        get
        {
            if (ViewState["pRowKey"] == null)
            {
                return "0";
            }
            else
            {
                return (string)ViewState["pRowKey"];
            }
        }

        set
        {
            ViewState["pRowKey"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        // Registering these buttons makes a click on any of them post the whole page instead of
        // doing an asynchronous partial update.
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(btnExport);
        scriptManager.RegisterPostBackControl(btn_send_to_ralvobex);
        scriptManager.RegisterPostBackControl(btn_summary_cancel);
        scriptManager.RegisterPostBackControl(btn_get_from_ralvobex);

        // The setup below runs only on the first request; later postbacks rely on control state
        // and ViewState.
        if (!Page.IsPostBack)
        {
            Int16 currYear_short = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string strState = Lic_Specs.CurrentBuildingSpecs().lic_State;

            // NE shows the precertification panel until the year is certified, and shows the send
            // button only after that. Fetching is never offered for NE.
            if (strState == "NE")
            {
                pnl_precertification.Visible = !Certification.IsNebraskaCertified(currYear_short);
                btn_send_to_ralvobex.Visible = Certification.IsNebraskaCertified(currYear_short);
                btn_get_from_ralvobex.Visible = false;
                lbl_summary.Text = "ADVISER Modality of Learning Programs Summary";
                lbl_detail.Text = "ADVISER Program Details";
            }
            else if (strState == "WI")
            {
                // WI turns the flow around: only the fetch button can appear, and adding rows by
                // hand is switched off. ItemDataBound also disables every WI row. For any other
                // state neither branch runs, so the markup defaults stay.
                pnl_precertification.Visible = !Certification.IsWisconsinCertified(currYear_short);
                btn_send_to_ralvobex.Visible = false;
                btn_get_from_ralvobex.Visible = Certification.IsWisconsinCertified(currYear_short);
                rg_program_defs.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                lbl_summary.Text = "WISEdata Modality of Learning Programs Summary";
                lbl_detail.Text = "WISEdata Program Details";
            }

            // Only a user whose ID is -1 or whose GetCurrentUserPriv(7) check passes gets the
            // grid. Any other user is redirected, and Response.Redirect(url) ends the response, so
            // the settings lookup below does not run for them.
            if ((CurrentUserSettings.GetCurrentUserSettings().UserID.Equals(-1)) || (CurrentUserSettings.GetCurrentUserPriv(7)))
            {
                LoadProgramDefinitionsIntoRadGrid(false);
            }
            else {
                Response.Redirect("~/NotAuth.aspx");
            }

            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

            // Builds the two-digit year pair used in table names, for example 2023 gives "23" and
            // "24", so the result is "2324".
            string strCurrYear = string.Format("{0:00}{1:00}", currYear_short % 100, (currYear_short + 1) % 100);
            string strTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", strCurrYear);
            // Looks up the enabled integration row for vendor 5 in that year's table; only the
            // first returned row is read.
            System.Data.DataTable dt_integration = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + strTablename + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", conn);

            string strOauthUrl = "";
            string strApiUrl = "";
            string strClientKey = "";
            string strClientSecret = "";
            if (dt_integration.Rows.Count > 0) {
                strApiUrl = dt_integration.Rows[0]["ApiUrl"].ToString();
                strOauthUrl = dt_integration.Rows[0]["OauthUrl"].ToString();
                strClientKey = dt_integration.Rows[0]["ClientKey"].ToString();
                strClientSecret = dt_integration.Rows[0]["ClientSecret"].ToString();
            }
            // If there is no row, or if any of the four values is blank, the grid controls are
            // hidden and the settings note is shown instead.
            if (strApiUrl == "" || strOauthUrl == "" || strClientKey == "" || strClientSecret == "")
            {
                // Blank settings
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
                pnl_ralvobex_settings.Visible = true;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;
            }

            // The detail-level preference falls back to "Summary". It is kept in a hidden field so
            // the send and get handlers and the detail repeater can read it on later postbacks
            // without querying again.
            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", conn);

        }
    }

    /// <summary>
    /// Rebinds the grid from the "LM" program definitions. When add_row is true, a blank row is
    /// added to the bound table so the grid has a row for the new entry, and the edit and delete
    /// columns are hidden while it is being filled in.
    /// </summary>
    protected void LoadProgramDefinitionsIntoRadGrid(bool add_row)
    {
        System.Data.DataTable dt = PelvoDex.ProgramHistory.LoadProgramDefinitions("LM");

        if (add_row)
        {
            System.Data.DataRow dr = dt.NewRow();
            // A count of 0 makes ItemDataBound leave the time box editable for the new row.
            dr["usedByProgramHistoryCount"] = 0;
            dt.Rows.Add(dr);
            rg_program_defs.DataSource = dt;
            rg_program_defs.DataBind();
            rg_program_defs.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rg_program_defs.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rg_program_defs.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rg_program_defs.MasterTableView.Rebind();

        }
        else
        {
            rg_program_defs.DataSource = dt;
            rg_program_defs.DataBind();
            int concurrency_grid_row_index_int = Convert.ToInt32(hdn_concurrency_grid_row.Value);
        }
        // Refreshes the update panel so the rebound grid is sent back on partial postbacks.
        update_panel_programs.Update();
    }

    /// <summary>
    /// Puts the file name, delimiter, header count and data table into Session, then calls
    /// Common.ExportFile_To_Text, which reads them from there. Only rows for the session's current
    /// year are exported.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        Session["ExportFileName"] = "learning_modaility_programs.csv";
        Session["ExportFileDelimiter"] = ",";
        Int16 currYear_short = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string strTablename = "ralvobex_modality_of_learning_program_defs";
        System.Data.DataTable dtStaff = DataAccess.RunSqlQuerywithDataTable("SELECT "
            + "  program_number "
            + " , YearAsOfFall "
            + " , program_name "
            + " , modality_type "
            + " , modality_time "
            + " , modality_time_type "
            + " , UpdateUsername "
            + " , UpdateDate "
            + " FROM " + strTablename + " WHERE YearAsOfFall = " + currYear_short.ToString() + "; ");

        Session["ExportFileDataTable"] = dtStaff;
        Session["ExportFileHeaderRowCount"] = "0";
        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Pushes every program definition to the remote API, then shows the result log in the summary
    /// panel.
    /// </summary>
    protected void btn_send_to_ralvobex_Click(object sender, EventArgs e)
    {
        string strCurrSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        System.Data.DataTable dt_error_log = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // Get The Configuration
        MySqlConnection mySqlConnection = new MySqlConnection(DataAccess.ConnectionString());

        MelbeLix.Sdk.Client.Configuration melbelix_configuration = null;
        // The descriptor cache is passed by ref to the send call below, which may update it.
        System.Data.DataTable dtDescriptors = ralvobex_zenretix.LoadDescriptorsCache(strCurrSQLYear, mySqlConnection);
        // The configuration is built only when UseRalvoBexVersion3 is true. Otherwise it stays
        // null and the user gets the authorization-token alert.
        if (ralvobex_zenretix.UseRalvoBexVersion3(strCurrSQLYear))
        {
            melbelix_configuration = ralvobex_ne_configuration.GetOpenAPIConfiguration(mySqlConnection, strCurrSQLYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }

        if (melbelix_configuration == null)
        {
                ScriptManager.RegisterClientScriptBlock(btn_send_to_ralvobex
                    , btn_send_to_ralvobex.GetType()
                    , "NoAuth"
                    , "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>"
                    , false);
            return;
        }

        // Send All Programs

        ralvobex_ne.SendAllProgram_ModalityOfLearning(mySqlConnection
            , ref dtDescriptors
            , strCurrSQLYear
            , melbelix_configuration
            , ref dt_error_log);

        // Process The Detail - define if we want the detail is based on the preference setting

        System.Data.DataTable dt_reporting = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // Builds the summary table from the error log, according to the stored detail preference.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "Ralvobex Synchronize Programs", ref dt_error_log, ref dt_reporting, strCurrSQLYear, "Send");

        // Display An Snapshot View

        rpt_summary.DataSource = dt_reporting;
        // The summary repeater shows the processed totals, and the detail repeater shows the raw
        // log rows.
        rpt_summary.DataBind();
        rpt_detail.DataSource = dt_error_log;
        rpt_detail.DataBind();

        // Refresh Main Screen

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

    }

    /// <summary>
    /// Returns from the summary view to the grid and reloads it, so rows changed by a send or get
    /// are shown.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        LoadProgramDefinitionsIntoRadGrid(false);
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
    }

    /// <summary>
    /// For each bound repeater item, the resource-type and JSON-sent columns are shown only when
    /// the preference is "Detail"; otherwise they keep their markup visibility.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;
        }
    }


    /// <summary>
    /// Sends each grid command to its branch by CommandName. Each branch rebinds and sets the edit
    /// and delete columns and the layout itself, because LoadProgramDefinitionsIntoRadGrid(false)
    /// does not restore them.
    /// </summary>
    protected void rg_program_defs_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
        // Insert
        if (e.CommandName.ToString().Equals("InitInsert"))
        {
            // Rebinds with the extra blank row and hides Add New so only one insert can be open at
            // a time.
            LoadProgramDefinitionsIntoRadGrid(true);
            rg_program_defs.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rg_program_defs.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rg_program_defs.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rg_program_defs.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rg_program_defs.MasterTableView.Rebind();
        }
        // ItemCreated is before the DataBinding.
        // Reload when Edit is clicked
        if (e.CommandName.ToString().Equals("Edit"))
        {
            LoadProgramDefinitionsIntoRadGrid(false);
            rg_program_defs.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rg_program_defs.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            // Puts the row at the clicked index into edit mode after the reload. This relies on
            // the reloaded rows coming back in the same order as the rows the user clicked on.
            rg_program_defs.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            rg_program_defs.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rg_program_defs.MasterTableView.Rebind();

            // Reads the key from DataKeyValues, so program_number must be one of the grid's data
            // key names.
            pRowKey = rg_program_defs.MasterTableView.DataKeyValues[e.Item.ItemIndex]["program_number"].ToString();
        }
        if (e.CommandName.ToString().Equals("Delete"))
        {
            pRowKey = rg_program_defs.MasterTableView.DataKeyValues[e.Item.ItemIndex]["program_number"].ToString();

            rg_program_defs_RowDeleting(pRowKey);
            LoadProgramDefinitionsIntoRadGrid(false);
            rg_program_defs.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_program_defs.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rg_program_defs.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rg_program_defs.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Update"))
        {
            // Add New is shown again after the update call even when that call returned early
            // because of a duplicate or a concurrency conflict.
            gv_program_definitions_RowUpdating(e, e.Item as GridItem);
            rg_program_defs.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
        }

        if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadProgramDefinitionsIntoRadGrid(false);
            rg_program_defs.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_program_defs.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rg_program_defs.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rg_program_defs.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rg_program_defs.MasterTableView.Rebind();
        }
    }

    /// <summary>
    /// Deletes a definition for the current year only when no ProgramHistory row for that year
    /// refers to its number. A COUNT query without GROUP BY yields one row, so the count check is
    /// where the decision is made.
    /// </summary>
    protected void rg_program_defs_RowDeleting(string program_def_number)
    {
        Int16 currYear_short = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string strTablename_ProgDef = "ralvobex_modality_of_learning_program_defs";
        string strTablename_ProgHist = "ProgramHistory";

        System.Data.DataTable dtCount = new System.Data.DataTable();
        dtCount = DataAccess.RunSqlQuerywithDataTable("SELECT count(LearningModalityProgramNumber) as cnt "
            + " FROM " + strTablename_ProgHist + "  WHERE YearAsOfFall = " + currYear_short.ToString() + " AND LearningModalityProgramNumber = " + program_def_number + ";");

        if (dtCount.Rows.Count > 0)
        {
            // When the definition is in use, the user gets an alert and the method returns before
            // the delete and before the reload at the end.
            if (dtCount.Rows[0]["cnt"].ToString() != "0")
            {
                ScriptManager.RegisterClientScriptBlock(this
                    , typeof(Page)
                    , "DeleteProgramDefField"
                    , "<script language='javascript'>alert('You cannot delete this field because there are students "
                        + "With this Program in Program History for the current year. '); </script>"
                    , false);
                return;
            }

            // Program numbers 1 and 2 are excluded in the WHERE clause, so deleting either of them
            // changes nothing, even though the handler still reloads the grid.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + strTablename_ProgDef + "  WHERE program_number = " + program_def_number
                + " AND program_number Not in (1,2)  AND YearAsOfFall = " + currYear_short.ToString() + ";");

        }

        LoadProgramDefinitionsIntoRadGrid(false);
    }

    /// <summary>
    /// For a row in edit mode, sets up the inputs. For a row in display mode, disables the cells of
    /// protected rows.
    /// </summary>
    protected void rg_program_defs_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {
            Control control = (GridEditableItem)e.Item;
            // Get The Time
            TextBox txt_mod_time = (TextBox)control.FindControl("txt_add_modality_time");
            txt_mod_time.Text = (String.IsNullOrEmpty(txt_mod_time.Text)) ? "0" : txt_mod_time.Text;
            // The stored time is a fraction shown as a whole percent: 0.5 becomes "50", 0.333
            // becomes "33" under "#0", and an empty value becomes "0".
            txt_mod_time.Text = (Convert.ToDouble(txt_mod_time.Text) * 100).ToString("#0");

            // Determine if we should be editable
            HiddenField hdn_usedByProgramHistoryCount = (HiddenField)control.FindControl("hdn_usedByProgramHistoryCount");
            // A blank count, such as the one on the inserted row, is treated as 0.
            hdn_usedByProgramHistoryCount.Value = (hdn_usedByProgramHistoryCount.Value == "") ? "0" : hdn_usedByProgramHistoryCount.Value;
            // if count > 0, then that it is being used and buttons should be disabled
            if (Convert.ToInt16(hdn_usedByProgramHistoryCount.Value).Equals(0))
            {
                txt_mod_time.Enabled = true;
                txt_mod_time.CssClass = "textbox";
            }
            else
            {
                // A definition that ProgramHistory rows already use keeps its time locked; the
                // tooltip shows how many records use it.
                txt_mod_time.Enabled = false;
                txt_mod_time.CssClass = "textbox_readonly";
                txt_mod_time.ToolTip = "This Program Definition is in use by " + hdn_usedByProgramHistoryCount.Value +
                    " Program History records. Only the Program Name should be edited. ";
            }

            // Default Type
            TextBox txt_mod_type = (TextBox)control.FindControl("txt_modality_type");
            // A new or blank row defaults to "In Person" and "Percent".
            txt_mod_type.Text = (String.IsNullOrEmpty(txt_mod_type.Text)) ? "In Person" : txt_mod_type.Text;

            //  Default Percent
            TextBox txt_mod_time_type = (TextBox)control.FindControl("txt_modality_time_type");
            txt_mod_time_type.Text = (String.IsNullOrEmpty(txt_mod_time_type.Text)) ? "Percent" : txt_mod_time_type.Text;
        }
        else if (e.Item is GridDataItem)
        {
            // Disable certain columns for default items
            string strState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

            // The state is read from building index 0, not from the current building used in
            // Page_Load. For NE only program numbers 1 and 2 are disabled; for WI every row is,
            // because every cell's Enabled is set to false.
            GridDataItem dataItem = e.Item as GridDataItem;
            if ((strState == "NE" && (((GridEditableItem)dataItem).GetDataKeyValue("program_number").ToString() == "1"
                    || ((GridEditableItem)dataItem).GetDataKeyValue("program_number").ToString() == "2")) || (strState == "WI"))
            {

                for (int i = 0; i < dataItem.Controls.Count; i++)
                {
                    ((dataItem.Controls[i] as GridTableCell) as WebControl).Enabled = false;
                }

            }

        }
    }

    /// <summary>
    /// Saves either an edited row or the new insert row. Before saving it checks for duplicates
    /// among the other grid rows, and for an existing row it also compares the update time to catch
    /// concurrent edits.
    /// </summary>
    protected void gv_program_definitions_RowUpdating(GridCommandEventArgs Event, GridItem itemRow)
    {
        // 2 is the floor for new numbers. If the year has no rows, IFNULL returns 2 and the new
        // number becomes 3; if the highest number is 7, the new one is 8.
        Int16 newID = 2;

        string strTablename = "ralvobex_modality_of_learning_program_defs";
        int idx = itemRow.RowIndex;
        string strUpdateUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        Int16 currYear_short = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // retrieve the database key values
        HiddenField hdn_program_number = (HiddenField)itemRow.FindControl("hdn_program_number");
        TextBox concTxt = (TextBox)itemRow.FindControl("txt_update_date_master");

        // Set the values
        TextBox txt_program_name = (TextBox)itemRow.FindControl("txt_program_name");
        string strName = Common_thread_safe.StringCleaner(txt_program_name.Text);
        
        // Turns the entered percent back into a stored fraction, so "50" becomes 0.50.
        // decimal.Parse throws a FormatException for blank or non-numeric text.
        decimal dec_time = decimal.Parse(((TextBox)itemRow.FindControl("txt_add_modality_time")).Text);
        dec_time /= 100;


        TextBox txt_modality_type = (TextBox)itemRow.FindControl("txt_modality_type");
        TextBox txt_modality_time_type = (TextBox)itemRow.FindControl("txt_modality_time_type");

        // Skips the row being saved. Any other row counts as a duplicate if it has the same name,
        // or if its modality type, time and time type all match.
        foreach (GridDataItem gridRow in rg_program_defs.Items)
        {
            if (gridRow.ItemIndex == itemRow.ItemIndex)
            { }
            else
            {
                if (gridRow.DataItem != null) // means it's not a blank item
                {
                    // check the user field validation

                    if ((string)((GridEditableItem)gridRow).GetDataKeyValue("program_name") == strName ||
                        ((string)((GridEditableItem)gridRow).GetDataKeyValue("modality_type") == txt_modality_type.Text &&
                            ((decimal)((GridEditableItem)gridRow).GetDataKeyValue("modality_time")).Equals(dec_time) &&
                            (string)((GridEditableItem)gridRow).GetDataKeyValue("modality_time_type") == txt_modality_time_type.Text))
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "uniqueScript",
                                   "<script language='javascript'>alert('Program Definitions already exist with the same program name or modality values.'); </script>", false);

                        // Firing "Cancel" runs the Cancel branch of ItemCommand, which reloads the
                        // grid and restores its columns before this method returns.
                        itemRow.FireCommandEvent("Cancel", "");
                        return;
                    }

                }
            }
        }

        // A row index of 0 or more is an existing row; the code treats a negative index as the
        // insert row.
        if (itemRow.ItemIndex >= 0)
        {
            // only update if update is fresh

            int intProgramNumber;
            // If the hidden value does not parse, TryParse leaves the number at 0.
            int.TryParse(hdn_program_number.Value, out intProgramNumber);

            string strUpdateDate = concTxt.Text;
            // The update time held in the row's textbox must match, character for character, the
            // database value formatted by DATE_FORMAT (month and day without leading zeros,
            // four-digit year, 24-hour time, then AM/PM). Rows[0] throws if the row no longer
            // exists for this year.
            string strSQLUpdateDate = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') "
                        + "AS UpdateDate FROM " + strTablename + " WHERE program_number = "
                        + intProgramNumber.ToString() + " AND YearAsOfFall = " + currYear_short.ToString() + ";")
                .Rows[0]["UpdateDate"].ToString();

            // If the minute time and the seconds are different - concurrency issue
            if (strUpdateDate == strSQLUpdateDate)
            {
                // Setting UpdateDate to Now() means any other copy of this row that is still open
                // fails the comparison above when it is saved.
                DataAccess.RunNonQueryTransaction("UPDATE " + strTablename + " SET " + " program_name = '" + MySqlHelper.EscapeString(strName) + "', "
                    + " modality_time = " + dec_time.ToString() + ", modality_type = '" + MySqlHelper.EscapeString(txt_modality_type.Text) + "', "
                    + " modality_time_type = '" + MySqlHelper.EscapeString(txt_modality_time_type.Text) + "', UpdateUsername = '" + MySqlHelper.EscapeString(strUpdateUsername) + "', "
                    + " UpdateDate = Now() "
                    + " WHERE program_number = " + intProgramNumber.ToString() + " AND YearAsOfFall = " + currYear_short.ToString() + ";");
            }
            else
            {
                // Concurrency issue
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript",
                    "<script language='javascript'>alert('The Program Definitions have been updated by another user. Please Refresh this page to verify you wish to continue editing'); </script>", false);
                // The row is marked red and the grid is reloaded, so the user sees the other
                // user's values before trying again.
                itemRow.BackColor = Color.Red;

                LoadProgramDefinitionsIntoRadGrid(false);
                rg_program_defs.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_program_defs.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_program_defs.MasterTableView.Rebind();
                rg_program_defs.MasterTableView.TableLayout = GridTableLayout.Fixed;
                return;
            }
        }
        else
        {
            // Add - if new
            System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT   IFNULL(MAX(program_number), " + newID.ToString() + ") as prog_max_id "
              + " FROM " + strTablename + " WHERE YearAsOfFall = " + currYear_short.ToString() + ";");
            if (dt.Rows.Count == 1)
            {
                newID = Convert.ToInt16(dt.Rows[0]["prog_max_id"].ToString());
            }
            newID += 1;

            DataAccess.RunNonQueryTransaction("INSERT INTO " + strTablename + " ("
                + " program_number , YearAsOfFall , program_name , modality_time , modality_type, modality_time_type, "
                + " UpdateUsername , UpdateDate "
                + ") VALUES (" + newID.ToString()
                + ", " + currYear_short.ToString()
                + ", '" + MySqlHelper.EscapeString(Common_thread_safe.StringCleaner(txt_program_name.Text))
                + "', " + dec_time.ToString()
                + ", '" + MySqlHelper.EscapeString(txt_modality_type.Text) + "', '" + MySqlHelper.EscapeString(txt_modality_time_type.Text)
                + "', '" + MySqlHelper.EscapeString(strUpdateUsername) + "', NOW());");
        }

        // After a successful update or insert, the grid is reloaded with the edit and delete
        // columns shown again.
        LoadProgramDefinitionsIntoRadGrid(false);
        rg_program_defs.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        rg_program_defs.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
        rg_program_defs.MasterTableView.Rebind();
        rg_program_defs.MasterTableView.TableLayout = GridTableLayout.Fixed;
    }

    /// <summary>
    /// Pulls the modality programs from the remote API and adds any that are missing for the
    /// current year to the local table, through a DataSet and a command-builder adapter.
    /// </summary>
    protected void btn_get_from_ralvobex_Click(object sender, EventArgs e)
    {
        string strUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string strCurrSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        System.Data.DataTable dt_error_log = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // Get The Configuration
        MySqlConnection mySqlConnection = new MySqlConnection(DataAccess.ConnectionString());

        DormeRel.Sdk.Client.Configuration dormerel_configuration = null;

        // Turns the SQL year into a fall year, for example "2324" becomes "2023".
        string str_yearAsOfFall = "20" + strCurrSQLYear.Substring(0, 2);

        string strTablename = "ralvobex_modality_of_learning_program_defs";

        System.Data.DataSet dsModalityPrograms = new System.Data.DataSet();
        // The query has no WHERE clause, so the DataSet holds rows for every year. The name lookup
        // and maxValue below therefore work across all years.
        MySqlCommand cmd = new MySqlCommand
        {
            Connection = mySqlConnection,
            CommandText = "SELECT  program_number , program_name , modality_type , modality_time , modality_time_type , UpdateUsername , UpdateDate , YearAsOfFall  FROM " + strTablename
        };

        cmd.Parameters.AddWithValue("@yearAsOfFall", str_yearAsOfFall);
        MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
        // The command builder creates the INSERT statement that adapter.Update uses, based on this
        // SELECT.
        MySqlCommandBuilder cb = new MySqlCommandBuilder(adapter);
        adapter.Fill(dsModalityPrograms, strTablename);


        if (ralvobex_zenretix.UseRalvoBexVersion3(strCurrSQLYear))
        {
            dormerel_configuration = ralvobex_wi_configuration.GetOpenAPIConfiguration(mySqlConnection, strCurrSQLYear, ralvobex_wi_configuration.apiModes.dataManagementApi);
        }

        if (dormerel_configuration == null)
        {
            ScriptManager.RegisterClientScriptBlock(btn_get_from_ralvobex
                , btn_get_from_ralvobex.GetType()
                , "NoAuth"
                , "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>"
                , false);
            return;
        }

        // Call Get All Modality Programs
        List<DormeRel.Sdk.Models.Resources.RalvoBexProgram> modalityPrograms = ralvobex_wi.GetAll_ModalityPrograms(mySqlConnection, strCurrSQLYear, dormerel_configuration, ref dt_error_log);


        // maxValue is the highest program_number over all years. With no rows, Max returns null
        // and the value falls back to "0".
        int maxValue = int.Parse(dsModalityPrograms.Tables[strTablename].AsEnumerable().Max(row => row["program_number"])?.ToString() ?? "0");

        int intRalvobexAssignedId = 0;
        bool b_add = false;
        foreach (DormeRel.Sdk.Models.Resources.RalvoBexProgram mod in modalityPrograms)
        {
            b_add = false;
            // Programs are matched by name only, without regard to year.
            System.Data.DataRow[] foundRows = dsModalityPrograms.Tables[strTablename].Select("program_name = '" + mod.ProgramName + "'");

            if (foundRows != null && foundRows.Length >= 1)
            {
                System.Data.DataTable dt = foundRows.CopyToDataTable();
                // An existing name keeps the number of its first matching row. A row is added only
                // when none of the matching rows is for this fall year. For example, a name stored
                // with number 4 in an earlier year is added again with number 4 for this year.
                intRalvobexAssignedId = int.Parse(dt.Rows[0]["program_number"].ToString());
                var match = dt.Select($"YearAsOfFall ={str_yearAsOfFall}");
                if (match.Length == 0)
                {
                    b_add = true;
                }
            }
            else
            {
                // A new name gets the next number above the running maximum: if the maximum is 6,
                // the first new name gets 7 and the next gets 8.
                b_add = true;
                maxValue = maxValue + 1;
                intRalvobexAssignedId = maxValue;
            }

            if (b_add)
            {
                System.Data.DataRow newRow = dsModalityPrograms.Tables[strTablename].NewRow();
                // Only these three names get a default time fraction. Any other name leaves
                // modality_time unset, and modality type and time type are not set for any added
                // row.
                switch (mod.ProgramName)
                {
                    case "Hybrid":
                        newRow["modality_time"] = 0.5;
                        break;
                    case "In-Person":
                        newRow["modality_time"] = 1;
                        break;
                    case "Remote":
                        newRow["modality_time"] = 0;
                        break;
                }

                newRow["program_number"] = intRalvobexAssignedId;
                newRow["program_name"] = mod.ProgramName;
                newRow["YearAsOfFall"] = str_yearAsOfFall;
                newRow["UpdateUsername"] = strUserName;
                newRow["UpdateDate"] = new MySqlDateTime(DateTime.Now);
                dsModalityPrograms.Tables[strTablename].Rows.Add(newRow);
            }
        }

        // Only the rows added in the loop are pending, so the count returned here is the number of
        // inserted programs, and it is used in the report label.
        int adds = adapter.Update(dsModalityPrograms, strTablename);

        // Process The Detail - define if we want the detail is based on the preference setting

        System.Data.DataTable dt_reporting = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "Ralvobex Get Programs added " + adds.ToString() + " new modality programs.", ref dt_error_log, ref dt_reporting, strCurrSQLYear, "Send");

        // Display An Snapshot View

        rpt_summary.DataSource = dt_reporting;
        rpt_summary.DataBind();
        // The summary and detail repeaters are bound in the same way as after a send.
        rpt_detail.DataSource = dt_error_log;
        rpt_detail.DataBind();

        // Refresh Main Screen

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;


    }
}
