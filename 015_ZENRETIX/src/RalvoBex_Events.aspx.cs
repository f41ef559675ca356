/*
 * Lists, filters, edits and deletes rows of the RalvoBex_Events table for the school year in
 * Session["schoolSpecsYear"]; rows are matched by YearAsOfSpring, which is that year plus one.
 * Page_Load checks the privilege, fills the filter lists, restores the saved filters and runs the
 * first query. Changes to the resource type or either date, and the refresh button, go through
 * Query, which saves the filters and rebinds the grid. The grid's edit, cancel, update and delete
 * handlers, and the bulk buttons, send SQL through DataAccess and mostly reload the grid
 * afterwards.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelmeLio;
using PrireTia;
using GalmeNia;
using JMCHTMLControls;
using Telerik.Web.UI;
using System.Linq;
using MySql.Data.MySqlClient;

public partial class RalvoBex_Events : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //  check user privileges 
        if ((CurrentUserSettings.GetCurrentUserSettings().UserID == -1) || (CurrentUserSettings.GetCurrentUserPriv((int)EnumPrivs.PrivName.EDFIUPLOAD)))
        {
            if (!this.IsPostBack)
            {
                //district/not district panel
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                //default from to dates (60 days before today, today)
                DateTime from_date = DateTime.Now.AddDays(-60);
                DateTime to_date = DateTime.Now;
                //from
                string from_string = from_date.Month.ToString() + "/" + from_date.Day.ToString() + "/" + from_date.Year.ToString(); ;
                from_string = from_string.Trim();
                this.txt_FromDate.Text = from_string;
                //to
                string to_string = DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Year.ToString(); ;
                to_string = to_string.Trim();
                this.txt_ToDate.Text = to_string;
                //onclick for refresh button
                this.btn_refresh.Attributes.Add("onclick", "return ValidateDates('" + txt_FromDate.ClientID.ToString() + "', '" + txt_ToDate.ClientID.ToString() + "');");
                // With a session year of 5 the link reads "Delete All 5-6 Records".
                // Convert.ToInt16 throws if the session value is not a number.
                lb_delete_year_events.Text = "Delete All " + ((System.Int16)(System.Convert.ToInt16(Session["schoolSpecsYear"]))).ToString() + "-" + ((System.Int16)(System.Convert.ToInt16(Session["schoolSpecsYear"]) + 1)).ToString() + " Records";
                // The lists must be filled before Load_RalvoBex_Prefs sets SelectedValue, so the
                // saved value can be matched to an item.
                LoadResourceTypes();
                LoadStatusTypes();
                Load_RalvoBex_Prefs();
                //query
                LoadRalvoBexEvents();
                // Runs after the preferences are restored so the labels match the restored
                // resource type.
                SetDateLabels(this.ddl_resource_type.SelectedValue);
                Lic_Specs.GetABuildingSpecsByIndex(0);
                btn_update_attendance_status.Visible = false;
            }
            else if (this.IsPostBack)
            {
                // The client-side date check is attached again on every postback, so the refresh
                // button keeps it.
                this.btn_refresh.Attributes.Add("onclick", "return ValidateDates('" + txt_FromDate.ClientID.ToString() + "', '" + txt_ToDate.ClientID.ToString() + "');");
            }
        }
        else
        {
            Response.Redirect("~/NotAuth.aspx");
        }
    }
    /// <summary>
    /// A null value stays null, and string concatenation then inserts it as empty text.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : MySqlHelper.EscapeString(value);
    }
    /// <summary>
    /// Returns the text unchanged if it parses as a long, otherwise the SQL keyword NULL. For
    /// example, "42" gives "42", while "abc" or "" gives "NULL".
    /// </summary>
    private static string IntegerOrNull(string value)
    {
        long parsed;
        return long.TryParse(value, out parsed) ? value : "NULL";
    }
    /// <summary>
    /// The four attendance resource types use attendance-date labels; any other value, including
    /// "All", uses update-date labels. These labels match the date column that LoadRalvoBexEvents
    /// filters on.
    /// </summary>
    protected void SetDateLabels(string resource_type)
    {
        lbl_FromDate.Text = "";
        if (resource_type == "StudentSectionAttendance" || resource_type == "StudentSectionAttendanceEvent" || resource_type == "StudentSchoolAttendance" || resource_type == "StudentSchoolAttendanceEvent")
        {
            lbl_FromDate.Text = "Attendance Date From: ";
            lbl_ToDate.Text = "Attendance Date To: ";
        }
        else
        {
            lbl_FromDate.Text = "Update Date From: ";
            lbl_ToDate.Text = "Update Date To: ";
        }
    }
    protected void Query()
    {
        //save preferences
        Save_RalvoBex_Prefs();
        //query
        LoadRalvoBexEvents();
    }
    protected void ddl_resource_type_changed(object sender, EventArgs e)
    {
        Query();
    }
    protected void txt_FromDate_Changed(object sender, EventArgs e)
    {
        Query();
    }
    protected void txt_ToDate_Changed(object sender, EventArgs e)
    {
        Query();
    }
    protected void btn_refresh_Click(object sender, EventArgs e)
    {
        Query();
    }
    protected void btn_update_attendance_status_Click(object sender, EventArgs e)
    {
        //set table names
        string tablename = "RalvoBex_Events";
        // The year is the session year plus one, the same YearAsOfSpring used by the grid query.
        // For example, session year 5 updates rows with YearAsOfSpring 6.
        int year = (Int16)(Convert.ToInt16(Session["schoolSpecsYear"]) + 1);
        // Sets Status back to 'A' only for the two non-Event attendance types. The grid is not
        // reloaded here.
        DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET Status = 'A'  WHERE resourcetype IN ('StudentSectionAttendance','StudentSchoolAttendance')  AND YearAsOfSpring = " + year + ";");
    }
    protected void LoadResourceTypes()
    {
        //set table names
        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename = "RalvoBex_Events";
        int year = (Int16)(Convert.ToInt16(Session["schoolSpecsYear"]));
        // GROUP BY yields one entry per distinct ResourceType present in the table, in sorted
        // order.
        DataTable dt_resource_types = DataAccess.RunSqlQuerywithDataTable("SELECT ResourceType  FROM " + tablename + " GROUP BY ResourceType  ORDER BY ResourceType;");
        this.ddl_resource_type.DataValueField = "ResourceType";
        this.ddl_resource_type.DataTextField = "ResourceType";
        this.ddl_resource_type.DataSource = dt_resource_types;
        this.ddl_resource_type.DataBind();
        // "All" is inserted after binding so it sits first; it is also the default that
        // Load_RalvoBex_Prefs falls back to.
        this.ddl_resource_type.Items.Insert(0, new ListItem("All", "All"));
    }
    protected void LoadStatusTypes()
    {
        // Each insert goes to index 0, so the final order is P, E, A, All, the reverse of these
        // lines.
        this.ddl_status_type.Items.Insert(0, new ListItem("All", "All"));
        this.ddl_status_type.Items.Insert(0, new ListItem("A - unprocessed", "A"));
        this.ddl_status_type.Items.Insert(0, new ListItem("E - errors when processed", "E"));
        this.ddl_status_type.Items.Insert(0, new ListItem("P - processed, no errors", "P"));
    }
    protected void LoadRalvoBexEvents()
    {
        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename = "RalvoBex_Events";
        int year = (Int16)(Convert.ToInt16(Session["schoolSpecsYear"]));
        // The text boxes are converted to the MySQL date format before being placed in the BETWEEN
        // clause.
        string from_date = EscapeSql(Common_thread_safe.ReformatDateForMySQL(this.txt_FromDate.Text));
        string to_date = EscapeSql(Common_thread_safe.ReformatDateForMySQL(this.txt_ToDate.Text));
        string sql_date = "";
        // Attendance resource types filter on the day part of AttendanceDate; all other types, and
        // "All", filter on UpdateDate. BETWEEN includes both end days.
        if (ddl_resource_type.SelectedValue == "StudentSectionAttendance" || ddl_resource_type.SelectedValue == "StudentSectionAttendanceEvent" || ddl_resource_type.SelectedValue == "StudentSchoolAttendance" || ddl_resource_type.SelectedValue == "StudentSchoolAttendanceEvent")
        {
            sql_date = "AND DATE(ralvobex.AttendanceDate) BETWEEN '" + from_date + "' AND '" + to_date + "' ";
        }
        else
        {
            sql_date = "AND DATE(ralvobex.UpdateDate) BETWEEN '" + from_date + "' AND '" + to_date + "' ";
        }
        string resource_type_clause = "";
        // "All" adds no resource type condition.
        if (this.ddl_resource_type.SelectedValue != "All")
        {
            resource_type_clause = " AND ralvobex.ResourceType = '" + EscapeSql(this.ddl_resource_type.SelectedValue) + "' ";
        }
        string status_clause = "";
        if (this.ddl_status_type.SelectedValue != "All")
        {
            status_clause = " AND ralvobex.Status = '" + EscapeSql(this.ddl_status_type.SelectedValue) + "' ";
        }
        string order_by = "";
        // Uses the same four-type test as the date filter so that sorting follows the filtered
        // date column.
        if (ddl_resource_type.SelectedValue == "StudentSectionAttendance" || ddl_resource_type.SelectedValue == "StudentSectionAttendanceEvent" || ddl_resource_type.SelectedValue == "StudentSchoolAttendance" || ddl_resource_type.SelectedValue == "StudentSchoolAttendanceEvent")
        {
            order_by = "ORDER BY DATE(ralvobex.AttendanceDate) DESC ";
        }
        else
        {
            order_by = "ORDER BY ralvobex.UpdateDate DESC, ralvobex.AutoSequenceID DESC, stu.LastName, stu.FirstName, stu.MiddleName ";
        }
        // The LEFT JOIN keeps events whose StuRefNum has no matching student, with empty student
        // columns. Rows are limited to YearAsOfSpring = session year + 1, and LIMIT caps the grid
        // at 1000 rows.
        string query_text = "SELECT ralvobex.AutoSequenceID , ralvobex.EventType , ralvobex.ResourceType , ralvobex.StuRefNum , ralvobex.StuStateID , ralvobex.BuildingNumber , ralvobex.CourseNum , ralvobex.SectionID , ralvobex.GradeLevel , ralvobex.DisciplineIncidentID , ralvobex.TeacherNumber , ralvobex.EntryDate , ralvobex.YearAsOfSpring , ralvobex.Status , ralvobex.HttpCode , Date_Format(ralvobex.AttendanceDate, '%m/%d/%Y %T %p') AS AttendanceDate , Date_Format(ralvobex.UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate , Date_Format(ralvobex.UpdateDate, '%m/%d/%Y') AS DateOfUpdateDate , ralvobex.CommentWhenLogged , ralvobex.CommentWhenProcessed , stu.LastName , stu.FirstName , stu.MiddleName , stu.SuffixName , stu.Gender , CAST(CONCAT(Month(stu.DateOfBirth), '/', Day(stu.DateOfBirth), '/', Year(stu.DateOfBirth)) AS CHAR) AS BirthDateString , stu.Grade , stu.StudentID FROM " + tablename + " ralvobex LEFT JOIN " + students_tablename + " stu ON stu.StuRefNum=ralvobex.StuRefNum WHERE ralvobex.YearAsOfSpring=" + (year + 1).ToString() + " " + sql_date + resource_type_clause + status_clause + order_by + " LIMIT 1000; ";
       
        DataTable dt_ralvobex_events = DataAccess.RunSqlQuerywithDataTable(query_text);
        this.gv_ralvobex_events.DataSource = dt_ralvobex_events;
        this.gv_ralvobex_events.DataBind();
        
        // The grid sits in an update panel, which has to be refreshed explicitly for partial
        // postbacks to show the new data.
        this.update_panel_ralvobex_events.Update();
    }
    /// <summary>
    /// Returns false for 200, 201, 202 and 204, for "000" and for an empty string, and true for any
    /// other code. A null code matches no case and so counts as an error.
    /// </summary>
    public static Boolean IsHttpError(string http_code)
    {
        Boolean isError = true;
        switch (http_code)
        {
            case "200":     //HTTPStatus.OK
            case "201":     //HTTPStatus.Created            
            case "202":     //HTTPStatus.Accepted          
            case "204":     //HTTPStatus.NoContent          
            case "000":     //error is on our side before we can process request
            case "":        //blank      
               //we didn't encounter an HTTP error
               isError = false;
            break;
            default:
                isError = true;
            break;
        }
        return isError;
    }
    protected void gv_ralvobex_events_RowEditing(object sender, System.Web.UI.WebControls.GridViewEditEventArgs e)
    {
        // The grid has to be rebound after EditIndex is set so that the row renders its edit
        // template and txt_stu_ref_num exists for FindControl.
        this.gv_ralvobex_events.EditIndex = e.NewEditIndex;
        this.LoadRalvoBexEvents();
        //set on blur for edit stu_ref_num box such that it will only accept integer values
        System.Web.UI.WebControls.TextBox t_stu_ref_num = (System.Web.UI.WebControls.TextBox)this.gv_ralvobex_events.Rows[this.gv_ralvobex_events.EditIndex].FindControl("txt_stu_ref_num");
        string stu_ref_num_clientside_id = t_stu_ref_num.ClientID.ToString();
        // The client-side blur check lets the StuRefNum box accept integers only.
        t_stu_ref_num.Attributes.Add("onblur", "return IsIntegerTextBox('" + stu_ref_num_clientside_id + "');");
        t_stu_ref_num.Focus();
    }
    protected void gv_ralvobex_events_RowCancelingEdit(object sender, System.Web.UI.WebControls.GridViewCancelEditEventArgs e)
    {
        GridViewRow row = this.gv_ralvobex_events.Rows[this.gv_ralvobex_events.EditIndex];        
        //delete records inserted while record editing was canceled IF NOT yet processed
        TextBox t_update_date = (TextBox)row.FindControl("txt_update_date");
        // A row whose update date text contains 1/1/1900 is deleted when editing is canceled. Any
        // other row is just left unchanged.
        if (t_update_date.Text.Contains("1/1/1900"))
        {
            TextBox t_stu_ref_num = (TextBox)row.FindControl("txt_stu_ref_num");
            string stu_ref_num = t_stu_ref_num.Text;
            TextBox t_auto_sequence_id = (TextBox)row.FindControl("txt_auto_sequence_id");
            string auto_sequence_id = t_auto_sequence_id.Text;
            string tablename = "RalvoBex_Events";
            // IntegerOrNull turns a blank or non-numeric id into NULL, and the comparison "= NULL"
            // matches no row.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE AutoSequenceID = " + IntegerOrNull(auto_sequence_id) + ";");                               
        }
        this.gv_ralvobex_events.EditIndex = -1;
        this.LoadRalvoBexEvents();
    }
    protected void gv_ralvobex_events_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
    {
        // The row is read in item mode, so its values come from labels rather than edit text
        // boxes.
        GridViewRow row = this.gv_ralvobex_events.Rows[e.RowIndex];
        Label l_stu_ref_num = (Label)row.FindControl("lbl_stu_ref_num");
        string stu_ref_num = l_stu_ref_num.Text;
        Label l_auto_sequence_id = (Label)row.FindControl("lbl_auto_sequence_id");
        string auto_sequence_id = l_auto_sequence_id.Text;
        string tablename = "RalvoBex_Events";
        DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE AutoSequenceID = " + IntegerOrNull(auto_sequence_id) + ";");
        LoadRalvoBexEvents();
    }
    protected void gv_ralvobex_events_RowUpdating(object sender, System.Web.UI.WebControls.GridViewUpdateEventArgs e)
    {
        string tablename = "RalvoBex_Events";

        GridViewRow row = this.gv_ralvobex_events.Rows[e.RowIndex];
        int row_index = row.RowIndex;
        // The concurrency hidden field is reset to -1 on every update.
        this.hdn_concurrency_ralvobex_events.Value = "-1";
        TextBox t_stu_ref_num = (TextBox)row.FindControl("txt_stu_ref_num");
        string stu_ref_num = t_stu_ref_num.Text;        
        // A blank or zero StuRefNum is turned into NULL, so the row is saved with no student link.
        if (stu_ref_num == "" || stu_ref_num == "0")    //student has no ID
        {
            stu_ref_num = "NULL";
        }
        TextBox t_auto_sequence_id = (TextBox)row.FindControl("txt_auto_sequence_id");
        string auto_sequence_id = t_auto_sequence_id.Text;
        if (auto_sequence_id == "")
        {
            auto_sequence_id = "NULL";
        }
        TextBox t_event_type = (TextBox)row.FindControl("txt_event_type");
        string event_type = t_event_type.Text;
        if (event_type == "")
        {
            event_type = "NULL";
        }
        TextBox t_resource_type = (TextBox)row.FindControl("txt_resource_type");
        string resource_type = t_resource_type.Text;
        if (resource_type == "")
        {
            resource_type = "NULL";
        }
        TextBox t_year = (TextBox)row.FindControl("txt_year");
        string year = t_year.Text;
        if (year == "")
        {
            year = "NULL";
        }
        TextBox t_status = (TextBox)row.FindControl("txt_status");
        string status = t_status.Text;
        if (status == "")
        {
            status = "NULL";
        }
        TextBox t_last_name = (TextBox)row.FindControl("txt_last_name");
        // These flags record whether each student field was left blank.
        bool last_name_no_change = (t_last_name.Text == "");
        TextBox t_first_name = (TextBox)row.FindControl("txt_first_name");
        bool first_name_no_change = (t_first_name.Text == "");
        TextBox t_middle_name = (TextBox)row.FindControl("txt_middle_name");
        bool middle_name_no_change = (t_middle_name.Text == "");
        TextBox t_suffix = (TextBox)row.FindControl("txt_suffix");
        bool suffix_no_change = (t_suffix.Text == "");
        TextBox t_gender = (TextBox)row.FindControl("txt_gender");
        bool gender_no_change = (t_gender.Text == "");
        TextBox t_birthdate = (TextBox)row.FindControl("txt_birthdate");
        bool birthdate_no_change = (t_birthdate.Text == "");
        TextBox t_grade = (TextBox)row.FindControl("txt_grade");      
        bool grade_no_change = (t_grade.Text == "");
        TextBox t_student_id = (TextBox)row.FindControl("txt_student_id");
        bool student_id_no_change = (t_student_id.Text == "");
        TextBox t_update_date = (TextBox)row.FindControl("txt_update_date");
        bool update_date_no_change = (t_update_date.Text == "");
        TextBox t_comment_when_logged = (TextBox)row.FindControl("txt_comment_when_logged");
        string comment_when_logged = t_comment_when_logged.Text;
        if (comment_when_logged == "")
        {
            comment_when_logged = "NULL";
        }
        TextBox t_comment_when_processed = (TextBox)row.FindControl("txt_comment_when_processed");
        string comment_when_processed = t_comment_when_processed.Text;
        if (comment_when_processed == "")
        {
            comment_when_processed = "NULL";
        }   
        // Integer columns go through IntegerOrNull, so a "NULL" placeholder becomes a real NULL.
        // Text columns are quoted, so a "NULL" placeholder is stored as the text NULL. Only
        // columns of the events table are written; edited student fields are not saved.
        DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET EventType = '" + EscapeSql(event_type) +
            "' , ResourceType = '" + EscapeSql(resource_type) + "' , StuRefNum = " + IntegerOrNull(stu_ref_num) +
            " , YearAsOfSpring = " + IntegerOrNull(year) + " , Status = '" + EscapeSql(status) + "' , CommentWhenLogged = '" + EscapeSql(comment_when_logged) + "' ,"
            + " CommentWhenProcessed = '" + EscapeSql(comment_when_processed) + "' WHERE AutoSequenceID = " + IntegerOrNull(auto_sequence_id) + ";");
        // Leaving edit mode before reloading makes the grid render the row as read-only again.
        this.gv_ralvobex_events.EditIndex = -1;
        this.LoadRalvoBexEvents();
    }
    protected void btn_delete_range_click(object sender, EventArgs e)
    {
        string tablename = "RalvoBex_Events";
        Int32 from_id = 0;
        Int32 to_id = 0;
        // A blank box leaves its bound at 0. Non-numeric text makes Convert.ToInt32 throw.
        if (txt_FromID.Text.ToString().Trim().Length > 0)
        {
            from_id = Convert.ToInt32(txt_FromID.Text);
        }
        if (txt_ToID.Text.ToString().Trim().Length > 0)
        {
            to_id = Convert.ToInt32(txt_ToID.Text);
        }
        // BETWEEN includes both ends, so From 10 and To 20 delete ids 10 through 20 of the current
        // spring year. If From is greater than To, no rows are deleted.
        DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE AutoSequenceID BETWEEN " + from_id.ToString() + " AND " + to_id.ToString() + " AND YearAsOfSpring=" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString() + ";");
        LoadRalvoBexEvents();
    }

    protected void lb_delete_year_events_Click(object sender, EventArgs e)
    {
        string tablename = "RalvoBex_Events";
        // The count returned by the delete is shown in the confirmation alert.
        int counter = DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE YearAsOfSpring=" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString() + ";");
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteRecsScript", "<script language='javascript'>alert('Successfully deleted " + counter.ToString() + " events.'); </script>", false);
        LoadRalvoBexEvents();
    }

    protected void lb_delete_unprocessed_year_events_Click(object sender, EventArgs e)
    {
        string tablename = "RalvoBex_Events";
        // Deletes only rows with status 'A' (unprocessed) for the current spring year. Processed
        // and error rows are kept.
        int counter = DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE Status='A' AND YearAsOfSpring=" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString() + ";");
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteRecsScript", "<script language='javascript'>alert('Successfully deleted " + counter.ToString() + " events.'); </script>", false);
        LoadRalvoBexEvents();
    }
    protected void Load_RalvoBex_Prefs()
    {
        // If no preference is saved, both lists fall back to "All".
        this.ddl_resource_type.SelectedValue = Common.LoadPreference("RalvoBexEvents_ResourceType", "All");
        this.ddl_status_type.SelectedValue = Common.LoadPreference("RalvoBexEvents_StatusType", "All");
    }
    protected void Save_RalvoBex_Prefs()
    {
        Common.SavePreference("RalvoBexEvents_ResourceType", this.ddl_resource_type.SelectedValue);
        Common.SavePreference("RalvoBexEvents_StatusType", this.ddl_status_type.SelectedValue);
    }
}
