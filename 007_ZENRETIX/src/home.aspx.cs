/*
 * Start page for the point of sale, where the user picks a service date and a meal. The first load
 * reads the district time zone into ViewState and a hidden field, shows the building name and
 * today's date, and calls ResetDate to limit the hidden date picker to the current school year.
 * The Breakfast and Lunch buttons validate the picked date, store the meal code and date in
 * session, and redirect to the POS page.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BririVio;
using TelmeLio;
using Telerik;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using GalmeNia;

public partial class home : System.Web.UI.Page
{
    //gets the DistrictTimeZoneValue or an empty string
    public string pDistrictTimeZoneValue
    {
        // A missing entry casts to null and comes back as an empty string.
        get { return (string)ViewState["pDistrictTimeZoneValue"] ?? string.Empty; }
        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }

    //gets the DistrictTimeZoneText or an empty string
    public string pDistrictTimeZoneText
    {
        get { return (string)ViewState["pDistrictTimeZoneText"] ?? string.Empty; }
        set { ViewState["pDistrictTimeZoneText"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        //Check for Postback
        if (!Page.IsPostBack)
        {
            //Set TimeZone
            int year_diff = 0;
            string sysInfoAdminInfoTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", year_diff);
            DataTable sysinfoDistrictTimeZone = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + sysInfoAdminInfoTablename + ";");
            // Only the first row of SysInfo_AdminInfo is read, and the query must return at least
            // one row.
            pDistrictTimeZoneValue = sysinfoDistrictTimeZone.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = sysinfoDistrictTimeZone.Rows[0]["TimeZoneText"].ToString();
            hdn_DistrictTimeZoneValue.Value = pDistrictTimeZoneValue;
            
            //get the school name
            lbl_school_name.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            lbl_school_name_not_on.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;            
            
            //set the day of the week and todays date
            lbl_todays_date.Text = DateTime.Now.DayOfWeek.ToString() + ", " + DateTime.Now.ToString("MMMM") + " " +
                     DateTime.Now.Day + ", " + DateTime.Now.Year;
            
            this.rad_Date.Visible = false;

            //Set the min and max for the day selector
            ResetDate();

            return;
        }
    }


    protected void btn_Breakfast_Click(object sender, EventArgs e)
    {
        if (ValidateDateTime())
        {
            //Set the Lunch|Breakfast setting
            Session["MealTime"] = "B";

            //Set the POS date to the Viewstate
            SetPOSDate();

            //go to the POS Page
            HttpContext.Current.Response.Redirect("~/LunchPOS/LunchPOS.aspx");
        }
    }

    protected void btn_lunch_Click(object sender, EventArgs e)
    {
        if (ValidateDateTime())
        {
            //Set the Lunch|Breakfast setting
            Session["MealTime"] = "L";

            //Set the POS date to the Viewstate
            SetPOSDate();

            //go to the POS Page
            HttpContext.Current.Response.Redirect("~/LunchPOS/LunchPOS.aspx");
        }
    }

    public void SetPOSDate()
    {
        // Runs only after ValidateDateTime has confirmed a date is selected. The stored string
        // uses the server culture's short date format.
        string mySelectedDateString = Convert.ToDateTime(rad_Date.SelectedDate).ToShortDateString();
        Session["POSDate"] = mySelectedDateString;
    }

    /// <summary>
    /// Returns true only for a selected date inside the picker's MinDate to MaxDate range. On
    /// failure it shows a browser alert and calls ResetDate, which puts the picker back on today
    /// when today is in range.
    /// </summary>
    protected bool ValidateDateTime()
    {
        bool returnVal = false;
        DateTime? dateValue = rad_Date.SelectedDate;

        //check for null
        if (dateValue != null)
        {
            //check for min and max dates of date picker
            if (dateValue >= rad_Date.MinDate && dateValue <= rad_Date.MaxDate)
            {
                //good
                returnVal = true;
                
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('Please select a date within the current school year.'); </script>", false);
                returnVal = false;
                ResetDate();
                return returnVal;
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('Please select a valid date.'); </script>", false);
            returnVal = false;
            ResetDate();
            return returnVal;
        }

        return returnVal;
    }

    protected void LoadDays()
    {

    }

    protected void btn_ChangeDate_Click(object sender, EventArgs e)
    {
        lbl_todays_date.Visible = false;
        // Swaps the date label for the picker and refreshes the update panel, so the change shows
        // after a partial postback.
        rad_Date.Visible = true;
        btn_ChangeDate.Visible = false;
        ResetDate();
        update_panel_Day.Update();
    }

    /// <summary>
    /// Resets the date to today
    /// </summary>
    protected void ResetDate()
    {
        MySqlConnection maindbcon_for_AllowLunch = new MySqlConnection(DataAccess.ConnectionString());
        bool allowLunch = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "allow_lunch_transactions_prior_year", "false", maindbcon_for_AllowLunch));

        rad_Date.ShowPopupOnFocus = true;
        
        rad_Date.DatePopupButton.Visible = false;

        int schoolYearForDateChange = 0;

        // School years run July to June, so January to June belong to the year that began the
        // previous July. In March 2015 this gives 2014 and a window of 07/01/2014 to 06/30/2015.
        if (DateTime.Now.Date.Month < 7)
        {
           schoolYearForDateChange = (DateTime.Now.Date.Year) - 1;
        }
        else
        {
           schoolYearForDateChange = (DateTime.Now.Date.Year);
        }

        // These strings are parsed with the current culture, giving July 1 and June 30 under a
        // month-first format.
        var minDate = Convert.ToDateTime("07/01/" + schoolYearForDateChange.ToString());
        var maxDate = Convert.ToDateTime("06/30/" + (schoolYearForDateChange + 1).ToString());

        // With the allow_lunch_transactions_prior_year preference on and the prior year's data
        // present, the window starts one year earlier, for example 07/01/2013 for the 2014 year.
        // The end date does not move.
        if (allowLunch)
        {
            int schoolYear = schoolYearForDateChange - 1;
            if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(schoolYear)))
            {
                minDate = Convert.ToDateTime("07/01/" + schoolYear.ToString());
            }
        }
        
        rad_Date.MinDate = minDate;
        rad_Date.MaxDate = maxDate;

        //set to todays date
        DateTime todaysDate = DateTime.Today;
        // The comparisons are strict, so on the window's first or last day the not-on panel is
        // shown instead of the picker panel, and SelectedDate is not changed.
        if (todaysDate > minDate && todaysDate < maxDate)
        {

            rad_Date.SelectedDate = DateTime.Today;
            pnl_enabled.Visible = true;
            pnl_not_on.Visible = false;
        }
        else
        {
            pnl_enabled.Visible = false;
            pnl_not_on.Visible = true;
        }
    }
}
