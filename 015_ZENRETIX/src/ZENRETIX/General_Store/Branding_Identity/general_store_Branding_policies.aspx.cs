/*
 * Backs an ASP.NET Web Forms page that edits the store's returns-and-exchanges and order-pickup
 * texts and manages a Telerik RadGrid of FAQ entries kept in the generalstore_faqs table. The
 * first request loads the settings and the FAQ list; later postbacks arrive through the grid's
 * command, data-bound and row-drop events. These write to the database with SQL text and then
 * rebind the grid through LoadFAQs. Drag-and-drop reordering reads the current FAQ order, moves
 * the dragged entry in memory and writes SortOrder 1..n back through SaveSortOrder, which holds
 * the same renumbering for many other store tables. The save button writes both policy texts
 * together with the session user's name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using TelmeLio;
using static TelmeLio.DataAccess;
using GalmeNia;
using static IxlaRex.GeneralStore;
using static IxlaRex.GeneralStore.Detail;
using static System.Convert;

namespace ZENRETIX.General_Store.Branding_Identity
{
    public class general_store_Branding_policies : System.Web.UI.Page
    {
        /// <summary>
        /// Control fields matched by ID to server controls in the page markup. rg_faqs, the two
        /// policy text boxes, up_customer_service and rpt_Breadcrumbs are the ones this code reads
        /// or drives; the labels are only declared here.
        /// </summary>
        protected Repeater rpt_Breadcrumbs;
        protected Label lbl_page_title;
        protected Label lbl_note;
        protected UpdatePanel up_customer_service;
        protected Label lbl_Policies;
        protected Label lbl_Policies_Description;
        protected Label lbl_returns_and_exchanges;
        protected Label lbl_returns_and_exchanges_description;
        protected TextBox txt_returns_and_exchanges;
        protected Label lbl_order_pickup;
        protected Label lbl_order_pickup_description;
        protected TextBox txt_order_pickup;
        protected Label lbl_FAQsTitle;
        protected Label lbl_FAQsDescription;
        protected Label lbl_faqs;
        protected RadGrid rg_faqs;
        protected Button btn_save_cs;

        /// <summary>
        /// Question ID of the FAQ row last chosen for edit or delete, held as a string in ViewState
        /// so it survives postbacks. It reads "0" until it is first set. The Delete command sets it
        /// and then passes it straight to rg_schedules_RowDeleting.
        /// </summary>
        public string pRowKey
        {
            get
            {
                return this.ViewState["pRowKey"] == null ? "0" : (string)this.ViewState["pRowKey"];
            }
            set
            {
                this.ViewState["pRowKey"] = value;
            }
        }

        /// <summary>
        /// Selects which table SaveSortOrder renumbers; the integer values are matched against its
        /// switch cases, so a value and its case must change together. This page only passes FAQ
        /// (13). Attribute (1) has no case, so passing it writes nothing.
        /// </summary>
        public enum GeneralStoreSortOrderSelection : int
        {
            InventoryItem = 0,
            Attribute = 1,
            Category = 2,
            Collections = 3,
            Pricing = 4,
            Photos = 5,
            Brands = 6,
            ApparelDisplay = 7,
            AccessoriesDisplay = 8,
            CommunityEducationDisplay = 9,
            EventDisplay = 10,
            FundraiserDisplay = 11,
            CommunityEducation = 12,
            FAQ = 13,
            CommunityEducationTypes = 14,
            CommunityEducationInstructors = 15,
            CommunityEducationLocations = 16,
            CommunityEducationSessions = 17,
            Fundraiser = 18,
            Products = 19,
            Events = 20,
            AddOns = 21
        }

        /// <summary>
        /// One entry in an ordered list handed to SaveSortOrder and searched by GetOrder. Each list
        /// fills only the ID field for its own table, plus SortOrder; every other int field keeps
        /// its default of 0. For example, the FAQ entries built by LoadCurrentFAQsSortOrder set
        /// only QuestionID and SortOrder.
        /// </summary>
        public class SortOrderList
        {
            public int InventoryItemID;
            public int categoryID;
            public int SortOrder;
            public int AttributeID;
            public int GenderID;
            public int CategorySubID;
            public int CollectionID;
            public int PricingID;
            public int PhotoID;
            public int BrandID;
            public int CommunityEducationDisplayCategoryID;
            public int EventsDisplayCategoryID;
            public int FundraisingDisplayCategoryID;
            public int CommunityEducationID;
            public int ApparelDisplayCategoryID;
            public int AccessoriesDisplayCategoryID;
            public int QuestionID;
            public int TypeID;
            public int InstructorID;
            public int LocationID;
            public int SessionID;
            public int FundraiserID;
            public int ProductID;
            public int EventID;
            public int AddOnID;
        }

        /// <summary>
        /// Data is loaded only on the first request. On a postback the text boxes already hold the
        /// posted values when Page_Load runs, before the click handler. Reloading here would
        /// overwrite the user's edits with the stored text before btn_save_cs_Click reads them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                SetBreadcrumbs();
                LoadGeneralSettings();
            }
        }

        /// <summary>
        /// Fills the two policy text boxes from the first row of the settings table, then binds the
        /// FAQ grid. If the settings query returns no rows, the boxes keep their markup defaults
        /// and the FAQ grid is still loaded.
        /// </summary>
        protected void LoadGeneralSettings()
        {
            // A new MySqlConnection is built from ConnectionString() and handed to
            // LoadGeneralStoreSettings, which runs the query.
            DataTable dt = LoadGeneralStoreSettings(new MySqlConnection(ConnectionString()));

            if (dt.Rows.Count > 0)
            {
                txt_returns_and_exchanges.Text = dt.Rows[0]["ReturnsAndExchanges"].ToString();
                txt_order_pickup.Text = dt.Rows[0]["OrderPickup"].ToString();
            }

            LoadFAQs(false);
        }

        /// <summary>
        /// Rebinds the FAQ grid from LoadFrequentlyAskedQuestions. Every command handler calls it
        /// to refresh the grid after a change, and it is also called after every database write.
        /// With add_row true it also clears any open edit rows and hides the edit and delete
        /// columns, so only the insert form is active. It always ends by refreshing
        /// up_customer_service, so the new grid markup is sent back during a partial postback.
        /// </summary>
        protected void LoadFAQs(bool add_row)
        {
            DataTable dt = LoadFrequentlyAskedQuestions();
            // The DataTable set as DataSource is what rg_faqs_ItemDataBound later reads through
            // DataRowView, so the data source must stay a DataTable.
            rg_faqs.DataSource = dt;
            rg_faqs.DataBind();

            rg_faqs.MasterTableView.Rebind();

            if (add_row)
            {
                // Clearing EditIndexes closes any row left open for editing, so an existing row
                // and the insert form are never open at the same time.
                rg_faqs.EditIndexes.Clear();
                rg_faqs.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_faqs.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_faqs.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_faqs.MasterTableView.Rebind();
            }

            up_customer_service.Update();
        }

        /// <summary>
        /// Runs for each grid item as it binds and enforces the IsRequired flag of the FAQ data. A
        /// required FAQ gets a disabled delete button in its normal row. When it is open for
        /// editing, its question text box is disabled, while its answer stays editable. Items
        /// without a data row, such as headers, are skipped by the type checks.
        /// </summary>
        protected void rg_faqs_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // The IsRequired cast assumes the column exists and is never DBNull; the delete button
            // is taken as the first control of DeleteCommandColumn's cell.
            if (e.Item is GridDataItem dataBoundItem && (bool)((DataRowView)e.Item.DataItem)["IsRequired"])
            {
                ImageButton deleteButton = (ImageButton)((GridEditableItem)dataBoundItem)["DeleteCommandColumn"].Controls[0];
                deleteButton.Enabled = false;
            }

            // This edit-mode check is separate from the one above, because a row shown in edit
            // mode is also a GridDataItem and may pass both.
            GridEditableItem editedItem = e.Item as GridEditableItem;
            if (editedItem != null && editedItem.IsInEditMode == true)
            {
                // IsItemInserted is true while the insert form is showing. In that case the item
                // has no existing data row to check, so only edits of existing rows are tested.
                if (editedItem.OwnerTableView.IsItemInserted == false)
                {
                    DataRowView draview = (DataRowView)e.Item.DataItem;

                    TextBox relatedTextbox;
                    relatedTextbox = (TextBox)e.Item.FindControl("txt_faq_question");

                    if ((bool)draview["IsRequired"])
                    {
                        relatedTextbox.Enabled = false;                        
                    }
                }
            }
        }

        /// <summary>
        /// Handles a drag-and-drop reorder inside the FAQ grid. An empty HtmlElement means the row
        /// was dropped on a grid row rather than on another page element. A drop is accepted only
        /// when it lands on a data item and the first dragged row came from this same grid. The
        /// order is rebuilt from the database, not from the grid, so the stored order and the row
        /// IDs always agree before the move.
        /// </summary>
        protected void rg_faqs_RowDrop(object sender, GridDragDropEventArgs e)
        {
            if (string.IsNullOrEmpty(e.HtmlElement))
            {
                if (e.DestDataItem != null && e.DraggedItems[0].OwnerGridID == rg_faqs.ClientID)
                {
                    // The list comes back in SortOrder order and is renumbered 1..n, so a list
                    // position is the row's rank across all pages.
                    IList<SortOrderList> sortOrderList = LoadCurrentFAQsSortOrder();

                    // IndexOf gives the destination's position in the full list, or -1 if GetOrder
                    // finds no entry for the destination ID.
                    SortOrderList listedOrder = GetOrder(sortOrderList, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("QuestionID").ToString()));
                    int destOrder = sortOrderList.IndexOf(listedOrder);
                    // The move removes the dragged row before inserting it, which shifts every
                    // later index down by one; the two adjustments correct for this. Example with
                    // [A,B,C,D]: dragging A (0) Above D (3) gives destOrder 3-1 = 2. After removal
                    // the list is [B,C,D], and inserting at 2 gives [B,C,A,D], so A sits just
                    // above D.
                    if (e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                    {
                        destOrder--;
                    }

                    // Example with [A,B,C,D]: dragging D (3) Below A (0) gives destOrder 0+1 = 1.
                    // After removal the list is [A,B,C], and inserting at 1 gives [A,D,B,C], so D
                    // sits just below A.
                    if (e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                    {
                        destOrder++;
                    }
                    //Perform reordering
                    List<SortOrderList> draggedOrders = new List<SortOrderList>();
                    // Only the first dragged item is used, so this list holds at most one entry
                    // and multi-row drags move just that row.
                    int draggedOrderID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("QuestionID").ToString());

                    // The dragged ID may not be found; then nothing is moved, but the current
                    // order is still written back, renumbered 1..n.
                    SortOrderList draggedOrder = GetOrder(sortOrderList, draggedOrderID);
                    if (draggedOrder != null)
                    {
                        draggedOrders.Add(draggedOrder);
                    }

                    //Re-arrange the initial order list
                    foreach (SortOrderList list in draggedOrders)
                    {
                        // Remove must come before Insert, because destOrder was computed as the
                        // index after the dragged row leaves the list.
                        sortOrderList.Remove(list);
                        sortOrderList.Insert(destOrder, list);
                    }
                    //Save new order in database
                    SaveSortOrder(sortOrderList, Convert.ToInt16(GeneralStoreSortOrderSelection.FAQ));
                    // The grid is rebound from the database so that the new order shows at once.
                    DataTable faq_dt = LoadFrequentlyAskedQuestions();
                    rg_faqs.DataSource = faq_dt;
                    rg_faqs.DataBind();

                    // Turns the global list position into an index on the current page before
                    // selecting the moved row. Example: with PageSize 10 on the second page
                    // (CurrentPageIndex 1), destOrder 12 gives 12 - 10 = 2, the third row shown.
                    int uncoveredIndex = destOrder - (rg_faqs.PageSize * rg_faqs.CurrentPageIndex);
                    (e.DestinationTableView.Items[uncoveredIndex]).Selected = true;
                }
            }
        }

        /// <summary>
        /// Central dispatcher for the FAQ grid's built-in commands. Each branch reloads or rebinds
        /// the grid and sets which columns and buttons show, so only one kind of change is active
        /// at a time. The command names are matched as exact strings, and any one name takes at
        /// most one branch.
        /// </summary>
        protected void rg_faqs_ItemCommand(object sender, GridCommandEventArgs e)
        {
            // Opens the insert form. The add button and the edit and delete columns are hidden
            // until Update or Cancel restore them.
            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                LoadFAQs(true);
                rg_faqs.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_faqs.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_faqs.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_faqs.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_faqs.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Edit"))
            {
                // The grid is reloaded before the row is switched to edit mode, so the index
                // points at the freshly bound item.
                LoadFAQs(false);
                rg_faqs.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_faqs.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_faqs.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_faqs.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_faqs.MasterTableView.Rebind();
                // DataKeyValues is indexed by the clicked item's position on the page, so this
                // gives the QuestionID of the row being edited.
                pRowKey = rg_faqs.MasterTableView.DataKeyValues[e.Item.ItemIndex]["QuestionID"].ToString();
            }

            if (e.CommandName.ToString().Equals("Delete"))
            {
                // The key is read before anything is deleted or rebound, while the clicked item's
                // index still points at the right row.
                pRowKey = rg_faqs.MasterTableView.DataKeyValues[e.Item.ItemIndex]["QuestionID"].ToString();

                rg_schedules_RowDeleting(pRowKey);

                LoadFAQs(false);
                rg_faqs.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_faqs.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_faqs.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_faqs.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Update"))
            {
                // rg_faqs_RowUpdating does the insert or update and closes edit mode itself; the
                // steps below also end edit mode on the clicked item and show the add button
                // again.
                rg_faqs_RowUpdating(e, e.Item);
                rg_faqs.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                // An existing row has a page index of 0 or more; the insert form's item does not,
                // so it is closed through the item itself.
                if (e.Item.ItemIndex >= 0)
                {
                    rg_faqs.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                }
                else
                {
                    e.Item.Edit = false;
                }
                rg_faqs.MasterTableView.Rebind();
                rg_faqs.Rebind();
                // A refresh of the update panel is requested so that the closed form and the
                // refreshed rows reach the browser on a partial postback.
                up_customer_service.Update();
            }

            if (e.CommandName.ToString().Equals("Cancel"))
            {
                // Cancel restores the normal view: the grid is reloaded from the database, the
                // edit and delete columns return, and the add button is shown again.
                LoadFAQs(false);
                rg_faqs.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_faqs.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_faqs.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_faqs.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_faqs.MasterTableView.Rebind();
            }
        }

        /// <summary>
        /// Saves the FAQ form of itemRow, choosing between update and insert by the item's index.
        /// An existing row, with index 0 or more, is updated by the QuestionID from its hidden
        /// field. The insert form's item has a negative index and creates a new row. Question and
        /// answer text go through StringCleaner before being placed inside the quoted SQL values.
        /// Afterwards the grid is reloaded and every row is taken out of edit mode.
        /// </summary>
        protected void rg_faqs_RowUpdating(GridCommandEventArgs Event, GridItem itemRow)
        {
            string tableName = "generalstore_faqs";

            string question_id = ((HiddenField)itemRow.FindControl("hdn_question_id")).Value;
            string faq_question = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_faq_question")).Text);
            string faq_answer = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_faq_answer")).Text);

            if (itemRow.ItemIndex >= 0)
            {
                // If the hidden field does not parse as an int, questionIdValue stays 0 and the
                // UPDATE's WHERE clause uses QuestionID = 0.
                int.TryParse(question_id, out int questionIdValue);

                RunNonQueryTransaction(

                    "UPDATE " + tableName +
                    " SET   Question= '" + faq_question + "', Answer = '" + faq_answer + "'" +
                    " WHERE QuestionID = " + questionIdValue.ToString() + ";");

            }
            else
            {
                // The new ID is the largest QuestionID plus one. On an empty table max() returns
                // NULL, which gives an empty string, so the counter stays 0 and the first row gets
                // ID 1. Example: existing IDs 3, 8 and 5 give 8 + 1 = 9.
                short question_id_inc = 0;

                //Determine ID of new row to create
                DataTable dt = RunSqlQuerywithDataTable(
                "SELECT " +
                "   max(QuestionID) as MaxQuestionID " +
                "FROM " + tableName + ";");
                if (dt.Rows.Count == 1 && !string.IsNullOrEmpty(dt.Rows[0]["MaxQuestionID"].ToString()))
                {
                    // The stored maximum must fit in a 16-bit signed value; Convert.ToInt16 throws
                    // OverflowException for anything above 32767.
                    question_id_inc = Convert.ToInt16(dt.Rows[0]["MaxQuestionID"].ToString());

                }
                question_id_inc++;

                RunNonQueryTransaction(
                "INSERT INTO " + tableName +
                    " ( QuestionID , Question , Answer )" +
               " VALUES (" + question_id_inc.ToString() +
                        ", '" + faq_question +
                        "', '" + faq_answer + "');");
            }
            LoadFAQs(false);
            // After the reload, any item still in edit mode is closed so the grid returns to its
            // read-only view.
            foreach (GridItem item in rg_faqs.Items)
            {
            if (item is GridEditableItem && item.IsInEditMode)
            {
                item.Edit = false;
            }
            }
            rg_faqs.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_faqs.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rg_faqs.MasterTableView.Rebind();
            // TableLayout is set after the Rebind here; the grid picks it up on its next render.
            rg_faqs.MasterTableView.TableLayout = GridTableLayout.Auto;
        }

        /// <summary>
        /// Deletes one FAQ by the question ID string it receives and rebinds the grid. The string
        /// goes into the SQL unquoted, so it must be a plain number such as the QuestionID data key
        /// the Delete command passes.
        /// </summary>
        protected void rg_schedules_RowDeleting(string question_id)
        {
            string tableName = "generalstore_faqs";

            RunNonQueryTransaction(
                "DELETE FROM " + tableName +
                " WHERE QuestionID = " + question_id + ";");

            LoadFAQs(false);
        }

        /// <summary>
        /// Reads every FAQ's QuestionID in SortOrder order and numbers the entries 1..n by
        /// position, whatever values are stored. Example: stored SortOrder values 2, 5 and 9 become
        /// 1, 2 and 3. Rows with equal SortOrder come back in an order the query does not fix. With
        /// no rows, an empty list is returned.
        /// </summary>
        public static IList<SortOrderList> LoadCurrentFAQsSortOrder()
        {
            DataTable dt = RunSqlQuerywithDataTable(
                "SELECT SortOrder , QuestionID " +
                "FROM generalstore_faqs " +
                "ORDER BY SortOrder;");

            List<SortOrderList> current_list = new List<SortOrderList>();

            if (dt.Rows.Count > 0)
            {
                int count = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    SortOrderList sortOrderList = new SortOrderList
                    {
                        QuestionID = Convert.ToInt32(dr["QuestionID"]),
                        SortOrder = count
                    };

                    current_list.Add(sortOrderList);

                    count++;
                }
            }

            return current_list;
        }

        /// <summary>
        /// Writes a new order to the table chosen by isInventory, a GeneralStoreSortOrderSelection
        /// value. Every case numbers entries 1..n by their position in newSortOrderList and keys
        /// each UPDATE on that table's own ID field of the entry. All statements are joined into
        /// one string and passed to a single RunNonQueryTransaction call. An empty list builds an
        /// empty string, so no call is made, and a value with no case does nothing.
        /// </summary>
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList, int isInventory)
        {
            switch (isInventory)
            {
                case (int)GeneralStoreSortOrderSelection.InventoryItem:
                    string itemTable = "generalstore_inventory_items";
                    int itemOrder = 1;
                    string updateItemOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        // The inventory and category cases also stamp UpdateDate with NOW(); the
                        // other cases only set SortOrder.
                        updateItemOrder = updateItemOrder + "UPDATE " + itemTable +
                            " SET SortOrder = " + itemOrder.ToString() + " , UpdateDate = NOW()" +
                            " WHERE ItemID = " + sol.InventoryItemID.ToString() + ";";
                        itemOrder++;
                    }

                    if (updateItemOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateItemOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.Category:
                    string categoryTable = "generalstore_categories";
                    int categoryOrder = 1;
                    string updateCategoryOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateCategoryOrder = updateCategoryOrder + "UPDATE " + categoryTable +
                            " SET SortOrder = " + categoryOrder.ToString() + " , UpdateDate = NOW()" +
                            " WHERE CategoryID = " + sol.categoryID.ToString() + ";";
                        categoryOrder++;
                    }

                    if (updateCategoryOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateCategoryOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.Collections:
                    string collectionsTable = "generalstore_item_collections";
                    int collectionsOrder = 1;
                    string updateCollectionOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateCollectionOrder = updateCollectionOrder + "UPDATE " + collectionsTable +
                            " SET SortOrder = " + collectionsOrder.ToString() +
                            " WHERE CollectionID = " + sol.CollectionID.ToString() + ";";
                        collectionsOrder++;
                    }

                    if (updateCollectionOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateCollectionOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.Pricing:
                    string pricingTable = "generalstore_item_pricing";
                    int pricingOrder = 1;
                    string updatePricingOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updatePricingOrder = updatePricingOrder + "UPDATE " + pricingTable +
                            " SET SortOrder = " + pricingOrder.ToString() +
                            " WHERE PricingID = " + sol.PricingID.ToString() + ";";
                        pricingOrder++;
                    }

                    if (updatePricingOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updatePricingOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.Photos:
                    string photosTable = "generalstore_item_photos";
                    int photosOrder = 1;
                    string updatePhotoOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updatePhotoOrder = updatePhotoOrder + "UPDATE " + photosTable +
                            " SET SortOrder = " + photosOrder.ToString() +
                            " WHERE PhotoID = " + sol.PhotoID.ToString() + ";";
                        photosOrder++;
                    }

                    if (updatePhotoOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updatePhotoOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.Brands:
                    string brandsTable = "generalstore_item_brands";
                    int brandsOrder = 1;
                    string updateBrandsOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateBrandsOrder = updateBrandsOrder + "UPDATE " + brandsTable +
                            " SET SortOrder = " + brandsOrder.ToString() +
                            " WHERE BrandID = " + sol.BrandID.ToString() + ";";
                        brandsOrder++;
                    }

                    if (updateBrandsOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateBrandsOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.ApparelDisplay:
                    int apparelDisplayOrder = 1;
                    string updateApparelDisplayOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateApparelDisplayOrder = updateApparelDisplayOrder + "UPDATE generalstore_apparel_display" +
                            " SET SortOrder = " + apparelDisplayOrder.ToString() +
                            " WHERE ApparelDisplayCategoryID = " + sol.ApparelDisplayCategoryID.ToString() + ";";
                        apparelDisplayOrder++;
                    }

                    if (updateApparelDisplayOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateApparelDisplayOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.AccessoriesDisplay:
                    int accessoriesDisplayOrder = 1;
                    string updateAccessoriesDisplayOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateAccessoriesDisplayOrder = updateAccessoriesDisplayOrder + "UPDATE generalstore_accessories_display" +
                            " SET SortOrder = " + accessoriesDisplayOrder.ToString() +
                            " WHERE AccessoriesDisplayCategoryID = " + sol.AccessoriesDisplayCategoryID.ToString() + ";";
                        accessoriesDisplayOrder++;
                    }

                    if (updateAccessoriesDisplayOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateAccessoriesDisplayOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.CommunityEducationDisplay:
                    int communityEducationDisplayOrder = 1;
                    string updateCommunityEducationDisplayOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateCommunityEducationDisplayOrder = updateCommunityEducationDisplayOrder + "UPDATE generalstore_community_education_display" +
                            " SET SortOrder = " + communityEducationDisplayOrder.ToString() +
                            " WHERE CommunityEducationDisplayCategoryID = " + sol.CommunityEducationDisplayCategoryID.ToString() + ";";
                        communityEducationDisplayOrder++;
                    }

                    if (updateCommunityEducationDisplayOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateCommunityEducationDisplayOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.EventDisplay:
                    int eventDisplayOrder = 1;
                    string updateEventDisplayOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateEventDisplayOrder = updateEventDisplayOrder + "UPDATE generalstore_events_display" +
                            " SET SortOrder = " + eventDisplayOrder.ToString() +
                            " WHERE EventsDisplayCategoryID = " + sol.EventsDisplayCategoryID.ToString() + ";";
                        eventDisplayOrder++;
                    }

                    if (updateEventDisplayOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateEventDisplayOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.FundraiserDisplay:
                    int fundraiserDisplayOrder = 1;
                    string updateFundraiserDisplayOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateFundraiserDisplayOrder = updateFundraiserDisplayOrder + "UPDATE generalstore_fundraising_display" +
                            " SET SortOrder = " + fundraiserDisplayOrder.ToString() +
                            " WHERE FundraisingDisplayCategoryID = " + sol.FundraisingDisplayCategoryID.ToString() + ";";
                        fundraiserDisplayOrder++;
                    }

                    if (updateFundraiserDisplayOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateFundraiserDisplayOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.CommunityEducation:
                    int communityEducationOrder = 1;
                    string updateCommunityEducationOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateCommunityEducationOrder = updateCommunityEducationOrder + "UPDATE generalstore_community_education" +
                            " SET SortOrder = " + communityEducationOrder.ToString() +
                            " WHERE CommunityEducationID = " + sol.CommunityEducationID.ToString() + ";";
                        communityEducationOrder++;
                    }

                    if (updateCommunityEducationOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateCommunityEducationOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.FAQ:
                    int faqOrder = 1;
                    string updateFAQOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        // Example: entries for questions 5 then 2 build "UPDATE generalstore_faqs
                        // SET SortOrder = 1 WHERE QuestionID = 5;UPDATE generalstore_faqs SET
                        // SortOrder = 2 WHERE QuestionID = 2;".
                        updateFAQOrder = updateFAQOrder + "UPDATE generalstore_faqs" +
                            " SET SortOrder = " + faqOrder.ToString() +
                            " WHERE QuestionID = " + sol.QuestionID.ToString() + ";";
                        faqOrder++;
                    }

                    if (updateFAQOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateFAQOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.CommunityEducationTypes:
                    int communityEducationTypesOrder = 1;
                    string updateCommunityEducationTypesOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateCommunityEducationTypesOrder = updateCommunityEducationTypesOrder + "UPDATE generalstore_community_education_types" +
                            " SET SortOrder = " + communityEducationTypesOrder.ToString() +
                            " WHERE TypeID = " + sol.TypeID.ToString() + ";";
                        communityEducationTypesOrder++;
                    }

                    if (updateCommunityEducationTypesOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateCommunityEducationTypesOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.CommunityEducationInstructors:
                    int communityEducationInstructorsOrder = 1;
                    string updateCommunityEducationInstructorsOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateCommunityEducationInstructorsOrder = updateCommunityEducationInstructorsOrder + "UPDATE generalstore_community_education_instructors" +
                            " SET SortOrder = " + communityEducationInstructorsOrder.ToString() +
                            " WHERE InstructorID = " + sol.InstructorID.ToString() + ";";
                        communityEducationInstructorsOrder++;
                    }

                    if (updateCommunityEducationInstructorsOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateCommunityEducationInstructorsOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.CommunityEducationLocations:
                    int communityEducationLocationsOrder = 1;
                    string updateCommunityEducationLocationsOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateCommunityEducationLocationsOrder = updateCommunityEducationLocationsOrder + "UPDATE generalstore_community_education_locations" +
                            " SET SortOrder = " + communityEducationLocationsOrder.ToString() +
                            " WHERE LocationID = " + sol.LocationID.ToString() + ";";
                        communityEducationLocationsOrder++;
                    }

                    if (updateCommunityEducationLocationsOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateCommunityEducationLocationsOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.CommunityEducationSessions:
                    int communityEducationSessionsOrder = 1;
                    string updateCommunityEducationSessionsOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateCommunityEducationSessionsOrder = updateCommunityEducationSessionsOrder + "UPDATE generalstore_community_education_sessions" +
                            " SET SortOrder = " + communityEducationSessionsOrder.ToString() +
                            " WHERE SessionID = " + sol.SessionID.ToString() + ";";
                        communityEducationSessionsOrder++;
                    }

                    if (updateCommunityEducationSessionsOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateCommunityEducationSessionsOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.Fundraiser:
                    int FundraiserOrder = 1;
                    string updateFundraiserOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateFundraiserOrder = updateFundraiserOrder + "UPDATE generalstore_fundraiser" +
                            " SET SortOrder = " + FundraiserOrder.ToString() +
                            " WHERE FundraiserID = " + sol.FundraiserID.ToString() + ";";
                        FundraiserOrder++;
                    }

                    if (updateFundraiserOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateFundraiserOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.Products:
                    int FundraiserProductsOrder = 1;
                    string updateFundraiserProductsOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateFundraiserProductsOrder = updateFundraiserProductsOrder + "UPDATE generalstore_fundraiser_products" +
                            " SET SortOrder = " + FundraiserProductsOrder.ToString() +
                            " WHERE ProductID = " + sol.ProductID.ToString() + ";";
                        FundraiserProductsOrder++;
                    }

                    if (updateFundraiserProductsOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateFundraiserProductsOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.Events:
                    int EventsOrder = 1;
                    string updateEventsOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateEventsOrder = updateEventsOrder + "UPDATE generalstore_event" +
                            " SET SortOrder = " + EventsOrder.ToString() +
                            " WHERE EventID = " + sol.EventID.ToString() + ";";
                        EventsOrder++;
                    }

                    if (updateEventsOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateEventsOrder);
                    }
                    break;
                case (int)GeneralStoreSortOrderSelection.AddOns:
                    int AddOnsOrder = 1;
                    string updateAddOnOrder = "";
                    foreach (SortOrderList sol in newSortOrderList)
                    {
                        updateAddOnOrder = updateAddOnOrder + "UPDATE generalstore_fundraiser_product_add_ons" +
                            " SET SortOrder = " + AddOnsOrder.ToString() +
                            " WHERE AddOnID = " + sol.AddOnID.ToString() + ";";
                        AddOnsOrder++;
                    }

                    if (updateAddOnOrder.Length > 0)
                    {
                        RunNonQueryTransaction(updateAddOnOrder);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the first entry where any of its ID fields equals itemID, or null if none does.
        /// Unset fields hold 0, so among FAQ entries a nonzero itemID can only match QuestionID. An
        /// itemID of 0, however, matches the first entry through its default InventoryItemID. The
        /// checks run in a fixed field order for each entry before moving to the next.
        /// </summary>
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
        {
            foreach (SortOrderList o in ordersToSearchIn)
            {
                if (o.InventoryItemID == itemID)
                {
                    return o;
                }

                if (o.AttributeID == itemID)
                {
                    return o;
                }

                if (o.categoryID == itemID)
                {
                    return o;
                }

                if (o.CollectionID == itemID)
                {
                    return o;
                }

                if (o.PricingID == itemID)
                {
                    return o;
                }

                if (o.PhotoID == itemID)
                {
                    return o;
                }

                if (o.BrandID == itemID)
                {
                    return o;
                }

                if (o.ApparelDisplayCategoryID == itemID)
                {
                    return o;
                }

                if (o.AccessoriesDisplayCategoryID == itemID)
                {
                    return o;
                }

                if (o.CommunityEducationDisplayCategoryID == itemID)
                {
                    return o;
                }

                if (o.EventsDisplayCategoryID == itemID)
                {
                    return o;
                }

                if (o.FundraisingDisplayCategoryID == itemID)
                {
                    return o;
                }

                if (o.QuestionID == itemID)
                {
                    return o;
                }

                if (o.TypeID == itemID)
                {
                    return o;
                }

                if (o.InstructorID == itemID)
                {
                    return o;
                }

                if (o.LocationID == itemID)
                {
                    return o;
                }

                if (o.CommunityEducationID == itemID)
                {
                    return o;
                }

                if (o.FundraiserID == itemID)
                {
                    return o;
                }

                if (o.ProductID == itemID)
                {
                    return o;
                }

                if (o.SessionID == itemID)
                {
                    return o;
                }

                if (o.EventID == itemID)
                {
                    return o;
                }

                if (o.AddOnID == itemID)
                {
                    return o;
                }

            }

            return null;
        }

        /// <summary>
        /// Saves both policy texts and the current user's name to the settings table, then shows a
        /// confirmation alert. The session must hold a CurrentUserSettings under "currUserObject";
        /// otherwise the cast or the UserName read throws before anything is written.
        /// </summary>
        protected void btn_save_cs_Click(object sender, EventArgs e)
        {
            string tableName = "generalstore_settings";
            string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            string returnsandexchanges = txt_returns_and_exchanges.Text;
            // An empty box is written as SQL NULL rather than as an empty quoted string; any other
            // text is cleaned and wrapped in single quotes.
            if (returnsandexchanges == "")
            {
                returnsandexchanges = "NULL";
            }
            else
            {
                returnsandexchanges = "'" +  Common_thread_safe.StringCleaner(returnsandexchanges) + "'";
            }

            string orderpickup = txt_order_pickup.Text;
            if (orderpickup == "")
            {
                orderpickup = "NULL";
            }
            else
            {
                orderpickup = "'" + Common_thread_safe.StringCleaner(orderpickup) + "'";
            }

            // The UPDATE has no WHERE clause, so it sets every row of generalstore_settings;
            // LoadGeneralSettings reads only the first row back.
            RunNonQueryTransaction(

                "UPDATE " + tableName +
                " SET ReturnsAndExchanges = " + returnsandexchanges + 
                " , OrderPickup = " + orderpickup + 
                " , UpdateUserName = '" + Common_thread_safe.StringCleaner(username) + "' , UpdateDate = NOW();");

            // The script text already carries its own script tags, which is why addScriptTags is
            // false. The key "Changes Saved" keeps the block from being registered twice in one
            // response.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Changes Saved", "<script language='javascript'>alert('Your changes have been saved successfully.');</script>", false);

        }

        /// <summary>
        /// Builds a three-level breadcrumb trail as an in-memory table with display text and a
        /// click script for each level, then binds it to the repeater. The paths are relative to
        /// this page's folder; the first step goes up one level to the store landing page, and the
        /// last points back to this page.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable crm_dt = new DataTable();
            crm_dt.Columns.Add("Breadcrumb", typeof(string));
            crm_dt.Columns.Add("OnClick", typeof(string));
            DataRow crm_dr = crm_dt.NewRow();
            crm_dr["Breadcrumb"] = "General Store";
            crm_dr["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            crm_dt.Rows.Add(crm_dr);
            crm_dr = crm_dt.NewRow();
            crm_dr["Breadcrumb"] = "Branding and identity";
            crm_dr["OnClick"] = "window.location.href='general_store_Branding_landing.aspx';";
            crm_dt.Rows.Add(crm_dr);
            crm_dr = crm_dt.NewRow();
            crm_dr["Breadcrumb"] = "Store policies and FAQs";
            crm_dr["OnClick"] = "window.location.href='general_store_Branding_policies.aspx';";
            crm_dt.Rows.Add(crm_dr);
            rpt_Breadcrumbs.DataSource = crm_dt;
            rpt_Breadcrumbs.DataBind();
        }
    }
}
