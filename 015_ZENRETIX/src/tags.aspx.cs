/*
 * Maintains the year-specific tag list. First load redirects users who lack the required
 * privilege, shows either the district notice or the grid, and stores in view state whether
 * editing is allowed. LoadTags rebinds the grid from the database after every change and paints
 * red the row index held in a hidden field. Update and delete compare each row's originally loaded
 * tag text with the database's current text, and they write only when the two match. Otherwise the
 * row index is saved for highlighting. Deletion also requires that no student record still uses
 * the tag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using GalmeNia;
using TelmeLio;

public partial class tags : System.Web.UI.Page
{
    /// <summary>
    /// Kept in view state so it survives postbacks; reads false until it has been set.
    /// </summary>
    public Boolean edit_allowed
    {
        set { this.ViewState["edit_allowed"] = value; }
        get
        {
            if (this.ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (bool)this.ViewState["edit_allowed"];
            }
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnExport);

        if (!this.Page.IsPostBack)
        {
            // A user whose UserID is -1 skips this privilege check entirely.
            if ((CurrentUserSettings.GetCurrentUserSettings().UserID != -1) && (!CurrentUserSettings.GetCurrentUserPriv(18)))
            {
                Response.Redirect("~/NotAuth.aspx");
                return;
            }
            
            if (Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }
            else
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            // Set once on first load; LoadTags uses it to show or hide the grid's first column.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(1);
            if (!edit_allowed) { lbl_Read_Only.Visible = true; }
            LoadTags();
            return;

            
        }
    }
    protected void LoadTags()
    {
        string tag_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        DataTable dt_pg = new DataTable();
        dt_pg = DataAccess.RunSqlQuerywithDataTable("SELECT TagNumber , Tag FROM " + tag_table + ";");

        gv_tags.Columns[0].Visible = edit_allowed;
        gv_tags.DataSource = dt_pg;
        gv_tags.DataBind();

        // The hidden value must parse as a 16-bit integer. A negative value means no highlight;
        // otherwise that row of the freshly bound grid is painted red.
        int grid_row = Convert.ToInt16(hdn_concurrency_grid_row.Value);//The index of the row as it will be irregardless of paging.
        if (grid_row >= 0)
        {
            gv_tags.Rows[grid_row].BackColor = Color.Red;
        }
        update_panel_tags.Update();
        
    }
    protected void gv_tags_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // EditIndex must be set before rebinding so the row renders its edit template and txt_tag
        // can be found to focus.
        gv_tags.EditIndex = e.NewEditIndex;
        LoadTags();
        TextBox txt_TL_desc = (TextBox)gv_tags.Rows[gv_tags.EditIndex].FindControl("txt_tag");
        txt_TL_desc.Focus();
    }
    protected void gv_tags_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow row = gv_tags.Rows[gv_tags.EditIndex];
        gv_tags.EditIndex = -1;
        LoadTags();
    }
    protected void gv_tags_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string tag_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        GridViewRow row = gv_tags.Rows[e.RowIndex];
        long index = row.RowIndex;
        // Clearing the highlight first means any earlier conflict row is no longer marked by the
        // next LoadTags.
        hdn_concurrency_grid_row.Value = "-1";

        string tag_number = ((TextBox)row.FindControl("txt_tag_number")).Text;
        int tag_number_value;
        if (!int.TryParse(tag_number, out tag_number_value))
        {
            // A tag number that does not parse aborts with no message and no rebind.
            return;
        }
        tag_number = tag_number_value.ToString();
        string tag_value = Common_thread_safe.StringCleaner(((TextBox)row.FindControl("txt_tag")).Text);
        string tag_OriginalValue = ((TextBox)row.FindControl("txt_tag_original")).Text;
        // Re-reads the tag from the database, assuming a row with this number still exists, so it
        // can be compared with the text loaded into the row.
        string tag_CurrentValue = DataAccess.RunSqlQuerywithDataTable("SELECT tagNumber , tag FROM " + tag_table + " WHERE tagNumber = " + tag_number + ";").Rows[0]["tag"].ToString();

        if (string.IsNullOrEmpty(tag_value))//ensure no empty values
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "isNullScript", "<script language='javascript'>alert('Tags cannot be set to an empty value.'); </script>", false);
            return;
        }

        // The write happens only if nobody changed the tag since this grid was loaded.
        if (tag_OriginalValue == tag_CurrentValue)
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + tag_table + " SET tag = '" + tag_value + "' WHERE tagNumber = " + tag_number + ";");
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            // Saving the row index before leaving edit mode makes the following LoadTags paint
            // that row red.
            hdn_concurrency_grid_row.Value = index.ToString();
            gv_tags.EditIndex = -1;
            LoadTags();
            return;
        }
        gv_tags.EditIndex = -1;
        LoadTags();
        update_panel_tags.Update();
    }
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // These session keys, together with the table stored below, are the inputs
        // Common.ExportFile_To_Text reads to build the CSV.
        Session["ExportFileName"] = "tags.csv";
        Session["ExportFileDelimiter"] = ",";

        string tag_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        DataTable dt_pg = new DataTable();
        dt_pg = DataAccess.RunSqlQuerywithDataTable("SELECT tagNumber , tag FROM " + tag_table + ";");

        Session["ExportFileDataTable"] = dt_pg;
        Session["ExportFileHeaderRowCount"] = "0"; //NOTE: for now we assume that the header is loaded from the database like all other fields!!!
        Common.ExportFile_To_Text();
    }
    protected void btn_add_tag_Click(object sender, EventArgs e)
    {
        // Empty text adds nothing, but the grid is still rebound.
        if (txt_add_tag.Text != "")
        {
            string tag_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
            DataAccess.RunSqlQuerywithDataTable("INSERT INTO " + tag_table + "(Tag) VALUES ('" + Common_thread_safe.StringCleaner(txt_add_tag.Text) + "');");
            txt_add_tag.Text = "";
        }

        LoadTags();
        update_panel_tags.Update();
    }
    protected void gv_tags_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string tag_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        string stu_table = SqlTableDefinitions.GetAYearTablename("Students");

        GridViewRow row = gv_tags.Rows[e.RowIndex];
        long index = row.RowIndex;
        hdn_concurrency_grid_row.Value = "-1";

        string tag_number = ((TextBox)row.FindControl("txt_tag_number")).Text;
        int tag_number_value;
        if (!int.TryParse(tag_number, out tag_number_value))
        {
            return;
        }
        tag_number = tag_number_value.ToString();
        bool tagfound = true;
        DataTable ds = new DataTable();
        // tagfound starts true and becomes false only when the count reads exactly "0", so a query
        // with no rows also blocks deletion.
        ds = DataAccess.RunSqlQuerywithDataTable("SELECT count(tagNumber) as cnt FROM " + stu_table + " WHERE tagNumber = " + tag_number + ";");
        if (ds.Rows.Count > 0)
        {
            if (ds.Rows[0]["cnt"].ToString() == "0")
            {
                tagfound = false;
            }
        }
        
        string tag_OriginalValue = ((TextBox)row.FindControl("txt_tag_original")).Text;
        string tag_CurrentValue = DataAccess.RunSqlQuerywithDataTable("SELECT tagNumber , tag FROM " + tag_table + " WHERE tagNumber = " + tag_number + ";").Rows[0]["tag"].ToString();

        // Deletes only if the tag text is unchanged and no student uses the tag; either failure
        // shows one combined alert and highlights the row.
        if ((tag_OriginalValue == tag_CurrentValue) && (!tagfound) )
        {
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tag_table + " WHERE tagNumber = " + tag_number + ";");
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user OR the Tag is still is use on student records.'); </script>", false);
            hdn_concurrency_grid_row.Value = index.ToString();
            gv_tags.EditIndex = -1;
            LoadTags();
            return;
        }
        gv_tags.EditIndex = -1;
        LoadTags();
        update_panel_tags.Update();
    }


}
