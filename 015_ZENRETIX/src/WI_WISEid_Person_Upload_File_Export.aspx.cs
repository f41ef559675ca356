/*
 * Builds a CSV of students for a WISEid person upload, and first checks the chosen students for
 * missing race and Hispanic answers. On first load, after a privilege check, the page fills the
 * grade list, presets the private-choice checkbox from the school data table and runs
 * Check_Errors. Changing the grade, toggling the checkbox or pressing the check button runs
 * Check_Errors again. Check_Errors and the export handler both build the same 32-column table, run
 * two student queries whose WHERE tail comes from buildQuery, and pass the results to
 * LoadActiveStudents, which fills one row per student and posts the counts and error list to the
 * page. Only the export handler keeps the filled table, writing it through a temp file to the
 * response as a download; the small helpers clean dates, birthplace text, parent names and parent
 * types on the way in.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelmeLio;
using MySql.Data.MySqlClient;


public partial class WI_WISEid_Person_Upload_File_Export : System.Web.UI.Page
{
    /// <summary>
    /// Controls from the page markup: buildQuery reads ddl_grade and
    /// cb_private_choice_students_only, and LoadActiveStudents writes lbl_error,
    /// lbl_race_key_errors, rpt_race_key_errors and pnl_student.
    /// </summary>
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.WebControls.Panel pnl_normal;
    protected System.Web.UI.UpdatePanel update_panel_export_info;
    protected System.Web.UI.WebControls.Label lbl_info;
    protected System.Web.UI.WebControls.Label lbl_grade;
    protected System.Web.UI.WebControls.DropDownList ddl_grade;
    protected System.Web.UI.WebControls.PlaceHolder ph_private_choice_checkbox;
    protected System.Web.UI.WebControls.CheckBox cb_private_choice_students_only;
    protected System.Web.UI.WebControls.Button btn_check_errors;
    protected System.Web.UI.WebControls.Button btn_export;
    protected System.Web.UI.WebControls.Label lbl_error;
    protected System.Web.UI.UpdatePanel update_panel_student;
    protected System.Web.UI.WebControls.Panel pnl_student;
    protected System.Web.UI.WebControls.Label lbl_race_key_errors;
    protected System.Web.UI.WebControls.Repeater rpt_race_key_errors;

    /// <summary>
    /// Runs on every request, so the privilege check also guards postbacks from the grade list,
    /// checkbox and buttons; the setup below runs only on the first request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        // The export button must cause a full postback, because an async UpdatePanel postback
        // cannot carry the file download written to Response in btn_export_wiseid_file_Click.
        sm.RegisterPostBackControl((Control)this.btn_export);
        // Users without privilege 7 go to the not-authorized page before any data is loaded.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            Response.Redirect("~/NotAuth.aspx");
            return;
        }
        if (Page.IsPostBack == false)
        {
            // Gives partial postbacks up to 900 seconds, since each check reruns both student
            // queries and scans every row.
            sm.AsyncPostBackTimeout = 900;
            // The grade list and checkbox must be set before Check_Errors, because buildQuery
            // reads both of them to build its filter.
            this.LoadGrades();
            this.LoadWISEdataInclusion();
            string wi_Profile_str = PrireTia.Common.GetWisconsinRalvoBexProfile();
            // The checkbox is shown only for the "Choice" profile, but LoadWISEdataInclusion still
            // sets its Checked state, and buildQuery reads Checked whether or not it is visible.
            this.ph_private_choice_checkbox.Visible = wi_Profile_str == "Choice";
            Check_Errors();
        }
    }

    /// <summary>
    /// Binds the grade list to the building's grades or the district's grades, depending on the
    /// login, then adds the two special items.
    /// </summary>
    protected DataTable LoadGrades()
    {
        DataTable ddl = new DataTable();
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            ddl = NorleTro.Student.LoadGradesBuilding();
        }
        else
        {
            ddl = NorleTro.Student.LoadGradesDistrict();
        }
        this.ddl_grade.DataTextField = "Grade";
        this.ddl_grade.DataValueField = "Grade";
        this.ddl_grade.DataSource = ddl;
        this.ddl_grade.DataBind();

        // "N" and "A" are added after the data-bound grades and are reserved values: buildQuery
        // treats them as "no WISEid yet" and "every grade", not as grade numbers.
        ListItem Item2 = new ListItem("Only Students with No WISEid", "N");
        this.ddl_grade.Items.Insert(this.ddl_grade.Items.Count, Item2);
        ListItem Item3 = new ListItem("All Students", "A");

        this.ddl_grade.Items.Insert(this.ddl_grade.Items.Count, Item3);
        // "All Students" starts selected, so the first check covers every grade.
        this.ddl_grade.SelectedValue = "A";

        return ddl;
    }

    /// <summary>
    /// Presets the private-choice checkbox from the school data table for the current year and
    /// building.
    /// </summary>
    protected void LoadWISEdataInclusion()
    {
        var sqltablename_static_school_data = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");

        var sqlcommand = @"SELECT  s.WISEdataInclusion FROM " + sqltablename_static_school_data + " s;";

        DataTable wiseData = DataAccess.RunSqlQuerywithDataTable(sqlcommand);

        // Reads only the first row, so the table must hold at least one row; the box is checked
        // only when the value is exactly "PCO".
        var wiseInclusion = wiseData.Rows[0]["WISEdataInclusion"].ToString();
        cb_private_choice_students_only.Checked = wiseInclusion == "PCO";
    }

    /// <summary>
    /// Each of the three handlers below reruns the whole check, so the count and the error list
    /// always match the current grade and checkbox.
    /// </summary>
    protected void btn_check_errors_Click(Object sender, EventArgs e)
    {
        Check_Errors();
    }

    protected void ddl_grade_selectedIndexChanged(Object sender, EventArgs e)
    {
        Check_Errors();
    }

    protected void cb_private_choice_students_only_OnCheckChanged(Object sender, EventArgs e)
    {
        Check_Errors();
    }

    /// <summary>
    /// Builds the same table and runs the same queries as the export, but only to fill the count
    /// label and the error list; the table itself is dropped when the method returns.
    /// </summary>
    protected void Check_Errors()
    {
        // Column order here sets the column order that the export hands to the CSV writer, so both
        // methods must add the columns in the same order.
        DataTable dt_person_wi_file = new DataTable();
        DataColumn dc1 = new DataColumn();
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "WISEid";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Local Person ID";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Last Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "First Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Middle Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Suffix";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Birthdate";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Gender ID";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Race Key";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Other Name Last Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Other Name First Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Other Name Middle Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Other Name Suffix";
        dt_person_wi_file.Columns.Add(dc1);
       
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Birth City";
        dt_person_wi_file.Columns.Add(dc1);
       
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Birth State";
        dt_person_wi_file.Columns.Add(dc1);
       
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Birth County";
        dt_person_wi_file.Columns.Add(dc1);
       
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Birth Country";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Entity ID";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Local Person ID Key Type";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Email Address";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 1 Type";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 1 Last Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 1 First Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 1 Middle Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 1 Name Suffix";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 2 Type";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 2 Last Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 2 First Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 2 Middle Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 2 Name Suffix";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "WISEsecure Role";
        dt_person_wi_file.Columns.Add(dc1);
        
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Multiple Birth Indicator";
        dt_person_wi_file.Columns.Add(dc1);

        // Only the students table is named per year; the contact, country and county tables are
        // fixed names.
        string sqltablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string sqltablename_StuContactRefOther = "StuContactRefOther";
        string sqltablename_StuContactRef = "StuContactRef";
        string sqltablename_Contacts = "Contacts";
        string sqltablename_Static_Countries = "Static_Countries";
        string sqltablename_Static_Counties = "static_state_county_fips_codes";

        // A building login limits both queries to its own DbBuildingNumber; a district login adds
        // no building filter.
        string CURRENT_BUILDING = "";
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            CURRENT_BUILDING = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // Gives one row per student per linked contact: the LEFT JOINs repeat the student's
        // columns for each StuContactRef and Contacts match, and a student with no links still
        // gives one row with null contact fields. Birth country and county names come from their
        // code tables, and MultipleBirth is 'N' whenever IsMultipleBirth is not 1, null included.
        var sqlcommand = @"Select s.StuRefNum , s.IsMember , 
                        Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber AS Building , s.Grade , 
                        s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS Suffix , 
                        s.LegalLastName , s.LegalFirstName , IFNULL(s.LegalMiddleName, '') AS LegalMiddleName , IFNULL(s.LegalSuffixName, '') AS LegalSuffix , 
                        s.StudentID as LocalPersonID , 'Student' AS LocalPersonID_KeyType , s.Gender as GenderID , ' ' as RaceKey,
                        scro.StateId , s.Race AS Ethnicity , c.FamRefNum as FamRef , c.FirstName AS ParentFirstName , c.LastName AS ParentLastName, c.City, c.State , 
                        (CASE WHEN scro.IsMultipleBirth=1 THEN 'Y' ELSE 'N' END) AS MultipleBirth, scro.BirthState AS BirthState, scro.Birthplace AS BirthCity, countries.CountryName AS BirthCountry, county.CountyName AS BirthCounty , 
                        scro.EthnicityIndian , scro.EthnicityAsian , scro.EthnicityBlack , 
                        scro.EthnicityPacificIslander , scro.EthnicityHispanic , scro.EthnicityWhite , scro.EmailAddress , 
                        scr.RecordType , scr.FamRefNum , scr.FamilyNumber , scr.Description AS ParentDescription
                         FROM " + sqltablename_students + @" s 
                         LEFT JOIN " + sqltablename_StuContactRefOther + @" scro 
                         ON s.StuRefNum = scro.StuRefNum 
                         LEFT JOIN " + sqltablename_StuContactRef + @" scr 
                         On s.StuRefNum = scr.StuRefNum 
                         LEFT JOIN " + sqltablename_Contacts + @" c 
                        ON scr.FamRefNum  = c.FamRefNum  
                         LEFT JOIN " + sqltablename_Static_Countries + @" countries ON countries.CountryShortName=scro.BirthCountry
                         LEFT JOIN " + sqltablename_Static_Counties + @" county ON county.StateCountyCode=scro.BirthCounty 
 
                        WHERE s.Grade!=98  AND s.IsIncludeInStateReporting = 1 " + CURRENT_BUILDING + buildQuery() + @" 
                        ORDER BY s.LastName, s.FirstName ;";

        DataTable dt_temp = DataAccess.RunSqlQuerywithDataTable(sqlcommand);

        // Lists the distinct student-and-contact-link rows that decide which students are
        // exported. It starts from StuContactRefOther, and the WHERE on s drops unmatched rows, so
        // only students who have a StuContactRefOther row can reach the file. dt_temp then
        // supplies their values.
        var sqlcommand_2 = @"Select DISTINCT 
                        scr.FamRefNum , scr.FamilyNumber , scr.Description AS ParentDescription , 
                        s.StuRefNum , s.Grade , s.BuildingNumber AS Building , 
                        CONCAT(s.LastName, ', ', s.FirstName) AS LFName 
            
                        FROM " + sqltablename_StuContactRefOther + @" scro 
                        LEFT JOIN " + sqltablename_students + @" s 
                        ON s.StuRefNum = scro.StuRefNum 
                        LEFT JOIN " + sqltablename_StuContactRef + @" scr 
                        ON s.StuRefNum = scr.StuRefNum 
            
                        WHERE s.IsIncludeInStateReporting = 1 " + CURRENT_BUILDING + @" AND s.Grade!=98 " + buildQuery() + @" 
                        ORDER BY s.LastName, s.FirstName ;";

        DataTable dt_FamRefS = DataAccess.RunSqlQuerywithDataTable(sqlcommand_2);

        // The student count, the label text and the error list are all set inside
        // LoadActiveStudents.
        LoadActiveStudents(dt_temp, dt_person_wi_file, dt_FamRefS); 
        return;
    }

    /// <summary>
    /// Repeats the Check_Errors steps to fill the table, then sends it as a CSV download; the
    /// columns and queries here must stay in step with Check_Errors or the check will not describe
    /// the file.
    /// </summary>
    protected void btn_export_wiseid_file_Click(Object sender, EventArgs e)
    {
        // The district number is left-padded to four digits; for example, 42 becomes "0042".
        string School_ID_str = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        // Builds an MMDDYYYY stamp with zero-padded month and day; month 3 and day 5 give "0305"
        // followed by the four-digit year.
        string current_date_str = DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0') + DateTime.Now.Date.Year.ToString();
        string file_name_str = "WISEid_" + School_ID_str + "_" + current_date_str + ".csv";

        // GetTempFileName creates an empty file on disk, which FileMode.Create then opens and
        // overwrites.
        var tempFile = Path.GetTempFileName();
        var sw = new StreamWriter(new FileStream(tempFile, FileMode.Create));

        // Same column set and order as in Check_Errors.
        DataTable dt_person_wi_file = new DataTable();
        DataColumn dc1 = new DataColumn();

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "WISEid";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Local Person ID";
        dt_person_wi_file.Columns.Add(dc1);
        
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Last Name";
        dt_person_wi_file.Columns.Add(dc1);
        
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "First Name";
        dt_person_wi_file.Columns.Add(dc1);
        
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Middle Name";
        dt_person_wi_file.Columns.Add(dc1);
        
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Suffix";
        dt_person_wi_file.Columns.Add(dc1);
        
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Birthdate";
        dt_person_wi_file.Columns.Add(dc1);
        
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Gender ID";
        dt_person_wi_file.Columns.Add(dc1);
        
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Race Key";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Other Name Last Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Other Name First Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Other Name Middle Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Other Name Suffix";
        dt_person_wi_file.Columns.Add(dc1);
       
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Birth City";
        dt_person_wi_file.Columns.Add(dc1);
       
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Birth State";
        dt_person_wi_file.Columns.Add(dc1);
       
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Birth County";
        dt_person_wi_file.Columns.Add(dc1);
       
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Birth Country";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Entity ID";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Local Person ID Key Type";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Email Address";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 1 Type";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 1 Last Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 1 First Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 1 Middle Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 1 Name Suffix";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 2 Type";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 2 Last Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 2 First Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 2 Middle Name";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Parent 2 Name Suffix";
        dt_person_wi_file.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "WISEsecure Role";
        dt_person_wi_file.Columns.Add(dc1);
        
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "Multiple Birth Indicator";
        dt_person_wi_file.Columns.Add(dc1);

        string sqltablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string sqltablename_StuContactRefOther = "StuContactRefOther";
        string sqltablename_StuContactRef = "StuContactRef";
        string sqltablename_Contacts = "Contacts";
        string sqltablename_Static_Countries = "Static_Countries";
        string sqltablename_Static_Counties = "static_state_county_fips_codes";

        string CURRENT_BUILDING = "";
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            CURRENT_BUILDING = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // Same query as in Check_Errors: one row per student per linked contact, filtered by
        // building, grade and the private-choice option.
        var sqlcommand = @"Select s.StuRefNum , s.IsMember , 
                        Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber AS Building , s.Grade , 
                        s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS Suffix , 
                        s.LegalLastName , s.LegalFirstName , IFNULL(s.LegalMiddleName, '') AS LegalMiddleName , IFNULL(s.LegalSuffixName, '') AS LegalSuffix , 
                        s.StudentID as LocalPersonID , 'Student' AS LocalPersonID_KeyType , s.Gender as GenderID , ' ' as RaceKey,
                        scro.StateID, s.Race AS Ethnicity , c.FamRefNum as FamRef , c.FirstName AS ParentFirstName , c.LastName AS ParentLastName, c.City, c.State , 
                        (CASE WHEN scro.IsMultipleBirth=1 THEN 'Y' ELSE 'N' END) AS MultipleBirth, scro.BirthState AS BirthState, scro.Birthplace AS BirthCity, countries.CountryName AS BirthCountry, county.CountyName AS BirthCounty , 
                        scro.EthnicityIndian , scro.EthnicityAsian , scro.EthnicityBlack , 
                        scro.EthnicityPacificIslander , scro.EthnicityHispanic , scro.EthnicityWhite , scro.EmailAddress , 
                        scr.RecordType , scr.FamRefNum , scr.FamilyNumber , scr.Description AS ParentDescription
                         FROM " + sqltablename_students + @" s 
                         LEFT JOIN " + sqltablename_StuContactRefOther + @" scro 
                         ON s.StuRefNum = scro.StuRefNum
                        LEFT JOIN " + sqltablename_StuContactRef + @" scr 
                         ON s.StuRefNum = scr.StuRefNum
                        LEFT JOIN " + sqltablename_Contacts + @" c 
                        ON scr.FamRefNum  = c.FamRefNum 
                         LEFT JOIN " + sqltablename_Static_Countries + @" countries ON countries.CountryShortName=scro.BirthCountry
                         LEFT JOIN " + sqltablename_Static_Counties + @" county ON county.StateCountyCode=scro.BirthCounty 
                         
            
                        WHERE s.Grade!=98  AND s.IsIncludeInStateReporting = 1 " + CURRENT_BUILDING + buildQuery() + @" 
                        ORDER BY s.LastName, s.FirstName ;";

        DataTable dt_temp = DataAccess.RunSqlQuerywithDataTable(sqlcommand);

        // Same driving query as in Check_Errors; only students with a StuContactRefOther row are
        // listed.
        var sqlcommand_2 = @"Select DISTINCT 
                         scr.FamRefNum , scr.FamilyNumber , scr.Description AS ParentDescription , 
                        s.StuRefNum , s.Grade , s.BuildingNumber AS Building , 
                        CONCAT(s.LastName, ', ', s.FirstName) AS LFName 
            
                        FROM " + sqltablename_StuContactRefOther + @" scro 
                        LEFT JOIN " + sqltablename_students + @" s 
                        ON s.StuRefNum = scro.StuRefNum 
                        LEFT JOIN " + sqltablename_StuContactRef + @" scr On s.StuRefNum = scr.StuRefNum 
            
                        WHERE s.IsIncludeInStateReporting = 1 " + CURRENT_BUILDING + @" AND s.Grade!=98  
                        " + buildQuery() + @"
                        ORDER BY s.LastName, s.FirstName ;";
        DataTable dt_FamRefS = DataAccess.RunSqlQuerywithDataTable(sqlcommand_2);

        // Fills dt_person_wi_file in place and also updates the labels and error list, although
        // this response ends before the page renders.
        LoadActiveStudents(dt_temp, dt_person_wi_file, dt_FamRefS);

        ExportUtilities_thread_safe.SpillDataTableToWriter(dt_person_wi_file, sw, ",");
        // Closing the writer flushes the CSV to disk before the file is read back into the
        // response.
        sw.Close();

        var file = new FileInfo(tempFile);

        // Clears any buffered page output so that the response holds only the CSV.
        Response.Clear();
        // The attachment disposition makes the browser save the file under the name built above
        // instead of showing it.
        Response.AppendHeader("content-disposition", "attachment;filename=" + file_name_str);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(file.FullName);
        // Flush sends the file content before the temp file is deleted on the next line.
        Response.Flush();
        file.Delete();
        // Ends the response so that no page markup is appended to the CSV.
        Response.End();
        return;
    }

    /// <summary>
    /// Returns the extra WHERE conditions for both student queries from the grade list and the
    /// checkbox; the result starts with " AND" or is empty, so it can follow the fixed conditions
    /// directly.
    /// </summary>
    protected string buildQuery()
    {
        var query_str = "";

        var selectedGrade = this.ddl_grade.SelectedValue;

        int selectedGrade_int;
        // A numeric grade is compared as a number; for example, "5" gives " AND s.Grade = 5 ".
        if (int.TryParse(selectedGrade, out selectedGrade_int))
        {
            query_str = " AND s.Grade = " + selectedGrade_int.ToString() + " ";
        }
        else
        {
            // Any other value is escaped and quoted as a string literal; for example, "K" gives "
            // AND s.Grade = 'K' ".
            query_str = " AND s.Grade = '" + MySqlHelper.EscapeString(selectedGrade ?? "") + "' ";
        }

        // The two special items replace the grade condition: "N" keeps only students whose StateID
        // is null, and "A" drops the grade filter entirely.
        if (selectedGrade == "N")
        {
            query_str = " AND scro.StateID IS NULL ";
        }
        else if (selectedGrade == "A")
        {
            query_str = "";
        }

        // The private-choice condition is added after the grade choice, so it also applies
        // together with "N" and "A".
        if (cb_private_choice_students_only.Checked)
        {
            var yrblk_year_building_table_enrollment_history_wi_sql = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
            // A student qualifies if the student row marks participation or any row in this year's
            // EnrollmentHistory_WI table for that student does; for example, grade "3" with the
            // box checked gives " AND s.Grade = 3  AND (s.IsPrivateSchoolChoiceProgramParticipant
            // > 0 OR EXISTS (...))".
            query_str += " AND (s.IsPrivateSchoolChoiceProgramParticipant > 0 OR EXISTS ( SELECT 1 from " +
                yrblk_year_building_table_enrollment_history_wi_sql + " eht " +
                " WHERE eht.StuRefNum  = s.StuRefNum AND IsPrivateSchoolChoiceParticipant > 0 limit 1))";
        }

        return query_str;
    }

    private string todays_date = System.DateTime.Now.ToString();
    /// <summary>
    /// Walks the buildings, then the driving rows in each building, and adds one row per student to
    /// dt_student using that student's rows in dt_temp. It also collects race and Hispanic errors
    /// and updates the page labels. Output rows are grouped by building in the order of
    /// static_buildings, and by name within each building.
    /// </summary>
    protected void LoadActiveStudents(DataTable dt_temp, DataTable dt_student, DataTable dt_FamRefS)
    {
        // Holds the StuRefNum of the last row handled. dt_FamRefS can list a student once per
        // contact link, so this lets later rows of the same student be skipped; it relies on those
        // rows being consecutive.
        long last_StuRefNum = 0;

        // One row per message; a student can add up to two messages, one for Hispanic and one for
        // race.
        DataTable dt_race_key_errors = new DataTable();
        DataColumn dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.ColumnName = "ERROR";
        dt_race_key_errors.Columns.Add(dc1);

        // Lists every building number this year; the loop uses BuildingNumber and ignores
        // DbBuildingNumber.
        var sqlcommand_2 = @"SELECT 
                        b.BuildingNumber , IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber 
                        FROM " + SqlTableDefinitions.GetAYearTablename("static_buildings") + @" b ;";
        DataTable dt_Buildings = DataAccess.RunSqlQuerywithDataTable(sqlcommand_2);

        string building_str = "";
        for (short index = 0; index < dt_Buildings.Rows.Count; index++)
        {
            building_str = dt_Buildings.Rows[index]["BuildingNumber"].ToString();
            // Rows with a blank building number are skipped, since they would produce an invalid
            // Select filter.
            if (building_str == "")
            {
                continue;
            }

            string search = "Building = " + building_str;

            // Skips buildings with no student rows in dt_temp before scanning all of dt_FamRefS
            // for them.
            if (dt_temp.Select(search).Length == 0)
            {
                continue;
            }

            // Scans the whole driving table for each building and keeps only the rows whose
            // Building matches the current one.
            for (int index2_int = 0; index2_int < dt_FamRefS.Rows.Count; index2_int++)
            {
                if (dt_FamRefS.Rows[index2_int]["Building"].ToString() != building_str)
                {
                    continue;
                }

                DataRow temp_row = dt_student.NewRow();

                long current_StuRefNum = System.Convert.ToInt64(dt_FamRefS.Rows[index2_int]["StuRefNum"]);

                if (current_StuRefNum == last_StuRefNum) //duplicate sibling check
                {
                    continue;
                }

                last_StuRefNum = current_StuRefNum;

                DataRow[] foundRows;

                // StuRefNum is a long, so the filter is a plain numeric comparison.
                string selection_string = "StuRefNum = " + current_StuRefNum.ToString();

                foundRows = dt_temp.Select(selection_string);
                // A student in the driving table with no row in dt_temp is left out of the file.
                if (foundRows.Length == 0)
                {
                    continue;
                }

                // Only the first dt_temp row is read for student fields, because every row of a
                // student repeats the same student columns.
                int Ethnicity_Hispanic_int = 0, Ethnicity_Indian_int = 0, Ethnicity_Asian_int = 0,
                    Ethnicity_Black_int = 0, Ethnicity_PacificIslander_int = 0, Ethnicity_White_int = 0;

                string Ethnicity_Hispanic_str = System.Convert.ToString(foundRows[0]["EthnicityHispanic"]),
                       Ethnicity_Indian_str = System.Convert.ToString(foundRows[0]["EthnicityIndian"]),
                       Ethnicity_Asian_str = System.Convert.ToString(foundRows[0]["EthnicityAsian"]),
                       Ethnicity_Black_str = System.Convert.ToString(foundRows[0]["EthnicityBlack"]),
                       Ethnicity_PacificIslander_str = System.Convert.ToString(foundRows[0]["EthnicityPacificIslander"]),
                       Ethnicity_White_str = System.Convert.ToString(foundRows[0]["EthnicityWhite"]);

                // A stored value of "2" counts as yes and any other value as no; for example,
                // Hispanic "1" and White "2" give the flags 0,0,0,0,0,1.
                if (Ethnicity_Hispanic_str == "2")
                {
                    Ethnicity_Hispanic_int = 1;
                }
                if (Ethnicity_Indian_str == "2")
                {
                    Ethnicity_Indian_int = 1;
                }
                if (Ethnicity_Asian_str == "2")
                {
                    Ethnicity_Asian_int = 1;
                }
                if (Ethnicity_Black_str == "2")
                {
                    Ethnicity_Black_int = 1;
                }
                if (Ethnicity_PacificIslander_str == "2")
                {
                    Ethnicity_PacificIslander_int = 1;
                }
                if (Ethnicity_White_str == "2")
                {
                    Ethnicity_White_int = 1;
                }
                // Turns the six yes/no flags into the Race Key value written to the file.
                string Wisconsin_race_code_str = NorleTro.Student.GetRaceComboCode(Ethnicity_Hispanic_int, Ethnicity_Indian_int, Ethnicity_Asian_int, Ethnicity_Black_int, Ethnicity_PacificIslander_int, Ethnicity_White_int);

                var stateId_str = foundRows[0]["StateId"].ToString();
                var local_First_Name_str = foundRows[0]["FirstName"].ToString();
                var local_Middle_Name_str = foundRows[0]["MiddleName"].ToString();
                var local_Last_Name_str = foundRows[0]["LastName"].ToString();
                var local_Suffix_Name_str = foundRows[0]["Suffix"].ToString();
                var legal_First_Name_str = foundRows[0]["LegalFirstName"].ToString();
                var legal_Middle_Name_str = foundRows[0]["LegalMiddleName"].ToString();
                var legal_LastName_str = foundRows[0]["LegalLastName"].ToString();
                var legal_Suffix_Name_str = foundRows[0]["LegalSuffix"].ToString();
                var query_Birthdate_str = foundRows[0]["BirthDate"].ToString();
                // Null birth dates arrive as "" from ToString, and CheckDate returns "" for them,
                // so the check below replaces them with "00/00/2000".
                query_Birthdate_str = CheckDate(query_Birthdate_str);
                if (query_Birthdate_str.Length < 4)
                {
                    query_Birthdate_str = "00/00/2000";
                }
                var query_Gender_ID_str = foundRows[0]["GenderID"].ToString();
                var query_Local_Person_ID_str = foundRows[0]["LocalPersonID"].ToString();
                var query_Local_Person_ID_Key_Type_str = foundRows[0]["LocalPersonID_KeyType"].ToString();
                var query_MultiBirth_str = foundRows[0]["MultipleBirth"].ToString();
                var query_CityOfBirth_str = foundRows[0]["BirthCity"].ToString();
                // Digits and listed symbols in birth city, country and county become spaces.
                query_CityOfBirth_str = StripForeignChars(query_CityOfBirth_str);
                var query_CountryOfBirth_str = foundRows[0]["BirthCountry"].ToString();
                query_CountryOfBirth_str = StripForeignChars(query_CountryOfBirth_str);
                var query_CountyOfBirth_str = foundRows[0]["BirthCounty"].ToString();
                query_CountyOfBirth_str = StripForeignChars(query_CountyOfBirth_str);
                var query_StateOfBirth_str = foundRows[0]["BirthState"].ToString();
                // The birth state is blanked unless PrireTia.Common.Is_US_State_WI accepts it.
                if (!PrireTia.Common.Is_US_State_WI(query_StateOfBirth_str))
                {
                    query_StateOfBirth_str = "";
                }
                var query_Email_str = foundRows[0]["EmailAddress"].ToString();

                DataRow[] foundRows_Parents;

                // Picks this student's dt_temp rows whose RecordType is 1; the first two matches,
                // in dt_temp's name order, become parent 1 and parent 2.
                string selection_string_2 = "StuRefNum = " + current_StuRefNum.ToString() + " AND recordtype = 01";

                foundRows_Parents = dt_temp.Select(selection_string_2);

                string first_parent_first_name = "";
                string first_parent_last_name = "";
                string first_parent_type_str = "";

                // With no matching row, both parent 1 and parent 2 stay empty; with exactly one,
                // parent 2 stays empty.
                if (foundRows_Parents.Length != 0)
                {
                    first_parent_first_name = foundRows_Parents[0]["ParentFirstName"].ToString();
                    first_parent_last_name = foundRows_Parents[0]["ParentLastName"].ToString();
                    var first_parent_relationship_str = foundRows_Parents[0]["ParentDescription"].ToString();
                    first_parent_type_str = GetParentTypeFromDescription(first_parent_relationship_str);
                }

                string second_parent_first_name = "";
                string second_parent_last_name = "";
                string second_parent_type_str = "";

                if (foundRows_Parents.Length > 1)
                {
                    second_parent_first_name = foundRows_Parents[1]["ParentFirstName"].ToString();
                    second_parent_last_name = foundRows_Parents[1]["ParentLastName"].ToString();
                    var second_parent_relationship_str = foundRows_Parents[1]["ParentDescription"].ToString();
                    second_parent_type_str = GetParentTypeFromDescription(second_parent_relationship_str);
                }

                // Only a stored "0" is reported as missing; any other value that is not "2" still
                // counts as not Hispanic without an error.
                if (Ethnicity_Hispanic_str == "0") //probably not set
                {
                    DataRow temp_row_race_key_errors = dt_race_key_errors.NewRow();
                    temp_row_race_key_errors["ERROR"] = local_Last_Name_str + ", " + local_First_Name_str + ":  Hispanic not specified.";
                    dt_race_key_errors.Rows.Add(temp_row_race_key_errors);
                }

                // The race message is added when none of the five race fields is "2"; Hispanic is
                // checked separately above.
                if (Ethnicity_Indian_str != "2" &&
                    Ethnicity_Asian_str != "2" &&
                    Ethnicity_Black_str != "2" &&
                    Ethnicity_PacificIslander_str != "2" &&
                    Ethnicity_White_str != "2")
                {
                    DataRow temp_row_race_key_errors = dt_race_key_errors.NewRow();
                    temp_row_race_key_errors["ERROR"] = local_Last_Name_str + ", " + local_First_Name_str + ":  Race not specified.";
                    dt_race_key_errors.Rows.Add(temp_row_race_key_errors);
                }



                // Load DataTable 

                temp_row["WISEid"] = stateId_str;
                // The WISEid is StateId from the first student row, and it is empty when the
                // student has no StateId.
                temp_row["Local Person ID"] = query_Local_Person_ID_str;

                // The legal last and first names are trimmed before the test, so names made only
                // of spaces count as missing.
                legal_LastName_str = legal_LastName_str.Trim();
                legal_First_Name_str = legal_First_Name_str.Trim();
                // When both legal names are present, they fill the main name columns and the
                // everyday names go to the Other Name columns. For example, legal "Smith"/"Robert"
                // with everyday "Smith"/"Bob" writes Robert as First Name and Bob as Other Name
                // First Name.
                if (legal_LastName_str != "" && legal_First_Name_str != "")
                {
                    temp_row["Last Name"] = legal_LastName_str;
                    temp_row["First Name"] = legal_First_Name_str;
                    temp_row["Middle Name"] = legal_Middle_Name_str.Trim();
                    temp_row["Suffix"] = legal_Suffix_Name_str.Trim();
                    temp_row["Other Name Last Name"] = local_Last_Name_str;
                    temp_row["Other Name First Name"] = local_First_Name_str;
                    temp_row["Other Name Middle Name"] = local_Middle_Name_str;
                    temp_row["Other Name Suffix"] = local_Suffix_Name_str;
                }
                else
                {
                    // Without a full legal name, the everyday name fills the main columns and the
                    // Other Name columns are left unset.
                    temp_row["Last Name"] = local_Last_Name_str;
                    temp_row["First Name"] = local_First_Name_str;
                    temp_row["Middle Name"] = local_Middle_Name_str;
                    temp_row["Suffix"] = local_Suffix_Name_str;
                }
                temp_row["Multiple Birth Indicator"] = query_MultiBirth_str;
                temp_row["Birthdate"] = query_Birthdate_str;
                temp_row["Gender ID"] = query_Gender_ID_str;
                temp_row["Race Key"] = Wisconsin_race_code_str;
                temp_row["Local Person ID Key Type"] = query_Local_Person_ID_Key_Type_str;
                temp_row["Birth City"] = query_CityOfBirth_str;
                temp_row["Birth County"] = query_CountyOfBirth_str;
                temp_row["Birth State"] = query_StateOfBirth_str;
                temp_row["Birth Country"] = query_CountryOfBirth_str;
                temp_row["Email Address"] = query_Email_str;
                temp_row["Parent 1 Type"] = first_parent_type_str;
                // "&" becomes "and" before the character filter would turn it into a space; for
                // example, "Ann & Bob" becomes "Ann and Bob".
                first_parent_first_name = first_parent_first_name.Replace("&", "and");
                first_parent_first_name = MassageStringForPermittedCharactersOnly(first_parent_first_name);
                temp_row["Parent 1 First Name"] = first_parent_first_name;
                first_parent_last_name = first_parent_last_name.Replace("&", "and");
                first_parent_last_name = MassageStringForPermittedCharactersOnly(first_parent_last_name);
                temp_row["Parent 1 Last Name"] = first_parent_last_name;
                temp_row["Parent 2 Type"] = second_parent_type_str;
                second_parent_first_name = second_parent_first_name.Replace("&", "and");
                second_parent_first_name = MassageStringForPermittedCharactersOnly(second_parent_first_name);
                temp_row["Parent 2 First Name"] = second_parent_first_name;
                second_parent_last_name = second_parent_last_name.Replace("&", "and");
                second_parent_last_name = MassageStringForPermittedCharactersOnly(second_parent_last_name);
                temp_row["Parent 2 Last Name"] = second_parent_last_name;

                // Only rows that pass every skip above are added, so the count below is the number
                // of students, not the number of contact links.
                dt_student.Rows.Add(temp_row);
            }
        }

        if (dt_student.Rows.Count > 0)
        {
            string temp_label = dt_student.Rows.Count.ToString() + " students selected.";

            // The "no errors" sentence is added only when both checks passed for every student.
            if (dt_race_key_errors.Rows.Count == 0)
            {
                temp_label += " No Errors were found in the student selection.";
            }

            this.lbl_error.Text = temp_label;
            this.lbl_error.Visible = true;

            // The error heading, repeater and panel are shown only when at least one message
            // exists, and the repeater is bound only then.
            this.lbl_race_key_errors.Visible = dt_race_key_errors.Rows.Count > 0;
            this.rpt_race_key_errors.Visible = dt_race_key_errors.Rows.Count > 0;
            this.pnl_student.Visible = dt_race_key_errors.Rows.Count> 0;

            if (dt_race_key_errors.Rows.Count > 0)
            {
                this.rpt_race_key_errors.DataSource = dt_race_key_errors;
                this.rpt_race_key_errors.DataBind();
            }
        }
        else
        {
            // With no students, only the label changes and the error list is not rebound.
            this.lbl_error.Text = "No students selected.";
            this.lbl_error.Visible = true;
        }

        // Refreshes the student panel, so a partial postback from the check button, grade list or
        // checkbox shows the new error list.
        this.update_panel_student.Update();

        return;
    }

    /// <summary>
    /// Trims the string, then replaces every character outside letters A-Z and a-z, digits,
    /// apostrophe, hyphen, period and space with a space, keeping the length. Because the trim runs
    /// first, spaces created by the replacement at either end stay; for example, "José" becomes
    /// "Jos " and "O'Neil-Ray" is unchanged.
    /// </summary>
    protected string MassageStringForPermittedCharactersOnly(string TempStr_str)
    {
        TempStr_str = TempStr_str.Trim();
        char[] StrNameOfAsc = TempStr_str.ToCharArray();

        string permittedchars_str = @"abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'-. ";

        for (int index = 0; index < StrNameOfAsc.Length; index++)
        { 
            if (!permittedchars_str.Contains(StrNameOfAsc[index].ToString()))
            {
                StrNameOfAsc[index] = ' ';
            }
        }
        // Rebuilds the string one character at a time from the changed array.
        string result_str = "";
        for (int index = 0; index < StrNameOfAsc.Length; index++)
        {
            result_str += StrNameOfAsc[index].ToString();
        }

        return result_str;

    }

    /// <summary>
    /// Zero-pads the month and day of an M/D/YYYY string; for example, "3/5/2010" becomes
    /// "03/05/2010". Input of two characters or fewer returns "". Longer input must contain two
    /// slashes, because the first and last slash positions are used as cut points.
    /// </summary>
    protected string CheckDate(string temp_date)
    {
        string return_date = "";

        if (temp_date.Length > 2)
        {
            int first_backslash = temp_date.IndexOf('/');
            int last_backslash = temp_date.LastIndexOf('/');

            string first_num = temp_date.Substring(0, first_backslash).PadLeft(2, '0');
            string sec_num = temp_date.Substring((first_backslash + 1), (last_backslash - (first_backslash + 1))).PadLeft(2, '0');

            // The year is copied unchanged after the last slash.
            return_date = first_num + "/" + sec_num + "/" + temp_date.Substring(last_backslash + 1);
        }

        return return_date;
    }

    /// <summary>
    /// Replaces digits and the listed symbols with spaces and leaves every other character,
    /// including letters with accents, periods, apostrophes, hyphens and ampersands. The length
    /// never changes; for example, "St. Paul #2" becomes "St. Paul   ".
    /// </summary>
    protected string StripForeignChars(string stringToStrip_str)
    {
        char[] StrNameOfAsc = stringToStrip_str.ToCharArray();
        for (int index = 0; index < StrNameOfAsc.Length; index++)
        {
            switch (StrNameOfAsc[index])
            {
                case '!':
                case '"':
                case '#':
                case '$':
                case '%':
                case '(':
                case ')':
                case '*':
                case '+':
                case ',':
                case '/':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                case '<':
                case '=':
                case '>':
                case '?':
                case '@':
                case '\\':
                case '^':
                case '~':
                    StrNameOfAsc[index] = ' ';
                    break;
            }
        }
        return new string(StrNameOfAsc);
    }

    protected string GetBirthOutsideUS(string birth_state)
    {
        string result = "N";
        switch (birth_state)
        {
            case "AS":
            case "FM":
            case "GU":
            case "MH":
            case "MP":
            case "PW":
            case "TT":
            case "VI":
            case "ZZ":
                result = "Y";
                break;
        }
        return result;
    }

    /// <summary>
    /// Maps a contact's relationship text to a one-letter parent type for both parent 1 and parent
    /// 2: "M", "F" or "G", and "O" for anything else, empty text included.
    /// </summary>
    protected string GetParentTypeFromDescription(string Parent_2_Description)
    {
        string Parent_2_type = "O";

        // Case and outer spaces are ignored; for example, " mother " gives "M", while "Grandma"
        // gives "O".
        Parent_2_Description = Parent_2_Description.ToUpper().Trim();

        switch (Parent_2_Description)
        {
            case "MOM":
            case "MOTHER":
                Parent_2_type = "M";
                break;
            case "DAD":
            case "FATHER":
                Parent_2_type = "F";
                break;
            case "GUARDIAN":
                Parent_2_type = "G";
                break;
        }

        return Parent_2_type;
    }
}
