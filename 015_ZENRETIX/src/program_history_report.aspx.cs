/*
 * Builds a report of program-history records for one program type across all years. The state
 * comes from the first building spec and the year from the session. On the first request it checks
 * two privilege levels, fills the program-type dropdown, selects "N", then loads and binds the
 * grid. The refresh button and a dropdown change repeat the same sequence: read the selection,
 * query, bind, then ShowColumns. Export runs the same query, drops the columns the grid would
 * hide, and passes the table to the shared text exporter through four session values.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using System.Data;

using ZENRETIX;
using TelmeLio;
using PrireTia;
using NorleTro;
using LantaVo;
using ZENRETIXTeacher;
using ZENRETIXMessages;
using ZENRETIXFines;
using ZENRETIXAdministration;
using RalraTo;
using ZENRETIXSchool;
using ZENRETIXScheduling;
using ZENRETIXDistrict;
using JMCSSAA;
using JMCSState;

using ZENRETIXTeacherTasks;
using NorleTroTasks;
using LantaVoTasks;
using ZENRETIXAdministrationTasks;
using ZENRETIXMessagesTasks;
using ZENRETIXFinesTasks;
using RalraToTasks;
using AldaTorTasks;
using ZENRETIXScholarshipXmlService;
using ZENRETIXSchedulingTasks;
using ZENRETIXCredits;
using PelvoDex;

public class program_history_report : System.Web.UI.Page
{
    protected progress ucProgress;
    protected Panel pnl_main;
    protected UpdatePanel update_panel_program_history_report;
    protected Label lbl_program_types;
    protected DropDownList ddl_program_types;
    protected Button btn_refresh;
    protected Button btn_summary_print;
    protected Button btn_Export;
    protected Panel pnl_program_history_report;
    protected GridView gv_program_history_report;
    protected UpdatePanel update_panel_QuickLinks;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The export handler writes a file download, which cannot be returned through an
        // UpdatePanel partial postback, so this button is registered to cause a full postback.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_Export);
        
        // Setup runs only on the first request. Later postbacks keep the dropdown and grid from
        // view state and reload only through the event handlers below.
        if (!IsPostBack)
        {

            AdminPriv activeUser = CurrentUserSettings.GetCurrentUserSettings();
            // A level of 3 in either DisciplinePriv or StateRptPriv redirects to NotAuth.aspx.
            // Response.Redirect(url) ends the response, so nothing after it runs for that user.
            if (activeUser.DisciplinePriv == 3) Response.Redirect("~/NotAuth.aspx");

            if (activeUser.StateRptPriv == 3) Response.Redirect("~/NotAuth.aspx");

            // The dropdown must be bound and set to "N" before SelectedValue is read on the next
            // line.
            LoadProgramHistoryRecordTypeList();

            string program_type = ddl_program_types.SelectedValue;
            // The state is always taken from the building spec at index 0, not from a chosen
            // building.
            string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
            // Convert.ToInt16 turns a missing session value (null) into 0 and throws
            // FormatException for non-numeric text. The same read is repeated in every handler
            // below.
            Int16 yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            DataTable dt = ProgramHistory.LoadProgramHistoryAllYears(state,program_type, yearAsOfFall);

            gv_program_history_report.DataSource = dt;
            gv_program_history_report.DataBind();

            ShowColumns(state, program_type);

        }

    }

    /// <summary>
    /// Column 3 is always hidden. Column 4 shows only for state "IA" with type "IRC", and columns 5
    /// and 6 show only for "IA" with "WBL". For example, "IA" with "WBL" hides 4 and shows 5 and 6,
    /// while any other state hides all four. The indexes are positional, so reordering the grid's
    /// columns in markup changes which column each line controls.
    /// </summary>
    protected void ShowColumns(string state, string program_type)
    {
        gv_program_history_report.Columns[3].Visible = false;
        gv_program_history_report.Columns[4].Visible = (state == "IA" && program_type == "IRC" ? true : false);
        gv_program_history_report.Columns[5].Visible = (state == "IA" && program_type == "WBL" ? true : false);
        gv_program_history_report.Columns[6].Visible = (state == "IA" && program_type == "WBL" ? true : false);

    }
    /// <summary>
    /// Program types depend on the state and the session year. ProgramDescription is bound as the
    /// display text and ProgramCode as the value that the grid query receives.
    /// </summary>
    protected void LoadProgramHistoryRecordTypeList()
    {

        Int16 yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt = ProgramHistory.LoadProgramHistoryRecordTypes(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString(),yearAsOfFall);

        ddl_program_types.DataTextField = "ProgramDescription";
        ddl_program_types.DataValueField = "ProgramCode";
        ddl_program_types.DataSource = dt;
        ddl_program_types.DataBind();

        // Setting SelectedValue to a value that is not in the bound list throws
        // ArgumentOutOfRangeException, so the record-type list must contain code "N".
        ddl_program_types.SelectedValue = "N";

    }

    /// <summary>
    /// Re-runs the query for the current dropdown value. This is the same sequence as first load
    /// and as the dropdown change handler.
    /// </summary>
    protected void btn_refresh_Click(object sender, EventArgs e)
    {
        string program_type = ddl_program_types.SelectedValue;
        Int16 yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        DataTable dt = ProgramHistory.LoadProgramHistoryAllYears(state,program_type,yearAsOfFall);

        gv_program_history_report.DataSource = dt;
        gv_program_history_report.DataBind();

        ShowColumns(state, program_type);
    }

    /// <summary>
    /// The export starts from a fresh query rather than the grid, so the file matches the current
    /// dropdown selection even if the grid was not refreshed.
    /// </summary>
    protected void btn_Export_Click(object sender, EventArgs e)
    {

        string program_type = ddl_program_types.SelectedValue;
        Int16 yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        DataTable dt = ProgramHistory.LoadProgramHistoryAllYears(state, program_type, yearAsOfFall);

        // DataColumnCollection.Remove throws ArgumentException when the name is absent, so the
        // query result must always contain YearAsOfFall and the columns named below.
        dt.Columns.Remove("YearAsOfFall");
        // These conditions mirror ShowColumns. "IA" with "IRC" keeps the two credential columns
        // and drops the four Wbl columns. A state other than "IA" drops all six.
        if (state != "IA" || program_type != "IRC")
        {
            dt.Columns.Remove("IrcCredential");
            dt.Columns.Remove("CredentialDescription");
        }
        if (state != "IA" || program_type != "WBL")
        {
            dt.Columns.Remove("WblSubject");
            dt.Columns.Remove("WblSubjectDescription");
            dt.Columns.Remove("WblExperience");
            dt.Columns.Remove("WblExperienceDescription");
        }

       

        // The exporter is called with no arguments, so the file name, delimiter, table and header
        // row count are all placed in the session first. The header row count is stored as the
        // string "0".
        Session["ExportFileName"] = "ProgramHistoryExport.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        
        Common.ExportFile_To_Text();

    }

    /// <summary>
    /// A change of program type reloads and rebinds at once, with the same steps as the refresh
    /// button.
    /// </summary>
    protected void ddl_program_types_SelectedIndexChanged(object sender, EventArgs e)
    {

        string program_type = ddl_program_types.SelectedValue;
        Int16 yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        DataTable dt = ProgramHistory.LoadProgramHistoryAllYears(state, program_type, yearAsOfFall);

        gv_program_history_report.DataSource = dt;
        gv_program_history_report.DataBind();

        ShowColumns(state, program_type);
    }


}
