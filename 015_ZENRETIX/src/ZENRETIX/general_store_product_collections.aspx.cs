/*
 * Runs the admin page where staff list, add, rename, show or hide, delete and drag-reorder general
 * store product collections in a Telerik RadGrid backed by the generalstore_item_collections
 * table. Grid commands go through rg_collections_ItemCommand, which calls UpdateCollections or
 * DeleteCollections, then reloads rows with LoadItemCollections and rebinds. The id of the row
 * being added or edited is kept in pCollectionID in view state, so an Edit or InitInsert postback
 * must come before the Update or Cancel postback that uses it. Order is kept as consecutive
 * SortOrder values, rewritten by SaveSortOrder from the list that LoadCurrentCollectionsSortOrder
 * builds.
 */
using TelmeLio;
using Telerik.Web.UI;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using GalmeNia;
using MySql.Data.MySqlClient;
using System.Collections;
using IxlaRex;

using System.Data.SqlClient;

namespace ZENRETIX
{
    public partial class general_store_product_collections : System.Web.UI.Page
    {

        /// <summary>
        /// Id of the collection row being added or edited, kept in view state so it survives
        /// postbacks between the command that sets it (InitInsert, Edit) and the one that reads it
        /// (Update, Cancel); it reads 0 until it is first set.
        /// </summary>
        public int pCollectionID
        {
            get
            {
                if (ViewState["pCollectionID"] == null)
                    return 0;

                return (int)ViewState["pCollectionID"];
            }
            set
            {
                ViewState["pCollectionID"] = value;
            }
        }

        /// <summary>
        /// Writes SortOrder 1, 2, 3… to the collections in list order, ignoring each entry's own
        /// SortOrder field, as one batch of UPDATE statements run in a single transaction call. It
        /// does nothing unless isInventory equals the Collections value; an empty list builds no
        /// query, so nothing is run.
        /// </summary>
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList, int isInventory)
        {
            if (isInventory == (int)GeneralStoreSortOrderSelection.Collections)
            {
                string tblName = "generalstore_item_collections";

                int intSortOrder = 1;
                string query = "";
                foreach (SortOrderList order in newSortOrderList)
                {
                    // Position in the list, not the stored value, decides the new number: a list
                    // of ids [7, 4, 9] gives 7→1, 4→2, 9→3.
                    query += "UPDATE " + tblName + " SET SortOrder = " + intSortOrder + " WHERE CollectionID = " + order.CollectionID + ";";

                    intSortOrder += 1;
                }

                if (query.Length > 0)
                    DataAccess.RunNonQueryTransaction(query);
            }
        }

        /// <summary>
        /// One row of the ordering list: a collection id and the position assigned to it.
        /// </summary>
        public class SortOrderList
        {
            public int CollectionID;
            public int SortOrder;
        }

        /// <summary>
        /// Selector value that SaveSortOrder checks before it writes anything.
        /// </summary>
        public enum GeneralStoreSortOrderSelection : int
        {
            Collections = 3
        };

        /// <summary>
        /// Linear search that returns the first entry with the given collection id, or null when
        /// none matches.
        /// </summary>
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
        {
            foreach (var searchOrder in ordersToSearchIn)
            {
                if (searchOrder.CollectionID == itemID)
                    return searchOrder;
            }
            return null;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request; later postbacks rebind from the command
            // handlers.
            if (!Page.IsPostBack)
            {
                // load breadcrumbs
                SetBreadcrumbs();

                // The back arrow returns to the apparel or accessories list, matching the src
                // value; with any other src the onclick is not set.
                if (Request.QueryString["src"] == "ap")
                {
                    page_arrow.Attributes["onclick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ap';";
                }
                if (Request.QueryString["src"] == "ac")
                {
                    page_arrow.Attributes["onclick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ac';";
                }

                bool IsDisplayed = false;
                // The first load comes from GeneralStore.Detail.LoadItemCollections, while every
                // later rebind in this page uses the local LoadItemCollections query.
                rg_collections.DataSource = GeneralStore.Detail.LoadItemCollections(IsDisplayed, -1);
                rg_collections.DataBind();

            }
        }

        protected void rg_collections_ItemCommand(object sender, GridCommandEventArgs e)
        {
            

            // Adding a collection first inserts a placeholder row with an empty name, shown, at
            // the end of the order (row count + 1), and remembers its new identity in
            // pCollectionID. Update then fills in the name, and Cancel removes the row while its
            // name is still empty.
            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                
                string tblName = "generalstore_item_collections";

                DataTable dt = LoadItemCollections();
                int SortOrder = Convert.ToInt16(dt.Rows.Count + 1);
                bool IsDisplayed = true;
                string query = "INSERT INTO " + tblName + "(CollectionName , CollectionImage , IsDisplayed , SortOrder) VALUES ( '' , NULL , " + IsDisplayed + ", " + SortOrder + ");";
                pCollectionID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(query);

                dt = LoadItemCollections();
                rg_collections.DataSource = dt;
                rg_collections.DataBind();
                // While the new row is pending, the add button and the edit and delete columns are
                // hidden so no second edit can start.
                rg_collections.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_collections.EditIndexes.Clear();
                rg_collections.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_collections.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                rg_collections.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_collections.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Edit"))
            {
                // Remember which row is being edited so Update and Cancel act on it; the edit and
                // delete columns are hidden until one of them runs.
                pCollectionID = Convert.ToInt32(rg_collections.MasterTableView.DataKeyValues[e.Item.ItemIndex]["CollectionID"]);

                DataTable dt = LoadItemCollections();
                rg_collections.DataSource = dt;
                rg_collections.DataBind();

                rg_collections.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_collections.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_collections.MasterTableView.Items[e.Item.ItemIndex].Edit = true;

                rg_collections.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_collections.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Delete"))
            {
                // DeleteCollections may refuse and show an alert; the grid is reloaded either way
                // and the edit and delete columns are shown again.
                int Collection_ID = Convert.ToInt32(rg_collections.MasterTableView.DataKeyValues[e.Item.ItemIndex]["CollectionID"]);

                DeleteCollections(Collection_ID);

                DataTable dt = LoadItemCollections();
                rg_collections.DataSource = dt;
                rg_collections.DataBind();
                rg_collections.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_collections.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                rg_collections.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_collections.MasterTableView.Rebind();
            }

            if(e.CommandName.ToString().Equals("Update"))
            {

                // UpdateCollections may stop early on a blank or duplicate name after showing an
                // alert; the grid is still rebound and taken out of edit mode.
                UpdateCollections(e.Item);

                DataTable dt = LoadItemCollections();
                rg_collections.DataSource = dt;
                rg_collections.DataBind();
                rg_collections.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_collections.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_collections.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                // A negative item index means the item is not a data row, so the event's own item
                // is taken out of edit mode instead.
                if (e.Item.ItemIndex >= 0)
                    rg_collections.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                else
                    e.Item.Edit = false;

                rg_collections.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_collections.MasterTableView.Rebind();

            }

            if (e.CommandName.ToString().Equals("Cancel"))
            {
                string tblName = "generalstore_item_collections";
                
                // Cancelling an add leaves the placeholder row with an empty name, so a row whose
                // stored name is still empty is deleted; a named row being edited is kept
                // unchanged.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT CollectionName FROM " + tblName + " WHERE CollectionID = " + pCollectionID + ";");
                if (dt.Rows[0]["CollectionName"].ToString() == "")
                {
                    DataAccess.RunNonQueryTransaction("DELETE FROM " + tblName + " WHERE CollectionID = " + pCollectionID + ";");
                }

                dt = LoadItemCollections();
                rg_collections.DataSource = dt;
                rg_collections.DataBind();
                rg_collections.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_collections.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_collections.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_collections.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_collections.MasterTableView.Rebind();
            }
        }

        protected void rg_collections_RowDrop(object sender, GridDragDropEventArgs e)
        {
            // Handles a drop only when it lands on a data row of this same grid, not on an outside
            // HTML element or empty space.
            if (string.IsNullOrEmpty(e.HtmlElement))
            {
                if (e.DestDataItem != null)
                {
                    if (e.DraggedItems[0].OwnerGridID == rg_collections.ClientID)
                    {
                        #region get grid order
                        // Positions here are indexes in the full, order-sorted list of
                        // collections, while the grid item indexes used below are relative to the
                        // current page.
                        IList<SortOrderList> orders = LoadCurrentCollectionsSortOrder();

                        SortOrderList currentOrder = GetOrder(orders, Convert.ToInt32(e.DestDataItem.GetDataKeyValue("CollectionID").ToString()));
                        int currentIndex = orders.IndexOf(currentOrder);


                        // Adjusts the target index for the removal that follows. Example with
                        // [A,B,C,D]: dragging A (0) above D (3) gives 3−1=2; after removing A the
                        // list is [B,C,D], and inserting at 2 gives [B,C,A,D]. Dragging D (3)
                        // below A (0) gives 0+1=1, which yields [A,D,B,C].
                        if (e.DropPosition == GridItemDropPosition.Above)
                        {
                            if (e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                                currentIndex--;
                        }
                        if (e.DropPosition == GridItemDropPosition.Below)
                        {
                            if (e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                                currentIndex++;
                        }
                        List<SortOrderList> ordersToMove = new List<SortOrderList>();

                        int itemID = Convert.ToInt32(e.DraggedItems[0].GetDataKeyValue("CollectionID").ToString());
                        SortOrderList order = GetOrder(orders, itemID);
                        // If the dragged id is not found in the freshly loaded list, nothing
                        // moves, but the order is still saved and renumbered.
                        if (order != null)
                        {
                            ordersToMove.Add(order);
                        }

                        #endregion

                        foreach (SortOrderList orderToMove in ordersToMove)
                        {
                            orders.Remove(orderToMove);
                            orders.Insert(currentIndex, orderToMove);
                        }

                        // we have enough data to save to DB
                        SaveSortOrder(orders, Convert.ToInt16(GeneralStoreSortOrderSelection.Collections));
                        
                        // refill the grid with updated data and select the new slot
                        DataTable dt = LoadItemCollections();
                        rg_collections.DataSource = dt;
                        rg_collections.DataBind();
                        // Converts the full-list index back to an index on the current page. For
                        // example, with a page size of 10 on page index 1, a position of 14
                        // selects row 4.
                        int newDestIndex = currentIndex - rg_collections.PageSize * rg_collections.CurrentPageIndex;
                        e.DestinationTableView.Items[newDestIndex].Selected = true;
                    }
                }
            }

        }

        /// <summary>
        /// Saves the name and visibility typed into the edit row for the collection in
        /// pCollectionID. A non-blank name is passed through StringCleaner, escaped for MySQL, and
        /// rejected with an alert if another collection already has it. A blank name is never
        /// saved: the row is deleted only if its stored name is also empty, which is the unsaved
        /// placeholder from an add, and the user is asked for a name. Only after a successful
        /// update are all SortOrder values renumbered.
        /// </summary>
        protected void UpdateCollections(GridItem itemRow)
        {
            

            string tblName = "generalstore_item_collections";

            string CollectionName = ((TextBox)itemRow.FindControl("txt_collection_name")).Text;
            bool IsDisplayed = ((CheckBox)itemRow.FindControl("cb_is_displayed")).Checked;

            if (CollectionName.Trim() != "")
            {
                CollectionName = Common_thread_safe.StringCleaner(CollectionName);

                string CollectionNameLiteral = MySqlHelper.EscapeString(CollectionName);

                // The duplicate check leaves out the row being edited, so keeping the same name is
                // allowed.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblName + " WHERE CollectionName = '" + CollectionNameLiteral + "' AND CollectionID <> " + pCollectionID + ";");
                if (dt.Rows.Count == 0)
                    DataAccess.RunNonQueryTransaction("UPDATE " + tblName + " SET CollectionName = '" + CollectionNameLiteral + "' , IsDisplayed = " + IsDisplayed + " WHERE CollectionID = " + pCollectionID + ";");
                else
                {
                    if (dt.Rows.Count > 0)
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "duplicateScript", "<script language='javascript'>alert('This collection already exists.'); </script>", false);

                    return;
                }
               
            }
            else
            {
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT CollectionName FROM " + tblName + " WHERE CollectionID = " + pCollectionID + ";");
                if (dt.Rows[0]["CollectionName"].ToString() == "")
                {
                    DataAccess.RunNonQueryTransaction("DELETE FROM " + tblName + " WHERE CollectionID = " + pCollectionID + ";");
                }

                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankCollectionNameScript", "<script language='javascript'>alert('Enter a name for this collection.'); </script>", false);
                return;
            }

            // Renumbering closes gaps, for example after deletions, so stored orders 1, 2, 5
            // become 1, 2, 3.
            SaveSortOrder(LoadCurrentCollectionsSortOrder(), Convert.ToInt16(GeneralStoreSortOrderSelection.Collections));

        }

        /// <summary>
        /// Deletes a collection only when no row in generalstore_item_collection_items refers to
        /// it; otherwise it shows an alert and leaves the row in place. It does not renumber
        /// SortOrder, so a gap can remain until the next successful update.
        /// </summary>
        protected void DeleteCollections(int collection_id)
        {

            string tblName = "generalstore_item_collection_items";
            string query = "SELECT * FROM " + tblName + " WHERE CollectionID = " + collection_id + ";";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);
            if (dt.Rows.Count == 0)
            {

                tblName = "generalstore_item_collections";
                DataAccess.RunNonQueryTransaction("DELETE FROM " + tblName + " WHERE CollectionID = " + collection_id + ";");

            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UsedScript", "<script language='javascript'>alert('This collection cannot be deleted because it is assigned to at least one item in your store. Remove this collection from all items in your store in order to delete it.'); </script>", false);

                return;
            }

            LoadItemCollections();

        }

        /// <summary>
        /// Reads every collection by stored SortOrder and gives each a consecutive position
        /// starting at 1, whatever numbers are stored. An empty table gives an empty list.
        /// </summary>
        public static IList<SortOrderList> LoadCurrentCollectionsSortOrder()
        {
            

            string tblName = "generalstore_item_collections";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT SortOrder , CollectionID FROM " + tblName + " ORDER BY SortOrder;");

            List<SortOrderList> orderList = new List<SortOrderList>();

            if (dt.Rows.Count > 0)
            {
                int i = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    SortOrderList order = new SortOrderList();
                    order.CollectionID = Convert.ToInt32(dr["CollectionID"]);
                    order.SortOrder = i;
                    orderList.Add(order);
                    i++;
                }
            }
            return orderList;
            
        }

        /// <summary>
        /// Returns all collections in SortOrder, with a null image turned into an empty string and
        /// IsDisplayed shown as the text "Available" or "Hidden" in the Status column.
        /// </summary>
        protected DataTable LoadItemCollections()
        {
            

            string tblName = "generalstore_item_collections";

            string query = "SELECT CollectionID , CollectionName , IFNULL(CollectionImage, '') AS CollectionImage , IsDisplayed , SortOrder , (CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status FROM " + tblName + " ORDER BY SortOrder;";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);

            return dt;

        }

        protected void rg_collections_ItemDataBound(object sender, GridItemEventArgs e)
        {

            if (e.Item is GridDataItem)
            {
                // Attaches the client-side AreYouSureDelete confirmation to each row's delete
                // button; returning false from onclick stops the delete postback.
                ImageButton deleteImageButton = (ImageButton)((GridDataItem)e.Item)["DeleteCommandColumn"].Controls[0];
                if (deleteImageButton != null)
                    deleteImageButton.Attributes.Add("OnClick", "return AreYouSureDelete()");
            }


            // Moves focus to the name box when a row is rendered in edit or insert mode.
            if (e.Item is GridEditableItem)
            {
                TextBox txt_name = (TextBox)e.Item.FindControl("txt_collection_name");
                if (txt_name != null)
                    txt_name.Focus();
            }

        }

        /// <summary>
        /// Builds the breadcrumb trail as a table of label and onclick rows bound to the repeater.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Breadcrumb", typeof(string));
            dt.Columns.Add("OnClick", typeof(string));

            DataRow drow = dt.NewRow();
            drow["Breadcrumb"] = "General Store";
            drow["OnClick"] = "window.location.href='../../general_store_landing.aspx';";
            dt.Rows.Add(drow);

            drow = dt.NewRow();
            drow["Breadcrumb"] = "Products";
            drow["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
            dt.Rows.Add(drow);

            // src=ap, or no query string at all, gives the apparel trail; any other query string,
            // including src=ac, gives the accessories trail.
            if (Request.QueryString["src"] == "ap" || Request.QueryString.Count == 0)
            {
                drow = dt.NewRow();
                drow["Breadcrumb"] = "Apparel";
                drow["OnClick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ap';";
                dt.Rows.Add(drow);

                drow = dt.NewRow();
                drow["Breadcrumb"] = "Product collections";
                drow["OnClick"] = "window.location.href='general_store_product_collections.aspx?src=ap';";
                dt.Rows.Add(drow);
            }
            else
            {
                drow = dt.NewRow();
                drow["Breadcrumb"] = "Accessories";
                drow["OnClick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ac';";
                dt.Rows.Add(drow);

                drow = dt.NewRow();
                drow["Breadcrumb"] = "Product collections";
                drow["OnClick"] = "window.location.href='general_store_product_collections.aspx?src=ac';";
                dt.Rows.Add(drow);
            }

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }



       
    }
}
