/*
 * Shows the logged-in user's name and, for each module, a readable description of that user's
 * privilege level. Page_Load reads the current user settings on every request, including
 * postbacks, and passes each integer privilege through GetPrivType before placing the text in the
 * matching label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GalmeNia;

public partial class Who_Am_I : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the value labels are set here; the caption labels declared alongside keep whatever
        // text the markup gives them.
        lbl_User_Name.Text = CurrentUserSettings.GetCurrentUserSettings().UserName;
        lbl_Attendance_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().AttendancePriv);
        lbl_Scheduling_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().SchedulesPriv);
        lbl_Grading_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().GradesPriv);
        lbl_Period_Att_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().PeriodAttendancePriv);
        lbl_Health_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().HealthPriv);
        lbl_Discipline_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv);
        lbl_State_Rpt_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().StateRptPriv);
        lbl_General_Data_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().StuGenDataPriv);
        lbl_Lunch_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().LunchPriv);
        lbl_Fee_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().FeePriv);
        lbl_Activites_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().ActivitiesPriv);
        lbl_Passwords_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().PasswordsPriv);
        lbl_Sensitive_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().SensitivePriv);
        lbl_SNB_Priv.Text = GetPrivType(CurrentUserSettings.GetCurrentUserSettings().StandardsPriv);
    }
    /// <summary>
    /// Maps privilege codes to text: 1 means changes are allowed and 2 means read-only. Code 3 and
    /// any other value, such as 0 or 4, fall through to "No Access", so an unrecognised code never
    /// displays as a grant.
    /// </summary>
    protected string GetPrivType(int privType)
    {
        switch(privType)
        {
            case 1: return "Can make changes";
            case 2: return "Can read data";
            case 3: return "No Access";
        }
        return "No Access";
    }
}
