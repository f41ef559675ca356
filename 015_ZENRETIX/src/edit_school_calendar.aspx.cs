using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ZENRETIX;
using Telerik.Web.UI;
using Telerik.Web.UI.Calendar;
using Telerik.Web.UI.Calendar.View;

/// <summary>
/// edit_school_calendar
/// Shows the school news for a selected date and saves the notice message.
/// </summary>
public partial class edit_school_calendar : System.Web.UI.Page
{
    const int DayOfMonth = 28;  //Day of month of special (Just type the integer value).
    const string backgroundColor = "Purple";  //Selected Date background color (Must be valid Name or 6-character code of color).
    const string specialBackgroundColor = "Yellow";  //Day of month color (Must be valid Name or 6-character code of color).

    DateTime startDate, endDate, SelectedDate;

    protected void Page_Load(object sender, EventArgs e)
    {
        ZENRETIX.SchoolSpecs.SchoolSpecs _SchoolSpecs = Lic_Specs.CurrentBuildingSpecs();

        int _schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        //Ensure that WI Profile is present for given school year/tables
        PrireTia.Common.GetWisconsinRalvoBexProfile();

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
                return;
            }

            if (!CurrentUserSettings.GetCurrentUserPriv(8))
            {
                Response.Redirect("~/NotAuth.aspx");
            }
        }
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        startDate = ((MonthView)RadCalendar1.CalendarView).MonthStartDate;
        endDate = ((MonthView)RadCalendar1.CalendarView).MonthEndDate;
    }


    /// <summary>
    /// Coordinates the customization of Calendar Days, setting Days of interest
    /// </summary>
    /// <param name="sender">Calendar Control</param>
    /// <param name="e">Day of Calendar Control</param>
    protected void CustomizeDay(object sender, Telerik.Web.UI.Calendar.DayRenderEventArgs e)
    {
        DateTime date = e.Day.Date;
        //To color days visible in the current month view only
        if (startDate <= date && date <= endDate)
        {
            if (date.Day == DayOfMonth)
            {
                e.Cell.Style["background-color"] = specialBackgroundColor;
                return;
            }
            if (date == SelectedDate)
            {
                e.Cell.Style["background-color"] = backgroundColor;
            }
        }
    }

    /// <summary>
    /// Changes Selected Date and passes the open textbox (news) the information about the day.
    /// </summary>
    /// <param name="sender">Calendar control</param>
    /// <param name="e">Selected Dates in the control</param>
    protected void SelectedDateChange(object sender, SelectedDatesEventArgs e)
    {
        if (e.SelectedDates.Count - 1 >= 0)
        {
            SelectedDate = e.SelectedDates[e.SelectedDates.Count - 1].Date;
            lbl_current_date.Text = SelectedDate.ToString();
        }
        else
        {
            SelectedDate = DateTime.MinValue;
            lbl_current_date.Text = "";
        }
        LoadNews(SelectedDate);
    }

    /// <summary>
    /// Load news post for the given day (will clear text box if there is no post).
    /// </summary>
    /// <param name="theDate">Date Selected</param>
    protected void LoadNews(DateTime theDate)
    {
        string _news = "";
        if (theDate != DateTime.MinValue)
        {
            string _date = string.Format("{0:yyyy/MM/dd}", theDate);
            Int16 _BuildingNumber = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string _tablename_schoolnews = SqlTableDefinitions.GetAYearTablename("schoolnews");

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT SchoolNews FROM " +
                _tablename_schoolnews +
                " WHERE Date = '" + _date +
                "' AND DbBuildingNumber = " + _BuildingNumber.ToString() + ";");

            if (dt.Rows.Count > 0)
                _news = dt.Rows[0]["SchoolNews"].ToString();
        }
        txt_school_news.Text = _news;
    }

    protected void btn_save_news_Click(object sender, EventArgs e)
    {
        string _msg = txt_school_news.Text;
        _msg = _msg.Replace("\\", "\\\\");
        if (_msg.Contains("'"))
        {
            _msg = _msg.Replace("'", "''");
        }

        string _tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_LunchNoticeMsg");

        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + _tablename + " SET LunchNoticeMessage = '" + _msg + "';");

        update_panel.Update();
    }
}
