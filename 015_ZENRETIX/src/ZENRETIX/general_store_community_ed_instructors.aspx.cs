/*
 * Backs a page that lists community-education instructors in a Telerik RadGrid and lets users add,
 * edit, delete and drag-reorder them, with each change written straight to the instructors table
 * through DataAccess. Grid commands all go through rg_Instructors_ItemCommand. It calls the helper
 * methods and then resets which command columns are visible. Adding works by first inserting a
 * blank instructor row whose identity is kept in pInstructorID across postbacks. Update then
 * writes the typed values into that row, and Cancel deletes it again if both names are still
 * empty. Drag-and-drop reads the stored order, moves one entry and rewrites every SortOrder value.
 */
using GalmeNia;
using TelmeLio;
using IxlaRex.GeneralStore;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace ZENRETIX
{
    public partial class general_store_community_ed_instructors : System.Web.UI.Page
    {
        #region CLASSES
        /// <summary>
        /// Pairs an instructor with a position in the display order, used when rebuilding the order
        /// after a drag.
        /// </summary>
        public class SortOrderList
        {
            public int SortOrder;
            public int InstructorID;
        }
        #endregion


        #region PROPERTIES
        /// <summary>
        /// Instructor row being added or edited. It is kept in ViewState so it lasts across
        /// postbacks and reads as 0 when never set. InitInsert and Edit set it, and Update and
        /// Cancel read it.
        /// </summary>
        public int pInstructorID
        {
            get
            {
                if (this.ViewState["pInstructorID"] == null)
                {
                    return 0;
                }
                else
                {
                    return (int)this.ViewState["pInstructorID"];
                }
            }
            set
            {
                this.ViewState["pInstructorID"] = value;
            }
        }
        #endregion



        #region ENUM
        public enum GeneralStoreSortOrderSelection
        {
            /// <summary>
            /// Selector that SaveSortOrder checks before writing anything.
            /// </summary>
            CommunityEducationInstructors = 15
        }
        #endregion



        #region STATIC FUNCTIONS
        /// <summary>
        /// Writes the list's order back to the table, numbering rows 1, 2, 3… in list order, not
        /// from the stored SortOrder values. All updates are joined into one batch for a single
        /// transaction. Any selector other than 15 does nothing, and an empty list leaves the query
        /// empty so no call is made.
        /// </summary>
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList, int isInventory)
        {
            if (isInventory == (int)GeneralStoreSortOrderSelection.CommunityEducationInstructors)
            {
                int i = 1;
                string query = "";

                foreach (var item in newSortOrderList)
                {
                    query += "UPDATE generalstore_community_education_instructors SET SortOrder = " + i + " WHERE InstructorID = " + item.InstructorID + ";";
                    i++;
                }

                if (query.Length > 0)
                {
                    DataAccess.RunNonQueryTransaction(query);
                }
            }
        }
        /// <summary>
        /// Linear search returning the first entry with the given instructor ID, or null when none
        /// matches.
        /// </summary>
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
        {
            foreach (SortOrderList s in ordersToSearchIn)
            {
                if (s.InstructorID == itemID)
                {
                    return s;
                }
            }
            return null;
        }
        #endregion



        #region PAGE
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binds the grid only on the first request, so later postbacks keep the grid state
            // built by the command handlers.
            if (!Page.IsPostBack)
            {
                SetBreadcrumbs();

                //Load Instructors
                rg_Instructors.DataSource = Detail.LoadInstructors();
                rg_Instructors.DataBind();
            }
        }
        #endregion



        #region INSTRUCTORS
        protected void rg_Instructors_ItemCommand(object sender, GridCommandEventArgs e)
        {
            // Starts an add: LoadInstructors(true) inserts a blank row at once. Hiding the add,
            // edit and delete controls keeps the user to one pending row at a time.
            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                //Add New Instructor
                LoadInstructors(true);

                //Hide Add Button
                rg_Instructors.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_Instructors.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_Instructors.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_Instructors.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_Instructors.MasterTableView.Rebind();
            }

            // Stores the row's key in pInstructorID so UpdateInstructors and the Cancel branch act
            // on this instructor.
            if (e.CommandName.ToString().Equals("Edit"))
            {
                //Edit Row
                pInstructorID = Convert.ToInt32(this.rg_Instructors.MasterTableView.DataKeyValues[e.Item.ItemIndex]["InstructorID"]);
                LoadInstructors(false);

                //Hide Edit and Delete Columns
                this.rg_Instructors.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                this.rg_Instructors.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_Instructors.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_Instructors.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_Instructors.MasterTableView.Rebind();
            }

            // DeleteInstructors may refuse and show an alert, but the grid is reloaded and the
            // edit and delete columns are restored either way.
            if (e.CommandName.ToString().Equals("Delete"))
            {
                //Delete Row
                int instructorID = Convert.ToInt32(this.rg_Instructors.MasterTableView.DataKeyValues[e.Item.ItemIndex]["InstructorID"]);
                DeleteInstructors(instructorID);
                LoadInstructors(false);
                this.rg_Instructors.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                this.rg_Instructors.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_Instructors.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_Instructors.MasterTableView.Rebind();
            }

            // When validation fails, the command is cancelled so the row stays in edit mode with
            // the user's input.
            if (e.CommandName.ToString().Equals("Update"))
            {
                //Update Row
                bool Success = UpdateInstructors(e.Item);
                if (Success)
                {
                    LoadInstructors(false);
                    this.rg_Instructors.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    this.rg_Instructors.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    this.rg_Instructors.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    // A row found in Items is switched out of edit mode by index. An item with a
                    // negative index is switched directly.
                    if (e.Item.ItemIndex >= 0)
                    {
                        rg_Instructors.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    }
                    else
                    {
                        e.Item.Edit = false;
                    }
                    rg_Instructors.MasterTableView.TableLayout = GridTableLayout.Fixed;
                    rg_Instructors.MasterTableView.Rebind();
                }
                else
                {
                    e.Canceled = true;
                }
            }

            // Reads the current row back to tell a fresh blank insert from a real instructor. Both
            // names empty means the row came from InitInsert and was never saved, so it is deleted
            // rather than left as an empty record.
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                string Tablename = "generalstore_community_education_instructors";

                //Determine if new row
                DataTable UpdateDT = DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName FROM " + Tablename + " WHERE InstructorID = " + pInstructorID + ";");
                if (UpdateDT.Rows[0]["FirstName"].ToString() == "" && UpdateDT.Rows[0]["LastName"].ToString() == "")
                {
                    DataAccess.RunNonQueryTransaction("DELETE FROM " + Tablename + " WHERE InstructorID = " + pInstructorID + ";");
                }

                //Cancel Row
                LoadInstructors(false);
                this.rg_Instructors.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                this.rg_Instructors.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                this.rg_Instructors.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_Instructors.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_Instructors.MasterTableView.Rebind();
            }
        }
        /// <summary>
        /// Rebinds the grid from freshly loaded data. With add_row true, it then inserts an empty
        /// instructor stamped with the cleaned session user name and the current time. The new
        /// identity goes into pInstructorID, which is the row that Update and Cancel act on later.
        /// </summary>
        protected void LoadInstructors(bool add_row)
        {
            string clientName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            //Update Instructors
            DataTable Instructors = Detail.LoadInstructors();
            rg_Instructors.DataSource = Instructors;
            rg_Instructors.DataBind();
            rg_Instructors.MasterTableView.Rebind();

            //Add Row
            if (add_row == true)
            {
                string strSQL = "INSERT INTO generalstore_community_education_instructors" + "(FirstName , MiddleName , LastName , Email , Phone , UpdateUsername , UpdateDate) " +
                    "VALUES ( '' , '' , '' , '' , '' , '" + clientName + "' , NOW());";
                pInstructorID = DataAccess.RunInsertTranReturnIdentity(strSQL);
                // Clears any rows left in edit mode so the new blank row is the only one pending.
                rg_Instructors.EditIndexes.Clear();
                this.rg_Instructors.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                this.rg_Instructors.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_Instructors.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_Instructors.MasterTableView.Rebind();
            }
        }
        /// <summary>
        /// Deletes only when no row in generalstore_community_education references the instructor.
        /// Otherwise it shows an alert and returns without reloading the grid here.
        /// </summary>
        protected void DeleteInstructors(int id)
        {
            //Determine if Used In community education

            DataTable UsedDT = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM generalstore_community_education WHERE InstructorID = " + id + ";");
            if (UsedDT.Rows.Count == 0)
            {
                //Delete Row
                DataAccess.RunNonQueryTransaction("DELETE FROM generalstore_community_education_instructors WHERE InstructorID = " + id + ";");
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UsedScript", "<script language='javascript'>alert('This instructor cannot be deleted because they are assigned to at least one class. Remove this instructor from all classes in order to delete them.'); </script>", false);
                return;
            }

            LoadInstructors(false);
        }
        /// <summary>
        /// Reads the edit controls from the grid item but writes to the row in pInstructorID, not
        /// to the item's own data key. Returns true after saving and false after showing an alert.
        /// </summary>
        protected bool UpdateInstructors(GridItem itemRow)
        {
            string clientName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
            string Tablename = "generalstore_community_education_instructors";
            int instructorID = pInstructorID;

            var txtFirstName = (TextBox)itemRow.FindControl("txt_FirstName");
            var txtMiddleName = (TextBox)itemRow.FindControl("txt_MiddleName");
            var txtLastName = (TextBox)itemRow.FindControl("txt_LastName");
            var txtEmail = (TextBox)itemRow.FindControl("txt_Email");
            var txtPhone = (TextBox)itemRow.FindControl("txt_Phone");

            string FirstName = txtFirstName.Text;
            string MiddleName = txtMiddleName.Text;
            string LastName = txtLastName.Text;
            string Email = txtEmail.Text;
            string Phone = txtPhone.Text;

            //Validate Required Fields
            bool Save = true;
            if (FirstName.Trim() == "")
            {
                Save = false;
            }
            if (LastName.Trim() == "")
            {
                Save = false;
            }
            if (Email.Trim() == "")
            {
                Save = false;
            }

            if (Save == true)
            {
                //Save Data
                string StrSql = "UPDATE " + Tablename + " SET " +
                       "FirstName = '" + Common_thread_safe.StringCleaner(FirstName) + "' , " +
                       "MiddleName = '" + Common_thread_safe.StringCleaner(MiddleName) + "' , " +
                       "LastName = '" + Common_thread_safe.StringCleaner(LastName) + "' , " +
                       "Email = '" + Common_thread_safe.StringCleaner(Email) + "' , " +
                       "Phone = '" + Common_thread_safe.StringCleaner(Phone) + "' , " +
                       "UpdateUsername = '" + Common_thread_safe.StringCleaner(clientName) + "' , " +
                       "UpdateDate = NOW()" +
                       " WHERE InstructorID = " + instructorID + ";";

                DataAccess.RunNonQueryTransaction(StrSql);

                return true;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankBrandNameScript", "<script language='javascript'>alert('Enter a first name, last name, and email for this instructor.'); </script>", false);
                return false;
            }
        }
        /// <summary>
        /// Reads every instructor by stored SortOrder and renumbers them 1..n in that order, so
        /// gaps in the stored values are closed. An empty table gives an empty list.
        /// </summary>
        public static IList<SortOrderList> LoadCurrentCommunityEducationInstructorsSortOrder()
        {
            string Tablename = "generalstore_community_education_instructors";
            DataTable SortOrderDT = DataAccess.RunSqlQuerywithDataTable("SELECT SortOrder , InstructorID FROM " + Tablename + " ORDER BY SortOrder;");
            List<SortOrderList> Instructors = new List<SortOrderList>();
            if (SortOrderDT.Rows.Count > 0)
            {
                int i = 1;
                foreach (DataRow r in SortOrderDT.Rows)
                {
                    SortOrderList oSortOrderList = new SortOrderList();
                    oSortOrderList.InstructorID = Convert.ToInt32(r["InstructorID"]);
                    oSortOrderList.SortOrder = i;
                    Instructors.Add(oSortOrderList);
                    i = i + 1;
                }
            }
            return Instructors;
        }
        /// <summary>
        /// Acts only on a drop onto a row of this same grid, not onto an HTML element. The list is
        /// in order across all pages, while ItemIndex values are positions on the current page.
        /// </summary>
        protected void rg_Instructors_RowDrop(object sender, GridDragDropEventArgs e)
        {
            if (string.IsNullOrEmpty(e.HtmlElement) && e.DestDataItem != null && e.DraggedItems[0].OwnerGridID == rg_Instructors.ClientID)
            {
                IList<SortOrderList> PCEvents = LoadCurrentCommunityEducationInstructorsSortOrder();
                SortOrderList prevHolder = GetOrder(PCEvents, Convert.ToInt32((((GridEditableItem)e.DestDataItem).GetDataKeyValue("InstructorID").ToString())));

                // Adjusts the target so the moved entry lands on the chosen side of the drop row
                // after it is removed from the list. Example with order A,B,C,D: dragging A (index
                // 0) Above C (index 2) gives destIndex 1. Removing A leaves B,C,D, and inserting
                // at 1 gives B,A,C,D. Dragging D (index 3) Below B (index 1) gives destIndex 2,
                // which gives A,B,D,C.
                int destIndex = PCEvents.IndexOf(prevHolder);

                if (e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                {
                    destIndex -= 1;
                }
                if (e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                {
                    destIndex += 1;
                }

                List<SortOrderList> sourceApplicationList = new List<SortOrderList>();
                int CommunityInstructorID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("InstructorID").ToString());
                // Only the first dragged item is moved. If its ID is not found, the list is saved
                // unchanged.
                SortOrderList p = GetOrder(PCEvents, CommunityInstructorID);

                if (p != null)
                {
                    sourceApplicationList.Add(p);
                }

                foreach (SortOrderList item in sourceApplicationList)
                {
                    PCEvents.Remove(item);
                    PCEvents.Insert(destIndex, item);
                }
                SaveSortOrder(PCEvents, Convert.ToInt16(GeneralStoreSortOrderSelection.CommunityEducationInstructors));

                //Rebind grid
                LoadInstructors(false);

                // Turns the list-wide index into a row position on the current page. For example,
                // page size 10 on the second page (index 1) with destIndex 13 selects row 3.
                int destinationPage = destIndex - (rg_Instructors.PageSize * rg_Instructors.CurrentPageIndex);
                GridItem selectItem = e.DestinationTableView.Items[destinationPage];
                selectItem.Selected = true;
            }
        }
        protected void rg_Instructors_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Adds a client-side confirmation to each data row's delete button. Returning the
            // function's result from onclick lets the postback go ahead only when it returns true.
            GridDataItem item = e.Item as GridDataItem;
            if (item != null)
            {
                var confirmButton = (ImageButton)item["DeleteCommandColumn"].Controls[0];
                if (confirmButton != null)
                {
                    confirmButton.Attributes.Add("OnClick", "return AreYouSureDelete()");
                }
            }

            // Puts the cursor in the first-name box of a row in edit mode.
            GridEditableItem editedItem = e.Item as GridEditableItem;
            if (editedItem != null)
            {
                TextBox txtFirstName = (TextBox)editedItem.FindControl("txt_FirstName");
                if (txtFirstName != null)
                {
                    txtFirstName.Focus();
                }
            }
        }
        #endregion



        #region BREADCRUMBS
        /// <summary>
        /// Builds a three-level trail from relative page URLs and binds it to the repeater. Each
        /// row's OnClick holds script that changes window.location.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            //Make breadcrumbs
            DataTable BreadCrumbs = new DataTable();
            BreadCrumbs.Columns.Add("Breadcrumb", typeof(string));
            BreadCrumbs.Columns.Add("OnClick", typeof(string));

            DataRow newRow = BreadCrumbs.NewRow();
            newRow["Breadcrumb"] = "General Store";
            newRow["OnClick"] = "window.location.href='../../general_store_landing.aspx';";//have to give this a value or it can't be bound as an attribute in the repeater, for some reason
            BreadCrumbs.Rows.Add(newRow);

            newRow = BreadCrumbs.NewRow();
            newRow["Breadcrumb"] = "Products";
            newRow["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
            BreadCrumbs.Rows.Add(newRow);

            newRow = BreadCrumbs.NewRow();
            newRow["Breadcrumb"] = "Instructors";
            newRow["OnClick"] = "window.location.href='general_store_community_ed_instructors.aspx';";
            BreadCrumbs.Rows.Add(newRow);

            rpt_Breadcrumbs.DataSource = BreadCrumbs;
            rpt_Breadcrumbs.DataBind();
        }
        #endregion

     }
}
