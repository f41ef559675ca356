/*
 * Fills the per-row grade and comment dropdowns of two grids, `gv_main` for full-term grades and
 * `gv_main_midterm` for midterm grades, from values already stored in each row's text boxes. One
 * list of grade values and one list of comments are loaded once and bound to every dropdown in
 * both grids. Each row's stored text selects the matching dropdown item and is copied into that
 * row's hidden field. The current user's session settings then decide whether the grade dropdowns
 * and the schedule controls (delete checkbox, section lock, section, course) are enabled. The
 * grids must already hold their rows before this runs, because it only walks `Rows` and never
 * binds the grids themselves.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class edit_schedules_grades : System.Web.UI.Page
{
    /// <summary>
    /// Walks every row of the two grids and repeats one pattern for each grade column: bind the
    /// dropdown, select the stored value, mirror it into a hidden field. The full-term loop and the
    /// midterm loop use the same control IDs and the same two tables, so a column added to one
    /// grid's template needs the same block here in both loops. The selection step needs the row's
    /// text box to be data-bound already, so this must be called after the grids are bound.
    /// </summary>
    protected void LoadGradeRows()
    {
        // Fetched once and shared as the `DataSource` of every grade dropdown in both grids. The
        // argument `12` is passed as it stands. Each `DataBind` builds its own item list from the
        // table, so reusing the one instance does not link the dropdowns' selections.
        DataTable dt_grades = DorneNia.Grades.LoadSysInfoGradeValues(12);
        // Comment choices for the `ddl_comment` dropdowns, also loaded once and reused for every
        // row in both grids.
        DataTable dt_comment = DorneNia.Grades.LoadSysInfoComments();

        // Precondition: the session must hold a `CurrentUserSettings` under `currUserObject`. If
        // the entry is missing, `cus` is null and the first read of `GradesPriv` throws. That read
        // only happens once at least one row exists.
        CurrentUserSettings cus = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];

        // full term grades
        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            // exam
            HiddenField hfe = (HiddenField)gv_main.Rows[i].FindControl("hdn_exam_grade_Value");

            // `FindControl` looks up the ID inside this row only, so every row template must
            // contain a control with each of these IDs. A missing ID gives null, and the next
            // member access throws.
            DropDownList exam_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade");
            // Grade dropdowns show the `Name` column and carry the `LineNumber` column as the item
            // value. The text boxes are therefore expected to hold a `LineNumber`, not a display
            // name.
            exam_grade.DataSource = dt_grades;
            exam_grade.DataTextField = "Name";
            exam_grade.DataValueField = "LineNumber";
            // `DataBind` replaces the item list with one item per row of `dt_grades`. It must run
            // before `SelectedValue` is set below, or there would be no items to match against.
            exam_grade.DataBind();

            TextBox txt_extemp_grade = (TextBox)gv_main.Rows[i].FindControl("txt_exam_grade");
            // After binding, the `SelectedValue` setter looks for an item whose value equals the
            // text. If no item has that value, `DropDownList` throws
            // `ArgumentOutOfRangeException`. Every stored value must therefore be a `LineNumber`
            // that exists in `dt_grades`.
            exam_grade.SelectedValue = txt_extemp_grade.Text;
            // After this line the hidden field, the text box and the dropdown selection all hold
            // the same stored value for this column.
            hfe.Value = txt_extemp_grade.Text;

            // year
            HiddenField hfy = (HiddenField)gv_main.Rows[i].FindControl("hdn_year_grade_Value");

            // Year column: same bind, select and copy sequence as the exam column, against the
            // same `dt_grades` table.
            DropDownList year_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_year_grade");
            year_grade.DataSource = dt_grades;
            year_grade.DataTextField = "Name";
            year_grade.DataValueField = "LineNumber";
            year_grade.DataBind();

            TextBox txt_year_grade = (TextBox)gv_main.Rows[i].FindControl("txt_year_grade");
            // Same matching rule as the exam column: the year text must equal a `LineNumber` value
            // present in the bound items.
            year_grade.SelectedValue = txt_year_grade.Text;
            hfy.Value = txt_year_grade.Text;

            // quarter 1
            HiddenField hfq1 = (HiddenField)gv_main.Rows[i].FindControl("hdn_qtr1_grade_Value");

            // Worked case: if `txt_qtr1_grade` holds "3" and `dt_grades` has a row with
            // `LineNumber` 3, that row's `Name` becomes the selected entry and
            // `hdn_qtr1_grade_Value` is set to "3".
            DropDownList qtr1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr1_grade");
            qtr1_grade.DataSource = dt_grades;
            qtr1_grade.DataTextField = "Name";
            qtr1_grade.DataValueField = "LineNumber";
            qtr1_grade.DataBind();

            TextBox txt_qtr1_grade = (TextBox)gv_main.Rows[i].FindControl("txt_qtr1_grade");
            qtr1_grade.SelectedValue = txt_qtr1_grade.Text;
            hfq1.Value = txt_qtr1_grade.Text;

            // quarter 2
            HiddenField hfq2 = (HiddenField)gv_main.Rows[i].FindControl("hdn_qtr2_grade_Value");
            // Quarter 2 through quarter 4 repeat the quarter 1 block with their own control IDs;
            // only the ID strings differ.
            DropDownList qtr2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr2_grade");
            qtr2_grade.DataSource = dt_grades;
            qtr2_grade.DataTextField = "Name";
            qtr2_grade.DataValueField = "LineNumber";
            qtr2_grade.DataBind();

            TextBox txt_qtr2_grade = (TextBox)gv_main.Rows[i].FindControl("txt_qtr2_grade");
            qtr2_grade.SelectedValue = txt_qtr2_grade.Text;
            hfq2.Value = txt_qtr2_grade.Text;

            // quarter 3
            HiddenField hfq3 = (HiddenField)gv_main.Rows[i].FindControl("hdn_qtr3_grade_Value");
            DropDownList qtr3_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr3_grade");
            qtr3_grade.DataSource = dt_grades;
            qtr3_grade.DataTextField = "Name";
            qtr3_grade.DataValueField = "LineNumber";
            qtr3_grade.DataBind();

            TextBox txt_qtr3_grade = (TextBox)gv_main.Rows[i].FindControl("txt_qtr3_grade");
            qtr3_grade.SelectedValue = txt_qtr3_grade.Text;
            hfq3.Value = txt_qtr3_grade.Text;

            // quarter 4
            HiddenField hfq4 = (HiddenField)gv_main.Rows[i].FindControl("hdn_qtr4_grade_Value");
            // Quarter 4 selection follows the same rule: a stored value absent from `dt_grades`
            // stops the whole method at this point, and later columns and rows are left unbound.
            DropDownList qtr4_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr4_grade");
            qtr4_grade.DataSource = dt_grades;
            qtr4_grade.DataTextField = "Name";
            qtr4_grade.DataValueField = "LineNumber";
            qtr4_grade.DataBind();

            TextBox txt_qtr4_grade = (TextBox)gv_main.Rows[i].FindControl("txt_qtr4_grade");
            qtr4_grade.SelectedValue = txt_qtr4_grade.Text;
            hfq4.Value = txt_qtr4_grade.Text;

            // sem1
            HiddenField hfs1 = (HiddenField)gv_main.Rows[i].FindControl("hdn_sem1_grade_Value");
            // Semester columns use the identical grade list; nothing here restricts which grade
            // values a semester may take.
            DropDownList sem1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_sem1_grade");
            sem1_grade.DataSource = dt_grades;
            sem1_grade.DataTextField = "Name";
            sem1_grade.DataValueField = "LineNumber";
            sem1_grade.DataBind();

            TextBox txt_sem1_grade = (TextBox)gv_main.Rows[i].FindControl("txt_sem1_grade");
            sem1_grade.SelectedValue = txt_sem1_grade.Text;
            hfs1.Value = txt_sem1_grade.Text;

            // sem2
            HiddenField hfs2 = (HiddenField)gv_main.Rows[i].FindControl("hdn_sem2_grade_Value");
            // Second semester block; its hidden field `hdn_sem2_grade_Value` receives the same
            // text that selects the dropdown item.
            DropDownList sem2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_sem2_grade");
            sem2_grade.DataSource = dt_grades;
            sem2_grade.DataTextField = "Name";
            sem2_grade.DataValueField = "LineNumber";
            sem2_grade.DataBind();

            TextBox txt_sem2_grade = (TextBox)gv_main.Rows[i].FindControl("txt_sem2_grade");
            sem2_grade.SelectedValue = txt_sem2_grade.Text;
            hfs2.Value = txt_sem2_grade.Text;

            // tri1
            HiddenField hft1 = (HiddenField)gv_main.Rows[i].FindControl("hdn_tri1_grade_Value");
            // Trimester columns, three of them, follow the same pattern with IDs `tri1` to `tri3`.
            DropDownList tri1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri1_grade");
            tri1_grade.DataSource = dt_grades;
            tri1_grade.DataTextField = "Name";
            tri1_grade.DataValueField = "LineNumber";
            tri1_grade.DataBind();

            TextBox txt_tri1_grade = (TextBox)gv_main.Rows[i].FindControl("txt_tri1_grade");
            tri1_grade.SelectedValue = txt_tri1_grade.Text;
            hft1.Value = txt_tri1_grade.Text;

            // tri2
            HiddenField hft2 = (HiddenField)gv_main.Rows[i].FindControl("hdn_tri2_grade_Value");
            DropDownList tri2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri2_grade");
            tri2_grade.DataSource = dt_grades;
            tri2_grade.DataTextField = "Name";
            tri2_grade.DataValueField = "LineNumber";
            tri2_grade.DataBind();

            TextBox txt_tri2_grade = (TextBox)gv_main.Rows[i].FindControl("txt_tri2_grade");
            tri2_grade.SelectedValue = txt_tri2_grade.Text;
            hft2.Value = txt_tri2_grade.Text;

            // tri3
            HiddenField hft3 = (HiddenField)gv_main.Rows[i].FindControl("hdn_tri3_grade_Value");
            // Third trimester block, the last of the trimester columns.
            DropDownList tri3_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri3_grade");
            tri3_grade.DataSource = dt_grades;
            tri3_grade.DataTextField = "Name";
            tri3_grade.DataValueField = "LineNumber";
            tri3_grade.DataBind();

            TextBox txt_tri3_grade = (TextBox)gv_main.Rows[i].FindControl("txt_tri3_grade");
            tri3_grade.SelectedValue = txt_tri3_grade.Text;
            hft3.Value = txt_tri3_grade.Text;

            // hx1
            HiddenField hfh1 = (HiddenField)gv_main.Rows[i].FindControl("hdn_hex1_grade_Value");
            // Six `hex` columns follow, `hex1` to `hex6`, each bound to `dt_grades` exactly like
            // the quarters. The local names drop the `hx` of the section comments and use `hex` as
            // in the control IDs.
            DropDownList hex1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex1_grade");
            hex1_grade.DataSource = dt_grades;
            hex1_grade.DataTextField = "Name";
            hex1_grade.DataValueField = "LineNumber";
            hex1_grade.DataBind();

            TextBox txt_hex1_grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex1_grade");
            hex1_grade.SelectedValue = txt_hex1_grade.Text;
            hfh1.Value = txt_hex1_grade.Text;

            // hx2
            HiddenField hfh2 = (HiddenField)gv_main.Rows[i].FindControl("hdn_hex2_grade_Value");
            DropDownList hex2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex2_grade");
            hex2_grade.DataSource = dt_grades;
            hex2_grade.DataTextField = "Name";
            hex2_grade.DataValueField = "LineNumber";
            hex2_grade.DataBind();

            TextBox txt_hex2_grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex2_grade");
            hex2_grade.SelectedValue = txt_hex2_grade.Text;
            hfh2.Value = txt_hex2_grade.Text;

            // hx3
            HiddenField hfh3 = (HiddenField)gv_main.Rows[i].FindControl("hdn_hex3_grade_Value");
            DropDownList hex3_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex3_grade");
            hex3_grade.DataSource = dt_grades;
            hex3_grade.DataTextField = "Name";
            hex3_grade.DataValueField = "LineNumber";
            hex3_grade.DataBind();

            TextBox txt_hex3_grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex3_grade");
            hex3_grade.SelectedValue = txt_hex3_grade.Text;
            hfh3.Value = txt_hex3_grade.Text;

            // hx4
            HiddenField hfh4 = (HiddenField)gv_main.Rows[i].FindControl("hdn_hex4_grade_Value");
            DropDownList hex4_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex4_grade");
            hex4_grade.DataSource = dt_grades;
            hex4_grade.DataTextField = "Name";
            hex4_grade.DataValueField = "LineNumber";
            hex4_grade.DataBind();

            TextBox txt_hex4_grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex4_grade");
            hex4_grade.SelectedValue = txt_hex4_grade.Text;
            hfh4.Value = txt_hex4_grade.Text;

            // hx5
            HiddenField hfh5 = (HiddenField)gv_main.Rows[i].FindControl("hdn_hex5_grade_Value");
            // Fifth `hex` column; its IDs `ddl_hex5_grade`, `txt_hex5_grade` and
            // `hdn_hex5_grade_Value` must all exist in the row.
            DropDownList hex5_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex5_grade");
            hex5_grade.DataSource = dt_grades;
            hex5_grade.DataTextField = "Name";
            hex5_grade.DataValueField = "LineNumber";
            hex5_grade.DataBind();

            TextBox txt_hex5_grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex5_grade");
            hex5_grade.SelectedValue = txt_hex5_grade.Text;
            hfh5.Value = txt_hex5_grade.Text;

            // hx6
            HiddenField hfh6 = (HiddenField)gv_main.Rows[i].FindControl("hdn_hex6_grade_Value");
            // Sixth `hex` column, the last of the grade-list columns before summer and comment.
            DropDownList hex6_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex6_grade");
            hex6_grade.DataSource = dt_grades;
            hex6_grade.DataTextField = "Name";
            hex6_grade.DataValueField = "LineNumber";
            hex6_grade.DataBind();

            TextBox txt_hex6_grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex6_grade");
            hex6_grade.SelectedValue = txt_hex6_grade.Text;
            hfh6.Value = txt_hex6_grade.Text;

            // summer
            HiddenField hfu = (HiddenField)gv_main.Rows[i].FindControl("hdn_summer_grade_Value");
            // Summer column: the last dropdown bound to `dt_grades` in this row.
            DropDownList summer_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_summer_grade");
            summer_grade.DataSource = dt_grades;
            summer_grade.DataTextField = "Name";
            summer_grade.DataValueField = "LineNumber";
            summer_grade.DataBind();

            TextBox txt_summer_grade = (TextBox)gv_main.Rows[i].FindControl("txt_summer_grade");
            summer_grade.SelectedValue = txt_summer_grade.Text;
            hfu.Value = txt_summer_grade.Text;

            // comment
            HiddenField hfc = (HiddenField)gv_main.Rows[i].FindControl("hdn_comment_grade_Value");
            // The comment dropdown differs from the grade dropdowns: it binds to `dt_comment`,
            // shows `Comment`, and carries `CommentNumber` as the value.
            DropDownList comment_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_comment");
            comment_grade.DataSource = dt_comment;
            comment_grade.DataTextField = "Comment";
            comment_grade.DataValueField = "CommentNumber";
            comment_grade.DataBind();
            // Inserted after `DataBind` because binding replaces the item list and would drop an
            // item added earlier. Index 0 makes a blank entry with value "0" the first choice, so
            // a row whose `txt_comment` holds "0" selects this blank entry.
            comment_grade.Items.Insert(0, new ListItem("", "0"));

            TextBox txt_comment = (TextBox)gv_main.Rows[i].FindControl("txt_comment");
            // The stored comment text must be "0" or a `CommentNumber` present in `dt_comment`.
            // Any other value makes the setter throw, as with the grade columns.
            comment_grade.SelectedValue = txt_comment.Text;
            hfc.Value = txt_comment.Text;

            // disable drop downs for grade input only
            if (cus.GradesPriv == 2)
            {
                // When `GradesPriv` is 2, all 19 dropdowns of this row are disabled after their
                // selections are set, so they still display the stored values. Browsers do not
                // submit disabled fields. Any other `GradesPriv` value leaves `Enabled` as the
                // markup or view state already had it; nothing here re-enables them.
                exam_grade.Enabled = false;
                sem1_grade.Enabled = false;
                sem2_grade.Enabled = false;
                qtr1_grade.Enabled = false;
                qtr2_grade.Enabled = false;
                qtr3_grade.Enabled = false;
                qtr4_grade.Enabled = false;
                tri1_grade.Enabled = false;
                tri2_grade.Enabled = false;
                tri3_grade.Enabled = false;
                hex1_grade.Enabled = false;
                hex2_grade.Enabled = false;
                hex3_grade.Enabled = false;
                hex4_grade.Enabled = false;
                hex5_grade.Enabled = false;
                hex6_grade.Enabled = false;
                summer_grade.Enabled = false;
                comment_grade.Enabled = false;
                year_grade.Enabled = false;
            }

            // These controls are read after the grade block, and their enabled state depends only
            // on `SchedulesPriv`, independent of `GradesPriv`.
            LinkButton lb_delete = (LinkButton)gv_main.Rows[i].FindControl("lb_delete");
            CheckBox cb_delete = (CheckBox)gv_main.Rows[i].FindControl("cb_delete");
            DropDownList ddl_section_lock = (DropDownList)gv_main.Rows[i].FindControl("ddl_section_lock");
            DropDownList ddl_section = (DropDownList)gv_main.Rows[i].FindControl("ddl_section");
            DropDownList ddl_courses = (DropDownList)gv_main.Rows[i].FindControl("ddl_courses");

            // disable drop downs for schedules input only
            if (cus.SchedulesPriv == 2)
            {
                // A `SchedulesPriv` of 2 disables the delete checkbox and the three schedule
                // dropdowns of this row.
                cb_delete.Enabled = false;
                ddl_section_lock.Enabled = false;
                ddl_section.Enabled = false;
                ddl_courses.Enabled = false;
            }
            else
            {
                // Unlike the grade branch, every other `SchedulesPriv` value explicitly enables
                // these four controls. This overrides any disabled state set in markup or restored
                // from view state.
                cb_delete.Enabled = true;
                ddl_section_lock.Enabled = true;
                ddl_section.Enabled = true;
                ddl_courses.Enabled = true;
            }
        }

        // midterm grades
        for (int i = 0; i < gv_main_midterm.Rows.Count; i++)
        {
            // exam
            HiddenField hfe = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_exam_grade_Value");

            // The midterm grid repeats the full-term sequence control for control, using the same
            // IDs inside `gv_main_midterm` rows. Its rows are processed independently of
            // `gv_main`, and both loops share `dt_grades`, `dt_comment` and `cus`.
            DropDownList exam_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_exam_grade");
            exam_grade.DataSource = dt_grades;
            exam_grade.DataTextField = "Name";
            exam_grade.DataValueField = "LineNumber";
            // Binding to the same `dt_grades` instance used by the full-term grid; each midterm
            // dropdown still gets its own items.
            exam_grade.DataBind();

            TextBox txt_extemp_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_exam_grade");
            // Same rule as the full-term grid: the stored text must match an existing
            // `LineNumber`, or the setter throws and the remaining midterm rows stay unbound.
            exam_grade.SelectedValue = txt_extemp_grade.Text;
            // Keeps the midterm row's hidden field equal to its stored exam value, as in the
            // full-term grid.
            hfe.Value = txt_extemp_grade.Text;

            // year
            HiddenField hfy = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_year_grade_Value");

            // Midterm year column, bound and selected the same way as the full-term year column.
            DropDownList year_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_year_grade");
            year_grade.DataSource = dt_grades;
            year_grade.DataTextField = "Name";
            year_grade.DataValueField = "LineNumber";
            year_grade.DataBind();

            TextBox txt_year_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_year_grade");
            year_grade.SelectedValue = txt_year_grade.Text;
            hfy.Value = txt_year_grade.Text;

            // quarter 1
            HiddenField hfq1 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_qtr1_grade_Value");

            // Midterm quarter columns: the worked quarter 1 case above applies unchanged, using
            // this row's `txt_qtr1_grade`.
            DropDownList qtr1_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_qtr1_grade");
            qtr1_grade.DataSource = dt_grades;
            qtr1_grade.DataTextField = "Name";
            qtr1_grade.DataValueField = "LineNumber";
            qtr1_grade.DataBind();

            TextBox txt_qtr1_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_qtr1_grade");
            qtr1_grade.SelectedValue = txt_qtr1_grade.Text;
            hfq1.Value = txt_qtr1_grade.Text;

            // quarter 2
            HiddenField hfq2 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_qtr2_grade_Value");
            DropDownList qtr2_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_qtr2_grade");
            qtr2_grade.DataSource = dt_grades;
            qtr2_grade.DataTextField = "Name";
            qtr2_grade.DataValueField = "LineNumber";
            qtr2_grade.DataBind();

            TextBox txt_qtr2_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_qtr2_grade");
            qtr2_grade.SelectedValue = txt_qtr2_grade.Text;
            hfq2.Value = txt_qtr2_grade.Text;

            // quarter 3
            HiddenField hfq3 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_qtr3_grade_Value");
            DropDownList qtr3_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_qtr3_grade");
            qtr3_grade.DataSource = dt_grades;
            qtr3_grade.DataTextField = "Name";
            qtr3_grade.DataValueField = "LineNumber";
            qtr3_grade.DataBind();

            TextBox txt_qtr3_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_qtr3_grade");
            qtr3_grade.SelectedValue = txt_qtr3_grade.Text;
            hfq3.Value = txt_qtr3_grade.Text;

            // quarter 4
            HiddenField hfq4 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_qtr4_grade_Value");
            DropDownList qtr4_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_qtr4_grade");
            qtr4_grade.DataSource = dt_grades;
            qtr4_grade.DataTextField = "Name";
            qtr4_grade.DataValueField = "LineNumber";
            qtr4_grade.DataBind();

            TextBox txt_qtr4_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_qtr4_grade");
            qtr4_grade.SelectedValue = txt_qtr4_grade.Text;
            hfq4.Value = txt_qtr4_grade.Text;

            // sem1
            HiddenField hfs1 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_sem1_grade_Value");
            // Midterm semester columns, with the same IDs as in the full-term template.
            DropDownList sem1_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_sem1_grade");
            sem1_grade.DataSource = dt_grades;
            sem1_grade.DataTextField = "Name";
            sem1_grade.DataValueField = "LineNumber";
            sem1_grade.DataBind();

            TextBox txt_sem1_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_sem1_grade");
            sem1_grade.SelectedValue = txt_sem1_grade.Text;
            hfs1.Value = txt_sem1_grade.Text;

            // sem2
            HiddenField hfs2 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_sem2_grade_Value");
            DropDownList sem2_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_sem2_grade");
            sem2_grade.DataSource = dt_grades;
            sem2_grade.DataTextField = "Name";
            sem2_grade.DataValueField = "LineNumber";
            sem2_grade.DataBind();

            TextBox txt_sem2_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_sem2_grade");
            sem2_grade.SelectedValue = txt_sem2_grade.Text;
            hfs2.Value = txt_sem2_grade.Text;

            // tri1
            HiddenField hft1 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_tri1_grade_Value");
            // Midterm trimester columns, `tri1` to `tri3`.
            DropDownList tri1_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_tri1_grade");
            tri1_grade.DataSource = dt_grades;
            tri1_grade.DataTextField = "Name";
            tri1_grade.DataValueField = "LineNumber";
            tri1_grade.DataBind();

            TextBox txt_tri1_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_tri1_grade");
            tri1_grade.SelectedValue = txt_tri1_grade.Text;
            hft1.Value = txt_tri1_grade.Text;

            // tri2
            HiddenField hft2 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_tri2_grade_Value");
            DropDownList tri2_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_tri2_grade");
            tri2_grade.DataSource = dt_grades;
            tri2_grade.DataTextField = "Name";
            tri2_grade.DataValueField = "LineNumber";
            tri2_grade.DataBind();

            TextBox txt_tri2_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_tri2_grade");
            tri2_grade.SelectedValue = txt_tri2_grade.Text;
            hft2.Value = txt_tri2_grade.Text;

            // tri3
            HiddenField hft3 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_tri3_grade_Value");
            DropDownList tri3_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_tri3_grade");
            tri3_grade.DataSource = dt_grades;
            tri3_grade.DataTextField = "Name";
            tri3_grade.DataValueField = "LineNumber";
            tri3_grade.DataBind();

            TextBox txt_tri3_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_tri3_grade");
            tri3_grade.SelectedValue = txt_tri3_grade.Text;
            hft3.Value = txt_tri3_grade.Text;

            // hx1
            HiddenField hfh1 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_hex1_grade_Value");
            // Midterm `hex` columns, `hex1` to `hex6`, each requiring its dropdown, text box and
            // hidden field in the midterm row template.
            DropDownList hex1_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_hex1_grade");
            hex1_grade.DataSource = dt_grades;
            hex1_grade.DataTextField = "Name";
            hex1_grade.DataValueField = "LineNumber";
            hex1_grade.DataBind();

            TextBox txt_hex1_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_hex1_grade");
            hex1_grade.SelectedValue = txt_hex1_grade.Text;
            hfh1.Value = txt_hex1_grade.Text;

            // hx2
            HiddenField hfh2 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_hex2_grade_Value");
            DropDownList hex2_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_hex2_grade");
            hex2_grade.DataSource = dt_grades;
            hex2_grade.DataTextField = "Name";
            hex2_grade.DataValueField = "LineNumber";
            hex2_grade.DataBind();

            TextBox txt_hex2_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_hex2_grade");
            hex2_grade.SelectedValue = txt_hex2_grade.Text;
            hfh2.Value = txt_hex2_grade.Text;

            // hx3
            HiddenField hfh3 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_hex3_grade_Value");
            DropDownList hex3_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_hex3_grade");
            hex3_grade.DataSource = dt_grades;
            hex3_grade.DataTextField = "Name";
            hex3_grade.DataValueField = "LineNumber";
            hex3_grade.DataBind();

            TextBox txt_hex3_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_hex3_grade");
            hex3_grade.SelectedValue = txt_hex3_grade.Text;
            hfh3.Value = txt_hex3_grade.Text;

            // hx4
            HiddenField hfh4 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_hex4_grade_Value");
            DropDownList hex4_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_hex4_grade");
            hex4_grade.DataSource = dt_grades;
            hex4_grade.DataTextField = "Name";
            hex4_grade.DataValueField = "LineNumber";
            hex4_grade.DataBind();

            TextBox txt_hex4_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_hex4_grade");
            hex4_grade.SelectedValue = txt_hex4_grade.Text;
            hfh4.Value = txt_hex4_grade.Text;

            // hx5
            HiddenField hfh5 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_hex5_grade_Value");
            DropDownList hex5_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_hex5_grade");
            hex5_grade.DataSource = dt_grades;
            hex5_grade.DataTextField = "Name";
            hex5_grade.DataValueField = "LineNumber";
            hex5_grade.DataBind();

            TextBox txt_hex5_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_hex5_grade");
            hex5_grade.SelectedValue = txt_hex5_grade.Text;
            hfh5.Value = txt_hex5_grade.Text;

            // hx6
            HiddenField hfh6 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_hex6_grade_Value");
            DropDownList hex6_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_hex6_grade");
            hex6_grade.DataSource = dt_grades;
            hex6_grade.DataTextField = "Name";
            hex6_grade.DataValueField = "LineNumber";
            hex6_grade.DataBind();

            TextBox txt_hex6_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_hex6_grade");
            hex6_grade.SelectedValue = txt_hex6_grade.Text;
            hfh6.Value = txt_hex6_grade.Text;

            // summer
            HiddenField hfu = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_summer_grade_Value");
            // Midterm summer column, the last one bound to `dt_grades`.
            DropDownList summer_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_summer_grade");
            summer_grade.DataSource = dt_grades;
            summer_grade.DataTextField = "Name";
            summer_grade.DataValueField = "LineNumber";
            summer_grade.DataBind();

            TextBox txt_summer_grade = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_summer_grade");
            summer_grade.SelectedValue = txt_summer_grade.Text;
            hfu.Value = txt_summer_grade.Text;

            // comment
            HiddenField hfc = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_comment_grade_Value");
            // Midterm comment dropdown uses `dt_comment` with the same text and value columns as
            // the full-term grid.
            DropDownList comment_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_comment");
            comment_grade.DataSource = dt_comment;
            comment_grade.DataTextField = "Comment";
            comment_grade.DataValueField = "CommentNumber";
            comment_grade.DataBind();
            // Same reason as the full-term grid: the blank "0" entry must be added after
            // `DataBind` and sits at index 0.
            comment_grade.Items.Insert(0, new ListItem("", "0"));

            TextBox txt_comment = (TextBox)gv_main_midterm.Rows[i].FindControl("txt_comment");
            // A midterm comment value must be "0" or an existing `CommentNumber` for the selection
            // to succeed.
            comment_grade.SelectedValue = txt_comment.Text;
            hfc.Value = txt_comment.Text;

            // disable drop downs for grade input only
            if (cus.GradesPriv == 2)
            {
                // The same `GradesPriv` check applies to midterm rows, so a user with value 2 sees
                // both grids read-only for grades.
                exam_grade.Enabled = false;
                sem1_grade.Enabled = false;
                sem2_grade.Enabled = false;
                qtr1_grade.Enabled = false;
                qtr2_grade.Enabled = false;
                qtr3_grade.Enabled = false;
                qtr4_grade.Enabled = false;
                tri1_grade.Enabled = false;
                tri2_grade.Enabled = false;
                tri3_grade.Enabled = false;
                hex1_grade.Enabled = false;
                hex2_grade.Enabled = false;
                hex3_grade.Enabled = false;
                hex4_grade.Enabled = false;
                hex5_grade.Enabled = false;
                hex6_grade.Enabled = false;
                summer_grade.Enabled = false;
                comment_grade.Enabled = false;
                year_grade.Enabled = false;
            }

            // Schedule controls of the midterm row, looked up by the same IDs as in the full-term
            // grid.
            LinkButton lb_delete = (LinkButton)gv_main_midterm.Rows[i].FindControl("lb_delete");
            CheckBox cb_delete = (CheckBox)gv_main_midterm.Rows[i].FindControl("cb_delete");
            DropDownList ddl_section_lock = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_section_lock");
            DropDownList ddl_section = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_section");
            DropDownList ddl_courses = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_courses");

            // disable drop downs for schedules input only
            if (cus.SchedulesPriv == 2)
            {
                // `SchedulesPriv` 2 disables these four midterm controls, matching the full-term
                // rows.
                cb_delete.Enabled = false;
                ddl_section_lock.Enabled = false;
                ddl_section.Enabled = false;
                ddl_courses.Enabled = false;
            }
            else
            {
                // Any other `SchedulesPriv` value enables them, so both grids end with the same
                // schedule-control state for a given user.
                cb_delete.Enabled = true;
                ddl_section_lock.Enabled = true;
                ddl_section.Enabled = true;
                ddl_courses.Enabled = true;
            }
        }
    }
}
