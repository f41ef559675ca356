/*
 * Lets a user pick one student and delete that student's resources from the RalvoBex exchange
 * through ralvobex_ne.DeleteAllStudentRalvoBexResources, then shows a result summary that can be
 * printed or exported. Three inputs identify the student: the combo box, the state ID box and the
 * reference-number box. Each of their handlers looks up the other values and refreshes the
 * name-and-grade labels and the database building number. The delete handler stores the report
 * DataSet in ViewState so a later postback from the print button can hand it to Reporting. Every
 * handler works out the school-year string from Session["schoolSpecsYear"] in the same way, so
 * each one depends on that session value being set.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.Common;
using TelmeLio;
using PrireTia;
using BririVio;
using NorleTro;
using DalmeVia;
using MySql.Data.MySqlClient;
using MelbeLix.Sdk.Common;
using Telerik.Web.UI;
using Lic;
using MelbeLix.Sdk.Common.Model;
using System.Configuration;
using SolviVex;
using GalmeNia;
using ZENRETIXMenus;
using DataManagementApi = MelbeLix.Sdk.Client.DataManagementApi;
using IxteZa;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel.Design.Serialization;

/// <summary>
/// Web Forms page that deletes one student's resources from the RalvoBex exchange, then shows a
/// summary that can be printed as PDF or exported as JSON. The student is chosen by name in the
/// combo box, by state ID or by reference number, and each entry refills the other two fields.
/// </summary>
public class NE_ADVISER_Delete_Student : Page
    {
        /// <summary>
        /// Holds the RalvoBex report detail level loaded on first load, defaulting to "Summary";
        /// the delete, item-bound and print handlers all read it back from this field rather than
        /// querying the preference again.
        /// </summary>
        protected HiddenField hdn_ralvobexReportingPreference;
        protected progress Progress1;
        protected Panel pnl_precertification;
        protected Label Label3;
        protected Panel pnl_controls;
        protected UpdatePanel update_panel_export_info;
        /// <summary>
        /// Stores IsSpecialEdEnabled as bool.ToString(), so it is either "True" or "False"; the
        /// delete handler compares it with the exact string "True" to show the special-education
        /// repeaters.
        /// </summary>
        protected HiddenField hdn_ssepa_enabled;
        protected HiddenField hdn_sturefnum;
        protected Label lbl_delete_student_note;
        protected Label lbl_ralvobex_delete_student;
        protected RadComboBox wc_students;
        protected Label lblstate_id;
        protected TextBox txt_state_id;
        protected Label lbl_student_name_for_state_id;
        protected Label lbl_stu_ref_num;
        protected TextBox txt_stu_ref_num;
        protected TextBox txt_database_building_number;
        protected Label lbl_student_name_for_stuRefNum;
        protected Button btn_ralvobex_delete_student;
        protected Panel pnl_summary;
        protected UpdatePanel update_panel_student;
        protected Button btn_summary_print;
        protected Button btn_summary_cancel;
        protected Panel pnl_summary_detail;
        protected Label lbl_summary;
        protected Repeater rpt_summary;
        protected Label lbl_details;
        protected Repeater rpt_details;
        protected Label lbl_students;
        protected Repeater rpt_students;
        protected Label lbl_seod;
        protected Repeater rpt_seod;
        protected Label lbl_seora;
        protected Repeater rpt_seora;
        protected Label lbl_ssa;
        protected Repeater rpt_ssa;
        protected Label lbl_ssepa;
        protected Repeater rpt_ssepa;
        protected Label lbl_spa_ce;
        protected Repeater rpt_spa_ce;
        protected Label lbl_spa_t1;
        protected Repeater rpt_spa_t1;
        protected Label lbl_spa_el;
        protected Repeater rpt_spa_el;
        protected Label lbl_spa_homeless;
        protected Repeater rpt_spa_homeless;
        protected Label lbl_ssfspa;
        protected Repeater rpt_ssfspa;
        protected Label lbl_slipa;
        protected Repeater rpt_slipa;
        protected Label lbl_spa;
        protected Repeater rpt_spa;
        protected Label lbl_stu_sect_assoc;
        protected Repeater rpt_stu_sect_assoc;
        protected Label lbl_student_grades_summary;
        protected Repeater rpt_student_grades_summary;
        protected Label lbl_stu_academic_record_summary;
        protected Repeater rpt_stu_academic_record_summary;

        /// <summary>
        /// Backed by ViewState, so the value survives postbacks of this page only; an unset entry
        /// reads as an empty string rather than null.
        /// </summary>
        public string pStuRefNum {
            get
            {

                string s = (string)ViewState["StuRefNum"];
                if (s != null)
                {
                    return s;
                }

                return string.Empty;
            }
            set
            {
                ViewState["StuRefNum"] = value;
            }
        }

        /// <summary>
        /// The report DataSet built by the delete handler is kept in ViewState so the separate
        /// print postback can reach it; cancelling sets it to null, which makes the print handler
        /// show its no-data alert.
        /// </summary>
        private DataSet ds_pdfData { get { return (DataSet)ViewState["ds_pdfData"]; } set { ViewState["ds_pdfData"] = value; } }

        /// <summary>
        /// On every request it registers the full-postback buttons and checks privilege; only on
        /// the first request does it set up panels, restore the saved student, check the RalvoBex
        /// integration settings and load preferences.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // These three buttons are registered so their clicks cause full postbacks instead of
            // asynchronous UpdatePanel postbacks.
            ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
            scriptManager.RegisterPostBackControl(this.btn_ralvobex_delete_student);
            scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
            scriptManager.RegisterPostBackControl(this.btn_summary_print);

            // Response.Redirect with a single argument ends the response, so nothing below runs
            // for a user who lacks privilege 7.
            if (!CurrentUserSettings.GetCurrentUserPriv(7)) { HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); }

            if (!Page.IsPostBack)
            {
                // The two panels are opposites: the pre-certification panel shows until the year
                // is certified, after which the controls show; pnl_controls can still be hidden
                // further down if the RalvoBex settings are incomplete.
                Int16 this_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                pnl_precertification.Visible = !Certification.IsNebraskaCertified(this_year);
                pnl_controls.Visible = Certification.IsNebraskaCertified(this_year);

                // Restores the state ID and reference number saved by the last successful
                // combo-box selection; the labels and building number are then rebuilt from these
                // restored values only when a state ID came back.
                Load_WiRalvoBex_Prefs();
                if (txt_state_id.Text != "")
                {
                    SetStudentNameAndGradeFromStateId();
                    SetStudentNameAndGradeFromStuRefNum();
                    SetDatabaseBuildingNumberFromStateID();
                }

                wc_students.Enabled = true;
                MySqlConnection _conn = new MySqlConnection(DataAccess.ConnectionString());
                // Builds the two-digit year pair used in year-specific table names, e.g. 2024
                // gives 24 and 25, formatted as "2425"; 2099 gives "9900" because (2099 + 1) % 100
                // is 0.
                string thisyear_string_update = string.Format("{0:00}{1:00}", this_year % 100, (this_year + 1) % 100);

                string tablename_integration_update = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", thisyear_string_update);
                // Reads the enabled NE vendor row from that year's Integrations table; only the
                // first returned row is used below.
                DataTable dt_update = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM "
                    + tablename_integration_update + " WHERE IsEnabled=1 AND VendorID=" + Convert.ToInt32(RalvoBexVendors.RalvoBexVendorId.NE) + ";", _conn);
                string oauthURL = "";
                string apiURL = "";
                string clientKey = "";
                string clientSecret = "";
                bool IsSpecialEdEnabled = false;

                // If no enabled row exists, all four strings stay empty and the check below hides
                // the controls.
                if (dt_update.Rows.Count > 0)
                {
                    apiURL = dt_update.Rows[0]["ApiUrl"].ToString();
                    oauthURL = dt_update.Rows[0]["OauthUrl"].ToString();
                    clientKey = dt_update.Rows[0]["ClientKey"].ToString();
                    clientSecret = dt_update.Rows[0]["ClientSecret"].ToString();
                    IsSpecialEdEnabled = Convert.ToBoolean(dt_update.Rows[0]["IsSpecialEdEnabled"]);
                }

                // Any one empty connection value is enough to hide the controls and point the user
                // to the administrator settings.
                if (apiURL == "" || oauthURL == "" || clientKey == "" || clientSecret == "")
                {
                    lbl_delete_student_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                    pnl_controls.Visible = false;
                }

                // Written even when the integration row was missing, in which case it holds
                // "False".
                hdn_ssepa_enabled.Value = IsSpecialEdEnabled.ToString();

                // LoadStudents() does not bind the combo box; the box is filled on demand by
                // wc_student_ItemsRequested, and the selection is cleared so no student starts
                // selected.
                LoadStudents();
                wc_students.SelectedIndex = -1;

                EnableDisableDeleteButton();

                // A preference value other than "Detail", "Summary" or "OnlyJSON" makes the print
                // handler alert the user instead of producing a report.
                hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", _conn);

                wc_students.Focus();
            }
        }

        /// <summary>
        /// The delete button is usable only while the state ID box has text; every handler that
        /// changes that box calls this method afterwards.
        /// </summary>
        protected void EnableDisableDeleteButton()
        {
            string state_id = txt_state_id.Text;
            btn_ralvobex_delete_student.Enabled = state_id != "";

        }

        /// <summary>
        /// Returns at most the row for one StudentID with FullName built as "Last, First Middle";
        /// IFNULL turns a missing middle name into an empty string, so such a name ends in a
        /// trailing space.
        /// </summary>
        protected DataTable LoadStudentInfoByID(string StudentID)
        {
            string tablename_stu = SqlTableDefinitions.GetAYearTablename("Students");

            // An empty ID is replaced by "0" so the parameterized query is always given a value.
            if (StudentID == "") { StudentID = "0"; }

            DataTable dt_student = new DataTable();
            using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
            using (MySqlCommand cmd = new MySqlCommand("SELECT s.StudentID " +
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
              " FROM " + tablename_stu + " s " +
              " WHERE s.StudentID = @student_id;", conn))
            {
                cmd.Parameters.AddWithValue("@student_id", StudentID);
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd)) { da.Fill(dt_student); }
            }

            return dt_student;
        }

        /// <summary>
        /// Because grade is fixed to "All" just below, only the "All" case of the switch runs: it
        /// loads district or building names depending on the login, falls back to grade "98" when
        /// that finds nothing, refreshes the export panel and returns the first StudentID, or an
        /// empty string if there are none.
        /// </summary>
        protected string LoadStudents()
        {
            string grade = "All";
            DataTable dt;
            bool incl_adults = true;
            bool incl_withdrawn = true;
            bool incl_all = true;

            // The other cases repeat the district-or-building load with different withdrawn and
            // all flags, and "All Active" and "All Inactive" retry with both flags true when the
            // grade "98" fallback also returns no rows.
            switch (grade)
            {
                case "All":
                    incl_withdrawn = true;
                    incl_all = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(incl_adults, incl_withdrawn, incl_all);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(incl_adults, incl_withdrawn, incl_all);
                    }
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    break;
                case "All Active":
                    incl_withdrawn = true;
                    incl_all = false;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(incl_adults, incl_withdrawn, incl_all);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(incl_adults, incl_withdrawn, incl_all);
                    }
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    if (dt.Rows.Count == 0)
                    {
                        incl_withdrawn = true;
                        incl_all = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = Student.LoadStudentNamesDistrict(incl_adults, incl_withdrawn, incl_all);
                        }
                        else
                        {
                            dt = Student.LoadStudentNamesBuilding(incl_adults, incl_withdrawn, incl_all);
                        }
                    }
                    break;
                case "All Inactive":
                    incl_withdrawn = false;
                    incl_all = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(incl_adults, incl_withdrawn, incl_all);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(incl_adults, incl_withdrawn, incl_all);
                    }
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    if (dt.Rows.Count == 0)
                    {
                        incl_withdrawn = true;
                        incl_all = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = Student.LoadStudentNamesDistrict(incl_adults, incl_withdrawn, incl_all);
                        }
                        else
                        {
                            dt = Student.LoadStudentNamesBuilding(incl_adults, incl_withdrawn, incl_all);
                        }
                    }
                    break;
                case "Adults":
                    incl_withdrawn = false;
                    dt = Student.LoadStudentNamesByGrade("98", false);
                    break;
                default:
                    incl_withdrawn = true;
                    dt = Student.LoadStudentNamesByGrade(grade, incl_withdrawn);
                    break;
            }

            // Refreshes update_panel_export_info so its contents are re-rendered during an
            // asynchronous postback.
            update_panel_export_info.Update();

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["StudentID"].ToString();
            }
            else { return ""; }
        }

        /// <summary>
        /// Filtered version used by the combo box: limit and expression are passed through to the
        /// district or building loaders, and grade picks the same cases as the overload above.
        /// </summary>
        protected DataTable LoadStudents(string limit, string expression, string grade)
        {
            DataTable dt = new DataTable();
            bool incl_adults = true;
            bool incl_withdrawn = true;
            bool incl_all = true;

            switch (grade)
            {
                case "All":
                    incl_withdrawn = true;
                    incl_all = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(incl_adults, limit, expression, incl_withdrawn, incl_all);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(incl_adults, limit, expression, incl_withdrawn, incl_all);
                    }
                    // The grade "98" fallback takes neither limit nor expression, so when the
                    // filtered search finds nothing it returns that whole list regardless of the
                    // typed text.
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    break;
                case "All Active":
                    incl_withdrawn = true;
                    incl_all = false;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(incl_adults, limit, expression, incl_withdrawn, incl_all);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(incl_adults, limit, expression, incl_withdrawn, incl_all);
                    }
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    break;
                case "All Inactive":
                    incl_withdrawn = false;
                    incl_all = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(incl_adults, limit, expression, incl_withdrawn, incl_all);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(incl_adults, limit, expression, incl_withdrawn, incl_all);
                    }
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    break;
                case "Adults":
                    incl_withdrawn = false;
                    dt = Student.LoadStudentNamesByGrade("98", false);
                    break;
                default:
                    incl_withdrawn = true;
                    dt = Student.LoadStudentNamesByGrade(grade, incl_withdrawn);
                    break;
            }

            return dt;
        }

        /// <summary>
        /// Telerik load-on-demand handler: e.Text is what the user has typed so far, and each
        /// request rebinds the combo box with FullName shown and StudentID as the value.
        /// </summary>
        protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            // Produces the literal SQL clause "LIMIT 150", capping each on-demand list at 150
            // students.
            string limit = "LIMIT " + 150.ToString();

            DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), "All");
            wc_students.DataTextField = "FullName";
            wc_students.DataValueField = "StudentID";
            wc_students.DataSource = dt;
            wc_students.DataBind();
        }

        /// <summary>
        /// SelectedValue is the StudentID bound in wc_student_ItemsRequested; from it the state ID,
        /// reference number, both labels and the building number are filled in that order, because
        /// each later step reads a text box set by an earlier one.
        /// </summary>
        protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            string stu_id = wc_students.SelectedValue;

            MySqlConnection _conn = new MySqlConnection(DataAccess.ConnectionString());
            Int16 this_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string thisyear_string = string.Format("{0:00}{1:00}", this_year % 100, (this_year + 1) % 100);
            string state_code = Lic_Specs.CurrentBuildingSpecs().lic_State;


            //student selection changed
            if (stu_id != "")
            {
                // Students without a NE state ID take the else branch, which clears the fields
                // instead of filling them.
                string state_id = Utilities.GetStateIdFromStudentNum(stu_id, "NE");
                if (state_id != "" )
                {
                    txt_state_id.Text = state_id;
                    SetStudentNameAndGradeFromStateId();

                    // Note the argument order here is state ID then state code then year, while
                    // GetStateIdFromRefNum takes year before state code.
                    txt_stu_ref_num.Text = Utilities.GetRefNumFromStateId(_conn, txt_state_id.Text, state_code, thisyear_string);
                    SetStudentNameAndGradeFromStuRefNum();
                    SetDatabaseBuildingNumberFromStateID();

                    // Saving happens only after a successful selection, so the next first load of
                    // the page restores this student; the text-box handlers do not save.
                    Save_WiRalvoBex_Prefs();
                    wc_students.Text = "";
                    wc_students.Focus();
                }
                else
                {
                    // Warns in the browser and clears the combo box, both ID boxes and both name
                    // labels; the delete button is then disabled by EnableDisableDeleteButton
                    // below.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('No state id for this student.'); </script>", false);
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


            EnableDisableDeleteButton();

            wc_students.Focus();
        }


        /// <summary>
        /// Typing a state ID refreshes its label, then derives the reference number from it; only
        /// when a reference number is found are the building number and the reference-number label
        /// refreshed.
        /// </summary>
        protected void txt_state_id_text_changed(object sender, EventArgs e)
        {
            SetStudentNameAndGradeFromStateId();

            MySqlConnection _conn = new MySqlConnection(DataAccess.ConnectionString());
            Int16 this_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string thisyear_string = string.Format("{0:00}{1:00}", this_year % 100, (this_year + 1) % 100);
            string stateCode = Lic_Specs.CurrentBuildingSpecs().lic_State;

            // Overwrites whatever was in the reference-number box, with an empty string when the
            // lookup returns one.
            txt_stu_ref_num.Text = Utilities.GetRefNumFromStateId(_conn, txt_state_id.Text, stateCode, thisyear_string);

            if (txt_stu_ref_num.Text != "")
            {
                txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(_conn, txt_stu_ref_num.Text, thisyear_string);
                SetStudentNameAndGradeFromStuRefNum();
            }


            EnableDisableDeleteButton();
        }

        /// <summary>
        /// Despite its name it reads the reference-number box, so it must run after txt_stu_ref_num
        /// has been filled, as both callers ensure.
        /// </summary>
        protected void SetDatabaseBuildingNumberFromStateID()
        {
            MySqlConnection _conn = new MySqlConnection(DataAccess.ConnectionString());
            Int16 this_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string thisyear_string = string.Format("{0:00}{1:00}", this_year % 100, (this_year + 1) % 100);

            txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(_conn, txt_stu_ref_num.Text, thisyear_string);
        }

        /// <summary>
        /// Looks the student up by GeneralStateID in this year's Students table and shows the first
        /// match; an empty box or no match clears the label.
        /// </summary>
        protected void SetStudentNameAndGradeFromStateId()
        {
            string tablename_stu = SqlTableDefinitions.GetAYearTablename("Students");

            string stu_state_id = txt_state_id.Text;
            if (stu_state_id != "")
            {
                DataTable dt_student = new DataTable();
                using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
                using (MySqlCommand cmd = new MySqlCommand(
                        "Select " +
                        " s.Grade " +
                        " , s.LastName " +
                        " , s.FirstName " +
                        " FROM " + tablename_stu + " s " +
                        " WHERE s.GeneralStateID = @state_id;", conn))
                {
                    cmd.Parameters.AddWithValue("@state_id", stu_state_id);
                    using (MySqlDataAdapter da = new MySqlDataAdapter(cmd)) { da.Fill(dt_student); }
                }

                if (dt_student.Rows.Count > 0)
                {
                    // Example: a row with LastName "Last", FirstName "First" and Grade "05" gives
                    // "Last, First  Grade: 05", with two spaces before "Grade".
                    lbl_student_name_for_state_id.Text = dt_student.Rows[0]["LastName"].ToString()
                        + ", " + dt_student.Rows[0]["FirstName"].ToString()
                        + "  Grade: " + dt_student.Rows[0]["Grade"].ToString();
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
        /// Reverse of the state-ID handler: the reference number drives the state ID, the building
        /// number and the state-ID label.
        /// </summary>
        protected void txt_stu_ref_num_text_changed(object sender, EventArgs e)
        {
            SetStudentNameAndGradeFromStuRefNum();

            MySqlConnection _conn = new MySqlConnection(DataAccess.ConnectionString());
            Int16 this_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string thisyear_string = string.Format("{0:00}{1:00}", this_year % 100, (this_year + 1) % 100);
            string state_code = Lic_Specs.CurrentBuildingSpecs().lic_State;

            // The state ID is replaced even when the lookup returns empty, which then disables the
            // delete button.
            txt_state_id.Text = Utilities.GetStateIdFromRefNum(_conn, txt_stu_ref_num.Text, thisyear_string, state_code);
            txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(_conn, txt_stu_ref_num.Text, thisyear_string);
            SetStudentNameAndGradeFromStateId();

            EnableDisableDeleteButton();
        }

        /// <summary>
        /// Same lookup and label format as SetStudentNameAndGradeFromStateId, but matched on
        /// StuRefNum and written to the reference-number label.
        /// </summary>
        protected void SetStudentNameAndGradeFromStuRefNum()
        {
            string tablename_stu = SqlTableDefinitions.GetAYearTablename("Students");

            string stu_ref_number = txt_stu_ref_num.Text;
            if (stu_ref_number != "")
            {
                DataTable dt_student = new DataTable();
                using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
                using (MySqlCommand cmd = new MySqlCommand(
                        "Select s.Grade " +
                        " , s.LastName " +
                        " , s.FirstName " +
                        " FROM " + tablename_stu + " s " +
                        " WHERE s.StuRefNum = @stu_ref_num;", conn))
                {
                    cmd.Parameters.AddWithValue("@stu_ref_num", stu_ref_number);
                    using (MySqlDataAdapter da = new MySqlDataAdapter(cmd)) { da.Fill(dt_student); }
                }

                if (dt_student.Rows.Count > 0)
                {
                    lbl_student_name_for_stuRefNum.Text = dt_student.Rows[0]["LastName"].ToString()
                        + ", " + dt_student.Rows[0]["FirstName"].ToString()
                        + "  Grade: " + dt_student.Rows[0]["Grade"].ToString();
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
        /// Restores both boxes from user preferences, defaulting each to an empty string when
        /// nothing has been saved.
        /// </summary>
        protected void Load_WiRalvoBex_Prefs()
        {
            txt_stu_ref_num.Text = Common.LoadPreference("NebraskaRalvoBex_StuRefNum", "");
            txt_state_id.Text = Common.LoadPreference("NebraskaRalvoBex_StateId", "");
        }

        /// <summary>
        /// Writes the current contents of both boxes under the same keys Load_WiRalvoBex_Prefs
        /// reads.
        /// </summary>
        protected void Save_WiRalvoBex_Prefs()
        {
            Common.SavePreference("NebraskaRalvoBex_StuRefNum", txt_stu_ref_num.Text);
            Common.SavePreference("NebraskaRalvoBex_StateId", txt_state_id.Text);
        }

        /// <summary>
        /// Switches back from the summary to the input controls and drops the stored report, so a
        /// print attempt after cancelling finds no data.
        /// </summary>
        protected void btn_cancel_summary_Click(object sender, EventArgs e)
        {
            pnl_controls.Visible = true;
            pnl_summary.Visible = false;
            ds_pdfData = null;
        }


        /// <summary>
        /// Builds the RalvoBex configuration, deletes the student's resources, turns the detail log
        /// into a report DataSet for printing, binds the summary and result repeaters, then swaps
        /// the controls panel for the summary panel.
        /// </summary>
        protected void btn_ralvobex_delete_student_Click(object sender, EventArgs e)
        {
            MySqlConnection _conn = new MySqlConnection(DataAccess.ConnectionString());
            Int16 this_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string thisyear_string = string.Format("{0:00}{1:00}", this_year % 100, (this_year + 1) % 100);
            // Casts the session user object directly, so a missing "currUserObject" entry fails
            // here before anything is sent.
            string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            // Either "True" or "False", as written on first load.
            string IsSpecialEdEnabled = hdn_ssepa_enabled.Value;

            // A configuration is built only for years that use RalvoBex version 3. For any other year
            // it stays null, and the alert below stops the deletion before anything is sent.
            MelbeLix.Sdk.Client.Configuration oai_config = null;
            if (ralvobex_zenretix.UseRalvoBexVersion3(thisyear_string) == true)
            {
                oai_config = ralvobex_ne_configuration.GetOpenAPIConfiguration(_conn, thisyear_string, ralvobex_ne_configuration.apiModes.dataManagementApi);
            }

            if (oai_config == null)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
                return;
            }

            // Every table here is created with the same layout from
            // Reporting.createRalvoBexErrorLogDT, which is what lets the pairs below be combined
            // with DataTable.Merge.
            DataTable student = Reporting.createRalvoBexErrorLogDT();
            DataTable port_info = Reporting.createRalvoBexErrorLogDT();
            DataTable discipline = Reporting.createRalvoBexErrorLogDT();
            DataTable course = Reporting.createRalvoBexErrorLogDT();
            DataTable course2 = Reporting.createRalvoBexErrorLogDT();
            DataTable section = Reporting.createRalvoBexErrorLogDT();
            DataTable stu_enrollment = Reporting.createRalvoBexErrorLogDT();
            DataTable staff_info = Reporting.createRalvoBexErrorLogDT();
            DataTable staff_school_association = Reporting.createRalvoBexErrorLogDT();
            DataTable staff_section_association = Reporting.createRalvoBexErrorLogDT();
            DataTable staff_section_association2 = Reporting.createRalvoBexErrorLogDT();
            DataTable spa_ce = Reporting.createRalvoBexErrorLogDT();
            DataTable spa_note = Reporting.createRalvoBexErrorLogDT();
            DataTable spa_lang = Reporting.createRalvoBexErrorLogDT();
            DataTable spa_lgbtq = Reporting.createRalvoBexErrorLogDT();
            DataTable spa_s2114 = Reporting.createRalvoBexErrorLogDT();
            DataTable spa_migrant = Reporting.createRalvoBexErrorLogDT();
            DataTable spa_chrInv = Reporting.createRalvoBexErrorLogDT();
            DataTable spa_foster = Reporting.createRalvoBexErrorLogDT();
            DataTable spa = Reporting.createRalvoBexErrorLogDT();
            DataTable sect_class_period = Reporting.createRalvoBexErrorLogDT();
            DataTable stu_grade = Reporting.createRalvoBexErrorLogDT();
            DataTable stu_academic_record = Reporting.createRalvoBexErrorLogDT();
            DataTable student_language = Reporting.createRalvoBexErrorLogDT();
            DataTable staff_language = Reporting.createRalvoBexErrorLogDT();
            DataTable school_foodservice_staff = Reporting.createRalvoBexErrorLogDT();
            DataTable programs = Reporting.createRalvoBexErrorLogDT();
            DataTable locations = Reporting.createRalvoBexErrorLogDT();
            DataTable class_period = Reporting.createRalvoBexErrorLogDT();
            DataTable detail = Reporting.createRalvoBexErrorLogDT();
            DataTable lea_seas_operational_calendar_ce = Reporting.createRalvoBexErrorLogDT();
            DataTable lea_seas_operational_calendar_t1 = Reporting.createRalvoBexErrorLogDT();
            DataTable staff_extension = Reporting.createRalvoBexErrorLogDT();
            DataTable identity_document = Reporting.createRalvoBexErrorLogDT();
            DataTable course3 = Reporting.createRalvoBexErrorLogDT();
            DataTable learner_program = Reporting.createRalvoBexErrorLogDT();
            DataTable learnerExt = Reporting.createRalvoBexErrorLogDT();

            // Filled by Reporting.ProcessDetailTableForReporting and later kept in ViewState for
            // printing.
            DataSet ds = new DataSet();

            // The first two summary lines name the operation and the student, using the name label
            // as it stands when the button is clicked.
            Reporting.addLineToSummary("ADVISER Delete Student", ref student, true);
            Reporting.addLineToSummary("Student: " + lbl_student_name_for_state_id.Text, ref student, true);

            //run the updates
            string stu_ref_num = txt_stu_ref_num.Text;
            string stu_name = Student.GetStudentNameFromStuRefNum(_conn, stu_ref_num, thisyear_string);
            string stu_state_id = txt_state_id.Text;
            // The state ID box identifies the student to delete, and the name comes from the
            // reference number; detail is passed by ref so the delete call can log its results
            // into it.
            ralvobex_ne.DeleteAllStudentRalvoBexResources(_conn, stu_state_id, stu_name, username, this_year, thisyear_string, ref detail);

            // The reporting preference decides how detail is processed, and the rows it produces
            // go into both the summary table and ds.
            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref detail, ref student, ref ds, thisyear_string, "Send");

            // Stored before any binding, so the print button has data even if a later step throws.
            ds_pdfData = ds;

            //output
            rpt_summary.DataSource = student;
            rpt_summary.DataBind();

            // Version 3 years show only the detail repeater, and every per-resource label and
            // repeater is hidden.
            if (ralvobex_zenretix.UseRalvoBexVersion3(thisyear_string) == true)
            {
                rpt_students.Visible = false;
                lbl_students.Visible = false;

                #region ---------Tables and repeaters------------

                lbl_seod.Visible = false;
                rpt_seod.Visible = false;

                lbl_seora.Visible = false;
                rpt_seora.Visible = false;

                lbl_ssa.Visible = false;
                rpt_ssa.Visible = false;

                lbl_ssepa.Visible = false;
                rpt_ssepa.Visible = false;

                lbl_spa_ce.Visible = false;
                rpt_spa_ce.Visible = false;

                lbl_spa_el.Visible = false;
                rpt_spa_el.Visible = false;

                lbl_spa_homeless.Visible = false;
                rpt_spa_homeless.Visible = false;

                lbl_ssfspa.Visible = false;
                rpt_ssfspa.Visible = false;

                lbl_slipa.Visible = false;
                rpt_slipa.Visible = false;

                lbl_spa.Visible = false;
                rpt_spa.Visible = false;

                lbl_stu_sect_assoc.Visible = false;
                rpt_stu_sect_assoc.Visible = false;

                lbl_student_grades_summary.Visible = false;
                rpt_student_grades_summary.Visible = false;

                lbl_stu_academic_record_summary.Visible = false;
                rpt_stu_academic_record_summary.Visible = false;

                // The detail table bound here is the one filled by the delete call.
                lbl_details.Visible = true;
                rpt_details.Visible = true;
                rpt_details.DataSource = detail;
                rpt_details.DataBind();

                #endregion
            }
            else
            {
                // Other years hide the detail list and bind pairs of tables merged together, each
                // pair feeding one repeater.
                lbl_details.Visible = false;
                rpt_details.Visible = false;

                #region ---------Tables and repeaters------------

                rpt_students.DataSource = port_info;
                rpt_students.DataBind();
                rpt_students.Visible = true;
                lbl_students.Visible = true;

                // DataTable.Merge adds the second table's rows into the first, so discipline keeps
                // growing: it is merged again with port_info for rpt_slipa.
                discipline.Merge(staff_info);
                rpt_seod.DataSource = discipline;
                rpt_seod.DataBind();
                lbl_seod.Visible = true;
                rpt_seod.Visible = true;

                course.Merge(staff_school_association);
                rpt_seora.DataSource = course;
                rpt_seora.DataBind();
                lbl_seora.Visible = true;
                rpt_seora.Visible = true;

                section.Merge(staff_section_association);
                rpt_ssa.DataSource = section;
                rpt_ssa.DataBind();
                lbl_ssa.Visible = true;
                rpt_ssa.Visible = true;

                // The special-education repeaters bind every time but are shown only when the
                // integration flag was "True".
                course2.Merge(staff_section_association2);
                rpt_ssepa.DataSource = course2;
                rpt_ssepa.DataBind();
                lbl_ssepa.Visible = IsSpecialEdEnabled == "True";
                rpt_ssepa.Visible = IsSpecialEdEnabled == "True";

                spa_note.Merge(spa_ce);
                rpt_spa_ce.DataSource = spa_note;
                rpt_spa_ce.DataBind();
                lbl_spa_ce.Visible = true;
                rpt_spa_ce.Visible = true;

                spa_chrInv.Merge(spa_lang);
                rpt_spa_el.DataSource = spa_chrInv;
                rpt_spa_el.DataBind();
                lbl_spa_el.Visible = true;
                rpt_spa_el.Visible = true;

                // Bound without setting visibility, so lbl_spa_t1 and rpt_spa_t1 keep whatever
                // visibility they already had.
                spa.Merge(spa_foster);
                rpt_spa_t1.DataSource = spa;
                rpt_spa_t1.DataBind();

                spa_lgbtq.Merge(spa_s2114);
                rpt_spa_homeless.DataSource = spa_lgbtq;
                rpt_spa_homeless.DataBind();
                lbl_spa_homeless.Visible = true;
                rpt_spa_homeless.Visible = true;

                // course already holds the staff_school_association rows merged for rpt_seora, so
                // rpt_ssfspa shows those rows plus spa_migrant; rpt_seora itself was bound before
                // this second merge.
                course.Merge(spa_migrant);
                rpt_ssfspa.DataSource = course;
                rpt_ssfspa.DataBind();
                lbl_ssfspa.Visible = true;
                rpt_ssfspa.Visible = true;

                // discipline already holds staff_info rows from the rpt_seod merge, so rpt_slipa
                // gets discipline, staff_info and port_info rows together.
                discipline.Merge(port_info);
                rpt_slipa.DataSource = discipline;
                rpt_slipa.DataBind();
                lbl_slipa.Visible = true;
                rpt_slipa.Visible = true;

                stu_enrollment.Merge(stu_grade);
                rpt_spa.DataSource = stu_enrollment;
                rpt_spa.DataBind();
                lbl_spa.Visible = true;
                rpt_spa.Visible = true;

                sect_class_period.Merge(staff_language);
                rpt_stu_sect_assoc.DataSource = sect_class_period;
                rpt_stu_sect_assoc.DataBind();
                lbl_stu_sect_assoc.Visible = IsSpecialEdEnabled == "True";
                rpt_stu_sect_assoc.Visible = IsSpecialEdEnabled == "True";

                school_foodservice_staff.Merge(programs);
                rpt_student_grades_summary.DataSource = school_foodservice_staff;
                rpt_student_grades_summary.DataBind();
                lbl_student_grades_summary.Visible = true;
                rpt_student_grades_summary.Visible = true;

                locations.Merge(class_period);
                rpt_stu_academic_record_summary.DataSource = locations;
                rpt_stu_academic_record_summary.DataBind();
                lbl_stu_academic_record_summary.Visible = true;
                rpt_stu_academic_record_summary.Visible = true;

                #endregion
            }

            pnl_controls.Visible = false;
            pnl_summary.Visible = true;
        }

        /// <summary>
        /// For each bound item, the resource type, JSON sent and time stamp columns are shown only
        /// when the reporting preference is exactly "Detail".
        /// </summary>
        protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            System.Web.UI.Control col_resource_type = e.Item.FindControl("col_resource_type");
            System.Web.UI.Control col_json_sent = e.Item.FindControl("col_json_sent");
            System.Web.UI.Control col_time_stamp = e.Item.FindControl("col_time_stamp");

            // The three controls are looked up by ID inside the item template, so each template
            // bound to this handler must contain all three.
            col_resource_type.Visible = hdn_ralvobexReportingPreference.Value == "Detail";
            col_json_sent.Visible = hdn_ralvobexReportingPreference.Value == "Detail";
            col_time_stamp.Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        }



        /// <summary>
        /// Hands the stored report DataSet to Reporting in the format chosen by the detail-level
        /// preference, or alerts the user when there is no data or no recognised level.
        /// </summary>
        protected void btn_summary_print_Click(object sender, System.EventArgs e)
        {
            Int16 schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // Either cancelling the summary or never running the delete leaves nothing to print.
            if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
                return;
            }

            // File names are this prefix plus "Detail_Report" or "Summary_Report"; the JSON export
            // gets the bare prefix and the session.
            string filePart = "ADVISER_Delete_Student_";
            if (hdn_ralvobexReportingPreference.Value == "Detail")
            {
                Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolSpecsYear, filePart + "Detail_Report");
            }
            else if (hdn_ralvobexReportingPreference.Value == "Summary")
            {
                Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolSpecsYear, filePart + "Summary_Report");
            }
            else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
            {
                // Only the JSON export receives the session, and it is the only branch that does
                // not pass the summary and detail label texts.
                Reporting.CreateDetailJSONFile(ds_pdfData, Session, schoolSpecsYear, filePart);
            }
            else
            {
                // Reached for any value other than the three recognised levels, including an empty
                // preference.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
                return;
            }
        }

    }
