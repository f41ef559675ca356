/*
 * Lets users view, add, edit, delete, drag-reorder and import the current year's fee prices in a
 * RadGrid, with a read-only mode. On the first request Page_Load decides edit rights from the
 * user's privilege and the district login, then renumbers the sort order before LoadFees binds the
 * grid. Grid commands route to UpdateFeeItem, InsertNewFeeItem or rgv_fees_RowDeleteing. After
 * each change, LoadCurentSortOrder and SaveSortOrder rewrite SortOrder as 1..n, and LoadFees
 * rebinds. Costs are typed as decimal currency and stored as integer cents. When an edited fee's
 * cost changes, matching transactions dated on or after the chosen effective date get the negated
 * new price, chosen by each student's lunch status.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using System.IO;

using GalmeNia;
using ZENRETIXKeyManaging_thread_safe;
using TelmeLio;
using PrireTiaApp;
using GardeNix;
using MySql.Data.MySqlClient;
using ZENRETIXPowerSchool;
using Twilio;



public partial class fee_prices : System.Web.UI.Page
{
	/// <summary>
	/// Pairs a fee with its position. The drag handler reorders a list of these by list position.
	/// SaveSortOrder writes positions, not this SortOrder field, back to the database.
	/// </summary>
	public class SortOrderList
	{
		public int FeeID;
		public int SortOrder;
	}

	/// <summary>
	/// 1024*1024 = 1,048,576 bytes, used by radup_FeePic_FileUploaded both as the per-file limit
	/// and as the running-total limit.
	/// </summary>
	private const int MaxTotalBytes = 1024*1024;
	/// <summary>
	/// Running sum of accepted upload sizes. It is an instance field and a new page object serves
	/// each request, so it starts at zero on every request.
	/// </summary>
	private Int64 totalBytes;


	/// <summary>
	/// Kept in Session so it survives across requests. The getter seeds true when the key is
	/// absent, so the first read is true. Setting null clears the key, and the next read reseeds it
	/// to true.
	/// </summary>
	public bool? IsRadAsyncValid
	{
		get
		{
			if (Session["IsRadAsyncValid"] == null)
			{
				Session["IsRadAsyncValid"] = true;
			}

			return Convert.ToBoolean(Session["IsRadAsyncValid"].ToString());
		}
		set { Session["IsRadAsyncValid"] = value; }
	}

	/// <summary>
	/// Kept in ViewState so it lasts across postbacks of this page. A missing entry reads as false,
	/// so the page is read-only until Page_Load stores a value.
	/// </summary>
	public bool edit_allowed
	{
		get
		{
			if (this.ViewState["edit_allowed"] == null)
			{
				return false;
			}

			return (bool)this.ViewState["edit_allowed"];

		}
		set { this.ViewState["edit_allowed"] = value; }
	}

	/// <summary>
	/// Account lookup used for labels and the account dropdown. When ViewState holds nothing, the
	/// getter returns a fresh LoadFeeAccounts result without storing it, so each such read queries
	/// the database again.
	/// </summary>
	public DataTable pdtFeeAccounts
	{
		get
		{
			if (this.ViewState["pdtFeeAccounts"] == null)
			{
				//' Load it 
				return LoadFeeAccounts();
			}

			return (DataTable)(this.ViewState["pdtFeeAccounts"]);
		}
		set { this.ViewState["pdtFeeAccounts"] = value; }
	}


	/// <summary>
	/// All setup runs only on the first request. Postbacks rely on edit_allowed in ViewState and on
	/// the grid's own state.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!this.Page.IsPostBack)
		{
			// Privilege is checked first. The district-login check below can still force read-only
			// even for a privileged user.
			edit_allowed = CurrentUserSettings.GetCurrentUserPriv(CurrentUserSettings.Priv.FEE_PRICES_PRIV);

			if (edit_allowed == false)
			{
				//' user does not have privileges to edit
				lbl_Read_Only.Visible = true;
			}

			// When the district is not logged in, edit rights are turned off and the import button
			// is hidden. LoadFees only shows it again when edit_allowed is true, so it stays
			// hidden.
			if(Lic_Specs.LoggedIntoDistrict() == false)
			{
				//' District is not logged in, not allowed to edit fees
				edit_allowed = false;

				lbl_Read_Only.Visible = true;
				lbl_Read_Only.Text = "Read Only. Please log into the District to make changes to fees.";

				btn_import.Visible = false;
			}

			// Renumbers every fee to 1..n before binding, so the grid and the drag handler start
			// from contiguous positions.
			FixSortOrder();

			LoadFees();


			// Special code for client 177
			if(Lic_Specs.GetClientNumAsLong() == 177)
			{
				// For client number 177 only, makes sure accounts named 'Fee' (code F) and
				// 'Tuition' (code T) exist. Each missing one adds an INSERT to the batch, existing
				// rows are left as they are, and both inserts run in one transaction.
				string fees_accounts_table = SqlTableDefinitions.GetAYearTablename("Fees_Accounts");

				// For client 177, LoadFeeAccounts adds no blank row, so these Select calls see
				// only real accounts.
				DataTable dt_fee_accounts = LoadFeeAccounts();

				string sql_comm = "";
				if(dt_fee_accounts.Select("FeeAccountName = 'Fee'").Length == 0)
				{
					sql_comm = sql_comm + "INSERT INTO " + fees_accounts_table + " (FeeAccountName, FeeAccountCode, UpdateDate) VALUES " + "('Fee', 'F', NOW());";
				}
				if(dt_fee_accounts.Select("FeeAccountName = 'Tuition'").Length == 0)
				{
					sql_comm = sql_comm + "INSERT INTO " + fees_accounts_table + " (FeeAccountName, FeeAccountCode, UpdateDate) VALUES " + "('Tuition', 'T', NOW());";
				}

				if (sql_comm != "")
				{
					DataAccess.RunNonQueryTransaction(sql_comm);
				}

			}

			// Forces the partial-page panel to re-render with the freshly bound grid.
			update_panel_main.Update();
		}
	}

	/// <summary>
	/// Copies every fee row from last year's Fees table into this year's, keeping FeeIDs and
	/// stamping UpdateDate with NOW(). LoadFees shows this button only when this year has no fees
	/// and the user may edit.
	/// </summary>
	protected void btn_import_OnClick(object sender, EventArgs e)
	{
		string db_table_last_year = SqlTableDefinitions.GetALastYearTablename("Fees");
		string db_table_this_year = SqlTableDefinitions.GetAYearTablename("Fees");

		DataAccess.RunNonQueryTransaction("INSERT INTO " + db_table_this_year + " " +
			"(FeeID, FeeName, FeeCost, FeeCostReduced, FeeCostFree, FeeAccountID, IsParentSelfAssign, IsOnlineStore, IsRecurringFee, FeeDescription, FeeImage, UpdateDate) SELECT " +
			"FeeID, FeeName, FeeCost, FeeCostReduced, FeeCostFree, FeeAccountID, IsParentSelfAssign, IsOnlineStore, IsRecurringFee, FeeDescription, FeeImage, NOW() FROM " +
			db_table_last_year + ";");

		// SortOrder is not in the copied column list, so the imported rows are renumbered 1..n in
		// the order Fees.LoadFeePrices returns them.
		SaveSortOrder(LoadCurentSortOrder());

		LoadFees();
	}



	/// <summary>
	/// Reads this year's fee accounts, exposing AutoSequenceID as FeeAccountID and ordering by that
	/// ID. For every client except 177, a blank row with ID 0 is put first, so the dropdown can
	/// offer "no account" and a fee with account 0 shows an empty name.
	/// </summary>
	protected DataTable LoadFeeAccounts()
	{
		string db_table = SqlTableDefinitions.GetAYearTablename("Fees_Accounts");

		DataTable dt_return = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID as FeeAccountID, FeeAccountName, FeeAccountCode, UpdateDate FROM " + db_table + " ORDER BY AutoSequenceID;");

		//' Add a blank at the top
		DataRow drNewRow = dt_return.NewRow();
		// Client 177 gets no blank row, so its dropdown always selects a real account.
		if(Lic_Specs.GetClientNumAsLong() == 177)
		{
			// Special code for client 177
			// 'Do nothing, no blank line for this client
		}
		else
		{
			//' Version of code by every other district
			drNewRow["FeeAccountID"] = 0;
			drNewRow["FeeAccountName"] = "";

			dt_return.Rows.InsertAt(drNewRow, 0);
		}
		

		return dt_return;
	}


	/// <summary>
	/// Loads the fee rows, flags which ones already have transactions, binds the grid, then shows
	/// or hides the add, edit and delete controls and the import and print buttons according to
	/// edit_allowed and whether any fees exist.
	/// </summary>
	protected void LoadFees()
	{
		DataTable dt_fee_items = Fees.LoadFeePrices();

		//' Add an extra column to indicate whether an item has already been used in a transaction
		DataColumn isTransactionsColumn = new DataColumn();
		isTransactionsColumn.ColumnName = "IsTransactions";
		// The column is Int16. FindTransactionsOfItems writes "1" or "0", which the DataTable
		// stores as 1 or 0. The grid exposes the value through lbl_is_transactions for the
		// client-side Validate call.
		isTransactionsColumn.DataType = Type.GetType("System.Int16");
		dt_fee_items.Columns.Add(isTransactionsColumn);

		FindTransactionsOfItems(dt_fee_items);

		//' Bind the Grid
		rgv_Fees.DataSource = dt_fee_items;
		rgv_Fees.DataBind();

		//' Decide if user has privileges to edit
		if (edit_allowed == true)
		{
			// Column visibility is changed after DataBind, so Rebind is needed for the grid to
			// render the new state.
			rgv_Fees.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
			rgv_Fees.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
			rgv_Fees.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
			rgv_Fees.MasterTableView.Rebind();
		}
		else
		{
			rgv_Fees.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
			rgv_Fees.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
			rgv_Fees.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
			rgv_Fees.MasterTableView.Rebind();
		}
		// An empty year means there is nothing to print. The import button is offered only to
		// users who may edit.
		if (dt_fee_items.Rows.Count == 0)
		{
			if (edit_allowed == true)
			{
				btn_import.Visible = true;
			}

			//' No fees in this year, nothing to print
			btn_print.Enabled = false;
		}
		else
		{
			btn_import.Visible = false;

			//' Fees are loaded from this year, have them print this year
			btn_print.Enabled = true;
		}

		update_panel_main.Update();
	}


	/// <summary>
	/// One query fetches every TransactionType in this year's student fee transactions, without
	/// filtering on IsBeenDeleted. Each fee is then matched in memory with DataTable.Select.
	/// Example: types [501, 501, 7] mark fee 501 with 1 and fee 502 with 0.
	/// </summary>
	protected void FindTransactionsOfItems(DataTable dt_fee_items)
	{
		string table_feetransactions_this_year = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
		//' Only grab fee transactions for TransactionType
		string str_sql = "SELECT TransactionType FROM " + table_feetransactions_this_year + ";";
		DataTable dt_transactions = DataAccess.RunSqlQuerywithDataTable(str_sql);

		//' Loop through the original list of fees
		foreach (DataRow dr in dt_fee_items.Rows)
		{
			string fee_id = dr["FeeID"].ToString();
			
			//' See if the transactions has a transaction which uses this fee
			int num_of_transactions_student = dt_transactions.Select("TransactionType = " + fee_id).Length;
			if (num_of_transactions_student > 0)
			{
				//' Yes
				dr["IsTransactions"] = "1";
			}
			else
			{
				//'No
				dr["IsTransactions"] = "0";
			}
		}
	}


	/// <summary>
	/// Reprices existing transactions after a fee's cost was edited. The fee row is read back only
	/// if its UpdateDate is today, and it carries the just-saved costs. Every non-deleted student
	/// or contact transaction of that fee dated on or after the effective date gets its Amount
	/// rewritten, and all updates run in one transaction. Example: costs 2500/1000/0 and lunch
	/// status 'R' give Amount -1000.
	/// </summary>
	protected void UpdateFeesBecauseCostChange(string effective_date, Int32 fee_id_to_find)
	{
		string fees_table = SqlTableDefinitions.GetAYearTablename("Fees");
		string feestransaction_table = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
		string contactfeetransaction_table = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
		string studentlunch_table = SqlTableDefinitions.GetAYearTablename("StudentLunch");
		string students_table = SqlTableDefinitions.GetAYearTablename("Students");

		// Requires Session["currUserObject"] to hold a CurrentUserSettings; otherwise the cast or
		// UserName access throws before any change is made.
		CurrentUserSettings cus = (CurrentUserSettings)Session["currUserObject"];
		string username = cus.UserName;


		//' find only those which have been updated today (only the folks who changed a fee are making transactions with the new fees
		//' This will make sure fees aren't changed in old transactions if the fee is changed while payment portal is open

		//' Find the updated date to find
		string today_s_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
		// Today's date is built as M/D/YYYY, and both it and the user's effective date go through
		// the same ReformatDateForMySQL conversion. The effective date is then escaped before
		// being placed inside a quoted SQL literal.
		today_s_date = Common_thread_safe.ReformatDateForMySQL(today_s_date);
		effective_date = Common_thread_safe.ReformatDateForMySQL(effective_date);
		effective_date = MySqlHelper.EscapeString(effective_date);


		//' get updated fee items cost
		DataTable dtFees = DataAccess.RunSqlQuerywithDataTable("SELECT FeeID , FeeCost , FeeCostReduced , FeeCostFree FROM " + fees_table + " WHERE UpdateDate >= '" + today_s_date + "' AND FeeID = " + fee_id_to_find + ";");

		//' ...............................Find each transaction to update the fee to the new price...............................

		string sql_comm = "";
		// Starts as 'P' and is overwritten for each transaction whose student row is found.
		string paytype = "P";
		// No row comes back when the fee was not updated today or does not exist, and then no
		// transaction is touched.
		if(dtFees.Rows.Count > 0)
		{
			int fee_id = Convert.ToInt32(dtFees.Rows[0]["FeeID"]);
			int fee_cost = Convert.ToInt32(dtFees.Rows[0]["FeeCost"]);
			int fee_cost_red = Convert.ToInt32(dtFees.Rows[0]["FeeCostReduced"]);
			int fee_cost_free = Convert.ToInt32(dtFees.Rows[0]["FeeCostFree"]);

			#region "Found student transactions and update their amount to the new fee"
			//' convert to neg
			fee_cost = fee_cost * -1;
			// Transaction amounts are written as the negative of the price, so a 25.00 fee stored
			// as 2500 is written as -2500.
			fee_cost_red = fee_cost_red * -1;
			fee_cost_free = fee_cost_free * -1;

			//' find transactions with this fee, from the effective date or later
			DataTable dtFeeTransactions = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, StuRefNum, TransactionDate, TransactionType FROM " + feestransaction_table + " WHERE TransactionType = " + fee_id + " AND IsBeenDeleted = 0 AND TransactionDate >= '" + effective_date + "';");


			//' go through each transaction in this fees transactions list
			for(int j = 0; j < dtFeeTransactions.Rows.Count; j++)
			{

				string stu_ref_num = dtFeeTransactions.Rows[j]["StuRefNum"].ToString();
				string feetran_id = dtFeeTransactions.Rows[j]["AutoSequenceID"].ToString();

				//' find students paytype
				DataTable dtStudenttLunch = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , s.DbBuildingNumber , IFNULL(sl.LunchStatus, 'P') AS LunchStatus FROM " + students_table + " s LEFT JOIN " + studentlunch_table + " sl ON s.StuRefNum = sl.StuRefNum WHERE s.StuRefNum = " + stu_ref_num + ";"); 
				// Transactions whose StuRefNum has no row in Students are skipped. A student with
				// no lunch row falls back to 'P' through the query's IFNULL.
				if(dtStudenttLunch.Rows.Count > 0)
				{
					paytype = dtStudenttLunch.Rows[0]["LunchStatus"].ToString();

					// 'P' and any status other than 'R' or 'F' get the full cost; 'R' gets the
					// reduced cost and 'F' the free cost.
					int fee_final = fee_cost;
					switch(paytype)
					{
						case "P":
							fee_final = fee_cost;
							break;
						case "R":
							fee_final = fee_cost_red;
							break;
						case "F":
							fee_final = fee_cost_free;
							break;
						default:
							fee_final = fee_cost;
							break;
					}
					

					sql_comm = sql_comm + "UPDATE " + feestransaction_table + " SET Amount = " + fee_final + " , UpdateDate = NOW() WHERE AutoSequenceID = " + feetran_id + ";";
				}
				//' update their fee with this fee
			}
			#endregion



			#region "Found contact transactions and update their amount to the new fee"
			// Contact transactions also keep a StuRefNum column, which is looked up in the
			// Students table. A contact reference with no student row is skipped, just like the
			// student loop above.
			DataTable dtContactFeeTransactions = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, StuRefNum, TransactionDate, TransactionType FROM " + contactfeetransaction_table + " WHERE TransactionType = " + fee_id + " AND IsBeenDeleted = 0 AND TransactionDate >= '" + effective_date + "';");


			//' go through each transaction in this fees transactions list
			for(int j = 0; j < dtContactFeeTransactions.Rows.Count; j++)
			{

				string con_ref_num = dtContactFeeTransactions.Rows[j]["StuRefNum"].ToString();
				string feetran_id = dtContactFeeTransactions.Rows[j]["AutoSequenceID"].ToString();

				//' find students paytype
				DataTable dtStudenttLunch = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , s.DbBuildingNumber , IFNULL(sl.LunchStatus, 'P') AS LunchStatus FROM " + students_table + " s LEFT JOIN " + studentlunch_table + " sl ON s.StuRefNum = sl.StuRefNum WHERE s.StuRefNum = " + con_ref_num + ";"); 
				if(dtStudenttLunch.Rows.Count > 0)
				{
					paytype = dtStudenttLunch.Rows[0]["LunchStatus"].ToString();

					int fee_final = fee_cost;
					switch(paytype)
					{
						case "P":
							fee_final = fee_cost;
							break;
						case "R":
							fee_final = fee_cost_red;
							break;
						case "F":
							fee_final = fee_cost_free;
							break;
						default:
							fee_final = fee_cost;
							break;
					}

					sql_comm = sql_comm + "UPDATE " + contactfeetransaction_table + " SET Amount = " + fee_final + " , UpdateDate = NOW() WHERE AutoSequenceID = " + feetran_id + ";";
				}
				//' update their fee with this fee
			}
			#endregion

			// All student and contact updates run together in one transaction, and nothing runs
			// when no transaction matched.
			if (sql_comm != "")
			{
				DataAccess.RunNonQueryTransaction(sql_comm);
			}

		}

	}




	/// <summary>
	/// Builds a one-row table shaped like a fee row. IDs and flags are 0, the name is empty, and
	/// the three costs are the strings "0.00".
	/// </summary>
	protected DataTable CreateOneRowDataTable()
	{
		DataTable dt_row = new DataTable();
		dt_row.Clear();
		dt_row.Columns.Add("FeeID", typeof(System.Int16));
		dt_row.Columns.Add("FeeName", typeof(System.String));
		dt_row.Columns.Add("FeeAccountID", typeof(System.Int16));
		dt_row.Columns.Add("IsParentSelfAssign", typeof(System.Int16));
		dt_row.Columns.Add("FeeCost", typeof(System.String));
		dt_row.Columns.Add("FeeCostReduced", typeof(System.String));
		dt_row.Columns.Add("FeeCostFree", typeof(System.String));


		dt_row.Rows.Add(new object[] { 0, "", 0, 0, "0.00", "0.00", "0.00" }); 

		return dt_row;
	}






	/// <summary>
	/// Handler for a standard GridView row, not the RadGrid. It skips non-data rows and rows in
	/// edit mode, and turns the row's hidden account ID into the account name through
	/// pdtFeeAccounts.
	/// </summary>
	protected void gv_fees_RowDataBound(object sender, GridViewRowEventArgs e)
	{
		if (e.Row.RowType == DataControlRowType.DataRow && e.Row.RowState != DataControlRowState.Edit)
		{
			HiddenField hdn_fee_account_ID = (HiddenField)e.Row.FindControl("hdn_fee_account_ID");
			
			//' If the one of the controls is null, it means we are rowdatabinding the table,
			//' not the the update panel
			if (hdn_fee_account_ID != null)
			{
				// A value of 0 matches the blank row LoadFeeAccounts adds, giving an empty name.
				// An ID with no matching account also leaves the label empty.
				string search_string = "FeeAccountID = " + hdn_fee_account_ID.Value;

				DataRow[] one_row = pdtFeeAccounts.Select(search_string);

				Label lbl_fee_account_name = (Label)e.Row.FindControl("lbl_fee_account_name");

				if (one_row.Length > 0)
				{
					lbl_fee_account_name.Text = one_row[0]["FeeAccountName"].ToString();
				}
				else
				{
					lbl_fee_account_name.Text = "";
				}


			}
		}
	}

	/// <summary>
	/// Dispatches RadGrid commands by name. InitInsert and Edit hide the add, edit and delete
	/// controls so only one row is open at a time. Cancel and Delete bring them back after
	/// reloading.
	/// </summary>
	protected void rgv_Fees_ItemCommand(object sender, GridCommandEventArgs e)
	{
		if (e.CommandName.ToString().Equals("InitInsert"))
		{
			LoadFees();

			rgv_Fees.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
			rgv_Fees.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
			rgv_Fees.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
			rgv_Fees.MasterTableView.Rebind();
			rgv_Fees.MasterTableView.TableLayout = GridTableLayout.Auto;
			rgv_Fees.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
			update_panel_main.Update();

		}
		if (e.CommandName.ToString().Equals("Edit"))
		{
			LoadFees();

			rgv_Fees.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
			rgv_Fees.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
			rgv_Fees.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
			// LoadFees has just rebound the grid, so the event's ItemIndex is applied to the
			// freshly bound items to reopen the clicked row in edit mode.
			rgv_Fees.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
			rgv_Fees.MasterTableView.TableLayout = GridTableLayout.Auto;
			rgv_Fees.MasterTableView.Rebind();
			rgv_Fees.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
		}
		if (e.CommandName.ToString().Equals("Delete"))
		{
			// The FeeID comes from the grid's DataKeyValues at the clicked item's index, not from
			// the row's controls.
			string feeId = rgv_Fees.MasterTableView.DataKeyValues[e.Item.ItemIndex]["FeeID"].ToString();
			rgv_fees_RowDeleteing(feeId);

			rgv_Fees.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
			rgv_Fees.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
			rgv_Fees.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
			rgv_Fees.MasterTableView.TableLayout = GridTableLayout.Auto;
			rgv_Fees.MasterTableView.Rebind();
			rgv_Fees.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
		}
		if (e.CommandName.ToString().Equals("Update"))
		{
			// Saves the edit or insert. rgv_fees_ItemUpdated already reloads the grid and shows
			// the edit and delete columns again.
			rgv_fees_ItemUpdated(e, e.Item);

			if (!e.Canceled)
			{
				rgv_Fees.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
				
				rgv_Fees.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
			}
		}
		if (e.CommandName.ToString().Equals("Cancel"))
		{
			LoadFees();

			rgv_Fees.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
			rgv_Fees.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
			rgv_Fees.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
			rgv_Fees.MasterTableView.TableLayout = GridTableLayout.Auto;
			rgv_Fees.MasterTableView.Rebind();
			rgv_Fees.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
		}
	}



	/* <=================== RadGrid Methods =================> */

	protected void rgv_Fees_ItemDataBound(object sender, GridItemEventArgs e)
	{
		/* <===== Ran during edit mode only =====> */
		if (e.Item is GridEditableItem && e.Item.IsInEditMode)
		{
			// Edit mode: copies the hidden "1"/"0" flags into the checkboxes, adds a two-decimal
			// check on leaving each cost box, and fills the account dropdown with the stored
			// account selected.
			GridEditableItem interestedItem = (GridEditableItem)e.Item;

			HiddenField hdn_edit_IsSelfAssign = (HiddenField)interestedItem.FindControl("hdn_edit_IsSelfAssign");
			CheckBox chk_IsSelfAssign = (CheckBox)interestedItem.FindControl("chk_IsSelfAssign");

			// Only the exact text "1" checks the box; any other value, including an empty one,
			// leaves it unchecked.
			if (hdn_edit_IsSelfAssign.Value == "1")
			{
				chk_IsSelfAssign.Checked = true;
			}
			else
			{
				chk_IsSelfAssign.Checked = false;
			}

			HiddenField hdn_GeneralPurchase = (HiddenField)interestedItem.FindControl("hdn_GeneralPurchase");
			CheckBox chk_GeneralPurchase = (CheckBox)interestedItem.FindControl("chk_GeneralPurchase");

			if (hdn_GeneralPurchase.Value == "1")
			{
				chk_GeneralPurchase.Checked = true;
			}
			else
			{
				chk_GeneralPurchase.Checked = false;
			}

			HiddenField hdn_recurringFee = (HiddenField)interestedItem.FindControl("hdn_recurringFee");
			CheckBox chk_recurringFee = (CheckBox)interestedItem.FindControl("chk_recurringFee");

			if (hdn_recurringFee.Value == "1")
			{
				chk_recurringFee.Checked = true;
			}
			else
			{
				chk_recurringFee.Checked = false;
			}

			TextBox txt_fee_name = (TextBox)interestedItem.FindControl("txt_fee_name");
			string txt_fee_name_id = txt_fee_name.ClientID.ToString();

			TextBox txt_fee_cost = (TextBox)interestedItem.FindControl("txt_fee_cost");
			string txt_fee_cost_id = txt_fee_cost.ClientID.ToString();
			// Calls the page script VerifyDecimalPlaces with this box's client ID and 2 whenever
			// focus leaves the box.
			txt_fee_cost.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + txt_fee_cost_id + "', 2);");


			TextBox txt_fee_cost_reduced = (TextBox)interestedItem.FindControl("txt_fee_cost_reduced");
			string txt_fee_cost_reduced_id = txt_fee_cost_reduced.ClientID.ToString();
			txt_fee_cost_reduced.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + txt_fee_cost_reduced_id + "', 2);");

			TextBox txt_fee_cost_free = (TextBox)interestedItem.FindControl("txt_fee_cost_free");
			string txt_fee_cost_free_id = txt_fee_cost_free.ClientID.ToString();
			txt_fee_cost_free.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + txt_fee_cost_free_id + "', 2);");
			
			DropDownList ddl_fee_Account = (DropDownList)interestedItem.FindControl("ddl_fee_Account");
			ddl_fee_Account.DataTextField = "FeeAccountName";
			ddl_fee_Account.DataValueField = "FeeAccountID";
			// For clients other than 177 the list includes the blank ID-0 entry. The hidden
			// account ID must match one of the listed FeeAccountID values for SelectedValue to
			// accept it.
			ddl_fee_Account.DataSource = pdtFeeAccounts;
			ddl_fee_Account.DataBind();
			HiddenField hdn_edit_fee_account_ID = (HiddenField)interestedItem.FindControl("hdn_edit_fee_account_ID");
			ddl_fee_Account.SelectedValue = hdn_edit_fee_account_ID.Value;
			
			txt_fee_cost.Focus();
		}
		else if (e.Item is GridDataItem && !e.Item.IsInEditMode)
		{
			// Display mode: the same account-name lookup as gv_fees_RowDataBound, applied to
			// RadGrid items.
			GridDataItem interestedItem = e.Item as GridDataItem;

			HiddenField hdn_fee_account_ID = (HiddenField)interestedItem.FindControl("hdn_fee_account_ID");

			//' If the one of the controls is null, it means we are rowdatabinding the table,
			//' not the the update panel
			if (hdn_fee_account_ID != null)
			{
				string search_string = "FeeAccountID = " + hdn_fee_account_ID.Value;

				DataRow[] one_row = pdtFeeAccounts.Select(search_string);

				Label lbl_fee_account_name = (Label)interestedItem.FindControl("lbl_fee_account_name");

				if (one_row.Length > 0)
				{
					lbl_fee_account_name.Text = one_row[0]["FeeAccountName"].ToString();
				}
				else
				{
					lbl_fee_account_name.Text = "";
				}
			}
		}

		/* <===== Ran when adding records =====> */
		if ((e.Item is GridEditFormInsertItem || e.Item is GridDataInsertItem))
		{
			// Insert form: fills all three cost boxes with "0.00" and puts focus on the fee name.
			GridEditFormInsertItem interestedItem = (GridEditFormInsertItem)e.Item;
			Button btnSave = (Button)e.Item.FindControl("AddNewRecordButton");
			
			TextBox txt_fee_name = (TextBox)interestedItem.FindControl("txt_fee_name");
			TextBox txt_cost = (TextBox)interestedItem.FindControl("txt_fee_cost");
			TextBox txt_cost_red = (TextBox)interestedItem.FindControl("txt_fee_cost_reduced");
			TextBox txt_cost_free = (TextBox)interestedItem.FindControl("txt_fee_cost_free");

			//' Set default values for cost
			txt_cost.Text = "0.00";
			txt_cost_red.Text = "0.00";
			txt_cost_free.Text = "0.00";

			txt_fee_name.Focus();
		}

		/* <===== Ran for data rows when the user may not edit =====> */
		if (e.Item is GridDataItem && (!edit_allowed))
		{
			// For read-only users, each row's edit and delete link buttons are hidden too, in
			// addition to the column hiding done in LoadFees.
			GridDataItem interestedItem = (e.Item as GridDataItem); 
			((LinkButton)((GridEditableItem)interestedItem)["EditCommandColumn"].Controls[0]).Visible = false;
			((LinkButton)((GridEditableItem)interestedItem)["DeleteCommandColumn"].Controls[0]).Visible = false;
		}


		// The code below runs for every item type. FindControl returns null for items that lack
		// these controls, and the check that follows decides whether client scripts are wired.
		Control control = (Control)e.Item;

		TextBox cost_text_box = (TextBox)control.FindControl("txt_fee_cost");
		TextBox cost_reduced_text_box = (TextBox)control.FindControl("txt_fee_cost_reduced");
		TextBox cost_free_text_box = (TextBox)control.FindControl("txt_fee_cost_free");
		Label lbl_eff = (Label)control.FindControl("lbl_fee_effective_date");
		TextBox txt_eff = (TextBox)control.FindControl("txt_fee_effective_date");
		ImageButton img_btn = (ImageButton)control.FindControl("img_btn1");
		Button btnUpdate = (Button)e.Item.FindControl("btnUpdate");
		TextBox fee_name = (TextBox)control.FindControl("txt_fee_name");
		Label lbl_istransactions = (Label)control.FindControl("lbl_is_transactions");



		// Only edit and insert forms contain the effective-date label, textbox and image button,
		// the update button and the name box, so display rows stop here.
		if (lbl_eff != null && txt_eff != null && img_btn != null && btnUpdate != null && fee_name != null && lbl_istransactions != null)
		{
			//' Used for letting the admin know this row may affect the fees other users are using while they run a payment portal
			string lbl_eff_id = lbl_eff.ClientID;
			// Existing fees get an OnChange handler on each cost box that calls
			// ShowEffectiveDateTextbox with these three client IDs. The insert form gets no such
			// handler.
			string txt_eff_id = txt_eff.ClientID;
			string img_btn_id = img_btn.ClientID;

			//' Let the admin know that this effective date range is only good for payment portals using their own accounts
			if (!(e.Item is GridEditFormInsertItem))
			{
				//' Not inserting a new record
				cost_text_box.Attributes.Add("OnChange", "ShowEffectiveDateTextbox('" + lbl_eff_id + "', '" + txt_eff_id + "', '" + img_btn_id + "')");
				cost_reduced_text_box.Attributes.Add("OnChange", "ShowEffectiveDateTextbox('" + lbl_eff_id + "', '" + txt_eff_id + "', '" + img_btn_id + "')");
				cost_free_text_box.Attributes.Add("OnChange", "ShowEffectiveDateTextbox('" + lbl_eff_id + "', '" + txt_eff_id + "', '" + img_btn_id + "')");
			}



			// The effective date defaults to today in the server culture's short date format.
			// UpdateFeesBecauseCostChange later converts it with ReformatDateForMySQL.
			txt_eff.Text = DateTime.Today.ToString("d");



			//' Make sure update is valid and confirm that they want to take the fee down to 0 dollars
			string fee_name_id = fee_name.ClientID;
			string cost_text_box_id = cost_text_box.ClientID;
			// The cost texts as bound are passed to Validate, so the client can compare them with
			// what the user typed.
			string cost_amount = cost_text_box.Text;
			string cost_reduced_text_box_id = cost_reduced_text_box.ClientID;
			string cost_reduced_amount = cost_reduced_text_box.Text;
			string cost_free_text_box_id = cost_free_text_box.ClientID;
			string cost_free_amount = cost_free_text_box.Text;

			Int32 isTransactions;

			// An empty flag becomes -1, which is what the insert form sends. Otherwise the 0 or 1
			// written by FindTransactionsOfItems is parsed.
			if (String.IsNullOrEmpty(lbl_istransactions.Text))
			{
				isTransactions = -1;
			}
			else
			{
				isTransactions = Convert.ToInt32(lbl_istransactions.Text);
			}

			// The button's postback goes ahead only when the client-side Validate call returns
			// true. It receives the three cost box IDs with their bound amounts, the name box ID,
			// the effective-date box ID and the transaction flag.
			btnUpdate.Attributes.Add("OnClick", "return Validate('" + cost_text_box_id + "', '" + cost_amount + "', '" + cost_reduced_text_box_id + "', '" + cost_reduced_amount + "', '" + cost_free_text_box_id + "', '" + cost_free_amount + "', '" + fee_name_id + "', '" + txt_eff_id + "', '" + isTransactions.ToString() + "')");
		}

	}


	/// <summary>
	/// An empty fee ID label means the form belongs to a new record. Either way the sort order is
	/// renumbered and the grid is reloaded with its edit and delete columns shown.
	/// </summary>
	protected void rgv_fees_ItemUpdated(GridCommandEventArgs Event, GridItem itemRow)
	{
		Label lbl_fee_id = (Label)itemRow.FindControl("lbl_fee_id");

		if (lbl_fee_id.Text.Length > 0)
		{
			//' Update the FEE
			UpdateFeeItem(itemRow);
		}
		else
		{
			//' Add a new FEE
			InsertNewFeeItem(itemRow);
		}

		// A new fee is stored with SortOrder equal to its FeeID, for example 502. Renumbering
		// collapses the stored values to 1..n in the order Fees.LoadFeePrices returns the fees.
		SaveSortOrder(LoadCurentSortOrder());

		LoadFees();
		rgv_Fees.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
		rgv_Fees.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
		rgv_Fees.MasterTableView.Rebind();
		rgv_Fees.MasterTableView.TableLayout = GridTableLayout.Auto;
		update_panel_main.Update();
	}

	/// <summary>
	/// Saves an edited fee. A newly uploaded image is written first in its own parameterised
	/// command, then every other field in one UPDATE, and transactions are repriced last when any
	/// cost differs from its original.
	/// </summary>
	protected void UpdateFeeItem(GridItem itemRow)
	{
		string db_table = SqlTableDefinitions.GetAYearTablename("Fees");

		Label lbl_fee_id = (Label)itemRow.FindControl("lbl_fee_id");
		int fee_id = Convert.ToInt32(lbl_fee_id.Text);
		TextBox txt_fee_nameCell = (TextBox)itemRow.FindControl("txt_fee_name");
		string fee_name = Common_thread_safe.StringCleaner(txt_fee_nameCell.Text);

		TextBox txt_fee_costCell = (TextBox)itemRow.FindControl("txt_fee_cost");
		if (txt_fee_costCell.Text.Equals(""))
		{
			txt_fee_costCell.Text = "0.00";
		}
		// A blank box becomes "0.00", and the decimal is scaled to cents. "12.50" gives 1250.
		// Convert.ToInt32 rounds half to even, so "12.505" gives 1250.5 and then 1250.
		int fee_cost = Convert.ToInt32(Convert.ToDecimal(txt_fee_costCell.Text) * 100);

		TextBox hdn_fee_cost_orgCell = (TextBox)itemRow.FindControl("txt_fee_cost_original");
		// The original amounts come from separate text boxes in the edit form and are not
		// defaulted, so each must hold a number.
		int fee_cost_org = Convert.ToInt32(Convert.ToDecimal(hdn_fee_cost_orgCell.Text) * 100);

		TextBox txt_fee_cost_red = (TextBox)itemRow.FindControl("txt_fee_cost_reduced");
		if (txt_fee_cost_red.Text.Equals(""))
		{
			txt_fee_cost_red.Text = "0.00";
		}
		int fee_cost_red = Convert.ToInt32(Convert.ToDecimal(txt_fee_cost_red.Text) * 100);

		TextBox hdn_fee_cost_red_orgCell = (TextBox)itemRow.FindControl("txt_fee_cost_reduced_original");
		int fee_cost_red_org = Convert.ToInt32(Convert.ToDecimal(hdn_fee_cost_red_orgCell.Text) * 100);

		TextBox txt_fee_cost_free = (TextBox)itemRow.FindControl("txt_fee_cost_free");
		if (txt_fee_cost_free.Text.Equals(""))
		{
			txt_fee_cost_free.Text = "0.00";
		}
		int fee_cost_free = Convert.ToInt32(Convert.ToDecimal(txt_fee_cost_free.Text) * 100);

		TextBox hdn_fee_cost_free_orgCell = (TextBox)itemRow.FindControl("txt_fee_cost_free_original");
		int fee_cost_free_org = Convert.ToInt32(Convert.ToDecimal(hdn_fee_cost_free_orgCell.Text) * 100);



		DropDownList ddl_fee_account = (DropDownList)itemRow.FindControl("ddl_fee_Account");
		// The blank dropdown entry has value 0, so a fee without an account is saved with
		// FeeAccountID 0.
		int fee_account_id = Convert.ToInt16(ddl_fee_account.SelectedValue);

		CheckBox chk_is_self_assign = (CheckBox)itemRow.FindControl("chk_IsSelfAssign");
		// Convert.ToInt16 on a bool gives 1 for checked and 0 for unchecked, the same "1"/"0" form
		// the edit form reads back from its hidden fields.
		int is_self_assign = Convert.ToInt16(chk_is_self_assign.Checked);

		CheckBox chk_general_purchase = (CheckBox)itemRow.FindControl("chk_GeneralPurchase");
		int isGeneralPurchase = Convert.ToInt16(chk_general_purchase.Checked);

		CheckBox chk_recurring_fee = (CheckBox)itemRow.FindControl("chk_recurringFee");
		int isRecurringFee = Convert.ToInt16(chk_recurring_fee.Checked);

		string fee_description = "";
		RadEditor rad_txt_Description = (RadEditor)itemRow.FindControl("rad_txt_Description");
		// The description is run through StringCleaner only when the editor has content; otherwise
		// an empty string is saved.
		if (rad_txt_Description.Content.Length > 0)
		{
			fee_description = Common_thread_safe.StringCleaner(rad_txt_Description.Content);
		}

		RadAsyncUpload radup_FeePic = (RadAsyncUpload)itemRow.FindControl("radup_FeePic");
		byte[] feePic = new byte[] { };
		//' Only update the file if the user actually uploaded a new file

		if (radup_FeePic.UploadedFiles.Count > 0)
		{
			
			// Only the first uploaded file is used, and only when it has bytes. Its bytes go
			// through ResizeUploadedImages with 100 and 100, and the result is saved as FeeImage.
			// Without an upload the stored image is not touched.
			UploadedFile file = radup_FeePic.UploadedFiles[0];

			if (file.InputStream.Length > 0)
			{
				feePic = new byte[(int)file.InputStream.Length];
				file.InputStream.Read(feePic, 0, (int)file.InputStream.Length);

				byte[] museumLogo = null;
				museumLogo = GalvoNor.Graphics_Utilities.ResizeUploadedImages(feePic, 100, 100);


				MySqlCommand sql_comm = new MySqlCommand();
				// The image is bound as the @FeeImage parameter, while the FeeID is written into
				// the SQL text.
				sql_comm.CommandText = "UPDATE " + db_table + " SET FeeImage = @FeeImage, UpdateDate = NOW() WHERE FeeID = " + fee_id + ";";
				sql_comm.Parameters.AddWithValue("@FeeImage", museumLogo);


				//' Update the image for this fee
				DataAccess.SendMySQLCommand(sql_comm);

			}
		}


		TextBox txt_sort_order = (TextBox)itemRow.FindControl("txt_sort_order");
		// The sort order box must hold an integer. The value written here is renumbered right
		// after by rgv_fees_ItemUpdated.
		int sort_order = Convert.ToInt32(txt_sort_order.Text);


		//' Update all other info about this fee
		DataAccess.RunNonQueryTransaction("UPDATE " + db_table + " SET FeeName = '" + fee_name + "' , FeeCost = " + fee_cost + " , FeeCostReduced = " + fee_cost_red + " , FeeCostFree = " + fee_cost_free + " , FeeAccountID = " + fee_account_id + " , IsParentSelfAssign = " + is_self_assign + " , IsOnlineStore = " + isGeneralPurchase + " , IsRecurringFee = " + isRecurringFee + " , FeeDescription = '" + fee_description + "' , SortOrder = " + sort_order + " , UpdateDate = NOW() WHERE FeeID = " + fee_id + ";");


		//' Check if fee costs have been updatd, then you need to make changes to transactions and "fix" the fees

		if (fee_cost != fee_cost_org || fee_cost_red != fee_cost_red_org || fee_cost_free != fee_cost_free_org)
		{
			// Repricing runs only when at least one cost differs from its original, for example
			// 3000 cents against 2500. It must follow the main UPDATE, because
			// UpdateFeesBecauseCostChange reads the fee back only when UpdateDate is today and
			// uses the saved costs.
			TextBox txt_fee_effective_date = (TextBox)itemRow.FindControl("txt_fee_effective_date");

			string effective_date = txt_fee_effective_date.Text;

			UpdateFeesBecauseCostChange(effective_date, fee_id);
		}

	}


	/// <summary>
	/// Inserts a new fee only when a name was typed; otherwise an alert is shown and nothing is
	/// saved. Any failure while building or running the INSERT is caught and reported to the user
	/// in an alert.
	/// </summary>
	protected void InsertNewFeeItem(GridItem itemRow)
	{
		string db_table = SqlTableDefinitions.GetAYearTablename("Fees");

		TextBox txt_fee_name = (TextBox)itemRow.FindControl("txt_fee_name");
		if (txt_fee_name.Text.Length > 0)
		{
			TextBox txt_fee_cost = (TextBox)itemRow.FindControl("txt_fee_cost");
			TextBox txt_fee_cost_reduced = (TextBox)itemRow.FindControl("txt_fee_cost_reduced");
			TextBox txt_fee_cost_free = (TextBox)itemRow.FindControl("txt_fee_cost_free");
			DropDownList ddl_fee_account = (DropDownList)itemRow.FindControl("ddl_fee_Account");
			CheckBox chk_is_self_assign = (CheckBox)itemRow.FindControl("chk_IsSelfAssign");
			CheckBox chk_GeneralPurchase = (CheckBox)itemRow.FindControl("chk_GeneralPurchase");
			CheckBox chk_recurringFee = (CheckBox)itemRow.FindControl("chk_recurringFee");


			try
			{
				//' Get the next FeeID by getting the latest FeeID and adding 1
				DataTable dt_fees = DataAccess.RunSqlQuerywithDataTable("SELECT MAX(FeeID) AS MaxFeeID FROM " + db_table + ";");

				// MAX over an empty table returns NULL, which reads as DBNull and turns into ""
				// here, so the first fee gets ID 501.
				string old_max_id = dt_fees.Rows[0]["MaxFeeID"].ToString();

				int new_fee_id = 0;
				if (old_max_id == "")
				{
					//' Start fee IDs at 501 so they don't interfere with the default fees in the system
					new_fee_id = 501;
				}
				else
				{
					new_fee_id = Convert.ToInt32(old_max_id);
					// Each later fee takes the current maximum plus one, for example 503 after
					// 502.
					new_fee_id += 1;
				}

				//' Make sure the fee name doesn't have a single quote in in.
				string fee_name = Common_thread_safe.StringCleaner(txt_fee_name.Text);

				//' If cost is empty, insert a "0"
				if (txt_fee_cost.Text.Equals(""))
				{
					txt_fee_cost.Text = "0.00";
				}
				if (txt_fee_cost_reduced.Text.Equals(""))
				{
					txt_fee_cost_reduced.Text = "0.00";
				}
				if (txt_fee_cost_free.Text.Equals(""))
				{
					txt_fee_cost_free.Text = "0.00";
				}


				// Costs are scaled to cents as doubles and written into the SQL text as numbers,
				// so "12.50" gives 1250.
				double fee_cost = (Convert.ToDouble(txt_fee_cost.Text) * 100);
				double fee_cost_red = (Convert.ToDouble(txt_fee_cost_reduced.Text) * 100);
				double fee_cost_free = (Convert.ToDouble(txt_fee_cost_free.Text) * 100);


				Int16 fee_account_id = Convert.ToInt16(ddl_fee_account.SelectedValue);

				Int16 is_self_assign = Convert.ToInt16(chk_is_self_assign.Checked);
				Int16 isGeneralPurchase = Convert.ToInt16(chk_GeneralPurchase.Checked);
				Int16 isRecurringFee = Convert.ToInt16(chk_recurringFee.Checked);


				string fee_description = "";
				RadEditor rad_txt_Description = (RadEditor)itemRow.FindControl("rad_txt_Description");
				if (rad_txt_Description.Content.Length > 0)
				{
					fee_description = Common_thread_safe.StringCleaner(rad_txt_Description.Content);
				}


				//' New fee so sorting order is at the very end 
				Int32 newSortOrder = new_fee_id;


				// SortOrder starts equal to the new FeeID, which puts the fee after the existing
				// 1..n positions until rgv_fees_ItemUpdated renumbers.
				DataAccess.RunNonQueryTransaction("INSERT INTO " + db_table + " (FeeID, FeeName, FeeCost, FeeCostReduced, FeeCostFree, feeAccountID, IsParentSelfAssign, IsOnlineStore, IsRecurringFee, FeeDescription, SortOrder, UpdateDate) VALUES (" + new_fee_id + ", '" + fee_name + "', " + fee_cost + ", " + fee_cost_red + ", " + fee_cost_free + ", " + fee_account_id + ", " + is_self_assign + ", " + isGeneralPurchase + ", " + isRecurringFee + ", '" + fee_description + "', " + newSortOrder + ", NOW());");
			}
			catch (Exception ex)
			{
				// The exception's message is embedded in the alert text.
				ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('There was an error saving the record. " + ex.Message + "'); </script>", false);
			}

		}
		else
		{
			//' Don't allow user to save without a name
			ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('Please enter a fee name.'); </script>", false);
		}
	}

	/// <summary>
	/// Refuses the delete when any student or contact transaction references the fee. Otherwise it
	/// deletes the fee, renumbers the rest and reloads the grid.
	/// </summary>
	protected void rgv_fees_RowDeleteing(string feeId)
	{
		string fees_table = SqlTableDefinitions.GetAYearTablename("Fees");
		string contactfeestransaction_table = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
		string feestransaction_table = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");

		Int32 fee_id = Convert.ToInt32(feeId);

		// Both counts include every row with this TransactionType, whatever its IsBeenDeleted
		// value.
		Int32 num_of_fee_transactions_household = DataAccess.RunSqlQuerywithDataTable("SELECT AutosequenceID FROM " + contactfeestransaction_table + " WHERE TransactionType = " + fee_id + ";").Rows.Count;
		Int32 num_of_fee_transactions = DataAccess.RunSqlQuerywithDataTable("SELECT AutosequenceID FROM " + feestransaction_table + " WHERE TransactionType = " + fee_id + ";").Rows.Count;

		if (num_of_fee_transactions_household > 0 || num_of_fee_transactions > 0)
		{
			//' Fee is being used in a transaction, we cannot delete it
			ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "FeeInUse", "<script language='javascript'>alert('Unable to delete, there are transactions using this fee.'); </script>", false);

		}
		else
		{
			//' Fee is not being used in a transaction, just delete the fee
			string sql_comm = "DELETE FROM " + fees_table + " WHERE FeeID = " + fee_id + ";";

			//' Incase there is an error, inform the user
			try
			{
				// A failure in the delete, the renumbering or the reload shows the same generic
				// alert. A delete that already succeeded stays in place.
				DataAccess.RunNonQueryTransaction(sql_comm);

				SaveSortOrder(LoadCurentSortOrder());

				LoadFees();
			}
			catch
			{
				ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "DeleteFeeRecords", "<script language='javascript'>alert('There was an error while trying to delete this Fee.  Please see error log file.'); </script>", false);
			}
		}

	}

	/// <summary>
	/// Accepts a file only when the total accepted so far is under the cap and the file itself is
	/// under the cap. Example: two files of 614,400 bytes are both accepted, reaching 1,228,800,
	/// and a third is rejected because the check happens before adding.
	/// </summary>
	protected void radup_FeePic_FileUploaded(object sender, FileUploadedEventArgs e)
	{
		if (totalBytes < MaxTotalBytes)
		{
			if (e.File.ContentLength < MaxTotalBytes)
			{
				e.IsValid = true;
				totalBytes += e.File.ContentLength;


				//' Lets the script know that the file has been successfully uploaded at Page_Validate()
				IsRadAsyncValid = true;
			}
			else
			{
				e.IsValid = false;
				// The Session flag stays false until a later accepted upload sets it back to true.
				IsRadAsyncValid = false;
			}
		}
		else
		{
			e.IsValid = false;
			IsRadAsyncValid = false;
		}
	}



	/* =========================== Sort-Drag Methods ========================== */
	#region Drag-Sort Methods

	protected void rgv_Fees_RowDrop(object sender, GridDragDropEventArgs e)
	{
		// Handles only row-to-row drags, where there is no HTML element target and a destination
		// item exists, and only when the dragged row comes from this grid.
		if (e.HtmlElement == null || e.HtmlElement.Length == 0)
		{
			//' Sorting by radgrid rows

			if (e.DestDataItem != null)
			{

				//' Check if the drop was performed in the intended grid
				if (((GridItem)(e.DraggedItems[0])).OwnerGridID == rgv_Fees.ClientID)
				{
					//' Load all fee items sort orders
					IList<SortOrderList> sortOrderList = LoadCurentSortOrder();

					// The destination position is the index of the target fee in the current order
					// list.
					SortOrderList currentDestinationOrder = GetOrder(sortOrderList, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("FeeID").ToString()));


					int destinationPosition = sortOrderList.IndexOf(currentDestinationOrder);
					// Adjusts for removing the dragged row before inserting it. Dragging A above C
					// in [A,B,C,D] gives position 2 minus 1 = 1, and the result is [B,A,C,D].
					// Dragging D below B gives 1 plus 1 = 2, and the result is [A,B,D,C].
					if ((e.DropPosition == GridItemDropPosition.Above) && (((GridItem)e.DestDataItem).ItemIndex > ((GridItem)e.DraggedItems[0]).ItemIndex))
					{
						//' If dragging an item to it's original slot
						destinationPosition--;
					}
					else if ((e.DropPosition == GridItemDropPosition.Below) && (((GridItem)e.DestDataItem).ItemIndex < ((GridItem)e.DraggedItems[0]).ItemIndex))
					{
						//' if dragging an item to it's original slot
						destinationPosition++;
					}

					// Only the first dragged item is collected, so only one row moves per drop.
					List<SortOrderList> draggedOrders = new List<SortOrderList>();

					// find the dragged item
					Int32 draggedItemId = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("FeeID").ToString());

					SortOrderList draggedItemOrder = GetOrder(sortOrderList, draggedItemId);

					if (draggedItemOrder != null)
					{
						//' Add to a list in case we want to add multiple items at the same time
						draggedOrders.Add(draggedItemOrder);

						Int32 draggedSortOrder = draggedItemOrder.SortOrder;

					}


					//' Loop through the selected items
					foreach (SortOrderList order in draggedOrders)
					{
						//' Remove them from the list
						sortOrderList.Remove(order);

						//' Add them to the new spot in the list
						sortOrderList.Insert(destinationPosition, order);
					}

					//' Save the new sort order to the DB
					SaveSortOrder(sortOrderList);

					//' Load and display the new sort order
					LoadFees();

					//' Make the dragged row display it has been Selected
					int itemIndexHierarchical = destinationPosition - (rgv_Fees.PageSize * rgv_Fees.CurrentPageIndex);
					// Turns the list position into an index on the current page. With a page size
					// of 10 on page 1, position 12 becomes item 2, which is then shown selected.
					e.DestinationTableView.Items[itemIndexHierarchical].Selected = true;
				}
			}
		}
	}
	#endregion
	#region Sort Order Methods

	/// <summary>
	/// Reads FeeID and SortOrder for each fee in the order Fees.LoadFeePrices returns them. No fees
	/// give an empty list.
	/// </summary>
	public static IList<SortOrderList> LoadCurentSortOrder()
	{
		// Retrieve all Fee
		DataTable dt_fee_items = Fees.LoadFeePrices();

		List<SortOrderList> sortOrderlist = new List<SortOrderList>();

		// With no rows the returned list is empty, and SaveSortOrder then sends no SQL.
		if (dt_fee_items.Rows.Count > 0)
		{
			//' Loop through the Fees and add their Sort Order to the list
			foreach (DataRow dr in dt_fee_items.Rows)
			{
				var currentOrder = new SortOrderList();

				currentOrder.FeeID = Convert.ToInt32(dr["FeeID"]);
				currentOrder.SortOrder = Convert.ToInt32(dr["SortOrder"]);


				sortOrderlist.Add(currentOrder);
			}
		}

		return sortOrderlist;
	}


	/// <summary>
	/// Linear search by FeeID that returns the first match, or null when the fee is not in the
	/// list.
	/// </summary>
	private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int feeID)
	{
		//' Look through a Sort List to find one specific Fee
		foreach (SortOrderList order in ordersToSearchIn)
		{
			if (order.FeeID == feeID)
			{
				return order;
			}
		}
		//' Fail
		return null;
	}

	/// <summary>
	/// Rewrites the stored SortOrder values as 1..n, keeping the order Fees.LoadFeePrices returns.
	/// </summary>
	protected static void FixSortOrder()
	{
		// The fees are loaded in their current display order
		var items = LoadCurentSortOrder();

		//' Save it again so all the Fees have the correct sort order
		SaveSortOrder(items);
	}

	/// <summary>
	/// Gives each fee its list position as SortOrder, ignoring the SortOrder field. [503, 501]
	/// gives 503 the value 1 and 501 the value 2. Every listed fee also gets UpdateDate = NOW(),
	/// and all updates run in one transaction.
	/// </summary>
	protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList)
	{
		string fee_table = SqlTableDefinitions.GetAYearTablename("Fees");

		// Positions start at 1, not 0.
		int i = 1;
		string sql_comm = "";

		//' Loop through every Fee
		foreach (SortOrderList new_sort_order in newSortOrderList)
		{
			//' Update it to the correct spot
			sql_comm = sql_comm + "UPDATE " + fee_table + " SET SortOrder = " + i + " , UpdateDate = NOW() WHERE FeeID = " + new_sort_order.FeeID + ";";
			++i;
		}

		//' Just incase there are no fees
		if (sql_comm.Length > 0)
		{
			// An empty list builds no SQL, so nothing is sent.
			DataAccess.RunNonQueryTransaction(sql_comm);
		}

	}
	#endregion
}
