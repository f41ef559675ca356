/*
 * Prepares the page where a count day is chosen. On the first request it shows one of two panels,
 * depending on whether the user is logged into a district. Only when the user is not logged in
 * does it bind ddl_days and then read the school data, which puts the stored day number into
 * lbl_date_num and selects the matching day. The output page later reads lbl_date_num through
 * PreviousPage.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Ionic.Zip;

public partial class WI_ISES_OCL_child_count_file : System.Web.UI.Page
{
    private string todays_date = DateTime.Now.ToString();
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Cleared on every request, postbacks included, so any message shows for a single round
        // trip.
        lbl_info.Text = "";
        if (!IsPostBack)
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
                // Returning here leaves ddl_days and the school info unloaded for district logins.
                return;
            }
            // LoadDays must run first, because getDateFromNumber, reached from LoadSchoolInfo,
            // searches the items it binds.
            LoadDays();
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
        string sql_tbl = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.SqlTables.SysInfo_SchoolData.ToString());
        System.Data.DataTable dt_settings = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sql_tbl + ";");
        string count_date = dt_settings.Rows[0]["ThirdFridayDate"].ToString();
        string count_date_num = dt_settings.Rows[0]["YearCapture"].ToString();
        string str_error = "";
        // Only the first settings row is read. A YearCapture below 1 shows the error and hides
        // lbl_eoy_info, and a non-numeric value makes Convert.ToInt32 throw.
        if (Convert.ToInt32(count_date_num) < 1)
        {
            str_error = "Please edit the End of Year date on the Edit School Data screen under the Edit menu to be a valid day this year.";
        }
        else
        {
            lbl_date_num.Text = count_date_num.ToString();
            string ds = getDateFromNumber();
            lbl_eoy_info.Visible = true;
        }
        
        if (str_error.Length > 0)
        {
            lbl_error.Text = str_error;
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

    protected void LoadDays()
    {
        System.Data.DataTable dt_dayinfo = PrireTia.Common.LoadDays();
        ddl_days.DataTextField = "DayName";
        ddl_days.DataValueField = "DayNumber";
        ddl_days.DataSource = dt_dayinfo;
        ddl_days.DataBind();
    }
    /// <summary>
    /// Compares lbl_date_num with each item value and selects each match, so with duplicates the
    /// last one wins. Returns that item's text, or "" when nothing matches.
    /// </summary>
    protected string getDateFromNumber()
    {
        string dat_found = "";
        for (int num = 0; num < ddl_days.Items.Count; num++)
        {
            if (lbl_date_num.Text == ddl_days.Items[num].Value.ToString())
            {
                dat_found = ddl_days.Items[num].Text;
                ddl_days.SelectedIndex = num;
            }
        }
        return dat_found;
    }


   
}
