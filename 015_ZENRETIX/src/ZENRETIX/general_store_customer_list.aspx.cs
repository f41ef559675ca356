/*
 * Builds a customer report page in which the user picks a category, collects one or more items (or
 * "All items") into a list box, optionally adds a date range, and then runs a search. The search
 * turns the selected controls into WHERE fragments, runs one MySQL query that returns a single row
 * per customer, tidies the phone numbers and binds the rows to the grid. The event handlers switch
 * controls on and off step by step, so Search only becomes usable once a category and an item have
 * been chosen. Each handler that changes the visible state refreshes the up_data update panel.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Web.Services;
using System.Collections.Generic;
using System.Web.UI;
using EvroVex;
using System.Linq;

namespace ZENRETIX
{
	public partial class general_store_customer_list : System.Web.UI.Page
	{
		/// <summary>
		/// On a postback the handlers below manage control state, so this setup runs only on the
		/// first request.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!this.Page.IsPostBack)
			{
				SetBreadcrumbs();
				// LoadCategories must run before LoadItems, because LoadItems reads the category
				// dropdown's selected value, which at this point is the first row bound here.
				LoadCategories();
				LoadItems();

				ddl_categories.Focus();

				// Set these to false initially
				ddl_items.Enabled = false;
				// The search controls stay off until category and item handlers enable them in
				// turn.
				lbox_item_selections.Enabled = false;
				cb_include_date_in_search.Enabled = false;
				txt_date_from.Enabled = false;
				txt_date_to.Enabled = false;
				CalendarExtender1.Enabled = false;
				CalendarExtender2.Enabled = false;
				txt_date_from.Text = "";
				txt_date_to.Text = "";
				btn_print.Enabled = false;
				btn_search.Enabled = false;

				pnl_data.Visible = false;
				pnl_no_data.Visible = true;

				up_data.Update();
			}
		}

		/// <summary>
		/// Binds the category dropdown and adds one sentinel row. If the list is empty, a "No
		/// Categories" row with value 999 is appended. Otherwise a "-" row with value -1 goes
		/// first, and the change handlers treat -1 as "nothing chosen".
		/// </summary>
		protected void LoadCategories()
		{
			var dtCategories = IxlaRex.GeneralStore.Detail.LoadCategories(true, false);

			if (dtCategories.Rows.Count == 0)
			{
				var drEmptyRow = dtCategories.NewRow();
				drEmptyRow["CategoryName"] = "No Categories";
				drEmptyRow["CategoryID"] = 999;
				dtCategories.Rows.Add(drEmptyRow);
			}
			else
			{
				var drEmptyRow = dtCategories.NewRow();
				drEmptyRow["CategoryName"] = "-";
				drEmptyRow["CategoryID"] = -1;
				dtCategories.Rows.InsertAt(drEmptyRow, 0);
			}

			ddl_categories.DataSource = dtCategories;
			ddl_categories.DataValueField = "CategoryID";
			ddl_categories.DataTextField = "CategoryName";
			ddl_categories.DataBind();
		}

		/// <summary>
		/// Fills the item dropdown from the loader for the selected category and records which
		/// columns hold the display text and the value. Convert.ToInt32 throws if the selected
		/// value is not numeric.
		/// </summary>
		void LoadItems()
        {
			int ddlCategories = Convert.ToInt32(ddl_categories.SelectedValue);

			DataTable dtItems = new DataTable();
			string dtColumn = "", dtValue = "";

            // Categories 1 and 2, and any other value including the initial -1, load inventory
            // items. Categories 3, 4 and 5 each use their own loader and ID/name columns.
            switch (ddlCategories)
            {
                case 1:
                case 2:
                    dtItems = IxlaRex.GeneralStore.Detail.LoadInventoryItems(ddlCategories, false, true);
                    dtColumn = "ItemName";
                    dtValue = "ItemID";
                    break;

				case 3:
					dtItems = IxlaRex.GeneralStore.Detail.LoadEvents(true, "", "", true);
					dtColumn = "EventName";
					dtValue = "EventID";
					break;

				case 4:
					dtItems = IxlaRex.GeneralStore.Detail.LoadCommunityEducations(true, true);
					dtColumn = "CommunityEducationName";
					dtValue = "CommunityEducationID";
					break;

				case 5:
					dtItems = IxlaRex.GeneralStore.Detail.LoadFundraisers(true, true);
					dtColumn = "FundraiserName";
					dtValue = "FundraiserID";
					break;

                default:
                    dtItems = IxlaRex.GeneralStore.Detail.LoadInventoryItems(ddlCategories, false, true);
                    dtColumn = "ItemName";
                    dtValue = "ItemID";
					break;
            }

            // With no items, the rows are "-" with value 0 and then "No Items" with value 999.
            // With items, they are "-" with value -1 and "All items" with value 0. The item
            // handler relies on -1 meaning no selection and 0 meaning all items.
            if (dtItems.Rows.Count == 0)
            {
                DataRow drEmptyRow = dtItems.NewRow();
                drEmptyRow[dtColumn] = "-";
                drEmptyRow[dtValue] = 0;
                dtItems.Rows.InsertAt(drEmptyRow, 0);


                DataRow drNoItems = dtItems.NewRow();
                drNoItems[dtColumn] = "No Items";
                drNoItems[dtValue] = 999;
                dtItems.Rows.InsertAt(drNoItems, 1);
            }
            else
            {
                DataRow drEmptyRow = dtItems.NewRow();
                drEmptyRow[dtColumn] = "-";
                drEmptyRow[dtValue] = -1;
                dtItems.Rows.InsertAt(drEmptyRow, 0);
                
                DataRow drAllItems = dtItems.NewRow();
                drAllItems[dtColumn] = "All items";
                drAllItems[dtValue] = 0;
                dtItems.Rows.InsertAt(drAllItems, 1);
            }
            
            ddl_items.DataSource = dtItems;
            ddl_items.DataTextField = dtColumn;
            ddl_items.DataValueField = dtValue;
            ddl_items.DataBind();
        }

		/// <summary>
		/// Runs the report. BuildFilterString must run first because it produces the WHERE
		/// fragments and also sets the filter label shown above the grid.
		/// </summary>
		protected void search()
		{
			string category_id = ddl_categories.SelectedValue;

            string[] filter = BuildFilterString();

			DataTable dtCustomers = LoadCustomers(filter, category_id);

            if (dtCustomers.Rows.Count > 0)
            {
                rg_customer_data.DataSource = dtCustomers;
                rg_customer_data.DataBind();

                pnl_no_data.Visible = false;
                pnl_data.Visible = true;

                btn_print.Enabled = true;
            }
            else
            {
                // Binding a null source clears any rows left from an earlier search.
                rg_customer_data.DataSource = null;
                rg_customer_data.DataBind();

                pnl_no_data.Visible = true;
                pnl_data.Visible = false;

                btn_print.Enabled = false;
            }

            up_data.Update();
		}

		protected void btn_search_Click(object sender, EventArgs e)
		{
			search();
		}

		/// <summary>
		/// Returns two SQL fragments. Entry 0 goes to the outer query and entry 1 to the
		/// per-customer subquery in LoadCustomers. The method also builds the human-readable filter
		/// text.
		/// </summary>
		string[] BuildFilterString()
		{
			string[] filters = new string[2];
            string filter = "";
            string fromDate = txt_date_from.Text;
            string toDate = txt_date_to.Text;

            string ddlCategoriesValue = ddl_categories.SelectedValue;

			string itemSelections = "";
			string itemSelectionsText = "";
			for (int i = 0; i < lbox_item_selections.Items.Count; i++)
			{
				// Every list box value passes through Convert.ToInt32, so the IN list holds only
				// integers. For example, values 12 and 15 produce "12, 15, ", and the trailing ",
				// " is trimmed below to give "12, 15".
				itemSelections = itemSelections + Convert.ToInt32(lbox_item_selections.Items[i].Value) + ", ";
				itemSelectionsText = itemSelectionsText + lbox_item_selections.Items[i].Text + ", ";
			}

            if (itemSelections != "")
            {
                itemSelections = itemSelections.Remove(itemSelections.Length - 2, 2);
                itemSelectionsText = itemSelectionsText.Remove(itemSelectionsText.Length - 2, 2);
            }

            List<string> whereClauses = new List<string>();
            int categoryId;
            if (!string.IsNullOrEmpty(ddlCategoriesValue) && ddlCategoriesValue.ToUpper() != "ALL"
                && int.TryParse(ddlCategoriesValue, out categoryId))
            {
                whereClauses.Add("gsii.CategoryID = " + categoryId + " ");

                filter = "Category: " + ddl_categories.SelectedItem.Text;
            }

            // A lone "All items" selection gives the string "0", which adds no item condition, so
            // every item in the category is included.
            if (!string.IsNullOrEmpty(itemSelections) && itemSelections.ToUpper() != "0")
            {
                string searchColumn = "";
                // The IN column depends on the category: 1 and 2 use ItemID, 3 EventID, 4
                // CommunityEducationID, and 5 FundraiserID.
                switch (ddlCategoriesValue)
                {
                    case "1":
                    case "2":
                        searchColumn = "ItemID";
                        break;

					case "3":
						searchColumn = "EventID";
						break;

					case "4":
						searchColumn = "CommunityEducationID";
						break;

					case "5":
						searchColumn = "FundraiserID";
						break;
				}

				whereClauses.Add("gsod." + searchColumn + " IN (" + itemSelections + ") ");
                filters[1] = " WHERE gsod." + searchColumn + " IN (" + itemSelections + ") ";

                filter += "<br/> Items: " + itemSelectionsText;
            }
            else
            {
                filter += "<br/> Items: All";
            }

            // Both entries end up with the same joined WHERE text, for example "WHERE
            // gsii.CategoryID = 3  AND gsod.EventID IN (12, 15) ". Only entry 0 then gets the date
            // range and the FamRefNum condition.
            filters[0] = whereClauses.Count > 0 ? "WHERE " + String.Join(" AND ", whereClauses) : "";
            filters[1] = whereClauses.Count > 0 ? "WHERE " + String.Join(" AND ", whereClauses) : "";

            DateTime parsedFrom, parsedTo;
            // The date range is applied only when the box is ticked and both texts parse as dates.
            // The raw texts are then rewritten for MySQL by the helper.
            if (!string.IsNullOrEmpty(fromDate) && !string.IsNullOrEmpty(toDate) && cb_include_date_in_search.Checked
                && DateTime.TryParse(fromDate, out parsedFrom) && DateTime.TryParse(toDate, out parsedTo))
            {
                filters[0] += "AND DATE(gso.DateBought) BETWEEN '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(fromDate) + "' AND '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(toDate) + "' ";
				filter += " <br/>From " + fromDate + " to " + toDate;
            }

			// Removes outer rows that did not match the per-customer subquery, since those have a
			// NULL FamRefNum.
			filters[0] += " AND ci.FamRefNum IS NOT NULL ";

			lbl_report_filters.Text = filter;

            up_data.Update();

            return filters;
		}

		/// <summary>
		/// Runs the customer query for the category's detail and item tables. The selected ID and
		/// name columns are aliased to ItemID and ItemName, so the grid sees the same columns for
		/// every category.
		/// </summary>
		DataTable LoadCustomers(string[] sql_where_item, string category_id)
		{
            string sql_details = "";
            string details_table = "";
            string item_table = "";
            string detail_column = "";

            // Order detail rows whose Status is 4 through 10 are left out of the subquery join.
            string columns_to_check = "4,"
                                    + "5,"
                                    + "6,"
                                    + "7,"
                                    + "8,"
                                    + "9,"
                                    + "10";

            switch (category_id)
            {
                case "1":
                case "2":
                    sql_details = @"gsod.ItemID, gsii.ItemName, ";
                    details_table = "generalstore_order_details";
                    item_table = "generalstore_inventory_items";
                    detail_column = "ItemID";

                    break;

                case "3":
                    sql_details = @"gsod.EventID AS ItemID, gsii.EventName AS ItemName, ";
                    details_table = "generalstore_order_details_events";
					item_table = "generalstore_event";
					detail_column = "EventID";

                    break;

                case "4":
                    sql_details = @"gsod.CommunityEducationID AS ItemID, gsii.CommunityEducationName AS ItemName, ";
                    details_table = "generalstore_order_details_community_education";
					item_table = "generalstore_community_education";
					detail_column = "CommunityEducationID";

                    break;

                case "5":
                    sql_details = @"gsod.FundraiserID AS ItemID, gsii.FundraiserName AS ItemName, ";
                    details_table = "generalstore_order_details_fundraisers";
					item_table = "generalstore_fundraiser";
					detail_column = "FundraiserID";

                    break;
            }

            // The subquery groups by contact. It builds both name formats, joins the non-null
            // emails, collects distinct phone numbers and finds the latest purchase date. Joining
            // it on UserID and DateBought = MaxDateBought matches only orders at each customer's
            // latest date, and the outer GROUP BY keeps one row per customer.
            var dtReturn = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
				"SELECT gsod.OrderID, " + sql_details + @"ci.FamRefNum, 
				  ci.LastNameFirstName, 
				  ci.Emails, 
				  ci.Phones,
				  DATE_FORMAT(gso.DateBought, '%c/%e/%Y') AS DateBought 
				  FROM " + details_table + @" gsod 
				  LEFT JOIN generalstore_orders gso ON gsod.OrderID = gso.OrderID 
				  LEFT JOIN (
						SELECT c.FamRefNum, 
							   CONCAT(c.FirstName, ' ', c.LastName) AS FullName, 
							   CONCAT(c.LastName, ', ', c.FirstName) AS LastNameFirstName, 
							   CONCAT_WS(', ', c.Email, c.Email2, c.Email3, c.Email4, c.Email5, c.Email6, c.Email7, c.Email8) AS Emails, 
							   GROUP_CONCAT(DISTINCT cp.Number SEPARATOR ', ') AS Phones,
							   MAX(gso.DateBought) AS MaxDateBought 
						FROM Contacts c 
						LEFT JOIN ContactsPhones cp ON cp.FamRefNum = c.FamRefNum 
						LEFT JOIN generalstore_orders gso ON gso.UserID = c.FamRefNum 
						LEFT JOIN " + details_table + " gsod ON gsod.OrderID = gso.OrderID  AND gsod.Status NOT IN (" + columns_to_check + @")
						LEFT JOIN " + item_table + " gsii ON gsod." + detail_column + " = gsii." + detail_column + " " + sql_where_item[1] + @" 
						GROUP BY C.FamRefNum
				  ) AS ci ON gso.UserID = ci.FamRefNum AND gso.DateBought = ci.MaxDateBought 
				  LEFT JOIN " + item_table + " gsii ON gsod." + detail_column + " = gsii." + detail_column + " " + sql_where_item[0] + @" 
				  GROUP BY ci.FamRefNum;"
			);

			// A DBNull Phones value becomes an empty string here and is skipped. Otherwise the
			// comma-separated numbers are split, trimmed, stripped of blanks, formatted one by one
			// and joined again with ", ".
			foreach (DataRow row in dtReturn.Rows)
			{
				string phones = row["Phones"]?.ToString();

				if (!string.IsNullOrWhiteSpace(phones))
				{
					var formattedPhones = phones
						.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
						.Select(p => p.Trim())
						.Where(p => !string.IsNullOrWhiteSpace(p))
						.Select(p => Material_UI_Helpers.FormatPhoneNumber(p));

					row["Phones"] = string.Join(", ", formattedPhones);
					
				}
				

			}

			return dtReturn;
		}

		/// <summary>
		/// Choosing "-" (value -1) turns off item selection and Search. Any other category reloads
		/// its items. In both cases the list box is cleared, because earlier selections belong to
		/// the previous category's ID column.
		/// </summary>
		protected void ddl_categories_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Convert.ToInt32(ddl_categories.SelectedValue) == -1)
			{
				ddl_items.Enabled = false;
				ddl_items.SelectedIndex = 0;
				lbox_item_selections.Enabled = false;

				btn_search.Enabled = false;
			}
			else
			{
				ddl_items.Enabled = true;
				lbox_item_selections.Enabled = true;
				LoadItems();
			}
			lbox_item_selections.Items.Clear();

			up_data.Update();
		}

		/// <summary>
		/// Builds the three breadcrumb rows in order, each carrying the JavaScript navigation bound
		/// to its repeater entry.
		/// </summary>
		protected void SetBreadcrumbs()
		{
			DataTable breadcrumbs = new DataTable();
			breadcrumbs.Columns.Add("Breadcrumb", typeof(string));
			breadcrumbs.Columns.Add("OnClick", typeof(string));

			DataRow newRow = breadcrumbs.NewRow();
			newRow["Breadcrumb"] = "General Store";
			newRow["OnClick"] = "window.location.href='../general_store_landing.aspx';";
			breadcrumbs.Rows.Add(newRow);

			newRow = breadcrumbs.NewRow();
			newRow["Breadcrumb"] = "Reports";
			newRow["OnClick"] = "window.location.href='general_store_reports_landing.aspx';";
			breadcrumbs.Rows.Add(newRow);

			newRow = breadcrumbs.NewRow();
            newRow["Breadcrumb"] = "Customer list";
			newRow["OnClick"] = "window.location.href='general_store_customer_list.aspx';";
			breadcrumbs.Rows.Add(newRow);

			rpt_Breadcrumbs.DataSource = breadcrumbs;
			rpt_Breadcrumbs.DataBind();
		}

		/// <summary>
		/// Value -1 turns off Search and the date controls and clears the filter label. Any other
		/// value enables Search and the date checkbox while leaving the date boxes off. Print is
		/// always turned off because the shown results no longer match the choice.
		/// </summary>
		protected void ddl_items_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Convert.ToInt32(ddl_items.SelectedValue) == -1)
			{
				btn_search.Enabled = false;
				cb_include_date_in_search.Enabled = false;
				txt_date_from.Enabled = false;
				txt_date_to.Enabled = false;
				CalendarExtender1.Enabled = false;
				CalendarExtender2.Enabled = false;
				lbl_report_filters.Text = "";
			}
			else
			{
				btn_search.Enabled = true;
				cb_include_date_in_search.Enabled = true;
				txt_date_from.Enabled = false;
				txt_date_to.Enabled = false;
				CalendarExtender1.Enabled = false;
				CalendarExtender2.Enabled = false;
			}

			btn_print.Enabled = false;

			string itemSelectionValue = ddl_items.SelectedItem.Value;
			string itemSelectionText = ddl_items.SelectedItem.Text;

            // Choosing value 0 or -1 empties the list first, so "All items" always stands alone.
            if (itemSelectionValue == "0" || itemSelectionValue == "-1")
            {
                lbox_item_selections.Items.Clear();
            }

            // ListItem equality compares both text and value, so a duplicate pick is ignored. Once
            // "All items" is in the list, no other item can be added until that entry is removed.
            if (!lbox_item_selections.Items.Contains(new ListItem(itemSelectionText, itemSelectionValue)) && !lbox_item_selections.Items.Contains(new ListItem("All items", "0")) && itemSelectionValue != "-1")
			{
				lbox_item_selections.Items.Add(new ListItem(itemSelectionText, itemSelectionValue));
				lbox_item_selections.DataBind();
			}

			up_data.Update();
		}

		/// <summary>
		/// Clicking an entry in the list removes it. When the list becomes empty, the item dropdown
		/// returns to its first row and Search is turned off.
		/// </summary>
		protected void lbox_item_selections_SelectedIndexChanged(object sender, EventArgs e)
		{
			string selectedItemValue = lbox_item_selections.SelectedItem.Value;
			string selectedItemText = lbox_item_selections.SelectedItem.Text;

			lbox_item_selections.Items.Remove(new ListItem(selectedItemText, selectedItemValue));

			if (lbox_item_selections.Items.Count == 0)
			{
				ddl_items.SelectedIndex = 0;
				btn_search.Enabled = false;
			}

			up_data.Update();
		}

		/// <summary>
		/// Ticking the box fills the range from one calendar month before today up to today, using
		/// the short date pattern of the current culture. Unticking clears both boxes, which also
		/// stops BuildFilterString from adding a date condition.
		/// </summary>
		protected void cb_include_date_in_search_CheckedChanged(object sender, EventArgs e)
		{
			if (cb_include_date_in_search.Checked)
			{
				DateTime dtTo = DateTime.Today;
				DateTime dtFrom = dtTo.AddMonths(-1);
				txt_date_from.Enabled = true;
				txt_date_to.Enabled = true;
				CalendarExtender1.Enabled = true;
				CalendarExtender2.Enabled = true;
				txt_date_from.Text = dtFrom.ToString("d");
				txt_date_to.Text = dtTo.ToString("d");
			}
			else
			{
				txt_date_from.Enabled = false;
				txt_date_to.Enabled = false;
				CalendarExtender1.Enabled = false;
				CalendarExtender2.Enabled = false;
				txt_date_from.Text = "";
				txt_date_to.Text = "";
			}
		}
	}
}
