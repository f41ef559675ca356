/*
 * Shows the student cash account ledger for one building: a transaction grid and a running
 * balance. On first load it stores the user's edit right in view state and, in district mode,
 * fills the building dropdown, then calls both loaders. Changing the building or toggling a row's
 * deleted flag calls both loaders again, so the grid and the balance stay in step. Each handler
 * picks the same year-and-building CashAccounts table, from the dropdown in district mode and from
 * the default otherwise. Amounts are kept as whole pennies and divided by 100 for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI.Adapters;
using TelmeLio;
using evrevio;

public partial class student_cash_account : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState so it survives postbacks, because Page_Load only sets it on the first
    /// request; the getter returns false until it has been set.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
                return false;
            return (bool)ViewState["edit_allowed"];
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The privilege is read once per page visit, and later postbacks reuse the ViewState
            // copy.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(9);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }


            if (Lic_Specs.LoggedIntoDistrict())
            {
                ph_building.Visible = true;

                // The session value must be a boxed Int16, since unboxing to any other type, or
                // from null, throws.
                Int16 buildingsCount = (Int16)Session["numOfZENRETIX_Buildings"];

                for (int i = 0; i < buildingsCount; i++)
                {
                    // Each item shows "number - name" and carries the building number as its
                    // value, which the loaders turn into a table name.
                    ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
                }
                // Dropping the district entry leaves only buildings, so index 0 selects the first
                // real building.
                ddl_building.Items.Remove(ddl_building.Items.FindByValue("000"));      // Remove District Code
                ddl_building.SelectedIndex = 0;
            }

            // Both loaders read ddl_building.SelectedValue in district mode, so they must run
            // after the dropdown is filled.
            LoadStudentCashTransactions();
            LoadStudentCashBalance();
        }
    }

    /// <summary>
    /// Reloads the grid and balance for the newly chosen building, then refreshes the top panel.
    /// </summary>
    protected void ddl_building_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudentCashTransactions();
        LoadStudentCashBalance();
        update_panel_top.Update();
    }

    protected void LoadStudentCashTransactions()
    {
        string mealTransactionTypesTablename = "static_lunchtransactiontypes";
       
        
        string cashAccountsTablename = ""; 
        
        // The year's price definitions, used only to name breakfast and school meal purchases
        // below.
        string mealPricesTablename = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");


        if (Lic_Specs.LoggedIntoDistrict())
        {
            cashAccountsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts", Convert.ToInt32(ddl_building.SelectedValue));
        }
        else
        {
            cashAccountsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts");
        }


        // Lists every student row, including soft-deleted ones, newest first with ties broken by
        // sequence id. TransactionDate is a formatted string, so the raw date is kept in
        // TransactionDateOrderBy. Description is filled only for types 0, 21, 22 and 23. Purchase
        // is filled only for the listed 100s and 200s codes and is otherwise 24 spaces, which the
        // loop below may overwrite.
        string sql_cmd = "SELECT t.AutoSequenceID " +
	                          ", Date_Format(t.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
	                          ", t.TransactionDate AS TransactionDateOrderBy " +
                              ", CAST(t.Amount AS Decimal) AS Amount " +
                              ", t.TransactionType " +
	                          ", (CASE WHEN t.TransactionType IN (0,21,22,23) THEN x.LunchTransactionTypeDescription ELSE '' END) AS TransactionTypeDescription " +
	                          ", (CASE WHEN t.TransactionType IN (100,101,102,103,104,105,106,107,108,109,110,111,200,201,202,203,204,205,206,207,208,209,210,211) THEN x.LunchTransactionTypeDescription ELSE SPACE(24) END) AS Purchase " +
                              ", t.IsBeenDeleted " +
                              ", t.POSLocation " +
                              ", t.IsPOSBeenProcessed " +
                              ", t.PriceGroup " +
                              ", t.CheckNumber " +
                              ", Date_Format(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                         "FROM " + cashAccountsTablename + @" t 
                         LEFT JOIN " + mealTransactionTypesTablename + @" x 
                         ON x.LunchTransactionType = t.TransactionType
                         WHERE t.AccountType='Student'
                         ORDER BY t.TransactionDate DESC, t.AutoSequenceID DESC;";
        DataTable ds = DataAccess.RunSqlQuerywithDataTable(sql_cmd);

        // Names purchases with types 120 to 180 by matching a MealTimeID 0 price row in the same
        // price group whose AlaCarteID is the type minus 121. For example, type 125 matches
        // AlaCarteID 4. Type 120 is always labelled Miscellaneous.
        string meal_transactions_sql_cmd = "SELECT t.AutoSequenceID " +
                                                    ", t.TransactionDate " +
                                                    ", t.TransactionType " +
                                                    ", a.MealTimeID " +
                                                    ", a.AlaCarteID " +
                                                    ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName " +
                                            "FROM " + cashAccountsTablename + @" t 
                                            LEFT JOIN " + mealPricesTablename + @" a 
                                            ON t.TransactionType = a.AlaCarteID+121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID=0
                                            WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.AccountType='Student';";
        DataTable dt_breakfast = DataAccess.RunSqlQuerywithDataTable(meal_transactions_sql_cmd);

        // Same lookup for types 220 and up against MealTimeID 1, using an offset of 221: type 230
        // matches AlaCarteID 9. Types 220, 221 and 222 get fixed names instead.
        string schoolmeal_transactions_sql_cmd = "SELECT t.AutoSequenceID " +
                                                    ", t.TransactionDate " +
                                                    ", t.TransactionType " +
                                                    ", a.MealTimeID " +
                                                    ", a.AlaCarteID " +
                                                    ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN t.TransactionType = 221 THEN 'Student Second Lunch' WHEN t.TransactionType = 222 THEN 'Program Lunch' ELSE a.ItemName END) AS ItemName " +
                                                "FROM " + cashAccountsTablename + @" t 
                                                LEFT JOIN " + mealPricesTablename + @" a 
                                                ON t.TransactionType = a.AlaCarteID+221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID=1  
                                                WHERE t.TransactionType >= 220 AND t.AccountType='Student';";
        DataTable dt_schoolmeal = DataAccess.RunSqlQuerywithDataTable(schoolmeal_transactions_sql_cmd);

        // Each row of the main result is enriched in place. Rows matched in neither lookup keep
        // the Purchase value from the main query.
        for (int row = 0; row < ds.Rows.Count; row++)
        {
            int AutoSequenceID = Convert.ToInt32(ds.Rows[row]["AutoSequenceID"]);
            int amount = Convert.ToInt32(ds.Rows[row]["Amount"]);
            // A DataTable.Select filter expression, which finds the purchase-name row with the
            // same sequence id.
            string filter = "AutoSequenceID = " + AutoSequenceID.ToString();


            DataRow[] r = dt_breakfast.Select(filter);
            if (r.Length > 0)
            {
                ds.Rows[row]["Purchase"] = r[0]["ItemName"].ToString();
            }

            DataRow[] r2 = dt_schoolmeal.Select(filter);
            if (r2.Length > 0)
            {
                ds.Rows[row]["Purchase"] = r2[0]["ItemName"].ToString();
            }
            int transactionType = Convert.ToInt32(ds.Rows[row]["TransactionType"]);
            string checkNumber = ds.Rows[row]["CheckNumber"].ToString();

            // A type 0 row with a positive amount is relabelled as a deposit. Because a null
            // CheckNumber becomes "" through ToString, such rows count as cash. Non-positive type
            // 0 rows keep the lookup description.
            if (transactionType == 0)
            {
                if (amount > 0)
                {
                    if (checkNumber == "")
                        ds.Rows[row]["TransactionTypeDescription"] = "Deposit - Cash";
                    else
                        ds.Rows[row]["TransactionTypeDescription"] = "Deposit - Check # " + checkNumber;
                }
            }

            // Pennies become dollars and are written back into the row: 1250 becomes 12.5, and
            // -305 becomes -3.05.
            double a_double = Math.Round((Convert.ToDouble(amount) / 100), 2, MidpointRounding.AwayFromZero);
            ds.Rows[row]["Amount"] = a_double;
        }

        // Printing depends on the grid having rows, and soft-deleted rows count.
        if (ds.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        // The first grid column is shown only to users with the edit right.
        gv_main.Columns[0].Visible = edit_allowed;

        gv_main.DataSource = ds;
        gv_main.DataBind();
        update_panel_main.Update();
    }
    

    protected void LoadStudentCashBalance()
    {
        string cashAccountsTablename = "";

        if (Lic_Specs.LoggedIntoDistrict())
        {
            cashAccountsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts", Convert.ToInt32(ddl_building.SelectedValue));
        }
        else
        {
            cashAccountsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts");
        }


        // Unlike the grid, the balance sums only rows that are not soft-deleted. IFNULL makes an
        // empty table give 0.00 instead of NULL.
        string sql_cmd = "SELECT IFNULL(SUM(amount), 0.00) AS Balance " +
                         "FROM " + cashAccountsTablename + " WHERE AccountType='Student' AND IsBeenDeleted=0;";
        DataTable ds = DataAccess.RunSqlQuerywithDataTable(sql_cmd);

        if (ds.Rows.Count > 0)
        {
            var balance_num = Convert.ToDouble(ds.Rows[0]["Balance"]);       // Prevent an Overflow error if balance is 999,999,999 pennies

            // For example, a sum of -1525 pennies becomes -15.25, shown as "$ -15.25" in red.
            balance_num = balance_num / 100;
            lbl_student_balance_data.Text = String.Format("$ {0:f2}", balance_num);

            if (balance_num < 0)
            {
                lbl_student_balance_data.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lbl_student_balance_data.ForeColor = System.Drawing.Color.Black;
            }
        }
        else
        {
            // Fallback for a result with no rows.
            lbl_student_balance_data.Text = "$ 0.00";
        }

        update_panel_top.Update();
    }

    /// <summary>
    /// Acts as a delete/undelete toggle rather than a removal. The row's checkbox holds its current
    /// IsBeenDeleted flag: an unchecked row is flagged deleted and a checked one is restored. The
    /// database row is never removed.
    /// </summary>
    protected void gv_main_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string cashAccountsTablename = "";

        if (Lic_Specs.LoggedIntoDistrict())
        {
            cashAccountsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts", Convert.ToInt32(ddl_building.SelectedValue));
        }
        else
        {
            cashAccountsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts");
        }


        // e.RowIndex indexes the rows currently bound, and the table comes from the current
        // dropdown value, so both must match what the grid was loaded from.
        GridViewRow gr_row = gv_main.Rows[e.RowIndex];

        bool checked_status = ((CheckBox)gr_row.FindControl("cb_deleted")).Checked;
        string the_row_id = ((TextBox)gr_row.FindControl("txt_sequence_id")).Text;


        string command;
        int row_id;
        // If the hidden sequence id is not an integer, no update runs, but the grid and balance
        // still reload.
        if (int.TryParse(the_row_id, out row_id))
        {
            if (!checked_status)
            {
                command = "UPDATE " + cashAccountsTablename + " SET IsBeenDeleted = 1 WHERE AutoSequenceID = " + row_id.ToString() + ";";
                DataAccess.RunNonQueryTransaction(command);
            }
            else
            {
                command = "UPDATE " + cashAccountsTablename + " SET IsBeenDeleted = 0 WHERE AutoSequenceID = " + row_id.ToString() + ";";
                DataAccess.RunNonQueryTransaction(command);
            }
        }

        // Reloading both keeps the deleted styling and the balance in line with the changed flag.
        LoadStudentCashTransactions();
        LoadStudentCashBalance();
    }


    /// <summary>
    /// Styles each data row after binding. A negative amount, detected by a "-" in the label text,
    /// is shown in red only if the row is not deleted. A deleted row is set in italics and its
    /// delete link is relabelled.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            bool deleted_status = ((CheckBox)e.Row.FindControl("cb_deleted")).Checked;
            Label lbl_amount = (Label)e.Row.FindControl("lbl_amount");
            string amount = lbl_amount.Text;
            int transaction_type = Convert.ToInt16(((TextBox)e.Row.FindControl("txt_transaction_type_code")).Text);
            string transactionTypeDescription = ((Label)e.Row.FindControl("lbl_transaction_type")).Text;

            if (amount.Contains("-") && deleted_status == false)
            {
                lbl_amount.ForeColor = System.Drawing.Color.Red;
            }

            if (deleted_status == true)
            {
                foreach (DataControlFieldCell cell in e.Row.Cells)
                {
                    foreach (Control control in cell.Controls)
                    {
                        LinkButton button = control as LinkButton;
                        // Only LinkButtons with CommandName "Delete" raise gv_main_RowDeleting, so
                        // relabelling these changes the text and not the action.
                        if (button != null && button.CommandName == "Delete")
                            button.Text = "Undelete";
                    }
                }
                e.Row.Font.Italic = true;
            }
        }
    }
}
