/*
 * Sets up a course grade page on its first request only; postbacks do nothing here. It reads
 * session values to decide whether to redirect a substitute or make the page read-only, fills
 * ddl_courses through LoadTeacherCourseSections, and then takes one of two paths. With no courses
 * it shows an empty-state panel. With courses it records the selected course, runs the grade
 * loading and calculation steps, and attaches a client-side onblur check to each grade weight text
 * box. DisableControls runs last for office users, so its settings override whatever the earlier
 * steps enabled.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using System.Web.UI.WebControls;

public partial class course_grades : Page
{
    /// <summary>
    /// Empty-state panel. Page_Load always gives it the opposite visibility of pnl_courses_loaded,
    /// so exactly one of the two shows after the first load.
    /// </summary>
    protected Panel pnl_courses_loaded_NOT;
    protected Label lbl_run_office_to_teacher;
    protected progress ucProgress;
    protected Panel pnl_courses_loaded;
    protected UpdatePanel update_panel_main;
    protected HiddenField hdn_course_number;
    protected HiddenField hdn_course_section_id;
    protected HiddenField hdn_grading_scheme_id;
    protected HiddenField hdn_course_section_term_code;
    protected HiddenField hdn_current_row_index;
    protected HiddenField hdn_current_ddl_grade_ID;
    protected AjaxControlToolkit.ModalPopupExtender mpe_weights;
    protected Button btn_dummy;
    protected HtmlGenericControl pnl_weights;
    protected UpdatePanel update_panel_weights;
    protected HiddenField hdn_course_term_type;
    protected Label lbl_course_w;
    protected PlaceHolder ph_no_calc_weights;
    protected Label lbl_no_calc_weights;
    /// <summary>
    /// Year weight inputs use the _y suffix. The semester group under ph_calc_weights_sem, the
    /// trimester group (_t) and the summer group follow the same pattern, pairing each Label with a
    /// TextBox of the same stem.
    /// </summary>
    protected PlaceHolder ph_year_calc_weights;
    protected Label lbl_tri1_grade_weight_y;
    protected Label lbl_qtr1_grade_weight_y;
    protected Label lbl_qtr2_grade_weight_y;
    protected Label lbl_hex1_grade_weight_y;
    protected Label lbl_hex2_grade_weight_y;
    protected Label lbl_hex3_grade_weight_y;
    protected Label lbl_hex4_grade_weight_y;
    protected Label lbl_sem1_grade_weight_y;
    protected Label lbl_tri2_grade_weight_y;
    protected Label lbl_tri3_grade_weight_y;
    protected Label lbl_sem2_grade_weight_y;
    protected Label lbl_exam_grade_weight_y;
    protected Label lbl_year_grade_weight_y;
    protected TextBox txt_tri1_grade_weight_y;
    protected TextBox txt_qtr1_grade_weight_y;
    protected TextBox txt_qtr2_grade_weight_y;
    protected TextBox txt_hex1_grade_weight_y;
    protected TextBox txt_hex2_grade_weight_y;
    protected TextBox txt_hex3_grade_weight_y;
    protected TextBox txt_hex4_grade_weight_y;
    protected TextBox txt_sem1_grade_weight_y;
    protected TextBox txt_tri2_grade_weight_y;
    protected TextBox txt_tri3_grade_weight_y;
    protected TextBox txt_sem2_grade_weight_y;
    protected TextBox txt_exam_grade_weight_y;
    protected TextBox txt_year_grade_weight_y;
    protected PlaceHolder ph_calc_weights_sem;
    protected Label lbl_qtr1_grade_weight;
    protected Label lbl_qtr2_grade_weight;
    protected Label lbl_hex1_grade_weight_s;
    protected Label lbl_hex2_grade_weight_s;
    protected Label lbl_hex3_grade_weight_s;
    protected Label lbl_exam_grade_weight_s1;
    protected Label lbl_sem1_grade_weight;
    protected Label lbl_qtr3_grade_weight;
    protected Label lbl_qtr4_grade_weight;
    protected Label lbl_hex4_grade_weight_s;
    protected Label lbl_hex5_grade_weight_s;
    protected Label lbl_hex6_grade_weight_s;
    protected Label lbl_exam_grade_weight_s2;
    protected Label lbl_sem2_grade_weight;
    protected Label lbl_exam_grade_weight_year_s;
    protected Label lbl_year_grade_weight_s;
    protected TextBox txt_qtr1_grade_weight;
    protected TextBox txt_qtr2_grade_weight;
    protected TextBox txt_hex1_grade_weight_s;
    protected TextBox txt_hex2_grade_weight_s;
    protected TextBox txt_hex3_grade_weight_s;
    protected TextBox txt_exam_grade_weight_s1;
    protected TextBox txt_sem1_grade_weight;
    protected TextBox txt_qtr3_grade_weight;
    protected TextBox txt_qtr4_grade_weight;
    protected TextBox txt_hex4_grade_weight_s;
    protected TextBox txt_hex5_grade_weight_s;
    protected TextBox txt_hex6_grade_weight_s;
    protected TextBox txt_exam_grade_weight_s2;
    protected TextBox txt_sem2_grade_weight;
    protected TextBox txt_exam_grade_weight_year_s;
    protected TextBox txt_year_grade_weight_s;
    protected PlaceHolder ph_calc_weights_tri;
    protected Label lbl_hex1_grade_weight_t;
    protected Label lbl_hex2_grade_weight_t;
    protected Label lbl_exam_grade_weight_t1;
    protected Label lbl_tri1_grade_weight;
    protected Label lbl_hex3_grade_weight_t;
    protected Label lbl_hex4_grade_weight_t;
    protected Label lbl_exam_grade_weight_t2;
    protected Label lbl_tri2_grade_weight;
    protected Label lbl_hex5_grade_weight_t;
    protected Label lbl_hex6_grade_weight_t;
    protected Label lbl_exam_grade_weight_t3;
    protected Label lbl_tri3_grade_weight;
    protected Label lbl_exam_grade_weight_year_t;
    protected Label lbl_year_grade_weight_t;
    protected TextBox txt_hex1_grade_weight_t;
    protected TextBox txt_hex2_grade_weight_t;
    protected TextBox txt_exam_grade_weight_t1;
    protected TextBox txt_tri1_grade_weight;
    protected TextBox txt_hex3_grade_weight_t;
    protected TextBox txt_hex4_grade_weight_t;
    protected TextBox txt_exam_grade_weight_t2;
    protected TextBox txt_tri2_grade_weight;
    protected TextBox txt_hex5_grade_weight_t;
    protected TextBox txt_hex6_grade_weight_t;
    protected TextBox txt_exam_grade_weight_t3;
    protected TextBox txt_tri3_grade_weight;
    protected TextBox txt_exam_grade_weight_year_t;
    protected TextBox txt_year_grade_weight_t;
    protected PlaceHolder ph_calc_weights_summer;
    protected Label lbl_summer_grade_weight;
    protected TextBox txt_summer_grade_weight;
    protected Button btn_ok_weights;
    protected Button btn_close_weights;
    protected Panel pnl_course_info;
    protected Label lbl_course_number;
    protected DropDownList ddl_courses;
    /// <summary>
    /// Set once on first load from ddl_courses.SelectedValue. As a hidden field it posts back with
    /// the form, so a later request can still read the course that was loaded first.
    /// </summary>
    protected HiddenField hdn_course_Orig;
    protected PlaceHolder ph_grade_calculation_info;
    protected Label lbl_grade_calculation_info;
    protected Button btn_weights;
    protected Button btn_print;
    protected Button btn_save;
    protected Panel pnl_main;
    protected GridView gv_main;
    protected UpdatePanel update_panel_links;
    /// <summary>
    /// Hidden in the no-courses branch of Page_Load. Its LinkButton is disabled for office users by
    /// DisableControls.
    /// </summary>
    protected PlaceHolder ph_teacher_to_office;
    protected LinkButton lb_teacher_to_office;
    protected PlaceHolder ph_clear_Comments_link;
    protected LinkButton lb_clear_Comments;
    /// <summary>
    /// DisableControls hides this link instead of disabling it, so office users never see it
    /// rendered.
    /// </summary>
    protected LinkButton lb_fill_grade_column;

    protected void Page_Load(object sender, EventArgs e)
    {
        // All of the setup below runs only on the initial request. On postbacks this method does
        // nothing, so anything set here must carry over through view state or be set again
        // elsewhere.
        if (!IsPostBack)
        {
            // Convert.ToInt32 of a missing session value gives 0, and Convert.ToBoolean of a
            // missing value gives false. So a request with no SubstituteNumber passes this check.
            // SubstituteNumber 3 with IsSubstituteGradebookAccess true also passes.
            // SubstituteNumber 3 with the access flag missing or false is redirected.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {
                // Response.Redirect(string) ends the response after sending the redirect, so the
                // loading code below does not run for a rejected substitute.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // The item count check below reads ddl_courses after this call, so it sees whatever
            // this call leaves in the list.
            LoadTeacherCourseSections();

            //Load Grades
            if (ddl_courses.Items.Count < 1)
            {
                // Zero items means there is no course to show grades for. The grade loading calls
                // are skipped entirely and only the empty-state panel is shown.
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
                // The teacher-to-office link is hidden when there are no courses.
                // update_panel_links is refreshed because that placeholder sits in a separate
                // update panel from the main content.
                ph_teacher_to_office.Visible = false;
                update_panel_links.Update();
            }
            else
            {
                pnl_courses_loaded_NOT.Visible = false;
                // From here on ddl_courses has at least one item, so SelectedValue returns a real
                // course value instead of an empty string.
                pnl_courses_loaded.Visible = true;
                
                //Save Previous Course
                hdn_course_Orig.Value = ddl_courses.SelectedValue;

                // These three calls run only in the branch with courses, after hdn_course_Orig has
                // been set, and in the order written.
                LoadStudentGrades();
                LoadGradeRows();
                CalculateGradesByCourseSection();

                //Client Integer Entries in Weight Grade Boxes
                String qtr1_grade_weight = txt_qtr1_grade_weight.ClientID.ToString();
                // ClientID is the id actually rendered in the HTML, which can differ from the
                // server ID inside naming containers. Passing it lets the script find this exact
                // box. The handler's return value is handed back to the blur event.
                txt_qtr1_grade_weight.Attributes.Add("onblur", "return IsIntegerTextBox('" + qtr1_grade_weight + "');");
                String qtr2_grade_weight = txt_qtr2_grade_weight.ClientID.ToString();
                txt_qtr2_grade_weight.Attributes.Add("onblur", "return IsIntegerTextBox('" + qtr2_grade_weight + "');");
                String qtr3_grade_weight = txt_qtr3_grade_weight.ClientID.ToString();
                txt_qtr3_grade_weight.Attributes.Add("onblur", "return IsIntegerTextBox('" + qtr3_grade_weight + "');");
                String qtr4_grade_weight = txt_qtr4_grade_weight.ClientID.ToString();
                txt_qtr4_grade_weight.Attributes.Add("onblur", "return IsIntegerTextBox('" + qtr4_grade_weight + "');");
                String sem1_grade_weight = txt_sem1_grade_weight.ClientID.ToString();
                // Each weight box below repeats the same pattern: read its ClientID, then attach
                // an onblur call to IsIntegerTextBox with that id. This applies across the
                // semester, trimester, year and summer groups.
                txt_sem1_grade_weight.Attributes.Add("onblur", "return IsIntegerTextBox('" + sem1_grade_weight + "');");
                String sem2_grade_weight = txt_sem2_grade_weight.ClientID.ToString();
                txt_sem2_grade_weight.Attributes.Add("onblur", "return IsIntegerTextBox('" + sem2_grade_weight + "');");
                String tri1_grade_weight = txt_tri1_grade_weight.ClientID.ToString();
                txt_tri1_grade_weight.Attributes.Add("onblur", "return IsIntegerTextBox('" + tri1_grade_weight + "');");
                String tri2_grade_weight = txt_tri2_grade_weight.ClientID.ToString();
                txt_tri2_grade_weight.Attributes.Add("onblur", "return IsIntegerTextBox('" + tri2_grade_weight + "');");
                String tri3_grade_weight = txt_tri3_grade_weight.ClientID.ToString();
                txt_tri3_grade_weight.Attributes.Add("onblur", "return IsIntegerTextBox('" + tri3_grade_weight + "');");
                String hex1_grade_weight_s = txt_hex1_grade_weight_s.ClientID.ToString();
                txt_hex1_grade_weight_s.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex1_grade_weight_s + "');");
                String hex2_grade_weight_s = txt_hex2_grade_weight_s.ClientID.ToString();
                txt_hex2_grade_weight_s.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex2_grade_weight_s + "');");
                String hex3_grade_weight_s = txt_hex3_grade_weight_s.ClientID.ToString();
                txt_hex3_grade_weight_s.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex3_grade_weight_s + "');");
                String hex4_grade_weight_s = txt_hex4_grade_weight_s.ClientID.ToString();
                txt_hex4_grade_weight_s.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex4_grade_weight_s + "');");
                String hex5_grade_weight_s = txt_hex5_grade_weight_s.ClientID.ToString();
                txt_hex5_grade_weight_s.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex5_grade_weight_s + "');");
                String hex6_grade_weight_s = txt_hex6_grade_weight_s.ClientID.ToString();
                txt_hex6_grade_weight_s.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex6_grade_weight_s + "');");
                String hex1_grade_weight_t = txt_hex1_grade_weight_t.ClientID.ToString();
                // Trimester hex boxes (_t suffix) are wired separately from the semester ones
                // (_s), because they are distinct controls in different placeholders.
                txt_hex1_grade_weight_t.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex1_grade_weight_t + "');");
                String hex2_grade_weight_t = txt_hex2_grade_weight_t.ClientID.ToString();
                txt_hex2_grade_weight_t.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex2_grade_weight_t + "');");
                String hex3_grade_weight_t = txt_hex3_grade_weight_t.ClientID.ToString();
                txt_hex3_grade_weight_t.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex3_grade_weight_t + "');");
                String hex4_grade_weight_t = txt_hex4_grade_weight_t.ClientID.ToString();
                txt_hex4_grade_weight_t.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex4_grade_weight_t + "');");
                String hex5_grade_weight_t = txt_hex5_grade_weight_t.ClientID.ToString();
                txt_hex5_grade_weight_t.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex5_grade_weight_t + "');");
                String hex6_grade_weight_t = txt_hex6_grade_weight_t.ClientID.ToString();
                txt_hex6_grade_weight_t.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex6_grade_weight_t + "');");
                String exam_grade_weight_y = txt_exam_grade_weight_y.ClientID.ToString();
                // The exam weight boxes for each layout get the same handler: year,
                // year-in-semester, year-in-trimester, each trimester and each semester.
                txt_exam_grade_weight_y.Attributes.Add("onblur", "return IsIntegerTextBox('" + exam_grade_weight_y + "');");
                String exam_grade_weight_year_s = txt_exam_grade_weight_year_s.ClientID.ToString();
                txt_exam_grade_weight_year_s.Attributes.Add("onblur", "return IsIntegerTextBox('" + exam_grade_weight_year_s + "');");
                String exam_grade_weight_year_t = txt_exam_grade_weight_year_t.ClientID.ToString();
                txt_exam_grade_weight_year_t.Attributes.Add("onblur", "return IsIntegerTextBox('" + exam_grade_weight_year_t + "');");
                String exam_grade_weight_t1 = txt_exam_grade_weight_t1.ClientID.ToString();
                txt_exam_grade_weight_t1.Attributes.Add("onblur", "return IsIntegerTextBox('" + exam_grade_weight_t1 + "');");
                String exam_grade_weight_t2 = txt_exam_grade_weight_t2.ClientID.ToString();
                txt_exam_grade_weight_t2.Attributes.Add("onblur", "return IsIntegerTextBox('" + exam_grade_weight_t2 + "');");
                String exam_grade_weight_t3 = txt_exam_grade_weight_t3.ClientID.ToString();
                txt_exam_grade_weight_t3.Attributes.Add("onblur", "return IsIntegerTextBox('" + exam_grade_weight_t3 + "');");
                String exam_grade_weight_s1 = txt_exam_grade_weight_s1.ClientID.ToString();
                txt_exam_grade_weight_s1.Attributes.Add("onblur", "return IsIntegerTextBox('" + exam_grade_weight_s1 + "');");
                String exam_grade_weight_s2 = txt_exam_grade_weight_s2.ClientID.ToString();
                txt_exam_grade_weight_s2.Attributes.Add("onblur", "return IsIntegerTextBox('" + exam_grade_weight_s2 + "');");
                String tri1_grade_weight_y = txt_tri1_grade_weight_y.ClientID.ToString();
                // Year-layout period boxes (_y suffix) are wired here, separately from the
                // same-named semester and trimester controls.
                txt_tri1_grade_weight_y.Attributes.Add("onblur", "return IsIntegerTextBox('" + tri1_grade_weight_y + "');");
                String tri2_grade_weight_y = txt_tri2_grade_weight_y.ClientID.ToString();
                txt_tri2_grade_weight_y.Attributes.Add("onblur", "return IsIntegerTextBox('" + tri2_grade_weight_y + "');");
                String tri3_grade_weight_y = txt_tri3_grade_weight_y.ClientID.ToString();
                txt_tri3_grade_weight_y.Attributes.Add("onblur", "return IsIntegerTextBox('" + tri3_grade_weight_y + "');");
                String sem1_grade_weight_y = txt_sem1_grade_weight_y.ClientID.ToString();
                txt_sem1_grade_weight_y.Attributes.Add("onblur", "return IsIntegerTextBox('" + sem1_grade_weight_y + "');");
                String sem2_grade_weight_y = txt_sem2_grade_weight_y.ClientID.ToString();
                txt_sem2_grade_weight_y.Attributes.Add("onblur", "return IsIntegerTextBox('" + sem2_grade_weight_y + "');");
                String qtr1_grade_weight_y = txt_qtr1_grade_weight_y.ClientID.ToString();
                txt_qtr1_grade_weight_y.Attributes.Add("onblur", "return IsIntegerTextBox('" + qtr1_grade_weight_y + "');");
                String qtr2_grade_weight_y = txt_qtr2_grade_weight_y.ClientID.ToString();
                txt_qtr2_grade_weight_y.Attributes.Add("onblur", "return IsIntegerTextBox('" + qtr2_grade_weight_y + "');");
                String hex1_grade_weight_y = txt_hex1_grade_weight_y.ClientID.ToString();
                txt_hex1_grade_weight_y.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex1_grade_weight_y + "');");
                String hex2_grade_weight_y = txt_hex2_grade_weight_y.ClientID.ToString();
                txt_hex2_grade_weight_y.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex2_grade_weight_y + "');");
                String hex3_grade_weight_y = txt_hex3_grade_weight_y.ClientID.ToString();
                txt_hex3_grade_weight_y.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex3_grade_weight_y + "');");
                String hex4_grade_weight_y = txt_hex4_grade_weight_y.ClientID.ToString();
                txt_hex4_grade_weight_y.Attributes.Add("onblur", "return IsIntegerTextBox('" + hex4_grade_weight_y + "');");
                String summer_grade_weight = txt_summer_grade_weight.ClientID.ToString();
                // The single summer weight box gets the same integer check as the others.
                txt_summer_grade_weight.Attributes.Add("onblur", "return IsIntegerTextBox('" + summer_grade_weight + "');");
            }

            // Runs after either branch, so the main update panel is asked to re-render whichever
            // panel visibility was chosen above.
            update_panel_main.Update();

            // A missing OfficeUserID converts to 0, which leaves the page editable. Any nonzero
            // value, for example 12, makes the page read-only. This runs after everything else on
            // first load, so it overrides control states set earlier.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
                DisableControls();
        }
    }

    /// <summary>
    /// Makes the grade page read-only. It turns off the weight, save and comment controls and the
    /// grid, and hides the fill-column link. Page_Load calls it only on the first request, so it
    /// relies on the Enabled and Visible values being kept across postbacks.
    /// </summary>
    protected void DisableControls()
    {
        btn_weights.Enabled = false;
        btn_save.Enabled = false;
        // Disabling the GridView also disables the input controls rendered inside its rows, so
        // individual grade cells stay uneditable without each one being touched.
        gv_main.Enabled = false;
        lb_clear_Comments.Enabled = false;
        // Set invisible rather than disabled, unlike the other controls here, so this link is not
        // rendered at all.
        lb_fill_grade_column.Visible = false;
        lb_teacher_to_office.Enabled = false;
        // Refreshes the main update panel so these disabled states are included when the panel
        // re-renders. It is called here even though Page_Load also updates the same panel just
        // before calling this method.
        update_panel_main.Update();
    }
}
