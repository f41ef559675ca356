/*
 * Code-behind for a Web Forms page where a signed-in parent reviews and submits data for their
 * students. Page_PreInit picks the master page. Page_Load reads the family, the school year and
 * the building's state from session and licence specs, then sets gender and sex column visibility
 * on rgv_Children. On the first request it loads the parent's students, per-building submission
 * settings, lookup lists and the access check, then starts the step sequence with an empty history
 * stack and pCurProgress 0 before calling SetScreenToCurProgress. LoadStudentCustomFields builds
 * the custom-field questions for the selected student from SQL joins and wires their skip logic
 * and change handlers. All state that must survive postbacks lives in ViewState through the
 * properties below.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using BririVio;
using PrireTia;
using GalmeNia;
using TelmeLio;
using ZENRETIXServices;
using BririVio_Thread_Safe;
using LantaVo;
using TalveLia;
using System.Linq;
using Telerik.Web.UI;

public partial class student_submission : System.Web.UI.Page
{
    #region --- properties --- 

    /// <summary>
    /// Medication rows kept in ViewState under "dt_meds" so they survive postbacks; returns null
    /// until something assigns a table.
    /// </summary>
    public DataTable dt_Meds
    {
        get { if (ViewState["dt_meds"] != null) { return (DataTable)ViewState["dt_meds"]; } else { return null; } }
        set { ViewState["dt_meds"] = value; }
    }

    /// <summary>
    /// Allergy rows kept in ViewState the same way as dt_Meds; returns null until assigned.
    /// </summary>
    public DataTable dt_Allergies
    {
        get { if (ViewState["dt_Allergies"] != null) { return (DataTable)ViewState["dt_Allergies"]; } else { return null; } }
        set { ViewState["dt_Allergies"] = value; }
    }

    /// <summary>
    /// Defaults to 0 when nothing has been stored yet; pRepeaterIdxAllergy below follows the same
    /// rule.
    /// </summary>
    public int pRepeaterIdxMeds//for Medication grid
    {
        get { return ViewState["pRepeaterIdxMeds"] == null ? 0 : (int)ViewState["pRepeaterIdxMeds"]; }
        set { ViewState["pRepeaterIdxMeds"] = value; }
    }

    public int pRepeaterIdxAllergy//for Allergies grid
    {
        get { return ViewState["pRepeaterIdxAllergy"] == null ? 0 : (int)ViewState["pRepeaterIdxAllergy"]; }
        set { ViewState["pRepeaterIdxAllergy"] = value; }
    }

    /// <summary>
    /// Set once on the first request from LantaVo.Language.GetDefaultLanguage(); empty string until
    /// then. Any value other than "en" triggers TranslateLanguage.
    /// </summary>
    public string parent_language
    {
        get { return ViewState["parent_language"] == null ? string.Empty : (string)ViewState["parent_language"]; }
        set { ViewState["parent_language"] = value; }
    }

    /// <summary>
    /// Empty string when never stored, so callers should treat "" as no date.
    /// </summary>
    public string pLastFinishedDate
    {
        get { return ViewState["pLastFinishedDate"] == null ? string.Empty : (string)ViewState["pLastFinishedDate"]; }
        set { ViewState["pLastFinishedDate"] = value; }
    }

    /// <summary>
    /// Index of the current step. Page_Load resets it to 0 on the first request, before calling
    /// SetScreenToCurProgress.
    /// </summary>
    public int pCurProgress
    {
        get { return ViewState["pCurProgress"] == null ? 0 : (int)ViewState["pCurProgress"]; }
        set { ViewState["pCurProgress"] = value; }
    }

    /// <summary>
    /// Stored under the ViewState key "FamRefNum", not the property name. Page_Load overwrites it
    /// on every request from the session object, so the ViewState copy is always refreshed.
    /// </summary>
    public string pFamRefNum
    {
        get { return (string)ViewState["FamRefNum"] == null ? string.Empty : (string)ViewState["FamRefNum"]; }
        set { ViewState["FamRefNum"] = value; }
    }

    public string pEmergencyContactValue
    {
        get { return ViewState["pEmergencyContactValue"] == null ? string.Empty : (string)ViewState["pEmergencyContactValue"]; }
        set { ViewState["pEmergencyContactValue"] = value; }
    }

    /// <summary>
    /// Stored under the key "StuRefNum". Empty means no student was selected, and Page_Load then
    /// skips the access check and the screen setup.
    /// </summary>
    public string pStuRefNum
    {
        get { return (string)ViewState["StuRefNum"] == null ? string.Empty : (string)ViewState["StuRefNum"]; }
        set { ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// Kept as a string. LoadStudentCustomFields and Page_Load convert it with Convert.ToInt32, so
    /// it must hold a number by then; an empty value would throw FormatException.
    /// </summary>
    public string pBuildingNumber
    {
        get { return ViewState["pBuildingNumber"] == null ? string.Empty : (string)ViewState["pBuildingNumber"]; }
        set { ViewState["pBuildingNumber"] = value; }
    }

    /// <summary>
    /// The parent's students after LoadStudentsOfParent has filtered them; also the data source of
    /// ddl_student_names.
    /// </summary>
    public DataTable studentsOfParent
    {
        get { return ViewState["studentsOfParent"] != null ? (DataTable)ViewState["studentsOfParent"] : null; }
        set { ViewState["studentsOfParent"] = value; }
    }

    /// <summary>
    /// Stored under "ShowMNDemographicDesignationForm". False when unset; LoadStudentsOfParent
    /// reads it from the building-0 settings table.
    /// </summary>
    public bool pShowMNDemographicDesignationForm
    {
        get { return ViewState["ShowMNDemographicDesignationForm"] == null ? false : (bool)ViewState["ShowMNDemographicDesignationForm"]; }
        set { ViewState["ShowMNDemographicDesignationForm"] = value; }
    }

    /// <summary>
    /// Highest step index. LoadStudentsOfParent computes it as 5 steps per student with the MN
    /// form, or 4 without, plus 5. Example: 3 students without the form gives 3 * 4 + 5 = 17.
    /// </summary>
    public int pMaxProgressIndex
    {
        get { return ViewState["MaxProgressIndex"] == null ? 0 : (int)ViewState["MaxProgressIndex"]; }
        set { ViewState["MaxProgressIndex"] = value; }
    }

    /// <summary>
    /// Defaults to true when never stored, unlike the other flags here, so editing is allowed until
    /// something turns it off. canAddNewStudents follows the same rule.
    /// </summary>
    public bool canEditEmergencyContacts
    {
        get { return ViewState["canEditEmergencyContacts"] == null ? true : (bool)ViewState["canEditEmergencyContacts"]; }
        set { ViewState["canEditEmergencyContacts"] = value; }
    }

    public bool canAddNewStudents
    {
        get { return ViewState["canAddNewStudents"] == null ? true : (bool)ViewState["canAddNewStudents"]; }
        set { ViewState["canAddNewStudents"] = value; }
    }

    /// <summary>
    /// History of visited step indexes. Null until Page_Load creates an empty stack on the first
    /// request. Because it lives in ViewState, the whole stack is serialized with the page on every
    /// round trip.
    /// </summary>
    public Stack<int> pPrevProgress
    {
        get { return ViewState["pPrevProgress"] == null ? null : (Stack<int>)ViewState["pPrevProgress"]; }
        set { ViewState["pPrevProgress"] = value; }
    }
    #endregion

    #region --- control events ---
   
    /// <summary>
    /// The master page can only be changed during PreInit; ASP.NET throws if MasterPageFile is set
    /// later in the page life cycle.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }

    /// <summary>
    /// Runs on every request. The family number, the gender flag and the column visibility are
    /// recomputed each time. Student loading, settings reads and list binding happen only on the
    /// first request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        pFamRefNum = Convert.ToString(LantaVo.Parent.GetSessionObj("FamRefNum"));
        // A missing session value converts to 0. The preference lookup below uses the following
        // year (year_key + 1), while the gender list uses year_key itself.
        var year_key = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var state_code = Lic_Specs.CurrentBuildingSpecs().lic_State;
        hdn_state.Value = state_code;

        var year = year_key + 1;
        var cn = new MySqlConnection(DataAccess.ConnectionString());
        var prefs = new Preferences();
        // Reads the "IA_SexGender_UseGender" preference with "true" as the fallback value, so
        // gender stays shown unless it is explicitly turned off.
        var prefSex_UseGender = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(year, -1, "IA_SexGender_UseGender", "true", cn));
        // Gender is hidden only for IA buildings whose preference is false. Every other state gets
        // "Yes", and the hidden field carries that choice to the client.
        hdn_show_and_validate_gender.Value = ((state_code != "IA" || prefSex_UseGender) ? "Yes" : "No");
        var show_and_validate_gender = hdn_show_and_validate_gender.Value;
        if (state_code == "IA" && show_and_validate_gender == "No")
        {
            // Grid columns are addressed by position: index 10 is tied to the gender flag and
            // index 11 to IA-only data. Reordering the columns in markup would change which column
            // these lines hide.
            rgv_Children.Columns[10].Visible = false;
        }
        if (state_code != "IA")
        {
            rgv_Children.Columns[11].Visible = false;
        }

        // Everything below runs once. On postbacks the values come back from ViewState and control
        // state instead.
        if (!Page.IsPostBack)
        {
            parent_language = LantaVo.Language.GetDefaultLanguage();
            if (parent_language != "en") { TranslateLanguage(); }

            LoadStudentsOfParent();

            // An empty student list means nothing can be saved or navigated, so the top buttons
            // are disabled in the else branch.
            if (ddl_student_names.Items.Count > 0)
            {
                pStuRefNum = GetStuRefNum();
                pBuildingNumber = GetStuBuildingNum();

                // The settings table name depends on the building of the selected student. The
                // CAST expressions make MySQL return text, and the result columns are named after
                // the literal expressions, which is why the row indexers repeat them exactly.
                var building_num = Convert.ToInt32(pBuildingNumber);
                var table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", building_num);
                var data_table = DataAccess.RunSqlQuerywithDataTable(String.Concat("SELECT CAST(IsSex AS CHAR), CAST(IsGender AS CHAR) FROM ", table_name, "; "));

                // Both settings are expected to be in row 0; an empty settings table would make
                // Rows[0] throw.
                var isSex = Convert.ToInt16(data_table.Rows[0]["CAST(IsSex AS CHAR)"]);
                int i = Convert.ToInt16(data_table.Rows[0]["CAST(IsGender AS CHAR)"]);

                hdn_show_and_validate_sex.Value = isSex.ToString();
                // Column 11 is hidden again here when the building has the sex setting off, even
                // inside IA. So it is visible only when the state is IA and IsSex is non-zero.
                if (state_code != "IA" || isSex == 0)
                {
                    rgv_Children.Columns[11].Visible = false;
                }
                btn_save_top.Enabled = true;
                btn_back_top.Enabled = true;
            }
            else
            {
                btn_save_top.Enabled = false;
                btn_back_top.Enabled = false;
            }

            // The district number comes from the building specs at index 0, not from the selected
            // student's building.
            var district_num = Lic_Specs.GetABuildingSpecsByIndex(0).lic_ClientNum;
            ddl_gender.DataSource = Person.GetZENRETIXGendersLongDescription(year_key, state_code, district_num, cn);
            ddl_gender.DataValueField = "Value";
            ddl_gender.DataTextField = "Text";
            ddl_gender.DataBind();

            ph_access.Visible = true;
            ph_no_access.Visible = false;
            // pStuRefNum is empty when no students were loaded, and the && then skips CheckAccess.
            // The placeholder defaults set just above stay in place in that case.
            if (pStuRefNum.Length > 0 && CheckAccess())
            {
                LoadStates();
                LoadPhones();
                LoadCountries();
          
                // Starting a fresh stack with step 0 before SetScreenToCurProgress gives the step
                // logic an empty history on every first request.
                pPrevProgress = new Stack<int>();
                pCurProgress = 0;
                SetScreenToCurProgress();
            }
            // The limit goes into a hidden field so client script can read it, and the label text
            // is built from that same field so both show the same number.
            hdn_MaxCommentLength.Value = (1000).ToString();
            lbl_comment2.Text = "(Comments are limited to " + hdn_MaxCommentLength.Value + " characters)";
            LoadDownloadableContent();
        }
    }
    #endregion

    #region --- methods ---

    /// <summary>
    /// Reads the IsAllowChangeSubmissionCheck flag from row 0 of LoadAdminInfo("000"). It switches
    /// the access and no-access placeholders and the top buttons to match, then returns the flag so
    /// Page_Load can decide whether to load the lists.
    /// </summary>
    protected bool CheckAccess()
    {
        bool access = (Convert.ToBoolean(LantaVo.Parent.LoadAdminInfo("000").Rows[0]["IsAllowChangeSubmissionCheck"]));
        if (access)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            btn_back_top.Enabled = true;
            btn_save_top.Enabled = true;
        }
        else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            btn_back_top.Enabled = false;
            btn_save_top.Enabled = false;
        }
        return access;
    }

    /// <summary>
    /// One state table feeds both the _pc and _ec dropdowns. StateCode is used for both value and
    /// text.
    /// </summary>
    protected void LoadStates()
    {
        DataTable state_code = PrireTia.Common.LoadStates();

        ddl_states_pc.DataValueField = "StateCode";
        ddl_states_pc.DataTextField = "StateCode";
        ddl_states_pc.DataSource = state_code;
        ddl_states_pc.DataBind();
        // With the default AppendDataBoundItems false, DataBind replaces all items, so the "-"
        // entry with an empty value has to be added afterward; it ends up last.
        ddl_states_pc.Items.Add(new ListItem("-", ""));

        ddl_states_ec.DataValueField = "StateCode";
        ddl_states_ec.DataTextField = "StateCode";
        ddl_states_ec.DataSource = state_code;
        ddl_states_ec.DataBind();
        ddl_states_ec.Items.Add(new ListItem("-", ""));
    }

    /// <summary>
    /// Binds one phone-type table to sixteen dropdowns, eight with the _pc suffix and eight with
    /// _ec, each using the Value and Text columns.
    /// </summary>
    protected void LoadPhones()
    {
        DataTable dt = TalveLia.Contact.LoadPhoneTypes();

        ddl_phone_type_1_pc.DataValueField = "Value";
        ddl_phone_type_1_pc.DataTextField = "Text";
        ddl_phone_type_1_pc.DataSource = dt;
        ddl_phone_type_1_pc.DataBind();

        ddl_phone_type_2_pc.DataValueField = "Value";
        ddl_phone_type_2_pc.DataTextField = "Text";
        ddl_phone_type_2_pc.DataSource = dt;
        ddl_phone_type_2_pc.DataBind();

        ddl_phone_type_3_pc.DataValueField = "Value";
        ddl_phone_type_3_pc.DataTextField = "Text";
        ddl_phone_type_3_pc.DataSource = dt;
        ddl_phone_type_3_pc.DataBind();

        ddl_phone_type_4_pc.DataValueField = "Value";
        ddl_phone_type_4_pc.DataTextField = "Text";
        ddl_phone_type_4_pc.DataSource = dt;
        ddl_phone_type_4_pc.DataBind();

        ddl_phone_type_5_pc.DataValueField = "Value";
        ddl_phone_type_5_pc.DataTextField = "Text";
        ddl_phone_type_5_pc.DataSource = dt;
        ddl_phone_type_5_pc.DataBind();

        ddl_phone_type_6_pc.DataValueField = "Value";
        ddl_phone_type_6_pc.DataTextField = "Text";
        ddl_phone_type_6_pc.DataSource = dt;
        ddl_phone_type_6_pc.DataBind();

        ddl_phone_type_7_pc.DataValueField = "Value";
        ddl_phone_type_7_pc.DataTextField = "Text";
        ddl_phone_type_7_pc.DataSource = dt;
        ddl_phone_type_7_pc.DataBind();

        ddl_phone_type_8_pc.DataValueField = "Value";
        ddl_phone_type_8_pc.DataTextField = "Text";
        ddl_phone_type_8_pc.DataSource = dt;
        ddl_phone_type_8_pc.DataBind();

        ddl_phone_type_1_ec.DataValueField = "Value";
        ddl_phone_type_1_ec.DataTextField = "Text";
        ddl_phone_type_1_ec.DataSource = dt;
        ddl_phone_type_1_ec.DataBind();

        ddl_phone_type_2_ec.DataValueField = "Value";
        ddl_phone_type_2_ec.DataTextField = "Text";
        ddl_phone_type_2_ec.DataSource = dt;
        ddl_phone_type_2_ec.DataBind();

        ddl_phone_type_3_ec.DataValueField = "Value";
        ddl_phone_type_3_ec.DataTextField = "Text";
        ddl_phone_type_3_ec.DataSource = dt;
        ddl_phone_type_3_ec.DataBind();

        ddl_phone_type_4_ec.DataValueField = "Value";
        ddl_phone_type_4_ec.DataTextField = "Text";
        ddl_phone_type_4_ec.DataSource = dt;
        ddl_phone_type_4_ec.DataBind();

        ddl_phone_type_5_ec.DataValueField = "Value";
        ddl_phone_type_5_ec.DataTextField = "Text";
        ddl_phone_type_5_ec.DataSource = dt;
        ddl_phone_type_5_ec.DataBind();

        ddl_phone_type_6_ec.DataValueField = "Value";
        ddl_phone_type_6_ec.DataTextField = "Text";
        ddl_phone_type_6_ec.DataSource = dt;
        ddl_phone_type_6_ec.DataBind();

        ddl_phone_type_7_ec.DataValueField = "Value";
        ddl_phone_type_7_ec.DataTextField = "Text";
        ddl_phone_type_7_ec.DataSource = dt;
        ddl_phone_type_7_ec.DataBind();

        ddl_phone_type_8_ec.DataValueField = "Value";
        ddl_phone_type_8_ec.DataTextField = "Text";
        ddl_phone_type_8_ec.DataSource = dt;
        ddl_phone_type_8_ec.DataBind();
    }

    /// <summary>
    /// Loads the parent's students, drops those excluded by their building's settings, and derives
    /// pMaxProgressIndex from the remaining count. It then binds the student dropdown, whose values
    /// come from the StuRefBuilding column.
    /// </summary>
    protected void LoadStudentsOfParent()
    {
        studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
        // Accepting first makes every row Unchanged. Delete then only marks a row as Deleted
        // instead of removing it, so the index loop below keeps valid positions, and the RowState
        // check reflects only deletions made here.
        studentsOfParent.AcceptChanges();

        var table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", 0);
        var data_table = DataAccess.RunSqlQuerywithDataTable(String.Concat("SELECT * FROM ", table_name, ";"));
        // The MN flag is read from the building-0 settings table for all students; row 0 must
        // exist.
        pShowMNDemographicDesignationForm = Convert.ToBoolean(data_table.Rows[0]["ShowMNDemographicDesignationForm"]);

        for (var i = 0; i < studentsOfParent.Rows.Count; i++)
        {
            var row = studentsOfParent.Rows[i];
            if (row.RowState != DataRowState.Deleted)
            {
                var is_member = Convert.ToBoolean(row["IsMember"]);
                var dbBuildingNumber = Convert.ToInt32(row["DbBuildingNumber"]);
                var _table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", dbBuildingNumber);
                // The settings table is queried once per student, using that student's own
                // DbBuildingNumber.
                var is_include_inactive_students = Convert.ToBoolean(DataAccess.RunSqlQuerywithDataTable(String.Concat("SELECT IsIncludeInactiveStudents FROM ", _table_name, ";")).Rows[0]["IsIncludeInactiveStudents"]);
                // A student is removed only when the building excludes inactive students and
                // IsMember is false. When inactive students are included, every row is kept.
                if (!is_include_inactive_students && !is_member)
                {
                    row.Delete();
                }
            }
        }
        // Removes the rows marked Deleted, so Rows.Count below counts only the students that
        // remain.
        studentsOfParent.AcceptChanges();

        if (pShowMNDemographicDesignationForm)
        {
            pMaxProgressIndex = (studentsOfParent.Rows.Count * 5) + 5;
        }
        else
        {
            pMaxProgressIndex = (studentsOfParent.Rows.Count * 4) + 5;
        }

        ddl_student_names.DataTextField = "FullName";
        // A student's identity and building share the single StuRefBuilding value.
        ddl_student_names.DataValueField = "StuRefBuilding";
        ddl_student_names.DataSource = studentsOfParent;
        ddl_student_names.DataBind();
    }
    
    protected void LoadCountries()
    {
        DataTable country_name = PrireTia.Common.LoadCountries();
        ddl_birth_country.DataValueField = "CountryShortName";
        ddl_birth_country.DataTextField = "CountryName";
        ddl_birth_country.DataSource = country_name;
        ddl_birth_country.DataBind();
        // "-" with an empty value is inserted at index 0, so it is the first entry and the default
        // selection.
        ddl_birth_country.Items.Insert(0, new ListItem("-", ""));
    }

    /// <summary>
    /// Builds the custom-field questions for the selected student. If the incoming submissions
    /// table already has answers for this student, those answers are shown; otherwise the stored
    /// student data is shown. The method then hides the questions that skip rules jump over and
    /// sets up each repeater item for its data type.
    /// </summary>
    protected void LoadStudentCustomFields()
    {
        // Needs pBuildingNumber to hold a number; an empty string would throw here.
        var building_num = Convert.ToInt32(pBuildingNumber);
        lbl_nothing_here.Visible = false;
        pStuRefNum = GetStuRefNum();
        var grade_level = GetStuGradeLevel();
        // Only letters and digits are kept, and that text becomes part of a column name. Example:
        // a grade of "05" targets y.Grade05Displayed, and a null grade gives y.GradeDisplayed.
        grade_level = new string((grade_level ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
        long stu_ref_num;
        // If parsing fails, stu_ref_num stays 0, and the queries then look for StuRefNum = 0.
        long.TryParse(pStuRefNum, out stu_ref_num);

        // The description and student-data tables are named by building only, the field listing by
        // year and building, and the incoming submissions table by year only.
        var table_name_custom_fields_table_description = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_TableDescriptions", building_num);
        var table_name_custom_fields_listing = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing", building_num);
        var table_name_student_data_customs = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_StudentData", building_num);
        var table_name_incoming_students_customs = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");

        var studentSubmissionExists = new DataTable();
        // Existence check only: the rows are discarded. It asks whether any current-year
        // student-submission field already has an incoming answer for this student, without
        // filtering by grade.
        if (DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                    "m.CustomFieldNum , " +
                                                    "CONCAT(m.ColumnName, ':') AS ColumnName , " +
                                                    "m.AdditionalInformation , " +
                                                    "i.DataField , " +
                                                    "m.DataType , " +
                                                    "IFNULL(m.Length, 0) AS Length , " +
                                                    "y.IsRequiredDuringRegistration , " +
                                                    "y.IsCurrentYear , " +
                                                    "y.SortOrder , " +
                                                    "y.SkipToQuestion " +
                                               "FROM " + table_name_custom_fields_table_description + " m " +
                                               "JOIN " + table_name_custom_fields_listing + " y ON m.CustomFieldNum = y.CustomFieldNum " +
                                                                                            "AND y.IsCurrentYear = 1 " +
                                                                                            "AND y.IsStudentSubmission = 1 " +
                                               "JOIN " + table_name_incoming_students_customs + " i ON i.CustomFieldNum = m.CustomFieldNum " +
                                                                                                   "AND i.StuRefNum = " + stu_ref_num + ";" ).Rows.Count > 0)
        {
            // The LEFT JOIN keeps every field displayed for this grade even when there is no
            // incoming answer; DataField is then null. Rows are ordered by SortOrder, then name.
            studentSubmissionExists = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                                "m.CustomFieldNum , " +
                                                                                "m.Year , " +
                                                                                "CONCAT(m.ColumnName, ':') AS ColumnName , " +
                                                                                "m.AdditionalInformation , " +
                                                                                "m.DataType , " +
                                                                                "IFNULL(m.Length, 0) AS Length , " +
                                                                                "y.IsRequiredDuringRegistration , " +
                                                                                "y.IsCurrentYear , " +
                                                                                "y.SortOrder , " +
                                                                                "y.SkipToQuestion , " +
                                                                                "i.DataField " +
                                                                            "FROM " + table_name_custom_fields_table_description + " m " +
                                                                            "JOIN " + table_name_custom_fields_listing + " y ON m.CustomFieldNum = y.CustomFieldNum " +
                                                                                                                        "AND y.IsCurrentYear = 1 " +
                                                                                                                        "AND y.IsStudentSubmission = 1 " +
                                                                                                                        "AND y.Grade" + grade_level + "Displayed = 1 " +
                                                                            "LEFT JOIN " + table_name_incoming_students_customs + " i ON i.CustomFieldNum = m.CustomFieldNum " +
                                                                                                                                    "AND i.StuRefNum = " + stu_ref_num + " " +
                                                                            "ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");
            // Counts current-year fields that are not both student-submission and displayed for
            // this grade. The three OR branches cover every 0/1 combination except 1/1.
            var dataSource2 = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                        "m.CustomFieldNum " +
                                                                        "FROM " + table_name_custom_fields_table_description + " m " +
                                                                        "JOIN " + table_name_custom_fields_listing + " y ON m.CustomFieldNum = y.CustomFieldNum " +
                                                                                                                    "AND y.IsCurrentYear = 1 " +
                                                                                                                    "AND ((y.IsStudentSubmission = 0 " +
                                                                                                                            "AND y.Grade" + grade_level + "Displayed = 0) " +
                                                                                                                        "OR (y.IsStudentSubmission = 1 " +
                                                                                                                            "AND y.Grade" + grade_level + "Displayed = 0) " +
                                                                                                                        "OR (y.IsStudentSubmission = 0 " +
                                                                                                                             "AND y.Grade" + grade_level + "Displayed = 1)) " +
                                                                        "LEFT JOIN " + table_name_incoming_students_customs + " i ON i.CustomFieldNum = m.CustomFieldNum " +
                                                                                                                                    "AND i.StuRefNum = " + stu_ref_num + " " +
                                                                        "ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");
            // The hidden-field count is sent to the page alongside the visible row count set after
            // binding.
            hdn_rpt_custom_hidden_row_count.Value = dataSource2.Rows.Count.ToString();
        }
        else
        {
            // Same field selection as the incoming branch, but the answers come from the stored
            // student data table.
            studentSubmissionExists = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                               "m.CustomFieldNum , " +
                                                                               "m.Year , " +
                                                                               "CONCAT(m.ColumnName, ':') AS ColumnName , " +
                                                                               "m.AdditionalInformation , " +
                                                                               "m.DataType , " +
                                                                               "IFNULL(m.Length, 0) AS Length , " +
                                                                               "y.IsRequiredDuringRegistration , " +
                                                                               "y.IsCurrentYear , " +
                                                                               "y.SortOrder , " +
                                                                               "y.SkipToQuestion , " +
                                                                               "s.DataField " +
                                                                               "FROM " + table_name_custom_fields_table_description + " m " +
                                                                               "JOIN " + table_name_custom_fields_listing + " y ON m.CustomFieldNum = y.CustomFieldNum " +
                                                                                                                                "AND y.IsCurrentYear = 1 " +
                                                                                                                                "AND y.IsStudentSubmission = 1 " +
                                                                                                                                "AND y.Grade" + grade_level + "Displayed = 1 " +
                                                                               "LEFT JOIN " + table_name_student_data_customs + " s ON s.CustomFieldNum = m.CustomFieldNum " +
                                                                                                                                    "AND s.StuRefNum = " + stu_ref_num + " " +
                                                                               "ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");
            var dataSource2 = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                        "m.CustomFieldNum " +
                                                                        "FROM " + table_name_custom_fields_table_description + " m " +
                                                                        "JOIN " + table_name_custom_fields_listing + " y ON m.CustomFieldNum = y.CustomFieldNum " +
                                                                                                                        "AND y.IsCurrentYear = 1 " +
                                                                                                                        "AND ((y.IsStudentSubmission = 0 " +
                                                                                                                                 "AND y.Grade" + grade_level + "Displayed = 0) " +
                                                                                                                         "OR (y.IsStudentSubmission = 1 " +
                                                                                                                                 "AND y.Grade" + grade_level + "Displayed = 0) " +
                                                                                                                         "OR (y.IsStudentSubmission = 0 " +
                                                                                                                                 "AND y.Grade" + grade_level + "Displayed = 1)) " +
                                                                        "LEFT JOIN " + table_name_student_data_customs + " s ON s.CustomFieldNum = m.CustomFieldNum " +
                                                                                                                        "AND s.StuRefNum = " + stu_ref_num + " " +
                                                                        "ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");
            hdn_rpt_custom_hidden_row_count.Value = dataSource2.Rows.Count.ToString();
        }
        
        // Despite its name, the table holds one row per visible custom field, together with its
        // answer.
        rpt_custom.DataSource = studentSubmissionExists;
        rpt_custom.DataBind();

   
        // Counted after binding, so it equals the number of rows returned by the chosen query.
        hdn_rpt_custom_row_count.Value = rpt_custom.Items.Count.ToString();

        // Collects the sort orders of questions to hide. A question with SkipToQuestion whose
        // answer is "N" (any case) or empty hides every question strictly between it and its
        // target. Example: SortOrder 3, SkipToQuestion 6, answer "n" hides 4 and 5.
        List<int> listSortOrdersToRemove = new List<int>();
        foreach (DataRow dr in studentSubmissionExists.Rows)
        {
            var sortOrder_ = Convert.ToInt32(dr["SortOrder"].ToString());
            var skipToQuestion_ = Convert.ToInt32(dr["SkipToQuestion"].ToString());
            var dataField_ = dr["DataField"].ToString().ToUpper();
            // A null DataField becomes "" through ToString and counts as unanswered, so its skip
            // applies. SortOrder and SkipToQuestion must be non-null, because "" would make
            // Convert.ToInt32 throw.
            if (skipToQuestion_ > 0 && sortOrder_ < skipToQuestion_ && (dataField_ == "N" || string.IsNullOrEmpty(dataField_)))
            {
                for (var x = sortOrder_ + 1; x < skipToQuestion_; x++)
                {
                    listSortOrdersToRemove.Add(x);
                }
            }
        }

        // Each item is configured from hidden fields inside its own template. These should hold
        // the SortOrder, SkipToQuestion, DataType and Length values of its row.
        for (var i = 0; i < rpt_custom.Items.Count; i++)
        {
            var hdn_SortOrder = Convert.ToInt32(((HiddenField)rpt_custom.Items[i].FindControl("hdn_SortOrder")).Value);
            var ddl_custom_field_student_data = (DropDownList)rpt_custom.Items[i].FindControl("ddl_custom_field_student_data");
            var pClientId = ddl_custom_field_student_data.ClientID;
            var ph_Question_ID = (HtmlGenericControl)rpt_custom.Items[i].FindControl("ph_Question_ID");
            // SortOrder and skip_to_Question are written as attributes on the question container,
            // where client script can find them.
            ph_Question_ID.Attributes.Add("SortOrder", hdn_SortOrder.ToString());
            // Questions in the skip range start hidden with display:none.
            if (listSortOrdersToRemove.Contains(hdn_SortOrder))
            {
                ph_Question_ID.Style.Add("display", "none"); 
            }
            else
            {
                ph_Question_ID.Style.Add("style", "display: inline-block");
            }

            var hdn_skip_to_Question = Convert.ToInt32(((HiddenField)rpt_custom.Items[i].FindControl("hdn_skip_to_Question")).Value);
            ph_Question_ID.Attributes.Add("skip_to_Question", hdn_skip_to_Question.ToString());
            if (hdn_skip_to_Question > 0)
            {
                // Passes the dropdown's client id, the first sort order after this question, and
                // the skip target. Example: SortOrder 3 and target 6 pass '4' and '6'.
                ddl_custom_field_student_data.Attributes.Add("onchange", "return HideShowCustomFields('" + pClientId + "' , '" + (hdn_SortOrder + 1).ToString()  + "', '" + hdn_skip_to_Question.ToString() + "');");
            }
            else
            {
                // Questions without a skip target only report a change.
                ddl_custom_field_student_data.Attributes.Add("onchange", "handleFormChanged();");
            }

            TextBox txt_custom_field_student_data = (TextBox)rpt_custom.Items[i].FindControl("txt_custom_field_student_data");
            var customFieldId = txt_custom_field_student_data.ClientID.ToString();

            var lbl_is_required_during_registration = (Label)rpt_custom.Items[i].FindControl("lbl_is_required_during_registration");
            var is_required_during_registrationClientId = lbl_is_required_during_registration.ClientID.ToString();

            var cb_is_required_during_registration = (CheckBox)rpt_custom.Items[i].FindControl("cb_is_required_during_registration");

            var grid_meds = (RadGrid)rpt_custom.Items[i].FindControl("rgv_meds");

            var grid_allergy = (RadGrid)rpt_custom.Items[i].FindControl("rgv_allergies");
            // The required marker follows the state of the bound checkbox.
            if (cb_is_required_during_registration.Checked)
            {
                lbl_is_required_during_registration.Visible = true;
            }
            else
            {
                lbl_is_required_during_registration.Visible = false;
            }

            var dataTypeId = (HiddenField)rpt_custom.Items[i].FindControl("hdn_data_type");
            var dataTypeClientId = dataTypeId.ClientID.ToString();

            var ph_date = (PlaceHolder)rpt_custom.Items[i].FindControl("ph_date");
            ph_date.Visible = false;

            var dataLengthId = (HiddenField)rpt_custom.Items[i].FindControl("hdn_data_length");
            var tablePlaceHolderMeds = (PlaceHolder)rpt_custom.Items[i].FindControl("ph_meds_table");
            var tablePlaceHolderAllergies= (PlaceHolder)rpt_custom.Items[i].FindControl("ph_allergies_table");

            // dataType picks how the answer is edited. Types not listed in the switch leave the
            // text box and dropdown as the template set them.
            var dataType = Convert.ToInt32(dataTypeId.Value);
            var dataLength_ = Convert.ToInt32(dataLengthId.Value);
            switch (dataType)
            {
                case ((int)GalmeNia.Common_thread_safe.CustomFieldsDataType.Alphanumeric_25_or_less):
                    int size = dataLength_;
                    // Display width is capped at 135 columns, but MaxLength keeps the full length.
                    // Example: a length of 200 gives Columns 135, MaxLength 200 and a tooltip
                    // showing 200.
                    if (size > 135)
                    {
                        size = 135;
                    }
                    txt_custom_field_student_data.Columns = size;
                    txt_custom_field_student_data.MaxLength = dataLength_;
                    txt_custom_field_student_data.ToolTip = "You can enter up to " + dataLength_.ToString() + " characters.";
                    ddl_custom_field_student_data.Visible = false;
                    break;
                // This type is edited as a 10-character text box, with the dropdown hidden.
                case ((int)GalmeNia.Common_thread_safe.CustomFieldsDataType.Dropdown12):

                    txt_custom_field_student_data.Columns = 10;
                    txt_custom_field_student_data.MaxLength = 10;
                    ddl_custom_field_student_data.Visible = false;
                    break;
                case ((int)GalmeNia.Common_thread_safe.CustomFieldsDataType.Date):
                    // A stored date is reformatted to the short date pattern of the current
                    // culture. Text that does not parse as a date makes Convert.ToDateTime throw.
                    if (!string.IsNullOrEmpty(txt_custom_field_student_data.Text))
                    {
                        DateTime dateTime = Convert.ToDateTime(txt_custom_field_student_data.Text);
                        txt_custom_field_student_data.Text = dateTime.ToString("d");
                    }
                    txt_custom_field_student_data.Columns = 10;
                    txt_custom_field_student_data.MaxLength = 10;
                    ddl_custom_field_student_data.Visible = false;
                    ph_date.Visible = true;
                    break;
                // The stored answer in the text box selects the dropdown entry, then only the
                // dropdown is shown.
                case ((int)GalmeNia.Common_thread_safe.CustomFieldsDataType.Dropdown05):
                    ddl_custom_field_student_data.SelectedValue = txt_custom_field_student_data.Text;
                    ddl_custom_field_student_data.Visible = true;
                    txt_custom_field_student_data.Visible = false;
                    break;
            }

            // Added for every type, including items whose text box was hidden above.
            txt_custom_field_student_data.Attributes.Add("onchange", "handleFormChanged();");
        }

        // Shows the "nothing here" label only when no custom fields were bound.
        if (rpt_custom.Items.Count == 0)
        {
            lbl_nothing_here.Visible = true;
        }
    }
    
    #endregion
}
