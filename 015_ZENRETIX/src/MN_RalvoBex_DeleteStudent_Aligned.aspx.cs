/*
 * Lets a user pick one student by name search, state id or student reference number, then removes
 * that student's records from the RalvoBex service and shows a printable report of the result. On
 * first load, Page_Load restores the last-used ids from preferences and reads the enabled RalvoBex
 * integration row for the session's school year. It also stores the special-education flag and the
 * report detail level in hidden fields. The name combo box, the two id text boxes and their
 * handlers keep the state id, reference number, building number and name labels in step with each
 * other. btn_ralvobex_delete_student_Click sends the delete, stores the report DataSet in view
 * state and swaps the entry panel for the summary panel, where print reads that DataSet and cancel
 * clears it.
 */
using ralvobex_zenretixLogin;
using PrireTia;
using JMChtml_controls.DataImports;
using GalmeNia;
using SolviVex;
using IxteZa;
using DalmeVia;
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using NorleTro;
using RalvoBex.MN.Sdk.Client;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;

public partial class MN_RalvoBex_DeleteStudent_Aligned : System.Web.UI.Page
{
    /// <summary>
    /// Reference number kept in view state across postbacks; the getter gives an empty string
    /// rather than null until a value has been set.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            if (ViewState["StuRefNum"] != null)
                return ViewState["StuRefNum"].ToString();
            else
                return string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Report DataSet built by the delete handler and kept in view state so that a later print
    /// postback can still reach it; cancel sets it back to null. Reading it before any set yields
    /// null, because the missing view state entry casts to a null DataSet.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering these three buttons as postback controls makes their clicks do a full page
        // postback instead of a partial update-panel refresh.
        ScriptManager sm = ScriptManager.GetCurrent(Page);
        sm.RegisterPostBackControl(btn_ralvobex_delete_student);
        sm.RegisterPostBackControl(btn_summary_cancel);
        sm.RegisterPostBackControl(btn_summary_print);

        // Users for whom GetCurrentUserPriv(7) is false are sent to NotAuth.aspx;
        // Response.Redirect with one argument ends the response, so nothing below runs for them.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
            Response.Redirect("~/NotAuth.aspx");

        if (!Page.IsPostBack)
        {
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // The two panels are opposites: the precertification panel shows when
            // IsRalsavioCertified is false for the session year, the controls panel when it is
            // true.
            pnl_precertification.Visible = !Certification.IsRalsavioCertified(schoolSpecsYear);
            pnl_controls.Visible = Certification.IsRalsavioCertified(schoolSpecsYear);

            // Ids saved by Save_RalvoBex_Prefs on an earlier successful pick are put back into the
            // text boxes first, so the label and building lookups below can run from them; those
            // lookups are skipped when no state id was saved.
            Load_RalvoBex_Prefs();
            if (txt_state_id.Text != "")
            {
                SetStudentNameAndGradeFromStateId();
                SetStudentNameAndGradeFromStuRefNum();
                // SetDatabaseBuildingNumberFromStateID looks the building number up by the
                // reference number text, which Load_RalvoBex_Prefs has already filled, so this
                // call must stay after the preference load.
                SetDatabaseBuildingNumberFromStateID();
            }

            //defaults when first accessing the page
            wc_students.Enabled = true;

            MySqlConnection sqlConn1 = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The school year is written as two two-digit years: schoolSpecsYear 2023 gives 23 and
            // 24, so "2324"; 2099 gives 99 and 0, so "9900". This string picks the year-specific
            // Integrations table.
            string tSchoolYear = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, ((schoolSpecsYear + 1) % 100));
            String sqlTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", tSchoolYear);
            // Only rows with IsEnabled = 1 and VendorID equal to the RalvoBex member of the vendor
            // enum are read.
            DataTable dt_qry = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, ImplementationStatus  FROM " + sqlTable + " WHERE IsEnabled=1 AND VendorID=" + ((int)Common_thread_safe.vendor.RalvoBex).ToString() + ";", sqlConn1);
            
            string oauthUrl = "";
            string apiUrl = "";
            string clientKey = "";
            string clientSecret = "";
            string implementationStatus = "";
            bool ssepaEnabled = false;
            // When several rows match, only the first is used; when none match, every value keeps
            // its empty or false default, which then triggers the settings note below.
            if (dt_qry.Rows.Count > 0)
            {
                apiUrl = dt_qry.Rows[0]["ApiUrl"].ToString();
                oauthUrl = dt_qry.Rows[0]["OauthUrl"].ToString();
                clientKey = dt_qry.Rows[0]["ClientKey"].ToString();
                clientSecret = dt_qry.Rows[0]["ClientSecret"].ToString();
                ssepaEnabled = Convert.ToBoolean(dt_qry.Rows[0]["IsSpecialEdEnabled"]);
                implementationStatus = dt_qry.Rows[0]["ImplementationStatus"].ToString();
            }
            // Any one empty value among the API URL, OAuth URL, client key and client secret hides
            // the controls panel, overriding the certification check above, and shows a note
            // pointing to the Administrator Options page.
            if (apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "")
            {
                lbl_delete_student_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }

            // bool.ToString gives "True" or "False"; the delete handler compares this hidden value
            // with "True" to decide whether the special-education sections are shown.
            hdn_ssepa_enabled.Value = ssepaEnabled.ToString();

            LoadStudents();
            // The combo box starts with nothing selected, and the delete button is enabled only if
            // a state id was restored from preferences.
            wc_students.SelectedIndex = -1;
            EnableDisableDeleteButton();

            // Getting the export preference
            string reportingDetail = Common_thread_safe.LoadKeyValueFromPreference(0,
                                                                                   -1,
                                                                                   "RalvoBexReportDetailLevel",
                                                                                   "Summary",
                                                                                   sqlConn1);

            // The detail level comes from the RalvoBexReportDetailLevel preference, defaulting to
            // "Summary". It decides which columns the detail repeater shows and which output the
            // print handler builds, which knows "Detail", "Summary" and "OnlyJSON".
            hdn_ralvobexReportingPreference.Value = reportingDetail;
            wc_students.Focus();
        }
    }

    /// <summary>
    /// The delete button is enabled exactly when the state id box is non-empty; each path that
    /// changes that box calls this afterwards.
    /// </summary>
    protected void EnableDisableDeleteButton()
    {
        string tStateId = txt_state_id.Text;

        btn_ralvobex_delete_student.Enabled = tStateId != "";
    }

    /// <summary>
    /// Returns the row for one StudentID from the year's Students table, with a built FullName and
    /// the state id column and join that getStateIDColumn gives for "MN" through its ref argument.
    /// </summary>
    protected DataTable LoadStudentInfoByID(string StudentID)
    {
        string tstudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string stateIDJoin = string.Empty;

        string studentStateIDField = Utilities.getStateIDColumn("MN", ref stateIDJoin);

        // An empty id is replaced by "0" so the WHERE clause still holds a quoted value.
        if (StudentID == "")
            StudentID = "0";

        // FullName is "LastName, FirstName MiddleName"; IFNULL turns a null middle name into an
        // empty string, so such a name ends in a space, as in "Last, First ".
        return DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                        "s.StudentID " +
                                                        ", s.StuRefNum " +
                                                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                                                        ", s.LastName " +
                                                        ", s.FirstName " +
                                                        ", s.MiddleName " +
                                                        ", s.SuffixName " +
                                                        ", s.Gender " +
                                                        ", s.DbBuildingNumber " +
                                                        ", s.Grade " +
                                                        ", " + studentStateIDField + " as StateId " +
                                                    " FROM " + tstudentsTableName + " s " +
                                                    stateIDJoin +
                                                    " WHERE s.StudentID = '" + MySqlHelper.EscapeString(StudentID ?? "") + "';");

    }

    /// <summary>
    /// Loads the student name list, with state ids, for the whole district when logged into the
    /// district and for the current building otherwise. Returns the first row's StudentID, or an
    /// empty string when no rows came back.
    /// </summary>
    protected string LoadStudents()
    {
        string GradeSelection = "All";

        DataTable dt_students = new DataTable();
        bool includeStateId = true;
        bool studentsactive = true;
        bool studentsinactive = true;
        switch (GradeSelection)
        {
            case "All":
                studentsactive = true;
                studentsinactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                    dt_students = Student.LoadStudentNamesDistrict(includeStateId, studentsactive, studentsinactive);
                else
                    dt_students = Student.LoadStudentNamesBuilding(includeStateId, studentsactive, studentsinactive);

                // An empty active-and-inactive list is replaced by the grade "98" list loaded with
                // false.
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98", false); //adults
                }
                break;
            case "All Active":
                studentsactive = true;
                studentsinactive = false;

                if (Lic_Specs.LoggedIntoDistrict())
                    dt_students = Student.LoadStudentNamesDistrict(includeStateId, studentsactive, studentsinactive);
                else
                    dt_students = Student.LoadStudentNamesBuilding(includeStateId, studentsactive, studentsinactive);

                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98", false); //adults
                    if (dt_students.Rows.Count == 0)
                    {
                        studentsactive = true;
                        studentsinactive = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                            dt_students = Student.LoadStudentNamesDistrict(includeStateId, studentsactive, studentsinactive);
                        else
                            dt_students = Student.LoadStudentNamesBuilding(includeStateId, studentsactive, studentsinactive);
                    }
                }
                break;
            case "All Inactive":
                studentsactive = false;
                studentsinactive = true;

                if (Lic_Specs.LoggedIntoDistrict())
                    dt_students = Student.LoadStudentNamesDistrict(includeStateId, studentsactive, studentsinactive);
                else
                    dt_students = Student.LoadStudentNamesBuilding(includeStateId, studentsactive, studentsinactive);

                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98", false); //adults
                    if (dt_students.Rows.Count == 0)
                    {
                        studentsactive = true;
                        studentsinactive = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                            dt_students = Student.LoadStudentNamesDistrict(includeStateId, studentsactive, studentsinactive);
                        else
                            dt_students = Student.LoadStudentNamesBuilding(includeStateId, studentsactive, studentsinactive);

                    }
                }
                break;
            case "Adults":
                studentsactive = true;
                dt_students = Student.LoadStudentNamesByGrade("98", false); //adults
                break;
            default:
                studentsactive = true;
                dt_students = Student.LoadStudentNamesByGrade(GradeSelection, studentsactive);
                break;
        }

        // Refreshes the update panel so its content is re-rendered on a partial postback.
        update_panel_export_info.Update();

        if (dt_students.Rows.Count > 0)
            return dt_students.Rows[0]["StudentID"].ToString();
        else
            return "";
    }

    /// <summary>
    /// Search variant behind the combo box's on-demand loading: the limit clause and typed
    /// expression are passed to the district or building load. The grade argument picks the case:
    /// "All" covers active and inactive students, "All Active" and "All Inactive" cover one of the
    /// two, "Adults" loads grade "98", and any other value loads that grade.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt_students = new DataTable();
        bool includeStateId = true;
        bool studentsactive = true;
        bool studentsinactive = true;
        switch (grade)
        {
            case "All":
                studentsactive = true;
                studentsinactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                    dt_students = Student.LoadStudentNamesDistrict(includeStateId, limit, expression, studentsactive, studentsinactive);
                else
                    dt_students = Student.LoadStudentNamesBuilding(includeStateId, limit, expression, studentsactive, studentsinactive);

                // An empty search result is replaced by the whole grade "98" list, which is loaded
                // without the limit or the expression.
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98", false); //adults
                }
                break;
            case "All Active":
                studentsactive = true;
                studentsinactive = false;

                if (Lic_Specs.LoggedIntoDistrict())
                    dt_students = Student.LoadStudentNamesDistrict(includeStateId, limit, expression, studentsactive, studentsinactive);
                else
                    dt_students = Student.LoadStudentNamesBuilding(includeStateId, limit, expression, studentsactive, studentsinactive);

                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98", false); //adults
                }
                break;
            case "All Inactive":
                studentsactive = false;
                studentsinactive = true;

                if (Lic_Specs.LoggedIntoDistrict())
                    dt_students = Student.LoadStudentNamesDistrict(includeStateId, limit, expression, studentsactive, studentsinactive);
                else
                    dt_students = Student.LoadStudentNamesBuilding(includeStateId, limit, expression, studentsactive, studentsinactive);

                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98", false); //adults
                }
                break;
            case "Adults":
                studentsactive = true;
                dt_students = Student.LoadStudentNamesByGrade("98", false); //adults
                break;
            default:
                studentsactive = true;
                dt_students = Student.LoadStudentNamesByGrade(grade, studentsactive);
                break;
        }

        return dt_students;
    }

    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Builds "LIMIT 150"; the typed text is cleaned by StringCleaner before it becomes the
        // search expression, and all students are searched.
        string tLimit = "LIMIT " + (1 * 150).ToString();
        DataTable dtResults = LoadStudents(tLimit, Common_thread_safe.StringCleaner(e.Text), "All");
        // Items show FullName and carry StudentID as their value, which
        // wc_students_SelectedIndexChanged reads back through SelectedValue.
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dtResults;
        wc_students.DataBind();
    }

    /// <summary>
    /// Turns a combo-box pick into filled id boxes, labels and building number, and saves the ids
    /// as preferences when the student has a state id.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string StuID = wc_students.SelectedValue;

        MySqlConnection sqlConn2 = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Same two-digit year string as in Page_Load, used by the id lookups below.
        string schoolYear = string.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        var stateIdentificationSystemBrandname = Lic_Specs.CurrentBuildingSpecs().lic_State;

        // An empty SelectedValue means nothing was picked, so only focus is restored.
        if (StuID != "")
        {
            // The StudentID is first turned into a state id. Only when that state id exists is the
            // reference number looked up from it, and then both labels and the building number are
            // refilled.
            string stateId = Utilities.GetStateIdFromStudentNum(sqlConn2, StuID, schoolYear, stateIdentificationSystemBrandname);
            if (stateId != "")
            {
                txt_state_id.Text = stateId;
                SetStudentNameAndGradeFromStateId();
                txt_stu_ref_num.Text = Utilities.GetRefNumFromStateId(sqlConn2, txt_state_id.Text, stateIdentificationSystemBrandname, schoolYear);
                SetStudentNameAndGradeFromStuRefNum();
                SetDatabaseBuildingNumberFromStateID();
                // The chosen ids are saved as preferences so Load_RalvoBex_Prefs restores them on the
                // next visit.
                Save_RalvoBex_Prefs();
                // The combo text is cleared so the box is ready for the next search; the chosen
                // student stays visible through the id boxes and labels.
                wc_students.Text = "";
                wc_students.Focus();
            }
            else
            {
                // A student without a state id gets an alert, and both id boxes and labels are
                // cleared so an earlier student's ids do not remain for the delete; the saved
                // preferences are left as they were.
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('No " + ralvobex_mn_2324_aligned.stateIdentificationSystemBrandname + " id for this student.'); </script>", false);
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
        // Runs on every path, so the button follows the final state id: disabled after the no-id
        // branch, enabled after a successful pick.
        EnableDisableDeleteButton();
        wc_students.Focus();
    }

    /// <summary>
    /// Fires when the state id box is edited. The state-id label is refreshed from the typed id,
    /// then the reference number is looked up from it. Only when a reference number comes back are
    /// the building number and reference-number label updated; otherwise those keep their previous
    /// values.
    /// </summary>
    protected void txt_state_id_text_changed(object sender, EventArgs e)
    {
        SetStudentNameAndGradeFromStateId();

        MySqlConnection sqlConn1 = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        var stateIdentificationSystemBrandname = Lic_Specs.CurrentBuildingSpecs().lic_State;

        txt_stu_ref_num.Text = Utilities.GetRefNumFromStateId(sqlConn1, txt_state_id.Text, stateIdentificationSystemBrandname, schoolYear);

        if (txt_stu_ref_num.Text != "")
        {
            txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(sqlConn1, txt_stu_ref_num.Text, schoolYear);
            SetStudentNameAndGradeFromStuRefNum();
        }

        EnableDisableDeleteButton();
    }

    /// <summary>
    /// Reads the building number for the reference number currently in txt_stu_ref_num, not for the
    /// state id box, so callers fill the reference box first.
    /// </summary>
    protected void SetDatabaseBuildingNumberFromStateID()
    {
        MySqlConnection sqlConn1 = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));

        txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(sqlConn1, txt_stu_ref_num.Text, schoolYear);
    }

    /// <summary>
    /// Fills the state-id label as "LastName, FirstName  Grade: G", with two spaces before Grade,
    /// from the first student whose state id column matches the box. The column and any join come
    /// from getStateIDColumn for the postal abbreviation held by ralvobex_mn_2324_aligned. An empty
    /// box or no match clears the label.
    /// </summary>
    protected void SetStudentNameAndGradeFromStateId()
    {
        string tstudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string stateIDJoin = string.Empty;

        string studentStateIDField = Utilities.getStateIDColumn(ralvobex_mn_2324_aligned.statePostalAbreviation, ref stateIDJoin);

        string tStateId = txt_state_id.Text;
        if (tStateId != "")
        {
            DataTable dtStudent = DataAccess.RunSqlQuerywithDataTable("Select "
                    + " s.Grade "
                    + " , s.LastName "
                    + " , s.FirstName "
                    + " FROM " + tstudentsTableName + " s " + stateIDJoin +
                    " WHERE " + studentStateIDField + " = '" + MySqlHelper.EscapeString(tStateId) + "';");

            if (dtStudent.Rows.Count > 0)
                lbl_student_name_for_state_id.Text = dtStudent.Rows[0]["LastName"].ToString() + ", " + dtStudent.Rows[0]["FirstName"].ToString() + "  Grade: " + dtStudent.Rows[0]["Grade"].ToString();
            else
                lbl_student_name_for_state_id.Text = "";
        }
        else
            lbl_student_name_for_state_id.Text = "";
    }

    /// <summary>
    /// Mirror of the state id handler, driven by the reference number. Both the state id and the
    /// building number are set from the typed reference number, then the state-id label is
    /// refreshed from the new state id. The delete button follows whether a state id was found.
    /// </summary>
    protected void txt_stu_ref_num_text_changed(object sender, EventArgs e)
    {
        SetStudentNameAndGradeFromStuRefNum();

        MySqlConnection sqlConn1 = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        var stateIdentificationSystemBrandname = Lic_Specs.CurrentBuildingSpecs().lic_State;

        txt_state_id.Text = Utilities.GetStateIdFromRefNum(sqlConn1, txt_stu_ref_num.Text, schoolYear, stateIdentificationSystemBrandname);
        txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(sqlConn1, txt_stu_ref_num.Text, schoolYear);

        SetStudentNameAndGradeFromStateId();

        EnableDisableDeleteButton();
    }

    /// <summary>
    /// Same label format as SetStudentNameAndGradeFromStateId, matched directly on StuRefNum in the
    /// year's Students table with no join; empty input or no match clears the label.
    /// </summary>
    protected void SetStudentNameAndGradeFromStuRefNum()
    {
        string tstudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");

        string tStuRef = txt_stu_ref_num.Text;
        if (tStuRef != "")
        {
            DataTable dtStudent = DataAccess.RunSqlQuerywithDataTable("Select "
                    + "s.Grade "
                    + ", s.LastName "
                    + ", s.FirstName "
                    + " FROM " + tstudentsTableName + " s "
                    + " WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(tStuRef) + "';");

            if (dtStudent.Rows.Count > 0)
                lbl_student_name_for_stuRefNum.Text = dtStudent.Rows[0]["LastName"].ToString() + ", " + dtStudent.Rows[0]["FirstName"].ToString() + "  Grade: " + dtStudent.Rows[0]["Grade"].ToString();
            else
                lbl_student_name_for_stuRefNum.Text = "";
        }
        else
            lbl_student_name_for_stuRefNum.Text = "";
    }

    /// <summary>
    /// Pairs with Save_RalvoBex_Prefs under the same two keys; a key never saved loads as an empty
    /// string, so Page_Load then skips its lookups.
    /// </summary>
    protected void Load_RalvoBex_Prefs()
    {
        txt_stu_ref_num.Text = Common.LoadPreference("RalvoBex_StuRefNum", "");
        txt_state_id.Text = Common.LoadPreference("RalvoBex_StateID", "");
    }

    /// <summary>
    /// Called only after a successful combo-box pick, so ids typed straight into the text boxes are
    /// saved only if a later pick succeeds.
    /// </summary>
    protected void Save_RalvoBex_Prefs()
    {
        Common.SavePreference("RalvoBex_StuRefNum", txt_stu_ref_num.Text);
        Common.SavePreference("RalvoBex_StateID", txt_state_id.Text);
    }

    /// <summary>
    /// Returns from the summary to the entry controls; clearing ds_pdfData makes a later print show
    /// "No data found to print".
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
    }

    /// <summary>
    /// Deletes the student in the id boxes from RalvoBex and shows the outcome. The flow is: get a
    /// version 3 client configuration, run the delete into a detail log, turn that log into the
    /// summary log and report DataSet, then bind the repeaters for the API version in use.
    /// </summary>
    protected void btn_ralvobex_delete_student_Click(object sender, EventArgs e)
    {
        MySqlConnection sqlConn1 = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string tSchoolYear = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, ((schoolSpecsYear + 1) % 100));
        // The current user's name from the session object is passed to the delete as the source
        // system descriptor.
        string sourceSystemDescriptor = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ssepaIsEnabled = hdn_ssepa_enabled.Value;

        RalvoBex.MN.Sdk.Client.Configuration ralvobexClient_option_V3 = null;

        //using the new v3 Api
        if (ralvobex_zenretix.UseRalvoBexVersion3(tSchoolYear))
        {
            // A client configuration is built only for years where UseRalvoBexVersion3 is true.
            ralvobexClient_option_V3 = ralvobex_mn_configuration.GetClientWithSchoolYear(sqlConn1, tSchoolYear);
        }

        // A null configuration, whether because the year does not use version 3 or because
        // GetClientWithSchoolYear returned none, stops the handler with an authorization alert
        // before anything is sent.
        if (ralvobexClient_option_V3 == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // Every table comes from createRalvoBexErrorLogDT, so all share one column layout; this
        // lets the Merge calls below combine them and lets any repeater bind to any of them.
        DataTable messageLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_students = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_seod = Reporting.createRalvoBexErrorLogDT();
        DataTable edu_seod = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_seora = Reporting.createRalvoBexErrorLogDT();
        DataTable edu_seora = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ssa = Reporting.createRalvoBexErrorLogDT();
        DataTable edu_ssa = Reporting.createRalvoBexErrorLogDT();
        DataTable edu_ssepa = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ssepa = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_spa_el = Reporting.createRalvoBexErrorLogDT();
        DataTable edu_spa_el = Reporting.createRalvoBexErrorLogDT();
        DataTable edu_spa_ce = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_spa_ce = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_spa_t1_title1 = Reporting.createRalvoBexErrorLogDT();
        DataTable edu_slipa = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_slipa = Reporting.createRalvoBexErrorLogDT();
        DataTable edu_ssfspa = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ssfspa = Reporting.createRalvoBexErrorLogDT();
        DataTable edu_spa = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_spa = Reporting.createRalvoBexErrorLogDT();
        DataTable edu_spa_homeless = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_spa_homeless = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_stu_sect_assoc = Reporting.createRalvoBexErrorLogDT();
        DataTable edu_stu_sect_assoc = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_student_grades = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_stu_academic_record = Reporting.createRalvoBexErrorLogDT();
        DataTable edu_stu_academic_record = Reporting.createRalvoBexErrorLogDT();

        DataTable detailLevel_messageLog = Reporting.createRalvoBexErrorLogDT();

        DataSet ds_report = new DataSet();

        // The first two summary lines name the action and the student, taking the student text
        // from the state-id label as it is shown.
        Reporting.addLineToSummary("Ralvobex Delete Student", ref messageLog, true);
        Reporting.addLineToSummary("Student: " + lbl_student_name_for_state_id.Text, ref messageLog, true);

        string ralvobexDeleteStuStuRefNum = txt_stu_ref_num.Text;
        // The name sent with the delete is looked up from the reference number, while the delete
        // itself is keyed by the state id box.
        string ralvobexStudentName = Student.GetStudentNameFromStuRefNum(sqlConn1, ralvobexDeleteStuStuRefNum, tSchoolYear);
        string ralvobexDeleteStuStuStateId = txt_state_id.Text;

        //delete the student resources from RalvoBex endpoint
        ralvobex_mn_2324_aligned.DeleteAllStudentRalvoBexResources(sqlConn1, ralvobexDeleteStuStuStateId, ralvobexStudentName, sourceSystemDescriptor, schoolSpecsYear, tSchoolYear, ref detailLevel_messageLog);

        //display messages
        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref detailLevel_messageLog, ref messageLog, ref ds_report, tSchoolYear, "Send");

        // ProcessDetailTableForReporting has just filled messageLog and ds_report from the detail
        // log according to the detail preference; ds_report is kept in view state so
        // btn_summary_print_Click can build the file on a later postback.
        ds_pdfData = ds_report;

        // The summary repeater is bound in both API branches below.
        rpt_summary.DataSource = messageLog;
        rpt_summary.DataBind();

        //using the new v3 Api
        if (ralvobex_zenretix.UseRalvoBexVersion3(tSchoolYear))
        {
            //hide all the above detail lables and repeaters.  Only need the summary err's ouput
            rpt_students.Visible = false;
            lbl_students.Visible = false;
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

            //show the detail report.
            lbl_details.Visible = true;
            // rpt_details lists every detail row from the delete; its per-item columns are
            // switched in rpt_ralvobex_message_detail_ItemDataBound.
            rpt_details.Visible = true;
            rpt_details.DataSource = detailLevel_messageLog;
            rpt_details.DataBind();
        }
        else //using the old v2 Api
        {
            //hide the error reqs detail level lables and repeaters
            lbl_details.Visible = false;
            rpt_details.Visible = false;

            // These per-resource tables are built empty in this handler and nothing fills them
            // before binding. In this branch each repeater shows only the rows that come from
            // createRalvoBexErrorLogDT.
            rpt_students.DataSource = dt_students;
            rpt_students.DataBind();
            rpt_students.Visible = true;
            lbl_students.Visible = true;

            // Merge appends the second table's rows to the first, and the first is what gets
            // bound; each section below follows this pattern, with the target sometimes the dt_
            // table and sometimes the edu_ table.
            dt_seod.Merge(edu_seod);
            rpt_seod.DataSource = dt_seod;
            rpt_seod.DataBind();
            lbl_seod.Visible = true;
            rpt_seod.Visible = true;

            dt_seora.Merge(edu_seora);
            rpt_seora.DataSource = dt_seora;
            rpt_seora.DataBind();
            lbl_seora.Visible = true;
            rpt_seora.Visible = true;

            dt_ssa.Merge(edu_ssa);
            rpt_ssa.DataSource = dt_ssa;
            rpt_ssa.DataBind();
            lbl_ssa.Visible = true;
            rpt_ssa.Visible = true;

            edu_ssepa.Merge(dt_ssepa);
            rpt_ssepa.DataSource = edu_ssepa;
            rpt_ssepa.DataBind();
            // The SSEPA section is shown only when special education was enabled in the RalvoBex
            // integration row read on first load. The value is compared as the text "True" from
            // bool.ToString.
            lbl_ssepa.Visible = ssepaIsEnabled == "True";
            rpt_ssepa.Visible = ssepaIsEnabled == "True";

            dt_spa_ce.Merge(edu_spa_ce);
            rpt_spa_ce.DataSource = dt_spa_ce;
            rpt_spa_ce.DataBind();
            lbl_spa_ce.Visible = true;
            rpt_spa_ce.Visible = true;

            edu_spa_el.Merge(dt_spa_el);
            rpt_spa_el.DataSource = edu_spa_el;
            rpt_spa_el.DataBind();
            lbl_spa_el.Visible = true;
            rpt_spa_el.Visible = true;

            // edu_slipa is merged in here before dt_slipa is merged into it further down, so this
            // table gets only edu_slipa's own rows; no label or repeater visibility is set for
            // this section.
            dt_spa_t1_title1.Merge(edu_slipa);
            rpt_spa_t1.DataSource = dt_spa_t1_title1;
            rpt_spa_t1.DataBind();

            dt_spa_homeless.Merge(edu_spa_homeless);
            rpt_spa_homeless.DataSource = dt_spa_homeless;
            rpt_spa_homeless.DataBind();
            lbl_spa_homeless.Visible = true;
            rpt_spa_homeless.Visible = true;

            edu_ssfspa.Merge(dt_ssfspa);
            rpt_ssfspa.DataSource = edu_ssfspa;
            rpt_ssfspa.DataBind();
            lbl_ssfspa.Visible = true;
            rpt_ssfspa.Visible = true;

            edu_slipa.Merge(dt_slipa);
            rpt_slipa.DataSource = edu_slipa;
            rpt_slipa.DataBind();
            lbl_slipa.Visible = true;
            rpt_slipa.Visible = true;

            dt_spa.Merge(edu_spa);
            rpt_spa.DataSource = dt_spa;
            rpt_spa.DataBind();
            lbl_spa.Visible = true;
            rpt_spa.Visible = true;

            dt_stu_sect_assoc.Merge(edu_stu_sect_assoc);
            rpt_stu_sect_assoc.DataSource = dt_stu_sect_assoc;
            rpt_stu_sect_assoc.DataBind();
            // The student section association section also follows the special-education flag read
            // on first load.
            lbl_stu_sect_assoc.Visible = ssepaIsEnabled == "True";
            rpt_stu_sect_assoc.Visible = ssepaIsEnabled == "True";

            // dt_stu_academic_record is merged in here before edu_stu_academic_record is added to
            // it below, so this grades section does not include those later rows.
            dt_student_grades.Merge(dt_stu_academic_record);
            rpt_student_grades_summary.DataSource = dt_student_grades;
            rpt_student_grades_summary.DataBind();
            lbl_student_grades_summary.Visible = true;
            rpt_student_grades_summary.Visible = true;

            dt_stu_academic_record.Merge(edu_stu_academic_record);
            rpt_stu_academic_record_summary.DataSource = dt_stu_academic_record;
            rpt_stu_academic_record_summary.DataBind();
            lbl_stu_academic_record_summary.Visible = true;
            rpt_stu_academic_record_summary.Visible = true;
        }

        // Both branches end by hiding the entry controls and showing the summary panel, where
        // print and cancel act.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }

    /// <summary>
    /// Runs for each repeater item: the resource type, JSON sent and time stamp columns show only
    /// when the detail preference is exactly "Detail".
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        e.Item.FindControl("col_resource_type").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_json_sent").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_time_stamp").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
    }

    /// <summary>
    /// Builds the report file from the DataSet kept by the delete handler, choosing the output by
    /// the detail preference stored on first load.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Each output adds its own suffix to this prefix, for example
        // "ADVISER_Delete_Student_Detail_Report"; the JSON output receives the bare prefix.
        string reportName = "ADVISER_Delete_Student_";

        // A null DataSet or one with no tables, as after cancel or before any delete, gives an
        // alert instead of a file.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            // The building name printed on the report comes from the building spec at index 0.
            Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolSpecsYear, reportName + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolSpecsYear, reportName + "Summary_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            // The JSON output takes the session instead of the summary and detail label texts used
            // by the PDF outputs.
            Reporting.CreateDetailJSONFile(ds_pdfData, Session, schoolSpecsYear, reportName);
        }
        else
        {
            // Any preference value other than the three known ones produces no file; the user is
            // asked to set the detail level first.
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }
}
