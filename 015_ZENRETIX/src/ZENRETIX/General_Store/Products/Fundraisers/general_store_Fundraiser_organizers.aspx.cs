/*
 * Code-behind for a page that lists fundraiser organizers in a RadGrid and lets the user add,
 * edit, delete and reorder them, writing each change to the generalstore_fundraiser_organizers
 * table with SQL built as strings. On the first request it builds the breadcrumb trail and binds
 * the grid. After that, rg_Organizers_ItemCommand handles every grid command: it calls
 * LoadFundraiserOrganizers to rebind, then shows or hides the Edit and Delete columns and the add
 * button. Adding a row inserts a blank record at once and keeps its identity in the view-state
 * property pOrganizersID, which UpdateOrganizers and the Cancel branch later use to find that
 * record. Drag-and-drop reloads the stored order, moves the dragged organizer within that list,
 * and rewrites SortOrder for every row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TelmeLio;
using IxlaRex;
using Telerik.Web.UI;
using GalmeNia;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ZENRETIX.General_Store.Products.Fundraisers
{
    public class general_store_Fundraiser_organizers : Page
    {
        protected System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected System.Web.UI.WebControls.Label lbl_page_title;
        protected System.Web.UI.WebControls.Label lbl_note;
        protected System.Web.UI.HtmlControls.HtmlTable table_instructors;
        protected RadGrid rg_Organizers;
        protected progress ucProgress;

        /// <summary>
        /// Kept in ViewState so the ID survives the postbacks between starting an insert or edit
        /// and clicking Update or Cancel. It reads as 0 until something has been stored, for
        /// example on the first request.
        /// </summary>
        public int pOrganizersID
        {
            get
            {
                if (ViewState["pOrganizersID"] == null)
                    return (0);
                else
                    return (int)ViewState["pOrganizersID"];
            }

            set
            {
                ViewState["pOrganizersID"] = value;
            }
        }

        /// <summary>
        /// Pairs an organizer ID with its position; a list of these is the working copy that
        /// drag-and-drop reordering changes and saves.
        /// </summary>
        public class SortOrderList
        {
            public int SortOrder;
            public int OrganizersID;

            public SortOrderList()
            {

            }
        }

        /// <summary>
        /// Ignores each item's SortOrder field and numbers rows by list position starting at 1. For
        /// a list holding IDs 7, 3, 9 it builds three UPDATE statements setting 7 to 1, 3 to 2 and
        /// 9 to 3, and runs them as one batch. Nothing is written unless isInventory is 15, and an
        /// empty list builds no query.
        /// </summary>
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList, int isInventory)
        {
            if (isInventory == 15)
            {
                // Set the sort orders
                int itemSortOrder = 1;
                string queryFinal = "";
                foreach (SortOrderList i in newSortOrderList)
                {
                    queryFinal += "UPDATE generalstore_fundraiser_organizers SET SortOrder = " + itemSortOrder.ToString() + " WHERE OrganizersID = " + i.OrganizersID.ToString() + ";";
                    itemSortOrder += 1;
                }
                // Now update records
                if (queryFinal.Length > 0)
                    DataAccess.RunNonQueryTransaction(queryFinal);
            }
        }

        /// <summary>
        /// Linear search that returns the first entry whose OrganizersID matches, or null when the
        /// ID is not in the list.
        /// </summary>
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
        {
            foreach (SortOrderList i in ordersToSearchIn)
            {
                if (i.OrganizersID == itemID)
                {
                    return i;
                }
            }
            return null;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid is bound here only on the first request; on postbacks the command handlers
            // rebind it themselves.
            if (!Page.IsPostBack)
            {
                SetBreadcrumbs();

                rg_Organizers.DataSource = GeneralStore.Detail.LoadFundraiserOrganizers();
                rg_Organizers.DataBind();

            }

        }

        /// <summary>
        /// Each CommandName is tested in its own if, so every command runs exactly the branch with
        /// its name. Each branch reloads the data and then resets the column visibility and layout
        /// for the mode the grid is entering.
        /// </summary>
        protected void rg_Organizers_ItemCommand(object sender, GridCommandEventArgs e)
        {
            // Inserting a new organizer row
            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                // Passing true inserts a blank organizer row into the database before the user
                // types anything and stores its ID; the Cancel branch later deletes that row if
                // both names are still empty.
                this.LoadFundraiserOrganizers(true);

                // Hide the add new button
                this.rg_Organizers.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;

                // Hide the Edit and Delete columns
                this.rg_Organizers.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                this.rg_Organizers.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                // Always be tabular
                this.rg_Organizers.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;

                // Rebind
                this.rg_Organizers.MasterTableView.Rebind();
            }

            // Editing an organizer row
            if (e.CommandName.ToString().Equals("Edit"))
            {
                // Get the organizer ID from the row's data key
                this.pOrganizersID = Convert.ToInt32(
                    this.rg_Organizers.MasterTableView.DataKeyValues[e.Item.ItemIndex]["OrganizersID"]);

                // The row's ID is stored first so that UpdateOrganizers writes to this record; the
                // grid is rebound before the same item index is put into edit mode.
                this.LoadFundraiserOrganizers(false);

                // Hide the the Edit and Delete columns
                this.rg_Organizers.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                this.rg_Organizers.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                // Put edited row in edit mode
                this.rg_Organizers.MasterTableView.Items[e.Item.ItemIndex].Edit = true;

                // Always be tabular
                this.rg_Organizers.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;

                // Rebind
                this.rg_Organizers.MasterTableView.Rebind();
            }

            // Deleting an organizer row
            if (e.CommandName.ToString().Equals("Delete"))
            {
                // Get the organizer ID from the row's data key
                int OrganizerID = Convert.ToInt32(
                    this.rg_Organizers.MasterTableView.DataKeyValues[e.Item.ItemIndex]["OrganizersID"]);

                // Delete the record
                this.DeleteOrganizers(OrganizerID);

                // Rebind
                this.LoadFundraiserOrganizers(false);

                // Enable the Edit and Delete columns
                this.rg_Organizers.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                this.rg_Organizers.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                // Always be tabular
                this.rg_Organizers.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;

                // Rebind
                this.rg_Organizers.MasterTableView.Rebind();
            }

            // Updating an organizer
            if (e.CommandName.ToString().Equals("Update"))
            {

                // Update the organizer
                bool updated = this.UpdateOrganizers((GridItem)e.Item);

                // When validation fails, cancelling the command keeps the row in edit mode so the
                // user can correct it; UpdateOrganizers has already queued the alert.
                if (updated)
                {

                    this.LoadFundraiserOrganizers(false);

                    // Show the Edit and Delete columns
                    this.rg_Organizers.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    this.rg_Organizers.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                    // Show the add button again
                    this.rg_Organizers.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

                    // Take last row out of edit mode

                    if (e.Item.ItemIndex >= 0)
                    {
                        // A row with a non-negative index is taken out of edit mode through the
                        // grid's Items collection; otherwise the item that raised the command is
                        // reset directly.
                        this.rg_Organizers.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    }
                    else
                    {
                        e.Item.Edit = false;
                    }

                    // Always be tabular
                    this.rg_Organizers.MasterTableView.TableLayout = GridTableLayout.Fixed;

                    // Rebind the updated data
                    this.rg_Organizers.MasterTableView.Rebind();
                }
                else
                {
                    e.Canceled = true;
                }
            }

            // Canceling an edit on clicking the "Cancel" link
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                // If the names are blank, then this was an insert.

                string table_name = "generalstore_fundraiser_organizers";

                // Reads back the record held in pOrganizersID. A record with both names empty is
                // taken as the placeholder created by InitInsert and is deleted; cancelling an
                // edit of an existing record leaves its data unchanged.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName FROM " + table_name + " WHERE OrganizersID = " + this.pOrganizersID.ToString() + ";");

                if (dt.Rows[0]["FirstName"].ToString() == "" &&
                    dt.Rows[0]["LastName"].ToString() == "")
                {
                    // Delete the insert row
                    string strSQL = "DELETE FROM " + table_name + " WHERE OrganizersID = " + this.pOrganizersID.ToString() + ";";
                    DataAccess.RunNonQueryTransaction(strSQL);
                }

                this.LoadFundraiserOrganizers(false);

                // Show the Edit and Delete columns
                this.rg_Organizers.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                this.rg_Organizers.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                // Show the add button again
                this.rg_Organizers.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

                // Always be tabular
                this.rg_Organizers.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;

                // Rebind
                this.rg_Organizers.MasterTableView.Rebind();
            }
        }

        /// <summary>
        /// Rebinds the grid from GeneralStore.Detail.LoadFundraiserOrganizers on every call. With
        /// add_row set, it also inserts a placeholder record and switches the grid into insert
        /// layout.
        /// </summary>
        protected void LoadFundraiserOrganizers(bool add_row)
        {
            // The user name comes from the session's "currUserObject" and is stamped on the
            // placeholder record as UpdateUsername.
            string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            // Populate the table with data
            DataTable dt = new DataTable();
            dt = GeneralStore.Detail.LoadFundraiserOrganizers();

            this.rg_Organizers.DataSource = dt;
            this.rg_Organizers.DataBind();
            this.rg_Organizers.MasterTableView.Rebind();

            if (add_row)
            {
                // Set the update username and update date for the new record
                // We need the UpdateDate not blank so we can test for empty values in a both a mandatory and
                //     "to be cancelled" insert
                string upsert_string = "INSERT INTO generalstore_fundraiser_organizers(FirstName , MiddleName , LastName , Email , Phone , UpdateUsername , UpdateDate";
                // The new record has empty strings in all five text fields, the current user, and
                // NOW(); the empty names are what the Cancel branch checks for.
                upsert_string += ") VALUES ( '' , '' , '' , '' , '' , '" + username + "' , NOW());";

                // The identity of the new record becomes pOrganizersID, so the following Update or
                // Cancel acts on this record.
                this.pOrganizersID = DataAccess.RunInsertTranReturnIdentity(upsert_string);

                // Stay in insert mode
                this.rg_Organizers.EditIndexes.Clear();

                // Hide the Edit and Delete columns
                this.rg_Organizers.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                this.rg_Organizers.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                // Always be tabular
                this.rg_Organizers.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;

                // Rebind
                this.rg_Organizers.MasterTableView.Rebind();
            }
        }

        /// <summary>
        /// Deletes only when no generalstore_fundraiser row refers to the ID. Otherwise it queues a
        /// browser alert and returns without rebinding. After a successful delete it rebinds here,
        /// and the Delete branch of ItemCommand rebinds again.
        /// </summary>
        protected void DeleteOrganizers(int id)
        {
            // Check to see if this organizer is assigned to a fundraiser
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM generalstore_fundraiser WHERE OrganizersID = " + id.ToString() + ";");

            if (dt.Rows.Count == 0)
            {
                // We can delete if this is not used
                string strSQL = "DELETE FROM generalstore_fundraiser_organizers WHERE OrganizersID = " + id.ToString() + ";";
                DataAccess.RunNonQueryTransaction(strSQL);
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock((System.Web.UI.Page)this, typeof(System.Web.UI.Page), "UsedScript",
                "<script language='javascript'>alert('This organizer cannot be removed because they are assigned to at least one fundraiser. Remove this organizer from all fundraisers in order to delete them.'); </script>", false);
                return;
            }

            this.LoadFundraiserOrganizers(false);
        }

        /// <summary>
        /// Writes the values in itemRow's edit controls to the record whose ID is in pOrganizersID,
        /// not to the row's own data key. Returns false and queues an alert when the first name,
        /// last name or email is blank or only whitespace; middle name and phone may be empty. Each
        /// value is passed through StringCleaner before it is placed in quotes in the UPDATE.
        /// </summary>
        protected bool UpdateOrganizers(GridItem itemRow)
        {
            string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            // Get the organizer ID
            string table_name = "generalstore_fundraiser_organizers";
            int rowID = this.pOrganizersID;

            // Get the edit controls

            Control FirstName = itemRow.FindControl("txt_FirstName");
            Control MiddleName = itemRow.FindControl("txt_MiddleName");
            Control LastName = itemRow.FindControl("txt_LastName");
            Control Email = itemRow.FindControl("txt_Email");
            Control Phone = itemRow.FindControl("txt_Phone");


            // The casts assume each control found in the edit template is a TextBox.
            string FirstNameData = ((TextBox)FirstName).Text;
            string MiddleNameData = ((TextBox)MiddleName).Text;
            string LastNameData = ((TextBox)LastName).Text;
            string EmailData = ((TextBox)Email).Text;
            string PhoneData = ((TextBox)Phone).Text;

            bool updated = true;

            // All three checks run, so any single missing field fails the update; for example
            // first name "Ann", last name "" and email "a@b" gives false.
            if (FirstNameData.Trim() == "")
            {
                updated = false;
            }

            if (LastNameData.Trim() == "")
            {
                updated = false;
            }

            if (EmailData.Trim() == "")
            {
                updated = false;
            }

            if (updated)
            {
                // Update the table
                string strSQL = $"UPDATE {table_name} SET FirstName = '{Common_thread_safe.StringCleaner(FirstNameData)}' , " +
                                                                $"MiddleName = '{Common_thread_safe.StringCleaner(MiddleNameData)}' , " +
                                                                $"LastName = '{Common_thread_safe.StringCleaner(LastNameData)}' , " + 
                                                                $"Email = '{Common_thread_safe.StringCleaner(EmailData)}' , " +
                                                                $"Phone = '{Common_thread_safe.StringCleaner(PhoneData)}' , " +
                                                                $"UpdateUsername = '{Common_thread_safe.StringCleaner(username)}' , " +
                                                                $"UpdateDate = NOW() WHERE OrganizersID = {rowID.ToString()};";
                DataAccess.RunNonQueryTransaction(strSQL);

                

            }
            else
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock((System.Web.UI.Page)this, typeof(System.Web.UI.Page), "BlankBrandNameScript",
                "<script language='javascript'>alert('Enter a first name, last name, and email for this organizer.'); </script>", false);
            }

            return updated;
        }

        /// <summary>
        /// Reads every organizer in stored SortOrder order and renumbers them 1 to n in that order,
        /// so gaps or repeats in the table do not carry over; stored values 2, 5, 8 become 1, 2, 3.
        /// An empty table gives an empty list.
        /// </summary>
        public static IList<SortOrderList> LoadCurrentFundraiserOrganizersSortOrder()
        {
            string TableName = "generalstore_fundraiser_organizers";
            // Get a datatable of the current organizers sort order
            DataTable dt_current = DataAccess.RunSqlQuerywithDataTable("SELECT SortOrder , OrganizersID FROM " + TableName + " ORDER BY SortOrder;");

            List<SortOrderList> list = new List<SortOrderList>();

            if (dt_current.Rows.Count > 0)
            {
                // Set the sort order
                int sort_counter = 1;

                foreach (DataRow r in dt_current.Rows)
                {
                    SortOrderList item = new SortOrderList();

                    item.OrganizersID = Convert.ToInt32(r["OrganizersID"]);
                    item.SortOrder = sort_counter;

                    list.Add(item);

                    sort_counter += 1;
                }
            }

            return list;
        }

        protected void rg_Organizers_RowDrop(object sender, GridDragDropEventArgs e)
        {
            // Only drops onto a grid row are handled: no HTML element is targeted and a
            // destination item exists.
            if (string.IsNullOrEmpty(e.HtmlElement) && e.DestDataItem != null)
            {
                // Make sure the drag came from the organizers grid
                if (e.DraggedItems[0].OwnerGridID == this.rg_Organizers.ClientID)
                {
                    // The list is reloaded from the database, not read from the grid, so it covers
                    // organizers on every page.
                    IList<SortOrderList> organizersOrders = LoadCurrentFundraiserOrganizersSortOrder();

                    int currentOrganizerID = Convert.ToInt32(e.DestDataItem.GetDataKeyValue("OrganizersID").ToString());
                    SortOrderList destOrder = GetOrder(organizersOrders, currentOrganizerID);
                    // destSortOrder is a zero-based index into the full list, not a SortOrder
                    // value.
                    int destSortOrder = organizersOrders.IndexOf(destOrder);

                    // The adjustment compensates for removing the dragged item before it is
                    // inserted. With A, B, C, D, dragging A (index 0) above C (index 2) gives 2 -
                    // 1 = 1; after A is removed, inserting it at 1 gives B, A, C, D. Dragging D
                    // (3) below B (1) gives 1 + 1 = 2, which gives A, B, D, C.
                    if (e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                    {
                        destSortOrder--;
                    }
                    if (e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                    {
                        destSortOrder++;
                    }

                    // Only the first dragged item is moved, so sourceOrders holds at most one
                    // entry.
                    List<SortOrderList> sourceOrders = new List<SortOrderList>();
                    int sourceRoleID = Convert.ToInt32(e.DraggedItems[0].GetDataKeyValue("OrganizersID").ToString());
                    SortOrderList sourceOrder = GetOrder(organizersOrders, sourceRoleID);
                    if (sourceOrder != null)
                    {
                        sourceOrders.Add(sourceOrder);
                    }

                    foreach (SortOrderList mnew in sourceOrders)
                    {
                        organizersOrders.Remove(mnew);
                        // Remove comes before Insert so the item is not in the list twice and the
                        // target index means the same thing as the adjusted destSortOrder.
                        organizersOrders.Insert(destSortOrder, mnew);
                    }

                    // Save our new list based on our type
                    SaveSortOrder(organizersOrders, Convert.ToInt16(GeneralStore.GeneralStoreSortOrderSelection.inventory_organizers));

                    // Rebinding after the save shows the new order before the moved row is
                    // selected.
                    this.LoadFundraiserOrganizers(false);

                    // Converts the list index to a position on the current page; with PageSize 10
                    // on page index 1, list index 12 becomes row 2 of the visible page.
                    int newSortOrder = destSortOrder - (rg_Organizers.PageSize * rg_Organizers.CurrentPageIndex);

                    e.DestinationTableView.Items[newSortOrder].Selected = true;
                }
            }
        }

        #region "Confirmation delete"

        /// <summary>
        /// Adds a client-side confirmation to the delete image button on each data row: the click
        /// runs AreYouSureDelete and returns its result to the browser's click handling.
        /// </summary>
        protected void rg_Organizers_ItemDataBound(Object sender, GridItemEventArgs e)
        {
            // Check the item type
            if (e.Item is GridDataItem)
            {
                // we should first find the Delete button
                ImageButton delBtn = (ImageButton)((GridEditableItem)e.Item)["DeleteCommandColumn"].Controls[0];
                // add the delete confirmation to the click
                if (delBtn != null)
                {
                    delBtn.Attributes.Add("OnClick", "return AreYouSureDelete()");
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds four breadcrumb entries, from the store landing page down to this page, each with
        /// a script that navigates to a URL relative to this folder. The repeater renders them in
        /// the order the rows are added.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            // Create a new data table where we will store our Breadcrumbs
            DataTable dt = new DataTable();

            // Define the columns
            dt.Columns.Add("Breadcrumb", typeof(System.String));
            dt.Columns.Add("OnClick", typeof(System.String));

            // Define the rows
            DataRow dr = dt.NewRow();
            dr["Breadcrumb"] = "General Store";
            dr["OnClick"] = "window.location.href='../../general_store_landing.aspx';";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Breadcrumb"] = "Products";
            dr["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Breadcrumb"] = "Manage fundraisers";
            dr["OnClick"] = "window.location.href='general_store_Fundraisers.aspx';";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Breadcrumb"] = "Fundraiser organizers";
            dr["OnClick"] = "window.location.href='general_store_Fundraiser_organizers.aspx';";
            dt.Rows.Add(dr);

            // Bind to our repeater
            this.rpt_Breadcrumbs.DataSource = dt;
            this.rpt_Breadcrumbs.DataBind();
        }

    }
}
