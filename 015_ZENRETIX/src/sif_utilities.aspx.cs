/*
 * Admin page for browsing and editing SIF_Events rows of the session's school year. Page_Load lets
 * through only UserID -1 or holders of privilege 18 and sends everyone else to NotAuth.aspx.
 * LoadSifStateIds is the one path that queries events in the chosen date range, joins them to the
 * year's Students table, binds gv_sif_state_ids and refreshes its update panel. Grid edits,
 * cancels and deletes, and most bulk actions, end by calling it so the grid matches the database.
 * Bulk link buttons delete events by id range, status or object type, clear SIF_RefIds entries, or
 * disable SIF events, and report through a client alert.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using TelmeLio;
using GalmeNia;

public partial class sif_utilities : System.Web.UI.Page {

    protected void Page_Load(object sender, EventArgs e) {
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv(18) == true) {
            if (!Page.IsPostBack) {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                DateTime today_datetime = System.DateTime.Now.Date;
                // The default range covers the last two days plus today, and AddDays rolls across
                // month and year boundaries. The text is M/D/YYYY without zero padding.
                DateTime date_from = today_datetime.AddDays(-2);
                string dt = date_from.Month.ToString() + "/" + date_from.Day.ToString() + "/" + date_from.Year.ToString();
                txt_FromDate.Text = dt;
                string dtto = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();
                txt_ToDate.Text = dtto;
                btn_refresh.Attributes.Add("onclick", "return ValidateDates('" + txt_FromDate.ClientID.ToString() + "', '" + txt_ToDate.ClientID.ToString() + "');");
                // With a session year Y, the labels read "Y-(Y+1)", while every query filters
                // YearAsOfSpring on Y+1.
                lb_turn_off_sif_events.Text = "Turn off SIF events for " + Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
                lb_delete_year_events.Text = "Delete All " + Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString() + " Records";
                LoadSifStateIds();
                this.UpdateServiceStatus();
            } else {
                // On postbacks only the client-side date check is re-attached to the refresh
                // button; the date boxes keep whatever the user typed.
                btn_refresh.Attributes.Add("onclick", "return ValidateDates('" + txt_FromDate.ClientID.ToString() + "', '" + txt_ToDate.ClientID.ToString() + "');");
            }
        } else {
            Response.Redirect("~/NotAuth.aspx");
        }
    }

    protected void btn_refresh_Click(object sender, EventArgs e) {
        LoadSifStateIds();
    }

    /// <summary>
    /// Produces a SQL integer literal or the keyword NULL. For example, "42" gives "42", while "",
    /// "abc" or "NULL" give "NULL". In a WHERE clause "= NULL" matches no row, so a bad id deletes
    /// or updates nothing.
    /// </summary>
    private static string ToSqlInteger(string value) {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "NULL";
    }

    protected void LoadSifStateIds() {
        string sif_events_database = SqlTableDefinitions.GetAYearTablename("Students");

        Int16 year_as_of_spring = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // A null result from the reformat becomes an empty string before escaping, so the query is
        // still built.
        string from_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_FromDate.Text);
        string to_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_ToDate.Text);

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT sif.AutoSequenceID" +
                                                                  ",sif.EventType" +
                                                                  ",sif.ObjectType" +
                                                                  ",sif.StuRefNum" +
                                                                  ",sif.EnrollHistSequenceID" +
                                                                  ",sif.YearAsOfSpring" +
                                                                  ",sif.Status" +
                                                                  ",DATE_FORMAT(sif.UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate" +
                                                                  ",DATE_FORMAT(sif.UpdateDate, '%m/%d/%Y') AS DateOfUpdateDate" +
                                                                  ",sif.Comment" +

                                                                  ",stu.LastName" +
                                                                  ",stu.FirstName" +
                                                                  ",stu.MiddleName" +
                                                                  ",stu.SuffixName" +
                                                                  ",stu.Gender" +
                                                                  ",CAST(CONCAT(MONTH(stu.DateOfBirth), '/', DAY(stu.DateOfBirth), '/', YEAR(stu.DateOfBirth)) AS CHAR) AS BirthDateString" +
                                                                  ",stu.Grade" +
                                                                  ",stu.StudentID" +
                                                          " FROM SIF_Events sif" +

                                                          " LEFT JOIN " + sif_events_database + " stu ON stu.StuRefNum=sif.StuRefNum" +

                                                          " WHERE sif.YearAsOfSpring=" + (year_as_of_spring + 1).ToString() +
                                                            " AND DATE(sif.UpdateDate) BETWEEN '" + MySqlHelper.EscapeString(from_date ?? "") + "' AND '" + MySqlHelper.EscapeString(to_date ?? "") + "'" +

                                                          " ORDER BY sif.UpdateDate DESC, sif.AutoSequenceID DESC, stu.LastName, stu.FirstName, stu.MiddleName;");

        gv_sif_state_ids.DataSource = dt;
        gv_sif_state_ids.DataBind();

        // The hidden field must hold an integer. A value of -1 means no row is highlighted; any
        // other value must be a row index on the freshly bound page.
        int row = Convert.ToInt32(hdn_concurrency_sif_state_ids.Value);
        if (row >= 0) {
            gv_sif_state_ids.Rows[row].BackColor = System.Drawing.Color.Red;
        }

        update_panel_sif_state_ids.Update();
    }

    protected void gv_sif_state_ids_RowEditing(object sender, System.Web.UI.WebControls.GridViewEditEventArgs e) {
        // EditIndex must be set before rebinding so the row renders its edit template; only after
        // that does FindControl find txt_stu_ref_num in it.
        gv_sif_state_ids.EditIndex = e.NewEditIndex;
        this.LoadSifStateIds();

        TextBox txt = (TextBox)gv_sif_state_ids.Rows[gv_sif_state_ids.EditIndex].FindControl("txt_stu_ref_num");
        string txt_id = txt.ClientID.ToString();
        txt.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_id + "');");

        txt.Focus();
    }

    protected void gv_sif_state_ids_RowCancelingEdit(object sender, System.Web.UI.WebControls.GridViewCancelEditEventArgs e) {
        GridViewRow gr = gv_sif_state_ids.Rows[gv_sif_state_ids.EditIndex];
        TextBox txt_update_date = (TextBox)gr.FindControl("txt_update_date");

        // is an unfinished addition
        if (txt_update_date.Text.Contains("1/1/1900")) {
            string txt_stu_ref_num = ((TextBox)gr.FindControl("txt_stu_ref_num")).Text;
            string txt_auto_sequence_id = ((TextBox)gr.FindControl("txt_auto_sequence_id")).Text;

            DataAccess.RunNonQueryTransaction("DELETE FROM SIF_Events" +

                                              " WHERE AutoSequenceID = " + ToSqlInteger(txt_auto_sequence_id) + ";");
        }

        // Resetting EditIndex before reloading returns every row to its read-only template.
        gv_sif_state_ids.EditIndex = -1;
        this.LoadSifStateIds();
    }

    protected void gv_sif_state_ids_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e) {
        // Outside edit mode the row shows labels rather than text boxes, so the id is read from
        // lbl_auto_sequence_id.
        GridViewRow gr = gv_sif_state_ids.Rows[e.RowIndex];
        string lbl_stu_ref_num = ((Label)gr.FindControl("lbl_stu_ref_num")).Text;
        string lbl_auto_sequence_id = ((Label)gr.FindControl("lbl_auto_sequence_id")).Text;

        DataAccess.RunNonQueryTransaction("DELETE FROM SIF_Events" +

                                          " WHERE AutoSequenceID = " + ToSqlInteger(lbl_auto_sequence_id) + ";");
        LoadSifStateIds();
    }

    protected void gv_sif_state_ids_RowUpdating(object sender, System.Web.UI.WebControls.GridViewUpdateEventArgs e) {
        GridViewRow gr = gv_sif_state_ids.Rows[e.RowIndex];

        int row_index = gr.RowIndex;

        // Clearing the highlight index here stops the reload at the end from marking any row red.
        hdn_concurrency_sif_state_ids.Value = (-1).ToString();

        string txt_stu_ref_num = ((TextBox)gr.FindControl("txt_stu_ref_num")).Text;
        // Both an empty box and "0" count as no student. For example, "0" becomes "NULL", and
        // ToSqlInteger then passes NULL to StuRefNum.
        if (txt_stu_ref_num == "" || txt_stu_ref_num == "0") { txt_stu_ref_num = "NULL"; }

        string txt_auto_sequence_id = ((TextBox)gr.FindControl("txt_auto_sequence_id")).Text;
        if (txt_auto_sequence_id == "") { txt_auto_sequence_id = "NULL"; }

        string txt_event_type = ((TextBox)gr.FindControl("txt_event_type")).Text;
        if (txt_event_type == "") { txt_event_type = "NULL"; }

        string txt_object_type = ((TextBox)gr.FindControl("txt_object_type")).Text;
        if (txt_object_type == "") { txt_object_type = "NULL"; }

        string txt_enrollment_history_sequence_id = ((TextBox)gr.FindControl("txt_enrollment_history_sequence_id")).Text;
        if (txt_enrollment_history_sequence_id == "") { txt_enrollment_history_sequence_id = "NULL"; }

        string txt_year = ((TextBox)gr.FindControl("txt_year")).Text;
        if (txt_year == "") { txt_year = "NULL"; }

        string txt_status = ((TextBox)gr.FindControl("txt_status")).Text;
        if (txt_status == "") { txt_status = "NULL"; }

        string txt_update_date = ((TextBox)gr.FindControl("txt_update_date")).Text;

        string txt_comment = ((TextBox)gr.FindControl("txt_comment")).Text;
        if (txt_comment == "") { txt_comment = "NULL"; }

        // Integer columns go through ToSqlInteger, and text columns are escaped and quoted.
        DataAccess.RunNonQueryTransaction("UPDATE SIF_Events" +

                                          " SET EventType = '" + MySqlHelper.EscapeString(txt_event_type) + "'" +
                                          " ,ObjectType = '" + MySqlHelper.EscapeString(txt_object_type) + "'" +
                                          " ,StuRefNum = " + ToSqlInteger(txt_stu_ref_num) + "" +
                                          " ,EnrollHistSequenceID = " + ToSqlInteger(txt_enrollment_history_sequence_id) + "" +
                                          " ,YearAsOfSpring = " + ToSqlInteger(txt_year) + "" +
                                          " ,Status = '" + MySqlHelper.EscapeString(txt_status) + "'" +
                                          " ,Comment = '" + MySqlHelper.EscapeString(txt_comment) + "'" +

                                          " WHERE AutoSequenceID = " + ToSqlInteger(txt_auto_sequence_id) + ";");

        gv_sif_state_ids.EditIndex = -1;
        this.LoadSifStateIds();
    }

    protected void UpdateServiceStatus() {
    }

    protected void btn_delete_range_click(object sender, EventArgs e) {
        int fromId = 0;
        int toId = 0;

        // A blank box leaves its bound at 0; Convert.ToInt32 throws on non-numeric text.
        if (txt_FromID.Text.ToString().Trim().Length > 0) {
            fromId = Convert.ToInt32(txt_FromID.Text);
        }

        if (txt_ToID.Text.ToString().Trim().Length > 0) {
            toId = Convert.ToInt32(txt_ToID.Text);
        }

        // BETWEEN is inclusive: from 5 to 9 deletes ids 5 through 9 in the year. If from exceeds
        // to, no row matches.
        DataAccess.RunNonQueryTransaction("DELETE FROM SIF_Events" +

                                          " WHERE AutoSequenceID BETWEEN " + fromId.ToString() + " AND " + toId.ToString() +
                                            " AND YearAsOfSpring=" + (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString() + ";");

        LoadSifStateIds();
    }

    protected void lb_turn_off_sif_events_Click(object sender, EventArgs e) {
        string sysinfo_adminifo_database = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        // The UPDATE has no WHERE clause, so every row of that SysInfo_AdminInfo table gets
        // IsEnableSifEvents = 0.
        DataAccess.RunNonQueryTransaction("UPDATE " + sysinfo_adminifo_database + " SET IsEnableSifEvents = 0;");

        // Nothing here reloads the grid, because SIF_Events is not changed.
        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "TurnOffEventsScript", "<script language='javascript'>alert('Turned off events.'); </script>", false);
    }

    protected void lb_delete_year_events_Click(object sender, EventArgs e) {
        // Only events with Status 'A' are removed; the integer that RunNonQueryTransaction returns
        // is shown in the alert as the number deleted.
        int status = DataAccess.RunNonQueryTransaction("DELETE FROM SIF_Events" +

                                                       " WHERE Status='A'" +
                                                        " AND YearAsOfSpring=" + (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString() + ";");

        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "DeleteRecsScript", "<script language='javascript'>alert('Successfully deleted " + status.ToString() + " events.'); </script>", false);

        LoadSifStateIds();
    }

    protected void lb_delete_stusectionenroll_Click(object sender, EventArgs e) {
        // Narrows the year delete to StudentSectionEnrollment events with Status 'A', so other
        // object types stay.
        int status = DataAccess.RunNonQueryTransaction("DELETE FROM SIF_Events" +

                                                       " WHERE ObjectType='StudentSectionEnrollment'" +
                                                         " AND Status='A'" +
                                                         " AND YearAsOfSpring=" + (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString() + ";");

        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "DeleteRecsScript", "<script language='javascript'>alert('Successfully deleted " + status.ToString() + " StudentSectionEnrollment events.'); </script>", false);

        LoadSifStateIds();
    }

    protected void lb_delete_sif_ref_ids_Click(object sender, EventArgs e) {
        string sif_refids_database = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");

        // Only the listed ObjectType codes are removed from the year's SIF_RefIds table. The grid
        // is not reloaded because it does not show this table.
        int status = DataAccess.RunNonQueryTransaction("DELETE FROM " + sif_refids_database + " WHERE ObjectType IN (2,6,7,8,9,10,11,12,13,14,15,16,18);");

        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "DeleteRefIDsScript", "<script language='javascript'>alert('Successfully deleted " + status.ToString() + " Ref IDs.'); </script>", false);
    }
}
