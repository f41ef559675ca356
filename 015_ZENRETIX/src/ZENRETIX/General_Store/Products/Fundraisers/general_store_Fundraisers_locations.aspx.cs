/*
 * Drives an admin grid of fundraiser locations in which a user can add, edit, delete and reorder
 * location rows. The first request binds the breadcrumb trail and the location rows, and after
 * that every change comes through grid command events. Adding a location inserts a blank database
 * row at once and keeps its id in the ViewState-backed pLocationID. Update then writes the edited
 * fields to that id, and Cancel deletes the row if its title is still empty. Drag and drop reads
 * the stored order, moves the dragged row, and rewrites SortOrder as 1..n.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TelmeLio;
using Telerik.Web.UI;

namespace ZENRETIX.General_Store.Products.Fundraisers
{
    /// <summary>
    /// Code-behind for the locations page; the grid, breadcrumb repeater and labels are declared
    /// here as the page's server controls.
    /// </summary>
    public class general_store_Fundraisers_locations : System.Web.UI.Page
    {
        protected Repeater rpt_Breadcrumbs;
        protected Label lbl_page_title;
        protected Label lbl_note;
        protected HtmlTable table_Locations;
        protected RadGrid rg_Locations;
        protected progress ucProgress;

        #region varibles
        /// <summary>
        /// Id of the row being inserted or edited, kept in ViewState so it survives postbacks;
        /// reads as 0 until set. The Edit command and LoadLocations(true) set it, and the Update
        /// and Cancel handlers act on it rather than on the clicked row's key.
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

        /// <summary>
        /// Acts only when isInventory equals 16. It builds one batch of UPDATE statements that
        /// numbers rows from 1 in list order: a list with LocationIDs [7, 3, 9] gives 7→1, 3→2,
        /// 9→3. An empty list leaves sql empty, so nothing is sent.
        /// </summary>
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList, int isInventory)
        {
            if (isInventory == 16)
            {
                int new_sort_order = 1;
                String sql = "";

                foreach (SortOrderList item in newSortOrderList)
                {
                    sql = sql + "UPDATE generalstore_fundraiser_locations SET SortOrder = " + new_sort_order + " WHERE LocationID = " + item.LocationID.ToString() + ";";
                    new_sort_order++;
                }

                if (sql.Length > 0)
                {
                    // Run transaction
                    TelmeLio.DataAccess.RunNonQueryTransaction(sql);
                }
            }
        }

        /// <summary>
        /// Linear search returning the first entry whose LocationID matches, or null when none
        /// does.
        /// </summary>
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
        {
            foreach (SortOrderList currOrder in ordersToSearchIn)
            {
                if (currOrder.LocationID == itemID)
                {
                    return currOrder;
                }
            }
            return null;
        }

        #region page methods
        //---------- Page Methods ----------
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding happens only on the first request; postbacks reload the grid inside the
            // command handlers instead.
            if (!Page.IsPostBack)
            {
                SetBreadcrumbs();

                rg_Locations.DataSource = IxlaRex.GeneralStore.Detail.LoadFundraiserLocations();
                rg_Locations.DataBind();
            }
        }

        protected void rg_Locations_ItemCommand(object sender, GridCommandEventArgs e)
        {
            // Insert mode: LoadLocations(true) creates the blank row and records its id. Hiding
            // the add button and the edit/delete columns leaves only one row open for editing at a
            // time.
            if(e.CommandName.ToString().Equals("InitInsert"))
            {
                LoadLocations(true);

                this.rg_Locations.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                this.rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                this.rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                this.rg_Locations.MasterTableView.TableLayout = GridTableLayout.Fixed;
                this.rg_Locations.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Edit"))
            {
                // The row's key is stored in pLocationID so that a later Update or Cancel postback
                // targets this row.
                pLocationID = Convert.ToInt32(((System.Collections.Hashtable)rg_Locations.MasterTableView.DataKeyValues[e.Item.ItemIndex])["LocationID"]);

                LoadLocations(false);

                this.rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                this.rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                // The row is put in edit mode before Rebind so it renders with its edit form.
                this.rg_Locations.MasterTableView.Items[e.Item.ItemIndex].Edit = true;

                this.rg_Locations.MasterTableView.TableLayout = GridTableLayout.Fixed;
                this.rg_Locations.MasterTableView.Rebind();

            }
            if (e.CommandName.ToString().Equals("Delete"))
            {
                // A location still used by a fundraiser is not deleted; DeleteLocations shows an
                // alert instead, and the grid is reloaded either way.
                int id = Convert.ToInt32(((System.Collections.Hashtable)rg_Locations.MasterTableView.DataKeyValues[e.Item.ItemIndex])["LocationID"]);
                DeleteLocations(id);

                LoadLocations(false);

                this.rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                this.rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                this.rg_Locations.MasterTableView.TableLayout = GridTableLayout.Fixed;
                this.rg_Locations.MasterTableView.Rebind();

            }
            if (e.CommandName.ToString().Equals("Update"))
            {
                // UpdateLocations returns false when validation fails. Cancelling the command then
                // keeps the edit form open with the user's input.
                if (UpdateLocations(e.Item, this.rg_Locations) == true)
                {
                    LoadLocations(false);

                    this.rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    this.rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                    this.rg_Locations.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

                    // An item with a negative ItemIndex is not one of the data rows in Items, so
                    // its edit mode is cleared on the item itself.
                    if (e.Item.ItemIndex >= 0)
                    {
                        this.rg_Locations.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    }
                    else
                    {
                        e.Item.Edit = false;
                    }

                    this.rg_Locations.MasterTableView.TableLayout = GridTableLayout.Fixed;
                    this.rg_Locations.MasterTableView.Rebind();
                }
                else
                {
                    e.Canceled = true;
                }
            }
            // Cancel removes the placeholder row left by InitInsert. A row whose Title is still
            // empty was never saved, so it is deleted; an edited row that already has a title is
            // kept.
            if ((e.CommandName.ToString().Equals("Cancel")))
            {
                string commonData = "generalstore_fundraiser_locations";

                DataTable dt = new DataTable();
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Title FROM " + commonData + " WHERE LocationID = " + pLocationID.ToString() + ";");

                if (dt.Rows[0]["Title"].ToString() == "")
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + commonData + " WHERE LocationID = " + pLocationID.ToString() + ";");
                }

                LoadLocations(false);

                this.rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                this.rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                this.rg_Locations.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

                this.rg_Locations.MasterTableView.TableLayout = GridTableLayout.Fixed;
                this.rg_Locations.MasterTableView.Rebind();
            }
        }
        #endregion

        /// <summary>
        /// Rebinds the grid from the stored locations. With add_row true it also inserts a row with
        /// empty fields, stamped with the current user and NOW(), and stores the returned identity
        /// in pLocationID for the following Update or Cancel.
        /// </summary>
        protected void LoadLocations(Boolean add_row)
        {
            // The session user name is passed through StringCleaner because it is embedded in a
            // quoted SQL literal in the insert below.
            string loggedUser = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            DataTable dt = new DataTable();
            dt = IxlaRex.GeneralStore.Detail.LoadFundraiserLocations();

            rg_Locations.DataSource = dt;
            rg_Locations.DataBind();
            rg_Locations.MasterTableView.Rebind();

            if (add_row == true)
            {
                string sql = "INSERT INTO generalstore_fundraiser_locations(Title , Address1 , Address2 , City , State , Zip , UpdateUsername , UpdateDate) VALUES " +
                    "( '' , '' , '' , '' , '' , '' , '" + loggedUser + "' , NOW());";
                pLocationID = DataAccess.RunInsertTranReturnIdentity(sql);

                // Clearing EditIndexes stops any existing row from staying in edit mode while the
                // new one is entered.
                this.rg_Locations.EditIndexes.Clear();
                this.rg_Locations.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                this.rg_Locations.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                this.rg_Locations.MasterTableView.TableLayout = GridTableLayout.Fixed;
                this.rg_Locations.MasterTableView.Rebind();
            }
        }

        /// <summary>
        /// Deletes a location only when no row in generalstore_fundraiser references its
        /// LocationID; otherwise it registers an alert script and changes nothing. The caller
        /// reloads the grid again after this returns.
        /// </summary>
        protected void DeleteLocations(int id)
        {
            DataTable dt = new DataTable();
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM generalstore_fundraiser WHERE LocationID = " + id.ToString() + ";");

            if (dt.Rows.Count == 0)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM generalstore_fundraiser_locations WHERE LocationID = " + id.ToString() + ";");
                LoadLocations(false);
            }

            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UsedScript", "<script language='javascript'>alert('This location cannot be deleted because it is assigned to at least one fundraiser. Remove this location from all fundraisers in order to delete it.'); </script>", false);
            }
        }

        /// <summary>
        /// Checks the fields in this order: title, address 1, city, state, zip. The first failure
        /// shows an alert, focuses that box, keeps the row in edit mode and returns false. Address
        /// 2 is optional. On success the fields are written to the row identified by pLocationID.
        /// </summary>
        protected bool UpdateLocations(GridItem itemRow, RadGrid rg_Locations)
        {

            string loggedUser = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            string commonData = "generalstore_fundraiser_locations";

            // The target id comes from pLocationID, set by the Edit or InitInsert command, not
            // from itemRow's own key.
            int id = pLocationID;

            TextBox txt_Title = (TextBox)itemRow.FindControl("txt_Title");
            TextBox txt_Address1 = (TextBox)itemRow.FindControl("txt_Address1");
            TextBox txt_Address2 = (TextBox)itemRow.FindControl("txt_Address2");
            TextBox txt_City = (TextBox)itemRow.FindControl("txt_City");
            TextBox txt_State = (TextBox)itemRow.FindControl("txt_State");
            TextBox txt_Zip = (TextBox)itemRow.FindControl("txt_Zip");

            string title = txt_Title.Text;
            string address1 = txt_Address1.Text;
            string address2 = txt_Address2.Text;
            string city = txt_City.Text;
            string state = txt_State.Text;
            string zip = txt_Zip.Text;

            if (title.Trim() == "")
            {

                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankBrandNameScript", "<script language='javascript'>alert('Enter a title for this location.'); </script>", false);
                txt_Title.Focus();
                itemRow.Edit = true;
                return false;
            }

            if (address1.Trim() == "")
            {

                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankBrandNameScript", "<script language='javascript'>alert('Enter an address for this location.'); </script>", false);
                txt_Address1.Focus();
                itemRow.Edit = true;
                return false;
            }

            if (city.Trim() == "")
            {

                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankBrandNameScript", "<script language='javascript'>alert('Enter a city for this location.'); </script>", false);
                txt_City.Focus();
                itemRow.Edit = true;
                return false;
            }

            // The length test runs on the untrimmed text, so "N" fails and "NY" passes, and Trim
            // catches whitespace-only input; no upper length limit is checked.
            if (state.Trim() == "" || state.Length < 2)
            {

                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankBrandNameScript", "<script language='javascript'>alert('Enter the two-letter state abbreviation for this location.'); </script>", false);
                txt_State.Focus();
                itemRow.Edit = true;
                return false;
            }

            // As with state, only a minimum is checked: "1234" fails, while "12345" and
            // "12345-6789" pass.
            if (zip.Trim() == "" || zip.Length < 5)
            {

                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankBrandNameScript", "<script language='javascript'>alert('Enter the five-digit zip code for this location.'); </script>", false);
                txt_Zip.Focus();
                itemRow.Edit = true;
                return false;
            }


            // Each value goes through StringCleaner before being placed between single quotes.
            // UpdateUsername and UpdateDate are restamped on every save.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + commonData +
                " SET Title = '" + GalmeNia.Common_thread_safe.StringCleaner(title) + "' " +
                " , Address1 = '" + GalmeNia.Common_thread_safe.StringCleaner(address1) + "' " +
                " , Address2 = '" + GalmeNia.Common_thread_safe.StringCleaner(address2) + "' " +
                " , City = '" + GalmeNia.Common_thread_safe.StringCleaner(city) + "' " +
                " , State = '" + GalmeNia.Common_thread_safe.StringCleaner(state) + "' " +
                " , Zip = '" + GalmeNia.Common_thread_safe.StringCleaner(zip) + "' " +
                " , UpdateUsername = '" + GalmeNia.Common_thread_safe.StringCleaner(loggedUser) + "' " +
                " , UpdateDate = NOW() WHERE LocationID = " + id.ToString() + ";");

            return true;
        }

        /// <summary>
        /// Reorders only when the drop lands on a grid row (HtmlElement empty) and the dragged row
        /// came from this same grid. The new position is found in a freshly loaded, renumbered list
        /// rather than from the grid's page-relative indexes.
        /// </summary>
        protected void rg_Locations_RowDrop(object sender, GridDragDropEventArgs e)
        {
            if (String.IsNullOrEmpty(e.HtmlElement))
            {
                if (e.DestDataItem != null && e.DraggedItems[0].OwnerGridID == rg_Locations.ClientID)
                {
                    IList<SortOrderList> masterSortOrder = LoadCurrentFundraiserLocationsSortOrder();
                    SortOrderList destinationOrder = GetOrder(masterSortOrder, Convert.ToInt32((e.DestDataItem.GetDataKeyValue("LocationID").ToString())));
                    int destinationIndex = masterSortOrder.IndexOf(destinationOrder);

                    // The dragged row is removed before it is reinserted, so the target index
                    // shifts. Example with [A,B,C,D]: dragging A (index 0) Above D (3) gives 3,
                    // then 2 here; removing A gives [B,C,D], and inserting at 2 gives [B,C,A,D].
                    if (e.DropPosition == Telerik.Web.UI.GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                    {
                        destinationIndex--;
                    }

                    // Mirror case: dragging D (3) Below A (0) gives 0+1=1; removing D gives
                    // [A,B,C], and inserting at 1 gives [A,D,B,C].
                    if (e.DropPosition == Telerik.Web.UI.GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                    {
                        destinationIndex++;
                    }
                    // Only the first dragged item is moved, even if several were dragged.
                    List<SortOrderList> nodesToMove = new List<SortOrderList>();

                    int RowId = Convert.ToInt32(e.DraggedItems[0].GetDataKeyValue("LocationID").ToString());
                    SortOrderList currOrder = GetOrder(masterSortOrder, RowId);

                    if (currOrder != null)
                    {
                        nodesToMove.Add(currOrder);
                    }

                    foreach (SortOrderList curorder in nodesToMove)
                    {
                        masterSortOrder.Remove(curorder);
                        masterSortOrder.Insert(destinationIndex, curorder);
                    }
                    
                    // The current GeneralStoreSortOrderSelection.SortOrder value is passed
                    // through, and SaveSortOrder writes only when it equals 16.
                    SaveSortOrder(masterSortOrder, Convert.ToInt16(IxlaRex.GeneralStore.GeneralStoreSortOrderSelection.SortOrder));

                    LoadLocations(false);

                    // Converts the list-wide index to a position on the current page to select the
                    // moved row: PageSize 10 on page index 1 with destinationIndex 13 selects item
                    // 3.
                    int index = destinationIndex - (rg_Locations.PageSize * rg_Locations.CurrentPageIndex);
                    e.DestinationTableView.Items[index].Selected = true;
                }
            }
        }

        /// <summary>
        /// A location id paired with its position in the ordering.
        /// </summary>
        public class SortOrderList
        {
            public int SortOrder;
            public int LocationID;
        }

        /// <summary>
        /// Reads the locations ordered by stored SortOrder but numbers them with a counter from 1.
        /// Gaps or repeats in the stored values therefore come back as consecutive positions, and
        /// an empty table gives an empty list.
        /// </summary>
        public static IList<SortOrderList> LoadCurrentFundraiserLocationsSortOrder()
        {
            string commonData = "generalstore_fundraiser_locations";

            DataTable pubs = new DataTable();
            pubs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SortOrder , LocationID FROM " + commonData + " ORDER BY SortOrder;");

            List<SortOrderList> orderList = new List<SortOrderList>();

            if (pubs.Rows.Count > 0)
            {
                int ctr = 1;

                foreach (DataRow row in pubs.Rows)
                {
                    SortOrderList item = new SortOrderList();
                    item.LocationID = Convert.ToInt32(row["LocationID"]);
                    item.SortOrder = ctr;
                    orderList.Add(item);

                    ctr++;
                }
            }

            return orderList;
        }

        /// <summary>
        /// Adds a client-side confirm to each data row's delete button, so the click posts back
        /// only when AreYouSureDelete returns true. It also moves focus to the title box of an item
        /// that has one.
        /// </summary>
        protected void rg_Locations_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridDataItem dataItem = e.Item as GridDataItem;
            if (dataItem != null)
            {
                ImageButton delCol = ((ImageButton)dataItem["DeleteCommandColumn"].Controls[0]);

                if (delCol != null)
                {
                    delCol.Attributes.Add("OnClick", "return AreYouSureDelete()");
                }
            }

            GridEditableItem editedItem = e.Item as GridEditableItem;
            if (editedItem != null)
            {
                TextBox brandNameTxtBx = (TextBox)editedItem.FindControl("txt_title");
                if (brandNameTxtBx != null)
                {
                    brandNameTxtBx.Focus();
                }
            }
        }

        /// <summary>
        /// Builds a four-step trail, from the store landing page down to this page, with each
        /// step's client-side navigation script given as a URL relative to this page's folder, and
        /// binds it to the repeater.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Breadcrumb", typeof(string));
            dt.Columns.Add("OnClick", typeof(string));

            DataRow newRow;

            newRow = dt.NewRow();
            newRow["Breadcrumb"] = "General Store";
            newRow["OnClick"] = "window.location.href='../../general_store_landing.aspx';";
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow["Breadcrumb"] = "Products";
            newRow["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow["Breadcrumb"] = "Manage fundraisers";
            newRow["OnClick"] = "window.location.href='general_store_Fundraisers.aspx';";
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow["Breadcrumb"] = "Locations";
            newRow["OnClick"] = "window.location.href='general_store_Fundraisers_locations.aspx';";
            dt.Rows.Add(newRow);

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }
    }
}
