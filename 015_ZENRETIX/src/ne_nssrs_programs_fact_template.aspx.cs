/*
 * Produces a tab-delimited programs export for students of the current building and sends it to
 * the browser as a download. On first load the page checks that the user is logged into a
 * district, wires the client-side name filter and lays out the selection controls. The selection
 * radio list then decides which range panel is shown: student ID, hand-picked list, grade, or
 * homeroom. When the create button posts back, Create_File reads those controls and the
 * program-type checkboxes and queries the year's student and program tables joined to static code
 * tables. It writes one line per matching student-program row to a temporary file and streams that
 * file with Response.End. LoadSchoolData supplies the end-of-year value that must be present
 * before any file is built, and SqlNumber screens each user value placed into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Text;
using System.IO;
using JMCONE;
using ZENRETIXGlobal;
using PrireTia;
using TelmeLio;
using NorleTro;
using AjaxControlToolkit;
using Telerik.Web.UI;
using System.Data.SqlClient;

public partial class ne_nssrs_programs_fact_template : System.Web.UI.Page
{

//-------------------------------------------------------------------------

    public const string PRESCHOOL = "1";
    public const string KINDERGARTEN = "2";
    public const string PK = "PK";

    //-------------------------------------------------------------------------

    System.Data.DataTable dt_days = new System.Data.DataTable();

    /// <summary>
    /// Runs on every request, but setup happens only on the first request; postbacks keep control
    /// state from view state, so the lists and panels built here are not rebuilt when Create_File
    /// or the selection handlers run.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        System.Web.UI.ScriptManager scriptMgr = System.Web.UI.ScriptManager.GetCurrent(Page);
        dt_days = PrireTia.Common.LoadDays(); 

        // Registering the create button as a full postback control lets Create_File replace the
        // response with a file; an asynchronous postback inside an update panel could not carry
        // the attachment.
        scriptMgr.RegisterPostBackControl(btn_create_file);

        if (!Page.IsPostBack)
        {
            // Users outside a district see only the notice panel, and the method returns before
            // any other setup, so none of the selection controls are prepared for them.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }
            else
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            int iNavCode = 7; // School Reports
            CurrentUserSettings.GetCurrentUserPriv(iNavCode);

            // make sure Find box and selected items match
            String txt_find_id = txt_find.ClientID.ToString();
            // ClientID is used because rendered element IDs differ from server IDs inside naming
            // containers; the client ListBoxFind function receives both IDs so each keystroke in
            // the find box can act on the names list.
            String lbox_student_names_id = lbox_student_names.ClientID.ToString();
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find_id + "' , '"
                + lbox_student_names_id + "');");



            lbl_error.Visible = false;
            
            // visible on initial page - get greyed out after capture file created
            LoadSelect_init();
            // The create button is shown and enabled on first load, after LoadSelect_init has laid
            // out the panels for whichever mode is preselected.
            btn_create_file.Visible = true;
            btn_create_file.Enabled = true;

            LoadSchoolData();

        }
    }

    //-------------------------------------------------------------------------
    // only numeric values are placed into SQL; anything else becomes NULL

    protected static string SqlNumber(string value)
    {
        // Returns the trimmed input when it parses as a decimal under the invariant culture with
        // NumberStyles.Float (sign, decimal point, exponent, surrounding spaces allowed);
        // otherwise it returns the literal NULL. Examples: " 42 " gives "42", "1e3" passes as
        // "1e3", and null, "" or "12a" give "NULL". In a comparison such as BETWEEN NULL AND 5,
        // SQL finds no match, so a bad bound selects no students instead of failing.
        decimal number;
        if (value != null && decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
        {
            return value.Trim();
        }
        return "NULL";
    }

    //-------------------------------------------------------------------------
    // build the tab-delimited file Create flow

    protected void Create_File(object sender, EventArgs e)
    {
        // Create_File works in stages that must stay in order. It reads the filters, checks the
        // end-of-year value and leaves early if it is missing, builds the selection and type
        // clauses, then queries and streams. Each exit before the query leaves the page as it was;
        // a successful download ends the request inside this method.
        int iNavCode = 7; // School Reports
        CurrentUserSettings.GetCurrentUserPriv(iNavCode);

        // The session holds the fall year of the school year. The file's school-year field is 30
        // June of the following year, so fall year Y gives "(Y+1)-06-30"; a missing session value
        // converts to 0.
        Int16 SchoolYearAsOfFallStart = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string enddate = Convert.ToString(SchoolYearAsOfFallStart + 1) + "-06-30";

        // initialize
        string str_grade_from = ddl_grade_from.SelectedValue;
        string str_grade_to = ddl_grade_to.SelectedValue;
        String str_stu_from = txt_student_from.Text;
        String str_stu_to = txt_student_to.Text;

        String str_advisor_from = txt_advisor_from.Text;
        String str_advisor_to = txt_advisor_to.Text;

        CurrentBuilding currentbuilding = new CurrentBuilding();
        currentbuilding = Lic_Specs.CurrentBuildingSpecs();

        // The district number is left-padded to six characters and split 2+4: "1234" becomes
        // "001234", then "00-1234". A number longer than six characters keeps only its first six
        // in the code.
        string PaddedDistrictNumber = currentbuilding.lic_DistNum.PadLeft(6, '0');
        string DistrictCode = PaddedDistrictNumber.Substring(0, 2) + "-" + PaddedDistrictNumber.Substring(2, 4);
        
        // get building number from current settings
        string CurrentBuildingDBNumber = currentbuilding.lic_Number;

        //-------------------------------------------------
        // build variables
        string file_time = "";
        // file_time is built below as yyyyMMddHHmm from the server clock, twelve digits in all.
        // Two exports in the same minute therefore get the same download name.
        string str_file_name = "";    
        
        // On date the file is captured
        file_time = DateTime.Now.Date.Year.ToString().PadLeft(4, '0') + 
            DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + 
            DateTime.Now.Date.Day.ToString().PadLeft(2, '0');

        // file time format is hhmm
        file_time += DateTime.Now.TimeOfDay.Hours.ToString().PadLeft(2, '0') + 
            DateTime.Now.TimeOfDay.Minutes.ToString().PadLeft(2, '0');

        //-------------------------------------------------
        str_file_name = DistrictCode + "_PROGRAMS_FACT_" + file_time + ".tab";

        //-------------------------------------------------
        // TEMP FILE
        string str_temp_file = System.IO.Path.GetTempFileName();
                
        //-------------------------------------------------
        // Definitions

        string table_Student = SqlTableDefinitions.GetAYearTablename("Students");
        // The student and program tables are resolved per school year by GetAYearTablename. The
        // three code tables are fixed names shared by all years, so the type table's year validity
        // is filtered in the join instead.
        string table_ProgramsFact = SqlTableDefinitions.GetAYearTablename("ProgramsFact");

        string src_table_ProgramsFactCodes = "static_ProgramsFactCodes_ne";
        string src_table_ProgramsFactPartCodes = "static_programsfactparticipationcodes";
        string src_table_ProgramsFactTechCodes = "static_programsfacttechskillscodes";

        //-------------------------------------------------
        // needed to write rows
        DataTable dt = new DataTable();

        //-------------------------------------------------
        // selected students
        string str_student = "";
        string str_students = "";
        // Each chosen ID passes through SqlNumber and is followed by a comma, and the last comma
        // is cut: IDs 5 and 9 give "5,9". An empty chosen list leaves the string empty.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int j = 0; j < lbox_student_sub.Items.Count; j++)
            {
                str_student = SqlNumber(lbox_student_sub.Items[j].Value);
                str_students = str_students + str_student + ",";
            }
            str_students = str_students.Remove(str_students.Length - 1, 1);
        }

        //-------------------------------------------------
        // end of year day number must be set
        string str_end_of_year_day = "";
        // LoadSchoolData rebuilds the school data table and only the first row's YR_CAPTURE is
        // read. An empty table or an empty value stops the export with a browser alert before any
        // query runs.
        DataTable dt_school_data = LoadSchoolData();
        if (dt_school_data.Rows.Count > 0)
        {
            str_end_of_year_day = dt_school_data.Rows[0]["YR_CAPTURE"].ToString();
        }
        if (str_end_of_year_day.Length <= 0)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "SetEndOfYearDayNumber",
                "<script language='javascript'>alert('The end of year day number is not set.  Please set this on Edit - Edit School Data.'); </script>", false);
            return;
        }

        //-------------------------------------------------
        // Setup sql for selection
        string str_select = rbl_select.SelectedValue;
        string sql = "";
        // The name order strips apostrophes from last names, so a surname containing one sorts as
        // if it were absent. The doubled quotes in the C# literal become one escaped quote inside
        // the SQL string.
        string sql_order = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        // Every mode carries this grade filter, including the default branch, so students with
        // Grade 98 or above never appear in the file.
        string sql_grade = " AND s.Grade < 98 ";

        // Each case builds an AND clause that follows the building and type conditions. "S" and
        // "A" are inclusive numeric ranges on StudentID and Homeroom, and "G" is one on Grade. "R"
        // lists the chosen IDs and orders by MySQL's FIND_IN_SET, which returns each ID's position
        // in the list, so lines follow the order the user picked. Any other value, including
        // "ALL", keeps only the grade filter and the name order.
        switch (str_select)
        {
            case "S":
                sql = "AND s.StudentID BETWEEN " + SqlNumber(str_stu_from) + " AND " + SqlNumber(str_stu_to) + " " + sql_grade;
                sql_order = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;

            case "R":
                sql = "AND s.StudentID IN (" + str_students + ") " + sql_grade;
                sql_order = "ORDER BY FIND_IN_SET(s.StudentID, '" + str_students + "');";
                break;

            case "G":
                sql = "AND s.Grade BETWEEN " + SqlNumber(str_grade_from) + " AND " + SqlNumber(str_grade_to) + "  " + sql_grade;
                sql_order = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;

            case "A":
                sql = "AND s.Homeroom BETWEEN " + SqlNumber(str_advisor_from) + " AND " + SqlNumber(str_advisor_to) + " " + sql_grade;
                sql_order = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;

            default:
                sql = sql_grade;
                break;
        }

        //Get Selected Types
        string strCareerEducation = "";
        // Each checked box contributes a fixed list of program type codes, each followed by a
        // comma; the combined list is matched against pf.Type in the query's IN clause.
        if (cb_career_education.Checked)
        {
            strCareerEducation = "101,102,103,104,105,106,107,108,109,110,111,112,113,114,115,116,117,";
        }
        string strEarlyChildhoodEducation = "";
        if (cb_early_childhood.Checked)
        {
            strEarlyChildhoodEducation = "201,202,";
        }
        string strHomelessProgram = "";
        if (cb_homeless.Checked)
        {
            strHomelessProgram = "301,";
        }
        string strRuleEighteenProgram = "";
        if (cb_rule_eighteen.Checked)
        {
            strRuleEighteenProgram = "401,";
        }


        //-------------------------------------------------        
        // Setup sql for Type
        string str_types = "";

        // The concatenation order only sets the order inside the IN list and does not affect row
        // order. With only the homeless and rule eighteen boxes checked, str_types ends as
        // "301,401," and after trimming becomes "301,401".
        if (strEarlyChildhoodEducation.Length > 0)
        {
            str_types += strEarlyChildhoodEducation;
        }
        if (strCareerEducation.Length > 0)
        {
            str_types += strCareerEducation;
        }
        if (strHomelessProgram.Length > 0)
        {
            str_types += strHomelessProgram;
        }
        if (strRuleEighteenProgram.Length > 0)
        {
            str_types += strRuleEighteenProgram;
        }
        // With no box checked the string stays empty, nothing is queried, and the else branch
        // shows the placeholder asking for at least one type.
        if (str_types.Length > 0)
        {

            //Remove training comma from string
            str_types = str_types.Substring(0, str_types.Length - 1);

            //-------------------------------------------------
            // if any students that match, create file
            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                    "s.StuRefNum, " +
                    "s.GeneralStateID,  " +
                    "s.BuildingNumber, " +
                    "s.StudentID, " +
                    "s.FirstName, " +
                    "s.MiddleName, " +
                    "s.LastName, " +
                    "Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate, " +
                    "CAST(s.Grade AS CHAR) AS StuGrade, " +
                    //Grade !=0 see that the KindergartenGroup = 0
                    "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS StuKindGrp, " +
                    "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, " +
                    "s.AttendingDistrictStr, " +
                    "s.Gender, " +
                    "s.IsMember, " +
                       
                    //ProgramsFact Code info                                            
                    "pfrt.ID as PF_Type , " +
                    "pfp.ID as PF_Participation , " +
                    "pfts.ID as PF_TechSkill , " +
                    "Date_Format(pf.BeginDate, '%Y-%m-%d') as PF_BeginDate , " +
                    "Date_Format(pf.EndDate, '%Y-%m-%d') as PF_EndDate , " +                        
                    "pf.SchoolCode as PF_LocationID " +                            
                    
                " FROM " + table_Student + " s" +
                            " LEFT JOIN " + table_ProgramsFact + " pf ON s.StuRefNum = pf.StuRefNum" +
                            " LEFT JOIN " + src_table_ProgramsFactCodes + " pfrt ON pfrt.code = pf.Type" +                                                        
                            " AND (pfrt.StartYearAsOfFall IS NULL OR pfrt.StartYearAsOfFall <= " + SchoolYearAsOfFallStart.ToString() + ")" +
                            " AND (pfrt.EndYearAsOfFall IS NULL OR pfrt.EndYearAsOfFall >= " + SchoolYearAsOfFallStart.ToString() + ")" +
                            " LEFT JOIN " + src_table_ProgramsFactPartCodes + " pfp ON pfp.code = pf.Participation" +                                                            
                            " LEFT JOIN " + src_table_ProgramsFactTechCodes + " pfts ON pfts.code = pf.TechSkill" +                                                      
                " WHERE s.DbBuildingNumber=" + CurrentBuildingDBNumber +
                " AND pf.Type in (" + str_types +   ") AND pf.IsUsed = 1 " +
                sql + 
                sql_order
            );           
                     
            //-------------------------------------------------
            string stu_GeneralStateID = "";
            // The query above returns one row per student-program pair. The pf.Type and pf.IsUsed
            // conditions in WHERE drop rows where the left join found no program, so a student
            // with three used programs of the chosen types yields three lines and a student with
            // none yields no line. The file carries IDs from the code tables, not the stored
            // codes. An unmatched code, or a type code outside its StartYearAsOfFall to
            // EndYearAsOfFall range, gives NULL, which ToString turns into an empty field.
            string stu_building = "";
            string stu_district_attending = "";

            //Program_Fact Code info                                            
            string PF_Type = "";
            string PF_Participation = "";
            string PF_TechSkill = "";
            string PF_BeginDate = "";
            string PF_EndDate = "";
            string PF_LocationID = "";
            
          
            // A query with no rows skips the file entirely, so no download happens and control
            // reaches the lines after this block.
            if (dt.Rows.Count > 0)
            {
                // GetTempFileName has already created the file, and FileMode.Create truncates it.
                // StreamWriter writes UTF-8 here.
                StreamWriter mysw = new StreamWriter(new FileStream(str_temp_file, FileMode.Create));

                // BuildingNumber is padded to three digits ("7" becomes "007"); the other values
                // are written as returned, with NULL columns turned into empty strings.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    //State ID
                    stu_GeneralStateID = dt.Rows[i]["GeneralStateID"].ToString();
                    //Attending district
                    stu_district_attending = System.Convert.ToString(dt.Rows[i]["AttendingDistrictStr"]);
                    //Bulding Number
                    stu_building = System.Convert.ToString(dt.Rows[i]["BuildingNumber"]).PadLeft(3, '0');

                    //Program fact type
                    PF_Type = dt.Rows[i]["PF_Type"].ToString();
                    //Program Begin Date  
                    PF_BeginDate = dt.Rows[i]["PF_BeginDate"].ToString();
                    
                    //program end date      
                    PF_EndDate = dt.Rows[i]["PF_EndDate"].ToString();
                    
                    //Location id             
                    PF_LocationID = dt.Rows[i]["PF_LocationID"].ToString(); 
                    
                    
                    // _techskills                
                    PF_TechSkill = dt.Rows[i]["PF_TechSkill"].ToString();
                    
                    //Participation
                    PF_Participation = dt.Rows[i]["PF_Participation"].ToString();  

                    //-------------------------------------------------                    

                    StringBuilder string_m = new StringBuilder();
                    
                    
                    /*1	District*/
                    string_m.Append(stu_district_attending);//ddddd
                    // Each line has 22 fields joined by 21 tabs, with no tab after the last.
                    // Fields 9 to 14, 16, 17 and 19 to 22 are always empty but must still be
                    // written so that later fields keep their positions.
                    string_m.Append("\t");

                    /*2	Building*/
                    string_m.Append(stu_building);//ddd
                    string_m.Append("\t");

                    /*3	School Year*/
                    string_m.Append(enddate);//ddddd
                    // The same end date is written on every line; it comes from the session year,
                    // not from the program's own begin and end dates.
                    string_m.Append("\t");

                    /*4	State ID*/
                    string_m.Append(stu_GeneralStateID);//dddd
                    string_m.Append("\t");

                    /*5	Type*/
                    string_m.Append(PF_Type);//dddd
                    string_m.Append("\t");

                    /*6	Begin Date*/
                    string_m.Append(PF_BeginDate);//dddd
                    string_m.Append("\t");

                    /*7	End Date*/
                    string_m.Append(PF_EndDate);//dddd
                    string_m.Append("\t");

                    /*8	Location ID*/
                    string_m.Append(PF_LocationID);
                    string_m.Append("\t");


                    /*9*/
                    string_m.Append("");
                    string_m.Append("\t");

                    /*10*/
                    string_m.Append("");
                    string_m.Append("\t");

                    /*11*/
                    string_m.Append("");
                    string_m.Append("\t");

                    /*12*/
                    string_m.Append("");
                    string_m.Append("\t");

                    /*13*/
                    string_m.Append("");
                    string_m.Append("\t");

                    /*14*/
                    string_m.Append("");
                    string_m.Append("\t");

                    /*15	Tech Skill*/
                    string_m.Append(PF_TechSkill);
                    string_m.Append("\t");

                    /*16*/
                    string_m.Append("");
                    string_m.Append("\t");

                    /*17*/
                    string_m.Append("");
                    string_m.Append("\t");

                    /*18	Participation*/
                    string_m.Append(PF_Participation);
                    string_m.Append("\t");

                    /*19*/
                    string_m.Append("");
                    string_m.Append("\t");

                    /*20*/
                    string_m.Append("");
                    string_m.Append("\t");

                    /*21*/
                    string_m.Append("");
                    string_m.Append("\t");

                    /*22*/
                    string_m.Append("");


                    //-------------------------------------------------
                    mysw.Write(string_m.ToString());

                    //Enter carriage return here
                    mysw.Write("\r\n");

                }   //end for

                // Closing flushes the writer and releases the file so WriteFile can read it. The
                // CRLF is written after each record, so the last line is terminated too.
                mysw.Close();

                //-------------------------------------------------
                // THE FILE
                FileInfo TheFile = new FileInfo(str_temp_file);

                // Response.Clear drops any page output buffered so far, so the download contains
                // only the file. The attachment header uses the district-and-time name built
                // earlier.
                Response.Clear();
                Response.AppendHeader("content-disposition", "attachment;filename=" + str_file_name);
                Response.ContentType = "application/octet-stream";
                Response.WriteFile(TheFile.FullName);
                Response.Flush();
                // The temp file is deleted after Flush has sent it. Response.End then stops the
                // page by throwing ThreadAbortException, so the lines below this block run only
                // when the query returned no rows.
                TheFile.Delete();
                Response.End();

            }   // endif dt.Rows.Count != 0

            // Reached only without a download: the type placeholder is hidden and the search
            // update panel is refreshed.
            ph_no_record_type_selected.Visible = false;

            update_panel_search.Update();
        }
        else {
            //____No records of atleast one type is selected
            ph_no_record_type_selected.Visible = true;
        }
    }


/// <summary>
/// Finds the school-data row whose LineNumber equals the given group (screened by SqlNumber) and
/// returns its GradeID from the placement code table, matched through SchoolGradeData01. If no
/// school-data row matches, it returns "KG". If the row exists but no code matches, the left join
/// gives NULL and the result is an empty string.
/// </summary>
protected string GetGradeLevelPlacement(string str_KindergartenGroup)
    {
        string table_SysInfo_SchoolData = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string table_Static_GradeLevelPlacementCodes = "Static_GradeLevelPlacementCodes_NE";
        string str_grade_level_p = "";
        //-------------------------------------------------
        DataTable dt = new DataTable();

        dt = DataAccess.RunSqlQuerywithDataTable(
            "Select s.LineNumber, " +
                 " s.GradeLevel, " +
                 " s.SchoolGradeData01, " +
                 " sg.GradeID as GRADE_LEVEL_PLACEMENT " +
                " FROM " + table_SysInfo_SchoolData + " s" +                    
                " LEFT JOIN " + table_Static_GradeLevelPlacementCodes + " sg ON sg.GradeCode = s.SchoolGradeData01" +                    
                " WHERE s.LineNumber = " + SqlNumber(str_KindergartenGroup) +
            ";");

        if (dt.Rows.Count > 0)
        {
            str_grade_level_p = dt.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();
        }
        else
        {
            str_grade_level_p = "KG";

        }
        return str_grade_level_p;

        
    }

    
    /// <summary>
    /// Returns the day's date as yyyy-mm-dd only when exactly one DayNames row has that number;
    /// zero or several matches both return an empty string.
    /// </summary>
    protected string GetDateForDayNum(string in_day_num)
    {
        string table_DayNames = SqlTableDefinitions.GetAYearTablename("DayNames");

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , DATE_FORMAT(DayDate, '%Y-%m-%d') AS DayDate , CAST(DayName(DayDate) AS CHAR) AS DayName FROM " + table_DayNames + " WHERE DayNumber = " + SqlNumber(in_day_num) + ";" );

        string day_date = "";

        if (dt.Rows.Count == 1)
        { 
            day_date = dt.Rows[0]["DayDate"].ToString();
        }
        return day_date;
    }

    //-------------------------------------------------------------------------

    protected StringBuilder loadSB(DataTable dt)
   {
        // Writes each cell's string form with tabs between cells but not after the last, and a
        // CRLF after every row. A 2x3 table gives two lines of three fields with two tabs each, an
        // empty table gives an empty builder, and DBNull cells become empty strings through
        // Convert.ToString.
        int iNumOf_Rows = dt.Rows.Count;
        int iNumOf_Columns = dt.Columns.Count;

        StringBuilder sb_State = new StringBuilder();
        for (int r = 0; r < iNumOf_Rows; r++)
        {
            for (int c = 0; c < iNumOf_Columns; c++)
            {
                sb_State.Append(System.Convert.ToString(dt.Rows[r][c]));

                if ((c + 1) < iNumOf_Columns)
                    sb_State.Append("\t");
            }
            sb_State.Append("\r\n");
        }
        return sb_State;
    }

    /// <summary>
    /// Builds a four-column string table with one row per school-data row, in the order the query
    /// returns them.
    /// </summary>
    protected DataTable LoadSchoolData()
    {
        string table_SchoolData = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string table_KindergartenGroups = "static_kindergartengroups";
        string str_sql = "SELECT s.LineNumber, " +                        
                                "s.GradeLevel, " +
                                "s.SchoolGradeData01, " +
                                "s.ThirdFridayDate, " +
                                "s.YearCapture " +
                            "FROM " + table_SchoolData + " s" +                            
                            ";";

        string str_sql_kg = "SELECT * FROM " + table_KindergartenGroups + " ;";
        DataTable dt = new DataTable();

        // The school-data query has no ORDER BY, so row order is the database's, and the
        // YR_CAPTURE that Create_File reads from row 0 depends on it.
        dt = DataAccess.RunSqlQuerywithDataTable(str_sql);

        DataTable dt_kgg = new DataTable(); ;
        dt_kgg = DataAccess.RunSqlQuerywithDataTable(str_sql_kg);

            //setup the new datatable
        DataTable dt_fimms = new DataTable();
        DataColumn mycolumn = new DataColumn();

        mycolumn = new DataColumn();
        mycolumn.DataType = System.Type.GetType("System.String");
        mycolumn.ColumnName = "LINE_NUMB";
        dt_fimms.Columns.Add(mycolumn);

        mycolumn = new DataColumn();
        mycolumn.DataType = System.Type.GetType("System.String");
        mycolumn.ColumnName = "GRADE";
        dt_fimms.Columns.Add(mycolumn);
        
        mycolumn = new DataColumn();
        mycolumn.DataType = System.Type.GetType("System.String");
        mycolumn.ColumnName = "YR_CAPTURE";
        dt_fimms.Columns.Add(mycolumn);
        
        mycolumn = new DataColumn();
        mycolumn.DataType = System.Type.GetType("System.String");
        mycolumn.ColumnName = "CAPTURE_DATE";
        dt_fimms.Columns.Add(mycolumn);

        //clone structure of dt_fimms
        DataTable dt_final = dt_fimms.Clone();

        // Number of school grades that will be output
        int it_loop = dt.Rows.Count;

        // process each possible school grade

        for (int i = 0; i < it_loop; i++)
        {
            // Rows are added and then filled by index i; this works because dt_final starts empty
            // and gains exactly one row per pass. For the first seven rows, GRADE comes from the
            // second column of the kindergarten groups table at the same index, which needs that
            // table to hold enough rows or the indexer throws. From index 7 on, GradeLevel is
            // used.
            dt_final.Rows.Add(dt_final.NewRow());
            dt_final.Rows[i]["LINE_NUMB"] = Convert.ToString(dt.Rows[i]["LineNumber"]);
            if (i < 7){
                dt_final.Rows[i]["GRADE"] = Convert.ToString(dt_kgg.Rows[i][1]);
            }
            else
            {
                dt_final.Rows[i]["GRADE"] = Convert.ToString(dt.Rows[i]["GradeLevel"]);
            }
            
            dt_final.Rows[i]["YR_CAPTURE"] = Convert.ToString(dt.Rows[i]["YearCapture"]);
            // YearCapture and ThirdFridayDate are stored as text. A NULL becomes "", which
            // Create_File treats as an unset end-of-year value.
            dt_final.Rows[i]["CAPTURE_DATE"] = dt.Rows[i]["ThirdFridayDate"].ToString();
        }

        // return the data table
        return dt_final;
    }

    //-------------------------------------------------------------------------
    protected void LoadStudents()
    {        
        // StudentID is the value field so that Create_File's "R" mode reads numeric IDs from the
        // chosen list, while FullName is what the user sees.
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        DataTable dt_students = Student.LoadStudentNamesBuilding(true,true,true);

        lbox_student_names.DataSource = dt_students;
        lbox_student_names.DataBind();

    }
    
    protected void txt_day_OnTextChanged(object sender, EventArgs e)
    {        
    }

    /// <summary>
    /// Performs the same lookup as GetDateForDayNum, but it accepts several matching rows and
    /// returns the first.
    /// </summary>
    protected string GetDayNumberDateFromDayNumber(string day_number)
    {
       
        string table_DayNames = SqlTableDefinitions.GetAYearTablename("DayNames");

        string day_date = "";

        DataTable dt = new DataTable();

        dt = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , DATE_FORMAT(DayDate, '%Y-%m-%d') AS DayDate FROM " + table_DayNames + " WHERE DayNumber = " + SqlNumber(day_number) + ";");
        
        if (dt.Rows.Count > 0)
        {
            day_date = dt.Rows[0]["DayDate"].ToString();
        }
        
        return day_date;
    }

    //-------------------------------------------------

    protected void LoadGrades_init()
    {
        // One grade table feeds both lists. The from list starts at the first grade and the to
        // list at the last, so the default range covers every grade the building returns.
        DataTable dt_grades = new DataTable();
        dt_grades = Student.LoadGradesBuilding();

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt_grades;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt_grades;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    //-------------------------------------------------------------------------
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {       
        // Changing the selection mode resets that mode's inputs and lists through LoadSelect_init.
        LoadSelect_init();
    }

    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Copies the picked name into the chosen list. There is no duplicate check, so picking a
        // student twice repeats the ID in the IN list; the query still returns that student's rows
        // once per program.
        ListItem item = new ListItem();
        item.Value = lbox_student_names.SelectedItem.Value;
        item.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(item);
        lbox_student_sub.DataBind();
    }
    
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Remove finds the entry by comparing value and text rather than by reference. A fresh
        // item carrying the selected entry's value and text therefore takes out the first such
        // entry in the list.
        ListItem item = new ListItem();
        item.Value = lbox_student_sub.SelectedItem.Value;
        item.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(item); 
    }

    protected void LoadSelect_init()
    {
        // Each mode shows one range placeholder (none for "ALL"), clears its inputs or reloads its
        // list, and sets a panel height. A value matching no case leaves the placeholders as they
        // were.
        switch (rbl_select.SelectedValue.ToString())
        {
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
                lbox_student_sub.Items.Clear();
                LoadStudents();

                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                
                pnl_student.Height = 310;
                break;
            
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;

                ph_grade.Visible = true;
                LoadGrades_init();
                ph_advisor.Visible = false;
                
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
         
            case "ALL":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                
                pnl_student.Height = 400;                
                break;
        }
        
        // After any mode change the error label and student panel are hidden and the print-errors
        // button is disabled. Both update panels are then refreshed so an asynchronous postback
        // shows these changes.
        lbl_error.Visible = false;
        pnl_student.Visible = false;
        btn_print_errors.Enabled = false;
        
        update_panel_search.Update();
        update_panel_student.Update();
    }

    //-------------------------------------------------------------------------
}
