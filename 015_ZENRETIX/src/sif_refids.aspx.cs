/*
 * Lists, edits, inserts, deletes and exports rows of the year-specific SIF_RefIds table, filtered
 * by the object type chosen in a drop-down. BuildSifRefIdsDT runs the shared query, LoadSifRefIds
 * binds its result to the grid with a row count, and every change handler rebinds through
 * LoadSifRefIds afterwards. The export reuses BuildSifRefIdsDT, so the file matches the current
 * filter. Rows are identified by RefID, and user text is escaped with SqlText before being
 * concatenated into SQL.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using System.ServiceProcess;
 
using BririVio;
using TelmeLio;
using PrireTia;

public partial class sif_refids : System.Web.UI.Page
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected System.Web.UI.UpdatePanel update_panel_sif_refids;
    protected System.Web.UI.WebControls.Label lbl_obecttype;
    protected System.Web.UI.WebControls.DropDownList ddl_objecttype;
    protected System.Web.UI.WebControls.Button btn_refresh;
    
    protected System.Web.UI.WebControls.Panel pnl_sif_refids;
    protected System.Web.UI.WebControls.GridView gv_sif_refids;
    protected System.Web.UI.WebControls.Label lbl_count_of_refids;
    protected System.Web.UI.WebControls.TextBox txt_refid;
    protected System.Web.UI.WebControls.TextBox txt_primary_key;
    protected System.Web.UI.WebControls.TextBox txt_secondary_key;
    protected System.Web.UI.WebControls.TextBox txt_object_type;
    protected System.Web.UI.WebControls.Button btn_insert;
    protected System.Web.UI.WebControls.Button btn_export;

    protected System.Web.UI.UpdatePanel update_panel_QuickLinks;

    protected void Page_Load(object sender, EventArgs e)
    {

        // Forces the export button to do a full postback even inside an UpdatePanel, since a file
        // download cannot be delivered through a partial-page response.
        System.Web.UI.ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

  

        // Only UserID -1 or a holder of the DataImportManagement privilege gets in; the grid loads
        // on first request only, and later requests rebind through the handlers.
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv((int)Common.enumPrivilege.DataImportManagement))
        {
            if (!Page.IsPostBack)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;

                LoadSifRefIds();
            }
        }
        else
        {
            Response.Redirect("~/NotAuth.aspx");
        }




    }

    private static string SqlText(string value)
    {
        return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
    }

    protected void btn_refresh_Click(object sender, EventArgs e)
    {

        LoadSifRefIds();
    }


    protected DataTable BuildSifRefIdsDT()
    {

        string SIFRefIdsTablename = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");


        // The drop-down value must be numeric: Convert.ToInt16 throws on other text or on values
        // outside the Int16 range; the number is concatenated unquoted.
        Int32 Selected_ObjectType = Convert.ToInt16(ddl_objecttype.SelectedValue);

        string ORDERBY = "ORDER BY sif.PrimaryKey, sif.SecondaryKey";      

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT sif.RefID" +
                                                                " , sif.PrimaryKey" +
                                                                " , sif.SecondaryKey" +
                                                                " , sif.ObjectType" +
                                                            " FROM " + SIFRefIdsTablename + " sif" +
                                                            " WHERE sif.ObjectType=" + Selected_ObjectType.ToString() + " " +
                                                            ORDERBY + ";");



        return dt;

    }

    protected void LoadSifRefIds()
    {


        DataTable dt = BuildSifRefIdsDT();

        lbl_count_of_refids.Text = dt.Rows.Count.ToString() + " rows.";
 
        gv_sif_refids.DataSource = dt;
        gv_sif_refids.DataBind();

        update_panel_sif_refids.Update();

    }

    protected void gv_sif_refids_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_sif_refids.EditIndex = e.NewEditIndex;
        LoadSifRefIds();

        // The edit template exists only after rebinding with the new EditIndex, so FindControl
        // must follow LoadSifRefIds; this local hides the page's insert box of the same name.
        TextBox txt_primary_key = (TextBox)gv_sif_refids.Rows[gv_sif_refids.EditIndex].FindControl("txt_primary_key");
        txt_primary_key.Focus();
    }

    protected void gv_sif_refids_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
       

        gv_sif_refids.EditIndex = -1;
        LoadSifRefIds();

    }

    protected void gv_sif_refids_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        GridViewRow gvRow = gv_sif_refids.Rows[e.RowIndex];

        // RefID alone identifies the row; it is read from the read-only Label, escaped and quoted.
        string RefID = ((Label)gvRow.FindControl("lbl_refid")).Text;

        string SIFRefIdsTablename = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");

        string QueryCmd = "DELETE FROM " + SIFRefIdsTablename + " WHERE RefID = '" + SqlText(RefID) + "';";
        DataAccess.RunNonQueryTransaction(QueryCmd);

        LoadSifRefIds();


    }

    protected void gv_sif_refids_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {


        string SIFRefIdsTablename = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");

        GridViewRow gvRow = gv_sif_refids.Rows[e.RowIndex];
        int CurrentRowIndex = gvRow.RowIndex;

        string RefID = ((TextBox)gvRow.FindControl("txt_refid")).Text;


        // A blank key becomes the quoted text 'NULL', not SQL NULL, because each SET value here is
        // wrapped in quotes; the insert handler, by contrast, writes a real NULL.
        string PrimaryKey = ((TextBox)gvRow.FindControl("txt_primary_key")).Text;
        if (PrimaryKey == "") PrimaryKey = "NULL";


        string SecondaryKey = ((TextBox)gvRow.FindControl("txt_secondary_key")).Text;
        if (SecondaryKey == "") SecondaryKey = "NULL";        

        string ObjectType = ((TextBox)gvRow.FindControl("txt_object_type")).Text;
        if (ObjectType == "") ObjectType = "NULL";












        string QueryCmd = "UPDATE " + SIFRefIdsTablename + 
                             " SET PrimaryKey = '" + SqlText(PrimaryKey) + "' " +
                               ", SecondaryKey = '" + SqlText(SecondaryKey) + "' " +
                               ", ObjectType = '" + SqlText(ObjectType) + "' " +
                           " WHERE RefID = '" + SqlText(RefID) + "';";
        DataAccess.RunNonQueryTransaction(QueryCmd);
  
        gv_sif_refids.EditIndex = -1;
        LoadSifRefIds();


    }

    protected void ddl_objecttype_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSifRefIds();
    }

    protected void btn_export_Click(object sender, EventArgs e)
    {

        DataTable dt = BuildSifRefIdsDT();

        // ExportFile_To_Text reads the table and its settings from these Session keys, so they
        // must be set before the call.
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileName"] = "SIF_RefIDs.csv";
        Session["ExportFileDelimiter"] = ",";
        PrireTia.Common.ExportFile_To_Text();


    }

    protected void btn_insert_Click(object sender, EventArgs e)
    {

        string SIFRefIdsTablename = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");

        

        string RefID = txt_refid.Text;

        string PrimaryKey = txt_primary_key.Text;
        // Blank keys are written as unquoted SQL NULL; other keys are escaped and quoted here, so
        // the SET clause below adds no quotes for them.
        if (PrimaryKey == "") PrimaryKey = "NULL";
        else PrimaryKey = "'" + SqlText(PrimaryKey) + "'";

        string SecondaryKey = txt_secondary_key.Text;
        if (SecondaryKey == "") SecondaryKey = "NULL";
        else SecondaryKey = "'" + SqlText(SecondaryKey) + "'";

        // ObjectType and RefID are always quoted, so a blank box inserts an empty string rather
        // than NULL.
        string ObjectType = txt_object_type.Text;       

        string QueryCmd = "INSERT INTO " + SIFRefIdsTablename +
                             " SET PrimaryKey = " + PrimaryKey +
                               " , SecondaryKey = " + SecondaryKey +
                               " , ObjectType = '" + SqlText(ObjectType) + "'" +
                               " , RefID = '" + SqlText(RefID) + "';";
        DataAccess.RunNonQueryTransaction(QueryCmd);

        LoadSifRefIds();

        // The boxes are cleared after the insert and rebind so the next row starts empty.
        txt_refid.Text = "";
        txt_primary_key.Text = "";
        txt_secondary_key.Text = "";
        txt_object_type.Text = "";

        

    }
}
