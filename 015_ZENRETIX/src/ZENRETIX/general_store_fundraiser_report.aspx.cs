/*
 * Builds a printable fundraiser product-sales report from fundraisers the user picks one at a
 * time. Typing in rcb_fundraisers calls rcb_fundraisers_ItemsRequested, which loads matches
 * through LoadFundraisers. Picking a match moves it into lbox_fundraiser_selections, and clicking
 * an entry there removes it; btn_search is enabled only while that list has entries.
 * btn_search_Click turns the list into an SQL filter and runs three queries for fundraiser
 * products, orders and order add-ons. It links them in a DataSet by two named relations and binds
 * rpt_fundraiser, whose ItemDataBound handlers follow those relations to fill the nested order and
 * add-on repeaters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using GalmeNia;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

namespace ZENRETIX
{
    public partial class general_store_fundraiser_report : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request; on postbacks the buttons and panels keep, through
            // view state, whatever the event handlers last set.
            if (!Page.IsPostBack)
            {
                // Set breadcrumbs trail.
                this.SetBreadcrumbs();

                // Prepare the filters for the first use.
                this.rcb_fundraisers.Focus();

                // Print button is disabled until first search command is used.
                btn_print.Enabled = false;
                // Search stays off until rcb_fundraisers_SelectedIndexChanged puts at least one
                // fundraiser into the selection list.
                btn_search.Enabled = false;

                // Data panel in report is hidden until a fundraiser is chosen.
                this.pnl_data.Visible = false;
                this.pnl_no_data.Visible = true;
            }
        }

        /// <summary>
        /// Loads fundraisers that fit multiple filters
        /// </summary>
        /// <param name="limit">Limit clause appended to the query</param>
        /// <param name="filterString">Filters user by fundraiser name or fundraiser ID with the use of wildcards</param>
        /// <returns>The data table with fundraisers loaded</returns>
        protected DataTable LoadFundraisers(string limit, string filterString)
        {
            string sql = "";
            string tblName_fundraiser = "generalstore_fundraiser";

            // The text is escaped for use inside a MySQL string literal, and a null filter becomes
            // an empty string, whose '%%' pattern matches every TypeID 2 row up to the limit.
            filterString = MySqlHelper.EscapeString(filterString ?? "");

            // Appending '*' to the name lets a filter ending in '*' match only names that end with
            // the text before it: 'Bake*' becomes LIKE '%Bake*%', which 'Spring Bake*' matches but
            // 'Bake Sale*' does not. The same text is matched against the ID. The limit string
            // goes in unchanged after the WHERE clause, so callers pass a whole clause such as
            // 'LIMIT 150'.
            sql = "SELECT " +
                    "FundraiserID , FundraiserName "

                + "FROM " + tblName_fundraiser
                + " WHERE TypeID = 2"
                + " AND (CONCAT(FundraiserName, '*') LIKE '%" + filterString + "%' OR FundraiserID LIKE '%" + filterString + "%') "
                + limit + ";";

            DataTable dtbl_fundraisers = DataAccess.RunSqlQuerywithDataTable(sql);

            return dtbl_fundraisers;
        }

        /// <summary>
        /// Searches for orders and retrieves the information about the fundraisers, organizers, defaults, and orders
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btn_search_Click(object sender, EventArgs e)
        {
            string tblName_fundraiser = "generalstore_fundraiser";
            string tblName_product = "generalstore_fundraiser_products";
            string tblName_product_add_on = "generalstore_fundraiser_product_add_ons";
            string tblName_organizers = "generalstore_fundraiser_organizers";
            string tblName_locations = "generalstore_fundraiser_locations";
            string tblName_orders = "generalstore_orders";
            string tblName_order_details = "generalstore_order_details_fundraisers";
            string tblName_order_add_on_details = "generalstore_order_details_fundraisers_product_add_ons";
            string conditionals = "";
            string orderClause = "";

            string sortBy = ddl_sort_by.SelectedValue;
            // The ddl_sort_by value picks the ORDER BY for the product query; any value other than
            // FN, D or ON leaves orderClause empty, so rows come back in the database's own order.
            switch (sortBy)
            {
                case "FN":
                    orderClause = "ORDER BY f.FundraiserName, lp.ProductName;";
                    break;
                case "D":
                    orderClause = "ORDER BY f.StartDate, f.FundraiserName, lp.ProductName;";
                    break;
                case "ON":
                    orderClause = "ORDER BY OrganizerName, lp.ProductName;";
                    break;
                default:
                    break;
            }


            string fundraiserChoices = "";

            // Item choices
            for (int i = 0; i < this.lbox_fundraiser_selections.Items.Count; i++)
            {
                // Each value must parse as an integer or Convert.ToInt32 throws. The 'All
                // fundraisers' entry has value 0 and is skipped, so when it is the only selection
                // no IN filter is built and every displayed TypeID 2 fundraiser is reported.
                int convertred_value = Convert.ToInt32(lbox_fundraiser_selections.Items[i].Value);

                if (convertred_value > 0)
                {
                    fundraiserChoices += this.lbox_fundraiser_selections.Items[i].Value + ", ";
                }
            }
            if (fundraiserChoices != "")
            {
                // Drops the trailing ', ': selections 12 and 15 give '12, 15' and the condition
                // 'AND f.FundraiserID IN (12, 15) '. All three queries reuse this string, and each
                // one aliases the fundraiser table as f.
                fundraiserChoices = fundraiserChoices.Remove(fundraiserChoices.Length - 2, 2);
                conditionals += "AND f.FundraiserID IN (" + fundraiserChoices + ") ";
            }

            // The LEFT JOIN to products gives one row per fundraiser and product; a fundraiser
            // with no products still gives one row, with ProductID 0 through IFNULL. IDs are cast
            // to SIGNED here and in the next two queries so key columns share one type across
            // tables, which a DataRelation requires.
            DataTable dtbl_fundraisers = DataAccess.RunSqlQuerywithDataTable(

                @"
				SELECT 
					CAST(f.FundraiserID AS SIGNED) AS FundraiserID,
					f.FundraiserName,
					IFNULL(CAST(lp.ProductID AS SIGNED), 0) AS ProductID,
					lp.ProductName,
					CONCAT(DATE_FORMAT(f.StartDate, '%c/%e/%Y'), ' - ', DATE_FORMAT(f.EndDate, '%c/%e/%Y')) AS DateRange,
					fl.Address1,
					fl.Address2,
					CONCAT(fl.City, ', ', fl.State, ',', fl.zip) AS CityStateZip,
					CONCAT(o.FirstName, ' ', o.LastName) AS OrganizerName
				FROM " + tblName_fundraiser + @" f
				LEFT JOIN " + tblName_locations + @" fl ON f.LocationID = fl.LocationID
				LEFT JOIN " + tblName_organizers + @" o ON f.OrganizersID = o.OrganizersID
				LEFT JOIN " + tblName_product + @" lp ON f.FundraiserID = lp.FundraiserID
				WHERE f.TypeID = 2
				" + conditionals + @"
				AND f.IsDisplayed = 1
				" + orderClause);

            if (dtbl_fundraisers.Rows.Count > 0)
            {
                this.pnl_data.Visible = true;
                this.pnl_no_data.Visible = false;
                btn_print.Enabled = true;
            }
            else
            {
                this.pnl_data.Visible = false;
                this.pnl_no_data.Visible = true;
                btn_print.Enabled = false;
            }

            // No columns come from the fundraiser join; it lets conditionals refer to f. WHERE 1=1
            // lets conditionals, which starts with AND, be appended as is; when conditionals is
            // empty, order rows for every fundraiser are read.
            DataTable dtbl_fundraisers_orders = DataAccess.RunSqlQuerywithDataTable(

                @"
				SELECT 
					CAST(od.FundraiserID AS SIGNED) AS FundraiserID,
					IFNULL(CAST(od.ProductID AS SIGNED), 0) AS ProductID,
					CAST(od.OrderID AS SIGNED) AS OrderID,
					CAST(od.FundraiserOrderID AS SIGNED) AS FundraiserOrderID,
					CONCAT(c.FirstName,' ',c.LastName) AS CustomerName,
					o.PickupEmail,
					od.CustomMessage,
					od.Quantity
				FROM " + tblName_order_details + @" od
				JOIN " + tblName_orders + @" o ON o.OrderID = od.OrderID
				JOIN Contacts c ON c.FamRefNum = o.UserID
				JOIN " + tblName_fundraiser + @" f ON f.FundraiserID = od.FundraiserID
				WHERE 1=1
				" + conditionals + ";");
            // The LEFT JOIN to add-on details keeps orders that have no add-ons, giving such an
            // order one row with AddOnID 0 and a null AddOnName.
            DataTable dtbl_fundraisers_orders_addons = DataAccess.RunSqlQuerywithDataTable(

                @"
				SELECT 
					CAST(oa.OrderID AS SIGNED) AS OrderID,
					CAST(oa.FundraiserOrderID AS SIGNED) AS FundraiserOrderID,
					CAST(od.FundraiserID AS SIGNED) AS FundraiserID,
					IFNULL(CAST(od.ProductID AS SIGNED), 0) AS ProductID,
					IFNULL(CAST(oa.AddOnID AS SIGNED), 0) AS AddOnID,
					a.Name AS AddOnName
				FROM " + tblName_order_details + @" od
				JOIN " + tblName_orders + @" o ON o.OrderID = od.OrderID
				LEFT JOIN " + tblName_order_add_on_details + @" oa 
					ON od.OrderID = oa.OrderID AND od.FundraiserOrderID = oa.FundraiserOrderID
				LEFT JOIN " + tblName_product_add_on + @" a ON oa.AddOnID = a.AddOnID
				JOIN " + tblName_fundraiser + @" f ON f.FundraiserID = od.FundraiserID
				WHERE 1=1
				" + conditionals + ";");

            // Make dataset to store all fundraisers, products, and add ons data tables
            DataSet dataSet_fundraisers = new DataSet();
            // The Tables["..."] lookups below find the tables by these names, so they must be set
            // first.
            dtbl_fundraisers.TableName = "Fundraisers";
            dtbl_fundraisers_orders.TableName = "Orders";
            dtbl_fundraisers_orders_addons.TableName = "Addons";

            // Add DataTables to Dataset
            dataSet_fundraisers.Tables.Add(dtbl_fundraisers);
            dataSet_fundraisers.Tables.Add(dtbl_fundraisers_orders);
            dataSet_fundraisers.Tables.Add(dtbl_fundraisers_orders_addons);

            // Fundraiser products to Orders
            DataRelation dataRelation_OrdersFundraisers = new DataRelation("FundraiserProduct",
                new DataColumn[] { dataSet_fundraisers.Tables["Fundraisers"].Columns["FundraiserID"], dataSet_fundraisers.Tables["Fundraisers"].Columns["ProductID"] },
                new DataColumn[] { dataSet_fundraisers.Tables["Orders"].Columns["FundraiserID"], dataSet_fundraisers.Tables["Orders"].Columns["ProductID"] }, false);

            // Orders to Add on Ids
            DataRelation dataRelation_OrdersAddonIds = new DataRelation("OrderAddons",
                dataSet_fundraisers.Tables["Orders"].Columns["FundraiserOrderID"],
                dataSet_fundraisers.Tables["Addons"].Columns["FundraiserOrderID"], false);

            // Add the relationships to the dataset
            dataSet_fundraisers.Relations.Add(dataRelation_OrdersFundraisers);
            // FundraiserProduct links each fundraiser product row to its orders by FundraiserID
            // and ProductID, so orders with a null ProductID match a fundraiser with no products,
            // since both sides turned null into 0. OrderAddons matches on FundraiserOrderID alone.
            // Passing false creates no constraints, so order rows whose fundraiser is not in the
            // Fundraisers table, which the order queries can return, do not throw.
            dataSet_fundraisers.Relations.Add(dataRelation_OrdersAddonIds);

            // Bind repeater to dataset
            this.rpt_fundraiser.DataSource = dataSet_fundraisers.Tables["Fundraisers"].DefaultView;
            // Binding raises rpt_fundraiser_ItemDataBound per product row, which looks up children
            // by the relation names 'FundraiserProduct' and 'OrderAddons', so both places must use
            // the same names.
            this.rpt_fundraiser.DataBind();


        }

        /// <summary>
        /// Sets the breadcrumb trail delineating the module and page of the application.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            // Builds the two-column table rpt_Breadcrumbs binds to: a label plus the JavaScript
            // that navigates to that page, with paths relative to this page.
            DataTable dtbl_breadcrumbs = new DataTable();
            DataRow data_row;

            // Set the columns.
            dtbl_breadcrumbs.Columns.Add("Breadcrumb", typeof(String));
            dtbl_breadcrumbs.Columns.Add("OnClick", typeof(String));

            // First breadcrumb: General Store.
            data_row = dtbl_breadcrumbs.NewRow();
            data_row["Breadcrumb"] = "General Store";
            data_row["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dtbl_breadcrumbs.Rows.Add(data_row);

            // Second breadcrumb: Reports.
            data_row = dtbl_breadcrumbs.NewRow();
            data_row["Breadcrumb"] = "Reports";
            data_row["OnClick"] = "window.location.href='general_store_reports_landing.aspx';";
            dtbl_breadcrumbs.Rows.Add(data_row);

            // Third breadcrumb: Sales.
            data_row = dtbl_breadcrumbs.NewRow();
            data_row["Breadcrumb"] = "Fundraiser product sales";
            data_row["OnClick"] = "window.location.href='general_store_fundraiser_report.aspx';";
            dtbl_breadcrumbs.Rows.Add(data_row);

            // Bind the breadcrumbs.
            this.rpt_Breadcrumbs.DataSource = dtbl_breadcrumbs;
            this.rpt_Breadcrumbs.DataBind();
        }

        /// <summary>
        /// Used to keep padding consistent even when "no fundraisers have been ordered" is shown
        /// </summary>
        protected void rpt_fundraiser_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // When the row has orders, the control found as div_NoOrders is hidden; otherwise the
            // one found as div_Orders is hidden.
            HtmlGenericControl no_row = ((HtmlGenericControl)e.Item.FindControl("div_Orders"));
            HtmlGenericControl actual_row = ((HtmlGenericControl)e.Item.FindControl("div_NoOrders"));

            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Repeater order_repeater = ((Repeater)e.Item.FindControl("rpt_orders"));

                var rowView = (System.Data.DataRowView)e.Item.DataItem;
                // Returns the Orders rows whose FundraiserID and ProductID equal this row's,
                // through the relation built in btn_search_Click.
                DataView orders = rowView.CreateChildView("FundraiserProduct");

                if (orders.Count > 0)
                {
                    actual_row.Style["display"] = "none";
                    order_repeater.DataSource = orders;
                    order_repeater.DataBind();
                }
                else
                {
                    no_row.Style["display"] = "none";
                }
            }
        }

        /// <summary>
        /// Events that happen when item selected is changed in the listbox
        /// </summary>
        protected void lbox_fundraiser_selections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clicking an entry removes it. Remove matches the new ListItem to the entry by equal
            // Text and Value. The fundraiser can then reappear in rcb_fundraisers, since
            // rcb_fundraisers_ItemsRequested hides only IDs still in the list.
            string p_value = lbox_fundraiser_selections.SelectedItem.Value;
            string p_text = lbox_fundraiser_selections.SelectedItem.Text;

            // Remove the added item from list
            lbox_fundraiser_selections.Items.Remove(new ListItem(p_text, p_value));

            // All items has been removed
            if (lbox_fundraiser_selections.Items.Count == 0)
            {
                // Disable search button if no items remain in listbox
                this.btn_search.Enabled = false;
            }

            // Update
            this.up_data.Update();
        }

        /// <summary>
        /// Shows all fundraiser orders if they exist
        /// </summary>
        protected void rpt_orders_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // For each order row, fetches its add-on rows through OrderAddons, which matches on
            // FundraiserOrderID only.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Repeater add_ons_repeater = ((Repeater)e.Item.FindControl("rpt_addons"));
                var rowView = (System.Data.DataRowView)e.Item.DataItem;
                DataView add_ons = rowView.CreateChildView("OrderAddons");

                if (add_ons.Count > 0)
                {
                    add_ons_repeater.DataSource = add_ons;
                    add_ons_repeater.DataBind();
                }
            }
        }

        /// <summary>
        /// Loads fundraisers dropdown when item is requested by user
        /// </summary>
        protected void rcb_fundraisers_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            // Runs as the user types in rcb_fundraisers. The typed text first passes through
            // Common_thread_safe.StringCleaner, and at most 150 matches are loaded.
            string limit = "LIMIT " + 150;
            string text = Common_thread_safe.StringCleaner(e.Text);
            DataTable fundraisers = LoadFundraisers(limit, text);

            // loop through the fundraisers that were requested and remove any that have already been selected
            for (int i = 0; i < this.lbox_fundraiser_selections.Items.Count; i++)
            {
                string item_id = this.lbox_fundraiser_selections.Items[i].Value;
                DataRow[] drow;
                // Only a single exact match is deleted. Delete just marks the row, and
                // AcceptChanges after the loop removes every marked row, so already-selected
                // fundraisers are not offered again.
                drow = fundraisers.Select("FundraiserID = '" + item_id + "'");

                // remove this item if it is present
                if (drow.Length == 1)
                {
                    drow[0].Delete();
                }
            }
            fundraisers.AcceptChanges();

            // Puts 'All fundraisers' with ID 0 at the top on every request. btn_search_Click
            // treats 0 as no ID filter, and the Contains check in
            // rcb_fundraisers_SelectedIndexChanged relies on this exact text.
            DataRow data_row = fundraisers.NewRow();
            data_row["FundraiserID"] = 0;
            data_row["FundraiserName"] = "All fundraisers";
            fundraisers.Rows.InsertAt(data_row, 0);
            fundraisers.AcceptChanges();
            this.rcb_fundraisers.Items.Clear();
            rcb_fundraisers.DataTextField = "FundraiserName";
            rcb_fundraisers.DataValueField = "FundraiserID";
            rcb_fundraisers.DataSource = fundraisers;
            this.rcb_fundraisers.DataBind();
            this.up_data.Update();
        }

        /// <summary>
        /// Allows functionality of dual listbox
        /// </summary>
        protected void rcb_fundraisers_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            ListItem tmplistitem = new ListItem();
            // The combo's current value and text become a listbox entry; an empty value, as left
            // by the reset below, adds nothing.
            tmplistitem.Value = this.rcb_fundraisers.SelectedValue;
            tmplistitem.Text = this.rcb_fundraisers.Text;

            // Add the selected values into the listbox
            if (tmplistitem.Value != "")
            {
                // Make sure that item "All" is only added if all other options have been removed
                if (!lbox_fundraiser_selections.Items.Contains(new ListItem("All fundraisers", "0")))
                {
                    // Once 'All fundraisers' is listed nothing else can be added, and picking it
                    // clears specific fundraisers first, so the list holds either only that entry
                    // or only real IDs.
                    if (tmplistitem.Value == "0")
                    {
                        lbox_fundraiser_selections.Items.Clear();
                    }
                    lbox_fundraiser_selections.Items.Add(tmplistitem);
                    lbox_fundraiser_selections.DataBind();
                }
            }

            // Reset the filter.
            this.rcb_fundraisers.SelectedValue = "";
            this.rcb_fundraisers.Text = "";

            this.rcb_fundraisers.Focus();

            // Enables and disables the search button depending if there are items in the listbox or not
            if (lbox_fundraiser_selections.Items.Count > 0)
            {
                btn_search.Enabled = true;
            }
            else
            {
                btn_search.Enabled = false;
            }

            this.up_data.Update();
        }
    }
}
