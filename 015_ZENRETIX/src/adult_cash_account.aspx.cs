/*
 * Shows the adult cash account ledger for one building. It lists transactions from a per-year,
 * per-building CashAccounts table in a grid and shows the account balance. Page_Load sets edit
 * rights and, for district logins, fills a building list; it does both only on the first request.
 * Every reload path then calls LoadAdultCashTransactions followed by LoadAdultCashBalance. The
 * data methods all derive the table name the same way, from the building dropdown or the default
 * building. Deleting a grid row only flips the IsBeenDeleted flag, so deleted rows stay listed in
 * italics but drop out of the balance.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Telerik.Web.UI;
using ZENRETIX;

public class adult_cash_account : System.Web.UI.Page {
    protected progress ucProgress;
    protected Label lbl_Read_Only;
    protected UpdatePanel update_panel_top;
    protected Panel pnl_adult;
    protected PlaceHolder ph_building;
    protected Label lbl_building;
    protected DropDownList ddl_building;
    protected Label lbl_adult_name;
    protected Label lbl_adult_name_data;
    protected Label lbl_adult_balance;
    protected Label lbl_adult_balance_data;
    protected UpdatePanel update_panel_button;
    protected Button btn_print;
    protected Panel pnl_main;
    protected UpdatePanel update_panel_main;
    protected GridView gv_main;

    /// <summary>
    /// Kept in ViewState because it is computed only on the first request; on postbacks a missing
    /// entry reads as false, which hides the edit column.
    /// </summary>
    public bool edit_allowed {
        get { if (ViewState["edit_allowed"] == null) { return false; } else { return (bool) ViewState["edit_allowed"]; } }
        set { ViewState["edit_allowed"] = value; }
    }

    protected void Page_Load(object sender, System.EventArgs e) {
        if (!Page.IsPostBack) {
            // The privilege lookup runs once per page visit; later postbacks reuse the ViewState
            // value.
            this.edit_allowed = CurrentUserSettings.GetCurrentUserPriv(9);
            if (!this.edit_allowed) {
                this.lbl_Read_Only.Visible = true;
            }

            if (Lic_Specs.LoggedIntoDistrict()) {
                // District user; allow them to switch buildings
                this.ph_building.Visible = true;

                // The session value is unboxed straight to short, so it must have been stored as a
                // short or this line throws InvalidCastException.
                var numOfBuildingSelected = (short) HttpContext.Current.Session["numOfZENRETIX_Buildings"];

                for (var i = 0; i < numOfBuildingSelected; i++) {
                    // Each item shows "number - name" and uses the license number as its value,
                    // which the data methods convert to int to pick the table.
                    this.ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name,
                        Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
                }
                // Remove the "District" option
                this.ddl_building.Items.Remove(this.ddl_building.Items.FindByValue("000"));

                // Selecting the first remaining building gives the data methods below a value to
                // parse on this first load.
                this.ddl_building.SelectedIndex = 0;
            }

            // Transactions load before the balance; both read the same table name, so their
            // results stay in step.
            LoadAdultCashTransactions();
            LoadAdultCashBalance();
        }
    }

    /// <summary>
    /// Re-runs both queries for the newly chosen building; the Update call refreshes the top panel
    /// holding the balance label.
    /// </summary>
    protected void ddl_building_OnSelectedIndexChanged(object sender, EventArgs e) {
        LoadAdultCashTransactions();
        LoadAdultCashBalance();
        update_panel_top.Update();
    }

    /// <summary>
    /// Builds the grid data from three queries and merges them in memory: the main ledger query,
    /// then two lookups that supply item names for purchase transactions, matched by
    /// AutoSequenceID.
    /// </summary>
    protected void LoadAdultCashTransactions() {
        var ala_carte_definition = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");

        var static_transaction_type = "static_lunchtransactiontypes";
        var year_and_building_num = "";

        // If District User allow them to switch Building
        if (Lic_Specs.LoggedIntoDistrict()) {
            year_and_building_num = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts", Convert.ToInt32(this.ddl_building.SelectedValue));
        } else {
            year_and_building_num = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts");
        }

        // Rows come newest first, deleted ones included. TransactionTypeDescription is filled only
        // for types 0, 21, 22 and 23, and Purchase only for the listed 1xx and 2xx types; other
        // rows get an empty string or 24 spaces instead of a description.
        var dt_transaction = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID " +
                                                                         ", Date_Format(t.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
                                                                         ", CAST(t.Amount AS Decimal) AS Amount " +
                                                                         ", t.TransactionType " +
                                                                         ", (CASE WHEN t.TransactionType IN (0,21,22,23) THEN x.LunchTransactionTypeDescription ELSE '' END) AS TransactionTypeDescription " +
                                                                         ", (CASE WHEN t.TransactionType IN (100,101,102,103,104,105,106,107,108,109,110,111," +
                                                                         "200,201,202,203,204,205,206,207,208,209,210,211) THEN x.LunchTransactionTypeDescription ELSE SPACE(24) END) AS Purchase " +
                                                                         ", t.IsBeenDeleted" +
                                                                         ", t.POSLocation " +
                                                                         ", t.IsPOSBeenProcessed " +
                                                                         ", t.PriceGroup " +
                                                                         ", t.CheckNumber " +
                                                                         ", Date_Format(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                                                                         "FROM " + year_and_building_num + " t " +
                                                                         "LEFT JOIN " + static_transaction_type + " x ON x.LunchTransactionType = t.TransactionType " +
                                                                         "WHERE t.AccountType = 'Adult' " +
                                                                         "ORDER BY t.TransactionDate DESC, t.AutoSequenceID DESC;");

        // Looks up item names for types 120 to 180. The type equals the item id plus 121 within
        // the row's price group at meal time 0, so type 125 matches AlaCarteID 4; type 120 is
        // labelled Miscellaneous.
        var dt_ala_carte =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , a.MealTimeID , a.AlaCarteID , (CASE WHEN t.TransactionType = " +
                                                        "120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName FROM " + year_and_building_num +
                                                        " t LEFT JOIN " + ala_carte_definition +
                                                        " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 WHERE t.TransactionType >= " +
                                                        "120 AND t.TransactionType <= 180" +
                                                        " AND t.AccountType = 'Adult';");

        // Same lookup for types from 220 up, with offset 221 and meal time 1, so type 223 matches
        // AlaCarteID 2; types 220, 221 and 222 get fixed names instead.
        var dt_ala_carte2 =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , a.MealTimeID , a.AlaCarteID , (CASE WHEN t.TransactionType = " +
                                                        "220 THEN 'Miscellaneous' WHEN t.TransactionType = 221" +
                                                        " THEN 'Student Second Lunch' WHEN t.TransactionType = 222" +
                                                        " THEN 'Program Lunch' ELSE a.ItemName END) AS ItemName FROM " + year_and_building_num + " t LEFT JOIN " + ala_carte_definition +
                                                        " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 WHERE t.TransactionType >= " +
                                                        "220 AND t.AccountType = 'Adult';");

        // Copy the item names that were purchased to the transaction by finding the identifying information from the Ala Carte Items the users purchased today
        for (var i = 0; i < dt_transaction.Rows.Count; i++) {
            var sequence_id = Convert.ToInt32(dt_transaction.Rows[i]["AutoSequenceID"]);
            // Amounts are stored in cents; this integer value is used both for the deposit test
            // and for the dollar conversion below.
            var amount_row_value = Convert.ToInt32(dt_transaction.Rows[i]["Amount"]);

            // Make part of the search criteria
            string the_search = "AutoSequenceID = " + sequence_id;

            // Make an array; it is expected to have 0 or 1 item(s)
            var msort_bys = dt_ala_carte.Select(the_search);

            // With no match, the text chosen by the SQL CASE stays in place.
            if (msort_bys.Length != 0) {
                // Get the value
                dt_transaction.Rows[i]["Purchase"] = msort_bys[0]["ItemName"].ToString();
            }

            var msort_bys2 = dt_ala_carte2.Select(the_search);
            // Checked after the first lookup, so if both returned a row this name would win.
            if (msort_bys2.Length != 0) {
                // Get the value
                dt_transaction.Rows[i]["Purchase"] = msort_bys2[0]["ItemName"].ToString();
            }

            var transaction_type = Convert.ToInt32(dt_transaction.Rows[i]["TransactionType"]);
            var str_check_number = dt_transaction.Rows[i]["CheckNumber"].ToString();

            // check transaction type
            if (transaction_type == 0 && amount_row_value > 0) {
                // Only positive type-0 amounts are relabelled; an empty CheckNumber means a cash
                // deposit, otherwise the check number is appended, e.g. "Deposit - Check # 1042".
                if (str_check_number == "") {
                    dt_transaction.Rows[i]["TransactionTypeDescription"] = "Deposit - Cash";
                } else {
                    dt_transaction.Rows[i]["TransactionTypeDescription"] = "Deposit - Check # " + str_check_number;
                }
            }

            // Divide the Amount by 100.00 to get the correct display value
            var amount_display = Math.Round((Convert.ToDouble(amount_row_value) / 100.00), 2, MidpointRounding.AwayFromZero);
            // Replaces cents with dollars in place, e.g. 1250 becomes 12.5 and -375 becomes -3.75.
            dt_transaction.Rows[i]["Amount"] = amount_display;
        }

        if (dt_transaction.Rows.Count > 0) {
            // Printing is enabled only when there is at least one row, deleted rows included.
            btn_print.Enabled = true;
        } else {
            btn_print.Enabled = false;
        }

        // Column 0 is shown only to users with edit rights.
        this.gv_main.Columns[0].Visible = this.edit_allowed;

        this.gv_main.DataSource = dt_transaction;
        this.gv_main.DataBind();

        // Both panels are refreshed so that partial postbacks show the new grid and button state.
        update_panel_button.Update();
        update_panel_main.Update();
    }

    /// <summary>
    /// Computes the balance apart from the grid, summing only rows whose IsBeenDeleted is 0, so
    /// soft-deleted transactions still listed in the grid do not count.
    /// </summary>
    protected void LoadAdultCashBalance() {
        // Calculate Adult Balance
        var year_and_building_num = "";

        // If District User allow them to switch Building
        if (Lic_Specs.LoggedIntoDistrict()) {
            year_and_building_num = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts", Convert.ToInt32(this.ddl_building.SelectedValue));
        } else {
            year_and_building_num = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts");
        }

        // IFNULL turns an empty sum into 0, so an account with no active transactions reads as a
        // zero balance.
        DataTable balance_sheet =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IFNULL(SUM(amount), 0.00) AS Balance FROM " + year_and_building_num + " WHERE AccountType='Adult' AND IsBeenDeleted=0;");

        if (balance_sheet.Rows.Count > 0) {
            // Divide the balance by 100.00
            var balance = Convert.ToDouble(balance_sheet.Rows[0]["Balance"]);
            // Converts cents to dollars; a sum of -350 gives -3.5, displayed as "$ -3.50" in red.
            balance = balance / 100.00;

            // Display formatted as $ currency
            this.lbl_adult_balance_data.Text = string.Format("$ {0:f2}", balance);
            if (balance < 0) {
                this.lbl_adult_balance_data.ForeColor = System.Drawing.Color.Red;
            } else {
                this.lbl_adult_balance_data.ForeColor = System.Drawing.Color.Black;
            }
        } else {
            // Fallback text when no row comes back; the label colour is left as it was.
            this.lbl_adult_balance_data.Text = "$ 0.00";
        }

        update_panel_top.Update();
    }

    /// <summary>
    /// Works as a toggle rather than a delete. The row's cb_deleted checkbox reports the current
    /// flag and the update writes the opposite value, so Undelete restores a row.
    /// </summary>
    protected void gv_main_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e) {
        var year_and_building_num = "";

        // If District User allow them to switch Building
        if (Lic_Specs.LoggedIntoDistrict()) {
            year_and_building_num = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts", Convert.ToInt32(this.ddl_building.SelectedValue));
        } else {
            year_and_building_num = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts");
        }

        var row = gv_main.Rows[e.RowIndex];
        var is_deleted = ((CheckBox) row.FindControl("cb_deleted")).Checked;
        var sequence_id = ((TextBox) row.FindControl("txt_sequence_id")).Text;

        int sequence_number;
        // A sequence id that does not parse returns at once, without touching data or reloading
        // the grid.
        if (!int.TryParse(sequence_id, out sequence_number)) {
            return;
        }

        if (!is_deleted) {
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + year_and_building_num + " SET IsBeenDeleted = 1 WHERE AutoSequenceID = " + sequence_number + ";");
        } else {
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + year_and_building_num + " SET IsBeenDeleted = 0 WHERE AutoSequenceID = " + sequence_number + ";");
        }

        // Reloading rebinds the grid and recomputes the balance, which now includes or excludes
        // the toggled row.
        LoadAdultCashTransactions();
        LoadAdultCashBalance();
    }

    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e) {
        if (e.Row.RowType == DataControlRowType.DataRow) {
            // Reads the flag from the row's bound checkbox, so it reflects IsBeenDeleted for this
            // data row.
            var is_been_deleted = ((CheckBox) e.Row.FindControl("cb_deleted")).Checked;
            var lbl_amount = (Label) e.Row.FindControl("lbl_amount");

            // Negative dollar amounts carry a minus sign in their text; they turn red only while
            // the row is not deleted.
            if (lbl_amount.Text.Contains("-")) {
                if (!is_been_deleted) {
                    lbl_amount.ForeColor = System.Drawing.Color.Red;
                }
            }

            // Change the Delete text to "Undelete" when the item has been deleted
            if (is_been_deleted) {
                // Scans every cell for the LinkButton with command Delete and renames it, so the
                // same command that soft-deletes now reads as Undelete.
                foreach (DataControlFieldCell cell in e.Row.Cells) {
                    foreach (Control control in cell.Controls) {
                        LinkButton button = control as LinkButton;
                        if (button != null) {
                            if (button.CommandName == "Delete") {
                                button.Text = "Undelete";
                            }
                        }
                    }
                }

                // Italicize the text
                e.Row.Font.Italic = true;
            }
        }
    }
}
