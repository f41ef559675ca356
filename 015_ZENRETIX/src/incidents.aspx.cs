/*
 * Lists discipline incidents in a grid and exports them as a comma-delimited file. On first load,
 * Page_Load turns away users whose discipline or state-report privilege equals 3, then binds the
 * grid. The grid shows one building's incidents for Minnesota when the user is not logged into the
 * district, and district-wide incidents otherwise. The building at index 0 supplies the state
 * code, which also decides whether column 4 is shown and whether header cells 7 to 9 get generic
 * titles.
 */
using PrireTia;
using TelmeLio;
using TelveRen;
using DalmeVia;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class discipline_incidents : System.Web.UI.Page
{
    protected progress ucProgress;

    protected Panel pnl_main;
    protected UpdatePanel update_panel_discipline_incidents;
    protected Button btn_refresh;
    protected Button btn_summary_print;
    protected Button btn_Export;
    protected Panel pnl_discipline_incidents;
    protected GridView gv_discipline_incidents;
    protected UpdatePanel update_panel_QuickLinks;


    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request so the export button always causes a full postback, letting its
        // file response reach the browser instead of an async panel update.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_Export);

        if (!Page.IsPostBack)
        {

            // Response.Redirect with no second argument ends the response, so a refused user never
            // reaches LoadDisciplineIncidents.
            if (CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv == 3)
            {
                //bye bye not authorized
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            if (CurrentUserSettings.GetCurrentUserSettings().StateRptPriv == 3)
            {
                //bye bye not authorized
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            LoadDisciplineIncidents();
            string stateID = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
            if (stateID == "NE")
            {
                this.gv_discipline_incidents.Columns[4].Visible = true;
            }
            else
            {
                this.gv_discipline_incidents.Columns[4].Visible = false;
            }
        }
    }
    protected void btn_refresh_Click(object sender, EventArgs e)
    {
        LoadDisciplineIncidents();
    }
    protected void btn_Export_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        short schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        DataTable dt;

        // Always exports district-wide rows, even when the grid shows only one building for
        // Minnesota.
        dt = Discipline.LoadDisciplineIncidents_District(conn, schoolyear);

        // The export routine takes its name, delimiter, table and header row count from these
        // session keys, so they must be set before ExportFile_To_Text is called.
        HttpContext.Current.Session["ExportFileName"] = "DisciplineIncidents_forDistrict.csv";
        HttpContext.Current.Session["ExportFileDelimiter"] = ",";
        HttpContext.Current.Session["ExportFileDataTable"] = dt;
        HttpContext.Current.Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        Common.ExportFile_To_Text();
    }
    protected void LoadDisciplineIncidents()
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        short schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string stateID = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // The per-building query is used only for Minnesota outside a district login. Every other
        // case, including a Minnesota district login, uses the district-wide load.
        if (stateID == "MN" && !Lic_Specs.LoggedIntoDistrict())
        {
            int licnum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            gv_discipline_incidents.DataSource = Discipline.LoadDisciplineIncidents_School(conn, schoolyear, stateID, licnum, "");
        }
        else
        {
            gv_discipline_incidents.DataSource = Discipline.LoadDisciplineIncidents_District(conn, schoolyear);
        }
        gv_discipline_incidents.DataBind();
    }

    protected void gv_discipline_incidents_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        var stateID = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // Only the header row is changed. For states that are not state-reportable, columns 7 to 9
        // get the generic titles Behavior, Action1 and Action2.
        if (e.Row.RowType == DataControlRowType.Header)
        {
            if (!Utilities.IsStateReportableState(stateID))
            {
                e.Row.Cells[7].Text = "Behavior";
                e.Row.Cells[8].Text = "Action1";
                e.Row.Cells[9].Text = "Action2";
            }
        }
    }
}
