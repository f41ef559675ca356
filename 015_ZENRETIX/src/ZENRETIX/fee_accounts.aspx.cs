/*
 * Keeps the fee accounts in a year-specific table in step with a Telerik RadGrid. Rows are read
 * into a DataTable and bound to the grid. Grid commands open a row for editing, delete it, save it
 * or cancel. A blank row with AutoSequenceID 0 stands for a new account, and the save path inserts
 * it rather than updating. Every write is a parameterized statement run inside its own
 * transaction, and the grid is reloaded from the table afterwards. While a row is open, the Edit
 * and Delete columns are hidden; Update, Delete and Cancel show them again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Script.Serialization;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using GalmeNia;

namespace ZENRETIX {
    public partial class fee_accounts : System.Web.UI.Page {
        /// <summary>
        /// Kept in ViewState, so the flag set on first load survives postbacks; it reads as false
        /// when it was never set.
        /// </summary>
        public bool edit_allowed {
            get {
                if (ViewState["edit_allowed"] == null) {
                    return false;
                } else { return (bool)ViewState["edit_allowed"]; }
            }

            set {
                ViewState["edit_allowed"] = value;
            }
        }
        /// <summary>
        /// Holds, as a string in ViewState, the AutoSequenceID of the row last chosen for Edit or
        /// Delete; it reads as "0" when nothing has been chosen.
        /// </summary>
        public String pCurrentFeeAccount {
            get {
                if (ViewState["pCurrentFeeAccount"] == null) {
                    return "0";
                } else { return (String)ViewState["pCurrentFeeAccount"]; }
            }

            set {
                ViewState["pCurrentFeeAccount"] = value;
            }
        }
        protected void Page_Load(object sender, EventArgs e) {
            if (!Page.IsPostBack) {

                this.edit_allowed = CurrentUserSettings.GetCurrentUserPriv(14);
                if (!this.edit_allowed)//no edit priv
                {
                    lbl_Read_Only.Visible = true;
                }
                // Even a user who holds the privilege is made read-only when not logged into the
                // district, and the label text then gives that reason.
                if (!Lic_Specs.LoggedIntoDistrict()) {
                    edit_allowed = false;
                    lbl_Read_Only.Visible = true;
                    lbl_Read_Only.Text = "Read Only. Please log into the District to make changes to fees.";
                }
                LoadFeeAccounts(false);
            }
        }

        public static DataTable LoadFeeAccountsData() {

            // The table name comes from GetAYearTablename, so rows come from whichever year's
            // table it returns. Ordering by AutoSequenceID keeps rows in the same order on every
            // load, which the ItemIndex lookups in the command handler depend on.
            String File_mapping_table_name = SqlTableDefinitions.GetAYearTablename("Fees_Accounts");

            string sql = "SELECT AutoSequenceID,FeeAccountName, FeeAccountCode, UpdateDate FROM " + File_mapping_table_name + " ORDER BY AutoSequenceID;";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        }
        /// <summary>
        /// When add_row is true, a blank row is appended and opened for editing. When it is false,
        /// the grid is rebound with no row in edit mode.
        /// </summary>
        protected void LoadFeeAccounts(Boolean add_row) {
            DataTable Fees_Acts_dt;
            DataRow Fees_Acts_dr;
            Fees_Acts_dt = LoadFeeAccountsData();
            if (add_row) {
                Fees_Acts_dr = Fees_Acts_dt.NewRow();
                // The ID 0 marks the row as new, and gv_CoachAdv_ItemUpdated inserts it because
                // the ID is not positive. UpdateDate is left as DBNull.
                Fees_Acts_dr["AutoSequenceID"] = 0;
                Fees_Acts_dr["FeeAccountName"] = "";
                Fees_Acts_dr["FeeAccountCode"] = "";

                Fees_Acts_dt.Rows.Add(Fees_Acts_dr);

                this.gv_FeeAccounts.DataSource = Fees_Acts_dt;
                this.gv_FeeAccounts.DataBind();
                this.gv_FeeAccounts.EditIndexes.Clear();
                // Hiding Edit and Delete while a row is open removes those commands from every
                // other row until Update or Cancel shows them again.
                gv_FeeAccounts.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                gv_FeeAccounts.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                gv_FeeAccounts.MasterTableView.TableLayout = GridTableLayout.Auto;
                // The appended row is last: with 5 rows loaded the table holds 6, so item index 5
                // is put in edit mode.
                gv_FeeAccounts.MasterTableView.Items[Fees_Acts_dt.Rows.Count - 1].Edit = true;
                this.gv_FeeAccounts.MasterTableView.Rebind();

            } else {
                this.gv_FeeAccounts.DataSource = Fees_Acts_dt;
                this.gv_FeeAccounts.DataBind();
                this.gv_FeeAccounts.EditIndexes.Clear();
                this.gv_FeeAccounts.Rebind();
            }

        }

        protected void btn_add_fee_Account_Click(object sender, EventArgs e) {

            LoadFeeAccounts(true);


        }
        protected void gv_FeeAccounts_ItemCommand(object sender, GridCommandEventArgs e) {
            // The data is reloaded first, then the clicked row is opened by its ItemIndex and its
            // key is stored in pCurrentFeeAccount.
            if ((e.CommandName.ToString()).Equals("Edit")) {

                LoadFeeAccounts(false);
                gv_FeeAccounts.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                gv_FeeAccounts.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                gv_FeeAccounts.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                gv_FeeAccounts.MasterTableView.TableLayout = GridTableLayout.Auto;
                this.gv_FeeAccounts.MasterTableView.Rebind();

                pCurrentFeeAccount = gv_FeeAccounts.MasterTableView.DataKeyValues[e.Item.ItemIndex]["AutoSequenceID"].ToString();

            }
            if ((e.CommandName.ToString()).Equals("Delete")) {

                // The key is read from DataKeyValues at the clicked index, so the bound rows must
                // be in the same order as when the user clicked.
                pCurrentFeeAccount = gv_FeeAccounts.MasterTableView.DataKeyValues[e.Item.ItemIndex]["AutoSequenceID"].ToString();
                DeleteFeeAccount(pCurrentFeeAccount);
                LoadFeeAccounts(false);
                gv_FeeAccounts.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                gv_FeeAccounts.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                gv_FeeAccounts.MasterTableView.TableLayout = GridTableLayout.Auto;
                this.gv_FeeAccounts.MasterTableView.Rebind();
            }
            if ((e.CommandName.ToString()).Equals("Update")) {
                // Saving is handled in gv_CoachAdv_ItemUpdated. On bad input it cancels the event;
                // otherwise it restores the columns itself.
                gv_CoachAdv_ItemUpdated(e, e.Item);
            }
            if ((e.CommandName.ToString()).Equals("Cancel")) {
                LoadFeeAccounts(false);
                gv_FeeAccounts.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                gv_FeeAccounts.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                gv_FeeAccounts.MasterTableView.TableLayout = GridTableLayout.Auto;
                this.gv_FeeAccounts.MasterTableView.Rebind();
            }
        }
        /// <summary>
        /// Deletes the account and, in the same batch, sets FeeAccountID to 0 on every row of the
        /// year's Fees table that pointed at it.
        /// </summary>
        public static void DeleteFeeAccount(String FeeAccountID) {

            string File_mapping_table_name = SqlTableDefinitions.GetAYearTablename("Fees_Accounts");
            String Fees_table = SqlTableDefinitions.GetAYearTablename("Fees");

            string sql_cmd = "DELETE FROM " + File_mapping_table_name + " WHERE AutoSequenceID=@FeeAccountID;";
            string sql_cmd2 = "UPDATE " + Fees_table + " SET FeeAccountID = 0, UpdateDate = Now() WHERE FeeAccountID = @FeeAccountID;";
            // Both statements go out as one command text sharing the single @FeeAccountID
            // parameter, and the commit comes only after both have run.
            RunNonQueryTransaction(sql_cmd + sql_cmd2, new MySqlParameter("@FeeAccountID", FeeAccountID));

        }

        /// <summary>
        /// Opens a new connection for each call and runs the whole text in one transaction. Commit
        /// is reached only if ExecuteNonQuery returns without throwing, so an exception leaves the
        /// transaction uncommitted when it is disposed.
        /// </summary>
        private static void RunNonQueryTransaction(string sql, params MySqlParameter[] parameters) {
            using (MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString())) {
                conn.Open();
                using (MySqlTransaction tx = conn.BeginTransaction())
                using (MySqlCommand cmd = new MySqlCommand(sql, conn, tx)) {
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();
                    tx.Commit();
                }
            }
        }
        protected void gv_CoachAdv_ItemUpdated(GridCommandEventArgs Event, GridItem itemRow) {

            String Fees_Accounts_table_name = SqlTableDefinitions.GetAYearTablename("Fees_Accounts");
            // Convert.ToInt16 throws OverflowException for a key above 32767.
            Int16 fee_account_id = Convert.ToInt16(itemRow.OwnerTableView.DataKeyValues[itemRow.ItemIndex]["AutoSequenceID"]);
            String fee_AccountName = ((TextBox)itemRow.FindControl("txt_Fee_AccountName")).Text.Trim();
            String fee_AccountCode = ((TextBox)itemRow.FindControl("txt_Fee_AccountCode")).Text.Trim();

            // Both fields were trimmed, so input made only of spaces counts as empty.
            if (ValidateData(Event, fee_AccountName, fee_AccountCode)) {

                // A positive ID updates the existing row. An ID of 0, the blank row from
                // LoadFeeAccounts(true), inserts a new row without giving AutoSequenceID a value.
                if (fee_account_id > 0) {
                    RunNonQueryTransaction("UPDATE " + Fees_Accounts_table_name + " SET FeeAccountName = @FeeAccountName , FeeAccountCode = @FeeAccountCode" +
                    " , UpdateDate = Now() WHERE AutoSequenceID = @AutoSequenceID;",
                    new MySqlParameter("@FeeAccountName", fee_AccountName),
                    new MySqlParameter("@FeeAccountCode", fee_AccountCode),
                    new MySqlParameter("@AutoSequenceID", fee_account_id));
                } else {
                    RunNonQueryTransaction("INSERT INTO " + Fees_Accounts_table_name + " (FeeAccountName,  FeeAccountCode,  UpdateDate )  " +
                    "VALUES (@FeeAccountName, @FeeAccountCode, Now()  );",
                    new MySqlParameter("@FeeAccountName", fee_AccountName),
                    new MySqlParameter("@FeeAccountCode", fee_AccountCode));
                }
            } else {
                // When validation fails, the row stays in edit mode and the grid is not reloaded.
                Event.Canceled = true; return;
            }
            // The reload picks up a newly inserted row with the ID it was given; then the Edit and
            // Delete columns are shown and the row is closed.
            this.LoadFeeAccounts(false);
            gv_FeeAccounts.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            gv_FeeAccounts.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            gv_FeeAccounts.MasterTableView.Items[itemRow.ItemIndex].Edit = false;
            this.gv_FeeAccounts.MasterTableView.Rebind();
            gv_FeeAccounts.MasterTableView.TableLayout = GridTableLayout.Auto;
            update_panel_FeeAccounts.Update();
        }

        /// <summary>
        /// Each field is checked on its own, and the two script keys differ, so both alerts can be
        /// sent in one response. Each failure also cancels the grid event.
        /// </summary>
        public Boolean ValidateData(GridCommandEventArgs Event, String fee_AccountName, String fee_AccountCode) {

            Boolean valid_data = true;

            if (fee_AccountName.Length < 1) {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "requireName", "<script language='javascript'>alert('Account Name required.'); </script>", false);
                Event.Canceled = true;
                valid_data = false;
            }

            if (fee_AccountCode.Length < 1) {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "requireCode", "<script language='javascript'>alert('Account Code required.'); </script>", false);
                Event.Canceled = true;
                valid_data = false;
            }

            return valid_data;
        }
    }
}
