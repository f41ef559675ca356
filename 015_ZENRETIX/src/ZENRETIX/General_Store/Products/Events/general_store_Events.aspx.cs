/*
 * Lets an admin manage general-store events in a Telerik RadGrid: list, add, edit and delete
 * events, attach one photo, keep a nested grid of ticket tiers with drag-and-drop ordering, and
 * reschedule or cancel an event with attendee emails and refunds. Adding is eager: "InitInsert"
 * writes a blank placeholder row at once so photos, tiers and collections have an EventID to
 * attach to, and Cancel or PurgeAbandonedEventPlaceholders later removes unused placeholders.
 * Which event and tier are being worked on, and the district and system time zones, are kept in
 * ViewState properties that every handler reads. Page_Load must fill the time zones before
 * anything converts dates. Reschedule and cancel each run in two postbacks: one validates and
 * opens a confirmation dialog, the other writes to the database and notifies attendees.
 */
#region #USING DIRECTIVES

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TelmeLio;
using GalmeNia;
using IxlaRex.GeneralStore;
using OnlinePayments;
using GalvoNor;
using MySql.Data.MySqlClient;
using IxlaRex;
using System.Linq;
using System.Globalization;
using static IxlaRex.GeneralStore.Detail;

#endregion



namespace ZENRETIX.General_Store.Products.Events {

    public partial class general_store_Events : System.Web.UI.Page {

        #region #VARIABLES

        /// <summary>
        /// Checked twice in radUpload_item_FileUploaded: against the running total so far and
        /// against the single file being uploaded.
        /// </summary>
        const int MaxTotalBytes = 1048576;  // Max size of all files = 1 MB
        /// <summary>
        /// A plain instance field, so it starts at 0 on every request because each request builds a
        /// new page object; it only adds up files reported within the same postback.
        /// </summary>
        long totalBytes;                    // Accumulated bytes for all files

        /// <summary>
        /// Kept in Session rather than ViewState, so it holds the result of the last upload check
        /// for this user across pages and requests. A missing entry is first stored as true, then
        /// read back.
        /// </summary>
        public bool IsRadAsyncValid {
            get {
                // Returns true, even if session timeout occurs, so user can save progress before session expires
                if (Session["IsRadAsyncValid"] == null) { Session["IsRadAsyncValid"] = true; }
                // The value goes through ToString and Convert.ToBoolean, so only the text "True"
                // or "False" (any case) converts; any other stored text throws FormatException.
                return Convert.ToBoolean(Session["IsRadAsyncValid"].ToString());
            }
            set { Session["IsRadAsyncValid"] = value; }
        }

        /// <summary>
        /// Pairs a ticket tier ID with a position. LoadCurrentEventTicketTiersSortOrder builds
        /// these lists, GetOrder searches them, RowDrop reorders them and SaveSortOrder writes them
        /// back.
        /// </summary>
        public class SortOrderList {

            /// <summary>
            /// Filled with 1, 2, 3… when a list is loaded; SaveSortOrder ignores it and numbers
            /// tiers by their place in the list instead.
            /// </summary>
            public int SortOrder;

            public int TierID;

        }

        /// <summary>
        /// The event that edit, delete, image, tier, reschedule and cancel operations apply to. It
        /// reads 0 when never set, and Cancel and btn_close_Click set it to -1, which matches no
        /// event row.
        /// </summary>
        public int pEventID {
            get {
                if (ViewState["pEventID"] == null) { return 0; } else { return (int)ViewState["pEventID"]; }
            }
            set { ViewState["pEventID"] = value; }
        }

        /// <summary>
        /// Set to true by LoadEvents whenever it inserts a placeholder row; like the other
        /// p-properties it survives only across postbacks of this page.
        /// </summary>
        public bool pIsNewEvent {
            get {
                if (ViewState["pIsNewEvent"] == null) { return false; } else { return (bool)ViewState["pIsNewEvent"]; }
            }
            set { ViewState["pIsNewEvent"] = value; }
        }

        /// <summary>
        /// The tier being edited in the nested grid. The tier InitInsert sets it to the new
        /// identity and Edit sets it to the row's key. UpdateEventTicketTier and the tier Cancel
        /// branch then act on it.
        /// </summary>
        public int pTierID {
            get {
                if (ViewState["pTierID"] == null) { return 0; } else { return (int)ViewState["pTierID"]; }
            }
            set { ViewState["pTierID"] = value; }
        }

        /// <summary>
        /// Read from the admin info table on first load and passed to Detail.LoadEvents whenever
        /// the event list is loaded; an empty string comes back when nothing is stored.
        /// </summary>
        public string pDistrictTimeZoneValue {
            get {
                string vw = (String)ViewState["pDistrictTimeZoneValue"];
                return ((vw == null) ? string.Empty : vw);
            }

            set { ViewState["pDistrictTimeZoneValue"] = value; }
        }

        /// <summary>
        /// Passed to TimeZoneInfo.FindSystemTimeZoneById whenever entered times are converted, so
        /// it must hold an id the server's time zone database knows; an unknown id throws
        /// TimeZoneNotFoundException, and a null would throw ArgumentNullException.
        /// </summary>
        public string pDistrictTimeZoneText {
            get {
                string vw = (String)ViewState["pDistrictTimeZoneText"];
                return ((vw == null) ? string.Empty : vw);
            }

            set { ViewState["pDistrictTimeZoneText"] = value; }
        }

        /// <summary>
        /// Taken from the SystemTimeZoneDefault app setting on first load and handed to
        /// Detail.LoadEvents together with the district value.
        /// </summary>
        public string pSystemTimeZone {
            get {
                string vw = (String)ViewState["pSystemTimeZone"];
                return ((vw == null) ? string.Empty : vw);
            }

            set { ViewState["pSystemTimeZone"] = value; }
        }

        /// <summary>
        /// Returns null when nothing has been stored. UpdateEventImage stores the very array it
        /// then fills from the upload stream, so after that call this holds the raw uploaded bytes,
        /// not the resized copy that goes to the database.
        /// </summary>
        public byte[] pEventImage {
            get {
                Byte[] off = ViewState["pEventImage"] as byte[];
                if (off == null) {
                    off = null;
                }
                return off;
            }
            set { ViewState["pEventImage"] = value; }
        }

        #endregion

        #region #PROTECTED SUBS & FUNCTIONS

        /// <summary>
        /// Soft-delete abandoned event placeholders.
        /// The placeholder INSERT runs eagerly when Manage Events page loads
        /// and the admin clicks "Add Event" (so we can attach photos & tiers),
        /// but if the admin walks away without saving we need to clean up.
        /// Runs once per page load (cheap).
        /// </summary>
        protected void PurgeAbandonedEventPlaceholders() {
            // A placeholder is matched by blank trimmed name and description, TypeID 0, LocationID
            // 0, not displayed, and a CreationDate more than one day older than the database's
            // NOW(). Placeholders younger than a day survive, so an admin editing one right now is
            // not affected.
            try {
                string events_tbl = "generalstore_event";

                // Subquery to find matching placeholder IDs
                string placeholder_where =
                    "SELECT EventID FROM " + events_tbl + @"
                      WHERE TRIM(EventName) = ''
                        AND TRIM(EventDescription) = ''
                        AND TypeID = 0
                        AND LocationID = 0
                        AND IsDisplayed = 0
                        AND CreationDate < DATE_SUB(NOW(), INTERVAL 1 DAY)";

                // The child rows are deleted first, while their event rows still match the
                // subquery. The event DELETE wraps the table in a derived table "(SELECT * FROM …)
                // AS e" because MySQL refuses a DELETE whose subquery reads the same table
                // directly. Collection links are deleted only for the Events category, since
                // ItemID alone could match items of other categories.
                TelmeLio.DataAccess.RunNonQueryTransaction(
                      "DELETE FROM generalstore_event_ticket_tiers WHERE EventID IN (" + placeholder_where + ");" +
                      "DELETE FROM generalstore_item_collection_items WHERE CategoryID = " + Convert.ToInt32(GeneralStoreCategories.Events) + " AND ItemID IN (" + placeholder_where + ");" +
                      "DELETE FROM " + events_tbl + " WHERE EventID IN (" + placeholder_where.Replace("SELECT EventID FROM " + events_tbl, "SELECT EventID FROM (SELECT * FROM " + events_tbl + ") AS e") + ");"
                 );
            } catch (Exception) {
                /* non-fatal: let the page load normally; the row will be purged on next load */
            }
        }


        /// <summary>
        /// Setup runs only on the first request. On postbacks, the time zones and current IDs come
        /// back from ViewState, and the grid rebinds through its own handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {

            if (!this.Page.IsPostBack) {
                // Runs before the grid loads, so expired placeholders never appear as blank rows.
                PurgeAbandonedEventPlaceholders();

                SetBreadcrumbs();

                // get the district time zone
                int district_num = 0;
                // district_num is passed to GetYearAndBuildingNumTablename to get the admin info
                // table name, and the query below reads the district time zone from it.
                String admin_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", district_num);
                System.Data.DataTable dt_admin_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + admin_tablename + ";");
                // Reads Rows[0] without a count check, so an admin info table with no rows throws
                // IndexOutOfRangeException before the grid is built.
                pDistrictTimeZoneValue = dt_admin_info.Rows[0]["TimeZoneValue"].ToString();
                pDistrictTimeZoneText = dt_admin_info.Rows[0]["TimeZoneText"].ToString();
                // If the SystemTimeZoneDefault key is missing from configuration, the indexer
                // returns null and ToString throws NullReferenceException.
                pSystemTimeZone = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

                // load events into grid
                LoadEvents(false);
            }
        }


        /// <summary>
        /// Binds rg_event to the current event list. With isAddRow true it first inserts a
        /// placeholder event, then loads the list again, so the grid includes the new row and
        /// pEventID points at it.
        /// </summary>
        protected void LoadEvents(bool isAddRow) {
            int int_generalStoreCategoryID = Convert.ToInt32(GeneralStoreCategories.Events);
            DataTable dt_events = IxlaRex.GeneralStore.Detail.LoadEvents(false, pSystemTimeZone, pDistrictTimeZoneValue, true);

            // bind grid and build screen

            if (isAddRow == true) {

                string events_tbl = "generalstore_event";
                DataRow dr_newRow = dt_events.NewRow();
                pIsNewEvent = true;
                bool isDisplayed = false;

                // The inserted values are exactly what PurgeAbandonedEventPlaceholders and the
                // Cancel branch look for: empty name and description, TypeID 0, LocationID 0 and
                // not displayed. isDisplayed is concatenated as the C# text "False", which MySQL
                // reads as the boolean literal FALSE, that is 0.
                string sql_insert = "INSERT INTO " + events_tbl + @" (CategoryID, CategorySubID, TypeID, EventName, EventDescription, EventImage, Capacity, LocationID, StartDate, EndDate, CreationDate, StartDateOld, EndDateOld, IsDisplayed, UpdateUsername, UpdateDate)
                                       VALUES(" + int_generalStoreCategoryID + @", 0 , 0 , '' , '' , NULL , NULL , 0 , NULL , NULL , NOW() , NULL , NULL , " + isDisplayed + @" , 'JMCADMIN' , NOW());";
                // From here on, image uploads, tier inserts and the final UpdateEvent all target
                // this new EventID.
                pEventID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(sql_insert);

                // Loaded again after the INSERT so the bound table contains the placeholder; the
                // table read before the insert would not.
                dt_events = IxlaRex.GeneralStore.Detail.LoadEvents(false, pSystemTimeZone, pDistrictTimeZoneValue, true);
                rg_event.DataSource = dt_events;
                rg_event.DataBind();
                // Clears any row left in edit mode, so only the insert form is open while the new
                // event is filled in.
                rg_event.EditIndexes.Clear();
            } else {
                rg_event.DataSource = dt_events;
                rg_event.DataBind();
            }

            // Refreshes the UpdatePanel that holds the grid, so the partial postback sends the new
            // markup to the browser.
            up_events.Update();
        }


        /// <summary>
        /// Handles every command from the events grid by its CommandName, and several branches may
        /// run in sequence. Each branch sets pEventID as needed, reloads through LoadEvents, and
        /// shows or hides the add, edit and delete controls. Only one event can then be edited at a
        /// time.
        /// </summary>
        protected void rg_event_ItemCommand(object sender, GridCommandEventArgs e) {

            if (e.CommandName.ToString().Equals("InitInsert")) {

                // Cancelling the grid's own insert and calling InsertItem with prefilled values
                // opens the insert form with blank date and time strings and a zero-length image
                // array instead of whatever defaults the grid would build.
                e.Canceled = true;
                ListDictionary newValues = new ListDictionary();

                string str_EventDate = "";
                string str_StartDateTime = "";
                string str_EndDateTime = "";

                newValues["EventDate"] = str_EventDate;
                newValues["StartDateTime"] = str_StartDateTime;
                newValues["EndDateTime"] = str_EndDateTime;

                Byte[] byte_null = new Byte[0];
                newValues["EventImage"] = byte_null;
                // Insert the new item and rebind
                e.Item.OwnerTableView.InsertItem(newValues);

                // Creates the placeholder database row right away, so the nested tier grid and the
                // photo upload have an EventID before the admin presses Update.
                LoadEvents(true);

                // Hides add, edit and delete while the insert form is open, so no second row can
                // enter edit or insert mode at the same time.
                rg_event.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_event.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_event.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_event.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_event.MasterTableView.Rebind();
                up_events.Update();

            }

            if (e.CommandName.ToString().Equals("Edit")) {
                // The EventID comes from the grid's DataKeyValues at the clicked item's index, so
                // EventID must be among the grid's data key names. It is stored before LoadEvents
                // because rg_event_ItemDataBound fills the edit form from pEventID, not from the
                // row.
                pEventID = Convert.ToInt32(((Hashtable)rg_event.MasterTableView.DataKeyValues[e.Item.ItemIndex])["EventID"]);
                LoadEvents(false);

                rg_event.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_event.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_event.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                // Marks the row as edited and then rebinds, so the edit template renders for that
                // row only.
                rg_event.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_event.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_event.MasterTableView.Rebind();

                up_events.Update();
            }

            if (e.CommandName.ToString().Equals("Delete")) {
                // DeleteEvent reads pEventID, so it must be set first. If tickets were sold,
                // nothing is deleted and an alert is queued, but the grid is still reloaded below.
                pEventID = Convert.ToInt32(((Hashtable)rg_event.MasterTableView.DataKeyValues[e.Item.ItemIndex])["EventID"]);
                DeleteEvent();

                LoadEvents(false);

                rg_event.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_event.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_event.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_event.MasterTableView.Rebind();

                up_events.Update();
            }

            if (e.CommandName.ToString().Equals("Update")) {

                // UpdateEvent returns false after queuing an alert for a failed check. e.Canceled
                // then keeps the grid from leaving edit mode, so the admin can correct the form.
                if (UpdateEvent(e.Item, rg_event)) {

                    // check if item is new
                    if (e.Item.ItemIndex == -1) {
                        e.Canceled = true;
                        ListDictionary newValues1 = new ListDictionary();
                        Byte[] byte_null = new Byte[0];
                        newValues1["EventImage"] = byte_null;
                        // Insert the new item and rebind
                        e.Item.OwnerTableView.InsertItem(newValues1);
                    }

                    LoadEvents(false);

                    rg_event.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    // Closes the insert form and shows the add, edit and delete controls again, so
                    // the grid returns to plain browsing.
                    rg_event.MasterTableView.IsItemInserted = false;
                    rg_event.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_event.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_event.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_event.MasterTableView.Rebind();
                } else {
                    e.Canceled = true;
                }

                up_events.Update();
            }

            if (e.CommandName.ToString().Equals("Cancel")) {

                string events_tbl = "generalstore_event";

                // Checks whether the current event is still an untouched placeholder. Unlike the
                // purge, it has no age or IsDisplayed condition, so a just-created placeholder is
                // deleted at once when the admin cancels.
                DataTable dt_check_if_placeholder = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
                    "SELECT * " +
                    "FROM " + events_tbl + " " +
                    "WHERE EventID = " + pEventID.ToString() + " " +
                    "AND TRIM( EventName ) = '' " +
                    "AND TRIM( EventDescription ) = '' " +
                    "AND TypeID = 0 " +
                    "AND LocationID = 0; ");
                if (dt_check_if_placeholder.Rows.Count > 0)
                    TelmeLio.DataAccess.RunSqlQuerywithDataTable("DELETE FROM " + events_tbl + " WHERE EventID = " + pEventID.ToString() + @";");

                // check if item is new
                if (e.Item.ItemIndex == -1) {
                    e.Canceled = true;
                    ListDictionary newValues2 = new ListDictionary();
                    Byte[] byte_null = new Byte[0];
                    newValues2["EventImage"] = byte_null;
                    // Insert the new item and rebind
                    e.Item.OwnerTableView.InsertItem(newValues2);

                    rg_event.MasterTableView.IsItemInserted = false;
                }

                LoadEvents(false);


                rg_event.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_event.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_event.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_event.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_event.MasterTableView.Rebind();
                // Leaves no event selected, so a later row bind filters on -1 and fills no edit
                // controls.
                pEventID = -1;

                up_events.Update();
            }

            // Returns keyboard focus to the grid after whichever command ran.
            rg_event.Focus();
        }


        // show a placeholder in grid cells whose name is blank
        private static void ShowBlankNamePlaceholder(GridItemEventArgs e, string columnUniqueName) {
            if (e.Item is GridDataItem && !e.Item.IsInEditMode) {
                TableCell cell = ((GridDataItem)e.Item)[columnUniqueName];
                if (string.IsNullOrWhiteSpace(System.Net.WebUtility.HtmlDecode(cell.Text))) {
                    cell.Text = "(blank)";
                    cell.Style["font-style"] = "italic";
                    cell.Style["color"] = "#757575";
                }
            }
        }


        /// <summary>
        /// Runs once per grid item as it binds. Edit-form controls are filled only for items that
        /// contain hdn_event_id. Every data item also gets a delete confirmation.
        /// </summary>
        protected void rg_event_ItemDataBound(object sender, GridItemEventArgs e) {

            ShowBlankNamePlaceholder(e, "EventName");

            GridItem itemRow = e.Item;

            if (itemRow.FindControl("hdn_event_id") != null) {

                // if the event is already in the database, start populating it
                // check if already sold tickets
                bool is_tickets_sold = false;
                // Sold tickets are detected by any order-detail row for pEventID; the result
                // decides below whether date and time may still be edited.
                DataTable dt_order_event_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EventOrderID FROM generalstore_order_details_events WHERE EventID = " + pEventID.ToString() + " ; ");
                is_tickets_sold = (dt_order_event_data.Rows.Count > 0 == true);

                // Loads the full event list again and filters it by pEventID. When no event
                // matches, for example with pEventID 0 or -1, the whole fill-in block is skipped.
                DataRow[] filteredEventRows = IxlaRex.GeneralStore.Detail.LoadEvents(false, pSystemTimeZone, pDistrictTimeZoneValue, true).Select("EventID = " + pEventID.ToString());
                if (filteredEventRows.Length > 0) {

                    DataTable dt_categorySub = IxlaRex.GeneralStore.Detail.LoadCategoriesSub(Convert.ToInt32(GeneralStoreCategories.Events), false);
                    DataTable dt_eventTypes = IxlaRex.GeneralStore.Detail.LoadEventTypes(true);

                    // set character count
                    ((Label)itemRow.FindControl("lbl_nameCharLeft")).Text = filteredEventRows[0]["EventName"].ToString().Length + "/100 characters";


                    // get index selections
                    int categorySubID_index = Convert.ToInt32(filteredEventRows[0]["CategorySubID"]);
                    int eventLocation_index = Convert.ToInt32(filteredEventRows[0]["LocationID"]);
                    int eventType_index = Convert.ToInt32(filteredEventRows[0]["TypeID"]);
                    string eventRescheduleReason = filteredEventRows[0]["RescheduleReason"].ToString();
                    string eventCancelReason = filteredEventRows[0]["CancelReason"].ToString();


                    // get controls
                    DropDownList ddl_category_sub = (DropDownList)itemRow.FindControl("ddl_categorySub");
                    DropDownList ddl_eventType = (DropDownList)itemRow.FindControl("ddl_event_types");
                    DropDownList ddl_location_event = (DropDownList)itemRow.FindControl("ddl_event_location");
                    ListBox lbx_eventCollections = (ListBox)itemRow.FindControl("rad_lbox_collectionsEvents");
                    TextBox txt_event_date = (TextBox)itemRow.FindControl("txt_event_date");
                    RadDatePicker rdp_event_date = (RadDatePicker)itemRow.FindControl("rdp_event_date");
                    TextBox txt_event_start_time = (TextBox)itemRow.FindControl("txt_event_start_time");
                    RadTimePicker rtp_event_start_time = (RadTimePicker)itemRow.FindControl("rtp_event_start_time");
                    TextBox txt_event_end_time = (TextBox)itemRow.FindControl("txt_event_end_time");
                    RadTimePicker rtp_event_end_time = (RadTimePicker)itemRow.FindControl("rtp_event_end_time");
                    PlaceHolder ph_newPhoto = (PlaceHolder)itemRow.FindControl("ph_newPhoto");
                    // The photo placeholder shows only when the stored image has at least one
                    // byte; the cell value is cast to Byte[] directly.
                    if (ph_newPhoto != null)
                        ph_newPhoto.Visible = ((Byte[])filteredEventRows[0]["EventImage"]).Length > 0;


                    // The null check on the category dropdown guards the whole block; the other
                    // controls found above are used without their own null checks.
                    if (ddl_category_sub != null) {
                        bool isDisplayed = true;


                        // bind options
                        ddl_category_sub.DataSource = dt_categorySub;
                        ddl_category_sub.DataValueField = "CategorySubID";
                        ddl_category_sub.DataTextField = "CategorySubName";
                        ddl_category_sub.DataBind();
                        // The "-" entry is inserted after DataBind so it stays first. Its value
                        // "0" is what UpdateEvent treats as no choice. When SelectedValue is set
                        // after binding, the stored ID must be in the list, or the DropDownList
                        // throws ArgumentOutOfRangeException.
                        ddl_category_sub.Items.Insert(0, new ListItem("-", "0"));
                        ddl_category_sub.SelectedValue = categorySubID_index.ToString();

                        ddl_eventType.DataSource = dt_eventTypes;
                        ddl_eventType.DataValueField = "TypeID";
                        ddl_eventType.DataTextField = "TypeName";
                        ddl_eventType.DataBind();
                        ddl_eventType.Items.Insert(0, new ListItem("-", "0"));
                        ddl_eventType.SelectedValue = eventType_index.ToString();

                        ddl_location_event.DataSource = IxlaRex.GeneralStore.Detail.LoadEventLocations();
                        ddl_location_event.DataValueField = "LocationID";
                        ddl_location_event.DataTextField = "TitlePlusFullAddress";
                        ddl_location_event.DataBind();
                        ddl_location_event.Items.Insert(0, new ListItem("-", "0"));
                        ddl_location_event.SelectedValue = eventLocation_index.ToString();

                        // populate collections
                        lbx_eventCollections.DataSource = IxlaRex.GeneralStore.Detail.LoadItemCollections(isDisplayed, -1);
                        lbx_eventCollections.DataTextField = "CollectionName";
                        lbx_eventCollections.DataValueField = "CollectionID";
                        lbx_eventCollections.DataBind();

                        // handle if event has items from any collections
                        DataTable dt_collectionItems = IxlaRex.GeneralStore.Detail.LoadItemCollectionItems(Convert.ToInt32(GeneralStoreCategories.Events).ToString());

                        for (int i = 0; i < lbx_eventCollections.Items.Count; i++) {
                            int int_iterationCollectionID = Convert.ToInt32(lbx_eventCollections.Items[i].Value);
                            // A list box item is selected when a link row exists with its
                            // CollectionID and the current pEventID as ItemID.
                            if (dt_collectionItems.Select("CollectionID = " + int_iterationCollectionID + "AND ItemID = " + pEventID.ToString()).Length > 0) {
                                lbx_eventCollections.Items[i].Selected = true;
                            }
                        }


                        // Once any ticket is sold, all six date and time controls are disabled and
                        // carry a tooltip. After that, dates change only through the reschedule
                        // flow, which keeps the old dates and emails attendees.
                        if (is_tickets_sold == true) {
                            // disable date and time fields once tickets have been sold
                            txt_event_date.ToolTip = rdp_event_date.ToolTip = txt_event_start_time.ToolTip = rtp_event_start_time.ToolTip = txt_event_end_time.ToolTip = rtp_event_end_time.ToolTip = "Please use the reschedule feature to change this Event's date and time.";
                        }

                        txt_event_date.Enabled = !is_tickets_sold;
                        rdp_event_date.Enabled = !is_tickets_sold;
                        txt_event_start_time.Enabled = !is_tickets_sold;
                        rtp_event_start_time.Enabled = !is_tickets_sold;
                        txt_event_end_time.Enabled = !is_tickets_sold;
                        rtp_event_end_time.Enabled = !is_tickets_sold;

                        LinkButton lb_reschedule = (LinkButton)itemRow.FindControl("lb_reschedule");
                        LinkButton lb_cancel_event = (LinkButton)itemRow.FindControl("lb_cancel_event");
                        // The text boxes hold bound date and time strings. Convert.ToDateTime
                        // parses them with the server's current culture and copies them into the
                        // pickers. An event with no date shows neither the reschedule nor the
                        // cancel link.
                        if (txt_event_date.Text != "") {
                            DateTime txt_event_date_value = Convert.ToDateTime(txt_event_date.Text);
                            rdp_event_date.SelectedDate = txt_event_date_value.Date;
                            lb_reschedule.Visible = true;

                            // CancelReason comes from the row; a database NULL converts to an
                            // empty string, so the cancel link shows for events never cancelled.
                            // btn_continue_reschedule_confirm_Click sets CancelReason back to
                            // NULL, so a rescheduled event can be cancelled again.
                            if (eventCancelReason == "") {
                                lb_cancel_event.Visible = true;
                            } else {
                                lb_cancel_event.Visible = false;
                            }
                        } else {
                            lb_reschedule.Visible = false;
                            lb_cancel_event.Visible = false;
                        }

                        if (txt_event_start_time.Text != "") {
                            DateTime txt_event_start_time_value = Convert.ToDateTime(txt_event_start_time.Text);
                            // Only the time of day is kept; a stored "2:30 PM" sets the picker to
                            // 14:30:00.
                            rtp_event_start_time.SelectedTime = txt_event_start_time_value.TimeOfDay;
                        }

                        if (txt_event_end_time.Text != "") {
                            DateTime txt_event_end_time_value = Convert.ToDateTime(txt_event_end_time.Text);
                            rtp_event_end_time.SelectedTime = txt_event_end_time_value.TimeOfDay;
                        }

                        // populate ticket tiers
                        RadGrid rg_ticket_tier = (RadGrid)itemRow.FindControl("rg_ticket_tier");
                        rg_ticket_tier.DataSource = IxlaRex.GeneralStore.Detail.LoadEventTicketTiers(pEventID);
                        rg_ticket_tier.DataBind();
                    }
                }
            }

            // warn before deleting 
            GridDataItem dataRow = e.Item as GridDataItem;
            if (dataRow != null) {
                ImageButton btnDelete = (ImageButton)dataRow["DeleteCommandColumn"].Controls[0];
                if (btnDelete != null) { btnDelete.Attributes.Add("OnClick", "return AreYouSureDelete()"); }
            }
        }


        /// <summary>
        /// Turning off submit behaviour makes the add button render as a plain button that posts
        /// back by script, so it is not the form's submit button.
        /// </summary>
        protected void rg_event_PreRender(object sender, EventArgs e) {
            GridItem[] cmdItems = rg_event.MasterTableView.GetItems(GridItemType.CommandItem);
            if (cmdItems.Length > 0) {
                Button addButton = (Button)((GridCommandItem)cmdItems[0]).FindControl("AddNewRecordButton");
                if (addButton != null) {
                    addButton.UseSubmitBehavior = false;
                }
            }
        }


        /// <summary>
        /// Deletes the event in pEventID only when no order-detail row references it. The event and
        /// tier deletes go in one RunNonQueryTransaction call. Otherwise the only effect is a
        /// client-side alert queued under the key "UsedScript".
        /// </summary>
        protected void DeleteEvent() {

            //check if already sold tickets
            bool is_tickets_sold = false;
            DataTable dt_order_event_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EventOrderID FROM generalstore_order_details_events WHERE EventID = " + pEventID.ToString() + " ; ");
            if (dt_order_event_data.Rows.Count > 0 == true) { is_tickets_sold = true; }

            if (!is_tickets_sold) {
                // can delete as tickets not sold yet
                string events_tbl = "generalstore_event";
                string tiers_tbl = "generalstore_event_ticket_tiers";
                TelmeLio.DataAccess.RunNonQueryTransaction(@"DELETE FROM " + events_tbl + @" WHERE EventID = " + pEventID.ToString() + ";" +
                    @"DELETE FROM " + tiers_tbl + @" WHERE EventID = " + pEventID.ToString() + ";");
            } else {
                // cannot delete because tickets have been sold.
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "UsedScript", "<script language='javascript'>alert('This Event cannot be deleted because tickets have been sold for it.'); </script>", false);
            }
        }


        /// <summary>
        /// Validates the edit form, then saves in this order: image, collection links, event row.
        /// Any failed check queues an alert, keeps the row in edit and returns false. The image is
        /// written before the end-time check, so a rejected save still keeps a newly uploaded
        /// photo. A missing photo or tier does not block the save; it only forces the event to stay
        /// hidden.
        /// </summary>
        protected bool UpdateEvent(GridItem itemRow, RadGrid rg_CommunityEducation) {

            List<string> missing_items = new List<string>();
            // The user name comes from the session's currUserObject. It is written to
            // UpdateUsername on the event row.
            string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
            int int_generalStoreCategoryID = Convert.ToInt32(GeneralStoreCategories.Events);

            // get controls
            DropDownList ddl_categorySub = (DropDownList)itemRow.FindControl("ddl_categorySub");
            string categorySub = ddl_categorySub.SelectedValue;
            DropDownList ddl_event_types = (DropDownList)itemRow.FindControl("ddl_event_types");
            string event_type = ddl_event_types.SelectedValue;
            TextBox txt_event_name = (TextBox)itemRow.FindControl("txt_event_name");
            string eventName = Common_thread_safe.StringCleaner(txt_event_name.Text);
            TextBox txt_event_description = (TextBox)itemRow.FindControl("txt_event_description");
            string eventDescription = Common_thread_safe.StringCleaner(txt_event_description.Text);
            DropDownList ddl_event_location = (DropDownList)itemRow.FindControl("ddl_event_location");
            string item_eventLocation = ddl_event_location.SelectedValue;
            string txt_room_number = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_room_number")).Text.Trim());
            RadDatePicker rdp_eventDate = ((RadDatePicker)itemRow.FindControl("rdp_event_date"));
            RadTimePicker rdp_eventStartTime = ((RadTimePicker)itemRow.FindControl("rtp_event_start_time"));
            RadTimePicker rdp_eventEndTime = ((RadTimePicker)itemRow.FindControl("rtp_event_end_time"));
            TextBox txt_capacity = (TextBox)itemRow.FindControl("txt_capacity");
            string capacity = txt_capacity.Text.Trim();
            CheckBox cb_isDisplayed = (CheckBox)itemRow.FindControl("cb_is_displayed");
            bool isDisplayed = cb_isDisplayed.Checked;


            // check that event name is not blank
            if (eventName.Trim() == "") {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "BlankClassTitleScript", "<script language='javascript'>alert('Event title is required.'); </script>", false);
                txt_event_name.Focus();
                itemRow.Edit = true;
                return false;
            }

            // check that event description is not blank in order to display it
            if (eventDescription.Trim() == "" & isDisplayed == true) {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "BlankDescriptionScript", "<script language='javascript'>alert('Enter a description for this event.'); </script>", false);
                txt_event_description.Focus();
                itemRow.Edit = true;
                return false;
            }


            // check if capacity has valid number
            if (capacity == "") { capacity = "NULL"; } else {
                int intCapacity = 0;
                bool isValid = int.TryParse(capacity, out intCapacity);
                if (!isValid) {

                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ValidCapacity", "<script language='javascript'>alert('Capacity must be a valid number.'); </script>", false);
                    itemRow.Edit = true;
                    txt_capacity.Focus();
                    return false;
                }
            }

            // check if item cagetory is "-" in order to display it
            if (categorySub.Trim() == "0" & isDisplayed == true) {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "BlankCategorySubScript", "<script language='javascript'>alert('Select a category for this event.'); </script>", false);
                ddl_categorySub.Focus();
                itemRow.Edit = true;
                return false;
            }
            // check if event location is "-" in order to display it
            if (item_eventLocation.Trim() == "0" & isDisplayed == true) {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "BlankLocationScript", "<script language='javascript'>alert('Select a location for this event.'); </script>", false);
                ddl_event_location.Focus();
                itemRow.Edit = true;
                return false;
            }


            // check that event start date is not empty
            if ((rdp_eventDate.IsEmpty || rdp_eventDate.SelectedDate == null) & isDisplayed == true) {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ValidationEventDateScript", "<script language='javascript'>alert('Enter the event date in this format: MM/DD/YYYY (example: 1/12/2026).'); </script>", false);
                rdp_eventDate.Focus();
                itemRow.Edit = true;
                return false;
            }
            // check that event start time is not empty
            if ((rdp_eventStartTime.IsEmpty || rdp_eventStartTime.SelectedDate == null) & isDisplayed == true) {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ValidationEventStartTimeScript", "<script language='javascript'>alert('Event start time is required.'); </script>", false);
                rdp_eventStartTime.Focus();
                itemRow.Edit = true;
                return false;
            }


            // insert/update image
            UpdateEventImage(itemRow);

            //check if event has photo
            string events_tbl = "generalstore_event";
            RadAsyncUpload radUpload_item_orders = (RadAsyncUpload)itemRow.FindControl("radUpload_Event_image");
            Byte[] byteNoImage = new Byte[0];
            // Only a non-NULL stored image counts. byteNoImage keeps its zero length when the
            // event has none, which together with an empty upload adds the photo to missing_items.
            DataTable dt_event_image = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EventImage FROM " + events_tbl + " WHERE EventID = " + pEventID.ToString() + " AND EventImage IS NOT NULL;");
            if (dt_event_image.Rows.Count > 0) {
                byteNoImage = ((Byte[])dt_event_image.Rows[0]["EventImage"]);
            }
            RadAsyncUpload radUpload_item_image = (RadAsyncUpload)itemRow.FindControl("radUpload_event_image");
            if ((radUpload_item_orders.UploadedFiles.Count <= 0) && byteNoImage.Length == 0) { missing_items.Add("upload an event photo"); }


            // check if event has ticket tiers
            if ((IxlaRex.GeneralStore.Detail.LoadEventTicketTiers(pEventID)).Rows.Count <= 0) { missing_items.Add("add at least one ticket tier"); }


            // convert date and times from district timezone to server time
            string sql_startDate = ""; string sql_endDate = "";

            DateTime? txt_event_date_value = rdp_eventDate.SelectedDate;
            TimeSpan? txt_event_start_time_value = rdp_eventStartTime.SelectedTime;
            TimeSpan? txt_event_end_time_value = rdp_eventEndTime.SelectedTime;

            // The date and start time are joined into text and parsed back. For the 14th of March
            // 2026 at 18:30 in a US-style culture the text is "3/14/2026 18:30:0". ConvertTime
            // then treats that value as district time and turns it into server local time; with a
            // district three hours ahead of the server, 18:30 is stored as 15:30.
            DateTime objDTStart = Convert.ToDateTime(txt_event_date_value.Value.ToShortDateString() + " " + txt_event_start_time_value.Value.Hours.ToString() + ":" + txt_event_start_time_value.Value.Minutes.ToString() + ":" + txt_event_start_time_value.Value.Seconds.ToString());
            objDTStart = TimeZoneInfo.ConvertTime(objDTStart, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), System.TimeZoneInfo.Local);
            // ReformatDateTimeForMySQL produces the text that is put between single quotes here,
            // so sql_startDate can be concatenated into the UPDATE as a literal.
            sql_startDate = "'" + Common_thread_safe.ReformatDateTimeForMySQL(objDTStart.ToString()) + "'";

            // The end time is optional; without one, the literal NULL is written to EndDate.
            if (txt_event_end_time_value.HasValue) {
                DateTime objDTEnd = Convert.ToDateTime(txt_event_date_value.Value.ToShortDateString() + " " + txt_event_end_time_value.Value.Hours.ToString() + ":" + txt_event_end_time_value.Value.Minutes.ToString() + ":" + txt_event_end_time_value.Value.Seconds.ToString());
                objDTEnd = TimeZoneInfo.ConvertTime(objDTEnd, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), System.TimeZoneInfo.Local);
                sql_endDate = "'" + Common_thread_safe.ReformatDateTimeForMySQL(objDTEnd.ToString()) + "'";

                // check event start is not greater than event end
                if (objDTEnd < objDTStart) {
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ValidationEventStartTimeScript", "<script language='javascript'>alert('Event start time cannot be greater than event end time.'); </script>", false);
                    rdp_eventEndTime.Focus();
                    itemRow.Edit = true;
                    return false;
                }
            } else {
                sql_endDate = "NULL";
            }


            // update associated collections
            string collectionLink_tbl = "generalstore_item_collection_items";

            // delete all entries related to the itemID on the events category
            string sql_delete = "DELETE FROM " + collectionLink_tbl + " WHERE ItemID = " + pEventID.ToString() + " AND CategoryID = " + int_generalStoreCategoryID.ToString() + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(sql_delete);

            // insert new
            ListBox lbx_eventCollections = (ListBox)itemRow.FindControl("rad_lbox_collectionsEvents");
            string sql_updateCollections = "";
            for (int i = 0; i < lbx_eventCollections.Items.Count; i++) {

                if (lbx_eventCollections.Items[i].Selected) {

                    int int_iterationCollectionID = Convert.ToInt32(lbx_eventCollections.Items[i].Value);
                    // The VALUES list has no column names, so its order (collection, category,
                    // item) must match the column order of the link table.
                    sql_updateCollections = sql_updateCollections + "INSERT INTO " + collectionLink_tbl + @" VALUES (" + int_iterationCollectionID.ToString() + @", " + int_generalStoreCategoryID.ToString() + @", " + pEventID.ToString() + @");";
                }
            }
            if (sql_updateCollections != "") { TelmeLio.DataAccess.RunNonQueryTransaction(sql_updateCollections); }


            // give missing items alert
            if (isDisplayed && missing_items.Count > 0) {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "MissingData", "" +
                    "<script language='javascript'>alert('This event is not yet displayed." +
                    "\\n\\nThe event has been saved but it is not yet visible in your store." +
                    "\\n\\nBefore you can display this event in the store, please " + String.Join(" and ", missing_items) + ".'); </script>", false);
                isDisplayed = false;
            }


            // update sql table
            MySqlCommand cmd_update = new MySqlCommand();
            // IDs and capacity are sent as parameters. Name, description, room and user name are
            // inserted as text after StringCleaner. isDisplayed is concatenated as "True" or
            // "False", which MySQL reads as 1 or 0.
            cmd_update.CommandText = "UPDATE " + events_tbl + " SET CategorySubID = @CategorySubID , " +
                                                                                        "TypeID = @TypeID , " +
                                                                                        "EventName = '" + eventName + "' , " +
                                                                                        "EventDescription = '" + eventDescription + "' , " +
                                                                                        "LocationID = @LocationID , " +
                                                                                        "RoomNumber = '" + txt_room_number + "' , " +
                                                                                        "StartDate = " + sql_startDate + " , " +
                                                                                        "EndDate = " + sql_endDate + " , " +
                                                                                        "Capacity = @Capacity , " +
                                                                                        "IsDisplayed = " + isDisplayed + " , " +
                                                                                        "UpdateUsername = '" + Common_thread_safe.StringCleaner(username) + "' , " +
                                                                                        "UpdateDate = NOW() " +
                                                                                        "WHERE EventID = " + pEventID.ToString() + ";";
            cmd_update.Parameters.AddWithValue("@CategorySubID", categorySub);
            cmd_update.Parameters.AddWithValue("@TypeID", event_type);
            cmd_update.Parameters.AddWithValue("@LocationID", item_eventLocation);
            // The "NULL" marker set during capacity validation becomes DBNull here, so a blank
            // capacity stores a database NULL rather than text.
            cmd_update.Parameters.AddWithValue("@Capacity", capacity == "NULL" ? (object)DBNull.Value : capacity);
            TelmeLio.DataAccess.SendMySQLCommand(cmd_update);

            return true;
        }


        /// <summary>
        /// Accepts a file when the total counted so far and the file itself are each under 1048576
        /// bytes. The total is checked before the new file is added: with 600000 bytes counted,
        /// another 600000-byte file passes, the total becomes 1200000, and every further file in
        /// the same request fails.
        /// </summary>
        protected void radUpload_item_FileUploaded(object sender, Telerik.Web.UI.FileUploadedEventArgs e) {

            // Get file size in bytes
            if (totalBytes < MaxTotalBytes && e.File.ContentLength < MaxTotalBytes) {

                e.IsValid = true;
                // Add the size of the file of the file and accumulate it
                totalBytes += e.File.ContentLength;
                // Records the last result in Session, where the IsRadAsyncValid getter reads it
                // back.
                IsRadAsyncValid = true;

            } else {

                e.IsValid = false;
                IsRadAsyncValid = false;

            }
        }


        /// <summary>
        /// The sender is the nested tier grid; its NamingContainer is the event's edit item, so
        /// both the tier grid and the photo upload are found there. Every branch starts with
        /// UpdateEventImage, so a photo chosen in the form is stored on this postback instead of
        /// waiting for the event's Update.
        /// </summary>
        protected void rg_ticket_tier_ItemCommand(object sender, GridCommandEventArgs e) {
            Control NC = ((Control)sender).NamingContainer;
            RadGrid rg_ticket_tier = (RadGrid)NC.FindControl("rg_ticket_tier");

            if (e.CommandName.ToString().Equals("InitInsert")) {

                UpdateEventImage(NC);

                // insert into sql table so it is readily available for editing
                string tiers_tbl = "generalstore_event_ticket_tiers";

                // The new tier gets the next position after the grid's current rows: with three
                // rows shown, SortOrder is 4.
                int int_sortOrder = Convert.ToInt32(rg_ticket_tier.Items.Count + 1);

                // A blank name and a price of 0 mark the new row as a placeholder; the Cancel
                // branch below deletes rows that still look like this.
                string sql_insert = "INSERT INTO " + tiers_tbl + @"(EventID , Name , Price , SortOrder , UpdateUsername , UpdateDate) VALUES (" + pEventID.ToString() + @" , '' , 0.0 , " + int_sortOrder.ToString() + @" , 'JMCADMIN' , NOW());";
                // The new identity becomes pTierID, so the Update that follows writes to this row.
                pTierID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(sql_insert);

                // rebind grid
                DataTable dt_tier = IxlaRex.GeneralStore.Detail.LoadEventTicketTiers(pEventID);
                rg_ticket_tier.DataSource = dt_tier;
                rg_ticket_tier.DataBind();
                rg_ticket_tier.EditIndexes.Clear();
                rg_ticket_tier.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_ticket_tier.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_ticket_tier.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_ticket_tier.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_ticket_tier.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Edit")) {

                UpdateEventImage(NC);

                DataTable dt_tier = IxlaRex.GeneralStore.Detail.LoadEventTicketTiers(pEventID);
                rg_ticket_tier.DataSource = dt_tier;
                rg_ticket_tier.DataBind();
                // The grid is rebound before the key is read, so DataKeyValues is filled from the
                // current tier list when indexed by the clicked item.
                pTierID = Convert.ToInt32(((Hashtable)rg_ticket_tier.MasterTableView.DataKeyValues[e.Item.ItemIndex])["TierID"]);
                rg_ticket_tier.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_ticket_tier.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_ticket_tier.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_ticket_tier.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_ticket_tier.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Delete")) {

                UpdateEventImage(NC);

                int tier_id = Convert.ToInt32(((Hashtable)rg_ticket_tier.MasterTableView.DataKeyValues[e.Item.ItemIndex])["TierID"]);
                // Deleting leaves a gap in SortOrder, for example 1, 3, 4, until
                // UpdateEventTicketTier next calls SaveSortOrder.
                DeleteEventTicketTier(tier_id);

                DataTable dt_tier = IxlaRex.GeneralStore.Detail.LoadEventTicketTiers(pEventID);
                rg_ticket_tier.DataSource = dt_tier;
                rg_ticket_tier.DataBind();
                rg_ticket_tier.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_ticket_tier.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_ticket_tier.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_ticket_tier.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Update")) {

                UpdateEventImage(NC);

                // On success the tier grid returns to browse mode. For the insert item (ItemIndex
                // -1), Edit is cleared on the item itself, because it has no index in Items. On
                // failure the command is cancelled so the row stays open.
                if (UpdateEventTicketTier(e.Item, rg_ticket_tier)) {

                    DataTable dt_tier = IxlaRex.GeneralStore.Detail.LoadEventTicketTiers(pEventID);
                    rg_ticket_tier.DataSource = dt_tier;
                    rg_ticket_tier.DataBind();
                    rg_ticket_tier.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_ticket_tier.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_ticket_tier.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    if (e.Item.ItemIndex >= 0) {
                        rg_ticket_tier.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    } else {
                        e.Item.Edit = false;
                    }

                } else {
                    e.Canceled = true;
                }
            }

            if (e.CommandName.ToString().Equals("Cancel")) {

                // check if item is new
                string tiers_tbl = "generalstore_event_ticket_tiers";
                // Only a row that still has an empty name and a zero price is deleted on cancel;
                // cancelling an edit of a real tier leaves it in place.
                DataTable dt_check_if_placeholder = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
                    "SELECT * " +
                    "FROM " + tiers_tbl + " " +
                    "WHERE Name = '' " +
                    "AND Price = 0 " +
                    "AND TierID = " + pTierID.ToString() + "; ");
                if (dt_check_if_placeholder.Rows.Count > 0)
                    DeleteEventTicketTier(pTierID);

                DataTable dt_tier = IxlaRex.GeneralStore.Detail.LoadEventTicketTiers(pEventID);
                rg_ticket_tier.DataSource = dt_tier;
                rg_ticket_tier.DataBind();
                rg_ticket_tier.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_ticket_tier.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_ticket_tier.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_ticket_tier.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_ticket_tier.MasterTableView.Rebind();
            }

            rg_ticket_tier.Focus();
        }


        /// <summary>
        /// Reorders tiers after a row is dropped. A non-empty HtmlElement means the row was dropped
        /// on a page element rather than a grid row, so nothing changes. A drop from another grid
        /// is ignored too.
        /// </summary>
        protected void rg_ticket_tier_RowDrop(object sender, GridDragDropEventArgs e) {

            RadGrid sourceGrid = (RadGrid)sender;
            if (!string.IsNullOrEmpty(e.HtmlElement)) { return; }

            if (e.DestDataItem != null && ((GridItem)e.DraggedItems[0]).OwnerGridID == sourceGrid.ClientID) {

                // The list holds tier entries in SortOrder order, and positions are found by
                // searching it for the destination row's TierID.
                IList<SortOrderList> originalItems = LoadCurrentEventTicketTiersSortOrder();
                SortOrderList sourceOrderItem = GetOrder(originalItems, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("TierID").ToString()));

                int destinationIndex = originalItems.IndexOf(sourceOrderItem);
                // Adjusts for the dragged row leaving its old slot. In a list A,B,C,D, dropping A
                // above C starts at index 2, is lowered to 1, and removing A and inserting at 1
                // gives B,A,C,D. Dropping A below C keeps 2 and gives B,C,A,D.
                if (e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > ((GridItem)e.DraggedItems[0]).ItemIndex) { destinationIndex--; }
                if (e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < ((GridItem)e.DraggedItems[0]).ItemIndex) { destinationIndex++; }

                List<SortOrderList> sorders = new List<SortOrderList>();
                int itemID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("TierID").ToString());
                SortOrderList orderToAdd = GetOrder(originalItems, itemID);
                if (orderToAdd != null) {
                    sorders.Add(orderToAdd);
                }

                foreach (SortOrderList order in sorders) {
                    originalItems.Remove(order);
                    originalItems.Insert(destinationIndex, order);
                }

                // Every entry in the reordered list gets a new SortOrder from 1 upwards in one
                // batch.
                SaveSortOrder(originalItems);

                var dt_firms = IxlaRex.GeneralStore.Detail.LoadEventTicketTiers(pEventID);
                sourceGrid.DataSource = dt_firms;
                sourceGrid.DataBind();

                // Turns the list position into an index on the shown page; with PageSize 10 on
                // page 1 (the second page), position 13 selects row 3.
                int dest = destinationIndex - (sourceGrid.PageSize * sourceGrid.CurrentPageIndex); //adjust for current page
                e.DestinationTableView.Items[dest].Selected = true;
            }
            sourceGrid.Focus();
        }


        /// <summary>
        /// Wires client-side price checking: onblur calls ValidatePrice with the text box's
        /// ClientID so the script can find that input. Delete buttons get the same confirmation as
        /// in the events grid.
        /// </summary>
        protected void rg_ticket_tier_ItemDataBound(object sender, GridItemEventArgs e) {

            TextBox txt_price = (TextBox)e.Item.FindControl("txt_price");
            if (txt_price != null) {
                string str_clientID = txt_price.ClientID.ToString();
                txt_price.Attributes.Add("onblur", "return ValidatePrice('" + str_clientID + "');");
            }

            // warn before deleting
            GridDataItem dataRow = e.Item as GridDataItem;
            if (dataRow != null) {
                ImageButton btnDelete = (ImageButton)dataRow["DeleteCommandColumn"].Controls[0];
                if (btnDelete != null) { btnDelete.Attributes.Add("OnClick", "return AreYouSureDelete()"); }
            }
        }


        /// <summary>
        /// Removes a single tier row by TierID; positions of the remaining tiers are not renumbered
        /// here.
        /// </summary>
        protected void DeleteEventTicketTier(int tier_id) {

            string tiers_tbl = "generalstore_event_ticket_tiers";

            // delete from sql table
            TelmeLio.DataAccess.RunNonQueryTransaction(@"DELETE FROM " + tiers_tbl + " WHERE TierID = " + tier_id.ToString() + @";");

        }


        /// <summary>
        /// Validates the tier form and saves it to the tier in pTierID. The name must be non-blank,
        /// and the price must parse as a double and be greater than zero: "12.50" passes, "-1" and
        /// "abc" fail the first check, and "0" or "0.00" fail the second. After saving, all
        /// positions are renumbered.
        /// </summary>
        protected bool UpdateEventTicketTier(GridItem itemRow, RadGrid rg_ticket_tier) {

            string tierTbl = "generalstore_event_ticket_tiers";

            TextBox txt_name = (TextBox)itemRow.FindControl("txt_name");
            string name = Common_thread_safe.StringCleaner(txt_name.Text);

            // if name is blank, warn
            if (name.Trim() == "") {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "BlankTypeNameScript", "<script language='javascript'>alert('Enter a name for this ticket tier.'); </script>", false);
                txt_name.Focus();
                itemRow.Edit = true;
                return false;
            }

            TextBox txt_price = (TextBox)itemRow.FindControl("txt_price");

            string price = txt_price.Text.Trim();
            double fltValue;
            bool success;
            success = double.TryParse(price, out fltValue);
            if (!success || fltValue < 0) {
                //Not a float number entered
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "MissingPrice", "<script language='javascript'>alert('Enter a dollar amount using numbers and a decimal point only.'); </script>", false);
                itemRow.Edit = true;
                txt_price.Focus();
                return false;
            }

            if (success && fltValue == 0) {
                // price must be greater than zero
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "BlankClassFeeScript", "<script language='javascript'>alert('Enter a price greater than $0.00 using numbers and a decimal point only.'); </script>", false);
                txt_price.Focus();
                itemRow.Edit = true;
                return false;
            }

            // update sql table
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tierTbl + " SET Name = '" + name + "' , Price = " + price + " WHERE TierID = " + pTierID.ToString() + ";");
            // Reloads and rewrites all positions, so stored SortOrder values become 1, 2, 3… again
            // after any gap left by deletes.
            SaveSortOrder(LoadCurrentEventTicketTiersSortOrder());

            return true;
        }


        /// <summary>
        /// Numbers tiers by their place in the list, starting at 1: a list with TierIDs 7, 3, 9
        /// gives tier 7 position 1, tier 3 position 2 and tier 9 position 3. All UPDATEs go in one
        /// batch; an empty list sends nothing.
        /// </summary>
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList) {
            string tiers_tbl = "generalstore_event_ticket_tiers";
            int intNewOrder = 1;
            string sql_update = "";
            foreach (SortOrderList s in newSortOrderList) {
                // update order in database
                sql_update = sql_update + "UPDATE " + tiers_tbl + " SET SortOrder = " + intNewOrder.ToString() + " WHERE TierID = " + s.TierID.ToString() + ";";
                intNewOrder = intNewOrder + 1;
            }

            if (sql_update.Length > 0) { TelmeLio.DataAccess.RunNonQueryTransaction(sql_update); }
        }


        /// <summary>
        /// Linear search returning the first entry with the given TierID, or null when none
        /// matches; RowDrop checks null only for the dragged entry.
        /// </summary>
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID) {
            foreach (SortOrderList order in ordersToSearchIn) {
                if (order.TierID == itemID) {
                    return order;
                }
            }
            return null;
        }


        /// <summary>
        /// Retrieve the order of event ticket tiers
        /// </summary>
        /// <returns></returns>
        public static IList<SortOrderList> LoadCurrentEventTicketTiersSortOrder() {
            // Reads every row of the tier table, with no EventID filter, ordered by SortOrder.
            // Each row gets a new consecutive number, so stored values 1, 2, 4 come back as 1, 2,
            // 3. An empty table gives an empty list.
            string firms_tbl = "generalstore_event_ticket_tiers";
            // get a list of all ticket tiers
            DataTable dt_firm_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SortOrder , TierID FROM " + firms_tbl + " ORDER BY SortOrder;");

            // recreate list if not in order
            List<SortOrderList> _sortOrders = new List<SortOrderList>();

            if (dt_firm_list.Rows.Count > 0) {
                int intSortCount = 1;
                foreach (DataRow r in dt_firm_list.Rows) {

                    SortOrderList SortOrderItem = new SortOrderList();
                    SortOrderItem.TierID = Convert.ToInt32(r["TierID"]);
                    SortOrderItem.SortOrder = intSortCount;
                    _sortOrders.Add(SortOrderItem);
                    intSortCount = intSortCount + 1;
                }
            }

            return _sortOrders;
        }


        /// <summary>
        /// Builds a three-level breadcrumb table, each row holding a label and an onclick script
        /// with a relative URL. The repeater renders it in this order.
        /// </summary>
        protected void SetBreadcrumbs() {
            DataTable breadcrumbs = new DataTable();
            breadcrumbs.Columns.Add("Breadcrumb", typeof(string));
            breadcrumbs.Columns.Add("OnClick", typeof(string));

            DataRow dr;
            dr = breadcrumbs.NewRow();
            dr["Breadcrumb"] = "General Store";
            dr["OnClick"] = "window.location.href='../../general_store_landing.aspx';";
            breadcrumbs.Rows.Add(dr);

            dr = breadcrumbs.NewRow();
            dr["Breadcrumb"] = "Products";
            dr["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
            breadcrumbs.Rows.Add(dr);

            dr = breadcrumbs.NewRow();
            dr["Breadcrumb"] = "Manage events";
            dr["OnClick"] = "window.location.href='general_store_Events.aspx';";
            breadcrumbs.Rows.Add(dr);

            rpt_Breadcrumbs.DataSource = breadcrumbs;
            rpt_Breadcrumbs.DataBind();
        }


        /// <summary>
        /// Saves the first uploaded file as the image of pEventID. The parameter only needs to be a
        /// control that contains the upload control. When no file was uploaded or it is empty,
        /// nothing is written and the stored image stays as it was.
        /// </summary>
        public void UpdateEventImage(Control rad_grid) {

            RadGrid rg_event = (RadGrid)(rad_grid.FindControl("rg_event"));
            RadAsyncUpload radUpload_event_image = (RadAsyncUpload)rad_grid.FindControl("radUpload_event_image");

            byte[] File_byte = new byte[0];

            if (radUpload_event_image.UploadedFiles.Count > 0) {
                UploadedFile file = radUpload_event_image.UploadedFiles[0];
                if (file.InputStream.Length > 0) {
                    File_byte = new byte[file.InputStream.Length];
                    pEventImage = File_byte;

                    // The whole stream is read into an array sized to the stream's length, and the
                    // cast to int limits this to files under 2 GB.
                    file.InputStream.Read(File_byte, 0, (int)file.InputStream.Length);

                    // The bytes are passed through ResizeUploadedImagesMaxMBs with 1, and the
                    // returned bytes replace the original before the database write.
                    File_byte = Graphics_Utilities.ResizeUploadedImagesMaxMBs(File_byte, 1);

                    MySqlCommand cmd = new MySqlCommand();
                    // The image travels as a parameter; only the event ID is concatenated into the
                    // statement.
                    cmd.CommandText = "UPDATE generalstore_event SET EventImage = @EventImage, UpdateDate = NOW() WHERE EventID = " + pEventID.ToString() + @";";
                    cmd.Parameters.AddWithValue("@EventImage", File_byte);
                    TelmeLio.DataAccess.SendMySQLCommand(cmd);
                }
            }
        }


        #endregion






        #region #EVENTS

        /// <summary>
        /// START OF RESCHEDULE EVENT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lb_reschedule_Click(object sender, EventArgs e) {

            // Clears the reschedule dialog each time it opens, so it never shows values from an
            // earlier attempt; it is not prefilled with the event's current date.
            rdp_event_date_reschedule.Clear();
            rtp_event_start_time_reschedule.Clear();
            rtp_event_end_time_reschedule.Clear();
            lbl_nameCharLeft_reschedule.Text = "0/100";
            txt_event_reschedule_reason.Text = "";

            up_reschedule_event_details.Update();
        }


        /// <summary>
        /// First step of rescheduling: validates the dialog and fills the confirmation labels, but
        /// writes nothing. The checks are date present, date not before today, start time present
        /// and a reason given. It then closes the details dialog and opens the confirmation.
        /// </summary>
        protected void btn_continue_reschedule_Click(object sender, EventArgs e) {

            // check that event start date is not empty
            if (rdp_event_date_reschedule.IsEmpty || rdp_event_date_reschedule.SelectedDate == null) {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ValidationEventDateScript", "<script language='javascript'>alert('Event date is required.'); </script>", false);
                rdp_event_date_reschedule.Focus();
                return;
            }

            int month = DateTime.Now.Date.Month;
            int day = DateTime.Now.Date.Day;
            int year = DateTime.Now.Date.Year;
            // current_date is midnight of today on the server clock, so choosing today passes and
            // only earlier dates are rejected.
            DateTime current_date = Convert.ToDateTime(month + "/" + day + "/" + year);

            if (rdp_event_date_reschedule.SelectedDate < current_date) {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ValidationEventDateScript", "<script language='javascript'>alert('Event date cannot be in past.'); </script>", false);
                rdp_event_date_reschedule.Focus();
                return;
            }


            // check that event start time is not empty
            if (rtp_event_start_time_reschedule.IsEmpty || rtp_event_start_time_reschedule.SelectedDate == null) {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ValidationEventStartTimeScript", "<script language='javascript'>alert('Event start time is required.'); </script>", false);
                rtp_event_start_time_reschedule.Focus();
                return;
            }

            string txt_event_reschedule_reason_value = txt_event_reschedule_reason.Text.Trim();
            if (txt_event_reschedule_reason_value == "") {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ValidationEventStartTimeScript", "<script language='javascript'>alert('Reschedule reason is required.'); </script>", false);
                txt_event_reschedule_reason.Focus();
                return;
            }


            // convert date and times from district timezone to server time
            string sql_startDate = ""; string sql_endDate = "";

            DateTime? txt_event_date_value = rdp_event_date_reschedule.SelectedDate;
            TimeSpan? txt_event_start_time_value = rtp_event_start_time_reschedule.SelectedTime;
            TimeSpan? txt_event_end_time_value = rtp_event_end_time_reschedule.SelectedTime;

            DateTime objDTStart = Convert.ToDateTime(txt_event_date_value.Value.ToShortDateString() + " " + txt_event_start_time_value.Value.Hours.ToString() + ":" + txt_event_start_time_value.Value.Minutes.ToString() + ":" + txt_event_start_time_value.Value.Seconds.ToString());
            objDTStart = TimeZoneInfo.ConvertTime(objDTStart, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), System.TimeZoneInfo.Local);
            sql_startDate = "'" + Common_thread_safe.ReformatDateTimeForMySQL(objDTStart.ToString()) + "'";

            // check if end time is blank
            if (txt_event_end_time_value.HasValue) {
                DateTime objDTEnd = Convert.ToDateTime(txt_event_date_value.Value.ToShortDateString() + " " + txt_event_end_time_value.Value.Hours.ToString() + ":" + txt_event_end_time_value.Value.Minutes.ToString() + ":" + txt_event_end_time_value.Value.Seconds.ToString());
                objDTEnd = TimeZoneInfo.ConvertTime(objDTEnd, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), System.TimeZoneInfo.Local);
                sql_endDate = "'" + Common_thread_safe.ReformatDateTimeForMySQL(objDTEnd.ToString()) + "'";

                // check event start is not greater than event end
                if (objDTEnd < objDTStart) {
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ValidationEventStartTimeScript", "<script language='javascript'>alert('Event start time cannot be greater than event end time.'); </script>", false);
                    rtp_event_end_time_reschedule.Focus();
                    return;
                }
            }



            lbl_reschedule_confirm_event_date.Text = "Date: " + txt_event_date_value.Value.ToShortDateString();
            var strStartTime = "Not set";
            var strEndTime = "Not set";

            DateTime startTimeValue;
            // SelectedTime is a TimeSpan such as "14:30:00". TryParse reads it as that time today,
            // and "h:mm tt" shows "2:30 PM". An empty picker gives null, TryParse fails, and the
            // label keeps "Not set".
            if (DateTime.TryParse(rtp_event_start_time_reschedule.SelectedTime?.ToString(), out startTimeValue)) {
                strStartTime = startTimeValue.ToString("h:mm tt");
            }

            DateTime endTimeValue;
            if (DateTime.TryParse(rtp_event_end_time_reschedule.SelectedTime?.ToString(), out endTimeValue)) {
                strEndTime = endTimeValue.ToString("h:mm tt");
            }
            lbl_reschedule_confirm_event_start_time.Text = "Start time: " + strStartTime;
            lbl_reschedule_confirm_event_end_time.Text = "End time: " + strEndTime;
            lbl_reschedule_confirm_event_reason_message.Text = txt_event_reschedule_reason_value;
            up_reschedule_confirm.Update();


            // Two scripts with different keys are registered, so both run: the details dialog
            // closes and the confirmation opens.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "CloseRescheduleEventDetails", "<script language='javascript'>CloseRescheduleEventDetails();</script>", false);
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ShowRescheduleConfirm", "<script language='javascript'>ShowRescheduleConfirm();</script>", false);
        }


        /// <summary>
        /// Second step of rescheduling: saves the new dates and emails attendees. It relies on the
        /// pickers still holding the values checked in btn_continue_reschedule_Click and runs no
        /// checks of its own.
        /// </summary>
        protected void btn_continue_reschedule_confirm_Click(object sender, EventArgs e) {

            string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            // convert date and times from district timezone to server time
            string sql_startDate = ""; string sql_endDate = "";

            DateTime? txt_event_date_value = rdp_event_date_reschedule.SelectedDate;
            TimeSpan? txt_event_start_time_value = rtp_event_start_time_reschedule.SelectedTime;
            TimeSpan? txt_event_end_time_value = rtp_event_end_time_reschedule.SelectedTime;

            DateTime objDTStart = Convert.ToDateTime(txt_event_date_value.Value.ToShortDateString() + " " + txt_event_start_time_value.Value.Hours.ToString() + ":" + txt_event_start_time_value.Value.Minutes.ToString() + ":" + txt_event_start_time_value.Value.Seconds.ToString());
            objDTStart = TimeZoneInfo.ConvertTime(objDTStart, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), System.TimeZoneInfo.Local);
            sql_startDate = "'" + Common_thread_safe.ReformatDateTimeForMySQL(objDTStart.ToString()) + "'";

            // check if end time is blank
            if (txt_event_end_time_value.HasValue) {
                DateTime objDTEnd = Convert.ToDateTime(txt_event_date_value.Value.ToShortDateString() + " " + txt_event_end_time_value.Value.Hours.ToString() + ":" + txt_event_end_time_value.Value.Minutes.ToString() + ":" + txt_event_end_time_value.Value.Seconds.ToString());
                objDTEnd = TimeZoneInfo.ConvertTime(objDTEnd, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), System.TimeZoneInfo.Local);
                sql_endDate = "'" + Common_thread_safe.ReformatDateTimeForMySQL(objDTEnd.ToString()) + "'";
            } else {
                sql_endDate = "NULL";
            }

            string rescheduled_reason = "";
            rescheduled_reason = Common_thread_safe.StringCleaner(txt_event_reschedule_reason.Text.Trim());

            // update sql table
            string events_tbl = "generalstore_event";
            // MySQL applies single-table UPDATE assignments left to right, so StartDateOld and
            // EndDateOld get the current dates before they are overwritten. CancelReason is
            // cleared and IsDisplayed set to true, which brings a cancelled event back into the
            // store.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + events_tbl + " SET StartDateOld = StartDate , " +
                                                                                        "EndDateOld = EndDate , " +
                                                                                        "StartDate = " + sql_startDate + " , " +
                                                                                        "EndDate = " + sql_endDate + " , " +
                                                                                        "RescheduleReason = '" + rescheduled_reason + "', " +
                                                                                        "CancelReason = NULL, " +
                                                                                        "UpdateUsername = '" + Common_thread_safe.StringCleaner(username) + "' , " +
                                                                                        "UpdateDate = NOW() , " +
                                                                                        "IsDisplayed = " + true + " " +
                                                                                        "WHERE EventID = " + pEventID.ToString() + ";");

            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "CloseRescheduleConfirm", "<script language='javascript'>CloseRescheduleConfirm();</script>", false);
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ShowRescheduled", "<script language='javascript'>ShowRescheduled();</script>", false);

            // email the event attendees about the reschedule
            DataTable dt_attendees = IxlaRex.GeneralStore.Email.LoadEventAttendees(pEventID.ToString());
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            DataTable dt_generalStoreSettings = IxlaRex.GeneralStore.Detail.LoadGeneralStoreSettings(conn);


            for (int i = 0; i < dt_attendees.Rows.Count; i++) {

                DataTable dt_ticketItem = IxlaRex.GeneralStore.Detail.GetUserTickets(dt_attendees.Rows[i]["UserID"].ToString(), " WHERE e.EventID = " + pEventID.ToString() + " ", "");

                if (dt_ticketItem.Rows.Count > 0) {

                    // set to who the email should be sent
                    string toEmail = "";
                    // EmailEvents is the contact address when it is set; otherwise EmailGeneral is
                    // used.
                    if (!String.IsNullOrEmpty(dt_generalStoreSettings.Rows[0]["EmailEvents"].ToString())) {
                        toEmail = dt_generalStoreSettings.Rows[0]["EmailEvents"].ToString();
                    } else {
                        toEmail = dt_generalStoreSettings.Rows[0]["EmailGeneral"].ToString();
                    }

                    // set the URL for the Events Tickets page so it can be sent out in the email
                    string EventsTicketPageURL = "";
                    if (Request.Url.IsDefaultPort) {
                        EventsTicketPageURL = Request.Url.Scheme + "://" +
                        Request.Url.Host + "/Store/Your_Tickets.aspx";
                    } else {
                        // Check if it is running on localhost
                        if (Request.Url.Host.Contains("localhost")) {
                            EventsTicketPageURL = Request.Url.Scheme + "://" +
                            Request.Url.Host + ":" + Request.Url.Port + "/Your_Tickets.aspx";
                        } else {
                            EventsTicketPageURL = Request.Url.Scheme + "://" +
                            Request.Url.Host + ":" + Request.Url.Port + "/Store/Your_Tickets.aspx";
                        }
                    }

                    // Every space in the encoded date text becomes two newlines, so each
                    // space-separated part of EventDate goes on its own line.
                    string strEventDate = System.Net.WebUtility.HtmlEncode(dt_ticketItem.Rows[0]["EventDate"].ToString()).Replace(" ", "\n\n");
                    string strDateAndTime = System.Net.WebUtility.HtmlEncode(dt_ticketItem.Rows[0]["EventDateFormatted"].ToString()) + "\n" + dt_ticketItem.Rows[0]["EventTimeFormatted"].ToString();
                    string strLocation = System.Net.WebUtility.HtmlEncode(dt_ticketItem.Rows[0]["LocationName"].ToString()) + "\n" + System.Net.WebUtility.HtmlEncode(dt_ticketItem.Rows[0]["Address1"].ToString());

                    if (!String.IsNullOrEmpty(dt_ticketItem.Rows[0]["Address2"].ToString())) {
                        strLocation = strLocation + "\n" + System.Net.WebUtility.HtmlEncode(dt_ticketItem.Rows[0]["Address2"].ToString());
                    }

                    strLocation = strLocation + "\n" + System.Net.WebUtility.HtmlEncode(dt_ticketItem.Rows[0]["City"].ToString()) + ", " + System.Net.WebUtility.HtmlEncode(dt_ticketItem.Rows[0]["State"].ToString()) + " " + System.Net.WebUtility.HtmlEncode(dt_ticketItem.Rows[0]["Zip"].ToString());

                    string txtSender = System.Net.WebUtility.HtmlEncode(dt_attendees.Rows[i]["EventName"].ToString());

                    string Subject = "";
                    string Message = "";
                    // The template is fetched again for each attendee, and each {{…}} marker is
                    // replaced with values from the ticket and attendee rows. string.Replace
                    // changes every occurrence, so a marker used twice in the template is filled
                    // in both places.
                    IxlaRex.GeneralStore.Email.GetEventRescheduledEmail(ref Subject, ref Message, conn);

                    Subject = Subject.Replace("{{EventName}}", txtSender);
                    Message = Message.Replace("{{FirstName}}", System.Net.WebUtility.HtmlEncode(dt_attendees.Rows[i]["FirstName"].ToString()));
                    Message = Message.Replace("{{EventName}}", txtSender);
                    Message = Message.Replace("{{ReschedulingReason}}", System.Net.WebUtility.HtmlEncode(rescheduled_reason));
                    Message = Message.Replace("{{EventEmail}}", System.Net.WebUtility.HtmlEncode(toEmail));
                    Message = Message.Replace("{{EventDate}}", strEventDate);
                    // The image address is made absolute by GetAbsoluteUrl. It carries the event
                    // photo value, the thumbnail width and height from ProductImageSizes.Thumb,
                    // and the current tick count.
                    Message = Message.Replace("{{ProductImageURL}}", System.Net.WebUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl("/store/api/products/Image.aspx?t=" + dt_ticketItem.Rows[0]["EventPhoto"]?.ToString() + @"&width=" + IxlaRex.ProductImageSizes.Thumb.Width + @"&height=" + IxlaRex.ProductImageSizes.Thumb.Height + @"&t=" + DateTime.Now.Ticks)));
                    Message = Message.Replace("{{DateAndTime}}", strDateAndTime);
                    Message = Message.Replace("{{Location}}", strLocation);
                    Message = Message.Replace("{{Tickets}}", dt_ticketItem.Rows[0]["TicketSummary"].ToString());
                    Message = Message.Replace("{{EventTicketsURL}}", System.Net.WebUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(EventsTicketPageURL)));

                    // skip sending if the user has no email address on file
                    if (!String.IsNullOrEmpty(dt_attendees.Rows[i]["UserEmail"].ToString())) {
                        IxlaRex.GeneralStore.Email.SendEmail(Subject, Message, dt_attendees.Rows[i]["UserEmail"].ToString(), "");
                    }
                }
            }

        }


        /// <summary>
        /// START OF CANCELATION EVENT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lb_cancel_event_Click(object sender, EventArgs e) {

            // Resets the cancellation dialog each time it opens.
            lbl_nameCharLeft_cancel.Text = "0/100";
            txt_cancellation_reason.Text = "";
            up_cancel_event.Update();
        }


        /// <summary>
        /// First step of cancelling: requires a non-blank reason, copies it to the confirmation
        /// label, then closes this dialog and opens the confirmation. Nothing is written yet.
        /// </summary>
        protected void btn_continue_cancellation_message_Click(object sender, EventArgs e) {

            string txt_cancellation_reason_value = txt_cancellation_reason.Text.Trim();
            if (txt_cancellation_reason_value == "") {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ValidationEventStartTimeScript", "<script language='javascript'>alert('Cancel reason is required.'); </script>", false);
                txt_cancellation_reason.Focus();
                return;
            }

            lbl_cancel_confirm_event_reason_message.Text = txt_cancellation_reason_value;
            up_cancel_confirm.Update();


            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "CloseCancelEvent", "<script language='javascript'>CloseCancelEvent();</script>", false);
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ShowCancelConfirm", "<script language='javascript'>ShowCancelConfirm();</script>", false);
        }


        /// <summary>
        /// Second step of cancelling: hides the event and stores the reason. Then, for each
        /// attendee, it sends the cancellation email and refunds their paid orders for this event.
        /// The connection created here is passed to GetEventCancellationEmail for every attendee.
        /// </summary>
        protected void btn_continue_cancellation_confirm_Click(object sender, EventArgs e) {

            var conn = new MySqlConnection(DataAccess.ConnectionString());

            string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
            string cancellationReason = Common_thread_safe.StringCleaner(txt_cancellation_reason.Text.Trim());

            // update sql table
            string events_tbl = "generalstore_event";
            // Only CancelReason and visibility change; the dates stay in place, so rescheduling
            // later can restore the event.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + events_tbl + " SET " +
            "CancelReason = '" + cancellationReason + @"', " +
            "IsDisplayed = 0, " +
            "UpdateUsername = '" + Common_thread_safe.StringCleaner(username) + "' , " +
            "UpdateDate = NOW() WHERE EventID = " + pEventID.ToString() + ";");

            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "CloseCancelConfirm", "<script language='javascript'>CloseCancelConfirm();</script>", false);
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "ShowCancelled", "<script language='javascript'>ShowCancelled();</script>", false);

            // email the event attendees about the cancellation
            DataTable dt_attendees = IxlaRex.GeneralStore.Email.LoadEventAttendees(pEventID.ToString());

            for (int i = 0; i < dt_attendees.Rows.Count; i++) {

                string Subject = "";
                string Message = "";
                IxlaRex.GeneralStore.Email.GetEventCancellationEmail(ref Subject, ref Message, conn);

                string txtSender = System.Net.WebUtility.HtmlEncode(dt_attendees.Rows[i]["EventName"].ToString());

                // TotalCost is formatted with the fixed en-US culture, whatever the server
                // culture: 25.5 becomes "$25.50".
                decimal refundAmount = Convert.ToDecimal(dt_attendees.Rows[i]["TotalCost"]);

                Subject = Subject.Replace("{{EventName}}", txtSender);
                Message = Message.Replace("{{FirstName}}", System.Net.WebUtility.HtmlEncode(dt_attendees.Rows[i]["FirstName"].ToString()));
                Message = Message.Replace("{{EventName}}", txtSender);
                // The event date in the email comes from the attendee query's
                // OldStartDateFormatted column.
                Message = Message.Replace("{{EventDate}}", System.Net.WebUtility.HtmlEncode(dt_attendees.Rows[i]["OldStartDateFormatted"].ToString()));
                Message = Message.Replace("{{RefundAmount}}", System.Net.WebUtility.HtmlEncode(refundAmount.ToString("C", CultureInfo.GetCultureInfo("en-US"))));
                Message = Message.Replace("{{CancellationReason}}", System.Net.WebUtility.HtmlEncode(cancellationReason));

                // skip sending if the user has no email address on file
                if (!String.IsNullOrEmpty(dt_attendees.Rows[i]["UserEmail"].ToString())) {
                    IxlaRex.GeneralStore.Email.SendEmail(Subject, Message, dt_attendees.Rows[i]["UserEmail"].ToString(), "");
                }


                // refund process

                DataTable dt_refund_transaction_id = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
                    @"SELECT
			        gso.OrderID,
                    gso.TransactionID,
                    gso.UserID,
                    gso.Status,
                    gso.PaymentStatus,
                    SUM(gsoe.PerTicketCost) AS TotalCost
                    FROM generalstore_orders gso
                    LEFT JOIN  generalstore_order_details_events gsoe ON gso.OrderID = gsoe.OrderID
                    WHERE gso.UserID = " + dt_attendees.Rows[i]["UserID"]?.ToString() + @"
                    AND gsoe.EventID = " + pEventID.ToString() + @"
                    AND gsoe.Status != " + Convert.ToInt32(GeneralStoreStatus.OrdersPending) + @"
                    AND gsoe.Status != " + Convert.ToInt32(GeneralStoreStatus.OrdersCancelled) + @"
					GROUP BY gso.OrderID, gso.TransactionID, gso.UserID;");

                for (int j = 0; j < dt_refund_transaction_id.Rows.Count; j++) {


                    // check if tickets are already refunded
                    if (Convert.ToInt32(dt_refund_transaction_id.Rows[j]["Status"]) != Convert.ToInt32(GeneralStoreStatus.OrdersRefunded)) {

                        // refund the ticket amount
                        string refundTransactionID = dt_refund_transaction_id.Rows[j]["TransactionID"].ToString();
                        string refundAmt = dt_refund_transaction_id.Rows[j]["TotalCost"].ToString();
                        // The refund always goes through the payment provider constant named here,
                        // with "0" as the original transaction id and the event name as sender
                        // name.
                        int refundPaymentType = Convert.ToInt32(AppSettings.PaymentProviders.Name.Square);
                        string refundUserID = dt_refund_transaction_id.Rows[j]["UserID"].ToString();
                        string refundOriginalTransactionId = "0";
                        string refundtxtSenderName = txtSender;

                        // A new connection is created for each refund call and handed to
                        // RefundTransaction.
                        var conn2 = new MySqlConnection(DataAccess.ConnectionString());

                        // API response to see if response handles all conditions of a successful purchase
                        var refundAuthorizeResponse = ZENRETIXPayments.RefundTransaction(refundTransactionID, refundAmt, refundPaymentType, refundUserID, refundOriginalTransactionId, refundtxtSenderName, conn2);

                        // Only a statusCode of exactly "OK" updates the database; any other
                        // response leaves the order and its detail rows as they were.
                        if (refundAuthorizeResponse.statusCode == "OK") {

                            string orderID = dt_refund_transaction_id.Rows[j]["OrderID"].ToString();

                            // update sql table
                            TelmeLio.DataAccess.RunNonQueryTransaction("" +
                                @"UPDATE generalstore_orders 
                                SET PaymentStatus = " + Convert.ToInt32(GeneralStoreStatus.OrdersRefunded) + @"
                                WHERE OrderID = " + orderID + @";
                                " +
                                @"UPDATE generalstore_order_details_events 
                                SET Status = " + Convert.ToInt32(GeneralStoreStatus.OrdersRefunded) + @"
                                WHERE OrderID = " + orderID + @"
                                AND EventID = " + pEventID.ToString() + @";");
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Close the refresh/confirm to resume state;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btn_close_Click(object sender, EventArgs e) {

            // Restores the normal grid after a reschedule or cancel dialog closes: the list is
            // reloaded, add, edit and delete show again, open edit rows are cleared, and pEventID
            // is set to -1 so no event stays selected.
            LoadEvents(false);


            rg_event.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_event.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rg_event.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rg_event.MasterTableView.TableLayout = GridTableLayout.Auto;
            rg_event.MasterTableView.ClearEditItems();
            rg_event.MasterTableView.Rebind();
            pEventID = -1;

            up_events.Update();
        }

        #endregion
    }
}
