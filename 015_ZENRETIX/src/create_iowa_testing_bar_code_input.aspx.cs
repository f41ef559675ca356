/*
 * Gives staff a search form for choosing which students go into a testing export, picked by a
 * student ID range (S), by hand-picked names (R), by a grade range (G) or by an advisor range (A).
 * The form appears only to users logged into a district whose session year passes the
 * certification check. Otherwise one of two message panels is shown instead. On first load, and
 * again whenever the radio choice changes, LoadSelect shows the one placeholder for the chosen
 * mode, resets or reloads its inputs, and refreshes the update panel. The two list-box handlers
 * copy names into, and remove them from, the hand-picked list that the output page later reads.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;
using DalmeVia;
using NorleTro;

public class create_iowa_testing_bar_code_input : System.Web.UI.Page
{
    /// <summary>
    /// The pnl_indistrict/pnl_notindistrict pair is toggled so that exactly one of them shows on
    /// first load.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    /// <summary>
    /// The pnl_iowa_precertification/pnl_normal pair is swapped inside the district panel once the
    /// certification check fails.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_iowa_precertification;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.Panel pnl_normal;
    protected System.Web.UI.UpdatePanel update_panel_search;

    protected System.Web.UI.WebControls.RadioButtonList rbl_select;

    protected System.Web.UI.WebControls.PlaceHolder ph_sequential;
    protected System.Web.UI.WebControls.Label lbl_student;
    protected System.Web.UI.WebControls.Label lbl_student_from;
    protected System.Web.UI.WebControls.TextBox txt_student_from;
    protected System.Web.UI.WebControls.Label lbl_student_to;
    protected System.Web.UI.WebControls.TextBox txt_student_to;

    protected System.Web.UI.WebControls.PlaceHolder ph_grade;
    protected System.Web.UI.WebControls.Label lbl_grade;
    protected System.Web.UI.WebControls.Label lbl_grade_from;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_from;
    protected System.Web.UI.WebControls.Label lbl_grade_to;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_to;

    protected System.Web.UI.WebControls.PlaceHolder ph_advisor;
    protected System.Web.UI.WebControls.Label lbl_advisor;
    protected System.Web.UI.WebControls.Label lbl_advisor_from;
    protected System.Web.UI.WebControls.TextBox txt_advisor_from;
    protected System.Web.UI.WebControls.Label lbl_advisor_to;
    protected System.Web.UI.WebControls.TextBox txt_advisor_to;

    protected System.Web.UI.WebControls.PlaceHolder ph_random;
    protected System.Web.UI.WebControls.Label lbl_find;
    protected System.Web.UI.WebControls.TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected System.Web.UI.WebControls.ListBox lbox_student_names;
    protected System.Web.UI.WebControls.ListBox lbox_student_sub;
    protected System.Web.UI.WebControls.Button btn_search;

    protected progress ucProgress;

    //****************************************************
    protected void Page_Load(object sender, EventArgs e)
    {
        // The year comes from session state on every request. A missing session value converts to
        // 0, which is then passed to the certification check.
        short iowaYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        // ******** SET UP LOCATION AND DEFAULTS ******** 
        if (!Page.IsPostBack)
        {
            //  NOT LOGGED INTO DISTRICT
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                // Returning here leaves every search control unloaded, so no list or dropdown is
                // bound for users outside a district.
                return; // don't initialize anything below
            }

            pnl_notindistrict.Visible = false;
            pnl_indistrict.Visible = true;

            // The normal form is hidden when the session year fails the check, and nothing below
            // it runs.
            if (!Certification.IsIowaCertified(iowaYear))
            {
                pnl_iowa_precertification.Visible = true;
                pnl_normal.Visible = false;
                return;
            }

            CurrentUserSettings.GetCurrentUserPriv(7);

            // dynamically set changeevent for keypress
            string sFindClientID = txt_find.ClientID.ToString();
            string sStudentNamesClientID = lbox_student_names.ClientID.ToString();
            // Rendered client IDs are used instead of server IDs because the script must find the
            // text box and list box in the generated page. Each key release calls ListBoxFind with
            // both IDs to search the name list as the user types.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + sFindClientID + "' , '" + sStudentNamesClientID + "');");

            // The radio list's initial selected value decides which input group the first render
            // shows.
            LoadSelect();
        }

    } //Page_Load
    //****************************************************

    protected bool IsInterestingExitCode(int exit_code)
    {
        // Returns true only for 2, 3, 10 and 11. Every other value, including negatives, gives
        // false.
        switch (exit_code)
        {
            case 2:
                return true;
            case 3:
                return true;
            case 10:
                return true;
            case 11:
                return true;
            default:
                return false;
        }
    }

    //****************************************************
    protected void LoadStudents()
    {
        // Each item shows the student's full name and carries StudentID as its value. The output
        // page turns these values into the ID list for the hand-picked mode.
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        DataTable dt = Student.LoadStudentNamesBuilding(true, true, true);
        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();

    }//LoadStudents

    //****************************************************
    protected void LoadGrades()
    {
        DataTable dt = Student.LoadGradesBuilding();

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        // The from list starts on its first grade and the to list on its last, so the default
        // range covers every grade the table returns.
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

    }//LoadGrades

    //****************************************************
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the mode rebuilds the visible inputs, so the values typed for the previous mode
        // are cleared or reloaded.
        LoadSelect();
    }

    //****************************************************
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {

        // A fresh item is copied from the selection and appended. Choosing the same name again
        // adds another copy to the picked list.
        ListItem li = new ListItem();
        li.Value = lbox_student_names.SelectedItem.Value;
        li.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(li);
        lbox_student_sub.DataBind();
    }

    //****************************************************
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text;

        // ListItemCollection.Remove matches on equal Value and Text, so the copy built here
        // removes the first matching entry in the picked list.
        lbox_student_sub.Items.Remove(li);

    }//lbox_student_sub_SelectedIndexChanged

    //****************************************************
    protected void LoadSelect()
    {

        switch (rbl_select.SelectedValue.ToString())
        {
            case ("S"):
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;

            case ("R"):
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                // Entering hand-picked mode empties any earlier picks before the full name list is
                // rebound.
                lbox_student_sub.Items.Clear();
                LoadStudents();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;

            case ("G"):
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades();
                break;

            case ("A"):
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                break;
        }

        // Visibility changes only reach the browser after the update panel is refreshed, because
        // these controls sit inside it. An unknown radio value changes nothing but still triggers
        // the refresh.
        update_panel_search.Update();

    }//LoadSelect

}//create_iowa_testing_bar_code_input
