/*
 * Manages a grid of community-education class locations, with listing, adding, editing, deleting
 * and drag-to-reorder. Adding inserts a blank row at once and keeps its ID in view state
 * (pLocationID). Update then writes the form values into whichever row that ID names, and Cancel
 * removes the row if its Title is still empty. Delete is refused with a browser alert while any
 * row of generalstore_community_education refers to the location. A row drop reads the stored
 * order, moves the dragged entry, rewrites SortOrder as 1..n and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TelmeLio;
using IxlaRex;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using Telerik.Web.UI;

namespace ZENRETIX
{
    public partial class general_store_community_ed_locations : System.Web.UI.Page
    {
        #region Properties

        /// <summary>
        /// ID of the location being inserted or edited, kept in ViewState so it survives the
        /// postback between InitInsert or Edit and the later Update or Cancel; reads 0 when never
        /// set.
        /// </summary>
        public int pLocationID
        {
            get
            {
                if (ViewState["pLocationID"] == null)
                {
                    return 0;
                }
                else
                {
                    return (int)ViewState["pLocationID"];
                }
            }
            set
            {
                ViewState["pLocationID"] = value;
            }
        }

        #endregion

        #region Sort Order Code
        /// <summary>
        /// The value 16 is the one SaveSortOrder checks for before it writes anything.
        /// </summary>
        public enum GeneralStoreSortOrderSelection
        {
            CommunityEducationLocations = 16,
        }

        /// <summary>
        /// Pairs a location ID with a position. SaveSortOrder numbers entries by their place in the
        /// list and ignores the SortOrder field.
        /// </summary>
        public class SortOrderList
        {
            public int SortOrder;
            public int LocationID;
        }

        /// <summary>
        /// Builds one UPDATE per entry, numbered by list position from 1, and runs them as a single
        /// transaction. For example, a list holding IDs [7, 3, 9] gives ID 7 order 1, ID 3 order 2
        /// and ID 9 order 3. Any isInventory other than 16 writes nothing, and an empty list runs
        /// no query.
        /// </summary>
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList, int isInventory)
        {

            if (isInventory == 16)
            {
                int x = 1;
                string SQLquery = "";

                foreach (SortOrderList sortOrder in newSortOrderList)
                {
                    SQLquery += "UPDATE generalstore_community_education_locations SET SortOrder = " + x.ToString() +
                                " WHERE LocationID = " + sortOrder.LocationID.ToString() + ";";
                    x++;
                }

                if (SQLquery.Length > 0)
                    DataAccess.RunNonQueryTransaction(SQLquery);

            }
        }

        /// <summary>
        /// Linear search that returns the first entry with a matching LocationID, or null when
        /// there is none.
        /// </summary>
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
        {
            foreach (SortOrderList order in ordersToSearchIn)
            {
                if (order.LocationID == itemID)
                {
                    return order;
                }
            }
            return null;
        }

        #endregion

        #region Page Load Event
        /// <summary>
        /// Binds the grid only on first load; postbacks rely on the command handlers calling
        /// LoadLocations.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                SetBreadcrumbs();

                rg_Locations.DataSource = GeneralStore.Detail.LoadLocations();
                rg_Locations.DataBind();
            }
        }
        #endregion

        #region RadGrid - ItemCommand

        /// <summary>
        /// Each command name is tested separately with an exact, case-sensitive match. Names that
        /// match none of the branches fall through with no action here.
        /// </summary>
        protected void rg_Locations_ItemCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                // LoadLocations(true) inserts the blank placeholder row and sets pLocationID,
                // which the later Update or Cancel depends on.
                LoadLocations(true);

                //***Want to disable all edit items
                rg_Locations.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                // Hiding the edit and delete columns keeps other rows from being opened or removed
                // while this row is being filled in.
                rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_Locations.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
                rg_Locations.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Edit"))
            {

                // The clicked row's LocationID data key is saved in view state. Update reads this
                // saved value rather than the key of the row that posts back.
                pLocationID = Convert.ToInt32(((System.Collections.Hashtable)rg_Locations.MasterTableView.DataKeyValues[e.Item.ItemIndex])["LocationID"]);
                LoadLocations(false);

                //***Want to disable all edit items
                rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                ((GridDataItem)rg_Locations.MasterTableView.Items[e.Item.ItemIndex]).Edit = true;
                rg_Locations.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
                rg_Locations.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Delete"))
            {
                //***Get LocationID
                int locationID = Convert.ToInt32(((System.Collections.Hashtable)rg_Locations.MasterTableView.DataKeyValues[e.Item.ItemIndex])["LocationID"]);
                // DeleteLocations may refuse and show an alert instead; the grid is reloaded and
                // its command columns restored either way.
                DeleteLocations(locationID);
                LoadLocations(false);

                rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                rg_Locations.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
                rg_Locations.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Update"))
            {

                // A false result means a validation alert was shown. Setting e.Canceled keeps the
                // row in edit mode so the user can correct it.
                if (UpdateLocations(e.Item, rg_Locations))
                {
                    LoadLocations(false);

                    rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                    rg_Locations.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    
                    // A negative ItemIndex can't index the Items collection, so in that case the
                    // event's own item is taken out of edit mode instead.
                    if (e.Item.ItemIndex >= 0)
                    {
                        ((Telerik.Web.UI.GridDataItem)rg_Locations.MasterTableView.Items[e.Item.ItemIndex]).Edit = false;
                    }
                    else
                    {
                        e.Item.Edit = false;
                    }

                    rg_Locations.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
                    rg_Locations.MasterTableView.Rebind();
                }
                else
                {
                    e.Canceled = true;
                }
            }

            if (e.CommandName.ToString().Equals("Cancel"))
            {
                string TableName = "generalstore_community_education_locations";
                // Looks up the row named by pLocationID. An empty Title marks the blank
                // placeholder inserted by InitInsert, so cancelling deletes it; a row that already
                // had a title is left as is.
                DataTable dtCheck = DataAccess.RunSqlQuerywithDataTable("SELECT Title FROM " + TableName + " WHERE LocationID = " + pLocationID.ToString() + ";");
                if(dtCheck.Rows[0]["Title"].ToString() == "")
                {
                    DataAccess.RunNonQueryTransaction("DELETE FROM " + TableName + " WHERE LocationID = " + pLocationID.ToString() + ";");
                }

                LoadLocations(false);

                rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                rg_Locations.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_Locations.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
                rg_Locations.MasterTableView.Rebind();
            }

         }
        #endregion

        #region Load RadGrid

        /// <summary>
        /// Reloads all locations from GeneralStore.Detail.LoadLocations and rebinds. With add_row
        /// true it also inserts a placeholder row and stores the new identity in pLocationID. The
        /// user name is read from Session["currUserObject"] on every call, even when it is not
        /// used.
        /// </summary>
        protected void LoadLocations(bool add_row)
        {
            string strName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            DataTable dtDataResults = IxlaRex.GeneralStore.Detail.LoadLocations();

            rg_Locations.DataSource = dtDataResults;
            rg_Locations.DataBind();
            rg_Locations.MasterTableView.Rebind();

            if (add_row)
            {
                // Every field starts as an empty string, and the insert records the cleaned user
                // name and NOW() as the update stamp.
                string SQLquery = "INSERT INTO generalstore_community_education_locations(Title , Address1 , Address2 , City , State , Zip , UpdateUsername , UpdateDate) VALUES ( '' , '' , '' , '' , '' , '' , '" + strName + "' , NOW());";

                pLocationID = DataAccess.RunInsertTranReturnIdentity(SQLquery);

                // Clearing EditIndexes ensures no existing row stays in edit mode while the new
                // row is being entered.
                rg_Locations.EditIndexes.Clear();
                rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                rg_Locations.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
                rg_Locations.MasterTableView.Rebind();
            }
        }

        /// <summary>
        /// Deletes the location only when no row in generalstore_community_education refers to it.
        /// Otherwise it registers an alert and returns without reloading.
        /// </summary>
        protected void DeleteLocations(int id)
        {
            DataTable dtSearch = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM generalstore_community_education WHERE LocationID = " + id.ToString() + ";");

            if(dtSearch.Rows.Count == 0)
                DataAccess.RunNonQueryTransaction("DELETE FROM generalstore_community_education_locations WHERE LocationID = " + id.ToString() + ";");
            else
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "UsedScript", "<script language='javascript'>alert('This location cannot be deleted because it is assigned to at least one class. Remove this location from all classes in order to delete it.'); </script>", false);
                return;
            }

            LoadLocations(false);
        }

        /// <summary>
        /// Reads six text boxes from the posted row and checks them in a fixed order: title,
        /// address, city, state, zip. The first failure shows an alert, focuses that box, keeps the
        /// row in edit mode and returns false. Address2 is optional. Only when every check passes
        /// does it write the row and return true.
        /// </summary>
        protected bool UpdateLocations(GridItem itemRow, RadGrid rg_Locations)
        {
            string strName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
            string TableName = "generalstore_community_education_locations";

            // The row to update comes from view state, set by Edit or InitInsert, not from the
            // posted row's key.
            int locationID = pLocationID;

            TextBox txt_Title = (TextBox)itemRow.FindControl("txt_Title");
            TextBox txt_Address1 = (TextBox)itemRow.FindControl("txt_Address1");
            TextBox txt_Address2 = (TextBox)itemRow.FindControl("txt_Address2");
            TextBox txt_City = (TextBox)itemRow.FindControl("txt_City");
            TextBox txt_State = (TextBox)itemRow.FindControl("txt_State");
            TextBox txt_Zip = (TextBox)itemRow.FindControl("txt_Zip");

            string Title = txt_Title.Text;
            string Address1 = txt_Address1.Text;
            string Address2 = txt_Address2.Text;
            string City = txt_City.Text;
            string State = txt_State.Text;
            string Zip = txt_Zip.Text;

            if (Title.Trim() == "")
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "BlankBrandNameScript", "<script language='javascript'>alert('Enter a title for this location.'); </script>", false);
                txt_Title.Focus();
                itemRow.Edit = true;
                return false;

            }

            if (Address1.Trim() == "")
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "BlankBrandNameScript", "<script language='javascript'>alert('Enter an address for this location.'); </script>", false);
                txt_Address1.Focus();
                itemRow.Edit = true;
                return false;

            }

            if (City.Trim() == "")
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "BlankBrandNameScript", "<script language='javascript'>alert('Enter a city for this location.'); </script>", false);
                txt_City.Focus();
                itemRow.Edit = true;
                return false;

            }

            // Only blankness and length are tested, and length counts the untrimmed text. For
            // example, "TX" passes and "T" fails.
            if (State.Trim() == "" || State.Length < 2)
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "BlankBrandNameScript", "<script language='javascript'>alert('Enter the two-letter state abbreviation for this location.'); </script>", false);
                txt_State.Focus();
                itemRow.Edit = true;
                return false;

            }

            // Only length is checked: "12345" and "12345-6789" both pass, while "1234" fails.
            if (Zip.Trim() == "" || Zip.Length < 5)
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "BlankBrandNameScript", "<script language='javascript'>alert('Enter the five-digit zip code for this location.'); </script>", false);
                txt_Zip.Focus();
                itemRow.Edit = true;
                return false;

            }

            // Every text value goes through StringCleaner before it is placed between quotes.
            // UpdateDate is set by the database's NOW().
            string SQLquery = "UPDATE " + TableName + " SET " + 
                "Title = '" + Common_thread_safe.StringCleaner(Title) + "' , " +
                "Address1 = '" + Common_thread_safe.StringCleaner(Address1) + "' , " +
                "Address2 = '" + Common_thread_safe.StringCleaner(Address2) + "' , " +
                "City = '" + Common_thread_safe.StringCleaner(City) + "' , " +
                "State = '" + Common_thread_safe.StringCleaner(State) + "' , " +
                "Zip = '" + Common_thread_safe.StringCleaner(Zip) + "' , " +
                "UpdateUsername = '" + Common_thread_safe.StringCleaner(strName) + "' , " +
                "UpdateDate = NOW() WHERE LocationID = " + locationID.ToString() + ";";

            DataAccess.RunNonQueryTransaction(SQLquery);

            return true;
        }
        #endregion

        #region Sort Order Events

        /// <summary>
        /// Handles only drops of a row from this same grid onto another row, not drops onto an HTML
        /// element. It finds the destination's position in the full stored order, adjusts for
        /// direction, moves the dragged entry there, saves, reloads and selects the moved row.
        /// </summary>
        protected void rg_Locations_RowDrop(object sender, GridDragDropEventArgs e)
        {
            if (String.IsNullOrEmpty(e.HtmlElement))
            {
                if (e.DestDataItem != null)
                {
                    if (((GridItem)e.DraggedItems[0]).OwnerGridID == rg_Locations.ClientID)
                    {
                        IList<SortOrderList> originalOrderList = LoadCurrentCommunityEducationLocationsSortOrder();
                        SortOrderList dropFromIndex = GetOrder(originalOrderList, System.Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("LocationID").ToString()));

                        // Both ItemIndex values are page-relative, while dropToIndex is a position
                        // in the full list. Example with [A,B,C,D]: dragging A above C gives index
                        // 2, minus 1 because C lies below A, so 1. Removing A and inserting it at
                        // 1 gives [B,A,C,D]. Dragging D below B gives 1, plus 1 because B lies
                        // above D, so 2, which gives [A,B,D,C].
                        int dropToIndex = originalOrderList.IndexOf(dropFromIndex);

                        if (e.DropPosition == GridItemDropPosition.Above && ((GridItem)e.DestDataItem).ItemIndex > ((GridItem)e.DraggedItems[0]).ItemIndex)
                        {
                            dropToIndex--;
                        }

                        if (e.DropPosition == GridItemDropPosition.Below && ((GridItem)e.DestDataItem).ItemIndex < ((GridItem)e.DraggedItems[0]).ItemIndex)
                        {
                            dropToIndex++;
                        }

                        // Holds at most one entry, the dragged row; the dragged row is left in
                        // place when its ID is not found.
                        List<SortOrderList> removedOrders = new List<SortOrderList>();
                        int draggedItemID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("LocationID").ToString());
                        SortOrderList draggedOrder = GetOrder(originalOrderList, draggedItemID);
                        if (draggedOrder != null)
                        {
                            removedOrders.Add(draggedOrder);
                        }

                        foreach (SortOrderList order in removedOrders)
                        {
                            originalOrderList.Remove(order);
                            originalOrderList.Insert(dropToIndex, order);
                        }

                        // Converting the enum gives 16, the only value SaveSortOrder acts on.
                        SaveSortOrder(originalOrderList, System.Convert.ToInt16(GeneralStoreSortOrderSelection.CommunityEducationLocations));
                        LoadLocations(false);

                        // Converts the list position to an index on the current page. For example,
                        // with PageSize 10 on the second page (index 1), list position 14 selects
                        // item 4.
                        int finalIndex = dropToIndex - (rg_Locations.PageSize * rg_Locations.CurrentPageIndex);
                        ((GridDataItem)e.DestinationTableView.Items[finalIndex]).Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reads IDs ordered by the stored SortOrder and renumbers them 1..n by position, so gaps
        /// or repeats in stored values do not carry over. An empty table gives an empty list.
        /// </summary>
        public static IList<SortOrderList> LoadCurrentCommunityEducationLocationsSortOrder()
        {
            string TableName = "generalstore_community_education_locations";
            DataTable dtItems = DataAccess.RunSqlQuerywithDataTable("SELECT SortOrder , LocationID FROM " + TableName + " ORDER BY SortOrder;");

            List<SortOrderList> currentOrders = new List<SortOrderList>();
            if (dtItems.Rows.Count > 0)
            {
                int sortOrder = 1;
                foreach (DataRow dr in dtItems.Rows)
                {
                    SortOrderList currentOrder = new SortOrderList();
                    currentOrder.LocationID = Convert.ToInt32(dr["LocationID"]);
                    currentOrder.SortOrder = sortOrder;

                    currentOrders.Add(currentOrder);
                    sortOrder++;
                }
            }
            return currentOrders;
        }

        #region RadGrid - ItemDataBound for confirmation

        /// <summary>
        /// Each data row's delete button gets an onclick that returns AreYouSureDelete(); a false
        /// result stops the click from posting back. An editable item also focuses the text box
        /// found under the ID txt_title, if one is present.
        /// </summary>
        protected void rg_Locations_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridDataItem item = e.Item as GridDataItem;
            if (item != null)
            {
                // Takes the first control in the DeleteCommandColumn cell as the delete
                // ImageButton.
                ImageButton imgDBtn = ((ImageButton)(((GridEditableItem)item)["DeleteCommandColumn"].Controls[0]));
                if (imgDBtn != null)
                {
                    imgDBtn.Attributes.Add("OnClick", "return AreYouSureDelete()");
                }
            }

            GridEditableItem edited = e.Item as GridEditableItem;
            if (edited != null)
            {
                TextBox tb = (TextBox)edited.FindControl("txt_title");
                if (tb != null)
                {
                    tb.Focus();
                }
            }
        }

        #endregion

        #endregion

        #region Set Breadcrumbs
        /// <summary>
        /// Builds a three-level breadcrumb table, from the store landing page to products to this
        /// page, and binds it to the repeater. Each OnClick navigates by a relative URL.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable dtBreadcrumb = new DataTable();
            dtBreadcrumb.Columns.Add("Breadcrumb");
            dtBreadcrumb.Columns.Add("OnClick");

            DataRow drBreadcrumb = dtBreadcrumb.NewRow();

            drBreadcrumb["Breadcrumb"] = "General Store";
            drBreadcrumb["OnClick"] = "window.location.href='../../general_store_landing.aspx';";
            dtBreadcrumb.Rows.Add(drBreadcrumb);

            drBreadcrumb = dtBreadcrumb.NewRow();

            drBreadcrumb["Breadcrumb"] = "Products";
            drBreadcrumb["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
            dtBreadcrumb.Rows.Add(drBreadcrumb);

            drBreadcrumb = dtBreadcrumb.NewRow();

            drBreadcrumb["Breadcrumb"] = "Class locations";
            drBreadcrumb["OnClick"] = "window.location.href='general_store_community_ed_locations.aspx';";
            dtBreadcrumb.Rows.Add(drBreadcrumb);

            rpt_Breadcrumbs.DataSource = dtBreadcrumb;
            rpt_Breadcrumbs.DataBind();

        }
        #endregion
    }
}
