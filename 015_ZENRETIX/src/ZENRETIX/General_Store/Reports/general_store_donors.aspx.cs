/*
 * Builds a fundraiser progress report: the user picks fundraisers through a searchable combo box,
 * then the search button runs two queries and shows each fundraiser with its orders nested beneath
 * it. Typing in the combo box calls LoadFundraisers through rcb_fundraisers_ItemsRequested;
 * choosing an entry moves it into lbox_fundraiser_selections, and clicking a listed entry removes
 * it again. btn_search_Click reads that list box, builds a fundraiser table and an order table,
 * and joins them in a DataSet by a relation named "FundraiserID". rpt_fundraiser_ItemDataBound
 * uses that relation to bind each fundraiser's child orders. The search button is enabled only
 * while the list box holds entries, and the print button only after a search returns rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TelmeLio;
using GalmeNia;
using Telerik.Web.UI;
using ZENRETIXWebUtilities.WebUtilities;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace ZENRETIX.General_Store.Reports
{
    public partial class general_store_donors : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The initial state is set only on first load; after that the handlers below control
            // the buttons and panels.
            if (!this.Page.IsPostBack)
            {
                SetBreadcrumbs();

                rcb_fundraisers.Focus();
                // Print stays off until a search returns at least one fundraiser, and search stays
                // off until something is selected.
                btn_print.Enabled = false;
                btn_search.Enabled = false;
                pnl_data.Visible = false;
                pnl_no_data.Visible = true;
            }
        }
        /// <summary>
        /// Returns FundraiserID and FundraiserName rows whose name or ID contains the filter text;
        /// limit is raw SQL text appended to the WHERE clause, so the caller passes a full clause
        /// such as "LIMIT 150".
        /// </summary>
        protected DataTable LoadFundraisers(string limit, string filterString)
        {
            string loc_fundraiser = "generalstore_fundraiser";

            // An asterisk is appended to each name before matching, so a filter that ends in "*"
            // matches only names ending with the text before it: "Bake*" matches "Spring Bake" but
            // not "Bake Sale", because only the first ends in "Bake*" once the asterisk is added.
            string sql = "SELECT FundraiserID , FundraiserName " +
                            "FROM " + loc_fundraiser + " " +
                            "WHERE (CONCAT(FundraiserName, '*') LIKE CONCAT('%', @filter, '%') OR FundraiserID LIKE CONCAT('%', @filter, '%')) " +
                            limit + ";";

            DataTable dt_fundraisers = new DataTable();
            using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                // A null filter becomes an empty string, making the pattern '%%', which matches
                // every row that has a non-null name or ID.
                cmd.Parameters.AddWithValue("@filter", filterString ?? "");
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                {
                    da.Fill(dt_fundraisers);
                }
            }
            return dt_fundraisers;
        }
        /// <summary>
        /// Runs the report: builds an ID filter from the selections, loads fundraisers and their
        /// orders, links them, and binds the outer repeater.
        /// </summary>
        protected void btn_search_Click(object sender, EventArgs e)
        {
            string loc_fundraiser = "generalstore_fundraiser";
            string loc_cause = "generalstore_fundraiser_causes";
            string loc_organizer = "generalstore_fundraiser_organizers";
            string loc_location = "generalstore_fundraiser_locations";
            string loc_orders = "generalstore_orders";
            string loc_order_details = "generalstore_order_details_fundraisers";

            string filterSQL = "";
            string orderrSQL = "";
            string fund_list = "";
            string sort_by = ddl_sort_by.SelectedValue;
            // Each ORDER BY text carries the closing semicolon and sorts the whole UNION result;
            // any other sort value leaves the text empty, so no ORDER BY is added.
            switch (sort_by) 
            {
                case "FN":
                    orderrSQL = "ORDER BY FundraiserName;";
                    break;
                case "D":
                    orderrSQL = "ORDER BY StartDate, FundraiserName;";
                    break;
                case "ON":
                    orderrSQL = "ORDER BY LastName, FirstName;";
                    break;
            }

            // Only IDs above zero are collected, so the "All fundraisers" entry (value 0) adds no
            // filter and the report covers every fundraiser; every item value must convert to an
            // integer.
            for (int i = 0; i < lbox_fundraiser_selections.Items.Count; i++)
            {
                if (Convert.ToInt32(lbox_fundraiser_selections.Items[i].Value) > 0)
                {
                    fund_list = fund_list + lbox_fundraiser_selections.Items[i].Value + ", ";
                }

            }
            // Example: selections 3, 0 and 7 build "3, 7, ", the trailing ", " is cut to "3, 7",
            // and the filter becomes "AND f.FundraiserID IN (3, 7) ".
            if (fund_list != "")
            {
                fund_list = fund_list.Remove(fund_list.Length - 2, 2);
                filterSQL = filterSQL + "AND f.FundraiserID IN (" + fund_list + ") ";
            }

            // The two halves differ only in the type filter and in which price column AmountRaised
            // sums: CustomDonationPrice for TypeID 1 and TotalProductPrice for TypeID 2. The
            // subquery yields 0 when a fundraiser has no detail rows. The same filterSQL is
            // appended to both halves.
            DataTable dt_fundraisers = 
                DataAccess.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT f.FundraiserID , f.FundraiserName , CONCAT(DATE_FORMAT(f.StartDate, '%b %e %Y'), ' - ', DATE_FORMAT(f.EndDate, '%b %e %Y')) AS DateRange , f.StartDate , IFNULL(f.GoalAmount, 0) AS GoalAmount , fl.Address1 , fl.Address2 , CONCAT(fl.City, ', ', fl.State, ',', fl.zip) AS CityStateZip , fc.Cause , CONCAT(o.FirstName, ' ', o.LastName) AS OrganizerName , o.FirstName , o.LastName , IFNULL((SELECT SUM(CustomDonationPrice) FROM " + loc_order_details + " WHERE FundraiserID = f.FundraiserID GROUP BY FundraiserID), 0) AS AmountRaised " +
                        "FROM " + loc_fundraiser + " f " +
                        "LEFT JOIN " + loc_location + " fl ON f.LocationID = fl.LocationID " +
                        "LEFT JOIN " + loc_organizer + " o ON f.OrganizersID = o.OrganizersID " +
                        "LEFT JOIN " + loc_cause + " fc ON f.CauseID = fc.CauseID " +
                        "WHERE f.TypeID IN (1) " + filterSQL +
                    "UNION " +
                    "SELECT DISTINCT f.FundraiserID , f.FundraiserName , CONCAT(DATE_FORMAT(f.StartDate, '%b %e %Y'), ' - ', DATE_FORMAT(f.EndDate, '%b %e %Y')) AS DateRange , f.StartDate , IFNULL(f.GoalAmount, 0) AS GoalAmount , fl.Address1 , fl.Address2 , CONCAT(fl.City, ', ', fl.State, ',', fl.zip) AS CityStateZip , fc.Cause , CONCAT(o.FirstName, ' ', o.LastName) AS OrganizerName , o.FirstName , o.LastName , IFNULL((SELECT SUM(TotalProductPrice) FROM " + loc_order_details + " WHERE FundraiserID = f.FundraiserID GROUP BY FundraiserID), 0) AS AmountRaised " +
                        "FROM " + loc_fundraiser + " f " +
                        "LEFT JOIN " + loc_location + " fl ON f.LocationID = fl.LocationID " +
                        "LEFT JOIN " + loc_organizer + " o ON f.OrganizersID = o.OrganizersID " +
                        "LEFT JOIN " + loc_cause + " fc ON f.CauseID = fc.CauseID " +
                        "WHERE f.TypeID IN (2) " + filterSQL +
                    orderrSQL);

            // Panel and button state follow the fundraiser count alone; the repeater is still
            // bound below when it is zero.
            if (dt_fundraisers.Rows.Count > 0)
            {
                pnl_data.Visible = true;
                pnl_no_data.Visible = false;
                btn_print.Enabled = true;
            }
            else {
                pnl_data.Visible = false;
                pnl_no_data.Visible = true;
                btn_print.Enabled = false;
            }
            // One row per order detail, with the same per-type price choice as above; enum values
            // are turned into their integer values, details in Pending_Entry status are left out,
            // and UNION ALL keeps duplicate rows.
            DataTable dt_orders = 
                DataAccess.RunSqlQuerywithDataTable(
                    "SELECT f.FundraiserID , o.OrderID , CONCAT(c.FirstName, ' ', c.LastName) AS CustomerName , o.PickupEmail , o.Comments  , od.Quantity , od.CustomMessage , od.CustomDonationPrice AS Price " +
                            "FROM " + loc_fundraiser + " f " +
                            "JOIN " + loc_order_details + " od ON f.fundraiserid = od.fundraiserid " +
                            "JOIN " + loc_orders + " o ON o.orderid = od.OrderID " +
                            "JOIN Contacts c ON c.FamRefNum = o.UserID " +
                            "WHERE f.TypeID IN (" + enmFundraiserType.Custom.GetHashCode().ToString() + ") AND od.Status NOT IN (" + enmOrderStatus.Pending_Entry.GetHashCode().ToString() + ") " + filterSQL +
                    " UNION ALL " +
                    "SELECT f.FundraiserID , o.OrderID , CONCAT(c.FirstName, ' ', c.LastName) AS CustomerName , o.PickupEmail , o.Comments  , od.Quantity , od.CustomMessage , od.TotalProductPrice AS Price " +
                            "FROM " + loc_fundraiser + " f " +
                            "JOIN " + loc_order_details + " od ON f.fundraiserid = od.fundraiserid " +
                            "JOIN " + loc_orders + " o ON o.orderid = od.OrderID " +
                            "JOIN Contacts c ON c.FamRefNum = o.UserID " +
                            "WHERE f.TypeID IN (" + enmFundraiserType.Products.GetHashCode().ToString() + ") AND od.Status NOT IN (" + enmOrderStatus.Pending_Entry.GetHashCode().ToString() + ") " + filterSQL + 
                    ";");

            DataSet ds_DetailReport = new DataSet();
            // Table order matters: index 0 must be the fundraisers and index 1 the orders for the
            // names and relation below.
            ds_DetailReport.Tables.Add(dt_fundraisers);
            ds_DetailReport.Tables.Add(dt_orders);

            ds_DetailReport.Tables[0].TableName = "Fundraisers";
            ds_DetailReport.Tables[1].TableName = "Orders";

            // The relation name is what rpt_fundraiser_ItemDataBound passes to CreateChildView;
            // false means no unique or foreign-key constraints are created, so duplicate parent
            // IDs or orders without a matching parent do not throw.
            DataRelation relation = new DataRelation("FundraiserID", ds_DetailReport.Tables[0].Columns["FundraiserID"], ds_DetailReport.Tables[1].Columns["FundraiserID"], false);
            ds_DetailReport.Relations.Add(relation);
            
            rpt_fundraiser.DataSource = ds_DetailReport.Tables["Fundraisers"].DefaultView;
            rpt_fundraiser.DataBind();
        }
        /// <summary>
        /// Binds each fundraiser row's orders to its nested rpt_orders repeater, or hides the
        /// orders block when it has none.
        /// </summary>
        protected void rpt_fundraiser_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            HtmlGenericControl DivOrders = (HtmlGenericControl)e.Item.FindControl("div_Orders");
            HtmlGenericControl DivNoOrders = (HtmlGenericControl)e.Item.FindControl("div_NoOrders");

            // Header, footer and separator rows have no DataItem, so the child view is built only
            // for data rows.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {

                Repeater rptOrders = (Repeater)e.Item.FindControl("rpt_orders");

                if (((DataRowView)e.Item.DataItem).CreateChildView("FundraiserID").Count > 0)
                {
                    // The empty and non-empty blocks are both rendered; one is hidden with an
                    // inline display:none style rather than removed from the page.
                    DivNoOrders.Attributes.CssStyle.Add("display", "none");
                    rptOrders.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FundraiserID");
                    rptOrders.DataBind();
                }
                else
                {
                    DivOrders.Attributes.CssStyle.Add("display", "none");
                }
            }
        }
        /// <summary>
        /// Clicking an entry in the selection list removes it; the handler relies on SelectedItem
        /// being set by that click.
        /// </summary>
        protected void lbox_fundraiser_selections_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem li_fundraiser = new ListItem();
            li_fundraiser.Value = lbox_fundraiser_selections.SelectedItem.Value;
            li_fundraiser.Text = lbox_fundraiser_selections.SelectedItem.Text;


            // A new ListItem works here because ListItem equality compares value and text, so the
            // matching entry is removed.
            lbox_fundraiser_selections.Items.Remove(li_fundraiser);

            if (lbox_fundraiser_selections.Items.Count == 0)
            {
                btn_search.Enabled = false;
            }

            // The partial-page update panel is refreshed so the changed list and button state
            // reach the browser.
            up_data.Update();

        }
        protected void rpt_orders_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {

        }
        /// <summary>
        /// Each row pairs the breadcrumb text with the client script run on click; row order is
        /// display order.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable dt_breadcrumbs = new DataTable();
            dt_breadcrumbs.Columns.Add("Breadcrumb", typeof(string));
            dt_breadcrumbs.Columns.Add("OnClick", typeof(string));

            //**** Row 1 ********
            DataRow row1 = dt_breadcrumbs.NewRow();
            row1["Breadcrumb"] = "General Store";
            row1["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dt_breadcrumbs.Rows.Add(row1);

            //**** Row 2 ********
            DataRow row2 = dt_breadcrumbs.NewRow();
            row2["Breadcrumb"] = "Reports";
            row2["OnClick"] = "window.location.href='general_store_reports_landing.aspx';";
            dt_breadcrumbs.Rows.Add(row2);

            //**** Row 3 ********
            DataRow row3 = dt_breadcrumbs.NewRow();
            row3["Breadcrumb"] = "Fundraiser progress";
            row3["OnClick"] = "window.location.href='general_store_donors.aspx';";
            dt_breadcrumbs.Rows.Add(row3);


            rpt_Breadcrumbs.DataSource = dt_breadcrumbs;
            rpt_Breadcrumbs.DataBind();
        }
        /// <summary>
        /// Fills the combo box for the typed text with up to 150 matches, leaving out fundraisers
        /// already in the selection list and always putting "All fundraisers" first.
        /// </summary>
        protected void rcb_fundraisers_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            string Limit = "LIMIT 150";

            DataTable dt_fundraisers = LoadFundraisers(Limit, e.Text);

            for (int i = 0; i < lbox_fundraiser_selections.Items.Count; i++)
            {
                string fundraiId = lbox_fundraiser_selections.Items[i].Value;
                DataRow[] foundRows;
                foundRows = dt_fundraisers.Select("FundraiserID = '" + fundraiId + "'");
                // A row is removed only when exactly one row matches the selected ID.
                if (foundRows.Length == 1)
                {
                    foundRows[0].Delete();
                }
            }
            // Delete only marks rows; AcceptChanges removes them before the table is bound.
            dt_fundraisers.AcceptChanges();

            DataRow db_fundraiser = dt_fundraisers.NewRow();

            db_fundraiser["FundraiserID"] = 0;
            db_fundraiser["FundraiserName"] = "All fundraisers";

            // The entry with ID 0 goes at index 0 so it is always the first choice, whatever the
            // filter matched.
            dt_fundraisers.Rows.InsertAt(db_fundraiser, 0);
            dt_fundraisers.AcceptChanges();

            // Old items are cleared so each request replaces the list instead of adding to it.
            rcb_fundraisers.Items.Clear();
            rcb_fundraisers.DataTextField = "FundraiserName";
            rcb_fundraisers.DataValueField = "FundraiserID";
            rcb_fundraisers.DataSource = dt_fundraisers;


            rcb_fundraisers.DataBind();

            up_data.Update();
        }
        /// <summary>
        /// Moves the chosen combo entry into the selection list, then clears the combo box for the
        /// next pick.
        /// </summary>
        protected void rcb_fundraisers_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {

            ListItem li_fundraiser = new ListItem();

            li_fundraiser.Value = rcb_fundraisers.SelectedValue;
            li_fundraiser.Text = rcb_fundraisers.Text;

            // Nothing is added when no value was chosen or when "All fundraisers" is already
            // listed, so once it is listed it stays the only entry until the user removes it.
            if (li_fundraiser.Value != "" && !lbox_fundraiser_selections.Items.Contains(new ListItem("All fundraisers", "0"))) 
            {
                // Choosing "All fundraisers" clears earlier picks so it stands alone in the list.
                if (li_fundraiser.Value == "0")
                {
                    lbox_fundraiser_selections.Items.Clear();
                }

                lbox_fundraiser_selections.Items.Add(li_fundraiser);
                lbox_fundraiser_selections.DataBind();
            }

            //Reset the RadCombobox, and then focus on it again
            rcb_fundraisers.SelectedValue = "";
            rcb_fundraisers.Text = "";
            rcb_fundraisers.Focus();

            // Search is enabled exactly when at least one selection exists.
            if (lbox_fundraiser_selections.Items.Count > 0)
            {
                btn_search.Enabled = true;
            }
            else
            {
                btn_search.Enabled = false;
            }

            up_data.Update();
        }
   
    }
}
