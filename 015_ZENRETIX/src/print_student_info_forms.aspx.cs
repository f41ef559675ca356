/*
 * Code-behind for a page that chooses student-info form templates and a set of students, then
 * hands printing (and optional emailing) to print_student_forms_output. On first load it fills the
 * building list, loads the templates for the selected building, and sets grade-range mode with the
 * email controls locked. Later postbacks change the lists and controls through the event handlers.
 * EnableOrDisableSubmitButton runs on every request, so the submit buttons and email checkbox
 * follow whether a template is selected in lbox_DesignForms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using Telerik.Web.UI;
using System.Text.RegularExpressions;

using PrireTia;
using TelmeLio;

public partial class print_student_info_forms : System.Web.UI.Page
{
    /// <summary>
    /// Table name placed directly into both queries built by LoadForms.
    /// </summary>
    private string table_templates = "Templates_StudentInfoForms";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the button makes its click a full postback instead of an asynchronous one,
        // so the FileUpload contents are posted with it.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_submit);
        if (!IsPostBack)
        {
            // Runs only on the first request; postbacks keep the control state without repeating
            // the load.
            CurrentUserSettings.GetCurrentUserPriv(8);

            //load list of buildings into combo box
            Int16 num_of_sites = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            // The session value must exist and be boxed as Int16, or the cast throws. The loop
            // adds buildings at indexes 1 through num_of_sites - 1, so a count of 4 adds indexes
            // 1, 2 and 3.
            ListItem list_item;
            for (int k = 1; k < num_of_sites; k++)
            {
                ddl_buildings.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(k).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(k).lic_Number));
            }

            // set the current building to be the current item
            foreach (ListItem li in ddl_buildings.Items)
            {
                // Values are compared as strings, so only an exact match with the current building
                // number is selected.
                if (li.Value == Lic_Specs.CurrentBuildingSpecs().lic_Number)
                {
                    li.Selected = true;
                }
            }

            // finish with an option "All Buildings"
            list_item = new ListItem();
            list_item.Text = "All Buildings";
            list_item.Value = "All";
            // Inserting at index 0 does not change which building is selected. If no building
            // matched above, nothing is selected and SelectedItem falls back to this "All" entry.
            ddl_buildings.Items.Insert(0, list_item);


            // Must run after the selection is set, because LoadForms reads
            // ddl_buildings.SelectedItem.
            LoadForms();

            string txt_find_js = txt_find.ClientID.ToString();
            string lbox_student_names_js = lbox_student_names.ClientID.ToString();
            // Each keystroke in the search box calls the client function ListBoxFind with the
            // rendered IDs of the textbox and the name list.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find_js + "' , '" + lbox_student_names_js + "');");

            //set defaults
            rbl_select.SelectedValue = "G";
            // With "G" selected, this shows the grade panel and fills both grade lists.
            LoadSelect();

            cb_email.Enabled = false;
            cb_email.Checked = false;
            txt_reply_to.Enabled = false;
            txt_reply_to.CssClass = "textbox_readonly";
            // Reads the reply-to address saved by btn_submit_Click, or an empty string if none is
            // saved.
            txt_reply_to.Text = Common.LoadPreference("StudentInfoForms_ReplyTo", "");
            txt_cc.Enabled = false;
            txt_cc.CssClass = "textbox_readonly";
            txt_cc.Text = "";
            txt_bcc.Enabled = false;
            txt_bcc.CssClass = "textbox_readonly";
            txt_bcc.Text = "";

            cb_email_student.Enabled = false;
            cb_email_student.Checked = false;


            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;

        }
        // Event handlers such as cb_email_CheckedChanged run after Page_Load, so they can
        // re-enable controls this call has just disabled.
        EnableOrDisableSubmitButton();

    }
    protected void LoadStudents()
    {
        //always bind these
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        DataTable tbl = new DataTable();

        bool bEnabledOnly = true;

        // The district or building student list is chosen from the login scope. Only enabled
        // students are requested.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            tbl = NorleTro.Student.LoadStudentNamesDistrict(bEnabledOnly, true, true);
        }
        else
        {
            tbl = NorleTro.Student.LoadStudentNamesBuilding(bEnabledOnly, true, true);
        }

        lbox_student_names.DataSource = tbl;
        lbox_student_names.DataBind();


    }
    protected void LoadGrades()
    {
        DataTable tbl = new DataTable();
        if (Lic_Specs.LoggedIntoDistrict())
        {
            tbl = NorleTro.Student.LoadGradesAllDistrict(false);

        }
        else
        {
            tbl = NorleTro.Student.LoadGradesAllBuilding(false);
        }

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = tbl;
        ddl_grade_from.DataBind();
        // "Adults" is appended after the bound grades with value 98, so it is always the last item
        // in each list.
        ddl_grade_from.Items.Add(new ListItem("Adults", "98"));
        ddl_grade_from.SelectedIndex = 0; //first grade in list

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = tbl;
        ddl_grade_to.DataBind();
        ddl_grade_to.Items.Add(new ListItem("Adults", "98"));
        // Count - 2 selects the last real grade, just before "Adults". For example, 13 grades plus
        // "Adults" make 14 items, so index 12 is selected.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 2; // the second to the last grade

    }
    /// <summary>
    /// The buttons and email checkbox are enabled only when a template is selected. The file
    /// uploads stay disabled here in every case.
    /// </summary>
    protected void EnableOrDisableSubmitButton()
    {
        //start off assuming need to disable
        btn_submit.Enabled = false;
        btn_submit_blank.Enabled = false;
        cb_email.Enabled = false;

        FileUpload1.Enabled = false;
        FileUpload2.Enabled = false;

        if (lbox_DesignForms.SelectedIndex >= 0)
        {
            btn_submit.Enabled = true;
            btn_submit_blank.Enabled = true;
            cb_email.Enabled = true;
        }

    }
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }
    protected void lbox_student_names_SelectedIndexChanged(Object sender, EventArgs e)
    {
        // The chosen student is copied into the selected list. Choosing the same student again
        // adds a second entry.
        ListItem li = new ListItem();
        li.Value = lbox_student_names.SelectedItem.Value;
        li.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(li);
        lbox_student_sub.DataBind();

    }
    protected void lbox_student_sub_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text;
        // ListItemCollection.Remove matches items by Text and Value, so this new item removes the
        // existing entry that has the same pair.
        lbox_student_sub.Items.Remove(li);
    }
    protected void ddl_buildings_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadForms();
    }
    protected void LoadForms()
    {
        string bldg_num = ddl_buildings.SelectedItem.Value;

        string sqlStr = "";
        // "All" lists the templates of every building. Any other value filters by building number.
        if (bldg_num == "All")
        {
            sqlStr = "SELECT Name, BuildingNum FROM " + table_templates + " ORDER BY Name ASC;";
        }
        else
        {
            // building numbers are numeric; anything else must not reach the query
            if (bldg_num == null || !Regex.IsMatch(bldg_num, "^[0-9]+$"))
            {
                // -1 keeps the query valid and is expected to match no templates.
                bldg_num = "-1";
            }
            sqlStr = "SELECT Name, BuildingNum FROM " + table_templates + " WHERE BuildingNum = " + bldg_num + " ORDER BY Name ASC;";
        }

        // The template Name is both the text and the value of each entry, so entries are
        // identified by name alone.
        DataTable tbl = DataAccess.RunSqlQuerywithDataTable(sqlStr);

        lbox_DesignForms.DataTextField = "Name";
        lbox_DesignForms.DataValueField = "Name";
        lbox_DesignForms.DataSource = tbl;
        lbox_DesignForms.DataBind();
    }
    protected void LoadSelect()
    {
        string myMode = rbl_select.SelectedValue.ToString();

        // CC and BCC are cleared on every mode change, including the switch to random mode, which
        // shows the CC panel.
        txt_cc.Text = "";
        txt_bcc.Text = "";

        // Each mode shows only its own panel. Any value other than S, R, G or A matches no case
        // and leaves the panels unchanged.
        switch (myMode)
        {
            case "S":
                {
                    ph_sequential.Visible = true;
                    txt_student_from.Text = "";
                    txt_student_to.Text = "";
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_cc.Visible = false;
                    return;
                }
            case "R":
                {
                    ph_sequential.Visible = false;
                    ph_random.Visible = true;
                    // Random mode starts with an empty selected list and reloads the full name
                    // list.
                    lbox_student_sub.Items.Clear();
                    LoadStudents();
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_cc.Visible = true;
                    return;
                }
            case "G":
                {
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = true;
                    ph_advisor.Visible = false;
                    LoadGrades();
                    ph_cc.Visible = false;
                    return;
                }
            case "A":
                {
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = true;
                    txt_advisor_from.Text = "";
                    txt_advisor_to.Text = "";
                    ph_cc.Visible = false;
                    return;
                }
        }


    }
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        // The reply-to text is saved before output so the next first load can prefill it.
        Common.SavePreference("StudentInfoForms_ReplyTo", txt_reply_to.Text);

        print_student_forms_output po = new print_student_forms_output();
        // The main content placeholder of the master page is passed so the output class can read
        // this page's controls. The blank-form handler differs only in passing true and not saving
        // the reply-to preference.
        po.Do_print_student_forms_output((ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_main"), false);
    }
    protected void btn_submit_blank_Click(object sender, EventArgs e)
    {
        print_student_forms_output po = new print_student_forms_output();
        po.Do_print_student_forms_output((ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_main"), true);
    }
    protected void cb_email_CheckedChanged(object sender, EventArgs e)
    {
        // Checking enables the reply-to, CC, BCC, attachment and email-student controls.
        // Unchecking disables them, clears CC and BCC, and unchecks email-student.
        if (cb_email.Checked == true)
        {
            txt_reply_to.CssClass = "textbox";
            txt_reply_to.Enabled = true;

            txt_cc.CssClass = "textbox";
            txt_cc.Enabled = true;

            txt_bcc.CssClass = "textbox";
            txt_bcc.Enabled = true;

            FileUpload1.Enabled = true;
            FileUpload2.Enabled = true;

            cb_email_student.Enabled = true;

        }
        else
        {
            txt_reply_to.CssClass = "textbox_readonly";
            txt_reply_to.Enabled = false;


            txt_cc.CssClass = "textbox_readonly";
            txt_cc.Enabled = false;
            txt_cc.Text = "";

            txt_bcc.CssClass = "textbox_readonly";
            txt_bcc.Enabled = false;
            txt_bcc.Text = "";

            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;

            cb_email_student.Enabled = false;
            cb_email_student.Checked = false;
        }
    }

    
}
