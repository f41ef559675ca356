/*
 * Builds a General Store sales summary page. The first load sets breadcrumbs, fills the category
 * drop-down and disables the search, date and print controls. Choosing a category enables search
 * and the date checkbox, and ticking the checkbox fills and enables a default one-month range. A
 * search runs LoadData, which reads the chosen categories, builds a WHERE clause through
 * LoadSQLFilter and runs one UNION query over inventory items, events, community education and
 * fundraisers. The rows are grouped into ReportCategory objects and bound to two repeaters, whose
 * ItemDataBound handler shows or hides each category's item and fee sections.
 */
using GalmeNia;
using TelmeLio;
using BririVio.Logging;
using IxlaRex;
using MySql.Data.MySqlClient;
using System;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace ZENRETIX
{
    public partial class general_store_sales_summary : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request, so a postback keeps the selection and enabled
            // states that the event handlers set.
            if (!Page.IsPostBack)
            {
                SetBreadcrumbs();
                LoadCategories();
                ddl_categories.Focus();

                // Date controls start disabled and empty. Only
                // cb_include_date_in_search_CheckedChanged turns them on, after a category change
                // has enabled the checkbox.
                cb_include_date_in_search.Enabled = false;
                txt_date_from.Enabled = false;
                txt_date_to.Enabled = false;
                CalendarExtender1.Enabled = false;
                CalendarExtender2.Enabled = false;
                txt_date_from.Text = "";
                txt_date_to.Text = "";


                // Search stays off until ddl_categories_SelectedIndexChanged enables it, and print
                // stays off until LoadData finds rows. The no-data panel shows in the meantime.
                btn_print.Enabled = false;
                btn_search.Enabled = false;
                pnl_data.Visible = false;
                pnl_no_data.Visible = true;
                up_data.Update();
            }
        }

        /// <summary>
        /// Binds the category drop-down and adds pseudo-entries. With no rows, one "No categories"
        /// entry with value 999 is added. Otherwise "-" (0) goes at index 0 and "All categories"
        /// (-1) at index 1. For example, rows 2 and 5 become the list -, All categories, 2, 5, so
        /// "-" is selected by default.
        /// </summary>
        protected void LoadCategories()
        {
            DataTable dt = IxlaRex.GeneralStore.Detail.LoadCategories(false, false);

            if (dt.Rows.Count == 0)
            {
                DataRow dr = dt.NewRow();
                dr["CategoryName"] = "No categories";
                dr["CategoryID"] = 999;
                dt.Rows.Add(dr);
            }
            else
            {
                DataRow dr = dt.NewRow();
                dr["CategoryName"] = "-";
                dr["CategoryID"] = 0;
                dt.Rows.InsertAt(dr, 0);

                dr = dt.NewRow();
                dr["CategoryName"] = "All categories";
                dr["CategoryID"] = -1;
                dt.Rows.InsertAt(dr, 1);
            }
            ddl_categories.DataSource = dt;
            ddl_categories.DataValueField = "CategoryID";
            ddl_categories.DataTextField = "CategoryName";
            ddl_categories.DataBind();
        }

        protected void btn_search_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Builds the WHERE clause spliced into each branch of the UNION query in LoadData. It uses
        /// the i and o aliases that every branch declares.
        /// </summary>
        protected string LoadSQLFilter()
        {
            string filter = "";
            string reportParams = "";

            string date_from = txt_date_from.Text;
            string date_to = txt_date_to.Text;

            // Category filter
            if (ddl_categories.SelectedValue != "-1")
            {
                // If parsing fails, selectedCategoryID stays 0, so the clause becomes "WHERE
                // i.CategoryID = 0".
                int selectedCategoryID;
                int.TryParse(ddl_categories.SelectedValue, out selectedCategoryID);
                filter = "WHERE i.CategoryID = " + selectedCategoryID;
            }

            reportParams = ddl_categories.SelectedItem.Text + " ";

            // Date filter
            if (!string.IsNullOrEmpty(date_from) && !string.IsNullOrEmpty(date_to) && cb_include_date_in_search.Checked)
            {
                // A null result from the reformat becomes an empty string before escaping. The
                // escaped value then sits inside single quotes in the SQL.
                string mysql_date_from = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(date_from) ?? "");
                string mysql_date_to = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(date_to) ?? "");

                // Appends with AND when the category clause already opened a WHERE; otherwise this
                // starts the WHERE itself. For example, category 2 with a range from 2024-03-01 to
                // 2024-03-31 gives "WHERE i.CategoryID = 2 AND DATE(o.DateBought) BETWEEN
                // '2024-03-01' AND '2024-03-31'". DATE() drops the time, so orders placed anytime
                // on the last day are included.
                if (filter.Contains("WHERE"))
                {
                    filter += " AND DATE(o.DateBought) BETWEEN '" + mysql_date_from + "' AND '" + mysql_date_to + "' ";
                    reportParams += "and from " + date_from + " to " + date_to;
                }
                else
                {
                    filter = "WHERE DATE(o.DateBought) BETWEEN '" + mysql_date_from + "' AND '" + mysql_date_to + "' ";
                    reportParams += "From " + date_from + " to " + date_to;
                }
            }

            up_data.Update();
            return filter;
        }

        /// <summary>
        /// Builds the report. It loads the selected category rows, runs the item summary query and
        /// a separate community education fee query, then groups summary rows by category into
        /// ReportCategory objects. Totals accumulate both per category and across the report.
        /// </summary>
        private void LoadData()
        {
            List<ReportCategory> reportCategories = new List<ReportCategory>();

            long totalUnitsSold = 0;
            double totalSales = 0.00;

            // Category filter
            string categoryFilter = "";
            // "-1" is the All categories entry and means no category restriction. Any other value,
            // such as 2, restricts categoriesTable to "WHERE gsc.CategoryID = 2".
            if (ddl_categories.SelectedValue != "-1")
            {
                int selectedCategoryID;
                int.TryParse(ddl_categories.SelectedValue, out selectedCategoryID);
                categoryFilter = "WHERE gsc.CategoryID = " + selectedCategoryID;
            }

            // Load report filters
            lbl_report_filters.Text = ddl_categories.SelectedItem.Text;

            // Only categories returned here appear in the report. Summary rows whose CategoryID
            // matches none of them are never shown.
            DataTable categoriesTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT gsc.CategoryID, gsc.CategoryName FROM generalstore_categories gsc " + categoryFilter + ";");

            if (categoriesTable.Rows.Count > 0)
            {
                string filter = LoadSQLFilter();

                // The four UNION ALL branches share one column list: ItemID, ItemName,
                // CategoryName, CategoryID, TotalQuantitySold, TotalSales. Events, community
                // education and fundraisers are assigned the literal category IDs 3, 4 and 5. LEFT
                // JOINs keep items with no orders, reported as 0 quantity and 0 sales. Each branch
                // excludes detail rows in Canceled status and receives the same filter string.
                DataTable itemSummaries = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    String.Format(@"SELECT 
												i.ItemID,
												i.ItemName,
												cat.CategoryName,
												i.CategoryID,
												COALESCE(SUM(od.Quantity), 0) AS TotalQuantitySold,
												COALESCE(SUM(od.TotalCost), 0) AS TotalSales
											FROM {0} i
											LEFT JOIN {1} od 
												ON od.ItemID = i.ItemID AND od.Status != {2}
											LEFT JOIN {3} o 
											    ON o.OrderID = od.OrderID
											LEFT JOIN {4} cat 
												ON i.CategoryID = cat.CategoryID
											{5}
											-- GROUP BY i.ItemID, i.ItemName, i.CategoryID, cat.CategoryName
											GROUP BY i.ItemID, i.CategoryID

											UNION ALL

											SELECT 
												i.EventID AS ItemID,
												i.EventName AS ItemName,
												'Events' AS CategoryName,
												3 AS CategoryID,
												COUNT(od.EventOrderID) AS TotalQuantitySold,
												COALESCE(SUM(od.TotalTicketCost), 0) AS TotalSales
											FROM {6} i
											LEFT JOIN {7} od
												ON od.EventID = i.EventID AND od.Status != {8}
											LEFT JOIN {9} o 
												ON o.OrderID = od.OrderID
											{10}
											-- GROUP BY i.EventID, i.EventName
											GROUP BY i.EventID

											UNION ALL

											SELECT 
												i.CommunityEducationID AS ItemID,
												i.CommunityEducationName AS ItemName,
												'Community Education' AS CategoryName,
												4 AS CategoryID,
												COUNT(od.AutoSequenceID) AS TotalQuantitySold,  -- CE detail table has 1 row per enrollment
												COALESCE(SUM(
															CASE
																WHEN od.Status = 8 THEN od.Cost - IFNULL(od.RefundAmount, 0)
																ELSE od.Cost
															END
														),0) AS TotalSales
											FROM {11} i
											LEFT JOIN {12} od
												ON od.CommunityEducationID = i.CommunityEducationID
												AND od.Status != {13}
											LEFT JOIN {14} o 
												ON o.OrderID = od.OrderID
											{15}
											-- GROUP BY i.CommunityEducationID, i.CommunityEducationName
											GROUP BY i.CommunityEducationID

											UNION ALL

											SELECT 
												i.FundraiserID AS ItemID,
												i.FundraiserName AS ItemName,
												'Fundraisers' AS CategoryName,
												5 AS CategoryID,
												COUNT(od.FundraiserOrderID) AS TotalQuantitySold,
												COALESCE(SUM(od.TotalProductPrice), 0) AS TotalSales
											FROM {16} i
											LEFT JOIN {17} od
												ON od.FundraiserID = i.FundraiserID AND od.Status != {18}
											LEFT JOIN {19} o 
												ON o.OrderID = od.OrderID
											{20}
											-- GROUP BY i.FundraiserID, i.FundraiserName
											GROUP BY i.FundraiserID

											ORDER BY ItemName;",
                        "generalstore_inventory_items",
                        "generalstore_order_details",
                          (int)GENERALSTORE_Common.GeneralStore_OrderStatus.Canceled,
                          "generalstore_orders",
                          "generalstore_categories",
                        filter,
                        "generalstore_event",
                        "generalstore_order_details_events",
                        (int)GENERALSTORE_Common.GeneralStore_OrderStatus.Canceled,
                          "generalstore_orders",
                          filter,
                        "generalstore_community_education",
                        "generalstore_order_details_community_education",
                        (int)GENERALSTORE_Common.GeneralStore_OrderStatus.Canceled,
                          "generalstore_orders",
                          filter,
                        "generalstore_fundraiser",
                        "generalstore_order_details_fundraisers",
                        (int)GENERALSTORE_Common.GeneralStore_OrderStatus.Canceled,
                          "generalstore_orders",
                          filter
                ));

                // Sums Cost minus RefundAmount, with a null refund counted as 0, over community
                // education detail rows whose status is Canceled. The category comes from the
                // CommunityEducation enum value. No date or drop-down filter from the page applies
                // to this query.
                DataTable ceFeeCollected = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT COUNT(od.AutoSequenceID) AS TotalQuantitySold, 
															COALESCE(SUM(od.Cost - IFNULL(od.RefundAmount, 0)),0) AS TotalSales
														 FROM generalstore_order_details_community_education od
														 JOIN generalstore_community_education i
															ON i.CommunityEducationID = od.CommunityEducationID
														 WHERE i.CategoryID = " + (int)GENERALSTORE_Common.GeneralStore_InventoryCategories.CommunityEducation + @"
															AND od.Status = " + (int)GENERALSTORE_Common.GeneralStore_OrderStatus.Canceled + ";");

                if (itemSummaries.Rows.Count > 0)
                {
                    foreach (DataRow categoryDr in categoriesTable.Rows)
                    {
                        string categoryID = categoryDr["CategoryID"].ToString();
                        string categoryName = categoryDr["CategoryName"].ToString();

                        ReportCategory reportCategory = new ReportCategory();
                        reportCategory.CategoryID = categoryID;
                        reportCategory.CategoryName = categoryName;

                        // Uses a DataTable expression to pick the summary rows for this category.
                        // For example, categoryID "3" gathers every event row, because events
                        // carry the literal CategoryID 3.
                        DataRow[] itemsFiltered = itemSummaries.Select("CategoryID = " + categoryID);
                        if (itemsFiltered.Length > 0)
                        {
                            foreach (DataRow itemDr in itemsFiltered)
                            {
                                ReportItem reportItem = new ReportItem();

                                reportItem.ItemID = itemDr["ItemID"].ToString();
                                reportItem.ItemName = itemDr["ItemName"].ToString();
                                reportItem.QuantitySold = Convert.ToInt64(itemDr["TotalQuantitySold"]);
                                reportItem.SalesTotal = Convert.ToDouble(itemDr["TotalSales"]);

                                reportCategory.CategoryItems.Add(reportItem);
                                // The per-category totals add up the same values stored on each
                                // item. The grand totals below then add up the category totals.
                                reportCategory.TotaQualitySold += Convert.ToInt64(itemDr["TotalQuantitySold"]);
                                reportCategory.TotalSales += Convert.ToDouble(itemDr["TotalSales"]);
                            }
                        }

                        // Fees that were collected for Community Education category
                        if (categoryID == Convert.ToString((int)GENERALSTORE_Common.GeneralStore_InventoryCategories.CommunityEducation))
                        {
                            if (ceFeeCollected.Rows.Count > 0)
                            {
                                reportCategory.TotalFeesCollected = Convert.ToDouble(ceFeeCollected.Rows[0]["TotalSales"]);
                            }
                            else
                            {
                                reportCategory.TotalFeesCollected = 0.00;
                            }
                        }
                        else
                        {
                            reportCategory.TotalFeesCollected = 0.00;
                        }

                        reportCategories.Add(reportCategory);

                        totalUnitsSold += reportCategory.TotaQualitySold;
                        totalSales += reportCategory.TotalSales;
                    }


                    btn_print.Enabled = true;
                    pnl_data.Visible = true;
                    pnl_no_data.Visible = false;
                }
                else
                {
                    // With no summary rows, reportCategories stays empty. The repeaters below are
                    // still bound to it, and the totals show 0 and a zero currency amount.
                    btn_print.Enabled = false;

                }
                rpt_sales_summary.DataSource = reportCategories;
                rpt_sales_summary.DataBind();

                rpt_summary.DataSource = reportCategories;
                rpt_summary.DataBind();

                lbl_summary_units_data.Text = totalUnitsSold.ToString();
                // "C" formats the total as currency in the current thread culture.
                lbl_summary_total_data.Text = totalSales.ToString("C");

            }

            // The panel choice depends on whether any category was built. This also covers the
            // case where categoriesTable was empty and no query ran.
            if (reportCategories.Count > 0)
            {
                pnl_data.Visible = true;
                pnl_no_data.Visible = false;
            }
            else
            {
                pnl_data.Visible = false;
                pnl_no_data.Visible = true;
            }

            up_data.Update();

        }

        /// <summary>
        /// Handles each data row of rpt_sales_summary; header and footer items are skipped by the
        /// type check. The item template must contain ph_items, and ph_category_sales_info is
        /// needed only for the community education row.
        /// </summary>
        protected void rpt_sales_summary_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                ReportCategory category = (ReportCategory)e.Item.DataItem;

                if (category != null && category.CategoryItems.Count > 0)
                {
                    PlaceHolder ph_items = e.Item.FindControl("ph_items") as PlaceHolder;
                    ph_items.Visible = true;

                    // Add placehold for fees received by category
                    if (category.CategoryID == Convert.ToString((int)GENERALSTORE_Common.GeneralStore_InventoryCategories.CommunityEducation))
                    {
                        PlaceHolder ph_category_sales_info = e.Item.FindControl("ph_category_sales_info") as PlaceHolder;
                        ph_category_sales_info.Visible = true;
                    }
                }
                else if (category != null && category.CategoryItems.Count == 0)
                {
                    PlaceHolder ph_items = e.Item.FindControl("ph_items") as PlaceHolder;
                    ph_items.Visible = false;
                }
            }

        }

        /// <summary>
        /// Binds three breadcrumbs in order: General Store, Reports, Sales. Each OnClick string is
        /// a JavaScript navigation to a relative page path.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Breadcrumb", typeof(string));
            dt.Columns.Add("OnClick", typeof(string));

            DataRow dr = dt.NewRow();
            dr["Breadcrumb"] = "General Store";
            dr["OnClick"] = @"window.location.href='../general_store_landing.aspx';";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Breadcrumb"] = "Reports";
            dr["OnClick"] = @"window.location.href='general_store_reports_landing.aspx';";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Breadcrumb"] = "Sales";
            dr["OnClick"] = @"window.location.href='general_store_sales_summary.aspx';";
            dt.Rows.Add(dr);

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }

        /// <summary>
        /// Convert.ToInt32 turns the selected value into an int to compare with the SelectOne enum
        /// value. Every option value here is numeric, including -1 and 999.
        /// </summary>
        protected void ddl_categories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(ddl_categories.SelectedValue) == (int)GENERALSTORE_Common.GeneralStore_InventoryCategories.SelectOne)
            {
                btn_search.Enabled = false;
                cb_include_date_in_search.Enabled = false;
                txt_date_from.Enabled = false;
                txt_date_to.Enabled = false;
                CalendarExtender1.Enabled = false;
                CalendarExtender2.Enabled = false;
            }
            else
            {
                // Any real choice enables search and the date checkbox, but the date boxes stay
                // disabled until the checkbox handler runs. The checkbox's checked state and date
                // text are left as they were.
                btn_search.Enabled = true;
                cb_include_date_in_search.Enabled = true;
                txt_date_from.Enabled = false;
                txt_date_to.Enabled = false;
                CalendarExtender1.Enabled = false;
                CalendarExtender2.Enabled = false;
            }

            // Print is disabled after every category change, so printing needs a new search for
            // the new choice.
            btn_print.Enabled = false;
            up_data.Update();
        }

        /// <summary>
        /// Ticking the box enables the date boxes and calendars and fills a range from one month
        /// ago to today. For example, on 31 March this gives 29 February in a leap year, because
        /// AddMonths clamps the day to the month's last day. "d" writes each date in the current
        /// culture's short date format. Unticking clears the text, so LoadSQLFilter adds no date
        /// condition.
        /// </summary>
        protected void cb_include_date_in_search_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_include_date_in_search.Checked)
            {
                DateTime today = DateTime.Today;
                DateTime oneMonthAgo = today.AddMonths(-1);

                txt_date_from.Enabled = true;
                txt_date_to.Enabled = true;
                CalendarExtender1.Enabled = true;
                CalendarExtender2.Enabled = true;

                txt_date_from.Text = oneMonthAgo.ToString("d");
                txt_date_to.Text = today.ToString("d");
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
