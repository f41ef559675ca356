/*
 * Lets a user view, edit and export the room list stored in a table named for the current year and
 * building. On the first request, Page_Load chooses which district panel shows, records the edit
 * privilege in ViewState and binds the grid through LoadRooms. Every grid event calls LoadRooms
 * again to rebind. RowEditing opens a row and wires client-side integer checks, RowCancelingEdit
 * closes it, and RowUpdating writes changes only if the database row still matches the original
 * values held in the edited row. The export handler passes the full table to a shared export
 * routine through session values.
 */
using TelmeLio;
using System;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Web.Services;
using System.Data;
using ZENRETIXDocuments;
using System.Web.UI;

public partial class rooms : System.Web.UI.Page {
    
    //the edit_allowed gridview attribute is maintained across posts, this prevents a user starting a long edit but then needing to register again before the process completes.
    public bool edit_allowed
    {
        // The value lives in ViewState so it survives postbacks. It reads as false until it is
        // set, so the grid stays read-only unless the privilege check has stored true.
        get
        {
            if (this.ViewState["edit_allowed"] == null)
            {
                return false;   //not edit_allowed
            }
            else
            {
                return (bool)this.ViewState["edit_allowed"];
            }
        }
        set
        {
            this.ViewState["edit_allowed"] = value;
        }
    }



    protected void Page_Load(object sender, EventArgs e)
    {
        //create a postback trigger for the wizard. Needed if the user goes to the logical screen and then returns to this wizard page.
        ScriptManager scriptMan = ScriptManager.GetCurrent(Page);
        scriptMan.RegisterPostBackControl(btnExport);

        // Everything below runs only on the first request. Postbacks rely on ViewState and on the
        // rebinds done in the grid handlers.
        if (!Page.IsPostBack)
        {

            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                
            }
            else
            {

                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // The method returns here in this branch, so the privilege check and LoadRooms
                // below run only when the first branch was taken.
                return;
            }

            /////check if this user has edit_allowed privs to edit_allowed this data
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(1);

            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }
            
            LoadRooms();
            
        }  ///// do not process this when the screen reloads with post back info
    }  //////// end of load function


    protected void LoadRooms()
    {
        //will only pully in the records from the CURRENT building number and current district license year.

        var tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");

        // RoomNumber 0 is excluded from the grid, while the export below includes every row.
        DataTable dt_temp2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT RoomNumber , Room , Site , SocDistCapacity , Capacity FROM " + tableName + " WHERE RoomNumber <> 0;");
        // The first grid column is shown only to users whose edit privilege was stored as true.
        gv_rooms.Columns[0].Visible = edit_allowed;
        gv_rooms.DataSource = dt_temp2;  //fill grid with data
        gv_rooms.DataBind();

        // Column 3 is hidden unless the building's state reporting type is Clark. RowUpdating uses
        // the same Clark test to decide whether a Site edit is kept.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting != (short)SchoolSpecs.StateReportingTypes.Clark)
        {
            gv_rooms.Columns[3].Visible = false;
        }

        //highlight the grid row that was already updated by another user
        int grid_row = Convert.ToInt16(hdn_concurrency_grid_row.Value);
        if (grid_row >= 0)
        {
            gv_rooms.Rows[grid_row].BackColor = System.Drawing.Color.Red;
        }

        update_panel_rooms.Update();
    }  ////////// end of LoadData Function



	protected void gv_rooms_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // The grid is rebound after EditIndex is set so that the row renders its edit controls
        // before its text boxes are looked up.
        gv_rooms.EditIndex = e.NewEditIndex;
        LoadRooms();

        GridViewRow row = gv_rooms.Rows[gv_rooms.EditIndex];
        TextBox txt_room = (TextBox)row.FindControl("txt_room");
        TextBox txt_site = (TextBox)row.FindControl("txt_site");
        String clientID_site;
        clientID_site = txt_site.ClientID.ToString();
        // Each numeric box calls the page's IsNotRequiredIntegerTextBox on blur, passing its own
        // client ID so the script can find the box.
        txt_site.Attributes.Add("onblur", "return IsNotRequiredIntegerTextBox('" + clientID_site + "');");

        TextBox txt_SocDistCapacity = (TextBox)row.FindControl("txt_SocDistCapacity");
        String clientID_SocDistCapacity;
        clientID_SocDistCapacity = txt_SocDistCapacity.ClientID.ToString();
        txt_SocDistCapacity.Attributes.Add("onblur", "return IsNotRequiredIntegerTextBox('" + clientID_SocDistCapacity + "');");

        TextBox txt_Capacity = (TextBox)row.FindControl("txt_Capacity");
        String clientID_Capacity;
        clientID_Capacity = txt_Capacity.ClientID.ToString();
        txt_Capacity.Attributes.Add("onblur", "return IsNotRequiredIntegerTextBox('" + clientID_Capacity + "');");

        txt_room.Focus();
    }

    protected void gv_rooms_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow row = gv_rooms.Rows[gv_rooms.EditIndex];

        // Setting EditIndex to -1 leaves edit mode, and rebinding shows the row read-only again.
        gv_rooms.EditIndex = -1;
        LoadRooms();

    }


    protected void gv_rooms_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        var tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");

        GridViewRow row = gv_rooms.Rows[e.RowIndex];
        Int64 gv_rooms_row = (Int64)row.RowIndex;
        // The value is reset first so that a successful update clears any earlier red highlight on
        // the next bind.
        hdn_concurrency_grid_row.Value = "-1";

        String room_num = ((TextBox)row.FindControl("txt_room_number")).Text;
        // Round-tripping through Int64 normalises the number, e.g. "007" becomes "7", before it is
        // placed in the SQL text. A value that is not a number throws.
        room_num = Convert.ToInt64(room_num).ToString();

        String room_names = ((TextBox)row.FindControl("txt_room")).Text;
        String room_names_original = ((TextBox)row.FindControl("txt_room_original")).Text;

        String soc_dist_capacity = ((TextBox)row.FindControl("txt_SocDistCapacity")).Text;
        String soc_dist_capacity_original = ((TextBox)row.FindControl("txt_SocDistCapacity_original")).Text;

        String capacity = ((TextBox)row.FindControl("txt_Capacity")).Text;
        String capacity_original = ((TextBox)row.FindControl("txt_Capacity_original")).Text;

        // A non-empty name gets backslashes and single quotes doubled and is wrapped in quotes,
        // e.g. Kid's Lab becomes 'Kid''s Lab'. An empty name is written as SQL NULL.
        if (room_names != "")
        {
            room_names = room_names.Replace("\\", "\\\\");
            if (room_names.Contains("'"))
            {
                room_names = room_names.Replace("'", "''");
            }
            room_names = "'" + room_names + "'";
        }
        else
        {
            room_names = "NULL";
        }

       


        String site = ((TextBox)row.FindControl("txt_site_original")).Text;
        String site_new = ((TextBox)row.FindControl("txt_site")).Text;
        // Outside Clark reporting, the site is reset to its original value, so any Site edit is
        // discarded.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting != (short)SchoolSpecs.StateReportingTypes.Clark)
        {
            site_new = site;
        }

        //database
        DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT RoomNumber , Room , Site , SocDistCapacity , Capacity FROM " + tableName + " WHERE RoomNumber = " + room_num + ";");
        // The row is read fresh from the database. The update goes ahead only if Room, Site and
        // both capacities still equal the row's _original text boxes; a difference means another
        // user changed the row in the meantime.
        String room_names_db = dt_temp.Rows[0]["Room"].ToString();
        String site_db = dt_temp.Rows[0]["Site"].ToString();
        String soc_dist_capacity_db = dt_temp.Rows[0]["SocDistCapacity"].ToString();
        String capacity_db = dt_temp.Rows[0]["Capacity"].ToString();



        if ((room_names_original == room_names_db) &&
            (site == site_db) &&
            (soc_dist_capacity_original == soc_dist_capacity_db) &&
            (capacity_original == capacity_db))
        {
                // Empty numeric fields become NULL. The others are normalised through Int64 in the
                // same way as the room number.
                if (site_new == "")
                {
                    site_new = "NULL";
                }
                else
                {
                    site_new = Convert.ToInt64(site_new).ToString();
                }

                if (soc_dist_capacity == "")
                {
                soc_dist_capacity = "NULL";
                }
                else
                {
                    soc_dist_capacity = Convert.ToInt64(soc_dist_capacity).ToString();
                }

                if (capacity == "")
                {
                    capacity = "NULL";
                }
                else
                {
                    capacity = Convert.ToInt64(capacity).ToString();
                }
                DataAccess.RunNonQueryTransaction(
                        "UPDATE " + tableName + " SET " +
                         "Room = " + room_names + " , " +
                         "Site = " + site_new + ", " +
                         "SocDistCapacity = " + soc_dist_capacity + ", " +
                         "Capacity = " + capacity + " " +
                         "WHERE RoomNumber = " + room_num + ";");
        }
        else
        {
            // On a mismatch the user gets an alert, and the row index is kept for LoadRooms to
            // highlight. The grid leaves edit mode without writing anything.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            hdn_concurrency_grid_row.Value = gv_rooms_row.ToString();

            gv_rooms.EditIndex = -1;
            LoadRooms();
            return;
        }

      


        // After a successful write the grid leaves edit mode and is rebound, so it shows the saved
        // values.
        gv_rooms.EditIndex = -1;
        LoadRooms();

        update_panel_rooms.Update();        

    }   ///// end of updating


    protected void btn_export_Click(object sender, EventArgs e)
    {

        //CSV file
        Session["ExportFileName"] = "Rooms.csv";
        Session["ExportFileDelimiter"] = ",";


        var tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");

        // Unlike LoadRooms, this query has no RoomNumber filter, so room 0 is exported too.
        System.Data.DataTable dt_temp2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT RoomNumber , Room , Site , SocDistCapacity , Capacity FROM " + tableName + ";");
        Session["ExportFileDataTable"] = dt_temp2;

        Session["ExportFileHeaderRowCount"] = "0";
        // The export routine is called only after all four session values are set: the file name,
        // the comma delimiter, the data table and a header row count of 0.
        PrireTia.Common.ExportFile_To_Text();
    }

}
