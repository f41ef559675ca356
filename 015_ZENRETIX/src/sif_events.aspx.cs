/*
 * Manages the SIF_Events rows for the session's school year from one page. It lists events whose
 * update date falls in a chosen range and lets a user edit or delete rows in a GridView. It also
 * deletes ID ranges or whole groups of rows, and starts, stops or restarts the agent Windows
 * service while showing its status. Each data change runs through
 * DataAccess.RunNonQueryTransaction with SQL built by concatenation, with user values escaped by
 * SqlText, filtered through SqlNumber or parsed as integers, and is followed by LoadSifEvents so
 * the grid is rebound from the database. The listing and the bulk deletes filter on YearAsOfSpring
 * equal to the session's schoolSpecsYear plus one.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using System.ServiceProcess;
 
using BririVio;
using PrireTia;
using GalmeNia;
using TelmeLio;

public partial class sif_events : System.Web.UI.Page
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
 
    protected System.Web.UI.UpdatePanel update_panel_sif_state_ids;
    protected System.Web.UI.WebControls.Label lbl_agent_service;
    protected System.Web.UI.WebControls.Label lbl_serverstatus;
    protected System.Web.UI.WebControls.Button btn_start_service;
    protected System.Web.UI.WebControls.Button btn_stop_service;
    protected System.Web.UI.WebControls.Button btn_restart_service;
    protected System.Web.UI.WebControls.Button btn_refresh;
    protected System.Web.UI.WebControls.Label lbl_FromDate;
    protected System.Web.UI.WebControls.TextBox txt_FromDate;
    protected System.Web.UI.WebControls.ImageButton imb_from;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected System.Web.UI.WebControls.Label lbl_ToDate;
    protected System.Web.UI.WebControls.TextBox txt_ToDate;
    protected System.Web.UI.WebControls.ImageButton imb_To;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected System.Web.UI.WebControls.Label lbl_delete_range;
    protected System.Web.UI.WebControls.TextBox txt_FromID;
    protected System.Web.UI.WebControls.Label lbl_delete_to_range;
    protected System.Web.UI.WebControls.TextBox txt_ToID;
    protected System.Web.UI.WebControls.Button btn_delete_range;
    
    /// <summary>
    /// Holds a grid row index for LoadSifEvents to paint red; -1 means no highlight, and
    /// RowUpdating resets it to -1.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_concurrency_sif_state_ids;
    protected System.Web.UI.WebControls.Panel pnl_sif_state_ids;
    protected System.Web.UI.WebControls.GridView gv_sif_state_ids;

    protected System.Web.UI.UpdatePanel update_panel_QuickLinks;
    protected System.Web.UI.WebControls.LinkButton lb_delete_year_events;
    protected System.Web.UI.WebControls.LinkButton lb_delete_stusectionenroll;

  

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the user with UserID -1 or a user holding the DataImportManagement privilege may
        // use the page; anyone else is redirected before any data is loaded.
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv((int)Common.enumPrivilege.DataImportManagement))
        {
            if (!Page.IsPostBack)
            {
                // On first load the not-in-district panel is shown and the in-district panel
                // hidden, whatever the login mode.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;

                // The default filter covers three days inclusive: two days back through today.
                DateTime theDateTime = DateTime.Now.Date.AddDays(-2);
                // Month and day are not zero-padded, so month 3 and day 5 render as "3/5/"
                // followed by the four-digit year.
                string FromDate = theDateTime.Month.ToString() + "/" + theDateTime.Day.ToString() + "/" + theDateTime.Year.ToString();
                txt_FromDate.Text = FromDate;

                string ToDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
                txt_ToDate.Text = ToDate;



                // ValidateDates runs in the browser before the refresh postback, and a false
                // result cancels the click; the else branch adds the same attribute again on every
                // postback.
                btn_refresh.Attributes.Add("onclick", "return ValidateDates('" + txt_FromDate.ClientID.ToString() + "', '" + txt_ToDate.ClientID.ToString() + "');");

                // For a session year N the link reads "Delete All N-(N+1) Records"; a missing
                // session value converts to 0, giving "0-1".
                lb_delete_year_events.Text = "Delete All " + Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString() + " Records";

                LoadSifEvents();
                UpdateServiceStatus();
            }
            else
            {
                btn_refresh.Attributes.Add("onclick", "return ValidateDates('" + txt_FromDate.ClientID.ToString() + "', '" + txt_ToDate.ClientID.ToString() + "');");
            }
        }
        else
        {
            Response.Redirect("~/NotAuth.aspx");
        }



    }

    /// <summary>
    /// Escapes a value for a single-quoted MySQL string literal with MySqlHelper.EscapeString,
    /// turning null into an empty string; callers supply the surrounding quotes.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
    }

    /// <summary>
    /// Passes through only text that parses as a 64-bit integer, normalised by long.ToString (so
    /// "007" becomes "7"). Anything else yields the unquoted SQL keyword NULL, including the
    /// literal text "NULL" that callers substitute for empty boxes.
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "NULL";
    }

    protected void btn_refresh_Click(object sender, EventArgs e)
    {

        LoadSifEvents();

    }

    /// <summary>
    /// Rebinds the grid from SIF_Events joined to the year-specific student and teacher tables,
    /// plus the course table outside district login. Every handler that changes data calls it
    /// afterwards, and the edit handlers rely on it to render the row at EditIndex in its edit
    /// template.
    /// </summary>
    protected void LoadSifEvents()
    {

        // SqlTableDefinitions picks the table names: the student and teacher names depend on the
        // academic year, and the course name also depends on the building number.
        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string CoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string SysInfoTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        
        Int16 SchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The text box dates are converted to the form MySQL expects, then escaped and quoted in
        // the WHERE clause.
        string FromDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_FromDate.Text);
        string ToDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_ToDate.Text);

      
        // In district login the course join is skipped and an empty UserCourseID column stands in,
        // so the result always has that column for the grid to bind.
        string SelectUserCourseID = ", '' AS UserCourseID ";
        string QueryJoin = "";
        if (Lic_Specs.LoggedIntoDistrict() == false)
        {
            SelectUserCourseID = ", crs.UserCourseID ";
            QueryJoin = "LEFT JOIN " + CoursesTablename + " crs ON crs.CourseNum=sif.CourseNum ";
        }


        // The LEFT JOINs keep each event even when no matching student, course or teacher exists;
        // those columns are then null. BETWEEN on DATE(UpdateDate) includes both end days, and
        // rows come newest first, with AutoSequenceID breaking ties.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT sif.AutoSequenceID    " +
                                                                     " , sif.EventType               " +
                                                                     " , sif.ObjectType              " +
                                                                     " , sif.StuRefNum               " +
                                                                     " , sif.EnrollHistSequenceID    " +
                                                                     " , sif.YearAsOfSpring          " +
                                                                     " , sif.Status                  " +
                                                                     " , Date_Format(sif.UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate " +
                                                                     " , Date_Format(sif.UpdateDate, '%m/%d/%Y') AS DateOfUpdateDate " +
                                                                     " , sif.Comment " +
                                                                     " , stu.LastName " +
                                                                     " , stu.FirstName " +
                                                                     " , stu.MiddleName " +
                                                                     " , stu.SuffixName " +
                                                                     " , stu.Gender " +
                                                                     SelectUserCourseID +
                                                                     " , sif.SectionID " +
                                                                     " , tch.Teacher AS TeacherName" +
                                                                     " , CAST(CONCAT(Month(stu.DateOfBirth), '/', Day(stu.DateOfBirth), '/', Year(stu.DateOfBirth)) AS CHAR) AS BirthDateString " +
                                                                     " , stu.Grade " +
                                                                     " , stu.StudentID " +
                                                                 " FROM SIF_Events sif " +
                                                                 " LEFT JOIN " + StudentsTablename + " stu ON stu.StuRefNum=sif.StuRefNum " +
                                                                 QueryJoin +
                                                                 " LEFT JOIN " + SysInfoTeachers + " tch ON sif.TeacherNumber = tch.TeacherNumber " +
                                                                 " WHERE sif.YearAsOfSpring=" + (SchoolYear + 1).ToString() +
                                                                 " AND DATE(sif.UpdateDate) BETWEEN '" + SqlText(FromDate) + "' AND '" + SqlText(ToDate) + "'" +
                                                                 " ORDER BY sif.UpdateDate DESC, sif.AutoSequenceID DESC, stu.LastName, stu.FirstName, stu.MiddleName;");



        gv_sif_state_ids.DataSource = dt;
        gv_sif_state_ids.DataBind();

        // add highlight for recordset
        Int32 concurrency_conflict_highlight = Convert.ToInt32(hdn_concurrency_sif_state_ids.Value);
        // A non-negative value is a row index in the freshly bound grid; -1 leaves every row
        // uncoloured.
        if (concurrency_conflict_highlight >= 0)
        {
            gv_sif_state_ids.Rows[concurrency_conflict_highlight].BackColor = System.Drawing.Color.Red;
        }

        // Asks the grid's UpdatePanel to re-render in the partial postback response.
        update_panel_sif_state_ids.Update();

    }

   

    /// <summary>
    /// EditIndex is set and the grid rebound first, because only then does that row contain its
    /// edit-template TextBoxes for FindControl to find. The box then gets a client-side integer
    /// check on blur and the input focus.
    /// </summary>
    protected void gv_sif_state_ids_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_sif_state_ids.EditIndex = e.NewEditIndex;
        LoadSifEvents();

        TextBox txt_sec_stu_ref_num = (TextBox)gv_sif_state_ids.Rows[gv_sif_state_ids.EditIndex].FindControl("txt_stu_ref_num");
        string ClientID = txt_sec_stu_ref_num.ClientID.ToString();
        txt_sec_stu_ref_num.Attributes.Add("onblur", "return IsIntegerTextBox('" + ClientID + "');");

        txt_sec_stu_ref_num.Focus();
    }

    protected void gv_sif_state_ids_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {


        // Reads from the row still at EditIndex, so this must run before EditIndex is reset below.
        GridViewRow gvRow = gv_sif_state_ids.Rows[gv_sif_state_ids.EditIndex];
        string UpdateDate = ((TextBox)gvRow.FindControl("txt_update_date")).Text;

        if (UpdateDate.Contains("1/1/1900") == true)   // this is a new row, delete the record
        {
            string SecondaryKey = ((TextBox)gvRow.FindControl("txt_stu_ref_num")).Text;
            string AutoSequenceID = ((TextBox)gvRow.FindControl("txt_auto_sequence_id")).Text;

                                
            // The ID goes through SqlNumber, so a blank or non-numeric value gives "= NULL", which
            // matches no row.
            string QueryCmd = "DELETE FROM SIF_Events WHERE AutoSequenceID = " + SqlNumber(AutoSequenceID) + ";";
            DataAccess.RunNonQueryTransaction(QueryCmd);
                       

        }

        // Leaving edit mode and rebinding shows the row again in its read-only template, or drops
        // it if it was deleted above.
        gv_sif_state_ids.EditIndex = -1;
        LoadSifEvents();

    }

    protected void gv_sif_state_ids_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        

        // The row is not in edit mode, so its values come from the read-only Label controls; only
        // AutoSequenceID identifies the row to delete.
        GridViewRow gvRow = gv_sif_state_ids.Rows[e.RowIndex];
        string SecondaryKey = ((Label)gvRow.FindControl("lbl_stu_ref_num")).Text;
        string AutoSequenceID = ((Label)gvRow.FindControl("lbl_auto_sequence_id")).Text;
    

        string QueryCmd = "DELETE FROM SIF_Events WHERE AutoSequenceID = " + SqlNumber(AutoSequenceID) + ";";
        DataAccess.RunNonQueryTransaction(QueryCmd);


        LoadSifEvents();

    }

    protected void gv_sif_state_ids_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {

      


        // The row is in edit mode here, so values come from its TextBoxes.
        GridViewRow gvRow = gv_sif_state_ids.Rows[e.RowIndex];
        int CurrentRowIndex = gvRow.RowIndex;

        // Clears any pending red highlight before the rebind at the end.
        hdn_concurrency_sif_state_ids.Value = "-1";


        string StuRefNum = ((TextBox)gvRow.FindControl("txt_stu_ref_num")).Text;
        // A blank or zero StuRefNum is stored as SQL NULL: the substituted "NULL" fails to parse
        // in SqlNumber, which then emits the keyword.
        if (StuRefNum == "" || StuRefNum == "0") StuRefNum = "NULL";

        string AutoSequenceID = ((TextBox)gvRow.FindControl("txt_auto_sequence_id")).Text;
        if (AutoSequenceID == "") AutoSequenceID = "NULL";

        // Text columns keep the substituted "NULL" inside quotes. So an empty EventType,
        // ObjectType, Status or Comment is saved as the four-letter text NULL, not as SQL NULL.
        string EventType = ((TextBox)gvRow.FindControl("txt_event_type")).Text;
        if (EventType == "") EventType = "NULL";

        string ObjectType = ((TextBox)gvRow.FindControl("txt_object_type")).Text;
        if (ObjectType == "") ObjectType = "NULL";

        string EnrollHistSequenceID = ((TextBox)gvRow.FindControl("txt_enrollment_history_sequence_id")).Text;
        if (EnrollHistSequenceID == "") EnrollHistSequenceID = "NULL";

        string Year = ((TextBox)gvRow.FindControl("txt_year")).Text;
        if (Year == "") Year = "NULL";

        string Status = ((TextBox)gvRow.FindControl("txt_status")).Text;
        if (Status == "") Status = "NULL";

        string TempChk;

      

        TempChk = ((TextBox)gvRow.FindControl("txt_last_name")).Text;

        TempChk = ((TextBox)gvRow.FindControl("txt_first_name")).Text;

        TempChk = ((TextBox)gvRow.FindControl("txt_middle_name")).Text;

        TempChk = ((TextBox)gvRow.FindControl("txt_suffix")).Text;

        TempChk = ((TextBox)gvRow.FindControl("txt_gender")).Text;

        TempChk = ((TextBox)gvRow.FindControl("txt_birthdate")).Text;

        TempChk = ((TextBox)gvRow.FindControl("txt_grade")).Text;

        TempChk = ((TextBox)gvRow.FindControl("txt_student_id")).Text;

        TempChk = ((TextBox)gvRow.FindControl("txt_update_date")).Text;

        

        string Comment = ((TextBox)gvRow.FindControl("txt_comment")).Text;
        if (Comment == "") Comment = "NULL";

  



        // Only SIF_Events columns are written; the joined student and teacher values shown in the
        // row are not saved. Numeric fields that do not parse as integers become SQL NULL, and a
        // blank AutoSequenceID matches no row.
        string QueryCmd = "UPDATE SIF_Events" +
                             " SET EventType = '" + SqlText(EventType) + "' " +
                               ", ObjectType = '" + SqlText(ObjectType) + "' " +
                               ", StuRefNum = " + SqlNumber(StuRefNum) + " " +
                               ", EnrollHistSequenceID = " + SqlNumber(EnrollHistSequenceID) + " " +
                               ", YearAsOfSpring = " + SqlNumber(Year) + " " +
                               ", Status = '" + SqlText(Status) + "' " +                               
                               ", Comment = '" + SqlText(Comment) + "' " +
                           " WHERE AutoSequenceID = " + SqlNumber(AutoSequenceID) + ";";
        DataAccess.RunNonQueryTransaction(QueryCmd);
  
        gv_sif_state_ids.EditIndex = -1;
        LoadSifEvents();


    }

    
    
    /// <summary>
    /// All three service buttons use the same service name and a 60-second limit, then refresh the
    /// status label. The helpers swallow every failure, so the label is the only feedback.
    /// </summary>
    protected void btn_start_service_click(object sender, EventArgs e)
    {
        string serviceName = "ZENRETIX_SIF_Agent Service";
        int timeoutMilliseconds = 60000;
        StartService(serviceName, timeoutMilliseconds);

        UpdateServiceStatus();
    }

    protected void btn_stop_service_click(object sender, EventArgs e)
    {
        string serviceName = "ZENRETIX_SIF_Agent Service";
        int timeoutMilliseconds = 60000;
        StopService(serviceName, timeoutMilliseconds);

        UpdateServiceStatus();
    }

    protected void btn_restart_service_click(object sender, EventArgs e)
    {
        string serviceName = "ZENRETIX_SIF_Agent Service";
        int timeoutMilliseconds = 60000;
        RestartService(serviceName, timeoutMilliseconds);

        UpdateServiceStatus();
    }



    /// <summary>
    /// Returns the ServiceControllerStatus name, such as Running or Stopped; any exception while
    /// reading Status, for example when no service has that name, yields "Unknown".
    /// </summary>
    public static string GetServiceStatus(string serviceName)
    {
        string status;
        ServiceController sc = new ServiceController(serviceName);

        try
        {
            status = sc.Status.ToString();
        }
        catch
        {
            status = "Unknown";
        }
        return status;
    }

    /// <summary>
    /// Requests a start and blocks the request until the service is Running or the timeout passes.
    /// Any exception, including a timeout or a service that is already running, is caught and
    /// ignored.
    /// </summary>
    public static void StartService(string serviceName, int timeoutMilliseconds)
    {
        ServiceController service = new ServiceController(serviceName);
        try
        {
            TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

            service.Start();
            service.WaitForStatus(ServiceControllerStatus.Running, timeout);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Requests a stop and blocks until the service is Stopped or the timeout passes; exceptions
    /// are caught and ignored as in StartService.
    /// </summary>
    public static void StopService(string serviceName, int timeoutMilliseconds)
    {
        ServiceController service = new ServiceController(serviceName);
        try
        {
            TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

            service.Stop();
            service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Stops, then starts, within one overall time budget; if the stop throws or times out, the
    /// catch ends the method and no start is attempted.
    /// </summary>
    public static void RestartService(string serviceName, int timeoutMilliseconds)
    {
        ServiceController service = new ServiceController(serviceName);
        try
        {
            int millisec1 = Environment.TickCount;
            TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

            service.Stop();
            service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);

            // count the rest of the timeout
            int millisec2 = Environment.TickCount;
            // The start gets what remains of the budget: with a 60000 ms budget and a stop that
            // took 15000 ms, the start may wait up to 45000 ms.
            timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds - (millisec2 - millisec1));

            service.Start();
            service.WaitForStatus(ServiceControllerStatus.Running, timeout);
        }
        catch
        {
        }
    }



    protected void UpdateServiceStatus()
    {

        // Queries the service controller on every call; the status is not cached.
        string ServiceStatus = GetServiceStatus("ZENRETIX_SIF_Agent Service");
        lbl_serverstatus.Text = ServiceStatus;



    }


    /// <summary>
    /// Deletes SIF_Events rows whose AutoSequenceID lies in the inclusive range From..To, limited
    /// to the session's spring year.
    /// </summary>
    protected void btn_delete_range_click(object sender, EventArgs e)
    {

        

        // A blank box leaves its bound at 0, so a blank To with a positive From deletes nothing,
        // and From greater than To matches no row. Text that is not an integer makes
        // Convert.ToInt32 throw before any delete runs.
        Int32 StartID = 0;
        Int32 EndID = 0;
        if (txt_FromID.Text.ToString().Trim().Length > 0)
        {
            StartID = Convert.ToInt32(txt_FromID.Text);
        }
        if (txt_ToID.Text.ToString().Trim().Length > 0)
        {
            EndID = Convert.ToInt32(txt_ToID.Text);

        }

      
        // The bounds are formatted Int32 values, so they are concatenated without escaping.
        DataAccess.RunNonQueryTransaction("DELETE FROM SIF_Events WHERE AutoSequenceID BETWEEN " + StartID.ToString() + " AND " + EndID.ToString() + " AND YearAsOfSpring=" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString() + ";");



        LoadSifEvents();

    }


    /// <summary>
    /// Only rows with Status 'A' for the session's spring year are removed, whatever the link text
    /// says; the affected-row count from RunNonQueryTransaction is shown in a browser alert.
    /// </summary>
    protected void lb_delete_year_events_Click(object sender, EventArgs e)
    {

        Int32 NumRecordsDeleted = DataAccess.RunNonQueryTransaction("DELETE FROM SIF_Events WHERE Status='A' AND YearAsOfSpring=" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString() + ";");

        string ScriptText = "<script language='javascript'>alert('Successfully deleted " + NumRecordsDeleted.ToString() + " events.'); </script>";
        // Registering through ScriptManager lets the alert run after a partial postback as well as
        // a full one.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteRecsScript", ScriptText, false);

        LoadSifEvents();


    }

    protected void lb_delete_stusectionenroll_Click(object sender, EventArgs e)
    {
        // Works like the year delete, narrowed to ObjectType 'StudentSectionEnrollment'. The two
        // handlers share a script key, and each postback runs only one of them.
        Int32 NumRecordsDeleted = DataAccess.RunNonQueryTransaction("DELETE FROM SIF_Events WHERE ObjectType='StudentSectionEnrollment' AND Status='A' AND YearAsOfSpring=" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString() + ";");

        string ScriptText = "<script language='javascript'>alert('Successfully deleted " + NumRecordsDeleted.ToString() + " StudentSectionEnrollment events.'); </script>";
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteRecsScript", ScriptText, false);

        LoadSifEvents();
    }
}
