/*
 * Checks student data and builds a tab-delimited report file for one building and the school year
 * in Session["schoolSpecsYear"], which each method reads as end_year to decide which columns
 * exist. Page_Load sets up the selection controls and runs RunCheck, and btn_check_errors_Click
 * repeats the checks, filling label and repeater pairs with lists of problems. Create_File selects
 * students and writes, for each one, an SD row from LoadActiveStudent followed by ES, EP and CR
 * rows from the discipline, enrollment and course loaders. These rows sit between a TH header and
 * a TT trailer that share a random version number. The helpers share dt_days, which is reloaded on
 * every request, and school_year_as_of_fall, which is kept in ViewState.
 */
using System;

using MySql.Data.Types;
using TelmeLio;
using PrireTia;
using ZENRETIXLicense;
using GalmeNia;
using System.Text;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using RalraTo;
using System.IO;
using System.Collections.Generic;
using System.Web.UI;
using ElsaVo;
using NorleTro;
using CalroLin;
using TelveRen;

public class easier_create_file_for_dept_of_education : System.Web.UI.Page
{
    /// <summary>
    /// setKGGradeInfo compares PRESCHOOL with the first grade-data setting of a grade-0 group. When
    /// they match, the exported grade becomes PK, otherwise KG. LoadActiveStudent then uses the
    /// same setting, returned as kindergartenGrade, to choose between its preschool branch ("1")
    /// and its kindergarten branch ("2").
    /// </summary>
    public const string PRESCHOOL = "1";
    public const string KINDERGARTEN = "2";
    public const string PK = "PK";

    public const int DEST_LOC_LEN = 8;
    public const int EHIST_RES_FACILITY_LEN = 8;
    public const int EHIST_ACCT_DIST_LEN = 8;
    public const int EHIST_NONPUBL_SCH_NUM_LEN = 8;

    /// <summary>
    /// Controls bound from the page markup. Each Label/Repeater pair further down shows one kind of
    /// data problem. RunCheck, btn_check_errors_Click, checkBuilding_init and checkKGGrades_init
    /// bind a repeater and show its label only when that list has rows. In the same step they also
    /// set pnl_student visible, and that visibility later decides whether the "No Errors" message
    /// appears.
    /// </summary>
    protected progress Progress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected Panel pnl_iowa_precertification;
    protected Label Label2;
    protected Panel pnl_normal;
    protected UpdatePanel update_panel_search;
    protected RadioButtonList rbl_select_files;
    protected RadioButtonList rbl_select;
    protected PlaceHolder ph_sequential;
    protected Label lbl_student;
    protected Label lbl_student_from;
    protected TextBox txt_student_from;
    protected Label lbl_student_to;
    protected TextBox txt_student_to;
    protected PlaceHolder ph_grade;
    protected Label lbl_grade;
    protected Label lbl_grade_from;
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    protected PlaceHolder ph_advisor;
    protected Label lbl_advisor;
    protected Label lbl_advisor_from;
    protected TextBox txt_advisor_from;
    protected Label lbl_advisor_to;
    protected TextBox txt_advisor_to;
    protected PlaceHolder ph_random;
    protected Label lbl_find;
    protected TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    /// <summary>
    /// lbox_student_names offers every pickable student, with StudentID as each item's value.
    /// lbox_student_sub collects the picks. In the "R" selection mode, its values become the
    /// StudentID IN list and the sort order of the student query.
    /// </summary>
    protected ListBox lbox_student_names;
    protected ListBox lbox_student_sub;
    protected Button btn_check_errors;
    protected Button btn_print_errors;
    protected Button btn_create_file;
    protected Label lbl_eoy;
    protected Label lbl_error;
    protected UpdatePanel update_panel_student;
    protected Panel pnl_student;
    protected Label lbl_entry_dates_error;
    protected Repeater rpt_student;
    protected Label lbl_duplicate_state_id_error;
    protected Repeater rpt_duplicate_state_id;
    protected Label lbl_missing_state_id_error;
    protected Repeater rpt_missing_state_id;
    protected Label lbl_entry_dist_dates_error;
    protected Repeater rpt_enter_dist;
    protected Label lbl_enter_error;
    protected Repeater rpt_enter_error;
    protected Label lbl_buildingNum_error;
    protected Repeater rpt_buildingNum_error;
    protected Label lbl_res_dist;
    protected Repeater rpt_res_dist;
    protected Label lbl_entry_type;
    protected Repeater rpt_entry_type;
    protected Label lbl_lep_error;
    protected Repeater rpt_lep_error;
    protected Label lbl_eoy_error;
    protected Repeater rpt_eoy_error;
    protected Label lbl_depl_error;
    protected Repeater rpt_depl_error;
    protected Label lbl_grad_error;
    protected Repeater rpt_grad_error;
    protected Label lbl_grad_date_error;
    protected Repeater rpt_grad_date_error;
    protected Label lbl_sced_error;
    protected Repeater rpt_sced_error;
    protected Label lbl_stu_kg_group_err;
    protected Repeater rpt_stu_kg_group_err;
    protected Label lbl_sch_kg_group_err;
    protected Repeater rpt_sch_kg_group_err;
    protected Label lbl_sch_kg_lit_err;
    protected Repeater rpt_sch_kg_lit_err;

    /// <summary>
    /// Calendar rows with DayDate and DayNumber columns. getDayNumber scans them to turn a date
    /// into a school day number. A DataTable field does not survive between requests, so Page_Load
    /// fills it again every time, before any click handler runs.
    /// </summary>
    private System.Data.DataTable dt_days = new System.Data.DataTable();

    /// <summary>
    /// Stored in ViewState on the first certified GET, so later postbacks such as Create_File can
    /// still read it. Determine_SCED_Code uses it to pick the course-type tests for 2021 and later.
    /// The getter unboxes the stored Int16 directly, so the value must have been set before it is
    /// read.
    /// </summary>
    public short school_year_as_of_fall
    {
        get { return (Int16)ViewState["school_year_as_of_fall"]; }
        set { ViewState["school_year_as_of_fall"] = value; }
    }

    /// <summary>
    /// Runs on every request. Only the first GET does the one-time setup. Postbacks rely on the
    /// control state and ViewState left by that first pass.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The page must hold a ScriptManager; GetCurrent returns it and the code uses it directly
        // to register the two buttons.
        ScriptManager sml = ScriptManager.GetCurrent(this.Page);

        // Placed before the IsPostBack test so the calendar is present on every request, including
        // the Create_File postback, where GetDayNumForEntryDate and GetDayNumForExitDate depend on
        // it.
        dt_days = PrireTia.Common.LoadDays();

        // Registering these buttons makes them cause full postbacks even inside an UpdatePanel.
        // Create_File needs this because it clears the response, writes a file to it and ends the
        // request, which an asynchronous partial postback could not deliver as a download.
        sml.RegisterPostBackControl(btn_create_file);
        sml.RegisterPostBackControl(btn_check_errors);

        if (!this.Page.IsPostBack)
        {
            // Only a session that is not logged in at district level goes on to the certification
            // check and the setup below. A district-level login sees the in-district panel and
            // stops here, so none of the selection controls or checks are prepared.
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

            // The year from Session decides certification. An uncertified year shows only the
            // precertification panel and skips every later setup step, including storing
            // school_year_as_of_fall.
            if (!DalmeVia.Certification.IsIowaCertified(Convert.ToInt16(Session["schoolSpecsYear"])))
            {
                pnl_iowa_precertification.Visible = true;
                pnl_normal.Visible = false;
            }
            else
            {
                CurrentUserSettings.GetCurrentUserPriv(7);

                // Kept in ViewState so Determine_SCED_Code can read the year during the
                // Create_File postback without going back to Session.
                school_year_as_of_fall = Convert.ToInt16(Session["schoolSpecsYear"]);

                // ClientID gives the rendered element ids, which can differ from the server ids
                // inside naming containers. The key-up handler passes both ids to the client-side
                // ListBoxFind so typing filters the name list in the browser without a postback.
                string find_elementName = txt_find.ClientID.ToString();
                string listbox_elementName = lbox_student_names.ClientID.ToString();
                txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + find_elementName + "' , '" + listbox_elementName + "');");

                lbl_error.Visible = false;

                // Shows the placeholders that match the default selection mode and hides the error
                // panel before the first check.
                LoadSelect_init();

                // Disables the create button while the stored end-of-year day number is below 100.
                CheckEndOfYearDayNumber();

                // Runs the data checks at once so the problem lists are already on screen when the
                // page first opens.
                RunCheck();
            }
        }
    }

    /// <summary>
    /// Handles the create-file button. It builds the whole report in a temporary file and then
    /// replaces the page response with that file as a download. It returns early with a browser
    /// alert, and without a file, when the end-of-year day number is missing or when the student
    /// query returns no rows.
    /// </summary>
    protected void Create_File(object sender, EventArgs e)
    {
        CurrentUserSettings.GetCurrentUserPriv(7);

        // Written into the header's tenth field only for school years up to 2012. Later years
        // leave the field empty but keep its tab, so the fields after it stay in the same
        // positions.
        const string EA_SISi = "5";

        // "E" and "D" each run the student query below. Any other value leaves dt_STU without
        // rows, and the method then stops at one of the two alerts before writing anything.
        string createFile = rbl_select_files.SelectedValue;

        Int16 end_year = Convert.ToInt16(Session["schoolSpecsYear"]);

        // MassageNumberForSql turns each range bound into whole-number text. A blank or
        // non-numeric box becomes "0", so an empty upper bound produces a BETWEEN range that ends
        // at 0.
        string grade_from = MassageNumberForSql(ddl_grade_from.SelectedValue);
        string grade_to = MassageNumberForSql(ddl_grade_to.SelectedValue);

        string student_from = MassageNumberForSql(txt_student_from.Text);
        string student_to = MassageNumberForSql(txt_student_to.Text);

        string advisor_from = MassageNumberForSql(txt_advisor_from.Text);
        string advisor_to = MassageNumberForSql(txt_advisor_to.Text);

        // District and school numbers from the current building's license data. They go into the
        // file header, the download name and the WHERE clause of the student query.
        string dstrct_num = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        string schl_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Today's date as two-digit month and day and four-digit year joined by slashes. For
        // example, month 3 and day 5 give "03/05/" followed by the year.
        string[] tf = { System.DateTime.Now.Date.Month.ToString().PadLeft(2, '0'), "/", System.DateTime.Now.Date.Day.ToString().PadLeft(2, '0'), "/", System.DateTime.Now.Date.Year.ToString().PadLeft(4, '0') };
        string time = System.Convert.ToString(String.Concat(tf));

        // The current time as zero-padded 24-hour hours, minutes and seconds joined by colons, for
        // the header's third field.
        string[] tt = { System.DateTime.Now.TimeOfDay.Hours.ToString().PadLeft(2, '0'), ":", System.DateTime.Now.TimeOfDay.Minutes.ToString().PadLeft(2, '0'), ":", System.DateTime.Now.TimeOfDay.Seconds.ToString().PadLeft(2, '0') };
        string timestamp = System.Convert.ToString(String.Concat(tt));

        // The license year as of fall is treated as a two-digit number. Adding one and prefixing
        // "20" gives the four-digit closing year: 19 becomes yr 20 and yr2 "2020". yr is also used
        // in the download name.
        Int32 yr = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        string yr2 = "20" + yr.ToString();

        // A random number from 0 to 999,999,999. The same string goes into the TH header and the
        // TT trailer, which is how the two ends of one file match each other.
        Random rand = new Random();
        string DATA_VERSION_NUM = rand.Next(1000000000).ToString();

        // The download name is "S1_" followed by the two-digit year, the district number and the
        // school number, with no extension. For example, yr 20, district "1234" and school "0109"
        // give "S1_2012340109".
        string download_file_name = "S1_" + yr.ToString() + dstrct_num + schl_num;

        string temp_district = "";

        // For a nonpublic school whose district can be found for the fall year (yr - 1), the name
        // uses that district number instead of the license district and school numbers.
        if (Iowa.IsIowaNonpublicSchool(schl_num) && Iowa.GetIowaNonpublicSchoolDistrictNumber(ref temp_district, yr - 1))
        {
            //nonpublic change
            download_file_name = "S1_" + yr.ToString() + temp_district;
        }

        // GetTempFileName creates an empty file and returns its path. The writer below opens it
        // with FileMode.Create, and the file is deleted after it has been sent.
        string temp_file_name = System.IO.Path.GetTempFileName();

        string eaSISi = EA_SISi;
        // School years after 2012 write an empty value in place of the constant.
        if (end_year > 2012)
            eaSISi = "";

        // An application-wide value. Convert.ToString returns an empty string when it was never
        // set, which leaves the header's last field empty.
        string FILE_CREATE_DATE = Convert.ToString(Application["BuildDate"]);

        
        // Header record: "TH", then date, time, version number, four-digit year, delimiter marker,
        // district number, the eaSISi value and the application value. Fields are separated by
        // tabs, and the record ends with CRLF like every other record in the file.
        StringBuilder sb_sched_date = new StringBuilder();

        sb_sched_date.Append("TH");
        sb_sched_date.Append("\t");
        sb_sched_date.Append(time);
        sb_sched_date.Append("\t");
        sb_sched_date.Append(timestamp);
        sb_sched_date.Append("\t");
        sb_sched_date.Append(DATA_VERSION_NUM);
        sb_sched_date.Append("\t");
        sb_sched_date.Append(yr2);
        sb_sched_date.Append("\t");
        sb_sched_date.Append("delimiter=0x09");
        sb_sched_date.Append("\t");
        // The district number is padded on the right with zeros to eight characters: "1234"
        // becomes "12340000".
        sb_sched_date.Append(dstrct_num.PadRight(8, '0'));
        sb_sched_date.Append("\t");
        sb_sched_date.Append(eaSISi);
        sb_sched_date.Append("\t");
        sb_sched_date.Append(FILE_CREATE_DATE);
        sb_sched_date.Append("\r\n");


        // The writer stays open until the trailer has been written. Close flushes it before
        // FileInfo reads the file back for the response.
        StreamWriter sr_w = new StreamWriter(new FileStream(temp_file_name, FileMode.Create));

        // The order of columns added here is the order of fields in every SD record, because
        // loadSB writes columns by index. Each conditional column must match the year test
        // LoadActiveStudent uses when it assigns that column. Assigning a column that was never
        // added throws, and a column that is never assigned prints as an empty field.
        System.Data.DataTable dt_student_base;
        DataColumn dc;
        dt_student_base = new System.Data.DataTable();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RecordType";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GeneralStateID";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SchoolNumber";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LocalStudentID";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FirstName";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LastName";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DateOfBirth";
        dt_student_base.Columns.Add(dc);
        // BirthCountry exists only for school years 2015 and 2016. LoadActiveStudent reads and
        // writes it under the same test.
        if (end_year == 2015 || end_year == 2016)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "BirthCountry";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EthnicityHispanic";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EthnicityIndian";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EthnicityAsian";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EthnicityBlack";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EthnicityPacificIslander";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EthnicityWhite";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Gender";
        dt_student_base.Columns.Add(dc);
        // The older MilitaryConnectedStatus field exists only for 2013. From 2017 the
        // IsMilitaryConnectedStatus column further down takes its place, and the years in between
        // have neither.
        if (end_year == 2013)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "MilitaryConnectedStatus";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "TeacherFileFolder";
        dt_student_base.Columns.Add(dc);
        // EntryDateDistrict is present only before 2020. The check routines also look for missing
        // district entry dates only before 2020.
        if (end_year < 2020)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EntryDateDistrict";
            dt_student_base.Columns.Add(dc);
        }
        if (end_year < 2012)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IsCharterCheck";
            dt_student_base.Columns.Add(dc);
        }
        // Exactly one of the two preschool attendance columns exists in any year. The split at
        // 2012 matches LoadActiveStudent, which fills PreschoolAttendance or
        // PreschoolAttendanceCheck.
        if (end_year >= 2012)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PreschoolAttendance";
            dt_student_base.Columns.Add(dc);
        }
        else
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PreschoolAttendanceCheck";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "MN_TitleOneParticipation";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "IsTitle1Math";
        dt_student_base.Columns.Add(dc);
        // The three school-choice and supplemental-service columns exist only before 2017.
        // LoadActiveStudent reads their source fields only under that test and otherwise leaves
        // its locals empty.
        if (end_year < 2017)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Title1SchoolChoiceStatus";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Title1SchoolChoiceSchool";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IA_d0305_SupplementalServices";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "IsFreeLunch";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "IsReducedLunch";
        dt_student_base.Columns.Add(dc);
        // IepValue is present only before 2015. The placement and staffed-out dates added below
        // start in 2013, so 2013 and 2014 carry all three.
        if (end_year < 2015)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IepValue";
            dt_student_base.Columns.Add(dc);
        }
        if (end_year >= 2013)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IepPlacementDate";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IepStaffedOutDate";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EarlyInterveningServices";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "IsHas504Plan";
        dt_student_base.Columns.Add(dc);
        if (end_year < 2017)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "StudentOptionTransfer";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "IsGifted";
        dt_student_base.Columns.Add(dc);
        // AtRisk stops after 2018, and Migrant and the 21st-century field drop out earlier. Each
        // has a matching guard in LoadActiveStudent.
        if (end_year < 2019)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "AtRisk";
            dt_student_base.Columns.Add(dc);
        }
        if (end_year < 2015)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Migrant";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "IsImmigrant";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ImmigrantFirstEnrollDate";
        dt_student_base.Columns.Add(dc);
        if (end_year < 2014)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IA_d0335_21stCentury";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Homeless";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "UnaccompaniedYouth";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "HomelessServedThroughMcKinneyVento";
        dt_student_base.Columns.Add(dc);
        if (end_year >= 2017)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IsMilitaryConnectedStatus";
            dt_student_base.Columns.Add(dc);
        }
        // The home-language survey date and identifier are present only from 2015 through 2018.
        // LoadActiveStudent reads and writes both under the same two-sided test.
        if ((end_year >= 2015) && (end_year < 2019))
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "HomeLanguageSurveyDate";
            dt_student_base.Columns.Add(dc);
        }
        if ((end_year >= 2015) && (end_year < 2019))
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "HomeLanguageIdentifier";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "NativeLanguage";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EllStatus";
        dt_student_base.Columns.Add(dc);
        if (end_year < 2015)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "LepAssessment";
            dt_student_base.Columns.Add(dc);
        }
        if (end_year < 2017)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "LepProfLevel";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EllPlacementDate";
        dt_student_base.Columns.Add(dc);
        // EllDateParentWaived starts in 2016. LoadActiveStudent still computes parent_waived_dt
        // from 2015 but writes it only from 2016, so the 2015 value is dropped.
        if (end_year >= 2016)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EllDateParentWaived";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EllExitDate";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LepProgram";
        dt_student_base.Columns.Add(dc);
        // The monitoring teacher fields end after 2017, while the monitoring end dates, decisions
        // and re-entry date continue through 2019. The year ranges differ field by field and must
        // be kept in step with LoadActiveStudent.
        if ((end_year >= 2015) && (end_year < 2018))
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EllMonitorYearOneTeacher";
            dt_student_base.Columns.Add(dc);
        }
        if ((end_year >= 2015) && (end_year < 2020))
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EllMonitorYearOneEndDate";
            dt_student_base.Columns.Add(dc);
        }
        if ((end_year >= 2015) && (end_year < 2020))
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EllMonitorYearOneDecision";
            dt_student_base.Columns.Add(dc);
        }
        if ((end_year >= 2015) && (end_year < 2018))
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EllMonitorYearTwoTeacher";
            dt_student_base.Columns.Add(dc);
        }
        if ((end_year >= 2015) && (end_year < 2020))
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EllMonitorYearTwoEndDate";
            dt_student_base.Columns.Add(dc);
        }
        if ((end_year >= 2015) && (end_year < 2020))
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EllMonitorYearTwoDecision";
            dt_student_base.Columns.Add(dc);
        }
        if ((end_year >= 2015) && (end_year < 2020))
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DateReenteredLiepProgram";
            dt_student_base.Columns.Add(dc);
        }
        // The ELDA reason column appears only when end_year is exactly 2014.
        if (end_year == 2014)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ReasonNoAssessment_ELDA";
            dt_student_base.Columns.Add(dc);
        }
        if (end_year < 2017)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "GradStatus";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "IA_DiplomaCategory";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "IA_PostGradLocation";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "IA_PostGradPlan";
        dt_student_base.Columns.Add(dc);
        if (end_year >= 2016)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ExtracurricularActivities";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PayingJob";
            dt_student_base.Columns.Add(dc);
        }
        // From 2019 two biliteracy seal columns are added. LoadActiveStudent leaves a seal
        // unassigned when its value is "ns", so it prints as an empty field.
        if (end_year >= 2019)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "BiliteracySeal2ndLanguage";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "BiliteracySeal3rdLanguage";
            dt_student_base.Columns.Add(dc);
        }
        // Before 2012 the voluntary-preschool and standards columns are used. From 2012 they are
        // replaced by the two preschool program triples (type, hours, session) added below.
        if (end_year < 2012)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "StateWideVoluntaryPreschool";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PreschoolStandards";
            dt_student_base.Columns.Add(dc);
        }
        if (end_year >= 2012)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PreschoolProgramOneType";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PreschoolProgramOneHours";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PreschoolProgramOneSession";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PreschoolProgramTwoType";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PreschoolProgramTwoHours";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PreschoolProgramTwoSession";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PkFundedBy_HeadStart";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PkFundedBy_CDCC";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PkFundedBy_Empowerment";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PkFundedBy_Parent";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PkFundedBy_Title1";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PkFundedBy_SWVPP";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PkFundedBy_Other";
        dt_student_base.Columns.Add(dc);
        if (end_year < 2012)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "SWVPPHours";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "SWVPPParentPaidTuition";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "SWVPPEmpowermentTuitionAssistance";
            dt_student_base.Columns.Add(dc);
        }
        // The kindergarten literacy columns drop out in steps: the level itself before 2016, the
        // first two scores before 2015 and the third score before 2014.
        if (end_year < 2016)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "KindergartenLit";
            dt_student_base.Columns.Add(dc);
        }
        if (end_year < 2015)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "KindergartenLit_score1";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "KindergartenLit_score2";
            dt_student_base.Columns.Add(dc);
        }
        if (end_year < 2014)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "KindergartenLit_score3";
            dt_student_base.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ReasonNoAssessment_Reading";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ReasonNoAssessment_Math";
        dt_student_base.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ReasonNoAssessment_Science";
        dt_student_base.Columns.Add(dc);
        if (end_year < 2013)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IsSportsParticipation";
            dt_student_base.Columns.Add(dc);
        }
        // The three program columns exist only before 2018. LoadActiveStudent pads each value to
        // at least one character, so an empty program becomes "0".
        if (end_year < 2018)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Program1";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Program2";
            dt_student_base.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Program3";
            dt_student_base.Columns.Add(dc);
        }

        // Most tables are resolved per school year, and some per year and building, through
        // SqlTableDefinitions. The contact table and the two kindergarten assessment tables are
        // used under fixed names.
        var studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        var studentContactTable = "StuContactRefOther";
        var studentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        var teachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        var courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        var studentAttendance = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        var courseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        var kindergartenLiteracyIds = "Static_KindergartenLiteracySubtestIDs";
        var kindergartenLiteracyAssessments = "static_KindergartenLiteracyAssessments_ia";

        System.Data.DataTable dt_STU = new DataTable();
        System.Data.DataTable dt_STU_EA_DATES = new DataTable();
        System.Data.DataTable dt_DISCIP_ACTIONS = new DataTable();
        System.Data.DataTable dt_student_schedule = new DataTable();
        System.Data.DataTable dt_student_course = new DataTable();

        // Builds a comma list of the StudentIDs picked for the "R" mode. Each value is forced to
        // whole-number text first, so items "12", "x" and "7" give "12,0,7".
        string student_sub = "";
        string student_sub_str = "";
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                student_sub = MassageNumberForSql(lbox_student_sub.Items[i].Value);
                student_sub_str += student_sub + ",";
            }
            // Removes the trailing comma left by the loop.
            student_sub_str = student_sub_str.Remove(student_sub_str.Length - 1, 1);
        }

        // The selection mode sets the extra WHERE filter (qs) and the ORDER BY. Every mode keeps
        // where_size, which drops any student whose Grade is 98 or higher. The order decides the
        // order of students in the file.
        string choice = rbl_select.SelectedValue;
        string qs = "";
        // REPLACE strips apostrophes before sorting, so a last name with an apostrophe sorts as if
        // the apostrophe were absent.
        string order_clause = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        string where_size = " AND s.Grade < 98 ";
        // Normally only students flagged for state reporting are included. The "R" mode clears
        // this filter, so hand-picked students are exported even without the flag.
        string sped_size = "AND s.IsIncludeInStateReporting = 1 ";

        switch (choice)
        {
            // Sequential values in Random listbox.
            case "S":
            // "S" keeps StudentIDs between the two bounds, inclusive.
            qs = "AND s.StudentID BETWEEN " + student_from + " AND " + student_to + " " + where_size;
                order_clause = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                qs = "AND s.StudentID IN (" + student_sub_str + ") " + where_size;
                // FIND_IN_SET returns each StudentID's position in the picked list, so students
                // appear in the order they were picked. For example, picks "12,7" put student 12
                // first.
                order_clause = "ORDER BY FIND_IN_SET(s.StudentID, '" + student_sub_str + "');";
                sped_size = "";
                break;
            case "G":
                // "G" keeps grades between the two dropdown values, inclusive, and sorts by grade
                // before name.
                qs = "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " " + where_size;
                order_clause = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                // "A" keeps students whose Homeroom number lies between the two bounds and sorts
                // by homeroom before name.
                qs = "AND s.Homeroom BETWEEN " + advisor_from + " AND " + advisor_to + " " + where_size;
                order_clause = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;

            default:
                // Any other value, including "ALL", exports every student below grade 98 who
                // passes the building and state-reporting filters.
                qs = where_size;
                break;
        }

        switch (createFile)
        {
            case "E":
                // The student query. It LEFT JOINs the contact, lunch, homeroom teacher and
                // kindergarten assessment tables, so a student missing any of those rows is still
                // returned, with NULLs. The assessment join keeps only assessments whose year
                // range contains end_year, and a NULL bound counts as open. Fields that only some
                // years use are selected anyway, and LoadActiveStudent keeps what the year needs.
                dt_STU = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT" +
                    " 'SD' AS RecordType, " +
                    " s.StuRefNum, " +
                    " s.GeneralStateID,  " +
                    " s.StudentID, " +
                    " s.FirstName, " +
                    " s.LastName, " +
                    " s.DateOfBirth, " +
                    " scr.BirthCountry, " +
                    " CAST(s.Grade AS CHAR) AS Grade, " +
                    " CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, " +
                    " s.BuildingNumber, " +
                    " scr.GraduationDate, " +
                    " scr.EthnicityHispanic, " +
                    " scr.EthnicityIndian, " +
                    " scr.EthnicityAsian, " +
                    " scr.EthnicityBlack, " +
                    " scr.EthnicityPacificIslander, " +
                    " scr.EthnicityWhite, " +
                    " scr.BiliteracySeal2ndLanguage, " +
                    " scr.BiliteracySeal3rdLanguage, " +
                    " s.Gender, " +
                    " sit.FileFolder AS TeacherFileFolder, " +
                    " scr.EntryDateDistrict, " +
                    " s.IsCharterCheck, " +
                    " s.MN_TitleOneParticipation, " +
                    " s.IsTitle1Math, " +
                    " s.Title1SchoolChoiceStatus, " +
                    " s.Title1SchoolChoiceSchool, " +
                    " s.IA_d0305_SupplementalServices, " +
                    " '0' AS IsFreeLunch, " +
                    " '0' AS IsReducedLunch, " +
                    " s.IepValue, " +
                    " s.IepDate as IepPlacementDate, " +
                    " s.IepStaffedOutDate, " +
                    " s.EarlyInterveningServices, " +
                    " s.IsHas504Plan, " +
                    " s.StudentOptionTransfer, " +
                    " s.IsGifted, " +
                    " s.AtRisk, " +
                    " scr.Migrant, " +
                    " scr.IsImmigrant, " +
                    " scr.ImmigrantFirstEnrollDate, " +
                    " s.IA_d0335_21stCentury, " +
                    " s.Homeless, " +
                    " s.UnaccompaniedYouth, " +
                    " s.HomelessServedThroughMcKinneyVento, " +
                    " s.HomeLanguageSurveyDate, " +
                    " s.HomeLanguageIdentifier, " +
                    " s.LanguageIso AS NativeLanguage, " +
                    " s.LepPart, " +
                    " s.LepAssessment, " +
                    " s.EnrollmentType, " +
                    " s.LepProfLevel, " +
                    " s.EllPlacementDate, " +
                    " s.EllDateParentWaived, " +
                    " s.EllExitDate, " +
                    " s.LepProgram, " +
                    " s.EllMonitorYearOneEndDate, " +
                    " s.EllMonitorYearOneTeacher, " +
                    " s.EllMonitorYearOneDecision, " +
                    " s.EllMonitorYearTwoEndDate, " +
                    " s.EllMonitorYearTwoTeacher, " +
                    " s.EllMonitorYearTwoDecision, " +
                    " s.DateReenteredLiepProgram, " +
                    " s.IA_DiplomaCategory, " +
                    " s.IA_PostGradLocation, " +
                    " s.IA_PostGradPlan, " +
                    " s.ExtracurricularActivities, " +
                    " s.PayingJob, " +
                    " s.StateWideVoluntaryPreschool, " +
                    " s.PreschoolStandards, " +
                    " s.PkFundedBy_HeadStart, " +
                    " s.PkFundedBy_CDCC, " +
                    " s.PkFundedBy_Empowerment, " +
                    " s.PkFundedBy_Parent, " +
                    " s.PkFundedBy_Title1, " +
                    " s.PkFundedBy_SWVPP, " +
                    " IFNULL(s.PkFundedBy_Other,0) AS PkFundedBy_Other, " +
                    " s.PreschoolAttendanceCheck, " +
                    " s.PreschoolAttendance, " +
                    " s.PreschoolProgramOneType, " +
                    " s.PreschoolProgramOneHours, " +
                    " s.PreschoolProgramOneSession, " +
                    " s.PreschoolProgramTwoType, " +
                    " s.PreschoolProgramTwoHours, " +
                    " s.PreschoolProgramTwoSession, " +
                    " IFNULL(s.SWVPPHours,0) AS SWVPPHours, " +
                    " IFNULL(s.SWVPPParentPaidTuition,0) AS SWVPPParentPaidTuition, " +
                    " IFNULL(s.SWVPPEmpowermentTuitionAssistance,0) AS SWVPPEmpowermentTuitionAssistance, " +
                    " s.KindergartenLiteracyAssessment, " +
                    " kt.AssessmentSubTest1, " +
                    " kt.AssessmentSubTest2, " +
                    " kt.AssessmentSubTest3, " +
                    " '0' AS KindergartenLit, " +
                    " SPACE(3) AS KindergartenLit_score1, " +
                    " SPACE(3) AS KindergartenLit_score2, " +
                    " SPACE(3) AS KindergartenLit_score3, " +
                    " s.ReasonNoAssessment_Reading, " +
                    " s.ReasonNoAssessment_Math, " +
                    " s.ReasonNoAssessment_Science, " +
                    " s.ReasonNoAssessment_ELDA, " +
                    " IFNULL(s.IsSportsParticipation,false) AS IsSportsParticipation, " +
                    " s.MilitaryConnectedStatus, " +
                    " s.IsMilitaryConnectedStatus, " +
                    " s.Program1, " +
                    " s.Program2, " +
                    " s.Program3, " +
                    " sl.LunchStatus, " +
                    " s.IsMember" +
                    " FROM " + studentTable + " s" +
                    " LEFT JOIN " + studentContactTable + " scr" +
                    " ON s.StuRefNum = scr.StuRefNum" +
                    " LEFT JOIN " + studentLunchTable + " sl" +
                    " ON sl.StuRefNum = s.StuRefNum" +
                    " LEFT JOIN " + teachersTable + " sit" +
                    " ON s.Homeroom = sit.TeacherNumber" +
                    " LEFT JOIN " + kindergartenLiteracyAssessments + " ka" +
                    " ON ka.AssessmentStateID = s.KindergartenLiteracyAssessment" +
                    " AND (ka.StartYearAsOfFall IS NULL OR ka.StartYearAsOfFall <= " + end_year.ToString() + ")" +
                    " AND (ka.EndYearAsOfFall IS NULL OR ka.EndYearAsOfFall >= " + end_year.ToString() + ")" +
                    " LEFT JOIN " + kindergartenLiteracyIds + " kt" +
                    " ON ka.AssessmentStateCode = kt.AssessmentStateCode" +
                    " WHERE s.DbBuildingNumber = " + schl_num + " " + sped_size +
                    qs +
                    order_clause
                    );
                break;

            case "D":
                // The same student query as the "E" case, with the same joins, filters and
                // ordering. The grade is cast to text so setKGGradeInfo can later store "PK" or
                // "KG" in the same column.
                dt_STU = DataAccess.RunSqlQuerywithDataTable(
                "SELECT" +
                " 'SD' AS RecordType, " +
                " s.StuRefNum, " +
                " s.GeneralStateID,  " +
                " s.StudentID, " +
                " s.FirstName, " +
                " s.LastName, " +
                " s.DateOfBirth, " +
                " scr.BirthCountry, " +
                " CAST(s.Grade AS CHAR) AS Grade, " +
                " CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, " +
                " s.BuildingNumber, " +
                " scr.GraduationDate, " +
                " scr.EthnicityHispanic, " +
                " scr.EthnicityIndian, " +
                " scr.EthnicityAsian, " +
                " scr.EthnicityBlack, " +
                " scr.EthnicityPacificIslander, " +
                " scr.EthnicityWhite, " +
                " scr.BiliteracySeal2ndLanguage, " +
                " scr.BiliteracySeal3rdLanguage, " +
                " s.Gender, " +
                " sit.FileFolder AS TeacherFileFolder, " +
                " scr.EntryDateDistrict, " +
                " s.IsCharterCheck, " +
                " s.MN_TitleOneParticipation, " +
                " s.IsTitle1Math, " +
                " s.Title1SchoolChoiceStatus, " +
                " s.Title1SchoolChoiceSchool, " +
                " s.IA_d0305_SupplementalServices, " +
                " '0' AS IsFreeLunch, " +
                " '0' AS IsReducedLunch, " +
                " s.IepValue, " +
                " s.IepDate as IepPlacementDate, " +
                " s.IepStaffedOutDate, " +
                " s.EarlyInterveningServices, " +
                " s.IsHas504Plan, " +
                " s.StudentOptionTransfer, " +
                " s.IsGifted, " +
                " s.AtRisk, " +
                " scr.Migrant, " +
                " scr.IsImmigrant, " +
                " scr.ImmigrantFirstEnrollDate, " +
                " s.IA_d0335_21stCentury, " +
                " s.Homeless, " +
                " s.UnaccompaniedYouth, " +
                " s.HomelessServedThroughMcKinneyVento, " +
                " s.HomeLanguageSurveyDate, " +
                " s.HomeLanguageIdentifier, " +
                " s.LanguageIso AS NativeLanguage, " +
                " s.LepPart, " +
                " s.LepAssessment, " +
                " s.EnrollmentType, " +
                " s.LepProfLevel, " +
                " s.EllPlacementDate, " +
                " s.EllDateParentWaived, " +
                " s.EllExitDate, " +
                " s.LepProgram, " +
                " s.EllMonitorYearOneEndDate, " +
                " s.EllMonitorYearOneTeacher, " +
                " s.EllMonitorYearOneDecision, " +
                " s.EllMonitorYearTwoEndDate, " +
                " s.EllMonitorYearTwoTeacher, " +
                " s.EllMonitorYearOneTeacher, " +
                " s.EllMonitorYearTwoDecision, " +
                " s.DateReenteredLiepProgram, " +
                " s.IA_DiplomaCategory, " +
                " s.IA_PostGradLocation, " +
                " s.IA_PostGradPlan, " +
                " s.ExtracurricularActivities, " +
                " s.PayingJob, " +
                " s.StateWideVoluntaryPreschool, " +
                " s.PreschoolStandards, " +
                " s.PkFundedBy_HeadStart, " +
                " s.PkFundedBy_CDCC, " +
                " s.PkFundedBy_Empowerment, " +
                " s.PkFundedBy_Parent, " +
                " s.PkFundedBy_Title1, " +
                " s.PkFundedBy_SWVPP, " +
                " IFNULL(s.PkFundedBy_Other,0) AS PkFundedBy_Other, " +
                " s.PreschoolAttendanceCheck, " +
                " s.PreschoolAttendance, " +
                " s.PreschoolProgramOneType, " +
                " s.PreschoolProgramOneHours, " +
                " s.PreschoolProgramOneSession, " +
                " s.PreschoolProgramTwoType, " +
                " s.PreschoolProgramTwoHours, " +
                " s.PreschoolProgramTwoSession, " +
                " IFNULL(s.SWVPPHours,0) AS SWVPPHours, " +
                " IFNULL(s.SWVPPParentPaidTuition,0) AS SWVPPParentPaidTuition, " +
                " IFNULL(s.SWVPPEmpowermentTuitionAssistance,0) AS SWVPPEmpowermentTuitionAssistance, " +
                " s.KindergartenLiteracyAssessment, " +
                " kt.AssessmentSubTest1, " +
                " kt.AssessmentSubTest2, " +
                " kt.AssessmentSubTest3, " +
                " '0' AS KindergartenLit, " +
                " SPACE(3) AS KindergartenLit_score1, " +
                " SPACE(3) AS KindergartenLit_score2, " +
                " SPACE(3) AS KindergartenLit_score3, " +
                " s.ReasonNoAssessment_Reading, " +
                " s.ReasonNoAssessment_Math, " +
                " s.ReasonNoAssessment_Science, " +
                " s.ReasonNoAssessment_ELDA, " +
                " IFNULL(s.IsSportsParticipation,false) AS IsSportsParticipation, " +
                " s.MilitaryConnectedStatus, " +
                " s.IsMilitaryConnectedStatus, " +
                " s.Program1, " +
                " s.Program2, " +
                " s.Program3, " +
                " sl.LunchStatus, " +
                " s.IsMember" +
                " FROM " + studentTable + " s" +
                " LEFT JOIN " + studentContactTable + " scr" +
                " ON s.StuRefNum = scr.StuRefNum" +
                " LEFT JOIN " + studentLunchTable + " sl" +
                " ON sl.StuRefNum = s.StuRefNum" +
                " LEFT JOIN " + teachersTable + " sit" +
                " ON s.Homeroom = sit.TeacherNumber" +
                " LEFT JOIN " + kindergartenLiteracyAssessments + " ka" +
                " ON ka.AssessmentStateID = s.KindergartenLiteracyAssessment" +
                " AND (ka.StartYearAsOfFall IS NULL OR ka.StartYearAsOfFall <= " + end_year.ToString() + ")" +
                " AND (ka.EndYearAsOfFall IS NULL OR ka.EndYearAsOfFall >= " + end_year.ToString() + ")" +
                " LEFT JOIN " + kindergartenLiteracyIds + " kt" +
                " ON ka.AssessmentStateCode = kt.AssessmentStateCode" +
                " WHERE s.DbBuildingNumber = " + schl_num + " " + sped_size +
                qs +
                order_clause
                );
                break;
        }

        // Collects the StuRefNum of each selected student into a comma list. The list becomes a
        // WHERE fragment, with its own ORDER BY, for the two attendance queries. It stays empty
        // when no student was found.
        string rosterList = "";
        string students = "";
        string list = "";
        if (dt_STU.Rows.Count > 0)
        {
            for (int i = 0; i < dt_STU.Rows.Count; i++)
            {
                students = dt_STU.Rows[i]["StuRefNum"].ToString();
                rosterList += students + ",";
            }
            // Removes the trailing comma. For example, "101,205," becomes "101,205".
            rosterList = rosterList.Remove(rosterList.Length - 1, 1);
            list = " s.StuRefNum IN (" + rosterList + ") ORDER BY REPLACE(s.LastName, '''', ''); ";
        }

        string end_year_day = "";

        // LoadSchoolData returns one row per school-data line. Only the first row's YR_CAPTURE is
        // used, as the last school day number counted for attendance.
        dt_STU_EA_DATES = LoadSchoolData();

        if (dt_STU_EA_DATES.Rows.Count > 0)
        {
            end_year_day = dt_STU_EA_DATES.Rows[0]["YR_CAPTURE"].ToString();
        }

        // Without an end-of-year day number the attendance ranges cannot be set. The method
        // registers an alert and returns before the response is cleared, so the page renders
        // normally with the message.
        if (end_year_day.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SetEndOfYearDayNumber", "<script language='javascript'>alert('The end of year day number is not set.  Please set this on Edit - Edit School Data.'); </script>", false);
            return;
        }

        // No students matched. This usually means none is flagged for state reporting or the range
        // selects nobody, so an alert is shown and no file is made.
        if (list.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "IncludedInStateReportingFilter", "<script language='javascript'>alert('No records retrieved.  Make sure the student records have State Report checked.'); </script>", false);
            return;
        }

        string attendanceQuery = ""; // get attendance tables for all students
        if (end_year_day.Length > 0 && list.Length > 0)
        {
            // Day-by-day attendance for every selected student, limited to days 1 through the
            // end-of-year day. The LEFT JOIN keeps a student who has no attendance rows, and the
            // CASE expressions turn missing day numbers and morning or afternoon codes into 0.
            attendanceQuery = "SELECT s.StuRefNum , s.FirstName , s.LastName , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , a.DayNumber AS dummydaynum , (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber , (CASE WHEN a.AmCode IS NULL THEN 0 ELSE a.AmCode END) AS AMcode , (CASE WHEN a.PmCode IS NULL THEN 0 ELSE a.PmCode END) AS PMcode , a.DropCode " +
                " FROM " + studentTable + " s " +
                " LEFT JOIN " + studentAttendance + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN 1 AND " + end_year_day + " " + " WHERE " + list;
        }
        else
        {
            attendanceQuery = "SELECT s.StuRefNum , s.FirstName , s.LastName , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , a.DayNumber AS dummydaynum , (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber , (CASE WHEN a.AmCode IS NULL THEN 0 ELSE a.AmCode END) AS AMcode , (CASE WHEN a.PmCode IS NULL THEN 0 ELSE a.PmCode END) AS PMcode , a.DropCode " +
                " FROM " + studentTable + " s " +
                " LEFT JOIN " + studentAttendance + " a ON s.StuRefNum = a.StuRefNum " + " WHERE " + list;
        }

        // The per-day result for all students is filtered by StuRefNum and sorted by DayNumber in
        // LoadActiveStudentEnrollment, once for each student.
        var studentAttendanceDetail = Attendance.CalcAttendanceSpecialDays_EASIER(attendanceQuery);

        string attendanceTotalsBuffer; // get attendance totals for all students
        if (end_year_day.Length > 0 && list.Length > 0)
        {
            // One row per student, made unique by DISTINCT, with zeroed total columns.
            // LoadActiveStudentEnrollment filters it per student and passes it with the day detail
            // to EASIER_CalcAttendance.
            attendanceTotalsBuffer = "SELECT DISTINCT " +
                " CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.StudentID , s.FirstName , s.LastName , s.Grade , 0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, s.County , s.ResidentStatus , s.Transported , s.Homeroom , s.StuRefNum " +
                " FROM " + studentTable + " s " +
                " LEFT JOIN " + studentAttendance + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN 1 AND " + end_year_day + " " +
                " WHERE " + list;
        }
        else
        {
            attendanceTotalsBuffer = "SELECT DISTINCT " +
                " CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.StudentID , s.FirstName , s.LastName , s.Grade , 0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, s.County , s.ResidentStatus , s.Transported , s.Homeroom , s.StuRefNum " +
                " FROM " + studentTable + " s " +
                " LEFT JOIN " + studentAttendance + " a ON s.StuRefNum = a.StuRefNum " + " WHERE " + list;
        }

        var studentAttendanceTotals = DataAccess.RunSqlQuerywithDataTable(attendanceTotalsBuffer);

        StringBuilder sb_student = new StringBuilder();
        StringBuilder sb_enrollmenthistory = new StringBuilder();
        StringBuilder sb_discipline = new StringBuilder();
        StringBuilder sb_course = new StringBuilder();
        StringBuilder sb_test = new StringBuilder();

        // Courses and sections are loaded once for the whole run. They are then reused for every
        // student by the SCED and course-type tests and the scheduled-section test in
        // LoadActiveStudentCourseRecords.
        System.Data.DataTable dt_courses = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + courses + ";");
        System.Data.DataTable dt_course_sections = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + courseSections + ";");

        // The header must come first. The trailer's count includes it as one of the two extra
        // records.
        sr_w.Write(sb_sched_date.ToString());

        int totalRecords = dt_STU.Rows.Count;

        /* loop through each student */
        int my_base_count = 0;
        int my_enroll_count = 0;
        int my_disip_count = 0;
        int my_course_count = 0;
        // For each student the file gets one SD record, then ES records, then EP records, then CR
        // records, in that fixed order. The students follow the ORDER BY chosen for the selection
        // mode.
        for (int i = 0; i < dt_STU.Rows.Count; i++)
        {
            // Clear keeps the columns but drops the previous student's row, so the table holds
            // exactly the one row LoadActiveStudent adds.
            dt_student_base.Clear();
            // LoadActiveStudent may also change this dt_STU row through setKGGradeInfo, for
            // example replacing a grade "0" with "PK" or "KG".
            LoadActiveStudent(dt_STU.Rows[i], dt_student_base);

            string my_generalstateID = dt_STU.Rows[i]["GeneralStateID"].ToString();
            string my_stuRef = dt_STU.Rows[i]["StuRefNum"].ToString();

            // Enrollment rows need the attendance tables built before the loop. Discipline and
            // course rows query per student.
            dt_student_schedule = LoadActiveStudentEnrollment(choice, studentAttendanceDetail, studentAttendanceTotals, my_generalstateID, my_stuRef);

            // Before 2015 removals come from the Removals table. From 2015 they come from finished
            // discipline incidents, and the ES record layout differs between the two.
            if (end_year < 2015)
            {
                dt_DISCIP_ACTIONS = LoadActiveStudentRemovals(my_generalstateID, my_stuRef);
            }
            else
            {
                dt_DISCIP_ACTIONS = LoadActiveStudentRemovalsFromDiscipline(my_generalstateID, my_stuRef);
            }

            dt_student_course = LoadActiveStudentCourseRecords(choice, my_generalstateID, my_stuRef, dt_courses, dt_course_sections);

            // Running counts of every record written per type. Their sum feeds the trailer's
            // total.
            my_base_count = my_base_count + dt_student_base.Rows.Count;
            my_enroll_count = my_enroll_count + dt_student_schedule.Rows.Count;
            my_disip_count = my_disip_count + dt_DISCIP_ACTIONS.Rows.Count;
            my_course_count = my_course_count + dt_student_course.Rows.Count;

            // Each loadSB call returns a fresh builder holding that table's rows as tab-separated
            // lines.
            sb_student = loadSB(dt_student_base);
            sb_enrollmenthistory = loadSB(dt_student_schedule);
            sb_discipline = loadSB(dt_DISCIP_ACTIONS);
            sb_course = loadSB(dt_student_course);

            sr_w.Write(sb_student.ToString());

            // An empty table gives an empty string, and any row ends with CRLF, so a length above
            // 1 means at least one record to write.
            if (sb_discipline.ToString().Length > 1)
            {
                sr_w.Write(sb_discipline.ToString());
            }
            if (sb_enrollmenthistory.ToString().Length > 1)
            {
                sr_w.Write(sb_enrollmenthistory.ToString());
            }
            if (sb_course.ToString().Length > 1)
            {
                sr_w.Write(sb_course.ToString());
            }


            sb_student = new StringBuilder();
            sb_discipline = new StringBuilder();
            sb_enrollmenthistory = new StringBuilder();
            sb_course = new StringBuilder();
        }

        // The total counts every record plus two for the TH and TT lines. For example, three
        // students each with one SD, two EP, no ES and four CR records give 3 + 6 + 0 + 12 + 2 =
        // 23.
        totalRecords = (my_base_count + my_enroll_count + my_disip_count + my_course_count) + 2;

        // Trailer record: "TT", the same version number as the header, and the total record count.
        sb_test.Append("TT");
        sb_test.Append("\t");
        sb_test.Append(DATA_VERSION_NUM);
        sb_test.Append("\t");
        sb_test.Append(totalRecords.ToString());
        sb_test.Append("\r\n");
        sr_w.Write(sb_test.ToString());

        sr_w.Close();

        FileInfo fi = new FileInfo(temp_file_name);

        // Clearing the buffered page output before adding headers makes the response body consist
        // only of the file.
        Response.Clear();

        // The attachment disposition makes the browser save the response under download_file_name
        // instead of showing it.
        Response.AppendHeader("content-disposition", "attachment;filename=" + download_file_name);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(fi.FullName);
        // Flushing sends the file content before the temporary file is deleted on the next line.
        Response.Flush();
        fi.Delete();
        // Ends the request here, so no page markup is appended after the file content.
        Response.End();
    }


    /// <summary>
    /// Turns an entry date into a school day number using dt_days. A school day maps straight to
    /// its number. Otherwise later days are tried one at a time until one is in the calendar, so an
    /// entry on a day with no calendar row, followed by a school day numbered 15, returns 15. If
    /// nothing is found, 0 is returned.
    /// </summary>
    protected int GetDayNumForEntryDate(string in_entry_date)
    {
        int ret_dayNum = 0;
        bool found = false;

        ret_dayNum = getDayNumber(in_entry_date);
        // getDayNumber returns -1 when the date has no row in dt_days.
        if (ret_dayNum < 0)
        {
            string studentEntryDateString = "";
            // Only a date containing slashes is reformatted. Dashes replace the slashes so
            // MySqlDateTime can parse it on the next line.
            if (in_entry_date.Contains("/"))
            {
                studentEntryDateString = GalmeNia.Common_thread_safe.ReformatDateForMySQL(in_entry_date);
                // Use dashes, not slashes, because it parses better
                studentEntryDateString = studentEntryDateString.Replace('/', '-');
            }

            MySqlDateTime studentEntryDate = new MySqlDateTime(studentEntryDateString);
            DateTime studentEntryDateTime = studentEntryDate.GetDateTime();
            // Each pass moves one day later before testing, so the entry date itself is not tested
            // again. The first date found in the calendar ends the search.
            for (int j = 0; j <= 365; j++) //365 is max number of attempts we'll make to find the day number.
            {
                studentEntryDateTime = studentEntryDateTime.AddDays(1);
                string tempDateString = studentEntryDateTime.Year.ToString()
                    + "-" + studentEntryDateTime.Month.ToString().PadLeft(2, '0')
                    + "-" + studentEntryDateTime.Day.ToString().PadLeft(2, '0');
                ret_dayNum = getDayNumber(tempDateString);
                if (ret_dayNum > -1)
                {
                    found = true;
                    break;
                }
            }

            // No calendar day within the search window, so 0 is used as the entry day number.
            if (!found && ret_dayNum < 0)
            {
                ret_dayNum = 0;
            }
        }

        return ret_dayNum;
    }

    /// <summary>
    /// Turns an exit date into a school day number that is never later than the capture day. An
    /// empty exit date or an unmatched date gives in_capture_day_num. For a date with no calendar
    /// row, earlier days are tried until one is found. With a capture day of 180, an exit on day
    /// 185 returns 180.
    /// </summary>
    protected int GetDayNumForExitDate(string in_exit_date, int in_capture_day_num)
    {
        int ret_dayNum = -1;
        bool found = false;

        // An empty exit date leaves -1, which the checks below replace with the capture day,
        // meaning enrolled through the end of year.
        if (in_exit_date.Length > 0)
        {
            ret_dayNum = getDayNumber(in_exit_date);
            if (ret_dayNum < 0)
            {
                string studentExitDateString = "";
                if (in_exit_date.Contains("/"))
                {
                    studentExitDateString = GalmeNia.Common_thread_safe.ReformatDateForMySQL(in_exit_date);
                    // Use dashes, not slashes, because it parses better
                    studentExitDateString = studentExitDateString.Replace('/', '-');
                }
                if (studentExitDateString.Length > 0)
                {
                    MySqlDateTime studentExitDate = new MySqlDateTime(studentExitDateString);
                    DateTime studentExitDateTime = studentExitDate.GetDateTime();

                    // Steps one day earlier before each test, so the last school day before a date
                    // with no calendar row is used.
                    for (int j = 0; j <= 365; j++) //365 is max number of attempts we'll make to find the day number.
                    {
                        studentExitDateTime = studentExitDateTime.AddDays(-1);
                        string tempDateString = studentExitDateTime.Year.ToString()
                            + "-" + studentExitDateTime.Month.ToString().PadLeft(2, '0')
                            + "-" + studentExitDateTime.Day.ToString().PadLeft(2, '0');
                        ret_dayNum = getDayNumber(tempDateString);
                        if (ret_dayNum > -1)
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }
        }

        if (!found && ret_dayNum < 0)
        {
            ret_dayNum = in_capture_day_num;
        }

        // Clamps the result so days after the end-of-year day are never counted.
        if (ret_dayNum > in_capture_day_num)
        {
            ret_dayNum = in_capture_day_num;
        }

        return ret_dayNum;
    }

    /// <summary>
    /// Returns "1" when the student has a graduation date and a diploma category other than "99",
    /// and "0" otherwise. A NULL graduation date reads as an empty string and gives "0".
    /// </summary>
    protected string GetGradStatus(System.Data.DataRow row)
    {
        string ret_grad_status = "0";
        string graduation_date = row["GraduationDate"].ToString();

        if (graduation_date != "" && row["IA_DiplomaCategory"].ToString() != "99")
        {
            ret_grad_status = "1";
        }

        return ret_grad_status;
    }

    /// <summary>
    /// Writes a table as text records: the columns of each row in index order separated by tabs,
    /// with CRLF after every row. For example, a row of "SD" and "123" gives "SD\t123\r\n". An
    /// empty table gives an empty builder.
    /// </summary>
    protected StringBuilder loadSB(System.Data.DataTable dt)
    {
        int rows_count = dt.Rows.Count;
        int cols_count = dt.Columns.Count;

        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < rows_count; i++)
        {
            for (int j = 0; j < cols_count; j++)
            {
                // Convert.ToString turns DBNull into an empty string. NULL values and columns that
                // were never assigned therefore print as empty fields between tabs.
                sb.Append(Convert.ToString(dt.Rows[i][j]));
                // No tab follows the last column, so each record has exactly one separator fewer
                // than it has columns.
                if (j + 1 < cols_count)
                    sb.Append("\t");
            }
            sb.Append("\r\n");
        }

        return sb;
    }

    /// <summary>
    /// Builds ES records, from 2015 on, from finished discipline incidents of one student. The
    /// problem behavior and action taken are translated to state codes by joining the behavior and
    /// action tables named by Discipline for end_year. The result uses the same column order as the
    /// file's ES layout.
    /// </summary>
    protected System.Data.DataTable LoadActiveStudentRemovalsFromDiscipline(string GeneralStateID, string stuRef)
    {
        var studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        var disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        Int16 end_year = Convert.ToInt16(Session["schoolSpecsYear"]);

        // The code and end_year choose, inside Discipline, which behavior and action tables and
        // columns the query below uses. The ref strings receive those names.
        string iowaDistictCode = "IA";
        string behaviorTable = "";
        string behaviorStateCodeColumn = "";
        string behaviorIdColumn = "";
        string behaviorShortDescColumn = "";
        string behaviorBuildingNumberColumn = "";
        string behaviorUserCodeColumn = "";
        Discipline.GetBehaviorTableAndFieldNames(iowaDistictCode, end_year, ref behaviorTable, ref behaviorStateCodeColumn,
            ref behaviorIdColumn, ref behaviorShortDescColumn, ref behaviorBuildingNumberColumn, ref behaviorUserCodeColumn, "");

        string actiontable = "";
        string actionStateCodeColumn = "";
        string actionIdColumn = "";
        string actionShortDescColumn = "";
        string actionBuildingNumberColumn = "";
        Discipline.GetActionTableAndFieldNames(iowaDistictCode, end_year, ref actiontable, ref actionStateCodeColumn,
            ref actionIdColumn, ref actionShortDescColumn, ref actionBuildingNumberColumn, "");

        System.Data.DataTable dt_discip_actions = new DataTable();
        DataColumn dc;
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RecordType";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GeneralStateID";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SchoolNumber";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BehaviorIncidentNumber";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ActionTaken";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ProblemBehavior";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LengthInDays";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RemovalDate";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "WeaponType";
        dt_discip_actions.Columns.Add(dc);

        // UnsafeChoice is part of the ES layout only before 2017. The row loop fills it under the
        // same test.
        if (end_year < 2017)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "UnsafeChoice";
            dt_discip_actions.Columns.Add(dc);
        }

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ExpulsionZeroTolerance";
        dt_discip_actions.Columns.Add(dc);

        // The two plain JOINs drop incidents whose violation or first consequence code has no
        // match in the behavior or action table. Only finished incidents with one of the listed
        // consequence codes are kept. The two building fragments are appended straight after the
        // IN list, so each must be empty or a complete SQL condition. Date_Format's %c/%e gives
        // unpadded month and day, which CheckDate later pads.
        var query = "SELECT d.AutoSequenceID , d.StuRefNum , Date_Format(d.DateAndTime, '%c/%e/%Y') AS dDate , Date_Format(d.DateAndTime, '%H:%i') AS dTime , d.ViolationCode , beh.StateCode AS ProblemBehavior , d.ConsequenceCode1 , act.StateCode AS ActionTaken , d.ConsequenceCode2 , d.Locations , d.ReportingPerson , d.Comment1 , d.Comment2 , Date_Format(d.RemovalDate, '%c/%e/%Y') AS RemovalDate , d.BehaviorIncidentNumber, d.LengthInDays, d.WeaponType, d.UnSafeChoice, d.Severity, d.Motivation, d.SeclusionRestraint, d.ExpulsionZeroTolerance, d.UpdateDate , s.BuildingNumber " +
            "FROM " + disciplineTableName + " d " +
            "LEFT JOIN " + studentTable + " s ON s.StuRefNum = d.StuRefNum " +
            "JOIN " + behaviorTable + " beh ON d.ViolationCode = beh." + behaviorStateCodeColumn + " " +
            "JOIN " + actiontable + " act ON d.ConsequenceCode1 = act." + actionStateCodeColumn + " " +
            "WHERE d.StuRefNum = " + stuRef + " AND d.IsFinished = 1 AND d.ConsequenceCode1 IN (1001,1002,1003,1004,1005,1006)" + behaviorBuildingNumberColumn + " " + actionBuildingNumberColumn + ";";

        var rows = DataAccess.RunSqlQuerywithDataTable(query);

        for (int i = 0; i < rows.Rows.Count; i++)
        {
            System.Data.DataRow new_dr = dt_discip_actions.NewRow();
            new_dr["RecordType"] = "ES";
            new_dr["GeneralStateID"] = GeneralStateID;
            // School numbers are padded to four digits, so building 109 becomes "0109".
            new_dr["SchoolNumber"] = rows.Rows[i]["BuildingNumber"].ToString().PadLeft(4, '0');
            new_dr["BehaviorIncidentNumber"] = rows.Rows[i]["BehaviorIncidentNumber"].ToString();
            new_dr["ActionTaken"] = rows.Rows[i]["ActionTaken"].ToString();
            new_dr["ProblemBehavior"] = rows.Rows[i]["ProblemBehavior"].ToString();

            // Day counts are formatted with one decimal: 3 becomes "3.0" and 2.5 becomes "2.5".
            string my_days = Convert.ToDouble(rows.Rows[i]["LengthInDays"]).ToString("F1");
            // A zero length is written as an empty field rather than "0.0".
            if (my_days == "0.0")
            {
                my_days = "";
            }

            // Before 2017 a whole-day count loses its ".0": "3.0" becomes "3", while "2.5" stays
            // "2.5".
            if (end_year < 2017)
            {
                my_days = my_days.Replace(".0", "");
            }

            new_dr["LengthInDays"] = my_days;
            new_dr["RemovalDate"] = CheckDate(rows.Rows[i]["RemovalDate"].ToString());

            string my_weapontype = rows.Rows[i]["WeaponType"].ToString();
            // An empty or single-space weapon type is written as "N".
            if (my_weapontype.Length < 1 || my_weapontype == " ")
            {
                my_weapontype = "N";
            }

            new_dr["WeaponType"] = my_weapontype;

            if (end_year < 2017)
            {
                new_dr["UnsafeChoice"] = rows.Rows[i]["UnsafeChoice"].ToString();
            }
            new_dr["ExpulsionZeroTolerance"] = rows.Rows[i]["ExpulsionZeroTolerance"].ToString();

            dt_discip_actions.Rows.Add(new_dr);
        }

        return dt_discip_actions;
    }

    /// <summary>
    /// Builds ES records for school years before 2015 from the Removals table. Every removal row of
    /// the student is included with no code filter, and the record carries Type and Reason in place
    /// of the later ActionTaken and ProblemBehavior fields.
    /// </summary>
    protected System.Data.DataTable LoadActiveStudentRemovals(string GeneralStateID, string stuRef)
    {
        var transferTable = SqlTableDefinitions.GetAYearTablename("Removals");
        var studentTable = SqlTableDefinitions.GetAYearTablename("Students");

        System.Data.DataTable dt_discip_actions = new DataTable();
        DataColumn dc;
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RecordType";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GeneralStateID";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SchoolNumber";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BehaviorIncidentNumber";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Type";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Reason";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LengthInDays";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RemovalDate";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "WeaponType";
        dt_discip_actions.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "IsUnsafeChoice";
        dt_discip_actions.Columns.Add(dc);

        var rows = DataAccess.RunSqlQuerywithDataTable(
            "SELECT" +
            " r.StuRefNum, " +
            " r.RemovalDate, " +
            " r.BehaviorIncidentNumber, " +
            " r.Type, " +
            " r.Reason, " +
            " r.LengthInDays, " +
            " r.WeaponType," +
            " r.IsUnsafeChoice, " +
            " s.BuildingNumber" +
            " FROM " + transferTable + " r" +
            " LEFT JOIN " + studentTable + " s" +
            " ON s.StuRefNum = r.StuRefNum" +
            " WHERE r.StuRefNum = " + stuRef + " ;");

        for (int i = 0; i < rows.Rows.Count; i++)
        {
            System.Data.DataRow new_dr = dt_discip_actions.NewRow();
            new_dr["RecordType"] = "ES";
            new_dr["GeneralStateID"] = GeneralStateID;
            new_dr["SchoolNumber"] = rows.Rows[i]["BuildingNumber"].ToString().PadLeft(4, '0');
            new_dr["BehaviorIncidentNumber"] = rows.Rows[i]["BehaviorIncidentNumber"].ToString();
            new_dr["Type"] = rows.Rows[i]["Type"].ToString();
            new_dr["Reason"] = rows.Rows[i]["Reason"].ToString();

            // Unlike the later layout, the day count here always keeps one decimal, and zero stays
            // "0.0".
            string my_days = Convert.ToDouble(rows.Rows[i]["LengthInDays"]).ToString("F1");

            new_dr["LengthInDays"] = my_days;

            new_dr["RemovalDate"] = CheckDate(rows.Rows[i]["RemovalDate"].ToString());

            string my_weapontype = rows.Rows[i]["WeaponType"].ToString();
            if (my_weapontype.Length < 1 || my_weapontype == " ")
            {
                my_weapontype = "N";
            }

            new_dr["WeaponType"] = my_weapontype;

            string my_unsafechoice = rows.Rows[i]["IsUnsafeChoice"].ToString();
            // Only the text "False" becomes "0". Any other value, including an empty one from a
            // NULL column, becomes "1".
            if (my_unsafechoice == "False")
            {
                my_unsafechoice = "0";
            }
            else
            {
                my_unsafechoice = "1";
            }

            new_dr["IsUnsafeChoice"] = my_unsafechoice;

            dt_discip_actions.Rows.Add(new_dr);
        }

        return dt_discip_actions;
    }

    /// <summary>
    /// Builds CR records for one student's scheduled sections in term codes 1 to 17. It derives the
    /// SCED code, the course number suffix, a start indicator and, for grades 9 to 12, the final
    /// grade name for the section's term. A row is added only when
    /// ElsaVo.Courses.SectionIsScheduled confirms the section exists in dt_course_sections.
    /// </summary>
    protected System.Data.DataTable LoadActiveStudentCourseRecords(string selected, string GeneralStateID, string stuRef, System.Data.DataTable dt_courses, System.Data.DataTable dt_course_sections)
    {
        var detailsTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        var studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        var courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        var teachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        var courseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        var staticTerms = "Static_Terms";
        var sysinfoTermDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        var gradeValues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");

        System.Data.DataTable dt_student_course = new DataTable();

        DataColumn dc;
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RecordType";
        dt_student_course.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GeneralStateID";
        dt_student_course.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SchoolNumber";
        dt_student_course.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CourseName";
        dt_student_course.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CourseNum";
        dt_student_course.Columns.Add(dc);
        Int16 end_year = Convert.ToInt16(Session["schoolSpecsYear"]);
        // CreditRecoveryCourse is part of the CR layout from 2014, SectionStartDate from 2018 and
        // SectionFinalGrade from 2015. Each is filled later under the same test.
        if (end_year >= 2014)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CreditRecoveryCourse";
            dt_student_course.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CourseOrigination";
        dt_student_course.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ScedCode";
        dt_student_course.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CommonCourseNumber";
        dt_student_course.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AccredProgramArea";
        dt_student_course.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SectionID";
        dt_student_course.Columns.Add(dc);
        if (end_year >= 2018)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "SectionStartDate";
            dt_student_course.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StartInd";
        dt_student_course.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FileFolderNum";
        dt_student_course.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "InstitutionProviding";
        dt_student_course.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FteForSupplementalWeighting";
        dt_student_course.Columns.Add(dc);
        if (end_year >= 2015)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "SectionFinalGrade";
            dt_student_course.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DeliveryMethod";
        dt_student_course.Columns.Add(dc);

        string term_where = "";

        // Limits the schedule rows to sections whose term code is 1 through 17, the same codes the
        // final-grade switch below handles.
        term_where = "AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) ";

        // One row per schedule entry of the student. The LEFT JOINs bring in the course, the
        // section, the section teacher's file folder, the term start date and the term
        // description, and leave NULLs when any is missing. The rows are ordered by course number.
        System.Data.DataTable rows_CR = DataAccess.RunSqlQuerywithDataTable(
            "SELECT" +
            " s.Grade, " +
            " sg.Courses, " +
            " s.BuildingNumber, " +
            " c.CourseName, " +
            " c.UserCourseID, " +
            " c.CourseNum, " +
            " '000' AS CourseOrigination, c.CreditRecoveryCourse, c.ScedCode, c.CommonCourseNumber, c.AccredProgramArea, " +
            " c.CourseTermType, c.IsTermExam, c.GradingSchemeID, t.TermCodeDescShort, t.TermCode, " +
            " sg.Sections AS SectionID, '0' AS StartInd, sit.FileFolder, " +
            " cs.InstitutionProviding, cs.Origination, cs.TermCode, cs.SectionID, sg.ExamGrade, sg.YearGrade, " +
            " sg.Qtr1Grade, sg.Qtr2Grade, sg.Qtr3Grade, sg.Qtr4Grade, sg.Sem1Grade, sg.Sem2Grade, " +
            " sg.Tri1Grade, sg.Tri2Grade, sg.Tri3Grade, sg.Hex1Grade, sg.Hex2Grade, sg.Hex3Grade, sg.Hex4Grade, sg.Hex5Grade, sg.Hex6Grade, " +
            " IFNULL(cs.FteForSupplementalWeighting,0) as FteForSupplementalWeighting, cs.DeliveryMethod, Date_Format(td.StartDate, '%m/%d/%Y') AS SectionStartDate" +
            " FROM " + detailsTable + " sg" +
            " LEFT JOIN " + studentTable + " s" +
            " ON s.StuRefNum = sg.StuRefNum" +
            " LEFT JOIN " + courses + " c" +
            " ON c.CourseNum = sg.Courses" +
            " LEFT JOIN " + courseSections + " cs" +
            " ON sg.Courses = cs.CourseNum AND cs.SectionID = sg.Sections" +
            " LEFT JOIN " + teachersTable + " sit" +
            " ON cs.Teacher = sit.TeacherNumber" +
            " LEFT JOIN " + sysinfoTermDates + " td" +
            " ON td.TermCode = cs.TermCode" +
            " LEFT JOIN " + staticTerms + " t" +
            " ON t.TermCode = cs.TermCode" +
            " WHERE sg.StuRefNum  = " + stuRef + " " + term_where + " ORDER BY sg.Courses ;"
        );

        // Grade value definitions. A stored section grade is a LineNumber in this table, and the
        // matching row's Name is what gets exported.
        System.Data.DataTable dt_grade_values = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, RaisedValue, LoweredValue, IsCredit FROM " + gradeValues + ";");

        // Declared outside the loop, so when a row's TermCode cannot be converted, the code from
        // the previous row, or 0 for the first row, is used for the start indicator and grade
        // lookup.
        int courseTermCode = 0;
        /* write each students course records */
        for (int i = 0; i < rows_CR.Rows.Count; i++)
        {
            System.Data.DataRow drNew = dt_student_course.NewRow();

            try
            {
                courseTermCode = Convert.ToInt32(rows_CR.Rows[i]["TermCode"]);
            }
            catch
            {
                // don't worry about it
            }

            drNew["RecordType"] = "CR";
            drNew["GeneralStateID"] = GeneralStateID;
            drNew["SchoolNumber"] = rows_CR.Rows[i]["BuildingNumber"].ToString().PadLeft(4, '0');
            drNew["CourseName"] = rows_CR.Rows[i]["CourseName"].ToString();
            string courseNum = rows_CR.Rows[i]["courseNum"].ToString();
            drNew["CourseNum"] = courseNum;

            // An empty or NULL credit-recovery value counts as false. Any other value goes through
            // Convert.ToBoolean, and the result is written as "1" or "0".
            if (end_year >= 2014)
            {
                string creditRecoveryCourse = rows_CR.Rows[i]["CreditRecoveryCourse"].ToString();

                bool isCreditRecoveryCourse = false;
                if ((creditRecoveryCourse != null) && (creditRecoveryCourse != ""))
                {
                    isCreditRecoveryCourse = Convert.ToBoolean(rows_CR.Rows[i]["CreditRecoveryCourse"]);
                }

                drNew["CreditRecoveryCourse"] = (isCreditRecoveryCourse) ? "1" : "0";
            }

            string courseOrigination = rows_CR.Rows[i]["Origination"].ToString();
            // An origination of "0" is written as "1". Other values pass through unchanged.
            if (courseOrigination == "0")
            {
                courseOrigination = "1";
            }

            drNew["CourseOrigination"] = courseOrigination;

            string courseSced = rows_CR.Rows[i]["ScedCode"].ToString();

            drNew["CommonCourseNumber"] = rows_CR.Rows[i]["CommonCourseNumber"].ToString();

            string accred_progArea = rows_CR.Rows[i]["AccredProgramArea"].ToString();
            Int16 building_num = Convert.ToInt16(rows_CR.Rows[i]["BuildingNumber"]);
            // For certain client and building combinations the program area is forced to "0".
            // Otherwise the stored value is written.
            accred_progArea = this.MassageAccreditationProgramArea(accred_progArea, building_num);
            drNew["AccredProgramArea"] = accred_progArea;

            string sectionId = rows_CR.Rows[i]["SectionID"].ToString();
            drNew["SectionID"] = sectionId;
            try
            {
                // Maps the term code to 0 or 1 through GetSectionStartIndicator. The catch writes
                // "1" if anything fails.
                drNew["StartInd"] = GetSectionStartIndicator(courseTermCode).ToString();
            }
            catch
            {
                drNew["StartInd"] = "1";
            }
            if (end_year >= 2018)
            {
                string sectionStartDate = rows_CR.Rows[i]["SectionStartDate"].ToString();
                drNew["SectionStartDate"] = sectionStartDate;
            }

            string file_folder_num = rows_CR.Rows[i]["FileFolder"].ToString();

            // Keeps only ASCII letters and digits of the teacher's file folder.
            drNew["FileFolderNum"] = MassageStringForAlphanumericCharactersOnly(file_folder_num);

            string institutionProviding = ElsaVo.Courses.PadInstitutionProvidingWithLeadingAndTrailingZeros(rows_CR.Rows[i]["InstitutionProviding"].ToString());
            drNew["InstitutionProviding"] = institutionProviding;

            // The stored weighting is in thousandths and is written with three decimals: 500
            // becomes "0.500", and a NULL, read as 0 through IFNULL, becomes "0.000".
            decimal temp_decimal = Convert.ToDecimal(rows_CR.Rows[i]["FteForSupplementalWeighting"]);
            temp_decimal /= 1000;
            drNew["FteForSupplementalWeighting"] = temp_decimal.ToString("N3");

            drNew["DeliveryMethod"] = rows_CR.Rows[i]["DeliveryMethod"].ToString();

            string termDesc = rows_CR.Rows[i]["TermCodeDescShort"].ToString();
            // From 2021 the exported course number is the user course ID instead of the internal
            // course number. The internal number is still used for all lookups below.
            string courseNumber = courseNum.Trim();
            if (end_year >= 2021)
            {
                courseNumber = rows_CR.Rows[i]["UserCourseID"].ToString();
            }

            courseSced = courseSced.Trim();
            // A SCED code of at least two characters is adjusted for the term when both course and
            // section are present. Shorter codes are written as "0".
            if (courseSced.Length > 1)
            {
                if ((courseNum.Length > 0) && (sectionId.Length > 0)) /* fix sequential grading scheme issue */
                {
                    courseSced = this.Determine_SCED_Code(termDesc, courseSced, Convert.ToInt16(courseNum.Trim()), dt_courses);

                    bool isYearSemesterCourse = false;
                    bool isYearTriCourse = false;
                    if (end_year >= 2021)
                    {
                        isYearSemesterCourse = ElsaVo.Courses.CourseIsYearSem_2021_2022(Convert.ToInt16(courseNum.Trim()), dt_courses);
                        isYearTriCourse = ElsaVo.Courses.CourseIsYearTri_2021_2022(Convert.ToInt16(courseNum.Trim()), dt_courses);
                    }
                    else
                    {
                        isYearSemesterCourse = ElsaVo.Courses.CourseIsYearSem(Convert.ToInt16(courseNum.Trim()), dt_courses);
                        isYearTriCourse = ElsaVo.Courses.CourseIsYearTri(Convert.ToInt16(courseNum.Trim()), dt_courses);
                    }

                    // For a year-long course split into semesters or trimesters, the term letter
                    // is appended: S1 or T1 adds "A", S2 or T2 adds "B", and T3 adds "C".
                    if (isYearTriCourse || isYearSemesterCourse)
                    {
                        courseNumber = this.Determine_Course_Num(termDesc, courseNumber.Trim());
                    }
                }
            }
            else
            {
                courseSced = "0";
            }

            string temp2_str = "";
            string temp_str = "";
            Int16 tempGrade = Convert.ToInt16(rows_CR.Rows[i]["Grade"]);
            // Final grades are looked up only for grades 9 through 12. Other students get an empty
            // SectionFinalGrade.
            if (tempGrade > 8 && tempGrade < 13)
            {
                // The term code picks the grade column: 1 and 17 read the year grade, 2 and 3 the
                // semester grades, 4 to 7 the quarter grades, 8 to 10 the trimester grades and 11
                // to 16 the six-term grades.
                switch (courseTermCode)
                {
                    case 1:
                        temp2_str = rows_CR.Rows[i]["YearGrade"].ToString().Trim();
                        break;
                    case 2:
                        temp2_str = rows_CR.Rows[i]["Sem1Grade"].ToString().Trim();
                        break;
                    case 3:
                        temp2_str = rows_CR.Rows[i]["Sem2Grade"].ToString().Trim();
                        break;
                    case 4:
                        temp2_str = rows_CR.Rows[i]["Qtr1Grade"].ToString().Trim();
                        break;
                    case 5:
                        temp2_str = rows_CR.Rows[i]["Qtr2Grade"].ToString().Trim();
                        break;
                    case 6:
                        temp2_str = rows_CR.Rows[i]["Qtr3Grade"].ToString().Trim();
                        break;
                    case 7:
                        temp2_str = rows_CR.Rows[i]["Qtr4Grade"].ToString().Trim();
                        break;
                    case 8:
                        temp2_str = rows_CR.Rows[i]["Tri1Grade"].ToString().Trim();
                        break;
                    case 9:
                        temp2_str = rows_CR.Rows[i]["Tri2Grade"].ToString().Trim();
                        break;
                    case 10:
                        temp2_str = rows_CR.Rows[i]["Tri3Grade"].ToString().Trim();
                        break;
                    case 11:
                        temp2_str = rows_CR.Rows[i]["Hex1Grade"].ToString().Trim();
                        break;
                    case 12:
                        temp2_str = rows_CR.Rows[i]["Hex2Grade"].ToString().Trim();
                        break;
                    case 13:
                        temp2_str = rows_CR.Rows[i]["Hex3Grade"].ToString().Trim();
                        break;
                    case 14:
                        temp2_str = rows_CR.Rows[i]["Hex4Grade"].ToString().Trim();
                        break;
                    case 15:
                        temp2_str = rows_CR.Rows[i]["Hex5Grade"].ToString().Trim();
                        break;
                    case 16:
                        temp2_str = rows_CR.Rows[i]["Hex6Grade"].ToString().Trim();
                        break;
                    case 17:
                        temp2_str = rows_CR.Rows[i]["YearGrade"].ToString().Trim();
                        break;

                }
                // The stored grade is a LineNumber. For example, a Sem1Grade of "4" selects the
                // grade-value row with LineNumber 4, and that row's Name is exported.
                string SFindCmd = "LineNumber=" + temp2_str;

                System.Data.DataRow[] drFm = dt_grade_values.Select(SFindCmd);
                if (drFm.Length != 0)
                {
                    temp_str = drFm[0]["Name"].ToString().Trim();
                }
            }

            /****  check to see if it is a valid course ****/
            Int16 sectIdNum = 0;
            // An empty section id counts as section 0 for the scheduled-section test.
            if (sectionId.Length > 0)
            {
                sectIdNum = Convert.ToInt16(sectionId);
            }

            // Only sections found in the course-section table are written. ScedCode and the final
            // CourseNum are set here, so a skipped row never reaches the file.
            if (ElsaVo.Courses.SectionIsScheduled(Convert.ToInt16(courseNum), sectIdNum, dt_course_sections))
            {
                drNew["ScedCode"] = courseSced;
                drNew["CourseNum"] = courseNumber;
                if (end_year >= 2015)
                {
                    drNew["SectionFinalGrade"] = temp_str;
                }
                dt_student_course.Rows.Add(drNew);
            }
        }

        return dt_student_course;
    }

    /// <summary>
    /// Maps a term code to a 0 or 1 start indicator. Codes 0, 2, 4, 8, 11 and 12 give 1, and all
    /// other codes, including any above 17, give 0. For example, 2 gives 1 and 3 gives 0.
    /// </summary>
    private int GetSectionStartIndicator(int sect_num)
    {
        int sectionStartMonthDayNumber = 0;
        switch (sect_num)
        {
            case 1:
            case 3:
            case 5:
            case 6:
            case 7:
            case 9:
            case 10:
            case 13:
            case 14:
            case 15:
            case 16:
                sectionStartMonthDayNumber = 0;
                break;
            case 0:
            case 2:
            case 4:
            case 8:
            case 11:
            case 12:
                sectionStartMonthDayNumber = 1;
                break;
            default:
                sectionStartMonthDayNumber = 0;
                break;
        }

        return sectionStartMonthDayNumber;
    }

    /// <summary>
    /// Pads the month and day of a slash-separated date to two digits and keeps whatever follows
    /// the last slash as is. "3/5/yyyy" becomes "03/05/yyyy", and "11/9/yyyy" becomes "11/09/yyyy".
    /// Input of two characters or fewer, including an empty NULL value, returns an empty string.
    /// Longer input must contain slashes.
    /// </summary>
    protected string CheckDate(string temp_date)
    {
        string returnStr = "";
        if (temp_date.Length > 2)
        {
            int first_sl = temp_date.IndexOf('/');
            int last_sl = temp_date.LastIndexOf('/');

            string temp_month = temp_date.Substring(0, first_sl).PadLeft(2, '0');
            string temp_day = temp_date.Substring(first_sl + 1, last_sl - (first_sl + 1)).PadLeft(2, '0');
            returnStr = temp_month + "/" + temp_day + "/" + temp_date.Substring(last_sl + 1);
        }

        return returnStr;
    }

    /// <summary>
    /// Appends the term letter to a course number: T1 and S1 add "A", T2 and S2 add "B", and T3
    /// adds "C". For example, "1234" in S2 becomes "1234B". Other term descriptions leave the
    /// number unchanged.
    /// </summary>
    protected string Determine_Course_Num(string termDesc, string crsNum)
    {
        string returnVal = crsNum;

        switch (termDesc)
        {
            case "T1":
                returnVal += "A";
                break;
            case "T2":
                returnVal += "B";
                break;
            case "T3":
                returnVal += "C";
                break;
            case "S1":
                returnVal += "A";
                break;
            case "S2":
                returnVal += "B";
                break;
        }
        return returnVal;
    }

    /// <summary>
    /// Parses whole-number text, returning 0 when it is not a valid Int32.
    /// </summary>
    protected int My_atol(string in_str)
    {
        int value;
        if(!Int32.TryParse(in_str, out value))
            value = 0;

        return value;
    }

    /// <summary>
    /// Rewrites an 11-character SCED code for one term of a year-long course that is split into
    /// semesters or trimesters. Only codes starting with 0 to 4 are changed. The three digits at
    /// positions 6 to 8 are divided by the number of terms, position 9 becomes the term number and
    /// the last character is kept. Any other input is returned trimmed, with "0" for an empty
    /// result. The input must not be empty.
    /// </summary>
    protected string Determine_SCED_Code(string termDesc, string sced_str, Int16 crsNum, System.Data.DataTable dt_courses)
    {
        int SCED_SIZE = 11;
        int sced_min = 0;
        int sced_term_num = 0;
        string sced_min_str = "";
        string temp_str = "";
        string sced_save = sced_str;
        string tempRetStr = "";
        string sced_ef_ind = "";
        temp_str = sced_str;
        tempRetStr = temp_str.Substring(0, 1);
        if (temp_str.Length == SCED_SIZE)
        {
            if (tempRetStr == "0" || tempRetStr == "1" || tempRetStr == "2" || tempRetStr == "3" || tempRetStr == "4")
            {
                // The last character is carried over unchanged to the end of the rebuilt code.
                sced_ef_ind = temp_str.Substring(10, 1);
                if (sced_str.Length > 7)
                {
                    // Takes characters 6 to 8 as a number. For example, "03001118005" gives 180.
                    // Non-numeric text gives 0 through My_atol.
                    sced_min_str = sced_str.Substring(6, 3);
                    sced_min = My_atol(sced_min_str);
                }

                bool isYearSemesterCourse = false;
                bool isYearTriCourse = false;
                // The course-type test depends on the year kept in ViewState, which matches the
                // split used by the caller for 2021 and later.
                if (school_year_as_of_fall >= 2021)
                {
                    isYearSemesterCourse = ElsaVo.Courses.CourseIsYearSem_2021_2022(crsNum, dt_courses);
                    isYearTriCourse = ElsaVo.Courses.CourseIsYearTri_2021_2022(crsNum, dt_courses);
                }
                else
                {
                    isYearSemesterCourse = ElsaVo.Courses.CourseIsYearSem(crsNum, dt_courses);
                    isYearTriCourse = ElsaVo.Courses.CourseIsYearTri(crsNum, dt_courses);
                }

                //    TRIMESTER_CHOICE
                if (isYearTriCourse)
                {
                    // Integer division: 180 becomes 60 per trimester, and 181 would also become
                    // 60. T1 to T3 set term numbers 1 to 3, and any other description leaves 0.
                    sced_min = sced_min / 3;

                    if (termDesc == "T1")
                        sced_term_num = 1;
                    if (termDesc == "T2")
                        sced_term_num = 2;
                    if (termDesc == "T3")
                        sced_term_num = 3;
                }
                else if (isYearSemesterCourse)//    SEMESTER_CHOICE  */
                {
                    // For semesters, 180 becomes 90 per term, and S1 or S2 sets term number 1 or
                    // 2.
                    sced_min = sced_min / 2;
                    if (termDesc == "S1") //SEMESTER ONE
                        sced_term_num = 1;
                    if (termDesc == "S2") //SEMESTER TWO
                        sced_term_num = 2;
                }

                if (isYearSemesterCourse || isYearTriCourse)
                {
                    // Rebuilds the code. For example, "03001118005" in S2 becomes "030011" + "090"
                    // + "2" + "5", giving "03001109025". The number is padded to three digits, so
                    // the length stays 11.
                    tempRetStr = sced_save.Substring(0, 6) +
                        (sced_min).ToString().PadLeft(3, '0') +
                        sced_term_num.ToString() +
                        sced_ef_ind;
                }
                else
                {
                    tempRetStr = temp_str;
                }
            }
            else
            {
                tempRetStr = temp_str;
            }
        }
        else
        {
            tempRetStr = temp_str;
        }

        // An empty result is written as "0".
        tempRetStr = tempRetStr.Trim();
        if (tempRetStr.Length < 1)
        {
            tempRetStr = "0";
        }
        return tempRetStr;
    }

    /// <summary>
    /// Formats an accountable district as eight characters. A value below 9999 is padded to four
    /// digits on the left and then with zeros on the right, so "57" becomes "0057" and then
    /// "00570000". Larger values are only padded left to eight, so "123456" becomes "00123456".
    /// Blank input gives an empty string, and non-numeric input throws in Convert.ToInt32.
    /// </summary>
    protected string PadAccountableDistrictWithLeadingAndTrailingZeros(string in_string)
    {
        string ret_string = "";

        if (in_string.Trim() != "")
        {
            if (Convert.ToInt32(in_string) < 9999) //arbitrary upper threshold
            {
                ret_string = in_string.PadLeft(4, '0');
                ret_string = ret_string.PadRight(8, '0');
            }
            else //passed in strings that were longer than 4 characters
            {
                ret_string = in_string.PadLeft(8, '0');
            }
        }

        return ret_string;
    }

    /// <summary>
    /// A number of districts out there are not supposed to update the accred_progArea field and were updating it by accident
    /// so we undo that here.
    /// </summary>
    /// <param name="accred_prog_area_in"></param>
    /// <param name="building_num"></param>
    /// <returns></returns>
    protected string MassageAccreditationProgramArea(string accred_prog_area_in, Int16 building_num)
    {
        // The client number and the building together decide whether the program area is replaced
        // with "0". Each listed client has exactly one building where this applies, and every
        // other pair returns the input unchanged.
        switch (ZENRETIXLicense.Lic_Specs.GetClientNumAsLong())
        {
            case 1059:
            case 1110:
            case 1142:
            case 1273:
            case 1349:
            case 1418:
            case 1439:
            case 1609:
            case 1611:
            case 1615:
            case 1743:
            case 1760:
            case 1785:
            case 1858:
                if (building_num == 209)
                {
                    accred_prog_area_in = "0";
                }
                break;
            case 2647:
                if (building_num == 250)
                {
                    accred_prog_area_in = "0";
                }
                break;
            case 1163:
            case 1866:
                if (building_num == 409)
                {
                    accred_prog_area_in = "0";
                }
                break;
            case 2595:
                if (building_num == 8103)
                {
                    accred_prog_area_in = "0";
                }
                break;
            default:
                //do nothing to accred_prog_area_in
                break;
        }
        return accred_prog_area_in;
    }

    /// <summary>
    /// Reports whether dt_courses has a row for this course and section with an ExamGrade above 0.
    /// An empty section number is tested as section 0. The table passed in must have Courses,
    /// Sections and ExamGrade columns for the filter to evaluate.
    /// </summary>
    protected bool IsValidCourse(System.Data.DataTable dt_courses, string courseNumber, string secionNumber)
    {
        bool ret = false;
        string section_no = "0";
        if (secionNumber.Length > 0)
        {
            section_no = secionNumber;
        }

        /**** check to see if it is a valid course ****/
        if (dt_courses.Select("Courses = " + courseNumber +
                            " AND Sections = " + section_no +
                            " AND ExamGrade > 0").Length != 0)
        {
            ret = true;
        }

        return ret;
    }

    /// <summary>
    /// Builds EP enrollment records for one student, one per enrollment history sequence.
    /// Attendance for each is computed between its entry and exit day numbers from the student's
    /// share of the preloaded day detail and totals. Column presence follows end_year and must
    /// match the assignments in the row loop.
    /// </summary>
    protected System.Data.DataTable LoadActiveStudentEnrollment(string selected, System.Data.DataTable dt_massaged_student_att_detail, System.Data.DataTable dt_student_att_totals_buffer, string GeneralStateID, string stuRef)
    {
        var studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        var detailsTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        var sysschoolTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        var lastLocationTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

        System.Data.DataTable dt_student_schedule = new DataTable();
        DataColumn dc;

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RecordType";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GeneralStateID";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SchoolNumber";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EntryDate";
        dt_student_schedule.Columns.Add(dc);
        Int16 end_year = Convert.ToInt16(Session["schoolSpecsYear"]);
        // EntryType starts in 2013, and IsJuniorSeniorRule and IepLevel start in 2014.
        // SchoolOfOrigin exists only in 2017 and 2018, DaysUnexcused only before 2017 and
        // TuitionedOutAccountableSchool from 2019.
        if (end_year >= 2013)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EntryType";
            dt_student_schedule.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EntryCode";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CpiDualEnrollment";
        dt_student_schedule.Columns.Add(dc);
        if (end_year >= 2014)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IsJuniorSeniorRule";
            dt_student_schedule.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FTE";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DaysEnrolled";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DaysPresent";
        dt_student_schedule.Columns.Add(dc);
        if (end_year < 2017)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DaysUnexcused";
            dt_student_schedule.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ResidentDistrict";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ResidentCounty";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AccountableDistrict";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "NonPublicSchoolNumber";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FosterCare";
        dt_student_schedule.Columns.Add(dc);
        if (end_year >= 2017 && end_year < 2019)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "SchoolOfOrigin";
            dt_student_schedule.Columns.Add(dc);
        }
        if (end_year >= 2014)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IepLevel";
            dt_student_schedule.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ServiceProviderOrFacility";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ServiceOrFacilityType";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ExitDate";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ExitCode";
        dt_student_schedule.Columns.Add(dc);
        if (end_year >= 2019)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "TuitionedOutAccountableSchool";
            dt_student_schedule.Columns.Add(dc);
        }
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ReceivedEducationalService";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DestinationCode";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DestinationLocation";
        dt_student_schedule.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SequenceID";
        dt_student_schedule.Columns.Add(dc);

        // For two specific client numbers, only enrollment rows marked IncludeInSRI are exported.
        // All other clients get every enrollment row.
        string includeInSriColumn = "";
        int dbClientNum = Lic_Specs.GetClientNumAsLong();
        const int SRI_ONLY_CLIENT_NUM_1 = 1494;
        const int SRI_ONLY_CLIENT_NUM_2 = 555;
        if (dbClientNum == SRI_ONLY_CLIENT_NUM_1 || dbClientNum == SRI_ONLY_CLIENT_NUM_2)
        {
            includeInSriColumn = " AND e.IncludeInSRI=1 ";
        }

        // GROUP BY SequenceID keeps one row per enrollment sequence. The school-data join matches
        // the student's grade level, so YearCapture is that grade's end-of-year day, and
        // LastLocation comes from the last-location table.
        var query = "SELECT DISTINCT" +
            " s.BuildingNumber, " +
            " e.StuRefNum," +
            " e.SequenceID," +
            " e.IncludeInSRI," +
            " e.ReceivedEducationalService," +
            " e.TuitionedOutAccountableSchool," +
            " e.ResidentDistrict," +
            " e.ResidentCounty," +
            " e.FTE," +
            " e.EntryCode," +
            " e.EntryType," +
            " e.ExitCode," +
            " e.EntryDate," +
            " e.ExitDate," +
            " e.DestinationLocation," +
            " e.DestinationCode," +
            " e.FosterCare," +
            " e.SchoolOfOrigin," +
            " e.IepLevel," +
            " e.CpiDualEnrollment," +
            " e.IsJuniorSeniorRule," +
            " e.ServiceOrFacilityType," +
            " e.ServiceProviderOrFacility," +
            " e.AccountableDistrict," +
            " e.NonPublicSchoolNumber," +
            " s.Grade," +
            " sd.YearCapture," +
            " s.IsMember," +
            " ll.LastLocation," +
            " CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
            " FROM " + detailsTable + " e" +
            " LEFT JOIN " + studentTable + " s" +
            " ON s.StuRefNum = e.StuRefNum" +
            " LEFT JOIN " + sysschoolTable + " sd" +
            " ON s.Grade = sd.GradeLevel" +
            " LEFT JOIN " + lastLocationTable + " ll" +
            " ON e.StuRefNum = ll.StuRefNum" +
            " WHERE e.StuRefNum = " + stuRef + includeInSriColumn + " GROUP BY e.SequenceID;";

        var rows = DataAccess.RunSqlQuerywithDataTable(query);

        /* build member var stu_att_detail for every day given by selected SCHOOL attendance is only total for selected students */
        string filter_str = "StuRefNum = " + stuRef;
        // Copies only this student's day rows, sorted by DayNumber, into a table with the same
        // columns. The backward scan below relies on that order.
        System.Data.DataTable stu_att_detail_for_stu = new System.Data.DataTable();
        stu_att_detail_for_stu = dt_massaged_student_att_detail.Clone();
        System.Data.DataRow[] dr_tt_raw = dt_massaged_student_att_detail.Select(filter_str, "DayNumber");
        for (int i = 0; i < dr_tt_raw.Length; i++)
        {
            stu_att_detail_for_stu.ImportRow(dr_tt_raw[i]);
        }
        // This student's row from the totals buffer, in a table with the same columns, for
        // EASIER_CalcAttendance.
        System.Data.DataTable stu_att_tot_buf = new System.Data.DataTable();
        stu_att_tot_buf = dt_student_att_totals_buffer.Clone();
        System.Data.DataRow[] dr_temp_buf = dt_student_att_totals_buffer.Select(filter_str);
        for (int i = 0; i < dr_temp_buf.Length; i++)
        {
            stu_att_tot_buf.ImportRow(dr_temp_buf[i]);
        }

        /* write each students schedule records */
        for (int i = 0; i < rows.Rows.Count; i++)
        {
            // LastLocation may be a number, NULL or empty. Only "0" and empty count as no location
            // in the membership test below.
            string studentLastLocation = rows.Rows[i]["LastLocation"].ToString(); // get LastLocation value (can be int, null or empty string)
            // The capture day is always read from the first enrollment row, so every sequence of
            // the student uses the same end-of-year day.
            int capture_day_num = Convert.ToInt32(rows.Rows[0]["YearCapture"]);

            // CheckDate pads the month and day before the calendar lookup. An empty entry date
            // leaves day 0.
            string studEntryDateString = rows.Rows[i]["EntryDate"].ToString();
            studEntryDateString = CheckDate(studEntryDateString);
            int studEntryDayNum = 0;
            if (studEntryDateString.Length > 0)
            {
                studEntryDayNum = GetDayNumForEntryDate(studEntryDateString);
            }

            string studExitDateString = rows.Rows[i]["ExitDate"].ToString();
            int studExitDayNum = GetDayNumForExitDate(studExitDateString, capture_day_num);

            // Attendance is computed by default. For a student no longer a member, with a last
            // location and exactly one enrollment row, the scan below decides whether to compute
            // it.
            bool writeRecordsFlag = true;
            if (!Convert.ToBoolean(rows.Rows[i]["IsMember"])) //IF IsMember is false, we determine if we're going to write records or not
            {
                if (studentLastLocation != "0" && studentLastLocation != "" && rows.Select(filter_str).Length == 1)
                {
                    string droppedStatus = "0";
                    // Walks backward from the latest day to the most recent day where the morning
                    // or afternoon code is below 5 and takes that day's DropCode. If no day
                    // qualifies, droppedStatus stays "0".
                    for (int reverseDateCount = stu_att_detail_for_stu.Rows.Count - 1; reverseDateCount >= 0; reverseDateCount--)
                    {
                        int AMcode = Convert.ToInt16(stu_att_detail_for_stu.Rows[reverseDateCount]["AMcode"]);
                        int PMcode = Convert.ToInt16(stu_att_detail_for_stu.Rows[reverseDateCount]["PMcode"]);
                        if (AMcode < 5 || PMcode < 5)
                        {
                            droppedStatus = stu_att_detail_for_stu.Rows[reverseDateCount]["DropCode"].ToString();
                            break;
                        }
                    }
                    // No drop code on that day, or none found, means attendance is not computed,
                    // and the record gets zero counts.
                    if (droppedStatus == "" || droppedStatus == "0")
                    {
                        writeRecordsFlag = false;
                    }
                }
            }

            // The record is added whether or not attendance was computed. Only the three day-count
            // fields differ.
            System.Data.DataRow new_dr = dt_student_schedule.NewRow();
            if (writeRecordsFlag)
            {
                double daysPresentAfterValuationNum = 0.0;
                double daysPresentBeforeValuationNum = 0.0;
                string totalAttendance = "0";

                // Attendance for this enrollment's day range. The first result row supplies the
                // absent total, present total and unexcused absences.
                System.Data.DataTable studAttDatesByDayNum = Attendance_thread_safe.EASIER_CalcAttendance(stu_att_detail_for_stu, stu_att_tot_buf, studEntryDayNum, studExitDayNum);
                if (studAttDatesByDayNum.Rows.Count > 0)
                {
                    double missedNum = Convert.ToDouble(studAttDatesByDayNum.Rows[0]["AbsT"]);
                    daysPresentAfterValuationNum = Convert.ToDouble(studAttDatesByDayNum.Rows[0]["PresT"]);
                    double tempTotal = missedNum + daysPresentAfterValuationNum;
                    
                    // Days enrolled are absences plus presence. Before 2017 the default number
                    // format is used, so 170 + 5.5 gives "175.5"; from 2017 two decimals are used,
                    // giving "175.50".
                    if (end_year < 2017)
                    {
                        totalAttendance = tempTotal.ToString();
                    }
                    else
                    {
                        totalAttendance = tempTotal.ToString("F2");
                    }
                    // Convert.ToInt32 rounds to the nearest even number, so 2.5 unexcused days
                    // become 2 and 3.5 become 4. Despite its name, the variable holds AbsU.
                    daysPresentBeforeValuationNum = Convert.ToInt32(studAttDatesByDayNum.Rows[0]["AbsU"]);
                }

                new_dr["DaysEnrolled"] = totalAttendance;

                if (end_year < 2017)
                {
                    new_dr["DaysPresent"] = daysPresentAfterValuationNum.ToString("F1");
                }
                else
                {
                    new_dr["DaysPresent"] = daysPresentAfterValuationNum.ToString("F2");
                }

                if (end_year < 2017)
                {
                    new_dr["DaysUnexcused"] = daysPresentBeforeValuationNum.ToString();
                }
            }
            else
            {
                // Not computed: zero counts in the year's format, and DaysUnexcused is included
                // only before 2017.
                if (end_year < 2017)
                {
                    new_dr["DaysEnrolled"] = "0";
                    new_dr["DaysPresent"] = "0.0";
                    new_dr["DaysUnexcused"] = "0";
                }
                else
                {
                    new_dr["DaysEnrolled"] = "0.00";
                    new_dr["DaysPresent"] = "0.00";
                }
            }

            // The file's sequence numbers start one lower than the stored ones: "3" becomes "2". A
            // value that cannot be converted is written unchanged.
            string my_seq = rows.Rows[i]["SequenceID"].ToString();
            try
            {
                my_seq = (Convert.ToInt32(my_seq) - 1).ToString();
            }
            catch
            {
            }

            new_dr["SequenceID"] = my_seq;

            string my_fte = "0.00";
            // FTE is stored in hundredths: 100 becomes "1.00" and 50 becomes "0.50". A NULL or bad
            // value throws in the conversion and keeps "0.00".
            try
            {
                my_fte = (Convert.ToDouble(rows.Rows[i]["FTE"]) / 100).ToString("F2").PadLeft(4, '0');
            }
            catch
            {
            }

            new_dr["FTE"] = my_fte;
            new_dr["RecordType"] = "EP";
            // State IDs in EP records are padded to ten digits, the same length the checks
            // require, and an empty ID stays empty.
            if (GeneralStateID.Length > 0)
            {
                GeneralStateID = GeneralStateID.PadLeft(10, '0');
            }
            new_dr["GeneralStateID"] = GeneralStateID;
            new_dr["SchoolNumber"] = rows.Rows[i]["BuildingNumber"].ToString().PadLeft(4, '0');
            new_dr["EntryDate"] = CheckDate(rows.Rows[i]["EntryDate"].ToString());
            new_dr["EntryCode"] = rows.Rows[i]["EntryCode"].ToString();
            if (end_year >= 2013)
            {
                new_dr["EntryType"] = rows.Rows[i]["EntryType"].ToString();
            }
            new_dr["CpiDualEnrollment"] = rows.Rows[i]["CpiDualEnrollment"].ToString();
            if (end_year >= 2014)
            {
                // The stored flag is written as "1" or "0". Convert.ToBoolean needs a non-NULL
                // value here.
                bool temp = Convert.ToBoolean(rows.Rows[i]["IsJuniorSeniorRule"]);
                new_dr["IsJuniorSeniorRule"] = (temp) ? "1" : "0";
            }
            // Resident district is padded to four digits and county to two: "7" becomes "0007" and
            // "07".
            new_dr["ResidentDistrict"] = rows.Rows[i]["ResidentDistrict"].ToString().PadLeft(4, '0');
            new_dr["ResidentCounty"] = rows.Rows[i]["ResidentCounty"].ToString().PadLeft(2, '0');

            // A non-empty accountable district is formatted to eight characters and cut to eight
            // if longer. An empty one is written empty.
            string my_distrct = rows.Rows[i]["AccountableDistrict"].ToString();
            string my_district = "";
            if (my_distrct.Length > 0)
            {
                my_district = PadAccountableDistrictWithLeadingAndTrailingZeros(my_distrct);

                if (my_district.Length > 8)
                {
                    my_district = my_district.Substring(0, 8);
                }
            }
            new_dr["AccountableDistrict"] = my_district;

            // Values longer than eight characters are cut to their first eight.
            string my_nonpublic = rows.Rows[i]["NonPublicSchoolNumber"].ToString();
            my_nonpublic.PadLeft(8, '0');
            if (my_nonpublic.Length > 8)
            {
                my_nonpublic = my_nonpublic.Substring(0, 8);
            }

            new_dr["NonPublicSchoolNumber"] = my_nonpublic;
            new_dr["FosterCare"] = rows.Rows[i]["FosterCare"].ToString();

            if (end_year >= 2017 && end_year < 2019)
            {
                new_dr["SchoolOfOrigin"] = rows.Rows[i]["SchoolOfOrigin"].ToString();
            }
            if (end_year >= 2014)
            {
                new_dr["IepLevel"] = rows.Rows[i]["IepLevel"].ToString();
            }

            string my_progfacility = rows.Rows[i]["ServiceProviderOrFacility"].ToString();
            if (my_progfacility.Length > 0)
            {
                my_progfacility.PadLeft(8, '0');
            }

            new_dr["ServiceProviderOrFacility"] = my_progfacility;
            new_dr["ServiceOrFacilityType"] = rows.Rows[i]["ServiceOrFacilityType"].ToString();
            new_dr["ExitDate"] = CheckDate(rows.Rows[i]["ExitDate"].ToString());
            string tempExitCode = rows.Rows[i]["ExitCode"].ToString().Trim();

            // An exit code of "0" is written as an empty field.
            if (tempExitCode != "0")
            {
                new_dr["ExitCode"] = tempExitCode;
            }
            else
            {
                new_dr["ExitCode"] = "";
            }
            
            new_dr["ReceivedEducationalService"] = rows.Rows[i]["ReceivedEducationalService"].ToString();
            if (end_year >= 2019)
            {
                // Only an exit with code "3" writes the tuitioned-out school, padded to four
                // digits. Otherwise the field stays empty.
                if (tempExitCode == "3")
                {
                    new_dr["TuitionedOutAccountableSchool"] = rows.Rows[i]["TuitionedOutAccountableSchool"].ToString().PadLeft(4, '0'); ;
                }
            }
            new_dr["DestinationCode"] = rows.Rows[i]["DestinationCode"].ToString();

            string tempDestinationLocation = rows.Rows[i]["DestinationLocation"].ToString();
            // Four- and eight-character locations are right-padded to eight, so "1234" becomes
            // "12340000". Other lengths are written unchanged.
            if (tempDestinationLocation.Length == 4 || tempDestinationLocation.Length == 8)
            {
                tempDestinationLocation = tempDestinationLocation.PadRight(8, '0');
                if (tempDestinationLocation.Length > 8)
                {
                    tempDestinationLocation = tempDestinationLocation.Substring(0, 8);
                }
            }
            new_dr["DestinationLocation"] = tempDestinationLocation;
            dt_student_schedule.Rows.Add(new_dr);
        }

        return dt_student_schedule;
    }

    /// <summary>
    /// Returns the DayNumber of the calendar row whose DayDate equals the given date, or -1 when no
    /// row matches. The input must be a date Convert.ToDateTime can parse, because that call sits
    /// outside the try.
    /// </summary>
    protected int getDayNumber(string in_date_string)
    {
        int ret_dayNum = -1;
        DateTime studEntryDate = Convert.ToDateTime(in_date_string);
        // Both sides are rewritten as unpadded month/day/year text, so "03/05/yyyy" and
        // "yyyy-03-05" compare equal to a calendar date of the same day.
        in_date_string = studEntryDate.Month.ToString() + "/" + studEntryDate.Day.ToString() + "/" + studEntryDate.Year.ToString();
        string tempDateString = "1/1/01";
        DateTime tempDate = Convert.ToDateTime(tempDateString);

        /* loop until find match */
        try
        {
            // A linear scan; the first match wins. An error reading a row ends the scan inside the
            // catch and returns -1 unless a match was already found.
            foreach (System.Data.DataRow day in dt_days.Rows)
            {
                tempDate = Convert.ToDateTime(day["DayDate"]);
                tempDateString = tempDate.Month.ToString() + "/" + tempDate.Day.ToString() + "/" + tempDate.Year.ToString();
                if (in_date_string == tempDateString)
                {
                    ret_dayNum = Convert.ToInt32(day["DayNumber"]);
                    break;
                }
            }
        }
        catch
        {
            //no date in db
        }

        return ret_dayNum;
    }

    /// <summary>
    /// Reads the building's school-data lines and returns them with renamed columns. Its caller,
    /// Create_File, uses only the first row's YR_CAPTURE. For the first seven rows GRADE comes from
    /// the kindergarten-groups table, and after that from GradeLevel.
    /// </summary>
    protected System.Data.DataTable LoadSchoolData()
    {
        var schoolSpecific = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        var kindergarten = "static_kindergartengroups";
        var query = "SELECT " +
            "s.LineNumber," +
            " s.GradeLevel," +
            " s.SchoolGradeData01," +
            " s.SchoolGradeData02," +
            " s.SchoolGradeData03," +
            " s.SchoolGradeData04," +
            " s.SchoolGradeData05," +
            " s.BuildingNumber," +
            " s.KindergartenIndicator," +
            " s.TitleOne," +
            " s.YearCapture" +
            " FROM " + schoolSpecific + " s;";

        var query2 = "SELECT * FROM " + kindergarten + " ;";

        System.Data.DataTable dt_result1 = new DataTable();
        dt_result1 = DataAccess.RunSqlQuerywithDataTable(query);
        System.Data.DataTable dt_result2 = DataAccess.RunSqlQuerywithDataTable(query2);

        System.Data.DataTable dt_ret = new DataTable();
        DataColumn dc;
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LINE_NUMB";
        dt_ret.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GRADE";
        dt_ret.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "KGDN_LIT";
        dt_ret.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "KDGN_ASSES_TYPE";
        dt_ret.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DAYS_SESS";
        dt_ret.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "NON_INST";
        dt_ret.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DAY_LEN";
        dt_ret.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SCH_NUM";
        dt_ret.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "TITLE_1";
        dt_ret.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "KG_IND";
        dt_ret.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "YR_CAPTURE";
        dt_ret.Columns.Add(dc);

        // dt_ret only defines the columns; the rows are built on this clone.
        System.Data.DataTable dt_ret_clone = dt_ret.Clone();

        int maxRows = dt_result1.Rows.Count;
        for (int i = 0; i < maxRows; i++)
        {
            dt_ret_clone.Rows.Add(dt_ret_clone.NewRow());
            dt_ret_clone.Rows[i]["LINE_NUMB"] = Convert.ToString(dt_result1.Rows[i]["LineNumber"]);
            // Rows 0 to 6 take GRADE from the second column of the kindergarten-groups row at the
            // same index, so that table must have a row for each of those indexes.
            if (i < 7) // only account for single grades
            {
                dt_ret_clone.Rows[i]["GRADE"] = Convert.ToString(dt_result2.Rows[i][1]);
                dt_ret_clone.Rows[i]["YR_CAPTURE"] = Convert.ToString(dt_result1.Rows[i]["YearCapture"]);
            }
            else //group grades
            {
                dt_ret_clone.Rows[i]["GRADE"] = Convert.ToString(dt_result1.Rows[i]["GradeLevel"]);
            }


            dt_ret_clone.Rows[i]["KGDN_LIT"] = Convert.ToString(dt_result1.Rows[i]["SchoolGradeData01"]);
            dt_ret_clone.Rows[i]["KDGN_ASSES_TYPE"] = Convert.ToString(dt_result1.Rows[i]["SchoolGradeData02"]);
            dt_ret_clone.Rows[i]["DAYS_SESS"] = Convert.ToString(dt_result1.Rows[i]["SchoolGradeData03"]);
            dt_ret_clone.Rows[i]["NON_INST"] = Convert.ToString(dt_result1.Rows[i]["SchoolGradeData04"]);
            dt_ret_clone.Rows[i]["DAY_LEN"] = Convert.ToString(dt_result1.Rows[i]["SchoolGradeData05"]);
            dt_ret_clone.Rows[i]["SCH_NUM"] = Convert.ToString(dt_result1.Rows[i]["BuildingNumber"]);
            dt_ret_clone.Rows[i]["TITLE_1"] = Convert.ToString(dt_result1.Rows[i]["TitleOne"]);
            dt_ret_clone.Rows[i]["KG_IND"] = Convert.ToString(dt_result1.Rows[i]["KindergartenIndicator"]);
            dt_ret_clone.Rows[i]["YR_CAPTURE"] = Convert.ToString(dt_result1.Rows[i]["YearCapture"]);
        }

        return dt_ret_clone;
    }

    /// <summary>
    /// For a student in grade 0, reads the school-data line named by the student's
    /// KindergartenGroup. It sets the student row's Grade to "PK" or "KG" and fills the literacy
    /// level and up to three subtest scores. It returns that line's first grade-data setting, which
    /// LoadActiveStudent uses to choose its preschool or kindergarten branch, or an empty string
    /// otherwise.
    /// </summary>
    protected string setKGGradeInfo(System.Data.DataRow dr)
    {
        var schoolSpecific = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        var gradeValue = "Static_GradeLevelPlacementCodes_IA";
        var kgLitSubAssessment = "Static_KindergartenLiteracySubtestIDs";
        var kgAssessment = "static_KindergartenLiteracyAssessments_ia";
        var testScore = "TestScores";
        Int16 year = Convert.ToInt16(Session["schoolSpecsYear"]);

        string grade = dr["Grade"].ToString();
        string kindergartenGroup = dr["KindergartenGroup"].ToString();
        string schoolGradeData01 = ""; // prior to 2016-2017 school year this was used for KG Lit values

        if (grade == "0") //KG
        {
            // Joins the group's line to the placement codes on its first setting and to the
            // literacy assessment, valid for the year, named by its second setting. The assessment
            // brings its subtest ids with it.
            var query3 = "Select s.LineNumber," +
                " s.GradeLevel," +
                " s.SchoolGradeData01," +
                " s.SchoolGradeData02," +
                " s.YearCapture," +
                " sg.GradeID," +
                " ka.AssessmentStateCode," +
                " kt.AssessmentSubTest1," +
                " kt.AssessmentSubTest2," +
                " kt.AssessmentSubTest3" +
                " FROM " + schoolSpecific + " s" +
                " LEFT JOIN " + gradeValue + " sg" +
                " ON sg.GradeCode = s.SchoolGradeData01" +
                " LEFT JOIN " + kgAssessment + " ka" +
                " ON ka.AssessmentStateID = s.SchoolGradeData02" +
                " AND (ka.StartYearAsOfFall IS NULL OR ka.StartYearAsOfFall <= " + year.ToString() + ")" +
                " AND (ka.EndYearAsOfFall IS NULL OR ka.EndYearAsOfFall >= " + year.ToString() + ")" +
                " LEFT JOIN " + kgLitSubAssessment + " kt" +
                " ON ka.AssessmentStateCode = kt.AssessmentStateCode" +
                " WHERE s.LineNumber = " + kindergartenGroup + ";";

            DataTable groups = DataAccess.RunSqlQuerywithDataTable(query3);

            if (groups.Rows.Count > 0)
            {
                string stuRef = dr["StuRefNum"].ToString();
                string myGrade = groups.Rows[0]["GradeLevel"].ToString();
                schoolGradeData01 = groups.Rows[0]["SchoolGradeData01"].ToString();
                string schoolGradeData02 = groups.Rows[0]["SchoolGradeData02"].ToString();

                // The line's grade level must be "0" for the grade to be rewritten. Its first
                // setting then decides between PK, for the PRESCHOOL value, and KG, for anything
                // else.
                if (myGrade == "0")
                {
                    if (schoolGradeData01.Length > 1 || schoolGradeData01 != null)
                    {
                        if (schoolGradeData01 == PRESCHOOL)
                        {
                            grade = PK;
                        }
                        else
                        {
                            grade = "KG";
                        }
                    }

                    // Written back into the caller's source row. LoadActiveStudent reads the new
                    // value right after this call, and the query's text cast of Grade lets a
                    // string be stored there.
                    dr["Grade"] = grade;
                }

                // Any line except a grade-0 preschool line gets the group's assessment id as its
                // literacy level, plus test scores. A preschool line is marked "99" with no
                // scores.
                if (myGrade != "0" || schoolGradeData01 != "1")
                {
                    dr["KindergartenLit"] = schoolGradeData02;

                    string myTestID_1 = groups.Rows[0]["AssessmentSubTest1"].ToString();
                    string myTestID_2 = groups.Rows[0]["AssessmentSubTest2"].ToString();
                    string myTestID_3 = groups.Rows[0]["AssessmentSubTest3"].ToString();

                    string stuRefNumWhereClause_1 = "";
                    string stuRefNumWhereClause_2 = "";
                    string stuRefNumWhereClause_3 = "";
                    string tempIDList = "";

                    // Builds a comma list of the subtest ids that are present and a TestID filter
                    // for each, so one query returns all of the student's scores.
                    if (myTestID_1.Length > 0)
                    {
                        tempIDList = myTestID_1;
                        stuRefNumWhereClause_1 = "TestID = " + myTestID_1;
                    }

                    if (myTestID_2.Length > 0)
                    {
                        stuRefNumWhereClause_2 = "TestID = " + myTestID_2;
                        if (tempIDList.Length > 2)
                        {
                            tempIDList = tempIDList + "," + myTestID_2;
                        }
                        else
                        {
                            tempIDList = myTestID_2;
                        }
                    }

                    if (myTestID_3.Length > 0)
                    {
                        stuRefNumWhereClause_3 = "TestID = " + myTestID_3;
                        if (tempIDList.Length > 2)
                        {
                            tempIDList = tempIDList + "," + myTestID_3;
                        }
                        else
                        {
                            tempIDList = myTestID_3;
                        }
                    }

                    if (tempIDList.Length > 1)
                    {
                        // The student's scores for the listed subtests. Each score below is the
                        // first matching row's Score, trimmed.
                        var query4 = "SELECT * FROM " + testScore + " WHERE StuRefNum = " + stuRef + " AND TestID IN (" + tempIDList + ");";
                        DataTable TestScores = DataAccess.RunSqlQuerywithDataTable(query4);

                        DataRow[] kindergarten_student_score = null;
                        string score = "";

                        if (myTestID_1.Length > 0)
                        {
                            kindergarten_student_score = TestScores.Select(stuRefNumWhereClause_1);
                            if (kindergarten_student_score.Length != 0)
                            {
                                score = kindergarten_student_score[0]["Score"].ToString();
                                dr["KindergartenLit_score1"] = score.Trim();
                            }
                        }

                        if (myTestID_2.Length > 0)
                        {
                            kindergarten_student_score = TestScores.Select(stuRefNumWhereClause_2);
                            if (kindergarten_student_score.Length != 0)
                            {
                                score = kindergarten_student_score[0]["Score"].ToString();
                                dr["KindergartenLit_score2"] = score.Trim();
                            }
                        }

                        if (myTestID_3.Length > 0)
                        {
                            kindergarten_student_score = TestScores.Select(stuRefNumWhereClause_3);
                            if (kindergarten_student_score.Length != 0)
                            {
                                score = kindergarten_student_score[0]["Score"].ToString();
                                dr["KindergartenLit_score3"] = score.Trim();
                            }
                        }
                    }        
                }
                else
                {
                    dr["KindergartenLit"] = "99";
                    dr["KindergartenLit_score1"] = null;
                    dr["KindergartenLit_score2"] = null;
                    dr["KindergartenLit_score3"] = null;
                }
            }
        }    

        return schoolGradeData01; 
    }

    /// <summary>
    /// Returns one row per grade among this building's students flagged for state reporting,
    /// ordered by grade, with the name fields of one student in that grade.
    /// </summary>
    protected System.Data.DataTable GradesInSchool()
    {
        var students = SqlTableDefinitions.GetAYearTablename("Students");
        var myBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.Grade , s.BuildingNumber , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.Grade AS SGRADE " +
            " FROM " + students + " s " +
            " WHERE s.DbBuildingNumber = " + myBuildingNumber + " " +
            " AND s.IsIncludeInStateReporting = 1 " +
            " GROUP BY s.Grade ORDER BY s.Grade ;");
    }

    /// <summary>
    /// Translates a stored choice: "1" gives "0", "2" gives "1" and any other value, including
    /// empty, gives "99".
    /// </summary>
    protected string return99_0_1(string inputType)
    {
        string retValue = "99";
        if (inputType == "1")//No
            retValue = "0";

        if (inputType == "2")//Yes
            retValue = "1";

        return retValue;
    }



    /// <summary>
    /// Builds the single SD record for one student row of the student query and adds it to
    /// dt_student. Stored values are translated into file codes, and most values that do not apply
    /// become "99" or empty. Every assignment uses the same end_year test that decided whether
    /// Create_File added the column.
    /// </summary>
    protected void LoadActiveStudent(System.Data.DataRow dr_temp, System.Data.DataTable dt_student)
    {
        string my_buildingnum = Convert.ToString(dr_temp["BuildingNumber"]);
        Int16 end_year = Convert.ToInt16(Session["schoolSpecsYear"]);

        System.Data.DataRow dr = dt_student.NewRow();
        // LunchStatus feeds the free and reduced lunch flags below: "F" sets free, "R" sets
        // reduced, and anything else leaves both "0".
        string tempLunch = Convert.ToString(dr_temp["LunchStatus"]);

        string generalstateID = Convert.ToString(dr_temp["GeneralStateID"]);
        string schlnum = my_buildingnum.PadLeft(4, '0');
        string studentID = Convert.ToString(dr_temp["StudentID"]);
        string firstName = Convert.ToString(dr_temp["FirstName"]);
        string lastName = Convert.ToString(dr_temp["LastName"]);
        string dob = dr_temp["DateOfBirth"].ToString();
        dob = CheckDate(dob);

        string birthCountry = "";

        if (end_year == 2015 || end_year == 2016) // used to be an optional field
        {
            birthCountry = dr_temp["BirthCountry"].ToString();
        }

        /*   BASE GRADE # K..12 */
        string extracurricularActivities = Convert.ToString(dr_temp["ExtracurricularActivities"]);
        string payingJob = Convert.ToString(dr_temp["PayingJob"]);
        string seal2ndLang = Convert.ToString(dr_temp["BiliteracySeal2ndLanguage"]);
        string seal3rdLang = Convert.ToString(dr_temp["BiliteracySeal3rdLanguage"]);

        // Grade text padded to two digits: "5" becomes "05", and "12" stays "12".
        string my_grade = Convert.ToString(dr_temp["Grade"]).PadLeft(2, '0');

        // The numeric test runs before setKGGradeInfo, because after that call a grade-0 row may
        // hold "PK" or "KG" and could no longer be converted. Students below grade 9 get "99" for
        // extracurricular activities and paying job.
        if (Convert.ToInt16(dr_temp["Grade"]) < 9)
        {
            extracurricularActivities = "99";
            payingJob = "99";
        }
        
        string kindergartenGrade = "";
        // For grade 0 the group settings decide the exported grade. The value is re-read without
        // padding, so it may be "PK", "KG" or still "0".
        if (my_grade == "00")
        {
            kindergartenGrade = this.setKGGradeInfo(dr_temp);
            my_grade = dr_temp["Grade"].ToString();
        }
                
        // Each ethnicity field stored as "2" is exported as "1", and any other value, including
        // empty, as "0".
        string my_hisp = Convert.ToString(dr_temp["EthnicityHispanic"]);
        if (my_hisp == "2")
        {
            my_hisp = "1";
        }
        else
        {
            my_hisp = "0";
        }
        string my_ind = Convert.ToString(dr_temp["EthnicityIndian"]);
        if (my_ind == "2")
        {
            my_ind = "1";
        }
        else
        {
            my_ind = "0";
        }
        string my_asn = Convert.ToString(dr_temp["EthnicityAsian"]);
        if (my_asn == "2")
        {
            my_asn = "1";
        }
        else
        {
            my_asn = "0";
        }
        string my_blk = Convert.ToString(dr_temp["EthnicityBlack"]);
        if (my_blk == "2")
        {
            my_blk = "1";
        }
        else
        {
            my_blk = "0";
        }
        string my_is = Convert.ToString(dr_temp["EthnicityPacificIslander"]);
        if (my_is == "2")
        {
            my_is = "1";
        }
        else
        {
            my_is = "0";
        }
        string my_wht = Convert.ToString(dr_temp["EthnicityWhite"]);
        if (my_wht == "2")
        {
            my_wht = "1";
        }
        else
        {
            my_wht = "0";
        }
        string my_gend = Convert.ToString(dr_temp["Gender"]);
        string my_fdr = Convert.ToString(dr_temp["TeacherFileFolder"]);
        // Keeps only letters and digits of the homeroom teacher's file folder.
        my_fdr = MassageStringForAlphanumericCharactersOnly(my_fdr);

        string stu_dist_date_entr = "";

        if (end_year < 2020)
        {
            stu_dist_date_entr = dr_temp["EntryDateDistrict"].ToString();
            stu_dist_date_entr = CheckDate(stu_dist_date_entr);
        }

        string charter = Convert.ToString(dr_temp["IsCharterCheck"]);
        // Boolean fields follow one pattern: only the text "False" becomes "0", and any other
        // value, including an empty one from a NULL column, becomes "1".
        if (charter == "False")
        {
            charter = "0";
        }
        else
        {
            charter = "1";
        }

        string sports = "false"; // special case since we aren't sure if this was an optional field everywhere
        if (end_year < 2013)
        {
            sports = Convert.ToString(dr_temp["IsSportsParticipation"]);
        }

        if (sports == "False")
        {
            sports = "0";
        }
        else
        {
            sports = "1";
        }

        string militaryConnectedStatus = "0";
        if (end_year == 2013)
        {
            militaryConnectedStatus = Convert.ToString(dr_temp["MilitaryConnectedStatus"]);
        }

        string  isMilitaryConnectedStatus = "0";
        if (end_year >= 2017)
        {
            isMilitaryConnectedStatus = Convert.ToString(dr_temp["IsMilitaryConnectedStatus"]);
        }

        if (isMilitaryConnectedStatus == "False")
        {
            isMilitaryConnectedStatus = "0";
        }
        else
        {
            isMilitaryConnectedStatus = "1";
        }

        string title1partic = Convert.ToString(dr_temp["MN_TitleOneParticipation"]);
        string title1math = Convert.ToString(dr_temp["IsTitle1Math"]);
        if (title1math == "False")
        {
            title1math = "0";
        }
        else
        {
            title1math = "1";
        }

        string schl_status = "";
        string prepared = "";
        string sch_choice = "";
        if (end_year < 2017)
        {
            schl_status = Convert.ToString(dr_temp["Title1SchoolChoiceStatus"]);
            prepared = Convert.ToString(dr_temp["Title1SchoolChoiceSchool"]);
            // A school-choice school of "0" or empty is written empty. Any other value is padded
            // to four digits.
            if (prepared.Trim() == "0" || prepared == "")
            {
                prepared = "";
            }
            else
            {
                prepared = Convert.ToString(dr_temp["Title1SchoolChoiceSchool"]).PadLeft(4, '0');
            }
            sch_choice = Convert.ToString(dr_temp["IA_d0305_SupplementalServices"]);
            // Supplemental services that are empty or "0" are written as "99".
            if (sch_choice.Trim().Length < 1 || sch_choice.Trim() == "0")
            {
                sch_choice = "99";
            }
        }

        string isFreeLunch = "0";
        string isReducedLunch = "0";
        if (tempLunch == "P")
        {
            isReducedLunch = "0";
            isFreeLunch = "0";
        }

        if (tempLunch == "F")
        {
            isReducedLunch = "0";
            isFreeLunch = "1";
        }

        if (tempLunch == "R")
        {
            isReducedLunch = "1";
            isFreeLunch = "0";
        }

        string iep_val = Convert.ToString(dr_temp["IepValue"]);

        string iep_date_plac = "";
        if (end_year >= 2013)
        {
            iep_date_plac = dr_temp["IepPlacementDate"].ToString();
        }
        // CheckDate returns an empty string for the empty value kept before 2013, so the date
        // columns stay blank.
        iep_date_plac = CheckDate(iep_date_plac);

        string staf_out_date = "";
        if (end_year >= 2013)
        {
            staf_out_date = dr_temp["IepStaffedOutDate"].ToString();
        }
        staf_out_date = CheckDate(staf_out_date);

        string applInt_service = Convert.ToString(dr_temp["EarlyInterveningServices"]);
        string has_five_04 = Convert.ToString(dr_temp["IsHas504Plan"]);
        if (has_five_04 == "False")
        {
            has_five_04 = "0";
        }
        else
        {
            has_five_04 = "1";
        }

        string optsTransfer = ""; // special case since we aren't sure if this was an optional field everywhere
        if (end_year < 2017)
        {
            optsTransfer = Convert.ToString(dr_temp["StudentOptionTransfer"]);
        }

        string is_gifted = Convert.ToString(dr_temp["IsGifted"]);
        if (is_gifted == "False")
        {
            is_gifted = "0";
        }
        else
        {
            is_gifted = "1";
        }

        string at_risk = ""; // special case since we aren't sure if this was an optional field everywhere
        if (end_year < 2019)
        {
            at_risk = Convert.ToString(dr_temp["AtRisk"]);
        }

        string migrant = Convert.ToString(dr_temp["Migrant"]); 
        string my_immigrant = Convert.ToString(dr_temp["IsImmigrant"]);
        if (my_immigrant == "False")
        {
            my_immigrant = "0";
        }
        else
        {
            my_immigrant = "1";
        }

        string immgr_num_dates = dr_temp["ImmigrantFirstEnrollDate"].ToString();
        immgr_num_dates = CheckDate(immgr_num_dates);

        string ctury_learniing = Convert.ToString(dr_temp["IA_d0335_21stCentury"]);
        string homeless = Convert.ToString(dr_temp["Homeless"]);
        string kid_alone = Convert.ToString(dr_temp["UnaccompaniedYouth"]);
        string school_home = Convert.ToString(dr_temp["HomelessServedThroughMcKinneyVento"]);

        string home_lang_dt = "";
        string home_lang_iden = "";
        // The home-language date is padded through CheckDate. Both home-language values are filled
        // only in the years their columns exist.
        if (end_year >= 2015 && end_year < 2019) // optional field during 2019-2020 transition but range required by state
        {
            home_lang_dt = dr_temp["HomeLanguageSurveyDate"].ToString();
            home_lang_dt = CheckDate(home_lang_dt);
        }
        if (end_year >= 2015 && end_year < 2019) // optional field during 2019-2020 transition but range required by state
        {
            home_lang_iden = Convert.ToString(dr_temp["HomeLanguageIdentifier"]);
        }

        string native_lang = Convert.ToString(dr_temp["NativeLanguage"]);

        //Part C is kind of equivalent with the EllStatus field in the old (pre-iahub) file.
        string eng_lang_lear = Convert.ToString(dr_temp["LepPart"]);

        string acq_eng_lang_rim = Convert.ToString(dr_temp["LepAssessment"]);
        
        string proficient_level = ""; // invalid for 2016-2017 and beyond
        if (end_year < 2017)
        {
            proficient_level = Convert.ToString(dr_temp["LepProfLevel"]);
        }

        string eng_lang_learner_date_ent = "";
        string parent_waived_dt = "";
        string eng_lang_lea_placed_date = "";
        // Holds the ELL exit date, despite its name, and is written to EllExitDate.
        eng_lang_lea_placed_date = dr_temp["EllExitDate"].ToString();
        eng_lang_lea_placed_date = CheckDate(eng_lang_lea_placed_date);
        // Placement and parent-waiver dates are exported only for the listed ELL status values.
        // From 2015 status "4" also qualifies, and other statuses leave both dates empty.
        if (end_year >= 2015)
        {
            if (eng_lang_lear == "1" || eng_lang_lear == "2" || eng_lang_lear == "3" || eng_lang_lear == "4") // changed for 2015-2016 and beyond
            {
                eng_lang_learner_date_ent = CheckDate(dr_temp["EllPlacementDate"].ToString());
                parent_waived_dt = CheckDate(dr_temp["EllDateParentWaived"].ToString());
            }
        }
        else
        {
            if (eng_lang_lear == "1" || eng_lang_lear == "2" || eng_lang_lear == "3")
            {
                eng_lang_learner_date_ent = CheckDate(dr_temp["EllPlacementDate"].ToString());
                parent_waived_dt = CheckDate(dr_temp["EllDateParentWaived"].ToString());
            }
        }

        // The LIEP program is exported only when the ELL status is "1". Any other status gives
        // "99".
        string type_lim_eng  = Convert.ToString(dr_temp["LepProgram"]);
        if (eng_lang_lear.Trim() == "1")
        {
            type_lim_eng = Convert.ToString(dr_temp["LepProgram"]);
        }
        else
        {
            type_lim_eng = "99";
        }

        string eng_lang_lear_yr_two_end = ""; // invalid for 2016-2017 and beyond
        if (end_year >= 2015 && end_year < 2020) // optional fields during 2019-2020 transition but range required by state
        {
            eng_lang_lear_yr_two_end = dr_temp["EllMonitorYearOneEndDate"].ToString();
            eng_lang_lear_yr_two_end = CheckDate(eng_lang_lear_yr_two_end);
        }

        string lang_learner_reten_yr_two = ""; // invalid for 2016-2017 and beyond
        if (end_year >= 2015 && end_year < 2018)
        {
            lang_learner_reten_yr_two = dr_temp["EllMonitorYearOneTeacher"].ToString();
        }

        string byep_monitor = ""; // invalid for 2016-2017 and beyond
        if (end_year >= 2015 && end_year < 2020)// optional field during 2019-2020 transition but range required by state
        {
            byep_monitor = dr_temp["EllMonitorYearOneDecision"].ToString();
        }

        string eng_lang_learner_reten_date_yr_ty = ""; // invalid for 2016-2017 and beyond
        if (end_year >= 2015 && end_year < 2020)// optional field during 2019-2020 transition but range required by state
        {
            eng_lang_learner_reten_date_yr_ty = dr_temp["EllMonitorYearTwoEndDate"].ToString();
            eng_lang_learner_reten_date_yr_ty = CheckDate(eng_lang_learner_reten_date_yr_ty);
        }

        string lang_al_teach_yr_ty = ""; // invalid for 2016-2017 and beyond
        if (end_year >= 2015 && end_year < 2018)
        {
            lang_al_teach_yr_ty = dr_temp["EllMonitorYearTwoTeacher"].ToString();
        }

        string byep_monitor_teach_yr_ty = ""; // invalid for 2016-2017 and beyond
        if (end_year >= 2015 && end_year < 2020)// optional field during 2019-2020 transition but range required by state
        {
            byep_monitor_teach_yr_ty = dr_temp["EllMonitorYearTwoDecision"].ToString();
        }

        string eng_lang_learner_date_entr_opt_prog = ""; // invalid for 2016-2017 and beyond
        if (end_year >= 2015 && end_year < 2020)// optional field during 2019-2020 transition but range required by state
        {
            eng_lang_learner_date_entr_opt_prog = dr_temp["DateReenteredLiepProgram"].ToString();
            eng_lang_learner_date_entr_opt_prog = CheckDate(eng_lang_learner_date_entr_opt_prog);
        }

        string my_diploma = Convert.ToString(dr_temp["IA_DiplomaCategory"]);
        string grad_loc = Convert.ToString(dr_temp["IA_PostGradLocation"]);
        // A post-graduation location of "0" is written as "99".
        if (grad_loc == "0")
        {
            grad_loc = "99";
        }

        string grad_inten = Convert.ToString(dr_temp["IA_PostGradPlan"]);

        // Defaults for students outside the preschool and kindergarten branches: "99" for the
        // coded preschool fields, "0" for counts and flags and "0.0" for hours. From 2015
        // preschool attendance also defaults to "99".
        string Pre_code = "99";
        string have_access = "99";
        string Pre_code_cnt = "0";
        string Pre_code_cnt_head_st = "0";
        string Pre_code_cnt_empnt = "0";
        string Pre_code_cnt_parent = "0";
        string Pre_code_cnt_tit_1 = "0";
        string Pre_code_cnt_s_vpp = "0";
        string Pre_code_cnt_other = "0";
        string preschoolAttendanceCheck = "0";
        string rwork_cnt = "0";

        if (end_year >= 2015)
        {
            rwork_cnt = "99";
        } // this item came and went during 13/14

        string my_hours_r = "99";
        string my_hours_r_m = "0.0";
        string my_cd_care_ctr = "";
        string my_hours_r_t = "99";
        string my_hours_r_m_t = "0.0";
        string my_cd_care_ctr_t = "";
        string my_swvpp_m_hours = "0";
        string rwork_cnt_head_st = "0";

        string rwork_cnt_empnt = "0";

        // A kindergartenGrade of "1" means the group's first setting matched PRESCHOOL. Funding
        // flags and either the program fields, from 2012, or the older voluntary-preschool values
        // are read for this student.
        if (kindergartenGrade == "1")
        {
            Pre_code = Convert.ToString(dr_temp["StateWideVoluntaryPreschool"]);
            Pre_code = return99_0_1(Pre_code);

            have_access = Convert.ToString(dr_temp["PreschoolStandards"]);
            if (have_access == "0")
            {
                have_access = "99";
            }

            Pre_code_cnt = Convert.ToString(dr_temp["PkFundedBy_HeadStart"]);
            Pre_code_cnt_head_st = Convert.ToString(dr_temp["PkFundedBy_CDCC"]);
            Pre_code_cnt_empnt = Convert.ToString(dr_temp["PkFundedBy_Empowerment"]);
            Pre_code_cnt_parent = Convert.ToString(dr_temp["PkFundedBy_Parent"]);
            Pre_code_cnt_tit_1 = Convert.ToString(dr_temp["PkFundedBy_Title1"]);
            Pre_code_cnt_s_vpp = Convert.ToString(dr_temp["PkFundedBy_SWVPP"]);
            Pre_code_cnt_other = Convert.ToString(dr_temp["PkFundedBy_Other"]);

            //PROGRAM 1
            if (end_year >= 2012)
            {
                // A program type of "0" is written as "99". Hours use one decimal, so 2.5 gives
                // "2.5" and 10 gives "10.0".
                my_hours_r = Convert.ToString(dr_temp["PreschoolProgramOneType"]);
                if (my_hours_r == "0")
                {
                    my_hours_r = "99";
                }

                decimal decTempWorkCount = Convert.ToDecimal(dr_temp["PreschoolProgramOneHours"]);
                my_hours_r_m = decTempWorkCount.ToString("N1");

                my_cd_care_ctr = Convert.ToString(dr_temp["PreschoolProgramOneSession"]);

                //PROGRAM 2
                my_hours_r_t = Convert.ToString(dr_temp["PreschoolProgramTwoType"]);
                if (my_hours_r_t == "0")
                {
                    my_hours_r_t = "99";
                }

                decimal decTempWorkCountTwo = Convert.ToDecimal(dr_temp["PreschoolProgramTwoHours"]);
                my_hours_r_m_t = decTempWorkCountTwo.ToString("N1");

                my_cd_care_ctr_t = Convert.ToString(dr_temp["PreschoolProgramTwoSession"]);
            }
            else
            {
                my_swvpp_m_hours = Convert.ToString(dr_temp["SwvppHours"]);
                rwork_cnt_head_st = Convert.ToString(dr_temp["SwvppParentPaidTuition"]);
                rwork_cnt_empnt = Convert.ToString(dr_temp["SwvppEmpowermentTuitionAssistance"]);
            }
        } 
        else if (kindergartenGrade == "2")
        {
            // For a kindergarten group ("2"), prior preschool attendance is read from the field
            // that exists in the year. From 2014 each program's details are copied only when its
            // type is "1".
            if (end_year >= 2012)
            {
                rwork_cnt = Convert.ToString(dr_temp["PreschoolAttendance"]);
            }
            else
            {
                preschoolAttendanceCheck = Convert.ToString(dr_temp["PreschoolAttendanceCheck"]);
            }

            if (end_year >= 2014)
            {
                if (Convert.ToString(dr_temp["PreschoolProgramOneType"]) == "1")
                {
                    my_hours_r = Convert.ToString(dr_temp["PreschoolProgramOneType"]);
                    if (my_hours_r == "0")
                    {
                        my_hours_r = "99";
                    }
                    decimal decTemp = Convert.ToDecimal(dr_temp["PreschoolProgramOneHours"]);
                    my_hours_r_m = decTemp.ToString("N1");
                    my_cd_care_ctr = Convert.ToString(dr_temp["PreschoolProgramOneSession"]);
                }

                if (Convert.ToString(dr_temp["PreschoolProgramTwoType"]) == "1")
                {
                    my_hours_r_t = Convert.ToString(dr_temp["PreschoolProgramTwoType"]);
                    if (my_hours_r_t == "0")
                    {
                        my_hours_r_t = "99";
                    }
                    my_hours_r_m_t = Convert.ToDecimal(dr_temp["PreschoolProgramTwoHours"]).ToString("N1");
                    my_cd_care_ctr_t = Convert.ToString(dr_temp["PreschoolProgramTwoSession"]);
                }
            }
        }
        else //other grade
        {
            // Every other grade resets all preschool fields to their defaults.
            Pre_code = "99";
            have_access = "99";
            if (end_year >= 2015)
            {
                rwork_cnt = "99";
            }
            else
            {
                rwork_cnt = "0";
            }

            preschoolAttendanceCheck = "0";
            Pre_code_cnt = "0";
            Pre_code_cnt_head_st = "0";
            Pre_code_cnt_empnt = "0";
            Pre_code_cnt_parent = "0";
            Pre_code_cnt_tit_1 = "0";
            Pre_code_cnt_s_vpp = "0";
            Pre_code_cnt_other = "0";
            my_hours_r = "99";
            my_hours_r_m = "0.0";
            my_cd_care_ctr = "";
            my_hours_r_t = "99";
            my_hours_r_m_t = "0.0";
            my_cd_care_ctr_t = "";
            my_swvpp_m_hours = "0";
            rwork_cnt_head_st = "0";
            rwork_cnt_empnt = "0";
        }

        // The student's own literacy assessment. A value of "0" is treated as "99", meaning none.
        string my_kind_lit = Convert.ToString(dr_temp["KindergartenLiteracyAssessment"]);
        if (my_kind_lit == "0")
        {
            my_kind_lit = "99";
        }

        string newTest1 = Convert.ToString(dr_temp["AssessmentSubTest1"]);
        string newTest2 = Convert.ToString(dr_temp["AssessmentSubTest2"]);
        string newTest3 = Convert.ToString(dr_temp["AssessmentSubTest3"]);

        string kindergartenLit_score1 = Convert.ToString(dr_temp["KindergartenLit_score1"]);
        string kindergartenLit_score2 = Convert.ToString(dr_temp["KindergartenLit_score2"]);
        string kindergartenLit_score3 = Convert.ToString(dr_temp["KindergartenLit_score3"]);

        string my_g_level = Convert.ToString(dr_temp["KindergartenLit"]);
        // When the student has an assessment, its subtest scores replace the three-space
        // placeholders from the query. The assessment id becomes the level checked below.
        if (my_kind_lit != "99")
        {
            string tableTestScore = "TestScores";
            string whereFilterOne = "";
            string whereFilterTwo = "";
            string whereFilterThree = "";
            string idListString = "";

            kindergartenLit_score1 = "";
            kindergartenLit_score2 = "";
            kindergartenLit_score3 = "";

            if (newTest1.Length > 0)
            {
                idListString = newTest1;
                whereFilterOne = " TestID = " + newTest1;
            }

            if (newTest2.Length > 0)
            {
                whereFilterTwo = " TestID = " + newTest2;
                if (idListString.Length > 2)
                {
                    idListString = idListString + ", " + newTest2;
                }
                else
                {
                    idListString = newTest2;
                }
            }
            if (newTest3.Length > 0)
            {
                whereFilterThree = " TestID = " + newTest3;
                if (idListString.Length > 2)
                {
                    idListString = idListString + ", " + newTest3;
                }
                else
                {
                    idListString = newTest3;
                }
            }

            // The score query runs only when at least one subtest id is present.
            if (idListString.Length > 1)
            {
                string stuRef = dr_temp["StuRefNum"].ToString();

                var query5 = "SELECT * FROM " + tableTestScore + " WHERE StuRefNum = " + stuRef + " AND TestID IN (" + idListString + ");";

                DataTable testscores = DataAccess.RunSqlQuerywithDataTable(query5);

                DataRow[] kindergarten_student_score = null;

                if (newTest1.Length > 0)
                {
                    kindergarten_student_score = testscores.Select(whereFilterOne);
                    if (kindergarten_student_score.Length != 0)
                    {
                        kindergartenLit_score1 = kindergarten_student_score[0]["Score"].ToString().Trim();
                    }
                }

                if (newTest2.Length > 0)
                {
                    kindergarten_student_score = testscores.Select(whereFilterTwo);
                    if (kindergarten_student_score.Length != 0)
                    {
                        kindergartenLit_score2 = kindergarten_student_score[0]["Score"].ToString().Trim();
                    }
                }

                if (newTest3.Length > 0)
                {
                    kindergarten_student_score = testscores.Select(whereFilterThree);
                    if (kindergarten_student_score.Length != 0)
                    {
                        kindergartenLit_score3 = kindergarten_student_score[0]["Score"].ToString().Trim();
                    }
                }
            }

            my_g_level = my_kind_lit;
        }

        // Before 2015 a level outside the allowed set is still kept when a first score exists. The
        // query's three-space placeholder trims to empty, so it does not count as a score.
        if (end_year < 2015)//before 2015-2016 only 5 possible states: 8 - Meets Standard/Assessed, 9 - Did Not Meet Standard/Assessed, 13 - Not Assessed, 21 - Not Assessed – Developmentally Inappropriate, 99
        {
            if (my_g_level.Trim() != "8" &&
                my_g_level.Trim() != "9" &&
                my_g_level.Trim() != "13" &&
                my_g_level.Trim() != "21" &&
                kindergartenLit_score1.Trim().Length < 1)
            {
                my_g_level = "99";
            }
        }
        else //nine states for 2015-2016 and beyond: 9,13,21,22,23,24,25,26,27
        {
            // From 2015 only the listed levels are kept, and any other value, including an empty
            // one, becomes "99".
            if (my_g_level.Trim() != "9" && 
                my_g_level.Trim() != "13" &&
                my_g_level.Trim() != "21" &&
                my_g_level.Trim() != "22" &&
                my_g_level.Trim() != "23" &&
                my_g_level.Trim() != "24" &&
                my_g_level.Trim() != "25" &&
                my_g_level.Trim() != "26" &&
                my_g_level.Trim() != "27")
            {
                my_g_level = "99";
            }
        }

        // Before 2017 a student who did not graduate gets "99" for diploma category,
        // post-graduation location and plan.
        string my_grad_stat = GetGradStatus(dr_temp);
        if (my_grad_stat != "1" && end_year < 2017)
        {
            my_diploma = "99";
            grad_loc = "99";
            grad_inten = "99";
        }

        string reasonNoAssessment_Reading = Convert.ToString(dr_temp["ReasonNoAssessment_Reading"]);
        string reasonNoAssessment_Math = Convert.ToString(dr_temp["ReasonNoAssessment_Math"]);
        string reasonNoAssessment_Science = Convert.ToString(dr_temp["ReasonNoAssessment_Science"]);
        string reasonNoAssessment_ELDA = Convert.ToString(dr_temp["ReasonNoAssessment_ELDA"]);

        // PadLeft(1, '0') only changes an empty value, turning it into "0".
        string my_stu_prog = Convert.ToString(dr_temp["Program1"]).PadLeft(1, '0');
        string my_stu_prog_two = Convert.ToString(dr_temp["Program2"]).PadLeft(1, '0');
        string my_stu_prog_three = Convert.ToString(dr_temp["Program3"]).PadLeft(1, '0');

        dr["RecordType"] = "SD";
        dr["GeneralStateID"] = generalstateID;
        dr["SchoolNumber"] = schlnum;
        dr["LocalStudentID"] = studentID;
        // Names pass through StripForeignChars before export.
        dr["FirstName"] = GalmeNia.Common_thread_safe.StripForeignChars(firstName);
        dr["LastName"] = GalmeNia.Common_thread_safe.StripForeignChars(lastName);
        dr["DateOfBirth"] = dob;
        if (end_year == 2015 || end_year == 2016) // used to be an optional field
        {
            dr["BirthCountry"] = birthCountry;
        }
        dr["Grade"] = my_grade;

        dr["EthnicityHispanic"] = my_hisp;
        dr["EthnicityIndian"] = my_ind;
        dr["EthnicityAsian"] = my_asn;
        dr["EthnicityBlack"] = my_blk;
        dr["EthnicityPacificIslander"] = my_is;
        dr["EthnicityWhite"] = my_wht;

        dr["Gender"] = my_gend;

        dr["TeacherFileFolder"] = my_fdr;
        if (end_year < 2020)
        {
            dr["EntryDateDistrict"] = stu_dist_date_entr;
        }
        if (end_year < 2012)
        {
            dr["IsCharterCheck"] = charter;
        }

        if (end_year >= 2012)
        {
            dr["PreschoolAttendance"] = rwork_cnt;
        }
        else
        {
            dr["PreschoolAttendanceCheck"] = preschoolAttendanceCheck;
        }
        dr["MN_TitleOneParticipation"] = title1partic;
        dr["IsTitle1Math"] = title1math;

        if (end_year < 2017)
        {
            dr["Title1SchoolChoiceStatus"] = schl_status;
            dr["Title1SchoolChoiceSchool"] = prepared;
            dr["IA_d0305_SupplementalServices"] = sch_choice;
        }
        dr["IsFreeLunch"] = isFreeLunch;
        dr["IsReducedLunch"] = isReducedLunch;

        if (end_year < 2015)
        {
            dr["IepValue"] = iep_val;
        }
        if (end_year >= 2013)
        {
            dr["IepPlacementDate"] = iep_date_plac;
            dr["IepStaffedOutDate"] = staf_out_date;
        }
        dr["EarlyInterveningServices"] = applInt_service;
        dr["IsHas504Plan"] = has_five_04;

        if (end_year < 2017)
        {
            dr["StudentOptionTransfer"] = optsTransfer;
        }
        dr["IsGifted"] = is_gifted;

        if (end_year < 2019)
        {
            dr["AtRisk"] = at_risk;
        }

        if (end_year < 2015)
        {
            dr["Migrant"] = migrant;
        }
        dr["IsImmigrant"] = my_immigrant;
        dr["ImmigrantFirstEnrollDate"] = immgr_num_dates;

        if (end_year < 2014)
        {
            dr["IA_d0335_21stCentury"] = ctury_learniing;
        }
        dr["Homeless"] = homeless;
        dr["UnaccompaniedYouth"] = kid_alone;
        dr["HomelessServedThroughMcKinneyVento"] = school_home;

        if (end_year >= 2017)
        {
            dr["IsMilitaryConnectedStatus"] = isMilitaryConnectedStatus;
        }

        if (end_year >= 2015 && end_year < 2019) // optional field during 2019-2020 transition but range required by state
        {
            dr["HomeLanguageSurveyDate"] = home_lang_dt;
            dr["HomeLanguageIdentifier"] = home_lang_iden;
        }

        dr["NativeLanguage"] = native_lang;
        dr["EllStatus"] = eng_lang_lear;

        if (end_year < 2015) // invalid for 2016-2017 and beyond
        {
            dr["LepAssessment"] = acq_eng_lang_rim;
        }
        if (end_year < 2017) // invalid for 2016-2017 and beyond
        {
            dr["LepProfLevel"] = proficient_level;
        }
        dr["EllPlacementDate"] = eng_lang_learner_date_ent;
        if (end_year >= 2016) // invalid for 2015-2016 and before
        {
            dr["EllDateParentWaived"] = parent_waived_dt;
        }
        dr["EllExitDate"] = eng_lang_lea_placed_date;
        dr["LepProgram"] = type_lim_eng;
        if (end_year >= 2015 && end_year < 2020) // optional field during 2019-2020 transition but range required by state
        {
            dr["EllMonitorYearOneEndDate"] = eng_lang_lear_yr_two_end;
        }
        if (end_year >= 2015 && end_year < 2018) // optional field during 2019-2020 transition but range required by state
        {
            dr["EllMonitorYearOneTeacher"] = lang_learner_reten_yr_two;
        }
        if (end_year >= 2015 && end_year < 2020) // optional field during 2019-2020 transition but range required by state
        {
            dr["EllMonitorYearOneDecision"] = byep_monitor;
        }
        if (end_year >= 2015 && end_year < 2020) // optional field during 2019-2020 transition but range required by state
        {
            dr["EllMonitorYearTwoEndDate"] = eng_lang_learner_reten_date_yr_ty;
        }
        if (end_year >= 2015 && end_year < 2018) // optional field during 2019-2020 transition but range required by state
        {
            dr["EllMonitorYearTwoTeacher"] = lang_al_teach_yr_ty;
        }
        if (end_year >= 2015 && end_year < 2020) // optional field during 2019-2020 transition but range required by state
        {
            dr["EllMonitorYearTwoDecision"] = byep_monitor_teach_yr_ty;
        }
        if (end_year >= 2015 && end_year < 2020) // optional field during 2019-2020 transition but range required by state
        {
            dr["DateReenteredLiepProgram"] = eng_lang_learner_date_entr_opt_prog;
        }

        if (end_year == 2014) //ELDA field only valid in 2015
        {
            dr["ReasonNoAssessment_ELDA"] = reasonNoAssessment_ELDA;
        }
        if (end_year < 2017)
        {
            dr["GradStatus"] = my_grad_stat;
        }
        dr["IA_DiplomaCategory"] = my_diploma;
        dr["IA_PostGradLocation"] = grad_loc;
        dr["IA_PostGradPlan"] = grad_inten;
        if (end_year >= 2016)
        {
            dr["ExtracurricularActivities"] = extracurricularActivities;
            dr["PayingJob"] = payingJob;
        }
        if (end_year >= 2019)
        {
            // A seal value of "ns" is left unassigned, so the field prints empty.
            if (seal2ndLang != "ns")
            {
                dr["BiliteracySeal2ndLanguage"] = seal2ndLang;
            }

            if (seal3rdLang != "ns")
            {
                dr["BiliteracySeal3rdLanguage"] = seal3rdLang;
            }
        }
        if (end_year >= 2012)
        {
            //PROGRAM ONE
            dr["PreschoolProgramOneType"] = my_hours_r;
            dr["PreschoolProgramOneHours"] = my_hours_r_m;
            dr["PreschoolProgramOneSession"] = my_cd_care_ctr;
            //PROGRAM TWO
            dr["PreschoolProgramTwoType"] = my_hours_r_t;
            dr["PreschoolProgramTwoHours"] = my_hours_r_m_t;
            dr["PreschoolProgramTwoSession"] = my_cd_care_ctr_t;
        }
        else
        {
            dr["StateWideVoluntaryPreschool"] = Pre_code;
            dr["PreschoolStandards"] = have_access;
        }

        dr["PkFundedBy_HeadStart"] = Pre_code_cnt;
        dr["PkFundedBy_CDCC"] = Pre_code_cnt_head_st;
        dr["PkFundedBy_Empowerment"] = Pre_code_cnt_empnt;
        dr["PkFundedBy_Parent"] = Pre_code_cnt_parent;
        dr["PkFundedBy_Title1"] = Pre_code_cnt_tit_1;
        dr["PkFundedBy_SWVPP"] = Pre_code_cnt_s_vpp;
        dr["PkFundedBy_Other"] = Pre_code_cnt_other;

        if (end_year < 2012)
        {
            dr["SwvppHours"] = my_swvpp_m_hours;
            dr["SwvppParentPaidTuition"] = rwork_cnt_head_st;
            dr["SwvppEmpowermentTuitionAssistance"] = rwork_cnt_empnt;
        }

        // A literacy level of "0" is written as "99".
        if (my_g_level == "0")
        {
            my_g_level = "99";
        }
        
        if (end_year < 2016)
        {
            dr["KindergartenLit"] = my_g_level;
        }

        if (end_year < 2015)
        {
            dr["KindergartenLit_score1"] = kindergartenLit_score1.Trim();
            dr["KindergartenLit_score2"] = kindergartenLit_score2.Trim();
        }
        if (end_year < 2014)
        {
            dr["KindergartenLit_score3"] = kindergartenLit_score3.Trim();
        }

        dr["ReasonNoAssessment_Reading"] = reasonNoAssessment_Reading;
        dr["ReasonNoAssessment_Math"] = reasonNoAssessment_Math;
        dr["ReasonNoAssessment_Science"] = reasonNoAssessment_Science;

        if (end_year < 2013)
        {
            dr["IsSportsParticipation"] = sports;
        }
        if (end_year == 2013)
        {
            dr["MilitaryConnectedStatus"] = militaryConnectedStatus;
        }

        if (end_year < 2018)
        {
            dr["Program1"] = my_stu_prog;
            dr["Program2"] = my_stu_prog_two;
            dr["Program3"] = my_stu_prog_three;
        }

        // dt_student was cleared by the caller, so after this call it holds exactly this one row.
        dt_student.Rows.Add(dr);
    }

    /// <summary>
    /// Returns true only for exit codes 2, 3, 10 and 11.
    /// </summary>
    protected bool IsInterestingExitCode(int exit_code)
    {
        if (exit_code == 2 || exit_code == 3 || exit_code == 10 || exit_code == 11)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Fills the pickable name list. The value of each item is the StudentID that the "R" mode
    /// later sends to the query.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        System.Data.DataTable dt_students1 = new DataTable();
        dt_students1 = Student.LoadStudentNamesBuilding(true, true, true);

        lbox_student_names.DataSource = dt_students1;
        lbox_student_names.DataBind();
    }

    protected void txt_day_OnTextChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Courses that have a name, with their SCED codes, for the SCED format checks.
    /// </summary>
    protected System.Data.DataTable LoadCourseInfo_init()
    {
        var courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        return DataAccess.RunSqlQuerywithDataTable("Select c.CourseNum, c.CourseName, c.ScedCode FROM " + courses + " c WHERE c.CourseName IS NOT NULL");
    }

    /// <summary>
    /// Returns each of the building's grade levels with its end-of-year day and that day's name and
    /// date. "(no date assigned)" is shown when the day number has no calendar date.
    /// </summary>
    protected System.Data.DataTable LoadSchoolInfo_init()
    {
        var schoolSpecific = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        var days = SqlTableDefinitions.GetAYearTablename("DayNames");
        System.Data.DataTable dt_grades = Student.LoadGradesBuilding();

        // Builds an IN list of grades, such as "(9,10,11,12);" for grades 9 to 12. The first value
        // is added without a comma because the list is still just "(".
        string gradeList = "(";
        for (int count = 0; count < dt_grades.Rows.Count; count++)
        {
            string gradeListVal = dt_grades.Rows[count]["Grade"].ToString();

            if (gradeList.Length < 2)
            {
                gradeList += gradeListVal;
            }
            else
            {
                gradeList = gradeList + "," + gradeListVal;
            }
        }
        gradeList += ");";

        return DataAccess.RunSqlQuerywithDataTable(
            "Select ssd.GradeLevel, ssd.YearCapture, " +
            " CAST(CONCAT(IFNULL(DayName(d.DayDate), ''),' ',IFNULL(Date_Format(d.DayDate, '%m/%d/%Y'), '(no date assigned)')) AS CHAR) AS DisplayDate " +
            " FROM " + schoolSpecific + " ssd " +
            " LEFT JOIN " + days + " d ON d.DayNumber=ssd.YearCapture" +
            " WHERE ssd.GradeLevel IN " + gradeList);
    }

    /// <summary>
    /// Both dropdowns are bound to the same grade list. The lower bound starts at the first grade
    /// and the upper at the last, so the default range covers all grades.
    /// </summary>
    protected void LoadGrades_init()
    {
        System.Data.DataTable dt_temp = new DataTable();
        dt_temp = Student.LoadGradesBuilding();

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt_temp;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0; //load initial selected index

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt_temp;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    /// <summary>
    /// Changing the selection mode re-runs the setup, which shows the matching inputs and hides old
    /// results.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        LoadSelect_init();
    }

    /// <summary>
    /// Copies the chosen name into the picked list. Nothing prevents picking the same student
    /// twice, and a repeated StudentID in the IN list has no effect on which rows match.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ListItem item = new ListItem();
        item.Value = lbox_student_names.SelectedItem.Value;
        item.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(item);
        lbox_student_sub.DataBind();
    }

    /// <summary>
    /// ListItem compares by text and value, so Remove deletes the first picked entry that matches
    /// the one clicked.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ListItem item = new ListItem();
        item.Value = lbox_student_sub.SelectedItem.Value;
        item.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(item);
    }

    /// <summary>
    /// Shows only the input area for the chosen mode, clears that mode's old entries and sizes the
    /// results panel. It then hides the error panel, disables printing and refreshes both update
    /// panels so the browser sees the change.
    /// </summary>
    protected void LoadSelect_init()
    {
        switch (rbl_select.SelectedValue.ToString())
        {
            case "ALL":
                ph_sequential.Visible = false;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_student.Height = 400;
                break;
            case "S":
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_student.Height = 400;
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                // Switching to "R" starts with an empty picked list and a freshly loaded name
                // list.
                lbox_student_sub.Items.Clear(); //clear any previous entries.
                LoadStudents();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_student.Height = 310;
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades_init();
                pnl_student.Height = 390;
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                pnl_student.Height = 400;
                break;
        }
        lbl_error.Visible = false;
        pnl_student.Visible = false;
        btn_print_errors.Enabled = false;
        update_panel_search.Update();
        update_panel_student.Update();
    }

    /// <summary>
    /// Lists every student in the year's student table whose DbBuildingNumber is "0". The check is
    /// not limited to the current building. Names appear as "Last, First".
    /// </summary>
    protected void checkBuilding_init()
    {
        var studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        System.Data.DataTable dt_return = new DataTable();
        DataColumn dc;
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dt_return.Columns.Add(dc);

        var dr_tt_raw = DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "FirstName, LastName, DbBuildingNumber " +
            "FROM " + studentTable + ";");
        for (int i = 0; i < dr_tt_raw.Rows.Count; i++)
        {
            string myLname = dr_tt_raw.Rows[i]["LastName"].ToString();
            string myFname = dr_tt_raw.Rows[i]["FirstName"].ToString();
            if (dr_tt_raw.Rows[i]["DbBuildingNumber"].ToString() == "0")
            {
                System.Data.DataRow dr = dt_return.NewRow();
                dr["FULL_NAME"] = myLname + ", " + myFname;
                dt_return.Rows.Add(dr);
            }
        }
        if (dt_return.Rows.Count > 0)
        {
            pnl_student.Visible = true;
            rpt_buildingNum_error.DataSource = dt_return;
            rpt_buildingNum_error.DataBind();
            lbl_buildingNum_error.Visible = true;
            lbl_buildingNum_error.Text = " Students are in Building Number 0. Under the 'Edit' menu use " +
              "'Mass Change Fields' or 'Edit Student Data'  to change student Building Numbers.  Press " +
                "'Print' to print a copy of the list and correct student data or Press 'Create File' to " +
                "continue anyway.";
        }
    }

    /// <summary>
    /// Reads the end-of-year day number from the first school-data row. The create button is
    /// disabled when that value is below 100, or when there are no rows, which gives "0". For
    /// example, 99 disables it and 175 enables it.
    /// </summary>
    protected void CheckEndOfYearDayNumber()
    {
        var schoolSpecific = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        System.Data.DataTable dt_schoolinfo = DataAccess.RunSqlQuerywithDataTable("SELECT YearCapture FROM " + schoolSpecific + ";");
        string yearCapture = "0";
        if (dt_schoolinfo.Rows.Count > 0)
        {
            yearCapture = dt_schoolinfo.Rows[0]["YearCapture"].ToString();
        }

        if (Convert.ToInt16(yearCapture) < 100)
        {
            btn_create_file.Enabled = false;
        }
        else
        {
            btn_create_file.Enabled = true;
        }
    }
    /// <summary>
    /// Checks kindergarten grouping for the selected students. It lists grade-0 students with no
    /// group, used groups whose school-data line has no grade translation and, before 2016, groups
    /// whose literacy assessment id is not valid for the year.
    /// </summary>
    protected void checkKGGrades_init(System.Data.DataTable dt_grades)
    {
        lbl_sch_kg_lit_err.Visible = false;
        lbl_stu_kg_group_err.Visible = false;
        lbl_sch_kg_group_err.Visible = false;

        var kgLitAssessmentTable = "static_KindergartenLiteracyAssessments_ia";
        var schoolSpecific = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        var kgGroup = "static_kindergartengroups";
        Int16 end_year = Convert.ToInt16(Session["schoolSpecsYear"]);

        System.Data.DataTable dt_error_list = new DataTable();
        DataColumn dc;
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dt_error_list.Columns.Add(dc);

        System.Data.DataTable dt_error_student_grouping_info = dt_error_list.Clone();
        System.Data.DataTable dt_error_school_kg_lit = dt_error_list.Clone();

        // One flag each for groups 0 to 6. Higher group numbers are ignored.
        bool[] arr_grade_lev = new bool[7];
        for (int i = 0; i < 7; i++)
        {
            arr_grade_lev[i] = false;
        }
        string lastName = "";
        string firstName = "";

        for (int i = 0; i < dt_grades.Rows.Count; i++)
        {
            firstName = dt_grades.Rows[i]["FirstName"].ToString();
            lastName = dt_grades.Rows[i]["LastName"].ToString();
            string myGrade = dt_grades.Rows[i]["Grade"].ToString();
            string myKindergartenGroup = dt_grades.Rows[i]["KindergartenGroup"].ToString();
            
            if (myGrade == "0") //in Grade KG
            {
                // A grade-0 student with an empty group is listed as "First, Last" and skipped.
                if (myKindergartenGroup.Length < 1 || myKindergartenGroup == null) //no KindergartenGroup specified
                {
                    DataRow dr = dt_error_student_grouping_info.NewRow();
                    dr["FULL_NAME"] = firstName + ", " + lastName;
                    dt_error_student_grouping_info.Rows.Add(dr);
                    continue;
                }
            }

            //kgGroup
            int gNum = Convert.ToInt32(myKindergartenGroup);
            if (gNum < 7)
                arr_grade_lev[gNum] = true;
        }

        // Joins the used group numbers with commas: groups 0 and 3 give "0,3".
        string myStr = "";
        for (int i = 0; i < 7; i++)
        {
            if (arr_grade_lev[i])
            {
                if (myStr.Length < 1)
                    myStr = i.ToString();
                else
                    myStr = myStr + "," + i.ToString();
            }
        }

        if (myStr.Length > 2)
        {
            var query3 = "Select st.LineNumber, st.GradeLevel, st.SchoolGradeData01,  st.SchoolGradeData02,st.YearCapture, KindergartenGroupTypeDescription AS kgName" +
                " FROM " + schoolSpecific + " st" +
                " LEFT JOIN " + kgGroup + " kg" +
                " ON st.LineNumber = kg.KindergartenGroupType" +
                " WHERE LineNumber IN (" + myStr + ");";

            DataTable dt_temp = DataAccess.RunSqlQuerywithDataTable(query3);
                
            for (int i = 0; i < dt_temp.Rows.Count; i++)
            {
                string gName = dt_temp.Rows[i]["kgName"].ToString();
                string schoolGradeData01 = dt_temp.Rows[i]["SchoolGradeData01"].ToString();
                string schoolGradeData02 = dt_temp.Rows[i]["SchoolGradeData02"].ToString();
                // A first setting of "0" means the group has no grade translation.
                if (schoolGradeData01 == "0") //not specified
                {
                    DataRow dr = dt_error_list.NewRow();
                    dr["FULL_NAME"] = "GradeLevel :" + gName;
                    dt_error_list.Rows.Add(dr);
                }
                //2016-2017 and beyond - KG Lit is no longer used.  
                //Instead use SchoolGradeData02 (2015-2016) as an assessment.
                else if (schoolGradeData01 == "2" && end_year < 2016)
                {
                    // Before 2016, a group whose first setting is "2" must name, in its second
                    // setting, an assessment whose year range contains end_year.
                    var query4 = "SELECT AssessmentCode, AssessmentStateID, AssessmentStateCode, " +
                        " AssessmentShortDescription, AssessmentFullDescription " +
                        " FROM " + kgLitAssessmentTable + 
                        " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + end_year.ToString() + ")" + 
                        " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + end_year.ToString() + ") ";
                    DataTable dt_kg_lit = DataAccess.RunSqlQuerywithDataTable(query4);
                    string myFilterStr = "AssessmentStateID = '" + schoolGradeData02 + "'";
                    if (dt_kg_lit.Select(myFilterStr).Length == 0)
                    {
                        DataRow dr = dt_error_school_kg_lit.NewRow();
                        dr["FULL_NAME"] = "GradeLevel :" + gName;
                        dt_error_school_kg_lit.Rows.Add(dr);
                    }
                }
            }
        }

        // The missing-assessment list is shown only before 2016, matching the years in which it is
        // filled.
        if (end_year < 2016 && dt_error_school_kg_lit.Rows.Count > 0)
        {
            pnl_student.Visible = true;
            rpt_sch_kg_lit_err.DataSource = dt_error_school_kg_lit;
            rpt_sch_kg_lit_err.DataBind();
            lbl_sch_kg_lit_err.Visible = true;
            lbl_sch_kg_lit_err.Text = " Kindergarten groups that are in use do not have a KG Lit Assessment specified.  " +
                "Use EDIT->EDIT SCHOOL DATA to edit KG Lit Assessment settings.  " +
                "Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
        }

        if (dt_error_student_grouping_info.Rows.Count > 0)
        {
            pnl_student.Visible = true;
            rpt_stu_kg_group_err.DataSource = (dt_error_student_grouping_info);
            rpt_stu_kg_group_err.DataBind();
            lbl_stu_kg_group_err.Visible = true;
            lbl_stu_kg_group_err.Text = " Students in Grade 0 are missing a KindergardenGroup indicator.  " +
                "Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data'  to change student KinderGardenGroup.  " +
                "Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
        }
        if (dt_error_list.Rows.Count > 0)
        {
            pnl_student.Visible = true;
            rpt_sch_kg_group_err.DataSource = (dt_error_list);
            rpt_sch_kg_group_err.DataBind();
            lbl_sch_kg_group_err.Visible = true;
            lbl_sch_kg_group_err.Text = " Grade zero groups that are in use do not have a grade translation set.  " +
                "Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data' to change student KinderGardenGroup.  " +
                "Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
        }
    }

    /// <summary>
    /// Re-runs the data checks for the current selection. It mostly repeats RunCheck, but refreshes
    /// the create button through CheckEndOfYearDayNumber and, for a grade without an end-of-year
    /// day, hides only the print button.
    /// </summary>
    protected void btn_check_errors_Click(object sender, EventArgs e)
    {
        var studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        var studentContactTable = "StuContactRefOther";
        var enrollmentHistoryTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        // Diploma, post-graduation plan and graduation date checks for seniors apply only when
        // file type "E" is chosen.
        string createFile = rbl_select_files.SelectedItem.Value;
        bool include_all = false;
        if (createFile == "E")
        {
            include_all = true;
        }

        string grade_from = MassageNumberForSql(ddl_grade_from.SelectedValue);
        string grade_to = MassageNumberForSql(ddl_grade_to.SelectedValue);

        string student_from = MassageNumberForSql(txt_student_from.Text);
        string student_to = MassageNumberForSql(txt_student_to.Text);

        string advisor_from = MassageNumberForSql(txt_advisor_from.Text);
        string advisor_to = MassageNumberForSql(txt_advisor_to.Text);

        string student_sub = "";
        string student_sub_str = "";
        string schl_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        lbl_error.Visible = false;
        pnl_student.Visible = false;
        lbl_entry_dates_error.Visible = false;
        lbl_entry_dist_dates_error.Visible = false;
        lbl_enter_error.Visible = false;
        lbl_lep_error.Visible = false;
        lbl_res_dist.Visible = false;
        lbl_eoy_error.Visible = false;
        lbl_grad_error.Visible = false;
        lbl_sced_error.Visible = false;

        CheckEndOfYearDayNumber();

        btn_create_file.Visible = true;
        btn_print_errors.Visible = true;

        checkBuilding_init();
        
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                student_sub = MassageNumberForSql(lbox_student_sub.Items[i].Value);
                student_sub_str = student_sub_str + student_sub + ",";
            }
            student_sub_str = student_sub_str.Remove(student_sub_str.Length - 1, 1);
        }

        string choice = rbl_select.SelectedValue;
        string qs = "";
        string where_size = " AND s.Grade < 98 ";
        string order_clause = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        switch (choice)
        {
            case "S":
                qs = "AND s.StudentID BETWEEN " + student_from + " AND " + student_to + " " + where_size;
                order_clause = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                qs = "AND s.StudentID IN (" + student_sub_str + ") " + where_size;
                order_clause = "ORDER BY FIND_IN_SET(s.StudentID, '" + student_sub_str + "');";
                break;
            case "G":
                qs = "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " " + where_size;
                order_clause = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                qs = "AND s.Homeroom BETWEEN " + advisor_from + " AND " + advisor_to + " " + where_size;
                order_clause = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            default:
                qs = where_size;
                break;
        }

        // The check query LEFT JOINs enrollment history, so a student appears once per enrollment
        // sequence. The same selection filters as in Create_File apply, except that the
        // state-reporting flag is always required here, even in the "R" mode.
        System.Data.DataTable dt_STU = DataAccess.RunSqlQuerywithDataTable(
            "SELECT" +
            " 'SD' AS RecordType , " +
            " s.StuRefNum, " +
            " e.SequenceID, " +
            " s.IA_DiplomaCategory, " +
            " s.ResidentDistrict, " +
            " s.GeneralStateID, " +
            " s.StudentID, " +
            " s.FirstName, " +
            " s.LastName, " +
            " s.LepPart, " +
            " s.LanguageIso, " +
            " s.DateOfBirth, " +
            " scr.BirthCountry, " +
            " s.Grade, " +
            " scr.EthnicityHispanic, " +
            " scr.EthnicityIndian, " +
            " scr.EthnicityAsian, " +
            " scr.EthnicityBlack, " +
            " scr.EthnicityPacificIslander, " +
            " scr.EthnicityWhite, " +
            " CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, " +
            " s.Gender, " +
            " s.Homeroom, " +
            " scr.EntryDateDistrict, " +
            " s.IsCharterCheck, " +
            " s.PreschoolAttendanceCheck, " +
            " s.MN_TitleOneParticipation, " +
            " s.IsTitle1Math, " +
            " s.Title1SchoolChoiceStatus, " +
            " s.Title1SchoolChoiceSchool, " +
            " s.IA_d0305_SupplementalServices, " +
            " '0' AS IsFreeLunch, " +
            " '0' AS IsReducedLunch, " +
            " s.IepValue, " +
            " s.IepDate as IepPlacementDate, " +
            " s.IepStaffedOutDate, " +
            " s.EarlyInterveningServices, " +
            " s.IsHas504Plan, " +
            " s.StudentOptionTransfer, " +
            " s.IsGifted, " +
            " s.AtRisk, " +
            " scr.Migrant, " +
            " scr.IsImmigrant, " +
            " scr.ImmigrantFirstEnrollDate, " +
            " scr.GraduationDate, " +
            " s.IA_d0335_21stCentury, " +
            " s.Homeless, " +
            " s.UnaccompaniedYouth, " +
            " s.HomelessServedThroughMcKinneyVento, " +
            " s.HomeLanguageSurveyDate, " +
            " s.HomeLanguageIdentifier, " +
            " s.LanguageIso AS NativeLanguage, " +
            " s.LepAssessment, " +
            " s.EnrollmentType, " +
            " s.LepProfLevel, " +
            " s.EllPlacementDate, " +
            " s.EllExitDate, " +
            " s.LepProgram, " +
            " s.EllMonitorYearOneEndDate, " +
            " s.EllMonitorYearOneTeacher, " +
            " s.EllMonitorYearOneDecision, " +
            " s.EllMonitorYearTwoEndDate, " +
            " s.EllMonitorYearTwoTeacher, " +
            " s.EllMonitorYearTwoDecision, " +
            " s.DateReenteredLiepProgram, " +
            " e.EntryDate, " +
            " e.EntryCode, " +
            " e.EntryType, " +
            " e.ExitCode, " +
            " s.IA_DiplomaCategory, " +
            " s.IA_PostGradLocation, " +
            " s.IA_PostGradPlan, " +
            " s.ExtracurricularActivities, " +
            " s.PayingJob, " +
            " s.StateWideVoluntaryPreschool, " +
            " s.PreschoolStandards, " +
            " s.PkFundedBy_HeadStart, " +
            " s.PkFundedBy_CDCC, " +
            " s.PkFundedBy_Empowerment, " +
            " s.PkFundedBy_Parent, " +
            " s.PkFundedBy_Title1, " +
            " s.PkFundedBy_SWVPP, " +
            " '0' AS KindergartenLit, " +
            " '1234' AS KindergartenLit_score1, " +
            " '1234' AS KindergartenLit_score2, " +
            " '1234' AS KindergartenLit_score3, " +
            " s.ReasonNoAssessment_Reading, " +
            " s.ReasonNoAssessment_Math, " +
            " s.ReasonNoAssessment_Science, " +
            " s.Program1, " +
            " s.Program2, " +
            " s.Program3 " +
            " FROM " + studentTable + " s" +
            " LEFT JOIN " + studentContactTable + " scr" +
            " ON s.StuRefNum = scr.StuRefNum" +
            " LEFT JOIN " + enrollmentHistoryTable + " e" +
            " ON s.StuRefNum = e.StuRefNum" +
            " WHERE s.DbBuildingNumber = " + schl_num + " " +
            " AND s.IsIncludeInStateReporting = 1 " +
            qs +
            order_clause
            );

        System.Data.DataTable dt_error_list = new DataTable();
        DataColumn dc;
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dt_error_list.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        dt_error_list.Columns.Add(dc);

        System.Data.DataTable dt_error_student_state_id = dt_error_list.Clone();
        System.Data.DataTable dt_error_student_misssing_state_id = dt_error_list.Clone();
        System.Data.DataTable dt_error_dist_entry_date = dt_error_list.Clone();
        System.Data.DataTable dt_error_entry_date = dt_error_list.Clone();
        System.Data.DataTable dt_error_res_dist = dt_error_list.Clone();
        System.Data.DataTable dt_error_lep = dt_error_list.Clone();
        System.Data.DataTable dt_error_school_no_eoy = dt_error_list.Clone();
        System.Data.DataTable dt_error_no_depl = dt_error_list.Clone();
        System.Data.DataTable dt_error_no_grad_inten = dt_error_list.Clone();
        System.Data.DataTable dt_error_sched_codes = dt_error_list.Clone();
        System.Data.DataTable dt_error_grad_date = dt_error_list.Clone();

        Int16 end_year = Convert.ToInt16(Session["schoolSpecsYear"]);

        int my_counter = 0;
        if (dt_STU.Rows.Count > 0)
        {
            // Compares each row with every later row. A shared state ID is reported only when the
            // StudentIDs differ, so the repeated rows of one student with several enrollments are
            // not flagged.
            for (my_counter = 0; my_counter < dt_STU.Rows.Count; my_counter++)
            {
                string temp_gsID = dt_STU.Rows[my_counter]["GeneralStateID"].ToString();
                string temp_stuID = dt_STU.Rows[my_counter]["StudentID"].ToString();
                for (int j = my_counter + 1; j < dt_STU.Rows.Count; j++)
                {
                    string tgsID = dt_STU.Rows[j]["GeneralStateID"].ToString();
                    string tstuID = dt_STU.Rows[j]["StudentID"].ToString();

                    if (temp_gsID == tgsID && temp_stuID != tstuID)
                    {
                        string sle = dt_STU.Rows[my_counter]["Grade"].ToString();
                        string sln = dt_STU.Rows[my_counter]["LastName"].ToString();
                        string sfn = dt_STU.Rows[my_counter]["FirstName"].ToString();

                        string tle = dt_STU.Rows[j]["Grade"].ToString();
                        string tln = dt_STU.Rows[j]["LastName"].ToString();
                        string tfn = dt_STU.Rows[j]["FirstName"].ToString();
                        System.Data.DataRow dr = dt_error_student_state_id.NewRow();
                        dr["FULL_NAME"] = sln + ", " + sfn + " Gr:" + sle + " StuID:" + temp_stuID + " and " + tln + ", " + tfn + " Gr:" + tle + " StuID:" + tstuID;
                        dt_error_student_state_id.Rows.Add(dr);
                    }
                }
            }

            checkKGGrades_init(dt_STU);

            btn_print_errors.Enabled = true;

            my_counter = 0;
            for (; my_counter < dt_STU.Rows.Count; my_counter++)
            {
                string lname_temp = dt_STU.Rows[my_counter]["LastName"].ToString();
                string fname_temp = dt_STU.Rows[my_counter]["FirstName"].ToString();
                string grade_temp = dt_STU.Rows[my_counter]["Grade"].ToString();

                // Any state ID that is not exactly ten characters, including an empty one, is
                // listed as missing or invalid.
                if (dt_STU.Rows[my_counter]["GeneralStateID"].ToString().Length != 10)
                {
                    System.Data.DataRow dr = dt_error_student_misssing_state_id.NewRow();
                    dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                    dt_error_student_misssing_state_id.Rows.Add(dr);
                }

                if (end_year < 2020)
                {
                    if (dt_STU.Rows[my_counter]["EntryDateDistrict"].ToString().Length < 2)
                    {
                        System.Data.DataRow dr = dt_error_dist_entry_date.NewRow();
                        dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                        dt_error_dist_entry_date.Rows.Add(dr);
                    }
                }

                if (dt_STU.Rows[my_counter]["EntryDate"].ToString().Length < 2)
                {
                    System.Data.DataRow dr = dt_error_entry_date.NewRow();
                    dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                    dt_error_entry_date.Rows.Add(dr);
                }

                string t_district = dt_STU.Rows[my_counter]["ResidentDistrict"].ToString();
                if (t_district == "0" || t_district == null)
                {
                    System.Data.DataRow dr = dt_error_res_dist.NewRow();
                    dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                    dt_error_res_dist.Rows.Add(dr);
                }

                string eType_temp = dt_STU.Rows[my_counter]["EntryType"].ToString();

                int t_part = Convert.ToInt32(dt_STU.Rows[my_counter]["LepPart"]);
                string language = dt_STU.Rows[my_counter]["LanguageISO"].ToString();
                // An ELL status of 1 to 3 together with the language "eng" is listed as a
                // conflict. LepPart must not be NULL for the conversion.
                if ((t_part >= 1 && t_part <= 3) && language == "eng")
                {
                    System.Data.DataRow dr = dt_error_lep.NewRow();
                    dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                    dt_error_lep.Rows.Add(dr);
                }

                string diploma = dt_STU.Rows[my_counter]["IA_DiplomaCategory"].ToString();
                string entryCode = dt_STU.Rows[my_counter]["EntryCode"].ToString();
                // A senior in grade 12 with entry code "1" and no diploma category is listed for
                // file type "E".
                if (include_all && entryCode == "1" && grade_temp == "12")
                {
                    if (diploma == "0" || diploma.Length < 1)
                    {
                        System.Data.DataRow dr = dt_error_no_depl.NewRow();
                        dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                        dt_error_no_depl.Rows.Add(dr);
                    }
                }

                string grad_inten = dt_STU.Rows[my_counter]["IA_PostGradPlan"].ToString();
                if (include_all && grade_temp == "12")
                {
                    if (grad_inten == "0" || grad_inten == null)
                    {
                        System.Data.DataRow dr = dt_error_no_grad_inten.NewRow();
                        dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                        dt_error_no_grad_inten.Rows.Add(dr);
                    }
                }

                if (include_all && grade_temp == "12")
                {
                    string grad_date = dt_STU.Rows[my_counter]["GraduationDate"].ToString();
                    if (grad_date == "" || grad_date == null)
                    {
                        System.Data.DataRow dr = dt_error_grad_date.NewRow();
                        dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                        dt_error_grad_date.Rows.Add(dr);
                    }
                }
            }
        
            //end of year date for grades
            System.Data.DataTable dt_lis_1 = LoadSchoolInfo_init();
            string myYearCapture = "";
            string myDayDate = "";
            bool keep_going = true;
            // Any grade with an end-of-year day of "0" or empty hides the print button.
            // myYearCapture and myDayDate keep the last grade's values for the message below.
            for (int i = 0; i < dt_lis_1.Rows.Count; i++)
            {
                myYearCapture = dt_lis_1.Rows[i]["YearCapture"].ToString();
                myDayDate = dt_lis_1.Rows[i]["DisplayDate"].ToString();
                if (myYearCapture == "0" || myYearCapture == null || myYearCapture.Length < 1)
                {
                    btn_print_errors.Visible = false;
                    keep_going = false;
                }
            }
            if (keep_going)
            {
                btn_print_errors.Visible = true;
            }
            System.Data.DataTable dt_courseList = LoadCourseInfo_init();
            string ScedCode = "";

            for (int i = 0; i < dt_courseList.Rows.Count; i++)
            {
                ScedCode = dt_courseList.Rows[i]["ScedCode"].ToString();
                string myCourseName = dt_courseList.Rows[i]["CourseName"].ToString();
                string myCourseNum = dt_courseList.Rows[i]["CourseNum"].ToString();
                if (ScedCode == null)
                {
                    System.Data.DataRow dr = dt_error_sched_codes.NewRow();
                    dr["FULL_NAME"] = myCourseNum + ", " + myCourseName;
                    dt_error_sched_codes.Rows.Add(dr);
                }
                else if (ScedCode != "0")
                {
                    int SCED_SIZE = 11;
                    if (ScedCode.Length == SCED_SIZE)
                    {
                        // An 11-character SCED code is valid only if position 5 is a letter and no
                        // other position is, as in "03001A18005". A code such as "03001118005" is
                        // listed. "0" and codes of other lengths are not checked.
                        if (Char.IsLetter(ScedCode, 0) || Char.IsLetter(ScedCode, 1) || Char.IsLetter(ScedCode, 2) || Char.IsLetter(ScedCode, 3) || Char.IsLetter(ScedCode, 4) || Char.IsLetter(ScedCode, 6) || Char.IsLetter(ScedCode, 7) || Char.IsLetter(ScedCode, 8) || Char.IsLetter(ScedCode, 9) || Char.IsLetter(ScedCode, 10))
                        {
                            System.Data.DataRow dr = dt_error_sched_codes.NewRow();
                            dr["FULL_NAME"] = myCourseNum + ", " + myCourseName;
                            dt_error_sched_codes.Rows.Add(dr);
                        }
                        else if (!Char.IsLetter(ScedCode, 5))
                        {
                            System.Data.DataRow dr = dt_error_sched_codes.NewRow();
                            dr["FULL_NAME"] = myCourseNum + ", " + myCourseName;
                            dt_error_sched_codes.Rows.Add(dr);
                        }
                    }
                }
            }

            if (dt_error_school_no_eoy.Rows.Count < 1)
            {
                lbl_eoy.Visible = true;
                bool displayMsg = false;
                // The last grade's end-of-year day must be above 100 for its date to be shown.
                // Otherwise the user is asked to set it.
                if (myYearCapture.Length > 0 && Convert.ToInt16(myYearCapture) > 100)
                {
                    displayMsg = true;
                }
                if (displayMsg)
                {
                    lbl_eoy.Text = "Student Attendance and Membership will be calculated using Last Day of School: " + myDayDate + "  **. <br/>" +
                        "  If this day number is incorrect please edit it on Attendance - Calendar - Days.";
                }
                else
                {
                    lbl_eoy.Text = "Please set the End of Year Day number appropriately on Edit - Edit School Data.";
                }
            }

            if (dt_error_grad_date.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_grad_date_error.DataSource = dt_error_grad_date;
                rpt_grad_date_error.DataBind();
                lbl_grad_date_error.Visible = true;
                lbl_grad_date_error.Text = " Seniors are missing Graduation Dates.  Under the 'Edit' menu use " +
                    "'Mass Change Fields' or 'Student Data' to assign Graduation Dates.  Press 'Print Error Report' to print " +
                    "a copy of the list and correct student data or Press 'Create File' to continue anyway.";
            }

            if (dt_error_student_state_id.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_duplicate_state_id.DataSource = (dt_error_student_state_id);
                rpt_duplicate_state_id.DataBind();
                lbl_duplicate_state_id_error.Visible = true;
                lbl_duplicate_state_id_error.Text = " Students with duplicate State IDs.  Under the 'Edit' menu use " +
                    "'Student Data' to change student State ID.  Press 'Print Error Report' to print a copy of the list and " +
                    "correct student data or Press 'Create File' to continue anyway.";
            }

            if (dt_error_student_misssing_state_id.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_missing_state_id.DataSource = dt_error_student_misssing_state_id;
                rpt_missing_state_id.DataBind();
                lbl_missing_state_id_error.Visible = true;
                lbl_missing_state_id_error.Text = " State ID is missing or invalid for a student.  Under the 'Edit' menu use " +
                    "'Student Data' to change student State ID.  Press 'Print Error Report' to print a copy of the list and correct " +
                    "student data or Press 'Create File' to continue anyway.";
            }

            if (dt_error_dist_entry_date.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_enter_dist.DataSource = dt_error_dist_entry_date;
                rpt_enter_dist.DataBind();
                lbl_entry_dist_dates_error.Visible = true;
                lbl_entry_dist_dates_error.Text = " Students missing an Entry Date Into the District.  Under the 'Edit' menu use " +
                    "'Mass Change Fields' or 'Student Data' to change student Entry Date (District).  Press 'Print Error Report' to " +
                    "print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
            }

            if (dt_error_res_dist.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_res_dist.DataSource = dt_error_res_dist;
                rpt_res_dist.DataBind();
                lbl_res_dist.Visible = true;
                lbl_res_dist.Text = " Students are missing a Resident District Number.  Under the 'Edit' menu select 'Student Data' " +
                    "and then select the Enrollment tab to change student Resident District Numbers.  Press 'Print Error Report' to " +
                    "print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
            }

            if (dt_error_lep.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_lep_error.DataSource = dt_error_lep;
                rpt_lep_error.DataBind();
                lbl_lep_error.Visible = true;
                lbl_lep_error.Text = " Students have ELL Status but Primary Language is English.  Under the 'Edit' menu use " +
                    "'Student Data' to change a student's Language.  Press 'Print' to print a copy of the list and correct student " +
                    "data or Press 'Create File' to continue anyway.";
            }

            if (dt_error_school_no_eoy.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_eoy_error.DataSource = dt_error_school_no_eoy;
                rpt_eoy_error.DataBind();
                lbl_eoy_error.Visible = true;
                lbl_eoy_error.Text = " Please edit the End of Year date on the Edit School Data screen under the Edit menu to be a " +
                    "valid day this year.  Please set the End of Year Day # for all buildings in the Edit menu under Edit School " +
                    "Data.  These Errors MUST be fixed before a data file may be created.";
                lbl_error.Visible = true;
                lbl_error.Text = "END OF YEAR MUST BE SET.  UNABLE TO REPORT.";
                btn_create_file.Enabled = false;
                btn_create_file.Visible = false;
                btn_print_errors.Visible = false;
            }

            if (dt_error_no_depl.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_depl_error.DataSource = dt_error_no_depl;
                rpt_depl_error.DataBind();
                lbl_depl_error.Visible = true;
                lbl_depl_error.Text = " Graduating seniors are marked as enrolled (no High School Completer).  In the Edit menu select " +
                    "Student Data and then select the State Report tab or else in the SRI select ASSIGN SENIORS A DIPLOMA CATEGORY " +
                    "to edit student completers.";
            }
            
            if (dt_error_no_grad_inten.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_grad_error.DataSource = dt_error_no_grad_inten;
                rpt_grad_error.DataBind();
                lbl_grad_error.Visible = true;
                lbl_grad_error.Text = " Graduating seniors are missing Graduate Intentions (Post-graduation Plan).  In the Edit menu " +
                    "select Student Data and then select the State Report tab to edit student Graduate Intentions (Post-graduation Plan).";
            }

            if (dt_error_sched_codes.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_sced_error.DataSource = dt_error_sched_codes;
                rpt_sced_error.DataBind();
                lbl_sced_error.Visible = true;
                lbl_sced_error.Text = " Courses have not been assigned an SCED code or SCED code is invalid.  Under the Schedules menu select " +
                    "Courses and then select Edit Course Data to edit SCED codes.";
            }
        }
        else //no students
        {
            btn_print_errors.Enabled = false;
        }

        // pnl_student becomes visible only when some error list is shown, including those from
        // checkBuilding_init and checkKGGrades_init. If it stays hidden, a no-errors message is
        // shown and printing is disabled.
        if (!pnl_student.Visible)
        {
            lbl_error.Visible = true;
            lbl_error.Text = "No Errors were found in the student selection.";
            btn_print_errors.Enabled = false;
        }
    }

    /// <summary>
    /// Runs the data checks when the page first loads. It differs from btn_check_errors_Click in
    /// that a grade without an end-of-year day adds an entry to the end-of-year list and hides the
    /// create button as well as the print button.
    /// </summary>
    protected void RunCheck()
    {
        var studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        var studentContactTable = "StuContactRefOther";
        var enrollmentHistoryTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string createFile = rbl_select_files.SelectedItem.Value;
        bool include_all = false;
        if (createFile == "E")
        {
            include_all = true;
        }

        string grade_from = MassageNumberForSql(ddl_grade_from.SelectedValue);
        string grade_to = MassageNumberForSql(ddl_grade_to.SelectedValue);

        string student_from = MassageNumberForSql(txt_student_from.Text);
        string student_to = MassageNumberForSql(txt_student_to.Text);

        string advisor_from = MassageNumberForSql(txt_advisor_from.Text);
        string advisor_to = MassageNumberForSql(txt_advisor_to.Text);

        string student_sub = "";
        string student_sub_str = "";
        string schl_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        lbl_error.Visible = false;
        pnl_student.Visible = false;
        lbl_entry_dates_error.Visible = false;
        lbl_missing_state_id_error.Visible = false;
        lbl_entry_dist_dates_error.Visible = false;
        lbl_enter_error.Visible = false;
        lbl_lep_error.Visible = false;
        lbl_res_dist.Visible = false;
        lbl_eoy_error.Visible = false;
        lbl_grad_error.Visible = false;
        lbl_sced_error.Visible = false;

        btn_create_file.Visible = true;
        btn_print_errors.Visible = true;

        // The building-0 check runs over the whole student table and can show the panel even when
        // the selection itself has no problems.
        checkBuilding_init();

        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                student_sub = MassageNumberForSql(lbox_student_sub.Items[i].Value);
                student_sub_str = student_sub_str + student_sub + ",";
            }
            student_sub_str = student_sub_str.Remove(student_sub_str.Length - 1, 1);
        }

        string choice = rbl_select.SelectedValue;
        string qs = "";
        string where_size = " AND s.Grade < 98 ";
        string order_clause = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        switch (choice)
        {
            case "S":
                qs = "AND s.StudentID BETWEEN " + student_from + " AND " + student_to + " " + where_size;
                order_clause = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                qs = "AND s.StudentID IN (" + student_sub_str + ") " + where_size;
                order_clause = "ORDER BY FIND_IN_SET(s.StudentID, '" + student_sub_str + "');";
                break;
            case "G":
                qs = "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " " + where_size;
                order_clause = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                qs = "AND s.Homeroom BETWEEN " + advisor_from + " AND " + advisor_to + " " + where_size;
                order_clause = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            default:
                qs = where_size;
                break;
        }

        System.Data.DataTable dt_STU = DataAccess.RunSqlQuerywithDataTable(
            "Select " +
            " 'SD' AS RecordType, " +
            " s.StuRefNum, " +
            " e.SequenceID, " +
            " s.IA_DiplomaCategory, " +
            " s.ResidentDistrict, " +
            " s.GeneralStateID, " +
            " s.StudentID, " +
            " s.FirstName, " +
            " s.LastName, " +
            " s.LepPart, " +
            " s.LanguageIso, " +
            " s.DateOfBirth, " +
            " scr.BirthCountry, " +
            " s.Grade, " +
            " scr.EthnicityHispanic, " +
            " scr.EthnicityIndian, " +
            " scr.EthnicityAsian, " +
            " scr.EthnicityBlack, " +
            " scr.EthnicityPacificIslander, " +
            " scr.EthnicityWhite, " +
            " CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, " +
            " s.Gender, " +
            " s.Homeroom, " +
            " scr.EntryDateDistrict, " +
            " s.IsCharterCheck, " +
            " s.PreschoolAttendanceCheck, " +
            " s.MN_TitleOneParticipation, " +
            " s.IsTitle1Math, " +
            " s.Title1SchoolChoiceStatus, " +
            " s.Title1SchoolChoiceSchool, " +
            " s.IA_d0305_SupplementalServices, " +
            " '0' AS IsFreeLunch, " +
            " '0' AS IsReducedLunch, " +
            " s.IepValue, " +
            " s.IepDate as IepPlacementDate, " +
            " s.IepStaffedOutDate, " +
            " s.EarlyInterveningServices, " +
            " s.IsHas504Plan, " +
            " s.StudentOptionTransfer, " +
            " s.IsGifted, " +
            " s.AtRisk, " +
            " scr.Migrant, " +
            " scr.IsImmigrant, " +
            " scr.ImmigrantFirstEnrollDate, " +
            " scr.GraduationDate, " +
            " s.IA_d0335_21stCentury, " +
            " s.Homeless, " +
            " s.UnaccompaniedYouth, " +
            " s.HomelessServedThroughMcKinneyVento, " +
            " s.HomeLanguageSurveyDate, " +
            " s.HomeLanguageIdentifier, " +
            " s.LanguageIso AS NativeLanguage, " +
            " s.LepAssessment, " +
            " s.EnrollmentType, " +
            " s.LepProfLevel, " +
            " s.EllPlacementDate, " +
            " s.EllExitDate, " +
            " s.LepProgram, " +
            " s.EllMonitorYearOneEndDate, " +
            " s.EllMonitorYearOneTeacher, " +
            " s.EllMonitorYearOneDecision, " +
            " s.EllMonitorYearTwoEndDate, " +
            " s.EllMonitorYearTwoTeacher, " +
            " s.EllMonitorYearTwoDecision, " +
            " s.DateReenteredLiepProgram, " +
            " e.EntryDate, " +
            " e.EntryCode, " +
            " e.EntryType, " +
            " e.ExitCode, " +
            " s.IA_DiplomaCategory, " +
            " s.IA_PostGradLocation, " +
            " s.IA_PostGradPlan, " +
            " s.ExtracurricularActivities, " +
            " s.PayingJob, " +
            " s.StateWideVoluntaryPreschool, " +
            " s.PreschoolStandards, " +
            " s.PkFundedBy_HeadStart, " +
            " s.PkFundedBy_CDCC, " +
            " s.PkFundedBy_Empowerment, " +
            " s.PkFundedBy_Parent, " +
            " s.PkFundedBy_Title1, " +
            " s.PkFundedBy_SWVPP, " +
            " '0' AS KindergartenLit, " +
            " '1234' AS KindergartenLit_score1, " +
            " '1234' AS KindergartenLit_score2, " +
            " '1234' AS KindergartenLit_score3, " +
            " s.ReasonNoAssessment_Reading, " +
            " s.ReasonNoAssessment_Math, " +
            " s.ReasonNoAssessment_Science, " +
            " s.Program1, " +
            " s.Program2, " +
            " s.Program3 " +
            " FROM " + studentTable + " s" +
            " LEFT JOIN " + studentContactTable + " scr" +
            " ON s.StuRefNum = scr.StuRefNum" +
            " LEFT JOIN " + enrollmentHistoryTable + " e" +
            " ON s.StuRefNum = e.StuRefNum" +
            " WHERE s.DbBuildingNumber = " + schl_num + " " +
            " AND s.IsIncludeInStateReporting = 1 " +
            qs +
            order_clause
            );

        System.Data.DataTable dt_error_list = new DataTable();
        DataColumn dc;
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dt_error_list.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        dt_error_list.Columns.Add(dc);

        System.Data.DataTable dt_error_student_state_id = dt_error_list.Clone();
        System.Data.DataTable dt_error_student_misssing_state_id = dt_error_list.Clone();
        System.Data.DataTable dt_error_dist_entry_date = dt_error_list.Clone();
        System.Data.DataTable dt_error_entry_date = dt_error_list.Clone();
        System.Data.DataTable dt_error_res_dist = dt_error_list.Clone();
        System.Data.DataTable dt_error_lep = dt_error_list.Clone();
        System.Data.DataTable dt_error_school_no_eoy = dt_error_list.Clone();
        System.Data.DataTable dt_error_no_depl = dt_error_list.Clone();
        System.Data.DataTable dt_error_no_grad_inten = dt_error_list.Clone();
        System.Data.DataTable dt_error_sched_codes = dt_error_list.Clone();
        System.Data.DataTable dt_error_grad_date = dt_error_list.Clone();

        Int16 end_year = Convert.ToInt16(Session["schoolSpecsYear"]);

        int my_counter = 0;
        if (dt_STU.Rows.Count > 0)
        {
            /*****************  CHECK FOR PROPER DATA ************/

            //Duplicate Stud ID
            for (my_counter = 0; my_counter < dt_STU.Rows.Count; my_counter++)
            {
                string temp_gsID = dt_STU.Rows[my_counter]["GeneralStateID"].ToString();
                string temp_stuID = dt_STU.Rows[my_counter]["StudentID"].ToString();
                for (int j = my_counter + 1; j < dt_STU.Rows.Count; j++)
                {
                    string tgsID = dt_STU.Rows[j]["GeneralStateID"].ToString();
                    string tstuID = dt_STU.Rows[j]["StudentID"].ToString();

                    if (temp_gsID == tgsID && temp_stuID != tstuID)
                    {
                        string sle = dt_STU.Rows[my_counter]["Grade"].ToString();
                        string sln = dt_STU.Rows[my_counter]["LastName"].ToString();
                        string sfn = dt_STU.Rows[my_counter]["FirstName"].ToString();

                        string tle = dt_STU.Rows[j]["Grade"].ToString();
                        string tln = dt_STU.Rows[j]["LastName"].ToString();
                        string tfn = dt_STU.Rows[j]["FirstName"].ToString();
                        System.Data.DataRow dr = dt_error_student_state_id.NewRow();
                        dr["FULL_NAME"] = sln + ", " + sfn + " Gr:" + sle + " StuID:" + temp_stuID + " and " +
                            tln + ", " + tfn + " Gr:" + tle + " StuID:" + tstuID;
                        dt_error_student_state_id.Rows.Add(dr);
                    }
                }
            }

            checkKGGrades_init(dt_STU);

            btn_print_errors.Enabled = true;

            for (my_counter = 0; my_counter < dt_STU.Rows.Count; my_counter++)
            {
                string lname_temp = dt_STU.Rows[my_counter]["LastName"].ToString();
                string fname_temp = dt_STU.Rows[my_counter]["FirstName"].ToString();
                string grade_temp = dt_STU.Rows[my_counter]["Grade"].ToString();

                // Any state ID that is not exactly ten characters is listed as missing or invalid.
                if (dt_STU.Rows[my_counter]["GeneralStateID"].ToString().Length != 10)
                {
                    System.Data.DataRow dr = dt_error_student_misssing_state_id.NewRow();
                    dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                    dt_error_student_misssing_state_id.Rows.Add(dr);
                }

                if (end_year < 2020)
                {
                    if (dt_STU.Rows[my_counter]["EntryDateDistrict"].ToString().Length < 2)
                    {
                        System.Data.DataRow dr = dt_error_dist_entry_date.NewRow();
                        dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                        dt_error_dist_entry_date.Rows.Add(dr);
                    }
                }

                string t_district = dt_STU.Rows[my_counter]["ResidentDistrict"].ToString();
                if (t_district == "0" || t_district == null)
                {
                    System.Data.DataRow dr = dt_error_res_dist.NewRow();
                    dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                    dt_error_res_dist.Rows.Add(dr);
                }

                string eType_temp = dt_STU.Rows[my_counter]["EntryType"].ToString();
                
                int t_part = Convert.ToInt32(dt_STU.Rows[my_counter]["LepPart"]);
                string language = dt_STU.Rows[my_counter]["LanguageISO"].ToString();
                if ((t_part >= 1 && t_part <= 3) && language == "eng")
                {
                    System.Data.DataRow dr = dt_error_lep.NewRow();
                    dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                    dt_error_lep.Rows.Add(dr);
                }

                string diploma = dt_STU.Rows[my_counter]["IA_DiplomaCategory"].ToString();
                string entryCode = dt_STU.Rows[my_counter]["EntryCode"].ToString();
                if (include_all && entryCode == "1" && grade_temp == "12")
                {
                    if (diploma == "0" || diploma.Length < 1)
                    {
                        System.Data.DataRow dr = dt_error_no_depl.NewRow();
                        dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                        dt_error_no_depl.Rows.Add(dr);
                    }
                }

                string grad_inten = dt_STU.Rows[my_counter]["IA_PostGradPlan"].ToString();
                if (include_all && grade_temp == "12")
                {
                    if (grad_inten == "0" || grad_inten == null)
                    {
                        System.Data.DataRow dr = dt_error_no_grad_inten.NewRow();
                        dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                        dt_error_no_grad_inten.Rows.Add(dr);
                    }
                }

                if (include_all && grade_temp == "12")
                {
                    string grad_date = dt_STU.Rows[my_counter]["GraduationDate"].ToString();
                    if (grad_date == "" || grad_date == null)
                    {
                        System.Data.DataRow dr = dt_error_grad_date.NewRow();
                        dr["FULL_NAME"] = lname_temp + ", " + fname_temp;
                        dt_error_grad_date.Rows.Add(dr);
                    }
                }
            }

            //end of year date for grades
            System.Data.DataTable dt_lis_1 = LoadSchoolInfo_init();
            string myYearCapture = "";
            string myDayDate = "";
            bool keep_going = true;
            // Each grade whose end-of-year day is "0" or empty becomes an error row and hides both
            // buttons. The block further down then disables file creation.
            for (int i = 0; i < dt_lis_1.Rows.Count; i++)
            {
                myYearCapture = dt_lis_1.Rows[i]["YearCapture"].ToString();
                myDayDate = dt_lis_1.Rows[i]["DisplayDate"].ToString();
                string myGrade = dt_lis_1.Rows[i]["GradeLevel"].ToString();
                if (myYearCapture == "0" || myYearCapture == null || myYearCapture.Length < 1)
                {
                    System.Data.DataRow dr = dt_error_school_no_eoy.NewRow();
                    dr["FULL_NAME"] = "GRADE " + myGrade + " END YEAR DATE : " + myYearCapture;
                    dt_error_school_no_eoy.Rows.Add(dr);
                    btn_create_file.Visible = false;
                    btn_print_errors.Visible = false;
                    keep_going = false;
                }
            }
            if (keep_going)
            {
                btn_create_file.Visible = true;
                btn_print_errors.Visible = true;
            }
            System.Data.DataTable dt_courseList = LoadCourseInfo_init();
            string ScedCode = "";

            for (int i = 0; i < dt_courseList.Rows.Count; i++)
            {
                ScedCode = dt_courseList.Rows[i]["ScedCode"].ToString();
                string myCourseName = dt_courseList.Rows[i]["CourseName"].ToString();
                string myCourseNum = dt_courseList.Rows[i]["CourseNum"].ToString();
                if (ScedCode == null)
                {
                    System.Data.DataRow dr = dt_error_sched_codes.NewRow();
                    dr["FULL_NAME"] = myCourseNum + ", " + myCourseName;
                    dt_error_sched_codes.Rows.Add(dr);
                }
                else if (ScedCode != "0")
                {
                    int SCED_SIZE = 11;
                    if (ScedCode.Length == SCED_SIZE)
                    {
                        if (Char.IsLetter(ScedCode, 0) || Char.IsLetter(ScedCode, 1) || Char.IsLetter(ScedCode, 2) || Char.IsLetter(ScedCode, 3) || Char.IsLetter(ScedCode, 4) || Char.IsLetter(ScedCode, 6) || Char.IsLetter(ScedCode, 7) || Char.IsLetter(ScedCode, 8) || Char.IsLetter(ScedCode, 9) || Char.IsLetter(ScedCode, 10))
                        {
                            System.Data.DataRow dr = dt_error_sched_codes.NewRow();
                            dr["FULL_NAME"] = myCourseNum + ", " + myCourseName;
                            dt_error_sched_codes.Rows.Add(dr);
                        }
                        else if (!Char.IsLetter(ScedCode, 5))
                        {
                            System.Data.DataRow dr = dt_error_sched_codes.NewRow();
                            dr["FULL_NAME"] = myCourseNum + ", " + myCourseName;
                            dt_error_sched_codes.Rows.Add(dr);
                        }
                    }
                }
            }

            // This message is shown only when every grade has an end-of-year day. It reports the
            // last grade's day and date when that day is above 100.
            if (dt_error_school_no_eoy.Rows.Count < 1)
            {
                lbl_eoy.Visible = true;
                bool displayMsg = false;
                if (myYearCapture.Length > 0 && Convert.ToInt16(myYearCapture) > 100)
                {
                    displayMsg = true;
                }
                if(displayMsg)
                {
                    lbl_eoy.Text = "Student Attendance and Membership will be calculated using Last Day of School: " + myDayDate + "  **. <br/>" +
                        "  If this day number is incorrect please edit it on Attendance - Calendar - Days.";
                }
                else
                {
                    lbl_eoy.Text = "Please set the End of Year Day number appropriately on Edit - Edit School Data.";
                }
            }

            /*****************  END CHECK FOR PROPER DATA ************/

            if (dt_error_grad_date.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_grad_date_error.DataSource = dt_error_grad_date;
                rpt_grad_date_error.DataBind();
                lbl_grad_date_error.Visible = true;
                lbl_grad_date_error.Text = " Seniors are missing Graduation Dates.  Under the 'Edit' menu use " +
                    "'Mass Change Fields' or 'Student Data' to assign Graduation Dates.  Press 'Print Error Report' to print " +
                    "a copy of the list and correct student data or Press 'Create File' to continue anyway.";
            }

            if (dt_error_list.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_student.DataSource = dt_error_list;
                rpt_student.DataBind();
                lbl_entry_dates_error.Visible = true;
                lbl_entry_dates_error.Text = " Students are missing an Entry School Date.  Under the 'Edit' menu use " +
                    "'Mass Change Fields' or 'Student Data' to change student Entry School Date.  Press 'Print Error Report' to " +
                    "print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
            }

            if (dt_error_student_state_id.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_duplicate_state_id.DataSource = (dt_error_student_state_id);
                rpt_duplicate_state_id.DataBind();
                lbl_duplicate_state_id_error.Visible = true;
                lbl_duplicate_state_id_error.Text = " Students with duplicate State IDs.  Under the 'Edit' menu use " +
                    "'Student Data' to change student State ID.  Press 'Print Error Report' to print a copy of the list and " +
                    "correct student data or Press 'Create File' to continue anyway.";
            }

            if (dt_error_student_misssing_state_id.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_missing_state_id.DataSource = dt_error_student_misssing_state_id;
                rpt_missing_state_id.DataBind();
                lbl_missing_state_id_error.Visible = true;
                lbl_missing_state_id_error.Text = " State ID is missing or invalid for a student.  Under the 'Edit' menu use " +
                    "'Student Data' to change student State ID.  Press 'Print Error Report' to print a copy of the list and correct " +
                    "student data or Press 'Create File' to continue anyway.";
            }

            if (dt_error_dist_entry_date.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_enter_dist.DataSource = dt_error_dist_entry_date;
                rpt_enter_dist.DataBind();
                lbl_entry_dist_dates_error.Visible = true;
                lbl_entry_dist_dates_error.Text = " Students missing an Entry Date Into the District.  Under the 'Edit' menu use " +
                    "'Mass Change Fields' or 'Student Data' to change student Entry Date (District).  Press 'Print Error Report' to " +
                    "print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
            }

            if (dt_error_entry_date.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_enter_error.DataSource = dt_error_entry_date;
                rpt_enter_error.DataBind();
                lbl_enter_error.Visible = true;
                lbl_enter_error.Text = " Students missing an Entry Date.  Under the 'Edit' menu use " +
                    "'Mass Change Fields' or 'Student Data' to change student Entry Dates.  Press 'Print Error Report' to " +
                    "print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
            }

            if (dt_error_res_dist.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_res_dist.DataSource = dt_error_res_dist;
                rpt_res_dist.DataBind();
                lbl_res_dist.Visible = true;
                lbl_res_dist.Text = " Students are missing a Resident District Number.  Under the 'Edit' menu select 'Student Data' " +
                    "and then select the Enrollment tab to change student Resident District Numbers.  Press 'Print Error Report' to " +
                    "print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
            }

            if (dt_error_lep.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_lep_error.DataSource = dt_error_lep;
                rpt_lep_error.DataBind();
                lbl_lep_error.Visible = true;
                lbl_lep_error.Text = " Students have an LIEP (ELL) Status other than 99 but their Primary is English.  Under the 'SRI' menu " +
                    "use 'Student Data' to change a student's Language.  Press 'Print Error Report' to print a copy of the list and correct student " +
                    "data or Press 'Create File' to continue anyway.";
            }

            // A missing end-of-year day blocks file creation: the create button is disabled and
            // hidden, and a blocking message is shown.
            if (dt_error_school_no_eoy.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_eoy_error.DataSource = dt_error_school_no_eoy;
                rpt_eoy_error.DataBind();
                lbl_eoy_error.Visible = true;
                lbl_eoy_error.Text = " Please edit the End of Year date on the Edit School Data screen under the Edit menu to be a " +
                    "valid day this year.  Please set the End of Year Day # for all buildings in the Edit menu under Edit School " +
                    "Data.  These Errors MUST be fixed before a data file may be created.";
                lbl_error.Visible = true;
                lbl_error.Text = "END OF YEAR MUST BE SET.  UNABLE TO REPORT.";
                btn_create_file.Enabled = false;
                btn_create_file.Visible = false;
                btn_print_errors.Visible = false;
            }

            if (dt_error_no_depl.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_depl_error.DataSource = dt_error_no_depl;
                rpt_depl_error.DataBind();
                lbl_depl_error.Visible = true;
                lbl_depl_error.Text = " Graduating seniors are marked as enrolled (no High School Completer).  In the Edit menu select " +
                    "Student Data and then select the State Report tab or else in the SRI select ASSIGN SENIORS A DIPLOMA CATEGORY "+
                    "to edit student completers.";
            }

            if (dt_error_no_grad_inten.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_grad_error.DataSource = dt_error_no_grad_inten;
                rpt_grad_error.DataBind();
                lbl_grad_error.Visible = true;
                lbl_grad_error.Text = " Graduating seniors are missing Graduate Intentions (Post-graduation Plan).  In the Edit menu " +
                    "select Student Data and then select the State Report tab to edit student Graduate Intentions (Post-graduation Plan).";
            }

            if (dt_error_sched_codes.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_sced_error.DataSource = dt_error_sched_codes;
                rpt_sced_error.DataBind();
                lbl_sced_error.Visible = true;
                lbl_sced_error.Text = " Courses have not been assigned an SCED code or SCED code is invalid.  Under the Schedules menu select " +
                    "Courses and then select Edit Course Data to edit SCED codes.";
            }
        }
        else //no students
        {
            btn_print_errors.Enabled = false;
        }

        // If no error list made pnl_student visible, the user is told the selection has no errors
        // and printing stays disabled.
        if (!pnl_student.Visible)
        {
            lbl_error.Visible = true;
            lbl_error.Text = "No Errors were found in the student selection.";
            btn_print_errors.Enabled = false;
        }
    }

    //return the version of a string stripped of all non alpha-numeric characters.
    protected string MassageStringForAlphanumericCharactersOnly(string TempStr_str)
    {
        string tempString = "";
        // The input is trimmed and then only ASCII letters and digits are kept, so " Rm-12b "
        // becomes "Rm12b". An input with none of those characters returns an empty string.
        TempStr_str = TempStr_str.Trim();

        char[] chArry = TempStr_str.ToCharArray();
        string valid_chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        for (int i = 0; i < chArry.Length; i++)
        {
            if (valid_chars.Contains(chArry[i].ToString()))
            {
                tempString += chArry[i].ToString();
            }
        }

        return tempString;
    }

    //return the whole number in a string, or "0" if it holds none, so it can be placed in a query safely.
    protected string MassageNumberForSql(string in_string)
    {
        long value;
        // Int64.TryParse accepts surrounding spaces and a sign. " 42 " gives "42" and "-7" gives
        // "-7", while "", "4x" and values beyond the Int64 range give "0".
        if (!Int64.TryParse(in_string, out value))
            value = 0;

        return value.ToString();
    }
}
