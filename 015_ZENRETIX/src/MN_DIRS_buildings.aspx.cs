/*
 * Shows the rows of a per-year buildings table in a Telerik RadGrid and lets privileged users edit
 * a row, delete it by blanking its number, or add a new one. On the first request it upgrades the
 * table schema, checks the session and privileges, stores the edit permission in view state, then
 * binds the grid through LoadBuildings. Grid commands go through gv_buildings_ItemCommand: Edit
 * and Cancel rebind and toggle a row's edit flag, while Update passes the row to
 * gv_buildings_ItemUpdated, which writes SQL. Every write path ends in LoadBuildings, so the grid
 * is re-read from the table after each change.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Telerik.Web.UI;


public partial class MN_DIRS_buildings : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState so the permission survives postbacks without asking for privileges again;
    /// it reads as false until Page_Load sets it.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null) { return false; }
            return (Boolean)ViewState["edit_allowed"];
        }
        set { ViewState["edit_allowed"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The checks and first binding run only on the initial request; postbacks rely on view
        // state and the grid's command events.
        if (!Page.IsPostBack)
        {

            // Must run before LoadBuildings, whose SELECT names the DbBuildingNumber column.
            EnsureStaticBuildingsTableSchemaIsNew();

            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;

            // A null session object sends the user to the time-out page; Response.Redirect with
            // one argument ends the response, so later lines do not run.
            if ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"] == null)
            {
                Response.Redirect("~/Session_Time_out.aspx");
            }

            // A privilege value of 3 in either DisciplinePriv or StateRptPriv sends the user to
            // the not-authorized page.
            if (CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv == 3)
            {
                Response.Redirect("~/NotAuth.aspx");
            }
            if (CurrentUserSettings.GetCurrentUserSettings().StateRptPriv == 3)
            {
                Response.Redirect("~/NotAuth.aspx");
            }

            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(DIRSPermissions.Buildings);
            // Users without edit rights see the read-only label, and LoadBuildings hides the first
            // grid column for them.
            if (edit_allowed == false) { lbl_Read_Only.Visible = true; }
            LoadBuildings();
        }
    }

    protected void LoadBuildings()
    {
        // The table name is resolved per report year, so every query in this page targets the same
        // yearly table.
        string district_report_year_static_buildings_table = SqlTableDefinitions.GetAYearTablename("static_buildings");

        string command = @"SELECT sb.BuildingNumber , sb.DbBuildingNumber , sb.BuildingName , sb.SchoolId , sb.SafetySpecialist , sb.HabitualTruants , sb.HasSafetyPlan , sb.HasAntiViolencePolicy , sb.HasDrugEducation , sb.HasZeroTolerancePolicy , sb.HasAntiBullyingPolicy , sb.HasCrisisPlan , sb.HasComplaintProcedure " +
            "FROM " + district_report_year_static_buildings_table + " sb ORDER BY sb.BuildingNumber;";

        var dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(command);      
        lic_states ls = Lic_Specs.CurrentBuildingSpecs().lic_State;



        // The first column is visible only when edit_allowed is true.
        gv_buildings.Columns[0].Visible = edit_allowed;
        gv_buildings.DataSource = dt;
        gv_buildings.DataBind();
        gv_buildings.MasterTableView.TableLayout = GridTableLayout.Fixed;
        // Rebinding and then updating the panel refreshes the grid inside a partial postback.
        gv_buildings.MasterTableView.Rebind();
        update_panel_buildings.Update();
    }

    /// <summary>
    /// Returns Value/Text pairs from a fixed settings table; being static, it needs no page state.
    /// </summary>
    public static DataTable LoadAlternativeStatus()
    {
        string districtsettings_AlternativeStatus = "";

        districtsettings_AlternativeStatus = "building_settings_AlternativeStatus_RalvoBex_NE";

        string command = @"SELECT StatusCode AS Value, StatusDescriptor AS Text FROM " + districtsettings_AlternativeStatus + ";";
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(command);

    }

    public static DataTable LoadUngradedDetail()
    {
        string districtsettings_UngradedDetail = "";

        districtsettings_UngradedDetail = "building_settings_UngradedDetail_RalvoBex_NE" ;

        string command = @"SELECT Code AS Value, Descriptor AS Text FROM " + districtsettings_UngradedDetail + ";";
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(command);

    }

    protected void gv_buildings_ItemCommand(object source, GridCommandEventArgs e)
    {
        // The grid is rebound first so that Items indexes match fresh data, and the edit column is
        // hidden so no other row can enter edit mode meanwhile.
        if (e.CommandName.ToString().Equals("Edit"))            // Go edit mode
        {
            LoadBuildings();
            gv_buildings.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            gv_buildings.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            gv_buildings.MasterTableView.TableLayout =  GridTableLayout.Fixed;
            gv_buildings.MasterTableView.Rebind();
        }

        //if user clicks update after an edit
        if (e.CommandName.ToString().Equals("Update"))
        {
            // Saving, rebinding and leaving edit mode all happen in gv_buildings_ItemUpdated.
            gv_buildings_ItemUpdated(e.Item);
        }

        //if user cancels an edit
        if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Cancel shows the edit column again and clears the row's edit flag without writing
            // anything.
            LoadBuildings();
            gv_buildings.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            gv_buildings.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
            gv_buildings.MasterTableView.TableLayout = GridTableLayout.Fixed;
            gv_buildings.MasterTableView.Rebind();
        }
    }

    protected void gv_buildings_ItemDataBound(object sender, GridItemEventArgs e)
    {
        Lic_Specs.GetABuildingSpecsByIndex(0);

        // Only rows in edit mode contain the text boxes, so FindControl is called on those rows
        // alone.
        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {
            GridEditableItem editedItem = e.Item as GridEditableItem;

            #region Element Attributes
            TextBox txt_BuildingNumber = (editedItem.FindControl("txt_BuildingNumber") as TextBox);
            string txt_BuildingNumber_ClientName = txt_BuildingNumber.ClientID.ToString();
            // The client validator receives the rendered ClientID, which differs from the server
            // ID inside the grid.
            txt_BuildingNumber.Attributes.Add("onblur", "return ValidateCustomData('" + txt_BuildingNumber_ClientName + "');");

            TextBox txt_DbBuildingNumber = (editedItem.FindControl("txt_DbBuildingNumber") as TextBox);
            string txt_DbBuildingNumber_ClientName = txt_DbBuildingNumber.ClientID.ToString();
            txt_DbBuildingNumber.Attributes.Add("onblur", "return ValidateCustomData('" + txt_DbBuildingNumber_ClientName + "');");

            TextBox txt_habitual_truants = (editedItem.FindControl("txt_habitual_truants") as TextBox);
            string txt_habitual_truants_ClientName = txt_habitual_truants.ClientID.ToString();
            txt_habitual_truants.Attributes.Add("onblur", "return ValidateCustomData('" + txt_habitual_truants_ClientName + "');");
            #endregion Element Attributes

        }
    }

    protected void gv_buildings_ItemUpdated(GridItem itemRow)
    {
        string static_buildings_year = SqlTableDefinitions.GetAYearTablename("static_buildings");

        string new_buildingnumber = (itemRow.FindControl("txt_BuildingNumber") as TextBox).Text;
        string new_dbbuildingnumber = (itemRow.FindControl("txt_DbBuildingNumber") as TextBox).Text;
        string new_buildingname = (itemRow.FindControl("txt_BuildingName") as TextBox).Text;
        string new_schoolid = (itemRow.FindControl("txt_SchoolId") as TextBox).Text;
        string new_safety_specialist = (itemRow.FindControl("txt_safety_specialist") as TextBox).Text;
        string new_habitual_truants = (itemRow.FindControl("txt_habitual_truants") as TextBox).Text;
        bool new_has_safety_plan = (itemRow.FindControl("cb_has_safety_plan") as CheckBox).Checked;
        bool new_has_anti_violence_policy = (itemRow.FindControl("cb_has_anti_violence_policy") as CheckBox).Checked;
        bool new_has_drug_and_alcohol_education = (itemRow.FindControl("cb_has_drug_and_alcohol_education") as CheckBox).Checked;
        bool new_has_zero_tolerance_policy = (itemRow.FindControl("cb_has_zero_tolerance_policy") as CheckBox).Checked;
        bool new_has_anti_bullying_policy = (itemRow.FindControl("cb_has_anti_bullying_policy") as CheckBox).Checked;
        bool new_has_crisis_plan = (itemRow.FindControl("cb_has_crisis_plan") as CheckBox).Checked;
        bool new_has_complaint_procedure = (itemRow.FindControl("cb_has_complaint_procedure") as CheckBox).Checked;
        // The key comes from the grid's DataKeyValues, not from the text box, so it identifies the
        // row as it was loaded.
        string record_id = itemRow.OwnerTableView.DataKeyValues[itemRow.ItemIndex]["BuildingNumber"].ToString();

        {
            new_buildingname = GalmeNia.Common_thread_safe.StringCleaner(new_buildingname);

            if (new_dbbuildingnumber == "" || new_dbbuildingnumber == "0")
            {
                new_dbbuildingnumber = "NULL";
            }

            if (new_schoolid == "")
            {
                new_schoolid = "0";
            }

            // Clearing the building number deletes the row identified by the data key instead of
            // updating it.
            if (new_buildingnumber == "")
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + static_buildings_year + " WHERE BuildingNumber = " + record_id + ";");                
            }
            else
            {
                long parsed_habitual_truants;
                // Non-numeric input becomes the SQL literal NULL; for example "12" stays 12, while
                // "" or "abc" become NULL.
                new_habitual_truants = long.TryParse(new_habitual_truants, out parsed_habitual_truants) ? parsed_habitual_truants.ToString() : "NULL";
                // Quotes in the free-text value are escaped before it goes inside the quoted SQL
                // string; null is treated as empty.
                new_safety_specialist = MySql.Data.MySqlClient.MySqlHelper.EscapeString(new_safety_specialist ?? "");

                // Each bool is concatenated as True or False, which MySQL reads as 1 or 0.
                TelmeLio.DataAccess.RunNonQueryTransaction(
                    "UPDATE " + static_buildings_year + "  " +
                    "SET " +
                        "SafetySpecialist = '" + new_safety_specialist + "' , " +
                        "HabitualTruants = " + new_habitual_truants + " , " +
                        "HasSafetyPlan = " + new_has_safety_plan + " , " +
                        "HasAntiViolencePolicy = " + new_has_anti_violence_policy + " , " +
                        "HasDrugEducation = " + new_has_drug_and_alcohol_education + " , " +
                        "HasZeroTolerancePolicy = " + new_has_zero_tolerance_policy + " , " +
                        "HasAntiBullyingPolicy = " + new_has_anti_bullying_policy + ", " +
                        "HasCrisisPlan = " + new_has_crisis_plan +  ", "+
                        "HasComplaintProcedure = " + new_has_complaint_procedure +
                    " WHERE BuildingNumber = " + record_id + ";");
            }

            // The grid is rebound before the edit flag is cleared, so the index refers to the
            // fresh item list.
            LoadBuildings();
            //go back to regular mode after an update
            if (itemRow.ItemIndex < gv_buildings.MasterTableView.Items.Count)
            {
                gv_buildings.MasterTableView.Items[itemRow.ItemIndex].Edit = false;
            }



            // Shows the edit column again, undoing the hiding done when the edit started.
            gv_buildings.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            gv_buildings.MasterTableView.Rebind();


            gv_buildings.MasterTableView.TableLayout = GridTableLayout.Fixed;
            update_panel_buildings.Update();

        }
    }

    protected void EnsureStaticBuildingsTableSchemaIsNew()
    {
        string district_report_year_static_buildings_table = SqlTableDefinitions.GetAYearTablename("static_buildings");

        if (!SqlGenericFunctions.ColumnExistsInTable("DbBuildingNumber", district_report_year_static_buildings_table))
        {
            // Adds a nullable unsigned column right after BuildingNumber; it runs only when the
            // column is missing, so repeated page loads change nothing.
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + district_report_year_static_buildings_table + " ADD COLUMN `DbBuildingNumber` BIGINT(20) UNSIGNED DEFAULT NULL AFTER `BuildingNumber`;");
        }
    }
    protected void btn_add_row_Click(object sender, EventArgs e)

    {
        string static_buildings_year = SqlTableDefinitions.GetAYearTablename("static_buildings");


        // Find the next available building number
        DataTable dt_max_possible_building_number = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT MAX(BuildingNumber) FROM " + static_buildings_year + ";");

        int new_building_number = 1;

        // MAX over an empty table yields NULL, which turns into an empty string, so numbering
        // starts at 1; if the current maximum is 7, the new row gets 8.
        if (dt_max_possible_building_number.Rows[0][0].ToString() != "")
        {
            new_building_number = Convert.ToInt32(dt_max_possible_building_number.Rows[0][0].ToString()) + 1;
        }


        // The new row gets an empty name, zero flags and NULL ids; LoadBuildings then shows it so
        // it can be edited.
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + static_buildings_year + "(BuildingNumber,DbBuildingNumber,BuildingName,IsPrivateSchool ,HasSummerSchool ,Is_CEP_School ,ITP_District ,SchoolId,ResponsibleSchoolId) VALUES ( " + (new_building_number).ToString() + ", NULL, '', 0, 0, 0, NULL, NULL, NULL);");

        LoadBuildings();

    }
}
