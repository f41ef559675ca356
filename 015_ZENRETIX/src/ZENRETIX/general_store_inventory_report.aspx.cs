/*
 * Shows stock levels for one chosen store category. Page_Load fills the category dropdown and
 * hides every category section. Choosing a nonzero category enables search, and btn_search_Click
 * calls LoadInventory. LoadInventory compares the selected ID against GeneralStoreCategories
 * values, runs one of four queries, binds that section's repeater and shows its placeholder. It
 * then sets the data or no-data panel and the print button from the row count. The dropdown's
 * selected text is shared state: it names the report header and, with spaces turned into
 * underscores and lowercased, the CSS classes set here and in rpt_inventory_report_ItemDataBound.
 */
using System;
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

namespace ZENRETIX
{
    public partial class general_store_inventory_report : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request; later postbacks keep the dropdown items and control
            // state from view state, so LoadCategories is not re-run.
            if (!Page.IsPostBack)
            {
                // Set breadcrumbs trail.
                this.SetBreadcrumbs();

                // populate list of categories.
                this.LoadCategories();

                // Prepare the filters for the first use.
                this.ddl_categories.Focus();

                // Controls for category-specific inventory are off by default.
                this.ph_apparel_accessories.Visible = false;
                this.ph_community_education.Visible = false;
                this.ph_events.Visible = false;
                this.ph_fundraiser.Visible = false;

                // Print button is disabled until first search command is used.
                btn_print.Enabled = false;
                // Search stays off until ddl_categories_SelectedIndexChanged sees a nonzero
                // category.
                btn_search.Enabled = false;

                // Data panel in report is hidden until a user picks a category.
                this.pnl_data.Visible = false;
                this.pnl_no_data.Visible = true;
            }
        }

        /// <summary>
        /// Populates the list of categories for item categories
        /// </summary>
        protected void LoadCategories()
        {
            // The returned table must have CategoryID and CategoryName columns, which are filled
            // and bound below.
            DataTable dtbl_categories = IxlaRex.GeneralStore.Detail.LoadCategories(true, false);

            if (dtbl_categories.Rows.Count == 0)
            {
                // With no categories, a single 'No categories' row is added with ID 999; being
                // nonzero, that value would enable search in ddl_categories_SelectedIndexChanged.
                DataRow data_row = dtbl_categories.NewRow();
                data_row["CategoryName"] = "No categories";
                data_row["CategoryID"] = 999;
                dtbl_categories.Rows.Add(data_row);
            }
            else
            {
                // Otherwise a '-' prompt with ID 0 goes first, so it is the default selection and
                // keeps btn_search disabled until a real category is picked.
                DataRow data_row = dtbl_categories.NewRow();
                data_row["CategoryName"] = "-";
                data_row["CategoryID"] = 0;
                dtbl_categories.Rows.InsertAt(data_row, 0);
            }
            this.ddl_categories.DataSource = dtbl_categories;
            this.ddl_categories.DataValueField = "CategoryID";
            this.ddl_categories.DataTextField = "CategoryName";
            this.ddl_categories.DataBind();

        }

        /// <summary>
        /// Loads inventory for each category
        /// </summary>
        protected void LoadInventory()
        {
            // The ID picks the query; the text, lowercased with spaces turned into underscores,
            // becomes the header's CSS class, e.g. 'Community Education' gives
            // 'community_education_wrapper '.
            int category = Convert.ToInt32(this.ddl_categories.SelectedValue);
            string category_name = this.ddl_categories.SelectedItem.Text.ToString();

            // Order statuses that are left out of the counts.
            string statusNotIn = "4,5,6,7,8,9,10";

            // The header and filter labels take the dropdown text before category_name is changed
            // into its CSS form below.
            lbl_report_header.Text = "Inventory - " + category_name;
            lbl_report_filters.Text = ddl_categories.SelectedItem.Text;

            category_name = category_name.Replace(' ', '_');

            // Set all report lists to not visible
            this.ph_community_education.Visible = false;
            // All sections are hidden first, so only the one for the chosen category shows after
            // this call.
            this.ph_apparel_accessories.Visible = false;
            this.ph_fundraiser.Visible = false;
            this.ph_events.Visible = false;

            // Returns the correct report depending on which category was chosen from the drop downlist
            // Apparel and Accessories
            if (category == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Apparel ) 
                || category == (Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Accessories)))
            {
                // Apparel and Accessories share this query and layout, with one row per item,
                // color and size pricing entry. InStock adds to the pricing Quantity the
                // order-detail rows with Status 0 for the same item, size and color: Quantity 5
                // with two such rows gives 7. SalePrice 0 shows as '-', otherwise as text such as
                // '$12.50'. Unlike the other branches, statusNotIn is not used here.
                DataTable dtbl_apparel_accessories =

                       DataAccess.RunSqlQuerywithDataTable(
                       "SELECT i.ItemID ," +
                       "	    i.ItemName , " +
                       "	    p.Price , " +
                       "	    (CASE WHEN p.SalePrice = 0 THEN '-' ELSE CONCAT('$', FORMAT(p.SalePrice, 2, 'en_US')) END) AS SalePrice , " +
                       "	    clr.ColorName , " +
                       "	    s.SizeName , " +
                       "	    (p.Quantity + (SELECT COUNT(od.ItemID) FROM generalstore_order_details od WHERE od.Status = 0 AND od.ItemID = i.ItemID AND od.SizeID = p.SizeID AND od.ColorID = p.ColorID)) AS InStock , " +
                       "        cs.CategorySubName " +
                       "FROM generalstore_inventory_items i " +
                       "JOIN generalstore_item_pricing p ON i.ItemID = p.ItemID " +
                       "JOIN generalstore_colors clr ON p.ColorID = clr.ColorID " +
                       "JOIN generalstore_sizes s ON p.SizeID = s.SizeID " +
                       "JOIN generalstore_categories c ON i.CategoryID = c.CategoryID " +
                       "JOIN generalstore_categories_sub cs ON i.CategorySubID = cs.CategorySubID " +
                       "WHERE i.CategoryID IN ( " + ddl_categories.SelectedValue + " ) " +
                       "ORDER BY i.CategorySubID, i.GenderID, i.ItemName, clr.ColorName, s.SizeID;");

                this.rpt_inventory_report.DataSource = dtbl_apparel_accessories;
                this.rpt_inventory_report.DataBind();
                this.ph_apparel_accessories.Visible = true;
                // The panels follow the row count of the query that ran, and btn_print then
                // follows pnl_data below.
                this.pnl_data.Visible = dtbl_apparel_accessories.Rows.Count > 0;
                this.pnl_no_data.Visible = dtbl_apparel_accessories.Rows.Count <= 0;
                this.div_header_aa.Attributes["class"] = category_name.ToLower() + "_wrapper ";
            }
            // Events, Community Education, and Fundraisers
            else if (category == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Events))
            {
                string event_table = "generalstore_event";
                string event_table_order_details = "generalstore_order_details_events";

                // TicketsRemaining is capacity minus the event's order-detail rows whose status is
                // not in statusNotIn; capacity 100 with 30 such rows gives 70.
                DataTable dtbl_events =

                    DataAccess.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT e.EventID , " +
                    "	    e.EventName , " +
                    "	    DATE_FORMAT(e.StartDate, '%m/%d/%Y') AS StartDate , " +
                    "	    (e.Capacity - (SELECT COUNT(EventID) FROM " + event_table_order_details + " WHERE Status NOT IN(" + statusNotIn + ") AND EventID = e.EventID)) AS TicketsRemaining ," +
                    "		e.Capacity AS TotalTickets " +
                    "FROM " + event_table + " e " +
                    "JOIN " + event_table + " s ON e.EventID = s.EventID " +
                    "WHERE e.CategoryID = " + category + ";");

                this.rpt_events.DataSource = dtbl_events;
                this.rpt_events.DataBind();
                this.ph_events.Visible = true;
                this.pnl_data.Visible = dtbl_events.Rows.Count > 0;
                this.pnl_no_data.Visible = dtbl_events.Rows.Count <= 0;
                this.div_header_e.Attributes["class"] = category_name.ToLower() + "_wrapper ";
            }
            else if (category == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.CommEd))
            {
                string tblName_ce = "generalstore_community_education";
                string tblName_ce_sessions = "generalstore_community_education_sessions";
                string tblName_order_details = "generalstore_order_details_community_education";

                // Gives one row per class session. SessionNumberPrefix keeps the text before the
                // first '-'. SessionDays puts a space between all seven day slots, so a Monday and
                // Wednesday session gives ' M  W   '. SeatsRemaining subtracts enrollments counted
                // per class and session, leaving out statuses in statusNotIn; through IFNULL, a
                // session with no enrollments shows its full capacity.
                DataTable dtbl_community_education =

                    DataAccess.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT ce.CommunityEducationID , " +
                    "       ce.CommunityEducationName , " +
                    "	    SUBSTRING_INDEX(s.SessionNumber, '-', 1) AS SessionNumberPrefix , " +
                    "	    CONCAT(IF (s.IsSunday=1, 'Su', ''), ' ', IF (s.IsMonday=1, 'M', ''), ' ', IF (s.IsTuesday=1, 'Tu', ''), ' ', IF (s.IsWednesday=1, 'W', ''), ' ', IF (s.IsThursday=1, 'Th', ''), ' ', IF (s.IsFriday=1, 'F', ''), ' ', IF (s.IsSaturday=1, 'Sa', '')) AS SessionDays , " +
                    "	    s.Capacity - IFNULL(enrolled.EnrolledCount, 0) AS SeatsRemaining , s.Capacity AS TotalSeats " +
                    "FROM " + tblName_ce + " ce " +
                    "JOIN " + tblName_ce_sessions + " s ON ce.CommunityEducationID = s.CommunityEducationID " +
                    "LEFT JOIN (" +
                    "		SELECT CommunityEducationID, " +
                    "				  SessionID, " +
                    "				  COUNT(*) AS EnrolledCount " +
                    "		   FROM " + tblName_order_details + " " +
                    "		   WHERE Status NOT IN(" + statusNotIn + ") " +
                    "		   GROUP BY CommunityEducationID, SessionID" +
                    "		   ) enrolled" +
                    "		   ON enrolled.CommunityEducationID = ce.CommunityEducationID " +
                    "        AND enrolled.SessionID = s.SessionID " +
                    "WHERE ce.CategoryID = " + category + ";");

                this.rpt_community_education.DataSource = dtbl_community_education;
                this.rpt_community_education.DataBind();
                this.ph_community_education.Visible = true;
                this.pnl_data.Visible = dtbl_community_education.Rows.Count > 0;
                this.pnl_no_data.Visible = dtbl_community_education.Rows.Count <= 0;
                this.div_header_ce.Attributes["class"] = category_name.ToLower() + "_wrapper ";
            }
            else if (category == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Fundraiser))
            {
                string tblName_fundraiser = "generalstore_fundraiser";
                string tblName_product = "generalstore_fundraiser_products";
                string tblName_product_add_on = "generalstore_fundraiser_product_add_ons";
                string tblName_order_details = "generalstore_order_details_fundraisers";

                // AvailableQuantity is 'MTO' for a stored quantity of 0 and 'N/A' for null.
                // Otherwise it is the quantity minus the summed ordered quantity for the same
                // fundraiser and product, leaving out statuses in statusNotIn: 50 with orders of 3
                // and 4 gives 43. No add-on columns are selected, so DISTINCT folds back the extra
                // rows the add-on LEFT JOIN adds for products with several add-ons.
                DataTable dtbl_fundraiser =

                    DataAccess.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT f.FundraiserID , " +
                    "	    f.FundraiserName , " +
                    "	    fp.ProductID , " +
                    "	    fp.ProductName , " +
                    "	    (CASE WHEN fp.Quantity = 0 THEN 'MTO' " +
                    "		WHEN fp.Quantity IS NULL THEN 'N/A' " +
                    "		ELSE (fp.Quantity - IFNULL((SELECT SUM(IFNULL(o.Quantity, 0)) FROM " + tblName_product + " fpo JOIN " + tblName_order_details + " o ON fpo.FundraiserID = o.FundraiserID AND fpo.ProductID = o.ProductID AND fpo.FundraiserID = fp.FundraiserID AND fpo.ProductID = fp.ProductID AND o.Status NOT IN(" + statusNotIn + ") GROUP BY o.ProductID),0)) END) AS AvailableQuantity , " +
                    "	    (CASE WHEN fp.Quantity = 0 THEN 'MTO' " +
                    "		WHEN fp.Quantity IS NULL THEN 'N/A' " +
                    "		ELSE fp.Quantity END) AS TotalQuantity " +
                    "FROM " + tblName_fundraiser + " f " +
                    "JOIN " + tblName_product + " fp ON f.FundraiserID = fp.FundraiserID " +
                    "LEFT JOIN " + tblName_product_add_on + " fpa ON fpa.ProductID = fp.ProductID " +
                    "WHERE f.CategoryID = " + category + ";");

                this.rpt_fundraiser.DataSource = dtbl_fundraiser;
                this.rpt_fundraiser.DataBind();
                this.ph_fundraiser.Visible = true;
                this.pnl_data.Visible = dtbl_fundraiser.Rows.Count > 0;
                this.pnl_no_data.Visible = dtbl_fundraiser.Rows.Count <= 0;
                this.div_header_f.Attributes["class"] = category_name.ToLower() + "_wrapper ";
            }
            else
            {
                // Set all to false
                this.ph_apparel_accessories.Visible = false;
                this.ph_community_education.Visible = false;
                this.ph_events.Visible = false;
                this.ph_fundraiser.Visible = false;
            }

            // Print button is only enabled if there are results
            if (pnl_data.Visible)
            {
                btn_print.Enabled = true;
            }
            else
            {
                btn_print.Enabled = false;
            }
            // up_data is re-rendered so the partial postback returns the new report and button
            // state.
            this.up_data.Update();
        }

        /// <summary>
        /// Handles inventory search button once clicked
        /// </summary>
        protected void btn_search_Click(object sender, EventArgs e)
        {
            // Each click rebuilds the report from the current dropdown selection.
            LoadInventory();
        }

        /// <summary>
        /// Formats alternating rows so they are alternating the correct color based on category
        /// </summary>
        protected void rpt_inventory_report_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Runs for each rpt_inventory_report row, the apparel and accessories layout. Item
            // rows set div_data_row_alpha to the category wrapper plus alternate_row_formatting,
            // and AlternatingItem rows set div_data_row_beta to the wrapper alone, so each
            // template must contain its div. For 'Apparel' the first row gets 'apparel_wrapper
            // alternate_row_formatting '.
            string category = ddl_categories.SelectedItem.Text;
            if (e.Item.ItemType == ListItemType.Item)
            {
                HtmlGenericControl div_body = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_data_row_alpha");
                category = category.Replace(' ', '_');
                div_body.Attributes["class"] = category.ToLower() + "_wrapper alternate_row_formatting ";
            }
            if (e.Item.ItemType == ListItemType.AlternatingItem)
            {
                HtmlGenericControl div_body = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_data_row_beta");
                category = category.Replace(' ', '_');
                div_body.Attributes["class"] = category.ToLower() + "_wrapper ";
            }
        }

        /// <summary>
        /// Enables and disables the search button based on the index changes
        /// </summary>
        protected void ddl_categories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Value 0 is the '-' prompt from LoadCategories, so search is offered only once a
            // category is chosen; the value must be numeric for Convert.ToInt32.
            if(Convert.ToInt32(this.ddl_categories.SelectedValue) == 0)
            {
                this.btn_search.Enabled = false;
            }
            else
            {
                this.btn_search.Enabled = true;
            }
            this.up_data.Update();
        }

        /// <summary>
        /// Sets the breadcrumb trail delineating the module and page of the application.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            // Uses the same label and JavaScript-navigation layout as the fundraiser report's
            // SetBreadcrumbs, with the trail ending at this Inventory page.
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

            // Third breadcrumb: Inventory.
            data_row = dtbl_breadcrumbs.NewRow();
            data_row["Breadcrumb"] = "Inventory";
            data_row["OnClick"] = "window.location.href='general_store_inventory_report.aspx';";
            dtbl_breadcrumbs.Rows.Add(data_row);

            // Bind the breadcrumbs.
            this.rpt_Breadcrumbs.DataSource = dtbl_breadcrumbs;
            this.rpt_Breadcrumbs.DataBind();
        }
    }
}
