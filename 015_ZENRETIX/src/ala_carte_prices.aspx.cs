/*
 * Runs a page where users view and edit à la carte prices for breakfast and lunch in each pricing
 * group, and then push the new prices onto existing purchase transactions. On the first request,
 * Page_Load works out edit rights, fills the pricing group list, loads both grids and sets a
 * default effective date. The two grid regions follow the same load, edit, cancel and update cycle
 * against MealPrices_AlaCarteDefs, with MealTimeID 0 for breakfast and 1 for lunch.
 * btn_update_OnClick then reads back the rows this user saved today and rewrites matching
 * StudentLunchTransactions rows from the effective date onward. Edit rights persist across
 * postbacks in ViewState through edit_allowed, and the transaction count persists in a hidden
 * field.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MySql.Data.MySqlClient;
using TelmeLio;
using SelroTro;
using PrireTia;
using GalmeNia;


public class ala_carte_prices : System.Web.UI.Page
{
    /// <summary>
    /// Control fields are bound to the server controls of the same IDs in the page markup; the code
    /// below reads and sets them on every postback.
    /// </summary>
    protected Label lbl_Read_Only;
    protected UpdatePanel update_panel_main;
    /// <summary>
    /// Holds the district purchase transaction count, read on the first request, so later edit
    /// postbacks can decide whether to ask for confirmation without querying again.
    /// </summary>
    protected HiddenField hdn_transaction_count;
    protected Label lbl_price_groups;
    protected DropDownList ddl_price_groups;
    protected Button btn_print;
    protected PlaceHolder ph_update_transactions;
    protected Label lbl_message;
    protected Label lbl_message2;
    protected Label lbl_price_effective_date;
    protected TextBox txt_price_effective_date;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Button btn_update;
    protected Panel pnl_breakfast;
    protected Label lbl_breakfast;
    protected GridView gv_breakfast;
    protected Panel pnl_lunch;
    protected Label lbl_lunch;
    protected GridView gv_lunch;
    protected progress ucProgress;

    // PAGE LOAD
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Stored through the edit_allowed property into ViewState, so it is set only on this
            // first request and survives later postbacks.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(9);

            // if the user doesn't have priv to edit maintenance items...
            if (!edit_allowed)
            {
                // ...display the read only message
                lbl_Read_Only.Visible = true;
            }

            // if not logged into the district alacarte prices should be read only
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                // Not being logged into the district overrides any privilege, so editing is off
                // even for users who hold privilege 9.
                edit_allowed = false;
                lbl_Read_Only.Visible = true;
                lbl_Read_Only.Text = "Read Only. Please log into the District to make changes to A La Carte prices.";
            }

            // The list must be bound and given a selection before the grids load, because both
            // loaders read SelectedValue and SelectedItem.
            DataTable available_price_groups_data = Lunch.LoadPricingGroups();
            ddl_price_groups.DataValueField = "PricingGroupID";
            ddl_price_groups.DataTextField = "GroupDescription";
            ddl_price_groups.DataSource = available_price_groups_data;
            ddl_price_groups.DataBind();
            ddl_price_groups.SelectedIndex = 0;

            // Once saved in hdn_transaction_count, a count above zero makes the row editors add a
            // confirmation step to their Update links.
            int purchase_transaction_cnt = Lunch.GetPurchaseTransactionCount();
            // count the purchase transactions and save them to a hidden field
            hdn_transaction_count.Value = purchase_transaction_cnt.ToString();
            
            // load then prices for the selected pricing group
            LoadBreakfastPrices();
            // Both grids hide their edit column here when edit_allowed is false, so read-only
            // users get no edit links.
            LoadLunchPrices();

            // hide the updating table name message
            ph_update_transactions.Visible = false;

            // get minimum date for calendar
            string DayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
            // The effective date defaults to the school year's first school day, found by joining
            // the DayNames calendar to FirstSchoolDayNumber in the admin info table.
            string AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
            string first_school_day_query = "SELECT DATE_FORMAT(c.DayDate, '%m/%d/%Y') AS DayDate FROM " + DayNames + @" c JOIN " + AdminInfo + @" a ON c.DayNumber = a.FirstSchoolDayNumber;";
            DataTable date_table = DataAccess.RunSqlQuerywithDataTable(first_school_day_query);
            if (date_table.Rows.Count > 0)
            {
                // DATE_FORMAT with %m/%d/%Y gives a zero-padded month and day; only the first
                // matching row is used.
                string effective_date = date_table.Rows[0]["DayDate"].ToString();
                txt_price_effective_date.Text = effective_date;
            }
            else
            {
                // Without a first school day, today's date is used in month/day/year order; unlike
                // the query result, month and day are not zero-padded.
                txt_price_effective_date.Text = (DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString());
            }
            string txt_date_id = txt_price_effective_date.ClientID.ToString();
            // The client script IsRequiredDate gets the rendered ClientID of the date box, and
            // when it returns false the update button does not post back.
            btn_update.Attributes.Add("onclick", "return IsRequiredDate('" + txt_date_id + "');");
            update_panel_main.Update();
        }
    }

    // change price group to return the correct breakfast and lunch prices
    protected void ddl_price_groups_SelectedIndexChanged(object sender, EventArgs e)
    {
        // reload these gridviews given the new price group
        LoadBreakfastPrices();
        // Both grids reload because they are keyed on the selected pricing group; any open edit
        // row is not reset here.
        LoadLunchPrices();
        // hide the updating table name message
        ph_update_transactions.Visible = false;
        // Every handler ends by asking the main update panel to re-render so the changed grids and
        // messages reach the browser.
        update_panel_main.Update();
    }

    
    #region BREAKFAST
    // loads the gridview with the ala carte items for the selected pricing group
    protected void LoadBreakfastPrices()
    {
        // SelectedValue is the PricingGroupID bound in Page_Load; the loader fails if it is not an
        // integer.
        int price_group_id = Convert.ToInt32(ddl_price_groups.SelectedValue);
        lbl_breakfast.Text = "Breakfast - " + ddl_price_groups.SelectedItem.Text;
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        // Lunch.LoadBreakfastAlaCartePrices is handed the group, the session's currentSQLYear and
        // a fresh connection; the returned table must contain AlaCarteID and IsUsed columns.
        DataTable breakfast_data = Lunch.LoadBreakfastAlaCartePrices(price_group_id, currentSQLYear, conn);

        string StudentLunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        // Breakfast à la carte purchases are stored with transaction types 120 to 180; only rows
        // that are not deleted and belong to this pricing group count.
        string transaction_check_sql = "SELECT TransactionType FROM " + StudentLunchTransactions + @" WHERE TransactionType BETWEEN 120 AND 180 AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + ";";
        DataTable transaction_check_data = DataAccess.RunSqlQuerywithDataTable(transaction_check_sql);

        for (int i = 0; i < breakfast_data.Rows.Count; i++)
        {
            // An item's transaction type is its AlaCarteID plus 121, so AlaCarteID 4 maps to type
            // 125; a matching live transaction marks the item as used.
            int a_la_carte_id = Convert.ToInt32(breakfast_data.Rows[i]["AlaCarteID"]) + 121;
            if (transaction_check_data.Select("TransactionType = " + a_la_carte_id.ToString()).Length != 0)
            {
                // IsUsed = 1 later locks the item name in the editor, so an item already bought
                // keeps its name.
                breakfast_data.Rows[i]["IsUsed"] = 1;
            }
        }
        // The first column holds the Edit/Update link buttons, so hiding it removes editing for
        // read-only users.
        gv_breakfast.Columns[0].Visible = edit_allowed;
        gv_breakfast.DataSource = breakfast_data;
        gv_breakfast.DataBind();
    }

    // select the row to edit
    protected void gv_breakfast_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // puts the grid into edit mode
        gv_breakfast.EditIndex = e.NewEditIndex;
        // reload the table with the correct data
        LoadBreakfastPrices();
        // The grid has to be rebound after EditIndex is set so this row is built from its edit
        // template; before the rebind the edit-only controls do not exist.
        GridViewRow row = gv_breakfast.Rows[gv_breakfast.EditIndex];
        // find controls
        Label lbl_is_used = (Label)row.FindControl("lbl_is_used");
        // The editor expects lbl_is_used, lbl_item_name, txt_item_name and txt_student_cost in the
        // edit template; a missing control gives a null reference below.
        Label lbl_item_name = (Label)row.FindControl("lbl_item_name");
        TextBox txt_item_name = (TextBox)row.FindControl("txt_item_name");
        TextBox student_cost = (TextBox)row.FindControl("txt_student_cost");
        // hide/display text/textbox
        if (Convert.ToBoolean(Convert.ToInt32(lbl_is_used.Text)))
        {
            // A used item shows its name as a fixed label, and focus goes to the price instead.
            lbl_item_name.Visible = true;
            txt_item_name.Visible = false;
            student_cost.Focus();
        }
        else
        {
            lbl_item_name.Visible = false;
            // An item not yet used can be renamed, so its name box is shown and focused.
            txt_item_name.Visible = true;
            txt_item_name.Focus();
        }
        // validate cost textboxes as they are updated
        string txt_cost_id = student_cost.ClientID.ToString();
        // All three cost boxes get the same client check, VerifyDecimalPlaces with two places,
        // when they lose focus.
        student_cost.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + txt_cost_id + "', 2);");
        AddVerifyDecimalPlaces(row, "txt_student_cost_reduced");
        AddVerifyDecimalPlaces(row, "txt_student_cost_free");
        // add onclick to update button if a transaction exist within the district for any pricing group
        if (Convert.ToInt32(hdn_transaction_count.Value) > 0 && row.RowIndex >= 0)
        {
            ((LinkButton)row.Cells[0].Controls[0]).OnClientClick = "if (ConfirmPriceChange()) {__doPostBack('" + gv_breakfast.UniqueID + "','Update$" + row.RowIndex.ToString() + "')} else { return false;};";
        }
        update_panel_main.Update();
    }

    // if cancel changes make only old data shows
    protected void gv_breakfast_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // An EditIndex of -1 leaves edit mode, and the rebind restores the stored values and
        // throws away the typed ones.
        gv_breakfast.EditIndex = -1;
        LoadBreakfastPrices();
        update_panel_main.Update();
    }

    // update the edited row
    protected void gv_breakfast_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // get the table
        string AlaCarteDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
        // get the name of the person making the change
        string cashier_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // The update is scoped to the currently selected pricing group, so the group must not
        // change between editing and saving.
        int price_group_id = Convert.ToInt32(ddl_price_groups.SelectedValue);
        
        // get controls
        GridViewRow row = gv_breakfast.Rows[e.RowIndex];
        // The row is matched on the hidden AlaCarteID label, not on the grid row index.
        int a_la_carte_id = Convert.ToInt32(((Label)row.FindControl("lbl_ala_carte_id")).Text);
        string item_name = ((TextBox)row.FindControl("txt_item_name")).Text;
        item_name = item_name.Trim();
        // Empty names are written as SQL NULL; any other name is passed through
        // Common_thread_safe.StringCleaner and then quoted.
        item_name = Common_thread_safe.StringCleaner(item_name);
        if (item_name != "")
        {
            item_name = "'" + item_name + "'";
        }
        else
        {
            item_name = "NULL";
        }

        TextBox student_cost_box = (TextBox)row.FindControl("txt_student_cost");
        if (student_cost_box.Text.Equals(""))
        {
            // A blank main cost is saved as zero rather than NULL, unlike the reduced and free
            // costs.
            student_cost_box.Text = "0.00";
        }
        // Prices are stored as whole cents: "1.50" becomes 150. Convert.ToInt32 rounds any third
        // decimal place instead of truncating it.
        int StuCost = Convert.ToInt32(Convert.ToDecimal(student_cost_box.Text) * 100);
        // The *_original boxes keep the values as loaded, so the code can tell whether a cost
        // actually changed.
        int StuCost_original = Convert.ToInt32(Convert.ToDecimal(((TextBox)row.FindControl("txt_student_cost_original")).Text) * 100);
        string StuCostReduced = OptionalCostToSql(((TextBox)row.FindControl("txt_student_cost_reduced")).Text);
        // Reduced and free costs use OptionalCostToSql, so blank or non-numeric input is saved as
        // NULL.
        string StuCostFree = OptionalCostToSql(((TextBox)row.FindControl("txt_student_cost_free")).Text);
        string StuCostReduced_original = OptionalCostToSql(((TextBox)row.FindControl("txt_student_cost_reduced_original")).Text);
        string StuCostFree_original = OptionalCostToSql(((TextBox)row.FindControl("txt_student_cost_free_original")).Text);
        // The WHERE clause picks the breakfast row (MealTimeID 0) for this group and item, and
        // records who changed it and when, which btn_update_OnClick later depends on.
        string breakfast_update = @"UPDATE " + AlaCarteDefs + " SET StuCost = " + StuCost.ToString() + " , StuCostReduced = " + StuCostReduced + " , StuCostFree = " + StuCostFree + " , ItemName = " + item_name + " , UpdateUser = '" + MySqlHelper.EscapeString(cashier_name ?? "") + @"' , UpdateDate = Now() WHERE MealTimeID = 0 AND PriceGroupID = " + price_group_id.ToString() + @" AND AlaCarteID = " + a_la_carte_id.ToString() + ";";

        // update the table
        DataAccess.RunNonQueryTransaction(breakfast_update);

        // if an item was changed show a msg
        if (StuCost != StuCost_original || StuCostReduced != StuCostReduced_original || StuCostFree != StuCostFree_original)
        {
            // The message appears only when a cost changed; renaming alone does not ask the user
            // to update transactions. Reduced and free costs are compared as their SQL text, so
            // NULL against NULL counts as unchanged.
            ph_update_transactions.Visible = true;
        }
        gv_breakfast.EditIndex = -1;
        LoadBreakfastPrices();
        update_panel_main.Update();
    }
    #endregion BREAKFAST

    #region LUNCH
    // loads the gridview with the ala carte items for the selected pricing group
    protected void LoadLunchPrices()
    {
        // Same as the breakfast loader, but for lunch items, with MealTimeID 1 on the saving side.
        int price_group_id = Convert.ToInt32(ddl_price_groups.SelectedValue);
        lbl_lunch.Text = "Lunch - " + ddl_price_groups.SelectedItem.Text;
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        DataTable lunch_data = Lunch.LoadLunchAlaCartePrices(price_group_id, currentSQLYear, conn);

        string StudentLunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        // Lunch à la carte purchases are stored with transaction types 220 to 280 for this pricing
        // group.
        string transaction_check_sql = "SELECT TransactionType FROM " + StudentLunchTransactions + @" WHERE TransactionType BETWEEN 220 AND 280 AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + ";";
        DataTable transaction_check_data = DataAccess.RunSqlQuerywithDataTable(transaction_check_sql);

        for (int i = 0; i < lunch_data.Rows.Count; i++)
        {
            // The lunch transaction type is AlaCarteID plus 221, so AlaCarteID 4 maps to type 225.
            int a_la_carte_id = Convert.ToInt32(lunch_data.Rows[i]["AlaCarteID"]) + 221;
            if (transaction_check_data.Select("TransactionType = " + a_la_carte_id.ToString()).Length != 0)
            {
                lunch_data.Rows[i]["IsUsed"] = 1;
            }
        }
        // The first column carries the edit links, as in the breakfast grid.
        gv_lunch.Columns[0].Visible = edit_allowed;
        gv_lunch.DataSource = lunch_data;
        gv_lunch.DataBind();
    }

    // select the row to edit
    protected void gv_lunch_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // puts the grid into edit mode
        gv_lunch.EditIndex = e.NewEditIndex;
        // reload the table with the correct data
        LoadLunchPrices();
        // The grid must be rebound after EditIndex is set so this row uses the edit template.
        GridViewRow row = gv_lunch.Rows[gv_lunch.EditIndex];
        // find controls
        Label lbl_is_used = (Label)row.FindControl("lbl_is_used");
        Label lbl_item_name = (Label)row.FindControl("lbl_item_name");
        TextBox txt_item_name = (TextBox)row.FindControl("txt_item_name");
        TextBox student_cost = (TextBox)row.FindControl("txt_student_cost");
        // hide/display text/textbox
        if (Convert.ToBoolean(Convert.ToInt32(lbl_is_used.Text)))
        {
            // A used lunch item keeps its name locked, and only the costs can be edited.
            lbl_item_name.Visible = true;
            txt_item_name.Visible = false;
            student_cost.Focus();
        }
        else
        {
            lbl_item_name.Visible = false;
            txt_item_name.Visible = true;
            txt_item_name.Focus();
        }
        // validate cost textboxes as they are updated
        string txt_cost_id = student_cost.ClientID.ToString();
        // All three lunch cost boxes get the two-decimal client check when they lose focus.
        student_cost.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + txt_cost_id + "', 2);");
        AddVerifyDecimalPlaces(row, "txt_student_cost_reduced");
        AddVerifyDecimalPlaces(row, "txt_student_cost_free");
        // add onclick to update button if a transaction exist within the district for any pricing group
        if (Convert.ToInt32(hdn_transaction_count.Value) > 0 && row.RowIndex >= 0)
        {
            ((LinkButton)row.Cells[0].Controls[0]).OnClientClick = "if (ConfirmPriceChange()) {__doPostBack('" + gv_lunch.UniqueID + "','Update$" + row.RowIndex.ToString() + "')} else { return false;};";
        }
        update_panel_main.Update();
    }

    // if cancel changes make only old data shows
    protected void gv_lunch_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // Resets edit mode and rebinds, so unsaved edits to the lunch row are dropped.
        gv_lunch.EditIndex = -1;
        LoadLunchPrices();
        update_panel_main.Update();
    }

    // update the edited row
    protected void gv_lunch_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // get the table
        string AlaCarteDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
        // get the name of the person making the change
        string cashier_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // Like the breakfast save, this uses the selected pricing group, and the row is matched by
        // its AlaCarteID label.
        int price_group_id = Convert.ToInt32(ddl_price_groups.SelectedValue);

        // get controls
        GridViewRow row = gv_lunch.Rows[e.RowIndex];
        int a_la_carte_id = Convert.ToInt32(((Label)row.FindControl("lbl_ala_carte_id")).Text);
        string item_name = ((TextBox)row.FindControl("txt_item_name")).Text;
        item_name = item_name.Trim();
        // A blank name is saved as NULL; otherwise the cleaned name is quoted.
        item_name = Common_thread_safe.StringCleaner(item_name);
        if (item_name != "")
        {
            item_name = "'" + item_name + "'";
        }
        else
        {
            item_name = "NULL";
        }

        TextBox student_cost_box = (TextBox)row.FindControl("txt_student_cost");
        if (student_cost_box.Text.Equals(""))
        {
            // A blank lunch cost is saved as 0 cents.
            student_cost_box.Text = "0.00";
        }
        // Decimal dollars become integer cents, so 2.25 becomes 225.
        int StuCost = Convert.ToInt32(Convert.ToDecimal(student_cost_box.Text) * 100);
        int StuCost_original = Convert.ToInt32(Convert.ToDecimal(((TextBox)row.FindControl("txt_student_cost_original")).Text) * 100);
        string StuCostReduced = OptionalCostToSql(((TextBox)row.FindControl("txt_student_cost_reduced")).Text);
        // Blank or unparseable reduced and free costs become NULL.
        string StuCostFree = OptionalCostToSql(((TextBox)row.FindControl("txt_student_cost_free")).Text);
        string StuCostReduced_original = OptionalCostToSql(((TextBox)row.FindControl("txt_student_cost_reduced_original")).Text);
        string StuCostFree_original = OptionalCostToSql(((TextBox)row.FindControl("txt_student_cost_free_original")).Text);
        // Here MealTimeID = 1 selects the lunch definition row; UpdateUser and UpdateDate are
        // stamped so the transaction update can find this change later.
        string breakfast_update = @"UPDATE " + AlaCarteDefs + " SET StuCost = " + StuCost.ToString() + " , StuCostReduced = " + StuCostReduced + " , StuCostFree = " + StuCostFree + " , ItemName = " + item_name + " , UpdateUser = '" + MySqlHelper.EscapeString(cashier_name ?? "") + @"' , UpdateDate = Now() WHERE MealTimeID = 1 AND PriceGroupID = " + price_group_id.ToString() + @" AND AlaCarteID = " + a_la_carte_id.ToString() + ";";
        // update the table
        DataAccess.RunNonQueryTransaction(breakfast_update);
        // if an item was changed show a msg
        if (StuCost != StuCost_original || StuCostReduced != StuCostReduced_original || StuCostFree != StuCostFree_original)
        {
            // Only cost differences show the prompt to update transactions.
            ph_update_transactions.Visible = true;
        }
        gv_lunch.EditIndex = -1;
        LoadLunchPrices();
        update_panel_main.Update();
    }
    #endregion LUNCH

    #region UPDATE TRANSACTIONS
    // update purchase transactions to reflect the changes made to ALA CARTE PRICES
    protected void btn_update_OnClick(object sender, EventArgs e)
    {
        // The changes to apply are found from the definitions table rather than from the grids, so
        // every row this user saved today is included, across all pricing groups and both meals.
        string AlaCarteDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
        string StudentLunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string cashier_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        // Today's date is built in month/day/year order and then converted by
        // Common_thread_safe.ReformatDateForMySQL, so it can be compared with UpdateDate.
        date = Common_thread_safe.ReformatDateForMySQL(date);
        string date_effective = txt_price_effective_date.Text;
        date_effective = Common_thread_safe.ReformatDateForMySQL(date_effective);
        // The effective date from the text box is converted the same way and escaped before it is
        // placed in SQL.
        date_effective = MySqlHelper.EscapeString(date_effective ?? "");
        string cashier_name_sql = MySqlHelper.EscapeString(cashier_name ?? "");
        // get new prices for alacarte items by the person making the change
        string sql = @"SELECT PriceGroupID , MealTimeID , AlaCarteID , StuCost FROM " + AlaCarteDefs + @" WHERE UpdateUser = '" + cashier_name_sql + @"' AND UpdateDate >= '" + date + @"';";
        // Rows saved by this user since the start of today are returned, including rows saved
        // before the latest edit.
        DataTable alacarte_data = DataAccess.RunSqlQuerywithDataTable(sql);
        // initialize strings for breakfast and aus update sql
        string breakfast_update = "";
        // Breakfast and lunch statements are collected separately, and the breakfast ones run
        // first.
        string aus_update = "";
        // run through the changes and build the appropriate update string for each item
        for (int i = 0; i < alacarte_data.Rows.Count; i++)
        {
            int price_group_id = Convert.ToInt32(alacarte_data.Rows[i]["PriceGroupID"]);
            int meal_time_id = Convert.ToInt32(alacarte_data.Rows[i]["MealTimeID"]);
            int a_la_carte_id = Convert.ToInt32(alacarte_data.Rows[i]["AlaCarteID"]);
            // StuCost is in cents, and the transactions store the negated amount, so a cost of 150
            // is written as -150.
            int amount = Convert.ToInt32(alacarte_data.Rows[i]["StuCost"]);
            // negate amount
            amount = amount * -1;
            // build the string
            //  determine breakfast or lunch
            if (meal_time_id == 0)
            {
                // Breakfast rows map to transaction type AlaCarteID plus 121, the same mapping the
                // breakfast grid uses to flag items as used.
                int transaction_type = a_la_carte_id + 121;

                // Only live transactions of this group and type dated on or after the effective
                // date are repriced; POSLocation is set to the user's name.
                breakfast_update = breakfast_update + "UPDATE " + StudentLunchTransactions + " SET Amount = " + amount.ToString() + " , POSLocation = '" + cashier_name_sql + @"' , UpdateDate = Now() WHERE PriceGroup = " + price_group_id.ToString() + " AND TransactionType = " + transaction_type.ToString() + " AND IsBeenDeleted = 0 AND TransactionDate >= '" + date_effective + "';";

                // Lunch.BuildRepriceStatusPricedAlaCartesSql gets the table, a filter on alias t
                // that matches the UPDATE above, the t.LunchStatus column and the user name; its
                // SQL is added after the UPDATE.
                breakfast_update += Lunch.BuildRepriceStatusPricedAlaCartesSql(
                    StudentLunchTransactions,
                    "t.PriceGroup = " + price_group_id.ToString() + " AND t.TransactionType = " + transaction_type.ToString() + " AND t.TransactionDate >= '" + date_effective + "'",
                    "t.LunchStatus",
                    cashier_name);
            }
            else
            {
                // Any meal time other than 0 is treated as lunch, using AlaCarteID plus 221.
                int transaction_type = a_la_carte_id + 221;

                aus_update = aus_update + "UPDATE " + StudentLunchTransactions + " SET Amount = " + amount.ToString() + " , POSLocation = '" + cashier_name_sql + @"' , UpdateDate = Now() WHERE PriceGroup = " + price_group_id.ToString() + " AND TransactionType = " + transaction_type.ToString() + " AND IsBeenDeleted = 0 AND TransactionDate >= '" + date_effective + "';";

                // The same helper call as for breakfast, with the lunch transaction type in the
                // filter.
                aus_update += Lunch.BuildRepriceStatusPricedAlaCartesSql(
                    StudentLunchTransactions,
                    "t.PriceGroup = " + price_group_id.ToString() + " AND t.TransactionType = " + transaction_type.ToString() + " AND t.TransactionDate >= '" + date_effective + "'",
                    "t.LunchStatus",
                    cashier_name);
            }
        }
        // build whole string
        string update = breakfast_update + aus_update;
        // if string isn't blank run the update
        if (update != "")
        {
            // All statements go in one call to RunNonQueryTransaction; when no rows were found,
            // nothing is run.
            DataAccess.RunNonQueryTransaction(update);
        }
        // hide the updating table name message
        ph_update_transactions.Visible = false;
        // load the gridviews
        LoadBreakfastPrices();
        LoadLunchPrices();
        update_panel_main.Update();
    }
    #endregion UPDATE TRANSACTIONS

    #region OTHER METHODS
    // validate cost textbox as it is updated
    protected void AddVerifyDecimalPlaces(GridViewRow row, string textbox_id)
    {
        // The control must exist in the row's current template; these IDs are only present in the
        // edit template.
        TextBox the_control = (TextBox)row.FindControl(textbox_id);
        the_control.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + the_control.ClientID + "', 2);");
    }

    // cents as integer, or NULL when blank or not a number
    protected string OptionalCostToSql(string cost_text)
    {
        // A null value is treated as blank, and surrounding spaces are trimmed before parsing.
        cost_text = (cost_text ?? "").Trim();
        decimal parsed;
        // Blank or unparseable text gives the SQL literal NULL instead of throwing, so "abc" is
        // stored as NULL.
        if (cost_text == "" || !decimal.TryParse(cost_text, out parsed))
        {
            return "NULL";
        }
        // Parsed dollars become cents, so "0.5" gives "50"; TryParse uses the current culture's
        // number format.
        return Convert.ToInt32(parsed * 100).ToString();
    }
    #endregion OTHER METHODS

    #region PUBLIC PROPERTIES
    /// <summary>
    /// Keeps edit rights in ViewState so they survive postbacks without checking privileges again;
    /// the getter returns false until a value has been set.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            return (bool)ViewState["edit_allowed"];
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }
    #endregion PUBLIC PROPERTIES
}
