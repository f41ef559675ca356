/*
 * Builds a CSV file that lists students and the special-program names they belong to, and sends it
 * to the browser as a download. On first load the page fills its controls from saved preferences,
 * hides program options based on the building's state, and binds the grade-range lists. Two
 * radio-list handlers show or hide the non-web and grade-range sections. The export handler saves
 * the current settings and writes a header. Then, for each checked program, it runs one of four
 * query builders and appends one line per returned student, so a student in several checked
 * programs appears once per program.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data;
using MySql.Data.MySqlClient;
using PrireTia;
using PrireTia.Security;
using NorleTro;
using TelmeLio;
using GalmeNia;

/// <summary>
/// ASP.NET wires each protected control field below to the markup control with the same ID. A
/// field's name must therefore stay identical to its control ID, or the field stays null at run
/// time.
/// </summary>
public class export_nwea_spf : System.Web.UI.Page
{
    #region Declare Variables

    /// <summary>
    /// The two district panels are set in opposite states on the first request, so only one of them
    /// is visible after Page_Load.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    /// <summary>
    /// Update is called on this panel after Page_Load and the testing-method handler change
    /// visibility, so the panel's next render includes those changes.
    /// </summary>
    protected System.Web.UI.UpdatePanel update_panel_settings;
    protected System.Web.UI.WebControls.Label lbl_testing_method;
    /// <summary>
    /// The value "C" shows ph_non_web and switches the CSV to six columns (term, ID, last, first,
    /// middle initial, program). Any other value, including the default "W", produces two columns
    /// (ID, program).
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rbl_testing_method;
    protected System.Web.UI.WebControls.PlaceHolder ph_non_web;
    protected System.Web.UI.WebControls.Label lbl_term;
    /// <summary>
    /// The values "fall", "winter", "spring" and "summer" each map to a term label in
    /// btn_export_Click. Any other value leaves the term label empty.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_term;
    protected System.Web.UI.WebControls.Label lbl_studentid;
    /// <summary>
    /// The values "studentid", "stateid" and "blank" decide which column every query builder
    /// aliases as StudentID, and whether the export writes an ID at all.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_studentid;
    /// <summary>
    /// When the selected value is "GR", ph_grade_range is shown and each query builder adds a Grade
    /// range filter built from ddl_grade_from and ddl_grade_to.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rbl_grades;
    protected System.Web.UI.WebControls.PlaceHolder ph_grade_range;
    protected System.Web.UI.WebControls.Label lbl_from_grade;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_from;
    protected System.Web.UI.WebControls.Label lbl_to_grade;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_to;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.Panel pnl_data;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.Label Label3;
    /// <summary>
    /// Each checkbox and textbox pair works as a unit. The checkbox adds that student group to the
    /// export, and the textbox text becomes the program name written on every row of the group.
    /// Both values are saved and restored under matching preference keys.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cb_ell_lep;
    protected System.Web.UI.WebControls.TextBox txt_ell_lep;
    protected System.Web.UI.WebControls.CheckBox cb_fr;
    protected System.Web.UI.WebControls.TextBox txt_fr;
    protected System.Web.UI.WebControls.CheckBox cb_gifted;
    protected System.Web.UI.WebControls.TextBox txt_gifted;
    /// <summary>
    /// ph_titleI, ph_titleImath, ph_titleIreading and ph_iepsupportservices are the only program
    /// sections whose visibility Page_Load changes, and it decides from the building's state code.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_titleI;
    protected System.Web.UI.WebControls.CheckBox cb_titleI;
    protected System.Web.UI.WebControls.TextBox txt_titleI;
    protected System.Web.UI.WebControls.PlaceHolder ph_titleImath;
    protected System.Web.UI.WebControls.CheckBox cb_titleImath;
    protected System.Web.UI.WebControls.TextBox txt_titleImath;
    protected System.Web.UI.WebControls.PlaceHolder ph_titleIreading;
    protected System.Web.UI.WebControls.CheckBox cb_titleIreading;
    protected System.Web.UI.WebControls.TextBox txt_titleIreading;
    protected System.Web.UI.WebControls.CheckBox cb_specialed;
    protected System.Web.UI.WebControls.TextBox txt_specialed;
    protected System.Web.UI.WebControls.CheckBox cb_504;
    protected System.Web.UI.WebControls.TextBox txt_504;
    protected System.Web.UI.WebControls.PlaceHolder ph_iep;
    protected System.Web.UI.WebControls.CheckBox cb_iep;
    protected System.Web.UI.WebControls.TextBox txt_iep;
    protected System.Web.UI.WebControls.PlaceHolder ph_iepsupportservices;
    protected System.Web.UI.WebControls.CheckBox cb_iepsupportservices;
    protected System.Web.UI.WebControls.TextBox txt_iepsupportservices;
    protected System.Web.UI.WebControls.Label Label4;
    protected System.Web.UI.WebControls.Label Label5;
    /// <summary>
    /// The seven kindergarten pairs select only Grade 0 students by KindergartenGroup. KA through
    /// HK match groups 1 to 6 in order, and KG matches group 0.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cb_KA;
    protected System.Web.UI.WebControls.TextBox txt_KA;
    protected System.Web.UI.WebControls.CheckBox cb_KB;
    protected System.Web.UI.WebControls.TextBox txt_KB;
    protected System.Web.UI.WebControls.CheckBox cb_KC;
    protected System.Web.UI.WebControls.TextBox txt_KC;
    protected System.Web.UI.WebControls.CheckBox cb_KD;
    protected System.Web.UI.WebControls.TextBox txt_KD;
    protected System.Web.UI.WebControls.CheckBox cb_EC;
    protected System.Web.UI.WebControls.TextBox txt_EC;
    protected System.Web.UI.WebControls.CheckBox cb_HK;
    protected System.Web.UI.WebControls.TextBox txt_HK;
    protected System.Web.UI.WebControls.CheckBox cb_KG;
    protected System.Web.UI.WebControls.TextBox txt_KG;
    /// <summary>
    /// Each GradeN pair selects students whose s.Grade equals N, from 1 through 12.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cb_Grade1;
    protected System.Web.UI.WebControls.TextBox txt_Grade1;
    protected System.Web.UI.WebControls.CheckBox cb_Grade2;
    protected System.Web.UI.WebControls.TextBox txt_Grade2;
    protected System.Web.UI.WebControls.CheckBox cb_Grade3;
    protected System.Web.UI.WebControls.TextBox txt_Grade3;
    protected System.Web.UI.WebControls.CheckBox cb_Grade4;
    protected System.Web.UI.WebControls.TextBox txt_Grade4;
    protected System.Web.UI.WebControls.CheckBox cb_Grade5;
    protected System.Web.UI.WebControls.TextBox txt_Grade5;
    protected System.Web.UI.WebControls.CheckBox cb_Grade6;
    protected System.Web.UI.WebControls.TextBox txt_Grade6;
    protected System.Web.UI.WebControls.CheckBox cb_Grade7;
    protected System.Web.UI.WebControls.TextBox txt_Grade7;
    protected System.Web.UI.WebControls.CheckBox cb_Grade8;
    protected System.Web.UI.WebControls.TextBox txt_Grade8;
    protected System.Web.UI.WebControls.CheckBox cb_Grade9;
    protected System.Web.UI.WebControls.TextBox txt_Grade9;
    protected System.Web.UI.WebControls.CheckBox cb_Grade10;
    protected System.Web.UI.WebControls.TextBox txt_Grade10;
    protected System.Web.UI.WebControls.CheckBox cb_Grade11;
    protected System.Web.UI.WebControls.TextBox txt_Grade11;
    protected System.Web.UI.WebControls.CheckBox cb_Grade12;
    protected System.Web.UI.WebControls.TextBox txt_Grade12;
    /// <summary>
    /// The export button is registered as a full postback control in Page_Load, so its click runs
    /// outside the update panel's partial rendering.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_export;
    protected progress ucProgress;

    #endregion
    
    /// <summary>
    /// Runs on every request, but only the export-button registration happens on postbacks. All
    /// other setup is limited to the first request, so later requests take control state from view
    /// state and posted values and keep the user's edits.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // You can't have a panel marked as a postbacktrigger... So we are registering the button 
        // to allow the file to download in the middle of an update panel.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

        if (!Page.IsPostBack)
        {
            // When Lic_Specs.LoggedIntoDistrict() is true, the method shows pnl_indistrict and
            // returns at the else branch. The preference loading, state-specific visibility and
            // grade binding below therefore run only on the not-in-district path.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            CurrentUserSettings.GetCurrentUserPriv(3);

            // Load Preferences for NWEA SPF
            Load_NWEA_SPF_Prefs();
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                ph_titleI.Visible = false;
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                ph_titleImath.Visible = false;
                ph_titleIreading.Visible = false;
                ph_iepsupportservices.Visible = false;
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                ph_titleI.Visible = false;
                ph_titleImath.Visible = false;
                ph_titleIreading.Visible = false;
                ph_iepsupportservices.Visible = false;

                // Only the checkbox label changes for NE. The program name written to the CSV
                // still comes from txt_gifted, and the query still filters on s.IsGifted.
                cb_gifted.Text = "Gifted and Talented (High Ability Participant)";
            }
            else
            {
                ph_titleI.Visible = false;
                ph_titleImath.Visible = false;
                ph_titleIreading.Visible = false;
                ph_iepsupportservices.Visible = false;
            }

            // Binds both grade lists before the page renders. The grade-range section starts
            // hidden until rbl_grades_OnSelectedIndexChanged shows it.
            LoadGrades();

            ph_grade_range.Visible = false;
            // This reads the testing method just set from preferences, so it must come after
            // Load_NWEA_SPF_Prefs. Run earlier, it would read the list's initial selection
            // instead.
            ph_non_web.Visible = (rbl_testing_method.SelectedValue == "C");

            update_panel_settings.Update();
        }
    }

    /// <summary>
    /// Copies saved preferences into the controls, passing a fallback value as the second argument
    /// of each call. Every key here has a matching key in Save_NWEA_SPF_Prefs. Renaming a key in
    /// only one method makes saved values stop coming back. Testing method, term and student-ID
    /// choice use the ExportNWEACRF_ prefix; program names and checkbox states use ExportNWEASPF_.
    /// </summary>
    protected void Load_NWEA_SPF_Prefs()
    {
        // The fallbacks "W", "fall" and "studentid" must match items in their lists, because each
        // one is assigned as a SelectedValue.
        rbl_testing_method.SelectedValue = Common.LoadPreference("ExportNWEACRF_TestingMethod", "W");

        ddl_term.SelectedValue = Common.LoadPreference("ExportNWEACRF_Term", "fall");

        ddl_studentid.SelectedValue = Common.LoadPreference("ExportNWEACRF_StudentID", "studentid");

        // Program-name fallbacks are empty. A group exported with an empty name gets an empty
        // quoted last field on each of its lines.
        txt_ell_lep.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_ELL", "");
        txt_fr.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_FR", "");
        txt_gifted.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_GIFTED", "");
        txt_titleI.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_TITLEI", "");
        txt_titleImath.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_TITLEIMATH", "");
        txt_titleIreading.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_TITLEIREADING", "");
        txt_specialed.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_SPECIALED", "");
        txt_504.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_504", "");
        txt_iep.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_IEP", "");
        txt_iepsupportservices.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_IEPSUPPORTSERVICES", "");
        txt_KA.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_KA", "");
        txt_KB.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_KB", "");
        txt_KC.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_KC", "");
        txt_KD.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_KD", "");
        txt_EC.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_EC", "");
        txt_HK.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_HK", "");
        txt_KG.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_KG", "");
        txt_Grade1.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_GRADE1", "");
        txt_Grade2.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_GRADE2", "");
        txt_Grade3.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_GRADE3", "");
        txt_Grade4.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_GRADE4", "");
        txt_Grade5.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_GRADE5", "");
        txt_Grade6.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_GRADE6", "");
        txt_Grade7.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_GRADE7", "");
        txt_Grade8.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_GRADE8", "");
        txt_Grade9.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_GRADE9", "");
        txt_Grade10.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_GRADE10", "");
        txt_Grade11.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_GRADE11", "");
        txt_Grade12.Text = Common.LoadPreference("ExportNWEASPF_Pgm_Name_GRADE12", "");

        // Convert.ToBoolean parses "true" or "false" without regard to case and throws
        // FormatException on any other text. The "false" fallback leaves each box unchecked.
        cb_ell_lep.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_ELL", "false"));
        cb_fr.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_FR", "false"));
        cb_gifted.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_GIFTED", "false"));
        cb_titleI.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_TITLEI", "false"));
        cb_titleImath.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_TITLEIMATH", "false"));
        cb_titleIreading.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_TITLEIREADING", "false"));
        cb_specialed.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_SPECIALED", "false"));
        cb_504.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_504", "false"));
        cb_iep.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_IEP", "false"));
        cb_iepsupportservices.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_IEPSUPPORTSERVICES", "false"));
        cb_KA.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_KA", "false"));
        cb_KB.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_KB", "false"));
        cb_KC.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_KC", "false"));
        cb_KD.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_KD", "false"));
        cb_EC.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_EC", "false"));
        cb_HK.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_HK", "false"));
        cb_KG.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_KG", "false"));
        cb_Grade1.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_GRADE1", "false"));
        cb_Grade2.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_GRADE2", "false"));
        cb_Grade3.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_GRADE3", "false"));
        cb_Grade4.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_GRADE4", "false"));
        cb_Grade5.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_GRADE5", "false"));
        cb_Grade6.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_GRADE6", "false"));
        cb_Grade7.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_GRADE7", "false"));
        cb_Grade8.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_GRADE8", "false"));
        cb_Grade9.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_GRADE9", "false"));
        cb_Grade10.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_GRADE10", "false"));
        cb_Grade11.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_GRADE11", "false"));
        cb_Grade12.Checked = Convert.ToBoolean(Common.LoadPreference("ExportNWEASPF_Checked_GRADE12", "false"));
    }

    /// <summary>
    /// Chooses the district or building grade table from the same login test Page_Load uses. It
    /// then binds both range lists to the "Grade" column for text and value. The query builders
    /// parse these values with Convert.ToInt32, so each Grade entry must be numeric text.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_Grades = new DataTable();

        if (Lic_Specs.LoggedIntoDistrict())
        {
            // The same DataTable instance feeds both drop-down lists. Binding copies the rows into
            // each list's items, so the two lists can have different selections.
            dt_Grades = Student.LoadGradesDistrict();
        }
        else
        {
            dt_Grades = Student.LoadGradesBuilding();
        }

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt_Grades;
        ddl_grade_from.DataBind();
        // The lower bound starts at the first row of the grade table.
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt_Grades;
        ddl_grade_to.DataBind();
        // The upper bound starts at the second-to-last item. For example, with 15 grade rows the
        // selected index is 13, so the last row is not the initial upper bound.
        ddl_grade_to.SelectedIndex = (ddl_grade_to.Items.Count - 2);
    }

    #region "View Switcher" Events
    /// <summary>
    /// Partial-postback handler. It recomputes ph_non_web from the new selection and calls Update,
    /// so the six-column options appear or disappear without a full reload.
    /// </summary>
    protected void rbl_testing_method_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        ph_non_web.Visible = (rbl_testing_method.SelectedValue == "C");

        update_panel_settings.Update();
    }

    /// <summary>
    /// Only changes visibility. The "GR" value is read again later by each query builder when the
    /// export runs.
    /// </summary>
    protected void rbl_grades_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        ph_grade_range.Visible = (rbl_grades.SelectedValue == "GR");
    }

    #endregion

    #region "Buttons Pressed" Events
    /// <summary>
    /// Export pipeline. It saves settings, derives the term label, opens a temp file and writes the
    /// header. For each checked group in fixed order, it queries and appends lines, then streams
    /// the file and ends the response. Groups are written in checkbox order, and rows within a
    /// group follow each query's name ordering.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs eventArgs)
    {
        CurrentUserSettings.GetCurrentUserPriv(3);

        // Preferences are saved before any query runs, so the user's current choices persist even
        // if a later step throws.
        Save_NWEA_SPF_Prefs();

        // Select the year and build the term name
        string school_year = "";
        // Fall uses the session's school year as is, and the other terms use the next year. For
        // example, if Session["schoolSpecsYear"] is N, Fall yields "Fall N" and Spring yields
        // "Spring N+1". Convert.ToInt16 throws if the session value is not a number in short
        // range.
        switch (ddl_term.SelectedValue)
        {
            case "fall":
                school_year = "Fall " + Convert.ToInt16(Session["schoolSpecsYear"]).ToString();
                break;
            case "winter":
                school_year = "Winter " + (Convert.ToInt16(Session["schoolSpecsYear"]) + 1).ToString();
                break;
            case "spring":
                school_year = "Spring " + (Convert.ToInt16(Session["schoolSpecsYear"]) + 1).ToString();
                break;
            case "summer":
                school_year = "Summer " + (Convert.ToInt16(Session["schoolSpecsYear"]) + 1).ToString();
                break;
        }

        // The ID choice is read once here and passed to every query. The same value also tells the
        // row writer whether a StudentID column exists in the results.
        string studentid_choice = ddl_studentid.SelectedValue;

        string downloadname = "SPFdata.csv";

        // GetTempFileName creates an empty, uniquely named file and returns its path.
        // FileMode.Create then opens that same file for writing and truncates it.
        string NameOfFile = System.IO.Path.GetTempFileName();
        System.IO.StreamWriter OutputFile = new System.IO.StreamWriter(new System.IO.FileStream(NameOfFile, System.IO.FileMode.Create));
        DataTable student_data = new DataTable();

        string testing_method = rbl_testing_method.SelectedValue;
        // The header must list the same fields, in the same order, as every data line written
        // below for the chosen testing method.
        if (testing_method == "C")
        {
            // CSV headers
            OutputFile.Write("\"Term Name\",\"Student ID\",\"Student Last Name\",\"Student First Name\",\"Student Middle Initial\",\"Special Program Name\"\r\n");
        }
        else
        {
            // Two-column layout: an optional ID, then the program name.
            OutputFile.Write("\"Student ID\",\"Program Name\"\r\n");
        }

        // Reused by every group block. Each block overwrites it with its own textbox text before
        // querying.
        string special_pgm_name = "";

        #region "Build SPF Data"
        // ELL group: students with s.LepPart above 0, excluding the value 99.
        if (cb_ell_lep.Checked)
        {
            special_pgm_name = txt_ell_lep.Text;
            // Each call returns a fresh table, and student_data is replaced rather than appended
            // to. Groups therefore never mix rows.
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "(s.LepPart>0 AND s.LepPart!=99)");

            // Each line follows the header layout. For method "C" with ID choice "studentid", a
            // line reads "term","id","last","first","initial","program" followed by CRLF. For
            // other methods it reads "id","program".
            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }

                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    // With ID choice "blank" the query selects no StudentID column. This branch
                    // writes an empty, unquoted field and never reads that column, which would
                    // otherwise throw.
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    // The middle name is filtered through Common_thread_safe.StripForeignChars and
                    // trimmed, then cut to its first character. For example, "  Lee" becomes "L".
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    // The empty check avoids calling Substring(0, 1) on an empty string, which
                    // throws. A blank or fully stripped middle name is written as "".
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }
                // SpecPgmName is the textbox text that the query returned as a literal column, so
                // it is the same on every line of this group. CRLF ends the line.
                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        // Free/reduced group: rows whose StudentLunch status is 'F' or 'R'. The filter references
        // alias sl, which exists only because BuildAndExecuteQuery left-joins the lunch table.
        if (cb_fr.Checked)
        {
            special_pgm_name = txt_fr.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "sl.lunchstatus IN ('F','R')");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        // Gifted group: any student with s.IsGifted greater than zero.
        if (cb_gifted.Checked)
        {
            special_pgm_name = txt_gifted.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "s.IsGifted>0");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_titleI.Checked)
        {
            special_pgm_name = txt_titleI.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "MN_TitleOneParticipation >= 0");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_titleImath.Checked)
        {
            special_pgm_name = txt_titleImath.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "IsTitle1Math>0");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        // This filter text has no spaces and uses ">", so it does not equal the string
        // BuildAndExecuteQuery checks. The reading group therefore takes the plain query path on
        // the stored participation value alone.
        if (cb_titleIreading.Checked)
        {
            special_pgm_name = txt_titleIreading.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "MN_TitleOneParticipation>0");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        // The special education source depends on the state. IA uses IEP levels 1–3 from
        // enrollment history. MN and NE use SSEPA special-ed history. WI uses SSEPA history only
        // for the "Public" or "Choice" RalvoBex profile. Everything else uses the IsSpecialEducation
        // flag.
        if (cb_specialed.Checked)
        {
            special_pgm_name = txt_specialed.Text;

            // The state code and SQL year are read per group because the special-ed and 504 blocks
            // each choose their query source independently.
            string district_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            string currentSQLYear = Session["currentSQLYear"].ToString();
            // This connection is used only to look up the Wisconsin RalvoBex profile.
            MySqlConnection dbconn = new MySqlConnection(DataAccess.ConnectionString());
            student_data = new DataTable();

            // MN and NE both read SSEPA history. IA reads enrollment history, passing false so the
            // levels exclude support-services-only records.
            switch (district_state)
            {
                case "IA":
                    student_data = BuildAndExecuteQuery_EnrollmentHist_IEPLevel(studentid_choice, special_pgm_name, false);
                    break;
                case "MN":
                    student_data = BuildAndExecuteQuery_SpedHist_SSEPA(studentid_choice, special_pgm_name);
                    break;
                case "NE":
                    student_data = BuildAndExecuteQuery_SpedHist_SSEPA(studentid_choice, special_pgm_name);
                    break;
                case "WI":
                    // The profile is looked up each time this block runs, using the connection
                    // created above and the session's SQL year. Only the exact strings "Public"
                    // and "Choice" select the history source.
                    string edfiprofile = Common_thread_safe.GetWisconsinRalvoBexProfile(dbconn, currentSQLYear);

                    if (edfiprofile == "Public" || edfiprofile == "Choice")
                    {
                        student_data = BuildAndExecuteQuery_SpedHist_SSEPA(studentid_choice, special_pgm_name);
                    }
                    else
                    {
                        student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "IsSpecialEducation>0");
                    }
                    break;
                default:
                    student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "IsSpecialEducation>0");
                    break;
            }

            // The row layout matches every other group, so special-ed rows from any source need
            // StudentID (unless blank), LastName, FirstName, MiddleName and SpecPgmName columns.
            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }

                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }
                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        // 504 group. IA and unlisted states use the IsHas504Plan flag. MN and NE use
        // ProgramHistory. WI chooses by RalvoBex profile, with the same test as the special-ed
        // block.
        if (cb_504.Checked)
        {
            special_pgm_name = txt_504.Text;

            string district_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            string currentSQLYear = Session["currentSQLYear"].ToString();
            // A second connection object for the profile lookup. It is separate from the one in
            // the special-ed block because each block declares its own.
            MySqlConnection dbconn = new MySqlConnection(DataAccess.ConnectionString());
            student_data = new DataTable();

            switch (district_state)
            {
                case "IA":
                    student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "IsHas504Plan>0");
                    break;
                case "MN":
                    student_data = BuildAndExecuteQuery_ProgHist_504(studentid_choice, special_pgm_name);
                    break;
                case "NE":
                    student_data = BuildAndExecuteQuery_ProgHist_504(studentid_choice, special_pgm_name);
                    break;
                case "WI":
                    string edfiprofile = Common_thread_safe.GetWisconsinRalvoBexProfile(dbconn, currentSQLYear);

                    if (edfiprofile == "Public" || edfiprofile == "Choice")
                    {
                        student_data = BuildAndExecuteQuery_ProgHist_504(studentid_choice, special_pgm_name);
                    }
                    else
                    {
                        student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "IsHas504Plan>0");
                    }
                    break;
                default:
                    student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "IsHas504Plan>0");
                    break;
            }

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }

                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }
                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        // IEP support-services group. It ignores the state and always reads enrollment history
        // with support_services_only true, which selects IepLevel 0. Page_Load leaves this section
        // visible only for IA.
        if (cb_iepsupportservices.Checked)
        {
            special_pgm_name = txt_iepsupportservices.Text;

            student_data = BuildAndExecuteQuery_EnrollmentHist_IEPLevel(studentid_choice, special_pgm_name, true);

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }

                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        // Kindergarten groups pair Grade 0 with a KindergartenGroup number. KA matches 1, and KB,
        // KC, KD, EC and HK follow with 2 through 6.
        if (cb_KA.Checked)
        {
            special_pgm_name = txt_KA.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "(s.Grade=0 AND s.KindergartenGroup=1)");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_KB.Checked)
        {
            special_pgm_name = txt_KB.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "(s.Grade=0 AND s.KindergartenGroup=2)");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }
                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_KC.Checked)
        {
            special_pgm_name = txt_KC.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "(s.Grade=0 AND s.KindergartenGroup=3)");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }
                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_KD.Checked)
        {
            special_pgm_name = txt_KD.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "(s.Grade=0 AND s.KindergartenGroup=4)");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_EC.Checked)
        {
            special_pgm_name = txt_EC.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "(s.Grade=0 AND s.KindergartenGroup=5)");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }
                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_HK.Checked)
        {
            special_pgm_name = txt_HK.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "(s.Grade=0 AND s.KindergartenGroup=6)");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }
                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_KG.Checked)
        {
            special_pgm_name = txt_KG.Text;
            // KG matches Grade 0 students whose KindergartenGroup is 0. No other kindergarten
            // checkbox covers that group.
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "(s.Grade=0 AND s.KindergartenGroup=0)");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        // Grade groups filter on a single s.Grade value. If a grade range is also active, a grade
        // outside that range returns no rows.
        if (cb_Grade1.Checked)
        {
            special_pgm_name = txt_Grade1.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "s.Grade=1");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }
                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_Grade2.Checked)
        {
            special_pgm_name = txt_Grade2.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "s.Grade=2");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_Grade3.Checked)
        {
            special_pgm_name = txt_Grade3.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "s.Grade=3");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_Grade4.Checked)
        {
            special_pgm_name = txt_Grade4.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "s.Grade=4");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_Grade5.Checked)
        {
            special_pgm_name = txt_Grade5.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "s.Grade=5");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_Grade6.Checked)
        {
            special_pgm_name = txt_Grade6.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "s.Grade=6");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_Grade7.Checked)
        {
            special_pgm_name = txt_Grade7.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "s.Grade=7");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }
                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_Grade8.Checked)
        {
            special_pgm_name = txt_Grade8.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "s.Grade=8");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_Grade9.Checked)
        {
            special_pgm_name = txt_Grade9.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "s.Grade=9");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_Grade10.Checked)
        {
            special_pgm_name = txt_Grade10.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "s.Grade=10");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_Grade11.Checked)
        {
            special_pgm_name = txt_Grade11.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "s.Grade=11");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        if (cb_Grade12.Checked)
        {
            special_pgm_name = txt_Grade12.Text;
            student_data = BuildAndExecuteQuery(studentid_choice, special_pgm_name, "s.Grade=12");

            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Export Data
                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + school_year + "\",");
                }
                
                // Export the StudentID
                if (studentid_choice == "blank")
                {
                    OutputFile.Write(",");
                }
                else
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["StudentID"].ToString() + "\",");
                }

                if (testing_method == "C")
                {
                    OutputFile.Write("\"" + student_data.Rows[r]["LastName"].ToString() + "\",");
                    OutputFile.Write("\"" + student_data.Rows[r]["FirstName"].ToString() + "\",");
                    String MiddleInit = Common_thread_safe.StripForeignChars(student_data.Rows[r]["MiddleName"].ToString()).Trim();
                    if (MiddleInit != "")
                    {
                        MiddleInit = MiddleInit.Substring(0, 1);
                    }
                    OutputFile.Write("\"" + MiddleInit + "\",");
                }

                OutputFile.Write("\"" + student_data.Rows[r]["SpecPgmName"].ToString() + "\"\r\n");
            }
        }

        // Close flushes the writer's buffer and releases the file before it is read back for the
        // response. Without it, the download could be truncated or the delete could fail.
        OutputFile.Close();

        System.IO.FileInfo fileInfo = new System.IO.FileInfo(NameOfFile);

        // Set the HTTP Response back to the user for the file to be downloaded.
        Response.Clear();
        // The download name is always "SPFdata.csv", whatever term or testing method was chosen.
        Response.AppendHeader("content-disposition", "attachment;filename=" + downloadname);
        Response.ContentType = "application/octet-stream";
        // Clear before WriteFile discards any page output already buffered, so the body contains
        // only the CSV.
        Response.WriteFile(fileInfo.FullName);
        Response.Flush();
        // Deletion comes after Flush, so the temp file is removed only once its content has been
        // written out to the client.
        fileInfo.Delete();
        // In ASP.NET, Response.End ends the request by raising ThreadAbortException, so the normal
        // page render never runs after the file is sent.
        Response.End();

        #endregion
    }

    protected DataTable BuildAndExecuteQuery(string studentid_choice, string special_pgm_name, string special_pgm_filter)
    {
        // GetAYearTablename maps each base name to its year-specific table. StuContactRefOther is
        // used as a fixed name.
        string Students = SqlTableDefinitions.GetAYearTablename("Students");
        string StudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string Marss = SqlTableDefinitions.GetAYearTablename("Marss");
        string StudentContactRefOther = "StuContactRefOther";

        // The building number is converted to int and concatenated into the SQL, so only a numeric
        // value ever reaches the query text.
        int buildingNo = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string district_state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        string from_grade = ddl_grade_from.SelectedValue;
        string to_grade = ddl_grade_to.SelectedValue;

        string grade_filter = "";
        // Each bound is parsed as an int. For example, "3" and "8" give " AND s.Grade>=3 AND
        // s.Grade<=8". Without "GR", no grade bound is added.
        if (rbl_grades.SelectedValue == "GR")
        {
            grade_filter = " AND s.Grade>=" + Convert.ToInt32(from_grade) + " AND s.Grade<=" + Convert.ToInt32(to_grade) + "";
        }

        // Create the Query
        string sqlCmd = "SELECT s.StuRefNum ";

        // Export the StudentID
        switch (studentid_choice)
        {
            // "studentid" aliases s.StudentID. "stateid" aliases the column named by
            // DalmeVia.Utilities.getStateIDColumn for the state. "blank", or any unmatched value,
            // adds no ID column.
            case "studentid":
                // Select StudentID
                sqlCmd += ", s.StudentID AS StudentID ";
                break;
            case "stateid":
                // Select StateID
                sqlCmd += ", " + DalmeVia.Utilities.getStateIDColumn(district_state) + " AS StudentID ";
                break;
            case "blank":
                // Do not select anything
                break;
        }

        DataTable student_data = new DataTable();

        if (special_pgm_filter == "MN_TitleOneParticipation >= 0")
        {
            #region Ralsavio Title I Filter
            // This query starts from the Marss table and left-joins Students. It returns Grade, a
            // KindergartenGroup that is 0 for any grade other than 0, the stored participation
            // value and StateAidCategory. The loop below needs those columns.
            // MySqlHelper.EscapeString turns the program name into a safe string literal repeated
            // on every row.
            sqlCmd += ", s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , '" + MySqlHelper.EscapeString(special_pgm_name) + "' AS SpecPgmName, s.Grade " 
                + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup "
                + ", s.MN_TitleOneParticipation, m.StateAidCategory FROM " + Marss + " m LEFT JOIN " + Students + " s ON s.StuRefNum = m.StuRefNum "
                + "LEFT JOIN " + StudentContactRefOther + " scro ON s.StuRefNum=scro.StuRefNum "
                + "LEFT JOIN " + StudentLunch + " sl ON s.StuRefNum = sl.StuRefNum WHERE s.IsMember = 1 AND s.Grade <> 98 "
                + "AND s.DbBuildingNumber = " + buildingNo + " AND " + special_pgm_filter + " " + grade_filter + " "
                + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

            // Run the query
            student_data = DataAccess.RunSqlQuerywithDataTable(sqlCmd);

            // Calculate Title I Ralsavio Indicator, if the Indicator is 0, remove the row
            for (int r = 0; r < student_data.Rows.Count; r++)
            {
                // Convert.ToInt32 is applied to each column the indicator logic needs. The row's
                // stored participation value is the starting result.
                int grade = Convert.ToInt32(student_data.Rows[r]["Grade"]);
                int krgroup = Convert.ToInt32(student_data.Rows[r]["KindergartenGroup"]);
                int stateAidCategory = Convert.ToInt32(student_data.Rows[r]["StateAidCategory"]);
                int titleI = Convert.ToInt32(student_data.Rows[r]["MN_TitleOneParticipation"]);
                // When Student.StateAidCategoryIntercept returns true, the result is forced to 0
                // and the school indicator is not consulted.
                if (Student.StateAidCategoryIntercept(stateAidCategory) == true)
                {
                    titleI = 0;
                }
                else
                {
                    // The school indicator overrides the stored value only for "A" (sets 0) and
                    // "C" (sets 1); any other indicator keeps the stored value. For example,
                    // stored 0 with "C" gives 1 and keeps the row, while stored 2 with "A" gives 0
                    // and drops it.
                    switch (Student.GetSchoolTitleOneIndicator(grade, krgroup, buildingNo.ToString()))
                    {
                        case "A":
                            titleI = 0;
                            break;
                        case "C":
                            titleI = 1;
                            break;
                    }
                }
                                            

                if (titleI == 0)
                {
                    // Delete on an unchanged row only marks it as deleted. Rows.Count and the
                    // indexes stay fixed during the loop, and each row is read before it is
                    // marked, never after.
                    student_data.Rows[r].Delete();
                }
            }

            // AcceptChanges removes the marked rows, so the caller's loop sees only kept rows.
            // Without it, reading a deleted row's columns would throw.
            student_data.AcceptChanges();
            #endregion
        }
        else
        {
            // Plain path. Sorting uses REPLACE to drop apostrophes from LastName, so a surname
            // containing one sorts as if it were written without it.
            sqlCmd += ", s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , '" + MySqlHelper.EscapeString(special_pgm_name) + "' AS SpecPgmName "
                + "FROM " + Students + " s " 
                + "LEFT JOIN " + StudentLunch + " sl ON s.StuRefNum = sl.StuRefNum "
                + "LEFT JOIN " + StudentContactRefOther + " scro ON scro.StuRefNum = s.StuRefNum "
                + "WHERE s.IsMember = 1 AND s.Grade <> 98 AND s.DbBuildingNumber = " + buildingNo + " "
                + "AND " + special_pgm_filter + " " + grade_filter + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

            // Run the query
            student_data = DataAccess.RunSqlQuerywithDataTable(sqlCmd);
        }

        return student_data;
    }

    /// <summary>
    /// Returns 504 students from ProgramHistory for the current fall year. The export reaches it
    /// only from the MN, NE and WI branches, which are the only states given a program code below.
    /// </summary>
    protected DataTable BuildAndExecuteQuery_ProgHist_504(string studentid_choice, string special_pgm_name)
    {
        string Students = SqlTableDefinitions.GetAYearTablename("Students");
        string StudentContactRefOther = "StuContactRefOther";

        int buildingNo = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string district_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        string currentSQLYear = Session["currentSQLYear"].ToString();
        string schoolSpecsYear = Session["schoolSpecsYear"].ToString();

        // 504 ProgramCode by State
        string section504_dataitemid = "";

        // Each state stores a different literal ProgramCode, which is compared as a quoted string.
        switch (district_state)
        {
            case "MN":
                section504_dataitemid = "Section504";
                break;
            case "NE":
                section504_dataitemid = "47";
                break;
            case "WI":
                section504_dataitemid = "504";
                break;
        }

        // Same grade-range rule as BuildAndExecuteQuery, with the same integer parsing.
        string from_grade = ddl_grade_from.SelectedValue;
        string to_grade = ddl_grade_to.SelectedValue;

        string grade_filter = "";
        if (rbl_grades.SelectedValue == "GR")
        {
            grade_filter = " AND s.Grade>=" + Convert.ToInt32(from_grade) + " AND s.Grade<=" + Convert.ToInt32(to_grade) + "";
        }

        

        // Create the Query
        string sqlCmd = "SELECT s.StuRefNum ";

        // Export the StudentID
        switch (studentid_choice)
        {
            case "studentid":
                // Select StudentID
                sqlCmd += ", s.StudentID AS StudentID ";
                break;
            case "stateid":
                // Select StateID
                sqlCmd += ", " + DalmeVia.Utilities.getStateIDColumn(district_state) + " AS StudentID ";
                break;
            case "blank":
                // Do not select anything
                break;
        }

            

        DataTable student_data = new DataTable();

        // The inner JOIN keeps only students with a ProgramHistory row that has this code and
        // YearAsOfFall equal to the session's school year. With no GROUP BY, a student who has
        // several matching rows produces one output line per match.
        sqlCmd += ", s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , '" + MySqlHelper.EscapeString(special_pgm_name) + "' AS SpecPgmName " 
            + "FROM " + Students + " s " 
            + "LEFT JOIN " + StudentContactRefOther + " scro " 
            + "ON scro.StuRefNum = s.StuRefNum " 
            + "JOIN ProgramHistory phist " 
            + "ON phist.StuRefNum = s.StuRefNum " 
            + "WHERE s.IsMember = 1 AND s.Grade <> 98 AND s.DbBuildingNumber = " + buildingNo + " " 
            + " AND phist.ProgramCode = '" + section504_dataitemid + "' AND phist.YearAsOfFall = " + schoolSpecsYear + "" + grade_filter + " " 
            + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        student_data = DataAccess.RunSqlQuerywithDataTable(sqlCmd);

        

        return student_data;
    }

    /// <summary>
    /// Returns special-ed students from SpecialEdHistory for the current fall year, one row per
    /// student.
    /// </summary>
    protected DataTable BuildAndExecuteQuery_SpedHist_SSEPA(string studentid_choice, string special_pgm_name)
    {
        string Students = SqlTableDefinitions.GetAYearTablename("Students");
        string StudentContactRefOther = "StuContactRefOther";
        string SpecialEdHistory = "SpecialEdHistory";

        int buildingNo = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string district_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        string currentSQLYear = Session["currentSQLYear"].ToString();
        string schoolSpecsYear = Session["schoolSpecsYear"].ToString();

        string primdisability = "";

        // MN, NE and WI all add the same PrimaryDisability condition. Any other state gets no
        // disability condition.
        switch (district_state)
        {
            case "MN":
                primdisability = " AND shist.PrimaryDisability IS NOT NULL ";
                break;
            case "NE":
                primdisability = " AND shist.PrimaryDisability IS NOT NULL ";
                break;
            case "WI":
                primdisability = " AND shist.PrimaryDisability IS NOT NULL ";
                break;
        }

        DataTable student_data = new DataTable();

        // Same grade-range rule and integer parsing as the other builders.
        string from_grade = ddl_grade_from.SelectedValue;
        string to_grade = ddl_grade_to.SelectedValue;

        string grade_filter = "";
        if (rbl_grades.SelectedValue == "GR")
        {
            grade_filter = " AND s.Grade>=" + Convert.ToInt32(from_grade) + " AND s.Grade<=" + Convert.ToInt32(to_grade) + "";
        }

        // Create the Query
        string sqlCmd = "SELECT s.StuRefNum ";

        // Export the StudentID
        switch (studentid_choice)
        {
            case "studentid":
                // Select StudentID
                sqlCmd += ", s.StudentID AS StudentID ";
                break;
            case "stateid":
                // Select StateID
                sqlCmd += ", " + DalmeVia.Utilities.getStateIDColumn(district_state) + " AS StudentID ";
                break;
            case "blank":
                // Do not select anything
                break;
        }

        // RecordType must be 'SSEPA' or empty. In MySQL's default mode, || means OR. GROUP BY
        // s.StuRefNum collapses several history rows into one line per student.
        sqlCmd += ", s.StuRefNum , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , '" + MySqlHelper.EscapeString(special_pgm_name) + "' AS SpecPgmName " 
            + "FROM " + Students + " s " 
            + "LEFT JOIN " + StudentContactRefOther + " scro " 
            + "ON scro.StuRefNum = s.StuRefNum " 
            + "JOIN " + SpecialEdHistory + " shist " 
            + "ON shist.StuRefNum = s.StuRefNum " 
            + "WHERE s.IsMember = 1 AND s.Grade <> 98 AND s.DbBuildingNumber = " + buildingNo + " " 
            + " AND (shist.RecordType = 'SSEPA' || shist.RecordType = '') " 
            + " AND shist.YearAsOfFall = " + schoolSpecsYear + "" + primdisability + "" + grade_filter + " "
            + "GROUP BY s.StuRefNum " 
            + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        student_data = DataAccess.RunSqlQuerywithDataTable(sqlCmd);

        return student_data;
    }

    /// <summary>
    /// Returns students from the year's EnrollmentHistoryV3 table, filtered by IEP level and
    /// grouped to one row per student. The flag switches between levels 1 to 3 and level 0 only.
    /// </summary>
    protected DataTable BuildAndExecuteQuery_EnrollmentHist_IEPLevel(string studentid_choice, string special_pgm_name, bool support_services_only)
    {
        string Students = SqlTableDefinitions.GetAYearTablename("Students");
        string StudentContactRefOther = "StuContactRefOther";
        string EnrollmentHistoryV3 = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");

        int buildingNo = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string district_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        string currentSQLYear = Session["currentSQLYear"].ToString();

        // Default levels are 1, 2 and 3. Passing true replaces them with level 0, so the two calls
        // select disjoint sets of enrollment records.
        string iep_levels = " AND ehist.IepLevel IN (1,2,3) ";
        if (support_services_only == true)
        {
            iep_levels = " AND ehist.IepLevel = 0 ";
        }

        DataTable student_data = new DataTable();

        string from_grade = ddl_grade_from.SelectedValue;
        string to_grade = ddl_grade_to.SelectedValue;

        string grade_filter = "";
        if (rbl_grades.SelectedValue == "GR")
        {
            grade_filter = " AND s.Grade>=" + Convert.ToInt32(from_grade) + " AND s.Grade<=" + Convert.ToInt32(to_grade) + "";
        }

        // Create the Query
        string sqlCmd = "SELECT s.StuRefNum ";

        // Export the StudentID
        switch (studentid_choice)
        {
            case "studentid":
                // Select StudentID
                sqlCmd += ", s.StudentID AS StudentID ";
                break;
            case "stateid":
                // Select StateID
                sqlCmd += ", " + DalmeVia.Utilities.getStateIDColumn(district_state) + " AS StudentID ";
                break;
            case "blank":
                // Do not select anything
                break;
        }

            // The year is fixed by the table name from GetAYearTablename rather than by a
            // YearAsOfFall condition, unlike the two history builders.
            sqlCmd += ", s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , '" + MySqlHelper.EscapeString(special_pgm_name) + "' AS SpecPgmName " 
            + "FROM " + Students + " s " 
            + "LEFT JOIN " + StudentContactRefOther + " scro " 
            + "ON scro.StuRefNum = s.StuRefNum " 
            + "JOIN " + EnrollmentHistoryV3 + " ehist " 
            + "ON ehist.StuRefNum = s.StuRefNum " 
            + "WHERE s.IsMember = 1 AND s.Grade <> 98 AND s.DbBuildingNumber = " + buildingNo + " " 
            + " " + iep_levels + "" + grade_filter + " "
            + "GROUP BY s.StuRefNum " 
            + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        student_data = DataAccess.RunSqlQuerywithDataTable(sqlCmd);

        return student_data;
    }

    #endregion

    #region "Class Functions"
    /// <summary>
    /// Writes the current control values under the same keys Load_NWEA_SPF_Prefs reads. Checkbox
    /// states are passed as bool values, and the loader later parses them with Convert.ToBoolean.
    /// It runs at the start of every export, before any query.
    /// </summary>
    protected void Save_NWEA_SPF_Prefs()
    {
        Common.SavePreference("ExportNWEACRF_TestingMethod", rbl_testing_method.SelectedValue);
        Common.SavePreference("ExportNWEACRF_Term", ddl_term.SelectedValue);
        Common.SavePreference("ExportNWEACRF_StudentID", ddl_studentid.SelectedValue);

        Common.SavePreference("ExportNWEASPF_Pgm_Name_ELL", txt_ell_lep.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_FR", txt_fr.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_GIFTED", txt_gifted.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_TITLEI", txt_titleI.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_TITLEIMATH", txt_titleImath.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_TITLEIREADING", txt_titleIreading.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_SPECIALED", txt_specialed.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_504", txt_504.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_IEP", txt_iep.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_IEPSUPPORTSERVICES", txt_iepsupportservices.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_KA", txt_KA.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_KB", txt_KB.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_KC", txt_KC.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_KD", txt_KD.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_EC", txt_EC.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_HK", txt_HK.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_KG", txt_KG.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_GRADE1", txt_Grade1.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_GRADE2", txt_Grade2.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_GRADE3", txt_Grade3.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_GRADE4", txt_Grade4.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_GRADE5", txt_Grade5.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_GRADE6", txt_Grade6.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_GRADE7", txt_Grade7.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_GRADE8", txt_Grade8.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_GRADE9", txt_Grade9.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_GRADE10", txt_Grade10.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_GRADE11", txt_Grade11.Text);
        Common.SavePreference("ExportNWEASPF_Pgm_Name_GRADE12", txt_Grade12.Text);

        Common.SavePreference("ExportNWEASPF_Checked_ELL", cb_ell_lep.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_FR", cb_fr.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_GIFTED", cb_gifted.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_TITLEI", cb_titleI.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_TITLEIMATH", cb_titleImath.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_TITLEIREADING", cb_titleIreading.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_SPECIALED", cb_specialed.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_504", cb_504.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_IEP", cb_iep.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_IEPSUPPORTSERVICES", cb_iepsupportservices.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_KA", cb_KA.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_KB", cb_KB.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_KC", cb_KC.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_KD", cb_KD.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_EC", cb_EC.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_HK", cb_HK.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_KG", cb_KG.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_GRADE1", cb_Grade1.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_GRADE2", cb_Grade2.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_GRADE3", cb_Grade3.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_GRADE4", cb_Grade4.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_GRADE5", cb_Grade5.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_GRADE6", cb_Grade6.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_GRADE7", cb_Grade7.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_GRADE8", cb_Grade8.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_GRADE9", cb_Grade9.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_GRADE10", cb_Grade10.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_GRADE11", cb_Grade11.Checked);
        Common.SavePreference("ExportNWEASPF_Checked_GRADE12", cb_Grade12.Checked);        
    }
    #endregion
}
