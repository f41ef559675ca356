/*
 * Housekeeping page that clears out past years' tables, open only to sessions whose
 * USER_IS_ZENRETIX value is "1". Each button opens a MySqlConnection from the shared connection
 * string and hands it to one SqlTableDefinitions_Thread_Safe routine. It then binds the returned
 * messages to rpt_messages, registers an alert and refreshes update_panel_1 so the partial
 * postback shows the result. Year-ranged routines span 2009 through the year before the session's
 * schoolSpecsYear.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class manage_tables : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e) {
        // Any other session, including one with no value at all, is redirected to
        // PrepareForNextYear. Response.Redirect(string) ends the response, so no button event runs
        // for it.
        if (Session["USER_IS_ZENRETIX"] == null || Session["USER_IS_ZENRETIX"].ToString() != "1") {
            HttpContext.Current.Response.Redirect("~/Utilities/PrepareForNextYear.aspx");
        }
    }
    protected void btn_delete_backup_tables_Click(object sender, EventArgs e) {
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        System.Collections.ArrayList msgs = new System.Collections.ArrayList();
        // Convert.ToInt16 turns a missing session value into 0, which makes the upper bound -1.
        int schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Each of the five base names is passed the range 2009 to schoolYear - 1; for a schoolYear
        // of 2015 that is 2009 through 2014, so the current year is left alone. AddRange keeps the
        // messages in call order.
        msgs.AddRange(SqlTableDefinitions_Thread_Safe.DropBackupTables("Attendance", 2009, schoolYear - 1, conn));
        msgs.AddRange(SqlTableDefinitions_Thread_Safe.DropBackupTables("Courses", 2009, schoolYear - 1, conn));
        msgs.AddRange(SqlTableDefinitions_Thread_Safe.DropBackupTables("CourseSections", 2009, schoolYear - 1, conn));
        msgs.AddRange(SqlTableDefinitions_Thread_Safe.DropBackupTables("ScheduleGrades", 2009, schoolYear - 1, conn));
        msgs.AddRange(SqlTableDefinitions_Thread_Safe.DropBackupTables("ScheduleGradesOther", 2009, schoolYear - 1, conn));
        rpt_messages.DataSource = msgs;
        rpt_messages.DataBind();
        // The same "DeleteScript" key is used in every handler. The alert text is fixed and does
        // not reflect the messages that were returned.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteScript", "<script language='javascript'>alert(\"Backup tables have been deleted.\"); </script>", false);
        // Refreshes the panel so the rebound repeater reaches the browser during the partial
        // postback.
        update_panel_1.Update();
    }
    protected void btn_truncate_publish_tables_Click(object sender, EventArgs e) {
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        int schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        System.Collections.ArrayList msgs = SqlTableDefinitions_Thread_Safe.TruncatePublishTables(2009, schoolYear - 1, conn);
        rpt_messages.DataSource = msgs;
        rpt_messages.DataBind();
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteScript", "<script language='javascript'>alert(\"Past years' publish tables have been truncated.\"); </script>", false);
        update_panel_1.Update();
    }
    /// <summary>
    /// Takes no year range; the connection is the only input.
    /// </summary>
    protected void btn_shrink_teacher_lunch_count_tables_Click(object sender, EventArgs e) {
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        System.Collections.ArrayList msgs = SqlTableDefinitions_Thread_Safe.ShrinkTeacherLunchCountTables(conn);
        rpt_messages.DataSource = msgs;
        rpt_messages.DataBind();
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteScript", "<script language='javascript'>alert(\"Teacher Attendance and Lunch Count tables have been shrunken.\"); </script>", false);
        update_panel_1.Update();
    }
    /// <summary>
    /// Truncates temporary tables over the same 2009 to schoolYear - 1 range used by the other
    /// handlers.
    /// </summary>
    protected void btn_truncate_temp_tables_Click(object sender, EventArgs e) {
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        int schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        System.Collections.ArrayList msgs = SqlTableDefinitions_Thread_Safe.TruncateTempTables(2009, schoolYear - 1, conn);
        rpt_messages.DataSource = msgs;
        rpt_messages.DataBind();
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteScript", "<script language='javascript'>alert(\"Email temp tables have been truncated.\"); </script>", false);
        update_panel_1.Update();
    }
    /// <summary>
    /// Truncates past years' purchase tables over the 2009 to schoolYear - 1 range.
    /// </summary>
    protected void btn_truncate_py_purch_tables_Click ( object sender, EventArgs e ) {
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        int schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        System.Collections.ArrayList msgs = SqlTableDefinitions_Thread_Safe.TruncatePurchTables(2009, schoolYear - 1, conn);
        rpt_messages.DataSource = msgs;
        rpt_messages.DataBind();
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteScript", "<script language='javascript'>alert(\"Past years' purchlunch and purchbreakfast tables have been truncated.\"); </script>", false);
        update_panel_1.Update();
    }
    /// <summary>
    /// Truncates past years' photo tables over the same range, binding and reporting the returned
    /// messages in the same way as the other handlers.
    /// </summary>
    protected void btn_truncate_py_photo_tables_Click(object sender, EventArgs e) {
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        int schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        System.Collections.ArrayList msgs = SqlTableDefinitions_Thread_Safe.TruncatePhotoTables(2009, schoolYear - 1, conn);
        rpt_messages.DataSource = msgs;
        rpt_messages.DataBind();
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteScript", "<script language='javascript'>alert(\"Past years' photo tables have been truncated.\"); </script>", false);
        update_panel_1.Update();
    }
}
