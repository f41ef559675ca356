/*
 * Lets staff maintain the event location table through a RadGrid: the first request binds the
 * grid, and grid commands then add, edit, save, cancel or delete rows, each reloading through
 * LoadLocations. Adding inserts a blank database row at once and keeps its identity in the
 * view-state property pLocationID, which the save and cancel paths later read, so InitInsert or
 * Edit must come before Update or Cancel. Dragging a row reads the current order from the
 * database, moves that row in a list and writes back sequential SortOrder values. Validation
 * failures and refused deletes appear as JavaScript alerts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

using GalmeNia;
using IxlaRex;
using TelmeLio;

namespace ZENRETIX.General_Store.Products.Events
{
    public class general_store_Events_location : System.Web.UI.Page
    {
        //============================================================================
        // This page is to manage event locations for general store
        //============================================================================
        protected Repeater rpt_Breadcrumbs;
        protected Label lbl_page_title;
        protected Label lbl_note;
        protected System.Web.UI.HtmlControls.HtmlTable table_Locations;
        /// <summary>
        /// Rows carry LocationID as a data key, which the Edit, Delete and drag handlers read back.
        /// </summary>
        protected RadGrid rg_Locations;
        protected progress ucProgress;

        /// <summary>
        /// Identity of the location being added or edited, kept in view state so it survives
        /// postbacks, and 0 until set. LoadLocations(true) and the Edit command write it, and
        /// UpdateLocations and the Cancel command read it.
        /// </summary>
        public int pLocationID
        {
            get { return this.ViewState["pLocationID"] != null ? (int)this.ViewState["pLocationID"] : 0; }
            set { this.ViewState["pLocationID"] = value; }
        }

        // This method is to save sort order (drag and drop)
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList, int isInventory)
        {
            // Only the Locations selector value writes anything; any other value falls through the
            // switch and leaves the database unchanged.
            switch (isInventory)
            {
                case (int)GeneralStore.GeneralStoreSortOrderSelection.Locations:
                    int i = 1;
                    string strUpdateQuery = "";
                    foreach (SortOrderList item in newSortOrderList)
                    {
                        // Positions come from list order, not from item.SortOrder: for LocationIDs
                        // [7, 3, 9] the batch sets 7 to 1, 3 to 2 and 9 to 3, all sent as one
                        // semicolon-separated string in a single transaction call.
                        strUpdateQuery += @"UPDATE generalstore_event_locations SET SortOrder = " + i.ToString() + @" WHERE LocationID = " + item.LocationID.ToString() + ";";
                        i++;
                    }
                    // An empty list yields an empty batch, so no database call is made.
                    if (strUpdateQuery.Length > 0)
                    {
                        DataAccess.RunNonQueryTransaction(strUpdateQuery);
                    }
                    break;
            }

        }

        // This class is used for saving sort order
        public class SortOrderList
        {
            /// <summary>
            /// SortOrder holds the 1-based position assigned when the list is loaded; LocationID
            /// identifies the database row.
            /// </summary>
            public int SortOrder;
            public int LocationID;
        }

        // This method is to get an order
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
        {
            // Linear search returning the first entry with the matching LocationID, or null when
            // none matches.
            foreach (SortOrderList currentOrder in ordersToSearchIn)
            {
                if (currentOrder.LocationID == itemID)
                {
                    return currentOrder;
                }
            }
            return null;
        }

        // Standard page load event
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding happens only on the first request; on postbacks the grid handlers below
            // rebind through LoadLocations as each command needs.
            if (!Page.IsPostBack)
            {
                SetBreadcrumbs();

                rg_Locations.DataSource = GeneralStore.Detail.LoadEventLocations();
                rg_Locations.DataBind();
            }
        }

        // This method is to load locations
        protected void LoadLocations(bool add_row)
        {
            // The username is passed through StringCleaner before it is embedded in the insert
            // statement below.
            string pUsername = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            DataTable dt = GeneralStore.Detail.LoadEventLocations();
            rg_Locations.DataSource = dt;
            rg_Locations.DataBind();
            rg_Locations.MasterTableView.Rebind();

            // With add_row set, a blank row is created in the database so the new location has a
            // real LocationID before any field is filled in. The grid was bound before this
            // insert.
            if (add_row == true)
            {
                string strInsert = @"INSERT INTO generalstore_event_locations(Title , Address1 , Address2 , City , State , Zip , UpdateUsername , UpdateDate) VALUES ( " +
                    @" '' , " +
                    @" '' , " +
                    @" '' , " +
                    @" '' , " +
                    @" '' , " +
                    @" '' , " +
                    @" '" + pUsername + "' , " +
                    @" NOW());";
                // The new identity becomes pLocationID, the row UpdateLocations later saves into
                // and the Cancel command checks for an empty title.
                pLocationID = DataAccess.RunInsertTranReturnIdentity(strInsert);

                // Clearing edit indexes and hiding the Edit and Delete columns leaves no other row
                // editable while the new one is pending.
                rg_Locations.EditIndexes.Clear();
                rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_Locations.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_Locations.MasterTableView.Rebind();

            }
        }

        // Locations - delete location
        protected void DeleteLocations(int id)
        {
            // Any row in generalstore_event that references this LocationID blocks the delete.
            DataTable dtCheckExistingRates = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM generalstore_event WHERE LocationID = " + id.ToString() + ";");
            if (dtCheckExistingRates.Rows.Count == 0)
            {
                DataAccess.RunNonQueryTransaction("DELETE FROM generalstore_event_locations WHERE LocationID = " + id.ToString() + ";");
            }
            else
            {
                // A refused delete returns early, so the grid is not reloaded here.
                string strScript = "<script language='javascript'>alert('This location cannot be deleted because it is assigned to at least one event. Remove this location from all events in order to delete it.'); </script>";
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UsedScript", strScript, false);
                return;
            }

            LoadLocations(false);
        }

        // Locations - update location
        protected bool UpdateLocations(GridItem itemRow, RadGrid rg_Locations)
        {
            string pUsername = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
            string tbl_name = "generalstore_event_locations";
            // The row updated is the one recorded in pLocationID, not one read from itemRow, so
            // InitInsert or Edit must have stored it in this page's view state earlier.
            int pLocID = pLocationID;
            // Editor controls are found by ID inside the edited grid item, so the edit template
            // must supply all six text boxes.
            TextBox txt_title = (TextBox)itemRow.FindControl("txt_Title");
            TextBox txt_Address1 = (TextBox)itemRow.FindControl("txt_Address1");
            TextBox txt_Address2 = (TextBox)itemRow.FindControl("txt_Address2");
            TextBox txt_City = (TextBox)itemRow.FindControl("txt_City");
            TextBox txt_State = (TextBox)itemRow.FindControl("txt_State");
            TextBox txt_Zip = (TextBox)itemRow.FindControl("txt_Zip");

            string title = txt_title.Text;
            string address1 = txt_Address1.Text;
            string address2 = txt_Address2.Text;
            string city = txt_City.Text;
            string state = txt_State.Text;
            string zip = txt_Zip.Text;

            // Checks run in order title, address, city, state, zip. The first failure shows its
            // alert, focuses that field, keeps the row in edit mode and returns false so the
            // caller cancels the command. Address2 is never checked.
            if (title.Trim() == "")
            {
                string strScript = "<script language='javascript'>alert('Enter a title for this location.'); </script>";
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankBrandNameScript", strScript, false);
                txt_title.Focus();
                itemRow.Edit = true;
                return false;
            }

            if (address1.Trim() == "")
            {
                string strScript = "<script language='javascript'>alert('Enter an address for this location.'); </script>";
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankBrandNameScript", strScript, false);
                txt_Address1.Focus();
                itemRow.Edit = true;
                return false;
            }

            if (city.Trim() == "")
            {
                string strScript = "<script language='javascript'>alert('Enter a city for this location.'); </script>";
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankBrandNameScript", strScript, false);
                txt_City.Focus();
                itemRow.Edit = true;
                return false;
            }

            // State needs at least two characters: "C" fails, and "  " fails the trimmed-empty
            // test even though its length is 2.
            if (state.Trim() == "" || state.Length < 2)
            {
                string strScript = "<script language='javascript'>alert('Enter the two-letter state abbreviation for this location.'); </script>";
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankBrandNameScript", strScript, false);
                txt_State.Focus();
                itemRow.Edit = true;
                return false;
            }

            // Zip uses the untrimmed length: "1234" fails, while "12345" and "12345-6789" both
            // pass.
            if (zip.Trim() == "" || zip.Length < 5)
            {
                string strScript = "<script language='javascript'>alert('Enter the five-digit zip code for this location.'); </script>";
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankBrandNameScript", strScript, false);
                txt_Zip.Focus();
                itemRow.Edit = true;
                return false;
            }

            // Each text value passes through StringCleaner before being placed between single
            // quotes, and UpdateDate comes from the database's NOW().
            string strUpdate = @"UPDATE " + tbl_name + @" SET 
                Title = '" + Common_thread_safe.StringCleaner(title) + @"' ,
                Address1 = '" + Common_thread_safe.StringCleaner(address1) + @"' ,
                Address2 = '" + Common_thread_safe.StringCleaner(address2) + @"' ,
                City = '" + Common_thread_safe.StringCleaner(city) + @"' ,
                State = '" + Common_thread_safe.StringCleaner(state) + @"' ,
                Zip = '" + Common_thread_safe.StringCleaner(zip) + @"' ,
                UpdateUsername = '" + Common_thread_safe.StringCleaner(pUsername) + @"' ,
                UpdateDate = NOW() ";
            strUpdate += @"WHERE LocationID = " + pLocID.ToString() + ";";
            DataAccess.RunNonQueryTransaction(strUpdate);
            return true;
        }

        // This method is to update item and drop a new order
        protected void rg_Locations_RowDrop(object sender, GridDragDropEventArgs e)
        {
            // check if the destination item is not empty and that drag and drop takes place within the same grid
            if ((String.IsNullOrEmpty(e.HtmlElement)) && (e.DestDataItem != null) && (e.DraggedItems[0].OwnerGridID == rg_Locations.ClientID))
            {
                // get a list of orders ordered by SortOrder
                IList<SortOrderList> sortOrderList = LoadCurrentEventLocationsSortOrder();

                // find order of destination item
                SortOrderList destinationOrder = GetOrder(sortOrderList, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("LocationID").ToString()));

                // remember the index for later use
                int destinationIndex = sortOrderList.IndexOf(destinationOrder);

                // fix destination index in case when you drag from top to bottom
                if ((e.DropPosition == GridItemDropPosition.Above) && (e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex))
                {
                    // Example with rows [A, B, C, D]: dragging A (index 0) above D (index 3)
                    // lowers destinationIndex from 3 to 2; removing A gives [B, C, D] and
                    // inserting at 2 gives [B, C, A, D], so A sits just above D.
                    destinationIndex--;
                }

                // fix destination index in case when you drag from bottom to top
                if ((e.DropPosition == GridItemDropPosition.Below) && (e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex))
                {
                    // Example: dragging D (index 3) below A (index 0) raises destinationIndex from
                    // 0 to 1; removing D gives [A, B, C] and inserting at 1 gives [A, D, B, C].
                    destinationIndex++;
                }

                // generate a list of dragged items
                List<SortOrderList> draggedOrders = new List<SortOrderList>();
                // Only the first dragged item is moved, so the list holds at most one entry. This
                // local pLocationID hides the view-state property, which stays unchanged.
                int pLocationID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("LocationID").ToString());
                SortOrderList order = GetOrder(sortOrderList, pLocationID);
                if (order != null)
                {
                    draggedOrders.Add(order);
                }

                // Removing before inserting keeps the list length unchanged, which is why the
                // index was adjusted above for the gap the removal leaves.
                foreach (SortOrderList draggedOrder in draggedOrders)
                {
                    // remove dragged orders from collection
                    sortOrderList.Remove(draggedOrder);

                    // insert dragged orders to a new position
                    sortOrderList.Insert(destinationIndex, draggedOrder);
                }

                // The selector is the EventLocations enum value converted to a number;
                // SaveSortOrder writes only when that number equals its Locations case.
                SaveSortOrder(sortOrderList, Convert.ToInt16(GeneralStore.GeneralStoreSortOrderSelection.EventLocations));

                // refresh grid
                LoadLocations(false);
                // destinationIndex counts across all rows, while the grid's Items hold only the
                // current page: with PageSize 10 on page index 1, position 13 becomes item 3,
                // which is then selected.
                int gridDestinationIndex = destinationIndex - (rg_Locations.PageSize * rg_Locations.CurrentPageIndex);
                e.DestinationTableView.Items[gridDestinationIndex].Selected = true;
            }
        }

        // This method is to get event locations sort order
        public static IList<SortOrderList> LoadCurrentEventLocationsSortOrder()
        {
            string tbl_name = "generalstore_event_locations";

            // Rows arrive ordered by the stored SortOrder; rows with equal values keep whatever
            // order the database returns.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT SortOrder , LocationID FROM " + tbl_name + " ORDER BY SortOrder;");

            List<SortOrderList> rowOrders = new List<SortOrderList>();

            if (dt.Rows.Count > 0)
            {
                // SortOrder is assigned by reading position, 1, 2, 3 and so on, not copied from
                // the table, so gaps or ties in stored values become consecutive numbers here.
                int i = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    SortOrderList sortOrder = new SortOrderList();
                    sortOrder.LocationID = Convert.ToInt32(dr["LocationID"]);
                    sortOrder.SortOrder = i;
                    rowOrders.Add(sortOrder);
                    i++;
                }
            }

            // An empty table gives an empty list rather than null.
            return rowOrders;
        }

        // This method is to initiate insert/edit functions
        protected void rg_Locations_ItemCommand(object sender, GridCommandEventArgs e)
        {
            // Each command name is tested in its own if. Every branch except a failed Update
            // reloads the grid before adjusting columns and edit state.
            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                // LoadLocations(true) creates the blank database row, and the add button stays
                // hidden until a successful Update or a Cancel shows it again.
                LoadLocations(true);
                rg_Locations.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_Locations.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_Locations.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Edit"))
            {
                // Recording the clicked row's key in pLocationID lets the later Update or Cancel
                // postback know which row it belongs to.
                pLocationID = Convert.ToInt32(rg_Locations.MasterTableView.DataKeyValues[e.Item.ItemIndex]["LocationID"]);
                LoadLocations(false);
                rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_Locations.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_Locations.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_Locations.MasterTableView.Rebind();

            }

            if (e.CommandName.ToString().Equals("Delete"))
            {
                // DeleteLocations may refuse and show an alert; the grid is reloaded and the Edit
                // and Delete columns shown again either way.
                int pID = Convert.ToInt32(rg_Locations.MasterTableView.DataKeyValues[e.Item.ItemIndex]["LocationID"]);
                DeleteLocations(pID);
                LoadLocations(false);
                rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_Locations.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_Locations.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Update"))
            {
                if (UpdateLocations(e.Item, rg_Locations))
                {
                    LoadLocations(false);
                    rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_Locations.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    // A non-negative ItemIndex is an existing data row; otherwise e.Item is taken
                    // as the insert item and its edit mode is closed directly.
                    if (e.Item.ItemIndex >= 0)
                    {
                        rg_Locations.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    }
                    else
                    {
                        e.Item.Edit = false;
                    }
                    rg_Locations.MasterTableView.TableLayout = GridTableLayout.Fixed;
                    rg_Locations.MasterTableView.Rebind();
                }
                else
                {
                    // Cancelling the command keeps the grid in edit mode so the field named in the
                    // alert can be corrected.
                    e.Canceled = true;
                }
            }

            if (e.CommandName.ToString().Equals("Cancel"))
            {
                // If user clicks cancel to close row without entering anything, delete the row

                string tbl_name = "generalstore_event_locations";
                // Expects the row for pLocationID to exist, since Rows[0] is read directly.
                DataTable dtTitle = DataAccess.RunSqlQuerywithDataTable("SELECT Title FROM " + tbl_name + " WHERE LocationID = " + pLocationID.ToString() + ";");
                // An empty Title marks a row that was never saved after InitInsert, because
                // UpdateLocations rejects blank titles. That placeholder is deleted, while a row
                // opened by Edit keeps its data.
                if (dtTitle.Rows[0]["Title"].ToString() == "")
                {
                    DataAccess.RunNonQueryTransaction(@"DELETE FROM " + tbl_name + " WHERE LocationID = " + pLocationID.ToString() + ";");
                }

                LoadLocations(false);
                rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_Locations.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_Locations.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_Locations.MasterTableView.Rebind();
            }

        }

        // This method is to allow delete confirmation
        protected void rg_Locations_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // YOU MUST SET THE GRID DELETE COLUMN TO USE A BUTTON

            GridDataItem dataItem = e.Item as GridDataItem;

            if (dataItem != null)
            {
                // The cast requires the delete column to render an ImageButton as its first
                // control.
                ImageButton delBtn = (ImageButton)dataItem["DeleteCommandColumn"].Controls[0];

                if (delBtn != null)
                {
                    // The click posts back only when AreYouSureDelete returns true; a false answer
                    // stops the delete in the browser.
                    delBtn.Attributes.Add("OnClick", "return AreYouSureDelete()");
                }
            }

            GridEditableItem ed_item = e.Item as GridEditableItem;

            if (ed_item != null)
            {
                // Every data item is a GridEditableItem, so this lookup runs for each bound row.
                // Focus is requested only where a txt_title control exists, such as an edit form.
                TextBox pTB = (TextBox)ed_item.FindControl("txt_title");
                if (pTB != null)
                {
                    pTB.Focus();
                }
            }

        }

        // This method is to set breadcrumb urls
        protected void SetBreadcrumbs()
        {
            // Each row pairs the breadcrumb text with a JavaScript statement run on click, not a
            // URL.
            DataTable dt_bc = new DataTable();
            dt_bc.Columns.Add("Breadcrumb", typeof(System.String));
            dt_bc.Columns.Add("OnClick", typeof(System.String));

            DataRow newRow;

            // General Store
            newRow = dt_bc.NewRow();
            newRow["Breadcrumb"] = "General Store";
            // Paths are relative to this page's folder: two levels up for the store landing page,
            // and one level up for the products page.
            newRow["OnClick"] = "window.location.href='../../general_store_landing.aspx';";
            dt_bc.Rows.Add(newRow);

            // Products
            newRow = dt_bc.NewRow();
            newRow["Breadcrumb"] = "Products";
            newRow["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
            dt_bc.Rows.Add(newRow);

            // Manage Event Locations
            newRow = dt_bc.NewRow();
            newRow["Breadcrumb"] = "Event locations";
            newRow["OnClick"] = "window.location.href='general_store_Events_location.aspx';";
            dt_bc.Rows.Add(newRow);

            rpt_Breadcrumbs.DataSource = dt_bc;
            rpt_Breadcrumbs.DataBind();
        }

    }
}
