/*
 * Shows the whole SIF_validations table in a grid, ordered by year, type and natural key, and
 * exports the same query as a comma-separated file. Access requires UserID -1 or privilege number
 * 7. The grid loads on the first request and on Refresh, and the export button is registered for a
 * full postback so the file can be downloaded.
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

public partial class sif_validations : System.Web.UI.Page
{
    private const int SifValidationsPrivilege = 7;

    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_main;

    protected System.Web.UI.UpdatePanel update_panel_sif_validations;
    protected System.Web.UI.WebControls.Button btn_export;
    protected System.Web.UI.WebControls.Button btn_refresh;
    protected System.Web.UI.WebControls.Button btn_summary_print;
    protected System.Web.UI.WebControls.HiddenField hdn_concurrency_sif_validations;
    protected System.Web.UI.WebControls.Panel pnl_sif_validations;
    protected System.Web.UI.WebControls.GridView gv_sif_validations;

    protected System.Web.UI.UpdatePanel update_panel_QuickLinks;

    protected void Page_Load(object sender, EventArgs e)
    {

        System.Web.UI.ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);



        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv(SifValidationsPrivilege))
        {
            if (!Page.IsPostBack)
            {
                LoadSifValidations();
            }
        }
        else
        {
            Response.Redirect("~/NotAuth.aspx");
        }




    }


    protected void btn_refresh_Click(object sender, EventArgs e)
    {

        LoadSifValidations();
    }


    protected void LoadSifValidations()
    {


        // The table name is fixed, not year-specific, so rows for every year appear.
        string SIFValidationsTablename = "SIF_validations";

        string QueryCmd = "SELECT YearAsofFall, Type, NaturalKey, Comment " +
                            " FROM " + SIFValidationsTablename + 
                            " ORDER BY YearAsofFall, Type, NaturalKey;";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(QueryCmd);
  

        gv_sif_validations.DataSource = dt;
        gv_sif_validations.DataBind();

        Int32 concurrency_conflict_highlight = Convert.ToInt32(hdn_concurrency_sif_validations.Value);       

        update_panel_sif_validations.Update();

    }




    protected void btn_export_Click(object sender, EventArgs e)
    {


        string SIFValidationsTablename = "SIF_validations";

        string QueryCmd = "SELECT YearAsofFall, Type, NaturalKey, Comment " +
                    " FROM " + SIFValidationsTablename +
                    " ORDER BY YearAsofFall, Type, NaturalKey;";

        // Repeats the grid's query instead of reading the bound grid, so the file reflects the
        // database at export time.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(QueryCmd);
        
        string FileName = "SIF_validations.csv";
        Common.ExportDataTable_To_Text(dt: ref dt, FileName: ref FileName, Delimiter: ",");
            

 

    }
}
