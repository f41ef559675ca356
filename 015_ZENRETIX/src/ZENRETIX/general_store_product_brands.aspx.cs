/*
 * Admin page for the general-store brand list, held in the generalstore_item_brands table and
 * shown and edited in the rg_brands RadGrid. Adding a brand first inserts a blank-named row and
 * keeps its new identity in the ViewState-backed pBrandID. Update then fills in that row, or the
 * row picked by Edit, while Cancel, or an Update with a blank name, deletes the blank-named row
 * again. Deletes are refused while inventory items use the brand. Dragging rows, and every
 * successful update, renumber the SortOrder column 1..n through LoadCurrentBrandsSortOrder and
 * SaveSortOrder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Net.Mail;
using TelmeLio;
using Telerik.Web.UI;
using GalmeNia;


namespace ZENRETIX
{
    public class general_store_product_brands : System.Web.UI.Page
    {
        /// <summary>
        /// Filled only by SetBreadcrumbs, from a table with Breadcrumb and OnClick columns.
        /// </summary>
        protected System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        /// <summary>
        /// Gets a client-side onclick only when the query string has src=ap or src=ac; any other
        /// src leaves it without one.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl page_arrow;
        protected System.Web.UI.WebControls.Label lbl_page_title;
        protected System.Web.UI.WebControls.Label lbl_note;
        /// <summary>
        /// Keyed on BrandID; its Edit and Delete columns are looked up by the names
        /// EditCommandColumn and DeleteCommandColumn.
        /// </summary>
        protected Telerik.Web.UI.RadGrid rg_brands;
        protected progress ucProgress;

        /// <summary>
        /// Brands is the only value SaveSortOrder acts on; callers pass it as the selection
        /// argument.
        /// </summary>
        public enum GeneralStoreSortOrderSelection
        {
            Brands = 6
        }
        /// <summary>
        /// One entry per brand in display order, built by LoadCurrentBrandsSortOrder and reordered
        /// in memory by the row-drop handler.
        /// </summary>
        public class SortOrderList
        {
            public int SortOrder; // holder 1-n of sort order
            public int BrandID;
        }


        /// <summary>
        /// Builds the crumbs, the back arrow and the grid only on the first request; after that the
        /// grid is rebound from the command handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                SetBreadcrumbs();

                if (Request.QueryString["src"] == "ap")
                {
                    page_arrow.Attributes.Add("onclick", "window.location.href='general_store_apparel_accessories.aspx?src=ap';");
                }
                else if (Request.QueryString["src"] == "ac")
                {
                    page_arrow.Attributes.Add("onclick", "window.location.href='general_store_apparel_accessories.aspx?src=ac';");
                }

                //Last param is whether it's for ecommerce or not. Since it's in admin it's false.
                Boolean ecommerce = false;
                // Same data source and flag as LoadBrands(false), bound directly here.
                rg_brands.DataSource = IxlaRex.GeneralStore.Detail.LoadBrands(ecommerce);
                rg_brands.DataBind();
            }
        }

        /// <summary>
        /// Persists across postbacks so the row chosen by Edit or created by Add is still known
        /// when Update or Cancel arrives; reads as 0 when nothing has been stored.
        /// </summary>
        public int pBrandID
        {
            get
            {
                if (ViewState["pBrandID"] == null)
                {
                    return 0;
                }

                return ((int)ViewState["pBrandID"]);

            }
            set
            {
                ViewState["pBrandID"] = value;
            }
        }

        /// <summary>
        /// Handles each grid command in sequence and then rebinds. While a row is being added or
        /// edited, the Edit and Delete columns are hidden, and Add is hidden too during an insert.
        /// They are shown again after Delete, a successful Update or Cancel.
        /// </summary>
        protected void rg_brands_ItemCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName.ToString().Equals(RadGrid.InitInsertCommandName))
            {
                // Inserts the blank placeholder row and stores its identity in pBrandID before the
                // insert form shows.
                LoadBrands(true);

                rg_brands.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_brands.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_brands.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_brands.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_brands.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Edit"))
            {
                // Saves the clicked row's BrandID so UpdateBrands and the Cancel branch later work
                // on this row.
                pBrandID = Convert.ToInt32(((System.Collections.Hashtable)(rg_brands.MasterTableView.DataKeyValues[e.Item.ItemIndex]))["BrandID"]);

                LoadBrands(false);

                rg_brands.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_brands.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                ((GridEditableItem)rg_brands.MasterTableView.Items[e.Item.ItemIndex]).Edit = true;
                rg_brands.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_brands.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Delete"))
            {
                // This local shadows the property, so deleting leaves the stored pBrandID as it
                // was.
                int pBrandID = Convert.ToInt32(((System.Collections.Hashtable)(rg_brands.MasterTableView.DataKeyValues[e.Item.ItemIndex]))["BrandID"]);

                DeleteBrands(pBrandID);

                LoadBrands(false);

                rg_brands.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_brands.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_brands.MasterTableView.TableLayout = GridTableLayout.Auto;

                rg_brands.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Update"))
            {
                // On false the row stays in edit mode and the command is cancelled, so the alert
                // registered by UpdateBrands is shown over the open editor.
                if (UpdateBrands(e.Item))
                {
                    LoadBrands(false);

                    rg_brands.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_brands.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                    rg_brands.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

                    // A negative index means the item is not a regular data row, so the item
                    // itself is closed instead of looking it up in Items.
                    if (e.Item.ItemIndex < 0)
                    {
                        e.Item.Edit = false;
                    }
                    else
                    {
                        ((GridEditableItem)rg_brands.MasterTableView.Items[e.Item.ItemIndex]).Edit = false;
                    }

                    rg_brands.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_brands.MasterTableView.Rebind();
                }
                else
                {
                    e.Canceled = true;
                }
            }

            if (e.CommandName.ToString().Equals("Cancel"))
            {
                string sqlTbl = "generalstore_item_brands";

                // Deletes the stored row only if its name is still empty, which is the state of a
                // placeholder created by Add. An edited existing brand keeps its name and survives
                // Cancel. Expects pBrandID to match an existing row, since Rows[0] is read
                // directly.
                if (DataAccess.RunSqlQuerywithDataTable("SELECT BrandName FROM " + sqlTbl + " WHERE BrandID = " + pBrandID.ToString() + ";").Rows[0]["BrandName"].ToString() == "")
                {
                    DataAccess.RunNonQueryTransaction("DELETE FROM " + sqlTbl + " WHERE BrandID = " + pBrandID.ToString() + ";");
                }


                LoadBrands(false);

                rg_brands.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_brands.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_brands.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

                rg_brands.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_brands.MasterTableView.Rebind();

            }
        }

        //for item move
        protected void rg_brands_RowDrop(object sender, GridDragDropEventArgs e)
        {
            //drop on item
            if (string.IsNullOrEmpty(e.HtmlElement) && e.DestDataItem != null && e.DraggedItems[0].OwnerGridID == rg_brands.ClientID)
            {
                //load the current sort order of the brands
                IList<SortOrderList> NewBrandsSortOrderList = LoadCurrentBrandsSortOrder();

                // get the brand dropped on
                SortOrderList selectedCommMsgCol = GetOrder(NewBrandsSortOrderList, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("BrandID").ToString()));
                // Position of the target brand in the full, 0-based list ordered by SortOrder.
                int dropIndex = NewBrandsSortOrderList.IndexOf(selectedCommMsgCol);

                // The dragged row's removal shifts later entries up one place, so the index is
                // corrected. Example with A,B,C,D: dropping A (0) above D (3) gives 3-1=2; after
                // removing A, [B,C,D] becomes [B,C,A,D]. Dropping A below D leaves 3, giving
                // [B,C,D,A].
                if (e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                    dropIndex--;
                if (e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                    dropIndex++;

                // add to collection of records to move
                List<SortOrderList> changedBrandsRecords = new List<SortOrderList>();

                //dragged brand
                int first_reord_id = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("BrandID").ToString());
                // GetOrder returns null when the BrandID is not in the list, and then nothing is
                // moved.
                SortOrderList tmp1 = GetOrder(NewBrandsSortOrderList, first_reord_id);
                if (tmp1 != null)
                {
                    changedBrandsRecords.Add(tmp1);
                }

                // Removing first and then inserting at dropIndex moves the brand without
                // duplicating it.
                foreach (SortOrderList sortOrderItem in changedBrandsRecords)
                {
                    NewBrandsSortOrderList.Remove(sortOrderItem);
                    NewBrandsSortOrderList.Insert(dropIndex, sortOrderItem);
                }

                //Save the new sort order to db, and load the brands grid
                SaveSortOrder(NewBrandsSortOrderList, Convert.ToInt16(GeneralStoreSortOrderSelection.Brands));

                // Rebinding shows the brands in their new SortOrder.
                LoadBrands(false);

                // Turns the list index into a row on the current grid page. Example: PageSize 10,
                // page index 1, dropIndex 13 selects row 3.
                int indexInGrid = dropIndex - ((rg_brands.PageSize) * rg_brands.CurrentPageIndex);
                e.DestinationTableView.Items[indexInGrid].Selected = true;




            }

        }

        /// <summary>
        /// Always rebinds the grid from the database. With add_row set it also appends a
        /// placeholder brand and prepares the grid for entering it.
        /// </summary>
        protected void LoadBrands(Boolean add_row)
        {
            string sqlTbl = "generalstore_item_brands";

            //Last param is whether it's for ecommerce or not. Since it's in admin it's false.
            System.Boolean ecommerce = false;
            DataTable dt_brands = IxlaRex.GeneralStore.Detail.LoadBrands(ecommerce);
            this.rg_brands.DataSource = dt_brands;
            this.rg_brands.DataBind();
            rg_brands.MasterTableView.Rebind();

            if (add_row == true)
            {
                // The new brand goes last. Example: 5 existing brands give SortOrder 6.
                int pSortOrder = Convert.ToInt16(dt_brands.Rows.Count + 1);

                //insert new brand into database
                bool pIsDisplayed = true;

                string sql = "INSERT INTO " + sqlTbl + "(BrandName , IsDisplayed , SortOrder) " +
                    "VALUES ( '' , " + (pIsDisplayed.ToString()) + ", " + pSortOrder.ToString() + ");";

                // The returned identity becomes pBrandID, which ties the later Update or Cancel to
                // this placeholder.
                pBrandID = DataAccess.RunInsertTranReturnIdentity(sql);

                //empty out collection and edit directly
                rg_brands.EditIndexes.Clear();
                rg_brands.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_brands.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_brands.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_brands.MasterTableView.Rebind();

            }
        }

        /// <summary>
        /// Deletes the brand only when no row in generalstore_inventory_items references it.
        /// Otherwise it registers an alert and returns without rebinding; the caller rebinds in
        /// both cases.
        /// </summary>
        protected void DeleteBrands(int brand_id)
        {
            string sqlInv = "generalstore_inventory_items";
            string sqlTbl = "generalstore_item_brands";

            //First check if this brand is used on any items
            if (DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sqlInv + " WHERE BrandID = " + brand_id.ToString() + ";").Rows.Count == 0)
            {
                DataAccess.RunNonQueryTransaction("DELETE FROM " + sqlTbl + " WHERE BrandID = " + brand_id.ToString() + ";");
            }
            else
            {
                // error message 
                string strError = "<script language='javascript'>alert('This brand cannot be deleted because it is assigned to at least one item in your store. Remove this brand from all items in your store in order to delete it.'); </script>";
                // Uses the key UsedScript, the same key UpdateBrands uses for its in-use alert.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UsedScript", strError, false);
                return;
            }

            LoadBrands(false);

            return;
        }


        /// <summary>
        /// Saves the edited name and the IsDisplayed flag for the brand in pBrandID and returns
        /// whether the row may leave edit mode.
        /// </summary>
        protected bool UpdateBrands(GridItem itemRow)
        {
            string pBrandName;
            string sqlTbl = "generalstore_item_brands";
            string sqlInv = "generalstore_inventory_items";
            int pBrandID = this.pBrandID;
            TextBox item_test = (TextBox)itemRow.FindControl("txt_item_brand_name");
            pBrandName = item_test.Text;

            bool pIsDisplayed = ((CheckBox)itemRow.FindControl("cb_is_displayed")).Checked;

            // A name of only whitespace counts as blank and goes to the else branch.
            if (pBrandName.Trim() != "")
            {
                // The duplicate check and the UPDATE below both use the value returned by
                // StringCleaner, not the raw text.
                pBrandName = GalmeNia.Common_thread_safe.StringCleaner(pBrandName);

                // Looks for another brand with the same name, excluding the row being edited, so
                // saving a brand under its own name is not counted as a duplicate.
                string sqlselect = "SELECT * FROM " + sqlTbl + " WHERE BrandName = '" + pBrandName + "' AND BrandID <> " + pBrandID.ToString() + ";";

                DataTable dt_brands = DataAccess.RunSqlQuerywithDataTable(sqlselect);

                DataTable dt_items = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sqlInv + " WHERE BrandID = " + pBrandID.ToString() + ";");
                // The update runs only when there is no name clash and no inventory item
                // references this BrandID.
                if (dt_brands.Rows.Count == 0 && dt_items.Rows.Count == 0)
                {
                    string updatesql = "UPDATE " + sqlTbl + " SET BrandName = '" + pBrandName + "' , IsDisplayed = " + pIsDisplayed.ToString() + " WHERE BrandID = " + pBrandID.ToString() + ";";

                    DataAccess.RunNonQueryTransaction(updatesql);
                }
                else
                {

                    // Both alerts can be registered in one postback, since they use different
                    // keys.
                    if (dt_brands.Rows.Count > 0)
                    {
                        // error message 
                        string strMessage = "<script language='javascript'>alert('This brand already exists.'); </script>";
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "duplicateScript", strMessage, false);


                    }


                    if (dt_items.Rows.Count > 0)
                    {
                        // error message 
                        string strError = "<script language='javascript'>alert('This brand cannot be deleted because it is assigned to at least one item in your store. Remove this brand from all items in your store in order to delete it.'); </script>";
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UsedScript", strError, false);
                    }

                    // Keeps the editor open on the name box so the user can correct the entry.
                    item_test.Focus();

                    itemRow.Edit = true;

                    return false;
                }
            }

            else
            {

                // A blank name on a still-empty placeholder removes that row; an existing brand
                // with a stored name is left unchanged and only the alert is shown.
                if (DataAccess.RunSqlQuerywithDataTable("SELECT BrandName FROM " + sqlTbl + " WHERE BrandID = " + pBrandID.ToString() + ";").Rows[0]["BrandName"].ToString() == "")
                {
                    string deleteSql = "DELETE FROM " + sqlTbl + " WHERE BrandID = " + pBrandID.ToString() + ";";
                    DataAccess.RunNonQueryTransaction(deleteSql);
                }

                // error message 
                string strBlankBrand = "<script language='javascript'>alert('Enter a name for this brand.'); </script>";
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankBrandNameScript", strBlankBrand, false);

                item_test.Focus();
                itemRow.Edit = true;
                return false;
            }


            // Reached only after a successful UPDATE; rewrites SortOrder as 1..n in the current
            // order.
            IList<general_store_product_brands.SortOrderList> NewBrandsSortOrderList = LoadCurrentBrandsSortOrder();
            SaveSortOrder(NewBrandsSortOrderList, Convert.ToInt16(GeneralStoreSortOrderSelection.Brands));

            return true;
        }

        /// <summary>
        /// Reads all brands ordered by SortOrder and numbers them from 1 by position, so gaps in
        /// stored values close up. Example: stored 2, 5, 9 becomes 1, 2, 3. Returns an empty list
        /// when the table has no rows.
        /// </summary>
        public static IList<SortOrderList> LoadCurrentBrandsSortOrder()
        {
            string sqlTbl = "generalstore_item_brands";

            string sql = "SELECT SortOrder , BrandID FROM " + sqlTbl + " ORDER BY SortOrder;";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

            List<SortOrderList> NewBrandsSortOrderList = new List<SortOrderList>();

            if (dt.Rows.Count > 0)
            {
                int row_num = 1;


                foreach (DataRow drow in dt.Rows)
                {
                    SortOrderList objSortOrderList = new SortOrderList();
                    objSortOrderList.BrandID = Convert.ToInt32(drow["BrandID"]);
                    objSortOrderList.SortOrder = row_num;

                    NewBrandsSortOrderList.Add(objSortOrderList);

                    row_num += 1;

                }


            }
            return NewBrandsSortOrderList;
        }

        /// <summary>
        /// Writes each entry's list position, starting at 1, as its SortOrder. All the UPDATE
        /// statements are joined into one string and sent in a single RunNonQueryTransaction call.
        /// Any selection other than Brands does nothing.
        /// </summary>
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList, int isInventory)
        {
            if ((int)GeneralStoreSortOrderSelection.Brands == isInventory)
            {
                string sqlTbl = "generalstore_item_brands";
                int i = 1;
                String sql = "";

                // update sort orders in database
                foreach (SortOrderList comms_list in newSortOrderList)
                {
                    sql += "UPDATE " + sqlTbl + " SET SortOrder = " + i.ToString() + " WHERE BrandID = " + comms_list.BrandID + ";";
                    i++;
                }

                // An empty list builds no SQL, so no database call is made.
                if (sql.Length > 0)
                {

                    DataAccess.RunNonQueryTransaction(sql);
                }
            }
        }

        /// <summary>
        /// Linear search by BrandID; returns the first match or null.
        /// </summary>
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
        {

            foreach (SortOrderList sortOrder in ordersToSearchIn)
            {
                if (sortOrder.BrandID == itemID)
                {
                    return sortOrder;
                }
            }

            return null;
        }

        /// <summary>
        /// Runs for each bound item. Data rows get a client confirmation on their delete button,
        /// and editable items have their brand-name box focused.
        /// </summary>
        protected void rg_brands_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridDataItem dataItem = e.Item as GridDataItem;
            if (dataItem != null)
            {
                // The delete column is expected to hold an ImageButton as its first control; the
                // cast throws if it holds another type.
                ImageButton deleteButton = (ImageButton)(dataItem["DeleteCommandColumn"].Controls[0]);
                if (deleteButton != null)
                    deleteButton.Attributes["OnClick"] = "return AreYouSureDelete()";
            }

            // find your control
            GridEditableItem item = e.Item as GridEditableItem;

            // Items without a txt_item_brand_name box return null from FindControl and are
            // skipped.
            if (item != null)
            {
                TextBox itemBox = (TextBox)item.FindControl("txt_item_brand_name");

                if (itemBox != null)
                {
                    itemBox.Focus();
                }
            }


        }

        /// <summary>
        /// Builds a fixed trail of four crumbs: General Store, Products, a section, then Product
        /// brands.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable breadcrumbs_dt = new DataTable();
            breadcrumbs_dt.Columns.Add("Breadcrumb");
            breadcrumbs_dt.Columns.Add("OnClick");

            DataRow dr;

            dr = breadcrumbs_dt.NewRow();
            dr["Breadcrumb"] = "General Store";
            dr["OnClick"] = "window.location.href='../../general_store_landing.aspx';";
            breadcrumbs_dt.Rows.Add(dr);

            dr = breadcrumbs_dt.NewRow();
            dr["Breadcrumb"] = "Products";
            dr["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
            breadcrumbs_dt.Rows.Add(dr);

            // No query string at all is treated like src=ap. Any other value, for example src=ac,
            // gives the Accessories trail, and each section's links carry the matching src.
            if (Request.QueryString["src"] == "ap" || Request.QueryString.Count == 0)
            {
                dr = breadcrumbs_dt.NewRow();
                dr["Breadcrumb"] = "Apparel";
                dr["OnClick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ap';";
                breadcrumbs_dt.Rows.Add(dr);

                dr = breadcrumbs_dt.NewRow();
                dr["Breadcrumb"] = "Product brands";
                dr["OnClick"] = "window.location.href='general_store_product_brands.aspx?src=ap';";
                breadcrumbs_dt.Rows.Add(dr);
            }
            //Else if accessories
            else
            {
                dr = breadcrumbs_dt.NewRow();
                dr["Breadcrumb"] = "Accessories";
                dr["OnClick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ac';";
                breadcrumbs_dt.Rows.Add(dr);

                dr = breadcrumbs_dt.NewRow();
                dr["Breadcrumb"] = "Product brands";
                dr["OnClick"] = "window.location.href='general_store_product_brands.aspx?src=ac';";
                breadcrumbs_dt.Rows.Add(dr);
            }

            rpt_Breadcrumbs.DataSource = breadcrumbs_dt;
            rpt_Breadcrumbs.DataBind();
        }
    }
}
