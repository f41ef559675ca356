/*
 * Runs the admin page for managing store fundraisers in a three-level Telerik grid: fundraisers,
 * their products, and each product's add-ons. Adding a row at any level first inserts a blank
 * placeholder record and keeps its ID in view state (pFundraiserID, pProductID, pAddOnID). The
 * Update command then fills that record from the edit form, and Cancel deletes it if it is still
 * blank; the first non-postback load also sweeps blank fundraisers older than a day. Every handler
 * works through those view-state IDs, so the command that sets an ID has to run before the bind,
 * update, delete or image handlers that read it. Drag-and-drop rebuilds an ordered list and passes
 * it to SaveSortOrder, and deletes are refused while order-detail rows still reference the record.
 */
#region NameSpaces

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using GalmeNia;
using TelmeLio;
using IxlaRex;
using static IxlaRex.GeneralStore;
using GalvoNor;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Net;

#endregion

namespace ZENRETIX.General_Store.Products.Fundraisers
{
	public partial class general_store_Fundraisers : Page
	{
		#region ConstantsMembers

		/// <summary>
		/// Checked in radUpload_item_FileUploaded both against a single file's size and against the
		/// running total in totalBytes; 1048576 is 1024 × 1024 bytes.
		/// </summary>
		private const int MaxTotalBytes = 1048576; //1MB
		/// <summary>
		/// A plain instance field, not view state or session, so it starts at 0 on every request
		/// and only adds up files accepted during the current request.
		/// </summary>
		private long totalBytes = 0;

		#endregion

		#region Public_IsRadAsyncValid

		/// <summary>
		/// Kept in Session rather than view state, so the last upload verdict lasts across
		/// postbacks and is visible to any page in the same session; radUpload_item_FileUploaded is
		/// the writer.
		/// </summary>
		public bool IsRadAsyncValid
		{
			get
			{
				// The first read seeds true, so a session that has never uploaded anything counts
				// as valid; the value then round-trips through ToString and Convert.ToBoolean.
				if(Session["IsRadAsyncValid"] == null)
				{
					Session["IsRadAsyncValid"] = true;
				}
				return Convert.ToBoolean(Session["IsRadAsyncValid"].ToString());
			}
			set
			{
				Session["IsRadAsyncValid"] = value;
			}
		}

		#endregion

		#region publics

		/// <summary>
		/// ID of the product row being added or edited. It is 0 when unset. It is set by the
		/// products grid's InitInsert and Edit commands and read by the product update, image
		/// removal, product delete and add-on handlers.
		/// </summary>
		public int pProductID
		{
			get
			{
				if(ViewState["pProductID"] == null)
				{
					return 0;
				}
				// The direct cast only works because the setter is the one writer and always
				// stores an int.
				return (int)ViewState["pProductID"];
			}
			set
			{
				ViewState["pProductID"] = value;
			}
		}
        /// <summary>
        /// Set by LoadFundraisers when it adds a placeholder row and written into that row's
        /// SortOrder column; 0 when nothing is stored.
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
            set
            {
                ViewState["pSortOrder"] = value;
            }
        }

        /// <summary>
        /// Set to true when LoadFundraisers inserts a placeholder fundraiser; reads as false until
        /// then.
        /// </summary>
        public bool pIsNewFundraiser
		{
			get
			{
				if(ViewState["pIsNewFundraiser"] == null)
				{
					return false;
				}
				return (bool)ViewState["pIsNewFundraiser"];
			}
			set
			{
				ViewState["pIsNewFundraiser"] = value;
			}
		}
		/// <summary>
		/// The fundraiser the page is working on. It is 0 before any command and -1 after a Cancel.
		/// ItemDataBound looks up the edit form's data by this ID, not by the bound row's own key,
		/// and the update, delete, product and collection code all filter on it.
		/// </summary>
		public int pFundraiserID
		{
			get
			{
				if(ViewState["pFundraiserID"] == null)
				{
					return 0;
				}
				return (int)ViewState["pFundraiserID"];
			}
			set
			{
				ViewState["pFundraiserID"] = value;
			}
		}
		/// <summary>
		/// Cleared to false at the end of a successful UpdateFundraiser; false when nothing is
		/// stored.
		/// </summary>
		public bool pIsNewInventoryItem
		{
			get
			{
				if(ViewState["pIsNewInventoryItem"] == null)
				{
					return false;
				}
				return (bool)ViewState["pIsNewInventoryItem"];
			}
			set
			{
				ViewState["pIsNewInventoryItem"] = value;
			}
		}
		/// <summary>
		/// Passed as the category filter to LoadCurrentFundraiserSortOrder whenever fundraiser sort
		/// order is reloaded; reads as 0 when nothing has been stored.
		/// </summary>
		public int pCategoryIDSelected
		{
			get
			{
				if(ViewState["pCategoryIDSelected"] == null)
				{
					return 0;
				}
				return (int)ViewState["pCategoryIDSelected"];
			}
			set
			{
				ViewState["pCategoryIDSelected"] = value;
			}
		}

		/// <summary>
		/// ID of the add-on row being added or edited. It is set by the add-on grid's InitInsert
		/// and Edit commands and is the WHERE key for UpdateFundraiserProductAddOn and the Cancel
		/// cleanup.
		/// </summary>
		public int pAddOnID
		{
			get
			{
				if (ViewState["pAddOnID"] == null)
				{
					return 0;
				}

				return (int)ViewState["pAddOnID"];
			}
			set
			{
				ViewState["pAddOnID"] = value;
			}
		}

		#endregion

		#region Methods

        /// <summary>
        /// Removes any fundraiser shells left over from earlier page visits.
        /// A fundraiser row is actually inserted the moment you open the
        /// "add new fundraiser" edit panel, before you've filled anything
        /// in, so if you start the panel and then walk away, the page state
        /// is gone and nothing ever deletes that row on its own. We sweep
        /// those up here on a normal page load. The "day or more old" rule
        /// matters: a genuinely brand-new (not yet saved) fundraiser is
        /// created the instant you start the panel, so without the age
        /// guarding it could get wiped out in the middle of being filled in.
        /// </summary>
        protected void PurgeAbandonedFundraiserPlaceholders()
        {
            // Any exception, including one raised partway through the transaction, is swallowed
            // here, so page loading carries on whatever the database returns.
            try
            {
                string tblString = "generalstore_fundraiser";
                // Untouched "add new" shells have every field empty or zero,
                // so this subquery finds exactly the parents to clean up.
                string whereActual =
                    "SELECT FundraiserID FROM " + tblString +
                    " WHERE TRIM(FundraiserName) = ''" +
                    " AND TRIM(FundraiserDescription) = ''" +
                    " AND CategorySubID = 0" +
                    " AND TypeID = 0" +
                    " AND LocationID = 0" +
                    " AND OrganizersID = 0" +
                    " AND IsDisplayed = 0" +
                    " AND CreationDate < DATE_SUB(NOW(), INTERVAL 1 DAY)";

                // The last DELETE swaps the subquery's FROM for a derived table "(SELECT * ...) AS
                // f" because MySQL rejects a DELETE whose subquery reads straight from the table
                // being deleted from. The derived table is materialised first, which gets around
                // this. The collection-link DELETE matches the fundraiser category ID plus the
                // fundraiser ID stored in ItemID.
                string prodTblString = "generalstore_fundraiser_products";

                //Hierarchy:
                // - Fundraiser has many children
                // - Children have many grandchildren
                // - Never delete a parent unless all children are deleted first
                // - Never delete a child unless all grandchildren are deleted first
                DataAccess.RunNonQueryTransaction(
                    "DELETE FROM generalstore_fundraiser_product_add_ons WHERE ProductID IN (" +
                        "SELECT ProductID FROM " + prodTblString + " WHERE FundraiserID IN (" + whereActual + "));" +
                    "DELETE FROM " + prodTblString + " WHERE FundraiserID IN (" + whereActual + ");" +
                    "DELETE FROM generalstore_item_collection_items WHERE CategoryID = " +
                        Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Fundraisers).ToString() +
                        " AND ItemID IN (" + whereActual + ");" +
                    "DELETE FROM " + tblString + " WHERE FundraiserID IN (" + whereActual.Replace("FROM " + tblString, "FROM (SELECT * FROM " + tblString + ") AS f") + ");");
            }
            catch (Exception)
            {
                // Best effort. Failing to clean up a few stray shell rows is
                // not worth interrupting the admin from managing fundraisers.
            }
        }

		/// <summary>
		/// Initial work happens only on the first GET. On postbacks the grid rebuilds from its own
		/// state, and each command handler rebinds explicitly.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			if(Page.IsPostBack == false)
			{
                // The purge runs before the grid is loaded, so the swept placeholder rows never
                // show up in the first listing.
                PurgeAbandonedFundraiserPlaceholders();
                SetBreadcrumbs();
				LoadFundraisers(false);
			}
		}

        /// <summary>
        /// Binds the fundraiser grid. With isAddRow true it first inserts a blank placeholder
        /// fundraiser, records its ID and sort position in view state, and rebinds, so the insert
        /// form has a real database row to edit and later save into.
        /// </summary>
        protected void LoadFundraisers(bool isAddRow)
        {
            Int32 tmpCategoryID = Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Fundraisers);
            // Loaded before the insert so the current row count can decide the new row's position.
            DataTable dt = GeneralStore.Detail.LoadFundraisers(false, true);

            if (isAddRow)
            {
                String tblString = "generalstore_fundraiser";

                //Add new row
                DataRow dr = dt.NewRow();
                // A new row goes at the end: with 4 fundraisers listed, pSortOrder becomes 5.
                this.pSortOrder = Convert.ToInt16(dt.Rows.Count + 1);
                this.pIsNewFundraiser = true;
                Boolean isDisplayed = false;
                // The seed values (empty name and description, zero sub-category, type, location
                // and organizer, IsDisplayed false) are exactly what the Cancel check and the
                // purge query test for, so an untouched row can be recognised later.
                // BuildingNumber -1 matches the "-" entry of the building dropdown.
                // bool.ToString() gives "False", which MySQL reads as the FALSE literal.
                String qry = "INSERT INTO " + tblString +
                    " (CategoryID, CategorySubID, TypeID, FundraiserName, FundraiserDescription, FundraiserImage, LocationID, OrganizersID, CauseID, BuildingNumber, RoomNumber, CustomMessage, StartDate, EndDate, GoalAmount, CreationDate, IsDisplayed, SortOrder, UpdateUsername, UpdateDate) " +
                    "VALUES(" + tmpCategoryID.ToString() + ", 0 , 0 , '' , '' , '' , 0 , 0 , 0 , -1 , NULL , NULL , NULL , NULL , 0 , NOW() , " + isDisplayed.ToString() + " , " + this.pSortOrder.ToString() + " , 'JMCADMIN' , NOW());";
                // The returned value becomes pFundraiserID. ItemDataBound then fills the insert
                // form from this row, and UpdateFundraiser writes back to it.
                this.pFundraiserID = DataAccess.RunInsertTranReturnIdentity(qry);

                // Re-queried so the table bound to the grid includes the placeholder just
                // inserted.
                dt = GeneralStore.Detail.LoadFundraisers(false, true);

                this.rg_fundraiser.DataSource = dt;
                this.rg_fundraiser.DataBind();
                // Clears any edit indexes, so no existing row stays in edit mode beside the new
                // insert form.
                this.rg_fundraiser.EditIndexes.Clear();
            }
            else
            {
                this.rg_fundraiser.DataSource = dt;
                this.rg_fundraiser.DataBind();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Handles the fundraiser grid commands by CommandName. Each branch sets or uses
        /// pFundraiserID, rebinds, and switches the add button and the edit/delete columns so that
        /// only one row can be open at a time. Each branch then refreshes the up_fundraisers update
        /// panel.
        /// </summary>
        protected void rg_fundraiser_ItemCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                // The grid's own insert handling is cancelled. The insert form is opened by hand
                // with FundraiserImage preset to an empty byte array, so the form has a non-null
                // image value to bind.
                e.Canceled = true;

                ListDictionary values = new ListDictionary();
                byte[] image = new byte[0];
                values["FundraiserImage"] = image;
                e.Item.OwnerTableView.InsertItem(values);

                // This must run before the rebind below, because it creates the placeholder row
                // and sets pFundraiserID, which the insert form's ItemDataBound needs in order to
                // find its data.
                LoadFundraisers(true);

                // While a form is open, the add button and the edit/delete columns are hidden, so
                // no second command can start on another row mid-edit.
                rg_fundraiser.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_fundraiser.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_fundraiser.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_fundraiser.MasterTableView.TableLayout = GridTableLayout.Fixed;
                //Rebind the grid.
                rg_fundraiser.MasterTableView.Rebind();
                rg_fundraiser.Focus();

                up_fundraisers.Update();
            }

            if (e.CommandName.ToString().Equals("Edit"))
            {
                // The clicked row's key is read from DataKeyValues at its item index and stored
                // before the rebind, so ItemDataBound fills the edit form for this fundraiser.
                int tmpFundraiserID = Convert.ToInt32(((Hashtable)rg_fundraiser.MasterTableView.DataKeyValues[e.Item.ItemIndex])["FundraiserID"]);
                this.pFundraiserID = tmpFundraiserID;

                LoadFundraisers(false);

                rg_fundraiser.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_fundraiser.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_fundraiser.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                // Edit mode is set by index after rebinding, which assumes the reloaded rows keep
                // the same order as the ones the user clicked on.
                rg_fundraiser.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_fundraiser.MasterTableView.TableLayout = GridTableLayout.Fixed;
                //Rebind the grid.
                rg_fundraiser.MasterTableView.Rebind();
                rg_fundraiser.Focus();

                up_fundraisers.Update();
            }

            if (e.CommandName.ToString().Equals("Delete"))
            {
                Int32 tmpFundraiserID = Convert.ToInt32(((Hashtable)rg_fundraiser.MasterTableView.DataKeyValues[e.Item.ItemIndex])["FundraiserID"]);
                this.pFundraiserID = tmpFundraiserID;

                // DeleteFundraiser reloads the grid itself only on success. The reload here runs
                // in both cases, so the grid refreshes even when the delete is refused.
                DeleteFundraiser();
                LoadFundraisers(false);
                
                // A delete leaves no form open, so the edit and delete columns are shown again.
                rg_fundraiser.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_fundraiser.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_fundraiser.MasterTableView.TableLayout = GridTableLayout.Fixed;
                //Rebind the grid.
                rg_fundraiser.MasterTableView.Rebind();
                rg_fundraiser.Focus();

                up_fundraisers.Update();
            }

            if (e.CommandName.ToString().Equals("Update"))
            {
                // UpdateFundraiser returns false when a required field fails; it has already
                // registered the alert and kept the row in edit mode.
                bool tmpResult = UpdateFundraiser(e.Item, rg_fundraiser);

                if (tmpResult)
                {
					// ItemIndex -1 marks the insert form rather than an existing data row.
					if(e.Item.ItemIndex == -1)
					{
						//Reset insert form
						e.Canceled = true;
						ListDictionary values = new ListDictionary();
						byte[] image = new byte[0];

						values["FundraiserImage"] = image;
						e.Item.OwnerTableView.InsertItem(values);
					}

					LoadFundraisers(false);

                    rg_fundraiser.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    // Closes the insert form, so the grid returns to its plain list with the add
                    // button back.
                    rg_fundraiser.MasterTableView.IsItemInserted = false;
                    rg_fundraiser.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_fundraiser.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_fundraiser.MasterTableView.TableLayout = GridTableLayout.Fixed;
                    //Rebind the grid.
                    rg_fundraiser.MasterTableView.Rebind();
                }
                else
                {
                    // Cancelling the command keeps the form open with what the user typed, so they
                    // can correct it.
                    e.Canceled = true;
                }
                rg_fundraiser.Focus();

                up_fundraisers.Update();
            }

            if (e.CommandName.ToString().Equals("Cancel"))
            {
                String tblString = "generalstore_fundraiser";

                // Matches only if the row still has the placeholder's blank name and description
                // and zero sub-category, type, location and organizer. Cancelling an edit of a
                // saved fundraiser, which has a name, therefore leaves it alone. Unlike the purge,
                // this check has no age or IsDisplayed condition.
                if (DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblString +
                    " WHERE FundraiserID = " + this.pFundraiserID.ToString() +
                    " AND TRIM(FundraiserName) = ''" +
                    " AND TRIM(FundraiserDescription) = ''" +
                    " AND CategorySubID = 0" +
                    " AND TypeID = 0" +
                    " AND LocationID = 0" +
                    " AND OrganizersID = 0;").Rows.Count > 0)
                {
                    // The fundraiser row and its product rows are deleted by ID in a single call.
                    String prodTblString = "generalstore_fundraiser_products";

                    //This is a very new item. Delete it
                    DataAccess.RunSqlQuerywithDataTable(
                        "DELETE FROM " + tblString + " WHERE FundraiserID = " + this.pFundraiserID.ToString() + ";" +
                        "DELETE FROM " + prodTblString + " WHERE FundraiserID = " + this.pFundraiserID.ToString() + ";");
                }

                // For the insert form, the insert item is reset and IsItemInserted is cleared,
                // which closes the form.
                if (e.Item.ItemIndex == -1)
                {
                    //Reset insert form
                    e.Canceled = true;
                    ListDictionary values = new ListDictionary();
                    byte[] image = new byte[0];

                    values["FundraiserImage"] = image;
                    e.Item.OwnerTableView.InsertItem(values);
                    this.rg_fundraiser.MasterTableView.IsItemInserted = false;
                }

                LoadFundraisers(false);

                rg_fundraiser.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_fundraiser.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_fundraiser.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_fundraiser.MasterTableView.TableLayout = GridTableLayout.Fixed;
                //Rebind the grid.
                rg_fundraiser.MasterTableView.Rebind();
                
                // Set after the reload and rebind, so later bindings have no row to match and the
                // edit-form lookup in ItemDataBound finds nothing.
                this.pFundraiserID = -1;
                rg_fundraiser.Focus();

                up_fundraisers.Update();
            }
        }

        // Placeholder text used for text-based grid columns when the stored value is blank
        private static void ShowBlankNamePlaceholder(GridItemEventArgs e, string columnUniqueName)
        {
            // Only display rows that are not being edited are touched, so text boxes in an open
            // edit form keep their real content.
            if (e.Item is GridDataItem dataItem && !e.Item.IsInEditMode)
            {
                // The variable name aside, this holds whichever column columnUniqueName selects:
                // FundraiserName or ProductName.
                TableCell tcurrEmailAddress = dataItem[columnUniqueName];

                // An empty bound cell carries "&nbsp;" as its text. HtmlDecode turns that into a
                // non-breaking space, which IsNullOrWhiteSpace counts as whitespace.
                if (string.IsNullOrWhiteSpace(WebUtility.HtmlDecode(tcurrEmailAddress.Text)))
                {
                    tcurrEmailAddress.Text = "(blank)";
                    tcurrEmailAddress.Style["font-style"] = "italic";
                    tcurrEmailAddress.Style["color"] = "#757575";
                }
            }
        }

        /// <summary>
        /// Runs for every fundraiser grid item. It fills the full edit or insert form only when the
        /// item contains hdn_FundraiserNumber. It also adds the delete confirmation to each data
        /// row.
        /// </summary>
        protected void rg_fundraiser_ItemDataBound(object sender, GridItemEventArgs e)
        {
            ShowBlankNamePlaceholder(e, "FundraiserName");

            GridItem item = e.Item;
            HiddenField hf_FundraiserNumber = (HiddenField)item.FindControl("hdn_FundraiserNumber");
			if(hf_FundraiserNumber != null)
			{
                // Reloads the whole fundraiser table and picks the row for pFundraiserID, not the
                // bound item's own key. The form always shows the fundraiser whose ID is in view
                // state, which is why every command sets that ID before rebinding.
                DataRow[] drdataitems = GeneralStore.Detail.LoadFundraisers(false, true).Select("FundraiserID = " + this.pFundraiserID.ToString());
                if (drdataitems.Length > 0)
				{
                    DataTable dtFundraiserTypes = GeneralStore.Detail.LoadCategoriesSub(Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Fundraisers), false);
					var lbl_nameCharLeft = (Label)item.FindControl("lbl_nameCharLeft");
					// Shows the current name length against the 100-character limit; a
					// 16-character name gives "16/100 characters".
					lbl_nameCharLeft.Text = drdataitems[0]["FundraiserName"].ToString().Length + "/100 characters";
					int tmpLocationID = Convert.ToInt32(drdataitems[0]["LocationID"]);
					int tmpOrganizersID = Convert.ToInt32(drdataitems[0]["OrganizersID"]);
					int tmpCauseID = Convert.ToInt32(drdataitems[0]["CauseID"]);
					int tmpCategorySubID = Convert.ToInt32(drdataitems[0]["CategorySubID"]);
					int tmpTypeID = Convert.ToInt32(drdataitems[0]["TypeID"]);
                    string strBuildingNumber = drdataitems[0]["BuildingNumber"].ToString();
                    // Non-negative building numbers are left-padded to three digits before being
                    // used as the dropdown's SelectedValue; 7 becomes "007". The -1 placeholder
                    // stays unpadded to match the "-" entry.
                    if (Convert.ToInt32(strBuildingNumber) >= 0) { strBuildingNumber = strBuildingNumber.PadLeft(3, '0'); }
                    var ddl_fundraiser_types = (DropDownList)item.FindControl("ddl_fundraiser_types");
					var ddl_categorySub = (DropDownList)item.FindControl("ddl_categorySub");
					var ddl_FundraiserLocation = (DropDownList)item.FindControl("ddl_FundraiserLocation");
					var ddl_FundraiserOrganizers = (DropDownList)item.FindControl("ddl_FundraiserOrganizers");
					var ddl_cause = (DropDownList)item.FindControl("ddl_cause");
					var ddl_FundraiserBuildings = (DropDownList)item.FindControl("ddl_FundraiserBuildings");
					var rad_lbox_collections = (ListBox)item.FindControl("rad_lbox_collections");

					var txt_fundraiser_start_date = (TextBox)item.FindControl("txt_fundraiser_start_date");
					var rdp_fundraiser_start_date = (RadDatePicker)item.FindControl("rdp_fundraiser_start_date");
					var txt_fundraiser_end_date = (TextBox)item.FindControl("txt_fundraiser_end_date");
					var rdp_fundraiser_end_date = (RadDatePicker)item.FindControl("rdp_fundraiser_end_date");

					var ph_fundraiser_donation_based = (PlaceHolder)item.FindControl("ph_fundraiser_donation_based");
					var ph_fundraiser_product_based = (PlaceHolder)item.FindControl("ph_fundraiser_product_based");

					var cb_allow_custom_message = (CheckBox)item.FindControl("cb_allow_custom_message");
					var txt_allow_custom_message = (TextBox)item.FindControl("txt_allow_custom_message");

					var ph_newPhoto = (PlaceHolder)item.FindControl("ph_newPhoto");

					// The placeholder row is seeded with an empty image, so "photo attached" is
					// hidden until a real image is stored. The cast expects the column to come
					// back as byte[].
					if(ph_newPhoto != null)
					{
						ph_newPhoto.Visible = ((byte[])drdataitems[0]["FundraiserImage"]).Length != 0;
					}

					// The sub-category dropdown's presence is the sign that the full edit template
					// is present. All dropdowns, the collections list, the dates and the products
					// grid are filled only in that case.
					if(ddl_categorySub != null)
					{
						ddl_categorySub.DataSource = dtFundraiserTypes;
						ddl_categorySub.DataValueField = "CategorySubID";
						ddl_categorySub.DataTextField = "CategorySubName";
						ddl_categorySub.DataBind();
						// The "-" entry with value 0 is inserted after DataBind so that it
						// survives binding and matches the zero IDs seeded into a new row.
						// SelectedValue must name an item that exists in the list, or ASP.NET
						// throws.
						ddl_categorySub.Items.Insert(0, new ListItem("-", "0"));
						ddl_categorySub.SelectedValue = tmpCategorySubID.ToString();

						ddl_FundraiserLocation.DataSource = GeneralStore.Detail.LoadFundraiserLocations();
						ddl_FundraiserLocation.DataValueField = "LocationID";
						ddl_FundraiserLocation.DataTextField = "TitlePlusFullAddress";
						ddl_FundraiserLocation.DataBind();
						ddl_FundraiserLocation.Items.Insert(0, new ListItem("-", "0"));
						ddl_FundraiserLocation.SelectedValue = tmpLocationID.ToString();

						ddl_FundraiserOrganizers.DataSource = GeneralStore.Detail.LoadFundraiserOrganizers();
						ddl_FundraiserOrganizers.DataValueField = "OrganizersID";
						ddl_FundraiserOrganizers.DataTextField = "FullName";
						ddl_FundraiserOrganizers.DataBind();
						ddl_FundraiserOrganizers.Items.Insert(0, new ListItem("-", "0"));
						ddl_FundraiserOrganizers.SelectedValue = tmpOrganizersID.ToString();

						ddl_cause.DataSource = GeneralStore.Detail.LoadFundraiserCauses();
						ddl_cause.DataValueField = "CauseID";
						ddl_cause.DataTextField = "Cause";
						ddl_cause.DataBind();
						ddl_cause.Items.Insert(0, new ListItem("-", "0"));
						ddl_cause.SelectedValue = tmpCauseID.ToString();
						

						//Filling the collection list box with the collections available for this category
						rad_lbox_collections.DataSource = GeneralStore.Detail.LoadItemCollections(true, -1);
						rad_lbox_collections.DataTextField = "CollectionName";
						rad_lbox_collections.DataValueField = "CollectionID";
						rad_lbox_collections.DataBind();

						// Link rows for the whole fundraiser category are loaded once. Each list
						// item is selected when a row with its CollectionID and the current
						// pFundraiserID exists.
						DataTable dtCollectionSelected = GeneralStore.Detail.LoadItemCollectionItems(
							Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Fundraisers).ToString());
						for(int i = 0; i < rad_lbox_collections.Items.Count; i++)
						{
							int tmpCollectionID = Convert.ToInt32(rad_lbox_collections.Items[i].Value);
							if(dtCollectionSelected.Select("CollectionID = " + tmpCollectionID.ToString() +
								"AND ItemID = " + this.pFundraiserID.ToString()).Length > 0)
							{
								rad_lbox_collections.Items[i].Selected = true;
							}
						}

						//Filling the building dropdown with the buildings
						short tmpNumOfBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
						for(short i = 0; i < tmpNumOfBuildings; i++)
						{
							ddl_FundraiserBuildings.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
						}
						ddl_FundraiserBuildings.DataValueField = "BuildingNumber";
						ddl_FundraiserBuildings.DataTextField = "BuildingName";
						ddl_FundraiserBuildings.DataBind();
						// Added after the building entries, at index 0, with value -1 to match the
						// BuildingNumber seeded into a new fundraiser.
						ddl_FundraiserBuildings.Items.Insert(0, new ListItem("-", "-1"));
						ddl_FundraiserBuildings.SelectedValue = strBuildingNumber;

						// Dates reach the pickers through hidden text boxes bound in the template.
						// Empty text leaves the picker empty, and UpdateFundraiser writes that as
						// NULL.
						if(txt_fundraiser_start_date.Text != "")
						{
							DateTime StartDate = Convert.ToDateTime(txt_fundraiser_start_date.Text);
							rdp_fundraiser_start_date.SelectedDate = StartDate.Date;
						}

						if(txt_fundraiser_end_date.Text != "")
						{
							DateTime EndDate = Convert.ToDateTime(txt_fundraiser_end_date.Text);
							rdp_fundraiser_end_date.SelectedDate = EndDate.Date;
						}
						
						// TypeID 0 (a new placeholder) is shown as donation-based, so a new
						// fundraiser opens with type 1 selected.
						if(tmpTypeID == 1 || tmpTypeID == 0)
						{
							//Switch visible to the donation based
							ph_fundraiser_donation_based.Visible = true;
							ph_fundraiser_product_based.Visible = false;
							ddl_fundraiser_types.SelectedValue = "1";
						}
						if(tmpTypeID == 2)
						{
							//Switch visible to the product based 
							ph_fundraiser_donation_based.Visible = false;
							ph_fundraiser_product_based.Visible = true;
							ddl_fundraiser_types.SelectedValue = "2";
						}

						// The hidden text box carries the stored flag as text. Convert.ToBoolean
						// accepts only "True" or "False" (any case) and throws on anything else,
						// including empty text.
						cb_allow_custom_message.Checked = Convert.ToBoolean(txt_allow_custom_message.Text);

						// The nested products grid is bound to the products of pFundraiserID,
						// which the products grid handlers also use for their inserts and reloads.
						RadGrid rg_products = (RadGrid)item.FindControl("rg_products");
						DataTable dtAttributes = GeneralStore.Detail.LoadFundraiserProducts(this.pFundraiserID, false);

						rg_products.DataSource = dtAttributes;
						rg_products.DataBind();
					}
				}
			}

			// Adds the delete confirmation to the delete button of each data row
			GridDataItem dataItem = e.Item as GridDataItem;
			// The cast assumes the first control in DeleteCommandColumn is an ImageButton. The
			// client-side AreYouSureDelete result decides whether the delete postback happens.
			if(dataItem != null)
			{
				ImageButton deleteButton = (ImageButton)((GridEditableItem)dataItem)["DeleteCommandColumn"].Controls[0];
				if(deleteButton != null)
				{
					deleteButton.Attributes.Add("OnClick", "return AreYouSureDelete()");
				}
			}
		}

		/// <summary>
		/// Moves one dragged fundraiser within the ordered list and saves the new order. For
		/// example, with A,B,C,D at 0..3, dropping A above C starts at index 2. Because the target
		/// is below the dragged row, the index drops to 1; removing A and inserting at 1 gives
		/// B,A,C,D. Dropping D below A starts at 0 and rises to 1, giving A,D,B,C.
		/// </summary>
		protected void rg_fundraiser_RowDrop(object sender, GridDragDropEventArgs e)
		{
			// An empty HtmlElement means the drop landed on a grid row rather than on some other
			// HTML element. The owner check limits this to rows dragged from this same grid.
			if(string.IsNullOrEmpty(e.HtmlElement) && e.DestDataItem != null
				&& e.DraggedItems[0].OwnerGridID == rg_fundraiser.ClientID)
			{
                //load list of current sort order resources
                IList<SortOrderList> sortOrderList = LoadCurrentFundraiserSortOrder(pCategoryIDSelected);

                // The target row's FundraiserID locates its entry in the list loaded from the
                // database; that entry's list position is the starting insert index.
                SortOrderList Destination = GetSortOrder(sortOrderList, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("FundraiserID").ToString()));
                int destinationIndex = sortOrderList.IndexOf(Destination);

                // adjust position
                if (e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                {
                    destinationIndex--;
                }
                // The adjustments assume the grid's item order matches the list's order (displayed
                // rows first, then SortOrder), since they compare grid item indexes.
                if (e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                {
                    destinationIndex++;
                }

                List<SortOrderList> toMove = new List<SortOrderList>();
                int fundraiserID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("FundraiserID").ToString());
                SortOrderList tmpFundraiser = GetSortOrder(sortOrderList, fundraiserID); // the resource being moved
                if (tmpFundraiser != null)
                {
                    toMove.Add(tmpFundraiser);
                    int tempSortOrder = tmpFundraiser.SortOrder;
                }

                foreach (SortOrderList item in toMove)
                {
                    // Removing before inserting shifts the later entries down by one, which is
                    // what the -1/+1 adjustments above account for.
                    sortOrderList.Remove(item);
                    sortOrderList.Insert(destinationIndex, item);
                }
				// The list order is handed to SaveSortOrder under the Fundraisers selection, and
				// the grid is then reloaded in the new order.
				SaveSortOrder(sortOrderList, (int)GeneralStore.GeneralStoreSortOrderSelection.Fundraisers);
				LoadFundraisers(false);

                //need to get the correct index per the page size, etc, in order to select the destination item
                int indexToSelect = destinationIndex - (rg_fundraiser.PageSize * rg_fundraiser.CurrentPageIndex);
                e.DestinationTableView.Items[indexToSelect].Selected = true;
            }
        }

		/// <summary>
		/// Looks up the grid's command item, which holds the add-new button.
		/// </summary>
		protected void rg_fundraiser_PreRender(object sender, EventArgs e)
		{
			GridItem[] editedItems = rg_fundraiser.MasterTableView.GetItems(GridItemType.CommandItem);
			if(editedItems.Length > 0)
			{
				//button
				Button ub = ((GridCommandItem)editedItems[0]).FindControl("AddNewRecordButton") as Button;
				if (ub != null)
				{
					// With UseSubmitBehavior false, the button renders as type="button" and posts
					// back through script. It is then not a submit button that pressing Enter in a
					// form field would trigger.
					ub.UseSubmitBehavior = false;
				}
			}
		}

		/// <summary>
		/// A fundraiser with any order-detail rows is refused with an alert. Otherwise its row and
		/// product rows are deleted in one transaction, the remaining fundraiser order is read and
		/// saved again, and the grid is reloaded.
		/// </summary>
		protected void DeleteFundraiser()
		{
			if(DataAccess.RunSqlQuerywithDataTable(
				"SELECT * FROM generalstore_order_details_fundraisers WHERE FundraiserID = " + this.pFundraiserID.ToString() + ";").Rows.Count == 0)
			{
				//No existing orders found delete this fundraiser
				DataAccess.RunNonQueryTransaction(
					"DELETE FROM generalstore_fundraiser WHERE FundraiserID = " + this.pFundraiserID.ToString() + ";" +
					"DELETE FROM generalstore_fundraiser_products WHERE FundraiserID = " + this.pFundraiserID.ToString() + ";");

                //load list of current sort order resources
                IList<SortOrderList> sortOrderList = LoadCurrentFundraiserSortOrder(pCategoryIDSelected);
                // save sort order
                SaveSortOrder(sortOrderList, (int)GeneralStore.GeneralStoreSortOrderSelection.Fundraisers);
                //Load the fundraisers
                LoadFundraisers(false);
            }
			else
			{
				// Registered as a client script block, so the alert runs when the response is
				// rendered.
				string script = "<script language='javascript'>" +
					"alert('This fundraiser has existing donations and cannot be deleted. To stop accepting donations, uncheck Display in store on the fundraiser.'); " +
					"</script>";

				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UsedScript", script, false);
			}
		}

		/// <summary>
		/// Saves the edit form into the fundraiser row with ID pFundraiserID. Missing type,
		/// category, title or description, a blank location or organizer, or a bad goal amount
		/// return false and keep the form open. A missing photo, or a product-based fundraiser
		/// without a displayed product, still saves but forces IsDisplayed off. Collection links
		/// are rewritten before the main UPDATE, and sort order is re-saved last.
		/// </summary>
		protected bool UpdateFundraiser(GridItem itemRow, RadGrid rg_CommunityEducation)
		{
			var validationErrors = new List<string>();
			string userName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
			int intCategoryID = Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Fundraisers);
			string strFundraiserID = this.pFundraiserID.ToString();
			
			DropDownList ddl_fundraiser_types = (DropDownList)itemRow.FindControl("ddl_fundraiser_types");
			string strTypeID = ddl_fundraiser_types.SelectedValue;
			
			DropDownList ddl_categorySub = (DropDownList)itemRow.FindControl("ddl_categorySub");
			string strCategorySubID = ddl_categorySub.SelectedValue;
			
			TextBox txt_FundraiserName = (TextBox)itemRow.FindControl("txt_FundraiserName");
			string strFundraiserName = Common_thread_safe.StringCleaner(txt_FundraiserName.Text);
			// Guards against a null cleaner result, so the blank-title check below sees an empty
			// string.
			if(string.IsNullOrEmpty(strFundraiserName))
			{
				strFundraiserName = "";
			}

			TextBox txt_FundraiserDescription = (TextBox)itemRow.FindControl("txt_FundraiserDescription");
			string strFundraiserDescription = Common_thread_safe.StringCleaner(txt_FundraiserDescription.Text);
			
			DropDownList ddl_FundraiserLocation = (DropDownList)itemRow.FindControl("ddl_FundraiserLocation");
			string strLocationID = ddl_FundraiserLocation.SelectedValue;
			
			DropDownList ddl_FundraiserOrganizers = (DropDownList)itemRow.FindControl("ddl_FundraiserOrganizers");
			string strOrganizersID = ddl_FundraiserOrganizers.SelectedValue;
			
			DropDownList ddl_cause = (DropDownList)itemRow.FindControl("ddl_cause");
			string strCauseID = ddl_cause.SelectedValue;
			
			DropDownList ddl_FundraiserBuildings = (DropDownList)itemRow.FindControl("ddl_FundraiserBuildings");
			// Parsed as an int, so the "-" entry yields -1, the value seeded into new rows.
			int intBuildingNumber = Convert.ToInt32(ddl_FundraiserBuildings.SelectedValue);
			
			TextBox txt_goal_amount = (TextBox)itemRow.FindControl("txt_goal_amount");
			string strGoalAmount = Common_thread_safe.StringCleaner(txt_goal_amount.Text.Trim());
			
			RadDatePicker rdp_fundraiser_start_date = (RadDatePicker)itemRow.FindControl("rdp_fundraiser_start_date");
			DateTime? _startDate = rdp_fundraiser_start_date.SelectedDate;
			
			RadDatePicker rdp_fundraiser_end_date = (RadDatePicker)itemRow.FindControl("rdp_fundraiser_end_date");
			DateTime? _endDate = rdp_fundraiser_end_date.SelectedDate;
			
			bool allowCustomMessage = ((CheckBox)itemRow.FindControl("cb_allow_custom_message")).Checked;
			string customMessage = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_message_instructions")).Text);
			bool isDisplayed = ((CheckBox)itemRow.FindControl("cb_is_displayed")).Checked;
			string strRoomNumber = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_room_number")).Text.Trim());
			// A blank room becomes SQL NULL, and anything else a quoted literal: "12B" becomes
			// '12B'.
			if(strRoomNumber == "") { strRoomNumber = "NULL"; } else { strRoomNumber = "'" + strRoomNumber + "'"; }

			if(strTypeID.Trim() == "")
			{
				itemRow.Edit = true;
				RegisterAlertAndFocus(ddl_fundraiser_types, "BlankTypeScript", "Select a type for this fundraiser.");
				return false;
			}
			
			// "0" is the value of the "-" entry, so leaving the category on "-" fails here.
			if(strCategorySubID.Trim() == "" || strCategorySubID.Trim() == "0")
			{
				itemRow.Edit = true;
				RegisterAlertAndFocus(ddl_categorySub, "BlankCategorySubScript", "Select a category for this fundraiser.");
				return false;
			}

			RadAsyncUpload radUpload_Fundraiser_image = (RadAsyncUpload)itemRow.FindControl("radUpload_Fundraiser_image");
			byte[] tarrImage = new byte[0];

			//Checking for the fundraiser image and resizing it
			//This wont affect the other process. 
			if(radUpload_Fundraiser_image.UploadedFiles.Count > 0)
			{
				UploadedFile lupFile = radUpload_Fundraiser_image.UploadedFiles[0];
				if(lupFile.InputStream.Length > 0)
				{
					// The stream is read in one call into a buffer of its full length, so the
					// length must fit in an int.
					tarrImage = new byte[lupFile.InputStream.Length];
					lupFile.InputStream.Read(tarrImage, 0, (int)lupFile.InputStream.Length);
					// The bytes go through ResizeUploadedImagesMaxMBs with a limit argument of 1
					// before being stored.
					tarrImage = Graphics_Utilities.ResizeUploadedImagesMaxMBs(tarrImage, 1);
                    MySql.Data.MySqlClient.MySqlCommand imageCommand = new MySql.Data.MySqlClient.MySqlCommand
                    {
						CommandText =
                       "UPDATE generalstore_fundraiser SET FundraiserImage = @FundraiserImage, UpdateDate = NOW() " +
                       "WHERE FundraiserID = " + this.pFundraiserID.ToString() + ";"
					};
					// The image is sent as a command parameter, so the bytes go to the database as
					// binary data rather than as SQL text.
					imageCommand.Parameters.AddWithValue("@FundraiserImage", tarrImage);
                    DataAccess.SendMySQLCommand(imageCommand);
				}
			}

			//Getting the fundraiser image
			DataTable dtFundraiserImage = DataAccess.RunSqlQuerywithDataTable(
				"SELECT FundraiserImage FROM generalstore_fundraiser WHERE FundraiserID = " + this.pFundraiserID.ToString() + " AND FundraiserImage IS NOT NULL;");
			if(dtFundraiserImage.Rows.Count > 0)
			{
				tarrImage = (byte[])dtFundraiserImage.Rows[0]["FundraiserImage"];
			}

			// A missing photo only blocks displaying the fundraiser; it is collected as a soft
			// error rather than returned as a failure.
			if(radUpload_Fundraiser_image.UploadedFiles.Count == 0 && tarrImage.Length == 0)
			{
				validationErrors.Add("upload a fundraiser photo");
			}

			if(strFundraiserName.Trim() == "")
			{
				itemRow.Edit = true;
				RegisterAlertAndFocus(txt_FundraiserName, "BlankClassTitleScript", "Enter a title for this fundraiser.");
				return false;
			}

			if(strFundraiserDescription.Trim() == "")
			{
				itemRow.Edit = true;
				RegisterAlertAndFocus(txt_FundraiserDescription, "BlankDescriptionScript", "Enter a description for this fundraiser.");
				return false;
			}

			// The "-" entry has value "0", not blank, so only an empty value fails here; leaving
			// location or organizer on "-" passes.
			if(strLocationID.Trim() == "")
			{
				itemRow.Edit = true;
				RegisterAlertAndFocus(ddl_FundraiserLocation, "BlankLocationScript", "Select a location for this fundraiser.");
				return false;
			}

			if(strOrganizersID.Trim() == "")
			{
				itemRow.Edit = true;
				RegisterAlertAndFocus(ddl_FundraiserOrganizers, "BlankInstructorScript", "Select an organizer for this fundraiser.");
				return false;
			}

			// A blank cause is stored as 0, the "-" value.
			if(strCauseID.Trim() == "")
			{
				strCauseID = 0.ToString();
			}
			
			if(strGoalAmount != "")
			{
				//Need to check if it's a valid number
				double tparsedAmount;
				// Double.TryParse uses the current culture with thousands separators allowed, so
				// "1,500" parses under a comma-grouping culture, while text such as "ten" is
				// rejected.
				if(!Double.TryParse(strGoalAmount, out tparsedAmount))
				{
					itemRow.Edit = true;
					RegisterAlertAndFocus(txt_goal_amount, "BlankClassFeeScript", "Enter a dollar amount using numbers and a decimal point only.");
					return false;
				}

				// The upper limit is checked after parsing, so "2000000001" fails here while
				// "2000000000" passes.
				if(tparsedAmount > 2000000000)
				{
					string tmpscript = "<script language='javascript'>" +
						"alert('Enter a dollar amount under 2,000,000,000.'); " +
						"</script>";

					ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankClassFeeScript", tmpscript, false);
					txt_goal_amount.Focus();
					itemRow.Edit = true;
					return false;
				}

				// Positive amounts are rewritten from the parsed value: "1500.50" is stored as
				// 1500.5. Zero or negative input keeps the typed text and goes into the SQL as
				// written.
				if(tparsedAmount > 0)
				{
					//Good amount use the parsed amount to fix the $, etc
					strGoalAmount = tparsedAmount.ToString();
				}
			}
			else
			{
				// An empty goal is written as SQL NULL.
				strGoalAmount = "NULL";
			}

			string strStartDate = "";
			string strEndDate = "";
			// A picker that is empty or has no selected date stores NULL. Otherwise the value is
			// reformatted for MySQL and quoted.
			if(rdp_fundraiser_start_date.IsEmpty || !rdp_fundraiser_start_date.SelectedDate.HasValue)
			{
				strStartDate = "NULL";
			}
			else
			{
				strStartDate = "'" + Common_thread_safe.ReformatDateForMySQL(_startDate.ToString()) + "'";
			}
			if(rdp_fundraiser_end_date.IsEmpty || !rdp_fundraiser_end_date.SelectedDate.HasValue)
			{
				strEndDate = "NULL";
			}
			else
			{
				strEndDate = "'" + Common_thread_safe.ReformatDateForMySQL(_endDate.ToString()) + "'";
			}

			// Donation fundraisers (TypeID = 1) have no product list by design
			// only product-based fundraisers need something in the store
			if(strTypeID == "2" && GeneralStore.Detail.LoadFundraiserProducts(Convert.ToInt32(strFundraiserID), true).Rows.Count <= 0)
			{
				validationErrors.Add("have at least one product set to be displayed in the store");
			}

			// Soft errors matter only when the admin asked to display the fundraiser. The row is
			// still saved with IsDisplayed forced off, and the reasons are joined with " and ".
			// For example: "upload a fundraiser photo and have at least one product set to be
			// displayed in the store".
			if(isDisplayed && validationErrors.Count > 0)
			{
				string tmpscript = "<script language='javascript'>" +
				"alert('This fundraiser is not yet displayed.\\n\\n" +
				"The fundraiser has been saved but it is not yet visible in your store.\\n\\n" +
				"Before you can display this fundraiser in the store, please " + String.Join(" and ", validationErrors) + ".'); " +
				"</script>";

				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingData", tmpscript, false);
				isDisplayed = false;
			}


			//Updating collections table
			String strItemCollectionItemsTbl = "generalstore_item_collection_items";
			// Collection links are replaced as a set: every link for this fundraiser in the
			// fundraiser category is deleted, then one INSERT is added for each selected list
			// item.
			DataAccess.RunNonQueryTransaction(
					"DELETE FROM " + strItemCollectionItemsTbl + " WHERE ItemID = " + this.pFundraiserID.ToString() +
					" AND CategoryID = " + intCategoryID.ToString() + ";");
			ListBox rad_lbox_collections = (ListBox)itemRow.FindControl("rad_lbox_collections");
			string qCollection = "";
			for(int i = 0; i < rad_lbox_collections.Items.Count; i++)
			{
				if(rad_lbox_collections.Items[i].Selected)
				{
					int tmpCollectionID = Convert.ToInt32(rad_lbox_collections.Items[i].Value);
					// The INSERT has no column list, so its values are positional: collection ID,
					// fundraiser category ID, fundraiser ID.
					qCollection = qCollection + "INSERT INTO " + strItemCollectionItemsTbl + " VALUES (" +
												tmpCollectionID.ToString() + ", " + intCategoryID.ToString() + ", " +
												this.pFundraiserID.ToString() + ");";
				}
			}

			// With no collections selected, nothing is inserted and the fundraiser ends up with no
			// links.
			if(qCollection != "")
			{
				DataAccess.RunNonQueryTransaction(qCollection);
			}

			// Only the five dropdown IDs are bound as parameters. Text, number, date and boolean
			// values are built into the statement, with booleans written as True or False.
			String strMysqlQuery = "UPDATE generalstore_fundraiser SET " +
				"CategoryID = " + intCategoryID.ToString() + " , " +
				"CategorySubID = @CategorySubID , " +
				"TypeID = @TypeID , " +
				"FundraiserName = '" + strFundraiserName + "' , " +
				"FundraiserDescription = '" + strFundraiserDescription + "' , " +
				"LocationID = @LocationID , " +
				"OrganizersID = @OrganizersID , " +
				"CauseID = @CauseID , " +
				"BuildingNumber = " + intBuildingNumber.ToString() + " , " +
				"AllowCustomMessage = " + allowCustomMessage.ToString() + " , " +
				"MessageInstructions = '" + customMessage + "' , " +
				"GoalAmount = " + strGoalAmount + " , " +
				"StartDate = " + strStartDate + " , " +
				"EndDate = " + strEndDate + " , " +
				"IsDisplayed = " + isDisplayed.ToString() + " , " +
				"UpdateUsername = '" + Common_thread_safe.StringCleaner(userName) + "' , " +
				"UpdateDate = NOW() , " +
				"RoomNumber = " + strRoomNumber + " " +
				"WHERE FundraiserID = " + strFundraiserID + ";";
			MySql.Data.MySqlClient.MySqlCommand fundraiserCommand = new MySql.Data.MySqlClient.MySqlCommand
			{
				CommandText = strMysqlQuery
			};
			fundraiserCommand.Parameters.AddWithValue("@CategorySubID", strCategorySubID);
			fundraiserCommand.Parameters.AddWithValue("@TypeID", strTypeID);
			fundraiserCommand.Parameters.AddWithValue("@LocationID", strLocationID);
			fundraiserCommand.Parameters.AddWithValue("@OrganizersID", strOrganizersID);
			fundraiserCommand.Parameters.AddWithValue("@CauseID", strCauseID);
			DataAccess.SendMySQLCommand(fundraiserCommand);

            //load list of current sort order resources
            IList<SortOrderList> sortOrderList = LoadCurrentFundraiserSortOrder(pCategoryIDSelected);
            // save sort order
            SaveSortOrder(sortOrderList, (int)GeneralStore.GeneralStoreSortOrderSelection.Fundraisers);

			// A successful save clears the "new item" flag in view state.
			this.pIsNewInventoryItem = false;
			return true;
		}

		protected void ddl_fundraiser_types_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// The dropdown's naming container is the grid row, so the placeholders found are the
			// ones in the row being edited.
			Control ctx = ((DropDownList)sender).NamingContainer;
			var ddl_fundraiser_types = (DropDownList)ctx.FindControl("ddl_fundraiser_types");
			var ph_fundraiser_product_based = (PlaceHolder)ctx.FindControl("ph_fundraiser_product_based");
			var ph_fundraiser_donation_based = (PlaceHolder)ctx.FindControl("ph_fundraiser_donation_based");
			// Any value other than "1" shows the product-based section, matching ItemDataBound's
			// handling of type 2.
			if(ddl_fundraiser_types.SelectedValue == "1")
			{
				ph_fundraiser_donation_based.Visible = true;
				ph_fundraiser_product_based.Visible = false;
			}
			else
			{
				ph_fundraiser_donation_based.Visible = false;
				ph_fundraiser_product_based.Visible = true;
			}
		}

        /// <summary>
        /// load current fundraiser sort order values
        /// </summary>
        /// <param name="categoryID"></param>
        /// <returns></returns>
        public static IList<SortOrderList> LoadCurrentFundraiserSortOrder(int categoryID)
        {
            // Displayed fundraisers come first, then the rest, each group by SortOrder; the stored
            // SortOrder values are copied unchanged. No matching rows gives an empty list.
            string tblString = "generalstore_fundraiser";
            DataTable dtReader = DataAccess.RunSqlQuerywithDataTable("SELECT FundraiserID , SortOrder FROM " + tblString + " WHERE CategoryID = " + categoryID.ToString() + " ORDER BY IsDisplayed DESC, SortOrder;");

            List<SortOrderList> results = new List<SortOrderList>();

            if (dtReader.Rows.Count > 0)
            {
                foreach (DataRow dr in dtReader.Rows)
                {
                    //Storing the ids
                    SortOrderList tmpSortOrderList = new SortOrderList();
                    tmpSortOrderList.FundraiserID = Convert.ToInt32(dr["FundraiserID"]);
                    tmpSortOrderList.SortOrder = Convert.ToInt32(dr["SortOrder"]);

                    results.Add(tmpSortOrderList);
                }
            }

            return results;
        }

        /// <summary>
        /// A product with any order-detail rows for this fundraiser is refused with an alert.
        /// Otherwise the product row and its add-ons are deleted together, the add-on order for
        /// pProductID (not id) is re-saved, and the fundraiser grid is reloaded.
        /// </summary>
        protected void DeleteFundraiserProduct(int id)
        {
            if (DataAccess.RunSqlQuerywithDataTable("SELECT * FROM generalstore_order_details_fundraisers WHERE FundraiserID = " + this.pFundraiserID.ToString() +
               " AND ProductID = " + id.ToString() + ";").Rows.Count == 0)
            {
                DataAccess.RunNonQueryTransaction("DELETE FROM generalstore_fundraiser_products WHERE ProductID = " + id.ToString() + ";" +
                    "DELETE FROM generalstore_fundraiser_product_add_ons WHERE ProductID = " + id.ToString() + ";");

                //load list of current sort order resources
                IList<SortOrderList> sortOrderList = LoadCurrentAddOnSortOrder(pProductID);
                // save sort order
                SaveSortOrder(sortOrderList, (int)GeneralStore.GeneralStoreSortOrderSelection.FundraiserProductAddOns);
                // load the fundraisers
                LoadFundraisers(false);
            }
            else
            {
				string script = "<script language='javascript'>" +
					"alert('This product has existing sales and cannot be deleted. To stop selling it, uncheck Display in store on the product.'); " +
					"</script>";

				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UsedScript", script, false);
			}
		}

		/// <summary>
		/// Saves the product edit form into the row with ID pProductID. Name, price and quantity
		/// are checked first, and each failure keeps the row in edit mode and returns false. An
		/// uploaded image is written in its own UPDATE before the main one, and the product's
		/// display flag is saved independently of the parent fundraiser's.
		/// </summary>
		protected bool UpdateFundraiserProduct(GridItem itemRow, RadGrid rg_products, Control rad_grid)
		{
			string userName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

			TextBox tmpTxtBoxName = (TextBox)itemRow.FindControl("txt_product_name");
			string productName = tmpTxtBoxName.Text;
			if(productName.Trim() == "")
			{
				itemRow.Edit = true;
				RegisterAlertAndFocus(tmpTxtBoxName, "BlankBrandNameScript", "Enter a name for this product.");
				return false;
			}

			TextBox tmpTxtBoxPrice = (TextBox)itemRow.FindControl("txt_product_price");
			string strPrice = tmpTxtBoxPrice.Text;
			Double tmpPrice;
			// Rejects text that doesn't parse and negative prices: "abc" and "-1" fail here, while
			// "0" passes on to the zero check below.
			if(!Double.TryParse(strPrice, out tmpPrice) || tmpPrice < 0)
			{
				string tmpscript = "<script language='javascript'>" +
					"alert('Enter a dollar amount using numbers and a decimal point only.'); " +
					"</script>";

				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingPrice", tmpscript, false);
				itemRow.Edit = true;
				tmpTxtBoxPrice.Focus();
				return false;
			}

            if (tmpPrice == 0)
            {
                string tmpscript = "<script language='javascript'>" +
                    "alert('Enter a price greater than $0.00 using numbers and a decimal point only.'); " +
                    "</script>";

                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankClassFeeScript", tmpscript, false);
                tmpTxtBoxPrice.Focus();
                itemRow.Edit = true;
                return false;
            }

            TextBox tmpTxtBoxQuantity = (TextBox)itemRow.FindControl("txt_product_quantity");
			string strQuantity = tmpTxtBoxQuantity.Text;
			int tmpQuantity;
			// Text that doesn't parse, including blank, is stored as NULL. Zero or negative is
			// refused, and a valid number such as "25" is written as typed.
			if(!Int32.TryParse(strQuantity, out tmpQuantity))
			{
				strQuantity = "NULL";
			}
			else if(tmpQuantity <= 0)
			{
				itemRow.Edit = true;
				RegisterAlertAndFocus(tmpTxtBoxQuantity, "BlankQuantityScript", "Enter the quantity using numbers only.");
				return false;
			}

			// A blank message becomes SQL NULL; otherwise the cleaned text is quoted.
			string customMessage = ((TextBox)itemRow.FindControl("txt_message_instructions")).Text;
			if(customMessage.Trim() == "")
			{
				customMessage = "NULL";
			}
			else
			{
				customMessage = "'" + Common_thread_safe.StringCleaner(customMessage) + "'";
			}
			bool allowCustomMessage = ((CheckBox)itemRow.FindControl("cb_allow_custom_message")).Checked;
			bool isDisplayed = ((CheckBox)itemRow.FindControl("cb_is_displayed")).Checked;
			RadBinaryImage img_ProductImage = (RadBinaryImage)itemRow.FindControl("img_ProductImage");
			byte[] image = img_ProductImage.DataValue;
			RadAsyncUpload radUpload_product_image = (RadAsyncUpload)itemRow.FindControl("radUpload_product_image");
			byte[] tarrImage = new byte[0];

			//Checking for the product image and resizing it
			//This wont affect the other process. 
			if(radUpload_product_image.UploadedFiles.Count > 0)
			{
				// Only the first uploaded file is used, and it is saved before the field update
				// below.
				UploadedFile lupFile = radUpload_product_image.UploadedFiles[0];
				if(lupFile.InputStream.Length > 0)
				{
					tarrImage = new byte[lupFile.InputStream.Length];
					lupFile.InputStream.Read(tarrImage, 0, (int)lupFile.InputStream.Length);
					tarrImage = Graphics_Utilities.ResizeUploadedImagesMaxMBs(tarrImage, 1);
                    MySql.Data.MySqlClient.MySqlCommand imageCommand = new MySql.Data.MySqlClient.MySqlCommand
                    {
                        CommandText =
                        "UPDATE generalstore_fundraiser_products SET ProductImage = @ProductImage " +
                        ", UpdateDate = NOW() WHERE ProductID = @ProductID;"
					};
                    imageCommand.Parameters.AddWithValue("@ProductImage", tarrImage);
                    imageCommand.Parameters.AddWithValue("@ProductID", this.pProductID);
                    DataAccess.SendMySQLCommand(imageCommand);
                }
			}

			// The name goes in as a parameter. Price is inlined exactly as typed, so "12.50" is
			// written as 12.50 rather than as the parsed double.
			MySql.Data.MySqlClient.MySqlCommand productCommand = new MySql.Data.MySqlClient.MySqlCommand
			{
				CommandText =
				"UPDATE generalstore_fundraiser_products SET " +
				"ProductName = @ProductName , " +
				"Price = " + strPrice + " , " +
				"Quantity = " + strQuantity + " , " +
				"AllowCustomMessage = " + allowCustomMessage.ToString() + " , " +
				"MessageInstructions = " + customMessage + " , " +
				"IsDisplayed = " + isDisplayed.ToString() + " , " +
				"UpdateUsername = '" + userName + "' , " +
				"UpdateDate = NOW() " +
				"WHERE ProductID = " + this.pProductID.ToString() + ";"
			};
			productCommand.Parameters.AddWithValue("@ProductName", productName);
			DataAccess.SendMySQLCommand(productCommand);

			//Whether or not the parent listing is visible has no effect on the child fundraiser listings

			return true;
		}

		/// <summary>
		/// Unlike the fundraiser and add-on loaders, this one renumbers from 1 in the current
		/// order: stored values 2, 5, 9 come back as 1, 2, 3.
		/// </summary>
		public static IList<SortOrderList> LoadCurrentFundraiserProductSortOrder(int id)
		{
			DataTable dtReader = DataAccess.RunSqlQuerywithDataTable("SELECT SortOrder , ProductID FROM generalstore_fundraiser_products " +
				"WHERE FundraiserID = " + id.ToString() + " ORDER BY SortOrder;");

			List<SortOrderList> results = new List<SortOrderList>();

			if(dtReader.Rows.Count > 0)
			{
				int sorter = 1;
				foreach(DataRow dr in dtReader.Rows)
				{
					//Storing the ids
					SortOrderList tmpSortOrderList = new SortOrderList();
					tmpSortOrderList.ProductID = Convert.ToInt32(dr["ProductID"]);
					tmpSortOrderList.SortOrder = sorter;

					results.Add(tmpSortOrderList);
					sorter++;
				}
			}

			return results;
		}

		#endregion
		#region After product

		/// <summary>
		/// The add-on grid sits inside a product row, so it is found through the sender's naming
		/// container rather than as a page field. The branches follow the fundraiser grid's
		/// pattern, but use pAddOnID and reload the add-ons of pProductID.
		/// </summary>
		protected void rg_add_on_ItemCommand(object sender, GridCommandEventArgs e)
		{
			Control ctx = ((RadGrid)sender).NamingContainer;
			var rg_add_on = (RadGrid)ctx.FindControl("rg_add_on");

			string tblName = "generalstore_fundraiser_product_add_ons";
			string userName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

			if (e.CommandName.ToString().Equals("InitInsert"))
			{
				// A new add-on goes at the end: with 3 add-ons shown, its SortOrder is 4.
				int sortOrder = Convert.ToInt32(rg_add_on.Items.Count + 1);
				// The blank name, zero price, zero type and IsDisplayed 0 are what the Cancel
				// branch tests for when deciding whether to delete the placeholder.
				string qry = "INSERT INTO " + tblName +
					"(ProductID , Name , Price , Type , CreationDate , IsDisplayed , SortOrder , UpdateUsername , UpdateDate) VALUES (" +
					this.pProductID.ToString() + ", '' , 0 , 0 , NOW() , 0 , " + sortOrder.ToString() + " , '" + userName + "' , NOW());";

				this.pAddOnID = DataAccess.RunInsertTranReturnIdentity(qry);

				DataTable dt = GeneralStore.Detail.LoadFundraiserProductAddOns(this.pProductID, false);
				rg_add_on.DataSource = dt;
				rg_add_on.DataBind();

				rg_add_on.EditIndexes.Clear();
				rg_add_on.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
				rg_add_on.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
				rg_add_on.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
				rg_add_on.MasterTableView.TableLayout = GridTableLayout.Fixed;
				//Rebind the grid.
				rg_add_on.MasterTableView.Rebind();

				rg_add_on.Focus();
			}

			if (e.CommandName.ToString().Equals("Edit"))
			{
				// Rebinding first means DataKeyValues reflects current data before the clicked
				// row's AddOnID is read.
				DataTable dt = GeneralStore.Detail.LoadFundraiserProductAddOns(this.pProductID, false);

				rg_add_on.DataSource = dt;
				rg_add_on.DataBind();
				int add_on_id = Convert.ToInt32(((Hashtable)rg_add_on.MasterTableView.DataKeyValues[e.Item.ItemIndex])["AddOnID"]);
				this.pAddOnID = add_on_id;

				rg_add_on.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
				rg_add_on.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
				rg_add_on.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
				rg_add_on.MasterTableView.TableLayout = GridTableLayout.Fixed;
				//Rebind the grid.
				rg_add_on.MasterTableView.Rebind();

				rg_add_on.Focus();
			}

			if (e.CommandName.ToString().Equals("Delete"))
			{
				Int32 add_on_id = Convert.ToInt32(((Hashtable)rg_add_on.MasterTableView.DataKeyValues[e.Item.ItemIndex])["AddOnID"]);

				// DeleteFundraiserProductAddOn may refuse with an alert; the grid is rebound
				// either way.
				DeleteFundraiserProductAddOn(add_on_id);

				DataTable dt = GeneralStore.Detail.LoadFundraiserProductAddOns(this.pProductID, false);

				rg_add_on.DataSource = dt;
				rg_add_on.DataBind();
				
				rg_add_on.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
				rg_add_on.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
				rg_add_on.MasterTableView.TableLayout = GridTableLayout.Fixed;
				//Rebind the grid.
				rg_add_on.MasterTableView.Rebind();

				rg_add_on.Focus();
			}

			if (e.CommandName.ToString().Equals("Update"))
			{
				// A false result means the price was rejected; the command is cancelled so the
				// form stays open.
				bool result = UpdateFundraiserProductAddOn(e.Item, rg_add_on, ctx);

				if (result)
				{
					DataTable dt = GeneralStore.Detail.LoadFundraiserProductAddOns(this.pProductID, false);

					rg_add_on.DataSource = dt;
					rg_add_on.DataBind();
					rg_add_on.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
					rg_add_on.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
					rg_add_on.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

					// For an existing row, edit mode is turned off on the rebound item with the
					// same index. The insert form (index -1) is closed on the event's own item.
					if (e.Item.ItemIndex >= 0)
					{
						rg_add_on.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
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

				rg_add_on.Focus();
			}

			if (e.CommandName.Equals("Cancel"))
			{
				// Only an add-on whose row still has the placeholder's blank name, zero price and
				// zero type is deleted on cancel, so cancelling an edit of a real add-on keeps it.
				if (DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblName + " WHERE Name = '' AND Price = 0 AND Type = 0 AND AddOnID = " + this.pAddOnID.ToString() + ";").Rows.Count > 0)
				{
					DeleteFundraiserProductAddOn(this.pAddOnID);
				}

				DataTable dt = GeneralStore.Detail.LoadFundraiserProductAddOns(this.pProductID, false);

				rg_add_on.DataSource = dt;
				rg_add_on.DataBind();

				rg_add_on.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
				rg_add_on.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
				rg_add_on.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
				rg_add_on.MasterTableView.TableLayout = GridTableLayout.Fixed;
				//Rebind the grid.
				rg_add_on.MasterTableView.Rebind();

				rg_add_on.Focus();
			}
		}

		/// <summary>
		/// Same move-and-save algorithm as rg_fundraiser_RowDrop, applied to AddOnID keys within
		/// the product in pProductID and saved under the FundraiserProductAddOns selection.
		/// </summary>
		protected void rg_add_on_RowDrop(object sender, GridDragDropEventArgs e)
		{
			RadGrid rg_add_on = (RadGrid)sender;

			if (string.IsNullOrEmpty(e.HtmlElement) && e.DestDataItem != null
				&& e.DraggedItems[0].OwnerGridID == rg_add_on.ClientID)
			{
				//load list of current sort order resources
				IList<SortOrderList> sortOrderList = LoadCurrentAddOnSortOrder(pProductID);

				SortOrderList Destination = GetSortOrder(sortOrderList, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("AddOnID").ToString()));
				int destinationIndex = sortOrderList.IndexOf(Destination);

				// adjust position
				if (e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
				{
					destinationIndex--;
				}
				if (e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
				{
					destinationIndex++;
				}

				List<SortOrderList> toMove = new List<SortOrderList>();
				int inventoryItemID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("AddOnID").ToString());
				SortOrderList tmpProperty = GetSortOrder(sortOrderList, inventoryItemID); // the resource being moved
				if (tmpProperty != null)
				{
					toMove.Add(tmpProperty);
					int tempSortOrder = tmpProperty.SortOrder;
				}

				foreach (SortOrderList item in toMove)
				{
					sortOrderList.Remove(item);
					sortOrderList.Insert(destinationIndex, item);
				}
				SaveSortOrder(sortOrderList, (int)GeneralStore.GeneralStoreSortOrderSelection.FundraiserProductAddOns);

				DataTable dt = GeneralStore.Detail.LoadFundraiserProductAddOns(this.pProductID, false);

				rg_add_on.DataSource = dt;
				rg_add_on.DataBind();

				//need to get the correct index per the page size, etc, in order to select the destination item
				int indexToSelect = destinationIndex - (rg_add_on.PageSize * rg_add_on.CurrentPageIndex);
				e.DestinationTableView.Items[indexToSelect].Selected = true;
			}
		}

		protected void rg_add_on_ItemDataBound(object sender, GridItemEventArgs e)
		{
			HiddenField hdn_add_on_id = (HiddenField)e.Item.FindControl("hdn_add_on_id");

			// Adds the delete confirmation to the delete button of each data row
			GridDataItem dataItem = e.Item as GridDataItem;
			// Each data row's delete button gets the same AreYouSureDelete confirmation used in
			// the other grids.
			if (dataItem != null)
			{
				ImageButton deleteButton = (ImageButton)((GridEditableItem)dataItem)["DeleteCommandColumn"].Controls[0];
				if (deleteButton != null)
				{
					deleteButton.Attributes.Add("OnClick", "return AreYouSureDelete()");
				}
			}
		}

		/// <summary>
		/// An add-on referenced by any order-detail add-on row is refused with an alert. Otherwise
		/// it is deleted, the product order for pFundraiserID is renumbered and saved, and the
		/// fundraiser grid is reloaded.
		/// </summary>
		protected void DeleteFundraiserProductAddOn(int id)
		{
			if (DataAccess.RunSqlQuerywithDataTable("SELECT * FROM generalstore_order_details_fundraisers_product_add_ons WHERE AddOnID = " + id.ToString() + ";").Rows.Count == 0)
			{
				DataAccess.RunNonQueryTransaction("DELETE FROM generalstore_fundraiser_product_add_ons WHERE AddOnID = " + id.ToString() + ";");

				//load list of current sort order resources
				IList<SortOrderList> sortOrderList = LoadCurrentFundraiserProductSortOrder(pFundraiserID);
				// save sort order
				SaveSortOrder(sortOrderList, (int)GeneralStore.GeneralStoreSortOrderSelection.FundraiserProducts);
				// load the fundraisers
				LoadFundraisers(false);
			}
			else
			{
				string script = "<script language='javascript'>" +
					"alert('This addon has existing sales and cannot be deleted. To stop selling it, uncheck Display in store on the addon.'); " +
					"</script>";

				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UsedScript", script, false);
			}
		}

		/// <summary>
		/// Writes the add-on form into the row with ID pAddOnID. Only the price is checked:
		/// anything that doesn't parse, and negative values, are refused, while 0 is accepted here,
		/// unlike the product price.
		/// </summary>
		protected bool UpdateFundraiserProductAddOn(GridItem itemRow, RadGrid rg_add_on, Control rad_grid)
		{
			string userName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
			string name = ((TextBox)itemRow.FindControl("txt_name")).Text;
			bool isDisplayed = ((CheckBox)itemRow.FindControl("cb_is_displayed")).Checked;

			TextBox tmpTxtBoxPrice = (TextBox)itemRow.FindControl("txt_price");
			string strPrice = tmpTxtBoxPrice.Text;
			Double tmpPrice;
			if (!Double.TryParse(strPrice, out tmpPrice) || tmpPrice < 0)
			{
				string tmpscript = "<script language='javascript'>" +
					"alert('Enter a dollar amount using numbers and a decimal point only.'); " +
					"</script>";

				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingPrice", tmpscript, false);
				itemRow.Edit = true;
				tmpTxtBoxPrice.Focus();
				return false;
			}

			string type = ((DropDownList)itemRow.FindControl("ddl_selection_type")).SelectedValue;

			// Name and type go in as parameters. Price is inlined as typed, and the display flag
			// as True or False.
			MySql.Data.MySqlClient.MySqlCommand addOnCommand = new MySql.Data.MySqlClient.MySqlCommand
			{
				CommandText =
				"UPDATE generalstore_fundraiser_product_add_ons SET " +
				"Name = @Name , " +
				"Price = " + strPrice + " , " +
				"Type = @Type , " +
				"IsDisplayed = " + isDisplayed.ToString() + " , " +
				"UpdateUsername = '" + userName + "' , " +
				"UpdateDate = NOW() " +
				"WHERE AddOnID = " + this.pAddOnID.ToString() + ";"
			};
			addOnCommand.Parameters.AddWithValue("@Name", name);
			addOnCommand.Parameters.AddWithValue("@Type", type);
			DataAccess.SendMySQLCommand(addOnCommand);

			return true;
		}

		public static IList<SortOrderList> LoadCurrentAddOnSortOrder(int productID)
		{
			String tblString = "generalstore_fundraiser_product_add_ons";
			// Ordered by SortOrder only, and stored values are copied unchanged; IsDisplayed is
			// selected but not read into the list.
			DataTable dtReader = DataAccess.RunSqlQuerywithDataTable("SELECT AddOnID , IsDisplayed , SortOrder FROM " + tblString + " WHERE ProductID = " + productID.ToString() + " ORDER BY SortOrder;");

			List<SortOrderList> results = new List<SortOrderList>();

			if (dtReader.Rows.Count > 0)
			{
				foreach (DataRow dr in dtReader.Rows)
				{
					//Storing the ids
					SortOrderList tmpSortOrderList = new SortOrderList();
					tmpSortOrderList.AddOnID = Convert.ToInt32(dr["AddOnID"]);
					tmpSortOrderList.SortOrder = Convert.ToInt32(dr["SortOrder"]);

					results.Add(tmpSortOrderList);
				}
			}

			return results;
		}

		#endregion

		#region After include product_grid
		
		/// <summary>
		/// Mirrors the fundraiser grid's command pattern one level down, keyed on pProductID for
		/// the fundraiser in pFundraiserID. The grid is found through the sender's naming container
		/// because it lives inside a fundraiser row.
		/// </summary>
		protected void rg_products_ItemCommand(object sender, GridCommandEventArgs e)
		{
			Control ctx = ((RadGrid)sender).NamingContainer;
			var rg_products = (RadGrid)ctx.FindControl("rg_products");

			string tblName = "generalstore_fundraiser_products";
			string userName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

			if(e.CommandName.ToString().Equals("InitInsert"))
			{
				// The new product goes at the end: with 2 products shown, its SortOrder is 3.
				int sortOrder = Convert.ToInt32(rg_products.Items.Count + 1);
                bool isDisplayed = false;
				// The seed has an empty name, zero price and quantity, and a NULL image, which is
				// what the Cancel branch tests for. IsDisplayed starts false, and
				// AllowCustomMessage starts as 1.
				string qry = "INSERT INTO " + tblName +
					"(FundraiserID , ProductName , Price , Quantity , ProductImage , CustomMessage , AllowCustomMessage , MessageInstructions , CreationDate , IsDisplayed , SortOrder , UpdateUsername , UpdateDate) VALUES (" +
					this.pFundraiserID.ToString() + ", '' , 0 , 0 , NULL , NULL , 1 , NULL , NOW() , " + isDisplayed.ToString() + " , " + sortOrder.ToString() + " , '" + userName + "' , NOW());";

				// The new row's ID is stored first, so the insert form's binding and the later
				// Update command target this product.
				this.pProductID = DataAccess.RunInsertTranReturnIdentity(qry);

				e.Canceled = true;

				// The insert form gets an empty ProductImage array, so the form has a non-null
				// image value to bind.
				ListDictionary values = new ListDictionary();
				byte[] image = new byte[0];
				values["ProductImage"] = image;
				e.Item.OwnerTableView.InsertItem(values);

				DataTable dt = GeneralStore.Detail.LoadFundraiserProducts(this.pFundraiserID, false);
				rg_products.DataSource = dt;
				rg_products.DataBind();

				rg_products.EditIndexes.Clear();
				rg_products.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
				rg_products.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
				rg_products.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
				rg_products.MasterTableView.TableLayout = GridTableLayout.Fixed;
				//Rebind the grid.
				rg_products.MasterTableView.Rebind();

				rg_products.Focus();
			}

			if(e.CommandName.ToString().Equals("Edit"))
			{
				DataTable dt = GeneralStore.Detail.LoadFundraiserProducts(this.pFundraiserID, false);

				rg_products.DataSource = dt;
				rg_products.DataBind();
				// The clicked product's key is read after rebinding and stored in pProductID,
				// which the edit form's add-on grid and the save use.
				int prodID = Convert.ToInt32(((Hashtable)rg_products.MasterTableView.DataKeyValues[e.Item.ItemIndex])["ProductID"]);
				this.pProductID = prodID;

				rg_products.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
				rg_products.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
				rg_products.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
				rg_products.MasterTableView.TableLayout = GridTableLayout.Fixed;
				//Rebind the grid.
				rg_products.MasterTableView.Rebind();

				rg_products.Focus();
			}

			if(e.CommandName.ToString().Equals("Delete"))
			{
				Int32 prodID = Convert.ToInt32(((Hashtable)rg_products.MasterTableView.DataKeyValues[e.Item.ItemIndex])["ProductID"]);

				// DeleteFundraiserProduct may refuse with an alert; the grid is rebound either
				// way.
				DeleteFundraiserProduct(prodID);

				DataTable dt = GeneralStore.Detail.LoadFundraiserProducts(this.pFundraiserID, false);

				rg_products.DataSource = dt;
				rg_products.DataBind();

				rg_products.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
				rg_products.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
				rg_products.MasterTableView.TableLayout = GridTableLayout.Fixed;
				//Rebind the grid.
				rg_products.MasterTableView.Rebind();

				rg_products.Focus();
			}

			if(e.CommandName.ToString().Equals("Update"))
			{
				// The save reads the form of the clicked item and writes to pProductID.
				bool result = UpdateFundraiserProduct(e.Item, rg_products, ctx);

				if(result)
				{
					//Form may be new, reset insert form
					if(e.Item.ItemIndex == -1)
					{
						e.Canceled = false;

						ListDictionary values = new ListDictionary();
						byte[] image = new byte[0];
						values["ProductImage"] = image;
						e.Item.OwnerTableView.InsertItem(values);
					}

					DataTable dtGrid = GeneralStore.Detail.LoadFundraiserProducts(this.pFundraiserID, false);
					rg_products.DataSource = dtGrid;
					rg_products.DataBind();
					rg_products.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
					rg_products.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
					rg_products.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

					if(e.Item.ItemIndex >= 0)
					{
						rg_products.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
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

				rg_products.Focus();
			}

			if(e.CommandName.Equals("Cancel"))
			{
				// Requires ProductImage to still be NULL as well, so a new product that already
				// had a photo uploaded is kept on cancel even if its other fields are blank.
				if(DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblName + " WHERE ProductName = '' AND Price = 0 AND Quantity = 0 AND ProductImage IS NULL AND ProductID = " + this.pProductID.ToString() + ";").Rows.Count > 0)
				{
					DeleteFundraiserProduct(this.pProductID);
				}

				if (e.Item.ItemIndex == -1)
				{
					//Reset insert form
					e.Canceled = false;
					ListDictionary values = new ListDictionary();
					byte[] image = new byte[0];

					values["ProductImage"] = image;
					e.Item.OwnerTableView.InsertItem(values);
				}

				DataTable dtGrid = GeneralStore.Detail.LoadFundraiserProducts(this.pFundraiserID, false);

				rg_products.DataSource = dtGrid;
				rg_products.DataBind();

				rg_products.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
				rg_products.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
				rg_products.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
				rg_products.MasterTableView.TableLayout = GridTableLayout.Fixed;
				//Rebind the grid.
				rg_products.MasterTableView.Rebind();

				rg_products.Focus();
			}
		}

		/// <summary>
		/// Same move-and-save algorithm as rg_fundraiser_RowDrop, applied to ProductID keys within
		/// pFundraiserID. The loader renumbers from 1, and the new order is saved under the
		/// FundraiserProducts selection.
		/// </summary>
		protected void rg_products_RowDrop(object sender, GridDragDropEventArgs e)
		{
			RadGrid rg_products = (RadGrid)sender;

			if(string.IsNullOrEmpty(e.HtmlElement) && e.DestDataItem != null
				&& e.DraggedItems[0].OwnerGridID == rg_products.ClientID)
			{
				//load list of current sort order resources
				IList<SortOrderList> sortOrderList = LoadCurrentFundraiserProductSortOrder(pFundraiserID);

				SortOrderList Destination = GetSortOrder(sortOrderList, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("ProductID").ToString()));
				int destinationIndex = sortOrderList.IndexOf(Destination);

				// adjust position
				if(e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
				{
					destinationIndex--;
				}
				if(e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
				{
					destinationIndex++;
				}

				List<SortOrderList> toMove = new List<SortOrderList>();
				int inventoryItemID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("ProductID").ToString());
				SortOrderList tmpProperty = GetSortOrder(sortOrderList, inventoryItemID); // the resource being moved
				if(tmpProperty != null)
				{
					toMove.Add(tmpProperty);
					int tempSortOrder = tmpProperty.SortOrder;
				}

				foreach(SortOrderList item in toMove)
				{
					sortOrderList.Remove(item);
					sortOrderList.Insert(destinationIndex, item);
				}
				SaveSortOrder(sortOrderList, (int)GeneralStore.GeneralStoreSortOrderSelection.FundraiserProducts);

				DataTable dt = GeneralStore.Detail.LoadFundraiserProducts(this.pFundraiserID, false);

				rg_products.DataSource = dt;
				rg_products.DataBind();

				//need to get the correct index per the page size, etc, in order to select the destination item
				int indexToSelect = destinationIndex - (rg_products.PageSize * rg_products.CurrentPageIndex);
				e.DestinationTableView.Items[indexToSelect].Selected = true;
			}

			// Runs on every drop event, including ignored ones, so the outer update panel always
			// refreshes.
			up_fundraisers.Update();
		}

		protected void rg_products_ItemDataBound(object sender, GridItemEventArgs e)
		{
			// A product name still blank from the seed shows "(blank)" in the Name column
			ShowBlankNamePlaceholder(e, "ProductName");

			GridItem item = e.Item;
			DataRowView parentRow = null;
			// The insert form's DataItem is a GridInsertionObject rather than a data row, so
			// parentRow stays null for it and for items without data.
			if(e.Item.DataItem != null && e.Item.DataItem.GetType() != typeof(GridInsertionObject))
			{
				parentRow = (DataRowView)e.Item.DataItem;
			}

			HiddenField hdn_product_id = (HiddenField)item.FindControl("hdn_product_id");

			// Show "Photo attached" only when this row actually has a saved photo
			PlaceHolder ph_newPhoto = (PlaceHolder)item.FindControl("ph_newPhoto");
			if(ph_newPhoto != null && parentRow != null)
			{
				// Shows "photo attached" when the stored image has a non-zero length; the cast
				// expects the column to come back as byte[].
				ph_newPhoto.Visible = ((byte[])parentRow["ProductImage"]).Length != 0;
			}

			// The hidden product ID field marks the edit template. Only then are the checkbox and
			// the nested add-on grid filled.
			if(hdn_product_id != null)
			{
				var cb_allow_custom_message = (CheckBox)item.FindControl("cb_allow_custom_message");
				var txt_allow_custom_message = (TextBox)item.FindControl("txt_allow_custom_message");
				// As in the fundraiser form, the hidden text must read "True" or "False", or
				// Convert.ToBoolean throws.
				cb_allow_custom_message.Checked = Convert.ToBoolean(txt_allow_custom_message.Text);

				//Fundraiser add-ons grid
				RadGrid tmpGrid = (RadGrid)item.FindControl("rg_add_on");
				// Add-ons are loaded for pProductID, not for this row's own key, so the Edit and
				// InitInsert commands must set pProductID before the rebind that reaches here.
				DataTable dtAttributes = GeneralStore.Detail.LoadFundraiserProductAddOns(this.pProductID, false);
				tmpGrid.DataSource = dtAttributes;
				tmpGrid.DataBind();
			}

			// Adds the delete confirmation to the delete button of each data row
			GridDataItem dataItem = e.Item as GridDataItem;
			if(dataItem != null)
			{
				ImageButton deleteButton = (ImageButton)((GridEditableItem)dataItem)["DeleteCommandColumn"].Controls[0];
				if(deleteButton != null)
				{
					deleteButton.Attributes.Add("OnClick", "return AreYouSureDelete()");
				}
			}

			GridEditableItem editItem = e.Item as GridEditableItem;
			if (editItem != null && editItem.IsInEditMode)
			{
				// Product name counter for the row being edited
				DataRowView row = editItem.DataItem as DataRowView;
				// Exits when the edit item has no data row, as in the insert form; this is the
				// method's last block, so nothing else is skipped.
				if (row == null) return;
				string productName = row["ProductName"]?.ToString() ?? string.Empty;
				int count = productName.Length;
				Label nameCount = editItem.FindControl("lbl_nameCharLeft") as Label;
				if (nameCount != null)
				{
					// A 12-character name shows "12/100 characters".
					nameCount.Text = $"{count}/100 characters";
				}
			}
		}

		protected void radUpload_item_FileUploaded(object sender, FileUploadedEventArgs e)
		{
			//This will allow for you to limit the number of megabytes uploaded to 1
			//Sizing of the image is handled within the item update product function
			if(this.totalBytes < MaxTotalBytes && e.File.ContentLength < MaxTotalBytes)
			{
				e.IsValid = true;
				totalBytes += e.File.ContentLength;

				// The verdict is mirrored into the session flag, so later requests can see whether
				// the last upload was accepted.
				IsRadAsyncValid = true;
			}
			else
			{
				e.IsValid = false;
				IsRadAsyncValid = false;
			}
		}

		#endregion

		#region Breadcrumbs

		protected void SetBreadcrumbs()
		{
			// Each row holds the link text and the inline script run on click; the repeater's
			// template reads the Breadcrumb and OnClick columns.
			DataTable dtBreadcrumb = new DataTable();
			dtBreadcrumb.Columns.Add("Breadcrumb", typeof(String));
			dtBreadcrumb.Columns.Add("OnClick", typeof(String));

			DataRow dr = dtBreadcrumb.NewRow();
			dr["Breadcrumb"] = "General Store";//Name of page
			// The relative paths climb from this page's folder: two levels up for the store
			// landing page, one level up for the products landing page.
			dr["OnClick"] = "window.location.href='../../general_store_landing.aspx';";
			dtBreadcrumb.Rows.Add(dr);

			dr = dtBreadcrumb.NewRow();
			dr["Breadcrumb"] = "Products";//Name of page
			dr["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
			dtBreadcrumb.Rows.Add(dr);

			dr = dtBreadcrumb.NewRow();
			dr["Breadcrumb"] = "Manage fundraisers";//Name of page
			dr["OnClick"] = "window.location.href='general_store_Fundraisers.aspx';";
			dtBreadcrumb.Rows.Add(dr);

			rpt_Breadcrumbs.DataSource = dtBreadcrumb;
			rpt_Breadcrumbs.DataBind();
		}

		#endregion

		protected void lb_remove_product_image_Click(object sender, EventArgs e)
		{
			//Removing the image and then updating the product with the deleted image
			GridItem item = (GridItem)((LinkButton)sender).NamingContainer;
			RadGrid rg = item.OwnerTableView.OwnerGrid;
			String tblString = "generalstore_fundraiser_products";
			// The image is cleared for pProductID, the product currently being edited, and not
			// looked up from the clicked row.
			DataAccess.RunNonQueryTransaction("UPDATE " + tblString + " SET " +
				"ProductImage = NULL , " +
				"UpdateDate = NOW() " +
				"WHERE ProductID = " + this.pProductID.ToString() + ";");

			DataTable dtGrid = GeneralStore.Detail.LoadFundraiserProducts(this.pFundraiserID, false);
			rg.DataSource = dtGrid;
			rg.DataBind();

			// After rebinding, the same row is put back in edit mode with the add and edit/delete
			// controls hidden, so the user stays in the product form.
			rg.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
			rg.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
			rg.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
			rg.MasterTableView.Items[item.ItemIndex].Edit = true;
			rg.MasterTableView.TableLayout = GridTableLayout.Fixed;
			//Rebind the grid.
			rg.MasterTableView.Rebind();

			rg.Focus();
			up_fundraisers.Update();
		}

        /// <summary>
        /// Registers a startup script on the update panel that shows the
        /// message in an alert and then focuses (and selects, where possible)
        /// the given control.
        /// </summary>
        private void RegisterAlertAndFocus(Control controlToFocus, string key, string message)
        {
            // JavaScriptStringEncode escapes quotes and line breaks, so the message stays inside
            // the single-quoted string literal below.
            string safeMessage = HttpUtility.JavaScriptStringEncode(message);
            string focusId = controlToFocus.ClientID;

            // setTimeout with 0 delays the focus until the alert has closed and the
            // partial-postback update has finished. The select() call runs only on elements that
            // have it, such as text inputs.
            string script = $@"
				alert('{safeMessage}');

				setTimeout(function () {{
				    var el = document.getElementById('{focusId}');
						if (el) {{
							el.focus();

						if (el.select) {{
							el.select();
						}}
					}}
			    }}, 0);
    ";

            // Registering against the UpdatePanel makes the script run after the asynchronous
            // postback that refreshes that panel. The key keeps one script per key per response,
            // and true wraps the code in script tags.
            ScriptManager.RegisterStartupScript(up_fundraisers, up_fundraisers.GetType(), key, script, true);
        }
	}
}
