/*
 * Lets staff review pending student data submissions beside the stored records, choose which
 * changed values to keep, and then accept or reject each one. Page_Load checks privilege, resets
 * the form, fills the building list and the pending list, then shows the first submission through
 * LoadStudentInfo (or LoadStudentInfoRalsavio for MN) and LoadStudentCustomFields. Those loaders
 * write each original and submitted value into labels and set a checkbox per changed field;
 * SaveStudentInfo and SaveStudentCustomFields later read the same labels, checkboxes and ViewState
 * properties back, so a load must come before a save for the same selection. List values ending in
 * "N" are new-student requests, which AddNewStudent turns into full student records with generated
 * StuRefNum and StudentID values. Two static web methods export the finished and not-finished
 * registration lists through session keys.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Services;
using System.Web.UI.WebControls;
using PrireTia;
using GalmeNia;
using TelmeLio;
using PrinoTec;
using BririVio;
using DalmeVia;
using NorleTro;
using MySql.Data.MySqlClient;
using ScriptManager = System.Web.UI.ScriptManager;

#endregion




public partial class merge_student_submissions : System.Web.UI.Page
{
    #region "Properties"

    /// <summary>
    /// ViewState-backed string under the key "FamRefNum", so it survives postbacks; reading it
    /// before anything was stored gives an empty string, never null.
    /// </summary>
    public string pFamRefNum
    {
        get
        {
            return ViewState["FamRefNum"] as string ?? string.Empty;
        }

        set
        {
            ViewState["FamRefNum"] = value;
        }
    }

    /// <summary>
    /// Holds the FamRefNum of the selected new-student request; the detail loaders set it from the
    /// request row and AddStuContactRef reads it to link the created student to that contact.
    /// </summary>
    public string pNewStudent_FamRefNum
    {
        get
        {
            return ViewState["pNewStudent_FamRefNum"] as string ?? string.Empty;
        }

        set
        {
            ViewState["pNewStudent_FamRefNum"] = value;
        }
    }

    /// <summary>
    /// StuRefNum of the student behind the selected submission, set by the detail loaders;
    /// new-student requests select '' for it, so it is empty for them. SaveStudentInfo and
    /// SaveStudentCustomFields embed it unquoted in their WHERE clauses and INSERT values.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            return ViewState["StuRefNum"] as string ?? string.Empty;
        }

        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Raw grade value from the submission row, kept before the label maps 0 to "KG" and 20 to
    /// "EC".
    /// </summary>
    public string pGrade
    {
        get
        {
            return ViewState["Grade"] as string ?? string.Empty;
        }

        set
        {
            ViewState["Grade"] = value;
        }
    }

    /// <summary>
    /// Building of the selected student: the existing student's DbBuildingNumber, or for a new
    /// student the building drop-down value, and it is overwritten whenever that drop-down changes.
    /// In district mode it becomes the zero-padded prefix of the custom-field table names, and
    /// AddNewStudent converts it to the new student's building number.
    /// </summary>
    public string pStudentBuildingNumber
    {
        get
        {
            return ViewState["pStudentBuildingNumber"] as string ?? string.Empty;
        }

        set
        {
            ViewState["pStudentBuildingNumber"] = value;
        }
    }

    /// <summary>
    /// Each of the eight phone_rank_original properties stores one string in ViewState under its
    /// own name and reads back an empty string when nothing was stored.
    /// </summary>
    public string phone_rank_original_1
    {
        get
        {
            return ViewState["phone_rank_original_1"] as string ?? string.Empty;
        }

        set
        {
            ViewState["phone_rank_original_1"] = value;
        }
    }

    public string phone_rank_original_2
    {
        get
        {
            return ViewState["phone_rank_original_2"] as string ?? string.Empty;
        }

        set
        {
            ViewState["phone_rank_original_2"] = value;
        }
    }

    public string phone_rank_original_3
    {
        get
        {
            return ViewState["phone_rank_original_3"] as string ?? string.Empty;
        }

        set
        {
            ViewState["phone_rank_original_3"] = value;
        }
    }

    public string phone_rank_original_4
    {
        get
        {
            return ViewState["phone_rank_original_4"] as string ?? string.Empty;
        }

        set
        {
            ViewState["phone_rank_original_4"] = value;
        }
    }

    public string phone_rank_original_5
    {
        get
        {
            return ViewState["phone_rank_original_5"] as string ?? string.Empty;
        }

        set
        {
            ViewState["phone_rank_original_5"] = value;
        }
    }

    public string phone_rank_original_6
    {
        get
        {
            return ViewState["phone_rank_original_6"] as string ?? string.Empty;
        }

        set
        {
            ViewState["phone_rank_original_6"] = value;
        }
    }

    public string phone_rank_original_7
    {
        get
        {
            return ViewState["phone_rank_original_7"] as string ?? string.Empty;
        }

        set
        {
            ViewState["phone_rank_original_7"] = value;
        }
    }

    public string phone_rank_original_8
    {
        get
        {
            return ViewState["phone_rank_original_8"] as string ?? string.Empty;
        }

        set
        {
            ViewState["phone_rank_original_8"] = value;
        }
    }

    #endregion


    #region "PageLoad"

    /// <summary>
    /// Performs all setup on the first request; on postbacks the controls restore from ViewState
    /// and the event handlers do the reloading.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without this guard each postback would rebind the lists and reload the details, wiping
        // the reviewer's checkbox choices before the click handlers read them.
        if (!Page.IsPostBack)
        {
            // A user without privilege 8 is sent away; Response.Redirect with a single argument
            // ends the response, so nothing below runs for that user.
            if (!CurrentUserSettings.GetCurrentUserPriv(8))
            {
                Response.Redirect("~/NotAuth.aspx");
            }

            // hide student info and custom field info place holders
            lbl_student_info.Visible = false;
            lbl_DuplicateStudent.Visible = false;
            lbl_student_cf_info.Visible = false;

            // Reset disables the four action buttons and LoadStudentSubmissions re-enables them
            // only when pending rows exist, so this order must stay: calling Reset afterwards
            // would leave the buttons disabled even with submissions waiting.
            Reset();
            ResetContactInfo();
            // The building list has to be filled before the detail loaders run, because the
            // new-student query embeds the drop-down's selected value as DbBuildingNumber.
            LoadBuildings();

            // Selects the first pending submission when there is one, which gives the loaders
            // below a SelectedValue; with no rows the value is "" and the loaders fall back to
            // Reset.
            LoadStudentSubmissions();

            string lic_State = Lic_Specs.CurrentBuildingSpecs().lic_State;
            // The gender preference is looked up for the session school year plus one, for the
            // current user, with -1 passed as the second argument; this same lookup is repeated in
            // the selection handler, both loaders and SaveStudentInfo so they all agree on whether
            // gender applies.
            int user_pref_school_year = Convert.ToInt32(Session["schoolSpecsYear"]) + 1;
            string user_name = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();
            MySqlConnection myconn_user_pref = new MySqlConnection(DataAccess.ConnectionString());
            Preferences pref = new Preferences();
            bool cplGenderPref = Convert.ToBoolean(pref.LoadKeyValueFromPreference(
                user_pref_school_year,
                -1,
                Preferences.PreferencesKeys.CommonListsGender,
                user_name,
                myconn_user_pref));

            // show Gender unless IA without the gender preference
            ph_gender.Visible = lic_State != "IA" || cplGenderPref;          
            
            // show Sex only for IA
            ph_sex.Visible = lic_State == "IA";

            // MN uses its own loader, whose query has no ethnicity columns and whose comparisons
            // take submitted NULLs at face value.
            if (lic_State == "MN")
            {
                LoadStudentInfoRalsavio();
            }
            else
            {
                LoadStudentInfo();
            }

            // Must follow the student loader: in district mode the custom-field table names are
            // built from pStudentBuildingNumber, which the loader has just set for this selection.
            LoadStudentCustomFields();

            // The finished and not-finished registration lists do not depend on the selected
            // submission, so they are built once here and are not rebuilt by the accept or reject
            // handlers.
            BuildNotFinished();
            BuildFinished();

            // Forces the update panel to send the new visibility, texts and bindings back in the
            // partial postback.
            update_panel_main.Update();
        }
    }

    #endregion


    #region "Event Handlers"

    /// <summary>
    /// Reloads the detail view for a newly picked submission without calling Reset; the loaders set
    /// each field row and checkbox themselves, so leftover state from the previous pick is
    /// overwritten field by field.
    /// </summary>
    protected void lbox_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        // These visibility lines only set a starting point: LoadStudentInfo narrows the gender and
        // sex rows to shown-only-when-changed, while for IA without the preference the gender row
        // keeps the false set here.
        string lic_State = Lic_Specs.CurrentBuildingSpecs().lic_State;
        int user_pref_school_year = Convert.ToInt32(Session["schoolSpecsYear"]) + 1;
        string user_name = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();
        MySqlConnection myconn_user_pref = new MySqlConnection(DataAccess.ConnectionString());
        Preferences pref = new Preferences();
        bool cplGenderPref = Convert.ToBoolean(pref.LoadKeyValueFromPreference(
            user_pref_school_year,
            -1,
            Preferences.PreferencesKeys.CommonListsGender,
            user_name,
            myconn_user_pref));

        // show Gender unless IA without the gender preference
        ph_gender.Visible = lic_State != "IA" || cplGenderPref;

        // show Sex only for IA
        ph_sex.Visible = lic_State == "IA";

        // Same state split as Page_Load, so a selection shows the MN or non-MN comparison
        // consistently with what SaveStudentInfo will write.
        if (lic_State == "MN")
        {
            LoadStudentInfoRalsavio();
        }
        else
        {
            LoadStudentInfo();
        }

        // Called after the student loader for the same reason as on first load: it depends on
        // pStudentBuildingNumber for the newly selected student.
        LoadStudentCustomFields();

        update_panel_main.Update();
    }

    #endregion


    #region "Methods"

    /// <summary>
    /// Returns the form to its empty state: every field row hidden, header texts cleared, both
    /// custom-field panels hidden and all action buttons disabled. Besides Page_Load, each detail
    /// loader calls it when nothing is selected, which is how the page clears itself after the last
    /// submission is accepted or rejected.
    /// </summary>
    protected void Reset()
    {
        //Optional Place Holders
        ph_BuildingNum.Visible = false;
        ph_GradeLevel.Visible = false;
        // main student info data
        ph_american_indian.Visible = false;
        ph_asian.Visible = false;
        ph_birth_country.Visible = false;
        ph_birth_date.Visible = false;
        ph_birth_place.Visible = false;
        ph_black.Visible = false;
        ph_email_1.Visible = false;
        ph_email_2.Visible = false;
        ph_first_name.Visible = false;
        ph_gender.Visible = false;
        ph_sex.Visible = false;
        ph_hispanic.Visible = false;
        ph_last_name.Visible = false;
        ph_last_school_attended.Visible = false;
        ph_middle_name.Visible = false;
        ph_pacific_islander.Visible = false;
        ph_race.Visible = false;
        ph_suffix_name.Visible = false;
        ph_white.Visible = false;

        ph_license_plate_number.Visible = false;
        ph_cell_phone_number.Visible = false;
        ph_IsEmergency.Visible = false;
        ph_IsGeneralInfo.Visible = false;
        ph_IsSMS.Visible = false;
        ph_IsStudentRelated.Visible = false;

        // This call has no effect; the contact-info methods do nothing on this page.
        ResetContactInfo();

        // custom field info
        ph_custom_field_main.Visible = false;
        ph_nochange_student_cf.Visible = false;
        ph_nochange_student_info.Visible = false;

        lbl_student_name.Text = "";
        lbl_student_submission_datetime.Text = "";
        txt_note.Text = "";

        // if there are no student here, hide the student info and cf info place holders
        lbl_student_info.Visible = false;
        lbl_student_cf_info.Visible = false;


        // turn off admin function buttons
        btn_accept.Enabled = false;
        btn_reject.Enabled = false;
        btn_print.Enabled = false;
        btn_reject_all.Enabled = false;

        // Needed because Reset can run from within a click handler, where the panel would
        // otherwise keep showing the old rows.
        update_panel_main.Update();
    }

    protected void ResetContactInfo()
    {
        // Merge Submissions will not be updating Contact Account Data, so this function will always return without actually doing anything
    }

    protected void LoadContactInfo()
    {
        // Merge Submissions will not be updating Contact Account Data, so this function will always return without actually doing anything
    }

    /// <summary>
    /// Only records the chosen building in ViewState and refreshes the panel; the details are not
    /// reloaded, so the building shown in a new-student query stays as it was until the next
    /// selection.
    /// </summary>
    protected void ddl_zenretix_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        pStudentBuildingNumber = ddl_zenretix_building.SelectedValue;
        update_panel_main.Update();
    }

    /// <summary>
    /// Fills the building drop-down from the licensed building list held in session. Each item
    /// shows "number - name" and uses the number converted to an integer as its value, so a
    /// building number "007" gets the value "7".
    /// </summary>
    protected void LoadBuildings()
    {
        short i;
        // The session value is unboxed straight to short, so it must have been stored as a short;
        // a missing entry or a differently boxed number throws here.
        short lic_NumBuildings = (short)Session["numOfZENRETIX_Buildings"];

        // Buildings are visited by index 0 up to the licensed count minus one; the one numbered
        // "000" is the district entry and never becomes a choice.
        for (i = 0; i < lic_NumBuildings; i++)
        {
            //skip district
            if (Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.Equals("000"))  continue;

            ddl_zenretix_building.Items.Add(new ListItem(
              Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " +
              Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name,
              Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number).ToString()
            ));
        }

       // if I'm logged into a building, set this to the value that I'm logged into.
        string buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // When logged into a real building rather than the district, that building's number is
        // preselected; in district mode the first item stays selected.
        if (!buildingNumber.Equals("000"))
        {
        ddl_zenretix_building.SelectedValue = buildingNumber;
        }
     }

    /// <summary>
    /// Builds the side-by-side view for non-MN states. It picks one of two queries by whether the
    /// selected value contains "N", reads row 0 of the result, compares each original column with
    /// its submitted (Merge) column, and for each difference shows the field row and pre-checks its
    /// checkbox so that accepting keeps the submitted value by default. All values are left in
    /// labels, because SaveStudentInfo rebuilds its UPDATE from those labels on a later postback,
    /// not from the database.
    /// </summary>
    protected void LoadStudentInfo()
    {
        // Students and the submission table come from year-specific names; StuContactRefOther is a
        // fixed name shared across years.
        string TableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        const string TableName_boy = "StuContactRefOther";
        string TableName_Submissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");

        // An empty SelectedValue means no pending submission is selected, which leads to the Reset
        // at the bottom.
        if (lbox_students.SelectedValue != "")
        {
            var dt_student_submission = new DataTable();

            // clear this error so it doesn't get passed from student to student.
            this.lbl_DuplicateStudent.Visible = false;

            // Set by any field that differs; when it stays false the "no change" placeholder is
            // shown instead.
            bool modification_found = false;

            // Get the Student Submission data
            if (!lbox_students.SelectedValue.Contains("N"))
            {
                // this is the sql for an existing student
                ph_BuildingNum.Visible = false;
                ph_GradeLevel.Visible = false;

                // Existing-student query. Both joins are inner, so a row comes back only when the
                // student has rows in Students and StuContactRefOther; row 0 is read below and
                // must exist. Both birth dates are formatted month/day/year with zero padding, so
                // they compare as plain strings. The IFNULL wrappers turn NULL flags into 0, so
                // Convert.ToBoolean below never meets DBNull and a NULL stored flag against a
                // submitted 0 is not a change.
                string sql_get_submission_data_existingStudent =
                      "SELECT s.StuRefNum "
                    + ", s.Grade "
                    + ", s.DbBuildingNumber "
                    + ", s.FirstName AS FirstNameOriginal "
                    + ", i.FirstName AS FirstNameMerge "
                    + ", s.MiddleName AS MiddleNameOriginal "
                    + ", i.MiddleName AS MiddleNameMerge "
                    + ", s.LastName AS LastNameOriginal "
                    + ", i.LastName AS LastNameMerge "
                    + ", s.SuffixName AS SuffixNameOriginal "
                    + ", i.SuffixName AS SuffixNameMerge "
                    + ", s.Gender AS GenderOriginal "
                    + ", i.Gender AS GenderMerge "
                    + ", scro.BirthSex AS SexOriginal "
                    + ", i.Sex AS SexMerge "
                    + ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDateOriginal "
                    + ", DATE_FORMAT(i.DateOfBirth, '%m/%d/%Y') AS BirthDateMerge "
                    + ", scro.BirthPlace AS BirthPlaceOriginal "
                    + ", i.BirthPlace AS BirthPlaceMerge "
                    + ", scro.BirthCountry AS BirthCountryOriginal "
                    + ", i.BirthCountry AS BirthCountryMerge "
                    + ", scro.LastSchoolAttended AS LastSchoolAttendedOriginal "
                    + ", i.LastSchoolAttended AS LastSchoolAttendedMerge "
                    + ", scro.LicensePlateNumber AS LicensePlateNumberOriginal "
                    + ", i.LicensePlateNumber AS LicensePlateNumberMerge "
                    + ", scro.CellPhoneNumber AS CellPhoneNumberOriginal "
                    + ", i.CellPhoneNumber AS CellPhoneNumberMerge "
                    + ", IFNULL(scro.IsSMS,0) AS IsSMSOriginal "
                    + ", IFNULL(i.IsSMS,0) AS IsSMSMerge "
                    + ", IFNULL(scro.IsEmergency,0) AS IsEmergencyOriginal "
                    + ", IFNULL(i.IsEmergency,0) AS IsEmergencyMerge "
                    + ", IFNULL(scro.IsStudentRelated,0) AS IsStudentRelatedOriginal "
                    + ", IFNULL(i.IsStudentRelated,0) AS IsStudentRelatedMerge "
                    + ", IFNULL(scro.IsGeneralInfo,0) AS IsGeneralInfoOriginal "
                    + ", IFNULL(i.IsGeneralInfo,0) AS IsGeneralInfoMerge "
                    + ", scro.EmailAddress AS EmailAddress1Original "
                    + ", i.EmailAddress1 AS EmailAddress1Merge "
                    + ", scro.EmailAddress2 AS EmailAddress2Original "
                    + ", i.EmailAddress2 AS EmailAddress2Merge "
                    + ", s.Race AS RaceOriginal "
                    + ", i.Race AS RaceMerge "
                    + ", scro.EthnicityHispanic AS EthnicityHispanicOriginal "
                    + ", i.EthnicityHispanic AS EthnicityHispanicMerge "
                    + ", scro.EthnicityIndian AS EthnicityIndianOriginal "
                    + ", i.EthnicityIndian AS EthnicityIndianMerge "
                    + ", scro.EthnicityAsian AS EthnicityAsianOriginal "
                    + ", i.EthnicityAsian AS EthnicityAsianMerge "
                    + ", scro.EthnicityBlack AS EthnicityBlackOriginal "
                    + ", i.EthnicityBlack AS EthnicityBlackMerge "
                    + ", scro.EthnicityPacificIslander AS EthnicityPacificIslanderOriginal "
                    + ", i.EthnicityPacificIslander AS EthnicityPacificIslanderMerge "
                    + ", scro.EthnicityWhite AS EthnicityWhiteOriginal "
                    + ", i.EthnicityWhite AS EthnicityWhiteMerge "
                    + ", DATE_FORMAT(i.SubmitDate, '%c/%e/%Y %h:%i %p') AS SubmitDate "
                    + ", i.Comment AS CommentMerge "
                    + "FROM " + TableName_Submissions + " i "
                    + "JOIN " + TableName_Students + " s ON i.StuRefNum = s.StuRefNum "
                    + "JOIN " + TableName_boy + " scro ON scro.StuRefNum = s.StuRefNum "
                    + "WHERE i.IncomingStudentSubmissionID = " + Convert.ToInt32(lbox_students.SelectedValue) + ";";

                // The numeric conversion above only runs for values without "N", which are the
                // plain submission IDs from LoadStudentSubmissions.
                dt_student_submission = DataAccess.RunSqlQuerywithDataTable(sql_get_submission_data_existingStudent);
            }
            else
            {
                // this is the sql for a new student
                string TableName_newStudentExistingContact = SqlTableDefinitions.GetAYearTablename("IncomingNewStudentsExistingContact");

                // New-student query. Every Original column is '' or 0, so each non-empty submitted
                // first, middle, last name, gender, sex and birth date counts as a change. Suffix,
                // birth place, country, last school, plate, phone, email, race and flags are
                // constants on both sides and never differ. The building drop-down value is
                // spliced in as DbBuildingNumber, and TrimEnd('N') turns a value like "42N" into
                // the AutoSequenceID 42.
                string sql_get_submission_data_newStudent =
                      "SELECT '' AS StuRefNum "
                    + ", i.FamRefNum "
                    + ", i.Grade "
                    + ", '" + ddl_zenretix_building.SelectedValue + "' AS DbBuildingNumber "
                    + ", '' AS FirstNameOriginal "
                    + ", i.FirstName AS FirstNameMerge "
                    + ", '' AS MiddleNameOriginal "
                    + ", i.MiddleName AS MiddleNameMerge "
                    + ", '' AS LastNameOriginal "
                    + ", i.LastName AS LastNameMerge "
                    + ", '' AS SuffixNameOriginal "
                    + ", '' AS SuffixNameMerge "
                    + ", '' AS GenderOriginal "
                    + ", i.Gender AS GenderMerge "
                    + ", '' AS SexOriginal "
                    + ", i.Sex AS SexMerge "
                    + ", '' AS BirthDateOriginal "
                    + ", DATE_FORMAT(i.DateOfBirth, '%m/%d/%Y') AS BirthDateMerge "
                    + ", '' AS BirthPlaceOriginal "
                    + ", '' AS BirthPlaceMerge "
                    + ", '' AS BirthCountryOriginal "
                    + ", '' AS BirthCountryMerge "
                    + ", '' AS LastSchoolAttendedOriginal "
                    + ", '' AS LastSchoolAttendedMerge "
                    + ", '' AS LicensePlateNumberOriginal "
                    + ", '' AS LicensePlateNumberMerge "
                    + ", '' AS CellPhoneNumberOriginal "
                    + ", '' AS CellPhoneNumberMerge "
                    + ", 0 AS IsSMSOriginal "
                    + ", 0 AS IsSMSMerge "
                    + ", 0 AS IsEmergencyOriginal "
                    + ", 0 AS IsEmergencyMerge "
                    + ", 0 AS IsStudentRelatedOriginal "
                    + ", 0 AS IsStudentRelatedMerge "
                    + ", 0 AS IsGeneralInfoOriginal "
                    + ", 0 AS IsGeneralInfoMerge "
                    + ", '' AS EmailAddress1Original "
                    + ", '' AS EmailAddress1Merge "
                    + ", '' AS EmailAddress2Original "
                    + ", '' AS EmailAddress2Merge "
                    + ", '' AS RaceOriginal "
                    + ", '' AS RaceMerge "
                    + ", 0 AS EthnicityHispanicOriginal "
                    + ", 0 AS EthnicityHispanicMerge "
                    + ", 0 AS EthnicityIndianOriginal "
                    + ", 0 AS EthnicityIndianMerge "
                    + ", 0 AS EthnicityAsianOriginal "
                    + ", 0 AS EthnicityAsianMerge "
                    + ", 0 AS EthnicityBlackOriginal "
                    + ", 0 AS EthnicityBlackMerge "
                    + ", 0 AS EthnicityPacificIslanderOriginal "
                    + ", 0 AS EthnicityPacificIslanderMerge "
                    + ", 0 AS EthnicityWhiteOriginal "
                    + ", 0 AS EthnicityWhiteMerge "
                    + ", DATE_FORMAT(i.SubmitDate, '%c/%e/%Y %h:%i %p') AS SubmitDate "
                    + ", '' AS CommentMerge "
                    + "FROM " + TableName_newStudentExistingContact + " i "
                    + "WHERE i.AutoSequenceID = " + Convert.ToInt32(lbox_students.SelectedValue.TrimEnd('N')) + ";";

                // Only new-student requests show the building number and grade rows; the grade
                // checkbox is hidden here and no shown code makes it visible again.
                cb_Grade.Visible = false;
                ph_BuildingNum.Visible = true;
                ph_GradeLevel.Visible = true;
                dt_student_submission = DataAccess.RunSqlQuerywithDataTable(sql_get_submission_data_newStudent);

                // save the FamRefNum so it can be used by AddNewStudent()
                pNewStudent_FamRefNum = dt_student_submission.Rows[0]["FamRefNum"].ToString();

                // check database for duplicates
                foreach (DataRow row in dt_student_submission.Rows)
                {
                    // May uppercase the submitted names in this row before they are copied into
                    // labels below, so the uppercased form is both what the reviewer sees and what
                    // AddNewStudent inserts.
                    UppcaseStudentData(row);
                    // check HS Database for possible Duplicate students
                    string dob = Common_thread_safe.ReformatDateForMySQL(row["BirthDateMerge"].ToString().Trim());

                    //  Compare new student to Database  (does NOT include Middle Name in search)
                    var dt = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + TableName_Students + " WHERE LastName = '" + Common_thread_safe.StringCleaner(row["LastNameMerge"].ToString().Trim()) + "' AND FirstName = '" + Common_thread_safe.StringCleaner(row["FirstNameMerge"].ToString().Trim()) + "' AND DateOfBirth = '" + dob + "';"); // compares DOB
                    // A match on last name, first name and birth date in this year's Students
                    // table only raises the duplicate warning; it does not stop the request from
                    // being accepted.
                    if (dt.Rows.Count > 0)
                    {
                        // flag the Duplicate student field
                        this.lbl_DuplicateStudent.Visible = true;
                    }
                }
            }

            // show the student info place holder
            lbl_student_info.Visible = true;

            // load the grade
            this.lbl_grade_merge.Text = dt_student_submission.Rows[0]["Grade"].ToString();
            // The label shows grade 0 as "KG" and 20 as "EC" and any other value unchanged;
            // AddNewStudent maps these two texts back to numbers.
            if (this.lbl_grade_merge.Text.Equals("0")) this.lbl_grade_merge.Text = "KG";
            else if (this.lbl_grade_merge.Text.Equals("20")) this.lbl_grade_merge.Text = "EC";

            // The header uses the Original name columns, so for a new-student request both are ''
            // and the header reads just ", ".
            this.lbl_student_name.Text = dt_student_submission.Rows[0]["LastNameOriginal"].ToString() + ", " +
                                    dt_student_submission.Rows[0]["FirstNameOriginal"].ToString();
            this.lbl_student_submission_datetime.Text = dt_student_submission.Rows[0]["SubmitDate"].ToString();
            this.txt_note.Text = dt_student_submission.Rows[0]["CommentMerge"].ToString();
            // These three ViewState values carry the identity of the selection into the save
            // methods and into LoadStudentCustomFields.
            pStuRefNum = dt_student_submission.Rows[0]["StuRefNum"].ToString();
            pGrade = dt_student_submission.Rows[0]["Grade"].ToString();
            pStudentBuildingNumber = dt_student_submission.Rows[0]["DbBuildingNumber"].ToString();

            // student info 
            string firstname_original = dt_student_submission.Rows[0]["FirstNameOriginal"].ToString();
            string firstname_merge = dt_student_submission.Rows[0]["FirstNameMerge"].ToString();

            string middlename_original = dt_student_submission.Rows[0]["MiddleNameOriginal"].ToString();
            string middlename_merge = dt_student_submission.Rows[0]["MiddleNameMerge"].ToString();
            // Unlike most fields below, middle name has no NULL fallback: DBNull.ToString() is "",
            // so a submission with no middle name against a stored one shows as a change to empty.
            if (middlename_original != middlename_merge)
            {
                this.ph_middle_name.Visible = true;
                this.cb_middle_name.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_middle_name.Visible = false;
                this.cb_middle_name.Checked = false;
            }

            // Suffix is compared the same way as middle name, also without a NULL fallback.
            string lastname_original = dt_student_submission.Rows[0]["LastNameOriginal"].ToString();
            string lastname_merge = dt_student_submission.Rows[0]["LastNameMerge"].ToString();

            string suffixname_original = dt_student_submission.Rows[0]["SuffixNameOriginal"].ToString();
            string suffixname_merge = dt_student_submission.Rows[0]["SuffixNameMerge"].ToString();
            if (suffixname_original != suffixname_merge)
            {
                this.ph_suffix_name.Visible = true;
                this.cb_suffix_name.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_suffix_name.Visible = false;
                this.cb_suffix_name.Checked = false;
            }

            //Get the state
            string lic_State = Lic_Specs.CurrentBuildingSpecs().lic_State;

            //Get the property
            int user_pref_school_year = Convert.ToInt32(Session["schoolSpecsYear"]) + 1;
            string user_name = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();
            MySqlConnection myconn_user_pref = new MySqlConnection(DataAccess.ConnectionString());
            Preferences pref = new Preferences();
            bool cplGenderPref = Convert.ToBoolean(pref.LoadKeyValueFromPreference(
                user_pref_school_year,
                -1,
                Preferences.PreferencesKeys.CommonListsGender,
                user_name,
                myconn_user_pref));

            //If its IA and Pref isnt true then hide it.
            if (lic_State != "IA" || cplGenderPref)
            {
                // Gender is compared unless IA without the gender preference
                string gender_original = dt_student_submission.Rows[0]["GenderOriginal"].ToString();
                // Most fields below follow this pattern: a NULL submitted value falls back to the
                // original, so a field the submitter left out compares equal and stays hidden.
                // Gender is only compared when the state is not IA or the preference is on;
                // otherwise its labels are not refreshed, and SaveStudentInfo checks the same
                // condition before reading them.
                string gender_merge = dt_student_submission.Rows[0]["GenderMerge"].Equals(System.DBNull.Value)
                    ? gender_original
                    : dt_student_submission.Rows[0]["GenderMerge"].ToString();

                if (gender_original != gender_merge)
                {
                    this.ph_gender.Visible = true;
                    this.cb_gender.Checked = true;
                    modification_found = true;
                }
                else
                {
                    this.ph_gender.Visible = false;
                    this.cb_gender.Checked = false;
                }
                this.lbl_gender_original.Text = gender_original;
                this.lbl_gender_merge.Text = gender_merge;
            }

            // The original sex comes from StuContactRefOther.BirthSex and, for IA, is written back
            // there by the non-MN update in SaveStudentInfo.
            if (lic_State == "IA")
            {
                // Sex is compared for IA only
                string sex_original = dt_student_submission.Rows[0]["SexOriginal"].ToString();
                string sex_merge = dt_student_submission.Rows[0]["SexMerge"].Equals(System.DBNull.Value) ? sex_original : dt_student_submission.Rows[0]["SexMerge"].ToString();

                if (sex_original != sex_merge)
                {
                    this.ph_sex.Visible = true;
                    this.cb_sex.Checked = true;
                    modification_found = true;
                }
                else
                {
                    this.ph_sex.Visible = false;
                    this.cb_sex.Checked = false;
                }
                  this.lbl_sex_original.Text = sex_original;
                this.lbl_sex_merge.Text = sex_merge;
            }
            // With the shared month/day/year format, equal dates compare equal as text; for a new
            // student the original is '' so any submitted date shows.
            string birthdate_original = dt_student_submission.Rows[0]["BirthDateOriginal"].ToString();
            string birthdate_merge = dt_student_submission.Rows[0]["BirthDateMerge"].Equals(System.DBNull.Value) ? birthdate_original : dt_student_submission.Rows[0]["BirthDateMerge"].ToString();

            if (birthdate_original != birthdate_merge)
            {
                this.ph_birth_date.Visible = true;
                this.cb_birth_date.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_birth_date.Visible = false;
                this.cb_birth_date.Checked = false;
            }
            // Plate number, cell phone and the four contact flags below are compared against the
            // StuContactRefOther columns and written back to that table on accept.
            string licensePlateNum_original = dt_student_submission.Rows[0]["LicensePlateNumberOriginal"].ToString();
            string licensePlateNum_merge = dt_student_submission.Rows[0]["LicensePlateNumberMerge"].Equals(System.DBNull.Value) ? licensePlateNum_original : dt_student_submission.Rows[0]["LicensePlateNumberMerge"].ToString();

            if (licensePlateNum_original != licensePlateNum_merge)
            {
                this.ph_license_plate_number.Visible = true;
                this.cb_license_plate_number.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_license_plate_number.Visible = false;
                this.cb_license_plate_number.Checked = false;
            }
            string cellPhoneNumber_original = dt_student_submission.Rows[0]["CellPhoneNumberOriginal"].ToString();
            string cellPhoneNumber_merge = dt_student_submission.Rows[0]["CellPhoneNumberMerge"].Equals(System.DBNull.Value) ? cellPhoneNumber_original : dt_student_submission.Rows[0]["CellPhoneNumberMerge"].ToString();

            if (cellPhoneNumber_original != cellPhoneNumber_merge)
            {
                this.ph_cell_phone_number.Visible = true;
                this.cb_cell_phone_number.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_cell_phone_number.Visible = false;
                this.cb_cell_phone_number.Checked = false;
            }
            // The flags are read as booleans and later written to labels as "True" or "False",
            // which SaveStudentInfo parses back with Convert.ToBoolean.
            bool IsSMS_original = Convert.ToBoolean(dt_student_submission.Rows[0]["IsSMSOriginal"]);
            bool IsSMS_merge = dt_student_submission.Rows[0]["IsSMSMerge"].Equals(System.DBNull.Value) ? IsSMS_original : Convert.ToBoolean(dt_student_submission.Rows[0]["IsSMSMerge"]);

            if (IsSMS_original != IsSMS_merge)
            {
                this.ph_IsSMS.Visible = true;
                this.cb_IsSMS.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_IsSMS.Visible = false;
                this.cb_IsSMS.Checked = false;
            }
            bool IsEmergency_original = Convert.ToBoolean(dt_student_submission.Rows[0]["IsEmergencyOriginal"]);
            bool IsEmergency_merge = dt_student_submission.Rows[0]["IsEmergencyMerge"].Equals(System.DBNull.Value) ? IsEmergency_original : Convert.ToBoolean(dt_student_submission.Rows[0]["IsEmergencyMerge"]);

            if (IsEmergency_original != IsEmergency_merge)
            {
                this.ph_IsEmergency.Visible = true;
                this.cb_IsEmergency.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_IsEmergency.Visible = false;
                this.cb_IsEmergency.Checked = false;
            }
            bool IsStudentRelated_original = Convert.ToBoolean(dt_student_submission.Rows[0]["IsStudentRelatedOriginal"]);
            bool IsStudentRelated_merge = dt_student_submission.Rows[0]["IsStudentRelatedMerge"].Equals(System.DBNull.Value) ? IsStudentRelated_original : Convert.ToBoolean(dt_student_submission.Rows[0]["IsStudentRelatedMerge"]);

            if (IsStudentRelated_original != IsStudentRelated_merge)
            {
                this.ph_IsStudentRelated.Visible = true;
                this.cb_IsStudentRelated.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_IsStudentRelated.Visible = false;
                this.cb_IsStudentRelated.Checked = false;
            }
            bool IsGeneralInfo_original = Convert.ToBoolean(dt_student_submission.Rows[0]["IsGeneralInfoOriginal"]);
            bool IsGeneralInfo_merge = dt_student_submission.Rows[0]["IsGeneralInfoMerge"].Equals(System.DBNull.Value) ? IsGeneralInfo_original : Convert.ToBoolean(dt_student_submission.Rows[0]["IsGeneralInfoMerge"]);

            if (IsGeneralInfo_original != IsGeneralInfo_merge)
            {
                this.ph_IsGeneralInfo.Visible = true;
                this.cb_IsGeneralInfo.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_IsGeneralInfo.Visible = false;
                this.cb_IsGeneralInfo.Checked = false;
            }
            // Email address 1 is shown for reference only: it is not compared and SaveStudentInfo
            // does not write it.
            string emailAddress1_original = dt_student_submission.Rows[0]["EmailAddress1Original"].ToString();
            string emailAddress1_merge = dt_student_submission.Rows[0]["EmailAddress1Merge"].ToString();

            string emailAddress2_original = dt_student_submission.Rows[0]["EmailAddress2Original"].ToString();
            // Email 2 does use the NULL fallback and is compared and saved like the other fields.
            string emailAddress2_merge = dt_student_submission.Rows[0]["EmailAddress2Merge"].Equals(System.DBNull.Value) ? emailAddress2_original : dt_student_submission.Rows[0]["EmailAddress2Merge"].ToString();
            if (emailAddress2_original != emailAddress2_merge)
            {
                this.ph_email_2.Visible = true;
                this.cb_email_2.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_email_2.Visible = false;
                this.cb_email_2.Checked = false;
            }

            // Birth place, birth country and last school attended follow the same
            // fallback-and-compare pattern.
            string birthPlace_original = dt_student_submission.Rows[0]["BirthPlaceOriginal"].ToString();
            string birthPlace_merge = dt_student_submission.Rows[0]["BirthPlaceMerge"].Equals(System.DBNull.Value) ? birthPlace_original : dt_student_submission.Rows[0]["BirthPlaceMerge"].ToString();

            if (birthPlace_original != birthPlace_merge)
            {
                this.ph_birth_place.Visible = true;
                this.cb_birth_place.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_birth_place.Visible = false;
                this.cb_birth_place.Checked = false;
            }
            string birthCountry_original = dt_student_submission.Rows[0]["BirthCountryOriginal"].ToString();
            string birthCountry_merge = dt_student_submission.Rows[0]["BirthCountryMerge"].Equals(System.DBNull.Value) ? birthCountry_original : dt_student_submission.Rows[0]["BirthCountryMerge"].ToString();

            if (birthCountry_original != birthCountry_merge)
            {
                this.ph_birth_country.Visible = true;
                this.cb_birth_country.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_birth_country.Visible = false;
                this.cb_birth_country.Checked = false;
            }
            string lastSchoolAttended_original = dt_student_submission.Rows[0]["LastSchoolAttendedOriginal"].ToString();
            string lastSchoolAttended_merge = dt_student_submission.Rows[0]["LastSchoolAttendedMerge"].Equals(System.DBNull.Value) ? lastSchoolAttended_original : dt_student_submission.Rows[0]["LastSchoolAttendedMerge"].ToString();

            if (lastSchoolAttended_original != lastSchoolAttended_merge)
            {
                this.ph_last_school_attended.Visible = true;
                this.cb_last_school_attended.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_last_school_attended.Visible = false;
                this.cb_last_school_attended.Checked = false;
            }

            // The ethnicity values are integers that the display code below maps 0 to "Not Set", 1
            // to "No" and 2 to "Yes"; the raw numbers are also kept in the _number labels because
            // SaveStudentInfo writes numbers, not the display words.
            int hispanic_original = Convert.ToInt32(dt_student_submission.Rows[0]["EthnicityHispanicOriginal"]);
            int hispanic_merge = dt_student_submission.Rows[0]["EthnicityHispanicMerge"].Equals(System.DBNull.Value) ? hispanic_original : Convert.ToInt32(dt_student_submission.Rows[0]["EthnicityHispanicMerge"]);

            if (hispanic_original != hispanic_merge)
            {
                this.ph_hispanic.Visible = true;
                this.cb_hispanic.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_hispanic.Visible = false;
                this.cb_hispanic.Checked = false;
            }
            int american_indian_original = Convert.ToInt32(dt_student_submission.Rows[0]["EthnicityIndianOriginal"]);
            int american_indian_merge = dt_student_submission.Rows[0]["EthnicityIndianMerge"].Equals(System.DBNull.Value) ? american_indian_original : Convert.ToInt32(dt_student_submission.Rows[0]["EthnicityIndianMerge"]);

            if (american_indian_original != american_indian_merge)
            {
                this.ph_american_indian.Visible = true;
                this.cb_american_indian.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_american_indian.Visible = false;
                this.cb_american_indian.Checked = false;
            }
            int asian_original = Convert.ToInt32(dt_student_submission.Rows[0]["EthnicityAsianOriginal"]);
            int asian_merge = dt_student_submission.Rows[0]["EthnicityAsianMerge"].Equals(System.DBNull.Value) ? asian_original : Convert.ToInt32(dt_student_submission.Rows[0]["EthnicityAsianMerge"]);

            if (asian_original != asian_merge)
            {
                this.ph_asian.Visible = true;
                this.cb_asian.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_asian.Visible = false;
                this.cb_asian.Checked = false;
            }
            int black_original = Convert.ToInt32(dt_student_submission.Rows[0]["EthnicityBlackOriginal"]);
            int black_merge = dt_student_submission.Rows[0]["EthnicityBlackMerge"].Equals(System.DBNull.Value) ? black_original : Convert.ToInt32(dt_student_submission.Rows[0]["EthnicityBlackMerge"]);

            if (black_original != black_merge)
            {
                this.ph_black.Visible = true;
                this.cb_black.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_black.Visible = false;
                this.cb_black.Checked = false;
            }
            int white_original = Convert.ToInt32(dt_student_submission.Rows[0]["EthnicityWhiteOriginal"]);
            int white_merge = dt_student_submission.Rows[0]["EthnicityWhiteMerge"].Equals(System.DBNull.Value) ? white_original : Convert.ToInt32(dt_student_submission.Rows[0]["EthnicityWhiteMerge"]);

            if (white_original != white_merge)
            {
                this.ph_white.Visible = true;
                this.cb_white.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_white.Visible = false;
                this.cb_white.Checked = false;
            }
            int pacific_islander_original = Convert.ToInt32(dt_student_submission.Rows[0]["EthnicityPacificIslanderOriginal"]);
            int pacific_islander_merge = dt_student_submission.Rows[0]["EthnicityPacificIslanderMerge"].Equals(System.DBNull.Value) ? pacific_islander_original : Convert.ToInt32(dt_student_submission.Rows[0]["EthnicityPacificIslanderMerge"]);

            if (pacific_islander_original != pacific_islander_merge)
            {
                this.ph_pacific_islander.Visible = true;
                this.cb_pacific_islander.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_pacific_islander.Visible = false;
                this.cb_pacific_islander.Checked = false;
            }
            string race_original = dt_student_submission.Rows[0]["RaceOriginal"].ToString();
            string race_merge = dt_student_submission.Rows[0]["RaceMerge"].Equals(System.DBNull.Value) ? race_original : dt_student_submission.Rows[0]["RaceMerge"].ToString();

            if (race_original != race_merge)
            {
                this.ph_race.Visible = true;
                this.cb_race.Checked = true;
                modification_found = true;
            }
            else
            {
                this.ph_race.Visible = false;
                this.cb_race.Checked = false;
            }

            // The placeholder for "no change" appears only when none of the compared fields
            // differed.
            if (!modification_found)
            {
                this.ph_nochange_student_info.Visible = true;
            }
            else
            {
                this.ph_nochange_student_info.Visible = false;
            }

            // hide the checkbox if this is a new student
            if (lbox_students.SelectedValue.Contains("N"))
            {
                // For new students these checkboxes are hidden because AddNewStudent takes the
                // submitted values straight from the merge labels and ignores the checkboxes; for
                // existing students the gender and sex checkboxes follow the same state and
                // preference rule as their rows.
                this.cb_first_name.Visible = false;
                this.cb_middle_name.Visible = false;
                this.cb_last_name.Visible = false;
                this.cb_gender.Visible = false;
                this.cb_sex.Visible = false;
                this.cb_birth_date.Visible = false;
            }
            else
            {
                this.cb_first_name.Visible = true;
                this.cb_middle_name.Visible = true;
                this.cb_last_name.Visible = true;

                // Only show these if not IA, or Pref is true
                this.cb_gender.Visible = lic_State != "IA" || cplGenderPref;
               
                this.cb_sex.Visible = lic_State == "IA";
                
                this.cb_birth_date.Visible = true;
            }

            // These label texts are the only copy of the values that survives into the accept
            // click; changing a label's meaning here changes what SaveStudentInfo writes.
            this.lbl_first_name_original.Text = firstname_original;
            this.lbl_first_name_merge.Text = firstname_merge;
            this.lbl_middle_name_original.Text = middlename_original;
            this.lbl_middle_name_merge.Text = middlename_merge;
            this.lbl_last_name_original.Text = lastname_original;
            this.lbl_last_name_merge.Text = lastname_merge;
            this.lbl_suffix_name_original.Text = suffixname_original;
            this.lbl_suffix_name_merge.Text = suffixname_merge;
            this.lbl_cell_phone_number_original.Text = cellPhoneNumber_original;
            this.lbl_cell_phone_number_merge.Text = cellPhoneNumber_merge;
            this.lbl_license_plate_number_original.Text = licensePlateNum_original;
            this.lbl_license_plate_number_merge.Text = licensePlateNum_merge;
            this.lbl_IsSMS_original.Text = IsSMS_original.ToString();
            this.lbl_IsSMS_merge.Text = IsSMS_merge.ToString();
            this.lbl_IsEmergency_original.Text = IsEmergency_original.ToString();
            this.lbl_IsEmergency_merge.Text = IsEmergency_merge.ToString();
            this.lbl_Student_Related_original.Text = IsStudentRelated_original.ToString();
            this.lbl_Student_Related_merge.Text = IsStudentRelated_merge.ToString();
            this.lbl_IsGeneralInfo_original.Text = IsGeneralInfo_original.ToString();
            this.lbl_IsGeneralInfo_merge.Text = IsGeneralInfo_merge.ToString();
            this.lbl_email_1_original.Text = emailAddress1_original;
            this.lbl_email_1_merge.Text = emailAddress1_merge;
            this.lbl_email_2_original.Text = emailAddress2_original;
            this.lbl_email_2_merge.Text = emailAddress2_merge;

            // A value outside 0 to 2 leaves the display text empty; for example 2 shows as "Yes",
            // and the numeric label still holds the raw value.
            string am_ind_original = "";
            string am_ind_merge = "";
            if (american_indian_original == 0) am_ind_original = "Not Set";
            if (american_indian_original == 1) am_ind_original = "No";
            if (american_indian_original == 2) am_ind_original = "Yes";
            if (american_indian_merge == 0) am_ind_merge = "Not Set";
            if (american_indian_merge == 1) am_ind_merge = "No";
            if (american_indian_merge == 2) am_ind_merge = "Yes";

            this.lbl_american_indian_original.Text = am_ind_original;
            this.lbl_american_indian_merge.Text = am_ind_merge;

            // SaveStudentInfo reads these number labels, not the "Yes"/"No" text.
            this.lbl_american_indian_original_number.Text = american_indian_original.ToString();
            this.lbl_american_indian_merge_number.Text = american_indian_merge.ToString();

            string black_original_string = "";
            string black_merge_string = "";
            if (black_original == 0) black_original_string = "Not Set";
            if (black_original == 1) black_original_string = "No";
            if (black_original == 2) black_original_string = "Yes";
            if (black_merge == 0) black_merge_string = "Not Set";
            if (black_merge == 1) black_merge_string = "No";
            if (black_merge == 2) black_merge_string = "Yes";

            this.lbl_black_original.Text = black_original_string;
            this.lbl_black_merge.Text = black_merge_string;

            this.lbl_black_original_number.Text = black_original.ToString();
            this.lbl_black_merge_number.Text = black_merge.ToString();

            string asian_original_string = "";
            string asian_merge_string = "";
            if (asian_original == 0) asian_original_string = "Not Set";
            if (asian_original == 1) asian_original_string = "No";
            if (asian_original == 2) asian_original_string = "Yes";
            if (asian_merge == 0) asian_merge_string = "Not Set";
            if (asian_merge == 1) asian_merge_string = "No";
            if (asian_merge == 2) asian_merge_string = "Yes";

            this.lbl_asian_original.Text = asian_original_string;
            this.lbl_asian_merge.Text = asian_merge_string;

            this.lbl_asian_original_number.Text = asian_original.ToString();
            this.lbl_asian_merge_number.Text = asian_merge.ToString();

            string white_original_string = "";
            string white_merge_string = "";
            if (white_original == 0) white_original_string = "Not Set";
            if (white_original == 1) white_original_string = "No";
            if (white_original == 2) white_original_string = "Yes";
            if (white_merge == 0) white_merge_string = "Not Set";
            if (white_merge == 1) white_merge_string = "No";
            if (white_merge == 2) white_merge_string = "Yes";

            this.lbl_white_original.Text = white_original_string;
            this.lbl_white_merge.Text = white_merge_string;

            this.lbl_white_original_number.Text = white_original.ToString();
            this.lbl_white_merge_number.Text = white_merge.ToString();

            string hispanic_original_string = "";
            string hispanic_merge_string = "";
            if (hispanic_original == 0) hispanic_original_string = "Not Set";
            if (hispanic_original == 1) hispanic_original_string = "No";
            if (hispanic_original == 2) hispanic_original_string = "Yes";
            if (hispanic_merge == 0) hispanic_merge_string = "Not Set";
            if (hispanic_merge == 1) hispanic_merge_string = "No";
            if (hispanic_merge == 2) hispanic_merge_string = "Yes";

            this.lbl_hispanic_original.Text = hispanic_original_string;
            this.lbl_hispanic_merge.Text = hispanic_merge_string;

            this.lbl_hispanic_original_number.Text = hispanic_original.ToString();
            this.lbl_hispanic_merge_number.Text = hispanic_merge.ToString();

            string pacific_islander_original_string = "";
            string pacific_islander_merge_string = "";
            if (pacific_islander_original == 0) pacific_islander_original_string = "Not Set";
            if (pacific_islander_original == 1) pacific_islander_original_string = "No";
            if (pacific_islander_original == 2) pacific_islander_original_string = "Yes";
            if (pacific_islander_merge == 0) pacific_islander_merge_string = "Not Set";
            if (pacific_islander_merge == 1) pacific_islander_merge_string = "No";
            if (pacific_islander_merge == 2) pacific_islander_merge_string = "Yes";

            this.lbl_pacific_islander_original.Text = pacific_islander_original_string;
            this.lbl_pacific_islander_merge.Text = pacific_islander_merge_string;

            this.lbl_pacific_islander_original_number.Text = pacific_islander_original.ToString();
            this.lbl_pacific_islander_merge_number.Text = pacific_islander_merge.ToString();

            this.lbl_birth_country_original.Text = birthCountry_original;
            this.lbl_birth_country_merge.Text = birthCountry_merge;
            this.lbl_birth_place_original.Text = birthPlace_original;
            this.lbl_birth_place_merge.Text = birthPlace_merge;
            this.lbl_birth_date_original.Text = birthdate_original;
            this.lbl_birth_date_merge.Text = birthdate_merge;
            this.lbl_last_school_attended_original.Text = lastSchoolAttended_original;
            this.lbl_last_school_attended_merge.Text = lastSchoolAttended_merge;
            this.lbl_race_original.Text = race_original;
            this.lbl_race_merge.Text = race_merge;

            // show the custom field info place holder
            lbl_student_cf_info.Visible = true;
            lbl_student_info.Visible = true;
        }
        else
        {
            Reset();
        }
    }

    /// <summary>
    /// MN variant of LoadStudentInfo. Its query has no ethnicity columns, it reads submitted values
    /// without NULL fallbacks (a NULL submission shows as a change to ""), it compares gender and
    /// sex with no state or preference check, and it always hides and unchecks the six ethnicity
    /// rows. It fills the same labels that SaveStudentInfo reads, except the ethnicity labels,
    /// which the MN save path does not use.
    /// </summary>
    protected void LoadStudentInfoRalsavio()
    {
        string TableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        const string TableName_boy = "StuContactRefOther";
        string TableName_Submissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");

        if (lbox_students.SelectedValue != "")
        {
            var dt_student_submission = new DataTable();

            // clear this error so it doesn't get passed from student to student.
            lbl_DuplicateStudent.Visible = false;

            bool modification_found = false;

            // Get the Student Submission data
            if (!lbox_students.SelectedValue.Contains("N"))
            {
                // this is the sql for an existing student
                ph_BuildingNum.Visible = false;
                ph_GradeLevel.Visible = false;

                // Same joins as the non-MN query, so again a row exists only when the student has
                // rows in both student tables.
                string sql_get_submission_data_existingStudent =
                      "SELECT s.StuRefNum "
                    + ", s.Grade "
                    + ", s.DbBuildingNumber "
                    + ", s.FirstName AS FirstNameOriginal "
                    + ", i.FirstName AS FirstNameMerge "
                    + ", s.MiddleName AS MiddleNameOriginal "
                    + ", i.MiddleName AS MiddleNameMerge "
                    + ", s.LastName AS LastNameOriginal "
                    + ", i.LastName AS LastNameMerge "
                    + ", s.SuffixName AS SuffixNameOriginal "
                    + ", i.SuffixName AS SuffixNameMerge "
                    + ", s.Gender AS GenderOriginal "
                    + ", i.Gender AS GenderMerge "
                    + ", scro.BirthSex AS SexOriginal "
                    + ", i.Sex AS SexMerge "
                    + ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDateOriginal "
                    + ", DATE_FORMAT(i.DateOfBirth, '%m/%d/%Y') AS BirthDateMerge "
                    + ", scro.BirthPlace AS BirthPlaceOriginal "
                    + ", i.BirthPlace AS BirthPlaceMerge "
                    + ", scro.BirthCountry AS BirthCountryOriginal "
                    + ", i.BirthCountry AS BirthCountryMerge "
                    + ", scro.LastSchoolAttended AS LastSchoolAttendedOriginal "
                    + ", i.LastSchoolAttended AS LastSchoolAttendedMerge "
                    + ", scro.LicensePlateNumber AS LicensePlateNumberOriginal "
                    + ", i.LicensePlateNumber AS LicensePlateNumberMerge "
                    + ", scro.CellPhoneNumber AS CellPhoneNumberOriginal "
                    + ", i.CellPhoneNumber AS CellPhoneNumberMerge "
                    + ", IFNULL(scro.IsSMS,0) AS IsSMSOriginal "
                    + ", IFNULL(i.IsSMS,0) AS IsSMSMerge "
                    + ", IFNULL(scro.IsEmergency,0) AS IsEmergencyOriginal "
                    + ", IFNULL(i.IsEmergency,0) AS IsEmergencyMerge "
                    + ", IFNULL(scro.IsStudentRelated,0) AS IsStudentRelatedOriginal "
                    + ", IFNULL(i.IsStudentRelated,0) AS IsStudentRelatedMerge "
                    + ", IFNULL(scro.IsGeneralInfo,0) AS IsGeneralInfoOriginal "
                    + ", IFNULL(i.IsGeneralInfo,0) AS IsGeneralInfoMerge "
                    + ", scro.EmailAddress AS EmailAddress1Original "
                    + ", i.EmailAddress1 AS EmailAddress1Merge "
                    + ", scro.EmailAddress2 AS EmailAddress2Original "
                    + ", i.EmailAddress2 AS EmailAddress2Merge "
                    + ", s.Race AS RaceOriginal "
                    + ", i.Race AS RaceMerge "
                    + ", DATE_FORMAT(i.SubmitDate, '%c/%e/%Y %h:%i %p') AS SubmitDate "
                    + ", i.Comment AS CommentMerge "
                    + "FROM " + TableName_Submissions + " i "
                    + "JOIN " + TableName_Students + " s ON i.StuRefNum = s.StuRefNum "
                    + "JOIN " + TableName_boy + " scro ON scro.StuRefNum = s.StuRefNum "
                    + "WHERE i.IncomingStudentSubmissionID = " + Convert.ToInt32(lbox_students.SelectedValue) + ";";

                dt_student_submission = DataAccess.RunSqlQuerywithDataTable(sql_get_submission_data_existingStudent);
            }
            else
            {
                // this is the sql for a new student
                string TableName_newStudentExistingContact = SqlTableDefinitions.GetAYearTablename("IncomingNewStudentsExistingContact");

                // Same placeholder-based new-student query as the non-MN loader, minus the
                // ethnicity columns; "42N" again becomes AutoSequenceID 42.
                string sql_get_submission_data_newStudent =
                      "SELECT '' AS StuRefNum "
                    + ", i.FamRefNum "
                    + ", i.Grade "
                    + ", '" + ddl_zenretix_building.SelectedValue + "' AS DbBuildingNumber "
                    + ", '' AS FirstNameOriginal "
                    + ", i.FirstName AS FirstNameMerge "
                    + ", '' AS MiddleNameOriginal "
                    + ", i.MiddleName AS MiddleNameMerge "
                    + ", '' AS LastNameOriginal "
                    + ", i.LastName AS LastNameMerge "
                    + ", '' AS SuffixNameOriginal "
                    + ", '' AS SuffixNameMerge "
                    + ", '' AS GenderOriginal "
                    + ", i.Gender AS GenderMerge "
                    + ", '' AS SexOriginal "
                    + ", i.Sex AS SexMerge "
                    + ", '' AS BirthDateOriginal "
                    + ", DATE_FORMAT(i.DateOfBirth, '%m/%d/%Y') AS BirthDateMerge "
                    + ", '' AS BirthPlaceOriginal "
                    + ", '' AS BirthPlaceMerge "
                    + ", '' AS BirthCountryOriginal "
                    + ", '' AS BirthCountryMerge "
                    + ", '' AS LastSchoolAttendedOriginal "
                    + ", '' AS LastSchoolAttendedMerge "
                    + ", '' AS LicensePlateNumberOriginal "
                    + ", '' AS LicensePlateNumberMerge "
                    + ", '' AS CellPhoneNumberOriginal "
                    + ", '' AS CellPhoneNumberMerge "
                    + ", 0 AS IsSMSOriginal "
                    + ", 0 AS IsSMSMerge "
                    + ", 0 AS IsEmergencyOriginal "
                    + ", 0 AS IsEmergencyMerge "
                    + ", 0 AS IsStudentRelatedOriginal "
                    + ", 0 AS IsStudentRelatedMerge "
                    + ", 0 AS IsGeneralInfoOriginal "
                    + ", 0 AS IsGeneralInfoMerge "
                    + ", '' AS EmailAddress1Original "
                    + ", '' AS EmailAddress1Merge "
                    + ", '' AS EmailAddress2Original "
                    + ", '' AS EmailAddress2Merge "
                    + ", '' AS RaceOriginal "
                    + ", '' AS RaceMerge "
                    + ", DATE_FORMAT(i.SubmitDate, '%c/%e/%Y %h:%i %p') AS SubmitDate "
                    + ", '' AS CommentMerge "
                    + "FROM " + TableName_newStudentExistingContact + " i "
                    + "WHERE i.AutoSequenceID = " + Convert.ToInt32(lbox_students.SelectedValue.TrimEnd('N')) + ";";

                cb_Grade.Visible = false;
                ph_BuildingNum.Visible = true;
                ph_GradeLevel.Visible = true;
                dt_student_submission = DataAccess.RunSqlQuerywithDataTable(sql_get_submission_data_newStudent);

                // save the FamRefNum so it can be used by AddNewStudent()
                pNewStudent_FamRefNum = dt_student_submission.Rows[0]["FamRefNum"].ToString();

                // check database for duplicates
                foreach (DataRow row in dt_student_submission.Rows)
                {
                    // Uppercasing and the duplicate check work exactly as in LoadStudentInfo, and
                    // the duplicate flag is again a warning only.
                    UppcaseStudentData(row);
                    // check HS Database for possible Duplicate students
                    string dob = Common_thread_safe.ReformatDateForMySQL(row["BirthDateMerge"].ToString().Trim());

                    //  Compare new student to Database  (does NOT include Middle Name in search)
                    var dt = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + TableName_Students + " WHERE LastName = '" + Common_thread_safe.StringCleaner(row["LastNameMerge"].ToString().Trim()) + "' AND FirstName = '" + Common_thread_safe.StringCleaner(row["FirstNameMerge"].ToString().Trim()) + "' AND DateOfBirth = '" + dob + "';"); // compares DOB
                    if (dt.Rows.Count > 0)
                    {
                        // flag the Duplicate student field
                        lbl_DuplicateStudent.Visible = true;
                    }
                }
            }

            // show the student info place holder
            lbl_student_info.Visible = true;

            // load the grade
            lbl_grade_merge.Text = dt_student_submission.Rows[0]["Grade"].ToString();
            // Grade 0 and 20 map to "KG" and "EC" here too, matching what AddNewStudent expects.
            if (lbl_grade_merge.Text.Equals("0")) lbl_grade_merge.Text = "KG";
            else if (lbl_grade_merge.Text.Equals("20")) lbl_grade_merge.Text = "EC";

            lbl_student_name.Text = dt_student_submission.Rows[0]["LastNameOriginal"].ToString() + ", " +
                                    dt_student_submission.Rows[0]["FirstNameOriginal"].ToString();
            lbl_student_submission_datetime.Text = dt_student_submission.Rows[0]["SubmitDate"].ToString();
            txt_note.Text = dt_student_submission.Rows[0]["CommentMerge"].ToString();
            pStuRefNum = dt_student_submission.Rows[0]["StuRefNum"].ToString();
            pGrade = dt_student_submission.Rows[0]["Grade"].ToString();
            pStudentBuildingNumber = dt_student_submission.Rows[0]["DbBuildingNumber"].ToString();

            // student info 

          
            string firstname_original = dt_student_submission.Rows[0]["FirstNameOriginal"].ToString();
            string firstname_merge = dt_student_submission.Rows[0]["FirstNameMerge"].ToString();

            string middlename_original = dt_student_submission.Rows[0]["MiddleNameOriginal"].ToString();
            string middlename_merge = dt_student_submission.Rows[0]["MiddleNameMerge"].ToString();
            if (middlename_original != middlename_merge)
            {
                ph_middle_name.Visible = true;
                cb_middle_name.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_middle_name.Visible = false;
                cb_middle_name.Checked = false;
            }

            string lastname_original = dt_student_submission.Rows[0]["LastNameOriginal"].ToString();
            string lastname_merge = dt_student_submission.Rows[0]["LastNameMerge"].ToString();

            string suffixname_original = dt_student_submission.Rows[0]["SuffixNameOriginal"].ToString();
            string suffixname_merge = dt_student_submission.Rows[0]["SuffixNameMerge"].ToString();
            if (suffixname_original != suffixname_merge)
            {
                ph_suffix_name.Visible = true;
                cb_suffix_name.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_suffix_name.Visible = false;
                cb_suffix_name.Checked = false;
            }

            // Gender is compared unconditionally in this loader; DBNull in either column reads as
            // "".
            string gender_original = dt_student_submission.Rows[0]["GenderOriginal"].ToString();
            string gender_merge = dt_student_submission.Rows[0]["GenderMerge"].ToString();

            if (gender_original != gender_merge)
            {
                ph_gender.Visible = true;
                cb_gender.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_gender.Visible = false;
                cb_gender.Checked = false;
            }

            // Sex can be shown as changed here, but SaveStudentInfo writes sex only for IA and the
            // MN update has no BirthSex column, so accepting does not store it.
            string sex_original = dt_student_submission.Rows[0]["SexOriginal"].ToString();
            string sex_merge = dt_student_submission.Rows[0]["SexMerge"].ToString();

            if (sex_original != sex_merge)
            {
                ph_sex.Visible = true;
                cb_sex.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_sex.Visible = false;
                cb_sex.Checked = false;
            }
       

            // No NULL fallback: a submission without a birth date shows as a change to "", and if
            // kept, SaveStudentInfo writes NULL for DateOfBirth.
            string birthdate_original = dt_student_submission.Rows[0]["BirthDateOriginal"].ToString();
            string birthdate_merge = dt_student_submission.Rows[0]["BirthDateMerge"].ToString();

            if (birthdate_original != birthdate_merge)
            {
                ph_birth_date.Visible = true;
                cb_birth_date.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_birth_date.Visible = false;
                cb_birth_date.Checked = false;
            }
            string licensePlateNum_original = dt_student_submission.Rows[0]["LicensePlateNumberOriginal"].ToString();
            string licensePlateNum_merge = dt_student_submission.Rows[0]["LicensePlateNumberMerge"].ToString();

            if (licensePlateNum_original != licensePlateNum_merge)
            {
                ph_license_plate_number.Visible = true;
                cb_license_plate_number.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_license_plate_number.Visible = false;
                cb_license_plate_number.Checked = false;
            }
            string cellPhoneNumber_original = dt_student_submission.Rows[0]["CellPhoneNumberOriginal"].ToString();
            string cellPhoneNumber_merge = dt_student_submission.Rows[0]["CellPhoneNumberMerge"].ToString();

            if (cellPhoneNumber_original != cellPhoneNumber_merge)
            {
                ph_cell_phone_number.Visible = true;
                cb_cell_phone_number.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_cell_phone_number.Visible = false;
                cb_cell_phone_number.Checked = false;
            }
            // The IFNULL in the query, or the constant 0 for new students, means these conversions
            // never meet DBNull.
            bool IsSMS_original = Convert.ToBoolean(dt_student_submission.Rows[0]["IsSMSOriginal"]);
            bool IsSMS_merge = Convert.ToBoolean(dt_student_submission.Rows[0]["IsSMSMerge"]);

            if (IsSMS_original != IsSMS_merge)
            {
                ph_IsSMS.Visible = true;
                cb_IsSMS.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_IsSMS.Visible = false;
                cb_IsSMS.Checked = false;
            }
            bool IsEmergency_original = Convert.ToBoolean(dt_student_submission.Rows[0]["IsEmergencyOriginal"]);
            bool IsEmergency_merge = Convert.ToBoolean(dt_student_submission.Rows[0]["IsEmergencyMerge"]);

            if (IsEmergency_original != IsEmergency_merge)
            {
                ph_IsEmergency.Visible = true;
                cb_IsEmergency.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_IsEmergency.Visible = false;
                cb_IsEmergency.Checked = false;
            }
            bool IsStudentRelated_original = Convert.ToBoolean(dt_student_submission.Rows[0]["IsStudentRelatedOriginal"]);
            bool IsStudentRelated_merge = Convert.ToBoolean(dt_student_submission.Rows[0]["IsStudentRelatedMerge"]);

            if (IsStudentRelated_original != IsStudentRelated_merge)
            {
                ph_IsStudentRelated.Visible = true;
                cb_IsStudentRelated.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_IsStudentRelated.Visible = false;
                cb_IsStudentRelated.Checked = false;
            }
            bool IsGeneralInfo_original = Convert.ToBoolean(dt_student_submission.Rows[0]["IsGeneralInfoOriginal"]);
            bool IsGeneralInfo_merge = Convert.ToBoolean(dt_student_submission.Rows[0]["IsGeneralInfoMerge"]);

            if (IsGeneralInfo_original != IsGeneralInfo_merge)
            {
                ph_IsGeneralInfo.Visible = true;
                cb_IsGeneralInfo.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_IsGeneralInfo.Visible = false;
                cb_IsGeneralInfo.Checked = false;
            }
            // Email 1 is shown for reference only; email 2 is compared and saved.
            string emailAddress1_original = dt_student_submission.Rows[0]["EmailAddress1Original"].ToString();
            string emailAddress1_merge = dt_student_submission.Rows[0]["EmailAddress1Merge"].ToString();

            string emailAddress2_original = dt_student_submission.Rows[0]["EmailAddress2Original"].ToString();
            string emailAddress2_merge = dt_student_submission.Rows[0]["EmailAddress2Merge"].ToString();

            if (emailAddress2_original != emailAddress2_merge)
            {
                ph_email_2.Visible = true;
                cb_email_2.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_email_2.Visible = false;
                cb_email_2.Checked = false;
            }

            string birthPlace_original = dt_student_submission.Rows[0]["BirthPlaceOriginal"].ToString();
            string birthPlace_merge = dt_student_submission.Rows[0]["BirthPlaceMerge"].ToString();

            if (birthPlace_original != birthPlace_merge)
            {
                ph_birth_place.Visible = true;
                cb_birth_place.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_birth_place.Visible = false;
                cb_birth_place.Checked = false;
            }
            string birthCountry_original = dt_student_submission.Rows[0]["BirthCountryOriginal"].ToString();
            string birthCountry_merge = dt_student_submission.Rows[0]["BirthCountryMerge"].ToString();

            if (birthCountry_original != birthCountry_merge)
            {
                ph_birth_country.Visible = true;
                cb_birth_country.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_birth_country.Visible = false;
                cb_birth_country.Checked = false;
            }
            string lastSchoolAttended_original = dt_student_submission.Rows[0]["LastSchoolAttendedOriginal"].ToString();
            string lastSchoolAttended_merge = dt_student_submission.Rows[0]["LastSchoolAttendedMerge"].ToString();

            if (lastSchoolAttended_original != lastSchoolAttended_merge)
            {
                ph_last_school_attended.Visible = true;
                cb_last_school_attended.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_last_school_attended.Visible = false;
                cb_last_school_attended.Checked = false;
            }

            // Ethnicity rows are hidden and unchecked regardless of the data, and SaveStudentInfo
            // also unchecks them for MN, so stored ethnicity values are kept.
            ph_hispanic.Visible = false;
            cb_hispanic.Checked = false;
                      
            ph_american_indian.Visible = false;
            cb_american_indian.Checked = false;

            ph_asian.Visible = false;
            cb_asian.Checked = false;

            ph_black.Visible = false;
            cb_black.Checked = false;

            ph_white.Visible = false;
            cb_white.Checked = false;

            ph_pacific_islander.Visible = false;
            cb_pacific_islander.Checked = false;
                      
            string race_original = dt_student_submission.Rows[0]["RaceOriginal"].ToString();
            string race_merge = dt_student_submission.Rows[0]["RaceMerge"].ToString();

            if (race_original != race_merge)
            {
                ph_race.Visible = true;
                cb_race.Checked = true;
                modification_found = true;
            }
            else
            {
                ph_race.Visible = false;
                cb_race.Checked = false;
            }

            if (!modification_found)
            {
                ph_nochange_student_info.Visible = true;
            }
            else
            {
                ph_nochange_student_info.Visible = false;
            }

            // The preference is loaded after the comparisons and only affects checkbox visibility
            // below.
            string lic_State = Lic_Specs.CurrentBuildingSpecs().lic_State;
            //Get the property
            int user_pref_school_year = Convert.ToInt32(Session["schoolSpecsYear"]) + 1;
            string user_name = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();
            MySqlConnection myconn_user_pref = new MySqlConnection(DataAccess.ConnectionString());
            Preferences pref = new Preferences();
            bool cplGenderPref = Convert.ToBoolean(pref.LoadKeyValueFromPreference(
                user_pref_school_year,
                -1,
                Preferences.PreferencesKeys.CommonListsGender,
                user_name,
                myconn_user_pref));

            // hide the checkbox if this is a new student
            if (lbox_students.SelectedValue.Contains("N"))
            {
                cb_first_name.Visible = false;
                cb_middle_name.Visible = false;
                cb_last_name.Visible = false;
                cb_gender.Visible = false;
                cb_sex.Visible = false;
                cb_birth_date.Visible = false;
            }
            else
            {
                cb_first_name.Visible = true;
                cb_middle_name.Visible = true;
                cb_last_name.Visible = true;
                // This loader runs only when the state is MN, so for existing students these
                // expressions always make the gender checkbox visible and the sex checkbox hidden.
                cb_gender.Visible = lic_State != "IA" || cplGenderPref;
                cb_sex.Visible = lic_State == "IA";
                cb_birth_date.Visible = true;
            }

            lbl_first_name_original.Text = firstname_original;
            lbl_first_name_merge.Text = firstname_merge;
            lbl_middle_name_original.Text = middlename_original;
            lbl_middle_name_merge.Text = middlename_merge;
            lbl_last_name_original.Text = lastname_original;
            lbl_last_name_merge.Text = lastname_merge;
            lbl_suffix_name_original.Text = suffixname_original;
            lbl_suffix_name_merge.Text = suffixname_merge;
            lbl_cell_phone_number_original.Text = cellPhoneNumber_original;
            lbl_cell_phone_number_merge.Text = cellPhoneNumber_merge;
            lbl_license_plate_number_original.Text = licensePlateNum_original;
            lbl_license_plate_number_merge.Text = licensePlateNum_merge;
            lbl_IsSMS_original.Text = IsSMS_original.ToString();
            lbl_IsSMS_merge.Text = IsSMS_merge.ToString();
            lbl_IsEmergency_original.Text = IsEmergency_original.ToString();
            lbl_IsEmergency_merge.Text = IsEmergency_merge.ToString();
            lbl_Student_Related_original.Text = IsStudentRelated_original.ToString();
            lbl_Student_Related_merge.Text = IsStudentRelated_merge.ToString();
            lbl_IsGeneralInfo_original.Text = IsGeneralInfo_original.ToString();
            lbl_IsGeneralInfo_merge.Text = IsGeneralInfo_merge.ToString();
            lbl_email_1_original.Text = emailAddress1_original;
            lbl_email_1_merge.Text = emailAddress1_merge;
            lbl_email_2_original.Text = emailAddress2_original;
            lbl_email_2_merge.Text = emailAddress2_merge;

            lbl_birth_country_original.Text = birthCountry_original;
            lbl_birth_country_merge.Text = birthCountry_merge;
            lbl_birth_place_original.Text = birthPlace_original;
            lbl_birth_place_merge.Text = birthPlace_merge;
            lbl_birth_date_original.Text = birthdate_original;
            lbl_birth_date_merge.Text = birthdate_merge;
            // Gender labels are set unconditionally here, unlike the non-MN loader.
            lbl_gender_original.Text = gender_original;
            lbl_gender_merge.Text = gender_merge;
            lbl_last_school_attended_original.Text = lastSchoolAttended_original;
            lbl_last_school_attended_merge.Text = lastSchoolAttended_merge;
            lbl_race_original.Text = race_original;
            lbl_race_merge.Text = race_merge;

            // show the custom field info place holder
            lbl_student_cf_info.Visible = true;
            lbl_student_info.Visible = true;
        }
        else
        {
            Reset();
        }
    }

    /// <summary>
    /// Shows the submitted custom-field values beside the stored ones. For an existing-student
    /// submission it joins the incoming rows to the field definitions and the student's stored
    /// data, binds the grid, pre-checks every row's change box and hides the rows whose two label
    /// texts match. For a new-student request no query runs and the grid is not rebound, so the
    /// loop does nothing and the "no change" panel is shown; the accept path does not read the grid
    /// for those requests.
    /// </summary>
    protected void LoadStudentCustomFields()
    {
        // With nothing selected the method leaves the panels as Reset set them.
        if (lbox_students.SelectedValue != "")
        {
            var dt_submission_custom = new DataTable();
            bool modification_found = false;

            // Get the Custom Field submission data
            if (!lbox_students.SelectedValue.Contains("N")) // when a new student, there are no custom field data to load
            {
                // The incoming custom-field table is per year, the definition and data tables are
                // per building.
                string TableName_custom = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");
                var TableName_CustomFieldMain = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
                var TableName_CustomFieldData = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");

                // When logged into the district, the building tables are those of the student's
                // own building: pStudentBuildingNumber "7" is padded to "007", giving
                // "007_CustomFields_StudentData". This is why the student loader must run first.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    TableName_CustomFieldMain = ("CustomFields_TableDescriptions");
                    TableName_CustomFieldData = ("CustomFields_StudentData");
                    var student_building = pStudentBuildingNumber.PadLeft(3, '0');
                    TableName_CustomFieldMain = student_building + "_" + TableName_CustomFieldMain;
                    TableName_CustomFieldData = student_building + "_" + TableName_CustomFieldData;
                }

                // The definition join is inner, so a submitted field with no definition in that
                // building is dropped. The data join is a LEFT JOIN, so CF_StuRefNum and
                // CustomFieldDataOriginal come back NULL when the student has no stored value for
                // that field. CONCAT adds a colon to the column name for display.
                var sql_get_custom_data =
                      "SELECT i.IncomingStudentSubmissionCustomFieldsID "
                    + ", i.IncomingStudentSubmissionID  "
                    + ", i.CustomFieldNum "
                    + ", i.StuRefNum "
                    + ", cfs.StuRefNum AS CF_StuRefNum "
                    + ", CONCAT(cfm.ColumnName, ':') AS ColumnName "
                    + ", cfm.DataType "
                    + ", cfm.Length "
                    + ", cfs.DataField  AS CustomFieldDataOriginal "
                    + ", i.DataField AS CustomFieldDataMerge "
                    + "FROM " + TableName_custom + " i "
                    + "JOIN " + TableName_CustomFieldMain + " cfm ON i.CustomFieldNum = cfm.CustomFieldNum "
                    + "LEFT JOIN " + TableName_CustomFieldData + " cfs ON i.CustomFieldNum = cfs.CustomFieldNum AND i.StuRefNum = cfs.StuRefNum "
                    + "WHERE i.IncomingStudentSubmissionID = " + Convert.ToInt32(lbox_students.SelectedValue) + ";";
                // Binding must happen before the loop below, which reads controls out of the grid
                // rows it creates.
                dt_submission_custom = DataAccess.RunSqlQuerywithDataTable(sql_get_custom_data);
                gv_custom.DataSource = dt_submission_custom;
                gv_custom.DataBind();
            }

            // check to see if there is any difference
            modification_found = false;

            // show the custom field info place holder
            lbl_student_cf_info.Visible = true;

            // data may be different, loop through each row of the gridview and highlight the changes. 
            for (int x = 0; x < dt_submission_custom.Rows.Count; x++)
            {
                // Row x of the grid is assumed to line up with row x of the data table, which
                // holds only when the grid renders one row per data row.
                var ph_custom_field = (PlaceHolder)gv_custom.Rows[x].FindControl("ph_custom_field");
                ((CheckBox)gv_custom.Rows[x].FindControl("cb_cf_change")).Checked = true;
                var lbl_cf_data_original = ((Label)gv_custom.Rows[x].FindControl("lbl_cf_data_original")).Text;
                var lbl_cf_data_merge = ((Label)gv_custom.Rows[x].FindControl("lbl_cf_data_merge")).Text;

                // The comparison uses the rendered label texts, so whatever formatting the grid
                // template applies also applies to the comparison. Hidden rows keep their checked
                // box, so SaveStudentInfo's companion SaveStudentCustomFields still writes them
                // back with the same value.
                if (lbl_cf_data_original == lbl_cf_data_merge)
                {
                    // hide this row
                    ph_custom_field.Visible = false;
                }
                else
                {
                    // make this row visible
                    ph_custom_field.Visible = true;
                    modification_found = true;
                }
            }

            // check to see if there is even a difference.  if not show the nochange label
            if (!modification_found)
            {
                // The main custom-field panel is shown only when at least one row differs.
                ph_custom_field_main.Visible = false;
                ph_nochange_student_cf.Visible = true;
            }
            else
            {
                ph_custom_field_main.Visible = true;
                ph_nochange_student_cf.Visible = false;
            }
        }
    }

    /// <summary>
    /// Fills the pending list with two kinds of rows in one query: edits to existing students and
    /// requests for new students, ordered by submit time. Existing-student edits are listed only
    /// when submitted no later than the student's last registration date, or when that date is
    /// NULL. New-student rows get an ID made of AutoSequenceID followed by 'N', which is how every
    /// handler tells the two kinds apart.
    /// </summary>
    protected void LoadStudentSubmissions()
    {
        // Get the list and count of pending submissions
        string TableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string TableName_Submissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
        string TableName_newStudentExistingContact = SqlTableDefinitions.GetAYearTablename("IncomingNewStudentsExistingContact");

        string sql;

        // In the district every building's edits are listed; the new-student part of the UNION is
        // not filtered by building in either branch.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            sql = "SELECT * FROM (SELECT i.IncomingStudentSubmissionID , i.StuRefNum , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentNameOriginal , i.SubmitDate , s.LastStuRegistrationDate FROM " + TableName_Submissions + " i JOIN " + TableName_Students + " s ON i.StuRefNum = s.StuRefNum WHERE (i.SubmitDate <= s.LastStuRegistrationDate) OR (s.LastStuRegistrationDate IS NULL) UNION SELECT CONCAT(n.AutoSequenceID, 'N') AS IncomingStudentSubmissionID , '' AS StuRefNum , CONCAT(IFNULL(n.LastName,''), ', ', IFNULL(n.FirstName,'')) AS StudentNameOriginal , n.SubmitDate , n.SubmitDate AS LastStuRegistrationDate FROM " + TableName_newStudentExistingContact + " n ) a ORDER BY SubmitDate;";
        }
        else
        {
            // The current building's number is spliced in unquoted, so "007" is compared
            // numerically with DbBuildingNumber.
            sql = "SELECT * FROM (SELECT i.IncomingStudentSubmissionID , i.StuRefNum , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentNameOriginal , i.SubmitDate , s.LastStuRegistrationDate FROM " + TableName_Submissions + " i JOIN " + TableName_Students + " s ON i.StuRefNum = s.StuRefNum AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " WHERE (i.SubmitDate <= s.LastStuRegistrationDate) OR (s.LastStuRegistrationDate IS NULL) UNION SELECT CONCAT(n.AutoSequenceID, 'N') AS IncomingStudentSubmissionID , '' AS StuRefNum , CONCAT(IFNULL(n.LastName,''), ', ', IFNULL(n.FirstName,'')) AS StudentNameOriginal , n.SubmitDate , n.SubmitDate AS LastStuRegistrationDate FROM " + TableName_newStudentExistingContact + " n ) a ORDER BY SubmitDate;";
        }
        
        // The buttons are re-enabled only when something is pending; an empty result leaves them
        // as Reset left them.
        System.Data.DataTable dt_last_submissions = DataAccess.RunSqlQuerywithDataTable(sql);
        if (dt_last_submissions.Rows.Count > 0)
        {
            // Selecting the first row is what lets the loaders called after this method show a
            // submission; after an accept or reject this becomes the next oldest pending item.
            lbox_students.SelectedIndex = 0;

            btn_accept.Enabled = true;
            btn_reject.Enabled = true;
            btn_print.Enabled = true;
            btn_reject_all.Enabled = true;
        }

        // Text is "Last, First" with NULL parts as empty; the value is the submission ID or the
        // "N"-suffixed request ID.
        lbox_students.DataTextField = "StudentNameOriginal";
        lbox_students.DataValueField = "IncomingStudentSubmissionID";
        lbox_students.DataSource = dt_last_submissions;
        lbox_students.DataBind();

        // Shows how many rows are pending after the current filters.
        lbl_pending_files_number.Text = dt_last_submissions.Rows.Count.ToString();

        update_panel_main.Update();
    }

    protected string SavePrimaryContactInfo()
    {
        // Merge Submissions will not be updating Contact Account Data, so this function will always return without actually doing anything
        return "";
    }

    /// <summary>
    /// Builds, but does not run, the SQL that applies one existing-student submission: an UPDATE of
    /// Students, an UPDATE of StuContactRefOther and a DELETE of the submission row. Each field
    /// takes the submitted label when its checkbox is checked and the original label otherwise; an
    /// empty result becomes SQL NULL and a non-empty string is cleaned or escaped and quoted. It
    /// returns "failed" after raising a browser alert when the chosen gender, or for IA the chosen
    /// sex, is empty, and btn_accept_Click then stops before writing anything.
    /// </summary>
    protected string SaveStudentInfo()
    {
        string TableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        const string TableName_BOY = "StuContactRefOther";
        string TableName_Submissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
        // Despite its name, buildNum holds the selected submission ID, which the final DELETE
        // targets.
        int buildNum = Convert.ToInt32(lbox_students.SelectedValue);
        // The session user object supplies the name written into UpdateUsername.
        var s_user = ((CurrentUserSettings)Session["currUserObject"]).UserName;


        // Every value below comes from labels that the detail loader filled for the same selection
        // on an earlier request.
        string middlename_original = this.lbl_middle_name_original.Text;
        string middlename_merge = this.lbl_middle_name_merge.Text;
        string mn = "";
        if (cb_middle_name.Checked)
        {
            mn = middlename_merge;
        }
        else
        {
            mn = middlename_original;
        }
        // For example, a checked middle name whose submitted label is empty yields MiddleName =
        // NULL, clearing the stored value.
        if (mn != "")
        {
            mn = "'" + Common_thread_safe.StringCleaner(mn) + "'";
        }
        else
        {
            mn = "NULL";
        }

        string suffixname_original = this.lbl_suffix_name_original.Text;
        string suffixname_merge = this.lbl_suffix_name_merge.Text;
        string sfn = "";
        if (cb_suffix_name.Checked)
        {
            sfn = suffixname_merge;
        }
        else
        {
            sfn = suffixname_original;
        }
        if (sfn != "")
        {
            sfn = "'" + Common_thread_safe.StringCleaner(sfn) + "'";
        }
        else
        {
            sfn = "NULL";
        }

        // Same preference lookup as the loaders, so gender is read here only when the loader also
        // compared and labelled it.
        int user_pref_school_year = Convert.ToInt32(Session["schoolSpecsYear"]) + 1;
        string user_name = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();
        MySqlConnection myconn_user_pref = new MySqlConnection(DataAccess.ConnectionString());
        Preferences pref = new Preferences();
        bool cplGenderPref = Convert.ToBoolean(pref.LoadKeyValueFromPreference(
                user_pref_school_year,
                -1,
                Preferences.PreferencesKeys.CommonListsGender,
                user_name,
                myconn_user_pref));

        // Gender starts as the SQL literal null; when the state is IA without the preference it
        // stays that way and is what the Gender assignment in the UPDATE receives.
        string gender = "null";
        string lic_State = Lic_Specs.CurrentBuildingSpecs().lic_State;
        if (lic_State != "IA" || cplGenderPref)
        {
            string gender_original = lbl_gender_original.Text;
            string gender_merge = lbl_gender_merge.Text;
            if (cb_gender.Checked)
            {
                gender = gender_merge;
            }
            else
            {
                gender = gender_original;
            }
            if (gender != "")
            {
                gender = "'" + MySqlHelper.EscapeString(gender) + "'";
            }
            else
            {
                // Both alerts use the script key "NameLength"; returning "failed" makes the accept
                // handler skip every database write.
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NameLength", "<script language='javascript'>alert('Please select a Gender.'); </script>", false);
                return "failed";
            }
        }
        if (gender == "") gender = "null";

        string sex_original = lbl_sex_original.Text;
        string sex_merge = lbl_sex_merge.Text;
        // Sex is only resolved for IA; otherwise it remains null and only the non-MN
        // StuContactRefOther update, which includes BirthSex, would use it.
        string sex = "null";
        if (lic_State == "IA")
        {
            if (cb_sex.Checked)
            {
                sex = sex_merge;
            }
            else
            {
                sex = sex_original;
            }

            if (sex != "")
            {
                sex = "'" + MySqlHelper.EscapeString(sex) + "'";
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NameLength", "<script language='javascript'>alert('Please select a Sex.'); </script>", false);
                return "failed";
            }
        }

        string birthdate_original = lbl_birth_date_original.Text;
        string birthdate_merge = lbl_birth_date_merge.Text;
        string dob = "";
        if (cb_birth_date.Checked)
        {
            dob = birthdate_merge;
        }
        else
        {
            dob = birthdate_original;
        }
        // The displayed month/day/year date is reformatted by ReformatDateForMySQL before quoting;
        // an empty choice writes NULL.
        if (dob != "")
        {
            dob = "'" + Common_thread_safe.ReformatDateForMySQL(dob) + "'";
        }
        else
        {
            dob = "NULL";
        }

        // Birth place, country, last school, plate and phone use the same keep-or-replace choice,
        // StringCleaner and NULL-on-empty rule as middle name.
        string birthPlace_original = lbl_birth_place_original.Text;
        string birthPlace_merge = lbl_birth_place_merge.Text;
        string birthPlace = "";
        if (cb_birth_place.Checked)
        {
            birthPlace = birthPlace_merge;
        }
        else
        {
            birthPlace = birthPlace_original;
        }
        if (birthPlace != "")
        {
            birthPlace = "'" + Common_thread_safe.StringCleaner(birthPlace) + "'";
        }
        else
        {
            birthPlace = "NULL";
        }
        string birthCountry_original = lbl_birth_country_original.Text;
        string birthCountry_merge = lbl_birth_country_merge.Text;
        string birthCountry = "";
        if (cb_birth_country.Checked)
        {
            birthCountry = birthCountry_merge;
        }
        else
        {
            birthCountry = birthCountry_original;
        }
        if (birthCountry != "")
        {
            birthCountry = "'" + Common_thread_safe.StringCleaner(birthCountry) + "'";
        }
        else
        {
            birthCountry = "NULL";
        }
        string lastSchoolAttended_original = lbl_last_school_attended_original.Text;
        string lastSchoolAttended_merge = lbl_last_school_attended_merge.Text;
        string lastSchoolAttended = "";
        if (cb_last_school_attended.Checked)
        {
            lastSchoolAttended = lastSchoolAttended_merge;
        }
        else
        {
            lastSchoolAttended = lastSchoolAttended_original;
        }
        if (lastSchoolAttended != "")
        {
            lastSchoolAttended = "'" + Common_thread_safe.StringCleaner(lastSchoolAttended) + "'";
        }
        else
        {
            lastSchoolAttended = "NULL";
        }
        string licensePlateNum_original = lbl_license_plate_number_original.Text;
        string licensePlateNum_merge = lbl_license_plate_number_merge.Text;
        string licensePlateNum = "";
        if (cb_license_plate_number.Checked)
        {
            licensePlateNum = licensePlateNum_merge;
        }
        else
        {
            licensePlateNum = licensePlateNum_original;
        }
        if (licensePlateNum != "")
        {
            licensePlateNum = "'" + Common_thread_safe.StringCleaner(licensePlateNum) + "'";
        }
        else
        {
            licensePlateNum = "NULL";
        }
        string cellPhoneNumber_original = lbl_cell_phone_number_original.Text;
        string cellPhoneNumber_merge = lbl_cell_phone_number_merge.Text;
        string cellPhoneNumber = "";
        if (cb_cell_phone_number.Checked)
        {
            cellPhoneNumber = cellPhoneNumber_merge;
        }
        else
        {
            cellPhoneNumber = cellPhoneNumber_original;
        }
        if (cellPhoneNumber != "")
        {
            cellPhoneNumber = "'" + Common_thread_safe.StringCleaner(cellPhoneNumber) + "'";
        }
        else
        {
            cellPhoneNumber = "NULL";
        }
        // The labels hold "True" or "False"; Convert.ToBoolean parses them and Convert.ToInt16
        // turns the result into 1 or 0 for the SQL.
        int IsSMS_original = Convert.ToInt16(Convert.ToBoolean(this.lbl_IsSMS_original.Text));
        int IsSMS_merge = Convert.ToInt16(Convert.ToBoolean(this.lbl_IsSMS_merge.Text));
        int IsSMS_TF = 0;
        if (this.cb_IsSMS.Checked)
        {
            IsSMS_TF = IsSMS_merge;
        }
        else
        {
            IsSMS_TF = IsSMS_original;
        }

        int IsEmergency_original = Convert.ToInt16(Convert.ToBoolean(this.lbl_IsEmergency_original.Text));
        int IsEmergency_merge = Convert.ToInt16(Convert.ToBoolean(this.lbl_IsEmergency_merge.Text));
        int IsEmergency_TF = 0;
        if (this.cb_IsEmergency.Checked)
        {
            IsEmergency_TF = IsEmergency_merge;
        }
        else
        {
            IsEmergency_TF = IsEmergency_original;
        }

        int IsStudentRelated_original = Convert.ToInt16(Convert.ToBoolean(this.lbl_Student_Related_original.Text));
        int IsStudentRelated_merge = Convert.ToInt16(Convert.ToBoolean(this.lbl_Student_Related_merge.Text));
        int IsStudentRelated_TF = 0;
        if (this.cb_IsStudentRelated.Checked)
        {
            IsStudentRelated_TF = IsStudentRelated_merge;
        }
        else
        {
            IsStudentRelated_TF = IsStudentRelated_original;
        }
        int IsGeneralInfo_original = Convert.ToInt16(Convert.ToBoolean(this.lbl_IsGeneralInfo_original.Text));
        int IsGeneralInfo_merge = Convert.ToInt16(Convert.ToBoolean(this.lbl_IsGeneralInfo_merge.Text));
        int IsGeneralInfo_TF = 0;
        if (this.cb_IsGeneralInfo.Checked)
        {
            IsGeneralInfo_TF = IsGeneralInfo_merge;
        }
        else
        {
            IsGeneralInfo_TF = IsGeneralInfo_original;
        }

        //SMS_Gateway updates and logic
        string SMS_Gateway_string = "NULL";
        // When the resulting IsSMS is 1, a gateway address is derived from the chosen cell phone
        // through PhoneSMS; if that result is not a valid email address, IsSMS is written as 0 and
        // SMS_Gateway stays NULL. For example, choosing SMS on for a number whose carrier lookup
        // fails still saves IsSMS = 0.
        if (Convert.ToBoolean(IsSMS_TF))
        {
            string carrier_name;
            string sms_string = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(cellPhoneNumber), out carrier_name);
            if (Common_thread_safe.IsValidEmailAddress(sms_string))
            {
                SMS_Gateway_string = ("'" + sms_string + "'");
            }
            else
            {
                //not a valid carrier
                IsSMS_TF = 0;
            }
        }

        // Email 2 follows the same keep-or-replace and NULL-on-empty rule.
        string emailAddress2_original = lbl_email_2_original.Text;
        string emailAddress2_merge = lbl_email_2_merge.Text;
        string emailAddress2 = "";
        if (cb_email_2.Checked)
        {
            emailAddress2 = emailAddress2_merge;
        }
        else
        {
            emailAddress2 = emailAddress2_original;
        }
        if (emailAddress2 != "")
        {
            emailAddress2 = "'" + Common_thread_safe.StringCleaner(emailAddress2) + "'";
        }
        else
        {
            emailAddress2 = "NULL";
        }

        // mn does not have these fields. Uncheck them so the original values are kept
        if (lic_State == "MN")
        {
            cb_hispanic.Checked = false;
            cb_asian.Checked = false;
            cb_black.Checked = false;
            cb_white.Checked = false;
            cb_american_indian.Checked = false;
            cb_pacific_islander.Checked = false;
        }

        // The ethnicity values are taken from the numeric labels and go into the SQL unquoted.
        string hispanic_original = this.lbl_hispanic_original_number.Text;
        string hispanic_merge = this.lbl_hispanic_merge_number.Text;
        string hispanic = "";
        if (cb_hispanic.Checked)
        {
            hispanic = hispanic_merge;
        }
        else
        {
            hispanic = hispanic_original;
        }

        string asian_original = this.lbl_asian_original_number.Text;
        string asian_merge = this.lbl_asian_merge_number.Text;
        string asian = "";
        if (cb_asian.Checked)
        {
            asian = asian_merge;
        }
        else
        {
            asian = asian_original;
        }

        string black_original = this.lbl_black_original_number.Text;
        string black_merge = this.lbl_black_merge_number.Text;
        string black = "";
        if (cb_black.Checked)
        {
            black = black_merge;
        }
        else
        {
            black = black_original;
        }

        string white_original = this.lbl_white_original_number.Text;
        string white_merge = this.lbl_white_merge_number.Text;
        string white = "";
        if (cb_white.Checked)
        {
            white = white_merge;
        }
        else
        {
            white = white_original;
        }

        string am_ind_original = this.lbl_american_indian_original_number.Text;
        string am_ind_merge = this.lbl_american_indian_merge_number.Text;
        string am_ind = "";
        if (cb_american_indian.Checked)
        {
            am_ind = am_ind_merge;
        }
        else
        {
            am_ind = am_ind_original;
        }

        string pi_original = this.lbl_pacific_islander_original_number.Text;
        string pi_merge = this.lbl_pacific_islander_merge_number.Text;
        string pi = "";
        if (cb_pacific_islander.Checked)
        {
            pi = pi_merge;
        }
        else
        {
            pi = pi_original;
        }
        string race_original = lbl_race_original.Text;
        string race_merge = lbl_race_merge.Text;
        string race = "";
        if (cb_race.Checked)
        {
            race = race_merge;
        }
        else
        {
            race = race_original;
        }
        // Race is escaped with MySqlHelper rather than StringCleaner, and an empty choice becomes
        // NULL.
        race = race == "" ? "NULL" : "'" + MySqlHelper.EscapeString(race) + "'";

        // First and last name are not part of this UPDATE, so they are never changed by accepting
        // a submission.
        string SQL_Students = "UPDATE " + TableName_Students + " SET " +
                              " MiddleName = " + mn + ", " +
                              " SuffixName = " + sfn + ", " +
                              " Gender = " + gender + ", " +
                              " DateOfBirth = " + dob + ", " +
                              " Race = " + race + ", " +
                              " UpdateUsername = '" + s_user + "', " +
                              " UpdateDate = NOW() " +
                              "WHERE StuRefNum = " + pStuRefNum + ";";

        string SQL_BOY = "";
        // The MN update leaves out the ethnicity and BirthSex columns, so those stored values stay
        // as they are; other states write all of them.
        if (lic_State == "MN")
        {
            SQL_BOY = "UPDATE " + TableName_BOY + " SET " +
                      " BirthPlace = " + birthPlace +
                      " ,  LastSchoolAttended = " + lastSchoolAttended +
                      " ,  BirthCountry = " + birthCountry +
                      " ,  LicensePlateNumber = " + licensePlateNum +
                      " ,  CellPhoneNumber = " + cellPhoneNumber +
                      " ,  IsSMS = " + IsSMS_TF +
                      " ,  IsEmergency = " + IsEmergency_TF +
                      " ,  IsStudentRelated = " + IsStudentRelated_TF +
                      " ,  IsGeneralInfo = " + IsGeneralInfo_TF +
                      " ,  SMS_Gateway = " + SMS_Gateway_string +
                      " ,  EmailAddress2 = " + emailAddress2 +
                      " ,  UpdateDate = NOW() " +
                      "WHERE StuRefNum = " + pStuRefNum + ";";
        }
        else
        {
            SQL_BOY = "UPDATE " + TableName_BOY + " SET " +
                     " BirthPlace = " + birthPlace +
                     " ,  LastSchoolAttended = " + lastSchoolAttended +
                     " ,  BirthCountry = " + birthCountry +
                     " ,  LicensePlateNumber = " + licensePlateNum +
                     " ,  CellPhoneNumber = " + cellPhoneNumber +
                     " ,  IsSMS = " + IsSMS_TF +
                     " ,  IsEmergency = " + IsEmergency_TF +
                     " ,  IsStudentRelated = " + IsStudentRelated_TF +
                     " ,  IsGeneralInfo = " + IsGeneralInfo_TF +
                     " ,  SMS_Gateway = " + SMS_Gateway_string +
                     " ,  EmailAddress2 = " + emailAddress2 +
                     " ,  EthnicityHispanic = " + hispanic +
                     " ,  EthnicityAsian = " + asian +
                     " ,  EthnicityBlack = " + black +
                     " ,  EthnicityWhite = " + white +
                     " ,  EthnicityIndian = " + am_ind +
                     " ,  EthnicityPacificIslander = " + pi +
                     " ,  BirthSex = " + sex +
                     " ,  UpdateDate = NOW() " +
                     "WHERE StuRefNum = " + pStuRefNum + ";";
        }
        // btn_accept_Click appends its own DELETE for the same submission ID, which then finds no
        // row; both run in the same transaction.
        string SQL_UPDATE_UN_FINISHED_SUBMISSIONS = "DELETE FROM " + TableName_Submissions +
                                                    " WHERE IncomingStudentSubmissionID = " + buildNum + ";";
        // The three statements are returned as one string so the caller can run them together with
        // the custom-field SQL in a single transaction.
        return SQL_Students + SQL_BOY + SQL_UPDATE_UN_FINISHED_SUBMISSIONS;
    }

    /// <summary>
    /// Builds, but does not run, the SQL for the custom fields of the selected submission by
    /// walking the grid that LoadStudentCustomFields bound. Every row whose change box is checked
    /// gets an INSERT when its lbl_cf_sturefnum label is empty and an UPDATE otherwise, both keyed
    /// by pStuRefNum; LoadStudentCustomFields checks all boxes, so unchanged hidden rows are
    /// written too, with a value equal to the stored one. The batch ends with a DELETE of all
    /// incoming custom-field rows for the submission.
    /// </summary>
    protected string SaveStudentCustomFields()
    {
        // ********************************************************
        // PROCESS CUSTOM FIELDS
        var TableName_CustomData = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
        var TableName_CustomFieldSubmission = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");
        var s_user = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Uses the same district rule as LoadStudentCustomFields: the student's building padded to
        // three digits prefixes the data table name.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            TableName_CustomData = ("CustomFields_StudentData");
            var student_building = pStudentBuildingNumber.PadLeft(3, '0');
            TableName_CustomData = student_building + "_" + TableName_CustomData;
        }

        var update_sql = "";
        var insert_sql = "";
        var clean_up_sql = "";
        // Again the submission ID, not a building number; Convert.ToInt32 requires a value without
        // "N", which the caller guarantees.
        var buildNum = Convert.ToInt32(lbox_students.SelectedValue);
        // Reads the row controls in grid order; with no rows bound the result is just the cleanup
        // DELETE.
        for (var x = 0; x < gv_custom.Rows.Count; x++)
        {
            // are we supposed to change this data?
            var change_this_data = ((CheckBox)gv_custom.Rows[x].FindControl("cb_cf_change")).Checked;


            // get the data type of the submission
            var data_type = Convert.ToInt32(((HiddenField)gv_custom.Rows[x].FindControl("hdn_data_type")).Value);

            // get the custom field Number
            var cf_number = Convert.ToInt32(((Label)gv_custom.Rows[x].FindControl("lbl_cf_number")).Text);

            // get the custom field data
            var lbl_cf_data_original = ((Label)gv_custom.Rows[x].FindControl("lbl_cf_data_original")).Text;
            // Only the submitted value is written; the original label is read but not used in the
            // SQL.
            var lbl_cf_data_merge = ((Label)gv_custom.Rows[x].FindControl("lbl_cf_data_merge")).Text;

            // write the data to the database only if changing
            if (change_this_data)
            {
                // get the sturefnum
                var sturefnum = ((Label)gv_custom.Rows[x].FindControl("lbl_cf_sturefnum")).Text;


                // An empty submitted value clears the stored field by writing NULL.
                var final_data = lbl_cf_data_merge;
                if (final_data == "")
                {
                    final_data = "NULL";
                }
                else
                {
                    // Data types 2 and 3 are escaped with MySqlHelper.EscapeString; every other
                    // type goes through StringCleaner. Either way the result is quoted.
                    switch (data_type)
                    {
                        case (2):
                        case (3):
                            final_data = "'" + MySqlHelper.EscapeString(final_data) + "'";
                            break;
                        default:
                            final_data = Common_thread_safe.StringCleaner(final_data);
                            final_data = "'" + final_data + "'";
                            break;
                    }
                }

                // The INSERT and UPDATE texts are accumulated separately and emitted inserts
                // first, then updates, then the cleanup.
                if (sturefnum == "")
                {
                    insert_sql += "INSERT INTO " + TableName_CustomData +
                        " (CustomFieldNum, StuRefNum, DataField, UpdateUsername, UpdateDate) " +
                        "VALUES (" + cf_number + ", " + pStuRefNum + ", " + final_data + ", '" + s_user + "', NOW());";
                }
                else
                {
                    // Updates match on both the field number and pStuRefNum.
                    update_sql += "UPDATE " + TableName_CustomData +
                        " SET DataField = " + final_data + " " +
                        ", UpdateUsername = '" + s_user + "' " +
                        ", UpdateDate = NOW() " +
                        "WHERE CustomFieldNum = " + cf_number + " " +
                        "AND StuRefNum = " + pStuRefNum + ";";
                }
            }
        }
        // Removes every incoming custom-field row for this submission whether or not it was
        // applied.
        clean_up_sql = "DELETE FROM " + TableName_CustomFieldSubmission +
                       " WHERE IncomingStudentSubmissionID = " + buildNum + ";";
        return insert_sql + update_sql + clean_up_sql;
    }

    /// <summary>
    /// Applies the selected submission and moves on to the next. An existing-student edit is turned
    /// into one SQL batch (student updates, custom-field writes and the deletes of the incoming
    /// rows) run as one transaction; a new-student request goes through AddNewStudent and then its
    /// request row is deleted. The list and details are then reloaded, which selects the oldest
    /// remaining submission.
    /// </summary>
    protected void btn_accept_Click(object sender, EventArgs e)
    {
        string sql_string_student = "";

        // new students do not have additional records to accept
        if (!lbox_students.SelectedValue.Contains("N"))
        {
            string TableName_Submissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
            string TableName_Custom = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");
            int buildNum = Convert.ToInt32(lbox_students.SelectedValue);
            // Must run before anything is written: its "failed" result is the only validation on
            // this path.
            string save_student_result = SaveStudentInfo();

            // Returning here leaves the submission pending and the form as it was, so the reviewer
            // can pick a gender or sex and try again.
            if (save_student_result == "failed") return;

            // These deletes repeat the one already in SaveStudentInfo and add the incoming
            // custom-field rows; inside the transaction the second submission delete finds
            // nothing.
            string sql_delete_submissions = "DELETE FROM " + TableName_Submissions + " WHERE IncomingStudentSubmissionID = " + buildNum + ";";
            string sql_delete_custom = "DELETE FROM " + TableName_Custom + " WHERE IncomingStudentSubmissionID = " + buildNum + ";";
            string sql_string_cusom = SaveStudentCustomFields();
            sql_string_student = save_student_result + sql_string_cusom + sql_delete_submissions + sql_delete_custom;
            // SaveStudentInfo always returns SQL text at this point, so the batch is run whenever
            // validation passed.
            if (save_student_result != "")
            {
                DataAccess.RunNonQueryTransaction(sql_string_student);
            }
        }
        else
        {
            string TableName_IncomingNewStudentsExistingContact = SqlTableDefinitions.GetAYearTablename("IncomingNewStudentsExistingContact");
            // "42N" becomes 42, the AutoSequenceID of the request row.
            var theStudentID = Convert.ToInt32(lbox_students.SelectedValue.TrimEnd('N'));

            // add the new student
            AddNewStudent();

            // The request row is deleted in a separate call after AddNewStudent, so if
            // AddNewStudent throws, the request stays pending.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + TableName_IncomingNewStudentsExistingContact + " WHERE AutoSequenceID = " + theStudentID + ";");

        }

        // reset the page
        LoadStudentSubmissions();
        // Reloads with the same state split as Page_Load; the custom fields follow because they
        // depend on the newly loaded building number.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            LoadStudentInfoRalsavio();
        }
        else
        {
            LoadStudentInfo();
        }
        LoadStudentCustomFields();
        update_panel_main.Update();
    }

    /// <summary>
    /// Discards the selected submission without writing any student data: for an existing student
    /// both the submission row and its custom-field rows are deleted together, for a new-student
    /// request only its request row.
    /// </summary>
    protected void btn_reject_Click(object sender, EventArgs e)
    {
        if (!lbox_students.SelectedValue.Contains("N"))
        {
            string TableName_Submissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
            string TableName_Custom = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");
            int buildNum = Convert.ToInt32(lbox_students.SelectedValue);
            string sql_delete_submissions =
                "DELETE FROM " + TableName_Submissions + " WHERE IncomingStudentSubmissionID = " + buildNum + ";";
            string sql_delete_custom =
                "DELETE FROM " + TableName_Custom + " WHERE IncomingStudentSubmissionID = " + buildNum + ";";
            // Both deletes run as one transaction, so either both tables lose the submission or
            // neither does.
            DataAccess.RunNonQueryTransaction(sql_delete_submissions + sql_delete_custom);
        }
        else
        {
            string TableName_IncomingNewStudentsExistingContact = SqlTableDefinitions.GetAYearTablename("IncomingNewStudentsExistingContact");
            var theStudentID = Convert.ToInt32(lbox_students.SelectedValue.TrimEnd('N'));

            // The "N" suffix is trimmed so the request is deleted by its AutoSequenceID.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + TableName_IncomingNewStudentsExistingContact + " WHERE AutoSequenceID = " + theStudentID + ";");
        }
 
        // Reloading the list moves the selection to the oldest remaining submission, or empties
        // the form when none are left.
        LoadStudentSubmissions();
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            LoadStudentInfoRalsavio();
        }
        else
        {
            LoadStudentInfo();
        }
        LoadStudentCustomFields();
        update_panel_main.Update();
    }

    /// <summary>
    /// Rejects every submission currently in the list, which is limited by the same building filter
    /// as LoadStudentSubmissions. Existing-student IDs and new-student AutoSequenceIDs are
    /// collected into two comma lists and each list is deleted with one IN clause.
    /// </summary>
    protected void btn_reject_all_Click(object sender, EventArgs e)
    {

        string TableName_submissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
        string TableName_custom = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");
        string TableName_newStudentExistingAcct = SqlTableDefinitions.GetAYearTablename("IncomingNewStudentsExistingContact");
        string existing_students_build_num = "";
        string new_students_auto_id = "";

        // For example items "12", "15" and "42N" produce "12,15," and "42,".
        for (int i = 0; i < lbox_students.Items.Count; i++)
        {
            var build_num = lbox_students.Items[i].Value;
            if (!build_num.Contains("N"))
                existing_students_build_num += build_num + ",";
            else
                new_students_auto_id += build_num.TrimEnd('N') + ",";
        }

        // A non-empty list always ends with a comma, so any list that holds an ID is longer than
        // 1; the trailing comma is then removed, turning "12,15," into "12,15".
        if (existing_students_build_num.Length > 1)
        {
            // The submission rows and their custom-field rows are deleted in one transaction.
            existing_students_build_num = existing_students_build_num.Remove(existing_students_build_num.Length - 1, 1);
            string sql_delete_submissions = "DELETE FROM " + TableName_submissions + " WHERE IncomingStudentSubmissionID IN (" + existing_students_build_num + ");";
            string sql_delete_custom =  "DELETE FROM " + TableName_custom + " WHERE IncomingStudentSubmissionID IN (" + existing_students_build_num + ");";
            DataAccess.RunNonQueryTransaction(sql_delete_submissions + sql_delete_custom);
        }

        // New-student requests are deleted in their own transaction.
        if (new_students_auto_id.Length > 1)
        {
            new_students_auto_id = new_students_auto_id.Remove(new_students_auto_id.Length - 1, 1);
            DataAccess.RunNonQueryTransaction("DELETE FROM " + TableName_newStudentExistingAcct + " WHERE AutoSequenceID IN (" + new_students_auto_id + ");");
        }

        // The panels are hidden explicitly before the reload, since the loaders may find nothing
        // to show.
        lbl_student_info.Visible = false;
        lbl_DuplicateStudent.Visible = false;
        lbl_student_cf_info.Visible = false;
        LoadStudentSubmissions();
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            LoadStudentInfoRalsavio();
        }
        else
        {
            LoadStudentInfo();
        }
        LoadStudentCustomFields();
        update_panel_main.Update();
    }

    /// <summary>
    /// Fills the not-finished repeater: contacts whose students (RecordType 1, members, grade other
    /// than 98) have no registration date on or after the first day of the session school year, or
    /// none at all. A parent table of contacts and a child table of their students are put in a
    /// DataSet and linked by a relation named "FamRefNum1", which rpt_contacts_ItemDataBound uses
    /// to bind each contact's students.
    /// </summary>
    protected void BuildNotFinished()
    {
        const string TableName_Contacts = "Contacts";
        string TableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        const string TableName_StuContactRef = "StuContactRef";
        // For a session year Y the cutoff string is 'Y-01-01'.
        var schoolSpecsYear = Convert.ToInt32(Session["schoolSpecsYear"]);

        // GROUP BY gives one row per FamRefNum; the relation below needs this, because its parent
        // column must be unique. The ORDER BY strips apostrophes from last names, so a surname
        // with an apostrophe sorts as if it had none.
        string SQL_CONTACTS =
              "SELECT c.FamRefNum "
            + ", CONCAT(c.LastName, ', ', c.FirstName) AS ContactName "
            + ", c.Address "
            + ", c.Address2 "
            + ", CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ "
            + ", DATE_FORMAT(s.LastStuRegistrationDate, '%c/%e/%Y %T %p') AS LastStuRegistrationDate "
            + "FROM " + TableName_Contacts + " c "
            + "JOIN " + TableName_StuContactRef + " scr ON scr.FamRefNum = c.FamRefNum "
            + "JOIN " + TableName_Students + " s ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 "
            + "WHERE s.IsMember = 1 "
            + "AND s.Grade <> 98 "
            + "AND (s.LastStuRegistrationDate < '" + schoolSpecsYear + "-01-01' OR s.LastStuRegistrationDate IS NULL) "
            + "GROUP BY c.FamRefNum "
            + "ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName;";
        // The heading shows the number of contacts, not students.
        var dt_contacts = DataAccess.RunSqlQuerywithDataTable(SQL_CONTACTS);
        lb_not_finished_list.Text = "Not Finished List (" + dt_contacts.Rows.Count + ")";

        // Same filter as the contact query but ungrouped, so it returns one row per student; each
        // child FamRefNum therefore has a matching parent row, as the relation's constraints
        // require.
        string SQL_STUDENTS =
              "SELECT c.FamRefNum "
            + ", CONCAT(IFNULL(s.LastName, ''), ', ', IFNULL(s.FirstName, ''), ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS Name "
            + ", CONCAT('Grade: ', CAST(s.Grade AS CHAR)) AS Grade "
            + "FROM " + TableName_Contacts + " c "
            + "JOIN " + TableName_StuContactRef + " scr ON scr.FamRefNum = c.FamRefNum "
            + "JOIN " + TableName_Students + " s ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 "
            + "WHERE s.IsMember = 1 "
            + "AND s.Grade <> 98 "
            + "AND (s.LastStuRegistrationDate < '" + schoolSpecsYear + "-01-01' OR s.LastStuRegistrationDate IS NULL) "
            + "ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName;";
        var dt_students = DataAccess.RunSqlQuerywithDataTable(SQL_STUDENTS);

        // Both tables must be in one DataSet before a relation can join them.
        var dataSet = new DataSet();
        dataSet.Tables.Add(dt_contacts);
        dataSet.Tables.Add(dt_students);

        // The relation name must match the one passed to CreateChildView in
        // rpt_contacts_ItemDataBound.
        var relation = new DataRelation("FamRefNum1", dataSet.Tables[0].Columns["FamRefNum"],
            dataSet.Tables[1].Columns["FamRefNum"]);
        dataSet.Relations.Add(relation);

        // Binding the DefaultView gives the repeater DataRowView items, which is what the
        // ItemDataBound handler casts to.
        rpt_contacts_nf.DataSource = dataSet.Tables[0].DefaultView;
        rpt_contacts_nf.DataBind();
    }

    /// <summary>
    /// Mirror of BuildNotFinished for contacts whose students registered on or after the first day
    /// of the session school year; rows with a NULL registration date are excluded here.
    /// </summary>
    protected void BuildFinished()
    {
        const string TableName_Contacts = "Contacts";
        string TableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        const string TableName_StuContactRef = "StuContactRef";
        var schoolSpecsYear = Convert.ToInt32(Session["schoolSpecsYear"]);

        // The grouping and apostrophe-free ordering serve the same purpose as in BuildNotFinished.
        string SQL_CONTACTS =
              "SELECT c.FamRefNum "
            + ", CONCAT(c.LastName, ', ', c.FirstName) AS ContactName "
            + ", c.Address "
            + ", c.Address2 "
            + ", CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ "
            + ", DATE_FORMAT(s.LastStuRegistrationDate, '%c/%e/%Y %T %p') AS LastStuRegistrationDate "
            + "FROM " + TableName_Contacts + " c "
            + "JOIN " + TableName_StuContactRef + " scr ON scr.FamRefNum = c.FamRefNum "
            + "JOIN " + TableName_Students + " s ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 "
            + "WHERE s.IsMember = 1 "
            + "AND s.Grade <> 98 "
            + "AND s.LastStuRegistrationDate >= '" + schoolSpecsYear + "-01-01' "
            + "GROUP BY c.FamRefNum "
            + "ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName;";
        var dt_contacts = DataAccess.RunSqlQuerywithDataTable(SQL_CONTACTS);

        // Counts contacts, like the not-finished heading.
        lb_finished_list.Text = "Finished List (" + dt_contacts.Rows.Count + ")";


        string SQL_STUDENTS =
              "SELECT c.FamRefNum "
            + ", CONCAT(IFNULL(s.LastName, ''), ', ', IFNULL(s.FirstName, ''), ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS Name "
            + ", CONCAT('Grade: ', CAST(s.Grade AS CHAR)) AS Grade "
            + "FROM " + TableName_Contacts + " c "
            + "JOIN " + TableName_StuContactRef + " scr ON scr.FamRefNum = c.FamRefNum "
            + "JOIN " + TableName_Students + " s ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 "
            + "WHERE s.IsMember = 1 "
            + "AND s.Grade <> 98 "
            + "AND s.LastStuRegistrationDate >= '" + schoolSpecsYear + "-01-01' "
            + "ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName;";
        var dt_students = DataAccess.RunSqlQuerywithDataTable(SQL_STUDENTS);

        var dataSet = new DataSet();
        dataSet.Tables.Add(dt_contacts);
        dataSet.Tables.Add(dt_students);

        var relation = new DataRelation("FamRefNum1", dataSet.Tables[0].Columns["FamRefNum"],
            dataSet.Tables[1].Columns["FamRefNum"]);
        dataSet.Relations.Add(relation);

        rpt_contacts_f.DataSource = dataSet.Tables[0].DefaultView;
        rpt_contacts_f.DataBind();
    }

    /// <summary>
    /// Binds the nested student repeater of each contact. Both BuildNotFinished and BuildFinished
    /// name their relation "FamRefNum1", so this handler can serve either contact repeater.
    /// </summary>
    protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items carry no data row, so only Item and AlternatingItem
        // are bound.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_students")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum1");
            ((Repeater)e.Item.FindControl("rpt_students")).DataBind();
        }
    }

    // Create a method for being called by ajax
    [WebMethod(EnableSession = true)]
    public static void ExportNotFinished()
    {
        // Static web method called by script; EnableSession makes HttpContext.Current.Session
        // available, and being static it cannot touch the page's controls. It returns one flat row
        // per contact and student with the not-finished filter, stores the export settings and
        // table in session, then calls Common.ExportFile_To_Text.
        const string TableName_Contacts = "Contacts";
        string TableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        const string TableName_StuContactRef = "StuContactRef";
        var schoolSpecsYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // DISTINCT removes repeated contact-student combinations; unlike the repeater queries
        // there is no grouping, so a contact appears once per student.
        string SQL_CONTACTS =
              "SELECT DISTINCT CONCAT(c.LastName, ', ', c.FirstName) AS ContactName "
            + ", c.Address "
            + ", c.Address2 "
            + ", CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ "
            + ", CONCAT(IFNULL(s.LastName, ''), ', ', IFNULL(s.FirstName, ''), ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS Name "
            + ", s.Grade "
            + ", DATE_FORMAT(s.LastStuRegistrationDate, '%c/%e/%Y %T %p') AS LastStuRegistrationDate "
            + "FROM " + TableName_Contacts + " c "
            + "JOIN " + TableName_StuContactRef + " scr ON scr.FamRefNum = c.FamRefNum "
            + "JOIN " + TableName_Students + " s ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 "
            + "WHERE s.IsMember = 1 "
            + "AND s.Grade <> 98 "
            + "AND (s.LastStuRegistrationDate < '" + schoolSpecsYear + "-01-01' OR s.LastStuRegistrationDate IS NULL) "
            + "ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName;";
        var dt_contacts = DataAccess.RunSqlQuerywithDataTable(SQL_CONTACTS);

        // These four session keys must be set before ExportFile_To_Text is called.
        System.Web.HttpContext.Current.Session["ExportFileName"] = "RegistrationNotFinishedList.csv";
        System.Web.HttpContext.Current.Session["ExportFileDelimiter"] = ",";
        System.Web.HttpContext.Current.Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        System.Web.HttpContext.Current.Session["ExportFileDataTable"] = dt_contacts;

        // The file name identifies this as the not-finished export; the header row count is stored
        // as the string "0".
        Common.ExportFile_To_Text();
    }

    // Create a method for being called by ajax
    [WebMethod(EnableSession = true)]
    public static void ExportFinished()
    {
        // Same export as ExportNotFinished but with the finished filter and the file name
        // "RegistrationFinishedList.csv".
        const string TableName_Contacts = "Contacts";
        string TableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        const string TableName_StuContactRef = "StuContactRef";
        var schoolSpecsYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Requires a registration date on or after the first day of the session year, so students
        // with no date never appear in this export.
        string SQL_CONTACTS =
              "SELECT DISTINCT CONCAT(c.LastName, ', ', c.FirstName) AS ContactName "
            + ", c.Address "
            + ", c.Address2 "
            + ", CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ "
            + ", CONCAT(IFNULL(s.LastName, ''), ', ', IFNULL(s.FirstName, ''), ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS Name "
            + ", s.Grade "
            + ", DATE_FORMAT(s.LastStuRegistrationDate, '%c/%e/%Y %T %p') AS LastStuRegistrationDate "
            + "FROM " + TableName_Contacts + " c "
            + "JOIN " + TableName_StuContactRef + " scr ON scr.FamRefNum = c.FamRefNum "
            + "JOIN " + TableName_Students + " s ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 "
            + "WHERE s.IsMember = 1 "
            + "AND s.Grade <> 98 "
            + "AND s.LastStuRegistrationDate >= '" + schoolSpecsYear + "-01-01' "
            + "ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName;";
        var dt_contacts = DataAccess.RunSqlQuerywithDataTable(SQL_CONTACTS);

        System.Web.HttpContext.Current.Session["ExportFileName"] = "RegistrationFinishedList.csv";
        System.Web.HttpContext.Current.Session["ExportFileDelimiter"] = ",";
        System.Web.HttpContext.Current.Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        System.Web.HttpContext.Current.Session["ExportFileDataTable"] = dt_contacts;

        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Creates a student record from the selected new-student request. It reads the submitted
    /// values straight from the merge labels, finds a free StuRefNum and a StudentID, clears any
    /// rows already keyed by that StuRefNum, inserts the Students, StuContactRefOther, lunch,
    /// grade-total and last-location rows in one transaction, then runs the state-specific
    /// enrollment steps and links the student to the requesting contact. The returned StuRefNum is
    /// not used by btn_accept_Click.
    /// </summary>
    protected string AddNewStudent()
    {
        string TableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string TableName_StudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string TableName_Grades = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string TableName_LastLoc = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string TableName_Removal = SqlTableDefinitions.GetAYearTablename("Removals");
        string TableName_enrollmentHistooryV3 = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string TableName_StuContactRef = "StuContactRef";
        string TableName_StuContactRefOther = "StuContactRefOther";

        long StuRefNum = 0;

        #region "Working VAR"

        // Names are cleaned and quoted, and an empty one becomes NULL; any uppercasing from
        // UppcaseStudentData is already in the label text.
        string sm_LastName = lbl_last_name_merge.Text;
        var ln_LastName = "NULL";
        if (sm_LastName != "")
        {
            ln_LastName = "'" + Common_thread_safe.StringCleaner(sm_LastName) + "'";
        }

        string fn_FirstName = lbl_first_name_merge.Text;
        var sm_FirstName_clean = "NULL";
        if (fn_FirstName != "")
        {
            sm_FirstName_clean = "'" + Common_thread_safe.StringCleaner(fn_FirstName) + "'";
        }

        // str_study_program holds the quoted middle name, or NULL when none was submitted.
        string mn_MiddleName = lbl_middle_name_merge.Text;
        var str_study_program = "NULL";
        //if we have a middlename- fix it up
        if (mn_MiddleName != "")
        {
            str_study_program = "'" + Common_thread_safe.StringCleaner(mn_MiddleName) + "'";
        }

        // The grade label holds "KG", "EC" or a number; gender and sex are inserted as quoted
        // strings even when empty.
        string gr_Grade = this.lbl_grade_merge.Text;
        string gd_Gender = this.lbl_gender_merge.Text;
        string sex_final = this.lbl_sex_merge.Text;

        // The displayed birth date is trimmed and reformatted by ReformatDateForMySQL; an empty
        // one inserts NULL.
        string db_DateOfBirth = this.lbl_birth_date_merge.Text;
        db_DateOfBirth = db_DateOfBirth.Trim();

        var dbd_DateOfBirth = "NULL";
        if (db_DateOfBirth != "")
        {
            db_DateOfBirth = Common_thread_safe.ReformatDateForMySQL(db_DateOfBirth);
            dbd_DateOfBirth = "'" + db_DateOfBirth + "'";
        }

        // pStudentBuildingNumber must hold a number here; for a request it came from the building
        // drop-down, so "7" becomes 7 and then "7", which is used for both DBBuildingNumber and
        // BuildingNumber.
        var sBldgNum = Convert.ToInt32(this.pStudentBuildingNumber);
        var SBuilding = sBldgNum.ToString().Trim();
        if (SBuilding == "")
        {
            int index = 0;
            if (Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000"))
            {
                index = Convert.ToInt32(Session["buildingIndex"]) + 1;
            }
            else
            {
                index = Convert.ToInt32(Session["buildingIndex"]);
            }
            sBldgNum = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(index).lic_Number);
            SBuilding = sBldgNum.ToString();

        }

        // The price group and kindergarten group start at 0; only "EC" sets the group to 5 below.
        string BuildNum = SBuilding;
        string pm_primary = "0";
        string KinderGrp = "0";

        // KG is stored as grade 0, EC as grade 0 with kindergarten group 5
        if (gr_Grade.Equals("KG"))
        {
            gr_Grade = "0";
        }
        else if (gr_Grade.Equals("EC"))
        {
            gr_Grade = "0";
            KinderGrp = "5";
        }  //5 is Early Childhood

        var s_user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // Transportation code and resident district come from the defaults that Student supplies.
        int stutransnum = NorleTro.Student.GetStudentDefaultTransportationCode();
        long stu_res_dist = NorleTro.Student.GetStudentDefaultResDist();
        var StudentTransDistNum = "0";
        var StudentTransDistType = "0";
        var homeRm = "0";
        // These booleans are concatenated into the SQL as "True" or "False", which MySQL accepts
        // as TRUE and FALSE.
        var Yes = true;
        var No = false;

        var MbrTransStatus = Yes;
        var ReptTransStatus = Yes;
        var StudentIsIncludeInRankStats = Yes;
        var StudentIsIncludeInAttendance = Yes;
        var StudentHasAnAlert = Yes;
        var WardOfState = false;
        var Migrant = "0";
        var IsImmigrant = false;
        var HomelessStatus = "0";
        // IA stores 99 for Homeless; other states store 0.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
        {
            HomelessStatus = "99";
        }
        var StudentEconIndicator = "0";
        var yr_IEP = 0;
        var EarlyIntServCheck = false;
        var PrimaryDisability = "0";
        var MultiDis1 = "0";
        var MultiDis2 = "0";
        var MultiDis3 = "0";
        var MultiDis4 = "0";
        var MultiDis5 = "0";
        // BirthState is a ready-quoted literal: 'WI' for WI, an empty string literal elsewhere.
        var BirthState = "''";
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
        {
            BirthState = "'WI'";
        }

        // LepPart gets 99 for IA, 7 for WI and 0 for other states.
        var yr_Lep_StageZeroCheck = "0";
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
        {
            yr_Lep_StageZeroCheck = "99";
        }
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
        {
            yr_Lep_StageZeroCheck = "7";
        }
        var yr_LepStatusEntry = "7";

        // Ethnicity is not taken from the request: Hispanic gets 0 and each other group 1, which
        // the loaders' display mapping shows as "Not Set" and "No".
        var IsHispanic = 0;
        var str_is_american_indian = 1;
        var str_is_asian = 1;
        var str_is_black = 1;
        var str_is_pacific_islander = 1;
        var str_is_white = 1;
        var CcprStatus = false;
        var String_dateofDeath = "0";
        var CprCourseCompletion = "0";

        var Int_SpecialEdRelatedServices = 0;
        var Int_SpecialEdPlacementType = 0;
        var Int_SpecialEdSetting = 0;
        var Int_SpecialEdPlacementReason = 0;
        var Int_SpecialEdExitReason = 0;
        var Int_LepDuration = 0;

        var String_LepRedesignatedAsFluent = "'00'";
        var String_EarlyInterveningServices = "0";

        #endregion

        // find the highest student sequence already in use
        var StuRefNum_ocunt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + TableName_Students + ";");
        // Each existing StuRefNum is split into a sequence part (the digits above the millions)
        // and a range digit (the thousands digit, with 0 read as 9). The combined number is (9 -
        // range digit) * 4290 + sequence part, and the highest one plus one is where the search
        // for a free number starts.
        var NewStuRef = 0;
        if (StuRefNum_ocunt.Rows.Count > 0)
        {
            int HS_Num = 0;
            for (int j = 0; j < StuRefNum_ocunt.Rows.Count; j = j + 1)
            {
                // Worked example: 123259007 gives sequence 123 and thousands digit 9, so range 0
                // and combined number 123; if that is the highest, NewStuRef becomes 124.
                var theStuRefNum2 = Convert.ToInt64(StuRefNum_ocunt.Rows[j]["StuRefNum"]);
                int sequence_part = Convert.ToInt32(theStuRefNum2 / 1000000);
                int range_digit = Convert.ToInt32((theStuRefNum2 / 1000) % 10);
                if (range_digit == 0) range_digit = 9;

                var range = (9 - range_digit);
                var new_num = range * 4290 + sequence_part;
                if (new_num > HS_Num) HS_Num = new_num;
            }
            NewStuRef = HS_Num + 1;

        }
        else
        {
            // With no students at all the search starts at 1.
            NewStuRef = 1;
        }

        // build the StuRefNum, moving on until an unused one is found
        bool stuRefNumExists;
        // Turns NewStuRef back into a StuRefNum and steps forward until StuRefNumExistsInDB
        // reports the number unused.
        do
        {
            // Integer division gives the range: NewStuRef 124 is range 0, 4290 is range 1. Any
            // NewStuRef of 42900 or more gives a range above 9 and throws.
            var range = NewStuRef / 4290;
            if (range > 9)
            {
                throw new Exception("It appears you have more than 38610 students.  Please call zenretix for help in expanding your database.");
            }

            int range_digit = 9 - range;
            var sequence_part = (NewStuRef % 4290);
            // A sequence part of 0 is bumped to 1, so NewStuRef 4290 gives range 1 with sequence
            // 1.
            if (sequence_part == 0)
            {
                sequence_part = 1;
            }
            // The building part always comes from the building at index 1 of the license list, not
            // from the selected building: its number plus its building index, modulo 1000.
            var building_part = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;
            // The last two digits of that building's yearAsOfFall plus one, times 10000, plus the
            // range digit times 1000, plus the building part. With year digits 24, range digit 9
            // and building part 7 this is 250000 + 9000 + 7 = 259007.
            var year_range_building = (((Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall)) + 1) % 100) * 10000 + (range_digit * 1000) + building_part;
            // Sequence times one million plus that tail: sequence 124 with tail 259007 gives
            // 124259007.
            StuRefNum = Convert.ToInt64(sequence_part) * 1000000 + year_range_building;
            // On a collision NewStuRef moves up by one and the number is rebuilt, which can roll
            // into the next range.
            stuRefNumExists = NorleTro.Student.StuRefNumExistsInDB(StuRefNum);
            if (stuRefNumExists)
            {
                NewStuRef = NewStuRef + 1;
            }
        } while (stuRefNumExists);

        int NewStuId = 0;
        // Passing 0 makes CreateNewStudentID search the current year's Students table for a free
        // ID near the grade's lowest ID.
        NewStuId = this.CreateNewStudentID(NewStuId, gr_Grade, KinderGrp);

        string TableName_ST = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        // CheckAndClearTableBeforeCreatingNewStudent is run with the new StuRefNum on each table
        // that receives a row for it, before any insert.
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(TableName_Students, StuRefNum.ToString());
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(TableName_Removal, StuRefNum.ToString());
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(TableName_StudentLunch, StuRefNum.ToString());
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(TableName_enrollmentHistooryV3, StuRefNum.ToString());
        }
        // Schedule and grade tables are handled only when the building is not attendance-only;
        // EnrollmentHistoryV3 only for IA.
        if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
        {
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(TableName_ST, StuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(TableName_Grades, StuRefNum.ToString());
        }
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(TableName_StuContactRef, StuRefNum.ToString());
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(TableName_StuContactRefOther, StuRefNum.ToString());
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(TableName_LastLoc, StuRefNum.ToString());

        // the student record
        var oceansLocator = "INSERT INTO " + TableName_Students
                            + " SET StudentID=" + NewStuId.ToString() +
                            ", StuRefNum=" + StuRefNum +
                            ", LastName=" + ln_LastName +
                            ", FirstName=" + sm_FirstName_clean +
                            ", MiddleName=" + str_study_program +
                            ", Grade=" + gr_Grade +
                            ", AdultPriceGroupID=" + pm_primary +
                            ", Gender='" + MySqlHelper.EscapeString(gd_Gender) + "'" +
                            ", KindergartenGroup=" + KinderGrp +
                            ", DateOfBirth=" + dbd_DateOfBirth +
                            ", DBBuildingNumber=" + SBuilding +
                            ", BuildingNumber=" + BuildNum +
                            ", MN_Transportation=" + stutransnum +
                            ", ResidentDistrict=" + stu_res_dist +
                            ", TransportationDistrictNumber=" + StudentTransDistNum +
                            ", TransportationDistrictType=" + StudentTransDistType +
                            ", Homeroom=" + homeRm +
                            ", IsMember=" + MbrTransStatus +
                            ", IsIncludeInStateReporting=" + ReptTransStatus +
                            ", IsRanked=" + StudentIsIncludeInRankStats +
                            ", IncludeInAttendance=" + StudentIsIncludeInAttendance +
                            ", IsInHonorRoll=" + StudentHasAnAlert +
                            ", MN_WardOfState=" + WardOfState +
                            ", MN_EconomicIndicator=" + StudentEconIndicator +
                            ", Homeless=" + HomelessStatus +
                            ", IepValue=" + yr_IEP +
                            ", EarlyIntServCheck=" + EarlyIntServCheck +
                            ", PrimaryDisability=" + PrimaryDisability +
                            ", SD_MultipleDisability1=" + MultiDis1 +
                            ", SD_MultipleDisability2=" + MultiDis2 +
                            ", SD_MultipleDisability3=" + MultiDis3 +
                            ", SD_MultipleDisability4=" + MultiDis4 +
                            ", SD_MultipleDisability5=" + MultiDis5 +
                            ", LepPart=" + yr_Lep_StageZeroCheck +
                            ", ThirdParty='" + yr_LepStatusEntry + "'" +
                            ", PreschoolAttendanceCheck=" + CcprStatus +
                            ", FullAcademicYear=" + String_dateofDeath +
                            ", IA_d0335_21stCentury=" + No +
                            ", SpecialEdRelatedServices= " + Int_SpecialEdRelatedServices +
                            ", SpecialEdPlacementType= " + Int_SpecialEdPlacementType +
                            ", SpecialEdSetting= " + Int_SpecialEdSetting +
                            ", SpecialEdPlacementReason= " + Int_SpecialEdPlacementReason +
                            ", SpecialEdExitReason= " + Int_SpecialEdExitReason +
                            ", LepDuration=" + Int_LepDuration +
                            ", LepRedesignatedAsFluent=" + String_LepRedesignatedAsFluent +
                            ", EarlyInterveningServices=" + String_EarlyInterveningServices +
                            ", UpdateUsername='" + s_user + "'" +
                            ", UpdateDate=NOW();";

        // the additional student record
        var oceansLocator2 =  "INSERT INTO " + TableName_StuContactRefOther +
                              "( " + " StuRefNum " +
                              ", Migrant " +
                              ", IsImmigrant " +
                              ", BirthState " +
                              ", EthnicityHispanic " +
                              ", EthnicityIndian " +
                              ", EthnicityAsian " +
                              ", EthnicityBlack " +
                              ", EthnicityPacificIslander " +
                              ", EthnicityWhite " +
                              ", CprCourseCompletion " +
                              ", BirthSex " +
                              ", UpdateDate" +
                              ") " +
                              "VALUES(" + StuRefNum + ", " + Migrant + ", " + IsImmigrant + ", " + BirthState + ", " + IsHispanic + ", " + str_is_american_indian + ", " + str_is_asian + ", " + str_is_black + ", " + str_is_pacific_islander + ", " + str_is_white + ", " + CprCourseCompletion + ", '" + MySqlHelper.EscapeString(sex_final) + "', NOW());";

        // Here we start the lunches
        var lunches =  "INSERT INTO " + TableName_StudentLunch +
                       "(StuRefNum, " +
                       "LunchStatus, " +
                       "IsAllowedCharges, " +
                       "UpdateUsername, " +
                       "UpdateDate) " +
                       "VALUES (" + StuRefNum + ", 'P', 1,'" + s_user + "', NOW()); " +
                       // Then we do the Grades
                       "INSERT INTO " + TableName_Grades + "(" +
                       "StuRefNum, " +
                       "Earned, " +
                       "Attempted, " +
                       "GradePoints, " +
                       "PrevNumRaisedGrades, " +
                       "UpdateUsername, " +
                       "UpdateDate) " +
                       "VALUES (" + StuRefNum + ", 0.000000, 0.000000, 0.000000, 0, '" + s_user + "', NOW()); " +
                       // Then the stulocation
                       "INSERT INTO " + TableName_LastLoc +
                       " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) " +
                       "VALUES (" + StuRefNum + ", 0, '" + s_user + "', NOW());";
                 
        // The three statement groups insert the Students row, the StuContactRefOther row (with the
        // default ethnicity values, BirthState and the quoted sex), then the lunch row, a zeroed
        // grade-total row and a last-location row of 0.
        var sql_string = oceansLocator + oceansLocator2 + lunches;

        // All of these inserts run as one transaction; the steps below are separate calls outside
        // it.
        TelmeLio.DataAccess.RunNonQueryTransaction(sql_string);

        // Records the new StuRefNum in the warning log.
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),
            "New student created StuRefNum " + StuRefNum);

        // The year code is built from the session school year: the last two digits of the year and
        // of the next year, so a year ending in 24 gives "2425" and one ending in 99 gives "9900".
        if (Common.IsRalvoBexState())
        {

            var schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
            var yearsLookUp = string.Format("{0:00}{1:00}", (schoolSpecsYear%100), (schoolSpecsYear + 1)%100);
            MySqlConnection myconn2 = new MySqlConnection(DataAccess.ConnectionString());

 
            var stateLic = Lic_Specs.CurrentBuildingSpecs().lic_State;
            // The event is logged only for students that IsInterestingRalvoBexStudent accepts,
            // using the state ID looked up for the new StuRefNum.
            if (Common_thread_safe.IsInterestingRalvoBexStudent(StuRefNum.ToString(), yearsLookUp))
            {
                string state_id = Utilities.GetStateIdFromRefNum(myconn2, StuRefNum.ToString(), yearsLookUp, stateLic);
                RalvoBexEvents.LogRalvoBexStudentEvent_realTime(myconn2, "UPDATE", "StudentExpanded", true, state_id, StuRefNum.ToString(), s_user, yearsLookUp,
                           "Student Data - New Student: ");
            } 
        }

        // Each of MN, IA, NE, IL and WI runs its own enrollment setup; any other state gets none.
        // NE, IL and WI also receive the building number.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
        {
            NorleTro.Student.Marss_Setup(11, StuRefNum.ToString(), true, s_user);
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
        {
            //Enrollment Event for SIF
            if (Common.IsInterestingSifStudent(StuRefNum.ToString()))
            {
                Common.Insert_SIF_Event(StuRefNum.ToString(), "CHANGE", "StudentSchoolEnrollment", "A", "Update Enrollment History");
            }
            // For IA a SIF enrollment change event is queued first, when the student qualifies,
            // and then the enrollment record is loaded.
            NorleTro.Student.LoadEnrollmentRecord_IA(StuRefNum.ToString(), true, s_user);
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("NE"))
        {
            NorleTro.Student.LoadEnrollmentRecord_NE(StuRefNum.ToString(), SBuilding, true, s_user);
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IL"))
        {
            NorleTro.Student.LoadEnrollmentRecord_IL(StuRefNum.ToString(), SBuilding, true, s_user);
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
        {
            NorleTro.Student.LoadEnrollmentRecord_WI(StuRefNum.ToString(), SBuilding, true, s_user);
        }

        // Linking to the contact comes last and uses pNewStudent_FamRefNum from the request.
        AddStuContactRef(StuRefNum.ToString());
        return StuRefNum.ToString();
    }

    /// <summary>
    /// Finds a StudentID for a new student. When theStudentID is positive and that ID exists in
    /// next year's Students table, or when theStudentID is 0, it takes the lowest StudentID in the
    /// same grade (and, for grade 0, the same kindergarten group) as a starting point and returns
    /// the first unused ID above it across every school year with data. A positive theStudentID
    /// that is not in next year's table is returned unchanged.
    /// </summary>
    protected int CreateNewStudentID(int theStudentID, string grade, string kindergarten_group)
    {
        // find the StudentID for a new student


        // assign this student their studentID --------
        string Table_Students = "";
        var TableFound = false;
        // A positive ID is only replaced when next year's table already contains it.
        if (theStudentID > 0)
        {
            Table_Students = SqlTableDefinitions.GetANextYearTablename("Students");
            TableFound = false;
            if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StudentID FROM " + Table_Students + " WHERE StudentID = " + theStudentID + ";").Rows.Count > 0)
            {
                TableFound = true;
            }
        }
        else
        {
            // The only call shown passes 0, which always takes this path.
            Table_Students = SqlTableDefinitions.GetAYearTablename("Students");
            TableFound = true;
        }
        int newID = 0;
        if (TableFound)
        {
            string SQL_STUDENT_ID;
            // Grade 0 is split by kindergarten group, so KG (group 0) and EC (group 5) start from
            // different IDs.
            if (grade == "0")
            {
                SQL_STUDENT_ID = "SELECT StudentID FROM " + Table_Students + " WHERE Grade = " + grade + " AND KindergartenGroup = " + kindergarten_group + " ORDER BY StudentID LIMIT 1;";
            }
            else
            {
                SQL_STUDENT_ID = "SELECT StudentID FROM " + Table_Students + " WHERE Grade = " + grade + " ORDER BY StudentID LIMIT 1;";
            }
            DataTable dt_student_id = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL_STUDENT_ID);

            int firstSID = 0;
            // When the grade has no students yet, the search starts from 0, so the first candidate
            // is 1.
            if (dt_student_id.Rows.Count > 0)
            {
                //start with the first student ID of this grade
                firstSID = Convert.ToInt32(dt_student_id.Rows[0]["StudentID"]);
            }

            //fetch all future student id's greater then or equal to the firstSID and loop through them and find missing student id's in the series
            string SQL_ALL_POSSIBLE_FUTURE_YEARS = "";

            // Only years 2009 through 2026 for which DoesSchoolYearDataExist returns true are
            // included; each adds one SELECT of the IDs at or above the starting ID.
            for (int i = 2009; i <= 2026; i++)
            {
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
                {
                    // The year code is the last two digits of the year and of the next year, as in
                    // AddNewStudent.
                    var schoolactiveyear = string.Format("{0:00}{1:00}", (i % 100), (i + 1) % 100);
                    var Table_Students_tmp_expireme = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schoolactiveyear);
                    if (SQL_ALL_POSSIBLE_FUTURE_YEARS.Length > 0) SQL_ALL_POSSIBLE_FUTURE_YEARS += " UNION ";
                    SQL_ALL_POSSIBLE_FUTURE_YEARS += "SELECT StudentID FROM " + Table_Students_tmp_expireme + " WHERE StudentID >= " + firstSID + " ";
                }

            }
            // The ORDER BY applies to the whole UNION, so the IDs come back ascending.
            SQL_ALL_POSSIBLE_FUTURE_YEARS = SQL_ALL_POSSIBLE_FUTURE_YEARS + "ORDER BY StudentID;";
            var dt_all_student_ids = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL_ALL_POSSIBLE_FUTURE_YEARS);
            // SelectDistinct removes IDs that appear in several years, leaving one sorted row per
            // ID.
            dt_all_student_ids = GalmeNia.Common_thread_safe.SelectDistinct(dt_all_student_ids, new string[] { "StudentID" });
            int total_count = dt_all_student_ids.Rows.Count;
            int index_position = 0;
            bool found = true;
            // The search starts one above the grade's lowest ID, and the value 666 is never handed
            // out.
            int theSID = firstSID + 1; // initial student ID to test;
            if (theSID == 666) theSID++;  // skip 666

            // Walks the sorted IDs alongside the candidate. Example: start 100 with IDs 100, 101,
            // 102, 105: 100 is skipped, 101 and 102 match and push the candidate up, and 103 is
            // below 105, so 103 is returned.
            do
            { // now test each value going forward until we find a missing number.
                int iii;
                // index_position lets each pass resume after the last matched ID instead of
                // rescanning from the start.
                for (iii = index_position; iii < total_count; iii = iii + 1)
                {
                    var dbSID = Convert.ToInt32(dt_all_student_ids.Rows[iii]["StudentID"]);
                    // A match means the candidate is taken; the next candidate is tested from the
                    // following row.
                    if (dbSID == theSID)
                    {
                        index_position = iii + 1;
                        break;
                    }
                    else if (theSID < dbSID)
                    { // found a missing student id.
                        found = false;
                        break;
                    }
                }
                // Running past the last ID means every remaining number above is free, so the
                // current candidate is used.
                if (iii == total_count) found = false;
                if (found)
                {
                    theSID = theSID + 1;
                    if (theSID == 666) theSID++; // skip 666
                }
            } while (found);
            // The result is the first gap found, or one past the highest used ID in the searched
            // range.
            newID = theSID;
        }
        else
        {
            // This path returns the caller's ID unchanged.
            newID = theStudentID;
        }
        return newID;
    }
    /// <summary>
    /// Replaces all contact links of the given student with one primary link to the requesting
    /// contact: family number 1, RecordType 1, and used, reported and mailing flags all true.
    /// RecordType 1 is the link type the finished and not-finished lists join on, so the new
    /// student appears under that contact there.
    /// </summary>
    protected void AddStuContactRef(string StuRefNum)
    {
        string TableName_StuContactRef = "StuContactRef";
        // The delete and the insert run together as one transaction, so the student never ends up
        // with both old and new links.
        string DELETE_PREVIOUS_REFERENCES = "DELETE FROM " + TableName_StuContactRef + " WHERE StuRefNum = " + StuRefNum + ";";
        string SQL_NEW_STUCONREF = "";

        // assign this student their primary contact record.

        string FamilyNumber = "1";
        string Description = "NULL";
        int RecordType = 1;
        // The FamRefNum comes from ViewState and is inserted unquoted; it is empty unless a
        // new-student request was loaded.
        string FamRefNum = pNewStudent_FamRefNum;

        const bool isUsed = true;
        const bool isInclRpt = true;
        const bool isMailings = true;
        
        // The booleans render as "True" and "False" and the description as the literal NULL.
        SQL_NEW_STUCONREF = SQL_NEW_STUCONREF + "INSERT INTO " + TableName_StuContactRef + " (StuRefNum, FamilyNumber, FamRefNum, IsUsed, IsIncludeInReports, IsIncludeInMailings, RecordType, Description, UpdateDate) VALUES(" + StuRefNum + ", " + FamilyNumber + ", " + FamRefNum + ", " + isUsed + ", " + isInclRpt + ", " + isMailings + ", " + RecordType + ", " + Description + ",  NOW());";

        var sql_string = DELETE_PREVIOUS_REFERENCES + SQL_NEW_STUCONREF;

        TelmeLio.DataAccess.RunNonQueryTransaction(sql_string);
    }

   

    /// <summary>
    /// Uppercases the submitted first, last and middle names in the given row, in place, but only
    /// for the client numbers listed; every other client leaves the row untouched. Callers run it
    /// before filling the labels, so the change carries through to display and to AddNewStudent.
    /// </summary>
    protected void UppcaseStudentData(DataRow studentRow)
    {
        // The client number comes from the license as a long and is matched against the listed
        // values.
        var currentClientNumber = Lic_Specs.GetClientNumAsLong();
        switch (currentClientNumber)
        {
            case 2469:
            case 2828:
            case 2829:
            case 1742:
            case 219:
            case 1480:
            case 1204:
                {
                    // these clients want all names uppercased
                    studentRow["FirstNameMerge"] = studentRow["FirstNameMerge"].ToString().ToUpper();
                    studentRow["LastNameMerge"] = studentRow["LastNameMerge"].ToString().ToUpper();
                    // The middle name is handled separately from the first and last names and
                    // uppercased through ToString().
                    if (studentRow["MiddleNameMerge"] != null || studentRow["MiddleNameMerge"].ToString() != string.Empty)
                        studentRow["MiddleNameMerge"] = studentRow["MiddleNameMerge"].ToString().ToUpper();
                }
                break;
        }
    }

    #endregion
}
