/*
 * Lets a user pick one student, by name search, state id or reference number, and send that
 * student's records to the RalvoBex service through a background worker, then shows and prints the
 * resulting error log. Page_Load checks rights, certification and integration settings, binds the
 * event list, and decides whether the attendance checkbox shows. The lookup handlers keep the
 * state id, reference number, building number, name labels and the IsIncludeInStateReporting flag
 * in step, and EnableDisableUpdateButton turns that flag into button state. The send click starts
 * worker_The_Task on a worker stored in Session, and static page methods poll or cancel it. The
 * post click then reads the two session tables the worker left, binds them and keeps a DataSet in
 * view state for btn_summary_print_Click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using PrireTia;
using JMCSIF;
using TelmeLio;
using NorleTro;
using IxteZa;
using PrinoTec;
using DalmeVia;
using System.Threading;
using Telerik.Web.UI;
using static System.Net.Mime.MediaTypeNames;
using RalvoBex.Ods.Api.Validation;
using ZENRETIXEnrollmentWithdrawals;
using RalvoBex.Ods.Api.Models.Resources.StudentSchoolAssociation;


public class NE_RalvoBex_send_Student : System.Web.UI.Page
{
    protected System.Web.UI.UpdatePanel up_Main;
    protected progress Progress1;
    /// <summary>
    /// Holds the report detail level read from the RalvoBexReportDetailLevel preference; the values
    /// Detail, Summary and OnlyJSON select the repeater columns and the print path, and any other
    /// value makes printing show an alert.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    protected System.Web.UI.WebControls.Panel pnl_precertification;
    protected System.Web.UI.WebControls.Label Label3;
    protected System.Web.UI.WebControls.Panel pnl_ralvobex_settings;
    protected System.Web.UI.WebControls.Label lbl_ralvobex_settings_note;
    protected System.Web.UI.WebControls.Panel pnl_controls;
    protected System.Web.UI.UpdatePanel update_panel_export_info;
    protected System.Web.UI.WebControls.HiddenField hdn_profile;
    protected System.Web.UI.WebControls.HiddenField hdn_ssepa_enabled;
    protected System.Web.UI.WebControls.HiddenField hdn_sturefnum;
    /// <summary>
    /// Holds the IsIncludeInStateReporting value of the student found by state id, as text, or
    /// empty when no student is found; EnableDisableUpdateButton compares it with "True".
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_IsIncludeInStateReporting;
    protected System.Web.UI.WebControls.Label lbl_send_student_note;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_student;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_student;
    protected Telerik.Web.UI.RadComboBox wc_students;
    protected System.Web.UI.WebControls.Label lbl_state_id;
    protected System.Web.UI.WebControls.TextBox txt_state_id;
    protected System.Web.UI.WebControls.Label lbl_student_name_for_state_id;
    protected System.Web.UI.WebControls.Label lbl_stu_ref_num;
    protected System.Web.UI.WebControls.TextBox txt_stu_ref_num;
    protected System.Web.UI.WebControls.TextBox txt_database_building_number;
    protected System.Web.UI.WebControls.Label lbl_student_name_for_stuRefNum;
    protected System.Web.UI.WebControls.CheckBox cb_include_attendance_events;
    protected System.Web.UI.WebControls.CheckBox cb_do_deletes;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_student_bkg;
    protected System.Web.UI.WebControls.Label lbl_Not_state_reportable;
    protected System.Web.UI.WebControls.HiddenField hdn_check_progress;
    protected System.Web.UI.WebControls.Panel pnl_ralvobex_events;
    protected System.Web.UI.WebControls.Label lbl_ralvobex_events;
    protected System.Web.UI.WebControls.Repeater rpt_ralvobex_events;
    protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_progress;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Label lbl_reloadmessage;
    protected Telerik.Web.UI.RadProgressBar rpb_progress;
    protected Telerik.Web.UI.RadProgressBar rpb_progress2;
    protected Telerik.Web.UI.RadButton rb_cancle;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_student_post_bkg;
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.UpdatePanel update_panel_student;
    protected System.Web.UI.WebControls.Button btn_summary_print;
    protected System.Web.UI.WebControls.Button btn_summary_cancel;
    protected System.Web.UI.WebControls.Panel pnl_summary_detail;
    protected System.Web.UI.WebControls.Label lbl_summary;
    protected System.Web.UI.WebControls.Repeater rpt_summary;
    protected System.Web.UI.WebControls.Label lbl_details;
    protected System.Web.UI.WebControls.Repeater rpt_details;

    /// <summary>
    /// Reference number kept in view state across postbacks; it returns an empty string, never
    /// null, until a value is set.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            if (ViewState["StuRefNum"] != null)
                return (string)ViewState["StuRefNum"];
            else
                return string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }
    /// <summary>
    /// DataSet built by the post-send click and read by the print click; it lives in view state, so
    /// it survives only postbacks of this page and is null after a fresh load or after the summary
    /// is cancelled.
    /// </summary>
    private DataSet ds_pdfData
    {
        get
        {
            return (DataSet)ViewState["ds_pdfData"];
        }
        set
        {
            ViewState["ds_pdfData"] = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // The session school year drives both certification checks and every year-based table name
        // on this page; Convert.ToInt16 turns a missing session value into 0.
        short lo_schoolYrShortXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Exactly one of the precertification and control panels is shown, depending on whether
        // the year is certified; later steps may still hide the controls when the settings are
        // incomplete.
        pnl_precertification.Visible = !Certification.IsNebraskaCertified(lo_schoolYrShortXX);
        pnl_controls.Visible = Certification.IsNebraskaCertified(lo_schoolYrShortXX);

        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        //This postback prevents the Print button from becoming disabled after it is clicked once.
        sm.RegisterPostBackControl(btn_summary_cancel);
        sm.RegisterPostBackControl(btn_summary_print);
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // ScriptManager reads this value as seconds, so the default of 900 allows fifteen minutes
        // per partial postback; a non-numeric stored value makes Convert.ToInt32 throw.
        int pageTimeout =  Convert.ToInt32(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", myConnection));
        sm.AsyncPostBackTimeout = pageTimeout;
        // Users lacking privilege 7 are redirected before any data loads; the one-argument
        // Response.Redirect ends the response, so the rest of Page_Load does not run for them.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        //check to see if the page came from the back button use of the browser see if the viewState is viable to use.
        if (!Page.IsPostBack)
        {
            pnl_precertification.Visible = !DalmeVia.Certification.IsNebraskaCertified(lo_schoolYrShortXX);
            pnl_controls.Visible = DalmeVia.Certification.IsNebraskaCertified(lo_schoolYrShortXX);
            // Saved preferences refill the state id and reference number boxes first, so the
            // lookups below can rebuild the labels and the state-reporting flag for the last
            // student used.
            Load_RalvoBex_Prefs();
            // Two-digit year pair for table names: a year of 2024 or 24 gives 24 and 25, so
            // "2425"; 99 gives "9900" because the next year wraps modulo 100.
            string lo_YearXXYY = string.Format("{0:00}{1:00}", lo_schoolYrShortXX % 100, (lo_schoolYrShortXX + 1) % 100);
            
            if(txt_state_id.Text != "")
            {
                // This must run before EnableDisableUpdateButton further down, because it sets
                // hdn_IsIncludeInStateReporting, which the button logic reads.
                SetStudentNameAndGradeFromStateId();
                SetStudentNameAndGradeFromStuRefNum();
                SetDatabaseBuildingNumberFromStateID();
            }
            
            wc_students.Enabled = true;
            string tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", lo_YearXXYY);
            string strQuery = $"SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM {tablename}" +
                              $" WHERE IsEnabled=1 AND VendorID={5};";
            // Only the first matching row is read; with no row the four connection values stay
            // empty, so the settings panel is shown instead of the controls.
            DataTable DT_Settings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strQuery, myConnection);

            string oauth = "";
            string apiurl = "";
            string key = "";
            string secret = "";
            string profile = "Public";
            bool ssepa_enabled = false;

            if (DT_Settings.Rows.Count > 0)
            {
                apiurl = DT_Settings.Rows[0]["ApiUrl"].ToString();
                oauth = DT_Settings.Rows[0]["OauthUrl"].ToString();
                key = DT_Settings.Rows[0]["ClientKey"].ToString();
                secret = DT_Settings.Rows[0]["ClientSecret"].ToString();
                ssepa_enabled = Convert.ToBoolean(DT_Settings.Rows[0]["IsSpecialEdEnabled"]);
            }

            // Any empty URL, key or secret hides the controls and asks the user to fill in the
            // settings; in that case the students, events and attendance switches are not loaded
            // at all.
            if (apiurl == "" || oauth == "" || key == "" || secret == "" || profile == "")
            {
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";

                pnl_ralvobex_settings.Visible = true;
                pnl_controls.Visible = false;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;
                hdn_profile.Value = profile;
                hdn_ssepa_enabled.Value = ssepa_enabled.ToString();
                // LoadStudents binds nothing to the combo box; it only queries and returns the
                // first StudentID, or empty. The combo's items come from wc_student_ItemsRequested
                // as the user types.
                string lo_defaultID = LoadStudents();
                // No item is preselected, so the combo box starts empty even when a first student
                // ID was found.
                wc_students.SelectedIndex = -1;    
                EnableDisableUpdateButton();
                wc_students.Focus();

                // The default "Summary" applies when the preference has never been set.
                hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
                update_panel_export_info.Update();

                BindRalvoBexEvents(myConnection);

                DataTable lo_DT_BldgSettings = ralvobex_zenretix.LoadBuildingSettingsCache(lo_YearXXYY, myConnection);

                string policy_filter = "SettingName = 'RalvoBex_Building_StudentSchoolAttendance'";
                string sectionPolicy_filter = "SettingName = 'RalvoBex_Building_StudentSectionAttendance'";
                // The building settings rows are filtered by SettingName to get the school and
                // section attendance switches; each Value is text holding an integer.
                DataRow[] schoolAttendancePolicies = lo_DT_BldgSettings.Select(policy_filter);
                DataRow[] sectionAttendancePolicies = lo_DT_BldgSettings.Select(sectionPolicy_filter);
                bool showAttendanceCheckbox = false;
                bool displayAttendanceToolTip = false;
                int enabledSchoolCount = 0;
                int disabledSchoolCount = 0; 
                foreach (DataRow row in schoolAttendancePolicies)
                {
                    // Value is parsed as an integer and then as a bool, so "1" or any nonzero
                    // number counts as enabled, "0" as disabled, and non-numeric text throws.
                    bool isEnabled = Convert.ToBoolean(Convert.ToInt32(row["Value"].ToString()));
                    if (isEnabled)
                    {
                        showAttendanceCheckbox = true;
                        enabledSchoolCount = enabledSchoolCount + 1;
                    }
                    else
                    {
                        disabledSchoolCount = disabledSchoolCount + 1;
                    }
                }

                // The tooltip is needed only when the switches are mixed: for Values 1, 0, 1 the
                // enabled count is 2 and the disabled count is 1, so it is true; when all are 1 it
                // stays false.
                displayAttendanceToolTip = (disabledSchoolCount >= 1 && enabledSchoolCount >= 1) ? true : false;

                // The counters are reset so the section switches are judged on their own; the
                // tooltip flag is then ORed with the result for the school switches.
                enabledSchoolCount = 0;
                disabledSchoolCount = 0;
                
                foreach (DataRow row in sectionAttendancePolicies)
                {
                    bool isEnabled = Convert.ToBoolean(Convert.ToInt32(row["Value"].ToString()));
                    if (isEnabled)
                    {
                        showAttendanceCheckbox = true;
                        enabledSchoolCount = enabledSchoolCount + 1;
                    }
                    else
                    {
                        disabledSchoolCount = disabledSchoolCount + 1;
                    }
                }

                displayAttendanceToolTip = ((disabledSchoolCount >= 1 && enabledSchoolCount >= 1) ? true : false) || displayAttendanceToolTip;

                // The checkbox shows if any single switch of either kind is enabled; with no
                // matching rows at all it stays hidden.
                cb_include_attendance_events.Visible = showAttendanceCheckbox;
                cb_include_attendance_events.ToolTip = displayAttendanceToolTip ? "Only Attendance for enabled schools will be updated" : "";
            }
        }
    }
    /// <summary>
    /// Sets button state from the current text and flags, so it must run after any handler that
    /// changes the state id, the state-reporting flag or the delete checkbox. Example: with a state
    /// id filled in, an empty flag and deletes unchecked, the plain send button is enabled but the
    /// background send is not, and the not-reportable label shows.
    /// </summary>
    protected void EnableDisableUpdateButton()
    {
        string str_state_id = txt_state_id.Text;
        btn_RalvoBex_send_student.Enabled = (str_state_id != "");
        btn_RalvoBex_send_student_bkg.Enabled =
            (
                (str_state_id != "" && hdn_IsIncludeInStateReporting.Value == "True") ||
                (str_state_id != "" && cb_do_deletes.Checked)
            );
        lbl_Not_state_reportable.Visible = (hdn_IsIncludeInStateReporting.Value != "True");
    }
    /// <summary>
    /// Queries the student list for the fixed selection "All": it uses the district or the building
    /// query depending on the login, falls back to the grade 98 list when that returns no rows, and
    /// returns the first StudentID, or empty when every query comes back empty.
    /// </summary>
    protected string LoadStudents()
    {

        string select = "All";
        DataTable DT_Students = new DataTable();
        bool showAdults = true;
        bool activestudent = true;
        bool IsIncludeInStateReporting = true;
        switch (select)
        {
            case "All":
                activestudent = true;
                IsIncludeInStateReporting = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesDistrict(showAdults, activestudent, IsIncludeInStateReporting);
                }
                else
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesBuilding(showAdults, activestudent, IsIncludeInStateReporting);
                }
                // Grade 98 is the list the code marks as adults; false is passed as the second
                // argument here.
                if (DT_Students.Rows.Count == 0)
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesByGrade("98", false); //98 adults
                }
                break;
            case "All Active":
                activestudent = true;
                IsIncludeInStateReporting = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesDistrict(showAdults, activestudent, IsIncludeInStateReporting);
                }
                else
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesBuilding(showAdults, activestudent, IsIncludeInStateReporting);
                }
                if (DT_Students.Rows.Count == 0)
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesByGrade("98", false); //98 adults
                    if(DT_Students.Rows.Count == 0)
                    {
                        activestudent = true;
                        IsIncludeInStateReporting = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            DT_Students = NorleTro.Student.LoadStudentNamesDistrict(showAdults, activestudent, IsIncludeInStateReporting);
                        }
                        else
                        {
                            DT_Students = NorleTro.Student.LoadStudentNamesBuilding(showAdults, activestudent, IsIncludeInStateReporting);
                        }
                    }
                }
                break;
            case "All Inactive":
                activestudent = false;
                IsIncludeInStateReporting = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesDistrict(showAdults, activestudent, IsIncludeInStateReporting);
                }
                else
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesBuilding(showAdults, activestudent, IsIncludeInStateReporting);
                }
                if (DT_Students.Rows.Count == 0)
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesByGrade("98", false); //98 adults
                    if (DT_Students.Rows.Count == 0)
                    {
                        activestudent = true;
                        IsIncludeInStateReporting = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            DT_Students = NorleTro.Student.LoadStudentNamesDistrict(showAdults, activestudent, IsIncludeInStateReporting);
                        }
                        else
                        {
                            DT_Students = NorleTro.Student.LoadStudentNamesBuilding(showAdults, activestudent, IsIncludeInStateReporting);
                        }
                    }
                }
                break;
            default:
                activestudent = true;
                if (select == "Adults")
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesByGrade("98", false); //98 adults
                }
                else
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesByGrade(select, activestudent);
                }
                break;
        }
        update_panel_export_info.Update();
        if (DT_Students.Rows.Count > 0)
        {
            // Only the first row's StudentID is returned; which row that is depends on the query's
            // row order.
            return DT_Students.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    }
    /// <summary>
    /// Uses the same query choices as the parameterless overload, but passes the SQL limit clause
    /// and search text through and returns the whole table instead of one ID. In the "All Active"
    /// and "All Inactive" cases it falls back only to the grade 98 list, and that fallback call
    /// receives neither the limit nor the search text.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable DT_Students = new DataTable();
        bool showAdults = true;
        bool activestudent = true;
        bool IsIncludeInStateReporting = true;
        switch (grade)
        {
            case "All":
                activestudent = true;
                IsIncludeInStateReporting = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesDistrict(showAdults, limit, expression, activestudent, IsIncludeInStateReporting);
                }
                else
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesBuilding(showAdults, limit, expression, activestudent, IsIncludeInStateReporting);
                }
                if (DT_Students.Rows.Count == 0)
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesByGrade("98", false); //98 adults
                }
                break;
            case "All Active":
                activestudent = true;
                IsIncludeInStateReporting = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesDistrict(showAdults, limit, expression, activestudent, IsIncludeInStateReporting);
                }
                else
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesBuilding(showAdults, limit, expression, activestudent, IsIncludeInStateReporting);
                }
                if (DT_Students.Rows.Count == 0)
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesByGrade("98", false); //98 adults
                }
                break;
            case "All Inactive":
                activestudent = false;
                IsIncludeInStateReporting = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesDistrict(showAdults, limit, expression, activestudent, IsIncludeInStateReporting);
                }
                else
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesBuilding(showAdults, limit, expression, activestudent, IsIncludeInStateReporting);
                }
                if (DT_Students.Rows.Count == 0)
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesByGrade("98", false); //98 adults
                }
                break;
            default:
                activestudent = true;
                if (grade == "Adults")
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesByGrade("98", false); //98 adults
                }
                else
                {
                    DT_Students = NorleTro.Student.LoadStudentNamesByGrade(grade, activestudent);
                }
                break;
        }
        return DT_Students;
    }
    /// <summary>
    /// Runs when the combo box asks for items as the user types: e.Text is passed through
    /// StringCleaner and searched across all students, capped by the literal clause "LIMIT 150".
    /// Each item shows FullName and carries StudentID, and wc_students_ItemDataBound disables the
    /// items not flagged for state reporting.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + ((short)150).ToString();
        DataTable students = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), "All");
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = students;
        wc_students.DataBind();
    }
    /// <summary>
    /// Selecting a student fills both id boxes. The state id lookup by student number only decides
    /// whether to go on; the reference number is then found by StudentID, and the state id box is
    /// refilled from that reference number for the current year and the building's licensed state.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string selected_stu_num = wc_students.SelectedValue;
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short lo_schoolYrShortXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string lo_YearXXYY = string.Format("{0:00}{1:00}", lo_schoolYrShortXX % 100, (lo_schoolYrShortXX + 1) % 100);
        if (selected_stu_num != "")
        {
            string stateid = DalmeVia.Utilities.GetStateIdFromStudentNum(selected_stu_num, "NE");
            if (stateid != "")
            {
                txt_stu_ref_num.Text = GetStuRefNumFromStudentNumber(selected_stu_num);
                SetStudentNameAndGradeFromStuRefNum();
                string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
                txt_state_id.Text = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, txt_stu_ref_num.Text, lo_YearXXYY, state);
                SetStudentNameAndGradeFromStateId();
                SetDatabaseBuildingNumberFromStateID();
                // Saves the pair so that the next fresh load of the page restores this student
                // through Load_RalvoBex_Prefs.
                Save_RalvoBex_Prefs();
                // The search text is cleared so the next search in the combo box starts empty.
                wc_students.Text = "";
                wc_students.Focus();
            }
            else
            {
                // With no state id, the user is alerted and every box, label and the
                // state-reporting flag is cleared, so EnableDisableUpdateButton below disables
                // both send buttons.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('No state id for this student.'); </script>",false);
                wc_students.Text = "";
                wc_students.SelectedIndex = -1;      
                txt_state_id.Text = "";
                SetStudentNameAndGradeFromStateId();
                txt_stu_ref_num.Text = "";
                SetStudentNameAndGradeFromStuRefNum();
            } 
        }
        else
        {
            wc_students.Focus();
        }
        EnableDisableUpdateButton();
        wc_students.Focus();
        update_panel_export_info.Update();

    }
    /// <summary>
    /// Typing a state id drives the rest: the name label and the state-reporting flag are set from
    /// it first, then the reference number and the database building number are looked up from it
    /// for the current year, and the reference label follows. An unknown state id leaves the labels
    /// empty, and the boxes hold whatever the lookups return.
    /// </summary>
    protected void txt_state_id_text_changed(object sender, EventArgs e)
    {
        SetStudentNameAndGradeFromStateId();
        //search for stu_ref_num using state_id and existing YearXXYY;
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short lo_schoolYrShortXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string lo_YearXXYY = string.Format("{0:00}{1:00}", lo_schoolYrShortXX % 100, (lo_schoolYrShortXX + 1) % 100);
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        txt_stu_ref_num.Text = DalmeVia.Utilities.GetRefNumFromStateId(myConnection, txt_state_id.Text, state, lo_YearXXYY);
        txt_database_building_number.Text = NorleTro.Student.GetDatabaseBuildingNumFromStuRefNum(myConnection, txt_stu_ref_num.Text, lo_YearXXYY);
        SetStudentNameAndGradeFromStuRefNum();
        EnableDisableUpdateButton();
        update_panel_export_info.Update();
    }
    /// <summary>
    /// Runs one query with one bound parameter, so the value is never spliced into the SQL text.
    /// DbDataAdapter.Fill opens a closed connection itself and closes it again, so callers may pass
    /// a new, unopened connection, as they do here; the using blocks dispose the command and the
    /// adapter but not the connection.
    /// </summary>
    private static DataTable RunQueryWithParameter(MySqlConnection myConnection, string strQuery, string parameterName, string parameterValue)
    {
        DataTable records = new DataTable();
        using (MySqlCommand cmd = new MySqlCommand(strQuery, myConnection))
        {
            cmd.Parameters.AddWithValue(parameterName, parameterValue);
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
            {
                adapter.Fill(records);
            }
        }
        return records;
    }
    /// <summary>
    /// Maps a StudentID to its StuRefNum in the current year's Students table; an empty input skips
    /// the query, and an unmatched ID returns an empty string.
    /// </summary>
    protected string GetStuRefNumFromStudentNumber(string stuNum)
    {
        string students = SqlTableDefinitions.GetAYearTablename("Students");
        string stu_num = "";

        if (stuNum != "")
        {
            string strQuery = "Select s.StuRefNum " +
                " FROM " + students + " s " +
                " WHERE s.StudentID = @stuNum;";
            DataTable records = RunQueryWithParameter(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), strQuery, "@stuNum", stuNum);
            if (records.Rows.Count > 0)
            {
                stu_num = records.Rows[0]["StuRefNum"].ToString();
            }
        }
        return stu_num;
    }
    /// <summary>
    /// Refreshes the database building number box from the reference number box, so the reference
    /// number must already be set; callers run it after the reference lookups.
    /// </summary>
    protected void SetDatabaseBuildingNumberFromStateID()
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short lo_schoolYrShortXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string lo_YearXXYY = string.Format("{0:00}{1:00}", lo_schoolYrShortXX % 100, (lo_schoolYrShortXX + 1) % 100);
        //get db bldg number for this student
        txt_database_building_number.Text = NorleTro.Student.GetDatabaseBuildingNumFromStuRefNum(myConnection, txt_stu_ref_num.Text, lo_YearXXYY);
    }
    /// <summary>
    /// Finds the student by state id, using the column name and optional join that getStateIDColumn
    /// gives for "NE", and writes "Last, First  Grade: G" to its label. It also sets
    /// hdn_IsIncludeInStateReporting from the same row, or clears it when the box is empty or no
    /// row matches; that flag is what gates the background send button.
    /// </summary>
    protected void SetStudentNameAndGradeFromStateId()
    {
        string students = SqlTableDefinitions.GetAYearTablename("Students");
        string state_id = txt_state_id.Text;
        string join_for_stateid = "";
        string state_id_column = DalmeVia.Utilities.getStateIDColumn("NE", ref join_for_stateid);
        if (state_id != "")
        {
            // Only the state id value is a parameter; the table name, the join and the column name
            // are concatenated into the SQL text.
            string strQuery = "Select  s.Grade , s.LastName , s.FirstName , s.IsIncludeInStateReporting  FROM "
                                + students + " s " + join_for_stateid
                                + " WHERE " + state_id_column + " = @state_id;";
            DataTable records = RunQueryWithParameter(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), strQuery, "@state_id", state_id);
            if (records.Rows.Count > 0)
            {
                lbl_student_name_for_state_id.Text = records.Rows[0]["LastName"].ToString() +
                                                ", " + records.Rows[0]["FirstName"].ToString() +
                                                "  Grade: " + records.Rows[0]["Grade"].ToString();
                // If several rows share the state id, only the first one sets the label and the
                // flag.
                hdn_IsIncludeInStateReporting.Value = records.Rows[0]["IsIncludeInStateReporting"].ToString();
            }
            else
            {
                lbl_student_name_for_state_id.Text = "";
                hdn_IsIncludeInStateReporting.Value = "";
            }

        }
        else
        {
            lbl_student_name_for_state_id.Text = "";
            hdn_IsIncludeInStateReporting.Value = "";
        }
    }
    /// <summary>
    /// Mirror of txt_state_id_text_changed, driven by the reference number: the state id is looked
    /// up from it, then the state-id query resets the label and the state-reporting flag before the
    /// button state is recomputed.
    /// </summary>
    protected void txt_stu_ref_num_text_changed(object sender, EventArgs e)
    {
        SetStudentNameAndGradeFromStuRefNum();
        //search for stu_ref_num using state_id and existing YearXXYY;
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short lo_schoolYrShortXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string lo_YearXXYY = string.Format("{0:00}{1:00}", lo_schoolYrShortXX % 100, (lo_schoolYrShortXX + 1) % 100);
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        txt_state_id.Text = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, txt_stu_ref_num.Text, lo_YearXXYY, state);
        txt_database_building_number.Text = NorleTro.Student.GetDatabaseBuildingNumFromStuRefNum(myConnection, txt_stu_ref_num.Text, lo_YearXXYY);
        SetStudentNameAndGradeFromStateId();
        EnableDisableUpdateButton();
        update_panel_export_info.Update();
    }
    /// <summary>
    /// Uses the same label format as the state-id lookup but is keyed on StuRefNum, and it leaves
    /// the state-reporting flag untouched.
    /// </summary>
    protected void SetStudentNameAndGradeFromStuRefNum()
    {
        string students = SqlTableDefinitions.GetAYearTablename("Students");
        string stu_ref_num = txt_stu_ref_num.Text;
        if (stu_ref_num != "")
        {
            string strQuery = "Select  s.Grade , s.LastName , s.FirstName " +
                " From " + students + " s " +
                " WHERE s.StuRefNum = @stu_ref_num;";

            DataTable records = RunQueryWithParameter(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), strQuery, "@stu_ref_num", stu_ref_num);
            if (records.Rows.Count > 0)
            {
                lbl_student_name_for_stuRefNum.Text = records.Rows[0]["LastName"].ToString() +
                                                ", " + records.Rows[0]["FirstName"].ToString() +
                                                "  Grade: " + records.Rows[0]["Grade"].ToString();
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
    /// Restores the last student chosen; both values default to empty, in which case Page_Load
    /// skips the lookups.
    /// </summary>
    protected void Load_RalvoBex_Prefs()
    {
        txt_stu_ref_num.Text = PrireTia.Common.LoadPreference("RalvoBex_StuRefNum", "");
        txt_state_id.Text = PrireTia.Common.LoadPreference("RalvoBex_Stateid", "");
    }
    protected void Save_RalvoBex_Prefs()
    {
        PrireTia.Common.SavePreference("RalvoBex_StuRefNum", txt_stu_ref_num.Text);
        PrireTia.Common.SavePreference("RalvoBex_StateId", txt_state_id.Text);
    }
    /// <summary>
    /// Returns from the summary to the controls and drops the stored report data, so printing after
    /// this shows the no-data alert until another send finishes.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
    }
    /// <summary>
    /// Static lookup of a student's DbBuildingNumber by reference number in the given year's
    /// Students table; it returns 0 when no row matches, and the caller supplies the connection.
    /// </summary>
    public static short GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection,string stuRefNum, string yearXXYY)
    {
        short student_database_bulding_number = 0;
        string students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students",yearXXYY);
        string query_studentID = "SELECT s.StuRefNum , s.DbBuildingNumber " +
                                " FROM " + students + " s " +
                                " WHERE s.StuRefNum=@stuRefNum;";
        DataTable DT_student_type_stu_num = RunQueryWithParameter(myConnection, query_studentID, "@stuRefNum", stuRefNum);
        if (DT_student_type_stu_num.Rows.Count > 0)
        {
            student_database_bulding_number = Convert.ToInt16(DT_student_type_stu_num.Rows[0]["DbBuildingNumber"]);
        }
        return student_database_bulding_number;
    }
    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        // Convenience overload that supplies a new connection built from the default connection
        // string.
        return GetEndOfYearDayNumberForBuilding(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), db_bldgNum, yearXXYY);
    }
    /// <summary>
    /// Reads YearCapture from the first row of the building's SysInfo_SchoolData table for the year
    /// and converts it to text; it returns empty when the table has no rows.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {
        string enrollment = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);
        string query_sql = "SELECT s.LineNumber, " +
                            " s.YearCapture" +
                            " FROM " + enrollment + " s;";
        DataTable dt_sql = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(query_sql, myConnection);
        string endOfYearDay = "";
        if (dt_sql.Rows.Count > 0)
        {
            endOfYearDay = Convert.ToString(dt_sql.Rows[0]["YearCapture"]);
        }
        return endOfYearDay;
    }
    /// <summary>
    /// Scans every row and keeps the DayDate of the last row whose DayNumber text equals day_num,
    /// so with duplicate day numbers the later row wins; it returns empty when nothing matches. The
    /// table must have DayNumber and DayDate columns.
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string date_string = "";
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                date_string = dt_days.Rows[i]["DayDate"].ToString();
            }
        }
        return date_string;
    }

    protected void btn_RalvoBex_send_student_Click(object sender, EventArgs e) //Send Student
    {
    }

    //calls worker_The_Task to do the send_Student work and show a progress bar during this process.
    protected void btn_RalvoBex_send_student_bkg_Click(object sender, EventArgs e) //Send Student
    {
        // The worker receives its inputs only through the RunWorker arguments below, and only one
        // state id is sent: the one in the box.
        string profile = hdn_profile.Value;
        string ssepa_Enabled = hdn_ssepa_enabled.Value;
        List<string> state_ids = new List<string>();
        state_ids.Add(txt_state_id.Text);

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short lo_schoolYrShortXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string lo_YearXXYY = string.Format("{0:00}{1:00}", lo_schoolYrShortXX % 100, (lo_schoolYrShortXX + 1) % 100);
        string username = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        bool doDeletes = cb_do_deletes.Checked;
        bool includeAttendanceEvents = cb_include_attendance_events.Checked;

        CancellationTokenSource cts = new CancellationTokenSource();
        GarlaVik.BackgroundWorker_DoubleProgress_withCancel myWorker =
            new GarlaVik.BackgroundWorker_DoubleProgress_withCancel();
        myWorker.DoWork += worker_The_Task;
        // The worker is stored in Session under RalvoBexWorkerThread so that GetProgress and
        // Cancel, which are static and see only the session, can find it; a second send in the
        // same session replaces the stored worker.
        Session["RalvoBexWorkerThread"] = myWorker;
        // Argument positions are fixed. worker_The_Task reads index 0 as the district id, 1 as the
        // connection, 2 as the year (which must stay a boxed short for its cast), 3 as the
        // session, 4 as the user name, 5 as the state, 6 and 7 as the delete and attendance flags,
        // and 8 as the state id list. Reordering here needs the same change there.
        myWorker.RunWorker("A", myConnection, lo_schoolYrShortXX, this.Session, username, state, doDeletes, includeAttendanceEvents, state_ids);
        // Flags that a send has started and resets both progress bars to 0 of 100.
        hdn_check_progress.Value = "1";
        rpb_progress.MaxValue = 100.00;
        rpb_progress.Value = 0.00;
        rpb_progress2.MaxValue = 100.00;
        rpb_progress2.Value = 0.00;
    }
    /// <summary>
    /// Runs on the worker. It unpacks the arguments, writes four header rows to the summary table
    /// (title, blank, the comma-joined state ids, blank), and passes both tables and the progress
    /// values by reference to SyncAllStudents. For a single state id 12345, the third row reads
    /// "State Ids: 12345".
    /// </summary>
    protected void worker_The_Task(ref int progress, ref  string progressmsg, ref int progress2, ref object result, CancellationToken cancellationToken, params object[] arguments)
    {
        string distID = arguments[0].ToString();
        MySqlConnection myConnection = (MySqlConnection)arguments[1];
        short lo_schoolYrShortXX = (short)arguments[2];
        HttpSessionState mysession = (HttpSessionState)arguments[3];
        string username = (string)arguments[4];
        string state = arguments[5].ToString();
        string lo_yearXXYY = String.Format("{0:00}{1:00}", (lo_schoolYrShortXX % 100), ((lo_schoolYrShortXX + 1) % 100));
        bool do_deletes = Convert.ToBoolean(arguments[6]);
        bool include_attendance_events = Convert.ToBoolean(arguments[7]);
        List<string> state_ids = (List<string>)arguments[8];
        // Both tables share one layout from createRalvoBexErrorLogDT, which includes the ERROR
        // column that the header rows fill.
        DataTable dt_errors_summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_errors_detail = Reporting.createRalvoBexErrorLogDT();

        DataRow error_dr1 = dt_errors_summary.NewRow();
        error_dr1["ERROR"] = "RalvoBex Send Students";
        dt_errors_summary.Rows.Add(error_dr1);
        DataRow error_dr2 = dt_errors_summary.NewRow();
        error_dr2["ERROR"] = "";
        dt_errors_summary.Rows.Add(error_dr2);
        DataRow error_dr3 = dt_errors_summary.NewRow();
        error_dr3["ERROR"] = "State Ids: " + String.Join(",",state_ids);
        dt_errors_summary.Rows.Add(error_dr3);
        DataRow error_dr4 = dt_errors_summary.NewRow();
        error_dr4["ERROR"] = "";
        dt_errors_summary.Rows.Add(error_dr4);

        ralvobex_ne.SyncAllStudents(myConnection, lo_yearXXYY, distID, do_deletes, include_attendance_events, true, ref dt_errors_detail, ref dt_errors_summary, ref progress, ref progressmsg, ref progress2, username, cancellationToken, state_ids, -1);

        // These two session keys are the only route from the worker to
        // btn_RalvoBex_send_student_bkg_post_Click. The key names must match the keys read there.
        mysession["ralvobex_UpdateStudent_dt_summary"] = dt_errors_summary;
        mysession["ralvobex_UpdateStudent_dt_detail"] = dt_errors_detail;
    }
    /// <summary>
    /// Page method for progress polling. It reads the worker stored by the send click, so if no
    /// send has started in this session the cast yields null and the first member access throws.
    /// Each call returns a fresh snapshot of both progress values and the message.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static DoubleProgress GetProgress()
    {
        GarlaVik.BackgroundWorker_DoubleProgress_withCancel worker =
            (GarlaVik.BackgroundWorker_DoubleProgress_withCancel)HttpContext.Current.Session["RalvoBexWorkerThread"];

        return new DoubleProgress
        {
            progress = worker.Progress,
            progressmsg = worker.ProgressMsg,
            progress2 = worker.Progress2
        };
    }
    /// <summary>
    /// Plain snapshot returned by both page methods; its three public fields carry the worker's two
    /// progress values and its message.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }
    /// <summary>
    /// Requests cancellation of the session's worker, then returns its progress as it stands at
    /// that moment; the same stored-worker precondition as in GetProgress applies.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static DoubleProgress Cancel()
    {
        GarlaVik.BackgroundWorker_DoubleProgress_withCancel worker =
                (GarlaVik.BackgroundWorker_DoubleProgress_withCancel)HttpContext.Current.Session["RalvoBexWorkerThread"];

        worker.CancelWorker();

        return new DoubleProgress
        {
            progress = worker.Progress,
            progressmsg = worker.ProgressMsg,
            progress2 = worker.Progress2
        };
    }
    /// <summary>
    /// Binds the event repeater using the year table name held in Session currentSQLYear; the
    /// condition " 1=1 " matches every row, and 0 and 1000 are passed as they stand.
    /// </summary>
    protected void BindRalvoBexEvents(MySqlConnection myConnection)
    {
        string YearXXYYTablename = HttpContext.Current.Session["currentSQLYear"].ToString();

        this.rpt_ralvobex_events.DataSource = RalvoBexEvents.LoadRalvoBexEvents(myConnection, YearXXYYTablename, " 1=1 ", 0, 1000);
        this.rpt_ralvobex_events.DataBind();

        update_panel_export_info.Update();
    }

    /// <summary>
    /// Reads the two tables the worker left in Session; if they are absent, the casts give null.
    /// ProcessDetailTableForReporting receives both tables and the DataSet by reference, so what is
    /// bound below is whatever it leaves in them. The report title includes the text of the
    /// state-id name label.
    /// </summary>
    protected void btn_RalvoBex_send_student_bkg_post_Click(object sender, EventArgs e) //Send Student
    {
        string profile = hdn_profile.Value;

        // This local DataSet shadows the view-state property of the same name; it is copied into
        // the property only after processing.
        DataSet ds_pdfData = new DataSet();

        DataTable dt_errors_summary = (DataTable)Session["ralvobex_UpdateStudent_dt_summary"];
        DataTable dt_errors_detail = (DataTable)Session["ralvobex_UpdateStudent_dt_detail"];

        short lo_schoolYrShortXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string lo_XXYY = string.Format("{0:00}{1:00}", (lo_schoolYrShortXX % 100), ((lo_schoolYrShortXX + 1) % 100));
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        Reporting.ProcessDetailTableForReporting(this.hdn_ralvobexReportingPreference.Value, "ADVISER Update Student- Student: " + lbl_student_name_for_state_id.Text, ref dt_errors_detail, ref dt_errors_summary, ref ds_pdfData, lo_XXYY, "Send");

        this.ds_pdfData = ds_pdfData;
        this.rpt_summary.DataSource = dt_errors_summary;
        this.rpt_summary.DataBind();

        this.rpt_details.DataSource = dt_errors_detail;
        this.rpt_details.DataBind();
        // Swaps the controls panel for the summary and rebinds the event list before both update
        // panels are refreshed.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        BindRalvoBexEvents(myConnection);
        update_panel_student.Update();
        up_Main.Update();
    }

    /// <summary>
    /// The resource type, sent JSON and time stamp columns appear only at the Detail level; every
    /// item this handler sees must contain all three controls, since a null from FindControl would
    /// throw here.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        e.Item.FindControl("col_resource_type").Visible = this.hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_json_sent").Visible = this.hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_time_stamp").Visible = this.hdn_ralvobexReportingPreference.Value == "Detail";
    }

    /// <summary>
    /// Items whose IsIncludeInStateReporting is false stay listed but cannot be chosen; the data
    /// source must carry that column, and a DBNull value makes Convert.ToBoolean throw.
    /// </summary>
    protected void wc_students_ItemDataBound(object sender, RadComboBoxItemEventArgs e)
    {
        DataRowView row = (DataRowView)e.Item.DataItem;
        e.Item.Enabled = Convert.ToBoolean(row["IsIncludeInStateReporting"]);
    }
    /// <summary>
    /// Uses the DataSet kept in view state by the post-send click; without one, or with no tables,
    /// it alerts and stops. Otherwise the detail level selects a detail PDF, a summary PDF or a
    /// JSON file. The PDF names add a suffix to the ADVISER_Update_Student_ prefix, and the JSON
    /// call receives the bare prefix.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short lo_schoolYrShortXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }
        string filename_pattern = "ADVISER_Update_Student_";
        if (this.hdn_ralvobexReportingPreference.Value == "Detail")
        {
            Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, lo_schoolYrShortXX, filename_pattern + "Detail_Report");
        }
        else if (this.hdn_ralvobexReportingPreference.Value == "Summary")
        {
            Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, lo_schoolYrShortXX, filename_pattern + "Summary_Report");
        }
        else if (this.hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            Reporting.CreateDetailJSONFile(ds_pdfData, Session, lo_schoolYrShortXX, filename_pattern);
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }

    /// <summary>
    /// Checking deletes forces attendance events on and locks the checkbox with a read-only style;
    /// unchecking deletes also unchecks attendance and unlocks it, so the attendance choice follows
    /// the delete checkbox either way.
    /// </summary>
    protected void cb_do_deletes_CheckedChanged(object sender, System.EventArgs e)
    {
        bool val = ((CheckBox)sender).Checked;
        if (val)
        {
            cb_include_attendance_events.Checked = val;
            cb_include_attendance_events.Enabled = false;
            cb_include_attendance_events.CssClass = "checkbox_readonly";
            update_panel_export_info.Update();
        }
        else
        {
            cb_include_attendance_events.Checked = val;
            cb_include_attendance_events.Enabled = true;
            cb_include_attendance_events.CssClass = "checkbox";
            update_panel_export_info.Update();
        }
    }
}
