/*
 * Decides on first load whether the user is signed into a district or a single school. For a
 * school, it checks the stored YearCapture value and shows either the end-of-year information
 * label or an error asking the user to fix the End of Year date.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TelmeLio;

public partial class WI_ISES_IDL_discipline_load_file : System.Web.UI.Page
{
    string todays_date = DateTime.Now.ToString();
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.WebControls.Label lbl_error;
    protected System.Web.UI.WebControls.Label lbl_eoy_info;
    protected System.Web.UI.WebControls.Label lbl_info;
    protected System.Web.UI.WebControls.Button btn_capture;
    protected System.Web.UI.WebControls.PlaceHolder test1;
    protected System.Web.UI.WebControls.Panel pnl_errors;
    protected System.Web.UI.UpdatePanel update_panel_errors;
    protected System.Web.UI.WebControls.GridView gv_school_errors;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Cleared on every request, postbacks included, so a message never carries over from an
        // earlier response.
        lbl_info.Text = "";

        if (!Page.IsPostBack)
        {

            // Determine if logged in to a school, a DISTRICT or not logged in.
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {// Not a DISTRICT
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {// Logged into a DISTRICT
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // Returning here skips LoadSchoolInfo, so district users never get the End of Year
                // check below.
                return;
            }

            LoadSchoolInfo();

        }
    }

    protected void test(object sender, EventArgs e)
    {

    }

    protected void LoadPeriodSelect()
    {
        
    }

    protected void LoadSchoolInfo()
    {
        string SysInfo_SchoolData = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        // Only the first row is read; an empty table makes Rows[0] throw, and YearCapture must
        // convert to an integer below or Convert.ToInt32 throws.
        string year_capture = DataAccess.RunSqlQuerywithDataTable
        (
            "SELECT * FROM " + SysInfo_SchoolData + ";"
        ).Rows[0]["YearCapture"].ToString();
        string error = "";
        // A value of 0 or less counts as no valid End of Year date: 0 sets the error, while 5
        // shows the info label.
        if (Convert.ToInt32(year_capture) < 1)
        {
            error = "Please edit the End of Year date on the Edit School Data screen under the Edit menu to be a valid day this year.";
        }
        else
        {
            lbl_eoy_info.Visible = true;
        }
        // The error text doubles as the flag; a non-empty message hides the end-of-year label and
        // shows the error instead.
        if (error.Length > 0)
        {
            lbl_error.Text = error;
            lbl_error.Visible = true;
            lbl_eoy_info.Text = "";
            lbl_eoy_info.Visible = false;
        }
        else
        {
            lbl_error.Text = "";
            lbl_error.Visible = false;
        }
    }
}
