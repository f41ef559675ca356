/*
 * Runs a single-student lookup against the RalvoBex service for Nebraska and shows each returned
 * data set as its own section of an ASP.NET page. Page_Load checks the adviser privilege, the
 * year's certification and the integration credentials, then restores the last State ID and
 * reference number from saved preferences. The student picker, the State ID box and the reference
 * number box each fill the other fields and their name labels, and the lookup button is enabled
 * only while a State ID is present. The lookup click fetches each data set into its own table,
 * binds the non-empty ones to repeaters and keeps them in a view-state DataSet that the print
 * button turns into a PDF or JSON file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;

using Telerik.Web.UI;
using Ionic.Zip;
using MySql.Data.MySqlClient;

using System.Configuration;
using Newtonsoft.Json;




/// <summary>
/// Between requests the page keeps state only in view state (pStuRefNum, ds_pdfData) and in its
/// controls. Every handler reads the school year again from Session and derives the four-digit year
/// code itself.
/// </summary>
public class NE_ADVISER_Student_RalvoBex_Lookup : Page
{
    protected progress Progress1;
    protected System.Web.UI.WebControls.Panel pnl_nebraska_precertification;
    protected System.Web.UI.WebControls.Label Label3;
    protected System.Web.UI.WebControls.Panel pnl_controls;
    protected System.Web.UI.UpdatePanel update_panel_export_info;
    /// <summary>
    /// These hidden fields are set on the first load and read back by the lookup and print
    /// handlers. They carry the integration flags and the report detail level across postbacks
    /// without another database read.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_ssepa_enabled;
    protected System.Web.UI.WebControls.HiddenField hdn_IDEAEvents_enabled;
    protected System.Web.UI.WebControls.HiddenField hdn_sturefnum;
    protected System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    protected System.Web.UI.WebControls.Label lbl_adviser_update_student_note;
    protected System.Web.UI.WebControls.Label lbl_adviser_update_student;
    protected Telerik.Web.UI.RadComboBox wc_students;
    protected System.Web.UI.WebControls.Label lbl_state_id;
    protected System.Web.UI.WebControls.TextBox txt_state_id;
    protected System.Web.UI.WebControls.Label lbl_student_name_for_state_id;
    protected System.Web.UI.WebControls.Label lbl_stu_ref_num;
    protected System.Web.UI.WebControls.TextBox txt_stu_ref_num;
    /// <summary>
    /// Holds the student's database building number, which the handlers always derive from
    /// txt_stu_ref_num and never from the State ID.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_database_building_number;
    protected System.Web.UI.WebControls.Label lbl_student_name_for_stuRefNum;
    protected System.Web.UI.WebControls.Button btn_ralvobex_lookup;
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.UpdatePanel update_panel_student;
    protected System.Web.UI.WebControls.Button btn_summary_print;
    protected System.Web.UI.WebControls.Button btn_summary_cancel;
    protected System.Web.UI.WebControls.Panel pnl_summary_detail;
    protected System.Web.UI.WebControls.Label lbl_summary;
    /// <summary>
    /// From here down, each label and repeater pair is one result section. The lookup click shows a
    /// pair only when its table has rows, and the label text becomes that table's Header value in
    /// the print data.
    /// </summary>
    protected System.Web.UI.WebControls.Repeater rpt_summary;
    protected System.Web.UI.WebControls.Label lbl_ralvobex_message_detail;
    protected System.Web.UI.WebControls.Repeater rpt_ralvobex_message_detail;
    protected System.Web.UI.WebControls.Label lbl_students;
    protected System.Web.UI.WebControls.Repeater rpt_students;
    protected System.Web.UI.WebControls.Label lbl_ssa;
    protected System.Web.UI.WebControls.Repeater rpt_ssa;
    protected System.Web.UI.WebControls.Label lbl_seoa;
    protected System.Web.UI.WebControls.Repeater rpt_seoa;
    protected System.Web.UI.WebControls.Label lbl_stu_parent_assoc;
    protected System.Web.UI.WebControls.Repeater rpt_stu_parent_assoc;
    protected System.Web.UI.WebControls.Label lbl_parent_summary;
    protected System.Web.UI.WebControls.Repeater rpt_parent_summary;
    protected System.Web.UI.WebControls.Label lbl_da;
    protected System.Web.UI.WebControls.Repeater rpt_da;
    protected System.Web.UI.WebControls.Label lbl_sdia;
    protected System.Web.UI.WebControls.Repeater rpt_sdia;
    protected System.Web.UI.WebControls.Label lbl_stu_discipline_incident_behavior_assoc;
    protected System.Web.UI.WebControls.Repeater rpt_stu_discipline_incident_behavior_assoc;
    protected System.Web.UI.WebControls.Label lbl_stu_discipline_incident_non_offender_assoc;
    protected System.Web.UI.WebControls.Repeater rpt_stu_discipline_incident_non_offender_assoc;
    protected System.Web.UI.WebControls.Label lbl_stu_restraint_events;
    protected System.Web.UI.WebControls.Repeater rpt_stu_restraint_events;
    protected System.Web.UI.WebControls.Label lbl_ssepa;
    protected System.Web.UI.WebControls.Repeater rpt_ssepa;
    protected System.Web.UI.WebControls.Label lbl_IDEAEvents;
    protected System.Web.UI.WebControls.Repeater rpt_IDEAEvents;
    protected System.Web.UI.WebControls.Label lbl_spa_ce;
    protected System.Web.UI.WebControls.Repeater rpt_spa_ce;
    protected System.Web.UI.WebControls.Label lbl_spa_t1;
    protected System.Web.UI.WebControls.Repeater rpt_spa_t1;
    protected System.Web.UI.WebControls.Label lbl_spa_el;
    protected System.Web.UI.WebControls.Repeater rpt_spa_el;
    protected System.Web.UI.WebControls.Label lbl_spa_homeless;
    protected System.Web.UI.WebControls.Repeater rpt_spa_homeless;
    protected System.Web.UI.WebControls.Label lbl_ssfspa;
    protected System.Web.UI.WebControls.Repeater rpt_ssfspa;
    protected System.Web.UI.WebControls.Label lbl_slipa;
    protected System.Web.UI.WebControls.Repeater rpt_slipa;
    protected System.Web.UI.WebControls.Label lbl_spa;
    protected System.Web.UI.WebControls.Repeater rpt_spa;
    protected System.Web.UI.WebControls.Label lbl_stu_sect_assoc;
    protected System.Web.UI.WebControls.Repeater rpt_stu_sect_assoc;
    protected System.Web.UI.WebControls.Label lbl_student_grades_summary;
    protected System.Web.UI.WebControls.Repeater rpt_student_grades_summary;
    protected System.Web.UI.WebControls.Label lbl_stu_course_transcripts_summary;
    protected System.Web.UI.WebControls.Repeater rpt_stu_course_transcripts_summary;
    protected System.Web.UI.WebControls.Label lbl_stu_academic_record_summary;
    protected System.Web.UI.WebControls.Repeater rpt_stu_academic_record_summary;
    protected System.Web.UI.WebControls.Label lbl_sca_summary;
    protected System.Web.UI.WebControls.Repeater rpt_sca_summary;
    protected System.Web.UI.WebControls.Label lbl_spga_summary;
    protected System.Web.UI.WebControls.Repeater rpt_spga_summary;
    protected System.Web.UI.WebControls.Label lbl_stu_section_ae_summary;
    protected System.Web.UI.WebControls.Repeater rpt_stu_section_ae_summary;
    protected System.Web.UI.WebControls.Label lbl_stu_school_ae_summary;
    protected System.Web.UI.WebControls.Repeater rpt_stu_school_ae_summary;

    /// <summary>
    /// Backed by view state. Returns an empty string, never null, when nothing has been stored.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            object value = this.ViewState["StuRefNum"];
            return (value != null ? value.ToString() : string.Empty);
        }
        set { this.ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// Keeps the lookup results in view state so they survive the postback from the print button.
    /// The cast yields null when no lookup has run or after cancel, and btn_summary_print_Click
    /// checks for that. Tables are added to this same DataSet object after it is assigned, so they
    /// are still included when view state is saved at the end of the request.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { this.ViewState["ds_pdfData"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        //this fixed the validation summary not firing on the text_box validators. by inserting the associtaed buttons.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        // RegisterPostBackControl makes these buttons do normal full-page postbacks even when they
        // sit inside an UpdatePanel, instead of asynchronous partial updates.
        scriptManager.RegisterPostBackControl(this.btn_ralvobex_lookup);
        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
        scriptManager.RegisterPostBackControl(this.btn_summary_print);

        // in case someone has bookmarked this page or otherwise gotten a direct link.
        if (!CurrentUserSettings.GetCurrentUserPriv((Int32)CurrentUserSettings.priv_level.ADVISER))
        {
            // Response.Redirect with only a URL ends the response, so the rest of Page_Load does
            // not run for users without the adviser privilege.
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        // The setup below runs only on the first request. On postbacks the controls keep their
        // values through view state.
        if (!Page.IsPostBack)
        {
            // Convert.ToInt16 turns a missing session value into 0 instead of throwing.
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Exactly one of these two panels is visible, depending on whether the session's
            // school year is certified. pnl_controls can still be hidden further down when the
            // integration credentials are incomplete.
            pnl_nebraska_precertification.Visible = (DalmeVia.Certification.IsNebraskaCertified(schoolYear) == false);
            pnl_controls.Visible = DalmeVia.Certification.IsNebraskaCertified(schoolYear);

            // Restores the State ID and reference number saved by the last successful student
            // pick. When a State ID comes back, the name labels and the building number are
            // refilled, so the page reopens on that student.
            Load_WiRalvoBex_Prefs();
            if (txt_state_id.Text != "")
            {
                SetStudentNameAndGradeFromStateId();
                SetStudentNameAndGradeFromStuRefNum();
                // Despite its name, this reads txt_stu_ref_num, which Load_WiRalvoBex_Prefs has
                // just filled. It must therefore run after the preferences are loaded.
                SetDatabaseBuildingNumberFromStateID();
            }

            wc_students.Enabled = true;
            //load dropdown and set focus

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            var schoolYearNum = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Builds the four-digit year code from the session year. For example, 2024 gives '24'
            // + '25' = '2425', and 2099 gives '9900' because both halves are taken modulo 100. A
            // missing session year, read as 0, gives '0001'.
            var yearXXYY = (schoolYearNum % 100).ToString("00") + ((schoolYearNum + 1) % 100).ToString("00");
            // Reads one vendor's row from the year's Integrations table. Only rows with
            // IsEnabled=1 match, so a disabled integration looks the same as one that is not set
            // up at all.
            string tablenameIntegrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            string getIntegrationsQuery = "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, IsIDEAEventsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + tablenameIntegrations +
                                             " WHERE IsEnabled=1 AND VendorID=" + ((int)IxteZa.Integrations.vendorNames.WILearningTree).ToString() + ";";
            var dtIntegrations = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(getIntegrationsQuery, myConnection);
            string apiUrl = "", oauthUrl = "", clientKey = "", clientSecret = "";
            bool isSpecialEdEnabled = false, isIDEAEventsEnabled = false;
            // Only the first matching row is used. Convert.ToBoolean throws on a database NULL in
            // either flag column, so those columns must hold values whenever a row exists.
            if (dtIntegrations.Rows.Count > 0)
            {
                apiUrl = dtIntegrations.Rows[0]["ApiUrl"].ToString();
                oauthUrl = dtIntegrations.Rows[0]["OauthUrl"].ToString();
                clientKey = dtIntegrations.Rows[0]["ClientKey"].ToString();
                clientSecret = dtIntegrations.Rows[0]["ClientSecret"].ToString();
                isSpecialEdEnabled = Convert.ToBoolean(dtIntegrations.Rows[0]["IsSpecialEdEnabled"]);
                isIDEAEventsEnabled = Convert.ToBoolean(dtIntegrations.Rows[0]["IsIDEAEventsEnabled"]);
            }
            // Any blank credential, including the case where no row was found, hides the controls
            // and shows the settings note. This overrides a certified year that made pnl_controls
            // visible above.
            if ((apiUrl == "") || (oauthUrl == "") || (clientKey == "") || (clientSecret == ""))
            {
                lbl_adviser_update_student_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }

            // These values are the strings 'True' or 'False' from bool.ToString.
            // btn_ralvobex_lookup_Click compares them to 'False' to choose the special-education
            // and IDEA section titles.
            hdn_ssepa_enabled.Value = isSpecialEdEnabled.ToString(); // value is used client-side
            hdn_IDEAEvents_enabled.Value = isIDEAEventsEnabled.ToString(); // value is used client-side

            // LoadStudents() binds nothing to the picker here. The picker's items are bound in
            // wc_student_ItemsRequested as the user types, and clearing SelectedIndex leaves no
            // student preselected.
            LoadStudents();
            wc_students.SelectedIndex = -1;
            // This runs after the preferences were restored, so a saved State ID leaves the lookup
            // button enabled.
            EnableDisableUpdateButton();
            
            wc_students.Focus();

            // Reads the preference RalvoBexReportDetailLevel and defaults to 'Summary' when none
            // is stored. btn_summary_print_Click switches on this hidden value, so the detail
            // level stays fixed for the page's lifetime after the first load.
            hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
        }
    }

    /// <summary>
    /// Only an empty string disables the button. A State ID made only of spaces still enables the
    /// lookup.
    /// </summary>
    protected void EnableDisableUpdateButton()
    {
        // Ensure that the State ID cotnrol is not empty
        var stu_id = txt_state_id.Text;
        btn_ralvobex_lookup.Enabled = (stu_id != "");
    }

    /// <summary>
    /// An empty ID is replaced with '0', so the query still runs and returns no rows unless a
    /// student has ID 0. FullName is built in SQL with IFNULL on the middle name because MySQL
    /// CONCAT returns NULL when any argument is NULL. For example, LastName 'A', FirstName 'B' and
    /// a NULL middle name give 'A, B ' with a trailing space.
    /// </summary>
    protected DataTable LoadStudentInfoByID(string StudentID)
    {
        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");

        if (StudentID == "")
        {
            StudentID = "0";
        }

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
          "SELECT s.StudentID " +
          ", s.StuRefNum " +
          ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
          ", s.LastName " +
          ", s.FirstName " +
          ", s.MiddleName " +
          ", s.SuffixName " +
          ", s.Gender " +
          ", s.DbBuildingNumber " +
          ", s.Grade " +
          ", s.GeneralStateID " +
          " FROM " + tablenameStudents + " s " +
          " WHERE s.StudentID = '" + MySqlHelper.EscapeString(StudentID) + "';");

        return dt;
    }

    /// <summary>
    /// Picks a student list by a default filter and returns the first StudentID in it, or '' when
    /// every attempt comes back empty. With the filter set to 'All', Lic_Specs.LoggedIntoDistrict
    /// chooses between the district list and the building list, and an empty result falls back to
    /// the grade '98' names.
    /// </summary>
    protected string LoadStudents()
    {

          //Student list selection defaults to Active/All
        string strStuListDefault = "All";

        // LOAD WHICH STUDENTS
        DataTable dt = new DataTable();
        bool firstNameFirst = true;
        bool includeSecondarySchool = true;
        bool includeNonSecondarySchool = true;

        switch (strStuListDefault)
        {
            case "All":
                includeSecondarySchool = true;
                includeNonSecondarySchool = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(firstNameFirst, includeSecondarySchool, includeNonSecondarySchool);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(firstNameFirst, includeSecondarySchool, includeNonSecondarySchool);
                }
                if (dt.Rows.Count == 0) // no students, load adults!
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            // In the 'All Active' and 'All Inactive' branches an empty list falls back twice:
            // first to grade '98', and if that is also empty, to the full list with both school
            // flags set.
            case "All Active":
                includeSecondarySchool = true;
                includeNonSecondarySchool = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(firstNameFirst, includeSecondarySchool, includeNonSecondarySchool);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(firstNameFirst, includeSecondarySchool, includeNonSecondarySchool);
                }

                if (dt.Rows.Count == 0) // no students, load adults!
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    if (dt.Rows.Count == 0) // no students, load all students!
                    {
                        includeSecondarySchool = true;
                        includeNonSecondarySchool = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = NorleTro.Student.LoadStudentNamesDistrict(firstNameFirst, includeSecondarySchool, includeNonSecondarySchool);
                        }
                        else
                        {
                            dt = NorleTro.Student.LoadStudentNamesBuilding(firstNameFirst, includeSecondarySchool, includeNonSecondarySchool);
                        }
                    }
                }
                break;
            case "All Inactive":
                includeSecondarySchool = false;
                includeNonSecondarySchool = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(firstNameFirst, includeSecondarySchool, includeNonSecondarySchool);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(firstNameFirst, includeSecondarySchool, includeNonSecondarySchool);
                }
                if (dt.Rows.Count == 0) // no students, load adults!
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    if (dt.Rows.Count == 0) // no students, load all students!
                    {
                        includeSecondarySchool = true;
                        includeNonSecondarySchool = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = NorleTro.Student.LoadStudentNamesDistrict(firstNameFirst, includeSecondarySchool, includeNonSecondarySchool);
                        }
                        else
                        {
                            dt = NorleTro.Student.LoadStudentNamesBuilding(firstNameFirst, includeSecondarySchool, includeNonSecondarySchool);
                        }
                    }
                }
                break;
            default: // strStuListDefault is A1 A2 B1 or B2 instead of all or All Adutls
                includeSecondarySchool = true;
                // 'Adults' maps to grade '98'. Any other filter value is passed on as a grade or
                // homeroom code with includeSecondarySchool set.
                if (strStuListDefault == "Adults")
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else // they are homeroom codes
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade(strStuListDefault, includeSecondarySchool);
                }
                break;
        }

        // Refreshes the export-info update panel during an asynchronous postback, whichever branch
        // was taken.
        update_panel_export_info.Update();

        // Returns the first row's StudentID, or '' when even the fallbacks returned no rows.
        if (dt.Rows.Count <= 0)
        {
            return "";
        }
        else
        {
            return dt.Rows[0]["StudentID"].ToString();
        }
    }

    /// <summary>
    /// Search variant used by the picker. It takes the same filter names as LoadStudents(), but
    /// passes limit and expression on to the name loaders. Here 'All Active' and 'All Inactive'
    /// fall back only to grade '98'. That fallback ignores limit and expression, so a search that
    /// matches nothing returns the whole grade '98' list instead of an empty one.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt = new DataTable();
        bool firstNameFirst = true;
        bool includeSecondarySchool = true;
        bool includeNonSecondarySchool = true;

        switch (grade)
        {
            case "All":
                includeSecondarySchool = true;
                includeNonSecondarySchool = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(firstNameFirst, limit, expression, includeSecondarySchool, includeNonSecondarySchool);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(firstNameFirst, limit, expression, includeSecondarySchool, includeNonSecondarySchool);
                }

                if (dt.Rows.Count == 0) // no students, load adults!
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                includeSecondarySchool = true;
                includeNonSecondarySchool = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(firstNameFirst, limit, expression, includeSecondarySchool, includeNonSecondarySchool);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(firstNameFirst, limit, expression, includeSecondarySchool, includeNonSecondarySchool);
                }

                if (dt.Rows.Count == 0) // no students, load adults!
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                includeSecondarySchool = false;
                includeNonSecondarySchool = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(firstNameFirst, limit, expression, includeSecondarySchool, includeNonSecondarySchool);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(firstNameFirst, limit, expression, includeSecondarySchool, includeNonSecondarySchool);
                }

                if (dt.Rows.Count == 0) // no students, load adults!
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            default: // strStuListDefault is A1 A2 B1 or B2 instead of all or All Adutls
                
                includeSecondarySchool = true;

                if (grade == "Adults")
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else // they are homeroom codes
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade(grade, includeSecondarySchool);
                }
                break;
        }

        return dt;
    }

    /// <summary>
    /// Telerik load-on-demand handler, where e.Text is what the user has typed so far. The text is
    /// cleaned by StringCleaner and passed with the clause text 'LIMIT 150' and the 'All' filter.
    /// FullName becomes the visible item text, and StudentID becomes the value that
    /// wc_students_SelectedIndexChanged reads.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        var query1 = "LIMIT ";
        short studNameLimit = 150;
        var query2 = query1 + studNameLimit.ToString();
        DataTable dt = LoadStudents(query2, GalmeNia.Common_thread_safe.StringCleaner(e.Text), "All");
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// Fills all three fields from a picked student. The order matters: the reference number must
    /// be in txt_stu_ref_num before the State ID is read back from it, and before
    /// SetDatabaseBuildingNumberFromStateID runs, because that method reads the reference box.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        var selectedValue = wc_students.SelectedValue;

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        var schoolYearNum = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var yearXXYY = (schoolYearNum % 100).ToString("00") + ((schoolYearNum + 1) % 100).ToString("00");

        // SelectedValue is '' when the typed text did not select any item in the list.
        if (selectedValue != "")
        {
            // This first lookup uses the fixed state 'NE' and only decides whether the student can
            // be used. The State ID actually shown is read again below from the reference number,
            // using the current building's licensed state.
            var state_id = DalmeVia.Utilities.GetStateIdFromStudentNum(selectedValue, "NE");
            if (state_id != "")
            {
                txt_stu_ref_num.Text = GetStuRefNumFromStudentNumber(selectedValue);
                SetStudentNameAndGradeFromStuRefNum();
                var state = Lic_Specs.CurrentBuildingSpecs().lic_State;
                txt_state_id.Text = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, txt_stu_ref_num.Text, yearXXYY, state);
                SetStudentNameAndGradeFromStateId();
                SetDatabaseBuildingNumberFromStateID();

                // Preferences are saved only on this success path, so Page_Load reopens on the
                // last student picked here. Typing into the text boxes does not save them.
                Save_WiRalvoBex_Prefs();
                // Clearing the picker text readies it for the next search, while the text boxes
                // keep the chosen student.
                wc_students.Text = "";
                wc_students.Focus();
            }
            else
            {
                // With no State ID the pick is undone: both text boxes and their labels are
                // cleared, so the lookup button ends up disabled below.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('No state id for this student.'); </script>", false);
                wc_students.Text = "";
                wc_students.SelectedIndex = -1;
                txt_state_id.Text = "";
                SetStudentNameAndGradeFromStateId();
                txt_stu_ref_num.Text = "";
                SetStudentNameAndGradeFromStuRefNum();
            }  
        } else         {
            // An empty selection changes nothing except focus.
            wc_students.Focus();
        }
        EnableDisableUpdateButton();
        wc_students.Focus();
    }

    /// <summary>
    /// Fills the reference number and the building number from a typed State ID. The State ID label
    /// is refreshed first, from the box alone. When no reference number is found, txt_stu_ref_num
    /// becomes empty and the building number and reference label keep their earlier values.
    /// </summary>
    protected void txt_state_id_text_changed(object sender, EventArgs e)
    {
        SetStudentNameAndGradeFromStateId();

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        var schoolYearNum = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var yearXXYY = (schoolYearNum % 100).ToString("00") + ((schoolYearNum + 1) % 100).ToString("00");

        var state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        // GetRefNumFromStateId takes the state before the year, while GetStateIdFromRefNum
        // elsewhere takes the year before the state. Keep each call's own argument order when
        // editing.
        txt_stu_ref_num.Text = DalmeVia.Utilities.GetRefNumFromStateId(myConnection, txt_state_id.Text, state, yearXXYY);
        if (txt_stu_ref_num.Text != "")
        {
            txt_database_building_number.Text = NorleTro.Student.GetDatabaseBuildingNumFromStuRefNum(myConnection, txt_stu_ref_num.Text, yearXXYY);

            SetStudentNameAndGradeFromStuRefNum();
        }
        EnableDisableUpdateButton();
    }

    /// <summary>
    /// Maps a StudentID to a StuRefNum through the current year's Students table. An empty ID, or
    /// no matching row, gives ''.
    /// </summary>
    protected string GetStuRefNumFromStudentNumber(string stuNum)
    {
        DataTable dt;
        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string stateIdCol6Substitute = "";
        string state = "NE";
        DalmeVia.Utilities.getStateIDColumn(state, ref stateIdCol6Substitute);
        
        string refNum = "";
        if (stuNum != "")
        {
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "Select s.StuRefNum " +
                " FROM " + tablenameStudents + " s " +
                " WHERE s.StudentID = '" + MySqlHelper.EscapeString(stuNum) + "';");
            if (dt.Rows.Count > 0)
            {
                refNum = dt.Rows[0]["StuRefNum"].ToString();
            }
        }
        return refNum;
    }

    /// <summary>
    /// Reads txt_stu_ref_num, not txt_state_id, so callers must fill the reference number first.
    /// The result, or whatever the helper returns for an unknown number, is written straight into
    /// txt_database_building_number.
    /// </summary>
    protected void SetDatabaseBuildingNumberFromStateID()
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        var schoolYearNum = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var yearXXYY = (schoolYearNum % 100).ToString("00") + ((schoolYearNum + 1) % 100).ToString("00");
        txt_database_building_number.Text = NorleTro.Student.GetDatabaseBuildingNumFromStuRefNum(myConnection, txt_stu_ref_num.Text, yearXXYY);

    }

    /// <summary>
    /// Writes 'LastName, FirstName  Grade: G' for the State ID in the box, using the first matching
    /// row. For example, last name 'A', first name 'B' and grade '10' give 'A, B  Grade: 10', with
    /// two spaces before Grade. getStateIDColumn returns the column to filter on and fills
    /// stateIdCol6Substitute with SQL text placed right after the table alias. An empty box or no
    /// match clears the label.
    /// </summary>
    protected void SetStudentNameAndGradeFromStateId()
    {
        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");

        string stateIdCol6Substitute = "";
        string state = "WI";
        string stateIDColumn = DalmeVia.Utilities.getStateIDColumn(state, ref stateIdCol6Substitute);

        string stateId = txt_state_id.Text;
        if (stateId != "")
        {
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "Select s.Grade , s.LastName , s.FirstName " +
                " FROM " + tablenameStudents + " s " + stateIdCol6Substitute +
                " WHERE " + stateIDColumn + " = '" + MySqlHelper.EscapeString(stateId) + "';");

            if (dt.Rows.Count > 0)
            {
                lbl_student_name_for_state_id.Text = dt.Rows[0]["LastName"].ToString() + ", " + dt.Rows[0]["FirstName"].ToString() + "  Grade: " + dt.Rows[0]["Grade"].ToString();
            }
            else
            {
                lbl_student_name_for_state_id.Text = "";
            }
        }
        else
        {
            lbl_student_name_for_state_id.Text = "";
        }
    }

    /// <summary>
    /// Works in the opposite direction to txt_state_id_text_changed: the State ID and the building
    /// number come from the typed reference number. The State ID label is refreshed only after
    /// txt_state_id has been set, which is why that call comes last.
    /// </summary>
    protected void txt_stu_ref_num_text_changed(object sender, EventArgs e)
    {
        SetStudentNameAndGradeFromStuRefNum();

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        var schoolYearNum = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var yearXXYY = (schoolYearNum % 100).ToString("00") + ((schoolYearNum + 1) % 100).ToString("00");

        var state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        txt_state_id.Text = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, txt_stu_ref_num.Text, yearXXYY, state);
        txt_database_building_number.Text = NorleTro.Student.GetDatabaseBuildingNumFromStuRefNum(myConnection, txt_stu_ref_num.Text, yearXXYY);


        SetStudentNameAndGradeFromStateId();
        EnableDisableUpdateButton();
    }

    /// <summary>
    /// Uses the same label format as SetStudentNameAndGradeFromStateId, but filters on StuRefNum
    /// and writes to lbl_student_name_for_stuRefNum. An empty box or no match clears that label.
    /// </summary>
    protected void SetStudentNameAndGradeFromStuRefNum()
    {
        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");

        string refNum = txt_stu_ref_num.Text;
        if (refNum != "")
        {
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "Select  s.Grade , s.LastName , s.FirstName " +
            " FROM " + tablenameStudents + " s " +
            " WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(refNum) + "';");

            if (dt.Rows.Count > 0)
            {
                lbl_student_name_for_stuRefNum.Text = dt.Rows[0]["LastName"].ToString() + ", " + dt.Rows[0]["FirstName"].ToString() + "  Grade: " + dt.Rows[0]["Grade"].ToString();
            }
            else
            {
                lbl_student_name_for_stuRefNum.Text = "";
            }
        }
        else
        {
            lbl_student_name_for_stuRefNum.Text = "";
        }
    }

    /// <summary>
    /// LoadPreference returns '' when nothing is stored. That leaves txt_state_id empty, so
    /// Page_Load skips the label and building refresh.
    /// </summary>
    protected void Load_WiRalvoBex_Prefs()
    {
        txt_stu_ref_num.Text = PrireTia.Common.LoadPreference("NebraskaRalvoBex_StuRefNum", "");
        txt_state_id.Text = PrireTia.Common.LoadPreference("NebraskaRalvoBex_Stateid", "");
    }

    /// <summary>
    /// Stores the current contents of both boxes, including empty ones, for Load_WiRalvoBex_Prefs
    /// to read on the next first load.
    /// </summary>
    protected void Save_WiRalvoBex_Prefs()
    {
        PrireTia.Common.SavePreference("NebraskaRalvoBex_StuRefNum", txt_stu_ref_num.Text);
        PrireTia.Common.SavePreference("NebraskaRalvoBex_StateId", txt_state_id.Text);
    }

    /// <summary>
    /// Returns to the input controls and drops the stored results. A print click after this shows
    /// 'No data found to print' until a new lookup runs.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
    }

    /// <summary>
    /// Fetches every RalvoBex data set for the State ID in txt_state_id, then builds the result
    /// view. Each lookup fills its own table and adds any problems to dtErrors. Each display block
    /// then shows a section only when its table has rows, adds a Header column holding the section
    /// title, and appends the table to ds_pdfData. The DataSet keeps the order of the blocks, which
    /// is the order print receives.
    /// </summary>
    protected void btn_ralvobex_lookup_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        var schoolYearNum = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var yearXXYY = (schoolYearNum % 100).ToString("00") + ((schoolYearNum + 1) % 100).ToString("00");

        // Reads the user from the session. A missing session object throws here, before anything
        // is sent to RalvoBex.
        string modifiedBy = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // These strings come back from hidden fields written in Page_Load, and the display blocks
        // compare them to 'False'.
        string isSpecialEdEnabled = hdn_ssepa_enabled.Value; // hidden field value set by code
        string isIDEAEventsEnabled = hdn_IDEAEvents_enabled.Value; // hidden field value set by code

        // connect to the RalvoBex servers
        MelbeLix.Sdk.Client.Configuration apiConfiguration = null;
        // A configuration is built only for RalvoBex version 3 years. For any other year it stays
        // null and the user gets the token alert without any lookup.
        if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        {
            // Requests the data-management API mode. The check below treats a null result as a
            // failure to get an authorization token.
            apiConfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }
        // A null configuration stops the handler before any table is built or any panel changes,
        // so the input controls stay visible.
        if (apiConfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        // dtERR carries the report heading and is what rpt_summary and the print DataSet receive.
        // dtErrors is passed by reference to every lookup and to descriptor resolution so they can
        // append their messages.
        DataTable dtERR = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtErrors = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // All lookup tables share one layout from createRalvoBexLookupDT. The descriptor helper
        // code below relies on its Value and Helper columns.
        DataTable dt_students = IxteZa.Reporting.createRalvoBexLookupDT();    // students.json
        DataTable dt_seoa = IxteZa.Reporting.createRalvoBexLookupDT();         // studentEducationOrganizationAssociations.json
        DataTable dt_ssa = IxteZa.Reporting.createRalvoBexLookupDT();          // studentSchoolAssociations.json
        DataTable dt_stu_parent_assoc = IxteZa.Reporting.createRalvoBexLookupDT();// studentParentAssociations.json
        DataTable dt_parents = IxteZa.Reporting.createRalvoBexLookupDT();// parents.json

        DataTable dt_stu_sect_assoc = IxteZa.Reporting.createRalvoBexLookupDT();// studentSectionAssociations.json
        DataTable dt_grade_summary = IxteZa.Reporting.createRalvoBexLookupDT();//grades.json
        DataTable dt_course_transcript = IxteZa.Reporting.createRalvoBexLookupDT();//studentCourseTranscripts.json
        DataTable dt_student_academic_record = IxteZa.Reporting.createRalvoBexLookupDT();//studentAcademicRecords.json
        DataTable dt_schoolAttendanceEvents = IxteZa.Reporting.createRalvoBexLookupDT();//schoolAttendanceEvents.json
        DataTable dt_studentSectionAttendanceEvents = IxteZa.Reporting.createRalvoBexLookupDT();//studentSectionAttendanceEvents.json
        
        DataTable dt_da = IxteZa.Reporting.createRalvoBexLookupDT();//disciplineActions.json
        DataTable dt_sdia = IxteZa.Reporting.createRalvoBexLookupDT();//studentDisciplineIncidentAssociations.json
        DataTable dt_stu_di_bhvr_assoc = IxteZa.Reporting.createRalvoBexLookupDT();//studentDisciplineIncidentBehaviorAssociations.json
        DataTable dt_stu_di_non_offend_assoc = IxteZa.Reporting.createRalvoBexLookupDT();// studentDisciplineIncidentNonOffenderAssociations.json
        DataTable dt_stu_restraint_event = IxteZa.Reporting.createRalvoBexLookupDT();//studentRestraintEvents.json

        DataTable dt_ssepa = IxteZa.Reporting.createRalvoBexLookupDT();//studentSpecialEducationProgramAssociations.json
        DataTable dt_idea_events = IxteZa.Reporting.createRalvoBexLookupDT();//studentIDEAEvents.json
        DataTable dt_spa_ce = IxteZa.Reporting.createRalvoBexLookupDT();//studentCTEProgramAssociations.json
        DataTable dt_spa_t1 = IxteZa.Reporting.createRalvoBexLookupDT();//studentTitleIProgramAssociations.json
        DataTable dt_spa_el = IxteZa.Reporting.createRalvoBexLookupDT();//studentEarlyLearningProgramAssociations.json

        DataTable dt_spa_homeless = IxteZa.Reporting.createRalvoBexLookupDT();//studentHomelessProgramAssociations.json
        DataTable dt_ssfspa = IxteZa.Reporting.createRalvoBexLookupDT();//studentSchoolFoodServiceProgramAssociations.json
        DataTable dt_slipa = IxteZa.Reporting.createRalvoBexLookupDT();//studentLanguageInstructionProgramAssociations.json
        DataTable dt_spa = IxteZa.Reporting.createRalvoBexLookupDT();//studentProgramAssociations.json
        DataTable dt_sca = IxteZa.Reporting.createRalvoBexLookupDT();//studentCohortAssociations.json
        
        DataTable dt_spga = IxteZa.Reporting.createRalvoBexLookupDT();//studentPostGradActivities.json

        string fileName = txt_stu_ref_num.Text;

        // The state comes from the first licensed building (index 0), while the field handlers use
        // the current building's state.
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        // Of the lookups below, only the special-education and IDEA-event ones take leaId.
        int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, (int)schoolYearNum);

        // Add Headers for error checking
        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Student RalvoBex Lookup", ref dtERR, true);

        // Every lookup is skipped unless the first building is in Nebraska and the year uses RalvoBex
        // version 3. In that case every table stays empty and every section below is hidden.
        if ((state == "NE") && ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        {
            // Every call gets the same State ID and configuration and appends to its own table
            // passed by ref. A call that finds nothing leaves its table empty, and that section is
            // hidden later.
            ralvobex_ne.LookupOneStudents(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_students);
            ralvobex_ne.LookupOneStudentSchoolAssociations(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_ssa);
            ralvobex_ne.LookupOneStudentEducationOrganizationAssociations(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_seoa );
            // From school year 2025 on, the contact-association lookup is used instead of the
            // parent one. Both fill dt_stu_parent_assoc and dt_parents, so the display code below
            // is the same either way.
            if (schoolYearNum >= 2025)
            {
                ralvobex_ne.LookupOneStudentContactAssociations_and_contacts(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_stu_parent_assoc, ref dt_parents);
            }
            else
            {
                ralvobex_ne.LookupOneStudentParentAssociations_and_parents_v6(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_stu_parent_assoc, ref dt_parents);
            }

            ralvobex_ne.LookupOneStudentCourseTranscripts(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_course_transcript);
            ralvobex_ne.LookupOneStudentAcademicRecords(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_student_academic_record);
            ralvobex_ne.LookupOneStudentGrades(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_grade_summary);
            ralvobex_ne.LookupOneStudentSectionAssociations(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_stu_sect_assoc);
            ralvobex_ne.LookupOneStudentDisciplineActions(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_da);
            ralvobex_ne.LookupOneStudentDisciplineIncidentAssociations_v6(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_sdia);
            ralvobex_ne.LookupOneStudentDisciplineIncidentBehaviorAssociations(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_stu_di_bhvr_assoc);
            ralvobex_ne.LookupOneStudentDisciplineIncidentNonOffenderAssociations(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_stu_di_non_offend_assoc );
            ralvobex_ne.LookupOneStudentRestraintEvents(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_stu_restraint_event );
            ralvobex_ne.LookupOneStudentSpecialEducationProgramAssociations(txt_state_id.Text, leaId, apiConfiguration, ref dtErrors, ref dt_ssepa);
            // Before 2026, dt_idea_events stays empty, so the IDEA section and its print table are
            // left out.
            if (schoolYearNum >= 2026) // Nebraska during preview will allow portals to update all the student IDEA Event domains until 2026 we will keep it read-only
                ralvobex_ne.LookupOneStudentIDEAEvents(txt_state_id.Text, leaId, apiConfiguration, ref dtErrors, ref dt_idea_events);
            ralvobex_ne.LookupOneStudentCTEProgramAssociations(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_spa_ce);
            ralvobex_ne.LookupOneStudentTitleIProgramAssociations(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_spa_t1);
            ralvobex_ne.LookupOneStudentEarlyLearningProgramAssociations(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_spa_el );
            ralvobex_ne.LookupOneStudentHomelessProgramAssociations(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_spa_homeless );
            ralvobex_ne.LookupOneStudentSchoolFoodServiceProgramAssociations(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_ssfspa );
            ralvobex_ne.LookupOneStudentLanguageInstructionProgramAssociations(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_slipa);
            ralvobex_ne.LookupOneStudentProgramAssociations(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_spa);
            ralvobex_ne.LookupOneStudentCohortAssociations(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_sca);
            ralvobex_ne.LookupOneStudentPostGradActivities(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_spga );
            ralvobex_ne.LookupOneStudentSectionAttendanceEvents(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_studentSectionAttendanceEvents);
            ralvobex_ne.LookupOneStudentSchoolAttendanceEvents(txt_state_id.Text, apiConfiguration, ref dtErrors, ref dt_schoolAttendanceEvents);
        }
        // One column template is reused for every section. Each block sets DefaultValue to its
        // label text and adds a clone, because a single DataColumn instance can belong to only one
        // DataTable.
        DataColumn colHeader = new DataColumn("Header", typeof(String));

        //dataset for pdf.
        ds_pdfData = new DataSet();

        string patternFileName = "(uri://.*)\",";
        // The descriptor cache is loaded once and passed by ref to every URI resolution, so the
        // student and parent sections share whatever the resolver keeps in it.
        DataTable dt_descriptorCache = ralvobex_zenretix.LoadDescriptorsCache(yearXXYY, myConnection) ;
        // The print DataSet starts with an empty error-log table followed by dtERR. The data
        // sections are appended after these two.
        ds_pdfData.Tables.Add(IxteZa.Reporting.createRalvoBexErrorLogDT());
        ds_pdfData.Tables.Add(dtERR);
        rpt_summary.DataSource = dtERR;
        rpt_summary.DataBind();

        // Every block below follows one pattern: the label and repeater are visible only when the
        // table has rows, and an empty table is neither bound nor added to the print DataSet.
        lbl_students.Visible = (dt_students.Rows.Count > 0);
        rpt_students.Visible = (dt_students.Rows.Count > 0);
        if (dt_students.Rows.Count > 0)//"JSON students" _json
        {
            // For each student row, every descriptor URI found in Value is resolved and written to
            // Helper as 'objectName:codeValue = description', one entry per line.
            for (int recordCounter = 0; recordCounter < dt_students.Rows.Count; recordCounter++)
            {
                var helpers = new List<string>();
                try
                {
                    // Regex.Matches evaluates lazily, so the one-second timeout can fire during
                    // iteration. The catch keeps the helpers gathered before the timeout.
                    foreach (Match m in Regex.Matches(dt_students.Rows[recordCounter]["Value"].ToString(), patternFileName, RegexOptions.None, TimeSpan.FromSeconds(1)))
                    {
                        // The resolver is expected to return a row. Its description, codeValue and
                        // objectName columns make up the helper text.
                        DataRow bestGuessDescriptorFullURL = ralvobex_zenretix.LookupDescriptorFromFullURL(m.Groups[1].Value, ref dt_descriptorCache, ref dtErrors);
                        string displayValue = bestGuessDescriptorFullURL["description"].ToString();
                        string codeValue = bestGuessDescriptorFullURL["codeValue"].ToString();
                        string descriptorObject = bestGuessDescriptorFullURL["objectName"].ToString();
                        helpers.Add(descriptorObject + ":" + codeValue + " = " + displayValue);
                    }
                }
                catch (RegexMatchTimeoutException)
                {
                    // ignore regular expression match, the match did not match.
                }
                // Distinct drops repeated entries, so the same URI appearing on two lines gives
                // one helper line. The row gets an empty string when no URI matched.
                dt_students.Rows[recordCounter]["Helper"] = string.Join(Environment.NewLine, helpers.Distinct().ToList());
            }

            colHeader.DefaultValue = lbl_students.Text; //"JSON students";
            dt_students.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_students);
            rpt_students.DataSource = dt_students;
            rpt_students.DataBind();
        }

        lbl_ssa.Visible = (dt_ssa.Rows.Count > 0);
        rpt_ssa.Visible = (dt_ssa.Rows.Count > 0);
        if (dt_ssa.Rows.Count > 0) //"ssa.json ssa _json
        {
            colHeader.DefaultValue = lbl_ssa.Text; //"JSON ssa";
            dt_ssa.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_ssa);
            rpt_ssa.DataSource = dt_ssa;
            rpt_ssa.DataBind();
        }

        lbl_seoa.Visible = (dt_seoa.Rows.Count > 0);
        rpt_seoa.Visible = (dt_seoa.Rows.Count > 0);
        if (dt_seoa.Rows.Count > 0)//"seoa.json seoa _json
        {
            colHeader.DefaultValue = lbl_seoa.Text; //"JSON seoa";
            dt_seoa.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_seoa);
            rpt_seoa.DataSource = dt_seoa;
            rpt_seoa.DataBind();
        }

        lbl_stu_parent_assoc.Visible = (dt_stu_parent_assoc.Rows.Count > 0);
        rpt_stu_parent_assoc.Visible = (dt_stu_parent_assoc.Rows.Count > 0);
        if (dt_stu_parent_assoc.Rows.Count > 0)//"Parents & Associations.json spa _json
        {
            // The parent section uses the same helper resolution as the students block, through
            // the shared dt_descriptorCache. Here the Header column is added before the helper
            // loop, which does not affect Helper.
            DataTable dtDescriptors = ralvobex_zenretix.LoadDescriptorsCache(yearXXYY, myConnection);

            colHeader.DefaultValue = lbl_stu_parent_assoc.Text; // "JSON spa";
            dt_stu_parent_assoc.Columns.Add(SystemExtension.Clone(colHeader));
            for (int recordCounter = 0; recordCounter < dt_stu_parent_assoc.Rows.Count; recordCounter++)
            {
                var helpers = new List<string>();
                try
                {
                    foreach (Match m in Regex.Matches(dt_stu_parent_assoc.Rows[recordCounter]["Value"].ToString(), patternFileName, RegexOptions.None, TimeSpan.FromSeconds(1)))
                    {
                        DataRow bestGuessDescriptorFullURL = ralvobex_zenretix.LookupDescriptorFromFullURL(m.Groups[1].Value, ref dt_descriptorCache, ref dtErrors);
                        string displayValue = bestGuessDescriptorFullURL["description"].ToString();
                        string codeValue = bestGuessDescriptorFullURL["codeValue"].ToString();
                        string descriptorObject = bestGuessDescriptorFullURL["objectName"].ToString();
                        helpers.Add(descriptorObject + ":" + codeValue + " = " + displayValue);
                    }
                }
                catch (RegexMatchTimeoutException)
                {
                    // ignore regular expression match, the match did not match.
                }
                dt_stu_parent_assoc.Rows[recordCounter]["Helper"] = string.Join(Environment.NewLine, helpers.Distinct().ToList());
            }
            ds_pdfData.Tables.Add(dt_stu_parent_assoc);
            rpt_stu_parent_assoc.DataSource = dt_stu_parent_assoc;
            rpt_stu_parent_assoc.DataBind();
        }

        lbl_da.Visible = (dt_da.Rows.Count > 0);
        rpt_da.Visible = (dt_da.Rows.Count > 0);
        if (dt_da.Rows.Count > 0)// "disciplineActions.json da _json
        {
            colHeader.DefaultValue = lbl_da.Text; // "JSON da";
            dt_da.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_da);
            rpt_da.DataSource = dt_da;
            rpt_da.DataBind();
        }

        lbl_sdia.Visible = (dt_sdia.Rows.Count > 0);
        rpt_sdia.Visible = (dt_sdia.Rows.Count > 0);
        if (dt_sdia.Rows.Count > 0)// "disciplineIncidents_and_associations.json sdia _json
        {
            colHeader.DefaultValue = lbl_sdia.Text; // "JSON sdia";
            dt_sdia.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_sdia);
            rpt_sdia.DataSource = dt_sdia;
            rpt_sdia.DataBind();
        }

        lbl_stu_discipline_incident_behavior_assoc.Visible = (dt_stu_di_bhvr_assoc.Rows.Count > 0);
        rpt_stu_discipline_incident_behavior_assoc.Visible = (dt_stu_di_bhvr_assoc.Rows.Count > 0);
        if (dt_stu_di_bhvr_assoc.Rows.Count > 0)//"studentDisciplineIncidentBehaviorAssociations.json stu_di_bhvr_assoc _json
        {
            colHeader.DefaultValue = lbl_stu_discipline_incident_behavior_assoc.Text; // "JSON stu_di_bhvr_assoc";
            dt_stu_di_bhvr_assoc.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_stu_di_bhvr_assoc);
            rpt_stu_discipline_incident_behavior_assoc.DataSource = dt_stu_di_bhvr_assoc;
            rpt_stu_discipline_incident_behavior_assoc.DataBind();
        }

        lbl_stu_discipline_incident_non_offender_assoc.Visible = (dt_stu_di_non_offend_assoc.Rows.Count > 0);
        rpt_stu_discipline_incident_non_offender_assoc.Visible = (dt_stu_di_non_offend_assoc.Rows.Count > 0);
        if (dt_stu_di_non_offend_assoc.Rows.Count > 0)//"studentDisciplineIncidentNonOffenderAssociations.json stu_di_non_offend_assoc _json
        {
            colHeader.DefaultValue = lbl_stu_discipline_incident_non_offender_assoc.Text; // "JSON stu_di_non_offend_assoc";
            dt_stu_di_non_offend_assoc.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_stu_di_non_offend_assoc);
            rpt_stu_discipline_incident_non_offender_assoc.DataSource = dt_stu_di_non_offend_assoc;
            rpt_stu_discipline_incident_non_offender_assoc.DataBind();
        }

        lbl_stu_restraint_events.Visible = (dt_stu_restraint_event.Rows.Count > 0);
        rpt_stu_restraint_events.Visible = (dt_stu_restraint_event.Rows.Count > 0);
        if (dt_stu_restraint_event.Rows.Count > 0)// "studentRestraintEvents.json stu_restraint_event _json
        {
            colHeader.DefaultValue = lbl_stu_restraint_events.Text; // "JSON stu_restraint_event";
            dt_stu_restraint_event.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_stu_restraint_event);
            rpt_stu_restraint_events.DataSource = dt_stu_restraint_event;
            rpt_stu_restraint_events.DataBind();
        }

        lbl_ssepa.Visible = (dt_ssepa.Rows.Count > 0);
        rpt_ssepa.Visible = (dt_ssepa.Rows.Count > 0);
        if (dt_ssepa.Rows.Count > 0)//"studentSpecialEducationProgramAssociations.json ssepa _json
        {
            // Only the exact string 'False' from Page_Load marks this section as read-only data
            // from another source. The chosen title is also used as the Header in the print data.
            if (isSpecialEdEnabled == "False")
                lbl_ssepa.Text = "RalvoBex Student Special Education Program Association Summary (SSEPA) - other source (read only)";
            else
                lbl_ssepa.Text = "RalvoBex Student Special Education Program Association Summary (SSEPA) ";

            colHeader.DefaultValue = lbl_ssepa.Text; // "JSON ssepa";
            dt_ssepa.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_ssepa);
            rpt_ssepa.DataSource = dt_ssepa;
            rpt_ssepa.DataBind();
        }

        lbl_IDEAEvents.Visible = (dt_idea_events.Rows.Count > 0);
        rpt_IDEAEvents.Visible = (dt_idea_events.Rows.Count > 0);
        if (dt_idea_events.Rows.Count > 0) //"studentIDEAEvents.json idea_events _json
        {
            // Same rule as the special-education section, driven by the IDEA-events flag. The
            // section exists only for school years from 2026 on.
            if (isIDEAEventsEnabled == "False")
                lbl_IDEAEvents.Text = "RalvoBex Student IDEA Events - other source (read only)";
            else
                lbl_IDEAEvents.Text = "RalvoBex Student IDEA Events ";

            colHeader.DefaultValue = lbl_IDEAEvents.Text; // "JSON idea_events";
            dt_idea_events.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_idea_events);
            rpt_IDEAEvents.DataSource = dt_idea_events;
            rpt_IDEAEvents.DataBind();
        }

        lbl_spa_ce.Visible = (dt_spa_ce.Rows.Count > 0);
        rpt_spa_ce.Visible = (dt_spa_ce.Rows.Count > 0);
        if (dt_spa_ce.Rows.Count > 0)//"studentCTEProgramAssociations.json spa_ce _json
        {
            colHeader.DefaultValue = lbl_spa_ce.Text; // "JSON spa_ce";
            dt_spa_ce.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_spa_ce);
            rpt_spa_ce.DataSource = dt_spa_ce;
            rpt_spa_ce.DataBind();
        }

        lbl_spa_el.Visible = (dt_spa_el.Rows.Count > 0);
        rpt_spa_el.Visible = (dt_spa_el.Rows.Count > 0);
        if (dt_spa_el.Rows.Count > 0)//"studentEarlyLearningProgramAssociations.json spa_el _json
        {
            colHeader.DefaultValue = lbl_spa_el.Text; // "JSON spa_el";
            dt_spa_el.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_spa_el);
            rpt_spa_el.DataSource = dt_spa_el;
            rpt_spa_el.DataBind();
        }

        lbl_spa_t1.Visible = (dt_spa_t1.Rows.Count > 0);
        rpt_spa_t1.Visible = (dt_spa_t1.Rows.Count > 0);
        if (dt_spa_t1.Rows.Count > 0)//"studentTitleIProgramAssociations.json spa_t1 _json
        {
            colHeader.DefaultValue = lbl_spa_t1.Text; // "JSON spa_t1";
            dt_spa_t1.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_spa_t1);
            rpt_spa_t1.DataSource = dt_spa_t1;
            rpt_spa_t1.DataBind();
        }

        lbl_spa_homeless.Visible = (dt_spa_homeless.Rows.Count > 0);
        rpt_spa_homeless.Visible = (dt_spa_homeless.Rows.Count > 0);
        if (dt_spa_homeless.Rows.Count > 0)//"studentHomelessProgramAssociations.json spa_homeless _json
        {
            colHeader.DefaultValue = lbl_spa_homeless.Text; // "JSON spa_homeless";
            dt_spa_homeless.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_spa_homeless);
            rpt_spa_homeless.DataSource = dt_spa_homeless;
            rpt_spa_homeless.DataBind();
        }

        lbl_ssfspa.Visible = (dt_ssfspa.Rows.Count > 0);
        rpt_ssfspa.Visible = (dt_ssfspa.Rows.Count > 0);
        if (dt_ssfspa.Rows.Count > 0)//"studentSchoolFoodServiceProgramAssociationsn.json ssfspan _json
        {
            colHeader.DefaultValue = lbl_ssfspa.Text; // "JSON ssfspa";
            dt_ssfspa.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_ssfspa);
            rpt_ssfspa.DataSource = dt_ssfspa;
            rpt_ssfspa.DataBind();
        }

        lbl_slipa.Visible = (dt_slipa.Rows.Count > 0);
        rpt_slipa.Visible = (dt_slipa.Rows.Count > 0);
        if (dt_slipa.Rows.Count > 0)//"studentLanguageInstructionProgramAssociations.json slipa _json
        {
            colHeader.DefaultValue = lbl_slipa.Text; // "JSON slipa";
            dt_slipa.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_slipa);
            rpt_slipa.DataSource = dt_slipa;
            rpt_slipa.DataBind();
        }

        lbl_spa.Visible = (dt_spa.Rows.Count > 0);
        rpt_spa.Visible = (dt_spa.Rows.Count > 0);
        if (dt_spa.Rows.Count > 0)//"Program Associations.json spa _json
        {
            colHeader.DefaultValue = lbl_spa.Text; // "JSON spa";
            dt_spa.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_spa);
            rpt_spa.DataSource = dt_spa;
            rpt_spa.DataBind();
        }

        lbl_stu_sect_assoc.Visible = (dt_stu_sect_assoc.Rows.Count > 0);
        rpt_stu_sect_assoc.Visible = (dt_stu_sect_assoc.Rows.Count > 0);
        if (dt_stu_sect_assoc.Rows.Count > 0)//"studentSectionAssociations.json stu_sect_assoc _json
        {
            colHeader.DefaultValue = lbl_stu_sect_assoc.Text; // "JSON stu_sect_assoc";
            dt_stu_sect_assoc.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_stu_sect_assoc);
            rpt_stu_sect_assoc.DataSource = dt_stu_sect_assoc;
            rpt_stu_sect_assoc.DataBind();
        }

        lbl_student_grades_summary.Visible = (dt_grade_summary.Rows.Count > 0);
        rpt_student_grades_summary.Visible = (dt_grade_summary.Rows.Count > 0);
        if (dt_grade_summary.Rows.Count > 0)// "studentGradeSummaryAssociations.json student_grades_summary _json
        {
            colHeader.DefaultValue = lbl_student_grades_summary.Text; // "JSON student_grades_summary";
            dt_grade_summary.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_grade_summary);
            rpt_student_grades_summary.DataSource = dt_grade_summary;
            rpt_student_grades_summary.DataBind();
        }

        lbl_stu_course_transcripts_summary.Visible = (dt_course_transcript.Rows.Count > 0);
        rpt_stu_course_transcripts_summary.Visible = (dt_course_transcript.Rows.Count > 0);
        if (dt_course_transcript.Rows.Count > 0)//"studentCourseTranscriptAssociations.json stu_rac_summary _json
        {
            colHeader.DefaultValue = lbl_stu_course_transcripts_summary.Text; // "JSON stu_rac_summary";
            dt_course_transcript.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_course_transcript);
            rpt_stu_course_transcripts_summary.DataSource = dt_course_transcript;
            rpt_stu_course_transcripts_summary.DataBind();
        }


        lbl_stu_academic_record_summary.Visible = (dt_student_academic_record.Rows.Count > 0);
        rpt_stu_academic_record_summary.Visible = (dt_student_academic_record.Rows.Count > 0);
        if (dt_student_academic_record.Rows.Count > 0) // "studentAcademicRecordAssociations.json stu_academic_record_summary _json
        {
            colHeader.DefaultValue = lbl_stu_academic_record_summary.Text; // "JSON stu_academic_record_summary";
            dt_student_academic_record.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_student_academic_record);
            rpt_stu_academic_record_summary.DataSource = dt_student_academic_record;
            rpt_stu_academic_record_summary.DataBind();
        }

        lbl_sca_summary.Visible = (dt_sca.Rows.Count > 0);
        rpt_sca_summary.Visible = (dt_sca.Rows.Count > 0);
        if (dt_sca.Rows.Count > 0)//"studentCohortAssociations.json sca_summary _json
        {
            colHeader.DefaultValue = lbl_sca_summary.Text; // "JSON sca_summary";
            dt_sca.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_sca);
            rpt_sca_summary.DataSource = dt_sca;
            rpt_sca_summary.DataBind();
        }

        lbl_spga_summary.Visible = (dt_spga.Rows.Count > 0);
        rpt_spga_summary.Visible = (dt_spga.Rows.Count > 0);
        if (dt_spga.Rows.Count > 0) //"studentPostGradActivities.json spga _json
        {
            colHeader.DefaultValue = lbl_spga_summary.Text; // "JSON spga";
            dt_spga.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_spga);
            rpt_spga_summary.DataSource = dt_spga;
            rpt_spga_summary.DataBind();
        }

        lbl_stu_section_ae_summary.Visible = (dt_studentSectionAttendanceEvents.Rows.Count > 0);
        rpt_stu_section_ae_summary.Visible = (dt_studentSectionAttendanceEvents.Rows.Count > 0);
        if (dt_studentSectionAttendanceEvents.Rows.Count > 0)// "studentSectionAttendanceEvents.json studentSectionAttendanceEvents_summary _json
        {
            colHeader.DefaultValue = lbl_stu_section_ae_summary.Text; // "JSON studentSectionAttendanceEvents_summary";
            dt_studentSectionAttendanceEvents.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_studentSectionAttendanceEvents);
            rpt_stu_section_ae_summary.DataSource = dt_studentSectionAttendanceEvents;
            rpt_stu_section_ae_summary.DataBind();
        }

        lbl_stu_school_ae_summary.Visible = (dt_schoolAttendanceEvents.Rows.Count > 0);
        rpt_stu_school_ae_summary.Visible = (dt_schoolAttendanceEvents.Rows.Count > 0);
        if (dt_schoolAttendanceEvents.Rows.Count > 0)//"studentSchoolAttendanceEvents.json studentSchoolAttendanceEvents_summary _json
        {
            colHeader.DefaultValue = lbl_stu_school_ae_summary.Text; // "JSON studentSchoolAttendanceEvents_summary";
            dt_schoolAttendanceEvents.Columns.Add(SystemExtension.Clone(colHeader));
            ds_pdfData.Tables.Add(dt_schoolAttendanceEvents);
            rpt_stu_school_ae_summary.DataSource = dt_schoolAttendanceEvents;
            rpt_stu_school_ae_summary.DataBind();
        }

        // Switches to the summary panel and refreshes update_panel_student, so the change reaches
        // the browser during a partial postback.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        update_panel_student.Update();
    }

    /// <summary>
    /// Returns DbBuildingNumber for the reference number in the given year's Students table, or 0
    /// when no row matches. Convert.ToInt16 throws if the column is NULL. This method is static and
    /// uses only its arguments, so it does not depend on Session.
    /// </summary>
    public static short GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        short dbBldgNum = 0;
        string tablenameStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum " +
            ", s.DbBuildingNumber " +
            " FROM " + tablenameStudents + " s " +
            " WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "';", myConnection);

        if (dt.Rows.Count > 0)
        {
            dbBldgNum = Convert.ToInt16(dt.Rows[0]["DbBuildingNumber"]);
        }
        return dbBldgNum;
    }

    /// <summary>
    /// Convenience overload that creates a new connection from the configured connection string and
    /// delegates to the overload below.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        return GetEndOfYearDayNumberForBuilding(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), db_bldgNum, yearXXYY);
    }

    /// <summary>
    /// Reads the school-data table for one year and one building, and returns the first row's
    /// YearCapture as text, or '' when the table is empty. The query has no ORDER BY, so with
    /// several rows the database's row order decides which value comes back.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {
        string tableNameSysInfo_SchoolData = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);

        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT s.LineNumber " +
            ",  s.YearCapture" +
            " FROM " + tableNameSysInfo_SchoolData + " s;", myConnection);

        string lastDayNumber = "";
        if (dt.Rows.Count > 0)
        {
            lastDayNumber = Convert.ToString(dt.Rows[0]["YearCapture"]);
        }
        return lastDayNumber;
    }

    /// <summary>
    /// Scans dt_days for rows whose DayNumber text equals day_num and returns that row's DayDate
    /// text. The loop does not stop at a hit, so with duplicate day numbers the last match wins,
    /// and no match gives ''. For example, day_num '5' with rows (4, d4) and (5, d5) returns the
    /// text of d5.
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string params_DayDate = "";
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num)
            {
                if (dt_days.Rows[i]["DayNumber"].ToString() != null)
                {
                    params_DayDate = dt_days.Rows[i]["DayDate"].ToString();
                }
            }
        }
        return params_DayDate;
    }

    /// <summary>
    /// Builds the report from the DataSet saved by the last lookup. The output form follows
    /// hdn_ralvobexReportingPreference, which Page_Load set once from the stored preference.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        Int16 yr = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Covers printing before any lookup, printing after cancel, and a DataSet that holds no
        // tables.
        if ((ds_pdfData == null) || (ds_pdfData.Tables.Count == 0))
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }
        string filename = "ADVISER_Student_RalvoBex_Lookup_";
        // 'Detail' and 'Summary' produce PDFs with lbl_summary as the title, the first building's
        // name and a file name built from the common prefix. 'OnlyJSON' writes a JSON file using
        // the session. Any other stored value only shows an alert.
        switch (hdn_ralvobexReportingPreference.Value)
        {
            case "Detail":
                IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, "", Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, yr, filename + "Detail_Report");
                break;
            case "Summary":
                IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, "", Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, yr, filename + "Summary_Report");
                break;
            case "OnlyJSON":
                IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, this.Session, yr, filename);
                break;
            default:
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
                break;
        }
    }
}
