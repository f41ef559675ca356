/*
 * Code-behind for an admin page that sets up the store homepage's product category features. The
 * page has a featured-items link, five show/hide flags, and five Telerik RadGrids, one each for
 * apparel, accessories, community education, events and fundraisers. Each grid is backed by its
 * own generalstore_*_display table. On first load it fills the featured-items dropdown, reads
 * generalstore_settings, binds the grids, and lets EnableDisplayFeatureOnHomepage switch off flags
 * whose group has too few rows before writing them back. Each grid runs the same cycle: InitInsert
 * writes a blank placeholder row, Edit remembers a row key, Update validates and rewrites that
 * row, and Cancel removes a placeholder still lacking a name. The row key lives in per-group
 * ViewState properties shared by the commands, so Update and Cancel depend on an earlier
 * InitInsert or Edit in the same page session.
 */
using System;
using System.Data;
using Telerik.Web.UI;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using iTextSharp.text.pdf;
using System.Collections.Specialized;
using System.Drawing.Imaging;
using System.Drawing;
using Ionic.Zip;

namespace ZENRETIX.General_Store.Homepage
{
    public partial class general_store_Homepage_Product_category_features : System.Web.UI.Page
    {
        /// <summary>
        /// Group codes handed to IxlaRex.GeneralStore.SaveSortOrder as Convert.ToInt16 of a member.
        /// Each code is the member's position in this list: InventoryItem is 0, ApparelDisplay 7,
        /// AccessoriesDisplay 8, CommunityEducationDisplay 9, EventDisplay 10, FundraiserDisplay 11
        /// and AddOns 21. Inserting, removing or moving a member shifts every later value and so
        /// changes the number passed to SaveSortOrder.
        /// </summary>
        public enum GeneralStoreSortOrderSelection
        {
            InventoryItem,
            Attribute,
            Category,
            Collections,
            Pricing,
            Photos,
            Brands,
            /// <summary>
            /// ApparelDisplay through FundraiserDisplay, values 7 to 11, are the codes that the
            /// RowDrop and Update paths of this page send for their five grids.
            /// </summary>
            ApparelDisplay,
            AccessoriesDisplay,
            CommunityEducationDisplay,
            EventDisplay,
            FundraiserDisplay,
            CommunityEducation,
            FAQ,
            CommunityEducationTypes,
            CommunityEducationInstructors,
            CommunityEducationLocations,
            CommunityEducationSessions,
            Fundraiser,
            Products,
            Events,
            AddOns,
        }

        /// <summary>
        /// Upload validity flag kept in Session rather than ViewState, so it outlives this page
        /// instance and is seen by any code that reads the same session key. Reading it while unset
        /// stores and returns true. radUpload_item_FileUploaded sets it to false when an upload is
        /// rejected and back to true when one is accepted.
        /// </summary>
        public bool IsRadAsyncValid
        {
            get
            {
                // The first read in a session seeds the flag with true, so a user who has uploaded
                // nothing counts as valid.
                if (Session["IsRadAsyncValid"] == null)
                    Session["IsRadAsyncValid"] = true;

                // The stored object goes through ToString and Convert.ToBoolean, which parse the
                // text form of a bool, "True" or "False". Any other object stored under this key
                // by other code makes the conversion throw FormatException.
                return Convert.ToBoolean(Session["IsRadAsyncValid"].ToString());
            }
            set { Session["IsRadAsyncValid"] = value; }
        }

        /// <summary>
        /// Primary key of the accessories display row currently being inserted or edited. It is
        /// kept in ViewState so it survives the postbacks between InitInsert or Edit and the
        /// following Update or Cancel. It reads 0 before either of those commands has run on this
        /// page.
        /// </summary>
        public int pAccessoriesDisplayID
        {
            get
            {
                if (ViewState["pAccessoriesDisplayID"] == null)
                    return 0;
                // The unboxing cast requires an int to have been stored; the setter is the only
                // writer here, and it stores an int.
                return (int)ViewState["pAccessoriesDisplayID"];
            }
            set { ViewState["pAccessoriesDisplayID"] = value; }
        }

        /// <summary>
        /// Row key for the community education grid's open insert or edit form. InitInsert and Edit
        /// in rg_CommunityEducationHomepageDisplay_ItemCommand set it. The Update and Cancel paths
        /// then use it as the WHERE target, so a stale value aims those statements at the earlier
        /// row.
        /// </summary>
        public int pCommunityEducationDisplayID
        {
            get
            {
                if (ViewState["pCommunityEducationDisplayID"] == null)
                    return 0;
                return (int)ViewState["pCommunityEducationDisplayID"];
            }
            set { ViewState["pCommunityEducationDisplayID"] = value; }
        }

        /// <summary>
        /// Events counterpart of pAccessoriesDisplayID: set from the new identity on InitInsert or
        /// the clicked row's key on Edit. It is read by UpdateEventsHomepageDisplay and the Cancel
        /// branch, and returns 0 when ViewState has no entry yet.
        /// </summary>
        public int pEventsDisplayID
        {
            get
            {
                if (ViewState["pEventsDisplayID"] == null)
                    return 0;
                return (int)ViewState["pEventsDisplayID"];
            }
            set { ViewState["pEventsDisplayID"] = value; }
        }

        /// <summary>
        /// Fundraiser row key carried across postbacks in ViewState. It is 0 until
        /// rg_FundraiserDisplay_ItemCommand stores either the identity of a freshly inserted
        /// placeholder or the key of the row chosen for editing.
        /// </summary>
        public int pFundraiserDisplayID
        {
            get
            {
                if (ViewState["pFundraiserDisplayID"] == null)
                    return 0;
                return (int)ViewState["pFundraiserDisplayID"];
            }
            set { ViewState["pFundraiserDisplayID"] = value; }
        }

        /// <summary>
        /// Apparel row key used by UpdateApparelHomepageDisplay and the apparel Cancel branch. It
        /// lives in ViewState, so it belongs to this page's view state and is lost if the user
        /// leaves the page.
        /// </summary>
        public int pApparelDisplayID
        {
            get
            {
                if (ViewState["pApparelDisplayID"] == null)
                    return 0;
                return (int)ViewState["pApparelDisplayID"];
            }
            set { ViewState["pApparelDisplayID"] = value; }
        }

        /// <summary>
        /// ViewState-backed integer that reads 0 until a value is stored under the same key; this
        /// class never assigns it.
        /// </summary>
        public int Image_Extra_Parameter
        {
            get
            {
                if (ViewState["Image_Extra_Parameter"] == null)
                {
                    return 0;
                }
                else
                {
                    return (int)ViewState["Image_Extra_Parameter"];
                }
            }
            set { ViewState["Image_Extra_Parameter"] = value; }
        }


        /// <summary>
        /// On the first request this builds the breadcrumb trail, fills the featured-items
        /// dropdown, loads stored settings and grids, and then recomputes and saves the show flags.
        /// Postbacks skip all of this and rely on view state plus the rebinding done by the command
        /// handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                SetBreadcrumbs();
                // The dropdown is filled before LoadGeneralSettings so that assigning
                // SelectedValue there can match one of the loaded navigation items.
                IxlaRex.GeneralStore.Detail.AddNavsToDDL(ddl_featured_items);
                // Loads stored flags into the checkboxes and binds all five grids with hidden rows
                // left out.
                LoadGeneralSettings();
                // This runs after the stored flags are applied, so its row-count test can override
                // a stored checked flag, and the corrected flags are written back on first load.
                EnableDisplayFeatureOnHomepage();
            }
        }

        /// <summary>
        /// Builds a 1-based order list for generalstore_categories, of the same kind the
        /// display-table loaders build further down. Rows come back displayed first, then by stored
        /// SortOrder. Each row gets a new consecutive position, so gaps or repeats in the stored
        /// numbers disappear. Example: rows (IsDisplayed 1, SortOrder 5), (1, 9), (0, 2) come out
        /// as category entries with positions 1, 2 and 3 in that sequence.
        /// </summary>
        public static IList<IxlaRex.GeneralStore.SortOrderList> LoadCurrentCategorySortOrder()
        {
            string tablename = "generalstore_categories";
            // IsDisplayed DESC puts displayed categories ahead of hidden ones whatever their
            // stored SortOrder; the table name is a fixed literal.
            string query = "SELECT SortOrder , CategoryID FROM " + tablename + " ORDER BY IsDisplayed DESC, SortOrder;";

            DataTable sortOrderTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            List<IxlaRex.GeneralStore.SortOrderList> sortListOrder = new List<IxlaRex.GeneralStore.SortOrderList>();

            // An empty table skips the loop and returns an empty list, never null.
            if (sortOrderTable.Rows.Count > 0)
            {
                // The counter starts at 1, so the first entry's position is 1 rather than 0.
                int count = 1;

                foreach (DataRow dr in sortOrderTable.Rows)
                {
                    IxlaRex.GeneralStore.SortOrderList newItem = new IxlaRex.GeneralStore.SortOrderList();
                    newItem.categoryID = Convert.ToInt32(dr["CategoryID"]);
                    // The stored SortOrder column is selected but not copied; the running counter
                    // becomes the entry's position.
                    newItem.SortOrder = count;
                    sortListOrder.Add(newItem);

                    count++;
                }
            }

            return sortListOrder;
        }

        /// <summary>
        /// Copies the first generalstore_settings row into the featured-items dropdown and the five
        /// show checkboxes, then binds each of the five grids with showHidden false. If the
        /// settings table has no rows, the controls keep their markup defaults, and the grids are
        /// still bound.
        /// </summary>
        protected void LoadGeneralSettings()
        {
            // A new MySqlConnection is built from the shared connection string and handed,
            // unopened, to LoadGeneralStoreSettings.
            DataTable dt_general_settings = IxlaRex.GeneralStore.Detail.LoadGeneralStoreSettings(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()));
            if (dt_general_settings.Rows.Count > 0)
            {
                // The URL column is read as text, so a NULL written by UpdateSettings for an empty
                // selection comes back here as an empty string.
                ddl_featured_items.SelectedValue = dt_general_settings.Rows[0]["HomePageFeaturedItemsURL"].ToString();
                // Convert.ToBoolean accepts the numeric or boolean value MySQL returns for these
                // flag columns. A NULL flag would reach it as DBNull and throw
                // InvalidCastException.
                cb_show_apparel.Checked = Convert.ToBoolean(dt_general_settings.Rows[0]["HomePageShowApparel"]);
                cb_show_accesories.Checked = Convert.ToBoolean(dt_general_settings.Rows[0]["HomePageShowAccessories"]);
                cb_show_community_ed.Checked = Convert.ToBoolean(dt_general_settings.Rows[0]["HomePageShowCommunityEd"]);
                cb_show_fundraisers.Checked = Convert.ToBoolean(dt_general_settings.Rows[0]["HomePageShowFundraisers"]);
                cb_show_events.Checked = Convert.ToBoolean(dt_general_settings.Rows[0]["HomePageShowEvents"]);
            }

            // Every grid binding in this class passes false here. The true variant appears only in
            // the row-count checks of EnableDisplayFeatureOnHomepage and the ItemDataBound
            // handlers.
            bool showHidden = false;
            // The last two arguments, false and -1, are the same in every Load*Display call on
            // this page.
            rg_ApparelHomepageDisplay.DataSource = IxlaRex.GeneralStore.Detail.LoadApparelDisplay(showHidden, false, -1);
            rg_ApparelHomepageDisplay.DataBind();

            rg_AccessoriesHomepageDisplay.DataSource = IxlaRex.GeneralStore.Detail.LoadAccessoriesDisplay(showHidden, false, -1);
            rg_AccessoriesHomepageDisplay.DataBind();

            rg_CommunityEducationHomepageDisplay.DataSource = IxlaRex.GeneralStore.Detail.LoadCommunityEducationDisplay(showHidden,false, -1);
            rg_CommunityEducationHomepageDisplay.DataBind();

            rg_EventsDisplay.DataSource = IxlaRex.GeneralStore.Detail.LoadEventsDisplay(showHidden, false, -1);
            rg_EventsDisplay.DataBind();

            rg_FundraiserDisplay.DataSource = IxlaRex.GeneralStore.Detail.LoadFundraisingDisplay(showHidden,false, -1);
            rg_FundraiserDisplay.DataBind();
        }

        /// <summary>
        /// Decides which show checkboxes may be used and saves the result. Each checkbox is enabled
        /// only when its group's load with showHidden true returns at least two rows. A disabled
        /// box is also unchecked, and UpdateSettings then writes all five flags. Example: with a
        /// single events row, Rows.Count is 1, below 2, so cb_show_events becomes disabled and
        /// unchecked and HomePageShowEvents is saved as false. Every grid command ends here, so
        /// deleting down to one row turns that group's homepage flag off in the same postback.
        /// </summary>
        protected void EnableDisplayFeatureOnHomepage()
        {
            // Five separate queries run on each call, one per group, so every grid command and the
            // first page load cost five extra reads.
            cb_show_apparel.Enabled = IxlaRex.GeneralStore.Detail.LoadApparelDisplay(true, false, -1).Rows.Count >= 2;
            cb_show_accesories.Enabled = IxlaRex.GeneralStore.Detail.LoadAccessoriesDisplay(true, false, -1).Rows.Count >= 2;
            cb_show_community_ed.Enabled = IxlaRex.GeneralStore.Detail.LoadCommunityEducationDisplay(true, false, -1).Rows.Count >= 2;
            cb_show_events.Enabled = IxlaRex.GeneralStore.Detail.LoadEventsDisplay(true, false, -1).Rows.Count >= 2;
            cb_show_fundraisers.Enabled = IxlaRex.GeneralStore.Detail.LoadFundraisingDisplay(true, false, -1).Rows.Count >= 2;

            // Unchecking after the Enabled test stops a stored true flag from surviving on a group
            // that no longer qualifies. UpdateSettings saves Checked, not Enabled, so this step is
            // what changes the stored value.
            if (!cb_show_apparel.Enabled)
                cb_show_apparel.Checked = false;
            if (!cb_show_accesories.Enabled)
                cb_show_accesories.Checked = false;
            if (!cb_show_community_ed.Enabled)
                cb_show_community_ed.Checked = false;
            if (!cb_show_events.Enabled)
                cb_show_events.Checked = false;
            if (!cb_show_fundraisers.Enabled)
                cb_show_fundraisers.Checked = false;

            // The write happens on every call, including the first page load, so merely opening
            // the page can change generalstore_settings and its UpdateUserName and UpdateDate.
            UpdateSettings();
        }

        /// <summary>
        /// Rewrites the homepage settings from the current control state. The featured-items URL
        /// and the user name are bound as parameters. The five flags are spliced into the SQL as
        /// bool.ToString() text, "True" or "False", which MySQL reads as its TRUE and FALSE
        /// literals. The statement has no WHERE clause, so it sets these columns on all rows of
        /// generalstore_settings, while LoadGeneralSettings reads only the first row back.
        /// </summary>
        protected void UpdateSettings()
        {
            // Requires Session["currUserObject"] to hold a CurrentUserSettings instance. If the
            // session entry is missing, the cast yields null and reading UserName throws
            // NullReferenceException.
            string username = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
            string ddl_featured_items_value = ddl_featured_items.SelectedValue;
            object featuredItemsURL;
            // An empty selection is stored as SQL NULL, not as an empty string;
            // LoadGeneralSettings turns it back into "" when it reads it.
            if (ddl_featured_items_value == "")
            {
                featuredItemsURL = DBNull.Value;
            }
            else
            {
                // A non-empty URL is passed through StringCleaner before being bound to
                // @HomePageFeaturedItemsURL.
                featuredItemsURL = GalmeNia.Common_thread_safe.StringCleaner(ddl_featured_items_value);
            }
            MySqlCommand mySqlCommand = new MySqlCommand();
            // UpdateDate takes the database server's NOW(), not the web server's clock.
            mySqlCommand.CommandText = "UPDATE generalstore_settings SET " +
                "HomePageFeaturedItemsURL = @HomePageFeaturedItemsURL , " +
                "HomePageShowApparel = " + cb_show_apparel.Checked.ToString() + " , " +
                "HomePageShowAccessories = " + cb_show_accesories.Checked.ToString() + " , " +
                "HomePageShowCommunityEd = " + cb_show_community_ed.Checked.ToString() + " , " +
                "HomePageShowFundraisers = " + cb_show_fundraisers.Checked.ToString() + " , " +
                "HomePageShowEvents = " + cb_show_events.Checked.ToString() + " , " +
                "UpdateUserName = @UpdateUserName , " +
                "UpdateDate = NOW();";
            mySqlCommand.Parameters.AddWithValue("@HomePageFeaturedItemsURL", featuredItemsURL);
            mySqlCommand.Parameters.AddWithValue("@UpdateUserName", GalmeNia.Common_thread_safe.StringCleaner(username));
            // The command is built here with no Connection set, and the value of SendMySQLCommand
            // is not checked, so a failed write is not reported on the page.
            TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
        }

        /// <summary>
        /// Runs a prepared SELECT on a fresh connection and returns the filled table. Whatever
        /// Connection the command had is replaced. MySqlDataAdapter.Fill opens a closed connection
        /// itself and closes it again. The two using blocks dispose the adapter and connection even
        /// if Fill throws. The five Update*HomepageDisplay methods call it for their duplicate-name
        /// checks.
        /// </summary>
        private static DataTable RunParameterizedQuery(MySqlCommand command)
        {
            using (MySqlConnection connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            {
                command.Connection = connection;
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
                {
                    DataTable table = new DataTable();
                    // Fill adds one DataRow per result row; a query that matches nothing returns a
                    // table with zero rows rather than null.
                    adapter.Fill(table);
                    return table;
                }
            }
        }

        /// <summary>
        /// Prepares the accessories insert or edit form; other item types and items not in edit
        /// mode are left untouched. It fills the URL dropdown with accessories navigation entries
        /// and selects the row's stored URL. It locks the show checkbox under the four-row rule and
        /// shows the new-photo placeholder only when the row carries image bytes.
        /// </summary>
        protected void rg_AccessoriesHomepageDisplay_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                // The three controls are looked up by ID in the form template; the dropdown and
                // placeholder lookups tolerate absence, the checkbox lookup does not.
                DropDownList selectedValue = e.Item.FindControl("ddl_AccessoriesDisplay_name") as DropDownList;
                CheckBox cb_is_displayed = e.Item.FindControl("cb_is_displayed") as CheckBox;
                PlaceHolder placeHolder = (PlaceHolder)e.Item.FindControl("ph_newPhoto");

                // DropDownList Binding 
                if (selectedValue != null)
                {
                    // Items are added before SelectedValue is set, so the stored URL can match an
                    // existing entry.
                    IxlaRex.GeneralStore.Detail.AddAccessoriesNavsToDDL(selectedValue);
                    // Get URL Object
                    var accessoriesURL = (e.Item.DataItem as DataRowView)?["AccessoriesDisplayCategoryURL"] as string;
                    // If DataItem is not a DataRowView, or the URL column is not a string (DBNull,
                    // for instance), accessoriesURL is null. The dropdown then keeps its default
                    // first item.
                    if (!string.IsNullOrEmpty(accessoriesURL))
                    {
                        selectedValue.SelectedValue = accessoriesURL;
                    }
                }

                // Enable Disable The Checkbox Show Feature
                if (cb_is_displayed.Checked == false)
                {
                    // The count is taken with showHidden true, so it can differ from the number of
                    // rows bound in the grid, which used false.
                    DataTable dt_accessories = IxlaRex.GeneralStore.Detail.LoadAccessoriesDisplay(true, false, -1);
                    if (dt_accessories.Rows.Count >= 4)
                    {
                        cb_is_displayed.Enabled = false;
                    }
                }

                //placeholder Image
                if (placeHolder != null)
                {
                    // Get the ByteArray from DataRowView
                    var rowView = e.Item.DataItem as DataRowView;
                    if (rowView != null)
                    {
                        // The cast requires the column to hold a byte array; a zero-length array
                        // hides ph_newPhoto and any other length shows it.
                        byte[] accessoriesImageBytes = (byte[])rowView.Row["AccessoriesDisplayCategoryImage"];

                        // Only on Insert(s) not Edit(s)
                        if (accessoriesImageBytes.Length == 0)
                        {
                            placeHolder.Visible = false;
                        }
                        else
                        {
                            placeHolder.Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drives the accessories grid through InitInsert, Edit, Delete, Update and Cancel. Each
        /// branch rebinds from LoadAccessoriesDisplay with showHidden false. The Edit and Delete
        /// columns are hidden while a row is open and shown again afterwards, so one row is worked
        /// on at a time. pAccessoriesDisplayID carries the row key from InitInsert or Edit into
        /// Update and Cancel. The branches are separate if statements, and
        /// EnableDisplayFeatureOnHomepage runs after any command name, handled here or not.
        /// </summary>
        protected void rg_AccessoriesHomepageDisplay_ItemCommand(object sender, GridCommandEventArgs e)
        {
            string tableName = "generalstore_accessories_display";
            bool showHidden = false;

            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                // Cancelling the grid's own InitInsert lets this branch open the insert form
                // itself with preset values.
                e.Canceled = true;
                //Prepare an IDictionary with the predefined values.
                System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                // The image column is preset to a zero-length array, which ItemDataBound reads as
                // no photo.
                newValues["AccessoriesDisplayCategoryImage"] = new byte[0];

                e.Item.OwnerTableView.InsertItem(newValues);
                DataTable dt_accessories_display_category = IxlaRex.GeneralStore.Detail.LoadAccessoriesDisplay(showHidden, false, -1);
                // The new row goes after the rows currently loaded: with three rows returned,
                // SortOrder is 4. Convert.ToInt16 throws OverflowException once the count plus one
                // passes 32767.
                Int16 SortOrder = Convert.ToInt16(dt_accessories_display_category.Rows.Count + 1);
                bool IsDisplayed = true;
                // A placeholder row is written before the user has typed anything: empty name and
                // URL, NULL image, IsDisplayed True and the computed SortOrder. Its empty name is
                // what the Cancel branch later uses to recognise it and delete it.
                string query = "INSERT INTO " + tableName + "(AccessoriesDisplayCategoryName , AccessoriesDisplayCategoryImage , AccessoriesDisplayCategoryURL , IsDisplayed , SortOrder) VALUES ( '' , NULL , '' , " + IsDisplayed.ToString() + ", " + SortOrder.ToString() + ");";
                // The identity returned for the placeholder becomes the key that the Update branch
                // writes to and the Cancel branch checks.
                pAccessoriesDisplayID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(query);
                dt_accessories_display_category = IxlaRex.GeneralStore.Detail.LoadAccessoriesDisplay(showHidden, false, -1);
                rg_AccessoriesHomepageDisplay.DataSource = dt_accessories_display_category;
                rg_AccessoriesHomepageDisplay.DataBind();
                // Hiding Add New, clearing EditIndexes and hiding the Edit and Delete columns
                // leaves the insert form as the only open item until Update or Cancel restores
                // them.
                rg_AccessoriesHomepageDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_AccessoriesHomepageDisplay.EditIndexes.Clear();
                rg_AccessoriesHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_AccessoriesHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_AccessoriesHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_AccessoriesHomepageDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Edit"))
            {
                // DataKeyValues is indexed by the clicked row's page-relative ItemIndex. The key
                // is saved before rebinding so the later Update and Cancel target this row.
                pAccessoriesDisplayID = Convert.ToInt32(rg_AccessoriesHomepageDisplay.MasterTableView.DataKeyValues[e.Item.ItemIndex]["AccessoriesDisplayCategoryID"]);

                DataTable dt_accessories_display = IxlaRex.GeneralStore.Detail.LoadAccessoriesDisplay(showHidden, false, -1);
                rg_AccessoriesHomepageDisplay.DataSource = dt_accessories_display;
                rg_AccessoriesHomepageDisplay.DataBind();
                rg_AccessoriesHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_AccessoriesHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                // After the rebind, the item at the same index is switched into edit mode, which
                // relies on the fresh load returning the rows in the order the user saw.
                rg_AccessoriesHomepageDisplay.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_AccessoriesHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_AccessoriesHomepageDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Delete"))
            {
                // Delete does not use the stored ID; the key comes straight from the clicked row.
                int id = Convert.ToInt32(rg_AccessoriesHomepageDisplay.MasterTableView.DataKeyValues[e.Item.ItemIndex]["AccessoriesDisplayCategoryID"]);
                // The delete does not renumber SortOrder, so the remaining rows can have a gap
                // until the next successful Update reorders them.
                DeleteAccessoriesDisplay(id);

                var dt_accessories_display = IxlaRex.GeneralStore.Detail.LoadAccessoriesDisplay(showHidden, false, -1);
                rg_AccessoriesHomepageDisplay.DataSource = dt_accessories_display;
                rg_AccessoriesHomepageDisplay.DataBind();
                rg_AccessoriesHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_AccessoriesHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_AccessoriesHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_AccessoriesHomepageDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Update"))
            {
                // UpdateAccessoriesHomepageDisplay performs the write and returns false on any
                // validation failure. In that case the command is cancelled so the form stays open
                // with the user's input.
                if (UpdateAccessoriesHomepageDisplay(e.Item))
                {
                    if (e.Item.ItemIndex == -1) //This loop gets invoked if the inserted item and updated item are NEW
                    {
                        // For the insert form, the default insert is cancelled and InsertItem is
                        // called again with the empty-image preset before the grid is rebound.
                        e.Canceled = true;
                        //Prepare an IDictionary with the predefined values.
                        System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                        newValues["AccessoriesDisplayCategoryImage"] = new byte[0];

                        e.Item.OwnerTableView.InsertItem(newValues);
                    }
                    DataTable dt_accessories_display = IxlaRex.GeneralStore.Detail.LoadAccessoriesDisplay(showHidden, false, -1);
                    rg_AccessoriesHomepageDisplay.DataSource = dt_accessories_display;
                    rg_AccessoriesHomepageDisplay.DataBind();
                    rg_AccessoriesHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_AccessoriesHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    // Add New comes back only on success; the failure path leaves the buttons as
                    // InitInsert or Edit set them.
                    rg_AccessoriesHomepageDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    // An existing row is closed through MasterTableView.Items by its index; the
                    // insert form, whose ItemIndex is -1, is closed through the event's own item.
                    if (e.Item.ItemIndex >= 0)
                    {
                        rg_AccessoriesHomepageDisplay.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    }
                    else
                    {
                        e.Item.Edit = false;
                    }
                    rg_AccessoriesHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                    rg_AccessoriesHomepageDisplay.MasterTableView.Rebind();
                }
                else
                {
                    // The alert explaining the failure was already registered by
                    // UpdateAccessoriesHomepageDisplay before it returned false.
                    e.Canceled = true;
                }
            }
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                // Rows[0] is read directly, so the stored pAccessoriesDisplayID must match an
                // existing row when Cancel is clicked.
                string query_verify = "SELECT AccessoriesDisplayCategoryName FROM " + tableName + " WHERE AccessoriesDisplayCategoryID = " + pAccessoriesDisplayID.ToString() + ";";
                DataTable dt_verify = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_verify);
                // An empty name means the InitInsert placeholder was never saved through Update,
                // so the row is removed. A row that already has a name, whether edited or saved
                // earlier, is kept.
                if (dt_verify.Rows[0]["AccessoriesDisplayCategoryName"].ToString() == "")
                {
                    string query = "DELETE FROM " + tableName + " WHERE AccessoriesDisplayCategoryID = " + pAccessoriesDisplayID.ToString() + ";";
                    TelmeLio.DataAccess.RunNonQueryTransaction(query);
                }
                if (e.Item.ItemIndex == -1)
                {
                    // For the insert form, the built-in cancel is intercepted, InsertItem is
                    // replayed with the empty-image preset, and IsItemInserted is then cleared so
                    // the insert form is closed before the rebind.
                    e.Canceled = true;
                    //Prepare an IDictionary with the predefined values.
                    System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                    newValues["AccessoriesDisplayCategoryImage"] = new byte[0];

                    e.Item.OwnerTableView.InsertItem(newValues);
                    rg_AccessoriesHomepageDisplay.MasterTableView.IsItemInserted = false;
                }

                DataTable dt_accessories_display = IxlaRex.GeneralStore.Detail.LoadAccessoriesDisplay(showHidden, false, -1);
                rg_AccessoriesHomepageDisplay.DataSource = dt_accessories_display;
                rg_AccessoriesHomepageDisplay.DataBind();
                rg_AccessoriesHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_AccessoriesHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_AccessoriesHomepageDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_AccessoriesHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_AccessoriesHomepageDisplay.MasterTableView.Rebind();
            }

            // Runs after every command, so the accessories show checkbox reflects the row count
            // after inserts and deletes, and the settings row is rewritten each time.
            EnableDisplayFeatureOnHomepage();
        }

        /// <summary>
        /// Moves one dragged accessories row to its drop position and saves the new order. The
        /// current order is rebuilt from the database as a 1-based list. The destination is located
        /// by key and adjusted for the drop side, and the dragged entry is removed and reinserted
        /// there before SaveSortOrder gets the AccessoriesDisplay code. Example: order A,B,C,D with
        /// A dragged Above D gives vacatedSlot 3, lowered to 2 because D's index 3 is after A's 0.
        /// Removing A leaves B,C,D, and inserting at 2 gives B,C,A,D.
        /// </summary>
        protected void rg_AccessoriesHomepageDisplay_RowDrop(object sender, GridDragDropEventArgs e)
        {
            //make sure this is a reorder
            if (string.IsNullOrEmpty(e.HtmlElement))
            {
                // A drop that lands on no data row leaves DestDataItem null, and the order is left
                // unchanged.
                if (e.DestDataItem != null)
                    //this reorders only if this grid is the source and destination grid
                    if (e.DraggedItems[0].OwnerGridID == rg_AccessoriesHomepageDisplay.ClientID)
                    {
                        // The order is read from the table at drop time, not from the grid, so it
                        // includes rows the grid omits when they are hidden.
                        var currentSortOrder = LoadCurrentAccessoriesDisplayCategorySortOrder();

                        //get index of destination item
                        var destinationSortOrder = IxlaRex.GeneralStore.GetSortOrder(currentSortOrder, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("AccessoriesDisplayCategoryID").ToString()));

                        // IndexOf gives the destination's position in the whole unpaged list. The
                        // ItemIndex values compared below are page-relative, so the two agree only
                        // on the first page.
                        var vacatedSlot = currentSortOrder.IndexOf(destinationSortOrder);

                        //modify vacatedSlot according to your business rules, e.g. if you need to know whether the
                        //new item should come before or after the destination returned from the query. You may also
                        //disallow some of the drop positions
                        if (e.DropPosition == GridItemDropPosition.Above)
                        {
                            // Moving down with an Above drop: removing the dragged entry first
                            // shifts the target up by one, so the slot is decreased to land just
                            // before it.
                            if (e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                                vacatedSlot--;
                        }
                        if (e.DropPosition == GridItemDropPosition.Below)
                        {
                            // Moving up with a Below drop: the slot is increased to land just
                            // after the target. Example: order A,B,C,D with D dragged Below A
                            // turns vacatedSlot 0 into 1. Removing D leaves A,B,C, and inserting
                            // at 1 gives A,D,B,C.
                            if (e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                                vacatedSlot++;
                        }

                        //retrieve data items for each dragged item, based on their ID values from DataKeyValues
                        var draggedItemsData = new List<IxlaRex.GeneralStore.SortOrderList>();
                        // Only the first dragged item is handled, even if several rows were
                        // dragged together.
                        var draggedItemID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("AccessoriesDisplayCategoryID").ToString());
                        var draggedItem = IxlaRex.GeneralStore.GetSortOrder(currentSortOrder, draggedItemID);
                        // If the dragged key is not in the freshly loaded order, the working list
                        // stays empty and the order is saved unchanged.
                        if (draggedItem != null)
                        {
                            draggedItemsData.Add(draggedItem);
                        }

                        foreach (var data in draggedItemsData)
                        {
                            //remove dragged items from collection
                            currentSortOrder.Remove(data);

                            // Insert runs after Remove, so vacatedSlot indexes the shortened list;
                            // a slot equal to the shortened length appends at the end.
                            currentSortOrder.Insert(vacatedSlot, data);
                        }

                        // The entries keep the position numbers they were given when loaded; only
                        // their sequence in the list has changed.
                        IxlaRex.GeneralStore.SaveSortOrder(currentSortOrder, Convert.ToInt16(GeneralStoreSortOrderSelection.AccessoriesDisplay));

                        bool showHidden = false;
                        var items = IxlaRex.GeneralStore.Detail.LoadAccessoriesDisplay(showHidden, false, -1);
                        rg_AccessoriesHomepageDisplay.DataSource = items;
                        rg_AccessoriesHomepageDisplay.DataBind();

                        // Converts the whole-list slot back to a row on the current page. Example:
                        // with PageSize 10 on page index 1, vacatedSlot 13 selects row 3 of that
                        // page.
                        int newIndexAfterDrop = vacatedSlot - (rg_AccessoriesHomepageDisplay.PageSize * rg_AccessoriesHomepageDisplay.CurrentPageIndex);
                        e.DestinationTableView.Items[newIndexAfterDrop].Selected = true;
                    }
            }
        }

        /// <summary>
        /// Validates and saves the accessories row named by pAccessoriesDisplayID from its form,
        /// returning true only when the row was written and has an image. The name is the dropdown
        /// text without its "Accessories - " prefix, and the URL is the dropdown value. A "-" name
        /// or a name already used by another row is rejected before any write. The image column is
        /// set from a non-empty upload, set to NULL for an empty upload stream, or left as it is
        /// when nothing was uploaded. The stored image then decides whether the form may close.
        /// </summary>
        protected bool UpdateAccessoriesHomepageDisplay(GridItem itemRow)
        {
            string tableName = "generalstore_accessories_display";
            DropDownList ddl_AccessoriesDisplay_name = (DropDownList)itemRow.FindControl("ddl_AccessoriesDisplay_name");
            // Example: the item text "Accessories - Hats" becomes "Hats". An item whose text is
            // "-" trims to "-" and takes the blank-name branch.
            string AccessoriesDisplayCategoryName = ddl_AccessoriesDisplay_name.SelectedItem.Text.Replace("Accessories - ", "");
            string AccessoriesDisplayCategoryURL = ddl_AccessoriesDisplay_name.SelectedValue;
            CheckBox cb_is_displayed = (CheckBox)itemRow.FindControl("cb_is_displayed");
            bool AccessoriesDisplayCategoryActive = cb_is_displayed.Checked;

            if (AccessoriesDisplayCategoryName.Trim() != "-")
            {
                // The name is cleaned before the duplicate check, so the comparison and the stored
                // value use the same cleaned text.
                AccessoriesDisplayCategoryName = GalmeNia.Common_thread_safe.StringCleaner(AccessoriesDisplayCategoryName);

                //validate if the records exist already
                MySqlCommand verifyCommand = new MySqlCommand("SELECT * FROM " + tableName + " WHERE AccessoriesDisplayCategoryName = @AccessoriesDisplayCategoryName AND AccessoriesDisplayCategoryID <> " + pAccessoriesDisplayID.ToString() + ";");
                verifyCommand.Parameters.AddWithValue("@AccessoriesDisplayCategoryName", AccessoriesDisplayCategoryName);

                DataTable dt_verify = RunParameterizedQuery(verifyCommand);
                if (dt_verify.Rows.Count == 0)
                {
                    RadAsyncUpload upload = (RadAsyncUpload)itemRow.FindControl("radUpload_AccessoriesDisplay_image");
                    byte[] imageBytes_for_IsFeatured = new byte[0];

                    // UploadedFiles lists what RadAsyncUpload accepted for this control; only the
                    // first file is used.
                    if (upload.UploadedFiles.Count > 0)
                    {
                        UploadedFile file = upload.UploadedFiles[0];
                        // Check if the inputStream in UploadedFile class has some bytes (Image file)
                        if (file.InputStream.Length > 0)
                        {
                            // The buffer is sized to the whole stream. The bytes stored are the
                            // ones ResizeUploadedImagesMaxMBs returns when called with a limit
                            // argument of 1, not the raw upload.
                            imageBytes_for_IsFeatured = new byte[file.InputStream.Length];
                            file.InputStream.Read(imageBytes_for_IsFeatured, 0, (int)file.InputStream.Length);
                            imageBytes_for_IsFeatured = GalvoNor.Graphics_Utilities.ResizeUploadedImagesMaxMBs(imageBytes_for_IsFeatured, 1);

                            MySqlCommand mySqlCommand = new MySqlCommand();
                            mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                                "AccessoriesDisplayCategoryName = @AccessoriesDisplayCategoryName , " +
                                "AccessoriesDisplayCategoryURL = @AccessoriesDisplayCategoryURL , " +
                                "AccessoriesDisplayCategoryImage = @AccessoriesDisplayCategoryImage , " +
                                "IsDisplayed = @IsDisplayed " +
                                "WHERE AccessoriesDisplayCategoryID = " + pAccessoriesDisplayID.ToString() + ";";
                            mySqlCommand.Parameters.AddWithValue("@AccessoriesDisplayCategoryName", AccessoriesDisplayCategoryName);
                            mySqlCommand.Parameters.AddWithValue("@AccessoriesDisplayCategoryURL", AccessoriesDisplayCategoryURL);
                            mySqlCommand.Parameters.AddWithValue("@AccessoriesDisplayCategoryImage", imageBytes_for_IsFeatured);
                            // This branch binds IsDisplayed as a parameter; the two branches below
                            // splice the bool's "True" or "False" text into the SQL instead.
                            mySqlCommand.Parameters.AddWithValue("@IsDisplayed", AccessoriesDisplayCategoryActive);
                            TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                        }
                        else
                        {
                            // A file entry whose stream is empty sets the image column to NULL
                            // along with the name, URL and flag.
                            MySqlCommand mySqlCommand = new MySqlCommand();
                            mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                                "AccessoriesDisplayCategoryName = @AccessoriesDisplayCategoryName , " +
                                "AccessoriesDisplayCategoryURL = @AccessoriesDisplayCategoryURL , " +
                                "AccessoriesDisplayCategoryImage = NULL , " +
                                "IsDisplayed = " + AccessoriesDisplayCategoryActive.ToString() + " " +
                                "WHERE AccessoriesDisplayCategoryID = " + pAccessoriesDisplayID.ToString() + ";";
                            mySqlCommand.Parameters.AddWithValue("@AccessoriesDisplayCategoryName", AccessoriesDisplayCategoryName);
                            mySqlCommand.Parameters.AddWithValue("@AccessoriesDisplayCategoryURL", GalmeNia.Common_thread_safe.StringCleaner(AccessoriesDisplayCategoryURL));
                            TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                        }
                    }
                    else
                    {
                        // With no upload, the image column is not named, so whatever image is
                        // already stored is kept.
                        MySqlCommand mySqlCommand = new MySqlCommand();
                        mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                            "AccessoriesDisplayCategoryName = @AccessoriesDisplayCategoryName , " +
                            "AccessoriesDisplayCategoryURL = @AccessoriesDisplayCategoryURL , " +
                            "IsDisplayed = " + AccessoriesDisplayCategoryActive.ToString() + " " +
                            "WHERE AccessoriesDisplayCategoryID = " + pAccessoriesDisplayID.ToString() + ";";
                        mySqlCommand.Parameters.AddWithValue("@AccessoriesDisplayCategoryName", AccessoriesDisplayCategoryName);
                        mySqlCommand.Parameters.AddWithValue("@AccessoriesDisplayCategoryURL", GalmeNia.Common_thread_safe.StringCleaner(AccessoriesDisplayCategoryURL));
                        TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                    }

                    //check if image file exists
                    string query_image_verification = "SELECT AccessoriesDisplayCategoryImage FROM " + tableName + " WHERE AccessoriesDisplayCategoryID = " + pAccessoriesDisplayID.ToString() + " AND AccessoriesDisplayCategoryImage IS NOT NULL;";
                    DataTable dt_image_verification = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_image_verification);
                    if (dt_image_verification.Rows.Count > 0)
                    {
                        imageBytes_for_IsFeatured = (byte[])dt_image_verification.Rows[0]["AccessoriesDisplayCategoryImage"];
                    }
                    // The form is refused only when there is neither an upload nor stored image
                    // bytes. The UPDATE above has already run at that point, so the new name, URL
                    // and flag remain saved while the form stays open.
                    if (upload.UploadedFiles.Count <= 0 && imageBytes_for_IsFeatured.Length <= 0)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingDisplayImage", "<script language='javascript'>alert('The feature image is required.'); </script>", false);
                        // Keeping the item in edit mode lets the user add an image and submit
                        // again.
                        itemRow.Edit = true;
                        return false;
                    }
                }
                else
                {
                    //Record already exists
                    if (dt_verify.Rows.Count > 0)
                    {
                        // A name already held by another row stops the save before anything is
                        // written.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "duplicateScript", "<script language='javascript'>alert('This feature category already exists.'); </script>", false);
                    }
                    return false;
                }
            }
            else
            {
                // Nothing is written for a blank choice.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankAccessoriesDisplayCategoryNameScript", "<script language='javascript'>alert('The feature name cannot be blank.'); </script>", false);
                return false;
            }
            // Reloads the order and saves it as consecutive positions in stored order, so gaps
            // left by deletions are closed. Example: stored values 1, 2, 5 are handed to
            // SaveSortOrder as positions 1, 2, 3.
            IxlaRex.GeneralStore.SaveSortOrder(LoadCurrentAccessoriesDisplayCategorySortOrder(), Convert.ToInt16(GeneralStoreSortOrderSelection.AccessoriesDisplay));

            return true;
        }

        /// <summary>
        /// Deletes one accessories display row by key through the transaction helper; the remaining
        /// rows keep their SortOrder values as stored.
        /// </summary>
        protected void DeleteAccessoriesDisplay(int id)
        {
            string tableName = "generalstore_accessories_display";
            string query = "DELETE FROM " + tableName + " WHERE AccessoriesDisplayCategoryID = " + id.ToString() + ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(query);

            bool showHidden = false;
            var items = IxlaRex.GeneralStore.Detail.LoadAccessoriesDisplay(showHidden, false, -1);
        }

        /// <summary>
        /// Reads the accessories rows in stored SortOrder and gives each a new 1-based position,
        /// filling AccessoriesDisplayCategoryID on each entry. Unlike the category loader, it does
        /// not put displayed rows first. Rows with equal SortOrder come back in whatever order
        /// MySQL returns them, and that order becomes fixed once positions are assigned.
        /// </summary>
        public static IList<IxlaRex.GeneralStore.SortOrderList> LoadCurrentAccessoriesDisplayCategorySortOrder()     //get the current sortOrder for the generalstore_accessories_display table
        {
            string query = "SELECT SortOrder , AccessoriesDisplayCategoryID FROM generalstore_accessories_display ORDER BY SortOrder;";

            DataTable sortOrderTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            List<IxlaRex.GeneralStore.SortOrderList> sortListOrder = new List<IxlaRex.GeneralStore.SortOrderList>();

            if (sortOrderTable.Rows.Count > 0)
            {
                int count = 1;

                foreach (DataRow dr in sortOrderTable.Rows)
                {
                    IxlaRex.GeneralStore.SortOrderList newItem = new IxlaRex.GeneralStore.SortOrderList();
                    // Only the accessories ID field is filled on the entry; the other group ID
                    // fields keep their defaults.
                    newItem.AccessoriesDisplayCategoryID = Convert.ToInt32(dr["AccessoriesDisplayCategoryID"]);
                    newItem.SortOrder = count;
                    sortListOrder.Add(newItem);

                    count++;
                }
            }

            return sortListOrder;
        }

        /// <summary>
        /// Apparel counterpart of the accessories command handler, working on
        /// generalstore_apparel_display, rg_ApparelHomepageDisplay and pApparelDisplayID.
        /// InitInsert writes a blank placeholder row and remembers its identity, and Edit remembers
        /// the clicked row's key. Update delegates to UpdateApparelHomepageDisplay, and Cancel
        /// deletes the placeholder if it was never named. The handler ends with
        /// EnableDisplayFeatureOnHomepage for any command.
        /// </summary>
        protected void rg_ApparelHomepageDisplay_ItemCommand(object sender, GridCommandEventArgs e)
        {
            string tableName = "generalstore_apparel_display";
            bool showHidden = false;

            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                // The grid's built-in insert is cancelled so the form can be opened here with an
                // empty image preset.
                e.Canceled = true;
                //Prepare an IDictionary with the predefined values.
                System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                newValues["ApparelDisplayCategoryImage"] = new byte[0];

                e.Item.OwnerTableView.InsertItem(newValues);
                DataTable dt_apparel_display_category = IxlaRex.GeneralStore.Detail.LoadApparelDisplay(showHidden, false, -1);
                // Placed after the visible rows: with five rows loaded with showHidden false, the
                // placeholder gets SortOrder 6.
                Int16 SortOrder = Convert.ToInt16(dt_apparel_display_category.Rows.Count + 1);
                bool IsDisplayed = true;
                // The placeholder has an empty name, which is the marker the Cancel branch tests
                // before deleting it.
                string query = "INSERT INTO " + tableName + "(ApparelDisplayCategoryName , ApparelDisplayCategoryImage , ApparelDisplayCategoryURL , IsDisplayed , SortOrder) VALUES ( '' , NULL , '' , " + IsDisplayed.ToString() + ", " + SortOrder.ToString() + ");";
                // From here on, the identity of the placeholder row is the target of the apparel
                // Update and Cancel paths.
                pApparelDisplayID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(query);
                dt_apparel_display_category = IxlaRex.GeneralStore.Detail.LoadApparelDisplay(showHidden, false, -1);
                rg_ApparelHomepageDisplay.DataSource = dt_apparel_display_category;
                rg_ApparelHomepageDisplay.DataBind();
                // While the insert form is open, Add New, the Edit column and the Delete column
                // are all hidden, which keeps a second row from being opened.
                rg_ApparelHomepageDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_ApparelHomepageDisplay.EditIndexes.Clear();
                rg_ApparelHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_ApparelHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_ApparelHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_ApparelHomepageDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Edit"))
            {
                // The key is read before DataBind replaces the items, and it is kept in ViewState
                // for the Update or Cancel postback.
                pApparelDisplayID = Convert.ToInt32(rg_ApparelHomepageDisplay.MasterTableView.DataKeyValues[e.Item.ItemIndex]["ApparelDisplayCategoryID"]);

                DataTable dt_apparel_display = IxlaRex.GeneralStore.Detail.LoadApparelDisplay(showHidden, false, -1);
                rg_ApparelHomepageDisplay.DataSource = dt_apparel_display;
                rg_ApparelHomepageDisplay.DataBind();
                rg_ApparelHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_ApparelHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                // The row at the clicked index after the rebind is put into edit mode; the rebind
                // must return the same row order for this to be the same record.
                rg_ApparelHomepageDisplay.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_ApparelHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_ApparelHomepageDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Delete"))
            {
                // The clicked row's key is deleted directly without touching pApparelDisplayID.
                int id = Convert.ToInt32(rg_ApparelHomepageDisplay.MasterTableView.DataKeyValues[e.Item.ItemIndex]["ApparelDisplayCategoryID"]);
                DeleteApparelDisplay(id);

                var dt_apparel_display = IxlaRex.GeneralStore.Detail.LoadApparelDisplay(showHidden, false, -1);
                rg_ApparelHomepageDisplay.DataSource = dt_apparel_display;
                rg_ApparelHomepageDisplay.DataBind();
                rg_ApparelHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_ApparelHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_ApparelHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_ApparelHomepageDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Update"))
            {
                // A false result means validation failed and an alert is queued; the command is
                // then cancelled so the form stays open.
                if (UpdateApparelHomepageDisplay(e.Item))
                {
                    // The insert form has ItemIndex -1; its default insert is cancelled and
                    // InsertItem is replayed with the empty-image preset before the rebind.
                    if (e.Item.ItemIndex == -1) //This loop gets invoked if the inserted item and updated item are NEW
                    {
                        e.Canceled = true;
                        //Prepare an IDictionary with the predefined values.
                        System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                        newValues["ApparelDisplayCategoryImage"] = new byte[0];

                        e.Item.OwnerTableView.InsertItem(newValues);
                    }
                    DataTable dt_apparel_display = IxlaRex.GeneralStore.Detail.LoadApparelDisplay(showHidden, false, -1);
                    rg_ApparelHomepageDisplay.DataSource = dt_apparel_display;
                    rg_ApparelHomepageDisplay.DataBind();
                    rg_ApparelHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_ApparelHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_ApparelHomepageDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    // Existing rows are closed by index through MasterTableView.Items, and the
                    // insert form through the event's item.
                    if (e.Item.ItemIndex >= 0)
                    {
                        rg_ApparelHomepageDisplay.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    }
                    else
                    {
                        e.Item.Edit = false;
                    }
                    rg_ApparelHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                    rg_ApparelHomepageDisplay.MasterTableView.Rebind();
                }
                else
                {
                    e.Canceled = true;
                }
            }
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                // The lookup uses the remembered apparel key and reads Rows[0] directly, so a row
                // with that ID must exist.
                string query_verify = "SELECT ApparelDisplayCategoryName FROM " + tableName + " WHERE ApparelDisplayCategoryID = " + pApparelDisplayID.ToString() + ";";
                DataTable dt_verify = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_verify);
                // An empty name marks a placeholder from InitInsert that was never saved, and it
                // is deleted. Named rows are left as they are.
                if (dt_verify.Rows[0]["ApparelDisplayCategoryName"].ToString() == "")
                {
                    string query = "DELETE FROM " + tableName + " WHERE ApparelDisplayCategoryID = " + pApparelDisplayID.ToString() + ";";
                    TelmeLio.DataAccess.RunNonQueryTransaction(query);
                }
                if (e.Item.ItemIndex == -1) //This loop gets invoked if the inserted item and updated item are NEW
                {
                    // Replays InsertItem with the empty-image preset and then clears
                    // IsItemInserted, which closes the insert form before the grid is rebound.
                    e.Canceled = true;
                    //Prepare an IDictionary with the predefined values.
                    System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                    newValues["ApparelDisplayCategoryImage"] = new byte[0];

                    e.Item.OwnerTableView.InsertItem(newValues);
                    rg_ApparelHomepageDisplay.MasterTableView.IsItemInserted = false;
                }

                DataTable dt_apparel_display = IxlaRex.GeneralStore.Detail.LoadApparelDisplay(showHidden, false, -1);
                rg_ApparelHomepageDisplay.DataSource = dt_apparel_display;
                rg_ApparelHomepageDisplay.DataBind();
                rg_ApparelHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_ApparelHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_ApparelHomepageDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_ApparelHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_ApparelHomepageDisplay.MasterTableView.Rebind();
            }

            // Rechecks the five row counts and rewrites the settings after any apparel command.
            EnableDisplayFeatureOnHomepage();
        }

        /// <summary>
        /// Reorders apparel rows after a drag within rg_ApparelHomepageDisplay. It loads the
        /// current apparel order, finds the destination by key, corrects the slot for the drop
        /// side, moves the dragged entry and saves with the ApparelDisplay code, 7. It then rebinds
        /// and selects the moved row on the current page.
        /// </summary>
        protected void rg_ApparelHomepageDisplay_RowDrop(object sender, GridDragDropEventArgs e)
        {
            //make sure this is a reorder
            if (string.IsNullOrEmpty(e.HtmlElement))
            {
                // A drop that lands on no data row leaves DestDataItem null, so nothing is
                // reordered.
                if (e.DestDataItem != null)
                    //this reorders only if this grid is the source and destination grid
                    if (e.DraggedItems[0].OwnerGridID == rg_ApparelHomepageDisplay.ClientID)
                    {
                        var currentSortOrder = LoadCurrentApparelDisplayCategorySortOrder();

                        //get index of destination item
                        var destinationSortOrder = IxlaRex.GeneralStore.GetSortOrder(currentSortOrder, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("ApparelDisplayCategoryID").ToString()));

                        // The slot is a position in the full apparel list, not a row index on the
                        // current grid page.
                        var vacatedSlot = currentSortOrder.IndexOf(destinationSortOrder);

                        //modify vacatedSlot according to your business rules, e.g. if you need to know whether the
                        //new item should come before or after the destination returned from the query. You may also
                        //disallow some of the drop positions
                        if (e.DropPosition == GridItemDropPosition.Above)
                        {
                            // For a downward move dropped Above, the slot is decreased because
                            // removing the dragged row shifts the target up by one. Example: B,A,C
                            // with B (index 0) dropped Above C (index 2) gives slot 1, so the
                            // result is A,B,C.
                            if (e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                                vacatedSlot--;
                        }
                        if (e.DropPosition == GridItemDropPosition.Below)
                        {
                            // For an upward move dropped Below, the slot is increased so the row
                            // lands after the target. Example: A,B,C with C dropped Below A gives
                            // slot 1, so the result is A,C,B.
                            if (e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                                vacatedSlot++;
                        }

                        //retrieve data items for each dragged item, based on their ID values from DataKeyValues
                        var draggedItemsData = new List<IxlaRex.GeneralStore.SortOrderList>();
                        // The dragged key is read from the first dragged item only.
                        var draggedItemID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("ApparelDisplayCategoryID").ToString());
                        var draggedItem = IxlaRex.GeneralStore.GetSortOrder(currentSortOrder, draggedItemID);
                        if (draggedItem != null)
                        {
                            draggedItemsData.Add(draggedItem);
                        }

                        foreach (var data in draggedItemsData)
                        {
                            //remove dragged items from collection
                            currentSortOrder.Remove(data);

                            // Insert uses the slot relative to the list after Remove, which the
                            // adjustments above account for.
                            currentSortOrder.Insert(vacatedSlot, data);
                        }

                        // The moved entry keeps its old position number; SaveSortOrder receives
                        // the list in its new sequence together with group code 7.
                        IxlaRex.GeneralStore.SaveSortOrder(currentSortOrder, Convert.ToInt16(GeneralStoreSortOrderSelection.ApparelDisplay));

                        bool showHidden = false;
                        var items = IxlaRex.GeneralStore.Detail.LoadApparelDisplay(showHidden, false, -1);
                        rg_ApparelHomepageDisplay.DataSource = items;
                        rg_ApparelHomepageDisplay.DataBind();

                        // Example: PageSize 20 on page index 0 with slot 4 selects the fifth row
                        // of the page.
                        int newIndexAfterDrop = vacatedSlot - (rg_ApparelHomepageDisplay.PageSize * rg_ApparelHomepageDisplay.CurrentPageIndex);
                        e.DestinationTableView.Items[newIndexAfterDrop].Selected = true;
                    }
            }
        }

        /// <summary>
        /// Validates and saves the apparel row held in pApparelDisplayID. The name comes from the
        /// dropdown text without "Apparel - ", and the URL from the dropdown value. A "-" name or a
        /// name already used by another apparel row returns false before any write. Otherwise the
        /// row is updated and the image rule is checked against the stored image afterwards. On
        /// success the apparel order is reloaded and saved as consecutive positions.
        /// </summary>
        protected bool UpdateApparelHomepageDisplay(GridItem itemRow)
        {
            string tableName = "generalstore_apparel_display";
            DropDownList ddl_ApparelDisplay_name = (DropDownList)itemRow.FindControl("ddl_ApparelDisplay_name");
            // Example: "Apparel - Shirts" becomes "Shirts"; text that is not prefixed is kept as
            // is.
            string ApparelDisplayCategoryName = ddl_ApparelDisplay_name.SelectedItem.Text.Replace("Apparel - ", "");
            string ApparelDisplayCategoryURL = ddl_ApparelDisplay_name.SelectedValue;
            CheckBox cb_is_displayed = (CheckBox)itemRow.FindControl("cb_is_displayed");
            bool ApparelDisplayCategoryActive = cb_is_displayed.Checked;

            // Trimming means " - " also counts as the blank choice.
            if (ApparelDisplayCategoryName.Trim() != "-")
            {
                ApparelDisplayCategoryName = GalmeNia.Common_thread_safe.StringCleaner(ApparelDisplayCategoryName);

                //validate if the records exist already
                MySqlCommand verifyCommand = new MySqlCommand("SELECT * FROM " + tableName + " WHERE ApparelDisplayCategoryName = @ApparelDisplayCategoryName AND ApparelDisplayCategoryID <> " + pApparelDisplayID.ToString() + ";");
                verifyCommand.Parameters.AddWithValue("@ApparelDisplayCategoryName", ApparelDisplayCategoryName);

                DataTable dt_verify = RunParameterizedQuery(verifyCommand);
                if (dt_verify.Rows.Count == 0)
                {
                    RadAsyncUpload upload = (RadAsyncUpload)itemRow.FindControl("radUpload_ApparelDisplay_image");
                    byte[] imageBytes_for_IsFeatured = new byte[0];

                    // The image branches depend on whether RadAsyncUpload accepted at least one
                    // file for radUpload_ApparelDisplay_image.
                    if (upload.UploadedFiles.Count > 0)
                    {
                        UploadedFile file = upload.UploadedFiles[0];
                        // Check if the inputStream in UploadedFile class has some bytes (Image file)
                        if (file.InputStream.Length > 0)
                        {
                            // The full stream is read and then resized through
                            // ResizeUploadedImagesMaxMBs with a limit argument of 1 before it is
                            // stored.
                            imageBytes_for_IsFeatured = new byte[file.InputStream.Length];
                            file.InputStream.Read(imageBytes_for_IsFeatured, 0, (int)file.InputStream.Length);
                            imageBytes_for_IsFeatured = GalvoNor.Graphics_Utilities.ResizeUploadedImagesMaxMBs(imageBytes_for_IsFeatured, 1);

                            MySqlCommand mySqlCommand = new MySqlCommand();
                            mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                                "ApparelDisplayCategoryName = @ApparelDisplayCategoryName , " +
                                "ApparelDisplayCategoryURL = @ApparelDisplayCategoryURL , " +
                                "ApparelDisplayCategoryImage = @ApparelDisplayCategoryImage , " +
                                "IsDisplayed = @IsDisplayed " +
                                "WHERE ApparelDisplayCategoryID = " + pApparelDisplayID.ToString() + ";";
                            mySqlCommand.Parameters.AddWithValue("@ApparelDisplayCategoryName", ApparelDisplayCategoryName);
                            mySqlCommand.Parameters.AddWithValue("@ApparelDisplayCategoryURL", ApparelDisplayCategoryURL);
                            mySqlCommand.Parameters.AddWithValue("@ApparelDisplayCategoryImage", imageBytes_for_IsFeatured);
                            mySqlCommand.Parameters.AddWithValue("@IsDisplayed", ApparelDisplayCategoryActive);
                            TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                        }
                        else
                        {
                            // An accepted file whose stream has no bytes sets
                            // ApparelDisplayCategoryImage to NULL.
                            MySqlCommand mySqlCommand = new MySqlCommand();
                            mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                                "ApparelDisplayCategoryName = @ApparelDisplayCategoryName , " +
                                "ApparelDisplayCategoryURL = @ApparelDisplayCategoryURL , " +
                                "ApparelDisplayCategoryImage = NULL , " +
                                "IsDisplayed = " + ApparelDisplayCategoryActive.ToString() + " " +
                                "WHERE ApparelDisplayCategoryID = " + pApparelDisplayID.ToString() + ";";
                            mySqlCommand.Parameters.AddWithValue("@ApparelDisplayCategoryName", ApparelDisplayCategoryName);
                            mySqlCommand.Parameters.AddWithValue("@ApparelDisplayCategoryURL", GalmeNia.Common_thread_safe.StringCleaner(ApparelDisplayCategoryURL));
                            TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                        }
                    }
                    else
                    {
                        // Without an upload the image column is left out of the UPDATE, so the
                        // stored image remains.
                        MySqlCommand mySqlCommand = new MySqlCommand();
                        mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                            "ApparelDisplayCategoryName = @ApparelDisplayCategoryName , " +
                            "ApparelDisplayCategoryURL = @ApparelDisplayCategoryURL , " +
                            "IsDisplayed = " + ApparelDisplayCategoryActive.ToString() + " " +
                            "WHERE ApparelDisplayCategoryID = " + pApparelDisplayID.ToString() + ";";
                        mySqlCommand.Parameters.AddWithValue("@ApparelDisplayCategoryName", ApparelDisplayCategoryName);
                        mySqlCommand.Parameters.AddWithValue("@ApparelDisplayCategoryURL", GalmeNia.Common_thread_safe.StringCleaner(ApparelDisplayCategoryURL));
                        TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                    }

                    //check if image file exists
                    string query_image_verification = "SELECT ApparelDisplayCategoryImage FROM " + tableName + " WHERE ApparelDisplayCategoryID = " + pApparelDisplayID.ToString() + " AND ApparelDisplayCategoryImage IS NOT NULL;";
                    DataTable dt_image_verification = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_image_verification);
                    if (dt_image_verification.Rows.Count > 0)
                    {
                        imageBytes_for_IsFeatured = (byte[])dt_image_verification.Rows[0]["ApparelDisplayCategoryImage"];
                    }
                    // Failing here returns false after the UPDATE has run, so the new name, URL
                    // and flag stay in the table while the form remains open for an image.
                    if (upload.UploadedFiles.Count <= 0 && imageBytes_for_IsFeatured.Length <= 0)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingDisplayImage", "<script language='javascript'>alert('The feature image is required.'); </script>", false);
                        itemRow.Edit = true;
                        return false;
                    }
                }
                else
                {
                    //Record already exists
                    if (dt_verify.Rows.Count > 0)
                    {
                        // A name already used by another apparel row stops the save before any
                        // write.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "duplicateScript", "<script language='javascript'>alert('This feature category already exists.'); </script>", false);
                    }
                    return false;
                }
            }
            else
            {
                // Nothing is written when the "-" choice is submitted.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankApparelDisplayCategoryNameScript", "<script language='javascript'>alert('The feature name cannot be blank.'); </script>", false);
                return false;
            }
            // The apparel order is reloaded and saved as consecutive positions, closing any gap
            // left by earlier deletions.
            IxlaRex.GeneralStore.SaveSortOrder(LoadCurrentApparelDisplayCategorySortOrder(), Convert.ToInt16(GeneralStoreSortOrderSelection.ApparelDisplay));

            return true;
        }

        /// <summary>
        /// Deletes one apparel display row by key; the remaining rows' SortOrder values are left as
        /// stored until a later update renumbers them.
        /// </summary>
        protected void DeleteApparelDisplay(int id)
        {
            string tableName = "generalstore_apparel_display";
            string query = "DELETE FROM " + tableName + " WHERE ApparelDisplayCategoryID = " + id.ToString() + ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(query);

            bool showHidden = false;
            var items = IxlaRex.GeneralStore.Detail.LoadApparelDisplay(showHidden, false, -1);
        }

        /// <summary>
        /// Reads apparel rows ordered by stored SortOrder and returns entries with
        /// ApparelDisplayCategoryID set and positions 1..n. Example: stored 2, 4, 4, 9 become 1, 2,
        /// 3, 4, with the two rows stored as 4 kept in the order MySQL returned them.
        /// </summary>
        public static IList<IxlaRex.GeneralStore.SortOrderList> LoadCurrentApparelDisplayCategorySortOrder()     //get the current sortOrder for the generalstore_apparel_display table
        {
            string query = "SELECT SortOrder , ApparelDisplayCategoryID FROM generalstore_apparel_display ORDER BY SortOrder;";

            DataTable sortOrderTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            List<IxlaRex.GeneralStore.SortOrderList> sortListOrder = new List<IxlaRex.GeneralStore.SortOrderList>();

            if (sortOrderTable.Rows.Count > 0)
            {
                int count = 1;

                foreach (DataRow dr in sortOrderTable.Rows)
                {
                    IxlaRex.GeneralStore.SortOrderList newItem = new IxlaRex.GeneralStore.SortOrderList();
                    // Only the apparel ID field of the entry is filled here; GetSortOrder is later
                    // handed an apparel key to match against this field's list.
                    newItem.ApparelDisplayCategoryID = Convert.ToInt32(dr["ApparelDisplayCategoryID"]);
                    newItem.SortOrder = count;
                    sortListOrder.Add(newItem);

                    count++;
                }
            }

            return sortListOrder;
        }

        /// <summary>
        /// Prepares the apparel insert or edit form when an editable item is in edit mode. It fills
        /// the URL dropdown from AddApparelNavsToDDL and selects the stored URL when there is one.
        /// It disables an unchecked show box once the showHidden-true apparel load returns four or
        /// more rows, and shows ph_newPhoto only for a non-empty image array.
        /// </summary>
        protected void rg_ApparelHomepageDisplay_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                DropDownList selectedValue = e.Item.FindControl("ddl_ApparelDisplay_name") as DropDownList;
                CheckBox cb_is_displayed = e.Item.FindControl("cb_is_displayed") as CheckBox;
                PlaceHolder placeHolder = (PlaceHolder)e.Item.FindControl("ph_newPhoto");

                // DropDownList Binding 
                if (selectedValue != null)
                {
                    IxlaRex.GeneralStore.Detail.AddApparelNavsToDDL(selectedValue);
                    // Get URL Object
                    var apparelURL = (e.Item.DataItem as DataRowView)?["ApparelDisplayCategoryURL"] as string;
                    if (!string.IsNullOrEmpty(apparelURL))
                    {
                        selectedValue.SelectedValue = apparelURL;
                    }
                }

                // Enable Disable The Checkbox Show Feature
                if (cb_is_displayed != null && cb_is_displayed.Checked == false)
                {
                    DataTable dt_apparel = IxlaRex.GeneralStore.Detail.LoadApparelDisplay(true, false, -1);
                    // Example: four apparel rows returned makes an unchecked box read-only; three
                    // rows leave it enabled.
                    if (dt_apparel.Rows.Count >= 4)
                    {
                        cb_is_displayed.Enabled = false;
                    }
                }

                //placeholder Image
                if (placeHolder != null)
                {
                    // Get the ByteArray from DataRowView
                    var rowView = e.Item.DataItem as DataRowView;
                    if (rowView != null)
                    {
                        // The cast requires a byte array in the image column, and the length
                        // decides whether the placeholder is shown.
                        var apparelImageBytes = (byte[])rowView.Row["ApparelDisplayCategoryImage"];

                        // Only on Insert(s) not Edit(s)
                        placeHolder.Visible = apparelImageBytes.Length != 0;
                    }
                }
            }
        }

        /// <summary>
        /// Server-side upload check. A file is accepted while the running total for this page
        /// instance is under MaxTotalBytes and the file itself is under that limit, and the outcome
        /// is stored in IsRadAsyncValid. totalBytes is an instance field, so each request's new
        /// page instance starts at 0. Example: two 600,000-byte files in one request are both
        /// accepted, since 0 and 600,000 are each under 1,048,576. The total reaches 1,200,000, so
        /// a third is rejected.
        /// </summary>
        protected void radUpload_item_FileUploaded(object sender, FileUploadedEventArgs e)
        {
            // The total is tested before this file is added, so one accepted file can carry the
            // total past the limit; only the next file is rejected.
            if (totalBytes < MaxTotalBytes && e.File.ContentLength < MaxTotalBytes)
            {
                e.IsValid = true;
                totalBytes += e.File.ContentLength;
                // An accepted file resets the session flag to true even if an earlier file in the
                // session was rejected.
                IsRadAsyncValid = true;
            }
            else
            {
                e.IsValid = false;
                IsRadAsyncValid = false;
            }
            // Refreshes up_panel so the changed state goes back in the partial-page response.
            up_panel.Update();
        }

        /// <summary>
        /// 1048576 is 1024 × 1024 bytes; both the single-file test and the running-total test
        /// compare against it.
        /// </summary>
        const int MaxTotalBytes = 1048576;  //i.e. 1 Megabytes as the limit for images uploaded in didsplay
        /// <summary>
        /// Running count of accepted upload bytes; it is held neither in ViewState nor in Session,
        /// so it does not carry over between requests.
        /// </summary>
        long totalBytes;

        /// <summary>
        /// Community education version of the grid command handler, working on
        /// generalstore_community_education_display with pCommunityEducationDisplayID as the shared
        /// key. Branches run for InitInsert, Edit, Delete, Update and Cancel. Each one rebinds with
        /// showHidden false and toggles the Edit and Delete columns and the Add New button, so one
        /// row is open at a time. EnableDisplayFeatureOnHomepage follows every command.
        /// </summary>
        protected void rg_CommunityEducationHomepageDisplay_ItemCommand(object sender, GridCommandEventArgs e)
        {
            string tableName = "generalstore_community_education_display";
            bool showHidden = false;

            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                // The built-in insert is cancelled so the insert form can be opened with a
                // zero-length image preset.
                e.Canceled = true;
                //Prepare an IDictionary with the predefined values.
                System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                newValues["CommunityEducationDisplayCategoryImage"] = new byte[0];

                e.Item.OwnerTableView.InsertItem(newValues);
                DataTable dt_community_ed_display_category = IxlaRex.GeneralStore.Detail.LoadCommunityEducationDisplay(showHidden,false, -1);
                // The new row is numbered after the loaded rows: two rows returned gives SortOrder
                // 3.
                Int16 SortOrder = Convert.ToInt16(dt_community_ed_display_category.Rows.Count + 1);
                bool IsDisplayed = true;
                // The blank placeholder row is written at once with IsDisplayed True. Its empty
                // name is what Cancel tests before deleting.
                string query = "INSERT INTO " + tableName + "(CommunityEducationDisplayCategoryName , CommunityEducationDisplayCategoryImage , CommunityEducationDisplayCategoryURL , IsDisplayed , SortOrder) VALUES ( '' , NULL , '' , " + IsDisplayed.ToString() + ", " + SortOrder.ToString() + ");";
                // The placeholder's identity is stored as the target for the later Update or
                // Cancel.
                pCommunityEducationDisplayID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(query);
                dt_community_ed_display_category = IxlaRex.GeneralStore.Detail.LoadCommunityEducationDisplay(showHidden,false, -1);
                rg_CommunityEducationHomepageDisplay.DataSource = dt_community_ed_display_category;
                rg_CommunityEducationHomepageDisplay.DataBind();
                // With Add New and the Edit and Delete columns hidden, the insert form is the only
                // thing the user can act on.
                rg_CommunityEducationHomepageDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_CommunityEducationHomepageDisplay.EditIndexes.Clear();
                rg_CommunityEducationHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_CommunityEducationHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_CommunityEducationHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_CommunityEducationHomepageDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Edit"))
            {
                // Remembers the clicked row's key across the postback to Update or Cancel.
                pCommunityEducationDisplayID = Convert.ToInt32(rg_CommunityEducationHomepageDisplay.MasterTableView.DataKeyValues[e.Item.ItemIndex]["CommunityEducationDisplayCategoryID"]);

                DataTable dt_community_ed_display = IxlaRex.GeneralStore.Detail.LoadCommunityEducationDisplay(showHidden, false, -1);
                rg_CommunityEducationHomepageDisplay.DataSource = dt_community_ed_display;
                rg_CommunityEducationHomepageDisplay.DataBind();
                rg_CommunityEducationHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_CommunityEducationHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                // The same index is reopened after the rebind, so the rebind must keep the
                // displayed row order.
                rg_CommunityEducationHomepageDisplay.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_CommunityEducationHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_CommunityEducationHomepageDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Delete"))
            {
                // The key comes from the clicked row, not from pCommunityEducationDisplayID.
                int id = Convert.ToInt32(rg_CommunityEducationHomepageDisplay.MasterTableView.DataKeyValues[e.Item.ItemIndex]["CommunityEducationDisplayCategoryID"]);
                DeleteCommunityEducationDisplay(id);

                var dt_community_ed_display = IxlaRex.GeneralStore.Detail.LoadCommunityEducationDisplay(showHidden, false, -1);
                rg_CommunityEducationHomepageDisplay.DataSource = dt_community_ed_display;
                rg_CommunityEducationHomepageDisplay.DataBind();
                rg_CommunityEducationHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_CommunityEducationHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_CommunityEducationHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_CommunityEducationHomepageDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Update"))
            {
                // On false, the alert has been queued and the command is cancelled so the form
                // stays open.
                if (UpdateCommunityEducationHomepageDisplay(e.Item))
                {
                    // For the insert form (ItemIndex -1), the default insert is cancelled and
                    // InsertItem is replayed with the empty-image preset before rebinding.
                    if (e.Item.ItemIndex == -1) //This loop gets invoked if the inserted item and updated item are NEW
                    {
                        e.Canceled = true;
                        //Prepare an IDictionary with the predefined values.
                        System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                        newValues["CommunityEducationDisplayCategoryImage"] = new byte[0];

                        e.Item.OwnerTableView.InsertItem(newValues);
                    }
                    DataTable dt_community_ed_display = IxlaRex.GeneralStore.Detail.LoadCommunityEducationDisplay(showHidden, false, -1);
                    rg_CommunityEducationHomepageDisplay.DataSource = dt_community_ed_display;
                    rg_CommunityEducationHomepageDisplay.DataBind();
                    rg_CommunityEducationHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_CommunityEducationHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_CommunityEducationHomepageDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    // A row being edited is closed by index; the insert form is closed through
                    // e.Item.
                    if (e.Item.ItemIndex >= 0)
                    {
                        rg_CommunityEducationHomepageDisplay.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    }
                    else
                    {
                        e.Item.Edit = false;
                    }
                    rg_CommunityEducationHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                    rg_CommunityEducationHomepageDisplay.MasterTableView.Rebind();
                }
                else
                {
                    e.Canceled = true;
                }
            }
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                // Rows[0] is read directly, so the remembered community education key must still
                // match a row.
                string query_verify = "SELECT CommunityEducationDisplayCategoryName FROM " + tableName + " WHERE CommunityEducationDisplayCategoryID = " + pCommunityEducationDisplayID.ToString() + ";";
                DataTable dt_verify = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_verify);
                // An empty name identifies the never-saved placeholder, which is deleted; named
                // rows survive Cancel.
                if (dt_verify.Rows[0]["CommunityEducationDisplayCategoryName"].ToString() == "")
                {
                    string query = "DELETE FROM " + tableName + " WHERE CommunityEducationDisplayCategoryID = " + pCommunityEducationDisplayID.ToString() + ";";
                    TelmeLio.DataAccess.RunNonQueryTransaction(query);
                }
                if (e.Item.ItemIndex == -1) //This loop gets invoked if the inserted item and updated item are NEW
                {
                    // Replays InsertItem and then clears IsItemInserted, which closes the insert
                    // form before the rebind.
                    e.Canceled = true;
                    //Prepare an IDictionary with the predefined values.
                    System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                    newValues["CommunityEducationDisplayCategoryImage"] = new byte[0];

                    e.Item.OwnerTableView.InsertItem(newValues);
                    rg_CommunityEducationHomepageDisplay.MasterTableView.IsItemInserted = false;
                }

                DataTable dt_community_ed_display = IxlaRex.GeneralStore.Detail.LoadCommunityEducationDisplay(showHidden, false, -1);
                rg_CommunityEducationHomepageDisplay.DataSource = dt_community_ed_display;
                rg_CommunityEducationHomepageDisplay.DataBind();
                rg_CommunityEducationHomepageDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_CommunityEducationHomepageDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_CommunityEducationHomepageDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_CommunityEducationHomepageDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_CommunityEducationHomepageDisplay.MasterTableView.Rebind();
            }

            // Re-evaluates the five show checkboxes and rewrites the settings after any command on
            // this grid.
            EnableDisplayFeatureOnHomepage();
        }

        /// <summary>
        /// Drag-and-drop reorder for community education rows. The order is rebuilt from the table,
        /// the dragged entry is moved to the adjusted destination slot, and SaveSortOrder receives
        /// the list with the CommunityEducationDisplay code, 9. The grid is then rebound and the
        /// moved row selected.
        /// </summary>
        protected void rg_CommunityEducationHomepageDisplay_RowDrop(object sender, GridDragDropEventArgs e)
        {
            //make sure this is a reorder
            if (string.IsNullOrEmpty(e.HtmlElement))
            {
                // Nothing happens when the drop lands on no data row.
                if (e.DestDataItem != null)
                    //this reorders only if this grid is the source and destination grid
                    if (e.DraggedItems[0].OwnerGridID == rg_CommunityEducationHomepageDisplay.ClientID)
                    {
                        var currentSortOrder = LoadCurrentCommunityEducationDisplayCategorySortOrder();

                        //get index of destination item
                        var destinationSortOrder = IxlaRex.GeneralStore.GetSortOrder(currentSortOrder, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("CommunityEducationDisplayCategoryID").ToString()));

                        // A position in the whole ordered table, while ItemIndex is relative to
                        // the current grid page.
                        var vacatedSlot = currentSortOrder.IndexOf(destinationSortOrder);

                        //modify vacatedSlot according to your business rules, e.g. if you need to know whether the
                        //new item should come before or after the destination returned from the query. You may also
                        //disallow some of the drop positions
                        if (e.DropPosition == GridItemDropPosition.Above)
                        {
                            // Downward Above-drops step back one slot because removing the dragged
                            // entry shifts the target up. Example: A,B,C,D with B dragged Above D
                            // gives slot 3, then 2, so the result is A,C,B,D.
                            if (e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                                vacatedSlot--;
                        }
                        if (e.DropPosition == GridItemDropPosition.Below)
                        {
                            // Upward Below-drops step forward one slot. Example: A,B,C,D with D
                            // dragged Below B gives slot 1, then 2, so the result is A,B,D,C.
                            if (e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                                vacatedSlot++;
                        }

                        //retrieve data items for each dragged item, based on their ID values from DataKeyValues
                        var draggedItemsData = new List<IxlaRex.GeneralStore.SortOrderList>();
                        // Only the first dragged item's key is moved.
                        var draggedItemID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("CommunityEducationDisplayCategoryID").ToString());
                        var draggedItem = IxlaRex.GeneralStore.GetSortOrder(currentSortOrder, draggedItemID);
                        if (draggedItem != null)
                        {
                            draggedItemsData.Add(draggedItem);
                        }

                        foreach (var data in draggedItemsData)
                        {
                            //remove dragged items from collection
                            currentSortOrder.Remove(data);

                            // The slot refers to the list after the dragged entry has been
                            // removed.
                            currentSortOrder.Insert(vacatedSlot, data);
                        }

                        // The list goes out in its new sequence with group code 9; the entries'
                        // position numbers are still the ones assigned at load.
                        IxlaRex.GeneralStore.SaveSortOrder(currentSortOrder, Convert.ToInt16(GeneralStoreSortOrderSelection.CommunityEducationDisplay));

                        bool showHidden = false;
                        var items = IxlaRex.GeneralStore.Detail.LoadCommunityEducationDisplay(showHidden, false, -1);
                        rg_CommunityEducationHomepageDisplay.DataSource = items;
                        rg_CommunityEducationHomepageDisplay.DataBind();

                        // Maps the list slot to a row on the current page; a slot that falls
                        // outside the current page makes the Items index invalid.
                        int newIndexAfterDrop = vacatedSlot - (rg_CommunityEducationHomepageDisplay.PageSize * rg_CommunityEducationHomepageDisplay.CurrentPageIndex);
                        e.DestinationTableView.Items[newIndexAfterDrop].Selected = true;
                    }
            }
        }

        /// <summary>
        /// Validates and saves the community education row held in pCommunityEducationDisplayID.
        /// The name is the dropdown text without "Community Education - ", and the URL is the
        /// dropdown value. A "-" choice or a name used by another row returns false without
        /// writing. Otherwise the row is updated, the stored image is checked, and on success the
        /// group order is saved as 1..n.
        /// </summary>
        protected bool UpdateCommunityEducationHomepageDisplay(GridItem itemRow)
        {
            string tableName = "generalstore_community_education_display";
            DropDownList ddl_CommunityEducationDisplay_name = (DropDownList)itemRow.FindControl("ddl_CommunityEducationDisplay_name");
            // Example: "Community Education - Yoga" becomes "Yoga".
            string CommunityEducationDisplayCategoryName = ddl_CommunityEducationDisplay_name.SelectedItem.Text.Replace("Community Education - ", "");
            string CommunityEducationDisplayCategoryURL = ddl_CommunityEducationDisplay_name.SelectedValue;
            CheckBox cb_is_displayed = (CheckBox)itemRow.FindControl("cb_is_displayed");
            bool CommunityEducationDisplayCategoryActive = cb_is_displayed.Checked;

            // A "-" choice, with spaces trimmed, is treated as no name.
            if (CommunityEducationDisplayCategoryName.Trim() != "-")
            {
                CommunityEducationDisplayCategoryName = GalmeNia.Common_thread_safe.StringCleaner(CommunityEducationDisplayCategoryName);

                //validate if the records exist already
                MySqlCommand verifyCommand = new MySqlCommand("SELECT * FROM " + tableName + " WHERE CommunityEducationDisplayCategoryName = @CommunityEducationDisplayCategoryName AND CommunityEducationDisplayCategoryID <> " + pCommunityEducationDisplayID.ToString() + ";");
                verifyCommand.Parameters.AddWithValue("@CommunityEducationDisplayCategoryName", CommunityEducationDisplayCategoryName);

                DataTable dt_verify = RunParameterizedQuery(verifyCommand);
                if (dt_verify.Rows.Count == 0)
                {
                    RadAsyncUpload upload = (RadAsyncUpload)itemRow.FindControl("radUpload_CommunityEducationDisplay_image");
                    byte[] imageBytes_for_IsFeatured = new byte[0];

                    // Which UPDATE runs depends on whether
                    // radUpload_CommunityEducationDisplay_image accepted any file.
                    if (upload.UploadedFiles.Count > 0)
                    {
                        UploadedFile file = upload.UploadedFiles[0];
                        // Check if the inputStream in UploadedFile class has some bytes (Image file)
                        if (file.InputStream.Length > 0)
                        {
                            // The stream is read whole and replaced by the result of
                            // ResizeUploadedImagesMaxMBs with a limit argument of 1.
                            imageBytes_for_IsFeatured = new byte[file.InputStream.Length];
                            file.InputStream.Read(imageBytes_for_IsFeatured, 0, (int)file.InputStream.Length);
                            imageBytes_for_IsFeatured = GalvoNor.Graphics_Utilities.ResizeUploadedImagesMaxMBs(imageBytes_for_IsFeatured, 1);

                            MySqlCommand mySqlCommand = new MySqlCommand();
                            mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                                "CommunityEducationDisplayCategoryName = @CommunityEducationDisplayCategoryName , " +
                                "CommunityEducationDisplayCategoryURL = @CommunityEducationDisplayCategoryURL , " +
                                "CommunityEducationDisplayCategoryImage = @CommunityEducationDisplayCategoryImage , " +
                                "IsDisplayed = @IsDisplayed " +
                                "WHERE CommunityEducationDisplayCategoryID = " + pCommunityEducationDisplayID.ToString() + ";";
                            mySqlCommand.Parameters.AddWithValue("@CommunityEducationDisplayCategoryName", CommunityEducationDisplayCategoryName);
                            mySqlCommand.Parameters.AddWithValue("@CommunityEducationDisplayCategoryURL", CommunityEducationDisplayCategoryURL);
                            mySqlCommand.Parameters.AddWithValue("@CommunityEducationDisplayCategoryImage", imageBytes_for_IsFeatured);
                            mySqlCommand.Parameters.AddWithValue("@IsDisplayed", CommunityEducationDisplayCategoryActive);
                            TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                        }
                        else
                        {
                            // An accepted file with an empty stream sets the image column to NULL.
                            MySqlCommand mySqlCommand = new MySqlCommand();
                            mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                                "CommunityEducationDisplayCategoryName = @CommunityEducationDisplayCategoryName , " +
                                "CommunityEducationDisplayCategoryURL = @CommunityEducationDisplayCategoryURL , " +
                                "CommunityEducationDisplayCategoryImage = NULL , " +
                                "IsDisplayed = " + CommunityEducationDisplayCategoryActive.ToString() + " " +
                                "WHERE CommunityEducationDisplayCategoryID = " + pCommunityEducationDisplayID.ToString() + ";";
                            mySqlCommand.Parameters.AddWithValue("@CommunityEducationDisplayCategoryName", CommunityEducationDisplayCategoryName);
                            mySqlCommand.Parameters.AddWithValue("@CommunityEducationDisplayCategoryURL", GalmeNia.Common_thread_safe.StringCleaner(CommunityEducationDisplayCategoryURL));
                            TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                        }
                    }
                    else
                    {
                        // With no upload, the image column is not in the SET list and keeps its
                        // stored value.
                        MySqlCommand mySqlCommand = new MySqlCommand();
                        mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                            "CommunityEducationDisplayCategoryName = @CommunityEducationDisplayCategoryName , " +
                            "CommunityEducationDisplayCategoryURL = @CommunityEducationDisplayCategoryURL , " +
                            "IsDisplayed = " + CommunityEducationDisplayCategoryActive.ToString() + " " +
                            "WHERE CommunityEducationDisplayCategoryID = " + pCommunityEducationDisplayID.ToString() + ";";
                        mySqlCommand.Parameters.AddWithValue("@CommunityEducationDisplayCategoryName", CommunityEducationDisplayCategoryName);
                        mySqlCommand.Parameters.AddWithValue("@CommunityEducationDisplayCategoryURL", GalmeNia.Common_thread_safe.StringCleaner(CommunityEducationDisplayCategoryURL));
                        TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                    }

                    //check if image file exists
                    string query_image_verification = "SELECT CommunityEducationDisplayCategoryImage FROM " + tableName + " WHERE CommunityEducationDisplayCategoryID = " + pCommunityEducationDisplayID.ToString() + " AND CommunityEducationDisplayCategoryImage IS NOT NULL;";
                    DataTable dt_image_verification = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_image_verification);
                    if (dt_image_verification.Rows.Count > 0)
                    {
                        imageBytes_for_IsFeatured = (byte[])dt_image_verification.Rows[0]["CommunityEducationDisplayCategoryImage"];
                    }
                    // A refusal here comes after the UPDATE, so the name, URL and display flag are
                    // already saved while the form stays open for an image.
                    if (upload.UploadedFiles.Count <= 0 && imageBytes_for_IsFeatured.Length <= 0)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingDisplayImage", "<script language='javascript'>alert('The feature image is required.'); </script>", false);
                        itemRow.Edit = true;
                        return false;
                    }
                }
                else
                {
                    //Record already exists
                    if (dt_verify.Rows.Count > 0)
                    {
                        // A name already held by another community education row stops the save
                        // before any write.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "duplicateScript", "<script language='javascript'>alert('This feature category already exists.'); </script>", false);
                    }
                    return false;
                }
            }
            else
            {
                // Nothing is written when the "-" choice is submitted.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankCommunityEducationDisplayCategoryNameScript", "<script language='javascript'>alert('The feature name cannot be blank.'); </script>", false);
                return false;
            }
            // Saves the reloaded order as consecutive positions; stored 3, 4, 8 would be passed as
            // 1, 2, 3.
            IxlaRex.GeneralStore.SaveSortOrder(LoadCurrentCommunityEducationDisplayCategorySortOrder(), Convert.ToInt16(GeneralStoreSortOrderSelection.CommunityEducationDisplay));

            return true;
        }

        /// <summary>
        /// Deletes a community education display row by key; the other rows keep their stored
        /// SortOrder values.
        /// </summary>
        protected void DeleteCommunityEducationDisplay(int id)
        {
            string tableName = "generalstore_community_education_display";
            string query = "DELETE FROM " + tableName + " WHERE CommunityEducationDisplayCategoryID = " + id.ToString() + ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(query);

            bool showHidden = false;
            var items = IxlaRex.GeneralStore.Detail.LoadCommunityEducationDisplay(showHidden, false, -1);
        }

        /// <summary>
        /// Lists community education rows in stored SortOrder and numbers them from 1, filling
        /// CommunityEducationDisplayCategoryID on each entry. An empty table gives an empty list.
        /// </summary>
        public static IList<IxlaRex.GeneralStore.SortOrderList> LoadCurrentCommunityEducationDisplayCategorySortOrder()     //get the current sortOrder for the generalstore_community_education_display table
        {
            string query = "SELECT SortOrder , CommunityEducationDisplayCategoryID FROM generalstore_community_education_display ORDER BY SortOrder;";

            DataTable sortOrderTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            List<IxlaRex.GeneralStore.SortOrderList> sortListOrder = new List<IxlaRex.GeneralStore.SortOrderList>();

            if (sortOrderTable.Rows.Count > 0)
            {
                int count = 1;

                foreach (DataRow dr in sortOrderTable.Rows)
                {
                    IxlaRex.GeneralStore.SortOrderList newItem = new IxlaRex.GeneralStore.SortOrderList();
                    newItem.CommunityEducationDisplayCategoryID = Convert.ToInt32(dr["CommunityEducationDisplayCategoryID"]);
                    newItem.SortOrder = count;
                    sortListOrder.Add(newItem);

                    count++;
                }
            }

            return sortListOrder;
        }

        /// <summary>
        /// Prepares the community education insert or edit form when the item is in edit mode. It
        /// fills the dropdown from AddCommunityEducationNavsToDDL and selects the stored URL. It
        /// locks an unchecked show box at four or more rows from the showHidden-true load, and
        /// shows ph_newPhoto only for a non-empty image.
        /// </summary>
        protected void rg_CommunityEducationHomepageDisplay_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                DropDownList selectedValue = e.Item.FindControl("ddl_CommunityEducationDisplay_name") as DropDownList;
                CheckBox cb_is_displayed = e.Item.FindControl("cb_is_displayed") as CheckBox;
                PlaceHolder placeHolder = (PlaceHolder)e.Item.FindControl("ph_newPhoto");

                // DropDownList Binding 
                if (selectedValue != null)
                {
                    IxlaRex.GeneralStore.Detail.AddCommunityEducationNavsToDDL(selectedValue);
                    // Get URL Object
                    var communityEducationURL = (e.Item.DataItem as DataRowView)?["CommunityEducationDisplayCategoryURL"] as string;
                    if (!string.IsNullOrEmpty(communityEducationURL))
                    {
                        selectedValue.SelectedValue = communityEducationURL;
                    }
                }

                // Enable Disable The Checkbox Show Feature
                if (cb_is_displayed.Checked == false)
                {
                    DataTable dt_community_ed = IxlaRex.GeneralStore.Detail.LoadCommunityEducationDisplay(true, false, -1);
                    // Four or more rows from the showHidden-true load disable an unchecked box; a
                    // checked box stays editable.
                    if (dt_community_ed.Rows.Count >= 4)
                    {
                        cb_is_displayed.Enabled = false;
                    }
                }

                //placeholder Image
                if (placeHolder != null)
                {
                    // Get the ByteArray from DataRowView
                    var rowView = e.Item.DataItem as DataRowView;
                    if (rowView != null)
                    {
                        // The image column must hold a byte array for the cast; its length alone
                        // decides the placeholder's visibility.
                        byte[] communityEducationImageBytes = (byte[])rowView.Row["CommunityEducationDisplayCategoryImage"];

                        // Only on Insert(s) not Edit(s)
                        placeHolder.Visible = communityEducationImageBytes.Length != 0;
                    }
                }
            }
        }

        /// <summary>
        /// Events grid command handler, using generalstore_events_display and pEventsDisplayID.
        /// InitInsert writes a blank placeholder and remembers its identity, and Edit remembers the
        /// clicked key. Update saves through UpdateEventsHomepageDisplay, and Cancel removes the
        /// placeholder if it is still unnamed. Delete removes the clicked row.
        /// EnableDisplayFeatureOnHomepage then runs for whatever command arrived.
        /// </summary>
        protected void rg_EventsDisplay_ItemCommand(object sender, GridCommandEventArgs e)
        {
            string tableName = "generalstore_events_display";
            bool showHidden = false;

            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                // Cancelling the built-in insert lets the handler supply the zero-length image
                // preset itself.
                e.Canceled = true;
                //Prepare an IDictionary with the predefined values.
                System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                newValues["EventsDisplayCategoryImage"] = new byte[0];

                e.Item.OwnerTableView.InsertItem(newValues);
                DataTable dt_event_display_category = IxlaRex.GeneralStore.Detail.LoadEventsDisplay(showHidden,false, -1);
                // Example: with six events rows loaded with showHidden false, the placeholder gets
                // SortOrder 7.
                Int16 SortOrder = Convert.ToInt16(dt_event_display_category.Rows.Count + 1);
                bool IsDisplayed = true;
                // The empty name written here is the marker the Cancel branch uses to decide on
                // deletion.
                string query = "INSERT INTO " + tableName + "(EventsDisplayCategoryName , EventsDisplayCategoryImage , EventsDisplayCategoryURL , IsDisplayed , SortOrder) VALUES ( '' , NULL , '' , " + IsDisplayed.ToString() + ", " + SortOrder.ToString() + ");";
                // Stores the new row's identity so Update writes to it and Cancel can remove it.
                pEventsDisplayID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(query);
                dt_event_display_category = IxlaRex.GeneralStore.Detail.LoadEventsDisplay(showHidden,false, -1);
                rg_EventsDisplay.DataSource = dt_event_display_category;
                rg_EventsDisplay.DataBind();
                // Hides Add New and the row command columns while the insert form is open.
                rg_EventsDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_EventsDisplay.EditIndexes.Clear();
                rg_EventsDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_EventsDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_EventsDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_EventsDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Edit"))
            {
                // The key is saved before the rebind for the Update or Cancel postback.
                pEventsDisplayID = Convert.ToInt32(rg_EventsDisplay.MasterTableView.DataKeyValues[e.Item.ItemIndex]["EventsDisplayCategoryID"]);
                DataTable dt_event_display = IxlaRex.GeneralStore.Detail.LoadEventsDisplay(showHidden, false, -1);
                rg_EventsDisplay.DataSource = dt_event_display;
                rg_EventsDisplay.DataBind();
                rg_EventsDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_EventsDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                // Reopens the same index after the rebind, which assumes the row order is
                // unchanged.
                rg_EventsDisplay.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_EventsDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_EventsDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Delete"))
            {
                // Uses the clicked row's own key; pEventsDisplayID is not involved in deletes.
                int id = Convert.ToInt32(rg_EventsDisplay.MasterTableView.DataKeyValues[e.Item.ItemIndex]["EventsDisplayCategoryID"]);
                DeleteEventDisplay(id);

                var dt_event_display = IxlaRex.GeneralStore.Detail.LoadEventsDisplay(showHidden, false, -1);
                rg_EventsDisplay.DataSource = dt_event_display;
                rg_EventsDisplay.DataBind();
                rg_EventsDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_EventsDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_EventsDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_EventsDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Update"))
            {
                // A false result cancels the command so the form stays open with the alert already
                // queued.
                if (UpdateEventsHomepageDisplay(e.Item))
                {
                    // The insert form's default insert is cancelled and InsertItem replayed with
                    // the empty-image preset before the rebind.
                    if (e.Item.ItemIndex == -1) //This loop gets invoked if the inserted item and updated item are NEW
                    {
                        e.Canceled = true;
                        //Prepare an IDictionary with the predefined values.
                        System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                        newValues["EventsDisplayCategoryImage"] = new byte[0];

                        e.Item.OwnerTableView.InsertItem(newValues);
                    }
                    DataTable dt_event_display = IxlaRex.GeneralStore.Detail.LoadEventsDisplay(showHidden, false, -1);
                    rg_EventsDisplay.DataSource = dt_event_display;
                    rg_EventsDisplay.DataBind();
                    rg_EventsDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_EventsDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_EventsDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    // Closes either the edited row by index or the insert form through e.Item.
                    if (e.Item.ItemIndex >= 0)
                    {
                        rg_EventsDisplay.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    }
                    else
                    {
                        e.Item.Edit = false;
                    }
                    rg_EventsDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                    rg_EventsDisplay.MasterTableView.Rebind();
                }
                else
                {
                    e.Canceled = true;
                }
            }
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                // Rows[0] is read directly, so the remembered events key must match an existing
                // row.
                string query_verify = "SELECT EventsDisplayCategoryName FROM " + tableName + " WHERE EventsDisplayCategoryID = " + pEventsDisplayID.ToString() + ";";
                DataTable dt_verify = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_verify);
                // Only an unnamed placeholder is deleted; rows saved with a name are kept.
                if (dt_verify.Rows[0]["EventsDisplayCategoryName"].ToString() == "")
                {
                    string query = "DELETE FROM " + tableName + " WHERE EventsDisplayCategoryID = " + pEventsDisplayID.ToString() + ";";
                    TelmeLio.DataAccess.RunNonQueryTransaction(query);
                }
                if (e.Item.ItemIndex == -1) //This loop gets invoked if the inserted item and updated item are NEW
                {
                    // Replays InsertItem and then clears IsItemInserted so the insert form closes
                    // before the rebind.
                    e.Canceled = true;
                    //Prepare an IDictionary with the predefined values.
                    System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                    newValues["EventsDisplayCategoryImage"] = new byte[0];

                    e.Item.OwnerTableView.InsertItem(newValues);
                    rg_EventsDisplay.MasterTableView.IsItemInserted = false;
                }

                DataTable dt_event_display = IxlaRex.GeneralStore.Detail.LoadEventsDisplay(showHidden, false, -1);
                rg_EventsDisplay.DataSource = dt_event_display;
                rg_EventsDisplay.DataBind();
                rg_EventsDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_EventsDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_EventsDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_EventsDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_EventsDisplay.MasterTableView.Rebind();
            }

            // Refreshes the five show checkboxes and rewrites the settings after any events
            // command.
            EnableDisplayFeatureOnHomepage();
        }

        /// <summary>
        /// Reorders events rows after a drag within rg_EventsDisplay. It rebuilds the order from
        /// the table, moves the first dragged entry to the adjusted slot, and saves with the
        /// EventDisplay code, 10. It then rebinds and selects the moved row.
        /// </summary>
        protected void rg_EventsDisplay_RowDrop(object sender, GridDragDropEventArgs e)
        {
            //make sure this is a reorder
            if (string.IsNullOrEmpty(e.HtmlElement))
            {
                // A drop that lands on no data row is ignored.
                if (e.DestDataItem != null)
                    //this reorders only if this grid is the source and destination grid
                    if (e.DraggedItems[0].OwnerGridID == rg_EventsDisplay.ClientID)
                    {
                        var currentSortOrder = LoadCurrentEventDisplayCategorySortOrder();

                        //get index of destination item
                        var destinationSortOrder = IxlaRex.GeneralStore.GetSortOrder(currentSortOrder, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("EventsDisplayCategoryID").ToString()));

                        // The destination's position in the full events list.
                        var vacatedSlot = currentSortOrder.IndexOf(destinationSortOrder);

                        //modify vacatedSlot according to your business rules, e.g. if you need to know whether the
                        //new item should come before or after the destination returned from the query. You may also
                        //disallow some of the drop positions
                        if (e.DropPosition == GridItemDropPosition.Above)
                        {
                            // Moving down with an Above drop takes one off the slot. Example:
                            // A,B,C with A dropped Above C gives slot 2, then 1, so the result is
                            // B,A,C.
                            if (e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                                vacatedSlot--;
                        }
                        if (e.DropPosition == GridItemDropPosition.Below)
                        {
                            // Moving up with a Below drop adds one to the slot. Example: A,B,C
                            // with C dropped Below A gives slot 0, then 1, so the result is A,C,B.
                            if (e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                                vacatedSlot++;
                        }

                        //retrieve data items for each dragged item, based on their ID values from DataKeyValues
                        var draggedItemsData = new List<IxlaRex.GeneralStore.SortOrderList>();
                        // Only the first dragged item is taken.
                        var draggedItemID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("EventsDisplayCategoryID").ToString());
                        var draggedItem = IxlaRex.GeneralStore.GetSortOrder(currentSortOrder, draggedItemID);
                        if (draggedItem != null)
                        {
                            draggedItemsData.Add(draggedItem);
                        }

                        foreach (var data in draggedItemsData)
                        {
                            //remove dragged items from collection
                            currentSortOrder.Remove(data);

                            // Insert is applied to the list after removal, matching the adjusted
                            // slot.
                            currentSortOrder.Insert(vacatedSlot, data);
                        }

                        // Passes the reordered list with group code 10; the entries still carry
                        // their load-time positions.
                        IxlaRex.GeneralStore.SaveSortOrder(currentSortOrder, Convert.ToInt16(GeneralStoreSortOrderSelection.EventDisplay));

                        bool showHidden = false;
                        var items = IxlaRex.GeneralStore.Detail.LoadEventsDisplay(showHidden, false, -1);
                        rg_EventsDisplay.DataSource = items;
                        rg_EventsDisplay.DataBind();

                        // Converts the list slot into a row index on the current page before
                        // selecting it.
                        int newIndexAfterDrop = vacatedSlot - (rg_EventsDisplay.PageSize * rg_EventsDisplay.CurrentPageIndex);
                        e.DestinationTableView.Items[newIndexAfterDrop].Selected = true;
                    }
            }
        }

        /// <summary>
        /// Validates and saves the events row held in pEventsDisplayID. The name is the dropdown
        /// text without "Events - ", and the URL is the dropdown value. Blank or duplicate names
        /// return false without writing. Otherwise the row is updated by one of three statements
        /// depending on the upload, the stored image is checked, and on success the events order is
        /// saved as 1..n.
        /// </summary>
        protected bool UpdateEventsHomepageDisplay(GridItem itemRow)
        {
            string tableName = "generalstore_events_display";
            DropDownList ddl_EventDisplay_name = (DropDownList)itemRow.FindControl("ddl_EventDisplay_name");
            // Example: "Events - Concerts" becomes "Concerts".
            string EventsDisplayCategoryName = ddl_EventDisplay_name.SelectedItem.Text.Replace("Events - ", "");
            string EventsDisplayCategoryURL = ddl_EventDisplay_name.SelectedValue;
            CheckBox cb_is_displayed = (CheckBox)itemRow.FindControl("cb_is_displayed");
            bool EventsDisplayCategoryActive = cb_is_displayed.Checked;

            // The "-" entry, after trimming, means no event category was chosen.
            if (EventsDisplayCategoryName.Trim() != "-")
            {
                EventsDisplayCategoryName = GalmeNia.Common_thread_safe.StringCleaner(EventsDisplayCategoryName);

                //validate if the records exist already
                MySqlCommand verifyCommand = new MySqlCommand("SELECT * FROM " + tableName + " WHERE EventsDisplayCategoryName = @EventsDisplayCategoryName AND EventsDisplayCategoryID <> " + pEventsDisplayID.ToString() + ";");
                verifyCommand.Parameters.AddWithValue("@EventsDisplayCategoryName", EventsDisplayCategoryName);

                DataTable dt_verify = RunParameterizedQuery(verifyCommand);
                if (dt_verify.Rows.Count == 0)
                {
                    RadAsyncUpload upload = (RadAsyncUpload)itemRow.FindControl("radUpload_EventDisplay_image");
                    byte[] imageBytes_for_IsFeatured = new byte[0];

                    // The branch depends on whether radUpload_EventDisplay_image accepted a file.
                    if (upload.UploadedFiles.Count > 0)
                    {
                        UploadedFile file = upload.UploadedFiles[0];
                        // Check if the inputStream in UploadedFile class has some bytes (Image file)
                        if (file.InputStream.Length > 0)
                        {
                            // The full stream is read, then resized through
                            // ResizeUploadedImagesMaxMBs with a limit argument of 1 before
                            // binding.
                            imageBytes_for_IsFeatured = new byte[file.InputStream.Length];
                            file.InputStream.Read(imageBytes_for_IsFeatured, 0, (int)file.InputStream.Length);
                            imageBytes_for_IsFeatured = GalvoNor.Graphics_Utilities.ResizeUploadedImagesMaxMBs(imageBytes_for_IsFeatured, 1);

                            MySqlCommand mySqlCommand = new MySqlCommand();
                            mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                                "EventsDisplayCategoryName = @EventsDisplayCategoryName , " +
                                "EventsDisplayCategoryURL = @EventsDisplayCategoryURL , " +
                                "EventsDisplayCategoryImage = @EventsDisplayCategoryImage , " +
                                "IsDisplayed = @IsDisplayed " +
                                "WHERE EventsDisplayCategoryID = " + pEventsDisplayID.ToString() + ";";
                            mySqlCommand.Parameters.AddWithValue("@EventsDisplayCategoryName", EventsDisplayCategoryName);
                            mySqlCommand.Parameters.AddWithValue("@EventsDisplayCategoryURL", EventsDisplayCategoryURL);
                            mySqlCommand.Parameters.AddWithValue("@EventsDisplayCategoryImage", imageBytes_for_IsFeatured);
                            mySqlCommand.Parameters.AddWithValue("@IsDisplayed", EventsDisplayCategoryActive);
                            TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                        }
                        else
                        {
                            // An accepted file with no bytes sets the events image to NULL.
                            MySqlCommand mySqlCommand = new MySqlCommand();
                            mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                                "EventsDisplayCategoryName = @EventsDisplayCategoryName , " +
                                "EventsDisplayCategoryURL = @EventsDisplayCategoryURL , " +
                                "EventsDisplayCategoryImage = NULL , " +
                                "IsDisplayed = " + EventsDisplayCategoryActive.ToString() + " " +
                                "WHERE EventsDisplayCategoryID = " + pEventsDisplayID.ToString() + ";";
                            mySqlCommand.Parameters.AddWithValue("@EventsDisplayCategoryName", EventsDisplayCategoryName);
                            mySqlCommand.Parameters.AddWithValue("@EventsDisplayCategoryURL", GalmeNia.Common_thread_safe.StringCleaner(EventsDisplayCategoryURL));
                            TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                        }
                    }
                    else
                    {
                        // Without an upload the image column is left out, keeping the stored
                        // image.
                        MySqlCommand mySqlCommand = new MySqlCommand();
                        mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                            "EventsDisplayCategoryName = @EventsDisplayCategoryName , " +
                            "EventsDisplayCategoryURL = @EventsDisplayCategoryURL , " +
                            "IsDisplayed = " + EventsDisplayCategoryActive.ToString() + " " +
                            "WHERE EventsDisplayCategoryID = " + pEventsDisplayID.ToString() + ";";
                        mySqlCommand.Parameters.AddWithValue("@EventsDisplayCategoryName", EventsDisplayCategoryName);
                        mySqlCommand.Parameters.AddWithValue("@EventsDisplayCategoryURL", GalmeNia.Common_thread_safe.StringCleaner(EventsDisplayCategoryURL));
                        TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                    }

                    //check if image file exists
                    string query_image_verification = "SELECT EventsDisplayCategoryImage FROM " + tableName + " WHERE EventsDisplayCategoryID = " + pEventsDisplayID.ToString() + " AND EventsDisplayCategoryImage IS NOT NULL;";
                    DataTable dt_image_verification = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_image_verification);
                    if (dt_image_verification.Rows.Count > 0)
                    {
                        imageBytes_for_IsFeatured = (byte[])dt_image_verification.Rows[0]["EventsDisplayCategoryImage"];
                    }
                    // Refusing here returns false after the UPDATE has already saved the name, URL
                    // and flag.
                    if (upload.UploadedFiles.Count <= 0 && imageBytes_for_IsFeatured.Length <= 0)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingDisplayImage", "<script language='javascript'>alert('The feature image is required.'); </script>", false);
                        itemRow.Edit = true;
                        return false;
                    }
                }
                else
                {
                    //Record already exists
                    if (dt_verify.Rows.Count > 0)
                    {
                        // A name held by another events row stops the save before any write.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "duplicateScript", "<script language='javascript'>alert('This feature category already exists.'); </script>", false);
                    }
                    return false;
                }
            }
            else
            {
                // Nothing is written for the "-" choice.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankEventDisplayCategoryNameScript", "<script language='javascript'>alert('The feature name cannot be blank.'); </script>", false);
                return false;
            }
            // Saves the reloaded events order as consecutive positions starting at 1.
            IxlaRex.GeneralStore.SaveSortOrder(LoadCurrentEventDisplayCategorySortOrder(), Convert.ToInt16(GeneralStoreSortOrderSelection.EventDisplay));

            return true;
        }

        /// <summary>
        /// Deletes one events display row by key; remaining rows keep their stored SortOrder
        /// values.
        /// </summary>
        protected void DeleteEventDisplay(int id)
        {
            string tableName = "generalstore_events_display";
            string query = "DELETE FROM " + tableName + " WHERE EventsDisplayCategoryID = " + id.ToString() + ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(query);

            bool showHidden = false;
            var items = IxlaRex.GeneralStore.Detail.LoadEventsDisplay(showHidden, false, -1);
        }

        /// <summary>
        /// Builds the events order list from stored SortOrder, giving positions 1..n and filling
        /// EventsDisplayCategoryID on each entry.
        /// </summary>
        public static IList<IxlaRex.GeneralStore.SortOrderList> LoadCurrentEventDisplayCategorySortOrder()     //get the current sortOrder for the generalstore_events_display table
        {
            string query = "SELECT SortOrder , EventsDisplayCategoryID FROM generalstore_events_display ORDER BY SortOrder;";

            DataTable sortOrderTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            List<IxlaRex.GeneralStore.SortOrderList> sortListOrder = new List<IxlaRex.GeneralStore.SortOrderList>();

            if (sortOrderTable.Rows.Count > 0)
            {
                int count = 1;

                foreach (DataRow dr in sortOrderTable.Rows)
                {
                    IxlaRex.GeneralStore.SortOrderList newItem = new IxlaRex.GeneralStore.SortOrderList();
                    newItem.EventsDisplayCategoryID = Convert.ToInt32(dr["EventsDisplayCategoryID"]);
                    newItem.SortOrder = count;
                    sortListOrder.Add(newItem);

                    count++;
                }
            }

            return sortListOrder;
        }

        /// <summary>
        /// Prepares the events insert or edit form for items in edit mode. It fills the dropdown
        /// from AddEventNavsToDDL and selects the stored URL. It disables an unchecked show box at
        /// four or more rows from the showHidden-true load, and shows ph_newPhoto only when image
        /// bytes exist.
        /// </summary>
        protected void rg_EventHomepageDisplay_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                DropDownList selectedValue = e.Item.FindControl("ddl_EventDisplay_name") as DropDownList;
                CheckBox cb_is_displayed = e.Item.FindControl("cb_is_displayed") as CheckBox;
                PlaceHolder placeHolder = (PlaceHolder)e.Item.FindControl("ph_newPhoto");

                // DropDownList Binding 
                if (selectedValue != null)
                {
                    IxlaRex.GeneralStore.Detail.AddEventNavsToDDL(selectedValue);
                    // Get URL Object
                    var eventsURL = (e.Item.DataItem as DataRowView)?["EventsDisplayCategoryURL"] as string;
                    if (!string.IsNullOrEmpty(eventsURL))
                    {
                        selectedValue.SelectedValue = eventsURL;
                    }
                }

                // Enable Disable The Checkbox Show Feature
                if (cb_is_displayed.Checked == false)
                {
                    DataTable dt_events = IxlaRex.GeneralStore.Detail.LoadEventsDisplay(true, false, -1);
                    // Four rows or more from the showHidden-true load stop an unchecked row from
                    // being switched on.
                    if (dt_events.Rows.Count >= 4)
                    {
                        cb_is_displayed.Enabled = false;
                    }
                }

                //placeholder Image
                if (placeHolder != null)
                {
                    // Get the ByteArray from DataRowView
                    var rowView = e.Item.DataItem as DataRowView;
                    if (rowView != null)
                    {
                        // The image column must be a byte array for the cast, and a zero length
                        // hides the placeholder.
                        byte[] eventsImageBytes = (byte[])rowView.Row["EventsDisplayCategoryImage"];

                        // Only on Insert(s) not Edit(s)
                        placeHolder.Visible = eventsImageBytes.Length != 0;
                    }
                }
            }
        }

        /// <summary>
        /// Fundraiser grid command handler on generalstore_fundraising_display, sharing
        /// pFundraiserDisplayID between commands. InitInsert writes a blank placeholder row and
        /// keeps its identity, Edit keeps the clicked key, and Delete removes by key. Update saves
        /// through UpdateFundraiserHomepageDisplay, and Cancel deletes an unnamed placeholder.
        /// EnableDisplayFeatureOnHomepage runs at the end for any command.
        /// </summary>
        protected void rg_FundraiserDisplay_ItemCommand(object sender, GridCommandEventArgs e)
        {
            string tableName = "generalstore_fundraising_display";
            bool showHidden = false;

            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                // The grid's own insert is cancelled so the form opens with an empty image preset.
                e.Canceled = true;
                //Prepare an IDictionary with the predefined values.
                System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                newValues["FundraisingDisplayCategoryImage"] = new byte[0];

                e.Item.OwnerTableView.InsertItem(newValues);
                DataTable dt_fundraiser_display_category = IxlaRex.GeneralStore.Detail.LoadFundraisingDisplay(showHidden, false, -1);
                // Example: with no fundraiser rows loaded, the placeholder gets SortOrder 1.
                Int16 SortOrder = Convert.ToInt16(dt_fundraiser_display_category.Rows.Count + 1);
                bool IsDisplayed = true;
                // The placeholder's empty name marks it for deletion by the Cancel branch.
                string query = "INSERT INTO " + tableName + "(FundraisingDisplayCategoryName , FundraisingDisplayCategoryImage , FundraisingDisplayCategoryURL , IsDisplayed , SortOrder) VALUES ( '' , NULL , '' , " + IsDisplayed.ToString() + ", " + SortOrder.ToString() + ");";
                // The placeholder identity becomes the target of the fundraiser Update and Cancel
                // paths.
                pFundraiserDisplayID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(query);
                dt_fundraiser_display_category = IxlaRex.GeneralStore.Detail.LoadFundraisingDisplay(showHidden, false, -1);
                rg_FundraiserDisplay.DataSource = dt_fundraiser_display_category;
                rg_FundraiserDisplay.DataBind();
                // Add New and the Edit and Delete columns stay hidden until Update succeeds or
                // Cancel runs.
                rg_FundraiserDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_FundraiserDisplay.EditIndexes.Clear();
                rg_FundraiserDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_FundraiserDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_FundraiserDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_FundraiserDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Edit"))
            {
                // The clicked row's key is stored in ViewState before the rebind.
                pFundraiserDisplayID = Convert.ToInt32(rg_FundraiserDisplay.MasterTableView.DataKeyValues[e.Item.ItemIndex]["FundraisingDisplayCategoryID"]);

                DataTable dt_fundraiser_display = IxlaRex.GeneralStore.Detail.LoadFundraisingDisplay(showHidden, false, -1);
                rg_FundraiserDisplay.DataSource = dt_fundraiser_display;
                rg_FundraiserDisplay.DataBind();
                rg_FundraiserDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_FundraiserDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                // The row at the same index is reopened for editing after the rebind, so row order
                // must not change.
                rg_FundraiserDisplay.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_FundraiserDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_FundraiserDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Delete"))
            {
                // The delete key comes from the clicked row itself.
                int id = Convert.ToInt32(rg_FundraiserDisplay.MasterTableView.DataKeyValues[e.Item.ItemIndex]["FundraisingDisplayCategoryID"]);
                DeleteFundraisersDisplay(id);

                var dt_fundraiser_display = IxlaRex.GeneralStore.Detail.LoadFundraisingDisplay(showHidden, false, -1);
                rg_FundraiserDisplay.DataSource = dt_fundraiser_display;
                rg_FundraiserDisplay.DataBind();
                rg_FundraiserDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_FundraiserDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_FundraiserDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_FundraiserDisplay.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Update"))
            {
                // A false result cancels the command, leaving the form open with the queued alert.
                if (UpdateFundraiserHomepageDisplay(e.Item))
                {
                    // The insert form's default insert is cancelled and InsertItem replayed with
                    // the empty-image preset before the rebind.
                    if (e.Item.ItemIndex == -1) //This loop gets invoked if the inserted item and updated item are NEW
                    {
                        e.Canceled = true;
                        //Prepare an IDictionary with the predefined values.
                        System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                        newValues["FundraisingDisplayCategoryImage"] = new byte[0];

                        e.Item.OwnerTableView.InsertItem(newValues);
                    }
                    DataTable dt_fundraiser_display = IxlaRex.GeneralStore.Detail.LoadFundraisingDisplay(showHidden, false, -1);
                    rg_FundraiserDisplay.DataSource = dt_fundraiser_display;
                    rg_FundraiserDisplay.DataBind();
                    rg_FundraiserDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_FundraiserDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_FundraiserDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    // Closes either the edited row by index or the insert form through e.Item.
                    if (e.Item.ItemIndex >= 0)
                    {
                        rg_FundraiserDisplay.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    }
                    else
                    {
                        e.Item.Edit = false;
                    }
                    rg_FundraiserDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                    rg_FundraiserDisplay.MasterTableView.Rebind();
                }
                else
                {
                    e.Canceled = true;
                }
            }
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                // Rows[0] is read directly, so the remembered fundraiser key must match an
                // existing row.
                string query_verify = "SELECT FundraisingDisplayCategoryName FROM " + tableName + " WHERE FundraisingDisplayCategoryID = " + pFundraiserDisplayID.ToString() + ";";
                DataTable dt_verify = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_verify);
                // An unnamed row is the unsaved placeholder and is deleted; a named row is kept.
                if (dt_verify.Rows[0]["FundraisingDisplayCategoryName"].ToString() == "")
                {
                    string query = "DELETE FROM " + tableName + " WHERE FundraisingDisplayCategoryID = " + pFundraiserDisplayID.ToString() + ";";
                    TelmeLio.DataAccess.RunNonQueryTransaction(query);
                }
                if (e.Item.ItemIndex == -1) //This loop gets invoked if the inserted item and updated item are NEW
                {
                    // Replays InsertItem and then clears IsItemInserted so the insert form closes
                    // before rebinding.
                    e.Canceled = true;
                    //Prepare an IDictionary with the predefined values.
                    System.Collections.Specialized.ListDictionary newValues = new System.Collections.Specialized.ListDictionary();

                    newValues["FundraisingDisplayCategoryImage"] = new byte[0];

                    e.Item.OwnerTableView.InsertItem(newValues);
                    rg_FundraiserDisplay.MasterTableView.IsItemInserted = false;
                }

                DataTable dt_fundraiser_display = IxlaRex.GeneralStore.Detail.LoadFundraisingDisplay(showHidden, false, -1);
                rg_FundraiserDisplay.DataSource = dt_fundraiser_display;
                rg_FundraiserDisplay.DataBind();
                rg_FundraiserDisplay.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_FundraiserDisplay.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_FundraiserDisplay.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_FundraiserDisplay.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_FundraiserDisplay.MasterTableView.Rebind();
            }

            // Recomputes the five show checkboxes and rewrites the settings after any fundraiser
            // command.
            EnableDisplayFeatureOnHomepage();
        }

        /// <summary>
        /// Reorders fundraiser rows after a drag within rg_FundraiserDisplay. The order is rebuilt
        /// from the table, the first dragged entry is moved to the adjusted slot, and SaveSortOrder
        /// receives the list with the FundraiserDisplay code, 11. The grid is then rebound and the
        /// moved row selected.
        /// </summary>
        protected void rg_FundraiserDisplay_RowDrop(object sender, GridDragDropEventArgs e)
        {
            //make sure this is a reorder
            if (string.IsNullOrEmpty(e.HtmlElement))
            {
                // No destination row means no reorder.
                if (e.DestDataItem != null)
                    //this reorders only if this grid is the source and destination grid
                    if (e.DraggedItems[0].OwnerGridID == rg_FundraiserDisplay.ClientID)
                    {
                        var currentSortOrder = LoadCurrentFundraiserDisplayCategorySortOrder();

                        //get index of destination item
                        var destinationSortOrder = IxlaRex.GeneralStore.GetSortOrder(currentSortOrder, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("FundraisingDisplayCategoryID").ToString()));

                        // The destination's index in the full fundraiser list.
                        var vacatedSlot = currentSortOrder.IndexOf(destinationSortOrder);

                        //modify vacatedSlot according to your business rules, e.g. if you need to know whether the
                        //new item should come before or after the destination returned from the query. You may also
                        //disallow some of the drop positions
                        if (e.DropPosition == GridItemDropPosition.Above)
                        {
                            // A downward move dropped Above steps the slot back by one, since
                            // removing the dragged entry shifts the target up.
                            if (e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                                vacatedSlot--;
                        }
                        if (e.DropPosition == GridItemDropPosition.Below)
                        {
                            // An upward move dropped Below steps the slot forward so the row lands
                            // after the target. Example: A,B,C,D with C dragged Below A gives slot
                            // 0, then 1, so the result is A,C,B,D.
                            if (e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                                vacatedSlot++;
                        }

                        //retrieve data items for each dragged item, based on their ID values from DataKeyValues
                        var draggedItemsData = new List<IxlaRex.GeneralStore.SortOrderList>();
                        // Only the first dragged item's key is read.
                        var draggedItemID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("FundraisingDisplayCategoryID").ToString());
                        var draggedItem = IxlaRex.GeneralStore.GetSortOrder(currentSortOrder, draggedItemID);
                        if (draggedItem != null)
                        {
                            draggedItemsData.Add(draggedItem);
                        }

                        foreach (var data in draggedItemsData)
                        {
                            //remove dragged items from collection
                            currentSortOrder.Remove(data);

                            // Inserts into the list with the dragged entry already removed.
                            currentSortOrder.Insert(vacatedSlot, data);
                        }

                        // Sends the new sequence with group code 11; position numbers inside the
                        // entries are still the load-time ones.
                        IxlaRex.GeneralStore.SaveSortOrder(currentSortOrder, Convert.ToInt16(GeneralStoreSortOrderSelection.FundraiserDisplay));

                        bool showHidden = false;
                        var items = IxlaRex.GeneralStore.Detail.LoadFundraisingDisplay(showHidden, false, -1);
                        rg_FundraiserDisplay.DataSource = items;
                        rg_FundraiserDisplay.DataBind();

                        // Turns the list slot into a row index on the current page before
                        // selecting it.
                        int newIndexAfterDrop = vacatedSlot - (rg_FundraiserDisplay.PageSize * rg_FundraiserDisplay.CurrentPageIndex);
                        e.DestinationTableView.Items[newIndexAfterDrop].Selected = true;
                    }
            }
        }

        /// <summary>
        /// Validates and saves the fundraiser row held in pFundraiserDisplayID. The name comes from
        /// the dropdown text without "Fundraiser - ", and the URL from the dropdown value. A "-"
        /// choice or a duplicate name returns false before any write. Otherwise the row is updated
        /// according to the upload, the stored image is checked, and on success the fundraiser
        /// order is saved as 1..n.
        /// </summary>
        protected bool UpdateFundraiserHomepageDisplay(GridItem itemRow)
        {
            string tableName = "generalstore_fundraising_display";
            DropDownList ddl_FundraiserDisplay_name = (DropDownList)itemRow.FindControl("ddl_FundraiserDisplay_name");
            // Example: "Fundraiser - Bake Sale" becomes "Bake Sale".
            string FundraisingDisplayCategoryName = ddl_FundraiserDisplay_name.SelectedItem.Text.Replace("Fundraiser - ", "");
            string FundraisingDisplayCategoryURL = ddl_FundraiserDisplay_name.SelectedValue;
            CheckBox cb_is_displayed = (CheckBox)itemRow.FindControl("cb_is_displayed");
            bool FundraisingDisplayCategoryActive = cb_is_displayed.Checked;

            // The trimmed "-" choice counts as no name.
            if (FundraisingDisplayCategoryName.Trim() != "-")
            {
                FundraisingDisplayCategoryName = GalmeNia.Common_thread_safe.StringCleaner(FundraisingDisplayCategoryName);

                //validate if the records exist already
                MySqlCommand verifyCommand = new MySqlCommand("SELECT * FROM " + tableName + " WHERE FundraisingDisplayCategoryName = @FundraisingDisplayCategoryName AND FundraisingDisplayCategoryID <> " + pFundraiserDisplayID.ToString() + ";");
                verifyCommand.Parameters.AddWithValue("@FundraisingDisplayCategoryName", FundraisingDisplayCategoryName);

                DataTable dt_verify = RunParameterizedQuery(verifyCommand);
                if (dt_verify.Rows.Count == 0)
                {
                    RadAsyncUpload upload = (RadAsyncUpload)itemRow.FindControl("radUpload_FundraiserDisplay_image");
                    byte[] imageBytes_for_IsFeatured = new byte[0];

                    // The branch depends on whether radUpload_FundraiserDisplay_image accepted a
                    // file.
                    if (upload.UploadedFiles.Count > 0)
                    {
                        UploadedFile file = upload.UploadedFiles[0];
                        // Check if the inputStream in UploadedFile class has some bytes (Image file)
                        if (file.InputStream.Length > 0)
                        {
                            // Reads the whole stream and stores what ResizeUploadedImagesMaxMBs
                            // returns for a limit argument of 1.
                            imageBytes_for_IsFeatured = new byte[file.InputStream.Length];
                            file.InputStream.Read(imageBytes_for_IsFeatured, 0, (int)file.InputStream.Length);
                            imageBytes_for_IsFeatured = GalvoNor.Graphics_Utilities.ResizeUploadedImagesMaxMBs(imageBytes_for_IsFeatured, 1);

                            MySqlCommand mySqlCommand = new MySqlCommand();
                            mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                                "FundraisingDisplayCategoryName = @FundraisingDisplayCategoryName , " +
                                "FundraisingDisplayCategoryURL = @FundraisingDisplayCategoryURL , " +
                                "FundraisingDisplayCategoryImage = @FundraisingDisplayCategoryImage , " +
                                "IsDisplayed = @IsDisplayed " +
                                "WHERE FundraisingDisplayCategoryID = " + pFundraiserDisplayID.ToString() + ";";
                            mySqlCommand.Parameters.AddWithValue("@FundraisingDisplayCategoryName", FundraisingDisplayCategoryName);
                            mySqlCommand.Parameters.AddWithValue("@FundraisingDisplayCategoryURL", FundraisingDisplayCategoryURL);
                            mySqlCommand.Parameters.AddWithValue("@FundraisingDisplayCategoryImage", imageBytes_for_IsFeatured);
                            mySqlCommand.Parameters.AddWithValue("@IsDisplayed", FundraisingDisplayCategoryActive);
                            TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                        }
                        else
                        {
                            // An accepted but empty upload sets the fundraiser image to NULL.
                            MySqlCommand mySqlCommand = new MySqlCommand();
                            mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                                "FundraisingDisplayCategoryName = @FundraisingDisplayCategoryName , " +
                                "FundraisingDisplayCategoryURL = @FundraisingDisplayCategoryURL , " +
                                "FundraisingDisplayCategoryImage = NULL , " +
                                "IsDisplayed = " + FundraisingDisplayCategoryActive.ToString() + " " +
                                "WHERE FundraisingDisplayCategoryID = " + pFundraiserDisplayID.ToString() + ";";
                            mySqlCommand.Parameters.AddWithValue("@FundraisingDisplayCategoryName", FundraisingDisplayCategoryName);
                            mySqlCommand.Parameters.AddWithValue("@FundraisingDisplayCategoryURL", GalmeNia.Common_thread_safe.StringCleaner(FundraisingDisplayCategoryURL));
                            TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                        }
                    }
                    else
                    {
                        // No upload leaves the image column out of the UPDATE, keeping the stored
                        // image.
                        MySqlCommand mySqlCommand = new MySqlCommand();
                        mySqlCommand.CommandText = "UPDATE " + tableName + " SET " +
                            "FundraisingDisplayCategoryName = @FundraisingDisplayCategoryName , " +
                            "FundraisingDisplayCategoryURL = @FundraisingDisplayCategoryURL , " +
                            "IsDisplayed = " + FundraisingDisplayCategoryActive.ToString() + " " +
                            "WHERE FundraisingDisplayCategoryID = " + pFundraiserDisplayID.ToString() + ";";
                        mySqlCommand.Parameters.AddWithValue("@FundraisingDisplayCategoryName", FundraisingDisplayCategoryName);
                        mySqlCommand.Parameters.AddWithValue("@FundraisingDisplayCategoryURL", GalmeNia.Common_thread_safe.StringCleaner(FundraisingDisplayCategoryURL));
                        TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                    }

                    //check if image file exists
                    string query_image_verification = "SELECT FundraisingDisplayCategoryImage FROM " + tableName + " WHERE FundraisingDisplayCategoryID = " + pFundraiserDisplayID.ToString() + " AND FundraisingDisplayCategoryImage IS NOT NULL;";
                    DataTable dt_image_verification = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_image_verification);
                    if (dt_image_verification.Rows.Count > 0)
                    {
                        imageBytes_for_IsFeatured = (byte[])dt_image_verification.Rows[0]["FundraisingDisplayCategoryImage"];
                    }
                    // A refusal here comes after the UPDATE has saved the name, URL and flag, and
                    // the form stays open.
                    if (upload.UploadedFiles.Count <= 0 && imageBytes_for_IsFeatured.Length <= 0)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingDisplayImage", "<script language='javascript'>alert('The feature image is required.'); </script>", false);
                        itemRow.Edit = true;
                        return false;
                    }
                }
                else
                {
                    //Record already exists
                    if (dt_verify.Rows.Count > 0)
                    {
                        // A name already used by another fundraiser row stops the save before
                        // writing.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "duplicateScript", "<script language='javascript'>alert('This feature category already exists.'); </script>", false);
                    }
                    return false;
                }
            }
            else
            {
                // Nothing is written for the "-" choice.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankFundraiserDisplayCategoryNameScript", "<script language='javascript'>alert('The feature name cannot be blank.'); </script>", false);
                return false;
            }
            // Saves the reloaded fundraiser order as consecutive positions from 1.
            IxlaRex.GeneralStore.SaveSortOrder(LoadCurrentFundraiserDisplayCategorySortOrder(), Convert.ToInt16(GeneralStoreSortOrderSelection.FundraiserDisplay));

            return true;
        }

        /// <summary>
        /// Deletes one fundraiser display row by key; the remaining rows keep their stored
        /// SortOrder values.
        /// </summary>
        protected void DeleteFundraisersDisplay(int id)
        {
            string tableName = "generalstore_fundraising_display";
            string query = "DELETE FROM " + tableName + " WHERE FundraisingDisplayCategoryID = " + id.ToString() + ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(query);

            bool showHidden = false;
            var items = IxlaRex.GeneralStore.Detail.LoadFundraisingDisplay(showHidden, false, -1);
        }

        /// <summary>
        /// Builds the fundraiser order list from stored SortOrder with positions 1..n, filling
        /// FundraisingDisplayCategoryID on each entry.
        /// </summary>
        public static IList<IxlaRex.GeneralStore.SortOrderList> LoadCurrentFundraiserDisplayCategorySortOrder()     //get the current sortOrder for the generalstore_fundraising_display table
        {
            string query = "SELECT SortOrder , FundraisingDisplayCategoryID FROM generalstore_fundraising_display ORDER BY SortOrder;";

            DataTable sortOrderTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            List<IxlaRex.GeneralStore.SortOrderList> sortListOrder = new List<IxlaRex.GeneralStore.SortOrderList>();

            if (sortOrderTable.Rows.Count > 0)
            {
                int count = 1;

                foreach (DataRow dr in sortOrderTable.Rows)
                {
                    IxlaRex.GeneralStore.SortOrderList newItem = new IxlaRex.GeneralStore.SortOrderList();
                    newItem.FundraisingDisplayCategoryID = Convert.ToInt32(dr["FundraisingDisplayCategoryID"]);
                    newItem.SortOrder = count;
                    sortListOrder.Add(newItem);

                    count++;
                }
            }

            return sortListOrder;
        }

        /// <summary>
        /// Prepares the fundraiser insert or edit form for items in edit mode. It fills the
        /// dropdown from AddFundraiserNavsToDDL and selects the stored URL. It locks an unchecked
        /// show box at four or more rows from the showHidden-true load, and shows ph_newPhoto only
        /// for a non-empty image.
        /// </summary>
        protected void rg_FundraiserHomepageDisplay_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                DropDownList selectedValue = e.Item.FindControl("ddl_FundraiserDisplay_name") as DropDownList;
                CheckBox cb_is_displayed = e.Item.FindControl("cb_is_displayed") as CheckBox;
                PlaceHolder placeHolder = (PlaceHolder)e.Item.FindControl("ph_newPhoto");

                // DropDownList Binding 
                if (selectedValue != null)
                {
                    IxlaRex.GeneralStore.Detail.AddFundraiserNavsToDDL(selectedValue);
                    // Get URL Object
                    var eventsURL = (e.Item.DataItem as DataRowView)?["FundraisingDisplayCategoryURL"] as string;
                    if (!string.IsNullOrEmpty(eventsURL))
                    {
                        selectedValue.SelectedValue = eventsURL;
                    }
                }

                // Enable Disable The Checkbox Show Feature
                if (cb_is_displayed.Checked == false)
                {
                    DataTable dt_fundraisers = IxlaRex.GeneralStore.Detail.LoadFundraisingDisplay(true, false, -1);
                    // Four or more fundraiser rows from the showHidden-true load disable an
                    // unchecked box.
                    if (dt_fundraisers.Rows.Count >= 4)
                    {
                        cb_is_displayed.Enabled = false;
                    }
                }

                //placeholder Image
                if (placeHolder != null)
                {
                    // Get the ByteArray from DataRowView
                    var rowView = e.Item.DataItem as DataRowView;
                    if (rowView != null)
                    {
                        // The image column must hold a byte array; a zero length hides
                        // ph_newPhoto.
                        byte[] fundraisersImageBytes = (byte[])rowView.Row["FundraisingDisplayCategoryImage"];

                        // Only on Insert(s) not Edit(s)
                        placeHolder.Visible = fundraisersImageBytes.Length != 0;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a three-step breadcrumb table with Breadcrumb and OnClick columns and binds it to
        /// rpt_Breadcrumbs. Each OnClick is a JavaScript navigation relative to this page's folder;
        /// the first step goes up one level to the store landing page.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Breadcrumb", typeof(string));
            dataTable.Columns.Add("OnClick", typeof(string));
            DataRow cols = null;

            // Rows are added in display order, from the store landing page down to this page.
            cols = dataTable.NewRow();
            cols["Breadcrumb"] = "General Store";
            cols["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dataTable.Rows.Add(cols);

            cols = dataTable.NewRow();
            cols["Breadcrumb"] = "Homepage configuration";
            cols["OnClick"] = "window.location.href='general_store_Homepage_landing.aspx';";
            dataTable.Rows.Add(cols);

            cols = dataTable.NewRow();
            cols["Breadcrumb"] = "Product category features";
            cols["OnClick"] = "window.location.href='general_store_Homepage_Product_category_features.aspx';";
            dataTable.Rows.Add(cols);

            rpt_Breadcrumbs.DataSource = dataTable;
            rpt_Breadcrumbs.DataBind();
        }

        /// <summary>
        /// Each checkbox change writes all five flags and the featured URL at once through
        /// UpdateSettings; there is no separate save step.
        /// </summary>
        protected void ShowFeatureCheckedChanged(object sender, EventArgs e)
        {
            UpdateSettings();
        }

        /// <summary>
        /// Changing the featured-items selection saves immediately; an empty value is stored as
        /// NULL.
        /// </summary>
        protected void ddl_featured_items_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSettings();
        }
    }
}
