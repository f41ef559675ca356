/*
 * Shows and edits breakfast and lunch prices for the selected pricing group, in two GridViews
 * backed by the year's MealPrices_MealDefs table. Editing needs both the Meal_Prices privilege and
 * a district login, and that result is kept in ViewState so it holds across postbacks and controls
 * whether the edit column is shown. A row update stores the student cost in hundredths and the
 * state and federal costs in ten-thousandths, and stamps the row with the current user and time.
 * When the student cost changes, a placeholder appears, and btn_update then rewrites existing
 * lunch transaction amounts from an effective date using every meal definition this user changed
 * today. A hidden field keeps the purchase transaction count, which turns on a confirmation prompt
 * before saving an edited row.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;

using PrireTia;

using GalmeNia;

using TelmeLio;

using SelroTro;

using BririVio;

using MySql.Data.MySqlClient;


public partial class meal_prices : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState because the grids are rebound on later postbacks, which do not re-check
    /// privileges. It reads false when nothing has been stored.
    /// </summary>
    public bool edit_allowed
    {
        set { ViewState["edit_allowed"] = (object)value; }
        get { return (ViewState["edit_allowed"] == null) ? false : (bool)ViewState["edit_allowed"]; }

    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack) // first display only
        {
            // The privilege is checked first, and the district check below can still force false,
            // so editing needs both conditions.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv((int)PrivIndex.Meal_Prices);
            if (edit_allowed == false)
            {
                lbl_Read_Only.Visible = true;
            }

            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                // read only if not logged into district
                edit_allowed = false;
                lbl_Read_Only.Visible = true;
                lbl_Read_Only.Text = "Read Only. Please log into the District to make changes to meal prices.";
            }
            // The groups must be bound and one selected before the price loaders run, because they
            // read SelectedValue and SelectedItem.
            LoadPriceGroups();
            ddl_price_groups.SelectedIndex = 0;
            // The count is captured only on first display and kept in a hidden field, so later
            // postbacks use this value rather than a fresh count.
            int transaction_count = SelroTro.Lunch.GetPurchaseTransactionCount();
            hdn_transaction_count.Value = transaction_count.ToString();
            LoadBreakfastPrices();
            LoadLunchPrices();
            ph_update_transactions.Visible = false;


            string tablename_DayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
            string tablename_SysInfo_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
            // Finds the calendar date of the configured first school day by joining DayNames to
            // the admin info on FirstSchoolDayNumber, formatted mm/dd/yyyy. That date becomes the
            // default effective date for rewriting transactions.
            DataTable dt_query = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(c.DayDate, '%m/%d/%Y') AS DayDate FROM " + tablename_DayNames + " c JOIN " + tablename_SysInfo_AdminInfo + " a ON c.DayNumber = a.FirstSchoolDayNumber;");


            if (dt_query.Rows.Count > 0)
            {
                string first_school_day_date = dt_query.Rows[0]["DayDate"].ToString();
                // The first matching row is used. With no match, the else branch falls back to
                // today's date in m/d/yyyy form.
                txt_price_effective_date.Text = first_school_day_date;
            }
            else
			{
                // This is here because admins did not set "first school day start day"
                txt_price_effective_date.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
            }

            string txt_price_effective_date_id_client = txt_price_effective_date.ClientID.ToString();
            // The client-side IsRequiredDate check runs first, and returning false from onclick
            // cancels the postback.
            btn_update.Attributes.Add("onclick", "return IsRequiredDate('" + txt_price_effective_date_id_client + "');");


            update_panel_main.Update();
        }

    }

    protected void LoadPriceGroups()
    {
        DataTable dt = SelroTro.Lunch.LoadPricingGroups();
        ddl_price_groups.DataValueField = "PricingGroupID";
        ddl_price_groups.DataTextField = "GroupDescription";
        ddl_price_groups.DataSource = dt;
        ddl_price_groups.DataBind();
    }

    /// <summary>
    /// Reloads both grids for the new group and hides any pending prompt to update transactions.
    /// </summary>
    protected void ddl_price_groups_SelectedIndexChanged(Object sender, EventArgs e)
    {
        LoadBreakfastPrices();
        LoadLunchPrices();
        ph_update_transactions.Visible = false;
        update_panel_main.Update();
    }

    protected void LoadBreakfastPrices()
    {
        // SelectedValue is the PricingGroupID bound in LoadPriceGroups.
        int price_group_id = Convert.ToInt32(ddl_price_groups.SelectedValue);
        lbl_breakfast.Text = "Breakfast - " + ddl_price_groups.SelectedItem.Text;
        DataTable dt = Lunch.LoadBreakfastPrices(price_group_id);
        // Column 0 holds the edit command buttons and is shown only to users allowed to edit.
        gv_breakfast.Columns[0].Visible = edit_allowed;
        gv_breakfast.DataSource = dt;
        gv_breakfast.DataBind();
    }

    protected void gv_breakfast_RowEditing(Object sender, GridViewEditEventArgs e)
    {
        // EditIndex is set before rebinding so that the row renders its edit template, and
        // FindControl can locate the text boxes only after that rebind.
        gv_breakfast.EditIndex = e.NewEditIndex;
        LoadBreakfastPrices();
        GridViewRow gr = (GridViewRow)gv_breakfast.Rows[gv_breakfast.EditIndex];
        TextBox t_txt_student_cost = (TextBox)gr.FindControl("txt_student_cost");
        TextBox t_txt_state_cost = (TextBox)gr.FindControl("txt_state_cost");
        TextBox t_txt_fed_cost = (TextBox)gr.FindControl("txt_fed_cost");
        string txt_student_cost_id_client = t_txt_student_cost.ClientID.ToString();
        string txt_state_cost_id_client = t_txt_state_cost.ClientID.ToString();
        string txt_fed_cost_id_client = t_txt_fed_cost.ClientID.ToString();
        // The decimal-place limits of 2 for the student cost and 4 for the state and federal costs
        // match the ×100 and ×10000 scaling in RowUpdating.
        t_txt_student_cost.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + txt_student_cost_id_client + "', 2);");
        t_txt_state_cost.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + txt_state_cost_id_client + "', 4);");
        t_txt_fed_cost.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + txt_fed_cost_id_client + "', 4);");
        // When purchase transactions exist, the Update link in the first cell gets a client
        // handler. It posts "Update$<rowIndex>" to the grid only when ConfirmPriceChange returns
        // true.
        if((Convert.ToInt32(hdn_transaction_count.Value) > 0) && (gr.RowIndex >= 0))
		{
            ((LinkButton)gr.Cells[0].Controls[0]).OnClientClick = "if (ConfirmPriceChange()) {__doPostBack('" + gv_breakfast.UniqueID + "','Update$" + gr.RowIndex.ToString() + "')} else { return false;};";
        }
        t_txt_student_cost.Focus();
    }

    protected void gv_breakfast_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
    {
        gv_breakfast.EditIndex = -1;
        LoadBreakfastPrices();
        update_panel_main.Update();
    }

    protected void gv_breakfast_RowUpdating(Object sender, GridViewUpdateEventArgs e)
    {
        string tablename_MealPrices_MealDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
        // This assumes the session holds a CurrentUserSettings object under "currUserObject".
        string session_user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        int price_group_id = Convert.ToInt32(ddl_price_groups.SelectedValue);
        GridViewRow r = (GridViewRow)gv_breakfast.Rows[e.RowIndex];
        int meal_id = Convert.ToInt32(((Label)r.FindControl("lbl_meal_id")).Text);
        string meal_name = ((TextBox)r.FindControl("txt_meal_name")).Text;
        TextBox t_txt_student_cost = (TextBox)r.FindControl("txt_student_cost");
        // A blank field is saved as zero, and the text box is rewritten so the value can be parsed
        // below.
        if (t_txt_student_cost.Text.Equals(""))
        {
            t_txt_student_cost.Text = "0.00";
        }
        // For example, 2.35 becomes 235. Convert.ToInt32 rounds a leftover fraction to the nearest
        // integer, with ties going to even.
        int student_cost = Convert.ToInt32(Convert.ToDecimal(t_txt_student_cost.Text) * 100); // convert to pennies
        // The hidden original value is scaled the same way, so the comparison below is in cents.
        int student_cost_as_before = Convert.ToInt32(Convert.ToDecimal(((TextBox)r.FindControl("txt_student_cost_original")).Text) * 100); // convert to pennies
        TextBox t_txt_state_cost = (TextBox)r.FindControl("txt_state_cost");
        if (t_txt_state_cost.Text.Equals(""))
        {
            t_txt_state_cost.Text = "0.00";
        }
        // For example, 0.3125 becomes 3125.
        int state_cost = Convert.ToInt32(Convert.ToDecimal(t_txt_state_cost.Text) * 10000);
        TextBox t_txt_fed_cost = (TextBox)r.FindControl("txt_fed_cost");
        if (t_txt_fed_cost.Text.Equals(""))
        {
            t_txt_fed_cost.Text = "0.00";
        }
        int fed_cost = Convert.ToInt32(Convert.ToDecimal(t_txt_fed_cost.Text) * 10000);
        // MealTimeID 0 marks breakfast rows. UpdateUser and UpdateDate are what btn_update later
        // uses to find this user's changes.
        DataAccess.RunNonQueryTransaction("UPDATE " + tablename_MealPrices_MealDefs + " SET StuCost = " + student_cost.ToString() + " , StateCost = " + state_cost.ToString() + " , FedCost = " + fed_cost.ToString() + " , MealName = '" + MySqlHelper.EscapeString(meal_name) + "', UpdateUser = '" + MySqlHelper.EscapeString(session_user) + "' , UpdateDate = Now() WHERE MealTimeID = 0 AND PriceGroupID = " + price_group_id.ToString() + " AND MealID = " + meal_id.ToString() + ";");


        // Only a student cost change shows the transaction-update prompt, because btn_update
        // rewrites transaction amounts from StuCost alone.
        if (student_cost != student_cost_as_before)
        {
            ph_update_transactions.Visible = true;
        }

        // Leaving edit mode before rebinding returns the row to its read-only template.
        gv_breakfast.EditIndex = -1;    // Reset the edit index.
        LoadBreakfastPrices();
        update_panel_main.Update();
    }

    protected void LoadLunchPrices()
    {
        int price_group_id = Convert.ToInt32(ddl_price_groups.SelectedValue);
        lbl_lunch.Text = "Lunch - " + ddl_price_groups.SelectedItem.Text;
        DataTable dt = Lunch.LoadLunchPrices(price_group_id);
        // Column 0 holds the edit command buttons and, as with breakfast, is shown only when
        // editing is allowed.
        gv_lunch.Columns[0].Visible = edit_allowed;
        gv_lunch.DataSource = dt;
        gv_lunch.DataBind();
    }

    protected void gv_lunch_RowEditing(Object sender, GridViewEditEventArgs e)
    {
        // EditIndex is set before rebinding so that the edit template, and its text boxes, exist
        // when FindControl runs.
        gv_lunch.EditIndex = e.NewEditIndex;
        LoadLunchPrices();
        GridViewRow gr = (GridViewRow)gv_lunch.Rows[gv_lunch.EditIndex];
        TextBox t_txt_student_cost = (TextBox)gr.FindControl("txt_student_cost");
        TextBox t_txt_state_cost = (TextBox)gr.FindControl("txt_state_cost");
        TextBox t_txt_fed_cost = (TextBox)gr.FindControl("txt_fed_cost");
        string txt_student_cost_id_client = t_txt_student_cost.ClientID.ToString();
        string txt_state_cost_id_client = t_txt_state_cost.ClientID.ToString();
        string txt_fed_cost_id_client = t_txt_fed_cost.ClientID.ToString();
        t_txt_student_cost.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + txt_student_cost_id_client + "', 2);");
        t_txt_state_cost.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + txt_state_cost_id_client + "', 4);");
        t_txt_fed_cost.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + txt_fed_cost_id_client + "', 4);");
        // Uses the same confirmation guard as breakfast, posting "Update$<rowIndex>" to gv_lunch
        // only when ConfirmPriceChange returns true.
        if ((Convert.ToInt32(hdn_transaction_count.Value) > 0) && (gr.RowIndex >= 0))
        {
            ((LinkButton)gr.Cells[0].Controls[0]).OnClientClick = "if (ConfirmPriceChange()) {__doPostBack('" + gv_lunch.UniqueID + "','Update$" + gr.RowIndex.ToString() + "')} else { return false;};";
        }
        t_txt_student_cost.Focus();
        update_panel_main.Update();
    }

    protected void gv_lunch_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
    {
        gv_lunch.EditIndex = -1;
        LoadLunchPrices();
        update_panel_main.Update();
    }

    protected void gv_lunch_RowUpdating(Object sender, GridViewUpdateEventArgs e)
    {
        string tablename_MealPrices_MealDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
        string session_user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        int price_group_id = Convert.ToInt32(ddl_price_groups.SelectedValue);
        GridViewRow r = (GridViewRow)gv_lunch.Rows[e.RowIndex];
        int meal_id = Convert.ToInt32(((Label)r.FindControl("lbl_meal_id")).Text);
        string meal_name = ((TextBox)r.FindControl("txt_meal_name")).Text;
        TextBox t_txt_student_cost = (TextBox)r.FindControl("txt_student_cost");
        if (t_txt_student_cost.Text.Equals(""))
        {
            t_txt_student_cost.Text = "0.00";
        }
        // The same scaling as breakfast: dollars times 100, rounded to an int.
        int student_cost = Convert.ToInt32(Convert.ToDecimal(t_txt_student_cost.Text) * 100); // convert to pennies
        int student_cost_as_before = Convert.ToInt32(Convert.ToDecimal(((TextBox)r.FindControl("txt_student_cost_original")).Text) * 100); // convert to pennies
        TextBox t_txt_state_cost = (TextBox)r.FindControl("txt_state_cost");
        if (t_txt_state_cost.Text.Equals(""))
        {
            t_txt_state_cost.Text = "0.00";
        }
        // State and federal costs are scaled by 10000, so 0.3125 becomes 3125.
        int state_cost = Convert.ToInt32(Convert.ToDecimal(t_txt_state_cost.Text) * 10000);
        TextBox t_txt_fed_cost = (TextBox)r.FindControl("txt_fed_cost");
        if (t_txt_fed_cost.Text.Equals(""))
        {
            t_txt_fed_cost.Text = "0.00";
        }
        int fed_cost = Convert.ToInt32(Convert.ToDecimal(t_txt_fed_cost.Text) * 10000);

        // MealTimeID 1 marks lunch rows. Otherwise this is the same statement as the breakfast
        // update.
        DataAccess.RunNonQueryTransaction("UPDATE " + tablename_MealPrices_MealDefs + " SET StuCost = " + student_cost.ToString() + " , StateCost = " + state_cost.ToString() + " , FedCost = " + fed_cost.ToString() + " , MealName = '" + MySqlHelper.EscapeString(meal_name) + "', UpdateUser = '" + MySqlHelper.EscapeString(session_user) + "' , UpdateDate = Now() WHERE MealTimeID = 1 AND PriceGroupID = " + price_group_id.ToString() + " AND MealID = " + meal_id.ToString() + ";");

        // As with breakfast, only a student cost change shows the prompt.
        if (student_cost != student_cost_as_before)
        {
            ph_update_transactions.Visible = true;
        }
        gv_lunch.EditIndex = -1;    // Reset the edit index.
        LoadLunchPrices();
        update_panel_main.Update();
    }

    protected void btn_update_OnClick(Object sender, EventArgs e)
    {
        string tablename_MealPrices_MealDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
        string tablename_StudentLunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string session_user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // Today's date is built as m/d/yyyy and then converted to MySQL form, so the query below
        // matches any update made since midnight.
        string tdate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        tdate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(tdate); // get date back to MySQL friendly date
        string txt_price_effective_date_server = txt_price_effective_date.Text;
        txt_price_effective_date_server = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_price_effective_date_server);

        // Selects every meal definition row this user updated today, in any price group and for
        // either meal time. That includes rows where only the state or federal cost changed.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT PriceGroupID , MealTimeID , MealID , StuCost FROM " + tablename_MealPrices_MealDefs + " WHERE UpdateUser = '" + MySqlHelper.EscapeString(session_user) + "' AND UpdateDate >= '" + tdate + "';");
        string tsql_price_breakfast = "";
        string tsql_price_lunch = "";
        for (int x = 0; x < dt.Rows.Count; x++)
        {
            int price_group = Convert.ToInt32(dt.Rows[x]["PriceGroupID"]);
            int meal_time = Convert.ToInt32(dt.Rows[x]["MealTimeID"]);
            int meal_id = Convert.ToInt32(dt.Rows[x]["MealID"]);
            int stu_cost = Convert.ToInt32(dt.Rows[x]["StuCost"]);
            // For example, a StuCost of 235 is written to transactions as -235.
            stu_cost *= -1; // the amount entered is always a negative in the transaction table

            // 0 = breakfast, 1 = lunch
            if (meal_time == 0)
            {
                // A breakfast transaction type is the meal ID plus 100, and a lunch type is the
                // meal ID plus 200. So meal 3 matches type 103 for breakfast and 203 for lunch.
                int transaction_type = meal_id + 100;
                // meal_price only breakfast 
                tsql_price_breakfast = tsql_price_breakfast + "UPDATE " + tablename_StudentLunchTransactions + " SET Amount = " + stu_cost.ToString() + " , POSLocation = '" + MySqlHelper.EscapeString(session_user) + "' , UpdateDate = Now() WHERE PriceGroup = " + price_group.ToString() + " AND TransactionType = " + transaction_type.ToString() + " AND IsBeenDeleted = 0 AND TransactionDate >= '" + MySqlHelper.EscapeString(txt_price_effective_date_server) + "';";
            }
            else
            {
                int transaction_type = meal_id + 200;
                // meal_price only lunch 
                tsql_price_lunch = tsql_price_lunch + "UPDATE " + tablename_StudentLunchTransactions + " SET Amount = " + stu_cost.ToString() + " , POSLocation = '" + MySqlHelper.EscapeString(session_user) + "' , UpdateDate = Now() WHERE PriceGroup = " + price_group.ToString() + " AND TransactionType = " + transaction_type.ToString() + " AND IsBeenDeleted = 0 AND TransactionDate >= '" + MySqlHelper.EscapeString(txt_price_effective_date_server) + "';";
            }
        }

        // All breakfast statements come first, then all lunch statements. They are sent together
        // in one RunNonQueryTransaction call, and nothing is sent when no rows were found.
        string tsql = tsql_price_breakfast + tsql_price_lunch;

        if (tsql != "")
        {
            DataAccess.RunNonQueryTransaction(tsql);
        }
        // The prompt is hidden whether or not any statements ran.
        ph_update_transactions.Visible = false;
        update_panel_main.Update();
    }
}
