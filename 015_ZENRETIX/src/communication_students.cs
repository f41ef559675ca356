/*
 * Runs a web page for viewing and editing one student's communication records at a time. On first
 * load outside the district, Page_Load reads the district time zone, picks a starting student from
 * the grade filter and the session, and fills the student header, contacts, prior-year records and
 * current-year list. Changing student through the combo box, the grade list or the previous/next
 * buttons repeats that chain. The current StuRefNum, selected record ID, edit permission and time
 * zones live in view state, and the chosen StudentID is also kept in the session. A FormView shows
 * one record, and its commands insert, update, delete or cancel, then reload the list and reselect
 * a record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data;
using System.Drawing;
using TelmeLio;
using PrireTia;
using GalmeNia;
using System.Web.Services;
using AjaxControlToolkit;
using NorleTro;
using TelveRen;

/// <summary>
/// Code-behind for the communication records page; the protected control fields below are the
/// page's markup controls, and all database work goes through DataAccess with SQL strings built in
/// the methods below.
/// </summary>
public class communication_students : System.Web.UI.Page
{
    /// <summary>
    /// When nonzero, UpdateStudentCommunication compares the form's UpdateDate text with the stored
    /// UpdateDate before saving an edit, and skips the save if they differ.
    /// </summary>
    private int concurrency_check_flag;

    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected Label lbl_Read_Only;
    protected Label lbl_grade;
    protected DropDownList ddl_grades;
    protected Label lbl_find;
    /// <summary>
    /// Student picker whose item values are StudentIDs; its items are filled on demand by
    /// wc_student_ItemsRequested, and LoadStudentData clears its selected value after each load.
    /// </summary>
    protected Telerik.Web.UI.RadComboBox wc_students;
    protected Button btn_previous_student;
    protected Button btn_next_student;
    /// <summary>
    /// A selected value of "All" switches the prior-year grid to the version that reads every
    /// building's tables.
    /// </summary>
    protected DropDownList ddl_past_year_view_options;
    protected UpdatePanel update_panel_student_info;
    protected Label lbl_student_id;
    protected Label lbl_student_id_data;
    protected Label lbl_student_name;
    protected Label lbl_student_name_data;
    protected Label lbl_student_grade;
    protected Label lbl_student_grade_data;
    protected Label lbl_student_birth_date;
    protected Label lbl_student_birth_date_data;
    protected Panel pnl_main;
    protected Label lbl_communication_records;
    protected UpdatePanel update_panel_communication_list;
    /// <summary>
    /// Each item's value is a communication record's AutoSequenceID, and its text is the record
    /// date followed by the reason in parentheses.
    /// </summary>
    protected ListBox lbox_communication_records;
    protected UpdatePanel update_panel_Contacts;
    protected Repeater rpt_contact;
    protected Panel pnl_communication_info;
    protected UpdatePanel update_panel_communication_detail;
    protected Button btn_insert;
    /// <summary>
    /// Shows one communication record; its mode (read-only, edit or insert) controls which template
    /// the item commands read their text boxes from.
    /// </summary>
    protected FormView fv_main;
    protected TextBox txt_dummy;
    protected CalendarExtender CalendarExtenderX;
    protected PlaceHolder ph_priors;
    protected Label lbl_priors;
    protected Panel pnl_priors;
    protected UpdatePanel update_panel_priors;
    protected GridView gv_priors;
    protected PlaceHolder ph_priors_multiple_buildings;
    protected Label lbl_priors_multiple_buildings;
    protected Panel pnl_priors_multiple_buildings;
    protected UpdatePanel update_panel_priors_multiple_buildings;
    protected GridView gv_priors_multiple_buildings;
    protected LinkButton lb_communication_settings;

    // Identifies if the current user has edit permission
    // In this case specifically if the user can edit a discipline record.

    // The test is done once at the first page load; the result
    //    is carried over in a viewstate variable.
    public bool edit_allowed
    {
        // Falls back to false when view state has no entry, so a postback that never ran the
        // first-load setup is treated as read-only.
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            return (bool)ViewState["edit_allowed"];
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    /// <summary>
    /// StuRefNum of the student on screen. Most queries on the page splice it into their WHERE
    /// clause, so it must be set before any of the load methods run; it reads as an empty string
    /// when unset.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string stuRefNum = (string)ViewState["StuRefNum"];
            if(stuRefNum != null)
            {
                return stuRefNum;
            }
            return string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// AutoSequenceID of the communication record shown in the FormView. The getter unboxes
    /// straight to int, so reading it before any value is stored throws; Page_Load stores 0 on
    /// first load.
    /// </summary>
    public int pStuRecNumComm
    {
        get
        {
            return (int)(ViewState["pStuRecNumComm"]);
        }
        set
        {
            ViewState["pStuRecNumComm"] = value;
        }
    }

    /// <summary>
    /// Same view-state pattern as pStuRecNumComm; Page_Load stores 0 in it on first load.
    /// </summary>
    public int pStuRecNumRemove
    {
        get
        {
            return (int)(ViewState["pStuRecNumRemove"]);
        }
        set
        {
            ViewState["pStuRecNumRemove"] = value;
        }
    }

    /// <summary>
    /// Time zone name handed to MySQL CONVERT_TZ as the target zone when record times are shown,
    /// read once from the district admin table on first load.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string tz = (string)ViewState["pDistrictTimeZoneValue"];
            if(tz !=null)
            {
                return tz;
            }
            return string.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    /// <summary>
    /// Time zone ID handed to TimeZoneInfo.FindSystemTimeZoneById by CurrTime and by
    /// UpdateStudentCommunication when a typed time is converted for storage.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string ztName = (string)ViewState["pDistrictTimeZoneText"];
            if(ztName !=null)
            {
                return ztName;
            }
            return string.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }

    /* BEGIN PAGE LOAD FUNCTIONS */

    /* BEGIN Past Year Viewing Support */
    protected bool IsViewMultipleBuildingsCommunicationClient()
    {
        // True only when the past-year view option is "All"; LoadPriors and Page_Load use this to
        // choose between the one-building and every-building prior grids.
        bool isViewMultipleBuildingsCommunicationClient = false;

        if (ddl_past_year_view_options.SelectedValue == "All")
        {
            isViewMultipleBuildingsCommunicationClient = true;
        }
        return isViewMultipleBuildingsCommunicationClient;
    }

    /* END Past Year Viewing Support */

    protected void Page_Load(object sender, EventArgs e)
    {
        // The Students table name is resolved here once because both the membership check and the
        // StuRefNum lookup below use it.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        // School year taken from the session; it gates whether the prior-year placeholders are
        // shown (2015 and later).
        short current_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Everything here runs only on the first request; postbacks rely on the view state and
        // session values stored below.
        if (!Page.IsPostBack)
        {
            // Only a building login gets the full page; a district login shows the in-district
            // panel and returns before any student data loads.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                int buildingID = 0; //Since this is in District we use the current District number
                string districtAdminTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", buildingID);
                // Reads the first row of the admin table, so that table is expected to hold at
                // least one row; both values go into view state for later postbacks.
                DataTable tz = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + districtAdminTableName + ";");
                pDistrictTimeZoneValue = tz.Rows[0]["TimeZoneValue"].ToString();
                pDistrictTimeZoneText = tz.Rows[0]["TimeZoneText"].ToString();

                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            pStuRecNumComm = 0;
            pStuRecNumRemove = 0;

            // Set security
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(15);

            // Shows the read-only label when the privilege check fails; the insert button is
            // hidden further down through EditAllowed.
            if (edit_allowed == false)
            {
                lbl_Read_Only.Visible = true;
            }

            // Load grades for grades drop-down
            LoadGrades();
            // LoadGrades leaves no explicit selection, and a DropDownList then reports its first
            // item, so a first load starts on "All Active".
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            string loadFirstStudentReturn;

            // Checks to make sure the
            // current student ID is in the
            // newly loaded list of student id's

            loadFirstStudentReturn = LoadFirstStudent();

            // A missing session entry is treated as "0", which means no student was chosen
            // earlier.
            string studentID;
            if (Session["studentID"] == null)
            {
                studentID = "0";
            } else
            {
                studentID = Session["studentID"].ToString();
            }

            if (studentID == "0")
            {
                // With no earlier student, the first student of the current grade filter is shown;
                // this is "" when the filter found nobody.
                wc_students.SelectedValue = loadFirstStudentReturn;
            }
            else
            {
                // Setting SelectedValue on the combo box leaves it blank when the ID is not among
                // its items, which the next check catches.
                wc_students.SelectedValue = studentID;
                // wc is empty
                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = loadFirstStudentReturn;
                }
                else
                {
                    // NumericOrNull turns a non-numeric value into the SQL literal NULL, so a bad
                    // session value matches no row.
                    DataTable dt_member = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + studentsTable + " WHERE StudentID = " + NumericOrNull(wc_students.SelectedValue) + ";");

                    // A StudentID with no row in this year's Students table clears the session
                    // value and reloads the same URL, so the next first load falls back to the
                    // first student.
                    if (dt_member.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }

                    else if (!Convert.ToBoolean(dt_member.Rows[0]["IsMember"]))
                    {
                        // Index 2 is the "All" entry inserted by LoadGrades; inactive students
                        // would be missing under the default "All Active" filter, so the filter is
                        // widened.
                        ddl_grades.SelectedIndex = 2; // Select "All" instead

                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }

            // Stored before LoadStudentData runs, because that method blanks the combo box's
            // selected value.
            Session["studentID"] = wc_students.SelectedValue;

            string stuID = wc_students.SelectedValue;

            // obtain stuRefNum
            string stuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + studentsTable + " WHERE StudentID = " + NumericOrNull(stuID) + ";").Rows[0]["StuRefNum"].ToString();
            pStuRefNum = stuRefNum;

            // Loads and sets ddl_past_year_view_options value
            LoadPastYearsCommunicationRecordViewSettings();

            // Load the selected student only
            LoadStudentData(stuRefNum);
            // Must follow LoadPastYearsCommunicationRecordViewSettings, since LoadPriors picks its
            // version from that dropdown's value.
            LoadPriors();

            // Load student's communication data in the Listbox
            LoadCommunicationList(pStuRefNum);

            // Hidden when the user lacks the edit privilege, so a read-only user never reaches
            // insert mode from here.
            btn_insert.Visible = EditAllowed();
            // The two placeholders are exclusive: for years from 2015, the one-building grid shows
            // unless the past-year option is "All", which shows the every-building grid instead.
            ph_priors.Visible = current_year >= 2015 && !IsViewMultipleBuildingsCommunicationClient();
            ph_priors_multiple_buildings.Visible = current_year >= 2015 && IsViewMultipleBuildingsCommunicationClient();

            wc_students.Focus();
        }

    }

    /// <summary>
    /// Fills the grade filter from the district or building grade list, then puts three fixed
    /// entries in front of the bound grades.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_grades = new DataTable();
        bool isMemberRef = true;

        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt_grades = Student.LoadGradesAllDistrict(isMemberRef);
        }
        else
        {
            dt_grades = Student.LoadGradesAllBuilding(isMemberRef);
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dt_grades;
        ddl_grades.DataBind();

        // Items inserted from a plain string get the same text and value, so code that switches on
        // SelectedValue can match "All Active", "All Inactive" and "All"; they sit at indexes 0, 1
        // and 2, which Page_Load relies on.
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }

    /* END PAGE LOAD FUNCTIONS */
    /*Return Student ID */
    protected string LoadFirstStudent()
    {
        // The filter value chooses which student list is loaded; only the first row's StudentID is
        // returned, or "" when every fallback comes back empty.
        string grade = ddl_grades.SelectedValue;

        DataTable dt_students = new DataTable();
        bool sortRef = true;
        bool isMemberRef = true;
        bool hideMemberRef = true;
        switch (grade)
        {
            // "All" loads members and non-members alike; if that is empty it falls through to the
            // "Adults" case, which loads grade 98.
            case "All":
                isMemberRef = true;
                hideMemberRef = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(sortRef, isMemberRef, hideMemberRef);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(sortRef, isMemberRef, hideMemberRef);
                }
                if (dt_students.Rows.Count == 0)
                {
                    goto case "Adults";
                }
                break;
            // "All Active" loads members only. If none exist it tries grade 98, and if that is
            // empty too it switches the filter itself to "All" and loads everyone, so the dropdown
            // may change as a side effect.
            case "All Active":
                isMemberRef = true;
                hideMemberRef = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(sortRef, isMemberRef, hideMemberRef);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(sortRef, isMemberRef, hideMemberRef);
                }
                if (dt_students.Rows.Count == 0)
                {
                    // Grade 98 is the grade LoadStudentData shows as "Adult".
                    dt_students = Student.LoadStudentNamesByGrade("98", false);
                    if (dt_students.Rows.Count == 0)
                    {
                        // Nothing found, fall back to all students
                        ddl_grades.SelectedValue = "All";
                        // These reset the flags to the "All" settings used by the first case.
                        isMemberRef = true;
                        hideMemberRef = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt_students = Student.LoadStudentNamesDistrict(sortRef, isMemberRef, hideMemberRef);
                        }
                        else
                        {
                            dt_students = Student.LoadStudentNamesBuilding(sortRef, isMemberRef, hideMemberRef);
                        }
                    }
                }
                break;
            // "All Inactive" loads non-members, with the same grade 98 and then "All" fallbacks as
            // "All Active", including the change to the dropdown.
            case "All Inactive":
                isMemberRef = false;
                hideMemberRef = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(sortRef, isMemberRef, hideMemberRef);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(sortRef, isMemberRef, hideMemberRef);
                }
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98", false);
                    if (dt_students.Rows.Count == 0)
                    {
                        // Nothing found, fall back to all students
                        ddl_grades.SelectedValue = "All";
                        isMemberRef = true;
                        hideMemberRef = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt_students = Student.LoadStudentNamesDistrict(sortRef, isMemberRef, hideMemberRef);
                        }
                        else
                        {
                            dt_students = Student.LoadStudentNamesBuilding(sortRef, isMemberRef, hideMemberRef);
                        }
                    }
                }
                break;
            case "Adults":
                dt_students = Student.LoadStudentNamesByGrade("98", false);
                break;
            // A numeric grade from the bound list loads that grade's member students only.
            default:
                isMemberRef = true;
                dt_students = Student.LoadStudentNamesByGrade(grade, isMemberRef);
                break;
        }

        // The list is loaded sorted (sortRef is true), so its first row is the student the page
        // opens on.
        if (dt_students.Rows.Count > 0)
        {
            return dt_students.Rows[0]["StudentID"].ToString();
        }
        return "";
    }

    /* END OF PAGE LOAD FUNCTIONS */

    protected void LoadPriors()
    {
        // The multi-building version runs when the past-year option is "All"; any other value
        // shows only the current building's prior years.
        if (IsViewMultipleBuildingsCommunicationClient())
        {
            LoadPriors_MultipleBuildings();

        }else if (ddl_past_year_view_options.SelectedValue == "All")
        { 
            LoadPriors_MultipleBuildings();
        }
        else
        {
            LoadPriors_CurrentBuildingOnly();

        }
    }
    /// <summary>
    /// Builds one UNION query over the current building's Communication tables for every past
    /// school year and binds the result to the prior-year grid.
    /// </summary>
    protected void LoadPriors_CurrentBuildingOnly()
    {
        int current_building = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short current_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Years are scanned from 2009 up to, but not including, the current year; with a current
        // year of 2009 or earlier the grid is not rebound.
        int earliest_year = 2009;
        if (current_year > earliest_year)
        {
            string text_to_send_to_db = "";
            for (int i = earliest_year; i < current_year; i++)
            {

                // Builds the four-digit year code from the last two digits of the start and end
                // years, e.g. i = 2014 gives 14 and 15, so "1415".
                string Year = string.Format("{0:00}{1:00}", i % 100, (i + 1) % 100); // post 2008, ex. 0607

                string tableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Communication", Year, current_building);


                // Only tables that exist are queried, so years with no table for this building are
                // skipped rather than failing the whole query.
                if (SqlGenericFunctions.TableExists(tableName) == true)
                {
                    // " UNION " goes between SELECTs, never before the first, so a single year
                    // yields a plain SELECT.
                    if (text_to_send_to_db.Length > 0)
                    {
                        text_to_send_to_db = text_to_send_to_db + " UNION ";
                    }
                    string systemTZ = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                    // Each SELECT adds its own Year literal, so UNION's duplicate removal never
                    // merges rows from different years. Times stored as exactly midnight show as
                    // blank; other times are shifted from the configured system zone to the
                    // district zone and shown as hours and minutes.
                    text_to_send_to_db = text_to_send_to_db + " SELECT AutoSequenceID , StuRefNum , DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate , (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + systemTZ + @"', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime , ReportingPerson , Reason AS PriorsReason , `Action` AS PriorsAction , Detail AS PriorsDetail , UpdateDate , "  + Year + " AS Year FROM " + tableName + " WHERE StuRefNum = " + pStuRefNum + " ";

                       
                }
            }

            DataTable dt_priors = new DataTable();
            
            
            // With no existing tables the grid is bound to an empty DataTable, which clears any
            // rows left from the previous student.
            if(text_to_send_to_db.Length > 0)
            {
                dt_priors = DataAccess.RunSqlQuerywithDataTable(text_to_send_to_db + ";");    // < - - This returns multiple rows from the responses
            }




            gv_priors.DataSource = dt_priors;
            gv_priors.DataBind();
        }

        // Refreshes the grid's update panel whether or not the grid was rebound.
        update_panel_priors.Update();
    }

    /// <summary>
    /// Same UNION approach as LoadPriors_CurrentBuildingOnly, but across every licensed building,
    /// with each SELECT also tagging its rows with the building number and name.
    /// </summary>
    protected void LoadPriors_MultipleBuildings()
    {
        DataTable newDataTable = new DataTable();

        DataColumn new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.String");
        new_column.ColumnName = "building_number";
        newDataTable.Columns.Add(new_column);

        short current_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int earliest_year = 2009;
        if (current_year > earliest_year)
        {
            string text_to_send_to_db = "";

            // The building count comes from the session and is unboxed as a short, so that session
            // value must be stored as a short.
            short SchoolBuildingCount = (short)Session["numOfZENRETIX_Buildings"];
            for (int buildingIndex = 0; buildingIndex < SchoolBuildingCount; buildingIndex++)
            {

                int building_number = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(buildingIndex).lic_Number);
                string building_name = Lic_Specs.GetABuildingSpecsByIndex(buildingIndex).lic_Name.ToString();



                for (int year = earliest_year; year < current_year; year++)
                {
                    // Building number 0 is skipped; IsInterestingBuilding returns true for every
                    // input, so every other building and year is scanned.
                    if (building_number != 0 && IsInterestingBuilding(building_number, year))
                    {
                        // Same year code as the one-building version: 2010 gives "1011".
                        string Year = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100); // post 2008, ex. 0607

                        string tableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Communication", Year, building_number);

                        if (SqlGenericFunctions.TableExists(tableName) == true)
                        {
                            if (text_to_send_to_db.Length > 0)
                            {
                                text_to_send_to_db = text_to_send_to_db + " UNION ";
                            }

                            string systemTZ = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                            // The building name is placed inside a quoted SQL string, so each
                            // apostrophe in it is doubled; the Year and Building literals keep
                            // rows from different tables distinct under UNION.
                            text_to_send_to_db = text_to_send_to_db + " SELECT AutoSequenceID , StuRefNum , DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate , (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '"+systemTZ+ @"', '"+ pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime , ReportingPerson , Reason AS PriorsReason , `Action` AS PriorsAction , Detail AS PriorsDetail , UpdateDate , " + Year + " AS Year , " + building_number.ToString() + " AS Building , '" + building_name.Replace("'", "''") + "' AS BuildingName FROM " + tableName + " WHERE StuRefNum = " + pStuRefNum + " ";
                        }
                    }
                }
            }

            DataTable dt_priors = new DataTable();

            if (text_to_send_to_db.Length > 0)
            {
                dt_priors = DataAccess.RunSqlQuerywithDataTable(text_to_send_to_db + ";");
            }

            // Bound even when no table existed, which empties the grid for the new student.
            gv_priors_multiple_buildings.DataSource = dt_priors;
            gv_priors_multiple_buildings.DataBind();
        }

        update_panel_priors_multiple_buildings.Update();
    }

    /// <summary>
    /// Returns true for every building number and year.
    /// </summary>
    protected bool IsInterestingBuilding(int current_building_number, int year)
    {
        return true;
    }

    /// <summary>
    /// Fills the student header labels and the contact repeater for one StuRefNum, then clears the
    /// combo box selection.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        string sTable = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_kindergartengroups = "static_kindergartengroups";

        // The inner JOIN to the kindergarten group table means a student whose KindergartenGroup
        // has no match returns no row. DisplayGrade shows 'Adult' for grade 98, the group
        // description for grade 0, and the grade number otherwise; CurrAge divides days since
        // birth by 365.25 and truncates, so 3653 days gives 10.
        DataTable dt_stu = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.StudentID , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , DATE_FORMAT(s.DateOfBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrAge FROM " + sTable + " s JOIN " + tbl_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup WHERE s.StuRefNum = " + StuRefNum + ";");
        // Reads row 0 directly, so the StuRefNum passed in must match exactly one displayable
        // student.
        lbl_student_name_data.Text = dt_stu.Rows[0]["FullNameLF"].ToString();
        lbl_student_grade_data.Text = dt_stu.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id_data.Text = dt_stu.Rows[0]["StudentID"].ToString();
        // The birth date is shown with the age in parentheses after it.
        lbl_student_birth_date_data.Text = dt_stu.Rows[0]["BirthDate"].ToString() + " (" + dt_stu.Rows[0]["CurrAge"].ToString() + ")";

        // Load Primary Contact Info
        LoadPrimaryContactInfo(StuRefNum);

        // Pushes the header labels to the browser when the request is a partial postback.
        update_panel_student_info.Update();

        //Reset wc selected value to blank
        wc_students.SelectedValue = "";
    }

    /// <summary>
    /// Runs when the grade filter changes: picks the filter's first student, makes it current and
    /// reloads the header and prior-year grid.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string sTable = SqlTableDefinitions.GetAYearTablename("Students");

        // Load new student list
        string changeStudentListFromSelectedIndex = LoadFirstStudent();

        // Set confirmed new student ID
        wc_students.SelectedValue = changeStudentListFromSelectedIndex;
        // The session and combo box take the new StudentID before LoadStudentData blanks the combo
        // box.
        Session["studentID"] = changeStudentListFromSelectedIndex;
        // LoadFirstStudent may have switched the filter to "All", so the color is applied after
        // it, from the item now selected.
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // obtain stuRefNum
        string stuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + sTable + " WHERE StudentID = " + changeStudentListFromSelectedIndex + ";").Rows[0]["StuRefNum"].ToString();
        pStuRefNum = stuRefNum;

        // Load just one student's data
        LoadStudentData(pStuRefNum);

        // The prior-year grid is reloaded for the new student under the existing past-year option.
        LoadPriors();

        // Focus back on wc, so can iterate using keyboard arrow and enter keys
        wc_students.Focus();
    }

    /// <summary>
    /// Returns the student list for a grade filter value; limit and expression are passed through
    /// to the name loaders for "All", "All Active" and "All Inactive", while grade 98 and numeric
    /// grades ignore them.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt_students = new DataTable();
        bool sortRef = true;
        bool isMemberRef = true;
        bool hideMemberRef = true;

        switch (grade)
        {
            // Any of the three "All" cases that finds no students falls through to the grade 98
            // list via goto.
            case "All":
                isMemberRef = true;
                hideMemberRef = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(sortRef, limit, expression, isMemberRef, hideMemberRef);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(sortRef, limit, expression, isMemberRef, hideMemberRef);
                }
                if(dt_students.Rows.Count == 0)
                {
                    goto case "Adults";
                }
                break;
            case "All Active":
                isMemberRef = true;
                hideMemberRef = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(sortRef, limit, expression, isMemberRef, hideMemberRef);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(sortRef, limit, expression, isMemberRef, hideMemberRef);
                }
                if (dt_students.Rows.Count == 0)
                {
                    goto case "Adults";
                }
                break;
            case "All Inactive":
                isMemberRef = false;
                hideMemberRef = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(sortRef, limit, expression, isMemberRef, hideMemberRef);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(sortRef, limit, expression, isMemberRef, hideMemberRef);
                }
                if (dt_students.Rows.Count == 0)
                {
                    goto case "Adults";
                }
                break;
            case "Adults":
                dt_students = Student.LoadStudentNamesByGrade("98", false);
                break;
            default:
                isMemberRef = true;
                dt_students = Student.LoadStudentNamesByGrade(grade, isMemberRef);
                break;
        }

        return dt_students;
    }

    /// <summary>
    /// Fills the combo box as the user types: up to 150 names matching the cleaned text under the
    /// current grade filter, each shown as FullName with StudentID as its value.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limitStr = "LIMIT " + 150; // Adding limit to speed load time
        DataTable sqlData = LoadStudents(limitStr, Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = sqlData;
        wc_students.DataBind();
    }

    /// <summary>
    /// Runs when a student is picked in the combo box; an empty value (nothing matched) only clears
    /// the typed text.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string sTable = SqlTableDefinitions.GetAYearTablename("Students");

        short current_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string stuID = wc_students.SelectedValue;

        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        if (stuID != "")
        {

            // Saved to the session so a later first load of the page reopens this student.
            Session["studentID"] = stuID;
            wc_students.Text = "";
            wc_students.Focus();

            // obtain stuRefNum
            string stuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + sTable + " WHERE StudentID = " + NumericOrNull(stuID) + ";").Rows[0]["StuRefNum"].ToString();
            pStuRefNum = stuRefNum;
            
            LoadStudentData(stuRefNum);
            LoadPriors();

            // Load and highlight the communication list
            LoadCommunicationList(pStuRefNum);

            // hide the form view
            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed();
        }
        wc_students.Text = "";
        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the previous student in the full list for the current grade filter, wrapping from
    /// the first to the last.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        short current_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Loaded with no limit or filter text, so the position is found in the complete list
        // rather than the 150-row typeahead.
        DataTable dt_students = LoadStudents("", "", ddl_grades.SelectedValue);

        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        int max = dt_students.Rows.Count - 1;
        int index_current = 0;
        string stuRefNum_current = "";
        // Finds the current student's row by StuRefNum; if it is not in the list, index 0 is kept,
        // so the move goes to the last row.
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            stuRefNum_current = dt_students.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == stuRefNum_current)
            {
                index_current = i;
                break;
            }
        }

        string stuRefNum_prev = "";
        string stuID_prev = "";
        // Wraps around: with five rows (max = 4), moving back from index 0 lands on row 4.
        if (index_current == 0)
        {
            stuRefNum_prev = dt_students.Rows[max]["StuRefNum"].ToString();
            stuID_prev = dt_students.Rows[max]["StudentID"].ToString();
        }
        else
        {
            stuRefNum_prev = dt_students.Rows[index_current - 1]["StuRefNum"].ToString();
            stuID_prev = dt_students.Rows[index_current - 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = stuID_prev;
        Session["studentID"] = stuID_prev;

        // The StuRefNum is taken from the list row, so no extra lookup by StudentID is needed
        // here.
        pStuRefNum = stuRefNum_prev;
        LoadStudentData(pStuRefNum);
        LoadPriors();

        // Load and highlight the communication list
        LoadCommunicationList(pStuRefNum);

        // hide the form view
        fv_main.ChangeMode(FormViewMode.ReadOnly);
        btn_insert.Visible = EditAllowed();

        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the next student in the full list for the current grade filter, wrapping from the
    /// last to the first.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        short current_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt_students = LoadStudents("", "", ddl_grades.SelectedValue);

        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        int max = dt_students.Rows.Count - 1;
        int index_current = 0;
        string stuRefNum_current = "";
        // A current student missing from the list leaves index 0, so the move goes to row 1, or to
        // row 0 when the list has one row.
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            stuRefNum_current = dt_students.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == stuRefNum_current)
            {
                index_current = i;
                break;
            }
        }

        string stuRefNum_next = "";
        string stuID_next = "";
        // Wraps around: with five rows, moving on from index 4 lands on row 0.
        if (index_current == max)
        {
            stuRefNum_next = dt_students.Rows[0]["StuRefNum"].ToString();
            stuID_next = dt_students.Rows[0]["StudentID"].ToString();
        }
        else
        {
            stuRefNum_next = dt_students.Rows[index_current + 1]["StuRefNum"].ToString();
            stuID_next = dt_students.Rows[index_current + 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = stuID_next;
        Session["studentID"] = stuID_next;

        pStuRefNum = stuRefNum_next;
        LoadStudentData(pStuRefNum);
        LoadPriors();

        // Load and highlight the communication list
        LoadCommunicationList(pStuRefNum);

        // hide the form view
        fv_main.ChangeMode(FormViewMode.ReadOnly);
        btn_insert.Visible = EditAllowed();

        wc_students.Focus();
    }

    /// <summary>
    /// Loads the record picked in the list into the FormView.
    /// </summary>
    protected void lbox_communication_records_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Disable changing of communication record ID while in Insert mode
        if (fv_main.CurrentMode != FormViewMode.Insert)
        {
            // While inserting, the click is ignored so the form being filled in is not replaced.
            pStuRecNumComm = Convert.ToInt16(lbox_communication_records.SelectedValue);
            LoadStudentCommunication(pStuRefNum, pStuRecNumComm);
        }
    }

    /// <summary>
    /// Binds the FormView to the single record matching StuRefNum and AutoSequenceID; rnum 0
    /// matches nothing, which leaves the FormView with no data row.
    /// </summary>
    protected void LoadStudentCommunication(string StuRefNum, int rnum)
    {
        string communicationTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");
        string disciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string violationTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        short current_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // The violation code table depends on the state of building index 0 and the school year;
        // GetBehaviorTableAndFieldNames returns its table, field and subfield names through the
        // out parameters.
        string current_building_state_abbreviation = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string current_violation_code_table_name = "";
        string current_violation_code_table_field_code = "";
        string current_violation_code_table_field_description = "";
        string current_violation_code_table_subfield = "";
        string full_outside_state_abbreviation = "";
        string short_outside_state_abbreviation = "";
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(current_building_state_abbreviation, current_year, out current_violation_code_table_name, out current_violation_code_table_field_code, out current_violation_code_table_field_description, out current_violation_code_table_subfield,
                                            out full_outside_state_abbreviation, out short_outside_state_abbreviation, "");

        string systemTZ = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        // LEFT JOINs keep the record when it has no linked discipline entry or no matching
        // violation text. The state code descriptions are prefixed with '*' so they can be told
        // apart from the building's own Violations entries in the combined list, and the Violation
        // column reads as the discipline date followed by that text in parentheses.
        DataTable dt_communication = DataAccess.RunSqlQuerywithDataTable("SELECT c.AutoSequenceID , c.StuRefNum , DATE_FORMAT(c.DateAndTime, '%c/%e/%Y') AS dDate , (CASE WHEN TIME(c.DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(c.DateAndTime, '" + systemTZ + @"', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime , c.ReportingPerson , c.Reason , c.`Action` , c.Detail , c.DisciplineID , CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', v1.Vtext, ')') AS Violation , c.UpdateDate FROM " + communicationTable + " c LEFT JOIN " + disciplineTable + " v ON v.AutoSequenceID = c.DisciplineID LEFT JOIN ( SELECT " + current_violation_code_table_field_code + " AS Vvalue , CONCAT('*', " + current_violation_code_table_field_description + ") AS Vtext FROM " + current_violation_code_table_name + " " + current_violation_code_table_subfield + "UNION SELECT ViolationNumber AS Vvalue , Violation AS Vtext FROM " + violationTable + " WHERE Violation <> '' ) v1 ON v.ViolationCode = v1.Vvalue WHERE c.StuRefNum = " + StuRefNum + " AND c.AutoSequenceID = " + rnum + ";");

        fv_main.DataSource = dt_communication;
        fv_main.DataBind();
        
        // The detail panel is refreshed after every load, including the empty one.
        update_panel_communication_detail.Update();
    }

    /// <summary>
    /// Switches the FormView to its insert template and clears the list selection, so no existing
    /// record appears chosen while a new one is entered.
    /// </summary>
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        // Changes contents in side item detail to allow for inserts
        fv_main.ChangeMode(FormViewMode.Insert);
        btn_insert.Visible = false;

        // Mark selected record as highlighted, if none, set lbox to -1 (no item selected)
        HighlightRecordFromCommunicationList(kSelectNothing);

        update_panel_student_info.Update();
    }

    /// <summary>
    /// Returns the permission stored in view state on first load.
    /// </summary>
    protected bool EditAllowed()
    {
        return edit_allowed;
    }

    /// <summary>
    /// Server's local date and short time; unlike CurrTime, no time zone conversion is applied.
    /// </summary>
    protected string CurrDateTime()
    {
        return System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString();
    }

    protected string CurrDate()
    {
        return System.DateTime.Now.ToShortDateString();
    }

    /// <summary>
    /// Converts the server's current time into the district zone named by pDistrictTimeZoneText and
    /// formats it as 24-hour hours and minutes.
    /// </summary>
    protected string CurrTime()
    {
        return TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText)).ToString("HH:mm");
    }

    protected string CurrStudent()
    {
        return pStuRefNum;
    }

    /// <summary>
    /// Casts the session user object; the session must hold a CurrentUserSettings instance under
    /// this key.
    /// </summary>
    protected string CurrUserName()
    {
        return ((CurrentUserSettings)Session["currUserObject"]).UserName;
    }

    /// <summary>
    /// After each bind, fills the record's discipline dropdown and adds a delete confirmation,
    /// skipping the empty data row shown when no record matched.
    /// </summary>
    protected void fv_main_DataBound(object sender, EventArgs e)
    {
        short current_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        FormViewRow row = fv_main.Row;
        // Only do this if the datacontrolrow type is not an empty data row
        if (row.RowType != DataControlRowType.EmptyDataRow)
        {
            // An empty discipline ID becomes -1, which LoadStudentDisciplineList treats as no link
            // and answers by selecting its blank first entry.
            string idString = ((TextBox)row.FindControl("txt_discipline_id")).Text;
            int discipline_id = -1;
            if (idString.Length > 0)
            {
                discipline_id = Convert.ToInt16(idString);
            }

            DropDownList ddl_current_referrals = (DropDownList)row.FindControl("ddl_referrals");

            // Load the dropdown box
            LoadStudentDisciplineList(ddl_current_referrals, pStuRefNum, discipline_id);

            /* Begin OnClientClick Button Events */
            // Add the confirmation to delete for the delete button
            Button btn_delete = (Button)row.FindControl("btn_delete");
            // The delete button exists only in some templates, so a missing button is skipped;
            // returning false from confirm cancels the postback.
            if (btn_delete != null)
            {
                btn_delete.Attributes
                    ["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }
            /* End OnClientClick Button Events */
        }
    }

    /// <summary>
    /// Refreshes the detail panel before the mode switch so the new template reaches the browser on
    /// a partial postback.
    /// </summary>
    protected void fv_main_ModeChanging(Object sender, FormViewModeEventArgs e)
    {
        update_panel_communication_detail.Update();
    }

    /// <summary>
    /// Any mode other than read-only hides the insert button; the item commands show it again when
    /// they return to read-only.
    /// </summary>
    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        // Hide the insertion button after formview mode changes
        if (fv_main.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert.Visible = false;
        }
    }

    /// <summary>
    /// Dispatches the FormView buttons by command name. The StuRefNum and record number are read
    /// from the current template's text boxes before the switch, so every template that raises a
    /// command must contain them.
    /// </summary>
    protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        // NumericOrNull turns a non-numeric StuRefNum into the literal NULL, which then matches no
        // rows in the queries below.
        string stuRefNum = NumericOrNull(((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text);
        int rnum = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        int record_disposition = 0;

        switch (e.CommandName)
        {
            case "EditData":
                // Edit mode shows the edit template; the record is reloaded so that template is
                // bound with its data.
                fv_main.ChangeMode(FormViewMode.Edit);
                btn_insert.Visible = EditAllowed();

                LoadStudentCommunication(stuRefNum, rnum);


                break;

            case "DeleteData":
                DeleteStudentCommunicationRecord(stuRefNum, rnum);
                break;

            case "UpdateEdit":
                // call update function here
                record_disposition = UpdateStudentCommunication(stuRefNum, rnum);
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = EditAllowed();
                // after that, reload student detail info, so it would either show
                // the new data record or reload the same one (in case there are concurrency problems)
                LoadStudentCommunication(stuRefNum, rnum);

                // highlight the selected record from the list
                HighlightRecordFromCommunicationList(record_disposition);
                break;

            case "CancelEdit":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = EditAllowed();

                // Reload the record that was there earlier
                pStuRecNumComm = Convert.ToInt16(lbox_communication_records.SelectedValue);
                LoadStudentCommunication(stuRefNum, pStuRecNumComm); // Refreshes data to not include new row
                break;

            case "UpdateInsert":
                // Store data and reload data
                record_disposition = UpdateStudentCommunication(stuRefNum, rnum);
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = EditAllowed();

                // Load stu communication detail info
                LoadStudentCommunication(stuRefNum, Convert.ToInt16(lbox_communication_records.SelectedValue));

                // highlight the selected record from the list
                HighlightRecordFromCommunicationList(record_disposition);
                break;

            case "CancelInsert":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = EditAllowed();

                // Either select the first record or select nothing
                // and display an empty formview

                // Select first record from list
                if (lbox_communication_records.Items.Count > 0)
                {
                    // Cancelling an insert reselects the first record, because starting the insert
                    // cleared the list selection.
                    HighlightRecordFromCommunicationList(kSelectFirstRecord);

                    // Load the selected record
                    pStuRecNumComm = Convert.ToInt16(lbox_communication_records.SelectedValue);
                    LoadStudentCommunication(stuRefNum, pStuRecNumComm);
                }
                else // Nothing here, just show empty page
                {
                    // With no records, loading the insert form's record number shows the empty
                    // FormView.
                    LoadStudentCommunication(stuRefNum, rnum);
                }

                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Deletes one record for the student, then rebuilds the list and shows the record that ends up
    /// selected.
    /// </summary>
    protected void DeleteStudentCommunicationRecord(string snum, int rnum)
    {
        string communicationTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");
        // The delete is limited by both StuRefNum and AutoSequenceID, so a record ID from another
        // student removes nothing.
        DataAccess.RunNonQueryTransaction("DELETE FROM " + communicationTable + " WHERE StuRefNum = " + snum + " AND AutoSequenceID=" + rnum + ";");

        // Reload student communication list
        LoadCommunicationList(snum);

        if (lbox_communication_records.Items.Count > 0)
        {
            LoadStudentCommunication(snum, Convert.ToInt16(lbox_communication_records.SelectedValue));
        }

        update_panel_communication_detail.Update();

    }

    /// <summary>
    /// Saves the FormView's fields as an INSERT when rnum is zero or less and as an UPDATE
    /// otherwise, reloads the list, selects the saved record and returns its ID.
    /// </summary>
    protected int UpdateStudentCommunication(string snum, int rnum)
    {
        string communicationTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");
        int record_disposition = 0;

        TextBox tb_date = (TextBox)fv_main.Row.FindControl("txt_date");
        var tb_time = (TextBox)fv_main.FindControl("txt_time");

        // if the date is empty, the value stored is NULL
        // if only the time is empty, a date with no time is stored
        // if date and time are both given, the time is converted from the district time zone

        string dateString = tb_date.Text;
        string date_and_time = "";
        string timeString = tb_time.Text;
        // Surrounding spaces are trimmed so a time field holding only blanks counts as empty.
        timeString = timeString.Trim();
        string time_;
        if (dateString != ""){
            date_and_time = dateString;

            if (timeString != ""){

                // A typed time such as 2:30 PM is parsed and rewritten as 14:30:00 before it is
                // appended to the date.
                DateTime timeParsed = Convert.ToDateTime(timeString);
                time_ = timeParsed.ToString("HH:mm:ss");
                date_and_time = date_and_time + " " + time_;

                // The combined date and time is treated as district time and converted to the
                // server's local zone, the reverse of the CONVERT_TZ shift used when records are
                // shown.
                date_and_time = Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(date_and_time), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
                date_and_time = "'" + Common_thread_safe.ReformatDateTimeForMySQL(date_and_time) + "'";
            }
            else{
                // With a date but no time, only the date is stored, which shows back as a blank
                // time because its time part is midnight.
                date_and_time = "'" + Common_thread_safe.ReformatDateForMySQL(date_and_time) + "'";
            }

        }
        else
        {
            // An empty date stores SQL NULL in DateAndTime.
            date_and_time = "NULL";
        }

        string reportingPerson = ((TextBox)fv_main.Row.FindControl("txt_reporting_person")).Text;

        reportingPerson = Common_thread_safe.StringCleaner(reportingPerson);

        // Each text field follows the same rule: an empty value becomes SQL NULL, anything else is
        // cleaned and wrapped in single quotes.
        if (reportingPerson != "")
        {
            reportingPerson = "'" + Common_thread_safe.StringCleaner(reportingPerson) + "'";
        }
        else
        {
            reportingPerson = "NULL";
        }

        string referral_record_number = ((DropDownList)fv_main.Row.FindControl("ddl_referrals")).SelectedValue;
        // The blank first entry of the referral dropdown gives "", which NumericOrNull stores as
        // NULL, removing the discipline link.
        referral_record_number = NumericOrNull(referral_record_number);

        string reason = ((TextBox)fv_main.Row.FindControl("txt_reason")).Text;
        if (reason != "")
        {
            reason = "'" + Common_thread_safe.StringCleaner(reason) + "'";
        }
        else
        {
            reason = "NULL";
        }

        string action = ((TextBox)fv_main.Row.FindControl("txt_action")).Text;
        if (action != "")
        {
            action = "'" + Common_thread_safe.StringCleaner(action) + "'";
        }
        else
        {
            action = "NULL";
        }

        string detail = ((TextBox)fv_main.Row.FindControl("txt_detail")).Text;
        if (detail != "")
        {
            detail = "'" + Common_thread_safe.StringCleaner(detail) + "'";
        }
        else
        {
            detail = "NULL";
        }

        // The record number and UpdateDate text come from the FormView, so an update targets the
        // record that was bound into the form.
        string seqNumberText = NumericOrNull(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        string timeStampText = ((TextBox)fv_main.Row.FindControl("txt_update_date")).Text;

        if (rnum <= 0)
        {
            // The value returned by the insert call is used as the new record's ID when
            // reselecting it in the list; UpdateDate is set by the database's NOW().
            record_disposition = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + communicationTable + " (StuRefNum, DateAndTime, ReportingPerson, Reason, `Action`, Detail, DisciplineID , UpdateDate) VALUES (" + snum + " , " + date_and_time + " , " + reportingPerson + " , " + reason + " , " + action + " , " + detail + " , " + referral_record_number + " , NOW()); ");
        }
        else if (rnum > 0)
        {
            if (concurrency_check_flag != 0)
            {
                // Reads the stored UpdateDate for the record being edited, to compare with the
                // text bound into the form.
                string SQL = "SELECT UpdateDate FROM " + communicationTable + " " +
                    "WHERE StuRefNum=" + pStuRefNum + " AND AutoSequenceID=" + seqNumberText + ";";
                DataTable dtConcurrency = DataAccess.RunSqlQuerywithDataTable(SQL);
                string sqlTimeStamp = dtConcurrency.Rows[0]["UpdateDate"].ToString();

                // Compare the datetime from the formview to the one from the database
                // if they do not match, during time of update, alert the user to update the data
                // and switch to edit mode
                if (timeStampText.CompareTo(sqlTimeStamp) != 0)
                {
                    // When the two texts differ, an alert is sent and the stored version is
                    // reloaded; the UPDATE below is skipped.
                    ScriptManager.RegisterClientScriptBlock(
                        this,
                        typeof(Page),
                        "concurrencyScript",
                        @"<script language='javascript'>alert('The data has already been updated by another user.'); </script>",
                        false);

                    LoadStudentCommunication(pStuRefNum, Convert.ToInt16(seqNumberText));
                    // Returns the record ID so the caller still reselects that record.
                    return Convert.ToInt32(seqNumberText);
                }
            }

            // Every editable column is written and UpdateDate is refreshed with NOW(), so a later
            // concurrency check sees this save.
            DataAccess.RunNonQueryTransaction("UPDATE " + communicationTable + " SET DateAndTime = " + date_and_time + " , ReportingPerson = " + reportingPerson + " , Reason = " + reason + " , `Action` = " + action + " , Detail = " + detail + " , DisciplineID = " + referral_record_number + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + seqNumberText + ";");

            record_disposition = Convert.ToInt32(seqNumberText);
        }

        // Reload student communication list
        LoadCommunicationList(snum);

        // Defaults to the last item; the loop below then selects the saved record when its ID is
        // found.
        lbox_communication_records.SelectedIndex = lbox_communication_records.Items.Count - 1;

        // Compares each item's AutoSequenceID with the saved ID, e.g. a saved ID of 57 selects the
        // item whose value is "57".
        for (short i = 0; i < lbox_communication_records.Items.Count; i++)
        {
            if (Convert.ToInt32(lbox_communication_records.Items[i].Value) == record_disposition)
            {
                lbox_communication_records.SelectedIndex = i;
                break;
            }
        }

        // Load stu communication detail info
        LoadStudentCommunication(snum, Convert.ToInt16(lbox_communication_records.SelectedValue));

        update_panel_communication_detail.Update();

        return record_disposition;
    }

    /// <summary>
    /// Rebinds the record list for a student ordered by date, selects the earliest record and shows
    /// it, or shows the empty FormView when there are none.
    /// </summary>
    protected void LoadCommunicationList(string StuRefNum)
    {
        string communicationTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");
        // A NULL reason shows as 'Not Specified' in the list text.
        DataTable sqlDataSrc = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , CONCAT(DATE_FORMAT(DateAndTime, '%m/%d/%y'), ' (', IFNULL(Reason, 'Not Specified'), ')') AS Reason FROM " + communicationTable + " WHERE StuRefNum = " + StuRefNum + " ORDER BY DateAndTime ASC;");
        int rows_of_student_communication_records = sqlDataSrc.Rows.Count;

        lbox_communication_records.DataTextField = "Reason";
        lbox_communication_records.DataValueField = "AutoSequenceID";
        lbox_communication_records.DataSource = sqlDataSrc;
        lbox_communication_records.DataBind();

        // If the list is empty, an empty detail view is shown
        if (rows_of_student_communication_records > 0)
        {
            // Index 0 is the earliest record, because the query sorts by DateAndTime ascending.
            lbox_communication_records.SelectedIndex = 0;
            if (lbox_communication_records.SelectedValue == "")
            {
                lbox_communication_records.SelectedIndex = 0;
            }

            // Stores the selected record ID in view state for later postbacks.
            pStuRecNumComm = Convert.ToInt32(lbox_communication_records.SelectedValue);


            // Load just one communication record
            int rnum = Convert.ToInt16(sqlDataSrc.Rows[0]["AutoSequenceID"].ToString());
            // Loads the first row's record, the same one selected in the list above.
            LoadStudentCommunication(StuRefNum, rnum);
        }
        else
        {
            // hide the form view
            LoadStudentCommunication(StuRefNum, 0);
        }

        // The list's update panel is refreshed whether or not any records were found.
        update_panel_communication_list.Update();
    }

    /// <summary>
    /// Returns false for a database NULL and otherwise the value converted to bool.
    /// </summary>
    protected bool CheckValue(object obj)
    {
        return !(obj.Equals(DBNull.Value)) && Convert.ToBoolean(obj);
    }

    // Returns the value if it is a whole number, otherwise the SQL literal NULL
    private static string NumericOrNull(string value)
    {
        // Only whole numbers pass: "42" returns "42" and "-7" returns "-7", while "" or "4a"
        // return "NULL". The input string itself is returned, so spaces that long.TryParse accepts
        // are kept.
        long parsed;
        if (long.TryParse(value, out parsed))
        {
            return value;
        }
        return "NULL";
    }

    /// <summary>
    /// Selects a list item by record ID, or applies one of the two negative selection constants
    /// declared at the end of the class.
    /// </summary>
    protected void HighlightRecordFromCommunicationList(int recordID)
    {
        // For no selection on the lbox
        // Selected index must equate to -1
        if (recordID == kSelectNothing)
        {
            // -1 leaves the ListBox with no selected item.
            lbox_communication_records.SelectedIndex = -1;
        }
        else if (recordID == kSelectFirstRecord)
        {
            // Select first record
            if (lbox_communication_records.Items.Count > 0)
            {
                // With items present, index 0 is the earliest record.
                lbox_communication_records.SelectedIndex = 0;
            }
            else
            {
                lbox_communication_records.SelectedIndex = -1;
            }
        }
        else
        {

            // An ID matching no item leaves the current selection unchanged.
            for (short i = 0; i < lbox_communication_records.Items.Count; i++)
            {
                if (Convert.ToInt32(lbox_communication_records.Items[i].Value) == recordID)
                {
                    lbox_communication_records.SelectedValue = Convert.ToString(recordID);
                    break;
                }
            }
        }
    }


    ///
    /// Dropdown box settings to remember the last view
    /// options used by a current user.
    ///
    protected void LoadPastYearsCommunicationRecordViewSettings()
    {
        // Restores the user's saved past-year view option, defaulting to "Current" when none is
        // saved.
        ddl_past_year_view_options.SelectedValue = Common.LoadPreference("CommunicationRecords_ViewOption", "Current");
    }

    protected void SavePastYearsCommunicationRecordViewSettings()
    {
        // Stores the current option under the same preference key that
        // LoadPastYearsCommunicationRecordViewSettings reads.
        Common.SavePreference("CommunicationRecords_ViewOption", ddl_past_year_view_options.SelectedValue);
    }

    /// <summary>
    /// Colors every item of the grade list and the list itself, with one color for "All Active",
    /// another for "All Inactive" and a third for every other entry.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        // foreach list item in ddl, set back color
        foreach (ListItem ddlGradesListItem in ddl_grades.Items)
        {
            // Item attributes are set again on each call, and the handlers call this after every
            // change of filter or student.
            switch (ddlGradesListItem.Text)
            {
                case "All Active":
                    ddlGradesListItem.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case "All Inactive":
                    ddlGradesListItem.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    ddlGradesListItem.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }
        }

        // The closed dropdown takes the color of the entry passed in, normally the selected item's
        // text.
        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = ColorTranslator.FromHtml("#00FFFF");
                break;
            case "All Inactive":
                ddl_grades.BackColor = ColorTranslator.FromHtml("#FF6347");
                break;
            default:
                ddl_grades.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                break;
        }
    }

    /// <summary>
    /// Fills a discipline dropdown with the student's discipline entries, each shown as date and
    /// violation text, and selects the entry whose ID is RecordNum.
    /// </summary>
    protected void LoadStudentDisciplineList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string disciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string violationTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        short current_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string current_building_state_abbreviation = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string current_violation_code_table_name = "";
        string current_violation_code_table_field_code = "";
        string current_violation_code_table_field_description = "";
        string current_violation_code_table_subfield = "";
        string full_outside_state_abbreviation = "";
        string short_outside_state_abbreviation = "";
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(current_building_state_abbreviation, current_year, out current_violation_code_table_name, out current_violation_code_table_field_code, out current_violation_code_table_field_description, out current_violation_code_table_subfield,
                                            out full_outside_state_abbreviation, out short_outside_state_abbreviation, "");

        // Same combined list of state codes ('*' prefix) and building violations as
        // LoadStudentCommunication; the LEFT JOIN keeps discipline entries with no matching code,
        // sorted oldest first.
        DataTable tmpDT = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', v1.Vtext, ')') AS Violation FROM " + disciplineTable + " v LEFT JOIN ( SELECT " + current_violation_code_table_field_code + " as Vvalue, Concat('*', " + current_violation_code_table_field_description + ") as Vtext, 'P' as type FROM " + current_violation_code_table_name + " " + current_violation_code_table_subfield + " UNION  SELECT ViolationNumber as Vvalue, Violation as Vtext, 'U' as type FROM " + violationTable + "  WHERE Violation <> '') v1 ON v.ViolationCode = v1.Vvalue WHERE v.StuRefNum = " + StuRefNum + " ORDER BY v.DateAndTime ASC;");

        ddl.DataTextField = "Violation";
        ddl.DataValueField = "AutoSequenceID";
        ddl.DataSource = tmpDT;
        ddl.DataBind();

        // Insert empty space at beginning of ddl
        ddl.Items.Insert(0, new ListItem("", ""));

        // Match selected ddl item to current record referenced
        if (RecordNum > 0)
        {
            // Selects the linked discipline entry by its AutoSequenceID.
            ddl.SelectedValue = RecordNum.ToString();
        }
        else
        {
            // RecordNum of zero or less selects the blank entry inserted above.
            ddl.SelectedIndex = 0;
        }
    }


    /// <summary>
    /// Load Primary Contact Information
    /// </summary>
    /// <param name="StuRefNum"></param>
    protected void LoadPrimaryContactInfo(string StuRefNum)
    {
        // Builds the contact repeater for one student from three tables: contacts, their phones
        // and their e-mail addresses, linked by family reference number.
        string students1_p = SqlTableDefinitions.GetAYearTablename("Students");
        string scf = "StuContactRef";
        string scro = "StuContactRefOther";

        string contacts = "Contacts";
        string cp = "ContactsPhones";
        string phoneTypes = "static_phonetypes";
        string discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string referral = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");

        // Only links with RecordType 1 are read, and all four joins are inner joins, so a student
        // missing any linked row shows no contacts. FamRefNum is cast to UNSIGNED so the column
        // arrives as an unsigned 64-bit value, the same type used in the phone and e-mail tables.
        DataTable dt_contact = DataAccess.RunSqlQuerywithDataTable(
                "SELECT CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , " +
                "s.StuRefNum , scf.FamilyNumber , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.DateOfBirth , TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrentAge , " +
                "CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName , c.Address AS ContactAddress , c.Address2 AS ContactAddress2 , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS ContactAddressCSZ , " +
                "c.Email , c.Email2 , c.Email3 , c.Email4 , c.Email5 , c.Email6 , c.Email7 , c.Email8 , " +
                "scro.TeacherComments , scro.SpecialEdComments , scro.ShareSpecialEdCommentsWithTeachers , scro.CellPhoneNumber , scro.StudentPassword " +
                "FROM " + students1_p + " s JOIN " + scf + " scf ON s.StuRefNum = scf.StuRefNum JOIN " + contacts + " c ON c.FamRefNum = scf.FamRefNum JOIN " + scro + " scro ON s.StuRefNum = scro.StuRefNum " +
                "WHERE scf.RecordType = 1 AND s.StuRefNum = " + StuRefNum + ";");

        /* BEGIN Set Up Repeater Data and Create Relations */
        DataTable dt_email = new DataTable();
        // set up columns
        DataColumn dc_email = new DataColumn();
        // The e-mail table is built by hand with a UInt64 FamRefNum, matching the contact column
        // so the DataRelation below can link them.
        dc_email = new DataColumn();
        dc_email.DataType = System.Type.GetType("System.UInt64");
        dc_email.ColumnName = "FamRefNum";
        dt_email.Columns.Add(dc_email);
        dc_email = new DataColumn();
        dc_email.DataType = System.Type.GetType("System.String");
        dc_email.ColumnName = "Email";
        dt_email.Columns.Add(dc_email);

        // Collects every contact's FamRefNum into a comma list for the phone query, e.g. contacts
        // 12 and 15 give "12,15,".
        string famRefNum = "";
        for (int i = 0; i < dt_contact.Rows.Count; i++)
        {
            UInt64 famRefNum1 = Convert.ToUInt64(dt_contact.Rows[i]["FamRefNum"]);
            famRefNum = famRefNum + famRefNum1.ToString() + ",";

            string email1 = dt_contact.Rows[i]["Email"].ToString();
            string email2 = dt_contact.Rows[i]["Email2"].ToString();
            string email3 = dt_contact.Rows[i]["Email3"].ToString();
            string email4 = dt_contact.Rows[i]["Email4"].ToString();
            string email5 = dt_contact.Rows[i]["Email5"].ToString();
            string email6 = dt_contact.Rows[i]["Email6"].ToString();
            string email7 = dt_contact.Rows[i]["Email7"].ToString();
            string email8 = dt_contact.Rows[i]["Email8"].ToString();

            // Each of the eight e-mail columns becomes its own child row when not empty, so a
            // contact with two filled columns gets two rows.
            if (email1 != ""){
                DataRow drEmail = dt_email.NewRow();
                drEmail["FamRefNum"] = famRefNum1;
                drEmail["Email"] = email1;
                dt_email.Rows.Add(drEmail);
            }

            if (email2 != ""){
                DataRow drEmail = dt_email.NewRow();
                drEmail["FamRefNum"] = famRefNum1;
                drEmail["Email"] = email2;
                dt_email.Rows.Add(drEmail);
            }

            if (email3 != ""){
                DataRow drEmail = dt_email.NewRow();
                drEmail["FamRefNum"] = famRefNum1;
                drEmail["Email"] = email3;
                dt_email.Rows.Add(drEmail);
            }

            if (email4 != ""){
                DataRow drEmail = dt_email.NewRow();
                drEmail["FamRefNum"] = famRefNum1;
                drEmail["Email"] = email4;
                dt_email.Rows.Add(drEmail);
            }

            if (email5 != ""){
                DataRow drEmail = dt_email.NewRow();
                drEmail["FamRefNum"] = famRefNum1;
                drEmail["Email"] = email5;
                dt_email.Rows.Add(drEmail);
            }

            if (email6 != ""){
                DataRow drEmail = dt_email.NewRow();
                drEmail["FamRefNum"] = famRefNum1;
                drEmail["Email"] = email6;
                dt_email.Rows.Add(drEmail);
            }

            if (email7 != ""){
                DataRow drEmail = dt_email.NewRow();
                drEmail["FamRefNum"] = famRefNum1;
                drEmail["Email"] = email7;
                dt_email.Rows.Add(drEmail);
            }

            if (email8 != ""){
                DataRow drEmail = dt_email.NewRow();
                drEmail["FamRefNum"] = famRefNum1;
                drEmail["Email"] = email8;
                dt_email.Rows.Add(drEmail);
            }
        }

        // set up columns
        DataTable dt_phone = new DataTable();
        // Columns are defined in advance so the relation can still be built when no phone query
        // runs and the table stays empty.
        DataColumn dc_phone = new DataColumn();
        dc_phone = new DataColumn();
        dc_phone.DataType = System.Type.GetType("System.UInt64");
        dc_phone.ColumnName = "FamRefNum";
        dt_phone.Columns.Add(dc_phone);
        dc_phone = new DataColumn();
        dc_phone.DataType = System.Type.GetType("System.Int16");
        dc_phone.ColumnName = "Rank";
        dt_phone.Columns.Add(dc_phone);
        dc_phone = new DataColumn();
        dc_phone.DataType = System.Type.GetType("System.String");
        dc_phone.ColumnName = "PhoneNumber";
        dt_phone.Columns.Add(dc_phone);

        if (famRefNum.Length > 0)
        {
            // Drops the trailing comma, turning "12,15," into "12,15" for the IN list.
            famRefNum = famRefNum.Remove(famRefNum.Length - 1, 1);

            // Phones come back ordered by family and rank, each as type description, number and,
            // when present, its description in parentheses.
            dt_phone = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT CAST(cp.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , cp.`Rank` , CONCAT(x.PhoneTypeDescription, ':  ', (CASE WHEN cp.Description <> '' THEN CONCAT(cp.Number, ' (', cp.Description, ')') ELSE cp.Number END)) AS PhoneNumber " +
                "FROM " + cp + " cp JOIN " + phoneTypes + " x ON cp.Type = x.PhoneType WHERE FamRefNum IN (" + famRefNum + ") ORDER BY cp.FamRefNum, cp.`Rank`;");
        }

        // The contact table must be added first, so Tables[0], Tables[1] and Tables[2] below are
        // contacts, phones and e-mails.
        DataSet ds = new DataSet();
        ds.Tables.Add(dt_contact);
        ds.Tables.Add(dt_phone);
        ds.Tables.Add(dt_email);

        // The relation names are what rpt_contacts_ItemDataBound uses to fetch each contact's
        // phones ("FamRefNum1") and e-mails ("FamRefNum2").
        DataRelation relPhone = new DataRelation("FamRefNum1", ds.Tables[0].Columns["FamRefNum"], ds.Tables[1].Columns["FamRefNum"]);
        DataRelation relEmail = new DataRelation("FamRefNum2", ds.Tables[0].Columns["FamRefNum"], ds.Tables[2].Columns["FamRefNum"]);
        ds.Relations.Add(relPhone);
        ds.Relations.Add(relEmail);

        // The repeater binds to the contact table's view, so each item's DataItem is a DataRowView
        // that can create child views through the relations.
        rpt_contact.DataSource = ds.Tables[0].DefaultView;
        rpt_contact.DataBind();

        update_panel_Contacts.Update();
        /* END Set Up Datatable Relations  */
    }

    /// <summary>
    /// For each contact row, binds the nested phone and e-mail repeaters to that contact's child
    /// rows; header, footer and separator items carry no data and are skipped.
    /// </summary>
    protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater rptTelephones = ((Repeater)e.Item.FindControl("rpt_telephone"));
            // CreateChildView returns only the phone rows whose FamRefNum matches this contact.
            rptTelephones.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum1");
            rptTelephones.DataBind();

            Label lbl_email = ((Label)e.Item.FindControl("lbl_email"));
            if (((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum2").Table.Rows.Count > 0)
            {
                lbl_email.Visible = true;
            }
            else
            {
                lbl_email.Visible = false;
            }

            // Binds only this contact's e-mail rows through the second relation.
            Repeater rptEmail = ((Repeater)e.Item.FindControl("rpt_email"));
            rptEmail.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum2");
            rptEmail.DataBind();
        }
    }

    /// <summary>
    /// Passed to HighlightRecordFromCommunicationList to clear the list selection, as when an
    /// insert starts.
    /// </summary>
    private int kSelectNothing = -1;
    /// <summary>
    /// Passed to HighlightRecordFromCommunicationList to select the first list item, or nothing
    /// when the list is empty.
    /// </summary>
    private int kSelectFirstRecord = -2;
}
