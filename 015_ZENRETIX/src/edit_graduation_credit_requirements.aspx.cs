using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using PrireTia;
using TelmeLio;

//
// This file implements the code-behind class for edit_graduation_credit_requirements.aspx.
// 
public partial class edit_graduation_credit_requirements : System.Web.UI.Page
{
    //
    // This set of private short constants are used to specify different move actions to the 
    // function MoveEntries() which are invoiked as response to clicking on the different buttons 
    // for moving courses up, down, to the top, or to the bottom.
    //
    private short Action_MoveUpOne = 1;                // Invoked by btnUp_Click()
    private short Action_MoveDownOne = 2;              // Invoked by btnDown_Click()
    private short Action_MoveTop = 3;                  // Invoked by btnTop_Click()
    private short Action_MoveBottom = 4;               // Invoked by btnEnd_Click()

    //
    // Code for manipulating or retreiving current private property values that
    // were set by user actions on front end web controls.
    //
    public string _gradYear
    {
        get
        {
            string _gYear = (string)this.ViewState["_gradYear"];
            // An empty string is returned when nothing is stored yet. The credit properties
            // further down default to "0" instead.
            return ((_gYear != null) ? _gYear : string.Empty);
        }
        set { this.ViewState["_gradYear"] = value; }
    }
    public string _subjectArea
    {
        get
        {
            string _subArea = (string)this.ViewState["_subjectArea"];
            return ((_subArea != null) ? _subArea : string.Empty);
        }
        set { this.ViewState["_subjectArea"] = value; }
    }
    public string _gradCredits
    {
        get
        {
            string _grCred = (string)this.ViewState["_gradCredits"];
            return ((_grCred != null) ? _grCred : "0");
        }
        set { this.ViewState["_gradCredits"] = value; }
    }
    public string _subjectCredits
    {
        get
        {
            string _subCred = (string)this.ViewState["_subjectCredits"];
            return ((_subCred != null) ? _subCred : "0");
        }
        set { this.ViewState["_subjectCredits"] = value; }
    }

    //
    // Global private members used throughout.
    //
    private string tranCoursesTableName;
    private string credReqCourseTableName;
    private string subjectAreasTableName;
    private string credReqGradYearTableName;
    private string credReqSubGroupsTableName;
    
    
    //
    // The Page_Load() is only invoked by the web server once when the page is actually 
    // initially loaded, and not when transactions are processed here on the server due to
    // user actions on the front end.
    //
    protected void Page_Load(object sender, EventArgs e)
    {
        credReqCourseTableName = "creditrequirements_courses";
        tranCoursesTableName = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses"); 
        subjectAreasTableName = "creditrequirements_subjectareas";
        credReqGradYearTableName = "creditrequirements_graduationyears";
        credReqSubGroupsTableName = "creditrequirements_subgroups";
        
        // Page_Load() executes here once when the page is loaded from scratch.
        // If the page is shown in the "not in district" context then make sure the
        // necessary panel is shown and the rest of the page is turned off.  Otherwise
        // render the rest pf the page normally (which will only show results if the
        // district has been selected.
        //
        // This functionality is necessary because of the interaction with update panels.
        if (!IsPostBack)
        {
            // When the user is outside a district, only the notice panel is shown and nothing is
            // loaded.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            pnl_notindistrict.Visible = false;
            pnl_indistrict.Visible = true;

            // Abort if current user does not have the necessary privilege.
            if (CurrentUserSettings.GetCurrentUserPriv(3) == false)
            {
                // Redirect ends the response, so the rest of the load does not run for an
                // unauthorised user.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Load the Grad Year dropdown
            // Must load before LoadSubjectAreas() so that we know which grad year to use
            LoadGradYear();

            // Load the subject areas. This function sets the GradYear
            LoadSubjectAreas();
            
            if (ddlSubjectArea.SelectedItem != null)
            {
                LoadSubGroups();
                LoadAddToSubGroup();
                LoadCredReqSubGroups();
                LoadCredReqSubjectArea();

                LoadCredReqSubjectArea();
                _subjectArea = ddlSubjectArea.SelectedItem.Value;
                _subjectCredits = txtSubAreaCredits.Text;
            }

            InitializeCredTextBoxes();

            //
            // Load or refresh one-time-load member variables
            //
            BuildPageItems();
            LoadTranscriptYear();

            LoadCredReqGradYear();
            // This runs after LoadSubjectAreas, which has already read ddlGradYear. The ViewState
            // copy is made here for later postbacks.
            _gradYear = ddlGradYear.SelectedItem.Value;
            _gradCredits = txtGradCredits.Text;

            // Selects "New Group", the first item, as the default destination for added courses.
            lbxAddToSubGroup.SelectedIndex = 0;

            if (lbox_courses_for_transcript_year.Items.Count == 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript",
                    "<script language='javascript'>" +
                        "alert('Current year courses have not yet been added.  " + 
                        "Use the Grading->Transcripts->Bring Up To Date page to add those courses " +
                        "to the database for use.'); " +
                    "</script>", false);
            }

            // Set up event handlers on the multi-select controls which the JavaScript library for
            // that controller will recognize.
            string strMultiSelectControl, strMultiSelectList;
            strMultiSelectControl = txt_find.ClientID.ToString();
            strMultiSelectList = lbox_courses_for_transcript_year.ClientID.ToString();

            txt_find.Attributes.Add("onkeyup", "return MultiSelectListBoxFind('" +
                strMultiSelectControl + "' , '" + strMultiSelectList + "');");

            LoadImportSourceGraduationYears();
            LoadImportSourceTranscriptYears();
            LoadImportDestinationTranscriptYears();
            DetermineDefaultSelectedSourceImportGraduationYear();
            DetermineDefaultSelectedSourceImportTranscriptYear();
            DetermineEnableImportButton();
            lbl_import_graduation_year.Text = _gradYear;
            return;
        }
    }


    //
    // The LoadGradYear() function initially loads (or refreshes) the drop down list member 
    // variables that are used to retrieve the graduation year as set by the user.
    //
    protected void LoadGradYear()
    {
        DataTable dt_grad_year;

        // Retrieve table of choices that will be loaded in the drop list.
        dt_grad_year = Common.LoadGraduationYears();

        // Instantiate the Grad Year drop list, and then update it by using the 
        // table that was loaded in the previous step.
        ddlGradYear.DataTextField = "GradYear";
        ddlGradYear.DataValueField = "GradYear"; 
        ddlGradYear.DataSource = dt_grad_year;
        ddlGradYear.DataBind();
    }


    //
    // The LoadSubjectAreas() function initially loads (or refreshes) the drop down list member
    // variables that are used to retrieve subject area as required by the user.
    //
    protected void LoadSubjectAreas()
    {
        DataTable dt_subject;

        // Retrieve table of choices that will be loaded in the drop list.
        string qu_getsubject = 
            "SELECT * FROM " + subjectAreasTableName
            + " WHERE GraduationYear = " + SqlInteger(ddlGradYear.SelectedItem.Value)
            + " ORDER BY SubjectID, SubjectName;";
        dt_subject = DataAccess.RunSqlQuerywithDataTable(qu_getsubject);
        // Test to see if there are any subject areas for the selected year.
        if (dt_subject.Rows.Count > 0)
        {
            // Instantiate subject area drop list, and then update it by using the
            // table that was loaded in the previous step.
            ddlSubjectArea.DataTextField = "SubjectName";
            ddlSubjectArea.DataValueField = "SubjectID";
            ddlSubjectArea.DataSource = dt_subject;
            ddlSubjectArea.DataBind();

            ddlSubjectArea.Enabled = true;
            lbox_courses_for_transcript_year.Enabled = true;
            rpt_subGroupNumber.Visible = true;
            txtSubAreaCredits.Visible = true;
            txtGradCredits.Visible = true;
            lblMessage.Visible = false;
            btnAdd.Enabled = true;
            btnDown.Enabled = true;
            btnRemove.Enabled = true;
            btnTop.Enabled = true;
            btnUp.Enabled = true;
            btnEnd.Enabled = true;
            lblSubAreaText.Visible = true;
            btnSave.Enabled = true;

        }
        else
        {
            NoSubjectAreasCreated();
        }
    }


    //
    // The NoSubjectAreasCreated() function disables and hides all of the front end web controls
    // needed to implement the functionality on this page.
    //
    protected void NoSubjectAreasCreated()
    {
        // This routine is called in response to the user picking full graduation requirement
        // years (or credits) or subject area specific ones which have to do with modify the 
        // requirements for graduation that there are currently no subject areas specified.
        ddlSubjectArea.Items.Clear();
        ddlSubjectArea.Enabled = false;
        lbox_subgroups.Items.Clear();
        lbox_courses_for_transcript_year.Enabled = false;
        rpt_subGroupNumber.Visible = false;
        txtSubAreaCredits.Visible = false;
        txtGradCredits.Visible = false;
        lblMessage.Visible = true;
        btnAdd.Enabled = false;
        btnDown.Enabled = false;
        btnRemove.Enabled = false;
        btnTop.Enabled = false;
        btnUp.Enabled = false;
        btnEnd.Enabled = false;
        lblSubAreaText.Visible = false;
        btnSave.Enabled = false;
        lblMessage.Text = "No Subject Areas Created for this Graduation Year. Please create Subject Areas first at the " +
            "<a href='edit_requirement_subject_areas.aspx'>Edit Subject Areas Page</a>.";
    }


    //
    // The LoadAddToSubGroup() function initially loads (or refreshes) the drop down list member
    // variables that are used to retrieve the current subgroup as determined by the user.  Unlike
    // the other LoadXXX() functions which interact directly with the SQL tables or retrieve data 
    // from other source, here we are maintaining our own ephermeral "table" which never leaves this
    // code-behind processor.  This implements having a drop list with New Group + Group 1 + Group 2
    // +Group 3 and so forth serverly programmatically rather than relying on SQL tables.
    //
    protected void LoadAddToSubGroup()
    {
        lbxAddToSubGroup.Items.Clear();

        int maxSubGroup = GetMaxSubGroup();

        // So after having figured out the maximum number of subgroups defined, we can treat this
        // list as being: SubGroupNumebr - 1 = New Subgroup, and then we create entries for each of
        // the referenced subgroups semi-algorithmically.
        ListItem li_new_group = new ListItem();
        // The value of the "New Group" entry is one past the highest group in use. For example,
        // groups 1..3 give value 4, so adding to it starts group 4.
        li_new_group.Value = (maxSubGroup + 1).ToString();
        li_new_group.Text = "New Group";
        lbxAddToSubGroup.Items.Add(li_new_group);

        // Then we simply implement this as a simple loop which starts at group 1 or greater, and
        // issues data entries as required.
        int subGroupNum = 1;

        while (subGroupNum <= maxSubGroup)
        {
            ListItem li_tempItem = new ListItem();
            li_tempItem.Value = subGroupNum.ToString();
            li_tempItem.Text = "Group " + subGroupNum.ToString();
            lbxAddToSubGroup.Items.Add(li_tempItem);
            subGroupNum++;
        }

        // And now, finally we just construct the data structure (in this case, a much simpler
        // ListBox which maintains its own ViewState (retained throughout the session and between
        // calls to/from the server as requried by .NET functionality.
        lbxAddToSubGroup.DataBind();
    }


    //
    // The LoadCredReqSubGroups() function initially loads (or refreshes) the drop down list member
    // variables that are used to retrieve the credits requirements defined for the selected or 
    // refreshed subject area by the user.
    //
    protected void LoadCredReqSubGroups()
    {
        // We take the selected graduatation year value and subject area from the front end normal control
        // variables.
        int intGradYear = int.Parse(ddlGradYear.SelectedItem.Value);
        string strSubjectId = SqlText(ddlSubjectArea.SelectedItem.Value);

        // Count the number of existing cred req subgroups in the DB
        int storedSubGroupCount = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + credReqSubGroupsTableName
            + " WHERE SubjectID = '" + strSubjectId + "' AND GraduationYear = " + intGradYear.ToString() + ";").Rows.Count;

        // Count the number of distinct cred req courses in the DB - this will count what we want even if a subgroup has no courses in the cred req courses table
        int requestedSubGroupCount = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT SubGroupNumber FROM " + credReqCourseTableName
            + " WHERE SubjectID = '" + strSubjectId + "' AND GraduationYear = " + intGradYear.ToString() + ";").Rows.Count;

        // Build the DataTable for subgroups
        string subGroupSql = "SELECT DISTINCT p.SubGroupNumber, t.AutoSequenceID, FORMAT(t.CreditsRequired, 3) AS CreditsRequired "
            + "FROM " + credReqCourseTableName + " p "
            + "LEFT JOIN " + credReqSubGroupsTableName + " t ON p.SubjectID = t.SubjectID AND p.GraduationYear = t.GraduationYear "
            + "WHERE p.SubjectID = '" + strSubjectId + "' AND p.GraduationYear = " + intGradYear.ToString() + " AND p.SubGroupNumber = t.SubGroupNumber "
            + "ORDER BY p.SubGroupNumber;";
        
        DataTable dt_grad_year = DataAccess.RunSqlQuerywithDataTable(subGroupSql);

        // We need to add rows for any missing null state subgroups, otherwise we cannot add courses to those subgroups
        if (requestedSubGroupCount - storedSubGroupCount > 0)
        {
            for (int i = storedSubGroupCount + 1; i <= requestedSubGroupCount; i++)
            {
                DataRow newRow = dt_grad_year.NewRow();
                // 10071 marks a repeater row that has no stored subgroup record. btnSave_Click
                // checks for this exact value and inserts a row instead of updating, so both
                // places must keep the same number.
                newRow["AutoSequenceID"] = 10071;
                newRow["SubGroupNumber"] = i;
                newRow["CreditsRequired"] = null;
                dt_grad_year.Rows.Add(newRow);
            };
        }

        // Bind the DataTable
        rpt_subGroupNumber.DataSource = dt_grad_year;
        rpt_subGroupNumber.DataBind();
    }


    //
    // The LoadCredReqGradYear() function initially loads (or refreshes) the drop down list member
    // variables that are used to retrieve the currently selected graduation requirements for the
    // currently selected year as required by the user.
    //
    protected void LoadCredReqGradYear()
    {
        string strGradYear = SqlInteger(ddlGradYear.SelectedItem.Value);

        // Load the Subgroup table
        string qu_getgradyearcred =
            "SELECT FORMAT(CreditsRequired, 3) AS CreditsRequired "
            + "FROM " + credReqGradYearTableName
            + " WHERE GraduationYear = " + strGradYear + ";";
        DataTable dt_grad_year = DataAccess.RunSqlQuerywithDataTable(qu_getgradyearcred);
        // Update requirement Grad Year Credits  text box - note that loop must be used since we are dealing
        // with a data table.
        if (dt_grad_year.Rows.Count > 0)
        {
            foreach (DataRow dr in dt_grad_year.Rows)
            {
                txtGradCredits.Text = dr["CreditsRequired"].ToString();
            }
        }
        else
        {
            txtGradCredits.Text = "";
        }
    }


    //
    // The LoadCredReqSubjectArea() function initially loads (or refreshes) the drop down list member
    // variables that are used to retrieve the currently selected graduation requirements for the
    // currently selected year as required by the user.
    //
    protected void LoadCredReqSubjectArea()
    {
        string strSubAreaId = SqlText(ddlSubjectArea.SelectedItem.Value);
        string strGradYear = SqlInteger(ddlGradYear.SelectedItem.Value);

        string qu_subcredits =
            "SELECT FORMAT(CreditsRequired, 3) AS CreditsRequired "
            + "FROM " + subjectAreasTableName
            + " WHERE GraduationYear = " + strGradYear
            + " AND SubjectID = '" + strSubAreaId + "';";

        DataTable dt_Subjected_Credits = DataAccess.RunSqlQuerywithDataTable(qu_subcredits);

        // Update the requirement sub area requirement boxes - note that we have to do a loop since 
        // we are working with a data table (possibly a single row result set.
        if (dt_Subjected_Credits.Rows.Count > 0)
        {
            foreach (DataRow dr in dt_Subjected_Credits.Rows)
            {
                txtSubAreaCredits.Text = dr["CreditsRequired"].ToString();
            }
        }
        else
        {
            txtSubAreaCredits.Text = "";
        }
    }


    //
    // The LoadImportSourceGraduationYears() function is invoked initially when controls are loaded
    // or refreshed on the page.  It is used to determine the source graduation years from where 
    // retrieved for later placement in the destination/selected year.
    //
    protected void LoadImportSourceGraduationYears()
    {
        string _sqlname_subgroups = "creditrequirements_subgroups";


        DataTable dt_source_import_grad_years = DataAccess.RunSqlQuerywithDataTable("SELECT GraduationYear FROM " 
            + _sqlname_subgroups + " GROUP BY GraduationYear;");

        ddl_import_graduation_year_source.DataTextField = "GraduationYear";
        ddl_import_graduation_year_source.DataValueField = "GraduationYear";
        ddl_import_graduation_year_source.DataSource = dt_source_import_grad_years;
        ddl_import_graduation_year_source.DataBind();
    }


    //
    // The LoadImportSourceTranscriptYears() function is invoked initially when controls are loaded
    // or refreshed on the page.  It is used to determine the source transcript years from where 
    // retrieved for later placement in the destination/selected year.
    //
    protected void LoadImportSourceTranscriptYears()
    {
        string _sqlname_credreqcourses = "creditrequirements_courses";
        DataTable dt_source_import_trans_years = null;

        if (ddl_import_graduation_year_source.Items.Count > 0)
        {
            string str_source_grad_year = SqlInteger(ddl_import_graduation_year_source.SelectedItem.Value);
            // Turns a spring year into "yy-yy". For example, 2024 gives "23-24". MySQL reads the
            // "24" text as a number for the subtraction, and LPAD restores the leading zero.
            dt_source_import_trans_years = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT("
                +"LPAD(RIGHT(CAST(TranscriptYear AS CHAR), 2) - 1, 2, '0')" 
                + ", '-', "
                + "RIGHT(CAST(TranscriptYear AS CHAR), 2)"
                + ") AS SchoolYear "
                + "FROM " + _sqlname_credreqcourses + " "
                + "WHERE GraduationYear = " + str_source_grad_year + " GROUP BY TranscriptYear;");
        }
        else
        {
            // We need to account for the case where no source graduation years are available anymore...
            // which can only happen in a potential mathematical error condition... but just in case 
            // create an empty table to take care of that so that we don't invoke an assert on .NET... however,
            // we *SHOULD* never see this table get used due the details of this
            dt_source_import_trans_years = new DataTable();
            dt_source_import_trans_years.Clear();
            dt_source_import_trans_years.Columns.Add("SchoolYear", typeof(int)); // this is helpful so that any resulting error messages that do result make a little bit of sense.
        }

        ddl_import_transcript_course_source_year.DataTextField = "SchoolYear";
        ddl_import_transcript_course_source_year.DataValueField = "SchoolYear";
        ddl_import_transcript_course_source_year.DataSource = dt_source_import_trans_years;
        ddl_import_transcript_course_source_year.DataBind();
    }


    //
    // The LoadImportDestinationTranscriptYears() function is invoked initially when controls are loaded
    // or refreshed on the page.  It is used to determine the destination transcript years from where 
    // retrieved for later placement in the destination/selected year.
    //
    protected void LoadImportDestinationTranscriptYears()
    {
        // Strings and other variables
        string _sqlname_credreqcourses = "creditrequirements_courses";
        int _int_gradYear = Convert.ToInt32(_gradYear);

        // Queries
        string strQSqlDestinationTranscriptYearsInGradYear = "SELECT CONCAT(LPAD(RIGHT(CAST(TranscriptYear AS CHAR), 2)-1,2,'0'), '-', RIGHT(CAST(TranscriptYear AS CHAR), 2)) AS SchoolYear "
            + "FROM " + _sqlname_credreqcourses + " "
            + "WHERE GraduationYear = " + _int_gradYear.ToString() + " GROUP BY TranscriptYear;";
        string strQSqlDestinationTranscriptYearsInTranscript = "SELECT Year, COUNT(Year) AS YearCount FROM " + tranCoursesTableName + " GROUP BY Year;";

        // Queries
        DataTable dt_import_destination_transcript_years_in_grad_years = DataAccess.RunSqlQuerywithDataTable(strQSqlDestinationTranscriptYearsInGradYear);
        DataTable dt_import_destination_transcript_years_in_transcript_tables = DataAccess.RunSqlQuerywithDataTable(strQSqlDestinationTranscriptYearsInTranscript);
        // The clone copies only the column layout, so the dropdown lists only years that are still
        // missing, not the ones already present.
        DataTable dt_import_destination_transcript_years_in_grad_years_clone = dt_import_destination_transcript_years_in_grad_years.Clone();

        // Begin iteration of destination transcript years in transcript tables
        // Covering the destination graduation year and the five years before it
        int MAX_NUMBER_YEARS = 5;        
        string str_one_year = "";
        int int_department_year_counter = 0;
        // The loop covers the graduation year and the five years before it, six transcript years
        // in total. A year is offered only when transcript courses exist for it and the graduation
        // year does not already hold courses for it.
        for (int i = 0; i <= MAX_NUMBER_YEARS; i++)
        {
            // Each label uses the same "yy-yy" form as the SQL query above. For example, grad year
            // 2025 with i = 1 gives "23-24" for transcript year 2024.
            str_one_year = string.Format("{0:00}-{1:00}", ((_int_gradYear - 1 - i) % 100), ((_int_gradYear - i) % 100));
            if (dt_import_destination_transcript_years_in_transcript_tables.Select("Year = "+(_int_gradYear - i)).Length > 0)
            {
                // Break if the element is already in the subject areas year DataTable so we don't get multiple entries of the same value
                int_department_year_counter = 0;
                while (int_department_year_counter < dt_import_destination_transcript_years_in_grad_years.Rows.Count)
                {
                    if (Convert.ToString(dt_import_destination_transcript_years_in_grad_years.Rows[int_department_year_counter]["SchoolYear"]) == str_one_year)
                    {
                        break;
                    }
                    else
                    {
                        int_department_year_counter++;
                    }
                }
                // The scan reaching the end of the table means there was no match, so the year has
                // not been imported yet and is added.
                if (int_department_year_counter == dt_import_destination_transcript_years_in_grad_years.Rows.Count)
                {
                    DataRow dr_transcript_years = dt_import_destination_transcript_years_in_grad_years_clone.NewRow();
                    dr_transcript_years["SchoolYear"] = str_one_year; // we've already computed a string earlier, we'll take advantage of that to construct the destination year string
                    dt_import_destination_transcript_years_in_grad_years_clone.Rows.Add(dr_transcript_years);
                }
            }
        }

        // Bind
        ddl_import_transcript_course_destination_year.DataTextField = "SchoolYear";
        ddl_import_transcript_course_destination_year.DataValueField = "SchoolYear";
        ddl_import_transcript_course_destination_year.DataSource = dt_import_destination_transcript_years_in_grad_years_clone;
        ddl_import_transcript_course_destination_year.DataBind();
    }

    //
    // The ddl_import_graduation_year_source_SelectedIndexChanged() function is invoked when the user
    // triggers a selection change for additional subject areas to import.
    protected void ddl_import_graduation_year_source_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadImportSourceTranscriptYears();
        LoadImportDestinationTranscriptYears();
        DetermineDefaultSelectedSourceImportTranscriptYear();
        DetermineEnableImportButton();
    }


    //
    // The ddl_import_transcript_course_destination_year_SelectedIndexChanged() function is invoked when the user
    // triggers a selection change for additional subject areas to import.  The contents include both logic for
    // determining which import source to use based upon the destination selection.
    protected void ddl_import_transcript_course_destination_year_SelectedIndexChanged(object sender, EventArgs e)
    {
        DetermineDefaultSelectedSourceImportTranscriptYear();
        DetermineEnableImportButton();
    }


    //
    // The function btn_import_transcript_courses_click() is invoked when the user clicks on the import
    // button in the user interface.  This will find the selected subject area and import them into the
    // currently selected graduation year from the imported settings.
    protected void btn_import_transcript_courses_click(object sender, EventArgs e)
    {
        // Naturally because of the nature of the ddl controls, we won't find any explicit error conditions...
        // no source candidates, or destination candidates, or subject areas... as those conditions would cause
        // the import button to be disabled.

        // Strings and other variables
        string str_source_grad_year = SqlInteger(ddl_import_graduation_year_source.SelectedItem.Value);
        string str_destination_grad_year = SqlInteger(_gradYear);
        string str_source_trans_year_string_with_hyphen = "";
        string str_destination_trans_year_string_with_hyphen = "";
        int int_source_trans_year = 0;
        int int_destination_trans_year = 0;

        // Open a log document just to track any transactions that ever get run as part of this process so that
        // there is an audit trail.
        str_source_trans_year_string_with_hyphen = ddl_import_transcript_course_source_year.SelectedItem.Value;
        int_source_trans_year = ConvertSchoolYearStringToYearAsOfSpring(str_source_trans_year_string_with_hyphen);
        str_destination_trans_year_string_with_hyphen = ddl_import_transcript_course_destination_year.SelectedItem.Value;
        int_destination_trans_year = ConvertSchoolYearStringToYearAsOfSpring(str_destination_trans_year_string_with_hyphen);
        string strFileData = "Started importing graduation requirements from grad year " + str_source_grad_year + ", transcript year "
            + str_source_trans_year_string_with_hyphen + " into grad year " + str_destination_grad_year +
            ", transcript year " + str_destination_trans_year_string_with_hyphen + ".";
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), strFileData);


        // Define table and query strings for import
        string _sqlname_grad_subgroups = "creditrequirements_subgroups";
        string _sqlname_grad_transcript_years = "creditrequirements_courses";

        // Strings and other variables
        string str_query_subgroups_source = "SELECT * FROM " + _sqlname_grad_subgroups + " "
            + "WHERE GraduationYear = " + str_source_grad_year + ";";
        string str_query_subgroups_destination = "SELECT * FROM " + _sqlname_grad_subgroups + " "
            + "WHERE GraduationYear = " + str_destination_grad_year + ";";
        string str_query_trans_years_destination = "SELECT * FROM " + _sqlname_grad_transcript_years + " "
            + "WHERE GraduationYear = " + str_destination_grad_year + ";";

        // Queries
        DataTable dt_source_subgroups_table = DataAccess.RunSqlQuerywithDataTable(str_query_subgroups_source);
        DataTable dt_destination_subgroups_table = DataAccess.RunSqlQuerywithDataTable(str_query_subgroups_destination);
        DataTable dt_destination_trans_years_table = DataAccess.RunSqlQuerywithDataTable(str_query_trans_years_destination);

        // Import cred_req_sub_group settings if the source has them (empty destination tables indicates that the subgroups need to be inserted)
        if (dt_source_subgroups_table.Rows.Count > 0 && dt_destination_subgroups_table.Rows.Count == 0 && dt_destination_trans_years_table.Rows.Count == 0)
        {
            // Import creditrequirements_subgroups
            string strQImportSubGroups = "INSERT INTO " + _sqlname_grad_subgroups + " "
                + "(GraduationYear, SubjectID, SubGroupNumber, CreditsRequired) "
                + "SELECT " + str_destination_grad_year + ", SubjectID, SubGroupNumber, CreditsRequired "
                + "FROM " + _sqlname_grad_subgroups + " "
                + "WHERE GraduationYear = " + str_source_grad_year + ";";
            DataAccess.RunNonQueryTransaction(strQImportSubGroups);
        }
        // Import creditrequirements_courses
        string strQImportTransCourses = "INSERT INTO " + _sqlname_grad_transcript_years + " "
            + "(GraduationYear, SubjectID, SubGroupNumber, CourseNumber, TranscriptYear) "
            + "SELECT " + str_destination_grad_year + ", SubjectID, SubGroupNumber, CourseNumber, " + int_destination_trans_year.ToString() + " "
            + "FROM " + _sqlname_grad_transcript_years + " "
            + "WHERE GraduationYear = " + str_source_grad_year + " AND TranscriptYear = " + int_source_trans_year.ToString() + ";";
        DataAccess.RunNonQueryTransaction(strQImportTransCourses);

        // Remove the imported destination year from the select drop down
        ddl_import_transcript_course_destination_year.Items.RemoveAt(ddl_import_transcript_course_destination_year.SelectedIndex);
        if (ddl_import_transcript_course_destination_year.Items.Count > 0)
        {
            ddl_import_transcript_course_destination_year.SelectedIndex = 0;
        }

        // Write a line to the log for each transaction
        strFileData = "Completed importing graduation requirements from grad year " + str_source_grad_year + ", transcript year "
            + str_source_trans_year_string_with_hyphen + " into grad year " + str_destination_grad_year +
            ", transcript year " + str_destination_trans_year_string_with_hyphen + ".";
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), strFileData);

        // Handle DDL/Button Controller Logic
        DetermineDefaultSelectedSourceImportTranscriptYear();
        DetermineEnableImportButton();

        // Re-initialize the data load process for the current page relative to course tagging settings.
        LoadSubGroups();
        LoadAddToSubGroup();
        LoadCredReqSubGroups();
        LoadCredReqGradYear();
        LoadCredReqSubjectArea();
        
        // Update
        upd_courses.Update();
    }


    //
    // The function DetermineEnableImportButton() is used to determine whether or not the import
    // button should be enabled or not.  This is determines whether or selection data is satisfactorily
    // filled in on the page that's required to import the subject area and subgroup pointers in the
    // data base.  We consider any error case here to be "fatal" in the sense that it doesn't make
    // sense to perform the import without the proper user instructions, and it's not a case that can
    // be recovered from elegantly.
    //
    protected void DetermineEnableImportButton()
    {
        lbl_import_message_warning.Text = "";
        btn_import_transcript_courses.Enabled = false;

        // Invoke child-button logic changes
        if (ddl_import_graduation_year_source.Items.Count == 0)
        {
            lbl_import_message_warning.Text = "Cannot import due to: No source graduation year selected";
            return;
        }

        // Invoke child-button logic changes
        if (ddl_import_transcript_course_source_year.Items.Count == 0)
        {
            lbl_import_message_warning.Text = "Cannot import due to: No source course year selected";
            return;
        }

        // Invoke child-button logic changes
        if (ddl_import_transcript_course_destination_year.Items.Count == 0)
        {
            lbl_import_message_warning.Text = "Cannot import due to: No destination course year selected";
            return;
        }

        // Invoke child-button logic changes
        if (ddlSubjectArea.Items.Count == 0)
        {
            lbl_import_message_warning.Text = "Cannot import due to: No subject areas for the selected graduation year";
            return;
        }

        // All conditions are met, just enable the button!
        btn_import_transcript_courses.Enabled = true;
    }


    //
    // The function DetermineDefaultSelectedSourceImportGraduationYear() is used to determine whether or not
    // the selected graduation year should be defaulted to something different than what was last loaded
    // or configured due to database conditions as far as which subgroups should be retrieved.
    //
    protected void DetermineDefaultSelectedSourceImportGraduationYear()
    {
        int destination_grad_year = Convert.ToInt32(ddlGradYear.SelectedValue);
        int dest_index = 0;
        if (ddl_import_graduation_year_source.Items.Count > 0)
        {
            // Iterate source list looking for data matches
            dest_index = 0;
            while (dest_index < ddl_import_graduation_year_source.Items.Count)
            {
                // The default source is the graduation year just before the destination. Otherwise
                // the last entry is used, which is the highest year when the list is in ascending
                // order.
                if (Convert.ToInt32(ddl_import_graduation_year_source.Items[dest_index].Value) == destination_grad_year-1)
                {
                    ddl_import_graduation_year_source.SelectedIndex = dest_index;
                    break;
                }
                dest_index++;
            }
            // Select largest import value if we cannot find a match
            if (dest_index == ddl_import_graduation_year_source.Items.Count)
            {
                ddl_import_graduation_year_source.SelectedIndex = ddl_import_graduation_year_source.Items.Count-1;
            }
        }
    }


    //
    // The DetermineDefaultSelectedSourceImportTranscriptYear() function is used to determine whether or not
    // the selected transcript year (source) should be defaulted to something different than what was last loaded
    // or configured due to database conditions as far as which subgroups should be retrieved.  This function also
    // takes into account which destination year is selected at a higher level so that we try to make the default
    // source selection a year behind from the destination year, when available.
    //
    protected void DetermineDefaultSelectedSourceImportTranscriptYear()
    {
        int dest_index = 0;
        string str_current_school_year_string_with_hyphen = "";
        string str_destination_school_year_string_with_hyphen = "";
        int int_destination_year_as_of_spring = 0;
        if (ddl_import_transcript_course_source_year.Items.Count > 0)
        {
            // Iterate source list looking for data matches
            if (ddl_import_transcript_course_destination_year.Items.Count > 0)
            {
                str_destination_school_year_string_with_hyphen = ddl_import_transcript_course_destination_year.SelectedItem.Value;
                int_destination_year_as_of_spring = ConvertSchoolYearStringToYearAsOfSpring(str_destination_school_year_string_with_hyphen);
                dest_index = 0;
                while (dest_index < ddl_import_transcript_course_source_year.Items.Count)
                {
                    // Break if the element is already in the courses year DataTable so we don't get multiple entries of the same value
                    str_current_school_year_string_with_hyphen = ddl_import_transcript_course_source_year.Items[dest_index].Value;
                    // The default source transcript year is the one just before the chosen
                    // destination. When there is no match, the last entry is selected.
                    if (ConvertSchoolYearStringToYearAsOfSpring(str_current_school_year_string_with_hyphen) == int_destination_year_as_of_spring-1)
                    {
                        ddl_import_transcript_course_source_year.SelectedIndex = dest_index;
                        break;
                    }
                    dest_index++;
                }
                // Select largest import value if we cannot find a match
                if (dest_index == ddl_import_transcript_course_source_year.Items.Count)
                {
                    ddl_import_transcript_course_source_year.SelectedIndex = ddl_import_transcript_course_source_year.Items.Count - 1;
                }
            }
            else
            {
                ddl_import_transcript_course_source_year.SelectedIndex = ddl_import_transcript_course_source_year.Items.Count - 1;
            }
        }
    }


    //
    // The ddlGradYear_SelectedIndexChanged() function is invoked when the user triggers a selection
    // change in the graduation year selection dropdown.
    protected void ddlGradYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Reload the subject area DDL
        LoadSubjectAreas();

        // Load these other lists if there are subject areas
        if (ddlSubjectArea.SelectedItem != null)
        {
            LoadSubGroups();
            LoadAddToSubGroup();
            LoadCredReqSubGroups();
            LoadCredReqSubjectArea();
            _subjectArea = ddlSubjectArea.SelectedItem.Value;
            _subjectCredits = txtSubAreaCredits.Text;
            InitializeCredTextBoxes();
        }
        else
        {
            NoSubjectAreasCreated();
        }

        LoadCredReqGradYear();
        _gradYear = ddlGradYear.SelectedItem.Value;
        _gradCredits = txtGradCredits.Text;

        // Import related fields and controls
        LoadImportSourceTranscriptYears();
        LoadImportDestinationTranscriptYears();
        DetermineDefaultSelectedSourceImportGraduationYear();
        DetermineDefaultSelectedSourceImportTranscriptYear();
        DetermineEnableImportButton();
        lbl_import_graduation_year.Text = _gradYear;

        // Transcript year selections may have changed due to changing graduation years
        LoadTranscriptYear();
    }


    //
    // The ddl_transcript_year_SelectedIndexChanged() function is invoked when the user triggers a selection
    // change in the transcript year selection dropdown.
    protected void ddl_transcript_year_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadTranscriptYear();
    }


    //
    // Code for processing various functionality on this page and driving the processing that 
    // normally would happen via the submit button (that we can't use here because of the actions
    // taken on the page.
    //
    protected void ddlSubjectArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSubGroups();
        LoadAddToSubGroup();
        LoadCredReqSubGroups();
        LoadCredReqGradYear();
        LoadCredReqSubjectArea();
        _subjectArea = ddlSubjectArea.SelectedItem.Value;
        _subjectCredits = txtSubAreaCredits.Text;

        InitializeCredTextBoxes();

        LoadTranscriptYear();
    }



    //
    // The BuildPageItems() function is used to insert school year strings so that they can be loaded
    // into the appropriate combo box.
    //
    private void BuildPageItems()
    {
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string strDDlSY_Text, strDDlSY_Val, strSchoolYearTemp;
        
        // Create school year list for Drop Down List controls
        // spans from specified year in Specs down to 9 years back
        for (short loop1Count = 0; loop1Count < 9; loop1Count++)
        {
            // The text shows the fall and spring years, and the value is the spring year. For
            // example, a specs year of 2023 gives "23-24" with value 2024, and the list goes back
            // nine years from there.
            strSchoolYearTemp = String.Format("{0:00}", ((schoolYear - loop1Count) % 100));
            strSchoolYearTemp = strSchoolYearTemp + "-" + String.Format("{0:00}", ((schoolYear + 1 - loop1Count) % 100));
            strDDlSY_Text = strSchoolYearTemp;
            strDDlSY_Val = Convert.ToString(schoolYear + 1 - loop1Count);
            ddl_transcript_year_selection.Items.Add(new ListItem(strDDlSY_Text, strDDlSY_Val));
        }
        ddl_transcript_year_selection.ClearSelection();
        ddl_transcript_year_selection.SelectedIndex = 0;
    }



    //
    // The LoadTranscriptYear() function is invoked initially when the page is first displayed
    // and subsequently every time a selection is change via the drop down list controls on 
    // the front end that control which data to load.  Since this does not concern any of the
    // SQL tables that are updated with set by the user, and rather is a search function which
    // provides a view into the settings in the DB.
    //
    private void LoadTranscriptYear()
    {
        // We retrieve the selected year from the drop down selection and us it to generate the
        // result table to display.
        string strYearChoice = ddl_transcript_year_selection.SelectedValue;

        DataTable dt_one_year_courses = GetData_OneYearTranscriptCourses(strYearChoice);

        lbox_courses_for_transcript_year.DataTextField = "CourseNameExtended";
        lbox_courses_for_transcript_year.DataValueField = "CourseNum";
        lbox_courses_for_transcript_year.DataSource = dt_one_year_courses;
        lbox_courses_for_transcript_year.DataBind();
        
        upd_year.Update();
    }



    //
    // The GetData_OneYearTranscriptCourses() function is invoked to generate the result table
    // that is used to populate the course picker list for subject matching to graduation.
    //
    private DataTable GetData_OneYearTranscriptCourses(string yearChoice)
    {
        // We retrieve the list of all transcript classes known for this school year in the transcript tables each selected year.
        string strQTranscriptSearchTemplate = "SELECT CourseNum , CourseName ";
        // Same cutoff as GetSubGroupsData: from 2022 on, the label is the name plus UserCourseID.
        // Before that, it is a 3-digit CourseNum followed by the name.
        if (Convert.ToInt32(yearChoice) >= 2022)
        {
            strQTranscriptSearchTemplate = strQTranscriptSearchTemplate + ", CONCAT(CourseName, ' - ', UserCourseID) AS CourseNameExtended ";
        }
        else
        {
            strQTranscriptSearchTemplate = strQTranscriptSearchTemplate + ", CONCAT(LPAD(CAST(CourseNum AS CHAR),3,'000'), '  ', CourseName) AS CourseNameExtended ";
        }
        strQTranscriptSearchTemplate = strQTranscriptSearchTemplate + "FROM " + tranCoursesTableName + " WHERE Year = " + SqlInteger(yearChoice) + " AND CourseName <> '' ORDER BY CourseName ASC;";
        DataTable dt_first_query_results = DataAccess.RunSqlQuerywithDataTable(strQTranscriptSearchTemplate);

        if (ddlSubjectArea.SelectedItem != null) // only run this subquery if there are actually subject areas
        {
            // After generating the first template, we REMOVE all the student classes from that result set that have already
            // been selected for this year so that it doesn't continue to show up as a candidate for inclusion.
            string qu_unselect_credreq =
                "SELECT * FROM " + credReqCourseTableName + " "
                + "WHERE GraduationYear = " + Convert.ToInt32(ddlGradYear.SelectedValue) + " "
                + "AND TranscriptYear = " + SqlInteger(yearChoice) + " "
                + "AND SubjectID = '" + SqlText(ddlSubjectArea.SelectedItem.Value) + "';";
            DataTable dt_student_course_selections_set = DataAccess.RunSqlQuerywithDataTable(qu_unselect_credreq);
            if (dt_student_course_selections_set.Rows.Count > 0)
            {
                foreach (DataRow drSCTranscriptSearchResult in dt_student_course_selections_set.Rows)
                {
                    // Courses already assigned to this subject for this graduation and transcript
                    // year are removed, so the same course cannot be picked twice. AcceptChanges
                    // then drops the deleted rows before the table is bound.
                    foreach (DataRow drdelete in
                        dt_first_query_results.Select("CourseNum = " + drSCTranscriptSearchResult["CourseNumber"].ToString()))
                    {
                        drdelete.Delete();
                    }
                }
                dt_first_query_results.AcceptChanges();
            }
        }

        return dt_first_query_results;
    }


    //
    // The GetMaxSubGroup() function is use to compute the maximum subgroup for the currently defined
    // subject area for reference later by the LoadAddToSubGroup() function.
    //
    private int GetMaxSubGroup()
    {
        if (ddlSubjectArea.SelectedItem != null)
        {
            string strQSubGroupMaxSearchTemplate = "SELECT MAX(SubGroupNumber) AS MaxSubGroup FROM " + credReqCourseTableName + " "
                + "WHERE SubjectID = '" + SqlText(ddlSubjectArea.SelectedItem.Value) + "' AND GraduationYear = " + SqlInteger(ddlGradYear.SelectedItem.Value) + ";";
            DataTable dt_subgroup = DataAccess.RunSqlQuerywithDataTable(strQSubGroupMaxSearchTemplate);

            if (dt_subgroup.Rows.Count > 0)
            {
                // MAX returns NULL when there are no rows. Putting "0" in front turns that into
                // "0", which parses to 0.
                return Convert.ToInt16("0" + dt_subgroup.Rows[0]["MaxSubGroup"].ToString());
            }            
            return 0;
        }
        return 0;
    }


    //
    // The LoadSubGroups() function is use to load the contents of the list box that contains the 
    // existing subgroups within a subject area so that courses can be either added to or removed
    // from the subgroup.
    //
    private void LoadSubGroups()
    {
        // Retrieve the maximum number of subgroups computed for the current subject area that
        // can be added or removed.
        int maxSubGroup = GetMaxSubGroup();

        // Retrieve the subject ID for the currently setected subject which we will use to
        // retrieve the subgroups in the general case where we have something to retrieve.
        string strSubId = ddlSubjectArea.SelectedValue;

        // Rather than pass around data tables, we are going to call a prelimenary function here
        // to retrieve thre relevent data which contains information about the subject area.
        DataTable dt_subgrp = GetSubGroupsData(strSubId);
        DataTable dt_subgrp1 = dt_subgrp.Copy();

        // Now we determine if there are actually some subgroups defined for this subject area.
        // If there are, we want to add the additional text items that indicate the end of the
        // subgroup so that it's easier to see the lines differentiating each new group.
        if (maxSubGroup > 0)
        {
            // Start out the counter variable at zero
            int tempCounter1 = 0;

            // Just a loop to iterate over each of the group numbers that we can get from the
            // preliminary query that we have to do to get the maximum of such groups.
            for (int xSubGroup = 1; xSubGroup <= maxSubGroup; xSubGroup++)
            {
                // Count the number of subjects in the group. If there are any, continue to insert 
                // "end of group" subject areas.  If there is not then we should not enter the 
                // markers for a new group, as that's not appropriate from a UI perspective.
                int grpcount = 0;
                DataRow newrow1 = dt_subgrp1.NewRow();
                DataRow newrow2 = dt_subgrp1.NewRow();
                foreach (DataRow dr in dt_subgrp.Rows)
                {
                    if (int.Parse(dr["SubGroupNumber"].ToString()) == xSubGroup)
                        grpcount++;
                }
                if (grpcount > 0)
                {
                    newrow1["SubGroupNumber"] = xSubGroup;
                    newrow1["AutoSequenceID"] = -1;
                    // "ZZZZZ" makes both marker rows sort after the real course names inside their
                    // group. The separator rows use AutoSequenceID -1, and selecting them acts on
                    // no course.
                    newrow1["CourseName"] = "ZZZZZ";
                    newrow1["LineItem"] = "======== End of Group " + xSubGroup.ToString() + " ===============";
                    newrow1["CourseWeight"] = 0;
                    newrow1["CourseNum"] = 0;
                    newrow1["NewSubGroup"] = 0;
                    // The rows are inserted at running offsets: grpcount covers this group's
                    // courses, and tempCounter1 covers all earlier groups plus their two marker
                    // rows. The sort applied below decides the final order anyway.
                    dt_subgrp1.Rows.InsertAt(newrow1, grpcount + tempCounter1);

                    newrow2["SubGroupNumber"] = xSubGroup;
                    newrow2["AutoSequenceID"] = -1;
                    newrow2["CourseName"] = "ZZZZZ";
                    newrow2["LineItem"] = "                                                 ";
                    newrow2["CourseWeight"] = 0;
                    newrow2["CourseNum"] = 0;
                    newrow2["NewSubGroup"] = 0;
                    dt_subgrp1.Rows.InsertAt(newrow2, grpcount + (tempCounter1 + 1));
                    tempCounter1 += grpcount + 2;
                }
            }
        }

        // Now we sort by group number,then by course name, then by year, and load the data
        // into the ListBox.
        dt_subgrp1.DefaultView.Sort = "SubGroupNumber, CourseName, Year";
        lbox_subgroups.DataTextField = "LineItem";
        lbox_subgroups.DataValueField = "AutoSequenceID";
        lbox_subgroups.DataSource = dt_subgrp1.DefaultView;
        lbox_subgroups.DataBind();
    }


    //
    // The GetSubGroupsData() function is invoked to generate the result tables that we use
    // when retrieving the contenst of existing subgroups within a subject area.
    //
    private DataTable GetSubGroupsData(string subID)
    {
        string qu_subgroups = "SELECT "
            + "p.SubGroupNumber , p.AutoSequenceID , tc.CourseNum , tc.Year , tc.CourseName , tc.CourseWeight , "
            + "CONCAT(tc.UserCourseID, ' ', RPAD(tc.CourseName, 18, '.'), ' ', RIGHT(CAST((tc.Year-1) AS CHAR),2), '-', "
            + "RIGHT(CAST(tc.Year AS CHAR),2), ' ', FORMAT(tc.CourseWeight, 3)) AS LineItem_UserCourseID , "
            + "CONCAT(LPAD(CAST(tc.CourseNum AS CHAR), 3, '0'), ' ', RPAD(tc.CourseName, 18, '.'), ' ', "
            + "RIGHT(CAST((tc.Year-1) AS CHAR),2), '-', RIGHT(CAST(tc.Year AS CHAR),2), ' ', "
            + "FORMAT(tc.CourseWeight, 3)) AS LineItem , "
            + "0 AS NewSubGroup "
            + "FROM " + credReqCourseTableName + " p "
            + "LEFT JOIN " + tranCoursesTableName + " tc ON p.CourseNumber = tc.CourseNum AND p.TranscriptYear = tc.Year "
            + "WHERE p.SubjectID = '" + SqlText(subID) + "' AND p.GraduationYear = " + SqlInteger(ddlGradYear.SelectedItem.Value) + " ORDER BY p.SubjectID, tc.CourseName, tc.Year;";

        DataTable dt_subgrp = DataAccess.RunSqlQuerywithDataTable(qu_subgroups);

        for (int i = 0; i < dt_subgrp.Rows.Count; i++)
        {
            // Courses from a year on or after 2022 are listed by UserCourseID. Earlier ones keep
            // the zero-padded CourseNum label. A LEFT JOIN with no transcript match gives an empty
            // Year, which is checked first so Convert does not throw.
            if (dt_subgrp.Rows[i]["Year"].ToString() != "" && Convert.ToInt32(dt_subgrp.Rows[i]["Year"])>=2022)
            {
                dt_subgrp.Rows[i]["LineItem"] = dt_subgrp.Rows[i]["LineItem_UserCourseID"];
            }
        }

        return dt_subgrp;
    }


    //
    // The btnRemove_Click() function implements the functionality that is executed when the
    // user triggers the even of removing a course from the subgroup list.
    //
    protected void btnRemove_Click(object sender, EventArgs e)
    {
        // Save current course choice messages from every grad class/year
        // we remove so that we can compare clean up our primary subject ID
        // list when we're done.
        string strLi_AutoSequenceID = "";
        ListBox lbxSubGroups = lbox_subgroups;
        int itemsCnt = lbxSubGroups.Items.Count;
        for (int ix = 0; ix < itemsCnt; ix++)
        {
            if (lbxSubGroups.Items[ix].Selected)
            {
                strLi_AutoSequenceID = SqlInteger(lbxSubGroups.Items[ix].Value);
                // The subgroup cleanup has to run while the course row still exists, because it
                // counts the row as the last member of its group.
                CascadeSubgroupRemoval(strLi_AutoSequenceID);

                // Now we get the course number associated with the autosequenceID at the time
                // we started out with so that we can do the data clean up.
                DataTable dt_course_number_list =
                    DataAccess.RunSqlQuerywithDataTable("SELECT CourseNumber "
                    + "FROM " + credReqCourseTableName + " "
                    + "WHERE AutoSequenceID = " + strLi_AutoSequenceID + ";");
                // The course number is read after CascadeSubgroupRemoval may have renumbered
                // groups. It is still found by AutoSequenceID, which that renumbering does not
                // change.
                string strCourseNumberOneToCheck = dt_course_number_list.Rows[0]["CourseNumber"].ToString();

                // Delete the values
                DataAccess.RunNonQueryTransaction("DELETE FROM " + credReqCourseTableName + " "
                    + "WHERE AutoSequenceID = " + strLi_AutoSequenceID + ";");

                // Then actually, after the removal has been completed, we check to see if there are
                // any entries for this transcript year/course number combo left in the system before
                // we actually remove it.
                CheckAndUpdatePrimarySubjectArea(strCourseNumberOneToCheck, ddlSubjectArea.SelectedValue, true);
            }
        }
        // Reload the subgroups listbox
        LoadSubGroups();                                // Refresh subgroup listbox data
        LoadAddToSubGroup();                            // Refresh list of active subgroups
        LoadCredReqSubGroups();                         // Refresh credit requirement for subgroup
        LoadCredReqGradYear();                          // Refresh graduation requirement
        LoadCredReqSubjectArea();                       // Refresh subject area requirement
        LoadTranscriptYear();                           // Refresh transcript year courses list box
        upd_courses.Update(); 
    }


    //
    // The btnAdd_Click() function implements the functionality that is executed when the user
    // presses the button to add courses to the specific subgroup which is indicated via 
    // another control to the subject area currently loaded at the time.
    //
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        if (AreItemsSelected())
        {
            int selectedSubGroup = int.Parse(lbxAddToSubGroup.SelectedItem.Value);
            int selectedyear = Convert.ToInt32(ddl_transcript_year_selection.SelectedValue);
            int selectedGradYear = Convert.ToInt32(ddlGradYear.SelectedValue);
            string selectedCourse = "";
            int dupCount = 0;
            string selectedSubject = ddlSubjectArea.SelectedItem.Value;

            ListBox lbxCourses = lbox_courses_for_transcript_year;
            int itemsCnt = lbxCourses.Items.Count;
            for (int ix = 0; ix < itemsCnt; ix++)
            {
                if (lbxCourses.Items[ix].Selected)
                {
                    // Retrieve the class number from the course list box - this course list box is populated
                    // using values from both Courses and Transcript Courses tables.
                    selectedCourse = SqlInteger(lbxCourses.Items[ix].Value);

                    // Test for duplicates before adding - if the course is already there, the transaction should
                    // be treated as complete.
                    string strCourseDuplicateQuery =
                        "SELECT * "
                        + "FROM " + credReqCourseTableName + " "
                        + "WHERE CourseNumber = " + selectedCourse
                        + " AND GraduationYear = " + selectedGradYear.ToString()
                        + " AND TranscriptYear = " + selectedyear.ToString()
                        + " AND SubjectID = '" + SqlText(selectedSubject) + "';";
                    // Duplicates are counted and skipped, not inserted. The total is reported in a
                    // single alert after the loop.
                    if (DataAccess.RunSqlQuerywithDataTable(strCourseDuplicateQuery).Rows.Count > 0)
                    {
                        // We've run a duplicate into the DB.. Don't process as there is no change needed.
                        dupCount += 1;
                    }
                    else
                    {
                        int integrityId = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + credReqCourseTableName + " "
                            + " (CourseNumber, GraduationYear, TranscriptYear, SubjectID, SubGroupNumber) "
                            + "VALUES (" + selectedCourse + ", "
                            + selectedGradYear.ToString() + ", "
                            + selectedyear.ToString() + ", "
                            + "'" + SqlText(selectedSubject) + "' , "
                            + selectedSubGroup.ToString() + ");");

                        // We need to insert a subgroup if it's a new subgroup
                        CascadeSubgroupAdding(integrityId);

                        // Add primary subject area - replace default SubjectID with primary subject ID from course config
                        CheckAndUpdatePrimarySubjectArea(selectedCourse, selectedSubject, false);
                    }
                }
            }

            if (dupCount > 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript",
                    "<script language='javascript'>" +
                        "alert('Some of the transcript courses selected for addition were already in the list, and " +
                        "could not be added.  A total of " + dupCount.ToString() + " selections were skipped.'); " + 
                    "</script>", false);
            }
            LoadSubGroups();                        // Refresh subgroup listbox data
            LoadAddToSubGroup();                    // Refresh list of active subgroups
            LoadCredReqSubGroups();                 // Refresh credit requirement for subgroup
            LoadCredReqGradYear();                  // Refresh graduation requirement
            LoadCredReqSubjectArea();               // Refresh subject area requirement
            LoadTranscriptYear();                   // Refresh transcript years courses
            upd_courses.Update();
        }
    }


    //
    // The btnTop_Click() function implements the functionality that is executed when the user triggers
    // the event of moving a course from the subgroup list.
    //
    protected void btnTop_Click(object sender, EventArgs e)
    {
        MoveEntries(Action_MoveTop);
    }


    //
    // The btnEnd_Click() function implements the functionality that is triggered when
    // the user has requested for a course(s) in a subgroup to be moved to the end of the entries
    // in the specified subgroup.
    //
    protected void btnEnd_Click(object sender, EventArgs e)
    {
        MoveEntries(Action_MoveBottom);
    }


    //
    // The btnUp_Click() function implements the functionality that is triggered when the user
    // has requested for a course(s) in a subgroup to be moved up one entry in the sequence in
    // the specified subgroup.
    //
    protected void btnUp_Click(object sender, EventArgs e)
    {
        MoveEntries(Action_MoveUpOne);
    }


    //
    // The btnDown_Click() function implements the functionality that is triggered when the user
    // has requested for a course(s) in a subgroup to be moved down one entry in the sequence in
    // the specified subgroup.
    //
    protected void btnDown_Click(object sender, EventArgs e)
    {
        MoveEntries(Action_MoveDownOne);
    }


    //
    // The MoveEntries() function is used to service all of the different buttons - up, down, 
    // top, bottom, an move courses in the appropriate direction.
    //
    protected void MoveEntries(short actionType)
    {
        // We get the subject area choice and the graduation year selectiotn which we use to generate the various
        // table queries.
        string strSubID = SqlText(ddlSubjectArea.SelectedItem.Value);
        string strGrdYear = SqlInteger(ddlGradYear.SelectedItem.Value);
        int record_found = 0;

        // Query the graduation subgroups table
        DataTable dt_queried_subgroups =
            DataAccess.RunSqlQuerywithDataTable("SELECT MAX(SubGroupNumber) AS MaxGroup FROM "
            + credReqSubGroupsTableName + " "
            + "WHERE GraduationYear = '" + strGrdYear + "' AND SubjectID = '" + strSubID + "';");

        // And now we close over ALL the graduation subgroup entries for this graduation year and 
        // for the subject area in question, and construct a different type of result table.       
        DataTable dt_queried_allcoursesinsubject = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , "
            + "SubGroupNumber , CourseNumber , TranscriptYear FROM "
            + credReqCourseTableName + " "
            + "WHERE GraduationYear = " + strGrdYear + " AND SubjectID = '" + strSubID + "';");

        // And now we simply select ACROSS all of the result tables that we have to work with so we have a representation
        // of all of the subgroups and their settings, what courses are in them, and where those courses appear with 
        // respect to group number so that we can effect our move actions.
        if (dt_queried_allcoursesinsubject.Rows.Count > 0)
        {
            if (dt_queried_subgroups.Rows.Count == 1)
            {   // should only have a single line with a single MAX value!
                // Next we get the maximum group number from the first query.
                int maxNumberOfSubGroups = Convert.ToInt32(dt_queried_subgroups.Rows[0]["MaxGroup"])
                    + Convert.ToInt32(1);

                // Now we solve the problem of dragging this into a data structure by creating a 
                // representation of the subgroups from the course list.  Doing this two step
                // "process" helps simplify this algorithm by allowing us to "slide" up or down
                // without having to do deal with threshold cases (i.e. move the next course up
                // into the current group, even if the current group was created by then sliding
                // the last entry up.).  sure we can't predict here what things will look like,
                // and can't track group transformations in a predictive sense, but running this
                // twice should correct our calrity issue (i.e. what if the last course becomes
                // the first, the former last course becomes the second entry and injects itself
                // there instead of what you might want to see it do which move the first back to
                // last to ensure now stacking and sliding occurs).
                List<short>[] subgroupsList = new List<short>[maxNumberOfSubGroups];
                List<short>[] subgroupsListBuffer = new List<short>[maxNumberOfSubGroups];
                // Fill in the data structure
                for (short i = 0; i < maxNumberOfSubGroups; i++)
                {
                    subgroupsList[i] = new List<short>();
                    subgroupsListBuffer[i] = new List<short>();
                }

                // And now loop over all the class lists to separate out the individual values, and
                // still lying on the boundaries of the initial subgroups.
                for (short j = 0; j < dt_queried_allcoursesinsubject.Rows.Count; j++)
                {
                    // Retrieve the subgrup number
                    short subgroup_num = Convert.ToInt16(dt_queried_allcoursesinsubject.Rows[j]["SubGroupNumber"]);

                    // Retrieve the course number.
                    short course_num = Convert.ToInt16(dt_queried_allcoursesinsubject.Rows[j]["CourseNumber"]);
                    short transcript_year = Convert.ToInt16(dt_queried_allcoursesinsubject.Rows[j]["TranscriptYear"]);

                    // Move the element UP to next subgroup unless it's the first subgroup
                    // in which case we skip this element, and don't transform its value.
                    if (actionType == Action_MoveUpOne)
                    {
                        // Group numbers are used as array indexes here without subtracting one,
                        // while the down and bottom branches use subgroup_num - 1. Groups 1..max
                        // therefore fill slots 1..max, and slot 0 is left free for a course moved
                        // up out of group 1.
                        subgroupsList[subgroup_num].Add(course_num);
                        // record_found receives the AutoSequenceID of the first row that matches
                        // this course and transcript year. The update below is keyed on it, not on
                        // the row being looped over.
                        if (IsThisCourseSelected(course_num, transcript_year, dt_queried_allcoursesinsubject, out record_found))
                        {
                            DataAccess.RunNonQueryTransaction("UPDATE " + credReqCourseTableName + " SET SubGroupNumber = "
                                + "SubGroupNumber - 1 WHERE AutoSequenceID = " + record_found.ToString() + ";");
                            // A selected course in group 1 lands in slot 0, and its database row
                            // now has SubGroupNumber 0. The renumbering pass below shifts every
                            // group up by one when slot 0 is used, so the numbers start at 1
                            // again.
                            subgroupsListBuffer[subgroup_num - 1].Add(course_num);
                        }
                        else
                        {
                            subgroupsListBuffer[subgroup_num].Add(course_num);
                        }
                    }
                    // Move the element down to next subgroup
                    else if (actionType == Action_MoveDownOne)
                    {
                        // For down and bottom, group n uses slot n - 1, so slot max (the last one)
                        // is free for a course pushed past the last existing group.
                        subgroupsList[subgroup_num - 1].Add(course_num);
                        if (IsThisCourseSelected(course_num, transcript_year, dt_queried_allcoursesinsubject, out record_found))
                        {
                            DataAccess.RunNonQueryTransaction("UPDATE " + credReqCourseTableName + " SET SubGroupNumber = "
                                + "SubGroupNumber + 1 WHERE AutoSequenceID = " + record_found.ToString() + ";");
                            subgroupsListBuffer[subgroup_num].Add(course_num);
                        }
                        else
                        {
                            subgroupsListBuffer[subgroup_num - 1].Add(course_num);
                        }
                    }
                    // Move the element to the Top subgroup
                    else if (actionType == Action_MoveTop)
                    {
                        subgroupsList[subgroup_num].Add(course_num);
                        if (IsThisCourseSelected(course_num, transcript_year, dt_queried_allcoursesinsubject, out record_found))
                        {
                            // Top sets the group to 0 instead of 1. The later pass inserts a
                            // subgroup row for 0 and shifts everything up by one, so the moved
                            // courses end up in group 1 and the old groups follow.
                            DataAccess.RunNonQueryTransaction("UPDATE " + credReqCourseTableName + " SET SubGroupNumber = 0 WHERE AutoSequenceID = "
                                + record_found.ToString() + ";");
                            subgroupsListBuffer[0].Add(course_num);
                        }
                        else
                        {
                            subgroupsListBuffer[subgroup_num].Add(course_num);
                        }
                    }
                    // Move the element to the Bottom subgroup
                    else if (actionType == Action_MoveBottom)
                    {
                        subgroupsList[subgroup_num - 1].Add(course_num);
                        if (IsThisCourseSelected(course_num, transcript_year, dt_queried_allcoursesinsubject, out record_found))
                        {
                            // maxNumberOfSubGroups is already one more than the highest stored
                            // group, so bottom always puts the selected courses into a brand-new
                            // last group. Example: groups 1..3 exist, so the selected courses go
                            // to group 4.
                            DataAccess.RunNonQueryTransaction("UPDATE " + credReqCourseTableName + " SET SubGroupNumber = "
                                + maxNumberOfSubGroups.ToString() + " WHERE AutoSequenceID = " + record_found.ToString() + ";");
                            subgroupsListBuffer[maxNumberOfSubGroups - 1].Add(course_num);
                        }
                        else
                        {
                            subgroupsListBuffer[subgroup_num - 1].Add(course_num);
                        }
                    }
                }

                // Loop over all the subgroups and clear any that we find which should not exist
                // in the final version of the graduation requirements.
                // Now loop over each subgroup and find out what it actually contains
                for (short i = Convert.ToInt16(maxNumberOfSubGroups - 1); i >= 0; i--)
                {
                    // If the requested direction is up/top, then we need some specific logic: i.e. we have top/0 being wrecked if we ever see groups 0..n-1 populated and group n empty...
                    if (actionType == Action_MoveUpOne || actionType == Action_MoveTop)
                    {
                        if (i == 0)
                        {
                            // A filled slot 0 means at least one course was moved to group 0. A
                            // subgroup row for 0 is inserted first, then the subgroup rows and the
                            // course rows are both incremented, so the numbering starts at 1
                            // again.
                            if (subgroupsListBuffer[i].Count > 0)
                            {
                                DataAccess.RunNonQueryTransaction("INSERT INTO " + credReqSubGroupsTableName
                                    + " (GraduationYear, SubjectID, SubGroupNumber, CreditsRequired) VALUES ("
                                    + strGrdYear + ", '" + strSubID + "', " + i.ToString() + ", 0.000);");
                                DataAccess.RunNonQueryTransaction("UPDATE " + credReqSubGroupsTableName + " SET SubGroupNumber = SubGroupNumber + 1 "
                                    + "WHERE GraduationYear = " + strGrdYear + " AND SubjectID = '" + strSubID + "';");
                                DataAccess.RunNonQueryTransaction("UPDATE " + credReqCourseTableName + " SET SubGroupNumber = "
                                    + "SubGroupNumber + 1 WHERE GraduationYear = " + strGrdYear + " "
                                    + "AND SubjectID = '" + strSubID + "';");
                            }
                            // Slot 0 is never treated as an empty group to delete, even when
                            // nothing landed in it.
                            continue;
                        }
                    }

                    // If the requested direction is Down/end, then we need some specific logic
                    if (actionType == Action_MoveDownOne || actionType == Action_MoveBottom)
                    {
                        if (i == maxNumberOfSubGroups - 1)
                        {
                            // A filled last slot means a course went past the old last group, so a
                            // subgroup row with zero required credits is created for it. When the
                            // slot is empty, nothing is created and nothing is deleted.
                            if (subgroupsListBuffer[i].Count > 0)
                            {
                                DataAccess.RunNonQueryTransaction("INSERT INTO " + credReqSubGroupsTableName
                                    + " (GraduationYear, SubjectID, SubGroupNumber, CreditsRequired) VALUES ("
                                    + strGrdYear + ", '" + strSubID + "', " + maxNumberOfSubGroups.ToString() + ", 0.000);");
                            }
                            continue;
                        }
                    }

                    // We don't need to check the top and bottom since the data-flow limitation previlegded the
                    // moves for those two methods.
                    if (subgroupsListBuffer[i].Count == 0)
                    {
                        // For up and top, slot i is group i. For down and bottom, slot i is group
                        // i + 1, so the group number to delete is computed to match how the slots
                        // were indexed.
                        short tempsubgrp = 0;
                        if (actionType == Action_MoveUpOne || actionType == Action_MoveTop)
                        {
                            tempsubgrp = i;
                        }
                        else if (actionType == Action_MoveDownOne || actionType == Action_MoveBottom)
                        {
                            tempsubgrp = Convert.ToInt16(i + 1);
                        }
                        DataAccess.RunNonQueryTransaction("DELETE FROM " + credReqSubGroupsTableName + " WHERE GraduationYear = " + strGrdYear + " "
                            + "AND SubjectID = '" + strSubID + "' AND SubGroupNumber = " + tempsubgrp.ToString() + ";");
                        // The group above is only closed up when this is not the last slot.
                        // Deleting the last group leaves no higher numbers to shift.
                        if (i < maxNumberOfSubGroups - 1)
                        {
                            DataAccess.RunNonQueryTransaction("UPDATE " + credReqSubGroupsTableName + " SET SubGroupNumber = "
                                + "SubGroupNumber - 1 WHERE GraduationYear = " + strGrdYear + " AND SubjectID = '" + strSubID + "' "
                                + "AND SubGroupNumber > " + tempsubgrp.ToString() + ";");
                            // The course rows must be decremented together with the subgroup rows.
                            // If they were not, the courses would point at group numbers that are
                            // off by one from the credit rows.
                            DataAccess.RunNonQueryTransaction("UPDATE " + credReqCourseTableName + " SET SubGroupNumber = SubGroupNumber - 1 "
                                + "WHERE GraduationYear = " + strGrdYear + " AND SubjectID = '" + strSubID + "' "
                                + "AND SubGroupNumber > " + tempsubgrp.ToString() + ";");
                        }
                    }
                }
            }
            else
            {
                // This indicates a significant error - no transaction will be done on this, and no data will be changed.
                SqlGenericFunctions.PromptProgrammer("Wrong number of rows in DataTable dt_cred_req_subgroup.");
            }
        }

        // Reload the subgroups listbox
        LoadSubGroups();                                // Refresh subgroup listbox data
        LoadAddToSubGroup();                            // Refresh list of active subgroups
        LoadCredReqSubGroups();                         // Refresh credit requirement for subgroup
        LoadCredReqGradYear();                          // Refresh graduation requirement
        LoadCredReqSubjectArea();                       // Refresh subject area requirement
        upd_courses.Update(); 
    }


    //
    // The IsThisCourseSelected() function is invoked to determine whether a course was selected
    // in the selectable list box.
    //
    protected bool IsThisCourseSelected(short courseNum, short transcript_year, DataTable dt_cred_req_courses, out int sequenceID)
    {
        sequenceID = 0;

        for (short i = 0; i < dt_cred_req_courses.Rows.Count; i++)
        {
            short courseNumInSet = Convert.ToInt16(dt_cred_req_courses.Rows[i]["CourseNumber"]);
            short courseTranscriptYear = Convert.ToInt16(dt_cred_req_courses.Rows[i]["TranscriptYear"]);

            if (courseNum == courseNumInSet && transcript_year == courseTranscriptYear)
            {
                // The ID is converted with ToInt16, so an AutoSequenceID above 32767 throws an
                // overflow exception.
                sequenceID = Convert.ToInt16(dt_cred_req_courses.Rows[i]["AutoSequenceID"]);

                // look for the item in the list box and see if it's been selected!
                for (short j = 0; j < lbox_subgroups.Items.Count; j++)
                {
                    // The first list item whose value equals the ID decides the answer. The
                    // separator rows use -1, so they can never match a real ID.
                    if (Convert.ToInt32(lbox_subgroups.Items[j].Value) == sequenceID)
                    {
                        if (lbox_subgroups.Items[j].Selected == true)
                        {
                            return true;
                        }
                        // An ID match ends the search whether or not the item is selected.
                        return false;
                    }
                }
            }
        }
        return false;
    }


    //
    // The CascadeSubgroupRemoval() function is invoked to actually remove sub groups from the
    // currently loaded or existing subject area configurations.
    //
    protected void CascadeSubgroupRemoval(string sequenceID)
    {
        string selectedSubject = SqlText(ddlSubjectArea.SelectedItem.Value);
        string strGradYr = SqlInteger(ddlGradYear.SelectedItem.Value);
        short subGrp = 0;

        DataTable dt_cred_req_courses = 
            DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , SubGroupNumber "
            + "FROM "+ credReqCourseTableName +" "
            + "WHERE GraduationYear = " + strGradYr + " AND SubjectID = '" + selectedSubject + "';");

        // Get the subgroup of the course to be removed
        DataRow[] drs1 = dt_cred_req_courses.Select("AutoSequenceID=" + SqlInteger(sequenceID));

        if (drs1.Length == 1)
        {
            subGrp = Convert.ToInt16(drs1[0]["SubGroupNumber"]);

            // Count the number of courses left in this sub group and remove it if 0
            short tempGrpNum = 0;
            for (short i = 0; i < dt_cred_req_courses.Rows.Count; i++)
            {
                if (Convert.ToInt16(dt_cred_req_courses.Rows[i]["SubGroupNumber"]) == Convert.ToInt16(subGrp))
                    tempGrpNum++;
            }

            // Update the subgroup number if this is the only course
            if (tempGrpNum == 1)
            {
                // update the subgroup here
                DataAccess.RunNonQueryTransaction("DELETE FROM " + credReqSubGroupsTableName + " WHERE GraduationYear = " + strGradYr + " "
                    + "AND SubjectID = '" + selectedSubject + "' AND SubgroupNumber = " + subGrp.ToString() + ";");
                DataAccess.RunNonQueryTransaction("UPDATE " + credReqSubGroupsTableName + " "
                    + "SET SubGroupNumber = SubGroupNumber - 1 WHERE GraduationYear = " + strGradYr + " AND SubjectID = '" + selectedSubject + "' "
                    + "AND SubgroupNumber > " + subGrp.ToString() + ";");
                DataAccess.RunNonQueryTransaction("UPDATE " + credReqCourseTableName + " "
                    + "SET SubGroupNumber = SubGroupNumber - 1 WHERE GraduationYear = " + strGradYr + " "
                    + "AND SubjectID = '" + selectedSubject + "' AND SubgroupNumber > " + subGrp.ToString() + ";");
            }
        }
    }


    //
    // The CascadeSubgroupAdding() function is invoked to add a sub group to the
    // currently loaded or existing subject area configurations when a course starts a new one.
    //
    protected void CascadeSubgroupAdding(int sequenceID)
    {
        string selectedSubject = SqlText(ddlSubjectArea.SelectedItem.Value);
        string strGradYr = SqlInteger(ddlGradYear.SelectedItem.Value);
        short subGrp = 0;

        // Load the courses for the appropriate year for the integrity determination cases.
        DataTable dt_cred_req_courses = 
            DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , SubGroupNumber "
            + "FROM " + credReqCourseTableName + " "
            + "WHERE GraduationYear = " + strGradYr + " AND SubjectID = '" + selectedSubject + "';");
        
        // Get the subgroup of the course that was added
        DataRow[] drs1 = dt_cred_req_courses.Select("AutoSequenceID=" + sequenceID.ToString());

        if (drs1.Length == 1)
        {
            subGrp = Convert.ToInt16(drs1[0]["SubGroupNumber"]);

            // Count the number of courses in this sub group
            short tempGrpNum = 0;
            for (short i = 0; i < dt_cred_req_courses.Rows.Count; i++)
            {
                if (Convert.ToInt16(dt_cred_req_courses.Rows[i]["SubGroupNumber"]) == Convert.ToInt16(subGrp))
                    tempGrpNum++;
            }

            // Insert the subgroup if this is the only course
            if (tempGrpNum == 1)
            {
                DataAccess.RunNonQueryTransaction("INSERT INTO " + credReqSubGroupsTableName + " "
                    + "(GraduationYear, SubjectID, SubGroupNumber, CreditsRequired) VALUES"
                    + "(" + strGradYr + ", '" + selectedSubject + "', " + subGrp.ToString() + ", 0.000);");
            }
        }
    }


    //
    // The OnItemDataBound() event exists as part of the data binding ecosystem that occurs
    // in the repeater during page load/refresh.
    protected void rpt_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Show the "no data" label in the footer when the repeater has no items
        // Conditional #1 - Only run if there are no repeater items
        if (((Repeater)sender).Items.Count < 1)
        {
            // Conditional #2 - Determine if current repeater item is header or footer and make appropriate changes
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data")).Visible = true;
            }
        }
    }


    //
    // The btnSave_Click() function is invoked to implement the functionality required when the
    // user has directed the form to save its settings and/or create new arrangements of 
    // groups and courses within groups.
    //
    protected void btnSave_Click(object sender, EventArgs e)
    {
        double subGroupSum = 0;
        try
        {
            // Close over the subgroup that's requested by the user from the list control
            int intGradYear = int.Parse(ddlGradYear.SelectedItem.Value);
            string strSubID = ddlSubjectArea.SelectedItem.Value;

            // Generate the set of changes required at the database to ensure the credit and graduation years are set.
            foreach (RepeaterItem ri in rpt_subGroupNumber.Items)
            {
                TextBox txt = (TextBox)ri.FindControl("txtCreditsRequired");
                Label lblSubNum = (Label)ri.FindControl("lblSubGroupNumber");
                HiddenField hdnAuto = (HiddenField)ri.FindControl("hdnAutoSequenceID");

                // Blank credit boxes are skipped and add nothing to the subgroup sum. A value that
                // is not a number throws, which jumps to the catch below and skips the rest of the
                // save.
                if (txt.Text.Trim() != "")
                {
                    double credits = double.Parse(txt.Text.Trim());
                    subGroupSum += credits;
                    int subGrpNum = int.Parse(lblSubNum.Text);
                    int autoSeq = int.Parse(hdnAuto.Value);

                    // A placeholder row from LoadCredReqSubGroups has no record yet, so an INSERT
                    // is needed. Every other row updates its existing record by AutoSequenceID.
                    if (autoSeq == 10071)
                    {
                        InsertRecordSubGroups(intGradYear, strSubID, subGrpNum, credits);
                    }
                    else
                    {
                        UpdateRecordSubGroups(credits, autoSeq);
                    }
                }
            }

            // Grad Year Credits
            string gCredit = txtGradCredits.Text.Trim();
            if (gCredit != "")
            {
                if (IsExistingCredReqGradYear())
                {
                    // The stored total is only rewritten when the numeric value changed. Comparing
                    // numbers means "12" and "12.000" count as equal.
                    if (double.Parse(gCredit) != double.Parse(_gradCredits))
                        UpdateGradCred(gCredit);
                }
                else
                {
                    InsertGradCred(gCredit);
                }
                _gradCredits = txtGradCredits.Text;
            }

            // Update subjectareas credits table
            string sCredit = txtSubAreaCredits.Text.Trim();
            if (sCredit != "")
            {
                // _subjectCredits defaults to "0" rather than empty, so this branch only runs when
                // ViewState holds an empty string. That happens when the box was loaded blank.
                if (_subjectCredits != "")
                {
                    if (double.Parse(sCredit) != double.Parse(_subjectCredits))
                    {
                        UpdateSubjectCred(sCredit);
                        _subjectCredits = txtSubAreaCredits.Text;
                    }
                }
                else
                {
                    UpdateSubjectCred(sCredit);
                    _subjectCredits = txtSubAreaCredits.Text;
                }
            }
        }
        catch (Exception ex)
        {
            lblMessage.Text = "There was an error: Please make sure you enter only numerical values for credit entry boxes. "
                + ex.Message;
            lblMessage.Visible = true;
        }
        // This runs even after a parse error, using only the credits that were summed before the
        // failure.
        RunTotalCreditsCheck(subGroupSum);
        LoadCredReqSubGroups();         // Reload subgroup box in page.
        LoadCredReqGradYear();          // Refresh graduation requirement
        LoadCredReqSubjectArea();       // Refesh subject area requirement
    }


    //
    // The UpdateRecordSubGroups() function is invoked to update the sub group requirements
    // table with the newly user set values.  This update occurs through interaction with the
    // front-end web controls.
    //
    protected void UpdateRecordSubGroups(double cred, int auto)
    {
        DataAccess.RunNonQueryTransaction("UPDATE " + credReqSubGroupsTableName + " "
            + "SET CreditsRequired = " + cred.ToString() + " "
            + "WHERE AutoSequenceID = " + auto.ToString() + ";");
    }


    //
    // The InsertRecordSubGroups() function is used to insert subgroups for a specific
    // subject area and graduation year with the specified credit hours meaning.
    //
    protected void InsertRecordSubGroups(int gYear, string subID, int subGroup, double cred)
    {
        DataAccess.RunNonQueryTransaction("INSERT INTO " + credReqSubGroupsTableName + " "
            + "(GraduationYear, SubjectID, SubGroupNumber, CreditsRequired) VALUES ("
            + gYear.ToString() + ", '" + SqlText(subID) + "', " + subGroup.ToString() + ", " + cred.ToString() + ")");
    }


    //
    // The UpdateGradCred() function is invoked to update the record int he graduation 
    // requirements table which does the tracking of the total settings for that graduation year.
    //
    protected void UpdateGradCred(string credit)
    {
        DataAccess.RunNonQueryTransaction("UPDATE " + credReqGradYearTableName + " "
            + "SET CreditsRequired = " + double.Parse(credit).ToString() + " "
            + "WHERE GraduationYear = " + SqlInteger(_gradYear) + ";");
    }


    //
    // The InsertGradCred() function is invoked to insert the credit requirement record
    // for the current graduation year.
    //
    protected void InsertGradCred(string credit)
    {
        DataAccess.RunNonQueryTransaction("INSERT INTO " + credReqGradYearTableName + " "
            + "(GraduationYear, CreditsRequired) VALUES "
            + "(" + SqlInteger(_gradYear) + ", " + double.Parse(credit).ToString() + ")");
    }


    //
    // The UpdateSubjectCred() function is invoked to update the credit requirement of the
    // currently selected subject area for the current graduation year.
    //
    protected void UpdateSubjectCred(string credit)
    {
        DataAccess.RunNonQueryTransaction("UPDATE " + subjectAreasTableName + " "
            + "SET CreditsRequired = " + double.Parse(credit).ToString() + " "
            + "WHERE GraduationYear = " + SqlInteger(_gradYear) + " AND SubjectID = '" + SqlText(ddlSubjectArea.SelectedItem.Value) + "';");
    }


    //
    // The IsExistingCredReqGradYear() function is used to determine whether or not there are
    // existing graduation requirements set in the DB.
    //
    protected bool IsExistingCredReqGradYear()
    {
        string strGradYear = ddlGradYear.SelectedItem.Value;
        string qu_gradyear =
            "SELECT * FROM " + credReqGradYearTableName + " "
            + "WHERE GraduationYear = " + strGradYear + ";";
        DataTable dt_gradyear = DataAccess.RunSqlQuerywithDataTable(qu_gradyear);

        if (dt_gradyear.Rows.Count > 0)
            return true;

        return false;
    }


    //
    // The RunTotalCreditCheck() function is used to validate that within reason, the set of
    // numbers that ahve been provided by the user to define number of graduation requirements
    // are legitimate and can exist together under all cases.
    //
    protected void RunTotalCreditsCheck(double subGroupSum)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("Warning: The total credit hours are not correct. Make sure the total number entered for all groups");
        sb.Append(" are less than the total for each Subject Area. The sum of all Subject Area credits must also be less");
        sb.Append(" than than the required total for the graduating year.");

        bool errorFound = false;
        
        // Check if Graduation Year is blank and set to 0
        if (_gradCredits == "")
            _gradCredits = "0.000";

        // Get sum of all subject areas for graduation year
        if (ComputeTotalSubjectAreaTotals() > double.Parse(_gradCredits))
        {
            errorFound = true;
        }

        if (txtSubAreaCredits.Text.Trim() == "")
        {
            if (subGroupSum > 0)
                errorFound = true;
        }
        else if (subGroupSum > double.Parse(txtSubAreaCredits.Text.Trim()))
        {
            errorFound = true;
        }

        if (errorFound)
        {
            lblMessage.Text = sb.ToString();
            lblMessage.Visible = true;
        }
        else
        {
            lblMessage.Visible = false;
        }
    }


    //
    // The ComputeTotalSubjectAreaTotals() function is used to compute the running total of
    // subject area requirements that have so far been set in the DB.
    //
    protected double ComputeTotalSubjectAreaTotals()
    {
        string strTotalSubArea =
            "SELECT SUM(CreditsRequired) AS TotalCredits "
            + "FROM " + subjectAreasTableName + " "
            + "WHERE GraduationYear = " + SqlInteger(_gradYear) + ";";
        DataTable dt_total_subarea = DataAccess.RunSqlQuerywithDataTable(strTotalSubArea);
        double totalSubAreas = 0;
        if (dt_total_subarea.Rows.Count > 0)
        {
            foreach (DataRow dr in dt_total_subarea.Rows)
            {
                // When no rows exist, SUM returns NULL, which becomes an empty string here.
                // double.Parse then throws on that empty string.
                totalSubAreas = double.Parse(dr["TotalCredits"].ToString());
            }
        }
        return totalSubAreas;
    }


    //
    // The InitializeCredTextBoxes() function is used to initialize the list controls which
    // contain information about credit requirements in different areas so that they are
    // zero (since no other logically consistent value would be it at this point).
    //
    protected void InitializeCredTextBoxes()
    {
        if (txtGradCredits.Text == "")
        {
            txtGradCredits.Text = "0.000";
        }

        if (txtSubAreaCredits.Text == "")
        {
            txtSubAreaCredits.Text = "0.000";
        }
    }



    //
    // The AreItemsSelected() function is used to determine if at least one selectable
    // item was checked in the list box controls on the active form.
    //
    private bool AreItemsSelected()
    {
        bool onebox1 = false;
        foreach (ListItem li in lbox_courses_for_transcript_year.Items)
        {
            if (li.Selected) 
            {
                onebox1 = true;
            }
        }
        bool onebox2 = false;
        foreach (ListItem li in lbxAddToSubGroup.Items)
        {
            if (li.Selected)
            {
                onebox2 = true;
            }
        }

        if (onebox1 && onebox2)
            return true;

        return false;
    }

    
    int ConvertSchoolYearStringToYearAsOfSpring(string school_year_string_with_hyphen)
    {
        string s_school_year = "";
        int i_school_year = 0;
        int i_school_year_as_of_spring = 0;
        char[] c_school_year = new char[school_year_string_with_hyphen.Length];
        // Only the last two characters are read. For example, "23-24" gives 24, which then becomes
        // 2024.
        for (int i = school_year_string_with_hyphen.Length; i > school_year_string_with_hyphen.Length - 2; i--)
        {
            c_school_year[i - 1] = school_year_string_with_hyphen[i - 1];
            s_school_year = c_school_year[i - 1]+s_school_year;
            i_school_year = Convert.ToInt32(s_school_year);
        }

        // Convert 2 digit year to 4 year digit, and ensure that no courses are listed for years 40 AFTER current year (converts to 19XX instead of 20XX)
        if (i_school_year + 2000 < DateTime.Now.Year + 40)
        {
            i_school_year_as_of_spring = i_school_year + 2000;
        }
        else
        {
            i_school_year_as_of_spring = i_school_year + 1900;
        }

        

        return i_school_year_as_of_spring;
    }


    //
    // Renders a whole number taken from a control value as its canonical SQL form.
    //
    private static string SqlInteger(string value)
    {
        // Parsing and then formatting lets only a plain integer through. Non-numeric input throws
        // instead of reaching the SQL.
        return int.Parse(value).ToString();
    }


    //
    // Escapes a value for use inside a single-quoted MySQL string literal.
    //
    private static string SqlText(string value)
    {
        // Backslashes are doubled before quotes, so a quote's escaping is not doubled a second
        // time.
        return (value ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
    }


    //
    // We need to ensure that we never perform a deletion without performing a 
    // data integrity check ensuring there are other courses in the database
    // somewhere for this subject ID for primary subject area.
    // 
    // This is directed by the invoker to be a deletion operation or not.
    protected void CheckAndUpdatePrimarySubjectArea(string course_num, string subject_id, bool is_delete)
    {
        // Set up local string variables
        string _local_inst_courses_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        int selectedyear = Convert.ToInt32(ddl_transcript_year_selection.SelectedValue);
        int selectedGradYear = Convert.ToInt32(ddlGradYear.SelectedValue);
        string sql_course_num = SqlInteger(course_num);
        
        // Query instructional courses to determine the PrimarySubjectArea
        DataTable dt_db_course_config_data = DataAccess.RunSqlQuerywithDataTable("SELECT PrimarySubjectArea FROM "
            + _local_inst_courses_name
            + " WHERE CourseNum = " + sql_course_num + ";");
        
        // Test cases to determine that we need to update the primary subject area to a specific case... those cases are:
        // (1) There was no primary subject area assigned, and we are assigning one now.
        // (2) There was an existing primary subject area, and we are deleting, and that course areas corresponds to the one we deleted.
        if (dt_db_course_config_data.Rows.Count > 0)
        {
            string primary_subject_area_current = dt_db_course_config_data.Rows[0]["PrimarySubjectArea"].ToString();
            string sql_update_instructional_course = "";

            // "0" means the course has no primary subject area yet. The subject just added becomes
            // the primary one.
            if (primary_subject_area_current == "0" && is_delete == false)
            {
                sql_update_instructional_course = "UPDATE " + _local_inst_courses_name + " SET PrimarySubjectArea = '"
                    + SqlText(subject_id)
                    + "' WHERE CourseNum = " + sql_course_num + ";";
                DataAccess.RunNonQueryTransaction(sql_update_instructional_course);
            }
            else if (primary_subject_area_current == subject_id & is_delete==true)
            {
                // Query to check for additional subject areas
                DataTable dt_isSubjectIdFoundElsewhere =
                    DataAccess.RunSqlQuerywithDataTable("SELECT SubjectID FROM " + credReqCourseTableName + " "
                    + "WHERE CourseNumber = " + sql_course_num + " AND GraduationYear = " + selectedGradYear.ToString() + " "
                    + "AND TranscriptYear = " + selectedyear.ToString() + ";");
                string found_subject_id = "0";
                if (dt_isSubjectIdFoundElsewhere.Rows.Count > 0)
                {
                    found_subject_id = dt_isSubjectIdFoundElsewhere.Rows[0]["SubjectID"].ToString();
                }

                sql_update_instructional_course = "UPDATE " + _local_inst_courses_name + " SET PrimarySubjectArea = '" 
                    + SqlText(found_subject_id)
                    + "' WHERE CourseNum = " + sql_course_num + ";";
                DataAccess.RunNonQueryTransaction(sql_update_instructional_course);
            }
        }
    }
}
