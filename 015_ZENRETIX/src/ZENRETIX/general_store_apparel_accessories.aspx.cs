/*
 * Serves a web page for managing the inventory items of one store category: apparel (category 1)
 * or accessories (category 2). The category is chosen from the src query string on the first
 * request and kept in view state. Items are listed in a Telerik RadGrid whose edit form holds two
 * nested grids, one for size, color, price and quantity rows and one for photos, and both are
 * bound for whichever item ID pInventoryItemID holds. An add at any level first inserts a blank
 * placeholder row in MySQL and stores its new ID in view state, so the later Update writes into
 * that row and Cancel deletes it while it is still in its blank state. Drag-and-drop and most save
 * paths rewrite SortOrder as consecutive numbers from 1 through shared loader and saver methods.
 * Size-guide and photo files are read from RadAsyncUpload controls during grid commands, and a
 * per-request byte total marks files past a size cap as invalid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using Telerik.Web.UI;
using IxlaRex;
using System.Collections.Specialized;
using GalmeNia;
using GalvoNor;
using MySql.Data.MySqlClient;

namespace ZENRETIX
{
    /// <summary>
    /// Page state lives in view-state properties for the IDs being edited and in the session for
    /// the upload validity flag; the grid event handlers read and write these properties rather
    /// than passing IDs to each other as arguments.
    /// </summary>
    public class general_store_apparel_accessories : System.Web.UI.Page
    {
        // Track Size of Each RadAsyncUpload in a current Post
        // and they'll be 2 controls anyway so ok for now.
        private const int MaxTotalBytes = 1048576; // bytes
        /// <summary>
        /// An instance field, so it starts at 0 on each request's page object and only sums the
        /// files reported during one postback; it never carries over between requests.
        /// </summary>
        private long totalBytes = 0;

        protected System.Web.UI.WebControls.HiddenField hdn_max_attribute_name_length;
        protected System.Web.UI.WebControls.HiddenField hdn_max_inventory_item_name_length;
        protected System.Web.UI.WebControls.HiddenField hdn_max_inventory_item_quantity;
        protected System.Web.UI.WebControls.HiddenField hdn_SectionPreviewImage;
        protected System.Web.UI.WebControls.HiddenField hdn_concurrency_inventory;
        protected System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected System.Web.UI.WebControls.Label lbl_page_title;
        protected System.Web.UI.WebControls.Label lbl_note;
        protected System.Web.UI.WebControls.Label lbl_product_setup;
        protected System.Web.UI.WebControls.Label lbl_product_setup_info;
        protected System.Web.UI.WebControls.LinkButton lb_product_setup;
        protected System.Web.UI.WebControls.Label lbl_product_collections;
        protected System.Web.UI.WebControls.Label lbl_product_collections_info;
        protected System.Web.UI.WebControls.LinkButton lb_product_collections;
        protected System.Web.UI.WebControls.Label lbl_product_colors;
        protected System.Web.UI.WebControls.Label lbl_product_colors_info;
        protected System.Web.UI.WebControls.LinkButton lb_product_colors;
        protected System.Web.UI.WebControls.Label lbl_product_brands;
        protected System.Web.UI.WebControls.Label lbl_product_brands_info;
        protected System.Web.UI.WebControls.LinkButton lb_product_brands;
        protected System.Web.UI.UpdatePanel up_inventory;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_ApparelItems;
        protected Telerik.Web.UI.RadGrid rg_Inventory;
        protected Telerik.Web.UI.RadWindow rw_SectionPreview;
        protected System.Web.UI.UpdatePanel up_SectionPreview;
        protected System.Web.UI.WebControls.Image img_SectionPreview;
        protected System.Web.UI.WebControls.Button btn_CloseSectionPreview;
        protected progress ucProgress;

        /// <summary>
        /// Kept in session rather than view state, so it survives across requests and is visible to
        /// any code in the same session that uses this key. A first read with nothing stored writes
        /// true and returns true; radUpload_item_FileUploaded sets it to false when a file breaches
        /// the cap.
        /// </summary>
        public bool IsRadAsyncValid
        {
            get
            {
                if (Session["IsRadAsyncValid"] == null)
                {
                    Session["IsRadAsyncValid"] = true;
                }
                // The stored value goes through ToString and back, so it must be a boolean or the
                // text True or False; any other stored text makes Convert.ToBoolean throw a
                // FormatException.
                return Convert.ToBoolean(Session["IsRadAsyncValid"].ToString());
            }
            set { Session["IsRadAsyncValid"] = value; }
        }
        /// <summary>
        /// The integer view-state properties in this class all follow one pattern: an absent entry
        /// reads as 0, and a value once set is carried across postbacks inside the page's view
        /// state.
        /// </summary>
        public int Logo_Extra_Parameter
        {
            get
            {
                if (ViewState["Logo_Extra_Parameter"] == null)
                {
                    return 0;
                }
                return (int)ViewState["Logo_Extra_Parameter"];
            }
            set { ViewState["Logo_Extra_Parameter"] = value; }
        }
        public int Image_Extra_Parameter
        {
            get
            {
                if (ViewState["Image_Extra_Parameter"] == null)
                {
                    return 0;
                }
                return (int)ViewState["Image_Extra_Parameter"];
            }
            set { ViewState["Image_Extra_Parameter"] = value; }
        }
        /// <summary>
        /// ID of the inventory item whose edit form is open. rg_Inventory_ItemDataBound, the
        /// pricing and photo loaders, UpdateInventoryItem and the size-guide code all key on this
        /// value instead of on the grid row, so it must be set before the item grid is rebound.
        /// </summary>
        public int pInventoryItemID
        {
            get
            {
                if (ViewState["pInventoryItemID"] == null)
                {
                    return 0;
                }
                return (int)ViewState["pInventoryItemID"];
            }
            set { ViewState["pInventoryItemID"] = value; }
        }
        /// <summary>
        /// Set to true by LoadInventory when it inserts a blank placeholder item and back to false
        /// once UpdateInventoryItem saves; reads as false when never set.
        /// </summary>
        public bool pIsNewInventoryItem
        {
            get
            {
                if (ViewState["pIsNewInventoryItem"] == null)
                {
                    return false;
                }
                return (bool)ViewState["pIsNewInventoryItem"];
            }
            set { ViewState["pIsNewInventoryItem"] = value; }
        }
        /// <summary>
        /// 1 for apparel and 2 for accessories, fixed by Page_Load on the first request. Queries,
        /// collection mappings and the sub-category and gender controls all branch on it.
        /// </summary>
        public int pCategoryIDSelected
        {
            get
            {
                if (ViewState["pCategoryIDSelected"] == null)
                {
                    return 0;
                }
                return (int)ViewState["pCategoryIDSelected"];
            }
            set { ViewState["pCategoryIDSelected"] = value; }
        }
        /// <summary>
        /// Pricing row being added or edited in the nested pricing grid; UpdateItemPricing writes
        /// to this ID and the pricing Cancel branch checks it for a still-blank placeholder.
        /// </summary>
        public int pPricingID
        {
            get
            {
                if (ViewState["pPricingID"] == null)
                {
                    return 0;
                }
                return (int)ViewState["pPricingID"];
            }
            set { ViewState["pPricingID"] = value; }
        }
        /// <summary>
        /// Photo row being added or edited in the nested photo grid; UpdateItemPhotos writes to
        /// this ID and the photo Cancel branch checks it for a still-blank placeholder.
        /// </summary>
        public int pPhotoID
        {
            get
            {
                if (ViewState["pPhotoID"] == null)
                {
                    return 0;
                }
                return (int)ViewState["pPhotoID"];
            }
            set { ViewState["pPhotoID"] = value; }
        }
        /// <summary>
        /// Sort position given to a new placeholder item: one past the number of items currently
        /// loaded for the category.
        /// </summary>
        public int pSortOrder
        {
            get
            {
                if (ViewState["pSortOrder"] == null)
                {
                    return 0;
                }
                return (int)ViewState["pSortOrder"];
            }
            set { ViewState["pSortOrder"] = value; }
        }
        /// <summary>
        /// Returns the stored array, or null when nothing is stored or the entry is not a byte
        /// array, because of the as cast. UpdateSizeGuide stores the raw uploaded bytes here.
        /// </summary>
        public byte[] pSizeGuideImage
        {
            get
            {
                byte[] sizeGuideImage = ViewState["pSizeGuideImage"] as byte[];
                if (sizeGuideImage == null)
                {
                    sizeGuideImage = null;
                }
                return sizeGuideImage;
            }
            set { ViewState["pSizeGuideImage"] = value; }
        }


        /// <summary>
        /// Deletes placeholder items left behind by an add that was never saved or cancelled: rows
        /// whose name trims to empty, with IsDisplayed = 0 and a CreationDate more than one day
        /// before NOW(). LoadInventory inserts exactly such a row, with empty strings and
        /// IsDisplayed false, whenever an add starts. A placeholder created 23 hours ago survives;
        /// one created 25 hours ago is removed. Any exception is swallowed so the page still loads.
        /// </summary>
        protected void PurgeAbandonedInventoryPlaceholders()
        {
            try
            {
                string inventoryTable = "generalstore_inventory_items";
                // Shared subquery that selects the abandoned IDs. It is reused inside each DELETE,
                // so the dependent tables must be cleared while the item rows still exist.
                string abandonedItemIDs =
                    "SELECT ItemID FROM " + inventoryTable + " WHERE TRIM(ItemName) = '' " +
                    "AND IsDisplayed = 0 AND CreationDate < DATE_SUB(NOW(), INTERVAL 1 DAY)";
                // The statements run in one call and in this order: pricing, photos and collection
                // mappings first, the items last, because each earlier statement finds its targets
                // by reading the items table. For the last statement the Replace wraps the items
                // table in a derived table aliased i, since MySQL refuses a DELETE whose subquery
                // reads the same table directly; the derived table is materialized first.
                TelmeLio.DataAccess.RunNonQueryTransaction(
                    // Remove any pricing or photo rows for abandoned items.
                    "DELETE FROM generalstore_item_pricing WHERE ItemID IN (" + abandonedItemIDs + ");" +
                    "DELETE FROM generalstore_item_photos WHERE ItemID IN (" + abandonedItemIDs + ");" +
                    // Remove the abandoned item's rows from the item-to-collection mapping table.
                    "DELETE FROM generalstore_item_collection_items WHERE (CategoryID, ItemID) IN " +
                    "(SELECT CategoryID, ItemID FROM " + inventoryTable + " WHERE TRIM(ItemName) = '' " +
                    "AND IsDisplayed = 0 AND CreationDate < DATE_SUB(NOW(), INTERVAL 1 DAY));" +
                    // Remove the abandoned inventory item's row from the items table.
                    "DELETE FROM " + inventoryTable + " WHERE ItemID IN (" + abandonedItemIDs.Replace("FROM " + inventoryTable,
                    "FROM (SELECT * FROM " + inventoryTable + ") AS i") + ");"
                    );
            }
            catch (Exception)
            {
                // ignore
            }
        }

        /// <summary>
        /// All setup runs only on the first request; on postbacks the grid, view state and the
        /// event handlers carry the page. Order matters here: stale placeholders are purged before
        /// the grid loads, and pCategoryIDSelected is set before LoadInventory reads it.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Pre-purge inventory rows that are blank and older than 1 day before loading items.
                this.PurgeAbandonedInventoryPlaceholders();

                this.SetBreadcrumbs();

                // Apparel is chosen when src is 'ap' or there is no query string at all; any other
                // query, such as '?src=ac' or even '?foo=1', selects accessories. SetBreadcrumbs
                // and rg_Inventory_ItemDataBound repeat this same test.
                if (Request.QueryString["src"] == "ap" || Request.QueryString.Count == 0)
                {
                    this.Page.Title = "Manage apparel";
                    lbl_page_title.Text = "Manage apparel";
                    lbl_note.Text = "Use this page to manage all the apparel items in your store. View your product list and access tools to customize your offerings, such as editing product setup, managing brands, organizing colors, and creating collections.";
                    lb_product_setup.PostBackUrl = "general_store_product_setup.aspx?src=ap";
                    lb_product_collections.PostBackUrl = "general_store_product_collections.aspx?src=ap";
                    lb_product_colors.PostBackUrl = "general_store_product_colors.aspx?src=ap";
                    lb_product_brands.PostBackUrl = "general_store_product_brands.aspx?src=ap";
                    // This category ID drives every later query on the page, and view state keeps
                    // it for postbacks.
                    this.pCategoryIDSelected = 1;
                }
                else
                {
                    this.Page.Title = "Manage accessories";
                    lbl_page_title.Text = "Manage accessories";
                    lbl_note.Text = "Use this page to manage the accessories, like hats, water bottles, or bags, in your store. View your product list and access tools to customize your offerings, such as editing product setup, managing brands, organizing colors, and creating collections.";
                    lb_product_setup.PostBackUrl = "general_store_product_setup.aspx?src=ac";
                    lb_product_collections.PostBackUrl = "general_store_product_collections.aspx?src=ac";
                    lb_product_colors.PostBackUrl = "general_store_product_colors.aspx?src=ac";
                    lb_product_brands.PostBackUrl = "general_store_product_brands.aspx?src=ac";
                    this.pCategoryIDSelected = 2;
                }


                CurrentUserSettings.GetCurrentUserPriv(19);
                // The add button and row drag-and-drop are switched on here. The item command
                // handlers later hide the add button and the edit and delete columns while a row
                // is being added or edited, and show them again on update, delete or cancel.
                rg_Inventory.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_Inventory.ClientSettings.AllowRowsDragDrop = true;
                // First bind, without a placeholder row.
                LoadInventory(false, this.pCategoryIDSelected);

                // These limits reach the browser only through the hidden fields, for client script
                // to read; the server code in this class does not read them back.
                this.hdn_max_attribute_name_length.Value = "20";
                this.hdn_max_inventory_item_name_length.Value = "128";
                this.hdn_max_inventory_item_quantity.Value = "9";
            }
        }

        protected string GetBaseUrl()
        {
            Uri uri = Request.Url;
            string basePath = Request.ApplicationPath.TrimEnd('/');
            // Strip the trailing "/ZENRETIX" segment if present so we don't double it.
            if (basePath.EndsWith("/ZENRETIX", StringComparison.OrdinalIgnoreCase))
            {
                // The suffix test ignores case, so a lower-case segment is cut as well; the
                // substring drops exactly the suffix's length.
                basePath = basePath.Substring(0, basePath.Length - "/ZENRETIX".Length);
            }
            return uri.Scheme + "://" + uri.Authority + basePath + "/";
        }

        /// <summary>
        /// Binds the item grid for a category. With isAddRow false it binds
        /// GeneralStore.Detail.LoadInventoryItems. With isAddRow true it first inserts a blank
        /// placeholder item, stores its ID and sort position in view state, and rebinds from a
        /// direct query so the new row is part of the data. Callers set the add button and command
        /// column visibility after this returns.
        /// </summary>
        protected void LoadInventory(bool isAddRow, int categoryID)
        {
            // Loaded in both branches; in the add branch it only supplies the current row count
            // for the new sort position before being replaced.
            DataTable dt = GeneralStore.Detail.LoadInventoryItems(categoryID, false, true);

            if (isAddRow)
            {
                string tableInventoryItems = "generalstore_inventory_items";
                DataRow added_row = dt.NewRow();


                // For 'Add item' feature
                // Identify sort order of the new row under a category
                // Identify whether the row was added first or edited since it'll be saved at this point
                this.pSortOrder = Convert.ToInt16(dt.Rows.Count + 1);
                // Marks the edit as an add. The sort position set just above is one past the
                // loaded row count, for example 6 when five items exist in the category.
                this.pIsNewInventoryItem = true;

                // Placeholders start hidden. Concatenating the bool into the SQL writes 'False',
                // which MySQL reads as the literal 0. The empty strings and zero IDs are what
                // PurgeAbandonedInventoryPlaceholders and the Cancel branch later recognise as an
                // unsaved placeholder.
                bool is_displayed = false;
                string SQLstr = "INSERT INTO " + tableInventoryItems + "(ItemName, ItemDescription, Materials, Care, SizeAndFit, BrandID, SizeGuideData, IsDisplayed, CategoryID, GenderID, CategorySubID, SortOrder, CreationDate, UpdateDate) " +
                                    "VALUES('', '', '', '', '', " + 0 + ", '', " + is_displayed + ", " + categoryID + ", " + 0 + ", " + 0 + ", " + pSortOrder + ", NOW(), NOW());";
                // The returned identity becomes pInventoryItemID, so the Update and Cancel
                // branches and the edit form all target this new row.
                this.pInventoryItemID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(SQLstr);


                // Re-queries the category directly so the placeholder is included. Sub-category,
                // gender and photo columns are blank literals and a NULL SizeGuideData becomes an
                // empty string, so the grid's bound columns still find their fields. Rows here are
                // ordered by ItemName rather than by SortOrder.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ItemID " + ", CategoryID " + ", GenderID " +
                                        ", CategorySubID " + ", ItemName " + ", ItemDescription " +
                                        ", Materials " + ", Care " + ", SizeAndFit " + ", BrandID " +
                                        ", IFNULL(SizeGuideData, '') AS SizeGuideData " +
                                        ", SortOrder " +
                                        ", IsDisplayed " + ", CreationDate " + ", UpdateDate " +
                                        ", '' AS CategorySubName " + ", '' AS GenderName " +
                                        ", (CASE WHEN IsDisplayed = 1 THEN 'Displayed' ELSE 'Hidden' END) AS Status " +
                                        ", '' AS PhotoData " +
                                        " FROM " + tableInventoryItems + " WHERE CategoryID = " + categoryID + " ORDER BY ItemName;");

                rg_Inventory.DataSource = dt;
                rg_Inventory.DataBind();
                // Leaves no row in edit mode after the add rebind.
                rg_Inventory.EditIndexes.Clear();
            }
            else
            {
                rg_Inventory.DataSource = dt;
                rg_Inventory.DataBind();
            }

            // Accessories have no gender, so the GenderName column is hidden for category 2.
            if (this.pCategoryIDSelected == 2) // accessories
            {
                this.rg_Inventory.MasterTableView.GetColumn("GenderName").Visible = false;
            }

            // Asks the inventory UpdatePanel to re-render within the current partial postback.
            up_inventory.Update();
        }

        /// <summary>
        /// Handles the item grid's commands. Each branch rebinds through LoadInventory and sets the
        /// add button and the edit and delete column visibility, so while one row is being added or
        /// edited the others cannot be opened; update, delete and cancel restore them. The branches
        /// are separate if statements, but a command name matches only one of them.
        /// </summary>
        protected void rg_Inventory_ItemCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName.ToString().Equals(RadGrid.InitInsertCommandName))
            {
                // The grid's own insert is cancelled and an insert item is opened by hand, so the
                // form appears for the row that LoadInventory(true, ...) inserts into the database
                // right after.
                e.Canceled = true;
                ListDictionary newValues = new ListDictionary();
                // Insert row persists, populate fields as given by the database default values of the
                // relevant row in the original table, generalstore_inventory_items, upon reloading the grid
                byte[] defaultImage = new byte[0];
                // Seeds the insert item's SizeGuideData with an empty byte array rather than
                // leaving the field unset.
                newValues["SizeGuideData"] = defaultImage;
                e.Item.OwnerTableView.InsertItem(newValues);

                LoadInventory(true, this.pCategoryIDSelected);

                // The visibility changes take effect with the auto table layout and the rebind
                // that follow; focus then moves to the grid.
                rg_Inventory.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_Inventory.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_Inventory.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_Inventory.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_Inventory.MasterTableView.Rebind();
                rg_Inventory.Focus();
                up_inventory.Update();
            }
            if (e.CommandName.ToString().Equals(RadGrid.EditCommandName))
            {
                // Populate Hidden detail vars
                this.pInventoryItemID = Convert.ToInt32(((Hashtable)rg_Inventory.MasterTableView.DataKeyValues[e.Item.ItemIndex])["ItemID"]);

                // pInventoryItemID was just set from the row's ItemID data key, so this rebind
                // lets rg_Inventory_ItemDataBound fill the edit form with that item's data.
                LoadInventory(false, this.pCategoryIDSelected);

                rg_Inventory.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_Inventory.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_Inventory.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                // This is a way of putting the grid item into edit mode
                // also a way of telling the control it is "ready" for edit
                rg_Inventory.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_Inventory.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_Inventory.MasterTableView.Rebind();
                up_inventory.Update();
            }
            if (e.CommandName.ToString().Equals(RadGrid.DeleteCommandName))
            {
                // Populate Hidden detail vars
                this.pInventoryItemID = Convert.ToInt32(((Hashtable)rg_Inventory.MasterTableView.DataKeyValues[e.Item.ItemIndex])["ItemID"]);

                // DeleteInventoryItem may refuse when the item has orders; either way the grid is
                // reloaded and the edit and delete columns are shown again.
                DeleteInventoryItem(this.pInventoryItemID);

                LoadInventory(false, this.pCategoryIDSelected);

                rg_Inventory.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_Inventory.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_Inventory.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_Inventory.MasterTableView.Rebind();
                up_inventory.Update();
            }

            if (e.CommandName.ToString().Equals(RadGrid.UpdateCommandName))
            {
                // Saves the item in the edit form. UpdateInventoryItem reads the ID from
                // pInventoryItemID, not from e.Item.
                UpdateInventoryItem(e.Item);

                // An item index of -1 means the save came from the insert form opened by the add
                // command.
                if (e.Item.ItemIndex == -1) // the row being updated is the initial row
                {
                    e.Canceled = true;
                    ListDictionary newValues = new ListDictionary();
                    // Insert row persists, populate fields as given by the database default values of the
                    // relevant row in the original table, generalstore_inventory_items, upon reloading the grid
                    byte[] defaultImage = new byte[0];
                    newValues["SizeGuideData"] = defaultImage;
                    e.Item.OwnerTableView.InsertItem(newValues);
                }

                LoadInventory(false, this.pCategoryIDSelected);

                rg_Inventory.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                // Need to do this or a false add new row action is fired every time an active record is updated
                rg_Inventory.MasterTableView.IsItemInserted = false;
                rg_Inventory.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_Inventory.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_Inventory.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_Inventory.MasterTableView.Rebind();
                up_inventory.Update();
            }

            if (e.CommandName.ToString().Equals(RadGrid.CancelCommandName))
            {
                // Remove the blank placeholder item if we are cancelling the addition of a new item
                string tableInventoryItems = "generalstore_inventory_items";
                // Checks whether the item being cancelled still has a blank name.
                // UpdateInventoryItem replaces an empty name with 'Item Name' on every save, so
                // only a never-saved placeholder has one; cancelling the edit of a saved item
                // deletes nothing.
                DataTable dt_inventory_blank_item = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT ItemName FROM " + tableInventoryItems
                        + " WHERE ItemID = " + this.pInventoryItemID + ";");

                if (dt_inventory_blank_item.Rows.Count > 0)
                {
                    if (String.IsNullOrEmpty(dt_inventory_blank_item.Rows[0]["ItemName"].ToString().Trim()))
                    {
                        // Remove the cached row
                        string tablePricing = "generalstore_item_pricing";
                        string tablePhotos = "generalstore_item_photos";
                        // The placeholder and any pricing or photo rows added under it are removed
                        // together by the same ItemID.
                        TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                            "DELETE FROM " + tableInventoryItems + " WHERE ItemID = " + this.pInventoryItemID + ";" +
                            "DELETE FROM " + tablePricing + " WHERE ItemID = " + this.pInventoryItemID + ";" +
                            "DELETE FROM " + tablePhotos + " WHERE ItemID = " + this.pInventoryItemID + ";"
                            );
                    }
                }

                // When the insert form is cancelled, a fresh insert item is opened and
                // IsItemInserted is then cleared, leaving the grid out of insert mode for the
                // rebind.
                if (e.Item.ItemIndex == -1) // the row being updated is the initial row
                {
                    e.Canceled = true;
                    ListDictionary newValues = new ListDictionary();
                    // Insert row persists, populate fields as given by the database default values of the
                    // relevant row in the original table, generalstore_inventory_items, upon reloading the grid
                    byte[] defaultImage = new byte[0];
                    newValues["SizeGuideData"] = defaultImage;
                    e.Item.OwnerTableView.InsertItem(newValues);

                    rg_Inventory.MasterTableView.IsItemInserted = false;
                }

                LoadInventory(false, this.pCategoryIDSelected);

                rg_Inventory.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_Inventory.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_Inventory.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_Inventory.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_Inventory.MasterTableView.Rebind();
                // The cancelled item's ID is dropped. -1 is held until the next edit or add sets a
                // real ID, and the lookups in ItemDataBound and the nested grids find no row for
                // it, since inserted identities are positive.
                this.pInventoryItemID = -1;
                up_inventory.Update();
            }
        }

        /// <summary>
        /// After binding, finds the command row's AddNewRecordButton, when the grid renders one as
        /// a Button.
        /// </summary>
        protected void rg_Inventory_PreRender(object sender, EventArgs e)
        {
            GridItem[] commandItems = this.rg_Inventory.MasterTableView.GetItems(GridItemType.CommandItem);
            if (commandItems.Length > 0)
            {
                GridCommandItem commandItem = (GridCommandItem)commandItems[0];
                Button addNewRecordButton = (Button)commandItem.FindControl("AddNewRecordButton");
                if (addNewRecordButton != null)
                {
                    // With UseSubmitBehavior false the button renders as type 'button' and posts
                    // back through script, so it is not the form's submit button and pressing
                    // Enter in a text box does not fire it.
                    addNewRecordButton.UseSubmitBehavior = false;
                }
            }
        }

        /// <summary>
        /// Deletes an inventory item only when no row in generalstore_order_details references it;
        /// otherwise it shows an alert and leaves every row in place.
        /// </summary>
        protected void DeleteInventoryItem(int item_id)
        {
            // Identify whether any orders were made with this item; if so, only show a message
            // Otherwise, remove the item completely from everywhere it is referenced
            DataTable dt_orders = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM generalstore_order_details WHERE ItemID = " + item_id + ";");
            if (dt_orders.Rows.Count == 0) // delete item
            {
                string tableInventoryItems = "generalstore_inventory_items";
                string tablePricing = "generalstore_item_pricing";
                string tablePhotos = "generalstore_item_photos";
                // The item, its pricing rows and its photos are removed in one transaction call.
                TelmeLio.DataAccess.RunNonQueryTransaction(
                    "DELETE FROM " + tableInventoryItems + " WHERE ItemID = " + item_id + ";" +
                    "DELETE FROM " + tablePricing + " WHERE ItemID = " + item_id + ";" +
                    "DELETE FROM " + tablePhotos + " WHERE ItemID = " + item_id + ";"
                    );
                // Renumbers the category's remaining items from 1. LoadCurrentSortOrder lists
                // displayed items first, so the new numbers also move displayed items ahead:
                // hidden A at 1 and displayed B at 2 become B = 1 and A = 2.
                SaveSortOrder(LoadCurrentSortOrder(this.pCategoryIDSelected), Convert.ToInt16(GeneralStoreSortOrderSelection.InventoryItem));
            }
            else
            {
                // The registered script block shows the alert in the browser when the response
                // arrives; the method then returns with nothing deleted.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "UsedScript",
                    "<script language='javascript'>alert(" +
                    "'This item cannot be deleted because it has been sold to at least one customer.'" +
                    "); </script>", false);
                return;
            }
        }

        /// <summary>
        /// Saves the item in the open edit form into the row for pInventoryItemID. In order, it
        /// stores any uploaded size guide, reads and cleans the text fields, picks the sub-category
        /// and gender by category, forces the item hidden when it lacks displayed pricing or
        /// photos, rewrites its collection mappings, runs the parameterized UPDATE, and renumbers
        /// the category's sort order.
        /// </summary>
        protected void UpdateInventoryItem(GridItem itemRow)
        {
            string tableInventoryItems = "generalstore_inventory_items";
            string tableItemCollections = "generalstore_item_collection_items";


            // Populate concurrency access variable
            hdn_concurrency_inventory.Value = "-1";
            // Populate variable that fetches concurrency access variable
            string item_id = this.pInventoryItemID.ToString();

            bool is_displayed = ((CheckBox)itemRow.FindControl("cb_is_displayed")).Checked;

            RadGrid rg_pricing = ((RadGrid)itemRow.FindControl("rg_quantity_price"));
            RadGrid rg_photos = ((RadGrid)itemRow.FindControl("rg_item_photos"));

            // Stores a size-guide file chosen in the form before any other field is read.
            UpdateSizeGuide(itemRow);

            string description = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_description")).Text);
            string materials = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_materials")).Text);
            string care = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_care")).Text);
            string sizeAndFit = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_size_fit")).Text);
            // The counter label set next uses the cleaned name's length, before the default for an
            // empty name applies; a 12-character name shows '12/100 characters'.
            string name = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_inventory_item_name")).Text);
            ((Label)itemRow.FindControl("lbl_nameCharLeft")).Text = name.Length.ToString() +
                "/100 characters";
            // An empty cleaned name is saved as 'Item Name', so a saved item never keeps a blank
            // name; the Cancel branch and the purge rely on that to tell placeholders apart.
            if (String.IsNullOrEmpty(name))
            {
                name = "Item Name";
            }
            string gender = ((DropDownList)itemRow.FindControl("ddl_gender")).SelectedValue;
            string brand = ((DropDownList)itemRow.FindControl("ddl_brand")).SelectedValue;
            string category_sub = "";
            if (this.pCategoryIDSelected == 1) // apparel
            {
                category_sub = ((DropDownList)itemRow.FindControl("ddl_category_sub_apparel")).SelectedValue;
            }
            else // accessories
            {
                category_sub = ((DropDownList)itemRow.FindControl("ddl_category_sub_accessories")).SelectedValue;
                // Accessories always save GenderID 4, whatever the gender dropdown holds.
                gender = "4";
            }


            // Only displayed pricing rows count toward visibility, while every photo row counts.
            // Both loaders filter by pInventoryItemID.
            DataTable dt_inventory = LoadItemPricing(true);
            DataTable dt_pictures = LoadItemPhotos();

            List<string> missingData = new List<string>();
            if (dt_inventory.Rows.Count <= 0)
            {
                missingData.Add("add at least one inventory item");
            }
            if (dt_pictures.Rows.Count <= 0)
            {
                missingData.Add("upload at least one photo");
            }

            // With the box ticked but something missing, the item is still saved but as hidden.
            // Missing both gives 'please add at least one inventory item and upload at least one
            // photo'; missing only photos gives 'please upload at least one photo'. An unticked
            // item skips this check.
            if (is_displayed && missingData.Count > 0)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "MissingData",
                    "<script language='javascript'>alert(" +
                    "'This item has been saved but is not yet visible in your store.\\n\\n" +
                    "To display it in your store, please " + string.Join(" and ", missingData) + ".'" +
                    "); </script>", false);
                is_displayed = false;
            }



            // At this point, access for editing in all fields has been concluded
            // Proceed to update
            MySqlCommand updateCommand = new MySqlCommand();
            // Every field is bound as a parameter; brand, gender, sub-category and item ID are
            // passed as the strings read from the dropdowns and view state.
            updateCommand.CommandText = "UPDATE " + tableInventoryItems + " SET " +
                                "ItemName = @ItemName , " +
                                "ItemDescription = @ItemDescription , " +
                                "Materials = @Materials , " +
                                "Care = @Care , " +
                                "SizeAndFit = @SizeAndFit , " +
                                "BrandID = @BrandID , " +
                                "IsDisplayed = @IsDisplayed , " +
                                "GenderID = @GenderID , " +
                                "CategorySubID = @CategorySubID , " +
                                "UpdateDate = NOW() " +
                                "WHERE ItemID = @ItemID;";
            updateCommand.Parameters.AddWithValue("@ItemName", name);
            updateCommand.Parameters.AddWithValue("@ItemDescription", description);
            updateCommand.Parameters.AddWithValue("@Materials", materials);
            updateCommand.Parameters.AddWithValue("@Care", care);
            updateCommand.Parameters.AddWithValue("@SizeAndFit", sizeAndFit);
            updateCommand.Parameters.AddWithValue("@BrandID", brand);
            updateCommand.Parameters.AddWithValue("@IsDisplayed", is_displayed);
            updateCommand.Parameters.AddWithValue("@GenderID", gender);
            updateCommand.Parameters.AddWithValue("@CategorySubID", category_sub);
            updateCommand.Parameters.AddWithValue("@ItemID", item_id);

            // First Clear all item collections saved for the current item in both EDIT and ADD NEW modes
            TelmeLio.DataAccess.RunNonQueryTransaction(
                "DELETE FROM " + tableItemCollections + " WHERE ItemID = " + item_id + " AND CategoryID = " + this.pCategoryIDSelected + ";");

            // Then save the selected collections into the collection database
            ListBox rad_lbox_collections = ((ListBox)itemRow.FindControl("rad_lbox_collections"));
            string str_sql_item_collections_update = "";
            // The item's mappings for this category were deleted just above; one INSERT per
            // selected collection is now appended to a single batch. With nothing selected no
            // batch runs, so the item ends up in no collections.
            for (int i = 0; i < rad_lbox_collections.Items.Count; i++)
            {
                if (rad_lbox_collections.Items[i].Selected == true)
                {
                    int val = Convert.ToInt32(rad_lbox_collections.Items[i].Value);
                    // VALUES is positional: collection ID, category ID, item ID, in the table's
                    // column order.
                    str_sql_item_collections_update += "INSERT INTO " + tableItemCollections +
                                                " VALUES (" + val + ", " + this.pCategoryIDSelected + ", " + item_id + ");";
                }
            }
            if (str_sql_item_collections_update != "")
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(str_sql_item_collections_update);
            }


            // The item row itself is updated after the collection mappings, in a separate call.
            DataAccess.SendMySQLCommand(updateCommand);

            // Renumbers the category's items from 1, displayed items first, just as
            // DeleteInventoryItem does.
            SaveSortOrder(LoadCurrentSortOrder(this.pCategoryIDSelected), Convert.ToInt16(GeneralStoreSortOrderSelection.InventoryItem));
            // Clears the add flag once the row has been saved.
            this.pIsNewInventoryItem = false;
        }

        /// <summary>
        /// For a data row not in edit mode, replaces an empty-looking cell with a grey italic
        /// '(blank)'. An empty value rendered as '&amp;nbsp;' decodes to a non-breaking space,
        /// which IsNullOrWhiteSpace counts as whitespace, so placeholder rows with an empty
        /// ItemName qualify.
        /// </summary>
        private static void ShowBlankNamePlaceholder(GridItemEventArgs e, string columnUniqueName)
        {
            if (e.Item is GridDataItem && !e.Item.IsInEditMode)
            {
                TableCell cell = ((GridDataItem)e.Item)[columnUniqueName];
                if (String.IsNullOrWhiteSpace(System.Net.WebUtility.HtmlDecode(cell.Text)))
                {
                    cell.Text = "(blank)";
                    cell.Style["font-style"] = "italic";
                    cell.Style["color"] = "#757575";
                }
            }
        }

        /// <summary>
        /// Runs for each row of the item grid. A row that contains the hdn_inventory_item_number
        /// control is filled with data for pInventoryItemID, not for the row's own data item, so
        /// that property must name the row being opened. Each GridDataItem then gets a delete
        /// confirmation.
        /// </summary>
        protected void rg_Inventory_ItemDataBound(object sender, GridItemEventArgs e)
        {
            ShowBlankNamePlaceholder(e, "ItemName");


            HiddenField hdn_item_number;
            // Inventory items
            GridItem item = e.Item;
            if ((HiddenField)item.FindControl("hdn_inventory_item_number") != null)
            {
                hdn_item_number = (HiddenField)item.FindControl("hdn_inventory_item_number");

                // The category's items are loaded again for each such row and filtered to
                // pInventoryItemID; when no row matches, the form's controls are left unpopulated.
                DataTable dt_inventory_text_data = GeneralStore.Detail.LoadInventoryItems(this.pCategoryIDSelected, false, true);

                // Always enable is_displayed; the item only becomes visible in the store
                // once it has at least 1 pricing and 1 photo.
                DataRow[] rows = dt_inventory_text_data.Select("ItemID = " + this.pInventoryItemID);
                if (rows.Length > 0)
                {
                    ((CheckBox)item.FindControl("cb_is_displayed")).Enabled = true;
                    ((Label)item.FindControl("lbl_nameCharLeft")).Text =
                        rows[0]["ItemName"].ToString().Length.ToString() +
                        "/100 characters";


                    int gender = Convert.ToInt32(rows[0]["GenderID"]);
                    int category_sub = Convert.ToInt32(rows[0]["CategorySubID"]);
                    int brand = Convert.ToInt32(rows[0]["BrandID"]);

                    PlaceHolder ph_gender = (PlaceHolder)item.FindControl("ph_gender");
                    PlaceHolder ph_category_sub = (PlaceHolder)item.FindControl("ph_category_sub");

                    ph_gender.Visible = true;
                    ph_category_sub.Visible = true;

                    DropDownList ddl_gender = (DropDownList)item.FindControl("ddl_gender");
                    DropDownList ddl_categories_apparel = (DropDownList)item.FindControl("ddl_category_sub_apparel");
                    DropDownList ddl_categories_accessories = (DropDownList)item.FindControl("ddl_category_sub_accessories");
                    ListBox rad_lbox_collections = (ListBox)item.FindControl("rad_lbox_collections");

                    PlaceHolder ph_upload = (PlaceHolder)item.FindControl("ph_newPhoto");
                    // The size-guide section shows only when the stored SizeGuideData has at least
                    // one byte; the value must be a byte array or the cast throws.
                    if (ph_upload != null && rows.Length > 0)
                    {
                        ph_upload.Visible = ((byte[])rows[0]["SizeGuideData"]).Length != 0;
                    }

                    // populate gender
                    bool active = true;
                    // Gender choices are limited to IDs 1 to 4 and the saved GenderID is selected;
                    // after DataBind, SelectedValue throws when the saved ID is not among the
                    // items.
                    ddl_gender.DataSource = GeneralStore.Detail.LoadGender(" WHERE GenderID IN(1, 2, 3, 4) ", active);
                    ddl_gender.DataValueField = "GenderID";
                    ddl_gender.DataTextField = "GenderName";
                    ddl_gender.DataBind();
                    ddl_gender.SelectedValue = gender.ToString();

                    // populate category sub
                    if (this.pCategoryIDSelected == 1) // apparel
                    {
                        // Only the dropdown for the current category is bound and shown, and
                        // UpdateInventoryItem reads back the same one. The accessories branch
                        // below also hides the gender section.
                        ddl_categories_apparel.DataSource = GeneralStore.Detail.LoadCategoriesSub(Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Apparel), active);
                        ddl_categories_apparel.DataValueField = "CategorySubID";
                        ddl_categories_apparel.DataTextField = "CategorySubName";
                        ddl_categories_apparel.DataBind();
                        ddl_categories_apparel.Visible = true;
                        ddl_categories_accessories.Visible = false;
                        ddl_categories_apparel.SelectedValue = category_sub.ToString();
                        ph_gender.Visible = true;
                    }
                    if (this.pCategoryIDSelected == 2) // accessories
                    {
                        ddl_categories_accessories.DataSource = GeneralStore.Detail.LoadCategoriesSub(Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Accessories), active);
                        ddl_categories_accessories.DataValueField = "CategorySubID";
                        ddl_categories_accessories.DataTextField = "CategorySubName";
                        ddl_categories_accessories.DataBind();
                        ddl_categories_apparel.Visible = false;
                        ddl_categories_accessories.Visible = true;
                        ddl_categories_accessories.SelectedValue = category_sub.ToString();
                        ph_gender.Visible = false;
                    }



                    // populate brands
                    DropDownList ddl_brand = (DropDownList)item.FindControl("ddl_brand");
                    ddl_brand.DataSource = GeneralStore.Detail.LoadBrands(active);
                    ddl_brand.DataValueField = "BrandID";
                    ddl_brand.DataTextField = "BrandName";
                    ddl_brand.DataBind();
                    // The '-' entry with value 0 goes first, so an item saved with BrandID 0, as
                    // each new placeholder is, shows '-'.
                    ddl_brand.Items.Insert(0, new ListItem("-", 0.ToString()));
                    ddl_brand.SelectedValue = brand.ToString();

                    // population collections
                    rad_lbox_collections.DataSource = GeneralStore.Detail.LoadItemCollections(active, -1);
                    rad_lbox_collections.DataTextField = "CollectionName";
                    rad_lbox_collections.DataValueField = "CollectionID";
                    rad_lbox_collections.DataBind();

                    // The category for the collection lookup comes from the query string with the
                    // same rule as Page_Load, taken from the numeric value of the category enum.
                    string item_category_id = "";
                    if (Request.QueryString["src"] == "ap" || Request.QueryString.Count == 0)
                    {
                        item_category_id = Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Apparel).ToString();
                    }
                    else
                    {
                        item_category_id = Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Accessories).ToString();
                    }

                    DataTable dt_item_collection_items = GeneralStore.Detail.LoadItemCollectionItems(item_category_id);

                    for (int i = 0; i < rad_lbox_collections.Items.Count; i++)
                    {
                        int collection_id = Convert.ToInt32(rad_lbox_collections.Items[i].Value);

                        // A collection is preselected when the mapping data has a row for that
                        // CollectionID and for pInventoryItemID.
                        if (dt_item_collection_items.Select("CollectionID = " + collection_id + " AND " +
                            "ItemID = " + this.pInventoryItemID).Length > 0)
                        {
                            rad_lbox_collections.Items[i].Selected = true;
                        }
                    }

                    // populate pricing
                    RadGrid rg_pricing = (RadGrid)item.FindControl("rg_quantity_price");
                    // The nested pricing and photo grids are bound for pInventoryItemID; pricing
                    // includes hidden rows here.
                    DataTable dt_pricing = LoadItemPricing();
                    rg_pricing.DataSource = dt_pricing;
                    rg_pricing.DataBind();


                    // populate photos
                    RadGrid rg_photos = (RadGrid)item.FindControl("rg_item_photos");
                    DataTable dt_photos = LoadItemPhotos();
                    rg_photos.DataSource = dt_photos;
                    rg_photos.DataBind();
                }
            }


            // Access edit and delete
            GridDataItem dataItem = e.Item as GridDataItem;
            if (dataItem != null)
            {
                ImageButton imgbtn_delete = (ImageButton)((GridEditableItem)dataItem)["DeleteCommandColumn"].Controls[0];
                if (imgbtn_delete != null)
                {
                    // The click runs the client function AreYouSureDelete first, and a false
                    // return stops the postback. The cast above assumes the column's first control
                    // is an ImageButton.
                    imgbtn_delete.Attributes.Add("OnClick", "return AreYouSureDelete()");
                }
            }
        }

        /// <summary>
        /// Reorders items by drag and drop. Only drops onto a row of this same grid are handled.
        /// The category's ordered list is edited in memory and written back as 1..n, then the grid
        /// is rebound and the moved position selected.
        /// </summary>
        protected void rg_Inventory_RowDrop(object sender, GridDragDropEventArgs e)
        {
            // Drag from outside grids do not have HtmlElement as empty string so
            // we use HTML element to prevent a null reference exception or dropping this element
            // on rows other than inventory items

            if (String.IsNullOrEmpty(e.HtmlElement))
            {
                if (e.DestDataItem != null
                    && ((GridDataItem)e.DraggedItems[0]).OwnerGridID == rg_Inventory.ClientID)
                {
                    // Get order List and Identify OldIndex and NewIndex of the item
                    IList<SortOrderList> list = LoadCurrentSortOrder(pCategoryIDSelected);
                    // The drop target is found in the list by its ItemID data key; its list
                    // position is where the dragged item will land.
                    SortOrderList itemOrder = GetOrder(list, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("ItemID").ToString()));

                    int newIndex = list.IndexOf(itemOrder);
                    // Adjusts for the removal that follows. With list A,B,C,D, dragging A (row 0)
                    // above C (row 2) starts at index 2 and becomes 1; removing A and inserting at
                    // 1 gives B,A,C,D. Dragging D (row 3) below B (row 1) starts at 1 and becomes
                    // 2, giving A,B,D,C.
                    if (e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                    {

                        newIndex--;
                    }
                    if (e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                    {
                        newIndex++;
                    }

                    // Arrange the items to be reordered.
                    List<SortOrderList> itemsOrderToReorder = new List<SortOrderList>();

                    // The dragged row is looked up the same way; if its ID is not in the list
                    // nothing moves, but the unchanged list is still saved.
                    int dragId = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("ItemID").ToString());
                    SortOrderList itemOrderDragged = GetOrder(list, dragId);
                    if (itemOrderDragged != null)
                    {
                        itemsOrderToReorder.Add(itemOrderDragged);

                        int oldIndex = itemOrderDragged.SortOrder;
                    }

                    // This list holds at most one entry, the dragged item.
                    foreach (SortOrderList itemOrderToReorder in itemsOrderToReorder)
                    {
                        // Remove from old position
                        list.Remove(itemOrderToReorder);

                        // Insert into new position
                        list.Insert(newIndex, itemOrderToReorder);
                    }
                    // Writes the new order as consecutive SortOrder values from 1.
                    SaveSortOrder(list, Convert.ToInt16(GeneralStoreSortOrderSelection.InventoryItem));

                    LoadInventory(false, pCategoryIDSelected);

                    // Calculate new rows
                    int index = (newIndex) - (rg_Inventory.PageSize * rg_Inventory.CurrentPageIndex);
                    // Turns the list position into a row on the current page: with PageSize 10 on
                    // page index 1, position 13 selects row 3.
                    e.DestinationTableView.Items[index].Selected = true;
                }
            }
        }

        // PRICING

        #region Pricing

        protected DataTable LoadItemPricing(bool showIsDisplayedOnly = false)
        {
            // Returns pricing rows of pInventoryItemID in SortOrder, with size and color names
            // from LEFT JOINs, so a placeholder with SizeID and ColorID 0 still appears with empty
            // names. Passing true keeps only rows with IsDisplayed = 1, as UpdateInventoryItem
            // does for its visibility check.
            string is_displayed = "";
            if (showIsDisplayedOnly)
            {
                is_displayed = " AND p.IsDisplayed = 1 ";
            }

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT p.PricingID " +
                ", p.ItemID " +
                ", p.SizeID " +
                ", s.SizeName " +
                ", p.ColorID " +
                ", c.ColorName " +
                ", p.Price , p.SalePrice , p.Quantity , p.QuantitySold , p.IsDisplayed " +
                ", (CASE WHEN p.IsDisplayed = 1 THEN 'Displayed' ELSE 'Hidden' END) AS Status " +
                ", p.SortOrder " +
                "FROM generalstore_item_pricing p " +
                "LEFT JOIN generalstore_sizes s ON p.SizeID = s.SizeID " +
                "LEFT JOIN generalstore_colors c ON p.ColorID = c.ColorID " +
                "WHERE p.ItemID = " + this.pInventoryItemID + " " + is_displayed + "ORDER BY p.SortOrder;");
        }

        /// <summary>
        /// Returns the photos of pInventoryItemID in SortOrder. A NULL PhotoData becomes an empty
        /// string, and ColorID 9999 is labelled 'All colors' instead of a joined color name.
        /// </summary>
        protected DataTable LoadItemPhotos()
        {
            string tablePhotos = "generalstore_item_photos";
            string tableColors = "generalstore_colors";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT p.PhotoID" +
                ", p.ItemID" +
                ", IFNULL(p.PhotoData, '') AS PhotoData " +
                ", p.ColorID" +
                ", (CASE WHEN p.ColorID = " + 9999 +
                    " THEN 'All colors' ELSE c.ColorName END) AS ColorName" +
                ", p.SortOrder" +
                ", p.UpdateDate " +
                "FROM " + tablePhotos + " p LEFT JOIN " + tableColors + " c ON p.ColorID = c.ColorID " +
                "WHERE p.ItemID = " + this.pInventoryItemID + " " +
                "ORDER BY p.SortOrder;");
        }

        /// <summary>
        /// Lists the distinct colors used by the item's displayed pricing rows, ordered by
        /// ColorParentID and then name. The inner join keeps only colors that match a row of the
        /// colors table. The photo color dropdown is built from this list.
        /// </summary>
        protected DataTable LoadAvailablePhotoColors()
        {
            string tablePricing = "generalstore_item_pricing";
            string tableColors = "generalstore_colors";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT DISTINCT color.ColorID, color.ColorName FROM " + tablePricing + " ip " +
                "JOIN " + tableColors + " color ON ip.ColorID = color.ColorID " +
                "WHERE ip.IsDisplayed = 1 AND ip.ItemID = " + this.pInventoryItemID + " " +
                "ORDER BY color.ColorParentID,color.ColorName;");
        }

        /// <summary>
        /// Handles commands from the pricing grid nested inside the item edit form; the sender's
        /// naming container is that form. Add inserts a placeholder pricing row, edit stores the
        /// row's PricingID, delete goes through DeleteItemPricing, update validates and saves, and
        /// cancel removes an untouched placeholder.
        /// </summary>
        protected void rg_quantity_price_ItemCommand(object sender, GridCommandEventArgs e)
        {
            try
            {
                Control rad_grid = ((Control)sender).NamingContainer;
                RadGrid rg_pricing = (RadGrid)rad_grid.FindControl("rg_quantity_price");

                if (e.CommandName.ToString().Equals(RadGrid.InitInsertCommandName))
                {
                    // Called in every branch, so a size-guide file selected in the same form is
                    // stored whichever nested button posted back.
                    UpdateSizeGuide(rad_grid);

                    string tablePricing = "generalstore_item_pricing";

                    // New pricing rows go to the end: the sort position is the current row count
                    // plus 1, for example 4 with three rows shown.
                    int sort_order = Convert.ToInt16(rg_pricing.Items.Count + 1);
                    bool is_displayed = true;
                    // The placeholder has size 0, color 0, prices of 0.0 and IsDisplayed true; the
                    // Cancel branch looks for those zeros.
                    string SQLstr = "INSERT INTO " + tablePricing + "(ItemID , SizeID , ColorID , Price , SalePrice , IsDisplayed , SortOrder) " +
                                        "VALUES (" + pInventoryItemID.ToString() + ", 0 , 0 , 0.0 , 0.0 , " + is_displayed + ", " + sort_order + ");";
                    // The new identity becomes pPricingID, the row that UpdateItemPricing will
                    // write.
                    this.pPricingID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(SQLstr);

                    DataTable dt_pricing = LoadItemPricing();
                    rg_pricing.DataSource = dt_pricing;
                    rg_pricing.DataBind();

                    // Avoids a case where choosing an item size is not possible while managing item pricing!
                    rg_pricing.EditIndexes.Clear();

                    // The add button and the edit and delete columns stay hidden until the new row
                    // is saved or cancelled.
                    rg_pricing.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                    rg_pricing.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                    rg_pricing.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                    rg_pricing.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_pricing.MasterTableView.Rebind();
                    rg_pricing.Focus();
                }
                if (e.CommandName.ToString().Equals(RadGrid.EditCommandName))
                {
                    UpdateSizeGuide(rad_grid);

                    DataTable dt_pricing = LoadItemPricing();
                    rg_pricing.DataSource = dt_pricing;
                    rg_pricing.DataBind();

                    // The PricingID comes from the grid's data keys at the clicked row's index,
                    // after the rebind above.
                    this.pPricingID = Convert.ToInt32(((Hashtable)rg_pricing.MasterTableView.DataKeyValues[e.Item.ItemIndex])["PricingID"]);
                    rg_pricing.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                    rg_pricing.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                    // This is a way of putting the grid item into edit mode
                    // also a way of telling the control it is "ready" for edit
                    rg_pricing.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                    rg_pricing.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_pricing.MasterTableView.Rebind();
                }
                if (e.CommandName.ToString().Equals(RadGrid.DeleteCommandName))
                {
                    UpdateSizeGuide(rad_grid);

                    // Populate Hidden detail vars, for use in detail manipulation
                    int pricing_id = Convert.ToInt32(((Hashtable)rg_pricing.MasterTableView.DataKeyValues[e.Item.ItemIndex])["PricingID"]);

                    // DeleteItemPricing may refuse and show an alert; both grids are rebound
                    // either way.
                    DeleteItemPricing(pricing_id);

                    DataTable dt_pricing = LoadItemPricing();
                    rg_pricing.DataSource = dt_pricing;
                    rg_pricing.DataBind();

                    rg_pricing.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_pricing.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_pricing.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_pricing.MasterTableView.Rebind();

                    // Reload Item Photos color dropdown menu when there has been an addition/edit made to the itemPricing table
                    RadGrid rg_photos = (RadGrid)rad_grid.FindControl("rg_item_photos");
                    // The photo grid is rebound because its color choices come from the pricing
                    // rows.
                    DataTable dt_photos = LoadItemPhotos();
                    rg_photos.DataSource = dt_photos;
                    rg_photos.DataBind();

                    rg_photos.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    rg_photos.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_photos.MasterTableView.Rebind();
                }
                if (e.CommandName.ToString().Equals(RadGrid.UpdateCommandName))
                {
                    UpdateSizeGuide(rad_grid);

                    // UpdateItemPricing shows an alert and returns false when a field is invalid;
                    // the command is then cancelled so the row stays in edit mode.
                    bool process_edit = UpdateItemPricing(e.Item, rg_pricing);
                    if (process_edit)
                    {
                        DataTable dt_pricing = LoadItemPricing();
                        rg_pricing.DataSource = dt_pricing;
                        rg_pricing.DataBind();
                        rg_pricing.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                        rg_pricing.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                        rg_pricing.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

                        // Reload Item Photos color dropdown menu when there has been an addition/edit made to the itemPricing table
                        RadGrid rg_photos = (RadGrid)rad_grid.FindControl("rg_item_photos");
                        DataTable dt_photos = LoadItemPhotos();
                        rg_photos.DataSource = dt_photos;
                        rg_photos.DataBind();
                        rg_photos.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                        rg_photos.MasterTableView.TableLayout = GridTableLayout.Auto;
                        rg_photos.MasterTableView.Rebind();

                        // Fixed Delete After Cancel While Editing Bug
                        if (e.Item.ItemIndex >= 0)
                        {
                            rg_pricing.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                        }
                        else
                        {
                            e.Item.Edit = false;
                        }
                    }
                    else
                    {
                        e.Canceled = true;
                    }
                }
                if (e.CommandName.ToString().Equals(RadGrid.CancelCommandName))
                {
                    // Remove the blank placeholder pricing row if we are cancelling its addition
                    string table_pricing = "generalstore_item_pricing";
                    // Counts as an untouched placeholder only while size, color, both prices and
                    // quantity are all 0 for pPricingID; a row that was edited and saved is kept.
                    DataTable dt_pricing_blank_item = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT * FROM " + table_pricing +
                        " WHERE SizeID = 0 AND ColorID = 0 AND Price = 0 AND SalePrice = 0 AND Quantity = 0 " +
                        "AND PricingID = " + pPricingID + ";");

                    if (dt_pricing_blank_item.Rows.Count > 0)
                    {
                        // Remove the cached row
                        DeleteItemPricing(pPricingID);
                    }

                    DataTable dt_pricing = LoadItemPricing();
                    rg_pricing.DataSource = dt_pricing;
                    rg_pricing.DataBind();
                    rg_pricing.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_pricing.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_pricing.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    rg_pricing.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_pricing.MasterTableView.Rebind();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same reordering as rg_Inventory_RowDrop, applied to the item's pricing rows, keyed by
        /// PricingID and written to generalstore_item_pricing.
        /// </summary>
        protected void rg_quantity_price_RowDrop(object sender, GridDragDropEventArgs e)
        {
            // Drag from outside grids do not have HtmlElement as empty string so
            // we use HTML element to prevent a null reference exception or dropping this element
            // on rows other than pricing items
            RadGrid rg_pricing = ((RadGrid)sender);

            if (String.IsNullOrEmpty(e.HtmlElement))
            {
                if (e.DestDataItem != null
                    && ((GridDataItem)e.DraggedItems[0]).OwnerGridID == rg_pricing.ClientID)
                {
                    // Get order List and Identify OldIndex and NewIndex of the item
                    IList<SortOrderList> list = LoadCurrentItemPricingSortOrder(this.pInventoryItemID);
                    // LoadCurrentItemPricingSortOrder fills only PricingID, so GetOrder matches on
                    // that field.
                    SortOrderList itemOrder = GetOrder(list, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("PricingID").ToString()));

                    int newIndex = list.IndexOf(itemOrder);
                    if (e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                    {
                        newIndex--;
                    }
                    if (e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                    {
                        newIndex++;
                    }

                    // Arrange the items to be reordered.
                    List<SortOrderList> itemsOrderToReorder = new List<SortOrderList>();

                    int dragId = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("PricingID").ToString());
                    SortOrderList itemOrderDragged = GetOrder(list, dragId);
                    if (itemOrderDragged != null)
                    {
                        itemsOrderToReorder.Add(itemOrderDragged);

                        int oldIndex = itemOrderDragged.SortOrder;
                    }

                    foreach (SortOrderList itemOrderToReorder in itemsOrderToReorder)
                    {
                        // Remove from old position
                        list.Remove(itemOrderToReorder);

                        // Insert into new position
                        list.Insert(newIndex, itemOrderToReorder);
                    }
                    SaveSortOrder(list, Convert.ToInt16(GeneralStoreSortOrderSelection.Pricing));

                    DataTable dt_pricing = LoadItemPricing();
                    rg_pricing.DataSource = dt_pricing;
                    rg_pricing.DataBind();

                    // Calculate new rows
                    int index = (newIndex) - (rg_pricing.PageSize * rg_pricing.CurrentPageIndex);
                    // Same page arithmetic as the item grid: list position minus PageSize times
                    // the page index.
                    e.DestinationTableView.Items[index].Selected = true;
                }
            }
        }

        /// <summary>
        /// Runs for each pricing row. Edit rows get size and color dropdowns with a '-' entry, the
        /// saved values selected and client-side checks; the is-displayed checkbox mirrors a hidden
        /// text box; data rows get a delete confirmation.
        /// </summary>
        protected void rg_quantity_price_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Hookup the script function to each control
            Control item = e.Item;

            bool active = true;

            DropDownList ddl_size = (DropDownList)item.FindControl("ddl_size");
            TextBox txt_size_id_original = (TextBox)item.FindControl("txt_size_id_original");
            if (ddl_size != null)
            {
                ddl_size.DataSource = GeneralStore.Detail.LoadSizes(active);
                ddl_size.DataValueField = "SizeID";
                ddl_size.DataTextField = "SizeName";
                ddl_size.DataBind();
                // The '-' entry with value 0 is inserted after binding so it sits first; a size of
                // 0 is what UpdateItemPricing rejects.
                ddl_size.Items.Insert(0, new ListItem("-", 0.ToString()));
                // The saved SizeID comes from a hidden text box in the row; empty text becomes
                // '0', which selects '-' for a new placeholder.
                string explicit_size_id = txt_size_id_original.Text;
                if (explicit_size_id == "")
                {
                    explicit_size_id = 0.ToString();
                }
                ddl_size.SelectedValue = explicit_size_id;

                string ddl_size_client_id = ddl_size.ClientID.ToString();
                // DropDownListHasValue is client script; its result is returned from the onchange
                // handler.
                ddl_size.Attributes.Add("onchange", "return DropDownListHasValue('" + ddl_size_client_id + "');");
            }

            DropDownList ddl_color = (DropDownList)item.FindControl("ddl_color");
            TextBox txt_color_id_original = (TextBox)item.FindControl("txt_color_id_original");
            if (ddl_color != null)
            {
                ddl_color.DataSource = GeneralStore.Detail.LoadColors();
                ddl_color.DataValueField = "ColorID";
                ddl_color.DataTextField = "ColorName";
                ddl_color.DataBind();
                ddl_color.Items.Insert(0, new ListItem("-", 0.ToString()));
                string explicit_color_id = txt_color_id_original.Text;
                if (explicit_color_id == "")
                {
                    explicit_color_id = 0.ToString();
                }
                ddl_color.SelectedValue = explicit_color_id;

                string ddl_color_client_id = ddl_color.ClientID.ToString();
                ddl_color.Attributes.Add("onchange", "return DropDownListHasValue('" + ddl_color_client_id + "');");
            }

            CheckBox i_cb_is_displayed = (CheckBox)item.FindControl("cb_is_displayed");
            TextBox txt_is_displayed = (TextBox)item.FindControl("txt_is_displayed");
            if (i_cb_is_displayed != null && txt_is_displayed != null)
            {
                // The text must be a boolean string such as 'True' or 'False'; empty text makes
                // Convert.ToBoolean throw a FormatException.
                i_cb_is_displayed.Checked = Convert.ToBoolean(txt_is_displayed.Text);
            }

            TextBox txt_quantity = (TextBox)item.FindControl("txt_quantity");
            if (txt_quantity != null)
            {
                string quantity_client_id = txt_quantity.ClientID.ToString();
                // These blur checks run in the browser; UpdateItemPricing checks quantity and
                // price again on the server.
                txt_quantity.Attributes.Add("onblur", "return IsIntegerTextBox('" + quantity_client_id + "');");
            }

            TextBox txt_price = (TextBox)item.FindControl("txt_price");
            if (txt_price != null)
            {
                string price_client_id = txt_price.ClientID.ToString();
                txt_price.Attributes.Add("onblur", "return ValidatePrice('" + price_client_id + "');");
            }

            TextBox txt_sale_price = (TextBox)item.FindControl("txt_sale_price");
            if (txt_sale_price != null)
            {
                string sale_price_client_id = txt_sale_price.ClientID.ToString();
                txt_sale_price.Attributes.Add("onblur", "return ValidatePrice('" + sale_price_client_id + "');");
            }

            // Access edit and delete
            GridDataItem dataItem = e.Item as GridDataItem;
            if (dataItem != null)
            {
                ImageButton imgbtn_delete = (ImageButton)((GridEditableItem)dataItem)["DeleteCommandColumn"].Controls[0];
                if (imgbtn_delete != null)
                {
                    imgbtn_delete.Attributes.Add("OnClick", "return AreYouSureDelete()");
                }
            }
        }

        /// <summary>
        /// Deletes one pricing row unless that would remove the item's last pricing row for a color
        /// that also has a photo.
        /// </summary>
        protected void DeleteItemPricing(int pricing_id)
        {
            string tablePricing = "generalstore_item_pricing";
            // The check below joins the item's pricing and photo rows on color, limited to the
            // color of the row being deleted. Exactly one result blocks the delete: one Red
            // pricing row and one Red photo give 1. Two Red pricing rows with one Red photo give
            // 2, no Red photo gives 0, and two Red photos with one pricing row give 2; each of
            // these proceeds.
            string tablePhotos = "generalstore_item_photos";

            // first check if only 1 color remains in the itemPricing table
            // and our photo table has that same color, in which case
            // stop this delete and display a message
            if (TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT pr.* FROM " + tablePricing + " pr JOIN " + tablePhotos + " ph ON pr.ItemID = ph.ItemID AND pr.ColorID = ph.ColorID WHERE ph.ColorID IN (" +
                "SELECT ColorID FROM " + tablePricing + " WHERE PricingID = " + pricing_id + ") AND pr.ItemID = " + pInventoryItemID + ";")
                .Rows.Count == 1)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "DeleteItemPricingColor",
                    "<script language='javascript'>alert(" +
                    "'This color cannot be deleted because it is assigned to at least one item in your store. " +
                    "Remove this color from all items in your store in order to delete it.'" +
                    "); </script>", false);
                return;
            }
            // Otherwise delete the pricing row from the database
            else
            {
                // Deletes by PricingID only; the remaining rows keep their SortOrder numbers until
                // a later save or drop renumbers them.
                string SQLstr = "DELETE FROM " + tablePricing + " WHERE PricingID = " + pricing_id + ";";

                TelmeLio.DataAccess.RunNonQueryTransaction(SQLstr);
            }
        }

        /// <summary>
        /// Validates the edited pricing row and writes it to pPricingID. Checks run in the order
        /// size, color, quantity, price; the first failure shows an alert, keeps the row in edit
        /// mode and returns false with nothing written. On success the row is updated, the item's
        /// pricing sort order is renumbered from 1, and true is returned.
        /// </summary>
        protected bool UpdateItemPricing(GridItem itemRow, RadGrid rg_quantity_pricing)
        {
            string tablePricing = "generalstore_item_pricing";

            // Size
            DropDownList ddl_size = (DropDownList)itemRow.FindControl("ddl_size");
            // The '-' entry has value 0, so 0 means no size was chosen.
            int sizeID = Convert.ToInt32(ddl_size.SelectedValue);
            if (sizeID == 0)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "MissingSize",
                    "<script language='javascript'>alert('Enter at least one size for this item.'); </script>",
                    false);
                ddl_size.Focus();
                itemRow.Edit = true;
                return false;
            }

            // Color
            DropDownList ddl_color = (DropDownList)itemRow.FindControl("ddl_color");
            int colorID = Convert.ToInt32(ddl_color.SelectedValue);
            if (colorID == 0)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "MissingColor",
                    "<script language='javascript'>alert('Enter at least one color for this item.'); </script>",
                    false);
                ddl_color.Focus();
                itemRow.Edit = true;
                return false;
            }

            // Quantity
            TextBox txt_quantity = (TextBox)itemRow.FindControl("txt_quantity");
            double quantity = 0;
            if (txt_quantity.Text != "")
            {
                quantity = Convert.ToDouble(txt_quantity.Text);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "MissingQuantity",
                    "<script language='javascript'>alert('Enter a quantity for this item.'); </script>",
                    false);
                itemRow.Edit = true;
                txt_quantity.Focus();
                return false;
            }

            // Price
            TextBox txt_price = (TextBox)itemRow.FindControl("txt_price");
            double price;
            // Text that does not parse gets the first message; a parsed value of 0 or less, such
            // as '0' or '-5', gets the second.
            if (!double.TryParse(txt_price.Text, out price))
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "MissingPrice",
                    "<script language='javascript'>alert('Enter a price for this item.'); </script>",
                    false);
                itemRow.Edit = true;
                txt_price.Focus();
                return false;
            }
            else if (price <= 0)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "MissingPrice",
                    "<script language='javascript'>alert('Enter a price greater than $0.00 using numbers and a decimal point only.'); </script>",
                    false);
                itemRow.Edit = true;
                txt_price.Focus();
                return false;
            }

            // Sale Price
            TextBox txt_sale_price = (TextBox)itemRow.FindControl("txt_sale_price");
            double sale_price;
            // The sale price is optional: text that does not parse, including an empty box, leaves
            // sale_price at 0.
            double.TryParse(txt_sale_price.Text, out sale_price);

            // IsDisplayed
            bool is_displayed = ((CheckBox)itemRow.FindControl("cb_is_displayed")).Checked;

            // The numbers and the bool are concatenated as text; the bool becomes 'True' or
            // 'False', which MySQL reads as 1 or 0.
            string SQLstr = "UPDATE " + tablePricing + " SET SizeID = " + sizeID + " , " +
                "ColorID = " + colorID + " , Price = " + price + " , SalePrice = " + sale_price + " , " +
                "Quantity = " + quantity + " , IsDisplayed = " + is_displayed + " " +
                "WHERE PricingID = " + this.pPricingID + ";";

            // At this point, access for editing in all fields has been concluded
            // Proceed to update
            TelmeLio.DataAccess.RunNonQueryTransaction(SQLstr);
            // Renumbers every pricing row of the item from 1 in its current order.
            SaveSortOrder(LoadCurrentItemPricingSortOrder(pInventoryItemID), Convert.ToInt16(GeneralStoreSortOrderSelection.Pricing));
            return true;
        }

        /// <summary>
        /// Returns the item's pricing rows as SortOrderList entries in stored order, with SortOrder
        /// renumbered 1..n and only PricingID set; stored orders 2, 5 and 9 become 1, 2 and 3. An
        /// item with no pricing rows gives an empty list.
        /// </summary>
        public static IList<SortOrderList> LoadCurrentItemPricingSortOrder(int item_id)
        {
            string tablePricing = "generalstore_item_pricing";

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SortOrder , PricingID FROM " + tablePricing +
                " WHERE ItemID = " + item_id + " ORDER BY SortOrder;");

            List<SortOrderList> list = new List<SortOrderList>();
            if (dt.Rows.Count > 0)
            {
                int counter = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    SortOrderList newitem = new SortOrderList();

                    newitem.PricingID = Convert.ToInt32(dr["PricingID"]);
                    newitem.SortOrder = counter;

                    list.Add(newitem);
                    counter++;
                }
            }

            return list;
        }

        /// <summary>
        /// Plain holder shared by the three sort-order lists. Each loader fills only some fields
        /// and leaves the rest at 0: LoadCurrentSortOrder fills the item fields, the pricing loader
        /// PricingID and the photo loader PhotoID.
        /// </summary>
        public class SortOrderList
        {
            public int InventoryItemID;
            public int categoryID;
            public int SortOrder;
            public int GenderID;
            public int CategorySubID;
            public int PricingID;
            public int PhotoID;
        }

        /// <summary>
        /// Selector for SaveSortOrder; callers pass it through Convert.ToInt16 and the switch casts
        /// its cases back to int.
        /// </summary>
        public enum GeneralStoreSortOrderSelection : int
        {
            InventoryItem = 0,
            Pricing = 4,
            Photos = 5
        }


        protected static void FixSortOrder()
        {

        }

        // Sort Order Handles Both, Item Reordered and its corresponding pricings and photos.
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList, int isInventory)
        {
            // The table is picked by the selector. Each list entry gets the next number from 1 in
            // list order, so the incoming SortOrder values are ignored and only list position
            // counts. An empty list builds no SQL and skips the call; an unknown selector does
            // nothing.
            switch (isInventory)
            {
                case (int)GeneralStoreSortOrderSelection.InventoryItem:
                    {
                        string tableInventoryItems = "generalstore_inventory_items";

                        // Item updates also set UpdateDate. All the UPDATEs go into one batched
                        // call, and entries are matched by InventoryItemID.
                        int sortOrderMapID = 1;
                        string SQLstr = "";
                        foreach (SortOrderList sortItem in newSortOrderList)
                        {
                            SQLstr += "UPDATE " + tableInventoryItems + " SET SortOrder = " + sortOrderMapID +
                                ", UpdateDate = NOW() WHERE ItemID = " + sortItem.InventoryItemID + ";";
                            sortOrderMapID++;
                        }
                        if (SQLstr.Length > 0)
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction(SQLstr);
                        }
                        break;
                    }

                case (int)GeneralStoreSortOrderSelection.Pricing:
                    {
                        string tablePricing = "generalstore_item_pricing";

                        int order_id = 1;
                        string SQLstr = "";
                        foreach (SortOrderList sort_item in newSortOrderList)
                        {
                            SQLstr += "UPDATE " + tablePricing + " SET SortOrder = " + order_id + " WHERE PricingID = " + sort_item.PricingID + ";";
                            order_id++;
                        }
                        if (SQLstr.Length > 0)
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction(SQLstr);
                        }
                        break;
                    }

                case (int)GeneralStoreSortOrderSelection.Photos:
                    {
                        string tablePhotos = "generalstore_item_photos";

                        int order_id = 1;
                        string SQLstr = "";
                        foreach (SortOrderList sort_item in newSortOrderList)
                        {
                            SQLstr += "UPDATE " + tablePhotos + " SET SortOrder = " + order_id + " WHERE PhotoID = " + sort_item.PhotoID + ";";
                            order_id++;
                        }
                        if (SQLstr.Length > 0)
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction(SQLstr);
                        }
                        break;
                    }

                default:
                    break;
            }
        }

        /// <summary>
        /// Lists every item of the category, displayed items first and then by stored SortOrder,
        /// keeping the stored SortOrder and the category, gender and sub-category IDs.
        /// Convert.ToInt32 throws on a NULL value, so these columns must hold values.
        /// </summary>
        public static IList<SortOrderList> LoadCurrentSortOrder(int categoryID)
        {
            string tableInventoryItems = "generalstore_inventory_items";

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SortOrder, IsDisplayed, ItemID " +
                ", CategoryID, GenderID, CategorySubID FROM " + tableInventoryItems +
                " WHERE CategoryID = " + categoryID + " ORDER BY IsDisplayed DESC, SortOrder;");

            List<SortOrderList> list = new List<SortOrderList>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    SortOrderList newitem = new SortOrderList();

                    newitem.InventoryItemID = Convert.ToInt32(dr["ItemID"]);
                    newitem.SortOrder = Convert.ToInt32(dr["SortOrder"]);
                    newitem.categoryID = Convert.ToInt32(dr["CategoryID"]);
                    newitem.GenderID = Convert.ToInt32(dr["GenderID"]);
                    newitem.CategorySubID = Convert.ToInt32(dr["CategorySubID"]);

                    list.Add(newitem);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the first entry whose InventoryItemID, PricingID or PhotoID equals the given ID,
        /// or null. Lists from one loader leave the other ID fields at 0, so a nonzero ID can only
        /// match the field that loader filled.
        /// </summary>
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
        {
            foreach (SortOrderList itemOrder in ordersToSearchIn)
            {
                if (itemOrder.InventoryItemID == itemID)
                {
                    return itemOrder;
                }
                else if (itemOrder.PricingID == itemID)
                {
                    return itemOrder;
                }
                else if (itemOrder.PhotoID == itemID)
                {
                    return itemOrder;
                }
            }
            return null;
        }

        /// <summary>
        /// Works like the pricing loader, for photos: stored order, SortOrder renumbered 1..n, and
        /// only PhotoID set.
        /// </summary>
        public static IList<SortOrderList> LoadCurrentItemPhotosSortOrder(int item_id)
        {
            string tablePhotos = "generalstore_item_photos";

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SortOrder, PhotoID FROM " + tablePhotos +
                " WHERE ItemID = " + item_id + " ORDER BY SortOrder;");

            List<SortOrderList> list = new List<SortOrderList>();
            if (dt.Rows.Count > 0)
            {
                int counter = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    SortOrderList newitem = new SortOrderList();

                    newitem.PhotoID = Convert.ToInt32(dr["PhotoID"]);
                    newitem.SortOrder = counter;

                    list.Add(newitem);
                    counter++;
                }
            }

            return list;
        }

        #endregion

        #region Photos

        /// <summary>
        /// Handles commands from the photo grid nested in the item edit form, following the pricing
        /// grid's pattern: store a pending size guide, then add a placeholder photo row, edit,
        /// delete, update or cancel, rebinding the photo grid each time.
        /// </summary>
        protected void rg_item_photos_ItemCommand(object sender, GridCommandEventArgs e)
        {
            try
            {
                Control rad_grid = ((Control)sender).NamingContainer;
                RadGrid rg_photos = (RadGrid)rad_grid.FindControl("rg_item_photos");

                if (e.CommandName.ToString().Equals(RadGrid.InitInsertCommandName))
                {
                    UpdateSizeGuide(rad_grid);
                    string tablePhotos = "generalstore_item_photos";

                    // New photos go last. The placeholder has NULL PhotoData and ColorID 0, which
                    // is what the Cancel branch checks for.
                    int order_id = Convert.ToInt16(rg_photos.Items.Count + 1);
                    string SQLstr = "INSERT INTO " + tablePhotos + "(ItemID , PhotoData , ColorID , SortOrder , UpdateDate) " +
                                        "VALUES (" + pInventoryItemID.ToString() + ", NULL , 0 , " + order_id + ", NOW());";
                    // The identity becomes pPhotoID, the row UpdateItemPhotos writes.
                    this.pPhotoID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(SQLstr);

                    // Insert row persists, populate fields as given by the database default values of the
                    // relevant row in the original table, generalstore_item_photos, upon reloading the grid
                    e.Canceled = true;
                    // The insert item gets an empty PhotoData array as its starting value.
                    ListDictionary newValues = new ListDictionary();
                    byte[] defaultImage = new byte[0];
                    newValues["PhotoData"] = defaultImage;
                    e.Item.OwnerTableView.InsertItem(newValues);

                    DataTable dt_photos = LoadItemPhotos();
                    rg_photos.DataSource = dt_photos;
                    rg_photos.DataBind();

                    // Avoids a case where choosing an item size is not possible while managing item photos!
                    rg_photos.EditIndexes.Clear();

                    rg_photos.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                    rg_photos.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                    rg_photos.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                    rg_photos.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_photos.MasterTableView.Rebind();
                    rg_photos.Focus();
                }
                if (e.CommandName.ToString().Equals(RadGrid.EditCommandName))
                {
                    UpdateSizeGuide(rad_grid);
                    // Populate Hidden detail vars
                    this.pPhotoID = Convert.ToInt32(((Hashtable)rg_photos.MasterTableView.DataKeyValues[e.Item.ItemIndex])["PhotoID"]);

                    DataTable dt_photos = LoadItemPhotos();
                    rg_photos.DataSource = dt_photos;
                    rg_photos.DataBind();

                    rg_photos.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                    rg_photos.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                    rg_photos.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                    // This is a way of putting the grid item into edit mode
                    // also a way of telling the control it is "ready" for edit
                    rg_photos.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                    rg_photos.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_photos.MasterTableView.Rebind();
                    // Of the photo branches, only this one calls Update on the inventory
                    // UpdatePanel.
                    up_inventory.Update();
                }
                if (e.CommandName.ToString().Equals(RadGrid.DeleteCommandName))
                {
                    UpdateSizeGuide(rad_grid);
                    // Populate Hidden detail vars, for use in detail manipulation
                    this.pPhotoID = Convert.ToInt32(((Hashtable)rg_photos.MasterTableView.DataKeyValues[e.Item.ItemIndex])["PhotoID"]);

                    // Photos are deleted without the color check that pricing rows get.
                    DeleteItemPhotos(this.pPhotoID);

                    DataTable dt_photos = LoadItemPhotos();
                    rg_photos.DataSource = dt_photos;
                    rg_photos.DataBind();

                    rg_photos.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    rg_photos.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_photos.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_photos.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_photos.MasterTableView.Rebind();
                }
                if (e.CommandName.ToString().Equals(RadGrid.UpdateCommandName))
                {
                    UpdateSizeGuide(rad_grid);
                    // The index is captured before the save; -1 means the save came from the
                    // insert form.
                    int initial_row_index = e.Item.ItemIndex;

                    UpdateItemPhotos(e.Item);

                    if (initial_row_index == -1) // the row being updated is the initial, "add item" row
                    {
                        // Here the command is left uncancelled, and a new insert item is opened
                        // after the save.
                        e.Canceled = false;
                        ListDictionary newValues = new ListDictionary();
                        // Insert row persists, populate fields as given by the database default values of the
                        // relevant row in the original table, generalstore_item_photos, upon reloading the grid
                        byte[] defaultImage = new byte[0];
                        newValues["PhotoData"] = defaultImage;
                        e.Item.OwnerTableView.InsertItem(newValues);
                    }


                    DataTable dt_photos = LoadItemPhotos();
                    rg_photos.DataSource = dt_photos;
                    rg_photos.DataBind();
                    rg_photos.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    rg_photos.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_photos.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                    // Fixed Delete After Cancel While Editing Bug
                    if (e.Item.ItemIndex >= 0)
                    {
                        rg_photos.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    }
                    else
                    {
                        e.Item.Edit = false;
                    }
                    rg_photos.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_photos.MasterTableView.Rebind();
                }
                if (e.CommandName.ToString().Equals(RadGrid.CancelCommandName))
                {
                    // Remove the blank placeholder photo row if we are cancelling its addition
                    string tablePhotos = "generalstore_item_photos";
                    // Only a row that still has NULL PhotoData and ColorID 0 is treated as an
                    // unsaved placeholder and deleted; an existing photo being edited is kept.
                    DataTable dt_photos_blank_item = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT * FROM " + tablePhotos +
                        " WHERE PhotoData IS NULL AND ColorID = 0 AND PhotoID = " + pPhotoID + ";");

                    if (dt_photos_blank_item.Rows.Count > 0)
                    {
                        // Remove the cached row
                        DeleteItemPhotos(this.pPhotoID);
                    }

                    // In every cancel, an insert item is opened and IsItemInserted is cleared
                    // before the rebind.
                    ListDictionary newValues = new ListDictionary();
                    // Insert row persists, populate fields as given by the database default values of the
                    // relevant row in the original table, generalstore_item_photos, upon reloading the grid
                    byte[] defaultImage = new byte[0];
                    newValues["PhotoData"] = defaultImage;
                    e.Item.OwnerTableView.InsertItem(newValues);

                    DataTable dt_pricing = LoadItemPhotos();
                    rg_photos.DataSource = dt_pricing;
                    rg_photos.DataBind();
                    rg_photos.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_photos.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_photos.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    rg_photos.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_photos.MasterTableView.IsItemInserted = false;
                    rg_photos.MasterTableView.Rebind();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same reordering as the item and pricing grids, keyed by PhotoID and written to
        /// generalstore_item_photos.
        /// </summary>
        protected void rg_item_photos_RowDrop(object sender, GridDragDropEventArgs e)
        {
            // Drag from outside grids do not have HtmlElement as empty string so
            // we use HTML element to prevent a null reference exception or dropping this element
            // on rows other than item photo items
            RadGrid rg_photos = (RadGrid)sender;

            if (String.IsNullOrEmpty(e.HtmlElement))
            {
                if (e.DestDataItem != null
                    && ((GridDataItem)e.DraggedItems[0]).OwnerGridID == rg_photos.ClientID)
                {
                    // Get order List and Identify OldIndex and NewIndex of the item
                    IList<SortOrderList> list = LoadCurrentItemPhotosSortOrder(this.pInventoryItemID);
                    SortOrderList itemOrder = GetOrder(list, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("PhotoID").ToString()));

                    int newIndex = list.IndexOf(itemOrder);
                    if (e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                    {

                        newIndex--;
                    }
                    if (e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                    {
                        newIndex++;
                    }

                    // Arrange the items to be reordered.
                    List<SortOrderList> itemsOrderToReorder = new List<SortOrderList>();

                    int dragId = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("PhotoID").ToString());
                    SortOrderList itemOrderDragged = GetOrder(list, dragId);
                    if (itemOrderDragged != null)
                    {
                        itemsOrderToReorder.Add(itemOrderDragged);

                        int oldIndex = itemOrderDragged.SortOrder;
                    }

                    foreach (SortOrderList itemOrderToReorder in itemsOrderToReorder)
                    {
                        // Remove from old position
                        list.Remove(itemOrderToReorder);

                        // Insert into new position
                        list.Insert(newIndex, itemOrderToReorder);
                    }
                    SaveSortOrder(list, Convert.ToInt16(GeneralStoreSortOrderSelection.Photos));

                    DataTable dt_photos = LoadItemPhotos();
                    rg_photos.DataSource = dt_photos;
                    rg_photos.DataBind();

                    // Calculate new rows
                    int index = (newIndex) - (rg_photos.PageSize * rg_photos.CurrentPageIndex);
                    e.DestinationTableView.Items[index].Selected = true;
                }
            }
        }

        /// <summary>
        /// Runs for each photo row. The data row is read only for real data, not for the
        /// GridInsertionObject of an insert form, and the photo preview then shows only when
        /// PhotoData is not empty. Color choices come from the item's displayed pricing colors.
        /// </summary>
        protected void rg_item_photos_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Hookup the script function to each control
            Control item = e.Item;

            DataRowView dataRow = null;

            if ((e.Item.DataItem != null) && ((e.Item.DataItem)).GetType() != typeof(GridInsertionObject))
            {
                dataRow = ((DataRowView)e.Item.DataItem);
            }

            var ph_newPhoto = (PlaceHolder)item.FindControl("ph_newPhoto");

            if (ph_newPhoto != null && dataRow != null)
            {
                // PhotoData must be a byte array here; LoadItemPhotos supplies it from the
                // PhotoData column.
                ph_newPhoto.Visible = ((byte[])dataRow["PhotoData"]).Length != 0;
            }

            // Colors
            DropDownList ddl_color = (DropDownList)item.FindControl("ddl_color");
            TextBox txt_color_id_original = (TextBox)item.FindControl("txt_color_id_original");
            if (ddl_color != null)
            {
                ddl_color.DataSource = LoadAvailablePhotoColors();
                ddl_color.DataValueField = "ColorID";
                ddl_color.DataTextField = "ColorName";
                ddl_color.DataBind();
                // Resulting order: '-' (0), the pricing colors, then 'All colors' (9999); for
                // pricing colors Red and Blue the list is '-', Red, Blue, All colors. A saved
                // color that is not in the list makes SelectedValue throw.
                ddl_color.Items.Add(new ListItem("All colors", 9999.ToString()));
                ddl_color.Items.Insert(0, new ListItem("-", 0.ToString()));
                string explicit_color_id = txt_color_id_original.Text;
                if (explicit_color_id == "")
                {
                    explicit_color_id = 0.ToString();
                }
                ddl_color.SelectedValue = explicit_color_id;
            }

            CheckBox i_cb_is_displayed = (CheckBox)item.FindControl("cb_is_displayed");
            TextBox txt_is_displayed = (TextBox)item.FindControl("txt_is_displayed");
            if (i_cb_is_displayed != null && txt_is_displayed != null)
            {
                // Same boolean-text rule as in the pricing rows.
                i_cb_is_displayed.Checked = Convert.ToBoolean(txt_is_displayed.Text);
            }

            // Access edit and delete
            GridDataItem dataItem = e.Item as GridDataItem;
            if (dataItem != null)
            {
                ImageButton imgbtn_delete = (ImageButton)((GridEditableItem)dataItem)["DeleteCommandColumn"].Controls[0];
                if (imgbtn_delete != null)
                {
                    imgbtn_delete.Attributes.Add("OnClick", "return AreYouSureDelete()");
                }
            }
        }

        protected void DeleteItemPhotos(int photo_id)
        {
            string tablePhotos = "generalstore_item_photos";

            string SQLstr = "DELETE FROM " + tablePhotos + " WHERE PhotoID = " + photo_id + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(SQLstr);
        }

        /// <summary>
        /// Saves the photo form into pPhotoID. A new upload replaces PhotoData and the color; an
        /// existing image, shown when img_item_photo has a URL, only gets its color updated; when
        /// both apply, both updates run. With neither, an alert is shown and the sort renumbering
        /// is skipped.
        /// </summary>
        protected void UpdateItemPhotos(GridItem itemRow)
        {
            string tablePhotos = "generalstore_item_photos";

            int colorID = Convert.ToInt32(((DropDownList)itemRow.FindControl("ddl_color")).SelectedValue);
            RadBinaryImage img_photo = (RadBinaryImage)itemRow.FindControl("img_item_photo");
            RadAsyncUpload img_upload_photo = (RadAsyncUpload)itemRow.FindControl("radUpload_item_photo");
            byte[] mycontent = new byte[0];
            // Only the first uploaded file is used, and an empty stream writes nothing.
            if (img_upload_photo.UploadedFiles.Count > 0)
            {
                UploadedFile uploaded_file = img_upload_photo.UploadedFiles[0];

                if (uploaded_file.InputStream.Length > 0)
                {
                    // The whole stream is read into an array of its length and passed to
                    // Graphics_Utilities.ResizeUploadedImagesMaxMBs with 1 as its limit argument;
                    // the resized bytes are what gets stored.
                    mycontent = new Byte[uploaded_file.InputStream.Length];
                    uploaded_file.InputStream.Read(mycontent, 0, (int)uploaded_file.InputStream.Length);

                    byte[] resized = Graphics_Utilities.ResizeUploadedImagesMaxMBs(mycontent, 1);

                    MySqlCommand command = new MySqlCommand();
                    command.CommandText = "UPDATE " + tablePhotos + " SET PhotoData = @PhotoData , ColorID = @ColorID , " +
                                          "UpdateDate = NOW() WHERE PhotoID = @ItemPhotoID;";
                    command.Parameters.AddWithValue("@PhotoData", resized);
                    command.Parameters.AddWithValue("@ColorID", colorID);
                    command.Parameters.AddWithValue("@ItemPhotoID", pPhotoID);
                    DataAccess.SendMySQLCommand(command);
                }
            }

            // Keep the existing photo and only update its color
            if (img_photo.ImageUrl.Length > 0)
            {
                MySqlCommand command = new MySqlCommand();
                command.CommandText = "UPDATE " + tablePhotos + " SET ColorID = @ColorID , UpdateDate = NOW() WHERE PhotoID = @ItemPhotoID;";
                command.Parameters.AddWithValue("@ColorID", colorID);
                command.Parameters.AddWithValue("@ItemPhotoID", pPhotoID);
                DataAccess.SendMySQLCommand(command);
            }

            if (img_upload_photo.UploadedFiles.Count == 0 && img_photo.ImageUrl.Length == 0)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "MissingPhoto",
                    "<script language='javascript'>alert('Add at least one photo for this item.'); </script>",
                    false);
                return;
            }

            // Renumbers the item's photos from 1 in their current order.
            SaveSortOrder(LoadCurrentItemPhotosSortOrder(pInventoryItemID), Convert.ToInt16(GeneralStoreSortOrderSelection.Photos));
        }


/// <summary>
/// Stores a size-guide file chosen in the form's radUpload_item_size_guide control on
/// pInventoryItemID's row. With no file, or an empty one, nothing changes and the existing guide
/// stays. The control passed in must contain that upload control: the nested grids pass their
/// naming container, UpdateInventoryItem the edit row.
/// </summary>
public void UpdateSizeGuide(Control rad_grid)
{
  RadAsyncUpload img_upload_size_guide = (RadAsyncUpload)rad_grid.FindControl("radUpload_item_size_guide");
  byte[] mycontent = new byte[0];
  if (img_upload_size_guide.UploadedFiles.Count > 0)
  {
    UploadedFile uploaded_file = img_upload_size_guide.UploadedFiles[0];

    if (uploaded_file.InputStream.Length > 0)
    {
      mycontent = new Byte[uploaded_file.InputStream.Length];
      // pSizeGuideImage holds the same array that Read fills, so it keeps the raw upload bytes;
      // the resize below assigns a new array to mycontent and leaves view state unchanged.
      pSizeGuideImage = mycontent;
      uploaded_file.InputStream.Read(mycontent, 0, (int)uploaded_file.InputStream.Length);

      // Resize image if not PDF
      if (!uploaded_file.FileName.Contains(".pdf"))
      {
        // A file whose name contains '.pdf' (an ordinal, case-sensitive test) is stored as
        // uploaded; any other file goes through the same resize as photos, with limit 1.
        mycontent = Graphics_Utilities.ResizeUploadedImagesMaxMBs(mycontent, 1);
      }

      MySqlCommand command = new MySqlCommand();
      command.CommandText = "UPDATE generalstore_inventory_items " +
                            "SET SizeGuideData = @SizeGuideData, UpdateDate = NOW() WHERE ItemID = " + pInventoryItemID + ";";
      command.Parameters.AddWithValue("@SizeGuideData", mycontent);
      DataAccess.SendMySQLCommand(command);
    }
  }
}

/// <summary>
/// Sets SizeGuideData to NULL for pInventoryItemID, then reloads the grid and reopens the same row
/// in edit mode with the add button and command columns hidden, so the form stays open without the
/// guide.
/// </summary>
protected void lb_remove_size_guide_Click(object sender, EventArgs e)
{
  // Remove Size Guide Data
  GridItem itemRow = (GridItem)((LinkButton)sender).NamingContainer;

  string tableInventoryItems = "generalstore_inventory_items";

  TelmeLio.DataAccess.RunNonQueryTransaction(
      "UPDATE " + tableInventoryItems + " SET SizeGuideData = NULL , UpdateDate = NOW() WHERE ItemID = " + pInventoryItemID + ";");

  LoadInventory(false, pCategoryIDSelected);

  rg_Inventory.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
  rg_Inventory.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
  rg_Inventory.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

  // This is a way of putting the grid item into edit mode
  // also a way of telling the control it is "ready" for edit
  rg_Inventory.MasterTableView.Items[itemRow.ItemIndex].Edit = true;
  rg_Inventory.MasterTableView.TableLayout = GridTableLayout.Auto;
  rg_Inventory.MasterTableView.Rebind();
  up_inventory.Update();
}
#endregion

#region Breadcrumbs
/// <summary>
/// Builds the breadcrumb repeater from a two-column table of labels and onclick script that sets
/// window.location. The first two links use relative paths two levels and one level up; the last
/// two follow the same src rule as Page_Load and both point back to this page with the matching
/// src.
/// </summary>
protected void SetBreadcrumbs()
{
  DataTable dt_breadcrumbs = new DataTable();
  dt_breadcrumbs.Columns.Add("Breadcrumb", typeof(string));
  dt_breadcrumbs.Columns.Add("OnClick", typeof(string));

  DataRow dr = dt_breadcrumbs.NewRow();
  dr["Breadcrumb"] = "General Store";
  dr["OnClick"] = "window.location.href='../../general_store_landing.aspx';";
  dt_breadcrumbs.Rows.Add(dr);

  dr = dt_breadcrumbs.NewRow();
  dr["Breadcrumb"] = "Products";
  dr["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
  dt_breadcrumbs.Rows.Add(dr);

  if (Request.QueryString["src"] == "ap" || Request.QueryString.Count == 0)
  {
    dr = dt_breadcrumbs.NewRow();
    dr["Breadcrumb"] = "Apparel";
    dr["OnClick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ap';";
    dt_breadcrumbs.Rows.Add(dr);

    dr = dt_breadcrumbs.NewRow();
    dr["Breadcrumb"] = "Manage apparel";
    dr["OnClick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ap';";
    dt_breadcrumbs.Rows.Add(dr);
  }
  else
  {
    // The title is also set here; on the first request Page_Load sets the same title after this
    // method returns.
    this.Page.Title = "Manage accessories";

    dr = dt_breadcrumbs.NewRow();
    dr["Breadcrumb"] = "Accessories";
    dr["OnClick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ac';";
    dt_breadcrumbs.Rows.Add(dr);

    dr = dt_breadcrumbs.NewRow();
    dr["Breadcrumb"] = "Manage accessories";
    dr["OnClick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ac';";
    dt_breadcrumbs.Rows.Add(dr);
  }

  rpt_Breadcrumbs.DataSource = dt_breadcrumbs;
  rpt_Breadcrumbs.DataBind();
}
#endregion

#region Fileupload
/// <summary>
/// Runs for each file the RadAsyncUpload controls report on a postback. A file is valid while the
/// running total before it is under the cap and the file itself is under the cap. With the
/// 1,048,576-byte cap, files of 600,000 and 500,000 bytes are both accepted (total 1,100,000), and
/// a third file is rejected because the total already exceeds the cap.
/// </summary>
protected void radUpload_item_FileUploaded(object sender, FileUploadedEventArgs e)
{
  // Check the content length of the currently uploaded file, then sum up the 
  // bytes of all other currently uploaded client files.
  // If totalBytes exceeds MaxTotalBytes, the file is marked as invalid and 
  // an error message shows up in the uploaded files list.
  if (totalBytes < MaxTotalBytes && e.File.ContentLength < MaxTotalBytes)
  {
    // Only accepted files add to the total. The session flag is written for each file, so after
    // several files it reflects the last one handled.
    e.IsValid = true;
    totalBytes += e.File.ContentLength;
    IsRadAsyncValid = true;
  }
  else
  {
    // A rejected file is not added to the total, so a smaller later file can still pass while the
    // total stays under the cap.
    e.IsValid = false;
    IsRadAsyncValid = false;
  }
}
#endregion
  }
  }
