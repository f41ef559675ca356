/*
 * Admin page that lists fundraiser causes in a Telerik grid and lets users add, edit, delete and
 * reorder them, writing each change straight to the generalstore_fundraiser_causes table with SQL.
 * Adding inserts a blank row at once and keeps its new ID in pCauseID; Update later writes the
 * typed text to that ID, and Cancel deletes the row if its Cause is still empty. Edit also sets
 * pCauseID from the chosen row, so Update and Cancel act on the last stored ID rather than on the
 * grid item they receive. Dragging a row rebuilds the whole order from the table and saves it.
 * After each change LoadCauses rebinds the grid and the edit and delete columns are shown or
 * hidden to match the mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using IxlaRex.GeneralStore;
using ZENRETIXSharedControls;
using Telerik.Web.UI;
 
using GalmeNia;
using System.Web.UI.HtmlControls;
 
namespace ZENRETIX.General_Store.Products.Fundraisers
{
    public class general_store_Fundraiser_causes : Page
    {
        protected Repeater rpt_Breadcrumbs;
        protected Label lbl_page_title;
        protected Label lbl_note;
        protected HtmlTable table_causes;
        protected RadGrid rg_Causes;
        protected global::progress ucProgress;

        #region Properties
        /// <summary>
        /// Kept in ViewState so the ID survives the postback between InitInsert or Edit and the
        /// later Update or Cancel; reads as 0 when nothing has been stored yet, as on first load.
        /// </summary>
        public int pCauseID { set { ViewState["pCauseID"] = value; } get { if (ViewState["pCauseID"] == null) return 0; return (int)ViewState["pCauseID"]; } }
        #endregion

        /// <summary>
        /// One entry of the ordering pass. SaveSortOrder ignores the SortOrder value and numbers
        /// rows by their position in the list instead.
        /// </summary>
        public class SortOrderList
        {
            public int SortOrder;
            public int CauseID;
        }

        /// <summary>
        /// Builds one batch of UPDATE statements, numbering by list position. Example: the list [7,
        /// 3, 9] gives CauseID 7 SortOrder 1, CauseID 3 SortOrder 2 and CauseID 9 SortOrder 3.
        /// </summary>
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList, int isInventory)
        {
            // The only caller passes Convert.ToInt16(GeneralStoreSortOrderSelection.Inventory), so
            // nothing is written unless that value equals 16.
            if (isInventory == 16)
            {
                int newSortOrder = 1;
                string sql = "";
                foreach (SortOrderList newOrder in newSortOrderList)
                {
                    sql = sql + "UPDATE generalstore_fundraiser_causes SET SortOrder = " + newSortOrder + " WHERE CauseID = " + newOrder.CauseID + ";";
                    newSortOrder++;
                }

                // An empty list leaves the string empty, so no transaction is run.
                if (sql.Length > 0)
                    DataAccess.RunNonQueryTransaction(sql);
            }
        }

        /// <summary>
        /// Linear search by CauseID that returns the first match, or null when the ID is not in the
        /// list.
        /// </summary>
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
        {
            foreach (SortOrderList order in ordersToSearchIn)
            {
                if (order.CauseID == itemID)
                    return order;
            }
            return null;
        }

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binds only on first load; later rebinds come from the command handlers through
            // LoadCauses.
            if (!Page.IsPostBack)
            {
                SetBreadcrumbs();

                rg_Causes.DataSource = Detail.LoadFundraiserCauses();
                rg_Causes.DataBind();
            }
        }

        protected void rg_Causes_ItemCommand(object sender, GridCommandEventArgs e)
        {
            // LoadCauses(true) inserts the blank placeholder row and records its ID. The add
            // button and the edit and delete columns are then hidden, so only one new row can be
            // pending.
            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                LoadCauses(true);
 
                rg_Causes.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_Causes.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_Causes.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
 
                rg_Causes.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_Causes.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Edit"))
            {
                #region Edit Fundraiser 
                // Stored so the later Update command knows which row to write, because
                // UpdateCauses takes its ID from pCauseID and not from the item.
                pCauseID = Convert.ToInt32(rg_Causes.MasterTableView.DataKeyValues[e.Item.ItemIndex]["CauseID"]);
                
                LoadCauses(false);

                rg_Causes.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_Causes.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                // Set after LoadCauses has rebound the grid, so the following Rebind renders this
                // row as an editor.
                rg_Causes.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_Causes.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_Causes.MasterTableView.Rebind();

                #endregion
            }

            if (e.CommandName.ToString().Equals("Delete"))
            {
                #region Delete Fundraiser
                // DeleteCause refuses when the cause is still in use. The grid is reloaded here
                // either way.
                int causeID = Convert.ToInt32(rg_Causes.MasterTableView.DataKeyValues[e.Item.ItemIndex]["CauseID"]);
                DeleteCause(causeID);

                LoadCauses(false);

                rg_Causes.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_Causes.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_Causes.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_Causes.MasterTableView.Rebind();
                #endregion
            }

            if (e.CommandName.ToString().Equals("Update"))
            {
                // UpdateCauses returns false when the cause text is blank; cancelling the command
                // then keeps the row open for input.
                if (UpdateCauses(e.Item, rg_Causes))
                {
                    LoadCauses(false);

                    rg_Causes.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_Causes.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_Causes.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    // The insert form has a negative ItemIndex and cannot be looked up in Items,
                    // so the item itself is taken out of edit mode instead.
                    if (e.Item.ItemIndex >= 0)
                        rg_Causes.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    else
                        e.Item.Edit = false;
                    rg_Causes.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_Causes.MasterTableView.Rebind();
                }
                else
                {
                    e.Canceled = true;
                }
            }

            if (e.CommandName.ToString().Equals("Cancel"))
            {
                // A row whose Cause is still empty can only be the placeholder from InitInsert, so
                // Cancel removes it. An existing row being edited keeps its saved text and stays.
                string FundraiserCauses = "generalstore_fundraiser_causes";
                DataTable PreviousData = DataAccess.RunSqlQuerywithDataTable("SELECT Cause FROM " + FundraiserCauses + " WHERE CauseID = " + pCauseID + ";");

                if (PreviousData.Rows[0]["Cause"].ToString() == "")
                {
                    DataAccess.RunNonQueryTransaction("DELETE FROM " + FundraiserCauses + " WHERE CauseID = " + pCauseID + ";");
                }
                LoadCauses(false);

                rg_Causes.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_Causes.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_Causes.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_Causes.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_Causes.MasterTableView.Rebind();
            }
        }

        protected void LoadCauses(bool add_row)
        {
            // Takes the current user's name from the session object and runs it through
            // StringCleaner before it goes into SQL.
            string UserName = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            DataTable causes = Detail.LoadFundraiserCauses();
            rg_Causes.DataSource = causes;
            rg_Causes.DataBind();
            rg_Causes.MasterTableView.Rebind();

            if (add_row)
            {
                // The empty Cause marks this row as not yet saved, which the Cancel handler relies
                // on. IsDisplayed starts as 1.
                string sql = "INSERT INTO generalstore_fundraiser_causes(Cause , IsDisplayed , UpdateUsername , UpdateDate) " +
                     "VALUES ( '' , '1' , '" + UserName + "' , NOW());";

                // The new identity becomes the target of the following Update or Cancel.
                pCauseID = DataAccess.RunInsertTranReturnIdentity(sql);

                rg_Causes.EditIndexes.Clear();

                rg_Causes.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_Causes.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_Causes.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_Causes.MasterTableView.Rebind();
            }
        }

        protected void DeleteCause(int id)
        {
            #region Remove Fundraiser from Table

            // A cause referenced by any row in generalstore_fundraiser cannot be deleted; the user
            // gets an alert instead and nothing is removed.
            DataTable Used = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM generalstore_fundraiser WHERE CauseID = " + id + ";");
            if (Used.Rows.Count == 0)
            {
                DataAccess.RunNonQueryTransaction("DELETE FROM generalstore_fundraiser_causes WHERE CauseID = " + id + ";");
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UsedScript", "<script language='javascript'>alert('This cause cannot be deleted because it is assigned to at least one fundraiser. Remove this cause from all fundraisers in order to delete it.'); </script>", false);
                return;
            }
            // Reached only after a successful delete; the ItemCommand handler also reloads
            // afterwards.
            LoadCauses(false);
            #endregion
        }

        /// <summary>
        /// Reads the text and check box from the edited row, but writes to the row named by
        /// pCauseID. Returns false without writing when the text is blank or whitespace.
        /// </summary>
        protected bool UpdateCauses(GridItem itemRow, RadGrid rg_Causes)
        {
            string UserName = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            string table = "generalstore_fundraiser_causes";
            int causeID = pCauseID;
            string cause = ((TextBox)itemRow.FindControl("txt_Cause")).Text;
            bool isDisplayed = ((CheckBox)itemRow.FindControl("cb_is_displayed")).Checked;
            
            #region Validate Fields
            if (cause.Trim() == "")
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankBrandNameScript", "<script language='javascript'>alert('Enter a cause title.'); </script>", false);
                ((TextBox)itemRow.FindControl("txt_Cause")).Focus();
                // Keeps the row in edit mode so the user can fix the empty title.
                itemRow.Edit = true;
                return false;
            }
            #endregion

            // isDisplayed is concatenated as a C# bool, so the SQL receives the text True or
            // False.
            DataAccess.RunNonQueryTransaction("UPDATE " + table + 
                                " SET Cause = '" + GalmeNia.Common_thread_safe.StringCleaner(cause) + "' " +
                                ", IsDisplayed = " + isDisplayed +
                                " , UpdateUsername = '" + GalmeNia.Common_thread_safe.StringCleaner(UserName) + "' " +
                                ", UpdateDate = NOW() " +
                                "WHERE CauseID = " + causeID + ";");

            return true;
        }

        #region Sort Order

        protected void rg_Causes_RowDrop(object sender, GridDragDropEventArgs e)
        {
            // Handles only drops onto a data row of this same grid. An empty HtmlElement means the
            // row was not dropped onto an outside HTML element.
            if (string.IsNullOrEmpty(e.HtmlElement) && e.DestDataItem != null && ((GridItem)e.DraggedItems[0]).OwnerGridID == rg_Causes.ClientID)
            {
                IList<SortOrderList> productSortOrderList = LoadCurrentFundraiserCausesSortOrder();

                // Position of the target row within the full ordered list, across all pages.
                SortOrderList destOrder = GetOrder(productSortOrderList, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("CauseID").ToString()));
                int destinationIndex = productSortOrderList.IndexOf(destOrder);
                // Removing the dragged row shifts later rows up by one. Example: in [A,B,C,D,E],
                // dragging B above E gives index 4→3; after removal the list is [A,C,D,E], and
                // inserting at 3 gives [A,C,D,B,E].
                if (e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                {
                    destinationIndex--;
                }
                // Example: dragging D below A gives index 0→1; after removal the list is
                // [A,B,C,E], and inserting at 1 gives [A,D,B,C,E].
                if (e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                {
                    destinationIndex++;
                }

                // Only the first dragged item is moved, so this list holds at most one entry. It
                // stays empty when the ID is no longer in the table.
                List<SortOrderList> dIt = new List<SortOrderList>();
                int itemId = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("CauseID").ToString());
                SortOrderList draggedOrder = GetOrder(productSortOrderList, itemId);
                if (draggedOrder != null)
                {
                    dIt.Add(draggedOrder);
                }

                foreach (SortOrderList droppedOrder in dIt)
                {
                    productSortOrderList.Remove(droppedOrder);
                    productSortOrderList.Insert(destinationIndex, droppedOrder);
                }

                // Writes the new order for every cause, then reloads the grid from the table.
                SaveSortOrder(productSortOrderList, Convert.ToInt16(GeneralStoreSortOrderSelection.Inventory));
                LoadCauses(false);

                // Turns the list-wide index into a position on the current page so the moved row
                // can be selected. Example: PageSize 10, CurrentPageIndex 1 and destinationIndex
                // 13 give 3.
                int index = destinationIndex - rg_Causes.PageSize * rg_Causes.CurrentPageIndex;
                e.DestinationTableView.Items[index].Selected = true;
            }
        }

        /// <summary>
        /// Reads the causes in stored order and renumbers them 1..n, so gaps in the stored
        /// SortOrder values disappear once the list is saved again.
        /// </summary>
        public static IList<SortOrderList> LoadCurrentFundraiserCausesSortOrder()
        {
            string table = "generalstore_fundraiser_causes";

            DataTable temp = DataAccess.RunSqlQuerywithDataTable("SELECT SortOrder , CauseID FROM " + table + " ORDER BY SortOrder;");

            List<SortOrderList> newOrderList = new List<SortOrderList>();

            // An empty table gives an empty list.
            if (temp.Rows.Count > 0)
            {
                int newSortOrder = 1;
                foreach (DataRow dr in temp.Rows)
                {
                    SortOrderList newOrder = new SortOrderList();
                    newOrder.CauseID = Convert.ToInt32(dr["CauseID"]);
                    newOrder.SortOrder = newSortOrder;
                    newOrderList.Add(newOrder);
                    newSortOrder++;
                }
            }

            return newOrderList;
        }
        #endregion
        #endregion

        /// <summary>
        /// Adds a client-side confirmation to delete buttons and puts focus on the cause box in
        /// editable rows.
        /// </summary>
        protected void rg_Causes_ItemDataBound(object sender, GridItemEventArgs e)
        {
            #region Add Delete Warning
            if (e.Item is GridDataItem)
            {
                GridDataItem dataBoundItem = e.Item as GridDataItem;

                // The first control in the delete column is taken as the image button the grid
                // renders.
                ImageButton deleteBtn = ((ImageButton)dataBoundItem["DeleteCommandColumn"].Controls[0]);
                if (deleteBtn != null)
                {
                    // When AreYouSureDelete returns false, the click is stopped and no delete
                    // postback is sent.
                    deleteBtn.Attributes.Add("OnClick", "return AreYouSureDelete()");
                }
            }
            #endregion

            #region Set Focus
            // Focuses the cause text box whenever a row is bound in edit or insert mode.
            if (e.Item is GridEditableItem)
            {
                TextBox tb = ((TextBox)e.Item.FindControl("txt_Cause"));

                if (tb != null)
                {
                    tb.Focus();
                }
            }
            #endregion
        }

        /// <summary>
        /// Builds one row per breadcrumb, each with a label and the JavaScript run on click. The
        /// links are relative paths from this page's folder.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Breadcrumb", typeof(string));
            dt.Columns.Add("OnClick", typeof(string));

            DataRow dr;
            dr = dt.NewRow();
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
            dr["Breadcrumb"] = "Fundraiser causes";
            dr["OnClick"] = "window.location.href='general_store_Fundraiser_causes.aspx';";
            dt.Rows.Add(dr);

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }
    }
}
