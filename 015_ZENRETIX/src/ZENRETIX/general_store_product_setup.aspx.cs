/*
 * Drives an admin page where a user switches which general store sub-categories, genders and sizes
 * are displayed. On the first request, Page_Load builds the breadcrumb trail and uses the src
 * query value to choose apparel or accessories sub-categories. It then binds each repeater, and
 * each repeater's ItemDataBound handler sets its row checkbox from the row's display label. A
 * checked box is locked when inventory or pricing rows already use that id. Ticking a box posts
 * back to a CheckedChanged handler, which writes IsDisplayed for that one id, rebinds only the
 * affected repeater so the lock state is worked out again, and refreshes the shared update panel.
 */
using IxlaRex.GeneralStore;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ZENRETIX
{
    public partial class general_store_product_setup : System.Web.UI.Page
    {
        #region Events
        /// <summary>
        /// Does its work only on the first GET. Later postbacks keep the bound rows through the
        /// repeaters' view state, and the CheckedChanged handlers rebind whatever they change.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without this guard, a postback would rebind every repeater before the checkbox
            // events fire, doing the queries again and replacing the rows whose checkbox raised
            // the event.
            if (!this.Page.IsPostBack)
            {
                SetBreadcrumbs();

                // Passed as false to each Detail loader on this page. Its exact effect lies inside
                // Detail, so it is kept unchanged here.
                bool is_all_items = false;
                // Only the exact values "ap" and "ac" choose a category. For any other src, or
                // none, neither branch runs and rpt_apparel is bound below without a data source
                // set here.
                if (Request.QueryString["src"] == "ap") //apparel
                {
                    page_arrow.Attributes["onclick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ap';";
                    // The enum member is turned into its numeric id, because LoadCategoriesSub
                    // takes the category as an int.
                    int category_id = Convert.ToInt32(Detail.GeneralStoreCategories.Apparel);
                    rpt_apparel.DataSource = Detail.LoadCategoriesSub(category_id, is_all_items);
                }
                if(Request.QueryString["src"] == "ac") //accessories
                {
                    page_arrow.Attributes["onclick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ac';";
                    int category_id = Convert.ToInt32(Detail.GeneralStoreCategories.Accessories);
                    rpt_apparel.DataSource = Detail.LoadCategoriesSub(category_id, is_all_items);
                }
                // Binding here raises rpt_apparel_ItemDataBound once for each sub-category row.
                // That handler checks and locks the checkbox.
                rpt_apparel.DataBind();

                // The gender list is limited to ids 1 through 4 by a WHERE fragment given as text.
                // Detail joins that text into its own query, so the leading and trailing spaces
                // are kept.
                rpt_gender.DataSource = Detail.LoadGender(" WHERE GenderID IN(1, 2, 3, 4) ", is_all_items);
                rpt_gender.DataBind();

                // Each loader below fetches the full size table separately and keeps its own
                // SizeID band. The order of these calls does not matter, because they fill
                // different repeaters.
                LoadSizesAdult();
                LoadSizesInfant();
                LoadSizesToddler();
                LoadSizesYouthLetter();
                LoadSizesYouthNumeric();
                LoadSizesYouthStandard();
               
                // Asks the update panel to render its content again, so the freshly bound
                // repeaters appear in the response.
                up_data_setup.Update();
            }
        }

        /// <summary>
        /// Fills the adult size repeater with the rows whose SizeID is 10 or less. For example,
        /// rows with ids 3 and 10 are shown here, and a row with id 11 goes to the infant list.
        /// </summary>
        protected void LoadSizesAdult()
        {
            DataTable dt_sizes = Detail.LoadSizes(false);
            // Clone copies only the columns and no rows, giving an empty table with the same
            // schema to collect the filtered rows.
            DataTable dt_sizes2 = dt_sizes.Clone();
            // DataTable.Select takes a filter expression and returns the matching rows of the
            // original table.
            DataRow[] rows = dt_sizes.Select("SizeID <= 10");
            foreach (DataRow dr in rows)
            {
                // ImportRow copies each row. A DataRow belongs to one table, so calling Rows.Add
                // on the second table with a row from the first would throw.
                dt_sizes2.ImportRow(dr);
            }
            rpt_size_adult.DataSource = dt_sizes2;
            rpt_size_adult.DataBind();
        }

        /// <summary>
        /// Infant sizes are SizeID 11 to 16, inclusive at both ends. For example, id 16 appears
        /// here and id 17 goes to the toddler list.
        /// </summary>
        protected void LoadSizesInfant()
        {
            DataTable dt_sizes = Detail.LoadSizes(false);
            DataTable dt_sizes2 = dt_sizes.Clone();
            // The bands in the six loaders do not overlap: up to 10, 11–16, 17–20, 21–32, 33–36
            // and 37–42. A size with an id above 42 appears in none of them.
            DataRow[] rows = dt_sizes.Select("SizeID >= 11 AND SizeID <= 16");
            foreach (DataRow dr in rows)
            {
                dt_sizes2.ImportRow(dr);
            }
            rpt_size_infant.DataSource = dt_sizes2;
            rpt_size_infant.DataBind();
        }

        /// <summary>
        /// Toddler sizes are SizeID 17 to 20, so at most four rows, copied into a new table as the
        /// adult loader does.
        /// </summary>
        protected void LoadSizesToddler()
        {
            DataTable dt_sizes = Detail.LoadSizes(false);
            DataTable dt_sizes2 = dt_sizes.Clone();
            DataRow[] rows = dt_sizes.Select("SizeID >= 17 AND SizeID <= 20");
            foreach (DataRow dr in rows)
            {
                dt_sizes2.ImportRow(dr);
            }
            rpt_size_toddler.DataSource = dt_sizes2;
            rpt_size_toddler.DataBind();
        }

        /// <summary>
        /// Youth numeric sizes cover SizeID 21 to 32, which is up to twelve rows and the widest
        /// band on the page.
        /// </summary>
        protected void LoadSizesYouthNumeric()
        {
            DataTable dt_sizes = Detail.LoadSizes(false);
            DataTable dt_sizes2 = dt_sizes.Clone();
            DataRow[] rows = dt_sizes.Select("SizeID >= 21 AND SizeID <= 32");
            foreach (DataRow dr in rows)
            {
                dt_sizes2.ImportRow(dr);
            }
            rpt_size_youth_numeric.DataSource = dt_sizes2;
            rpt_size_youth_numeric.DataBind();
        }

        /// <summary>
        /// Youth letter sizes cover SizeID 33 to 36. Page_Load calls this before the numeric
        /// loader, but each binds only its own repeater.
        /// </summary>
        protected void LoadSizesYouthLetter()
        {
            DataTable dt_sizes = Detail.LoadSizes(false);
            DataTable dt_sizes2 = dt_sizes.Clone();
            DataRow[] rows = dt_sizes.Select("SizeID >= 33 AND SizeID <= 36");
            foreach (DataRow dr in rows)
            {
                dt_sizes2.ImportRow(dr);
            }
            rpt_size_youth_letter.DataSource = dt_sizes2;
            rpt_size_youth_letter.DataBind();
        }

        /// <summary>
        /// Youth standard sizes cover SizeID 37 to 42. This is the highest band that any repeater
        /// on the page shows.
        /// </summary>
        protected void LoadSizesYouthStandard()
        {
            DataTable dt_sizes = Detail.LoadSizes(false);
            DataTable dt_sizes2 = dt_sizes.Clone();
            DataRow[] rows = dt_sizes.Select("SizeID >= 37 AND SizeID <= 42");
            foreach (DataRow dr in rows)
            {
                dt_sizes2.ImportRow(dr);
            }
            rpt_size_youth_standard.DataSource = dt_sizes2;
            rpt_size_youth_standard.DataBind();
        }

        /// <summary>
        /// Handles a sub-category checkbox toggle. It stores the new IsDisplayed value for that
        /// sub-category, then rebinds rpt_apparel so that ItemDataBound works out each row's
        /// checked and enabled state again.
        /// </summary>
        protected void cb_apparel_display_CheckedChanged(object sender, EventArgs e)
        {
            string sSQL = "";
            var cb_apparel = (CheckBox)sender;

            string table_name = "generalstore_categories_sub";
            // The sub-category id comes from the hidden label in the same repeater item as the
            // checkbox. NamingContainer is that RepeaterItem. If the label text is empty or not a
            // number, Convert.ToInt32 throws.
            int _id = Convert.ToInt32(((Label)cb_apparel.NamingContainer.FindControl("lbl_apparel_id")).Text);

            // The checkbox's state after the click sets the stored flag: checked writes 1,
            // unchecked writes 0.
            if (cb_apparel.Checked)
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 1 WHERE CategorySubID = " + _id + ";"; 
            }
            else
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 0 WHERE CategorySubID = " + _id + ";";
            }
            // The write runs before the rebind, so the reloaded rows already carry the new flag
            // value.
            TelmeLio.DataAccess.RunNonQueryTransaction(sSQL);

            bool is_all_items = false;
            int category_id = Convert.ToInt32(Detail.GeneralStoreCategories.Apparel);
            // Any src other than "ac", including a missing one, reloads apparel sub-categories.
            // This differs from Page_Load, which binds no category in that case.
            if (Request.QueryString["src"] == "ac")
            {
                category_id = Convert.ToInt32(Detail.GeneralStoreCategories.Accessories);
            }
            // Rebinding also checks inventory for each row again, so a box stays enabled or locked
            // according to the present item count.
            rpt_apparel.DataSource = Detail.LoadCategoriesSub(category_id, is_all_items);
            rpt_apparel.DataBind();
            up_data_setup.Update();
        }

        /// <summary>
        /// Uses the same checkbox rules as the apparel handler, but for controls with accessory
        /// ids. The page's repeaters shown here do not include an accessory repeater.
        /// </summary>
        protected void rpt_accessories_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items have none of these controls, so only data rows
            // are handled.
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                CheckBox cb_accessory = (CheckBox)e.Item.FindControl("cb_accessory_display");

                // The display flag comes back from the label's text. Convert.ToBoolean accepts
                // "True" or "False" in any letter case and throws on other text.
                bool is_item_display = Convert.ToBoolean(((Label)e.Item.FindControl("lbl_accessory_display")).Text);
                int _id = Convert.ToInt32(((Label)e.Item.FindControl("lbl_accessory_id")).Text);

                string table_name = "generalstore_inventory_items";

                // Any item row in this sub-category counts. Only the row count is used later, not
                // the ItemIDs.
                string sSQL = "SELECT ItemID FROM " + table_name + " WHERE CategorySubID = " + _id + ";";
                DataTable dt_inventory = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSQL);

                // There are three outcomes. If the flag is displayed and items exist, the box is
                // checked and disabled. If the flag is displayed and there are no items, it is
                // checked and enabled. If the flag is not displayed, it is unchecked and enabled.
                // For example, a displayed sub-category with 2 items cannot be unticked.
                if (is_item_display == true)
                {
                    cb_accessory.Checked = true;
                    if (dt_inventory.Rows.Count > 0) //items have been created in this category and can only be turned off once inventory is removed
                    {
                        cb_accessory.Enabled = false;
                    }
                    else
                    {
                        cb_accessory.Enabled = true;
                    }
                }
                else
                {
                    cb_accessory.Checked = false;
                    cb_accessory.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Sets each apparel or accessory sub-category row's checkbox from its IsDisplayed label,
        /// and locks it while inventory items reference the sub-category. It also keeps the section
        /// description only on the first row.
        /// </summary>
        protected void rpt_apparel_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                CheckBox cb_apparel = (CheckBox)e.Item.FindControl("cb_apparel_display");
                
                // Convert.ToBoolean needs the label text to be "True" or "False". Other text
                // throws during binding and stops the page render.
                bool is_item_display = Convert.ToBoolean(((Label)e.Item.FindControl("lbl_apparel_display")).Text);
                int _id = Convert.ToInt32(((Label)e.Item.FindControl("lbl_apparel_id")).Text);

                string table_name = "generalstore_inventory_items";

                string sSQL = "SELECT ItemID FROM " + table_name + " WHERE CategorySubID = " + _id + ";";
                DataTable dt_inventory = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSQL);

                if (is_item_display == true)
                {
                    cb_apparel.Checked = true;
                    if (dt_inventory.Rows.Count > 0) //items have been created in this category and can only be turned off once inventory is removed
                    {
                        cb_apparel.Enabled = false;
                    }
                    else
                    {
                        cb_apparel.Enabled = true;
                    }
                }
                else
                {
                    cb_apparel.Checked = false;
                    cb_apparel.Enabled = true;
                }

                // Only item index 0 keeps its description text, so the description shows once
                // above the list rather than on each row.
                Label lbl_sub_categories_description = (Label)e.Item.FindControl("lbl_sub_categories_description");
                if (e.Item.ItemIndex > 0)
                {
                    lbl_sub_categories_description.Text = "";
                }
            }
            
        }

        /// <summary>
        /// Handles a gender checkbox toggle. It writes IsDisplayed for that genderID and then
        /// rebinds rpt_gender with the same 1–4 filter used on first load.
        /// </summary>
        protected void cb_gender_display_CheckedChanged(object sender, EventArgs e)
        {
            var cb_gender = (CheckBox)sender;
            // The id is read from the label in the same repeater item as the clicked box. A
            // non-numeric label throws here, before any update runs.
            int _id = Convert.ToInt32(((Label)cb_gender.NamingContainer.FindControl("lbl_gender_id")).Text);

            string sSQL = "";
            if (cb_gender.Checked)
            {
                sSQL = "UPDATE generalstore_gender SET IsDisplayed = 1 WHERE genderID = " + _id + ";";
            }
            else
            {
                sSQL = "UPDATE generalstore_gender SET IsDisplayed = 0 WHERE genderID = " + _id + ";";
            }
            TelmeLio.DataAccess.RunNonQueryTransaction(sSQL);

            bool is_all_items = false;
            // The filter text matches Page_Load so the list keeps the same rows after a toggle.
            // Rebinding also recomputes the lock from inventory counts.
            rpt_gender.DataSource = Detail.LoadGender(" WHERE GenderID IN(1, 2, 3, 4) ", is_all_items);
            rpt_gender.DataBind();
            up_data_setup.Update();
        }

        /// <summary>
        /// Gender rows use the same three-way checkbox rule as the sub-category rows. Here the lock
        /// depends on inventory items with a matching GenderID.
        /// </summary>
        protected void rpt_gender_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                CheckBox cb_gender = (CheckBox)e.Item.FindControl("cb_gender_display");

                bool is_item_display = Convert.ToBoolean(((Label)e.Item.FindControl("lbl_gender_display")).Text);
                int _id = Convert.ToInt32(((Label)e.Item.FindControl("lbl_gender_id")).Text);

                string table_name = "generalstore_inventory_items";

                // A gender is locked while at least one inventory item uses it. For example, if
                // ids 5 and 9 match, the count is 2 and a displayed gender cannot be unticked.
                string sSQL = "SELECT ItemID FROM " + table_name + " WHERE GenderID = " + _id + ";";
                DataTable dt_inventory = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSQL);

                if (is_item_display == true)
                {
                    cb_gender.Checked = true;
                    if (dt_inventory.Rows.Count > 0) //items have been created in this category and can only be turned off once inventory is removed
                    {
                        cb_gender.Enabled = false;
                    }
                    else
                    {
                        cb_gender.Enabled = true;
                    }
                }
                else
                {
                    cb_gender.Checked = false;
                    cb_gender.Enabled = true;
                }

                // As with sub-categories, the fit description is cleared on every row after the
                // first, so it appears once.
                Label lbl_fit_description = (Label)e.Item.FindControl("lbl_fit_description");
                if (e.Item.ItemIndex > 0)
                {
                    lbl_fit_description.Text = "";
                }
            }
        }

        /// <summary>
        /// Adult size rows count pricing rows with this SizeID instead of inventory items. A
        /// displayed size that already has a price entry is shown checked and disabled.
        /// </summary>
        protected void rpt_size_adult_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                CheckBox cb_size = (CheckBox)e.Item.FindControl("cb_adult_size_display");

                bool is_item_display = Convert.ToBoolean(((Label)e.Item.FindControl("lbl_adult_size_display")).Text);
                int _id = Convert.ToInt32(((Label)e.Item.FindControl("lbl_adult_size_id")).Text);

                string table_name = "generalstore_item_pricing";

                // Any pricing row for the size is enough to lock it. The selected ItemID and
                // SizeID values are not read, only the row count.
                string sSQL = "SELECT ItemID , SizeID FROM " + table_name + " WHERE SizeID = " + _id + ";";
                DataTable dt_inventory = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSQL);

                if (is_item_display == true)
                {
                    cb_size.Checked = true;
                    if (dt_inventory.Rows.Count > 0) //items have been created in this category and can only be turned off once inventory is removed
                    {
                        cb_size.Enabled = false;
                    }
                    else
                    {
                        cb_size.Enabled = true;
                    }
                }
                else
                {
                    cb_size.Checked = false;
                    cb_size.Enabled = true;
                }

            }
            // This description handling sits outside the data-row check, so it runs for every item
            // type that the repeater binds.
            Label lbl_adult_sizes_description = (Label)e.Item.FindControl("lbl_adult_sizes_description");
            if (e.Item.ItemIndex > 0)
            {
                lbl_adult_sizes_description.Text = "";
            }
        }

        /// <summary>
        /// Infant size rows use the same pricing lookup and checkbox rules as the adult rows,
        /// applied to the infant control ids.
        /// </summary>
        protected void rpt_size_infant_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                CheckBox cb_size = (CheckBox)e.Item.FindControl("cb_infant_size_display");

                bool is_item_display = Convert.ToBoolean(((Label)e.Item.FindControl("lbl_infant_size_display")).Text);
                int _id = Convert.ToInt32(((Label)e.Item.FindControl("lbl_infant_size_id")).Text);

                string table_name = "generalstore_item_pricing";

                string sSQL = "SELECT ItemID , SizeID FROM " + table_name + " WHERE SizeID = " + _id + ";";
                DataTable dt_inventory = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSQL);

                if (is_item_display == true)
                {
                    cb_size.Checked = true;
                    if (dt_inventory.Rows.Count > 0) //items have been created in this category and can only be turned off once inventory is removed
                    {
                        cb_size.Enabled = false;
                    }
                    else
                    {
                        cb_size.Enabled = true;
                    }
                }
                else
                {
                    cb_size.Checked = false;
                    cb_size.Enabled = true;
                }

            }
            Label lbl_kids_sizes_description = (Label)e.Item.FindControl("lbl_kids_sizes_description");
            if (e.Item.ItemIndex > 0)
            {
                lbl_kids_sizes_description.Text = "";
            }
        }

        /// <summary>
        /// Toddler size rows use the same pricing-based lock as the other size repeaters, applied
        /// to the toddler control ids.
        /// </summary>
        protected void rpt_size_toddler_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                CheckBox cb_size = (CheckBox)e.Item.FindControl("cb_toddler_size_display");

                bool is_item_display = Convert.ToBoolean(((Label)e.Item.FindControl("lbl_toddler_size_display")).Text);
                int _id = Convert.ToInt32(((Label)e.Item.FindControl("lbl_toddler_size_id")).Text);

                string table_name = "generalstore_item_pricing";

                string sSQL = "SELECT ItemID , SizeID FROM " + table_name + " WHERE SizeID = " + _id + ";";
                DataTable dt_inventory = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSQL);

                if (is_item_display == true)
                {
                    cb_size.Checked = true;
                    if (dt_inventory.Rows.Count > 0) //items have been created in this category and can only be turned off once inventory is removed
                    {
                        cb_size.Enabled = false;
                    }
                    else
                    {
                        cb_size.Enabled = true;
                    }
                }
                else
                {
                    cb_size.Checked = false;
                    cb_size.Enabled = true;
                }

            }
            Label lbl_kids_sizes_description = (Label)e.Item.FindControl("lbl_kids_sizes_description");
            if (e.Item.ItemIndex >= 0)
            {
                lbl_kids_sizes_description.Text = "";
            }
        }

        /// <summary>
        /// Youth numeric size rows use the same pricing-based lock as the other size repeaters,
        /// applied to the youth numeric control ids.
        /// </summary>
        protected void rpt_size_youth_numeric_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                CheckBox cb_size = (CheckBox)e.Item.FindControl("cb_youth_numeric_size_display");

                bool is_item_display = Convert.ToBoolean(((Label)e.Item.FindControl("lbl_youth_numeric_size_display")).Text);
                int _id = Convert.ToInt32(((Label)e.Item.FindControl("lbl_youth_numeric_size_id")).Text);

                string table_name = "generalstore_item_pricing";

                string sSQL = "SELECT ItemID , SizeID FROM " + table_name + " WHERE SizeID = " + _id + ";";
                DataTable dt_inventory = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSQL);

                if (is_item_display == true)
                {
                    cb_size.Checked = true;
                    if (dt_inventory.Rows.Count > 0) //items have been created in this category and can only be turned off once inventory is removed
                    {
                        cb_size.Enabled = false;
                    }
                    else
                    {
                        cb_size.Enabled = true;
                    }
                }
                else
                {
                    cb_size.Checked = false;
                    cb_size.Enabled = true;
                }

            }
            Label lbl_kids_sizes_description = (Label)e.Item.FindControl("lbl_kids_sizes_description");
            if (e.Item.ItemIndex >= 0)
            {
                lbl_kids_sizes_description.Text = "";
            }
        }

        /// <summary>
        /// Youth letter size rows use the same pricing-based lock as the other size repeaters,
        /// applied to the youth letter control ids.
        /// </summary>
        protected void rpt_size_youth_letter_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                CheckBox cb_size = (CheckBox)e.Item.FindControl("cb_youth_letter_size_display");

                bool is_item_display = Convert.ToBoolean(((Label)e.Item.FindControl("lbl_youth_letter_size_display")).Text);
                int _id = Convert.ToInt32(((Label)e.Item.FindControl("lbl_youth_letter_size_id")).Text);

                string table_name = "generalstore_item_pricing";

                string sSQL = "SELECT ItemID , SizeID FROM " + table_name + " WHERE SizeID = " + _id + ";";
                DataTable dt_inventory = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSQL);

                if (is_item_display == true)
                {
                    cb_size.Checked = true;
                    if (dt_inventory.Rows.Count > 0) //items have been created in this category and can only be turned off once inventory is removed
                    {
                        cb_size.Enabled = false;
                    }
                    else
                    {
                        cb_size.Enabled = true;
                    }
                }
                else
                {
                    cb_size.Checked = false;
                    cb_size.Enabled = true;
                }

            }
            Label lbl_kids_sizes_description = (Label)e.Item.FindControl("lbl_kids_sizes_description");
            if (e.Item.ItemIndex >= 0)
            {
                lbl_kids_sizes_description.Text = "";
            }
        }

        /// <summary>
        /// Youth standard size rows use the same pricing-based lock as the other size repeaters,
        /// applied to the youth standard control ids.
        /// </summary>
        protected void rpt_size_youth_standard_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                CheckBox cb_size = (CheckBox)e.Item.FindControl("cb_youth_standard_size_display");

                bool is_item_display = Convert.ToBoolean(((Label)e.Item.FindControl("lbl_youth_standard_size_display")).Text);
                int _id = Convert.ToInt32(((Label)e.Item.FindControl("lbl_youth_standard_size_id")).Text);

                string table_name = "generalstore_item_pricing";

                string sSQL = "SELECT ItemID , SizeID FROM " + table_name + " WHERE SizeID = " + _id + ";";
                DataTable dt_inventory = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSQL);

                if (is_item_display == true)
                {
                    cb_size.Checked = true;
                    if (dt_inventory.Rows.Count > 0) //items have been created in this category and can only be turned off once inventory is removed
                    {
                        cb_size.Enabled = false;
                    }
                    else
                    {
                        cb_size.Enabled = true;
                    }
                }
                else
                {
                    cb_size.Checked = false;
                    cb_size.Enabled = true;
                }

            }
            Label lbl_kids_sizes_description = (Label)e.Item.FindControl("lbl_kids_sizes_description");
            if (e.Item.ItemIndex >= 0)
            {
                lbl_kids_sizes_description.Text = "";
            }
        }

        /// <summary>
        /// Handles toggles in the adult size repeater. It reads the adult id label, writes the flag
        /// to the sizes table, and reloads only the adult band.
        /// </summary>
        protected void cb_size_display_CheckedChanged(object sender, EventArgs e)
        {
            string sSQL = "";
            var cb_adult_size = (CheckBox)sender;
            string table_name = "generalstore_sizes";
            // The label id must match the control id in that repeater's item template. If the
            // label is missing, FindControl returns null and the cast and read throw.
            int _id = Convert.ToInt32(((Label)cb_adult_size.NamingContainer.FindControl("lbl_adult_size_id")).Text);
            if (cb_adult_size.Checked)
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 1 WHERE SizeID = " + _id + ";";
            }
            else
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 0 WHERE SizeID = " + _id + ";";
            }
            TelmeLio.DataAccess.RunNonQueryTransaction(sSQL);
            // This refetches the full size table and keeps only SizeID 10 or less, so the other
            // five size repeaters are not rebound.
            LoadSizesAdult();
            up_data_setup.Update();
        }

        /// <summary>
        /// Same flow as the adult toggle, for the infant band (SizeID 11–16). Only rpt_size_infant
        /// is rebound.
        /// </summary>
        protected void cb_infant_size_display_CheckedChanged(object sender, EventArgs e)
        {
            string sSQL = "";
            var cb_infant_size = (CheckBox)sender;
            string table_name = "generalstore_sizes";
            int _id = Convert.ToInt32(((Label)cb_infant_size.NamingContainer.FindControl("lbl_infant_size_id")).Text);
            if (cb_infant_size.Checked)
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 1 WHERE SizeID = " + _id + ";";
            }
            else
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 0 WHERE SizeID = " + _id + ";";
            }
            TelmeLio.DataAccess.RunNonQueryTransaction(sSQL);
            LoadSizesInfant();
            up_data_setup.Update();
        }

        /// <summary>
        /// Same flow as the adult toggle, for the toddler band (SizeID 17–20). Only
        /// rpt_size_toddler is rebound.
        /// </summary>
        protected void cb_toddler_size_display_CheckedChanged(object sender, EventArgs e)
        {
            string sSQL = "";
            var cb_toddler_size = (CheckBox)sender;
            string table_name = "generalstore_sizes";
            int _id = Convert.ToInt32(((Label)cb_toddler_size.NamingContainer.FindControl("lbl_toddler_size_id")).Text);
            if (cb_toddler_size.Checked)
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 1 WHERE SizeID = " + _id + ";";
            }
            else
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 0 WHERE SizeID = " + _id + ";";
            }
            TelmeLio.DataAccess.RunNonQueryTransaction(sSQL);
            LoadSizesToddler();
            up_data_setup.Update();
        }

        /// <summary>
        /// Same flow as the adult toggle, for the youth numeric band (SizeID 21–32). The youth
        /// numeric id label supplies the SizeID.
        /// </summary>
        protected void cb_youth_numeric_size_display_CheckedChanged(object sender, EventArgs e)
        {
            string sSQL = "";
            var cb_youth_size = (CheckBox)sender;
            string table_name = "generalstore_sizes";
            int _id = Convert.ToInt32(((Label)cb_youth_size.NamingContainer.FindControl("lbl_youth_numeric_size_id")).Text);
            if (cb_youth_size.Checked)
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 1 WHERE SizeID = " + _id + ";";
            }
            else
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 0 WHERE SizeID = " + _id + ";";
            }
            TelmeLio.DataAccess.RunNonQueryTransaction(sSQL);
            LoadSizesYouthNumeric();
            up_data_setup.Update();
        }

        /// <summary>
        /// Same flow as the adult toggle, for the youth letter band (SizeID 33–36). The youth
        /// letter id label supplies the SizeID.
        /// </summary>
        protected void cb_youth_letter_size_display_CheckedChanged(object sender, EventArgs e)
        {
            string sSQL = "";
            var cb_youth_size = (CheckBox)sender;
            string table_name = "generalstore_sizes";
            int _id = Convert.ToInt32(((Label)cb_youth_size.NamingContainer.FindControl("lbl_youth_letter_size_id")).Text);
            if (cb_youth_size.Checked)
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 1 WHERE SizeID = " + _id + ";";
            }
            else
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 0 WHERE SizeID = " + _id + ";";
            }
            TelmeLio.DataAccess.RunNonQueryTransaction(sSQL);
            LoadSizesYouthLetter();
            up_data_setup.Update();
        }

        /// <summary>
        /// Same flow as the adult toggle, for the youth standard band (SizeID 37–42). The youth
        /// standard id label supplies the SizeID.
        /// </summary>
        protected void cb_youth_standard_size_display_CheckedChanged(object sender, EventArgs e)
        {
            string sSQL = "";
            var cb_youth_size = (CheckBox)sender;
            string table_name = "generalstore_sizes";
            int _id = Convert.ToInt32(((Label)cb_youth_size.NamingContainer.FindControl("lbl_youth_standard_size_id")).Text);
            if (cb_youth_size.Checked)
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 1 WHERE SizeID = " + _id + ";";
            }
            else
            {
                sSQL = "UPDATE " + table_name + " SET IsDisplayed = 0 WHERE SizeID = " + _id + ";";
            }
            TelmeLio.DataAccess.RunNonQueryTransaction(sSQL);
            LoadSizesYouthStandard();
            up_data_setup.Update();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the breadcrumb rows in the order they are shown: General Store, Products, then
        /// the category page and this setup page. Each row holds its label and a script that
        /// navigates on click.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            // This in-memory table is used only as the data source for the breadcrumb repeater,
            // which binds the Breadcrumb and OnClick columns.
            DataTable dt = new DataTable();

            dt.Columns.Add("Breadcrumb", typeof(string));
            dt.Columns.Add("OnClick", typeof(string));

            DataRow dr;

            // "General Store"
            dr = dt.NewRow();
            dr["Breadcrumb"] = "General Store";
            dr["OnClick"] = "window.location.href='../../general_store_landing.aspx';";
            dt.Rows.Add(dr);

            //"Products"
            dr = dt.NewRow();
            dr["Breadcrumb"] = "Products";
            dr["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
            dt.Rows.Add(dr);

            // With no query string at all, the trail defaults to Apparel. Any other combination,
            // such as src=xy, falls to the Accessories trail.
            if (Request.QueryString["src"] == "ap" || Request.QueryString.Count == 0) //"Apparel"
            {
                dr = dt.NewRow();
                dr["Breadcrumb"] = "Apparel";
                dr["OnClick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ap';";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["Breadcrumb"] = "Product setup";
                dr["OnClick"] = "window.location.href='general_store_product_setup.aspx?src=ap';";
                dt.Rows.Add(dr);
            }
            else
            {
                dr = dt.NewRow();
                dr["Breadcrumb"] = "Accessories";
                dr["OnClick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ac';";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["Breadcrumb"] = "Product setup";
                dr["OnClick"] = "window.location.href='general_store_product_setup.aspx?src=ac';";
                dt.Rows.Add(dr);
            }

            // Rows are bound in insertion order, so the trail reads from the store landing page
            // down to this page.
            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }
        #endregion

    }
}
