/*
 * Lets a session flagged by USER_IS_ZENRETIX view and edit per-building license records ("nugget"
 * rows), where each school year has its own table. Page_Load checks the session flag, fills the
 * year and building-count dropdowns, and loads the selected year's rows into a Telerik RadGrid.
 * Each change follows the same cycle. It fetches the whole array with Lic_Specs.GetNuggetSpecs,
 * changes it in memory, and writes the whole array back with SetNuggetSpecs. It then refreshes the
 * session copy if the edited year is the current one, and calls LoadNugget to rebind. The year
 * being edited is kept in ViewState through p_editing_year, so every handler relies on
 * RebuildYearDDL or the year dropdown having set it first.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelmeLio;
using Telerik.Web.UI;
using Utilities;
using System.Data.SqlClient;


/// <summary>
/// Code-behind page: the protected fields are the markup controls, and all the work happens in the
/// event handlers below.
/// </summary>
public class nuggets : System.Web.UI.Page {
    /// <summary>
    /// Editable grid with one row per building. Its edit form holds the txt_ and cb_ controls that
    /// gv_nugget_ItemUpdated reads by ID.
    /// </summary>
    protected RadGrid gv_nugget;
    protected UpdatePanel update_panel_ddls;
    protected Label lbl_year;
    protected DropDownList ddl_year;
    protected Label Label1;
    /// <summary>
    /// Holds building counts from 2 up to MAX_BUILDINGS_IN_DISTRICT. LoadNugget selects the stored
    /// count by value, and ddl_num_of_buildings_SelectedIndexChanged saves the chosen count.
    /// </summary>
    protected DropDownList ddl_num_of_buildings;
    protected UpdatePanel update_panel_nugget;
    protected UpdatePanel up_QuickLinks;
    protected PlaceHolder ph_nextyear_link;
    protected LinkButton lb_nextyear;
    /// <summary>
    /// The create and delete placeholders are toggled in opposite directions by
    /// UpdateViewStateOfHyperlinks, so at most one of them is shown.
    /// </summary>
    protected PlaceHolder ph_create_ny_nugget;
    protected LinkButton lb_create_ny_nugget;
    protected PlaceHolder ph_delete_ny_nugget;
    protected LinkButton lb_delete_ny_nugget;

    /// <summary>
    /// Full calendar fall year being edited, such as 2024. The getter returns 0 until something has
    /// been stored, so it must be set before LoadNugget or any save handler reads it.
    /// </summary>
    public int p_editing_year {
        get {
            if (ViewState["p_editing_year"] == null)
                return 0;
            else
                return (int)ViewState["p_editing_year"];
        }
        // Every assignment also recolors ddl_year. Because of that, ddl_year must already exist
        // when this setter runs.
        set {
            ViewState["p_editing_year"] = value;
            //#507 If we are editing one of the future years, put the ddl year drop down list in a notifying red color
            int CurrYear = Convert.ToInt16(Session["schoolSpecsYear"]);
            // The current session year gets one background color and every other year gets the
            // highlight color. For example, if the session year is 2024, editing 2025 shows the
            // highlight.
            ddl_year.BackColor = System.Drawing.ColorTranslator.FromHtml((value != CurrYear) ? "#FF6347" : "#FFFFFF");
        }
    }


    protected void Page_Load(object sender, EventArgs e) {
        // Only a session value of exactly "1" passes. A missing session key or any other value
        // sends the user away, and the return keeps the rest of the load from running.
        if (Session["USER_IS_ZENRETIX"] == null || Session["USER_IS_ZENRETIX"].ToString() != "1") {
            HttpContext.Current.Response.Redirect("~/Utilities/PrepareForNextYear.aspx");
            return;
        }
        // Setup runs only on the first GET. On postbacks the dropdown items and p_editing_year
        // come back from ViewState. Order matters: RebuildYearDDL sets p_editing_year, LoadNugget
        // reads it, and only then are the links toggled.
        if (!Page.IsPostBack) {
            //Create button sentence
            int CurrYear = Convert.ToInt16(Session["schoolSpecsYear"]);
            // Link text names the school year after the current one. With a session year of 2024
            // it reads "Create 2025-2026 Nugget".
            lb_create_ny_nugget.Text = "Create " + (CurrYear + 1) + "-" + (CurrYear + 2) + " Nugget";

            // The list starts at 2, so a stored building count below 2 or above the maximum has no
            // matching item for LoadNugget to select.
            for (int i = 2; i <= Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT; i++) {
                ddl_num_of_buildings.Items.Add(new ListItem(i.ToString()));
            }

            //Build dropdown list
            RebuildYearDDL();
            //Load data in nugget
            LoadNugget();

            //Update ViewState of hyperlinks
            UpdateViewStateOfHyperlinks();
        }
    }

    /// <summary>
    /// Checks whether next year's Nugget table exists and shows the create link when it is missing,
    /// or the delete link when it is present.
    /// </summary>
    protected void UpdateViewStateOfHyperlinks() {
        bool nextYearTableExists = SqlGenericFunctions.TableExists(SqlTableDefinitions.GetANextYearTablename("Nugget"));
        ph_create_ny_nugget.Visible = !nextYearTableExists;
        ph_delete_ny_nugget.Visible = nextYearTableExists;
    }

    /// <summary>
    /// Rebuilds the year list from scratch. It offers only the years in the fixed loop range whose
    /// Nugget table exists, then selects the newest of them.
    /// </summary>
    protected void RebuildYearDDL() {
        ddl_year.Items.Clear();

        for (int i = 2009; i <= 2027; i++) {
            // Builds the four-digit year code from the last two digits of both years. For example,
            // 2009 gives "0910" and 2024 gives "2425".
            string yearCode = String.Format("{0:00}{1:00}", (i % 100), (i + 1) % 100);
            if (SqlGenericFunctions.TableExists(SqlTableDefinitions_Thread_Safe.GetAYearTablename("Nugget", yearCode)))
                ddl_year.Items.Add(new ListItem(i + "-" + (i + 1), i.ToString()));
        }
        // Selects the last item added, which is the newest year with a table. If no table exists,
        // Count - 1 is -1, nothing is selected, and the next line gets an empty SelectedValue.
        ddl_year.SelectedIndex = ddl_year.Items.Count - 1;
        // This assignment goes through the p_editing_year setter, so the dropdown is recolored
        // here as well.
        p_editing_year = Convert.ToInt32(ddl_year.SelectedValue);
        // Pushes the rebuilt list to the browser during partial (UpdatePanel) postbacks.
        update_panel_ddls.Update();
    }


    /// <summary>
    /// Builds a DataTable from the nugget records of p_editing_year and binds it to the grid. Every
    /// other handler calls this to refresh the grid after a change.
    /// </summary>
    protected void LoadNugget() {
        // Same year-code format as RebuildYearDDL: a p_editing_year of 2024 becomes "2425".
        string nuggetYearStr = String.Format("{0:00}{1:00}", (p_editing_year % 100), (p_editing_year + 1) % 100);

        //Get count
        short numberOfBuildingsFound = 0;

        //Get Nugget
        Lic_Specs_thread_safe.SchoolSpecsData[] schoolSpecsArray = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        // The array allocated on the line above is replaced by the array returned here; the count
        // of valid entries comes back through numberOfBuildingsFound.
        schoolSpecsArray = Lic_Specs.GetNuggetSpecs(nuggetYearStr, out numberOfBuildingsFound);

        //Select current num of buildings in dropdown list
        ddl_num_of_buildings.SelectedValue = numberOfBuildingsFound.ToString();

        //Create table dynamically
        DataTable dt = new DataTable();

        // Declare DataColumn and DataRow variables.
        DataColumn column;

        // Create new DataColumn, set DataType, ColumnName and add to DataTable.
        column = new DataColumn();
        // Column names must match the grid's bound fields and its "Number" data key, which
        // gv_nugget_ItemDataBound reads. The types follow the SchoolSpecsData fields they hold.
        column.DataType = Type.GetType("System.Int16");
        column.ColumnName = "yearAsOfFall";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Int32");
        column.ColumnName = "ClientNum";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "Name";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "Address";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "City";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "State";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "Zip";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Int16");
        column.ColumnName = "StateRpting";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "PERIOD_ATT";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "Health";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "Discipline";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "Lunch";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "ATTENDANCE_ONLY";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "StdsAndBenchmarks";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "TeacherConferenceScheduler";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "CommunityMessenger";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "TuitionFees";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "Activities";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "GeneralStore";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "Number";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "DistNum";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "DistType";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Int16");
        column.ColumnName = "BldgIndex";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "NCESBldgNum";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "HRLnoDF";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "HRL1allA";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "HRL1noC";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Boolean");
        column.ColumnName = "HRL2noC";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Int16");
        column.ColumnName = "NumOfHonorRolls";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Double");
        column.ColumnName = "HR1_Cutoff";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Double");
        column.ColumnName = "HR2_Cutoff";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Double");
        column.ColumnName = "HR3_Cutoff";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.Double");
        column.ColumnName = "HR4_Cutoff";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "HonorName1";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "HonorName2";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "HonorName3";
        dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "HonorName4";
        dt.Columns.Add(column);

        // Copies only the first numberOfBuildingsFound entries, in array order. As a result, grid
        // row index i corresponds to array index i, which gv_nugget_ItemUpdated relies on.
        for (int i = 0; i < numberOfBuildingsFound; i++) {
            DataRow row = dt.NewRow();
            row["yearAsOfFall"] = schoolSpecsArray[i].lic_yearAsOfFall;
            row["ClientNum"] = schoolSpecsArray[i].lic_ClientNum;
            row["Name"] = schoolSpecsArray[i].lic_Name;
            row["Address"] = schoolSpecsArray[i].lic_Address;
            row["City"] = schoolSpecsArray[i].lic_City;
            row["State"] = schoolSpecsArray[i].lic_State;
            row["Zip"] = schoolSpecsArray[i].lic_Zip;
            row["StateRpting"] = schoolSpecsArray[i].lic_StateRpting;
            row["PERIOD_ATT"] = schoolSpecsArray[i].lic_PERIOD_ATT;
            row["Health"] = schoolSpecsArray[i].lic_Health;
            row["Discipline"] = schoolSpecsArray[i].lic_Discipline;
            row["Lunch"] = schoolSpecsArray[i].lic_Lunch;
            row["ATTENDANCE_ONLY"] = schoolSpecsArray[i].lic_ATTENDANCE_ONLY;
            row["StdsAndBenchmarks"] = schoolSpecsArray[i].lic_StdsAndBenchmarks;
            row["TeacherConferenceScheduler"] = schoolSpecsArray[i].lic_TeacherConferenceScheduler;
            row["CommunityMessenger"] = schoolSpecsArray[i].lic_CommunityMessenger;
            row["TuitionFees"] = schoolSpecsArray[i].lic_TuitionFees;
            row["Activities"] = schoolSpecsArray[i].lic_Activities;
            row["GeneralStore"] = schoolSpecsArray[i].lic_GeneralStore;
            row["Number"] = schoolSpecsArray[i].lic_Number;
            row["DistNum"] = schoolSpecsArray[i].lic_DistNum;
            row["DistType"] = schoolSpecsArray[i].lic_DistType;
            row["BldgIndex"] = schoolSpecsArray[i].lic_BldgIndex;
            row["NCESBldgNum"] = schoolSpecsArray[i].lic_NCESBldgNum;
            row["HRLnoDF"] = schoolSpecsArray[i].lic_HRLnoDF;
            row["HRL1allA"] = schoolSpecsArray[i].lic_HRL1allA;
            row["HRL1noC"] = schoolSpecsArray[i].lic_HRL1noC;
            row["HRL2noC"] = schoolSpecsArray[i].lic_HRL2noC;
            row["NumOfHonorRolls"] = schoolSpecsArray[i].lic_NumOfHonorRolls;
            // Rounds the cutoffs to three decimals for display, with midpoints rounded away from
            // zero. For example, 2.0625 shows as 2.063, not 2.062.
            row["HR1_Cutoff"] = (Math.Round(schoolSpecsArray[i].lic_HR1_Cutoff, 3, MidpointRounding.AwayFromZero));
            row["HR2_Cutoff"] = (Math.Round(schoolSpecsArray[i].lic_HR2_Cutoff, 3, MidpointRounding.AwayFromZero));
            row["HR3_Cutoff"] = (Math.Round(schoolSpecsArray[i].lic_HR3_Cutoff, 3, MidpointRounding.AwayFromZero));
            row["HR4_Cutoff"] = (Math.Round(schoolSpecsArray[i].lic_HR4_Cutoff, 3, MidpointRounding.AwayFromZero));
            row["HonorName1"] = schoolSpecsArray[i].lic_HonorName1;
            row["HonorName2"] = schoolSpecsArray[i].lic_HonorName2;
            row["HonorName3"] = schoolSpecsArray[i].lic_HonorName3;
            row["HonorName4"] = schoolSpecsArray[i].lic_HonorName4;
            dt.Rows.Add(row);
        }

        // Column 0 is made visible on every load; the Edit command later hides EditCommandColumn
        // after its own reload.
        gv_nugget.Columns[0].Visible = true;
        gv_nugget.DataSource = dt;
        gv_nugget.DataBind();

        // Layout is set back to Auto and the table rebound each time, so it sizes itself to the
        // new data.
        gv_nugget.MasterTableView.TableLayout = GridTableLayout.Auto;
        gv_nugget.MasterTableView.Rebind();

        // Sends the refreshed grid to the browser during partial postbacks.
        update_panel_nugget.Update();
    }

    /// <summary>
    /// Handles the grid's Edit, Update and Cancel commands. Edit and Cancel reload the data and
    /// toggle edit mode on the clicked row, while Update saves the row.
    /// </summary>
    protected void gv_nugget_ItemCommand(object source, GridCommandEventArgs e) {
        if (e.CommandName.ToString().Equals("Edit")) {

            // Reloads first so the row's edit form shows the stored values. Setting Edit on the
            // item afterward relies on the reloaded rows keeping their order.
            LoadNugget();

            //After rebinding, the grid and columns are reset to its default state, which means all the GridButtonColumns 
            //are visible including any edit buttons in the grid, which is contrary to what you really want. To hide them, 
            //the visibility has to be set to false every time the grid is rebound.
            gv_nugget.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            //turn row edit back on
            gv_nugget.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            // The layout is reset after edit mode is switched on, and then the table is rebound.
            gv_nugget.MasterTableView.TableLayout = GridTableLayout.Auto;
            gv_nugget.MasterTableView.Rebind();
        }
        // Update reads the edit controls directly from e.Item, so it has to run before anything
        // rebinds the grid.
        if (e.CommandName.ToString().Equals("Update")) {
            gv_nugget_ItemUpdated(e.Item);
        }
        // Cancel throws away whatever was typed, reloads the stored data and takes the row out of
        // edit mode.
        if (e.CommandName.ToString().Equals("Cancel")) {
            LoadNugget();
            //turn row edit off
            gv_nugget.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
            gv_nugget.MasterTableView.TableLayout = GridTableLayout.Auto;
            gv_nugget.MasterTableView.Rebind();
        }
    }

    /// <summary>
    /// Saves one edited row. It re-reads the whole year's array, overwrites the entry at the row's
    /// index with the edit form values, and writes the entire array back with the same building
    /// count.
    /// </summary>
    protected void gv_nugget_ItemUpdated(GridItem itemRow) {
        string nuggetYearStr = String.Format("{0:00}{1:00}", (p_editing_year % 100), (p_editing_year + 1) % 100);

        //Get count
        short numberOfBuildingsFound = 0;

        //Get Nugget
        Lic_Specs_thread_safe.SchoolSpecsData[] schoolSpecsArray = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        schoolSpecsArray = Lic_Specs.GetNuggetSpecs(nuggetYearStr, out numberOfBuildingsFound);

        // Row index is used as the array index, because LoadNugget adds rows in array order.
        long itemIndex = itemRow.ItemIndex;

        //capture old building number so we can update the building starting updates
        string oldBuildingNum = schoolSpecsArray[itemIndex].lic_Number;

        // Stores only the last two digits of the fall year. For example, editing 2024 stores 24.
        schoolSpecsArray[itemIndex].lic_yearAsOfFall = Convert.ToByte(p_editing_year % 100);

        // Numeric text boxes go through Convert, so text that is not a number throws a
        // FormatException here, before SetNuggetSpecs is reached.
        TextBox txtClientNum = (TextBox)itemRow.FindControl("txt_ClientNum"); schoolSpecsArray[itemIndex].lic_ClientNum = Convert.ToInt32(txtClientNum.Text);
        TextBox txtName = (TextBox)itemRow.FindControl("txt_Name"); schoolSpecsArray[itemIndex].lic_Name = txtName.Text;
        TextBox txtAddress = (TextBox)itemRow.FindControl("txt_Address"); schoolSpecsArray[itemIndex].lic_Address = txtAddress.Text;
        TextBox txtCity = (TextBox)itemRow.FindControl("txt_City"); schoolSpecsArray[itemIndex].lic_City = txtCity.Text;
        TextBox txtState = (TextBox)itemRow.FindControl("txt_State"); schoolSpecsArray[itemIndex].lic_State = txtState.Text;
        TextBox txtZip = (TextBox)itemRow.FindControl("txt_Zip"); schoolSpecsArray[itemIndex].lic_Zip = txtZip.Text;
        // StateRpting is parsed as Int16, so its value must fit that type.
        TextBox txtStateRpting = (TextBox)itemRow.FindControl("txt_StateRpting"); schoolSpecsArray[itemIndex].lic_StateRpting = Convert.ToInt16(txtStateRpting.Text);

        CheckBox cbPERIOD_ATT = (CheckBox)itemRow.FindControl("cb_PERIOD_ATT"); schoolSpecsArray[itemIndex].lic_PERIOD_ATT = cbPERIOD_ATT.Checked;
        CheckBox cbHealth = (CheckBox)itemRow.FindControl("cb_Health"); schoolSpecsArray[itemIndex].lic_Health = cbHealth.Checked;
        CheckBox cbDiscipline = (CheckBox)itemRow.FindControl("cb_Discipline"); schoolSpecsArray[itemIndex].lic_Discipline = cbDiscipline.Checked;
        CheckBox cbLunch = (CheckBox)itemRow.FindControl("cb_Lunch"); schoolSpecsArray[itemIndex].lic_Lunch = cbLunch.Checked;
        CheckBox cbATTENDANCE_ONLY = (CheckBox)itemRow.FindControl("cb_ATTENDANCE_ONLY"); schoolSpecsArray[itemIndex].lic_ATTENDANCE_ONLY = cbATTENDANCE_ONLY.Checked;
        CheckBox cbStdsAndBenchmarks = (CheckBox)itemRow.FindControl("cb_StdsAndBenchmarks"); schoolSpecsArray[itemIndex].lic_StdsAndBenchmarks = cbStdsAndBenchmarks.Checked;
        CheckBox cbTeacherConferenceScheduler = (CheckBox)itemRow.FindControl("cb_TeacherConferenceScheduler"); schoolSpecsArray[itemIndex].lic_TeacherConferenceScheduler = cbTeacherConferenceScheduler.Checked;
        CheckBox cbCommunityMessenger = (CheckBox)itemRow.FindControl("cb_CommunityMessenger"); schoolSpecsArray[itemIndex].lic_CommunityMessenger = cbCommunityMessenger.Checked;
        CheckBox cbTuitionFees = (CheckBox)itemRow.FindControl("cb_TuitionFees"); schoolSpecsArray[itemIndex].lic_TuitionFees = cbTuitionFees.Checked;
        CheckBox cbActivities = (CheckBox)itemRow.FindControl("cb_Activities"); schoolSpecsArray[itemIndex].lic_Activities = cbActivities.Checked;
        CheckBox cbGeneralStore = (CheckBox)itemRow.FindControl("cb_GeneralStore"); schoolSpecsArray[itemIndex].lic_GeneralStore = cbGeneralStore.Checked;

        // Building number is stored as text, but it is compared as a number further down.
        string newBuildingNum = ((TextBox)itemRow.FindControl("txt_Number")).Text; schoolSpecsArray[itemIndex].lic_Number = newBuildingNum;

        TextBox txtDistNum = (TextBox)itemRow.FindControl("txt_DistNum"); schoolSpecsArray[itemIndex].lic_DistNum = txtDistNum.Text;
        TextBox txtDistType = (TextBox)itemRow.FindControl("txt_DistType"); schoolSpecsArray[itemIndex].lic_DistType = txtDistType.Text;
        // BldgIndex is parsed as Int16 like StateRpting, so the same parsing rule applies.
        TextBox txtBldgIndex = (TextBox)itemRow.FindControl("txt_BldgIndex"); schoolSpecsArray[itemIndex].lic_BldgIndex = Convert.ToInt16(txtBldgIndex.Text);
        TextBox txtNCESBldgNum = (TextBox)itemRow.FindControl("txt_NCESBldgNum"); schoolSpecsArray[itemIndex].lic_NCESBldgNum = txtNCESBldgNum.Text;

        CheckBox cbHRLnoDF = (CheckBox)itemRow.FindControl("cb_HRLnoDF"); schoolSpecsArray[itemIndex].lic_HRLnoDF = cbHRLnoDF.Checked;
        CheckBox cbHRL1allA = (CheckBox)itemRow.FindControl("cb_HRL1allA"); schoolSpecsArray[itemIndex].lic_HRL1allA = cbHRL1allA.Checked;
        CheckBox cbHRL1noC = (CheckBox)itemRow.FindControl("cb_HRL1noC"); schoolSpecsArray[itemIndex].lic_HRL1noC = cbHRL1noC.Checked;
        CheckBox cbHRL2noC = (CheckBox)itemRow.FindControl("cb_HRL2noC"); schoolSpecsArray[itemIndex].lic_HRL2noC = cbHRL2noC.Checked;

        // The number of honor rolls must fit Int16. The four cutoffs below are parsed as doubles
        // using the server's current culture.
        TextBox txtNumOfHonorRolls = (TextBox)itemRow.FindControl("txt_NumOfHonorRolls"); schoolSpecsArray[itemIndex].lic_NumOfHonorRolls = Convert.ToInt16(txtNumOfHonorRolls.Text);
        TextBox txtHR1_Cutoff = (TextBox)itemRow.FindControl("txt_HR1_Cutoff"); schoolSpecsArray[itemIndex].lic_HR1_Cutoff = Convert.ToDouble(txtHR1_Cutoff.Text);
        TextBox txtHR2_Cutoff = (TextBox)itemRow.FindControl("txt_HR2_Cutoff"); schoolSpecsArray[itemIndex].lic_HR2_Cutoff = Convert.ToDouble(txtHR2_Cutoff.Text);
        TextBox txtHR3_Cutoff = (TextBox)itemRow.FindControl("txt_HR3_Cutoff"); schoolSpecsArray[itemIndex].lic_HR3_Cutoff = Convert.ToDouble(txtHR3_Cutoff.Text);
        TextBox txtHR4_Cutoff = (TextBox)itemRow.FindControl("txt_HR4_Cutoff"); schoolSpecsArray[itemIndex].lic_HR4_Cutoff = Convert.ToDouble(txtHR4_Cutoff.Text);
        TextBox txtHonorName1 = (TextBox)itemRow.FindControl("txt_HonorName1"); schoolSpecsArray[itemIndex].lic_HonorName1 = txtHonorName1.Text;
        TextBox txtHonorName2 = (TextBox)itemRow.FindControl("txt_HonorName2"); schoolSpecsArray[itemIndex].lic_HonorName2 = txtHonorName2.Text;
        TextBox txtHonorName3 = (TextBox)itemRow.FindControl("txt_HonorName3"); schoolSpecsArray[itemIndex].lic_HonorName3 = txtHonorName3.Text;
        TextBox txtHonorName4 = (TextBox)itemRow.FindControl("txt_HonorName4"); schoolSpecsArray[itemIndex].lic_HonorName4 = txtHonorName4.Text;

        // The count is passed unchanged, so this save never adds or removes buildings.
        Lic_Specs.SetNuggetSpecs(nuggetYearStr, numberOfBuildingsFound, schoolSpecsArray);
        int CurrYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        // When the current school year was edited, the session copy of the specs is reloaded so
        // the rest of the session sees the change.
        if (p_editing_year == CurrYear){
            Lic_Specs.SetSessionSchoolSpecsForYear(CurrYear); //#526 update session for current year to reflect change
        }
        // Compares the two numbers as integers, so "007" and "7" count as the same building. An
        // old number of 0, the default given to new buildings, skips the checklist update.
        if (Convert.ToInt16(oldBuildingNum) != 0 &&(Convert.ToInt16(oldBuildingNum) != Convert.ToInt16(newBuildingNum))) {
            //if original building number was 0, then the building wouldn't have been posted in the starting checklist yet, so there is nothing to doo
            //if new building number matches old building number, then same thing
            UpdateStartOfSchoolYearChecklistBuildingNum(newBuildingNum, oldBuildingNum);
        }
        
        //Reload nugget localization
        LoadNugget();

        //Remove edit mode
        gv_nugget.MasterTableView.Items[itemRow.ItemIndex].Edit = false;
        // Edit mode is turned off on the freshly loaded row before the table is rebound.
        gv_nugget.MasterTableView.Rebind();

        //Change Table Layout to default
        gv_nugget.MasterTableView.TableLayout = GridTableLayout.Auto;

        //Update update panel
        update_panel_nugget.Update();
    }


    /// <summary>
    /// Switching years goes through the p_editing_year setter, which recolors the dropdown, and
    /// then loads that year's rows.
    /// </summary>
    protected void ddl_year_SelectedIndexChanged(object sender, EventArgs e) {
        p_editing_year = Convert.ToInt32(ddl_year.SelectedValue);
        LoadNugget();
    }

    /// <summary>
    /// Saves a new building count for the edited year. When the count grows, the new buildings are
    /// added with blank default values first.
    /// </summary>
    protected void ddl_num_of_buildings_SelectedIndexChanged(object sender, EventArgs e) {
        // The selected value is always one of the numbers from the list built in Page_Load.
        short selectedNumOfBuildings = Convert.ToInt16(ddl_num_of_buildings.SelectedValue);
        string nuggetYearStr = String.Format("{0:00}{1:00}", (p_editing_year % 100), (p_editing_year + 1) % 100);

        //Get count
        short numberOfBuildingsFound = 0;

        //Get Nugget
        Lic_Specs_thread_safe.SchoolSpecsData[] schoolSpecsArray = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        // Fresh copy of the stored array; it has room for MAX_BUILDINGS_IN_DISTRICT entries, so
        // the loop below can fill entries past the stored count.
        schoolSpecsArray = Lic_Specs.GetNuggetSpecs(nuggetYearStr, out numberOfBuildingsFound);

        //If the selected number of buildings is greater than the buildings stored in the db
        // create the buildings with default values
        if (selectedNumOfBuildings > numberOfBuildingsFound) {
            // Fills only the new slots. For example, with 3 stored and 5 selected, indices 3 and 4
            // are filled with defaults.
            for (int i = numberOfBuildingsFound; i < selectedNumOfBuildings; i++) {
                // Uses the same two-digit fall year as edited rows, such as 24 for 2024.
                schoolSpecsArray[i].lic_yearAsOfFall = Convert.ToByte(p_editing_year % 100);
                schoolSpecsArray[i].lic_ClientNum = 0;
                schoolSpecsArray[i].lic_Name = "";
                schoolSpecsArray[i].lic_Address = "";
                schoolSpecsArray[i].lic_City = "";
                schoolSpecsArray[i].lic_State = "";
                schoolSpecsArray[i].lic_Zip = "";
                schoolSpecsArray[i].lic_StateRpting = 0;
                schoolSpecsArray[i].lic_PERIOD_ATT = false;
                schoolSpecsArray[i].lic_Health = false;
                schoolSpecsArray[i].lic_Discipline = false;
                schoolSpecsArray[i].lic_Lunch = false;
                schoolSpecsArray[i].lic_ATTENDANCE_ONLY = false;
                schoolSpecsArray[i].lic_StdsAndBenchmarks = false;
                schoolSpecsArray[i].lic_TeacherConferenceScheduler = false;
                schoolSpecsArray[i].lic_CommunityMessenger = false;
                schoolSpecsArray[i].lic_TuitionFees = false;
                schoolSpecsArray[i].lic_Activities = false;
                schoolSpecsArray[i].lic_GeneralStore = false;
                // Building number "0" marks a building that has not been numbered yet;
                // gv_nugget_ItemUpdated skips the checklist rename for it.
                schoolSpecsArray[i].lic_Number = "0";
                schoolSpecsArray[i].lic_DistNum = "";
                schoolSpecsArray[i].lic_DistType = "";
                schoolSpecsArray[i].lic_BldgIndex = 0;
                schoolSpecsArray[i].lic_NCESBldgNum = "";
                schoolSpecsArray[i].lic_HRLnoDF = false;
                schoolSpecsArray[i].lic_HRL1allA = false;
                schoolSpecsArray[i].lic_HRL1noC = false;
                schoolSpecsArray[i].lic_HRL2noC = false;
                schoolSpecsArray[i].lic_NumOfHonorRolls = 0;
                // Cutoffs start at zero, parsed from text.
                schoolSpecsArray[i].lic_HR1_Cutoff = Convert.ToDouble("0.0");
                schoolSpecsArray[i].lic_HR2_Cutoff = Convert.ToDouble("0.0");
                schoolSpecsArray[i].lic_HR3_Cutoff = Convert.ToDouble("0.0");
                schoolSpecsArray[i].lic_HR4_Cutoff = Convert.ToDouble("0.0");
                schoolSpecsArray[i].lic_HonorName1 = "";
                schoolSpecsArray[i].lic_HonorName2 = "";
                schoolSpecsArray[i].lic_HonorName3 = "";
                schoolSpecsArray[i].lic_HonorName4 = "";
            }
        }

        //Set Nugget
        numberOfBuildingsFound = selectedNumOfBuildings;
        // The selected count replaces the stored one before saving, so the saved record has
        // exactly that many buildings.
        Lic_Specs.SetNuggetSpecs(nuggetYearStr, numberOfBuildingsFound, schoolSpecsArray);
        int CurrYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        // The session specs are refreshed only when the current school year was edited, the same
        // way as in the row update.
        if (p_editing_year == CurrYear) {
            Lic_Specs.SetSessionSchoolSpecsForYear(CurrYear); //#526 update session for current year to reflect change
        }
        //Reload nugget localization
        LoadNugget();

        //Rebind grid
        gv_nugget.MasterTableView.Rebind();

        //Change Table Layout to default
        gv_nugget.MasterTableView.TableLayout = GridTableLayout.Auto;

        //Update update panel
        update_panel_nugget.Update();
    }

    /// <summary>
    /// Creates next year's Nugget table as a full copy of the table named by
    /// GetAYearTablename("Nugget"). It then sets each copied row's fall year to next year and
    /// refreshes the dropdown, grid and links.
    /// </summary>
    protected void btn_create_ny_nugget_Click(object sender, EventArgs e) {
        //Get nuggets table names
        string nuggetTableName = SqlTableDefinitions.GetAYearTablename("Nugget");
        // The next-year table name is taken from SqlTableDefinitions, and it is the same name
        // UpdateViewStateOfHyperlinks checks.
        string nextYearNuggetTableName = SqlTableDefinitions.GetANextYearTablename("Nugget");

        // If the table already exists, nothing is copied; the page is still refreshed below.
        if (!SqlGenericFunctions.TableExists(nextYearNuggetTableName)) {
            //Create tables
            string sql = "CREATE TABLE " + nextYearNuggetTableName + " LIKE " + nuggetTableName + ";";
            // Both statements go in a single transaction call: first the table structure is
            // copied, then every row.
            sql = sql + "INSERT INTO  " + nextYearNuggetTableName + " SELECT * FROM " + nuggetTableName + ";";
            DataAccess.RunNonQueryTransaction(sql);

            // set year - #501
            int NextYear = Convert.ToInt16(Session["schoolSpecsYear"]) + 1;
            // Next year's code comes from the session year. For example, 2024 gives NextYear 2025
            // and the code "2526".
            string nuggetYearStr = String.Format("{0:00}{1:00}", (NextYear % 100), (NextYear + 1) % 100);

            short numberOfBuildingsFound = 0;

            //Get Nugget
            Lic_Specs_thread_safe.SchoolSpecsData[] schoolSpecsArray = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            // Reads back the rows just copied, which still carry the copied fall year.
            schoolSpecsArray = Lic_Specs.GetNuggetSpecs(nuggetYearStr, out numberOfBuildingsFound);

            // Rewrites each row's two-digit fall year. For example, 24 becomes 25 for NextYear
            // 2025.
            for (int i = 0; i < numberOfBuildingsFound; i++) {
                schoolSpecsArray[i].lic_yearAsOfFall = Convert.ToByte(NextYear % 100);
            }
            //Set Nugget
            Lic_Specs.SetNuggetSpecs(nuggetYearStr, numberOfBuildingsFound, schoolSpecsArray);

            // Registers the alert through ScriptManager so that it also runs after a partial
            // postback.
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "CreateScript", "<script language='javascript'>alert('Next year\\'s Nugget table has been created.'); </script>", false);
        }
        // RebuildYearDDL selects the newest year that has a table. After a successful create this
        // is the new year, as long as it falls inside that method's loop range.
        RebuildYearDDL();
        LoadNugget();
        UpdateViewStateOfHyperlinks();
    }

    /// <summary>
    /// Drops next year's Nugget table if it exists, then refreshes the page.
    /// </summary>
    protected void btn_delete_ny_nugget_Click(object sender, EventArgs e) {
        //Get nuggets table names
        string nextYearNuggetTableName = SqlTableDefinitions.GetANextYearTablename("Nugget");

        if (SqlGenericFunctions.TableExists(nextYearNuggetTableName)) {
            //drop tables
            DataAccess.RunNonQueryTransaction("DROP TABLE " + nextYearNuggetTableName + ";");

            // Alert key differs from the create handler's, and it is registered the same way so it
            // runs after a partial postback.
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "DeleteScript", "<script language='javascript'>alert('Next year\\'s Nugget table has been deleted.'); </script>", false);
        }

        // The dropdown falls back to the newest year that still has a table, and the setter
        // recolors it accordingly.
        RebuildYearDDL();
        LoadNugget();
        UpdateViewStateOfHyperlinks();
    }

    /// <summary>
    /// Renames a building in the checklist table. Every row with the old number gets the new one;
    /// for example "012" to "15" changes rows with BuildingNum 12 to 15. The table name comes from
    /// the one-argument GetAYearTablename overload, not from p_editing_year.
    /// </summary>
    protected void UpdateStartOfSchoolYearChecklistBuildingNum(string new_building_num, string old_building_num) {
        string beginningOfYearChecklistTableName = SqlTableDefinitions.GetAYearTablename("BeginningOfYearChecklist");

        // Both numbers go through Convert.ToInt16, so leading zeros are dropped and only integer
        // values reach the statement.
        DataAccess.RunNonQueryTransaction("UPDATE " + beginningOfYearChecklistTableName + " SET Buildingnum = " + Convert.ToInt16(new_building_num) + " WHERE BuildingNum = "+ Convert.ToInt16(old_building_num)+";");
    }

    /// <summary>
    /// While a row is being edited, the Community Messenger checkbox is shown only for building
    /// "000" and hidden for every other building.
    /// </summary>
    protected void gv_nugget_ItemDataBound(object sender, GridItemEventArgs e) {
        if ((e.Item is GridEditableItem) && e.Item.IsInEditMode) {
            // Reads "Number" from the grid's data keys, so the grid must declare Number among its
            // DataKeyNames.
            string BuildingNumber = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["Number"].ToString();
            //We are in edit mode
            PlaceHolder ph_commMessaging = (PlaceHolder)e.Item.FindControl("ph_CommunityMessenger");

            // Compares strings, so only the exact text "000" matches. A building saved as "0" or
            // "00" does not show the checkbox.
            if (BuildingNumber == "000") { //Only show Community Messenger checkbox for buidling 000, district level
                ph_commMessaging.Visible = true;
            }
            else { //Hide it for all other building levels
                ph_commMessaging.Visible = false;
            }
        }
    }
    
}
