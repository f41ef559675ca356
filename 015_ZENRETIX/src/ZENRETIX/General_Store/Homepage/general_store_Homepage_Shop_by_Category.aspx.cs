/*
 * Serves an admin grid of store categories. Each row can be edited to toggle whether the category
 * is displayed and shown on the homepage, or to upload a category image, and rows can be dragged
 * to reorder them. The first request binds the breadcrumbs and the grid; later requests arrive as
 * grid commands, row drops or upload events. Reordering and saving both rebuild a 1-based order
 * list from generalstore_categories, pass it to SaveSortOrder under the Category selection, and
 * then rebind the grid. Upload acceptance is tracked in a per-request byte total and a session
 * flag.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Net.Security;
using System.Data.SqlClient;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Imaging;
using Image = System.Drawing.Image;
using Telerik.Web.UI;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace ZENRETIX.General_Store.Homepage
{
    public partial class general_store_Homepage_Shop_by_Category : System.Web.UI.Page
    {
        #region - Attributes -

        /// <summary>
        /// Upload cap of 1048576 bytes (1024 × 1024), applied both to each single file and to the
        /// running total in totalBytes.
        /// </summary>
        private const int MaxTotalBytes = 1048576;
        /// <summary>
        /// Instance field, so it starts at zero on every request because Web Forms builds a new
        /// page object per request; the total only accumulates across files uploaded in the same
        /// request.
        /// </summary>
        private long totalBytes;

        /// <summary>
        /// Members take the default values 0, 1, 2 and so on, and SaveSortOrder receives the
        /// number, so Category is passed as 2; inserting or reordering members above a used one
        /// changes the number sent.
        /// </summary>
        public enum GeneralStoreSortOrderSelection : int
        {
            InventoryItem,
            Attribute,
            Category,
            Collections,
            Pricing,
            Photos,
            Brands,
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
        };
        /// <summary>
        /// Backed by Session, so it outlives the request and is shared with any page using the same
        /// key; the getter seeds true on first read, so an untouched session counts as valid.
        /// </summary>
        public bool IsRadAsyncValid
        {
            get
            {
                if (Session["IsRadAsyncValid"] == null)
                {
                    Session["IsRadAsyncValid"] = true;
                }
                return System.Convert.ToBoolean(Session["IsRadAsyncValid"].ToString());
            }
            set
            {
                Session["IsRadAsyncValid"] = value;
            }

        }

        #endregion

        #region  ~~~~ MAIN ~~~~

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding happens only on the first request; postbacks keep the grid from view state
            // until a handler rebinds it.
            if (this.Page.IsPostBack == false)
            {
                SetBreadcrumbs();
                DisplayCategories();
            }
        }

        #endregion

        #region ~~ PRODUCT CATEGORIES ~~

        protected void rg_categories_ItemCommand(object sender, GridCommandEventArgs e)
        {
            //Edit
            if (e.CommandName.ToString().Equals("Edit"))
            {
                // The grid is rebound first so its items line up with fresh data, then the row at
                // the clicked index is flagged for edit and a second Rebind renders it in edit
                // mode; hiding the edit column keeps other rows from entering edit at the same
                // time.
                DisplayCategories();

                //Changes Values
                rg_categories.MasterTableView.GetColumn("EditCommandColumn").Visible = false;

                rg_categories.MasterTableView.Items[e.Item.ItemIndex].Edit = true;

                rg_categories.MasterTableView.TableLayout = GridTableLayout.Auto;

                rg_categories.MasterTableView.Rebind();
            }

            //Update
            if (e.CommandName.ToString().Equals("Update"))
            {
                // UpdateCategory saves and rebinds on its own, so this branch only restores the
                // edit column hidden when editing began.
                UpdateCategory(e.Item);
                rg_categories.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            }

            //Cancel
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                // Cancel discards the edit by rebinding from the database without saving, then
                // restores the edit column.
                DisplayCategories();

                //Changes Values
                rg_categories.MasterTableView.GetColumn("EditCommandColumn").Visible = true;

                rg_categories.MasterTableView.TableLayout = GridTableLayout.Auto;

                rg_categories.MasterTableView.Rebind();
            }

        }

        protected void DisplayCategories()
        {
            DataTable dt = IxlaRex.GeneralStore.Detail.LoadCategories(false, false);

            IxlaRex.GeneralStore.Detail.LoadCategories(true, true);

            rg_categories.DataSource = dt;
            rg_categories.DataBind();

            // Calling Update on the UpdatePanel pushes the rebound grid to the browser during a
            // partial postback.
            up_panel.Update();
        }

        protected void rg_categories_RowDrop(object sender, GridDragDropEventArgs e)
        {
            // Proceeds only when the drop landed on a grid row (no HTML element target and a
            // destination item exists) and the dragged row came from this same grid; any other
            // drop is ignored.
            if (string.IsNullOrEmpty(e.HtmlElement) &&
                e.DestDataItem != null &&
                ((GridDataItem)e.DraggedItems[0]).OwnerGridID == this.rg_categories.ClientID)
            //Check to see whether the user has performed an actual drop or has dragged an item outside of a specified group
            {
                // The order list covers every category, not just the current page, in the order
                // the query returns them: displayed ones first, then by stored SortOrder.
                IList<IxlaRex.GeneralStore.SortOrderList> diLMatrix = LoadCurrentCategorySortOrder();

                IxlaRex.GeneralStore.SortOrderList sortDiL2 = IxlaRex.GeneralStore.GetSortOrder(diLMatrix, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("CategoryID").ToString()));
                // Zero-based index of the destination category within the full list, the insertion
                // point before adjustment.
                int position2 = diLMatrix.IndexOf(sortDiL2);//This is where its put
                
                //MAKE DIRECTIONAL -> changing position2 from below to put directionality based on whether its bottom or top
                if (e.DropPosition == GridItemDropPosition.Below && ((GridEditableItem)e.DestDataItem).ItemIndex > ((GridEditableItem)e.DraggedItems[0]).ItemIndex)
                {
                    position2--;
                }

                if (e.DropPosition == GridItemDropPosition.Above && ((GridEditableItem)e.DestDataItem).ItemIndex < ((GridEditableItem)e.DraggedItems[0]).ItemIndex)
                {
                    position2++;
                }


                int currentCategoryID = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("CategoryID").ToString());

                IxlaRex.GeneralStore.SortOrderList sortDiL = IxlaRex.GeneralStore.GetSortOrder(diLMatrix, currentCategoryID);

                
                // Holds at most the one dragged entry; if its category is missing from the list,
                // nothing moves, yet the unchanged list is still saved below.
                List<IxlaRex.GeneralStore.SortOrderList> objIndexList = new List<IxlaRex.GeneralStore.SortOrderList>();
                if (sortDiL != null)
                {
                    objIndexList.Add(sortDiL);
                }
                
                foreach (IxlaRex.GeneralStore.SortOrderList s in objIndexList)
                {
                    
                    // Removing first shifts every later entry down by one, so position2 applies to
                    // the shortened list; with A,B,C,D,E, moving B with position2 3 yields
                    // A,C,D,B,E.
                    diLMatrix.Remove(s);
                    diLMatrix.Insert(position2, s);
                    
                }

                // The whole reordered list is saved, so every category receives its new place, not
                // only the moved one.
                IxlaRex.GeneralStore.SaveSortOrder(diLMatrix, Convert.ToInt16(GeneralStoreSortOrderSelection.Category));

                DisplayCategories();

                // Turns the full-list index into an index on the current grid page: with PageSize
                // 10 on page index 2, position2 25 selects item 5.
                int positionAdjustment = position2 - rg_categories.PageSize * rg_categories.CurrentPageIndex;
                e.DestinationTableView.Items[positionAdjustment].Selected = true;
            }
        }

     
        
        /// <summary>
        /// Static so UpdateCategory and the drop handler can share it. Numbers every category 1, 2,
        /// 3 and so on by its position in the query result, ignoring the stored values, so stored
        /// orders 3, 7, 7 become 1, 2, 3; an empty table yields an empty list.
        /// </summary>
        public static IList<IxlaRex.GeneralStore.SortOrderList> LoadCurrentCategorySortOrder()
        {
            string tableName = "generalstore_categories";

            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SortOrder , CategoryID FROM " + tableName + " ORDER BY IsDisplayed DESC, SortOrder;");

            List<IxlaRex.GeneralStore.SortOrderList> diLMatrix = new List<IxlaRex.GeneralStore.SortOrderList>();

            if (dt2.Rows.Count > 0)
            {
                int count = 1;

                foreach (DataRow dr in dt2.Rows)
                {
                    IxlaRex.GeneralStore.SortOrderList add = new IxlaRex.GeneralStore.SortOrderList();

                    add.categoryID = Convert.ToInt32(dr["CategoryID"]);
                    add.SortOrder = count;

                    diLMatrix.Add(add);
                    count++;
                }
            }

            return diLMatrix;
        }

        /// <summary>
        /// Saves the row in edit mode: reads the category ID and both checkboxes from the row's
        /// template controls, stores an uploaded image if one was sent, writes the two flags,
        /// renumbers the sort order and rebinds the grid.
        /// </summary>
        protected void UpdateCategory(GridItem itemRow)
        {
            string tableName = "generalstore_categories";

            //Specifics
            HiddenField hdn = (HiddenField)itemRow.FindControl("hdn_category_id");
            CheckBox checkIsDisplayed = (CheckBox)itemRow.FindControl("cb_is_displayed");
            CheckBox checkIsHomepage = (CheckBox)itemRow.FindControl("cb_IsShownOnHomepage");

            // Convert.ToInt16 limits IDs to 32767; a larger hidden value throws OverflowException
            // before anything is saved.
            int categoryID = Convert.ToInt16(hdn.Value);
            bool isDisplayed = Convert.ToBoolean(checkIsDisplayed.Checked);
            bool isHomepage = Convert.ToBoolean(checkIsHomepage.Checked);

            // A hidden category cannot stay on the homepage: unchecking displayed while homepage
            // is checked saves both as false.
            if (isDisplayed == false)
            {
                isHomepage = false;
            }

            RadAsyncUpload uploadImage = (RadAsyncUpload)itemRow.FindControl("radUpload_category_image");
            byte[] itemImage = new byte[] { };
            // Only the first uploaded file is used, and an empty stream leaves the stored image as
            // it was.
            if (uploadImage.UploadedFiles.Count > 0)
            {
                UploadedFile uploadedFile;

                uploadedFile = uploadImage.UploadedFiles[0];

                if (uploadedFile.InputStream.Length > 0)
                {
                    itemImage = new byte[uploadedFile.InputStream.Length];
                    uploadedFile.InputStream.Read(itemImage, 0, (int)uploadedFile.InputStream.Length);
                    // The read bytes pass through ResizeUploadedImagesMaxMBs with 1, and its
                    // result replaces the buffer before saving.
                    itemImage = GalvoNor.Graphics_Utilities.ResizeUploadedImagesMaxMBs(itemImage, 1);

                    //Save Image
                    MySqlCommand cmd = new MySqlCommand();
                    // The image is bound as a parameter; the ID is an integer, so the text
                    // concatenated into the statement is digits only.
                    cmd.CommandText = "UPDATE " + tableName + " SET CategoryImage = @CategoryImage WHERE CategoryID = " + categoryID.ToString() + ";";
                    cmd.Parameters.AddWithValue("@CategoryImage", itemImage);
                    TelmeLio.DataAccess.SendMySQLCommand(cmd);

                }
            }

            //Save To Database
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET IsDisplayed = " + isDisplayed.ToString() + " , IsShownOnHomepage = " + isHomepage.ToString() + " WHERE CategoryID = " + categoryID.ToString() + ";");

            // IsDisplayed is the first sort key in LoadCurrentCategorySortOrder, so after the
            // flags are written, the order list is rebuilt and saved to renumber categories that
            // moved between the displayed and hidden groups.
            IxlaRex.GeneralStore.SaveSortOrder(general_store_Homepage_Shop_by_Category.LoadCurrentCategorySortOrder(), Convert.ToInt16(GeneralStoreSortOrderSelection.Category));


            DisplayCategories();
        }

        /// <summary>
        /// Accepts a file when the total so far and the file itself are each under the cap. The
        /// total is checked before adding, so it can pass the cap once: with 900000 bytes counted,
        /// a 500000-byte file is accepted, the total becomes 1400000, and every later file in the
        /// request is rejected. The outcome is also copied to the session flag.
        /// </summary>
        protected void radUpload_item_FileUploaded(object sender, Telerik.Web.UI.FileUploadedEventArgs e)
        {
            if ((totalBytes < MaxTotalBytes) && (e.File.ContentLength < MaxTotalBytes))
            {
                e.IsValid = true;
                totalBytes += e.File.ContentLength;
                IsRadAsyncValid = true;
            }
            else
            {
                e.IsValid = false;
                IsRadAsyncValid = false;
            }
        }

        #endregion

        #region ~~ SUPPORTING METHODS ~~

        /// <summary>
        /// Builds the three-level trail as a two-column table for the repeater; each OnClick is
        /// client-side script that navigates to its page.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            //Clear
            DataTable dt = new DataTable();

            dt.Columns.Add(new DataColumn("Breadcrumb", typeof(string)));
            dt.Columns.Add(new DataColumn("OnClick", typeof(string)));

            DataRow dr;

            //One
            dr = dt.NewRow();
            dr["Breadcrumb"] = "General Store";
            dr["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dt.Rows.Add(dr);

            //Two
            dr = dt.NewRow();
            dr["Breadcrumb"] = "Homepage configuration";
            dr["OnClick"] = "window.location.href='general_store_Homepage_landing.aspx';";
            dt.Rows.Add(dr);

            //Three
            dr = dt.NewRow();
            dr["Breadcrumb"] = "Shop by category";
            dr["OnClick"] = "window.location.href='general_store_Homepage_Shop_by_Category.aspx';";
            dt.Rows.Add(dr);

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }

        /// <summary>
        /// Runs for each bound row; only a row in edit mode gets its homepage checkbox and photo
        /// placeholder adjusted.
        /// </summary>
        protected void rg_categories_ItemDataBound(object sender, GridItemEventArgs e)
        {

            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {

                DataRowView drv = (DataRowView)e.Item.DataItem;
                CheckBox cb_IsShownOnHomepage = e.Item.FindControl("cb_IsShownOnHomepage") as CheckBox;
                PlaceHolder ph_newPhoto = (PlaceHolder)e.Item.FindControl("ph_newPhoto");

                // An unchecked homepage box is disabled once LoadCategories(false, true) returns
                // four or more rows; a box already checked stays enabled so it can still be
                // cleared.
                if (cb_IsShownOnHomepage.Checked == false && IxlaRex.GeneralStore.Detail.LoadCategories(false, true).Rows.Count >= 4)
                {
                    cb_IsShownOnHomepage.Enabled = false;
                }

                if (ph_newPhoto != null)
                {
                    // The current-photo placeholder shows only when the row's CategoryImage bytes
                    // are non-empty; the cast expects the column to hold a byte array.
                    ph_newPhoto.Visible = ((byte[])drv["CategoryImage"]).Length > 0;
                }
                

            }
        }


        #endregion
    }
}
