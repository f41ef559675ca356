using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using GalmeNia;
using IxlaRex;
using Telerik.Web.UI;
using TelmeLio;

namespace ZENRETIX
{
    public class general_store_Events_types : System.Web.UI.Page
    {
        protected Repeater rpt_Breadcrumbs;
        protected Label lbl_page_title;
        protected Label lbl_note;
        protected HtmlTable table_types;
        protected RadGrid rg_event_types;
        protected progress ucProgress;

        public int pTypeID
        {
            get
            {
                return ViewState["pTypeID"] == null
                    ? 0
                    : (int)ViewState["pTypeID"];
            }
            set { ViewState["pTypeID"] = value; }
        }

        // updates the sort order based on the newSortOrderList that was put together during row drop
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList)
        {
            int sortOrder = 1;
            string qryText = "";
            foreach (SortOrderList item in newSortOrderList)
            {
                qryText += "UPDATE generalstore_event_types SET SortOrder = " + sortOrder.ToString() +
                           " WHERE TypeID = " + item.TypeID.ToString() + ";";
                sortOrder++;
            }
            if (qryText.Length > 0)
            {
                DataAccess.RunNonQueryTransaction(qryText);
            }
        }

        // Finds the entry for one type in the sort order list
        // Used for matching up the rows when sorting
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
        {
            foreach (SortOrderList item in ordersToSearchIn)
            {
                if (item.TypeID == itemID)
                {
                    return item;
                }
            }
            return null;
        }


        #region grid handling

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                SetBreadcrumbs();
                bool type_dependent = false;

                rg_event_types.DataSource = IxlaRex.GeneralStore.Detail.LoadEventTypes(type_dependent);
                rg_event_types.DataBind();
            }
        }

        // the command actions are derived from here
        protected void rg_event_types_ItemCommand(object sender, GridCommandEventArgs e)
        {
            // user click add new
            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                LoadEventTypes(true);

                // turn off and hide grid buttons
                rg_event_types.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_event_types.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_event_types.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_event_types.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_event_types.MasterTableView.Rebind();
            }

            // user clicks Edit
            if (e.CommandName.ToString().Equals("Edit"))
            {
                // get the id so we can make this editable
                pTypeID = Convert.ToInt32(rg_event_types.MasterTableView.DataKeyValues[e.Item.ItemIndex]["TypeID"]);
                // just us the generic loadevents sub
                LoadEventTypes(false);

                rg_event_types.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_event_types.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                ((GridDataItem)(rg_event_types.MasterTableView.Items[e.Item.ItemIndex])).Edit = true;
                rg_event_types.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_event_types.MasterTableView.Rebind();
            }

            // user clicks Delete
            if (e.CommandName.ToString().Equals("Delete"))
            {
                // get the id we are deleting
                int id = Convert.ToInt32(rg_event_types.MasterTableView.DataKeyValues[e.Item.ItemIndex]["TypeID"]);
                DeleteEventTypes(id);
                LoadEventTypes(false);
                //User may have used the Delete button but his action may have been cancelled by a type-dependency alert in DeleteEventTypes
                //so we can't assume that normal delete visibility is now what he wants to see
                rg_event_types.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_event_types.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_event_types.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_event_types.MasterTableView.Rebind();
            }

            // user clicks Update after Edit
            if (e.CommandName.ToString().Equals("Update"))
            {
                //if all went well
                if (UpdateEventTypes(e.Item))
                {
                    //reload and turn on/off buttons
                    LoadEventTypes(false);
                    rg_event_types.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_event_types.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_event_types.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    if (e.Item.ItemIndex >= 0)
                    {
                        ((GridDataItem)(rg_event_types.MasterTableView.Items[e.Item.ItemIndex])).Edit = false;
                    }
                    else
                    {
                        e.Item.Edit = false;
                    }
                    rg_event_types.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rg_event_types.MasterTableView.Rebind();
                }
                else
                {
                    e.Canceled = true;
                }
            }

            // user clicks Cancel after Edit
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                string table_name = "generalstore_event_types";

                //check to see if this is a new row and empty.. if so.. delete it.
                //cuz otherwise we have a blank row to show.. weird.
                string qry = "SELECT TypeName FROM " + table_name + " WHERE TypeID = " + pTypeID.ToString() + ";";
                DataTable dt = DataAccess.RunSqlQuerywithDataTable(qry);
                string type_name = dt.Rows[0]["TypeName"].ToString();
                if (type_name == "")
                {
                    qry = "DELETE FROM " + table_name + " WHERE TypeID = " + pTypeID.ToString() + ";";
                    DataAccess.RunNonQueryTransaction(qry);
                }

                LoadEventTypes(false);
                rg_event_types.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_event_types.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_event_types.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_event_types.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_event_types.MasterTableView.Rebind();
            }
        }

        // user drops a draggableview item into a row
        protected void rg_event_types_RowDrop(object sender, GridDragDropEventArgs e)
        {
            if (string.IsNullOrEmpty(e.HtmlElement))
            {
                if (e.DestDataItem != null && e.DraggedItems[0].OwnerGridID == rg_event_types.ClientID)
                {
                    // get current dropdownlist sort order
                    IList<SortOrderList> newSortOrderList = LoadCurrentEventTypesSortOrder();
                    // get the order of the row you dropped the draggable row over
                    SortOrderList item = GetOrder(newSortOrderList,
                                                  Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("TypeID").
                                                      ToString()));
                    // get the row index of the destination row user dropped
                    int destinationIndexInNewSortOrderList = newSortOrderList.IndexOf(item);
                    // I think if I don't put this here it reverses the record you are updating's position

                    if ((e.DropPosition == GridItemDropPosition.Above) &&
                        (((GridItem)e.DestDataItem).ItemIndex > ((GridItem)e.DraggedItems[0]).ItemIndex))
                    {
                        destinationIndexInNewSortOrderList--;
                    }
                    if ((e.DropPosition == GridItemDropPosition.Below) &&
                        (((GridItem)e.DestDataItem).ItemIndex < ((GridItem)e.DraggedItems[0]).ItemIndex))
                    {
                        destinationIndexInNewSortOrderList++;
                    }


                    // now that we know where to put the row draggableview row set the 
                    // pulldown sort order
                    List<SortOrderList> pulldownToDestIndex = new List<SortOrderList>();

                    int id =
                        Convert.ToInt32(
                            ((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("TypeID").ToString());
                    item = GetOrder(newSortOrderList, id);
                    if (item != null)
                    {
                        pulldownToDestIndex.Add(item);
                    }

                    foreach (SortOrderList item2 in pulldownToDestIndex)
                    {
                        newSortOrderList.Remove(item2);
                        newSortOrderList.Insert(destinationIndexInNewSortOrderList, item2);
                    }
                    SaveSortOrder(newSortOrderList);
                    LoadEventTypes(false);
                    int page_index_offset = destinationIndexInNewSortOrderList -
                                            (rg_event_types.PageSize * rg_event_types.CurrentPageIndex);
                    ((GridItem)e.DestinationTableView.Items[page_index_offset]).Selected = true;
                }
            }
        }

        #endregion

        #region sub library

        //reloads all the event data, used generally after any sort ofa  database action for first load in page_load
        protected void LoadEventTypes(bool add_row)
        {
            string table_name = "generalstore_event_types";

            DataTable dt_eventTypes = IxlaRex.GeneralStore.Detail.LoadEventTypes(false);
            rg_event_types.DataSource = dt_eventTypes;
            rg_event_types.DataBind();

            rg_event_types.MasterTableView.Rebind();

            if (add_row == true)
            {
                //Insert new item
                // counts the current rows and adds +1, the new number will be the higest
                // # and will be sorted at the bottem of the table
                int current_Sortorder = Convert.ToInt16(dt_eventTypes.Rows.Count + 1);

                bool is_displayed = true;

                string qry = "INSERT INTO " + table_name + "(TypeName , IsDisplayed , SortOrder) VALUES ( '' , " + is_displayed.ToString() + ", " + current_Sortorder.ToString() + ");";

                pTypeID = DataAccess.RunInsertTranReturnIdentity(qry);
                rg_event_types.EditIndexes.Clear();

                rg_event_types.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_event_types.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_event_types.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_event_types.MasterTableView.Rebind();
            }
        }

        protected void DeleteEventTypes(int type_id)
        {
            string table_name = "generalstore_event";
            string events_listing_table = "generalstore_event_types";
            string qry = "SELECT * FROM " + table_name + " WHERE TypeID = " + type_id.ToString() + ";";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(qry);

            if (dt.Rows.Count == 0)
            {
                //checks for dependency on delete of TypeId, and removes the old row otherwise
                qry = "DELETE FROM " + events_listing_table + " WHERE TypeID = " + type_id.ToString() + ";";

                DataAccess.RunNonQueryTransaction(qry);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "UsedScript",
                                                        "<script language='javascript'>" +
                                                        "alert('This type cannot be deleted because it is assigned to at least one event. Remove this type from all events in order to delete it.'); </script>",
                                                        false);
                return;
            }
            LoadEventTypes(false);
        }

        //this is the update to a type: its name and whether it is displayed
        //notice theuse of sortord
        protected bool UpdateEventTypes(GridItem itemRow)
        {
            string table_name = "generalstore_event_types";
            string table_name_dependent = "generalstore_event";
            int tmp_type_id = pTypeID; // get the current typeID from viewstate.


            TextBox txt_type_name = (TextBox)itemRow.FindControl("txt_type_name");
            string type_name = txt_type_name.Text;

            bool is_displayed = ((CheckBox)itemRow.FindControl("cb_is_displayed")).Checked;

            //Validations Go HERE
            if (type_name.Trim() != "")
            {
                type_name = Common_thread_safe.StringCleaner(type_name);

                string qry = "SELECT * FROM " + table_name + " WHERE TypeName = '" + type_name +
                                 "' AND TypeID <> " +
                                 tmp_type_id.ToString() + ";"; // checks for duplicate types provided name is present
                DataTable dt = DataAccess.RunSqlQuerywithDataTable(qry);

                string qry_dependent = "SELECT * FROM " + table_name_dependent + " WHERE TypeID = " + tmp_type_id.ToString() + ";"; // checks for type Id TO MAKE IT HIDDEN VIA THE CHECKme BOX
                DataTable dt_dependent = DataAccess.RunSqlQuerywithDataTable(qry_dependent);

                if ((dt.Rows.Count == 0) && (dt_dependent.Rows.Count == 0)) // if these conditions are met.. do the damn update
                {
                    qry = "UPDATE " + table_name + " SET TypeName = '" + type_name + "' , IsDisplayed = " + is_displayed.ToString() + " WHERE TypeID = " + tmp_type_id.ToString() + ";";
                    DataAccess.RunNonQueryTransaction(qry);
                }
                else
                {
                    if (dt.Rows.Count > 0) // if theres a name match of equal name
                    {
                        ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "duplicateScript",
                                                        "<script language='javascript'>" +
                                                        "alert('A type with this name already exists. Enter a unique name for this type.'); </script>",
                                                        false);
                    }
                    if (dt_dependent.Rows.Count > 0) // if theres a dependent table value equal to the primary table typeID
                    {
                        ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "UsedScript",
                                                        "<script language='javascript'>" +
                                                        "alert('This type cannot be hidden because it is assigned to at least one event. Remove this type from all events in order to hide it.'); </script>",
                                                        false);
                    }

                    txt_type_name.Focus();
                    itemRow.Edit = true;
                    return false;

                }
            }
            else
            {
                string qry = "SELECT TypeName FROM " + table_name + " WHERE TypeID = " + tmp_type_id.ToString() + ";";
                DataTable dt = DataAccess.RunSqlQuerywithDataTable(qry);

                string current_type_name = dt.Rows[0]["TypeName"].ToString();

                if (current_type_name == "")
                {
                    qry = "DELETE FROM " + table_name + " WHERE TypeID = " + tmp_type_id.ToString() + ";";
                    DataAccess.RunNonQueryTransaction(qry);
                }

                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "BlankTypeNameScript",
                                                        "<script language='javascript'>" +
                                                        "alert('Enter a name for this type.'); </script>",
                                                        false);
                txt_type_name.Focus();
                itemRow.Edit = true;
                return false;
            }


            IList<SortOrderList> newSortOrderList = LoadCurrentEventTypesSortOrder();

            SaveSortOrder(newSortOrderList);

            return true;
        }

        //list builder for drag and drop functions
        public class SortOrderList
        {
            public int SortOrder;
            public int TypeID;
        }

        // for setting drag and drop sortorder
        public static IList<SortOrderList> LoadCurrentEventTypesSortOrder()
        {
            string table_name = "generalstore_event_types";
            string qry = "SELECT SortOrder , TypeID FROM " + table_name + " ORDER BY SortOrder;";
            DataTable dt_staff_positions = DataAccess.RunSqlQuerywithDataTable(qry);
            List<SortOrderList> positionList = new List<SortOrderList>();
            if (dt_staff_positions.Rows.Count > 0)
            {
                int incrementer = 1;
                foreach (DataRow item in dt_staff_positions.Rows)
                {
                    SortOrderList tmp_list = new SortOrderList();
                    tmp_list.TypeID = Convert.ToInt32(item["TypeID"]);
                    tmp_list.SortOrder = incrementer;
                    positionList.Add(tmp_list);
                    incrementer++;
                }
            }

            return positionList;
        }
        #endregion

        #region js functions and loading of data controls
        // called on each row bind
        protected void rg_event_types_ItemDataBound(object sender, GridItemEventArgs e)
        {


            GridDataItem dataBoundItem = e.Item as GridDataItem;

            // Each time a row is bound you check to see if it's a GridDataItem (and not an
            // alternating item, header, or footer row, etc.).
            if (dataBoundItem != null)
            {
                ImageButton imageButtonDelete =
                        (ImageButton)(((GridEditableItem)dataBoundItem)["DeleteCommandColumn"].Controls[0]);

                // Here's where the client-side click event is created for the delete button
                // so the "are you sure" confirm is generated for every edit-able button.
                if (imageButtonDelete != null)
                {
                    imageButtonDelete.Attributes.Add("OnClick",
                                                "return AreYouSureDelete()");

                }
            }

            // here we are checking to see if any edit - able Items are being instantiated
            // if any are it is EDIT mode.. so we find the CONTROL's ID and do something
            // specific to that row
            GridEditableItem editedItem = e.Item as GridEditableItem;
            if (editedItem != null)
            {
                TextBox txt_source_field = (TextBox)(editedItem.FindControl("txt_type_name"));
                if (txt_source_field != null)
                {
                    txt_source_field.Focus();
                }
            }
        }

        // sets the breadcrumbs
        protected void SetBreadcrumbs()
        {
            DataTable dt = new DataTable();


            dt.Columns.Add("Breadcrumb", typeof(string));
            dt.Columns.Add("OnClick", typeof(string));


            DataRow breadcrumb = dt.NewRow();
            breadcrumb["Breadcrumb"] = "General Store";
            breadcrumb["OnClick"] = "window.location.href='../../general_store_landing.aspx';";

            dt.Rows.Add(breadcrumb);

            DataRow breadcrumb0 = dt.NewRow();
            breadcrumb0["Breadcrumb"] = "Products";
            breadcrumb0["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
            dt.Rows.Add(breadcrumb0);



            DataRow breadcrumb1 = dt.NewRow();
            breadcrumb1["Breadcrumb"] = "Event types";
            breadcrumb1["OnClick"] = "window.location.href='general_store_Events_types.aspx';";
            dt.Rows.Add(breadcrumb1);

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }
        #endregion
    }
}
