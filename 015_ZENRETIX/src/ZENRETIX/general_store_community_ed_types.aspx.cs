/*
 * Runs a page for managing community education types in a Telerik RadGrid, where rows can be
 * added, renamed, shown or hidden, deleted and reordered by drag and drop. The grid's ItemCommand
 * handler sends each command to helper methods that build SQL text and run it through DataAccess,
 * then rebind the grid. Adding a type writes a placeholder row with an empty name to the database
 * straight away, and its id is kept in pTypeID across postbacks. A later Update fills that row in,
 * while Cancel, or saving a blank name, deletes it. After a successful update or a drop, the sort
 * orders are renumbered to run 1 to n in list order.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using System.Collections.Generic;
using System.Linq;
using IxlaRex;
using Telerik.Web.UI;
using System.Web.UI.HtmlControls;

namespace ZENRETIX
{
    public partial class general_store_community_ed_types : System.Web.UI.Page
    {
        #region Local Variables

        /// <summary>
        /// Kept in ViewState so the id of the row being inserted or edited survives postbacks; it
        /// reads as 0 until InitInsert or Edit sets it, and Update and Cancel both act on whatever
        /// id it holds.
        /// </summary>
        public int pTypeID
        {
            get 
            {
                if (ViewState["pTypeID"] == null)
                    return 0;
                else
                    return (int)ViewState["pTypeID"];
            }
            set 
            {
                ViewState["pTypeID"] = value;
            }
        }

        /// <summary>
        /// SaveSortOrder only writes when it is handed this member's value; the number itself is
        /// just compared, never interpreted here.
        /// </summary>
        public enum GeneralStoreSortOrderSelection
        {
            CommunityEducationTypes = 14
        }
        #endregion
        #region Page events and Methods
        /// <summary>
        /// Binding and breadcrumbs happen only on the first request; on postbacks the grid relies
        /// on its own state and on the command handlers rebinding it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {            
            if (Page.IsPostBack == false)
            {
                SetBreadcrumbs();
                bool pInactive = false;
                rg_community_education_types.DataSource = GeneralStore.Detail.LoadCommunityEducationTypes(pInactive);
                rg_community_education_types.DataBind();
            }
        }        
        /// <summary>
        /// Commands are matched by name in separate if blocks. While a row is being inserted or
        /// edited, the Edit and Delete columns are hidden, and Update, Cancel and Delete show them
        /// again.
        /// </summary>
        protected void rg_community_education_types_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
        {
            // LoadCommunityEducationTypes(true) inserts the placeholder row and sets pTypeID;
            // hiding the add button keeps a second insert from starting while this one is open.
            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                LoadCommunityEducationTypes(true);

                rg_community_education_types.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_community_education_types.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_community_education_types.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_community_education_types.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
                rg_community_education_types.MasterTableView.Rebind();
            }            
            if (e.CommandName.ToString().Equals("Edit"))
            {
                // The clicked row's key goes into pTypeID because the Update or Cancel postback
                // that follows reads the id from there, not from the item.
                pTypeID = Convert.ToInt32(rg_community_education_types.MasterTableView.DataKeyValues[e.Item.ItemIndex]["TypeID"]);
                LoadCommunityEducationTypes(false);

                rg_community_education_types.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_community_education_types.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_community_education_types.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_community_education_types.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
                rg_community_education_types.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Delete"))
            {
                // This local variable hides the property, so deleting a row leaves the id held in
                // ViewState unchanged.
                int pTypeID = Convert.ToInt32(rg_community_education_types.MasterTableView.DataKeyValues[e.Item.ItemIndex]["TypeID"]);
                DeleteCommunityEducationTypes(pTypeID);
                // DeleteCommunityEducationTypes reloads only when it actually deletes, so this
                // reload also covers the refused case.
                LoadCommunityEducationTypes(false);
                rg_community_education_types.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_community_education_types.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_community_education_types.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
                rg_community_education_types.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Update"))
            {
                // On a false result the method has already raised an alert and left the row in
                // edit mode; cancelling the command keeps the grid from leaving edit mode.
                if (UpdateCommunityEducationTypes(e.Item))
                {
                    LoadCommunityEducationTypes(false);
                    rg_community_education_types.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_community_education_types.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_community_education_types.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    // A negative ItemIndex cannot index the Items collection, so in that case the
                    // edit flag is cleared on the command's own item instead.
                    if (e.Item.ItemIndex >= 0)
                        //closes the current edited row
                        rg_community_education_types.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    else
                        //closes the current edited row
                        e.Item.Edit = false;
                    rg_community_education_types.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
                    rg_community_education_types.MasterTableView.Rebind();
                }
                else
                    e.Canceled = true;
            }

            // A row whose stored name is still empty is an unsaved placeholder from InitInsert, so
            // it is removed; a row being edited already has a name and is left untouched.
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                string sql_table = "generalstore_community_education_types";
                string sql_community_education_types = "SELECT TypeName FROM " + sql_table + " WHERE TypeID = " + pTypeID + ";";

                if (DataAccess.RunSqlQuerywithDataTable(sql_community_education_types).Rows[0]["TypeName"].ToString() == "")
                {
                    string sqlDelete = "DELETE FROM " + sql_table + " WHERE TypeID = " + pTypeID + ";";

                    DataAccess.RunNonQueryTransaction(sqlDelete);
                }

                LoadCommunityEducationTypes(false);

                rg_community_education_types.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_community_education_types.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_community_education_types.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_community_education_types.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
                rg_community_education_types.MasterTableView.Rebind();                
            }
        }
        /// <summary>
        /// Acts only when the drop lands on a grid row rather than an HTML element and the dragged
        /// row comes from this grid; only the first dragged item is moved.
        /// </summary>
        protected void rg_community_education_types_RowDrop(object sender, GridDragDropEventArgs e)
        {
            // Performs the dragdrop for the RadGrid Control with Drag and Drop functionality.            
            if (String.IsNullOrEmpty(e.HtmlElement) && e.DestDataItem != null && e.DraggedItems[0].OwnerGridID == rg_community_education_types.ClientID)
            {
                //Sort list of community education type objects based on their current sort order.
                IList<SortOrderList> sortOrderList = LoadCurrentCommunityEducationTypesSortOrder();

                //sourceIndex is the index of the item that the dragged TypeID is being dropped onto
                SortOrderList dragged_sort = GetOrder(sortOrderList, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("TypeID").ToString()));
                // The destination's position in the sort list is adjusted to allow for the dragged
                // item being removed first. With A,B,C,D, dropping A above C gives 2, which is
                // decremented to 1; removing A and inserting at 1 yields B,A,C,D. Dropping D below
                // B gives 1, which is incremented to 2, so A,B,C becomes A,B,D,C.
                int sourceIndex = sortOrderList.IndexOf(dragged_sort);
                if (e.DropPosition == Telerik.Web.UI.GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                {
                    sourceIndex--;
                }
                if (e.DropPosition == Telerik.Web.UI.GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                {
                    sourceIndex++;
                }               
                
                //Get item(s) to be sorted
                List<SortOrderList> items = new List<SortOrderList>();
                // Only the first dragged item is looked up; if its TypeID is not in the list,
                // items stays empty and the order is saved unchanged.
                int CommunityEducationTypeID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("TypeID").ToString());
                SortOrderList s = GetOrder(sortOrderList, CommunityEducationTypeID);
                if (s != null)
                {
                    items.Add(s);
                }

                // Remove selected item(s) from the sortOrderList
                // and Insert them in the position designated
                foreach (SortOrderList currentSort in items)
                {
                    sortOrderList.Remove(currentSort);
                    // Insert runs after Remove, so sourceIndex is read against the shortened list,
                    // which is what the adjustments above assume.
                    sortOrderList.Insert(sourceIndex, currentSort);
                }

                //Submit sort order changes to database
                SaveSortOrder((IList<SortOrderList>)sortOrderList, Convert.ToInt16(GeneralStoreSortOrderSelection.CommunityEducationTypes));
                //Reload newly sorted data list
                LoadCommunityEducationTypes(false);
                // Converts the list-wide index into a row on the current page; for example, with
                // PageSize 10 on page index 1, a sourceIndex of 12 selects row 2.
                int itemsInCurrentPage = sourceIndex - (rg_community_education_types.PageSize * rg_community_education_types.CurrentPageIndex);
                e.DestinationTableView.Items[itemsInCurrentPage].Selected = true;
            }
        }
        #endregion
        #region class methods        
        /// <summary>
        /// Rebinds the grid from a fresh load. When add_row is true, it also inserts a blank,
        /// displayed placeholder type at the end of the order and puts the grid into a state with
        /// no other row open for editing.
        /// </summary>
        protected void LoadCommunityEducationTypes(bool add_row)
        {
            string sql_table = "generalstore_community_education_types";
            DataTable dtbl_community_education_types = GeneralStore.Detail.LoadCommunityEducationTypes(false);
                      
            rg_community_education_types.DataSource = dtbl_community_education_types;
            rg_community_education_types.DataBind();

            rg_community_education_types.MasterTableView.Rebind();

            if (add_row)
            {
                // The count comes from the table loaded before the insert, so with 5 existing
                // types the new row gets SortOrder 6.
                int sortOrder = Convert.ToInt16(dtbl_community_education_types.Rows.Count + 1);
                bool display = true;

                // The name is stored as an empty string, which is how Cancel and Update later tell
                // an unsaved placeholder apart; the bool is concatenated as its .NET text True.
                string sqlInsert = "INSERT INTO " + sql_table + "(TypeName , IsDisplayed , SortOrder) VALUES ( '' , " + display + ", " + sortOrder + ");";

                // The returned value becomes pTypeID, the id that the following Update or Cancel
                // acts on.
                pTypeID = DataAccess.RunInsertTranReturnIdentity(sqlInsert);

                // Clearing the edit indexes keeps an existing row from staying open in edit mode
                // next to the new one.
                rg_community_education_types.EditIndexes.Clear();
                
                rg_community_education_types.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_community_education_types.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_community_education_types.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
                rg_community_education_types.MasterTableView.Rebind();
            }
        }
        /// <summary>
        /// Deletes the type only when no row in generalstore_community_education refers to its
        /// TypeID; otherwise it shows a browser alert and returns without reloading.
        /// </summary>
        protected void DeleteCommunityEducationTypes(int type_id)
        {
            string sql_table_community_education = "generalstore_community_education";
            string sql_table_community_education_types = "generalstore_community_education_types";
            string sql_community_education = "SELECT * FROM " + sql_table_community_education + " WHERE TypeID = " + type_id + ";";
            string sqlDelete = "DELETE FROM " + sql_table_community_education_types + " WHERE TypeID = " + type_id + ";";

            if (DataAccess.RunSqlQuerywithDataTable(sql_community_education).Rows.Count == 0)
            {
                DataAccess.RunNonQueryTransaction(sqlDelete);
            }
            else
            {
                string js = "<script language='javascript'>" +
                            "alert('Remove this type from all classes in order to delete it.'); " +
                            "</script>";

                // The "UsedScript" key is also used by the hide-blocked alert in
                // UpdateCommunityEducationTypes.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UsedScript", js, false);
                return;
            }            

            LoadCommunityEducationTypes(false);
        }        
        /// <summary>
        /// Reads the name textbox and the displayed checkbox from the row, then saves them when the
        /// cleaned name is unique among other types and the type is not being hidden while still in
        /// use. It returns true after saving and renumbering; on any failure it raises an alert,
        /// keeps the row in edit mode and returns false.
        /// </summary>
        protected bool UpdateCommunityEducationTypes(GridItem itemRow)
        {            
            string sql_table_community_education_types = "generalstore_community_education_types";
            string sql_table_community_education = "generalstore_community_education";
            // The id comes from pTypeID, not from the row's data key, so it relies on InitInsert
            // or Edit having set it earlier.
            int typeID = pTypeID;
            TextBox txt_type_name;
            txt_type_name = (TextBox)itemRow.FindControl("txt_type_name");
            string TypeName = txt_type_name.Text;
            CheckBox checkbox_display;
            checkbox_display = (CheckBox)itemRow.FindControl("cb_is_displayed");
            bool display = checkbox_display.Checked;  
            //If type name being entered is not blank
            if (TypeName.Trim() != "")
            {  
                //Remove invalid characters
                TypeName = GalmeNia.Common_thread_safe.StringCleaner(TypeName);
                // The text is cleaned first and escaped afterwards, so the duplicate check
                // compares the same string that gets stored.
                string sqlTypeName = MySql.Data.MySqlClient.MySqlHelper.EscapeString(TypeName);
                //Verify there isn't another type with this same name (excluding itself)
                string sqlCheck = "SELECT * FROM " + sql_table_community_education_types + " WHERE TypeName = '" + sqlTypeName + "' AND TypeID <> " + typeID + ";";
                DataTable TypeNameCheck = DataAccess.RunSqlQuerywithDataTable(sqlCheck);
                //Verify the type is not being attempted to hide if it is in use
                string sqlCheck2 = "SELECT * FROM " + sql_table_community_education + " WHERE TypeID = " + typeID + ";";
                DataTable TypeHideCheck = DataAccess.RunSqlQuerywithDataTable(sqlCheck2);
                // Hiding is blocked only when the box is unchecked and at least one class uses the
                // type; for example, unchecked with 2 referencing rows is blocked, while checked
                // is never blocked.
                bool hideBlocked = !display && TypeHideCheck.Rows.Count > 0;
                if (TypeNameCheck.Rows.Count == 0 && !hideBlocked)
                {                    
                    string sqlUpdate = "UPDATE " + sql_table_community_education_types + " SET TypeName = '" + sqlTypeName + "' , IsDisplayed = " + display + " WHERE TypeID = " + typeID + ";";
                    DataAccess.RunNonQueryTransaction(sqlUpdate);
                }
                else
                {
                    // Both checks can fail together; each alert has its own key, so both get
                    // registered.
                    if(TypeNameCheck.Rows.Count > 0)
                    {
                        string js = "<script language='javascript'>" +
                            "alert('A type with this name already exists. Enter a unique name for this type.'); " +
                            "</script>";

                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "duplicateScript", js, false);
                    }

                    if (hideBlocked)
                    {
                        string js = "<script language='javascript'>" +
                            "alert('This type cannot be hidden because it is assigned to at least one class. Remove this type from all classes in order to hide it.'); " +
                            "</script>";

                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UsedScript", js, false);
                    }

                    txt_type_name.Focus();
                    itemRow.Edit = true;
                    return false;
                }
            }
            else
            {
                //Check whether the class being edited is new or not and delete from database if new
                string sqlCheck = "SELECT TypeName FROM " + sql_table_community_education_types + " WHERE TypeID = " + typeID + ";";
                // An empty stored name means the row is still the unsaved placeholder, so it is
                // deleted; a blank entry on an existing type leaves its stored name as it was.
                if (DataAccess.RunSqlQuerywithDataTable(sqlCheck).Rows[0]["TypeName"].ToString() == "")
                {
                    string sqlDelete = "DELETE FROM " + sql_table_community_education_types + " WHERE TypeID = " + typeID + ";";
                    DataAccess.RunNonQueryTransaction(sqlDelete);
                }

                string js = "<script language='javascript'>" +
                            "alert('Enter a name for this class type.'); " +
                            "</script>";

                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankTypeNameScript", js, false);

                txt_type_name.Focus();
                itemRow.Edit = true;
                return false;
            }

            // Renumbering after every successful save closes any gaps or duplicates in SortOrder.
            SaveSortOrder(LoadCurrentCommunityEducationTypesSortOrder(), Convert.ToInt16(GeneralStoreSortOrderSelection.CommunityEducationTypes));

            return true;
        }
        #endregion
        #region Sort Order Input Class
        /// <summary>
        /// Pairs a type id with a position; SaveSortOrder writes each item's list position rather
        /// than this SortOrder field.
        /// </summary>
        public class SortOrderList
        {
            public int SortOrder = 0;
            public int TypeID = 0;
        }
        #endregion
        #region Sort Order Methods
        /// <summary>
        /// Reads all types ordered by stored SortOrder and gives them new sequential values in that
        /// order, so stored values of 0,3,3,7 come back as 1,2,3,4; an empty table gives an empty
        /// list.
        /// </summary>
        public static IList<SortOrderList> LoadCurrentCommunityEducationTypesSortOrder()
        {
            string sql_table = "generalstore_community_education_types";
            string SQL = "SELECT SortOrder , TypeID FROM " + sql_table + " ORDER BY SortOrder;";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(SQL);
            List<SortOrderList> sortList = new List<SortOrderList>();

            if (dt.Rows.Count > 0)
            {
                //Ensures that if there are any 0 sortOrder values since the last call to this function, missing sort 
                //values will be collected at the end of the order. 
                int fixedSort = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    SortOrderList sortOrderObject = new SortOrderList();
                    sortOrderObject.TypeID = Convert.ToInt32(dr["TypeID"]);
                    sortOrderObject.SortOrder = fixedSort;
                    sortList.Add(sortOrderObject);
                    fixedSort = fixedSort + 1;
                }
            }
            return sortList;
        }
        /// <summary>
        /// When isInventory matches the community education selector, builds one batch of UPDATE
        /// statements that sets SortOrder to each item's 1-based list position and runs the batch
        /// in a single RunNonQueryTransaction call. An empty list produces no SQL and no call.
        /// </summary>
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList, int isInventory)
        {
            if (isInventory == Convert.ToInt16(GeneralStoreSortOrderSelection.CommunityEducationTypes))
            {
                string SQL = "";

                //Update sort order by index
                int sortOrder = 1;

                foreach (SortOrderList o in newSortOrderList)
                {
                    string sql_table = "generalstore_community_education_types";

                    SQL = SQL + "UPDATE " + sql_table + " SET SortOrder = " +
                        sortOrder +
                        " WHERE TypeID = " + o.TypeID + ";";


                    sortOrder = sortOrder + 1;
                }
                if (SQL.Length > 0)
                {
                    DataAccess.RunNonQueryTransaction(SQL);
                }
            }
        }
        /// <summary>
        /// Linear search that returns the first entry with the given TypeID, or null when none
        /// matches.
        /// </summary>
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
        {
            foreach (SortOrderList i in ordersToSearchIn)
            {
                if (i.TypeID == itemID)
                {
                    return i;
                }
            }
            return null;
        }
        #endregion
        protected void rg_community_education_types_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                GridDataItem dataItem = e.Item as GridDataItem;
                // The delete column's first control is taken to be its ImageButton; the onclick
                // attribute returns the client function's result, so a false answer stops the
                // postback.
                ImageButton imgBtn_delete = (ImageButton)dataItem["DeleteCommandColumn"].Controls[0];
                if (imgBtn_delete != null)
                    imgBtn_delete.Attributes.Add("OnClick", "return AreYouSureDelete()");
            }

            // Focuses the name textbox on rows that have one, which are the rows open for editing
            // or inserting.
            if (e.Item is GridEditableItem)
            {
                GridEditableItem item = e.Item as GridEditableItem;
                TextBox txt_type_name = (TextBox)item.FindControl("txt_type_name");

                if (txt_type_name != null)
                {
                    txt_type_name.Focus();
                }
            }
        }
        /// <summary>
        /// Builds a three-level trail as a DataTable of label and onclick script pairs with
        /// relative URLs, then binds it to the breadcrumb repeater.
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
            dr["Breadcrumb"] = "Class types";
            dr["OnClick"] = "window.location.href='general_store_community_ed_types.aspx';";
            dt.Rows.Add(dr);

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();

        }
    }
}
