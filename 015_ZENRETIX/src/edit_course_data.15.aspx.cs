/*
 * Lets a user edit the teachers assigned to the sections of one course, and start adding a fee to
 * it, using three GridViews (gv_teachers_wi, gv_teachers_ne, gv_teachers_other) plus a fee panel.
 * Each grid follows the same cycle: RowEditing sets EditIndex, rebinds through LoadCourseSections
 * and fills the row's dropdowns from hidden text boxes holding the stored values. RowUpdating then
 * re-reads the CourseSections row and compares it with those hidden values, which acts as an
 * optimistic concurrency check. Only if they match does it write one UPDATE and raise a RalvoBex
 * or SIF event. The grids share pCourseNumber, the per-year/per-building CourseSections table name
 * and the hdn_concurrency_grid_row_teachers field that marks a row whose update lost a conflict.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Data.SqlClient;
using System.Web.SessionState;
using System.Net.Mail;
using ZENRETIXSharedCode;
using ZENRETIXSharedCode.mysql;
using System.Web.Services;
using ZENRETIXSharedCode.classes;
using PrireTia;
using ElsaVo;
using TelmeLio;
using PrinoTec;

using c = PrireTia.Common;
using crs = ElsaVo.Courses;

using st = NorleTro.Student;
using util = PrireTia.Utilities;

using qq = ZENRETIXSharedCode.classes.sharedqueries;

public partial class edit_course_data : Page
{
    /// <summary>
    /// Builds a MySQL string literal: the value, with null treated as empty, goes through
    /// MySqlHelper.EscapeString and is wrapped in single quotes. For example, null becomes '' and
    /// abc becomes 'abc'. Every value spliced into the SQL below passes through here, except the
    /// bare word NULL that the update handlers substitute for empty selections.
    /// </summary>
    private static string QuoteSqlValue(string value)
    {
        return "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "") + "'";
    }

    /// <summary>
    /// Puts one gv_teachers_wi row into edit mode and preselects each dropdown with the row's
    /// stored value: the primary teacher's role, teachers 2–4 with their roles, and teacher 2
    /// gradebook access.
    /// </summary>
    protected void gv_teachers_wi_RowEditing(object sender, GridViewEditEventArgs e)
    {
        int schoolNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // EditIndex must be set before LoadCourseSections rebinds the grid. Only after that rebind
        // does the row render its edit template, so the FindControl calls below can find the
        // dropdowns.
        gv_teachers_wi.EditIndex = e.NewEditIndex;
        LoadCourseSections();
        GridViewRow row = gv_teachers_wi.Rows[gv_teachers_wi.EditIndex];
        // Both lookup tables are loaded once and shared by every dropdown of the same kind.
        // Teacher lists bind Teacher/TeacherNumber, and role lists bind RoleDescription/RowOrder.
        DataTable dtTeachers = NorleTro.Student.LoadAdvisors(schoolNumber);
        DataTable dtTeacherRoles = LoadTeacherRoles();

        DropDownList ddl_teacher_1_role = (DropDownList)row.FindControl("ddl_teacher_1_role");
        // The hidden txt_* text boxes in the edit row carry the values as they were bound. They
        // seed the dropdowns here and later serve as the "before" snapshot in RowUpdating.
        string hf_teacher_1_role_value = ((TextBox)row.FindControl("txt_teacher_1_role")).Text;
        ddl_teacher_1_role.DataTextField = "RoleDescription";
        ddl_teacher_1_role.DataValueField = "RowOrder";
        ddl_teacher_1_role.DataSource = dtTeacherRoles;
        ddl_teacher_1_role.DataBind();
        // SelectedValue is assigned only after DataBind, so the item list exists. The stored value
        // has to be one of the bound RowOrder values for the selection to take.
        ddl_teacher_1_role.SelectedValue = hf_teacher_1_role_value;

        DropDownList ddl_teacher_2 = (DropDownList)row.FindControl("ddl_teacher_2");
        string hf_teacher_2_value = ((TextBox)row.FindControl("txt_teacher_2")).Text;
        ddl_teacher_2.DataTextField = "Teacher";
        ddl_teacher_2.DataValueField = "TeacherNumber";
        ddl_teacher_2.DataSource = dtTeachers;
        ddl_teacher_2.DataBind();
        ddl_teacher_2.SelectedValue = hf_teacher_2_value;

        DropDownList ddl_teacher_2_role = (DropDownList)row.FindControl("ddl_teacher_2_role");
        string hf_teacher_2_role_value = ((TextBox)row.FindControl("txt_teacher_2_role")).Text;
        ddl_teacher_2_role.DataTextField = "RoleDescription";
        ddl_teacher_2_role.DataValueField = "RowOrder";
        ddl_teacher_2_role.DataSource = dtTeacherRoles;
        ddl_teacher_2_role.DataBind();
        ddl_teacher_2_role.SelectedValue = hf_teacher_2_role_value;

        DropDownList ddl_teacher_3 = (DropDownList)row.FindControl("ddl_teacher_3");
        string hf_teacher_3_value = ((TextBox)row.FindControl("txt_teacher_3")).Text;
        ddl_teacher_3.DataTextField = "Teacher";
        ddl_teacher_3.DataValueField = "TeacherNumber";
        ddl_teacher_3.DataSource = dtTeachers;
        ddl_teacher_3.DataBind();
        ddl_teacher_3.SelectedValue = hf_teacher_3_value;

        DropDownList ddl_teacher_3_role = (DropDownList)row.FindControl("ddl_teacher_3_role");
        string hf_teacher_3_role_value = ((TextBox)row.FindControl("txt_teacher_3_role")).Text;
        ddl_teacher_3_role.DataTextField = "RoleDescription";
        ddl_teacher_3_role.DataValueField = "RowOrder";
        ddl_teacher_3_role.DataSource = dtTeacherRoles;
        ddl_teacher_3_role.DataBind();
        ddl_teacher_3_role.SelectedValue = hf_teacher_3_role_value;

        DropDownList ddl_teacher_4 = (DropDownList)row.FindControl("ddl_teacher_4");
        string hf_teacher_4_value = ((TextBox)row.FindControl("txt_teacher_4")).Text;
        ddl_teacher_4.DataTextField = "Teacher";
        ddl_teacher_4.DataValueField = "TeacherNumber";
        ddl_teacher_4.DataSource = dtTeachers;
        ddl_teacher_4.DataBind();
        ddl_teacher_4.SelectedValue = hf_teacher_4_value;

        DropDownList ddl_teacher_4_role = (DropDownList)row.FindControl("ddl_teacher_4_role");
        string hf_teacher_4_role_value = ((TextBox)row.FindControl("txt_teacher_4_role")).Text;
        ddl_teacher_4_role.DataTextField = "RoleDescription";
        ddl_teacher_4_role.DataValueField = "RowOrder";
        ddl_teacher_4_role.DataSource = dtTeacherRoles;
        ddl_teacher_4_role.DataBind();
        ddl_teacher_4_role.SelectedValue = hf_teacher_4_role_value;

        // The gradebook access dropdown is not data-bound here; only its selection is set from the
        // stored Teacher2GradebookAccess text, so that text must match one of its item values.
        string hf_gradebook_access = ((TextBox)row.FindControl("txt_teacher2_gradebook_access")).Text;
        DropDownList ddl_gradebook_access = (DropDownList)row.FindControl("ddl_teacher2_gradebook_access");
        ddl_gradebook_access.SelectedValue = hf_gradebook_access;
    }

    protected void gv_teachers_wi_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // Setting EditIndex to -1 and rebinding returns the grid to read-only display without
        // saving anything.
        gv_teachers_wi.EditIndex = -1;
        LoadCourseSections();
    }

    /// <summary>
    /// Saves the edited gv_teachers_wi row. It validates the gradebook access choice, re-reads the
    /// section and compares it field by field with the hidden snapshot. It then either writes all
    /// eight columns in one UPDATE or reports that another user changed the row.
    /// </summary>
    protected void gv_teachers_wi_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // The CourseSections table name is resolved per school year and building, so the SELECT
        // and UPDATE below hit the same physical table the grid was loaded from.
        string tablename_courseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string courseNumber = pCourseNumber;
        GridViewRow row = gv_teachers_wi.Rows[e.RowIndex];
        string sectionId = ((TextBox)row.FindControl("txt_section_id")).Text;
        long concurrencyRowIndex = row.RowIndex;
        // Cleared to -1 on every attempt; it is set to a row index only in the conflict branch, so
        // a stale marker from an earlier conflict does not survive a later save.
        hdn_concurrency_grid_row_teachers.Value = "-1";
        // These "nonUpdated" strings are the values the row showed when editing began, taken from
        // the hidden text boxes rather than the dropdowns.
        string nonUpdatedText_teacher_1_role = ((TextBox)row.FindControl("txt_teacher_1_role")).Text;
        string nonUpdatedText_teacher_2_role = ((TextBox)row.FindControl("txt_teacher_2_role")).Text;
        string nonUpdatedText_teacher_3_role = ((TextBox)row.FindControl("txt_teacher_3_role")).Text;
        string nonUpdatedText_teacher_4_role = ((TextBox)row.FindControl("txt_teacher_4_role")).Text;
        string nonUpdatedText_teacher_2 = ((TextBox)row.FindControl("txt_teacher_2")).Text;
        string nonUpdatedText_teacher_3 = ((TextBox)row.FindControl("txt_teacher_3")).Text;
        string nonUpdatedText_teacher_4 = ((TextBox)row.FindControl("txt_teacher_4")).Text;
        // An empty selection becomes the unquoted SQL keyword NULL, so the column is cleared;
        // anything else becomes a quoted literal. For example, "3" turns into '3' and "" turns
        // into NULL. The same rule repeats for each teacher and role below.
        string updatedText_teacher_1_role = ((DropDownList)row.FindControl("ddl_teacher_1_role")).SelectedValue;
        if (updatedText_teacher_1_role != "")
        {
            updatedText_teacher_1_role = QuoteSqlValue(updatedText_teacher_1_role);
        }
        else
        {
            updatedText_teacher_1_role = "NULL";
        }
        // The teacher 2 dropdown is kept as a control, not just its value, because the gradebook
        // check below needs both its SelectedValue and Focus().
        DropDownList ddlNonUpdatedText_teacher_2 = (DropDownList)row.FindControl("ddl_teacher_2");
        string updatedText_teacher_2 = ddlNonUpdatedText_teacher_2.SelectedValue;
        if (updatedText_teacher_2 != "")
        {
            updatedText_teacher_2 = QuoteSqlValue(updatedText_teacher_2);
        }
        else
        {
            updatedText_teacher_2 = "NULL";
        }
        string updatedText_teacher_2_role = ((DropDownList)row.FindControl("ddl_teacher_2_role")).SelectedValue;
        if (updatedText_teacher_2_role != "")
        {
            updatedText_teacher_2_role = QuoteSqlValue(updatedText_teacher_2_role);
        }
        else
        {
            updatedText_teacher_2_role = "NULL";
        }
        string updatedText_teacher_3 = ((DropDownList)row.FindControl("ddl_teacher_3")).SelectedValue;
        if (updatedText_teacher_3 != "")
        {
            updatedText_teacher_3 = QuoteSqlValue(updatedText_teacher_3);
        }
        else
        {
            updatedText_teacher_3 = "NULL";
        }
        string updatedText_teacher_3_role = ((DropDownList)row.FindControl("ddl_teacher_3_role")).SelectedValue;
        if (updatedText_teacher_3_role != "")
        {
            updatedText_teacher_3_role = QuoteSqlValue(updatedText_teacher_3_role);
        }
        else
        {
            updatedText_teacher_3_role = "NULL";
        }
        string updatedText_teacher_4 = ((DropDownList)row.FindControl("ddl_teacher_4")).SelectedValue;
        if (updatedText_teacher_4 != "")
        {
            updatedText_teacher_4 = QuoteSqlValue(updatedText_teacher_4);
        }
        else
        {
            updatedText_teacher_4 = "NULL";
        }
        string updatedText_teacher_4_role = ((DropDownList)row.FindControl("ddl_teacher_4_role")).SelectedValue;
        if (updatedText_teacher_4_role != "")
        {
            updatedText_teacher_4_role = QuoteSqlValue(updatedText_teacher_4_role);
        }
        else
        {
            updatedText_teacher_4_role = "NULL";
        }
        // Unlike the teacher and role values, gradebook access is never turned into NULL. It is
        // always quoted, so an empty selection would be written as ''.
        string nonUpdatedText_teacher2_gradebook_access = ((TextBox)row.FindControl("txt_teacher2_gradebook_access")).Text;
        DropDownList updatedText_teacher2_gradebook_access = ((DropDownList)row.FindControl("ddl_teacher2_gradebook_access"));
        string sqlText_updatedText_teacher2_gradebook_access = updatedText_teacher2_gradebook_access.SelectedValue;
        // Gradebook access other than "0" is refused while teacher 2 is "0". The handler returns
        // before touching the database or resetting EditIndex, so the row stays in edit mode with
        // the focus on the teacher 2 dropdown.
        if (ddlNonUpdatedText_teacher_2.SelectedValue == "0" && updatedText_teacher2_gradebook_access.SelectedValue != "0")
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidateTeacher2GradeBookAccess", "<script language='javascript'>alert('Must select a Teacher 2 to grant gradebook access.'); </script>", false);
            ddlNonUpdatedText_teacher_2.Focus();
            return;
        }
        // This read is outside the try block below. An exception here, including an empty result
        // where Rows[0] does not exist, leaves the handler without the "error while trying to
        // update" alert.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT AdditionalTeacher1 , AdditionalTeacher2 , AdditionalTeacher3 , PrimaryTeacherRole , AdditionalTeacherRole1 , AdditionalTeacherRole2 , AdditionalTeacherRole3 , Teacher2GradebookAccess FROM " + tablename_courseSections + " WHERE CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionId) + ";");
        // A NULL column turns into "" through DBNull.ToString(). It therefore compares equal to an
        // empty hidden text box, which is how a cleared slot round-trips through the check.
        string databaseText_teacher_2 = dt.Rows[0]["AdditionalTeacher1"].ToString();
        string databaseText_teacher_3 = dt.Rows[0]["AdditionalTeacher2"].ToString();
        string databaseText_teacher_4 = dt.Rows[0]["AdditionalTeacher3"].ToString();
        string databaseText_teacher_1_role = dt.Rows[0]["PrimaryTeacherRole"].ToString();
        string databaseText_teacher_2_role = dt.Rows[0]["AdditionalTeacherRole1"].ToString();
        string databaseText_teacher_3_role = dt.Rows[0]["AdditionalTeacherRole2"].ToString();
        string databaseText_teacher_4_role = dt.Rows[0]["AdditionalTeacherRole3"].ToString();
        string databaseText_Teacher2Gradebook_access = dt.Rows[0]["Teacher2GradebookAccess"].ToString();
        // The UPDATE runs only when all eight stored values still equal the snapshot taken at edit
        // time. For example, if another user changed AdditionalTeacher2 from 12 to 15 meanwhile,
        // txt_teacher_3 still holds 12, the test fails and the conflict branch runs.
        if (nonUpdatedText_teacher_1_role == databaseText_teacher_1_role && nonUpdatedText_teacher_2 == databaseText_teacher_2 && nonUpdatedText_teacher_2_role == databaseText_teacher_2_role && nonUpdatedText_teacher_3 == databaseText_teacher_3 && nonUpdatedText_teacher_3_role == databaseText_teacher_3_role && nonUpdatedText_teacher_4 == databaseText_teacher_4 && nonUpdatedText_teacher_4_role == databaseText_teacher_4_role && nonUpdatedText_teacher2_gradebook_access == databaseText_Teacher2Gradebook_access)
        {
            // The grid's teacher numbers are shifted by one against the columns: teacher 2 is
            // AdditionalTeacher1, teacher 3 is AdditionalTeacher2 and teacher 4 is
            // AdditionalTeacher3. Teacher 1 is not written; only its role is written, as
            // PrimaryTeacherRole.
            string sqlText = "UPDATE " + tablename_courseSections + " SET AdditionalTeacher1 = " + updatedText_teacher_2 + " , AdditionalTeacher2 = " + updatedText_teacher_3 + " , AdditionalTeacher3 = " + updatedText_teacher_4 + " , PrimaryTeacherRole = " + updatedText_teacher_1_role + " , AdditionalTeacherRole1 = " + updatedText_teacher_2_role + " , AdditionalTeacherRole2 = " + updatedText_teacher_3_role + " , AdditionalTeacherRole3 = " + updatedText_teacher_4_role + " , Teacher2GradebookAccess = " + QuoteSqlValue(sqlText_updatedText_teacher2_gradebook_access) + " WHERE CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionId) + ";";
            try
            {
                DataAccess.RunNonQueryTransaction(sqlText);
                // The RalvoBex event is logged only after the UPDATE has run. Any exception from
                // either step lands in the same catch, so a logging failure is reported to the
                // user as a failed update.
                if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
                {
                    MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
                    Int16 ScheduleTermID_int16 = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                    // Builds a four-digit term id from the session year and the next year, each
                    // reduced modulo 100. For example, 2024 gives "2425", and 2099 gives "99" and
                    // "00", so "9900".
                    String ScheduleTermID = string.Format("{0:00}{1:00}", (ScheduleTermID_int16 % 100), (((ScheduleTermID_int16 + 1)) % 100));
                    // The value passed to the logger as the session id is the current user's
                    // UserName from currUserObject.
                    String sessionID = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                    String schoolID = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                    RalvoBexEvents.LogRalvoBexCourseSectionEvent_realTime(myConnection, "UPDATE", "CourseSection", true, courseNumber, sectionId, schoolID, sessionID, ScheduleTermID, "Edit Course Data (update section teacher): ");
                }
        }
        catch (Exception ex)
            {
                // Any failure of the UPDATE or of the event logging ends here. The user sees an
                // alert, and the return skips the rebind, so the row is still in edit mode.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UpdateCourseSections", "<script language='javascript'>alert('There was an error while trying to update this Course Sections row.  Please see error log file.'); </script>", false);
                return;
            }
        }
        else
        {
            // On a conflict, the user's edits are discarded and the grid is rebound from the
            // database. The row index goes into hdn_concurrency_grid_row_teachers so the page can
            // tell which row was affected.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            hdn_concurrency_grid_row_teachers.Value = concurrencyRowIndex.ToString();
            gv_teachers_wi.EditIndex = -1;
            LoadCourseSections();
            return;
        }
        // Reached only after a successful UPDATE, and after logging if it is enabled; it leaves
        // edit mode and reloads the grid so the new values and hidden snapshots show.
        gv_teachers_wi.EditIndex = -1;
        LoadCourseSections();
    }

    protected void gv_teachers_wi_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        object row = e.Row.DataItem;


    }

    /// <summary>
    /// Same edit cycle as gv_teachers_wi, but for classroom positions instead of roles. It
    /// preselects the primary teacher's position, teachers 2–4 with their positions, and gradebook
    /// access.
    /// </summary>
    protected void gv_teachers_ne_RowEditing(object sender, GridViewEditEventArgs e)
    {
        int schoolNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        gv_teachers_ne.EditIndex = e.NewEditIndex;
        LoadCourseSections();
        GridViewRow row = gv_teachers_ne.Rows[gv_teachers_ne.EditIndex];
        DataTable dtTeachers = NorleTro.Student.LoadAdvisors(schoolNumber);
        // Position dropdowns bind PositionDescription as the text and PositionCode as the value.
        // The hidden txt_*_classroom_position boxes must therefore hold position codes.
        DataTable dtTeacherClassroomPositions = ElsaVo.Courses.LoadTeacherClassroomPositions();

        DropDownList ddl_teacher_1_classroom_position = (DropDownList)row.FindControl("ddl_teacher_1_classroom_position");
        string hf_teacher_1_classroom_position_value = ((TextBox)row.FindControl("txt_teacher_1_classroom_position")).Text;
        ddl_teacher_1_classroom_position.DataTextField = "PositionDescription";
        ddl_teacher_1_classroom_position.DataValueField = "PositionCode";
        ddl_teacher_1_classroom_position.DataSource = dtTeacherClassroomPositions;
        ddl_teacher_1_classroom_position.DataBind();
        // Assigned after DataBind; the stored code must be one of the bound PositionCode values
        // for the selection to take.
        ddl_teacher_1_classroom_position.SelectedValue = hf_teacher_1_classroom_position_value;

        DropDownList ddl_teacher_2 = (DropDownList)row.FindControl("ddl_teacher_2");
        string hf_teacher_2_value = ((TextBox)row.FindControl("txt_teacher_2")).Text;
        ddl_teacher_2.DataTextField = "Teacher";
        ddl_teacher_2.DataValueField = "TeacherNumber";
        ddl_teacher_2.DataSource = dtTeachers;
        ddl_teacher_2.DataBind();
        ddl_teacher_2.SelectedValue = hf_teacher_2_value;

        DropDownList ddl_teacher_2_classroom_position = (DropDownList)row.FindControl("ddl_teacher_2_classroom_position");
        string hf_teacher_2_classroom_position_value = ((TextBox)row.FindControl("txt_teacher_2_classroom_position")).Text;
        ddl_teacher_2_classroom_position.DataTextField = "PositionDescription";
        ddl_teacher_2_classroom_position.DataValueField = "PositionCode";
        ddl_teacher_2_classroom_position.DataSource = dtTeacherClassroomPositions;
        ddl_teacher_2_classroom_position.DataBind();
        ddl_teacher_2_classroom_position.SelectedValue = hf_teacher_2_classroom_position_value;

        DropDownList ddl_teacher_3 = (DropDownList)row.FindControl("ddl_teacher_3");
        string hf_teacher_3_value = ((TextBox)row.FindControl("txt_teacher_3")).Text;
        ddl_teacher_3.DataTextField = "Teacher";
        ddl_teacher_3.DataValueField = "TeacherNumber";
        ddl_teacher_3.DataSource = dtTeachers;
        ddl_teacher_3.DataBind();
        ddl_teacher_3.SelectedValue = hf_teacher_3_value;

        DropDownList ddl_teacher_3_classroom_position = (DropDownList)row.FindControl("ddl_teacher_3_classroom_position");
        string hf_teacher_3_classroom_position_value = ((TextBox)row.FindControl("txt_teacher_3_classroom_position")).Text;
        ddl_teacher_3_classroom_position.DataTextField = "PositionDescription";
        ddl_teacher_3_classroom_position.DataValueField = "PositionCode";
        ddl_teacher_3_classroom_position.DataSource = dtTeacherClassroomPositions;
        ddl_teacher_3_classroom_position.DataBind();
        ddl_teacher_3_classroom_position.SelectedValue = hf_teacher_3_classroom_position_value;

        DropDownList ddl_teacher_4 = (DropDownList)row.FindControl("ddl_teacher_4");
        string hf_teacher_4_value = ((TextBox)row.FindControl("txt_teacher_4")).Text;
        ddl_teacher_4.DataTextField = "Teacher";
        ddl_teacher_4.DataValueField = "TeacherNumber";
        ddl_teacher_4.DataSource = dtTeachers;
        ddl_teacher_4.DataBind();
        ddl_teacher_4.SelectedValue = hf_teacher_4_value;

        DropDownList ddl_teacher_4_classroom_position = (DropDownList)row.FindControl("ddl_teacher_4_classroom_position");
        string hf_teacher_4_classroom_position_value = ((TextBox)row.FindControl("txt_teacher_4_classroom_position")).Text;
        ddl_teacher_4_classroom_position.DataTextField = "PositionDescription";
        ddl_teacher_4_classroom_position.DataValueField = "PositionCode";
        ddl_teacher_4_classroom_position.DataSource = dtTeacherClassroomPositions;
        ddl_teacher_4_classroom_position.DataBind();
        ddl_teacher_4_classroom_position.SelectedValue = hf_teacher_4_classroom_position_value;

        // As in the other grids, the gradebook access dropdown keeps its own items; only its
        // selection comes from the hidden text box.
        string hf_gradebook_access = ((TextBox)row.FindControl("txt_teacher2_gradebook_access")).Text;
        DropDownList ddl_gradebook_access = (DropDownList)row.FindControl("ddl_teacher2_gradebook_access");
        ddl_gradebook_access.SelectedValue = hf_gradebook_access;
    }

    /// <summary>
    /// Leaves edit mode on gv_teachers_ne and rebinds without saving.
    /// </summary>
    protected void gv_teachers_ne_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        gv_teachers_ne.EditIndex = -1;
        LoadCourseSections();
    }

    /// <summary>
    /// Saves an edited gv_teachers_ne row with the same steps as the gv_teachers_wi handler:
    /// validate gradebook access, re-read, compare with the snapshot, then update and log. The
    /// difference is that the four classroom position columns are written instead of roles.
    /// </summary>
    protected void gv_teachers_ne_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string tablename_courseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string courseNumber = pCourseNumber;
        GridViewRow row = gv_teachers_ne.Rows[e.RowIndex];
        string sectionId = ((TextBox)row.FindControl("txt_section_id")).Text;
        long concurrencyRowIndex = row.RowIndex;
        hdn_concurrency_grid_row_teachers.Value = "-1";
        string nonUpdatedText_teacher_1_classroom_position = ((TextBox)row.FindControl("txt_teacher_1_classroom_position")).Text;
        string nonUpdatedText_teacher_2_classroom_position = ((TextBox)row.FindControl("txt_teacher_2_classroom_position")).Text;
        string nonUpdatedText_teacher_3_classroom_position = ((TextBox)row.FindControl("txt_teacher_3_classroom_position")).Text;
        string nonUpdatedText_teacher_4_classroom_position = ((TextBox)row.FindControl("txt_teacher_4_classroom_position")).Text;
        string nonUpdatedText_teacher_2 = ((TextBox)row.FindControl("txt_teacher_2")).Text;
        string nonUpdatedText_teacher_3 = ((TextBox)row.FindControl("txt_teacher_3")).Text;
        string nonUpdatedText_teacher_4 = ((TextBox)row.FindControl("txt_teacher_4")).Text;
        // Empty position selections become SQL NULL and others become quoted literals, as with the
        // roles in the other grid.
        string updatedText_teacher_1_classroom_position = ((DropDownList)row.FindControl("ddl_teacher_1_classroom_position")).SelectedValue;
        if (updatedText_teacher_1_classroom_position != "")
        {
            updatedText_teacher_1_classroom_position = QuoteSqlValue(updatedText_teacher_1_classroom_position);
        }
        else
        {
            updatedText_teacher_1_classroom_position = "NULL";
        }
        DropDownList ddlNonUpdatedText_teacher_2 = (DropDownList)row.FindControl("ddl_teacher_2");
        string updatedText_teacher_2 = ddlNonUpdatedText_teacher_2.SelectedValue;
        if (updatedText_teacher_2 != "")
        {
            updatedText_teacher_2 = QuoteSqlValue(updatedText_teacher_2);
        }
        else
        {
            updatedText_teacher_2 = "NULL";
        }
        string updatedText_teacher_2_classroom_position = ((DropDownList)row.FindControl("ddl_teacher_2_classroom_position")).SelectedValue;
        if (updatedText_teacher_2_classroom_position != "")
        {
            updatedText_teacher_2_classroom_position = QuoteSqlValue(updatedText_teacher_2_classroom_position);
        }
        else
        {
            updatedText_teacher_2_classroom_position = "NULL";
        }
        string updatedText_teacher_3 = ((DropDownList)row.FindControl("ddl_teacher_3")).SelectedValue;
        if (updatedText_teacher_3 != "")
        {
            updatedText_teacher_3 = QuoteSqlValue(updatedText_teacher_3);
        }
        else
        {
            updatedText_teacher_3 = "NULL";
        }
        string updatedText_teacher_3_classroom_position = ((DropDownList)row.FindControl("ddl_teacher_3_classroom_position")).SelectedValue;
        if (updatedText_teacher_3_classroom_position != "")
        {
            updatedText_teacher_3_classroom_position = QuoteSqlValue(updatedText_teacher_3_classroom_position);
        }
        else
        {
            updatedText_teacher_3_classroom_position = "NULL";
        }
        string updatedText_teacher_4 = ((DropDownList)row.FindControl("ddl_teacher_4")).SelectedValue;
        if (updatedText_teacher_4 != "")
        {
            updatedText_teacher_4 = QuoteSqlValue(updatedText_teacher_4);
        }
        else
        {
            updatedText_teacher_4 = "NULL";
        }
        string updatedText_teacher_4_classroom_position = ((DropDownList)row.FindControl("ddl_teacher_4_classroom_position")).SelectedValue;
        if (updatedText_teacher_4_classroom_position != "")
        {
            updatedText_teacher_4_classroom_position = QuoteSqlValue(updatedText_teacher_4_classroom_position);
        }
        else
        {
            updatedText_teacher_4_classroom_position = "NULL";
        }
        string nonUpdatedText_teacher2_gradebook_access = ((TextBox)row.FindControl("txt_teacher2_gradebook_access")).Text;
        DropDownList updatedText_teacher2_gradebook_access = ((DropDownList)row.FindControl("ddl_teacher2_gradebook_access"));
        string sqlText_updatedText_teacher2_gradebook_access = updatedText_teacher2_gradebook_access.SelectedValue;
        // The same teacher-2 gradebook rule applies: with teacher 2 at "0", any other gradebook
        // value is refused before the database is read.
        if (ddlNonUpdatedText_teacher_2.SelectedValue == "0" && updatedText_teacher2_gradebook_access.SelectedValue != "0")
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidateTeacher2GradeBookAccess", "<script language='javascript'>alert('Must select a Teacher 2 to grant gradebook access.'); </script>", false);
            ddlNonUpdatedText_teacher_2.Focus();
            return;
        }
        // Reads the eight columns this grid can change, for the concurrency comparison; as with
        // the other grid, this read sits outside the try block.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT AdditionalTeacher1 , AdditionalTeacher2 , AdditionalTeacher3 , PrimaryTeacherClassroomPosition , AdditionalTeacherClassroomPosition1 , AdditionalTeacherClassroomPosition2 , AdditionalTeacherClassroomPosition3 , Teacher2GradebookAccess FROM " + tablename_courseSections + " WHERE CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionId) + ";");
        string databaseText_teacher_2 = dt.Rows[0]["AdditionalTeacher1"].ToString();
        string databaseText_teacher_3 = dt.Rows[0]["AdditionalTeacher2"].ToString();
        string databaseText_teacher_4 = dt.Rows[0]["AdditionalTeacher3"].ToString();
        string databaseText_teacher_1_classroom_position = dt.Rows[0]["PrimaryTeacherClassroomPosition"].ToString();
        string databaseText_teacher_2_classroom_position = dt.Rows[0]["AdditionalTeacherClassroomPosition1"].ToString();
        string databaseText_teacher_3_classroom_position = dt.Rows[0]["AdditionalTeacherClassroomPosition2"].ToString();
        string databaseText_teacher_4_classroom_position = dt.Rows[0]["AdditionalTeacherClassroomPosition3"].ToString();
        string databaseText_Teacher2Gradebook_access = dt.Rows[0]["Teacher2GradebookAccess"].ToString();
        // Every one of the eight snapshot values must match the database; a single changed
        // position or teacher blocks the whole update.
        if (nonUpdatedText_teacher_1_classroom_position == databaseText_teacher_1_classroom_position && nonUpdatedText_teacher_2 == databaseText_teacher_2 && nonUpdatedText_teacher_2_classroom_position == databaseText_teacher_2_classroom_position && nonUpdatedText_teacher_3 == databaseText_teacher_3 && nonUpdatedText_teacher_3_classroom_position == databaseText_teacher_3_classroom_position && nonUpdatedText_teacher_4 == databaseText_teacher_4 && nonUpdatedText_teacher_4_classroom_position == databaseText_teacher_4_classroom_position && nonUpdatedText_teacher2_gradebook_access == databaseText_Teacher2Gradebook_access)
        {
            // Writes the teacher 2–4 numbers into AdditionalTeacher1–3 and the four positions into
            // the classroom position columns. The primary teacher is not changed here.
            string sqlText = "UPDATE " + tablename_courseSections + " SET AdditionalTeacher1 = " + updatedText_teacher_2 + " , AdditionalTeacher2 = " + updatedText_teacher_3 + " , AdditionalTeacher3 = " + updatedText_teacher_4 + " , PrimaryTeacherClassroomPosition = " + updatedText_teacher_1_classroom_position + " , AdditionalTeacherClassroomPosition1 = " + updatedText_teacher_2_classroom_position + " , AdditionalTeacherClassroomPosition2 = " + updatedText_teacher_3_classroom_position + " , AdditionalTeacherClassroomPosition3 = " + updatedText_teacher_4_classroom_position + " , Teacher2GradebookAccess = " + QuoteSqlValue(sqlText_updatedText_teacher2_gradebook_access) + " WHERE CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionId) + ";";
            try
            {
                DataAccess.RunNonQueryTransaction(sqlText);
                if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
                {
                    MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
                    Int16 ScheduleTermID_int16 = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                    // Same term id as in the other grid: for example, a session year of 2030 gives
                    // "3031".
                    String ScheduleTermID = string.Format("{0:00}{1:00}", (ScheduleTermID_int16 % 100), (((ScheduleTermID_int16 + 1)) % 100));
                    String sessionID = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                    String schoolID = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                    RalvoBexEvents.LogRalvoBexCourseSectionEvent_realTime(myConnection, "UPDATE", "CourseSection", true, courseNumber, sectionId, schoolID, sessionID, ScheduleTermID, "Edit Course Data (update section teacher): ");
                }
        }
        catch (Exception ex)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UpdateCourseSections", "<script language='javascript'>alert('There was an error while trying to update this Course Sections row.  Please see error log file.'); </script>", false);
                return;
            }
        }
        else
        {
            // Conflict path: alert, mark the row index, leave edit mode and reload, so the other
            // user's values are what the grid now shows.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            hdn_concurrency_grid_row_teachers.Value = concurrencyRowIndex.ToString();
            gv_teachers_ne.EditIndex = -1;
            LoadCourseSections();
            return;
        }
        gv_teachers_ne.EditIndex = -1;
        LoadCourseSections();
    }

    protected void gv_teachers_ne_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        object row = e.Row.DataItem;


    }

    /// <summary>
    /// Edit cycle for gv_teachers_other, which exposes only teacher 2 and its gradebook access.
    /// Only those two dropdowns are prepared, after the rebind that renders the edit template.
    /// </summary>
    protected void gv_teachers_other_RowEditing(object sender, GridViewEditEventArgs e)
    {
        int schoolNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        gv_teachers_other.EditIndex = e.NewEditIndex;
        LoadCourseSections();
        GridViewRow row = gv_teachers_other.Rows[gv_teachers_other.EditIndex];
        DataTable dtTeachers = NorleTro.Student.LoadAdvisors(schoolNumber);
        DropDownList ddl_teacher_2 = (DropDownList)row.FindControl("ddl_teacher_2");
        string hf_teacher_2_value = ((TextBox)row.FindControl("txt_teacher_2")).Text;
        ddl_teacher_2.DataTextField = "Teacher";
        ddl_teacher_2.DataValueField = "TeacherNumber";
        ddl_teacher_2.DataSource = dtTeachers;
        ddl_teacher_2.DataBind();
        ddl_teacher_2.SelectedValue = hf_teacher_2_value;

        string hf_gradebook_access = ((TextBox)row.FindControl("txt_teacher2_gradebook_access")).Text;
        DropDownList ddl_gradebook_access = (DropDownList)row.FindControl("ddl_teacher2_gradebook_access");
        ddl_gradebook_access.SelectedValue = hf_gradebook_access;
    }

    /// <summary>
    /// Leaves edit mode on gv_teachers_other and rebinds without saving.
    /// </summary>
    protected void gv_teachers_other_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        gv_teachers_other.EditIndex = -1;
        LoadCourseSections();
    }

    /// <summary>
    /// Saves an edited gv_teachers_other row: only AdditionalTeacher1 and Teacher2GradebookAccess
    /// are read, compared and written.
    /// </summary>
    protected void gv_teachers_other_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string tablename_courseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string courseNumber = pCourseNumber;
        GridViewRow row = gv_teachers_other.Rows[e.RowIndex];
        string sectionId = ((TextBox)row.FindControl("txt_section_id")).Text;
        long concurrencyRowIndex = row.RowIndex;
        hdn_concurrency_grid_row_teachers.Value = "-1";
        // Snapshot of teacher 2 from the hidden box, compared later against AdditionalTeacher1 in
        // the database.
        string nonUpdatedText_teacher_2 = ((TextBox)row.FindControl("txt_teacher_2")).Text;
        DropDownList ddlNonUpdatedText_teacher_2 = (DropDownList)row.FindControl("ddl_teacher_2");
        string updatedText_teacher_2 = ddlNonUpdatedText_teacher_2.SelectedValue;
        if (updatedText_teacher_2 != "")
        {
            updatedText_teacher_2 = QuoteSqlValue(updatedText_teacher_2);
        }
        else
        {
            updatedText_teacher_2 = "NULL";
        }
        string nonUpdatedText_teacher2_gradebook_access = ((TextBox)row.FindControl("txt_teacher2_gradebook_access")).Text;
        DropDownList updatedText_teacher2_gradebook_access = ((DropDownList)row.FindControl("ddl_teacher2_gradebook_access"));
        string sqlText_updatedText_teacher2_gradebook_access = updatedText_teacher2_gradebook_access.SelectedValue;
        // The check runs on the dropdown value before the NULL/quote conversion above matters.
        // Teacher 2 "0" with gradebook access "1" is refused, while teacher 2 "0" with access "0"
        // passes.
        if (ddlNonUpdatedText_teacher_2.SelectedValue == "0" && updatedText_teacher2_gradebook_access.SelectedValue != "0")
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidateTeacher2GradeBookAccess", "<script language='javascript'>alert('Must select a Teacher 2 to grant gradebook access.'); </script>", false);
            ddlNonUpdatedText_teacher_2.Focus();
            return;
        }
        // Only the two columns this grid edits are read back, so changes to other teachers or
        // roles by someone else do not block this update.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT AdditionalTeacher1 , Teacher2GradebookAccess FROM " + tablename_courseSections + " WHERE CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionId) + ";");
        string databaseText_teacher_2 = dt.Rows[0]["AdditionalTeacher1"].ToString();
        string databaseText_Teacher2Gradebook_access = dt.Rows[0]["Teacher2GradebookAccess"].ToString();
        // Both the teacher 2 value and the gradebook access must be unchanged since editing began
        // for the update to proceed.
        if (nonUpdatedText_teacher_2 == databaseText_teacher_2 && nonUpdatedText_teacher2_gradebook_access == databaseText_Teacher2Gradebook_access)
        {
            // Teacher 2 is written to AdditionalTeacher1 (NULL if nothing is selected), and
            // gradebook access is written as a quoted literal.
            string sqlText = "UPDATE " + tablename_courseSections + " SET AdditionalTeacher1 = " + updatedText_teacher_2 + " , Teacher2GradebookAccess = " + QuoteSqlValue(sqlText_updatedText_teacher2_gradebook_access) + " WHERE CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionId) + ";";
            try
            {
                DataAccess.RunNonQueryTransaction(sqlText);
                // This grid raises SIF events, not the RalvoBex real-time event the other two grids
                // raise. Three events are written: one for the course and two for the section.
                if (Lic_Specs.IsSIFEnabledClient())
                {
                    // The event types and messages passed here are literal strings; each call gets
                    // the course number, and the section calls also get the section id.
                    c.Insert_SIF_Course_Event(courseNumber, "UPDATE", "SchoolCourseInfo", "A", "Update Course");
                    c.Insert_SIF_Course_Section_Event(courseNumber, sectionId, "CHANGE", "SectionInfo", "A", "Update Course Section - Teachers tab");
                    c.Insert_SIF_Course_Section_Event(courseNumber, sectionId, "CHANGE", "SectionMarkInfo", "A", "Update Course Section - Teachers tab");
                }
        }
        catch (Exception ex)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UpdateCourseSections", "<script language='javascript'>alert('There was an error while trying to update this Course Sections row.  Please see error log file.'); </script>", false);
                return;
            }
        }
        else
        {
            // Conflict path for this grid: the same alert, hidden-field marker and reload as the
            // other two grids.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            hdn_concurrency_grid_row_teachers.Value = concurrencyRowIndex.ToString();
            gv_teachers_other.EditIndex = -1;
            LoadCourseSections();
            return;
        }
        gv_teachers_other.EditIndex = -1;
        LoadCourseSections();
    }

    protected void gv_teachers_other_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        object row = e.Row.DataItem;


    }

    /// <summary>
    /// Builds the one-row table that gv_fees_add binds to when adding a fee. The FeeName starts
    /// empty, and the FeeCost is taken from the first fee LoadFees returns.
    /// </summary>
    protected DataTable CreateOneFeeRowDataTable ()
    {
        DataTable dtFeesPanel;
        DataRow rowFeesPanel;

        dtFeesPanel = new DataTable();
        dtFeesPanel.Clear();

        dtFeesPanel.Columns.Add("FeeName", typeof(string));
        dtFeesPanel.Columns.Add("FeeCost", typeof(string));

        DataTable feeTable = LoadFees();
        // When at least one fee exists, its cost pre-fills the row, for example "25.00", and the
        // save link is shown. A fee dropdown bound from the same list starts on that same first
        // fee, as long as LoadFees returns the fees in the same order each time.
        if (feeTable.Rows.Count > 0)
        {
            string feeCost = feeTable.Rows[0]["FeeCost"].ToString();
            dtFeesPanel.Rows.Add("", feeCost);
            lb_save_add_fee.Visible = true;
        }
        else
        {
            // With no fees defined, the cost defaults to "0.00" and the save link is hidden, since
            // there is nothing to choose.
            dtFeesPanel.Rows.Add("", "0.00");
            lb_save_add_fee.Visible = false;
        }

        return dtFeesPanel;
    }

    /// <summary>
    /// Switches the fee panel into add mode: it hides the list grid and the add link, shows
    /// gv_fees_add with cancel and save, and fills the new row's fee dropdown.
    /// </summary>
    protected void lb_add_row_fee_OnClick(object sender, EventArgs e)
    {
        lb_add_row_fee.Visible = false;
        lb_cancel_add_fee.Visible = true;
        // This is only the initial state; CreateOneFeeRowDataTable, called next, sets the save
        // link's visibility again, so with an empty fee list it ends up hidden.
        lb_save_add_fee.Visible = true;
        gv_fees_add.Visible = true;
        gv_fees.Visible = false;

        // The table must be bound before Rows[0] is read below; it always has exactly one row, so
        // that index exists.
        DataTable dtTable = CreateOneFeeRowDataTable();
        gv_fees_add.DataSource = dtTable;
        gv_fees_add.DataBind();

        // The fee dropdown is filled with a second LoadFees call, with FeeName as the text and
        // FeeID as the value.
        DropDownList ddl_fees = (DropDownList)gv_fees_add.Rows[0].FindControl("ddl_fees");
        DataTable feeTable = LoadFees();
        ddl_fees.DataSource = feeTable;
        ddl_fees.DataTextField = "FeeName";
        ddl_fees.DataValueField = "FeeID";
        ddl_fees.DataBind();
    }

    /// <summary>
    /// Leaves add mode by restoring the visibility of the fee list, the add link and the other
    /// controls. Nothing is saved or rebound, so gv_fees keeps whatever it last showed.
    /// </summary>
    protected void lb_cancel_add_fee_OnClick(object sender, EventArgs e)
    {
        lb_add_row_fee.Visible = true;
        lb_cancel_add_fee.Visible = false;
        lb_save_add_fee.Visible = false;
        gv_fees_add.Visible = false;
        gv_fees.Visible = true;
    }





}
